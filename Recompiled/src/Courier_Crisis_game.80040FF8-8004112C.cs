/*
 * Tests caller values against a window around an object's position, and builds a transform node
 * for an object. The first three methods run one test: they read the record in A2, take the
 * integer parts of its coordinate words at +64 and +72 after adding T1, and use the byte at +36
 * (cases 0 to 3) to check A3 and T0 against a one-sided bound and a ±66 window. On a hit they
 * write a signed distance to the word at A1 and set V0 to 1; otherwise V0 is 0. They differ only
 * in setup: func_80040FF8 rejects A0 with bits 0x6000 set, func_80040FFC rejects any nonzero A0,
 * and func_80041004 expects A3 already prepared. func_8004112C makes sure the record at A0 has a
 * block at +116, calls func_80076D38 with the record's fields, links pooled 52-byte nodes to the
 * block by 1-based index, and fills a node with RotMatrix and TransMatrix.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        // func_80040FF8 @ 0x80040FF8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040FF8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Only bits 0x2000 and 0x4000 (24576) of A0 matter. If either is set, the method skips
            // the whole test and ends at L_80041E64 with V0 = 0, leaving the word at A1 untouched.
            c.A0 = c.A0 & 24576u;

            if (c.A0 != 0)
            {
                // The rejected path still leaves A3 as the signed integer part of V1, but it
                // performs no memory reads or writes.
                c.A3 = (uint)((int)c.V1 >> 16);
            }
            else
            {
                c.A3 = (uint)((int)c.V1 >> 16);
                // The word at A2+116 points to a block whose signed halfwords at +4 (T3) and +8
                // (T2) are the reference values for the distance: T2 in cases 0 and 2, T3 in cases
                // 1 and 3.
                c.V0 = mem.ReadU32(c.A2 + 116u);
                c.V1 = mem.ReadU32(c.A2 + 64u);
                c.T3 = (uint)(short)mem.ReadU16(c.V0 + 4u);
                c.T2 = (uint)(short)mem.ReadU16(c.V0 + 8u);
                c.V0 = mem.ReadU32(c.A2 + 72u);
                // The byte at A2+36 selects the case. Values 0 to 3 each have a branch, and any
                // larger value falls through to a plain return of 0.
                c.A0 = mem.ReadU8(c.A2 + 36u);
                // Both coordinate words are offset by T1 before the arithmetic shift keeps their
                // integer part. For example, 0x00058000 + 0x00008000 = 0x00060000 gives 6. The
                // shift is signed, so negative positions stay negative.
                c.V1 = c.V1 + c.T1;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.V0 + c.T1;

                if (c.A0 != 0)
                {
                    c.A2 = (uint)((int)c.V0 >> 16);
                }
                else
                {
                    c.A2 = (uint)((int)c.V0 >> 16);
                    // Case 0 needs A3 <= A2 (the shifted +72 value) and T0 within V1 ± 66
                    // inclusive. With V1 = 100, any T0 from 34 to 166 passes the window.
                    c.V0 = ((int)c.A2 < (int)c.A3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 - 66u;
                    c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 + 66u;
                    c.V0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                    // Passing V1 + 66 is a miss. V0 holds the distance briefly, but L_80041E64
                    // replaces it with 0 and nothing is written to A1.
                    if (c.V0 != 0)
                    {
                        c.V0 = c.T2 - c.A3;
                        goto L_80041E64;
                    }
                    c.V0 = c.T2 - c.A3;
                    // On a hit, the signed distance T2 - A3 is stored as a full word at A1 (for
                    // example T2 = 40 and A3 = 25 give 15), and L_80041ECC sets V0 = 1.
                    mem.WriteU32(c.A1, c.V0);
                    goto L_80041ECC;
                }
                // The constants 1, 2 and 3 are loaded into V0 in turn and compared with the case
                // byte. Each load only prepares the next comparison.
                c.V0 = 1u;
                if (c.A0 != c.V0)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    // Case 1 swaps the roles of the axes. T0 must not exceed V1, A3 must lie
                    // within A2 ± 66 inclusive, and the hit distance is T3 - T0.
                    c.V0 = ((int)c.V1 < (int)c.T0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.A2 + 66u;
                    c.V0 = ((int)c.V0 < (int)c.A3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.A2 - 66u;
                    c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.T3 - c.T0;
                        goto L_80041E64;
                    }
                    c.V0 = c.T3 - c.T0;
                    mem.WriteU32(c.A1, c.V0);
                    goto L_80041ECC;
                }
                if (c.A0 != c.V0)
                {
                    c.V0 = 3u;
                }
                else
                {
                    c.V0 = 3u;
                    // Case 2 is case 0 with the bound reversed. A3 must be at least A2, T0 must
                    // lie within V1 ± 66, and the hit distance is A3 - T2.
                    c.V0 = ((int)c.A3 < (int)c.A2) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 - 66u;
                    c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 + 66u;
                    c.V0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.A3 - c.T2;
                        goto L_80041E64;
                    }
                    c.V0 = c.A3 - c.T2;
                    mem.WriteU32(c.A1, c.V0);
                    goto L_80041ECC;
                }
                // A case byte of 4 or more returns 0 here without writing A1.
                if (c.A0 != c.V0)
                {
                    c.V0 = 0u;
                    return;
                }
                c.V0 = 0u;
                // Case 3 reverses case 1. T0 must be at least V1, A3 must lie within A2 ± 66, and
                // the hit distance is T0 - T3.
                c.V0 = ((int)c.T0 < (int)c.V1) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 0u;
                    return;
                }
                c.V0 = 0u;
                c.V0 = c.A2 + 66u;
                c.V0 = ((int)c.V0 < (int)c.A3) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 0u;
                    return;
                }
                c.V0 = 0u;
                c.V0 = c.A2 - 66u;
                c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.T0 - c.T3;
                    goto L_80041E64;
                }
                c.V0 = c.T0 - c.T3;
                mem.WriteU32(c.A1, c.V0);

            // This is the shared hit exit: V0 = 1 tells the caller that the word at A1 now holds
            // the distance.
            L_80041ECC:
                c.V0 = 1u;
                return;
            }

            // The flag rejection and every miss beyond the far edge of a window end here with V0 =
            // 0.
            L_80041E64:
                c.V0 = 0u;
        }

        // func_80040FFC @ 0x80040FFC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040FFC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // Unlike func_80040FF8, A0 is tested as it arrives. Any nonzero value, not just bits
            // 0x6000, skips the test and returns 0 at L_80041E68.
            if (c.A0 != 0)
            {
                c.A3 = (uint)((int)c.V1 >> 16);
            }
            else
            {
                c.A3 = (uint)((int)c.V1 >> 16);
                // From here the reads, the T1 offset, the four cases and the ±66 windows are the
                // same as in func_80040FF8.
                c.V0 = mem.ReadU32(c.A2 + 116u);
                c.V1 = mem.ReadU32(c.A2 + 64u);
                c.T3 = (uint)(short)mem.ReadU16(c.V0 + 4u);
                c.T2 = (uint)(short)mem.ReadU16(c.V0 + 8u);
                c.V0 = mem.ReadU32(c.A2 + 72u);
                c.A0 = mem.ReadU8(c.A2 + 36u);
                c.V1 = c.V1 + c.T1;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.V0 + c.T1;

                if (c.A0 != 0)
                {
                    c.A2 = (uint)((int)c.V0 >> 16);
                }
                else
                {
                    c.A2 = (uint)((int)c.V0 >> 16);
                    // Case 0: A3 must not exceed A2, and T0 must lie within V1 ± 66.
                    c.V0 = ((int)c.A2 < (int)c.A3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 - 66u;
                    c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 + 66u;
                    c.V0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.T2 - c.A3;
                        goto L_80041E68;
                    }
                    c.V0 = c.T2 - c.A3;
                    // A case 0 hit stores T2 - A3 at A1 and returns 1 through L_80041ECC.
                    mem.WriteU32(c.A1, c.V0);
                    goto L_80041ECC;
                }
                c.V0 = 1u;
                if (c.A0 != c.V0)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    // Case 1: T0 must not exceed V1, and A3 must lie within A2 ± 66; the distance
                    // is T3 - T0.
                    c.V0 = ((int)c.V1 < (int)c.T0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.A2 + 66u;
                    c.V0 = ((int)c.V0 < (int)c.A3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.A2 - 66u;
                    c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.T3 - c.T0;
                        goto L_80041E68;
                    }
                    c.V0 = c.T3 - c.T0;
                    mem.WriteU32(c.A1, c.V0);
                    goto L_80041ECC;
                }
                if (c.A0 != c.V0)
                {
                    c.V0 = 3u;
                }
                else
                {
                    c.V0 = 3u;
                    // Case 2: A3 must be at least A2; the distance is A3 - T2.
                    c.V0 = ((int)c.A3 < (int)c.A2) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 - 66u;
                    c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 + 66u;
                    c.V0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.A3 - c.T2;
                        goto L_80041E68;
                    }
                    c.V0 = c.A3 - c.T2;
                    mem.WriteU32(c.A1, c.V0);
                    goto L_80041ECC;
                }
                // Case bytes above 3 return 0 without touching A1.
                if (c.A0 != c.V0)
                {
                    c.V0 = 0u;
                    return;
                }
                c.V0 = 0u;
                // Case 3: T0 must be at least V1; the distance is T0 - T3.
                c.V0 = ((int)c.T0 < (int)c.V1) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 0u;
                    return;
                }
                c.V0 = 0u;
                c.V0 = c.A2 + 66u;
                c.V0 = ((int)c.V0 < (int)c.A3) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 0u;
                    return;
                }
                c.V0 = 0u;
                c.V0 = c.A2 - 66u;
                c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.T0 - c.T3;
                    goto L_80041E68;
                }
                c.V0 = c.T0 - c.T3;
                mem.WriteU32(c.A1, c.V0);

            L_80041ECC:
                c.V0 = 1u;
                return;
            }

            // Nonzero A0 and the beyond-window misses both end here with V0 = 0.
            L_80041E68:
                c.V0 = 0u;
        }

        // func_80041004 @ 0x80041004
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80041004(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            {
                // There is no flag test, and A3 is not derived from V1. The caller must already
                // have A3 set to the integer value being compared, and A0 is overwritten by the
                // case byte at once.
                c.V0 = mem.ReadU32(c.A2 + 116u);
                c.V1 = mem.ReadU32(c.A2 + 64u);
                c.T3 = (uint)(short)mem.ReadU16(c.V0 + 4u);
                c.T2 = (uint)(short)mem.ReadU16(c.V0 + 8u);
                c.V0 = mem.ReadU32(c.A2 + 72u);
                c.A0 = mem.ReadU8(c.A2 + 36u);
                c.V1 = c.V1 + c.T1;
                c.V1 = (uint)((int)c.V1 >> 16);
                // V1 and A2 become the signed integer parts of the +64 and +72 words after adding
                // T1, as in the other two methods.
                c.V0 = c.V0 + c.T1;

                if (c.A0 != 0)
                {
                    c.A2 = (uint)((int)c.V0 >> 16);
                }
                else
                {
                    c.A2 = (uint)((int)c.V0 >> 16);
                    // Case 0 compares against the caller's A3 unchanged: A3 <= A2, and T0 within
                    // V1 ± 66.
                    c.V0 = ((int)c.A2 < (int)c.A3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 - 66u;
                    c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 + 66u;
                    c.V0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.T2 - c.A3;
                        goto L_800411A0;
                    }
                    // The hit distance T2 - A3 also uses the caller's A3 directly.
                    c.V0 = c.T2 - c.A3;
                    mem.WriteU32(c.A1, c.V0);
                    goto L_8004122C;
                }
                c.V0 = 1u;
                if (c.A0 != c.V0)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    // Case 1: T0 <= V1, and A3 within A2 ± 66; the hit writes T3 - T0.
                    c.V0 = ((int)c.V1 < (int)c.T0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.A2 + 66u;
                    c.V0 = ((int)c.V0 < (int)c.A3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.A2 - 66u;
                    c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.T3 - c.T0;
                        goto L_800411A0;
                    }
                    c.V0 = c.T3 - c.T0;
                    mem.WriteU32(c.A1, c.V0);
                    goto L_8004122C;
                }
                if (c.A0 != c.V0)
                {
                    c.V0 = 3u;
                }
                else
                {
                    c.V0 = 3u;
                    // Case 2: A3 >= A2, and T0 within V1 ± 66; the hit writes A3 - T2.
                    c.V0 = ((int)c.A3 < (int)c.A2) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 - 66u;
                    c.V0 = ((int)c.T0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0u;
                        return;
                    }
                    c.V0 = 0u;
                    c.V0 = c.V1 + 66u;
                    c.V0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.A3 - c.T2;
                        goto L_800411A0;
                    }
                    c.V0 = c.A3 - c.T2;
                    mem.WriteU32(c.A1, c.V0);
                    goto L_8004122C;
                }
                if (c.A0 != c.V0)
                {
                    c.V0 = 0u;
                    return;
                }
                c.V0 = 0u;
                // Case 3: T0 >= V1, and A3 within A2 ± 66; the hit writes T0 - T3.
                c.V0 = ((int)c.T0 < (int)c.V1) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 0u;
                    return;
                }
                c.V0 = 0u;
                c.V0 = c.A2 + 66u;
                c.V0 = ((int)c.V0 < (int)c.A3) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = 0u;
                    return;
                }
                c.V0 = 0u;
                c.V0 = c.A2 - 66u;
                c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.T0 - c.T3;
                    goto L_800411A0;
                }
                c.V0 = c.T0 - c.T3;
                mem.WriteU32(c.A1, c.V0);

            // The hit exit reports success with V0 = 1.
            L_8004122C:
                c.V0 = 1u;
                return;
            }

            // L_800411A0 is the miss exit for windows passed on the far side; it returns 0 like
            // the other two methods.
            L_800411A0:
                c.V0 = 0u;
        }

        // func_8004112C @ 0x8004112C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004112C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The 88-byte frame holds S0 at +72, S1 at +76 and RA at +80, restored at L_80042056.
            // Slots +16 to +36 are the stacked arguments of func_80076D38, +40 to +48 the
            // translation vector, +56 to +60 the angle vector, and +64 the popped node pointer.
            c.SP = c.SP - 88u;
            mem.WriteU32(c.SP + 72u, c.S0);
            // S0 keeps the record pointer for the whole method because A0 is reused for call
            // arguments.
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 80u, c.RA);
            mem.WriteU32(c.SP + 76u, c.S1);
            c.V0 = mem.ReadU32(c.S0 + 116u);
            // The block at record+116 is created only once. When the pointer is zero,
            // func_8002B224 is called with the incoming A0 and A1, and its result is stored back.
            if (c.V0 != 0)
            {
                c.S1 = c.A1;
            }
            else
            {
                c.S1 = c.A1;
                c.RA = 0x80041158u;
                func_8002B224(c, m);
                // A zero result is still written to +116, and the method jumps straight to the
                // epilogue. No matrix is built, and the next call tries again.
                if (c.V0 == 0)
                {
                    mem.WriteU32(c.S0 + 116u, c.V0);
                    goto L_80042056;
                }
                mem.WriteU32(c.S0 + 116u, c.V0);
            }
            // The block's halfword at +38 gets the unsigned 16-bit sum of the record's halfwords
            // at +106 and +112. The same sum, sign-extended, is passed on the stack, and shifted
            // right by 4 it becomes the rotation angle.
            c.V0 = mem.ReadU16(c.S0 + 106u);
            c.V1 = mem.ReadU16(c.S0 + 112u);
            c.A0 = mem.ReadU32(c.S0 + 116u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.A0 + 38u, (ushort)c.V0);
            // The word at record+124 is split into its signed upper half (A0) and its low 16 bits
            // (A1) for the call.
            c.A1 = mem.ReadU32(c.S0 + 124u);
            c.V0 = 1u;
            // The stacked arguments are, in order: 1, the coordinate words at +64, +68 and +72,
            // the sign-extended angle sum, and the block pointer.
            mem.WriteU32(c.SP + 16u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 64u);
            mem.WriteU32(c.SP + 20u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 68u);
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 72u);
            mem.WriteU32(c.SP + 28u, c.V0);
            c.V0 = mem.ReadU16(c.S0 + 106u);
            c.V1 = mem.ReadU16(c.S0 + 112u);
            // Shifting left, then arithmetically right, by 16 sign-extends the low half of the
            // incoming A1; for example, 0x0001FFFF becomes -1.
            c.A3 = c.S1 << 16;
            c.A2 = 1152u;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 32u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 116u);
            c.A3 = (uint)((int)c.A3 >> 16);
            c.A0 = (uint)((int)c.A1 >> 16);
            c.A1 = c.A1 & 65535u;
            mem.WriteU32(c.SP + 36u, c.V0);
            // A2 is fixed at 1152 for this call.
            c.RA = 0x800411DCu;
            func_80076D38(c, m);
            c.V0 = mem.ReadU32(c.S0 + 116u);
            c.V0 = mem.ReadU16(c.V0 + 2u);
            c.V1 = mem.ReadU32(c.S0 + 116u);
            // Only the low 12 bits of the block's halfword at +2 are kept in record+92; for
            // example, 0x1ABC stores 0xABC.
            c.V0 = c.V0 & 4095u;
            mem.WriteU16(c.S0 + 92u, (ushort)c.V0);
            // The block's halfword at +50 is a 1-based node index, with 0 meaning no node yet.
            // When it is zero, a node is taken and set up; otherwise the stored index is turned
            // back into a pointer.
            c.V0 = mem.ReadU16(c.V1 + 50u);
            if (c.V0 == 0)
            {
                // The word at 0x800A0000 + 5988 heads a free list of 52-byte nodes linked through
                // their first word. Popping makes the node's first word the new head and
                // decrements the counter at 0x800A0000 + 6312.
                c.A0 = 0x800A0000u;
                c.A0 = mem.ReadU32(c.A0 + 5988u);
                if (c.A0 != 0)
                {
                    c.V1 = mem.ReadU32(c.A0);
                    c.V0 = 0x800A0000u;
                    c.V0 = mem.ReadU32(c.V0 + 6312u);
                    mem.WriteU32(c.SP + 64u, c.A0);
                    c.V0 = c.V0 - 1u;
                    c.At = 0x800A0000u;
                    mem.WriteU32(c.At + 5988u, c.V1);
                    c.At = 0x800A0000u;
                    mem.WriteU32(c.At + 6312u, c.V0);
                    // All 13 words (52 bytes) of the popped node are cleared, with the pointer
                    // re-read from SP+64 before each store.
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 4u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 8u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 12u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 16u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 20u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 24u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 28u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 32u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 36u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 40u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 44u, 0u);
                    c.T0 = mem.ReadU32(c.SP + 64u);
                    mem.WriteU32(c.T0 + 48u, 0u);
                }
                else
                {
                    // When the free list is empty, func_8008F010 is called with A1 = 1 and the
                    // address 0x800F0000 - 28352 instead of popping.
                    c.A0 = 0x800F0000u;
                    c.A0 = c.A0 - 28352u;
                    c.A1 = 1u;
                    c.RA = 0x800412F0u;
                    func_8008F010(c, m);
                }
                // S1 is read back from SP+64 and becomes the target node for RotMatrix and
                // TransMatrix.
                c.S1 = mem.ReadU32(c.SP + 64u);
                c.A0 = mem.ReadU32(c.S0 + 116u);
                if (c.S1 == 0)
                {
                    c.V1 = 0xC4EC0000u;
                }
                else
                {
                    // This converts the pointer to an index. The offset from the pool base at
                    // 0x800A0000 + 5260 is multiplied by 0xC4EC4EC5, the inverse of 13 modulo
                    // 2^32, then shifted right by 2, which divides a multiple of 52 by 52. For
                    // example, offset 104 gives 8, then 2, and 3 is stored.
                    c.V1 = 0xC4EC0000u;
                    c.V0 = 0x800A0000u;
                    c.V0 = mem.ReadU32(c.V0 + 5260u);
                    c.V1 = c.V1 | 20165u;
                    c.V0 = c.S1 - c.V0;
                    long __mul22 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)__mul22;
                    c.HI = (uint)(__mul22 >> 32);
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.T0 >> 2);
                    c.V0 = c.V0 + 1u;
                    mem.WriteU16(c.A0 + 50u, (ushort)c.V0);
                    goto L_800412C4;
                }
                // A null node stores index 0 in the block.
                mem.WriteU16(c.A0 + 50u, (ushort)0);
            L_800412C4:
                c.V0 = 96u;
                mem.WriteU8(c.S1 + 33u, (byte)c.V0);
                // A nonzero count at record+132 asks for a second node, taken from the same free
                // list in the same way.
                c.V0 = mem.ReadU32(c.S0 + 132u);
                if (c.V0 != 0)
                {
                    c.A0 = 0x800A0000u;
                    c.A0 = mem.ReadU32(c.A0 + 5988u);
                    if (c.A0 != 0)
                    {
                        c.V1 = mem.ReadU32(c.A0);
                        c.V0 = 0x800A0000u;
                        c.V0 = mem.ReadU32(c.V0 + 6312u);
                        mem.WriteU32(c.SP + 64u, c.A0);
                        c.V0 = c.V0 - 1u;
                        c.At = 0x800A0000u;
                        mem.WriteU32(c.At + 5988u, c.V1);
                        c.At = 0x800A0000u;
                        mem.WriteU32(c.At + 6312u, c.V0);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 4u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 8u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 12u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 16u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 20u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 24u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 28u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 32u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 36u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 40u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 44u, 0u);
                        c.T0 = mem.ReadU32(c.SP + 64u);
                        mem.WriteU32(c.T0 + 48u, 0u);
                    }
                    else
                    {
                        c.A0 = 0x800F0000u;
                        c.A0 = c.A0 - 28352u;
                        c.A1 = 1u;
                        c.RA = 0x80041430u;
                        func_8008F010(c, m);
                    }
                    // If the second node exists, its 1-based index goes into the first node's
                    // halfword at +34. The second node's word at +40 gets the record pointer, and
                    // its word at +8 gets the +132 count minus one.
                    c.A0 = mem.ReadU32(c.SP + 64u);
                    if (c.A0 == 0)
                    {
                        c.V1 = 0xC4EC0000u;
                    }
                    else
                    {
                        c.V1 = 0xC4EC0000u;
                        c.V0 = 0x800A0000u;
                        c.V0 = mem.ReadU32(c.V0 + 5260u);
                        c.V1 = c.V1 | 20165u;
                        c.V0 = c.A0 - c.V0;
                        long __mul34 = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)__mul34;
                        c.HI = (uint)(__mul34 >> 32);
                        c.T0 = c.LO;
                        c.V0 = (uint)((int)c.T0 >> 2);
                        c.V0 = c.V0 + 1u;
                        mem.WriteU16(c.S1 + 34u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.S0 + 132u);
                        mem.WriteU32(c.A0 + 40u, c.S0);
                        c.V0 = c.V0 - 1u;
                        mem.WriteU32(c.A0 + 8u, c.V0);
                    }
                }
            }
            else
            {
                // This converts the index to a pointer. The stored index minus 1, taken as 16
                // bits, must be at most 32767, or S1 becomes 0.
                c.V0 = c.V0 - 1u;
                c.A0 = c.V0 & 65535u;
                c.V0 = 32767u;
                c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.S1 = 0u;
                }
                else
                {
                    c.S1 = 0u;
                    // The shifts and adds form ((i*3)*4 + i)*4 = 52*i, so a stored 3 gives i = 2
                    // and S1 = base + 104.
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 0x800A0000u;
                    c.V1 = mem.ReadU32(c.V1 + 5260u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S1 = c.V1 + c.V0;
                }
            }
            // SP+56 holds a three-halfword angle vector of 0, (sum of +106 and +112) >> 4, and 0.
            // For example, a sum of 1600 gives 100 in the middle component.
            mem.WriteU16(c.SP + 56u, (ushort)0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 106u);
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 112u);
            c.A0 = c.SP + 56u;
            c.A1 = c.S1;
            mem.WriteU16(c.SP + 60u, (ushort)0);
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 4);
            mem.WriteU16(c.SP + 58u, (ushort)c.V0);
            c.RA = 0x800414D8u;
            // RotMatrix fills the rotation part of the node at S1 from that angle vector.
            RotMatrix(c, m);
            // On the little-endian PlayStation, the halfwords at +66, +70 and +74 are the upper
            // halves, and so the integer parts, of the words at +64, +68 and +72. They are
            // sign-extended into a three-word vector at SP+40.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 66u);
            mem.WriteU32(c.SP + 40u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 70u);
            mem.WriteU32(c.SP + 44u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 74u);
            c.A0 = c.S1;
            c.A1 = c.SP + 40u;
            mem.WriteU32(c.SP + 48u, c.V0);
            c.RA = 0x80041504u;
            // TransMatrix writes that vector into the node's translation.
            TransMatrix(c, m);
            // The node index is written to block+50 again, computed the same way as above. A node
            // found from a stored index writes back the same value, and a null S1 stores 0.
            c.A0 = mem.ReadU32(c.S0 + 116u);
            if (c.S1 == 0)
            {
                c.V1 = 0xC4EC0000u;
            }
            else
            {
                c.V1 = 0xC4EC0000u;
                c.V0 = 0x800A0000u;
                c.V0 = mem.ReadU32(c.V0 + 5260u);
                c.V1 = c.V1 | 20165u;
                c.V0 = c.S1 - c.V0;
                long __mul = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)__mul;
                c.HI = (uint)(__mul >> 32);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 2);
                c.V0 = c.V0 + 1u;
                mem.WriteU16(c.A0 + 50u, (ushort)c.V0);
                goto L_80042056;
            }
            mem.WriteU16(c.A0 + 50u, (ushort)0);
        // The epilogue restores RA, S1 and S0 from the frame and releases the 88 bytes.
        L_80042056:
            c.RA = mem.ReadU32(c.SP + 80u);
            c.S1 = mem.ReadU32(c.SP + 76u);
            c.S0 = mem.ReadU32(c.SP + 72u);
            c.SP = c.SP + 88u;
        }
    }
}
