/*
 * Fixed-point geometry helpers. One adds a 16.16-scaled three-word vector into another. One tests
 * a point against a quad after dropping the component in which a vector is largest. One computes
 * the two-dimensional edge cross product that test uses. One lays out the four corners of a
 * rotated rectangle around an object. For the quad test, func_80052F20 picks two component indices
 * and calls func_80053070, which calls func_80052FC8 once per edge; the second index always
 * travels in the caller's SP+0x10 stack word.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
    

public static partial class Courier_Crisis_game {

    [MethodImpl(MethodImplOptions.NoInlining)]
    /* .globl func_80052E6C */
    public static void func_80052E6C(CpuContext c, IMemory m) {
        PSMemory mm = (PSMemory)m;
        c.SP = c.SP - 16;
        // For each component, the 64-bit signed product of scale A2 and the word at A1 is reduced
        // to (LO>>16)+(HI<<16), which is bits 16..47, a 16.16 multiply. For example, scale 0x8000
        // and 0x40000 give HI 2 and LO 0, so the result is 0x20000. Results too large for 32 bits
        // wrap.
        c.A3 = mm.ReadU32(c.A1);
        long astmp = (long)(int)c.A2 * (long)(int)c.A3;
        c.LO = (uint)(astmp >> 0); c.HI = (uint)(astmp >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        c.V1 = c.T4 + c.T5;
        // The products are parked in this 16-byte frame (the first is also kept in V1) and then
        // added into the words at A0, A0+4 and A0+8.
        mm.WriteU32(c.SP + 0, c.V1);
        c.A3 = mm.ReadU32(c.A1 + 0x4);
        long mstmp = (long)(int)c.A2 * (long)(int)c.A3;
        c.LO = (uint)(mstmp >> 0); c.HI = (uint)(mstmp >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        c.V0 = c.T4 + c.T5;
        mm.WriteU32(c.SP + 4, c.V0);
        c.A1 = mm.ReadU32(c.A1 + 0x8);
        long mstmp2 = (long)(int)c.A2 * (long)(int)c.A1;
        c.LO = (uint)(mstmp2 >> 0); c.HI = (uint)(mstmp2 >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        c.V0 = c.T4 + c.T5;
        mm.WriteU32(c.SP + 8, c.V0);
        c.V0 = mm.ReadU32(c.A0);
        c.V0 = c.V0 + c.V1;
        mm.WriteU32(c.A0, c.V0);
        c.V0 = mm.ReadU32(c.A0 + 0x4);
        c.V1 = mm.ReadU32(c.SP + 4);
        c.V0 = c.V0 + c.V1;
        mm.WriteU32(c.A0 + 0x4, c.V0);
        c.V0 = mm.ReadU32(c.A0 + 0x8);
        c.V1 = mm.ReadU32(c.SP + 8);
        c.V0 = c.V0 + c.V1;
        mm.WriteU32(c.A0 + 0x8, c.V0);
        c.SP = c.SP + 16;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    /* .globl func_80052F20 */
    public static void func_80052F20(CpuContext c, IMemory m) {
        PSMemory mm = (PSMemory)m;
        c.SP = c.SP - 24;
        mm.WriteU32(c.SP + 0x10, c.RA);
        // Compares the absolute values of the three words at A1 and passes the other two halfword
        // indices to func_80053070. Largest first gives (1,2), largest second gives (0,2), largest
        // third gives (0,1). For example, (5,-9,3) gives (0,2); when the first and third
        // magnitudes are equal and above the second, the result is (0,1).
        c.V0 = mm.ReadU32(c.A1);
        c.V1 = mm.ReadU32(c.A1 + 0x8);
        if (!((int)c.V0 >= 0)) goto L_80052F48;
        c.A3 = c.V0;
        goto L_80052F54;
    L_80052F48:
        c.A3 = c.V0;
        c.A3 = 0 - c.A3;
    L_80052F54:
        if (!((int)c.V1 < 0)) goto L_80052F68;
        c.V1 = 0 - c.V1;
    L_80052F68:
        c.V0 = ((int)c.V1 < (int)c.A3) ? 1u : 0u;
        if (c.V0 == 0) goto L_80052F94;
        c.V0 = mm.ReadU32(c.A1 + 0x4);
        if (!((int)c.V0 < 0)) goto L_80052F84;
        c.V0 = 0 - c.V0;
    L_80052F84:
        c.V0 = ((int)c.V0 < (int)c.A3) ? 1u : 0u;
        if (c.V0 == 0) goto L_80052FA4;
        // func_80053070 gets A0 unchanged, the incoming A2 as the point, and the chosen indices in
        // A2/A3. Its 1/0 result stays in V0 for this caller's caller.
        c.A1 = c.A2;
        c.A2 = 1;
        goto L_80052FB4;
    L_80052F94:
        c.V0 = mm.ReadU32(c.A1 + 0x4);
        if (!((int)c.V0 < 0)) goto L_80052F9C;
        c.V0 = 0 - c.V0;
    L_80052F9C:
        c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
        if (c.V0 != 0) goto L_80052FA4;
        c.A1 = c.A2;
        c.A2 = 0;
        c.A3 = 1;
        goto L_80052FB8;
    L_80052FA4:
        c.A1 = c.A2;
        c.A2 = 0;
    L_80052FB4:
        c.A3 = 2;
    L_80052FB8:
        c.RA = 0x80052FB8;
        func_80053070(c, m);
        c.RA = mm.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    /* .globl func_80052FC8 */
    public static void func_80052FC8(CpuContext c, IMemory m) {
        PSMemory mm = (PSMemory)m;
        c.SP = c.SP - 16;
        // Both indices are doubled into byte offsets into halfword arrays: A0 is the edge start,
        // A1 the edge end, A2 the point. The second index is the caller's SP+0x10, read here as
        // SP+0x20 after the 16-byte drop. V0 returns (edgeJ*pointI)-(edgeI*pointJ), with each
        // difference sign-extended from 16 bits. For example, start (0,0), end (10,0) and point
        // (5,5) give -50, and point (5,-5) gives 50.
        c.A3 = c.A3 << 1;
        c.V0 = c.A3 + c.A1;
        c.T2 = c.A3 + c.A0;
        c.T1 = mm.ReadU16(c.V0);
        c.V0 = mm.ReadU16(c.T2);
        c.T0 = mm.ReadU32(c.SP + 0x20);
        c.T1 = c.T1 - c.V0;
        c.T0 = c.T0 << 1;
        c.A1 = c.T0 + c.A1;
        c.A0 = c.T0 + c.A0;
        // The four differences are also written to SP+0..0xC of this frame, but only V0 carries
        // the result.
        mm.WriteU16(c.SP + 0, (ushort)c.T1);
        c.V1 = mm.ReadU16(c.A1);
        c.V0 = mm.ReadU16(c.A0);
        c.A3 = c.A3 + c.A2;
        c.V1 = c.V1 - c.V0;
        mm.WriteU16(c.SP + 0x4, (ushort)c.V1);
        c.V0 = mm.ReadU16(c.A3);
        c.A1 = mm.ReadU16(c.T2);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 - c.A1;
        mm.WriteU16(c.SP + 0x8, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long mstmp = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(mstmp >> 0); c.HI = (uint)(mstmp >> 32);
        c.T0 = c.T0 + c.A2;
        c.V1 = mm.ReadU16(c.T0);
        c.V0 = mm.ReadU16(c.A0);
        c.T1 = c.T1 << 16;
        c.T1 = (uint)((int)c.T1 >> 16);
        c.V1 = c.V1 - c.V0;
        c.A1 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long mstmp2 = (long)(int)c.T1 * (long)(int)c.V0;
        c.LO = (uint)(mstmp2 >> 0); c.HI = (uint)(mstmp2 >> 32);
        mm.WriteU16(c.SP + 0xC, (ushort)c.V1);
        c.T0 = c.LO;
        c.V0 = c.A1 - c.T0;
        c.SP = c.SP + 16;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    /* .globl func_80053070 */
    public static void func_80053070(CpuContext c, IMemory m) {
        PSMemory mm = (PSMemory)m;
        c.SP = c.SP - 56;
        mm.WriteU32(c.SP + 0x20, c.S2);
        c.S2 = c.A0;
        mm.WriteU32(c.SP + 0x28, c.S4);
        c.S4 = c.A1;
        mm.WriteU32(c.SP + 0x2C, c.S5);
        c.S5 = c.A2;
        mm.WriteU32(c.SP + 0x24, c.S3);
        c.S3 = c.A3;
        mm.WriteU32(c.SP + 0x18, c.S0);
        // A0 holds four 8-byte vertices at +0, +8, +16 and +24; A1 is the point; A2 and A3 are the
        // indices. Edges are tested in the order +0→+8, +8→+24, +24→+16, +16→+0, so the walk goes
        // around the quad with +24 before +16.
        c.S0 = c.S2 + 8;
        c.A1 = c.S0;
        c.A2 = c.S4;
        c.A3 = c.S5;
        mm.WriteU32(c.SP + 0x30, c.RA);
        mm.WriteU32(c.SP + 0x1C, c.S1);
        mm.WriteU32(c.SP + 0x10, c.S3);
        c.RA = 0x800530B8;
        func_80052FC8(c, m);
        // S1 keeps the first edge's side: 1 when its cross product is zero or positive, 0 when
        // negative. This comes from bit 31 of the complement.
        c.S1 = ~(0u | c.V0);
        c.S1 = c.S1 >> 31;
        c.A0 = c.S0;
        c.A1 = c.S2 + 24;
        c.A2 = c.S4;
        c.A3 = c.S5;
        // SP+0x10 is rewritten before every call because it is the callee's second index argument.
        mm.WriteU32(c.SP + 0x10, c.S3);
        c.RA = 0x800530D8;
        func_80052FC8(c, m);
        // Each later edge must fall on the same side as the first, and the first mismatch returns
        // 0 without testing the rest. For example, signs +,+,- return 0 at the third edge.
        if (!((int)c.V0 < 0)) goto L_800530F8;
        c.V0 = 1;
        if (!(c.S1 != 0)) goto L_8005311C;
        c.V0 = 0;
        goto L_800531B4;
    L_800530F8:
        c.V0 = 1;
        if (!(c.S1 != c.V0)) goto L_8005311C;
        c.V0 = 0;
        goto L_800531B4;
    L_8005311C:
        c.V0 = 0;
        mm.WriteU32(c.SP + 0x10, c.S3);
        c.A0 = c.S2 + 24;
        c.A1 = c.S2 + 16;
        c.A2 = c.S4;
        c.A3 = c.S5;
        c.RA = 0x80053110;
        func_80052FC8(c, m);
        if (!((int)c.V0 < 0)) goto L_8005317C;
        c.V0 = 1;
        if (!(c.S1 != 0)) goto L_800531A0;
        c.V0 = 0;
        goto L_800531B4;
    L_8005317C:
        c.V0 = 1;
        if (!(c.S1 != c.V0)) goto L_800531A0;
        c.V0 = 0;
        goto L_800531B4;
    L_800531A0:
        c.V0 = 0;
        mm.WriteU32(c.SP + 0x10, c.S3);
        c.A0 = c.S2 + 16;
        c.A1 = c.S2;
        c.A2 = c.S4;
        c.A3 = c.S5;
        c.RA = 0x80053148;
        func_80052FC8(c, m);
        if (!((int)c.V0 < 0)) goto L_800531E0;
        c.V0 = 1;
        if (!(c.S1 != 0)) goto L_8005320C;
        c.V0 = 0;
        goto L_800531B4;
    L_800531E0:
        c.V0 = 1;
        if (!(c.S1 != c.V0)) goto L_8005320C;
        c.V0 = 0;
        goto L_800531B4;
    L_8005320C:
        c.V0 = 0;
        // All four edges agreed, counting zero as nonnegative, so the point is reported inside
        // with 1.
        c.V0 = 1;
    L_800531B4:
        c.RA = mm.ReadU32(c.SP + 0x30);
        c.S5 = mm.ReadU32(c.SP + 0x2C);
        c.S4 = mm.ReadU32(c.SP + 0x28);
        c.S3 = mm.ReadU32(c.SP + 0x24);
        c.S2 = mm.ReadU32(c.SP + 0x20);
        c.S1 = mm.ReadU32(c.SP + 0x1C);
        c.S0 = mm.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 56;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    /* .globl func_80053194 */
    public static void func_80053194(CpuContext c, IMemory m) {
        PSMemory mm = (PSMemory)m;
        c.SP = c.SP - 64;
        mm.WriteU32(c.SP + 0x24, c.S1);
        c.S1 = c.A0;
        mm.WriteU32(c.SP + 0x2C, c.S3);
        c.S3 = c.A1;
        mm.WriteU32(c.SP + 0x30, c.S4);
        c.S4 = c.A2;
        mm.WriteU32(c.SP + 0x38, c.S6);
        // A0 is the object; A1 and A2 are two extents. An object other than the one at the fixed
        // global address copies its position from words +0x10..+0x18 and uses the negated global
        // halfword as its angle. The fixed object adds three global words to the vector a global
        // pointer points at, and adds that vector's halfword +0xC to the global halfword before
        // negating.
        c.S6 = 0;
        c.V0 = 0x800C0000;
        c.V0 = c.V0 - 0x79C;
        mm.WriteU32(c.SP + 0x3C, c.RA);
        mm.WriteU32(c.SP + 0x34, c.S5);
        mm.WriteU32(c.SP + 0x28, c.S2);
        if (!(c.S1 != c.V0)) goto L_8005322C;
        mm.WriteU32(c.SP + 0x20, c.S0);
        c.V0 = mm.ReadU32(c.S1 + 0x10);
        mm.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = mm.ReadU32(c.S1 + 0x14);
        mm.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = 0x800A0000;
        c.V0 = mm.ReadU16(c.V0 + 0x1790);
        c.V1 = mm.ReadU32(c.S1 + 0x18);
        c.S5 = 0 - c.V0;
        mm.WriteU32(c.SP + 0x18, c.V1);
        goto L_8005324C;
    L_8005322C:
        mm.WriteU32(c.SP + 0x20, c.S0);
        c.A0 = 0x800C0000;
        c.A0 = mm.ReadU32(c.A0 - 0x588);
        c.V0 = mm.ReadU32(c.A0 + 0x0);
        c.V1 = 0x800C0000;
        c.V1 = mm.ReadU32(c.V1 - 0x78C);
        c.V0 = c.V0 + c.V1;
        mm.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = mm.ReadU32(c.A0 + 0x4);
        c.V1 = 0x800C0000;
        c.V1 = mm.ReadU32(c.V1 - 0x788);
        c.V0 = c.V0 + c.V1;
        mm.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = mm.ReadU32(c.A0 + 0x8);
        c.V1 = 0x800C0000;
        c.V1 = mm.ReadU32(c.V1 - 0x784);
        c.V0 = c.V0 + c.V1;
        mm.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = 0x800A0000;
        c.V0 = mm.ReadU16(c.V0 + 0x1790);
        c.V1 = mm.ReadU16(c.A0 + 0xC);
        c.V0 = c.V0 + c.V1;
        c.S5 = 0 - c.V0;
    L_8005324C:
        c.S0 = c.S5 << 16;
        c.S0 = (uint)((int)c.S0 >> 20);
        c.A0 = c.S0;
        c.RA = 0x80053280;
        rcos(c, m);
        // rcos and rsin return 4096 for 1.0, so shifting left by 4 gives 65536, and
        // (value<<4)*extent>>16 is extent times the cosine or sine. For example, angle 0 with
        // extent 40 gives 40. S2 and S3 hold A1 times cos and sin; S0 and T1 hold A2 times cos and
        // sin.
        c.V0 = c.V0 << 4;
        long mstmp = (long)(int)c.V0 * (long)(int)c.S3;
        c.LO = (uint)(mstmp >> 0); c.HI = (uint)(mstmp >> 32);
        c.A0 = c.S0;
        c.T2 = c.LO;
        c.S2 = (uint)((int)c.T2 >> 16);
        c.RA = 0x80053298;
        rsin(c, m);
        c.V0 = c.V0 << 4;
        long mstmp2 = (long)(int)c.V0 * (long)(int)c.S3;
        c.LO = (uint)(mstmp2 >> 0); c.HI = (uint)(mstmp2 >> 32);
        c.A0 = c.S0;
        c.T2 = c.LO;
        c.S3 = (uint)((int)c.T2 >> 16);
        c.RA = 0x800532B0;
        rcos(c, m);
        c.V0 = c.V0 << 4;
        long mstmp3 = (long)(int)c.V0 * (long)(int)c.S4;
        c.LO = (uint)(mstmp3 >> 0); c.HI = (uint)(mstmp3 >> 32);
        c.A0 = c.S0;
        c.T2 = c.LO;
        c.S0 = (uint)((int)c.T2 >> 16);
        c.RA = 0x800532C8;
        rsin(c, m);
        c.V0 = c.V0 << 4;
        long mstmp4 = (long)(int)c.V0 * (long)(int)c.S4;
        c.LO = (uint)(mstmp4 >> 0); c.HI = (uint)(mstmp4 >> 32);
        c.V0 = 0x800C0000;
        c.V0 = c.V0 - 0x79C;
        c.T2 = c.LO;
        // The vertical offset T0 is 0x39 for the fixed object and 0x1C for every other object.
        if (!(c.S1 != c.V0)) goto L_800533D4;
        c.T1 = (uint)((int)c.T2 >> 16);
        goto L_8005341C;
    L_800533D4:
        c.T1 = (uint)((int)c.T2 >> 16);
        c.V1 = 0x800A0000;
        c.V1 = mm.ReadU8(c.V1 + 0x13D0);
        c.V0 = 2;
        if (!(c.V1 != c.V0)) goto L_8005340C;
        c.T0 = 0x39;
        goto L_80053428;
    L_8005340C:
        c.T0 = 0x39;
        c.V1 = 0x800C0000;
        c.V1 = mm.ReadU16(c.V1 - 0x75C);
        c.V0 = c.S6 << 2;
        goto L_80053438;
    L_8005341C:
        c.T0 = 0x1C;
    L_80053428:
        c.V0 = c.S6 << 2;
    L_80053438:
        c.A3 = c.V0 + c.S1;
        c.V1 = (uint)(int)(short)mm.ReadU16(c.SP + 0x12);
        c.A0 = mm.ReadU32(c.A3 + 0x160);
        c.A2 = 0 - c.S2;
        c.V0 = c.A2 - c.T1;
        c.V1 = c.V1 + c.V0;
        // Corners (first, third) are written at +0x1C, +0x14, +0x4 and +0xC: (px-c1-s2, pz-s1+c2),
        // (px+c1-s2, pz+s1+c2), (px+c1+s2, pz+s1-c2) and (px-c1+s2, pz-s1-c2), each with second
        // halfword py-T0. For example, c1=40, c2=20 and sines 0 at the origin give (-40,20),
        // (40,20), (40,-20) and (-40,-20).
        mm.WriteU16(c.A0 + 0x1C, (ushort)c.V1);
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x16);
        c.V1 = mm.ReadU32(c.A3 + 0x160);
        c.V0 = c.V0 - c.T0;
        mm.WriteU16(c.V1 + 0x1E, (ushort)c.V0);
        c.V1 = (uint)(int)(short)mm.ReadU16(c.SP + 0x1A);
        c.A0 = mm.ReadU32(c.A3 + 0x160);
        c.A1 = 0 - c.S3;
        c.V0 = c.A1 + c.S0;
        c.V1 = c.V1 + c.V0;
        mm.WriteU16(c.A0 + 0x20, (ushort)c.V1);
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x12);
        c.A0 = mm.ReadU32(c.A3 + 0x160);
        c.V1 = c.S2 - c.T1;
        c.V0 = c.V0 + c.V1;
        mm.WriteU16(c.A0 + 0x14, (ushort)c.V0);
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x16);
        c.V1 = mm.ReadU32(c.A3 + 0x160);
        c.V0 = c.V0 - c.T0;
        mm.WriteU16(c.V1 + 0x16, (ushort)c.V0);
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x1A);
        c.A0 = mm.ReadU32(c.A3 + 0x160);
        c.V1 = c.S3 + c.S0;
        c.V0 = c.V0 + c.V1;
        mm.WriteU16(c.A0 + 0x18, (ushort)c.V0);
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x12);
        c.A0 = mm.ReadU32(c.A3 + 0x160);
        c.V1 = c.S2 + c.T1;
        c.V0 = c.V0 + c.V1;
        mm.WriteU16(c.A0 + 0x4, (ushort)c.V0);
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x16);
        c.V1 = mm.ReadU32(c.A3 + 0x160);
        c.V0 = c.V0 - c.T0;
        mm.WriteU16(c.V1 + 0x6, (ushort)c.V0);
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x1A);
        c.A0 = mm.ReadU32(c.A3 + 0x160);
        c.V1 = c.S3 - c.S0;
        c.V0 = c.V0 + c.V1;
        mm.WriteU16(c.A0 + 0x8, (ushort)c.V0);
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x12);
        c.V1 = mm.ReadU32(c.A3 + 0x160);
        c.A2 = c.A2 + c.T1;
        c.V0 = c.V0 + c.A2;
        mm.WriteU16(c.V1 + 0xC, (ushort)c.V0);
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x16);
        c.V1 = mm.ReadU32(c.A3 + 0x160);
        c.V0 = c.V0 - c.T0;
        mm.WriteU16(c.V1 + 0xE, (ushort)c.V0);
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x1A);
        c.V1 = mm.ReadU32(c.A3 + 0x160);
        c.A1 = c.A1 - c.S0;
        c.V0 = c.V0 + c.A1;
        mm.WriteU16(c.V1 + 0x10, (ushort)c.V0);
        c.V0 = 0x800C0000;
        c.V0 = c.V0 - 0x79C;
        // Halfword +0xA of that record is set as follows. The fixed object gets py-0x2E when the
        // global byte is 2 and the global halfword is 0x42 or 0x46, and py-0x22 when the byte is
        // 1. Every other case gets py-0xA.
        if (!(c.S1 != c.V0)) goto L_800537EC;
        c.V0 = 2;
        goto L_80053850;
    L_800537EC:
        c.V0 = 2;
        c.V1 = 0x800A0000;
        c.V1 = mm.ReadU8(c.V1 + 0x13D0);
        if (!(c.V1 != c.V0)) goto L_8005380C;
        c.V0 = 1;
        goto L_80053830;
    L_8005380C:
        c.V0 = 1;
        c.V1 = 0x800C0000;
        c.V1 = mm.ReadU16(c.V1 - 0x75C);
        c.V0 = 0x42;
        if (c.V1 != c.V0) {
            c.V0 = 0x46;
            if (c.V1 != c.V0) goto L_8005382C;
        }
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x16);
        c.V1 = mm.ReadU32(c.A3 + 0x160);
        c.V0 = c.V0 - 0x2E;
        goto L_8005384C;
    L_8005382C:
        c.V1 = 0x800A0000;
        c.V1 = mm.ReadU8(c.V1 + 0x13D0);
        c.V0 = 1;
    L_80053830:
        if (c.V1 != c.V0) goto L_80053840;
        c.V0 = c.S6 << 2;
        c.V0 = c.V0 + c.S1;
        c.V1 = (uint)(int)(short)mm.ReadU16(c.SP + 0x16);
        c.V0 = mm.ReadU32(c.V0 + 0x160);
        c.V1 = c.V1 - 0x22;
        mm.WriteU16(c.V0 + 0xA, (ushort)c.V1);
        goto L_8005385C;
    L_80053840:
        c.V0 = c.S6 << 2;
        c.V0 = c.V0 + c.S1;
        c.V1 = (uint)(int)(short)mm.ReadU16(c.SP + 0x16);
        c.V0 = mm.ReadU32(c.V0 + 0x160);
        c.V1 = c.V1 - 0xA;
        mm.WriteU16(c.V0 + 0xA, (ushort)c.V1);
        goto L_8005385C;
    L_80053850:
        c.V0 = (uint)(int)(short)mm.ReadU16(c.SP + 0x16);
        c.V1 = mm.ReadU32(c.A3 + 0x160);
        c.V0 = c.V0 - 0xA;
    L_8005384C:
        mm.WriteU16(c.V1 + 0xA, (ushort)c.V0);
    L_8005385C:
        c.V0 = 0xFFFF8000;
        c.V0 = c.S5 + c.V0;
        mm.WriteU16(c.S1 + 0x1F0, (ushort)c.V0);
        // Restores the saved registers and releases the 64-byte frame; no value is returned in V0.
        c.RA = mm.ReadU32(c.SP + 0x3C);
        c.S6 = mm.ReadU32(c.SP + 0x38);
        c.S5 = mm.ReadU32(c.SP + 0x34);
        c.S4 = mm.ReadU32(c.SP + 0x30);
        c.S3 = mm.ReadU32(c.SP + 0x2C);
        c.S2 = mm.ReadU32(c.SP + 0x28);
        c.S1 = mm.ReadU32(c.SP + 0x24);
        c.S0 = mm.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 64;
        return;
    }

}
