/*
 * Uses the same rounding and the same four-way choice on the object's byte +36 as func_80040F38.
 * It also requires the global point to lie within 66 units on the other axis, measured with both
 * ends included. On success it writes a signed distance to the word at A1 and returns 1; every
 * failure returns 0 without writing. The distance uses the halfwords at +4 or +8 of the structure
 * pointed to by object +116.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;
using CourierCrisis.Shared;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040FD0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A2 = c.A0;
        c.V0 = 2148270080;
        c.V0 = a.ReadU32(c.V0 - 1932);
        c.T1 = 32768;
        c.V1 = 2148270080;
        c.V1 = a.ReadU32(c.V1 - 1924);
        c.A0 = a.ReadU32(c.A2 + 88);
        c.V0 = c.V0 + c.T1;
        c.T0 = (uint)((int)c.V0 >> (int)(16 & 0x1F));
        c.V1 = c.V1 + c.T1;
        // If either bit of mask 0x6000 in word +88 is set, the call goes straight to L1 and
        // returns 0.
        c.A0 = c.A0 & 24576;
        if (c.A0 != 0) {
            c.A3 = (uint)((int)c.V1 >> (int)(16 & 0x1F));
        } else {
            c.A3 = (uint)((int)c.V1 >> (int)(16 & 0x1F));
            c.V0 = a.ReadU32(c.A2 + 116);
            c.V1 = a.ReadU32(c.A2 + 64);
            // T3 (halfword +4) serves the +64 axis in directions 1 and 3; T2 (halfword +8) serves
            // the +72 axis in directions 0 and 2.
            c.T3 = unchecked((uint)(short)a.ReadU16(c.V0 + 4));
            c.T2 = unchecked((uint)(short)a.ReadU16(c.V0 + 8));
            c.V0 = a.ReadU32(c.A2 + 72);
            c.A0 = a.ReadU8(c.A2 + 36);
            c.V1 = c.V1 + c.T1;
            c.V1 = (uint)((int)c.V1 >> (int)(16 & 0x1F));
            c.V0 = c.V0 + c.T1;
            if (c.A0 != 0) {
                c.A2 = (uint)((int)c.V0 >> (int)(16 & 0x1F));
            } else {
                c.A2 = (uint)((int)c.V0 >> (int)(16 & 0x1F));
                // Direction 0 fails when the rounded +72 is below the global at -1924. The global
                // at -1932 must then lie within V1 ± 66: with V1 = 100, values 34..166 pass and
                // 167 fails.
                c.V0 = (uint)(((int)c.A2 < (int)c.A3) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
                c.V0 = c.V1 - 66;
                c.V0 = (uint)(((int)c.T0 < (int)c.V0) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
                c.V0 = c.V1 + 66;
                c.V0 = (uint)(((int)c.V0 < (int)c.T0) ? 1 : 0);
                // L1 overwrites V0 with 0, so a point outside the window returns 0 without the
                // write.
                if (c.V0 != 0) {
                    c.V0 = c.T2 - c.A3;
                    goto L1;
                }
                c.V0 = c.T2 - c.A3;
                a.WriteU32(c.A1, c.V0);
                goto L0;
            }
            // Direction 1 requires the rounded +64 to be at least the global at -1932, with a ±66
            // window on the +72 axis, and writes T3 - T0.
            c.V0 = 1;
            if (c.A0 != c.V0) {
                c.V0 = 2;
            } else {
                c.V0 = 2;
                c.V0 = (uint)(((int)c.V1 < (int)c.T0) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
                c.V0 = c.A2 + 66;
                c.V0 = (uint)(((int)c.V0 < (int)c.A3) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
                c.V0 = c.A2 - 66;
                c.V0 = (uint)(((int)c.A3 < (int)c.V0) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.T3 - c.T0;
                    goto L1;
                }
                c.V0 = c.T3 - c.T0;
                a.WriteU32(c.A1, c.V0);
                goto L0;
            }
            // Direction 2 mirrors direction 0 and writes A3 - T2.
            if (c.A0 != c.V0) {
                c.V0 = 3;
            } else {
                c.V0 = 3;
                c.V0 = (uint)(((int)c.A3 < (int)c.A2) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
                c.V0 = c.V1 - 66;
                c.V0 = (uint)(((int)c.T0 < (int)c.V0) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
                c.V0 = c.V1 + 66;
                c.V0 = (uint)(((int)c.V0 < (int)c.T0) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.A3 - c.T2;
                    goto L1;
                }
                c.V0 = c.A3 - c.T2;
                a.WriteU32(c.A1, c.V0);
                goto L0;
            }
            // Values above 3 return 0; direction 3 mirrors direction 1 and writes T0 - T3.
            if (c.A0 != c.V0) {
                c.V0 = 0;
                return;
            } else {
                c.V0 = 0;
                c.V0 = (uint)(((int)c.T0 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
                c.V0 = c.A2 + 66;
                c.V0 = (uint)(((int)c.V0 < (int)c.A3) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
                c.V0 = c.A2 - 66;
                c.V0 = (uint)(((int)c.A3 < (int)c.V0) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.T0 - c.T3;
                    goto L1;
                }
                c.V0 = c.T0 - c.T3;
                a.WriteU32(c.A1, c.V0);
            }
            // V0 = 1 is reached only after the distance has been stored.
            L0:
            c.V0 = 1;
            return;
        }
        L1:
        c.V0 = 0;
    }
}
