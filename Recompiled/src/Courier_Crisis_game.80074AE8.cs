/*
 * Runs a long, strictly ordered setup sequence against a shared register context and memory,
 * saving the callee-saved registers first and restoring them on every exit. After passing the
 * saved argument, 0, 2048 and the buffer at S1 to func_8005C130, it reads offset words from that
 * buffer to find tables of 12-byte entries and hands their fields to a chain of routines. A
 * running pointer word at 2148139008 + 5464 moves forward after each stage, and many stages record
 * the pointer's value in a word of their own so later code can find that region. After each stage
 * func_80074AC8 is consulted, and a nonzero result abandons everything after it with V0 = 0. Only
 * the path that passes every check reaches the final block, which sets V0 to 1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Courier_Crisis_game {

    /// <summary>
    /// Takes one argument in A0, which is stored at GP + 2484 and reloaded into A0 before each call
    /// that needs it, since argument registers are not kept across calls. Uses a 72-byte stack
    /// frame holding RA and S0 through S4, so the caller gets those registers back unchanged.
    /// Returns 1 in V0 after the full sequence and 0 after any early exit. The memory object must
    /// be a PSMemory; any other IMemory makes the cast below throw InvalidCastException before
    /// anything is written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80074AE8(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        // Moves SP down 72 bytes. The six saved registers sit at offsets 48 to 68, and the
        // epilogue reads them back from the same offsets before adding 72, so the two ends must
        // stay in step if the frame changes.
        c.SP = c.SP - 72;
        psm.WriteU32(c.SP + 68, c.RA);
        psm.WriteU32(c.SP + 64, c.S4);
        psm.WriteU32(c.SP + 60, c.S3);
        psm.WriteU32(c.SP + 56, c.S2);
        psm.WriteU32(c.SP + 52, c.S1);
        psm.WriteU32(c.SP + 48, c.S0);
        // Clears the words at 3500 and 5364 above base 2148139008 before any stage runs. In this
        // method they are set again only in the stage after the func_80073CBC check, so an early
        // exit before that stage leaves both at zero.
        c.At = 2148139008;
        psm.WriteU32(c.At + 3500, 0);
        c.At = 2148139008;
        psm.WriteU32(c.At + 5364, 0);
        psm.WriteU16(0, 0);
        // Keeps the incoming argument in the GP-relative slot. Every later stage reloads A0 from
        // here rather than trusting the register.
        psm.WriteU32(c.GP + 2484, c.A0);
        // Before each call RA is loaded with a fixed return address. These pairs repeat throughout
        // the method, and each value belongs to the call that follows it.
        c.RA = 2147961636;
        func_80082838(c, m);
        c.RA = 2147961644;
        func_80082158(c, m);
        // func_8007CD88 gets 4294967295 in A0, which has all 32 bits set and reads as -1 when
        // signed, and 255 in each of A1, A2 and A3.
        c.A0 = 4294967295;
        c.A1 = 255;
        c.A2 = 255;
        c.A3 = 255;
        c.RA = 2147961664;
        func_8007CD88(c, m);
        // Five calls follow in a fixed order, and none of them has an argument register set here.
        // They all run before func_8005C130 is first called.
        c.RA = 2147961672;
        func_8007BE40(c, m);
        c.RA = 2147961680;
        func_8007F800(c, m);
        c.RA = 2147961688;
        func_80073B20(c, m);
        c.RA = 2147961696;
        func_80082D90(c, m);
        c.RA = 2147961704;
        func_80011310(c, m);
        // First use of func_8005C130. A0 is the saved argument, A1 = 0, A2 = 2048 and A3 = S1, so
        // the buffer at S1 is its fourth argument. Every table lookup below reads offset words
        // from that buffer.
        c.A0 = psm.ReadU32(c.GP + 2484);
        c.A1 = 0;
        c.A2 = 2048;
        // S1 = 2148270080 - 4160 is the base of the buffer. It stays in S1 across calls until it
        // is overwritten with a computed length in the record stage. It is rebuilt before the S1 +
        // 20 table is read again.
        c.S1 = 2148270080;
        c.S1 = c.S1 - 4160;
        c.At = 2148139008;
        // Words 6088 and 6180 are cleared between setting A0 to A2 and setting A3. These writes
        // only use At, so the prepared arguments are not disturbed.
        psm.WriteU32(c.At + 6088, 0);
        c.At = 2148139008;
        psm.WriteU32(c.At + 6180, 0);
        c.A3 = c.S1;
        c.RA = 2147961748;
        func_8005C130(c, m);
        // func_80074AC8 is the gate checked after each stage. A nonzero V0 sends control past all
        // remaining stages to the epilogue with V0 forced to 0.
        c.RA = 2147961756;
        func_80074AC8(c, m);
        if (c.V0 != 0) {
            c.V0 = 0;
        }
        else {
            c.V0 = 0;
            // 2148270080 - 4148 equals S1 + 12. The word there is an offset inside the buffer, and
            // adding S1 turns it into the address of a table. The same scheme uses S1 + 16
            // (2148270080 - 4144), S1 + 20 (-4140), S1 + 24 (-4136) and S1 + 28 (-4132).
            c.V0 = 2148270080;
            c.V0 = psm.ReadU32(c.V0 - 4148);
            c.A0 = psm.ReadU32(c.GP + 2484);
            // The running pointer at 5464 is seeded from the word at 5104 before any stage hands
            // out space from it.
            c.V1 = 2148139008;
            c.V1 = psm.ReadU32(c.V1 + 5104);
            c.V0 = c.V0 + c.S1;
            c.A1 = psm.ReadU32(c.V0 + 8);
            c.A2 = psm.ReadU32(c.V0 + 4);
            // S0 = 4294965248, which is -2048. Adding 2047 and then ANDing with S0 rounds a size
            // up to a multiple of 2048: 5000 becomes 7047 & -2048 = 6144, and 4096 stays 4096.
            // Because callees preserve S0, the mask lasts until S0 is reused as a counter.
            c.S0 = 4294965248;
            c.At = 2148139008;
            psm.WriteU32(c.At + 5464, c.V1);
            // Only the size passed in A2 is rounded. Where the running pointer advances by a size
            // further down, it uses the unrounded word.
            c.A2 = c.A2 + 2047;
            c.A2 = c.A2 & c.S0;
            c.RA = 2147961820;
            // func_8007BC80 gets the saved argument, the table's word at +8 in A1 and its rounded
            // word at +4 in A2.
            func_8007BC80(c, m);
            c.RA = 2147961828;
            func_80074AC8(c, m);
            if (c.V0 != 0) {
                c.V0 = 0;
            }
            else {
                c.V0 = 0;
                c.V0 = 2148270080;
                // Second table, found through the offset word at S1 + 16. Its words at +4 and +8
                // go to func_8005FDD0, and its words at +40 and +44 go to func_80073CBC.
                c.V0 = psm.ReadU32(c.V0 - 4144);
                c.A0 = psm.ReadU32(c.GP + 2484);
                c.V0 = c.V0 + c.S1;
                c.A1 = psm.ReadU32(c.V0 + 8);
                c.A2 = psm.ReadU32(c.V0 + 4);
                c.RA = 2147961868;
                // func_8005FDD0 gets the +4 size unrounded, unlike the func_8005C130 calls. Its V0
                // result is kept untouched through the next few lines and becomes the running
                // pointer at 5464.
                func_8005FDD0(c, m);
                c.V1 = 2148270080;
                // The table address is rebuilt from S1 + 16 because V0 now holds the returned
                // pointer. The +40 size is rounded up to 2048 in A2 for func_80073CBC, with the
                // +44 word in A1.
                c.V1 = psm.ReadU32(c.V1 - 4144);
                c.A0 = psm.ReadU32(c.GP + 2484);
                c.V1 = c.V1 + c.S1;
                c.A1 = psm.ReadU32(c.V1 + 44);
                c.A2 = psm.ReadU32(c.V1 + 40);
                c.At = 2148139008;
                psm.WriteU32(c.At + 5464, c.V0);
                c.A2 = c.A2 + 2047;
                c.A2 = c.A2 & c.S0;
                c.RA = 2147961912;
                func_80073CBC(c, m);
                c.RA = 2147961920;
                func_80074AC8(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0;
                }
                else {
                    c.V0 = 0;
                    // Takes the running pointer p and clears the words at p + 2048, p + 2108 and p
                    // + 2116. It stores p at 5364 and p + 2048 both as the new running pointer and
                    // at 3500. So 5364 names a 2048-byte block, and 3500 names the area that
                    // follows it. Halfwords of the block and the word at +104 of the area are used
                    // at the very end.
                    c.V0 = 2148139008;
                    c.V0 = psm.ReadU32(c.V0 + 5464);
                    c.A0 = psm.ReadU32(c.GP + 2484);
                    psm.WriteU32(c.V0 + 2048, 0);
                    psm.WriteU32(c.V0 + 2108, 0);
                    psm.WriteU32(c.V0 + 2116, 0);
                    // A3 is the offset word at S1 + 28 and A1 the one at S1 + 16. Both get S1
                    // added below before their entries are read.
                    c.A3 = 2148270080;
                    c.A3 = psm.ReadU32(c.A3 - 4132);
                    c.A1 = 2148270080;
                    c.A1 = psm.ReadU32(c.A1 - 4144);
                    c.At = 2148139008;
                    psm.WriteU32(c.At + 5980, 0);
                    c.At = 2148139008;
                    psm.WriteU32(c.At + 5364, c.V0);
                    c.V0 = c.V0 + 2048;
                    c.At = 2148139008;
                    psm.WriteU32(c.At + 5464, c.V0);
                    c.At = 2148139008;
                    psm.WriteU32(c.At + 3500, c.V0);
                    c.A1 = c.A1 + c.S1;
                    // The pointer moves from p + 2048 past the S1 + 28 table's +4 size, rounded up
                    // to 2048, and is then rounded up to a multiple of 4 by adding 3 and clearing
                    // the low two bits. Example: p + 2048 = 100002 with a size of 5000 gives
                    // 100002 + 6144 = 106146, then 106149 & -4 = 106148.
                    c.A2 = psm.ReadU32(c.A1 + 28);
                    c.A3 = c.A3 + c.S1;
                    c.V1 = psm.ReadU32(c.A3 + 4);
                    c.A1 = psm.ReadU32(c.A1 + 32);
                    c.A3 = psm.ReadU32(c.A3 + 12);
                    c.A2 = c.A2 + 2047;
                    c.V1 = c.V1 + 2047;
                    c.V1 = c.V1 & c.S0;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + 3;
                    c.V1 = 4294967292;
                    c.V0 = c.V0 & c.V1;
                    c.At = 2148139008;
                    psm.WriteU32(c.At + 5464, c.V0);
                    c.At = 2148139008;
                    // The S1 + 28 table's +12 word is kept at 6360 and is also the A3 passed to
                    // func_80011AA0.
                    psm.WriteU32(c.At + 6360, c.A3);
                    c.A2 = c.A2 & c.S0;
                    c.RA = 2147962080;
                    // func_80011AA0 gets the saved argument, the S1 + 16 table's +32 word in A1
                    // and its +28 word rounded up to 2048 in A2.
                    func_80011AA0(c, m);
                    c.RA = 2147962088;
                    func_80074AC8(c, m);
                    if (c.V0 != 0) {
                        c.V0 = 0;
                    }
                    else {
                        // From here the table at S1 + 24 is walked as six 12-byte entries, with
                        // sizes at +4, +16, +28, +40, +52 and +64 and companion words 4 bytes
                        // after each. Each stage passes the companion word in A1, the size rounded
                        // up to 2048 in A2, and the running pointer in A3 to func_8005C130.
                        c.V0 = 0;
                        c.V0 = 2148270080;
                        c.V0 = psm.ReadU32(c.V0 - 4136);
                        c.A0 = psm.ReadU32(c.GP + 2484);
                        c.V0 = c.V0 + c.S1;
                        c.A2 = psm.ReadU32(c.V0 + 4);
                        // The running pointer is read back from memory at every stage instead of
                        // being kept in a register. Anything a called routine stores at 5464 is
                        // therefore what the next stage uses.
                        c.A3 = 2148139008;
                        c.A3 = psm.ReadU32(c.A3 + 5464);
                        c.A1 = psm.ReadU32(c.V0 + 8);
                        c.A2 = c.A2 + 2047;
                        c.A2 = c.A2 & c.S0;
                        c.RA = 2147962140;
                        func_8005C130(c, m);
                        c.RA = 2147962148;
                        func_80074AC8(c, m);
                        if (c.V0 != 0) {
                            c.V0 = 0;
                        }
                        else {
                            // The entry-0 stage ran with the pointer at P. This stage stores P at
                            // 5188 as entry 0's start and advances the pointer by entry 0's raw +4
                            // size to where entry 1 goes. Example: P = 200000 and size 3000 give
                            // A2 = 4096 for entry 0, and entry 1 starts at 203000.
                            c.V0 = 0;
                            c.V0 = 2148270080;
                            c.V0 = psm.ReadU32(c.V0 - 4136);
                            c.A3 = 2148139008;
                            c.A3 = psm.ReadU32(c.A3 + 5464);
                            c.A0 = psm.ReadU32(c.GP + 2484);
                            c.V0 = c.V0 + c.S1;
                            c.A1 = psm.ReadU32(c.V0 + 20);
                            c.V1 = psm.ReadU32(c.V0 + 4);
                            c.A2 = psm.ReadU32(c.V0 + 16);
                            // The address recorded here is the pointer value before the advance.
                            // Each later stage repeats this pattern with its own word.
                            c.At = 2148139008;
                            psm.WriteU32(c.At + 5188, c.A3);
                            c.A2 = c.A2 + 2047;
                            c.A3 = c.A3 + c.V1;
                            c.At = 2148139008;
                            psm.WriteU32(c.At + 5464, c.A3);
                            c.A2 = c.A2 & c.S0;
                            c.RA = 2147962224;
                            func_8005C130(c, m);
                            c.RA = 2147962232;
                            func_80074AC8(c, m);
                            if (c.V0 != 0) {
                                c.V0 = 0;
                            }
                            else {
                                // Records entry 1's start at 6268 and steps past entry 1's +16
                                // size. Entry 2 (+28 size, +32 word) then goes to func_8005C130 at
                                // the new pointer.
                                c.V0 = 0;
                                c.V0 = 2148270080;
                                c.V0 = psm.ReadU32(c.V0 - 4136);
                                c.A3 = 2148139008;
                                c.A3 = psm.ReadU32(c.A3 + 5464);
                                c.A0 = psm.ReadU32(c.GP + 2484);
                                c.V0 = c.V0 + c.S1;
                                c.A1 = psm.ReadU32(c.V0 + 32);
                                c.V1 = psm.ReadU32(c.V0 + 16);
                                c.A2 = psm.ReadU32(c.V0 + 28);
                                c.At = 2148139008;
                                psm.WriteU32(c.At + 6268, c.A3);
                                c.A2 = c.A2 + 2047;
                                c.A3 = c.A3 + c.V1;
                                c.At = 2148139008;
                                psm.WriteU32(c.At + 5464, c.A3);
                                c.A2 = c.A2 & c.S0;
                                c.RA = 2147962308;
                                func_8005C130(c, m);
                                c.RA = 2147962316;
                                func_80074AC8(c, m);
                                if (c.V0 != 0) {
                                    c.V0 = 0;
                                }
                                else {
                                    // Records entry 2's start at 5952 and steps past its +28 size.
                                    // Entry 3 (+40, +44) follows.
                                    c.V0 = 0;
                                    c.V0 = 2148270080;
                                    c.V0 = psm.ReadU32(c.V0 - 4136);
                                    c.A3 = 2148139008;
                                    c.A3 = psm.ReadU32(c.A3 + 5464);
                                    c.A0 = psm.ReadU32(c.GP + 2484);
                                    c.V0 = c.V0 + c.S1;
                                    c.A1 = psm.ReadU32(c.V0 + 44);
                                    c.V1 = psm.ReadU32(c.V0 + 28);
                                    c.A2 = psm.ReadU32(c.V0 + 40);
                                    c.At = 2148139008;
                                    psm.WriteU32(c.At + 5952, c.A3);
                                    c.A2 = c.A2 + 2047;
                                    c.A3 = c.A3 + c.V1;
                                    c.At = 2148139008;
                                    psm.WriteU32(c.At + 5464, c.A3);
                                    c.A2 = c.A2 & c.S0;
                                    c.RA = 2147962392;
                                    func_8005C130(c, m);
                                    c.RA = 2147962400;
                                    func_80074AC8(c, m);
                                    if (c.V0 != 0) {
                                        c.V0 = 0;
                                    }
                                    else {
                                        // Records entry 3's start at 6160 and steps past its +40
                                        // size. Entry 4 (+52, +56) follows.
                                        c.V0 = 0;
                                        c.V0 = 2148270080;
                                        c.V0 = psm.ReadU32(c.V0 - 4136);
                                        c.A3 = 2148139008;
                                        c.A3 = psm.ReadU32(c.A3 + 5464);
                                        c.A0 = psm.ReadU32(c.GP + 2484);
                                        c.V0 = c.V0 + c.S1;
                                        c.A1 = psm.ReadU32(c.V0 + 56);
                                        c.V1 = psm.ReadU32(c.V0 + 40);
                                        c.A2 = psm.ReadU32(c.V0 + 52);
                                        c.At = 2148139008;
                                        psm.WriteU32(c.At + 6160, c.A3);
                                        c.A2 = c.A2 + 2047;
                                        c.A3 = c.A3 + c.V1;
                                        c.At = 2148139008;
                                        psm.WriteU32(c.At + 5464, c.A3);
                                        c.A2 = c.A2 & c.S0;
                                        c.RA = 2147962476;
                                        func_8005C130(c, m);
                                        c.RA = 2147962484;
                                        func_80074AC8(c, m);
                                        if (c.V0 != 0) {
                                            c.V0 = 0;
                                        }
                                        else {
                                            // Records entry 4's start at 5924 and steps past its
                                            // +52 size. Entry 5 (+64, +68) follows.
                                            c.V0 = 0;
                                            c.V0 = 2148270080;
                                            c.V0 = psm.ReadU32(c.V0 - 4136);
                                            c.A3 = 2148139008;
                                            c.A3 = psm.ReadU32(c.A3 + 5464);
                                            c.A0 = psm.ReadU32(c.GP + 2484);
                                            c.V0 = c.V0 + c.S1;
                                            c.A1 = psm.ReadU32(c.V0 + 68);
                                            c.V1 = psm.ReadU32(c.V0 + 52);
                                            c.A2 = psm.ReadU32(c.V0 + 64);
                                            c.At = 2148139008;
                                            psm.WriteU32(c.At + 5924, c.A3);
                                            c.A2 = c.A2 + 2047;
                                            c.A3 = c.A3 + c.V1;
                                            c.At = 2148139008;
                                            psm.WriteU32(c.At + 5464, c.A3);
                                            c.A2 = c.A2 & c.S0;
                                            c.RA = 2147962560;
                                            func_8005C130(c, m);
                                            c.RA = 2147962568;
                                            func_80074AC8(c, m);
                                            if (c.V0 != 0) {
                                                c.V0 = 0;
                                            }
                                            else {
                                                // Records entry 5's start at 5852 and advances past
                                                // its +64 size. No further func_8005C130 call is
                                                // made for this table.
                                                c.V0 = 0;
                                                c.V0 = 2148270080;
                                                c.V0 = psm.ReadU32(c.V0 - 4136);
                                                c.A0 = 2148139008;
                                                c.A0 = psm.ReadU32(c.A0 + 5464);
                                                c.V0 = c.V0 + c.S1;
                                                c.V0 = psm.ReadU32(c.V0 + 64);
                                                c.At = 2148139008;
                                                psm.WriteU32(c.At + 5852, c.A0);
                                                c.A0 = c.A0 + c.V0;
                                                c.At = 2148139008;
                                                psm.WriteU32(c.At + 5464, c.A0);
                                                c.RA = 2147962628;
                                                // func_80056FD8 gets the pointer just past entry 5
                                                // in A0. Its V0 result replaces the running pointer
                                                // a few lines later.
                                                func_80056FD8(c, m);
                                                // The byte at 5552 indexes a 4-byte-per-entry word
                                                // table at 2148139008 - 30232; index 3 reads base -
                                                // 30232 + 12. The index is kept at GP + 636 so it
                                                // can be fetched again after func_8005C418.
                                                // func_8005C418 gets the selected word in A0 and the
                                                // index in A1.
                                                c.A1 = 2148139008;
                                                c.A1 = psm.ReadU8(c.A1 + 5552);
                                                c.V1 = c.A1 << 2;
                                                c.At = 2148139008;
                                                c.At = c.At + c.V1;
                                                c.A0 = psm.ReadU32(c.At - 30232);
                                                c.At = 2148139008;
                                                psm.WriteU32(c.At + 5464, c.V0);
                                                psm.WriteU32(c.GP + 636, c.A1);
                                                c.RA = 2147962676;
                                                func_8005C418(c, m);
                                                // The same table word is looked up again from the
                                                // saved index and passed as both A0 and A1 to
                                                // func_80057078. A2 = 0, and A3 is func_8005C418's
                                                // result.
                                                c.V1 = psm.ReadU32(c.GP + 636);
                                                c.V1 = c.V1 << 2;
                                                c.At = 2148139008;
                                                c.At = c.At + c.V1;
                                                c.A0 = psm.ReadU32(c.At - 30232);
                                                c.A2 = 0;
                                                c.A3 = c.V0;
                                                c.A1 = c.A0;
                                                c.RA = 2147962716;
                                                func_80057078(c, m);
                                                c.A0 = c.V0;
                                                c.A1 = 0;
                                                c.At = 2148139008;
                                                // func_80057078's result is stored at 5128 and
                                                // passed to func_80073D20 with A1 = 0 and A2 = 1.
                                                // Most later func_80057078 results follow the same
                                                // store-then-pass pattern with A1 of 0 or 1 and a
                                                // different A2 each time.
                                                psm.WriteU32(c.At + 5128, c.A0);
                                                c.A2 = 1;
                                                c.RA = 2147962740;
                                                func_80073D20(c, m);
                                                c.RA = 2147962748;
                                                func_80074AC8(c, m);
                                                if (c.V0 != 0) {
                                                    c.V0 = 0;
                                                }
                                                else {
                                                    c.V0 = 0;
                                                    // The table at S1 + 20 is read as 12-byte entries.
                                                    // Entry k supplies its words at 12k + 12, 12k + 8
                                                    // and 12k + 4 to func_80057078 as A1, A2 and A3,
                                                    // with the saved argument in A0. Entries 0 to 3 are
                                                    // read with fixed offsets; later ones use S0 as the
                                                    // index.
                                                    c.V0 = 2148270080;
                                                    c.V0 = psm.ReadU32(c.V0 - 4140);
                                                    c.A0 = psm.ReadU32(c.GP + 2484);
                                                    c.V0 = c.V0 + c.S1;
                                                    c.A1 = psm.ReadU32(c.V0 + 12);
                                                    c.A2 = psm.ReadU32(c.V0 + 8);
                                                    c.A3 = psm.ReadU32(c.V0 + 4);
                                                    c.RA = 2147962792;
                                                    func_80057078(c, m);
                                                    c.A0 = c.V0;
                                                    c.A1 = 0;
                                                    c.At = 2148139008;
                                                    psm.WriteU32(c.At + 6276, c.A0);
                                                    c.A2 = 2;
                                                    c.RA = 2147962816;
                                                    func_80073D20(c, m);
                                                    c.A0 = 2148139008;
                                                    // The result is reloaded from 6276 for the second
                                                    // func_80073D20 call (A1 = 1, A2 = 3), because A0 is
                                                    // not kept across the first call.
                                                    c.A0 = psm.ReadU32(c.A0 + 6276);
                                                    c.A1 = 1;
                                                    c.A2 = 3;
                                                    c.RA = 2147962836;
                                                    func_80073D20(c, m);
                                                    c.RA = 2147962844;
                                                    func_80074AC8(c, m);
                                                    if (c.V0 != 0) {
                                                        c.V0 = 0;
                                                    }
                                                    else {
                                                        c.V0 = 0;
                                                        c.V0 = 2148270080;
                                                        c.V0 = psm.ReadU32(c.V0 - 4140);
                                                        c.A0 = psm.ReadU32(c.GP + 2484);
                                                        c.V0 = c.V0 + c.S1;
                                                        c.A1 = psm.ReadU32(c.V0 + 24);
                                                        c.A2 = psm.ReadU32(c.V0 + 20);
                                                        c.A3 = psm.ReadU32(c.V0 + 16);
                                                        c.RA = 2147962888;
                                                        func_80057078(c, m);
                                                        c.A0 = c.V0;
                                                        c.A1 = 0;
                                                        c.At = 2148139008;
                                                        psm.WriteU32(c.At + 6056, c.A0);
                                                        c.A2 = 7;
                                                        c.RA = 2147962912;
                                                        func_80073D20(c, m);
                                                        c.RA = 2147962920;
                                                        func_80074AC8(c, m);
                                                        if (c.V0 != 0) {
                                                            c.V0 = 0;
                                                        }
                                                        else {
                                                            c.V0 = 0;
                                                            c.V0 = 2148270080;
                                                            c.V0 = psm.ReadU32(c.V0 - 4140);
                                                            c.A0 = psm.ReadU32(c.GP + 2484);
                                                            c.V0 = c.V0 + c.S1;
                                                            c.A1 = psm.ReadU32(c.V0 + 36);
                                                            c.A2 = psm.ReadU32(c.V0 + 32);
                                                            c.A3 = psm.ReadU32(c.V0 + 28);
                                                            // S0 is set to 3 just before entry 2's call,
                                                            // replacing the rounding mask, which is not read
                                                            // from S0 again. It later indexes entry 4 after one
                                                            // increment.
                                                            c.S0 = 3;
                                                            c.RA = 2147962964;
                                                            func_80057078(c, m);
                                                            c.A0 = c.V0;
                                                            c.A1 = 0;
                                                            c.At = 2148139008;
                                                            psm.WriteU32(c.At + 5120, c.A0);
                                                            c.A2 = 4;
                                                            c.RA = 2147962988;
                                                            func_80073D20(c, m);
                                                            c.A0 = 2148139008;
                                                            c.A0 = psm.ReadU32(c.A0 + 5120);
                                                            c.A1 = 1;
                                                            c.A2 = 5;
                                                            c.RA = 2147963008;
                                                            func_80073D20(c, m);
                                                            c.RA = 2147963016;
                                                            func_80074AC8(c, m);
                                                            if (c.V0 != 0) {
                                                                c.V0 = 0;
                                                            }
                                                            else {
                                                                c.V0 = 0;
                                                                // func_80074AC8 is consulted twice in a row with
                                                                // nothing in between. Both checks must return 0
                                                                // before entry 3 is read.
                                                                c.RA = 2147963032;
                                                                func_80074AC8(c, m);
                                                                if (c.V0 != 0) {
                                                                    c.V0 = 0;
                                                                }
                                                                else {
                                                                    c.V0 = 0;
                                                                    c.V0 = 2148270080;
                                                                    c.V0 = psm.ReadU32(c.V0 - 4140);
                                                                    c.A0 = psm.ReadU32(c.GP + 2484);
                                                                    c.V0 = c.V0 + c.S1;
                                                                    c.A1 = psm.ReadU32(c.V0 + 48);
                                                                    c.A2 = psm.ReadU32(c.V0 + 44);
                                                                    c.A3 = psm.ReadU32(c.V0 + 40);
                                                                    c.RA = 2147963076;
                                                                    func_80057078(c, m);
                                                                    c.At = 2148139008;
                                                                    // Entry 3's result is stored at 5164 and also serves
                                                                    // as an index. Shifted left by 2, it selects a word
                                                                    // from the table at 2148073472 + 30496, and that
                                                                    // word is the address of a record R whose words at
                                                                    // +8, +56, +60 and +64 are read and rewritten below.
                                                                    psm.WriteU32(c.At + 5164, c.V0);
                                                                    c.RA = 2147963092;
                                                                    func_80074AC8(c, m);
                                                                    if (c.V0 != 0) {
                                                                        c.V0 = 0;
                                                                    }
                                                                    else {
                                                                        c.V0 = 0;
                                                                        c.A0 = 2148139008;
                                                                        c.A0 = psm.ReadU32(c.A0 + 5164);
                                                                        c.A1 = 0;
                                                                        c.A2 = 0;
                                                                        c.RA = 2147963120;
                                                                        func_80073D20(c, m);
                                                                        // With R from the table, S3 = R[60] - R[56] and V0 =
                                                                        // R[8] as an absolute value. S1 is then |R[8]| -
                                                                        // (R[60] - R). Example: R = 1000, R[8] = -5000,
                                                                        // R[56] = 3000 and R[60] = 3400 give S3 = 400 and S1
                                                                        // = 5000 - 2400 = 2600.
                                                                        c.V0 = 2148139008;
                                                                        c.V0 = psm.ReadU32(c.V0 + 5164);
                                                                        c.V0 = c.V0 << 2;
                                                                        c.At = 2148073472;
                                                                        c.At = c.At + c.V0;
                                                                        c.V1 = psm.ReadU32(c.At + 30496);
                                                                        c.A0 = psm.ReadU32(c.V1 + 60);
                                                                        c.A1 = psm.ReadU32(c.V1 + 56);
                                                                        c.V0 = psm.ReadU32(c.V1 + 8);
                                                                        c.S3 = c.A0 - c.A1;
                                                                        // R[8] is tested as a signed value, and a negative
                                                                        // value is negated before use.
                                                                        if ((int)c.V0 < 0) {
                                                                            c.V0 = 0 - c.V0;
                                                                        }
                                                                        c.A0 = c.A0 - c.V1;
                                                                        c.S1 = c.V0 - c.A0;
                                                                        c.RA = 2147963192;
                                                                        // func_80086CAC's result is reduced by S1, S3 and
                                                                        // 2045, then rounded down to a multiple of 4 to give
                                                                        // S2. In the example, a result of 100000 gives
                                                                        // 100000 - 2600 - 400 - 2045 = 94955, and 94955 & -4
                                                                        // = 94952. S4 = S2 + S3 = 95352.
                                                                        func_80086CAC(c, m);
                                                                        c.V1 = 2148139008;
                                                                        c.V1 = psm.ReadU32(c.V1 + 5164);
                                                                        c.V1 = c.V1 << 2;
                                                                        c.At = 2148073472;
                                                                        c.At = c.At + c.V1;
                                                                        c.V1 = psm.ReadU32(c.At + 30496);
                                                                        c.V0 = c.V0 - c.S1;
                                                                        c.V0 = c.V0 - c.S3;
                                                                        c.V0 = c.V0 - 2045;
                                                                        c.A1 = psm.ReadU32(c.V1 + 60);
                                                                        c.V1 = 4294967292;
                                                                        c.S2 = c.V0 & c.V1;
                                                                        c.V0 = 2148139008;
                                                                        // The word at 5716 is lowered by S3 (400 in the
                                                                        // example). It is read again when forming the values
                                                                        // passed to func_800218F8 and func_8002B18C.
                                                                        c.V0 = psm.ReadU32(c.V0 + 5716);
                                                                        c.A2 = c.S1;
                                                                        c.S4 = c.S2 + c.S3;
                                                                        c.V0 = c.V0 - c.S3;
                                                                        c.At = 2148139008;
                                                                        psm.WriteU32(c.At + 5716, c.V0);
                                                                        // func_80013A44 gets A0 = S4, A1 = R[60] and A2 =
                                                                        // S1.
                                                                        c.A0 = c.S4;
                                                                        c.RA = 2147963280;
                                                                        func_80013A44(c, m);
                                                                        // R is fetched from the table again after each call.
                                                                        // The branch compares S2 with R[56] + S3 unsigned:
                                                                        // at or above the sum it calls func_80013A44, below
                                                                        // it calls func_80013ABC. Both calls get A0 = S2, A1
                                                                        // = R[56] and A2 = S3. In the example the sum is
                                                                        // 3400, and S2 = 94952 is not below it.
                                                                        c.V0 = 2148139008;
                                                                        c.V0 = psm.ReadU32(c.V0 + 5164);
                                                                        c.V0 = c.V0 << 2;
                                                                        c.At = 2148073472;
                                                                        c.At = c.At + c.V0;
                                                                        c.V0 = psm.ReadU32(c.At + 30496);
                                                                        c.A1 = psm.ReadU32(c.V0 + 56);
                                                                        c.V0 = c.A1 + c.S3;
                                                                        c.V0 = (c.S2 < c.V0) ? 1u : 0u;
                                                                        if (c.V0 == 0) {
                                                                            c.A0 = c.S2;
                                                                            c.A2 = c.S3;
                                                                            c.RA = 2147963360;
                                                                            func_80013A44(c, m);
                                                                        }
                                                                        else {
                                                                            c.A0 = c.S2;
                                                                            c.A2 = c.S3;
                                                                            c.RA = 2147963344;
                                                                            func_80013ABC(c, m);
                                                                        }
                                                                        // Third copy-style call: func_80013A44 with A0 =
                                                                        // R[56], A1 = S4 and A2 = S1.
                                                                        c.V0 = 2148139008;
                                                                        c.V0 = psm.ReadU32(c.V0 + 5164);
                                                                        c.V0 = c.V0 << 2;
                                                                        c.At = 2148073472;
                                                                        c.At = c.At + c.V0;
                                                                        c.V0 = psm.ReadU32(c.At + 30496);
                                                                        c.A0 = psm.ReadU32(c.V0 + 56);
                                                                        c.A1 = c.S4;
                                                                        c.A2 = c.S1;
                                                                        c.RA = 2147963408;
                                                                        func_80013A44(c, m);
                                                                        // Rewrites R through the table slot address in A0.
                                                                        // R[64] becomes R[56] + (R[64] - R[60]), R[60]
                                                                        // becomes the old R[56], and R[56] becomes S2. Each
                                                                        // step reads a word that a later step overwrites, so
                                                                        // the order matters. Example: 3000, 3400, 3900 at
                                                                        // +56, +60, +64 end as 94952, 3000, 3500.
                                                                        c.A0 = 2148139008;
                                                                        c.A0 = psm.ReadU32(c.A0 + 5164);
                                                                        c.V0 = 2148073472;
                                                                        c.V0 = c.V0 + 30496;
                                                                        c.A0 = c.A0 << 2;
                                                                        c.A0 = c.A0 + c.V0;
                                                                        c.A1 = psm.ReadU32(c.A0);
                                                                        c.V1 = psm.ReadU32(c.A1 + 64);
                                                                        c.A2 = psm.ReadU32(c.A1 + 60);
                                                                        c.V0 = psm.ReadU32(c.A1 + 56);
                                                                        c.V1 = c.V1 - c.A2;
                                                                        c.V0 = c.V0 + c.V1;
                                                                        psm.WriteU32(c.A1 + 64, c.V0);
                                                                        c.V1 = psm.ReadU32(c.A0);
                                                                        c.V0 = psm.ReadU32(c.V1 + 56);
                                                                        psm.WriteU32(c.V1 + 60, c.V0);
                                                                        c.V0 = psm.ReadU32(c.A0);
                                                                        psm.WriteU32(c.V0 + 56, c.S2);
                                                                        c.RA = 2147963496;
                                                                        func_80074AC8(c, m);
                                                                        if (c.V0 != 0) {
                                                                            c.V0 = 0;
                                                                        }
                                                                        else {
                                                                            c.V0 = 0;
                                                                            c.V0 = 2148270080;
                                                                            c.V0 = psm.ReadU32(c.V0 - 4140);
                                                                            // S0 goes from 3 to 4. The entry offset S0 × 12 is
                                                                            // built as ((S0 << 1) + S0) << 2, which is 48 for
                                                                            // entry 4, so words +52, +56 and +60 are read. S1 no
                                                                            // longer holds the buffer base, so V1 rebuilds
                                                                            // 2148270080 - 4160 here.
                                                                            c.S0 = c.S0 + 1;
                                                                            c.A0 = psm.ReadU32(c.GP + 2484);
                                                                            c.V1 = 2148270080;
                                                                            c.V1 = c.V1 - 4160;
                                                                            c.V0 = c.V0 + c.V1;
                                                                            c.V1 = c.S0 << 1;
                                                                            c.V1 = c.V1 + c.S0;
                                                                            c.V1 = c.V1 << 2;
                                                                            c.V0 = c.V0 + c.V1;
                                                                            c.A1 = psm.ReadU32(c.V0 + 12);
                                                                            c.A2 = psm.ReadU32(c.V0 + 8);
                                                                            c.A3 = psm.ReadU32(c.V0 + 4);
                                                                            c.RA = 2147963568;
                                                                            func_80057078(c, m);
                                                                            c.At = 2148139008;
                                                                            // Entry 4's result is only stored at 6264; it is not
                                                                            // passed to func_80073D20.
                                                                            psm.WriteU32(c.At + 6264, c.V0);
                                                                            c.RA = 2147963584;
                                                                            // func_8006DA00 is called again for each test rather
                                                                            // than once with the result reused, and the first
                                                                            // test that matches sets the step. A result of 0
                                                                            // adds 1, then 2 adds 2, 1 adds 3, 3 adds 4 and 4
                                                                            // adds 5; with no match S0 stays 4. The next entry
                                                                            // read is therefore one of 4 to 9. A 0 from the
                                                                            // first call selects entry 5 at offsets 64, 68 and
                                                                            // 72.
                                                                            func_8006DA00(c, m);
                                                                            if (c.V0 == 0) {
                                                                                c.S0 = c.S0 + 1;
                                                                            }
                                                                            else {
                                                                                c.RA = 2147963608;
                                                                                func_8006DA00(c, m);
                                                                                c.V1 = 2;
                                                                                if (c.V0 == c.V1) {
                                                                                    c.S0 = c.S0 + 2;
                                                                                }
                                                                                else {
                                                                                    c.RA = 2147963636;
                                                                                    func_8006DA00(c, m);
                                                                                    c.V1 = 1;
                                                                                    if (c.V0 == c.V1) {
                                                                                        c.S0 = c.S0 + 3;
                                                                                    }
                                                                                    else {
                                                                                        c.RA = 2147963664;
                                                                                        func_8006DA00(c, m);
                                                                                        c.V1 = 3;
                                                                                        if (c.V0 == c.V1) {
                                                                                            c.S0 = c.S0 + 4;
                                                                                        }
                                                                                        else {
                                                                                            c.RA = 2147963692;
                                                                                            func_8006DA00(c, m);
                                                                                            c.V1 = 4;
                                                                                            if (c.V0 == c.V1) {
                                                                                                c.S0 = c.S0 + 5;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            c.RA = 2147963716;
                                                                            func_80074AC8(c, m);
                                                                            if (c.V0 != 0) {
                                                                                c.V0 = 0;
                                                                            }
                                                                            else {
                                                                                c.V0 = 0;
                                                                                c.V1 = 2148270080;
                                                                                c.V1 = psm.ReadU32(c.V1 - 4140);
                                                                                c.A0 = psm.ReadU32(c.GP + 2484);
                                                                                // S1 is rebuilt as the buffer base and left there,
                                                                                // because the S1 + 28 lookup after the pointer reset
                                                                                // also adds S1. With S0 = 6 the offset is 72, and
                                                                                // the words at +76, +80 and +84 are read.
                                                                                c.S1 = 2148270080;
                                                                                c.S1 = c.S1 - 4160;
                                                                                c.V0 = c.S0 << 1;
                                                                                c.V0 = c.V0 + c.S0;
                                                                                c.V0 = c.V0 << 2;
                                                                                c.V1 = c.V1 + c.S1;
                                                                                c.V1 = c.V1 + c.V0;
                                                                                c.A1 = psm.ReadU32(c.V1 + 12);
                                                                                c.A2 = psm.ReadU32(c.V1 + 8);
                                                                                c.A3 = psm.ReadU32(c.V1 + 4);
                                                                                c.RA = 2147963784;
                                                                                func_80057078(c, m);
                                                                                c.A0 = c.V0;
                                                                                c.A1 = 0;
                                                                                c.At = 2148139008;
                                                                                // This entry's result goes to 6068 and to
                                                                                // func_80073D20 with A1 = 0 and A2 = 9.
                                                                                psm.WriteU32(c.At + 6068, c.A0);
                                                                                c.A2 = 9;
                                                                                c.RA = 2147963808;
                                                                                func_80073D20(c, m);
                                                                                // A1 = S2 - word 5716 is compared unsigned with
                                                                                // 1638400 | 65535 = 1703935. Anything above that is
                                                                                // replaced by 1638400 | 65484 = 1703884, including a
                                                                                // negative difference, which counts as large when
                                                                                // unsigned. Example: 1800000 becomes 1703884, while
                                                                                // 1000 passes through. The word at 5716 also becomes
                                                                                // the running pointer.
                                                                                c.V1 = 2148139008;
                                                                                c.V1 = psm.ReadU32(c.V1 + 5716);
                                                                                c.V0 = 1638400;
                                                                                c.V0 = c.V0 | 65535;
                                                                                c.A1 = c.S2 - c.V1;
                                                                                c.V0 = (c.V0 < c.A1) ? 1u : 0u;
                                                                                c.At = 2148139008;
                                                                                psm.WriteU32(c.At + 5464, c.V1);
                                                                                if (c.V0 != 0) {
                                                                                    c.A1 = 1638400;
                                                                                    c.A1 = c.A1 | 65484;
                                                                                }
                                                                                c.A0 = c.A1;
                                                                                c.RA = 2147963864;
                                                                                // func_800218F8 gets the possibly clamped value in
                                                                                // A0.
                                                                                func_800218F8(c, m);
                                                                                c.A0 = 1;
                                                                                c.RA = 2147963872;
                                                                                // On this path func_80084E20 is called with 1.
                                                                                // func_80084E54 is called with 1 only when the word
                                                                                // at 6432 is nonzero.
                                                                                func_80084E20(c, m);
                                                                                c.V0 = 2148139008;
                                                                                c.V0 = psm.ReadU32(c.V0 + 6432);
                                                                                if (c.V0 != 0) {
                                                                                    c.A0 = 1;
                                                                                    c.RA = 2147963900;
                                                                                    func_80084E54(c, m);
                                                                                }
                                                                                // Words 5240 and 5272 are cleared. After two calls,
                                                                                // the first word of the area whose address was
                                                                                // stored at 3500 (p + 2048 from the earlier stage)
                                                                                // is cleared.
                                                                                c.At = 2148139008;
                                                                                psm.WriteU32(c.At + 5240, 0);
                                                                                c.At = 2148139008;
                                                                                psm.WriteU32(c.At + 5272, 0);
                                                                                c.RA = 2147963924;
                                                                                func_80073AEC(c, m);
                                                                                c.RA = 2147963932;
                                                                                func_800596EC(c, m);
                                                                                c.V0 = 2148139008;
                                                                                c.V0 = psm.ReadU32(c.V0 + 3500);
                                                                                psm.WriteU32(c.V0, 0);
                                                                                c.RA = 2147963948;
                                                                                func_80073ED8(c, m);
                                                                                c.RA = 2147963956;
                                                                                func_80026F28(c, m);
                                                                                // The S1 + 28 table is read again. Its +8 word and
                                                                                // its +4 size rounded up to 2048 go to func_800273E4
                                                                                // with the saved argument. The mask is loaded fresh
                                                                                // into A2 because S0 now holds an index.
                                                                                c.V0 = 2148270080;
                                                                                c.V0 = psm.ReadU32(c.V0 - 4132);
                                                                                c.V0 = c.V0 + c.S1;
                                                                                c.V1 = psm.ReadU32(c.V0 + 4);
                                                                                c.A0 = psm.ReadU32(c.GP + 2484);
                                                                                c.A1 = psm.ReadU32(c.V0 + 8);
                                                                                c.A2 = 4294965248;
                                                                                c.V1 = c.V1 + 2047;
                                                                                c.A2 = c.V1 & c.A2;
                                                                                c.RA = 2147964000;
                                                                                func_800273E4(c, m);
                                                                                c.RA = 2147964008;
                                                                                func_80074AC8(c, m);
                                                                                if (c.V0 != 0) {
                                                                                    c.V0 = 0;
                                                                                }
                                                                                else {
                                                                                    c.V0 = 0;
                                                                                    // func_80026DE8 runs, then func_80073D6C gets the
                                                                                    // saved argument. Here a nonzero gate result takes
                                                                                    // the else branch below, which also leaves V0 = 0.
                                                                                    c.RA = 2147964024;
                                                                                    func_80026DE8(c, m);
                                                                                    c.A0 = psm.ReadU32(c.GP + 2484);
                                                                                    c.RA = 2147964036;
                                                                                    func_80073D6C(c, m);
                                                                                    c.RA = 2147964044;
                                                                                    func_80074AC8(c, m);
                                                                                    if (c.V0 == 0) {
                                                                                        // After func_800744D4, 16 words are cleared downward
                                                                                        // from 2148204544 - 26524. S0 counts from 15 to 0
                                                                                        // with one write per value, and the loop breaks once
                                                                                        // S0 reaches -1, so the last write lands 60 bytes
                                                                                        // below the start. Interrupts.Poll runs on every
                                                                                        // pass.
                                                                                        c.S0 = 15;
                                                                                        c.RA = 2147964060;
                                                                                        func_800744D4(c, m);
                                                                                        c.V0 = 2148204544;
                                                                                        c.V0 = c.V0 - 26524;
                                                                                        while (true) {
                                                                                            Interrupts.Poll(c, m);
                                                                                            psm.WriteU32(c.V0, 0);
                                                                                            c.S0 = c.S0 - 1;
                                                                                            if ((int)c.S0 < 0) {
                                                                                                break;
                                                                                            }
                                                                                            c.V0 = c.V0 - 4;
                                                                                        }
                                                                                        c.V0 = c.V0 - 4;
                                                                                        // Twelve calls run in fixed order, and none of them
                                                                                        // has an argument register set here.
                                                                                        c.RA = 2147964092;
                                                                                        func_8002B4A4(c, m);
                                                                                        c.RA = 2147964100;
                                                                                        func_8002BACC(c, m);
                                                                                        c.RA = 2147964108;
                                                                                        func_80041BA8(c, m);
                                                                                        c.RA = 2147964116;
                                                                                        func_8002D280(c, m);
                                                                                        c.RA = 2147964124;
                                                                                        func_80033864(c, m);
                                                                                        c.RA = 2147964132;
                                                                                        func_800348EC(c, m);
                                                                                        c.RA = 2147964140;
                                                                                        func_8003113C(c, m);
                                                                                        c.RA = 2147964148;
                                                                                        func_8004797C(c, m);
                                                                                        c.RA = 2147964156;
                                                                                        func_80026EB4(c, m);
                                                                                        c.RA = 2147964164;
                                                                                        func_80036A18(c, m);
                                                                                        c.RA = 2147964172;
                                                                                        func_8004ABC0(c, m);
                                                                                        c.RA = 2147964180;
                                                                                        func_8005E470(c, m);
                                                                                        // The halfwords at +28 and +32 of the block recorded
                                                                                        // at 5364 are sign-extended, so 65535 becomes
                                                                                        // 4294967295, and passed to func_8002AE78. Its
                                                                                        // result is kept at 6172 and then passed with the
                                                                                        // same two halfwords to func_8002AF34, whose result
                                                                                        // goes to 6156.
                                                                                        c.V0 = 2148139008;
                                                                                        c.V0 = psm.ReadU32(c.V0 + 5364);
                                                                                        c.A0 = (uint)(short)psm.ReadU16(c.V0 + 28);
                                                                                        c.A1 = (uint)(short)psm.ReadU16(c.V0 + 32);
                                                                                        c.RA = 2147964208;
                                                                                        func_8002AE78(c, m);
                                                                                        c.V1 = 2148139008;
                                                                                        c.V1 = psm.ReadU32(c.V1 + 5364);
                                                                                        c.A1 = (uint)(short)psm.ReadU16(c.V1 + 28);
                                                                                        c.A2 = (uint)(short)psm.ReadU16(c.V1 + 32);
                                                                                        c.A0 = c.V0;
                                                                                        c.At = 2148139008;
                                                                                        psm.WriteU32(c.At + 6172, c.A0);
                                                                                        c.RA = 2147964248;
                                                                                        func_8002AF34(c, m);
                                                                                        c.At = 2148139008;
                                                                                        psm.WriteU32(c.At + 6156, c.V0);
                                                                                        // The running pointer is set to S2 + S3, the same
                                                                                        // sum as S4.
                                                                                        c.V0 = c.S2 + c.S3;
                                                                                        c.At = 2148139008;
                                                                                        psm.WriteU32(c.At + 5464, c.V0);
                                                                                        c.RA = 2147964276;
                                                                                        func_80074AC8(c, m);
                                                                                        if (c.V0 != 0) {
                                                                                            c.V0 = 0;
                                                                                        }
                                                                                        else {
                                                                                            c.V0 = 0;
                                                                                            // func_80059648 gets 1. func_80086CAC's result is
                                                                                            // kept in S0 so that it survives the func_80080B8C
                                                                                            // call.
                                                                                            c.RA = 2147964292;
                                                                                            func_8003025C(c, m);
                                                                                            c.RA = 2147964300;
                                                                                            func_80030B1C(c, m);
                                                                                            c.A0 = 1;
                                                                                            c.RA = 2147964308;
                                                                                            func_80059648(c, m);
                                                                                            c.RA = 2147964316;
                                                                                            func_80086CAC(c, m);
                                                                                            c.S0 = c.V0;
                                                                                            c.RA = 2147964324;
                                                                                            func_80080B8C(c, m);
                                                                                            // S0 becomes func_80086CAC's result minus word 5716
                                                                                            // minus (func_80080B8C's result + 4096).
                                                                                            c.V1 = 2148139008;
                                                                                            c.V1 = psm.ReadU32(c.V1 + 5716);
                                                                                            c.A0 = 1321467904;
                                                                                            c.A0 = c.A0 | 60495;
                                                                                            c.V0 = c.V0 + 4096;
                                                                                            c.S0 = c.S0 - c.V1;
                                                                                            c.S0 = c.S0 - c.V0;
                                                                                            // The high half of the unsigned 64-bit product with
                                                                                            // 1321467904 | 60495, shifted right by 4, equals S0
                                                                                            // divided by 52 and rounded down. The shift-and-add
                                                                                            // steps then multiply back by 52 (3x, 12x, 13x,
                                                                                            // 52x). S0 = 1000 gives HI = 307, then 307 >> 4 = 19
                                                                                            // and 19 × 52 = 988.
                                                                                            ulong product = (ulong)c.S0 * (ulong)c.A0;
                                                                                            c.LO = (uint)(product);
                                                                                            c.HI = (uint)(product >> 32);
                                                                                            c.A0 = 1638400;
                                                                                            c.A0 = c.A0 | 65535;
                                                                                            c.T0 = c.HI;
                                                                                            c.V1 = c.T0 >> 4;
                                                                                            c.V0 = c.V1 << 1;
                                                                                            c.V0 = c.V0 + c.V1;
                                                                                            c.V0 = c.V0 << 2;
                                                                                            c.V0 = c.V0 + c.V1;
                                                                                            c.A1 = c.V0 << 2;
                                                                                            // Same unsigned clamp as before: a multiple of 52
                                                                                            // above 1703935 is replaced by 1703884. A negative
                                                                                            // S0 becomes a huge unsigned value, so it also ends
                                                                                            // up clamped.
                                                                                            c.A0 = (c.A0 < c.A1) ? 1u : 0u;
                                                                                            if (c.A0 != 0) {
                                                                                                c.A1 = 1638400;
                                                                                                c.A1 = c.A1 | 65484;
                                                                                            }
                                                                                            // The value is reduced by word 5744 - word 5260, and
                                                                                            // func_8002B18C is called only if the result is
                                                                                            // positive as a signed value. A1 = 988 with a
                                                                                            // difference of 300 passes 688, while a difference
                                                                                            // of 988 or more skips the call.
                                                                                            c.V0 = 2148139008;
                                                                                            c.V0 = psm.ReadU32(c.V0 + 5744);
                                                                                            c.V1 = 2148139008;
                                                                                            c.V1 = psm.ReadU32(c.V1 + 5260);
                                                                                            c.V0 = c.V0 - c.V1;
                                                                                            c.A1 = c.A1 - c.V0;
                                                                                            if ((int)c.A1 > 0) {
                                                                                                c.A0 = c.A1;
                                                                                                c.RA = 2147964456;
                                                                                                func_8002B18C(c, m);
                                                                                            }
                                                                                            // The running pointer is set to word 5744. After
                                                                                            // func_80080B98 runs, it is advanced by the result
                                                                                            // of a second func_80080B8C call.
                                                                                            c.A0 = 2148139008;
                                                                                            c.A0 = psm.ReadU32(c.A0 + 5744);
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU32(c.At + 5464, c.A0);
                                                                                            c.RA = 2147964480;
                                                                                            func_80080B98(c, m);
                                                                                            c.RA = 2147964488;
                                                                                            func_80080B8C(c, m);
                                                                                            c.V1 = 2148139008;
                                                                                            c.V1 = psm.ReadU32(c.V1 + 5464);
                                                                                            c.V1 = c.V1 + c.V0;
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU32(c.At + 5464, c.V1);
                                                                                            c.RA = 2147964520;
                                                                                            // Three more calls follow in fixed order with no
                                                                                            // arguments set here.
                                                                                            func_80036454(c, m);
                                                                                            c.RA = 2147964528;
                                                                                            func_80044D44(c, m);
                                                                                            c.RA = 2147964536;
                                                                                            func_8005C008(c, m);
                                                                                            // Block B is the one recorded at 5364. The words at
                                                                                            // 2148270080 - 1920, -1916 and -1912 are cleared.
                                                                                            // B's sign-extended halfwords at +28, +30 and +32
                                                                                            // are each shifted left 16 and stored twice: at
                                                                                            // 2148270080 - 1932, -1928 and -1924, and at
                                                                                            // 2148466688 - 18024, -18020 and -18016. For
                                                                                            // example, B+28 = -3 stores -196608.
                                                                                            c.V0 = 2148139008;
                                                                                            c.V0 = psm.ReadU32(c.V0 + 5364);
                                                                                            c.At = 2148270080;
                                                                                            psm.WriteU32(c.At - 1920, 0);
                                                                                            c.At = 2148270080;
                                                                                            psm.WriteU32(c.At - 1916, 0);
                                                                                            c.At = 2148270080;
                                                                                            psm.WriteU32(c.At - 1912, 0);
                                                                                            c.A1 = (uint)(short)psm.ReadU16(c.V0 + 28);
                                                                                            // B+24 is read without sign extension, unlike the
                                                                                            // other halfwords of B.
                                                                                            c.A0 = psm.ReadU16(c.V0 + 24);
                                                                                            c.A1 = c.A1 << 16;
                                                                                            c.At = 2148270080;
                                                                                            psm.WriteU32(c.At - 1932, c.A1);
                                                                                            c.V1 = (uint)(short)psm.ReadU16(c.V0 + 30);
                                                                                            c.V1 = c.V1 << 16;
                                                                                            c.At = 2148270080;
                                                                                            psm.WriteU32(c.At - 1928, c.V1);
                                                                                            c.V0 = (uint)(short)psm.ReadU16(c.V0 + 32);
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU32(c.At + 6128, 0);
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU32(c.At + 5596, 0);
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU32(c.At + 6148, 0);
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU32(c.At + 6464, 0);
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU32(c.At + 6344, 0);
                                                                                            // Only the low 16 bits of B[24] << 13 survive the
                                                                                            // halfword store at 6032. B[24] = 3 stores 24576,
                                                                                            // while B[24] = 8 makes 65536 and stores 0.
                                                                                            c.A0 = c.A0 << 13;
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU16(c.At + 6032, (ushort)c.A0);
                                                                                            c.At = 2148466688;
                                                                                            psm.WriteU32(c.At - 18024, c.A1);
                                                                                            c.At = 2148466688;
                                                                                            psm.WriteU32(c.At - 18020, c.V1);
                                                                                            c.V0 = c.V0 << 16;
                                                                                            c.At = 2148270080;
                                                                                            psm.WriteU32(c.At - 1924, c.V0);
                                                                                            c.At = 2148466688;
                                                                                            psm.WriteU32(c.At - 18016, c.V0);
                                                                                            // 5720 gets 3639607296 when the shifted B+28 value
                                                                                            // is zero or positive and 655360000 when it is
                                                                                            // negative. Shifting left by 16 moves the halfword's
                                                                                            // sign bit to bit 31, so the halfword's own sign
                                                                                            // decides.
                                                                                            if ((int)c.A1 >= 0) {
                                                                                                c.V0 = 3639607296;
                                                                                            }
                                                                                            else {
                                                                                                c.V0 = 3639607296;
                                                                                                c.V0 = 655360000;
                                                                                            }
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU32(c.At + 5720, c.V0);
                                                                                            // 5724 is chosen the same way from the word just
                                                                                            // written at 2148466688 - 18016, the shifted B+32.
                                                                                            c.V0 = 2148466688;
                                                                                            c.V0 = psm.ReadU32(c.V0 - 18016);
                                                                                            if ((int)c.V0 >= 0) {
                                                                                                c.V0 = 3639607296;
                                                                                            }
                                                                                            else {
                                                                                                c.V0 = 3639607296;
                                                                                                c.V0 = 655360000;
                                                                                            }
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU32(c.At + 5724, c.V0);
                                                                                            // Tests bit 7 of the byte at 6033, the byte right
                                                                                            // after the start of the halfword at 6032. If the
                                                                                            // bit is set, the halfword at 3508 gets 16384. If it
                                                                                            // is clear, it gets 4294950912, whose low 16 bits
                                                                                            // store as 49152, the 16-bit form of -16384.
                                                                                            c.V0 = 2148139008;
                                                                                            c.V0 = psm.ReadU8(c.V0 + 6033);
                                                                                            c.V0 = c.V0 >> 7;
                                                                                            if (c.V0 != 0) {
                                                                                                c.V0 = 16384;
                                                                                            }
                                                                                            else {
                                                                                                c.V0 = 16384;
                                                                                                c.V0 = 4294950912;
                                                                                            }
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU16(c.At + 3508, (ushort)c.V0);
                                                                                            // func_8005BFDC gets 2148466688 - 18036, which lies
                                                                                            // 12 bytes below the three shifted values written at
                                                                                            // -18024, -18020 and -18016.
                                                                                            c.A0 = 2148466688;
                                                                                            c.A0 = c.A0 - 18036;
                                                                                            c.RA = 2147964804;
                                                                                            func_8005BFDC(c, m);
                                                                                            c.RA = 2147964812;
                                                                                            func_800158AC(c, m);
                                                                                            c.RA = 2147964820;
                                                                                            func_800481A0(c, m);
                                                                                            // The word at 3456 is set to 4000 before the last
                                                                                            // gate check.
                                                                                            c.V0 = 4000;
                                                                                            c.At = 2148139008;
                                                                                            psm.WriteU32(c.At + 3456, c.V0);
                                                                                            c.RA = 2147964840;
                                                                                            func_80074AC8(c, m);
                                                                                            if (c.V0 != 0) {
                                                                                                c.V0 = 0;
                                                                                            }
                                                                                            else {
                                                                                                // func_8006BCB4's result is sign-extended from its
                                                                                                // low 16 bits and compared with 9, so 65545, whose
                                                                                                // low half is 9, also matches. The word at 3496
                                                                                                // becomes 1 only when there is a match and
                                                                                                // func_8006BBF4 then returns 0; every other outcome
                                                                                                // stores 0. Each path resets S0 to 0 for the loop
                                                                                                // below.
                                                                                                c.RA = 2147964864;
                                                                                                func_8006BCB4(c, m);
                                                                                                c.V0 = c.V0 << 16;
                                                                                                c.V0 = (uint)((int)c.V0 >> 16);
                                                                                                c.V1 = 9;
                                                                                                if (c.V0 == c.V1) {
                                                                                                    c.RA = 2147964892;
                                                                                                    func_8006BBF4(c, m);
                                                                                                    if (c.V0 != 0) {
                                                                                                        c.V0 = 1;
                                                                                                        c.At = 2148139008;
                                                                                                        psm.WriteU32(c.At + 3496, 0);
                                                                                                        c.S0 = 0;
                                                                                                    }
                                                                                                    else {
                                                                                                        c.V0 = 1;
                                                                                                        c.At = 2148139008;
                                                                                                        psm.WriteU32(c.At + 3496, c.V0);
                                                                                                        c.S0 = 0;
                                                                                                    }
                                                                                                }
                                                                                                else {
                                                                                                    c.At = 2148139008;
                                                                                                    psm.WriteU32(c.At + 3496, 0);
                                                                                                    c.S0 = 0;
                                                                                                }
                                                                                                // Calls func_80029484 exactly ten times, polling
                                                                                                // interrupts each time. S0 runs from 1 to 10, and
                                                                                                // the loop repeats while S0 < 10 after the call.
                                                                                                do {
                                                                                                    Interrupts.Poll(c, m);
                                                                                                    c.S0 = c.S0 + 1;
                                                                                                    c.RA = 2147964936;
                                                                                                    func_80029484(c, m);
                                                                                                    c.V0 = ((int)c.S0 < 10) ? 1u : 0u;
                                                                                                }
                                                                                                while (c.V0 != 0);
                                                                                                // Repeats func_8005A6CC with an interrupt poll while
                                                                                                // the signed halfword at 6416 is above zero. If it
                                                                                                // is already zero or negative, the body never runs.
                                                                                                // Nothing in this loop writes that halfword itself,
                                                                                                // so the loop ends only when the called routine or
                                                                                                // the polled work lowers it.
                                                                                                c.V0 = 2148139008;
                                                                                                c.V0 = (uint)(short)psm.ReadU16(c.V0 + 6416);
                                                                                                if ((int)c.V0 > 0) {
                                                                                                    do {
                                                                                                        Interrupts.Poll(c, m);
                                                                                                        c.RA = 2147964976;
                                                                                                        func_8005A6CC(c, m);
                                                                                                        c.V0 = 2148139008;
                                                                                                        c.V0 = (uint)(short)psm.ReadU16(c.V0 + 6416);
                                                                                                    }
                                                                                                    while ((int)c.V0 > 0);
                                                                                                }
                                                                                                // After three final calls, the low 16 bits of the
                                                                                                // word at +104 of the area held at 3500 are written
                                                                                                // to the first halfword of block B. V0 = 1 marks
                                                                                                // that every stage passed.
                                                                                                c.RA = 2147965004;
                                                                                                func_8007BDE8(c, m);
                                                                                                c.RA = 2147965012;
                                                                                                func_80082228(c, m);
                                                                                                c.RA = 2147965020;
                                                                                                func_8001161C(c, m);
                                                                                                c.V0 = 2148139008;
                                                                                                c.V0 = psm.ReadU32(c.V0 + 3500);
                                                                                                c.A0 = 2148139008;
                                                                                                c.A0 = psm.ReadU32(c.A0 + 5364);
                                                                                                c.V1 = psm.ReadU32(c.V0 + 104);
                                                                                                c.V0 = 1;
                                                                                                psm.WriteU16(c.A0, (ushort)c.V1);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else {
                                                                                        c.V0 = 0;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Every path ends here. RA and S0 to S4 are restored from the frame and the 72 bytes are
        // released. V0 is not touched, so it returns the 0 or 1 set by the branch taken.
        c.RA = psm.ReadU32(c.SP + 68);
        c.S4 = psm.ReadU32(c.SP + 64);
        c.S3 = psm.ReadU32(c.SP + 60);
        c.S2 = psm.ReadU32(c.SP + 56);
        c.S1 = psm.ReadU32(c.SP + 52);
        c.S0 = psm.ReadU32(c.SP + 48);
        c.SP = c.SP + 72;
        return;
    }
}
