/*
 * Adjusts and scans a table of 176-byte records at a fixed base. Each record links, through its
 * halfword at offset 102, to a 16-byte entry in a table whose pointer sits at offset 72 of a
 * shared global block. func_800445CC drives the flow: for one entry index it picks a mode from
 * that entry's flag word and walks the records. For each record whose word at offset 60 is
 * negative, it draws a slot from a randomized list, stores derived values into the record, then
 * calls func_80043D80 and func_80044088. func_80044088 moves one record's word at offset 64 or 72
 * by an amount built from the linked entry's size bits, then passes the record to func_80042BE4.
 * func_800442F8 returns 1 or 0 in V0 from the same flag decoding plus a count of records linked to
 * an entry; all three take their arguments in CpuContext registers.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Takes a record index in A0 and a mode in A1 (func_800445CC passes 1, 2 or 3) and shifts
        /// the record's word at offset 64 or 72 by a computed amount before handing the record's
        /// address to func_80042BE4. RA and S0–S6 are saved in a 48-byte frame and restored before
        /// return, so the caller's loop registers survive the nested calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80044088(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 48u;
            mem.WriteU32((c.SP + 24u), c.S2);
            c.S2 = c.A0;
            // The shift-add sequence computes S2*176, because ((S2*2+S2)*4 - S2)*16 = 11*16*S2;
            // index 3 gives 528, the byte offset of that record in the table.
            c.V0 = c.S2 << 1;
            c.V0 = c.V0 + c.S2;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.S2;
            c.V0 = c.V0 << 4;
            mem.WriteU32((c.SP + 44u), c.RA);
            mem.WriteU32((c.SP + 40u), c.S6);
            mem.WriteU32((c.SP + 36u), c.S5);
            mem.WriteU32((c.SP + 32u), c.S4);
            mem.WriteU32((c.SP + 28u), c.S3);
            mem.WriteU32((c.SP + 20u), c.S1);
            mem.WriteU32((c.SP + 16u), c.S0);
            c.At = 2148270080u;
            c.At = c.At + c.V0;
            // Measured from the table base used at L8 (the first constant minus 27264), this reads
            // the signed halfword at record offset 102, the index of the linked 16-byte entry.
            c.S4 = (uint)(short)mem.ReadU16((c.At - 27162u));
            c.V0 = 3u;
            // S3 sets the direction of the adjustment below. In mode 3 it is 1 when
            // func_80041BC0(2) returns nonzero; otherwise it is 1 only when A1 equals 1.
            if (c.A1 != c.V0) {
                c.V0 = c.A1 ^ 1u;
            } else {
                // The XOR assignment is on both paths so V0 holds A1^1 either way; on the mode 3
                // path the call's result then replaces it.
                c.V0 = c.A1 ^ 1u;
                c.A0 = 2u;
                c.RA = 2147762404u;
                Recompiled.Courier_Crisis_game.func_80041BC0(c, m);
                c.S3 = (uint)((uint)(0u) < c.V0 ? 1 : 0);
                goto L0;
            }
            // Unsigned A1^1 < 1 holds only for A1 == 1, so mode 2 leaves S3 at 0.
            c.S3 = (uint)((uint)(c.V0) < (uint)(1u) ? 1 : 0);
        L0:
            c.V0 = 2148139008u;
            // Dereferences the global block pointer; its word at offset 72 is the base of the
            // 16-byte entry table, indexed by S4*16.
            c.V0 = mem.ReadU32((c.V0 + 3500u));
            c.S6 = 2u;
            c.V1 = c.S2 << 1;
            c.A0 = mem.ReadU32((c.V0 + 72u));
            c.V1 = c.V1 + c.S2;
            c.V1 = c.V1 << 2;
            c.V0 = c.S4 << 4;
            c.V0 = c.V0 + c.A0;
            c.A0 = mem.ReadU32((c.V0 + 0u));
            c.V1 = c.V1 - c.S2;
            c.S0 = c.V1 << 4;
            c.At = 2148270080u;
            c.At = c.At + c.S0;
            // S1 is the unsigned byte at record offset 36. It chooses the word to adjust: 0 or 2
            // select offset 64, 1 or 3 select offset 72, and any other value selects neither.
            c.S1 = mem.ReadU8((c.At - 27228u));
            // Size factor from the linked entry's flag word: S5 is the low two bits plus one
            // (1–4), and S6 is 2 when bit value 4 is set and 1 when it is clear.
            c.V0 = c.A0 & 3u;
            c.A0 = c.A0 & 4u;
            if (c.A0 != 0u) {
                c.S5 = c.V0 + 1u;
            } else {
                c.S5 = c.V0 + 1u;
                c.S6 = 1u;
            }
            c.A0 = c.S4;
            c.RA = 2147762504u;
            // func_80031594 receives the linked entry index in A0; its V0 result, kept in A1,
            // scales the extra term added below.
            Recompiled.Courier_Crisis_game.func_80031594(c, m);
            c.A1 = c.V0;
            // For S1 of 0 or 1 the extra term is (result-1)*60 + 15, since ((x<<4)-x)<<2 = 60x; a
            // result of 3 gives 135.
            c.V0 = (uint)((uint)(c.S1) < (uint)(2u) ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 0u;
            } else {
                c.A0 = 0u;
                c.V1 = c.A1 - 1u;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.A0 = c.V0 + 15u;
            }
            // Unsigned S1-2 < 2 holds only for S1 of 2 or 3, which use (result-1)*60 + 45 instead;
            // larger S1 leaves the term at 0 and skips the update anyway.
            c.V0 = c.S1 - 2u;
            c.V0 = (uint)((uint)(c.V0) < (uint)(2u) ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = c.A1 - 1u;
            } else {
                c.V1 = c.A1 - 1u;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.A0 = c.V0 + 45u;
            }
            {
                // Signed 64-bit product split into LO and HI; only LO is used, and with S5 at most
                // 4 and S6 at most 2 it is at most 8.
                var temp_0 = ((long)((int)c.S5) * (long)((int)c.S6));
                c.LO = (uint)(temp_0);
                c.HI = (uint)((temp_0 >> 32));
            }
            c.V1 = c.LO;
            // Amount = (S5*S6*66 + term) << 16, since ((x<<5)+x)<<1 = 66x. Example: flags&3 = 1
            // with bit 4 set gives 2*2 = 4, and 4*66 = 264; adding 135 gives 399, so V1 = 399<<16.
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V0 << 16;
            c.V0 = 1u;
            // Dispatch on S1. For 0, a set S3 adds to offset 64 and a clear one subtracts; 2 does
            // the reverse. For 1, a set S3 subtracts from offset 72 and a clear one adds; 3 does
            // the reverse. Other values jump to L8 without touching the record.
            if (c.S1 == c.V0) {
                c.V0 = (uint)((int)(c.S1) < (int)(2u) ? 1 : 0);
            } else {
                c.V0 = (uint)((int)(c.S1) < (int)(2u) ? 1 : 0);
                if (c.V0 != 0u) {
                    if (c.S1 == 0u) {
                        c.A0 = c.S2 << 1;
                        goto L1;
                    }
                    c.A0 = c.S2 << 1;
                    goto L8;
                }
                c.V0 = 2u;
                if (c.S1 == c.V0) {
                    c.V0 = 3u;
                    goto L2;
                }
                c.V0 = 3u;
                if (c.S1 == c.V0) {
                    c.A0 = c.S2 << 1;
                    goto L5;
                }
                c.A0 = c.S2 << 1;
                goto L8;
            L1:
                if (c.S3 != 0u) {
                    goto L4;
                }
                goto L3;
            }
            // S1 == 1 lands here: a set S3 subtracts from offset 72 at L6, and a clear S3 adds and
            // stores at L7.
            if (c.S3 != 0u) {
                goto L6;
            }
            c.At = 2148270080u;
            c.At = c.At + c.S0;
            c.V0 = mem.ReadU32((c.At - 27192u));
            c.V0 = c.V0 + c.V1;
            goto L7;
        // S1 == 2: a clear S3 adds to offset 64 at L4, and a set S3 falls through to the
        // subtraction at L3.
        L2:
            if (c.S3 == 0u) {
                goto L4;
            }
        // L3 and L4 read, modify and write the word at record offset 64 (the constant minus
        // 27200). Both reload A0 with S2*2 so that L8 can finish the stride computation.
        L3:
            c.At = 2148270080u;
            c.At = c.At + c.S0;
            c.V0 = mem.ReadU32((c.At - 27200u));
            c.V0 = c.V0 - c.V1;
            c.At = 2148270080u;
            c.At = c.At + c.S0;
            mem.WriteU32((c.At - 27200u), c.V0);
            c.A0 = c.S2 << 1;
            goto L8;
        L4:
            c.At = 2148270080u;
            c.At = c.At + c.S0;
            c.V0 = mem.ReadU32((c.At - 27200u));
            c.V0 = c.V0 + c.V1;
            c.At = 2148270080u;
            c.At = c.At + c.S0;
            mem.WriteU32((c.At - 27200u), c.V0);
            c.A0 = c.S2 << 1;
            goto L8;
        // S1 == 3: a set S3 adds to offset 72 and stores at L7, and a clear S3 falls into L6,
        // which subtracts.
        L5:
            if (c.S3 != 0u) {
                c.At = 2148270080u;
                c.At = c.At + c.S0;
                c.V0 = mem.ReadU32((c.At - 27192u));
                c.V0 = c.V0 + c.V1;
                goto L7;
            }
        L6:
            c.At = 2148270080u;
            c.At = c.At + c.S0;
            c.V0 = mem.ReadU32((c.At - 27192u));
            c.V0 = c.V0 - c.V1;
        L7:
            c.At = 2148270080u;
            c.At = c.At + c.S0;
            mem.WriteU32((c.At - 27192u), c.V0);
            c.A0 = c.S2 << 1;
        // Finishes S2*176 from the S2*2 already in A0 and adds the table base. func_80042BE4
        // therefore receives the record's address on every path, including when no word was
        // changed.
        L8:
            c.A0 = c.A0 + c.S2;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 - c.S2;
            c.A0 = c.A0 << 4;
            c.V0 = 2148270080u;
            c.V0 = c.V0 - 27264u;
            c.A0 = c.A0 + c.V0;
            c.RA = 2147762892u;
            Recompiled.Courier_Crisis_game.func_80042BE4(c, m);
            // Restores the saved registers and pops the frame in the reverse order of the
            // prologue.
            c.RA = mem.ReadU32((c.SP + 44u));
            c.S6 = mem.ReadU32((c.SP + 40u));
            c.S5 = mem.ReadU32((c.SP + 36u));
            c.S4 = mem.ReadU32((c.SP + 32u));
            c.S3 = mem.ReadU32((c.SP + 28u));
            c.S2 = mem.ReadU32((c.SP + 24u));
            c.S1 = mem.ReadU32((c.SP + 20u));
            c.S0 = mem.ReadU32((c.SP + 16u));
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary>
        /// Returns 1 or 0 in V0 for record index A0, entry index A1 and a value A2 that is
        /// arithmetically shifted right by 2 before use. It writes no memory and calls nothing but
        /// the interrupt poll, and every early exit leaves 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800442F8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 2148139008u;
            c.V0 = mem.ReadU32((c.V0 + 3500u));
            c.V1 = mem.ReadU32((c.V0 + 72u));
            c.T6 = 0u;
            c.V0 = c.A1 << 4;
            c.V0 = c.V0 + c.V1;
            // A set top bit in byte 11 of entry A1 rejects at once; T2 keeps the entry's flag word
            // for the later tests.
            c.V1 = mem.ReadU8((c.V0 + 11u));
            c.T7 = 0u;
            c.T2 = mem.ReadU32((c.V0 + 0u));
            c.V1 = c.V1 >> 7;
            if (c.V1 != 0u) {
                c.A2 = (uint)((int)(c.A2) >> 2);
                goto L1;
            }
            c.A2 = (uint)((int)(c.A2) >> 2);
            c.V1 = c.T2 & 24u;
            c.V0 = 24u;
            // Flag bits 8 and 16 both set (mask 24) also reject.
            if (c.V1 == c.V0) {
                c.T1 = 0u;
                goto L1;
            }
            c.T1 = 0u;
            c.T0 = 0u;
            c.A3 = 2148270080u;
            c.A3 = c.A3 - 27264u;
            c.V1 = 0u;
            // Counts, over all 64 records, those whose word at offset 60 has bit 0 set and whose
            // linked entry at offset 102 equals A1. A3 and V1 both advance by 176 per record.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32((c.A3 + 60u));
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) {
                    c.At = 2148270080u;
                    c.At = c.At + c.V1;
                    c.V0 = (uint)(short)mem.ReadU16((c.At - 27162u));
                    if (c.V0 == c.A1) {
                        c.T1 = c.T1 + 1u;
                    }
                }
                c.A3 = c.A3 + 176u;
                c.T0 = c.T0 + 1u;
                c.V0 = (uint)((uint)(c.T0) < (uint)(64u) ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.V1 + 176u;
            }
            c.V1 = c.V1 + 176u;
            c.V0 = (uint)((uint)(c.T1) < (uint)(6u) ? 1 : 0);
            // Six or more records already linked to entry A1 give 0.
            if (c.V0 == 0u) {
                c.V0 = c.A0 << 1;
                goto L1;
            }
            // Size factors must match: (flags&3)+1, doubled when bit 4 is set, for record A0's own
            // linked entry (T1) and for entry A1 (A0). For example, flags 5 give (1+1)*2 = 4, and
            // any difference returns 0. T4 is record A0's byte at offset 36.
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.T3 = 2148139008u;
            c.T3 = mem.ReadU32((c.T3 + 3500u));
            c.V0 = c.V0 - c.A0;
            c.T0 = c.V0 << 4;
            c.At = 2148270080u;
            c.At = c.At + c.T0;
            c.V0 = (uint)(short)mem.ReadU16((c.At - 27162u));
            c.V1 = mem.ReadU32((c.T3 + 72u));
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32((c.V0 + 0u));
            c.At = 2148270080u;
            c.At = c.At + c.T0;
            c.T4 = mem.ReadU8((c.At - 27228u));
            c.V1 = c.V0 & 3u;
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u) {
                c.T1 = c.V1 + 1u;
            } else {
                c.T1 = c.V1 + 1u;
                c.T1 = c.T1 << 1;
            }
            c.V0 = c.T2 & 3u;
            c.A0 = c.V0 + 1u;
            c.V0 = c.T2 & 4u;
            if (c.V0 != 0u) {
                c.A0 = c.A0 << 1;
            }
            if (c.T1 != c.A0) {
                c.V0 = 0u;
                return;
            }
            c.V0 = 0u;
            // When A2 equals T4, the slot scan is skipped and the flag tests run directly from L3.
            if (c.A2 == c.T4) {
                c.V0 = c.A2 + 2u;
                goto L3;
            }
            c.V0 = c.A2 + 2u;
            // Otherwise, scans up to four slots of a 32-byte element chosen by record A0's
            // halfword at offset 100. The element lives in the array whose pointer is at offset 64
            // of the global block, and slot i's byte is at offset 18+i.
            c.A3 = 0u;
            c.At = 2148270080u;
            c.At = c.At + c.T0;
            c.V1 = (uint)(short)mem.ReadU16((c.At - 27164u));
            c.T0 = c.T3;
            c.A0 = mem.ReadU32((c.T0 + 64u));
            c.T3 = c.V0 & 3u;
            c.T5 = 255u;
            c.V1 = c.V1 << 5;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 + c.A3;
        L0:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // A slot byte of 255 ends the scan with no conflict, continuing at L3.
            c.V0 = mem.ReadU8((c.A0 + 18u));
            if (c.V0 == c.T5) {
                c.V0 = c.V0 >> 2;
                goto L3;
            }
            c.V0 = c.V0 >> 2;
            // Only slots whose byte >>2 equals (A2+2)&3 are examined further; for example, A2 = 3
            // looks for 1.
            if (c.V0 != c.T3) {
                goto L2;
            }
            // A matching slot's byte at offset 14+i names another entry. An equal size factor
            // continues at L4, and a different one returns 0 through L1.
            c.V0 = mem.ReadU8((c.A0 + 14u));
            c.V1 = mem.ReadU32((c.T0 + 72u));
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32((c.V0 + 0u));
            c.V0 = c.V1 & 3u;
            c.V1 = c.V1 & 4u;
            if (c.V1 == 0u) {
                c.A0 = c.V0 + 1u;
            } else {
                c.A0 = c.V0 + 1u;
                c.A0 = c.A0 << 1;
            }
            if (c.T1 == c.A0) {
                c.V0 = 134217728u;
                goto L4;
            }
            c.V0 = 134217728u;
        L1:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 0u;
            return;
        // Next slot; after four slots without a match, the scan ends and L3 continues with the
        // flag tests.
        L2:
            c.A3 = c.A3 + 1u;
            c.V0 = (uint)((uint)(c.A3) < (uint)(4u) ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = c.V1 + c.A3;
                goto L0;
            }
            c.A0 = c.V1 + c.A3;
        L3:
            c.V0 = 134217728u;
        // With neither bit 134217728 nor 2048 in T2, the result is 1. With either one, exactly one
        // of bits 8192 and 16384 must be set, otherwise the result is 0. T7 becomes 1 for 8192 or
        // 2 for 16384, the same coding func_800445CC uses for S6.
        L4:
            c.V0 = c.V0 | 2048u;
            c.V0 = c.T2 & c.V0;
            if (c.V0 == 0u) {
                c.V1 = c.T2 & 24576u;
            } else {
                c.V1 = c.T2 & 24576u;
                if (c.V1 == 0u) {
                    c.V0 = 24576u;
                    goto L1;
                }
                c.V0 = 24576u;
                if (c.V1 == c.V0) {
                    c.V0 = c.T2 & 8192u;
                    goto L1;
                }
                c.V0 = c.T2 & 8192u;
                if (c.V0 == 0u) {
                    c.V0 = c.T2 & 16384u;
                } else {
                    c.V0 = c.T2 & 16384u;
                    c.T7 = 1u;
                }
                if (c.V0 != 0u) {
                    c.T7 = 2u;
                }
                // A0 gets bits 3–5 of byte 1 of entry A1 in a 24-byte-per-entry table, reached
                // through the word at offset 8 of the structure pointed to by global block offset
                // 100. A1*24 comes from ((A1*2+A1)<<3).
                c.V0 = 2148139008u;
                c.V0 = mem.ReadU32((c.V0 + 3500u));
                c.V0 = mem.ReadU32((c.V0 + 100u));
                c.V1 = mem.ReadU32((c.V0 + 8u));
                c.V0 = c.A1 << 1;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU8((c.V0 + 1u));
                c.V0 = c.V0 >> 3;
                // T4 equal to A2, or equal to (A2+2)&3, returns 0.
                if (c.T4 == c.A2) {
                    c.A0 = c.V0 & 7u;
                    goto L1;
                }
                c.A0 = c.V0 & 7u;
                c.V0 = c.A2 + 2u;
                c.V0 = c.V0 & 3u;
                if (c.T4 == c.V0) {
                    c.V0 = c.T4 << 1;
                    goto L1;
                }
                // T4*6 indexes a 6-byte element of a constant table, whose byte 0 and byte 3 are
                // compared with A2.
                c.V0 = c.T4 << 1;
                c.V0 = c.V0 + c.T4;
                c.V1 = c.V0 << 1;
                c.At = 2148073472u;
                c.At = c.At + c.V1;
                c.V0 = mem.ReadU8((c.At + 30264u));
                // T6 records which byte matched and how A2 relates to A0. A byte 0 match gives 1
                // when A2 == A0, or 2 when A2 == (A0+2)&3; a byte 3 match gives 4 or 5 the same
                // way. Otherwise T6 stays 0.
                if (c.V0 == c.A2) {
                    if (c.A2 == c.A0) {
                        c.T6 = 1u;
                    } else {
                        c.V0 = c.A0 + 2u;
                        c.V0 = c.V0 & 3u;
                        if (c.A2 == c.V0) {
                            c.T6 = 2u;
                        }
                    }
                } else {
                    c.At = 2148073472u;
                    c.At = c.At + c.V1;
                    c.V0 = mem.ReadU8((c.At + 30267u));
                    if (c.V0 == c.A2) {
                        if (c.A2 == c.A0) {
                            c.T6 = 4u;
                        } else {
                            c.V0 = c.A0 + 2u;
                            c.V0 = c.V0 & 3u;
                            if (c.A2 == c.V0) {
                                c.T6 = 5u;
                            }
                        }
                    }
                }
                // Result is 1 only when T6 equals T7; since T7 is 1 or 2 here, only a byte 0 match
                // can produce 1.
                c.V0 = c.T7 ^ c.T6;
                c.V0 = (uint)((uint)(c.V0) < (uint)(1u) ? 1 : 0);
                return;
            }
            // Reached only when the flag word has neither bit 134217728 nor 2048.
            c.V0 = 1u;
        }

        /// <summary>
        /// For entry index A0, which is kept at SP+16 across calls, uses func_80084E60's result to
        /// bound how many records are processed and then walks the record table. A 72-byte frame
        /// preserves RA, FP and S0–S7, and every exit goes through L1 to restore them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800445CC(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 72u;
            mem.WriteU32((c.SP + 68u), c.RA);
            mem.WriteU32((c.SP + 64u), c.FP);
            mem.WriteU32((c.SP + 60u), c.S7);
            mem.WriteU32((c.SP + 56u), c.S6);
            mem.WriteU32((c.SP + 52u), c.S5);
            mem.WriteU32((c.SP + 48u), c.S4);
            mem.WriteU32((c.SP + 44u), c.S3);
            mem.WriteU32((c.SP + 40u), c.S2);
            mem.WriteU32((c.SP + 36u), c.S1);
            mem.WriteU32((c.SP + 32u), c.S0);
            mem.WriteU32((c.SP + 16u), c.A0);
            c.RA = 2147763712u;
            Recompiled.Courier_Crisis_game.func_80084E60(c, m);
            // FP of 6 or more exits with no change. FP of 5 allows one placement and 4 allows
            // three; smaller values allow up to six, fewer if func_80041BC0(4) stops the loop.
            c.FP = c.V0;
            c.V0 = (uint)((uint)(c.FP) < (uint)(6u) ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 2148139008u;
                c.V0 = mem.ReadU32((c.V0 + 3500u));
                c.A3 = mem.ReadU32((c.SP + 16u));
                c.V1 = mem.ReadU32((c.V0 + 72u));
                c.V0 = c.A3 << 4;
                c.V0 = c.V0 + c.V1;
                c.A0 = mem.ReadU32((c.V0 + 0u));
                // Builds the mode S6 later passed to func_80044088. Entry flags with both 8 and 16
                // set return at once, and flags without bits 134217728 and 2048 give 3. Otherwise
                // exactly one of 8192 and 16384 must be set, giving 1 or 2, and neither or both
                // return.
                c.V0 = 24u;
                c.V1 = c.A0 & 24u;
                if (c.V1 == c.V0) {
                    c.V0 = 134217728u;
                } else {
                    c.V0 = 134217728u;
                    c.V0 = c.V0 | 2048u;
                    c.V0 = c.A0 & c.V0;
                    if (c.V0 == 0u) {
                        c.V1 = c.A0 & 24576u;
                    } else {
                        c.V1 = c.A0 & 24576u;
                        if (c.V1 == 0u) {
                            c.V0 = 24576u;
                            goto L1;
                        }
                        c.V0 = 24576u;
                        if (c.V1 == c.V0) {
                            c.V0 = c.A0 & 8192u;
                            goto L1;
                        }
                        c.V0 = c.A0 & 8192u;
                        c.S6 = (uint)((uint)(0u) < (uint)(c.V0) ? 1 : 0);
                        c.V0 = c.A0 & 16384u;
                        if (c.V0 == 0u) {
                            goto L0;
                        }
                        c.S6 = 2u;
                        goto L0;
                    }
                    c.S6 = 3u;
                L0:
                    if (c.S6 == 0u) {
                        c.S2 = 0u;
                    } else {
                        // Loop state: S2 is the record index and S3 the placement count. S5 grows
                        // by 10922 per placement and is passed to func_80043D80. S7 is the
                        // previous pick, starting at uint.MaxValue so the first pick never equals
                        // it. S4 caps the loop at 64 iterations.
                        c.S2 = 0u;
                        c.S3 = 0u;
                        c.S5 = 0u;
                        c.S7 = uint.MaxValue;
                        c.S4 = 0u;
                        c.V0 = (uint)((uint)(c.FP) < (uint)(5u) ? 1 : 0);
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // V0 holds FP < 5 here, so with FP of 5 the loop stops once one record
                            // is placed.
                            if (c.V0 == 0u && (int)(c.S3) > 0) {
                                goto L1;
                            }
                            // With FP of exactly 4, the loop stops once three records are placed.
                            c.V0 = (uint)((uint)(c.FP) < (uint)(4u) ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = c.S2 << 1;
                            } else {
                                c.V0 = c.S2 << 1;
                                c.V0 = (uint)((int)(c.S3) < (int)(3) ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.V0 = c.S2 << 1;
                                    goto L1;
                                }
                                c.V0 = c.S2 << 1;
                            }
                            c.V0 = c.V0 + c.S2;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.S2;
                            c.V0 = c.V0 << 4;
                            c.A3 = 2148270080u;
                            c.A3 = c.A3 - 27264u;
                            c.V0 = c.V0 + c.A3;
                            c.V0 = mem.ReadU32((c.V0 + 60u));
                            // Only records whose word at offset 60 has its sign bit set are
                            // placed; others just advance S2.
                            if ((int)(c.V0) < 0) {
                                // The signed halfword at GP+1756 is the candidate list length; at
                                // zero or below, the list is rebuilt before drawing.
                                c.V0 = (uint)(short)mem.ReadU16((c.GP + 1756u));
                                if ((int)(c.V0) <= 0) {
                                    // Rebuild: for each S0 from 0 to (word at GP+228)-1,
                                    // func_80058A38 is called with S0*4. A zero low halfword
                                    // appends S0 as a byte to the list and increments the length.
                                    // A count of zero or less leaves the list empty.
                                    c.V0 = mem.ReadU32((c.GP + 228u));
                                    c.S1 = 0u;
                                    mem.WriteU16((c.GP + 1756u), (ushort)(0u));
                                    if ((int)(c.V0) <= 0) {
                                        c.S0 = 0u;
                                    } else {
                                        c.S0 = 0u;
                                        do {
                                            RecompOne.Runtime.Interrupts.Poll(c, m);
                                            c.A0 = c.S0 << 2;
                                            c.RA = 2147763988u;
                                            Recompiled.Courier_Crisis_game.func_80058A38(c, m);
                                            c.V0 = c.V0 & 65535u;
                                            if (c.V0 == 0u) {
                                                c.At = 2148270080u;
                                                c.At = c.At + c.S1;
                                                mem.WriteU8((c.At - 2080u), (byte)(c.S0));
                                                c.V0 = mem.ReadU16((c.GP + 1756u));
                                                c.S1 = c.S1 + 1u;
                                                c.V0 = c.V0 + 1u;
                                                mem.WriteU16((c.GP + 1756u), (ushort)(c.V0));
                                            }
                                            c.V0 = mem.ReadU32((c.GP + 228u));
                                            c.S0 = c.S0 + 1u;
                                            c.V0 = (uint)((int)(c.S0) < (int)(c.V0) ? 1 : 0);
                                        } while (c.V0 != 0u);
                                    }
                                }
                                c.RA = 2147764056u;
                                // The pick position is func_80084DF8's low 16 bits modulo the list
                                // length, taken from HI. For example, 1000 with length 7 gives
                                // position 6, and a zero length raises Bios.Break.
                                Recompiled.Courier_Crisis_game.func_80084DF8(c, m);
                                c.V1 = (uint)(short)mem.ReadU16((c.GP + 1756u));
                                c.V0 = c.V0 & 65535u;
                                if (c.V1 != 0u) {
                                    if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                                        c.LO = 2147483648u;
                                        c.HI = 0u;
                                    } else {
                                        c.LO = (uint)((int)(c.V0) / (int)(c.V1));
                                        c.HI = (uint)((int)(c.V0) % (int)(c.V1));
                                    }
                                }
                                if (c.V1 == 0u) {
                                    Recompiled.Bios.Break(c, m);
                                }
                                c.At = uint.MaxValue;
                                if (c.V1 != c.At) {
                                    c.At = 2147483648u;
                                } else {
                                    c.At = 2147483648u;
                                    if (c.V0 == c.At) {
                                        Recompiled.Bios.Break(c, m);
                                    }
                                }
                                c.V1 = c.HI;
                                c.At = 2148270080u;
                                c.At = c.At + c.V1;
                                c.V1 = mem.ReadU8((c.At - 2080u));
                                // If the pick repeats the previous one, one more draw is made, and
                                // its result is kept even if it repeats again.
                                if (c.V1 != c.S7) {
                                    c.S7 = c.V1;
                                } else {
                                    c.S7 = c.V1;
                                    c.RA = 2147764140u;
                                    Recompiled.Courier_Crisis_game.func_80084DF8(c, m);
                                    c.V1 = (uint)(short)mem.ReadU16((c.GP + 1756u));
                                    c.V0 = c.V0 & 65535u;
                                    if (c.V1 != 0u) {
                                        if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        } else {
                                            c.LO = (uint)((int)(c.V0) / (int)(c.V1));
                                            c.HI = (uint)((int)(c.V0) % (int)(c.V1));
                                        }
                                    }
                                    if (c.V1 == 0u) {
                                        Recompiled.Bios.Break(c, m);
                                    }
                                    c.At = uint.MaxValue;
                                    if (c.V1 != c.At) {
                                        c.At = 2147483648u;
                                    } else {
                                        c.At = 2147483648u;
                                        if (c.V0 == c.At) {
                                            Recompiled.Bios.Break(c, m);
                                        }
                                    }
                                    c.V1 = c.HI;
                                    c.At = 2148270080u;
                                    c.At = c.At + c.V1;
                                    c.V1 = mem.ReadU8((c.At - 2080u));
                                    c.S7 = c.V1;
                                }
                                // With V1 = pick*4, record offset 128 gets pick*4, and offset 124
                                // gets a pointer pick*2272 bytes past a fixed base, since
                                // ((x*8+x)*8-x)*8 = 568x. Pick 2 stores 8 and base+4544; A2 is
                                // S2*176, built as in func_80044088.
                                c.V1 = c.V1 << 2;
                                c.A0 = c.S2;
                                c.A1 = mem.ReadU32((c.SP + 16u));
                                c.A2 = c.S2 << 1;
                                c.A2 = c.A2 + c.S2;
                                c.A2 = c.A2 << 2;
                                c.A2 = c.A2 - c.S2;
                                c.A2 = c.A2 << 4;
                                c.V0 = c.V1 << 3;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 3;
                                c.At = 2148270080u;
                                c.At = c.At + c.A2;
                                mem.WriteU32((c.At - 27136u), c.V1);
                                c.V1 = 2148204544u;
                                c.V1 = c.V1 + 1396u;
                                c.V0 = c.V0 + c.V1;
                                c.At = 2148270080u;
                                c.At = c.At + c.A2;
                                mem.WriteU32((c.At - 27140u), c.V0);
                                c.A2 = c.S5;
                                c.RA = 2147764308u;
                                // func_80043D80 gets the record index, the entry index and S5;
                                // func_80044088 then gets the record index and mode S6.
                                Recompiled.Courier_Crisis_game.func_80043D80(c, m);
                                c.A0 = c.S2;
                                c.A1 = c.S6;
                                c.RA = 2147764320u;
                                Recompiled.Courier_Crisis_game.func_80044088(c, m);
                                // From the fourth placement on, a nonzero func_80041BC0(4) ends
                                // the loop, and the sixth placement always ends it. S5 grows by
                                // 10922 on the continuing path.
                                c.S3 = c.S3 + 1u;
                                c.V0 = (uint)((int)(c.S3) < (int)(4) ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V0 = (uint)((int)(c.S3) < (int)(6) ? 1 : 0);
                                } else {
                                    c.V0 = (uint)((int)(c.S3) < (int)(6) ? 1 : 0);
                                    c.A0 = 4u;
                                    c.RA = 2147764344u;
                                    Recompiled.Courier_Crisis_game.func_80041BC0(c, m);
                                    if (c.V0 != 0u) {
                                        c.V0 = (uint)((int)(c.S3) < (int)(6) ? 1 : 0);
                                        goto L1;
                                    }
                                    c.V0 = (uint)((int)(c.S3) < (int)(6) ? 1 : 0);
                                }
                                if (c.V0 == 0u) {
                                    c.S5 = c.S5 + 10922u;
                                    goto L1;
                                }
                                c.S5 = c.S5 + 10922u;
                            }
                            c.V0 = 2148139008u;
                            c.V0 = mem.ReadU32((c.V0 + 3540u));
                            // S2 wraps to 0 once it reaches the word at the second fixed address
                            // minus 12, so within the 64 iterations the scan may revisit records.
                            c.S2 = c.S2 + 1u;
                            c.V0 = c.V0 - 12u;
                            c.V0 = (uint)((int)(c.S2) < (int)(c.V0) ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.S2 = 0u;
                            }
                            c.S4 = c.S4 + 1u;
                            c.V0 = (uint)((int)(c.S4) < (int)(64) ? 1 : 0);
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.V0 = (uint)((uint)(c.FP) < (uint)(5u) ? 1 : 0);
                        }
                        c.V0 = (uint)((uint)(c.FP) < (uint)(5u) ? 1 : 0);
                    }
                }
            }
        // Shared exit for every path: restores the saved registers and pops the 72-byte frame.
        L1:
            c.RA = mem.ReadU32((c.SP + 68u));
            c.FP = mem.ReadU32((c.SP + 64u));
            c.S7 = mem.ReadU32((c.SP + 60u));
            c.S6 = mem.ReadU32((c.SP + 56u));
            c.S5 = mem.ReadU32((c.SP + 52u));
            c.S4 = mem.ReadU32((c.SP + 48u));
            c.S3 = mem.ReadU32((c.SP + 44u));
            c.S2 = mem.ReadU32((c.SP + 40u));
            c.S1 = mem.ReadU32((c.SP + 36u));
            c.S0 = mem.ReadU32((c.SP + 32u));
            c.SP = c.SP + 72u;
            return;
        }
    }
}
