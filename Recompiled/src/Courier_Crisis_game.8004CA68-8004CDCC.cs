/*
 * Advances one object's motion on each call and collects the map elements that lie near it.
 * func_8004CDCC clamps the horizontal length of a three-word velocity held in globals. It can also
 * damp that velocity, then adds velocity times a global multiplier to the position stored just
 * below it, and calls func_8004CA68 with the object base. func_8004CA68 boxes four points, widens
 * the box by 3, and appends each 52-byte element from two index-linked chains that may overlap the
 * box to a pointer array counted at GP+1232. All values pass through CpuContext registers and
 * PSMemory, so arguments go in A0–A3 and results come back in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Recompiled;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Expects A0 to be an object base whose word at +352 points to four short pairs at +4/+8,
        /// +12/+16, +20/+24 and +28/+32. S0–S6 and RA are saved in a 48-byte frame and restored
        /// before returning, so callers keep those registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004CA68(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            c.SP = c.SP - 48u;
            p.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            p.WriteU32(c.SP + 44u, c.RA);
            p.WriteU32(c.SP + 40u, c.S6);
            p.WriteU32(c.SP + 36u, c.S5);
            p.WriteU32(c.SP + 32u, c.S4);
            p.WriteU32(c.SP + 28u, c.S3);
            p.WriteU32(c.SP + 24u, c.S2);
            p.WriteU32(c.SP + 20u, c.S1);
            // Resets the candidate count before anything is gathered, so the pointers appended
            // below start at index 0 of the array at 0x80100000+11764.
            p.WriteU32(c.GP + 1232u, 0u);
            c.A0 = 0u;
            c.RA = 0x8004CA9Cu;
            // Called with A0 = 0; nothing it returns is read afterwards.
            func_8004D6BC(c, m);
            c.A0 = c.S0;
            c.A1 = 8u;
            c.A2 = 20u;
            c.RA = 0x8004CAACu;
            // Receives the object (kept in S0), 8 and 20, and runs before the point block is read
            // through +352.
            func_80053194(c, m);
            c.V0 = p.ReadU32(c.S0 + 352u);
            // Point 0 seeds both extremes: S3/S1 hold the min/max of the first coordinate and
            // S4/S2 the min/max of the second, each sign-extended from 16 bits.
            c.S1 = (uint)(short)(p.ReadU16(c.V0 + 4u));
            c.S2 = (uint)(short)(p.ReadU16(c.V0 + 8u));
            c.A1 = 1u;
            c.A0 = c.V0 + 12u;
            c.S3 = c.S1;
            c.S4 = c.S2;
            // Visits points 1 to 3: A1 counts up from 1 and the loop breaks when it reaches 4,
            // while A0 steps 8 bytes through +12, +20 and +28. Example: first coordinates 10, -5,
            // 40, 7 leave S3 = -5 and S1 = 40.
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = (uint)(short)(p.ReadU16(c.A0));
                c.V0 = ((int)c.V1<(int)c.S3) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = ((int)c.S1<(int)c.V1) ? 1u : 0u;
                }
                else
                {
                    c.V0 = ((int)c.S1<(int)c.V1) ? 1u : 0u;
                    c.S3 = c.V1;
                }
                if (c.V0 != 0u)
                {
                    c.S1 = c.V1;
                }
                c.V1 = (uint)(short)(p.ReadU16(c.A0 + 4u));
                c.V0 = ((int)c.V1<(int)c.S4) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = ((int)c.S2<(int)c.V1) ? 1u : 0u;
                }
                else
                {
                    c.V0 = ((int)c.S2<(int)c.V1) ? 1u : 0u;
                    c.S4 = c.V1;
                }
                if (c.V0 != 0u)
                {
                    c.S2 = c.V1;
                }
                c.A1 = c.A1+1;
                c.V0 = ((int)c.A1<4) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A0 = c.A0+8;
            } while ( true );
            c.A0 = c.A0+8;
            // Widens the box by 3 on every side, so elements within 3 units of an edge still count
            // as overlapping; the example range -5..40 becomes -8..43.
            c.S3 = c.S3-3;
            c.S1 = c.S1+3;
            c.S4 = c.S4-3;
            c.S2 = c.S2+3;
            c.S6 = 1u;
            // Walks list heads from the halfword table at 0x80100000+5208, two bytes per head. S6
            // starts at 1, is never 0, and the check below leaves the loop when S6 reaches 3, so
            // only heads 1 and 2 are walked.
            do
            {
                Interrupts.Poll(c, m);
                if (c.S6 != 0u)
                {
                    c.V0 = 3u;
                }
                else
                {
                    c.V0 = 3u;
                    c.S6 = 1u;
                }
                if (c.S6 == c.V0)
                {
                    c.V0 = c.S6<<1;
                    break;
                }
                c.V0 = c.S6<<1;
                c.At = 0x80100000u;
                c.At = c.At+c.V0;
                c.S5 = p.ReadU16(c.At + 5208u);
                c.V0 = 65535u;
                // Follows one chain: each element stores the index of the next one at +48, and
                // 65535 ends the chain.
                do
                {
                    Interrupts.Poll(c, m);
                    if (c.S5 == c.V0)
                    {
                        c.A0 = c.S5&65535u;
                        break;
                    }
                    c.A0 = c.S5&65535u;
                    c.V0 = 32767u;
                    c.V0 = (c.V0<c.A0) ? 1u : 0u;
                    // An index above 32767 gives a null element. Otherwise the address is the
                    // table base read from 0x80100000+5260 plus index*52, built as ((i*3)<<2 +
                    // i)<<2. Example: index 5 gives 15, 60, 65, then 260.
                    if (c.V0 != 0u)
                    {
                        c.S0 = 0u;
                    }
                    else
                    {
                        c.S0 = 0u;
                        c.V0 = c.A0<<1;
                        c.V0 = c.V0+c.A0;
                        c.V1 = 0x80100000u;
                        c.V1 = p.ReadU32(c.V1 + 5260u);
                        c.V0 = c.V0<<2;
                        c.V0 = c.V0+c.A0;
                        c.V0 = c.V0<<2;
                        c.S0 = c.V1+c.V0;
                    }
                    // The next index is fetched before any test, so every continue below moves on
                    // to the following element.
                    c.S5 = p.ReadU16(c.S0 + 48u);
                    if (c.S0 == 0u)
                    {
                        c.V1 = 928u;
                        break;
                    }
                    c.V1 = 928u;
                    c.V0 = p.ReadU16(c.S0 + 2u);
                    c.V0 = c.V0&4095u;
                    // Elements whose type field (low 12 bits of the halfword at +2) equals 928 are
                    // skipped.
                    if (c.V0 == c.V1)
                    {
                        c.V0 = 65535u;
                        continue;
                    }
                    c.V0 = 65535u;
                    // Also skips the elements currently referenced by the global pointers at
                    // 0x80110000-1596 and 0x80120000-28568.
                    c.V0 = 0x80110000u;
                    c.V0 = p.ReadU32(c.V0 - 1596u);
                    if (c.S0 == c.V0)
                    {
                        c.V0 = 65535u;
                        continue;
                    }
                    c.V0 = 65535u;
                    c.V0 = 0x80120000u;
                    c.V0 = p.ReadU32(c.V0 - 28568u);
                    if (c.S0 == c.V0)
                    {
                        c.V0 = 65535u;
                        continue;
                    }
                    c.V0 = 65535u;
                    // First of four side tests. An element is dropped only when all four corner
                    // values at +4, +12, +20 and +28 are below the widened minimum; a single
                    // corner at or above it lets the element through. Example: with a minimum of
                    // -8, corners -20, -15, -9 and -30 are dropped, but -20, -15, -8 and -30 pass.
                    // V1 = S0+4 anchors the later tests.
                    c.V0 = (uint)(short)(p.ReadU16(c.S0 + 4u));
                    c.V0 = ((int)c.V0<(int)c.S3) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V1 = c.S0+4u;
                    }
                    else
                    {
                        c.V1 = c.S0+4u;
                        c.V0 = (uint)(short)(p.ReadU16(c.S0 + 12u));
                        c.V0 = ((int)c.V0<(int)c.S3) ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = (uint)(short)(p.ReadU16(c.S0 + 28u));
                            c.V0 = ((int)c.V0<(int)c.S3) ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = (uint)(short)(p.ReadU16(c.S0 + 20u));
                                c.V0 = ((int)c.V0<(int)c.S3) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 65535u;
                                    continue;
                                }
                                c.V0 = 65535u;
                            }
                        }
                    }
                    // Drops the element when every first coordinate is above the widened maximum.
                    c.V0 = (uint)(short)(p.ReadU16(c.V1));
                    c.V0 = ((int)c.S1<(int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)(short)(p.ReadU16(c.V1 + 8u));
                        c.V0 = ((int)c.S1<(int)c.V0) ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = (uint)(short)(p.ReadU16(c.V1 + 24u));
                            c.V0 = ((int)c.S1<(int)c.V0) ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = (uint)(short)(p.ReadU16(c.V1 + 16u));
                                c.V0 = ((int)c.S1<(int)c.V0) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 65535u;
                                    continue;
                                }
                                c.V0 = 65535u;
                            }
                        }
                    }
                    // Second coordinates at +8, +16, +32 and +24 are tested the same way, first
                    // against the widened minimum.
                    c.V0 = (uint)(short)(p.ReadU16(c.V1 + 4u));
                    c.V0 = ((int)c.V0<(int)c.S4) ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)(short)(p.ReadU16(c.V1 + 12u));
                        c.V0 = ((int)c.V0<(int)c.S4) ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = (uint)(short)(p.ReadU16(c.V1 + 28u));
                            c.V0 = ((int)c.V0<(int)c.S4) ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = (uint)(short)(p.ReadU16(c.V1 + 20u));
                                c.V0 = ((int)c.V0<(int)c.S4) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 65535u;
                                    continue;
                                }
                                c.V0 = 65535u;
                            }
                        }
                    }
                    // Last side: drops the element when all four second coordinates exceed the
                    // widened maximum.
                    c.V0 = (uint)(short)(p.ReadU16(c.V1 + 4u));
                    c.V0 = ((int)c.S2<(int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)(short)(p.ReadU16(c.V1 + 12u));
                        c.V0 = ((int)c.S2<(int)c.V0) ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = (uint)(short)(p.ReadU16(c.V1 + 28u));
                            c.V0 = ((int)c.S2<(int)c.V0) ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = (uint)(short)(p.ReadU16(c.V1 + 20u));
                                c.V0 = ((int)c.S2<(int)c.V0) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 65535u;
                                    continue;
                                }
                                c.V0 = 65535u;
                            }
                        }
                    }
                    // When the word at GP+292 is nonzero, every element that survives the tests is
                    // accepted. Otherwise a type-1032 element is added only if func_8006BBF4
                    // returns 4; that call still has the element index in A0. Other types are
                    // accepted directly.
                    c.V0 = p.ReadU32(c.GP + 292u);
                    if (c.V0 != 0u)
                    {
                        c.V1 = 1032u;
                    }
                    else
                    {
                        c.V1 = 1032u;
                        c.V0 = p.ReadU16(c.S0 + 2u);
                        c.V0 = c.V0&4095u;
                        if (c.V0 == c.V1)
                        {
                            c.RA = 0x8004CD48u;
                            func_8006BBF4(c, m);
                            c.V1 = 4u;
                            if (c.V0 != c.V1)
                            {
                                c.V0 = 65535u;
                                continue;
                            }
                            c.V0 = 65535u;
                        }
                    }
                    // Stores the element pointer at slot count of the word array at
                    // 0x80100000+11764 and bumps the count. With count 3 the pointer lands at
                    // +11776 and the count becomes 4.
                    c.V1 = p.ReadU32(c.GP + 1232u);
                    c.V0 = c.V1+1;
                    c.V1 = c.V1<<2;
                    p.WriteU32(c.GP + 1232u, c.V0);
                    c.At = 0x80100000u;
                    c.At = c.At+c.V1;
                    p.WriteU32(c.At + 11764u, c.S0);
                    c.V0 = 65535u;
                } while ( true );
                c.S6 = c.S6+1;
                c.V0 = ((int)c.S6<4) ? 1u : 0u;
            } while (c.V0 != 0u);
            // Once both chains are done, passes the widened box to func_8004D50C as A0 = min
            // first, A1 = max first, A2 = min second, A3 = max second.
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.A2 = c.S4;
            c.A3 = c.S2;
            c.RA = 0x8004CDA0u;
            func_8004D50C(c, m);
            // Restores the registers saved in the prologue and releases the 48-byte frame.
            c.RA = p.ReadU32(c.SP + 44u);
            c.S6 = p.ReadU32(c.SP + 40u);
            c.S5 = p.ReadU32(c.SP + 36u);
            c.S4 = p.ReadU32(c.SP + 32u);
            c.S3 = p.ReadU32(c.SP + 28u);
            c.S2 = p.ReadU32(c.SP + 24u);
            c.S1 = p.ReadU32(c.SP + 20u);
            c.S0 = p.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }


        /// <summary>
        /// Uses a 904-byte frame with a buffer at SP+16, six 76-byte records from SP+120 to SP+575,
        /// a word at SP+576 and six 40-byte slots from SP+648; only S0, S1 and RA are saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004CDCC(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            c.SP = c.SP - 904u;
            p.WriteU32(c.SP + 888u, c.S0);
            // S0 addresses the velocity at 0x80120000-28892, with components at +0, +4 and +8; the
            // position it feeds sits in the three words just below.
            c.S0 = 0x80120000u;
            c.S0 = c.S0 - 28892u;
            p.WriteU32(c.SP + 896u, c.RA);
            p.WriteU32(c.SP + 892u, c.S1);
            // The horizontal length comes from components 0 and 2, each shifted right by 10,
            // squared and summed, then passed to SquareRoot12. Component 1 is left out of the
            // length but is still scaled below.
            c.V0 = p.ReadU32(c.S0);
            c.V0 = (uint)(((int)c.V0)>>10);
            long MULT_RESULT_0 = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = unchecked((uint)MULT_RESULT_0);
            c.HI = unchecked((uint)(MULT_RESULT_0 >> 32));
            c.V0 = p.ReadU32(c.S0 + 8u);
            c.V1 = c.LO;
            c.V0 = (uint)(((int)c.V0)>>10);
            long MULT_RESULT_1 = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = unchecked((uint)MULT_RESULT_1);
            c.HI = unchecked((uint)(MULT_RESULT_1 >> 32));
            c.A3 = c.LO;
            c.A0 = c.V1+c.A3;
            c.RA = 0x8004CE14u;
            SquareRoot12(c, m);
            // The root is shifted left by 4 and compared with 655360, and only a larger value
            // triggers scaling. A value above 10<<16 has an upper half of at least 10, so the
            // divide-by-zero and overflow Break paths cannot be taken here.
            c.V1 = c.V0<<4;
            c.A0 = 655360u;
            c.V0 = ((int)c.A0<(int)c.V1) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V1 = (uint)(((int)c.V1)>>16);
            }
            else
            {
                // Scale factor = 655360 / (value>>16). Example: value 0x140000 gives a divisor of
                // 20 and a factor of 32768.
                c.V1 = (uint)(((int)c.V1)>>16);
                c.T0 = 0x80120000u;
                c.T0 = p.ReadU32(c.T0 - 28892u);
                if (c.V1 != 0u)
                {
                    if ((c.A0 == 0x80000000 && c.V1 == 0xFFFFFFFF))
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = unchecked((uint)((int)c.A0 / (int)c.V1));
                        c.HI = unchecked((uint)((int)c.A0 % (int)c.V1));
                    }
                }
                if (c.V1 == 0u) { Bios.Break(c, m); }
                c.At = 0xFFFFFFFFu;
                if (c.V1 != c.At)
                {
                    c.At = 0x80000000u;
                }
                else
                {
                    c.At = 0x80000000u;
                    if (c.A0 == c.At) { Bios.Break(c, m); }
                }
                c.V1 = c.LO;
                // Each component becomes (component*factor)>>16, taken from the middle 32 bits of
                // the 64-bit product. With factor 32768, a component of 4000 becomes 2000, which
                // halves the vector.
                long MULT_RESULT_2 = (long)((int)c.V1) * (long)((int)c.T0);
                c.LO = unchecked((uint)MULT_RESULT_2);
                c.HI = unchecked((uint)(MULT_RESULT_2 >> 32));
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4>>16;
                c.T5 = c.T5<<16;
                c.V0 = c.T4+c.T5;
                p.WriteU32(c.S0, c.V0);
                c.T0 = 0x80120000u;
                c.T0 = p.ReadU32(c.T0 - 28888u);
                long MULT_RESULT_3 = (long)((int)c.V1) * (long)((int)c.T0);
                c.LO = unchecked((uint)MULT_RESULT_3);
                c.HI = unchecked((uint)(MULT_RESULT_3 >> 32));
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4>>16;
                c.T5 = c.T5<<16;
                c.V0 = c.T4+c.T5;
                c.T0 = 0x80120000u;
                c.T0 = p.ReadU32(c.T0 - 28884u);
                c.At = 0x80120000u;
                p.WriteU32(c.At - 28888u, c.V0);
                long MULT_RESULT_4 = (long)((int)c.V1) * (long)((int)c.T0);
                c.LO = unchecked((uint)MULT_RESULT_4);
                c.HI = unchecked((uint)(MULT_RESULT_4 >> 32));
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4>>16;
                c.T5 = c.T5<<16;
                c.V0 = c.T4+c.T5;
                p.WriteU32(c.S0 + 8u, c.V0);
            }
            // Bit 512 of the word at 0x80120000-28912 is set or cleared at the end of this method,
            // so this block acts on the previous call's result; it is also skipped when the word
            // at 0x80120000-28380 equals 1.
            c.V0 = 0x80120000u;
            c.V0 = p.ReadU32(c.V0 - 28912u);
            c.V0 = c.V0&512u;
            if (c.V0 != 0u)
            {
                c.V1 = 0x80120000u;
                c.V1 = p.ReadU32(c.V1 - 28380u);
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.A1 = c.S0+480u;
                    c.A2 = 65536u;
                    c.RA = 0x8004CF08u;
                    // Called with the velocity address, velocity+480 and 65536; the velocity is
                    // re-read afterwards.
                    func_80052D64(c, m);
                    c.V0 = p.ReadU32(c.S0);
                    c.V1 = 0x80120000u;
                    c.V1 = p.ReadU32(c.V1 - 28884u);
                    c.A0 = 65536u;
                    c.A0 = c.A0|65535u;
                    // Adds |component 0| and |component 2| and zeroes both when the sum is at most
                    // 131071 (0x1FFFF); component 1 is untouched. Example: 70000 and -60000 sum to
                    // 130000, so both are cleared.
                    if (((int)c.V0<0))
                    {
                        c.V0 = (uint)(0 - c.V0);
                    }
                    if (((int)c.V1<0))
                    {
                        c.V1 = (uint)(0 - c.V1);
                    }
                    c.V0 = c.V0+c.V1;
                    c.A0 = ((int)c.A0<(int)c.V0) ? 1u : 0u;
                    if (c.A0 == 0u)
                    {
                        p.WriteU32(c.S0, 0u);
                        c.At = 0x80120000u;
                        p.WriteU32(c.At - 28884u, 0u);
                    }
                }
            }
            // Position += velocity * multiplier, where the multiplier is the word at
            // 0x80100000+6484. Only the low 32 bits of each product are kept, and the results go
            // to 0x80120000-28904, -28900 and -28896.
            c.V0 = 0x80120000u;
            c.V0 = p.ReadU32(c.V0 - 28892u);
            c.V1 = 0x80100000u;
            c.V1 = p.ReadU32(c.V1 + 6484u);
            long MULT_RESULT_5 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = unchecked((uint)MULT_RESULT_5);
            c.HI = unchecked((uint)(MULT_RESULT_5 >> 32));
            c.V0 = 0x80120000u;
            c.V0 = p.ReadU32(c.V0 - 28888u);
            c.T1 = c.LO;
            long MULT_RESULT_6 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = unchecked((uint)MULT_RESULT_6);
            c.HI = unchecked((uint)(MULT_RESULT_6 >> 32));
            c.V0 = 0x80120000u;
            c.V0 = p.ReadU32(c.V0 - 28884u);
            c.A2 = c.LO;
            long MULT_RESULT_7 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = unchecked((uint)MULT_RESULT_7);
            c.HI = unchecked((uint)(MULT_RESULT_7 >> 32));
            c.S0 = 0x80120000u;
            c.S0 = c.S0 - 28904u;
            c.V0 = p.ReadU32(c.S0);
            c.V1 = 0x80120000u;
            c.V1 = p.ReadU32(c.V1 - 28900u);
            c.A1 = 0x80120000u;
            c.A1 = p.ReadU32(c.A1 - 28896u);
            c.V0 = c.V0+c.T1;
            c.V1 = c.V1+c.A2;
            p.WriteU32(c.S0, c.V0);
            c.At = 0x80120000u;
            p.WriteU32(c.At - 28900u, c.V1);
            c.A3 = c.LO;
            c.A1 = c.A1+c.A3;
            c.At = 0x80120000u;
            p.WriteU32(c.At - 28896u, c.A1);
            c.A0 = c.SP + 16u;
            c.RA = 0x8004CFE0u;
            // Fills the local buffer at SP+16, which is later handed to func_8004E65C.
            func_8004C1B8(c, m);
            c.A0 = c.S0-16;
            c.RA = 0x8004CFE8u;
            // A0 = 0x80120000-28920, the object base 16 bytes below the position; func_8004CA68
            // rebuilds the candidate list through that object's +352 pointer.
            func_8004CA68(c, m);
            c.A0 = 5u;
            c.V1 = c.SP + 500u;
            c.V0 = c.SP + 848u;
            // Links six 76-byte records to six 40-byte slots. A0 runs from 5 down to 0, so the
            // records at SP+500, 424, 348, 272, 196 and 120 receive pointers to SP+848, 808, 768,
            // 728, 688 and 648 in that order.
            do
            {
                Interrupts.Poll(c, m);
                p.WriteU32(c.V1, c.V0);
                c.V1 = c.V1-76;
                c.A0 = c.A0-1;
                if (((int)c.A0<0))
                {
                    break;
                }
                c.V0 = c.V0-40;
            } while ( true );
            c.V0 = c.V0-40;
            // Stores 0x7FFFFFFF, the largest signed 32-bit value, in the word at 0x80120000-28376
            // before func_80050C4C runs.
            c.V0 = 0x7FFF0000u;
            c.V0 = c.V0|65535u;
            c.A2 = 0x80120000u;
            // func_80050C4C receives A0 = the pointer at 0x80120000-28568 plus 4, A1 = the first
            // record at SP+120, and A2 = the sign-extended halfword at 0x80120000-28424. The
            // element behind that pointer is the same one func_8004CA68 leaves out of its list.
            c.A2 = (uint)(short)(p.ReadU16(c.A2 - 28424u));
            c.A0 = 0x80120000u;
            c.A0 = p.ReadU32(c.A0 - 28568u);
            c.S0 = c.SP + 120u;
            c.A1 = c.S0;
            c.S1 = 0x80120000u;
            c.S1 = c.S1 - 28376u;
            p.WriteU32(c.S1, c.V0);
            c.A0 = c.A0+4;
            c.RA = 0x8004D03Cu;
            func_80050C4C(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = 0u;
            c.A2 = c.S0;
            // S0 becomes the object base again (S1-544 = 0x80120000-28920) and is stored at
            // SP+576, just past the six records.
            c.S0 = c.S1-544;
            p.WriteU32(c.SP + 576u, c.S0);
            c.RA = 0x8004D054u;
            func_8004E65C(c, m);
            c.V1 = 12u;
            // A result of 12 backs the step out. The position loses velocity times the multiplier,
            // recomputed from the current values, and velocity components 0 and 2 are zeroed while
            // component 1 is kept.
            if (c.V0 == c.V1)
            {
                c.V0 = p.ReadU32(c.S1 - 516u);
                c.V1 = 0x80100000u;
                c.V1 = p.ReadU32(c.V1 + 6484u);
                long MULT_RESULT_8 = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = unchecked((uint)MULT_RESULT_8);
                c.HI = unchecked((uint)(MULT_RESULT_8 >> 32));
                c.V0 = p.ReadU32(c.S1 - 512u);
                c.A1 = c.LO;
                long MULT_RESULT_9 = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = unchecked((uint)MULT_RESULT_9);
                c.HI = unchecked((uint)(MULT_RESULT_9 >> 32));
                c.A0 = p.ReadU32(c.S1 - 508u);
                c.A2 = c.LO;
                c.V0 = p.ReadU32(c.S1 - 528u);
                long MULT_RESULT_10 = (long)((int)c.A0) * (long)((int)c.V1);
                c.LO = unchecked((uint)MULT_RESULT_10);
                c.HI = unchecked((uint)(MULT_RESULT_10 >> 32));
                c.V1 = p.ReadU32(c.S1 - 524u);
                c.A0 = p.ReadU32(c.S1 - 520u);
                p.WriteU32(c.S1 - 516u, 0u);
                p.WriteU32(c.S1 - 508u, 0u);
                c.V0 = c.V0-c.A1;
                p.WriteU32(c.S1 - 528u, c.V0);
                c.V1 = c.V1-c.A2;
                p.WriteU32(c.S1 - 524u, c.V1);
                c.A3 = c.LO;
                c.A0 = c.A0-c.A3;
                p.WriteU32(c.S1 - 520u, c.A0);
            }
            c.A1 = 0x80100000u;
            c.A1 = c.A1 + 6172u;
            c.A2 = 0x80100000u;
            c.A2 = c.A2 + 6156u;
            c.A0 = c.S0;
            c.RA = 0x8004D0E0u;
            // func_800534DC gets the object base and the addresses 0x80100000+6172 and +6156; only
            // the low 16 bits of its result are tested.
            func_800534DC(c, m);
            c.V0 = c.V0&65535u;
            // A zero result clears bit 512 of the flag word at S1-536 using mask 0xFFFFFDFF, which
            // turns off the damping block on the next call. A nonzero result sets the bit and caps
            // position component 1 at the word at S1-488 when that word is smaller. Example: limit
            // 500 turns 800 into 500, while 300 stays.
            if (c.V0 == 0u)
            {
                c.V1 = 4294966783u;
                c.V0 = p.ReadU32(c.S1 - 536u);
                c.V0 = c.V0&c.V1;
                p.WriteU32(c.S1 - 536u, c.V0);
            }
            else
            {
                c.V1 = 4294966783u;
                c.V0 = p.ReadU32(c.S1 - 536u);
                c.V1 = p.ReadU32(c.S1 - 524u);
                c.A0 = p.ReadU32(c.S1 - 488u);
                c.V0 = c.V0|512u;
                c.V1 = ((int)c.A0<(int)c.V1) ? 1u : 0u;
                if (c.V1 == 0u)
                {
                    p.WriteU32(c.S1 - 536u, c.V0);
                }
                else
                {
                    p.WriteU32(c.S1 - 536u, c.V0);
                    p.WriteU32(c.S1 - 524u, c.A0);
                }
            }
            // Restores S0, S1 and RA and releases the 904-byte frame.
            c.RA = p.ReadU32(c.SP + 896u);
            c.S1 = p.ReadU32(c.SP + 892u);
            c.S0 = p.ReadU32(c.SP + 888u);
            c.SP = c.SP + 904u;
        }
    }
}
