/*
 * Routines that work on 24 indexed slots (0 to 23), using a CpuContext register set and an IMemory
 * address space. _spu_pitch2note turns a 16-bit pitch into a packed note and fine value. It does
 * this by scanning 48 steps per octave, each built from a 4155/4096 multiplier and split into 32
 * sub-steps. The two key-status readers write one code byte per slot, built from a bitmask word
 * and a halfword in each slot's 16-byte record. func_80092170 starts a run over the slots in a
 * mask and passes func_80092004's address to func_80093694. func_80092004 then clears each
 * finished slot's bit and starts the next one, and func_80092334 restamps one slot's marker bytes
 * and can move 16 of them into a side table.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Takes A0 as the base note, A1 as the base fine value and A2 as the pitch, and returns V0
        /// = (note &lt;&lt; 8) | fine. A pitch of 0x1000 leaves the base note and fine unchanged; a
        /// pitch of 0x2000 adds 12 to the note.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_pitch2note(CpuContext c, IMemory m) {
            // T8 keeps the base note so that A0 can hold the pitch while A2 is reused for the
            // scan.
            c.T8 = c.A0;
            c.A0 = c.A2;
            // Because the pitch is inverted and masked to 16 bits, the downward scan stops at the
            // highest set bit of the pitch and V1 gets that bit's position. If the low 16 bits are
            // all zero, T2 runs down to -1 and V1 stays 0.
            c.A2 = unchecked(~(0 | c.A2));
            c.V1 = 0;
            c.T2 = 15;
            c.A2 &= 0xFFFF;
            c.V0 = unchecked((uint)((int)c.A2 >> (int)(c.T2 & 31)));
            while (true) {
                // Interrupts.Poll is called on every pass of this loop and of every loop below.
                Interrupts.Poll(c, m);
                c.V0 &= 1;
                if (c.V0 == 0) {
                    c.V1 = c.T2;
                    goto L_80091E9C;
                }
                c.T2 -= 1;
                if ((int)c.T2 < 0) {
                    break;
                }
                c.V0 = unchecked((uint)((int)c.A2 >> (int)(c.T2 & 31)));
            }
            c.V0 = unchecked((uint)((int)c.A2 >> (int)(c.T2 & 31)));
        L_80091E9C:
            c.T7 = c.V1 - 12;
            c.V0 = 1;
            // T6 = 2^V1 scales the ratio T0, where 0x1000 stands for 1.0, into the pitch's octave.
            // The product T6*T0 in LO is the current step's lower bound, shifted left by 12.
            c.T6 = c.V0 << (int)(c.V1 & 31);
            c.T0 = 0x1000;
            c.T2 = 0;
            c.A2 = c.A0 & 0xFFFF;
            {
                long product = (long)((int)c.T6) * (long)((int)c.T0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            while (true) {
                Interrupts.Poll(c, m);
                // These shifts compute 4155*T0 as ((65*16 - 1)*4 - 1)*T0, and the later >>12
                // multiplies the ratio by about 1.0144. Forty-eight such steps come close to
                // doubling the ratio.
                c.V0 = c.T0 << 6;
                c.V0 += c.T0;
                c.V0 <<= 4;
                c.V0 -= c.T0;
                c.V0 <<= 2;
                c.T4 = c.LO;
                c.T0 = c.V0 - c.T0;
                c.T0 >>= 12;
                {
                    long product = (long)((int)c.T6) * (long)((int)c.T0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.A0 = 0;
                // T5 = step*32, because each of the 48 steps is cut into 32 sub-steps, giving a
                // result index from 0 to 1535.
                c.T5 = c.T2 << 5;
                c.T3 = 0;
                c.V1 = c.LO;
                c.V0 = c.V1 - c.T4;
                // T1 is one thirty-second of the gap between the previous bound T4 and the new
                // bound LO. T3 walks the lower edge of each sub-step and A3 walks the upper edge.
                c.T1 = c.V0 >> 5;
                c.A3 = c.T1;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = c.T4 + c.T3;
                    c.V1 = c.T4 + c.A3;
                    c.V0 >>= 12;
                    // A sub-step matches when (lower >> 12) <= pitch < (upper >> 12). Example with
                    // pitch 0x1000: T4 = 4096*4096, T0 becomes 4155 and T1 = (4096*59) >> 5 =
                    // 7552. The bounds are then 4096 and 4097, so sub-step 0 matches at once.
                    c.V0 = (uint)(c.A2 < c.V0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V1 >>= 12;
                    } else {
                        c.V1 >>= 12;
                        c.V0 = (uint)(c.A2 < c.V1 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = c.T5 + c.A0;
                            goto L_80092020;
                        }
                        c.V0 = c.T5 + c.A0;
                    }
                    c.A3 = c.A3 + c.T1;
                    c.A0 = c.A0 + 1;
                    c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.T3 = c.T3 + c.T1;
                }
                c.T3 = c.T3 + c.T1;
                c.T2 = c.T2 + 1;
                c.V0 = (uint)((int)c.T2 < 48 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                {
                    long product = (long)((int)c.T6) * (long)((int)c.T0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
            }
            {
                long product = (long)((int)c.T6) * (long)((int)c.T0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // If none of the 48*32 sub-steps matched, the index is 1536 (0x600). Below, that
            // splits into 12 semitones and 0 fine.
            c.V0 = 0x600;
        L_80092020:
            if ((int)c.V0 >= 0) {
                c.V1 = c.V0;
            } else {
                c.V1 = c.V0;
                c.V1 = c.V0 + 127;
            }
            c.V1 = unchecked((uint)((int)c.V1 >> 7));
            c.A0 = c.V1 << 7;
            c.A0 = c.V0 - c.A0;
            // note = base note + semitones + 12*T7, and fine = base fine + remainder. For pitch
            // 0x2000 the top bit is 13, so T7 = 1 and index 0 matches, giving note = base + 12.
            c.V0 = c.T8 & 0xFFFF;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.T7 << 1;
            c.V1 = c.V1 + c.T7;
            c.V1 <<= 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.A1 & 0xFFFF;
            c.V1 = c.V1 + c.A0;
            c.V0 <<= 8;
            c.V0 |= c.V1;
        }
        /// <summary>
        /// Takes A0 as the first slot, A1 as the last slot (inclusive) and A2 as the output
        /// address. A negative first slot becomes 0 and a last slot above 23 becomes 23. A first
        /// slot of 24 or more, a negative last slot, or last &lt; first returns -3 (0xFFFFFFFD);
        /// otherwise it writes the status bytes and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuRGetAllKeysStatus(CpuContext c, IMemory mem) {
            PSMemory m = (PSMemory)mem;
            if ((int)c.A0 >= 0) {
                c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
                c.A0 = 0;
                c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
            }
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.A1 < 24 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.A1 < 24 ? 1 : 0);
                if (c.V0 == 0) {
                    c.A1 = 0x17;
                }
                if ((int)c.A1 < 0) {
                    c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A3 = c.A0;
                        goto L_800920B0;
                    }
                    c.A3 = c.A0;
                }
            }
            c.V0 = 0xFFFFFFFD;
            return;
        L_800920B0:
            c.A1 = c.A1 + 1;
            c.V0 = (uint)((int)c.A3 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 0;
                return;
            }
            c.V0 = 0;
            c.T0 = 1;
            c.T2 = 3;
            c.T1 = 2;
            // The byte for slot s goes to A2 + s, so the output is indexed by slot number rather
            // than by position in the range; for example, the range 5..7 writes bytes 5, 6 and 7.
            c.A2 = c.A3 + c.A2;
            while (true) {
                Interrupts.Poll(c, mem);
                c.A0 = c.A3 << 4;
                c.V0 = 0x800A0000;
                // For each slot this reads the slot's 16-byte record, from the table whose base is
                // stored at 0x800A056C, and the slot's bit in the word at 0x800A0104.
                c.V0 = m.ReadU32(c.V0 + 0x56C);
                c.V1 = 0x800A0000;
                c.V1 = m.ReadU32(c.V1 + 0x104);
                c.A0 = c.A0 + c.V0;
                c.V0 = c.T0 << (int)(c.A3 & 31);
                c.V1 = c.V1 & c.V0;
                c.V0 = m.ReadU16(c.A0 + 0xC);
                // Code bytes: bit set and halfword at +0xC nonzero gives 1; bit set and halfword
                // zero gives 3; bit clear and halfword nonzero gives 2; both clear gives 0.
                if (c.V1 != 0) {
                    if (c.V0 != 0) {
                        m.WriteU8(c.A2, (byte)c.T0);
                    } else {
                        m.WriteU8(c.A2, (byte)c.T2);
                    }
                } else if (c.V0 != 0) {
                    m.WriteU8(c.A2, (byte)c.T1);
                } else {
                    m.WriteU8(c.A2, (byte)0);
                }
                c.A3 = c.A3 + 1;
                c.V0 = (uint)((int)c.A3 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A2 = c.A2 + 1;
            }
            c.A2 = c.A2 + 1;
            c.V0 = 0;
        }
        /// <summary>
        /// Uses the same code bytes as the ranged reader, but covers all 24 slots and writes 24
        /// consecutive bytes starting at A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuGetAllKeysStatus(CpuContext c, IMemory mem) {
            PSMemory m = (PSMemory)mem;
            // T2 = 24 bounds the loop, and A3, T1 and T0 hold the constant codes 1, 3 and 2.
            c.T2 = 0x18;
            c.A2 = 0;
            c.A3 = 1;
            c.T1 = 3;
            c.T0 = 2;
            c.A1 = c.A0;
            while (true) {
                Interrupts.Poll(c, mem);
                c.A0 = c.A2 << 4;
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU32(c.V0 + 0x56C);
                c.V1 = 0x800A0000;
                c.V1 = m.ReadU32(c.V1 + 0x104);
                c.A0 = c.A0 + c.V0;
                c.V0 = c.A3 << (int)(c.A2 & 31);
                c.V1 = c.V1 & c.V0;
                c.V0 = m.ReadU16(c.A0 + 0xC);
                if (c.V1 != 0) {
                    if (c.V0 != 0) {
                        m.WriteU8(c.A1, (byte)c.A3);
                    } else {
                        m.WriteU8(c.A1, (byte)c.T1);
                    }
                } else if (c.V0 != 0) {
                    m.WriteU8(c.A1, (byte)c.T0);
                } else {
                    m.WriteU8(c.A1, (byte)0);
                }
                c.A2 = c.A2 + 1;
                c.V0 = (uint)((int)c.A2 < (int)c.T2 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A1 = c.A1 + 1;
            }
            c.A1 = c.A1 + 1;
        }
        /// <summary>
        /// Takes no arguments: the current slot comes from the word at 0x800ACE14 (0x800B0000 -
        /// 0x31EC). It clears that slot's bit in the pending mask at 0x800A08DC, then either starts
        /// the lowest pending slot above it or, when the mask is empty, winds the run down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80092004(CpuContext c, IMemory mem) {
            PSMemory m = (PSMemory)mem;
            // S0, S1 and RA are saved in a 32-byte frame and restored at L_800923A4, so the nested
            // calls do not disturb the caller's values.
            c.SP -= 0x20;
            m.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = 0x800B0000;
            c.S1 = m.ReadU32(c.S1 - 0x31EC);
            c.V1 = 0x800A0000;
            c.V1 = m.ReadU32(c.V1 + 0x8DC);
            c.V0 = 1;
            m.WriteU32(c.SP + 0x18, c.RA);
            m.WriteU32(c.SP + 0x10, c.S0);
            c.V0 = c.V0 << (int)(c.S1 & 31);
            c.V0 = unchecked(~(0 | c.V0));
            c.V1 = c.V1 & c.V0;
            c.At = 0x800A0000;
            m.WriteU32(c.At + 0x8DC, c.V1);
            if (c.V1 != 0) {
                c.A2 = c.S1 + 1;
            } else {
                // Empty-mask path. It passes the value that func_80092170 stored at -0x31BC back
                // to func_80093694. If the flag at -0x319C is set it calls _spu_FsetPCR_game(1),
                // and it then sets the state word at 0x800A08CC to 0x22.
                c.A2 = c.S1 + 1;
                c.A0 = 0x800B0000;
                c.A0 = m.ReadU32(c.A0 - 0x31BC);
                c.RA = 0x80092054;
                func_80093694(c, mem);
                c.V0 = 0x800B0000;
                c.V0 = m.ReadU32(c.V0 - 0x319C);
                if (c.V0 != 0) {
                    c.A0 = 1;
                    c.RA = 0x80092070;
                    _spu_FsetPCR_game(c, mem);
                }
                c.V1 = 0x800B0000;
                c.V1 = m.ReadU32(c.V1 - 0x31C4);
                c.V0 = 0x22;
                c.At = 0x800A0000;
                m.WriteU32(c.At + 0x8CC, c.V0);
                // If a callback address is stored at -0x31C4, it is called through the dispatcher
                // with A0 = the word at 0x800A08E0 and A1 = 4, and that word is cleared
                // afterwards. With no callback, the word keeps its value.
                if (c.V1 == 0) {
                    goto L_800923A4;
                }
                c.A0 = 0x800A0000;
                c.A0 = m.ReadU32(c.A0 + 0x8E0);
                c.V0 = 0x800B0000;
                c.V0 = m.ReadU32(c.V0 - 0x31C4);
                c.A1 = 4;
                c.RA = 0x800920A8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, mem, c.V0);
                c.At = 0x800A0000;
                m.WriteU32(c.At + 0x8E0, 0);
                goto L_800923A4;
            }
            // Scans upward from the slot after the current one, up to slot 23, for the next
            // pending bit.
            c.V0 = (uint)((int)c.A2 < 24 ? 1 : 0);
            if (c.V0 != 0) {
                c.A0 = 1;
                c.V0 = c.A0 << (int)(c.A2 & 31);
                while (true) {
                    Interrupts.Poll(c, mem);
                    c.V0 = c.V1 & c.V0;
                    if (c.V0 != 0) {
                        goto L_80092268;
                    }
                    c.A2 = c.A2 + 1;
                    c.V0 = (uint)((int)c.A2 < 24 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = c.A0 << (int)(c.A2 & 31);
                }
                c.V0 = c.A0 << (int)(c.A2 & 31);
            }
        L_80092268:
            c.S1 = c.A2 << 4;
            c.S0 = 0x800B0000;
            c.S0 = c.S0 - 0x3198;
            c.S0 = c.S1 + c.S0;
            c.A1 = m.ReadU32(c.S0 + 8);
            c.At = 0x800B0000;
            // The new slot is made current before the _spu_t_game calls, so the next call of this
            // routine clears that slot's bit.
            m.WriteU32(c.At - 0x31EC, c.A2);
            c.A0 = 2;
            c.RA = 0x8009210C;
            _spu_t_game(c, mem);
            c.V1 = 6;
            c.At = 0x800B0000;
            c.At = c.At + c.S1;
            // p is the record's +12 word plus 1. Byte 6 goes to p, byte 2 to p+16, and byte 2 to p
            // + half - 16, where half is the word at 0x800ACFE8. For example, half = 0x800 puts
            // the third byte at p + 0x7F0.
            c.V0 = m.ReadU32(c.At - 0x318C);
            c.A1 = 2;
            c.V0 = c.V0 + 1;
            m.WriteU8(c.V0, (byte)c.V1);
            m.WriteU8(c.V0 + 16, (byte)c.A1);
            c.V1 = 0x800B0000;
            c.V1 = m.ReadU32(c.V1 - 0x3018);
            c.A0 = 1;
            c.V0 = c.V0 + c.V1;
            m.WriteU8(c.V0 - 16, (byte)c.A1);
            c.RA = 0x80092144;
            // The follow-up calls are _spu_t_game with code 1 (A1 = 2) and then code 3 (A1 = the
            // record's +12 word, A2 = half), the same order func_80092170 uses.
            _spu_t_game(c, mem);
            c.A1 = m.ReadU32(c.S0 + 12);
            c.A2 = 0x800B0000;
            c.A2 = m.ReadU32(c.A2 - 0x3018);
            c.A0 = 3;
            c.RA = 0x80092158;
            _spu_t_game(c, mem);
        L_800923A4:
            c.RA = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }
        /// <summary>
        /// Takes the slot mask in A0. The first slot is the lowest set bit below 24. What happens
        /// next depends on the high nibble of the state word at 0x800A08CC: 0x10 starts the run and
        /// returns 1, and 0x30 only records the mask and first slot and returns 1. Any other
        /// nibble, including 0x20 (which this routine and func_80092004 set), returns -3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80092170(CpuContext c, IMemory mem) {
            PSMemory m = (PSMemory)mem;
            c.SP -= 0x20;
            // A1 keeps the mask. A0 = 1 serves as the scan bit and is also the value written at
            // -0x3010 on the 0x30 path.
            c.A1 = c.A0;
            m.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = 0;
            c.A0 = 1;
            m.WriteU32(c.SP + 0x1C, c.RA);
            m.WriteU32(c.SP + 0x14, c.S1);
            m.WriteU32(c.SP + 0x10, c.S0);
            c.V0 = c.A0 << (int)(c.S2 & 31);
            while (true) {
                Interrupts.Poll(c, mem);
                c.V0 = c.A1 & c.V0;
                if (c.V0 != 0) {
                    goto L_800921B0;
                }
                c.S2 = c.S2 + 1;
                c.V0 = (uint)((int)c.S2 < 24 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V0 = c.A0 << (int)(c.S2 & 31);
            }
            c.V0 = c.A0 << (int)(c.S2 & 31);
        L_800921B0:
            c.V0 = 0x800A0000;
            c.V0 = m.ReadU32(c.V0 + 0x8CC);
            c.A2 = 0x20;
            c.V1 = c.V0 & 0xF0;
            if (c.V1 == c.A2) {
                c.V0 = (uint)((int)c.V1 < 33 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 33 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x10;
                } else {
                    c.V0 = 0x10;
                    if (c.V1 == c.V0) {
                        c.V0 = 0xFFFFFFFD;
                        goto L_80092300;
                    }
                    c.V0 = 0xFFFFFFFD;
                    goto L_80092348;
                }
                c.V0 = 0x30;
                if (c.V1 == c.V0) {
                    c.V0 = 0xFFFFFFFD;
                    goto L_80092338;
                }
                c.V0 = 0xFFFFFFFD;
                goto L_80092348;
            L_80092300:
                c.At = 0x800A0000;
                // On the 0x10 path the state becomes 0x20 and the run starts at L_80092278.
                m.WriteU32(c.At + 0x8CC, c.A2);
                goto L_80092278;
            L_80092338:
                c.At = 0x800B0000;
                // On the 0x30 path, the word at -0x3010 is set to 1 before, and back to 0 after,
                // the mask is stored at 0x800A08E0 and 0x800A08DC and the first slot at
                // 0x800ACE14. No _spu_t_game call is made on this path.
                m.WriteU32(c.At - 0x3010, c.A0);
                c.At = 0x800A0000;
                m.WriteU32(c.At + 0x8E0, c.A1);
                c.At = 0x800A0000;
                m.WriteU32(c.At + 0x8DC, c.A1);
                c.At = 0x800B0000;
                m.WriteU32(c.At - 0x31EC, c.S2);
                c.At = 0x800B0000;
                m.WriteU32(c.At - 0x3010, 0);
                c.V0 = 1;
                goto L_80092348;
            }
            c.V0 = 0xFFFFFFFD;
            goto L_80092348;
        L_80092278:
            c.S0 = 0x800B0000;
            c.S0 = c.S0 - 0x31A0;
            c.V0 = m.ReadU32(c.S0);
            c.A0 = 0x80090000;
            c.A0 = c.A0 + 0x2004;
            c.At = 0x800A0000;
            m.WriteU32(c.At + 0x8E0, c.A1);
            c.At = 0x800A0000;
            m.WriteU32(c.At + 0x8DC, c.A1);
            // half is the word at 0x800ACE60 shifted right arithmetically by 1 (0x1000 gives
            // 0x800). It is stored at 0x800ACFE8 for the byte stamps and for the third _spu_t_game
            // call.
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            c.At = 0x800B0000;
            m.WriteU32(c.At - 0x3018, c.V0);
            // Passes func_80092004's address to func_80093694 and keeps the V0 result at -0x31BC.
            // func_80092004 hands that value back to func_80093694 once the mask is empty.
            c.RA = 0x80092274;
            func_80093694(c, mem);
            c.V1 = 0x800B0000;
            c.V1 = m.ReadU32(c.V1 - 0x319C);
            c.At = 0x800B0000;
            m.WriteU32(c.At - 0x31BC, c.V0);
            // When the flag at -0x319C is set, _spu_FsetPCR_game gets 0 here; func_80092004 later
            // passes 1.
            if (c.V1 == 0) {
                c.S1 = c.S2 << 4;
            } else {
                c.S1 = c.S2 << 4;
                c.A0 = 0;
                c.RA = 0x80092294;
                _spu_FsetPCR_game(c, mem);
                c.S1 = c.S2 << 4;
            }
            c.S0 = c.S0 + 8;
            c.S0 = c.S1 + c.S0;
            c.A1 = m.ReadU32(c.S0 + 8);
            c.At = 0x800B0000;
            // Clears the flag at -0x3014, which func_80092334 tests to choose its byte pattern.
            m.WriteU32(c.At - 0x3014, 0);
            c.At = 0x800B0000;
            m.WriteU32(c.At - 0x31EC, c.S2);
            c.A0 = 2;
            c.RA = 0x800922BC;
            _spu_t_game(c, mem);
            c.V1 = 6;
            c.At = 0x800B0000;
            c.At = c.At + c.S1;
            c.V0 = m.ReadU32(c.At - 0x318C);
            c.A1 = 2;
            c.V0 = c.V0 + 1;
            m.WriteU8(c.V0, (byte)c.V1);
            m.WriteU8(c.V0 + 16, (byte)c.A1);
            c.V1 = 0x800B0000;
            c.V1 = m.ReadU32(c.V1 - 0x3018);
            c.A0 = 1;
            c.V0 = c.V0 + c.V1;
            m.WriteU8(c.V0 - 16, (byte)c.A1);
            c.RA = 0x800922F4;
            _spu_t_game(c, mem);
            c.A1 = m.ReadU32(c.S0 + 12);
            c.A2 = 0x800B0000;
            c.A2 = m.ReadU32(c.A2 - 0x3018);
            c.V0 = 0x21;
            c.At = 0x800A0000;
            // The state becomes 0x21 before the third _spu_t_game call, and V0 = 1 is the result.
            m.WriteU32(c.At + 0x8CC, c.V0);
            c.A0 = 3;
            c.RA = 0x80092314;
            _spu_t_game(c, mem);
            c.V0 = 1;
        L_80092348:
            c.RA = m.ReadU32(c.SP + 0x1C);
            c.S2 = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }
        /// <summary>
        /// Takes a slot index in A0 and returns that slot's record address in V0. It restamps the
        /// marker bytes in the slot's buffer and calls _spu_t_game with code 2. If the record's
        /// first byte is 2, it also copies 16 bytes into the side table at 0x800ACFF8 + slot*16 and
        /// moves the slot's bit between two masks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80092334(CpuContext c, IMemory mem) {
            PSMemory m = (PSMemory)mem;
            c.SP -= 0x20;
            m.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            c.V1 = c.S0 << 4;
            c.V0 = 0x800B0000;
            c.V0 = c.V0 - 0x3198;
            m.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = c.V1 + c.V0;
            c.V0 = 0x800B0000;
            c.V0 = m.ReadU32(c.V0 - 0x3014);
            m.WriteU32(c.SP + 0x18, c.RA);
            c.A1 = m.ReadU32(c.S1 + 8);
            // If the flag at -0x3014 is zero, the bytes 6, 2, 2 go to p, p+16 and p + half - 16,
            // and A1 is the record's +8 word. If the flag is set, the bytes are 2, 2, 3 and A1 is
            // advanced by half.
            if (c.V0 == 0) {
                c.At = 0x800B0000;
                c.At = c.At + c.V1;
                c.V0 = m.ReadU32(c.At - 0x318C);
                c.V1 = 6;
                c.A0 = 2;
                c.V0 = c.V0 + 1;
                m.WriteU8(c.V0, (byte)c.V1);
                m.WriteU8(c.V0 + 16, (byte)c.A0);
                c.V1 = 0x800B0000;
                c.V1 = m.ReadU32(c.V1 - 0x3018);
                c.V0 = c.V0 + c.V1;
                m.WriteU8(c.V0 - 16, (byte)c.A0);
            } else {
                c.At = 0x800B0000;
                c.At = c.At + c.V1;
                c.V0 = m.ReadU32(c.At - 0x318C);
                c.V1 = 2;
                c.A0 = 0x800B0000;
                c.A0 = m.ReadU32(c.A0 - 0x3018);
                c.V0 = c.V0 + 1;
                m.WriteU8(c.V0, (byte)c.V1);
                m.WriteU8(c.V0 + 16, (byte)c.V1);
                c.V1 = 0x800B0000;
                c.V1 = m.ReadU32(c.V1 - 0x3018);
                c.A1 = c.A1 + c.A0;
                c.V0 = c.V0 + c.V1;
                c.V1 = 3;
                m.WriteU8(c.V0 - 16, (byte)c.V1);
            }
            c.A0 = 2;
            c.RA = 0x800923E8;
            _spu_t_game(c, mem);
            // The record's first byte selects the extra step; any value other than 2 goes straight
            // to the final _spu_t_game call with code 1.
            c.V1 = m.ReadU8(c.S1);
            c.V0 = 2;
            if (c.V1 != c.V0) {
                c.V1 = c.S0 << 4;
            } else {
                c.V1 = c.S0 << 4;
                c.V0 = 0x800B0000;
                c.V0 = c.V0 - 0x3008;
                c.A3 = c.V1 + c.V0;
                c.A0 = 1;
                c.A0 = c.A0 << (int)(c.S0 & 31);
                c.A1 = unchecked(~(0 | c.A0));
                c.At = 0x800B0000;
                c.At = c.At + c.V1;
                // The source address is the record's +12 word plus (the record's +4 word - 16).
                // For example, a +4 word of 0x800 puts the source at buffer + 0x7F0.
                c.V0 = m.ReadU32(c.At - 0x3194);
                c.At = 0x800B0000;
                c.At = c.At + c.V1;
                c.A2 = m.ReadU32(c.At - 0x318C);
                c.V1 = 0x800A0000;
                c.V1 = m.ReadU32(c.V1 + 0x8E8);
                c.V0 = c.V0 - 0x10;
                c.A2 = c.A2 + c.V0;
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU32(c.V0 + 0x8D0);
                // Sets the slot's bit in 0x800A08E8 and clears it in 0x800A08D0.
                c.V1 = c.V1 | c.A0;
                c.At = 0x800A0000;
                m.WriteU32(c.At + 0x8E8, c.V1);
                c.V0 = c.V0 & c.A1;
                c.At = 0x800A0000;
                m.WriteU32(c.At + 0x8D0, c.V0);
                // All 16 bytes are copied to the side table while the source is rewritten: byte 0
                // becomes 0, byte 1 becomes 7, and bytes 2 to 15 become 0 over the 14 loop passes.
                c.V0 = m.ReadU8(c.A2);
                c.V1 = 0;
                m.WriteU8(c.A3, (byte)c.V0);
                m.WriteU8(c.A2, (byte)0);
                c.A2 = c.A2 + 1;
                c.V0 = m.ReadU8(c.A2);
                c.A3 = c.A3 + 1;
                m.WriteU8(c.A3, (byte)c.V0);
                c.A3 = c.A3 + 1;
                c.V0 = 7;
                m.WriteU8(c.A2, (byte)c.V0);
                c.A2 = c.A2 + 1;
                while (true) {
                    Interrupts.Poll(c, mem);
                    c.V0 = m.ReadU8(c.A2);
                    c.V1 = c.V1 + 1;
                    m.WriteU8(c.A3, (byte)c.V0);
                    c.A3 = c.A3 + 1;
                    m.WriteU8(c.A2, (byte)0);
                    c.V0 = (uint)((int)c.V1 < 14 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A2 = c.A2 + 1;
                }
                c.A2 = c.A2 + 1;
                c.V0 = 0x800A0000;
                c.V0 = m.ReadU32(c.V0 + 0x8D0);
                // If 0x800A08D0 still has bits set, its lowest set slot is stored at -0x31B4 and
                // -0x31A4 is left as is. Otherwise -0x31B4 gets 24, and the lowest set slot of
                // 0x800A08E8 (24 if none) goes to -0x31A4.
                if (c.V0 == 0) {
                    c.V1 = 0;
                } else {
                    c.V1 = 0;
                    c.A1 = 1;
                    c.A0 = c.V0;
                    c.V0 = c.A1 << (int)(c.V1 & 31);
                    while (true) {
                        Interrupts.Poll(c, mem);
                        c.V0 = c.A0 & c.V0;
                        if (c.V0 != 0) {
                            goto L_80092490;
                        }
                        c.V1 = c.V1 + 1;
                        c.V0 = (uint)((int)c.V1 < 24 ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V0 = c.A1 << (int)(c.V1 & 31);
                    }
                    c.V0 = c.A1 << (int)(c.V1 & 31);
                L_80092490:
                    c.At = 0x800B0000;
                    m.WriteU32(c.At - 0x31B4, c.V1);
                    goto L_800924A0;
                }
                c.A1 = 1;
                c.A0 = 0x800A0000;
                c.A0 = m.ReadU32(c.A0 + 0x8E8);
                c.V0 = 0x18;
                c.At = 0x800B0000;
                m.WriteU32(c.At - 0x31B4, c.V0);
                c.V0 = c.A1 << (int)(c.V1 & 31);
                while (true) {
                    Interrupts.Poll(c, mem);
                    c.V0 = c.A0 & c.V0;
                    if (c.V0 != 0) {
                        goto L_800924C0;
                    }
                    c.V1 = c.V1 + 1;
                    c.V0 = (uint)((int)c.V1 < 24 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = c.A1 << (int)(c.V1 & 31);
                }
                c.V0 = c.A1 << (int)(c.V1 & 31);
            L_800924C0:
                c.At = 0x800B0000;
                m.WriteU32(c.At - 0x31A4, c.V1);
            }
        L_800924A0:
            c.A0 = 1;
            c.RA = 0x8009253C;
            _spu_t_game(c, mem);
            // V0 returns the slot's record address in the 0x800ACE68 table.
            c.V0 = c.S1;
            c.RA = m.ReadU32(c.SP + 0x18);
            c.S1 = m.ReadU32(c.SP + 0x14);
            c.S0 = m.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }
    }
}
