/*
 * Drives a set of numbered states kept in memory: the byte at GP+1728 and the halfword at
 * 2148270080−1884 hold the current state. Each transition also rewrites companion fields: the
 * halfwords at −1872, −1878 and −1880, the words at −1848 and −1856, and the latch word at GP+236.
 * func_80046894 chooses a transition from status words and the argument in A0, hands some cases to
 * func_80045FA8 or func_80046844, and can leave one pending in GP+1816 and −1856 for func_80046C00
 * to finish; func_80046C7C reacts to the current state directly. The short readers report facts
 * about the current state from a byte table or its range, and func_80046DB4 uses one of them while
 * deriving a mode byte, easing a halfword toward a latch-based target and writing values derived
 * from the word at 2148139008+6128. Arguments and results pass through CpuContext fields (A0 and
 * A1 in, V0 out), memory through the PSMemory cast of m, and methods that call others keep RA in a
 * stack frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static unsafe partial class Courier_Crisis_game {
        /// <summary>
        /// Chooses and applies a transition for the state in GP+1728 and the halfword at
        /// 2148270080−1884. The incoming A0 is copied to A1 and used as an offset: most state
        /// numbers compared or written are A1+7, A1+10 or A1+28, and a few are 7−A1, 8−A1 or 9−A1.
        /// V0 on return is whatever the taken path left, including a callee's result or 16384 after
        /// the L80046948_b transitions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046894(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // A2 keeps the old GP+1728 byte for the whole method. Values 1 and 9 only set up and
            // release the frame and change nothing else.
            c.A2 = a.ReadU8(c.GP + 1728);
            c.SP = c.SP - 24;
            // The argument moves to A1 because A0 is reused. It holds 1 from here on, and on the
            // path that reaches func_80046844 that 1 is still there when it becomes 1−A1.
            c.A1 = c.A0;
            c.A0 = 1;
            var t2 = c.A2 == c.A0;
            if (t2) {
                // RA is stored in both arms so the epilogue at L_funcEnd can reload it whichever
                // way the comparison goes.
                a.WriteU32(c.SP + 16, c.RA);
            } else {
                a.WriteU32(c.SP + 16, c.RA);
                c.T1 = 9;
                var t3 = c.A2 == c.T1;
                if (t3) {
                    c.V1 = 65536;
                } else {
                    // Every path past states 1 and 9 clears the byte at GP+1764, then tests the
                    // 65536|32768 bits of the word at 2148139008+5472. With both bits clear it
                    // goes to the state comparison at line T0; otherwise it runs the timed branch
                    // below.
                    c.V1 = 65536;
                    c.V0 = 2148139008;
                    c.V0 = a.ReadU32(c.V0 + 5472);
                    c.V1 = c.V1 | 32768;
                    a.WriteU8(c.GP + 1764, 0);
                    c.V0 = c.V0 & c.V1;
                    var t4 = c.V0 == 0u;
                    if (t4) {
                        c.V0 = c.A1 + 10;
                    } else {
                        c.V0 = c.A1 + 10;
                        c.V1 = 2148139008;
                        // This is a signed comparison. The timed branch runs only when the word at
                        // GP+2800 is below the word at +6128; otherwise only a +6128 value of at
                        // least 16385 forces a transition to A1+10.
                        c.V1 = a.ReadU32(c.V1 + 6128);
                        c.V0 = a.ReadU32(c.GP + 2800);
                        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                        var t5 = c.V0 == 0u;
                        if (t5) {
                            c.V0 = (uint)(((int)c.V1 < 16385) ? 1 : 0);
                        } else {
                            c.V0 = (uint)(((int)c.V1 < 16385) ? 1 : 0);
                            // GP+236 latches the word at 2148139008+5084 the first time this
                            // branch sees it at zero, and later passes compare the elapsed value
                            // (current minus latched) with the byte limit at GP+240. Example:
                            // latched 100, current 130, limit 40 gives 30 < 40, so the state goes
                            // to A1+28; at current 140 the limit is reached and func_80045FA8 runs
                            // instead.
                            c.V0 = a.ReadU32(c.GP + 236);
                            var t6 = c.V0 == 0u;
                            if (t6) {
                                c.V0 = 2148139008;
                                c.V0 = a.ReadU32(c.V0 + 5084);
                                a.WriteU32(c.GP + 236, c.V0);
                            }
                            c.V0 = 2148139008;
                            c.V0 = a.ReadU32(c.V0 + 5084);
                            c.V1 = a.ReadU32(c.GP + 236);
                            c.A0 = a.ReadU8(c.GP + 240);
                            c.V0 = c.V0 - c.V1;
                            c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
                            var t7 = c.V0 != 0u;
                            if (t7) {
                                c.A0 = c.A1 + 28;
                            } else {
                                // Once the limit is reached, func_80045FA8 gets A1+74 in A0 and 0
                                // in A1. The jump to L_80045FA8_ret clears the GP+236 latch, so
                                // the next entry starts a fresh interval.
                                c.A0 = c.A1 + 28;
                                c.A0 = c.A1 + 74;
                                c.A1 = 0u;
                                c.RA = 2147772732;
                                func_80045FA8(c, m);
                                goto L_80045FA8_ret;
                            }
                            c.V1 = 2148270080;
                            c.V1 = c.V1 - 1884;
                            // If the state is already A1+28, the method returns V0 = 1 without
                            // touching the latch, so the interval keeps counting.
                            c.V0 = a.ReadU16(c.V1);
                            var t8 = c.V0 == c.A0;
                            if (t8) {
                                c.V0 = 1;
                                goto L_funcEnd;
                            }
                            c.V0 = 1;
                            // Entering A1+28 writes the state halfword together with its
                            // companions: −1872 becomes 1, and −1878, −1880 and the word at −1848
                            // become 0. The latch is then cleared through L_80045FA8_ret, and
                            // GP+1728 is left unchanged on this path.
                            a.WriteU16(c.V1, (ushort)(c.A0 & 0xFFFF));
                            c.At = 2148270080;
                            a.WriteU16(c.At - 1872, (ushort)(c.V0 & 0xFFFF));
                            c.At = 2148270080;
                            a.WriteU16(c.At - 1878, 0);
                            c.At = 2148270080;
                            a.WriteU16(c.At - 1880, 0);
                            c.At = 2148270080;
                            a.WriteU32(c.At - 1848, 0u);
                            goto L_80045FA8_ret;
                        }
                        // V0 already holds (word at +6128 < 16385). While that holds, nothing
                        // further is written.
                        var t9 = c.V0 != 0u;
                        if (t9) {
                            c.V1 = c.A1 + 10;
                            goto L_funcEnd;
                        }
                        c.V1 = c.A1 + 10;
                        c.A0 = 2148270080;
                        c.A0 = c.A0 - 1884;
                        c.V0 = a.ReadU16(c.A0);
                        // When the state is already A1+10, the method returns V0 = A1+7 with no
                        // writes.
                        var t10 = c.V0 == c.V1;
                        if (t10) {
                            c.V0 = c.A1 + 7;
                            goto L_funcEnd;
                        }
                        c.V0 = c.A1 + 7;
                        // Forcing A1+10 also sets GP+1728 to A1+7 and finishes at L80046948_b with
                        // 16384 written to −1880. Unlike the A1+28 entry, this path leaves GP+236
                        // as it is.
                        a.WriteU8(c.GP + 1728, (byte)(c.V0 & 0xFFu));
                        c.V0 = 1;
                        a.WriteU16(c.A0, (ushort)(c.V1 & 0xFFFF));
                        c.At = 2148270080;
                        a.WriteU16(c.At - 1872, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = 16384;
                        goto L80046948_b;
                    }
                    // With both bits clear, A3 keeps the current state and T0 its address for all
                    // remaining paths. States A1+10 and A1+28 share the reset below; any other
                    // state goes to L80046948.
                    c.T0 = 2148270080;
                    c.T0 = c.T0 - 1884;
                    c.A3 = a.ReadU16(c.T0);
                    var t22 = c.A3 == c.V0;
                    if (t22) {
                        c.V0 = c.A1 + 28;
                    } else {
                        c.V0 = c.A1 + 28;
                        var t23 = c.A3 != c.V0;
                        if (t23) {
                            goto L80046948;
                        }
                    }
                    // This is the common reset for states A1+10 and A1+28: −1872 becomes 1, −1880
                    // becomes 49152, −1878 becomes 0 and the GP+236 latch is cleared. Afterwards
                    // the state becomes A1+10 and GP+1728 becomes A1+7.
                    c.V0 = 1;
                    c.At = 2148270080;
                    a.WriteU16(c.At - 1872, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = 49152;
                    c.At = 2148270080;
                    a.WriteU16(c.At - 1880, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = c.A1 + 28;
                    a.WriteU32(c.GP + 236, 0u);
                    c.At = 2148270080;
                    a.WriteU16(c.At - 1878, 0);
                    // The word at −1848 gets one of four addresses based at 2147745792. From A1+28
                    // it is +23324 when A1 is 0 and +23356 otherwise. From A1+10 it is +23244 or
                    // +23284, unless −1848 already holds the +23324 or +23356 value, in which case
                    // the word is kept and only the state fields are rewritten.
                    var t24 = c.A3 == c.V0;
                    if (t24) {
                        var t25 = c.A1 == 0u;
                        if (t25) {
                            c.V0 = 2147745792;
                            c.V0 = c.V0 + 23324;
                        } else {
                            c.V0 = 2147745792;
                            c.V0 = c.V0 + 23356;
                        }
                    } else {
                        var t26 = c.A1 == 0u;
                        if (t26) {
                            c.V1 = 2148270080;
                            c.V1 = a.ReadU32(c.V1 - 1848);
                            c.V0 = 2147745792;
                            c.V0 = c.V0 + 23324;
                            var t27 = c.V1 == c.V0;
                            if (t27) {
                                c.V0 = c.A1 + 10;
                                goto L_80046C3C_before;
                            }
                            c.V0 = c.A1 + 10;
                            c.V0 = 2147745792;
                            c.V0 = c.V0 + 23244;
                        } else {
                            c.V1 = 2148270080;
                            c.V1 = a.ReadU32(c.V1 - 1848);
                            c.V0 = 2147745792;
                            c.V0 = c.V0 + 23356;
                            var t28 = c.V1 == c.V0;
                            if (t28) {
                                c.V0 = c.A1 + 10;
                                goto L_80046C3C_before;
                            }
                            c.V0 = c.A1 + 10;
                            c.V0 = 2147745792;
                            c.V0 = c.V0 + 23284;
                        }
                    }
                    c.At = 2148270080;
                    a.WriteU32(c.At - 1848, c.V0);
                    c.V0 = c.A1 + 10;
                    L_80046C3C_before:;
                    c.At = 2148270080;
                    a.WriteU16(c.At - 1884, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = c.A1 + 7;
                    a.WriteU8(c.GP + 1728, (byte)(c.V0 & 0xFFu));
                    goto L_funcEnd;
                    // This handles states other than A1+10 and A1+28. With GP+1728 at 0, the word
                    // at +6128 decides: above 393216 (signed, strict) the state becomes A1+8,
                    // otherwise A1+6. GP+1728 becomes A1+7 and the companions are reset through
                    // L80046948_b, so 400000 gives A1+8 and 393216 gives A1+6.
                    L80046948:;
                    var t33 = c.A2 != 0u;
                    if (t33) {
                        c.V0 = c.A1 + 7;
                    } else {
                        c.V0 = c.A1 + 7;
                        c.V1 = 2148139008;
                        c.V1 = a.ReadU32(c.V1 + 6128);
                        c.V0 = 393216;
                        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                        var t34 = c.V0 != 0u;
                        if (t34) {
                            c.V0 = c.A1 + 8;
                        } else {
                            c.V0 = c.A1 + 6;
                        }
                        a.WriteU32(c.GP + 236, 0u);
                        a.WriteU16(c.T0, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = c.A1 + 7;
                        a.WriteU8(c.GP + 1728, (byte)(c.V0 & 0xFFu));
                        c.V0 = 1;
                        c.At = 2148270080;
                        a.WriteU16(c.At - 1872, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = 16384;
                        goto L80046948_b;
                    }
                    // When GP+1728 equals A1+7 and the state is A1+6, the state moves to A1+8 only
                    // if bit 0 of the word at 2148270080−1940 is set and +6128 exceeds 393216. Any
                    // other combination returns with no writes.
                    var t35 = c.A2 != c.V0;
                    if (t35) {
                        c.V0 = 8;
                        goto L80046948_c;
                    }
                    c.V0 = 8;
                    c.V0 = c.A1 + 6;
                    var t36 = c.A3 != c.V0;
                    if (t36) {
                        goto L_funcEnd;
                    }
                    c.V0 = 2148270080;
                    c.V0 = a.ReadU32(c.V0 - 1940);
                    c.V0 = c.V0 & 1;
                    var t37 = c.V0 == 0u;
                    if (t37) {
                        c.V0 = 393216;
                        goto L_funcEnd;
                    }
                    c.V0 = 393216;
                    c.V1 = 2148139008;
                    c.V1 = a.ReadU32(c.V1 + 6128);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    var t38 = c.V0 == 0u;
                    if (t38) {
                        c.V0 = c.A1 + 8;
                        goto L_funcEnd;
                    }
                    c.V0 = c.A1 + 8;
                    a.WriteU16(c.T0, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = 1;
                    c.At = 2148270080;
                    a.WriteU16(c.At - 1872, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = 16384;
                    a.WriteU32(c.GP + 236, 0u);
                    // Every jump here carries V0 = 16384, so −1880 ends at 16384 and the method
                    // returns 16384. Alongside it, −1878 and the word at −1848 are cleared.
                    L80046948_b:;
                    c.At = 2148270080;
                    a.WriteU16(c.At - 1878, 0);
                    c.At = 2148270080;
                    a.WriteU16(c.At - 1880, (ushort)(c.V0 & 0xFFFF));
                    c.At = 2148270080;
                    a.WriteU32(c.At - 1848, 0u);
                    goto L_funcEnd;
                    // GP+1728 equal to 8−A1 is the last value acted on (8 when A1 is 0). T1 still
                    // holds 9 from the early comparison, so the states tested below are 9−A1 and
                    // 7−A1.
                    L80046948_c:;
                    c.V0 = c.V0 - c.A1;
                    var t39 = c.A2 != c.V0;
                    if (t39) {
                        c.V0 = 393216;
                        goto L_funcEnd;
                    }
                    c.V0 = 393216;
                    c.V1 = 2148139008;
                    // With +6128 at most 393216, the code goes straight to L80046948_d. Above
                    // that, a state of 9−A1 or 7−A1 calls func_80046844 with A0 = 1−A1 and clears
                    // the latch; any other state also falls to L80046948_d.
                    c.V1 = a.ReadU32(c.V1 + 6128);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    var t40 = c.V0 == 0u;
                    if (t40) {
                        c.V0 = c.T1 - c.A1;
                    } else {
                        c.V0 = c.T1 - c.A1;
                        var t41 = c.A3 == c.V0;
                        if (t41) {
                            c.V0 = 7;
                        } else {
                            c.V0 = 7;
                            c.V0 = c.V0 - c.A1;
                            var t42 = c.A3 != c.V0;
                            if (t42) {
                                goto L80046948_d;
                            }
                        }
                        c.A0 = c.A0 - c.A1;
                        c.RA = 2147773372;
                        func_80046844(c, m);
                        goto L_80045FA8_ret;
                    }
                    // This leaves a transition pending: the word at −1856 gets 2147745792+27648,
                    // −1848 is cleared, −1872 becomes 1 and A1 is saved in GP+1816, which
                    // func_80046C00 reads to finish it. The state halfword and GP+1728 are not
                    // changed here.
                    L80046948_d:;
                    c.V0 = 2147745792;
                    c.V0 = c.V0 + 27648;
                    c.At = 2148270080;
                    a.WriteU32(c.At - 1856, c.V0);
                    c.V0 = 1;
                    c.At = 2148270080;
                    a.WriteU32(c.At - 1848, 0u);
                    a.WriteU32(c.GP + 1816, c.A1);
                    c.At = 2148270080;
                    a.WriteU16(c.At - 1872, (ushort)(c.V0 & 0xFFFF));
                    // The four paths ending here (func_80045FA8, func_80046844, entering A1+28,
                    // and the pending transition) all clear the GP+236 latch before the epilogue.
                    L_80045FA8_ret:;
                    a.WriteU32(c.GP + 236, 0u);
                }
            }
            L_funcEnd:;
            // RA comes back from the stack slot written at entry, so the calls above cannot
            // disturb the caller's return address.
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Completes the transition left pending by func_80046894, unless GP+1728 is 1 or 9. It
        /// clears −1848 and −1856, writes −1872 = 1 and −1878 = 0, leaves −1880 at 16384, and sets
        /// the states from the A1 saved in GP+1816. V0 is 1 on every path; the method keeps no
        /// stack frame and calls nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046C00(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V1 = a.ReadU8(c.GP + 1728);
            c.V0 = 1;
            var t9 = c.V1 == c.V0;
            if (t9) {
                c.V0 = 9;
                goto L80046C6C;
            }
            c.V0 = 9;
            var t10 = c.V1 != c.V0;
            if (t10) {
                c.V0 = 1;
                goto L80046C6C_b;
            }
            c.V0 = 1;
            goto L80046C6C;
            L80046C6C:;
            c.V0 = 1;
            return;
            L80046C6C_b:;
            c.A0 = a.ReadU32(c.GP + 1816);
            c.A1 = 2148270080;
            c.A1 = c.A1 - 1880;
            c.V1 = 49152;
            a.WriteU16(c.A1, (ushort)(c.V1 & 0xFFFF));
            c.V1 = 1;
            c.At = 2148270080;
            a.WriteU16(c.At - 1872, (ushort)(c.V1 & 0xFFFF));
            c.V1 = 16384;
            c.At = 2148270080;
            a.WriteU32(c.At - 1848, 0u);
            c.At = 2148270080;
            a.WriteU32(c.At - 1856, 0u);
            a.WriteU16(c.A1, (ushort)(c.V1 & 0xFFFF));
            c.At = 2148270080;
            a.WriteU16(c.At - 1878, 0);
            // GP+1728 becomes saved+7 and the state halfword becomes saved+6; for example, a saved
            // 0 gives 7 and 6.
            c.V1 = c.A0 + 7;
            c.A0 = c.A0 + 6;
            a.WriteU8(c.GP + 1728, (byte)(c.V1 & 0xFFu));
            c.At = 2148270080;
            a.WriteU16(c.At - 1884, (ushort)(c.A0 & 0xFFFF));
        }

        /// <summary>
        /// Runs only when GP+1728 is non-zero. State 9 calls func_80046844 with A0 = 1 and state 8
        /// calls it with A0 = 0. States 6, 7, 10, 11, 28 and 29 write −1880 = 49152 and −1872 = 1,
        /// clear the GP+236 latch, and store 2147745792+20540 in the word at −1848. Any other state
        /// changes nothing; the method uses a 24-byte frame with RA at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046C7C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = a.ReadU8(c.GP + 1728);
            c.SP = c.SP - 24;
            var t0 = c.V0 == 0u;
            if (t0) {
                a.WriteU32(c.SP + 16, c.RA);
            } else {
                a.WriteU32(c.SP + 16, c.RA);
                c.A0 = 2148270080;
                c.A0 = a.ReadU16(c.A0 - 1884);
                c.V0 = 9;
                // Only the low 16 bits are compared, while A0 keeps the raw halfword for the range
                // test.
                c.V1 = c.A0 & 0xFFFF;
                var t1 = c.V1 != c.V0;
                if (t1) {
                    c.V0 = 8;
                } else {
                    c.V0 = 8;
                    c.A0 = 1;
                    c.RA = 2147773612;
                    func_80046844(c, m);
                    goto L_funcEnd;
                }
                var t2 = c.V1 != c.V0;
                if (t2) {
                    c.V0 = 6;
                } else {
                    c.V0 = 6;
                    c.A0 = 0u;
                    c.RA = 2147773636;
                    func_80046844(c, m);
                    goto L_funcEnd;
                }
                var t3 = c.V1 == c.V0;
                if (t3) {
                    c.V0 = 10;
                } else {
                    c.V0 = 10;
                    var t5 = c.V1 == c.V0;
                    if (t5) {
                        c.V0 = 7;
                    } else {
                        c.V0 = 7;
                        var t7 = c.V1 == c.V0;
                        if (t7) {
                            c.V0 = c.A0 - 28;
                        } else {
                            c.V0 = c.A0 - 28;
                            // Unsigned subtraction folds the range test into one comparison: 28
                            // and 29 give 0 and 1, while anything under 28 wraps. For example, 27
                            // − 28 = 4294967295, which fails.
                            c.V0 = (c.V0 < 2) ? 1u : 0u;
                            var t8 = c.V0 != 0u;
                            if (t8) {
                                c.V0 = 49152;
                                goto L80046CC0;
                            }
                            c.V0 = 49152;
                            c.V0 = 11;
                            var t6 = c.V1 != c.V0;
                            if (t6) {
                                goto L_funcEnd;
                            }
                        }
                    }
                }
                c.V0 = 49152;
                L80046CC0:;
                c.At = 2148270080;
                a.WriteU16(c.At - 1880, (ushort)(c.V0 & 0xFFFF));
                c.V0 = 1;
                c.At = 2148270080;
                a.WriteU16(c.At - 1872, (ushort)(c.V0 & 0xFFFF));
                c.V0 = 2147745792;
                c.V0 = c.V0 + 20540;
                a.WriteU32(c.GP + 236, 0u);
                c.At = 2148270080;
                a.WriteU32(c.At - 1848, c.V0);
            }
            L_funcEnd:;
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Returns 0 when the 64 mask of the word at 2148466688−28912 is clear. Otherwise it
        /// indexes the byte table at 2148073472+30288 by the current state halfword and returns bit
        /// 0 of that entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046D38(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 28912);
            c.V0 = c.V0 & 64;
            var t0 = c.V0 == 0u;
            if (t0) {
            } else {
                c.V0 = 2148270080;
                c.V0 = a.ReadU16(c.V0 - 1884);
                c.At = 2148073472;
                c.At = c.At + c.V0;
                c.V0 = a.ReadU8(c.At + 30288);
                c.V0 = c.V0 & 1;
                return;
            }
            c.V0 = 0u;
            return;
        }

        /// <summary>
        /// Reads the same state-indexed byte table and returns bit 3 of the entry. For example, an
        /// entry of 9 gives (9 &gt;&gt; 3) &amp; 1 = 1 and an entry of 7 gives 0; func_80046DB4
        /// uses this to reset the halfword at +4094.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046D78(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 2148270080;
            c.V0 = a.ReadU16(c.V0 - 1884);
            c.At = 2148073472;
            c.At = c.At + c.V0;
            c.V0 = a.ReadU8(c.At + 30288);
            c.V0 = c.V0 >> 3;
            c.V0 = c.V0 & 1;
        }

        /// <summary>
        /// Returns 1 when the state halfword is 62 or 63 and 0 otherwise. Values below 62 wrap
        /// under the unsigned subtraction; for example, 61 − 62 = 4294967295, which is not below 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046D9C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 2148270080;
            c.V0 = a.ReadU16(c.V0 - 1884);
            c.V0 = c.V0 - 62;
            c.V0 = (c.V0 < 2) ? 1u : 0u;
        }

        /// <summary>
        /// Runs four steps in order: it derives a mode byte at GP+3156, eases the signed halfword
        /// at 2148139008+4094 toward a latch-based target, and writes +6128-derived halfwords at
        /// +4080, +4082, +4086 and +4088 by mode. Finally, when func_8006BBF4 returns 2, it acts on
        /// the word at +6156. Later mode blocks overwrite earlier ones, so their order decides the
        /// final mode; the method uses a 32-byte frame with RA at SP+24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046DB4(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 + 5472);
            c.SP = c.SP - 32;
            // With bit 32 of +5472 set, the mode becomes 0 and the 6554 test is skipped. With it
            // clear, a +6128 value of at least 6554 (signed) sets mode 1, but only while the byte
            // at +5936 is 0; otherwise the mode keeps its previous value for now.
            c.V0 = c.V0 & 32;
            var t0 = c.V0 == 0u;
            if (t0) {
                a.WriteU32(c.SP + 24, c.RA);
            } else {
                a.WriteU32(c.SP + 24, c.RA);
                a.WriteU8(c.GP + 3156, 0);
                goto L80046DDC;
            }
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 + 6128);
            c.V0 = (uint)(((int)c.V0 < 6554) ? 1 : 0);
            var t1 = c.V0 == 0u;
            if (t1) {
                c.V0 = 2148139008;
                c.V0 = a.ReadU8(c.V0 + 5936);
                var t2 = c.V0 != 0u;
                if (t2) {
                    c.V0 = 1;
                } else {
                    c.V0 = 1;
                    a.WriteU8(c.GP + 3156, (byte)(c.V0 & 0xFFu));
                }
            }
            L80046DDC:;
            // Mode 2 overrides when GP+1728 is 2, 5 or 6, or when +6128 is below 13107. For
            // example, GP+1728 = 3 with +6128 = 20000 leaves the mode as set above.
            c.A0 = a.ReadU8(c.GP + 1728);
            c.V0 = 2;
            c.V1 = c.A0 & 255;
            var t3 = c.V1 == c.V0;
            if (t3) {
                c.V0 = c.A0 - 5;
            } else {
                c.V0 = c.A0 - 5;
                c.V0 = (c.V0 < 2) ? 1u : 0u;
                var t4 = c.V0 != 0u;
                if (t4) {
                    c.V0 = 2;
                    goto L80046E18;
                }
                c.V0 = 2;
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 + 6128);
                c.V0 = (uint)(((int)c.V0 < 13107) ? 1 : 0);
                var t4b = c.V0 == 0u;
                if (t4b) {
                    goto L80046E1C;
                }
            }
            c.V0 = 2;
            L80046E18:;
            a.WriteU8(c.GP + 3156, (byte)(c.V0 & 0xFFu));
            L80046E1C:;
            c.V0 = 2148270080;
            // With the 512 mask of 2148270080−1940 clear and the byte at +5936 equal to 0, the
            // mode is forced to 1 and the word at +5640 is set to 1. The mode is then raised to 2
            // if +5472 has either bit of 134217728|4 set. In every other case +5640 is cleared and
            // the mode stays.
            c.V0 = a.ReadU32(c.V0 - 1940);
            c.V0 = c.V0 & 512;
            var t5 = c.V0 == 0u;
            if (t5) {
                c.V0 = 2148139008;
                c.V0 = a.ReadU8(c.V0 + 5936);
                var t6 = c.V0 != 0u;
                if (t6) {
                    c.A0 = 134217728;
                } else {
                    c.A0 = 134217728;
                    c.V1 = 2148139008;
                    c.V1 = a.ReadU32(c.V1 + 5472);
                    c.A0 = c.A0 | 4;
                    c.V0 = 1;
                    a.WriteU8(c.GP + 3156, (byte)(c.V0 & 0xFFu));
                    c.V0 = 1;
                    c.At = 2148139008;
                    a.WriteU32(c.At + 5640, c.V0);
                    c.V1 = c.V1 & c.A0;
                    var t7 = c.V1 == 0u;
                    if (t7) {
                        c.V0 = 2;
                        goto L80046EE8;
                    }
                    c.V0 = 2;
                    a.WriteU8(c.GP + 3156, (byte)(c.V0 & 0xFFu));
                    goto L80046EE8;
                }
            }
            c.At = 2148139008;
            a.WriteU32(c.At + 5640, 0u);
            L80046EE8:;
            // If bit 3 of the state's table entry is set, the halfword at +4094 is reset to 0 at
            // once; otherwise it moves toward a target.
            c.RA = 2147774140;
            func_80046D78(c, m);
            var t8 = c.V0 != 0u;
            if (t8) {
                c.At = 2148139008;
                a.WriteU16(c.At + 4094, 0);
            } else {
                c.V1 = 2148139008;
                c.V1 = a.ReadU32(c.V1 + 6128);
                // The target is 0 unless GP+2800 is below +6128 (signed) and the latch GP+236 is
                // non-zero. In that case it is elapsed × 255 / (byte at GP+240), where elapsed is
                // +5084 minus the latch. For example, elapsed 10 with a byte of 20 gives 2550 / 20
                // = 127, and elapsed 30 gives 7650 / 20 = 382, which is clamped to 255.
                c.V0 = a.ReadU32(c.GP + 2800);
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                var t9 = c.V0 != 0u;
                if (t9) {
                    c.V0 = a.ReadU32(c.GP + 236);
                    var t10 = c.V0 == 0u;
                    if (t10) {
                        c.V1 = 0u;
                    } else {
                        c.V1 = 0u;
                        c.V1 = 2148139008;
                        c.V1 = a.ReadU32(c.V1 + 5084);
                        c.A0 = a.ReadU8(c.GP + 240);
                        c.V1 = c.V1 - c.V0;
                        // Shifting left 8 and subtracting the value once multiplies it by 255.
                        c.V0 = c.V1 << 8;
                        c.V0 = c.V0 - c.V1;
                        // The quotient is computed only for a non-zero divisor; a zero byte at
                        // GP+240 calls Bios.Break instead.
                        var t11 = c.A0 != 0u;
                        if (t11) {
                            if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                                c.LO = 2147483648u; c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        var t12 = c.A0 == 0u;
                        if (t12) {
                            Bios.Break(c, m);
                        }
                        c.At = uint.MaxValue;
                        var t13 = c.A0 != c.At;
                        if (t13) {
                            c.At = 2147483648;
                        } else {
                            c.At = 2147483648;
                            var t14 = c.V0 == c.At;
                            if (t14) {
                                Bios.Break(c, m);
                            }
                        }
                        c.V0 = c.LO;
                        c.V1 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // The clamp tests the quotient's low 16 bits as a signed value, so a value
                        // of 256 or more becomes 255.
                        c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
                        var t15 = c.V0 == 0u;
                        if (t15) {
                            c.V1 = 255;
                        }
                    }
                } else {
                    c.V1 = 0u;
                }
                c.T0 = 2148139008;
                // Current (T0) and target (A3) are both treated as signed 16-bit values. The step
                // is the whole distance when it is under 13, otherwise a truncated fifth of it, so
                // the value closes in quickly and lands exactly. For example, from current 0 to
                // target 255 the distance is 255; 255 × 1717986919 has a high word of 102, shifted
                // right once that gives 51, so the new value is 51. At a distance of 10 it jumps
                // straight to the target.
                c.T0 = (uint)(short)a.ReadU16(c.T0 + 4094);
                c.V0 = c.V1 << 16;
                c.A3 = (uint)((int)c.V0 >> 16);
                c.A1 = c.T0;
                c.V0 = c.A3 - c.T0;
                var t16 = (int)c.V0 >= 0;
                if (t16) {
                    c.V0 = c.V0;
                } else {
                    c.V0 = c.V0;
                    c.V0 = 0u - c.V0;
                }
                c.V1 = c.V0;
                c.A2 = c.V0 << 16;
                c.A0 = (uint)((int)c.A2 >> 16);
                c.V0 = (uint)(((int)c.A0 < 13) ? 1 : 0);
                var t17 = c.V0 != 0u;
                if (t17) {
                    c.V0 = (uint)(((int)c.T0 < (int)c.A3) ? 1 : 0);
                } else {
                    c.V0 = (uint)(((int)c.T0 < (int)c.A3) ? 1 : 0);
                    c.V0 = 1717960704;
                    c.V0 = c.V0 | 26215;
                    var t18 = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)t18;
                    c.HI = (uint)(t18 >> 32);
                    c.V0 = (uint)((int)c.A2 >> 31);
                    c.T1 = c.HI;
                    c.V1 = (uint)((int)c.T1 >> 1);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = (uint)(((int)c.T0 < (int)c.A3) ? 1 : 0);
                }
                // When current is below target the step is added, otherwise it is subtracted;
                // equal values give a step of 0.
                var t19 = c.V0 != 0u;
                if (t19) {
                    c.V0 = c.A1 + c.V1;
                } else {
                    c.V0 = c.A1 + c.V1;
                    c.V0 = c.A1 - c.V1;
                }
                c.At = 2148139008;
                a.WriteU16(c.At + 4094, (ushort)(c.V0 & 0xFFFF));
            }
            c.A0 = 2148139008;
            c.A0 = a.ReadU32(c.A0 + 6128);
            c.A1 = a.ReadU8(c.GP + 3156);
            // +6128 arithmetic-shifted right by 11 feeds two halfwords: +4080 gets it plus 5300
            // and +4086 gets it plus 6000. For example, 204800 >> 11 = 100 gives 5400 and 6100.
            c.V0 = (uint)((int)c.A0 >> 11);
            c.V1 = c.V0 + 5300;
            c.V0 = c.V0 + 6000;
            c.At = 2148139008;
            a.WriteU16(c.At + 4080, (ushort)(c.V1 & 0xFFFF));
            c.At = 2148139008;
            a.WriteU16(c.At + 4086, (ushort)(c.V0 & 0xFFFF));
            // Mode 0 writes 45 to +4088 and 0 to +4082. Mode 1 writes 0 to +4088 and a computed
            // value to +4082. Any other mode writes 0 to both.
            var t21 = c.A1 != 0u;
            if (t21) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                c.V0 = 45;
                c.At = 2148139008;
                a.WriteU16(c.At + 4088, (ushort)(c.V0 & 0xFFFF));
                c.At = 2148139008;
                a.WriteU16(c.At + 4082, 0);
                goto L80047208;
            }
            var t22 = c.A1 != c.V0;
            if (t22) {
                c.V0 = 45;
            } else {
                c.V0 = 45;
                c.At = 2148139008;
                a.WriteU16(c.At + 4082, (ushort)(c.V0 & 0xFFFF));
                // In mode 1, +4082 stays 45 when +6128 exceeds 196608. Otherwise it becomes 10 ×
                // ((+6128 + 32768) >> 16) + 15, and a result with bit 15 set is replaced by 0. For
                // example, 100000 gives 2 and then 35, 196608 gives 3 and then 45, and 0 gives 15.
                c.V0 = 196608;
                c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
                c.At = 2148139008;
                a.WriteU16(c.At + 4088, 0);
                var t23 = c.V0 != 0u;
                if (t23) {
                    c.V1 = 32768;
                    goto L80047208;
                }
                c.V1 = 32768;
                c.V1 = c.A0 + c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + 15;
                c.At = 2148139008;
                a.WriteU16(c.At + 4082, (ushort)(c.V0 & 0xFFFF));
                c.V0 = c.V0 << 16;
                var t24 = (int)c.V0 >= 0;
                if (t24) {
                    goto L80047208;
                }
                c.At = 2148139008;
                a.WriteU16(c.At + 4082, 0);
                goto L80047208;
            }
            c.At = 2148139008;
            a.WriteU16(c.At + 4082, 0);
            c.At = 2148139008;
            a.WriteU16(c.At + 4088, 0);
            L80047208:;
            c.RA = 2147774628;
            // Only a result of 2 from func_8006BBF4 leads to the checks on the word at +6156; any
            // other value goes straight to the epilogue.
            func_8006BBF4(c, m);
            c.V1 = 2;
            var t25 = c.V0 != c.V1;
            if (t25) {
                c.V0 = 1431633920;
            } else {
                c.V0 = 1431633920;
                c.A1 = 2148139008;
                c.A1 = a.ReadU32(c.A1 + 6156);
                c.V0 = c.V0 | 21846;
                // Multiplying by 1431655766 and taking the high word, minus the sign, gives the
                // quotient by 3 truncated toward zero. The block continues only when +6156 is an
                // exact multiple of 3. For example, 12 × 1431655766 has a high word of 4, and 3 ×
                // 4 = 12.
                var t26 = (long)(int)c.A1 * (long)(int)c.V0;
                c.LO = (uint)t26;
                c.HI = (uint)(t26 >> 32);
                c.A2 = (uint)((int)c.A1 >> 31);
                c.T1 = c.HI;
                c.V1 = c.T1 - c.A2;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                var t28 = c.A1 == c.V0;
                if (t28) {
                    // GP+242 remembers the value at the last reset of the counter. While +6156
                    // still equals it (the full word compared with the byte), nothing happens.
                    c.V0 = a.ReadU8(c.GP + 242);
                    var t29 = c.V0 == c.A1;
                    if (t29) {
                        c.V0 = 954400768;
                    } else {
                        c.V0 = 954400768;
                        c.V0 = c.V0 | 36409;
                        // The byte counter at GP+241 is incremented, wrapping at 256, and the old
                        // count is compared with (+6156 mod 9) + 2. The mod comes from the high
                        // word of a multiply by 954437177, shifted right once. For example, +6156
                        // = 12 gives 12 − 9 × 1 = 3 and a threshold of 5, so func_8004AA90 runs
                        // once the old count reaches 6; the counter then restarts at 0 and GP+242
                        // takes the value.
                        var t30 = (long)(int)c.A1 * (long)(int)c.V0;
                        c.LO = (uint)t30;
                        c.HI = (uint)(t30 >> 32);
                        c.A0 = a.ReadU8(c.GP + 241);
                        c.V0 = c.A0 + 1;
                        a.WriteU8(c.GP + 241, (byte)(c.V0 & 0xFFu));
                        c.T1 = c.HI;
                        c.V1 = (uint)((int)c.T1 >> 1);
                        c.V1 = c.V1 - c.A2;
                        c.V0 = c.V1 << 3;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.A1 - c.V0;
                        c.V0 = c.V0 + 2;
                        c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
                        var t31 = c.V0 != 0u;
                        if (t31) {
                            a.WriteU8(c.GP + 241, 0);
                            a.WriteU8(c.GP + 242, (byte)(c.A1 & 0xFFu));
                            c.RA = 2147774780;
                            func_8004AA90(c, m);
                        }
                        c.V1 = 2148139008;
                        c.V1 = a.ReadU32(c.V1 + 6156);
                        // Whatever the counter does, +6156 × 40 (computed as (x × 4 + x) × 8) is
                        // stored in GP+2016. Values of 1793 and above are replaced by 1536, and
                        // the result is passed to func_8007CF8C with A0 = 48. For example, 30
                        // gives 1200, while 45 gives 1800 and is stored as 1536.
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        a.WriteU32(c.GP + 2016, c.V0);
                        c.V0 = (uint)(((int)c.V0 < 1793) ? 1 : 0);
                        var t32 = c.V0 != 0u;
                        if (t32) {
                            c.V0 = 1536;
                        } else {
                            c.V0 = 1536;
                            a.WriteU32(c.GP + 2016, c.V0);
                        }
                        c.A1 = a.ReadU32(c.GP + 2016);
                        c.A0 = 48;
                        c.RA = 2147774836;
                        func_8007CF8C(c, m);
                    }
                }
            }
            // Reloads RA from SP+24 and releases the 32-byte frame.
            c.RA = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }
    }
}
