/*
 * Runs a fixed initialization sequence. First it calls func_8008F0A0 with the table base used by
 * func_80059648, 0 and 236. Next come func_80058B1C with 0x800A0000 + 12036 and 26800, and
 * func_80058BA8 with 800. Then func_80058D7C runs for indexes 0 and 1, and func_8005915C,
 * func_800591DC and func_80058F3C each run for 0 through 7. The sum of func_80058F3C's results
 * goes to func_8005934C, and func_80059264 runs last for 0 through 7. S0 and S1 carry the index
 * and the running sum across the calls, so they are saved in the frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800596EC(CpuContext c, IMemory m) { var a = (PSMemory)m;
    c.SP = c.SP - 32;
    c.A0 = 0x800F0000;
    c.A0 = c.A0 - 17988;
    c.A1 = 0;
    c.A2 = 236;
    a.WriteU32(c.SP + 24, c.RA);
    a.WriteU32(c.SP + 20, c.S1);
    a.WriteU32(c.SP + 16, c.S0);
    c.RA = 2147850000;
    func_8008F0A0(c, m);
    c.A0 = 0x800A0000;
    c.A0 = c.A0 + 12036;
    c.A1 = 26800;
    c.RA = 2147850016;
    func_80058B1C(c, m);
    c.A0 = 800;
    c.RA = 2147850024;
    func_80058BA8(c, m);
    c.S0 = 0;
    do {
        Interrupts.Poll(c, m);
        c.A0 = c.S0;
        c.RA = 2147850036;
        func_80058D7C(c, m);
        c.S0 = c.S0 + 1;
        c.V0 = ((int)c.S0 < 2) ? 1u : 0;
    } while (c.V0 != 0);
    c.S0 = 0;
    do {
        Interrupts.Poll(c, m);
        c.A0 = c.S0;
        c.RA = 2147850064;
        func_8005915C(c, m);
        c.S0 = c.S0 + 1;
        c.V0 = ((int)c.S0 < 8) ? 1u : 0;
    } while (c.V0 != 0);
    c.S0 = 0;
    while (true) {
        Interrupts.Poll(c, m);
        c.A0 = c.S0;
        c.RA = 2147850092;
        func_800591DC(c, m);
        c.S0 = c.S0 + 1;
        c.V0 = ((int)c.S0 < 8) ? 1u : 0;
        if (c.V0 == 0) {
            break;
        }
        c.S1 = 0;
    }
    c.S1 = 0;
    c.S0 = 0;
    while (true) {
        Interrupts.Poll(c, m);
        c.A0 = c.S0;
        c.RA = 2147850120;
        func_80058F3C(c, m);
        // S1 holds the total of the earlier passes, so after the eighth pass A0 is the sum of all
        // eight V0 values.
        c.A0 = c.S1 + c.V0;
        c.S0 = c.S0 + 1;
        c.V0 = ((int)c.S0 < 8) ? 1u : 0;
        if (c.V0 == 0) {
            break;
        }
        c.S1 = c.A0;
    }
    c.S1 = c.A0;
    // Keeps only the low 16 bits, sign-extended: a sum of 0x18000 becomes 0x8000, which is -32768.
    c.A0 = c.A0 << 16;
    c.A0 = (uint)((int)c.A0 >> 16);
    c.RA = 2147850152;
    func_8005934C(c, m);
    c.S0 = 0;
    do {
        Interrupts.Poll(c, m);
        c.A0 = c.S0;
        c.RA = 2147850164;
        func_80059264(c, m);
        c.S0 = c.S0 + 1;
        c.V0 = ((int)c.S0 < 8) ? 1u : 0;
    } while (c.V0 != 0);
    c.RA = a.ReadU32(c.SP + 24);
    c.S1 = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP = c.SP + 32;
    }
}
