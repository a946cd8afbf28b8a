/*
 * Decides whether the object passed in A0 may proceed in a mode given in A1, and leaves 0 or 1 in
 * V0. It first scans four slots of a 32-byte record and keeps up to three linked records. Their
 * codes must match the object's byte +36 (b), (b+3)&3 and (b+1)&3. The three candidates are then
 * tested in that order against the entry each one links to, and the object stored there. A failing
 * test returns 0 at once; passing or missing candidates fall through to the next. The helpers
 * func_8003E370, func_8003E218 and func_8003E510 supply the values compared with a signed halfword
 * table plus 360.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;
using CourierCrisis.Shared;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004071C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // The frame is 104 bytes: S0–S7, FP and RA sit at SP+64..SP+100 and are reloaded from the
        // same offsets at L14, so new locals must stay in SP+16..SP+63. RA is saved because every
        // call below overwrites it.
        c.SP = c.SP - 104;
        a.WriteU32(c.SP + 80, c.S4);
        // S4 is the word the caller left at its own SP+20; it is the base for the tables read
        // through +64, +72 and +100. The caller's SP+16 word is read later as SP+120.
        c.S4 = a.ReadU32(c.SP + 124);
        a.WriteU32(c.SP + 92, c.S7);
        // S7 keeps the object pointer for the whole call; its byte +36 and halfwords +40 and +100
        // are read below.
        c.S7 = c.A0;
        c.V0 = 2;
        a.WriteU32(c.SP + 100, c.RA);
        a.WriteU32(c.SP + 96, c.FP);
        a.WriteU32(c.SP + 88, c.S6);
        a.WriteU32(c.SP + 84, c.S5);
        a.WriteU32(c.SP + 76, c.S3);
        a.WriteU32(c.SP + 72, c.S2);
        a.WriteU32(c.SP + 68, c.S1);
        a.WriteU32(c.SP + 64, c.S0);
        // Exactly one of three mode flags becomes 1 and the other two 0: A1 == 2 sets SP+40, A1 ==
        // 1 sets SP+48, and any other value sets SP+56. A3 is stored at SP+24 on every path before
        // A3 is reused as the slot counter.
        if (c.A1 != c.V0) {
            a.WriteU32(c.SP + 24, c.A3);
        } else {
            a.WriteU32(c.SP + 24, c.A3);
            c.T6 = 1;
            a.WriteU32(c.SP + 40, c.T6);
            a.WriteU32(c.SP + 48, 0);
            a.WriteU32(c.SP + 56, 0);
            goto L0;
        }
        c.V0 = 1;
        if (c.A1 != c.V0) {
            c.T6 = 1;
        } else {
            c.T6 = 1;
            a.WriteU32(c.SP + 48, c.T6);
            a.WriteU32(c.SP + 40, 0);
            a.WriteU32(c.SP + 56, 0);
            goto L0;
        }
        a.WriteU32(c.SP + 56, c.T6);
        a.WriteU32(c.SP + 40, 0);
        a.WriteU32(c.SP + 48, 0);
        L0:
        c.FP = 0;
        c.T0 = 0;
        c.S6 = 0;
        c.S5 = 0;
        c.A2 = 0;
        c.A3 = 0;
        // T3 holds bit 31 and T2 holds bit 30; they are tested against the first word of a 16-byte
        // per-index entry at S4[+72].
        c.T3 = 2147483648;
        a.WriteU32(c.SP + 32, 0);
        // T5 = S4[+64] + 32 * (signed halfword at S7+100); for example, halfword 3 gives base +
        // 96. Slot i of that record has an index byte at +14+i and a code byte at +18+i.
        c.V0 = unchecked((uint)(short)a.ReadU16(c.S7 + 100));
        c.A0 = a.ReadU32(c.S4 + 64);
        c.V1 = a.ReadU8(c.S7 + 36);
        c.T2 = 1073741824;
        c.V0 = c.V0 << (int)(5 & 0x1F);
        c.T5 = c.V0 + c.A0;
        c.V1 += 2;
        // T1 = (b+2)&3 and T4 = (b+3)&3; the third target (T1+3)&3 equals (b+1)&3. With b = 1 the
        // three targets are 1, 0 and 2.
        c.T1 = c.V1 & 3;
        c.V0 = c.T1 + 1;
        c.T4 = c.V0 & 3;
        c.V1 = c.T5 + c.A3;
        // Runs for A3 = 0..3. Later slots overwrite earlier results, so the last slot that sets or
        // clears a candidate decides it.
        while(true) {
            Poll(c, m);
            c.A0 = a.ReadU8(c.V1 + 18);
            c.V0 = 255;
            // A code byte of 255 marks an empty slot and goes straight to L4. Otherwise the code
            // is shifted right by 2 and its upper six bits are compared whole.
            if (c.A0 == c.V0) {
                c.A0 = c.A0 >> (int)(2 & 0x1F);
            } else {
                c.A0 = c.A0 >> (int)(2 & 0x1F);
                c.V0 = a.ReadU8(c.S7 + 36);
                c.A1 = a.ReadU8(c.V1 + 14);
                if (c.A0 == c.V0) {
                    // A2 = (S4[+100])[+8] + 24 * index; for example, index 5 gives +120.
                    c.V0 = a.ReadU32(c.S4 + 100);
                    c.V1 = a.ReadU32(c.V0 + 8);
                    c.V0 = c.A1 << 1;
                    c.V0 += c.A1;
                    c.V0 = c.V0 << 3;
                    c.A2 = c.V1 + c.V0;
                    // (code + 2)&3 is compared with bits 3–5 of the record's byte +1. On a match
                    // the record stays with T0 = 0, unless bit 31 of the word at S4[+72] + 16 *
                    // index is set, which clears A2.
                    c.V0 = c.A0 + 2;
                    c.V1 = a.ReadU8(c.A2 + 1);
                    c.A0 = c.V0 & 3;
                    c.V0 = c.V1 >> 3;
                    c.V0 = c.V0 & 7;
                    if (c.A0 != c.V0) {
                        c.V0 = c.V1 & 128;
                    } else {
                        c.V0 = c.V1 & 128;
                        c.V0 = a.ReadU32(c.S4 + 72);
                        c.V1 = c.A1 << 4;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU32(c.V1);
                        c.V0 = c.V0 & c.T3;
                        if (c.V0 != 0) {
                            goto L1;
                        }
                        c.T0 = 0;
                        goto L4;
                    }
                    // Without that match, a clear bit 7 in byte +1 clears A2. If bit 7 is set but
                    // bits 0–2 differ, A2 stays and T0 keeps its earlier value. If bits 0–2 match,
                    // A2 stays with T0 = 1 unless bit 30 of the per-index word is set.
                    if (c.V0 == 0) {
                        c.V0 = c.V1 & 7;
                    } else {
                        c.V0 = c.V1 & 7;
                        if (c.A0 != c.V0) {
                            c.V1 = c.A1 << 4;
                            goto L4;
                        }
                        c.V1 = c.A1 << 4;
                        c.V0 = a.ReadU32(c.S4 + 72);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU32(c.V1);
                        c.V0 = c.V0 & c.T2;
                        if (c.V0 == 0) {
                            c.T0 = 1;
                            goto L4;
                        }
                    }
                    L1:
                    c.A2 = 0;
                } else {
                    // Same tests as above, for the target (b+3)&3; the result goes to S5, with FP
                    // as its halfword selector.
                    if (c.A0 != c.T4) {
                        c.V0 = c.T1 + 3;
                    } else {
                        c.V0 = c.T1 + 3;
                        c.V0 = a.ReadU32(c.S4 + 100);
                        c.V1 = a.ReadU32(c.V0 + 8);
                        c.V0 = c.A1 << 1;
                        c.V0 += c.A1;
                        c.V0 = c.V0 << 3;
                        c.S5 = c.V1 + c.V0;
                        c.V0 = c.A0 + 2;
                        c.V1 = a.ReadU8(c.S5 + 1);
                        c.A0 = c.V0 & 3;
                        c.V0 = c.V1 >> 3;
                        c.V0 = c.V0 & 7;
                        if (c.A0 != c.V0) {
                            c.V0 = c.V1 & 128;
                        } else {
                            c.V0 = c.V1 & 128;
                            c.V0 = a.ReadU32(c.S4 + 72);
                            c.V1 = c.A1 << 4;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU32(c.V1);
                            c.V0 = c.V0 & c.T3;
                            if (c.V0 != 0) {
                                goto L2;
                            }
                            c.FP = 0;
                            goto L4;
                        }
                        if (c.V0 == 0) {
                            c.V0 = c.V1 & 7;
                        } else {
                            c.V0 = c.V1 & 7;
                            if (c.A0 != c.V0) {
                                c.V1 = c.A1 << 4;
                                goto L4;
                            }
                            c.V1 = c.A1 << 4;
                            c.V0 = a.ReadU32(c.S4 + 72);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU32(c.V1);
                            c.V0 = c.V0 & c.T2;
                            if (c.V0 == 0) {
                                c.FP = 1;
                                goto L4;
                            }
                        }
                        L2:
                        c.S5 = 0;
                        goto L4;
                    }
                    // Same tests again, for the target (b+1)&3; the result goes to S6, with SP+32
                    // as its halfword selector.
                    c.V0 = c.V0 & 3;
                    if (c.A0 == c.V0) {
                        c.V0 = a.ReadU32(c.S4 + 100);
                        c.V1 = a.ReadU32(c.V0 + 8);
                        c.V0 = c.A1 << 1;
                        c.V0 += c.A1;
                        c.V0 = c.V0 << 3;
                        c.S6 = c.V1 + c.V0;
                        c.V0 = c.A0 + 2;
                        c.V1 = a.ReadU8(c.S6 + 1);
                        c.A0 = c.V0 & 3;
                        c.V0 = c.V1 >> 3;
                        c.V0 = c.V0 & 7;
                        if (c.A0 != c.V0) {
                            c.V0 = c.V1 & 128;
                        } else {
                            c.V0 = c.V1 & 128;
                            c.V0 = a.ReadU32(c.S4 + 72);
                            c.V1 = c.A1 << 4;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU32(c.V1);
                            c.V0 = c.V0 & c.T3;
                            if (c.V0 != 0) {
                                goto L3;
                            }
                            a.WriteU32(c.SP + 32, 0);
                            goto L4;
                        }
                        if (c.V0 == 0) {
                            c.V0 = c.V1 & 7;
                        } else {
                            c.V0 = c.V1 & 7;
                            if (c.A0 != c.V0) {
                                c.V1 = c.A1 << 4;
                                goto L4;
                            }
                            c.V1 = c.A1 << 4;
                            c.V0 = a.ReadU32(c.S4 + 72);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU32(c.V1);
                            c.V0 = c.V0 & c.T2;
                            if (c.V0 != 0) {
                                c.T6 = 1;
                            } else {
                                c.T6 = 1;
                                a.WriteU32(c.SP + 32, c.T6);
                                goto L4;
                            }
                        }
                        L3:
                        c.S6 = 0;
                    }
                }
            }
            L4:
            c.A3 = c.A3 + 1;
            // The signed compare ends the loop once A3 reaches 4.
            c.V0 = (uint)(((int)c.A3 < 4) ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.V1 = c.T5 + c.A3;
        }
        c.V1 = c.T5 + c.A3;
        // First candidate: the halfword at +18 or +20 is a link index, and 0xFFFF means no link
        // and skips to L6.
        if (c.A2 != 0) {
            if (c.T0 != 0) {
                c.S0 = 65535;
            } else {
                c.S0 = 65535;
                c.A0 = a.ReadU16(c.A2 + 18);
                goto L5;
            }
            c.A0 = a.ReadU16(c.A2 + 20);
            L5:
            if (c.A0 != c.S0) {
                // S1 = (S4[+100])[+4] + 36 * link; for example, link 2 gives +72. When the word at
                // S1 equals S1+4, the entry has nothing to test and control goes to L6. Otherwise
                // the pointer at S1+8 is the object tested below, kept at SP+16.
                c.V0 = a.ReadU32(c.S4 + 100);
                c.V1 = a.ReadU32(c.V0 + 4);
                c.V0 = c.A0 << 3;
                c.V0 += c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
                c.V1 = c.S1 + 4;
                c.V0 = a.ReadU32(c.S1);
                if (c.V0 != c.V1) {
                    c.A0 = a.ReadU32(c.S1 + 8);
                    c.V0 = a.ReadU32(c.A0 + 88);
                    // When any of bits 1–3 of the object's word +88 is set, the signed byte +35
                    // selects halfword S1+12+2n, which indexes 12-byte records at (S4[+100])[+0].
                    // That record's byte +1 decides: 2 continues only in the "other" mode, 0
                    // continues only in mode 2, and everything else returns 0.
                    c.V0 = c.V0 & 14;
                    if (c.V0 == 0) {
                        a.WriteU32(c.SP + 16, c.A0);
                    } else {
                        a.WriteU32(c.SP + 16, c.A0);
                        c.V0 = unchecked((uint)((sbyte)a.ReadU8(c.A0 + 35)));
                        c.V0 = c.V0 << (int)(1 & 0x1F);
                        c.V0 = c.V0 + c.S1;
                        c.A1 = a.ReadU16(c.V0 + 12);
                        c.V0 = a.ReadU32(c.S4 + 100);
                        c.V1 = a.ReadU32(c.V0);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.V0 = c.V0 << 2;
                        c.S0 = c.V1 + c.V0;
                        c.V1 = a.ReadU8(c.S0 + 1);
                        c.V0 = 2;
                        if (c.V1 == c.V0) {
                            c.T6 = a.ReadU32(c.SP + 56);
                            if (c.T6 != 0) {
                                goto L6;
                            }
                        }
                        if (c.V1 != 0) {
                            c.V0 = 0;
                            goto L14;
                        }
                        c.V0 = 0;
                        c.T6 = a.ReadU32(c.SP + 40);
                        if (c.T6 != 0) {
                            goto L6;
                        }
                        goto L14;
                    }
                    // Bits 1–3 are clear here; only mode 1 runs these checks, while other modes go
                    // on to L6. S2 comes from func_8003E370 (A0 = object, A1 = S1) and S3 from
                    // func_8003E218 (A0 = object).
                    c.T6 = a.ReadU32(c.SP + 48);
                    if (c.T6 != 0) {
                        c.A1 = c.S1;
                        c.RA = 2147748612; func_8003E370(c, m);
                        c.A0 = a.ReadU32(c.SP + 16);
                        c.S2 = c.V0;
                        c.RA = 2147748624; func_8003E218(c, m);
                        c.S3 = c.V0;
                        // S0 still holds 65535, so (S3 + 0xFFFF) >> 16 rounds S3 up to whole units
                        // of 65536. For example, S3 = 0x28000 gives 0x37FFF >> 16 = 3. That value,
                        // doubled, indexes a signed halfword table, and S2 is compared with the
                        // entry + 360.
                        c.V0 = c.S3 + c.S0;
                        c.V0 = (uint)((int)c.V0 >> (int)(16 & 0x1F));
                        c.V0 = c.V0 << (int)(1 & 0x1F);
                        c.At = 2148073472;
                        c.At = c.At + c.V0;
                        c.V0 = unchecked((uint)(short)a.ReadU16(c.At + 29876));
                        c.V0 = c.V0 + 360;
                        c.V0 = (uint)(((int)c.S2 < (int)c.V0) ? 1 : 0);
                        if (c.V0 != 0) {
                            c.A0 = a.ReadU32(c.SP + 16);
                            c.V0 = a.ReadU32(c.A0 + 88);
                            c.V0 = c.V0 & 1;
                            // When S2 is under that threshold and bit 0 of word +88 is set, the
                            // linked 12-byte record's byte +1 must be 1, or 0 is returned.
                            if (c.V0 != 0) {
                                c.V0 = unchecked((uint)((sbyte)a.ReadU8(c.A0 + 35)));
                                c.V0 = c.V0 << (int)(1 & 0x1F);
                                c.V0 = c.V0 + c.S1;
                                c.A1 = a.ReadU16(c.V0 + 12);
                                c.V0 = a.ReadU32(c.S4 + 100);
                                c.V1 = a.ReadU32(c.V0);
                                c.V0 = c.A1 << 1;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = c.V0 << 2;
                                c.S0 = c.V1 + c.V0;
                                c.V1 = a.ReadU8(c.S0 + 1);
                                c.V0 = 1;
                                if (c.V1 != c.V0) {
                                    c.V0 = 0;
                                    goto L14;
                                }
                                c.V0 = 0;
                                c.A1 = c.S1;
                                // The result of func_8003E510 minus 180 must not be below the
                                // caller's SP+16 argument, or 0 is returned.
                                c.RA = 2147748772; func_8003E510(c, m);
                                c.T6 = a.ReadU32(c.SP + 120);
                                c.A0 = c.V0 - 180;
                                c.V0 = (uint)(((int)c.A0 < (int)c.T6) ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.V0 = 0;
                                    goto L14;
                                }
                                c.V0 = 0;
                                c.T6 = a.ReadU32(c.SP + 24);
                                c.V0 = (uint)(((int)c.T6 < (int)c.S3) ? 1 : 0);
                                if (c.V0 != 0) {
                                    goto L9;
                                }
                                c.V0 = (uint)((c.S3 == c.T6 && c.S3 == 0) ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.V0 = a.ReadU32(c.SP + 16);
                                    c.V1 = a.ReadU16(c.S7 + 40);
                                    c.V0 = a.ReadU16(c.V0 + 40);
                                    c.V1 = (uint)((c.V1 < c.V0) ? 1 : 0);
                                    if (c.V1 != 0) {
                                        c.T6 = a.ReadU32(c.SP + 120);
                                        if (c.A0 == c.T6) {
                                            c.V0 = 0;
                                            goto L14;
                                        }
                                        c.V0 = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        L6:
        if (c.S5 == 0) {
            goto L11;
        }
        if (c.FP != 0) {
            c.V0 = 65535;
        } else {
            c.V0 = 65535;
            c.A0 = a.ReadU16(c.S5 + 18);
            goto L7;
        }
        c.A0 = a.ReadU16(c.S5 + 20);
        L7:
        if (c.A0 == c.V0) {
            goto L11;
        }
        c.V0 = a.ReadU32(c.S4 + 100);
        c.V1 = a.ReadU32(c.V0 + 4);
        c.V0 = c.A0 << 3;
        c.V0 += c.A0;
        c.V0 = c.V0 << 2;
        c.S1 = c.V1 + c.V0;
        c.V1 = c.S1 + 4;
        c.V0 = a.ReadU32(c.S1);
        if (c.V0 == c.V1) {
            goto L11;
        }
        c.V1 = a.ReadU32(c.S1 + 8);
        c.V0 = a.ReadU32(c.V1 + 88);
        // If any of bits 0–3 of word +88 is set, S0 becomes the linked 12-byte record; otherwise
        // S0 is 0. Bits 1–3 set implies S0 is nonzero, so byte +1 is read only from a real record.
        // A value of 2 passes to L11; any other value returns 0 through L9.
        c.V0 = c.V0 & 15;
        if (c.V0 == 0) {
            a.WriteU32(c.SP + 16, c.V1);
        } else {
            a.WriteU32(c.SP + 16, c.V1);
            c.V0 = unchecked((uint)((sbyte)a.ReadU8(c.V1 + 35)));
            c.V0 = c.V0 << (int)(1 & 0x1F);
            c.V0 = c.V0 + c.S1;
            c.A1 = a.ReadU16(c.V0 + 12);
            c.V0 = a.ReadU32(c.S4 + 100);
            c.V1 = a.ReadU32(c.V0);
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.S0 = c.V1 + c.V0;
            goto L8;
        }
        c.S0 = 0;
        L8:
        c.A0 = a.ReadU32(c.SP + 16);
        c.V0 = a.ReadU32(c.A0 + 88);
        c.V0 = c.V0 & 14;
        if (c.V0 == 0) {
            c.V0 = 2;
            goto L10;
        }
        c.V0 = 2;
        c.V1 = a.ReadU8(c.S0 + 1);
        if (c.V1 == c.V0) {
            goto L11;
        }
        L9:
        c.V0 = 0;
        goto L14;
        L10:
        c.T6 = a.ReadU32(c.SP + 56);
        if (c.T6 != 0) {
            c.A1 = c.S1;
            c.RA = 2147749124; func_8003E370(c, m);
            c.A0 = a.ReadU32(c.SP + 16);
            c.S2 = c.V0;
            c.RA = 2147749136; func_8003E218(c, m);
            c.V1 = 65535;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> (int)(16 & 0x1F));
            c.V0 = c.V0 << (int)(1 & 0x1F);
            c.At = 2148073472;
            c.At = c.At + c.V0;
            c.V0 = unchecked((uint)(short)a.ReadU16(c.At + 29876));
            c.V0 = c.V0 + 360;
            c.V0 = (uint)(((int)c.S2 < (int)c.V0) ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = a.ReadU32(c.SP + 16);
                c.V0 = a.ReadU32(c.V0 + 88);
                c.V0 = c.V0 & 16;
                if (c.V0 == 0 && c.S0 != 0) {
                    c.V0 = a.ReadU8(c.S0 + 1);
                    if (c.V0 == 0) {
                        c.V0 = 0;
                        goto L14;
                    }
                    c.V0 = 0;
                }
            }
        }
        L11:
        if (c.S6 == 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            c.T6 = a.ReadU32(c.SP + 32);
            if (c.T6 != 0) {
                c.V0 = 65535;
            } else {
                c.V0 = 65535;
                c.A0 = a.ReadU16(c.S6 + 18);
                goto L12;
            }
            c.A0 = a.ReadU16(c.S6 + 20);
            L12:
            if (c.A0 == c.V0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                c.V0 = a.ReadU32(c.S4 + 100);
                c.V1 = a.ReadU32(c.V0 + 4);
                c.V0 = c.A0 << 3;
                c.V0 += c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
                c.V1 = c.S1 + 4;
                c.V0 = a.ReadU32(c.S1);
                if (c.V0 == c.V1) {
                    c.V0 = 1;
                } else {
                    c.V0 = 1;
                    c.V1 = a.ReadU32(c.S1 + 8);
                    c.V0 = a.ReadU32(c.V1 + 88);
                    c.V0 = c.V0 & 15;
                    if (c.V0 == 0) {
                        a.WriteU32(c.SP + 16, c.V1);
                    } else {
                        a.WriteU32(c.SP + 16, c.V1);
                        c.V0 = unchecked((uint)((sbyte)a.ReadU8(c.V1 + 35)));
                        c.V0 = c.V0 << (int)(1 & 0x1F);
                        c.V0 = c.V0 + c.S1;
                        c.A1 = a.ReadU16(c.V0 + 12);
                        c.V0 = a.ReadU32(c.S4 + 100);
                        c.V1 = a.ReadU32(c.V0);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.V0 = c.V0 << 2;
                        c.S0 = c.V1 + c.V0;
                        goto L13;
                    }
                    c.S0 = 0;
                    L13:
                    c.A0 = a.ReadU32(c.SP + 16);
                    c.V0 = a.ReadU32(c.A0 + 88);
                    c.V0 = c.V0 & 14;
                    // Bits 1–3 set: mode 2 gives 0. Otherwise the result is 1 exactly when byte +1
                    // equals 2, because XOR with 2 followed by an unsigned "< 1" tests equality.
                    if (c.V0 != 0) {
                        c.T6 = a.ReadU32(c.SP + 40);
                        if (c.T6 != 0) {
                            c.V0 = 0;
                        } else {
                            c.V0 = 0;
                            c.V0 = a.ReadU8(c.S0 + 1);
                            c.V0 = c.V0 ^ 2;
                            c.V0 = (uint)((c.V0 < 1) ? 1 : 0);
                        }
                    }
                    else {
                        // Bits 1–3 clear: the "other" mode gives 1. Otherwise the result is 1,
                        // except when S2 is under the threshold, bit 4 is clear and S0 is nonzero.
                        // In that case byte +1 other than 2 gives 0, and byte +1 equal to 2
                        // returns the mode-1 flag (1 in mode 1, 0 in mode 2).
                        c.T6 = a.ReadU32(c.SP + 56);
                        if (c.T6 != 0) {
                            c.V0 = 1;
                        } else {
                            c.V0 = 1;
                            c.A1 = c.S1;
                            c.RA = 2147749508; func_8003E370(c, m);
                            c.A0 = a.ReadU32(c.SP + 16);
                            c.S2 = c.V0;
                            c.RA = 2147749520; func_8003E218(c, m);
                            c.V1 = 65535;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> (int)(16 & 0x1F));
                            c.V0 = c.V0 << (int)(1 & 0x1F);
                            c.At = 2148073472;
                            c.At = c.At + c.V0;
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.At + 29876));
                            c.V0 = c.V0 + 360;
                            c.V0 = (uint)(((int)c.S2 < (int)c.V0) ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = 1;
                            } else {
                                c.V0 = 1;
                                c.V0 = a.ReadU32(c.SP + 16);
                                c.V0 = a.ReadU32(c.V0 + 88);
                                c.V0 = c.V0 & 16;
                                if (c.V0 == 0) {
                                    if (c.S0 == 0) {
                                        c.V1 = 2;
                                    } else {
                                        c.V1 = 2;
                                        c.A0 = a.ReadU8(c.S0 + 1);
                                        if (c.A0 != c.V1) {
                                            c.V0 = 0;
                                            goto L14;
                                        }
                                        c.V0 = 0;
                                        c.V0 = a.ReadU32(c.SP + 48);
                                        goto L14;
                                    }
                                }
                                c.V0 = 1;
                            }
                        }
                    }
                }
            }
        }
        // L14 is the single exit: V0 already holds the result, the saved registers come back from
        // their entry offsets, and the 104-byte frame is released.
        L14:
        c.RA = a.ReadU32(c.SP + 100);
        c.FP = a.ReadU32(c.SP + 96);
        c.S7 = a.ReadU32(c.SP + 92);
        c.S6 = a.ReadU32(c.SP + 88);
        c.S5 = a.ReadU32(c.SP + 84);
        c.S4 = a.ReadU32(c.SP + 80);
        c.S3 = a.ReadU32(c.SP + 76);
        c.S2 = a.ReadU32(c.SP + 72);
        c.S1 = a.ReadU32(c.SP + 68);
        c.S0 = a.ReadU32(c.SP + 64);
        c.SP = c.SP + 104;
    }
}
