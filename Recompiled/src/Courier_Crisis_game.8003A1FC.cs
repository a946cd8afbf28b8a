/*
 * Advances or starts a multi-frame move for the object whose pointer arrives in A0. It keeps the
 * move's state in the object: a flags word at 88, a signed countdown byte at 34, a per-step
 * halfword at 32 and a direction byte at 36. While bit 0x2000 is set and the countdown is
 * positive, each call decrements the countdown and passes the step, shifted to 16.16, as the third
 * or fourth argument of func_8003CBF4. When no move is active, a positive func_8003E698 result
 * leads to reading two table entries reached through the A2 record; from them a distance is
 * computed, split into 20 steps, and 0x2000 is set. V0 returns 1 when func_8003C960 runs or a move
 * is armed, and 0 when the call is rejected.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Arguments arrive in registers and the stack. A0 is the object and moves to S1. A1 and A2
        /// are records kept in S2 and S0, and A3 is a limit kept in S5. Two more words are read
        /// from the caller's stack area at SP+96 and SP+100, which lies above this 80-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003A1FC(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // The saved S0-S6 and RA at offsets 48-76 are restored from the same slots at
            // L_Return, so every exit passes through there.
            c.SP -= 80u;
            a.WriteU32((uint)(c.SP + 52), c.S1);
            c.S1 = c.A0;
            a.WriteU32((uint)(c.SP + 56), c.S2);
            c.S2 = c.A1;
            a.WriteU32((uint)(c.SP + 48), c.S0);
            c.S0 = c.A2;
            a.WriteU32((uint)(c.SP + 76), c.RA);
            a.WriteU32((uint)(c.SP + 72), c.S6);
            a.WriteU32((uint)(c.SP + 68), c.S5);
            a.WriteU32((uint)(c.SP + 64), c.S4);
            a.WriteU32((uint)(c.SP + 60), c.S3);
            c.V1 = a.ReadU32((uint)(c.S1 + 88));
            // These are the fifth and sixth arguments. S6 is only handed on to func_8003C960 at
            // L_CallFinish, and A0 here is only tested for zero.
            c.S6 = a.ReadU32((uint)(c.SP + 96));
            c.A0 = a.ReadU32((uint)(c.SP + 100));
            // Any of flag bits 0x2, 0x4 or 0x8 (mask 14) skips the whole body and returns 0.
            c.V0 = c.V1 & 14u;
            if (c.V0 != 0u) {
                c.S5 = c.A3;
            } else {
                c.S5 = c.A3;
                c.V0 = c.V1 & 16384u;
                if (c.V0 != 0u) {
                    // With 0x4000 set and a nonzero sixth argument, no stepping is done.
                    // L_CallAdjustC calls func_8003E7A4 with 0 and 6553, then func_8003C960, and
                    // returns 1.
                    if (c.A0 == 0u) {
                        c.A0 = c.S1;
                    } else {
                        c.A0 = c.S1;
                        c.A1 = 0u;
                        c.A2 = 6553u;
                        goto L_CallAdjustC;
                    }
                    // With 0x4000 set but 0x2000 clear, control drops to the func_8003CEE8 call
                    // below. That call gets the halfwords at A1+28 and A1+32 and the constant 20;
                    // the path then sets 0x2000 and returns 1.
                    c.V0 = c.V1 & 8192u;
                    if (c.V0 == 0u) {
                        c.S4 = 0u;
                    } else {
                        c.S4 = 0u;
                        c.S3 = 0u;
                        c.A0 = c.S1;
                        // S0 is overwritten with func_8003E218's result, so the A2 record pointer
                        // it held is not used again on this path.
                        c.RA = 0x8003A27Cu; func_8003E218(c, m);
                        c.A0 = c.S1;
                        c.A1 = 262144u;
                        c.A2 = 3276u;
                        c.S0 = c.V0;
                        c.RA = 0x8003A290u; func_8003E7A4(c, m);
                        // Both arms round S0 to an integer (add 0x8000, arithmetic shift right 16)
                        // and compare n*120+180 against the limit in S5. For example, S0 = 0x28000
                        // rounds to 3, and 3*120+180 = 540.
                        if ((int)c.S0 <= 0) {
                            c.V1 = 32768u;
                        } else {
                            c.V1 = 32768u;
                            c.V1 = c.S0 + c.V1;
                            c.V1 = (uint)((int)c.V1 >> 16);
                            // V1*16 - V1 gives V1*15, and the shift by 3 makes it V1*120.
                            c.V0 = c.V1 << 4;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V0 = c.V0 + 180u;
                            c.V0 = (uint)((int)c.V0 < (int)c.S5 ? 1 : 0);
                            // When the threshold is not below S5, no step is taken. func_8003E7A4
                            // gets 0 and 3276, and func_8003CBF4 gets zero for both step
                            // arguments.
                            if (c.V0 == 0u) {
                                c.V0 = 1u;
                                goto L_ArgZero;
                            }
                            c.V0 = 1u;
                            // The direction byte chooses which argument receives the step. Values
                            // 0 and 2 go to L_StepS3Counter (third argument of func_8003CBF4), and
                            // 1 and 3 go to L_StepS4Counter (fourth argument). Any other value
                            // steps nothing but still calls func_8003E7A4 with 65536 and 3276.
                            c.V1 = a.ReadU8((uint)(c.S1 + 36));
                            if (c.V1 == c.V0) {
                                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                            } else {
                                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    if (c.V1 == 0u) {
                                        goto L_StepS3Counter;
                                    }
                                    c.A0 = c.S1;
                                    goto L_Arg65536;
                                }
                                c.V0 = 2u;
                                if (c.V1 == c.V0) {
                                    c.V0 = 3u;
                                } else {
                                    c.V0 = 3u;
                                    if (c.V1 == c.V0) {
                                        goto L_StepS4Counter;
                                    }
                                    c.A0 = c.S1;
                                    goto L_Arg65536;
                                }
                                L_StepS3Counter: ;
                                // The countdown is read as a signed byte. When it is positive it
                                // is decremented, and the signed step halfword at 32 moves into
                                // the high 16 bits, so a step of 12 becomes 0xC0000. At zero or
                                // below, the move ends at L_ClearMoveFlags.
                                c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.S1 + 34));
                                if ((int)c.V0 <= 0) {
                                    c.A0 = c.V0;
                                    goto L_ClearMoveFlags;
                                }
                                c.A0 = c.V0;
                                c.V1 = (uint)(short)a.ReadU16((uint)(c.S1 + 32));
                                c.V0 = c.A0 - 1u;
                                a.WriteU8((uint)(c.S1 + 34), (byte)c.V0);
                                c.S3 = c.V1 << 16;
                                goto L_ArgSelf;
                            }
                            L_StepS4Counter: ;
                            // Same as L_StepS3Counter, but the step goes to S4; a spent countdown
                            // falls through to L_ClearMoveFlags.
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.S1 + 34));
                            if ((int)c.V0 <= 0) {
                                c.A0 = c.V0;
                            } else {
                                c.A0 = c.V0;
                                c.V1 = (uint)(short)a.ReadU16((uint)(c.S1 + 32));
                                c.V0 = c.A0 - 1u;
                                a.WriteU8((uint)(c.S1 + 34), (byte)c.V0);
                                c.S4 = c.V1 << 16;
                                goto L_ArgSelf;
                            }
                            L_ClearMoveFlags: ;
                            // Ends the move by clearing both 0x2000 and 0x4000 (masks 0xFFFFDFFF
                            // and 0xFFFFBFFF). This frame still calls func_8003CBF4, with both
                            // steps zero.
                            c.V0 = a.ReadU32((uint)(c.S1 + 88));
                            c.V1 = 4294959103u;
                            c.V0 = c.V0 & c.V1;
                            c.V1 = 4294950911u;
                            c.V0 = c.V0 & c.V1;
                            a.WriteU32((uint)(c.S1 + 88), c.V0);
                            L_ArgSelf: ;
                            c.A0 = c.S1;
                            L_Arg65536: ;
                            c.A1 = 65536u;
                            goto L_Arg3276;
                        }
                        // The S0 <= 0 arm joins here with V1 = 0x8000. When its threshold is below
                        // S5, func_8003E7A4 gets 65536 and 2621 and no direction step is taken.
                        c.V1 = c.S0 + c.V1;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.V0 = c.V1 << 4;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + 180u;
                        c.V0 = (uint)((int)c.V0 < (int)c.S5 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.A0 = c.S1;
                        } else {
                            c.A0 = c.S1;
                            c.A1 = 65536u;
                            c.A2 = 2621u;
                            goto L_CallAdjust;
                        }
                        L_ArgZero: ;
                        c.A0 = c.S1;
                        c.A1 = 0u;
                        L_Arg3276: ;
                        c.A2 = 3276u;
                        L_CallAdjust: ;
                        // This is the shared tail of the upper 0x2000 paths. It calls
                        // func_8003E7A4 with the chosen pair, then func_8003CBF4 with the object,
                        // the A1 record and the steps in S3 and S4, then func_8003C960 with the
                        // fifth argument.
                        c.RA = 0x8003A3B0u; func_8003E7A4(c, m);
                        c.A0 = c.S1;
                        c.A1 = c.S2;
                        c.A2 = c.S3;
                        c.A3 = c.S4;
                        c.RA = 0x8003A3C4u; func_8003CBF4(c, m);
                        c.A0 = c.S1;
                        goto L_CallFinish;
                    }
                    c.A1 = (uint)(short)a.ReadU16((uint)(c.S2 + 28));
                    c.A2 = (uint)(short)a.ReadU16((uint)(c.S2 + 32));
                    c.A0 = c.S1;
                    c.A3 = 20u;
                    c.RA = 0x8003A3E0u; func_8003CEE8(c, m);
                    goto L_SetBusyFlag;
                }
                // With 0x4000 clear, a zero sixth argument returns 0 without touching the object.
                if (c.A0 == 0u) {
                    c.V0 = c.V1 & 8192u;
                    goto L_ReturnZero;
                }
                c.V0 = c.V1 & 8192u;
                // With 0x2000 set, the same direction dispatch and countdown stepping run as in
                // the upper branch. Here there is no func_8003E7A4 call before func_8003CBF4.
                if (c.V0 == 0u) {
                    c.S4 = 0u;
                } else {
                    c.S4 = 0u;
                    c.V1 = a.ReadU8((uint)(c.S1 + 36));
                    c.V0 = 1u;
                    if (c.V1 == c.V0) {
                        c.S3 = 0u;
                    } else {
                        c.S3 = 0u;
                        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                        if (c.V0 != 0u) {
                            if (c.V1 == 0u) {
                                goto L_StepS3CounterB;
                            }
                            c.A0 = c.S1;
                            goto L_CallMoveB;
                        }
                        c.V0 = 2u;
                        if (c.V1 == c.V0) {
                            c.V0 = 3u;
                        } else {
                            c.V0 = 3u;
                            if (c.V1 == c.V0) {
                                goto L_StepS4CounterB;
                            }
                            c.A0 = c.S1;
                            goto L_CallMoveB;
                        }
                        L_StepS3CounterB: ;
                        c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.S1 + 34));
                        if ((int)c.V0 <= 0) {
                            c.A0 = c.V0;
                            goto L_ClearMoveFlagsB;
                        }
                        c.A0 = c.V0;
                        c.V1 = (uint)(short)a.ReadU16((uint)(c.S1 + 32));
                        c.V0 = c.A0 - 1u;
                        a.WriteU8((uint)(c.S1 + 34), (byte)c.V0);
                        c.S3 = c.V1 << 16;
                        goto L_ArgSelfB;
                    }
                    L_StepS4CounterB: ;
                    c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.S1 + 34));
                    if ((int)c.V0 <= 0) {
                        c.A0 = c.V0;
                    } else {
                        c.A0 = c.V0;
                        c.V1 = (uint)(short)a.ReadU16((uint)(c.S1 + 32));
                        c.V0 = c.A0 - 1u;
                        a.WriteU8((uint)(c.S1 + 34), (byte)c.V0);
                        c.S4 = c.V1 << 16;
                        goto L_ArgSelfB;
                    }
                    L_ClearMoveFlagsB: ;
                    // Unlike L_ClearMoveFlags, a spent countdown here clears 0x2000 but sets
                    // 0x4000, so the next call takes the upper branch.
                    c.V0 = a.ReadU32((uint)(c.S1 + 88));
                    c.V1 = 4294959103u;
                    c.V0 = c.V0 & c.V1;
                    c.V0 = c.V0 | 16384u;
                    a.WriteU32((uint)(c.S1 + 88), c.V0);
                    L_ArgSelfB: ;
                    c.A0 = c.S1;
                    L_CallMoveB: ;
                    c.A1 = c.S2;
                    c.A2 = c.S3;
                    c.A3 = c.S4;
                    c.RA = 0x8003A4B0u; func_8003CBF4(c, m);
                    c.A0 = c.S1;
                    goto L_CallFinish;
                }
                c.A0 = c.S1;
                c.A1 = c.S2;
                // When no move is active, a positive func_8003E698 result goes on to compute a new
                // move. Otherwise func_8003E7A4 gets 65536 and 3276, func_8003C960 runs, and 1 is
                // returned.
                c.RA = 0x8003A4C4u; func_8003E698(c, m);
                if ((int)c.V0 > 0) {
                    c.A0 = c.S1;
                    goto L_ReadTile;
                }
                c.A0 = c.S1;
                c.A1 = 65536u;
                c.A2 = 3276u;
                L_CallAdjustC: ;
                c.RA = 0x8003A4DCu; func_8003E7A4(c, m);
                c.A0 = c.S1;
                L_CallFinish: ;
                c.A1 = c.S2;
                c.A2 = c.S6;
                c.RA = 0x8003A4ECu; func_8003C960(c, m);
                c.V0 = 1u;
                goto L_Return;
                L_ReadTile: ;
                // The index at 102 selects a 16-byte entry from the table whose base is the word
                // at A2+72. The entry's first word supplies bit 2 (A0), bits 0-1 plus one (A1,
                // range 1 to 4) and the bits tested below.
                c.V0 = (uint)(short)a.ReadU16((uint)(c.S1 + 102));
                c.V1 = a.ReadU32((uint)(c.S0 + 72));
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.V0);
                c.A0 = c.V1 >> 2;
                c.V0 = c.V1 & 3u;
                c.A1 = c.V0 + 1u;
                // Returns 0 without arming a move if bit 0x800 is set, or if bits 0x8 and 0x10 are
                // both set; XOR with 24 is zero only in that second case.
                c.V0 = c.V1 & 2048u;
                if (c.V0 == 0u) {
                    c.A0 = c.A0 & 1u;
                } else {
                    c.A0 = c.A0 & 1u;
                    c.V0 = 0u;
                    goto L_TestTile;
                }
                c.V0 = c.V1 & 24u;
                c.V0 = c.V0 ^ 24u;
                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                L_TestTile: ;
                if (c.V0 == 0u) {
                    c.V0 = 0u;
                    goto L_Return;
                }
                c.V0 = 0u;
                // Bit 0x40 of the flags is cleared, and the write happens only when the bit was
                // set.
                c.V1 = a.ReadU32((uint)(c.S1 + 88));
                c.V0 = c.V1 & 64u;
                if (c.V0 == 0u) {
                    c.V0 = 4294967231u;
                } else {
                    c.V0 = 4294967231u;
                    c.V0 = c.V1 & c.V0;
                    a.WriteU32((uint)(c.S1 + 88), c.V0);
                }
                // The offset A0 is computed from A1. With bit 2 set it is A1*132+33, so A1 = 2
                // gives 297. Otherwise it is (A1/2)*132 plus 99 for odd A1 or 33 for even, so A1 =
                // 3 gives 231 and A1 = 4 gives 297.
                if (c.A0 == 0u) {
                    c.V0 = c.A1 << 5;
                } else {
                    c.V0 = c.A1 << 5;
                    c.V0 = c.V0 + c.A1;
                    c.V0 = c.V0 << 2;
                    c.A0 = c.V0 + 33u;
                    goto L_ReadCell;
                }
                c.V0 = c.A1 >> 1;
                c.V1 = c.V0 << 5;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.A1 & 1u;
                if (c.V0 == 0u) {
                    c.A0 = c.V1 << 2;
                } else {
                    c.A0 = c.V1 << 2;
                    c.A0 = c.A0 + 99u;
                    goto L_ReadCell;
                }
                c.A0 = c.A0 + 33u;
                L_ReadCell: ;
                // The index at 100 selects a 32-byte entry from the table at A2+64. Its signed
                // halfwords at +4 and +8 are the reference values for the distance below.
                c.V0 = (uint)(short)a.ReadU16((uint)(c.S1 + 100));
                c.V1 = a.ReadU32((uint)(c.S0 + 64));
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU8((uint)(c.S1 + 36));
                c.A1 = (uint)(short)a.ReadU16((uint)(c.V0 + 4));
                c.A2 = (uint)(short)a.ReadU16((uint)(c.V0 + 8));
                c.V0 = 1u;
                // The distance depends on the direction, with the object's 16.16 words at 64 (x)
                // and 72 (y) rounded by adding 0x8000 and shifting right 16. Direction 0 gives A1
                // - x - A0, 1 gives A2 - y + A0, 2 gives A1 - x + A0, and 3 gives A2 - y - A0.
                // Other directions keep the old halfword at 32.
                if (c.V1 != c.V0) {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 != 0u) {
                        if (c.V1 == 0u) {
                            c.V1 = 32768u;
                            goto L_FromX;
                        }
                        c.V1 = 32768u;
                        goto L_Divide;
                    }
                    c.V0 = 2u;
                    if (c.V1 == c.V0) {
                        goto L_FromXPlus;
                    }
                    c.V0 = 3u;
                    if (c.V1 == c.V0) {
                        c.V1 = 32768u;
                        goto L_FromY;
                    }
                    c.V1 = 32768u;
                    goto L_Divide;
                    L_FromX: ;
                    c.V0 = a.ReadU32((uint)(c.S1 + 64));
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 >> 16;
                    c.V0 = c.A1 - c.V0;
                    goto L_SubtractOffset;
                    L_FromXPlus: ;
                    c.V0 = a.ReadU32((uint)(c.S1 + 64));
                    c.V1 = 32768u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 >> 16;
                    c.V0 = c.A1 - c.V0;
                    c.V0 = c.V0 + c.A0;
                    goto L_StoreDistance;
                }
                c.V0 = a.ReadU32((uint)(c.S1 + 72));
                c.V1 = 32768u;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 >> 16;
                c.V0 = c.A2 - c.V0;
                c.V0 = c.V0 + c.A0;
                goto L_StoreDistance;
                L_FromY: ;
                c.V0 = a.ReadU32((uint)(c.S1 + 72));
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 >> 16;
                c.V0 = c.A2 - c.V0;
                L_SubtractOffset: ;
                c.V0 = c.V0 - c.A0;
                L_StoreDistance: ;
                a.WriteU16((uint)(c.S1 + 32), (ushort)c.V0);
                L_Divide: ;
                // The signed distance is divided by 20 with truncation toward zero, so 250 gives
                // 12 and -250 gives -12. With the constant divisor the zero and overflow branches
                // are not taken.
                c.V1 = (uint)(short)a.ReadU16((uint)(c.S1 + 32));
                c.V0 = 20u;
                if (c.V0 != 0u) {
                    if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                if (c.V0 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (c.V0 != c.At) {
                    c.At = 2147483648u;
                } else {
                    c.At = 2147483648u;
                    if (c.V1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V1 = c.LO;
                c.A0 = a.ReadU32((uint)(c.S1 + 44));
                c.V0 = 20u;
                // The countdown resets to 20, and the quotient replaces the distance at 32, where
                // L_StepS3Counter and L_StepS4Counter read it as the per-frame step.
                a.WriteU8((uint)(c.S1 + 34), (byte)c.V0);
                c.V0 = 262144u;
                // If the word at 44 is greater than 262144 (signed compare), func_8003E7A4 is also
                // called with 262144 and 6553.
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0u) {
                    a.WriteU16((uint)(c.S1 + 32), (ushort)c.V1);
                } else {
                    a.WriteU16((uint)(c.S1 + 32), (ushort)c.V1);
                    c.A0 = c.S1;
                    c.A1 = 262144u;
                    c.A2 = 6553u;
                    c.RA = 0x8003A6C8u; func_8003E7A4(c, m);
                }
                L_SetBusyFlag: ;
                // Marks the move active with 0x2000 and returns 1; the func_8003CEE8 path also
                // ends here.
                c.V1 = a.ReadU32((uint)(c.S1 + 88));
                c.V0 = 1u;
                c.V1 = c.V1 | 8192u;
                a.WriteU32((uint)(c.S1 + 88), c.V1);
                goto L_Return;
            }
            L_ReturnZero: ;
            // Reached when any of flag bits 14 is set, or when 0x4000 is clear and the sixth
            // argument is zero.
            c.V0 = 0u;
            L_Return: ;
            // Restores the saved registers from their frame slots and pops 80 bytes; V0 carries
            // the result.
            c.RA = a.ReadU32((uint)(c.SP + 76));
            c.S6 = a.ReadU32((uint)(c.SP + 72));
            c.S5 = a.ReadU32((uint)(c.SP + 68));
            c.S4 = a.ReadU32((uint)(c.SP + 64));
            c.S3 = a.ReadU32((uint)(c.SP + 60));
            c.S2 = a.ReadU32((uint)(c.SP + 56));
            c.S1 = a.ReadU32((uint)(c.SP + 52));
            c.S0 = a.ReadU32((uint)(c.SP + 48));
            c.SP = c.SP + 80;
        }
    }
}
