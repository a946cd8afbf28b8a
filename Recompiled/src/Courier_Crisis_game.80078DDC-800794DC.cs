/*
 * Keeps a singly linked list of horizontal spans reached through the pointer at GP+2904. Each node
 * holds a start at +12, a link at +16 and two compared values at +8 and +10, and the list is
 * walked in ascending +12 order. func_80078DDC merges a record's span (+12 to +14, compared by its
 * +10) into that list, splitting nodes with 20-byte blocks taken from a bump pointer at GP+2764.
 * func_80078FEC reads the list over a clamped column range, and func_800790C0 carves a 7424-byte
 * block from the GP+2248 allocator and zeroes counters. The other methods are signed 2D
 * cross-product side tests on 16-bit point pairs, applied to a polygon's edges or to two quads.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Merges the record at A0 into the span list; the record is linked in only where its +10 is
    /// below a node's +10. It returns 0 at once when the byte at +48 of the structure pointed to by
    /// A0+4 is zero. Otherwise V0 is 1 if any link or split was made and 0 if nothing changed. A3
    /// is the current node and T0 its successor, so the pair brackets the interval from A3.+12 up
    /// to T0.+12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078DDC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A2 = c.A0;
        c.V0 = a.ReadU32(c.A2 + 4);
        c.A3 = a.ReadU32(c.GP + 2904);
        c.V0 = a.ReadU8(c.V0 + 48);
        c.SP = c.SP - 8;
        c.T0 = a.ReadU32(c.A3 + 16);
        // The count byte only gates entry; A0 starts at 0 and becomes the result.
        if (c.V0 != 0) { c.A0 = 0;
        } else {
            c.A0 = 0;
            c.V0 = 0;
            goto L2;
        }
    L5:;
        Interrupts.Poll(c, m);
        // First case: the record's start lies inside the current interval and its +10 is below the
        // current node's +10.
        c.V1 = (uint)(short)a.ReadU16(c.A3 + 10);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 10);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 12);
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 12);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = (uint)(short)a.ReadU16(c.T0 + 12);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L0;
                }
            }
        }
        // Second case: the successor's start falls in the range from record.+12 up to record.+14
        // and the record's +10 is below the successor's. When neither case holds, control skips to
        // the advance step at L1.
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 10);
        c.V1 = (uint)(short)a.ReadU16(c.T0 + 10);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            goto L1;
        }
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 12);
        c.V1 = (uint)(short)a.ReadU16(c.T0 + 12);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            goto L1;
        }
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 14);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0) {
            goto L1;
        }
    L0:;
        // A record whose +10 is not below the current node's got here through the second case, so
        // its start is moved up to the successor's start. A1 keeps the node the record will be
        // linked after.
        c.V1 = (uint)(short)a.ReadU16(c.A3 + 10);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 10);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.A1 = c.A3;
        } else {
            c.A1 = c.A3;
            c.V0 = a.ReadU16(c.T0 + 12);
            a.WriteU16(c.A2 + 12, (ushort)c.V0);
        }
        // Unless the successor's +10 is below the record's, nodes starting at or before the
        // record's end are passed over while each new successor's +10 stays at or above the
        // record's; A3 ends on the last node passed.
        c.V0 = (uint)(short)a.ReadU16(c.T0 + 10);
        c.V1 = (uint)(short)a.ReadU16(c.A2 + 10);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = (uint)(short)a.ReadU16(c.A2 + 14);
        L3:
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.T0 + 12);
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0) {
                goto L4;
            }
            c.A3 = c.T0;
            c.T0 = a.ReadU32(c.A3 + 16);
            c.V0 = (uint)(short)a.ReadU16(c.T0 + 10);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                goto L3;
            }
        }
    L4:;
        // Links the record after A1, so any nodes passed over above drop out of the chain.
        a.WriteU32(c.A1 + 16, c.A2);
        // If the record ends before the successor starts, the uncovered tail goes back to older
        // nodes: a new node split from A3 when nothing was passed over, otherwise the last passed
        // node shortened to start at the record's end.
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 14);
        c.V1 = (uint)(short)a.ReadU16(c.T0 + 12);
        c.A0 = c.V0;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            if (c.A3 == c.A1) {
                // Takes 20 bytes at the GP+2764 bump pointer and counts them in GP+3132. The new
                // node copies A3's +8 and +10, starts at the record's end and links to T0.
                // Example: A3 from 0 with +10 of 50, successor at 320, and a record 100–150 with
                // +10 of 20 give A3, then the record from 100, then a new node from 150 with +10
                // of 50.
                c.A1 = a.ReadU32(c.GP + 2764);
                c.V0 = a.ReadU16(c.A3 + 10);
                c.V1 = a.ReadU32(c.GP + 3132);
                a.WriteU16(c.A1 + 10, (ushort)c.V0);
                c.V0 = a.ReadU16(c.A2 + 14);
                a.WriteU16(c.A1 + 12, (ushort)c.V0);
                c.A0 = a.ReadU16(c.A3 + 8);
                c.V1 = c.V1 + 1;
                a.WriteU32(c.GP + 3132, c.V1);
                c.V0 = c.A1 + 20;
                a.WriteU32(c.GP + 2764, c.V0);
                a.WriteU32(c.A1 + 4, 0);
                a.WriteU32(c.A1 + 16, c.T0);
                a.WriteU16(c.A1 + 8, (ushort)c.A0);
                a.WriteU32(c.A2 + 16, c.A1);
            } else {
                a.WriteU16(c.A3 + 12, (ushort)c.A0);
                a.WriteU32(c.A2 + 16, c.A3);
            }
        } else {
            // Otherwise the record reaches the successor's start. It is linked before T0, and a
            // 20-byte copy with the same +8, +10 and +14 but starting at T0.+12 becomes A2, so
            // later passes place the rest of the range; the copy is not linked here.
            c.A1 = a.ReadU32(c.GP + 2764);
            c.V0 = a.ReadU16(c.A2 + 10);
            c.V1 = a.ReadU32(c.GP + 3132);
            a.WriteU32(c.A2 + 16, c.T0);
            a.WriteU16(c.A1 + 10, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A2 + 14);
            a.WriteU16(c.A1 + 14, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A2 + 8);
            a.WriteU16(c.A1 + 8, (ushort)c.V0);
            c.A0 = a.ReadU16(c.T0 + 12);
            c.V1 = c.V1 + 1;
            a.WriteU32(c.GP + 3132, c.V1);
            c.A2 = c.A1;
            c.V0 = c.A1 + 20;
            a.WriteU32(c.GP + 2764, c.V0);
            a.WriteU32(c.A2 + 4, 0);
            a.WriteU16(c.A2 + 12, (ushort)c.A0);
        }
        // A link was made, so the result becomes 1.
        c.A0 = 1;
    L1:;
        // Advances one node; the loop repeats while the next node starts before the end of the
        // record or its copy.
        c.A3 = c.T0;
        c.V0 = (uint)(short)a.ReadU16(c.T0 + 12);
        c.V1 = (uint)(short)a.ReadU16(c.A2 + 14);
        c.T0 = a.ReadU32(c.A3 + 16);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) { c.V0 = c.A0; goto L5; }
        c.V0 = c.A0;
    L2:;
        c.SP = c.SP + 8;
    }

    /// <summary>
    /// Walks the span list over the column range of the record at A0 without writing to it. V0 is 1
    /// at the first node whose +8 exceeds the record's +38 or whose +10 exceeds its +36, and 0 when
    /// the range ends without one. The start column +34 is clamped to 0–319, the end column +40 to
    /// 1–320 and +36 to at least 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078FEC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 2904);
        c.T0 = (uint)(short)a.ReadU16(c.A0 + 36);
        c.A2 = a.ReadU32(c.V0 + 16);
        if ((int)c.T0 >= 0) { c.V1 = c.V0;
        } else {
            c.V1 = c.V0;
            c.T0 = 0;
        }
        // Example: +34 = -20 and +40 = 400 become 0 and 320, covering all 320 columns; +34 = 500
        // and +40 = 600 become 319 and 320, testing only the last column.
        c.A1 = (uint)(short)a.ReadU16(c.A0 + 34);
        c.A3 = (uint)(short)a.ReadU16(c.A0 + 40);
        if ((int)c.A1 >= 0) {
            c.V0 = (uint)((int)c.A1 < 320 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.A1 < 320 ? 1 : 0);
            c.A1 = 0;
            c.V0 = (uint)((int)c.A1 < 320 ? 1 : 0);
        }
        if (c.V0 == 0) { c.A1 = 319;
        }
        if ((int)c.A3 > 0) {
            c.V0 = (uint)((int)c.A3 < 321 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.A3 < 321 ? 1 : 0);
            c.A3 = 1;
            c.V0 = (uint)((int)c.A3 < 321 ? 1 : 0);
        }
        if (c.V0 == 0) { c.A3 = 320;
        }
        // Finds the last node whose +12 is at or below the start column; V1 ends on it and A2 on
        // its successor. If the head's successor already starts past the start column, V1 stays
        // the head. The walk has no null check and stops only on this comparison.
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 12);
        c.A0 = (uint)(short)a.ReadU16(c.A0 + 38);
        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0) {
        L2:;
            Interrupts.Poll(c, m);
            c.V1 = c.A2;
            c.A2 = a.ReadU32(c.V1 + 16);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 12);
            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                goto L2;
            }
        }
    // Each node overlapping the range is checked, and the walk stops once the next node's +12
    // reaches the end column. Example: start 100, end 120 and nodes starting at 0, 110 and 200
    // check the first two and then return 0.
    L0:;
        Interrupts.Poll(c, m);
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 8);
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = 1;
            return;
        }
        c.V0 = 1;
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 10);
        c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = 1;
            return;
        }
        c.V0 = 1;
        c.V1 = c.A2;
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 12);
        c.A2 = a.ReadU32(c.V1 + 16);
        c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = 0;
            goto L0;
        }
        c.V0 = 0;
    }

    /// <summary>
    /// Reserves 7424 bytes at the GP+2248 allocator. The block base goes to GP+2328 and GP+2096,
    /// base+6144 goes to GP+2408, and GP+2248 is left at base+7424. It then zeroes 320 words from
    /// base+6144 to base+7420 and a set of GP-relative globals, and returns 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800790C0(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 2248);
        c.A1 = 319;
        a.WriteU32(c.GP + 2948, 0);
        c.A0 = c.V0 + 7420;
        c.V1 = c.V0 + 6144;
        a.WriteU32(c.GP + 2328, c.V0);
        c.V0 = c.V0 + 7424;
        // GP+2248 briefly holds base+6144 before the final base+7424 is written.
        a.WriteU32(c.GP + 2248, c.V1);
        a.WriteU32(c.GP + 2408, c.V1);
        a.WriteU32(c.GP + 2248, c.V0);
    // A1 counts from 319 down past 0, so exactly 320 words are written, stepping down 4 bytes from
    // base+7420.
    L0:;
        Interrupts.Poll(c, m);
        a.WriteU32(c.A0, 0);
        c.A1 = c.A1 - 1;
        if ((int)c.A1 < 0) { goto L1; }
        c.A0 = c.A0 - 4;
        goto L0;
    L1:;
        c.A0 = c.A0 - 4;
        c.V0 = a.ReadU32(c.GP + 2328);
        a.WriteU32(c.GP + 2420, 0);
        // GP+2228 is cleared as a 16-bit value; the other cleared globals are full words.
        a.WriteU16(c.GP + 2228, (ushort)0);
        a.WriteU32(c.GP + 2604, 0);
        a.WriteU32(c.GP + 2532, 0);
        a.WriteU32(c.GP + 1960, 0);
        a.WriteU32(c.GP + 2752, 0);
        a.WriteU32(c.GP + 2096, c.V0);
        c.V0 = 1;
    }

    /// <summary>
    /// Returns V0 = 1 when point C (A2) is on the non-negative side of the line from A (A0) to B
    /// (A1), else 0. Points are 16-bit pairs at +0 and +4. With d1 = B−A and d2 = C−A, the value is
    /// d1.second·d2.first − d1.first·d2.second, and ~value &gt;&gt; 31 turns its sign bit into the
    /// result. Example: A=(0,0), B=(1,0), C=(0,1) gives −1, so 0; C=(0,−1) gives 1, so 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80079120(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A3 = a.ReadU16(c.A1);
        c.V0 = a.ReadU16(c.A0);
        c.SP = c.SP - 16;
        c.A3 = c.A3 - c.V0;
        // The four differences are written to a 16-byte stack scratch area that is not read back.
        a.WriteU16(c.SP, (ushort)c.A3);
        c.V1 = a.ReadU16(c.A1 + 4);
        c.V0 = a.ReadU16(c.A0 + 4);
        c.V1 = c.V1 - c.V0;
        a.WriteU16(c.SP + 4, (ushort)c.V1);
        c.A1 = a.ReadU16(c.A2);
        c.V0 = a.ReadU16(c.A0);
        // Differences are truncated to 16 bits and sign-extended before multiplying, so a
        // difference outside −32768..32767 wraps.
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.A1 = c.A1 - c.V0;
        c.V0 = c.A1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // Only LO of each product is kept, so the final subtraction is done in 32 bits.
        long mult0 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mult0;
        c.HI = (uint)(mult0 >> 32);
        a.WriteU16(c.SP + 8, (ushort)c.A1);
        c.V1 = a.ReadU16(c.A2 + 4);
        c.V0 = a.ReadU16(c.A0 + 4);
        c.A3 = c.A3 << 16;
        c.A3 = (uint)((int)c.A3 >> 16);
        c.V1 = c.V1 - c.V0;
        c.T0 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long mult1 = (long)(int)c.A3 * (long)(int)c.V0;
        c.LO = (uint)mult1;
        c.HI = (uint)(mult1 >> 32);
        a.WriteU16(c.SP + 12, (ushort)c.V1);
        c.A3 = c.LO;
        c.V0 = c.T0 - c.A3;
        c.V0 = ~(0u | c.V0);
        c.V0 = c.V0 >> 31;
        c.SP = c.SP + 16;
    }

    /// <summary>
    /// Runs the same side test as func_80079120 on A0, A1 and A2, and also stores the 32-bit cross
    /// value at the address in A3. Callers get both the signed value and the 1-or-0 flag in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800791B0(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.T0 = a.ReadU16(c.A1);
        c.V0 = a.ReadU16(c.A0);
        c.SP = c.SP - 16;
        c.T0 = c.T0 - c.V0;
        a.WriteU16(c.SP, (ushort)c.T0);
        c.V1 = a.ReadU16(c.A1 + 4);
        c.V0 = a.ReadU16(c.A0 + 4);
        c.V1 = c.V1 - c.V0;
        a.WriteU16(c.SP + 4, (ushort)c.V1);
        c.A1 = a.ReadU16(c.A2);
        c.V0 = a.ReadU16(c.A0);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.A1 = c.A1 - c.V0;
        c.V0 = c.A1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long mult0 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mult0;
        c.HI = (uint)(mult0 >> 32);
        a.WriteU16(c.SP + 8, (ushort)c.A1);
        c.V1 = a.ReadU16(c.A2 + 4);
        c.V0 = a.ReadU16(c.A0 + 4);
        c.T0 = c.T0 << 16;
        c.T0 = (uint)((int)c.T0 >> 16);
        c.V1 = c.V1 - c.V0;
        c.T1 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long mult1 = (long)(int)c.T0 * (long)(int)c.V0;
        c.LO = (uint)mult1;
        c.HI = (uint)(mult1 >> 32);
        a.WriteU16(c.SP + 12, (ushort)c.V1);
        c.T0 = c.LO;
        // The difference kept in V1 goes to A3 before V0 takes its sign flag; a value of zero
        // counts as the non-negative side.
        c.V1 = c.T1 - c.T0;
        c.V0 = ~(0u | c.V1);
        c.V0 = c.V0 >> 31;
        a.WriteU32(c.A3, c.V1);
        c.SP = c.SP + 16;
    }

    /// <summary>
    /// Makes up to eight func_8004F690 calls and returns V0 = 1 only if each returns 0; the first
    /// nonzero result ends the chain with 0. The first four pass consecutive corners of A0's record
    /// in the cycle +4, +12, +28, +20, with A1's +4 corner as third argument. The last four pass
    /// A1's corners in the same cycle with A0's +4 corner. S0 to S4 and RA are saved in the 40-byte
    /// frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80079244(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A1;
        a.WriteU32(c.SP + 28, c.S3);
        // S3 and S2 hold each record's +4 corner, reused as the fixed third argument of each group
        // of four calls.
        c.S3 = c.S0 + 4;
        c.A0 = c.S3;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.S0 + 12;
        c.A1 = c.S1;
        a.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.S4 + 4;
        a.WriteU32(c.SP + 36, c.RA);
        c.A2 = c.S2;
        c.RA = 0x80079284;
        func_8004F690(c, m);
        if (c.V0 != 0) { c.V0 = 0;
        } else {
            c.V0 = 0;
            c.A0 = c.S1;
            c.S1 = c.S0 + 28;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.RA = 0x800792A0;
            func_8004F690(c, m);
            if (c.V0 != 0) { c.V0 = 0;
            } else {
                c.V0 = 0;
                c.A0 = c.S1;
                c.S0 = c.S0 + 20;
                c.A1 = c.S0;
                c.A2 = c.S2;
                c.RA = 0x800792BC;
                func_8004F690(c, m);
                if (c.V0 != 0) { c.V0 = 0;
                } else {
                    c.V0 = 0;
                    c.A0 = c.S0;
                    c.A1 = c.S3;
                    c.A2 = c.S2;
                    c.RA = 0x800792D4;
                    func_8004F690(c, m);
                    if (c.V0 != 0) { c.V0 = 0;
                    } else {
                        c.V0 = 0;
                        c.A0 = c.S2;
                        c.S0 = c.S4 + 12;
                        c.A1 = c.S0;
                        c.A2 = c.S3;
                        c.RA = 0x800792F0;
                        func_8004F690(c, m);
                        if (c.V0 != 0) { c.V0 = 0;
                        } else {
                            c.V0 = 0;
                            c.A0 = c.S0;
                            c.S0 = c.S4 + 28;
                            c.A1 = c.S0;
                            c.A2 = c.S3;
                            c.RA = 0x8007930C;
                            func_8004F690(c, m);
                            if (c.V0 != 0) { c.V0 = 0;
                            } else {
                                c.V0 = 0;
                                c.A0 = c.S0;
                                c.S0 = c.S4 + 20;
                                c.A1 = c.S0;
                                c.A2 = c.S3;
                                c.RA = 0x80079328;
                                func_8004F690(c, m);
                                if (c.V0 != 0) { c.V0 = 0;
                                } else {
                                    c.V0 = 0;
                                    c.A0 = c.S0;
                                    c.A1 = c.S2;
                                    c.A2 = c.S3;
                                    c.RA = 0x80079340;
                                    func_8004F690(c, m);
                                    // Last call: a result of 0 becomes 1 and any other value
                                    // becomes 0.
                                    c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
                                }
                            }
                        }
                    }
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Tests whether point A0, with 16-bit coordinates at +0 and +4, is on the non-negative side of
    /// every edge of the vertex loop in record A1. The byte at A1+48 is a vertex count, and the
    /// vertices start at A1+4 with a 6-byte stride, each using its +0 and +4 halves. The first
    /// negative cross value returns 0. The closing edge from the last vertex back to vertex 0
    /// decides the rest, giving 1 when non-negative.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80079368(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.T2 = c.A1;
        c.V0 = a.ReadU8(c.T2 + 48);
        c.SP = c.SP - 32;
        c.T3 = c.A0;
        c.V0 = c.V0 - 1;
        // With a count of 0 or 1, count−1 is not positive, so the loop is skipped and T0 stays 0.
        // The closing edge then runs from vertex 0 to itself, its cross value is 0 and the result
        // is 1.
        if ((int)c.V0 <= 0) {
            c.T0 = 0;
        } else {
            c.T0 = 0;
            c.A3 = 0;
        L0:;
            Interrupts.Poll(c, m);
            // A3 is the byte offset 6·i, so A2 addresses vertex i and V1 vertex i+1.
            c.A2 = c.A3 + c.T2;
            c.A2 = c.A2 + 4;
            c.V1 = c.A3 + c.T2;
            c.V1 = c.V1 + 10;
            c.A1 = a.ReadU16(c.V1);
            c.V0 = a.ReadU16(c.A2);
            c.A1 = c.A1 - c.V0;
            a.WriteU16(c.SP, (ushort)c.A1);
            c.V1 = a.ReadU16(c.V1 + 4);
            c.V0 = a.ReadU16(c.A2 + 4);
            c.V1 = c.V1 - c.V0;
            a.WriteU16(c.SP + 4, (ushort)c.V1);
            c.A0 = a.ReadU16(c.T3);
            c.V0 = a.ReadU16(c.A2);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.A0 = c.A0 - c.V0;
            c.V0 = c.A0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long mult0 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)mult0;
            c.HI = (uint)(mult0 >> 32);
            a.WriteU16(c.SP + 8, (ushort)c.A0);
            c.V1 = a.ReadU16(c.T3 + 4);
            c.V0 = a.ReadU16(c.A2 + 4);
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.V1 = c.V1 - c.V0;
            c.T1 = c.LO;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long mult1 = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)mult1;
            c.HI = (uint)(mult1 >> 32);
            c.A2 = c.LO;
            c.V0 = c.T1 - c.A2;
            if ((int)c.V0 >= 0) {
                a.WriteU16(c.SP + 12, (ushort)c.V1);
            } else {
                a.WriteU16(c.SP + 12, (ushort)c.V1);
                c.V0 = 0;
                goto L2;
            }
            // The count byte is read again on each pass, and the loop ends once i reaches count−1,
            // leaving T0 on the last vertex. Example: a count of 4 tests edges 0–1, 1–2 and 2–3
            // here, then 3–0 below.
            c.V0 = a.ReadU8(c.T2 + 48);
            c.T0 = c.T0 + 1;
            c.V0 = c.V0 - 1;
            c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) { goto L1; }
            c.A3 = c.A3 + 6;
            goto L0;
        L1:;
            c.A3 = c.A3 + 6;
        }
        // Computes 6·T0 as ((T0·2)+T0)·2, so T0 = 3 gives 18 and A0 addresses the last vertex; the
        // edge runs from it to vertex 0 at T2+4.
        c.A0 = c.T0 << 1;
        c.A0 = c.A0 + c.T0;
        c.A0 = c.A0 << 1;
        c.A0 = c.A0 + c.T2;
        c.A0 = c.A0 + 4;
        c.A2 = a.ReadU16(c.T2 + 4);
        c.V0 = a.ReadU16(c.A0);
        c.A2 = c.A2 - c.V0;
        a.WriteU16(c.SP, (ushort)c.A2);
        c.V1 = a.ReadU16(c.T2 + 8);
        c.V0 = a.ReadU16(c.A0 + 4);
        c.V1 = c.V1 - c.V0;
        a.WriteU16(c.SP + 4, (ushort)c.V1);
        c.A1 = a.ReadU16(c.T3);
        c.V0 = a.ReadU16(c.A0);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.A1 = c.A1 - c.V0;
        c.V0 = c.A1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long mult0r = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mult0r;
        c.HI = (uint)(mult0r >> 32);
        a.WriteU16(c.SP + 8, (ushort)c.A1);
        c.V1 = a.ReadU16(c.T3 + 4);
        c.V0 = a.ReadU16(c.A0 + 4);
        c.A2 = c.A2 << 16;
        c.A2 = (uint)((int)c.A2 >> 16);
        c.V1 = c.V1 - c.V0;
        c.A3 = c.LO;
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long mult1r = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)mult1r;
        c.HI = (uint)(mult1r >> 32);
        a.WriteU16(c.SP + 12, (ushort)c.V1);
        c.A2 = c.LO;
        c.V0 = c.A3 - c.A2;
        c.V0 = ~(0u | c.V0);
        // The sign of ~value is read with a signed compare, giving the same 1-for-non-negative
        // result as the shift in func_80079120.
        c.V0 = (uint)((int)c.V0 < 0 ? 1 : 0);
    L2:;
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Loads the record two pointer hops from A0 (its +16 field, then the word there) and averages
    /// the 16-bit values at +4 and +28, then those at +8 and +32. Those corners are opposite in the
    /// +4, +12, +28, +20 cycle used by func_80079244. The averages go to func_80013BEC in A0 and
    /// A1, with A2 holding the record reached the same way from A1. Whatever V0 that call leaves is
    /// the result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800794DC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 32;
        c.V1 = c.A0;
        a.WriteU32(c.SP + 24, c.RA);
        c.V0 = a.ReadU32(c.V1 + 16);
        c.V0 = a.ReadU32(c.V0);
        c.A0 = (uint)(short)a.ReadU16(c.V0 + 4);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 28);
        c.A0 = c.A0 + c.V0;
        // The sum is halved with an arithmetic shift, so 10 and 15 give 12, and −3 and 0 give −2.
        c.A0 = (uint)((int)c.A0 >> 1);
        // Both averages are also stored as a pair at SP+16 and SP+20 in this frame before the
        // call.
        a.WriteU16(c.SP + 16, (ushort)c.A0);
        c.V0 = a.ReadU32(c.V1 + 16);
        c.V0 = a.ReadU32(c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 8);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 32);
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)((int)c.V1 >> 1);
        a.WriteU16(c.SP + 20, (ushort)c.V1);
        c.V0 = a.ReadU32(c.A1 + 16);
        c.A2 = a.ReadU32(c.V0);
        c.A1 = c.V1;
        c.RA = 0x8007954C;
        func_80013BEC(c, m);
        c.RA = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }
}
