/*
 * Transforms three 8-byte vertices at A0+4, +12 and +20 into 16.16 camera space using a copy of
 * the GTE rotation and translation. It completes a parallelogram with P3 = P2 + P1 − P0, clips one
 * pair of parallel edges against the near value at GP+0x8C, and projects all four corners into the
 * halfword screen buffer at (word at GP+0x88)+0x60. V0 is 0 when the quad is rejected; otherwise
 * it is the integer part of a depth, either the nearest z or the mean z of the two clipped
 * corners. Side results go to globals: the chosen edge order at GP+0x90, a 0–31 clip fraction at
 * GP+0x3AC, a shallow-depth flag at GP+0x3C4, and an edge record at GP+0x3B0–0x3C8 that is kept
 * when its x is nearer 160 than the stored one. GTE control registers must already hold the
 * transform, and ReadGeomScreen supplies the projection distance.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025120(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Frame layout of the 0xC8 bytes: SP+0x10..0x3F hold four 12-byte camera points,
        // 0x40..0x5F the transform copy, 0x60 and 0x68 the saved arguments, 0x70 a corner index,
        // 0x78 the distance, 0x80 and 0x88 halfword flags, and 0xA0..0xC4 the saved registers.
        c.SP -= 0xC8U;
        mem.WriteU32(c.SP + 0xC4U, c.RA);
        mem.WriteU32(c.SP + 0xC0U, c.FP);
        mem.WriteU32(c.SP + 0xBCU, c.S7);
        mem.WriteU32(c.SP + 0xB8U, c.S6);
        mem.WriteU32(c.SP + 0xB4U, c.S5);
        mem.WriteU32(c.SP + 0xB0U, c.S4);
        mem.WriteU32(c.SP + 0xACU, c.S3);
        mem.WriteU32(c.SP + 0xA8U, c.S2);
        mem.WriteU32(c.SP + 0xA4U, c.S1);
        mem.WriteU32(c.SP + 0xA0U, c.S0);
        // A0 (the vertex record) and A1 are saved because the calls below clobber argument
        // registers. A nonzero A1 later lets a near clip enable the edge-record step.
        mem.WriteU32(c.SP + 0x60U, c.A0);
        mem.WriteU32(c.SP + 0x68U, c.A1);
        c.RA = 0x80025158;
        // V0 from ReadGeomScreen is shifted into 16.16 and kept at SP+0x78 as the projection
        // distance.
        Courier_Crisis_game.ReadGeomScreen(c, m);
        c.V1 = mem.ReadU32((c.GP + 0x88U));
        // SP+0x88 starts at 1 and is cleared once any corner projects strictly inside 0<x<320,
        // 0<y<256. SP+0x80 starts at 0 and becomes 1 only when a near clip happens with a nonzero
        // A1.
        c.T3 = 0x1U;
        mem.WriteU16(c.SP + 0x88U, (ushort)c.T3);
        c.T3 = mem.ReadU32(c.SP + 0x60U);
        // S2 tracks the smallest camera z. It starts at 0x7FFF0000, so the first z below that
        // value replaces it.
        c.S2 = 0x7FFF0000U;
        c.V0 <<= 16;
        mem.WriteU32(c.SP + 0x78U, c.V0);
        c.V0 = c.SP + 0x40U;
        mem.WriteU16(c.SP + 0x80U, (ushort)0);
        c.S0 = c.T3 + 0x4U;
        c.S1 = c.V1 + 0x60U;
        c.T4 = c.V0;
        // GTE control words 0–7 are copied to SP+0x40: halfwords 0x40–0x50 are the 3×3 rotation in
        // 4.12 fixed point, and words 0x54, 0x58 and 0x5C are the translation. This lets the loop
        // transform in plain integer math.
        c.T5 = (uint)Gte.ReadControl(0);
        c.T6 = (uint)Gte.ReadControl(1);
        mem.WriteU32(c.T4 + 0U, c.T5);
        mem.WriteU32(c.T4 + 0x4U, c.T6);
        c.T5 = (uint)Gte.ReadControl(2);
        c.T6 = (uint)Gte.ReadControl(3);
        c.T7 = (uint)Gte.ReadControl(4);
        mem.WriteU32(c.T4 + 0x8U, c.T5);
        mem.WriteU32(c.T4 + 0xCU, c.T6);
        mem.WriteU32(c.T4 + 0x10U, c.T7);
        c.T5 = (uint)Gte.ReadControl(5);
        c.T6 = (uint)Gte.ReadControl(6);
        c.T7 = (uint)Gte.ReadControl(7);
        mem.WriteU32(c.T4 + 0x14U, c.T5);
        mem.WriteU32(c.T4 + 0x18U, c.T6);
        mem.WriteU32(c.T4 + 0x1CU, c.T7);
        c.S3 = 0x0U;
        c.T2 = 0x0U;
        mem.WriteU16(c.GP + 0x3C4U, (ushort)0);
        // The loop makes three passes with T2 = 0, 12, 24. Each pass reads x, y, z halfwords (S0
        // steps 2, 2, then 4 to skip the pad) and writes a 12-byte point to SP+0x10+T2. Each
        // coordinate is row·v (12 fraction bits) shifted left 4 plus the translation shifted left
        // 16, giving 16.16. For example, row (4096,0,0), x = 100 and translation 0 give 409600 <<
        // 4 = 0x640000, which is 100.0.
        while (true) {
            Interrupts.Poll(c, m);
            c.A3 = (uint)(short)mem.ReadU16(c.S0 + 0U);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x40U);
            long result0 = (long)(int)c.A3 * (long)(int)c.V0;
            // LO and HI are filled as the MIPS multiply would leave them. Only LO is read, so each
            // product is truncated to 32 bits.
            c.LO = (uint)result0;
            c.HI = (uint)(result0 >> 32);
            c.S0 = c.S0 + 0x2U;
            c.A2 = (uint)(short)mem.ReadU16(c.S0 + 0U);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x42U);
            c.T1 = c.LO;
            long result1 = (long)(int)c.A2 * (long)(int)c.V0;
            c.LO = (uint)result1;
            c.HI = (uint)(result1 >> 32);
            c.S0 = c.S0 + 0x2U;
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 0U);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x44U);
            c.T0 = c.LO;
            long result2 = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)result2;
            c.HI = (uint)(result2 >> 32);
            c.V1 = mem.ReadU32(c.SP + 0x54U);
            c.A0 = c.SP + 0x10U;
            c.A0 = c.A0 + c.T2;
            c.V1 <<= 16;
            c.V0 = c.T1 + c.T0;
            c.S4 = c.LO;
            c.V0 = c.V0 + c.S4;
            c.V0 <<= 4;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 0U, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x46U);
            long result3 = (long)(int)c.A3 * (long)(int)c.V0;
            c.LO = (uint)result3;
            c.HI = (uint)(result3 >> 32);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x48U);
            c.T1 = c.LO;
            long result4 = (long)(int)c.A2 * (long)(int)c.V0;
            c.LO = (uint)result4;
            c.HI = (uint)(result4 >> 32);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x4AU);
            c.T0 = c.LO;
            long result5 = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)result5;
            c.HI = (uint)(result5 >> 32);
            c.V1 = mem.ReadU32(c.SP + 0x58U);
            c.V1 <<= 16;
            c.V0 = c.T1 + c.T0;
            c.S4 = c.LO;
            c.V0 = c.V0 + c.S4;
            c.V0 <<= 4;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 0x4U, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x4CU);
            long result6 = (long)(int)c.A3 * (long)(int)c.V0;
            c.LO = (uint)result6;
            c.HI = (uint)(result6 >> 32);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x4EU);
            c.A3 = c.LO;
            long result7 = (long)(int)c.A2 * (long)(int)c.V0;
            c.LO = (uint)result7;
            c.HI = (uint)(result7 >> 32);
            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x50U);
            c.A2 = c.LO;
            long result8 = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)result8;
            c.HI = (uint)(result8 >> 32);
            c.V1 = mem.ReadU32(c.SP + 0x5CU);
            c.S0 = c.S0 + 0x4U;
            c.V1 <<= 16;
            c.V0 = c.A3 + c.A2;
            c.T0 = c.LO;
            c.V0 = c.V0 + c.T0;
            c.V0 <<= 4;
            c.V1 = c.V0 + c.V1;
            // Only the third coordinate (z) feeds the running minimum in S2.
            c.V0 = ((int)c.V1 < (int)c.S2 ? 1U : 0U);
            if (c.V0 == 0U) {
                mem.WriteU32(c.A0 + 0x8U, c.V1);
            } else {
                mem.WriteU32(c.A0 + 0x8U, c.V1);
                c.S2 = c.V1;
            }
            c.S3 = c.S3 + 1U;
            c.V0 = ((int)c.S3 < 3 ? 1U : 0U);
            if (c.V0 == 0U) {
                break;
            }
            c.T2 = c.T2 + 0xCU;
        }
        c.T2 = c.T2 + 0xCU;
        // The fourth corner is P3 = P2 + (P1 − P0) per axis, stored at SP+0x34..0x3C. This makes
        // edges P0–P1 and P2–P3 parallel. Its z also joins the minimum.
        c.A0 = mem.ReadU32(c.SP + 0x1CU);
        c.A3 = mem.ReadU32(c.SP + 0x10U);
        c.V0 = mem.ReadU32(c.SP + 0x28U);
        c.A1 = mem.ReadU32(c.SP + 0x2CU);
        c.T0 = mem.ReadU32(c.SP + 0x14U);
        c.V1 = mem.ReadU32(c.SP + 0x20U);
        c.A2 = mem.ReadU32(c.SP + 0x24U);
        c.T1 = mem.ReadU32(c.SP + 0x18U);
        c.T2 = mem.ReadU32(c.SP + 0x30U);
        c.A0 = c.A0 - c.A3;
        c.V0 = c.V0 + c.A0;
        c.A1 = c.A1 - c.T0;
        c.V1 = c.V1 + c.A1;
        c.A2 = c.A2 - c.T1;
        c.T2 = c.T2 + c.A2;
        mem.WriteU32(c.SP + 0x34U, c.V0);
        c.V0 = ((int)c.T2 < (int)c.S2 ? 1U : 0U);
        mem.WriteU32(c.SP + 0x38U, c.V1);
        if (c.V0 == 0U) {
            mem.WriteU32(c.SP + 0x3CU, c.T2);
        } else {
            mem.WriteU32(c.SP + 0x3CU, c.T2);
            c.S2 = c.T2;
        }
        c.T3 = mem.ReadU32(c.SP + 0x60U);
        // Bit 0x10 of the halfword at A0+0x1A is copied to GP+0x92 as 1 or 0.
        c.V0 = (uint)mem.ReadU16(c.T3 + 0x1AU);
        c.V0 = c.V0 & 0x10U;
        if (c.V0 == 0U) {
            c.V0 = 0x1U;
        } else {
            c.V0 = 0x1U;
            mem.WriteU16(c.GP + 0x92U, (ushort)c.V0);
            goto L_80025490;
        }
        mem.WriteU16(c.GP + 0x92U, (ushort)0);
    L_80025490:
        c.V1 = mem.ReadU32(c.SP + 0x18U);
        c.V0 = mem.ReadU32(c.SP + 0x24U);
        c.V0 = ((int)c.V0 < (int)c.V1 ? 1U : 0U);
        if (c.V0 == 0U) {
            c.S7 = 0x2U;
        } else {
            c.S7 = 0x2U;
            c.S3 = 0x1U;
            mem.WriteU32(c.SP + 0x70U, 0x0U);
            mem.WriteU16(c.GP + 0x90U, (ushort)0);
            c.FP = 0x3U;
            goto L_800254B8;
        }
        c.S7 = 0x1U;
        c.S3 = 0x2U;
        c.T3 = 0x3U;
        c.FP = 0x0U;
        c.V0 = 0x1U;
        mem.WriteU32(c.SP + 0x70U, c.T3);
        mem.WriteU16(c.GP + 0x90U, (ushort)c.V0);
    L_800254B8:
        c.V0 = c.S3 << 1;
        c.V0 = c.V0 + c.S3;
        c.V0 <<= 2;
        c.A0 = c.SP + 0x10U;
        c.V0 = c.A0 + c.V0;
        c.V0 = mem.ReadU32(c.V0 + 0x8U);
        // The clip step is skipped unless P[S3].z is below the near value at GP+0x8C. If P[S3] and
        // P[S7] are both below it, the quad is rejected when P[SP+0x70] is below it too; P[FP] is
        // not part of that test.
        c.V1 = mem.ReadU32((c.GP + 0x8CU));
        c.V0 = ((int)c.V0 < (int)c.V1 ? 1U : 0U);
        if (c.V0 == 0U) {
            c.V0 = c.S7 << 1;
        } else {
            c.V0 = c.S7 << 1;
            c.V0 = c.V0 + c.S7;
            c.V0 <<= 2;
            c.V0 = c.A0 + c.V0;
            c.V0 = mem.ReadU32(c.V0 + 0x8U);
            c.V0 = ((int)c.V0 < (int)c.V1 ? 1U : 0U);
            if (c.V0 == 0U) {
                c.V0 = c.FP << 1;
            } else {
                c.V0 = c.FP << 1;
                c.T3 = mem.ReadU32(c.SP + 0x70U);
                c.V0 = c.T3 << 1;
                c.V0 = c.V0 + c.T3;
                c.V0 <<= 2;
                c.V0 = c.A0 + c.V0;
                c.V0 = mem.ReadU32(c.V0 + 0x8U);
                c.V0 = ((int)c.V0 < (int)c.V1 ? 1U : 0U);
                if (c.V0 != 0U) {
                    c.V0 = 0x0U;
                    goto L_80025008;
                }
                c.V0 = 0x0U;
                c.V0 = c.FP << 1;
            }
            // The actual clipping runs only when P[FP].z is also below the near value.
            c.V0 = c.V0 + c.FP;
            c.V0 <<= 2;
            c.S5 = c.SP + 0x10U;
            c.S4 = c.S5 + c.V0;
            c.V0 = mem.ReadU32(c.S4 + 0x8U);
            c.V1 = mem.ReadU32((c.GP + 0x8CU));
            c.V0 = ((int)c.V0 < (int)c.V1 ? 1U : 0U);
            if (c.V0 == 0U) {
                c.V0 = c.S3 << 1;
            } else {
                c.V0 = c.S3 << 1;
                c.V0 = c.V0 + c.S3;
                c.V0 <<= 2;
                c.S0 = c.S5 + c.V0;
                // This computes t1 = (near − P[S3].z) / (P[SP+0x70].z − P[S3].z) in 16.16 through
                // __divdi3. The dividend is sign-extended into A1:A0 and shifted left 16; the
                // divisor is sign-extended into A3:A2. For example, z from 8.0 to 40.0 with near
                // 16.0 gives 0x80000·65536 / 0x200000 = 0x4000, which is 0.25.
                c.T3 = mem.ReadU32(c.SP + 0x70U);
                c.T0 = mem.ReadU32(c.S0 + 0x8U);
                c.V0 = c.T3 << 1;
                c.V0 = c.V0 + c.T3;
                c.V0 <<= 2;
                c.S6 = c.S5 + c.V0;
                c.V0 = mem.ReadU32(c.S6 + 0x8U);
                c.V1 = c.V1 - c.T0;
                c.A0 = c.V1;
                c.A1 = (uint)((int)c.V1 >> 31);
                c.V0 = c.V0 - c.T0;
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                c.A1 <<= 16;
                c.V0 = c.A0 >> 16;
                c.A1 = c.A1 | c.V0;
                c.A0 <<= 16;
                c.RA = 0x800254D0;
                __divdi3(c, m);
                c.T3 = mem.ReadU32(c.SP + 0x68U);
                if (c.T3 == 0U) {
                    c.S2 = c.V0;
                } else {
                    c.S2 = c.V0;
                    c.T3 = 0x1U;
                    mem.WriteU16(c.SP + 0x80U, (ushort)c.T3);
                }
                // t2 is the same fraction for the edge from P[FP] toward P[S7].
                c.V1 = mem.ReadU32((c.GP + 0x8CU));
                c.T0 = mem.ReadU32(c.S4 + 0x8U);
                c.V0 = c.S7 << 1;
                c.V0 = c.V0 + c.S7;
                c.V0 <<= 2;
                c.S5 = c.S5 + c.V0;
                c.V0 = mem.ReadU32(c.S5 + 0x8U);
                c.V1 = c.V1 - c.T0;
                c.A0 = c.V1;
                c.A1 = (uint)((int)c.V1 >> 31);
                c.V0 = c.V0 - c.T0;
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                c.A1 <<= 16;
                c.V0 = c.A0 >> 16;
                c.A1 = c.A1 | c.V0;
                c.A0 <<= 16;
                c.RA = 0x80025530;
                __divdi3(c, m);
                c.A0 = c.V0;
                // Both edges are moved by the smaller of t1 and t2. The corner whose own fraction
                // was chosen gets z set exactly to the near value; the other gets an interpolated
                // z.
                c.V0 = ((int)c.A0 < (int)c.S2 ? 1U : 0U);
                if (c.V0 == 0U) {
                    c.V0 = mem.ReadU32(c.S6 + 0x0U);
                    c.V1 = mem.ReadU32(c.S0 + 0x0U);
                    c.V0 = c.V0 - c.V1;
                    // Each step computes a + ((b − a)·t >> 16), rebuilding bits 16..47 of the
                    // 64-bit product from LO >> 16 plus HI << 16. For example, b − a = 0x100000
                    // (16.0) with t = 0x4000 adds 0x40000 (4.0).
                    long result0 = (long)(int)c.V0 * (long)(int)c.S2;
                    c.LO = (uint)result0;
                    c.HI = (uint)(result0 >> 32);
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S0 + 0x0U, c.V0);
                    c.V0 = mem.ReadU32(c.S6 + 0x4U);
                    c.A0 = mem.ReadU32(c.S0 + 0x4U);
                    c.V0 = c.V0 - c.A0;
                    long result1 = (long)(int)c.V0 * (long)(int)c.S2;
                    c.LO = (uint)result1;
                    c.HI = (uint)(result1 >> 32);
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.V1 = mem.ReadU32((c.GP + 0x8CU));
                    c.V0 = c.V0 + c.A0;
                    mem.WriteU32(c.S0 + 0x4U, c.V0);
                    mem.WriteU32(c.S0 + 0x8U, c.V1);
                    c.V0 = mem.ReadU32(c.S5 + 0x0U);
                    c.V1 = mem.ReadU32(c.S4 + 0x0U);
                    c.V0 = c.V0 - c.V1;
                    long result2 = (long)(int)c.V0 * (long)(int)c.S2;
                    c.LO = (uint)result2;
                    c.HI = (uint)(result2 >> 32);
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S4 + 0x0U, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 0x4U);
                    c.V1 = mem.ReadU32(c.S4 + 0x4U);
                    c.V0 = c.V0 - c.V1;
                    long result3 = (long)(int)c.V0 * (long)(int)c.S2;
                    c.LO = (uint)result3;
                    c.HI = (uint)(result3 >> 32);
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S4 + 0x4U, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 0x8U);
                    c.V1 = mem.ReadU32(c.S4 + 0x8U);
                    c.V0 = c.V0 - c.V1;
                    long result4 = (long)(int)c.V0 * (long)(int)c.S2;
                    c.LO = (uint)result4;
                    c.HI = (uint)(result4 >> 32);
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S4 + 0x8U, c.V0);
                    // GP+0x3AC gets t·31 >> 16, which maps 0..1.0 onto 0..31. For example, t =
                    // 0x8000 (0.5) gives 0xF8000 >> 16 = 15.
                    c.V0 = c.S2 << 5;
                    c.V0 = c.V0 - c.S2;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    mem.WriteU16(c.GP + 0x3ACU, (ushort)c.V0);
                } else {
                    c.V0 = mem.ReadU32(c.S6 + 0x0U);
                    c.V1 = mem.ReadU32(c.S0 + 0x0U);
                    c.V0 = c.V0 - c.V1;
                    long result8 = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)result8;
                    c.HI = (uint)(result8 >> 32);
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S0 + 0x0U, c.V0);
                    c.V0 = mem.ReadU32(c.S6 + 0x4U);
                    c.V1 = mem.ReadU32(c.S0 + 0x4U);
                    c.V0 = c.V0 - c.V1;
                    long result9 = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)result9;
                    c.HI = (uint)(result9 >> 32);
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S0 + 0x4U, c.V0);
                    c.V0 = mem.ReadU32(c.S6 + 0x8U);
                    c.V1 = mem.ReadU32(c.S0 + 0x8U);
                    c.V0 = c.V0 - c.V1;
                    long result10 = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)result10;
                    c.HI = (uint)(result10 >> 32);
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S0 + 0x8U, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 0x0U);
                    c.V1 = mem.ReadU32(c.S4 + 0x0U);
                    c.V0 = c.V0 - c.V1;
                    long result11 = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)result11;
                    c.HI = (uint)(result11 >> 32);
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S4 + 0x0U, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 0x4U);
                    c.V1 = mem.ReadU32(c.S4 + 0x4U);
                    c.V0 = c.V0 - c.V1;
                    long result12 = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)result12;
                    c.HI = (uint)(result12 >> 32);
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = mem.ReadU32((c.GP + 0x8CU));
                    mem.WriteU32(c.S4 + 0x4U, c.V0);
                    c.V0 = c.A0 << 5;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    mem.WriteU16(c.GP + 0x3ACU, (ushort)c.V0);
                    mem.WriteU32(c.S4 + 0x8U, c.V1);
                }
                // After clipping, S2 becomes the average of P[S3].z and P[FP].z instead of the
                // minimum.
                c.V1 = c.S3 << 1;
                c.V1 = c.V1 + c.S3;
                c.V1 <<= 2;
                c.A0 = c.SP + 0x10U;
                c.V1 = c.A0 + c.V1;
                c.V0 = c.FP << 1;
                c.V0 = c.V0 + c.FP;
                c.V0 <<= 2;
                c.A0 = c.A0 + c.V0;
                c.V0 = mem.ReadU32(c.V1 + 0x8U);
                c.V1 = mem.ReadU32(c.A0 + 0x8U);
                c.V0 = c.V0 + c.V1;
                c.S2 = (uint)((int)c.V0 >> 1);
            }
        }
        // The projection pass covers all four corners with A1 = 0, 12, 24, 36, and A2 = distance
        // << 20. Any z of 0xFFFFF or less (below 16.0) rejects the quad.
        c.T3 = mem.ReadU32(c.SP + 0x78U);
        c.S3 = 0x0U;
        c.A1 = 0x0U;
        c.A2 = c.T3 << 4;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = c.SP + 0x10U;
            c.A0 = c.V0 + c.A1;
            c.V1 = mem.ReadU32(c.A0 + 0x8U);
            c.V0 = 0xFFFFU + 0xF0000U;
            c.V0 = ((int)c.V0 < (int)c.V1 ? 1U : 0U);
            if (c.V0 == 0U) {
                c.V1 = (uint)((int)c.V1 >> 0xC);
                goto L_800252BC;
            }
            // For accepted z the divisor z >> 12 is at least 256. The quotient (distance << 20) /
            // (z >> 12) is a 16.16 scale.
            c.V1 = (uint)((int)c.V1 >> 0xC);
            c.T3 = mem.ReadU32(c.A0 + 0x0U);
            if (c.V1 != 0) {
                if (c.A2 == unchecked((uint)(int)-2147483648) && c.V1 == unchecked((uint)-1)) {
                    c.LO = unchecked((uint)-2147483648);
                    c.HI = 0x0U;
                } else {
                    c.LO = (uint)((int)c.A2 / (int)c.V1);
                    c.HI = (uint)((int)c.A2 % (int)c.V1);
                }
            }
            if (c.V1 == 0U) {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFU;
            if (c.V1 != c.At) {
                c.At = unchecked((uint)(int)-2147483648);
            } else {
                c.At = unchecked((uint)(int)-2147483648);
                if (c.A2 == c.At) {
                    Bios.Break(c, m);
                }
            }
            // Screen x is (scale·x >> 16 >> 16) + 160, and y uses the same formula, also adding
            // 160. For example, distance 256, z 512.0 and x 100.0 give scale 0x10000000 / 0x2000 =
            // 0x8000, so x = 50 + 160 = 210.
            c.V1 = c.LO;
            long result0 = (long)(int)c.V1 * (long)(int)c.T3;
            c.LO = (uint)result0;
            c.HI = (uint)(result0 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 <<= 16;
            c.V0 = c.T4 + c.T5;
            c.A0 = mem.ReadU32(c.A0 + 0x4U);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 + 0xA0U;
            mem.WriteU16(c.GP + 0x954U, (ushort)c.V0);
            long result1 = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)result1;
            c.HI = (uint)(result1 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 <<= 16;
            c.V0 = c.T4 + c.T5;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 + 0xA0U;
            mem.WriteU16(c.GP + 0x958U, (ushort)c.V0);
            // Reading the halfword back and shifting it left 16 tests its sign as a 16-bit value,
            // so every check sees the truncated screen coordinate.
            c.V0 = mem.ReadU16((c.GP + 0x954U));
            c.V0 <<= 16;
            if ((int)c.V0 > 0) {
                c.V0 = mem.ReadU16((c.GP + 0x954U));
                c.V0 <<= 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = ((int)c.V0 < 0x140 ? 1U : 0U);
                if (c.V0 != 0U) {
                    c.V0 = mem.ReadU16((c.GP + 0x958U));
                    c.V0 <<= 16;
                    if ((int)c.V0 > 0) {
                        c.V0 = mem.ReadU16((c.GP + 0x958U));
                        c.V0 <<= 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = ((int)c.V0 < 0x100 ? 1U : 0U);
                        if (c.V0 != 0U) {
                            mem.WriteU16(c.SP + 0x88U, (ushort)0);
                        }
                    }
                }
            }
            // A corner with x ≥ 1024, y ≥ 1024, x < −1024 or y < −768 rejects the whole quad.
            c.V0 = mem.ReadU16((c.GP + 0x954U));
            c.V0 <<= 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 0x400 ? 1U : 0U);
            if (c.V0 == 0U) {
                c.V0 = 0x0U;
                goto L_80025008;
            }
            c.V0 = 0x0U;
            c.V0 = mem.ReadU16((c.GP + 0x958U));
            c.V0 <<= 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 0x400 ? 1U : 0U);
            if (c.V0 == 0U) {
                c.V0 = 0x0U;
                goto L_80025008;
            }
            c.V0 = 0x0U;
            c.V0 = mem.ReadU16((c.GP + 0x954U));
            c.V0 <<= 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < -1024 ? 1U : 0U);
            if (c.V0 != 0U) {
                c.V0 = 0x0U;
                goto L_80025008;
            }
            c.V0 = 0x0U;
            c.V0 = mem.ReadU16((c.GP + 0x958U));
            c.V0 <<= 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < -768 ? 1U : 0U);
            if (c.V0 != 0U) {
                c.V0 = 0x0U;
                goto L_80025008;
            }
            c.V0 = 0x0U;
            c.V0 = mem.ReadU16((c.GP + 0x954U));
            // Surviving corners are appended as x,y halfword pairs, 4 bytes per corner, which is
            // the same layout func_80024A88 writes at offsets 96–111.
            mem.WriteU16(c.S1 + 0x0U, (ushort)c.V0);
            c.V0 = mem.ReadU16((c.GP + 0x958U));
            c.S1 = c.S1 + 0x2U;
            mem.WriteU16(c.S1 + 0x0U, (ushort)c.V0);
            c.S1 = c.S1 + 0x2U;
            c.S3 = c.S3 + 1U;
            c.V0 = ((int)c.S3 < 4 ? 1U : 0U);
            if (c.V0 == 0U) {
                break;
            }
            c.A1 = c.A1 + 0xCU;
        }
        c.A1 = c.A1 + 0xCU;
        // S1 steps back to buffer+0x60. As in func_80024A88, x0 not less than x1 rejects only when
        // the halfwords at A0+6 and A0+0x16 differ.
        c.S1 = c.S1 - 0x10U;
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x0U);
        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x4U);
        c.V0 = ((int)c.V0 < (int)c.V1 ? 1U : 0U);
        if (c.V0 == 0U) {
            c.T3 = mem.ReadU32(c.SP + 0x60U);
            c.V1 = (uint)(short)mem.ReadU16(c.T3 + 0x6U);
            c.V0 = (uint)(short)mem.ReadU16(c.T3 + 0x16U);
            if (c.V1 != c.V0) {
                c.V0 = 0x0U;
                goto L_80025008;
            }
            c.V0 = 0x0U;
        }
        // With any corner strictly on screen, control goes to the edge-record step. Otherwise the
        // quad is kept only if corner 1's y is at most 0, corner 3's y is at least 256, and corner
        // SP+0x70's x is at most 320. That x is read as an unsigned halfword, so negatives count
        // as large.
        c.V0 = mem.ReadU16(c.SP + 0x88U);
        if (c.V0 == 0U) {
            goto L_800259D0;
        }
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x6U);
        if ((int)c.V0 > 0) {
            c.V0 = 0x0U;
            goto L_80025008;
        }
        c.V0 = 0x0U;
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0xEU);
        c.V0 = ((int)c.V0 < 0x100 ? 1U : 0U);
        if (c.V0 != 0U) {
            c.V0 = 0x0U;
            goto L_80025008;
        }
        c.V0 = 0x0U;
        c.T3 = mem.ReadU32(c.SP + 0x70U);
        c.V0 = c.T3 << 2;
        c.V0 = c.V0 + c.S1;
        c.V0 = mem.ReadU16(c.V0 + 0x0U);
        c.V0 = (uint)((int)c.V0 < 0x141 ? 1U : 0U);
        if (c.V0 != 0U) {
            goto L_800259D0;
        }
    L_800252BC:
        c.V0 = 0x0U;
        goto L_80025008;
    L_800259D0:
        c.V0 = mem.ReadU16(c.SP + 0x80U);
        if (c.V0 == 0U) {
            c.V0 = 0xC70000U;
        } else {
            c.V0 = 0xC70000U;
            // A nonzero GP+0x90 selects corners 0 and 2 (+0..+0xA) and type 1; zero selects
            // corners 1 and 3 (+4..+0xE) and type 2. Nothing is recorded when the two y values are
            // equal, the second y is not positive, or the first y is 256 or more.
            c.V0 = (uint)(short)mem.ReadU16((c.GP + 0x90U));
            if (c.V0 != 0U) {
                c.T0 = (uint)(short)mem.ReadU16(c.S1 + 0x2U);
                c.T1 = (uint)(short)mem.ReadU16(c.S1 + 0xAU);
                if (c.T0 == c.T1) {
                    goto L_800254D0;
                }
                if ((int)c.T1 <= 0) {
                    c.V0 = ((int)c.T0 < 0x100 ? 1U : 0U);
                    goto L_800254D0;
                }
                c.V0 = ((int)c.T0 < 0x100 ? 1U : 0U);
                if (c.V0 == 0U) {
                    c.V0 = c.T0 << 16;
                    goto L_800254D0;
                }
                // This computes t = (ya − 128) / (ya − yb) in 16.16, then x = xb + (t·(xb − xa) >>
                // 16). For example, ya = 64, yb = 192, xa = 100, xb = 140 give t = 0x8000 and x =
                // 140 + 20 = 160.
                c.V0 = c.T0 << 16;
                c.V1 = 0xFF800000U;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 31);
                c.V0 = c.T0 - c.T1;
                c.V0 <<= 16;
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                c.A1 <<= 16;
                c.V0 = c.A0 >> 16;
                c.A1 = c.A1 | c.V0;
                c.A0 <<= 16;
                c.RA = 0x80025A50;
                __divdi3(c, m);
                c.A1 = (uint)(short)mem.ReadU16(c.S1 + 0x8U);
                c.A0 = (uint)(short)mem.ReadU16(c.S1 + 0x0U);
                c.A0 = c.A1 - c.A0;
                long result0 = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)result0;
                c.HI = (uint)(result0 >> 32);
                c.V1 = (uint)(short)mem.ReadU16((c.GP + 0x3C0U));
                c.T3 = c.LO;
                c.V0 = (uint)((int)c.T3 >> 16);
                c.A1 = c.A1 + c.V0;
                mem.WriteU16(c.GP + 0x954U, (ushort)c.A1);
                c.V0 = mem.ReadU16((c.GP + 0x954U));
                // The new x replaces the record only if |x − 160| is smaller than |GP+0x3C0 −
                // 160|. A tie keeps the old record.
                c.V1 = c.V1 - 0xA0U;
                if ((int)c.V1 < 0) {
                    c.V1 = 0x0U - c.V1;
                }
                c.V0 <<= 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 - 0xA0U;
                if ((int)c.V0 < 0) {
                    c.V0 = 0x0U - c.V0;
                }
                c.V0 = ((int)c.V0 < (int)c.V1 ? 1U : 0U);
                if (c.V0 == 0U) {
                    c.V0 = 0xC70000U;
                    goto L_800255B8;
                }
                c.V0 = 0xC70000U;
                c.V1 = mem.ReadU16(c.S1 + 0x0U);
                c.A0 = mem.ReadU16(c.S1 + 0x2U);
                c.A1 = mem.ReadU16(c.S1 + 0x8U);
                c.A2 = mem.ReadU16(c.S1 + 0xAU);
                c.A3 = mem.ReadU16((c.GP + 0x954U));
                c.V0 = 0x1U;
            } else {
                c.T0 = (uint)(short)mem.ReadU16(c.S1 + 0x6U);
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0xEU);
                if (c.T0 == c.V1) {
                    c.V0 = 0xC70000U;
                    goto L_800255B8;
                }
                c.V0 = 0xC70000U;
                if ((int)c.V1 <= 0) {
                    c.V0 = ((int)c.T0 < 0x100 ? 1U : 0U);
                    goto L_800254D0;
                }
                c.V0 = ((int)c.T0 < 0x100 ? 1U : 0U);
                if (c.V0 == 0U) {
                    c.V0 = c.T0 - c.V1;
                    goto L_800254D0;
                }
                c.V0 = c.T0 - c.V1;
                c.V0 <<= 16;
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x6U);
                c.A2 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 31);
                c.V0 = 0xFF800000U;
                c.V1 <<= 16;
                c.V1 = c.V1 + c.V0;
                c.A0 = c.V1;
                c.A1 = (uint)((int)c.V1 >> 31);
                c.A1 <<= 16;
                c.V0 = c.A0 >> 16;
                c.A1 = c.A1 | c.V0;
                c.A0 <<= 16;
                c.RA = 0x80025B28;
                __divdi3(c, m);
                c.A1 = (uint)(short)mem.ReadU16(c.S1 + 0xCU);
                c.A0 = (uint)(short)mem.ReadU16(c.S1 + 0x4U);
                c.A0 = c.A1 - c.A0;
                long result0 = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)result0;
                c.HI = (uint)(result0 >> 32);
                c.V1 = (uint)(short)mem.ReadU16((c.GP + 0x3C0U));
                c.T3 = c.LO;
                c.V0 = (uint)((int)c.T3 >> 16);
                c.A1 = c.A1 + c.V0;
                mem.WriteU16(c.GP + 0x954U, (ushort)c.A1);
                c.V0 = mem.ReadU16((c.GP + 0x954U));
                c.V1 = c.V1 - 0xA0U;
                if ((int)c.V1 < 0) {
                    c.V1 = 0x0U - c.V1;
                }
                c.V0 <<= 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 - 0xA0U;
                if ((int)c.V0 < 0) {
                    c.V0 = 0x0U - c.V0;
                }
                c.V0 = ((int)c.V0 < (int)c.V1 ? 1U : 0U);
                if (c.V0 == 0U) {
                    c.V0 = 0xC70000U;
                    goto L_800255B8;
                }
                c.V0 = 0xC70000U;
                c.V1 = mem.ReadU16(c.S1 + 0x4U);
                c.A0 = mem.ReadU16(c.S1 + 0x6U);
                c.A1 = mem.ReadU16(c.S1 + 0xCU);
                c.A2 = mem.ReadU16(c.S1 + 0xEU);
                c.A3 = mem.ReadU16((c.GP + 0x954U));
                c.V0 = 0x2U;
            }
            // The record is written as GP+0x3C8 = edge type, GP+0x3B0..0x3BC = the two endpoints'
            // x and y, and GP+0x3C0 = the new x that later calls compare against.
            mem.WriteU16((c.GP + 0x3C8U), (ushort)c.V0);
            mem.WriteU16((c.GP + 0x3B0U), (ushort)c.V1);
            mem.WriteU16((c.GP + 0x3B4U), (ushort)c.A0);
            mem.WriteU16((c.GP + 0x3B8U), (ushort)c.A1);
            mem.WriteU16((c.GP + 0x3BCU), (ushort)c.A2);
            mem.WriteU16((c.GP + 0x3C0U), (ushort)c.A3);
        L_800254D0:
            c.V0 = 0xC70000U;
        }
    L_800255B8:
        c.V0 = c.V0 | 0xFFFFU;
        c.V0 = ((int)c.V0 < (int)c.S2 ? 1U : 0U);
        if (c.V0 != 0U) {
            c.V0 = (uint)((int)c.S2 >> 16);
        } else {
            c.V0 = (uint)((int)c.S2 >> 16);
            c.V0 = 0x1U;
            mem.WriteU16((c.GP + 0x3C4U), (ushort)c.V0);
            c.V0 = (uint)((int)c.S2 >> 16);
        }
    L_80025008:
        c.RA = mem.ReadU32(c.SP + 0xC4U);
        c.FP = mem.ReadU32(c.SP + 0xC0U);
        c.S7 = mem.ReadU32(c.SP + 0xBCU);
        c.S6 = mem.ReadU32(c.SP + 0xB8U);
        c.S5 = mem.ReadU32(c.SP + 0xB4U);
        c.S4 = mem.ReadU32(c.SP + 0xB0U);
        c.S3 = mem.ReadU32(c.SP + 0xACU);
        c.S2 = mem.ReadU32(c.SP + 0xA8U);
        c.S1 = mem.ReadU32(c.SP + 0xA4U);
        c.S0 = mem.ReadU32(c.SP + 0xA0U);
        c.SP = c.SP + 0xC8U;
        return;
    }
}
