/*
 * Pops the saved cursor that func_8005CD28 pushes: for a nonzero A0 it lowers the depth at +0x190
 * and copies the word at +0x170 + 4 × depth into the cursor at +0x28, which is also left in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C8CC(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        // A zero A0 returns 0xFFFFFFFF in V0.
        if (c.A0 ==  (uint)0) {
            c.V0 = 4294967295;
        } else {
            c.V0 = 4294967295;
            // Popping at depth 0 leaves depth -1 and reads +0x16C, the slot func_8005CEBC sets;
            // func_8005E2D8 stops once this depth is negative.
            c.V0 = p.ReadU32(c.A0 + 0x190);
            c.V0 = c.V0 - 1;
            p.WriteU32(c.A0 + 0x190, c.V0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = p.ReadU32(c.V0 + 0x170);
            p.WriteU32(c.A0 + 0x28, c.V0);
            return;
        }
        p.WriteU32(0x190, c.V0);
    }
}
