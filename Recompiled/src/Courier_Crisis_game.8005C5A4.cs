/*
 * Sets V0 to 1 when the GP word at 0x4FC is 0 and to 0 otherwise, through an unsigned compare with
 * 1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C5A4(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V0 = p.ReadU32(c.GP + 0x4FC); // lw v0, 0x04FC(gp)
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
    }
}
