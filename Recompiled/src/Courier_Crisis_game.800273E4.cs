/*
 * Waits while the global word at 2148139008 + 6340 is nonzero, calling Interrupts.Poll and
 * rereading it on each pass. It then calls func_8005C130 with the caller's A0 to A2 and the word
 * at GP + 156 as A3, then calls func_800271CC. V0 returns the caller's original A2, which S0 keeps
 * across the calls.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
#pragma warning disable CS1591
namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800273E4(CpuContext c, IMemory m) {
    var _S = (PSMemory)m;
    c.V0 = 2148139008;
    c.V0 = _S.ReadU32(c.V0 + 6340);
    c.SP = c.SP - 24;
    _S.WriteU32((c.SP + 16), c.S0);
    c.S0 = c.A2;
    if (c.V0 == 0) {
        _S.WriteU32(c.SP + 20, c.RA);
    } else {
        _S.WriteU32(c.SP + 20, c.RA);
        do {
            Interrupts.Poll(c, m);
            c.V0 = 2148139008;
            c.V0 = _S.ReadU32(c.V0 + 6340);
        } while (c.V0 != 0);
    }
    c.A3 = _S.ReadU32(c.GP + 156);
    c.A2 = c.S0;
    c.RA = 0x80027420;
    func_8005C130(c, m);
    c.RA = 0x80027428;
    func_800271CC(c, m);
    c.V0 = c.S0;
    c.RA = _S.ReadU32(c.SP + 20);
    c.S0 = _S.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

}
