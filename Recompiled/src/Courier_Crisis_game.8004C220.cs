/*
 * Runs one update step over shared state in memory through the CpuContext register file and the
 * PSMemory view of m; below, B and C stand for the constant bases 2148270080 and 2148139008 to
 * which the code adds offsets. It first counts the call, then, while bit 512 of the word at B-1940
 * is set, feeds the negated result of func_80016194 into func_80052E6C with a 16.16 fixed-point
 * rescale; otherwise it runs a setup path that can raise the flag at C+3588. Both paths meet at
 * func_8004C1B8, then pick a follow-up by the byte at C+5072 and dispatch event codes keyed on
 * bytes and halfwords at fixed addresses. Bit 512 of B-1940 is set again when func_800534DC
 * returns a nonzero low half and cleared otherwise, so the next call's first half depends on what
 * this call left behind. A last block rescales the three words at B-1920..B-1912 when a table
 * entry has type 15.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Takes all inputs from registers and fixed addresses and leaves no result that callers
        /// are shown to use; arguments to callees go in A0-A3, results come back in V0, and S0-S3
        /// carry values across calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public static void func_8004C220(CpuContext c, IMemory m)
        {
            // Every read and write in this method goes through this cast; an explicit cast to a
            // class throws InvalidCastException when m is another IMemory implementation.
            PSMemory a = (PSMemory)m;
            // The counter at GP+276 is incremented before any branch, so it counts every call; the
            // 32-bit add wraps silently at 2^32.
            c.V0 = a.ReadU32(c.GP + 276u);
            // Reserves a 40-byte frame; RA and S0-S3 go in slots 16-32 and are reloaded at the
            // single exit, which is what lets this method reuse S0-S3 across its many calls
            // without disturbing its caller.
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 28u, c.S3);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.V0 = (uint)(c.V0 + 1);
            a.WriteU32(c.GP + 276u, c.V0);
            // S3 becomes 1 only when this call moves the byte at C+5108 from 1 to 2; later it
            // stops the same call from going on to set that byte to 5 and dispatching a code
            // through __L3.
            c.S3 = 0u;
            // RA is loaded before each call with the address the callee would return to, so
            // callees that save or inspect RA see a consistent value.
            c.RA = 2147795532u;
            func_8004D87C(c, m);
            // A1 ends up as B-1940, the flag word; the S0 = A1+20 and S1 = A1+500 below are
            // therefore B-1920 and B-1440, the two blocks this branch works on.
            c.A1 = 2148270080u;
            c.A1 = (uint)(c.A1 - 1940);
            c.V0 = a.ReadU32(c.A1);
            c.V0 = c.V0 & 512u;
            // Bit 512 clear, or the word at B-1408 equal to 1, sends control past the update block
            // to the setup path that calls func_8007CD88 with A3 = 12.
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                {
                    c.V0 = 1u;
                    c.V1 = 2148270080u;
                    c.V1 = a.ReadU32(c.V1 - 1408);
                    if (c.V1 == c.V0)
                    {
                        c.S0 = (uint)(c.A1 + 20);
                    }
                    else
                    {
                        // func_80016194 gets pointers to B-1920 and B-1440; its V0 result is
                        // negated into A2, so func_80052E6C runs only when that result is negative
                        // as a signed value.
                        c.S0 = (uint)(c.A1 + 20);
                        c.A0 = c.S0;
                        c.S1 = (uint)(c.A1 + 500);
                        c.A1 = c.S1;
                        c.RA = 2147795596u;
                        func_80016194(c, m);
                        c.A2 = (uint)(0 - c.V0);
                        // A2 <= 0 as signed, meaning a zero or positive result, skips straight to
                        // func_8004A81C.
                        if ((int)c.A2 <= 0)
                        {
                            c.V0 = 2u;
                        }
                        else
                        {
                            {
                                c.V0 = 2u;
                                c.V1 = 2148139008u;
                                c.V1 = a.ReadU8(c.V1 + 5072);
                                // When the byte at C+5072 is not 2, A2 is compared with 851968 (13
                                // × 65536) below; when it is 2, the limit is 425984 (393216 |
                                // 32768, that is 6.5 × 65536).
                                if (c.V1 != c.V0)
                                {
                                    c.V0 = 851968u;
                                }
                                else
                                {
                                    {
                                        c.V0 = 851968u;
                                        c.V0 = 393216u;
                                        c.V0 = c.V0 | 32768u;
                                        // Byte 2 case: A2 above 425984 is multiplied by 98304 and
                                        // shifted right 16, a scale of 1.5, then sent through
                                        // __G0; otherwise A2 goes unscaled through __G1.
                                        c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0u;
                                        if (c.V0 == 0u)
                                        {
                                            c.T0 = 65536u;
                                        }
                                        else
                                        {
                                            {
                                                c.T0 = 65536u;
                                                c.T0 = c.T0 | 32768u;
                                                // Signed 32x32 product into HI:LO; (LO >> 16) + (HI
                                                // << 16) keeps bits 16-47, which is product / 65536
                                                // truncated to 32 bits. Example: A2 = 65536 gives
                                                // 6442450944, so LO = 2147483648 and HI = 1, and the
                                                // sum is 32768 + 65536 = 98304.
                                                long result = (long)((int)c.A2) *
                                                    (long)((int)c.T0);
                                                c.LO = (uint)result;
                                                c.HI = (uint)(result >> 32);
                                                c.T4 = c.LO;
                                                c.T5 = c.HI;
                                                c.T4 = c.T4 >> 16;
                                                c.T5 = c.T5 << 16;
                                                c.A2 = (uint)(c.T4 + c.T5);
                                                goto __G0;
                                            }
                                        }

                                        // S0 and S1 still hold B-1920 and B-1440, so this path
                                        // passes the same two pointers as __G0, only with A2
                                        // unscaled.
                                        c.A0 = c.S0;
                                        c.A1 = c.S1;
                                        goto __G1;
                                    }
                                }

                                // Other byte values: only when A2 exceeds 851968 and the word at
                                // C+3588 is nonzero is A2 scaled by 78643/65536, about 1.2, and
                                // passed via __G1; for example 1310720 (20 × 65536) becomes 20 ×
                                // 78643 = 1572860. In all remaining cases A2 passes unchanged
                                // through __G0.
                                c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 2148139008u;
                                    c.V0 = a.ReadU32(c.V0 + 3588);
                                    if (c.V0 == 0u)
                                    {
                                        c.T1 = 65536u;
                                    }
                                    else
                                    {
                                        {
                                            c.T1 = 65536u;
                                            c.T1 = c.T1 | 13107u;
                                            long result = (long)((int)c.A2) *
                                                (long)((int)c.T1);
                                            c.LO = (uint)result;
                                            c.HI = (uint)(result >> 32);
                                            c.T4 = c.LO;
                                            c.T5 = c.HI;
                                            c.T4 = c.T4 >> 16;
                                            c.T5 = c.T5 << 16;
                                            c.A2 = (uint)(c.T4 + c.T5);
                                            c.A0 = c.S0;
                                            c.A1 = c.S1;
                                            goto __G1;
                                        }
                                    }
                                }

                                // __G0 and __G1 differ only in how A0 and A1 are loaded, and both
                                // end as B-1920 and B-1440, so func_80052E6C always receives that
                                // pair plus the possibly scaled A2.
                                __G0:
                                c.A0 = 2148270080u;
                                c.A0 = (uint)(c.A0 - 1920);
                                c.A1 = 2148270080u;
                                c.A1 = (uint)(c.A1 - 1440);
                                __G1:
                                c.RA = 2147795792u;
                                func_80052E6C(c, m);
                            }
                        }

                        // func_8004A81C runs on this branch whether or not func_80052E6C was
                        // called.
                        c.RA = 2147795800u;
                        func_8004A81C(c, m);
                        c.V0 = 2148139008u;
                        // The byte at C+6384 is read sign-extended, so stored values 128-255 count
                        // as negative and pass the < 7 test.
                        c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 6384);
                        c.V0 = ((int)c.V0 < 7) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = 6u;
                            goto __L0;
                        }

                        // With that byte below 7, the words at B-1920 and B-1912 are zeroed when
                        // the byte at C+5072 is 6, 11 or 12; the unsigned test A0 - 11 < 2 matches
                        // exactly 11 and 12, because values below 11 wrap to large unsigned
                        // numbers.
                        c.V0 = 6u;
                        c.A0 = 2148139008u;
                        c.A0 = a.ReadU8(c.A0 + 5072);
                        c.V1 = c.A0 & 255u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (uint)(c.A0 - 11);
                        }
                        else
                        {
                            c.V0 = (uint)(c.A0 - 11);
                            c.V0 = (c.V0 < 2u) ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                goto __L0;
                            }
                        }

                        // Zeroes the first and third words of the B-1920 block, the same block
                        // func_80016194 and func_80052E6C were given above; B-1916 between them is
                        // left as it is.
                        c.At = 2148270080u;
                        a.WriteU32(c.At - 1920, 0u);
                        c.At = 2148270080u;
                        a.WriteU32(c.At - 1912, 0u);
                        // The update branch skips the setup path entirely and rejoins at __L0.
                        goto __L0;
                    }
                }
            }

            // Setup path: func_8007CD88 is called with A0-A2 = 0 and A3 = 12, and the word at
            // C+5892 is set to 16 once it returns.
            c.A0 = 0u;
            c.A1 = 0u;
            c.A2 = 0u;
            c.A3 = 12u;
            c.RA = 2147795904u;
            func_8007CD88(c, m);
            c.V1 = 2148270080u;
            c.V1 = a.ReadU32(c.V1 - 1892);
            c.A0 = 2148270080u;
            c.A0 = a.ReadU32(c.A0 - 1928);
            c.V0 = 16u;
            c.At = 2148139008u;
            a.WriteU32(c.At + 5892, c.V0);
            // Adding 4292608000 wraps to subtracting 2359296 (36 × 65536); C+3588 is set to 1 when
            // B-1928 is below B-1892 minus that amount, compared as signed. Example: B-1892 =
            // 3000000 and B-1928 = 500000 gives 500000 < 640704, so the flag is set.
            c.V0 = 4292608000u;
            c.V1 = (uint)(c.V1 + c.V0);
            c.A0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
            if (c.A0 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                {
                    c.V0 = 1u;
                    c.At = 2148139008u;
                    a.WriteU32(c.At + 3588, c.V0);
                }
            }

            // A byte of 1 at C+5108 is advanced to 2 here, and S3 records that this call made the
            // change; any other value is left alone.
            c.V1 = 2148139008u;
            c.V1 = a.ReadU8(c.V1 + 5108);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                c.V0 = 2u;
            }
            else
            {
                {
                    c.V0 = 2u;
                    c.S3 = 1u;
                    c.At = 2148139008u;
                    a.WriteU8(c.At + 5108, unchecked((byte)c.V0));
                }
            }

            // Every path arrives here: func_8004C1B8 gets C+11924, and S0 keeps that address for
            // func_8004DB30 at __L1.
            __L0:
            c.S0 = 2148139008u;
            c.S0 = (uint)(c.S0 + 11924);
            c.A0 = c.S0;
            c.RA = 2147796008u;
            func_8004C1B8(c, m);
            c.V1 = 2148139008u;
            c.V1 = a.ReadU8(c.V1 + 5072);
            // B-1404 is first set to 2147483647, the largest signed 32-bit value; only byte values
            // 5 and 11 at C+5072 replace it with func_80055B9C's result below.
            c.V0 = 2147418112u;
            c.V0 = c.V0 | 65535u;
            c.S1 = 2148270080u;
            c.S1 = (uint)(c.S1 - 1404);
            a.WriteU32(c.S1, c.V0);
            c.V0 = 5u;
            if (c.V1 == c.V0)
            {
                c.V0 = 11u;
            }
            else
            {
                {
                    c.V0 = 11u;
                    if (c.V1 != c.V0)
                    {
                        goto __L1;
                    }
                }
            }

            // For byte 5 or 11: func_8004D6BC with A0 = 65536 and func_8004A720 run before
            // func_80055B9C is given the three halfwords at B-1930, B-1926 and B-1922.
            c.A0 = 65536u;
            c.RA = 2147796064u;
            func_8004D6BC(c, m);
            c.RA = 2147796072u;
            func_8004A720(c, m);
            c.A1 = 2148270080u;
            c.A1 = a.ReadU16(c.A1 - 1926);
            c.A0 = 2148270080u;
            c.A0 = (uint)(short)a.ReadU16(c.A0 - 1930);
            c.A2 = 2148270080u;
            c.A2 = (uint)(short)a.ReadU16(c.A2 - 1922);
            // A1 is the halfword at B-1926 minus 24, sign-extended from 16 bits by shifting left
            // 16 and then arithmetic right 16; for example 10 gives -14, and 65535 gives 65511,
            // which as a signed halfword is -25.
            c.A1 = (uint)(c.A1 - 24);
            c.A1 = c.A1 << 16;
            c.A1 = (uint)(((int)c.A1) >> 16);
            c.RA = 2147796112u;
            func_80055B9C(c, m);
            a.WriteU32(c.S1, c.V0);
            // The three words at B-1400, B-1396 and B-1392 become 0, 4294901760 (-65536 as signed)
            // and 0; the type-15 block near the end copies this triple into B-1440..B-1432.
            c.V0 = 4294901760u;
            c.At = 2148270080u;
            a.WriteU32(c.At - 1400, 0u);
            c.At = 2148270080u;
            a.WriteU32(c.At - 1396, c.V0);
            c.At = 2148270080u;
            a.WriteU32(c.At - 1392, 0u);
            c.RA = 2147796152u;
            func_8004D95C(c, m);
            goto __L2;

            // Any other byte value at C+5072 only calls func_8004DB30 with C+11924.
            __L1:
            c.A0 = c.S0;
            c.RA = 2147796168u;
            func_8004DB30(c, m);

            __L2:
            c.RA = 2147796176u;
            // Both paths meet here; func_800534DC then gets B-1948, C+6172 and C+6156, and only
            // the low 16 bits of its result are tested.
            func_80055FBC(c, m);
            c.A0 = 2148270080u;
            c.A0 = (uint)(c.A0 - 1948);
            c.A1 = 2148139008u;
            c.A1 = (uint)(c.A1 + 6172);
            c.A2 = 2148139008u;
            c.A2 = (uint)(c.A2 + 6156);
            c.RA = 2147796208u;
            func_800534DC(c, m);
            c.V0 = c.V0 & 65535u;
            // A zero low half sends control past the whole event block to the AND near the end
            // with V1 = 4294966783, every bit except 512, which clears bit 512 of B-1940.
            if (c.V0 == 0u)
            {
                c.V1 = 4294966783u;
            }
            else
            {
                {
                    c.V1 = 4294966783u;
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU8(c.V0 + 5108);
                    // S2 becomes 1 exactly when the byte at C+5108 is 2: XOR with 2 gives 0 only
                    // then, and a zero-extended byte is never negative, so < 1 means == 0.
                    c.V0 = (uint)(c.V0 ^ 2);
                    c.S2 = ((int)c.V0 < 1) ? 1u : 0u;
                    if (c.S2 == 0u)
                    {
                        // S1 = -1 stands for no event code; after the shift into the upper
                        // halfword and back at __L5 it stays -1, which skips func_8007CF8C.
                        c.S1 = 4294967295u;
                    }
                    else
                    {
                        {
                            c.S1 = 4294967295u;
                            // The halfword at B-1884 being 38 or 39, together with the halfword at
                            // B-1878 below 7, selects code 79; the unsigned V1 - 38 < 2 test
                            // rejects every other value through wraparound.
                            c.V1 = 2148270080u;
                            c.V1 = a.ReadU16(c.V1 - 1884);
                            c.V0 = (uint)(c.V1 - 38);
                            c.V0 = (c.V0 < 2u) ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = 2148270080u;
                                c.V0 = a.ReadU16(c.V0 - 1878);
                                c.V0 = (c.V0 < 7u) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    // With S3 clear, the low byte of the matched halfword is
                                    // stored at C+5352, C+5108 becomes 5, and control jumps to
                                    // __L3 with A0 = 79 and A1 = 0; with S3 set, the next range
                                    // test runs instead.
                                    if (c.S3 != 0u)
                                    {
                                        c.A0 = 79u;
                                    }
                                    else
                                    {
                                        {
                                            c.A0 = 79u;
                                            c.V0 = 5u;
                                            c.At = 2148139008u;
                                            a.WriteU8(c.At + 5352, unchecked((byte)c.V1));
                                            c.At = 2148139008u;
                                            a.WriteU8(c.At + 5108, unchecked((byte)c.V0));
                                            c.A1 = 0u;
                                            goto __L3;
                                        }
                                    }
                                }
                            }

                            if (c.S2 == 0u)
                            {
                                goto __L4;
                            }

                            // Second range: the halfword at B-1884 being 4 or 5, with B-1878 below
                            // 4, selects code 78 and is handled the same way, except that when S3
                            // is set it jumps to __L9, which then goes on to __L4.
                            c.V1 = 2148270080u;
                            c.V1 = a.ReadU16(c.V1 - 1884);
                            c.V0 = (uint)(c.V1 - 4);
                            c.V0 = (c.V0 < 2u) ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = 2148270080u;
                                c.V0 = a.ReadU16(c.V0 - 1878);
                                c.V0 = (c.V0 < 4u) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    if (c.S3 != 0u)
                                    {
                                        c.A0 = 78u;
                                        goto __L9;
                                    }
                                    else
                                    {
                                        {
                                            c.A0 = 78u;
                                            c.V0 = 5u;
                                            c.At = 2148139008u;
                                            a.WriteU8(c.At + 5352, unchecked((byte)c.V1));
                                            c.At = 2148139008u;
                                            a.WriteU8(c.At + 5108, unchecked((byte)c.V0));
                                            c.A1 = 0u;
                                            goto __L3;
                                        }
                                    }
                                }
                            }

                            if (c.S2 == 0u)
                            {
                                goto __L4;
                            }

                            // Also the fallback when neither range matched: with S3 set nothing is
                            // dispatched; with S3 clear, C+5108 becomes 5 and the halfword at
                            // B-1884 is stored as a byte at C+5352.
                            __L9:
                            if (c.S3 != 0u)
                            {
                                c.V1 = 5u;
                                goto __L4;
                            }
                            else
                            {
                                {
                                    c.V1 = 5u;
                                    c.V0 = 2148270080u;
                                    c.V0 = a.ReadU16(c.V0 - 1884);
                                    c.At = 2148139008u;
                                    a.WriteU8(c.At + 5108, unchecked((byte)c.V1));
                                }
                            }

                            // Code 80 is chosen when that halfword equals 41, otherwise code 78.
                            c.V1 = 41u;
                            c.At = 2148139008u;
                            a.WriteU8(c.At + 5352, unchecked((byte)c.V0));
                            c.V0 = c.V0 & 65535u;
                            if (c.V0 != c.V1)
                            {
                                c.A0 = 78u;
                            }
                            else
                            {
                                {
                                    c.A0 = 78u;
                                    c.A0 = 80u;
                                }
                            }

                            c.A1 = 0u;
                            // Runs the chosen code: func_80045FA8 with A0 = code and A1 = 0, then
                            // func_8007D018(7, 0, 0, 0), then func_800474E8 with the word at
                            // C+6128; S1 = 15 makes the value carried to __L5 equal 15 << 16.
                            __L3:
                            c.S1 = 15u;
                            c.RA = 2147796504u;
                            func_80045FA8(c, m);
                            c.A0 = 7u;
                            c.A1 = 0u;
                            c.A2 = 0u;
                            c.A3 = 0u;
                            c.RA = 2147796524u;
                            func_8007D018(c, m);
                            c.A0 = 2148139008u;
                            c.A0 = a.ReadU32(c.A0 + 6128);
                            c.RA = 2147796540u;
                            func_800474E8(c, m);
                            c.V0 = (uint)(c.S1 << 16);
                            goto __L5;
                        }
                    }

                    // S1 is still -1 on every path into __L4, so with the word at C+3588 clear
                    // nothing is signalled at __L5.
                    __L4:
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 3588);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(c.S1 << 16);
                    }
                    else
                    {
                        {
                            c.V0 = (uint)(c.S1 << 16);
                            // With C+3588 set, S1 becomes 15 and C+3588 is cleared after this
                            // block, so the flag raised in the setup path is used once. The extra
                            // calls run only when B-1408 is nonzero and bits 3968 of the halfword
                            // at offset 2 of the record pointed to by B-1448 equal 1152.
                            c.V0 = 2148270080u;
                            c.V0 = a.ReadU32(c.V0 - 1408);
                            if (c.V0 == 0u)
                            {
                                c.S1 = 15u;
                            }
                            else
                            {
                                {
                                    c.S1 = 15u;
                                    c.V0 = 2148270080u;
                                    c.V0 = a.ReadU32(c.V0 - 1448);
                                    c.V0 = a.ReadU16(c.V0 + 2);
                                    c.V1 = 1152u;
                                    c.V0 = c.V0 & 3968u;
                                    if (c.V0 != c.V1)
                                    {
                                        c.A0 = 46u;
                                    }
                                    else
                                    {
                                        {
                                            // func_8007CF8C(46, 0) runs first, then func_8004ACE8
                                            // with the same record pointer; a zero result skips
                                            // the remaining calls.
                                            c.A0 = 46u;
                                            c.A1 = 0u;
                                            c.RA = 2147796628u;
                                            func_8007CF8C(c, m);
                                            c.A0 = 2148270080u;
                                            c.A0 = a.ReadU32(c.A0 - 1448);
                                            c.RA = 2147796644u;
                                            func_8004ACE8(c, m);
                                            c.S0 = c.V0;
                                            if (c.S0 != 0u)
                                            {
                                                // When bit 0 of the word at offset 60 of the
                                                // returned object is set, func_80082C78(0, 0) runs
                                                // if its signed halfword at offset 92 is 1155, else
                                                // func_80082CC8(1, 0); either way func_80036A4C then
                                                // gets the object and the word at B-1916.
                                                c.V0 = a.ReadU32(c.S0 + 60);
                                                c.V0 = c.V0 & 1u;
                                                if (c.V0 == 0u)
                                                {
                                                    c.V0 = 1155u;
                                                }
                                                else
                                                {
                                                    {
                                                        c.V0 = 1155u;
                                                        c.V1 = (uint)(short)a.ReadU16(c.S0 + 92);
                                                        if (c.V1 != c.V0)
                                                        {
                                                            c.A0 = 1u;
                                                        }
                                                        else
                                                        {
                                                            {
                                                                c.A0 = 1u;
                                                                c.A0 = 0u;
                                                                c.A1 = 0u;
                                                                c.RA = 2147796704u;
                                                                func_80082C78(c, m);
                                                                goto __L6;
                                                            }
                                                        }

                                                        c.A1 = 0u;
                                                        c.RA = 2147796720u;
                                                        func_80082CC8(c, m);
                                                        __L6:
                                                        c.A1 = 2148270080u;
                                                        c.A1 = a.ReadU32(c.A1 - 1916);
                                                        c.A0 = c.S0;
                                                        c.RA = 2147796736u;
                                                        func_80036A4C(c, m);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            c.At = 2148139008u;
                            a.WriteU32(c.At + 3588, 0u);
                            c.V0 = (uint)(c.S1 << 16);
                        }
                    }

                    // The code travels in the upper halfword and is shifted back arithmetically,
                    // so -1 stays -1 and 15 stays 15; only 15 reaches func_8007CF8C here.
                    __L5:
                    c.A0 = (uint)(((int)c.V0) >> 16);
                    c.V0 = 4294967295u;
                    if (c.A0 != c.V0)
                    {
                        c.A1 = 0u;
                        c.RA = 2147796772u;
                        func_8007CF8C(c, m);
                        // S0 decides the 44/45 follow-up: it stays 0 when S2 is set, when
                        // func_80046D78 returns 0, or when the halfword at B-1884 is 22; otherwise
                        // it is 1 only when the word at B-1916 exceeds 589824 (9 × 65536) as
                        // signed.
                        if (c.S2 != 0u)
                        {
                            c.S0 = 0u;
                        }
                        else
                        {
                            {
                                c.S0 = 0u;
                                c.RA = 2147796788u;
                                func_80046D78(c, m);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 22u;
                                }
                                else
                                {
                                    {
                                        c.V0 = 22u;
                                        c.V1 = 2148270080u;
                                        c.V1 = a.ReadU16(c.V1 - 1884);
                                        if (c.V1 == c.V0)
                                        {
                                            c.V0 = 589824u;
                                        }
                                        else
                                        {
                                            {
                                                c.V0 = 589824u;
                                                c.V1 = 2148270080u;
                                                c.V1 = a.ReadU32(c.V1 - 1916);
                                                c.S0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        c.S0 = 0u < c.S0 ? 1u : 0u;
                        if (c.S0 == 0u)
                        {
                            c.V0 = 5u;
                        }
                        else
                        {
                            {
                                // With S0 set and the byte at C+5072 not 5, func_8007CF8C gets 45
                                // when bit 0 of func_80084DF8's result is set, else 44.
                                c.V0 = 5u;
                                c.V1 = 2148139008u;
                                c.V1 = a.ReadU8(c.V1 + 5072);
                                if (c.V1 != c.V0)
                                {
                                    c.RA = 2147796872u;
                                    func_80084DF8(c, m);
                                    c.V0 = c.V0 & 1u;
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = 44u;
                                    }
                                    else
                                    {
                                        {
                                            c.A0 = 44u;
                                            c.A0 = 45u;
                                        }
                                    }

                                    c.A1 = 0u;
                                    c.RA = 2147796896u;
                                    func_8007CF8C(c, m);
                                }
                            }
                        }
                    }

                    // Sets bit 512 of B-1940 again, so the next call takes the update branch
                    // unless the word at B-1408 is 1.
                    c.V0 = 2148270080u;
                    c.V0 = (uint)(c.V0 - 1940);
                    c.V1 = a.ReadU32(c.V0);
                    c.A1 = 2148270080u;
                    c.A1 = a.ReadU32(c.A1 - 1928);
                    c.A0 = 2148270080u;
                    c.A0 = a.ReadU32(c.A0 - 1892);
                    c.V1 = c.V1 | 512u;
                    a.WriteU32(c.V0, c.V1);
                    // B-1928 is lowered to B-1892 only when B-1892 is smaller as signed; this
                    // method never raises it. When the byte at C+5072 is 1, a drop larger than
                    // 1572864 (24 × 65536) also calls func_8007CF8C(46, 0); for example 2000000
                    // down to 300000 is a drop of 1700000 and triggers it.
                    c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1u;
                        goto __L7;
                    }

                    c.V0 = 1u;
                    c.V1 = 2148139008u;
                    c.V1 = a.ReadU8(c.V1 + 5072);
                    if (c.V1 != c.V0)
                    {
                        c.V1 = (uint)(c.A1 - c.A0);
                    }
                    else
                    {
                        {
                            c.V1 = (uint)(c.A1 - c.A0);
                            c.V0 = 1572864u;
                            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                c.A0 = 46u;
                            }
                            else
                            {
                                {
                                    c.A0 = 46u;
                                    c.A1 = 0u;
                                    c.RA = 2147796988u;
                                    func_8007CF8C(c, m);
                                }
                            }
                        }
                    }

                    c.V0 = 2148270080u;
                    c.V0 = a.ReadU32(c.V0 - 1892);
                    c.At = 2148270080u;
                    a.WriteU32(c.At - 1928, c.V0);
                    goto __L7;
                }
            }

            // Reached only when func_800534DC's low half was zero; V1 still holds 4294966783, so
            // the AND clears bit 512 of B-1940 and leaves every other bit unchanged.
            c.V0 = 2148270080u;
            c.V0 = a.ReadU32(c.V0 - 1940);
            c.V0 = c.V0 & c.V1;
            c.At = 2148270080u;
            a.WriteU32(c.At - 1940, c.V0);
            __L7:
            c.V0 = 2148466688u;
            // From here on the code runs on every path: func_8004CDCC is called when the word at
            // 2148466688 - 28568 is nonzero.
            c.V0 = a.ReadU32(c.V0 - 28568);
            if (c.V0 != 0u)
            {
                c.RA = 2147797064u;
                func_8004CDCC(c, m);
            }

            // When the byte at C+5072 is 1 and B-1448 holds a nonzero pointer whose halfword at
            // offset 2 has its top four bits equal to 3 (values 12288-16383), func_800371A4 is
            // called.
            c.V1 = 2148139008u;
            c.V1 = a.ReadU8(c.V1 + 5072);
            c.V0 = 1u;
            if (c.V1 == c.V0)
            {
                c.A0 = 2148270080u;
                c.A0 = a.ReadU32(c.A0 - 1448);
                if (c.A0 == 0u)
                {
                    c.V1 = 3u;
                }
                else
                {
                    {
                        c.V1 = 3u;
                        c.V0 = 2148270080u;
                        c.V0 = a.ReadU32(c.V0 - 1448);
                        c.V0 = a.ReadU16(c.V0 + 2);
                        c.V0 = (uint)(c.V0 >> 12);
                        if (c.V0 == c.V1)
                        {
                            c.RA = 2147797144u;
                            func_800371A4(c, m);
                        }
                    }
                }
            }

            // The closing block runs only when func_8006BBF4 returns 4 and the sign-extended low
            // half of func_8006BCB4's result is 5.
            c.RA = 2147797152u;
            func_8006BBF4(c, m);
            c.V1 = 4u;
            if (c.V0 == c.V1)
            {
                c.RA = 2147797172u;
                func_8006BCB4(c, m);
                c.V0 = (uint)(c.V0 << 16);
                c.V0 = (uint)(((int)c.V0) >> 16);
                c.V1 = 5u;
                if (c.V0 == c.V1)
                {
                    c.V0 = 2148270080u;
                    c.V0 = a.ReadU32(c.V0 - 1448);
                    if (c.V0 != 0u)
                    {
                        // A nonzero halfword at offset 50 of the B-1448 record is a 1-based index
                        // into a table of 52-byte entries whose base is the word at C+5260.
                        c.V0 = a.ReadU16(c.V0 + 50);
                        if (c.V0 == 0u)
                        {
                            c.V1 = 0u;
                        }
                        else
                        {
                            {
                                c.V1 = 0u;
                                // Index i-1 is multiplied by 52 with shifts and adds, ((2a + a) <<
                                // 2 + a) << 2 = 52a. Example: a stored 3 gives a = 2 and an offset
                                // of 104 from the table base. Values of a above 32767 leave V1 at
                                // 0 instead of a table address.
                                c.V0 = (uint)(c.V0 - 1);
                                c.A0 = c.V0 & 65535u;
                                c.A1 = 32767u;
                                c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = (uint)(c.A0 << 1);
                                }
                                else
                                {
                                    {
                                        c.V0 = (uint)(c.A0 << 1);
                                        c.V0 = (uint)(c.V0 + c.A0);
                                        c.V1 = 2148139008u;
                                        c.V1 = a.ReadU32(c.V1 + 5260);
                                        c.V0 = (uint)(c.V0 << 2);
                                        c.V0 = (uint)(c.V0 + c.A0);
                                        c.V0 = (uint)(c.V0 << 2);
                                        c.V1 = (uint)(c.V1 + c.V0);
                                    }
                                }

                                // The entry's halfword at offset 34 is a second 1-based index into
                                // the same table, resolved the same way; a zero there stops the
                                // work, otherwise the word at offset 8 of the second entry is
                                // compared with 15.
                                c.V0 = a.ReadU16(c.V1 + 34);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)(c.V0 - 1);
                                }
                                else
                                {
                                    {
                                        c.V0 = (uint)(c.V0 - 1);
                                        c.A0 = c.V0 & 65535u;
                                        c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = (uint)(c.A0 << 1);
                                        }
                                        else
                                        {
                                            {
                                                c.V0 = (uint)(c.A0 << 1);
                                                c.V0 = (uint)(c.V0 + c.A0);
                                                c.V1 = 2148139008u;
                                                c.V1 = a.ReadU32(c.V1 + 5260);
                                                c.V0 = (uint)(c.V0 << 2);
                                                c.V0 = (uint)(c.V0 + c.A0);
                                                c.V0 = (uint)(c.V0 << 2);
                                                c.V1 = (uint)(c.V1 + c.V0);
                                                goto __L8;
                                            }
                                        }

                                        c.V1 = 0u;
                                        __L8:
                                        c.V1 = a.ReadU32(c.V1 + 8);
                                        c.V0 = 15u;
                                        if (c.V1 != c.V0)
                                        {
                                            c.A0 = 0u;
                                        }
                                        else
                                        {
                                            {
                                                // For type 15: bit 512 of B-1940 is set, the result
                                                // of func_80055B9C(0, 0, 0) is stored at B-1892, and
                                                // the triple at B-1400..B-1392 is copied to
                                                // B-1440..B-1432.
                                                c.A0 = 0u;
                                                c.V1 = 2148270080u;
                                                c.V1 = (uint)(c.V1 - 1940);
                                                c.V0 = a.ReadU32(c.V1);
                                                c.A1 = 0u;
                                                c.A2 = 0u;
                                                c.V0 = c.V0 | 512u;
                                                a.WriteU32(c.V1, c.V0);
                                                c.RA = 2147797396u;
                                                func_80055B9C(c, m);
                                                c.V1 = 2148270080u;
                                                c.V1 = a.ReadU32(c.V1 - 1400);
                                                c.A0 = 2148270080u;
                                                c.A0 = a.ReadU32(c.A0 - 1396);
                                                c.A1 = 2148270080u;
                                                c.A1 = a.ReadU32(c.A1 - 1392);
                                                c.T0 = 2148270080u;
                                                c.T0 = a.ReadU32(c.T0 - 1920);
                                                // T1 = 45875 scales by 45875/65536, about 0.7, with
                                                // the same bits 16-47 step; B-1920, B-1916 and
                                                // B-1912 are each scaled in place. Example: 100000 ×
                                                // 45875 = 4587500000, and dividing by 65536
                                                // truncates to 69999.
                                                c.T1 = 45875u;
                                                c.At = 2148270080u;
                                                a.WriteU32(c.At - 1892, c.V0);
                                                c.At = 2148270080u;
                                                a.WriteU32(c.At - 1440, c.V1);
                                                c.At = 2148270080u;
                                                a.WriteU32(c.At - 1436, c.A0);
                                                c.At = 2148270080u;
                                                a.WriteU32(c.At - 1432, c.A1);
                                                long result = (long)((int)c.T0) *
                                                    (long)((int)c.T1);
                                                c.LO = (uint)result;
                                                c.HI = (uint)(result >> 32);
                                                c.T4 = c.LO;
                                                c.T5 = c.HI;
                                                c.T4 = c.T4 >> 16;
                                                c.T5 = c.T5 << 16;
                                                c.V0 = (uint)(c.T4 + c.T5);
                                                c.T0 = 2148270080u;
                                                c.T0 = a.ReadU32(c.T0 - 1916);
                                                c.At = 2148270080u;
                                                a.WriteU32(c.At - 1920, c.V0);
                                                long result2 = (long)((int)c.T0) *
                                                    (long)((int)c.T1);
                                                c.LO = (uint)result2;
                                                c.HI = (uint)(result2 >> 32);
                                                c.T4 = c.LO;
                                                c.T5 = c.HI;
                                                c.T4 = c.T4 >> 16;
                                                c.T5 = c.T5 << 16;
                                                c.V0 = (uint)(c.T4 + c.T5);
                                                c.T0 = 2148270080u;
                                                c.T0 = a.ReadU32(c.T0 - 1912);
                                                c.At = 2148270080u;
                                                a.WriteU32(c.At - 1916, c.V0);
                                                long result3 = (long)((int)c.T0) *
                                                    (long)((int)c.T1);
                                                c.LO = (uint)result3;
                                                c.HI = (uint)(result3 >> 32);
                                                c.T4 = c.LO;
                                                c.T5 = c.HI;
                                                c.T4 = c.T4 >> 16;
                                                c.T5 = c.T5 << 16;
                                                c.V0 = (uint)(c.T4 + c.T5);
                                                c.At = 2148270080u;
                                                a.WriteU32(c.At - 1912, c.V0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The only exit: RA and S0-S3 are reloaded from the frame and the 40 bytes released,
            // so every path returns the caller's saved registers unchanged.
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
