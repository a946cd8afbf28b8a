/*
 * Updates the record found at offset 12 of the third argument (kept in S1). It moves the record's
 * words at 76/84 and sometimes 64/72 toward targets built from the globals at
 * 0x800BF874..0x800BF888 and 0x800A1954. It also applies rsin/rcos offsets that depend on a byte
 * counter at GP+0xB50. The body works as a MIPS-style routine: it saves RA and S0–S7 in a 144-byte
 * frame at c.SP, passes arguments in A0–A3, reads results from V0, and restores the same registers
 * at L_14. Results of func_80013B64 are used as divisors and are compared with 2, 25, 265 and the
 * window 11..59 to choose between direct copies, clamped steps and blended targets. Along the way
 * it rolls countdowns at offsets 152 and 156, sets bit 0 of the words at 136 and at S6+16,
 * refreshes the fields at 68, 102 and 106 and the word at 44 of a linked record, and may write 8
 * to the halfword at 160.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006E968(CpuContext c, IMemory m)
    {
        // m is cast to PSMemory, so any other IMemory implementation throws InvalidCastException
        // here.
        PSMemory a = (PSMemory)m;
        // Reserves a 144-byte frame: offsets 104..136 hold the saved S0–S7 and RA, and offsets
        // 16..100 hold scratch values built below. Every path ends at L_14, which restores these
        // registers and releases the frame.
        c.SP -= 144;
        a.WriteU32(c.SP + 128, (uint)c.S6);
        // The third argument moves into S6 because A2 is reused as an argument register for the
        // first call; S6 is needed again later to set bit 0 of the word at S6+16.
        c.S6 = c.A2;
        a.WriteU32(c.SP + 136, (uint)c.RA);
        a.WriteU32(c.SP + 132, (uint)c.S7);
        a.WriteU32(c.SP + 124, (uint)c.S5);
        a.WriteU32(c.SP + 120, (uint)c.S4);
        a.WriteU32(c.SP + 116, (uint)c.S3);
        a.WriteU32(c.SP + 112, (uint)c.S2);
        a.WriteU32(c.SP + 108, (uint)c.S1);
        a.WriteU32(c.SP + 104, (uint)c.S0);
        // S1 keeps the record pointer for the rest of the method; nearly every field access below
        // is relative to it.
        c.S1 = a.ReadU32(c.S6 + 12);
        // Base 0x800C0000 minus 0x78C addresses the word at 0x800BF874. The same base with -0x784,
        // -0x780 and -0x778 reaches 0x800BF87C, 0x800BF880 and 0x800BF888, and these four globals
        // are reread many times below.
        c.A2 = 0x800C0000u;
        c.A2 = a.ReadU32((uint)(int)(c.A2 - 0x78Cu));
        c.A3 = 0x800C0000u;
        c.A3 = a.ReadU32((uint)(int)(c.A3 - 0x784u));
        c.A0 = a.ReadU32((uint)(int)(c.S1 + 64));
        c.A1 = a.ReadU32((uint)(int)(c.S1 + 72));
        c.RA = 0x8006E9B8u;
        // First call, with the record's words at 64 and 72 and the globals at
        // 0x800BF874/0x800BF87C; its V0 result is copied into S2 a few lines later, after
        // unrelated loads.
        func_80013B64(c, m);
        // Follows the pointer at offset 124 and reads its word at 12. Only the low two bits are
        // kept at SP+100; near the end they are compared with 1 to decide whether the second half
        // of the method runs.
        c.V1 = a.ReadU32((uint)(int)(c.S1 + 124));
        c.V1 = a.ReadU32((uint)(int)(c.V1 + 12));
        a.WriteU32(c.SP + 96, (uint)c.V1);
        c.V1 = a.ReadU32(c.SP + 96);
        c.T3 = 0x800A0000u;
        c.T3 = a.ReadU32((uint)(int)(c.T3 + 0x16D8u));
        c.S2 = (uint)c.V0;
        c.T2 = 0xCCCCu;
        c.V1 = c.V1 & 3;
        a.WriteU32(c.SP + 100, (uint)c.V1);
        // Signed 32x32→64 multiply of 0xCCCC by the word at 0x800A16D8. Joining LO>>16 with HI<<16
        // keeps bits 16..47, which is the product shifted right 16 (a 16.16 fixed-point multiply).
        // Example: a word of 0x10000 gives S5 = 0xCCCC.
        long lotemp = (long)((int)c.T2) * (long)((int)c.T3);
        c.LO = (uint)lotemp;
        c.HI = (uint)(lotemp >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        // S5 is compared against S7 later to choose the step size for moving the words at 76 and
        // 84.
        c.S5 = c.T4 + c.T5;
        c.A0 = a.ReadU32((uint)(int)(c.S1 + 76));
        c.A1 = a.ReadU32((uint)(int)(c.S1 + 84));
        c.A2 = 0;
        c.A3 = 0;
        c.RA = 0x8006EA14u;
        // Second call, with the words at 76 and 84 and zeros for the other two arguments; its
        // result shifted left 16 becomes S7.
        func_80013B64(c, m);
        // Offset 152 is a countdown. While it is non-zero it is decremented and S5 keeps the
        // 0xCCCC-scaled value. At zero it stays zero and S5 is recomputed with 0x4CCC instead, so
        // a word of 0x10000 yields 0x4CCC.
        c.V1 = a.ReadU32((uint)(int)(c.S1 + 152));
        if (c.V1 != 0)
        {
            // S7 is set the same way on both branches; only S5 and the countdown differ.
            c.S7 = (uint)(c.V0 << 16);
        }
        else
        {
            c.S7 = (uint)(c.V0 << 16);
            c.T2 = 0x4CCCu;
            c.T3 = 0x800A0000u;
            c.T3 = a.ReadU32((uint)(int)(c.T3 + 0x16D8u));
            long lotemp1 = (long)((int)c.T2) * (long)((int)c.T3);
            c.LO = (uint)lotemp1;
            c.HI = (uint)(lotemp1 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.S5 = c.T4 + c.T5;
            goto L_0;
        }
        c.V0 = (uint)(c.V1 - 1);
        a.WriteU32(c.S1 + 152, c.V0);
        L_0:
        c.V0 = a.ReadU32((uint)(int)(c.S1 + 156));
        if (c.V0 != 0)
        {
            c.A0 = 13;
        }
        else
        {
            c.A0 = 13;
            c.A1 = c.S2;
            c.A2 = 0;
            c.A3 = 0;
            c.RA = 0x8006EA7Cu;
            func_8007D018(c, m);
            c.RA = 0x8006EA84u;
            func_80084DF8(c, m);
            // The 6-bit mask bounds the reseed to 25..88 (0 + 0x19 up to 0x3F + 0x19). The
            // decrement that follows leaves 24..87.
            c.V0 = c.V0 & 0x3F;
            c.V0 = (uint)((int)c.V0 + (int)0x19);
            a.WriteU32((uint)(int)(c.S1 + 156), c.V0);
        }
        // The byte at GP+0xB50 is a counter raised by one on each call. Because it is stored back
        // as a byte, it wraps from 255 to 0. The new value picks the rsin/rcos offsets and the
        // parity branches below.
        c.V1 = a.ReadU8(c.GP + 0xB50u);
        c.V0 = a.ReadU32((uint)(int)(c.S1 + 156));
        c.A2 = a.ReadU32((uint)(int)(c.S1 + 76));
        c.V1 = (uint)((int)c.V1 + 1);
        c.V0 = (uint)((int)c.V0 - 1);
        a.WriteU32(c.S1 + 156, c.V0);
        // Takes the absolute value of the word at 76. A2 still holds the signed value, which
        // becomes the third argument if the far branch is taken.
        if ((int)c.A2 >= 0)
        {
            c.V0 = c.A2;
        }
        else
        {
            c.V0 = c.A2;
            c.V0 = (uint)(0 - (int)c.V0);
        }
        a.WriteU8(c.GP + 0xB50u, (byte)c.V1);
        // If |word 76| or |word 84| exceeds 0x30000, func_80025C64 gets (0, 0, word 76, word 84).
        // Otherwise it gets the words at 64/72 and the globals at 0x800BF874/0x800BF87C. Example:
        // a value of exactly 0x30000 is not greater, so the second test still runs.
        c.V1 = 0x30000u;
        c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = a.ReadU32((uint)(int)(c.S1 + 84));
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)(0 - (int)c.V0);
            }
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            if (c.V0 == 0)
            {
                goto L_1;
            }
        }
        c.A3 = a.ReadU32((uint)(int)(c.S1 + 84));
        c.A0 = 0;
        c.A1 = 0;
        goto L_2;
        L_1:
        c.A0 = a.ReadU32((uint)(int)(c.S1 + 64));
        c.A1 = a.ReadU32((uint)(int)(c.S1 + 72));
        c.A2 = 0x800C0000u;
        c.A2 = a.ReadU32((uint)(int)(c.A2 - 0x78Cu));
        c.A3 = 0x800C0000u;
        c.A3 = a.ReadU32((uint)(int)(c.A3 - 0x784u));
        L_2:
        c.RA = 0x8006EB18u;
        func_80025C64(c, m);
        // Only the low 16 bits of the result are kept in S4; near the end S4 shifted left 13 is
        // written to the linked record.
        c.S4 = c.V0 & 0xFFFF;
        c.V0 = 0x800A0000u;
        c.V0 = a.ReadU32((uint)(int)(c.V0 + 0x1954u));
        c.A0 = 0x800C0000u;
        c.A0 = a.ReadU32((uint)(int)(c.A0 - 0x780u));
        // Adding the sign bit before the arithmetic shift halves the word at 0x800A1954, rounding
        // toward zero. For example, 7 gives 3 and -7 gives -3, whereas a plain shift would give
        // -4.
        c.V1 = (uint)c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        // S0 and S3 become the globals at 0x800BF874 and 0x800BF87C plus the globals at 0x800BF880
        // and 0x800BF888 times that half value. Only the low 32 bits (LO) of each product are
        // used.
        long lotemp2 = (long)((int)c.A0) * (long)((int)c.V0);
        c.LO = (uint)lotemp2;
        c.HI = (uint)(lotemp2 >> 32);
        c.V1 = 0x800C0000u;
        c.V1 = a.ReadU32((uint)(int)(c.V1 - 0x778u));
        c.A1 = c.LO;
        long lotemp3 = (long)((int)c.V1) * (long)((int)c.V0);
        c.LO = (uint)lotemp3;
        c.HI = (uint)(lotemp3 >> 32);
        c.V0 = 0x800C0000u;
        c.V0 = a.ReadU32((uint)(int)(c.V0 - 0x78Cu));
        // A0 rereads the counter byte after its incremented value was stored.
        c.A0 = a.ReadU8(c.GP + 0xB50u);
        c.V1 = 0x800C0000u;
        c.V1 = a.ReadU32((uint)(int)(c.V1 - 0x784u));
        c.S0 = (uint)(c.V0 + c.A1);
        // Counter values 0..3 use offset 0x471C with a multiplier of 29×counter (odd) or
        // 29×(counter−1) (even). Values 4 and up use offset 0x671C with 34×counter. Odd counters
        // add the offset to the halfword at 0x800A1790 and even counters subtract it.
        c.V0 = (c.A0 < 4u) ? 1u : 0u;
        c.T0 = c.LO;
        if (c.V0 == 0)
        {
            c.S3 = (uint)(c.V1 + c.T0);
        }
        else
        {
            c.S3 = (uint)(c.V1 + c.T0);
            c.V0 = c.A0 & 1;
            if (c.V0 != 0)
            {
                c.A0 = 0x800A0000u;
                // The halfword at 0x800A1790 is sign-extended and reloaded before each call. After
                // the offset is applied it is shifted right 4 and passed to rsin/rcos in A0.
                c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
                c.A0 = c.A0 + 0x471Cu;
                c.A0 = (uint)((int)c.A0 >> 4);
                c.RA = 0x8006EBA0u;
                rsin(c, m);
                c.A0 = a.ReadU8(c.GP + 0xB50u);
                c.V0 = c.V0 << 4;
                // (A0<<3) − A0 = 7×A0, then <<2 = 28×A0, then + A0 = 29×A0, so counter 3 gives 87.
                c.V1 = c.A0 << 3;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.A0;
                // (rsin<<4) × multiplier keeps bits 16..47; shifting that left 16 again keeps only
                // its low 16 bits, now in the upper half. Example: 0x8000 × 29 = 0xE8000, >>16 =
                // 0xE, so S0 drops by 0xE0000.
                long lotemp4 = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = (uint)lotemp4;
                c.HI = (uint)(lotemp4 >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V0 = c.T4 + c.T5;
                c.A0 = 0x800A0000u;
                c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
                c.V0 = c.V0 << 16;
                c.S0 = c.S0 - c.V0;
                c.A0 = c.A0 + 0x471Cu;
                c.A0 = (uint)((int)c.A0 >> 4);
                c.RA = 0x8006EBECu;
                // rcos on the same angle sets up V0 and V1 for S3; the scale-and-subtract for S3
                // is shared at L_3.
                rcos(c, m);
                c.A0 = a.ReadU8(c.GP + 0xB50u);
                c.V0 = c.V0 << 4;
                c.V1 = c.A0 << 3;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.A0;
                goto L_3;
            }
            c.A0 = 0x800A0000u;
            c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
            c.A0 = c.A0 - 0x471Cu;
            c.A0 = (uint)((int)c.A0 >> 4);
            c.RA = 0x8006EC20u;
            rsin(c, m);
            c.A0 = a.ReadU8(c.GP + 0xB50u);
            c.V0 = c.V0 << 4;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A0;
            // Even counters below 4 use 29×(counter−1). Counter 2 gives 29, and counter 0, which
            // occurs only after the byte wraps, gives −29 and so reverses the offset.
            c.V1 = (uint)((int)c.V1 - (int)0x1D);
            long lotemp5 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = (uint)lotemp5;
            c.HI = (uint)(lotemp5 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V0 = c.T4 + c.T5;
            c.A0 = 0x800A0000u;
            c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
            c.V0 = c.V0 << 16;
            c.S0 = c.S0 - c.V0;
            c.A0 = c.A0 - 0x471Cu;
            c.A0 = (uint)((int)c.A0 >> 4);
            c.RA = 0x8006EC70u;
            rcos(c, m);
            c.A0 = a.ReadU8(c.GP + 0xB50u);
            c.V0 = c.V0 << 4;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A0;
            c.V1 = (uint)((int)c.V1 - (int)0x1D);
            goto L_3;
        }
        c.V0 = c.A0 & 1;
        if (c.V0 != 0)
        {
            c.A0 = 0x800A0000u;
            c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
            c.A0 = c.A0 + 0x671Cu;
            c.A0 = (uint)((int)c.A0 >> 4);
            c.RA = 0x8006ECB4u;
            rsin(c, m);
            c.A0 = a.ReadU8(c.GP + 0xB50u);
            c.V0 = c.V0 << 4;
            // (A0<<4) + A0 = 17×A0, then <<1 = 34×A0, so counter 4 gives 136.
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 1;
            long lotemp6 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = (uint)lotemp6;
            c.HI = (uint)(lotemp6 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V0 = c.T4 + c.T5;
            c.A0 = 0x800A0000u;
            c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
            c.V0 = c.V0 << 16;
            c.S0 = c.S0 - c.V0;
            c.A0 = c.A0 + 0x671Cu;
        }
        else
        {
            c.A0 = 0x800A0000u;
            c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
            c.A0 = c.A0 - 0x671Cu;
            c.A0 = (uint)((int)c.A0 >> 4);
            c.RA = 0x8006ED10u;
            rsin(c, m);
            c.A0 = a.ReadU8(c.GP + 0xB50u);
            c.V0 = c.V0 << 4;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 1;
            long lotemp7 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = (uint)lotemp7;
            c.HI = (uint)(lotemp7 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V0 = c.T4 + c.T5;
            c.A0 = 0x800A0000u;
            c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
            c.V0 = c.V0 << 16;
            c.S0 = c.S0 - c.V0;
            c.A0 = c.A0 - 0x671Cu;
        }
        // The two counter≥4 branches merge here to call rcos on the angle left in A0. The
        // counter<4 branches have already called rcos and jump straight to L_3.
        c.A0 = (uint)((int)c.A0 >> 4);
        c.RA = 0x8006ED58u;
        rcos(c, m);
        c.A0 = a.ReadU8(c.GP + 0xB50u);
        c.V0 = c.V0 << 4;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 1;
        L_3:
        long lotemp8 = (long)((int)c.V0) * (long)((int)c.V1);
        c.LO = (uint)lotemp8;
        c.HI = (uint)(lotemp8 >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        c.V0 = c.T4 + c.T5;
        c.V0 = c.V0 << 16;
        c.S3 = c.S3 - c.V0;
        c.A2 = a.ReadU32((uint)(int)(c.S1 + 64));
        c.A3 = a.ReadU32((uint)(int)(c.S1 + 72));
        c.A0 = c.S0;
        c.A1 = c.S3;
        c.RA = 0x8006EDA0u;
        // Third call, from (S0, S3) to the words at 64/72. Its result S2 is the divisor below and
        // later selects the target formula.
        func_80013B64(c, m);
        c.S2 = (uint)c.V0;
        // When S2 is positive, SP+48 and SP+56 get (S0 − word 64)/S2 and (S3 − word 72)/S2,
        // truncated toward zero; otherwise both are zero. Example: a difference of 0x50000 with S2
        // = 4 gives 0x14000.
        if ((int)c.S2 > 0)
        {
            c.V0 = a.ReadU32((uint)(int)(c.S1 + 64));
            c.V0 = (uint)(c.S0 - c.V0);
            if (c.S2 != 0)
            {
                // 0x80000000 / −1 would throw OverflowException in C#, so this case is handled
                // first, giving LO = 0x80000000 and HI = 0.
                if (c.V0 == 0x80000000u && c.S2 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.S2);
                    c.HI = (uint)((int)c.V0 % (int)c.S2);
                }
            }
            // Bios.Break is raised on a zero divisor or on 0x80000000 divided by −1; inside this
            // block S2 is positive, so the zero case cannot occur.
            if (c.S2 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFu;
            if (c.S2 != c.At)
            {
                c.At = 0x80000000u;
            }
            else
            {
                c.At = 0x80000000u;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            a.WriteU32(c.SP + 48, (uint)c.V0);
            c.V0 = a.ReadU32((uint)(int)(c.S1 + 72));
            c.V0 = (uint)(c.S3 - c.V0);
            if (c.S2 != 0)
            {
                if (c.V0 == 0x80000000u && c.S2 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.S2);
                    c.HI = (uint)((int)c.V0 % (int)c.S2);
                }
            }
            if (c.S2 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFu;
            if (c.S2 != c.At)
            {
                c.At = 0x80000000u;
            }
            else
            {
                c.At = 0x80000000u;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            a.WriteU32(c.SP + 56, (uint)c.V0);
        }
        else
        {
            // A zero or negative S2 makes both quotients zero, which also zeroes the 30× values
            // computed next.
            a.WriteU32(c.SP + 48, 0u);
            a.WriteU32(c.SP + 56, 0u);
        }
        c.S0 = 0x800C0000u;
        c.S0 = (uint)(c.S0 - 0x780u);
        c.A0 = a.ReadU32(c.S0 + 0);
        c.A1 = 0x800C0000u;
        c.A1 = a.ReadU32((uint)(int)(c.A1 - 0x778u));
        c.V1 = a.ReadU32(c.SP + 48);
        c.A2 = 0;
        c.A3 = 0;
        c.T0 = a.ReadU32(c.SP + 56);
        // SP+80 and SP+88 get 30 times the two quotients: (x<<4) − x = 15x, then <<1 = 30x. A
        // quotient of 0x14000 gives 0x258000.
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 1;
        a.WriteU32(c.SP + 80, (uint)c.V0);
        c.V0 = c.T0 << 4;
        c.V0 = c.V0 - c.T0;
        c.V0 = c.V0 << 1;
        a.WriteU32(c.SP + 88, (uint)c.V0);
        c.RA = 0x8006EE7Cu;
        // Fourth call, on the globals at 0x800BF880 and 0x800BF888 with zeros. S0 now points at
        // 0x800BF880 so that word can be reread through it.
        func_80013B64(c, m);
        c.A0 = c.V0;
        // With a positive result, SP+64 and SP+72 get the two globals divided by it. Otherwise
        // they get rsin and rcos (shifted left 4) of the halfword at 0x800A1790 minus 0x51C7 for
        // odd counters or plus 0x51C7 for even ones, shifted right 4.
        if ((int)c.A0 > 0)
        {
            c.V1 = a.ReadU32(c.S0 + 0);
            if (c.A0 != 0)
            {
                if (c.V1 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V1 / (int)c.A0);
                    c.HI = (uint)((int)c.V1 % (int)c.A0);
                }
            }
            if (c.A0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFu;
            if (c.A0 != c.At)
            {
                c.At = 0x80000000u;
            }
            else
            {
                c.At = 0x80000000u;
                if (c.V1 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V1 = c.LO;
            c.V0 = 0x800C0000u;
            c.V0 = a.ReadU32((uint)(int)(c.V0 - 0x778u));
            if (c.A0 != 0)
            {
                if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            if (c.A0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFu;
            if (c.A0 != c.At)
            {
                c.At = 0x80000000u;
            }
            else
            {
                c.At = 0x80000000u;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            // Only the first quotient is stored here; the second stays in V0 for the shared store
            // to SP+72 after the branch.
            a.WriteU32(c.SP + 64, (uint)c.V1);
        }
        else
        {
            c.V0 = a.ReadU8(c.GP + 0xB50u);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0)
            {
                c.A0 = 0x800A0000u;
                c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
                c.A0 = c.A0 - 0x51C7u;
                c.A0 = (uint)((int)c.A0 >> 4);
                c.RA = 0x8006EF28u;
                rsin(c, m);
                c.A0 = 0x800A0000u;
                c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
                c.V0 = c.V0 << 4;
                a.WriteU32(c.SP + 64, (uint)c.V0);
                c.A0 = c.A0 - 0x51C7u;
            }
            else
            {
                c.A0 = 0x800A0000u;
                c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
                c.A0 = c.A0 + 0x51C7u;
                c.A0 = (uint)((int)c.A0 >> 4);
                c.RA = 0x8006EF58u;
                rsin(c, m);
                c.A0 = 0x800A0000u;
                c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
                c.V0 = c.V0 << 4;
                a.WriteU32(c.SP + 64, (uint)c.V0);
                c.A0 = c.A0 + 0x51C7u;
            }
            c.A0 = (uint)((int)c.A0 >> 4);
            c.RA = 0x8006EF74u;
            rcos(c, m);
            c.V0 = c.V0 << 4;
        }
        a.WriteU32(c.SP + 72, (uint)c.V0);
        // S2 selects the target pair written to SP+16/SP+24. At 265 or more it is the 30×
        // quotients from SP+80/SP+88. Below 2 it is the 0x800BF880/0x800BF888 globals plus
        // SP+64/SP+72. From 2 to 264 it is a blend computed at L_5.
        c.V0 = ((int)c.S2 < 265) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
        }
        else
        {
            c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
            c.V0 = a.ReadU32(c.SP + 80);
            c.V1 = a.ReadU32(c.SP + 88);
            a.WriteU32(c.SP + 16, (uint)c.V0);
            goto L_4;
        }
        if (c.V0 == 0)
        {
            c.A0 = 0x3E880000u;
            goto L_5;
        }
        c.A0 = 0x3E880000u;
        c.V0 = 0x800C0000u;
        c.V0 = a.ReadU32((uint)(int)(c.V0 - 0x780u));
        c.V1 = 0x800C0000u;
        c.V1 = a.ReadU32((uint)(int)(c.V1 - 0x778u));
        c.A0 = a.ReadU32(c.SP + 64);
        c.A1 = a.ReadU32(c.SP + 72);
        // SP+16 and SP+24 may be written more than once on these paths; the last write of each is
        // the one read at L_6.
        a.WriteU32(c.SP + 16, (uint)c.V0);
        c.V0 = c.V0 + c.A0;
        a.WriteU32(c.SP + 24, (uint)c.V1);
        c.V1 = c.V1 + c.A1;
        a.WriteU32(c.SP + 16, (uint)c.V0);
        L_4:
        a.WriteU32(c.SP + 24, (uint)c.V1);
        goto L_6;
        L_5:
        c.A0 = c.A0 | 0xCB3Du;
        c.V1 = c.S2 << 16;
        c.V0 = 0xFFFE0000u;
        c.V1 = c.V1 + c.V0;
        long lotemp9 = (long)((int)c.V1) * (long)((int)c.A0);
        c.LO = (uint)lotemp9;
        c.HI = (uint)(lotemp9 >> 32);
        c.V0 = a.ReadU32(c.SP + 64);
        c.T0 = 0x800C0000u;
        c.T0 = a.ReadU32((uint)(int)(c.T0 - 0x780u));
        // The blend starts from the 0x800BF880 global plus three times SP+64 ((x<<1) + x). SP+16
        // then becomes start + ((SP+80 − start) × A1 >> 8), which stays at start when A1 is 0 and
        // reaches SP+80 when A1 is 256.
        c.A0 = c.V0 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = a.ReadU32(c.SP + 80);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.A0 = c.T0 + c.A0;
        c.V0 = (uint)((int)c.V0 - (int)c.A0);
        c.T2 = c.HI;
        c.A1 = (uint)((int)c.T2 >> 6);
        c.A1 = (uint)((int)c.A1 - (int)c.V1);
        c.A1 = (uint)((int)c.A1 >> 8);
        long lotemp10 = (long)((int)c.V0) * (long)((int)c.A1);
        c.LO = (uint)lotemp10;
        c.HI = (uint)(lotemp10 >> 32);
        c.A2 = a.ReadU32(c.SP + 72);
        c.A3 = 0x800C0000u;
        c.A3 = a.ReadU32((uint)(int)(c.A3 - 0x778u));
        // SP+24 is built the same way from the 0x800BF888 global, three times SP+72 and SP+88,
        // using the same weight A1.
        c.V1 = a.ReadU32(c.SP + 88);
        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.A2;
        c.T1 = c.LO;
        c.V0 = c.A3 + c.V0;
        c.V1 = (uint)((int)c.V1 - (int)c.V0);
        long lotemp11 = (long)((int)c.V1) * (long)((int)c.A1);
        c.LO = (uint)lotemp11;
        c.HI = (uint)(lotemp11 >> 32);
        a.WriteU32(c.SP + 16, (uint)c.T0);
        a.WriteU32(c.SP + 24, (uint)c.A3);
        a.WriteU32(c.SP + 16, (uint)c.A0);
        a.WriteU32(c.SP + 24, (uint)c.V0);
        c.V1 = (uint)((int)c.T1 >> 8);
        c.A0 = c.A0 + c.V1;
        a.WriteU32(c.SP + 16, (uint)c.A0);
        c.T6 = c.LO;
        c.V1 = (uint)((int)c.T6 >> 8);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 24, (uint)c.V0);
        L_6:
        c.V0 = a.ReadU32((uint)(int)(c.S1 + 128));
        c.V1 = 2;
        c.V0 = c.V0 & 3;
        if (c.V0 != c.V1)
        {
            c.V0 = a.ReadU32(c.SP + 16);
            c.V1 = a.ReadU32((uint)(int)(c.S1 + 76));
            c.V1 = (uint)((int)c.V0 - (int)c.V1);
            a.WriteU32(c.SP + 32, (uint)c.V1);
            c.V1 = a.ReadU32((uint)(int)(c.S1 + 76));
            // If |target| < |current|, the step is 0x9FFF6; otherwise it is 0x6666 when S5 ≥ S7
            // and 0 when S5 < S7.
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)(0 - (int)c.V0);
            }
            if ((int)c.V1 < 0)
            {
                c.V1 = (uint)(0 - (int)c.V1);
            }
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V1 = 0x90000u;
            }
            else
            {
                c.V1 = 0x90000u;
                c.V1 = c.V1 | 0xFFF6u;
                goto L_7;
            }
            c.V0 = ((int)c.S5 < (int)c.S7) ? 1u : 0u;
            // (S5<S7) xor 1, negated, is 0xFFFFFFFF when S5 ≥ S7 and 0 otherwise, so the AND
            // yields 0x6666 or 0.
            c.V0 = c.V0 ^ 1;
            c.V0 = (uint)(0 - (int)c.V0);
            c.V1 = c.V0 & 0x6666u;
            L_7:
            c.A0 = a.ReadU32(c.SP + 32);
            c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU32((uint)(int)(c.S1 + 76));
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
            }
            else
            {
                c.V0 = (uint)(0 - (int)c.V1);
                c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = a.ReadU32((uint)(int)(c.S1 + 76));
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                }
                else
                {
                    c.V0 = a.ReadU32(c.SP + 16);
                }
            }
            a.WriteU32(c.S1 + 76, c.V0);
            // Applies the same clamped move to the word at 84 toward SP+24, with the gap kept at
            // SP+40 and the step chosen from its own magnitudes.
            c.V0 = a.ReadU32(c.SP + 24);
            c.V1 = a.ReadU32((uint)(int)(c.S1 + 84));
            c.V1 = (uint)((int)c.V0 - (int)c.V1);
            a.WriteU32(c.SP + 40, (uint)c.V1);
            c.V1 = a.ReadU32((uint)(int)(c.S1 + 84));
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)(0 - (int)c.V0);
            }
            if ((int)c.V1 < 0)
            {
                c.V1 = (uint)(0 - (int)c.V1);
            }
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V1 = 0x90000u;
            }
            else
            {
                c.V1 = 0x90000u;
                c.V1 = c.V1 | 0xFFF6u;
                goto L_8;
            }
            c.V0 = ((int)c.S5 < (int)c.S7) ? 1u : 0u;
            c.V0 = c.V0 ^ 1;
            c.V0 = (uint)(0 - (int)c.V0);
            c.V1 = c.V0 & 0x6666u;
            L_8:
            c.A0 = a.ReadU32(c.SP + 40);
            c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU32((uint)(int)(c.S1 + 84));
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
            }
            else
            {
                c.V0 = (uint)(0 - (int)c.V1);
                c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = a.ReadU32((uint)(int)(c.S1 + 84));
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                }
                else
                {
                    c.V0 = a.ReadU32(c.SP + 24);
                }
            }
            a.WriteU32(c.S1 + 84, c.V0);
        }
        // Sets bit 0 of the word at 136, then calls func_80016134 with the sign-extended halfword
        // at 102 and the words at 64 and 72.
        c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.S1 + 102));
        c.A1 = a.ReadU32((uint)(int)(c.S1 + 64));
        c.V0 = a.ReadU32((uint)(int)(c.S1 + 136));
        c.A2 = a.ReadU32((uint)(int)(c.S1 + 72));
        c.V0 = c.V0 | 1;
        a.WriteU32(c.S1 + 136, c.V0);
        c.RA = 0x8006F1DCu;
        func_80016134(c, m);
        // 0x8000u << 16 is 0x80000000. Only that exact result triggers recomputing the halfword at
        // 102 from func_8002AE78 and func_8002AF34, using the halfwords at 66 and 74.
        c.V1 = 0x8000u << 16;
        if (c.V0 == c.V1)
        {
            c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.S1 + 66));
            c.A1 = (uint)(short)a.ReadU16((uint)(int)(c.S1 + 74));
            c.RA = 0x8006F1F8u;
            func_8002AE78(c, m);
            c.A1 = (uint)(short)a.ReadU16((uint)(int)(c.S1 + 66));
            c.A2 = (uint)(short)a.ReadU16((uint)(int)(c.S1 + 74));
            c.A0 = c.V0;
            c.RA = 0x8006F208u;
            func_8002AF34(c, m);
            // Only the low 16 bits of func_8002AF34's result are kept.
            a.WriteU16(c.S1 + 102, (ushort)c.V0);
        }
        c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.S1 + 102));
        c.A1 = (uint)(short)a.ReadU16((uint)(int)(c.S1 + 66));
        c.A2 = (uint)(short)a.ReadU16((uint)(int)(c.S1 + 74));
        c.RA = 0x8006F220u;
        // func_8002C888 gets the halfword at 102 (possibly just rewritten) and the halfwords at 66
        // and 74; its result shifted left 16 fills the word at 68.
        func_8002C888(c, m);
        c.V0 = (uint)(c.V0 << 16);
        a.WriteU32((uint)(int)(c.S1 + 68), c.V0);
        // Sets bit 0 of the word at offset 16 of the third argument. S3 = 1 serves below both as a
        // comparison value and as the flag stored at 88 and GP+0x270.
        c.V0 = a.ReadU32((uint)(int)(c.S6 + 16));
        c.V1 = a.ReadU32(c.SP + 100);
        c.S3 = 1;
        c.V0 = c.V0 | 1;
        a.WriteU32(c.S6 + 16, c.V0);
        // The word at 80 is cleared either way. If the two bits saved at SP+100 equal 1, the
        // method returns right after. Otherwise it projects ahead using the full word at
        // 0x800A1954 rather than the half used earlier.
        if (c.V1 == c.S3)
        {
            a.WriteU32((uint)(int)(c.S1 + 80), 0);
        }
        else
        {
            a.WriteU32((uint)(int)(c.S1 + 80), 0);
            c.S0 = 0x800C0000u;
            c.S0 = (uint)(c.S0 - 0x78Cu);
            // A0 and A1 become the globals at S0+0 and S0+8 plus the globals at S0+12 and S0+20
            // times the word at 0x800A1954. func_80013B64 then takes that pair with the words at
            // 64/72, and S2 receives the result.
            c.V0 = a.ReadU32((uint)(int)(c.S0 + 12));
            c.V1 = 0x800A0000u;
            c.V1 = a.ReadU32((uint)(int)(c.V1 + 0x1954u));
            long lotemp12 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = (uint)lotemp12;
            c.HI = (uint)(lotemp12 >> 32);
            c.V0 = a.ReadU32((uint)(int)(c.S0 + 20));
            c.T0 = c.LO;
            long lotemp13 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = (uint)lotemp13;
            c.HI = (uint)(lotemp13 >> 32);
            c.A0 = a.ReadU32((uint)(int)(c.S0 + 0));
            c.A2 = a.ReadU32((uint)(int)(c.S1 + 64));
            c.A1 = a.ReadU32((uint)(int)(c.S0 + 8));
            c.A3 = a.ReadU32((uint)(int)(c.S1 + 72));
            c.A0 = (uint)(c.A0 + c.T0);
            c.V1 = c.LO;
            c.A1 = (uint)(c.A1 + c.V1);
            c.RA = 0x8006F294u;
            func_80013B64(c, m);
            c.V1 = a.ReadU32((uint)(int)(c.S1 + 128));
            c.S2 = (uint)c.V0;
            c.V0 = 2;
            c.V1 = c.V1 & 3;
            // When the low two bits of the word at 128 equal 2, this branch may copy all four
            // globals into the record. Other values take the else branch, which may copy two of
            // them and then clears the word at 88.
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU32((uint)(int)(c.S1 + 88));
                // While the word at 88 is zero, the words at 76 and 84 each grow by four times
                // (computed value − current word)/S2. Example: a gap of 0x30000 with S2 = 12 adds
                // 0x10000. A zero S2 skips the division and raises Bios.Break.
                if (c.V0 != 0)
                {
                    c.V0 = ((int)c.S2 < 25) ? 1u : 0u;
                }
                else
                {
                    c.V0 = ((int)c.S2 < 25) ? 1u : 0u;
                    c.V0 = a.ReadU32((uint)(int)(c.S0 + 12));
                    c.A0 = 0x800A0000u;
                    c.A0 = a.ReadU32((uint)(int)(c.A0 + 0x1954u));
                    long lotemp14 = (long)((int)c.V0) * (long)((int)c.A0);
                    c.LO = (uint)lotemp14;
                    c.HI = (uint)(lotemp14 >> 32);
                    c.V0 = a.ReadU32((uint)(int)(c.S0 + 0));
                    c.V1 = a.ReadU32((uint)(int)(c.S1 + 64));
                    c.T2 = c.LO;
                    c.V0 = (uint)(c.V0 + c.T2);
                    c.V0 = (uint)(c.V0 - c.V1);
                    if (c.S2 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.S2 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.S2);
                            c.HI = (uint)((int)c.V0 % (int)c.S2);
                        }
                    }
                    if (c.S2 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = 0xFFFFFFFFu;
                    if (c.S2 != c.At)
                    {
                        c.At = 0x80000000u;
                    }
                    else
                    {
                        c.At = 0x80000000u;
                        if (c.V0 == c.At)
                        {
                            Bios.Break(c, m);
                        }
                    }
                    c.V0 = c.LO;
                    c.V1 = a.ReadU32((uint)(int)(c.S1 + 76));
                    c.V0 = c.V0 << 2;
                    c.V1 = (uint)((int)c.V1 + (int)c.V0);
                    a.WriteU32(c.S1 + 76, c.V1);
                    c.V0 = a.ReadU32((uint)(int)(c.S0 + 20));
                    // A0 still holds the word at 0x800A1954 from the first axis and is reused for
                    // the second multiply.
                    long lotemp15 = (long)((int)c.V0) * (long)((int)c.A0);
                    c.LO = (uint)lotemp15;
                    c.HI = (uint)(lotemp15 >> 32);
                    c.V0 = a.ReadU32((uint)(int)(c.S0 + 8));
                    c.V1 = a.ReadU32((uint)(int)(c.S1 + 72));
                    c.T3 = c.LO;
                    c.V0 = (uint)(c.V0 + c.T3);
                    c.V0 = (uint)(c.V0 - c.V1);
                    if (c.S2 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.S2 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.S2);
                            c.HI = (uint)((int)c.V0 % (int)c.S2);
                        }
                    }
                    if (c.S2 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = 0xFFFFFFFFu;
                    if (c.S2 != c.At)
                    {
                        c.At = 0x80000000u;
                    }
                    else
                    {
                        c.At = 0x80000000u;
                        if (c.V0 == c.At)
                        {
                            Bios.Break(c, m);
                        }
                    }
                    c.V0 = c.LO;
                    c.V1 = a.ReadU32((uint)(int)(c.S1 + 84));
                    c.V0 = c.V0 << 2;
                    c.V1 = (uint)((int)c.V1 + (int)c.V0);
                    a.WriteU32(c.S1 + 84, c.V1);
                    c.V0 = ((int)c.S2 < 25) ? 1u : 0u;
                }
                // When S2 < 25, the words at 64, 72, 76 and 84 are overwritten with the globals at
                // S0+0, +8, +12 and +20. In both cases the word at 88 becomes 1, so the nudge
                // above is skipped until the other branch clears it.
                if (c.V0 == 0)
                {
                    a.WriteU32(c.S1 + 88, c.S3);
                }
                else
                {
                    a.WriteU32(c.S1 + 88, c.S3);
                    c.V0 = a.ReadU32((uint)(int)(c.S0 + 0));
                    c.V1 = a.ReadU32((uint)(int)(c.GP + 0x270u));
                    a.WriteU32((uint)(int)(c.S1 + 64), c.V0);
                    c.V0 = a.ReadU32((uint)(int)(c.S0 + 8));
                    a.WriteU32((uint)(int)(c.S1 + 72), c.V0);
                    c.V0 = a.ReadU32((uint)(int)(c.S0 + 12));
                    a.WriteU32((uint)(int)(c.S1 + 76), c.V0);
                    c.V0 = a.ReadU32((uint)(int)(c.S0 + 20));
                    // The word at GP+0x270 gates a pair of calls. When it is zero, func_8004582C
                    // gets the counter's low bit, func_800474E8 gets 0x6AAAA, and the word is set
                    // to 1. When S2 is 25 or more the word is reset to 0.
                    if (c.V1 != 0)
                    {
                        a.WriteU32((uint)(int)(c.S1 + 84), c.V0);
                        goto L_9;
                    }
                    a.WriteU32((uint)(int)(c.S1 + 84), c.V0);
                    c.A0 = a.ReadU8(c.GP + 0xB50u);
                    c.A0 = c.A0 & 1;
                    c.RA = 0x8006F3C4u;
                    func_8004582C(c, m);
                    c.A0 = 0x60000u;
                    a.WriteU32(c.GP + 0x270u, (uint)c.S3);
                    // 0x60000 | 0xAAAA gives 0x6AAAA.
                    c.A0 = c.A0 | 0xAAAA;
                    c.RA = 0x8006F3D4u;
                    func_800474E8(c, m);
                    goto L_9;
                }
                a.WriteU32((uint)(int)(c.GP + 0x270u), 0);
                L_9:
                c.A1 = 0x800C0000u;
                c.A1 = a.ReadU32((uint)(int)(c.A1 - 0x780u));
                c.V1 = 0x10000u;
                c.V1 = c.V1 | 0xFFFFu;
                c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.A0 = 0x800C0000u;
                    c.A0 = a.ReadU32((uint)(int)(c.A0 - 0x778u));
                    c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x800A0000u;
                        c.V0 = a.ReadU32((uint)(int)(c.V0 + 0x1954u));
                        long lotemp16 = (long)((int)c.A1) * (long)((int)c.V0);
                        c.LO = (uint)lotemp16;
                        c.HI = (uint)(lotemp16 >> 32);
                        c.V1 = c.LO;
                        long lotemp17 = (long)((int)c.A0) * (long)((int)c.V0);
                        c.LO = (uint)lotemp17;
                        c.HI = (uint)(lotemp17 >> 32);
                        c.A2 = 0x800C0000u;
                        c.A2 = a.ReadU32((uint)(int)(c.A2 - 0x78Cu));
                        c.A3 = 0x800C0000u;
                        c.A3 = a.ReadU32((uint)(int)(c.A3 - 0x784u));
                        c.A1 = a.ReadU32((uint)(int)(c.S1 + 72));
                        c.A0 = a.ReadU32((uint)(int)(c.S1 + 64));
                        c.A2 = (uint)(c.A2 + c.V1);
                        c.V0 = c.LO;
                        c.A3 = (uint)(c.A3 + c.V0);
                        goto L_10;
                    }
                }
                c.V0 = a.ReadU8(c.GP + 0xB50u);
                c.V0 = c.V0 & 1;
                if (c.V0 != 0)
                {
                    c.A0 = 0x800A0000u;
                    c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
                    c.A0 = (uint)((int)c.A0 + (int)0x6000);
                    c.A0 = (uint)((int)c.A0 >> 4);
                    c.RA = 0x8006F488u;
                    rsin(c, m);
                    c.A0 = 0x800A0000u;
                    c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
                    c.S0 = c.V0 << 4;
                    c.A0 = (uint)((int)c.A0 + (int)0x6000);
                }
                else
                {
                    c.A0 = 0x800A0000u;
                    c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
                    c.A0 = (uint)((int)c.A0 - (int)0x6000);
                    c.A0 = (uint)((int)c.A0 >> 4);
                    c.RA = 0x8006F4B4u;
                    rsin(c, m);
                    c.A0 = 0x800A0000u;
                    c.A0 = (uint)(short)a.ReadU16((uint)(int)(c.A0 + 0x1790u));
                    c.S0 = c.V0 << 4;
                    c.A0 = (uint)((int)c.A0 - (int)0x6000);
                }
                c.A0 = (uint)((int)c.A0 >> 4);
                c.RA = 0x8006F4CCu;
                rcos(c, m);
                c.A0 = 0;
                c.A1 = 0;
                c.A2 = c.S0;
                c.A3 = c.V0 << 4;
                L_10:
                c.RA = 0x8006F4E4u;
                func_80025C64(c, m);
                c.S4 = c.V0 & 0xFFFF;
            }
            else
            {
                // If the word at 88 is set, the globals at S0+12 and S0+20 are copied into 76 and
                // 84, and GP+0x26C gets 1 or 2 (func_80084DF8's low bit plus 1). The word at 88 is
                // then cleared in every case.
                c.V0 = a.ReadU32((uint)(int)(c.S1 + 88));
                if (c.V0 != 0)
                {
                    c.V0 = a.ReadU32((uint)(int)(c.S0 + 12));
                    a.WriteU32((uint)(int)(c.S1 + 76), c.V0);
                    c.V0 = a.ReadU32((uint)(int)(c.S0 + 20));
                    a.WriteU32((uint)(int)(c.S1 + 84), c.V0);
                    c.RA = 0x8006F514u;
                    func_80084DF8(c, m);
                    c.V0 = c.V0 & 1;
                    c.V0 = (uint)((int)c.V0 + (int)1);
                    a.WriteU32(c.GP + 0x26Cu, c.V0);
                }
                a.WriteU32((uint)(int)(c.S1 + 88), 0);
            }
            // S4 comes from whichever func_80025C64 call ran last. S4<<13 goes to the word at 44
            // of the record at offset 124, and its low 16 bits to the halfword at 106. Example: S4
            // = 3 gives 0x6000.
            c.V1 = a.ReadU32((uint)(int)(c.S1 + 124));
            c.V0 = c.S4 << 13;
            a.WriteU32(c.V1 + 44, c.V0);
            a.WriteU16((uint)(int)(c.S1 + 106), (ushort)c.V0);
            // The unsigned compare tests 11 ≤ S2 ≤ 59 in one step. S2 = 11 gives 0 and passes, S2
            // = 60 gives 49 and fails, and S2 = 5 wraps to a huge value and fails.
            c.V0 = c.S2 - 11;
            c.V0 = ((c.V0 < 49u)) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 8;
            }
            else
            {
                c.V0 = 8;
                c.V1 = a.ReadU8(c.GP + 0xB50u);
                c.V0 = a.ReadU32((uint)(int)(c.GP + 0x26Cu));
                // To continue, the counter byte must equal the word at GP+0x26C; otherwise the
                // halfword at 160 gets 8.
                if (c.V1 == c.V0)
                {
                    c.A1 = a.ReadU32((uint)(int)(c.S1 + 76));
                    c.V1 = 0x800C0000u;
                    c.V1 = a.ReadU32((uint)(int)(c.V1 - 0x780u));
                    // Each axis passes only if |record word − global| ≤ 0x1FFFF; both sides of the
                    // sign test compute that absolute gap. Either axis failing jumps to L_13.
                    c.A0 = (uint)(c.A1 - c.V1);
                    if ((int)c.A0 < 0)
                    {
                        c.V0 = 0x10000u;
                    }
                    else
                    {
                        c.V0 = 0x10000u;
                        c.V0 = c.V0 | 0xFFFFu;
                        c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = 8;
                            goto L_11;
                        }
                        c.V0 = 8;
                        goto L_13;
                    }
                    c.V0 = c.V0 | 0xFFFFu;
                    c.V1 = c.V1 - c.A1;
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 8;
                        goto L_13;
                    }
                    c.V0 = 8;
                    L_11:
                    c.A1 = a.ReadU32((uint)(int)(c.S1 + 84));
                    c.V1 = 0x800C0000u;
                    c.V1 = a.ReadU32((uint)(int)(c.V1 - 0x778u));
                    c.A0 = (uint)(c.A1 - c.V1);
                    if ((int)c.A0 < 0)
                    {
                        c.V0 = 0x10000u;
                    }
                    else
                    {
                        c.V0 = 0x10000u;
                        c.V0 = c.V0 | 0xFFFFu;
                        c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = 8;
                            goto L_12;
                        }
                        c.V0 = 8;
                        goto L_13;
                    }
                    c.V0 = c.V0 | 0xFFFFu;
                    c.V1 = c.V1 - c.A1;
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 8;
                        goto L_13;
                    }
                    c.V0 = 8;
                    L_12:
                    c.V0 = a.ReadU32((uint)(int)(c.S1 + 128));
                    c.V1 = 2;
                    c.V0 = c.V0 & 3;
                    if (c.V0 == c.V1)
                    {
                        c.V0 = 8;
                        goto L_13;
                    }
                    c.V0 = 8;
                    c.A0 = 0x800C0000u;
                    c.A0 = a.ReadU32((uint)(int)(c.A0 - 0x78Cu));
                    c.A1 = 0x800C0000u;
                    c.A1 = a.ReadU32((uint)(int)(c.A1 - 0x784u));
                    c.A2 = a.ReadU32((uint)(int)(c.S1 + 64));
                    c.A3 = a.ReadU32((uint)(int)(c.S1 + 72));
                    c.RA = 0x8006F61Cu;
                    func_80025C64(c, m);
                    c.V1 = a.ReadU32((uint)(int)(c.S1 + 124));
                    c.S4 = c.V0 & 0xFFFF;
                    c.V0 = c.S4 << 13;
                    a.WriteU32(c.V1 + 44, c.V0);
                    goto L_14;
                }
                c.V0 = 8;
            }
            L_13:
            a.WriteU16((uint)(int)(c.S1 + 160), (ushort)c.V0);
        }
        L_14:
        c.RA = a.ReadU32(c.SP + 136);
        c.S7 = a.ReadU32(c.SP + 132);
        c.S6 = a.ReadU32(c.SP + 128);
        c.S5 = a.ReadU32(c.SP + 124);
        c.S4 = a.ReadU32(c.SP + 120);
        c.S3 = a.ReadU32(c.SP + 116);
        c.S2 = a.ReadU32(c.SP + 112);
        c.S1 = a.ReadU32(c.SP + 108);
        c.S0 = a.ReadU32(c.SP + 104);
        c.SP = c.SP + 144;
    }
}
