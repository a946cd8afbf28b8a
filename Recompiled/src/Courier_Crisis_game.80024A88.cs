/*
 * Projects the four 8-byte vertices at A0+4, +12, +20 and +28 through the GTE and stores their
 * screen XY at offsets 96–111 of the buffer whose address is the word at GP+136. It then
 * classifies the resulting quad. The NCLIP winding replaces the word at A1, whose incoming value
 * only decides whether the returned depth is the smaller or larger of two vertex depths. A
 * rejected quad gets -1 at A1 and V0 = 0; rejection happens when every corner lies beyond one
 * screen edge, when the first two x values are out of order while two source halfwords differ, or
 * when every depth is below a global threshold divided by 8. Otherwise V0 is the chosen depth when
 * every depth reaches the threshold divided by 4, or 1 after near corners have updated the shared
 * x limits at GP+2360 and GP+2356.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024A88(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        // The 24-byte frame is only scratch: SP+0 and SP+8 hold quarter depths, SP+4 the GTE FLAG
        // word, and SP+12, 16, 20 the three RTPT depths unshifted.
        c.SP = c.SP - 24U;
        // The fourth vertex (A0+28) goes through RTPS alone first. Each vertex is two words, x/y
        // then z/pad, loaded into GTE data registers 0 and 1.
        c.V0 = c.A0 + 28U;
        c.T4 = c.V0;
        uint lwc2_encoded = (p.ReadU32(c.T4 + 0U));
        Gte.Write(0, lwc2_encoded);
        uint lwc2_encoded2 = (p.ReadU32(c.T4 + 4U));
        Gte.Write(1, lwc2_encoded2);
        Gte.Rtps(12, false);
        c.V0 = p.ReadU32(c.GP + 136U);
        c.V0 = c.V0 + 108U;
        c.T4 = c.V0;
        // Data register 14 is the newest screen XY, so buffer+108 receives the fourth vertex's
        // screen point. IR0 (register 8) goes to the word at A2.
        uint swc2_encoded_1 = Gte.Read(14);
        p.WriteU32(c.T4 + 0U, swc2_encoded_1);
        c.T4 = c.A2;
        uint swc2_encoded_2 = Gte.Read(8);
        p.WriteU32(c.T4 + 0U, swc2_encoded_2);
        c.T4 = c.SP;
        // SZ3 (register 19) is this vertex's depth. The arithmetic shift keeps its sign while
        // dividing by 4 into SP+0.
        uint mfc2_value = Gte.Read(19);
        c.T5 = (uint)((int)(mfc2_value) >> 2);
        p.WriteU32(c.T4 + 0U, (uint)(c.T5));
        // The other three vertices go through RTPT together, so their screen points come out as
        // SXY0–SXY2 in source order.
        c.V0 = c.A0 + 4U;
        c.T4 = c.V0;
        c.V0 = c.A0 + 12U;
        c.T5 = c.V0;
        c.V0 = c.A0 + 20U;
        c.T6 = c.V0;
        uint lwc2_encoded3 = (p.ReadU32(c.T4 + 0U));
        Gte.Write(0, lwc2_encoded3);
        uint lwc2_encoded4 = (p.ReadU32(c.T4 + 4U));
        Gte.Write(1, lwc2_encoded4);
        uint lwc2_encoded5 = (p.ReadU32(c.T5 + 0U));
        Gte.Write(2, lwc2_encoded5);
        uint lwc2_encoded6 = (p.ReadU32(c.T5 + 4U));
        Gte.Write(3, lwc2_encoded6);
        uint lwc2_encoded7 = (p.ReadU32(c.T6 + 0U));
        Gte.Write(4, lwc2_encoded7);
        uint lwc2_encoded8 = (p.ReadU32(c.T6 + 4U));
        Gte.Write(5, lwc2_encoded8);
        Gte.Rtpt(12, false);
        c.V0 = p.ReadU32(c.GP + 136U);
        c.V0 = c.V0 + 96U;
        c.T4 = c.V0;
        // Registers 12–14 are stored at buffer+96, +100 and +104. With +108 already filled, the
        // buffer now holds all four corners in vertex order.
        uint swc2_encoded_3 = Gte.Read(12);
        p.WriteU32(c.T4 + 0U, swc2_encoded_3);
        uint swc2_encoded_4 = Gte.Read(13);
        p.WriteU32(c.T4 + 4U, swc2_encoded_4);
        uint swc2_encoded_5 = Gte.Read(14);
        p.WriteU32(c.T4 + 8U, swc2_encoded_5);
        c.V0 = c.SP + 4U;
        c.T4 = c.V0;
        uint cfc2_value = Gte.ReadControl(31);
        c.T5 = cfc2_value;
        p.WriteU32(c.T4 + 0U, (uint)(c.T5));
        Gte.Avsz4();
        c.V0 = c.SP + 8U;
        c.T4 = c.V0;
        // After RTPT, register 19 is the depth of the vertex at A0+20. Its quarter at SP+8 is the
        // candidate return depth.
        uint mfc2_value2 = Gte.Read(19);
        c.T5 = (uint)((int)(mfc2_value2) >> 2);
        p.WriteU32(c.T4 + 0U, (uint)(c.T5));
        // The incoming word at A1 picks the combine rule before NCLIP overwrites it: nonzero keeps
        // the smaller of SP+8 and SP+0, zero keeps the larger. For example, SP+8 = 40 and SP+0 =
        // 55 gives 40 when the word is nonzero and 55 when it is zero.
        c.V0 = p.ReadU32(c.A1 + 0U);
        if(c.V0 != 0U) {
            c.V0 = p.ReadU32(c.SP + 8U);
            c.V1 = p.ReadU32(c.SP + 0U);
            c.V0 = (int)(c.V0) < (int)(c.V1) ? 1U : 0U;
        } else {
            c.V0 = p.ReadU32(c.SP + 8U);
            c.V1 = p.ReadU32(c.SP + 0U);
            c.V0 = (int)(c.V1) < (int)(c.V0) ? 1U : 0U;
        }
        if(c.V0 != 0U) {
            p.WriteU32(c.SP + 8U, (uint)(c.V1));
        }
        // NCLIP forms the signed cross product of the three RTPT screen points. MAC0 (register 24)
        // replaces the word at A1, so the caller sees the winding unless a later rejection writes
        // -1 over it.
        Gte.Nclip();
        c.T4 = c.A1 + 0U;
        uint mfc2_value3 = Gte.Read(24);
        p.WriteU32(c.T4 + 0U, mfc2_value3);
        // A quad is rejected when screen x at buffer+96 is not less than x at buffer+100 and the
        // halfwords at A0+6 and A0+22 differ. If those halfwords are equal, the quad passes
        // whatever the x order.
        c.V0 = p.ReadU32(c.GP + 136U);
        c.V1 = (uint)((short)p.ReadU16(c.V0 + 96U));
        c.V0 = (uint)((short)p.ReadU16(c.V0 + 100U));
        c.V1 = (int)(c.V1) < (int)(c.V0) ? 1U : 0U;
        if(c.V1 == 0U) {
            c.V1 = (uint)((short)p.ReadU16(c.A0 + 6U));
            c.V0 = (uint)((short)p.ReadU16(c.A0 + 22U));
            if(c.V1 != c.V0) {
                c.V0 = 0xFFFFFFFFU;
                goto L1016;
            }
            c.V0 = 0xFFFFFFFFU;
        }
        // These trivial-reject chains exit with -1 only when all four corners are beyond the same
        // limit, for example every x at 321 or more. A single corner inside the limit lets the
        // quad continue. The x halfwords sit at +96, +100, +104, +108 and are read sign-extended.
        c.V1 = p.ReadU32(c.GP + 136U);
        c.V0 = (uint)((short)p.ReadU16(c.V1 + 96U));
        c.V0 = (int)(c.V0) < (int)0x141U ? 1U : 0U;
        if(c.V0 == 0U) {
            c.V0 = (uint)((short)p.ReadU16(c.V1 + 100U));
            c.V0 = (int)(c.V0) < (int)0x141U ? 1U : 0U;
            if(c.V0 == 0U) {
                c.V0 = (uint)((short)p.ReadU16(c.V1 + 104U));
                c.V0 = (int)(c.V0) < (int)0x141U ? 1U : 0U;
                if(c.V0 == 0U) {
                    c.V0 = (uint)((short)p.ReadU16(c.V1 + 108U));
                    c.V0 = (int)(c.V0) < (int)0x141U ? 1U : 0U;
                    if(c.V0 == 0U) {
                        c.V0 = 0xFFFFFFFFU;
                        goto L1016;
                    }
                    c.V0 = 0xFFFFFFFFU;
                }
            }
        }
        // The quad is rejected when all four x values are negative.
        c.V0 = (uint)((short)p.ReadU16(c.V1 + 96U));
        if((int)(c.V0) < 0) {
            c.V0 = (uint)((short)p.ReadU16(c.V1 + 100U));
            if((int)(c.V0) < 0) {
                c.V0 = (uint)((short)p.ReadU16(c.V1 + 104U));
                if((int)(c.V0) < 0) {
                    c.V0 = (uint)((short)p.ReadU16(c.V1 + 108U));
                    if((int)(c.V0) < 0) {
                        c.V0 = 0xFFFFFFFFU;
                        goto L1016;
                    }
                    c.V0 = 0xFFFFFFFFU;
                }
            }
        }
        // The y halfwords at +98, +102, +106, +110 are tested the same way, with 257 (0x101) as
        // the upper limit instead of 321.
        c.V1 = p.ReadU32(c.GP + 136U);
        c.V0 = (uint)((short)p.ReadU16(c.V1 + 98U));
        c.V0 = (int)(c.V0) < (int)0x101U ? 1U : 0U;
        if(c.V0 == 0U) {
            c.V0 = (uint)((short)p.ReadU16(c.V1 + 102U));
            c.V0 = (int)(c.V0) < (int)0x101U ? 1U : 0U;
            if(c.V0 == 0U) {
                c.V0 = (uint)((short)p.ReadU16(c.V1 + 106U));
                c.V0 = (int)(c.V0) < (int)0x101U ? 1U : 0U;
                if(c.V0 == 0U) {
                    c.V0 = (uint)((short)p.ReadU16(c.V1 + 110U));
                    c.V0 = (int)(c.V0) < (int)0x101U ? 1U : 0U;
                    if(c.V0 == 0U) {
                        c.V0 = 0xFFFFFFFFU;
                        goto L1016;
                    }
                    c.V0 = 0xFFFFFFFFU;
                }
            }
        }
        // Every branch here ends with V0 = SP+12, which is the address for the SZ1 store below.
        // The quad is rejected only when all four y values are negative.
        c.V0 = (uint)((short)p.ReadU16(c.V1 + 98U));
        if((int)(c.V0) >= 0) {
            c.V0 = c.SP + 12U;
        } else {
            c.V0 = c.SP + 12U;
            c.V0 = (uint)((short)p.ReadU16(c.V1 + 102U));
            if((int)(c.V0) >= 0) {
                c.V0 = c.SP + 12U;
            } else {
                c.V0 = c.SP + 12U;
                c.V0 = (uint)((short)p.ReadU16(c.V1 + 106U));
                if((int)(c.V0) >= 0) {
                    c.V0 = c.SP + 12U;
                } else {
                    c.V0 = c.SP + 12U;
                    c.V0 = (uint)((short)p.ReadU16(c.V1 + 110U));
                    if((int)(c.V0) < 0) {
                        c.V0 = 0xFFFFFFFFU;
                        goto L1016;
                    }
                    c.V0 = 0xFFFFFFFFU;
                    c.V0 = c.SP + 12U;
                }
            }
        }
        c.T4 = c.V0;
        c.V0 = c.SP + 16U;
        c.T5 = c.V0;
        c.V0 = c.SP + 20U;
        c.T6 = c.V0;
        // SZ1–SZ3 from RTPT, the depths of the vertices at A0+4, +12 and +20, are stored unshifted
        // at SP+12, 16 and 20.
        uint swc2_encoded_6 = Gte.Read(17);
        p.WriteU32(c.T4 + 0U, swc2_encoded_6);
        uint swc2_encoded_7 = Gte.Read(18);
        p.WriteU32(c.T5 + 0U, swc2_encoded_7);
        uint swc2_encoded_8 = Gte.Read(19);
        p.WriteU32(c.T6 + 0U, swc2_encoded_8);
        // The threshold is the signed word at 0x800A0000 + 3676 divided by 4. Adding 3 to a
        // negative value before the arithmetic shift rounds toward zero: -5 becomes -2 >> 2 = -1,
        // not -2.
        c.V1 = 0x800A0000U;
        c.V1 = p.ReadU32(c.V1 + 3676U);
        if((int)(c.V1) >= 0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.A0 = c.V1 + 3U;
        }
        c.V0 = p.ReadU32(c.SP + 0U);
        c.A0 = (uint)((int)(c.A0) >> 2);
        c.V0 = (int)(c.V0) < (int)(c.A0) ? 1U : 0U;
        // When none of the four depths is below this quarter threshold, control jumps to return
        // the depth at SP+8.
        if(c.V0 == 0U) {
            c.V0 = p.ReadU32(c.SP + 12U);
            c.V0 = (int)(c.V0) < (int)(c.A0) ? 1U : 0U;
            if(c.V0 == 0U) {
                c.V0 = p.ReadU32(c.SP + 16U);
                c.V0 = (int)(c.V0) < (int)(c.A0) ? 1U : 0U;
                if(c.V0 == 0U) {
                    c.V0 = p.ReadU32(c.SP + 20U);
                    c.V0 = (int)(c.V0) < (int)(c.A0) ? 1U : 0U;
                    if(c.V0 == 0U) {
                        goto L004C;
                    }
                }
            }
        }
        // At least one depth is below the quarter threshold, so a second test uses the threshold
        // divided by 8 (bias 7, shift 3). Any depth at or above it sends control to the limit
        // updates at L0044. Only a quad with all four depths below it falls through to rejection.
        c.V1 = 0x800A0000U;
        c.V1 = p.ReadU32(c.V1 + 3676U);
        if((int)(c.V1) >= 0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.A0 = c.V1 + 7U;
        }
        c.V0 = p.ReadU32(c.SP + 0U);
        c.A0 = (uint)((int)(c.A0) >> 3);
        c.V0 = (int)(c.V0) < (int)(c.A0) ? 1U : 0U;
        if(c.V0 == 0U) {
            goto L0044;
        }
        c.V0 = p.ReadU32(c.SP + 12U);
        c.V0 = (int)(c.V0) < (int)(c.A0) ? 1U : 0U;
        if(c.V0 == 0U) {
            goto L0044;
        }
        c.V0 = p.ReadU32(c.SP + 16U);
        c.V0 = (int)(c.V0) < (int)(c.A0) ? 1U : 0U;
        if(c.V0 == 0U) {
            goto L0044;
        }
        c.V0 = p.ReadU32(c.SP + 20U);
        c.V0 = (int)(c.V0) < (int)(c.A0) ? 1U : 0U;
        if(c.V0 == 0U) {
            c.V0 = 0xFFFFFFFFU;
            goto L0044;
        }
        c.V0 = 0xFFFFFFFFU;
        // This is the rejection exit: -1 replaces the winding at A1 and V0 is cleared to 0.
        L1016:
        p.WriteU32(c.A1 + 0U, c.V0);
        c.V0 = 0U;
        goto L005C;
        // Each of the four blocks below runs only when its depth is below the eighth threshold.
        // Each tests one screen x against a partner x: SP+0 pairs +108 with +96, SP+12 pairs +104
        // with +100, SP+16 pairs +100 with +104, and SP+20 pairs +96 with +108.
        L0044:
        c.V1 = 0x800A0000U;
        c.V1 = p.ReadU32(c.V1 + 3676U);
        if((int)(c.V1) < 0) {
            c.V1 = c.V1 + 7U;
        }
        c.V0 = p.ReadU32(c.SP + 0U);
        c.V1 = (uint)((int)(c.V1) >> 3);
        c.V0 = (int)(c.V0) < (int)(c.V1) ? 1U : 0U;
        // When x is 161 or more, GP+2360 is lowered to x if x is below it and the partner x is
        // also at least 161. When x is below 160, GP+2356 is raised to x if x exceeds it and the
        // partner is also below 160. An x of exactly 160 changes neither. For example, x = 200,
        // partner 250 and GP+2360 = 300 leaves GP+2360 = 200.
        if(c.V0 != 0U) {
            c.A0 = p.ReadU32(c.GP + 136U);
            c.V1 = (uint)((short)p.ReadU16(c.A0 + 108U));
            c.V0 = (int)(c.V1) < (int)(0xA1U) ? 1U : 0U;
            if(c.V0 != 0U) {
                c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
            } else {
                c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                c.V0 = p.ReadU32(c.GP + 2360U);
                c.V0 = (int)(c.V1) < (int)(c.V0) ? 1U : 0U;
                if(c.V0 == 0U) {
                    c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                } else {
                    c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    c.V0 = (uint)((short)p.ReadU16(c.A0 + 96U));
                    c.V0 = (int)(c.V0) < (int)(0xA1U) ? 1U : 0U;
                    if(c.V0 != 0U) {
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    } else {
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                        // After this store, V1 is reloaded with the same x, which is at least 161.
                        // The following test against 160 is therefore false, so the left-side
                        // update is skipped.
                        p.WriteU32(c.GP + 2360U, (uint)(c.V1));
                        c.A0 = p.ReadU32(c.GP + 136U);
                        c.V1 = (uint)((short)p.ReadU16(c.A0 + 108U));
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    }
                }
            }
            if(c.V0 != 0U) {
                c.V0 = p.ReadU32(c.GP + 2356U);
                c.V0 = (int)(c.V0) < (int)(c.V1) ? 1U : 0U;
                if(c.V0 != 0U) {
                    c.V0 = (uint)((short)p.ReadU16(c.A0 + 96U));
                    c.V0 = (int)(c.V0) < (int)(0xA0U) ? 1U : 0U;
                    if(c.V0 != 0U) {
                        p.WriteU32(c.GP + 2356U, (uint)(c.V1));
                    }
                }
            }
        }
        // This is the same update, gated by the depth at SP+12, for x at +104 with partner +100.
        c.V1 = 0x800A0000U;
        c.V1 = p.ReadU32(c.V1 + 3676U);
        if((int)(c.V1) < 0) {
            c.V1 = c.V1 + 7U;
        }
        c.V0 = p.ReadU32(c.SP + 12U);
        c.V1 = (uint)((int)(c.V1) >> 3);
        c.V0 = (int)(c.V0) < (int)(c.V1) ? 1U : 0U;
        if(c.V0 != 0U) {
            c.A0 = p.ReadU32(c.GP + 136U);
            c.V1 = (uint)((short)p.ReadU16(c.A0 + 104U));
            c.V0 = (int)(c.V1) < (int)(0xA1U) ? 1U : 0U;
            if(c.V0 != 0U) {
                c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
            } else {
                c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                c.V0 = p.ReadU32(c.GP + 2360U);
                c.V0 = (int)(c.V1) < (int)(c.V0) ? 1U : 0U;
                if(c.V0 == 0U) {
                    c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                } else {
                    c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    c.V0 = (uint)((short)p.ReadU16(c.A0 + 100U));
                    c.V0 = (int)(c.V0) < (int)(0xA1U) ? 1U : 0U;
                    if(c.V0 != 0U) {
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    } else {
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                        p.WriteU32(c.GP + 2360U, (uint)(c.V1));
                        c.A0 = p.ReadU32(c.GP + 136U);
                        c.V1 = (uint)((short)p.ReadU16(c.A0 + 104U));
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    }
                }
            }
            if(c.V0 != 0U) {
                c.V0 = p.ReadU32(c.GP + 2356U);
                c.V0 = (int)(c.V0) < (int)(c.V1) ? 1U : 0U;
                if(c.V0 != 0U) {
                    c.V0 = (uint)((short)p.ReadU16(c.A0 + 100U));
                    c.V0 = (int)(c.V0) < (int)(0xA0U) ? 1U : 0U;
                    if(c.V0 != 0U) {
                        p.WriteU32(c.GP + 2356U, (uint)(c.V1));
                    }
                }
            }
        }
        // This is the same update, gated by the depth at SP+16, for x at +100 with partner +104.
        c.V1 = 0x800A0000U;
        c.V1 = p.ReadU32(c.V1 + 3676U);
        if((int)(c.V1) < 0) {
            c.V1 = c.V1 + 7U;
        }
        c.V0 = p.ReadU32(c.SP + 16U);
        c.V1 = (uint)((int)(c.V1) >> 3);
        c.V0 = (int)(c.V0) < (int)(c.V1) ? 1U : 0U;
        if(c.V0 != 0U) {
            c.A0 = p.ReadU32(c.GP + 136U);
            c.V1 = (uint)((short)p.ReadU16(c.A0 + 100U));
            c.V0 = (int)(c.V1) < (int)(0xA1U) ? 1U : 0U;
            if(c.V0 != 0U) {
                c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
            } else {
                c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                c.V0 = p.ReadU32(c.GP + 2360U);
                c.V0 = (int)(c.V1) < (int)(c.V0) ? 1U : 0U;
                if(c.V0 == 0U) {
                    c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                } else {
                    c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    c.V0 = (uint)((short)p.ReadU16(c.A0 + 104U));
                    c.V0 = (int)(c.V0) < (int)(0xA1U) ? 1U : 0U;
                    if(c.V0 != 0U) {
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    } else {
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                        p.WriteU32(c.GP + 2360U, (uint)(c.V1));
                        c.A0 = p.ReadU32(c.GP + 136U);
                        c.V1 = (uint)((short)p.ReadU16(c.A0 + 100U));
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    }
                }
            }
            if(c.V0 != 0U) {
                c.V0 = p.ReadU32(c.GP + 2356U);
                c.V0 = (int)(c.V0) < (int)(c.V1) ? 1U : 0U;
                if(c.V0 != 0U) {
                    c.V0 = (uint)((short)p.ReadU16(c.A0 + 104U));
                    c.V0 = (int)(c.V0) < (int)(0xA0U) ? 1U : 0U;
                    if(c.V0 != 0U) {
                        p.WriteU32(c.GP + 2356U, (uint)(c.V1));
                    }
                }
            }
        }
        // This is the same update, gated by the depth at SP+20, for x at +96 with partner +108.
        c.V1 = 0x800A0000U;
        c.V1 = p.ReadU32(c.V1 + 3676U);
        if((int)(c.V1) < 0) {
            c.V1 = c.V1 + 7U;
        }
        c.V0 = p.ReadU32(c.SP + 20U);
        c.V1 = (uint)((int)(c.V1) >> 3);
        c.V0 = (int)(c.V0) < (int)(c.V1) ? 1U : 0U;
        if(c.V0 == 0U) {
            c.V0 = 1U;
        } else {
            c.V0 = 1U;
            c.A0 = p.ReadU32(c.GP + 136U);
            c.V1 = (uint)((short)p.ReadU16(c.A0 + 96U));
            c.V0 = (int)(c.V1) < (int)(0xA1U) ? 1U : 0U;
            if(c.V0 != 0U) {
                c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
            } else {
                c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                c.V0 = p.ReadU32(c.GP + 2360U);
                c.V0 = (int)(c.V1) < (int)(c.V0) ? 1U : 0U;
                if(c.V0 == 0U) {
                    c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                } else {
                    c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    c.V0 = (uint)((short)p.ReadU16(c.A0 + 108U));
                    c.V0 = (int)(c.V0) < (int)(0xA1U) ? 1U : 0U;
                    if(c.V0 != 0U) {
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    } else {
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                        p.WriteU32(c.GP + 2360U, (uint)(c.V1));
                        c.A0 = p.ReadU32(c.GP + 136U);
                        c.V1 = (uint)((short)p.ReadU16(c.A0 + 96U));
                        c.V0 = (int)(c.V1) < (int)(0xA0U) ? 1U : 0U;
                    }
                }
            }
            if(c.V0 == 0U) {
                c.V0 = 1U;
            } else {
                c.V0 = 1U;
                c.V0 = p.ReadU32(c.GP + 2356U);
                c.V0 = (int)(c.V0) < (int)(c.V1) ? 1U : 0U;
                if(c.V0 == 0U) {
                    c.V0 = 1U;
                } else {
                    c.V0 = 1U;
                    c.V0 = (uint)((short)p.ReadU16(c.A0 + 104U));
                    c.V0 = (int)(c.V0) < (int)(0xA0U) ? 1U : 0U;
                    if(c.V0 == 0U) {
                        c.V0 = 1U;
                    } else {
                        c.V0 = 1U;
                        p.WriteU32(c.GP + 2356U, (uint)(c.V1));
                    }
                }
            }
        }
        // Every path through the last block leaves V0 = 1. After the update pass the method
        // therefore returns 1 rather than a depth.
        p.WriteU32(c.SP + 8U, (uint)(c.V0));
        // V0 is loaded from SP+8: the combined quarter depth on the direct path, or the 1 just
        // stored.
        L004C:
        c.V0 = p.ReadU32(c.SP + 8U);
        L005C:
        c.SP = c.SP + 24U;
    }
}
