/*
 * Adds one method to the partial class that leaves the CPU context and memory unchanged.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// NoInlining stops the JIT from inlining this empty body into callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80070710(CpuContext c, IMemory m)
    {
    }
}
