/*
 * Four routines each take an object pointer in A0, call func_800689E8 and func_80068A34 on it,
 * then fill the object's words at offsets 3992..4008 and call func_80066364. In each routine the
 * word at 3992 points at a parameter block built in that routine's own stack frame. func_80065424,
 * func_800659A0 and func_80065B28 first back up a shared 32-byte block at a fixed address, change
 * two of its words and pass it to func_8005BFDC. After the work they restore the backup and call
 * func_8005BFDC again, so the change lasts only for the call. func_800655C8 instead branches on
 * several status calls, updates a table of entries and may set the object's first word to 12.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    // 0x80065424
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80065424(CpuContext c, IMemory m) {
        // The memory interface is cast to PSMemory for typed reads and writes; if m is any other
        // type, the cast throws InvalidCastException.
        var a = (PSMemory)m;
        // Reserves a 408-byte frame: callee-saved registers and RA go at SP+384..400, a 32-byte
        // backup at SP+352..380, and a parameter block starting at SP+16.
        c.SP = unchecked(c.SP - 408);
        a.WriteU32(c.SP + 384, c.S0);
        // S0 keeps the object pointer passed in A0 for the whole routine, because A0 is reused as
        // the first argument of every call.
        c.S0 = c.A0;
        a.WriteU32(c.SP + 388, c.S1);
        // S1 holds the address of the shared 32-byte block that is saved here and restored before
        // returning.
        c.S1 = unchecked(2148466688u);
        c.S1 = unchecked(c.S1 - 18036);
        a.WriteU32(c.SP + 400, c.RA);
        a.WriteU32(c.SP + 396, c.S3);
        a.WriteU32(c.SP + 392, c.S2);
        // V0 and V1 take the block's first two words. They are written back into the same block at
        // S1+12 and S1+16 below, because the offsets -18024 and -18020 lie 12 and 16 bytes past
        // S1.
        c.V0 = a.ReadU32(c.S1);
        c.V1 = unchecked(2148466688u);
        c.V1 = a.ReadU32(unchecked(c.V1 - 18032));
        // The whole 32-byte block is copied to SP+352 in groups of four words, so it can be put
        // back exactly after func_8005BFDC and the other calls have run.
        c.A0 = a.ReadU32(c.S1);
        c.A1 = a.ReadU32(c.S1 + 4);
        c.A2 = a.ReadU32(c.S1 + 8);
        c.A3 = a.ReadU32(c.S1 + 12);
        a.WriteU32(c.SP + 352, c.A0);
        a.WriteU32(c.SP + 356, c.A1);
        a.WriteU32(c.SP + 360, c.A2);
        a.WriteU32(c.SP + 364, c.A3);
        c.A0 = a.ReadU32(c.S1 + 16);
        c.A1 = a.ReadU32(c.S1 + 20);
        c.A2 = a.ReadU32(c.S1 + 24);
        c.A3 = a.ReadU32(c.S1 + 28);
        a.WriteU32(c.SP + 368, c.A0);
        a.WriteU32(c.SP + 372, c.A1);
        a.WriteU32(c.SP + 376, c.A2);
        a.WriteU32(c.SP + 380, c.A3);
        // S2 addresses a separate word; its value is captured in S3 before the work so that a
        // change can be detected at the end.
        c.S2 = unchecked(2148204544u);
        c.S2 = unchecked(c.S2 - 10992);
        c.At = unchecked(2148466688u);
        a.WriteU32(unchecked(c.At - 18024), c.V0);
        c.At = unchecked(2148466688u);
        a.WriteU32(unchecked(c.At - 18020), c.V1);
        c.S3 = a.ReadU32(c.S2);
        // func_8005BFDC sees the block after its words at +12 and +16 have been overwritten; the
        // second call at the end sees the restored contents.
        c.A0 = c.S1;
        // Each RA assignment loads the return address the callee expects to find in RA; the C#
        // call itself still returns here.
        c.RA = unchecked((uint)0x800654B8);
        func_8005BFDC(c, m);
        c.A0 = c.S0;
        c.RA = unchecked((uint)0x800654C0);
        func_800689E8(c, m);
        c.A0 = c.S0;
        c.RA = unchecked((uint)0x800654C8);
        func_80068A34(c, m);
        // The pointer stored at offset 3992 refers to this stack frame, so it is only meaningful
        // while this routine runs, which covers the call to func_80066364. Offsets 3996 and 4004
        // get fixed addresses, and 4000 and 4008 get zero.
        c.V0 = c.SP + 16;
        a.WriteU32(c.S0 + 3992, c.V0);
        c.V0 = unchecked(2147876864u);
        c.V0 = c.V0 + 14840;
        a.WriteU32(c.S0 + 3996, c.V0);
        c.V0 = unchecked(2147942400u);
        c.V0 = c.V0 - 19504;
        a.WriteU32(c.S0 + 4000, 0);
        a.WriteU32(c.S0 + 4004, c.V0);
        a.WriteU32(c.S0 + 4008, 0);
        // Parameter block at SP+16: a fixed address at +0, a halfword read from a fixed location
        // at +4, zero at +8 and all ones (4294967295) at +16.
        c.V1 = unchecked(2148073472u);
        c.V1 = a.ReadU16(c.V1 + 32750);
        c.V0 = unchecked(2148073472u);
        c.V0 = c.V0 + 32740;
        a.WriteU32(c.SP + 16, c.V0);
        c.V0 = unchecked(4294967295u);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 32, c.V0);
        a.WriteU16(c.SP + 20, unchecked((ushort)c.V1));
        // Eleven bytes at a fixed address are copied to SP+40..50 as two words, a halfword and a
        // byte. The signed loads are truncated back when stored, so the bytes arrive unchanged.
        c.A2 = unchecked(2147549184u);
        c.A2 = c.A2 + 1544;
        c.V0 = a.ReadU32(c.A2);
        c.V1 = a.ReadU32(c.A2 + 4);
        c.A1 = unchecked((uint)(short)a.ReadU16(c.A2 + 8));
        a.WriteU32(c.SP + 40, c.V0);
        a.WriteU32(c.SP + 44, c.V1);
        a.WriteU16(c.SP + 48, unchecked((ushort)c.A1));
        c.V0 = unchecked((uint)(sbyte)a.ReadU8(c.A2 + 10));
        a.WriteU8(c.SP + 50, unchecked((byte)c.V0));
        c.A0 = c.S0;
        c.RA = unchecked((uint)0x80065548);
        func_80066364(c, m);
        // The 32-byte backup is written back over the block, undoing the writes at S1+12 and S1+16
        // and anything the callees stored there.
        c.V0 = a.ReadU32(c.SP + 352);
        c.V1 = a.ReadU32(c.SP + 356);
        c.A0 = a.ReadU32(c.SP + 360);
        c.A1 = a.ReadU32(c.SP + 364);
        a.WriteU32(c.S1, c.V0);
        a.WriteU32(c.S1 + 4, c.V1);
        a.WriteU32(c.S1 + 8, c.A0);
        a.WriteU32(c.S1 + 12, c.A1);
        c.V0 = a.ReadU32(c.SP + 368);
        c.V1 = a.ReadU32(c.SP + 372);
        c.A0 = a.ReadU32(c.SP + 376);
        c.A1 = a.ReadU32(c.SP + 380);
        a.WriteU32(c.S1 + 16, c.V0);
        a.WriteU32(c.S1 + 20, c.V1);
        a.WriteU32(c.S1 + 24, c.A0);
        a.WriteU32(c.S1 + 28, c.A1);
        c.A0 = c.S1;
        c.RA = unchecked((uint)0x80065590);
        func_8005BFDC(c, m);
        // func_80068E7C runs only when the word at S2 differs from the value captured before the
        // work, that is, when one of the calls above changed it.
        c.V0 = a.ReadU32(c.S2);
        if (c.S3 != c.V0) {
            c.RA = unchecked((uint)0x800655A8);
            func_80068E7C(c, m);
        }
        // Callee-saved registers and RA are reloaded from the frame and the frame is released, so
        // SP returns to its entry value.
        c.RA = a.ReadU32(c.SP + 400);
        c.S3 = a.ReadU32(c.SP + 396);
        c.S2 = a.ReadU32(c.SP + 392);
        c.S1 = a.ReadU32(c.SP + 388);
        c.S0 = a.ReadU32(c.SP + 384);
        c.SP = c.SP + 408;
    }

    // 0x800655C8
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800655C8(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // 96-byte frame: saved registers at SP+72..88, the outgoing stack argument at SP+16, and
        // two local areas starting at SP+24 and SP+32.
        c.SP = unchecked(c.SP - 96);
        a.WriteU32(c.SP + 76, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 88, c.RA);
        a.WriteU32(c.SP + 84, c.S3);
        a.WriteU32(c.SP + 80, c.S2);
        a.WriteU32(c.SP + 72, c.S0);
        c.RA = unchecked((uint)0x800655E8);
        // The results of func_8006BC4C (low 16 bits, kept at SP+24) and func_8006BBF4 (full word,
        // kept at SP+28) are the indices used by the table lookups below.
        func_8006BC4C(c, m);
        a.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
        c.RA = unchecked((uint)0x800655F0);
        func_8006BBF4(c, m);
        c.A0 = c.S1;
        a.WriteU32(c.SP + 28, c.V0);
        // SP+56 starts at zero and later receives func_8006C31C's result; at the end it decides
        // whether the object's first word is set to 12.
        a.WriteU32(c.SP + 56, 0);
        c.RA = unchecked((uint)0x80065600);
        func_800689E8(c, m);
        c.A0 = c.S1;
        c.RA = unchecked((uint)0x80065608);
        func_80068A34(c, m);
        // S0 = 1 is both the value compared with func_8006BB88's result and the stack argument
        // stored at SP+16 for func_80067030.
        c.S0 = 1;
        c.RA = unchecked((uint)0x80065610);
        func_8006BB88(c, m);
        // Arguments for func_80067030 are chosen three ways. When func_8006BB88 is not 1 and
        // func_80063648 returns 4, A2 is the constant 20. Otherwise A2 comes from one of two word
        // tables indexed by the word at SP+28 times 4. A3 is 9 and A1 is read at GP+424 in all
        // three cases.
        if (c.V0 != c.S0) {
            c.A0 = c.S1;
            c.RA = unchecked((uint)0x80065644);
            func_80063648(c, m);
            c.V1 = 4;
            if (c.V0 == c.V1) {
                c.A0 = c.S1;
                c.A1 = a.ReadU32(c.GP + 424);
                c.A2 = 20;
                c.A3 = 9;
                a.WriteU32(c.SP + 16, c.S0);
            }
            else {
                c.A0 = c.S1;
                c.V0 = a.ReadU32(c.SP + 28);
                c.A1 = a.ReadU32(c.GP + 424);
                a.WriteU32(c.SP + 16, c.S0);
                // With 3 at SP+28, the shift gives 12, so A2 is the fourth word of the table at
                // 2148073472 + 32432.
                c.V0 = unchecked(c.V0 << 2);
                c.At = unchecked(2148073472u);
                c.At = unchecked(c.At + c.V0);
                c.A2 = a.ReadU32(unchecked(c.At + 32432));
                c.A3 = 9;
            }
        }
        else {
            c.A0 = c.S1;
            c.V0 = a.ReadU32(c.SP + 28);
            c.A1 = a.ReadU32(c.GP + 424);
            a.WriteU32(c.SP + 16, c.S0);
            c.V0 = unchecked(c.V0 << 2);
            c.At = unchecked(2148073472u);
            c.At = unchecked(c.At + c.V0);
            // This path reads a table that starts 20 bytes lower than the one in the other branch
            // (offset 32412 instead of 32432).
            c.A2 = a.ReadU32(unchecked(c.At + 32412));
            c.A3 = 9;
        }
        c.RA = unchecked((uint)0x8006568C);
        func_80067030(c, m);
        c.RA = unchecked((uint)0x80065694);
        // func_80063648's result is tested against 4 again; only when it differs does the routine
        // reach the wait below.
        func_80063648(c, m);
        c.V1 = 4;
        if (c.V0 != c.V1) {
            c.RA = unchecked((uint)0x800656A8);
            // func_80062C10 is called twice and only the second result is kept in S0;
            // func_8006C4AC is then given the local area at SP+64.
            func_80062C10(c, m);
            c.RA = unchecked((uint)0x800656B0);
            func_80062C10(c, m);
            c.A0 = c.SP + 64;
            c.S0 = c.V0;
            c.RA = unchecked((uint)0x800656BC);
            func_8006C4AC(c, m);
            // The mask 167772161 covers bits 0, 25 and 27. If any of them is already set in S0,
            // the wait loop is skipped.
            c.V0 = unchecked(167772160u);
            c.V0 = unchecked(c.V0 | 1);
            c.V0 = unchecked(c.S0 & c.V0);
            if (c.V0 == 0) {
                c.S2 = 1;
                c.S0 = unchecked(167772160u);
                c.S0 = unchecked(c.S0 | 1);
                // Waits until func_8006C4E8, given SP+64 and 300, returns 1, or until a fresh
                // func_80062C10 result has one of the mask bits set. The loop has no other exit.
                do {
                    // Pending interrupts are serviced on each pass, so state changed by interrupt
                    // handlers can be seen by the calls in the loop.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.RA = unchecked((uint)0x800656E4);
                    func_8006C514(c, m);
                    c.A0 = c.SP + 64;
                    c.A1 = 300;
                    c.RA = unchecked((uint)0x800656F0);
                    func_8006C4E8(c, m);
                    if (c.V0 == c.S2) {
                        break;
                    }
                    c.RA = unchecked((uint)0x80065700);
                    func_80062C10(c, m);
                    c.V0 = unchecked(c.V0 & c.S0);
                } while (c.V0 == 0);
            }
        }
        // The table update below runs only when func_8006C008 returns 0 and func_8006BB88 returns
        // 1. In the other cases the word at 2148139008 + 5076 is cleared instead.
        c.RA = unchecked((uint)0x80065714);
        func_8006C008(c, m);
        if (c.V0 == 0) {
            c.RA = unchecked((uint)0x80065724);
            func_8006BB88(c, m);
            c.S0 = c.V0;
            c.V0 = 1;
            if (c.S0 == c.V0) {
                // S2 addresses a running total at 2148204544 - 11852. The word at 2148139008 +
                // 5076 is added to it, and the addition wraps on overflow because it is unchecked.
                c.S2 = unchecked(2148204544u);
                c.S2 = unchecked(c.S2 - 11852);
                c.V0 = a.ReadU32(c.S2);
                c.A0 = unchecked(2148139008u);
                c.A0 = a.ReadU32(c.A0 + 5076);
                c.A1 = a.ReadU32(c.SP + 28);
                c.V1 = unchecked((uint)(short)a.ReadU16(c.SP + 24));
                c.V0 = unchecked(c.V0 + c.A0);
                a.WriteU32(c.S2, c.V0);
                // The entry offset is (row*5 + column)*8, where row is the sign-extended halfword
                // at SP+24 and column is the word at SP+28, so each row holds five 8-byte entries.
                // For row 2, column 3 the offset is (10+3)*8 = 104. The added amount is written at
                // S2+12 plus the offset, and the flag 1 at S2+8 plus the offset.
                c.V0 = unchecked(c.V1 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 + c.A1);
                c.V0 = unchecked(c.V0 << 3);
                c.At = unchecked(2148204544u);
                c.At = unchecked(c.At + c.V0);
                a.WriteU32(unchecked(c.At - 11840), c.A0);
                c.V1 = unchecked((uint)(short)a.ReadU16(c.SP + 24));
                // S3 = S2-24 is the record passed to func_8006C1C0, func_8006C31C, func_80066F94
                // and func_8006C3B4; its halfwords at +8 and +10 are the ones at S2-16 and S2-14.
                c.S3 = unchecked(c.S2 - 24);
                c.A1 = a.ReadU32(c.SP + 28);
                c.V0 = unchecked(c.V1 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 + c.A1);
                c.V0 = unchecked(c.V0 << 3);
                c.At = unchecked(2148204544u);
                c.At = unchecked(c.At + c.V0);
                a.WriteU32(unchecked(c.At - 11844), c.S0);
                c.A0 = c.S3;
                c.RA = unchecked((uint)0x800657A4);
                func_8006C1C0(c, m);
                // When func_8006C1C0 returns 1, the halfword at S2-16 is copied into S2-14.
                if (c.V0 == c.S0) {
                    c.V0 = a.ReadU16(c.S2 - 16);
                    a.WriteU16(c.S2 - 14, unchecked((ushort)c.V0));
                }
                c.A0 = c.S3;
                c.RA = unchecked((uint)0x800657C0);
                func_8006C31C(c, m);
                // func_8006C31C's result is stored at SP+56 in either branch. Only a result of 1
                // also triggers func_8006C574(7), func_8006C014(4) and func_80066F94 on the
                // record.
                if (c.V0 != c.S0) {
                    a.WriteU32(c.SP + 56, c.V0);
                }
                else {
                    a.WriteU32(c.SP + 56, c.V0);
                    c.A0 = 7;
                    c.RA = unchecked((uint)0x800657D0);
                    func_8006C574(c, m);
                    c.A0 = 4;
                    c.RA = unchecked((uint)0x800657D8);
                    func_8006C014(c, m);
                    c.A0 = c.S3;
                    c.RA = unchecked((uint)0x800657E0);
                    func_80066F94(c, m);
                }
                c.RA = unchecked((uint)0x800657E8);
                func_8006BC4C(c, m);
                // func_8006C3B4 runs only when the low 16 bits of a fresh func_8006BC4C result,
                // sign-extended, equal the signed halfword at S2-16.
                c.V1 = unchecked((uint)(short)a.ReadU16(c.S2 - 16));
                c.V0 = unchecked(c.V0 << 16);
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if (c.V0 == c.V1) {
                    c.A0 = c.S3;
                    c.RA = unchecked((uint)0x80065804);
                    func_8006C3B4(c, m);
                }
            }
            else {
                // func_8006BB88 returned something other than 1. The word at 2148139008 + 5076 is
                // zeroed, and the flag of the entry chosen by fresh func_8006BC4C and
                // func_8006BBF4 results is cleared, using the same (row*5 + column)*8 offset.
                c.At = unchecked(2148139008u);
                a.WriteU32(c.At + 5076, 0);
                c.RA = unchecked((uint)0x8006581C);
                func_8006BC4C(c, m);
                c.S0 = c.V0;
                c.RA = unchecked((uint)0x80065824);
                func_8006BBF4(c, m);
                c.S0 = unchecked(c.S0 << 16);
                c.S0 = unchecked((uint)((int)c.S0 >> 16));
                c.V1 = unchecked(c.S0 << 2);
                c.V1 = unchecked(c.V1 + c.S0);
                c.V1 = unchecked(c.V1 + c.V0);
                c.V1 = unchecked(c.V1 << 3);
                c.At = unchecked(2148204544u);
                c.At = unchecked(c.At + c.V1);
                a.WriteU32(unchecked(c.At - 11844), 0);
            }
        }
        else {
            c.At = unchecked(2148139008u);
            a.WriteU32(c.At + 5076, 0);
        }
        // The second local block at SP+32 is filled from fresh index calls and current values,
        // including the running total and the word at 2148139008 + 5076, so it reflects the update
        // above.
        c.RA = unchecked((uint)0x80065860);
        func_8006BC4C(c, m);
        a.WriteU16(c.SP + 32, unchecked((ushort)c.V0));
        c.RA = unchecked((uint)0x80065868);
        func_8006BBF4(c, m);
        c.V1 = unchecked(2148139008u);
        c.V1 = a.ReadU32(c.V1 + 5076);
        c.A0 = unchecked(2148204544u);
        c.A0 = a.ReadU32(c.A0 - 11852);
        c.A1 = unchecked(2148139008u);
        c.A1 = a.ReadU32(c.A1 + 6256);
        c.A2 = unchecked(2148204544u);
        c.A2 = a.ReadU32(c.A2 - 11876);
        a.WriteU32(c.SP + 36, c.V0);
        a.WriteU32(c.SP + 52, 0);
        a.WriteU32(c.SP + 40, c.V1);
        a.WriteU32(c.SP + 44, c.A0);
        a.WriteU16(c.SP + 48, unchecked((ushort)c.A1));
        a.WriteU32(c.SP + 52, c.A2);
        c.RA = unchecked((uint)0x800658A4);
        func_8006BB88(c, m);
        c.V1 = 1;
        // A second func_80067030 call, with stack argument 0, reads A2 from the table at
        // 2148139008 - 31208 when func_8006BB88 returns 1 and from 2148139008 - 31188 otherwise.
        // When func_80063648 returns 4, that call is skipped.
        if (c.V0 != c.V1) {
            c.A0 = c.S1;
            c.RA = unchecked((uint)0x800658DC);
            func_80063648(c, m);
            c.V1 = 4;
            if (c.V0 != c.V1) {
                c.A0 = c.S1;
                c.V0 = a.ReadU32(c.SP + 28);
                c.A1 = a.ReadU32(c.GP + 424);
                a.WriteU32(c.SP + 16, 0);
                c.V0 = unchecked(c.V0 << 2);
                c.At = unchecked(2148139008u);
                c.At = unchecked(c.At + c.V0);
                c.A2 = a.ReadU32(unchecked(c.At - 31188));
                c.A3 = 9;
                c.RA = unchecked((uint)0x8006590C);
                func_80067030(c, m);
            }
            else {
                c.A0 = c.S1;
            }
        }
        else {
            c.A0 = c.S1;
            c.V0 = a.ReadU32(c.SP + 28);
            c.A1 = a.ReadU32(c.GP + 424);
            a.WriteU32(c.SP + 16, 0);
            c.V0 = unchecked(c.V0 << 2);
            c.At = unchecked(2148139008u);
            c.At = unchecked(c.At + c.V0);
            c.A2 = a.ReadU32(unchecked(c.At - 31208));
            c.A3 = 9;
            c.RA = unchecked((uint)0x8006590C);
            func_80067030(c, m);
        }
        c.RA = unchecked((uint)0x80065914);
        func_800687BC(c, m);
        c.RA = unchecked((uint)0x8006591C);
        func_80062C10(c, m);
        // The object's word at 3992 now points at SP+24, so func_80066364 sees the halfword at
        // SP+24, the word at SP+28 and then the block from SP+32 onward. The word at 4004 gets a
        // fixed address unless func_80063648 returns 4, in which case it gets zero.
        c.V0 = c.SP + 24;
        a.WriteU32(c.S1 + 3992, c.V0);
        c.V0 = unchecked(2147876864u);
        c.V0 = c.V0 + 13908;
        a.WriteU32(c.S1 + 3996, c.V0);
        a.WriteU32(c.S1 + 4000, 0);
        a.WriteU32(c.S1 + 4008, 0);
        c.RA = unchecked((uint)0x8006593C);
        func_80063648(c, m);
        c.V1 = 4;
        if (c.V0 != c.V1) {
            c.V0 = unchecked(2147942400u);
            c.V0 = c.V0 - 21208;
            a.WriteU32(c.S1 + 4004, c.V0);
        }
        else {
            a.WriteU32(c.S1 + 4004, 0);
        }
        c.A0 = c.S1;
        c.RA = unchecked((uint)0x80065964);
        func_80066364(c, m);
        c.V1 = a.ReadU32(c.SP + 56);
        c.V0 = 1;
        // Only when func_8006C31C returned 1 is the value 12 stored in the object's first word.
        if (c.V1 != c.V0) {
            c.V0 = 12;
        }
        else {
            c.V0 = 12;
            a.WriteU32(c.S1, c.V0);
        }
        c.RA = unchecked((uint)0x80065980);
        func_800687BC(c, m);
        c.RA = a.ReadU32(c.SP + 88);
        c.S3 = a.ReadU32(c.SP + 84);
        c.S2 = a.ReadU32(c.SP + 80);
        c.S1 = a.ReadU32(c.SP + 76);
        c.S0 = a.ReadU32(c.SP + 72);
        c.SP = c.SP + 96;
    }

    // 0x800659A0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800659A0(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // Follows the same save, modify and restore pattern on the shared block as func_80065424,
        // with the backup at SP+24..52 and the block address held in S2.
        c.SP = unchecked(c.SP - 72);
        a.WriteU32(c.SP + 64, c.S2);
        c.S2 = unchecked(2148466688u);
        c.S2 = unchecked(c.S2 - 18036);
        a.WriteU32(c.SP + 68, c.RA);
        a.WriteU32(c.SP + 60, c.S1);
        a.WriteU32(c.SP + 56, c.S0);
        c.V0 = a.ReadU32(c.S2);
        c.V1 = unchecked(2148466688u);
        c.V1 = a.ReadU32(unchecked(c.V1 - 18032));
        c.S0 = c.A0;
        c.A0 = a.ReadU32(c.S2);
        c.A1 = a.ReadU32(c.S2 + 4);
        c.A2 = a.ReadU32(c.S2 + 8);
        c.A3 = a.ReadU32(c.S2 + 12);
        a.WriteU32(c.SP + 24, c.A0);
        a.WriteU32(c.SP + 28, c.A1);
        a.WriteU32(c.SP + 32, c.A2);
        a.WriteU32(c.SP + 36, c.A3);
        c.A0 = a.ReadU32(c.S2 + 16);
        c.A1 = a.ReadU32(c.S2 + 20);
        c.A2 = a.ReadU32(c.S2 + 24);
        c.A3 = a.ReadU32(c.S2 + 28);
        a.WriteU32(c.SP + 40, c.A0);
        a.WriteU32(c.SP + 44, c.A1);
        a.WriteU32(c.SP + 48, c.A2);
        a.WriteU32(c.SP + 52, c.A3);
        c.At = unchecked(2148466688u);
        a.WriteU32(unchecked(c.At - 18024), c.V0);
        c.At = unchecked(2148466688u);
        a.WriteU32(unchecked(c.At - 18020), c.V1);
        c.A0 = c.S2;
        c.RA = unchecked((uint)0x80065A24);
        func_8005BFDC(c, m);
        c.A0 = c.S0;
        c.RA = unchecked((uint)0x80065A2C);
        func_800689E8(c, m);
        c.A0 = c.S0;
        c.RA = unchecked((uint)0x80065A34);
        func_80068A34(c, m);
        // S1 = SP+16 is the pointer stored at the object's offset 3992. It is also the argument to
        // func_80069A28 before func_80066364 and to func_80069B8C after it, so the same local area
        // is prepared, used and then passed on.
        c.S1 = c.SP + 16;
        c.A0 = c.S1;
        c.V0 = unchecked(2147876864u);
        c.V0 = c.V0 + 14044;
        a.WriteU32(c.S0 + 3996, c.V0);
        c.V0 = unchecked(2147942400u);
        c.V0 = c.V0 - 18948;
        a.WriteU32(c.S0 + 3992, c.S1);
        a.WriteU32(c.S0 + 4000, 0);
        a.WriteU32(c.S0 + 4004, c.V0);
        a.WriteU32(c.S0 + 4008, 0);
        c.RA = unchecked((uint)0x80065A64);
        func_80069A28(c, m);
        // func_800822A0 and func_8008217C get 7 and 191 before func_80066364. After func_80082158,
        // func_80080C40 and func_80080D48, they get values read from two fixed addresses: a word
        // and a sign-extended halfword.
        c.A0 = 7;
        c.RA = unchecked((uint)0x80065A6C);
        func_800822A0(c, m);
        c.A0 = 191;
        c.RA = unchecked((uint)0x80065A74);
        func_8008217C(c, m);
        c.RA = unchecked((uint)0x80065A7C);
        func_80082228(c, m);
        c.A0 = c.S0;
        c.RA = unchecked((uint)0x80065A84);
        func_80066364(c, m);
        c.RA = unchecked((uint)0x80065A8C);
        func_80082158(c, m);
        c.RA = unchecked((uint)0x80065A94);
        func_80080C40(c, m);
        c.RA = unchecked((uint)0x80065A9C);
        func_80080D48(c, m);
        c.A0 = unchecked(2148204544u);
        c.A0 = a.ReadU32(c.A0 - 10988);
        c.RA = unchecked((uint)0x80065AAC);
        func_800822A0(c, m);
        c.A0 = unchecked(2148204544u);
        c.A0 = unchecked((uint)(short)a.ReadU16(c.A0 - 11002));
        c.RA = unchecked((uint)0x80065ABC);
        func_8008217C(c, m);
        c.A0 = c.S1;
        c.RA = unchecked((uint)0x80065AC4);
        func_80069B8C(c, m);
        // The backup is copied back and func_8005BFDC is called on the restored block; unlike
        // func_80065424, there is no check for a changed word.
        c.V0 = a.ReadU32(c.SP + 24);
        c.V1 = a.ReadU32(c.SP + 28);
        c.A0 = a.ReadU32(c.SP + 32);
        c.A1 = a.ReadU32(c.SP + 36);
        a.WriteU32(c.S2, c.V0);
        a.WriteU32(c.S2 + 4, c.V1);
        a.WriteU32(c.S2 + 8, c.A0);
        a.WriteU32(c.S2 + 12, c.A1);
        c.V0 = a.ReadU32(c.SP + 40);
        c.V1 = a.ReadU32(c.SP + 44);
        c.A0 = a.ReadU32(c.SP + 48);
        c.A1 = a.ReadU32(c.SP + 52);
        a.WriteU32(c.S2 + 16, c.V0);
        a.WriteU32(c.S2 + 20, c.V1);
        a.WriteU32(c.S2 + 24, c.A0);
        a.WriteU32(c.S2 + 28, c.A1);
        c.A0 = c.S2;
        c.RA = unchecked((uint)0x80065B0C);
        func_8005BFDC(c, m);
        c.RA = a.ReadU32(c.SP + 68);
        c.S2 = a.ReadU32(c.SP + 64);
        c.S1 = a.ReadU32(c.SP + 60);
        c.S0 = a.ReadU32(c.SP + 56);
        c.SP = c.SP + 72;
    }

    // 0x80065B28
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80065B28(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // 128-byte frame: saved registers at SP+104..124, the block backup at SP+72..100, stack
        // arguments at SP+16..28 and a parameter block at SP+32..56.
        c.SP = unchecked(c.SP - 128);
        a.WriteU32(c.SP + 116, c.S3);
        c.S3 = unchecked(2148466688u);
        c.S3 = unchecked(c.S3 - 18036);
        a.WriteU32(c.SP + 124, c.RA);
        a.WriteU32(c.SP + 120, c.S4);
        a.WriteU32(c.SP + 112, c.S2);
        a.WriteU32(c.SP + 108, c.S1);
        a.WriteU32(c.SP + 104, c.S0);
        c.V0 = a.ReadU32(c.S3);
        c.V1 = unchecked(2148466688u);
        c.V1 = a.ReadU32(unchecked(c.V1 - 18032));
        c.S0 = c.A0;
        c.A0 = a.ReadU32(c.S3);
        c.A1 = a.ReadU32(c.S3 + 4);
        c.A2 = a.ReadU32(c.S3 + 8);
        c.A3 = a.ReadU32(c.S3 + 12);
        a.WriteU32(c.SP + 72, c.A0);
        a.WriteU32(c.SP + 76, c.A1);
        a.WriteU32(c.SP + 80, c.A2);
        a.WriteU32(c.SP + 84, c.A3);
        c.A0 = a.ReadU32(c.S3 + 16);
        c.A1 = a.ReadU32(c.S3 + 20);
        c.A2 = a.ReadU32(c.S3 + 24);
        c.A3 = a.ReadU32(c.S3 + 28);
        a.WriteU32(c.SP + 88, c.A0);
        a.WriteU32(c.SP + 92, c.A1);
        a.WriteU32(c.SP + 96, c.A2);
        a.WriteU32(c.SP + 100, c.A3);
        c.At = unchecked(2148466688u);
        a.WriteU32(unchecked(c.At - 18024), c.V0);
        c.At = unchecked(2148466688u);
        a.WriteU32(unchecked(c.At - 18020), c.V1);
        c.A0 = c.S3;
        c.RA = unchecked((uint)0x80065BB4);
        func_8005BFDC(c, m);
        c.A0 = c.S0;
        c.RA = unchecked((uint)0x80065BBC);
        func_800689E8(c, m);
        c.A0 = c.S0;
        c.RA = unchecked((uint)0x80065BC4);
        func_80068A34(c, m);
        // Parameter block at SP+32: the word 1, halfwords 15, 150, 60 and 240 at +4..+10, and at
        // +16 the word read from 2148139008 + 5084.
        c.V1 = unchecked(2148139008u);
        c.V1 = a.ReadU32(c.V1 + 5084);
        c.S4 = 1;
        c.V0 = 15;
        a.WriteU16(c.SP + 36, unchecked((ushort)c.V0));
        c.V0 = 150;
        a.WriteU16(c.SP + 38, unchecked((ushort)c.V0));
        c.V0 = 60;
        a.WriteU16(c.SP + 40, unchecked((ushort)c.V0));
        c.V0 = 240;
        a.WriteU32(c.SP + 32, c.S4);
        a.WriteU16(c.SP + 42, unchecked((ushort)c.V0));
        a.WriteU32(c.SP + 48, c.V1);
        c.RA = unchecked((uint)0x80065BFC);
        // The low 16 bits of func_80084DF8's result are reduced modulo the halfword at SP+38 minus
        // the one at SP+36, 150 - 15 = 135. The remainder plus the word at SP+48 goes to SP+44.
        // For a result of 1000, 1000 % 135 = 55, so SP+44 holds 55 more than that word.
        func_80084DF8(c, m);
        c.V1 = unchecked((uint)(short)a.ReadU16(c.SP + 38));
        c.A0 = unchecked((uint)(short)a.ReadU16(c.SP + 36));
        c.V0 = c.V0 & unchecked((uint)ushort.MaxValue);
        c.V1 = c.V1 - c.A0;
        if (c.V1 != 0) {
            // Dividing int.MinValue by -1 would throw OverflowException in C#, so that case is
            // given the wrapped quotient int.MinValue and remainder 0 without dividing.
            if (c.V0 == unchecked(2147483648u) && c.V1 == unchecked(4294967295u)) {
                c.LO = unchecked(2147483648u);
                c.HI = 0;
            }
            else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        // A zero divisor skips the division and calls Bios.Break; the int.MinValue and -1 case
        // also calls Bios.Break after the result is set.
        if (c.V1 == 0) {
            Bios.Break(c, m);
        }
        c.At = unchecked((uint)-1);
        if (c.V1 != c.At) {
            c.At = unchecked(2147483648u);
        }
        else {
            c.At = unchecked(2147483648u);
            if (c.V0 == c.At) {
                Bios.Break(c, m);
            }
        }
        // Only the remainder in HI is used; the quotient in LO is not read.
        c.V1 = c.HI;
        c.A0 = a.ReadU32(c.SP + 48);
        // A second range is set up as halfwords 0 and 480 at SP+52 and SP+54.
        a.WriteU16(c.SP + 52, 0);
        c.V0 = 480;
        a.WriteU16(c.SP + 54, unchecked((ushort)c.V0));
        c.V1 = c.V1 + c.A0;
        a.WriteU32(c.SP + 44, c.V1);
        c.RA = unchecked((uint)0x80065C54);
        // The same reduction now uses divisor 480 - 0 = 480. A result of 1000 gives 40, and 40
        // plus the word reread at 2148139008 + 5084 is stored at SP+56.
        func_80084DF8(c, m);
        c.V1 = unchecked((uint)(short)a.ReadU16(c.SP + 54));
        c.A0 = unchecked((uint)(short)a.ReadU16(c.SP + 52));
        c.V0 = c.V0 & unchecked((uint)ushort.MaxValue);
        c.V1 = c.V1 - c.A0;
        if (c.V1 != 0) {
            if (c.V0 == unchecked(2147483648u) && c.V1 == unchecked(4294967295u)) {
                c.LO = unchecked(2147483648u);
                c.HI = 0;
            }
            else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        if (c.V1 == 0) {
            Bios.Break(c, m);
        }
        c.At = unchecked((uint)-1);
        if (c.V1 != c.At) {
            c.At = unchecked(2147483648u);
        }
        else {
            c.At = unchecked(2147483648u);
            if (c.V0 == c.At) {
                Bios.Break(c, m);
            }
        }
        c.V1 = c.HI;
        c.A1 = 2;
        c.A2 = 5;
        c.A3 = 0;
        c.V0 = unchecked(2148139008u);
        c.V0 = a.ReadU32(c.V0 + 5084);
        // 6000, 255 and 1 are held in callee-saved S2, S1 and S4, so they survive the first
        // func_8007CB54 call and can be stored again as stack arguments for the second.
        c.S2 = unchecked(6000u);
        c.S1 = unchecked(255u);
        c.A0 = 11;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.SP + 32;
        a.WriteU32(c.SP + 56, c.V1);
        // Object fields: the word at 3992 points at the parameter block at SP+32, the word at 3996
        // holds a fixed address, and the words at 4000, 4004 and 4008 are zero.
        a.WriteU32(c.S0 + 3992, c.V0);
        c.V0 = unchecked(2147876864u);
        c.V0 = c.V0 + 14120;
        a.WriteU32(c.S0 + 3996, c.V0);
        a.WriteU32(c.S0 + 4000, 0);
        a.WriteU32(c.S0 + 4004, 0);
        a.WriteU32(c.S0 + 4008, 0);
        // func_8007CB54 receives A0..A3 = 11, 2, 5, 0 and stack arguments 6000, 255, 0, 1; the
        // second call differs only in A0 = 12 and A3 = 1.
        a.WriteU32(c.SP + 16, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, c.S4);
        c.RA = unchecked((uint)0x80065CEC);
        func_8007CB54(c, m);
        c.A0 = 12;
        c.A1 = 2;
        c.A2 = 5;
        c.A3 = 1;
        a.WriteU32(c.SP + 16, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, c.S4);
        c.RA = unchecked((uint)0x80065D10);
        func_8007CB54(c, m);
        c.A0 = c.S0;
        c.RA = unchecked((uint)0x80065D18);
        func_80066364(c, m);
        // After func_80066364, func_8007CD88 is called with the same two register argument sets,
        // 11/2/5/0 and 12/2/5/1, and no stack arguments.
        c.A0 = 11;
        c.A1 = 2;
        c.A2 = 5;
        c.A3 = 0;
        c.RA = unchecked((uint)0x80065D2C);
        func_8007CD88(c, m);
        c.A0 = 12;
        c.A1 = 2;
        c.A2 = 5;
        c.A3 = 1;
        c.RA = unchecked((uint)0x80065D40);
        func_8007CD88(c, m);
        // The shared block is restored from the backup and passed to func_8005BFDC again before
        // the registers are reloaded.
        c.V0 = a.ReadU32(c.SP + 72);
        c.V1 = a.ReadU32(c.SP + 76);
        c.A0 = a.ReadU32(c.SP + 80);
        c.A1 = a.ReadU32(c.SP + 84);
        a.WriteU32(c.S3, c.V0);
        a.WriteU32(c.S3 + 4, c.V1);
        a.WriteU32(c.S3 + 8, c.A0);
        a.WriteU32(c.S3 + 12, c.A1);
        c.V0 = a.ReadU32(c.SP + 88);
        c.V1 = a.ReadU32(c.SP + 92);
        c.A0 = a.ReadU32(c.SP + 96);
        c.A1 = a.ReadU32(c.SP + 100);
        a.WriteU32(c.S3 + 16, c.V0);
        a.WriteU32(c.S3 + 20, c.V1);
        a.WriteU32(c.S3 + 24, c.A0);
        a.WriteU32(c.S3 + 28, c.A1);
        c.A0 = c.S3;
        c.RA = unchecked((uint)0x80065D98);
        func_8005BFDC(c, m);
        c.RA = a.ReadU32(c.SP + 124);
        c.S4 = a.ReadU32(c.SP + 120);
        c.S3 = a.ReadU32(c.SP + 116);
        c.S2 = a.ReadU32(c.SP + 112);
        c.S1 = a.ReadU32(c.SP + 108);
        c.S0 = a.ReadU32(c.SP + 104);
        c.SP = c.SP + 128;
    }
}
