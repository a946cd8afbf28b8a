/*
 * Tests two four-corner records, A1 and A2, each against its own stored distances, then dispatches
 * to the matching contact builder with A0 as the target and returns that builder's code in V0. A
 * classifier result of 10 for either record ends the routine at once with 10. The 11 results form
 * a bit mask in S0: bit 0 for A1 and bit 1 for A2. With mask 0, both records straddle, so the
 * crossing points of A1's edges are computed and passed with A2 to func_80051F00. Otherwise
 * func_80051858 handles the on-plane corners.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80051B38(CpuContext c, IMemory m)
    {
        // Ensure access to the PlayStation memory layout
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 0x50;
        a.WriteU32(c.SP + 0x44, c.S3);
        c.S3 = c.A0;
        a.WriteU32(c.SP + 0x3C, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 0x40, c.S2);
        c.S2 = c.A2;
        a.WriteU32(c.SP + 0x38, c.S0);
        // S0 starts the mask at 0. A0, A1 and A2 move to S3, S1 and S2 so they survive the calls.
        c.S0 = 0;
        a.WriteU32(c.SP + 0x48, c.RA);
        c.A0 = c.S1;
        c.RA = 0x80051B68;
        func_80051760(c, m);
        c.V1 = c.V0;
        c.V0 = 10;
        if (c.V1 != c.V0)
        {
            c.V0 = 11;
            if (c.V1 == c.V0)
                c.S0 = 1;

            c.A0 = c.S2;
            c.RA = 0x80051B94;
            func_80051760(c, m);
            c.V1 = c.V0;
            c.V0 = 10;
            if (c.V1 != c.V0)
            {
                c.V0 = 11;
                if (c.V1 == c.V0)
                    c.S0 = c.S0 + 2;

                c.V0 = 3;
                // Mask 0 means both classifications returned 12, because a result of 10 has
                // already left the routine.
                if ((int)c.S0 <= 0)
                {
                    c.A0 = c.S1;
                    // The argument block at SP+0x10 starts with pointers to two 8-byte point
                    // buffers at SP+0x28 and SP+0x30. func_80051C60 fills those buffers and the
                    // endpoint pointers after them.
                    c.A1 = c.SP + 0x10;
                    c.V0 = c.SP + 0x28;
                    a.WriteU32(c.SP + 0x10, c.V0);
                    c.V0 = c.SP + 0x30;
                    a.WriteU32(c.SP + 0x14, c.V0);
                    c.RA = 0x80051C30;
                    func_80051C60(c, m);
                    c.A0 = c.S3;
                    c.A1 = c.SP + 0x10;
                    c.A2 = c.S2;
                    c.RA = 0x80051C40;
                    func_80051F00(c, m);
                }
                else
                {
                    // When both records touch the plane, the routine continues only if A1's record
                    // has fewer than 3 on-plane corners; 3 or 4 return 10. For masks 1 and 2, V0
                    // keeps the nonzero value 3, so the test passes.
                    if (c.S0 == c.V0)
                    {
                        c.V0 = a.ReadU32(c.S1 + 52);
                        c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                    }

                    if (c.V0 == 0)
                    {
                        c.V0 = 10;
                    }
                    else
                    {
                        c.V0 = 1;
                        c.A0 = c.S3;
                        // Mask 1 passes A1's record as the classified one and A2 as the other
                        // record; masks 2 and 3 swap the two.
                        if (c.S0 == c.V0)
                        {
                            c.A1 = c.S1;
                            c.A2 = c.S2;
                            c.RA = 0x80051BF8;
                            func_80051858(c, m);
                        }
                        else
                        {
                            c.A1 = c.S2;
                            c.A2 = c.S1;
                            c.RA = 0x80051C0C;
                            func_80051858(c, m);
                        }
                    }
                }
            }
        }

        c.RA = a.ReadU32(c.SP + 0x48);
        c.S3 = a.ReadU32(c.SP + 0x44);
        c.S2 = a.ReadU32(c.SP + 0x40);
        c.S1 = a.ReadU32(c.SP + 0x3C);
        c.S0 = a.ReadU32(c.SP + 0x38);
        c.SP = c.SP + 0x50;
    }
}
