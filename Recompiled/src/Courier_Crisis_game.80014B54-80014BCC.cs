/*
 * Interpolates and edge-tests packed values whose upper 16 bits are coordinates. func_80014BCC
 * stores its two inputs in globals and asks func_80013BEC about their upper halves. On a nonzero
 * answer it has FindEdgeHits walk the four edges of the record in A2 with crossing probes, then
 * touch probes. The four corner pointers are kept in S6, S5, S4 and S3, and ProbeEdge and
 * JoinEdgeHits build argument registers from them. The result ends in V0 and in the global at
 * 0x800C1CD8.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Return addresses for the first crossing probe of edges 0, 1 and 2, one per outer
        /// iteration of the crossing pass.
        /// </summary>
        private static readonly uint[] EdgeCrossingProbeReturns = { 0x80014C4Cu, 0x80014DBCu, 0x80014EF8u };

        /// <summary>
        /// Per first edge, return addresses in pairs: the even slot is for a second probe, the odd
        /// slot for the join after it. Row 0 has 14 entries: 3 crossing pairs for edges 1 to 3,
        /// then 4 touch pairs for edges 0 to 3. Rows 1 and 2 each drop one crossing pair.
        /// </summary>
        private static readonly uint[][] EdgeCrossingPairReturns =
        {
            new[]
            {
                0x80014C6Cu, 0x80014C80u, 0x80014CA0u, 0x80014CB4u, 0x80014CD0u, 0x80014CE4u,
                0x80014CFCu, 0x80014D10u, 0x80014D2Cu, 0x80014D40u, 0x80014D5Cu, 0x80014D70u, 0x80014D8Cu, 0x80014DA0u,
            },
            new[]
            {
                0x80014DDCu, 0x80014DF0u, 0x80014E0Cu, 0x80014E20u,
                0x80014E38u, 0x80014E4Cu, 0x80014E68u, 0x80014E7Cu, 0x80014E98u, 0x80014EACu, 0x80014EC8u, 0x80014EDCu,
            },
            new[]
            {
                0x80014F14u, 0x80014F28u,
                0x80014F40u, 0x80014F54u, 0x80014F70u, 0x80014F84u, 0x80014FA0u, 0x80014FB4u, 0x80014FD0u, 0x80014FE4u,
            },
        };

        /// <summary>
        /// Edge probed by each touch iteration; iterations 0 and 1 both use edge 0.
        /// </summary>
        private static readonly int[] EdgeTouchProbeEdges = { 0, 0, 2 };

        private static readonly uint[] EdgeTouchProbeReturns = { 0x80015000u, 0x800150A8u, 0x80015120u };

        /// <summary>
        /// Pairs for the touch pass; row i has one pair per edge from i+1 to 3, giving 3, 2 and 1
        /// pairs.
        /// </summary>
        private static readonly uint[][] EdgeTouchPairReturns =
        {
            new[] { 0x8001501Cu, 0x80015030u, 0x8001504Cu, 0x80015060u, 0x8001507Cu, 0x80015090u },
            new[] { 0x800150C4u, 0x800150D8u, 0x800150F4u, 0x80015108u },
            new[] { 0x8001513Cu, 0x80015150u },
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014B54(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            // T0 and A3 are the sign-extended halfwords at +4 of the records in A1 and A2. V1
            // keeps A0 for the shift below, because A0 is reused.
            c.T0 = (uint)(short)memory.ReadU16(c.A1 + 0x0004u);
            c.A3 = (uint)(short)memory.ReadU16(c.A2 + 0x0004u);
            c.V1 = c.A0;
            // Equal +4 values mean no slope, so A1's +2 value is taken with no division.
            if (c.T0 == c.A3)
            {
                c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x0002u);
            }
            else
            {
                c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x0002u);
                c.A0 = (uint)(short)memory.ReadU16(c.A1 + 0x0002u);
                // The arithmetic shift takes the signed upper half of the original A0 as the value
                // to interpolate at.
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 -= c.A3;
                c.A0 -= c.V0;
                {
                    // Worked case: A2 = (+2 10, +4 0), A1 = (30, 20) and A0 upper 5 give 20 * 5 =
                    // 100, then 100 / 20 = 5. That yields 15 and a final V0 of 0x000F0000. Only
                    // the low 32 bits of the product feed the division.
                    long product = (long)(int)c.A0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.A0 = c.LO;
                c.V1 = c.T0 - c.A3;
                // V1 is A1's +4 minus A2's +4, which is nonzero because this branch requires them
                // to differ. The 0x80000000 by -1 case yields 0x80000000 instead of overflowing.
                if (c.V1 != 0)
                {
                    if (c.A0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0x00000000u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.A0 / (int)c.V1);
                        c.HI = (uint)((int)c.A0 % (int)c.V1);
                    }
                }
                if (c.V1 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFFu;
                if (c.V1 == c.At)
                {
                    c.At = 0x80000000u;
                    if (c.A0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                else
                {
                    c.At = 0x80000000u;
                }
                c.V1 = c.LO;
                c.V0 = c.V0 + c.V1;
            }
            // The integer goes to the upper halfword and the lower halfword is zero.
            c.V0 = c.V0 << 16;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014BCC(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            // The 0x48-byte frame saves RA and S0 to S7 at +0x20 to +0x40. SP+0x10 and SP+0x18 are
            // the output areas FindEdgeHits hands to probes.
            c.SP -= 0x48u;
            memory.WriteU32(c.SP + 0x0028u, c.S2);
            c.S2 = c.A0;
            memory.WriteU32(c.SP + 0x0024u, c.S1);
            c.S1 = c.A1;
            memory.WriteU32(c.SP + 0x003Cu, c.S7);
            c.S7 = c.A2;
            c.A0 = (uint)((int)c.S2 >> 16);
            memory.WriteU32(c.SP + 0x0040u, c.RA);
            memory.WriteU32(c.SP + 0x0038u, c.S6);
            memory.WriteU32(c.SP + 0x0034u, c.S5);
            memory.WriteU32(c.SP + 0x0030u, c.S4);
            memory.WriteU32(c.SP + 0x002Cu, c.S3);
            memory.WriteU32(c.SP + 0x0020u, c.S0);
            // The inputs are recorded before the search, and 0x1CD8 is cleared to zero until the
            // final value is written.
            c.At = 0x800C0000u;
            memory.WriteU32(c.At + 0x1CD4u, c.S2);
            c.At = 0x800C0000u;
            memory.WriteU32(c.At + 0x1CD8u, 0x00000000u);
            c.At = 0x800C0000u;
            memory.WriteU32(c.At + 0x1CDCu, c.S1);
            c.A1 = (uint)((int)c.S1 >> 16);
            // func_80013BEC gets the upper halves of both inputs; a zero answer skips the edge
            // search.
            c.RA = 0x80014C24u; func_80013BEC(c, m);
            c.A0 = c.S2;
            if (c.V0 == 0)
            {
                c.V0 = 0x80000000u;
            }
            else if (!FindEdgeHits(c, m))
            {
                // With no edge hit, the result is the signed halfword at +6 of the A2 record, not
                // shifted. On a hit, V0 is whatever the join routine left.
                c.V0 = (uint)(short)memory.ReadU16(c.S7 + 0x0006u);
            }
            c.At = 0x800C0000u;
            memory.WriteU32(c.At + 0x1CD8u, c.V0);
            // Every path restores all saved registers, so callers see S0 to S7 and RA as before.
            c.RA = memory.ReadU32(c.SP + 0x0040u);
            c.S7 = memory.ReadU32(c.SP + 0x003Cu);
            c.S6 = memory.ReadU32(c.SP + 0x0038u);
            c.S5 = memory.ReadU32(c.SP + 0x0034u);
            c.S4 = memory.ReadU32(c.SP + 0x0030u);
            c.S3 = memory.ReadU32(c.SP + 0x002Cu);
            c.S2 = memory.ReadU32(c.SP + 0x0028u);
            c.S1 = memory.ReadU32(c.SP + 0x0024u);
            c.S0 = memory.ReadU32(c.SP + 0x0020u);
            c.SP += 0x00000048u;
        }

        private static bool FindEdgeHits(CpuContext c, IMemory m)
        {
            // Corners 0 and 1 point at +4 and +0xC of the record. LoadEdgeEnd fills corners 2 and
            // 3 as the loops reach edges 1 and 2, so each corner is set before an edge reads it.
            c.S6 = c.S7 + 0x00000004u;
            c.S5 = c.S7 + 0x0000000Cu;
            // The first edge whose crossing probe hits, with output at SP+0x10, decides the
            // outcome; no later first edge is tried after that.
            for (int first = 0; first < 3; first++)
            {
                LoadEdgeEnd(c, first);
                if (!ProbeEdge(c, m, EdgeCrossingProbeReturns[first], true, first, c.SP + 0x0010u))
                {
                    continue;
                }
                c.S0 = c.SP + 0x0018u;
                uint[] returns = EdgeCrossingPairReturns[first];
                int slot = 0;
                // The remaining edges are tried with the crossing probe into SP+0x18, and the
                // first hit is joined by func_80014B54.
                for (int second = first + 1; second < 4; second++, slot += 2)
                {
                    LoadEdgeEnd(c, second);
                    if (ProbeEdge(c, m, returns[slot], true, second, c.S0))
                    {
                        JoinEdgeHits(c, m, returns[slot + 1], true);
                        return true;
                    }
                }
                // Next, all four edges get the touch probe; a hit is joined by func_80014ADC. The
                // slot index continues from the loop above, so each call takes its own pair.
                for (int second = 0; second < 4; second++, slot += 2)
                {
                    if (ProbeEdge(c, m, returns[slot], false, second, c.S0))
                    {
                        JoinEdgeHits(c, m, returns[slot + 1], false);
                        return true;
                    }
                }
                // A first hit with no second hit fails, leaving A0 at S2.
                c.A0 = c.S2;
                return false;
            }
            // The touch pass runs only if no crossing probe hit; corners 2 and 3 are already
            // loaded because the crossing loop visited edges 1 and 2.
            for (int first = 0; first < 3; first++)
            {
                if (!ProbeEdge(c, m, EdgeTouchProbeReturns[first], false, EdgeTouchProbeEdges[first], c.SP + 0x0010u))
                {
                    continue;
                }
                c.S0 = c.SP + 0x0018u;
                uint[] returns = EdgeTouchPairReturns[first];
                int slot = 0;
                for (int second = first + 1; second < 4; second++, slot += 2)
                {
                    if (ProbeEdge(c, m, returns[slot], false, second, c.S0))
                    {
                        JoinEdgeHits(c, m, returns[slot + 1], false);
                        return true;
                    }
                }
                c.A0 = c.S2;
                return false;
            }
            // When no probe hits at all, A0 is left at S1.
            c.A0 = c.S1;
            return false;
        }

        private static void LoadEdgeEnd(CpuContext c, int edge)
        {
            // Edge 1 needs corner 2 at +0x1C and edge 2 needs corner 3 at +0x14; other edges load
            // nothing.
            if (edge == 1)
            {
                c.S4 = c.S7 + 0x0000001Cu;
            }
            else if (edge == 2)
            {
                c.S3 = c.S7 + 0x00000014u;
            }
        }

        private static uint EdgeCorner(CpuContext c, int corner)
        {
            // Edge n runs from corner n to corner n+1; masking with 3 wraps edge 3 back to corner
            // 0.
            switch (corner & 3)
            {
                case 0:
                    return c.S6;
                case 1:
                    return c.S5;
                case 2:
                    return c.S4;
                default:
                    return c.S3;
            }
        }

        private static bool ProbeEdge(CpuContext c, IMemory m, uint returnAddress, bool crossing, int edge, uint result)
        {
            // Crossing probes call func_800148EC on S2 and touch probes call func_800149E4 on S1.
            // The edge's corners go in A1 and A2, the output address in A3, and the table's return
            // address in RA. A nonzero V0 counts as a hit.
            c.A0 = crossing ? c.S2 : c.S1;
            c.A1 = EdgeCorner(c, edge);
            c.A2 = EdgeCorner(c, edge + 1);
            c.A3 = result;
            c.RA = returnAddress;
            if (crossing)
            {
                func_800148EC(c, m);
            }
            else
            {
                func_800149E4(c, m);
            }
            return c.V0 != 0;
        }

        private static void JoinEdgeHits(CpuContext c, IMemory m, uint returnAddress, bool crossing)
        {
            // The join takes the other input: crossing hits use S1 and touch hits use S2, with the
            // first hit at SP+0x10 and the second at S0.
            c.A0 = crossing ? c.S1 : c.S2;
            c.A1 = c.SP + 0x0010u;
            c.A2 = c.S0;
            c.RA = returnAddress;
            if (crossing)
            {
                func_80014B54(c, m);
            }
            else
            {
                func_80014ADC(c, m);
            }
        }
    }
}
