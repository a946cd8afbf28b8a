using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static Recompiled.Common_Methods;
using static Recompiled.Kernal_Methods;
using static Recompiled.LibGPU_Methods;
using static Recompiled.LibCD_Methods;
using static Recompiled.Courier_Crisis_data;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C86C(CpuContext c, IMemory m) {
    }
}
