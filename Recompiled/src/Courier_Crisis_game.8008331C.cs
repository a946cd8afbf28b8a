/*
 * Reads two 32-bit results, ORs them into S0, then tests S0 bit by bit in a fixed order. As it
 * goes it rebuilds the flag word at +5472 from zero and updates other bytes, halfwords and words,
 * sometimes through helper calls, whenever a bit and the global state match. Here +n means address
 * 2148139008+n, C-n means 2148270080-n, and bit n means the value 2 to the n. Later blocks read
 * what earlier ones wrote: S1 and S2 suppress two flag bits, the word at GP+824 arms several
 * blocks, and byte +5936 redirects the bit 2, 3, 4 and 5 handling. S0, S1, S2 and RA are saved on
 * entry and restored on exit.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008331C(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless m is a PSMemory. ram and m refer to the
            // same object, and m is what gets passed on to every callee.
            PSMemory ram = (PSMemory)m;
            // Reserves a 32-byte frame. S0, S1, S2 and RA go to SP+16, +20, +24 and +28 and are
            // read back in the closing lines, so any new exit path has to restore them and add 32
            // back to SP first.
            c.SP = c.SP - 32;
            ram.WriteU32(c.SP + 24, c.S2);
            // S2 and S1 start at zero and act as per-call flags. S2 becomes 1 when a bit-11 or
            // bit-13 check below succeeds, and S1 when a bit-12 or bit-14 check does. Once set,
            // each one blocks a later flag bit: 28 for S2, 29 for S1.
            c.S2 = 0;
            ram.WriteU32(c.SP + 20, c.S1);
            ram.WriteU32(c.SP + 28, c.RA);
            ram.WriteU32(c.SP + 16, c.S0);
            c.At = 2148139008;
            // The flag word at +5472 is zeroed before any test, so the ORs below start from an
            // empty word on each call.
            ram.WriteU32(c.At + 5472, 0);
            c.S1 = 0;
            c.RA = 0x80083344;
            // S0 holds the OR of the two results and is the input that every following test masks.
            // Because S0 is read after many later calls, the code depends on those callees leaving
            // S0 as they found it.
            func_80082ECC(c, m);
            c.S0 = c.V0;
            c.RA = 0x8008334C;
            func_80083174(c, m);
            c.S0 = c.S0 | c.V0;
            // Mask 0x40000100 covers bits 30 and 8. The call to func_8007CD88 is skipped only when
            // one of those bits is set and the signed word at +6128 exceeds 196607 (131072|65535).
            // For example, bit 8 set with +6128 = 200000 skips the call, while +6128 = 196607, or
            // neither bit set, makes it.
            c.V0 = 1073741824;
            c.V0 = c.V0 | 256;
            c.V0 = c.S0 & c.V0;
            if (c.V0 == 0) {
                c.V0 = 131072;
            }
            else {
                c.V0 = 131072;
                c.V1 = 2148139008;
                c.V1 = ram.ReadU32(c.V1 + 6128);
                c.V0 = c.V0 | 65535;
                // The compare is signed, so a negative value at +6128 never exceeds 196607 and
                // leads to the call.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L0;
                }
            }
            // Arguments 0, 1, 0, 0 go in A0 to A3. This point is reached both from the arm with
            // neither bit set and when +6128 is 196607 or less.
            c.A0 = 0;
            c.A1 = 1;
            c.A2 = 0;
            c.A3 = 0;
            c.RA = 0x80083390;
            func_8007CD88(c, m);
            L0:;
            // Copies +6128 to +6244 on every call, after the branch above and whether or not
            // func_8007CD88 ran.
            c.V0 = 2148139008;
            c.V0 = ram.ReadU32(c.V0 + 6128);
            c.At = 2148139008;
            ram.WriteU32(c.At + 6244, c.V0);
            // A nonzero S0 clears the halfword at +5532. An all-zero S0 instead sets the word at
            // GP+824 to 1, which the bit 13/14, 11/14, 9 and 10 blocks below require to be
            // nonzero. Both arms leave S0 & 32768 in V0 for the bit-15 test, so with S0 zero that
            // block is skipped at once.
            if (c.S0 != 0) {
                c.V0 = 1;
            }
            else {
                c.V0 = 1;
                ram.WriteU32(c.GP + 824, c.V0);
                c.V0 = c.S0 & 32768;
                goto L1;
            }
            c.At = 2148139008;
            ram.WriteU16(c.At + 5532, 0);
            c.V0 = c.S0 & 32768;
            L1:;
            // Bit 15 gates two sub-checks. Many tests in this method load, in both arms, the
            // constant that the next test uses, so V0 or V1 holds the same value after the if
            // whichever arm ran.
            if (c.V0 == 0) {
                c.V0 = 65536;
            }
            else {
                // (S0 & 0x10800) == 0x800 holds only when bit 11 is set and bit 16 is clear. For
                // example, S0 = 0x8800 passes and 0x18800 fails.
                c.V0 = 65536;
                c.V0 = c.V0 | 2048;
                c.V0 = c.S0 & c.V0;
                c.V1 = 2048;
                if (c.V0 != c.V1) {
                    c.V0 = 65536;
                }
                else {
                    c.V0 = 65536;
                    c.RA = 0x800833E4;
                    // Only a nonzero return from func_80046D38 lets the bit-11 actions run; the
                    // return value itself is not kept.
                    func_80046D38(c, m);
                    if (c.V0 == 0) {
                        c.V0 = 64;
                    }
                    else {
                        c.V0 = 64;
                        c.V1 = 2148270080;
                        // func_80045FA8(64, 0) is skipped when the halfword at C-1884 already
                        // equals 64. When the call runs, the halfword at C-1872 is set to 1
                        // afterwards. The same compare-then-call shape recurs below with other
                        // arguments.
                        c.V1 = ram.ReadU16(c.V1 - 1884);
                        if (c.V1 == c.V0) {
                            c.A0 = 64;
                        }
                        else {
                            c.A0 = 64;
                            c.A1 = 0;
                            c.RA = 0x80083408;
                            func_80045FA8(c, m);
                            c.V0 = 1;
                            c.At = 2148270080;
                            ram.WriteU16(c.At - 1872, (ushort)c.V0);
                        }
                        // Runs whether or not func_80045FA8 was called: S2 becomes 1, byte +5072
                        // becomes 10, and bit 0 is ORed into +5472.
                        c.V1 = 2148139008;
                        c.V1 = ram.ReadU32(c.V1 + 5472);
                        c.S2 = 1;
                        c.V0 = 10;
                        c.At = 2148139008;
                        ram.WriteU8(c.At + 5072, (byte)c.V0);
                        c.V1 = c.V1 | 1;
                        c.At = 2148139008;
                        ram.WriteU32(c.At + 5472, c.V1);
                    }
                    c.V0 = 65536;
                }
                // V0 is 65536 on every path here, so the mask is 0x11000. Bit 12 set with bit 16
                // clear repeats the bit-11 steps with argument 65, with S1 instead of S2 and flag
                // bit 1. When both checks pass, byte +5072 is written 10 twice and S1 and S2 both
                // end as 1.
                c.V0 = c.V0 | 4096;
                c.V0 = c.S0 & c.V0;
                c.V1 = 4096;
                if (c.V0 == c.V1) {
                    c.RA = 0x80083458;
                    func_80046D38(c, m);
                    if (c.V0 == 0) {
                        c.V0 = 65;
                    }
                    else {
                        c.V0 = 65;
                        c.V1 = 2148270080;
                        c.V1 = ram.ReadU16(c.V1 - 1884);
                        if (c.V1 == c.V0) {
                            c.A0 = 65;
                        }
                        else {
                            c.A0 = 65;
                            c.A1 = 0;
                            c.RA = 0x8008347C;
                            func_80045FA8(c, m);
                            c.V0 = 1;
                            c.At = 2148270080;
                            ram.WriteU16(c.At - 1872, (ushort)c.V0);
                        }
                        c.V1 = 2148139008;
                        c.V1 = ram.ReadU32(c.V1 + 5472);
                        c.S1 = 1;
                        c.V0 = 10;
                        c.At = 2148139008;
                        ram.WriteU8(c.At + 5072, (byte)c.V0);
                        c.V1 = c.V1 | 2;
                        c.At = 2148139008;
                        ram.WriteU32(c.At + 5472, c.V1);
                    }
                }
            }
            // Byte +5072 equal to 2, 5 or 11 skips this whole block down to the setup for L2. The
            // same three-value guard appears again in the bit-9 and bit-30/8 blocks.
            c.V1 = 2148139008;
            c.V1 = ram.ReadU8(c.V1 + 5072);
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = 5;
            }
            else {
                c.V0 = 5;
                if (c.V1 == c.V0) {
                    c.V0 = 11;
                }
                else {
                    c.V0 = 11;
                    if (c.V1 != c.V0) {
                        // Bit 9 of the word at C-1940 also skips the block. Every exit loads V1 =
                        // 65536, because L2 ORs 32768 into it.
                        c.V0 = 2148270080;
                        c.V0 = ram.ReadU32(c.V0 - 1940);
                        c.V0 = c.V0 & 512;
                        if (c.V0 != 0) {
                            c.V1 = 65536;
                            goto L2;
                        }
                        c.V1 = 65536;
                        c.V0 = 2148270080;
                        c.V0 = ram.ReadU32(c.V0 - 1928);
                        c.V1 = 2148270080;
                        c.V1 = ram.ReadU32(c.V1 - 1892);
                        // The difference of the words at C-1928 and C-1892 is compared, signed,
                        // with 4292608000, which as an int is -2359296. The block runs only for
                        // differences below that. For example, C-1928 = 0 with C-1892 = 2400000
                        // gives -2400000 and runs, while a difference of -2000000 does not.
                        c.V0 = c.V0 - c.V1;
                        c.V1 = 4292608000;
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = 262144;
                        }
                        else {
                            c.V0 = 262144;
                            // Bit 18 chooses between two sets of helper pairs. When it is set, the
                            // tests on bits 21, 23, 22, 24 and 20 follow; when it is clear, the
                            // bit-19 branch further down runs instead. Both branches end at L2.
                            c.V0 = c.S0 & c.V0;
                            if (c.V0 == 0) {
                                c.V0 = 2097152;
                            }
                            else {
                                // Each set bit triggers func_80076174(x) and then
                                // func_800763C8(y). The bits are tested in this order and
                                // independently, so several pairs can run in one call: bit 21
                                // gives (1, 0), bit 23 (1, 1), bit 22 (0, 0) and bit 24 (0, 1).
                                // Bit 20, tested last, calls func_80076174(5), ORs bit 28 into
                                // +5472, then calls func_800763C8(0).
                                c.V0 = 2097152;
                                c.V0 = c.S0 & c.V0;
                                if (c.V0 == 0) {
                                    c.V0 = 8388608;
                                }
                                else {
                                    c.V0 = 8388608;
                                    c.A0 = 1;
                                    c.RA = 0x80083530;
                                    func_80076174(c, m);
                                    c.A0 = 0;
                                    c.RA = 0x80083538;
                                    func_800763C8(c, m);
                                    c.V0 = 8388608;
                                }
                                c.V0 = c.S0 & c.V0;
                                if (c.V0 == 0) {
                                    c.V0 = 4194304;
                                }
                                else {
                                    c.V0 = 4194304;
                                    c.A0 = 1;
                                    c.RA = 0x80083550;
                                    func_80076174(c, m);
                                    c.A0 = 1;
                                    c.RA = 0x80083558;
                                    func_800763C8(c, m);
                                    c.V0 = 4194304;
                                }
                                c.V0 = c.S0 & c.V0;
                                if (c.V0 == 0) {
                                    c.V0 = 16777216;
                                }
                                else {
                                    c.V0 = 16777216;
                                    c.A0 = 0;
                                    c.RA = 0x80083570;
                                    func_80076174(c, m);
                                    c.A0 = 0;
                                    c.RA = 0x80083578;
                                    func_800763C8(c, m);
                                    c.V0 = 16777216;
                                }
                                c.V0 = c.S0 & c.V0;
                                if (c.V0 == 0) {
                                    c.V0 = 1048576;
                                }
                                else {
                                    c.V0 = 1048576;
                                    c.A0 = 0;
                                    c.RA = 0x80083590;
                                    func_80076174(c, m);
                                    c.A0 = 1;
                                    c.RA = 0x80083598;
                                    func_800763C8(c, m);
                                    c.V0 = 1048576;
                                }
                                c.V0 = c.S0 & c.V0;
                                if (c.V0 == 0) {
                                    c.V1 = 65536;
                                    goto L2;
                                }
                                c.V1 = 65536;
                                c.A0 = 5;
                                c.RA = 0x800835B0;
                                func_80076174(c, m);
                                // Bit 28 is stored between the two calls here, before
                                // func_800763C8(0). The bit-19 branch stores it after both of its
                                // calls.
                                c.V0 = 2148139008;
                                c.V0 = ram.ReadU32(c.V0 + 5472);
                                c.V1 = 268435456;
                                c.V0 = c.V0 | c.V1;
                                c.At = 2148139008;
                                ram.WriteU32(c.At + 5472, c.V0);
                                c.A0 = 0;
                                c.RA = 0x800835D0;
                                func_800763C8(c, m);
                                c.V1 = 65536;
                                goto L2;
                            }
                            // With bit 18 clear, bit 19 gates a shorter set: bit 22 gives
                            // func_80076174(2) with func_800763C8(0), and bit 24 gives (2, 1). Bit
                            // 20 gives func_80076174(4), then func_800763C8(0), then flag bit 28.
                            // Bits 21 and 23 are not examined on this branch.
                            c.V0 = 524288;
                            c.V0 = c.S0 & c.V0;
                            if (c.V0 == 0) {
                                c.V0 = 4194304;
                            }
                            else {
                                c.V0 = 4194304;
                                c.V0 = c.S0 & c.V0;
                                if (c.V0 == 0) {
                                    c.V0 = 16777216;
                                }
                                else {
                                    c.V0 = 16777216;
                                    c.A0 = 2;
                                    c.RA = 0x800835FC;
                                    func_80076174(c, m);
                                    c.A0 = 0;
                                    c.RA = 0x80083604;
                                    func_800763C8(c, m);
                                    c.V0 = 16777216;
                                }
                                c.V0 = c.S0 & c.V0;
                                if (c.V0 == 0) {
                                    c.V0 = 1048576;
                                }
                                else {
                                    c.V0 = 1048576;
                                    c.A0 = 2;
                                    c.RA = 0x8008361C;
                                    func_80076174(c, m);
                                    c.A0 = 1;
                                    c.RA = 0x80083624;
                                    func_800763C8(c, m);
                                    c.V0 = 1048576;
                                }
                                c.V0 = c.S0 & c.V0;
                                if (c.V0 == 0) {
                                    c.V1 = 65536;
                                    goto L2;
                                }
                                c.V1 = 65536;
                                c.A0 = 4;
                                c.RA = 0x8008363C;
                                func_80076174(c, m);
                                c.A0 = 0;
                                c.RA = 0x80083644;
                                func_800763C8(c, m);
                                c.V0 = 2148139008;
                                c.V0 = ram.ReadU32(c.V0 + 5472);
                                c.V1 = 268435456;
                                c.V0 = c.V0 | c.V1;
                                c.At = 2148139008;
                                ram.WriteU32(c.At + 5472, c.V0);
                            }
                        }
                    }
                }
            }
            // Reached when the bit-18/19 block was skipped. Setting V1 = 65536 here matches the
            // value the jumps to L2 load.
            c.V1 = 65536;
            L2:;
            // The mask becomes 0x18000, so the block that follows needs bits 15 and 16 both set.
            c.V1 = c.V1 | 32768;
            c.V0 = c.S0 & c.V1;
            if (c.V0 != c.V1) {
                c.V0 = 131072;
            }
            else {
                c.V0 = 131072;
                // (S0 & 0x22000) == 0x2000 requires bit 13 set and bit 17 clear.
                c.V0 = c.V0 | 8192;
                c.V0 = c.S0 & c.V0;
                c.V1 = 8192;
                if (c.V0 != c.V1) {
                    c.V0 = 131072;
                }
                else {
                    c.V0 = 131072;
                    c.RA = 0x8008368C;
                    func_80046D38(c, m);
                    if (c.V0 == 0) {
                        c.V0 = 131072;
                    }
                    else {
                        c.V0 = 131072;
                        // Once func_80046D38 returns nonzero, bits 0 and 11 (2049) go into +5472
                        // before any of the nested checks. They are therefore set even when the
                        // call to func_80045FA8 is skipped.
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU32(c.V0 + 5472);
                        c.V1 = 2148139008;
                        c.V1 = ram.ReadU16(c.V1 + 5524);
                        c.V0 = c.V0 | 2049;
                        c.At = 2148139008;
                        ram.WriteU32(c.At + 5472, c.V0);
                        // Three nested guards can each skip the call: halfword +5524 equal to 43,
                        // halfword C-1884 equal to 2, or byte +5072 equal to 1. Only when none of
                        // them hold is byte +5072 set to 10, func_80045FA8(2, 0) called, and
                        // halfword C-1872 set to 1.
                        c.V0 = 43;
                        if (c.V1 == c.V0) {
                            c.V0 = 2;
                        }
                        else {
                            c.V0 = 2;
                            c.V1 = 2148270080;
                            c.V1 = ram.ReadU16(c.V1 - 1884);
                            if (c.V1 == c.V0) {
                                c.V0 = 1;
                            }
                            else {
                                c.V0 = 1;
                                c.V1 = 2148139008;
                                c.V1 = ram.ReadU8(c.V1 + 5072);
                                if (c.V1 == c.V0) {
                                    c.A0 = 2;
                                }
                                else {
                                    c.A0 = 2;
                                    c.V0 = 10;
                                    c.At = 2148139008;
                                    ram.WriteU8(c.At + 5072, (byte)c.V0);
                                    c.A1 = 0;
                                    c.RA = 0x800836F8;
                                    func_80045FA8(c, m);
                                    c.V0 = 1;
                                    c.At = 2148270080;
                                    ram.WriteU16(c.At - 1872, (ushort)c.V0);
                                }
                            }
                        }
                        // S2 is set after any nonzero return from func_80046D38 here, independent
                        // of the three guards.
                        c.S2 = 1;
                        c.V0 = 131072;
                    }
                }
                // V0 is 131072 on every path, giving mask 0x24000: bit 14 set with bit 17 clear.
                // Success ORs 4098 (bits 1 and 12) into +5472 and calls func_80045FA8(3, 0) unless
                // halfword C-1884 is already 3. It then sets S1.
                c.V0 = c.V0 | 16384;
                c.V0 = c.S0 & c.V0;
                c.V1 = 16384;
                if (c.V0 == c.V1) {
                    c.RA = 0x80083728;
                    func_80046D38(c, m);
                    if (c.V0 != 0) {
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU32(c.V0 + 5472);
                        c.V1 = 2148270080;
                        c.V1 = ram.ReadU16(c.V1 - 1884);
                        c.V0 = c.V0 | 4098;
                        c.At = 2148139008;
                        ram.WriteU32(c.At + 5472, c.V0);
                        c.V0 = 3;
                        if (c.V1 == c.V0) {
                            c.A0 = 3;
                        }
                        else {
                            c.A0 = 3;
                            c.A1 = 0;
                            c.RA = 0x80083760;
                            func_80045FA8(c, m);
                            c.V0 = 1;
                            c.At = 2148270080;
                            ram.WriteU16(c.At - 1872, (ushort)c.V0);
                        }
                        c.S1 = 1;
                    }
                }
            }
            // Flag bit 29 is added when bit 23 or bit 24 (mask 0x1800000) is set. This happens
            // only if no bit-12 or bit-14 check succeeded, since either of those left S1 at 1.
            if (c.S1 != 0) {
                c.V0 = 25165824;
            }
            else {
                c.V0 = 25165824;
                c.V0 = c.S0 & c.V0;
                if (c.V0 == 0) {
                    c.V1 = 536870912;
                }
                else {
                    c.V1 = 536870912;
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU32(c.V0 + 5472);
                    c.V0 = c.V0 | c.V1;
                    c.At = 2148139008;
                    ram.WriteU32(c.At + 5472, c.V0);
                }
            }
            // The same pattern applies to bits 21 or 22 (mask 0x600000), which add flag bit 28
            // unless S2 was set by the bit-11 or bit-13 checks. Bit 28 may already be set by the
            // bit-20 helper paths; ORing it again changes nothing.
            if (c.S2 != 0) {
                c.V0 = 6291456;
            }
            else {
                c.V0 = 6291456;
                c.V0 = c.S0 & c.V0;
                if (c.V0 == 0) {
                    c.V1 = 268435456;
                }
                else {
                    c.V1 = 268435456;
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU32(c.V0 + 5472);
                    c.V0 = c.V0 | c.V1;
                    c.At = 2148139008;
                    ram.WriteU32(c.At + 5472, c.V0);
                }
            }
            // Byte +5108 equal to 5 is reset to 0 before the blocks below compare it with 6.
            c.V1 = 2148139008;
            c.V1 = ram.ReadU8(c.V1 + 5108);
            c.V0 = 5;
            if (c.V1 != c.V0) {
                c.V1 = 25165824;
            }
            else {
                c.V1 = 25165824;
                c.At = 2148139008;
                ram.WriteU8(c.At + 5108, 0);
            }
            // Both bits 23 and 24 must be set. Inside, flag bit 19 is always added.
            // func_80045FA8(63, 0) then runs only if halfword C-1884 is not already 63 and either
            // func_80046D38 returns nonzero or byte +5108 equals 6. Every path leaves V1 = 6291456
            // for the next test.
            c.V0 = c.S0 & c.V1;
            if (c.V0 != c.V1) {
                c.V1 = 6291456;
            }
            else {
                c.V1 = 6291456;
                c.V0 = 2148139008;
                c.V0 = ram.ReadU32(c.V0 + 5472);
                c.A0 = 2148270080;
                c.A0 = ram.ReadU16(c.A0 - 1884);
                c.V1 = 524288;
                c.V0 = c.V0 | c.V1;
                c.At = 2148139008;
                ram.WriteU32(c.At + 5472, c.V0);
                c.V0 = 63;
                if (c.A0 == c.V0) {
                    c.V1 = 6291456;
                }
                else {
                    c.V1 = 6291456;
                    c.RA = 0x80083824;
                    func_80046D38(c, m);
                    if (c.V0 != 0) {
                        c.A0 = 63;
                    }
                    else {
                        c.A0 = 63;
                        c.V1 = 2148139008;
                        c.V1 = ram.ReadU8(c.V1 + 5108);
                        c.V0 = 6;
                        if (c.V1 != c.V0) {
                            c.V1 = 6291456;
                            goto L3;
                        }
                        c.V1 = 6291456;
                        c.A0 = 63;
                    }
                    c.A1 = 0;
                    c.RA = 0x8008384C;
                    func_80045FA8(c, m);
                    c.V0 = 1;
                    c.At = 2148270080;
                    ram.WriteU16(c.At - 1872, (ushort)c.V0);
                    c.V1 = 6291456;
                }
            }
            L3:;
            // Mirrors the previous block for bits 21 and 22 together, using flag bit 20 and
            // argument 62 with the same condition on func_80046D38 or byte +5108 == 6. Every path
            // ends with V1 = S0 & 24576 for the bit 13/14 test.
            c.V0 = c.S0 & c.V1;
            if (c.V0 != c.V1) {
                c.V1 = c.S0 & 24576;
            }
            else {
                c.V1 = c.S0 & 24576;
                c.V0 = 2148139008;
                c.V0 = ram.ReadU32(c.V0 + 5472);
                c.A0 = 2148270080;
                c.A0 = ram.ReadU16(c.A0 - 1884);
                c.V1 = 1048576;
                c.V0 = c.V0 | c.V1;
                c.At = 2148139008;
                ram.WriteU32(c.At + 5472, c.V0);
                c.V0 = 62;
                if (c.A0 == c.V0) {
                    c.V1 = c.S0 & 24576;
                }
                else {
                    c.V1 = c.S0 & 24576;
                    c.RA = 0x8008389C;
                    func_80046D38(c, m);
                    if (c.V0 != 0) {
                        c.A0 = 62;
                    }
                    else {
                        c.A0 = 62;
                        c.V1 = 2148139008;
                        c.V1 = ram.ReadU8(c.V1 + 5108);
                        c.V0 = 6;
                        if (c.V1 != c.V0) {
                            c.V1 = c.S0 & 24576;
                            goto L4;
                        }
                        c.V1 = c.S0 & 24576;
                        c.A0 = 62;
                    }
                    c.A1 = 0;
                    c.RA = 0x800838C4;
                    func_80045FA8(c, m);
                    c.V0 = 1;
                    c.At = 2148270080;
                    ram.WriteU16(c.At - 1872, (ushort)c.V0);
                    c.V1 = c.S0 & 24576;
                }
            }
            L4:;
            // Runs only when bits 13 and 14 are both set, the word at GP+824 is nonzero, the
            // signed word at +6128 is below 6554, and func_8006BFCC returns exactly 1. Any other
            // return value, including 2, skips it.
            c.V0 = 24576;
            if (c.V1 != c.V0) {
                c.V0 = 536870912;
            }
            else {
                c.V0 = 536870912;
                c.V0 = ram.ReadU32(c.GP + 824);
                if (c.V0 == 0) {
                    c.V0 = 536870912;
                }
                else {
                    c.V0 = 536870912;
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU32(c.V0 + 6128);
                    // The compare is signed, so a negative value at +6128 also counts as below
                    // 6554.
                    c.V0 = (uint)((int)c.V0 < 6554 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = 536870912;
                    }
                    else {
                        c.V0 = 536870912;
                        c.RA = 0x80083910;
                        func_8006BFCC(c, m);
                        c.V1 = 1;
                        if (c.V0 != c.V1) {
                            c.V0 = 536870912;
                        }
                        else {
                            c.V0 = 536870912;
                            c.V0 = 2148139008;
                            // Byte +5552 is incremented and wraps to 0 once it reaches 18, so it
                            // cycles through 0 to 17. For example, 16 becomes 17 and is kept,
                            // while 17 becomes 18 and is written back as 0. GP+824 is cleared
                            // here, so it must become nonzero again before this step can repeat.
                            c.V0 = ram.ReadU8(c.V0 + 5552);
                            ram.WriteU32(c.GP + 824, 0);
                            c.V0 = c.V0 + 1;
                            c.At = 2148139008;
                            ram.WriteU8(c.At + 5552, (byte)c.V0);
                            c.V0 = c.V0 & 255;
                            c.V0 = (uint)(c.V0 < 18 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.At = 2148139008;
                                ram.WriteU8(c.At + 5552, 0);
                            }
                            // func_80076010 receives the counter after the increment and any wrap.
                            c.A0 = 2148139008;
                            c.A0 = ram.ReadU8(c.A0 + 5552);
                            c.RA = 0x8008395C;
                            func_80076010(c, m);
                            c.V0 = 536870912;
                        }
                    }
                }
            }
            // Mask 0x20000080 means bit 29 or bit 7 enters. V1 is preloaded with S0 & 18432 on
            // every path, so the bit 11/14 test at L8 has it.
            c.V0 = c.V0 | 128;
            c.V0 = c.S0 & c.V0;
            if (c.V0 == 0) {
                c.V1 = c.S0 & 18432;
            }
            else {
                c.V1 = c.S0 & 18432;
                // Bit 6 of the word at 2148466688-28912 gates the func_80082E50 checks. When that
                // bit is clear, control goes straight to L6.
                c.V0 = 2148466688;
                c.V0 = ram.ReadU32(c.V0 - 28912);
                c.V0 = c.V0 & 64;
                if (c.V0 != 0) {
                    c.A0 = 7;
                    c.RA = 0x80083990;
                    // The results of func_80082E50(7) and func_80082E50(29) are cut to a byte.
                    // Control skips to L6 only when both are 0 or 1; if either is 2 or more, the
                    // byte +5140 block below is tried.
                    func_80082E50(c, m);
                    c.V0 = c.V0 & 255;
                    c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 = 29;
                        c.RA = 0x800839A8;
                        func_80082E50(c, m);
                        c.V0 = c.V0 & 255;
                        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                        if (c.V0 != 0) {
                            goto L6;
                        }
                    }
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU8(c.V0 + 5140);
                    // Byte +5140 must be nonzero. The block consumes one unit by storing the byte
                    // minus 1 at the end, after rereading it past the calls.
                    if (c.V0 != 0) {
                        c.A0 = 7;
                        c.RA = 0x800839D4;
                        func_80082EA0(c, m);
                        c.A0 = 29;
                        c.RA = 0x800839DC;
                        func_80082EA0(c, m);
                        // Byte +5108 becomes 7. If byte +5552 is 13, +5404 is set to 6 and
                        // func_80047330 receives 7; for any other value, +5404 is 12 and the
                        // argument is 8. A1 is 0 in both cases.
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU8(c.V0 + 5552);
                        c.V1 = 7;
                        c.At = 2148139008;
                        ram.WriteU8(c.At + 5108, (byte)c.V1);
                        c.V1 = 13;
                        if (c.V0 != c.V1) {
                            c.V0 = 12;
                        }
                        else {
                            c.V0 = 12;
                            c.V0 = 6;
                            c.At = 2148139008;
                            ram.WriteU8(c.At + 5404, (byte)c.V0);
                            c.A0 = 7;
                            goto L5;
                        }
                        c.At = 2148139008;
                        ram.WriteU8(c.At + 5404, (byte)c.V0);
                        c.A0 = 8;
                        L5:;
                        c.A1 = 0;
                        c.RA = 0x80083A24;
                        func_80047330(c, m);
                        // Flag bit 18 is added and +5140 is decremented, using the value reread
                        // here rather than the one tested above.
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU8(c.V0 + 5140);
                        c.V1 = 2148139008;
                        c.V1 = ram.ReadU32(c.V1 + 5472);
                        c.A0 = 262144;
                        c.V0 = c.V0 - 1;
                        c.V1 = c.V1 | c.A0;
                        c.At = 2148139008;
                        ram.WriteU32(c.At + 5472, c.V1);
                        c.At = 2148139008;
                        ram.WriteU8(c.At + 5140, (byte)c.V0);
                    }
                }
                // L6 is entered from both outcomes above whenever bit 29 or bit 7 was set, and it
                // continues only if func_80046D38 returns nonzero. If byte +5936 is then nonzero,
                // control jumps to L8 with V0 = 18432 and V1 already holding S0 & 18432.
                L6:;
                c.RA = 0x80083A58;
                func_80046D38(c, m);
                if (c.V0 == 0) {
                    c.V1 = c.S0 & 18432;
                }
                else {
                    c.V1 = c.S0 & 18432;
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU8(c.V0 + 5936);
                    if (c.V0 != 0) {
                        c.V0 = 18432;
                        goto L8;
                    }
                    c.V0 = 18432;
                    // When byte +5072 is 1, only flag bit 30 is added and control jumps to the
                    // shared store at L7. For any other value, bit 30 is stored, +5072 is cleared
                    // unless it is 7, 8 or 9, halfword C-1872 is set to 1, and flag bit 5 is
                    // added.
                    c.A0 = 2148139008;
                    c.A0 = ram.ReadU8(c.A0 + 5072);
                    c.V0 = 1;
                    c.A1 = c.A0 & 255;
                    if (c.A1 != c.V0) {
                        c.V1 = 1073741824;
                    }
                    else {
                        c.V1 = 1073741824;
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU32(c.V0 + 5472);
                        c.V0 = c.V0 | c.V1;
                        goto L7;
                    }
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU32(c.V0 + 5472);
                    c.V0 = c.V0 | c.V1;
                    c.At = 2148139008;
                    ram.WriteU32(c.At + 5472, c.V0);
                    // Unsigned subtraction makes A0 - 7 < 2 true only for 7 and 8. A0 = 0 gives
                    // 0xFFFFFFF9 and A0 = 10 gives 3, both false, so those values reach the check
                    // against 9 and are cleared.
                    c.V0 = c.A0 - 7;
                    c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = 9;
                    }
                    else {
                        c.V0 = 9;
                        if (c.A1 != c.V0) {
                            c.At = 2148139008;
                            ram.WriteU8(c.At + 5072, 0);
                        }
                    }
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU32(c.V0 + 5472);
                    c.V1 = 1;
                    c.At = 2148270080;
                    ram.WriteU16(c.At - 1872, (ushort)c.V1);
                    c.V0 = c.V0 | 32;
                    L7:;
                    c.At = 2148139008;
                    ram.WriteU32(c.At + 5472, c.V0);
                    c.V1 = c.S0 & 18432;
                }
            }
            // V0 = 18432 (0x4800) sets up the test for bits 11 and 14 together. The jump from the
            // +5936 check lands just after this line carrying the same value.
            c.V0 = 18432;
            L8:;
            if (c.V1 != c.V0) {
                c.V0 = c.S0 & 512;
            }
            else {
                c.V0 = c.S0 & 512;
                // Requires GP+824 to be nonzero and func_8006BFCC to return exactly 1; GP+824 is
                // then cleared.
                c.V0 = ram.ReadU32(c.GP + 824);
                if (c.V0 == 0) {
                    c.V0 = c.S0 & 512;
                }
                else {
                    c.V0 = c.S0 & 512;
                    c.RA = 0x80083B1C;
                    func_8006BFCC(c, m);
                    c.V1 = 1;
                    if (c.V0 != c.V1) {
                        c.V0 = c.S0 & 512;
                    }
                    else {
                        c.V0 = c.S0 & 512;
                        c.V0 = 2148139008;
                        // Halfword +4020 steps by 35, resets to 0 when it hits exactly 290, and is
                        // clamped to 255 at 256 or more. Starting from 0 it goes 35, 70, ..., 245;
                        // then 280 is clamped to 255; then 255 + 35 = 290 resets it to 0.
                        c.V0 = ram.ReadU16(c.V0 + 4020);
                        c.V1 = 290;
                        ram.WriteU32(c.GP + 824, 0);
                        c.V0 = c.V0 + 35;
                        c.At = 2148139008;
                        ram.WriteU16(c.At + 4020, (ushort)c.V0);
                        c.V0 = c.V0 & 65535;
                        if (c.V0 == c.V1) {
                            c.At = 2148139008;
                            ram.WriteU16(c.At + 4020, 0);
                        }
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU16(c.V0 + 4020);
                        c.V0 = (uint)(c.V0 < 256 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = 255;
                        }
                        else {
                            c.V0 = 255;
                            c.At = 2148139008;
                            ram.WriteU16(c.At + 4020, (ushort)c.V0);
                        }
                        c.A0 = 2148139008;
                        // The halfword is sign-extended for func_8008217C. After the clamp it lies
                        // in 0 to 255, so the extension does not change it.
                        c.A0 = (uint)(short)ram.ReadU16(c.A0 + 4020);
                        c.RA = 0x80083B88;
                        func_8008217C(c, m);
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU16(c.V0 + 4020);
                        // When +4020 has come back to 0 and the signed word at +6128 exceeds
                        // 589824, the low bit of the word at +4024 is flipped.
                        if (c.V0 != 0) {
                            c.V0 = c.S0 & 512;
                        }
                        else {
                            c.V0 = c.S0 & 512;
                            c.V1 = 2148139008;
                            c.V1 = ram.ReadU32(c.V1 + 6128);
                            c.V0 = 589824;
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = c.S0 & 512;
                            }
                            else {
                                c.V0 = c.S0 & 512;
                                c.V0 = 2148139008;
                                c.V0 = ram.ReadU32(c.V0 + 4024);
                                c.V0 = c.V0 ^ 1;
                                c.At = 2148139008;
                                ram.WriteU32(c.At + 4024, c.V0);
                                c.V0 = c.S0 & 512;
                            }
                        }
                    }
                }
            }
            // V0 holds S0 & 512 on every path here. The block is entered when bit 9 is set, GP+824
            // is nonzero, and byte +5072 is not 2, 5 or 11. Every path through it ends at L12,
            // which skips the zeroing step just before L12.
            if (c.V0 != 0) {
                c.V0 = ram.ReadU32(c.GP + 824);
                if (c.V0 == 0) {
                    c.V0 = 2;
                }
                else {
                    c.V0 = 2;
                    c.V1 = 2148139008;
                    c.V1 = ram.ReadU8(c.V1 + 5072);
                    if (c.V1 == c.V0) {
                        c.V0 = 5;
                    }
                    else {
                        c.V0 = 5;
                        if (c.V1 == c.V0) {
                            c.V0 = 11;
                        }
                        else {
                            c.V0 = 11;
                            if (c.V1 != c.V0) {
                                // Flag bit 3 is added first. If the word at +4012 is 0, both +4012
                                // and +4016 are loaded from the word at 2148204544-10840.
                                c.V0 = 2148139008;
                                c.V0 = ram.ReadU32(c.V0 + 5472);
                                c.V1 = 2148139008;
                                c.V1 = ram.ReadU32(c.V1 + 4012);
                                c.V0 = c.V0 | 8;
                                c.At = 2148139008;
                                ram.WriteU32(c.At + 5472, c.V0);
                                if (c.V1 == 0) {
                                    c.V0 = 2148204544;
                                    c.V0 = ram.ReadU32(c.V0 - 10840);
                                    c.At = 2148139008;
                                    ram.WriteU32(c.At + 4012, c.V0);
                                    c.At = 2148139008;
                                    ram.WriteU32(c.At + 4016, c.V0);
                                }
                                // Byte +5452 is spent only when all three hold: func_80082E50(9)
                                // returns 2 or more in its low byte, +5452 is nonzero, and the
                                // word at +4008 differs from the limit byte +6188 + 12. Then +5452
                                // drops by one, +4004 and +4008 both become that limit, a second
                                // func_80082E50(9) result goes to byte +5324, and the +6408
                                // increment is skipped.
                                c.A0 = 9;
                                c.RA = 0x80083C50;
                                func_80082E50(c, m);
                                c.V0 = c.V0 & 255;
                                c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.A0 = 2148139008;
                                    c.A0 = ram.ReadU8(c.A0 + 5452);
                                    if (c.A0 != 0) {
                                        c.V0 = 2148139008;
                                        c.V0 = ram.ReadU8(c.V0 + 6188);
                                        c.V1 = 2148139008;
                                        c.V1 = ram.ReadU32(c.V1 + 4008);
                                        c.A1 = c.V0 + 12;
                                        if (c.V1 == c.A1) {
                                            c.V0 = c.A0 - 1;
                                        }
                                        else {
                                            c.V0 = c.A0 - 1;
                                            c.At = 2148139008;
                                            ram.WriteU8(c.At + 5452, (byte)c.V0);
                                            c.At = 2148139008;
                                            ram.WriteU32(c.At + 4004, c.A1);
                                            c.At = 2148139008;
                                            ram.WriteU32(c.At + 4008, c.A1);
                                            c.A0 = 9;
                                            c.RA = 0x80083CB0;
                                            func_80082E50(c, m);
                                            c.At = 2148139008;
                                            ram.WriteU8(c.At + 5324, (byte)c.V0);
                                            goto L9;
                                        }
                                    }
                                }
                                // Otherwise byte +6408 counts up by 1 while byte +4000 is zero;
                                // being a byte, it wraps from 255 to 0.
                                c.V0 = 2148139008;
                                c.V0 = ram.ReadU8(c.V0 + 4000);
                                if (c.V0 == 0) {
                                    c.V0 = 2148139008;
                                    c.V0 = ram.ReadU8(c.V0 + 6408);
                                    c.V0 = c.V0 + 1;
                                    c.At = 2148139008;
                                    ram.WriteU8(c.At + 6408, (byte)c.V0);
                                }
                                L9:;
                                // When the signed word at +6128 is 65536 or less and GP+824 is
                                // nonzero, byte +5936 is set to 1 and the word at +4004 is
                                // compared with byte +6188. All other cases go to the
                                // func_80046D38 path.
                                c.V1 = 2148139008;
                                c.V1 = ram.ReadU32(c.V1 + 6128);
                                c.V0 = 65536;
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = ram.ReadU32(c.GP + 824);
                                    if (c.V0 == 0) {
                                        c.A0 = 1;
                                    }
                                    else {
                                        c.A0 = 1;
                                        c.V0 = 2148139008;
                                        c.V0 = ram.ReadU8(c.V0 + 6188);
                                        c.V1 = 2148139008;
                                        c.V1 = ram.ReadU32(c.V1 + 4004);
                                        c.At = 2148139008;
                                        ram.WriteU8(c.At + 5936, (byte)c.A0);
                                        // Byte +6188 is read unsigned (0 to 255), so the signed
                                        // compare treats any negative +4004 as below it.
                                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                        // If +4004 is at least +6188, GP+824 and +5936 are
                                        // cleared. Unless flag bit 5 is already set (the L6 block
                                        // adds it), halfword C-1884 also becomes 18 and C-1878
                                        // becomes 0.
                                        if (c.V1 == 0) {
                                            c.V0 = 2148139008;
                                            c.V0 = ram.ReadU32(c.V0 + 5472);
                                            ram.WriteU32(c.GP + 824, 0);
                                            c.V0 = c.V0 & 32;
                                            if (c.V0 != 0) {
                                                c.V0 = 18;
                                            }
                                            else {
                                                c.V0 = 18;
                                                c.At = 2148270080;
                                                ram.WriteU16(c.At - 1884, (ushort)c.V0);
                                                c.At = 2148270080;
                                                ram.WriteU16(c.At - 1878, 0);
                                            }
                                            c.At = 2148139008;
                                            ram.WriteU8(c.At + 5936, 0);
                                            goto L11;
                                        }
                                        // If +4004 is still below +6188, control goes directly to
                                        // L11 when byte +6408 equals byte +5768 minus 2. Otherwise
                                        // bit 9 of C-1940 decides the outcome at L10.
                                        c.V0 = 2148139008;
                                        c.V0 = ram.ReadU8(c.V0 + 5768);
                                        c.V1 = 2148139008;
                                        c.V1 = ram.ReadU8(c.V1 + 6408);
                                        c.V0 = c.V0 - 2;
                                        if (c.V1 == c.V0) {
                                            goto L11;
                                        }
                                        c.V0 = 2148270080;
                                        c.V0 = ram.ReadU32(c.V0 - 1940);
                                        c.V0 = c.V0 & 512;
                                        goto L10;
                                    }
                                }
                                // Reached when +6128 exceeds 65536 or GP+824 is zero. Three
                                // conditions must hold: func_80046D38 returns nonzero, byte +5108
                                // is not 6, and +6128 exceeds 65536. Then +5936 is cleared and bit
                                // 9 of C-1940 is tested at L10.
                                c.RA = 0x80083DA4;
                                func_80046D38(c, m);
                                if (c.V0 == 0) {
                                    c.V0 = 6;
                                    goto L11;
                                }
                                c.V0 = 6;
                                c.V1 = 2148139008;
                                c.V1 = ram.ReadU8(c.V1 + 5108);
                                if (c.V1 == c.V0) {
                                    c.V0 = 65536;
                                    goto L11;
                                }
                                c.V0 = 65536;
                                c.V1 = 2148139008;
                                c.V1 = ram.ReadU32(c.V1 + 6128);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0) {
                                    goto L11;
                                }
                                c.V0 = 2148270080;
                                c.V0 = ram.ReadU32(c.V0 - 1940);
                                c.At = 2148139008;
                                ram.WriteU8(c.At + 5936, 0);
                                c.V0 = c.V0 & 512;
                                L10:;
                                // With bit 9 of C-1940 set, byte +5108 becomes 6 and
                                // func_80045FA8(13, 0) runs. Halfwords C-1872 and C-1878 become 1
                                // and 0, and byte +4000 is cleared, which lets +6408 count again
                                // on later calls.
                                if (c.V0 == 0) {
                                    c.A0 = 13;
                                }
                                else {
                                    c.A0 = 13;
                                    c.V0 = 6;
                                    c.At = 2148139008;
                                    ram.WriteU8(c.At + 5108, (byte)c.V0);
                                    c.A1 = 0;
                                    c.RA = 0x80083E08;
                                    func_80045FA8(c, m);
                                    c.V0 = 1;
                                    c.At = 2148270080;
                                    ram.WriteU16(c.At - 1872, (ushort)c.V0);
                                    c.At = 2148270080;
                                    ram.WriteU16(c.At - 1878, 0);
                                    c.At = 2148139008;
                                    ram.WriteU8(c.At + 4000, 0);
                                }
                                L11:;
                                // Keeps the word at +4008 at or below the limit, byte +6188 + 12.
                                // A value below the limit is first replaced by word +5084 minus
                                // word +4016; anything then above the limit is either reset or
                                // clamped. For example, with +6188 = 4 the limit is 16: +4008 = 10
                                // becomes +5084 - +4016, and if that gives 20 it is cut back to
                                // 16.
                                c.V1 = 2148139008;
                                c.V1 = ram.ReadU8(c.V1 + 6188);
                                c.V0 = 2148139008;
                                c.V0 = ram.ReadU32(c.V0 + 4008);
                                c.A0 = c.V1 + 12;
                                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.V0 = 2148139008;
                                    c.V0 = ram.ReadU32(c.V0 + 5084);
                                    c.V1 = 2148139008;
                                    c.V1 = ram.ReadU32(c.V1 + 4016);
                                    c.V0 = c.V0 - c.V1;
                                    c.At = 2148139008;
                                    ram.WriteU32(c.At + 4008, c.V0);
                                }
                                c.V0 = 2148139008;
                                c.V0 = ram.ReadU32(c.V0 + 4008);
                                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = 1073741824;
                                    goto L12;
                                }
                                c.V0 = 1073741824;
                                // When the value is above the limit, +5936 is nonzero and bit 9 of
                                // C-1940 is set, the reset path runs. +4008 is zeroed, byte +5072
                                // becomes 6, +5108 and +5936 become 0, and func_80045FA8(18, 0)
                                // runs, with no write to C-1872.
                                c.V0 = 2148139008;
                                c.V0 = ram.ReadU8(c.V0 + 5936);
                                if (c.V0 != 0) {
                                    c.V0 = 2148270080;
                                    c.V0 = ram.ReadU32(c.V0 - 1940);
                                    c.V0 = c.V0 & 512;
                                    if (c.V0 == 0) {
                                        c.A0 = 18;
                                    }
                                    else {
                                        c.A0 = 18;
                                        c.V0 = 6;
                                        c.At = 2148139008;
                                        ram.WriteU32(c.At + 4008, 0);
                                        c.At = 2148139008;
                                        ram.WriteU8(c.At + 5072, (byte)c.V0);
                                        c.At = 2148139008;
                                        ram.WriteU8(c.At + 5108, 0);
                                        c.A1 = 0;
                                        c.RA = 0x80083ECC;
                                        func_80045FA8(c, m);
                                        c.At = 2148139008;
                                        ram.WriteU8(c.At + 5936, 0);
                                        c.V0 = 1073741824;
                                        goto L12;
                                    }
                                }
                                // In every other over-limit case, +4008 is set to byte +6188 + 12.
                                c.V0 = 2148139008;
                                c.V0 = ram.ReadU8(c.V0 + 6188);
                                c.V0 = c.V0 + 12;
                                c.At = 2148139008;
                                ram.WriteU32(c.At + 4008, c.V0);
                                c.V0 = 1073741824;
                                goto L12;
                            }
                        }
                    }
                }
            }
            // Reached only when the bit-9 block was not entered. With byte +5108 zero, the words
            // at +4004, +4008, +4012 and +4016 are cleared; a nonzero +5108 keeps them.
            c.V0 = 2148139008;
            c.V0 = ram.ReadU8(c.V0 + 5108);
            if (c.V0 != 0) {
                c.V0 = 1073741824;
            }
            else {
                c.V0 = 1073741824;
                c.At = 2148139008;
                ram.WriteU32(c.At + 4008, 0);
                c.At = 2148139008;
                ram.WriteU32(c.At + 4004, 0);
                c.At = 2148139008;
                ram.WriteU32(c.At + 4008, 0);
                c.At = 2148139008;
                ram.WriteU32(c.At + 4012, 0);
                c.At = 2148139008;
                ram.WriteU32(c.At + 4016, 0);
            }
            L12:;
            // Mask 0x40000100 again, so bit 30 or bit 8 enters. Unless byte +5072 is 2, 5 or 11,
            // exactly one of flag bits 2 and 27 is set.
            c.V0 = c.V0 | 256;
            c.V0 = c.S0 & c.V0;
            if (c.V0 == 0) {
                c.V0 = 2;
            }
            else {
                c.V0 = 2;
                c.V1 = 2148139008;
                c.V1 = ram.ReadU8(c.V1 + 5072);
                if (c.V1 == c.V0) {
                    c.V0 = 5;
                }
                else {
                    c.V0 = 5;
                    if (c.V1 == c.V0) {
                        c.V0 = 11;
                    }
                    else {
                        c.V0 = 11;
                        if (c.V1 != c.V0) {
                            // Flag bit 2 needs three things: func_80082E50(8) and
                            // func_80082E50(30) both below 2 in their low byte, and byte +5072 not
                            // equal to 4. If any of these fails, flag bit 27 is set instead.
                            c.A0 = 8;
                            c.RA = 0x80083F74;
                            func_80082E50(c, m);
                            c.V0 = c.V0 & 255;
                            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.A0 = 30;
                                c.RA = 0x80083F8C;
                                func_80082E50(c, m);
                                c.V0 = c.V0 & 255;
                                c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.V1 = 2148139008;
                                    c.V1 = ram.ReadU8(c.V1 + 5072);
                                    c.V0 = 4;
                                    if (c.V1 != c.V0) {
                                        goto L13;
                                    }
                                }
                            }
                            c.V0 = 2148139008;
                            c.V0 = ram.ReadU32(c.V0 + 5472);
                            c.V1 = 134217728;
                            c.V0 = c.V0 | c.V1;
                            goto L14;
                            L13:;
                            c.V0 = 2148139008;
                            c.V0 = ram.ReadU32(c.V0 + 5472);
                            c.V0 = c.V0 | 4;
                            L14:;
                            c.At = 2148139008;
                            ram.WriteU32(c.At + 5472, c.V0);
                        }
                    }
                }
                // Byte +6408 is cleared whenever bit 30 or bit 8 is set, including when +5072 is
                // 2, 5 or 11.
                c.At = 2148139008;
                ram.WriteU8(c.At + 6408, 0);
            }
            c.V0 = 2148139008;
            // Byte +5656 counts down by one per call and stops at 0. The bit 2 and bit 3 blocks
            // below need it at 0 on their C-1940 branch.
            c.V0 = ram.ReadU8(c.V0 + 5656);
            if (c.V0 == 0) {
                c.V0 = c.V0 - 1;
            }
            else {
                c.V0 = c.V0 - 1;
                c.At = 2148139008;
                ram.WriteU8(c.At + 5656, (byte)c.V0);
            }
            // Bit 2: when byte +5936 is nonzero, bit 5 of S0 selects flag bit 25; otherwise flag
            // bit 22 is set.
            c.V0 = c.S0 & 4;
            if (c.V0 != 0) {
                c.V0 = 2148139008;
                c.V0 = ram.ReadU8(c.V0 + 5936);
                if (c.V0 == 0) {
                    c.V0 = c.S0 & 32;
                }
                else {
                    c.V0 = c.S0 & 32;
                    if (c.V0 == 0) {
                        c.V1 = 33554432;
                    }
                    else {
                        c.V1 = 33554432;
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU32(c.V0 + 5472);
                        c.V0 = c.V0 | c.V1;
                        goto L15;
                    }
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU32(c.V0 + 5472);
                    c.V1 = 4194304;
                    c.V0 = c.V0 | c.V1;
                    goto L15;
                }
                // This branch needs +5936 zero, bit 9 of C-1940 set, and +5656 at 0. Then S0 bits
                // 31 or 6 (mask 0x80000040) write 0 to byte +5372 and add flag bit 15. A nonzero
                // func_80046D38 then writes 0 to +5372 again and adds flag bit 6, while a zero
                // return ends the bit-2 block. If the branch conditions fail, flag bit 7 is added
                // instead.
                c.V0 = 2148270080;
                c.V0 = ram.ReadU32(c.V0 - 1940);
                c.V0 = c.V0 & 512;
                if (c.V0 != 0) {
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU8(c.V0 + 5656);
                    if (c.V0 != 0) {
                        c.V0 = 2147483648;
                    }
                    else {
                        c.V0 = 2147483648;
                        c.V0 = c.V0 | 64;
                        c.V0 = c.S0 & c.V0;
                        if (c.V0 != 0) {
                            c.V0 = 2148139008;
                            c.V0 = ram.ReadU32(c.V0 + 5472);
                            c.At = 2148139008;
                            ram.WriteU8(c.At + 5372, 0);
                            c.V0 = c.V0 | 32768;
                            c.At = 2148139008;
                            ram.WriteU32(c.At + 5472, c.V0);
                        }
                        c.RA = 0x800840AC;
                        func_80046D38(c, m);
                        if (c.V0 == 0) {
                            goto L16;
                        }
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU32(c.V0 + 5472);
                        c.At = 2148139008;
                        ram.WriteU8(c.At + 5372, 0);
                        c.V0 = c.V0 | 64;
                        goto L15;
                    }
                }
                c.V0 = 2148139008;
                c.V0 = ram.ReadU32(c.V0 + 5472);
                c.V0 = c.V0 | 128;
                L15:;
                c.At = 2148139008;
                ram.WriteU32(c.At + 5472, c.V0);
            }
            L16:;
            // When byte +5936 is nonzero, bit 4 adds flag bit 23; otherwise bit 5 adds flag bit
            // 24. Bit 4 takes precedence, so with both set only bit 23 is added.
            c.V0 = 2148139008;
            c.V0 = ram.ReadU8(c.V0 + 5936);
            if (c.V0 == 0) {
                c.V0 = c.S0 & 16;
            }
            else {
                c.V0 = c.S0 & 16;
                if (c.V0 == 0) {
                    c.V1 = 8388608;
                }
                else {
                    c.V1 = 8388608;
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU32(c.V0 + 5472);
                    c.V0 = c.V0 | c.V1;
                    goto L17;
                }
                c.V0 = c.S0 & 32;
                if (c.V0 == 0) {
                    c.V1 = 16777216;
                    goto L18;
                }
                c.V1 = 16777216;
                c.V0 = 2148139008;
                c.V0 = ram.ReadU32(c.V0 + 5472);
                c.V0 = c.V0 | c.V1;
                L17:;
                c.At = 2148139008;
                ram.WriteU32(c.At + 5472, c.V0);
            }
            L18:;
            // Bit 3 mirrors the bit-2 block with other values. When +5936 is nonzero, bit 5 gives
            // flag bit 26, otherwise flag bit 21. On the other branch, byte +5372 is written 1
            // instead of 0, and flag bits 16, 8 and 9 take the places of 15, 6 and 7.
            c.V0 = c.S0 & 8;
            if (c.V0 == 0) {
                c.V0 = c.S0 & 1024;
            }
            else {
                c.V0 = c.S0 & 1024;
                c.V0 = 2148139008;
                c.V0 = ram.ReadU8(c.V0 + 5936);
                if (c.V0 == 0) {
                    c.V0 = c.S0 & 32;
                }
                else {
                    c.V0 = c.S0 & 32;
                    if (c.V0 == 0) {
                        c.V1 = 67108864;
                    }
                    else {
                        c.V1 = 67108864;
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU32(c.V0 + 5472);
                        c.V0 = c.V0 | c.V1;
                        goto L19;
                    }
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU32(c.V0 + 5472);
                    c.V1 = 2097152;
                    c.V0 = c.V0 | c.V1;
                    goto L19;
                }
                c.V0 = 2148270080;
                c.V0 = ram.ReadU32(c.V0 - 1940);
                c.V0 = c.V0 & 512;
                if (c.V0 != 0) {
                    c.V0 = 2148139008;
                    c.V0 = ram.ReadU8(c.V0 + 5656);
                    if (c.V0 != 0) {
                        c.V0 = 2147483648;
                    }
                    else {
                        c.V0 = 2147483648;
                        c.V0 = c.V0 | 64;
                        c.V0 = c.S0 & c.V0;
                        if (c.V0 == 0) {
                            c.V1 = 1;
                        }
                        else {
                            c.V1 = 1;
                            c.V0 = 2148139008;
                            c.V0 = ram.ReadU32(c.V0 + 5472);
                            c.At = 2148139008;
                            ram.WriteU8(c.At + 5372, (byte)c.V1);
                            c.V1 = 65536;
                            c.V0 = c.V0 | c.V1;
                            c.At = 2148139008;
                            ram.WriteU32(c.At + 5472, c.V0);
                        }
                        c.RA = 0x800841E4;
                        func_80046D38(c, m);
                        if (c.V0 == 0) {
                            c.V1 = 1;
                            goto L20;
                        }
                        c.V1 = 1;
                        c.V0 = 2148139008;
                        c.V0 = ram.ReadU32(c.V0 + 5472);
                        c.At = 2148139008;
                        ram.WriteU8(c.At + 5372, (byte)c.V1);
                        c.V0 = c.V0 | 256;
                        goto L19;
                    }
                }
                c.V0 = 2148139008;
                c.V0 = ram.ReadU32(c.V0 + 5472);
                c.V0 = c.V0 | 512;
                L19:;
                c.At = 2148139008;
                ram.WriteU32(c.At + 5472, c.V0);
                L20:;
                // A zero func_80046D38 result also lands at L20, so every path leaves S0 & 1024 in
                // V0.
                c.V0 = c.S0 & 1024;
            }
            // Bit 10 requires GP+824 to be nonzero. If flag bits 15 or 16 are set (the bit 2 and
            // bit 3 blocks add them), nothing happens. Otherwise, bit 6 of the word at
            // 2148466688-28912 adds flag bit 31 and calls func_80047330(1, 0).
            if (c.V0 == 0) {
                c.V0 = c.S0 & 12;
            }
            else {
                c.V0 = c.S0 & 12;
                c.V0 = ram.ReadU32(c.GP + 824);
                if (c.V0 == 0) {
                    c.V0 = 65536;
                }
                else {
                    c.V0 = 65536;
                    c.V1 = 2148139008;
                    c.V1 = ram.ReadU32(c.V1 + 5472);
                    c.V0 = c.V0 | 32768;
                    c.V0 = c.V1 & c.V0;
                    if (c.V0 != 0) {
                        c.V0 = c.S0 & 12;
                        goto L21;
                    }
                    c.V0 = c.S0 & 12;
                    c.V0 = 2148466688;
                    c.V0 = ram.ReadU32(c.V0 - 28912);
                    c.V0 = c.V0 & 64;
                    if (c.V0 == 0) {
                        c.V0 = 2147483648;
                    }
                    else {
                        c.V0 = 2147483648;
                        // V1 still holds the flag word read above, so bit 31 is ORed into that
                        // copy and stored.
                        c.V0 = c.V1 | c.V0;
                        c.At = 2148139008;
                        ram.WriteU32(c.At + 5472, c.V0);
                        c.A0 = 1;
                        c.A1 = 0;
                        c.RA = 0x80084280;
                        func_80047330(c, m);
                    }
                }
                c.V0 = c.S0 & 12;
            }
            L21:;
            // func_80046C7C runs only when S0 has neither bit 2 nor bit 3 set; V0 carries S0 & 12
            // on every path into L21.
            if (c.V0 == 0) {
                c.RA = 0x80084294;
                func_80046C7C(c, m);
            }
            // Restores RA, S2, S1 and S0 from the frame and releases the 32 bytes, undoing the
            // setup at entry.
            c.RA = ram.ReadU32(c.SP + 28);
            c.S2 = ram.ReadU32(c.SP + 24);
            c.S1 = ram.ReadU32(c.SP + 20);
            c.S0 = ram.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
    }
}
