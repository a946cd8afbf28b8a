/*
 * Routines that work on a CpuContext of MIPS-style registers and on PlayStation memory: arguments
 * arrive in A0 to A3, results leave in V0, and any S registers and RA a routine uses are stored in
 * a frame carved below SP and restored before it returns. The largest walks a linked list of
 * four-point records hanging off an object, gathers per-component minima and maxima in six words
 * at GP+868 to GP+888, and either writes that box back into the object or, when the object has a
 * flagged table entry, passes points through func_80021DD8 and ends with func_800144DC. The others
 * are a 16.16 fixed-point three-term dot product, two routines that turn three points of a record
 * into a vector through OuterProduct and VectorNormal, and a call with a fallback on one result
 * value.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// A0 is the object record, kept in S1. The 72-byte frame stores S0 to S2 and RA at SP+56 to
    /// SP+68 and uses SP+16 to SP+47 as a buffer for points produced by func_80021DD8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015A44(CpuContext c, IMemory m)
    {
        PSMemory psmem = (PSMemory)m;
        c.SP -= 72;
        psmem.WriteU32(c.SP + 60, c.S1);
        c.S1 = c.A0;
        psmem.WriteU32(c.SP + 68, c.RA);
        psmem.WriteU32(c.SP + 64, c.S2);
        psmem.WriteU32(c.SP + 56, c.S0);
        // The halfword at S1+50 is a one-based table index; zero means no entry and leaves S2 at
        // 0.
        c.V0 = psmem.ReadU16(c.S1 + 50);
        if (c.V0 == 0)
        {
            c.S2 = 0;
        }
        else
        {
            c.S2 = 0;
            c.V0 -= 1;
            // The index is the stored value minus one, kept to 16 bits; for example, a stored 3
            // gives index 2.
            c.A0 = c.V0 & 65535;
            c.V0 = 32767;
            // Indexes above 32767 skip the table and leave S2 at 0; the shifted V0 in that branch
            // is not used.
            c.V0 = c.V0 < c.A0 ? 1u : 0;
            if (c.V0 != 0)
            {
                c.V0 = c.A0 << 1;
            }
            else
            {
                // Entry address is base plus index times 52, built from shifts and adds: 2i + i =
                // 3i, times 4 = 12i, plus i = 13i, times 4 = 52i. Index 2 gives base + 104.
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 2148139008u;
                // The table base is the word stored at a fixed address plus 5260.
                c.V1 = psmem.ReadU32(c.V1 + 5260);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S2 = c.V1 + c.V0;
            }
            // Bit 32 of the entry's byte 33 must be set, otherwise S2 is cleared; a nonzero S2
            // from here on means an entry exists and carries that flag.
            c.V0 = psmem.ReadU8(c.S2 + 33);
            c.V0 = c.V0 & 32;
            if (c.V0 == 0)
            {
                c.S2 = 0;
            }
        }
        // S1+44 heads a singly linked list of nodes whose first word points to the next node.
        c.S0 = psmem.ReadU32(c.S1 + 44);
        // Minima at GP+868, 876 and 884 start at 32000, and maxima at GP+872, 880 and 888 start at
        // -32000, which is 4294935296 read as a signed word, so the first point replaces all six.
        // With an empty list these sentinels are what gets written back.
        c.V1 = 32000;
        c.V0 = 4294935296;
        psmem.WriteU32(c.GP + 868, c.V1);
        psmem.WriteU32(c.GP + 872, c.V0);
        psmem.WriteU32(c.GP + 876, c.V1);
        psmem.WriteU32(c.GP + 880, c.V0);
        psmem.WriteU32(c.GP + 884, c.V1);
        psmem.WriteU32(c.GP + 888, c.V0);

        if (c.S0 != 0)
        {
            do
            {
                // Polled once per node, before that node's points are read.
                Interrupts.Poll(c, m);

                // Without an entry the node's own points are used: four points at node offsets 4,
                // 12, 28 and 20, each three signed halfwords, sign-extended so the comparisons are
                // signed.
                if (c.S2 == 0)
                {
                    c.A0 = c.S2;

                    // Each component is tested against its minimum and then its maximum. For
                    // example, a first component of -150 is below 32000 and above -32000, so on
                    // the first node it becomes both the minimum and the maximum.
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 4);
                    c.V0 = psmem.ReadU32(c.GP + 868);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 868, c.V1);
                        // Reloading the same halfword after the store leaves V1 unchanged for the
                        // maximum test.
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 4);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 872);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 872, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 6);
                    c.V0 = psmem.ReadU32(c.GP + 876);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 876, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 6);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 880);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 880, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 8);
                    c.V0 = psmem.ReadU32(c.GP + 884);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 884, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 8);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 888);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 888, c.V1);
                    }
                    // Second point, at node offset 12, in the same minimum-then-maximum order.
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 12);
                    c.V0 = psmem.ReadU32(c.GP + 868);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 868, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 12);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 872);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 872, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 14);
                    c.V0 = psmem.ReadU32(c.GP + 876);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 876, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 14);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 880);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 880, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 16);
                    c.V0 = psmem.ReadU32(c.GP + 884);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 884, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 16);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 888);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 888, c.V1);
                    }
                    // Third point, at node offset 28.
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 28);
                    c.V0 = psmem.ReadU32(c.GP + 868);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 868, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 28);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 872);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 872, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 30);
                    c.V0 = psmem.ReadU32(c.GP + 876);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 876, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 30);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 880);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 880, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 32);
                    c.V0 = psmem.ReadU32(c.GP + 884);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 884, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 32);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 888);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 888, c.V1);
                    }
                    // Fourth point, at node offset 20; the maximum test for its third component is
                    // done after the branch, shared with the other path.
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 20);
                    c.V0 = psmem.ReadU32(c.GP + 868);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 868, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 20);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 872);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 872, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 22);
                    c.V0 = psmem.ReadU32(c.GP + 876);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 876, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 22);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 880);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 880, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 24);
                    c.V0 = psmem.ReadU32(c.GP + 884);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 884, c.V1);
                        c.V1 = (uint)(short)psmem.ReadU16(c.S0 + 24);
                    }
                }
                else
                {
                    // With an entry, func_80021DD8 gets the entry, the node's point block at S0+4,
                    // the stack buffer at SP+16 and zero. The four points are then read from
                    // SP+16, 24, 40 and 32, which are the raw offsets 4, 12, 28 and 20 moved by
                    // 12.
                    c.A0 = c.S2;
                    c.A1 = c.S0 + 4;
                    c.A2 = c.SP + 16;
                    c.A3 = 0;
                    // RA holds the address the callee would return to; the C# call returns here
                    // either way.
                    c.RA = 0x80015AFC;
                    func_80021DD8(c, m);

                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 16);
                    c.V0 = psmem.ReadU32(c.GP + 868);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 868, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 872);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 872, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 18);
                    c.V0 = psmem.ReadU32(c.GP + 876);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 876, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 880);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 880, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 20);
                    c.V0 = psmem.ReadU32(c.GP + 884);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 884, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 888);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 888, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 24);
                    c.V0 = psmem.ReadU32(c.GP + 868);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 868, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 872);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 872, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 26);
                    c.V0 = psmem.ReadU32(c.GP + 876);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 876, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 880);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 880, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 28);
                    c.V0 = psmem.ReadU32(c.GP + 884);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 884, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 888);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 888, c.V1);
                    }
                    // Third point from the buffer, matching raw offset 28.
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 40);
                    c.V0 = psmem.ReadU32(c.GP + 868);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 868, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 872);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 872, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 42);
                    c.V0 = psmem.ReadU32(c.GP + 876);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 876, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 880);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 880, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 44);
                    c.V0 = psmem.ReadU32(c.GP + 884);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 884, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 888);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 888, c.V1);
                    }
                    // Fourth point, matching raw offset 20; its third component's maximum is
                    // tested at the shared step after the branch.
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 32);
                    c.V0 = psmem.ReadU32(c.GP + 868);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 868, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 872);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 872, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 34);
                    c.V0 = psmem.ReadU32(c.GP + 876);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 876, c.V1);
                    }
                    c.V0 = psmem.ReadU32(c.GP + 880);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 880, c.V1);
                    }
                    c.V1 = (uint)(short)psmem.ReadU16(c.SP + 36);
                    c.V0 = psmem.ReadU32(c.GP + 884);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        psmem.WriteU32(c.GP + 884, c.V1);
                    }
                }

                // Both branches arrive here with V1 holding the fourth point's third component, so
                // one maximum test serves both.
                c.V0 = psmem.ReadU32(c.GP + 888);
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0)
                {
                    psmem.WriteU32(c.GP + 888, c.V1);
                }

                // The node's first word links to the next node; zero ends the loop.
                c.S0 = psmem.ReadU32(c.S0);
            } while (c.S0 != 0);
        }

        // Without an entry the box is stored into the object's four corner points at S1+4, 12, 20
        // and 28, three halfwords each, all on the second component's minimum: +4 gets (first min,
        // second min, third max), +12 (first max, second min, third max), +20 (first min, second
        // min, third min), +28 (first max, second min, third min). The second component's maximum
        // goes to S1+10.
        if (c.S2 == 0)
        {
            c.V0 = 32767;

            c.V1 = psmem.ReadU32(c.GP + 868);
            c.A0 = psmem.ReadU32(c.GP + 872);
            c.V0 = psmem.ReadU32(c.GP + 876);
            c.A1 = psmem.ReadU32(c.GP + 888);
            c.A2 = psmem.ReadU32(c.GP + 884);
            c.A3 = psmem.ReadU32(c.GP + 880);
            psmem.WriteU16(c.S1 + 4, (ushort)c.V1);
            psmem.WriteU16(c.S1 + 20, (ushort)c.V1);
            psmem.WriteU16(c.S1 + 28, (ushort)c.A0);
            psmem.WriteU16(c.S1 + 12, (ushort)c.A0);
            psmem.WriteU16(c.S1 + 6, (ushort)c.V0);
            psmem.WriteU16(c.S1 + 14, (ushort)c.V0);
            psmem.WriteU16(c.S1 + 30, (ushort)c.V0);
            psmem.WriteU16(c.S1 + 22, (ushort)c.V0);
            psmem.WriteU16(c.S1 + 8, (ushort)c.A1);
            psmem.WriteU16(c.S1 + 16, (ushort)c.A1);
            psmem.WriteU16(c.S1 + 32, (ushort)c.A2);
            psmem.WriteU16(c.S1 + 24, (ushort)c.A2);
            psmem.WriteU16(c.S1 + 10, (ushort)c.A3);
        }
        else
        {
            // With an entry, the halfword at S1+40 indexes the same 52-byte table, here without
            // subtracting one; an index above 32767 gives a null entry.
            c.V0 = 32767;
            c.A0 = psmem.ReadU16(c.S1 + 40);
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = c.A0 << 1;
                c.V0 = 0;
            }
            else
            {
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 2148139008u;
                c.V1 = psmem.ReadU32(c.V1 + 5260);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V1 + c.V0;
            }

            // A null entry skips the remaining work and leaves the object's points unchanged.
            if (c.V0 != 0)
            {
                // The entry's halfword at +44 picks a further entry the same way, zero when above
                // 32767; that address plus 4 is the source for the next call.
                c.A0 = psmem.ReadU16(c.V0 + 44);
                c.V0 = 32767;
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.A0 << 1;
                    c.V1 = 0;
                }
                else
                {
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 2148139008u;
                    c.V1 = psmem.ReadU32(c.V1 + 5260);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                }
                // func_80013A44 receives the stack buffer, that source address and 40.
                c.A0 = c.SP + 16;
                c.A1 = c.V1 + 4;
                c.A2 = 40;
                c.RA = 0x8001609C;
                func_80013A44(c, m);

                // func_80021DD8 is called in the same argument pattern as in the loop, now with
                // the stack buffer as input and the object's point block at S1+4 as output.
                c.A0 = c.S2;
                c.A1 = c.SP + 16;
                c.A2 = c.S1 + 4;
                c.A3 = 0;
                c.RA = 0x800160B0;
                func_80021DD8(c, m);

                // The second component's maximum gathered from the list still goes to S1+10 after
                // the points are rewritten.
                c.V0 = psmem.ReadU32(c.GP + 880);
                psmem.WriteU16(c.S1 + 10, (ushort)c.V0);
            }
        }

        // func_800144DC gets the object and its entry only when an entry was found; otherwise
        // nothing more is called.
        if (c.S2 == 0)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.RA = 0x80016118;
            func_800144DC(c, m);
        }

        // Restores the saved registers and frees the frame, undoing the prologue.
        c.RA = psmem.ReadU32(c.SP + 68);
        c.S2 = psmem.ReadU32(c.SP + 64);
        c.S1 = psmem.ReadU32(c.SP + 60);
        c.S0 = psmem.ReadU32(c.SP + 56);
        c.SP += 72;
    }

    /// <summary>
    /// Keeps A0 to A2 in S0 to S2 across the call to func_8002B714, so they can be passed unchanged
    /// to func_800315FC; the frame is 32 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016134(CpuContext c, IMemory m)
    {
        PSMemory psmem = (PSMemory)m;
        c.SP -= 32;
        psmem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        psmem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        psmem.WriteU32(c.SP + 24, c.S2);
        psmem.WriteU32(c.SP + 28, c.RA);
        c.S2 = c.A2;
        c.RA = 0x80016158;
        func_8002B714(c, m);
        c.V1 = c.V0;
        c.V0 = 2147483648;
        // Any V0 other than 2147483648 is returned as it is; only that exact value leads to the
        // second call, whose V0 then stands.
        if (c.V1 != c.V0)
        {
            c.V0 = c.V1;
        }
        else
        {
            c.V0 = c.V1;
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.RA = 0x80016178;
            func_800315FC(c, m);
        }

        c.RA = psmem.ReadU32(c.SP + 28);
        c.S2 = psmem.ReadU32(c.SP + 24);
        c.S1 = psmem.ReadU32(c.SP + 20);
        c.S0 = psmem.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Signed dot product of two three-word vectors at A0 and A1, each product taken as (a × b)
    /// &gt;&gt; 16 and summed into V0 with 32-bit wraparound. No frame is used, and A0 to A3, T0,
    /// T4, T5, LO and HI are overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016194(CpuContext c, IMemory m)
    {
        PSMemory psmem = (PSMemory)m;
        c.A3 = psmem.ReadU32(c.A0);
        c.T0 = psmem.ReadU32(c.A1);
        // The 64-bit product is split into LO and HI, the low and high words of a signed multiply.
        long product = (long)(int)c.A3 * (long)(int)c.T0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        // LO shifted right logically by 16 plus HI shifted left by 16 joins bits 16 to 47 of the
        // product without overlap. For example, 131072 × 196608 = 25769803776, so LO is 0 and HI
        // is 6, and the sum is 393216, the product shifted right by 16.
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        c.V1 = c.T4 + c.T5;
        c.A3 = psmem.ReadU32(c.A0 + 4);
        c.T0 = psmem.ReadU32(c.A1 + 4);
        long product2 = (long)(int)c.A3 * (long)(int)c.T0;
        c.LO = (uint)product2;
        c.HI = (uint)(product2 >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        c.A2 = c.T4 + c.T5;
        c.A0 = psmem.ReadU32(c.A0 + 8);
        c.A1 = psmem.ReadU32(c.A1 + 8);
        long product3 = (long)(int)c.A0 * (long)(int)c.A1;
        c.LO = (uint)product3;
        c.HI = (uint)(product3 >> 32);
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = c.T4 >> 16;
        c.T5 = c.T5 << 16;
        c.V0 = c.T4 + c.T5;
        // The three terms are added last, in unsigned arithmetic that wraps.
        c.V1 = c.V1 + c.A2;
        c.V0 = c.V1 + c.V0;
    }

    /// <summary>
    /// From a record at A1, forms edge vectors from the point at +4 to the points at +12 and +20,
    /// passes them to OuterProduct12 and its result to VectorNormal, and leaves the three-word
    /// result at A0, which holds the first edge before it holds the output.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001620C(CpuContext c, IMemory m)
    {
        PSMemory psmem = (PSMemory)m;
        c.SP -= 64;
        psmem.WriteU32(c.SP + 56, c.RA);
        psmem.WriteU32(c.SP + 52, c.S1);
        psmem.WriteU32(c.SP + 48, c.S0);
        // First edge: the point at +12 minus the point at +4, per component, written as words into
        // A0's buffer.
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 12);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1 + 4);
        c.S1 = c.A0;
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.S1, c.V0);
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 14);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1 + 6);
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.S1 + 4, c.V0);
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 16);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1 + 8);
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.S1 + 8, c.V0);
        // Second edge: the point at +20 minus the point at +4, written to SP+16 through SP+24.
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 20);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1 + 4);
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 22);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1 + 6);
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.SP + 20, c.V0);
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 24);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1 + 8);
        // SP+32 receives OuterProduct12's result, which VectorNormal is then given along with S1
        // as its destination.
        c.S0 = c.SP + 32;
        c.A2 = c.S0;
        c.A1 = c.SP + 16;
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.SP + 24, c.V0);
        c.RA = 0x800162A0;
        OuterProduct12(c, m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 0x800162AC;
        VectorNormal(c, m);
        // When both the first and third components are below 256 in magnitude, the result is
        // replaced by (0, 4096, 0) or (0, -4096, 0) by the sign of the second; for example (100,
        // -3000, -50) becomes (0, -4096, 0), while (300, 0, 0) is kept.
        c.V0 = psmem.ReadU32(c.S1);
        if ((int)c.V0 < 0)
        {
            c.V0 = 0u - c.V0;
        }
        c.V0 = (int)c.V0 < 256 ? 1u : 0;
        if (c.V0 != 0)
        {
            c.V0 = psmem.ReadU32(c.S1 + 8);
            if ((int)c.V0 < 0)
            {
                c.V0 = 0u - c.V0;
            }
            c.V0 = (int)c.V0 < 256 ? 1u : 0;
            if (c.V0 != 0)
            {
                c.V0 = psmem.ReadU32(c.S1 + 4);
                // A zero second component counts as non-negative and gives 4096.
                if ((int)c.V0 >= 0)
                {
                    psmem.WriteU32(c.S1, 0);
                    c.V0 = 4096;
                }
                else
                {
                    psmem.WriteU32(c.S1, 0);
                    c.V0 = 4294963200;
                }
                psmem.WriteU32(c.S1 + 4, c.V0);
                psmem.WriteU32(c.S1 + 8, 0);
            }
        }

        c.RA = psmem.ReadU32(c.SP + 56);
        c.S1 = psmem.ReadU32(c.SP + 52);
        c.S0 = psmem.ReadU32(c.SP + 48);
        c.SP += 64;
    }

    /// <summary>
    /// Same steps as func_8001620C, but with the three points at record offsets 0, 8 and 16,
    /// OuterProduct0 in place of OuterProduct12, and no replacement of small results.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016328(CpuContext c, IMemory m)
    {
        PSMemory psmem = (PSMemory)m;
        c.SP -= 64;
        psmem.WriteU32(c.SP + 56, c.RA);
        psmem.WriteU32(c.SP + 52, c.S1);
        psmem.WriteU32(c.SP + 48, c.S0);
        // First edge: the point at +8 minus the point at +0, written into A0's buffer.
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 8);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1);
        c.S1 = c.A0;
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.S1, c.V0);
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 10);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1 + 2);
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.S1 + 4, c.V0);
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 12);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1 + 4);
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.S1 + 8, c.V0);
        // Second edge: the point at +16 minus the point at +0, written to SP+16 through SP+24.
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 16);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1);
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 18);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1 + 2);
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.SP + 20, c.V0);
        c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 20);
        c.V1 = (uint)(short)psmem.ReadU16(c.A1 + 4);
        c.S0 = c.SP + 32;
        c.A2 = c.S0;
        c.A1 = c.SP + 16;
        c.V0 = c.V0 - c.V1;
        psmem.WriteU32(c.SP + 24, c.V0);
        c.RA = 0x800163BC;
        OuterProduct0(c, m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 0x800163C8;
        VectorNormal(c, m);
        c.RA = psmem.ReadU32(c.SP + 56);
        c.S1 = psmem.ReadU32(c.SP + 52);
        c.S0 = psmem.ReadU32(c.SP + 48);
        c.SP += 64;
    }
}
