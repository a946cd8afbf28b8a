/*
 * Runs a recursive bisection over a parameter range given in A1 and A2. A0 is the object whose
 * first word heads the node list, and A3 is the depth. Each level averages the +528 and +536
 * buffers into +532 and asks func_8004E588 to test the midpoint. Result 10 makes the midpoint
 * buffer the +528 end and recurses on (midpoint, A2); 12 makes it the +536 end and recurses on
 * (A1, midpoint); 11 returns the midpoint; anything else returns 0. At depth 22 the search stops
 * and fills the object's fields instead.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E3F8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 48u, c.S4);
        c.S4 = c.A1;
        a.WriteU32(c.SP + 44u, c.S3);
        c.S3 = c.A2;
        a.WriteU32(c.SP + 40u, c.S2);
        c.S2 = c.A3;
        // Each call made at depth 17 or more adds one to the word at GP+1228.
        c.V0 = (uint)((int)c.S2 < 17 ? 1 : 0);
        a.WriteU32(c.SP + 52u, c.RA);
        if (c.V0 != 0u) 
        {
            a.WriteU32(c.SP + 36u, c.S1);
        }
        else
        {
            a.WriteU32(c.SP + 36u, c.S1);
            c.V0 = a.ReadU32(c.GP + 1228u);
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.GP + 1228u, c.V0);
        }
        // Depth limit: once A3 reaches 22, no more halving is done.
        c.V0 = (uint)((int)c.S2 < 22 ? 1 : 0);
        if (c.V0 != 0u) 
        {
            c.V0 = c.S4 + c.S3;
        }
        else
        {
            c.V0 = c.S4 + c.S3;
            // func_80053FE8 receives three arguments: +4 past the pointer at +352 of the head
            // node, +4 past the entry stored at +8 (last recorded by func_8004E65C), and scratch
            // space at SP+16. VectorNormal then writes its result from that scratch into +16..+24.
            c.V0 = a.ReadU32(c.S0);
            c.A1 = a.ReadU32(c.S0 + 8u);
            c.A0 = a.ReadU32(c.V0 + 352u);
            c.A2 = c.SP + 16u;
            c.A1 = c.A1 + 4u;
            c.A0 = c.A0 + 4u;
            c.RA = 2147804260u;
            func_80053FE8(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = c.S0 + 16u;
            c.RA = 2147804272u;
            VectorNormal(c, m);
            c.V0 = a.ReadU32(c.S0 + 16u);
            c.V1 = a.ReadU32(c.S0 + 20u);
            c.A0 = a.ReadU32(c.S0 + 24u);
            // The three normalized components are multiplied by 16 through left shifts, and +96 is
            // cleared.
            c.V0 = c.V0 << 4;
            c.V1 = c.V1 << 4;
            c.A0 = c.A0 << 4;
            a.WriteU32(c.S0 + 16u, c.V0);
            a.WriteU32(c.S0 + 20u, c.V1);
            a.WriteU32(c.S0 + 24u, c.A0);
            a.WriteU32(c.S0 + 96u, 0u);
            c.A0 = a.ReadU32(c.S0 + 8u);
            // func_8004F3F8 is called only when the top four bits of the entry's +2 halfword equal
            // 3. Its returned pointer supplies the words stored at +32 and +40, and +36 is
            // cleared.
            c.V0 = a.ReadU16(c.A0 + 2u);
            c.V1 = 3u;
            c.V0 = c.V0 >> 12;
            if (c.V0 != c.V1) 
            {
                goto L0;
            }
            c.RA = 2147804348u;
            func_8004F3F8(c, m);
            c.V1 = a.ReadU32(c.V0 + 8u);
            a.WriteU32(c.S0 + 36u, 0u);
            a.WriteU32(c.S0 + 32u, c.V1);
            c.V0 = a.ReadU32(c.V0 + 12u);
            a.WriteU32(c.S0 + 40u, c.V0);
            L0:
            c.V0 = 11u;
            goto L1;
        }
        c.A0 = c.S0;
        // Midpoint of the range with the sum's sign bit added before the shift, so it rounds
        // toward zero: a sum of 7 gives 3, and -7 gives -3.
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.S1 = (uint)((int)c.V0 >> 1);
        c.RA = 2147804400u;
        func_8004E2B4(c, m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 2147804412u;
        // func_8004E588 tests the object with the midpoint parameter against the +532 buffer built
        // just before.
        func_8004E588(c, m);
        c.V1 = c.V0;
        c.V0 = 10u;
        if (c.V1 == c.V0) 
        {
            goto L2;
        }
        // Results below 10, or above 12, end the search with 0.
        c.V0 = (uint)((int)c.V1 < 10 ? 1 : 0);
        if (c.V0 != 0u) 
        {
            goto L3;
        }
        c.V0 = 0u;
        c.V0 = 11u;
        if (c.V1 == c.V0) 
        {
            goto L4;
        }
        c.V0 = 12u;
        if (c.V1 != c.V0) 
        {
            goto L5;
        }
        c.V0 = 0u;
        c.A0 = c.S0;
        c.RA = 2147804464u;
        // Result 12: the midpoint buffer becomes the +536 end, and the search continues on (A1,
        // midpoint).
        func_8004E3A8(c, m);
        c.A0 = c.S0;
        c.A1 = c.S4;
        c.A2 = c.S1;
        goto L6;
        L2:
        c.A0 = c.S0;
        c.RA = 2147804496u;
        // Result 10: the midpoint buffer becomes the +528 end, and the search continues on
        // (midpoint, A2).
        func_8004E358(c, m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.A2 = c.S3;
        goto L6;
        L4:
        c.V0 = c.S1;
        goto L1;
        L6:
        c.A3 = c.S2 + 1u;
        c.RA = 2147804516u;
        func_8004E3F8(c, m);
        goto L1;
        L5:
        L3:
        c.V0 = 0u;
        L1:
        c.RA = a.ReadU32(c.SP + 52u);
        c.S4 = a.ReadU32(c.SP + 48u);
        c.S3 = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }
}
