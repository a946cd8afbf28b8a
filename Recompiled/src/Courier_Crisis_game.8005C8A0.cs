/*
 * Makes the same call to func_80013A44 as func_8005C874 with the first two arguments swapped: A0 +
 * 188 first, A0 + 236 second, and 48 third.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C8A0(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP -= 24;
        p.WriteU32(c.SP + 0x10, c.RA); // sw ra, 0x0010(sp)
        c.A1 = c.A0;
        // The object pointer is copied into A1 before A0 is overwritten, because both addresses
        // are derived from it.
        c.A0 = c.A1 + 188;
        c.A1 = c.A1 + 236;
        c.A2 = 48;
        c.RA = 2147862716;
        func_80013A44(c, m);
        c.RA = p.ReadU32(c.SP + 0x10); // lw ra, 0x0010(sp)
        c.SP += 24;
    }
}
