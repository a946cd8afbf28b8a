/*
 * Loads and steps through a table of 3-byte records, and holds start-up and arithmetic helpers.
 * func_80085FF4 reads an entry from a big-endian header at 0x800B0000-0x338c and loads it through
 * func_8005C130. If the loaded head's first word matches a fixed tag, it passes the body to
 * func_8008F090 with the record table at 0x800B0000-0x5358 as destination. func_80085FB0 zeroes
 * the index at GP+0x5e8 and sets the active flag at GP+0xc10. Each func_80086284 call then emits
 * one record into the halfword at GP+0x84c until the index reaches the signed count at
 * 0x800B0000-0x3390.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Returns only the low 16 bits of func_800849E8's V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085D38(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP -= 0x18u;
            psm.WriteU32(c.SP + 0x10u, (uint)(int)c.RA);
            c.RA = 0x80085D48u;
            func_800849E8(c, m);
            c.RA = psm.ReadU32(c.SP + 0x10u);
            c.V0 = c.V0 & 0xffffu;
            c.SP += 0x18u;
        }

        /// <summary>
        /// Returns 1 only when the GP+0x7b4 word is zero and func_80085D38's result has any of the
        /// bits in 0x4009 set. A nonzero GP+0x7b4 skips the call and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085D58(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = psm.ReadU32(c.GP + 0x7b4u);
            c.SP -= 0x18u;
            psm.WriteU32(c.SP + 0x10u, (uint)(int)c.RA);
            if (c.V0 == 0u)
            {
                c.RA = 0x80085D78u;
                func_80085D38(c, m);
                c.V0 = c.V0 & 0x4009u;
                c.V0 = (0u < c.V0) ? 1u : 0u;
            }
            else
            {
                c.V0 = 0u;
            }
            c.RA = psm.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }

        /// <summary>
        /// Wraps one call to func_8001173C; func_80085DB0 uses it as its repeat step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085D90(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP -= 0x18u;
            psm.WriteU32(c.SP + 0x10u, (uint)(int)c.RA);
            c.RA = 0x80085DA0u;
            func_8001173C(c, m);
            c.RA = psm.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }

        /// <summary>
        /// Emits one record when the flag at GP+0xc10 is set and the index is below the count. A
        /// record's first two bytes form a little-endian value; that value, or 0x4009 if
        /// func_80085D58 returns nonzero, goes to the GP+0x84c halfword. func_80085D90 then runs
        /// once per repeat (byte 2), func_80083070 runs once, and the index advances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085DB0(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = psm.ReadU32(c.GP + 0xc10u);
            c.SP -= 0x18u;
            c.V1 = 0u;
            psm.WriteU32(c.SP + 0x14u, (uint)(int)c.RA);
            psm.WriteU32(c.SP + 0x10u, (uint)(int)c.S0);
            if (c.V0 != 0u)
            {
                c.V1 = 0x800B0000u;
                c.V1 = (uint)(short)psm.ReadU16(c.V1 - 0x3390u);
                c.V0 = psm.ReadU32(c.GP + 0x5e8u);
                // The compare is signed, so a zero or negative count emits nothing.
                c.V1 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            }
            if (c.V1 != 0u)
            {
                c.V0 = psm.ReadU32(c.GP + 0x5e8u);
                // Index times 3 gives the record offset: index 2 addresses bytes 6 to 8.
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = 0x800B0000u;
                c.V0 = c.V0 - 0x5358u;
                c.S0 = c.V1 + c.V0;
                c.RA = 0x80085E04u;
                func_80085D58(c, m);
                c.V1 = 0x4009u;
                if (c.V0 == 0u)
                {
                    c.V0 = psm.ReadU8(c.S0 + 0x1u);
                    c.V1 = psm.ReadU8(c.S0 + 0x0u);
                    c.V0 = c.V0 << 8;
                    c.V1 = c.V1 | c.V0;
                }
                psm.WriteU16(c.GP + 0x84cu, (ushort)c.V1);
                c.S0 = psm.ReadU8(c.S0 + 0x2u);
                c.V0 = c.S0;
                // The repeat byte is unsigned, so 0 makes no calls and 255 makes 255.
                while ((int)c.V0 > 0)
                {
                    c.S0 = c.S0 - 1u;
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.RA = 0x80085E34u;
                    func_80085D90(c, m);
                    c.V0 = c.S0;
                }
                c.S0 = c.S0 - 1u;
                c.RA = 0x80085E48u;
                func_80083070(c, m);
                c.V0 = psm.ReadU32(c.GP + 0x5e8u);
                c.V1 = psm.ReadU32(c.GP + 0x7b4u);
                c.A0 = c.V0 + 1u;
                psm.WriteU32(c.GP + 0x5e8u, c.A0);
                // Once the advanced index reaches the count, and only while GP+0x7b4 is zero, the
                // GP+0x84c halfword is overwritten with 0x4009.
                if (c.V1 == 0u)
                {
                    c.V0 = 0x800B0000u;
                    c.V0 = (uint)(short)psm.ReadU16(c.V0 - 0x3390u);
                    c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x4009u;
                    }
                    else
                    {
                        c.V0 = 0x4009u;
                        psm.WriteU16(c.GP + 0x84cu, (ushort)c.V0);
                    }
                }
            }
            c.RA = psm.ReadU32(c.SP + 0x14u);
            c.S0 = psm.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }

        /// <summary>
        /// Clears the 0x28-byte area at 0x800B0000-0x33b4 via func_8008F0A0 and zeroes the flags at
        /// GP+0xc10 and GP+0x7b4 and the count halfword. It calls func_8005C130(0x27, 0, 0x800,
        /// buffer) with the buffer pointer stored at 0x800A1558. It then copies that buffer's first
        /// 84 bytes to the header at 0x800B0000-0x338c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085E90(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP -= 0x18u;
            c.A0 = 0x800B0000u;
            c.A0 = c.A0 - 0x33b4u;
            c.A1 = 0u;
            psm.WriteU32(c.SP + 0x10u, (uint)(int)c.RA);
            c.A2 = 0x28u;
            c.RA = 0x80085EACu;
            func_8008F0A0(c, m);
            c.A3 = 0x800A0000u;
            c.A3 = psm.ReadU32(c.A3 + 0x1558u);
            c.A0 = 0x27u;
            c.A1 = 0u;
            psm.WriteU32(c.GP + 0xc10u, 0x0u);
            psm.WriteU32(c.GP + 0x7b4u, 0x0u);
            c.At = 0x800B0000u;
            psm.WriteU16(c.At - 0x3390u, (ushort)0x0u);
            c.A2 = 0x800u;
            c.RA = 0x80085ED4u;
            func_8005C130(c, m);
            c.A2 = 0x800A0000u;
            c.A2 = psm.ReadU32(c.A2 + 0x1558u);
            c.A3 = 0x800B0000u;
            c.A3 = c.A3 - 0x338cu;
            // The plain word copy is used only when source and destination both have their low two
            // bits clear.
            c.V0 = c.A2 | c.A3;
            c.V0 = c.V0 & 3u;
            // T0 is the source end for the block loop: 0x50 bytes make five 16-byte blocks.
            c.T0 = c.A2 + 0x50u;
            if (c.V0 != 0u)
            {
                CopyBlocksUnaligned(c, m, psm);
            }
            else
            {
                CopyBlocksAligned(c, m, psm);
            }
            // The block loops leave A3 at the last block, so it is advanced here before the
            // trailing word goes to destination offset 0x50.
            c.A3 += 0x10u;
            c.V0 = psm.ReadWordLeft(c.V0, c.A2 + 0x3u);
            c.V0 = psm.ReadWordRight(c.V0, c.A2 + 0x0u);
            psm.WriteWordLeft(c.A3 + 0x3u, c.V0);
            c.RA = psm.ReadU32(c.SP + 0x10u);
            psm.WriteWordRight(c.A3 + 0x0u, c.V0);
            c.SP += 0x18u;
        }

        /// <summary>
        /// Increments the counter at GP+0x778 and returns the new value; func_80086284 resets it to
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085F94(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = psm.ReadU32(c.GP + 0x778u);
            c.V0 = c.V0 + 1u;
            psm.WriteU32(c.GP + 0x778u, c.V0);
            c.V0 = psm.ReadU32(c.GP + 0x778u);
        }

        /// <summary>
        /// Clears the GP+0x84c halfword and the index and sets the active flag to 1, then calls
        /// func_800116FC and func_80082D90 in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085FB0(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP -= 0x18u;
            c.V0 = 1u;
            psm.WriteU32(c.SP + 0x10u, (uint)(int)c.RA);
            psm.WriteU16(c.GP + 0x84cu, (ushort)0x0u);
            psm.WriteU32(c.GP + 0x5e8u, 0x0u);
            psm.WriteU32(c.GP + 0xc10u, c.V0);
            c.RA = 0x80085FD0u;
            func_800116FC(c, m);
            c.RA = 0x80085FD8u;
            func_80082D90(c, m);
            c.RA = psm.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }

        /// <summary>
        /// Clears only the active flag; the index and count stay as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085FE8(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            psm.WriteU32(c.GP + 0xc10u, 0x0u);
        }

        /// <summary>
        /// Loads entry A0 and returns 1 on success, otherwise 0. The header holds a big-endian
        /// count, then 8-byte entries of two big-endian words: one passed as A1 to func_8005C130,
        /// and a size. Sizes 0x29..0x1FCC are loaded rounded up to 0x800, and the first 0x28 loaded
        /// bytes are copied to 0x800B0000-0x33b4. Only if their first word matches the tag does the
        /// body go to func_8008F090.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085FF4(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP -= 0x20u;
            psm.WriteU32(c.SP + 0x10u, (uint)(int)c.S0);
            c.S0 = c.A0;
            psm.WriteU32(c.SP + 0x18u, (uint)(int)c.S2);
            c.S2 = 0x800B0000u;
            c.S2 = c.S2 - 0x33b4u;
            c.A0 = c.S2;
            c.A1 = 0u;
            c.A2 = 0x28u;
            psm.WriteU32(c.SP + 0x1cu, (uint)(int)c.RA);
            psm.WriteU32(c.SP + 0x14u, (uint)(int)c.S1);
            c.RA = 0x80086024u;
            func_8008F0A0(c, m);
            c.A3 = 0x800B0000u;
            c.A3 = c.A3 - 0x338cu;
            c.A0 = psm.ReadU32(c.A3 + 0x0u);
            c.S1 = 0u;
            c.A1 = 0u;
            c.A2 = 0xff0000u;
            c.At = 0x800B0000u;
            psm.WriteU16(c.At - 0x3390u, (ushort)0x0u);
            psm.WriteU32(c.GP + 0x5e8u, 0x0u);
            // Reverses byte order: header bytes 00 00 00 05 read back as a count of 5.
            c.V1 = c.A0 >> 24;
            c.V0 = c.A0 >> 8;
            c.V0 = c.V0 & 0xff00u;
            c.V1 = c.V1 | c.V0;
            c.V0 = c.A0 << 8;
            c.V0 = c.V0 & c.A2;
            c.V1 = c.V1 | c.V0;
            c.A0 = c.A0 << 24;
            c.V1 = c.V1 | c.A0;
            // A negative A0 leaves A1 at 0, so negative and out-of-range indexes both return 0
            // without loading.
            if ((int)c.S0 >= 0)
            {
                c.A1 = ((int)c.S0 < (int)c.V1) ? 1u : 0u;
            }
            c.A1 = (0u < c.A1) ? 1u : 0u;
            c.V0 = c.S1;
            if (c.A1 != 0u)
            {
                // Entry A0 starts at header + 4 + 8*A0, so entry 2 starts 20 bytes in.
                c.A1 = c.S0 << 3;
                c.A1 = c.A1 + c.A3;
                c.V1 = psm.ReadU32(c.A1 + 0x4u);
                c.A1 = psm.ReadU32(c.A1 + 0x8u);
                c.A0 = c.V1 >> 24;
                c.V0 = c.V1 >> 8;
                c.V0 = c.V0 & 0xff00u;
                c.A0 = c.A0 | c.V0;
                c.V0 = c.V1 << 8;
                c.V0 = c.V0 & c.A2;
                c.A0 = c.A0 | c.V0;
                c.V1 = c.V1 << 24;
                c.A3 = c.A0 | c.V1;
                c.V1 = c.A1 >> 24;
                c.V0 = c.A1 >> 8;
                c.V0 = c.V0 & 0xff00u;
                c.V1 = c.V1 | c.V0;
                c.V0 = c.A1 << 8;
                c.V0 = c.V0 & c.A2;
                c.V1 = c.V1 | c.V0;
                c.A1 = c.A1 << 24;
                c.S0 = c.V1 | c.A1;
                c.V0 = c.S0 - 0x29u;
                // Unsigned window: sizes 0x29 to 0x1FCC pass. 0x28 wraps to a huge value and
                // 0x1FCD gives exactly 0x1FA4, so both fail.
                c.V0 = (c.V0 < 0x1fa4u) ? 1u : 0u;
                c.V0 = c.V0 ^ 0x1u;
                if (c.V0 != 0u)
                {
                    c.V0 = c.S1;
                }
                else
                {
                    c.V0 = c.S1;
                    c.A0 = 0x27u;
                    c.A1 = c.A3;
                    c.A3 = 0x800A0000u;
                    c.A3 = psm.ReadU32(c.A3 + 0x1558u);
                    // Rounds up to a multiple of 0x800: 0x1000 stays 0x1000 and 0x1001 becomes
                    // 0x1800.
                    c.V0 = c.S0 + 0x7ffu;
                    c.A2 = 0xfffff800u;
                    c.A2 = c.V0 & c.A2;
                    c.RA = 0x8008610Cu;
                    func_8005C130(c, m);
                    c.A2 = 0x800A0000u;
                    c.A2 = psm.ReadU32(c.A2 + 0x1558u);
                    c.A3 = c.S2;
                    c.V0 = c.A2 | c.A3;
                    c.V0 = c.V0 & 0x3u;
                    // Two 16-byte blocks plus the two trailing words copy exactly 0x28 bytes,
                    // filling the area cleared above.
                    c.T0 = c.A2 + 0x20u;
                    if (c.V0 != 0u)
                    {
                        CopyBlocksUnaligned(c, m, psm);
                    }
                    else
                    {
                        CopyBlocksAligned(c, m, psm);
                    }
                    c.A3 += 0x10u;
                    c.V0 = psm.ReadWordLeft(c.V0, c.A2 + 0x3u);
                    c.V0 = psm.ReadWordRight(c.V0, c.A2 + 0x0u);
                    c.V1 = psm.ReadWordLeft(c.V1, c.A2 + 0x7u);
                    c.V1 = psm.ReadWordRight(c.V1, c.A2 + 0x4u);
                    psm.WriteWordLeft(c.A3 + 0x3u, c.V0);
                    psm.WriteWordRight(c.A3 + 0x0u, c.V0);
                    psm.WriteWordLeft(c.A3 + 0x7u, c.V1);
                    psm.WriteWordRight(c.A3 + 0x4u, c.V1);
                    c.V1 = 0x800B0000u;
                    c.V1 = psm.ReadU32(c.V1 - 0x33b4u);
                    // The first copied word must equal this fixed value, compared as a
                    // little-endian word; any other value returns 0.
                    c.V0 = 0x50440000u;
                    c.V0 = c.V0 | 0x4343u;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = c.S1;
                    }
                    else
                    {
                        c.V0 = c.S1;
                        c.A1 = 0x800A0000u;
                        c.A1 = psm.ReadU32(c.A1 + 0x1558u);
                        c.A0 = 0x800B0000u;
                        c.A0 = c.A0 - 0x5358u;
                        // The body after the 0x28-byte head, size minus 0x28 bytes from
                        // buffer+0x28, goes to func_8008F090 with the record table as first
                        // argument.
                        c.A2 = c.S0 - 0x28u;
                        c.S1 = 1u;
                        c.A1 = c.A1 + 0x28u;
                        c.RA = 0x80086200u;
                        func_8008F090(c, m);
                        c.V0 = c.S1;
                    }
                }
            }
            c.RA = psm.ReadU32(c.SP + 0x1cu);
            c.S2 = psm.ReadU32(c.SP + 0x18u);
            c.S1 = psm.ReadU32(c.SP + 0x14u);
            c.S0 = psm.ReadU32(c.SP + 0x10u);
            c.SP += 0x20u;
        }

        /// <summary>
        /// Returns the header's big-endian entry count as a host-order value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086220(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = 0x800B0000u;
            c.V0 = psm.ReadU32(c.V0 - 0x338cu);
            c.A0 = 0xff0000u;
            c.A1 = c.V0 >> 24;
            c.V1 = c.V0 >> 8;
            c.V1 = c.V1 & 0xff00u;
            c.A1 = c.A1 | c.V1;
            c.V1 = c.V0 << 8;
            c.V1 = c.V1 & c.A0;
            c.A1 = c.A1 | c.V1;
            c.V0 = c.V0 << 24;
            c.V0 = c.A1 | c.V0;
        }

        /// <summary>
        /// Returns a sign-extended byte from the 0x28-byte head area, so 0xFF reads as -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086254(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = 0x800B0000u;
            c.V0 = (uint)(sbyte)psm.ReadU8(c.V0 - 0x33afu);
        }

        /// <summary>
        /// Same as func_80086254, but for the byte one address lower.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086264(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = 0x800B0000u;
            c.V0 = (uint)(sbyte)psm.ReadU8(c.V0 - 0x33b0u);
        }

        /// <summary>
        /// Same as func_80086254, but for the byte one address higher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086274(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = 0x800B0000u;
            c.V0 = (uint)(sbyte)psm.ReadU8(c.V0 - 0x33aeu);
        }

        /// <summary>
        /// While active, emits one record via func_80085DB0 if the index is below the count;
        /// otherwise it clears the active flag. The GP+0x778 counter is zeroed on every call,
        /// active or not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086284(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = psm.ReadU32(c.GP + 0xc10u);
            c.SP -= 0x18u;
            psm.WriteU32(c.SP + 0x10u, (uint)(int)c.RA);
            if (c.V0 != 0u)
            {
                c.V1 = 0x800B0000u;
                c.V1 = (uint)(short)psm.ReadU16(c.V1 - 0x3390u);
                c.V0 = psm.ReadU32(c.GP + 0x5e8u);
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.RA = 0x800862B8u;
                    func_80085DB0(c, m);
                }
                else
                {
                    psm.WriteU32(c.GP + 0xc10u, 0x0u);
                }
            }
            psm.WriteU32(c.GP + 0x778u, 0x0u);
            c.RA = psm.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }

        /// <summary>
        /// When the active flag is set and the word at 0x800A1478 has either low bit set, calls
        /// func_80060010(0, 0x800A1058, word at GP+0x340, word at GP+0x344).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800862D8(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = psm.ReadU32(c.GP + 0xc10u);
            c.SP -= 0x18u;
            c.A1 = 0u;
            psm.WriteU32(c.SP + 0x10u, (uint)(int)c.RA);
            if (c.V0 != 0u)
            {
                c.A1 = 0x800A0000u;
                c.A1 = c.A1 + 0x1058u;
            }
            if (c.A1 != 0u)
            {
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 0x1478u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != 0u)
                {
                    c.A2 = psm.ReadU32(c.GP + 0x340u);
                    c.A3 = psm.ReadU32(c.GP + 0x344u);
                    c.A0 = 0u;
                    c.RA = 0x80086324u;
                    func_80060010(c, m);
                }
            }
            c.RA = psm.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }

        /// <summary>
        /// Zeroes words from 0x800A1060 up to 0x800EBC38 and sets SP to the word at 0x800A0D58
        /// minus 8, with bit 31 set. It stores the end address and a size at 0x800A0000-0x6084 and
        /// -0x6080 and saves RA at 0x800A12FC. It then sets GP and FP and calls func_80086B5C,
        /// func_80012D20, Bios.Break and __main in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80086334(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = c.V0 + 0x1060u;
            c.V1 = 0x800F0000u;
            c.V1 = c.V1 - 0x43c8u;
            // The do-while clears at least one word; here it clears (0x800EBC38 - 0x800A1060) / 4
            // = 76534 words.
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                psm.WriteU32(c.V0, 0x0u);
                c.V0 = c.V0 + 0x4u;
                c.At = (c.V0 < c.V1) ? 1u : 0u;
            } while (c.At != 0u);
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 0xd58u);
            c.V0 = c.V0 - 0x8u;
            c.T0 = 0x80000000u;
            c.SP = c.V0 | c.T0;
            c.A0 = 0x800F0000u;
            c.A0 = c.A0 - 0x43c8u;
            // The shift pair clears the top three bits, turning 0x800EBC38 into 0x000EBC38. Bit 31
            // is restored for the value stored at -0x6084.
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 >> 3;
            c.V1 = 0x800A0000u;
            c.V1 = psm.ReadU32(c.V1 + 0xd5cu);
            // Size = (stack word - 8) - word at 0x800A0D5C - masked end address. It stays in A1
            // for func_80086B5C, whose A0 is the end address plus 4.
            c.A1 = c.V0 - c.V1;
            c.A1 = c.A1 - c.A0;
            c.At = 0x800A0000u;
            psm.WriteU32(c.At - 0x6080u, c.A1);
            c.A0 = c.A0 | c.T0;
            c.At = 0x800A0000u;
            psm.WriteU32(c.At - 0x6084u, c.A0);
            c.At = 0x800A0000u;
            psm.WriteU32(c.At + 0x12fcu, (uint)(int)c.RA);
            c.GP = 0x800A0000u;
            c.GP = c.GP + 0xd10u;
            c.FP = c.SP;
            c.A0 = c.A0 + 0x4u;
            c.RA = 0x800863C4u;
            func_80086B5C(c, m);
            c.RA = 0x800A0000u;
            c.RA = psm.ReadU32(c.RA + 0x12fcu);
            c.RA = 0x800863D8u;
            func_80012D20(c, m);
            Bios.Break(c, m);
            __main(c, m);
        }

        /// <summary>
        /// When the word at 0x800A0000-0x6088 is zero, sets it to 1. Later calls find it set and
        /// only save and restore S0, S1 and RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __main(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.T0 = 0x800A0000u;
            c.T0 = psm.ReadU32(c.T0 - 0x6088u);
            c.SP -= 0x10u;
            psm.WriteU32(c.SP + 0x4u, (uint)(int)c.S0);
            psm.WriteU32(c.SP + 0x8u, (uint)(int)c.S1);
            psm.WriteU32(c.SP + 0xcu, (uint)(int)c.RA);
            if (c.T0 != 0u)
            {
                c.T0 = 1u;
            }
            else
            {
                c.T0 = 1u;
                c.At = 0x800A0000u;
                psm.WriteU32(c.At - 0x6088u, c.T0);
                c.S0 = 0x80010000u;
                c.S1 = 0u;
                if (c.S1 != 0u)
                {
                    do
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.T0 = psm.ReadU32(c.S0 + 0x0u);
                        c.S0 = c.S0 + 0x4u;
                        c.S1 = c.S1 - 1u;
                        c.RA = 0x8008642Cu;
                        Dispatcher.Call(c, m, c.T0);
                    } while (c.S1 != 0u);
                }
            }
            c.RA = psm.ReadU32(c.SP + 0xcu);
            c.S1 = psm.ReadU32(c.SP + 0x8u);
            c.S0 = psm.ReadU32(c.SP + 0x4u);
            c.SP += 0x10u;
        }

        /// <summary>
        /// Reads the same flag as __main, saving and restoring S0, S1 and RA around the check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __do_global_dtors(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.T0 = 0x800A0000u;
            c.T0 = psm.ReadU32(c.T0 - 0x6088u);
            c.SP -= 0x10u;
            psm.WriteU32(c.SP + 0x4u, (uint)(int)c.S0);
            psm.WriteU32(c.SP + 0x8u, (uint)(int)c.S1);
            psm.WriteU32(c.SP + 0xcu, (uint)(int)c.RA);
            if (c.T0 != 0u)
            {
                c.S0 = 0x80010000u;
                c.S1 = 0u;
                if (c.S1 != 0u)
                {
                    do
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.T0 = psm.ReadU32(c.S0 + 0x0u);
                        c.S0 = c.S0 + 0x4u;
                        c.S1 = c.S1 - 1u;
                        c.RA = 0x80086494u;
                        Dispatcher.Call(c, m, c.T0);
                    } while (c.S1 != 0u);
                }
            }
            c.RA = psm.ReadU32(c.SP + 0xcu);
            c.S1 = psm.ReadU32(c.SP + 0x8u);
            c.S0 = psm.ReadU32(c.SP + 0x4u);
            c.SP += 0x10u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __divdi3(CpuContext c, IMemory m)
        {
            // Signed 64-bit division: A0:A1 by A2:A3 (low words in A0 and A2); the quotient goes
            // to V0 (low) and V1 (high).
            long dividend = (long)((ulong)c.A1 << 32 | c.A0);
            // C# long division truncates toward zero. A zero divisor throws DivideByZeroException,
            // and long.MinValue divided by -1 throws OverflowException.
            long divisor = (long)((ulong)c.A3 << 32 | c.A2);
            long quotient = dividend / divisor;
            c.V0 = (uint)quotient;
            c.V1 = (uint)((ulong)quotient >> 32);
        }

        /// <summary>
        /// Copies 16-byte blocks from A2 to A3 until A2 equals T0; each Left/Right pair moves one
        /// 32-bit word at any alignment. T0 - A2 must be a positive multiple of 16, since the loop
        /// tests only equality. A3 is not advanced after the last block, and V0, V1, A0 and A1 are
        /// overwritten.
        /// </summary>
        private static void CopyBlocksUnaligned(CpuContext c, IMemory m, PSMemory psm)
        {
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = psm.ReadWordLeft(c.V0, c.A2 + 0x3u);
                c.V0 = psm.ReadWordRight(c.V0, c.A2 + 0x0u);
                c.V1 = psm.ReadWordLeft(c.V1, c.A2 + 0x7u);
                c.V1 = psm.ReadWordRight(c.V1, c.A2 + 0x4u);
                c.A0 = psm.ReadWordLeft(c.A0, c.A2 + 0xbu);
                c.A0 = psm.ReadWordRight(c.A0, c.A2 + 0x8u);
                c.A1 = psm.ReadWordLeft(c.A1, c.A2 + 0xfu);
                c.A1 = psm.ReadWordRight(c.A1, c.A2 + 0xcu);
                psm.WriteWordLeft(c.A3 + 0x3u, c.V0);
                psm.WriteWordRight(c.A3 + 0x0u, c.V0);
                psm.WriteWordLeft(c.A3 + 0x7u, c.V1);
                psm.WriteWordRight(c.A3 + 0x4u, c.V1);
                psm.WriteWordLeft(c.A3 + 0xbu, c.A0);
                psm.WriteWordRight(c.A3 + 0x8u, c.A0);
                psm.WriteWordLeft(c.A3 + 0xfu, c.A1);
                psm.WriteWordRight(c.A3 + 0xcu, c.A1);
                c.A2 += 0x10u;
                if (c.A2 == c.T0)
                {
                    break;
                }
                c.A3 += 0x10u;
            }
        }

        /// <summary>
        /// Follows the same contract as CopyBlocksUnaligned but with plain word accesses, so A2 and
        /// A3 must both be 4-byte aligned.
        /// </summary>
        private static void CopyBlocksAligned(CpuContext c, IMemory m, PSMemory psm)
        {
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = psm.ReadU32(c.A2 + 0x0u);
                c.V1 = psm.ReadU32(c.A2 + 0x4u);
                c.A0 = psm.ReadU32(c.A2 + 0x8u);
                c.A1 = psm.ReadU32(c.A2 + 0xcu);
                psm.WriteU32(c.A3 + 0x0u, c.V0);
                psm.WriteU32(c.A3 + 0x4u, c.V1);
                psm.WriteU32(c.A3 + 0x8u, c.A0);
                psm.WriteU32(c.A3 + 0xcu, c.A1);
                c.A2 += 0x10u;
                if (c.A2 == c.T0)
                {
                    break;
                }
                c.A3 += 0x10u;
            }
        }
    }
}
