/*
 * Helpers over one object record, reached through c.A0, whose byte at +36 selects one of four
 * cases, 0 to 3, in nearly every routine; any other value yields 0 or leaves memory untouched.
 * Results come back in c.V0. Words at +8/+12 and +16/+20/+24/+28 are zeroed or filled in pairs,
 * +64/+72 are rounded by adding 0x8000 and shifting right by 16, and +88 holds flag bits.
 * func_8003E7A4 reads the current value through func_8003E218, then refills the +16..+28 pairs
 * from halfword tables based at 0x80090000 and updates flags and the saved values at +44 and +48.
 * func_8003E91C zeroes those words and sets flag 16, which func_8003E7A4 later clears when its
 * c.A1 is nonzero.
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
        /// Returns a signed word chosen by the mode byte: mode 0 gives -[+12], 1 gives -[+8], 2
        /// gives [+12], 3 gives [+8], and any other mode gives 0. If bit 4 of the flags at +88 is
        /// set, the mode is not read and the result is 0x40000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E218(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = a.ReadU32(c.A0 + 88);
            // Only bit value 4 is tested; all other flag bits are ignored here.
            c.V0 &= 4;
            if (c.V0 == 0)
            {
                c.A1 = 0;
            }
            else
            {
                c.A1 = 0;
                c.V0 = 0x40000;
                return;
            }
            // The byte is read unsigned, so the signed "< 2" tests below only pass for 0 and 1.
            c.V1 = a.ReadU8(c.A0 + 36);
            c.V0 = 1;
            if ((uint)c.V1 == c.V0)
            {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.V1 == 0)
                    {
                        c.V0 = c.A1;
                    }
                    else
                    {
                        c.V0 = c.A1;
                        return;
                    }
                }
                else
                {
                    c.V0 = 2;
                    if ((uint)c.V1 == c.V0)
                    {
                        c.V0 = 3;
                        goto L_loc_8003E278;
                    }
                    c.V0 = 3;
                    if ((uint)c.V1 == c.V0)
                    {
                        c.V0 = c.A1;
                        goto L_loc_8003E288;
                    }
                    c.V0 = c.A1;
                    return;
                }
                c.V0 = a.ReadU32(c.A0 + 12);
                // Negation is a 32-bit wrap: for example [+12] = 5 gives 0xFFFFFFFB, which is -5.
                c.A1 = 0u - c.V0;
                goto L_loc_8003E290;
            }
            c.V0 = a.ReadU32(c.A0 + 8);
            c.A1 = 0u - c.V0;
            goto L_loc_8003E290;
        // Modes 2 and 3 return the stored word unchanged, while modes 0 and 1 reach the shared
        // tail with the negated value.
        L_loc_8003E278:
            c.A1 = a.ReadU32(c.A0 + 12);
            c.V0 = c.A1;
            return;
        L_loc_8003E288:
            c.A1 = a.ReadU32(c.A0 + 8);
        L_loc_8003E290:
            c.V0 = c.A1;
        }

        /// <summary>
        /// Returns the sum of one pair of words chosen by the mode byte: mode 0 gives
        /// -([+20]+[+28]), 1 gives -([+16]+[+24]), 2 gives [+20]+[+28], 3 gives [+16]+[+24], and
        /// other modes give 0. Modes 0 and 2 use the same words as mode 2 of func_8003E218's +12,
        /// and 1 and 3 match its +8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E2B0(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.A1 = a.ReadU8(c.A0 + 36);
            c.V0 = 1;
            if ((uint)c.A1 == c.V0)
            {
                c.V1 = 0;
            }
            else
            {
                c.V1 = 0;
                c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.A1 != 0)
                    {
                        goto L_loc_8003E344;
                    }
                }
                else
                {
                    c.V0 = 2;
                    if ((uint)c.A1 == c.V0)
                    {
                        c.V0 = 3;
                        goto L_loc_8003E334;
                    }
                    c.V0 = 3;
                    if ((uint)c.A1 != c.V0)
                    {
                        goto L_loc_8003E344;
                    }
                    goto L_loc_8003E33C;
                }
                c.V0 = a.ReadU32(c.A0 + 20);
                c.V1 = a.ReadU32(c.A0 + 28);
                c.V0 += c.V1;
                goto L_loc_8003E330;
            }
            c.V0 = a.ReadU32(c.A0 + 16);
            c.V1 = a.ReadU32(c.A0 + 24);
            c.V0 += c.V1;
        L_loc_8003E330:
            c.V1 = 0u - c.V0;
            goto L_loc_8003E344;
        L_loc_8003E334:
            c.V1 = a.ReadU32(c.A0 + 20);
            c.V0 = a.ReadU32(c.A0 + 28);
            c.V1 += c.V0;
            goto L_loc_8003E344;
        L_loc_8003E33C:
            c.V1 = a.ReadU32(c.A0 + 16);
            c.V0 = a.ReadU32(c.A0 + 24);
            c.V1 += c.V0;
        L_loc_8003E344:
            c.V0 = c.V1;
        }

        /// <summary>
        /// Reads one word from a table of 4-byte entries at 0x80097594, indexed by the halfword at
        /// +92 minus 1153.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E348(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = a.ReadU16(c.A0 + 92);
            c.V0 -= 1153;
            // Shifting left 16 and then arithmetically right 14 sign-extends the low 16 bits and
            // multiplies by 4. For example, halfword 1155 gives index 2 and byte offset 8, so the
            // read is at 0x8009759C. Halfword 1152 gives -4 and reads at 0x80097590.
            c.V0 <<= 16;
            c.V0 = (uint)((int)c.V0 >> 14);
            c.At = 0x80090000u;
            c.At += c.V0;
            c.V0 = a.ReadU32(c.At + 30100);
        }

        /// <summary>
        /// Compares a signed halfword in the record pointed to by [+116] with edges in the record
        /// at c.A1. Modes 0 and 1 return ptrField - A1[+32 or +28], and -1 when A1[+26 or +22] &lt;
        /// ptrField. Modes 2 and 3 return A1[+32 or +28] - ptrField, and -1 when ptrField &lt;
        /// A1[+26 or +22]. Modes 0 and 2 use ptr+8, modes 1 and 3 use ptr+4, and other modes return
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E370(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V1 = a.ReadU8(c.A0 + 36);
            // c.A0 is overwritten with the pointer, so every later A0-relative read here targets
            // that second record, not the object.
            c.A0 = a.ReadU32(c.A0 + 116);
            c.V0 = 1;
            if ((uint)c.V1 == c.V0)
            {
                c.A2 = 0;
            }
            else
            {
                c.A2 = 0;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.V1 != 0)
                    {
                        goto L_loc_8003E43C;
                    }
                }
                else
                {
                    c.V0 = 2;
                    if ((uint)c.V1 == c.V0)
                    {
                        c.V0 = 3;
                        goto L_loc_8003E3E0;
                    }
                    c.V0 = 3;
                    if ((uint)c.V1 != c.V0)
                    {
                        goto L_loc_8003E43C;
                    }
                    goto L_loc_8003E424;
                }
                c.A0 = (uint)(short)a.ReadU16(c.A0 + 8);
                c.V1 = (uint)(short)a.ReadU16(c.A1 + 32);
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 26);
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.A2 = c.A0 - c.V1;
                    goto L_loc_8003E43C;
                }
                c.A2 = c.A0 - c.V1;
                // The difference computed just above is discarded; -1 is the result whenever the
                // edge test passes. Example for mode 1: ptr+4 = 100, A1+22 = 90 gives -1. With
                // A1+22 = 120 and A1+28 = 80 it gives 20.
                c.A2 = 0xFFFFFFFF;
                goto L_loc_8003E43C;
            }
            c.A0 = (uint)(short)a.ReadU16(c.A0 + 4);
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 28);
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 22);
            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A2 = c.A0 - c.V1;
                goto L_loc_8003E43C;
            }
            c.A2 = c.A0 - c.V1;
            c.A2 = 0xFFFFFFFF;
            goto L_loc_8003E43C;
        L_loc_8003E3E0:
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 32);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 8);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 26);
            c.A2 = c.V0 - c.V1;
            goto L_loc_8003E434;
        L_loc_8003E424:
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 28);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 4);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 22);
            c.A2 = c.V0 - c.V1;
        L_loc_8003E434:
            c.V1 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
            if (c.V1 != 0)
            {
                c.A2 = 0xFFFFFFFF;
            }
        L_loc_8003E43C:
            c.V0 = c.A2;
        }

        /// <summary>
        /// Same mode scheme and -1 result as func_8003E370, but it reads the pointer's halfwords at
        /// +24 (modes 0 and 2) and +20 (modes 1 and 3) instead of +8 and +4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E440(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V1 = a.ReadU8(c.A0 + 36);
            c.A0 = a.ReadU32(c.A0 + 116);
            c.V0 = 1;
            if ((uint)c.V1 == c.V0)
            {
                c.A2 = 0;
            }
            else
            {
                c.A2 = 0;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.V1 != 0)
                    {
                        goto L_loc_8003E504;
                    }
                }
                else
                {
                    c.V0 = 2;
                    if ((uint)c.V1 == c.V0)
                    {
                        c.V0 = 3;
                        goto L_loc_8003E4A8;
                    }
                    c.V0 = 3;
                    if ((uint)c.V1 != c.V0)
                    {
                        goto L_loc_8003E504;
                    }
                    goto L_loc_8003E4EC;
                }
                c.A0 = (uint)(short)a.ReadU16(c.A0 + 24);
                c.V1 = (uint)(short)a.ReadU16(c.A1 + 32);
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 26);
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.A2 = c.A0 - c.V1;
                    goto L_loc_8003E504;
                }
                c.A2 = c.A0 - c.V1;
                c.A2 = 0xFFFFFFFF;
                goto L_loc_8003E504;
            }
            c.A0 = (uint)(short)a.ReadU16(c.A0 + 20);
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 28);
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 22);
            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A2 = c.A0 - c.V1;
                goto L_loc_8003E504;
            }
            c.A2 = c.A0 - c.V1;
            c.A2 = 0xFFFFFFFF;
            goto L_loc_8003E504;
        L_loc_8003E4A8:
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 32);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 24);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 26);
            c.A2 = c.V0 - c.V1;
            goto L_loc_8003E4FC;
        L_loc_8003E4EC:
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 28);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 20);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 22);
            c.A2 = c.V0 - c.V1;
        L_loc_8003E4FC:
            c.V1 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
            if (c.V1 != 0)
            {
                c.A2 = 0xFFFFFFFF;
            }
        L_loc_8003E504:
            c.V0 = c.A2;
        }

        /// <summary>
        /// Returns the distance between a rounded 16.16 position and an edge halfword of c.A1. Mode
        /// 0 gives round([+72]) - A1[+32], 1 gives round([+64]) - A1[+28], 2 gives A1[+32] -
        /// round([+72]), 3 gives A1[+28] - round([+64]), and other modes give 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E510(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V1 = a.ReadU8(c.A0 + 36);
            c.V0 = 1;
            if ((uint)c.V1 == c.V0)
            {
                c.A2 = 0;
            }
            else
            {
                c.A2 = 0;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.V1 != 0)
                    {
                        goto L_loc_8003E5A8;
                    }
                }
                else
                {
                    c.V0 = 2;
                    if ((uint)c.V1 == c.V0)
                    {
                        goto L_loc_8003E588;
                    }
                    c.V0 = 3;
                    if ((uint)c.V1 == c.V0)
                    {
                        c.V1 = 0x8000;
                        goto L_loc_8003E57C;
                    }
                    c.V1 = 0x8000;
                    goto L_loc_8003E5A8;
                }
                c.V0 = a.ReadU32(c.A0 + 72);
                c.A0 = (uint)(short)a.ReadU16(c.A1 + 32);
                c.V1 = 0x8000;
                goto L_loc_8003E574;
            }
            c.V0 = a.ReadU32(c.A0 + 64);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 28);
            c.V1 = 0x8000;
        L_loc_8003E574:
            c.V0 += c.V1;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 - c.A0;
            goto L_loc_8003E5A8;
        L_loc_8003E588:
            c.V0 = a.ReadU32(c.A0 + 72);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 32);
            c.V1 = 0x8000;
            goto L_loc_8003E5A0;
        L_loc_8003E57C:
            c.V0 = a.ReadU32(c.A0 + 64);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 28);
        L_loc_8003E5A0:
            c.V0 += c.V1;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.A0 - c.V0;
        L_loc_8003E5A8:
            c.V0 = c.A2;
        }

        /// <summary>
        /// Like func_8003E510, but the position is advanced by c.A2 steps first: mode 0 uses [+72]
        /// + [+12]*A2, mode 1 uses [+64] + [+8]*A2, and the result is rounded and subtracted from
        /// or by the same A1 edges. Only the low 32 bits of the product are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E5B4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V1 = a.ReadU8(c.A0 + 36);
            c.V0 = 1;
            long mult;
            if ((uint)c.V1 == c.V0)
            {
                c.A3 = 0;
            }
            else
            {
                c.A3 = 0;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.V1 != 0)
                    {
                        goto L_loc_8003E690;
                    }
                }
                else
                {
                    c.V0 = 2;
                    if ((uint)c.V1 == c.V0)
                    {
                        goto L_loc_8003E670;
                    }
                    c.V0 = 3;
                    if ((uint)c.V1 == c.V0)
                    {
                        c.V1 = 0x8000;
                        goto L_loc_8003E664;
                    }
                    c.V1 = 0x8000;
                    goto L_loc_8003E690;
                }
                c.V0 = a.ReadU32(c.A0 + 12);
                // The product is placed in LO/HI the way a MIPS mult does; only LO is read later.
                mult = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
                c.V0 = a.ReadU32(c.A0 + 72);
                c.A0 = (uint)(short)a.ReadU16(c.A1 + 32);
                c.V1 = 0x8000;
                goto L_loc_8003E65C;
            }
            c.V0 = a.ReadU32(c.A0 + 8);
            mult = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
            c.V0 = a.ReadU32(c.A0 + 64);
            c.V1 = 0x8000;
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 28);
        L_loc_8003E65C:
            c.T0 = c.LO;
            c.V0 += c.T0;
            c.V0 += c.V1;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A3 = c.V0 - c.A0;
            goto L_loc_8003E690;
        L_loc_8003E670:
            c.V0 = a.ReadU32(c.A0 + 12);
            mult = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
            c.V0 = a.ReadU32(c.A0 + 72);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 32);
            c.V1 = 0x8000;
            goto L_loc_8003E688;
        L_loc_8003E664:
            c.V0 = a.ReadU32(c.A0 + 8);
            mult = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
            c.V0 = a.ReadU32(c.A0 + 64);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 28);
        L_loc_8003E688:
            c.T0 = c.LO;
            c.V0 += c.T0;
            c.V0 += c.V1;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A3 = c.A0 - c.V0;
        L_loc_8003E690:
            c.V0 = c.A3;
        }

        /// <summary>
        /// Returns how far an A1 edge lies past the rounded position, clamped to zero. Mode 0 gives
        /// A1[+26] - round([+72]), 1 gives A1[+22] - round([+64]), 2 and 3 reverse those
        /// subtractions, and other modes give 0. The object pointer is kept in c.A2 because c.A0
        /// becomes the accumulator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E698(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.A2 = c.A0;
            c.V1 = a.ReadU8(c.A2 + 36);
            c.V0 = 1;
            if ((uint)c.V1 == c.V0)
            {
                c.A0 = 0;
            }
            else
            {
                c.A0 = 0;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.V1 != 0)
                    {
                        goto L_loc_8003E740;
                    }
                }
                else
                {
                    c.V0 = 2;
                    if ((uint)c.V1 == c.V0)
                    {
                        c.V0 = 3;
                        goto L_loc_8003E724;
                    }
                    c.V0 = 3;
                    if ((uint)c.V1 == c.V0)
                    {
                        c.V1 = 0x8000;
                        goto L_loc_8003E718;
                    }
                    c.V1 = 0x8000;
                    goto L_loc_8003E740;
                }
                c.V0 = a.ReadU32(c.A2 + 72);
                c.A0 = (uint)(short)a.ReadU16(c.A1 + 26);
                c.V1 = 0x8000;
                goto L_loc_8003E710;
            }
            c.V0 = a.ReadU32(c.A2 + 64);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 22);
            c.V1 = 0x8000;
        L_loc_8003E710:
            c.V0 += c.V1;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 -= c.V0;
            goto L_loc_8003E740;
        L_loc_8003E724:
            c.V0 = a.ReadU32(c.A2 + 72);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 26);
            c.V1 = 0x8000;
            goto L_loc_8003E73C;
        L_loc_8003E718:
            c.V0 = a.ReadU32(c.A2 + 64);
            c.A0 = (uint)(short)a.ReadU16(c.A1 + 22);
        L_loc_8003E73C:
            c.V0 += c.V1;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = c.V0 - c.A0;
        L_loc_8003E740:
            if ((int)c.A0 < 0)
            {
                c.A0 = 0;
            }
            c.V0 = c.A0;
        }

        /// <summary>
        /// Scales the two signed halfwords of the 4-byte table entry at 0x80097584 + mode*4 by c.A1
        /// and stores them at +24 and +28, zeroing +16 and +20. For example, A1 = 3 with a first
        /// halfword of 2 writes 6 to +24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E748(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = a.ReadU8(c.A0 + 36);
            // Mode times 4 selects the entry; the second halfword sits 2 bytes further on, at
            // 30086.
            c.V0 <<= 2;
            c.At = 0x80090000u;
            c.At += c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.At + 30084);
            long mult = (long)(int)c.A1 * (long)(int)c.V0; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
            c.V0 = a.ReadU8(c.A0 + 36);
            c.V0 <<= 2;
            c.V1 = c.LO;
            // The first product is stored before the second table read; the mode byte is reloaded
            // rather than reused.
            a.WriteU32(c.A0 + 24, c.V1);
            c.At = 0x80090000u;
            c.At += c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.At + 30086);
            mult = (long)(int)c.A1 * (long)(int)c.V0; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
            a.WriteU32(c.A0 + 16, 0);
            a.WriteU32(c.A0 + 20, 0);
            c.V1 = c.LO;
            a.WriteU32(c.A0 + 28, c.V1);
        }

        /// <summary>
        /// Requests value c.A1 with scale c.A2 for the object in c.A0. It exits without writes when
        /// A1 equals [+44], the current value from func_8003E218 equals A1, and A2 equals [+48].
        /// Otherwise it stores A1 at +44 and A2 at +48, fills one pair of the +16..+28 words from a
        /// mode table scaled by A2, and updates the flag bits at +88.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E7A4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // Standard 32-byte frame: the callee-saved S0–S2 and RA are spilled so they survive
            // the call to func_8003E218 and are restored at the end.
            c.SP -= 32;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 28, c.RA);
            c.S2 = c.A2;
            // RA is set to the return site before the call, as a MIPS jal would do.
            c.RA = 0x8003E7C8u;
            func_8003E218(c, m);
            // c.V0 now holds the current value; [+44] is the value stored by the previous request.
            c.V1 = a.ReadU32(c.S0 + 44);
            if (c.S1 != c.V1)
            {
                c.A0 = c.V0;
            }
            else
            {
                c.A0 = c.V0;
                if (c.A0 != c.S1)
                {
                    c.V0 = ((int)c.S1 < (int)c.A0) ? 1u : 0u;
                    goto L_loc_8003E810;
                }
                c.V0 = ((int)c.S1 < (int)c.A0) ? 1u : 0u;
                c.V0 = a.ReadU32(c.S0 + 48);
                // This early exit is taken only when the stored request, the current value and the
                // scale all match, so repeated identical calls leave memory untouched.
                if (c.S2 == c.V0)
                {
                    goto L_loc_8003E8F8;
                }
            }
            c.V0 = ((int)c.S1 < (int)c.A0) ? 1u : 0u;
        L_loc_8003E810:
            if (c.V0 == 0)
            {
                a.WriteU32(c.S0 + 44, c.S1);
            }
            else
            {
                // Same effect as func_8003E748 with c.S2 as the multiplier: +24 and +28 come from
                // the table at 0x80097584, and +16 and +20 are zeroed.
                a.WriteU32(c.S0 + 44, c.S1);
                c.V0 = a.ReadU8(c.S0 + 36);
                c.V0 <<= 2;
                c.At = 0x80090000u;
                c.At += c.V0;
                c.V0 = (uint)(short)a.ReadU16(c.At + 30084);
                long mult = (long)(int)c.S2 * (long)(int)c.V0; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
                c.V0 = a.ReadU8(c.S0 + 36);
                c.V0 <<= 2;
                c.A3 = c.LO;
                a.WriteU32(c.S0 + 24, c.A3);
                c.At = 0x80090000u;
                c.At += c.V0;
                c.V0 = (uint)(short)a.ReadU16(c.At + 30086);
                mult = (long)(int)c.S2 * (long)(int)c.V0; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
                a.WriteU32(c.S0 + 16, 0);
                a.WriteU32(c.S0 + 20, 0);
                c.A3 = c.LO;
                a.WriteU32(c.S0 + 28, c.A3);
                goto L_loc_8003E8B4;
            }
            // When A1 equals the current value, neither pair is rewritten; only +44 has been
            // stored.
            c.V0 = ((int)c.A0 < (int)c.S1) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU8(c.S0 + 36);
                c.V0 <<= 2;
                c.At = 0x80090000u;
                c.At += c.V0;
                // This branch uses the table at 0x80097574 instead and fills +16 and +20, zeroing
                // +24 and +28, the mirror of the branch above.
                c.V0 = (uint)(short)a.ReadU16(c.At + 30068);
                long mult = (long)(int)c.S2 * (long)(int)c.V0; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
                c.V0 = a.ReadU8(c.S0 + 36);
                c.V0 <<= 2;
                c.A3 = c.LO;
                a.WriteU32(c.S0 + 16, c.A3);
                c.At = 0x80090000u;
                c.At += c.V0;
                c.V0 = (uint)(short)a.ReadU16(c.At + 30070);
                mult = (long)(int)c.S2 * (long)(int)c.V0; c.LO = (uint)mult; c.HI = (uint)(mult >> 32);
                a.WriteU32(c.S0 + 24, 0);
                a.WriteU32(c.S0 + 28, 0);
                c.A3 = c.LO;
                a.WriteU32(c.S0 + 20, c.A3);
            }
        L_loc_8003E8B4:
            if (c.S1 != 0)
            {
                c.V1 = 0xFFFFFFEF;
            }
            else
            {
                c.V1 = 0xFFFFFFEF;
                c.V0 = a.ReadU32(c.S0 + 60);
                c.V0 |= 8;
                a.WriteU32(c.S0 + 60, c.V0);
                c.V0 = a.ReadU32(c.S0 + 88);
                c.V1 = 0xFFFFFF6F;
                // 0xFFFFFF6F keeps bit 256, so the bit set just above survives the mask applied at
                // the shared tail.
                c.V0 |= 256;
                goto L_loc_8003E8E4;
            }
            c.V0 = a.ReadU32(c.S0 + 88);
            a.WriteU16(c.S0 + 40, 0);
            c.V0 &= c.V1;
            c.V1 = 0xFFFFFCFF;
        L_loc_8003E8E4:
            c.V0 &= c.V1;
            a.WriteU32(c.S0 + 88, c.V0);
            // Stored only on the paths that did not exit early, so [+48] always pairs with the
            // [+44] written above.
            a.WriteU32(c.S0 + 48, c.S2);
        L_loc_8003E8F8:
            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        /// <summary>
        /// Sets flag 16 in [+88], clears flags 128, 256 and 512, and zeroes the words at +8, +12,
        /// +16, +20, +24, +28 and +44. [+48] is left unchanged, so the next func_8003E7A4 call with
        /// the same A1 of 0 and scale cannot take its early exit unless the current value, now 0
        /// through func_8003E218, also matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E91C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = a.ReadU32(c.A0 + 88);
            // 0xFFFFFC7F clears bits 128, 256 and 512; the OR with 16 is applied first, so bit 16
            // ends up set.
            c.V1 = 0xFFFFFC7F;
            c.V0 |= 16;
            c.V0 &= c.V1;
            a.WriteU32(c.A0 + 88, c.V0);
            a.WriteU32(c.A0 + 24, 0);
            a.WriteU32(c.A0 + 16, 0);
            a.WriteU32(c.A0 + 8, 0);
            a.WriteU32(c.A0 + 28, 0);
            a.WriteU32(c.A0 + 20, 0);
            a.WriteU32(c.A0 + 12, 0);
            a.WriteU32(c.A0 + 44, 0);
        }

        /// <summary>
        /// Moves a value between the two words at c.A0 and c.A0+4, using the mode in the low 16
        /// bits of c.A1 and the sign of the low 16 bits of c.A2. Modes 0 and 2 move +4 into +0, and
        /// modes 1 and 3 move +0 into +4. The source word is then cleared; other modes write
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E950(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.A1 &= 0xFFFF;
            c.V0 = 1;
            if ((uint)c.A1 == c.V0)
            {
                c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    if (c.A1 == 0)
                    {
                        // A2 << 16 is positive only when the low halfword of A2, read as signed,
                        // is between 1 and 32767.
                        c.V0 = c.A2 << 16;
                    }
                    else
                    {
                        c.V0 = c.A2 << 16;
                        return;
                    }
                }
                else
                {
                    c.V0 = 2;
                    if ((uint)c.A1 == c.V0)
                    {
                        c.V0 = 3;
                    }
                    else
                    {
                        c.V0 = 3;
                        if ((uint)c.A1 == c.V0)
                        {
                            c.V0 = c.A2 << 16;
                            goto L_loc_8003E9C8;
                        }
                        c.V0 = c.A2 << 16;
                        return;
                    }
                    c.V0 = c.A2 << 16;
                }
                // Modes 0 and 2: for example, [+4] = 5 with A2 = 1 stores -5 at +0, while A2 = 0
                // or 0x10000 stores 5. +4 is zeroed either way.
                if ((int)c.V0 > 0)
                {
                    c.V0 = a.ReadU32(c.A0 + 4);
                    c.V0 = 0u - c.V0;
                }
                else
                {
                    c.V0 = a.ReadU32(c.A0 + 4);
                }
                a.WriteU32(c.A0, c.V0);
                a.WriteU32(c.A0 + 4, 0);
                return;
            }
            c.V0 = c.A2 << 16;
        L_loc_8003E9C8:
            if ((int)c.V0 > 0)
            {
                c.V0 = a.ReadU32(c.A0);
                a.WriteU32(c.A0 + 4, c.V0);
            }
            else
            {
                c.V0 = a.ReadU32(c.A0);
                c.V0 = 0u - c.V0;
                a.WriteU32(c.A0 + 4, c.V0);
            }
            a.WriteU32(c.A0, 0);
        }
    }
}
