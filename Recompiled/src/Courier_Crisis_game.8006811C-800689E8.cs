/*
 * Drives a state record reached through the word at offset 3992 of the object passed in A0, and
 * fills 568-byte records that hang off that object. func_8006811C reads a bit mask from
 * func_80062C10 on each call and moves the halfword at record offset 4 within 0 to 14. It also
 * steps the words at record offsets 12 to 36, and on some paths writes 2 into the object's first
 * word. When record offsets 4 and 8 differ, it stores 0x80068624 at object offset 4008;
 * func_80068624 later copies offset 4 into offset 8. func_8006868C with func_80068730, and
 * func_80068804 and func_80068864 with func_80068960, write computed values into those 568-byte
 * records, while func_800687BC blocks until func_80062C10 returns zero and follows most actions
 * taken on a mask bit.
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
        /// S3 holds the object, S1 the record read from object offset 3992, and S0 the mask
        /// returned by func_80062C10. The mask is taken once at entry, so every bit test below
        /// works on the same snapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006811C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 40u;
            a.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A0;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S1 = a.ReadU32(c.S3 + 3992u);
            c.RA = 0x80068144u;
            func_80062C10(c, m);
            c.S2 = a.ReadU32(c.S1 + 16u);
            c.S0 = c.V0;
            c.V0 = 1u;
            // func_8006C4E8 is asked about the block at record offset 32 with 0xB4 only when word
            // 16 is 1 and word 20 is 0. If it returns 1 and word 36 is also 1, 2 goes into the
            // object's first word and word 16 stays set. If it returns 1 and word 36 is not 1,
            // func_8006C574(0) runs and word 16 is cleared.
            if (c.S2 == c.V0)
            {
                c.V0 = a.ReadU32(c.S1 + 20u);
                if (c.V0 != 0u)
                {
                    c.A0 = c.S1 + 32u;
                }
                else
                {
                    c.A0 = c.S1 + 32u;
                    c.A1 = 0xB4u;
                    c.RA = 0x80068170u;
                    func_8006C4E8(c, m);
                    c.V1 = c.V0;
                    if (c.V1 == c.S2)
                    {
                        c.V0 = a.ReadU32(c.S1 + 36u);
                        if (c.V0 != c.V1)
                        {
                            c.V0 = 2u;
                        }
                        else
                        {
                            c.V0 = 2u;
                            // Jumping here skips the clearing below, so word 16 keeps its value of
                            // 1.
                            a.WriteU32(c.S3, c.V0);
                            goto L_80068130;
                        }
                        c.A0 = 0u;
                        c.RA = 0x8006819Cu;
                        func_8006C574(c, m);
                        a.WriteU32(c.S1 + 16u, 0u);
                    }
                }
            }
        L_80068130:
            c.A0 = c.S0;
            c.RA = 0x800681A8u;
            // func_8006A558 receives the whole mask before any single bit is tested.
            func_8006A558(c, m);
            // Bit 8 is tested first and bit 4 only when bit 8 is clear, so with both set only the
            // bit 8 branch runs.
            c.V0 = c.S0 & 8u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S0 & 4u;
            }
            else
            {
                c.V0 = c.S0 & 4u;
                // Word 12 latches bits 8 and 4. Each of their paths sets it to 1, and while it is
                // nonzero both bits end the call at once. It goes back to 0 only at the end of the
                // cascade, when bits 0x10, 0x20, 0x1E00000, 1 and 0x2000000 are all clear and bit
                // 0x8000000 took no action.
                c.V0 = a.ReadU32(c.S1 + 12u);
                if (c.V0 != 0u)
                {
                    goto L_8006851C;
                }
                c.A0 = 0u;
                c.RA = 0x800681CCu;
                func_8006C574(c, m);
                // With word 16 at 0, bit 8 adds 1 to the halfword at offset 4 and bit 4 subtracts
                // 1. Wrapping into 0..14 happens later, at L_8006851C.
                c.A0 = a.ReadU32(c.S1 + 16u);
                if (c.A0 != 0u)
                {
                    c.V1 = 1u;
                }
                else
                {
                    c.V1 = 1u;
                    c.V0 = a.ReadU16(c.S1 + 4u);
                    c.V0 = c.V0 + 1u;
                    goto L_800681E0;
                }
                // With word 16 nonzero and word 20 at 1, bit 8 raises word 24 by one but caps it
                // at 2. From 2 the sum is 3, which fails the < 3 test and is written back as 2.
                c.V0 = a.ReadU32(c.S1 + 20u);
                if (c.V0 == c.V1)
                {
                    c.V0 = a.ReadU32(c.S1 + 24u);
                    c.V0 = c.V0 + 1u;
                    a.WriteU32(c.S1 + 24u, c.V0);
                    c.V0 = (int)c.V0 < 3 ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2u;
                        goto L_80068500;
                    }
                    c.V0 = 2u;
                    a.WriteU32(c.S1 + 24u, c.V0);
                    goto L_80068500;
                }
                // A word 16 value other than 0 or 1 only sets the latch. With word 16 at 1 and
                // word 20 not 1, word 36 at 1 writes 2 into the object's first word; otherwise
                // func_8006C574(0) runs and word 16 is cleared.
                if (c.A0 != c.V1)
                {
                    c.V0 = 1u;
                    goto L_80068518;
                }
                c.V0 = 1u;
                c.V0 = a.ReadU32(c.S1 + 36u);
                if (c.V0 == c.V1)
                {
                    c.V0 = 2u;
                    goto L_80068360;
                }
                c.V0 = 2u;
                goto L_80068368;
            }
            // Bit 4 mirrors bit 8 with the direction reversed. The tests for bit 0x10 and beyond
            // are reached only when both bits are clear.
            if (c.V0 == 0u)
            {
                c.V0 = c.S0 & 0x10u;
                goto L_80068410;
            }
            c.V0 = c.S0 & 0x10u;
            c.V0 = a.ReadU32(c.S1 + 12u);
            if (c.V0 != 0u)
            {
                goto L_8006851C;
            }
            c.A0 = 0u;
            c.RA = 0x8006825Cu;
            func_8006C574(c, m);
            c.A0 = a.ReadU32(c.S1 + 16u);
            if (c.A0 != 0u)
            {
                c.V1 = 1u;
                goto L_80068474;
            }
            c.V1 = 1u;
            c.V0 = a.ReadU16(c.S1 + 4u);
            // The halfword is read unsigned, so 0 minus 1 is stored as 0xFFFF and is later read
            // back signed as -1.
            c.V0 = c.V0 - 1u;
        L_800681E0:
            a.WriteU16(c.S1 + 4u, (ushort)c.V0);
        L_80068500:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.RA = 0x80068284u;
            // Blocks until func_80062C10 returns zero, so the next call only acts on bits that
            // were set again after the mask emptied.
            func_800687BC(c, m);
            c.V0 = 1u;
            goto L_80068518;
        L_80068474:
            c.V0 = a.ReadU32(c.S1 + 20u);
            if (c.V0 == c.V1)
            {
                c.V0 = a.ReadU32(c.S1 + 24u);
                c.V0 = c.V0 - 1u;
                // Counterpart of the cap above: word 24 drops by one, and a negative result is
                // replaced by 0, which keeps it within 0..2.
                if ((int)c.V0 >= 0)
                {
                    a.WriteU32(c.S1 + 24u, c.V0);
                    goto L_80068500;
                }
                a.WriteU32(c.S1 + 24u, c.V0);
                a.WriteU32(c.S1 + 24u, 0u);
                goto L_80068500;
            }
            if (c.A0 != c.V1)
            {
                c.V0 = 1u;
                goto L_80068518;
            }
            c.V0 = 1u;
            c.V0 = a.ReadU32(c.S1 + 36u);
            if (c.V0 != c.V1)
            {
                c.V0 = 2u;
                goto L_80068368;
            }
            c.V0 = 2u;
        L_80068360:
            a.WriteU32(c.S3, c.V0);
            goto L_80068370;
        L_80068368:
            c.A0 = 0u;
            c.RA = 0x800682E0u;
            func_8006C574(c, m);
            a.WriteU32(c.S1 + 16u, 0u);
        L_80068370:
            c.V0 = 1u;
        L_80068518:
            a.WriteU32(c.S1 + 12u, c.V0);
            goto L_8006851C;
        L_80068410:
            if (c.V0 != 0u)
            {
                c.V0 = c.S0 & 0x20u;
            }
            else
            {
                c.V0 = c.S0 & 0x20u;
                if (c.V0 != 0u)
                {
                    c.V0 = 0x1E00000u;
                }
                else
                {
                    c.V0 = 0x1E00000u;
                    c.V0 = c.S0 & c.V0;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x8000000u;
                    }
                    else
                    {
                        c.V0 = 0x8000000u;
                        c.V0 = c.S0 & c.V0;
                        // Bit 0x8000000 while word 16 is 0 is handled like bit 1. While word 16 is
                        // nonzero, bit 1 still takes priority, and only without bit 1 does
                        // L_80068354 act on 0x8000000.
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.S0 & 0x1u;
                        }
                        else
                        {
                            c.V0 = c.S0 & 0x1u;
                            c.V0 = a.ReadU32(c.S1 + 16u);
                            if (c.V0 == 0u)
                            {
                                c.V0 = c.S0 & 0x1u;
                                goto L_80068330;
                            }
                            c.V0 = c.S0 & 0x1u;
                        }
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0x8000000u;
                            goto L_80068354;
                        }
                        c.V0 = 0x8000000u;
                    // Bit 1 path: calls func_8006C574(1), writes 2 into the object's first word,
                    // then waits for the mask to clear.
                    L_80068330:
                        c.A0 = 1u;
                        c.RA = 0x80068338u;
                        func_8006C574(c, m);
                        c.V0 = 2u;
                    L_8006833C:
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        a.WriteU32(c.S3, c.V0);
                    L_80068340:
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.RA = 0x80068348u;
                        func_800687BC(c, m);
                        goto L_8006851C;
                    L_80068354:
                        c.V0 = c.S0 & c.V0;
                        if (c.V0 == 0u)
                        {
                            c.V0 = 1u;
                        }
                        else
                        {
                            c.V0 = 1u;
                            c.V1 = a.ReadU32(c.S1 + 16u);
                            // Bit 0x8000000 acts only when word 16 is 1: it calls func_8006C574(0)
                            // and clears words 16 and 20. Any other value of word 16 passes
                            // control on to the 0x2000000 test.
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 0x2000000u;
                                goto L_80067934;
                            }
                            c.V0 = 0x2000000u;
                            c.A0 = 0u;
                            c.RA = 0x80068374u;
                            func_8006C574(c, m);
                            a.WriteU32(c.S1 + 16u, 0u);
                            a.WriteU32(c.S1 + 20u, 0u);
                            goto L_80068340;
                        }
                        c.V0 = 0x2000000u;
                    L_80067934:
                        c.V0 = c.S0 & c.V0;
                        if (c.V0 != 0u)
                        {
                            // Bit 0x2000000 with word 16 at 0 calls func_8006C574(1), sets words
                            // 16, 20 and 24 to 1, and sets word 28 to 7.
                            c.V0 = a.ReadU32(c.S1 + 16u);
                            if (c.V0 != 0u)
                            {
                                c.V1 = 1u;
                            }
                            else
                            {
                                c.V1 = 1u;
                                c.A0 = 1u;
                                c.RA = 0x800683A8u;
                                func_8006C574(c, m);
                                c.V0 = 1u;
                                a.WriteU32(c.S1 + 16u, c.V0);
                                a.WriteU32(c.S1 + 20u, c.V0);
                                a.WriteU32(c.S1 + 24u, c.V0);
                                c.V0 = 7u;
                                a.WriteU32(c.S1 + 28u, c.V0);
                                goto L_80068340;
                            }
                            c.V0 = a.ReadU32(c.S1 + 20u);
                            // With word 16 nonzero and word 20 at 1, the outcome depends on word
                            // 24. A value of 2 writes 2 into the object's first word; 0 runs the
                            // comparison below; any other value calls func_8006C574(1) and clears
                            // word 16. Every one of these outcomes also clears word 20.
                            if (c.V0 != c.V1)
                            {
                                c.V0 = 2u;
                            }
                            else
                            {
                                c.V0 = 2u;
                                c.S0 = a.ReadU32(c.S1 + 24u);
                                if (c.S0 == c.V0)
                                {
                                    c.A0 = 1u;
                                    c.RA = 0x800683ECu;
                                    func_8006C574(c, m);
                                    a.WriteU32(c.S3, c.S0);
                                }
                                else
                                {
                                    if (c.S0 == 0u)
                                    {
                                        // func_8006C028 maps the byte at record offset 8 to an
                                        // index, which is compared with the byte at 0x800AD1B0
                                        // (0x800B0000 - 0x2E50). When they are equal,
                                        // func_8006C574(2) runs and word 28 is set to 6, with no
                                        // stored value changed.
                                        c.A0 = a.ReadU8(c.S1 + 8u);
                                        c.RA = 0x80068408u;
                                        func_8006C028(c, m);
                                        c.V1 = 0x800B0000u;
                                        c.V1 = a.ReadU8(c.V1 - 0x2E50u);
                                        c.V0 = c.V0 & 0xFFu;
                                        if (c.V1 != c.V0)
                                        {
                                            c.V0 = c.V1 << 2;
                                        }
                                        else
                                        {
                                            c.V0 = c.V1 << 2;
                                            c.A0 = 2u;
                                            c.RA = 2147910692u;
                                            func_8006C574(c, m);
                                            c.V0 = 6u;
                                            a.WriteU32(c.S1 + 28u, c.V0);
                                            goto L_80066A10;
                                        }
                                        // V1 is multiplied by 76 through shifts and adds: 5V1,
                                        // 20V1, 19V1, 76V1. For index 3 that gives 228, so the
                                        // halfword is read at 0x80098A52 + 228, where 0x80098A52
                                        // is 0x800A0000 - 0x75AE.
                                        c.V0 = c.V0 + c.V1;
                                        c.V0 = c.V0 << 2;
                                        c.V0 = c.V0 - c.V1;
                                        c.V0 = c.V0 << 2;
                                        c.At = 0x800A0000u;
                                        c.At = c.At + c.V0;
                                        c.V0 = a.ReadU16(c.At - 0x75AEu);
                                        c.S0 = 0x800B0000u;
                                        // S0 becomes the word at 0x800AD1B4 plus the stored
                                        // index's table entry. It is then compared, as a signed
                                        // value, with the new index's entry.
                                        c.S0 = a.ReadU32(c.S0 - 0x2E4Cu);
                                        c.A0 = a.ReadU8(c.S1 + 8u);
                                        c.S0 = c.S0 + c.V0;
                                        c.RA = 0x80068460u;
                                        func_8006C028(c, m);
                                        c.V0 = c.V0 & 0xFFu;
                                        c.V1 = c.V0 << 2;
                                        c.V1 = c.V1 + c.V0;
                                        c.V1 = c.V1 << 2;
                                        c.V1 = c.V1 - c.V0;
                                        c.V1 = c.V1 << 2;
                                        c.At = 0x800A0000u;
                                        c.At = c.At + c.V1;
                                        c.V0 = a.ReadU16(c.At - 0x75AEu);
                                        c.S0 = (int)c.S0 < (int)c.V0 ? 1u : 0u;
                                        // When the sum is smaller, a func_8006C008 result other
                                        // than 4 calls func_8006C574(2) and sets word 28 to 5. A
                                        // result of 4, or a sum that is not smaller, goes on to
                                        // the replacement below.
                                        if (c.S0 != 0u)
                                        {
                                            c.RA = 0x8006849Cu;
                                            func_8006C008(c, m);
                                            c.V1 = 4u;
                                            if (c.V0 != c.V1)
                                            {
                                                c.A0 = 2u;
                                                c.RA = 0x800684B0u;
                                                func_8006C574(c, m);
                                                c.V0 = 5u;
                                                a.WriteU32(c.S1 + 28u, c.V0);
                                                goto L_80066A10;
                                            }
                                        }
                                        c.A0 = 1u;
                                        c.RA = 0x800684C4u;
                                        func_8006C574(c, m);
                                        c.S0 = 4u;
                                        c.RA = 0x800684CCu;
                                        func_8006C008(c, m);
                                        // The word at 0x800AD1B4 becomes itself plus the old
                                        // index's entry minus the new index's entry, unless
                                        // func_8006C008 returns 4. For example, 500 with an old
                                        // entry of 120 and a new entry of 300 becomes 320.
                                        if (c.V0 != c.S0)
                                        {
                                            c.A0 = a.ReadU8(c.S1 + 8u);
                                            c.RA = 0x800684E0u;
                                            func_8006C028(c, m);
                                            c.A0 = 0x800B0000u;
                                            c.A0 = a.ReadU8(c.A0 - 0x2E50u);
                                            c.A2 = 0x800B0000u;
                                            c.A2 = c.A2 - 0x2E4Cu;
                                            c.V0 = c.V0 & 0xFFu;
                                            c.V1 = c.A0 << 2;
                                            c.V1 = c.V1 + c.A0;
                                            c.V1 = c.V1 << 2;
                                            c.V1 = c.V1 - c.A0;
                                            c.V1 = c.V1 << 2;
                                            c.At = 0x800A0000u;
                                            c.At = c.At + c.V1;
                                            c.A1 = a.ReadU16(c.At - 0x75AEu);
                                            c.A0 = a.ReadU32(c.A2);
                                            c.V1 = c.V0 << 2;
                                            c.V1 = c.V1 + c.V0;
                                            c.V1 = c.V1 << 2;
                                            c.V1 = c.V1 - c.V0;
                                            c.V1 = c.V1 << 2;
                                            c.At = 0x800A0000u;
                                            c.At = c.At + c.V1;
                                            c.V0 = a.ReadU16(c.At - 0x75AEu);
                                            c.A0 = c.A0 + c.A1;
                                            c.A0 = c.A0 - c.V0;
                                            a.WriteU32(c.A2, c.A0);
                                        }
                                        // Whether or not that word changed, the new index goes
                                        // into the byte at 0x800AD1B0, 1 into the word at
                                        // 0x800AD1AC, 4 into word 28 and 1 into word 36.
                                        c.A0 = a.ReadU8(c.S1 + 8u);
                                        c.RA = 0x80068550u;
                                        func_8006C028(c, m);
                                        c.At = 0x800B0000u;
                                        a.WriteU8(c.At - 0x2E50u, (byte)c.V0);
                                        c.V0 = 1u;
                                        c.At = 0x800B0000u;
                                        a.WriteU32(c.At - 0x2E54u, c.V0);
                                        a.WriteU32(c.S1 + 28u, c.S0);
                                        a.WriteU32(c.S1 + 36u, c.V0);
                                    L_80066A10:
                                        c.A0 = c.S1 + 32u;
                                        c.RA = 0x80068574u;
                                        func_8006C4AC(c, m);
                                        a.WriteU32(c.S1 + 20u, 0u);
                                        goto L_80068340;
                                    }
                                    c.A0 = 1u;
                                    c.RA = 0x80068584u;
                                    func_8006C574(c, m);
                                    a.WriteU32(c.S1 + 16u, 0u);
                                }
                                a.WriteU32(c.S1 + 20u, 0u);
                                goto L_80068340;
                            }
                            c.V0 = a.ReadU32(c.S1 + 36u);
                            // When word 20 is not 1, word 36 at 1 writes 2 into the object's first
                            // word. Otherwise func_8006C574(0) runs and word 16 is cleared.
                            if (c.V0 == c.V1)
                            {
                                c.V0 = 2u;
                                goto L_8006833C;
                            }
                            c.V0 = 2u;
                            c.A0 = 0u;
                            c.RA = 0x800685A8u;
                            func_8006C574(c, m);
                            a.WriteU32(c.S1 + 16u, 0u);
                            goto L_80068340;
                        }
                        // Latch reset, reached only when the cascade found no bit to act on.
                        a.WriteU32(c.S1 + 12u, 0u);
                    }
                }
            }
        L_8006851C:
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 4u);
            c.V0 = (int)c.V1 < 15 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                a.WriteU16(c.S1 + 4u, (ushort)0);
            }
            else if ((int)c.V1 >= 0)
            {
                c.V0 = 14u;
            }
            else
            {
                c.V0 = 14u;
                a.WriteU16(c.S1 + 4u, (ushort)c.V0);
            }
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 4u);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 8u);
            // When offset 4 and offset 8 differ, 0x80068624 (0x80070000 - 0x79DC) is stored at
            // object offset 4008. Because func_80068624 sets offset 8 equal to offset 4, this test
            // stops firing once that routine has run.
            if (c.V1 != c.V0)
            {
                c.V0 = 0x80070000u;
                c.V0 = c.V0 - 0x79DCu;
                a.WriteU32(c.S3 + 4008u, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Returns at once without touching registers or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006861C(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Maps the byte at record offset 4 through func_8006C020 and passes the result as A2 to
        /// func_80067030. The other arguments are the object in A0, the word at GP+420 in A1, 0x54
        /// in A3, and 1 in the stack slot at SP+16. func_80067030 does its work only when A3 or A2
        /// differs from the pair it saved on its previous call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80068624(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 40u;
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = a.ReadU32(c.S1 + 3992u);
            c.A0 = a.ReadU8(c.S0 + 4u);
            c.RA = 0x8006864Cu;
            func_8006C020(c, m);
            c.A1 = a.ReadU32(c.GP + 420u);
            c.A0 = c.S1;
            c.V1 = 1u;
            c.A2 = c.V0;
            c.A3 = 0x54u;
            a.WriteU32(c.SP + 16u, c.V1);
            c.RA = 0x80068668u;
            func_80067030(c, m);
            // Copying offset 4 into offset 8 afterwards marks the index as applied, which ends the
            // mismatch that func_8006811C checks for.
            c.V0 = a.ReadU16(c.S0 + 4u);
            a.WriteU16(c.S0 + 8u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Fills four 568-byte records, at object offsets 600, 1168, 1736 and 2304, with three
        /// words each. The first word is fixed (0x3B0000, 0, 0xFFC90000 and 0xFF8F0000, giving
        /// upper halves of 59, 0, -55 and -113). The second is func_80068730 of a record halfword:
        /// offset 4 feeds the record at 600, 6 the one at 2304, 8 the one at 1168, and 10 the one
        /// at 1736. The third word is always 0x720000 (114 in the upper half).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006868C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            c.S2 = a.ReadU32(c.S0 + 3992u);
            c.V0 = 0x3B0000u;
            a.WriteU32(c.S0 + 600u, c.V0);
            c.A0 = a.ReadU16(c.S2 + 4u);
            c.S1 = 0x720000u;
            c.RA = 0x800686BCu;
            func_80068730(c, m);
            a.WriteU32(c.S0 + 604u, c.V0);
            c.V0 = 0xFF8F0000u;
            a.WriteU32(c.S0 + 608u, c.S1);
            a.WriteU32(c.S0 + 2304u, c.V0);
            c.A0 = a.ReadU16(c.S2 + 6u);
            c.RA = 0x800686D8u;
            func_80068730(c, m);
            a.WriteU32(c.S0 + 2308u, c.V0);
            a.WriteU32(c.S0 + 2312u, c.S1);
            a.WriteU32(c.S0 + 1168u, 0u);
            c.A0 = a.ReadU16(c.S2 + 8u);
            c.RA = 0x800686F0u;
            func_80068730(c, m);
            a.WriteU32(c.S0 + 1172u, c.V0);
            c.V0 = 0xFFC90000u;
            a.WriteU32(c.S0 + 1176u, c.S1);
            a.WriteU32(c.S0 + 1736u, c.V0);
            c.A0 = a.ReadU16(c.S2 + 10u);
            c.RA = 0x8006870Cu;
            func_80068730(c, m);
            a.WriteU32(c.S0 + 1740u, c.V0);
            a.WriteU32(c.S0 + 1744u, c.S1);
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Maps the low 16 bits of A0 to 153 - ((A0 * 100 / 255) * 103 / 100), clamps the result to
        /// at least 50, and returns it shifted left by 16 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80068730(CpuContext c, IMemory m)
        {
            c.V1 = 0x80800000u;
            c.V1 = c.V1 | 0x8081u;
            c.A0 = c.A0 & 0xFFFFu;
            // The shifts build 100 * A0 in steps: 3A0, 24A0, 25A0, then 100A0.
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            // Multiplying by 0x80808081, keeping the high word, adding the original value back and
            // shifting right by 7 divides by 255 without a divide. The input is at most 6553500,
            // so it is never negative and needs no sign correction.
            long a = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.V1 = 0x67u;
            c.A1 = c.HI;
            c.V0 = c.A1 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            // Scales the quotient by 103. The high word of a multiply by 0x51EB851F, shifted right
            // by 5 and minus the sign bit, then divides by 100, rounding toward zero.
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = c.LO;
            c.V1 = 0x51EB0000u;
            c.V1 = c.V1 | 0x851Fu;
            long product2 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A1 = c.HI;
            c.V1 = (uint)((int)c.A1 >> 5);
            c.V1 = c.V1 - c.V0;
            c.V0 = 0x99u;
            // Example: A0 = 128 gives 12800 / 255 = 50, then 50 * 103 / 100 = 51, then 153 - 51 =
            // 102, returned as 0x660000. A0 = 255 gives 153 - 103 = 50 (0x320000), and A0 = 0
            // gives 0x990000.
            c.V1 = c.V0 - c.V1;
            c.V0 = (int)c.V1 < 154 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V1 = 0x99u;
            }
            else
            {
                // Inputs above 255 fall below the floor: 300 gives 117, then 120, then 33, which
                // is raised to 50.
                c.V0 = (int)c.V1 < 50 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V1 = 0x32u;
                }
            }
            c.V0 = c.V1 << 16;
        }

        /// <summary>
        /// Calls func_80062C10 until it returns 0, servicing interrupts on each pass, with no limit
        /// on the number of passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800687BC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x800687CCu;
                func_80062C10(c, m);
            }
            while (c.V0 != 0u);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Returns 1 in V0 when func_80062C10 returns nonzero and 0 otherwise, using an unsigned
        /// comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SsGetMute(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 0x800687F4u;
            func_80062C10(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u < c.V0 ? 1u : 0u;
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Calls func_80068960 for slots 0 to 4 of the array at A0, giving slot n the value A1 + n
        /// truncated to 16 bits. For A1 = 10, the slots receive 10 to 14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80068804(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A1;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 0u;
            a.WriteU32(c.SP + 28u, c.RA);
            c.A2 = c.S2 + c.S0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S1;
                c.A1 = c.S0 & 0xFFFFu;
                c.A2 = c.A2 & 0xFFFFu;
                c.RA = 0x80068838u;
                func_80068960(c, m);
                c.S0 = c.S0 + 1u;
                c.V0 = c.S0 < 5u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A2 = c.S2 + c.S0;
            }
            c.A2 = c.S2 + c.S0;
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// For each slot 0 to 4, the slot is left alone when A2 is 1 and the word at address A1
        /// equals the slot number. Otherwise the code picks slot + 26, slot + 16 or slot + 6 and
        /// passes it to func_80068960. The word at A1 is reread on every pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80068864(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 40u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            a.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A2;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 0u;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 1u;
            a.WriteU32(c.SP + 36u, c.RA);
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S3);
                if (c.V0 != c.S0 || c.S4 != c.S2)
                {
                    c.A0 = (uint)(short)a.ReadU16(c.S1 + 12u);
                    c.A1 = c.S0;
                    c.RA = 0x800688B8u;
                    // func_8006C0C4 receives the signed halfword at A0 offset 12 and the slot
                    // number. A result of 0xFFFFFFFF selects slot + 26, for example 28 for slot 2.
                    func_8006C0C4(c, m);
                    c.V1 = 0xFFFFFFFFu;
                    if (c.V0 != c.V1)
                    {
                        c.A0 = c.S1;
                    }
                    else
                    {
                        c.A0 = c.S1;
                        c.A1 = c.S0 & 0xFFFFu;
                        c.A2 = c.S0 + 0x1Au;
                        goto L_800968E4;
                    }
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 12u);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 + c.S0;
                    c.V1 = c.V1 << 3;
                    // Otherwise the word at 0x800AD1BC + (h * 5 + slot) * 8 is read, where h is
                    // that halfword. For h = 1 and slot 3, the offset is 64.
                    c.At = 0x800B0000u;
                    c.At = c.At + c.V1;
                    c.V0 = a.ReadU32(c.At - 0x2E44u);
                    // If that word is 1 and func_8006C008, called with the array in A0 and the
                    // slot in A1, returns 0, the value is slot + 16. Every other case gives slot +
                    // 6.
                    if (c.V0 != c.S2)
                    {
                        c.A1 = c.S0 & 0xFFFFu;
                    }
                    else
                    {
                        c.A1 = c.S0 & 0xFFFFu;
                        c.RA = 0x80068908u;
                        func_8006C008(c, m);
                        if (c.V0 != 0u)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            c.A1 = c.S0 & 0xFFFFu;
                            c.A2 = c.S0 + 0x10u;
                            goto L_800968E4;
                        }
                        c.A1 = c.S0 & 0xFFFFu;
                    }
                    c.A2 = c.S0 + 6u;
                L_800968E4:
                    c.A2 = c.A2 & 0xFFFFu;
                    c.RA = 0x8006892Cu;
                    func_80068960(c, m);
                }
                c.S0 = c.S0 + 1u;
                c.V0 = c.S0 < 5u ? 1u : 0u;
            }
            while (c.V0 != 0u);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Locates record A1 of the 568-byte array at A0. It stores the low 16 bits of A2 at offset
        /// 80 and 0 at offset 86, then passes A2 to func_80058AE0. That result and A2 go to
        /// func_80073D20, and finally (A2 &amp; 0x7F) &lt;&lt; 8 is written at offset 82.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80068960(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A2;
            c.A1 = c.A1 & 0xFFFFu;
            // The shifts compute 568 * A1 in steps: 9A1, 72A1, 71A1, then 568A1. Record 2
            // therefore starts 1136 bytes in.
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.A1;
            c.V0 = c.V0 << 3;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0 + c.V0;
            c.A0 = 0u;
            c.V0 = c.S0;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.V0 & 0xFFFFu;
            c.A1 = c.S2;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU16(c.S1 + 86u, (ushort)0u);
            a.WriteU16(c.S1 + 80u, (ushort)c.V0);
            c.RA = 0x800689B0u;
            func_80058AE0(c, m);
            c.A0 = 0u;
            c.A1 = c.V0 & 0xFFFFu;
            c.A2 = c.S2;
            c.RA = 0x800689C0u;
            func_80073D20(c, m);
            // Example: A2 = 28 stores 0x1C00 at offset 82. Bits of A2 above 0x7F never reach this
            // halfword.
            c.S0 = c.S0 & 0x7Fu;
            c.S0 = c.S0 << 8;
            a.WriteU16(c.S1 + 82u, (ushort)c.S0);
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// For the five 568-byte records starting at A0, writes 0xF0600000 to offset 36 and sets
        /// bit 0x4000 in the halfword at offset 84, keeping its other bits. It then calls
        /// func_80066C14 with the original A0 and A1 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800689E8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A1 = 0u;
            c.A2 = 0xF0600000u;
            c.V1 = c.A0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.V1 + 84u);
                c.A1 = c.A1 + 1u;
                a.WriteU32(c.V1 + 36u, c.A2);
                c.V0 = c.V0 | 0x4000u;
                a.WriteU16(c.V1 + 84u, (ushort)c.V0);
                c.V0 = c.A1 < 5u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.V1 + 568u;
            }
            c.V1 = c.V1 + 568u;
            c.A1 = 0u;
            c.RA = 0x80068A24u;
            func_80066C14(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
