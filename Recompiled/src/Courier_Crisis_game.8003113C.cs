/*
 * Clears seven consecutive words at GP+1124 through GP+1148, including GP+1144, which
 * func_8003152C later writes. It then calls func_8008F0A0 twice with a zero second argument: once
 * with 0x800A25CC and 536, and once with 0x800A27E4 and 64.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]         /*8003113C*/
    public static void func_8003113C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // The 24-byte frame only keeps RA across the two calls; RA is reloaded from SP+16 before
        // SP is restored.
        c.SP = c.SP - 24u;
        c.A0 = 0x800A0000u;
        c.A0 = c.A0 + 9676u;
        c.A1 = 0u;
        a.WriteU32(c.SP + 16u, c.RA);
        a.WriteU32(c.GP + 1124u, 0u);
        a.WriteU32(c.GP + 1128u, 0u);
        a.WriteU32(c.GP + 1132u, 0u);
        a.WriteU32(c.GP + 1136u, 0u);
        a.WriteU32(c.GP + 1140u, 0u);
        a.WriteU32(c.GP + 1144u, 0u);
        a.WriteU32(c.GP + 1148u, 0u);
        c.A2 = 536u;
        c.RA = 0x80031174u;
        func_8008F0A0(c, m);
        c.A0 = 0x800A0000u;
        c.A0 = c.A0 + 10212u;
        c.A1 = 0u;
        c.A2 = 64u;
        c.RA = 0x80031188u;
        func_8008F0A0(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
