/*
 * Copies the 32-bit word at A1+4 into the word at A0, and writes no other memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003D0CC(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.A1 + 4);
        memory.WriteU32(c.A0, c.V0);
    }
}
