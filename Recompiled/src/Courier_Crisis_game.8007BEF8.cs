/*
 * Makes six calls to func_8007F214. The first arguments are 22, 23, 26, 21, 17 and 18, and the
 * fourth arguments are 1, 2, 3, 4, 8 and 8. The second and third arguments are always 1 and 0.
 * Each call also gets stack arguments 6000, 0 and 0, plus the word at GP+732, which is reread
 * before every call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    // ===== func_8007BEF8 | 0x8007BEF8 - 0x8007C00C =====
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007BEF8(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        // The 40-byte frame puts the fifth to eighth arguments at SP+16 to SP+28, as the MIPS
        // convention requires, and saves S0 and RA at SP+32 and SP+36 so they can be restored on
        // exit.
        c.SP -= 40;
        c.A0 = 22;
        c.V0 = a.ReadU32(c.GP + 732);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 1;
        a.WriteU32(c.SP + 32, c.S0);
        // S0 holds 6000 through all six calls without a reload because it is callee-saved, while
        // V0 and A0 to A3 must be set again before each call.
        c.S0 = 6000;
        a.WriteU32(c.SP + 36, c.RA);
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        // GP+732 is read afresh before each call, so if an earlier callee changes it, the later
        // calls pass the new value.
        a.WriteU32(c.SP + 28, c.V0);
        c.RA = 0x8007BF30;
        func_8007F214(c, m);
        c.A0 = 23;
        c.V0 = a.ReadU32(c.GP + 732);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 2;
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, c.V0);
        c.RA = 0x8007BF58;
        func_8007F214(c, m);
        c.A0 = 26;
        c.V0 = a.ReadU32(c.GP + 732);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 3;
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, c.V0);
        c.RA = 0x8007BF80;
        func_8007F214(c, m);
        c.A0 = 21;
        c.V0 = a.ReadU32(c.GP + 732);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 4;
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, c.V0);
        c.RA = 0x8007BFA8;
        func_8007F214(c, m);
        c.A0 = 17;
        c.V0 = a.ReadU32(c.GP + 732);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 8;
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, c.V0);
        c.RA = 0x8007BFD0;
        func_8007F214(c, m);
        c.A0 = 18;
        c.V0 = a.ReadU32(c.GP + 732);
        c.A1 = 1;
        c.A2 = 0;
        c.A3 = 8;
        a.WriteU32(c.SP + 16, c.S0);
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, c.V0);
        c.RA = 0x8007BFF8;
        func_8007F214(c, m);
        c.RA = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP += 40;
    }
}
