/*
 * Sets up game globals, forwards calls with their arguments, and builds a table of 196 records
 * from text data. Each method works on the register fields of a CpuContext and on memory through
 * PSMemory: arguments come in A0–A3 and results go out in V0. Methods that call others save RA and
 * any S registers they use in a frame cut from SP. The word at 2148139008+5464 is a moving free
 * pointer: func_80068A40 and func_80068D10 set it, func_80068E58 reserves a 17640-byte block from
 * it, and func_80068E7C places fetched data just past it. func_80068E7C parses that data with
 * func_800690A8 for numeric fields and func_8006918C for quoted strings; both advance one cursor
 * word held on its stack.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Stores the fixed word 4032823296 at offset 2876 from the address in A0. It reads nothing
    /// else and changes nothing else.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068A34(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 4032823296;
        mem.WriteU32(c.A0 + 2876, c.V0);
        return;
    }

    /// <summary>
    /// Resets several globals and refreshes the free pointer from the word at 2148139008+5104. It
    /// decides the flag in GP+436, then picks the word for 2148139008+5984 from one of two lookups
    /// before a fixed chain of follow-up calls. The frame holds RA and S0 because S0 carries values
    /// across calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068A40(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 1;
        mem.WriteU32(c.SP + 20, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        mem.WriteU32(c.GP + 452, 0x0);
        c.At = 2148139008;
        mem.WriteU32(c.At + 3664, 0x0);
        c.At = 2148139008;
        mem.WriteU32(c.At + 5252, c.V0);
        c.RA = 0x80068A6C;
        Courier_Crisis_game.func_8007F800(c, m);
        c.V0 = 2148139008;
        c.V0 = mem.ReadU32(c.V0 + 5104);
        c.V1 = mem.ReadU32(c.GP + 436);
        c.At = 2148139008;
        mem.WriteU32(c.At + 5464, c.V0);
        // GP+436 is a flag. func_80086220 is consulted only when the flag is already set; every
        // other path clears the flag below.
        if (c.V1 != 0x0) {
            c.RA = 0x80068A90;
            Courier_Crisis_game.func_80086220(c, m);
            // A positive count from func_80086220 advances the rotating index in GP+484. A zero or
            // negative count falls through and clears the flag.
            if ((int)c.V0 > (int)0x0) {
                c.V0 = mem.ReadU32(c.GP + 484);
                c.V0 = c.V0 + 0x1;
                mem.WriteU32(c.GP + 484, c.V0);
                c.RA = 0x80068AB0;
                Courier_Crisis_game.func_80086220(c, m);
                c.V1 = mem.ReadU32(c.GP + 484);
                // The index wraps to 0 once it reaches the count from the second func_80086220
                // call. With a count of 3 and an index of 2, the increment gives 3, 3 < 3 is
                // false, and the index is reset to 0.
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 == 0x0) {
                    mem.WriteU32(c.GP + 484, 0x0);
                }
                c.A0 = mem.ReadU32(c.GP + 484);
                c.RA = 0x80068AD4;
                Courier_Crisis_game.func_80085FF4(c, m);
                // The flag becomes 1 when func_80085FF4 returns any nonzero value for the chosen
                // index, and 0 otherwise. From here on GP+436 holds only 0 or 1.
                c.V0 = (uint)(0x0u < c.V0 ? 1 : 0);
                mem.WriteU32(c.GP + 436, c.V0);
                goto L_8006A000;
            }
        }
        mem.WriteU32(c.GP + 436, 0x0);
    L_8006A000:
        c.V0 = mem.ReadU32(c.GP + 436);
        // When the flag is clear, the value for 2148139008+5984 comes from func_8006C0C4. When it
        // is set, the else branch reads that value straight from a table.
        if (c.V0 == 0x0) {
            c.RA = 0x80068B00;
            Courier_Crisis_game.func_8006C008(c, m);
            c.V1 = 0x2;
            // Mode 2 from func_8006C008 clears the halfword at 2148204544-11866 and copies GP+500
            // into the word after it. Mode 3 clears only the halfword, and any other mode leaves
            // both unchanged.
            if (c.V0 == c.V1) {
                c.V0 = mem.ReadU32(c.GP + 500);
                c.At = 2148204544;
                mem.WriteU16(c.At - 11866, 0x0000);
                c.At = 2148204544;
                mem.WriteU32(c.At - 11864, c.V0);
            } else {
                c.RA = 0x80068B30;
                Courier_Crisis_game.func_8006C008(c, m);
                c.V1 = 0x3;
                if (c.V0 == c.V1) {
                    c.At = 2148204544;
                    mem.WriteU16(c.At - 11866, 0x0000);
                }
            }
            c.RA = 0x80068B4C;
            Courier_Crisis_game.func_8006BC4C(c, m);
            // The result of func_8006BC4C is used as a signed 16-bit value throughout this method.
            // The shift pair sign-extends it, so 0x0001FFFF becomes -1.
            c.S0 = c.V0 << 16;
            c.S0 = (uint)((int)c.S0 >> 16);
            c.RA = 0x80068B58;
            Courier_Crisis_game.func_8006BBF4(c, m);
            c.A0 = c.S0;
            c.A1 = c.V0;
            c.RA = 0x80068B64;
            Courier_Crisis_game.func_8006C0C4(c, m);
            c.At = 2148139008;
            mem.WriteU32(c.At + 5984, c.V0);
            c.RA = 0x80068B74;
            Courier_Crisis_game.func_8006BBF4(c, m);
            c.S0 = c.V0;
            c.RA = 0x80068B7C;
            Courier_Crisis_game.func_8006BC4C(c, m);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Byte offset of the entry at row i, column j in a table of 8-byte entries, 5 per row,
            // where i comes from func_8006BC4C and j from func_8006BBF4. The offset is (i*5 +
            // j)*8, so i=2, j=3 gives 104. The first word of the entry is read here; its second
            // word, at -11840, is used in the subtraction below.
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 + c.S0;
            c.V1 = c.V1 << 3;
            c.At = 2148204544;
            c.At = c.At + c.V1;
            c.V1 = mem.ReadU32(c.At - 11844);
            c.V0 = 0x1;
            // The word at 2148204544-11848 ends as 0 only when the entry's first word is not 1 and
            // func_8006BC4C's value equals the signed halfword at 2148204544-11868. Every other
            // path stores 1.
            if (c.V1 != c.V0) {
                c.RA = 0x80068BB4;
                Courier_Crisis_game.func_8006BC4C(c, m);
                c.V1 = 2148204544;
                c.V1 = (uint)(short)mem.ReadU16(c.V1 - 11868);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (c.V0 == c.V1) {
                    goto L_8006A150;
                }
            }
            c.RA = 0x80068BD4;
            Courier_Crisis_game.func_8006C008(c, m);
            // The subtraction runs only when both func_8006C008 and GP+460 give 0. It takes the
            // same entry's second word off the word at 2148204544-11852. Each branch sets V0 to 1,
            // so the stored result is 1 however this block is left.
            if (c.V0 != 0x0) {
                c.V0 = 0x1;
            } else {
                c.V0 = 0x1;
                c.V0 = mem.ReadU32(c.GP + 460);
                if (c.V0 != 0x0) {
                    c.V0 = 0x1;
                } else {
                    c.V0 = 0x1;
                    c.RA = 0x80068BF4;
                    Courier_Crisis_game.func_8006BC4C(c, m);
                    c.S0 = c.V0;
                    c.RA = 0x80068BFC;
                    Courier_Crisis_game.func_8006BBF4(c, m);
                    c.A0 = 2148204544;
                    c.A0 = c.A0 - 11852;
                    c.S0 = c.S0 << 16;
                    c.S0 = (uint)((int)c.S0 >> 16);
                    c.V1 = c.S0 << 2;
                    c.V1 = c.V1 + c.S0;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 3;
                    c.V0 = mem.ReadU32(c.A0);
                    c.At = 2148204544;
                    c.At = c.At + c.V1;
                    c.V1 = mem.ReadU32(c.At - 11840);
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.A0, c.V0);
                    c.V0 = 0x1;
                }
            }
            c.At = 2148204544;
            mem.WriteU32(c.At - 11848, c.V0);
            goto L_8006A188;
        L_8006A150:
            c.At = 2148204544;
            mem.WriteU32(c.At - 11848, 0x0);
        } else {
            c.RA = 0x80068C64;
            Courier_Crisis_game.func_80086254(c, m);
            c.S0 = c.V0;
            c.RA = 0x80068C6C;
            Courier_Crisis_game.func_80086264(c, m);
            // Looks up a table at 2148073472+32072 that has 20-byte rows of 4-byte words. The row
            // is the sign-extended result of func_80086254 and the column is func_80086264's
            // result, so row 2, column 1 reads offset 2*20 + 1*4 = 44.
            c.S0 = c.S0 << 16;
            c.S0 = (uint)((int)c.S0 >> 16);
            c.A0 = 2148073472;
            c.A0 = c.A0 + 32072;
            c.V1 = c.S0 << 2;
            c.V1 = c.V1 + c.S0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0);
            c.At = 2148139008;
            mem.WriteU32(c.At + 5984, c.V0);
        }
    L_8006A188:
        c.RA = 0x80068CA8;
        Courier_Crisis_game.func_8006A560(c, m);
        c.RA = 0x80068CB0;
        Courier_Crisis_game.func_8006D9B8(c, m);
        c.A0 = 2148204544;
        c.A0 = c.A0 - 11004;
        c.RA = 0x80068CC0;
        Courier_Crisis_game.func_800652C0(c, m);
        c.A0 = 0x1;
        c.RA = 0x80068CC8;
        Courier_Crisis_game.func_8006A6E0(c, m);
        c.A0 = 2148204544;
        c.A0 = mem.ReadU32(c.A0 - 10988);
        c.RA = 0x80068CD8;
        Courier_Crisis_game.func_800822A0(c, m);
        // GP+472 and GP+476 are both set to 0xFFFFFFFF. func_80085FB0 runs only when the flag is
        // exactly 1.
        c.V1 = mem.ReadU32(c.GP + 436);
        c.V0 = 0xFFFFFFFF;
        mem.WriteU32(c.GP + 472, c.V0);
        mem.WriteU32(c.GP + 476, c.V0);
        c.V0 = 0x1;
        if (c.V1 == c.V0) {
            c.RA = 0x80068CFC;
            Courier_Crisis_game.func_80085FB0(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Passes 0x2B, 0, 0x800 and a 2048-byte stack buffer (SP+16 to SP+2063) to func_8005C130, the
    /// same argument shape func_80068E7C uses to fetch data. It then makes a second call with
    /// values found in that buffer and stores func_8005FDD0's result at 2148139008+5464.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068D10(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 2072;
        c.A0 = 0x2B;
        c.A1 = 0x0;
        c.A2 = 0x800;
        mem.WriteU32(c.SP + 2064, c.RA);
        c.A3 = c.SP + 16;
        c.RA = 0x80068D2C;
        Courier_Crisis_game.func_8005C130(c, m);
        // The word at buffer offset 16 is itself an offset into the buffer. The words 8 and 4
        // bytes past that point become the second and third arguments; a value of 32 there, for
        // example, reads buffer+40 and buffer+36.
        c.V1 = mem.ReadU32(c.SP + 32);
        c.V0 = c.SP + 16;
        c.V0 = c.V0 + c.V1;
        c.A1 = mem.ReadU32(c.V0 + 8);
        c.A2 = mem.ReadU32(c.V0 + 4);
        c.A0 = 0x2B;
        c.RA = 0x80068D48;
        Courier_Crisis_game.func_8005FDD0(c, m);
        c.At = 2148139008;
        mem.WriteU32(c.At + 5464, c.V0);
        c.RA = mem.ReadU32(c.SP + 2064);
        c.SP = c.SP + 2072;
        return;
    }

    /// <summary>
    /// Forwards the three arguments to func_80060010 shifted one place, with 0 as the new first
    /// argument, so (a, b, c) becomes (0, a, b, c). V0 and V1 hold a and b while A0–A2 are
    /// overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068D60(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.V0 = c.A0;
        c.V1 = c.A1;
        c.A3 = c.A2;
        c.A0 = 0x0;
        c.A1 = c.V0;
        c.A2 = c.V1;
        c.RA = 0x80068D84;
        Courier_Crisis_game.func_80060010(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Calls func_80068D60 with the unchanged A0–A2 only when func_8006A540 returns nonzero. The
    /// arguments are kept in S0–S2, saved in the frame, so they are still there after the first
    /// call. A zero result does nothing but reload A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068D94(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 28, c.RA);
        c.S2 = c.A2;
        c.RA = 0x80068DB8;
        Courier_Crisis_game.func_8006A540(c, m);
        if (c.V0 == 0x0) {
            c.A0 = c.S0;
        } else {
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.RA = 0x80068DCC;
            Courier_Crisis_game.func_80068D60(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Forwards like func_80068D60, but writes the three bytes at 2148139008+3724..3726 around the
    /// call. During the call they are 0x80, 0x80, 0; afterwards all three are 0x80. S0 keeps 0x80
    /// across the call for the restoring writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068DE8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = c.A0;
        c.V1 = c.A1;
        c.A3 = c.A2;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x80;
        c.A0 = 0x0;
        c.A1 = c.V0;
        mem.WriteU32(c.SP + 20, c.RA);
        c.At = 2148139008;
        mem.WriteU8(c.At + 3724, (byte)c.S0);
        c.At = 2148139008;
        mem.WriteU8(c.At + 3725, (byte)c.S0);
        c.At = 2148139008;
        mem.WriteU8(c.At + 3726, 0x00);
        c.A2 = c.V1;
        c.RA = 0x80068E2C;
        Courier_Crisis_game.func_80060010(c, m);
        c.At = 2148139008;
        mem.WriteU8(c.At + 3724, (byte)c.S0);
        c.At = 2148139008;
        mem.WriteU8(c.At + 3725, (byte)c.S0);
        c.At = 2148139008;
        mem.WriteU8(c.At + 3726, (byte)c.S0);
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Reserves 17640 bytes at the free pointer: the old pointer is kept in GP+480 and the pointer
    /// at 2148139008+5464 moves past the block. 17640 equals the 196 records of 90 bytes that
    /// func_80068E7C writes through GP+480.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068E58(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148139008;
        c.V0 = mem.ReadU32(c.V0 + 5464);
        mem.WriteU32(c.GP + 480, c.V0);
        c.V0 = c.V0 + 17640;
        c.At = 2148139008;
        mem.WriteU32(c.At + 5464, c.V0);
        return;
    }

    /// <summary>
    /// Fetches data into the space at the free pointer, parses it into the record table at GP+480,
    /// then copies one chosen record to a fixed place. The start is rounded up to a multiple of 4,
    /// so an address ending in 1 moves up 3 bytes. The stack word at SP+16 is the cursor whose
    /// address the parsing helpers receive.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80068E7C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148139008;
        c.V0 = mem.ReadU32(c.V0 + 5464);
        c.SP = c.SP - 40;
        c.V1 = 0xFFFFFFFC;
        mem.WriteU32(c.SP + 36, c.RA);
        mem.WriteU32(c.SP + 32, c.S2);
        mem.WriteU32(c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 24, c.S0);
        c.V0 = c.V0 + 3;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.SP + 16, c.V0);
        c.RA = 0x80068EAC;
        Courier_Crisis_game.func_8006DA00(c, m);
        c.A0 = c.V0;
        c.RA = 0x80068EB4;
        Courier_Crisis_game.func_80069DA0(c, m);
        c.V0 = c.V0 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        c.RA = 0x80068EC0;
        Courier_Crisis_game.func_8005C418(c, m);
        // The chain func_8006DA00 then func_80069DA0 runs twice. Its first result goes to
        // func_8005C418, whose result S0 is used as a byte size; the second result goes to
        // func_8005C130.
        c.S0 = c.V0;
        c.RA = 0x80068EC8;
        Courier_Crisis_game.func_8006DA00(c, m);
        c.A0 = c.V0;
        c.RA = 0x80068ED0;
        Courier_Crisis_game.func_80069DA0(c, m);
        c.V0 = c.V0 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        c.A1 = 0x0;
        c.A3 = mem.ReadU32(c.SP + 16);
        // Rounds the size up to a multiple of 2048 for the transfer length: 5000 becomes 6144, and
        // 4096 stays 4096.
        c.V0 = c.S0 + 2047;
        c.A2 = 0xFFFFF800;
        c.A2 = c.V0 & c.A2;
        c.RA = 0x80068EF0;
        Courier_Crisis_game.func_8005C130(c, m);
        c.V0 = mem.ReadU32(c.SP + 16);
        c.S2 = 0x0;
        c.S1 = 0x0;
        // S0 becomes start + size - 1, the last data byte, which both parsers use as an inclusive
        // end bound. The cursor starts 6 bytes in, so the first 6 bytes are never parsed.
        c.S0 = c.V0 + c.S0;
        c.S0 = c.S0 - 1;
        c.V0 = c.V0 + 6;
        mem.WriteU32(c.SP + 16, c.V0);
        // Builds 196 records, 90 bytes apart. Each gets four halfwords from successive
        // func_800690A8 calls at offsets 0, 2, 4 and 6, then a string that func_8006918C writes
        // from offset 8. S2 counts records and S1 is the current record's byte offset.
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.SP + 16;
            c.A1 = c.S0;
            c.RA = 0x80068F18;
            Courier_Crisis_game.func_800690A8(c, m);
            c.V1 = mem.ReadU32(c.GP + 480);
            c.A0 = c.SP + 16;
            c.A1 = c.S0;
            c.V1 = c.S1 + c.V1;
            mem.WriteU16(c.V1 + 0, (ushort)c.V0);
            c.RA = 0x80068F30;
            Courier_Crisis_game.func_800690A8(c, m);
            c.V1 = mem.ReadU32(c.GP + 480);
            c.A0 = c.SP + 16;
            c.A1 = c.S0;
            c.V1 = c.S1 + c.V1;
            mem.WriteU16(c.V1 + 2, (ushort)c.V0);
            c.RA = 0x80068F48;
            Courier_Crisis_game.func_800690A8(c, m);
            c.V1 = mem.ReadU32(c.GP + 480);
            c.A0 = c.SP + 16;
            c.A1 = c.S0;
            c.V1 = c.S1 + c.V1;
            mem.WriteU16(c.V1 + 4, (ushort)c.V0);
            c.RA = 0x80068F60;
            Courier_Crisis_game.func_800690A8(c, m);
            c.V1 = mem.ReadU32(c.GP + 480);
            c.S2 = c.S2 + 1;
            c.A0 = c.SP + 16;
            c.A1 = c.S0;
            c.V1 = c.S1 + c.V1;
            c.A2 = c.V1 + 8;
            mem.WriteU16(c.V1 + 6, (ushort)c.V0);
            c.RA = 0x80068F80;
            Courier_Crisis_game.func_8006918C(c, m);
            c.V0 = (uint)(c.S2 < 0xC4 ? 1 : 0);
            if (c.V0 == 0x0) {
                break;
            }
            c.S1 = c.S1 + 0x5A;
        }
        c.S1 = c.S1 + 0x5A;
        c.S2 = 0x0;
        // Copies one record to 2148073472+31680. The record number k is the word just before that
        // address, and the record starts at GP+480 + k*90, computed as (3k*16 - 3k)*2; k=4 gives
        // 360.
        c.T2 = 2148073472;
        c.T2 = c.T2 + 31680;
        c.T1 = 0x0;
        while (true) {
            Interrupts.Poll(c, m);
            c.At = 2148073472;
            c.At = c.At + c.T1;
            c.V0 = mem.ReadU32(c.At + 31676);
            c.A3 = c.T1 + c.T2;
            c.A0 = mem.ReadU32(c.GP + 480);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.A2 = c.V0 + c.A0;
            // When source and destination are both multiples of 4, word loads are used; otherwise
            // unaligned left/right accesses copy the same bytes. Either loop moves five 16-byte
            // blocks (T0 = start + 0x50). The tail adds two words and a halfword, 90 bytes in all.
            c.V0 = c.A2 | c.A3;
            c.V0 = c.V0 & 0x3;
            if (c.V0 == 0x0) {
                c.T0 = c.A2 + 0x50;
            } else {
                c.T0 = c.A2 + 0x50;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadWordLeft(c.V0, c.A2 + 3);
                    c.V0 = mem.ReadWordRight(c.V0, c.A2 + 0);
                    c.V1 = mem.ReadWordLeft(c.V1, c.A2 + 7);
                    c.V1 = mem.ReadWordRight(c.V1, c.A2 + 4);
                    c.A0 = mem.ReadWordLeft(c.A0, c.A2 + 11);
                    c.A0 = mem.ReadWordRight(c.A0, c.A2 + 8);
                    c.A1 = mem.ReadWordLeft(c.A1, c.A2 + 15);
                    c.A1 = mem.ReadWordRight(c.A1, c.A2 + 12);
                    mem.WriteWordLeft(c.A3 + 3, c.V0);
                    mem.WriteWordRight(c.A3 + 0, c.V0);
                    mem.WriteWordLeft(c.A3 + 7, c.V1);
                    mem.WriteWordRight(c.A3 + 4, c.V1);
                    mem.WriteWordLeft(c.A3 + 11, c.A0);
                    mem.WriteWordRight(c.A3 + 8, c.A0);
                    mem.WriteWordLeft(c.A3 + 15, c.A1);
                    mem.WriteWordRight(c.A3 + 12, c.A1);
                    c.A2 = c.A2 + 16;
                    if (c.A2 == c.T0) {
                        break;
                    }
                    c.A3 = c.A3 + 16;
                }
                c.A3 = c.A3 + 16;
                goto L_8006A7EC;
            }
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A2 + 0);
                c.V1 = mem.ReadU32(c.A2 + 4);
                c.A0 = mem.ReadU32(c.A2 + 8);
                c.A1 = mem.ReadU32(c.A2 + 12);
                mem.WriteU32(c.A3 + 0, c.V0);
                mem.WriteU32(c.A3 + 4, c.V1);
                mem.WriteU32(c.A3 + 8, c.A0);
                mem.WriteU32(c.A3 + 12, c.A1);
                c.A2 = c.A2 + 16;
                if (c.A2 == c.T0) {
                    break;
                }
                c.A3 = c.A3 + 16;
            }
            c.A3 = c.A3 + 16;
        L_8006A7EC:
            c.V0 = mem.ReadWordLeft(c.V0, c.A2 + 3);
            c.V0 = mem.ReadWordRight(c.V0, c.A2 + 0);
            c.V1 = mem.ReadWordLeft(c.V1, c.A2 + 7);
            c.V1 = mem.ReadWordRight(c.V1, c.A2 + 4);
            c.A0 = (uint)(short)mem.ReadU16(c.A2 + 8);
            mem.WriteWordLeft(c.A3 + 3, c.V0);
            mem.WriteWordRight(c.A3 + 0, c.V0);
            mem.WriteWordLeft(c.A3 + 7, c.V1);
            mem.WriteWordRight(c.A3 + 4, c.V1);
            mem.WriteU16(c.A3 + 8, (ushort)c.A0);
            c.S2 = c.S2 + 1;
            // S2 goes from 0 to 1 here, so the outer loop ends after its first pass and only
            // record k is copied.
            if (c.S2 != 0x0) {
                break;
            }
            c.T1 = c.T1 + 0x60;
        }
        c.T1 = c.T1 + 0x60;
        c.RA = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
        return;
    }

    /// <summary>
    /// Reads one field at the cursor whose address is in A0, with A1 the last readable address.
    /// Other bytes are skipped until a digit or 0x2D ('-') appears. Bytes are then copied into an
    /// 88-byte stack buffer up to the next 0x2C (','), and the zero-terminated text goes to
    /// func_8008EFF0. Its result is returned sign-extended to 16 bits, or 0 if the end is reached
    /// while skipping.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800690A8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 112;
        mem.WriteU32(c.SP + 104, c.RA);
        c.V0 = mem.ReadU32(c.A0);
        c.A2 = mem.ReadU8(c.V0);
        c.V0 = 0x2D;
        // Starting on 0x2D goes straight to copying. Otherwise each byte is tested with an
        // unsigned byte-0x30 < 10, which accepts only 0x30–0x39, the ASCII digits.
        c.V1 = c.A2 & 0xFF;
        if (c.V1 == c.V0) {
            c.V0 = c.A2 - 0x30;
        } else {
            c.V0 = c.A2 - 0x30;
            c.A3 = 0x2D;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(c.V0 < 0xA ? 1 : 0);
                if (c.V0 != 0x0) {
                    goto L_80069164;
                }
                c.V1 = mem.ReadU32(c.A0);
                c.V0 = c.V1 + 1;
                mem.WriteU32(c.A0, c.V0);
                // The cursor is advanced before the bound test, so passing A1 here returns 0 with
                // the cursor one byte beyond the end.
                c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
                if (c.V0 != 0x0) {
                    c.V0 = 0x0;
                    goto L_800691E0;
                }
                c.V0 = 0x0;
                c.A2 = mem.ReadU8(c.V1 + 1);
                if (c.A2 == c.A3) {
                    break;
                }
                c.V0 = c.A2 - 0x30;
            }
            c.V0 = c.A2 - 0x30;
        }
    // Copying continues until the following byte is 0x2C or the next byte's address passes A1; T0
    // counts bytes copied. For the text 12,-5, the first call copies "12" and leaves the cursor on
    // the comma, and the next call skips that comma and copies "-5".
    L_80069164:
        c.A2 = mem.ReadU32(c.A0);
        c.V1 = mem.ReadU8(c.A2);
        c.V0 = 0x2C;
        if (c.V1 == c.V0) {
            c.T0 = 0x0;
        } else {
            c.T0 = 0x0;
            c.T1 = 0x2C;
            c.A3 = c.SP + 16;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(c.A1 < c.A2 ? 1 : 0);
                if (c.V0 != 0x0) {
                    goto L_800691B0;
                }
                c.V0 = mem.ReadU8(c.A2);
                mem.WriteU8(c.A3, (byte)c.V0);
                c.V0 = mem.ReadU32(c.A0);
                c.V1 = c.V0 + 1;
                mem.WriteU32(c.A0, c.V1);
                c.V0 = mem.ReadU8(c.V0 + 1);
                c.T0 = c.T0 + 1;
                c.A3 = c.A3 + 1;
                if (c.V0 == c.T1) {
                    break;
                }
                c.A2 = c.V1;
            }
            c.A2 = c.V1;
        }
    L_800691B0:
        c.A0 = c.SP + 16;
        c.V0 = c.A0 + c.T0;
        // Writes the terminating zero at buffer[T0], so func_8008EFF0 gets zero-terminated text
        // even when copying stopped at the end bound.
        mem.WriteU8(c.V0, 0x00);
        c.RA = 0x80069174;
        Courier_Crisis_game.func_8008EFF0(c, m);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
    L_800691E0:
        c.RA = mem.ReadU32(c.SP + 104);
        c.SP = c.SP + 112;
        return;
    }

    /// <summary>
    /// Copies the next quoted string at the cursor (address in A0, end bound A1) into the buffer at
    /// A2. A zero is written to the buffer first, so it reads as empty if no 0x22 ('"') appears
    /// before the end. When func_800692CC returns 1 for a position, the byte is not copied here and
    /// the cursor moves one extra byte. The cursor is left on the closing quote.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006918C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 48;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A2;
        mem.WriteU32(c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 40, c.S6);
        mem.WriteU32(c.SP + 36, c.S5);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU8(c.S4, 0x00);
        c.V0 = mem.ReadU32(c.S0);
        c.V1 = mem.ReadU8(c.V0);
        c.V0 = 0x22;
        if (c.V1 == c.V0) {
            c.S3 = c.A1;
        } else {
            c.S3 = c.A1;
            c.A0 = 0x22;
            do {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.S0);
                c.V0 = c.V1 + 1;
                mem.WriteU32(c.S0, c.V0);
                c.V0 = (uint)(c.S3 < c.V0 ? 1 : 0);
                if (c.V0 != 0x0) {
                    goto L_800692B0;
                }
                c.V0 = mem.ReadU8(c.V1 + 1);
            } while (c.V0 != c.A0);
        }
        // Steps past the opening quote. A quote right after it gives an empty string with S2 = 0.
        c.V1 = mem.ReadU32(c.S0);
        c.V0 = c.V1 + 1;
        mem.WriteU32(c.S0, c.V0);
        c.V1 = mem.ReadU8(c.V1 + 1);
        c.V0 = 0x22;
        if (c.V1 == c.V0) {
            c.S2 = 0x0;
        } else {
            c.S2 = 0x0;
            c.S6 = 1;
            c.S5 = 0x22;
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.S0);
                c.V0 = (uint)(c.S3 < c.A0 ? 1 : 0);
                if (c.V0 != 0x0) {
                    c.S1 = c.S4 + c.S2;
                    goto L_800692B0;
                }
                // S1 is the slot for the current byte, A2 + S2, and is also handed to
                // func_800692CC.
                c.S1 = c.S4 + c.S2;
                c.A1 = c.S1;
                c.RA = 0x80069248;
                Courier_Crisis_game.func_800692CC(c, m);
                if (c.V0 == c.S6) {
                    c.V0 = mem.ReadU32(c.S0);
                    c.V0 = c.V0 + 1;
                    mem.WriteU32(c.S0, c.V0);
                } else {
                    c.V0 = mem.ReadU32(c.S0);
                    c.V0 = mem.ReadU8(c.V0);
                    mem.WriteU8(c.S1, (byte)c.V0);
                }
                c.V0 = mem.ReadU32(c.S0);
                c.V1 = c.V0 + 1;
                mem.WriteU32(c.S0, c.V1);
                c.V0 = mem.ReadU8(c.V0 + 1);
                if (c.V0 == c.S5) {
                    break;
                }
                c.S2 = c.S2 + 1;
            }
            // S2 was the index of the last byte written, so adding 1 gives the string length and
            // the zero goes right after it: "AB" gives length 2 and a zero at A2+2.
            c.S2 = c.S2 + 1;
        }
        c.V0 = c.S4 + c.S2;
        mem.WriteU8(c.V0, 0x00);
    L_800692B0:
        c.RA = mem.ReadU32(c.SP + 44);
        c.S6 = mem.ReadU32(c.SP + 40);
        c.S5 = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
        return;
    }
}
