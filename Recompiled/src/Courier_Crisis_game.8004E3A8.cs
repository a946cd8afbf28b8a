/*
 * Walks the same circular list as func_8004E358 but exchanges the words at +536 and +532 of each
 * node. The buffer that func_8004E2B4 just filled through +532 therefore becomes the node's +536
 * buffer.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E3A8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A2 = a.ReadU32(c.A0);
        c.A1 = c.A2;
        do
        {
            Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.A1 + 536u);
            c.V0 = a.ReadU32(c.A1 + 532u);
            // +536 first gets the XOR of both words; then +532 gets the old +536, and +536 ends
            // with the old +532.
            c.A0 = c.A0 ^ c.V0;
            c.V0 = a.ReadU32(c.A1 + 532u);
            a.WriteU32(c.A1 + 536u, c.A0);
            c.V1 = a.ReadU32(c.A1 + 536u);
            c.V0 = c.V0 ^ c.A0;
            c.V1 = c.V1 ^ c.V0;
            a.WriteU32(c.A1 + 532u, c.V0);
            a.WriteU32(c.A1 + 536u, c.V1);
            c.A1 = a.ReadU32(c.A1 + 492u);
        } while (c.A1 != c.A2);
    }
}
