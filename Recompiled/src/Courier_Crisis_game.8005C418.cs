/*
 * Returns in V0, without a stack frame, the word at offset 4 of record A0 in the 8-byte table at
 * GP+0x988, the value func_8005C208 rounds up to sectors.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C418(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V0 = p.ReadU32(c.GP + 0x988); // lw v0, 0x0988(gp)
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.V0;
        c.V0 = p.ReadU32(c.A0 + 0x4);
    }
}
