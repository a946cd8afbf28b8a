/*
 * Moves every node from one list of a 40-byte record into another list of the same record, which
 * reverses their order. A0 picks the record in the table at 0x800F0000 - 17988. Nodes link through
 * word 0 (next) and word 4 (prev). Each pass unlinks the first node named by +12, inserts it after
 * the node whose address is in word +32, and ORs 8 into its word +8. The loop stops when +12
 * equals the record's address + 16.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80059648(CpuContext c, IMemory m) { var a = (PSMemory)m;
    // The offset is A0*40, computed as (A0*4 + A0)*8, so index 3 lands at 120.
    c.V0 = c.A0 << 2;
    c.V0 = c.V0 + c.A0;
    c.V0 = c.V0 << 3;
    c.V1 = 0x800F0000;
    c.V1 = c.V1 - 17988;
    c.A1 = c.V0 + c.V1;
    c.V0 = a.ReadU32(c.A1 + 12);
    c.V1 = c.A1 + 16;
    if (c.V0 != c.V1) {
        c.A2 = c.V1;
        do {
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.A1 + 12);
            c.A0 = a.ReadU32(c.V1 + 4);
            c.V0 = a.ReadU32(c.V1);
            a.WriteU32(c.A0, c.V0);
            c.A0 = a.ReadU32(c.V1);
            c.V0 = a.ReadU32(c.V1 + 4);
            a.WriteU32(c.A0 + 4, c.V0);
            c.A0 = a.ReadU32(c.A1 + 32);
            a.WriteU32(c.V1 + 4, c.A0);
            c.V0 = a.ReadU32(c.A0);
            a.WriteU32(c.V1, c.V0);
            a.WriteU32(c.A0, c.V1);
            c.V0 = a.ReadU32(c.V1);
            a.WriteU32(c.V0 + 4, c.V1);
            c.V0 = a.ReadU32(c.V1 + 8);
            c.V0 = c.V0 | 8;
            a.WriteU32(c.V1 + 8, c.V0);
            c.V0 = a.ReadU32(c.A1 + 12);
        } while (c.V0 != c.A2);
    }
    }
}
