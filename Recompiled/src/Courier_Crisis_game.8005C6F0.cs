/*
 * Like func_8005C6D4, but through the pointer at A0+0x18: V0 = pointer + (A1 & 255) * 12, so A1 =
 * 10 gives pointer + 120.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C6F0(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.A1 = c.A1 & 255;
        c.V1 = p.ReadU32(c.A0 + 0x18);
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V1 + c.V0;
    }
}
