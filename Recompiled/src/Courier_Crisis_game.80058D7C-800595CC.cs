/*
 * Builds and uses tables that map packed 32-bit keys to 16-byte nodes kept on doubly linked lists,
 * with next at node+0, prev at node+4, flags at +8 (low 3 bits name the owning 40-byte record, bit
 * 3 stops relinking on lookup) and the node's map position at +10. For a list index i,
 * func_8005915C, func_800591DC and func_80059264 fill the two u16 arrays in the 16-byte record at
 * 2148466688-17908+16*i. func_8005902C numbers the entries reached through the pointer table at
 * 2148073472+30496 into slots, and func_80059240 hands out start positions from a shared 16-bit
 * counter. func_8005934C allocates the global slot-to-node map and fills it with -1. func_800593E0
 * looks up a decoded key, and func_800595CC claims a node for it. func_80058D7C moves free nodes
 * into a 40-byte record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
	public static partial class Courier_Crisis_game {
    /// <summary>
    /// Given a record index in A0, calls func_80076AF8 on each of the three 12-byte headers at +0,
    /// +12 and +24 of the 40-byte record at 2148466688-17988+40*A0, then moves as many nodes as
    /// func_80058D3C reports onto this record's list. Example: A0=2 gives (2*4+2)*8 = 80 bytes into
    /// the table. S0 to S6 and RA are saved on entry and restored on exit.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058D7C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A0;
        c.V0 = c.S3 << 2;
        c.V0 = c.V0 + c.S3;
        c.V0 = c.V0 << 3;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = 2148466688u;
        c.S0 = c.S0 - 17988u;
        a.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.V0 + c.S0;
        c.A0 = c.S2;
        a.WriteU32(c.SP + 52u, c.RA);
        a.WriteU32(c.SP + 48u, c.S6);
        a.WriteU32(c.SP + 44u, c.S5);
        a.WriteU32(c.SP + 40u, c.S4);
        a.WriteU32(c.SP + 28u, c.S1);
        c.RA = 2147847620u;
        func_80076AF8(c, m);
        c.A0 = c.S2 + 12u;
        c.RA = 2147847628u;
        func_80076AF8(c, m);
        c.A0 = c.S2 + 24u;
        c.RA = 2147847636u;
        func_80076AF8(c, m);
        c.A0 = c.S3;
        c.RA = 2147847644u;
        func_80058D3C(c, m);
        // The count is stored at record+36 as 16 bits and then sign-extended, so a count with bit
        // 15 set counts as negative and, like zero, moves no nodes.
        a.WriteU16(c.S2 + 36u, (ushort)(c.V0 >> 0));
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        if ((int)c.V0 <= 0) {
            c.S1 = 0u;
        } else {
            c.S1 = 0u;
            // S4 addresses the word at table base+224, which names the node taken on each pass; S6
            // is the record index cut to 3 bits for the node flags.
            c.S4 = c.S0 + 224u;
            c.S6 = c.S3 & 7u;
            c.S5 = c.V0;
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The head word is re-read on each pass, relying on the unlink below to have
                // rewritten it when the previous node's predecessor link was this word.
                c.S0 = a.ReadU32(c.S4 + 0u);
                // Unlinks the node: prev->next = next and next->prev = prev.
                c.V1 = a.ReadU32(c.S0 + 4u);
                c.V0 = a.ReadU32(c.S0 + 0u);
                a.WriteU32(c.V1 + 0u, c.V0);
                c.V1 = a.ReadU32(c.S0 + 0u);
                c.V0 = a.ReadU32(c.S0 + 4u);
                a.WriteU32(c.V1 + 4u, c.V0);
                // Inserts the node right after the node named at record+8: node.prev is that node,
                // node.next is its old next, then both neighbours are pointed at the node.
                c.V1 = a.ReadU32(c.S2 + 8u);
                a.WriteU32(c.S0 + 4u, c.V1);
                c.V0 = a.ReadU32(c.V1 + 0u);
                a.WriteU32(c.S0 + 0u, c.V0);
                a.WriteU32(c.V1 + 0u, c.S0);
                c.V0 = a.ReadU32(c.S0 + 0u);
                a.WriteU32(c.V0 + 4u, c.S0);
                // The node index is its byte distance from the node array base (the word 8 below
                // S4, the same 2148466688-17772 word read by func_800593E0 and func_800594D8)
                // divided by 16 with sign; a distance of 48 gives index 3.
                c.V0 = a.ReadU32(c.S4 - 8u);
                c.V0 = c.S0 - c.V0;
                c.A1 = (uint)((int)c.V0 >> 4);
                // Only the first moved node's index is kept, at record+38.
                if (c.S1 != 0u) {
                    c.V0 = c.A1;
                } else {
                    c.V0 = c.A1;
                    a.WriteU16(c.S2 + 38u, (ushort)(c.V0 >> 0));
                }
                c.V1 = a.ReadU32(c.S0 + 8u);
                c.A0 = c.S3;
                c.S1 = c.S1 + 1u;
                // The mask 4294967288 clears the low 3 flag bits so the record index in S6
                // replaces the old owner.
                c.V0 = 4294967288u;
                c.A1 = c.A1 << 16;
                c.A1 = (uint)((int)c.A1 >> 16);
                c.V1 = c.V1 & c.V0;
                c.V1 = c.V1 | c.S6;
                a.WriteU32(c.S0 + 8u, c.V1);
                c.RA = 2147847824u;
                // func_80058C6C gets the record index in A0 and the sign-extended node index in
                // A1; its 16-bit result goes to node+12.
                func_80058C6C(c, m);
                a.WriteU16(c.S0 + 12u, (ushort)(c.V0 >> 0));
                c.V0 = (uint)((int)c.S1 < (int)c.S5 ? 1 : 0);
            } while (c.V0 != 0u);
        }
        c.RA = a.ReadU32(c.SP + 52u);
        c.S6 = a.ReadU32(c.SP + 48u);
        c.S5 = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56u;
    }
    /// <summary>
    /// Returns in V0 the number of 16-byte entries for list A0: (end word at +32 minus start word
    /// at +28) shifted right by 4 with sign, read through the pointer at 2148073472+30496+4*A0.
    /// Example: start 4096 and end 4160 give 4. A null pointer gives 0. A0 is left shifted by 2, so
    /// callers reload it afterwards.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058ECC(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.A0 = c.A0 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.A0;
        c.V0 = a.ReadU32(c.At + 30496u);
        if (c.V0 != 0u) {
            c.V1 = a.ReadU32(c.V0 + 28u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 4);
        } else {
            c.V0 = 0u;
        }
    }
    /// <summary>
    /// Returns in V0 the product of the u16 values at A0+6 and A0+8, each first rounded up to whole
    /// units of 32. Example: 100 and 40 give 131&gt;&gt;5 = 4 and 71&gt;&gt;5 = 2, so 8. The full
    /// product is also left in LO and HI, as a MIPS mult would leave it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058F0C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V1 = a.ReadU16(c.A0 + 6u);
        c.V0 = a.ReadU16(c.A0 + 8u);
        c.V1 = c.V1 + 31u;
        c.V1 = c.V1 >> 5;
        c.V0 = c.V0 + 31u;
        c.V0 = c.V0 >> 5;
        var res_0 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)res_0;
        c.HI = (uint)(res_0 >> 32);
        c.SP = c.SP - 8u;
        c.V0 = c.LO;
        c.SP = c.SP + 8u;
    }
    /// <summary>
    /// Sums func_80058F0C over the entries of list A0, counting an entry only when its slot in the
    /// u16 array at record+0 is above every slot before it. Because func_8005902C opens new slots
    /// in rising order and a reused slot is never above the current maximum, each slot is counted
    /// once, through its first entry. A null list pointer returns 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058F3C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.V0 = c.S0 << 2;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 36u, c.S5);
        a.WriteU32(c.SP + 32u, c.S4);
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        c.At = 2148073472u;
        c.At = c.At + c.V0;
        c.V0 = a.ReadU32(c.At + 30496u);
        if (c.V0 != 0u) {
            c.S1 = a.ReadU32(c.V0 + 28u);
            c.A0 = c.S0;
            c.RA = 2147848080u;
            func_80058ECC(c, m);
            c.A0 = 4294967295u;
            c.S3 = 0u;
            c.V0 = c.V0 << 4;
            c.S4 = c.S1 + c.V0;
            c.V0 = (uint)(c.S1 < c.S4 ? 1 : 0);
            if (c.V0 != 0u) {
                c.S2 = 0u;
                c.V1 = 2148466688u;
                c.V1 = c.V1 - 17908u;
                c.V0 = c.S0 << 4;
                c.S5 = c.V0 + c.V1;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S5 + 0u);
                    // Shifting left by 16 and right by 15 sign-extends the 16-bit entry index and
                    // doubles it into a byte offset in the u16 array.
                    c.V1 = c.S2 << 16;
                    c.V1 = (uint)((int)c.V1 >> 15);
                    c.V1 = c.V1 + c.V0;
                    c.S0 = (uint)(short)a.ReadU16(c.V1 + 0u);
                    // A0 holds the largest slot counted so far, starting at -1 so slot 0 counts;
                    // func_80058F0C does not write A0.
                    c.V0 = (uint)((int)c.A0 < (int)c.S0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.A0 = c.S1;
                        c.RA = 2147848168u;
                        func_80058F0C(c, m);
                        c.S3 = c.S3 + c.V0;
                        c.A0 = c.S0;
                    }
                    c.S1 = c.S1 + 16u;
                    c.V0 = (uint)(c.S1 < c.S4 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S2 = c.S2 + 1u;
                }
                c.S2 = c.S2 + 1u;
            } else {
                c.S2 = 0u;
            }
            c.V0 = c.S3;
        } else {
            c.V0 = 0u;
        }
        c.RA = a.ReadU32(c.SP + 40u);
        c.S5 = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Gives every entry of list A0 a slot, written to the u16 array at record+0, by the word at
    /// entry+12. A word above all earlier words opens the next slot; any other word reuses the slot
    /// found by scanning the earlier entries. Returns the number of slots opened, sign-extended
    /// from 16 bits. The pointer from 2148073472+30496 is not null-checked here, and the array must
    /// already hold one u16 per entry, as func_8005915C provides.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005902C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.V0 = c.S0 << 2;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        c.At = 2148073472u;
        c.At = c.At + c.V0;
        c.V0 = a.ReadU32(c.At + 30496u);
        c.S1 = a.ReadU32(c.V0 + 28u);
        c.S0 = c.S0 << 4;
        c.RA = 2147848288u;
        func_80058ECC(c, m);
        // T3 is the largest word seen and T2 the last slot opened; both start at -1, so the first
        // entry normally opens slot 0.
        c.T3 = 4294967295u;
        c.T2 = 4294967295u;
        c.V0 = c.V0 << 4;
        c.T0 = c.S1;
        c.T4 = c.S1 + c.V0;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 17908u;
        c.S0 = c.S0 + c.V0;
        c.V0 = (uint)(c.T0 < c.T4 ? 1 : 0);
        if (c.V0 != 0u) {
            c.T1 = 0u;
            c.A3 = c.T0 + 12u;
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A3 + 0u);
                c.V0 = (uint)((int)c.T3 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.T1 << 16;
                    c.V1 = a.ReadU32(c.S0 + 0u);
                    c.T2 = c.T2 + 1u;
                    c.V0 = (uint)((int)c.V0 >> 15);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU16(c.V0 + 0u, (ushort)c.T2);
                    c.T3 = a.ReadU32(c.A3 + 0u);
                    c.T1 = c.T1 + 1u;
                } else {
                    // Example: words 5, 7, 7, 9 give slots 0, 1, 1, 2 and return 3; for the third
                    // entry the scan counts rises at 5 (A2=0) and 7 (A2=1), matches 7 and stops
                    // with 1.
                    c.V0 = c.T1 << 16;
                    c.A1 = 4294967295u;
                    c.A0 = c.S1;
                    c.V0 = (uint)(c.A0 < c.T0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        // A2 counts rises among the earlier words, so it is the slot that matching
                        // rise opened. With no match it ends at the last rise's slot: words 5, 7,
                        // 6 give 6 slot 1.
                        c.A2 = 4294967295u;
                        do {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V1 = a.ReadU32(c.A0 + 12u);
                            c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = a.ReadU32(c.A3 + 0u);
                                if (c.V1 == c.V0) {
                                    c.A2 = c.A2 + 1u;
                                    break;
                                } else {
                                    c.A2 = c.A2 + 1u;
                                    c.A1 = c.V1;
                                }
                            }
                            c.A0 = c.A0 + 16u;
                            c.V0 = (uint)(c.A0 < c.T0 ? 1 : 0);
                        } while (c.V0 != 0u);
                    } else {
                        // Reached only for the first entry when its word is -1 or below, signed;
                        // that entry then gets slot -1.
                        c.A2 = 4294967295u;
                    }
                    c.V1 = a.ReadU32(c.S0 + 0u);
                    c.V0 = c.T1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 15);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU16(c.V0 + 0u, (ushort)c.A2);
                    c.T1 = c.T1 + 1u;
                }
                c.T0 = c.T0 + 16u;
                c.V0 = (uint)(c.T0 < c.T4 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A3 = c.A3 + 16u;
            }
            c.A3 = c.A3 + 16u;
        } else {
            c.T1 = 0u;
        }
        // The slot count is T2+1, so an empty list returns 0.
        c.V0 = c.T2 + 1u;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Prepares the 16-byte record for list A0. With no entries it zeroes the array pointer at +0
    /// and the counts at +4 and +6. Otherwise it allocates count*2 bytes through func_80058B50,
    /// giving one u16 per entry, and stores the entry count at +4. It then fills the array through
    /// func_8005902C and stores the slot count at +6.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005915C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        c.V1 = c.S2 << 4;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 17908u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.RA = 2147848584u;
        func_80058ECC(c, m);
        c.S0 = c.V0;
        if (c.S0 == 0u) {
            a.WriteU32(c.S1 + 0u, 0u);
            a.WriteU16(c.S1 + 4u, (ushort)(0u >> 0));
            a.WriteU16(c.S1 + 6u, (ushort)(0u >> 0));
        } else {
            c.A0 = c.S0 << 1;
            c.RA = 2147848620u;
            func_80058B50(c, m);
            // A0 was overwritten for the allocation call, so the list index is reloaded from S2.
            c.A0 = c.S2;
            a.WriteU32(c.S1 + 0u, c.V0);
            a.WriteU16(c.S1 + 4u, (ushort)(c.S0 >> 0));
            c.RA = 2147848636u;
            func_8005902C(c, m);
            a.WriteU16(c.S1 + 6u, (ushort)(c.V0 >> 0));
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Allocates the second u16 array of record A0, one entry per slot, sized by the slot count at
    /// +6 from func_8005915C. The pointer goes to +8 and the count to +12; both are zeroed when
    /// there are no slots.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800591DC(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.A0 = c.A0 << 4;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 17908u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0 + c.V0;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = (uint)(short)a.ReadU16(c.S0 + 6u);
        if (c.S1 != 0u) {
            c.A0 = c.S1 << 1;
            c.RA = 2147848736u;
            func_80058B50(c, m);
            a.WriteU32(c.S0 + 8u, c.V0);
            a.WriteU16(c.S0 + 12u, (ushort)(c.S1 >> 0));
        } else {
            a.WriteU32(c.S0 + 8u, 0u);
            a.WriteU16(c.S0 + 12u, (ushort)(0u >> 0));
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Returns in V0 the 16-bit counter at 2148466688-17774, sign-extended, and adds A0 to it.
    /// Example: counter 8 and A0=4 return 8 and leave 12. func_8005934C zeroes this counter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059240(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V1 = 2148466688u;
        c.V1 = c.V1 - 17774u;
        c.V0 = a.ReadU16(c.V1 + 0u);
        c.A0 = c.V0 + c.A0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        a.WriteU16(c.V1 + 0u, (ushort)(c.A0 >> 0));
    }
    /// <summary>
    /// For list A0, gives each slot a start position from the shared counter. At the first entry of
    /// each slot (the same test as in func_80058F3C), it reserves func_80058F0C of that entry
    /// through func_80059240 and stores the old counter value at array[slot] of record+8. Example:
    /// counter 0, with entries of sizes 8 and 4 opening slots 0 and 1, stores 0 and 8 and leaves
    /// 12. Needs the arrays from func_8005915C and func_800591DC; a null list pointer does nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059264(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 48u;
        c.V0 = c.A0 << 2;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 36u, c.S5);
        a.WriteU32(c.SP + 32u, c.S4);
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.At = 2148073472u;
        c.At = c.At + c.V0;
        c.A1 = a.ReadU32(c.At + 30496u);
        c.V1 = c.A0 << 4;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 17908u;
        if (c.A1 == 0u) {
            c.S4 = c.V1 + c.V0;
        } else {
            c.S4 = c.V1 + c.V0;
            c.S1 = a.ReadU32(c.A1 + 28u);
            c.S2 = 0u;
            c.RA = 2147848884u;
            func_80058ECC(c, m);
            c.V0 = c.V0 << 4;
            c.S3 = c.S1 + c.V0;
            c.V0 = (uint)(c.S1 < c.S3 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A1 = 4294967295u;
                c.S5 = c.S4;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S5 + 0u);
                    c.V1 = c.S2 << 16;
                    c.V1 = (uint)((int)c.V1 >> 15);
                    c.V1 = c.V1 + c.V0;
                    c.S0 = (uint)(short)a.ReadU16(c.V1 + 0u);
                    c.V0 = (uint)((int)c.A1 < (int)c.S0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.A0 = c.S1;
                        c.RA = 2147848952u;
                        func_80058F0C(c, m);
                        c.A0 = c.V0;
                        c.RA = 2147848960u;
                        func_80059240(c, m);
                        c.A0 = a.ReadU32(c.S4 + 8u);
                        // A1 becomes this slot, so later entries with the same or a lower slot
                        // reserve nothing.
                        c.A1 = c.S0;
                        c.V1 = c.A1 << 1;
                        c.V1 = c.V1 + c.A0;
                        a.WriteU16(c.V1 + 0u, (ushort)(c.V0 >> 0));
                    }
                    c.S1 = c.S1 + 16u;
                    c.V0 = (uint)(c.S1 < c.S3 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S2 = c.S2 + 1u;
                }
                c.S2 = c.S2 + 1u;
            } else {
                c.A1 = 4294967295u;
            }
        }
        c.RA = a.ReadU32(c.SP + 40u);
        c.S5 = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Allocates a map of A0 u16 entries through func_80058B50. It stores the map pointer at
    /// 2148466688-17780, the size at -17776, and zero at the counter at -17774. It then fills every
    /// entry with -1, the value func_800593E0 treats as empty. The size is sign-extended from 16
    /// bits, so zero or a negative size skips the fill.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005934C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A0 << 16;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = (uint)((int)c.A0 >> 16);
        a.WriteU32(c.SP + 24u, c.RA);
        c.A0 = c.S1 << 1;
        c.RA = 2147849072u;
        func_80058B50(c, m);
        c.At = 2148466688u;
        a.WriteU32(c.At - 17780u, c.V0);
        c.At = 2148466688u;
        a.WriteU16(c.At - 17776u, (ushort)(c.S0 >> 0));
        c.At = 2148466688u;
        a.WriteU16(c.At - 17774u, (ushort)(0u >> 0));
        if ((int)c.S1 > 0) {
            c.A1 = 0u;
            c.A3 = 4294967295u;
            c.A2 = c.S1;
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Each store happens after the next index passes the bound check, so the loop
                // exits with the last address in V0 and the store after the loop writes it.
                // Example: size 3 writes indexes 0 and 1 inside the loop and 2 after it.
                c.V0 = c.A1 << 16;
                c.A0 = 2148466688u;
                c.A0 = a.ReadU32(c.A0 - 17780u);
                c.V1 = c.A1 + 1u;
                c.A1 = c.V1;
                c.V0 = (uint)((int)c.V0 >> 15);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                c.V0 = c.V0 + c.A0;
                if (c.V1 == 0u) {
                    break;
                }
                a.WriteU16(c.V0 + 0u, (ushort)(c.A3 >> 0));
            }
            a.WriteU16(c.V0 + 0u, (ushort)(c.A3 >> 0));
        } else {
            c.A1 = 0u;
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Looks up key A1. On a hit it writes the node address to the word at A0 and returns 1; a map
    /// entry of -1 returns 0 and leaves that word alone. Key bits 27-30 pick a 16-byte record,
    /// whose array at +8 is indexed by bits 6-21 taken as a signed 16-bit value. The stored start
    /// plus bits 0-5 is the map position. Example: record 1, bits 6-21 = 2, low bits 5, and a
    /// stored start of 8 give map index 13.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800593E0(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = c.A1 >> 23;
        c.V0 = c.V0 & 240u;
        c.At = 2148466688u;
        c.At = c.At + c.V0;
        c.V1 = a.ReadU32(c.At - 17900u);
        c.V0 = c.A1 << 10;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = a.ReadU16(c.V0 + 0u);
        c.A1 = c.A1 & 63u;
        c.V1 = 2148466688u;
        c.V1 = a.ReadU32(c.V1 - 17780u);
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 15);
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 0u);
        c.A3 = 2148466688u;
        c.A3 = c.A3 - 17908u;
        c.V0 = 4294967295u;
        if (c.V1 != c.V0) {
            c.SP = c.SP - 8u;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 17772u);
            c.V1 = c.V1 << 4;
            c.A1 = c.V0 + c.V1;
            c.A2 = a.ReadU32(c.A1 + 8u);
            // A node with flag bit 3 clear is unlinked and reinserted right after the link word at
            // +12 of the 40-byte record named by its low 3 flag bits (2148466688-17908-80 is the
            // 40-byte record table); a node with bit 3 set stays where it is.
            c.V0 = c.A2 & 8u;
            if (c.V0 == 0u) {
                c.V1 = a.ReadU32(c.A1 + 4u);
                c.V0 = a.ReadU32(c.A1 + 0u);
                a.WriteU32(c.V1 + 0u, c.V0);
                c.V1 = a.ReadU32(c.A1 + 0u);
                c.V0 = a.ReadU32(c.A1 + 4u);
                a.WriteU32(c.V1 + 4u, c.V0);
                // Example: flags with low bits 3 give 3*5*8 = 120 bytes into the record table.
                c.V1 = c.A2 & 7u;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V1 = c.A3 - 80u;
                c.V0 = c.V0 + c.V1;
                c.V1 = c.V0 + 12u;
                a.WriteU32(c.A1 + 4u, c.V1);
                c.V1 = a.ReadU32(c.V0 + 12u);
                a.WriteU32(c.A1 + 0u, c.V1);
                a.WriteU32(c.V0 + 12u, c.A1);
                c.V0 = a.ReadU32(c.A1 + 0u);
                a.WriteU32(c.V0 + 4u, c.A1);
            }
            a.WriteU32(c.A0 + 0u, c.A1);
            c.V0 = 1u;
        } else {
            c.SP = c.SP - 8u;
            c.V0 = 0u;
        }
        c.SP = c.SP + 8u;
    }
    /// <summary>
    /// Claims a node for map position A1 in 40-byte record A0 and returns it in V0. It takes the
    /// node named at record+8 when the word at record+0 differs from the address record+4,
    /// otherwise the node named at record+20. It then moves that node right after the link word at
    /// record+12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800594D8(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V1 = 2148466688u;
        c.V1 = c.V1 - 17988u;
        c.A3 = c.V0 + c.V1;
        c.V0 = a.ReadU32(c.A3 + 0u);
        c.V1 = c.A3 + 4u;
        c.V0 = c.V0 ^ c.V1;
        // T0 is 1 when the node comes from record+8.
        c.T0 = (uint)(0u < c.V0 ? 1 : 0);
        if (c.T0 != 0u) {
            c.V0 = a.ReadU32(c.A3 + 8u);
        } else {
            c.V0 = a.ReadU32(c.A3 + 20u);
        }
        c.A0 = a.ReadU32(c.V0 + 4u);
        c.V1 = a.ReadU32(c.V0 + 0u);
        a.WriteU32(c.A0 + 0u, c.V1);
        c.A0 = a.ReadU32(c.V0 + 0u);
        c.V1 = a.ReadU32(c.V0 + 4u);
        c.A2 = c.V0;
        a.WriteU32(c.A0 + 4u, c.V1);
        c.V0 = c.A3 + 12u;
        a.WriteU32(c.A2 + 4u, c.V0);
        c.V0 = a.ReadU32(c.A3 + 12u);
        a.WriteU32(c.A2 + 0u, c.V0);
        a.WriteU32(c.A3 + 12u, c.A2);
        c.V0 = a.ReadU32(c.A2 + 0u);
        a.WriteU32(c.V0 + 4u, c.A2);
        // Only a node taken from record+20 has its old map position (node+10) reset to -1, so that
        // position no longer resolves to it.
        c.V0 = (uint)(c.T0 < 1u ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 10u);
            c.V1 = 2148466688u;
            c.V1 = a.ReadU32(c.V1 - 17780u);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = 4294967295u;
            a.WriteU16(c.V0 + 0u, (ushort)(c.V1 >> 0));
        }
        // The node records its new position and loses flag bit 3 (mask 4294967287). The map entry
        // at A1 gets its index: the distance from the node base at 2148466688-17772, shifted right
        // by 4 without sign.
        a.WriteU16(c.A2 + 10u, (ushort)(c.A1 >> 0));
        c.V0 = a.ReadU32(c.A2 + 8u);
        c.V1 = 4294967287u;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A2 + 8u, c.V0);
        c.V1 = 2148466688u;
        c.V1 = a.ReadU32(c.V1 - 17772u);
        c.A0 = 2148466688u;
        c.A0 = a.ReadU32(c.A0 - 17780u);
        c.V0 = c.A1 << 16;
        c.V0 = (uint)((int)c.V0 >> 15);
        c.V1 = c.A2 - c.V1;
        c.V1 = c.V1 >> 4;
        c.V0 = c.V0 + c.A0;
        a.WriteU16(c.V0 + 0u, (ushort)(c.V1 >> 0));
        c.V0 = c.A2;
    }
    /// <summary>
    /// Decodes key A0 the same way as func_800593E0 and calls func_800594D8 with the map position
    /// in A1. The key's top bit goes in A0 as the record index, so only records 0 and 1 are used.
    /// V0 returns the claimed node.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800595CC(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = c.A0 >> 23;
        c.V0 = c.V0 & 240u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.At = 2148466688u;
        c.At = c.At + c.V0;
        c.V1 = a.ReadU32(c.At - 17900u);
        c.V0 = c.A0 << 10;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.A1 = a.ReadU16(c.V0 + 0u);
        c.V0 = c.A0 & 63u;
        c.A0 = c.A0 >> 31;
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.RA = 2147849748u;
        func_800594D8(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
}
