using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C430(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP -= 24;
        p.WriteU32(c.SP + 0x10, c.S0); // sw s0, 0x0010(sp)
        c.V0 = 1;
        p.WriteU32(c.SP + 0x14, c.RA); // sw ra, 0x0014(sp)
        p.WriteU32(c.GP + 0xBB4, c.V0); // sw v0, 0x0BB4(gp)
        c.S0 = c.A0;
        c.RA = 2147861580;
        func_8005C208(c, m);
        p.WriteU32(c.GP + 0xBB4, 0); // sw zero, 0x0BB4(gp)
        if (c.V0 !=  (uint)0) {
        c.V0 = 0;
        } else {
        c.V0 = 0;
        c.V1 = p.ReadU32(c.GP + 0x988); // lw v1, 0x0988(gp)
        c.V0 = c.S0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = p.ReadU32(c.V0 + 0x4);
        }
        c.RA = p.ReadU32(c.SP + 0x14); // lw ra, 0x0014(sp)
        c.S0 = p.ReadU32(c.SP + 0x10); // lw s0, 0x0010(sp)
        c.SP += 24;
    }
}
