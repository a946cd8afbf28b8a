using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C314(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V0 = p.ReadU32(c.GP + 0xBDC); // lw v0, 0x0BDC(gp)
        c.SP -= 24;
        if (c.V0 ==  (uint)0) {
        p.WriteU32(c.SP + 0x10, c.RA); // sw ra, 0x0010(sp)
        c.V1 = p.ReadU32(c.GP + 0x970); // lw v1, 0x0970(gp)
        c.V0 = 1;
        p.WriteU32(c.GP + 0x168, c.V0); // sw v0, 0x0168(gp)
        p.WriteU32(c.GP + 0xBDC, c.V1); // sw v1, 0x0BDC(gp)
        do {
            Interrupts.Poll(c, m);
            c.A1 = 2148139008;
            c.A1 = c.A1 + 4608;
            c.A2 = 2148139008;
            c.A2 = c.A2 + 4624;
            c.A0 = 2;
            c.RA = 2147861340;
            CdControl_game(c, m);
        } while (c.V0 == 0);
        do {
            Interrupts.Poll(c, m);
            c.A0 = p.ReadU32(c.GP + 0x4F8); // lw a0, 0x04F8(gp)
            c.A1 = p.ReadU32(c.GP + 0xB48); // lw a1, 0x0B48(gp)
            c.A2 = 128;
            c.RA = 2147861364;
            CdRead_game(c, m);
        } while (c.V0 == 0);
        } else {
        p.WriteU32(c.SP + 0x10, c.RA); // sw ra, 0x0010(sp)
        c.V0 = c.V0 - 1;
        p.WriteU32(c.GP + 0xBDC, c.V0); // sw v0, 0x0BDC(gp)
        }
        c.RA = p.ReadU32(c.SP + 0x10); // lw ra, 0x0010(sp)
        c.SP += 24;
    }
}
