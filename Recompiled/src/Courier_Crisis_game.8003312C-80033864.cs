// Game: Courier Crisis
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Takes an entry index in A0 and uses flag bits of that entry's 16-byte record to decide
        /// whether to add up to two new 52-byte records to a linked chain. Each new record goes
        /// right after the first chain record whose type field matches, offset along a direction
        /// taken from that record. Returns 1 when nothing is to be added or no match exists, and 0
        /// when func_8002B224 yields no record or the first func_80032440 call returns zero.
        /// Otherwise it returns the last func_80032440 result reduced to 0 or 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003312C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148139008u;
            c.V0 = mem.ReadU32(c.V0 + 3500u);
            // Reserve a 176-byte frame and save RA and S0–S5; every exit path goes through L11,
            // which restores them.
            c.SP = c.SP - 176u;
            mem.WriteU32(c.SP + 168u, c.RA);
            mem.WriteU32(c.SP + 164u, c.S5);
            mem.WriteU32(c.SP + 160u, c.S4);
            mem.WriteU32(c.SP + 156u, c.S3);
            mem.WriteU32(c.SP + 152u, c.S2);
            mem.WriteU32(c.SP + 148u, c.S1);
            mem.WriteU32(c.SP + 144u, c.S0);
            // Entries of the table at [P+72] are 16 bytes, so entry A0 sits at A0<<4; for example
            // A0=3 reads the word at offset 48.
            c.V1 = mem.ReadU32(c.V0 + 72u);
            c.S4 = c.A0;
            c.V0 = c.S4 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.V0);
            // When bit 2048 is set, bit 16384 (kept in S5) and bit 8192 (kept in S1) choose the
            // passes: exactly one set runs only that pass, while both or neither return 1 with
            // nothing added.
            c.V0 = c.V1 & 2048u;
            if (c.V0 != 0u) {
                c.S5 = c.V1 & 16384u;
                if (c.S5 != 0u) {
                    c.S1 = c.V1 & 8192u;
                    if (c.S1 != 0u) {
                        c.V0 = 1u;
                        goto L11;
                    } else {
                        c.V0 = 1u;
                        goto L;
                    }
                } else {
                    c.S1 = c.V1 & 8192u;
                    if (c.S1 != 0u) {
                        c.V0 = 1u;
                        goto L;
                    } else {
                        c.V0 = 1u;
                        goto L11;
                    }
                }
            } else {
                // With bit 2048 clear, both pass flags are forced to 1, so both records are added.
                c.S5 = 1u;
                c.S1 = 1u;
            }
            L:
            c.A0 = c.S4;
            c.RA = 2147692976u;
            // func_8003152C's V0 is not touched by the loads that follow and is saved at GP+1136.
            // It scales both offsets below, and divided by 60 it is passed to func_80032440.
            func_8003152C(c, m);
            c.V1 = 2148139008u;
            c.V1 = mem.ReadU32(c.V1 + 3500u);
            c.A0 = mem.ReadU32(c.V1 + 72u);
            c.V1 = c.S4 << 4;
            c.V1 = c.V1 + c.A0;
            // The halfword at +10 of the entry is the index of the chain's first 52-byte record;
            // it is read zero-extended, so any value above 32767 means no chain and the function
            // returns 1.
            c.V1 = mem.ReadU16(c.V1 + 10u);
            mem.WriteU32(c.GP + 1136u, c.V0);
            c.V0 = 32767u;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                // Index to address: ((i*3)<<2 + i)<<2 = i*52, added to the table base read from
                // 0x800A0000+5260; for example i=2 gives base+104.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = 2148139008u;
                c.A0 = mem.ReadU32(c.A0 + 5260u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.S0 = c.A0 + c.V0;
                if (c.S0 == 0u) {
                    c.A2 = 128u;
                    c.V0 = 1u;
                    goto L11;
                }
                c.A2 = 128u;
                c.A1 = 32767u;
                // Walk the chain until a record whose halfword at +2, masked with 3968, equals
                // 128. The halfword at +0 is the next index, and a value above 32767 ends the walk
                // with S0=0. Interrupts are polled on every step so that a long chain does not
                // hold them off.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.S0 + 2u);
                    c.V0 = c.V0 & 3968u;
                    if (c.V0 == c.A2) {
                        break;
                    }
                    c.V1 = mem.ReadU16(c.S0);
                    c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.A0 + c.V0;
                        goto L1;
                    }
                    // End of chain: S0 becomes 0 and the loop exits, leading to a return of 1.
                    c.V0 = c.V1 << 1;
                    c.V0 = 0u;
                    L1:
                    c.S0 = c.V0;
                } while (c.S0 != 0u);
                if (c.S0 == 0u) {
                    c.V0 = 1u;
                    goto L11;
                }
                c.V0 = 1u;
                // The found record holds signed 16-bit triples; D1 = [+4]-[+20] and D2 =
                // [+8]-[+24] are stored at GP+1128 and GP+1132 and reloaded from there below.
                c.A0 = (uint)(short)mem.ReadU16(c.S0 + 4u);
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 20u);
                c.A1 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 24u);
                c.A0 = c.A0 - c.V0;
                c.V0 = c.A1 - c.V1;
                mem.WriteU32(c.GP + 1128u, c.A0);
                mem.WriteU32(c.GP + 1132u, c.V0);
                // S2 = (D2<<8)/D1 as an 8.8 fixed-point ratio truncated toward zero, or 256 (1.0)
                // when D1 is 0; for example D1=4, D2=2 gives 512/4 = 128. The case 0x80000000 / -1
                // is handled separately so that the C# division does not throw.
                if (c.A0 != 0u) {
                    c.V0 = c.V0 << 8;
                    if (c.A0 != 0u) {
                        if (c.V0 == 2147483648u && c.A0 == 4294967295u) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    if (c.A0 == 0u) {
                        Bios.Break(c, m);
                    }
                    c.At = 4294967295u;
                    if (c.A0 != c.At) {
                        c.At = 2147483648u;
                    } else {
                        c.At = 2147483648u;
                        if (c.V0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.S2 = c.LO;
                } else {
                    c.V0 = c.V0 << 8;
                    c.S2 = 256u;
                }
                // S3 is the reverse ratio (D1<<8)/D2, or 256 when D2 is 0; with D1=4, D2=2 it is
                // 1024/2 = 512.
                c.V1 = mem.ReadU32(c.GP + 1132u);
                if (c.V1 != 0u) {
                    c.S3 = 256u;
                    c.V0 = mem.ReadU32(c.GP + 1128u);
                    c.V0 = c.V0 << 8;
                    if (c.V1 != 0u) {
                        if (c.V0 == 2147483648u && c.V1 == 4294967295u) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    if (c.V1 == 0u) {
                        Bios.Break(c, m);
                    }
                    c.At = 4294967295u;
                    if (c.V1 != c.At) {
                        c.At = 2147483648u;
                    } else {
                        c.At = 2147483648u;
                        if (c.V0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.S3 = c.LO;
                } else {
                    c.S3 = 256u;
                }
                // Signs are then set from the differences alone: S3 is negated when D1 > 0 and S2
                // when D2 < 0. So D1=4, D2=2 ends with S2=128 and S3=-512.
                c.V0 = mem.ReadU32(c.GP + 1128u);
                if ((int)c.V0 > 0) {
                    c.S3 = 0u - c.S3;
                }
                c.V0 = mem.ReadU32(c.GP + 1132u);
                if ((int)c.V0 < 0) {
                    c.S2 = 0u - c.S2;
                }
                c.A0 = c.S4;
                c.RA = 2147693368u;
                // func_8002B5E8's result is stored at GP+1140 and not read again in this method.
                func_8002B5E8(c, m);
                mem.WriteU32(c.GP + 1140u, c.V0);
                // First pass: request a record from func_8002B224 and keep its address at GP+1124,
                // because later steps reload it from there. A zero result returns 0 through L6.
                if (c.S1 != 0u) {
                    c.RA = 2147693388u;
                    func_8002B224(c, m);
                    c.A1 = c.V0;
                    mem.WriteU32(c.GP + 1124u, c.V0);
                    if (c.A1 == 0u) {
                        c.V1 = 3303800832u;
                        goto L6;
                    }
                    // The new record's index is ((addr - base) * 0xC4EC4EC5) >> 2. The constant is
                    // the inverse of 13 modulo 2^32, so the product is exactly (addr-base)/13 for
                    // a multiple of 52; for example offset 156 gives 12 and then index 3.
                    c.V1 = 3303800832u;
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 5260u);
                    c.V1 = c.V1 | 20165u;
                    c.V0 = c.A1 - c.V0;
                    System.Int64 temp_lo = (System.Int64)(System.Int32)c.V0 * (System.Int64)(System.Int32)c.V1;
                    c.LO = (uint)(temp_lo & 0xFFFFFFFFu); c.HI = (uint)((ulong)temp_lo >> 32);
                    c.A2 = mem.ReadU32(c.GP + 1136u);
                    c.T0 = c.LO;
                    // LO now holds the scale from GP+1136 times S2, which becomes the first
                    // offset.
                    System.Int64 temp_lo2 = (System.Int64)(System.Int32)c.A2 * (System.Int64)(System.Int32)c.S2;
                    c.LO = (uint)(temp_lo2 & 0xFFFFFFFFu); c.HI = (uint)((ulong)temp_lo2 >> 32);
                    // Splice the new record in right after S0: it takes over S0's next index, and
                    // S0's next becomes the new index, so the rest of the chain stays reachable.
                    c.V1 = mem.ReadU16(c.S0);
                    // The halfword at +18 gets the entry index minus 16384, truncated to 16 bits,
                    // and the halfword at +2 gets 384.
                    c.V0 = c.S4 - 16384u;
                    mem.WriteU16(c.A1 + 18u, (ushort)c.V0);
                    mem.WriteU16(c.A1, (ushort)c.V1);
                    c.V1 = c.A1;
                    c.V0 = c.T0 >> 2;
                    mem.WriteU16(c.S0, (ushort)c.V0);
                    c.V0 = 384u;
                    mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                    c.A3 = c.LO;
                    // Adding 255 before the arithmetic >>8 makes the division by 256 round toward
                    // zero for negative products; for example -300 becomes -45>>8 = -1 rather than
                    // -300>>8 = -2.
                    if ((int)c.A3 >= 0) {
                        c.A0 = c.A3;
                    } else {
                        c.A0 = c.A3;
                        c.A0 = c.A3 + 255u;
                    }
                    // The new record's four triples at +4, +12, +20 and +28 come from the found
                    // record's triples at +4 and +20. The triples at +4 and +20 are copies shifted
                    // by minus both offsets, the triples at +12 and +28 are unshifted copies, and
                    // every middle member is lowered by 7.
                    c.V0 = mem.ReadU16(c.S0 + 4u);
                    System.Int64 temp_lo3 = (System.Int64)(System.Int32)c.A2 * (System.Int64)(System.Int32)c.S3;
                    c.LO = (uint)(temp_lo3 & 0xFFFFFFFFu); c.HI = (uint)((ulong)temp_lo3 >> 32);
                    c.T0 = (uint)((int)c.A0 >> 8);
                    c.V0 = c.V0 - c.T0;
                    mem.WriteU16(c.V1 + 4u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 6u);
                    c.V0 = c.V0 - 7u;
                    mem.WriteU16(c.V1 + 6u, (ushort)c.V0);
                    c.A2 = c.LO;
                    if ((int)c.A2 >= 0) {
                        c.A0 = c.A2;
                    } else {
                        c.A0 = c.A2;
                        c.A0 = c.A2 + 255u;
                    }
                    c.V0 = mem.ReadU16(c.S0 + 8u);
                    c.A0 = (uint)((int)c.A0 >> 8);
                    c.V0 = c.V0 - c.A0;
                    mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 4u);
                    mem.WriteU16(c.V1 + 12u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 6u);
                    c.V0 = c.V0 - 7u;
                    mem.WriteU16(c.V1 + 14u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 8u);
                    mem.WriteU16(c.V1 + 16u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 20u);
                    c.V0 = c.V0 - c.T0;
                    mem.WriteU16(c.V1 + 20u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 22u);
                    c.V0 = c.V0 - 7u;
                    mem.WriteU16(c.V1 + 22u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 24u);
                    c.V0 = c.V0 - c.A0;
                    mem.WriteU16(c.V1 + 24u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 20u);
                    mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 22u);
                    c.V0 = c.V0 - 7u;
                    mem.WriteU16(c.V1 + 30u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 24u);
                    mem.WriteU16(c.V1 + 32u, (ushort)c.V0);
                    // If the found record's halfword at +38, read as signed, is -16384 or 0, bit
                    // 16 of byte +27 is set. Bit 32 is set in every first-pass record.
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 38u);
                    c.V0 = 4294950912u;
                    if (c.V1 == c.V0 || c.V1 == 0u) {
                        c.V0 = mem.ReadU8(c.A1 + 27u);
                        c.V0 = c.V0 | 16u;
                        mem.WriteU8(c.A1 + 27u, (byte)c.V0);
                    }
                    c.V0 = mem.ReadU32(c.GP + 1124u);
                    c.V1 = mem.ReadU8(c.V0 + 27u);
                    c.V1 = c.V1 | 32u;
                    mem.WriteU8(c.V0 + 27u, (byte)c.V1);
                    c.V1 = mem.ReadU32(c.GP + 1124u);
                    // Store at +10 the smallest of the four signed middle members (+6, +14, +22,
                    // +30) plus 7; for example 10, 4, 6, 9 gives 4+7 = 11.
                    c.A2 = (uint)(short)mem.ReadU16(c.V1 + 6u);
                    c.A1 = (uint)(short)mem.ReadU16(c.V1 + 14u);
                    c.T1 = c.A2;
                    c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.T0 = c.A1;
                    } else {
                        c.T0 = c.A1;
                        c.A3 = (uint)(short)mem.ReadU16(c.V1 + 22u);
                        c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.A1 = c.A3;
                        } else {
                            c.A1 = c.A3;
                            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 30u);
                            c.A0 = c.V0;
                            c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = c.T1 + 7u;
                                goto L3;
                            }
                            c.V0 = c.T1 + 7u;
                            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                            goto L5;
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 30u);
                        c.A0 = c.V0;
                        c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = c.A1 + 7u;
                            goto L3;
                        }
                        c.V0 = c.A1 + 7u;
                        mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                        goto L5;
                    }
                    c.A3 = (uint)(short)mem.ReadU16(c.V1 + 22u);
                    c.V0 = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A2 = c.A3;
                    } else {
                        c.A2 = c.A3;
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 30u);
                        c.A0 = c.V0;
                        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = c.T0 + 7u;
                            goto L3;
                        }
                        c.V0 = c.T0 + 7u;
                        mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                        goto L5;
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 30u);
                    c.A0 = c.V0;
                    c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = c.A2 + 7u;
                        goto L4;
                    }
                    c.V0 = c.A2 + 7u;
                    L3:
                    c.V0 = c.A0 + 7u;
                    L4:
                    mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                    L5:
                    c.A1 = mem.ReadU32(c.GP + 1124u);
                    c.A0 = 0u;
                    c.RA = 2147693968u;
                    func_80013F88(c, m);
                    // Multiplying by 0x88888889, taking HI, adding the dividend, shifting right by
                    // 5 and subtracting the sign bit is signed division by 60 truncated toward
                    // zero; for example 120 gives HI=-56, then -56+120=64, then 64>>5=2. The
                    // quotient and A1=0 go to func_80032440, and a zero result returns 0.
                    c.V0 = mem.ReadU32(c.GP + 1136u);
                    c.V1 = 2290614272u;
                    c.V1 = c.V1 | 34953u;
                    System.Int64 temp_lo4 = (System.Int64)(System.Int32)c.V0 * (System.Int64)(System.Int32)c.V1;
                    c.LO = (uint)(temp_lo4 & 0xFFFFFFFFu); c.HI = (uint)((ulong)temp_lo4 >> 32);
                    c.A1 = 0u;
                    c.T2 = c.HI;
                    c.A0 = c.T2 + c.V0;
                    c.A0 = (uint)((int)c.A0 >> 5);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.A0 = c.A0 - c.V0;
                    c.RA = 2147694012u;
                    func_80032440(c, m);
                    if (c.V0 == 0u) {
                        c.V0 = 0u;
                        goto L11;
                    }
                    // A non-zero result clears V0 and moves on to the second pass check.
                    c.V0 = 0u;
                }
                // Second pass; when its flag is off the function returns 1, even after a first
                // pass has run.
                if (c.S5 == 0u) {
                    c.V0 = 1u;
                    goto L11;
                }
                c.V0 = 1u;
                c.RA = 2147694036u;
                // Same record request, index recovery and splice as in the first pass. When both
                // passes run, this record lands between S0 and the first-pass record.
                func_8002B224(c, m);
                c.A2 = c.V0;
                mem.WriteU32(c.GP + 1124u, c.V0);
                if (c.A2 != 0u) {
                    c.V1 = 3303800832u;
                    goto L7;
                }
                c.V1 = 3303800832u;
                L6:
                c.V0 = 0u;
                goto L11;
                L7:
                c.V0 = 2148139008u;
                c.V0 = mem.ReadU32(c.V0 + 5260u);
                c.V1 = c.V1 | 20165u;
                c.V0 = c.A2 - c.V0;
                System.Int64 temp_lo5 = (System.Int64)(System.Int32)c.V0 * (System.Int64)(System.Int32)c.V1;
                c.LO = (uint)(temp_lo5 & 0xFFFFFFFFu); c.HI = (uint)((ulong)temp_lo5 >> 32);
                c.A3 = mem.ReadU32(c.GP + 1136u);
                c.V1 = mem.ReadU16(c.S0);
                c.V0 = c.S4 - 16384u;
                mem.WriteU16(c.A2 + 18u, (ushort)c.V0);
                mem.WriteU16(c.A2, (ushort)c.V1);
                c.V1 = c.A2;
                c.T0 = c.LO;
                c.V0 = c.T0 >> 2;
                mem.WriteU16(c.S0, (ushort)c.V0);
                c.V0 = 384u;
                mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                // This record is built from the found record's triples at +12 and +28. The triples
                // at +4 and +20 are unshifted copies, and the triples at +12 and +28 are shifted
                // by plus the two offsets, which are the same rounded (scale*S2)/256 and
                // (scale*S3)/256 values. Middle members again drop by 7.
                c.V0 = mem.ReadU16(c.S0 + 12u);
                System.Int64 temp_lo6 = (System.Int64)(System.Int32)c.A3 * (System.Int64)(System.Int32)c.S2;
                c.LO = (uint)(temp_lo6 & 0xFFFFFFFFu); c.HI = (uint)((ulong)temp_lo6 >> 32);
                mem.WriteU16(c.V1 + 4u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 14u);
                c.V0 = c.V0 - 7u;
                mem.WriteU16(c.V1 + 6u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 16u);
                mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                c.A0 = c.LO;
                if ((int)c.A0 >= 0) {
                    c.A1 = c.A0;
                } else {
                    c.A1 = c.A0;
                    c.A1 = c.A0 + 255u;
                }
                c.V0 = mem.ReadU16(c.S0 + 12u);
                System.Int64 temp_lo7 = (System.Int64)(System.Int32)c.A3 * (System.Int64)(System.Int32)c.S3;
                c.LO = (uint)(temp_lo7 & 0xFFFFFFFFu); c.HI = (uint)((ulong)temp_lo7 >> 32);
                c.T0 = (uint)((int)c.A1 >> 8);
                c.V0 = c.V0 + c.T0;
                mem.WriteU16(c.V1 + 12u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 14u);
                c.V0 = c.V0 - 7u;
                mem.WriteU16(c.V1 + 14u, (ushort)c.V0);
                c.A3 = c.LO;
                if ((int)c.A3 >= 0) {
                    c.A1 = c.A3;
                } else {
                    c.A1 = c.A3;
                    c.A1 = c.A3 + 255u;
                }
                c.V0 = mem.ReadU16(c.S0 + 16u);
                c.A1 = (uint)((int)c.A1 >> 8);
                c.V0 = c.V0 + c.A1;
                mem.WriteU16(c.V1 + 16u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 28u);
                mem.WriteU16(c.V1 + 20u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 30u);
                c.V0 = c.V0 - 7u;
                mem.WriteU16(c.V1 + 22u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 32u);
                mem.WriteU16(c.V1 + 24u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 28u);
                c.V0 = c.V0 + c.T0;
                mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 30u);
                c.V0 = c.V0 - 7u;
                mem.WriteU16(c.V1 + 30u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 + 32u);
                c.V0 = c.V0 + c.A1;
                mem.WriteU16(c.V1 + 32u, (ushort)c.V0);
                // Bit 16 of byte +27 is set only when the found record's halfword at +38 is 16384
                // or -32768; this pass never sets bit 32.
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 38u);
                c.V0 = 16384u;
                if (c.V1 == c.V0) {
                    c.V0 = 4294934528u;
                } else {
                    c.V0 = 4294934528u;
                    if (c.V1 != c.V0) {
                        goto L8;
                    }
                }
                c.V0 = mem.ReadU8(c.A2 + 27u);
                c.V0 = c.V0 | 16u;
                mem.WriteU8(c.A2 + 27u, (byte)c.V0);
                L8:
                c.V1 = mem.ReadU32(c.GP + 1124u);
                c.A2 = (uint)(short)mem.ReadU16(c.V1 + 6u);
                c.A1 = (uint)(short)mem.ReadU16(c.V1 + 14u);
                c.T1 = c.A2;
                c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.T0 = c.A1;
                } else {
                    c.T0 = c.A1;
                    c.A3 = (uint)(short)mem.ReadU16(c.V1 + 22u);
                    c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A1 = c.A3;
                    } else {
                        c.A1 = c.A3;
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 30u);
                        c.A0 = c.V0;
                        c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            goto L9;
                        }
                        c.V0 = c.T1 + 7u;
                        goto L10;
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 30u);
                    c.A0 = c.V0;
                    c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        goto L9;
                    }
                    c.V0 = c.A1 + 7u;
                    goto L10;
                }
                c.A3 = (uint)(short)mem.ReadU16(c.V1 + 22u);
                c.V0 = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A2 = c.A3;
                } else {
                    c.A2 = c.A3;
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 30u);
                    c.A0 = c.V0;
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        goto L9;
                    }
                    c.V0 = c.T0 + 7u;
                    goto L10;
                }
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 30u);
                c.A0 = c.V0;
                c.V0 = (uint)((int)c.A3 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.A2 + 7u;
                    goto L10;
                }
                L9:
                c.V0 = c.A0 + 7u;
                L10:
                mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                // As in the first pass, call func_80013F88 on the record, then call func_80032440
                // with the scale divided by 60, this time with A1=1.
                c.A1 = mem.ReadU32(c.GP + 1124u);
                c.A0 = 0u;
                c.RA = 2147694596u;
                func_80013F88(c, m);
                c.V0 = mem.ReadU32(c.GP + 1136u);
                c.V1 = 2290614272u;
                c.V1 = c.V1 | 34953u;
                System.Int64 temp_lo8 = (System.Int64)(System.Int32)c.V0 * (System.Int64)(System.Int32)c.V1;
                c.LO = (uint)(temp_lo8 & 0xFFFFFFFFu); c.HI = (uint)((ulong)temp_lo8 >> 32);
                c.A1 = 1u;
                c.T2 = c.HI;
                c.A0 = c.T2 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 5);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A0 = c.A0 - c.V0;
                c.RA = 2147694640u;
                func_80032440(c, m);
                // The result becomes 1 when non-zero and 0 otherwise, and is the return value.
                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            }
            // Single exit: restore the saved registers and release the frame.
            L11:
            c.RA = mem.ReadU32(c.SP + 168u);
            c.S5 = mem.ReadU32(c.SP + 164u);
            c.S4 = mem.ReadU32(c.SP + 160u);
            c.S3 = mem.ReadU32(c.SP + 156u);
            c.S2 = mem.ReadU32(c.SP + 152u);
            c.S1 = mem.ReadU32(c.SP + 148u);
            c.S0 = mem.ReadU32(c.SP + 144u);
            c.SP = c.SP + 176u;
            return;
        }
        
        /// <summary>
        /// Writes 0 to the word at GP+1152, then calls func_8008F0A0 twice, each time with an
        /// address, 0 and a byte count. The two ranges are 16 bytes at 0x800A0000+10276 and 536
        /// bytes at +10292, which are adjacent since 10276+16 = 10292.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80033864(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // A 24-byte frame keeps RA, because setting RA for each call overwrites it.
            c.SP = c.SP - 24u;
            c.A0 = 2148139008u;
            c.A0 = c.A0 + 10276u;
            c.A1 = 0u;
            mem.WriteU32(c.SP + 16u, c.RA);
            mem.WriteU32(c.GP + 1152u, 0u);
            c.A2 = 16u;
            c.RA = 2147694724u;
            func_8008F0A0(c, m);
            c.A0 = 2148139008u;
            c.A0 = c.A0 + 10292u;
            c.A1 = 0u;
            c.A2 = 536u;
            c.RA = 2147694744u;
            func_8008F0A0(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }
        
    }
}
