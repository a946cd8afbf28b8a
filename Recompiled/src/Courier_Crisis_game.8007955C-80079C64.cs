/*
 * Tests how the shapes of two objects relate, each reached through the word at offset 16.
 * func_8007955C checks whether either of two indexed points of one shape lies on the non-negative
 * side of every edge of the other shape's vertex loop, using 2D cross products. func_80079890 and
 * func_80079B38 run eight func_8004F690 calls over four corner entries of each record and return 1
 * only if every call returns zero. func_800799BC uses that sequence when a type byte is 2 or 3 and
 * otherwise compares against a global word or calls func_800794DC. func_80079C64 tests the
 * midpoint of two corners against a box given by two points.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Returns 1 if either of two points of the first shape passes every edge test against the
        /// second shape, else 0. The first shape P is the word at A0+16, and the bytes at P+46 and
        /// P+47 index 6-byte vertex records from P+4, giving T3 and T4. The second shape T1 is the
        /// word at A1+16; its vertex count is the byte at T1+48 and its vertices start at T1+4.
        /// Each vertex uses the halfwords at +0 and +4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007955C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A0 = mem.ReadU32(c.A0 + 16u);
            c.SP = c.SP - 48u;
            c.T6 = c.A1;
            c.V1 = mem.ReadU8(c.A0 + 46u);
            c.T2 = 0u;
            c.T5 = 0u;
            c.T1 = mem.ReadU32(c.T6 + 16u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU8(c.A0 + 47u);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + 4u;
            c.T3 = c.A0 + c.V0;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU8(c.T1 + 48u);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + 4u;
            // When the count is 0 or 1, the edge loop is skipped and only the closing edge from
            // vertex 0 to itself is tested. Its deltas are zero, so the cross product is 0 and the
            // point passes. Such a shape therefore accepts any point.
            c.V1 = c.V1 - 1u;
            if ((int)c.V1 <= 0)
            {
                c.T4 = c.A0 + c.V0;
            }
            else
            {
                c.T4 = c.A0 + c.V0;
                c.A3 = 0u;
                do
                {
                    Interrupts.Poll(c, m);
                    // Edge i runs from the record at T1+4+A3 to the next record 6 bytes later,
                    // with A3 = 6i. A1 receives dx and V1 receives dz.
                    c.A2 = c.A3 + c.T1;
                    c.A2 = c.A2 + 4u;
                    c.V1 = c.A3 + c.T1;
                    c.V1 = c.V1 + 10u;
                    c.A1 = mem.ReadU16(c.V1);
                    c.V0 = mem.ReadU16(c.A2);
                    c.A1 = c.A1 - c.V0;
                    mem.WriteU16(c.SP + 0u, (ushort)c.A1);
                    c.V1 = mem.ReadU16(c.V1 + 4u);
                    c.V0 = mem.ReadU16(c.A2 + 4u);
                    c.V1 = c.V1 - c.V0;
                    mem.WriteU16(c.SP + 4u, (ushort)c.V1);
                    c.A0 = mem.ReadU16(c.T3 + 0u);
                    c.V0 = mem.ReadU16(c.A2 + 0u);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    // Differences are taken on 16-bit values and sign-extended by the shift pairs,
                    // so coordinates act as signed halfwords. Products are formed in 64 bits and
                    // only the low word is kept, as in LO.
                    c.A0 = c.A0 - c.V0;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    {
                        long prod = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)prod;
                        c.HI = (uint)((ulong)prod >> 32);
                    }
                    mem.WriteU16(c.SP + 8u, (ushort)c.A0);
                    c.V1 = mem.ReadU16(c.T3 + 4u);
                    c.V0 = mem.ReadU16(c.A2 + 4u);
                    c.A1 = c.A1 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.V1 = c.V1 - c.V0;
                    c.T0 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    {
                        long prod = (long)(int)c.A1 * (long)(int)c.V0;
                        c.LO = (uint)prod;
                        c.HI = (uint)((ulong)prod >> 32);
                    }
                    c.A2 = c.LO;
                    // Computes the cross product dz*px - dx*pz, where px and pz are the point
                    // minus the edge start. Example: for the edge (0,0) to (10,0), the point (5,3)
                    // gives 0*5 - 10*3 = -30, so it is rejected at once; the point (5,-3) gives
                    // 30, so the next edge is checked. Zero counts as a pass.
                    c.V0 = c.T0 - c.A2;
                    if ((int)c.V0 >= 0)
                    {
                        mem.WriteU16(c.SP + 12u, (ushort)c.V1);
                    }
                    else
                    {
                        mem.WriteU16(c.SP + 12u, (ushort)c.V1);
                        c.V0 = 0u;
                        goto label_0;
                    }
                    
                    // The count is reread on each pass. The loop covers edges 0 to count-2 and
                    // leaves T2 = count-1 for the closing edge.
                    c.V0 = mem.ReadU8(c.T1 + 48u);
                    c.T2 = c.T2 + 1u;
                    c.V0 = c.V0 - 1u;
                    c.V0 = ((int)c.T2 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0u) { break; }
                    c.A3 = c.A3 + 6u;
                } while (true);
                c.A3 = c.A3 + 6u;
            }
            // Tests the closing edge from the last vertex (T1+4 + T2*6) back to vertex 0 at T1+4
            // and T1+8, using the same cross product as the loop.
            c.A0 = c.T2 << 1;
            c.A0 = c.A0 + c.T2;
            c.A0 = c.A0 << 1;
            c.A0 = c.A0 + c.T1;
            c.A0 = c.A0 + 4u;
            c.A2 = mem.ReadU16(c.T1 + 4u);
            c.V0 = mem.ReadU16(c.A0 + 0u);
            c.A2 = c.A2 - c.V0;
            mem.WriteU16(c.SP + 0u, (ushort)c.A2);
            c.V1 = mem.ReadU16(c.T1 + 8u);
            c.V0 = mem.ReadU16(c.A0 + 4u);
            c.V1 = c.V1 - c.V0;
            mem.WriteU16(c.SP + 4u, (ushort)c.V1);
            c.A1 = mem.ReadU16(c.T3 + 0u);
            c.V0 = mem.ReadU16(c.A0 + 0u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.A1 = c.A1 - c.V0;
            c.V0 = c.A1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            {
                long prod = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)((ulong)prod >> 32);
            }
            mem.WriteU16(c.SP + 8u, (ushort)c.A1);
            c.V1 = mem.ReadU16(c.T3 + 4u);
            c.V0 = mem.ReadU16(c.A0 + 4u);
            c.A2 = c.A2 << 16;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.V1 = c.V1 - c.V0;
            c.A3 = c.LO;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            {
                long prod = (long)(int)c.A2 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)((ulong)prod >> 32);
            }
            mem.WriteU16(c.SP + 12u, (ushort)c.V1);
            c.A2 = c.LO;
            c.V0 = c.A3 - c.A2;
            // NOR with zero followed by a sign test yields 1 when the cross product is zero or
            // positive and 0 when it is negative.
            c.V0 = ~(0u | c.V0);
            c.V0 = (uint)((int)c.V0 < 0 ? 1 : 0);
            label_0:
            c.V0 = c.V0 & 0xFFFFu;
            if (c.V0 == 0u)
            {
                // Repeats the edge walk for T4, with the shape reloaded from T6 into T2 and the
                // edge counter kept in T0.
                c.T2 = mem.ReadU32(c.T6 + 16u);
                c.V0 = mem.ReadU8(c.T2 + 48u);
                c.V0 = c.V0 - 1u;
                if ((int)c.V0 <= 0)
                {
                    c.T0 = 0u;
                }
                else
                {
                    c.T0 = 0u;
                    c.A3 = 0u;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.A2 = c.A3 + c.T2;
                        c.A2 = c.A2 + 4u;
                        c.V1 = c.A3 + c.T2;
                        c.V1 = c.V1 + 10u;
                        c.A1 = mem.ReadU16(c.V1);
                        c.V0 = mem.ReadU16(c.A2);
                        c.A1 = c.A1 - c.V0;
                        mem.WriteU16(c.SP + 0u, (ushort)c.A1);
                        c.V1 = mem.ReadU16(c.V1 + 4u);
                        c.V0 = mem.ReadU16(c.A2 + 4u);
                        c.V1 = c.V1 - c.V0;
                        mem.WriteU16(c.SP + 4u, (ushort)c.V1);
                        c.A0 = mem.ReadU16(c.T4 + 0u);
                        c.V0 = mem.ReadU16(c.A2 + 0u);
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.A0 = c.A0 - c.V0;
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        {
                            long prod = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)prod;
                            c.HI = (uint)((ulong)prod >> 32);
                        }
                        mem.WriteU16(c.SP + 8u, (ushort)c.A0);
                        c.V1 = mem.ReadU16(c.T4 + 4u);
                        c.V0 = mem.ReadU16(c.A2 + 4u);
                        c.A1 = c.A1 << 16;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        c.V1 = c.V1 - c.V0;
                        c.T1 = c.LO;
                        c.V0 = c.V1 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        {
                            long prod = (long)(int)c.A1 * (long)(int)c.V0;
                            c.LO = (uint)prod;
                            c.HI = (uint)((ulong)prod >> 32);
                        }
                        c.A2 = c.LO;
                        c.V0 = c.T1 - c.A2;
                        if ((int)c.V0 >= 0)
                        {
                            mem.WriteU16(c.SP + 12u, (ushort)c.V1);
                        }
                        else
                        {
                            mem.WriteU16(c.SP + 12u, (ushort)c.V1);
                            c.V0 = 0u;
                            goto label_1;
                        }
                        
                        c.V0 = mem.ReadU8(c.T2 + 48u);
                        c.T0 = c.T0 + 1u;
                        c.V0 = c.V0 - 1u;
                        c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 == 0u) { break; }
                        c.A3 = c.A3 + 6u;
                    } while (true);
                    c.A3 = c.A3 + 6u;
                }
                c.A0 = c.T0 << 1;
                c.A0 = c.A0 + c.T0;
                c.A0 = c.A0 << 1;
                c.A0 = c.A0 + c.T2;
                c.A0 = c.A0 + 4u;
                c.A2 = mem.ReadU16(c.T2 + 4u);
                c.V0 = mem.ReadU16(c.A0 + 0u);
                c.A2 = c.A2 - c.V0;
                mem.WriteU16(c.SP + 0u, (ushort)c.A2);
                c.V1 = mem.ReadU16(c.T2 + 8u);
                c.V0 = mem.ReadU16(c.A0 + 4u);
                c.V1 = c.V1 - c.V0;
                mem.WriteU16(c.SP + 4u, (ushort)c.V1);
                c.A1 = mem.ReadU16(c.T4 + 0u);
                c.V0 = mem.ReadU16(c.A0 + 0u);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.A1 = c.A1 - c.V0;
                c.V0 = c.A1 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                {
                    long prod = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)prod;
                    c.HI = (uint)((ulong)prod >> 32);
                }
                mem.WriteU16(c.SP + 8u, (ushort)c.A1);
                c.V1 = mem.ReadU16(c.T4 + 4u);
                c.V0 = mem.ReadU16(c.A0 + 4u);
                c.A2 = c.A2 << 16;
                c.A2 = (uint)((int)c.A2 >> 16);
                c.V1 = c.V1 - c.V0;
                c.A3 = c.LO;
                c.V0 = c.V1 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                {
                    long prod = (long)(int)c.A2 * (long)(int)c.V0;
                    c.LO = (uint)prod;
                    c.HI = (uint)((ulong)prod >> 32);
                }
                mem.WriteU16(c.SP + 12u, (ushort)c.V1);
                c.A2 = c.LO;
                c.V0 = c.A3 - c.A2;
                c.V0 = ~(0u | c.V0);
                c.V0 = (uint)((int)c.V0 < 0 ? 1 : 0);
                label_1:
                c.V0 = c.V0 & 0xFFFFu;
                // If the second point also failed, return T5, which is still 0.
                if (c.V0 == 0u)
                {
                    c.V0 = c.T5;
                    goto label_2;
                }
                
                c.V0 = c.T5;
            }
            // Reached when either point passed every edge.
            c.T5 = 1u;
            c.V0 = c.T5;
            label_2:
            c.SP = c.SP + 48u;
        }
        
        /// <summary>
        /// Returns 1 only if all eight func_8004F690 calls return zero, and 0 as soon as one
        /// returns nonzero, which skips the remaining calls. S0 and S4 are records reached through
        /// two loads: the word at A0+16 or A1+16, then the word it points to. Each call passes two
        /// consecutive corners of one record and an entry of the other record. Corners are the
        /// addresses +4, +12, +28 and +20, taken in that cyclic order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80079890(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.V0 = mem.ReadU32(c.A0 + 16u);
            c.V1 = mem.ReadU32(c.A1 + 16u);
            c.S0 = mem.ReadU32(c.V0);
            c.S4 = mem.ReadU32(c.V1);
            c.S3 = c.S0 + 4u;
            c.A0 = c.S3;
            c.S1 = c.S0 + 12u;
            c.A1 = c.S1;
            c.S2 = c.S4 + 4u;
            c.A2 = c.S2;
            c.RA = 0x800798D8u;
            // The first four calls pair the first record's corners with the second record's +4
            // entry, held in S2.
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S1;
            c.S1 = c.S0 + 28u;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.RA = 0x800798F4u;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S1;
            // S0 now holds the +20 address because the base is no longer needed. S3 keeps +4 so
            // the loop can be closed.
            c.S0 = c.S0 + 20u;
            c.A1 = c.S0;
            c.A2 = c.S2;
            c.RA = 0x80079910u;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = c.S2;
            c.RA = 0x80079928u;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            // The roles swap here: the second record's corners are paired with the first record's
            // +4 entry, held in S3.
            c.A0 = c.S2;
            c.S0 = c.S4 + 12u;
            c.A1 = c.S0;
            c.A2 = c.S3;
            c.RA = 0x80079944u;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S0;
            c.S0 = c.S4 + 28u;
            c.A1 = c.S0;
            c.A2 = c.S3;
            c.RA = 0x80079960u;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S0;
            c.S0 = c.S4 + 20u;
            c.A1 = c.S0;
            c.A2 = c.S3;
            c.RA = 0x8007997Cu;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.S3;
            c.RA = 0x80079994u;
            func_8004F690(c, m);
            // The last result is inverted, so a 0 from func_8004F690 becomes 1.
            c.V0 = (c.V0 < 1u) ? 1u : 0u;
            label_0:
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Chooses a test by the byte at A1+20. For 2 or 3 it runs the same corner sequence as
        /// func_80079890. For any other value it returns 1 at once if the record reached through
        /// A1+16 equals the word at 0x800C0000 - 1448. Otherwise it calls func_800794DC with A0 and
        /// A1 as received and returns 1 for a nonzero result and 0 for zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800799BC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.V0 = mem.ReadU8(c.A1 + 20u);
            // Subtracting 2 and comparing unsigned against 2 picks out 2 and 3 in a single test,
            // because 0 and 1 wrap to huge values. Example: 3 - 2 = 1 < 2 takes the corner branch,
            // while 5 - 2 = 3 does not.
            c.V0 = c.V0 - 2u;
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU32(c.A1 + 16u);
                c.V1 = 0x800C0000u;
                c.V1 = mem.ReadU32(c.V1 - 1448u);
                c.V0 = mem.ReadU32(c.V0);
                if (c.V1 == c.V0)
                {
                    // The record matches the global word, so the call is skipped and 1 is
                    // returned.
                    c.S0 = 0u;
                }
                else
                {
                    c.S0 = 0u;
                    c.RA = 0x80079A14u;
                    func_800794DC(c, m);
                    // A zero result returns 0; any other value falls through to set S0 = 1.
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S0;
                        goto label_0;
                    }
                    
                    c.V0 = c.S0;
                }
                c.S0 = 1u;
                c.V0 = c.S0;
            }
            else
            {
                // Same four-plus-four corner pairing and early exit as func_80079890, with the
                // same registers.
                c.V0 = mem.ReadU32(c.A0 + 16u);
                c.V1 = mem.ReadU32(c.A1 + 16u);
                c.S0 = mem.ReadU32(c.V0);
                c.S4 = mem.ReadU32(c.V1);
                c.S3 = c.S0 + 4u;
                c.A0 = c.S3;
                c.S1 = c.S0 + 12u;
                c.A1 = c.S1;
                c.S2 = c.S4 + 4u;
                c.A2 = c.S2;
                c.RA = 0x80079A54u;
                func_8004F690(c, m);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.A0 = c.S1;
                c.S1 = c.S0 + 28u;
                c.A1 = c.S1;
                c.A2 = c.S2;
                c.RA = 0x80079A70u;
                func_8004F690(c, m);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.A0 = c.S1;
                c.S0 = c.S0 + 20u;
                c.A1 = c.S0;
                c.A2 = c.S2;
                c.RA = 0x80079A8Cu;
                func_8004F690(c, m);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.A0 = c.S0;
                c.A1 = c.S3;
                c.A2 = c.S2;
                c.RA = 0x80079AA4u;
                func_8004F690(c, m);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.A0 = c.S2;
                c.S0 = c.S4 + 12u;
                c.A1 = c.S0;
                c.A2 = c.S3;
                c.RA = 0x80079AC0u;
                func_8004F690(c, m);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.A0 = c.S0;
                c.S0 = c.S4 + 28u;
                c.A1 = c.S0;
                c.A2 = c.S3;
                c.RA = 0x80079ADCu;
                func_8004F690(c, m);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.A0 = c.S0;
                c.S0 = c.S4 + 20u;
                c.A1 = c.S0;
                c.A2 = c.S3;
                c.RA = 0x80079AF8u;
                func_8004F690(c, m);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.A0 = c.S0;
                c.A1 = c.S2;
                c.A2 = c.S3;
                c.RA = 0x80079B10u;
                func_8004F690(c, m);
                c.V0 = (c.V0 < 1u) ? 1u : 0u;
            }
            label_0:
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Runs the same eight-call sequence and result rule as func_80079890, on the records
        /// reached through A0+16 and A1+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80079B38(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.V0 = mem.ReadU32(c.A0 + 16u);
            c.V1 = mem.ReadU32(c.A1 + 16u);
            c.S0 = mem.ReadU32(c.V0);
            c.S4 = mem.ReadU32(c.V1);
            c.S3 = c.S0 + 4u;
            c.A0 = c.S3;
            c.S1 = c.S0 + 12u;
            c.A1 = c.S1;
            c.S2 = c.S4 + 4u;
            c.A2 = c.S2;
            c.RA = 0x80079B80u;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S1;
            c.S1 = c.S0 + 28u;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.RA = 0x80079B9Cu;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S1;
            c.S0 = c.S0 + 20u;
            c.A1 = c.S0;
            c.A2 = c.S2;
            c.RA = 0x80079BB8u;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S0;
            c.A1 = c.S3;
            c.A2 = c.S2;
            c.RA = 0x80079BD0u;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S2;
            c.S0 = c.S4 + 12u;
            c.A1 = c.S0;
            c.A2 = c.S3;
            c.RA = 0x80079BECu;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S0;
            c.S0 = c.S4 + 28u;
            c.A1 = c.S0;
            c.A2 = c.S3;
            c.RA = 0x80079C08u;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S0;
            c.S0 = c.S4 + 20u;
            c.A1 = c.S0;
            c.A2 = c.S3;
            c.RA = 0x80079C24u;
            func_8004F690(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto label_0;
            }
            
            c.V0 = 0u;
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.S3;
            c.RA = 0x80079C3Cu;
            func_8004F690(c, m);
            // The final call decides the result: 1 if it returned zero, else 0.
            c.V0 = (c.V0 < 1u) ? 1u : 0u;
            label_0:
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Returns 1 if the midpoint of the first record's entries at +4 and +28 lies in the box
        /// spanned by the halfword pairs at A2 and A3 (offsets +0 and +4), with inclusive bounds,
        /// else 0. The record is reached through the word at A0+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80079C64(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0 + 16u);
            c.V1 = mem.ReadU32(c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 4u);
            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 28u);
            c.SP = c.SP - 8u;
            c.V0 = c.V0 + c.V1;
            // Computes the midpoint of the signed halfwords at +4 and +28 with an arithmetic shift
            // that rounds down: 10 and 25 give 17, and -3 and 0 give -2. The halfwords at +8 and
            // +32 give the second coordinate, T0.
            c.A1 = (uint)((int)c.V0 >> 1);
            mem.WriteU16(c.SP + 0u, (ushort)c.A1);
            c.V0 = mem.ReadU32(c.A0 + 16u);
            c.V1 = mem.ReadU32(c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 8u);
            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 32u);
            c.V0 = c.V0 + c.V1;
            c.T0 = (uint)((int)c.V0 >> 1);
            mem.WriteU16(c.SP + 4u, (ushort)c.T0);
            c.A0 = (uint)(short)mem.ReadU16(c.A2 + 0u);
            c.V1 = (uint)(short)mem.ReadU16(c.A3 + 0u);
            // Only the first coordinates decide which of A2 and A3 is the low corner, and that
            // choice then applies to both axes. Example: A2 = (0,0), A3 = (100,50), midpoint
            // (30,20): 0 < 100, 30 >= 0, 20 >= 0, 100 >= 30 and 50 >= 20, so the result is 1.
            c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 4u);
                c.A0 = c.T0;
                c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4u);
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto label_0;
                }
                
                c.V0 = 0u;
                c.V0 = 1u;
                goto label_0;
            }
            // When A2 is not below A3 in the first coordinate, A3 is the low corner and A2 the
            // high one, and the same four checks run.
            c.V0 = ((int)c.A1 < (int)c.V1) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4u);
                c.V1 = c.T0;
                c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                }
                else
                {
                    c.V0 = 0u;
                    c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0u;
                    }
                    else
                    {
                        c.V0 = 0u;
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 4u);
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = 0u;
                        }
                        else
                        {
                            c.V0 = 0u;
                            c.V0 = 1u;
                        }
                    }
                }
            }
            label_0:
            c.SP = c.SP + 8u;
        }
    }
}
