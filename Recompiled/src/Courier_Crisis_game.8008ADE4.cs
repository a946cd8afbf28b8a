/*
 * Writes A0 to the word behind the pointer at 2148139008 - 19924. It also records A0's low byte in
 * a 256-byte table at 2148204544 - 13024, indexed by A0's top byte, which func_8008AE0C reads
 * back.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008ADE4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19924);
            a.WriteU32(c.V0 + 0, c.A0);
            c.V0 = c.A0 >> 24;
            c.At = 2148204544;
            c.At = c.At + c.V0;
            a.WriteU8(c.At - 13024, (byte)c.A0);
            return;
        }
    }
}
