/*
 * Builds argument sets for func_8007F598, func_8007F3C0, func_8007CD88, func_8007CB54 and
 * func_8007CA68, each keyed by a first argument of 16 to 26 and a fourth argument. func_8007C038
 * turns the halfwords at GP+736 to GP+752 into call arguments and scales each level by the
 * halfword at GP+1396 divided by 255. The word at GP+1400 is a state of 0, 1 or 2, and GP+1404
 * holds the value of the word at 0x800A13DC from when that state last changed. func_8007C41C sets
 * state 1, polling func_8007C554 moves it to 2 and then back to 0, and func_8007C50C and
 * func_8007C3DC force it to 0. func_8007C6DC resets the separate pair at GP+1408 and GP+1412 in
 * the same way.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    // ===== func_8007C00C | 0x8007C00C - 0x8007C038 =====
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007C00C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 24;
        a.WriteU32(c.SP + 16, c.RA);
        // The first argument is all ones (0xFFFFFFFF) instead of one of the small ids used
        // elsewhere in this file, and the fourth argument is 255.
        c.A0 = unchecked((uint)-1);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 255;
        c.RA = 0x8007C028;
        func_8007F598(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    // ===== func_8007C038 | 0x8007C038 - 0x8007C3DC =====
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007C038(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 48;
        a.WriteU32(c.SP + 40, c.RA);
        a.WriteU32(c.SP + 36, c.S1);
        a.WriteU32(c.SP + 32, c.S0);
        c.RA = 0x8007C04C;
        // func_80046DB4 is called first, so every read of GP+736 to GP+752 and GP+1396 below
        // happens after it returns.
        func_80046DB4(c, m);
        c.V0 = (uint)(short)a.ReadU16(c.GP + 744);
        // The halfwords at GP+744 and GP+738 are read as signed, and a negative value is written
        // back as 0 before scaling; GP+750 gets no such clamp.
        if ((int)c.V0 < 0) { a.WriteU16(c.GP + 744, 0); }
        c.V0 = (uint)(short)a.ReadU16(c.GP + 738);
        if ((int)c.V0 < 0) { a.WriteU16(c.GP + 738, 0); }
        c.V1 = (uint)(short)a.ReadU16(c.GP + 738);
        c.V0 = (uint)(short)a.ReadU16(c.GP + 1396);
        // Multiplies the level by the signed halfword at GP+1396 and keeps only the low 32 bits of
        // the product, which are then divided by 255.
        long __rs_mult3_tmp = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(__rs_mult3_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult3_tmp >> 32);
        c.V1 = c.LO;
        // Multiplying by 0x80808081, adding the dividend to HI, shifting right by 7 and
        // subtracting the sign bit divides signed by 255, rounding toward zero. For example, level
        // 200 with GP+1396 at 128 gives 25600/255 = 100.
        c.S0 = 0x80800000u;
        c.S0 |= 32897;
        long __rs_mult1_tmp = (long)(int)c.V1 * (long)(int)c.S0;
        c.LO = (uint)(__rs_mult1_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult1_tmp >> 32);
        c.A0 = 22;
        c.T0 = (uint)(short)a.ReadU16(c.GP + 740);
        c.V0 = a.ReadU16(c.GP + 736);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 1;
        // The stack arguments are SP+16, the halfword at GP+736 zero-extended; SP+20, the scaled
        // level; and SP+24, the signed halfword at GP+740.
        a.WriteU32(c.SP + 24, c.T0);
        a.WriteU32(c.SP + 16, c.V0);
        c.T1 = c.HI;
        c.V0 = c.T1 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 7);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        // Shifting left and then arithmetically right by 16 passes the quotient as a sign-extended
        // 16-bit value, so any bits above 16 are dropped.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.SP + 20, c.V0);
        c.RA = 0x8007C0D8;
        func_8007F3C0(c, m);
        c.V1 = (uint)(short)a.ReadU16(c.GP + 744);
        c.V0 = (uint)(short)a.ReadU16(c.GP + 1396);
        long __rs_mult17_tmp = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(__rs_mult17_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult17_tmp >> 32);
        c.V1 = c.LO;
        long __rs_mult25_tmp = (long)(int)c.V1 * (long)(int)c.S0;
        c.LO = (uint)(__rs_mult25_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult25_tmp >> 32);
        // The second group uses id 23 with fourth argument 2, reading GP+742, the scaled GP+744
        // and GP+746 in the same way as the first group.
        c.A0 = 23;
        c.T0 = (uint)(short)a.ReadU16(c.GP + 746);
        c.V0 = a.ReadU16(c.GP + 742);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 2;
        a.WriteU32(c.SP + 24, c.T0);
        a.WriteU32(c.SP + 16, c.V0);
        c.T1 = c.HI;
        c.V0 = c.T1 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 7);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.SP + 20, c.V0);
        c.RA = 0x8007C13C;
        func_8007F3C0(c, m);
        c.V1 = (uint)(short)a.ReadU16(c.GP + 750);
        c.V0 = (uint)(short)a.ReadU16(c.GP + 1396);
        long __rs_mult30_tmp = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(__rs_mult30_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult30_tmp >> 32);
        c.V1 = c.LO;
        long __rs_mult35_tmp = (long)(int)c.V1 * (long)(int)c.S0;
        c.LO = (uint)(__rs_mult35_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult35_tmp >> 32);
        // Ids 17 and 18 both take their values from GP+748 to GP+752 with fourth argument 8, so
        // the two calls differ only in the first argument.
        c.A0 = 17;
        c.T0 = (uint)(short)a.ReadU16(c.GP + 752);
        c.V0 = a.ReadU16(c.GP + 748);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 8;
        a.WriteU32(c.SP + 24, c.T0);
        a.WriteU32(c.SP + 16, c.V0);
        c.T1 = c.HI;
        c.V0 = c.T1 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 7);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.SP + 20, c.V0);
        c.RA = 0x8007C1A0;
        func_8007F3C0(c, m);
        c.V1 = (uint)(short)a.ReadU16(c.GP + 750);
        c.V0 = (uint)(short)a.ReadU16(c.GP + 1396);
        long __rs_mult45_tmp = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(__rs_mult45_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult45_tmp >> 32);
        c.V1 = c.LO;
        long __rs_mult55_tmp = (long)(int)c.V1 * (long)(int)c.S0;
        c.LO = (uint)(__rs_mult55_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult55_tmp >> 32);
        c.A0 = 18;
        c.T0 = (uint)(short)a.ReadU16(c.GP + 752);
        c.V0 = a.ReadU16(c.GP + 748);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 8;
        a.WriteU32(c.SP + 24, c.T0);
        a.WriteU32(c.SP + 16, c.V0);
        c.T1 = c.HI;
        c.V0 = c.T1 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 7);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.SP + 20, c.V0);
        c.RA = 0x8007C204;
        func_8007F3C0(c, m);
        // S0 becomes the sum of the signed halfwords at GP+736 and GP+742 shifted right by one.
        // Only its low 16 bits are passed later as SP+16.
        c.V0 = (uint)(short)a.ReadU16(c.GP + 736);
        c.A0 = (uint)(short)a.ReadU16(c.GP + 742);
        c.V1 = 0x00030000u;
        c.A2 = 0x800A0000u;
        // The word at 0x800A17F0 decides whether the level at GP+744 is adjusted: signed values
        // above 0x3FFFF skip straight to the plain average.
        c.A2 = a.ReadU32(c.A2 + 6128);
        c.V1 |= 65535;
        c.V0 = c.V0 + c.A0;
        c.V1 = ((int)c.V1 < (int)c.A2) ? 1u : 0u;
        c.S0 = c.V0 >> 1;
        if (c.V1 != 0) goto __L0__;
        c.A0 = a.ReadU16(c.GP + 744);
        c.V1 = 32768;
        // Adding 0x8000 and then taking the upper 16 bits arithmetically rounds to the nearest
        // unit, and the shift-add-shift multiplies that by 10. For 0x20000 this gives 2, so GP+744
        // changes by 20 - 30 = -10.
        c.V1 = c.A2 + c.V1;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        c.A0 = c.A0 - 30;
        c.A0 = c.A0 + c.V0;
        // The adjusted level is stored back to GP+744, so it carries into the next call of this
        // method. If bit 15 of the new value is set, it is reset to 0.
        a.WriteU16(c.GP + 744, (ushort)c.A0);
        c.A0 = c.A0 << 16;
        if ((int)c.A0 < 0) { a.WriteU16(c.GP + 744, 0); }
        c.V0 = (uint)(short)a.ReadU16(c.GP + 738);
        c.V1 = (uint)(short)a.ReadU16(c.GP + 744);
        c.V0 = c.V0 + c.V1;
        // A1 averages GP+738 and GP+744; on this path the average uses the GP+744 just written.
        c.A1 = c.V0 >> 1;
        // A signed value at 0x800A17F0 below 3276, including any negative value, forces the level
        // average to zero.
        c.V0 = ((int)c.A2 < 3276) ? 1u : 0u;
        if (c.V0 == 0) goto __L1__;
        c.A1 = 0;
        goto __L1__;
        __L0__:
        c.V0 = (uint)(short)a.ReadU16(c.GP + 738);
        c.V1 = (uint)(short)a.ReadU16(c.GP + 744);
        c.V0 = c.V0 + c.V1;
        c.A1 = c.V0 >> 1;
        __L1__:
        c.V0 = (uint)(short)a.ReadU16(c.GP + 740);
        c.V1 = (uint)(short)a.ReadU16(c.GP + 746);
        c.A0 = 0x800A0000u;
        c.A0 = a.ReadU32(c.A0 + 5640);
        c.V0 = c.V0 + c.V1;
        if (c.A0 == 0) goto __L2__;
        // S1 is the signed average of GP+740 and GP+746. A nonzero word at 0x800A1608 zeroes the
        // level average but leaves S1 unchanged.
        c.S1 = (uint)((int)c.V0 >> 1);
        c.A1 = 0;
        goto __L3__;
        __L2__:
        c.S1 = (uint)((int)c.V0 >> 1);
        __L3__:
        c.V1 = (uint)(short)a.ReadU16(c.GP + 744);
        c.V0 = (uint)(short)a.ReadU16(c.GP + 738);
        // The larger of GP+738 and GP+744 picks the target. If GP+744 is larger, id 26 (fourth
        // argument 3) gets the scaled average and id 21 (fourth argument 4) gets 0; otherwise,
        // including on a tie, id 21 gets it and id 26 gets 0.
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
        c.V1 = c.A1 << 16;
        if (c.V0 == 0) goto __L4__;
        c.V0 = (uint)(short)a.ReadU16(c.GP + 1396);
        c.V1 = (uint)((int)c.V1 >> 16);
        long __rs_mult100_tmp = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(__rs_mult100_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult100_tmp >> 32);
        c.V1 = c.LO;
        c.V0 = 0x80800000u;
        c.V0 |= 32897;
        long __rs_mult108_tmp = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(__rs_mult108_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult108_tmp >> 32);
        c.A0 = 26;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 3;
        // Only the low 16 bits of the first average go out as SP+16; the logical shift of a
        // negative sum would otherwise leave high bits set.
        c.S0 = c.S0 & 65535u;
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 24, c.S1);
        c.T1 = c.HI;
        c.V0 = c.T1 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 7);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.SP + 20, c.V0);
        c.RA = 0x8007C334;
        func_8007F3C0(c, m);
        c.A0 = 21;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 4;
        goto __L5__;
        __L4__:
        c.V0 = (uint)(short)a.ReadU16(c.GP + 1396);
        c.V1 = (uint)((int)c.V1 >> 16);
        long __rs_mult128_tmp = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(__rs_mult128_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult128_tmp >> 32);
        c.V1 = c.LO;
        c.V0 = 0x80800000u;
        c.V0 |= 32897;
        long __rs_mult136_tmp = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(__rs_mult136_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult136_tmp >> 32);
        c.A0 = 21;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 4;
        c.S0 = c.S0 & 65535u;
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 24, c.S1);
        c.T1 = c.HI;
        c.V0 = c.T1 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 7);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.SP + 20, c.V0);
        c.RA = 0x8007C3A4;
        func_8007F3C0(c, m);
        c.A0 = 26;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 3;
        // Second shared call: SP+20 is 0, S0 and S1 are reused, and A0 to A3 are whichever values
        // the branch above set.
        __L5__:
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, c.S1);
        c.RA = 0x8007C3C4;
        func_8007F3C0(c, m);
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP += 48;
    }

    // ===== func_8007C3DC | 0x8007C3DC - 0x8007C41C =====
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007C3DC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 24;
        c.A0 = 16;
        c.A1 = 1;
        c.A2 = 0;
        a.WriteU32(c.SP + 16, c.RA);
        c.A3 = 255;
        c.RA = 0x8007C3F8;
        // Always calls func_8007CD88 for id 16 with fourth argument 255, then sets state 0 and
        // takes a new snapshot. This matches func_8007C50C but without its state check.
        func_8007CD88(c, m);
        a.WriteU32(c.GP + 1400, 0);
        c.V0 = 0x800A0000u;
        c.V0 = a.ReadU32(c.V0 + 5084);
        a.WriteU32(c.GP + 1404, c.V0);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    // ===== func_8007C41C | 0x8007C41C - 0x8007C50C =====
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007C41C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1400);
        c.SP -= 48;
        a.WriteU32(c.SP + 40, c.RA);
        a.WriteU32(c.SP + 36, c.S1);
        a.WriteU32(c.SP + 32, c.S0);
        // From state 0, both id 16 entries (fourth arguments 10 and 11, values 6000 and 6600, and
        // 255) go to func_8007CB54 with an eighth argument of 1. From any nonzero state, they go
        // to func_8007CA68 instead, and SP+28 is not written.
        if (c.V0 != 0) goto __L0__;
        c.A0 = 16;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 10;
        c.V0 = 6000;
        // S1 and S0 are callee-saved, so 255 and 1 survive the first call and are reused for the
        // second without being set again.
        c.S1 = 255;
        c.S0 = 1;
        a.WriteU32(c.SP + 16, c.V0);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, c.S0);
        c.RA = 0x8007C464;
        func_8007CB54(c, m);
        c.A0 = 16;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 11;
        c.V0 = 6600;
        a.WriteU32(c.SP + 16, c.V0);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, c.S0);
        c.RA = 0x8007C48C;
        func_8007CB54(c, m);
        goto __L1__;
        __L0__:
        c.A0 = 16;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 10;
        c.V0 = 6000;
        c.S0 = 255;
        a.WriteU32(c.SP + 16, c.V0);
        a.WriteU32(c.SP + 20, c.S0);
        a.WriteU32(c.SP + 24, 0);
        c.RA = 0x8007C4BC;
        func_8007CA68(c, m);
        c.A0 = 16;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 11;
        c.V0 = 6600;
        a.WriteU32(c.SP + 16, c.V0);
        a.WriteU32(c.SP + 20, c.S0);
        a.WriteU32(c.SP + 24, 0);
        c.RA = 0x8007C4E0;
        func_8007CA68(c, m);
        __L1__:
        c.V1 = 0x800A0000u;
        c.V1 = a.ReadU32(c.V1 + 5084);
        c.V0 = 1;
        // Both paths end in state 1 with GP+1404 set to the current word at 0x800A13DC, which
        // starts the 31-count wait in func_8007C554.
        a.WriteU32(c.GP + 1400, c.V0);
        a.WriteU32(c.GP + 1404, c.V1);
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP += 48;
    }

    // ===== func_8007C50C | 0x8007C50C - 0x8007C554 =====
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007C50C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1400);
        c.SP -= 24;
        // In state 0 this makes no call and leaves GP+1404 alone. Otherwise it calls func_8007CD88
        // for id 16, returns to state 0 and takes a new snapshot.
        if (c.V0 == 0) goto __L0__;
        a.WriteU32(c.SP + 16, c.RA);
        c.A0 = 16;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 255;
        c.RA = 0x8007C548;
        func_8007CD88(c, m);
        a.WriteU32(c.GP + 1400, 0);
        c.V0 = 0x800A0000u;
        c.V0 = a.ReadU32(c.V0 + 5084);
        a.WriteU32(c.GP + 1404, c.V0);
        goto __L1__;
        __L0__:
        a.WriteU32(c.SP + 16, c.RA);
        __L1__:
        c.RA = a.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    // ===== func_8007C554 | 0x8007C554 - 0x8007C6DC =====
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007C554(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 40;
        a.WriteU32(c.SP + 32, c.S0);
        // Meant to be polled. State 0 returns at once, state 1 waits, state 2 ramps, and any other
        // value returns without calling anything.
        c.S0 = a.ReadU32(c.GP + 1400);
        a.WriteU32(c.SP + 36, c.RA);
        if (c.S0 == 0) goto __L9__;
        c.RA = 0x8007C574;
        func_80046D78(c, m);
        // A nonzero result from func_80046D78 ends the sequence early through func_8007C50C, which
        // sees the nonzero state and resets it to 0.
        if (c.V0 == 0) goto __L2__;
        c.RA = 0x8007C584;
        func_8007C50C(c, m);
        goto __L9__;
        __L2__:
        c.V0 = 0x800A0000u;
        c.V0 = a.ReadU32(c.V0 + 5084);
        c.V1 = a.ReadU32(c.GP + 1404);
        // Counts elapsed since the last state change. The subtraction wraps, and the compares
        // below read the result as signed.
        c.A1 = c.V0 - c.V1;
        c.V0 = 1;
        if (c.S0 != c.V0) goto __L3__;
        // In state 1, fewer than 31 counts keeps waiting. At 31 or more, entry 11 of id 16 gets
        // 6000 with level 0, and the state moves to 2 with a new snapshot.
        c.V0 = ((int)c.A1 < 31) ? 1u : 0u;
        c.A0 = 16;
        if (c.V0 != 0) goto __L9__;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 11;
        c.V0 = 6000;
        a.WriteU32(c.SP + 16, c.V0);
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        c.RA = 0x8007C5F0;
        func_8007CA68(c, m);
        c.V0 = 2;
        c.V1 = 0x800A0000u;
        c.V1 = a.ReadU32(c.V1 + 5084);
        a.WriteU32(c.GP + 1400, c.V0);
        a.WriteU32(c.GP + 1404, c.V1);
        goto __L9__;
        __L3__:
        c.V0 = 2;
        if (c.S0 != c.V0) goto __L7__;
        c.V0 = ((int)c.A1 < 20) ? 1u : 0u;
        c.V1 = 0x6BCA0000u;
        if (c.V0 == 0) goto __L8__;
        c.V1 |= 6899;
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        // T0 is the elapsed count times 1200 (times 5, times 15, times 16). The multiply by
        // 0x6BCA1AF3, the shift right by 3 and the sign subtraction divide it by 19, rounding
        // toward zero.
        c.T0 = c.V0 << 4;
        c.T0 = c.T0 - c.V0;
        c.T0 = c.T0 << 4;
        long __rs_mult300_tmp = (long)(int)c.T0 * (long)(int)c.V1;
        c.LO = (uint)(__rs_mult300_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult300_tmp >> 32);
        c.A0 = 16;
        c.V0 = 19;
        c.V0 = c.V0 - c.A1;
        // T1 is (19 - elapsed) times 255, which is divided by 19 the same way, so the level falls
        // from 255 at count 0 to 0 at count 19.
        c.T1 = c.V0 << 8;
        c.T4 = c.HI;
        c.T1 = c.T1 - c.V0;
        c.A1 = 1;
        long __rs_mult304_tmp = (long)(int)c.T1 * (long)(int)c.V1;
        c.LO = (uint)(__rs_mult304_tmp & 0xFFFFFFFF);
        c.HI = (uint)((ulong)__rs_mult304_tmp >> 32);
        c.A2 = 0;
        c.A3 = 10;
        c.T0 = (uint)((int)c.T0 >> 31);
        c.V0 = 6000;
        a.WriteU32(c.SP + 24, 0);
        c.V1 = (uint)((int)c.T4 >> 3);
        c.V1 = c.V1 - c.T0;
        // The value passed is 6000 minus elapsed times 1200/19. At count 10 that is 6000 - 631 =
        // 5369 with level 2295/19 = 120; at count 19 it is 4800 with level 0.
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 & 65535u;
        c.T1 = (uint)((int)c.T1 >> 31);
        a.WriteU32(c.SP + 16, c.V0);
        c.T2 = c.HI;
        c.V0 = (uint)((int)c.T2 >> 3);
        c.V0 = c.V0 - c.T1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.SP + 20, c.V0);
        c.RA = 0x8007C6C8;
        func_8007CA68(c, m);
        goto __L9__;
        __L7__:
        c.V0 = ((int)c.A1 < 20) ? 1u : 0u;
        goto __L9__;
        __L8__:
        c.A0 = 16;
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 255;
        c.RA = 0x8007C628;
        func_8007CD88(c, m);
        a.WriteU32(c.GP + 1400, 0);
        c.V0 = 0x800A0000u;
        c.V0 = a.ReadU32(c.V0 + 5084);
        a.WriteU32(c.GP + 1404, c.V0);
        __L9__:
        c.RA = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP += 40;
    }

    // ===== func_8007C6DC | 0x8007C6DC - 0x8007C7C0 =====
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007C6DC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 24;
        c.A0 = 16;
        c.A1 = 0;
        c.A2 = 5;
        a.WriteU32(c.SP + 16, c.RA);
        c.A3 = 255;
        c.RA = 0x8007C6F8;
        // Works like func_8007C3DC but with second argument 0 and third argument 5, and it resets
        // the separate state and snapshot at GP+1408 and GP+1412.
        func_8007CD88(c, m);
        a.WriteU32(c.GP + 1408, 0);
        c.V0 = 0x800A0000u;
        c.V0 = a.ReadU32(c.V0 + 5084);
        a.WriteU32(c.GP + 1412, c.V0);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP += 24;
    }
}
