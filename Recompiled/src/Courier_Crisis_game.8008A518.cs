/*
 * Returns in V0 a signed value built from the halfwords h0 at A0+0 and h4 at A0+4. The choice
 * depends on a mode byte at 2148139008 - 20136 and a flag byte at 2148139008 - 20133. Mode 1 with
 * the flag set gives 1024 - h4 - h0. Mode 2 gives 1024 - h4/2 - h0 with the flag set, or h0/2 with
 * it clear. Any other mode, or mode 1 with the flag clear, returns h0 sign-extended.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008A518(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = 2148139008;
            c.V1 = a.ReadU8(c.V1 - 20136);
            c.V0 = 1;
            if(c.V1 == c.V0) {
                c.V0 = 2;
            } else {
                c.V0 = 2;
                if(c.V1 != c.V0) {
                    goto L0x8008A5B8;
                }
                goto L0x8008A57C;
            }
            c.V0 = 2148139008;
            c.V0 = a.ReadU8(c.V0 - 20133);
            if(c.V0 == 0) {
                c.V0 = 1024;
                goto L0x8008A5B8;
            }
            c.V0 = 1024;
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 4);
            c.A0 = (uint)(short)a.ReadU16(c.A0);
        // Shared tail for both flag-set cases: V1 holds h4 (halved in mode 2) and A0 holds h0. For
        // example, h0 = 100 and h4 = 200 in mode 1 give 1024 - 200 - 100 = 724.
        L0x8008A568:
            Interrupts.Poll(c, m);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - c.A0;
            return;
        L0x8008A57C:
            c.V0 = 2148139008;
            c.V0 = a.ReadU8(c.V0 - 20133);
            if(c.V0 != 0) {
                c.V0 = a.ReadU16(c.A0 + 4);
                c.A0 = (uint)(short)a.ReadU16(c.A0);
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                // Adding the sign bit before the arithmetic shift halves toward zero. For example
                // -5 becomes -4 >> 1 = -2, not -3.
                c.V0 = c.V0 >> 31;
                c.V1 = c.V1 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 1);
                c.V0 = 1024;
                goto L0x8008A568;
            }
            c.V0 = a.ReadU16(c.A0);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 >> 31;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)((int)c.V1 >> 1);
            return;
        L0x8008A5B8:
            c.V0 = (uint)(short)a.ReadU16(c.A0);
            return;
        }
    }
}
