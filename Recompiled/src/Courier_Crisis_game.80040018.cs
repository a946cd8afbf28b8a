/*
 * Checks, after a four-step counter finishes, whether every entry in up to three index lists
 * passes a set of per-object rules; it leaves 1 in V0 when all pass and 0 when any entry fails.
 * The lists are reached through S5, S7 and FP. Each starts with a count byte, and its 16-bit
 * entries begin at an 8-byte row offset plus 2. Each entry indexes a 36-byte record in the table
 * whose pointer is at offset 4 of the block addressed by the word at S6+100. A non-empty record
 * points to an object whose flag word at +88 picks the test applied. The stack slots at SP+56,
 * +64, +72, +168 and +172 act as switches and limits that the earlier part of this frame must
 * already hold. Every exit restores the saved registers and pops the 152-byte frame, unless
 * control is handed to func_8003FEBC or func_8003FE60.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Works in the caller's stack frame and register state, reading many SP-relative slots it
    /// never writes, so it is only meaningful as a continuation of the code that built this
    /// 152-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80040018(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        // The 1 stored at SP+40 is read back at the start of the S7 pass as that list's row
        // number, so that pass always starts at S7+10.
        c.T4 = 1u;
        ram.WriteU32(c.SP + 40u, c.T4);
        // S4 counts passes from 1 to 4: values 1, 2 and 3 send control back to func_8003FEBC, and
        // only the fourth increment falls through to the list checks.
        c.S4 = c.S4 + 1u;
        c.V0 = ((int)c.S4 < 4) ? 1u : 0u;
        if (c.V0 != 0) {
            c.V1 = c.T3 + c.S4;
            // Jumps without setting RA or moving SP, so func_8003FEBC carries on with this same
            // frame and registers and this method does nothing more.
            func_8003FEBC(c, m);
            return;
        }
        c.V1 = c.T3 + c.S4;
        // A null S5 skips the first list entirely, and a count byte of zero also skips it.
        if (c.S5 != 0) {
            c.V0 = ram.ReadU8(c.S5);
            if ((int)c.V0 <= 0) {
                c.S4 = 0u;
            } else {
                c.S4 = 0u;
                // Start of the entries for row A2: with A2 = 3 the first entry is at S5 + 24 + 2 =
                // S5 + 26, and later entries follow every 2 bytes.
                c.V0 = c.A2 << 3;
                c.V0 = c.V0 + c.S5;
                c.V0 = c.V0 + 2u;
                // The entry pointer lives in the stack slot at SP+104, not in a register, because
                // T4 is reused for switches inside the loop body.
                ram.WriteU32(c.SP + 104u, c.V0);
                do {
                    // Polled once per entry so pending interrupts are handled during long scans.
                    Interrupts.Poll(c, m);
                    c.T4 = ram.ReadU32(c.SP + 104u);
                    c.A0 = ram.ReadU16(c.T4);
                    c.V0 = ram.ReadU32(c.S6 + 100u);
                    c.V1 = ram.ReadU32(c.V0 + 4u);
                    // Record address is table base + index*36, built as ((index<<3)+index)<<2:
                    // index 5 gives 40+5 = 45, times 4 = 180.
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4u;
                    // A record whose first word equals its own address plus 4 is treated as empty
                    // and skipped, and the scan moves to the next entry.
                    c.V0 = ram.ReadU32(c.S0);
                    if (c.V0 != c.V1) {
                        c.A0 = ram.ReadU32(c.S0 + 8u);
                        c.V0 = ram.ReadU32(c.A0 + 88u);
                        // Mask 14 selects flag bits 1 to 3. When any is set, the object is judged
                        // only by the kind byte of its 12-byte entry. When none is set, the timing
                        // and range tests further down apply.
                        c.V0 = c.V0 & 14u;
                        if (c.V0 == 0u) {
                            ram.WriteU32(c.SP + 16u, c.A0);
                        } else {
                            ram.WriteU32(c.SP + 16u, c.A0);
                            // The signed byte at object+35 picks a halfword in the record at
                            // offset 12 + 2*byte, so a value of -1 reads offset 10. That halfword
                            // times 12 ((n<<1)+n)<<2 locates the entry in the table whose address
                            // is the first word of the S6+100 block.
                            c.V0 = (uint)(sbyte)ram.ReadU8(c.A0 + 35u);
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = ram.ReadU16(c.V0 + 12u);
                            c.V0 = ram.ReadU32(c.S6 + 100u);
                            c.V1 = ram.ReadU32(c.V0);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                            c.V1 = ram.ReadU8(c.S1 + 1u);
                            c.V0 = 2u;
                            // Kind 2 passes only when SP+72 is non-zero. Kind 0 passes only when
                            // SP+56 is non-zero. Any other kind, or a kind whose switch is zero,
                            // ends the whole check with V0 = 0.
                            if (c.V1 == c.V0) {
                                c.T4 = ram.ReadU32(c.SP + 72u);
                                if (c.T4 != 0) {
                                    goto skip_1;
                                }
                            }
                            if (c.V1 != 0u) {
                                c.V0 = 0u;
                                goto L5;
                            }
                            c.V0 = 0u;
                            c.T4 = ram.ReadU32(c.SP + 56u);
                            if (c.T4 != 0) {
                                goto skip_1;
                            }
                            goto L5;
                        }
                        // With flag bits 1 to 3 clear, the object is tested only when SP+64 is
                        // non-zero; otherwise the entry passes as is.
                        c.T4 = ram.ReadU32(c.SP + 64u);
                        if (c.T4 != 0) {
                            c.A1 = c.S0;
                            c.RA = 0x800401ECu;
                            // Both calls take the object in A0. func_8003E370 also gets the record
                            // in A1, and its result is kept in S2. The result of func_8003E218 is
                            // kept in S3 for the comparisons below.
                            func_8003E370(c, m);
                            c.A0 = ram.ReadU32(c.SP + 16u);
                            c.S2 = c.V0;
                            c.RA = 0x800401F8u;
                            func_8003E218(c, m);
                            c.S3 = c.V0;
                            // (S3 + 0xFFFF) arithmetic-shifted right by 16 rounds S3 up to whole
                            // units of 65536. S3 = 0 gives 0, 0x10000 gives 1 and 0x10001 gives 2.
                            // The result, doubled, indexes signed halfwords at 0x800974B4.
                            c.V0 = 0xFFFFu;
                            c.V0 = c.S3 + c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 << 1;
                            c.At = 0x80090000u;
                            c.At = c.At + c.V0;
                            c.V0 = (uint)(short)ram.ReadU16(c.At + 29876u);
                            // The looked-up halfword plus 360 is the limit that S2 is tested
                            // against. If S2 is at or above it, the entry passes without further
                            // checks.
                            c.V0 = c.V0 + 0x168u;
                            c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 != 0) {
                                c.A0 = ram.ReadU32(c.SP + 16u);
                                c.V0 = ram.ReadU32(c.A0 + 88u);
                                // Only objects with flag bit 0 set go on to the finer tests;
                                // others pass here.
                                c.V0 = c.V0 & 1u;
                                if (c.V0 != 0) {
                                    c.V0 = (uint)(sbyte)ram.ReadU8(c.A0 + 35u);
                                    c.V0 = c.V0 << 1;
                                    c.V0 = c.V0 + c.S0;
                                    c.A1 = ram.ReadU16(c.V0 + 12u);
                                    c.V0 = ram.ReadU32(c.S6 + 100u);
                                    c.V1 = ram.ReadU32(c.V0);
                                    c.V0 = c.A1 << 1;
                                    c.V0 = c.V0 + c.A1;
                                    c.V0 = c.V0 << 2;
                                    c.S1 = c.V1 + c.V0;
                                    c.V1 = ram.ReadU8(c.S1 + 1u);
                                    c.V0 = 1u;
                                    // With bit 0 set, the object's entry must be of kind 1, or the
                                    // whole check fails.
                                    if (c.V1 != c.V0) {
                                        c.V0 = 0u;
                                        goto L5;
                                    }
                                    c.V0 = 0u;
                                    c.A1 = c.S0;
                                    c.RA = 0x80040290u;
                                    // func_8003E510 gets the object and the record. Its result
                                    // minus 180 must not fall below the signed value at SP+172, or
                                    // the check fails with V0 = 0. The difference stays in A0 for
                                    // the tie test below.
                                    func_8003E510(c, m);
                                    c.T4 = ram.ReadU32(c.SP + 172u);
                                    c.A0 = c.V0 - 180u;
                                    c.V0 = ((int)c.A0 < (int)c.T4) ? 1u : 0u;
                                    if (c.V0 != 0) {
                                        c.V0 = 0u;
                                        goto L5;
                                    }
                                    c.V0 = 0u;
                                    c.T4 = ram.ReadU32(c.SP + 168u);
                                    c.V0 = ((int)c.T4 < (int)c.S3) ? 1u : 0u;
                                    // An S3 above the value at SP+168 hands control to
                                    // func_8003FE60 on the same frame instead of returning a
                                    // result here.
                                    if (c.V0 != 0) {
                                        func_8003FE60(c, m);
                                        return;
                                    }
                                    // A tie at zero is broken by the halfwords at +40 of the
                                    // object at SP+24 and of this object. When the former is
                                    // smaller and the 180-adjusted value exactly equals SP+172,
                                    // the check fails.
                                    if (c.S3 == c.T4 && c.S3 == 0u) {
                                        c.T4 = ram.ReadU32(c.SP + 24u);
                                        c.V0 = ram.ReadU32(c.SP + 16u);
                                        c.V1 = (ushort)ram.ReadU16(c.T4 + 40u);
                                        c.V0 = (ushort)ram.ReadU16(c.V0 + 40u);
                                        c.V1 = (c.V1 < c.V0) ? 1u : 0u;
                                        if (c.V1 != 0) {
                                            c.T4 = ram.ReadU32(c.SP + 172u);
                                            if (c.A0 == c.T4) {
                                                c.V0 = 0u;
                                                goto L5;
                                            }
                                            c.V0 = 0u;
                                        }
                                    }
                                }
                            }
                        }
                        // Every non-empty path meets here and reloads the entry pointer into T4,
                        // because the switch reads above overwrote T4.
                        skip_1:
                        c.T4 = ram.ReadU32(c.SP + 104u);
                    }
                    // The count byte is re-read from memory on every pass, and the comparison is
                    // signed on a value of 0 to 255.
                    c.V0 = ram.ReadU8(c.S5);
                    c.S4 = c.S4 + 1u;
                    c.T4 = c.T4 + 2u;
                    c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
                    
                    if (c.V0 == 0u) {
                        break;
                    }
                    // The advanced pointer is written back before the next entry. The write after
                    // the loop stores the final pointer in the same slot.
                    ram.WriteU32(c.SP + 104u, c.T4);
                } while (true);
                ram.WriteU32(c.SP + 104u, c.T4);
            }
        }
        // Second list, at S7; a null pointer or zero count skips it.
        if (c.S7 != 0) {
            c.V0 = ram.ReadU8(c.S7);
            if ((int)c.V0 <= 0) {
                c.S4 = 0u;
            } else {
                c.S4 = 0u;
                c.T4 = ram.ReadU32(c.SP + 40u);
                c.V0 = c.T4 << 3;
                c.V0 = c.V0 + c.S7;
                // Unlike the first pass, the entry pointer stays in S3 for the whole loop, since
                // nothing in this body reuses S3 before its calls.
                c.S3 = c.V0 + 2u;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = ram.ReadU16(c.S3);
                    c.V0 = ram.ReadU32(c.S6 + 100u);
                    c.V1 = ram.ReadU32(c.V0 + 4u);
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4u;
                    c.V0 = ram.ReadU32(c.S0);
                    if (c.V0 != c.V1) {
                        c.V1 = ram.ReadU32(c.S0 + 8u);
                        c.V0 = ram.ReadU32(c.V1 + 88u);
                        // S1 is looked up only when one of flag bits 0 to 3 is set; otherwise it
                        // is left 0, and the later kind test checks for that 0 before reading
                        // through S1.
                        c.V0 = c.V0 & 15u;
                        if (c.V0 == 0u) {
                            ram.WriteU32(c.SP + 16u, c.V1);
                        } else {
                            ram.WriteU32(c.SP + 16u, c.V1);
                            c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 35u);
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = ram.ReadU16(c.V0 + 12u);
                            c.V0 = ram.ReadU32(c.S6 + 100u);
                            c.V1 = ram.ReadU32(c.V0);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                            goto L1;
                        }
                        c.S1 = 0u;
                        L1:
                        c.A0 = ram.ReadU32(c.SP + 16u);
                        c.V0 = ram.ReadU32(c.A0 + 88u);
                        c.V0 = c.V0 & 14u;
                        // When bits 1 to 3 are set, which implies S1 was looked up, a kind-2 entry
                        // passes and any other kind ends the check with 0.
                        if (c.V0 == 0u) {
                            c.V0 = 2u;
                        } else {
                            c.V0 = 2u;
                            c.V1 = ram.ReadU8(c.S1 + 1u);
                            if (c.V1 == c.V0) {
                                c.V0 = 0u;
                                goto L2;
                            }
                            c.V0 = 0u;
                            goto L5;
                        }
                        // In this list the range tests run only when SP+72 is non-zero, the
                        // reverse of the S7-free first list, which keyed them on SP+64.
                        c.T4 = ram.ReadU32(c.SP + 72u);
                        if (c.T4 != 0) {
                            c.A1 = c.S0;
                            c.RA = 0x80040414u;
                            func_8003E370(c, m);
                            c.A0 = ram.ReadU32(c.SP + 16u);
                            c.S2 = c.V0;
                            c.RA = 0x80040420u;
                            func_8003E218(c, m);
                            c.V1 = 0xFFFFu;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 << 1;
                            c.At = 0x80090000u;
                            c.At = c.At + c.V0;
                            c.V0 = (uint)(short)ram.ReadU16(c.At + 29876u);
                            c.V0 = c.V0 + 0x168u;
                            c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 == 0u) {
                                c.A0 = c.S6;
                            } else {
                                c.A0 = c.S6;
                                c.V0 = ram.ReadU32(c.SP + 16u);
                                // Third argument is (byte at object+36 + 2) & 3: a byte of 0 gives
                                // 2, 1 gives 3 and 3 gives 1. A0 is S6 and A1 the word at SP+32.
                                c.A2 = ram.ReadU8(c.V0 + 36u);
                                c.A1 = ram.ReadU32(c.SP + 32u);
                                c.A2 = c.A2 + 2u;
                                c.A2 = c.A2 & 3u;
                                c.RA = 0x8004046Cu;
                                func_80036864(c, m);
                                c.V1 = c.V0;
                                c.V0 = 4u;
                                // A result of 4 counts the same as 3 when flag bit 11 (2048) is
                                // set; any other result keeps its own value.
                                if (c.V1 != c.V0) {
                                    c.V0 = 3u;
                                } else {
                                    c.V0 = 3u;
                                    c.V0 = ram.ReadU32(c.SP + 16u);
                                    c.V0 = ram.ReadU32(c.V0 + 88u);
                                    c.V0 = c.V0 & 2048u;
                                    if (c.V0 == 0u) {
                                        c.V0 = 3u;
                                    } else {
                                        c.V0 = 3u;
                                        c.V1 = 3u;
                                    }
                                }
                                // For a result of 3, with flag bit 4 clear and a looked-up entry
                                // of kind 0, the whole check fails with V0 = 0; every other case
                                // passes.
                                if (c.V1 == c.V0) {
                                    c.V0 = ram.ReadU32(c.SP + 16u);
                                    c.V0 = ram.ReadU32(c.V0 + 88u);
                                    c.V0 = c.V0 & 16u;
                                    if (c.V0 == 0u && c.S1 != 0) {
                                        c.V0 = ram.ReadU8(c.S1 + 1u);
                                        if (c.V0 == 0u) {
                                            c.V0 = 0u;
                                            goto L5;
                                        }
                                        c.V0 = 0u;
                                    }
                                }
                            }
                        }
                        L2: ;
                    }
                    // Same count-and-advance step as the first list; S3 is stepped by 2 once more
                    // after the loop ends.
                    c.V0 = ram.ReadU8(c.S7);
                    c.S4 = c.S4 + 1u;
                    c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S3 = c.S3 + 2u;
                } while (true);
                c.S3 = c.S3 + 2u;
            }
        }
        // V0 = 1 is the success result, set whether FP is null, its list is empty or every entry
        // passes.
        if (c.FP == 0) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            c.V0 = ram.ReadU8(c.FP);
            if ((int)c.V0 <= 0) {
                c.S4 = 0u;
            } else {
                c.S4 = 0u;
                // Row number for the FP list comes from the slot at SP+48.
                c.T4 = ram.ReadU32(c.SP + 48u);
                c.V0 = c.T4 << 3;
                c.V0 = c.V0 + c.FP;
                c.S3 = c.V0 + 2u;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = ram.ReadU16(c.S3);
                    c.V0 = ram.ReadU32(c.S6 + 100u);
                    c.V1 = ram.ReadU32(c.V0 + 4u);
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4u;
                    c.V0 = ram.ReadU32(c.S0);
                    if (c.V0 != c.V1) {
                        c.V1 = ram.ReadU32(c.S0 + 8u);
                        c.V0 = ram.ReadU32(c.V1 + 88u);
                        c.V0 = c.V0 & 15u;
                        if (c.V0 == 0u) {
                            ram.WriteU32(c.SP + 16u, c.V1);
                        } else {
                            ram.WriteU32(c.SP + 16u, c.V1);
                            c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 35u);
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = ram.ReadU16(c.V0 + 12u);
                            c.V0 = ram.ReadU32(c.S6 + 100u);
                            c.V1 = ram.ReadU32(c.V0);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                            goto L3;
                        }
                        c.S1 = 0u;
                        L3:
                        c.A0 = ram.ReadU32(c.SP + 16u);
                        c.V0 = ram.ReadU32(c.A0 + 88u);
                        c.V0 = c.V0 & 14u;
                        // With bits 1 to 3 set, a non-zero SP+56 fails the check at once;
                        // otherwise only a kind-2 entry passes.
                        if (c.V0 != 0u) {
                            c.T4 = ram.ReadU32(c.SP + 56u);
                            if (c.T4 != 0) {
                                c.V0 = 0u;
                                goto L5;
                            }
                            c.V0 = 0u;
                            c.V1 = ram.ReadU8(c.S1 + 1u);
                            c.V0 = 2u;
                            if (c.V1 == c.V0) {
                                c.V0 = 0u;
                                goto L4;
                            }
                            c.V0 = 0u;
                            goto L5;
                        }
                        c.T4 = ram.ReadU32(c.SP + 72u);
                        // Here the range tests run when SP+72 is zero, the opposite sense to the
                        // S7 list.
                        if (c.T4 == 0u) {
                            c.A1 = c.S0;
                            c.RA = 0x800405FCu;
                            func_8003E370(c, m);
                            c.A0 = ram.ReadU32(c.SP + 16u);
                            c.S2 = c.V0;
                            c.RA = 0x80040608u;
                            func_8003E218(c, m);
                            c.V1 = 0xFFFFu;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 << 1;
                            c.At = 0x80090000u;
                            c.At = c.At + c.V0;
                            c.V0 = (uint)(short)ram.ReadU16(c.At + 29876u);
                            c.V0 = c.V0 + 0x168u;
                            c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 == 0u) {
                                c.A0 = c.S6;
                            } else {
                                c.A0 = c.S6;
                                c.V0 = ram.ReadU32(c.SP + 16u);
                                c.A2 = ram.ReadU8(c.V0 + 36u);
                                c.A1 = ram.ReadU32(c.SP + 32u);
                                c.A2 = c.A2 + 2u;
                                c.A2 = c.A2 & 3u;
                                c.RA = 0x80040654u;
                                func_80036864(c, m);
                                c.V1 = c.V0;
                                c.V0 = 4u;
                                if (c.V1 != c.V0) {
                                    c.V0 = 3u;
                                } else {
                                    c.V0 = 3u;
                                    c.V0 = ram.ReadU32(c.SP + 16u);
                                    c.V0 = ram.ReadU32(c.V0 + 88u);
                                    c.V0 = c.V0 & 2048u;
                                    if (c.V0 == 0u) {
                                        c.V0 = 3u;
                                    } else {
                                        c.V0 = 3u;
                                        c.V1 = 3u;
                                    }
                                }
                                if (c.V1 == c.V0) {
                                    c.V0 = ram.ReadU32(c.SP + 16u);
                                    c.V0 = ram.ReadU32(c.V0 + 88u);
                                    c.V0 = c.V0 & 16u;
                                    // When the adjusted result is 3 and bit 4 is clear, a
                                    // looked-up entry not of kind 2 hands control to
                                    // func_8003FE60. A kind-2 entry passes only when SP+64 is
                                    // non-zero, and fails otherwise.
                                    if (c.V0 == 0u) {
                                        if (c.S1 == 0u) {
                                            c.V0 = 2u;
                                        } else {
                                            c.V0 = 2u;
                                            c.V1 = ram.ReadU8(c.S1 + 1u);
                                            if (c.V1 != c.V0) {
                                                func_8003FE60(c, m);
                                                return;
                                            }
                                            c.T4 = ram.ReadU32(c.SP + 64u);
                                            if (c.T4 == 0u) {
                                                c.V0 = 0u;
                                                goto L5;
                                            }
                                            c.V0 = 0u;
                                        }
                                    }
                                }
                            }
                        }
                        L4: ;
                    }
                    c.V0 = ram.ReadU8(c.FP);
                    c.S4 = c.S4 + 1u;
                    c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S3 = c.S3 + 2u;
                } while (true);
                c.S3 = c.S3 + 2u;
            }
            c.V0 = 1u;
        }
        // Common exit: V0 already holds 0 or 1. The saved RA, FP and S7 to S0 are reloaded from
        // SP+112 to SP+148.
        L5:
        c.RA = ram.ReadU32(c.SP + 148u);
        c.FP = ram.ReadU32(c.SP + 144u);
        c.S7 = ram.ReadU32(c.SP + 140u);
        c.S6 = ram.ReadU32(c.SP + 136u);
        c.S5 = ram.ReadU32(c.SP + 132u);
        c.S4 = ram.ReadU32(c.SP + 128u);
        c.S3 = ram.ReadU32(c.SP + 124u);
        c.S2 = ram.ReadU32(c.SP + 120u);
        c.S1 = ram.ReadU32(c.SP + 116u);
        c.S0 = ram.ReadU32(c.SP + 112u);
        // Releases the 152-byte frame; the restored RA tells the runtime where the caller resumes.
        c.SP = c.SP + 152u;
    }

}
