/*
 * Returns in V0 the low byte of A1 as a signed value when bit 11 of A1 is clear, so 0xFE gives -2
 * and 0x05 gives 5. Otherwise it returns the word in the 12-byte element that func_8005C6F0 finds
 * through the pointer at A0+0x18.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C7D4(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP -= 24;
        c.V0 = c.A1 & 2048;
        if (c.V0 ==  (uint)0) {
        p.WriteU32(c.SP + 0x10, c.RA); // sw ra, 0x0010(sp)
        c.V0 = c.A1 & 128;
        if (c.V0 ==  (uint)0) {
        c.V1 = c.A1 & 255;
        } else {
        c.V1 = c.A1 & 255;
        c.V0 = 4294967040;
        c.V1 = c.V1 | c.V0;
        }
        c.V0 = c.V1;
        } else {
        p.WriteU32(c.SP + 0x10, c.RA); // sw ra, 0x0010(sp)
        c.RA = 2147862508;
        func_8005C6F0(c, m);
        c.V0 = p.ReadU32(c.V0);
        }
        c.RA = p.ReadU32(c.SP + 0x10); // lw ra, 0x0010(sp)
        c.SP += 24;
    }
}
