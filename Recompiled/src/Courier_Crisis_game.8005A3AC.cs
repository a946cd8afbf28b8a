/*
 * Copies A3 rows of A2 bytes each from A0 to A1 and returns A1 in V0. Rows are read and written
 * back to back, so the result is one contiguous copy of A2 * A3 bytes; with 32 and 32, as
 * func_8005A280 passes, that is 1024 bytes.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A3AC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.T3 = 0u;
            c.T4 = 0u;
            c.T8 = c.A2;
            // A3 of zero or less copies nothing. A2 of zero or less still runs the row loop but
            // writes no bytes, since the inner loop is guarded by the signed A2 > 0 test.
            if ((int)(c.A3) <= 0)
            {
                c.T7 = 0u;
            }
            else
            {
                c.T7 = 0u;
                c.T6 = c.T8;
                c.T5 = 0u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if ((int)(c.A2) <= 0)
                    {
                        c.T0 = 0u;
                    }
                    else
                    {
                        c.T0 = 0u;
                        // T3 is the running source offset and T5 the destination row start, and
                        // both grow by the row width. For a 32-wide block, row 1 moves
                        // A0+32..A0+63 to A1+32..A1+63.
                        c.T2 = c.T5;
                        c.T1 = c.T3 + c.A0;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU8(c.T1 + 0u);
                            c.T1 = c.T1 + 1u;
                            c.V1 = c.T2 + c.T0;
                            c.T0 = c.T0 + 1u;
                            c.V1 = c.A1 + c.V1;
                            a.WriteU8(c.V1 + 0u, (byte)((c.V0 & 0xFF)));
                            c.V0 = (uint)((int)(c.T0) < (int)(c.A2) ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.T3 = c.T3 + 1u;
                        }
                        c.T3 = c.T3 + 1u;
                    }
                    if (c.T7 != 0u)
                    {
                        c.T0 = 0u;
                    }
                    // T4 counts finished rows under a signed compare against A3.
                    c.T6 = c.T6 + c.T8;
                    c.T4 = c.T4 + 1u;
                    c.V0 = (uint)((int)(c.T4) < (int)(c.A3) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.T5 = c.T5 + c.T8;
                }
                c.T5 = c.T5 + c.T8;
            }
            c.V0 = c.A1;
            c.SP = c.SP + 24u;
        }
    }
}
