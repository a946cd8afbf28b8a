/*
 * Forwards A0 to func_800593E0 as A1 and passes a scratch word in its own 32-byte frame as A0. RA
 * is saved around the call, and the callee's V0 is left as the result.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80059624(CpuContext c, IMemory m) { var a = (PSMemory)m;
    c.SP = c.SP - 32;
    a.WriteU32(c.SP + 24, c.RA);
    c.A1 = c.A0;
    c.A0 = c.SP + 16;
    c.RA = 2147849784;
    func_800593E0(c, m);
    c.RA = a.ReadU32(c.SP + 24);
    c.SP = c.SP + 32;
    }
}
