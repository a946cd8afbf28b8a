/*
 * These routines fill or inspect small structures in emulated memory, using CpuContext registers
 * for arguments and results and PSMemory as the address space. The SetPoly, SetSprt, SetTile and
 * SetLine routines only stamp a count byte at offset 3 and a code byte at offset 7 of the
 * structure at A0. SetDrawTPage, SetDrawMove and SetDrawLoad pack flags or copy a rectangle into
 * words after that header, and MargePrim combines two counts. The Dump routines and ResetGraph
 * make calls, so they save RA and S0/S1 on the emulated stack and restore them before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyG3_main(CpuContext c, IMemory m0)
    {
        // The cast throws InvalidCastException if m0 is not a PSMemory. This routine and the next
        // fourteen change only two bytes and leave V0 holding the last value written, here 0x30.
        // The byte at offset 3 is the count that MargePrim adds up.
        var m = (PSMemory)m0;
        c.V0 = 0x00000006;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000030;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyGT3_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000009;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000034;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyF4_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000005;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000028;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyFT4_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000009;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x0000002C;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyG4_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000008;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000038;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyGT4_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x0000000C;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x0000003C;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSprt8_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000003;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000074;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSprt16_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000003;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x0000007C;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSprt_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // The count here is 4, while SetSprt8 and SetSprt16 use 3.
        c.V0 = 0x00000004;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000064;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile1_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000002;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000068;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile8_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000002;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000070;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile16_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000002;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000078;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000003;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000060;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineF2_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000003;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000040;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineG2_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000004;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000050;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineF3_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // Builds 0x55555555 in two steps: the upper half is loaded, then the lower half is ORed
        // in. The word goes to offset 0x14, which is 4 × the count 5, so it lands in the last word
        // the count covers.
        c.V1 = 0x55550000;
        c.V1 = c.V1 | 0x5555;
        c.V0 = 0x00000005;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000048;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
        m.WriteU32(c.A0 + 0x14, (uint)(c.V1));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineG3_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // Same pattern as SetLineF3. Count 7 puts the 0x55555555 word at 4 × 7 = 0x1C.
        c.V1 = 0x55550000;
        c.V1 = c.V1 | 0x5555;
        c.V0 = 0x00000007;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x00000058;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
        m.WriteU32(c.A0 + 0x1C, (uint)(c.V1));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineF4_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // Count 6 puts the 0x55555555 word at 4 × 6 = 0x18.
        c.V1 = 0x55550000;
        c.V1 = c.V1 | 0x5555;
        c.V0 = 0x00000006;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x0000004C;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
        m.WriteU32(c.A0 + 0x18, (uint)(c.V1));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineG4_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // Count 9 puts the 0x55555555 word at 4 × 9 = 0x24.
        c.V1 = 0x55550000;
        c.V1 = c.V1 | 0x5555;
        c.V0 = 0x00000009;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        c.V0 = 0x0000005C;
        m.WriteU8(c.A0 + 0x7, (byte)c.V0);
        m.WriteU32(c.A0 + 0x24, (uint)(c.V1));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawTPage_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        c.V0 = 0x00000001;
        m.WriteU8(c.A0 + 0x3, (byte)c.V0);
        // A nonzero A2 adds bit 0x200 to the upper constant. Zero leaves it out.
        if (c.A2 == 0)
        {
            c.V1 = 0xE1000000;
        }
        else
        {
            c.V1 = 0xE1000000;
            c.V1 = c.V1 | 0x0200;
        }
        if (c.A1 == 0)
        {
            // The mask 0x9FF keeps bits 0–8 and bit 11 of A3 and clears bits 9 and 10, so only the
            // A2 and A1 flags decide those bits.
            c.V0 = c.A3 & 0x9FF;
        }
        else
        {
            c.V0 = c.A3 & 0x9FF;
            c.V0 = c.V0 | 0x400;
        }
        // Example: A1 = 1, A2 = 0, A3 = 0xFFF gives 0x9FF | 0x400 = 0xDFF. The word stored at
        // offset 4 is then 0xE1000DFF.
        c.V0 = c.V1 | c.V0;
        m.WriteU32(c.A0 + 0x4, (uint)(c.V0));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawMove_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // T0 keeps the destination address because A0 is reused for the count.
        c.T0 = c.A0;
        // The count is 5 unless the signed halfword at A1+4 or at A1+6 is zero. Either one being
        // zero makes the count 0.
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x4);
        c.A0 = 5;
        if (c.V0 != 0)
        {
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x6);
        }
        if (c.V0 == 0)
        {
            c.A0 = 0;
        }
        c.V0 = 0x01000000;
        m.WriteU32(c.T0 + 0x4, (uint)(c.V0));
        c.V0 = 0x80000000;
        m.WriteU32(c.T0 + 0x8, (uint)(c.V0));
        // The Y value from A3 moves into the upper 16 bits and only the low 16 bits of A2 are
        // kept. Example: A2 = 0x12, A3 = 0x34 gives 0x00340012 at offset 0x10.
        c.V0 = (uint)(c.A3 << 16);
        c.V1 = c.A2 & 0xFFFF;
        m.WriteU8(c.T0 + 0x3, (byte)c.A0);
        // The two words at A1 and A1+4 are copied unchanged to offsets 0xC and 0x14.
        c.A0 = m.ReadU32(c.A1);
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.T0 + 0x10, (uint)(c.V0));
        m.WriteU32(c.T0 + 0xC, (uint)(c.A0));
        c.V0 = m.ReadU32(c.A1 + 0x4);
        m.WriteU32(c.T0 + 0x14, (uint)(c.V0));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawLoad_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // The two signed halfwords at A1+4 and A1+6 are multiplied as a 64-bit product. Only the
        // low 32 bits, held in LO, are used.
        c.V1 = (uint)(short)m.ReadU16(c.A1 + 0x4);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x6);
        { long _m = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)_m; c.HI = (uint)(_m >> 32); }
        c.A2 = c.LO;
        // Computes (product + 1) / 2, rounding toward zero. Adding the sign bit before the
        // arithmetic shift corrects negative values. Example: 4 × 3 = 12, then 13, then 6.
        c.V0 = c.A2 + 1;
        c.V1 = c.V0 >> 0x1F;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V1 = c.V0 + 4;
        // The compare is unsigned, so a negative half also fails. Example: a half of 6 gives a
        // count of 10. A half of 13 or more sets the count to 0.
        c.V0 = (uint)((c.V0 < 13) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V1 = 0;
        }
        c.V0 = 0xA0000000;
        m.WriteU8(c.A0 + 0x3, (byte)c.V1);
        m.WriteU32(c.A0 + 0x4, (uint)(c.V0));
        c.V0 = m.ReadU32(c.A1);
        m.WriteU32(c.A0 + 0x8, (uint)(c.V0));
        c.V0 = m.ReadU32(c.A1 + 0x4);
        m.WriteU32(c.A0 + 0xC, (uint)(c.V0));
        // The word 0x01000000 goes right after the counted words. With count 10 it lands at offset
        // 0x28. With count 0 it lands at offset 0, over the first word.
        c.V0 = (uint)(c.V1 << 2);
        c.V0 = c.A0 + c.V0;
        c.V1 = 0x01000000;
        m.WriteU32(c.V0, (uint)(c.V1));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MargePrim_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // Both counts are single bytes, so their sum plus 1 is at most 511 and cannot overflow.
        c.V0 = m.ReadU8(c.A0 + 0x3);
        c.V1 = m.ReadU8(c.A1 + 0x3);
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 + 1;
        // Example: counts 5 and 6 give 12, which is below 0x11, so the merge goes ahead. A total
        // above 16 returns −1 in V0 and writes nothing.
        c.V0 = (uint)(((int)c.V1 < 0x11) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0xFFFFFFFF;
            return;
        }
        // On success the count at A0+3 becomes the combined total, the first word at A1 is zeroed,
        // and V0 returns 0.
        c.V0 = 0;
        m.WriteU8(c.A0 + 0x3, (byte)c.V1);
        m.WriteU32(c.A1, (uint)(c.V0));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DumpDrawEnv_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // Opens a 0x20-byte frame. The caller's S0 and RA go into it, and S0 keeps the structure
        // pointer because A0 is overwritten with a fixed address before every call.
        c.SP = c.SP - 0x20;
        m.WriteU32(c.SP + 0x18, (uint)(c.S0));
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x1C, (uint)(c.RA));
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 0x0);
        c.A2 = (uint)(short)m.ReadU16(c.S0 + 0x2);
        c.A3 = (uint)(short)m.ReadU16(c.S0 + 0x4);
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x6);
        // The call target is read again from the word at 0x801D0000 − 0xAB0 before each call, not
        // kept in a register.
        c.V1 = 0x801D0000;
        c.V1 = m.ReadU32(c.V1 - 0xAB0);
        c.A0 = 0x801C0000;
        c.A0 = c.A0 + 0x1F0;
        // The fourth halfword is the fifth argument, so it goes on the stack at SP+0x10 and not in
        // a register.
        m.WriteU32(c.SP + 0x10, (uint)(c.V0));
        c.RA = 0x801C3B34;
        Dispatcher.Call(c, m0, c.V1);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 0x8);
        c.A2 = (uint)(short)m.ReadU16(c.S0 + 0xA);
        c.V0 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 - 0xAB0);
        c.A0 = 0x801C0000;
        c.A0 = c.A0 + 0x208;
        c.RA = 0x801C3B54;
        Dispatcher.Call(c, m0, c.V0);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 0xC);
        c.A2 = (uint)(short)m.ReadU16(c.S0 + 0xE);
        c.A3 = (uint)(short)m.ReadU16(c.S0 + 0x10);
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x12);
        c.V1 = 0x801D0000;
        c.V1 = m.ReadU32(c.V1 - 0xAB0);
        c.A0 = 0x801C0000;
        c.A0 = c.A0 + 0x218;
        m.WriteU32(c.SP + 0x10, (uint)(c.V0));
        c.RA = 0x801C3B7C;
        Dispatcher.Call(c, m0, c.V1);
        c.A1 = m.ReadU8(c.S0 + 0x16);
        c.V0 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 - 0xAB0);
        c.A0 = 0x801C0000;
        c.A0 = c.A0 + 0x230;
        c.RA = 0x801C3B98;
        Dispatcher.Call(c, m0, c.V0);
        c.A1 = m.ReadU8(c.S0 + 0x17);
        c.V0 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 - 0xAB0);
        c.A0 = 0x801C0000;
        c.A0 = c.A0 + 0x23C;
        c.RA = 0x801C3BB4;
        Dispatcher.Call(c, m0, c.V0);
        c.A0 = 0x801C0000;
        c.A0 = c.A0 + 0x1C8;
        // The halfword at offset 0x14 is split into five arguments.
        c.V0 = m.ReadU16(c.S0 + 0x14);
        c.T0 = 0x801D0000;
        c.T0 = m.ReadU32(c.T0 - 0xAB0);
        // A1 gets bits 7–8, A2 gets bits 5–6, and A3 gets bits 0–4 scaled by 64. Example: 0xA3
        // gives A1 = 1, A2 = 1 and A3 = 0xC0.
        c.A1 = c.V0 >> 7;
        c.A1 = c.A1 & 3;
        c.A2 = c.V0 >> 5;
        c.A2 = c.A2 & 3;
        c.A3 = c.V0 << 6;
        c.A3 = c.A3 & 0x7C0;
        // Bit 4 moves to 0x100 and bit 11 moves to 0x200. Their sum is passed on the stack as the
        // fifth argument.
        c.V1 = c.V0 << 4;
        c.V1 = c.V1 & 0x100;
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 & 0x200;
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x10, (uint)(c.V1));
        c.RA = 0x801C3BFC;
        Dispatcher.Call(c, m0, c.T0);
        // Restores RA and S0 and releases the frame, in reverse order of the saves at entry.
        c.RA = m.ReadU32(c.SP + 0x1C);
        c.S0 = m.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x20;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DumpDispEnv_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // Uses the same frame and call pattern as DumpDrawEnv. The calls take two groups of four
        // signed halfwords and then two single bytes.
        c.SP = c.SP - 0x20;
        m.WriteU32(c.SP + 0x18, (uint)(c.S0));
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x1C, (uint)(c.RA));
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 0x0);
        c.A2 = (uint)(short)m.ReadU16(c.S0 + 0x2);
        c.A3 = (uint)(short)m.ReadU16(c.S0 + 0x4);
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 0x6);
        c.V1 = 0x801D0000;
        c.V1 = m.ReadU32(c.V1 - 0xAB0);
        c.A0 = 0x801C0000;
        c.A0 = c.A0 + 0x248;
        m.WriteU32(c.SP + 0x10, (uint)(c.V0));
        c.RA = 0x801C3C48;
        Dispatcher.Call(c, m0, c.V1);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 0x8);
        c.A2 = (uint)(short)m.ReadU16(c.S0 + 0xA);
        c.A3 = (uint)(short)m.ReadU16(c.S0 + 0xC);
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 0xE);
        c.V1 = 0x801D0000;
        c.V1 = m.ReadU32(c.V1 - 0xAB0);
        c.A0 = 0x801C0000;
        c.A0 = c.A0 + 0x264;
        m.WriteU32(c.SP + 0x10, (uint)(c.V0));
        c.RA = 0x801C3C70;
        Dispatcher.Call(c, m0, c.V1);
        // The bytes at offsets 0x10 and 0x11 are zero-extended, not sign-extended like the
        // halfwords.
        c.A1 = m.ReadU8(c.S0 + 0x10);
        c.V0 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 - 0xAB0);
        c.A0 = 0x801C0000;
        c.A0 = c.A0 + 0x280;
        c.RA = 0x801C3C8C;
        Dispatcher.Call(c, m0, c.V0);
        c.A1 = m.ReadU8(c.S0 + 0x11);
        c.V0 = 0x801D0000;
        c.V0 = m.ReadU32(c.V0 - 0xAB0);
        c.A0 = 0x801C0000;
        c.A0 = c.A0 + 0x28C;
        c.RA = 0x801C3CA8;
        Dispatcher.Call(c, m0, c.V0);
        c.RA = m.ReadU32(c.SP + 0x1C);
        c.S0 = m.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x20;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetGraph_main(CpuContext c, IMemory m0)
    {
        var m = (PSMemory)m0;
        // Saves S1, S0 and RA because both paths make calls, and S1 keeps the full A0 argument
        // across them.
        c.SP = c.SP - 0x20;
        m.WriteU32(c.SP + 0x14, (uint)(c.S1));
        c.S1 = c.A0;
        // Only the low three bits of A0 pick the path.
        c.V1 = c.S1 & 7;
        c.V0 = 3;
        m.WriteU32(c.SP + 0x18, (uint)(c.RA));
        m.WriteU32(c.SP + 0x10, (uint)(c.S0));
        bool initialize = true;
        bool partial = false;
        // Modes 0 and 3 take the full path with the extra first call. Mode 5 takes the full path
        // without it. Modes 1, 2, 4, 6 and 7 take the short path.
        if (c.V1 != c.V0)
        {
            c.V0 = (uint)(((int)c.V1 < 4) ? 1 : 0);
            if (c.V0 != 0)
            {
                partial = c.V1 != 0;
            }
            else
            {
                c.V0 = 5;
                partial = c.V1 != c.V0;
                initialize = false;
            }
        }
        if (partial)
        {
            // Reads byte 2 of the block at 0x801D0000 − 0xAAC, the same block the full path fills.
            // If it is 2 or more, the function pointer at −0xAB0 is called with the full A0 value
            // in A1.
            c.V0 = 0x801D0000;
            c.V0 = m.ReadU8(c.V0 - 0xAAA);
            c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = 0x801C0000;
                c.A0 = c.A0 + 0x2EC;
                c.V0 = 0x801D0000;
                c.V0 = m.ReadU32(c.V0 - 0xAB0);
                c.A1 = c.S1;
                c.RA = 0x801C3E0C;
                Dispatcher.Call(c, m0, c.V0);
            }
            // Calls the pointer stored at offset 0x34 of the structure whose address is held at
            // 0x801D0000 − 0xAB4, with A0 = 1.
            c.V0 = 0x801D0000;
            c.V0 = m.ReadU32(c.V0 - 0xAB4);
            c.V0 = m.ReadU32(c.V0 + 0x34);
            c.A0 = 1;
            c.RA = 0x801C3E28;
            Dispatcher.Call(c, m0, c.V0);
        }
        else
        {
            if (initialize)
            {
                c.A0 = 0x801C0000;
                c.A0 = c.A0 + 0x2CC;
                c.A1 = 0x801D0000;
                c.A1 = c.A1 - 0xAF4;
                c.A2 = 0x801D0000;
                c.A2 = c.A2 - 0xAAC;
                c.RA = 0x801C3D2C;
                func_801C87FC(c, m0);
            }
            // S0 points at the 0x80-byte state block at 0x801D0000 − 0xAAC and stays there for the
            // rest of this path.
            c.S0 = 0x801D0000;
            c.S0 = c.S0 - 0xAAC;
            c.A0 = c.S0;
            c.A1 = 0;
            c.A2 = 0x80;
            c.RA = 0x801C3D44;
            func_801C6D24(c, m0);
            c.RA = 0x801C3D4C;
            ResetCallback_main(c, m0);
            // Passes the low 24 bits of the word at −0xAB4, masked with 0x00FFFFFF.
            c.V0 = 0x00FF0000;
            c.A0 = 0x801D0000;
            c.A0 = m.ReadU32(c.A0 - 0xAB4);
            c.V0 = c.V0 | 0xFFFF;
            c.A0 = c.A0 & c.V0;
            c.RA = 0x801C3D64;
            func_801C6D50(c, m0);
            // The result in V0 is stored as byte 0 of the block. Its low byte × 4 then indexes two
            // word tables at −0xA2C and −0xA18.
            c.A0 = c.S1;
            c.RA = 0x801C3D6C;
            func_801C6804(c, m0);
            c.A0 = c.S0 + 0x10;
            c.V1 = 1;
            // Byte 1 of the block is set to 1. The table entries' low halves are written to block
            // offsets 4 and 6.
            m.WriteU8(c.S0 + 0x0, (byte)c.V0);
            c.V0 = c.V0 & 0xFF;
            c.V0 = c.V0 << 2;
            c.At = 0x801D0000;
            m.WriteU8(c.At - 0xAAB, (byte)c.V1);
            c.At = 0x801D0000;
            c.At = c.At + c.V0;
            c.V1 = m.ReadU32(c.At - 0xA2C);
            c.A1 = 0xFFFFFFFF;
            c.At = 0x801D0000;
            m.WriteU16(c.At - 0xAA8, (ushort)c.V1);
            c.At = 0x801D0000;
            c.At = c.At + c.V0;
            c.V0 = m.ReadU32(c.At - 0xA18);
            c.At = 0x801D0000;
            m.WriteU16(c.At - 0xAA6, (ushort)c.V0);
            // These two calls cover offsets 0x10 to 0x6C (0x5C bytes) and 0x6C to 0x80 (0x14
            // bytes). Together they reach exactly the end of the 0x80-byte block.
            c.A2 = 0x5C;
            c.RA = 0x801C3DBC;
            func_801C6D24(c, m0);
            c.A0 = c.S0 + 0x6C;
            c.A1 = 0xFFFFFFFF;
            c.A2 = 0x14;
            c.RA = 0x801C3DCC;
            func_801C6D24(c, m0);
            // V0 is reloaded from byte 0 of the block, so the value returned is that stored byte
            // whatever the later calls left in V0.
            c.V0 = m.ReadU8(c.S0 + 0x0);
        }
        // Both paths restore RA, S1 and S0 and release the frame here.
        c.RA = m.ReadU32(c.SP + 0x18);
        c.S1 = m.ReadU32(c.SP + 0x14);
        c.S0 = m.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }
}
