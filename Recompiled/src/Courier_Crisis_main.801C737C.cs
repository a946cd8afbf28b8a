/*
 * Reads one drawing command at A0 and fills the 120-byte record at A1 from it. The record is first
 * handed to func_801C87EC. The command's first word is then masked and matched against 32 known
 * values by an unrolled binary search. The matching one of 16 handlers copies bytes and halfwords
 * from fixed command offsets to fixed record offsets. A handler calls func_801C87FC only when
 * GetGraphDebug_main returns 2, while an unmatched word calls it unconditionally. All state lives
 * in registers: S0 and S1 carry the two pointers across calls, V1 holds the masked word through
 * the search, and V0 carries the length or uint.MaxValue back through the shared epilogue.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class Courier_Crisis_main {
        /// <summary>
        /// Reads the drawing command at A0 (held in S0) and fills the 120-byte record at A1 (held
        /// in S1). It returns the command's length in bytes in V0 (16 to 44), or uint.MaxValue for
        /// a first word it does not recognise. The record must not overlap the command, because
        /// several kinds write record bytes before reading the command bytes at the same offset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801C737C(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException when the memory object is not a PSMemory. The
            // typed view is used for every load and store in this routine, while each callee still
            // receives the original IMemory m.
            PSMemory mem = (PSMemory)m;
            // The frame is 32 bytes: S0, S1 and RA are saved at +16, +20 and +24. The lower 16
            // bytes stay free, as the MIPS o32 convention reserves them for callees.
            c.SP = c.SP - 32u;
            // Each register is stored to the frame before it is first overwritten: S0 here before
            // it takes the command pointer, then S1 and RA below. That order is what lets the
            // epilogue hand the caller's values back.
            mem.WriteU32(c.SP + 16u, c.S0);
            // The two pointers are moved into S0 and S1 because those registers are preserved
            // across calls under that convention. A0 and A1 are reused as call arguments below.
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            // These are the arguments for func_801C87EC: A0 is the record pointer, A1 is 0 and A2
            // is 120. Nothing from the command is passed, so this call depends only on the record
            // address.
            c.A0 = c.S1;
            c.A1 = 0u;
            mem.WriteU32(c.SP + 24u, c.RA);
            // The record is handed to func_801C87EC with 0 and 120 before the command is examined.
            // The highest record byte any kind writes is +119 (the halfword at +118), so every
            // kind stays inside those 120 bytes.
            c.A2 = 120u;
            // RA is assigned before every call here, but the caller's return address was already
            // saved at SP+24 and is reloaded only in the epilogue. These assignments therefore
            // never reach the caller.
            c.RA = 2149348260u;
            // This runs before the first word is read, so the record goes through func_801C87EC
            // whatever the command turns out to be, unknown kinds included.
            func_801C87EC(c, m);
            // The mask is 0xFDFF0000 | 0xFFFF = 0xFDFFFFFF, which clears only bit 25. Two first
            // words that differ only in that bit select the same handler.
            c.V1 = 4261347328u;
            c.V1 = c.V1 | 65535u;
            // The root value is built the same way as the mask: upper half 0x2D03, then OR with
            // 1801 (0x0709), giving 0x2D030709.
            c.A0 = 755171328u;
            // The first command word is loaded once. V0 keeps the raw value for the store into
            // record +0, and V1 receives the masked copy that every comparison below uses.
            c.V0 = mem.ReadU32(c.S0);
            c.A0 = c.A0 | 1801u;
            // V1 is not written again until a handler starts, so every node of the search compares
            // against this same masked word.
            c.V1 = c.V0 & c.V1;
            // This is the root of a binary search over 32 masked values. Each handler accepts a
            // pair that differs only in bit 17; for example, L0 takes 0x20020304 and 0x20000304.
            // This value, 0x2D030709, goes straight to L14 by falling out of the if below.
            if (c.V1 == c.A0) {
                // Both paths store the unmasked first word into record +0 before dispatch, so even
                // an unknown kind leaves its raw word there.
                mem.WriteU32(c.S1, c.V0);
            } else {
                mem.WriteU32(c.S1, c.V0);
                // This is an unsigned comparison; a true result sends the search to the half above
                // 0x2D030709. A new tag must sit in the subtree its value falls into, or it is
                // never reached.
                c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
                // The upper half holds 16 of the 32 values, from 0x30000406 to 0x3D030A0C. The
                // lower half holds the other 15, from 0x20000304 to 0x2D010709, with the root
                // itself being the 32nd.
                if (c.V0 != 0u) {
                    // Only the upper halfword is loaded here. The shared OR after this if/else
                    // adds the low half, so this yields 0x35030809 at the test below.
                    c.V0 = 889389056u;
                } else {
                    c.V0 = 889389056u;
                    // On the lower side the next node is 0x25030607. Like the others, it is formed
                    // by loading an upper halfword and ORing in the low halfword (1543 = 0x607).
                    c.V0 = 620953600u;
                    c.V0 = c.V0 | 1543u;
                    // The value is 0x25030607, which selects L6. Its partner 0x25010607 is reached
                    // later through the subtree below 0x25030607.
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        goto L6;
                    }
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    // V1 is above 0x25030607 here. The upper half 0x2903 becomes node 0x29030305
                    // after the OR with 773 (0x305) that follows this if/else, and that node
                    // selects L12.
                    if (c.V0 != 0u) {
                        c.V0 = 688062464u;
                    } else {
                        c.V0 = 688062464u;
                        // V1 is below 0x25030607 here. The next node is 0x21030304 (0x2103 ORed
                        // with 772 = 0x304), which selects L4.
                        c.V0 = 553844736u;
                        c.V0 = c.V0 | 772u;
                        if (c.V1 == c.V0) {
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            goto L4;
                        }
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        // V1 is above 0x21030304 here. 0x2402 becomes node 0x24020507 after the
                        // shared OR with 1287 (0x507), which selects L2.
                        if (c.V0 != 0u) {
                            c.V0 = 604110848u;
                        } else {
                            c.V0 = 604110848u;
                            // V1 is below 0x21030304 here. The next node is 0x20020304, the L0
                            // value the root comment uses as its example.
                            c.V0 = 537001984u;
                            c.V0 = c.V0 | 772u;
                            if (c.V1 == c.V0) {
                                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                goto L0;
                            }
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            // Between 0x20020304 and 0x21030304 only 0x21010304 is left, so this
                            // branch loads 0x2101 and the shared OR below completes the test.
                            if (c.V0 != 0u) {
                                c.V0 = 553713664u;
                            } else {
                                c.V0 = 553713664u;
                                // Below 0x20020304 only 0x20000304 is left. Any smaller masked
                                // word, for example 0x10000000, fails this test and reaches L16.
                                c.V0 = 536870912u;
                                c.V0 = c.V0 | 772u;
                                if (c.V1 == c.V0) {
                                    c.V0 = 4261347328u;
                                    goto L0;
                                }
                                // V0 must hold 0xFDFF0000 on every jump to L16, because L16 ORs in
                                // 0xFFFF to rebuild the same mask for its report.
                                c.V0 = 4261347328u;
                                goto L16;
                            }
                            // This completes the 0x21010304 leaf. A miss here means the word lies
                            // between 0x20020304 and 0x21030304 but is none of the known values.
                            c.V0 = c.V0 | 772u;
                            if (c.V1 == c.V0) {
                                c.V0 = 4261347328u;
                                goto L4;
                            }
                            c.V0 = 4261347328u;
                            goto L16;
                        }
                        // This completes node 0x24020507 for L2.
                        c.V0 = c.V0 | 1287u;
                        if (c.V1 == c.V0) {
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            goto L2;
                        }
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        // Above 0x24020507, the only value left below 0x25030607 is 0x25010607.
                        // Its upper half 0x2501 is finished by the OR with 1543 further down.
                        if (c.V0 != 0u) {
                            c.V0 = 620822528u;
                        } else {
                            c.V0 = 620822528u;
                            // This is the leaf between 0x21030304 and 0x24020507: 0x24000507, the
                            // partner of L2's node value.
                            c.V0 = 603979776u;
                            c.V0 = c.V0 | 1287u;
                            if (c.V1 == c.V0) {
                                c.V0 = 4261347328u;
                                goto L2;
                            }
                            c.V0 = 4261347328u;
                            goto L16;
                        }
                        // This tests 0x25010607, the partner mentioned at the 0x25030607 node; a
                        // match joins L6.
                        c.V0 = c.V0 | 1543u;
                        if (c.V1 == c.V0) {
                            c.V0 = 4261347328u;
                            goto L6;
                        }
                        c.V0 = 4261347328u;
                        goto L16;
                    }
                    // This completes node 0x29030305 for L12.
                    c.V0 = c.V0 | 773u;
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        goto L12;
                    }
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    // Above 0x29030305, 0x2C02 ORed with 0x709 gives node 0x2C020709 for L10.
                    if (c.V0 != 0u) {
                        c.V0 = 738328576u;
                    } else {
                        c.V0 = 738328576u;
                        // V1 is between 0x25030607 and 0x29030305 here. The next node is
                        // 0x28020405 (1029 = 0x405), which selects L8.
                        c.V0 = 671219712u;
                        c.V0 = c.V0 | 1029u;
                        if (c.V1 == c.V0) {
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            goto L8;
                        }
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        // Above 0x28020405, the only value left below 0x29030305 is 0x29010305.
                        if (c.V0 != 0u) {
                            c.V0 = 687931392u;
                        } else {
                            c.V0 = 687931392u;
                            // Below 0x28020405 the leaf is 0x28000405, the partner of L8's node
                            // value.
                            c.V0 = 671088640u;
                            c.V0 = c.V0 | 1029u;
                            if (c.V1 == c.V0) {
                                c.V0 = 4261347328u;
                                goto L8;
                            }
                            c.V0 = 4261347328u;
                            goto L16;
                        }
                        // This finishes the 0x29010305 leaf; a match goes to L12 like its partner.
                        c.V0 = c.V0 | 773u;
                        if (c.V1 == c.V0) {
                            c.V0 = 4261347328u;
                            goto L12;
                        }
                        c.V0 = 4261347328u;
                        goto L16;
                    }
                    // This completes node 0x2C020709 for L10.
                    c.V0 = c.V0 | 1801u;
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        goto L10;
                    }
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    // Above 0x2C020709, the only value left below the root is 0x2D010709. It
                    // reaches L14, the handler the root itself falls into.
                    if (c.V0 != 0u) {
                        c.V0 = 755040256u;
                    } else {
                        c.V0 = 755040256u;
                        // Below 0x2C020709 the leaf is 0x2C000709, which goes to L10.
                        c.V0 = 738197504u;
                        c.V0 = c.V0 | 1801u;
                        if (c.V1 == c.V0) {
                            c.V0 = 4261347328u;
                            goto L10;
                        }
                        c.V0 = 4261347328u;
                        goto L16;
                    }
                    // This finishes the 0x2D010709 leaf; every other word in this gap goes to L16.
                    c.V0 = c.V0 | 1801u;
                    if (c.V1 == c.V0) {
                        c.V0 = 4261347328u;
                        goto L14;
                    }
                    c.V0 = 4261347328u;
                    goto L16;
                }
                // 0x35030809 selects L7; larger values continue toward 0x39030608.
                c.V0 = c.V0 | 2057u;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    goto L7;
                }
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                // V1 is above 0x35030809 here. The upper half 0x3903 becomes node 0x39030608 after
                // the OR with 1544 (0x608) that follows this if/else.
                if (c.V0 != 0u) {
                    c.V0 = 956497920u;
                } else {
                    c.V0 = 956497920u;
                    // V1 is between the root and 0x35030809 here. The next node is 0x31030506
                    // (1286 = 0x506), which selects L5.
                    c.V0 = 822280192u;
                    c.V0 = c.V0 | 1286u;
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        goto L5;
                    }
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    // Above 0x31030506, 0x3402 ORed with 0x609 gives node 0x34020609 for L3.
                    if (c.V0 != 0u) {
                        c.V0 = 872546304u;
                    } else {
                        c.V0 = 872546304u;
                        // Below 0x31030506 the next node is 0x30020406 (1030 = 0x406), which
                        // selects L1.
                        c.V0 = 805437440u;
                        c.V0 = c.V0 | 1030u;
                        if (c.V1 == c.V0) {
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            goto L1;
                        }
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        // Between 0x30020406 and 0x31030506 only 0x31010506 is left.
                        if (c.V0 != 0u) {
                            c.V0 = 822149120u;
                        } else {
                            c.V0 = 822149120u;
                            // Below 0x30020406 the leaf is 0x30000406. Any word between the root
                            // and this value that matches nothing ends at L16 here.
                            c.V0 = 805306368u;
                            c.V0 = c.V0 | 1030u;
                            if (c.V1 == c.V0) {
                                c.V0 = 4261347328u;
                                goto L1;
                            }
                            c.V0 = 4261347328u;
                            goto L16;
                        }
                        // This completes the 0x31010506 leaf for L5.
                        c.V0 = c.V0 | 1286u;
                        if (c.V1 == c.V0) {
                            c.V0 = 4261347328u;
                            goto L5;
                        }
                        c.V0 = 4261347328u;
                        goto L16;
                    }
                    // This completes node 0x34020609 for L3.
                    c.V0 = c.V0 | 1545u;
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        goto L3;
                    }
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    // Above 0x34020609, the only value left below 0x35030809 is 0x35010809, which
                    // joins L7.
                    if (c.V0 != 0u) {
                        c.V0 = 889257984u;
                    } else {
                        c.V0 = 889257984u;
                        // Below 0x34020609 the leaf is 0x34000609, which goes to L3.
                        c.V0 = 872415232u;
                        c.V0 = c.V0 | 1545u;
                        if (c.V1 == c.V0) {
                            c.V0 = 4261347328u;
                            goto L3;
                        }
                        c.V0 = 4261347328u;
                        goto L16;
                    }
                    // This completes the 0x35010809 leaf.
                    c.V0 = c.V0 | 2057u;
                    if (c.V1 == c.V0) {
                        c.V0 = 4261347328u;
                        goto L7;
                    }
                    c.V0 = 4261347328u;
                    goto L16;
                }
                // This completes node 0x39030608 for L13.
                c.V0 = c.V0 | 1544u;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    goto L13;
                }
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                // Above 0x39030608, 0x3C02 ORed with 2060 (0x80C) gives node 0x3C02080C for L11.
                if (c.V0 != 0u) {
                    c.V0 = 1006764032u;
                } else {
                    c.V0 = 1006764032u;
                    // V1 is between 0x35030809 and 0x39030608 here. The next node is 0x38020508
                    // (1288 = 0x508), which selects L9.
                    c.V0 = 939655168u;
                    c.V0 = c.V0 | 1288u;
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        goto L9;
                    }
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    // Above 0x38020508, the only value left below 0x39030608 is 0x39010608.
                    if (c.V0 != 0u) {
                        c.V0 = 956366848u;
                    } else {
                        c.V0 = 956366848u;
                        // Below 0x38020508 the leaf is 0x38000508, which goes to L9.
                        c.V0 = 939524096u;
                        c.V0 = c.V0 | 1288u;
                        if (c.V1 == c.V0) {
                            c.V0 = 4261347328u;
                            goto L9;
                        }
                        c.V0 = 4261347328u;
                        goto L16;
                    }
                    // This completes the 0x39010608 leaf for L13.
                    c.V0 = c.V0 | 1544u;
                    if (c.V1 == c.V0) {
                        c.V0 = 4261347328u;
                        goto L13;
                    }
                    c.V0 = 4261347328u;
                    goto L16;
                }
                // This completes node 0x3C02080C for L11.
                c.V0 = c.V0 | 2060u;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    goto L11;
                }
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                // Above 0x3C02080C, V0 gets 0x3D010000, which feeds the first of the two tests at
                // the top of the range.
                if (c.V0 != 0u) {
                    c.V0 = 1023475712u;
                } else {
                    c.V0 = 1023475712u;
                    // Below 0x3C02080C the leaf is 0x3C00080C, which goes to L11.
                    c.V0 = 1006632960u;
                    c.V0 = c.V0 | 2060u;
                    if (c.V1 == c.V0) {
                        c.V0 = 4261347328u;
                        goto L11;
                    }
                    c.V0 = 4261347328u;
                    goto L16;
                }
                // The top of the range has no further split. 0x3D010A0C and then 0x3D030A0C are
                // tested in turn, and anything else above 0x3C02080C goes to L16.
                c.V0 = c.V0 | 2572u;
                if (c.V1 == c.V0) {
                    c.V0 = 1023606784u;
                    goto L15;
                }
                c.V0 = 1023606784u;
                c.V0 = c.V0 | 2572u;
                if (c.V1 == c.V0) {
                    c.V0 = 4261347328u;
                    goto L15;
                }
                c.V0 = 4261347328u;
                goto L16;
                // L0 handles 0x20020304/0x20000304, a 16-byte command. One colour at source +4..+6
                // fills all three colour slots at +4, +8 and +12. The halfwords at +10, +12 and
                // +14 go to +104..+108, and the single halfword at +8 fills +112, +114 and +116.
                L0: ;
                c.RA = 2149348984u;
                // Every handler first asks GetGraphDebug_main and calls func_801C87FC only when it
                // returns 2, each kind passing its own offset from 0x801C0000 in A0. The copies
                // that follow run the same either way.
                GetGraphDebug_main(c, m);
                // V1 can be reused for the constant 2 because the search is finished and the
                // masked word is no longer needed.
                c.V1 = 2u;
                // Only the exact value 2 triggers the call. Any other result, 0 and 1 included,
                // skips it and goes straight to the copies.
                if (c.V0 == c.V1) {
                    // For this kind A0 becomes 0x801C0000 + 1400 = 0x801C0578. The other handlers
                    // add 1408 through 1504, every one a different amount, and L16 adds 1512.
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1400u;
                    c.RA = 2149349012u;
                    func_801C87FC(c, m);
                }
                // Only bytes +4, +5 and +6 of each colour are copied, so record bytes +7, +11 and
                // +15 keep whatever func_801C87EC left there.
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 8u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 9u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 10u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 12u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 13u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 14u, (byte)c.V0);
                // The last source halfword read here, at +14, ends at byte +15, the final byte of
                // the 16-byte length returned below. No handler reads past the length it returns.
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 12u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 14u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                // The halfword at +8 is read again for each of the three stores, so +112, +114 and
                // +116 all receive the same value.
                c.V0 = mem.ReadU16(c.S0 + 8u);
                mem.WriteU16(c.S1 + 112u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 8u);
                mem.WriteU16(c.S1 + 114u, (ushort)c.V0);
                c.V1 = mem.ReadU16(c.S0 + 8u);
                // The size is placed in V0 before the last store, and the last value travels in V1
                // so it does not overwrite the return value. Every handler ends this way.
                c.V0 = 16u;
                mem.WriteU16(c.S1 + 116u, (ushort)c.V1);
                // Every handler ends with a jump to L17, so none falls through into the next
                // label.
                goto L17;
                // L1 handles 0x30020406/0x30000406, a 20-byte command. It uses the same single
                // colour as L0, but the halfwords come in 4-byte steps: +10, +14 and +18 go to
                // +104..+108, and +8, +12 and +16 go to +112..+116.
                L1: ;
                c.RA = 2149349204u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    // For L1, A0 is 0x801C0000 + 1408.
                    c.A0 = c.A0 + 1408u;
                    c.RA = 2149349232u;
                    func_801C87FC(c, m);
                }
                // This colour block is identical to L0's; only the halfword sources below differ.
                // A change to the colour layout has to be repeated in every handler that carries
                // it.
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 8u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 9u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 10u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 12u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 13u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 14u, (byte)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 14u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 18u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 8u);
                mem.WriteU16(c.S1 + 112u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 12u);
                mem.WriteU16(c.S1 + 114u, (ushort)c.V0);
                // The final store takes source +16. Source +18 was already copied to +108, so this
                // 20-byte command is read up to its last byte, +19.
                c.V1 = mem.ReadU16(c.S0 + 16u);
                c.V0 = 20u;
                mem.WriteU16(c.S1 + 116u, (ushort)c.V1);
                goto L17;
                // L2 handles 0x24020507/0x24000507, a 24-byte command. The byte pairs at source
                // +4, +8 and +12 go to +24..+29, and the halfwords at +10 and +6 go to +20 and
                // +22. This kind never writes the colour slots +4..+14.
                L2: ;
                c.RA = 2149349424u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1416u;
                    c.RA = 2149349452u;
                    func_801C87FC(c, m);
                }
                // Record +20 is written here, before source +20 is read further down. This is why
                // the record and the command must not share memory.
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 20u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 6u);
                mem.WriteU16(c.S1 + 22u, (ushort)c.V0);
                // Each pair copies two adjacent bytes: (+4,+5) to (+24,+25), (+8,+9) to (+26,+27)
                // and (+12,+13) to (+28,+29). Source +6..+7 and +10..+11 were taken above as the
                // halfwords for +22 and +20.
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 24u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 25u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 8u);
                mem.WriteU8(c.S1 + 26u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 9u);
                mem.WriteU8(c.S1 + 27u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 12u);
                mem.WriteU8(c.S1 + 28u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 13u);
                mem.WriteU8(c.S1 + 29u, (byte)c.V0);
                // These halfwords follow the three 4-byte groups. The last one, at +22, ends at
                // byte +23, the end of this 24-byte command.
                c.V0 = mem.ReadU16(c.S0 + 18u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 20u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 22u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 16u);
                mem.WriteU16(c.S1 + 112u, (ushort)c.V0);
                // The one halfword at +16 is copied to all three entries +112..+116. The three
                // distinct halfwords +18..+22 went to +104..+108.
                c.V0 = mem.ReadU16(c.S0 + 16u);
                mem.WriteU16(c.S1 + 114u, (ushort)c.V0);
                c.V1 = mem.ReadU16(c.S0 + 16u);
                c.V0 = 24u;
                mem.WriteU16(c.S1 + 116u, (ushort)c.V1);
                goto L17;
                // L3 handles 0x34020609/0x34000609, a 28-byte command. It has the same fields as
                // L2, but the halfwords sit in 4-byte steps: +18, +22 and +26 go to +104..+108,
                // and +16, +20 and +24 go to +112..+116.
                L3: ;
                c.RA = 2149349632u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1424u;
                    c.RA = 2149349660u;
                    func_801C87FC(c, m);
                }
                // The writes to +20..+29 use exactly the sources L2 uses. L3 differs only in the
                // halfwords further down, which step by 4.
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 20u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 6u);
                mem.WriteU16(c.S1 + 22u, (ushort)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 24u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 25u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 8u);
                mem.WriteU8(c.S1 + 26u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 9u);
                mem.WriteU8(c.S1 + 27u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 12u);
                mem.WriteU8(c.S1 + 28u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 13u);
                mem.WriteU8(c.S1 + 29u, (byte)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 18u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 22u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 26u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 16u);
                mem.WriteU16(c.S1 + 112u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 20u);
                mem.WriteU16(c.S1 + 114u, (ushort)c.V0);
                // The last halfword read, at +26, ends at byte +27, matching the 28-byte length.
                c.V1 = mem.ReadU16(c.S0 + 24u);
                c.V0 = 28u;
                mem.WriteU16(c.S1 + 116u, (ushort)c.V1);
                goto L17;
                // L4 handles 0x21030304/0x21010304, a 16-byte command. The single colour is
                // written three times, and +8, +10 and +12 go to +104..+108. Entries +112..+116
                // are not written by this kind.
                L4: ;
                c.RA = 2149349840u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    // For L4, A0 is 0x801C0000 + 1432, only 4 more than L3's 1424 + 8; the offsets
                    // do not all step by 8.
                    c.A0 = c.A0 + 1432u;
                    c.RA = 2149349868u;
                    func_801C87FC(c, m);
                }
                // L4 is L0 without the +112..+116 entries, and its halfwords start at source +8
                // instead of +10. The last halfword read ends at byte +13, so bytes +14 and +15 of
                // this 16-byte command are not read.
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 8u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 9u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 10u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 12u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 13u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 14u, (byte)c.V0);
                // Record +112..+119 are written only by the kinds whose masked word has bit 24
                // clear (top bytes 0x20, 0x24, 0x28, 0x2C, 0x30, 0x34, 0x38 and 0x3C). L4 has it
                // set, so it stops at +108.
                c.V0 = mem.ReadU16(c.S0 + 8u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V1 = mem.ReadU16(c.S0 + 12u);
                c.V0 = 16u;
                mem.WriteU16(c.S1 + 108u, (ushort)c.V1);
                goto L17;
                // L5 handles 0x31030506/0x31010506, a 24-byte command. Three separate colours at
                // source +4, +8 and +12 go to the matching slots, and +16, +18 and +20 go to
                // +104..+108.
                L5: ;
                c.RA = 2149350024u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1436u;
                    c.RA = 2149350052u;
                    func_801C87FC(c, m);
                }
                // Each colour is copied from the same offset in the command to the same offset in
                // the record, so source and record +4..+14 line up byte for byte; +7 and +11 are
                // skipped.
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 8u);
                mem.WriteU8(c.S1 + 8u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 9u);
                mem.WriteU8(c.S1 + 9u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 10u);
                mem.WriteU8(c.S1 + 10u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 12u);
                mem.WriteU8(c.S1 + 12u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 13u);
                mem.WriteU8(c.S1 + 13u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 14u);
                mem.WriteU8(c.S1 + 14u, (byte)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 16u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 18u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                // The last halfword read, at +20, ends at byte +21, so bytes +22 and +23 of this
                // 24-byte command are left unread.
                c.V1 = mem.ReadU16(c.S0 + 20u);
                c.V0 = 24u;
                mem.WriteU16(c.S1 + 108u, (ushort)c.V1);
                goto L17;
                // L6 handles 0x25030607/0x25010607, a 28-byte command. It has the L2-style fields
                // at +20..+29, and +20, +22 and +24 go to +104..+108.
                L6: ;
                c.RA = 2149350208u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1440u;
                    c.RA = 2149350236u;
                    func_801C87FC(c, m);
                }
                // This first block matches L2's exactly, source for source.
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 20u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 6u);
                mem.WriteU16(c.S1 + 22u, (ushort)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 24u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 25u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 8u);
                mem.WriteU8(c.S1 + 26u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 9u);
                mem.WriteU8(c.S1 + 27u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 12u);
                mem.WriteU8(c.S1 + 28u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 13u);
                mem.WriteU8(c.S1 + 29u, (byte)c.V0);
                // The colour for this kind comes from source +16..+18, not from +4; source +4 and
                // +5 already went to +24 and +25.
                c.V0 = mem.ReadU8(c.S0 + 16u);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 17u);
                mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 18u);
                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 16u);
                mem.WriteU8(c.S1 + 8u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 17u);
                mem.WriteU8(c.S1 + 9u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 18u);
                mem.WriteU8(c.S1 + 10u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 16u);
                mem.WriteU8(c.S1 + 12u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 17u);
                mem.WriteU8(c.S1 + 13u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 18u);
                mem.WriteU8(c.S1 + 14u, (byte)c.V0);
                // The halfwords start right after the colour at +16..+18, so byte +19 is not read.
                // They end at +25, leaving +26 and +27 of the 28-byte command unread.
                c.V0 = mem.ReadU16(c.S0 + 20u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 22u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V1 = mem.ReadU16(c.S0 + 24u);
                c.V0 = 28u;
                mem.WriteU16(c.S1 + 108u, (ushort)c.V1);
                goto L17;
                // L7 handles 0x35030809/0x35010809, a 36-byte command. It has the L2-style fields
                // at +20..+29, and +28, +30 and +32 go to +104..+108. Three separate colours
                // follow, from source +16, +20 and +24.
                L7: ;
                c.RA = 2149350488u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1448u;
                    c.RA = 2149350516u;
                    func_801C87FC(c, m);
                }
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 20u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 6u);
                mem.WriteU16(c.S1 + 22u, (ushort)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 24u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 25u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 8u);
                mem.WriteU8(c.S1 + 26u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 9u);
                mem.WriteU8(c.S1 + 27u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 12u);
                mem.WriteU8(c.S1 + 28u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 13u);
                mem.WriteU8(c.S1 + 29u, (byte)c.V0);
                // Here the halfwords are stored before the colours, the reverse of L6. The order
                // has no effect, because the two groups write disjoint record bytes (+104..+109
                // and +4..+14).
                c.V0 = mem.ReadU16(c.S0 + 28u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 30u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 32u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                // The three colours sit at 4-byte steps in the command, at +16, +20 and +24, and
                // the fourth byte of each step is skipped.
                c.V0 = mem.ReadU8(c.S0 + 16u);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 17u);
                mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 18u);
                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 20u);
                mem.WriteU8(c.S1 + 8u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 21u);
                mem.WriteU8(c.S1 + 9u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 22u);
                mem.WriteU8(c.S1 + 10u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 24u);
                mem.WriteU8(c.S1 + 12u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 25u);
                mem.WriteU8(c.S1 + 13u, (byte)c.V0);
                c.V1 = mem.ReadU8(c.S0 + 26u);
                c.V0 = 36u;
                mem.WriteU8(c.S1 + 14u, (byte)c.V1);
                goto L17;
                // L8 handles 0x28020405/0x28000405, a 20-byte command, and is the first of the
                // four-entry kinds. The single colour fills four slots, +4 through +16. The
                // halfwords +10..+16 go to +104..+110, and +8 is copied to all four entries
                // +112..+118.
                L8: ;
                c.RA = 2149350768u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1456u;
                    c.RA = 2149350796u;
                    func_801C87FC(c, m);
                }
                // Record slot +16..+18 is written only by L8, L9, L12, L13, L14 and L15. Every
                // other kind leaves it as func_801C87EC left it.
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 8u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 9u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 10u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 12u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 13u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 14u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 16u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 17u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 18u, (byte)c.V0);
                // Record +110 is written exactly by the eight kinds whose masked word has bit 27
                // set (top bytes 0x28, 0x29, 0x2C, 0x2D, 0x38, 0x39, 0x3C and 0x3D). Those are the
                // only kinds that store four entries at +104.
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 12u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 14u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 16u);
                mem.WriteU16(c.S1 + 110u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 8u);
                mem.WriteU16(c.S1 + 112u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 8u);
                mem.WriteU16(c.S1 + 114u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 8u);
                mem.WriteU16(c.S1 + 116u, (ushort)c.V0);
                c.V1 = mem.ReadU16(c.S0 + 8u);
                c.V0 = 20u;
                mem.WriteU16(c.S1 + 118u, (ushort)c.V1);
                goto L17;
                // L9 handles 0x38020508/0x38000508, a 24-byte command. It has the single colour in
                // four slots. The halfwords at +10, +14, +18 and +22 go to +104..+110, and +8,
                // +12, +16 and +20 go to +112..+118.
                L9: ;
                c.RA = 2149351048u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1464u;
                    c.RA = 2149351076u;
                    func_801C87FC(c, m);
                }
                // This colour block is identical to L8's, four slots from one source colour.
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 8u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 9u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 10u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 12u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 13u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 14u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 16u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 17u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 18u, (byte)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 14u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 18u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 22u);
                mem.WriteU16(c.S1 + 110u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 8u);
                mem.WriteU16(c.S1 + 112u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 12u);
                mem.WriteU16(c.S1 + 114u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 16u);
                mem.WriteU16(c.S1 + 116u, (ushort)c.V0);
                // Source +8..+23 is read as four 4-byte groups. This last lower halfword, at +20,
                // goes to +118, the highest record halfword any handler writes.
                c.V1 = mem.ReadU16(c.S0 + 20u);
                c.V0 = 24u;
                mem.WriteU16(c.S1 + 118u, (ushort)c.V1);
                goto L17;
                // L10 handles 0x2C020709/0x2C000709, a 32-byte command. It adds a fourth byte pair
                // (source +16, +17 into +30, +31) to the L2-style fields. The halfwords +22..+28
                // go to +104..+110, and +20 is repeated into +112..+118.
                L10: ;
                c.RA = 2149351328u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    // For L10, A0 is 0x801C0000 + 1472.
                    c.A0 = c.A0 + 1472u;
                    c.RA = 2149351356u;
                    func_801C87FC(c, m);
                }
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 20u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 6u);
                mem.WriteU16(c.S1 + 22u, (ushort)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 24u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 25u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 8u);
                mem.WriteU8(c.S1 + 26u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 9u);
                mem.WriteU8(c.S1 + 27u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 12u);
                mem.WriteU8(c.S1 + 28u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 13u);
                mem.WriteU8(c.S1 + 29u, (byte)c.V0);
                // The fourth pair comes from source +16..+17, so the halfwords that follow start
                // at +20. This kind writes no colour slots, so record +4..+18 keep what
                // func_801C87EC left.
                c.V0 = mem.ReadU8(c.S0 + 16u);
                mem.WriteU8(c.S1 + 30u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 17u);
                mem.WriteU8(c.S1 + 31u, (byte)c.V0);
                // The halfwords +22..+28 end at byte +29, so bytes +30 and +31 of the 32-byte
                // command are not read.
                c.V0 = mem.ReadU16(c.S0 + 22u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 24u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 26u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 28u);
                mem.WriteU16(c.S1 + 110u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 20u);
                mem.WriteU16(c.S1 + 112u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 20u);
                mem.WriteU16(c.S1 + 114u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 20u);
                mem.WriteU16(c.S1 + 116u, (ushort)c.V0);
                c.V1 = mem.ReadU16(c.S0 + 20u);
                c.V0 = 32u;
                mem.WriteU16(c.S1 + 118u, (ushort)c.V1);
                goto L17;
                // L11 handles 0x3C02080C/0x3C00080C, a 36-byte command. It has the four byte pairs
                // as in L10. The halfwords at +22, +26, +30 and +34 go to +104..+110, and +20,
                // +24, +28 and +32 go to +112..+118.
                L11: ;
                c.RA = 2149351584u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1480u;
                    c.RA = 2149351612u;
                    func_801C87FC(c, m);
                }
                // Like L10, this kind writes no colour slots, only the pairs at +20..+31 and the
                // eight halfword entries +104..+118.
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 20u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 6u);
                mem.WriteU16(c.S1 + 22u, (ushort)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 24u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 25u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 8u);
                mem.WriteU8(c.S1 + 26u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 9u);
                mem.WriteU8(c.S1 + 27u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 12u);
                mem.WriteU8(c.S1 + 28u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 13u);
                mem.WriteU8(c.S1 + 29u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 16u);
                mem.WriteU8(c.S1 + 30u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 17u);
                mem.WriteU8(c.S1 + 31u, (byte)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 22u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 26u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 30u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                // Source +34 is the last halfword, ending at byte +35, the end of this 36-byte
                // command.
                c.V0 = mem.ReadU16(c.S0 + 34u);
                mem.WriteU16(c.S1 + 110u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 20u);
                mem.WriteU16(c.S1 + 112u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 24u);
                mem.WriteU16(c.S1 + 114u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 28u);
                mem.WriteU16(c.S1 + 116u, (ushort)c.V0);
                c.V1 = mem.ReadU16(c.S0 + 32u);
                c.V0 = 36u;
                mem.WriteU16(c.S1 + 118u, (ushort)c.V1);
                goto L17;
                // L12 handles 0x29030305/0x29010305, a 16-byte command. The single colour fills
                // four slots, and +8..+14 go to +104..+110. Entries +112..+118 are not written.
                L12: ;
                c.RA = 2149351840u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1488u;
                    c.RA = 2149351868u;
                    func_801C87FC(c, m);
                }
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 8u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 9u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 10u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 12u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 13u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 14u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 16u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 17u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 18u, (byte)c.V0);
                // The halfwords start at source +8, as in L4. All four fit within the 16-byte
                // command and end exactly at byte +15.
                c.V0 = mem.ReadU16(c.S0 + 8u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 10u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 12u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                c.V1 = mem.ReadU16(c.S0 + 14u);
                c.V0 = 16u;
                mem.WriteU16(c.S1 + 110u, (ushort)c.V1);
                goto L17;
                // L13 handles 0x39030608/0x39010608, a 28-byte command. Four separate colours at
                // source +4, +8, +12 and +16 go to the matching slots, and +20..+26 go to
                // +104..+110.
                L13: ;
                c.RA = 2149352072u;
                GetGraphDebug_main(c, m);
                c.V1 = 2u;
                if (c.V0 == c.V1) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1492u;
                    c.RA = 2149352100u;
                    func_801C87FC(c, m);
                }
                c.V0 = mem.ReadU8(c.S0 + 4u);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 5u);
                mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 6u);
                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 8u);
                mem.WriteU8(c.S1 + 8u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 9u);
                mem.WriteU8(c.S1 + 9u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 10u);
                mem.WriteU8(c.S1 + 10u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 12u);
                mem.WriteU8(c.S1 + 12u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 13u);
                mem.WriteU8(c.S1 + 13u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 14u);
                mem.WriteU8(c.S1 + 14u, (byte)c.V0);
                // The fourth colour, at +16..+18, extends L5's pattern. Source +19 is skipped, and
                // the halfwords begin at +20.
                c.V0 = mem.ReadU8(c.S0 + 16u);
                mem.WriteU8(c.S1 + 16u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 17u);
                mem.WriteU8(c.S1 + 17u, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 18u);
                mem.WriteU8(c.S1 + 18u, (byte)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 20u);
                mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 22u);
                mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 24u);
                mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
                c.V1 = mem.ReadU16(c.S0 + 26u);
                c.V0 = 28u;
                mem.WriteU16(c.S1 + 110u, (ushort)c.V1);
                goto L17;
            }
            // L14 handles 0x2D030709/0x2D010709, a 32-byte command. The root match reaches it by
            // falling through; the partner reaches it by goto. It has four byte pairs at +20..+31,
            // one colour from source +20..+22 in all four slots, and +24..+30 in +104..+110.
            L14: ;
            // L14 is the only handler reached both by falling out of the root's if and by a goto;
            // all others are reached only by goto.
            c.RA = 2149352304u;
            GetGraphDebug_main(c, m);
            c.V1 = 2u;
            if (c.V0 == c.V1) {
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1496u;
                c.RA = 2149352332u;
                func_801C87FC(c, m);
            }
            c.V0 = mem.ReadU16(c.S0 + 10u);
            mem.WriteU16(c.S1 + 20u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 6u);
            mem.WriteU16(c.S1 + 22u, (ushort)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 4u);
            mem.WriteU8(c.S1 + 24u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 5u);
            mem.WriteU8(c.S1 + 25u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 8u);
            mem.WriteU8(c.S1 + 26u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 9u);
            mem.WriteU8(c.S1 + 27u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 12u);
            mem.WriteU8(c.S1 + 28u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 13u);
            mem.WriteU8(c.S1 + 29u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 16u);
            mem.WriteU8(c.S1 + 30u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 17u);
            mem.WriteU8(c.S1 + 31u, (byte)c.V0);
            // Source +20 feeds only the colour slots here, while record +20 was filled from source
            // +10; the matching offset number does not mean a matching field.
            c.V0 = mem.ReadU8(c.S0 + 20u);
            mem.WriteU8(c.S1 + 4u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 21u);
            mem.WriteU8(c.S1 + 5u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 22u);
            mem.WriteU8(c.S1 + 6u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 20u);
            mem.WriteU8(c.S1 + 8u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 21u);
            mem.WriteU8(c.S1 + 9u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 22u);
            mem.WriteU8(c.S1 + 10u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 20u);
            mem.WriteU8(c.S1 + 12u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 21u);
            mem.WriteU8(c.S1 + 13u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 22u);
            mem.WriteU8(c.S1 + 14u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 20u);
            mem.WriteU8(c.S1 + 16u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 21u);
            mem.WriteU8(c.S1 + 17u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 22u);
            mem.WriteU8(c.S1 + 18u, (byte)c.V0);
            // The halfwords +24..+30 end at byte +31, which is the last byte of this 32-byte
            // command.
            c.V0 = mem.ReadU16(c.S0 + 24u);
            mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 26u);
            mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 28u);
            mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
            c.V1 = mem.ReadU16(c.S0 + 30u);
            c.V0 = 32u;
            mem.WriteU16(c.S1 + 110u, (ushort)c.V1);
            goto L17;
            // L15 handles 0x3D030A0C/0x3D010A0C, a 44-byte command and the longest. It has four
            // byte pairs at +20..+31, and +36..+42 go to +104..+110. Four separate colours come
            // from source +20, +24, +28 and +32.
            L15: ;
            c.RA = 2149352656u;
            GetGraphDebug_main(c, m);
            c.V1 = 2u;
            if (c.V0 == c.V1) {
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1504u;
                c.RA = 2149352684u;
                func_801C87FC(c, m);
            }
            c.V0 = mem.ReadU16(c.S0 + 10u);
            mem.WriteU16(c.S1 + 20u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 6u);
            mem.WriteU16(c.S1 + 22u, (ushort)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 4u);
            mem.WriteU8(c.S1 + 24u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 5u);
            mem.WriteU8(c.S1 + 25u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 8u);
            mem.WriteU8(c.S1 + 26u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 9u);
            mem.WriteU8(c.S1 + 27u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 12u);
            mem.WriteU8(c.S1 + 28u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 13u);
            mem.WriteU8(c.S1 + 29u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 16u);
            mem.WriteU8(c.S1 + 30u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 17u);
            mem.WriteU8(c.S1 + 31u, (byte)c.V0);
            // Across this kind, source bytes +14, +15, +18, +19, +23, +27, +31 and +35 are never
            // read. Everything else up to +43 is.
            c.V0 = mem.ReadU16(c.S0 + 36u);
            mem.WriteU16(c.S1 + 104u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 38u);
            mem.WriteU16(c.S1 + 106u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 40u);
            mem.WriteU16(c.S1 + 108u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 42u);
            mem.WriteU16(c.S1 + 110u, (ushort)c.V0);
            // The four colours sit at 4-byte steps from +20 to +32. Separate colours per slot
            // appear only in kinds whose masked word has both bit 28 and bit 24 set: L5, L7, L13
            // and L15.
            c.V0 = mem.ReadU8(c.S0 + 20u);
            mem.WriteU8(c.S1 + 4u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 21u);
            mem.WriteU8(c.S1 + 5u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 22u);
            mem.WriteU8(c.S1 + 6u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 24u);
            mem.WriteU8(c.S1 + 8u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 25u);
            mem.WriteU8(c.S1 + 9u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 26u);
            mem.WriteU8(c.S1 + 10u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 28u);
            mem.WriteU8(c.S1 + 12u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 29u);
            mem.WriteU8(c.S1 + 13u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 30u);
            mem.WriteU8(c.S1 + 14u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 32u);
            mem.WriteU8(c.S1 + 16u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.S0 + 33u);
            mem.WriteU8(c.S1 + 17u, (byte)c.V0);
            c.V1 = mem.ReadU8(c.S0 + 34u);
            c.V0 = 44u;
            mem.WriteU8(c.S1 + 18u, (byte)c.V1);
            goto L17;
            // This is the unknown-kind path. V0 arrives as 0xFDFF0000, so the OR gives 0xFDFFFFFF,
            // the same mask as the dispatch. Unlike the handlers, this call to func_801C87FC does
            // not depend on GetGraphDebug_main.
            L16: ;
            c.V0 = c.V0 | 65535u;
            // The first word is read back from record +0, where it was stored unmasked before
            // dispatch, and passed in A1 after masking.
            c.A1 = mem.ReadU32(c.S1);
            // A0 becomes 0x801C0000 + 1512, an amount none of the handlers uses.
            c.A0 = 2149318656u;
            c.A0 = c.A0 + 1512u;
            // Masking after the load means A1 carries the same value the search compared. For
            // example, a raw word of 0x02000000 arrives here as 0.
            c.A1 = c.A1 & c.V0;
            c.RA = 2149353024u;
            // The call receives the A0 and A1 set just above. Whatever it leaves in V0 is replaced
            // on the next line.
            func_801C87FC(c, m);
            // The result is uint.MaxValue (-1 when read as signed), which no command length can
            // equal. Callers must check for it before using the value as a length.
            c.V0 = uint.MaxValue;
            // All paths meet here. S0, S1 and RA are restored and the frame popped without
            // touching V0, so the length or uint.MaxValue is what the caller sees.
            L17: ;
            c.RA = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            // Adding 32 undoes the subtraction in the prologue exactly. A change to the frame size
            // has to be made in both places, together with the +16, +20 and +24 save offsets.
            c.SP = c.SP + 32u;
        }
    }
}
