/*
 * Updates a signed index kept in the object passed in A0 and lays five records out on a circle.
 * The object's word at offset 3992 points to a block that func_80067ADC and func_80067E7C share.
 * func_80067ADC clamps the index at +12 and looks up an 8-byte entry in a table addressed from
 * 0x800B0000. Depending on helper results, it either commits the index or only calls func_8006C574
 * with 1 or 2. Committing resets block fields, runs func_80067E7C to place five 568-byte records
 * using rcos and rsin, and copies the block's first word and the index into globals. func_80067C88
 * is separate: it turns a start angle, a target angle and a current angle into a signed 16-bit
 * step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
#pragma warning disable IDE0059 // Unnecessary assignment of a value

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80067ADC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Reserves 32 bytes of stack and saves RA and S0–S2 there; they are restored just
            // before returning, so callers see them unchanged.
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            // S0 holds the current index at +12 as a sign-extended halfword, and S1 holds the
            // block pointer used for the rest of the method.
            c.S0 = unchecked((uint)(short)mem.ReadU16(c.S2 + 12));
            c.S1 = mem.ReadU32(c.S2 + 3992);
            // RA is set to the address after the call before each call; the same pattern repeats
            // at every call below.
            c.RA = 0x80067B04;
            func_8006C094(c, m);
            // If func_8006C094 returns a value below the index, the index is capped at the second
            // call's result minus one. For example, with an index of 7 and both calls returning 5,
            // +12 becomes 4.
            c.V0 = unchecked((uint)((int)c.V0 < (int)c.S0 ? 1 : 0));
            if(c.V0 != 0) {
                c.RA = 0x80067B18;
                func_8006C094(c, m);
                c.V0 = c.V0 - 1;
                mem.WriteU16(c.S2 + 12, unchecked((ushort)c.V0));
            }
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.S2 + 12));
            // Negative indexes are raised to 0. This also covers a cap of -1, which happens when
            // func_8006C094 returns 0.
            if((int)c.V0 < 0) {
                mem.WriteU16(c.S2 + 12, (ushort)0);
            }
            c.A0 = unchecked((uint)(short)mem.ReadU16(c.S2 + 12));
            c.A1 = mem.ReadU32(c.S1);
            c.RA = 0x80067B44;
            // func_8006C0C4 receives the index and the block's first word. A result of -1 skips
            // all table work and takes the final branch, which calls func_8006C574 with 2.
            func_8006C0C4(c, m);
            c.A1 = 0xFFFFFFFF;
            bool fallback = c.V0 == c.A1;
            if(!fallback) {
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.S2 + 12));
                c.A0 = mem.ReadU32(c.S1);
                // Entry address is 0x800B0000 - 11840 + (index*5 + column)*8, where column is the
                // block's first word. This gives 40-byte rows of 8-byte entries. For index 3 and
                // column 2 the offset is (15+2)*8 = 136.
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.At = 0x800B;
                c.At <<= 16;
                c.At += c.V0;
                c.V0 = mem.ReadU32(c.At - 11840);
                if(c.V0 != c.A1) {
                    c.V0 = c.V1 << 2;
                } else {
                    c.V0 = c.V1 << 2;
                    c.RA = 0x80067B88;
                    func_8006C008(c, m);
                    if(c.V0 == 0) {
                        fallback = true;
                    } else {
                        // V1 and A0 are not kept across the call, so the index and column are
                        // reloaded before the address is rebuilt.
                        c.V1 = unchecked((uint)(short)mem.ReadU16(c.S2 + 12));
                        c.A0 = mem.ReadU32(c.S1);
                        c.V0 = c.V1 << 2;
                    }
                }
            }
            if(!fallback) {
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.At = 0x800B;
                c.At <<= 16;
                c.At += c.V0;
                // Reads the entry's first word, 4 bytes before the word tested above; a value of 1
                // is the only case that gets special handling.
                c.S0 = mem.ReadU32(c.At - 11844);
                c.V0 = 1;
                bool handled = false;
                if(c.S0 == c.V0) {
                    c.RA = 0x80067BC8;
                    // With a first word of 1, func_8006C008 returning 0 and +56 clear, the method
                    // calls func_8006C574 with 1 and stores S0, which equals 1 here, into both +56
                    // and +60. It then skips the rest, including the clearing of +56.
                    func_8006C008(c, m);
                    if(c.V0 == 0) {
                        c.V0 = mem.ReadU32(c.S1 + 56);
                        if(c.V0 == 0) {
                            c.A0 = 0x1;
                            c.RA = 0x80067BE8;
                            func_8006C574(c, m);
                            mem.WriteU32(c.S1 + 56, c.S0);
                            mem.WriteU32(c.S1 + 60, c.S0);
                            handled = true;
                        }
                    }
                }
                if(!handled) {
                    c.V0 = mem.ReadU32(c.S1 + 60);
                    bool pending = false;
                    // The short path (func_8006C574 with 1 only) is taken only when both +60 and
                    // +56 are nonzero; every other case commits.
                    if(c.V0 != 0) {
                        c.V0 = mem.ReadU32(c.S1 + 56);
                        pending = c.V0 != 0;
                    }
                    if(!pending) {
                        // Commit: +4 is zeroed and +12 copied into +8 before func_80067E7C runs on
                        // the same object, which reads +8 as its angle.
                        c.V0 = mem.ReadU32(c.S1 + 12);
                        c.A0 = c.S2;
                        mem.WriteU32(c.S1 + 4, 0);
                        mem.WriteU32(c.S1 + 8, c.V0);
                        c.RA = 0x80067C28;
                        func_80067E7C(c, m);
                        c.A0 = 0x1;
                        c.RA = 0x80067C30;
                        func_8006C574(c, m);
                        c.V0 = mem.ReadU32(c.S1);
                        c.At = 0x800B;
                        c.At <<= 16;
                        // Publishes the block's first word and the clamped index to two globals
                        // next to the table; the index is written as a raw halfword.
                        mem.WriteU32(c.At - 11864, c.V0);
                        c.V0 = mem.ReadU16(c.S2 + 12);
                        c.At = 0x800B;
                        c.At <<= 16;
                        mem.WriteU16(c.At - 11866, unchecked((ushort)c.V0));
                        c.V0 = 0x12;
                        // Sets +32 to 18 only after func_80067E7C has run, so that call compared
                        // the older +32 value.
                        mem.WriteU32(c.S1 + 32, c.V0);
                    } else {
                        c.A0 = 0x1;
                        c.RA = 0x80067C5C;
                        func_8006C574(c, m);
                    }
                    // +56 is cleared on both the commit and the short path.
                    mem.WriteU32(c.S1 + 56, 0);
                }
            } else {
                c.A0 = 0x2;
                c.RA = 0x80067C6C;
                func_8006C574(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 32;return;
        }
        /// <summary>
        /// Returns in V0 a signed 16-bit step built from the structure at A0: +4 is a base value
        /// whose sign gives direction, +8 a start angle, +12 a target angle and +28 a current
        /// angle, all in degrees on a 360 circle. When +4 is 0, the method copies +8 into +28 and
        /// returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80067C88(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A3 = c.A0;
            c.V0 = mem.ReadU32(c.A3 + 4);
            if(c.V0 == 0) {
                c.V1 = 0;
                c.V0 = mem.ReadU32(c.A3 + 8);
                mem.WriteU32(c.A3 + 28, c.V0);
            } else {
                c.V1 = 0;
                // T1 is the direction: +1 when +4 is zero or positive, -1 when negative. It later
                // sets the sign of the step.
                if((int)c.V0 >= 0) {
                    c.T1 = 1;
                } else {
                    c.T1 = 1;
                    c.T1 = 0xFFFFFFFF;
                }
                c.A1 = mem.ReadU32(c.A3 + 12);
                c.V1 = mem.ReadU32(c.A3 + 8);
                c.T0 = c.V1;
                c.V1 <<= 16;
                c.V1 = unchecked((uint)((int)c.V1 >> 16));
                c.V0 = c.A1 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                // Angles are compared as signed 16-bit values. Moving forward with the target
                // below the start, the target is moved up by 360. Moving backward with the start
                // below the target, the start is moved up by 360 instead.
                c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                bool wrapped = false;
                if(c.V0 == 0) {
                    c.A0 = c.A1;
                    c.V1 = c.T0 << 16;
                } else {
                    c.A0 = c.A1;
                    c.V0 = c.T1 << 16;
                    c.V1 = c.T0 << 16;
                    if((int)c.V0 > 0) {
                        c.A0 = c.A1 + 360;
                        wrapped = true;
                    }
                }
                if(!wrapped) {
                    c.V1 = unchecked((uint)((int)c.V1 >> 16));
                    c.V0 = c.A0 << 16;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    c.V1 = unchecked((uint)((int)c.V1 < (int)c.V0 ? 1 : 0));
                    if(c.V1 == 0) {
                        c.V0 = c.T1 << 16;
                    } else {
                        c.V0 = c.T1 << 16;
                        if((int)c.V0 < 0) {
                            c.T0 = c.T0 + 360;
                        }
                    }
                }
                // A2 becomes the distance left from the current angle (+28) to the target. When
                // the current angle lies on the far side of the wrap for the chosen direction, 360
                // is taken off one side before the absolute difference.
                c.V1 = mem.ReadU32(c.A3 + 28);
                c.V0 = c.A0 << 16;
                c.A1 = unchecked((uint)((int)c.V0 >> 16));
                c.V0 = unchecked((uint)((int)c.A1 < (int)c.V1 ? 1 : 0));
                bool spanDone = false;
                if(c.V0 == 0) {
                    c.V0 = c.T1 << 16;
                } else {
                    c.V0 = c.T1 << 16;
                    if((int)c.V0 <= 0) {
                        // This subtraction is discarded by the reload that follows, so with a
                        // non-positive direction and current above target the plain difference is
                        // used.
                        c.V1 = c.V1 - 360;
                        c.V1 = mem.ReadU32(c.A3 + 28);
                    } else {
                        c.V1 = c.V1 - 360;
                        c.V0 = c.A1 - c.V1;
                        if((int)c.V0 >= 0) {
                            c.A2 = c.A0 - c.V1;
                        } else {
                            c.A2 = c.A0 - c.V1;
                            c.A2 = c.V1 - c.A0;
                        }
                        spanDone = true;
                    }
                }
                if(!spanDone) {
                    c.V0 = c.A0 << 16;
                    c.A1 = unchecked((uint)((int)c.V0 >> 16));
                    c.V0 = unchecked((uint)((int)c.V1 < (int)c.A1 ? 1 : 0));
                    if(c.V0 == 0) {
                        c.V0 = c.T1 << 16;
                        c.V1 = mem.ReadU32(c.A3 + 28);
                        c.V0 = c.A0 << 16;
                    } else {
                        c.V0 = c.T1 << 16;
                        if((int)c.V0 >= 0) {
                            c.V0 = c.A0 << 16;
                        } else {
                            c.V0 = c.A0 << 16;
                            c.V0 = c.A1 - 360;
                            c.V0 = c.V0 - c.V1;
                            if((int)c.V0 < 0) {
                                c.V0 = c.A0 - 360;
                                c.A2 = c.V1 - c.V0;
                            } else {
                                c.V0 = c.A0 - 360;
                                c.A2 = c.V0 - c.V1;
                            }
                            spanDone = true;
                        }
                    }
                }
                if(!spanDone) {
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    c.V0 = c.V0 - c.V1;
                    if((int)c.V0 >= 0) {
                        c.A2 = c.A0 - c.V1;
                    } else {
                        c.A2 = c.A0 - c.V1;
                        c.A2 = c.V1 - c.A0;
                    }
                }
                // A1 becomes the total span |start - target| after the wrap adjustment above.
                c.V1 = c.T0 << 16;
                c.V1 = unchecked((uint)((int)c.V1 >> 16));
                c.V0 = c.A0 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V1 = c.V1 - c.V0;
                if((int)c.V1 >= 0) {
                    c.A1 = c.T0 - c.A0;
                } else {
                    c.A1 = c.T0 - c.A0;
                    c.A1 = c.A0 - c.T0;
                }
                c.V0 = c.A1 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V1 = c.A2 << 16;
                c.A0 = unchecked((uint)((int)c.V1 >> 16));
                // Adding the sign bit before the arithmetic shift halves A2 rounding toward zero,
                // so -7 gives -3 rather than -4.
                c.V1 = c.V1 >> 31;
                c.A0 = c.A0 + c.V1;
                c.A0 = unchecked((uint)((int)c.A0 >> 1));
                c.V0 = c.V0 - c.A0;
                if((int)c.V0 >= 0) {
                    c.V0 = c.A1 - c.A0;
                } else {
                    c.V0 = c.A1 - c.A0;
                    c.V0 = c.A0 - c.A1;
                }
                // A1 is now |span - remaining/2|. The next steps take |remaining/2 - A1|.
                c.A1 = c.V0;
                c.V0 = c.A2 << 16;
                c.V1 = unchecked((uint)((int)c.V0 >> 16));
                c.V0 = c.V0 >> 31;
                c.V1 = c.V1 + c.V0;
                c.V1 = unchecked((uint)((int)c.V1 >> 1));
                c.V0 = c.A1 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V0 = c.V1 - c.V0;
                if((int)c.V0 >= 0) {
                    c.V1 = c.V1 - c.A1;
                } else {
                    c.V1 = c.A1 - c.V1;
                }
                // Multiplying by 0x66666667, keeping the high word shifted right by 2 and
                // subtracting the sign divides by 10 toward zero. The quotient is then multiplied
                // by the direction T1.
                c.A0 = 0x6666;
                c.A0 <<= 16;
                c.A0 |= 0x6667;
                c.V1 <<= 16;
                c.V0 = unchecked((uint)((int)c.V1 >> 16));
                unchecked{ long res = (long)(int)c.V0 * (long)(int)c.A0; c.LO = (uint)res; c.HI = (uint)((ulong)(res) >> 32);}
                c.V1 = unchecked((uint)((int)c.V1 >> 31));
                c.T2 = c.HI;
                c.V0 = unchecked((uint)((int)c.T2 >> 2));
                c.V0 = c.V0 - c.V1;
                unchecked{ long res = (long)(int)c.T1 * (long)(int)c.V0; c.LO = (uint)res; c.HI = (uint)((ulong)(res) >> 32);}
                c.V1 = c.LO;
            }
            // Example with start 0, target 100, current 50 and +4 = 2: remaining 50, span 100,
            // |100-25| = 75, |25-75| = 50, 50/10 = 5. The result is 5+2 = 7.
            c.V0 = mem.ReadU32(c.A3 + 4);
            c.V0 = c.V1 + c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            return;
        }
        /// <summary>
        /// Places five consecutive 568-byte records, starting at the object in A0, at evenly spaced
        /// angles around a circle, using fields of the block at +3992. When the block's +32 equals
        /// the object's first word, the records sit at a fixed radius. Otherwise the radius grows
        /// on each call until it reaches a limit, which calls func_800689E8 and makes the two words
        /// equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80067E7C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x38;
            mem.WriteU32(c.SP + 40, c.S6);
            c.S6 = c.A0;
            mem.WriteU32(c.SP + 48, c.RA);
            mem.WriteU32(c.SP + 44, c.S7);
            mem.WriteU32(c.SP + 36, c.S5);
            mem.WriteU32(c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S4 = mem.ReadU32(c.S6 + 3992);
            c.V0 = mem.ReadU32(c.S4 + 8);
            c.A3 = 0;
            // Builds a 64-bit dividend equal to the signed low halfword of +8 times 2^32, and a
            // divisor of 360<<16. The quotient is therefore degrees times 65536/360; for 90 it
            // gives 16384.
            c.A2 = 0x1680000;
            c.V0 <<= 16;
            c.A0 = c.V0;
            c.A1 = unchecked((uint)((int)c.V0 >> 31));
            c.A1 <<= 16;
            c.V0 = c.A0 >> 16;
            c.A1 |= c.V0;
            c.A0 <<= 16;
            c.RA = 0x80067EDC;
            __divdi3(c, m);
            c.A1 = mem.ReadU16(c.S4 + 24);
            c.A2 = mem.ReadU32(c.S4 + 32);
            c.A0 = mem.ReadU32(c.S6);
            // S5 starts at 13107 and gains 13107 per record, so the five records are about a fifth
            // of a 65536-step turn apart.
            c.S5 = 0x3333;
            if(c.A2 == c.A0) {
                c.V0 = c.A1 + c.V0;
                c.S3 = 0;
                c.V0 <<= 16;
                // The base angle is the halfword at +24 plus the converted degrees, truncated to
                // signed 16 bits.
                c.S2 = unchecked((uint)((int)c.V0 >> 16));
                c.S1 = c.S6;
                while(true) {
                    Interrupts.Poll(c, m);
                    c.S0 = c.S5 << 16;
                    c.S0 = unchecked((uint)((int)c.S0 >> 16));
                    c.S0 = c.S0 + c.S2;
                    // The slot offset is sign-extended before the shift. Offsets 0xCCCC and 0xFFFF
                    // become -13108 and -1, and -13108 >> 4 is -820 because the arithmetic shift
                    // rounds down.
                    c.S0 = unchecked((uint)((int)c.S0 >> 4));
                    c.A0 = c.S0;
                    c.RA = 0x80067F1C;
                    rcos(c, m);
                    c.V0 <<= 4;
                    c.T0 = 0xD20000;
                    // The middle 32 bits of the 64-bit product give 210 * (rcos << 4). If rcos
                    // returns 4096, +32 receives 210<<16.
                    unchecked{ long res = (long)(int)c.T0 * (long)(int)c.V0; c.LO = (uint)res; c.HI = (uint)((ulong)(res) >> 32);}
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    c.A0 = c.S0;
                    mem.WriteU32(c.S1 + 32, c.V0);
                    // Every record gets the same constant at +36, so all five lie in one plane;
                    // +32 and +40 carry the cosine and sine parts.
                    c.V0 = 0xFFC20000;
                    mem.WriteU32(c.S1 + 36, c.V0);
                    c.RA = 0x80067F50;
                    rsin(c, m);
                    c.V0 <<= 4;
                    c.T0 = 0xD20000;
                    unchecked{ long res = (long)(int)c.T0 * (long)(int)c.V0; c.LO = (uint)res; c.HI = (uint)((ulong)(res) >> 32);}
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 <<= 16;
                    c.V0 = c.T4 + c.T5;
                    mem.WriteU32(c.S1 + 40, c.V0);
                    c.V0 = mem.ReadU32(c.S4);
                    // In the fixed-radius branch, every record except the one whose position
                    // equals the block's first word has its halfword at +86 cleared.
                    if(c.S3 == c.V0) {
                        c.S5 = c.S5 + 13107;
                    } else {
                        c.S5 = c.S5 + 13107;
                        mem.WriteU16(c.S1 + 86, (ushort)0);
                    }
                    c.S3 = c.S3 + 1;
                    c.V0 = unchecked((uint)((c.S3 < 5) ? 1 : 0));
                    if(c.V0 == 0) {
                        break;
                    }
                    c.S1 = c.S1 + 568;
                }
                c.S1 = c.S1 + 568;
            } else {
                c.V0 = c.A1 + c.V0;
                c.S3 = 0;
                c.V0 <<= 16;
                c.S7 = unchecked((uint)((int)c.V0 >> 16));
                c.S2 = c.S6;
                while(true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.S4);
                    bool nudged = false;
                    // The record matching the block's first word is moved by fixed offsets on +32,
                    // +36 and +40 instead of being placed. This happens only when +52 and the word
                    // at GP+460 are both zero.
                    if(c.S3 == c.V0) {
                        c.V0 = mem.ReadU32(c.S4 + 52);
                        if(c.V0 == 0) {
                            c.V0 = mem.ReadU32(c.GP + 460);
                            if(c.V0 != 0) {
                                c.V0 = 0x50000;
                            } else {
                                c.V0 = 0x50000;
                                c.V1 = mem.ReadU32(c.S2 + 32);
                                c.A0 = mem.ReadU32(c.S2 + 36);
                                c.A1 = mem.ReadU32(c.S2 + 40);
                                c.V1 = c.V1 + c.V0;
                                c.V0 = 0x70000;
                                c.A0 = c.A0 + c.V0;
                                c.V0 = 0x60000;
                                c.A1 = c.A1 + c.V0;
                                mem.WriteU32(c.S2 + 32, c.V1);
                                mem.WriteU32(c.S2 + 36, c.A0);
                                mem.WriteU32(c.S2 + 40, c.A1);
                                nudged = true;
                            }
                        }
                    }
                    if(!nudged) {
                        // Radius is 210 plus the block's +36 value, shifted into the upper
                        // halfword, so records move outward as +36 grows.
                        c.S0 = mem.ReadU32(c.S4 + 36);
                        c.S1 = c.S5 << 16;
                        c.S1 = unchecked((uint)((int)c.S1 >> 16));
                        c.S1 = c.S1 + c.S7;
                        c.S1 = unchecked((uint)((int)c.S1 >> 4));
                        c.A0 = c.S1;
                        c.S0 = c.S0 + 210;
                        c.S0 <<= 16;
                        c.RA = 0x80068034;
                        rcos(c, m);
                        c.V0 <<= 4;
                        unchecked{ long res = (long)(int)c.S0 * (long)(int)c.V0; c.LO = (uint)res; c.HI = (uint)((ulong)(res) >> 32);}
                        c.T4 = c.LO;
                        c.T5 = c.HI;
                        c.T4 = c.T4 >> 16;
                        c.T5 <<= 16;
                        c.V0 = c.T4 + c.T5;
                        mem.WriteU32(c.S2 + 32, c.V0);
                        c.V0 = 0xFFC20000;
                        mem.WriteU32(c.S2 + 36, c.V0);
                        c.S0 = mem.ReadU32(c.S4 + 36);
                        c.A0 = c.S1;
                        c.S0 = c.S0 + 210;
                        c.S0 <<= 16;
                        c.RA = 0x80068070;
                        rsin(c, m);
                        c.V0 <<= 4;
                        unchecked{ long res = (long)(int)c.S0 * (long)(int)c.V0; c.LO = (uint)res; c.HI = (uint)((ulong)(res) >> 32);}
                        c.T4 = c.LO;
                        c.T5 = c.HI;
                        c.T4 = c.T4 >> 16;
                        c.T5 <<= 16;
                        c.V0 = c.T4 + c.T5;
                        mem.WriteU32(c.S2 + 40, c.V0);
                    }
                    // S5 advances even for the moved record, so the other records keep their
                    // slots.
                    c.S5 = c.S5 + 13107;
                    c.S3 = c.S3 + 1;
                    c.V0 = unchecked((uint)((c.S3 < 5) ? 1 : 0));
                    if(c.V0 == 0) {
                        break;
                    }
                    c.S2 = c.S2 + 568;
                }
                c.S2 = c.S2 + 568;
                // +36 grows by three times +40, and +40 then grows by 1. Starting from both at
                // zero, +36 after call k is 3k(k-1)/2: 273 after call 14 and 315 after call 15.
                c.A0 = mem.ReadU32(c.S4 + 40);
                c.V1 = mem.ReadU32(c.S4 + 36);
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.S4 + 40);
                mem.WriteU32(c.S4 + 36, c.V1);
                c.V1 = mem.ReadU32(c.S4 + 36);
                c.V0 = c.V0 + 1;
                // The limit test uses the updated +36. At 300 or more, func_800689E8 runs, +48 is
                // set to 1, and the first word of A0 is set from +32. Unless other code changes
                // them, the next call then takes the fixed-radius branch.
                c.V1 = unchecked((uint)(((int)c.V1 < 300) ? 1 : 0));
                if(c.V1 != 0) {
                    mem.WriteU32(c.S4 + 40, c.V0);
                } else {
                    mem.WriteU32(c.S4 + 40, c.V0);
                    c.A0 = c.S6;
                    c.RA = 0x800680DC;
                    func_800689E8(c, m);
                    c.V1 = mem.ReadU32(c.S4 + 32);
                    c.V0 = 0x1;
                    mem.WriteU32(c.S4 + 48, c.V0);
                    mem.WriteU32(c.S6 + 0, c.V1);
                }
            }
            c.RA = mem.ReadU32(c.SP + 48);
            c.S7 = mem.ReadU32(c.SP + 44);
            c.S6 = mem.ReadU32(c.SP + 40);
            c.S5 = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 56;return;
        }
    }
}
