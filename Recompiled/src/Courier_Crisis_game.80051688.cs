/*
 * Runs the four-corner distance routine twice with the same reference point and factors, then
 * regroups the eight results into four four-word blocks. S0 is the object: its own vertex array
 * gives results at 36..48, and the record at S0+76 gives results at 112..124. S1 points at a
 * record whose first word is the reference-point pointer and whose next three words are the
 * factors. Each of the blocks written at 188, 264, 340 and 416 pairs two results from the first
 * set with two from the second.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80051688(CpuContext c, IMemory m)
    {
        // Ensure access to the PlayStation memory layout
        PSMemory a = (PSMemory)m;

        // The callee overwrites A0 and A1, so the inputs are kept in S0, S1 and S2. The caller's
        // values of those registers go to the 32-byte frame along with RA and are restored at the
        // end.
        c.SP = c.SP - 0x20;
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 0x1C, c.RA);
        a.WriteU32(c.SP + 0x18, c.S2);
        
        c.A1 = a.ReadU32(c.S1);
        c.S2 = c.S1 + 4;
        c.A2 = c.S2;
        c.RA = 0x800516B4;
        func_800515A8(c, m);
        
        // A1 is reloaded because the first call left other values in it.
        c.A1 = a.ReadU32(c.S1);
        // The second record at S0+76 starts with its own vertex pointer, so its results land at
        // S0+112 through S0+124.
        c.A0 = c.S0 + 76;
        c.A2 = c.S2;
        c.RA = 0x800516C4;
        func_800515A8(c, m);
        
        // Block contents in order of results: 188 gets 1,0 of the first set and 0,1 of the second;
        // 416 gets 0,2 and 1,3; 340 gets 2,3 and 3,2; 264 gets 3,1 and 2,0.
        c.V0 = a.ReadU32(c.S0 + 40);
        c.V1 = a.ReadU32(c.S0 + 36);
        c.A0 = a.ReadU32(c.S0 + 112);
        c.A1 = a.ReadU32(c.S0 + 116);
        c.A2 = a.ReadU32(c.S0 + 36);
        c.A3 = a.ReadU32(c.S0 + 44);
        c.T0 = a.ReadU32(c.S0 + 116);
        c.T1 = a.ReadU32(c.S0 + 124);
        c.T2 = a.ReadU32(c.S0 + 44);
        c.T3 = a.ReadU32(c.S0 + 48);
        c.T4 = a.ReadU32(c.S0 + 124);
        c.T5 = a.ReadU32(c.S0 + 120);
        c.T6 = a.ReadU32(c.S0 + 48);
        c.T7 = a.ReadU32(c.S0 + 40);
        c.S1 = a.ReadU32(c.S0 + 120);
        c.S2 = a.ReadU32(c.S0 + 112);
        a.WriteU32(c.S0 + 188, c.V0);
        a.WriteU32(c.S0 + 192, c.V1);
        a.WriteU32(c.S0 + 196, c.A0);
        a.WriteU32(c.S0 + 200, c.A1);
        a.WriteU32(c.S0 + 416, c.A2);
        a.WriteU32(c.S0 + 420, c.A3);
        a.WriteU32(c.S0 + 424, c.T0);
        a.WriteU32(c.S0 + 428, c.T1);
        a.WriteU32(c.S0 + 340, c.T2);
        a.WriteU32(c.S0 + 344, c.T3);
        a.WriteU32(c.S0 + 348, c.T4);
        a.WriteU32(c.S0 + 352, c.T5);
        a.WriteU32(c.S0 + 264, c.T6);
        a.WriteU32(c.S0 + 268, c.T7);
        a.WriteU32(c.S0 + 272, c.S1);
        a.WriteU32(c.S0 + 276, c.S2);
        
        c.RA = a.ReadU32(c.SP + 0x1C);
        c.S2 = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }
}
