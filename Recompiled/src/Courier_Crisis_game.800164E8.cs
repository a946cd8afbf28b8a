/*
 * Builds drawing slots for the object whose pointer arrives in A1. A direction sector from 0 to 7
 * picks one of eight byte lists in a data block reached through the object, and the list is walked
 * until a 0xFF byte. Each entry that passes func_80024384 and func_8005A20C fills the next free
 * 40-byte slot of a buffer picked by the global index word at 0x800A17E8. The slot gets corner
 * positions from a global structure, a GTE depth-cued colour and texture words and UV corners
 * built from the entry. When func_80024384's result is below a global threshold the slot is split
 * into four quarter slots; the slots go to func_80075E58, and the buffer's counter in the table at
 * 0x800A18E0 is then advanced. The value returned by func_80021C20 at entry is kept until exit,
 * where PopMatrix runs only if it was nonzero.
 */
namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800164E8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast to PSMemory means any other IMemory implementation throws
            // InvalidCastException here, before any register or memory is touched.
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            // Opens a 104-byte frame: SP+64..SP+100 hold the saved registers, and SP+16..SP+56
            // hold locals such as the GTE colour result, the flag word, the parked arguments and
            // saved pointers.
            c.SP = c.SP - 104;
            a.WriteU32(c.SP + 84, c.S5);
            // S5 keeps the object pointer from A1 for the whole call, so every later S5+n read is
            // a field of that object.
            c.S5 = c.A1;
            a.WriteU32(c.SP + 100, c.RA);
            a.WriteU32(c.SP + 96, c.FP);
            a.WriteU32(c.SP + 92, c.S7);
            a.WriteU32(c.SP + 88, c.S6);
            a.WriteU32(c.SP + 80, c.S4);
            a.WriteU32(c.SP + 76, c.S3);
            a.WriteU32(c.SP + 72, c.S2);
            a.WriteU32(c.SP + 68, c.S1);
            a.WriteU32(c.SP + 64, c.S0);
            // A0 and A3 are parked at SP+32 and SP+40 because the calls below overwrite the
            // argument registers; both are read back before each func_80024384 call.
            a.WriteU32(c.SP + 32, c.A0);
            a.WriteU32(c.SP + 40, c.A3);
            // Chained lookup: the byte at offset 10 of the record pointed to by S5+44 indexes a
            // table of word pointers at 0x80097720, and the word at offset 60 of the chosen entry
            // becomes the base of a data block.
            c.V0 = a.ReadU32(c.S5 + 44);
            c.V0 = a.ReadU8(c.V0 + 10);
            c.V0 = c.V0 << 2;
            c.At = 0x80090000;
            c.At += c.V0;
            c.V1 = a.ReadU32(c.At + 30496);
            c.A1 = a.ReadU16(c.S5 + 26);
            c.V0 = (uint)(short)a.ReadU16(c.S5 + 34);
            c.V1 = a.ReadU32(c.V1 + 60);
            c.A0 = a.ReadU32(c.SP + 40);
            // FP keeps the low 12 bits of S5+26 for the rest of the call; it picks the base
            // 0x800AE340 + FP*4 that every func_80075E58 call receives.
            c.FP = c.A1 & 0xFFF;
            c.V0 = c.V0 - 1;
            // S6 = block base + signed S5+34 - 1, so a field value of 1 starts right at the base.
            // From S6, offsets 0..14 hold eight signed halfword list offsets and offset 20 starts
            // a table of entry pointers.
            c.S6 = c.V1 + c.V0;
            c.RA = 0x80016560;
            // func_80021C20 gets the fourth argument and the raw S5+26 halfword. Its return value
            // is saved at SP+48 and read again only at exit, to decide whether PopMatrix runs.
            func_80021C20(c, m);
            c.V1 = (uint)(short)a.ReadU16(c.S5 + 4);
            c.A0 = (uint)(short)a.ReadU16(c.S5 + 28);
            // S7 is the list index and starts at all-ones (-1), so the first increment makes it
            // read byte 0.
            c.S7 = uint.MaxValue;
            a.WriteU32(c.SP + 48, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S5 + 8);
            c.A1 = (uint)(short)a.ReadU16(c.S5 + 32);
            // Averages the signed halfwords at S5+4 and S5+28, rounding toward zero: adding the
            // sign bit before the arithmetic shift turns -3 into (-3 + 1) >> 1 = -1, not -2. The
            // result goes into the high 16 bits so it can be subtracted from the global word at
            // 0x800EB98C.
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 >> 31;
            c.V1 = c.V1 + c.A0;
            c.V1 = (uint)((int)c.V1 >> 1);
            c.A2 = c.V1 << 16;
            // Same rounded average for S5+8 and S5+32, shifted into the high half in A3 for use
            // against the global at 0x800EB994.
            c.V0 = c.V0 + c.A1;
            c.A0 = c.V0 >> 31;
            c.V1 = a.ReadU16(c.S5 + 38);
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V1 = c.V1 & 0xFFF;
            // Only the low 12 bits of S5+38 choose the path. Zero lets func_80025C64 supply the
            // sector; any other value computes it from a direction below. Both paths use the top 3
            // bits of the halfword.
            if (c.V1 != 0) {
                c.A3 = c.V0 << 16;
            } else {
                c.A3 = c.V0 << 16;
                c.A0 = 0x800F0000;
                c.A0 = a.ReadU32(c.A0 - 18036);
                c.A1 = 0x800F0000;
                c.A1 = a.ReadU32(c.A1 - 18028);
                c.RA = 0x800165C4;
                // func_80025C64 gets the two globals in A0/A1 and the averaged pair in A2/A3. The
                // top 3 bits of S5+38 are subtracted from its result, and only the low 3 bits
                // survive the & 7 at L_80016A74, so any difference wraps into 0..7.
                func_80025C64(c, m);
                c.V1 = a.ReadU16(c.S5 + 38);
                c.V1 = c.V1 >> 13;
                c.A0 = c.V0 - c.V1;
                goto L_80016A74;
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 18036);
            c.V1 = 0x800F0000;
            c.V1 = a.ReadU32(c.V1 - 18028);
            c.S3 = 0;
            // S4 and S0 are the signed differences between each global and its averaged
            // coordinate. S4 also keeps its sign for the half-range correction applied after
            // catan.
            c.S4 = c.V0 - c.A2;
            c.S1 = c.S4;
            // If either difference is zero, no division takes place and the ratio is left as 0
            // through the V0 = 0 below.
            if (c.S4 == 0) {
                c.S0 = c.V1 - c.A3;
            } else {
                c.S0 = c.V1 - c.A3;
                if (c.S0 != 0) {
                    // Both differences are made positive, and S3 records whether exactly one of
                    // them was negative; S3 later sets the quotient's sign. Example: S0 = -5 and
                    // S4 = 7 give S3 = 1, while both negative give 1 ^ 1 = 0.
                    if ((int)c.S0 < 0) {
                        c.S0 = uint.MaxValue - c.S0 + 1;
                        c.S3 = 1;
                    }
                    if ((int)c.S4 < 0) {
                        c.S1 = uint.MaxValue - c.S4 + 1;
                        c.S3 = c.S3 ^ 1;
                    }
                    c.A0 = c.S1;
                    c.RA = 0x8001662C;
                    // The two Lzc results, S2 for S1 and V0 for S0, drive a scaled division. S0 is
                    // shifted left by its own result, and S1 is shifted left by S2-16, or right by
                    // 16-S2 when S2 is below 16. A0 = S2 - V0 keeps the exponent difference to
                    // undo after dividing.
                    Lzc(c, m);
                    c.A0 = c.S0;
                    c.S2 = c.V0;
                    c.RA = 0x80016638;
                    Lzc(c, m);
                    c.S0 = c.S0 << ((int)c.V0 & 0x1F);
                    c.A0 = c.S2 - c.V0;
                    c.V0 = c.S2 - 16;
                    if ((int)c.V0 < 0) {
                        c.V0 = 16;
                        c.V0 = c.V0 - c.S2;
                        c.S1 = c.S1 >> ((int)c.V0 & 0x1F);
                    } else {
                        c.S1 = c.S1 << ((int)c.V0 & 0x1F);
                    }
                    // If the shift leaves S1 at zero, the ratio falls back to 0 instead of
                    // dividing.
                    if (c.S1 != 0) {
                        goto L_80016B48;
                    }
                }
            }
            c.V0 = 0;
            goto L_80016BA0;
        L_80016B48:
            if (c.S1 != 0) {
                // LO and HI receive the unsigned quotient and remainder; only the quotient in LO
                // is used, as a magnitude that A0 rescales next.
                c.LO = c.S0 / c.S1;
                c.HI = c.S0 % c.S1;
            }
            if (c.S1 == 0) {
                Bios.Break(c, m);
            }
            c.V1 = c.LO;
            // Rescales the quotient by the exponent difference: a positive A0 shifts left by A0,
            // and zero or negative shifts right by -A0, which is a shift by 0 when A0 is 0.
            if ((int)c.A0 <= 0) {
                c.V0 = uint.MaxValue - c.A0 + 1;
            } else {
                c.V0 = uint.MaxValue - c.A0 + 1;
                c.V1 = c.V1 << ((int)c.A0 & 0x1F);
                goto L_80016B94;
            }
            c.V1 = c.V1 >> ((int)c.V0 & 0x1F);
        L_80016B94:
            if (c.S3 == 0) {
                c.V0 = c.V1;
            } else {
                c.V0 = c.V1;
                c.V1 = uint.MaxValue - c.V1 + 1;
                c.V0 = c.V1;
            }
        L_80016BA0:
            c.A0 = (uint)((int)c.V0 >> 4);
            c.RA = 0x800166B0;
            catan(c, m);
            c.V0 = c.V0 << 4;
            c.V1 = 0x4000;
            // The angle is taken from 0x4000, and 0x8000 is added when the S4 difference is
            // negative, which moves it into the opposite half of the 0..0xFFFF range.
            c.V1 = c.V1 - c.V0;
            if ((int)c.S4 >= 0) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.V0 = 0x8000;
                c.A0 = c.V1 + c.V0;
            }
            // Subtracting the object's S5+38 halfword makes the direction relative to the object.
            c.V0 = a.ReadU16(c.S5 + 38);
            c.A0 = c.A0 - c.V0;
            // The 16-bit mask wraps the relative angle, adding 0x1000 centres each 0x2000-wide
            // sector, and >> 13 yields 0..8. Example: 0xF800 + 0x1000 = 0x10800, and >> 13 gives
            // 8, which the & 7 below folds to 0. So angles just under 0x10000 share sector 0 with
            // angles just over 0.
            c.V0 = c.A0 & 0xFFFF;
            c.V0 = c.V0 + 0x1000;
            c.A0 = c.V0 >> 13;
        L_80016A74:
            c.T8 = c.S6 + 20;
            // S4 = 0x800A18E0, a table of signed halfword slot counters indexed by the global word
            // at 0x800A17E8.
            c.S4 = 0x800A0000;
            c.S4 = c.S4 + 6368;
            // The sector picks one of the eight signed halfword offsets at S6+0..S6+14, and S6 is
            // advanced by it to the start of a byte list.
            c.V0 = c.A0 & 0x7;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.S6;
            a.WriteU32(c.SP + 56, c.T8);
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            // S3 = 0x800AE340 + FP*4 is the base that, plus 4100 times the global index, is passed
            // as A0 to func_80075E58.
            c.V1 = c.FP << 2;
            c.V0 = 0x800B0000;
            c.V0 = c.V0 - 7360;
            c.S3 = c.V1 + c.V0;
            c.S6 = c.S6 + c.A0;
            // Each list byte indexes the word table saved at SP+56 to get an entry pointer in S1,
            // and a byte of 0xFF ends the list and the whole call. The outer loop advances S7
            // after a slot is built, while the inner loop advances it itself for skipped entries.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.S7 = c.S7 + 1;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = c.S6 + c.S7;
                    c.V1 = a.ReadU8(c.V0);
                    c.V0 = 0xFF;
                    if (c.V1 == c.V0) {
                        c.V0 = c.V1 << 2;
                        goto L_80016F90;
                    }
                    c.V0 = c.V1 << 2;
                    c.T8 = a.ReadU32(c.SP + 56);
                    c.A0 = a.ReadU32(c.SP + 40);
                    c.V0 = c.V0 + c.T8;
                    // The word at SP+24 is 1 when the first argument (SP+32) is 0 and 0 otherwise.
                    // Its address is passed together with SP+120, and both words are read back
                    // after the call.
                    c.T8 = a.ReadU32(c.SP + 32);
                    c.S1 = a.ReadU32(c.V0);
                    c.A2 = c.SP + 24;
                    // SP+120 is 16 bytes into the caller's frame (104 + 16), the stack slot that
                    // holds a fifth argument; its value later feeds GTE register 8.
                    c.A3 = c.SP + 120;
                    if (c.T8 >= 1) {
                        c.V0 = 0;
                    } else {
                        c.V0 = 1;
                    }
                    c.A1 = c.S1;
                    a.WriteU32(c.SP + 24, c.V0);
                    c.RA = 0x8001675C;
                    func_80024384(c, m);
                    // A result of zero or less skips the entry. A positive result stays in S2 and
                    // is compared later with the global threshold that decides subdivision.
                    c.S2 = c.V0;
                    if ((int)c.S2 <= 0) {
                        c.S7 = c.S7 + 1;
                    } else {
                        c.S7 = c.S7 + 1;
                        c.V0 = a.ReadU32(c.SP + 24);
                        // When the flag word read back from SP+24 is negative, the entry is kept
                        // only if bit 0x8 of its halfword at +26 is set; a non-negative flag keeps
                        // it with no further test.
                        if ((int)c.V0 >= 0) {
                            c.S7 = c.S7 - 1;
                        } else {
                            c.S7 = c.S7 - 1;
                            c.V0 = a.ReadU16(c.S1 + 26);
                            c.V0 = c.V0 & 0x8;
                            if (c.V0 == 0) {
                                c.S7 = c.S7 + 1;
                                continue;
                            }
                            c.S7 = c.S7 + 1;
                            c.S7 = c.S7 - 1;
                        }
                        // Picks the slot: the counter for the current global index gives n, and
                        // the slot is buffer_base + n*40, where buffer_base is the word at
                        // 0x800A0F90 + index*4. Example: n = 3 puts the slot at base + 120.
                        c.V1 = 0x800A0000;
                        c.V1 = a.ReadU32(c.V1 + 6120);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.S4;
                        c.A0 = (uint)(short)a.ReadU16(c.V0);
                        c.V1 = c.V1 << 2;
                        c.At = 0x800A0000;
                        c.At = c.At + c.V1;
                        c.A1 = a.ReadU32(c.At + 3984);
                        c.V1 = a.ReadU16(c.S1 + 26);
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 3;
                        c.S0 = c.A1 + c.V0;
                        // Bits 0xC0 of the entry's +26 halfword choose the header bytes. Exactly
                        // 0x40 writes 5 and 0x28 into slot bytes 3 and 7; any other value writes 9
                        // and 0x2C.
                        c.V1 = c.V1 & 0xC0;
                        c.V0 = 0x40;
                        if (c.V1 != c.V0) {
                            c.V0 = 5;
                        } else {
                            c.V0 = 5;
                            a.WriteU8(c.S0 + 3, (byte)c.V0);
                            c.V0 = 0x28;
                            goto L_80016DC8;
                        }
                        c.V0 = 9;
                        a.WriteU8(c.S0 + 3, (byte)c.V0);
                        c.V0 = 0x2C;
                    L_80016DC8:
                        a.WriteU8(c.S0 + 7, (byte)c.V0);
                        // The inner loop is left only when both 0xC0 bits are clear and
                        // func_8005A20C returns nonzero. Any other entry keeps its header bytes in
                        // the slot, but the counter does not move, so the next accepted entry
                        // writes into the same slot.
                        c.V0 = a.ReadU16(c.S1 + 26);
                        c.V0 = c.V0 & 0xC0;
                        if (c.V0 != 0) {
                            c.S7 = c.S7 + 1;
                        } else {
                            c.S7 = c.S7 + 1;
                            c.S7 = c.S7 - 1;
                            c.A0 = c.S1;
                            c.RA = 0x80016818;
                            // func_8005A20C receives the entry pointer in A0; a zero return skips
                            // the entry.
                            func_8005A20C(c, m);
                            if (c.V0 != 0) {
                                break;
                            }
                            c.S7 = c.S7 + 1;
                        }
                    }
                }
                c.S7 = c.S7 + 1;
                c.S7 = c.S7 - 1;
                // Corner positions do not come from the entry. Eight halfwords at +96..+110 of the
                // structure pointed to by the word at 0x800A0D98 go to slot offsets 8/10, 16/18,
                // 24/26 and 32/34, the four coordinate pairs that subdivision averages later.
                c.V1 = 0x800A0000;
                c.V1 = a.ReadU32(c.V1 + 3480);
                c.V0 = a.ReadU16(c.V1 + 96);
                a.WriteU16(c.S0 + 8, (ushort)c.V0);
                c.V0 = a.ReadU16(c.V1 + 98);
                a.WriteU16(c.S0 + 10, (ushort)c.V0);
                c.V0 = a.ReadU16(c.V1 + 100);
                a.WriteU16(c.S0 + 16, (ushort)c.V0);
                c.V0 = a.ReadU16(c.V1 + 102);
                a.WriteU16(c.S0 + 18, (ushort)c.V0);
                c.V0 = a.ReadU16(c.V1 + 104);
                a.WriteU16(c.S0 + 24, (ushort)c.V0);
                c.V0 = a.ReadU16(c.V1 + 106);
                a.WriteU16(c.S0 + 26, (ushort)c.V0);
                c.V0 = a.ReadU16(c.V1 + 108);
                a.WriteU16(c.S0 + 32, (ushort)c.V0);
                c.V0 = a.ReadU16(c.V1 + 110);
                a.WriteU16(c.S0 + 34, (ushort)c.V0);
                // Texture inputs from the entry: T4 is bits 10..15 of +50 shifted right by 4, and
                // A3 is its low 4 bits. T1 = A3*32 becomes the base V in T0. T2 and T3 are the
                // bytes at +18 and +19 minus one, the spans added to the base U and V.
                c.A0 = a.ReadU16(c.S1 + 50);
                c.V1 = a.ReadU8(c.S1 + 19);
                c.A2 = a.ReadU16(c.S1 + 48);
                c.V0 = c.A0 & 0xFC00;
                c.T4 = c.V0 >> 4;
                c.A3 = c.A0 & 0xF;
                c.V0 = a.ReadU8(c.S1 + 18);
                c.T1 = c.A3 << 5;
                c.T3 = c.V1 - 1;
                c.A1 = c.A2 << 16;
                c.V1 = (uint)((int)c.A1 >> 16);
                c.T2 = c.V0 - 1;
                c.V0 = uint.MaxValue;
                // A halfword of -1 at +48 selects an encoding that derives slot+14 from the +50
                // halfword. Any other value derives slot+14 from +48 itself, or from the fourth
                // argument's +36 halfword for objects whose S5+2 bits 0xF80 equal 0x480.
                if (c.V1 != c.V0) {
                    c.T0 = c.T1 & 0xFFFF;
                } else {
                    c.T0 = c.T1 & 0xFFFF;
                    c.V1 = c.A0 & 0xFFFF;
                    // With h the high byte and l the low nibble of +50, h of 32 or more together
                    // with l of 7 or more uses (value >> 7) + 0xFFC0 and (l - 7) * 64. Every other
                    // case falls through to the +50 reread below, which overwrites these
                    // registers.
                    c.V0 = c.V1 >> 8;
                    if (c.V0 < 32) {
                        c.V0 = 1;
                    } else {
                        c.V0 = 0;
                    }
                    if (c.V0 != 0) {
                        if (c.A3 < 7) {
                            c.V0 = 1;
                        } else {
                            c.V0 = 0;
                        }
                    } else {
                        if (c.A3 < 7) {
                            c.V0 = 1;
                        } else {
                            c.V0 = 0;
                        }
                        if (c.V0 != 0) {
                            c.V1 = c.V1 >> 7;
                        } else {
                            c.V1 = c.V1 >> 7;
                            c.V0 = 0xFFC0;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = c.A3 - 7;
                            c.V0 = c.V0 << 6;
                            goto L_80016FE0;
                        }
                    }
                    // With h and l now the high and low bytes of +50, h of 24 or more gives h + 32
                    // and l * 32, and a smaller h gives h + 0xFFEC and l * 4. The two parts are
                    // added at L_80016FE0.
                    c.A1 = a.ReadU16(c.S1 + 50);
                    c.A0 = c.A1 >> 8;
                    if (c.A0 < 24) {
                        c.V0 = 1;
                    } else {
                        c.V0 = 0;
                    }
                    if (c.V0 == 0) {
                        c.V1 = 0xFFEC;
                    } else {
                        c.V1 = 0xFFEC;
                        c.V1 = c.A0 + c.V1;
                        c.V0 = c.A1 & 0xFF;
                        c.V0 = c.V0 << 2;
                        goto L_80016FE0;
                    }
                    c.V1 = c.A0 + 32;
                    c.V0 = c.A1 & 0xFF;
                    c.V0 = c.V0 << 5;
                L_80016FE0:
                    c.V0 = c.V1 + c.V0;
                    c.V1 = c.V0 & 0x3F8;
                    c.V1 = c.V1 << 3;
                    c.V1 = c.V1 + 11776;
                    c.V0 = c.V0 & 0x7;
                    c.V0 = c.V0 | 0x18;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU16(c.S0 + 14, (ushort)c.V1);
                    // Slot+22 combines bit 8 of T1, moved to bit 4, with bits 6..9 of T4, moved to
                    // bits 0..3. This path leaves bit 0x80 clear, unlike the L_80017100 path.
                    c.V1 = c.T1 & 0x100;
                    c.V1 = c.V1 >> 4;
                    c.V0 = c.T4 & 0x3C0;
                    c.V0 = c.V0 >> 6;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU16(c.S0 + 22, (ushort)c.V1);
                    c.V0 = a.ReadU16(c.S1 + 50);
                    c.V0 = c.V0 & 0x380;
                    // Base U here is bits 7..9 of +50 shifted right by 2, so it steps in 32s; the
                    // other encoding shifts by 3 and steps in 16s.
                    c.A1 = c.V0 >> 2;
                    goto L_800170FC;
                }
                // Objects whose S5+2 bits 0xF80 equal 0x480 use the halfword at +36 of the fourth
                // argument instead of the entry's +48; both sources are packed the same way.
                c.V0 = a.ReadU16(c.S5 + 2);
                c.V1 = 0x480;
                c.V0 = c.V0 & 0xF80;
                if (c.V0 != c.V1) {
                    c.V0 = (uint)((int)c.A1 >> 25);
                } else {
                    c.V0 = (uint)((int)c.A1 >> 25);
                    c.T8 = a.ReadU32(c.SP + 40);
                    c.V1 = a.ReadU16(c.T8 + 36);
                    c.A0 = 0x1FF;
                    // Packing: (0x1FF - bits 9..13) * 64, ORed with ((bit 8 + bits 6..7 + 512) >>
                    // 4) & 0x3F. Example: 0x0240 gives 0x1FE << 6 = 0x7F80 and (0x40 + 512) >> 4 =
                    // 0x24, so the result is 0x7FA4.
                    c.V0 = c.V1 >> 9;
                    c.V0 = c.V0 & 0x1F;
                    c.A0 = c.A0 - c.V0;
                    c.A0 = c.A0 << 6;
                    c.V0 = c.V1 & 0x100;
                    c.V1 = c.V1 & 0xC0;
                    c.V1 = c.V1 + 512;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    c.V0 = c.V0 & 0x3F;
                    c.A0 = c.A0 | c.V0;
                    goto L_80017100;
                }
                // A1 held +48 << 16, so the arithmetic >> 25 above yields bits 9..15, and & 0x1F
                // keeps bits 9..13, the same field the 0x480 path takes with >> 9.
                c.V0 = c.V0 & 0x1F;
                c.A0 = 0x1FF;
                c.A0 = c.A0 - c.V0;
                c.A0 = c.A0 << 6;
                c.V1 = c.A2 & 0x100;
                c.V0 = c.A2 & 0xC0;
                c.V0 = c.V0 + 512;
                c.V1 = c.V1 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 4);
                c.V1 = c.V1 & 0x3F;
                c.A0 = c.A0 | c.V1;
            L_80017100:
                a.WriteU16(c.S0 + 14, (ushort)c.A0);
                c.V0 = c.T1 & 0x100;
                c.V0 = c.V0 >> 4;
                c.V1 = c.T4 & 0x3C0;
                c.V1 = c.V1 >> 6;
                // This encoding sets bit 0x80 of slot+22 as well as the two fields that the other
                // path stores.
                c.V1 = c.V1 | 0x80;
                c.V0 = c.V0 | c.V1;
                a.WriteU16(c.S0 + 22, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S1 + 50);
                c.V0 = c.V0 & 0x380;
                c.A1 = c.V0 >> 3;
            L_800170FC:
                c.T8 = 0x800A0000;
                c.T8 = c.T8 + 3460;
                c.T4 = c.T8;
                uint _gte_reg = a.ReadU32(c.T4);
                RecompOne.Runtime.Gte.Write(6, _gte_reg);
                c.T8 = a.ReadU32(c.SP + 120);
                c.T4 = c.T8;
                RecompOne.Runtime.Gte.Write(8, c.T4);
                RecompOne.Runtime.Gte.Dpcs(12, false);
                c.V0 = c.SP + 16;
                c.T4 = c.V0;
                _gte_reg = RecompOne.Runtime.Gte.Read(22);
                a.WriteU32(c.T4, _gte_reg);
                // The colour bytes are halved only when bit 0x10 of S5+27 is set and S5+2 bits
                // 0xF80 are not 0x480; in every other case they are copied unchanged to slot bytes
                // 4..6.
                c.V0 = a.ReadU8(c.S5 + 27);
                c.V0 = c.V0 & 0x10;
                if (c.V0 == 0) {
                    c.V1 = 0x480;
                } else {
                    c.V1 = 0x480;
                    c.V0 = a.ReadU16(c.S5 + 2);
                    c.V0 = c.V0 & 0xF80;
                    if (c.V0 != c.V1) {
                        c.V0 = a.ReadU8(c.SP + 16);
                        c.V0 = c.V0 >> 1;
                        a.WriteU8(c.S0 + 4, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 17);
                        c.V0 = c.V0 >> 1;
                        a.WriteU8(c.S0 + 5, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 18);
                        c.V0 = c.V0 >> 1;
                        goto L_800172D0;
                    }
                }
                c.V0 = a.ReadU8(c.SP + 16);
                a.WriteU8(c.S0 + 4, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 17);
                a.WriteU8(c.S0 + 5, (byte)c.V0);
                c.V0 = a.ReadU8(c.SP + 18);
            L_800172D0:
                a.WriteU8(c.S0 + 6, (byte)c.V0);
                c.V0 = a.ReadU8(c.S0 + 7);
                c.V0 = c.V0 & 0xFC;
                a.WriteU8(c.S0 + 7, (byte)c.V0);
                c.V0 = a.ReadU16(c.S1 + 26);
                // Bits 0x30 of the entry's +26 halfword lay out the UV corners at slot bytes
                // 12/13, 20/21, 28/29 and 36/37 from the base (A1, T0) and far edge (A1+T2,
                // T0+T3). 0 keeps the natural order, 0x10 swaps U, 0x20 swaps V and 0x30 swaps
                // both. Example: A1 = 64, T2 = 15, T0 = 32, T3 = 31 with 0x10 gives U 79, 64, 79,
                // 64 and V 32, 32, 63, 63.
                c.V1 = c.V0 & 0x30;
                c.V0 = 0x10;
                if (c.V1 == c.V0) {
                    if ((int)c.V1 < 17) {
                        c.V0 = 1;
                    } else {
                        c.V0 = 0;
                    }
                } else {
                    if ((int)c.V1 < 17) {
                        c.V0 = 1;
                    } else {
                        c.V0 = 0;
                    }
                    if (c.V0 != 0) {
                        c.V0 = 32;
                    } else {
                        c.V0 = 32;
                        if (c.V1 == c.V0) {
                            c.V0 = 48;
                            goto L_800173E8;
                        }
                        c.V0 = 48;
                        if (c.V1 == c.V0) {
                            c.A0 = c.A1 + c.T2;
                            goto L_800173D8;
                        }
                        c.A0 = c.A1 + c.T2;
                    }
                    c.V1 = c.A1 + c.T2;
                    c.V0 = c.T0 + c.T3;
                    // Each UV is stored as a byte, so a sum over 255 keeps only its low 8 bits;
                    // for example, 240 + 31 stores 15.
                    a.WriteU8(c.S0 + 12, (byte)c.A1);
                    a.WriteU8(c.S0 + 13, (byte)c.T0);
                    a.WriteU8(c.S0 + 20, (byte)c.V1);
                    a.WriteU8(c.S0 + 21, (byte)c.T0);
                    a.WriteU8(c.S0 + 28, (byte)c.A1);
                    goto L_800173F0;
                }
                c.V0 = c.A1 + c.T2;
                c.V1 = c.A1;
                a.WriteU8(c.S0 + 12, (byte)c.V0);
                a.WriteU8(c.S0 + 28, (byte)c.V0);
                c.V0 = c.T0 + c.T3;
                a.WriteU8(c.S0 + 13, (byte)c.T0);
                a.WriteU8(c.S0 + 20, (byte)c.V1);
                a.WriteU8(c.S0 + 21, (byte)c.T0);
                goto L_800173F0;
            L_800173E8:
                c.V0 = c.T0 + c.T3;
                c.V1 = c.A1 + c.T2;
                a.WriteU8(c.S0 + 13, (byte)c.V0);
                a.WriteU8(c.S0 + 21, (byte)c.V0);
                c.V0 = c.T0;
                a.WriteU8(c.S0 + 12, (byte)c.A1);
                a.WriteU8(c.S0 + 20, (byte)c.V1);
                a.WriteU8(c.S0 + 28, (byte)c.A1);
                goto L_800173F0;
            L_800173D8:
                c.V0 = c.T0 + c.T3;
                c.V1 = c.A1;
                a.WriteU8(c.S0 + 13, (byte)c.V0);
                a.WriteU8(c.S0 + 21, (byte)c.V0);
                c.V0 = c.T0;
                a.WriteU8(c.S0 + 12, (byte)c.A0);
                a.WriteU8(c.S0 + 20, (byte)c.V1);
                a.WriteU8(c.S0 + 28, (byte)c.A0);
            L_800173F0:
                a.WriteU8(c.S0 + 29, (byte)c.V0);
                a.WriteU8(c.S0 + 36, (byte)c.V1);
                a.WriteU8(c.S0 + 37, (byte)c.V0);
                // The threshold is the word at 0x800A0D80 divided by 32, rounding toward zero; 31
                // is added first when it is negative, so -33 gives -1. A func_80024384 result
                // below the threshold splits the slot into four.
                c.V0 = 0x800A0000;
                c.V0 = a.ReadU32(c.V0 + 3456);
                if ((int)c.V0 < 0) {
                    c.V0 = c.V0 + 31;
                }
                c.V0 = (uint)((int)c.V0 >> 5);
                if ((int)c.S2 < (int)c.V0) {
                    c.V0 = 1;
                } else {
                    c.V0 = 0;
                }
                if (c.V0 == 0) {
                    c.A1 = c.S0;
                } else {
                    // Subdivision takes the three slots right after the current one, at n*40 + 40,
                    // + 80 and + 120 from the buffer base, with n still the counter before any
                    // increment. Example: n = 10 keeps the original at base+400 and puts the
                    // copies at base+440, +480 and +520.
                    c.A1 = c.S0;
                    c.A0 = 0x800A0000;
                    c.A0 = a.ReadU32(c.A0 + 6120);
                    c.A3 = c.A1;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.S4;
                    c.V0 = (uint)(short)a.ReadU16(c.V0);
                    c.T1 = c.A1 + 40;
                    c.A0 = c.A0 << 2;
                    c.At = 0x800A0000;
                    c.At = c.At + c.A0;
                    c.A0 = a.ReadU32(c.At + 3984);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 3;
                    c.V0 = c.V1 + 40;
                    c.S0 = c.A0 + c.V0;
                    c.T0 = c.S0;
                    c.V0 = c.V1 + 80;
                    c.S1 = c.A0 + c.V0;
                    c.A2 = c.S1;
                    c.V1 = c.V1 + 120;
                    c.S2 = c.A0 + c.V1;
                    c.A0 = c.S2;
                    // Copies the 40-byte slot into all three new slots 8 bytes per pass and stops
                    // when the source pointer reaches slot+40, which takes exactly five passes.
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.A3);
                        c.V1 = a.ReadU32(c.A3 + 4);
                        a.WriteU32(c.T0, c.V0);
                        a.WriteU32(c.A2, c.V0);
                        a.WriteU32(c.A0, c.V0);
                        a.WriteU32(c.T0 + 4, c.V1);
                        a.WriteU32(c.A2 + 4, c.V1);
                        a.WriteU32(c.A0 + 4, c.V1);
                        c.A3 = c.A3 + 8;
                        if (c.A3 >= c.T1) {
                            c.V0 = 0;
                        } else {
                            c.V0 = 1;
                        }
                        if (c.V0 == 0) {
                            c.T0 = c.T0 + 8;
                            break;
                        }
                        c.T0 = c.T0 + 8;
                        c.A2 = c.A2 + 8;
                        c.A0 = c.A0 + 8;
                    }
                    // Each new corner is the rounded-toward-zero average of two corners, which
                    // turns the slot into a 2 by 2 grid. The original keeps corner 0, S0 keeps
                    // corner 1, S1 keeps corner 2 and S2 keeps corner 3, and each edge midpoint is
                    // written to both slots that share it.
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 16);
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 32);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.S0 + 32, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 18);
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 34);
                    c.A0 = a.ReadU16(c.S0 + 32);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.S0 + 34, (ushort)c.V0);
                    a.WriteU16(c.S2 + 16, (ushort)c.A0);
                    c.V0 = a.ReadU16(c.S0 + 34);
                    a.WriteU16(c.S2 + 18, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 32);
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 24);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.S1 + 32, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 34);
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 26);
                    c.A0 = a.ReadU16(c.S1 + 32);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.S1 + 34, (ushort)c.V0);
                    a.WriteU16(c.S2 + 24, (ushort)c.A0);
                    c.V0 = a.ReadU16(c.S1 + 34);
                    a.WriteU16(c.S2 + 26, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 8);
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 16);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.S0 + 8, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 10);
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 18);
                    c.A0 = a.ReadU16(c.S0 + 8);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.S0 + 10, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 8);
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 24);
                    // The original's corners 1 to 3 are overwritten only after every average that
                    // needs their old values has been taken; moving these writes earlier would
                    // average corners that have already been moved.
                    a.WriteU16(c.A1 + 16, (ushort)c.A0);
                    c.A0 = a.ReadU16(c.S0 + 10);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.A1 + 18, (ushort)c.A0);
                    a.WriteU16(c.S1 + 8, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 10);
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 26);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.S1 + 10, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.S1 + 8);
                    a.WriteU16(c.A1 + 24, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.S1 + 10);
                    a.WriteU16(c.A1 + 26, (ushort)c.V0);
                    // The centre is built from averages already stored: +32 from the midpoints now
                    // at the original's +24 and S2+16, and +34 from those at the original's +18
                    // and S2+26. It is then copied to S0, S1 and S2.
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 24);
                    c.V1 = (uint)(short)a.ReadU16(c.S2 + 16);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.A1 + 32, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 18);
                    c.V1 = (uint)(short)a.ReadU16(c.S2 + 26);
                    c.A0 = a.ReadU16(c.A1 + 32);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 >> 31;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.A1 + 34, (ushort)c.V0);
                    a.WriteU16(c.S0 + 24, (ushort)c.A0);
                    c.V0 = a.ReadU16(c.A1 + 34);
                    a.WriteU16(c.S0 + 26, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.A1 + 32);
                    a.WriteU16(c.S1 + 16, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.A1 + 34);
                    a.WriteU16(c.S1 + 18, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.A1 + 32);
                    a.WriteU16(c.S2 + 8, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.A1 + 34);
                    a.WriteU16(c.S2 + 10, (ushort)c.V0);
                    // UV bytes are split the same way but with a plain (a + b) >> 1, because bytes
                    // are never negative; for example, U values 64 and 79 give 71.
                    c.V0 = a.ReadU8(c.A1 + 20);
                    c.V1 = a.ReadU8(c.A1 + 36);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU8(c.S0 + 36, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 21);
                    c.V1 = a.ReadU8(c.A1 + 37);
                    c.A0 = a.ReadU8(c.S0 + 36);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU8(c.S0 + 37, (byte)c.V0);
                    a.WriteU8(c.S2 + 20, (byte)c.A0);
                    c.V0 = a.ReadU8(c.S0 + 37);
                    a.WriteU8(c.S2 + 21, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 36);
                    c.V1 = a.ReadU8(c.A1 + 28);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU8(c.S1 + 36, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 37);
                    c.V1 = a.ReadU8(c.A1 + 29);
                    c.A0 = a.ReadU8(c.S1 + 36);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU8(c.S1 + 37, (byte)c.V0);
                    a.WriteU8(c.S2 + 28, (byte)c.A0);
                    c.V0 = a.ReadU8(c.S1 + 37);
                    a.WriteU8(c.S2 + 29, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 12);
                    c.V1 = a.ReadU8(c.A1 + 20);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU8(c.S0 + 12, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 13);
                    c.V1 = a.ReadU8(c.A1 + 21);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU8(c.S0 + 13, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 12);
                    c.V1 = a.ReadU8(c.A1 + 28);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU8(c.S1 + 12, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 13);
                    c.V1 = a.ReadU8(c.A1 + 29);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU8(c.S1 + 13, (byte)c.V0);
                    c.V0 = a.ReadU8(c.S0 + 12);
                    a.WriteU8(c.A1 + 20, (byte)c.V0);
                    c.V0 = a.ReadU8(c.S0 + 13);
                    a.WriteU8(c.A1 + 21, (byte)c.V0);
                    c.V0 = a.ReadU8(c.S1 + 12);
                    a.WriteU8(c.A1 + 28, (byte)c.V0);
                    c.V0 = a.ReadU8(c.S1 + 13);
                    a.WriteU8(c.A1 + 29, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 28);
                    c.V1 = a.ReadU8(c.S2 + 20);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU8(c.A1 + 36, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 21);
                    c.V1 = a.ReadU8(c.S2 + 29);
                    c.A0 = a.ReadU8(c.A1 + 36);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU8(c.A1 + 37, (byte)c.V0);
                    a.WriteU8(c.S0 + 28, (byte)c.A0);
                    c.V0 = a.ReadU8(c.A1 + 37);
                    a.WriteU8(c.S0 + 29, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 36);
                    a.WriteU8(c.S1 + 20, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 37);
                    a.WriteU8(c.S1 + 21, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 36);
                    a.WriteU8(c.S2 + 12, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A1 + 37);
                    a.WriteU8(c.S2 + 13, (byte)c.V0);
                    // Each func_80075E58 call gets A0 = S3 + index*4100 (index << 10, plus index,
                    // then << 2) and one slot in A1: the original first, then S0, S1 and S2.
                    c.V0 = 0x800A0000;
                    c.V0 = a.ReadU32(c.V0 + 6120);
                    c.A0 = c.V0 << 10;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.S3;
                    c.RA = 0x80016FD0;
                    func_80075E58(c, m);
                    c.V0 = 0x800A0000;
                    c.V0 = a.ReadU32(c.V0 + 6120);
                    c.A1 = c.S0;
                    c.A0 = c.V0 << 10;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.S3;
                    c.RA = 0x80016FF0;
                    func_80075E58(c, m);
                    c.V0 = 0x800A0000;
                    c.V0 = a.ReadU32(c.V0 + 6120);
                    c.A1 = c.S1;
                    c.A0 = c.V0 << 10;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.S3;
                    c.RA = 0x80017010;
                    func_80075E58(c, m);
                    c.V0 = 0x800A0000;
                    c.V0 = a.ReadU32(c.V0 + 6120);
                    c.A1 = c.S2;
                    c.A0 = c.V0 << 10;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.S3;
                    c.RA = 0x80017030;
                    func_80075E58(c, m);
                    // Three is added here and one more at L_80017EAC, so the counter moves past
                    // all four slots, for example from 10 to 14; the unsplit path adds only the
                    // one.
                    c.V1 = 0x800A0000;
                    c.V1 = a.ReadU32(c.V1 + 6120);
                    c.V1 = c.V1 << 1;
                    c.V1 = c.V1 + c.S4;
                    c.V0 = a.ReadU16(c.V1);
                    c.V0 = c.V0 + 3;
                    a.WriteU16(c.V1, (ushort)c.V0);
                    goto L_80017EAC;
                }
                // Unsplit entry: the slot is passed once, with A0 built by the same formula and A1
                // still holding the slot from above.
                c.V0 = 0x800A0000;
                c.V0 = a.ReadU32(c.V0 + 6120);
                c.A0 = c.V0 << 10;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.S3;
                c.RA = 0x80017078;
                func_80075E58(c, m);
            L_80017EAC:
                c.V1 = 0x800A0000;
                c.V1 = a.ReadU32(c.V1 + 6120);
                c.V1 = c.V1 << 1;
                c.V1 = c.V1 + c.S4;
                c.V0 = a.ReadU16(c.V1);
                c.V0 = c.V0 + 1;
                a.WriteU16(c.V1, (ushort)c.V0);
            }
        L_80016F90:
            c.T8 = a.ReadU32(c.SP + 48);
            if (c.T8 != 0) {
                c.RA = 0x800170B8;
                PopMatrix(c, m);
            }
            // Restores RA, FP and S0..S7 from the frame and releases the 104 bytes, so the caller
            // gets back the register values it had on entry.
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
}
