/*
 * Tests every node of the object's circular list, starting at the head in the object's first word,
 * against the parameter in A1. For each node it calls func_80053194, has func_80050C4C fill a
 * stack array from the node, and hands that array, the object and the parameter to func_8004E65C.
 * The first node whose result is not 10 becomes the object's new head, and that result is
 * returned. If every node gives 10, the head stays and 10 is returned.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E588(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 808u;
        a.WriteU32(c.SP + 788u, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 796u, c.S3);
        c.S3 = c.A1;
        a.WriteU32(c.SP + 804u, c.RA);
        a.WriteU32(c.SP + 800u, c.S4);
        a.WriteU32(c.SP + 792u, c.S2);
        a.WriteU32(c.SP + 784u, c.S0);
        c.S0 = a.ReadU32(c.S1);
        c.A0 = 5u;
        // Sets up six 76-byte records from SP+16 up to SP+471. The loop stores for counts 5 down
        // to 0, so record k, at SP+16+76k, starts with a pointer to its own 40-byte buffer at
        // SP+544+40k.
        c.V1 = c.SP + 396u;
        c.V0 = c.SP + 744u;
        a.WriteU32(c.S1 + 52u, 0u);
        c.S2 = c.S0;
        do
        {
            Interrupts.Poll(c, m);
            a.WriteU32(c.V1, c.V0);
            c.V1 = c.V1 - 76u;
            c.A0 = c.A0 - 1u;
            if ((int)(c.A0) < 0) 
            {
                goto L0;
            }
            c.V0 = c.V0 - 40u;
        } while (true);
        L0:
        c.V0 = c.V0 - 40u;
        c.S4 = 10u;
        c.A0 = c.S0;
        do
        {
            Interrupts.Poll(c, m);
            c.A1 = 8u;
            c.A2 = 20u;
            c.RA = 2147804652u;
            func_80053194(c, m);
            // func_80050C4C reads from +4 past the pointer at +352 of the node, with the node's
            // signed +496 halfword as its third argument.
            c.A0 = a.ReadU32(c.S0 + 352u);
            c.A2 = (uint)(short)a.ReadU16(c.S0 + 496u);
            c.A1 = c.SP + 16u;
            c.A0 = c.A0 + 4u;
            c.RA = 2147804672u;
            func_80050C4C(c, m);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.A2 = c.SP + 16u;
            // The current node is kept in the word right after the six records.
            a.WriteU32(c.SP + 472u, c.S0);
            c.RA = 2147804692u;
            func_8004E65C(c, m);
            if (c.V0 != c.S4) 
            {
                goto L1;
            }
            c.S0 = a.ReadU32(c.S0 + 492u);
            if (c.S0 == c.S2) 
            {
                break;
            }
            c.A0 = c.S0;
        } while (true);
        c.A0 = c.S0;
        c.V0 = 10u;
        goto L2;
        L1:
        a.WriteU32(c.S1, c.S0);
        L2:
        c.RA = a.ReadU32(c.SP + 804u);
        c.S4 = a.ReadU32(c.SP + 800u);
        c.S3 = a.ReadU32(c.SP + 796u);
        c.S2 = a.ReadU32(c.SP + 792u);
        c.S1 = a.ReadU32(c.SP + 788u);
        c.S0 = a.ReadU32(c.SP + 784u);
        c.SP = c.SP + 808u;
    }
}
