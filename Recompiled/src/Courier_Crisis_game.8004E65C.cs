/*
 * Scans a global table from the index in the object's +4 word round to that index again, wrapping
 * at the count in GP+1232, and runs one test on each non-null entry. Entries with low 12 bits 1032
 * go to func_8004ED08 only if func_8006BBF4 does not return 4 and the GP+292 word is nonzero.
 * Otherwise, entries whose +2 halfword masked with 960 is 896 go to func_8004EFD8, and the rest go
 * to func_8004F2FC. A result of 12 records the entry and returns at once. A result of 11 records
 * it and the scan continues, so the last 11 wins.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E65C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1232u);
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 40u, c.S6);
        c.S6 = c.A1;
        a.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A2;
        a.WriteU32(c.SP + 32u, c.S4);
        c.S4 = 0u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 36u, c.S5);
        a.WriteU32(c.SP + 24u, c.S2);
        // An empty table (count 0) returns 10 without touching the object.
        if (c.V0 == 0u) 
        {
            a.WriteU32(c.SP + 16u, c.S0);
        }
        else
        {
            a.WriteU32(c.SP + 16u, c.S0);
            c.S2 = a.ReadU32(c.S1 + 4u);
            c.S5 = c.S2;
            do
            {
                Interrupts.Poll(c, m);
                // The entry is the word at index S2 of a table at a fixed address; a null slot is
                // skipped.
                c.V0 = (uint)((int)c.S2 << 2);
                c.At = 2148139008u;
                c.At = c.At + c.V0;
                c.S0 = a.ReadU32(c.At + 11764u);
                if (c.S0 == 0u) 
                {
                    c.V1 = 1032u;
                }
                else
                {
                    c.V1 = 1032u;
                    c.V0 = a.ReadU16(c.S0 + 2u);
                    c.V0 = c.V0 & 4095u;
                    if (c.V0 == c.V1) 
                    {
                        c.RA = 2147804892u;
                        // func_8006BBF4 is called with the object still in A0 from entry.
                        func_8006BBF4(c, m);
                        c.V1 = 4u;
                        if (c.V0 != c.V1) 
                        {
                            c.V0 = a.ReadU32(c.GP + 292u);
                            if (c.V0 == 0u) 
                            {
                                c.A0 = c.S1;
                            }
                            else
                            {
                                c.A0 = c.S1;
                                c.A1 = c.S3;
                                c.A2 = c.S0;
                                c.RA = 2147804932u;
                                func_8004ED08(c, m);
                                c.V1 = c.V0;
                                goto L4;
                            }
                        }
                    }
                    // This point is reached both by non-1032 entries and by 1032 entries that
                    // failed the checks above.
                    c.V0 = a.ReadU16(c.S0 + 2u);
                    c.V1 = 896u;
                    c.V0 = c.V0 & 960u;
                    if (c.V0 != c.V1) 
                    {
                        c.A0 = c.S1;
                    }
                    else
                    {
                        c.A0 = c.S1;
                        c.A1 = c.S3;
                        c.A2 = c.S0;
                        c.RA = 2147804972u;
                        func_8004EFD8(c, m);
                        c.V1 = c.V0;
                        goto L4;
                    }
                    // func_8004F2FC is the only test that also receives the parameter passed in
                    // A1.
                    c.A1 = c.S6;
                    c.A2 = c.S3;
                    c.A3 = c.S0;
                    c.RA = 2147804996u;
                    func_8004F2FC(c, m);
                    c.V1 = c.V0;
                    L4:
                    c.V0 = 11u;
                    if (c.V1 == c.V0) 
                    {
                        c.V0 = (uint)((int)c.V1 < 12 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V1 < 12 ? 1 : 0);
                        if (c.V0 != 0u) 
                        {
                            c.V0 = 12u;
                            goto L8;
                        }
                        c.V0 = 12u;
                        if (c.V1 == c.V0) 
                        {
                            c.A0 = c.S0;
                            goto L7;
                        }
                        c.A0 = c.S0;
                        goto L8;
                    }
                    // On 11, the entry goes to +8, its index to +4, and +12 is cleared before
                    // func_80072F3C(entry, object, 0). S4 notes that an 11 occurred.
                    a.WriteU32(c.S1 + 8u, c.S0);
                    c.A0 = a.ReadU32(c.S1 + 8u);
                    c.S4 = 1u;
                    c.A1 = c.S1;
                    c.A2 = 0u;
                    a.WriteU32(c.S1 + 4u, c.S2);
                    a.WriteU32(c.S1 + 12u, 0u);
                    c.RA = 2147805068u;
                    func_80072F3C(c, m);
                    goto L8;
                    L7:
                    c.A1 = c.S1;
                    c.A2 = 1u;
                    a.WriteU32(c.A1 + 4u, c.S2);
                    a.WriteU32(c.A1 + 8u, c.A0);
                    c.RA = 2147805096u;
                    func_80072F3C(c, m);
                    c.V0 = 12u;
                    goto L9;
                }
                L8:
                c.V0 = a.ReadU32(c.GP + 1232u);
                // The count is reread every step, and the index wraps to 0 when it reaches the
                // count. For example, count 5 with start 3 visits 3, 4, 0, 1, 2 and stops on
                // returning to 3. Because +4 is updated on a hit, the next scan starts at the last
                // recorded entry.
                c.S2 = c.S2 + 1u;
                if (c.S2 == c.V0) 
                {
                    c.S2 = 0u;
                }
            } while (c.S2 != c.S5);
            // Returns 11 if any entry gave 11 during the scan; otherwise execution falls through
            // to return 10.
            if (c.S4 != 0u) 
            {
                c.V0 = 11u;
                goto L9;
            }
            c.V0 = 11u;
        }
        c.V0 = 10u;
        L9:
        c.RA = a.ReadU32(c.SP + 44u);
        c.S6 = a.ReadU32(c.SP + 40u);
        c.S5 = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }
}
