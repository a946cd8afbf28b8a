/*
 * Scans a table of 64 records, 176 bytes each, and runs two countdowns kept in GP-relative words.
 * Most scans act only on records whose signed 16-bit field at +92 equals 1155. They measure such a
 * record against the two reference words at 2148270080 - 1932 (+0 and +8), using record offsets
 * +64 and +72. Both countdowns shrink by the growth of the word at 2148139008 + 5084 between
 * calls: func_80037050 and func_800373B0 arm them, and func_8003707C and func_800373D8 must then
 * be called repeatedly, setting GP+220 or clearing GP+224 on expiry. GP+224 blocks the scan in
 * func_80036DFC while set, and GP+220 gates the reset pass in func_8003723C. func_80036BF0
 * separately walks object chains through FollowLinks and returns 1 unless some object fails the
 * 1155 and flag test.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80036BF0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            // Reserves a 72-byte frame with callee-saved registers and RA in its upper part,
            // leaving SP+16 as the scratch slot FollowLinks uses to hold the current object
            // between helper calls.
            c.SP = ((0u + c.SP) + 4294967224u);
            mem.WriteU32(c.SP + 40, c.S2);
            c.S2 = c.A1;
            mem.WriteU32(c.SP + 64, c.RA);
            mem.WriteU32(c.SP + 60, c.S7);
            mem.WriteU32(c.SP + 56, c.S6);
            mem.WriteU32(c.SP + 52, c.S5);
            mem.WriteU32(c.SP + 48, c.S4);
            mem.WriteU32(c.SP + 44, c.S3);
            mem.WriteU32(c.SP + 36, c.S1);
            mem.WriteU32(c.SP + 32, c.S0);
            // S4 points at record A0 of a 24-byte-per-entry table reached through A1+100 then +8:
            // A0*2 + A0 gives 3*A0, and the shift left by 3 makes 24*A0, so A0 = 5 gives offset
            // 120.
            c.V0 = mem.ReadU32(c.S2 + 100);
            c.V1 = mem.ReadU32(c.V0 + 8);
            c.V0 = (uint)(((int)c.A0) << 1);
            c.V0 = ((0u + c.V0) + c.A0);
            c.V0 = (uint)(((int)c.V0) << 3);
            c.S4 = ((0u + c.V1) + c.V0);
            // S5 is the first word of entry A0 in a 16-byte-per-entry table pointed to by A1+72
            // (A0 shifted left 4). Its bits 31 and 30 later decide which of the two chain lists
            // are followed.
            c.V0 = mem.ReadU32(c.S2 + 72);
            c.V1 = mem.ReadU8(c.S4 + 0);
            c.A0 = (uint)(((int)c.A0) << 4);
            c.A0 = ((0u + c.A0) + c.V0);
            c.S5 = mem.ReadU32(c.A0 + 0);
            bool aborted = false;
            // The byte at record+0 is the entry count; a count of zero skips the loop, and the
            // result is 1.
            if ((int)c.V1 <= 0) {
                c.S3 = 0;
            } else {
                c.S3 = 0;
                c.V0 = 2147483648;
                // S7 keeps only bit 31 of S5, and when it is set the first list is skipped for
                // every entry. S6 = 1155 is the value FollowLinks compares against, so it must be
                // set before any call to it.
                c.S7 = ((0u + c.S5) & c.V0);
                c.S6 = ((0u + 0) + 1155);
                // S1 advances two bytes per entry, so entry i uses the 16-bit indices at
                // record+2+2i and record+10+2i.
                c.S1 = c.S4;
                while (true) {
                    Interrupts.Poll(c, m);
                    if (c.S7 == 0) {
                        c.V0 = mem.ReadU32(c.S2 + 100);
                        // The index times 36 (shifted left 3, plus itself, shifted left 2) selects
                        // an element of the table at A1+100 then +4; index 3 gives offset 108. S0
                        // hands that element to FollowLinks.
                        c.V1 = mem.ReadU16(c.S1 + 2);
                        c.A0 = mem.ReadU32(c.V0 + 4);
                        c.V0 = (uint)(((int)c.V1) << 3);
                        c.V0 = ((0u + c.V0) + c.V1);
                        c.V0 = (uint)(((int)c.V0) << 2);
                        c.S0 = ((0u + c.A0) + c.V0);
                        // The four constants only go into RA before each helper call, so the two
                        // call sites keep separate return addresses. A true result stops the whole
                        // walk with V0 = 0.
                        if (FollowLinks(c, m, mem, 0x80036C90, 0x80036CA0, 0x80036CD8, 0x80036CEC)) {
                            aborted = true;
                            break;
                        }
                    }
                    // The second list is followed only when bit 7 of record+1 is set and bit 30 of
                    // S5 is clear.
                    c.V0 = mem.ReadU8(c.S4 + 1);
                    c.V0 = (uint)(c.V0 & 128);
                    if (c.V0 == 0) {
                        c.V0 = 1073741824;
                    } else {
                        c.V0 = 1073741824;
                        c.V0 = ((0u + c.S5) & c.V0);
                        if (c.V0 == 0) {
                            c.V0 = mem.ReadU32(c.S2 + 100);
                            c.V1 = mem.ReadU16(c.S1 + 10);
                            c.A0 = mem.ReadU32(c.V0 + 4);
                            c.V0 = (uint)(((int)c.V1) << 3);
                            c.V0 = ((0u + c.V0) + c.V1);
                            c.V0 = (uint)(((int)c.V0) << 2);
                            c.S0 = ((0u + c.A0) + c.V0);
                            if (FollowLinks(c, m, mem, 0x80036D38, 0x80036D48, 0x80036D80, 0x80036D94)) {
                                aborted = true;
                                break;
                            }
                        }
                    }
                    // The count is reread from record+0 on each pass, and S3 is compared signed
                    // after its increment, so a count of 2 runs entries 0 and 1.
                    c.V0 = mem.ReadU8(c.S4 + 0);
                    c.S3 = ((0u + c.S3) + 1);
                    c.V0 = ((int)c.S3 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S1 = ((0u + c.S1) + 2);
                }
                if (!aborted) {
                    c.S1 = ((0u + c.S1) + 2);
                }
            }
            // Finishing without an abort returns 1. An abort keeps the 0 that FollowLinks left in
            // V0.
            if (!aborted) {
                c.V0 = ((0u + 0) + 1);
            }
            // The saved registers are restored on both outcomes, so the caller sees S0 to S7, RA
            // and SP unchanged.
            c.RA = mem.ReadU32(c.SP + 64);
            c.S7 = mem.ReadU32(c.SP + 60);
            c.S6 = mem.ReadU32(c.SP + 56);
            c.S5 = mem.ReadU32(c.SP + 52);
            c.S4 = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = ((0u + c.SP) + 72);
            return;
    }

        /// <summary>
        /// Walks the chain reached from S0 and returns true only when an object has its signed
        /// field at +92 different from S6 and bit 0x4000 of its word at +88 clear. It relies on
        /// caller state: S0 holds the start element, S6 the comparison value, and the caller's slot
        /// SP+16 the current object. A zero from func_8003F7CC means nothing to walk, and false is
        /// returned at once.
        /// </summary>
        private static bool FollowLinks(CpuContext c, IMemory m, PSMemory mem, uint raCheck, uint raFirst, uint raNext, uint raAdvance) {
            c.A0 = c.S0;
            c.RA = raCheck;
            func_8003F7CC(c, m);
            if (c.V0 == 0) {
                c.A0 = ((0u + c.SP) + 16);
                return false;
            }
            c.A0 = ((0u + c.SP) + 16);
            c.A1 = c.S0;
            c.RA = raFirst;
            // func_8003D0B4 receives the slot address SP+16 and the start element. The loop reads
            // the current object only through that slot, so this call must come first.
            func_8003D0B4(c, m);
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.SP + 16);
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 92);
                // An object is passed over when its field equals the comparison value or when it
                // carries bit 0x4000 at +88.
                if (c.V0 != c.S6) {
                    c.V0 = mem.ReadU32(c.V1 + 88);
                    c.V0 = (uint)(c.V0 & 16384);
                    if (c.V0 == 0) {
                        c.V0 = 0;
                        return true;
                    }
                    c.V0 = 0;
                }
                c.A0 = mem.ReadU32(c.SP + 16);
                c.RA = raNext;
                // func_8003F7E0 gets the current object, and a zero from it ends the walk without
                // a failure.
                func_8003F7E0(c, m);
                if (c.V0 == 0) {
                    return false;
                }
                c.A1 = mem.ReadU32(c.SP + 16);
                c.A0 = ((0u + c.SP) + 16);
                c.RA = raAdvance;
                // func_8003D0CC receives the slot and the current object. The next pass rereads
                // the object from the slot, so the walk moves on only if this call updates it.
                func_8003D0CC(c, m);
            }
        }

        /// <summary>
        /// Returns in V0 the word at GP+224, which func_800373B0 sets to 1 and func_800373D8 clears
        /// when its countdown expires.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80036DE4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = mem.ReadU32(c.GP + 224);
            return;
    }

        /// <summary>
        /// Returns in V0 the word at GP+220. func_8003707C sets it on expiry, func_800370E0 sets it
        /// on a close record, and func_8003723C clears it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80036DF0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = mem.ReadU32(c.GP + 220);
            return;
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80036DFC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = mem.ReadU32(c.GP + 224);
            c.SP = ((0u + c.SP) + 4294967256u);
            mem.WriteU32(c.SP + 36, c.RA);
            mem.WriteU32(c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            // The scan runs only while GP+224 is zero and func_8006343C returns zero; otherwise
            // the function just restores registers.
            if (c.V0 != 0) {
                mem.WriteU32(c.SP + 16, c.S0);
            } else {
                mem.WriteU32(c.SP + 16, c.S0);
                c.RA = 0x80036E28;
                func_8006343C(c, m);
                if (c.V0 != 0) {
                    c.S3 = 0;
                } else {
                    c.S3 = 0;
                    // S4 points at the reference words. S1 = 32768 is added before each arithmetic
                    // shift right by 16, so values round to the nearest unit instead of
                    // truncating.
                    c.S4 = 2148270080;
                    c.S4 = c.S4 - 1932u;
                    c.S1 = 32768;
                    c.S2 = 0;
                    bool finished = false;
                    while (true) {
                        Interrupts.Poll(c, m);
                        bool counted = false;
                        // Record S3 lies at 2148270080 - 15988 + S2, and S2 grows by 176 per
                        // record.
                        c.V0 = 2148270080;
                        c.V0 = c.V0 - 15988u;
                        c.A2 = ((0u + c.S2) + c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 92);
                        c.V0 = ((0u + 0) + 1155);
                        // Only records whose signed +92 field equals 1155 and whose +88 word has
                        // bit 0x400 set are measured.
                        if (c.V1 == c.V0) {
                            c.V0 = mem.ReadU32(c.A2 + 88);
                            c.V0 = (uint)(c.V0 & 1024);
                            if (c.V0 != 0) {
                                c.V0 = mem.ReadU32(c.S4);
                                c.V1 = mem.ReadU32(c.S4 + 8);
                                c.A0 = mem.ReadU32(c.A2 + 64);
                                c.A1 = mem.ReadU32(c.A2 + 72);
                                c.V0 = ((0u + c.V0) + c.S1);
                                c.V1 = ((0u + c.V1) + c.S1);
                                c.A0 = ((0u + c.A0) + c.S1);
                                c.A1 = ((0u + c.A1) + c.S1);
                                c.V0 = (uint)(((int)c.V0) >> 16);
                                c.A0 = (uint)(((int)c.A0) >> 16);
                                c.V0 = ((0u + c.V0) - c.A0);
                                c.A0 = c.V0;
                                if ((int)c.V0 < 0) {
                                    c.A0 = 0u - c.A0;
                                }
                                c.V1 = (uint)(((int)c.V1) >> 16);
                                c.A1 = (uint)(((int)c.A1) >> 16);
                                c.V1 = ((0u + c.V1) - c.A1);
                                if ((int)c.V1 < 0) {
                                    c.V1 = ((0u + 0) - c.V1);
                                }
                                // The measure is the larger absolute difference plus half the
                                // smaller, with the halving done as an unsigned shift. For
                                // differences 30 and 40 it gives 40 + 15 = 55, where the
                                // straight-line value is 50.
                                c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = c.V1 >> 1;
                                    c.S0 = ((0u + c.A0) + c.V0);
                                } else {
                                    c.V0 = c.A0 >> 1;
                                    c.S0 = ((0u + c.V1) + c.V0);
                                }
                                // Records at 1801 or more are ignored. Closer ones are passed to
                                // func_80013E58 with their rounded +64 and +72 values and 40960.
                                c.V0 = ((int)c.S0 < (int)1801) ? 1u : 0u;
                                if (c.V0 != 0) {
                                    c.A0 = mem.ReadU32(c.A2 + 64);
                                    c.A1 = mem.ReadU32(c.A2 + 72);
                                    c.A2 = 40960;
                                    c.A0 = ((0u + c.A0) + c.S1);
                                    c.A0 = (uint)(((int)c.A0) >> 16);
                                    c.A1 = ((0u + c.A1) + c.S1);
                                    c.A1 = (uint)(((int)c.A1) >> 16);
                                    c.RA = 0x80036F08;
                                    func_80013E58(c, m);
                                    bool trigger = true;
                                    // A nonzero result from func_80013E58 triggers at any measure
                                    // below 1801. A zero result triggers only below 901, so a
                                    // measure of 1000 is just counted and the scan moves on.
                                    if (c.V0 != 0) {
                                        c.V0 = ((int)c.S0 < (int)901) ? 1u : 0u;
                                    } else {
                                        c.V0 = ((int)c.S0 < (int)901) ? 1u : 0u;
                                        c.S3 = ((0u + c.S3) + 1);
                                        if (c.V0 == 0) {
                                            counted = true;
                                            trigger = false;
                                        }
                                    }
                                    // A trigger calls func_8006359C, then func_800611F0 with A0 =
                                    // 3 and A1 = 180, and ends the scan at that first triggering
                                    // record.
                                    if (trigger) {
                                        c.RA = 0x80036F20;
                                        func_8006359C(c, m);
                                        c.A0 = ((0u + 0) + 3);
                                        c.A1 = 180;
                                        c.RA = 0x80036F2C;
                                        func_800611F0(c, m);
                                        finished = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // The non-triggering branch above has already advanced S3, and counted
                        // stops a second increment here, keeping the scan to exactly 64 records.
                        if (!counted) {
                            c.S3 = ((0u + c.S3) + 1);
                        }
                        c.V0 = (uint)(c.S3 < 64 ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S2 = ((0u + c.S2) + 176);
                    }
                    if (!finished) {
                        c.S2 = ((0u + c.S2) + 176);
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = ((0u + c.SP) + 40);
            return;
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80036F68(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.SP = ((0u + c.SP) + 4294967272u);
            mem.WriteU32(c.SP + 16, c.S0);
            // S0 keeps the record passed in A0, which is read at +92, +64 and +72.
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 20, c.RA);
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 92);
            c.V0 = ((0u + 0) + 1155);
            // Nothing happens if the signed +92 field is not 1155, if the GP+2448 flag is already
            // 1, or if func_80046D9C returns zero.
            if (c.V1 != c.V0) {
                c.V0 = ((0u + 0) + 1);
            } else {
                c.V0 = ((0u + 0) + 1);
                c.V1 = mem.ReadU32(c.GP + 2448);
                if (c.V1 != c.V0) {
                    c.RA = 0x80036FA0;
                    func_80046D9C(c, m);
                    if (c.V0 == 0) {
                        c.A1 = 32768;
                    } else {
                        c.A1 = 32768;
                        // The words at 2148270080 - 1932 and - 1924 are the same reference words
                        // the table scans read at +0 and +8.
                        c.V0 = 2148270080;
                        c.V0 = mem.ReadU32(c.V0 - 1932u);
                        c.V1 = 2148270080;
                        c.V1 = mem.ReadU32(c.V1 - 1924u);
                        c.A0 = mem.ReadU32(c.S0 + 64);
                        c.A2 = mem.ReadU32(c.S0 + 72);
                        c.V0 = ((0u + c.V0) + c.A1);
                        c.V1 = ((0u + c.V1) + c.A1);
                        c.A0 = ((0u + c.A0) + c.A1);
                        c.A2 = ((0u + c.A2) + c.A1);
                        c.V0 = (uint)(((int)c.V0) >> 16);
                        c.A0 = (uint)(((int)c.A0) >> 16);
                        c.V0 = ((0u + c.V0) - c.A0);
                        c.A0 = c.V0;
                        if ((int)c.V0 < 0) {
                            c.A0 = 0u - c.A0;
                        }
                        c.V1 = (uint)(((int)c.V1) >> 16);
                        c.A2 = (uint)(((int)c.A2) >> 16);
                        c.V1 = ((0u + c.V1) - c.A2);
                        if ((int)c.V1 < 0) {
                            c.V1 = ((0u + 0) - c.V1);
                        }
                        c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = c.V1 >> 1;
                            c.V0 = ((0u + c.A0) + c.V0);
                        } else {
                            c.V0 = c.A0 >> 1;
                            c.V0 = ((0u + c.V1) + c.V0);
                        }
                        // Only a measure below 360 starts the countdown, with a length of 45 plus
                        // the low six bits from func_80084DF8, so 45 to 108. A return of 200 gives
                        // 200 & 63 = 8 and a length of 53.
                        c.V0 = ((int)c.V0 < (int)360) ? 1u : 0u;
                        if (c.V0 != 0) {
                            c.RA = 0x80037030;
                            func_80084DF8(c, m);
                            c.V0 = (uint)(c.V0 & 63);
                            c.A0 = ((0u + c.V0) + 45);
                            c.RA = 0x8003703C;
                            func_80037050(c, m);
                        }
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = ((0u + c.SP) + 24);
            return;
    }

        /// <summary>
        /// Arms the GP+2448 countdown with length A0 and stores the current sample of the word at
        /// 2148139008 + 5084 in GP+1872 as the baseline. A call while the flag is already 1 changes
        /// nothing, so a running countdown is never restarted or lengthened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80037050(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = mem.ReadU32(c.GP + 2448);
            c.V1 = ((0u + 0) + 1);
            if (c.V0 != c.V1) {
                c.V0 = 2148139008;
                c.V0 = mem.ReadU32(c.V0 + 5084);
                mem.WriteU32(c.GP + 2448, c.V1);
                mem.WriteU32(c.GP + 2412, c.A0);
                mem.WriteU32(c.GP + 1872, c.V0);
            }
            return;
    }

        /// <summary>
        /// Must be called repeatedly after func_80037050. Each call subtracts from the GP+2412
        /// length the growth of the sampled word since the previous call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003707C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.A0 = mem.ReadU32(c.GP + 2448);
            c.V0 = ((0u + 0) + 1);
            if (c.A0 == c.V0) {
                c.V0 = 2148139008;
                c.V0 = mem.ReadU32(c.V0 + 5084);
                c.V1 = mem.ReadU32(c.GP + 1872);
                // The baseline is refreshed even when the difference is zero or negative, and in
                // that case the remaining length is left alone.
                c.V1 = ((0u + c.V0) - c.V1);
                mem.WriteU32(c.GP + 1872, c.V0);
                if ((int)c.V1 > 0) {
                    c.V0 = mem.ReadU32(c.GP + 2412);
                    c.V0 = ((0u + c.V0) - c.V1);
                    mem.WriteU32(c.GP + 2412, c.V0);
                    // Expiry needs the remainder to go below zero, not just reach it. With 20 left
                    // and a step of 30 it becomes -10: GP+220 is set to 1 (A0 still holds the flag
                    // value 1), and the flag and remainder are cleared.
                    if ((int)c.V0 < 0) {
                        mem.WriteU32(c.GP + 220, c.A0);
                        mem.WriteU32(c.GP + 2448, 0u);
                        mem.WriteU32(c.GP + 2412, 0u);
                    }
                }
            }
            return;
    }

        /// <summary>
        /// Returns at once without reading or changing any state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800370D8(CpuContext c, IMemory m) {
            return;
    }

        /// <summary>
        /// Sets GP+220 to 1 and returns V0 = 1 at the first of the 64 records whose signed +92
        /// field equals 1155 and whose measure to the reference words is below 1201. Unlike
        /// func_80036DFC, it does not test bit 0x400 of +88. If no record qualifies, V0 ends as 0
        /// from the last loop comparison and GP+220 is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800370E0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            // Only caller-saved registers are used, so no frame is set up. T0 counts records, A2
            // points at the current one, T1 at the reference words, and A3 holds the rounding
            // bias.
            c.T0 = 0;
            c.T1 = 2148270080;
            c.T1 = c.T1 - 1932u;
            c.A3 = 32768;
            c.A2 = 2148270080;
            c.A2 = c.A2 - 15988u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = (uint)(short)mem.ReadU16(c.A2 + 92);
                c.V0 = ((0u + 0) + 1155);
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU32(c.T1);
                    c.V1 = mem.ReadU32(c.T1 + 8);
                    c.A0 = mem.ReadU32(c.A2 + 64);
                    c.A1 = mem.ReadU32(c.A2 + 72);
                    c.V0 = ((0u + c.V0) + c.A3);
                    c.V1 = ((0u + c.V1) + c.A3);
                    c.A0 = ((0u + c.A0) + c.A3);
                    c.A1 = ((0u + c.A1) + c.A3);
                    c.V0 = (uint)(((int)c.V0) >> 16);
                    c.A0 = (uint)(((int)c.A0) >> 16);
                    c.V0 = ((0u + c.V0) - c.A0);
                    c.A0 = c.V0;
                    if ((int)c.V0 < 0) {
                        c.A0 = 0u - c.A0;
                    }
                    c.V1 = (uint)(((int)c.V1) >> 16);
                    c.A1 = (uint)(((int)c.A1) >> 16);
                    c.V1 = ((0u + c.V1) - c.A1);
                    if ((int)c.V1 < 0) {
                        c.V1 = ((0u + 0) - c.V1);
                    }
                    c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.V1 >> 1;
                        c.V0 = ((0u + c.A0) + c.V0);
                    } else {
                        c.V0 = c.A0 >> 1;
                        c.V0 = ((0u + c.V1) + c.V0);
                    }
                    c.V0 = ((int)c.V0 < (int)1201) ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V0 = ((0u + 0) + 1);
                    } else {
                        c.V0 = ((0u + 0) + 1);
                        mem.WriteU32(c.GP + 220, c.V0);
                        return;
                    }
                }
                c.T0 = c.T0 + 1u;
                c.V0 = (uint)(c.T0 < 64 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A2 = c.A2 + 176u;
            }
            c.A2 = c.A2 + 176u;
            return;
    }

        /// <summary>
        /// Looks for records among the 64 that have bit 0 of their +60 word set, their +116 word
        /// equal to A0 and their signed +92 field equal to 1155. For each match it asks
        /// func_80037050 to start the countdown with 45 plus the low six bits from func_80084DF8.
        /// Because func_80037050 does nothing while GP+2448 is 1, a match only starts the countdown
        /// if it is not already running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800371A4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.SP = ((0u + c.SP) + 4294967264u);
            mem.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = 2148270080;
            c.S0 = c.S0 - 15988u;
            mem.WriteU32(c.SP + 28, c.RA);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S0 + 60);
                c.V0 = (uint)(c.V0 & 1);
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU32(c.S0 + 116);
                    if (c.V0 != c.S2) {
                        c.V0 = ((0u + 0) + 1155);
                    } else {
                        c.V0 = ((0u + 0) + 1155);
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 92);
                        if (c.V1 == c.V0) {
                            c.RA = 0x80037204;
                            func_80084DF8(c, m);
                            c.V0 = (uint)(c.V0 & 63);
                            c.A0 = ((0u + c.V0) + 45);
                            c.RA = 0x80037210;
                            func_80037050(c, m);
                        }
                    }
                }
                c.S1 = ((0u + c.S1) + 1);
                c.V0 = (uint)(c.S1 < 64 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S0 = ((0u + c.S0) + 176);
            }
            c.S0 = ((0u + c.S0) + 176);
            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = ((0u + c.SP) + 32);
            return;
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003723C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = mem.ReadU32(c.GP + 220);
            c.SP = ((0u + c.SP) + 4294967248u);
            mem.WriteU32(c.SP + 32, c.S4);
            c.S4 = 0;
            mem.WriteU32(c.SP + 40, c.RA);
            mem.WriteU32(c.SP + 36, c.S5);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            // Nothing is done while GP+220 is zero.
            if (c.V0 == 0) {
                mem.WriteU32(c.SP + 16, c.S0);
            } else {
                mem.WriteU32(c.SP + 16, c.S0);
                c.S3 = 0;
                c.S5 = 2148270080;
                c.S5 = c.S5 - 1932u;
                c.S2 = 32768;
                c.S1 = 0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 2148270080;
                    c.V0 = c.V0 - 15988u;
                    c.S0 = ((0u + c.S1) + c.V0);
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 92);
                    c.V0 = ((0u + 0) + 1155);
                    if (c.V1 == c.V0) {
                        c.V0 = mem.ReadU32(c.S5);
                        c.V1 = mem.ReadU32(c.S5 + 8);
                        c.A0 = mem.ReadU32(c.S0 + 64);
                        c.A1 = mem.ReadU32(c.S0 + 72);
                        c.V0 = ((0u + c.V0) + c.S2);
                        c.V1 = ((0u + c.V1) + c.S2);
                        c.A0 = ((0u + c.A0) + c.S2);
                        c.A1 = ((0u + c.A1) + c.S2);
                        c.V0 = (uint)(((int)c.V0) >> 16);
                        c.A0 = (uint)(((int)c.A0) >> 16);
                        c.V0 = ((0u + c.V0) - c.A0);
                        c.A0 = c.V0;
                        if ((int)c.V0 < 0) {
                            c.A0 = 0u - c.A0;
                        }
                        c.V1 = (uint)(((int)c.V1) >> 16);
                        c.A1 = (uint)(((int)c.A1) >> 16);
                        c.V1 = ((0u + c.V1) - c.A1);
                        if ((int)c.V1 < 0) {
                            c.V1 = ((0u + 0) - c.V1);
                        }
                        c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = c.V1 >> 1;
                            c.V0 = ((0u + c.A0) + c.V0);
                        } else {
                            c.V0 = c.A0 >> 1;
                            c.V0 = ((0u + c.V1) + c.V0);
                        }
                        // A record with a measure below 6000 ends the scan with S4 = 1 and leaves
                        // GP+220 set. Farther matching records before it in the table have already
                        // been reset by then.
                        c.V0 = ((int)c.V0 < (int)6000) ? 1u : 0u;
                        if (c.V0 != 0) {
                            c.S4 = ((0u + 0) + 1);
                            break;
                        }
                        // A farther record with bit 0 of +60 set goes to func_8003C5B0. A nonzero
                        // word at +116 is then passed to func_80014338 and zeroed.
                        c.V0 = mem.ReadU32(c.S0 + 60);
                        c.V0 = (uint)(c.V0 & 1);
                        if (c.V0 != 0) {
                            c.A0 = c.S0;
                            c.RA = 0x80037334;
                            func_8003C5B0(c, m);
                            c.A0 = mem.ReadU32(c.S0 + 116);
                            if (c.A0 != 0) {
                                c.RA = 0x8003734C;
                                func_80014338(c, m);
                                mem.WriteU32(c.S0 + 116, 0u);
                            }
                            c.V0 = mem.ReadU32(c.S0 + 60);
                            c.V1 = 4294967294;
                            mem.WriteU32(c.S0 + 88, 0u);
                            // The two masks clear bit 0 and bits 1 to 6 of +60, so the low seven
                            // bits, and +88 is zeroed. As a result, func_800371A4 (bit 0 of +60)
                            // and func_80036DFC (bit 0x400 of +88) pass over the record
                            // afterwards.
                            c.V0 = ((0u + c.V0) & c.V1);
                            c.V1 = 4294967169;
                            c.V0 = ((0u + c.V0) & c.V1);
                            mem.WriteU32(c.S0 + 60, c.V0);
                        }
                    }
                    c.S3 = ((0u + c.S3) + 1);
                    c.V0 = (uint)(c.S3 < 64 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S1 = ((0u + c.S1) + 176);
                }
                if (c.S4 == 0) {
                    c.S1 = ((0u + c.S1) + 176);
                }
                // When no matching record was within 6000, GP+220 is cleared, and this pass stays
                // idle until something sets it again.
                if (c.S4 == 0) {
                    mem.WriteU32(c.GP + 220, 0u);
                }
            }
            c.RA = mem.ReadU32(c.SP + 40);
            c.S5 = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = ((0u + c.SP) + 48);
            return;
    }

        /// <summary>
        /// Arms the second countdown unconditionally, even while it runs: GP+1768 = 1, a length of
        /// 1200 in GP+3180, GP+224 = 1 (blocking the scan in func_80036DFC), and the current sample
        /// of the word at 2148139008 + 5084 in GP+2520.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800373B0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.A0 = 2148139008;
            c.A0 = mem.ReadU32(c.A0 + 5084);
            c.V1 = ((0u + 0) + 1);
            c.V0 = ((0u + 0) + 1200);
            mem.WriteU32(c.GP + 1768, c.V1);
            mem.WriteU32(c.GP + 3180, c.V0);
            mem.WriteU32(c.GP + 224, c.V1);
            mem.WriteU32(c.GP + 2520, c.A0);
            return;
    }

        /// <summary>
        /// Counts down the GP+1768 countdown the way func_8003707C does its own, subtracting on
        /// each call the positive growth of the sampled word. When the remainder drops below zero
        /// it clears GP+224, the flag and the remainder. From 1200 with a growth of 1 per call,
        /// expiry comes on the 1201st such call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800373D8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V1 = mem.ReadU32(c.GP + 1768);
            c.V0 = ((0u + 0) + 1);
            if (c.V1 == c.V0) {
                c.V0 = 2148139008;
                c.V0 = mem.ReadU32(c.V0 + 5084);
                c.V1 = mem.ReadU32(c.GP + 2520);
                c.V1 = ((0u + c.V0) - c.V1);
                mem.WriteU32(c.GP + 2520, c.V0);
                if ((int)c.V1 > 0) {
                    c.V0 = mem.ReadU32(c.GP + 3180);
                    c.V0 = ((0u + c.V0) - c.V1);
                    mem.WriteU32(c.GP + 3180, c.V0);
                    if ((int)c.V0 < 0) {
                        mem.WriteU32(c.GP + 224, 0u);
                        mem.WriteU32(c.GP + 1768, 0u);
                        mem.WriteU32(c.GP + 3180, 0u);
                    }
                }
            }
            return;
    }
    }
}
