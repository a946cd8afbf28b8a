/*
 * Packs a four-field structure at A0 into one 32-bit word and returns it in V0. A null A0 returns
 * 0. Otherwise the bytes at +0 and +2 and the negated halfwords at +4 and +6 are each cut to 5
 * bits and ORed into bits 10-14, 15-19, 0-4 and 5-9 under the constant 3791650816. The four fields
 * are also stored in the 16-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008A494(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // A null A0 still reserves the frame, so the shared exit at L0x8008A500 can release it
            // the same way.
            if(c.A0 != 0) {
                c.SP = c.SP - 16;
            } else {
                c.SP = c.SP - 16;
                c.V0 = 0;
                goto L0x8008A500;
            }
            c.A1 = a.ReadU8(c.A0 + 0x0);
            c.A1 = c.A1 >> 3;
            a.WriteU32(c.SP + 0, c.A1);
            c.A2 = (uint)(short)a.ReadU16(c.A0 + 4);
            // The value is negated, its low byte kept, then 3 bits dropped. For example a halfword
            // of 16 gives -16 & 255 = 240, and 240 >> 3 = 30 in bits 0-4.
            c.A2 = 0 - c.A2;
            c.A2 = c.A2 & 255;
            c.A2 = (uint)((int)c.A2 >> 3);
            a.WriteU32(c.SP + 8, c.A2);
            c.V0 = a.ReadU8(c.A0 + 2);
            c.A1 = c.A1 << 10;
            c.V0 = c.V0 >> 3;
            a.WriteU32(c.SP + 4, c.V0);
            c.V0 = c.V0 << 15;
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 6);
            c.A0 = 3791650816;
            c.A1 = c.A1 | c.A0;
            c.V0 = c.V0 | c.A1;
            c.V1 = 0 - c.V1;
            c.V1 = c.V1 & 255;
            c.V1 = (uint)((int)c.V1 >> 3);
            c.A0 = c.V1 << 5;
            c.V0 = c.V0 | c.A0;
            c.V0 = c.V0 | c.A2;
            a.WriteU32(c.SP + 12, c.V1);
        L0x8008A500:
            c.SP = c.SP + 16;
            return;
        }
    }
}
