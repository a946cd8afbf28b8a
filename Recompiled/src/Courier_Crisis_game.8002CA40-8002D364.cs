/*
 * Builds and finds per-index records tied to the segment cache kept by func_8002C208.
 * func_8002CA40 places an index's end points in globals at 0x800A1A40 and 0x800A1A50. It then
 * derives two side points mirrored about the first end, scaled by a factor taken from the index's
 * flag bits. Next, by mode, it either gets a new record from func_8002B224, fills it with four
 * points and links it at the head of the index's chain, or walks that chain for a record marked
 * 128. Later helper calls decide between a 0 failure result and a nonzero one. func_8002D280
 * zeroes sixteen global words and seven back-to-back buffers from 0x800A1CD8. func_8002D364 maps
 * an index to a base pointer plus a per-index halfword, or to 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Takes an index in A0 (kept in S2) and a mode in A1 (kept in S3). Returns 0 when a
        /// record, search or helper step fails. Otherwise it returns 1, or whatever V0
        /// func_80035A5C leaves, depending on the mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002CA40(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // 2148139008 is 0x800A0000, so this reads the same pointer at 0x800A0DAC that
            // func_8002C208 uses. Its +72 (0x48) field points to the 16-byte per-index records.
            c.V0 = 2148139008U;
            c.V0 = a.ReadU32(c.V0 + 3500U);
            c.SP = c.SP - 72U;
            a.WriteU32(c.SP + 56U, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 60U, c.S3);
            c.S3 = c.A1;
            a.WriteU32(c.SP + 64U, c.RA);
            a.WriteU32(c.SP + 52U, c.S1);
            a.WriteU32(c.SP + 48U, c.S0);
            c.V1 = a.ReadU32(c.V0 + 72U);
            // GP+1052 is incremented on every call, and GP+992 records the index being processed.
            c.A0 = a.ReadU32(c.GP + 1052U);
            c.A1 = a.ReadU32(c.V0 + 72U);
            c.V0 = c.S2 << 4;
            c.V1 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.V1);
            c.V0 = c.V0 + c.A1;
            c.V0 = a.ReadU32(c.V0);
            a.WriteU32(c.GP + 992U, c.S2);
            c.A0 = c.A0 + 1U;
            a.WriteU32(c.GP + 1052U, c.A0);
            // The record's first word gives a factor of (bits 0–1) + 1, stored at GP+1036. GP+1040
            // gets that factor, doubled when bit 2 is set, and it scales every side offset below.
            // Example: word 6 gives 3 and 6.
            c.V1 = c.V1 & 3U;
            c.V1 = c.V1 + 1U;
            c.V0 = c.V0 & 4U;
            a.WriteU32(c.GP + 1036U, c.V1);
            if (c.V0 != 0U) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                a.WriteU32(c.GP + 1040U, c.V1);
                c.A0 = c.S2;
                goto L0;
            }
            a.WriteU32(c.GP + 1040U, c.V0);
            c.A0 = c.S2;
            L0: ;
            // 0x800A1A40 and 0x800A1A50 are passed as output buffers, so the first end lands in
            // the words at 1A40/1A44/1A48 and the second in 1A50/1A54/1A58. S1 and S0 keep those
            // addresses for the reads below.
            c.S1 = 2148139008U;
            c.S1 = c.S1 + 6720U;
            c.A1 = c.S1;
            c.S0 = 2148139008U;
            c.S0 = c.S0 + 6736U;
            c.A2 = c.S0;
            c.RA = 2147666652U;
            func_8002C208(c, m);
            // The V0 returned by func_8002B5E8 for the same index is kept at GP+996.
            c.A0 = c.S2;
            c.RA = 2147666660U;
            func_8002B5E8(c, m);
            // Second-end-minus-first-end differences go to GP+1000 (d1), GP+1004 (middle) and
            // GP+1008 (d3). GP+1016 gets the first end's middle coordinate, and S1 now holds its
            // first coordinate x.
            c.A2 = a.ReadU32(c.S0);
            c.S1 = a.ReadU32(c.S1);
            c.A3 = 2148139008U;
            c.A3 = a.ReadU32(c.A3 + 6744U);
            c.A1 = 2148139008U;
            c.A1 = a.ReadU32(c.A1 + 6728U);
            c.A0 = 2148139008U;
            c.A0 = a.ReadU32(c.A0 + 6724U);
            c.V1 = 2148139008U;
            c.V1 = a.ReadU32(c.V1 + 6740U);
            a.WriteU32(c.GP + 996U, c.V0);
            c.A2 = c.A2 - c.S1;
            c.A3 = c.A3 - c.A1;
            c.V1 = c.V1 - c.A0;
            a.WriteU32(c.GP + 1000U, c.A2);
            a.WriteU32(c.GP + 1008U, c.A3);
            a.WriteU32(c.GP + 1016U, c.A0);
            a.WriteU32(c.GP + 1004U, c.V1);
            // First-coordinate offsets of the two side points, stored at GP+1012 and GP+1024. With
            // d1 = 0 the offset is 66 × factor, and the sign of d3 picks which side subtracts it.
            if (c.A2 == 0U) {
                if ((int)c.A3 >= 0) {
                    c.V0 = a.ReadU32(c.GP + 1040U);
                    c.V1 = c.V0 << 5;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 1;
                    c.V0 = c.S1 - c.V1;
                    c.V1 = c.S1 + c.V1;
                } else {
                    c.V0 = a.ReadU32(c.GP + 1040U);
                    c.V1 = c.V0 << 5;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 1;
                    c.V0 = c.S1 + c.V1;
                    c.V1 = c.S1 - c.V1;
                }
                a.WriteU32(c.GP + 1012U, c.V0);
                a.WriteU32(c.GP + 1024U, c.V1);
            } else {
                // Otherwise q = ((132 × d3 × factor) >> 1) / d1, truncated toward zero. Example:
                // factor 1, d3 = 10, d1 = 20 gives 660 / 20 = 33, so GP+1012 = x − 33 and GP+1024
                // = x + 33.
                long @as;
                // Both signs of d3 compute the same q. They differ only in whether GP+1012 gets x
                // − q (d3 ≥ 0) or x + q, with GP+1024 taking the other. A zero divisor cannot
                // arise here because d1 ≠ 0 on this path.
                if ((int)c.A3 < 0) {
                    c.V0 = c.A3 << 5;
                } else {
                    c.V0 = c.A3 << 5;
                    c.V1 = a.ReadU32(c.GP + 1040U);
                    c.V0 = c.V0 + c.A3;
                    c.V0 = c.V0 << 2;
                    @as = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)@as;
                    c.HI = (uint)(@as >> 32);
                    c.T8 = c.LO;
                    c.V0 = (uint)((int) c.T8 >> 1);
                    if (c.A2 != 0U) {
                        if (c.V0 == 2147483648U && c.A2 == 4294967295U) {
                            c.LO = 2147483648U;
                            c.HI = 0U;
                        } else {
                            c.LO = (uint)((int) c.V0 / (int) c.A2);
                            c.HI = (uint)((int) c.V0 % (int) c.A2);
                        }
                    }
                    if (c.A2 == 0U) {
                        Bios.Break(c, m);
                    }
                    c.At = 4294967295U;
                    if (c.A2 != c.At) {
                        c.At = 2147483648U;
                    } else {
                        c.At = 2147483648U;
                        if (c.V0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V0 = c.LO;
                    c.V1 = c.S1 - c.V0;
                    c.V0 = c.S1 + c.V0;
                    goto L1;
                }
                c.V1 = a.ReadU32(c.GP + 1040U);
                c.V0 = c.V0 + c.A3;
                c.V0 = c.V0 << 2;
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T8 = c.LO;
                c.V0 = (uint)((int) c.T8 >> 1);
                if (c.A2 != 0U) {
                    if (c.V0 == 2147483648U && c.A2 == 4294967295U) {
                        c.LO = 2147483648U;
                        c.HI = 0U;
                    } else {
                        c.LO = (uint)((int) c.V0 / (int) c.A2);
                        c.HI = (uint)((int) c.V0 % (int) c.A2);
                    }
                }
                if (c.A2 == 0U) {
                    Bios.Break(c, m);
                }
                c.At = 4294967295U;
                if (c.A2 != c.At) {
                    c.At = 2147483648U;
                } else {
                    c.At = 2147483648U;
                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = c.LO;
                c.V1 = c.S1 + c.V0;
                c.V0 = c.S1 - c.V0;
                L1: ;
                a.WriteU32(c.GP + 1012U, c.V1);
                a.WriteU32(c.GP + 1024U, c.V0);
            }
            // Same scheme around the first end's third coordinate at 0x800A1A48, stored at GP+1020
            // and GP+1028, with d1 and d3 swapped: 66 × factor when d3 = 0, otherwise ((132 × d1 ×
            // factor) >> 1) / d3. The sign of d1 picks the side that adds. Each pair sums to twice
            // the first end's coordinate, so the two side points mirror each other about it.
            c.A1 = a.ReadU32(c.GP + 1008U);
            if (c.A1 == 0U) {
                c.V0 = a.ReadU32(c.GP + 1000U);
                if ((int)c.V0 >= 0) {
                    c.V1 = a.ReadU32(c.GP + 1040U);
                    c.A0 = 2148139008U;
                    c.A0 = a.ReadU32(c.A0 + 6728U);
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.A0 + c.V0;
                    c.A0 = c.A0 - c.V0;
                } else {
                    c.V1 = a.ReadU32(c.GP + 1040U);
                    c.A0 = 2148139008U;
                    c.A0 = a.ReadU32(c.A0 + 6728U);
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.A0 - c.V0;
                    c.A0 = c.A0 + c.V0;
                }
                a.WriteU32(c.GP + 1020U, c.V1);
                a.WriteU32(c.GP + 1028U, c.A0);
                // The unsigned test makes V0 = 1 only for modes 0 and 1, which create a record.
                // Every other mode searches for an existing one.
                c.V0 = (uint)(c.S3 < 2 ? 1 : 0);
            } else {
                c.A0 = a.ReadU32(c.GP + 1000U);
                long cd;
                if ((int)c.A0 < 0) {
                    c.V0 = c.A0 << 5;
                } else {
                    c.V0 = c.A0 << 5;
                    c.V1 = a.ReadU32(c.GP + 1040U);
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    cd = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)cd;
                    c.HI = (uint)(cd >> 32);
                    c.T8 = c.LO;
                    c.V0 = (uint)((int) c.T8 >> 1);
                    if (c.A1 != 0U) {
                        if (c.V0 == 2147483648U && c.A1 == 4294967295U) {
                            c.LO = 2147483648U;
                            c.HI = 0U;
                        } else {
                            c.LO = (uint)((int) c.V0 / (int) c.A1);
                            c.HI = (uint)((int) c.V0 % (int) c.A1);
                        }
                    }
                    if (c.A1 == 0U) {
                        Bios.Break(c, m);
                    }
                    c.At = 4294967295U;
                    if (c.A1 != c.At) {
                        c.At = 2147483648U;
                    } else {
                        c.At = 2147483648U;
                        if (c.V0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V0 = c.LO;
                    c.V1 = 2148139008U;
                    c.V1 = a.ReadU32(c.V1 + 6728U);
                    c.A0 = c.V1 + c.V0;
                    c.V1 = c.V1 - c.V0;
                    goto L2;
                }
                c.V1 = a.ReadU32(c.GP + 1040U);
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T8 = c.LO;
                c.V0 = (uint)((int) c.T8 >> 1);
                if (c.A1 != 0U) {
                    if (c.V0 == 2147483648U && c.A1 == 4294967295U) {
                        c.LO = 2147483648U;
                        c.HI = 0U;
                    } else {
                        c.LO = (uint)((int) c.V0 / (int) c.A1);
                        c.HI = (uint)((int) c.V0 % (int) c.A1);
                    }
                }
                if (c.A1 == 0U) {
                    Bios.Break(c, m);
                }
                c.At = 4294967295U;
                if (c.A1 != c.At) {
                    c.At = 2147483648U;
                } else {
                    c.At = 2147483648U;
                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = c.LO;
                c.V1 = 2148139008U;
                c.V1 = a.ReadU32(c.V1 + 6728U);
                c.A0 = c.V1 - c.V0;
                c.V1 = c.V1 + c.V0;
                L2: ;
                a.WriteU32(c.GP + 1020U, c.A0);
                a.WriteU32(c.GP + 1028U, c.V1);
                c.V0 = (uint)(c.S3 < 2 ? 1 : 0);
            }
            if (c.V0 != 0U) {
                c.RA = 2147667360U;
                // func_8002B224 supplies the new record's address in V0, which is also saved at
                // GP+1032. A zero address makes the method return 0.
                func_8002B224(c, m);
                c.T7 = c.V0;
                a.WriteU32(c.GP + 1032U, c.V0);
                if (c.T7 == 0U) {
                    c.A3 = 3303800832U;
                    goto L5;
                }
                // The new record is linked at the chain head. Its +0 halfword takes the old head
                // from the index's record +10. Then +10 is replaced by a value derived from the
                // new record's distance past *(0x800A148C), and the search branch reads that field
                // back as a 52-byte-stride index.
                c.A3 = 3303800832U;
                c.A2 = 2148139008U;
                c.A2 = a.ReadU32(c.A2 + 3500U);
                c.T0 = c.S2 << 4;
                c.V1 = 2148139008U;
                c.V1 = a.ReadU32(c.V1 + 5260U);
                c.A3 = c.A3 | 20165U;
                c.T6 = a.ReadU32(c.GP + 1012U);
                c.T1 = a.ReadU32(c.GP + 1016U);
                c.T4 = a.ReadU32(c.GP + 1020U);
                c.T3 = a.ReadU32(c.GP + 1024U);
                c.T5 = a.ReadU32(c.GP + 1028U);
                c.V0 = a.ReadU32(c.A2 + 72U);
                c.V1 = c.T7 - c.V1;
                long product = (long)(int)c.V1 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A3 = a.ReadU32(c.GP + 1000U);
                c.V1 = a.ReadU32(c.GP + 1004U);
                c.V0 = c.T0 + c.V0;
                c.A1 = a.ReadU16(c.V0 + 10U);
                c.A0 = 0U;
                c.V0 = c.S2 - 16384U;
                c.V1 = c.T1 + c.V1;
                // +18 holds the index minus 16384, and +2 is set to 128, the mark the search loop
                // stops at.
                a.WriteU16(c.T7 + 18U, (ushort)c.V0);
                a.WriteU16(c.T7, (ushort)c.A1);
                c.T2 = a.ReadU32(c.A2 + 72U);
                c.A2 = a.ReadU32(c.GP + 1008U);
                c.A1 = c.T7;
                c.T0 = c.T0 + c.T2;
                c.T8 = c.LO;
                c.V0 = c.T8 >> 2;
                a.WriteU16(c.T0 + 10U, (ushort)c.V0);
                c.V0 = 128U;
                a.WriteU16(c.A1 + 2U, (ushort)c.V0);
                // Four points follow as first/middle/third halfwords at +4, +12, +20 and +28. The
                // two side points shifted by d1 and d3 carry the second end's middle coordinate
                // (y1 + dy). The unshifted side points at +20 and +28 carry the first end's.
                c.V0 = c.T6 + c.A3;
                a.WriteU16(c.A1 + 4U, (ushort)c.V0);
                c.V0 = c.T4 + c.A2;
                c.A3 = c.T3 + c.A3;
                c.A2 = c.T5 + c.A2;
                a.WriteU16(c.A1 + 6U, (ushort)c.V1);
                a.WriteU16(c.A1 + 8U, (ushort)c.V0);
                a.WriteU16(c.A1 + 12U, (ushort)c.A3);
                a.WriteU16(c.A1 + 14U, (ushort)c.V1);
                a.WriteU16(c.A1 + 16U, (ushort)c.A2);
                a.WriteU16(c.A1 + 20U, (ushort)c.T6);
                a.WriteU16(c.A1 + 22U, (ushort)c.T1);
                a.WriteU16(c.A1 + 24U, (ushort)c.T4);
                a.WriteU16(c.A1 + 28U, (ushort)c.T3);
                a.WriteU16(c.A1 + 30U, (ushort)c.T1);
                a.WriteU16(c.A1 + 32U, (ushort)c.T5);
                // func_80013F88 is called with A0 = 0 and A1 = the new record, and control then
                // falls through to the recomputation below.
                c.RA = 2147667572U;
                func_80013F88(c, m);
            } else {
                // Search modes: the chain head is the halfword at the index's record +10. A value
                // above 0x7FFF means no record. Otherwise the record sits at *(0x800A148C) + h ×
                // 52, computed by the shifts as ((h × 3) × 4 + h) × 4. Example: h = 2 gives base +
                // 104.
                c.V0 = 2148139008U;
                c.V0 = a.ReadU32(c.V0 + 3500U);
                c.V1 = a.ReadU32(c.V0 + 72U);
                c.V0 = c.S2 << 4;
                c.V0 = c.V0 + c.V1;
                c.A0 = a.ReadU16(c.V0 + 10U);
                c.V0 = 32767U;
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0U) {
                    c.V0 = c.A0 << 1;
                } else {
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 2148139008U;
                    c.V1 = a.ReadU32(c.V1 + 5260U);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    goto L3;
                }
                c.V1 = 0U;
                L3: ;
                a.WriteU32(c.GP + 1032U, c.V1);
                if (c.V1 == 0U) {
                    c.A2 = 128U;
                    goto L5;
                }
                c.A2 = 128U;
                c.A1 = 32767U;
                c.A0 = 2148139008U;
                c.A0 = a.ReadU32(c.A0 + 5260U);
                // Each step polls interrupts, then checks for +2 equal to 128 and follows the +0
                // halfword link. The found record stays at GP+1032. A link above 0x7FFF clears
                // GP+1032 and leads to a return of 0.
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = a.ReadU32(c.GP + 1032U);
                    c.V0 = a.ReadU16(c.V1 + 2U);
                    if (c.V0 == c.A2) {
                        break;
                    }
                    c.V1 = a.ReadU16(c.V1);
                    c.V0 = (uint)(c.A1 < c.V1 ? 1 : 0);
                    if (c.V0 != 0U) {
                        c.V0 = c.V1 << 1;
                    } else {
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.A0 + c.V0;
                        goto L4;
                    }
                    c.V0 = 0U;
                    L4: ;
                    a.WriteU32(c.GP + 1032U, c.V0);
                } while (c.V0 != 0U);
                c.V0 = a.ReadU32(c.GP + 1032U);
                if (c.V0 == 0U) {
                    c.V0 = 0U;
                    goto L7;
                }
                c.V0 = 0U;
            }
            // Recomputes only GP+1012, again as 66 × factor × d3 / d1. This time the factor is
            // multiplied first and the quotient is halved afterwards, with rounding toward zero
            // (the sign bit is added before the arithmetic shift). With d1 = 0 it is x ∓ 66 ×
            // factor, signed by d3 as before.
            c.A0 = a.ReadU32(c.GP + 1000U);
            if (c.A0 == 0U) {
                c.V0 = a.ReadU32(c.GP + 1008U);
                if ((int)c.V0 >= 0) {
                    c.A0 = a.ReadU32(c.GP + 1040U);
                    c.V1 = 2148139008U;
                    c.V1 = a.ReadU32(c.V1 + 6720U);
                    c.V0 = c.A0 << 5;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.V1 - c.V0;
                    a.WriteU32(c.GP + 1012U, c.V1);
                } else {
                    c.A0 = a.ReadU32(c.GP + 1040U);
                    c.V1 = 2148139008U;
                    c.V1 = a.ReadU32(c.V1 + 6720U);
                    c.V0 = c.A0 << 5;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.GP + 1012U, c.V1);
                }
            } else {
                c.V0 = a.ReadU32(c.GP + 1008U);
                if ((int)c.V0 >= 0) {
                    c.V1 = a.ReadU32(c.GP + 1040U);
                    long product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    if (c.A0 != 0U) {
                        if (c.V0 == 2147483648U && c.A0 == 4294967295U) {
                            c.LO = 2147483648U;
                            c.HI = 0U;
                        } else {
                            c.LO = (uint)((int) c.V0 / (int) c.A0);
                            c.HI = (uint)((int) c.V0 % (int) c.A0);
                        }
                    }
                    if (c.A0 == 0U) {
                        Bios.Break(c, m);
                    }
                    c.At = 4294967295U;
                    if (c.A0 != c.At) {
                        c.At = 2147483648U;
                    } else {
                        c.At = 2147483648U;
                        if (c.V0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V0 = c.LO;
                    c.A0 = 2148139008U;
                    c.A0 = a.ReadU32(c.A0 + 6720U);
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int) c.V0 >> 1);
                    c.A0 = c.A0 - c.V0;
                } else {
                    c.V1 = a.ReadU32(c.GP + 1040U);
                    long product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    if (c.A0 != 0U) {
                        if (c.V0 == 2147483648U && c.A0 == 4294967295U) {
                            c.LO = 2147483648U;
                            c.HI = 0U;
                        } else {
                            c.LO = (uint)((int) c.V0 / (int) c.A0);
                            c.HI = (uint)((int) c.V0 % (int) c.A0);
                        }
                    }
                    if (c.A0 == 0U) {
                        Bios.Break(c, m);
                    }
                    c.At = 4294967295U;
                    if (c.A0 != c.At) {
                        c.At = 2147483648U;
                    } else {
                        c.At = 2147483648U;
                        if (c.V0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V0 = c.LO;
                    c.A0 = 2148139008U;
                    c.A0 = a.ReadU32(c.A0 + 6720U);
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int) c.V0 >> 1);
                    c.A0 = c.A0 + c.V0;
                }
                a.WriteU32(c.GP + 1012U, c.A0);
            }
            // Likewise recomputes only GP+1020 from the third coordinate at 0x800A1A48. GP+1024
            // and GP+1028 keep the values set earlier.
            c.A0 = a.ReadU32(c.GP + 1008U);
            if (c.A0 == 0U) {
                c.V0 = a.ReadU32(c.GP + 1000U);
                if ((int)c.V0 >= 0) {
                    c.A0 = a.ReadU32(c.GP + 1040U);
                    c.V1 = 2148139008U;
                    c.V1 = a.ReadU32(c.V1 + 6728U);
                    c.V0 = c.A0 << 5;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.GP + 1020U, c.V1);
                    c.V0 = (uint)(c.S3 < 2 ? 1 : 0);
                } else {
                    c.A0 = a.ReadU32(c.GP + 1040U);
                    c.V1 = 2148139008U;
                    c.V1 = a.ReadU32(c.V1 + 6728U);
                    c.V0 = c.A0 << 5;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.V1 - c.V0;
                    a.WriteU32(c.GP + 1020U, c.V1);
                    c.V0 = (uint)(c.S3 < 2 ? 1 : 0);
                }
            } else {
                c.V0 = a.ReadU32(c.GP + 1000U);
                if ((int)c.V0 >= 0) {
                    c.V1 = a.ReadU32(c.GP + 1040U);
                    long product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    if (c.A0 != 0U) {
                        if (c.V0 == 2147483648U && c.A0 == 4294967295U) {
                            c.LO = 2147483648U;
                            c.HI = 0U;
                        } else {
                            c.LO = (uint)((int) c.V0 / (int) c.A0);
                            c.HI = (uint)((int) c.V0 % (int) c.A0);
                        }
                    }
                    if (c.A0 == 0U) {
                        Bios.Break(c, m);
                    }
                    c.At = 4294967295U;
                    if (c.A0 != c.At) {
                        c.At = 2147483648U;
                    } else {
                        c.At = 2147483648U;
                        if (c.V0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V0 = c.LO;
                    c.A0 = 2148139008U;
                    c.A0 = a.ReadU32(c.A0 + 6728U);
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int) c.V0 >> 1);
                    c.A0 = c.A0 + c.V0;
                } else {
                    c.V1 = a.ReadU32(c.GP + 1040U);
                    long on = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)on;
                    c.HI = (uint)(on >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    if (c.A0 != 0U) {
                        if (c.V0 == 2147483648U && c.A0 == 4294967295U) {
                            c.LO = 2147483648U;
                            c.HI = 0U;
                        } else {
                            c.LO = (uint)((int) c.V0 / (int) c.A0);
                            c.HI = (uint)((int) c.V0 % (int) c.A0);
                        }
                    }
                    if (c.A0 == 0U) {
                        Bios.Break(c, m);
                    }
                    c.At = 4294967295U;
                    if (c.A0 != c.At) {
                        c.At = 2147483648U;
                    } else {
                        c.At = 2147483648U;
                        if (c.V0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V0 = c.LO;
                    c.A0 = 2148139008U;
                    c.A0 = a.ReadU32(c.A0 + 6728U);
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int) c.V0 >> 1);
                    c.A0 = c.A0 - c.V0;
                }
                a.WriteU32(c.GP + 1020U, c.A0);
                c.V0 = (uint)(c.S3 < 2 ? 1 : 0);
            }
            // Modes 2 and up go straight to the result step, while creating modes pass through
            // three helper checks first.
            if (c.V0 == 0U) {
                goto L6;
            }
            // func_8002BB10 receives the factor from GP+1040. func_8003312C is skipped when bits 3
            // and 4 of the index's first word are both set. Otherwise a zero result from it
            // returns 0.
            c.A0 = a.ReadU32(c.GP + 1040U);
            c.RA = 2147668464U;
            func_8002BB10(c, m);
            c.V0 = 2148139008U;
            c.V0 = a.ReadU32(c.V0 + 3500U);
            c.V1 = a.ReadU32(c.V0 + 72U);
            c.V0 = c.S2 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = 24U;
            c.V0 = c.V0 & 24U;
            if (c.V0 == c.V1) {
                c.A0 = c.S2;
            } else {
                c.A0 = c.S2;
                c.A0 = c.S2;
                c.RA = 2147668516U;
                func_8003312C(c, m);
                if (c.V0 == 0U) {
                    c.A0 = c.S2;
                    goto L5;
                }
                c.A0 = c.S2;
            }
            // S3 ^ 1 < 1 holds only when the mode is 1, so A1 = 1 exactly for mode 1. A zero V0
            // from func_8002F67C returns 0.
            c.A1 = c.S3 ^ 1;
            c.A1 = (uint)(c.A1 < 1 ? 1 : 0);
            c.RA = 2147668536U;
            func_8002F67C(c, m);
            if (c.V0 != 0U) {
                goto L6;
            }
            L5: ;
            c.V0 = 0U;
            goto L7;
            L6: ;
            // Result step: mode 0 sets V0 to 2 and mode 2 sets it to 1, then func_80035A5C is
            // called with the index, and the method returns whatever V0 holds afterwards. Mode 1
            // and modes above 2 return 1 without that call.
            if (c.S3 == 0U) {
                c.V0 = 2U;
            } else {
                c.V0 = 2U;
                if (c.S3 != c.V0) {
                    c.V0 = 1U;
                    goto L7;
                }
                c.V0 = 1U;
            }
            c.A0 = c.S2;
            c.RA = 2147668576U;
            func_80035A5C(c, m);
            L7: ;
            // Shared exit restores S0–S3 and RA and releases the 72-byte frame, with the result
            // left in V0.
            c.RA = a.ReadU32(c.SP + 64U);
            c.S3 = a.ReadU32(c.SP + 60U);
            c.S2 = a.ReadU32(c.SP + 56U);
            c.S1 = a.ReadU32(c.SP + 52U);
            c.S0 = a.ReadU32(c.SP + 48U);
            c.SP = c.SP + 72U;
        }
        
        /// <summary>
        /// Resets shared state before the records above are used: zeroes global words, then passes
        /// seven address, 0, byte-count triples to func_8008F0A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D280(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24U;
            c.A0 = 2148139008U;
            c.A0 = c.A0 + 7384U;
            c.A1 = 0U;
            a.WriteU32(c.SP + 16U, c.RA);
            // Sixteen words are zeroed: GP+1056 through GP+1084, then GP+1092 through GP+1120.
            a.WriteU32(c.GP + 1060U, 0U);
            a.WriteU32(c.GP + 1064U, 0U);
            a.WriteU32(c.GP + 1056U, 0U);
            a.WriteU32(c.GP + 1068U, 0U);
            a.WriteU32(c.GP + 1072U, 0U);
            a.WriteU32(c.GP + 1076U, 0U);
            a.WriteU32(c.GP + 1080U, 0U);
            a.WriteU32(c.GP + 1084U, 0U);
            a.WriteU32(c.GP + 1092U, 0U);
            a.WriteU32(c.GP + 1096U, 0U);
            a.WriteU32(c.GP + 1100U, 0U);
            a.WriteU32(c.GP + 1104U, 0U);
            a.WriteU32(c.GP + 1108U, 0U);
            a.WriteU32(c.GP + 1112U, 0U);
            a.WriteU32(c.GP + 1116U, 0U);
            a.WriteU32(c.GP + 1120U, 0U);
            // The regions run back to back from 0x800A1CD8 (7384): 7384+56 = 7440, +12 = 7452,
            // +512 = 7964, +128 = 8092, +512 = 8604, +536 = 9140, ending at 9676. Changing one
            // size therefore shifts every later start.
            c.A2 = 56U;
            c.RA = 2147668700U;
            func_8008F0A0(c, m);
            c.A0 = 2148139008U;
            c.A0 = c.A0 + 7440U;
            c.A1 = 0U;
            c.A2 = 12U;
            c.RA = 2147668720U;
            func_8008F0A0(c, m);
            c.A0 = 2148139008U;
            c.A0 = c.A0 + 7452U;
            c.A1 = 0U;
            c.A2 = 512U;
            c.RA = 2147668740U;
            func_8008F0A0(c, m);
            c.A0 = 2148139008U;
            c.A0 = c.A0 + 7964U;
            c.A1 = 0U;
            c.A2 = 128U;
            c.RA = 2147668760U;
            func_8008F0A0(c, m);
            c.A0 = 2148139008U;
            c.A0 = c.A0 + 8092U;
            c.A1 = 0U;
            c.A2 = 512U;
            c.RA = 2147668780U;
            func_8008F0A0(c, m);
            c.A0 = 2148139008U;
            c.A0 = c.A0 + 8604U;
            c.A1 = 0U;
            c.A2 = 536U;
            c.RA = 2147668800U;
            func_8008F0A0(c, m);
            c.A0 = 2148139008U;
            c.A0 = c.A0 + 9140U;
            c.A1 = 0U;
            c.A2 = 536U;
            c.RA = 2147668820U;
            func_8008F0A0(c, m);
            c.RA = a.ReadU32(c.SP + 16U);
            c.SP = c.SP + 24U;
        }
        
        /// <summary>
        /// Returns in V0 the base pointer at *(0x800A0DAC)+116 plus the halfword at +12 of index
        /// A0's 16-byte record. Example: base B and halfword 0x40 give B + 0x40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D364(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A1 = 2148139008U;
            c.A1 = a.ReadU32(c.A1 + 3500U);
            c.V0 = a.ReadU32(c.A1 + 112U);
            // Returns 0 when the count at +112 is 0 or the base is 0. It also returns 0 when the
            // index is not below the count, which as an unsigned compare rejects negative indices
            // too.
            if (c.V0 != 0U) {
                c.A2 = a.ReadU32(c.A1 + 116U);
                if (c.A2 == 0U) {
                    c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                } else {
                    c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                    if (c.V0 == 0U) {
                        c.V1 = c.A0 << 4;
                    } else {
                        c.V1 = c.A0 << 4;
                        c.V0 = a.ReadU32(c.A1 + 72U);
                        c.V1 = c.V1 + c.V0;
                        c.V1 = a.ReadU16(c.V1 + 12U);
                        // A halfword of 0xFFFF marks an index with no offset, and such an index
                        // also ends with 0.
                        c.V0 = 65535U;
                        if (c.V1 != c.V0) {
                            c.V0 = c.A2 + c.V1;
                            return;
                        }
                        c.V0 = c.A2 + c.V1;
                    }
                }
            }
            c.V0 = 0U;
        }
    }
}
