/*
 * Both routines take a pointer from func_8002B224 as a new record and fill its halfword fields
 * from a source record and a mode from 0 to 3. Each links the new record in front of the index
 * chain held in the source's first halfword, then passes the record to func_80013F88 and calls
 * func_80032440 with one argument divided by 60. func_80032BA0 places the new record's four
 * halfword pairs from absolute argument values, while func_80032DF8 derives them from the source
 * record's own pairs shifted by two arguments. Both keep the new record in the global word at
 * GP+0x464 between the allocation and the final calls. Both write nothing when their gate argument
 * or source pointer is zero.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Arguments are: A0, the source record; A1, stored less 0x8000 at +0x12; A2, the mode; A3,
        /// the base for the halfwords at +4, +0xC, +0x14 and +0x1C; and three stack words. The
        /// stack words are the base for +8, +0x10, +0x18 and +0x20, then a first and a second
        /// extent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80032BA0(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The frame is 0x30 bytes: S0 to S6 go to SP+0x10 to +0x28 and RA to +0x2C. The
            // epilogue restores them from the same slots, so these offsets must stay in step.
            c.SP = c.SP - 0x30;
            mem.WriteU32(c.SP + 0x24, c.S5);
            // The frame is already lowered by 0x30, so SP+0x40, +0x44 and +0x48 are the caller's
            // SP+0x10, +0x14 and +0x18. Under the MIPS convention, which reserves the first 16
            // bytes for A0 to A3, these are the fifth to seventh arguments.
            c.S5 = mem.ReadU32(c.SP + 0x44);
            mem.WriteU32(c.SP + 0x1C, c.S3);
            c.S3 = mem.ReadU32(c.SP + 0x40);
            mem.WriteU32(c.SP + 0x28, c.S6);
            c.S6 = mem.ReadU32(c.SP + 0x48);
            mem.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 0x20, c.S4);
            c.S4 = c.A1;
            mem.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = c.A2;
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A3;
            // S5, the sixth argument, gates the whole routine and is later divided by 60; if it is
            // zero, control goes straight to the epilogue.
            if (c.S5 == 0) {
                mem.WriteU32(c.SP + 0x2C, c.RA);
            } else {
                mem.WriteU32(c.SP + 0x2C, c.RA);
                if (c.S1 != 0) {
                    c.RA = 0x80032BF4;
                    // func_8002B224 is called with A0 still holding the source pointer. Its return
                    // is stored at GP+0x464 even when zero, and a zero return ends the routine
                    // with nothing else written.
                    func_8002B224(c, m);
                    c.A0 = c.V0;
                    mem.WriteU32(c.GP + 0x464, c.V0);
                    if (c.A0 == 0) {
                        c.V1 = 0xC4ED0000;
                    } else {
                        c.V1 = 0xC4ED0000;
                        c.V0 = 0x800A0000;
                        // The word at 0x800A148C is the base that the new record's address is
                        // measured from.
                        c.V0 = mem.ReadU32(c.V0 + 0x148C);
                        c.V1 = c.V1 | 0x4EC5;
                        c.V0 = c.A0 - c.V0;
                        {
                            // Multiplying the byte offset by 0xC4EC4EC5, the inverse of 13 modulo
                            // 2^32, and shifting the low word right by 2 gives offset/52 exactly
                            // whenever the offset is a multiple of 52. For an offset of 104, 104
                            // times the inverse is 8, and 8>>2 = 2.
                            var result = (long)(int)c.V0 * (long)(int)c.V1;
                            c.LO = (uint)result;
                            c.HI = (uint)(result >> 32);
                        }
                        // The source's first halfword is read before it is overwritten. The new
                        // record inherits the old head at +0, and the source then holds the new
                        // record's index, which inserts the record at the front of the chain.
                        c.V1 = mem.ReadU16(c.S1 + 0x0);
                        c.A2 = c.A0;
                        c.V0 = 0xFFFF8000;
                        // Adding 0xFFFF8000 and keeping 16 bits stores A1 minus 0x8000. For
                        // example, A1 = 0x9000 stores 0x1000, and A1 = 0x100 wraps to 0x8100.
                        c.V0 = c.S4 + c.V0;
                        mem.WriteU16(c.A0 + 0x12, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A0 + 0x0, (ushort)(c.V1 & 0xFFFF));
                        c.T0 = c.LO;
                        c.V0 = c.T0 >> 2;
                        mem.WriteU16(c.S1 + 0x0, (ushort)(c.V0 & 0xFFFF));
                        // This routine writes 0x181 at +0x2, while func_80032DF8 writes 0x180 at
                        // the same place.
                        c.V0 = 0x181;
                        mem.WriteU16(c.A2 + 0x2, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S1 + 0x1E);
                        // The halfword at source +0x1E is read zero-extended, so values below 7
                        // wrap: 5 becomes 0xFFFE after the 16-bit store. The lowered value goes to
                        // +0x6, +0xE, +0x16 and +0x1E, and the raw value goes to +0xA.
                        c.V0 = c.V0 - 7;
                        mem.WriteU16(c.A2 + 0x1E, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x16, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0xE, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x6, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S1 + 0x1E);
                        mem.WriteU16(c.A2 + 0xA, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = 0x1;
                        // Dispatch on A2: 1 leaves this block for the mode-1 writes, 0 goes to
                        // case_0, and 2 and 3 jump to their labels. Negative values, or any value
                        // above 3, skip to after_0 and leave the pairs, +0x26 and the flag byte
                        // unwritten.
                        if (c.S2 == c.V0) {
                            c.V0 = (uint)(((int)c.S2 < 2) ? 1 : 0);
                        } else {
                            c.V0 = (uint)(((int)c.S2 < 2) ? 1 : 0);
                            if (c.V0 != 0) {
                                if (c.S2 == 0) {
                                    // A1 is set to S0 plus the seventh argument on both the zero
                                    // path and the negative path, but only case_0 reads it.
                                    c.A1 = c.S0 + c.S6;
                                    goto case_0;
                                }
                                c.A1 = c.S0 + c.S6;
                                goto after_0;
                            }
                            c.V0 = 0x2;
                            if (c.S2 == c.V0) {
                                c.V0 = 0x3;
                                goto case_2;
                            }
                            c.V0 = 0x3;
                            if (c.S2 == c.V0) {
                                c.V0 = c.S0 + c.S5;
                                goto case_3;
                            }
                            c.V0 = c.S0 + c.S5;
                            goto after_0;
                        // Mode 0 stores S0 at +4/+0xC, S0 plus the seventh argument at
                        // +0x14/+0x1C, S3 at +0x10/+0x20 and S3 minus the sixth at +8/+0x18. With
                        // S0 = 100, S3 = 50, sixth = 20 and seventh = 30, this gives +4 = 100, +8
                        // = 30, +0x14 = 130 and +0x20 = 50.
                        case_0:
                            c.V1 = mem.ReadU8(c.A2 + 0x1B);
                            c.A0 = c.S3 - c.S5;
                            c.V0 = c.S0;
                            mem.WriteU16(c.A2 + 0xC, (ushort)(c.V0 & 0xFFFF));
                            mem.WriteU16(c.A2 + 0x4, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = c.S3;
                            mem.WriteU16(c.A2 + 0x20, (ushort)(c.V0 & 0xFFFF));
                            mem.WriteU16(c.A2 + 0x10, (ushort)(c.V0 & 0xFFFF));
                            // V0 = 0xFFFF8000 is the value set_flag stores at +0x26, where it
                            // becomes 0x8000.
                            c.V0 = 0xFFFF8000;
                            mem.WriteU16(c.A2 + 0x18, (ushort)(c.A0 & 0xFFFF));
                            mem.WriteU16(c.A2 + 0x8, (ushort)(c.A0 & 0xFFFF));
                            mem.WriteU16(c.A2 + 0x14, (ushort)(c.A1 & 0xFFFF));
                            mem.WriteU16(c.A2 + 0x1C, (ushort)(c.A1 & 0xFFFF));
                            goto set_flag;
                        }
                        // Mode 1 stores S0 minus the sixth argument at +4/+0x14, S0 at +0xC/+0x1C,
                        // S3 at +8/+0x10 and S3 minus the seventh at +0x18/+0x20; +0x26 becomes
                        // 0xC000.
                        c.V1 = mem.ReadU8(c.A2 + 0x1B);
                        c.V0 = c.S0 - c.S5;
                        c.A0 = c.S3 - c.S6;
                        mem.WriteU16(c.A2 + 0x14, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x4, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = c.S3;
                        mem.WriteU16(c.A2 + 0x10, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = c.S0;
                        mem.WriteU16(c.A2 + 0x1C, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0xC, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = 0xFFFFC000;
                        mem.WriteU16(c.A2 + 0x20, (ushort)(c.A0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x18, (ushort)(c.A0 & 0xFFFF));
                    // This tail is shared by modes 0 and 1: it stores the low half of V0 at +0x26
                    // and sets bit 0x10 at +0x1B. Modes 2 and 3 bypass it and leave that bit as it
                    // was.
                    set_flag:
                        mem.WriteU16(c.A2 + 0x26, (ushort)(c.V0 & 0xFFFF));
                        c.V1 = c.V1 | 0x10;
                        mem.WriteU8(c.A2 + 0x1B, (byte)(c.V1 & 0xFF));
                        goto after_0;
                    // Mode 2 stores S0 at +4/+0xC, S0 minus the seventh argument at +0x14/+0x1C,
                    // S3 plus the sixth at +8/+0x18 and S3 at +0x10/+0x20, and clears +0x26 to 0.
                    case_2:
                        c.V1 = c.S3 + c.S5;
                        c.A0 = c.S0 - c.S6;
                        c.V0 = c.S0;
                        mem.WriteU16(c.A2 + 0xC, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x4, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = c.S3;
                        mem.WriteU16(c.A2 + 0x18, (ushort)(c.V1 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x8, (ushort)(c.V1 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x20, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x10, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x1C, (ushort)(c.A0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x14, (ushort)(c.A0 & 0xFFFF));
                        mem.WriteU16(c.A2 + 0x26, (ushort)0);
                        goto after_0;
                    // Mode 3 writes through A0, which still equals A2, the new record. V0 arrives
                    // holding S0 plus the sixth argument for +4/+0x14, with S0 at +0xC/+0x1C, S3
                    // at +8/+0x10, S3 plus the seventh at +0x18/+0x20, and 0x4000 at +0x26.
                    case_3:
                        c.V1 = c.S3 + c.S6;
                        mem.WriteU16(c.A0 + 0x14, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A0 + 0x4, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = c.S3;
                        mem.WriteU16(c.A0 + 0x10, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A0 + 0x8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = c.S0;
                        mem.WriteU16(c.A0 + 0x1C, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A0 + 0xC, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = 0x4000;
                        mem.WriteU16(c.A0 + 0x20, (ushort)(c.V1 & 0xFFFF));
                        mem.WriteU16(c.A0 + 0x18, (ushort)(c.V1 & 0xFFFF));
                        mem.WriteU16(c.A0 + 0x26, (ushort)(c.V0 & 0xFFFF));
                    // Every mode reaches this point, including out-of-range ones. The new record
                    // is reloaded from GP+0x464 because A1 was reused, then passed as the second
                    // argument to func_80013F88, with 0 as the first.
                    after_0:
                        c.A1 = mem.ReadU32(c.GP + 0x464);
                        c.A0 = 0;
                        c.RA = 0x80032DA4;
                        func_80013F88(c, m);
                        // Multiplying by 0x88888889, adding S5 back to HI, shifting arithmetically
                        // by 5 and subtracting the sign word computes S5/60 truncated toward zero.
                        // For 150: HI is -70, -70 + 150 = 80, 80>>5 = 2, the sign word is 0, so
                        // the result is 2. For -150 the sign correction gives -2.
                        c.V0 = 0x88880000;
                        c.V0 = c.V0 | 0x8889;
                        {
                            var result = (long)(int)c.S5 * (long)(int)c.V0;
                            c.LO = (uint)result;
                            c.HI = (uint)(result >> 32);
                        }
                        // func_80032440 receives the quotient in A0 and 0 in A1.
                        c.A1 = 0;
                        c.V0 = (uint)((int)c.S5 >> 31);
                        c.T0 = c.HI;
                        c.A0 = c.T0 + c.S5;
                        c.A0 = (uint)((int)c.A0 >> 5);
                        c.A0 = c.A0 - c.V0;
                        c.RA = 0x80032DCC;
                        func_80032440(c, m);
                    }
                }
            }
            // Every path, including the early exits, ends here: RA and S0 to S6 are restored from
            // the prologue's slots and the 0x30-byte frame is released.
            c.RA = mem.ReadU32(c.SP + 0x2C);
            c.S6 = mem.ReadU32(c.SP + 0x28);
            c.S5 = mem.ReadU32(c.SP + 0x24);
            c.S4 = mem.ReadU32(c.SP + 0x20);
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x30;
        }

        /// <summary>
        /// This routine has the same shape as func_80032BA0 with fewer arguments. A0 is the source
        /// record, A1 is stored less 0x8000 at +0x12, A2 is the mode, A3 is the gate and later the
        /// dividend, and the fifth argument, from the caller's SP+0x10, is a second offset. Pairs
        /// are copied from the source's halfwords at +4 to +0x20 and shifted by A3 or by the fifth
        /// argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80032DF8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The frame is 0x28 bytes, with S0 to S4 at SP+0x10 to +0x20 and RA at +0x24, so
            // SP+0x38 is the caller's SP+0x10.
            c.SP = c.SP - 0x28;
            mem.WriteU32(c.SP + 0x1C, c.S3);
            c.S3 = mem.ReadU32(c.SP + 0x38);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 0x20, c.S4);
            c.S4 = c.A1;
            mem.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = c.A2;
            mem.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = c.A3;
            // If A3 is zero or the source is null, control skips to the epilogue with nothing
            // written.
            if (c.S2 == 0) {
                mem.WriteU32(c.SP + 0x24, c.RA);
            } else {
                mem.WriteU32(c.SP + 0x24, c.RA);
                if (c.S0 != 0) {
                    c.RA = 0x80032E3C;
                    // The allocation, the store at GP+0x464 and the index computation match
                    // func_80032BA0, but the new record is kept in A1 instead of A2.
                    func_8002B224(c, m);
                    c.A0 = c.V0;
                    mem.WriteU32(c.GP + 0x464, c.V0);
                    if (c.A0 == 0) {
                        c.V1 = 0xC4ED0000;
                    } else {
                        c.V1 = 0xC4ED0000;
                        c.V0 = 0x800A0000;
                        c.V0 = mem.ReadU32(c.V0 + 0x148C);
                        c.V1 = c.V1 | 0x4EC5;
                        c.V0 = c.A0 - c.V0;
                        {
                            var result = (long)(int)c.V0 * (long)(int)c.V1;
                            c.LO = (uint)result;
                            c.HI = (uint)(result >> 32);
                        }
                        c.V1 = mem.ReadU16(c.S0 + 0x0);
                        c.A1 = c.A0;
                        c.V0 = 0xFFFF8000;
                        c.V0 = c.S4 + c.V0;
                        mem.WriteU16(c.A0 + 0x12, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A0 + 0x0, (ushort)(c.V1 & 0xFFFF));
                        c.T0 = c.LO;
                        c.V0 = c.T0 >> 2;
                        // The source's +0 now holds the new record's index, after first handing
                        // its old value to the new record's +0.
                        mem.WriteU16(c.S0 + 0x0, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = 0x180;
                        mem.WriteU16(c.A1 + 0x2, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x1E);
                        c.V0 = c.V0 - 7;
                        mem.WriteU16(c.A1 + 0x1E, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A1 + 0x16, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A1 + 0xE, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A1 + 0x6, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x1E);
                        mem.WriteU16(c.A1 + 0xA, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = 0x1;
                        // Dispatch on A2: 1 goes to the mode-1 block, 0 falls through to the
                        // mode-0 writes after this if, and 2 and 3 jump to their labels. Negative
                        // values, or values above 3, go to after_0 with no pair written.
                        if (c.S1 == c.V0) {
                            c.V0 = (uint)(((int)c.S1 < 2) ? 1 : 0);
                        } else {
                            c.V0 = (uint)(((int)c.S1 < 2) ? 1 : 0);
                            if (c.V0 != 0) {
                                if (c.S1 != 0) {
                                    goto after_0;
                                }
                            } else {
                                c.V0 = 0x2;
                                if (c.S1 == c.V0) {
                                    c.V0 = 0x3;
                                    goto case_2;
                                }
                                c.V0 = 0x3;
                                if (c.S1 != c.V0) {
                                    goto after_0;
                                }
                                goto case_3;
                            }
                            // Mode 0: +4 and +0xC take source +0x14 less the fifth argument, +8
                            // takes source +0x18 less A3, and +0x10 takes source +0x18 unchanged.
                            // With source +0x14 = 200, +0x18 = 80, fifth = 10 and A3 = 5, this
                            // gives +4 = 190, +8 = 75 and +0x10 = 80.
                            c.V0 = mem.ReadU16(c.S0 + 0x14);
                            c.V0 = c.V0 - c.S3;
                            mem.WriteU16(c.A1 + 0x4, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = mem.ReadU16(c.S0 + 0x18);
                            c.V0 = c.V0 - c.S2;
                            mem.WriteU16(c.A1 + 0x8, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = mem.ReadU16(c.S0 + 0x14);
                            c.V0 = c.V0 - c.S3;
                            mem.WriteU16(c.A1 + 0xC, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = mem.ReadU16(c.S0 + 0x18);
                            mem.WriteU16(c.A1 + 0x10, (ushort)(c.V0 & 0xFFFF));
                            // +0x14 and +0x1C copy source +0x1C, and +0x18 is source +0x20 less
                            // A3. Values are zero-extended halfwords cut to 16 bits on store, so 3
                            // minus 5 stores 0xFFFE.
                            c.V0 = mem.ReadU16(c.S0 + 0x1C);
                            mem.WriteU16(c.A1 + 0x14, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = mem.ReadU16(c.S0 + 0x20);
                            c.V0 = c.V0 - c.S2;
                            mem.WriteU16(c.A1 + 0x18, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = mem.ReadU16(c.S0 + 0x1C);
                            mem.WriteU16(c.A1 + 0x1C, (ushort)(c.V0 & 0xFFFF));
                            // A0 carries source +0x20 into set_flag for +0x20, V0 carries the flag
                            // byte, and V1 = 0xFFFF8000 becomes 0x8000 at +0x26.
                            c.A0 = mem.ReadU16(c.S0 + 0x20);
                            c.V0 = mem.ReadU8(c.A1 + 0x1B);
                            c.V1 = 0xFFFF8000;
                            goto set_flag;
                        }
                        // Mode 1: +4 is source +4 less A3 and +0xC is source +4; +8 and +0x10 are
                        // source +8 plus the fifth argument; +0x14 is source +0x14 less A3 and
                        // +0x1C is source +0x14; +0x18 and +0x20 copy source +0x18; +0x26 becomes
                        // 0xC000.
                        c.V0 = mem.ReadU16(c.S0 + 0x4);
                        c.V0 = c.V0 - c.S2;
                        mem.WriteU16(c.A1 + 0x4, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x8);
                        c.V0 = c.V0 + c.S3;
                        mem.WriteU16(c.A1 + 0x8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x4);
                        mem.WriteU16(c.A1 + 0xC, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x8);
                        c.V0 = c.V0 + c.S3;
                        mem.WriteU16(c.A1 + 0x10, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x14);
                        c.V0 = c.V0 - c.S2;
                        mem.WriteU16(c.A1 + 0x14, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x18);
                        mem.WriteU16(c.A1 + 0x18, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x14);
                        mem.WriteU16(c.A1 + 0x1C, (ushort)(c.V0 & 0xFFFF));
                        c.A0 = mem.ReadU16(c.S0 + 0x18);
                        c.V0 = mem.ReadU8(c.A1 + 0x1B);
                        c.V1 = 0xFFFFC000;
                    // This tail is shared by modes 0 and 1: it stores +0x26, sets bit 0x10 at
                    // +0x1B while keeping that byte's other bits, and writes the +0x20 value held
                    // in A0. A0 is reset before the calls below.
                    set_flag:
                        mem.WriteU16(c.A1 + 0x26, (ushort)(c.V1 & 0xFFFF));
                        c.V0 = c.V0 | 0x10;
                        mem.WriteU8(c.A1 + 0x1B, (byte)(c.V0 & 0xFF));
                        mem.WriteU16(c.A1 + 0x20, (ushort)(c.A0 & 0xFFFF));
                        goto after_0;
                    // Mode 2: +4 and +0xC are source +0xC plus the fifth argument; +8 is source
                    // +0x10 plus A3 and +0x10 is source +0x10; +0x14 and +0x1C copy source +4;
                    // +0x18 is source +8 plus A3 and +0x20 is source +8. +0x26 is 0, and the flag
                    // bit is not touched.
                    case_2:
                        c.V0 = mem.ReadU16(c.S0 + 0xC);
                        c.V0 = c.V0 + c.S3;
                        mem.WriteU16(c.A1 + 0x4, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x10);
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.A1 + 0x8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0xC);
                        c.V0 = c.V0 + c.S3;
                        mem.WriteU16(c.A1 + 0xC, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x10);
                        mem.WriteU16(c.A1 + 0x10, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x4);
                        mem.WriteU16(c.A1 + 0x14, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x8);
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.A1 + 0x18, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x4);
                        mem.WriteU16(c.A1 + 0x1C, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x8);
                        mem.WriteU16(c.A1 + 0x26, (ushort)0);
                        mem.WriteU16(c.A1 + 0x20, (ushort)(c.V0 & 0xFFFF));
                        goto after_0;
                    // Mode 3 writes through A0, which equals A1. +4 is source +0x1C plus A3 and
                    // +0xC is source +0x1C; +8 and +0x10 are source +0x20 less the fifth argument;
                    // +0x14 is source +0xC plus A3 and +0x1C is source +0xC; +0x18 and +0x20 copy
                    // source +0x10; +0x26 is 0x4000.
                    case_3:
                        c.V0 = mem.ReadU16(c.S0 + 0x1C);
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.A0 + 0x4, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x20);
                        c.V0 = c.V0 - c.S3;
                        mem.WriteU16(c.A0 + 0x8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x1C);
                        mem.WriteU16(c.A0 + 0xC, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x20);
                        c.V0 = c.V0 - c.S3;
                        mem.WriteU16(c.A0 + 0x10, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0xC);
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.A0 + 0x14, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0x10);
                        mem.WriteU16(c.A0 + 0x18, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU16(c.S0 + 0xC);
                        mem.WriteU16(c.A0 + 0x1C, (ushort)(c.V0 & 0xFFFF));
                        c.V1 = mem.ReadU16(c.S0 + 0x10);
                        c.V0 = 0x4000;
                        mem.WriteU16(c.A0 + 0x26, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.A0 + 0x20, (ushort)(c.V1 & 0xFFFF));
                    // Every mode ends here. func_80013F88 gets 0 and the new record reloaded from
                    // GP+0x464.
                    after_0:
                        c.A1 = mem.ReadU32(c.GP + 0x464);
                        c.A0 = 0;
                        c.RA = 0x800330E0;
                        func_80013F88(c, m);
                        // The same multiply-and-shift as in func_80032BA0 gives A3/60 truncated
                        // toward zero for func_80032440, with 0 in A1. For example, A3 = 59 gives
                        // 0 and A3 = 120 gives 2.
                        c.V0 = 0x88880000;
                        c.V0 = c.V0 | 0x8889;
                        {
                            var result = (long)(int)c.S2 * (long)(int)c.V0;
                            c.LO = (uint)result;
                            c.HI = (uint)(result >> 32);
                        }
                        c.A1 = 0;
                        c.V0 = (uint)((int)c.S2 >> 31);
                        c.T0 = c.HI;
                        c.A0 = c.T0 + c.S2;
                        c.A0 = (uint)((int)c.A0 >> 5);
                        c.A0 = c.A0 - c.V0;
                        c.RA = 0x80033108;
                        func_80032440(c, m);
                    }
                }
            }
            // The epilogue restores RA and S0 to S4 and releases the 0x28-byte frame; S5 and S6
            // are never touched in this routine.
            c.RA = mem.ReadU32(c.SP + 0x24);
            c.S4 = mem.ReadU32(c.SP + 0x20);
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x28;
        }
    }
}
