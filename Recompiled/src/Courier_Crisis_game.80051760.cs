/*
 * Classifies the four signed distances stored at A0+36..48 against a tolerance read from GP+0x4CC
 * and returns a code in V0. A value above the tolerance counts as +1, a value below its negative
 * counts as -1, and anything else counts as on the plane. On-plane corner indices are listed from
 * A0+56, with their count at A0+52. The result is 12 when both +1 and -1 occur, otherwise 11 when
 * any index was listed, otherwise 10.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80051760(CpuContext c, IMemory m)
    {
        // Ensure access to the PlayStation memory layout
        PSMemory a = (PSMemory)m;

        c.A1 = a.ReadU32(c.A0 + 36);
        c.V1 = a.ReadU32(c.GP + 0x4CC);
        // T1 holds the result code and starts at 10. A2 holds the first nonzero class seen, or 0
        // while none is known yet.
        c.T1 = 10;
        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
        // The count is reset on every call, so index words left from an earlier classification are
        // ignored rather than cleared.
        a.WriteU32(c.A0 + 52, 0);
        if (c.V0 != 0)
        {
            c.A2 = 1;
        }
        else
        {
            // Corner 0: a value within [-t, t], for example 0 with t=4, lies on the plane, so
            // index 0 goes to A0+56 and the count becomes 1.
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
            c.A2 = uint.MaxValue;
            if (c.V0 == 0)
            {
                c.V0 = a.ReadU32(c.A0 + 52);
                c.A2 = 0;
                a.WriteU32(c.A0 + 56, 0);
                c.V0 = c.V0 + 1;
                a.WriteU32(c.A0 + 52, c.V0);
            }
        }

        c.T0 = a.ReadU32(c.GP + 0x4CC);
        c.A1 = 1;
        c.A3 = c.A0 + 4;
        c.T2 = 0u - c.T0;
        // Corners 1 to 3: A1 is the corner index and A3+36 is its distance, which is why A3 starts
        // at A0+4.
        while (true)
        {
            Interrupts.Poll(c, m);

            c.V1 = a.ReadU32(c.A3 + 36);
            c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 < (int)c.T2 ? 1 : 0);
                c.V1 = 1;
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < (int)c.T2 ? 1 : 0);
                c.V1 = uint.MaxValue;
                if (c.V0 == 0)
                {
                    c.V0 = a.ReadU32(c.A0 + 52);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    a.WriteU32(c.V0 + 56, c.A1);
                    c.V0 = a.ReadU32(c.A0 + 52);
                    c.V1 = 0;
                    c.V0 = c.V0 + 1;
                    a.WriteU32(c.A0 + 52, c.V0);
                }
            }

            // When a corner's class differs from A2: if no side is known yet, it sets the side; if
            // it is the opposite nonzero class, the code becomes 12. Example with t=1 and
            // distances 5, -5, 0, 0: corner 1 gives -1 against +1, so the result is 12.
            if (c.V1 != c.A2)
            {
                if (c.A2 == 0)
                    c.A2 = c.V1;
                else if (c.V1 != 0)
                    c.T1 = 12;
            }

            c.A1 = c.A1 + 1;
            c.V0 = (uint)(((int)c.A1 < 4) ? 1 : 0);
            if (c.V0 == 0) break;
            c.A3 = c.A3 + 4;
        }
        c.A3 = c.A3 + 4;
        c.V1 = 10;
        c.V0 = c.T1;
        // With distances 0, 0, 3, 3 the count is 2 and no opposite classes occur, so 11 is
        // returned.
        if (c.T1 == c.V1)
        {
            c.V1 = a.ReadU32(c.A0 + 52);
            if ((int)c.V1 > 0)
                c.V0 = 11;
        }
    }
}
