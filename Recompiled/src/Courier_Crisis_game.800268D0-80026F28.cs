/*
 * Builds a grid of projected points, fills fixed-layout records from it, and derives or resets a
 * few globals. func_80026A70 drives the grid over six rows of five columns. For each point,
 * func_800268D0 turns an angle and a scale into two saturated words through rsin and rcos, and
 * func_800267E4 receives them with a stack scratch buffer. func_800269E4 then projects that buffer
 * and limits the screen y. From the second column on, a 40-byte record is filled from the current
 * point, the previous column's point and the previous row's points kept in a stack row buffer. The
 * other methods compute ratios from a structure, clear globals and rebuild link bytes in arrays of
 * records.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Writes h1 minus a sine term to *A0 and h2 minus a cosine term to *A1, where h1 and h2
        /// are signed halfwords at two fixed addresses. Each term is the rsin or rcos result
        /// shifted left 4, times the scale A2, and the 64-bit product shifted right 32. The angle
        /// passed on is the low 16 bits of A3, sign-extended and shifted right 4: 0x1000 gives 256
        /// and 0xF000 gives -256.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800268D0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            // S0–S4 are callee-saved, so they are stored before this method uses them to carry
            // arguments across the rsin and rcos calls; RA is saved because those calls replace
            // it.
            a.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A0;
            a.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A1;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A2;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A3 << 16;
            c.S0 = (uint)((int)c.S0 >> 20);
            c.A0 = c.S0;
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            c.RA = 0x80026908u;
            rsin(c, m);
            c.V0 = c.V0 << 4;
            long product = (long)(int)c.V0 * (long)(int)c.S2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            // LO>>16 plus HI<<16 forms bits 16–47 of the product, and the arithmetic >>16 that
            // follows leaves the product divided by 2^32 with its sign.
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.S1 = c.T4 + c.T5;
            c.A0 = c.S0;
            c.S1 = (uint)((int)c.S1 >> 16);
            c.RA = 0x80026930u;
            rcos(c, m);
            c.V0 = c.V0 << 4;
            long product2 = (long)(int)c.V0 * (long)(int)c.S2;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V0 = c.T4 + c.T5;
            c.V1 = 0x800F0000u;
            c.V1 = (uint)(short)a.ReadU16(c.V1 - 0x4672u);
            c.A0 = 0x800F0000u;
            c.A0 = (uint)(short)a.ReadU16(c.A0 - 0x466Au);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V1 - c.S1;
            c.A0 = c.A0 - c.V0;
            c.V0 = 0x7FFFu;
            // Saturating store: above 32767 writes 0x7FFFFFFF, below -32768 writes 0x80000000, and
            // otherwise the value moves to the upper halfword, e.g. 100 becomes 0x00640000 and -1
            // becomes 0xFFFF0000.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 0x7FFF0000u;
                c.V0 = (uint)((int)c.V1 < -32768 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 0x80000000u;
                }
                else
                {
                    c.V0 = 0x80000000u;
                    c.V0 = c.V1 << 16;
                }
            }
            else
            {
                c.V0 = 0x7FFF0000u;
                c.V0 = c.V0 | 0xFFFFu;
            }
            a.WriteU32(c.S3, c.V0);
            c.V0 = 0x7FFFu;
            // The same saturation for the cosine-side difference, written to the second output.
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 0x7FFF0000u;
                c.V0 = (uint)((int)c.A0 < -32768 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 0x80000000u;
                }
                else
                {
                    c.V0 = 0x80000000u;
                    c.V0 = c.A0 << 16;
                }
            }
            else
            {
                c.V0 = 0x7FFF0000u;
                c.V0 = c.V0 | 0xFFFFu;
            }
            a.WriteU32(c.S4, c.V0);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Projects the vertex at A1 with Rtps and stores GTE register 14 at A2, then adjusts the y
        /// halfword at A2+2. With A0 nonzero, y above 240 becomes 240; otherwise y is raised to a
        /// global word minus 20 when below it. With A0 zero, y above the y of A3's point is
        /// replaced by that y; otherwise the same lower bound applies. Example: global word 100, A0
        /// nonzero and y 50 give y 80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800269E4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 8u;
            c.T4 = c.A1;
            uint t4 = a.ReadU32(c.T4);
            Gte.Write(0, t4);
            uint t4b = a.ReadU32(c.T4 + 4u);
            Gte.Write(1, t4b);
            Gte.Rtps(12, false);
            c.T4 = c.A2;
            uint rtpsResult = Gte.Read(14);
            a.WriteU32(c.T4, rtpsResult);
            bool checkLimit = false;
            bool store = false;
            if (c.A0 != 0u)
            {
                c.A0 = (uint)(short)a.ReadU16(c.A2 + 2u);
                c.V0 = (uint)((int)c.A0 < 241 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 240u;
                    checkLimit = true;
                }
                else
                {
                    c.V0 = 240u;
                    a.WriteU16(c.A2 + 2u, (ushort)c.V0);
                }
            }
            else
            {
                c.V0 = (uint)(short)a.ReadU16(c.A3 + 2u);
                c.A0 = (uint)(short)a.ReadU16(c.A2 + 2u);
                c.V1 = c.V0;
                // If the reference y is smaller than the new y, the new y is overwritten with the
                // reference value held in V1.
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    store = true;
                }
                else
                {
                    checkLimit = true;
                }
            }
            if (checkLimit)
            {
                c.V0 = 0x800A0000u;
                c.V0 = a.ReadU32(c.V0 + 0x1830u);
                // The raise happens only when y is strictly below the bound, so a y equal to it is
                // kept.
                c.V1 = c.V0 - 20u;
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    store = true;
                }
            }
            if (store)
            {
                a.WriteU16(c.A2 + 2u, (ushort)c.V1);
            }
            c.SP = c.SP + 8u;
        }

        /// <summary>
        /// Rows use S2 = 0..5, and each row's scale is A0/8, rounded toward zero, times S2² + 1,
        /// giving factors 1, 2, 5, 10, 17 and 26. For each point the three helpers run in a fixed
        /// order, because each one reads the stack outputs of the one before. The first column only
        /// seeds the row, so each row yields four records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026A70(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x1790u);
            c.SP = c.SP - 0x570u;
            a.WriteU32(c.SP + 0x550u, c.S2);
            c.S2 = 0u;
            c.T1 = c.SP + 0x518u;
            a.WriteU32(c.SP + 0x568u, c.FP);
            c.FP = c.SP + 0x51Cu;
            a.WriteU32(c.SP + 0x564u, c.S7);
            c.S7 = 0x800A0000u;
            c.S7 = c.S7 + 0x18E0u;
            a.WriteU32(c.SP + 0x56Cu, c.RA);
            a.WriteU32(c.SP + 0x560u, c.S6);
            a.WriteU32(c.SP + 0x55Cu, c.S5);
            a.WriteU32(c.SP + 0x558u, c.S4);
            a.WriteU32(c.SP + 0x554u, c.S3);
            a.WriteU32(c.SP + 0x54Cu, c.S1);
            a.WriteU32(c.SP + 0x548u, c.S0);
            a.WriteU32(c.SP + 0x528u, c.A0);
            a.WriteU32(c.SP + 0x538u, c.T1);
            // The column sweep runs from 0x2000 below the signed halfword to 0x3000 above it in
            // steps of 0x1000, so offsets -0x2000 to +0x2000 pass the S3 < S6 test: five columns.
            c.T1 = c.V0 - 0x2000u;
            c.S6 = c.V0 + 0x3000u;
            a.WriteU32(c.SP + 0x530u, c.T1);
            do
            {
                Interrupts.Poll(c, m);
                c.S3 = a.ReadU32(c.SP + 0x530u);
                c.V0 = (uint)((int)c.S3 < (int)c.S6 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.S5 = 0u;
                }
                else
                {
                    c.S5 = 0u;
                    c.S4 = 0u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.SP + 0x528u);
                        // Adding 7 before the shift makes negative values round toward zero: -9
                        // gives (-9+7)>>3 = -1, not -2.
                        if ((int)c.V0 >= 0)
                        {
                            long prod = (long)(int)c.S2 * (long)(int)c.S2;
                            c.LO = (uint)prod;
                            c.HI = (uint)(prod >> 32);
                        }
                        else
                        {
                            long prod2 = (long)(int)c.S2 * (long)(int)c.S2;
                            c.LO = (uint)prod2;
                            c.HI = (uint)(prod2 >> 32);
                            c.V0 = c.V0 + 7u;
                        }
                        c.V1 = c.LO;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        c.A2 = c.V1 + 1u;
                        long prod3 = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)prod3;
                        c.HI = (uint)(prod3 >> 32);
                        c.A0 = a.ReadU32(c.SP + 0x538u);
                        c.A1 = c.FP;
                        c.A3 = c.S3 << 16;
                        c.A2 = c.LO;
                        c.A3 = (uint)((int)c.A3 >> 16);
                        c.RA = 0x80026B20u;
                        func_800268D0(c, m);
                        // The two words func_800268D0 left at SP+0x518 and SP+0x51C go to
                        // func_800267E4 by value with the scratch buffer at SP+16, which
                        // func_800269E4 later reads as its vertex.
                        c.A0 = a.ReadU32(c.SP + 0x518u);
                        c.A1 = a.ReadU32(c.SP + 0x51Cu);
                        c.A2 = c.SP + 16u;
                        c.RA = 0x80026B30u;
                        func_800267E4(c, m);
                        // The global index at 0x800A17E8 selects a halfword count in the table at
                        // S7 and a base pointer in the word table at 0x800A0000+0xF90; the slot is
                        // base + count*40, computed as count*5*8.
                        c.V1 = 0x800A0000u;
                        c.V1 = a.ReadU32(c.V1 + 0x17E8u);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.S7;
                        c.A0 = (uint)(short)a.ReadU16(c.V0);
                        c.V1 = c.V1 << 2;
                        c.At = 0x800A0000u;
                        c.At = c.At + c.V1;
                        c.V1 = a.ReadU32(c.At + 0xF90u);
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 3;
                        c.T0 = c.V1 + c.V0;
                        // Bytes 3 and 7 are set on every slot, including the first-column pass
                        // that advances no count, and the slot address is kept at GP+0x3CC for the
                        // steps that follow.
                        c.V0 = 8u;
                        a.WriteU8(c.T0 + 3u, (byte)c.V0);
                        c.V0 = 56u;
                        a.WriteU8(c.T0 + 7u, (byte)c.V0);
                        a.WriteU32(c.GP + 0x3CCu, c.T0);
                        if (c.S5 != 0u)
                        {
                            // A0 is 1 only on row 0, which takes the 240 cap. Later rows are
                            // limited against the previous row's point in this column, which A3
                            // addresses inside the row buffer at SP+24.
                            c.A0 = c.S2 < 1u ? 1u : 0u;
                            c.A1 = c.SP + 16u;
                            c.A2 = c.T0 + 16u;
                            c.V1 = a.ReadU32(c.SP + 0x520u);
                            c.V0 = c.SP + 24u;
                            c.S0 = c.V0 + c.S4;
                            c.A3 = c.S0;
                            // Offset 8 gets this row's previous-column point from SP+0x520, offset
                            // 24 gets S1, the previous row's point for the previous column, and
                            // the new point is projected straight into offset 16.
                            a.WriteU32(c.T0 + 24u, c.S1);
                            a.WriteU32(c.T0 + 8u, c.V1);
                            c.RA = 0x80026BE4u;
                            func_800269E4(c, m);
                            // Row 0 has no previous row, so offset 32 gets the new point's x with
                            // y fixed at 239; later rows copy the previous row's point for this
                            // column.
                            if (c.S2 == 0u)
                            {
                                c.V1 = 239u;
                                c.V0 = a.ReadU32(c.GP + 0x3CCu);
                                c.A0 = a.ReadU16(c.V0 + 16u);
                                a.WriteU16(c.V0 + 34u, (ushort)c.V1);
                                a.WriteU16(c.V0 + 32u, (ushort)c.A0);
                            }
                            else
                            {
                                c.V1 = 239u;
                                c.V1 = a.ReadU32(c.GP + 0x3CCu);
                                c.V0 = a.ReadU32(c.S0);
                                a.WriteU32(c.V1 + 32u, c.V0);
                            }
                            // Bytes 28–30 of the structure pointed to by the word at
                            // 0x800A0000+0x1744 are copied in front of each corner word, at 4–6,
                            // 12–14, 20–22 and 28–30. The pointer and GP+0x3CC are re-read for
                            // every byte.
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 28u);
                            a.WriteU8(c.V1 + 4u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 29u);
                            a.WriteU8(c.V1 + 5u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 30u);
                            a.WriteU8(c.V1 + 6u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 28u);
                            a.WriteU8(c.V1 + 12u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 29u);
                            a.WriteU8(c.V1 + 13u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 30u);
                            a.WriteU8(c.V1 + 14u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 28u);
                            a.WriteU8(c.V1 + 20u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 29u);
                            a.WriteU8(c.V1 + 21u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 30u);
                            a.WriteU8(c.V1 + 22u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 28u);
                            a.WriteU8(c.V1 + 28u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 29u);
                            a.WriteU8(c.V1 + 29u, (byte)c.V0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x1744u);
                            c.V1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V0 = a.ReadU8(c.V0 + 30u);
                            a.WriteU8(c.V1 + 30u, (byte)c.V0);
                            // Carries state to the next column: SP+0x520 gets the new point and S1
                            // gets this column's previous-row point. The row buffer entry for this
                            // column gets the new point for the next row.
                            c.A1 = a.ReadU32(c.GP + 0x3CCu);
                            c.V1 = a.ReadU32(c.A1 + 16u);
                            a.WriteU32(c.SP + 0x520u, c.V1);
                            c.S1 = a.ReadU32(c.A1 + 32u);
                            c.V0 = c.SP + 24u;
                            c.V0 = c.V0 + c.S4;
                            a.WriteU32(c.V0, c.V1);
                            // The slot count for the current index is incremented in place.
                            // func_80075E58 then gets A0 = (0x800B0000 - 0xCC0) + idx*4100,
                            // computed as ((idx<<10) + idx) << 2, the record in A1 and the new
                            // count in A2.
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 0x17E8u);
                            c.V1 = c.V0 << 1;
                            c.V1 = c.V1 + c.S7;
                            c.A2 = a.ReadU16(c.V1);
                            c.A0 = c.V0 << 10;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.A0 << 2;
                            c.V0 = 0x800B0000u;
                            c.V0 = c.V0 - 0xCC0u;
                            c.A0 = c.A0 + c.V0;
                            c.A2 = c.A2 + 1u;
                            a.WriteU16(c.V1, (ushort)c.A2);
                            c.RA = 0x80026D90u;
                            func_80075E58(c, m);
                        }
                        else
                        {
                            // First column: the point is projected into SP+0x520. S1 is seeded
                            // with the previous row's column-0 point, or on row 0 with the new x
                            // and 0xEF (239) in the upper halfword, and the new point then
                            // replaces row buffer entry 0.
                            c.A0 = c.S2 < 1u ? 1u : 0u;
                            c.A1 = c.SP + 16u;
                            c.A2 = c.SP + 0x520u;
                            c.A3 = 0u;
                            c.RA = 0x80026B94u;
                            func_800269E4(c, m);
                            if (c.S2 == 0u)
                            {
                                c.V0 = 0xEF0000u;
                                c.S1 = a.ReadU16(c.SP + 0x520u);
                                c.S1 = c.S1 | c.V0;
                            }
                            else
                            {
                                c.V0 = 0xEF0000u;
                                c.S1 = a.ReadU32(c.SP + 24u);
                            }
                            c.V0 = a.ReadU32(c.SP + 0x520u);
                            a.WriteU32(c.SP + 24u, c.V0);
                        }
                        // S4 moves the row buffer one word per column, and the angle advances by
                        // 0x1000.
                        c.S4 = c.S4 + 4u;
                        c.S3 = c.S3 + 0x1000u;
                        c.V0 = (uint)((int)c.S3 < (int)c.S6 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S5 = c.S5 + 1u;
                    }
                    c.S5 = c.S5 + 1u;
                }
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)c.S2 < 6 ? 1 : 0);
            } while (c.V0 != 0u);
            c.RA = a.ReadU32(c.SP + 0x56Cu);
            c.FP = a.ReadU32(c.SP + 0x568u);
            c.S7 = a.ReadU32(c.SP + 0x564u);
            c.S6 = a.ReadU32(c.SP + 0x560u);
            c.S5 = a.ReadU32(c.SP + 0x55Cu);
            c.S4 = a.ReadU32(c.SP + 0x558u);
            c.S3 = a.ReadU32(c.SP + 0x554u);
            c.S2 = a.ReadU32(c.SP + 0x550u);
            c.S1 = a.ReadU32(c.SP + 0x54Cu);
            c.S0 = a.ReadU32(c.SP + 0x548u);
            c.SP = c.SP + 0x570u;
        }

        /// <summary>
        /// Reads the structure whose pointer is at 0x800A0000+0xDAC. If the pointer is null or the
        /// first word's sign bit is clear, GP+0x3D4 and GP+0x3D8 become 1 and GP+0x3D0 becomes 0.
        /// Otherwise GP+0x3D4 = (word 0x28 - word 0x24) / word 0x4C, GP+0x3D0 = word 0x30 - word
        /// 0x2C, and GP+0x3D8 = (word 0x38 - word 0x34) / word 0x50, with a quotient of 1 when its
        /// divisor is 0. Example: 300, 100 and 50 give 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026DE8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = 0x800A0000u;
            c.V1 = a.ReadU32(c.V1 + 0xDACu);
            bool running = false;
            if (c.V1 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                c.V0 = a.ReadU32(c.V1);
                if ((int)c.V0 < 0)
                {
                    running = true;
                    c.A0 = a.ReadU32(c.V1 + 0x4Cu);
                    if (c.A0 == 0u)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        c.V0 = a.ReadU32(c.V1 + 0x28u);
                        c.V1 = a.ReadU32(c.V1 + 0x24u);
                        c.V0 = c.V0 - c.V1;
                        if (c.A0 != 0u)
                        {
                            // The division is unsigned, so a negative difference such as 100 - 300
                            // is taken as a large positive number.
                            c.LO = c.V0 / c.A0;
                            c.HI = c.V0 % c.A0;
                        }
                        if (c.A0 == 0u) Bios.Break(c, m);
                        c.V0 = c.LO;
                    }
                    a.WriteU32(c.GP + 0x3D4u, c.V0);
                    c.A0 = 0x800A0000u;
                    // The structure pointer is read again from the global before the second pair
                    // of fields.
                    c.A0 = a.ReadU32(c.A0 + 0xDACu);
                    c.V0 = a.ReadU32(c.A0 + 0x30u);
                    c.V1 = a.ReadU32(c.A0 + 0x2Cu);
                    c.A1 = a.ReadU32(c.A0 + 0x50u);
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32(c.GP + 0x3D0u, c.V0);
                    if (c.A1 == 0u)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        c.V0 = a.ReadU32(c.A0 + 0x38u);
                        c.V1 = a.ReadU32(c.A0 + 0x34u);
                        c.V0 = c.V0 - c.V1;
                        if (c.A1 != 0u)
                        {
                            c.LO = c.V0 / c.A1;
                            c.HI = c.V0 % c.A1;
                        }
                        if (c.A1 == 0u) Bios.Break(c, m);
                        c.V0 = c.LO;
                    }
                }
                else
                {
                    c.V0 = 1u;
                }
            }
            if (!running)
            {
                a.WriteU32(c.GP + 0x3D4u, c.V0);
                a.WriteU32(c.GP + 0x3D0u, 0u);
            }
            a.WriteU32(c.GP + 0x3D8u, c.V0);
        }

        /// <summary>
        /// Clears six global words near GP and stores 0x8000, the low half of 0xFFFF8000, in the
        /// halfword at GP+0xA4. func_8008F0A0 is then called three times with A1 = 0 and A2 = 32 on
        /// addresses 32 bytes apart, starting at 0x800A0000+0x19E0. RA goes on the stack because
        /// those calls replace it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026EB4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A0 = 0x800A0000u;
            c.A0 = c.A0 + 0x19E0u;
            c.A1 = 0u;
            c.V0 = 0xFFFF8000u;
            a.WriteU32(c.SP + 16u, c.RA);
            a.WriteU32(c.GP + 0x98u, 0u);
            a.WriteU32(c.GP + 0x3DCu, 0u);
            a.WriteU32(c.GP + 0xA8u, 0u);
            a.WriteU32(c.GP + 0x948u, 0u);
            a.WriteU32(c.GP + 0x94Cu, 0u);
            a.WriteU16(c.GP + 0xA4u, (ushort)c.V0);
            a.WriteU32(c.GP + 0xA0u, 0u);
            c.A2 = 32u;
            c.RA = 0x80026EF0u;
            func_8008F0A0(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = c.A0 + 0x1A00u;
            c.A1 = 0u;
            c.A2 = 32u;
            c.RA = 0x80026F04u;
            func_8008F0A0(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = c.A0 + 0x1A20u;
            c.A1 = 0u;
            c.A2 = 32u;
            c.RA = 0x80026F18u;
            func_8008F0A0(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Does nothing when the pointer at GP+0x9C is null or the structure's first word is 0. The
        /// first pass visits 32-byte records in the array at offset 0x40, as many as the count at
        /// 0x3C. The second pass visits 16-byte entries at offset 0x48, as many as the count at
        /// 0x44. The structure pointer and counts are re-read from GP+0x9C during the passes, so
        /// they must not change meanwhile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026F28(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32(c.GP + 0x9Cu);
            if (c.V1 == 0u)
            {
                c.SP = c.SP - 16u;
            }
            else
            {
                c.SP = c.SP - 16u;
                c.V0 = a.ReadU32(c.V1);
                if (c.V0 != 0u)
                {
                    c.V0 = a.ReadU32(c.V1 + 0x3Cu);
                    if (c.V0 == 0u)
                    {
                        c.A3 = 0u;
                    }
                    else
                    {
                        c.A3 = 0u;
                        c.T2 = 0x80010000u;
                        c.T2 = c.T2 + 0x6Cu;
                        c.T1 = 255u;
                        c.T0 = 0u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // Each record gets its index plus 0x8000 at offset 0xA, that is the
                            // index minus 32768 in 16 bits. Its eight bytes 0x16–0x1D are then set
                            // to 255 before the slots are filled.
                            c.V1 = a.ReadU32(c.V1 + 0x40u);
                            c.A1 = 0u;
                            c.A0 = c.T0;
                            c.V0 = 0xFFFF8000u;
                            c.V0 = c.A3 + c.V0;
                            c.V1 = c.T0 + c.V1;
                            a.WriteU16(c.V1 + 0xAu, (ushort)c.V0);
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                c.V0 = a.ReadU32(c.V0 + 0x40u);
                                c.V1 = c.A1 << 1;
                                c.V0 = c.A0 + c.V0;
                                c.V0 = c.V0 + c.V1;
                                a.WriteU8(c.V0 + 0x17u, (byte)c.T1);
                                c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                c.V0 = a.ReadU32(c.V0 + 0x40u);
                                c.A1 = c.A1 + 1u;
                                c.V0 = c.A0 + c.V0;
                                c.V0 = c.V0 + c.V1;
                                a.WriteU8(c.V0 + 0x16u, (byte)c.T1);
                                c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                c.A2 = c.T0;
                            }
                            // Scans up to four slots j: byte 0x12+j is a kind and byte 0xE+j an
                            // entry number, and a kind of 255 ends the scan for this record.
                            c.A2 = c.T0;
                            c.A1 = 0u;
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.A0 = a.ReadU32(c.GP + 0x9Cu);
                                c.V0 = a.ReadU32(c.A0 + 0x40u);
                                c.V0 = c.A2 + c.V0;
                                c.V1 = c.V0 + c.A1;
                                c.V0 = a.ReadU8(c.V1 + 0x12u);
                                if (c.V0 == c.T1)
                                {
                                    break;
                                }
                                // Entry e in the 16-byte array at offset 0x48 holds two record
                                // indices in bytes 4 and 5. The one that differs from the current
                                // index goes to A0: byte 4 unless it equals that index, then byte
                                // 5.
                                c.V0 = a.ReadU8(c.V1 + 0xEu);
                                c.V1 = a.ReadU32(c.A0 + 0x48u);
                                c.V0 = c.V0 << 4;
                                c.V1 = c.V0 + c.V1;
                                c.V0 = a.ReadU8(c.V1 + 0x4u);
                                if (c.V0 != c.A3)
                                {
                                    c.A0 = c.V0;
                                }
                                else
                                {
                                    c.A0 = c.V0;
                                    c.A0 = a.ReadU8(c.V1 + 0x5u);
                                }
                                c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                c.V0 = a.ReadU32(c.V0 + 0x40u);
                                c.V0 = c.A2 + c.V0;
                                c.V0 = c.V0 + c.A1;
                                c.V1 = a.ReadU8(c.V0 + 0x12u);
                                // Kinds of 16 and above are skipped; smaller kinds select a word
                                // in the table at 0x80010000+0x6C, and the switch acts on four
                                // possible values.
                                c.V0 = c.V1 < 16u ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = c.V1 << 2;
                                }
                                else
                                {
                                    c.V0 = c.V1 << 2;
                                    c.V0 = c.V0 + c.T2;
                                    c.V0 = a.ReadU32(c.V0);
                                    switch (c.V0)
                                    {
                                        // Each case writes one pair: the entry number to an odd
                                        // byte and the other record index to the even byte below
                                        // it, using 0x17/0x16, 0x19/0x18, 0x1B/0x1A or 0x1D/0x1C.
                                        case 0x80027058u:
                                            c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                            c.V1 = a.ReadU32(c.V0 + 0x40u);
                                            c.V1 = c.A2 + c.V1;
                                            c.V0 = c.V1 + c.A1;
                                            c.V0 = a.ReadU8(c.V0 + 0xEu);
                                            a.WriteU8(c.V1 + 0x17u, (byte)c.V0);
                                            c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                            c.V0 = a.ReadU32(c.V0 + 0x40u);
                                            c.V0 = c.A2 + c.V0;
                                            a.WriteU8(c.V0 + 0x16u, (byte)c.A0);
                                            break;
                                        case 0x80027098u:
                                            c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                            c.V1 = a.ReadU32(c.V0 + 0x40u);
                                            c.V1 = c.A2 + c.V1;
                                            c.V0 = c.V1 + c.A1;
                                            c.V0 = a.ReadU8(c.V0 + 0xEu);
                                            a.WriteU8(c.V1 + 0x19u, (byte)c.V0);
                                            c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                            c.V0 = a.ReadU32(c.V0 + 0x40u);
                                            c.V0 = c.A2 + c.V0;
                                            a.WriteU8(c.V0 + 0x18u, (byte)c.A0);
                                            break;
                                        case 0x800270D8u:
                                            c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                            c.V1 = a.ReadU32(c.V0 + 0x40u);
                                            c.V1 = c.A2 + c.V1;
                                            c.V0 = c.V1 + c.A1;
                                            c.V0 = a.ReadU8(c.V0 + 0xEu);
                                            a.WriteU8(c.V1 + 0x1Bu, (byte)c.V0);
                                            c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                            c.V0 = a.ReadU32(c.V0 + 0x40u);
                                            c.V0 = c.A2 + c.V0;
                                            a.WriteU8(c.V0 + 0x1Au, (byte)c.A0);
                                            break;
                                        case 0x80027118u:
                                            c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                            c.V1 = a.ReadU32(c.V0 + 0x40u);
                                            c.V1 = c.A2 + c.V1;
                                            c.V0 = c.V1 + c.A1;
                                            c.V0 = a.ReadU8(c.V0 + 0xEu);
                                            a.WriteU8(c.V1 + 0x1Du, (byte)c.V0);
                                            c.V0 = a.ReadU32(c.GP + 0x9Cu);
                                            c.V0 = a.ReadU32(c.V0 + 0x40u);
                                            c.V0 = c.A2 + c.V0;
                                            a.WriteU8(c.V0 + 0x1Cu, (byte)c.A0);
                                            break;
                                        default:
                                            // Any other table word goes to Dispatcher.Call, and
                                            // this method returns at once without handling the
                                            // remaining records.
                                            Dispatcher.Call(c, m, c.V0);
                                            return;
                                    }
                                }
                                c.A1 = c.A1 + 1u;
                                c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                            } while (c.V0 != 0u);
                            // The record count is re-read on each pass, and T0 advances to the
                            // next 32-byte record.
                            c.V1 = a.ReadU32(c.GP + 0x9Cu);
                            c.V0 = a.ReadU32(c.V1 + 0x3Cu);
                            c.A3 = c.A3 + 1u;
                            c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.T0 = c.T0 + 32u;
                        }
                        c.T0 = c.T0 + 32u;
                    }
                    c.A0 = a.ReadU32(c.GP + 0x9Cu);
                    c.V0 = a.ReadU32(c.A0 + 0x44u);
                    if (c.V0 == 0u)
                    {
                        c.A3 = 0u;
                    }
                    else
                    {
                        c.A3 = 0u;
                        // Entry k gets k - 16384 at offset 0xA, which is k + 0xC000 in 16 bits;
                        // the count at 0x44 is re-read on each pass.
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = a.ReadU32(c.A0 + 0x48u);
                            c.V0 = c.A3 << 4;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = c.A3 - 16384u;
                            a.WriteU16(c.V0 + 0xAu, (ushort)c.V1);
                            c.V0 = a.ReadU32(c.A0 + 0x44u);
                            c.A3 = c.A3 + 1u;
                            c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
                        } while (c.V0 != 0u);
                    }
                }
            }
            c.SP = c.SP + 16u;
        }
    }
}
