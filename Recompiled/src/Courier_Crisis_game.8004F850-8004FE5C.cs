/*
 * Geometric tests, plus one record builder, over records made of four 8-byte entries of signed
 * 16-bit values. The entries sit at +0, +8, +16 and +24, and the coordinates are read at +0, +2
 * and +4 within each entry. Arguments arrive in A0 to A2, mostly as memory addresses, and most
 * results come back in V0 as 0 or 1. Several methods first follow the pointer stored at +352 of
 * the object they are given to reach its record. Two methods scale by the word at GP+1228, which
 * they read fresh each time. Methods that need a frame move SP down and restore it on exit, and
 * those that call others save RA and any S registers they use.
 */
namespace Recompiled {
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using System.Runtime.CompilerServices;

    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Tests whether the point at A1 (coordinates at +0 and +4) lies inside the quadrilateral
        /// whose corners are the entries of the record at A0, visited in the order +0, +8, +24,
        /// +16, and leaves 1 or 0 in V0. Each edge gives a cross product, and any value below -3
        /// rejects the point, so a point on an edge or just past it still passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004F850(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // A0 is reused as scratch below, so the record pointer moves to A2, and A3 keeps the
            // point address once A1 is reused.
            c.A2 = c.A0;
            c.A0 = (uint)(short)mem.ReadU16(c.A2 + 0U);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 24U);
            c.SP = c.SP - 32U;
            // If the corners at +0 and +24 share their first coordinate, or (below) share their
            // second, the method returns 0 before any edge is tried.
            if (c.A0 == c.V0) {
                c.A3 = c.A1;
                c.V0 = 0u;
            }
            else {
                c.A3 = c.A1;
                c.V1 = (uint)(short)mem.ReadU16(c.A2 + 4U);
                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 28U);
                if (c.V1 == c.V0) {
                    c.V0 = 0u;
                }
                else {
                    c.V0 = 0u;
                    // First edge, corner +0 to +8: A1 is the edge's first-coordinate difference,
                    // A0 its second, V0 and the later V0 are the point's offsets from the start
                    // corner; cross = A0*px - A1*py using only the low 32 bits (LO) of each
                    // product. The stack slots written here are scratch and are not read back.
                    c.A1 = (uint)(short)mem.ReadU16(c.A2 + 8U);
                    c.A1 = c.A1 - c.A0;
                    mem.WriteU32(c.SP + 0U, c.A1);
                    c.A0 = (uint)(short)mem.ReadU16(c.A2 + 12U);
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 4U);
                    c.A0 = c.A0 - c.V0;
                    mem.WriteU32(c.SP + 8U, c.A0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0U);
                    c.V1 = (uint)(short)mem.ReadU16(c.A2 + 0U);
                    c.V0 = c.V0 - c.V1;
                    long tmp1 = (int)c.A0;
                    tmp1 = tmp1 * (int)c.V0;
                    c.LO = (uint)tmp1;
                    c.HI = (uint)(tmp1 >> 32);
                    mem.WriteU32(c.SP + 16U, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4U);
                    c.V1 = (uint)(short)mem.ReadU16(c.A2 + 4U);
                    c.A0 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    long tmp2 = (int)c.A1;
                    tmp2 = tmp2 * (int)c.V0;
                    c.LO = (uint)tmp2;
                    c.HI = (uint)(tmp2 >> 32);
                    mem.WriteU32(c.SP + 24U, c.V0);
                    c.V1 = c.LO;
                    c.V0 = c.A0 - c.V1;
                    // Example: corners +0=(0,0), +8=(0,10), +24=(10,10), +16=(10,0) and point
                    // (5,5) give 10*5 - 0*5 = 50 here, and each later edge also gives 50, so the
                    // result is 1. With the opposite winding this edge gives -50 and the point is
                    // rejected, so the corner order fixes which side counts as inside.
                    c.V0 = (uint)((int)c.V0 < -3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = 0u;
                    }
                    else {
                        c.V0 = 0u;
                        // Second edge, corner +8 to +24, with the same arithmetic using +8 as the
                        // origin.
                        c.A1 = (uint)(short)mem.ReadU16(c.A2 + 24U);
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 8U);
                        c.A1 = c.A1 - c.V0;
                        mem.WriteU32(c.SP + 0U, c.A1);
                        c.A0 = (uint)(short)mem.ReadU16(c.A2 + 28U);
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 12U);
                        c.A0 = c.A0 - c.V0;
                        mem.WriteU32(c.SP + 8U, c.A0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0U);
                        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 8U);
                        c.V0 = c.V0 - c.V1;
                        long tmp3 = (int)c.A0;
                        tmp3 = tmp3 * (int)c.V0;
                        c.LO = (uint)tmp3;
                        c.HI = (uint)(tmp3 >> 32);
                        mem.WriteU32(c.SP + 16U, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4U);
                        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 12U);
                        c.A0 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long tmp4 = (int)c.A1;
                        tmp4 = tmp4 * (int)c.V0;
                        c.LO = (uint)tmp4;
                        c.HI = (uint)(tmp4 >> 32);
                        mem.WriteU32(c.SP + 24U, c.V0);
                        c.V1 = c.LO;
                        c.V0 = c.A0 - c.V1;
                        c.V0 = (uint)((int)c.V0 < -3 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 0u;
                        }
                        else {
                            c.V0 = 0u;
                            // Third edge, corner +24 to +16.
                            c.A1 = (uint)(short)mem.ReadU16(c.A2 + 16U);
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 24U);
                            c.A1 = c.A1 - c.V0;
                            mem.WriteU32(c.SP + 0U, c.A1);
                            c.A0 = (uint)(short)mem.ReadU16(c.A2 + 20U);
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 28U);
                            c.A0 = c.A0 - c.V0;
                            mem.WriteU32(c.SP + 8U, c.A0);
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0U);
                            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 24U);
                            c.V0 = c.V0 - c.V1;
                            long tmp5 = (int)c.A0;
                            tmp5 = tmp5 * (int)c.V0;
                            c.LO = (uint)tmp5;
                            c.HI = (uint)(tmp5 >> 32);
                            mem.WriteU32(c.SP + 16U, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4U);
                            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 28U);
                            c.A0 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            long tmp6 = (int)c.A1;
                            tmp6 = tmp6 * (int)c.V0;
                            c.LO = (uint)tmp6;
                            c.HI = (uint)(tmp6 >> 32);
                            mem.WriteU32(c.SP + 24U, c.V0);
                            c.V1 = c.LO;
                            c.V0 = c.A0 - c.V1;
                            c.V0 = (uint)((int)c.V0 < -3 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = 0u;
                            }
                            else {
                                // Last edge, corner +16 back to +0; instead of branching, XOR 1
                                // turns the comparison into the result, 1 when the cross product
                                // is -3 or more.
                                c.A1 = (uint)(short)mem.ReadU16(c.A2 + 0U);
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 16U);
                                c.A1 = c.A1 - c.V0;
                                mem.WriteU32(c.SP + 0U, c.A1);
                                c.A0 = (uint)(short)mem.ReadU16(c.A2 + 4U);
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 20U);
                                c.A0 = c.A0 - c.V0;
                                mem.WriteU32(c.SP + 8U, c.A0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0U);
                                c.V1 = (uint)(short)mem.ReadU16(c.A2 + 16U);
                                c.V0 = c.V0 - c.V1;
                                long tmp7 = (int)c.A0;
                                tmp7 = tmp7 * (int)c.V0;
                                c.LO = (uint)tmp7;
                                c.HI = (uint)(tmp7 >> 32);
                                mem.WriteU32(c.SP + 16U, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4U);
                                c.V1 = (uint)(short)mem.ReadU16(c.A2 + 20U);
                                c.A0 = c.LO;
                                c.V0 = c.V0 - c.V1;
                                long tmp8 = (int)c.A1;
                                tmp8 = tmp8 * (int)c.V0;
                                c.LO = (uint)tmp8;
                                c.HI = (uint)(tmp8 >> 32);
                                mem.WriteU32(c.SP + 24U, c.V0);
                                c.V1 = c.LO;
                                c.V0 = c.A0 - c.V1;
                                c.V0 = (uint)((int)c.V0 < -3 ? 1 : 0);
                                c.V0 = c.V0 ^ 1u;
                            }
                        }
                    }
                }
            }
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Follows the pointer at A0+352 to a record and compares it with the record at A1 on
        /// halfwords +10 and +14. It returns 0 if the pointed-to +10 is below A1's +14, or A1's +10
        /// is below the pointed-to +14; otherwise func_8004F4B0 decides. Example: pointed-to
        /// +10=50, +14=20 and A1 +10=30, +14=40 pass both checks (50 ≥ 40, 30 ≥ 20).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004FA48(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24U;
            // RA is saved because the call overwrites it, and it is restored before returning.
            mem.WriteU32(c.SP + 16U, c.RA);
            c.A0 = mem.ReadU32(c.A0 + 352U);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 14U);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 10U);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A2 = c.A0 + 4U;
                c.V0 = 0u;
            }
            else {
                c.A2 = c.A0 + 4U;
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 14U);
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 10U);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = c.A1 + 4U;
                    c.V0 = 0u;
                }
                else {
                    // The call receives A1's record from +4 as A0 and the pointed-to record from
                    // +4 as A1.
                    c.A0 = c.A1 + 4U;
                    c.A1 = c.A2;
                    c.RA = 0x8004FA8Cu;
                    func_8004F4B0(c, m);
                    // Only the low 16 bits of func_8004F4B0's result are kept as this method's
                    // result.
                    c.V0 = c.V0 & 65535u;
                }
            }
            c.RA = mem.ReadU32(c.SP + 16U);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Bounds test on the halfword at +2 of each of A1's four entries (+2, +10, +18, +26)
        /// against two signed words of the object at A0. It returns 0 when all four are greater
        /// than the word at +512, or all four are less than the word at +508, and 1 otherwise.
        /// Example: with 100 at +512 and -100 at +508, values 120, 130, 110, 150 give 0; values
        /// -10, 20, 5, 0 give 1 because -10 is not below -100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004FAA8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2U);
            c.V1 = mem.ReadU32(c.A0 + 512U);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            // Any value not above the +512 word ends this chain and falls through to the
            // lower-bound test; only all four above it returns early.
            if (c.V0 != 0u) {
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 10U);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 26U);
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 18U);
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 0u;
                            return;
                        }
                    }
                }
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 2U);
            c.A0 = mem.ReadU32(c.A0 + 508U);
            c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            // A first value at or above the +508 word returns 1 at once; the later comparisons run
            // only while every value seen so far is below it.
            if (c.V1 == 0u) {
                c.V0 = 1u;
                return;
            }
            c.V0 = 1u;
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 10U);
            c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V1 != 0u) {
                c.V1 = (uint)(short)mem.ReadU16(c.A1 + 26U);
                c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                if (c.V1 != 0u) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 18U);
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    // XOR 1 makes the result 0 only when the last value was also below the limit.
                    c.V0 = c.V0 ^ 1u;
                }
            }
        }
        
        /// <summary>
        /// Raises the halfword at +10 of the record reached through A0+352 by twice the word at
        /// GP+1228, and returns 0 if all four of A1's +2 halfwords exceed it. Otherwise the result
        /// is 1 when A1's halfword at +6 is at least that record's +14 minus twice the same word,
        /// else 0. Example: global 5 and +10 = 40 give a limit of 50; with +14 = 30 the second
        /// limit is 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004FB5C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // A0 is reused for the limit, so the object pointer is kept in A2 for the second
            // lookup below.
            c.A2 = c.A0;
            c.V1 = mem.ReadU32(c.A2 + 352U);
            c.V0 = mem.ReadU32(c.GP + 1228U);
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 10U);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 10U);
            // Shifting by 1 doubles the global before it widens the first limit or narrows the
            // second.
            c.V0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.V1 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V1 != 0u) {
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2U);
                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 26U);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 18U);
                        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 0u;
                            return;
                        }
                        // V0 is cleared, but the fall-through still runs the second test, which
                        // sets V0 again.
                        c.V0 = 0u;
                    }
                }
            }
            // The pointer and the global are read again, so this test sees their values in memory
            // at this point.
            c.V0 = mem.ReadU32(c.A2 + 352U);
            c.V1 = mem.ReadU32(c.GP + 1228U);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 14U);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 6U);
            c.V1 = c.V1 << 1;
            c.A0 = c.A0 - c.V1;
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            // Only the single halfword at +6 is compared here, unlike the four-value test above.
            c.V0 = c.V0 ^ 1u;
        }
        
        /// <summary>
        /// After three gates between the record reached through A1+352 and the record at A2, this
        /// writes into the object at A0 a direction from A2's record centre toward the other's,
        /// then returns 1. If any gate fails it leaves the object as it was and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004FBE8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 48U;
            mem.WriteU32(c.SP + 44U, c.RA);
            // S0 to S2 hold the three pointers across both calls, so they are saved here and
            // restored at the end.
            mem.WriteU32(c.SP + 40U, c.S2);
            mem.WriteU32(c.SP + 36U, c.S1);
            mem.WriteU32(c.SP + 32U, c.S0);
            c.S0 = mem.ReadU32(c.A1 + 352U);
            c.S1 = c.A2;
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 10U);
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 2U);
            c.S2 = c.A0;
            // First gate: the record's +10 plus 17 must not be below A2's +2; for example, +10 = 5
            // admits A2's +2 values up to 22.
            c.V0 = c.V0 + 17U;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A1 = c.S0 + 4U;
                c.V0 = 0u;
            }
            else {
                c.A1 = c.S0 + 4U;
                // Second gate: A2's +6 must be at least the record's +6.
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 6U);
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 6U);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                }
                else {
                    c.V0 = 0u;
                    // Third gate: func_8004F4B0 gets A2's record and the record from +4, and a
                    // zero result returns 0.
                    c.A0 = c.S1;
                    c.RA = 0x8004FC40u;
                    func_8004F4B0(c, m);
                    if (c.V0 == 0u) {
                        c.A0 = c.SP + 16U;
                        c.V0 = 0u;
                    }
                    else {
                        c.A0 = c.SP + 16U;
                        // First component: the midpoint of the record's +4 and +28 minus the
                        // midpoint of A2's +0 and +24, times 16. Arithmetic >>1 rounds down, so -3
                        // becomes -2. Example: 0 and 20 give 10, 4 and 8 give 6, and the result is
                        // (10-6)<<4 = 64.
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 4U);
                        c.A1 = (uint)(short)mem.ReadU16(c.S0 + 28U);
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0U);
                        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 24U);
                        // The middle component at SP+20 is set to zero.
                        mem.WriteU32(c.SP + 20U, 0u);
                        c.V0 = c.V0 + c.A1;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        c.V1 = c.V1 + c.A2;
                        c.V1 = (uint)((int)c.V1 >> 1);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 4;
                        mem.WriteU32(c.SP + 16U, c.V0);
                        // The third component is built the same way from the record's +8/+32 and
                        // A2's +4/+28.
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 8U);
                        c.A2 = (uint)(short)mem.ReadU16(c.S0 + 32U);
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 4U);
                        c.A3 = (uint)(short)mem.ReadU16(c.S1 + 28U);
                        c.A1 = c.S2 + 16U;
                        c.V0 = c.V0 + c.A2;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        c.V1 = c.V1 + c.A3;
                        c.V1 = (uint)((int)c.V1 >> 1);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 4;
                        mem.WriteU32(c.SP + 24U, c.V0);
                        c.RA = 0x8004FCACu;
                        // VectorNormal reads the three words at SP+16 and writes the normalized
                        // vector to the object's words at +16, +20 and +24.
                        VectorNormal(c, m);
                        c.V1 = mem.ReadU32(c.S2 + 16U);
                        c.A0 = mem.ReadU32(c.S2 + 20U);
                        c.A1 = mem.ReadU32(c.S2 + 24U);
                        // Each stored component is then multiplied by 16 and the word at +96 is
                        // cleared; V0 is set to 1 only after the call, which may change V0.
                        c.V0 = 1u;
                        mem.WriteU32(c.S2 + 96U, 0u);
                        c.V1 = c.V1 << 4;
                        c.A0 = c.A0 << 4;
                        c.A1 = c.A1 << 4;
                        mem.WriteU32(c.S2 + 16U, c.V1);
                        mem.WriteU32(c.S2 + 20U, c.A0);
                        mem.WriteU32(c.S2 + 24U, c.A1);
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 44U);
            c.S2 = mem.ReadU32(c.SP + 40U);
            c.S1 = mem.ReadU32(c.SP + 36U);
            c.S0 = mem.ReadU32(c.SP + 32U);
            c.SP = c.SP + 48;
        }
        
        /// <summary>
        /// Builds the record at A1 from the one at A0 by adding a rotated, scaled offset to each of
        /// its four entries. The angle comes from A2 and the scale from the word at GP+1228. Each
        /// entry's +2 halfword is lowered by the scale, and the first entry's +6 is raised by it.
        /// V0 is not set as a result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004FCFC(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 32U;
            mem.WriteU32(c.SP + 20U, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 24U, c.S2);
            c.S2 = c.A1;
            mem.WriteU32(c.SP + 16U, c.S0);
            // The low 16 bits of A2 are taken as signed and divided by 16, rounding down: 0x1000
            // gives 256 and 0xFFF0 gives -1.
            c.S0 = c.A2 << 16;
            c.S0 = (uint)((int)c.S0 >> 20);
            mem.WriteU32(c.SP + 28U, c.RA);
            c.A0 = c.S0;
            c.RA = 0x8004FD28u;
            rcos(c, m);
            c.V1 = mem.ReadU32(c.GP + 1228U);
            c.V0 = c.V0 << 4;
            long tmp1 = (int)c.V0;
            tmp1 = tmp1 * (int)c.V1;
            c.LO = (uint)tmp1;
            c.HI = (uint)(tmp1 >> 32);
            // The angle is copied into A0 before S0 is overwritten, so rsin receives the same
            // angle as rcos.
            c.A0 = c.S0;
            c.T0 = c.LO;
            // c = -(((cos<<4) * g) << 2) >> 16, using only the low 32 bits of the product.
            // Example: rcos returning 4096 with g = 2 gives 65536*2 = 131072, then 524288, negated
            // and shifted down to -8.
            c.S0 = c.T0 << 2;
            c.S0 = 0u - c.S0;
            c.S0 = (uint)((int)c.S0 >> 16);
            c.RA = 0x8004FD4Cu;
            rsin(c, m);
            c.A3 = mem.ReadU32(c.GP + 1228U);
            c.V0 = c.V0 << 4;
            long tmp2 = (int)c.V0;
            tmp2 = tmp2 * (int)c.A3;
            c.LO = (uint)tmp2;
            c.HI = (uint)(tmp2 >> 32);
            // Reads are unsigned halfwords, but only 16 bits are written back, so the sums wrap
            // the same as signed adds would.
            c.V1 = mem.ReadU16(c.S1 + 24U);
            c.A2 = 0u - c.S0;
            c.T0 = c.LO;
            c.A0 = c.T0 << 2;
            c.A0 = 0u - c.A0;
            // s is derived from rsin the same way; A3 keeps g for the vertical adjustments.
            c.A0 = (uint)((int)c.A0 >> 16);
            // With c in S0 and s in A0, the offsets (+0 component, +4 component) are: entry +0
            // (s+c, s-c), +8 (s-c, -s-c), +16 (c-s, s+c), +24 (-c-s, c-s). Example: c=-8, s=0
            // gives (-8,8), (8,8), (-8,-8), (8,-8), which are four corners of a square around the
            // source positions.
            c.V0 = c.A2 - c.A0;
            c.V1 = c.V1 + c.V0;
            mem.WriteU16(c.S2 + 24U, (ushort)c.V1);
            c.V0 = mem.ReadU16(c.S1 + 26U);
            c.V0 = c.V0 - c.A3;
            mem.WriteU16(c.S2 + 26U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 28U);
            c.A1 = 0u - c.A0;
            c.V1 = c.A1 + c.S0;
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S2 + 28U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 16U);
            c.V1 = c.S0 - c.A0;
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S2 + 16U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 18U);
            c.V0 = c.V0 - c.A3;
            mem.WriteU16(c.S2 + 18U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 20U);
            c.V1 = c.A0 + c.S0;
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S2 + 20U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 0U);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S2 + 0U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 2U);
            c.V0 = c.V0 - c.A3;
            mem.WriteU16(c.S2 + 2U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 4U);
            c.V1 = c.A0 - c.S0;
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S2 + 4U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 8U);
            c.A2 = c.A2 + c.A0;
            c.V0 = c.V0 + c.A2;
            mem.WriteU16(c.S2 + 8U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 10U);
            c.V0 = c.V0 - c.A3;
            mem.WriteU16(c.S2 + 10U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 12U);
            c.A1 = c.A1 - c.S0;
            c.V0 = c.V0 + c.A1;
            mem.WriteU16(c.S2 + 12U, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S1 + 6U);
            c.V0 = c.V0 + c.A3;
            // Only the first entry's +6 is raised by the scale; the other entries' +6 halfwords
            // are neither read nor written.
            mem.WriteU16(c.S2 + 6U, (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + 28U);
            c.S2 = mem.ReadU32(c.SP + 24U);
            c.S1 = mem.ReadU32(c.SP + 20U);
            c.S0 = mem.ReadU32(c.SP + 16U);
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Compares the four entries of the record at A0 against limits built from the entries at
        /// +0 and +24 of the record at A1. It returns 0 if A0's +0 components all fall below the
        /// low limit, its +4 components all fall below theirs, its +0 components all exceed the
        /// high limit, or its +4 components all exceed theirs; otherwise it returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004FE5C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.A2 = (uint)(short)mem.ReadU16(c.A1 + 0U);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 24U);
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                // Whichever branch runs, A3 ends as the smaller of A1's +0 and +24 plus 3 (the
                // first assignment here is replaced on the next line), and T1 as the larger minus
                // 3. For example, 0 and 100 give A3 = 3 and T1 = 97; values less than 6 apart make
                // A3 exceed T1.
                c.A3 = c.V1 + 3U;
                c.A3 = c.A2 + 3U;
                c.T1 = c.V1 - 3U;
            }
            else {
                c.A3 = c.V1 + 3U;
                c.T1 = c.A2 - 3U;
            }
            c.A2 = (uint)(short)mem.ReadU16(c.A1 + 4U);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 28U);
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                // T0 and A1 are built the same way from A1's +4 and +28; A1 is not used as a
                // pointer after this point.
                c.T0 = c.V1 + 3U;
                c.T0 = c.A2 + 3U;
                c.A1 = c.V1 - 3U;
            }
            else {
                c.T0 = c.V1 + 3U;
                c.A1 = c.A2 - 3U;
            }
            // Four tests run in order: low on +0, low on +4, high on +0, high on +4. Each rejects
            // only when all four of A0's values (+0, +24, +8, +16 or +4, +28, +12, +20) lie on the
            // far side, and a single value on the near side moves on to the next test.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0U);
            c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 24U);
                c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8U);
                    c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 16U);
                        c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 0u;
                            return;
                        }
                        // V0 is cleared, but execution continues into the next test.
                        c.V0 = 0u;
                    }
                }
            }
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4U);
            c.V0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 28U);
                c.V0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 12U);
                    c.V0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 20U);
                        c.V0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 0u;
                            return;
                        }
                        c.V0 = 0u;
                    }
                }
            }
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0U);
            c.V0 = (uint)((int)c.T1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 24U);
                c.V0 = (uint)((int)c.T1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8U);
                    c.V0 = (uint)((int)c.T1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 16U);
                        c.V0 = (uint)((int)c.T1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 0u;
                            return;
                        }
                    }
                }
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4U);
            c.V1 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
            // If A0's +4 is at or below the high limit, the method ends with 1 at once.
            if (c.V1 == 0u) {
                c.V0 = 1u;
                return;
            }
            c.V0 = 1u;
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 28U);
            c.V1 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
            if (c.V1 != 0u) {
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 12U);
                c.V1 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                if (c.V1 != 0u) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 20U);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    // XOR 1 makes the result 0 only when all four values exceed the limit.
                    c.V0 = c.V0 ^ 1u;
                }
            }
        }
    }
}
