/*
 * Two routines that call into each other run a four-pass selection over register and frame state,
 * then test lists of table entries. func_8003FEBC handles one pass: it shifts a byte from V1 + 18,
 * compares it with a frame record and with bit fields of a 24-byte row chosen by the byte at V1 +
 * 14, and sets S5, S7, A2 and the word at SP + 40. Along one path it continues into func_80040004,
 * which counts passes in S4 and re-enters func_8003FEBC while S4 < 4. After the fourth pass
 * func_80040004 scans up to three lists (S5, S7, FP) of 16-bit indices into 36-byte entries. It
 * returns 0 or 1 in V0 through RestoreFrame, using base pointers in S6, masks in T0/T1 and flag
 * words at SP + 56, 64 and 72 that must already be in place.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// One pass over the byte pair at V1 + 18 and V1 + 14; every path ends by handing control to
    /// another routine, with S5, S7, A2 or SP + 40 possibly changed first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003FEBC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // When re-entered from func_80040004, V1 = T3 + S4, so passes 0..3 read consecutive bytes
        // at T3 + 18..21 and their partners at T3 + 14..17.
        c.A0 = a.ReadU8(c.V1 + 18);
        c.V0 = 255;
        // The value 255 is handled apart: it is still shifted, giving A0 = 63, then control goes
        // straight to func_800400D4 without any comparison.
        if (c.A0 == c.V0) {
            c.A0 = c.A0 >> 2;
            func_800400D4(c, m);
            return;
        }
        // Dropping the low two bits maps the byte to 0..63; e.g. 22 >> 2 = 5.
        c.A0 = c.A0 >> 2;
        // SP + 24 holds a record pointer kept in the frame; its byte at +36 decides which half of
        // this method runs, and the same pointer is read again in the tie check of the first list
        // scan.
        c.T4 = a.ReadU32(c.SP + 24);
        c.V0 = a.ReadU8(c.T4 + 36);
        // A1 is the row index for two tables: 24-byte rows behind (S6 + 100) → +8 and 16-byte rows
        // behind the pointer at S6 + 72.
        c.A1 = a.ReadU8(c.V1 + 14);
        if (c.A0 == c.V0) {
            // Row address = base + A1 * 24, built as ((A1 << 1) + A1) << 3; e.g. A1 = 5 gives
            // offset 120. S5 keeps the row, which func_80040004 later reads as a count byte
            // followed by index groups.
            c.V0 = a.ReadU32(c.S6 + 100);
            c.V1 = a.ReadU32(c.V0 + 8);
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 3;
            c.S5 = c.V1 + c.V0;
            // Compares (A0 + 2) & 3 with bits 3..5 of the row's second byte; e.g. A0 = 5 gives 7 &
            // 3 = 3, which matches a byte of 0x18 since (0x18 >> 3) & 7 = 3.
            c.V0 = c.A0 + 2;
            c.V1 = a.ReadU8(c.S5 + 1);
            c.A0 = c.V0 & 3;
            c.V0 = c.V1 >> 3;
            c.V0 = c.V0 & 7;
            if (c.A0 == c.V0) {
                // On a match the A1 row of the S6 + 72 table is tested with mask T1: zero sets A2
                // = 0, the 8-byte index group read later from S5 + 2 + A2 * 8; nonzero clears S5
                // so the first scan is skipped.
                c.V0 = a.ReadU32(c.S6 + 72);
                c.V1 = c.A1 << 4;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                c.V0 = c.V0 & c.T1;
                if (c.V0 == 0) {
                    c.A2 = 0;
                } else {
                    c.S5 = 0;
                }
                func_800400D4(c, m);
                return;
            }
            // With no bits 3..5 match, bit 7 of the same byte enables a second test against its
            // low three bits.
            c.V0 = c.V1 & 128;
            if (c.V0 != 0) {
                c.V0 = c.V1 & 7;
                c.V1 = c.A1 << 4;
                // V1 already holds A1 * 16 here, and it is carried into func_800400D4 when the low
                // bits differ.
                if (c.A0 != c.V0) {
                    func_800400D4(c, m);
                    return;
                }
                c.V0 = a.ReadU32(c.S6 + 72);
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                // This test uses mask T0 rather than T1; a zero result picks index group 1 (A2 =
                // 1) and keeps S5.
                c.V0 = c.V0 & c.T0;
                if (c.V0 == 0) {
                    c.A2 = 1;
                    func_800400D4(c, m);
                    return;
                }
            } else {
                // Reached only with bit 7 clear; V0 gets the low three bits before S5 is cleared.
                c.V0 = c.V1 & 7;
            }
            // S5 is cleared both when bit 7 is clear and when the T0 test is nonzero.
            c.S5 = 0;
            func_800400D4(c, m);
            return;
        }
        // The frame record's byte did not match: V0 becomes A3 + 3, and unless A0 equals T2
        // control passes to func_8004002C with it.
        c.V0 = c.A3 + 3;
        if (c.A0 != c.T2) {
            func_8004002C(c, m);
            return;
        }
        // Same 24-byte row lookup as above, but the row goes to S7, the list scanned second in
        // func_80040004.
        c.V0 = a.ReadU32(c.S6 + 100);
        c.V1 = a.ReadU32(c.V0 + 8);
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.S7 = c.V1 + c.V0;
        c.V0 = c.A0 + 2;
        c.V1 = a.ReadU8(c.S7 + 1);
        c.A0 = c.V0 & 3;
        c.V0 = c.V1 >> 3;
        c.V0 = c.V0 & 7;
        // On a bits 3..5 match, a nonzero T1 test hands off to func_80040024; a zero result writes
        // 0 to SP + 40, the group selector for the S7 scan.
        if (c.A0 == c.V0) {
            c.V0 = a.ReadU32(c.S6 + 72);
            c.V1 = c.A1 << 4;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            c.V0 = c.V0 & c.T1;
            if (c.V0 != 0) {
                func_80040024(c, m);
                return;
            }
            a.WriteU32(c.SP + 40, 0);
            func_800400D4(c, m);
            return;
        }
        // Bit 7 clear sends control to func_80040024 with the low three bits in V0.
        c.V0 = c.V1 & 128;
        if (c.V0 == 0) {
            c.V0 = c.V1 & 7;
            func_80040024(c, m);
            return;
        }
        c.V0 = c.V1 & 7;
        c.V1 = c.A1 << 4;
        // A low-bits mismatch leaves S7 set and moves to func_800400D4 with V1 = A1 * 16.
        if (c.A0 != c.V0) {
            func_800400D4(c, m);
            return;
        }
        // On a low-bits match the S6 + 72 table base goes to V0 and the pass continues in
        // func_80040004, which finishes the T0 test using V1 = A1 * 16.
        c.V0 = a.ReadU32(c.S6 + 72);
        func_80040004(c, m);
    }

    /// <summary>
    /// Entered with V0 = table base and V1 = A1 * 16; it completes the T0 test, then either starts
    /// the next of four passes or, after the fourth, runs the three list scans.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80040004(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 & c.T0;
        c.T4 = 1;
        // A nonzero T0 test clears S7 so the second scan is skipped; zero stores 1 at SP + 40,
        // selecting index group 1 for that scan.
        if (c.V0 != 0) {
            c.S7 = 0;
        } else {
            a.WriteU32(c.SP + 40, c.T4);
        }
        // S4 counts passes; V1 = T3 + S4 is set before the branch so the next pass reads the
        // following byte pair.
        c.S4 = c.S4 + 1;
        c.V0 = (uint)((int)c.S4 < 4 ? 1 : 0);
        c.V1 = c.T3 + c.S4;
        if (c.V0 != 0) {
            func_8003FEBC(c, m);
            return;
        }

        // First scan: S5 points at a count byte, and its indices start at S5 + 2 + A2 * 8; e.g. A2
        // = 1 starts at S5 + 10. The cursor is kept at SP + 104 because T4 is reused inside the
        // loop.
        if (c.S5 != 0) {
            c.V0 = a.ReadU8(c.S5);
            c.S4 = 0;
            if ((int)c.V0 > 0) {
                c.V0 = c.A2 << 3;
                c.V0 = c.V0 + c.S5;
                c.V0 = c.V0 + 2;
                a.WriteU32(c.SP + 104, c.V0);
                while (true) {
                    // The runtime is polled once per list entry.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.T4 = a.ReadU32(c.SP + 104);
                    // Each 16-bit index i selects a 36-byte entry in the table at (S6 + 100) → +4,
                    // computed as ((i << 3) + i) << 2; e.g. i = 3 gives offset 108.
                    c.A0 = a.ReadU16(c.T4);
                    c.V0 = a.ReadU32(c.S6 + 100);
                    c.V1 = a.ReadU32(c.V0 + 4);
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4;
                    c.V0 = a.ReadU32(c.S0);
                    // An entry whose first word equals its own address + 4 is skipped; otherwise
                    // the word at +8 is the record to test, parked at SP + 16 because A0 is
                    // overwritten by later calls.
                    if (c.V0 != c.V1) {
                        c.A0 = a.ReadU32(c.S0 + 8);
                        c.V0 = a.ReadU32(c.A0 + 88);
                        // Flag bits 1..3 (mask 14) choose between a 12-byte row check and the
                        // helper-call check below.
                        c.V0 = c.V0 & 14;
                        a.WriteU32(c.SP + 16, c.A0);
                        if (c.V0 != 0) {
                            // The record's signed byte n at +35 picks the 16-bit slot at S0 + 12 +
                            // 2 * n, which indexes 12-byte rows of the table at (S6 + 100) → +0;
                            // e.g. slot value 4 gives offset 48.
                            c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 35);
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = a.ReadU16(c.V0 + 12);
                            c.V0 = a.ReadU32(c.S6 + 100);
                            c.V1 = a.ReadU32(c.V0);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                            c.V1 = a.ReadU8(c.S1 + 1);
                            c.V0 = 2;
                            // The row passes only when its byte at +1 is 2 and SP + 72 is nonzero,
                            // or when it is 0 and SP + 56 is nonzero; every other case returns 0.
                            bool passes = false;
                            if (c.V1 == c.V0) {
                                c.T4 = a.ReadU32(c.SP + 72);
                                passes = c.T4 != 0;
                            }
                            if (!passes) {
                                c.V0 = 0;
                                if (c.V1 != 0) {
                                    RestoreFrame(c, a);
                                    return;
                                }
                                c.T4 = a.ReadU32(c.SP + 56);
                                if (c.T4 == 0) {
                                    RestoreFrame(c, a);
                                    return;
                                }
                            }
                        } else {
                            // With flag bits 1..3 clear, the record is checked only when SP + 64
                            // is nonzero.
                            c.T4 = a.ReadU32(c.SP + 64);
                            if (c.T4 != 0) {
                                c.A1 = c.S0;
                                c.RA = 2147746284;
                                // func_8003E370 receives the entry in A1 and the record still in
                                // A0; its result is kept in S2.
                                func_8003E370(c, m);
                                c.A0 = a.ReadU32(c.SP + 16);
                                c.S2 = c.V0;
                                c.RA = 2147746296;
                                // func_8003E218 gets the record reloaded from SP + 16; its result
                                // S3 is also compared later with SP + 168.
                                func_8003E218(c, m);
                                c.S3 = c.V0;
                                // (S3 + 65535) >> 16 divides by 65536 rounding up; e.g. S3 =
                                // 0x18000 gives 2, 0x10000 gives 1, 0 gives 0. Doubling makes it a
                                // byte offset into a table of signed 16-bit values.
                                c.V0 = 65535;
                                c.V0 = c.S3 + c.V0;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V0 = c.V0 << 1;
                                c.At = 2148073472;
                                c.At = c.At + c.V0;
                                // The table value plus 360 is the limit; the checks below run only
                                // when S2 is below it, compared signed.
                                c.V0 = (uint)(short)a.ReadU16(c.At + 29876);
                                c.V0 = c.V0 + 360;
                                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.A0 = a.ReadU32(c.SP + 16);
                                    c.V0 = a.ReadU32(c.A0 + 88);
                                    // Only records with flag bit 0 go on, and their 12-byte row,
                                    // found as above, must hold 1 at +1, otherwise the result is
                                    // 0.
                                    c.V0 = c.V0 & 1;
                                    if (c.V0 != 0) {
                                        c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 35);
                                        c.V0 = c.V0 << 1;
                                        c.V0 = c.V0 + c.S0;
                                        c.A1 = a.ReadU16(c.V0 + 12);
                                        c.V0 = a.ReadU32(c.S6 + 100);
                                        c.V1 = a.ReadU32(c.V0);
                                        c.V0 = c.A1 << 1;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = c.V0 << 2;
                                        c.S1 = c.V1 + c.V0;
                                        c.V1 = a.ReadU8(c.S1 + 1);
                                        c.V0 = 0;
                                        if (c.V1 != 1) {
                                            RestoreFrame(c, a);
                                            return;
                                        }
                                        c.A1 = c.S0;
                                        c.RA = 2147746448;
                                        // func_8003E510's result minus 180 is compared signed with
                                        // SP + 172; a smaller value returns 0, and A0 keeps the
                                        // difference for the tie check below.
                                        func_8003E510(c, m);
                                        c.T4 = a.ReadU32(c.SP + 172);
                                        c.A0 = c.V0 - 180;
                                        c.V0 = (uint)((int)c.A0 < (int)c.T4 ? 1 : 0);
                                        if (c.V0 != 0) {
                                            c.V0 = 0;
                                            RestoreFrame(c, a);
                                            return;
                                        }
                                        c.T4 = a.ReadU32(c.SP + 168);
                                        // If SP + 168 is below S3, control moves to func_8003FE60.
                                        c.V0 = (uint)((int)c.T4 < (int)c.S3 ? 1 : 0);
                                        if (c.V0 != 0) {
                                            func_8003FE60(c, m);
                                            return;
                                        }
                                        // Only when S3 and SP + 168 are both zero are the 16-bit
                                        // values at +40 of the frame record and of this record
                                        // compared; a smaller frame value together with A0 equal
                                        // to SP + 172 returns 0.
                                        if (c.S3 == c.T4 && c.S3 == 0) {
                                            c.T4 = a.ReadU32(c.SP + 24);
                                            c.V0 = a.ReadU32(c.SP + 16);
                                            c.V1 = a.ReadU16(c.T4 + 40);
                                            c.V0 = a.ReadU16(c.V0 + 40);
                                            c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
                                            if (c.V1 != 0) {
                                                c.T4 = a.ReadU32(c.SP + 172);
                                                c.V0 = 0;
                                                if (c.A0 == c.T4) {
                                                    RestoreFrame(c, a);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The frame reads above reused T4, so the cursor is reloaded before it
                        // advances; skipped entries keep the value read at the top of the loop.
                        c.T4 = a.ReadU32(c.SP + 104);
                    }
                    // The count byte is reread every iteration; the cursor moves 2 bytes per index
                    // and is stored back to SP + 104.
                    c.V0 = a.ReadU8(c.S5);
                    c.S4 = c.S4 + 1;
                    c.T4 = c.T4 + 2;
                    c.V0 = (uint)((int)c.S4 < (int)c.V0 ? 1 : 0);
                    a.WriteU32(c.SP + 104, c.T4);
                    if (c.V0 == 0) {
                        break;
                    }
                }
            }
        }

        // Second scan: S7's list, with the group offset taken from the word at SP + 40; e.g. 1
        // starts the indices at S7 + 10. S3 is the cursor here.
        if (c.S7 != 0) {
            c.V0 = a.ReadU8(c.S7);
            c.S4 = 0;
            if ((int)c.V0 > 0) {
                c.T4 = a.ReadU32(c.SP + 40);
                c.V0 = c.T4 << 3;
                c.V0 = c.V0 + c.S7;
                c.S3 = c.V0 + 2;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(c.S3);
                    c.V0 = a.ReadU32(c.S6 + 100);
                    c.V1 = a.ReadU32(c.V0 + 4);
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4;
                    c.V0 = a.ReadU32(c.S0);
                    // Same entry lookup and skip test as the first scan, but the 12-byte row is
                    // fetched whenever any of flag bits 0..3 (mask 15) is set, and S1 is 0
                    // otherwise.
                    if (c.V0 != c.V1) {
                        c.V1 = a.ReadU32(c.S0 + 8);
                        c.V0 = a.ReadU32(c.V1 + 88);
                        c.V0 = c.V0 & 15;
                        a.WriteU32(c.SP + 16, c.V1);
                        if (c.V0 != 0) {
                            c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 35);
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = a.ReadU16(c.V0 + 12);
                            c.V0 = a.ReadU32(c.S6 + 100);
                            c.V1 = a.ReadU32(c.V0);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                        } else {
                            c.S1 = 0;
                        }
                        c.A0 = a.ReadU32(c.SP + 16);
                        c.V0 = a.ReadU32(c.A0 + 88);
                        c.V0 = c.V0 & 14;
                        // Records with bits 1..3 set must hold 2 at byte +1 of their row, or the
                        // result is 0; mask 14 lies within mask 15, so S1 was set from the table
                        // on this path.
                        if (c.V0 != 0) {
                            c.V1 = a.ReadU8(c.S1 + 1);
                            c.V0 = 0;
                            if (c.V1 != 2) {
                                RestoreFrame(c, a);
                                return;
                            }
                        } else {
                            // Records with bits 1..3 clear are checked only when SP + 72 is
                            // nonzero, the reverse of the third scan's condition.
                            c.V0 = 2;
                            c.T4 = a.ReadU32(c.SP + 72);
                            if (c.T4 != 0) {
                                c.A1 = c.S0;
                                c.RA = 2147746836;
                                func_8003E370(c, m);
                                c.A0 = a.ReadU32(c.SP + 16);
                                c.S2 = c.V0;
                                c.RA = 2147746848;
                                func_8003E218(c, m);
                                c.V1 = 65535;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V0 = c.V0 << 1;
                                c.At = 2148073472;
                                c.At = c.At + c.V0;
                                // Same rounded-up limit as the first scan; A0 is set to S6 before
                                // the branch so func_80036864 receives it.
                                c.V0 = (uint)(short)a.ReadU16(c.At + 29876);
                                c.V0 = c.V0 + 360;
                                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                                c.A0 = c.S6;
                                if (c.V0 != 0) {
                                    c.V0 = a.ReadU32(c.SP + 16);
                                    // A2 = (record byte at +36 + 2) & 3, e.g. 3 becomes 1, and A1
                                    // comes from SP + 32.
                                    c.A2 = a.ReadU8(c.V0 + 36);
                                    c.A1 = a.ReadU32(c.SP + 32);
                                    c.A2 = c.A2 + 2;
                                    c.A2 = c.A2 & 3;
                                    c.RA = 2147746924;
                                    func_80036864(c, m);
                                    c.V1 = c.V0;
                                    // A result of 4 counts as 3 when flag bit 11 (2048) is set.
                                    if (c.V1 == 4) {
                                        c.V0 = a.ReadU32(c.SP + 16);
                                        c.V0 = a.ReadU32(c.V0 + 88);
                                        c.V0 = c.V0 & 2048;
                                        if (c.V0 != 0) {
                                            c.V1 = 3;
                                        }
                                    }
                                    c.V0 = 3;
                                    // For result 3, a record with flag bit 4 (16) clear and a row
                                    // in S1 returns 0 when that row's byte at +1 is 0; V0 already
                                    // holds that 0.
                                    if (c.V1 == c.V0) {
                                        c.V0 = a.ReadU32(c.SP + 16);
                                        c.V0 = a.ReadU32(c.V0 + 88);
                                        c.V0 = c.V0 & 16;
                                        if (c.V0 == 0 && c.S1 != 0) {
                                            c.V0 = a.ReadU8(c.S1 + 1);
                                            if (c.V0 == 0) {
                                                RestoreFrame(c, a);
                                                return;
                                            }
                                            c.V0 = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Advance mirrors the first scan, with the cursor kept in S3 instead of the
                    // frame.
                    c.V0 = a.ReadU8(c.S7);
                    c.S4 = c.S4 + 1;
                    c.V0 = (uint)((int)c.S4 < (int)c.V0 ? 1 : 0);
                    c.S3 = c.S3 + 2;
                    if (c.V0 == 0) {
                        break;
                    }
                }
            }
        }

        // Third scan: FP's list, group offset from the word at SP + 48; entries and rows are found
        // as in the second scan.
        if (c.FP != 0) {
            c.V0 = a.ReadU8(c.FP);
            c.S4 = 0;
            if ((int)c.V0 > 0) {
                c.T4 = a.ReadU32(c.SP + 48);
                c.V0 = c.T4 << 3;
                c.V0 = c.V0 + c.FP;
                c.S3 = c.V0 + 2;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(c.S3);
                    c.V0 = a.ReadU32(c.S6 + 100);
                    c.V1 = a.ReadU32(c.V0 + 4);
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4;
                    c.V0 = a.ReadU32(c.S0);
                    if (c.V0 != c.V1) {
                        c.V1 = a.ReadU32(c.S0 + 8);
                        c.V0 = a.ReadU32(c.V1 + 88);
                        c.V0 = c.V0 & 15;
                        a.WriteU32(c.SP + 16, c.V1);
                        if (c.V0 != 0) {
                            c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 35);
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = a.ReadU16(c.V0 + 12);
                            c.V0 = a.ReadU32(c.S6 + 100);
                            c.V1 = a.ReadU32(c.V0);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                        } else {
                            c.S1 = 0;
                        }
                        c.A0 = a.ReadU32(c.SP + 16);
                        c.V0 = a.ReadU32(c.A0 + 88);
                        c.V0 = c.V0 & 14;
                        // Records with bits 1..3 set return 0 when SP + 56 is nonzero, or when
                        // their row byte at +1 is not 2.
                        if (c.V0 != 0) {
                            c.T4 = a.ReadU32(c.SP + 56);
                            c.V0 = 0;
                            if (c.T4 != 0) {
                                RestoreFrame(c, a);
                                return;
                            }
                            c.V1 = a.ReadU8(c.S1 + 1);
                            if (c.V1 != 2) {
                                RestoreFrame(c, a);
                                return;
                            }
                        } else {
                            // Records with bits 1..3 clear are checked only when SP + 72 is zero.
                            c.T4 = a.ReadU32(c.SP + 72);
                            if (c.T4 == 0) {
                                c.A1 = c.S0;
                                c.RA = 2147747324;
                                func_8003E370(c, m);
                                c.A0 = a.ReadU32(c.SP + 16);
                                c.S2 = c.V0;
                                c.RA = 2147747336;
                                func_8003E218(c, m);
                                c.V1 = 65535;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V0 = c.V0 << 1;
                                c.At = 2148073472;
                                c.At = c.At + c.V0;
                                c.V0 = (uint)(short)a.ReadU16(c.At + 29876);
                                c.V0 = c.V0 + 360;
                                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                                c.A0 = c.S6;
                                if (c.V0 != 0) {
                                    c.V0 = a.ReadU32(c.SP + 16);
                                    c.A2 = a.ReadU8(c.V0 + 36);
                                    c.A1 = a.ReadU32(c.SP + 32);
                                    c.A2 = c.A2 + 2;
                                    c.A2 = c.A2 & 3;
                                    c.RA = 2147747412;
                                    func_80036864(c, m);
                                    c.V1 = c.V0;
                                    if (c.V1 == 4) {
                                        c.V0 = a.ReadU32(c.SP + 16);
                                        c.V0 = a.ReadU32(c.V0 + 88);
                                        c.V0 = c.V0 & 2048;
                                        if (c.V0 != 0) {
                                            c.V1 = 3;
                                        }
                                    }
                                    c.V0 = 3;
                                    // After the same 4-to-3 adjustment, result 3 with flag bit 4
                                    // clear and a row present leads to func_8003FE60 when the row
                                    // byte is not 2, and to a 0 result when it is 2 but SP + 64 is
                                    // zero.
                                    if (c.V1 == c.V0) {
                                        c.V0 = a.ReadU32(c.SP + 16);
                                        c.V0 = a.ReadU32(c.V0 + 88);
                                        c.V0 = c.V0 & 16;
                                        if (c.V0 == 0) {
                                            c.V0 = 2;
                                            if (c.S1 != 0) {
                                                c.V1 = a.ReadU8(c.S1 + 1);
                                                if (c.V1 != c.V0) {
                                                    func_8003FE60(c, m);
                                                    return;
                                                }
                                                c.T4 = a.ReadU32(c.SP + 64);
                                                c.V0 = 0;
                                                if (c.T4 == 0) {
                                                    RestoreFrame(c, a);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    c.V0 = a.ReadU8(c.FP);
                    c.S4 = c.S4 + 1;
                    c.V0 = (uint)((int)c.S4 < (int)c.V0 ? 1 : 0);
                    c.S3 = c.S3 + 2;
                    if (c.V0 == 0) {
                        break;
                    }
                }
            }
        }
        // Every early RestoreFrame exit in this method sets V0 to 0; reaching here after all three
        // scans gives 1.
        c.V0 = 1;
        RestoreFrame(c, a);

        // Reloads RA, FP and S0..S7 from frame slots SP + 112..148 and releases the 152-byte
        // frame; each exit of func_80040004 that does not pass control to another routine goes
        // through it.
        static void RestoreFrame(CpuContext c, PSMemory a)
        {
            c.RA = a.ReadU32(c.SP + 148);
            c.FP = a.ReadU32(c.SP + 144);
            c.S7 = a.ReadU32(c.SP + 140);
            c.S6 = a.ReadU32(c.SP + 136);
            c.S5 = a.ReadU32(c.SP + 132);
            c.S4 = a.ReadU32(c.SP + 128);
            c.S3 = a.ReadU32(c.SP + 124);
            c.S2 = a.ReadU32(c.SP + 120);
            c.S1 = a.ReadU32(c.SP + 116);
            c.S0 = a.ReadU32(c.SP + 112);
            c.SP = c.SP + 152;
        }
    }
}
