/*
 * Loads the pointer stored at 2148139008 - 19924 and returns in V0 the 32-bit word it points to.
 * The other functions here wait on, and write, that same word.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008A5C8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19924);
            c.V0 = a.ReadU32(c.V0 + 0);
            return;
        }
    }
}
