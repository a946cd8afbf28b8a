/*
 * Shuts down CD callbacks and transfer flags, then sends CdControl_game command 9 with A1 and A2
 * both 0. Between SwEnterCriticalSection and SwExitCriticalSection it passes 0 to
 * CdReadCallback_game, CdReadyCallback_game, CdSyncCallback_game and CdDataCallback_game, and
 * zeroes the GP words at 0x7C8, 0xBB4 and 0x4FC.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C1A4(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP -= 24;
        p.WriteU32(c.SP + 0x10, c.RA); // sw ra, 0x0010(sp)
        c.RA = 2147860916;
        SwEnterCriticalSection(c, m);
        c.A0 = 0;
        c.RA = 2147860924;
        CdReadCallback_game(c, m);
        c.A0 = 0;
        c.RA = 2147860932;
        CdReadyCallback_game(c, m);
        c.A0 = 0;
        c.RA = 2147860940;
        CdSyncCallback_game(c, m);
        c.A0 = 0;
        c.RA = 2147860948;
        CdDataCallback_game(c, m);
        // These words are zeroed after every callback is cleared and before the critical section
        // ends; a zero at 0x4FC is what lets func_8005C5B0 stop waiting.
        p.WriteU32(c.GP + 0x7C8, 0); // sw zero, 0x07C8(gp)
        p.WriteU32(c.GP + 0xBB4, 0); // sw zero, 0x0BB4(gp)
        p.WriteU32(c.GP + 0x4FC, 0); // sw zero, 0x04FC(gp)
        c.RA = 2147860968;
        SwExitCriticalSection(c, m);
        c.A0 = 9;
        c.A1 = 0;
        c.A2 = 0;
        c.RA = 2147860984;
        CdControl_game(c, m);
        c.RA = p.ReadU32(c.SP + 0x10); // lw ra, 0x0010(sp)
        c.SP += 24;
    }
}
