/*
 * Returns in V0 the table byte at index A0, which is the low byte of the last value func_8008ADE4
 * wrote with that top byte. A0 is not masked, so it must be 0 to 255.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008AE0C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.At = 2148204544;
            c.At = c.At + c.A0;
            c.V0 = a.ReadU8(c.At - 13024);
            return;
        }
    }
}
