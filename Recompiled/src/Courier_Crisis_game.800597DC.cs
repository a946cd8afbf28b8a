/*
 * Gives a null-terminated chain, linked through word 0, back to the pool that func_800598B0 pops
 * nodes from. Each node is pushed onto the head at 0x800A0000 + 5988, and the count at 0x800A0000
 * + 6312 rises by one per node. A null A0 does nothing.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800597DC(CpuContext c, IMemory m) { var a = (PSMemory)m;
    if (c.A0 == 0) {
        c.A1 = c.A0;
        return;
    }
    c.A1 = c.A0;
    while (true) {
        Interrupts.Poll(c, m);
        // The next pointer is read before the push below overwrites word 0.
        c.A0 = a.ReadU32(c.A0);
        if (c.A1 != 0) {
            c.V1 = 0x800A0000;
            c.V1 = a.ReadU32(c.V1 + 5988);
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 6312);
            c.At = 0x800A0000;
            a.WriteU32(c.At + 5988, c.A1);
            c.V0 = c.V0 + 1;
            a.WriteU32(c.A1, c.V1);
            c.At = 0x800A0000;
            a.WriteU32(c.At + 6312, c.V0);
        }
        if (c.A0 == 0) {
            break;
        }
        c.A1 = c.A0;
    }
    c.A1 = c.A0;
    }
}
