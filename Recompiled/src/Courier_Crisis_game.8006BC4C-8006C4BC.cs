/*
 * Each method works like a MIPS routine over a CpuContext. Arguments arrive in A0 and A1 and the
 * result leaves in V0. Callers set RA before a call, and callees save RA and any S registers they
 * use in their own stack frame and restore them on exit. The flag word at 0x800A1920 and the mode
 * word at GP+0x520 choose which source gives a row number or table value; the tables at 0x80097C1C
 * and 0x80097D48 have 20-byte rows of five words, with 0xFFFFFFFF marking an unused column. Other
 * methods move an amount between the words at 0x800A1838 and 0x800AD1A0, fold it into 0x800AD19C,
 * or measure against the word at 0x800A13DC.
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
        /// Returns in V0 a sign-extended 16-bit row number taken from one of three places. If the
        /// word at 0x800A1920 is nonzero, it is the result of func_80086254. Otherwise, if the word
        /// at GP+0x1CC equals 1, it is the halfword at GP+0x208. Otherwise it is the halfword at
        /// 0x800AD1A6. Callers in this file use it as the row index into the 20-byte rows at
        /// 0x80097C1C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006BC4C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = mem.ReadU32(c.V0 + 0x1920u);
            // The 0x18-byte frame only holds RA at SP+0x10. RA is stored on both branches because
            // the nonzero branch overwrites it for the nested call.
            c.SP -= 0x18u;
            if (c.V0 == 0)
            {
                mem.WriteU32(c.SP + 0x10u, c.RA);
                // This GP-relative word is the same global that func_8006BCA8 returns.
                c.V1 = mem.ReadU32(c.GP + 0x1CCu);
                c.V0 = 0x1;
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x800B0000u;
                    // 0x800B0000 - 0x2E5A is 0x800AD1A6. The (short) cast sign-extends, so a
                    // stored 0xFFFF yields 0xFFFFFFFF.
                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.V0 - 0x2E5Au));
                }
                else
                {
                    // GP+0x208 is a separate stored row, read only when the word at GP+0x1CC
                    // equals 1.
                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.GP + 0x208u));
                }
            }
            else
            {
                mem.WriteU32(c.SP + 0x10u, c.RA);
                c.RA = 0x8006BC68u;
                func_80086254(c, m);
                // Shifting left and then arithmetically right by 16 keeps only the low halfword
                // and sign-extends it, matching the other two branches; a result of 0x00018005
                // becomes 0xFFFF8005.
                c.V0 = unchecked((uint)((int)c.V0 << 16));
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
            }
            c.RA = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }
        /// <summary>
        /// Returns the word at GP+0x1CC. When this word is 1, func_8006BC4C, func_8006BCB4 and
        /// func_8006C0C4 skip their table lookups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006BCA8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 0x1CCu);
        }
        /// <summary>
        /// Returns a signed row number in V0. If the 0x800A1920 flag is set, it comes from
        /// func_80086254. If func_8006BFCC reports 1 or the word at GP+0x1CC is 1, it comes from
        /// func_8006BC4C. In mode 2 it is the halfword at GP+0x1F8. Otherwise it scans rows 0 to 15
        /// of the table at 0x80097D48 for the first entry, at column func_8006BBF4(), that equals a
        /// reference value, and returns that row, or 15 if none matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006BCB4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = mem.ReadU32(c.V0 + 0x1920u);
            // RA and S0 to S4 are saved here and restored at the end, so the scan can keep its row
            // counter and table pointers in S registers across the nested calls.
            c.SP -= 0x28u;
            mem.WriteU32(c.SP + 0x24u, c.RA);
            mem.WriteU32(c.SP + 0x20u, c.S4);
            mem.WriteU32(c.SP + 0x1Cu, c.S3);
            mem.WriteU32(c.SP + 0x18u, c.S2);
            mem.WriteU32(c.SP + 0x14u, c.S1);
            if (c.V0 != 0)
            {
                mem.WriteU32(c.SP + 0x10u, c.S0);
                c.RA = 0x8006BCE4u;
                func_80086254(c, m);
                c.V0 = unchecked((uint)((int)c.V0 << 16));
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
            }
            else
            {
                mem.WriteU32(c.SP + 0x10u, c.S0);
                c.RA = 0x8006BCF4u;
                func_8006BFCC(c, m);
                c.V1 = 0x1;
                bool scan = false;
                // The flag was zero on this path, so func_8006BFCC returns 1 only for mode 1;
                // together with the GP+0x1CC test, this goes to func_8006BC4C when either value is
                // 1.
                if (c.V0 != c.V1)
                {
                    c.V0 = mem.ReadU32(c.GP + 0x1CCu);
                    scan = c.V0 != c.V1;
                }
                if (!scan)
                {
                    c.RA = 0x8006BD18u;
                    func_8006BC4C(c, m);
                    c.V0 = unchecked((uint)((int)c.V0 << 16));
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                }
                else
                {
                    c.RA = 0x8006BD28u;
                    func_8006C008(c, m);
                    c.V1 = 0x2;
                    // Mode 2 skips the scan entirely and returns a stored halfword instead.
                    if (c.V0 == c.V1)
                    {
                        c.S3 = 0;
                        c.V0 = unchecked((uint)(short)mem.ReadU16(c.GP + 0x1F8u));
                    }
                    else
                    {
                        // S3 is the row counter from 0 to 15, and S4 is the base of the reference
                        // table at 0x80097C1C. S2 points at row S3 of the table at 0x80097D48 and
                        // advances one 20-byte row per pass.
                        c.S3 = 0;
                        c.S4 = 0x80090000u;
                        c.S4 = c.S4 + 0x7C1Cu;
                        c.S2 = 0x80090000u;
                        c.S2 = c.S2 + 0x7D48u;
                        bool found = false;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.RA = 0x8006BD58u;
                            // The mode is read again on every pass. Modes 0 and 4 compare against
                            // the 0x80097C1C table and mode 3 against the single row at
                            // 0x80097E88. Any other mode compares nothing, so those passes just
                            // advance.
                            func_8006C008(c, m);
                            bool firstTable = true;
                            if (c.V0 != 0)
                            {
                                c.RA = 0x8006BD68u;
                                func_8006C008(c, m);
                                c.V1 = 0x4;
                                firstTable = c.V0 == c.V1;
                            }
                            bool compare = true;
                            if (firstTable)
                            {
                                c.RA = 0x8006BD7Cu;
                                // The candidate is the word at S2 + 4*column, with the column
                                // taken from func_8006BBF4.
                                func_8006BBF4(c, m);
                                c.S1 = c.V0 << 2;
                                c.S1 = c.S1 + c.S2;
                                c.RA = 0x8006BD88u;
                                func_8006BC4C(c, m);
                                c.S0 = c.V0;
                                c.RA = 0x8006BD90u;
                                func_8006BBF4(c, m);
                                c.S0 = unchecked((uint)((int)c.S0 << 16));
                                c.S0 = unchecked((uint)((int)c.S0 >> 16));
                                // The reference address is 0x80097C1C + row*20 + column*4, with
                                // the row taken from func_8006BC4C; row*20 is built as
                                // ((row*4)+row)*4. For row 2, column 3 this is 0x80097C1C + 40 +
                                // 12 = 0x80097C50.
                                c.V1 = c.S0 << 2;
                                c.V1 = c.V1 + c.S0;
                                c.V1 = c.V1 << 2;
                                c.V1 = c.V1 + c.S4;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = mem.ReadU32(c.S1 + 0);
                                c.V0 = mem.ReadU32(c.V0 + 0);
                            }
                            else
                            {
                                c.RA = 0x8006BDC8u;
                                func_8006C008(c, m);
                                c.V1 = 0x3;
                                if (c.V0 != c.V1)
                                {
                                    compare = false;
                                }
                                else
                                {
                                    c.RA = 0x8006BDDCu;
                                    func_8006BBF4(c, m);
                                    c.S0 = c.V0 << 2;
                                    c.S0 = c.S0 + c.S2;
                                    c.RA = 0x8006BDE8u;
                                    func_8006BBF4(c, m);
                                    c.V0 = c.V0 << 2;
                                    c.V1 = mem.ReadU32(c.S0 + 0);
                                    // Mode 3 reads a single row of five words at 0x80097E88, so
                                    // only the column matters.
                                    c.At = 0x80090000u;
                                    c.At = c.At + c.V0;
                                    c.V0 = mem.ReadU32(c.At + 0x7E88u);
                                }
                            }
                            if (compare)
                            {
                                if (c.V1 == c.V0)
                                {
                                    // On a match S3 is below 16, so V0 becomes 1 and the exit
                                    // below returns S3 itself.
                                    c.V0 = (int)c.S3 < 0x10 ? 1u : 0u;
                                    found = true;
                                    break;
                                }
                                c.V0 = (int)c.S3 < 0x10 ? 1u : 0u;
                            }
                            c.S3 = c.S3 + 0x1;
                            c.V0 = (int)c.S3 < 0x10 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.S2 = c.S2 + 0x14;
                        }
                        // Leaving without a match means S3 reached 16, so V0 is 0 here and the
                        // else branch substitutes 15. For example, a match at row 4 returns 4,
                        // while no match in all 16 rows returns 15.
                        if (!found)
                        {
                            c.S2 = c.S2 + 0x14;
                            c.V0 = (int)c.S3 < 0x10 ? 1u : 0u;
                        }
                        if (c.V0 != 0)
                        {
                            c.V0 = unchecked((uint)((int)(c.S3) << 16));
                        }
                        else
                        {
                            c.V0 = unchecked((uint)((int)(c.S3) << 16));
                            c.S3 = 0xF;
                            c.V0 = unchecked((uint)((int)(c.S3) << 16));
                        }
                        // The final arithmetic shift right by 16 turns the packed value back into
                        // a sign-extended 16-bit row number in V0.
                        c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x24u);
            c.S4 = mem.ReadU32(c.SP + 0x20u);
            c.S3 = mem.ReadU32(c.SP + 0x1Cu);
            c.S2 = mem.ReadU32(c.SP + 0x18u);
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x28u;
        }
        /// <summary>
        /// If the divisor at 0x800A0D14 is nonzero, adds (word at 0x800A1838 + word at 0x800AD1A0)
        /// / divisor to the total at 0x800AD19C. The quotient is unsigned and the remainder is
        /// dropped. In all cases it then clears 0x800AD1A0. Example: with divisor 60 and words 100
        /// and 50, the total rises by 150/60 = 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006BE54(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = 0x800A0000u;
            c.A0 = mem.ReadU32(c.A0 + 0xD14u);
            if (c.A0 != 0)
            {
                c.V1 = 0x800A0000u;
                c.V1 = mem.ReadU32(c.V1 + 0x1838u);
                c.V0 = 0x800B0000u;
                c.V0 = mem.ReadU32(c.V0 - 0x2E60u);
                c.V1 = c.V1 + c.V0;
                if (c.A0 != 0)
                {
                    // The quotient lands in LO and is read back from there; HI gets the remainder,
                    // which is not used.
                    c.LO = c.V1 / c.A0;
                    c.HI = c.V1 % c.A0;
                }
                if (c.A0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.V1 = c.LO;
                c.A0 = 0x800B0000u;
                // 0x800B0000 - 0x2E64 is 0x800AD19C, the running total that func_8006BEBC returns.
                c.A0 = c.A0 - 0x2E64u;
                c.V0 = mem.ReadU32(c.A0 + 0);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.A0 + 0, c.V0);
            }
            // 0x800AD1A0 is cleared even when the divisor is zero, so whatever func_8006BF54 added
            // there is dropped without being counted.
            c.At = 0x800B0000u;
            mem.WriteU32(c.At - 0x2E60u, 0u);
        }
        /// <summary>
        /// Returns the total at 0x800AD19C that func_8006BE54 accumulates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006BEBC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800B0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x2E64u);
        }
        /// <summary>
        /// Returns what the total at 0x800AD19C would become after func_8006BE54, without writing
        /// anything. It returns 0 when the divisor at 0x800A0D14 is zero. It returns the bare total
        /// when func_80063500 returns nonzero. Otherwise it returns total + (0x800A1838 word +
        /// 0x800AD1A0 word) / divisor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006BECC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = mem.ReadU32(c.V0 + 0xD14u);
            c.SP -= 0x18u;
            if (c.V0 == 0)
            {
                mem.WriteU32(c.SP + 0x10u, c.RA);
                c.V0 = 0u;
            }
            else
            {
                mem.WriteU32(c.SP + 0x10u, c.RA);
                c.RA = 0x8006BEE8u;
                func_80063500(c, m);
                if (c.V0 == 0)
                {
                    c.V0 = 0x800A0000u;
                    c.V0 = mem.ReadU32(c.V0 + 0x1838u);
                    c.A0 = 0x800B0000u;
                    c.A0 = mem.ReadU32(c.A0 - 0x2E60u);
                    c.V1 = 0x800A0000u;
                    // The divisor is read again after func_80063500 instead of reusing the value
                    // read before the call.
                    c.V1 = mem.ReadU32(c.V1 + 0xD14u);
                    c.V0 = c.V0 + c.A0;
                    if (c.V1 != 0)
                    {
                        c.LO = c.V0 / c.V1;
                        c.HI = c.V0 % c.V1;
                    }
                    if (c.V1 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.V0 = c.LO;
                    c.V1 = 0x800B0000u;
                    c.V1 = mem.ReadU32(c.V1 - 0x2E64u);
                    c.V0 = c.V1 + c.V0;
                }
                else
                {
                    c.V0 = 0x800B0000u;
                    c.V0 = mem.ReadU32(c.V0 - 0x2E64u);
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }
        /// <summary>
        /// Moves an amount of A0 times the word at 0x800A0D14 out of the word at 0x800A1838 and
        /// into the word at 0x800AD1A0. The amount is clamped to what 0x800A1838 holds. Example: A0
        /// = 2 with divisor 60 asks for 120; with 100 available, 100 moves, leaving 0 and raising
        /// 0x800AD1A0 by 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006BF54(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = mem.ReadU32(c.V0 + 0xD14u);
            // The product is signed, but only its low 32 bits in LO are used; HI receives the
            // upper 32 bits and is not read here.
            long product = (long)((int)c.A0) * (long)((int)c.V0);
            c.LO = (uint)product;
            c.HI = (uint)((ulong)product >> 32);
            c.A0 = 0x800A0000u;
            c.A0 = mem.ReadU32(c.A0 + 0x1838u);
            c.A1 = c.LO;
            // The clamp compares unsigned, so a negative product, whose low word is a large
            // unsigned value, takes everything left in 0x800A1838.
            c.V0 = c.A0 < c.A1 ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.A1 = c.A0;
            }
            c.V0 = 0x800B0000u;
            c.V0 = c.V0 - 0x2E60u;
            c.V1 = mem.ReadU32(c.V0 + 0);
            c.A0 = c.A0 - c.A1;
            c.At = 0x800A0000u;
            mem.WriteU32(c.At + 0x1838u, c.A0);
            c.V1 = c.V1 + c.A1;
            mem.WriteU32(c.V0 + 0, c.V1);
        }
        /// <summary>
        /// Scales A0 by 60, computed as (A0*16 - A0)*4, and passes the result to func_8006BF54 as
        /// its count; A0 = 3 becomes 180.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006BFA4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x18u;
            mem.WriteU32(c.SP + 0x10u, c.RA);
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 - c.A0;
            c.A0 = c.V0 << 2;
            c.RA = 0x8006BFBCu;
            func_8006BF54(c, m);
            c.RA = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }
        /// <summary>
        /// Returns 1 when the 0x800A1920 flag is nonzero or the mode word at GP+0x520 equals 1, and
        /// 0 otherwise. func_8006C094 turns this into a row count of 16 or 15.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006BFCC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = mem.ReadU32(c.V0 + 0x1920u);
            c.SP -= 0x18u;
            if (c.V0 != 0)
            {
                mem.WriteU32(c.SP + 0x10u, c.RA);
                c.V0 = 0x1;
            }
            else
            {
                mem.WriteU32(c.SP + 0x10u, c.RA);
                c.RA = 0x8006BFE8u;
                func_8006C008(c, m);
                // XOR with 1 gives 0 only for mode 1. The unsigned compare against 1 then turns
                // that zero into 1 and any other value into 0.
                c.V0 = c.V0 ^ 1;
                c.V0 = c.V0 < 0x1 ? 1u : 0u;
            }
            c.RA = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }
        /// <summary>
        /// Returns the mode word at GP+0x520 that the table lookups in this file branch on;
        /// func_8006C014 sets it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C008(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 0x520u);
        }
        /// <summary>
        /// Stores A0 as the mode word at GP+0x520, which func_8006C008 reads back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C014(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            mem.WriteU32(c.GP + 0x520u, c.A0);
        }
        /// <summary>
        /// Returns the low byte of A0; for example, 0x1FF yields 0xFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C020(CpuContext c, IMemory m)
        {
            c.V0 = c.A0 & 0xFF;
        }
        /// <summary>
        /// Returns the byte at 0x80097FD4 + (A0 &amp; 0xFF). The mask limits the offset to 0..255,
        /// and func_8006C040 searches the same table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C028(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = c.A0 & 0xFF;
            c.At = 0x80090000u;
            c.At = c.At + c.A0;
            c.V0 = mem.ReadU8(c.At + 0x7FD4u);
        }
        /// <summary>
        /// Searches entries 0 to 14 of the byte table at 0x80097FD4 for the low byte of A0. It
        /// returns the index of the first match, or 0 when none of the 15 entries matches, so a
        /// match at index 0 and no match give the same result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C040(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A1 = 0;
            c.V1 = 0;
            c.A0 = c.A0 & 0xFF;
            do
            {
                Interrupts.Poll(c, m);
                c.At = 0x80090000u;
                c.At = c.At + c.V1;
                c.V0 = mem.ReadU8(c.At + 0x7FD4u);
                if (c.V0 == c.A0)
                {
                    c.A1 = c.V1;
                    break;
                }
                c.V1 = c.V1 + 0x1;
                c.V0 = c.V1 < 0xF ? 1u : 0u;
            } while (c.V0 != 0);
            // V1 reaches 15 only when the loop runs out without a match, because a match breaks
            // with V1 below 15; A1 is then forced to 0.
            c.V0 = 0xF;
            if (c.V1 == c.V0)
            {
                c.A1 = 0u;
            }
            c.V0 = c.A1 & 0xFF;
        }
        /// <summary>
        /// Returns the number of rows in use: 16 when func_8006BFCC reports 1, otherwise 15.
        /// Callers use it as a loop bound and as the clamp for stored rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C094(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x18u;
            mem.WriteU32(c.SP + 0x10u, c.RA);
            c.RA = 0x8006C0A4u;
            func_8006BFCC(c, m);
            c.V1 = c.V0;
            if (c.V1 == 0)
            {
                c.V0 = 0xF;
            }
            else
            {
                c.V0 = 0xF;
                c.V0 = 0x10u;
            }
            c.RA = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }
        /// <summary>
        /// Looks up the value at row A0, column A1. If the word at GP+0x1CC is 1, it returns the
        /// word at GP+0x200. Modes 0 and 4 read row*20 + column*4 from 0x80097C1C, and mode 1 reads
        /// the same offset from 0x80097D48. Mode 3 reads column*4 from the single row at
        /// 0x80097E88, mode 2 returns the word at GP+0x1F0, and any other mode returns 0x2B.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C0C4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 0x1CCu);
            c.SP -= 0x20u;
            mem.WriteU32(c.SP + 0x10u, c.S0);
            // A0 and A1 move into S0 and S1 after their old values are saved, so the row and
            // column survive the repeated func_8006C008 calls.
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 0x14u, c.S1);
            c.S1 = c.A1;
            mem.WriteU32(c.SP + 0x18u, c.S2);
            c.S2 = 0x1;
            if (c.V0 == c.S2)
            {
                mem.WriteU32(c.SP + 0x1Cu, c.RA);
                c.V0 = mem.ReadU32(c.GP + 0x200u);
            }
            else
            {
                mem.WriteU32(c.SP + 0x1Cu, c.RA);
                c.RA = 0x8006C100u;
                func_8006C008(c, m);
                bool firstTable = true;
                if (c.V0 != 0)
                {
                    c.RA = 0x8006C110u;
                    func_8006C008(c, m);
                    c.V1 = 0x4;
                    firstTable = c.V0 == c.V1;
                }
                bool fromTable = true;
                if (firstTable)
                {
                    c.V0 = 0x80090000u;
                    c.V0 = c.V0 + 0x7C1Cu;
                    c.V1 = c.S0 << 2;
                }
                else
                {
                    c.RA = 0x8006C134u;
                    func_8006C008(c, m);
                    if (c.V0 != c.S2)
                    {
                        c.V1 = c.S0 << 2;
                        fromTable = false;
                    }
                    else
                    {
                        c.V1 = c.S0 << 2;
                        c.V0 = 0x80090000u;
                        c.V0 = c.V0 + 0x7D48u;
                    }
                }
                if (fromTable)
                {
                    // Example: mode 1, row 2, column 3 reads 0x80097D48 + 40 + 12 = 0x80097D7C.
                    c.V1 = c.V1 + c.S0;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.S1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = mem.ReadU32(c.V0 + 0);
                }
                else
                {
                    c.RA = 0x8006C16Cu;
                    func_8006C008(c, m);
                    c.V1 = 0x3;
                    if (c.V0 == c.V1)
                    {
                        c.V0 = c.S1 << 2;
                        c.At = 0x80090000u;
                        c.At = c.At + c.V0;
                        c.V0 = mem.ReadU32(c.At + 0x7E88u);
                    }
                    else
                    {
                        c.V0 = c.S1 << 2;
                        c.RA = 0x8006C194u;
                        func_8006C008(c, m);
                        c.V1 = 0x2;
                        if (c.V0 != c.V1)
                        {
                            c.V0 = 0x2B;
                        }
                        else
                        {
                            c.V0 = 0x2B;
                            c.V0 = mem.ReadU32(c.GP + 0x1F0u);
                        }
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x1Cu);
            c.S2 = mem.ReadU32(c.SP + 0x18u);
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x20u;
        }
        /// <summary>
        /// For the object at A0, finds the first qualifying slot, scanning rows in order and
        /// columns 0 to 4 within each row. A slot qualifies when its column in the 0x80097C1C table
        /// is not 0xFFFFFFFF and its word at A0 + 0x20 + row*40 + column*8 is zero. The method
        /// stores that row as a halfword at A0+8 and returns 1 if it differs from the halfword
        /// stored there before, else 0. Modes 2 and 3 return 0 without touching the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C1C0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x38u;
            mem.WriteU32(c.SP + 0x24u, c.S5);
            c.S5 = c.A0;
            mem.WriteU32(c.SP + 0x14u, c.S1);
            c.S1 = 0;
            mem.WriteU32(c.SP + 0x2Cu, c.S7);
            c.S7 = 0;
            mem.WriteU32(c.SP + 0x30u, c.RA);
            mem.WriteU32(c.SP + 0x28u, c.S6);
            mem.WriteU32(c.SP + 0x20u, c.S4);
            mem.WriteU32(c.SP + 0x1Cu, c.S3);
            mem.WriteU32(c.SP + 0x18u, c.S2);
            mem.WriteU32(c.SP + 0x10u, c.S0);
            c.RA = 0x8006C1F8u;
            func_8006C094(c, m);
            // S3 starts as the row count from func_8006C094 (15 or 16). That is the value kept
            // when no slot qualifies, and it is clamped after the scan.
            c.S3 = c.V0;
            c.RA = 0x8006C200u;
            func_8006C008(c, m);
            c.V1 = 0x2;
            if (c.V0 == c.V1)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.RA = 0x8006C214u;
                func_8006C008(c, m);
                c.V1 = 0x3;
                if (c.V0 == c.V1)
                {
                    c.S0 = 0u;
                    c.V0 = 0u;
                }
                else
                {
                    c.S0 = 0u;
                    // S6 holds 0xFFFFFFFF, the marker for an unused column. S4 is the object's
                    // byte offset for the current row, 40 per row, and S2 is the row pointer into
                    // 0x80097C1C, 20 per row.
                    c.S6 = 0xFFFFFFFFu;
                    c.S4 = 0u;
                    c.S2 = 0x80090000u;
                    c.S2 = c.S2 + 0x7C1Cu;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.RA = 0x8006C240u;
                        func_8006C094(c, m);
                        // The row bound is fetched again from func_8006C094 on every pass. The
                        // loop also stops once S1 records a found slot.
                        c.V0 = (int)c.S0 < (int)c.V0 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        if (c.S1 != 0)
                        {
                            c.A1 = 0u;
                            break;
                        }
                        c.A1 = 0u;
                        // A0 walks the object's slots eight bytes per column and V1 walks the
                        // table row four bytes per column; both restart from the current row on
                        // each pass.
                        c.A0 = c.S4;
                        c.V1 = c.S2;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1 + 0);
                            if (c.V0 == c.S6)
                            {
                                c.V0 = c.S5 + c.A0;
                            }
                            else
                            {
                                c.V0 = c.S5 + c.A0;
                                // Slot words sit at A0 + 0x20 + row*40 + column*8; for row 1,
                                // column 2 that is A0 + 0x20 + 40 + 16 = A0 + 0x58.
                                c.V0 = mem.ReadU32(c.V0 + 0x20);
                                if (c.V0 == 0)
                                {
                                    // Only the row is kept. The inner loop ends after this column
                                    // because S1 is now 1, and the outer loop then exits as well.
                                    c.S3 = c.S0;
                                    c.S1 = 0x1;
                                }
                            }
                            c.A0 = c.A0 + 0x8;
                            c.A1 = c.A1 + 0x1;
                            c.V0 = (int)c.A1 < 0x5 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.V1 = c.V1 + 0x4;
                                break;
                            }
                            c.V1 = c.V1 + 0x4;
                        } while (c.S1 == 0);
                        c.S4 = c.S4 + 0x28;
                        c.S2 = c.S2 + 0x14;
                        c.S0 = c.S0 + 0x1;
                    }
                    // The old row is read as a sign-extended halfword and compared with S3 before
                    // the clamp below.
                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.S5 + 8u));
                    if (c.S3 != c.V0)
                    {
                        c.S7 = 0x1;
                    }
                    c.RA = 0x8006C2CCu;
                    func_8006C094(c, m);
                    // A row at or past the current count is clamped to the last row, count - 1;
                    // with 16 rows, an unchanged S3 of 16 is stored as 15.
                    c.V0 = (int)c.S3 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.RA = 0x8006C2E0u;
                        func_8006C094(c, m);
                        c.S3 = c.V0 - 0x1;
                    }
                    // Only the low 16 bits of S3 are written back to A0+8.
                    mem.WriteU16(c.S5 + 0x8u, (ushort)(c.S3));
                    c.V0 = c.S7;
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x30u);
            c.S7 = mem.ReadU32(c.SP + 0x2Cu);
            c.S6 = mem.ReadU32(c.SP + 0x28u);
            c.S5 = mem.ReadU32(c.SP + 0x24u);
            c.S4 = mem.ReadU32(c.SP + 0x20u);
            c.S3 = mem.ReadU32(c.SP + 0x1Cu);
            c.S2 = mem.ReadU32(c.SP + 0x18u);
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x38u;
        }
        /// <summary>
        /// Checks the last row (the count from func_8006C094, minus 1) for the object at A0. It
        /// returns 0 if any column whose 0x80097C1C entry is not 0xFFFFFFFF has a zero slot word at
        /// A0 + 0x20 + row*40 + column*8. Otherwise it returns 1, including when every column is
        /// marked unused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C31C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x20u;
            mem.WriteU32(c.SP + 0x14u, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 0x10u, c.S0);
            mem.WriteU32(c.SP + 0x18u, c.RA);
            c.S0 = 0x1;
            c.RA = 0x8006C338u;
            func_8006C094(c, m);
            c.A1 = 0;
            c.A2 = 0xFFFFFFFFu;
            // For 16 rows the last row is 15, giving an object offset of 15*40 = 600, held in A0,
            // and a table address of 0x80097C1C + 300.
            c.V0 = c.V0 - 0x1;
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = c.V1 << 3;
            c.V0 = 0x80090000u;
            c.V0 = c.V0 + 0x7C1Cu;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.V1 + 0);
                if (c.V0 == c.A2)
                {
                    c.V0 = c.S1 + c.A0;
                }
                else
                {
                    c.V0 = c.S1 + c.A0;
                    c.V0 = mem.ReadU32(c.V0 + 0x20);
                    if (c.V0 == 0)
                    {
                        // Unlike func_8006C1C0, this does not stop at the first zero slot; it
                        // scans all five columns and only clears the result.
                        c.S0 = 0;
                    }
                }
                c.A0 = c.A0 + 0x8;
                c.A1 = c.A1 + 0x1;
                c.V0 = (int)c.A1 < 0x5 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 = c.V1 + 0x4;
            }
            c.V1 = c.V1 + 0x4;
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 0x18u);
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x20u;
        }
        /// <summary>
        /// For the object at A0, finds the first column from 0 to 4 in the current row, taken from
        /// func_8006BC4C, that qualifies. A column qualifies when its 0x80097C1C entry is not
        /// 0xFFFFFFFF and its slot word at A0 + 0x20 + (row*5 + column)*8 is zero. The method
        /// stores that column, or 0 if none qualifies, in the word at A0+0xC, and returns 1 if the
        /// stored value changed, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C3B4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x28u;
            mem.WriteU32(c.SP + 0x18u, c.S2);
            c.S2 = c.A0;
            mem.WriteU32(c.SP + 0x1Cu, c.S3);
            c.S3 = 0;
            mem.WriteU32(c.SP + 0x14u, c.S1);
            c.S1 = 0;
            mem.WriteU32(c.SP + 0x10u, c.S0);
            c.S0 = 0;
            mem.WriteU32(c.SP + 0x20u, c.S4);
            c.S4 = 0x80090000u;
            c.S4 = c.S4 + 0x7C1Cu;
            mem.WriteU32(c.SP + 0x24u, c.RA);
            do
            {
                Interrupts.Poll(c, m);
                c.RA = 0x8006C3F0u;
                // func_8006BC4C is called again for each column and again for the slot address, so
                // the row is re-read rather than cached.
                func_8006BC4C(c, m);
                c.V0 = unchecked((uint)((int)c.V0 << 16));
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.S4;
                c.V0 = c.S0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(c.V0 + 0);
                c.V0 = 0xFFFFFFFFu;
                if (c.V1 != c.V0)
                {
                    c.RA = 0x8006C428u;
                    func_8006BC4C(c, m);
                    c.V0 = unchecked((uint)((int)c.V0 << 16));
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    // Example: row 2, column 3 gives (2*5 + 3)*8 = 104, so the slot word is at A0
                    // + 0x20 + 104 = A0 + 0x88.
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 + c.S0;
                    c.V1 = c.V1 << 3;
                    c.V1 = c.S2 + c.V1;
                    c.V0 = mem.ReadU32(c.V1 + 0x20);
                    if (c.V0 == 0)
                    {
                        c.S1 = c.S0;
                        break;
                    }
                }
                c.S0 = c.S0 + 0x1;
                c.V0 = (int)c.S0 < 0x5 ? 1u : 0u;
            } while (c.V0 != 0);
            // When no column qualifies S1 stays 0, so column 0 is stored, the same value as a real
            // match at column 0.
            c.V0 = mem.ReadU32(c.S2 + 0xC);
            if (c.S1 != c.V0)
            {
                c.S3 = 0x1;
            }
            mem.WriteU32(c.S2 + 0xC, c.S1);
            c.V0 = c.S3;
            c.RA = mem.ReadU32(c.SP + 0x24u);
            c.S4 = mem.ReadU32(c.SP + 0x20u);
            c.S3 = mem.ReadU32(c.SP + 0x1Cu);
            c.S2 = mem.ReadU32(c.SP + 0x18u);
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x28u;
        }
        /// <summary>
        /// Records the current word at 0x800A13DC in the word A0 points to, as the starting point
        /// for func_8006C4BC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C4AC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = mem.ReadU32(c.V0 + 0x13DCu);
            mem.WriteU32(c.A0 + 0, c.V0);
        }
        /// <summary>
        /// Returns the word at 0x800A13DC minus the recorded word at A0. If the recorded value is
        /// greater (signed compare), it is first lowered to the current one, so the result is 0
        /// instead of negative. Recorded 100 with current 130 gives 30; recorded 200 with current
        /// 130 stores 130 and gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C4BC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = 0x800A0000u;
            c.V1 = mem.ReadU32(c.V1 + 0x13DCu);
            c.V0 = mem.ReadU32(c.A0 + 0);
            c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
            if (c.V0 != 0)
            {
                mem.WriteU32(c.A0 + 0, c.V1);
            }
            c.V0 = mem.ReadU32(c.A0 + 0);
            c.V0 = c.V1 - c.V0;
        }
    }
}
