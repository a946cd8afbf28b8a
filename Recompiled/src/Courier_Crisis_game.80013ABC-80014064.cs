/*
 * Leaf routines take arguments in A0–A3 and leave results in V0: a backward memory copy, two
 * shortcut distance estimates, sign tests that run vectors through the GTE, and insert and remove
 * operations on per-slot doubly linked lists of 52-byte records. The GTE routines save control
 * registers 0, 2 and 4 first and write them back on every exit, so a caller's values there
 * survive. The list routines share a base pointer word, a halfword table of first indices and a
 * word table of last-record addresses. func_80013F88 writes the slot number into a record's +2
 * field and func_80014064 reads it back, so a record must be inserted before it is removed.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Copies A2 bytes from A1 to A0, starting at the end of both ranges and walking down.
        /// Higher addresses are written before lower ones are read, so an overlap with the
        /// destination above the source still copies correctly. Word copying is used only when both
        /// end addresses are multiples of 4. Example: aligned with A2 = 70, two 32-byte blocks run
        /// (70, 38, then 6 left) and six single bytes follow; A2 = 64 returns straight from the
        /// block loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013ABC(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // A0 and A1 now point one past the last byte, and both loops decrement before each
            // access.
            c.A0 = c.A0 + c.A2;
            c.A1 = c.A1 + c.A2;
            c.V0 = c.A0 & 3;
            // An unaligned destination end sends every byte through the byte loop below.
            if (c.V0 != 0) {
                c.V0 = c.A1 & 3;
            } else {
                c.V0 = c.A1 & 3;
                if (c.V0 == 0) {
                    // copies 32 bytes at a time, from the end backwards
                    while (true) {
                        Interrupts.Poll(c, m); // poll interrupts for long copies
                        // Signed compare: a remaining count under 32 leaves the rest to the byte
                        // loop.
                        c.V0 = (uint)((int)c.A2 < 32 ? 1 : 0);
                        if (c.V0 != 0) break;
                        c.A0 = c.A0 - 32;
                        c.A1 = c.A1 - 32;
                        // Each pair of words is read before being written, from offset 28 down to
                        // 0, so higher destination words are stored before lower source words are
                        // read.
                        c.V0 = a.ReadU32(c.A1 + 28);
                        c.V1 = a.ReadU32(c.A1 + 24);
                        a.WriteU32(c.A0 + 28, c.V0);
                        a.WriteU32(c.A0 + 24, c.V1);
                        c.V0 = a.ReadU32(c.A1 + 20);
                        c.V1 = a.ReadU32(c.A1 + 16);
                        a.WriteU32(c.A0 + 20, c.V0);
                        a.WriteU32(c.A0 + 16, c.V1);
                        c.V0 = a.ReadU32(c.A1 + 12);
                        c.V1 = a.ReadU32(c.A1 + 8);
                        a.WriteU32(c.A0 + 12, c.V0);
                        a.WriteU32(c.A0 + 8, c.V1);
                        c.V0 = a.ReadU32(c.A1 + 4);
                        c.V1 = a.ReadU32(c.A1 + 0);
                        a.WriteU32(c.A0 + 4, c.V0);
                        a.WriteU32(c.A0 + 0, c.V1);
                        c.A2 = c.A2 - 32;
                        // An exact multiple of 32 finishes here without reaching the byte loop.
                        if (c.A2 == 0) return;
                    }
                }
            }

            // copies 1 byte at a time, from the end backwards
            do {
                Interrupts.Poll(c, m); // poll interrupts for long copies
                c.A1 = c.A1 - 1;
                c.A0 = c.A0 - 1;
                // The byte is sign-extended into V0 but only its low 8 bits are stored, so the
                // copied value is unchanged.
                c.V0 = (uint)(sbyte)a.ReadU8(c.A1);
                c.A2 = c.A2 - 1;
                a.WriteU8(c.A0, (byte)c.V0);
            } while (c.A2 != 0);
        }

        /// <summary>
        /// Estimates the distance between (A0, A1) and (A2, A3) as the larger absolute difference
        /// plus half the smaller, then shifts the sum right by 16, keeping only its upper 16 bits.
        /// Example: differences 3 and 4 give 4 + 1 = 5; differences 10 and 10 give 15 against a
        /// true 14.14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013B64(CpuContext c, IMemory m) {
            c.A0 = c.A0 - c.A2;
            // The differences are made absolute before comparing; the two branches differ only in
            // negating A0.
            if ((int)c.A0 >= 0) {
                c.A1 = c.A1 - c.A3;
            } else {
                c.A1 = c.A1 - c.A3;
                c.A0 = 0 - c.A0;
            }
            if ((int)c.A1 < 0) {
                c.A1 = 0 - c.A1;
            }
            // On equal differences the first branch halves A1, which gives the same sum as halving
            // A0.
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0) {
                // These are logical shifts, since the register is unsigned and >> inserts zero
                // bits.
                c.V0 = c.A1 >> 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 >> 16;
            } else {
                c.V0 = c.A0 >> 1;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 >> 16;
            }
        }

        /// <summary>
        /// Gives the same estimate as func_80013B64, larger absolute difference plus half the
        /// smaller, but leaves the sum unshifted in V0. Example: (10, 0) and (4, 8) give
        /// differences 6 and 8, so V0 = 8 + 3 = 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013BAC(CpuContext c, IMemory m) {
            c.A0 = c.A0 - c.A2;
            if ((int)c.A0 >= 0) {
                c.A1 = c.A1 - c.A3;
            } else {
                c.A1 = c.A1 - c.A3;
                c.A0 = 0 - c.A0;
            }
            if ((int)c.A1 < 0) {
                c.A1 = 0 - c.A1;
            }
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.A1 >> 1;
                c.V0 = c.V0 + c.A0;
            } else {
                c.V0 = c.A0 >> 1;
                c.V0 = c.V0 + c.A1;
            }
        }

        /// <summary>
        /// Checks the point (A0, A1) against four corners of the record at A2, stored as signed
        /// halfword pairs at offsets 4/8, 12/16, 28/32 and 20/24, visited in that order and back to
        /// the first. For each adjacent pair, both corners are taken relative to the point; one
        /// goes into control registers 0/2/4 and the other into data registers 9/10/11, with the
        /// middle slot zeroed, and then Gte.Cross runs. V0 becomes 1 only if data register 10 is
        /// non-negative after all four runs; the first negative reading stops the checks with V0 =
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013BEC(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // Control registers 0, 2 and 4 are overwritten below, and these saved values are
            // written back on both exits.
            c.T5 = Gte.ReadControl(0);
            c.T6 = Gte.ReadControl(2);
            c.T7 = Gte.ReadControl(4);
            // Shifting left 16 and then arithmetic right 16 keeps only the low halfword,
            // sign-extended; for example, 131071 becomes -1.
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.T0 = (uint)(short)a.ReadU16(c.A2 + 4);
            c.T1 = (uint)(short)a.ReadU16(c.A2 + 8);
            c.T0 = c.T0 - c.A0;
            c.T1 = c.T1 - c.A1;
            Gte.WriteControl(0, c.T0);
            Gte.WriteControl(2, 0);
            Gte.WriteControl(4, c.T1);
            c.T2 = (uint)(short)a.ReadU16(c.A2 + 12);
            c.T3 = (uint)(short)a.ReadU16(c.A2 + 16);
            c.T2 = c.T2 - c.A0;
            c.T3 = c.T3 - c.A1;
            Gte.Write(9, c.T2);
            Gte.Write(10, 0);
            Gte.Write(11, c.T3);
            Gte.Cross(0, false);
            c.T4 = Gte.Read(10);
            c.At = (uint)((int)c.T4 < 0 ? 1 : 0);
            if (c.At == 0) {
                // The second corner of each pair becomes the first of the next, moving from the
                // data registers into the control registers.
                Gte.WriteControl(0, c.T2);
                Gte.WriteControl(2, 0);
                Gte.WriteControl(4, c.T3);
                c.T2 = (uint)(short)a.ReadU16(c.A2 + 28);
                c.T3 = (uint)(short)a.ReadU16(c.A2 + 32);
                c.T2 = c.T2 - c.A0;
                c.T3 = c.T3 - c.A1;
                Gte.Write(9, c.T2);
                Gte.Write(10, 0);
                Gte.Write(11, c.T3);
                Gte.Cross(0, false);
                c.T4 = Gte.Read(10);
                c.At = (uint)((int)c.T4 < 0 ? 1 : 0);
                if (c.At == 0) {
                    Gte.WriteControl(0, c.T2);
                    Gte.WriteControl(2, 0);
                    Gte.WriteControl(4, c.T3);
                    c.T2 = (uint)(short)a.ReadU16(c.A2 + 20);
                    c.T3 = (uint)(short)a.ReadU16(c.A2 + 24);
                    c.T2 = c.T2 - c.A0;
                    c.T3 = c.T3 - c.A1;
                    Gte.Write(9, c.T2);
                    Gte.Write(10, 0);
                    Gte.Write(11, c.T3);
                    Gte.Cross(0, false);
                    c.T4 = Gte.Read(10);
                    c.At = (uint)((int)c.T4 < 0 ? 1 : 0);
                    if (c.At == 0) {
                        Gte.WriteControl(0, c.T2);
                        Gte.WriteControl(2, 0);
                        Gte.WriteControl(4, c.T3);
                        // The fourth pair closes the loop with the first corner, which has been
                        // kept in T0/T1 since the start.
                        Gte.Write(9, c.T0);
                        Gte.Write(10, 0);
                        Gte.Write(11, c.T1);
                        Gte.Cross(0, false);
                        c.T4 = Gte.Read(10);
                        c.At = (uint)((int)c.T4 < 0 ? 1 : 0);
                        if (c.At == 0) {
                            c.V0 = 1;
                            Gte.WriteControl(0, c.T5);
                            Gte.WriteControl(2, c.T6);
                            Gte.WriteControl(4, c.T7);
                            return;
                        }
                    }
                }
            }
            c.V0 = 0;
            Gte.WriteControl(0, c.T5);
            Gte.WriteControl(2, c.T6);
            Gte.WriteControl(4, c.T7);
        }

        /// <summary>
        /// Runs one of the same GTE steps for two records. The halfwords at +2 and +10 of the
        /// record at A3 go into the control registers and those of the record at A2 into the data
        /// registers, each relative to the point (A0, A1) sign-extended from 16 bits. Unlike
        /// func_80013BEC, V0 is 1 when data register 10 reads negative and 0 otherwise, and control
        /// registers 0, 2 and 4 are restored before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D58(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.T5 = Gte.ReadControl(0);
            c.T6 = Gte.ReadControl(2);
            c.T7 = Gte.ReadControl(4);
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.T0 = (uint)(short)a.ReadU16(c.A3 + 2);
            c.T1 = (uint)(short)a.ReadU16(c.A3 + 10);
            c.T0 = c.T0 - c.A0;
            c.T1 = c.T1 - c.A1;
            Gte.WriteControl(0, c.T0);
            Gte.WriteControl(2, 0);
            Gte.WriteControl(4, c.T1);
            c.T2 = (uint)(short)a.ReadU16(c.A2 + 2);
            c.T3 = (uint)(short)a.ReadU16(c.A2 + 10);
            c.T2 = c.T2 - c.A0;
            c.T3 = c.T3 - c.A1;
            Gte.Write(9, c.T2);
            Gte.Write(10, 0);
            Gte.Write(11, c.T3);
            Gte.Cross(0, false);
            c.T4 = Gte.Read(10);
            c.V0 = (uint)((int)c.T4 < 0 ? 1 : 0);
            Gte.WriteControl(0, c.T5);
            Gte.WriteControl(2, c.T6);
            Gte.WriteControl(4, c.T7);
        }

        /// <summary>
        /// Takes (A0, A1) relative to the halfword pair at +2/+10 of a fixed record, with the
        /// second difference reversed (record minus A1). Each difference is packed into the low
        /// half of a GTE data register beside a value from one of two fixed words, and register 14
        /// is zeroed. Gte.Nclip then runs, and V0 is set to 1 only when data register 24 comes back
        /// strictly positive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013DD8(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.A3 = 2148466688;
            c.A3 = (uint)((int)c.A3 - 18036);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
            c.V1 = (uint)(short)a.ReadU16(c.A3 + 10);
            c.A0 = c.A0 - c.V0;
            c.A1 = c.V1 - c.A1;
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 + 5604);
            c.A3 = 4294901760;
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 + 5608);
            // Shifting left 14 and masking with the top-halfword constant keeps bits 2 to 17 of
            // each stored word in the high half; a stored 4 becomes high half 1.
            c.V0 = c.V0 << 14;
            c.V1 = c.V1 << 14;
            c.V0 = c.V0 & c.A3;
            c.V1 = c.V1 & c.A3;
            // The xor, mask, xor sequence merges two values, taking the high half from V0 and the
            // low half from A1. Example: high half 1 with A1 = 5 gives 65541; with A1 = -3 the low
            // half is 65533 and A1's upper sign bits are discarded.
            c.V0 = c.V0 ^ c.A1;
            c.V0 = c.V0 & c.A3;
            c.V0 = c.V0 ^ c.A1;
            c.V1 = c.V1 ^ c.A0;
            c.V1 = c.V1 & c.A3;
            c.V1 = c.V1 ^ c.A0;
            Gte.Write(12, c.V1);
            Gte.Write(13, c.V0);
            Gte.Write(14, 0);
            Gte.Nclip();
            c.V0 = Gte.Read(24);
            c.V0 = (uint)(0 < (int)c.V0 ? 1 : 0);
        }

        /// <summary>
        /// Builds the same two packed GTE registers as func_80013DD8 and runs Gte.Nclip, then also
        /// estimates the distance to the fixed record as the larger absolute difference plus half
        /// the smaller. V0 returns that estimate only when the halfword at a fixed address is
        /// nonzero and the register 24 result times 4 is non-negative and, compared signed, greater
        /// than A2 times the estimate; otherwise V0 is 0. Example: differences 6 and -8 give 8 + 3
        /// = 11, and with A2 = 2 the product is 22, so a register 24 value of 10 (40 after the
        /// shift) returns 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013E58(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.A3 = 2148466688;
            c.A3 = (uint)((int)c.A3 - 18036);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
            c.V1 = (uint)(short)a.ReadU16(c.A3 + 10);
            c.A0 = c.A0 - c.V0;
            c.A1 = c.V1 - c.A1;
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 + 5604);
            c.A3 = 4294901760;
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 + 5608);
            c.V0 = c.V0 << 14;
            c.V1 = c.V1 << 14;
            c.V0 = c.V0 & c.A3;
            c.V1 = c.V1 & c.A3;
            c.V0 = c.V0 ^ c.A1;
            c.V0 = c.V0 & c.A3;
            c.V0 = c.V0 ^ c.A1;
            c.V1 = c.V1 ^ c.A0;
            c.V1 = c.V1 & c.A3;
            // A1 is made absolute only after it has been merged into V0, so the packed registers
            // still carry the signed differences.
            if ((int)c.A1 >= 0) {
                c.V1 = c.V1 ^ c.A0;
            } else {
                c.V1 = c.V1 ^ c.A0;
                c.A1 = 0 - c.A1;
            }
            Gte.Write(12, c.V1);
            Gte.Write(13, c.V0);
            Gte.Write(14, 0);
            if ((int)c.A0 < 0) {
                c.A0 = 0 - c.A0;
            }
            Gte.Nclip();
            c.V1 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V1 != 0) {
                // The smaller difference is halved arithmetically; on equal differences A1 is
                // halved instead, giving the same sum.
                c.A0 = (uint)((int)c.A0 >> 1);
            } else {
                c.A1 = (uint)((int)c.A1 >> 1);
            }
            c.A0 = c.A1 + c.A0;
            c.V0 = Gte.Read(24);
            // Only the low 32 bits of the product are used, so a product beyond the signed 32-bit
            // range wraps before the comparison.
            long mult6 = (long)(int)c.A2 * (long)(int)c.A0;
            c.LO = (uint)mult6;
            c.HI = (uint)(mult6 >> 32);
            c.A3 = 2148139008;
            c.A3 = (uint)(short)a.ReadU16(c.A3 + 5920);
            // A zero flag skips the test and returns 0.
            if (c.A3 == 0) {
                c.V0 = c.V0 << 2;
            } else {
                c.V0 = c.V0 << 2;
                // A negative value after the shift returns 0 rather than the estimate.
                if ((int)c.V0 < 0) {
                    c.A2 = c.LO;
                } else {
                    c.A2 = c.LO;
                    // A2 now holds the product, replacing the caller's threshold argument.
                    c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.A0;
                        return;
                    }
                }
            }
            c.V0 = 0;
        }

        /// <summary>
        /// Loads (A2, 0, A3) into control registers 0/2/4 and (A0, 0, A1) into data registers
        /// 9/10/11 as given, without the 16-bit sign extension the other GTE routines apply. It
        /// then runs Gte.Cross and sets V0 to 1 only when data register 10 is strictly positive,
        /// writing the saved control registers back afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013F38(CpuContext c, IMemory m) {
            c.T5 = Gte.ReadControl(0);
            c.T6 = Gte.ReadControl(2);
            c.T7 = Gte.ReadControl(4);
            Gte.WriteControl(0, c.A2);
            Gte.WriteControl(2, 0);
            Gte.WriteControl(4, c.A3);
            Gte.Write(9, c.A0);
            Gte.Write(10, 0);
            Gte.Write(11, c.A1);
            Gte.Cross(0, false);
            c.T4 = Gte.Read(10);
            c.V0 = (uint)(0 < (int)c.T4 ? 1 : 0);
            Gte.WriteControl(0, c.T5);
            Gte.WriteControl(2, c.T6);
            Gte.WriteControl(4, c.T7);
        }

        /// <summary>
        /// Appends the record at A1 to the end of the list for slot A0. Records lie at the base
        /// pointer read from a fixed word plus 52 bytes per index. Links are 16-bit indices, with
        /// 65535 meaning none: +48 points forward and +42 points back. A halfword table holds each
        /// slot's first index and a word table its last record's address. A null A1 returns at once
        /// and leaves the lists unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013F88(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            if (c.A1 == 0) {
                c.T1 = 3303800832;
                return;
            } else {
                c.T1 = 3303800832;
                c.T0 = 2148139008;
                // The record's index is recovered from its byte offset. Since 3303820997 times 13
                // is 10·2^32 + 1, multiplying an offset 52i by it gives 4i modulo 2^32, and the
                // shift right by 2 yields i. Example: offset 104 gives index 2.
                c.T0 = a.ReadU32(c.T0 + 5260);
                c.T1 = c.T1 | 20165;
                c.V0 = a.ReadU16(c.A1 + 2);
                c.V1 = (uint)(c.A1 - c.T0);
                long mult7 = (long)(int)c.V1 * (long)(int)c.T1;
                c.LO = (uint)mult7;
                c.HI = (uint)(mult7 >> 32);
                // The low 12 bits of the +2 halfword are kept and the slot goes into the top 4
                // bits; the ushort store drops any slot bits above 15. Example: slot 3 with a +2
                // field of 4660 stores 12288 + 564 = 12852.
                c.V0 = c.V0 & 4095;
                c.V1 = c.A0 << 12;
                c.V0 = c.V0 + c.V1;
                c.V1 = 2148139008;
                c.V1 = (uint)((int)c.V1 + 5208);
                a.WriteU16(c.A1 + 2, (ushort)(c.V0));
                c.V0 = c.A0 << 1;
                c.A2 = c.V0 + c.V1;
                c.V1 = a.ReadU16(c.A2);
                c.V0 = 65535;
                c.T2 = c.LO;
                // The value 65535 in the first-index table means the slot is empty.
                if (c.V1 != c.V0) {
                    c.A3 = c.T2 >> 2;
                } else {
                    c.A3 = c.T2 >> 2;
                    c.V0 = c.A0 << 2;
                    c.At = 2148270080;
                    c.At = c.At + c.V0;
                    // An empty slot gets a one-record list: the last pointer is set to this
                    // record, both links are none, and the first index is this record's.
                    a.WriteU32(c.At + 6584, c.A1);
                    c.V0 = 65535;
                    a.WriteU16(c.A1 + 48, (ushort)(c.V0));
                    a.WriteU16(c.A1 + 42, (ushort)(c.V0));
                    a.WriteU16(c.A2, (ushort)(c.A3));
                    return;
                }
            }
            c.V0 = 2148270080;
            c.V0 = (uint)((int)c.V0 + 6584);
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            // The current last record's forward link is set to the new index before the last
            // pointer is replaced.
            c.V0 = a.ReadU32(c.V1);
            a.WriteU16(c.V0 + 48, (ushort)(c.A3));
            c.V0 = a.ReadU32(c.V1);
            // A null last pointer leaves the new back link as none; otherwise the back link is the
            // former last record's index, found by the same multiply.
            if (c.V0 == 0) {
                c.V0 = (uint)(c.V0 - c.T0);
                c.V0 = 65535;
            } else {
                c.V0 = (uint)(c.V0 - c.T0);
                long mult8 = (long)(int)c.V0 * (long)(int)c.T1;
                c.LO = (uint)mult8;
                c.HI = (uint)(mult8 >> 32);
                c.T2 = c.LO;
                c.V0 = c.T2 >> 2;
            }
            a.WriteU16(c.A1 + 42, (ushort)(c.V0));
            c.V0 = c.A0 << 2;
            c.At = 2148270080;
            c.At = c.At + c.V0;
            // The new record becomes the slot's last, with no forward link.
            a.WriteU32(c.At + 6584, c.A1);
            c.V0 = 65535;
            a.WriteU16(c.A1 + 48, (ushort)(c.V0));
        }

        /// <summary>
        /// Unlinks the record at A0 from the list of the slot held in the top 4 bits of its +2
        /// halfword, reversing func_80013F88. It first checks the links: a record with no links
        /// that is not its slot's first entry, or one whose two links are equal and not none, leads
        /// to a call to func_8008F010 with a fixed address and 1. The neighbours are then relinked
        /// around it, and the slot's first index or last pointer is moved when it referred to this
        /// record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014064(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // A 24-byte frame holds RA because the calls to func_8008F010 overwrite it.
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V0 = a.ReadU16(c.A0 + 2);
            // A null record gets index 65535, the none value, in A1; a non-null one has its index
            // derived by the same multiply as in func_80013F88.
            if (c.A0 == 0) {
                c.A3 = c.V0 >> 12;
            } else {
                c.A3 = c.V0 >> 12;
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 + 5260);
                c.V1 = 3303800832;
                c.V1 = c.V1 | 20165;
                c.V0 = (uint)(c.A0 - c.V0);
                long mult9 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)mult9;
                c.HI = (uint)(mult9 >> 32);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 2);
                c.A1 = c.V0 & 65535;
                goto L0;
            }
            c.A1 = 65535;
            L0:;
            c.V1 = a.ReadU16(c.A0 + 48);
            c.V0 = 65535;
            // With no forward link, a record that also has no back link is accepted only when it
            // is its slot's first entry.
            if (c.V1 == c.V0) {
                c.V0 = a.ReadU16(c.A0 + 42);
                if (c.V0 != c.V1) {
                    c.V0 = c.A3 << 1;
                    goto L2;
                }
                c.V0 = c.A3 << 1;
                c.At = 2148139008;
                c.At = c.At + c.V0;
                c.V0 = a.ReadU16(c.At + 5208);
                if (c.V0 != c.A1) {
                    goto L1;
                }
                goto L2;
            }
            // With a forward link present, a back link equal to it is sent to the error call.
            c.V0 = a.ReadU16(c.A0 + 42);
            if (c.V1 != c.V0) {
                goto L2;
            }
            L1:;
            c.A0 = 2148466688;
            c.A0 = (uint)((int)c.A0 - 28352);
            c.A1 = 1;
            c.RA = 0x80014104;
            func_8008F010(c, m);
            L2:;
            // A2 holds the back link; none means the record should be its slot's first.
            c.A2 = a.ReadU16(c.A0 + 42);
            c.V0 = 65535;
            if (c.A2 != c.V0) {
                c.V0 = 32767;
            } else {
                c.V0 = 32767;
                c.V0 = 2148139008;
                c.V0 = (uint)((int)c.V0 + 5208);
                c.V1 = c.A3 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU16(c.V1);
                // When the first record is removed, its forward link becomes the slot's first
                // index, and the next record, if any, loses its back link.
                if (c.V0 == c.A1) {
                    c.V0 = a.ReadU16(c.A0 + 48);
                    a.WriteU16(c.V1, (ushort)(c.V0));
                    c.A1 = a.ReadU16(c.A0 + 48);
                    if (c.A1 == c.A2) {
                        c.V0 = 32767;
                    } else {
                        c.V0 = 32767;
                        // An index becomes an address as ((i·2 + i)·4 + i)·4 = 52i added to the
                        // base; indices above 32767, including none, give address 0. Example:
                        // index 3 gives base + 156.
                        c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = c.A1 << 1;
                        } else {
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V1 = 2148139008;
                            c.V1 = a.ReadU32(c.V1 + 5260);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            goto L3;
                        }
                        c.V1 = 0;
                        L3:;
                        c.V0 = 65535;
                        a.WriteU16(c.V1 + 42, (ushort)(c.V0));
                    }
                    c.V0 = 2148270080;
                    c.V0 = (uint)((int)c.V0 + 6584);
                    c.V1 = c.A3 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU32(c.V1);
                    // The last pointer is cleared only when it referred to this record, so a list
                    // of one becomes empty.
                    if (c.V0 != c.A0) {
                        goto L9;
                    }
                    a.WriteU32(c.V1, 0);
                    goto L9;
                }
                c.A0 = 2148466688;
                c.A0 = (uint)((int)c.A0 - 28352);
                c.A1 = 1;
                c.RA = 0x800141C0;
                func_8008F010(c, m);
            }
            // For a middle or last record, the previous record is found from the back link.
            c.V0 = (uint)(c.V0 < c.A2 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.A2 << 1;
            } else {
                c.V0 = c.A2 << 1;
                c.V0 = c.V0 + c.A2;
                c.V1 = 2148139008;
                c.V1 = a.ReadU32(c.V1 + 5260);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                goto L4;
            }
            c.V1 = 0;
            L4:;
            c.A1 = a.ReadU16(c.V1 + 48);
            // The previous record's forward link must equal this record's index; otherwise the
            // record is left linked and the routine returns.
            if (c.A0 == 0) {
                c.V1 = 3303800832;
            } else {
                c.V1 = 3303800832;
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 + 5260);
                c.V1 = c.V1 | 20165;
                c.V0 = (uint)(c.A0 - c.V0);
                long mult10 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)mult10;
                c.HI = (uint)(mult10 >> 32);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 2);
                c.V0 = c.V0 & 65535;
                if (c.A1 != c.V0) {
                    goto L9;
                }
                goto L5;
            }
            c.V0 = 65535;
            if (c.A1 != c.V0) {
                goto L9;
            }
            L5:;
            c.A1 = a.ReadU16(c.A0 + 42);
            c.V0 = 32767;
            c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.A1 << 1;
            } else {
                c.V0 = c.A1 << 1;
                c.V0 = c.V0 + c.A1;
                c.V1 = 2148139008;
                c.V1 = a.ReadU32(c.V1 + 5260);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                goto L6;
            }
            c.V1 = 0;
            L6:;
            c.V0 = a.ReadU16(c.A0 + 48);
            // The previous record's forward link takes this record's forward link.
            a.WriteU16(c.V1 + 48, (ushort)(c.V0));
            c.A1 = a.ReadU16(c.A0 + 48);
            c.V0 = 65535;
            // A next record, when present, takes this record's back link.
            if (c.A1 == c.V0) {
                c.V0 = 32767;
            } else {
                c.V0 = 32767;
                c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.A1 << 1;
                } else {
                    c.V0 = c.A1 << 1;
                    c.V0 = c.V0 + c.A1;
                    c.V1 = 2148139008;
                    c.V1 = a.ReadU32(c.V1 + 5260);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A1;
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    goto L7;
                }
                c.V1 = 0;
                L7:;
                c.V0 = a.ReadU16(c.A0 + 42);
                a.WriteU16(c.V1 + 42, (ushort)(c.V0));
            }
            c.V0 = 2148270080;
            c.V0 = (uint)((int)c.V0 + 6584);
            c.V1 = c.A3 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            // If this record was the slot's last, the previous record's address becomes the new
            // last pointer.
            if (c.V0 != c.A0) {
                c.V0 = 32767;
            } else {
                c.V0 = 32767;
                c.A0 = a.ReadU16(c.A0 + 42);
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A1 = c.V1;
                } else {
                    c.A1 = c.V1;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 2148139008;
                    c.V1 = a.ReadU32(c.V1 + 5260);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    goto L8;
                }
                c.V1 = 0;
                L8:;
                a.WriteU32(c.A1, c.V1);
            }
            L9:;
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
