/*
 * Walks a circular list of nodes linked through the word at +492, starting at the node stored at
 * the address in A0. For each node it writes an average into the buffer pointed to by +532: its
 * words +0, +4, +8 and its halfword +12 become the halved sums of the same fields in the buffers
 * pointed to by +528 and +536. The body runs before the first link test, so the list needs at
 * least one node. The walk stops when it comes back to the first node.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E2B4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A2 = a.ReadU32(c.A0);
        c.A1 = c.A2;
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.A1 + 528u);
            c.V1 = a.ReadU32(c.A1 + 536u);
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.V1);
            c.A0 = a.ReadU32(c.A1 + 532u);
            c.V0 = c.V0 + c.V1;
            // Halving is an arithmetic shift of the 32-bit sum, so it rounds toward minus
            // infinity: 10 and -3 give 3, while -10 and 3 give -4.
            c.V0 = (uint)((int)c.V0 >> 1);
            a.WriteU32(c.A0, c.V0);
            c.V0 = a.ReadU32(c.A1 + 528u);
            c.V1 = a.ReadU32(c.A1 + 536u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V1 = a.ReadU32(c.V1 + 4u);
            c.A0 = a.ReadU32(c.A1 + 532u);
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            a.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 528u);
            c.V1 = a.ReadU32(c.A1 + 536u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.A0 = a.ReadU32(c.A1 + 532u);
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            a.WriteU32(c.A0 + 8u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 528u);
            c.V1 = a.ReadU32(c.A1 + 536u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 12u);
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 12u);
            c.A0 = a.ReadU32(c.A1 + 532u);
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            a.WriteU16(c.A0 + 12u, (ushort)c.V0);
            c.A1 = a.ReadU32(c.A1 + 492u);
        } while (c.A1 != c.A2);
    }
}
