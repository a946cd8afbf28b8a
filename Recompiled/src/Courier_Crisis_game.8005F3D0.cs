/*
 * Draws up to eight Gouraud-shaded quads from a fixed table of vertex records, seen through a
 * rotation built from the three angle arguments. It pushes the GTE matrix and sets rotation from
 * (A1, A2, A3)>>4 and a translation of z 1280. The row of the entry table is chosen by A2's top
 * two bits, and each of that row's eight entries names a 32-byte record. RotTransPers4 projects
 * each record into a POLY_G4 primitive taken from the same slot buffer and counter at 0x800A0F90
 * and 0x800A18E0 used by the textured path. Colours are weighted by two values derived from A2,
 * either flat or scaled per vertex, with the choice made from a value produced through
 * func_80013B64 and a per-call counter. Each primitive is linked through func_80075E58 at the
 * entry chosen by A0, and PopMatrix restores the matrix at the end.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8005F3D0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The word at GP+1288 is incremented once per call. Its low bits later decide how
            // often the flat-colour path runs.
            c.V0 = a.ReadU32(c.GP + 1288U);
            c.SP = c.SP - 152U;
            a.WriteU32(c.SP + 144U, c.FP);
            c.FP = c.A0;
            a.WriteU32(c.SP + 112U, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 128U, c.S4);
            c.S4 = c.A2;
            a.WriteU32(c.SP + 116U, c.S1);
            c.S1 = c.A3;
            a.WriteU32(c.SP + 132U, c.S5);
            a.WriteU32(c.SP + 140U, c.S7);
            // S7 = 0x80097ABC, the base of the 32-byte vertex records named by the table entries.
            // S6 = 0x800BF874, whose words at +0 and +8 are passed to func_80013B64.
            c.S7 = 2148073472U;
            c.S7 = c.S7 + 31420U;
            a.WriteU32(c.SP + 136U, c.S6);
            c.S6 = 2148270080U;
            c.S6 = c.S6 - 1932U;
            a.WriteU32(c.SP + 148U, c.RA);
            a.WriteU32(c.SP + 124U, c.S3);
            a.WriteU32(c.SP + 120U, c.S2);
            c.V0 = c.V0 + 1U;
            a.WriteU32(c.GP + 1288U, c.V0);
            // S5 counts entries from 7 down to 0, so the loop body runs eight times.
            c.S5 = 7U;
            c.RA = 2147873840U;
            // PushMatrix saves the current GTE matrix for the PopMatrix after the loop. The
            // rotation and translation set next stay in effect for every RotTransPers4 call in the
            // loop.
            PushMatrix(c, m);
            c.A0 = c.SP + 72U;
            c.A1 = c.SP + 40U;
            // The angles are the arguments shifted right by 4 with sign kept. For example, A2 =
            // 0x4000 becomes 0x400, a quarter of libgte's 4096 per turn. They form the SVECTOR at
            // SP+72, which RotMatrix turns into the MATRIX at SP+40.
            c.S0 = (uint)((int)c.S0 >> 4);
            c.V0 = (uint)((int)c.S4 >> 4);
            c.S1 = (uint)((int)c.S1 >> 4);
            a.WriteU16(c.SP + 72U, (ushort)c.S0);
            a.WriteU16(c.SP + 74U, (ushort)c.V0);
            a.WriteU16(c.SP + 76U, (ushort)c.S1);
            c.RA = 2147873876U;
            RotMatrix(c, m);
            c.A0 = c.SP + 40U;
            c.A1 = c.SP + 80U;
            // The translation VECTOR at SP+80 is (0, 0, 1280).
            c.V0 = 1280U;
            a.WriteU32(c.SP + 80U, 0U);
            a.WriteU32(c.SP + 84U, 0U);
            a.WriteU32(c.SP + 88U, c.V0);
            c.RA = 2147873904U;
            TransMatrix(c, m);
            c.A0 = c.SP + 40U;
            c.RA = 2147873912U;
            SetRotMatrix(c, m);
            c.A0 = c.SP + 40U;
            c.RA = 2147873920U;
            SetTransMatrix(c, m);
            // The row is (A2 >> 14) & 3, the quarter turn of the unscaled angle; for example, A2 =
            // 0x9000 gives row 2. It is kept at SP+104 because T2 is reused inside the loop.
            c.V0 = (uint)((int)c.S4 >> 14);
            c.V0 = c.V0 & 3U;
            a.WriteU32(c.SP + 104U, c.V0);
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The entry is the word at 0x80097A3C + row*32 + S5*4, from a 4-by-8 table of
                // record indices. A negative entry draws nothing for that slot.
                c.T2 = a.ReadU32(c.SP + 104U);
                c.V0 = 2148073472U;
                c.V0 = c.V0 + 31292U;
                c.V1 = c.T2 << 5;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.S5 << 2;
                c.V0 = c.V0 + c.V1;
                c.S3 = a.ReadU32(c.V0);
                if ((int)c.S3 < 0)
                {
                    c.A3 = c.S3 << 5;
                }
                else
                {
                    c.A3 = c.S3 << 5;
                    // A0, A1, A3 and A2 are the record's SVECTORs at +0, +8, +16 and +24 (A3 =
                    // 0x80097ACC + index*32 = record + 16). The one at +24 is passed as v2 and the
                    // one at +16 as v3.
                    c.A0 = c.A3 + c.S7;
                    // The slot is found as in the textured path: word at 0x800A0F90 + index*4,
                    // plus count*40. The index is at 0x800A17E8 and the count at 0x800A18E0 +
                    // index*2.
                    c.V1 = 2148139008U;
                    c.V1 = a.ReadU32(c.V1 + 6120U);
                    c.A1 = c.S7 + 8U;
                    c.A1 = c.A3 + c.A1;
                    c.A2 = c.S7 + 24U;
                    c.A2 = c.A3 + c.A2;
                    c.T2 = 2148073472U;
                    c.T2 = c.T2 + 31436U;
                    c.V0 = c.V1 << 1;
                    c.At = 2148139008U;
                    c.At = c.At + c.V0;
                    c.T0 = (uint)(int)(short)a.ReadU16(c.At + 6368U);
                    c.A3 = c.A3 + c.T2;
                    c.V1 = c.V1 << 2;
                    c.At = 2148139008U;
                    c.At = c.At + c.V1;
                    c.V1 = a.ReadU32(c.At + 3984U);
                    c.V0 = c.T0 << 2;
                    c.V0 = c.V0 + c.T0;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.V1 + c.V0;
                    // The bytes 8 at +3 and 0x38 at +7 are libgpu's length and code for POLY_G4.
                    // Its xy fields are at +8, +16, +24 and +32, and its colour triples at +4,
                    // +12, +20 and +28.
                    c.V0 = 8U;
                    a.WriteU8(c.V1 + 3U, (byte)c.V0);
                    c.V0 = 56U;
                    c.S0 = c.V1;
                    a.WriteU8(c.V1 + 7U, (byte)c.V0);
                    // The six stack words at SP+16..36 are RotTransPers4's fifth to tenth
                    // arguments. They are the four screen-xy destinations inside the primitive,
                    // then SP+96 and SP+100 for its two output words.
                    c.V0 = c.S0 + 8U;
                    a.WriteU32(c.SP + 16U, c.V0);
                    c.V0 = c.S0 + 16U;
                    a.WriteU32(c.SP + 20U, c.V0);
                    c.V0 = c.S0 + 24U;
                    a.WriteU32(c.SP + 24U, c.V0);
                    c.V0 = c.S0 + 32U;
                    a.WriteU32(c.SP + 28U, c.V0);
                    c.V0 = c.SP + 96U;
                    a.WriteU32(c.SP + 32U, c.V0);
                    c.V0 = c.SP + 100U;
                    a.WriteU32(c.SP + 36U, c.V0);
                    c.RA = 2147874136U;
                    RotTransPers4(c, m);
                    c.V0 = a.ReadU16(c.S0 + 8U);
                    c.V1 = a.ReadU16(c.S0 + 16U);
                    c.A0 = a.ReadU16(c.S0 + 24U);
                    c.A1 = a.ReadU16(c.S0 + 32U);
                    c.A2 = a.ReadU16(c.S0 + 10U);
                    c.A3 = a.ReadU16(c.S0 + 18U);
                    c.T0 = a.ReadU16(c.S0 + 26U);
                    c.T1 = a.ReadU16(c.S0 + 34U);
                    // Each projected x is reduced by 138 and each y by 126. The stores are
                    // interleaved with the next comparison but cover all eight halfwords.
                    c.V0 = c.V0 - 138U;
                    c.V1 = c.V1 - 138U;
                    c.A0 = c.A0 - 138U;
                    c.A1 = c.A1 - 138U;
                    c.A2 = c.A2 - 126U;
                    c.A3 = c.A3 - 126U;
                    c.T0 = c.T0 - 126U;
                    c.T1 = c.T1 - 126U;
                    a.WriteU16(c.S0 + 16U, (ushort)c.V1);
                    c.V1 = 32768U;
                    a.WriteU16(c.S0 + 8U, (ushort)c.V0);
                    // The colour weights S1 and S2 form a triangle wave over A2 and sum to 0x10000
                    // for A2 in 0..0x10000. Above 0x8000, S2 = (A2 - 0x8000)*2 and S1 = (0x10000 -
                    // A2)*2; otherwise S2 = 0x10000 - A2*2 and S1 = A2*2. For example, A2 = 0x4000
                    // gives S1 = S2 = 0x8000, and A2 = 0x8000 gives S1 = 0x10000, S2 = 0.
                    c.V0 = (uint)((int)c.V1 < (int)c.S4 ? 1 : 0);
                    a.WriteU16(c.S0 + 24U, (ushort)c.A0);
                    a.WriteU16(c.S0 + 32U, (ushort)c.A1);
                    a.WriteU16(c.S0 + 10U, (ushort)c.A2);
                    a.WriteU16(c.S0 + 18U, (ushort)c.A3);
                    a.WriteU16(c.S0 + 26U, (ushort)c.T0);
                    if (c.V0 == 0U)
                    {
                        a.WriteU16(c.S0 + 34U, (ushort)c.T1);
                    }
                    else
                    {
                        a.WriteU16(c.S0 + 34U, (ushort)c.T1);
                        c.V0 = c.S4 - c.V1;
                        c.S2 = c.V0 << 1;
                        c.V0 = 65536U;
                        c.V0 = c.V0 - c.S4;
                        c.S1 = c.V0 << 1;
                        goto L0;
                    }
                    c.V1 = c.S4 << 1;
                    c.V0 = 65536U;
                    c.S2 = c.V0 - c.V1;
                    c.S1 = c.V1;
                    L0:;
                    // The word at 0x800A1570 picks the inputs to func_80013B64. A value of 0 uses
                    // the halfwords at +26 and +30, and 1 uses those at +58 and +62. They come
                    // from the record whose address is the word at [0x800A14F4] + [0x800A175C]*4 +
                    // 44, each sign-extended and shifted into the upper 16 bits. Any other value
                    // uses 32767 without the call.
                    c.V1 = 2148139008U;
                    c.V1 = a.ReadU32(c.V1 + 5488U);
                    if (c.V1 != 0U)
                    {
                        c.V0 = 1U;
                    }
                    else
                    {
                        c.V0 = 1U;
                        c.V0 = 2148139008U;
                        c.V0 = a.ReadU32(c.V0 + 5980U);
                        c.V1 = 2148139008U;
                        c.V1 = a.ReadU32(c.V1 + 5364U);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU32(c.V0 + 44U);
                        c.A0 = a.ReadU32(c.S6);
                        c.A2 = (uint)(int)(short)a.ReadU16(c.V0 + 26U);
                        c.A3 = (uint)(int)(short)a.ReadU16(c.V0 + 30U);
                        c.A1 = a.ReadU32(c.S6 + 8U);
                        c.A2 = c.A2 << 16;
                        c.A3 = c.A3 << 16;
                        c.RA = 2147874360U;
                        func_80013B64(c, m);
                        goto L1;
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 32767U;
                    }
                    else
                    {
                        c.V0 = 32767U;
                        c.V0 = 2148139008U;
                        c.V0 = a.ReadU32(c.V0 + 5980U);
                        c.V1 = 2148139008U;
                        c.V1 = a.ReadU32(c.V1 + 5364U);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU32(c.V0 + 44U);
                        c.A0 = a.ReadU32(c.S6);
                        c.A2 = (uint)(int)(short)a.ReadU16(c.V0 + 58U);
                        c.A3 = (uint)(int)(short)a.ReadU16(c.V0 + 62U);
                        c.A1 = a.ReadU32(c.S6 + 8U);
                        c.A2 = c.A2 << 16;
                        c.A3 = c.A3 << 16;
                        c.RA = 2147874432U;
                        func_80013B64(c, m);
                    }
                    L1:;
                    c.At = 2148139008U;
                    // The result is stored at 0x800A17E0 and read back as d to choose the colour
                    // path.
                    a.WriteU32(c.At + 6112U, c.V0);
                    c.A0 = 2148139008U;
                    c.A0 = a.ReadU32(c.A0 + 6112U);
                    // With d and the per-call counter n, d below 256 gives flat colours on even n
                    // and table colours on odd n. d of 12288 or more always gives table colours.
                    // Otherwise flat colours appear only when n & mask is 0.
                    c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        c.V0 = (uint)((int)c.A0 < 12288 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.A0 < 12288 ? 1 : 0);
                        c.V0 = a.ReadU32(c.GP + 1288U);
                        c.V0 = c.V0 & 1U;
                        if (c.V0 == 0U)
                        {
                            c.V0 = (uint)((int)c.A0 < 12288 ? 1 : 0);
                            goto L2;
                        }

                        c.V0 = (uint)((int)c.A0 < 12288 ? 1 : 0);
                    }

                    if (c.V0 == 0U)
                    {
                        c.V1 = c.S3 << 5;
                        goto L3;
                    }

                    c.V1 = c.S3 << 5;
                    c.RA = 2147874500U;
                    Lzc(c, m);
                    // The mask is ((1 << (24 - Lzc result)) - 1) | 1; for example, a result of 21
                    // gives mask 7, so flat colours run on one call in eight. The |1 sends every
                    // odd n to the table path.
                    c.V1 = 24U;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = 1U;
                    c.A0 = a.ReadU32(c.GP + 1288U);
                    c.V0 = c.V0 << ((int)c.V1 & 31);
                    c.V0 = c.V0 - 1U;
                    c.V0 = c.V0 | 1U;
                    c.A0 = c.A0 & c.V0;
                    if (c.A0 != 0U)
                    {
                        c.V1 = c.S3 << 5;
                        goto L3;
                    }

                    c.V1 = c.S3 << 5;
                    L2:;
                    // For flat colours, the vertices at +4 and +20 get (S1>>8, S2>>8, S2>>8) and
                    // those at +12 and +28 get (S1>>8, S2>>8, S1>>8). For example, S1 = S2 =
                    // 0x8000 gives 0x80 in every channel.
                    c.V1 = (uint)((int)c.S1 >> 8);
                    c.V0 = (uint)((int)c.S2 >> 8);
                    a.WriteU8(c.S0 + 4U, (byte)c.V1);
                    a.WriteU8(c.S0 + 5U, (byte)c.V0);
                    a.WriteU8(c.S0 + 6U, (byte)c.V0);
                    a.WriteU8(c.S0 + 12U, (byte)c.V1);
                    a.WriteU8(c.S0 + 13U, (byte)c.V0);
                    a.WriteU8(c.S0 + 14U, (byte)c.V1);
                    a.WriteU8(c.S0 + 20U, (byte)c.V1);
                    a.WriteU8(c.S0 + 21U, (byte)c.V0);
                    a.WriteU8(c.S0 + 22U, (byte)c.V0);
                    a.WriteU8(c.S0 + 28U, (byte)c.V1);
                    a.WriteU8(c.S0 + 29U, (byte)c.V0);
                    a.WriteU8(c.S0 + 30U, (byte)c.V1);
                    goto L4;
                    L3:;
                    // For table colours, each vertex takes the signed halfword at +6, +14, +22 or
                    // +30 of the record as k. Red is (S2*k) >> 16, green is (S1*k) >> 16 and blue
                    // is 0; for example, S2 = 0x8000 and k = 0xFF give red 0x7F. Only the low 32
                    // bits of each 64-bit product, as in LO, are shifted.
                    c.At = 2148073472U;
                    c.At = c.At + c.V1;
                    c.V0 = (uint)(int)(short)a.ReadU16(c.At + 31426U);
                    long product = (long)(int)c.S2 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 16);
                    a.WriteU8(c.S0 + 4U, (byte)c.V0);
                    c.At = 2148073472U;
                    c.At = c.At + c.V1;
                    c.V0 = (uint)(int)(short)a.ReadU16(c.At + 31426U);
                    long product2 = (long)(int)c.S1 * (long)(int)c.V0;
                    c.LO = (uint)product2;
                    c.HI = (uint)(product2 >> 32);
                    a.WriteU8(c.S0 + 6U, (byte)0);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 16);
                    a.WriteU8(c.S0 + 5U, (byte)c.V0);
                    c.At = 2148073472U;
                    c.At = c.At + c.V1;
                    c.V0 = (uint)(int)(short)a.ReadU16(c.At + 31434U);
                    long product3 = (long)(int)c.S2 * (long)(int)c.V0;
                    c.LO = (uint)product3;
                    c.HI = (uint)(product3 >> 32);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 16);
                    a.WriteU8(c.S0 + 12U, (byte)c.V0);
                    c.At = 2148073472U;
                    c.At = c.At + c.V1;
                    c.V0 = (uint)(int)(short)a.ReadU16(c.At + 31434U);
                    long product4 = (long)(int)c.S1 * (long)(int)c.V0;
                    c.LO = (uint)product4;
                    c.HI = (uint)(product4 >> 32);
                    a.WriteU8(c.S0 + 14U, (byte)0);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 16);
                    a.WriteU8(c.S0 + 13U, (byte)c.V0);
                    c.At = 2148073472U;
                    c.At = c.At + c.V1;
                    c.V0 = (uint)(int)(short)a.ReadU16(c.At + 31442U);
                    long product5 = (long)(int)c.S2 * (long)(int)c.V0;
                    c.LO = (uint)product5;
                    c.HI = (uint)(product5 >> 32);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 16);
                    a.WriteU8(c.S0 + 20U, (byte)c.V0);
                    c.At = 2148073472U;
                    c.At = c.At + c.V1;
                    c.V0 = (uint)(int)(short)a.ReadU16(c.At + 31442U);
                    long product6 = (long)(int)c.S1 * (long)(int)c.V0;
                    c.LO = (uint)product6;
                    c.HI = (uint)(product6 >> 32);
                    a.WriteU8(c.S0 + 22U, (byte)0);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 16);
                    a.WriteU8(c.S0 + 21U, (byte)c.V0);
                    c.At = 2148073472U;
                    c.At = c.At + c.V1;
                    c.V0 = (uint)(int)(short)a.ReadU16(c.At + 31450U);
                    long product7 = (long)(int)c.S2 * (long)(int)c.V0;
                    c.LO = (uint)product7;
                    c.HI = (uint)(product7 >> 32);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 16);
                    a.WriteU8(c.S0 + 28U, (byte)c.V0);
                    c.At = 2148073472U;
                    c.At = c.At + c.V1;
                    c.V0 = (uint)(int)(short)a.ReadU16(c.At + 31450U);
                    long product8 = (long)(int)c.S1 * (long)(int)c.V0;
                    c.LO = (uint)product8;
                    c.HI = (uint)(product8 >> 32);
                    a.WriteU8(c.S0 + 30U, (byte)0);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 16);
                    a.WriteU8(c.S0 + 29U, (byte)c.V0);
                    L4:;
                    // SetSemiTrans(p, 0) turns semi-transparency off before the primitive is
                    // linked.
                    c.A0 = c.S0;
                    c.A1 = 0U;
                    c.RA = 2147874884U;
                    SetSemiTrans_game(c, m);
                    // As in the textured path, the slot count is incremented. func_80075E58 gets
                    // A0 = 0x800AE340 + index*4100 + FP*4, where FP is the first argument, and A1
                    // = the primitive.
                    c.V0 = 2148139008U;
                    c.V0 = a.ReadU32(c.V0 + 6120U);
                    c.V1 = 2148139008U;
                    c.V1 = c.V1 + 6368U;
                    c.A2 = c.V0 << 1;
                    c.A2 = c.A2 + c.V1;
                    c.A3 = a.ReadU16(c.A2);
                    c.A0 = c.V0 << 10;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 2;
                    c.V0 = c.FP << 2;
                    c.V1 = 2148204544U;
                    c.V1 = c.V1 - 7360U;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = c.A0 + c.V0;
                    c.A1 = c.S0;
                    c.A3 = c.A3 + 1U;
                    a.WriteU16(c.A2, (ushort)c.A3);
                    c.RA = 2147874960U;
                    func_80075E58(c, m);
                }
                // The decrement also runs for skipped entries, and the loop ends once S5 passes
                // below 0.
                c.S5 = c.S5 - 1U;
            } while ((int)c.S5 >= 0);
            // PopMatrix restores the matrix saved at entry, before the registers are reloaded and
            // the 152-byte frame is released.
            c.RA = 2147874980U;
            PopMatrix(c, m);
            c.RA = a.ReadU32(c.SP + 148U);
            c.FP = a.ReadU32(c.SP + 144U);
            c.S7 = a.ReadU32(c.SP + 140U);
            c.S6 = a.ReadU32(c.SP + 136U);
            c.S5 = a.ReadU32(c.SP + 132U);
            c.S4 = a.ReadU32(c.SP + 128U);
            c.S3 = a.ReadU32(c.SP + 124U);
            c.S2 = a.ReadU32(c.SP + 120U);
            c.S1 = a.ReadU32(c.SP + 116U);
            c.S0 = a.ReadU32(c.SP + 112U);
            c.SP = c.SP + 152U;
        }
    }
}
