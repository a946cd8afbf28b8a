/*
 * Spins, polling interrupts each pass, until func_8005C5A4 sees GP word 0x4FC at 0; there is no
 * time limit, so it returns only after something such as func_8005C1A4 or func_8005C5D8 clears
 * that word.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C5B0(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP -= 24;
        p.WriteU32(c.SP + 0x10, c.RA); // sw ra, 0x0010(sp)
        do {
            Interrupts.Poll(c, m);
            c.RA = 2147861952;
            func_8005C5A4(c, m);
        } while (c.V0 == 0);
        c.RA = p.ReadU32(c.SP + 0x10); // lw ra, 0x0010(sp)
        c.SP += 24;
    }
}
