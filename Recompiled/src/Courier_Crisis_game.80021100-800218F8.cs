/*
 * Two routines work on emulated machine state, reading and writing registers through CpuContext
 * and memory through PSMemory. func_80021100 runs a state machine kept in the structure passed in
 * A0, checks a second structure pointed to from it against a shared 16-bit global value, and
 * leaves a result code of 0, 1 or 2 in V0. For states 6 to 8 it also refreshes a block of
 * halfwords before calling func_80021C20. func_800218F8 resets a group of GP-relative words and
 * two tables, adds its A0 argument to a global word, and then calls a fixed series of routines.
 * Both routines reserve a 24-byte frame holding S0 and RA, because their nested calls overwrite
 * RA, and restore it before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    /// <summary>
    /// Runs a state machine whose state is the word at +124 of the structure in A0; S0 holds that
    /// structure throughout. V0 ends as 1 after a step that follows the link at +8, or when state 9
    /// becomes 10. It ends as 2 when an increment reaches 10, or when state 5 meets a value of 411
    /// or more at +40. It ends as 0 after the +132/+148 bookkeeping. Word +4 is a flag that starts
    /// each call at 0 and is set only by the window test. Word +12 points to the second structure
    /// whose fields drive the tests.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80021100(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // Reserves the 24-byte frame and saves S0 and RA. PopMatrix and func_80021C20 would
        // otherwise overwrite them. Every path ends at L_22, which undoes this.
        c.SP -= 24;
        ps.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        ps.WriteU32(c.SP + 20, c.RA);
        // State 9 is handled separately. Both branches clear the flag at +4 first. In the state 9
        // branch, the signed halfword at +6 of the +12 structure is then compared with a signed
        // global halfword.
        c.V1 = ps.ReadU32(c.S0 + 124);
        c.V0 = 9;
        if (c.V1 != c.V0) {
            ps.WriteU32(c.S0 + 4, 0);
        } else {
            ps.WriteU32(c.S0 + 4, 0);
            c.A0 = ps.ReadU32(c.S0 + 12);
            c.V1 = 2148466688;
            /*
            lh      $v1, -0x466E($v1)
            */
            c.V1 = (uint)(short)ps.ReadU16(c.V1 - 18030);
            /*
            lh      $v0, 6($a0)
            */
            c.V0 = (uint)(short)ps.ReadU16(c.A0 + 6);
            // If the structure's value is below the global one, the state becomes 10 and the call
            // returns 1 at once. Otherwise +8 is reloaded from word +44 of the +12 structure, and
            // control joins the common tail at L_8 with the state still 9.
            c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0;
            if (c.V0 == 0) {
                c.V0 = 10;
            } else {
                c.V0 = 10;
                ps.WriteU32(c.S0 + 124, c.V0);
                c.V0 = 1;
                goto L_22;
            }
            c.V0 = ps.ReadU32(c.A0 + 44);
            ps.WriteU32(c.S0 + 8, c.V0);
            goto L_8;
        }
        // For states other than 9, V1 still holds the state. State 0 moves to state 1, replaces
        // the pointer at +8 with the word it points to (following one link) and returns 1. T0
        // becomes 1 here and is the value later stored into the flag.
        if (c.V1 != 0) {
            c.T0 = 1;
        } else {
            c.T0 = 1;
            c.V0 = ps.ReadU32(c.S0 + 8);
            c.V1 = 1;
            ps.WriteU32(c.S0 + 124, c.V1);
            c.V1 = ps.ReadU32(c.V0);
            c.V0 = 1;
            goto L_11;
        }
        // States are tested in pairs: 1/5 here, then 2/6 at L_0, 3/7 at L_1 and 4/8 at L_2. Each
        // pair checks bit 1, 2, 4 or 8 of the halfword at +2 of the +12 structure, and a clear bit
        // skips the window test by jumping to L_6. States below 0 or above 9 fall through every
        // comparison to L_6.
        if (c.V1 == c.T0) {
            c.V0 = 5;
        } else {
            c.V0 = 5;
            if (c.V1 != c.V0) {
                c.V0 = 2;
                goto L_0;
            }
            c.V0 = 2;
        }
        c.V0 = ps.ReadU32(c.S0 + 8);
        c.A0 = ps.ReadU32(c.S0 + 12);
        // Only the 1/5 pair copies the current +8 pointer into +140. L_10 later restores +8 from
        // it when a state from 5 to 8 is incremented.
        ps.WriteU32(c.S0 + 140, c.V0);
        /*
        lhu     $v0, 2($a0)
        */
        c.V0 = ps.ReadU16(c.A0 + 2);
        c.V0 = c.V0 & 1U;
        if (c.V0 == 0) {
            goto L_6;
        }
        /*
        lh      $a3, 4($a0)
        */
        c.A3 = (uint)(short)ps.ReadU16(c.A0 + 4);
        /*
        lh      $a2, 0x14($a0)
        */
        c.A2 = (uint)(short)ps.ReadU16(c.A0 + 20);
        // Computes two absolute differences of signed halfwords from the +12 structure: |(+4) -
        // (+20)| in V1 and |(+8) - (+24)| in V0. The larger difference picks the pair, and on a
        // tie the second pair decides. The sign of the chosen difference then picks one of four
        // windows.
        c.V0 = c.A3 - c.A2;
        if ((int)c.V0 >= 0) {
            c.V1 = c.V0;
        } else {
            c.V1 = c.V0;
            c.V1 = 0U - c.V0;
        }
        /*
        lh      $a1, 8($a0)
        */
        c.A1 = (uint)(short)ps.ReadU16(c.A0 + 8);
        /*
        lh      $a0, 0x18($a0)
        */
        c.A0 = (uint)(short)ps.ReadU16(c.A0 + 24);
        c.V0 = c.A1 - c.A0;
        if ((int)c.V0 >= 0) {
            c.V0 = c.V0;
        } else {
            c.V0 = c.V0;
            c.V0 = 0U - c.V0;
        }
        // For example, +4=100, +20=40, +8=10, +24=30 gives V1=60 and V0=20. The first pair
        // dominates, and since +20 is below +4 the 1/5 path tests the window 24576..40959.
        c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0;
        if (c.V0 == 0) {
            c.V0 = (int)c.A2 < (int)c.A3 ? 1U : 0;
        } else {
            c.V0 = (int)c.A2 < (int)c.A3 ? 1U : 0;
            if (c.V0 == 0) {
                goto L_3;
            }
            // Each test shifts the global halfword and compares it with 0x4000 as an unsigned
            // number, so it accepts one 16384-wide quarter of 0..65535. Subtracting 24576 without
            // a mask accepts 24576..40959, because smaller values wrap to huge unsigned numbers.
            // Subtracting 8192 accepts 8192..24575. Adding 24576 and masking at L_4 accepts
            // 40960..57343. Adding 8192 at L_3 accepts 57344..65535 and 0..8191. For example,
            // 30000 - 24576 = 5424, which is below 16384, so it passes.
            c.V0 = 2148139008;
            c.V0 = ps.ReadU16(c.V0 + 6032);
            c.V0 -= 24576;
            /*
            sltiu   $v0, $v0, 0x4000
            */
            c.V0 = (uint)(c.V0 < 16384 ? 1 : 0);
            goto L_5;
        }
        c.V0 = (int)c.A1 < (int)c.A0 ? 1U : 0;
        if (c.V0 != 0) {
            c.V0 = 2148139008;
            c.V0 = ps.ReadU16(c.V0 + 6032);
            c.V0 += 24576;
            goto L_4;
        }
        c.V0 = 2148139008;
        c.V0 = ps.ReadU16(c.V0 + 6032);
        c.V0 -= 8192;
        /*
        sltiu   $v0, $v0, 0x4000
        */
        c.V0 = (uint)(c.V0 < 16384 ? 1 : 0);
        goto L_5;
        // Pairs 2/6, 3/7 and 4/8 use the same differences, but each later pair moves every
        // direction one quarter further. When the first difference dominates and is positive, 1/5
        // tests the quarter around 32768, 2/6 the one around 49152, 3/7 the one around 0 and 4/8
        // the one around 16384.
        L_0:
        if (c.V1 == c.V0) {
            c.V0 = 6;
        } else {
            c.V0 = 6;
            if (c.V1 != c.V0) {
                c.V0 = 3;
                goto L_1;
            }
            c.V0 = 3;
        }
        c.A0 = ps.ReadU32(c.S0 + 12);
        /*
        lhu     $v0, 2($a0)
        */
        c.V0 = ps.ReadU16(c.A0 + 2);
        c.V0 = c.V0 & 2U;
        if (c.V0 == 0) {
            goto L_6;
        }
        /*
        lh      $a3, 4($a0)
        */
        c.A3 = (uint)(short)ps.ReadU16(c.A0 + 4);
        /*
        lh      $a2, 0x14($a0)
        */
        c.A2 = (uint)(short)ps.ReadU16(c.A0 + 20);
        c.V0 = c.A3 - c.A2;
        if ((int)c.V0 >= 0) {
            c.V1 = c.V0;
        } else {
            c.V1 = c.V0;
            c.V1 = 0U - c.V0;
        }
        /*
        lh      $a1, 8($a0)
        */
        c.A1 = (uint)(short)ps.ReadU16(c.A0 + 8);
        /*
        lh      $a0, 0x18($a0)
        */
        c.A0 = (uint)(short)ps.ReadU16(c.A0 + 24);
        c.V0 = c.A1 - c.A0;
        if ((int)c.V0 >= 0) {
            c.V0 = c.V0;
        } else {
            c.V0 = c.V0;
            c.V0 = 0U - c.V0;
        }
        c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0;
        if (c.V0 == 0) {
            c.V0 = (int)c.A2 < (int)c.A3 ? 1U : 0;
        } else {
            c.V0 = (int)c.A2 < (int)c.A3 ? 1U : 0;
            if (c.V0 != 0) {
                c.V0 = 2148139008;
                c.V0 = ps.ReadU16(c.V0 + 6032);
                c.V0 += 24576;
                goto L_4;
            }
            c.V0 = 2148139008;
            c.V0 = ps.ReadU16(c.V0 + 6032);
            c.V0 -= 8192;
            /*
            sltiu   $v0, $v0, 0x4000
            */
            c.V0 = (uint)(c.V0 < 16384 ? 1 : 0);
            goto L_5;
        }
        c.V0 = (int)c.A1 < (int)c.A0 ? 1U : 0;
        if (c.V0 != 0) {
            goto L_3;
        }
        c.V0 = 2148139008;
        c.V0 = ps.ReadU16(c.V0 + 6032);
        c.V0 -= 24576;
        /*
        sltiu   $v0, $v0, 0x4000
        */
        c.V0 = (uint)(c.V0 < 16384 ? 1 : 0);
        goto L_5;
        L_1:
        if (c.V1 == c.V0) {
            c.V0 = 7;
        } else {
            c.V0 = 7;
            if (c.V1 != c.V0) {
                c.V0 = 4;
                goto L_2;
            }
            c.V0 = 4;
        }
        c.A0 = ps.ReadU32(c.S0 + 12);
        /*
        lhu     $v0, 2($a0)
        */
        c.V0 = ps.ReadU16(c.A0 + 2);
        c.V0 = c.V0 & 4U;
        if (c.V0 == 0) {
            goto L_6;
        }
        /*
        lh      $a3, 4($a0)
        */
        c.A3 = (uint)(short)ps.ReadU16(c.A0 + 4);
        /*
        lh      $a2, 0x14($a0)
        */
        c.A2 = (uint)(short)ps.ReadU16(c.A0 + 20);
        c.V0 = c.A3 - c.A2;
        if ((int)c.V0 >= 0) {
            c.V1 = c.V0;
        } else {
            c.V1 = c.V0;
            c.V1 = 0U - c.V0;
        }
        /*
        lh      $a1, 8($a0)
        */
        c.A1 = (uint)(short)ps.ReadU16(c.A0 + 8);
        /*
        lh      $a0, 0x18($a0)
        */
        c.A0 = (uint)(short)ps.ReadU16(c.A0 + 24);
        c.V0 = c.A1 - c.A0;
        if ((int)c.V0 >= 0) {
            c.V0 = c.V0;
        } else {
            c.V0 = c.V0;
            c.V0 = 0U - c.V0;
        }
        c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0;
        if (c.V0 == 0) {
            c.V0 = (int)c.A2 < (int)c.A3 ? 1U : 0;
        } else {
            c.V0 = (int)c.A2 < (int)c.A3 ? 1U : 0;
            if (c.V0 != 0) {
                goto L_3;
            }
            c.V0 = 2148139008;
            c.V0 = ps.ReadU16(c.V0 + 6032);
            c.V0 -= 24576;
            /*
            sltiu   $v0, $v0, 0x4000
            */
            c.V0 = (uint)(c.V0 < 16384 ? 1 : 0);
            goto L_5;
        }
        c.V0 = (int)c.A1 < (int)c.A0 ? 1U : 0;
        if (c.V0 != 0) {
            c.V0 = 2148139008;
            c.V0 = ps.ReadU16(c.V0 + 6032);
            c.V0 -= 8192;
            /*
            sltiu   $v0, $v0, 0x4000
            */
            c.V0 = (uint)(c.V0 < 16384 ? 1 : 0);
            goto L_5;
        }
        c.V0 = 2148139008;
        c.V0 = ps.ReadU16(c.V0 + 6032);
        c.V0 += 24576;
        goto L_4;
        L_2:
        if (c.V1 == c.V0) {
            c.V0 = 8;
        } else {
            c.V0 = 8;
            if (c.V1 != c.V0) {
                goto L_6;
            }
        }
        c.A0 = ps.ReadU32(c.S0 + 12);
        /*
        lhu     $v0, 2($a0)
        */
        c.V0 = ps.ReadU16(c.A0 + 2);
        c.V0 = c.V0 & 8U;
        if (c.V0 == 0) {
            goto L_6;
        }
        /*
        lh      $a3, 4($a0)
        */
        c.A3 = (uint)(short)ps.ReadU16(c.A0 + 4);
        /*
        lh      $a2, 0x14($a0)
        */
        c.A2 = (uint)(short)ps.ReadU16(c.A0 + 20);
        c.V0 = c.A3 - c.A2;
        if ((int)c.V0 >= 0) {
            c.V1 = c.V0;
        } else {
            c.V1 = c.V0;
            c.V1 = 0U - c.V0;
        }
        /*
        lh      $a1, 8($a0)
        */
        c.A1 = (uint)(short)ps.ReadU16(c.A0 + 8);
        /*
        lh      $a0, 0x18($a0)
        */
        c.A0 = (uint)(short)ps.ReadU16(c.A0 + 24);
        c.V0 = c.A1 - c.A0;
        if ((int)c.V0 >= 0) {
            c.V0 = c.V0;
        } else {
            c.V0 = c.V0;
            c.V0 = 0U - c.V0;
        }
        c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0;
        if (c.V0 == 0) {
            c.V0 = (int)c.A2 < (int)c.A3 ? 1U : 0;
        } else {
            c.V0 = (int)c.A2 < (int)c.A3 ? 1U : 0;
            if (c.V0 != 0) {
                c.V0 = 2148139008;
                c.V0 = ps.ReadU16(c.V0 + 6032);
                c.V0 -= 8192;
                /*
                sltiu   $v0, $v0, 0x4000
                */
                c.V0 = (uint)(c.V0 < 16384 ? 1 : 0);
                goto L_5;
            }
            c.V0 = 2148139008;
            c.V0 = ps.ReadU16(c.V0 + 6032);
            c.V0 += 24576;
            goto L_4;
        }
        c.V0 = (int)c.A1 < (int)c.A0 ? 1U : 0;
        if (c.V0 != 0) {
            c.V0 = 2148139008;
            c.V0 = ps.ReadU16(c.V0 + 6032);
            c.V0 -= 24576;
            /*
            sltiu   $v0, $v0, 0x4000
            */
            c.V0 = (uint)(c.V0 < 16384 ? 1 : 0);
            goto L_5;
        }
        L_3:
        c.V0 = 2148139008;
        c.V0 = ps.ReadU16(c.V0 + 6032);
        c.V0 += 8192;
        L_4:
        /*
        andi    $v0, $v0, 0xFFFF
        */
        c.V0 = c.V0 & 65535U;
        /*
        sltiu   $v0, $v0, 0x4000
        */
        c.V0 = (uint)(c.V0 < 16384 ? 1 : 0);
        // A passing window test sets the flag at +4 to 1 (from T0). Any other outcome leaves it at
        // 0.
        L_5:
        if (c.V0 != 0) {
            ps.WriteU32(c.S0 + 4, c.T0);
        }
        // Only states 6, 7 and 8 do this block. After subtracting 6, states below 6 wrap to large
        // unsigned values and fail the "below 3" check. The block calls PopMatrix, then refreshes
        // the block at +64 from the pointer held in +60.
        L_6:
        c.V0 = ps.ReadU32(c.S0 + 124);
        c.V0 -= 6;
        /*
        sltiu   $v0, $v0, 3
        */
        c.V0 = (uint)(c.V0 < 3 ? 1 : 0);
        if (c.V0 != 0) {
            c.RA = 2147620048;
            PopMatrix(c, m);
            /*
            lw      $a2, 0x3C($s0)
            */
            c.A2 = ps.ReadU32(c.S0 + 60);
            // Copies 16 bytes per pass and stops once the source reaches start+48, so three rows
            // are copied. Then one more word from source+48 is copied, giving 52 bytes at
            // +64..+115. The break skips the in-loop A3 increment, which is why A3 is advanced
            // once more afterwards.
            c.A3 = c.S0 + 64;
            c.T0 = c.A2 + 48;
            while (true) {
                Interrupts.Poll(c, m);
                /*
                lw      $v0, 0($a2)
                */
                c.V0 = ps.ReadU32(c.A2);
                /*
                lw      $v1, 4($a2)
                */
                c.V1 = ps.ReadU32(c.A2 + 4);
                /*
                lw      $a0, 8($a2)
                */
                c.A0 = ps.ReadU32(c.A2 + 8);
                /*
                lw      $a1, 0xC($a2)
                */
                c.A1 = ps.ReadU32(c.A2 + 12);
                /*
                sw      $v0, 0($a3)
                */
                ps.WriteU32(c.A3, c.V0);
                /*
                sw      $v1, 4($a3)
                */
                ps.WriteU32(c.A3 + 4, c.V1);
                /*
                sw      $a0, 8($a3)
                */
                ps.WriteU32(c.A3 + 8, c.A0);
                /*
                sw      $a1, 0xC($a3)
                */
                ps.WriteU32(c.A3 + 12, c.A1);
                c.A2 += 16;
                if (c.A2 == c.T0) {
                    break;
                }
                c.A3 += 16;
            }
            c.A3 = c.A3 + 16;
            c.V0 = ps.ReadU32(c.A2);
            ps.WriteU32(c.A3, c.V0);
            /*
            lh      $v0, 0x40($s0)
            */
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 64);
            c.V1 = ps.ReadU32(c.S0 + 124);
            // Word +0 receives the sign-extended halfword at +64 and is used as scratch by the
            // per-state rewrites below.
            ps.WriteU32(c.S0, c.V0);
            c.V0 = 6;
            // State 6 rewrites the halfwords as new64=-old68, new68=old64, new76=-old80 and
            // new80=old76. For example, old64=3 and old68=5 give 64=-5 and 68=3. It then sets +84
            // and +92 from halfwords +4 and +8 of the +12 structure.
            if (c.V1 != c.V0) {
                c.V0 = 7;
            } else {
                c.V0 = 7;
                /*
                lh      $v0, 0x4C($s0)
                */
                c.V0 = (uint)(short)ps.ReadU16(c.S0 + 76);
                c.A2 = ps.ReadU32(c.S0);
                c.V1 = ps.ReadU16(c.S0 + 80);
                c.A1 = ps.ReadU32(c.S0 + 12);
                ps.WriteU32(c.S0, c.V0);
                c.V0 = ps.ReadU16(c.S0 + 68);
                c.A0 = ps.ReadU32(c.S0);
                c.V1 = 0U - c.V1;
                /*
                sh      $v1, 0x4C($s0)
                */
                ps.WriteU16(c.S0 + 76, (ushort)c.V1);
                c.V1 = ps.ReadU32(c.S0 + 12);
                /*
                sh      $a2, 0x44($s0)
                */
                ps.WriteU16(c.S0 + 68, (ushort)c.A2);
                c.V0 = 0U - c.V0;
                /*
                sh      $v0, 0x40($s0)
                */
                ps.WriteU16(c.S0 + 64, (ushort)c.V0);
                /*
                sh      $a0, 0x50($s0)
                */
                ps.WriteU16(c.S0 + 80, (ushort)c.A0);
                /*
                lh      $v0, 4($a1)
                */
                c.V0 = (uint)(short)ps.ReadU16(c.A1 + 4);
                ps.WriteU32(c.S0 + 84, c.V0);
                /*
                lh      $v0, 8($v1)
                */
                c.V0 = (uint)(short)ps.ReadU16(c.V1 + 8);
                ps.WriteU32(c.S0 + 92, c.V0);
                goto L_7;
            }
            // State 7 negates all four halfwords at +64, +68, +76 and +80. It then takes +84 and
            // +92 from halfwords +12 and +16 of the +12 structure.
            if (c.V1 != c.V0) {
                c.V0 = 8;
            } else {
                c.V0 = 8;
                c.V0 = ps.ReadU16(c.S0 + 64);
                c.V1 = ps.ReadU16(c.S0 + 68);
                c.A0 = ps.ReadU16(c.S0 + 76);
                c.A1 = ps.ReadU16(c.S0 + 80);
                c.A2 = ps.ReadU32(c.S0 + 12);
                c.V0 = 0U - c.V0;
                ps.WriteU16(c.S0 + 64, (ushort)c.V0);
                c.V1 = 0U - c.V1;
                ps.WriteU16(c.S0 + 68, (ushort)c.V1);
                c.A0 = 0U - c.A0;
                ps.WriteU16(c.S0 + 76, (ushort)c.A0);
                c.A1 = 0U - c.A1;
                ps.WriteU16(c.S0 + 80, (ushort)c.A1);
                /*
                lh      $v0, 0xC($a2)
                */
                c.V0 = (uint)(short)ps.ReadU16(c.A2 + 12);
                c.V1 = ps.ReadU32(c.S0 + 12);
                ps.WriteU32(c.S0 + 84, c.V0);
                /*
                lh      $v0, 0x10($v1)
                */
                c.V0 = (uint)(short)ps.ReadU16(c.V1 + 16);
                ps.WriteU32(c.S0 + 92, c.V0);
                goto L_7;
            }
            // State 8 sets new64=old68, new68=-old64, new76=old80 and new80=-old76. It then takes
            // +84 and +92 from halfwords +28 and +32 of the +12 structure.
            if (c.V1 == c.V0) {
                /*
                lh      $v0, 0x4C($s0)
                */
                c.V0 = (uint)(short)ps.ReadU16(c.S0 + 76);
                c.V1 = ps.ReadU32(c.S0);
                c.A0 = ps.ReadU16(c.S0 + 68);
                c.A1 = ps.ReadU16(c.S0 + 80);
                c.A2 = ps.ReadU32(c.S0 + 12);
                ps.WriteU32(c.S0, c.V0);
                /*
                lw      $v0, 0($s0)
                */
                c.V0 = ps.ReadU32(c.S0);
                c.V1 = 0U - c.V1;
                ps.WriteU16(c.S0 + 68, (ushort)c.V1);
                c.V1 = ps.ReadU32(c.S0 + 12);
                /*
                sh      $a0, 0x40($s0)
                */
                ps.WriteU16(c.S0 + 64, (ushort)c.A0);
                /*
                sh      $a1, 0x4C($s0)
                */
                ps.WriteU16(c.S0 + 76, (ushort)c.A1);
                c.V0 = 0U - c.V0;
                /*
                sh      $v0, 0x50($s0)
                */
                ps.WriteU16(c.S0 + 80, (ushort)c.V0);
                /*
                lh      $v0, 0x1C($a2)
                */
                c.V0 = (uint)(short)ps.ReadU16(c.A2 + 28);
                ps.WriteU32(c.S0 + 84, c.V0);
                /*
                lh      $v0, 0x20($v1)
                */
                c.V0 = (uint)(short)ps.ReadU16(c.V1 + 32);
                ps.WriteU32(c.S0 + 92, c.V0);
            }
            L_7:
            c.A0 = c.S0 + 64;
            c.RA = 2147620400;
            func_80021C20(c, m);
            ps.WriteU32(c.S0 + 120, c.V0);
        }
        L_8:
        c.V0 = ps.ReadU32(c.S0 + 124);
        c.V0 -= 1;
        /*
        sltiu   $v0, $v0, 4
        */
        c.V0 = (uint)(c.V0 < 4 ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = ps.ReadU32(c.S0 + 40);
            /*
            slti    $v0, $v0, 0x19B
            */
            c.V0 = (uint)((int)c.V0 < 411 ? 1 : 0);
            if (c.V0 != 0) {
                goto L_9;
            }
        }
        c.V0 = ps.ReadU32(c.S0 + 124);
        /*
        slti    $v0, $v0, 5
        */
        c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
        if (c.V0 == 0) {
            goto L_10;
        }
        c.V0 = ps.ReadU32(c.S0 + 40);
        c.V0 = (int)c.V0 < 411 ? 1U : 0;
        if (c.V0 != 0) {
            goto L_10;
        }
        c.V0 = ps.ReadU32(c.S0 + 4);
        if (c.V0 == 0) {
            goto L_12;
        }
        L_9:
        c.V0 = ps.ReadU32(c.S0 + 8);
        c.V1 = ps.ReadU32(c.S0 + 124);
        c.A0 = ps.ReadU32(c.V0);
        c.V0 = 1;
        c.V1 += 1;
        ps.WriteU32(c.S0 + 124, c.V1);
        ps.WriteU32(c.S0 + 8, c.A0);
        goto L_22;
        L_10:
        c.V1 = ps.ReadU32(c.S0 + 124);
        c.V0 = 5;
        if (c.V1 == c.V0) {
            c.V0 = ps.ReadU32(c.S0 + 40);
            c.V0 = (int)c.V0 < 411 ? 1U : 0;
            if (c.V0 == 0) {
                c.V0 = 2;
                goto L_22;
            }
            c.V0 = 2;
        }
        c.V0 = ps.ReadU32(c.S0 + 4);
        if (c.V0 == 0) {
            c.V1 = 10;
            goto L_12;
        }
        c.V1 = 10;
        c.V0 = ps.ReadU32(c.S0 + 124);
        c.V0 += 1;
        if (c.V0 != c.V1) {
            ps.WriteU32(c.S0 + 124, c.V0);
        } else {
            ps.WriteU32(c.S0 + 124, c.V0);
            c.V0 = 2;
            goto L_22;
        }
        c.V1 = ps.ReadU32(c.S0 + 140);
        c.V0 = 1;
        L_11:
        ps.WriteU32(c.S0 + 8, c.V1);
        goto L_22;
        L_12:
        c.V0 = ps.ReadU32(c.S0 + 12);
        ps.WriteU32(c.S0 + 132, 0);
        /*
        lh      $v0, 0x26($v0)
        */
        c.V0 = (uint)(short)ps.ReadU16(c.V0 + 38);
        c.V1 = c.V0 & 0xC000U;
        c.V0 = 16384;
        if (c.V1 == c.V0) {
            c.V0 = (int)c.V1 < 16385 ? 1U : 0;
        } else {
            c.V0 = (int)c.V1 < 16385 ? 1U : 0;
            if (c.V0 != 0) {
                if (c.V1 != 0) {
                    goto L_18;
                }
            } else {
                c.V0 = 32768;
                if (c.V1 == c.V0) {
                    c.V0 = 49152;
                    goto L_13;
                }
                c.V0 = 49152;
                if (c.V1 != c.V0) {
                    goto L_18;
                }
                goto L_14;
            }
            c.V1 = ps.ReadU32(c.S0 + 124);
            c.V0 = (int)c.V1 < 2 ? 1U : 0;
            if (c.V0 != 0) {
                c.V0 = 6;
                goto L_20;
            }
            c.V0 = 6;
            c.V0 = (int)c.V1 < 4 ? 1U : 0;
            if (c.V0 != 0) {
                c.V0 = 1;
                goto L_17;
            }
            c.V0 = 1;
            c.V0 = (int)c.V1 < 8 ? 1U : 0;
            if (c.V0 == 0) {
                c.V0 = (int)c.V1 < 6 ? 1U : 0;
                goto L_19;
            }
            c.V0 = (int)c.V1 < 6 ? 1U : 0;
            goto L_15;
        }
        c.V1 = ps.ReadU32(c.S0 + 124);
        if ((int)c.V1 <= 0) {
            c.V0 = (int)c.V1 < 3 ? 1U : 0;
            goto L_19;
        }
        c.V0 = (int)c.V1 < 3 ? 1U : 0;
        if (c.V0 != 0) {
            c.V0 = 1;
            goto L_17;
        }
        c.V0 = 1;
        c.V0 = (int)c.V1 < 7 ? 1U : 0;
        if (c.V0 == 0) {
            c.V0 = (int)c.V1 < 5 ? 1U : 0;
            goto L_19;
        }
        c.V0 = (int)c.V1 < 5 ? 1U : 0;
        goto L_15;
        L_13:
        c.V1 = ps.ReadU32(c.S0 + 124);
        c.V0 = (int)c.V1 < 6 ? 1U : 0;
        if (c.V0 == 0) {
            c.V0 = (int)c.V1 < 4 ? 1U : 0;
        } else {
            c.V0 = (int)c.V1 < 4 ? 1U : 0;
            if (c.V0 == 0) {
                c.V0 = 1;
                goto L_16;
            }
            c.V0 = 1;
            if (c.V1 == c.V0) {
                goto L_17;
            }
            c.V0 = 6;
            goto L_20;
        }
        c.V0 = 8;
        if (c.V1 != c.V0) {
            c.V0 = 1;
            goto L_18;
        }
        c.V0 = 1;
        goto L_17;
        L_14:
        c.V1 = ps.ReadU32(c.S0 + 124);
        c.V0 = (int)c.V1 < 3 ? 1U : 0;
        if (c.V0 != 0) {
            c.V0 = 6;
            goto L_20;
        }
        c.V0 = 6;
        c.V0 = (int)c.V1 < 5 ? 1U : 0;
        if (c.V0 != 0) {
            c.V0 = 1;
            goto L_17;
        }
        c.V0 = 1;
        c.V0 = (int)c.V1 < 9 ? 1U : 0;
        if (c.V0 == 0) {
            c.V0 = (int)c.V1 < 7 ? 1U : 0;
            goto L_19;
        }
        c.V0 = (int)c.V1 < 7 ? 1U : 0;
        L_15:
        if (c.V0 != 0) {
            goto L_18;
        }
        L_16:
        c.V0 = 1;
        L_17:
        ps.WriteU32(c.S0 + 132, c.V0);
        L_18:
        c.V1 = ps.ReadU32(c.S0 + 124);
        L_19:
        c.V0 = 6;
        L_20:
        if (c.V1 != c.V0) {
            c.V0 = 7;
        } else {
            c.V0 = 7;
            c.V0 = ps.ReadU32(c.S0 + 12);
            c.V0 = ps.ReadU16(c.V0 + 2);
            c.V0 = c.V0 & 2U;
            if (c.V0 == 0) {
                c.V0 = 7;
                goto L_21;
            }
            c.V0 = 7;
        }
        if (c.V1 != c.V0) {
            c.V0 = 8;
        } else {
            c.V0 = 8;
            c.V0 = ps.ReadU32(c.S0 + 12);
            c.V0 = ps.ReadU16(c.V0 + 2);
            /*
            andi    $v0, $v0, 4
            */
            c.V0 = c.V0 & 4U;
            if (c.V0 == 0) {
                c.V0 = 8;
                goto L_21;
            }
            c.V0 = 8;
        }
        if (c.V1 != c.V0) {
            c.V0 = 0;
            goto L_22;
        }
        c.V0 = 0;
        c.V0 = ps.ReadU32(c.S0 + 12);
        c.V0 = ps.ReadU16(c.V0 + 2);
        c.V0 = c.V0 & 8U;
        if (c.V0 != 0) {
            c.V0 = 0;
            goto L_22;
        }
        c.V0 = 0;
        L_21:
        c.V0 = ps.ReadU32(c.S0 + 12);
        c.V0 = ps.ReadU32(c.V0 + 44);
        ps.WriteU32(c.S0 + 8, c.V0);
        c.V1 = ps.ReadU32(c.V0);
        c.V0 = 1;
        ps.WriteU32(c.S0 + 148, c.V0);
        ps.WriteU32(c.S0 + 8, c.V1);
        c.V0 = 0;
        L_22:
        c.RA = ps.ReadU32(c.SP + 20);
        c.S0 = ps.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Resets global words and two tables, calls func_8008F0A0, func_80026F28 and func_800303CC
    /// around those resets, and then calls func_8002B11C with the global word at offset 5464 and
    /// the caller's A0. After func_8002B11C returns, it adds that argument to the same word and
    /// runs eight more routines in a fixed order. S0 keeps the argument across the nested calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800218F8(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.SP -= 24;
        ps.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        // A0, A1 and A2 become a global address, 0 and 16 for the call to func_8008F0A0. The RA
        // save and the GP stores in between use only V0 and GP, so they leave those three
        // registers intact.
        c.A0 = 2148466688;
        c.A0 = c.A0 - 18004;
        c.A1 = 0;
        c.V0 = 4000;
        ps.WriteU32(c.SP + 20, c.RA);
        // Stores 4000 at GP+112 and zeroes twelve more GP-relative words before any call is made.
        ps.WriteU32(c.GP + 112, c.V0);
        ps.WriteU32(c.GP + 1944, 0);
        ps.WriteU32(c.GP + 2700, 0);
        ps.WriteU32(c.GP + 2220, 0);
        ps.WriteU32(c.GP + 2736, 0);
        ps.WriteU32(c.GP + 2216, 0);
        ps.WriteU32(c.GP + 2808, 0);
        ps.WriteU32(c.GP + 2148, 0);
        ps.WriteU32(c.GP + 1788, 0);
        ps.WriteU32(c.GP + 3144, 0);
        ps.WriteU32(c.GP + 2396, 0);
        ps.WriteU32(c.GP + 3060, 0);
        ps.WriteU32(c.GP + 1860, 0);
        c.A2 = 16;
        c.RA = 2147621204;
        func_8008F0A0(c, m);
        // The registers are set again after func_8008F0A0 returns. The loop runs four times (V1
        // from 0 to 3), writing 0xFFFF into four consecutive halfwords and 0 into four consecutive
        // words.
        c.V1 = 0;
        c.A2 = 65535;
        c.A1 = 2148270080;
        c.A1 = c.A1 + 6584;
        c.A0 = 2148139008;
        c.A0 = c.A0 + 5208;
        while (true) {
            // Interrupts.Poll is called once per pass, as in every loop here.
            Interrupts.Poll(c, m);
            ps.WriteU16(c.A0, (ushort)c.A2);
            ps.WriteU32(c.A1, 0);
            c.A1 += 4;
            c.V1 += 1;
            /*
            slti    $v0, $v1, 4
            */
            c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.A0 += 2;
        }
        // The break skips the last A0 += 2, so this line leaves A0 eight bytes past its starting
        // halfword when func_80026F28 runs.
        c.A0 = c.A0 + 2;
        c.RA = 2147621264;
        func_80026F28(c, m);
        // Clears 128 words moving downward from the starting address. V1 counts from 127 until it
        // drops below 0, so the last word cleared lies 508 bytes below the start, and V0 ends 4
        // bytes lower still.
        c.V1 = 127;
        c.V0 = 2148204544;
        c.V0 = c.V0 + 1380;
        while (true) {
            Interrupts.Poll(c, m);
            ps.WriteU32(c.V0, 0);
            c.V1 -= 1;
            if ((int)c.V1 < 0) {
                break;
            }
            c.V0 -= 4;
        }
        c.V0 = c.V0 - 4;
        c.RA = 2147621300;
        func_800303CC(c, m);
        c.A0 = 2148139008;
        // Passes the current value of the global word and the saved argument to func_8002B11C.
        // Afterwards the word is read again from memory and increased by the argument; for
        // example, 1000 with an argument of 64 becomes 1064.
        c.A0 = ps.ReadU32(c.A0 + 5464);
        c.A1 = c.S0;
        c.RA = 2147621316;
        func_8002B11C(c, m);
        c.V0 = 2148139008;
        c.V0 = ps.ReadU32(c.V0 + 5464);
        c.V0 += c.S0;
        c.At = 2148139008;
        ps.WriteU32(c.At + 5464, c.V0);
        // The eight remaining routines are called in this order without any new argument registers
        // being set; only RA changes before each call.
        c.RA = 2147621348;
        func_80026DE8(c, m);
        c.RA = 2147621356;
        func_80056FB0(c, m);
        c.RA = 2147621364;
        func_800363AC(c, m);
        c.RA = 2147621372;
        func_8002BACC(c, m);
        c.RA = 2147621380;
        func_8003423C(c, m);
        c.RA = 2147621388;
        func_80031784(c, m);
        c.RA = 2147621396;
        func_8004817C(c, m);
        c.RA = 2147621404;
        func_80073AEC(c, m);
        // Restores RA, S0 and SP from the 24-byte frame before returning.
        c.RA = ps.ReadU32(c.SP + 20);
        c.S0 = ps.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
