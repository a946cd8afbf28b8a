/*
 * Each method mirrors a MIPS routine: arguments arrive in A0–A3 and on the stack, results leave in
 * V0, and RA plus callee-saved registers are spilled to a frame cut from SP and restored before
 * return. func_8006A070 schedules events against a global word at 2148139008 + 5084 that it uses
 * as a clock: it stores deadlines as that word plus an offset in the block addressed by A0+3992,
 * and acts once the word reaches them, passing values reduced from func_80084DF8 results to
 * func_8007CA68 and func_8007CCA0. func_8006A540 and func_8006A558 return a bit of that word and a
 * constant zero. func_8006A65C sets the GP+464 flag and GP+2004 code that func_8006A560 reads when
 * it picks the byte stored at 2148139008 + 5552. func_8006A6E0 turns its argument and some globals
 * into a selector for func_80082E08, and func_8006A770 runs a fixed chain of calls when the
 * block's word at +64 is 1.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Handles three deadlines in the block addressed by A0+3992: +12 for the first event, +24 for
    /// the second, and +28 for a follow-up that +32 arms. Each branch runs only when the clock word
    /// is not below its deadline. It then sets a new deadline of clock + low + (value % (high −
    /// low)), using 16-bit bounds held in the block, and makes that event's calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A070(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        // S1 holds the block address for the whole method; it is callee-saved, so it survives the
        // many calls below.
        c.S1 = a.ReadU32(c.A0 + 3992u);
        c.V0 = 2148139008u;
        c.V0 = a.ReadU32(c.V0 + 5084u);
        c.V1 = a.ReadU32(c.S1 + 12u);
        // Unsigned compare: V0 is 1 while the clock is still below the deadline at +12, which
        // skips straight to the second event check.
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S0 = 1u;
        } else {
            c.S0 = 1u;
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0 + 5084u);
            c.V1 = a.ReadU32(c.S1 + 0u);
            // Word +0 picks the phase. When it is not 1, the clock is stored at +16 and control
            // falls to the phase that sets +0 to 1. When it is 1, +0 is cleared and the other
            // phase runs, so successive firings alternate between the two.
            if (c.V1 != c.S0) {
                a.WriteU32(c.S1 + 16u, c.V0);
            } else {
                a.WriteU32(c.S1 + 16u, c.V0);
                a.WriteU32(c.S1 + 0u, 0u);
                c.RA = 0x8006A0C4;
                func_80084DF8(c, m);
                // Bounds for this phase are the signed halfwords +8 (low) and +10 (high); the new
                // deadline is low + remainder + the clock saved at +16.
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 10u);
                c.A0 = (uint)(short)a.ReadU16(c.S1 + 8u);
                // The value from func_80084DF8 is cut to 16 bits, so the dividend is 0..65535; C#
                // % gives the dividend's sign, so the remainder is never negative.
                c.V0 = c.V0 & 65535u;
                c.V1 = c.V1 - c.A0;
                // Emulates the MIPS signed divide: nothing is written to LO/HI when the divisor is
                // zero, and INT_MIN / -1 yields LO = INT_MIN, HI = 0 instead of a .NET overflow
                // exception.
                if (c.V1 != 0u) {
                    if (c.V0 == 2147483648u && c.V1 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                // A zero span (high equal to low) skips the divide and calls Bios.Break.
                if (c.V1 == 0u) {
                    Bios.Break(c, m);
                }
                // Trap check for INT_MIN / -1; because the dividend is masked to 16 bits, it
                // cannot fire here.
                c.At = 4294967295u;
                if (c.V1 != c.At) {
                    c.At = 2147483648u;
                } else {
                    c.At = 2147483648u;
                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                // Example: low 100, high 160 and value 1000 give 1000 % 60 = 40, so +12 becomes
                // the saved clock + 140.
                c.V1 = c.HI;
                c.V0 = a.ReadU32(c.S1 + 16u);
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.S1 + 12u, c.V1);
                c.RA = 0x8006A114;
                func_80084DF8(c, m);
                c.V0 = c.V0 & 65535u;
                c.V1 = 3435921408u;
                c.V1 = c.V1 | 52429u;
                // Multiplying by 0xCCCCCCCD and shifting HI right by 2 divides by 5; subtracting
                // five times the quotient leaves value % 5. For example, 23 gives HI 18, quotient
                // 4 and remainder 3.
                ulong mult = (ulong)c.V0 * (ulong)c.V1;
                c.LO = (uint)mult;
                c.HI = (uint)(mult >> 32);
                c.T1 = c.HI;
                c.A0 = c.T1 >> 2;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 & 65535u;
                // Only a remainder of 0 makes the extra func_8007CCA0 call. Either way S2 is 0, so
                // the func_8007CA68 call in the shared tail gets 0 as its sixth argument.
                if (c.V0 != 0u) {
                    c.S2 = 0u;
                    goto L_8006A390;
                }
                c.S2 = 0u;
                c.RA = 0x8006A14C;
                func_80084DF8(c, m);
                c.V1 = 458096640u;
                c.V1 = c.V1 | 33205u;
                c.S0 = c.V0 & 65535u;
                // Reciprocal multiply for 600: HI >> 6 is the quotient, and 5q·16 − 5q = 75q
                // shifted left by 3 is 600q. S0 therefore ends as value % 600 + 5900, in the range
                // 5900..6499.
                ulong mult2 = (ulong)c.S0 * (ulong)c.V1;
                c.LO = (uint)mult2;
                c.HI = (uint)(mult2 >> 32);
                c.T1 = c.HI;
                c.V0 = c.T1 >> 6;
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.S0 = c.S0 - c.V0;
                c.S0 = c.S0 + 5900u;
                c.S0 = c.S0 & 65535u;
                c.RA = 0x8006A188;
                func_80084DF8(c, m);
                c.V1 = 1374355456u;
                c.V1 = c.V1 | 34079u;
                c.V0 = c.V0 & 65535u;
                // Same scheme: 0x51EB851F with HI >> 5 divides by 100, and the shifts rebuild
                // 100q. The sixth argument is 255 − (value % 100), in 156..255, sign-extended from
                // 16 bits.
                ulong mult3 = (ulong)c.V0 * (ulong)c.V1;
                c.LO = (uint)mult3;
                c.HI = (uint)(mult3 >> 32);
                // Arguments follow the o32 layout: A0–A3 carry the first four, and stack slots
                // +16, +20 and +24 carry the fifth to seventh; the seventh is 0 in every call
                // here.
                c.A0 = 8u;
                c.A1 = 2u;
                c.A2 = 5u;
                c.A3 = 2u;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 24u, 0u);
                c.T1 = c.HI;
                c.T0 = c.T1 >> 5;
                c.V1 = c.T0 << 1;
                c.V1 = c.V1 + c.T0;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.T0;
                c.V1 = c.V1 << 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = 255u;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                a.WriteU32(c.SP + 20u, c.V1);
                c.RA = 0x8006A1E8;
                func_8007CCA0(c, m);
                goto L_8006A390;
            }
            // Phase reached when +0 was not 1: it sets +0 to 1, keeps 255 − (value % 100) in S2
            // for the tail call, and reschedules +12 from the bounds at +4 and +6.
            c.RA = 0x8006A1F8;
            func_80084DF8(c, m);
            c.V1 = 1374355456u;
            c.V1 = c.V1 | 34079u;
            c.V0 = c.V0 & 65535u;
            ulong mult4 = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)mult4;
            c.HI = (uint)(mult4 >> 32);
            a.WriteU32(c.S1 + 0u, c.S0);
            c.T1 = c.HI;
            c.A0 = c.T1 >> 5;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 65535u;
            c.V1 = 255u;
            // S2 is callee-saved, so this value survives the next func_80084DF8 call and reaches
            // the tail at L_8006A390.
            c.S2 = c.V1 - c.V0;
            c.RA = 0x8006A23C;
            func_80084DF8(c, m);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 6u);
            c.A0 = (uint)(short)a.ReadU16(c.S1 + 4u);
            c.V0 = c.V0 & 65535u;
            c.V1 = c.V1 - c.A0;
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            if (c.V1 == 0u) {
                Bios.Break(c, m);
            }
            c.At = 4294967295u;
            if (c.V1 != c.At) {
                c.At = 2147483648u;
            } else {
                c.At = 2147483648u;
                if (c.V0 == c.At) {
                    Bios.Break(c, m);
                }
            }
            c.V1 = c.HI;
            c.V0 = a.ReadU32(c.S1 + 16u);
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S1 + 12u, c.V1);
            // Tail shared by both phases. The fifth argument is value % 500 + 5600 (5600..6099),
            // and the sixth is S2, which is 0 after the other phase.
            L_8006A390:
            c.RA = 0x8006A290;
            func_80084DF8(c, m);
            c.V1 = 274857984u;
            c.V1 = c.V1 | 19923u;
            c.V0 = c.V0 & 65535u;
            // 0x10624DD3 with HI >> 5 divides by 500; 31q·4 + q = 125q, times 4 is 500q. Example:
            // 1234 gives quotient 2 and remainder 234, so the argument is 5834.
            ulong mult5 = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)mult5;
            c.HI = (uint)(mult5 >> 32);
            c.A0 = 11u;
            c.A1 = 2u;
            c.A2 = 5u;
            c.A3 = 0u;
            c.V1 = c.S2 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            a.WriteU32(c.SP + 20u, c.V1);
            a.WriteU32(c.SP + 24u, 0u);
            c.T1 = c.HI;
            c.T0 = c.T1 >> 5;
            c.V1 = c.T0 << 5;
            c.V1 = c.V1 - c.T0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.T0;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 5600u;
            c.V0 = c.V0 & 65535u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 0x8006A2F0;
            func_8007CA68(c, m);
        }
        // Second event: it fires once the clock reaches +24, takes its bounds from +20 and +22,
        // and adds the current clock directly rather than a saved copy.
        c.V0 = 2148139008u;
        c.V0 = a.ReadU32(c.V0 + 5084u);
        c.V1 = a.ReadU32(c.S1 + 24u);
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 == 0u) {
            c.RA = 0x8006A314;
            func_80084DF8(c, m);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 22u);
            c.A0 = (uint)(short)a.ReadU16(c.S1 + 20u);
            c.V0 = c.V0 & 65535u;
            c.V1 = c.V1 - c.A0;
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            if (c.V1 == 0u) {
                Bios.Break(c, m);
            }
            c.At = 4294967295u;
            if (c.V1 != c.At) {
                c.At = 2147483648u;
            } else {
                c.At = 2147483648u;
                if (c.V0 == c.At) {
                    Bios.Break(c, m);
                }
            }
            c.V1 = c.HI;
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0 + 5084u);
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S1 + 24u, c.V1);
            c.RA = 0x8006A368;
            func_80084DF8(c, m);
            c.V1 = 1374355456u;
            c.V1 = c.V1 | 34079u;
            c.V0 = c.V0 & 65535u;
            // 0x51EB851F with HI >> 6 divides by 200 (25q shifted left by 3). The sixth argument
            // is 255 − (value % 200), in 56..255, and the fifth is fixed at 6000.
            ulong mult6 = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)mult6;
            c.HI = (uint)(mult6 >> 32);
            c.A0 = 9u;
            c.A1 = 2u;
            c.A2 = 5u;
            c.A3 = 3u;
            c.V1 = 6000u;
            a.WriteU32(c.SP + 16u, c.V1);
            a.WriteU32(c.SP + 24u, 0u);
            c.T1 = c.HI;
            c.T0 = c.T1 >> 6;
            c.V1 = c.T0 << 1;
            c.V1 = c.V1 + c.T0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.T0;
            c.V1 = c.V1 << 3;
            c.V0 = c.V0 - c.V1;
            c.V1 = 255u;
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            a.WriteU32(c.SP + 20u, c.V1);
            c.RA = 0x8006A3CC;
            func_8007CCA0(c, m);
            c.RA = 0x8006A3D4;
            func_80084DF8(c, m);
            c.V0 = c.V0 & 65535u;
            c.V1 = 2863267840u;
            c.V1 = c.V1 | 43691u;
            // 0xAAAAAAAB with HI >> 1 divides by 3, so the block below runs only when the value is
            // a multiple of 3.
            ulong mult7 = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)mult7;
            c.HI = (uint)(mult7 >> 32);
            c.T1 = c.HI;
            c.A0 = c.T1 >> 1;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 65535u;
            if (c.V0 == 0u) {
                c.RA = 0x8006A40C;
                func_80084DF8(c, m);
                c.V0 = c.V0 & 65535u;
                c.V1 = 2290614272u;
                c.V1 = c.V1 | 34953u;
                // 0x88888889 with HI >> 3 divides by 15 (16q − q). +28 becomes clock + 30 + (value
                // % 15), 30 to 44 past the current clock, and +32 is set to 1 to arm it.
                ulong mult8 = (ulong)c.V0 * (ulong)c.V1;
                c.LO = (uint)mult8;
                c.HI = (uint)(mult8 >> 32);
                c.A0 = 2148139008u;
                c.A0 = a.ReadU32(c.A0 + 5084u);
                c.V1 = 1u;
                a.WriteU32(c.S1 + 32u, c.V1);
                c.A0 = c.A0 + 30u;
                c.T1 = c.HI;
                c.A1 = c.T1 >> 3;
                c.V1 = c.A1 << 4;
                c.V1 = c.V1 - c.A1;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 & 65535u;
                c.V0 = c.V0 + c.A0;
                a.WriteU32(c.S1 + 28u, c.V0);
            }
        }
        // The follow-up runs only when the clock has reached +28 and +32 is 1; clearing +32
        // afterwards means each arming fires once.
        c.V0 = 2148139008u;
        c.V0 = a.ReadU32(c.V0 + 5084u);
        c.V1 = a.ReadU32(c.S1 + 28u);
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            c.V1 = a.ReadU32(c.S1 + 32u);
            if (c.V1 == c.V0) {
                c.RA = 0x8006A484;
                func_80084DF8(c, m);
                c.V1 = 458096640u;
                c.V1 = c.V1 | 33205u;
                c.S0 = c.V0 & 65535u;
                // Same reductions as the first phase's extra call, but with base 5700 (5700..6299)
                // and 255 − (value % 200) (56..255).
                ulong mult9 = (ulong)c.S0 * (ulong)c.V1;
                c.LO = (uint)mult9;
                c.HI = (uint)(mult9 >> 32);
                c.T1 = c.HI;
                c.V0 = c.T1 >> 6;
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.S0 = c.S0 - c.V0;
                c.S0 = c.S0 + 5700u;
                c.S0 = c.S0 & 65535u;
                c.RA = 0x8006A4C0;
                func_80084DF8(c, m);
                c.V1 = 1374355456u;
                c.V1 = c.V1 | 34079u;
                c.V0 = c.V0 & 65535u;
                ulong mult10 = (ulong)c.V0 * (ulong)c.V1;
                c.LO = (uint)mult10;
                c.HI = (uint)(mult10 >> 32);
                c.A0 = 10u;
                c.A1 = 2u;
                c.A2 = 5u;
                c.A3 = 4u;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 24u, 0u);
                c.T1 = c.HI;
                c.T0 = c.T1 >> 6;
                c.V1 = c.T0 << 1;
                c.V1 = c.V1 + c.T0;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.T0;
                c.V1 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V1 = 255u;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                a.WriteU32(c.SP + 20u, c.V1);
                c.RA = 0x8006A520;
                func_8007CCA0(c, m);
                a.WriteU32(c.S1 + 32u, 0u);
            }
        }
        // Restores the saved registers and RA and pops the 48-byte frame, undoing the prologue.
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Returns bit 4 of the clock word in V0, so the result is 0 or 1; for example, 53 &gt;&gt; 4 =
    /// 3 and 3 &amp; 1 = 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A540(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148139008u;
        c.V0 = a.ReadU32(c.V0 + 5084u);
        c.V0 = c.V0 >> 4;
        c.V0 = c.V0 & 1u;
    }

    /// <summary>
    /// Returns 0 in V0 and touches no memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A558(CpuContext c, IMemory m) {
        c.V0 = 0u;
    }

    /// <summary>
    /// Picks a byte and stores it at 2148139008 + 5552 on every path that does a store. When the
    /// word at GP+436 is nonzero, the byte comes from func_80086274. Otherwise it comes from the
    /// tests below on func_8006C008, GP+464 and GP+2004.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A560(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 436u);
        c.SP = c.SP - 24u;
        if (c.V0 != 0u) {
            // RA is saved in both branches because either one can make calls before the shared
            // epilogue.
            a.WriteU32(c.SP + 16u, c.RA);
        } else {
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = 2148204544u;
            c.V0 = a.ReadU32(c.V0 - 11860u);
            // A new byte is looked up only when the word at 2148204544 − 11860 is 0 and
            // func_8006C008 returns 3. func_8006BBF4's result then indexes a byte table at
            // 2148139008 + 3832, and the byte is kept at 2148204544 − 11856 as well as stored.
            if (c.V0 == 0u) {
                c.RA = 0x8006A58C;
                func_8006C008(c, m);
                c.V1 = 3u;
                if (c.V0 == c.V1) {
                    c.RA = 0x8006A5A0;
                    func_8006BBF4(c, m);
                    c.At = 2148139008u;
                    c.At = c.At + c.V0;
                    c.V0 = a.ReadU8(c.At + 3832u);
                    c.At = 2148204544u;
                    a.WriteU8(c.At - 11856u, (byte)c.V0);
                    goto L_8006A5E0;
                }
            }
            // Reached when the first test failed, so func_8006C008 can run twice in one call; a
            // result of 2 takes the byte at GP+508.
            c.RA = 0x8006A5C4;
            func_8006C008(c, m);
            c.V1 = 2u;
            if (c.V0 != c.V1) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                c.V0 = a.ReadU8(c.GP + 508u);
                goto L_8006A5E0;
            }
            // GP+2004 is consulted only when GP+464 is 1, the flag func_8006A65C sets; otherwise
            // the byte kept at 2148204544 − 11856 is stored again.
            c.V1 = a.ReadU32(c.GP + 464u);
            if (c.V1 != c.V0) {
                c.V0 = 16u;
            } else {
                c.V0 = 16u;
                c.V1 = a.ReadU32(c.GP + 2004u);
                // Code 16 is rewritten as 17 when the word at GP+460 is 0, so 16 or 17 is stored.
                // Any other code, such as the 15 set by func_8006A65C, is stored as its low byte
                // unchanged.
                if (c.V1 == c.V0) {
                    c.V0 = a.ReadU32(c.GP + 460u);
                    if (c.V0 != 0u) {
                        c.V0 = 17u;
                    } else {
                        c.V0 = 17u;
                        a.WriteU32(c.GP + 2004u, c.V0);
                    }
                    c.V0 = a.ReadU32(c.GP + 2004u);
                    goto L_8006A5E0;
                }
                c.At = 2148139008u;
                a.WriteU8(c.At + 5552u, (byte)c.V1);
                goto L_8006A61C;
            }
            c.V0 = 2148204544u;
            c.V0 = a.ReadU8(c.V0 - 11856u);
            goto L_8006A5E0;
        }
        c.RA = 0x8006A644;
        func_80086274(c, m);
        L_8006A5E0:
        c.At = 2148139008u;
        a.WriteU8(c.At + 5552u, (byte)c.V0);
        L_8006A61C:
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Tests A0 with func_8008F040 against two fixed addresses, 2147549184 + 1600 and 2147549184 +
    /// 1612. A zero result from the first call sets GP+464 to 1 and GP+2004 to 15; otherwise, a
    /// zero from the second sets GP+464 to 1 and GP+2004 to 16. It returns 1 when either call
    /// returned 0, and 0 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A65C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        // A0 is copied into callee-saved S0 so the second func_8008F040 call gets the same first
        // argument.
        c.S0 = c.A0;
        a.WriteU32(c.SP + 20u, c.S1);
        c.A1 = 2147549184u;
        c.A1 = c.A1 + 1600u;
        a.WriteU32(c.SP + 24u, c.RA);
        c.S1 = 0u;
        c.RA = 0x8006A680;
        func_8008F040(c, m);
        if (c.V0 != 0u) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            c.S1 = 1u;
            a.WriteU32(c.GP + 464u, c.V0);
            c.V0 = 15u;
            goto L_8006A6B4;
        }
        c.A1 = 2147549184u;
        c.A1 = c.A1 + 1612u;
        c.A0 = c.S0;
        c.RA = 0x8006A6A8;
        func_8008F040(c, m);
        if (c.V0 != 0u) {
            c.V0 = c.S1;
            goto L_8006A6D8;
        }
        c.V0 = c.S1;
        c.S1 = 1u;
        c.V0 = 1u;
        a.WriteU32(c.GP + 464u, c.V0);
        c.V0 = 16u;
        L_8006A6B4:
        a.WriteU32(c.GP + 2004u, c.V0);
        c.V0 = c.S1;
        L_8006A6D8:
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Maps its argument to a selector for func_80082E08, and any A0 other than 1 gives 3. For A0 =
    /// 1, the selector is 0 when GP+436 or GP+432 equals 1, or when the word at 2148204544 − 10996
    /// is 0. That word's values 1 and 2 pass through as selectors, and any other value returns
    /// without calling func_80082E08.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A6E0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 1u;
        if (c.A0 != c.V0) {
            a.WriteU32(c.SP + 16u, c.RA);
        } else {
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = a.ReadU32(c.GP + 436u);
            if (c.V0 != c.A0) {
                c.V0 = a.ReadU32(c.GP + 432u);
                if (c.V0 != c.A0) {
                    goto L_8006A714;
                }
            }
            c.A0 = 0u;
            goto L_8006A728;
            L_8006A714:
            c.V1 = 2148204544u;
            c.V1 = a.ReadU32(c.V1 - 10996u);
            if (c.V1 == 0u) {
                c.A0 = 0u;
                goto L_8006A728;
            }
            if (c.V1 != c.A0) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                c.A0 = 1u;
                goto L_8006A728;
            }
            // Example: a word of 5 fails the 0, 1 and 2 tests and jumps past the call.
            if (c.V1 != c.V0) {
                c.A0 = 2u;
                goto L_8006A768;
            }
            c.A0 = 2u;
            goto L_8006A728;
        }
        c.A0 = 3u;
        L_8006A728:
        c.RA = 0x8006A760;
        func_80082E08(c, m);
        L_8006A768:
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Does nothing unless the word at +64 of the block addressed by A0+3992 is 1. It feeds the
    /// word at +68 through func_8006B28C (second argument 1) into func_8006947C, then calls
    /// func_80069818 with 146 and flags chosen by +68. Next it passes func_8006DA00's result
    /// through func_80069D60 into func_8006D484, and it ends with func_80069798(145).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A770(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 28u, c.S1);
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = a.ReadU32(c.A0 + 3992u);
        c.S1 = a.ReadU32(c.S0 + 64u);
        c.V0 = 1u;
        if (c.S1 == c.V0) {
            c.A0 = a.ReadU32(c.S0 + 68u);
            c.A1 = 1u;
            c.RA = 0x8006A7A4;
            func_8006B28C(c, m);
            c.A0 = c.V0;
            c.RA = 0x8006A7AC;
            func_8006947C(c, m);
            c.V0 = a.ReadU32(c.S0 + 68u);
            // Unsigned tests on +68: a value below 4 calls func_80069818(146, 1), and a nonzero
            // value calls it with (146, 0). So 0 makes only the first call, 1..3 make both in that
            // order, and 4 or more make only the second.
            c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 146u;
            } else {
                c.A0 = 146u;
                c.A1 = 1u;
                c.RA = 0x8006A7C8;
                func_80069818(c, m);
            }
            c.V0 = a.ReadU32(c.S0 + 68u);
            if (c.V0 != 0u) {
                c.A0 = 146u;
                c.A1 = 0u;
                c.RA = 0x8006A7E4;
                func_80069818(c, m);
            }
            c.RA = 0x8006A7EC;
            func_8006DA00(c, m);
            c.A0 = c.V0;
            c.RA = 0x8006A7F4;
            func_80069D60(c, m);
            // The result of func_80069D60 is sign-extended from its low 16 bits (0xFFFE becomes
            // −2) and becomes the first argument of func_8006D484.
            c.V0 = c.V0 << 16;
            c.A0 = (uint)((int)c.V0 >> 16);
            c.A1 = 110u;
            c.V0 = 32u;
            c.A2 = 49u;
            c.A3 = 32u;
            // Stack slots +16 and +20 are the fifth and sixth arguments: 32 and S1, which is 1 on
            // this path.
            a.WriteU32(c.SP + 16u, c.V0);
            a.WriteU32(c.SP + 20u, c.S1);
            c.RA = 0x8006A818;
            func_8006D484(c, m);
            c.A0 = 145u;
            c.RA = 0x8006A820;
            func_80069798(c, m);
        }
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

}
