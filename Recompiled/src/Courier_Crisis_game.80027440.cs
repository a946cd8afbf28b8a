/*
 * Returns at once and touches no register or memory, so calling it has no effect.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
#pragma warning disable CS1591
namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80027440(CpuContext c, IMemory m) {
    
    return;
}

}
