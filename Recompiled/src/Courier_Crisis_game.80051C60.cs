/*
 * Finds where the edges of a four-corner record cross the zero level of its stored distances and
 * interpolates the crossing points. A0 is the record, with the vertex base at +0 and distances at
 * +36..48. A1 is an argument block whose first two words point at 8-byte point outputs. The four
 * edges take their corner indices from two word tables at 0x800876F0 and 0x80087700. For each edge
 * whose corners lie on opposite sides, a point is written and the two corner vertex pointers are
 * stored: at A1+8 and A1+12 for the first crossing, and at A1+16 and A1+20 after that.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80051C60(CpuContext c, IMemory m)
    {
        // Ensure access to the PlayStation memory layout
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 0x18;
        c.T0 = c.A0;
        c.T2 = c.A1;
        c.T1 = a.ReadU32(c.T2);
        c.T5 = c.T2 + 8;
        c.T6 = c.T2 + 12;
        c.T3 = 0;
        // T4 steps through the first table, while the second table is indexed by T3*4 on each
        // pass.
        c.T4 = 0x80080000;
        c.T4 = c.T4 + 0x76F0;
        while (true)
        {
            Interrupts.Poll(c, m);

            c.A1 = a.ReadU32(c.T4);
            c.V0 = c.T3 << 2;
            c.At = 0x80080000;
            c.At = c.At + c.V0;
            c.A2 = a.ReadU32(c.At + 0x7700);
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.T0;
            c.A3 = a.ReadU32(c.V0 + 36);
            c.V0 = c.A2 << 2;
            c.V0 = c.V0 + c.T0;
            c.A0 = a.ReadU32(c.V0 + 36);
            // A distance of zero counts with the negative side, since only values above 0 give 1.
            c.V1 = (uint)((0 < (int)c.A3) ? 1 : 0);
            c.V0 = (uint)((0 < (int)c.A0) ? 1 : 0);
            if (c.V1 == c.V0)
            {
                // Same side: the edge has no crossing and nothing is written.
                c.V0 = c.A3 - c.A0;
            }
            else
            {
                // The denominator d1-d2 is sign-extended from its low 16 bits, and the numerator
                // is -d2 shifted left by 16. The quotient is therefore the 16.16 fraction of the
                // way from the second corner toward the first. Example: d1=30 and d2=-10 give
                // 655360/40 = 16384, a quarter.
                c.V0 = c.A3 - c.A0;
                c.V0 = c.V0 << 16;
                c.A0 = 0u - c.A0;
                c.A0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (c.V0 != 0)
                {
                    if (c.A0 == 0x80000000 && c.V0 == uint.MaxValue)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                // A zero denominator, or INT_MIN divided by -1, raises Bios.Break. In the zero
                // case LO and HI keep their earlier values.
                if (c.V0 == 0u)
                    Bios.Break(c, m);
                c.At = 0xFFFFFFFF;
                if (c.V0 == c.At)
                {
                    c.At = 0x80000000;
                    if (c.A0 == c.At)
                        Bios.Break(c, m);
                }
                c.At = 0x80000000;

                c.A0 = c.LO;
                c.V0 = a.ReadU32(c.T0);
                c.A2 = c.A2 << 3;
                c.A1 = c.A1 << 3;
                c.V1 = c.A2 + c.V0;
                c.V0 = c.A1 + c.V0;
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                c.V1 = (uint)(short)a.ReadU16(c.V1);
                c.V0 = c.V0 - c.V1;
                // Point = second corner + ((first - second) * fraction >> 16). With x values 100
                // and 20 and a quarter, 20 + (80*16384 >> 16) = 40, and the distance there is -10
                // + 40/4 = 0.
                long productX = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)productX;
                c.HI = (uint)(productX >> 32);
                c.T7 = c.LO;
                c.V0 = (uint)((int)c.T7 >> 16);
                c.V1 = c.V1 + c.V0;
                a.WriteU16(c.T1, (ushort)c.V1);
                c.V0 = a.ReadU32(c.T0);
                c.V1 = c.A2 + c.V0;
                c.V0 = c.A1 + c.V0;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2);
                c.V1 = (uint)(short)a.ReadU16(c.V1 + 2);
                c.V0 = c.V0 - c.V1;
                long productY = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)productY;
                c.HI = (uint)(productY >> 32);
                c.T7 = c.LO;
                c.V0 = (uint)((int)c.T7 >> 16);
                c.V1 = c.V1 + c.V0;
                a.WriteU16(c.T1 + 2, (ushort)c.V1);
                c.V0 = a.ReadU32(c.T0);
                c.V1 = c.A2 + c.V0;
                c.V0 = c.A1 + c.V0;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 4);
                c.V1 = (uint)(short)a.ReadU16(c.V1 + 4);
                c.V0 = c.V0 - c.V1;
                long productZ = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)productZ;
                c.HI = (uint)(productZ >> 32);
                c.T7 = c.LO;
                c.V0 = (uint)((int)c.T7 >> 16);
                c.V1 = c.V1 + c.V0;
                a.WriteU16(c.T1 + 4, (ushort)c.V1);
                // The edge endpoint pointers are the vertex base plus index*8: the first corner's
                // goes through T5 and the second's through T6.
                c.V0 = a.ReadU32(c.T0);
                c.V0 = c.V0 + c.A1;
                a.WriteU32(c.T5, c.V0);
                c.V0 = a.ReadU32(c.T0);
                // After a crossing, output moves to the point pointer at A1+4 and to the endpoint
                // slots at A1+16 and A1+20. A third crossing overwrites that same second slot.
                c.T5 = c.T2 + 16;
                c.V0 = c.V0 + c.A2;
                a.WriteU32(c.T6, c.V0);
                c.T1 = a.ReadU32(c.T2 + 4);
                c.T6 = c.T2 + 20;
            }

            c.T3 = c.T3 + 1;
            c.V0 = (uint)(((int)c.T3 < 4) ? 1 : 0);
            if (c.V0 == 0) break;
            c.T4 = c.T4 + 4;
        }
        c.T4 = c.T4 + 4;
        c.SP = c.SP + 0x18;
    }
}
