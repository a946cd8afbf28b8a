/*
 * Positions the pair of 16.16 points stored 18036 below 2148466688, with the first point at
 * offsets 0–8 and the second at 12–20. func_8005C008 seeds the points and related globals from the
 * object pointed to by the word at 2148139008+5364, then calls func_8005B7BC followed by eight
 * rounds of func_8005B850. Each func_8005B850 call moves GP+2268 toward a target and fills the
 * second point and both y values. It then puts the first point on a ring around the second using
 * the angle at 2148139008+6032. Outside mode 22 it also smooths the point in A0 through the
 * eight-slot weighted history that func_8005B7BC seeds. func_8005BFDC rebuilds the transforms, and
 * func_8005C130 wraps three helper calls and returns a flag.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Takes A0 (kept in S1) as a pointer to a 16.16 point and A1 (kept in S2) as the weight
        /// for its newest history slot. Branches on whether the 16-bit value 1884 below 2148270080
        /// equals 22. Both branches move GP+2268 and refill the second point and the y of both
        /// points before the shared ring step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005B850(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = 2148270080u;
            c.V1 = a.ReadU16(c.V1 - 1884u);
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            c.V0 = 22u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 28u, c.S3);
            if (c.V1 != c.V0) {
                a.WriteU32(c.SP + 16u, c.S0);
                // Outside mode 22 the step is GP+336. It is quadrupled when bit 512 of the word
                // 1940 below 2148270080 is set and the word 1916 below it is less than -(GP+352).
                bool boosted = false;
                c.V0 = 2148270080u;
                c.V0 = a.ReadU32(c.V0 - 1940u);
                c.V0 = c.V0 & 512u;
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU32(c.GP + 352u);
                    c.V1 = 2148270080u;
                    c.V1 = a.ReadU32(c.V1 - 1916u);
                    c.V0 = 0u - c.V0;
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 != 0u) {
                        c.V0 = a.ReadU32(c.GP + 336u);
                        c.A1 = c.V0 << 2;
                        boosted = true;
                    }
                }
                if (!boosted) {
                    c.A1 = a.ReadU32(c.GP + 336u);
                }
                // Clamps GP+2268 to [R - GP+340, R + GP+344], where R is the word 1928 below
                // 2148270080. The upper bound is tested first, so if the range is inverted the
                // lower bound wins.
                c.A0 = 2148270080u;
                c.A0 = a.ReadU32(c.A0 - 1928u);
                c.V1 = a.ReadU32(c.GP + 344u);
                c.V0 = a.ReadU32(c.GP + 2268u);
                c.V1 = c.A0 + c.V1;
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    a.WriteU32(c.GP + 2268u, c.V1);
                }
                c.V1 = a.ReadU32(c.GP + 340u);
                c.V0 = a.ReadU32(c.GP + 2268u);
                c.V1 = c.A0 - c.V1;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    a.WriteU32(c.GP + 2268u, c.V1);
                }
                // Moves GP+2268 one step toward the word 1892 below 2148270080 and snaps onto it
                // once within a step. With target 10 and step 4, a value of 0 becomes 4 and a
                // value of 8 becomes 10.
                c.A0 = 2148270080u;
                c.A0 = a.ReadU32(c.A0 - 1892u);
                c.V1 = a.ReadU32(c.GP + 2268u);
                c.V0 = c.A0 - c.A1;
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 + c.A1;
                    a.WriteU32(c.GP + 2268u, c.V0);
                } else {
                    c.V0 = c.V1 + c.A1;
                    c.V0 = c.A0 + c.A1;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = c.V1 - c.A1;
                        a.WriteU32(c.GP + 2268u, c.V0);
                    } else {
                        c.V0 = c.V1 - c.A1;
                        a.WriteU32(c.GP + 2268u, c.A0);
                    }
                }
                // The second point's x and z come from the words 1932 and 1924 below 2148270080.
                // The y of the second and first points becomes GP+2268 minus the words at
                // 2148139008+5636 and +5568.
                c.A0 = 2148270080u;
                c.A0 = a.ReadU32(c.A0 - 1932u);
                c.V1 = a.ReadU32(c.GP + 2268u);
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 5636u);
                c.A2 = 2148139008u;
                c.A2 = a.ReadU32(c.A2 + 5568u);
                c.A1 = 2148270080u;
                c.A1 = a.ReadU32(c.A1 - 1924u);
                c.V0 = c.V1 - c.V0;
                c.V1 = c.V1 - c.A2;
                c.At = 2148466688u;
                a.WriteU32(c.At - 18024u, c.A0);
                c.At = 2148466688u;
                a.WriteU32(c.At - 18016u, c.A1);
                c.At = 2148466688u;
                a.WriteU32(c.At - 18020u, c.V0);
                c.At = 2148466688u;
                a.WriteU32(c.At - 18032u, c.V1);
            } else {
                a.WriteU32(c.SP + 16u, c.S0);
                // In mode 22 the source is the word 28864 below 2148466688. If GP+2268 differs
                // from it by more than 6553600 either way, GP+2268 jumps straight to it instead of
                // easing.
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 28864u);
                c.V1 = a.ReadU32(c.GP + 2268u);
                c.A0 = c.V0 - c.V1;
                if ((int)c.A0 >= 0) {
                    c.V0 = 6553600u;
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                } else {
                    c.V1 = c.V1 - c.V0;
                    c.V0 = 6553600u;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                }
                if (c.V0 != 0u) {
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 28864u);
                    a.WriteU32(c.GP + 2268u, c.V0);
                }
                // Same clamp as in the other branch, centred on that source value.
                c.A2 = 2148466688u;
                c.A2 = a.ReadU32(c.A2 - 28864u);
                c.V1 = a.ReadU32(c.GP + 344u);
                c.V0 = a.ReadU32(c.GP + 2268u);
                c.V1 = c.A2 + c.V1;
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    a.WriteU32(c.GP + 2268u, c.V1);
                }
                c.V1 = a.ReadU32(c.GP + 340u);
                c.V0 = a.ReadU32(c.GP + 2268u);
                c.V1 = c.A2 - c.V1;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    a.WriteU32(c.GP + 2268u, c.V1);
                }
                // Eases by GP+336 per call but snaps once within twice that step. With step 4 and
                // target 10, a value of 0 becomes 4, while a value of 3 is not below 10-8 = 2, so
                // it snaps to 10.
                c.A0 = a.ReadU32(c.GP + 336u);
                c.V1 = a.ReadU32(c.GP + 2268u);
                c.A1 = c.A0 << 1;
                c.V0 = c.A2 - c.A1;
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 + c.A0;
                    a.WriteU32(c.GP + 2268u, c.V0);
                } else {
                    c.V0 = c.V1 + c.A0;
                    c.V0 = c.A2 + c.A1;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = c.V1 - c.A0;
                        a.WriteU32(c.GP + 2268u, c.V0);
                    } else {
                        c.V0 = c.V1 - c.A0;
                        a.WriteU32(c.GP + 2268u, c.A2);
                    }
                }
                // Here the second point's x and z come from the words 28904 and 28896 below
                // 2148466688, and both y values are set as in the other branch.
                c.A0 = 2148466688u;
                c.A0 = a.ReadU32(c.A0 - 28904u);
                c.A1 = 2148466688u;
                c.A1 = a.ReadU32(c.A1 - 28896u);
                c.V1 = a.ReadU32(c.GP + 2268u);
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 5636u);
                c.A2 = 2148139008u;
                c.A2 = a.ReadU32(c.A2 + 5568u);
                c.T5 = 0u;
                c.T0 = 2148073472u;
                c.T0 = c.T0 + 30732u;
                c.A3 = 0u;
                c.V0 = c.V1 - c.V0;
                c.V1 = c.V1 - c.A2;
                c.At = 2148466688u;
                a.WriteU32(c.At - 18024u, c.A0);
                c.At = 2148466688u;
                a.WriteU32(c.At - 18016u, c.A1);
                c.At = 2148466688u;
                a.WriteU32(c.At - 18020u, c.V0);
                c.At = 2148466688u;
                a.WriteU32(c.At - 18032u, c.V1);
                // Fills all eight history slots with the integer parts of the point at S1, read as
                // the sign-extended 16-bit halves at +2, +6 and +10 of its little-endian 16.16
                // words. All eight weights become S2, so a later call outside mode 22 starts from
                // a uniform history.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 2u);
                    c.At = 2148073472u;
                    c.At = c.At + c.A3;
                    a.WriteU32(c.At + 30636u, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 6u);
                    c.At = 2148073472u;
                    c.At = c.At + c.A3;
                    a.WriteU32(c.At + 30640u, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 10u);
                    c.T5 = c.T5 + 1u;
                    c.At = 2148073472u;
                    c.At = c.At + c.A3;
                    a.WriteU32(c.At + 30644u, c.V0);
                    a.WriteU32(c.T0, c.S2);
                    c.T0 = c.T0 + 4u;
                    c.V0 = (uint)((int)c.T5 < 8 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A3 = c.A3 + 12u;
                }
                c.A3 = c.A3 + 12u;
            }
            // The angle comes from the 16-bit value at 2148139008+6032. <<16 followed by an
            // arithmetic >>20 sign-extends it and divides by 16, so 8192 becomes 512 and 32768
            // becomes -2048. The rcos result is scaled by (result<<4) * 15728640 and kept as bits
            // 16–47 of the 64-bit product, which equals result * 3840; a result of 4096 gives
            // 15728640.
            c.A0 = 2148139008u;
            c.A0 = a.ReadU16(c.A0 + 6032u);
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 20);
            c.RA = 2147859260u;
            rcos(c, m);
            c.V0 = c.V0 << 4;
            c.S3 = 15728640u;
            {
                long __prod = (long)(int)c.V0 * (long)(int)c.S3;
                c.LO = (uint)__prod;
                c.HI = (uint)(__prod >> 32);
            }
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V1 = c.T4 + c.T5;
            // The first point's z (S0, 18028 below 2148466688) becomes the second point's z plus
            // the cos term. Its x (S0 - 8) becomes the second point's x plus the sin term, scaled
            // the same way.
            c.A0 = 2148139008u;
            c.A0 = a.ReadU16(c.A0 + 6032u);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 18016u);
            c.S0 = 2148466688u;
            c.S0 = c.S0 - 18028u;
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 20);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 0u, c.V0);
            c.RA = 2147859336u;
            rsin(c, m);
            c.V0 = c.V0 << 4;
            {
                long __prod = (long)(int)c.V0 * (long)(int)c.S3;
                c.LO = (uint)__prod;
                c.HI = (uint)(__prod >> 32);
            }
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V1 = c.T4 + c.T5;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 18024u);
            c.A0 = 2148270080u;
            c.A0 = a.ReadU16(c.A0 - 1884u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 - 8u, c.V0);
            c.V0 = 22u;
            // The rest runs only outside mode 22. If the word 1928 below 2148270080 is more than
            // GP+348 below GP+2268, both y values are lowered by the excess: S0+8 for the second
            // point and S0-4 for the first. With a difference of -50 and GP+348 = 30, they drop by
            // 20.
            if (c.A0 != c.V0) {
                c.V1 = 2148270080u;
                c.V1 = a.ReadU32(c.V1 - 1928u);
                c.V0 = a.ReadU32(c.GP + 2268u);
                c.A1 = a.ReadU32(c.GP + 348u);
                c.A0 = c.V1 - c.V0;
                c.V0 = 0u - c.A1;
                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A0 = c.A0 + c.A1;
                } else {
                    c.A0 = c.A0 + c.A1;
                    c.V0 = a.ReadU32(c.S0 + 8u);
                    c.V1 = a.ReadU32(c.S0 - 4u);
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V1 + c.A0;
                    a.WriteU32(c.S0 + 8u, c.V0);
                    a.WriteU32(c.S0 - 4u, c.V1);
                }
                // The sums start from the point's integer parts times T2 = S2*8, so the newest
                // sample's weight gets a factor of 8.
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 2u);
                c.T2 = c.S2 << 3;
                {
                    long __prod = (long)(int)c.V0 * (long)(int)c.T2;
                    c.LO = (uint)__prod;
                    c.HI = (uint)(__prod >> 32);
                }
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 6u);
                c.S0 = c.LO;
                {
                    long __prod = (long)(int)c.V0 * (long)(int)c.T2;
                    c.LO = (uint)__prod;
                    c.HI = (uint)(__prod >> 32);
                }
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 10u);
                c.A0 = c.LO;
                {
                    long __prod = (long)(int)c.V0 * (long)(int)c.T2;
                    c.LO = (uint)__prod;
                    c.HI = (uint)(__prod >> 32);
                }
                // One pass per older slot. Slot i+1 and its weight move down to slot i, and the
                // moved sample is added with its weight times i+1 (A3 runs 1..7), so older samples
                // count less. The loop stops after seven passes, and the last z product is added
                // after the break.
                c.T5 = 0u;
                c.A3 = 1u;
                c.V1 = 2148073472u;
                c.V1 = c.V1 + 30732u;
                c.T9 = c.V1 + 4u;
                c.T1 = 12u;
                c.T0 = 2148073472u;
                c.T0 = c.T0 + 30644u;
                c.T4 = c.T0 - 4u;
                c.T3 = c.T0 - 8u;
                c.T8 = c.V1;
                c.A1 = c.LO;
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.At = 2148073472u;
                    c.At = c.At + c.T1;
                    c.V0 = a.ReadU32(c.At + 30636u);
                    a.WriteU32(c.T3 + 0u, c.V0);
                    c.At = 2148073472u;
                    c.At = c.At + c.T1;
                    c.V0 = a.ReadU32(c.At + 30640u);
                    a.WriteU32(c.T4 + 0u, c.V0);
                    c.At = 2148073472u;
                    c.At = c.At + c.T1;
                    c.V0 = a.ReadU32(c.At + 30644u);
                    a.WriteU32(c.T0 + 0u, c.V0);
                    c.V1 = a.ReadU32(c.T9 + 0u);
                    a.WriteU32(c.T8 + 0u, c.V1);
                    c.V0 = a.ReadU32(c.T3 + 0u);
                    {
                        long __prod = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)__prod;
                        c.HI = (uint)(__prod >> 32);
                    }
                    c.T7 = c.LO;
                    {
                        long __prod = (long)(int)c.V1 * (long)(int)c.A3;
                        c.LO = (uint)__prod;
                        c.HI = (uint)(__prod >> 32);
                    }
                    c.T6 = c.LO;
                    {
                        long __prod = (long)(int)c.T7 * (long)(int)c.A3;
                        c.LO = (uint)__prod;
                        c.HI = (uint)(__prod >> 32);
                    }
                    c.V0 = a.ReadU32(c.T4 + 0u);
                    c.T7 = c.LO;
                    {
                        long __prod = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)__prod;
                        c.HI = (uint)(__prod >> 32);
                    }
                    c.V0 = a.ReadU32(c.T0 + 0u);
                    c.A2 = c.LO;
                    {
                        long __prod = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)__prod;
                        c.HI = (uint)(__prod >> 32);
                    }
                    c.V1 = c.LO;
                    {
                        long __prod = (long)(int)c.A2 * (long)(int)c.A3;
                        c.LO = (uint)__prod;
                        c.HI = (uint)(__prod >> 32);
                    }
                    c.V0 = c.LO;
                    c.T5 = c.T5 + 1u;
                    {
                        long __prod = (long)(int)c.V1 * (long)(int)c.A3;
                        c.LO = (uint)__prod;
                        c.HI = (uint)(__prod >> 32);
                    }
                    c.T1 = c.T1 + 12u;
                    c.T9 = c.T9 + 4u;
                    c.T3 = c.T3 + 12u;
                    c.T8 = c.T8 + 4u;
                    c.T4 = c.T4 + 12u;
                    c.T2 = c.T2 + c.T6;
                    c.T0 = c.T0 + 12u;
                    c.S0 = c.S0 + c.T7;
                    c.A3 = c.A3 + 1u;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = (uint)((int)c.T5 < 7 ? 1 : 0);
                    c.V1 = c.LO;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A1 = c.A1 + c.V1;
                }
                c.A1 = c.A1 + c.V1;
                // Divides the three sums by the total weight T2: V1 gets y, A0 gets x and A1 gets
                // z. With every weight 1 and S2 = 1, T2 = 8 + (1+…+7) = 36. A T2 of zero, or
                // 0x80000000 / -1, calls Bios.Break.
                if (c.T2 != 0u) {
                    if (c.A0 == 2147483648u && c.T2 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.A0 / (int)c.T2);
                        c.HI = (uint)((int)c.A0 % (int)c.T2);
                    }
                }
                if (c.T2 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (c.T2 != c.At) {
                    c.At = 2147483648u;
                } else {
                    c.At = 2147483648u;
                    if (c.A0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V1 = c.LO;
                if (c.T2 != 0u) {
                    if (c.S0 == 2147483648u && c.T2 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.S0 / (int)c.T2);
                        c.HI = (uint)((int)c.S0 % (int)c.T2);
                    }
                }
                if (c.T2 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (c.T2 != c.At) {
                    c.At = 2147483648u;
                } else {
                    c.At = 2147483648u;
                    if (c.S0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.A0 = c.LO;
                if (c.T2 != 0u) {
                    if (c.A1 == 2147483648u && c.T2 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.T2);
                        c.HI = (uint)((int)c.A1 % (int)c.T2);
                    }
                }
                if (c.T2 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (c.T2 != c.At) {
                    c.At = 2147483648u;
                } else {
                    c.At = 2147483648u;
                    if (c.A1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.A1 = c.LO;
                // The raw point becomes slot 7 with weight S2. The point at S1 is then overwritten
                // with the averages as whole 16.16 values, which drops its fraction.
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 2u);
                c.At = 2148073472u;
                a.WriteU32(c.At + 30720u, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 6u);
                c.At = 2148073472u;
                a.WriteU32(c.At + 30724u, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 10u);
                // func_80013E58 receives the second point's integer x and z and 0. Its result in
                // A3 decides how the first point is reset.
                c.S0 = 2148466688u;
                c.S0 = c.S0 - 18024u;
                c.At = 2148073472u;
                a.WriteU32(c.At + 30760u, c.S2);
                c.At = 2148073472u;
                a.WriteU32(c.At + 30728u, c.V0);
                c.V1 = c.V1 << 16;
                c.A0 = c.A0 << 16;
                c.A1 = c.A1 << 16;
                a.WriteU32(c.S1 + 4u, c.V1);
                a.WriteU32(c.S1 + 0u, c.A0);
                a.WriteU32(c.S1 + 8u, c.A1);
                c.A0 = (uint)(short)a.ReadU16(c.S0 + 2u);
                c.A1 = (uint)(short)a.ReadU16(c.S0 + 10u);
                c.A2 = 0u;
                c.RA = 2147860044u;
                func_80013E58(c, m);
                c.A3 = c.V0;
                c.V0 = (uint)((int)c.A3 < 3 ? 1 : 0);
                // For results below 3, the first point goes back on the ring: its z and x are the
                // second point's plus the cos and sin terms, as above.
                if (c.V0 != 0u) {
                    c.V0 = c.A3 - 64u;
                    c.A0 = 2148139008u;
                    c.A0 = a.ReadU16(c.A0 + 6032u);
                    c.A0 = c.A0 << 16;
                    c.A0 = (uint)((int)c.A0 >> 20);
                    c.RA = 2147860084u;
                    rcos(c, m);
                    c.V0 = c.V0 << 4;
                    c.S3 = 15728640u;
                    {
                        long __prod = (long)(int)c.V0 * (long)(int)c.S3;
                        c.LO = (uint)__prod;
                        c.HI = (uint)(__prod >> 32);
                    }
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 = c.T5 << 16;
                    c.V1 = c.T4 + c.T5;
                    c.A0 = 2148139008u;
                    c.A0 = a.ReadU16(c.A0 + 6032u);
                    c.V0 = a.ReadU32(c.S0 + 8u);
                    c.A0 = c.A0 << 16;
                    c.V0 = c.V0 + c.V1;
                    c.At = 2148466688u;
                    a.WriteU32(c.At - 18028u, c.V0);
                    c.A0 = (uint)((int)c.A0 >> 20);
                    c.RA = 2147860152u;
                    rsin(c, m);
                    c.V0 = c.V0 << 4;
                    {
                        long __prod = (long)(int)c.V0 * (long)(int)c.S3;
                        c.LO = (uint)__prod;
                        c.HI = (uint)(__prod >> 32);
                    }
                    c.T4 = c.LO;
                    c.T5 = c.HI;
                    c.T4 = c.T4 >> 16;
                    c.T5 = c.T5 << 16;
                    c.V1 = c.T4 + c.T5;
                    c.V0 = a.ReadU32(c.S0 + 0u);
                    c.V0 = c.V0 + c.V1;
                    c.At = 2148466688u;
                    a.WriteU32(c.At - 18036u, c.V0);
                } else {
                    // From 3 upward, results of 64..240 (A3-64 below 177 unsigned) leave the first
                    // point alone. Otherwise each of x and z keeps its offset d from the first
                    // point to the second but shrinks it to d*240/A3; d<<4 minus d, shifted left
                    // by 4, equals d*240. With dx = 100 and A3 = 300, 24000/300 = 80, so the first
                    // x ends 80 below the second.
                    c.V0 = c.A3 - 64u;
                    c.V0 = (uint)(c.V0 < 177u ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A2 = a.ReadU32(c.S0 + 0u);
                        c.V0 = 2148466688u;
                        c.V0 = a.ReadU32(c.V0 - 18036u);
                        c.V0 = c.A2 - c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.A0 = c.V0 << 4;
                        c.A0 = c.A0 - c.V0;
                        c.A0 = c.A0 << 4;
                        if (c.A3 != 0u) {
                            if (c.A0 == 2147483648u && c.A3 == uint.MaxValue) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.A0 / (int)c.A3);
                                c.HI = (uint)((int)c.A0 % (int)c.A3);
                            }
                        }
                        if (c.A3 == 0u) {
                            Bios.Break(c, m);
                        }
                        c.At = uint.MaxValue;
                        if (c.A3 != c.At) {
                            c.At = 2147483648u;
                        } else {
                            c.At = 2147483648u;
                            if (c.A0 == c.At) {
                                Bios.Break(c, m);
                            }
                        }
                        c.A0 = c.LO;
                        c.A1 = a.ReadU32(c.S0 + 8u);
                        c.V1 = 2148466688u;
                        c.V1 = a.ReadU32(c.V1 - 18028u);
                        c.V1 = c.A1 - c.V1;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.V0 = c.V1 << 4;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 4;
                        if (c.A3 != 0u) {
                            if (c.V0 == 2147483648u && c.A3 == uint.MaxValue) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.A3);
                                c.HI = (uint)((int)c.V0 % (int)c.A3);
                            }
                        }
                        if (c.A3 == 0u) {
                            Bios.Break(c, m);
                        }
                        c.At = uint.MaxValue;
                        if (c.A3 != c.At) {
                            c.At = 2147483648u;
                        } else {
                            c.At = 2147483648u;
                            if (c.V0 == c.At) {
                                Bios.Break(c, m);
                            }
                        }
                        c.V0 = c.LO;
                        c.A0 = c.A0 << 16;
                        c.A2 = c.A2 - c.A0;
                        c.V0 = c.V0 << 16;
                        c.A1 = c.A1 - c.V0;
                        c.At = 2148466688u;
                        a.WriteU32(c.At - 18036u, c.A2);
                        c.At = 2148466688u;
                        a.WriteU32(c.At - 18028u, c.A1);
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Reads the 16-bit value at A0+28 as signed and divides it by 8 through &lt;&lt;16 and an
        /// arithmetic &gt;&gt;19, so 2048 becomes 256. Passes it as the Z angle to func_8005B46C,
        /// with A0 still pointing at the point pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005BFDC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A1 = a.ReadU16(c.A0 + 28u);
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 19);
            c.RA = 2147860472u;
            func_8005B46C(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Seeds state from the object whose pointer is the word at 2148139008+5364. Its signed
        /// 16-bit values at +28, +30 and +32 become 16.16 x, y and z. x goes to 1932 below
        /// 2148270080 and to the first point. y goes to 1928 and 1892 below 2148270080 and to
        /// GP+2268. z goes to 1924 below 2148270080 and to the first point's z.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C008(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A0 = 2148139008u;
            c.A0 = a.ReadU32(c.A0 + 5364u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 28u);
            c.V1 = c.V1 << 16;
            c.At = 2148270080u;
            a.WriteU32(c.At - 1932u, c.V1);
            c.A1 = (uint)(short)a.ReadU16(c.A0 + 30u);
            c.A1 = c.A1 << 16;
            c.At = 2148270080u;
            a.WriteU32(c.At - 1928u, c.A1);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 32u);
            c.S0 = 2148466688u;
            c.S0 = c.S0 - 18036u;
            c.At = 2148270080u;
            a.WriteU32(c.At - 1892u, c.A1);
            a.WriteU32(c.S0 + 0u, c.V1);
            c.V0 = c.V0 << 16;
            c.At = 2148270080u;
            a.WriteU32(c.At - 1924u, c.V0);
            c.At = 2148466688u;
            a.WriteU32(c.At - 18028u, c.V0);
            // Stores the 16-bit value at +24, shifted left by 13 and cut to 16 bits, at
            // 2148139008+6032, so only its low 3 bits survive; 1 becomes 8192, which func_8005B850
            // reads as 512. Also clears the 16-bit value at +5168 and the word at +6128. Sets the
            // y offsets at +5568 and +5636 to 6815744 and 3604480, which are 104 and 55 in 16.16.
            c.V1 = a.ReadU16(c.A0 + 24u);
            c.At = 2148139008u;
            a.WriteU16(c.At + 5168u, (ushort)0);
            c.At = 2148139008u;
            a.WriteU32(c.At + 6128u, 0u);
            a.WriteU32(c.GP + 2268u, c.A1);
            c.V0 = 6815744u;
            c.At = 2148139008u;
            a.WriteU32(c.At + 5568u, c.V0);
            c.V0 = 3604480u;
            c.At = 2148139008u;
            a.WriteU32(c.At + 5636u, c.V0);
            c.V1 = c.V1 << 13;
            c.At = 2148139008u;
            a.WriteU16(c.At + 6032u, (ushort)c.V1);
            // func_8005B7BC seeds the history and loads the transforms from the point pair. Eight
            // func_8005B850 calls with weight 1 follow, one per history slot, so every slot ends
            // up written by these calls.
            c.A0 = c.S0;
            c.RA = 2147860660u;
            func_8005B7BC(c, m);
            c.A0 = c.S0;
            c.A1 = 1u;
            c.RA = 2147860672u;
            func_8005B850(c, m);
            c.A0 = c.S0;
            c.A1 = 1u;
            c.RA = 2147860684u;
            func_8005B850(c, m);
            c.A0 = c.S0;
            c.A1 = 1u;
            c.RA = 2147860696u;
            func_8005B850(c, m);
            c.A0 = c.S0;
            c.A1 = 1u;
            c.RA = 2147860708u;
            func_8005B850(c, m);
            c.A0 = c.S0;
            c.A1 = 1u;
            c.RA = 2147860720u;
            func_8005B850(c, m);
            c.A0 = c.S0;
            c.A1 = 1u;
            c.RA = 2147860732u;
            func_8005B850(c, m);
            c.A0 = c.S0;
            c.A1 = 1u;
            c.RA = 2147860744u;
            func_8005B850(c, m);
            c.A0 = c.S0;
            c.A1 = 1u;
            c.RA = 2147860756u;
            func_8005B850(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Returns at once without touching any state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C128(CpuContext c, IMemory m) {
            return;
        }

        /// <summary>
        /// Keeps its four arguments in S0–S3 while calling func_8005C5B0, passes them unchanged to
        /// func_8005C47C, then calls func_8005C5B0 again. Returns 1 in V0 when the word at GP+3036
        /// is nonzero, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005C130(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A2;
            a.WriteU32(c.SP + 28u, c.S3);
            a.WriteU32(c.SP + 32u, c.RA);
            c.S3 = c.A3;
            c.RA = 2147860828u;
            func_8005C5B0(c, m);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = c.S2;
            c.A3 = c.S3;
            c.RA = 2147860848u;
            func_8005C47C(c, m);
            c.RA = 2147860856u;
            func_8005C5B0(c, m);
            c.V0 = a.ReadU32(c.GP + 3036u);
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
            return;
        }

    }
}
