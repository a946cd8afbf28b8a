/*
 * Pairwise tests between two objects passed by address in A0 and A1. In each object, the word at
 * +16 points to a word holding the address of a shape record, and that record has four 8-byte
 * entries starting at +4, +12, +20 and +28, each with signed 16-bit values at +0 and +4. Every
 * method takes its arguments in A0–A3 and leaves its result in V0. The methods that make calls
 * first spill RA and the S registers they use into a frame below SP, then reload them at a shared
 * exit label. func_80079D60 and func_80079EDC run the same eight-call sequence through
 * func_8004F690, func_8007A044 and func_8007A4E4 compare 16-bit values directly, and func_8007A2C8
 * and func_8007A3D8 choose a test by the byte at +20 of the second object and may call follow-up
 * routines when it passes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Returns a 0/1 result in V0 for the objects in A0 and A1. When the byte at A1+20 is
        /// neither 2 nor 3, it returns 1 if A1's shape-record address equals the word at
        /// 0x800BFA58; otherwise it returns 1 or 0 by whether func_800794DC returns nonzero. For
        /// types 2 and 3 it returns 1 only if all eight func_8004F690 calls return zero, and it
        /// stops at the first nonzero one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80079D60(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation makes it
            // throw InvalidCastException.
            var mem = (PSMemory)m;
            // Reserve a 40-byte frame; the six saved registers fill +16 to +39 and are reloaded
            // from the same slots before SP is restored at L0.
            c.SP -= 40;
            mem.WriteU32(c.SP + 36, c.RA);
            mem.WriteU32(c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU8(c.A1 + 20);
            // Subtracting 2 and comparing unsigned folds 2 <= type <= 3 into one compare: type 2
            // gives 0 and type 3 gives 1, both below 2, while type 0 or 1 wraps to a huge value
            // and type 4 gives 2, so V0 ends at 1 only for types 2 and 3.
            c.V0 -= 2u;
            c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
            if (c.V0 == 0)
            {
                // Load A1's shape-record address through the pointer at +16 and compare it with
                // the word at 0x800BFA58 (0x800C0000 - 0x5A8).
                c.V0 = mem.ReadU32(c.A1 + 16);
                c.V1 = 0x800C0000;
                c.V1 = mem.ReadU32(c.V1 - 0x5a8);
                c.V0 = mem.ReadU32(c.V0);
                // A match needs no further test: S0 is cleared here only to be set to 1 after the
                // else block, so the method returns 1.
                if (c.V1 == c.V0)
                {
                    c.S0 = 0;
                }
                else
                {
                    c.S0 = 0;
                    // A0 and A1 still hold the caller's arguments, so func_800794DC receives the
                    // same pair of objects.
                    c.RA = 0x80079DB8;
                    func_800794DC(c, m);
                    // A zero result returns 0 at once; any nonzero result falls through and is
                    // normalised to 1.
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S0;
                        goto L0;
                    }

                    c.V0 = c.S0;
                }

                c.S0 = 1u;
                c.V0 = c.S0;
            }
            else
            {
                // Types 2 and 3: S0 becomes A0's shape record and S4 becomes A1's, each reached
                // through its object's word at +16.
                c.V0 = mem.ReadU32(c.A0 + 16);
                c.V1 = mem.ReadU32(c.A1 + 16);
                c.S0 = mem.ReadU32(c.V0);
                c.S4 = mem.ReadU32(c.V1);
                // S3 and S2 keep each record's first entry (+4) for the whole sequence, because
                // the first four calls pass A1's first entry and the last four pass A0's; S0 and
                // S1 are reused to walk the other offsets.
                c.S3 = c.S0 + 4;
                c.A0 = c.S3;
                c.S1 = c.S0 + 12;
                c.A1 = c.S1;
                c.S2 = c.S4 + 4;
                c.A2 = c.S2;
                c.RA = 0x80079DF8;
                // The first pass walks A0's entries around the cycle +4, +12, +28, +20 and back to
                // +4, giving func_8004F690 each consecutive pair in A0/A1 with A1's first entry in
                // A2.
                func_8004F690(c, m);
                // Any nonzero result ends the test with 0; only a zero lets the next pair be
                // tried.
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = 0;
                    c.A0 = c.S1;
                    c.S1 = c.S0 + 28;
                    c.A1 = c.S1;
                    c.A2 = c.S2;
                    c.RA = 0x80079E14;
                    func_8004F690(c, m);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0;
                    }
                    else
                    {
                        c.V0 = 0;
                        c.A0 = c.S1;
                        // S0 moves to the +20 entry; it is passed again as the start of the fourth
                        // pair, which closes the cycle back to +4 held in S3.
                        c.S0 = c.S0 + 20;
                        c.A1 = c.S0;
                        c.A2 = c.S2;
                        c.RA = 0x80079E30;
                        func_8004F690(c, m);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                        }
                        else
                        {
                            c.V0 = 0;
                            c.A0 = c.S0;
                            c.A1 = c.S3;
                            c.A2 = c.S2;
                            c.RA = 0x80079E48;
                            func_8004F690(c, m);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0;
                            }
                            else
                            {
                                c.V0 = 0;
                                // The second pass swaps roles: A1's entries are walked in the same
                                // +4, +12, +28, +20 cycle with A0's first entry (S3) in A2.
                                c.A0 = c.S2;
                                c.S0 = c.S4 + 12;
                                c.A1 = c.S0;
                                c.A2 = c.S3;
                                c.RA = 0x80079E64;
                                func_8004F690(c, m);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0;
                                }
                                else
                                {
                                    c.V0 = 0;
                                    c.A0 = c.S0;
                                    c.S0 = c.S4 + 28;
                                    c.A1 = c.S0;
                                    c.A2 = c.S3;
                                    c.RA = 0x80079E80;
                                    func_8004F690(c, m);
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = 0;
                                    }
                                    else
                                    {
                                        c.V0 = 0;
                                        c.A0 = c.S0;
                                        c.S0 = c.S4 + 20;
                                        c.A1 = c.S0;
                                        c.A2 = c.S3;
                                        c.RA = 0x80079E9C;
                                        func_8004F690(c, m);
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = 0;
                                        }
                                        else
                                        {
                                            c.V0 = 0;
                                            c.A0 = c.S0;
                                            c.A1 = c.S2;
                                            c.A2 = c.S3;
                                            c.RA = 0x80079EB4;
                                            func_8004F690(c, m);
                                            // V0 < 1 turns the last result into 1 when it was zero
                                            // and 0 otherwise, so the method returns 1 only after
                                            // all eight calls returned zero.
                                            c.V0 = (uint)((c.V0 < 1) ? 1 : 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Shared exit: every path arrives here with its result already in V0, and the saved
            // registers and SP are put back.
            L0:
            c.RA = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 40;
        }

        /// <summary>
        /// Returns 1 in V0 when A1's shape-record address equals the word at 0x800E90FC. Otherwise
        /// it runs the same eight func_8004F690 calls as the type 2/3 branch of func_80079D60 and
        /// returns 1 only if each returns zero. No type byte is checked first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80079EDC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // 48-byte frame holding RA and S0–S6, reloaded at L0.
            c.SP -= 48;
            mem.WriteU32(c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 40, c.S6);
            mem.WriteU32(c.SP + 36, c.S5);
            mem.WriteU32(c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU32(c.A1 + 16);
            c.V1 = 0x800F0000;
            c.V1 = mem.ReadU32(c.V1 - 0x6f04);
            // S5 is A1's shape-record address; it is compared with the word at 0x800E90FC
            // (0x800F0000 - 0x6F04).
            c.S5 = mem.ReadU32(c.V0);
            if (c.V1 == c.S5)
            {
                // A match skips every call: S6 is set to 1 after the else block and returned.
                c.S6 = 0;
            }
            else
            {
                c.S6 = 0u;
                // S1 becomes A0's record and S4 copies S5, so both name A1's record; S3 and S2
                // hold the +4 entries of A1's and A0's records for the later calls.
                c.V0 = mem.ReadU32(c.A0 + 16);
                c.S1 = mem.ReadU32(c.V0);
                c.S4 = c.S5;
                c.S3 = c.S4 + 4;
                c.A2 = c.S3;
                c.S2 = c.S1 + 4;
                c.A0 = c.S2;
                c.S0 = c.S1 + 12;
                c.A1 = c.S0;
                c.RA = 0x80079F48;
                // Pairs from A0's record (+4 to +12, +12 to +28, +28 to +20, +20 to +4) are each
                // tested against A1's first entry in A2; the first nonzero result yields 0.
                func_8004F690(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = 0;
                    c.A0 = c.S0;
                    c.S0 = c.S1 + 28;
                    c.A1 = c.S0;
                    c.A2 = c.S3;
                    c.RA = 0x80079F64;
                    func_8004F690(c, m);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0;
                    }
                    else
                    {
                        c.V0 = 0;
                        c.A0 = c.S0;
                        c.S0 = c.S1 + 20;
                        c.A1 = c.S0;
                        c.A2 = c.S3;
                        c.RA = 0x80079F80;
                        func_8004F690(c, m);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                        }
                        else
                        {
                            c.V0 = 0;
                            c.A0 = c.S0;
                            c.A1 = c.S2;
                            c.A2 = c.S3;
                            c.RA = 0x80079F98;
                            func_8004F690(c, m);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0;
                            }
                            else
                            {
                                c.V0 = 0;
                                // The second half walks A1's record in the same order with A0's
                                // first entry (S2) in A2.
                                c.A0 = c.S3;
                                c.S0 = c.S4 + 12;
                                c.A1 = c.S0;
                                c.A2 = c.S2;
                                c.RA = 0x80079FB4;
                                func_8004F690(c, m);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0;
                                }
                                else
                                {
                                    c.V0 = 0;
                                    c.A0 = c.S0;
                                    c.S0 = c.S4 + 28;
                                    c.A1 = c.S0;
                                    c.A2 = c.S2;
                                    c.RA = 0x80079FD0;
                                    func_8004F690(c, m);
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = 0;
                                    }
                                    else
                                    {
                                        c.V0 = 0;
                                        c.A0 = c.S0;
                                        // S5 + 20 is the same address as S4 + 20, since S4 was
                                        // copied from S5.
                                        c.S0 = c.S5 + 20;
                                        c.A1 = c.S0;
                                        c.A2 = c.S2;
                                        c.RA = 0x80079FEC;
                                        func_8004F690(c, m);
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = 0;
                                        }
                                        else
                                        {
                                            c.V0 = 0;
                                            c.A0 = c.S0;
                                            c.A1 = c.S3;
                                            c.A2 = c.S2;
                                            c.RA = 0x8007A004;
                                            func_8004F690(c, m);
                                            // A last result of zero gives 1 and anything else
                                            // gives 0; the check below uses this flag to return 0
                                            // or fall through to return 1.
                                            c.V0 = (uint)((c.V0 < 1) ? 1 : 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // A failed sequence returns S6, which is still 0; a passing one falls through to
                // set S6 to 1.
                if (c.V0 == 0)
                {
                    c.V0 = c.S6;
                    goto L0;
                }

                c.V0 = c.S6;
            }

            c.S6 = 1u;
            c.V0 = c.S6;
            L0:
            c.RA = mem.ReadU32(c.SP + 44);
            c.S6 = mem.ReadU32(c.SP + 40);
            c.S5 = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 48;
        }

        /// <summary>
        /// Returns 1 in V0 if the four entries of A0's shape record overlap, on both 16-bit values,
        /// the range spanned by the two points at A2 and A3. It returns 0 if all four entries lie
        /// strictly below the smaller bound or strictly above the larger bound on either value, so
        /// an entry equal to a bound counts as overlapping. The incoming A1 is overwritten before
        /// use, and the method makes no calls and touches no stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A044(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0 + 16);
            // T0 and A1 take the first values at A2 and A3, sign-extended from 16 bits so the
            // comparisons below are signed.
            c.T0 = (uint)(short)mem.ReadU16(c.A2);
            c.A1 = (uint)(short)mem.ReadU16(c.A3);
            c.V1 = mem.ReadU32(c.V0);
            // This compare picks the lower bound: if A3's value is smaller it is checked first
            // against all entries, otherwise A2's is.
            c.V0 = (uint)((int)c.A1 < (int)c.T0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = c.V1 + 4;
            }
            else
            {
                c.A0 = c.V1 + 4;
                // A2's value is the lower bound here. The method returns 0 only if every entry's
                // first value, read in the order +4, +12, +28, +20, is below it, and the first
                // entry not below it ends the scan.
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 4);
                c.V0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 12);
                    c.V0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 28);
                        c.V0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 20);
                            c.V0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0;
                                return;
                            }

                            c.V0 = 0;
                        }
                    }
                }

                // Set up the upper-bound test at L0: V1 holds A3's value, the larger one, and V0
                // says whether the first entry lies above it.
                c.V0 = (uint)(short)mem.ReadU16(c.A0);
                c.V1 = (uint)(short)mem.ReadU16(c.A3);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                goto L0;
            }

            // Mirror of the branch above, with A3's value, now the smaller, as the lower bound.
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 4);
            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 12);
                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 28);
                    c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 20);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            return;
                        }

                        c.V0 = 0;
                    }
                }
            }

            // The upper bound here is A2's value, left in V1 for the shared test at L0.
            c.V0 = (uint)(short)mem.ReadU16(c.A0);
            c.V1 = (uint)(short)mem.ReadU16(c.A2);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            // Returns 0 when every entry's first value is strictly greater than the upper bound in
            // V1. Example: bounds 10 and 30 with entry values 35, 40, 31, 50 return 0, while 35,
            // 40, 30, 50 continue because 30 is not above 30.
            L0:
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 24);
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 16);
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            return;
                        }

                        c.V0 = 0;
                    }
                }
            }

            // The same range test runs on the second values, at +4 of each point and each entry;
            // A1 takes A2's second value and V1 takes A3's.
            c.A1 = (uint)(short)mem.ReadU16(c.A2 + 4);
            c.V1 = (uint)(short)mem.ReadU16(c.A3 + 4);
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            // If A3's second value is not below A2's, A2's becomes the lower bound and A3's the
            // upper.
            if (c.V0 == 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4);
                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 12);
                    c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 28);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 20);
                            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0;
                                return;
                            }

                            c.V0 = 0;
                        }
                    }
                }

                // Upper-bound scan: the first entry whose second value is not above A3's value
                // proves overlap on both values and returns 1; only if all four are above does the
                // code below return 0.
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4);
                c.A3 = (uint)(short)mem.ReadU16(c.A3 + 4);
                c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    return;
                }

                c.V0 = 1;
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 12);
                c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    return;
                }

                c.V0 = 1;
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 28);
                c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    // The +28 entry is not above the bound, so jump to L1, which returns 1.
                    goto L1;
                }

                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 20);
                c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
            }
            else
            {
                // A3's second value is the smaller here, so it is the lower bound and A2's is the
                // upper.
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 12);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 28);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 20);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0;
                                return;
                            }

                            c.V0 = 0;
                        }
                    }
                }

                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4);
                c.A2 = (uint)(short)mem.ReadU16(c.A2 + 4);
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    return;
                }

                c.V0 = 1;
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 12);
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    return;
                }

                c.V0 = 1;
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 28);
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    return;
                }

                c.V0 = 1;
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 20);
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
            }

            // V0 is 1 here only when the +20 entry is also above the upper bound, meaning all four
            // are, so the result is 0.
            if (c.V0 != 0)
            {
                c.V0 = 0;
                return;
            }

            c.V0 = 0;
            // L1 returns 1: both value ranges overlap.
            L1:
            c.V0 = 1;
        }

        /// <summary>
        /// Dispatches on the byte at A1+20. For type 5 where both records carry 1155 in the low 12
        /// bits of the halfword at +2, it calls func_80079890 with the objects swapped; if that
        /// returns nonzero, it calls func_8003CFA0 on the two records, and this path returns 0
        /// either way. Type 6 returns 1 after calling func_800551E4 when func_80079890 passes, and
        /// 0 otherwise. Every other case, including type 5 without matching codes, returns what
        /// func_8007955C leaves in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A2C8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 32;
            // S0 is saved before it is overwritten with A1; from here S0 holds the second object
            // and S1 the first across calls, since the A registers are reused as call arguments.
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            c.V1 = mem.ReadU8(c.S0 + 20);
            c.V0 = 5;
            if (c.V1 != c.V0)
            {
                c.S1 = c.A0;
            }
            else
            {
                c.S1 = c.A0;
                c.V0 = mem.ReadU32(c.S0 + 16);
                c.V0 = mem.ReadU32(c.V0);
                c.V0 = mem.ReadU16(c.V0 + 2);
                // These are the low 12 bits of the halfword at +2 of A1's record; the special path
                // needs them to equal 1155 and needs A0's record to hold the same value.
                c.V1 = c.V0 & 4095u;
                c.V0 = 1155;
                if (c.V1 == c.V0)
                {
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V0 = mem.ReadU32(c.V0);
                    c.V0 = mem.ReadU16(c.V0 + 2);
                    c.V0 = c.V0 & 4095u;
                    // If A0's code differs, control falls out with V1 reloaded to the type byte,
                    // 5, which takes the func_8007955C path below.
                    if (c.V0 != c.V1)
                    {
                        c.A0 = c.S0;
                    }
                    else
                    {
                        // func_80079890 gets the second object in A0 and the first in A1.
                        c.A0 = c.S0;
                        c.A1 = c.S1;
                        c.RA = 0x8007A340;
                        func_80079890(c, m);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0;
                            goto L0;
                        }

                        c.V0 = 0;
                        // func_8003CFA0 receives the first object's record in A0 and the second's
                        // in A1.
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V1 = mem.ReadU32(c.S0 + 16);
                        c.A0 = mem.ReadU32(c.V0);
                        c.A1 = mem.ReadU32(c.V1);
                        c.RA = 0x8007A360;
                        func_8003CFA0(c, m);
                        c.V0 = 0;
                        goto L0;
                    }
                }

                // The type byte is reloaded because V1 was overwritten by the code check; it is 5
                // again, so the type-6 test below fails.
                c.V1 = mem.ReadU8(c.S0 + 20);
            }

            c.V0 = 6;
            // Any type other than 6 passes the original order (first object in A0, second in A1)
            // to func_8007955C and returns its V0 unchanged.
            if (c.V1 == c.V0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.RA = 0x8007A380;
                func_8007955C(c, m);
                goto L0;
            }

            // Type 6 calls func_80079890 with the objects swapped. On a nonzero result,
            // func_800551E4 receives the second object's record in A0 and the first's in A1, the
            // reverse of func_8003CFA0's order, and the method returns 1.
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 0x8007A394;
            func_80079890(c, m);
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.S0 + 16);
                c.V1 = mem.ReadU32(c.S1 + 16);
                c.A0 = mem.ReadU32(c.V0);
                c.A1 = mem.ReadU32(c.V1);
                c.RA = 0x8007A3B4;
                func_800551E4(c, m);
                c.V0 = 1;
            }
            else
            {
                c.V0 = 0;
            }

            // The common exit restores RA, S0 and S1 and frees the 32-byte frame.
            L0:
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        /// <summary>
        /// Uses the same dispatch as func_8007A2C8, including the type-5 path through func_80079890
        /// and func_8003CFA0, but every other test is func_8007A044 on the first object, with the
        /// caller's A2 and A3 passed through. For type 6, a nonzero result also calls func_800551E4
        /// on the second and first records and returns 1; for other types, func_8007A044's result
        /// is returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A3D8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 32;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            c.V1 = mem.ReadU8(c.S0 + 20);
            c.V0 = 5;
            if (c.V1 != c.V0)
            {
                c.S1 = c.A0;
            }
            else
            {
                c.S1 = c.A0;
                c.V0 = mem.ReadU32(c.S0 + 16);
                c.V0 = mem.ReadU32(c.V0);
                c.V0 = mem.ReadU16(c.V0 + 2);
                c.V1 = c.V0 & 4095u;
                c.V0 = 1155;
                if (c.V1 == c.V0)
                {
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V0 = mem.ReadU32(c.V0);
                    c.V0 = mem.ReadU16(c.V0 + 2);
                    c.V0 = c.V0 & 4095u;
                    if (c.V0 != c.V1)
                    {
                        c.A0 = c.S0;
                    }
                    else
                    {
                        c.A0 = c.S0;
                        c.A1 = c.S1;
                        c.RA = 0x8007A450;
                        func_80079890(c, m);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0;
                            goto L0;
                        }

                        c.V0 = 0;
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V1 = mem.ReadU32(c.S0 + 16);
                        c.A0 = mem.ReadU32(c.V0);
                        c.A1 = mem.ReadU32(c.V1);
                        c.RA = 0x8007A470;
                        func_8003CFA0(c, m);
                        c.V0 = 0;
                        goto L0;
                    }
                }

                c.V1 = mem.ReadU8(c.S0 + 20);
            }

            c.V0 = 6;
            if (c.V1 == c.V0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.RA = 0x8007A490;
                // A2 and A3 are never written in this method, so func_8007A044 sees the caller's
                // two points.
                func_8007A044(c, m);
                goto L0;
            }

            // A0 still holds the first object from the branch above, so only A1 needs setting.
            c.A1 = c.S0;
            c.RA = 0x8007A4A0;
            func_8007A044(c, m);
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.S0 + 16);
                c.V1 = mem.ReadU32(c.S1 + 16);
                c.A0 = mem.ReadU32(c.V0);
                c.A1 = mem.ReadU32(c.V1);
                c.RA = 0x8007A4C0;
                func_800551E4(c, m);
                c.V0 = 1;
            }
            else
            {
                c.V0 = 0;
            }

            L0:
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        /// <summary>
        /// Returns 0 in V0 when the +4 and +28 entries of A1's record both lie beyond a range taken
        /// from the same two entries of A0's record, shrunk inward by 3 at each end, on either
        /// 16-bit value; otherwise it returns 1. No calls are made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007A4E4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0 + 16);
            c.V1 = mem.ReadU32(c.A1 + 16);
            // V0 is A0's record (R), and two lines on, A0 becomes A1's record (Q); A2 and A3 point
            // at each record's +4 entry.
            c.V0 = mem.ReadU32(c.V0);
            c.SP -= 32;
            c.A0 = mem.ReadU32(c.V1);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 4);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 28);
            c.A2 = c.V0 + 4;
            c.A3 = c.A0 + 4;
            c.V0 = c.V1;
            // Order the first values of R's +4 and +28 entries: on either path A1 ends with the
            // larger and T1 with the smaller.
            c.V1 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            if (c.V1 == 0)
            {
                c.A0 = c.A1;
            }
            else
            {
                c.A0 = c.A1;
                c.T1 = c.V0;
                goto L0;
            }

            c.T1 = c.A0;
            c.A1 = c.V0;
            L0:
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 4);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 28);
            c.A0 = c.V0;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            // The same ordering for the second values at +8 and +32 leaves A2 with the larger and
            // T0 with the smaller.
            if (c.V0 == 0)
            {
                c.A2 = c.V1;
            }
            else
            {
                c.A2 = c.V1;
                c.T0 = c.A0;
                goto L1;
            }

            c.T0 = c.A2;
            c.A2 = c.A0;
            L1:
            c.V1 = (uint)(short)mem.ReadU16(c.A3);
            // Shifting left 16 and then arithmetic right 16 sign-extends the low half, which
            // leaves an already sign-extended value unchanged; the subtraction of 3 is then done
            // in 32 bits and cannot wrap at 16.
            c.V0 = c.A1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = c.V0 - 3;
            // If Q's first values at +4 and +28 (A3+24) both exceed R's larger first value minus
            // 3, return 0. Example: R values 10 and 50 give 47; Q values 48 and 60 return 0, while
            // 47 and 60 go on, since 47 is not above 47.
            c.V1 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V1 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 24);
                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                    goto L2;
                }

                c.V0 = 0;
            }

            // The same test on the second values, against R's larger second value minus 3.
            c.V1 = (uint)(short)mem.ReadU16(c.A3 + 4);
            c.V0 = c.A2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = c.V0 - 3;
            c.V1 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V1 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 28);
                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                    goto L2;
                }

                c.V0 = 0;
            }

            // Lower side: if both of Q's first values are below R's smaller first value plus 3,
            // return 0.
            c.V1 = (uint)(short)mem.ReadU16(c.A3);
            c.V0 = c.T1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = c.V0 + 3;
            c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V1 != 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 24);
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0;
                    goto L2;
                }
            }

            // Lower side on the second values: both below R's smaller second value plus 3 gives 0
            // through the XOR that flips the last comparison, and any value at or above the bound
            // gives 1.
            c.A0 = (uint)(short)mem.ReadU16(c.A3 + 4);
            c.V1 = c.T0 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 + 3;
            c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.A0 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 28);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                c.V0 = c.V0 ^ 1;
            }

            // L2 frees the frame; V0 already holds the result.
            L2:
            c.SP += 32;
        }
    }
}
