/*
 * Provides overlap tests, an arctangent helper and two routines that act on a shared object layout
 * whose signed words at +0x1F4/+0x1F8 and +0x204/+0x208 serve as lower and upper limits on two
 * axes. func_8004E804 and func_8004EA44 compare four-point records against either another point
 * set or those limit words, and return 1 in V0 unless every point lies beyond one limit.
 * func_8004ED08 reads the same limits to find a centre, builds a probe square on its stack, checks
 * it through func_8004F4B0 and, on a hit, writes a normalized direction into a second object.
 * func_8004EF6C moves six point arrays and the first pair of limits by one delta. func_8004EBA0
 * turns two signed values into a 16-bit angle through catan. Arguments arrive in A0–A2 and results
 * return in V0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Tests whether the four-entry record at A1 overlaps, on two axes, the four points reached
        /// through the word at A0+0x160. Returns V0 = 1 on overlap, and 0 when all four points fall
        /// strictly below or strictly above the record's span on either axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004E804(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The word at A0+0x160 is a pointer whose points start 4 bytes in (A2 = pointer + 4).
            // Each point takes eight bytes, with the first-axis halfword at +0 and the second-axis
            // halfword at +4.
            c.V0 = mem.ReadU32(c.A0 + 0x160);
            // The record's first-axis values sit at A1+4, +12, +20 and +28, and its second-axis
            // values at A1+8, +16, +24 and +32; all are read as signed halfwords.
            c.A0 = (uint)(short)mem.ReadU16(c.A1 + 4);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 12);
            c.A2 = c.V0 + 4;
            c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
            // Advancing A1 by 4 shifts the later offsets 4 bytes further: A1+24 reads the original
            // +28, A1+16 reads the original +20, and so on.
            c.A1 = c.A1 + 4;
            // Seeds T0 with the smaller and T1 with the larger of the first two values; after the
            // next two blocks T0 and T1 hold the minimum and maximum of all four first-axis
            // values.
            if (c.V0 != 0)
            {
                c.T0 = c.A0;
                c.T1 = c.V1;
            }
            else
            {
                c.T0 = c.V1;
                c.T1 = c.A0;
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 24);
            c.V0 = (uint)(((int)c.V1 < (int)c.T0) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)(((int)c.T1 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.T1 = c.V1;
                }
            }
            else
            {
                // A value below the current minimum cannot also exceed the maximum, so only T0
                // changes; the comparison left in V0 is overwritten before it is used.
                c.V0 = (uint)(((int)c.T1 < (int)c.V1) ? 1 : 0);
                c.T0 = c.V1;
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 16);
            c.V0 = (uint)(((int)c.V1 < (int)c.T0) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)(((int)c.T1 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.T1 = c.V1;
                }
            }
            else
            {
                c.V0 = (uint)(((int)c.T1 < (int)c.V1) ? 1 : 0);
                c.T0 = c.V1;
            }
            c.A0 = (uint)(short)mem.ReadU16(c.A1 + 4);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 12);
            c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
            // The second axis keeps its minimum in A3 and its maximum in A0. On the not-less path
            // A3 ends as V1 and A0 keeps the larger first value; for example, A0 = 7 and V1 = 3
            // give A3 = 3 and A0 = 7.
            if (c.V0 == 0)
            {
                c.A3 = c.A0;
                c.A3 = c.V1;
            }
            else
            {
                c.A3 = c.A0;
                c.A0 = c.V1;
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 28);
            c.V0 = (uint)(((int)c.V1 < (int)c.A3) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.A0 = c.V1;
                }
            }
            else
            {
                c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                c.A3 = c.V1;
            }
            c.A1 = (uint)(short)mem.ReadU16(c.A1 + 20);
            c.V0 = (uint)(((int)c.A1 < (int)c.A3) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)(((int)c.A0 < (int)c.A1) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.A0 = c.A1;
                }
            }
            else
            {
                c.V0 = (uint)(((int)c.A0 < (int)c.A1) ? 1 : 0);
                c.A3 = c.A1;
            }
            // Points are read in the order +0, +8, +24, +16. The nested ifs reach the zero return
            // only when every point is strictly less than T0, so a single point at or above the
            // minimum skips ahead.
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0);
            c.V0 = (uint)(((int)c.V0 < (int)c.T0) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 8);
                c.V0 = (uint)(((int)c.V0 < (int)c.T0) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 24);
                    c.V0 = (uint)(((int)c.V0 < (int)c.T0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 16);
                        c.V0 = (uint)(((int)c.V0 < (int)c.T0) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            return;
                        }
                        // Clearing V0 here does not change the result, since the next block
                        // reloads V0 before any return.
                        c.V0 = 0;
                    }
                }
            }
            // Same pattern against the maximum: returns 0 only when all four first-axis points are
            // strictly greater than T1.
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0);
            c.V0 = (uint)(((int)c.T1 < (int)c.V0) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 8);
                c.V0 = (uint)(((int)c.T1 < (int)c.V0) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 24);
                    c.V0 = (uint)(((int)c.T1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 16);
                        c.V0 = (uint)(((int)c.T1 < (int)c.V0) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            return;
                        }
                        c.V0 = 0;
                    }
                }
            }
            // Second axis, with points at +4, +12, +28 and +20 tested against the minimum in A3.
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 4);
            c.V0 = (uint)(((int)c.V0 < (int)c.A3) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 12);
                c.V0 = (uint)(((int)c.V0 < (int)c.A3) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 28);
                    c.V0 = (uint)(((int)c.V0 < (int)c.A3) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 20);
                        c.V0 = (uint)(((int)c.V0 < (int)c.A3) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            return;
                        }
                    }
                }
            }
            // Final test against the second-axis maximum in A0. The first point not greater than
            // A0 returns 1 at once; otherwise V0 = 1 stands unless all four points exceed A0.
            // Example: with a span of 0..10 and points 12, 15, 9, 20, the third point (9) leaves
            // V0 = 1.
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 4);
            c.V1 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
            if (c.V1 == 0)
            {
                c.V0 = 1;
                return;
            }
            c.V0 = 1;
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 12);
            c.V1 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
            if (c.V1 != 0)
            {
                c.V1 = (uint)(short)mem.ReadU16(c.A2 + 28);
                c.V1 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                if (c.V1 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 20);
                    c.V0 = (uint)(((int)c.A0 < (int)c.V0) ? 1 : 0);
                    // Inverts the last comparison, so the result is 0 only when this fourth point
                    // also lies above the maximum.
                    c.V0 = (uint)((c.V0 == 0) ? 1 : 0);
                }
            }
        }
        /// <summary>
        /// Runs the same two-axis separation test as func_8004E804, but against fixed limits. The
        /// record's four points at A1 (first axis at +0, +8, +16, +24; second at +4, +12, +20, +28)
        /// are checked against the signed words at A0+0x1F4/+0x1F8 for the first axis and
        /// +0x204/+0x208 for the second. V0 = 0 when every point lies strictly outside one limit,
        /// otherwise 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004EA44(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
            // Limit words are compared as signed 32-bit ints against sign-extended halfwords, so a
            // limit beyond the 16-bit range puts all points on one side of it.
            c.V1 = mem.ReadU32(c.A0 + 0x1F4);
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 8);
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 24);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 16);
                        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            return;
                        }
                        c.V0 = 0;
                    }
                }
            }
            // Reloads V0 from the first point because the previous block overwrote it with a
            // comparison result; V1 now holds the upper first-axis limit.
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
            c.V1 = mem.ReadU32(c.A0 + 0x1F8);
            c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 8);
                c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 24);
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 16);
                        c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            return;
                        }
                        c.V0 = 0;
                    }
                }
            }
            // Second-axis lower limit. A point equal to the limit counts as inside, because the
            // test is a strict less-than.
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
            c.V1 = mem.ReadU32(c.A0 + 0x204);
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 12);
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 28);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 20);
                        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            return;
                        }
                    }
                }
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4);
            // A0 is overwritten with the upper second-axis limit, so the object pointer is gone
            // from here on; nothing later in this method reads it.
            c.A0 = mem.ReadU32(c.A0 + 0x208);
            c.V1 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
            if (c.V1 == 0)
            {
                c.V0 = 1;
                return;
            }
            // V0 is set to 1 before the remaining checks, so any point at or below the limit
            // leaves the overlap result standing.
            c.V0 = 1;
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 12);
            c.V1 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
            if (c.V1 != 0)
            {
                c.V1 = (uint)(short)mem.ReadU16(c.A1 + 28);
                c.V1 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                if (c.V1 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 20);
                    c.V0 = (uint)(((int)c.A0 < (int)c.V0) ? 1 : 0);
                    c.V0 = (uint)((c.V0 == 0) ? 1 : 0);
                }
            }
        }
        /// <summary>
        /// Computes an arctangent of two signed inputs using catan. The inputs are sorted into four
        /// regions by comparing A0 with A1 and -A0 with A1. The smaller-magnitude input is divided
        /// by the larger in 12-bit fixed point, so catan only sees a ratio of magnitude at most
        /// 4096. A region offset of 0, 0x4000, -0x4000 or -0x8000, with a matching sign, then
        /// restores the full angle. The result in V0 is sign-extended to 16 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004EBA0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Reserves a 0x18-byte frame; only SP+0x10 is used, to keep RA across the catan call.
            c.SP -= 0x18;
            c.V1 = c.A0;
            // The first path handles A1 greater than both A0 and -A0, so A1 exceeds |A0|. The
            // nested tests route every other sign pattern to one of the other three divisions.
            c.V0 = (uint)(((int)c.V1 < (int)c.A1) ? 1 : 0);
            if (c.V0 != 0)
            {
                mem.WriteU32(c.SP + 0x10, c.RA);
                c.A2 = 0u - c.V1;
                c.V0 = (uint)(((int)c.A2 < (int)c.A1) ? 1 : 0);
                // The numerator is shifted left by 12 to form a fixed-point ratio; inputs beyond
                // about ±0x7FFFF wrap in this shift.
                c.A0 = c.V1 << 12;
                if (c.V0 != 0)
                {
                    if (c.A1 != 0)
                    {
                        // The 0x80000000 / -1 pair is special-cased because C# int division throws
                        // on it. A zero divisor skips the division and leaves LO and HI unchanged.
                        if (c.A0 == 0x80000000u && c.A1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                        else
                        {
                            c.LO = unchecked((uint)((int)c.A0 / (int)c.A1));
                            c.HI = unchecked((uint)((int)c.A0 % (int)c.A1));
                        }
                    }
                    // After the divide, a zero divisor or the 0x80000000 / -1 pair calls
                    // Bios.Break. On this path A1 > |A0| makes A1 positive, so neither case
                    // occurs.
                    if (c.A1 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = 0xFFFFFFFFu;
                    bool overflowCheck = c.A1 == c.At;
                    c.At = 0x80000000u;
                    if (overflowCheck && c.A0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                    c.A0 = c.LO;
                    // jal catan
                    c.RA = 0x8004EBF8;
                    catan(c, m);
                    // Shifting left 16 and then arithmetic right 12 sign-extends catan's low 16
                    // bits and multiplies them by 16 (0x0100 becomes 0x1000). This region then
                    // negates the value.
                    c.V0 = (uint)(c.V0 << 16);
                    c.V0 = (uint)(((int)c.V0) >> 12);
                    c.V0 = unchecked(0 - c.V0);
                }
                else
                {
                    // Here -A0 >= A1 > A0, so A0 is negative and -A0 is a positive divisor for A1
                    // << 12.
                    c.A0 = c.A1 << 12;
                    if (c.A2 != 0)
                    {
                        if (c.A0 == 0x80000000u && c.A2 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                        else
                        {
                            c.LO = unchecked((uint)((int)c.A0 / (int)c.A2));
                            c.HI = unchecked((uint)((int)c.A0 % (int)c.A2));
                        }
                    }
                    if (c.A2 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = 0xFFFFFFFFu;
                    bool overflowCheck = c.A2 == c.At;
                    c.At = 0x80000000u;
                    if (overflowCheck && c.A0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                    c.A0 = c.LO;
                    // jal catan
                    c.RA = 0x8004EC40;
                    catan(c, m);
                    c.V0 = (uint)(c.V0 << 16);
                    c.V0 = (uint)(((int)c.V0) >> 12);
                    // Region offset: result = 0x4000 minus 16 times the catan value.
                    c.V1 = 0x4000;
                    c.V0 = unchecked(c.V1 - c.V0);
                }
            }
            else
            {
                mem.WriteU32(c.SP + 0x10, c.RA);
                // A0 >= A1 here. Testing -A0 < A1 separates the case A0 >= A1 > -A0 (divide A1 by
                // A0) from the case A1 <= -|A0| (divide A0 by -A1).
                c.V0 = unchecked(0 - c.V1);
                c.V0 = (uint)(((int)c.V0 < (int)c.A1) ? 1 : 0);
                // In this region A0 >= A1 > -A0, so A0 is positive and serves as the divisor for
                // A1 << 12.
                c.A0 = c.A1 << 12;
                if (c.V0 != 0)
                {
                    if (c.V1 != 0)
                    {
                        if (c.A0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                        else
                        {
                            c.LO = unchecked((uint)((int)c.A0 / (int)c.V1));
                            c.HI = unchecked((uint)((int)c.A0 % (int)c.V1));
                        }
                    }
                    if (c.V1 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = 0xFFFFFFFFu;
                    bool overflowCheck = c.V1 == c.At;
                    c.At = 0x80000000u;
                    if (overflowCheck && c.A0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                    c.A0 = c.LO;
                    // jal catan
                    c.RA = 0x8004EC98;
                    catan(c, m);
                    c.V0 = (uint)(c.V0 << 16);
                    c.V0 = (uint)(((int)c.V0) >> 12);
                    // Region offset: result = 16 times the catan value minus 0x4000.
                    c.V0 = unchecked(c.V0 - 0x4000);
                }
                else
                {
                    // Here A1 <= -|A0|, so -A1 is the divisor. It is zero only when both inputs
                    // are zero; the division is then skipped, LO keeps its earlier value and
                    // Bios.Break runs. Example: A0 = 3 and A1 = -10 land here, giving LO = 12288 /
                    // 10 = 1228.
                    c.V0 = c.V1 << 12;
                    c.A0 = unchecked(0 - c.A1);
                    if (c.A0 != 0)
                    {
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                        else
                        {
                            c.LO = unchecked((uint)((int)c.V0 / (int)c.A0));
                            c.HI = unchecked((uint)((int)c.V0 % (int)c.A0));
                        }
                    }
                    if (c.A0 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = 0xFFFFFFFFu;
                    bool overflowCheck = c.A0 == c.At;
                    c.At = 0x80000000u;
                    if (overflowCheck && c.V0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                    c.A0 = c.LO;
                    // jal catan
                    c.RA = 0x8004ECE4;
                    catan(c, m);
                    c.V0 = (uint)(c.V0 << 16);
                    c.V0 = (uint)(((int)c.V0) >> 12);
                    // Adding 0xFFFF8000 subtracts 0x8000 from 16 times the catan value.
                    c.V1 = 0xFFFF8000;
                    c.V0 = c.V0 + c.V1;
                }
            }
            // All four paths meet here. The shift pair keeps only the low 16 bits and sign-extends
            // them, so 0x4000 - (-0x5000) = 0x9000 comes back as -0x7000.
            c.V0 = (uint)(c.V0 << 16);
            c.RA = mem.ReadU32(c.SP + 0x10);
            c.V0 = (uint)(((int)c.V0) >> 16);
            c.SP += 0x18;
        }
        /// <summary>
        /// Builds a four-point probe around the record at A2 and asks func_8004F4B0 whether it
        /// meets the object at A1 (passed as A1+0x1CC). On a hit, it stores into the object at A0 a
        /// normalized vector from the record's centre toward the centre of A1's limits, plus a link
        /// to the record. Returns V0 = 10 when the first halfword check fails or func_8004F4B0
        /// returns 0, and 11 after filling A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004ED08(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Sets up a 0x78-byte frame: S0–S2 and RA are saved at 0x68–0x74 and restored at the
            // end, and the centres, probe points and vector below live in the same frame.
            c.SP -= 0x78;
            mem.WriteU32(c.SP + 0x68, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 0x70, c.S2);
            c.S2 = c.A1;
            mem.WriteU32(c.SP + 0x6C, c.S1);
            mem.WriteU32(c.SP + 0x74, c.RA);
            c.S1 = c.A2;
            // jal func_8006BBF4
            c.RA = 0x8004ED2C;
            // The return value of func_8006BBF4 only chooses the amount later subtracted from the
            // record's halfword at +10: 0x6C when it is exactly 1, otherwise 0x48.
            func_8006BBF4(c, m);
            c.V1 = 0x1;
            if (c.V0 != c.V1)
            {
                c.A2 = 0x48;
            }
            else
            {
                c.A2 = 0x48;
                c.A2 = 0x6C;
            }
            // SP+0x18..0x1C holds the record's centre: the average of its halfwords at +4 and +28,
            // the raw halfword at +10, and the average of +8 and +32. Example: +4 = 100 and +28 =
            // 140 give 120.
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 4);
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 28);
            c.V0 = c.V0 + c.V1;
            c.A1 = (uint)(((int)c.V0) >> 1);
            mem.WriteU16(c.SP + 0x18, (ushort)c.A1);
            c.T0 = mem.ReadU16(c.S1 + 10);
            mem.WriteU16(c.SP + 0x1A, (ushort)c.T0);
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 8);
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 32);
            c.V0 = c.V0 + c.V1;
            c.A3 = (uint)(((int)c.V0) >> 1);
            mem.WriteU16(c.SP + 0x1C, (ushort)c.A3);
            // SP+0x10..0x14 holds A1's centre: the average of the limit words at 0x1F4/0x1F8, the
            // halfword at 0x1D2, and the average of the limit words at 0x204/0x208. Each value is
            // truncated to 16 bits when stored.
            c.V0 = mem.ReadU32(c.S2 + 0x1F4);
            c.V1 = mem.ReadU32(c.S2 + 0x1F8);
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(((int)c.V0) >> 1);
            mem.WriteU16(c.SP + 0x10, (ushort)c.V0);
            c.V1 = mem.ReadU16(c.S2 + 0x1D2);
            mem.WriteU16(c.SP + 0x12, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.S2 + 0x204);
            c.A0 = mem.ReadU32(c.S2 + 0x208);
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(((int)c.V0) >> 1);
            mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 6);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)(((int)c.V1) >> 16);
            // If A1's halfword at 0x1D2 is below the record's halfword at +6, the method returns
            // 10 without building the probe or calling func_8004F4B0.
            c.V1 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
            if (c.V1 != 0)
            {
                c.V0 = 10;
            }
            else
            {
                c.V0 = 10;
                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 462);
                c.V0 = (uint)(c.T0 << 16);
                c.V0 = (uint)(((int)c.V0) >> 16);
                // Compares the record's +10 value minus the 0x48 or 0x6C offset against A1's
                // halfword at 0x1CE (462), to choose between a small and a large probe.
                c.V0 = unchecked(c.V0 - c.A2);
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0)
                {
                    // Small probe: four 8-byte points at SP+0x34, 0x3C, 0x44 and 0x4C, at (x-2,
                    // z+2), (x+2, z+2), (x-2, z-2) and (x+2, z-2) around the record centre. The
                    // middle halfword of each point is record +10 minus the offset.
                    c.V0 = unchecked(c.A1 - 0x2);
                    mem.WriteU16(c.SP + 0x34, (ushort)c.V0);
                    mem.WriteU16(c.SP + 0x44, (ushort)c.V0);
                    c.V0 = unchecked(c.A1 + 2);
                    mem.WriteU16(c.SP + 0x3C, (ushort)c.V0);
                    mem.WriteU16(c.SP + 0x4C, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 10);
                    c.V0 = unchecked(c.V0 - c.A2);
                    mem.WriteU16(c.SP + 0x36, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 10);
                    c.V0 = unchecked(c.V0 - c.A2);
                    mem.WriteU16(c.SP + 0x3E, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 10);
                    c.V0 = unchecked(c.V0 - c.A2);
                    mem.WriteU16(c.SP + 0x4E, (ushort)c.V0);
                    c.V1 = mem.ReadU16(c.S1 + 10);
                    c.V0 = unchecked(c.A3 + 2);
                    mem.WriteU16(c.SP + 0x38, (ushort)c.V0);
                    mem.WriteU16(c.SP + 0x40, (ushort)c.V0);
                    c.V0 = unchecked(c.A3 - 0x2);
                    mem.WriteU16(c.SP + 0x48, (ushort)c.V0);
                    mem.WriteU16(c.SP + 0x50, (ushort)c.V0);
                    c.V1 = unchecked(c.V1 - c.A2);
                    mem.WriteU16(c.SP + 0x46, (ushort)c.V1);
                    c.V0 = mem.ReadU16(c.S1 + 10);
                    c.A0 = unchecked(c.S2 + 0x1cc);
                    c.A1 = unchecked(c.SP + 0x34);
                    // The fourth halfword of the first point (SP+0x3A) gets the raw record +10
                    // value. A0 and A1 were already set for the func_8004F4B0 call.
                    mem.WriteU16(c.SP + 0x3A, (ushort)c.V0);
                }
                else
                {
                    // Large probe: the same square layout, but at ±0x18 around the centre. The
                    // middle halfwords are copied from the record's +6, +14, +22 and +30, and the
                    // first point's fourth halfword is record +10 minus the offset. The first
                    // subtraction here is overwritten at once.
                    c.V0 = unchecked(c.A1 - 0x2);
                    c.V0 = unchecked(c.A1 - 0x18);
                    mem.WriteU16(c.SP + 0x34, (ushort)c.V0);
                    mem.WriteU16(c.SP + 0x44, (ushort)c.V0);
                    c.V0 = unchecked(c.A1 + 0x18);
                    mem.WriteU16(c.SP + 0x3C, (ushort)c.V0);
                    mem.WriteU16(c.SP + 0x4C, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 6);
                    mem.WriteU16(c.SP + 0x36, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 14);
                    mem.WriteU16(c.SP + 0x3E, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 30);
                    mem.WriteU16(c.SP + 0x4E, (ushort)c.V0);
                    c.V1 = mem.ReadU16(c.S1 + 22);
                    c.A0 = unchecked(c.S2 + 0x1cc);
                    c.A1 = unchecked(c.SP + 0x34);
                    c.V0 = unchecked(c.A3 + 0x18);
                    mem.WriteU16(c.SP + 0x38, (ushort)c.V0);
                    mem.WriteU16(c.SP + 0x40, (ushort)c.V0);
                    c.V0 = unchecked(c.A3 - 0x18);
                    mem.WriteU16(c.SP + 0x48, (ushort)c.V0);
                    mem.WriteU16(c.SP + 0x50, (ushort)c.V0);
                    c.V0 = unchecked(c.T0 - c.A2);
                    mem.WriteU16(c.SP + 0x3A, (ushort)c.V0);
                    mem.WriteU16(c.SP + 0x46, (ushort)c.V1);
                }
                // jal func_8004F4B0
                c.RA = 0x8004EED8;
                // Called with A0 = A1's object + 0x1CC and A1 = the probe at SP+0x34; a zero
                // result makes this method return 10.
                func_8004F4B0(c, m);
                if (c.V0 == 0)
                {
                    c.V0 = 10;
                }
                else
                {
                    c.V0 = 10;
                    // The direction comes from the two centres stored earlier: (A1 centre − record
                    // centre) on the first and third axes, each multiplied by 16, with the middle
                    // component set to 0 at SP+0x24. Example: 120 − 100 = 20 becomes 320.
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x10);
                    c.A0 = (uint)(short)mem.ReadU16(c.SP + 0x18);
                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x14);
                    c.A1 = (uint)(short)mem.ReadU16(c.SP + 0x1C);
                    mem.WriteU32(c.SP + 0x24, 0);
                    c.V0 = unchecked(c.V0 - c.A0);
                    c.V0 = (uint)(c.V0 << 4);
                    c.V1 = unchecked(c.V1 - c.A1);
                    c.V1 = (uint)(c.V1 << 4);
                    mem.WriteU32(c.SP + 0x20, c.V0);
                    mem.WriteU32(c.SP + 0x28, c.V1);
                    c.A0 = unchecked(c.SP + 0x20);
                    c.A1 = unchecked(c.S0 + 0x10);
                    // jal VectorNormal
                    c.RA = 0x8004EF18;
                    // VectorNormal normalizes the 32-bit vector at SP+0x20 into the three words at
                    // A0+0x10..0x18; each of those words is then multiplied by 16 in place.
                    VectorNormal(c, m);
                    c.V0 = mem.ReadU32(c.S0 + 0x10);
                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                    c.A0 = mem.ReadU32(c.S0 + 0x18);
                    c.V0 = (uint)(c.V0 << 4);
                    c.V1 = (uint)(c.V1 << 4);
                    c.A0 = (uint)(c.A0 << 4);
                    mem.WriteU32(c.S0 + 0x10, c.V0);
                    mem.WriteU32(c.S0 + 0x14, c.V1);
                    mem.WriteU32(c.S0 + 0x18, c.A0);
                    // Finishes the filled object: clears its word at +0x60, stores the record
                    // pointer at +0x8 and 1 at +0x34, and sets the return value to 11.
                    mem.WriteU32(c.S0 + 0x60, 0);
                    c.V0 = 0xB;
                    c.V1 = 1;
                    mem.WriteU32(c.S0 + 0x8, c.S1);
                    mem.WriteU32(c.S0 + 0x34, c.V1);
                }
            }
            // Common exit for both return values 10 and 11: restores the callee-saved registers
            // and RA from the frame.
            c.RA = mem.ReadU32(c.SP + 0x74);
            c.S2 = mem.ReadU32(c.SP + 0x70);
            c.S1 = mem.ReadU32(c.SP + 0x6C);
            c.S0 = mem.ReadU32(c.SP + 0x68);
            c.SP += 0x78;
        }
        /// <summary>
        /// Shifts data in the object at A0 by the signed 16-bit delta in A1. Six 76-byte blocks
        /// starting at A0 each hold, at +0, a pointer to four 8-byte points, and every point's
        /// halfword at +2 gets A1 added. The limit words at A0+0x1F4 and +0x1F8 then move by the
        /// same delta. The six blocks span 6 × 76 = 456 (0x1C8) bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004EF6C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.T0 = c.A0;
            // A3 counts blocks and A2 walks them; T0 keeps the object base for the limit update
            // after the loops.
            c.A3 = 0;
            c.A2 = c.T0;
            while (true)
            {
                // Interrupts.Poll runs once per block and once per point, 30 times in all.
                Interrupts.Poll(c, m);
                c.A0 = 0;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A2 + 0);
                    // Point address = block pointer + index × 8, so indices 0..3 reach offsets 0,
                    // 8, 16 and 24 of the pointed-to array.
                    c.V1 = (uint)(c.A0 << 3);
                    c.V1 = (uint)(c.V1 + c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 2);
                    c.A0 = c.A0 + 1;
                    c.V0 = (uint)(c.V0 + c.A1);
                    // The sum is truncated to 16 bits on store, so it wraps: 0x7FF0 + 0x20 stores
                    // 0x8010.
                    mem.WriteU16(c.V1 + 2, (ushort)c.V0);
                    c.V0 = (uint)(((int)c.A0 < 4) ? 1 : 0);
                } while (c.V0 != 0);
                c.A3 = c.A3 + 1;
                c.V0 = (uint)(((int)c.A3 < 6) ? 1 : 0);
                // The block count is checked before A2 advances, so the loop ends right after the
                // sixth block.
                if (c.V0 == 0)
                {
                    break;
                }
                c.A2 = unchecked(c.A2 + 76);
            }
            c.A2 = unchecked(c.A2 + 76);
            c.V0 = mem.ReadU32(c.T0 + 0x1F4);
            c.A0 = mem.ReadU32(c.T0 + 0x1F8);
            // Only the low 16 bits of A1 count here, sign-extended: A1 = 0xFFFE moves both limits
            // down by 2, which matches the 16-bit wrapped adds above.
            c.V1 = c.A1 << 16;
            c.V1 = (uint)(((int)c.V1) >> 16);
            c.V0 = (uint)(c.V0 + c.V1);
            c.A0 = (uint)(c.A0 + c.V1);
            mem.WriteU32(c.T0 + 0x1F4, c.V0);
            mem.WriteU32(c.T0 + 0x1F8, c.A0);
        }
    }
}
