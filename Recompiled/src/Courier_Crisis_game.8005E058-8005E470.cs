/*
 * Sets up, runs and reads back the command-stream object that the neighbouring routines operate
 * on. func_8005E19C fills the object at A3 from a data block at A2 and seeds its state.
 * func_8005E2D8 then fetches halfword commands and dispatches each one through a table of
 * handlers. It stops when the saved-cursor depth goes negative or a limit given in A2 is passed.
 * func_8005E3D4 copies the extremes gathered by func_8005CEC8 into a 16-bit record. func_8005E470
 * zeroes a set of global words and passes three addresses to func_8008F0A0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E058(CpuContext c, IMemory m)
    {
        // Copies one slot to another: the low three bits of func_8005C820's result pick the source
        // slot at +336 + 4k (+0x150), and bits 8–10 of the command in A1 pick the destination.
        // Example: a result of 0x0A with A1 = 0x0100 copies slot 2 into slot 1.
        var mem = (PSMemory)m;
        c.SP -= 32;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 24, c.RA);
        c.S0 = c.A1;
        c.RA = 2147868788; // 0x8005E074
        func_8005C820(c, m);
        c.V0 &= 7;
        c.V0 <<= 2;
        c.V0 += c.S1;
        c.V0 = mem.ReadU32(c.V0 + 336);
        c.S0 = (uint)((int)c.S0 >> 6);
        c.S0 &= 28;
        c.S0 += c.S1;
        mem.WriteU32(c.S0 + 336, c.V0);
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E0AC(CpuContext c, IMemory m)
    {
        // Overwrites the twelve words at +188..232 with the twelve words at the pointer
        // func_8005C688 returns. func_8005C904 adds the same source into them instead.
        var mem = (PSMemory)m;
        c.SP -= 24;
        mem.WriteU32(c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A0;
        c.RA = 2147868864; // 0x8005E0C0
        func_8005C688(c, m);
        c.V1 = mem.ReadU32(c.V0);
        mem.WriteU32(c.S0 + 188, c.V1);
        c.V1 = mem.ReadU32(c.V0 + 4);
        mem.WriteU32(c.S0 + 192, c.V1);
        c.V1 = mem.ReadU32(c.V0 + 8);
        c.V0 += 12;
        mem.WriteU32(c.S0 + 196, c.V1);
        c.V1 = mem.ReadU32(c.V0);
        mem.WriteU32(c.S0 + 200, c.V1);
        c.V1 = mem.ReadU32(c.V0 + 4);
        mem.WriteU32(c.S0 + 204, c.V1);
        c.V1 = mem.ReadU32(c.V0 + 8);
        c.V0 += 12;
        mem.WriteU32(c.S0 + 208, c.V1);
        c.V1 = mem.ReadU32(c.V0);
        mem.WriteU32(c.S0 + 212, c.V1);
        c.V1 = mem.ReadU32(c.V0 + 4);
        mem.WriteU32(c.S0 + 216, c.V1);
        c.V1 = mem.ReadU32(c.V0 + 8);
        c.V0 += 12;
        mem.WriteU32(c.S0 + 220, c.V1);
        c.V1 = mem.ReadU32(c.V0);
        mem.WriteU32(c.S0 + 224, c.V1);
        c.V1 = mem.ReadU32(c.V0 + 4);
        mem.WriteU32(c.S0 + 228, c.V1);
        c.V0 = mem.ReadU32(c.V0 + 8);
        mem.WriteU32(c.S0 + 232, c.V0);
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E164(CpuContext c, IMemory m)
    {
        // Calls through the word table at 0x80090000 + 30764, indexed by the low byte of A1; A0
        // and A1 reach the target unchanged. Example: A1 = 0x0134 uses index 0x34 = 52, the word
        // at byte offset 208 of the table.
        var mem = (PSMemory)m;
        c.SP -= 24;
        c.V0 = c.A1 & 255;
        c.V0 <<= 2;
        mem.WriteU32(c.SP + 16, c.RA);
        c.At = 2148073472; // 0x80090000
        c.At += c.V0;
        c.V0 = mem.ReadU32(c.At + 30764);
        c.RA = 2147869068; // 0x8005E18C
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E19C(CpuContext c, IMemory m)
    {
        // Stores A0, A1 and the block pointer A2 at +0, +4 and +8. The 16-bit offsets at A2+10,
        // 12, 14, 16 and 18 become absolute pointers at +12, +16 (the command stream), +20, +24
        // and +28.
        var mem = (PSMemory)m;
        mem.WriteU32(c.A3 + 8, c.A2);
        mem.WriteU32(c.A3, c.A0);
        mem.WriteU32(c.A3 + 4, c.A1);
        c.V0 = mem.ReadU16(c.A2 + 10);
        c.V0 = c.A2 + c.V0;
        mem.WriteU32(c.A3 + 12, c.V0);
        c.V0 = mem.ReadU16(c.A2 + 12);
        // The fifth argument comes from the caller's stack at SP+16. The start cursor is halfword
        // entry (arg + 1) of the table at +12; for example arg 2 reads the halfword 6 bytes past
        // the table start.
        c.V1 = mem.ReadU32(c.SP + 16);
        c.A0 = mem.ReadU32(c.A3 + 12);
        c.V0 = c.A2 + c.V0;
        c.V1 <<= 1;
        c.V1 += c.A0;
        mem.WriteU32(c.A3 + 16, c.V0);
        c.V0 = mem.ReadU16(c.V1 + 2);
        mem.WriteU32(c.A3 + 40, c.V0);
        c.V0 = mem.ReadU16(c.A2 + 14);
        c.V0 = c.A2 + c.V0;
        mem.WriteU32(c.A3 + 20, c.V0);
        c.V0 = mem.ReadU16(c.A2 + 16);
        c.V0 = c.A2 + c.V0;
        mem.WriteU32(c.A3 + 24, c.V0);
        c.V1 = mem.ReadU16(c.A2 + 18);
        c.A1 = 0;
        c.A0 = c.A3;
        c.V0 = 1;
        // Saved-cursor depth (+400), loop depth (+532) and slot 0 (+336) start at zero, and +32 =
        // 1 lets func_8005E2D8 run. Slots 1–7 keep whatever they held.
        mem.WriteU32(c.A3 + 400, 0);
        mem.WriteU32(c.A3 + 532, 0);
        mem.WriteU32(c.A3 + 336, 0);
        mem.WriteU32(c.A3 + 32, c.V0);
        mem.WriteU32(c.A3 + 36, 0);
        c.A2 += c.V1;
        mem.WriteU32(c.A3 + 28, c.A2);
        // Three passes with A0 stepping by 4 zero every word of +44..187, which are the 36 words
        // func_8005D480 advances.
        do
        {
            Interrupts.Poll(c, m);
            mem.WriteU32(c.A0 + 44, 0);
            mem.WriteU32(c.A0 + 56, 0);
            mem.WriteU32(c.A0 + 68, 0);
            mem.WriteU32(c.A0 + 80, 0);
            mem.WriteU32(c.A0 + 92, 0);
            mem.WriteU32(c.A0 + 104, 0);
            mem.WriteU32(c.A0 + 116, 0);
            mem.WriteU32(c.A0 + 128, 0);
            mem.WriteU32(c.A0 + 140, 0);
            mem.WriteU32(c.A0 + 152, 0);
            mem.WriteU32(c.A0 + 164, 0);
            mem.WriteU32(c.A0 + 176, 0);
            c.A1 += 1;
            c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
            if (c.V0 == 0) { break; }
            c.A0 += 4;
        } while (true);
        c.A0 += 4;
        c.A1 = 0;
        c.V1 = c.A3;
        // The same three-pass pattern zeroes the twelve words at +188..232.
        do
        {
            Interrupts.Poll(c, m);
            mem.WriteU32(c.V1 + 188, 0);
            mem.WriteU32(c.V1 + 200, 0);
            mem.WriteU32(c.V1 + 212, 0);
            mem.WriteU32(c.V1 + 224, 0);
            c.A1 += 1;
            c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
            if (c.V0 == 0) { break; }
            c.V1 += 4;
        } while (true);
        c.V1 += 4;
        // 0x7FFFFFFF seeds the fields func_8005CEC8 lowers (284, 288, 300, 312–328), and
        // 0x80000000 seeds those it raises (292, 296, 304, 308), so the first point always
        // replaces them.
        c.V0 = 2147418112; // 0x7FFF0000
        c.V0 |= 65535;
        c.V1 = 2147483648; // 0x80000000
        mem.WriteU32(c.A3 + 284, c.V0);
        mem.WriteU32(c.A3 + 288, c.V0);
        mem.WriteU32(c.A3 + 292, c.V1);
        mem.WriteU32(c.A3 + 296, c.V1);
        mem.WriteU32(c.A3 + 300, c.V0);
        mem.WriteU32(c.A3 + 304, c.V1);
        mem.WriteU32(c.A3 + 308, c.V1);
        mem.WriteU32(c.A3 + 312, c.V0);
        mem.WriteU32(c.A3 + 316, c.V0);
        mem.WriteU32(c.A3 + 320, c.V0);
        mem.WriteU32(c.A3 + 324, c.V0);
        mem.WriteU32(c.A3 + 328, c.V0);
        mem.WriteU32(c.A3 + 332, c.V1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E2D8(CpuContext c, IMemory m)
    {
        // Runs commands until a handler drives the depth at +400 negative. When A2 is nonzero, it
        // also stops once the word at 0x800A0000 + 5796 has grown by more than A2 (signed) since
        // entry; A2 = 0 sets no such limit. It returns in V0 the new +32 flag, which is 1 only
        // when the last command was exactly 0x2000. If +32 is already 0, nothing runs and V0 is 0.
        var mem = (PSMemory)m;
        c.SP -= 40;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 36, c.RA);
        mem.WriteU32(c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        c.V0 = mem.ReadU32(c.S0 + 32);
        if (c.V0 == 0)
        {
            c.S2 = c.A2;
        }
        else
        {
            c.S2 = c.A2;
            c.S3 = 2148139008; // 0x800A0000
            c.S3 = mem.ReadU32(c.S3 + 5796);
            c.S4 = 2148073472; // 0x80090000
            c.S4 += 30768;
            // The body always runs at least once, so one command executes even if the limit has
            // already passed.
            do
            {
                Interrupts.Poll(c, m);
                // Fetches the halfword at the stream base (+16) plus 2 × cursor and advances the
                // cursor before dispatch, so handlers see the cursor on the word after the
                // command.
                c.V1 = mem.ReadU32(c.S0 + 40);
                c.A0 = mem.ReadU32(c.S0 + 16);
                c.V0 = c.V1 + 1;
                c.V1 <<= 1;
                c.V1 += c.A0;
                mem.WriteU32(c.S0 + 40, c.V0);
                c.S1 = mem.ReadU16(c.V1);
                c.V0 = 49152;
                // Commands up to 0xC000 index the table at 0x80090000 + 30768 by command >> 11;
                // 0x2000 gives entry 4 and 0xC000 gives entry 24. All larger commands go to the
                // single word at 0x800C0000 + 30768.
                c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.S1 >> 11);
                    c.V0 <<= 2;
                    c.V0 += c.S4;
                    c.V0 = mem.ReadU32(c.V0);
                    c.A0 = c.S0;
                }
                else
                {
                    c.V0 = (uint)((int)c.S1 >> 11);
                    c.V0 = 2148270080; // 0x800C0000
                    c.V0 = mem.ReadU32(c.V0 + 30768);
                    c.A0 = c.S0;
                }
                c.A1 = c.S1;
                c.RA = 2147869548; // 0x8005E36C
                // The handler receives the object in A0 and the command in A1.
                Dispatcher.Call(c, m, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 400);
                // A pop in func_8005C8CC from depth 0 leaves -1 here and ends the run.
                if ((int)c.V0 < 0) { break; }
                if (c.S2 != 0)
                {
                    c.V0 = 2148139008; // 0x800A0000
                    c.V0 = mem.ReadU32(c.V0 + 5796);
                    c.V0 -= c.S3;
                    c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0) { break; }
                }
            } while (true);
            // S1 ^ 0x2000 is zero only for command 0x2000, and the unsigned test against 1 turns
            // that into 1. Any other final command stores 0, so later calls do nothing.
            c.V0 = c.S1 ^ 8192;
            c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
            mem.WriteU32(c.S0 + 32, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 32);
        }
        c.RA = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E3D4(CpuContext c, IMemory m)
    {
        // Writes the thirteen extremes at +284..332 into the record at A1 as halfwords, at the
        // offsets func_8005CEC8 reads: 284..292 to 4..8, 296..304 to 12..16, 308..316 to 28..32,
        // 320..328 to 20..24, and 332 to 10. Only the low 16 bits are kept, so an unchanged
        // 0x7FFFFFFF seed becomes 0xFFFF and an unchanged 0x80000000 seed becomes 0.
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A0 + 284);
        mem.WriteU16(c.A1 + 4, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 288);
        mem.WriteU16(c.A1 + 6, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 292);
        mem.WriteU16(c.A1 + 8, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 296);
        mem.WriteU16(c.A1 + 12, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 300);
        mem.WriteU16(c.A1 + 14, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 304);
        mem.WriteU16(c.A1 + 16, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 308);
        mem.WriteU16(c.A1 + 28, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 312);
        mem.WriteU16(c.A1 + 30, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 316);
        mem.WriteU16(c.A1 + 32, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 320);
        mem.WriteU16(c.A1 + 20, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 324);
        mem.WriteU16(c.A1 + 22, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 328);
        mem.WriteU16(c.A1 + 24, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 332);
        mem.WriteU16(c.A1 + 10, (ushort)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E470(CpuContext c, IMemory m)
    {
        // Zeroes twelve GP-relative words and the word at 0x800A0000 + 6052, then calls
        // func_8008F0A0 three times with an address, 0, and a third argument of 26, 26 and 10.
        var mem = (PSMemory)m;
        c.SP -= 24;
        c.A0 = 2148204544; // 0x800B0000
        c.A0 -= 26700;
        c.A1 = 0;
        mem.WriteU32(c.SP + 16, c.RA);
        mem.WriteU32(c.GP + 2744, 0);
        mem.WriteU32(c.GP + 2836, 0);
        mem.WriteU32(c.GP + 2352, 0);
        mem.WriteU32(c.GP + 1288, 0);
        mem.WriteU32(c.GP + 2172, 0);
        mem.WriteU32(c.GP + 1292, 0);
        mem.WriteU32(c.GP + 1296, 0);
        mem.WriteU32(c.GP + 1300, 0);
        c.At = 2148139008; // 0x800A0000
        mem.WriteU32(c.At + 6052, 0);
        mem.WriteU32(c.GP + 364, 0);
        mem.WriteU32(c.GP + 368, 0);
        mem.WriteU32(c.GP + 372, 0);
        mem.WriteU32(c.GP + 376, 0);
        c.A2 = 26;
        c.RA = 2147869892; // 0x8005E4C4
        func_8008F0A0(c, m);
        // The three addresses are 0x800B0000 minus 26700, 26672 and 26644, so each is 28 bytes
        // past the previous one.
        c.A0 = 2148204544; // 0x800B0000
        c.A0 -= 26672;
        c.A1 = 0;
        c.A2 = 26;
        c.RA = 2147869912; // 0x8005E4D8
        func_8008F0A0(c, m);
        c.A0 = 2148204544; // 0x800B0000
        c.A0 -= 26644;
        c.A1 = 0;
        c.A2 = 10;
        c.RA = 2147869932; // 0x8005E4EC
        func_8008F0A0(c, m);
        // Two GP-relative bytes are zeroed only after the three calls return.
        mem.WriteU8(c.GP + 1304, 0);
        mem.WriteU8(c.GP + 1308, 0);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP += 24;
    }
}
