/*
 * Builds and updates two tables of 64 entries, each entry 176 bytes. The first table starts at
 * 2148270080 − 15988 and keeps its count at GP+192. The second starts at 2148270080 − 27264 and
 * keeps its count at GP+196. func_80036454 fills both tables and finds a slot for each of up to 52
 * second-table entries by probing func_80058A38. func_800363AC clears fields in each entry, and
 * func_800367A0 increments the counter at GP+188 and gives each live second-table entry the count
 * since its last update. Every method reads and writes a shared CpuContext and PSMemory, takes
 * arguments in A0–A3, returns in V0, and saves on its own stack frame any S registers and RA it
 * uses. The rest are small helpers: a state lookup, global resets, a saturating byte add, a
 * bounded probe loop and a matrix-transform wrapper.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800363AC(CpuContext c, IMemory m)
    {
        // The memory is cast to PSMemory for its typed reads and writes; passing any other IMemory
        // makes the cast throw.
        var memory = (PSMemory)m;
        // Count of first-table entries; zero skips the loop, otherwise the body runs once per
        // entry, with unsigned compares.
        c.A2 = memory.ReadU32(c.GP + 192U);
        // The 16-byte frame is reserved and released but never written.
        c.SP -= 16U;
        if (c.A2 == 0)
        {
            c.A0 = 0U;
        }
        else
        {
            c.A0 = 0U;
            c.A3 = 4294967294U;
            // V1 starts at entry 0 of the first table, and both V1 and the offset A1 advance by
            // 176 each pass.
            c.V1 = 2148270080U;
            c.V1 -= 15988U;
            c.A1 = 0U;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.At = 2148270080U;
                c.At += c.A1;
                // 2148270080 + A1 − 15872 equals entry + 116, so this zeroes the word at offset
                // 116.
                memory.WriteU32(c.At - 15872U, 0U);
                c.V0 = memory.ReadU32(c.V1 + 60U);
                c.A1 += 176U;
                c.A0 += 1U;
                // A3 is 0xFFFFFFFE, so only bit 0 of the word at offset 60 is cleared.
                c.V0 &= c.A3;
                memory.WriteU32(c.V1 + 60U, c.V0);
                c.V0 = (uint)((c.A0 < c.A2) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 += 176U;
            }
            c.V1 += 176U;
        }
        // Same pass over the second table, with its count at GP+196 and its base at 2148270080 −
        // 27264.
        c.A2 = memory.ReadU32(c.GP + 196U);
        if (c.A2 == 0)
        {
            c.A0 = 0U;
        }
        else
        {
            c.A0 = 0U;
            c.A3 = 2147483648U;
            c.A1 = 2148270080U;
            c.A1 -= 27264U;
            c.V1 = 0U;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.At = 2148270080U;
                c.At += c.V1;
                // Zeroes offset 116 of the entry (−27148 + 27264).
                memory.WriteU32(c.At - 27148U, 0U);
                // Stores 0x80000000 at offset 60; func_800367A0 skips any entry whose word there
                // has the sign bit set.
                memory.WriteU32(c.A1 + 60U, c.A3);
                c.A1 += 176U;
                c.At = 2148270080U;
                c.At += c.V1;
                // Zeroes the halfword at offset 102 (−27162 + 27264).
                memory.WriteU16(c.At - 27162U, 0);
                c.A0 += 1U;
                c.V0 = (uint)((c.A0 < c.A2) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 += 176U;
            }
            c.V1 += 176U;
        }
        c.SP += 16U;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036454(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Saves S0–S2 and RA in a 32-byte frame; S0 and S1 start at zero and serve as running
        // numbers for the first and second table.
        c.SP -= 32U;
        memory.WriteU32(c.SP + 16U, c.S0);
        c.S0 = 0U;
        memory.WriteU32(c.SP + 20U, c.S1);
        c.S1 = 0U;
        memory.WriteU32(c.SP + 28U, c.RA);
        memory.WriteU32(c.SP + 24U, c.S2);
        // RA is loaded with the return address before each call, so a callee that saves or reads
        // RA sees a return address.
        c.RA = 2147705972U;
        func_80035E68(c, m);
        c.S2 = 2148270080U;
        c.S2 -= 15988U;
        c.V0 = 1U;
        // Both table counts restart at zero and GP+188 at 1, so the loops below rebuild entries
        // from index 0.
        memory.WriteU32(c.GP + 192U, 0U);
        memory.WriteU32(c.GP + 196U, 0U);
        memory.WriteU32(c.GP + 188U, c.V0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.GP + 192U);
            c.A1 = 0U;
            c.A2 = 176U;
            // Index × 176 by shifts: (((i·2 + i)·4) − i)·16; for i = 2 that is 6, 24, 22, 352.
            c.A0 = c.V0 << 1;
            c.A0 += c.V0;
            c.A0 <<= 2;
            c.A0 -= c.V0;
            c.A0 <<= 4;
            c.A0 += c.S2;
            c.RA = 2147706036U;
            // Called with the entry pointer, 0 and the 176-byte entry size.
            func_8008F0A0(c, m);
            c.A1 = memory.ReadU32(c.GP + 192U);
            c.A2 = c.S0;
            c.A0 = c.A1 << 1;
            c.A0 += c.A1;
            c.A0 <<= 2;
            c.A0 -= c.A1;
            c.A0 <<= 4;
            c.A0 += c.S2;
            // The index goes in sign-extended from its low 16 bits, with S0 as the third argument.
            c.A1 <<= 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2147706080U;
            func_80041554(c, m);
            c.A1 = memory.ReadU32(c.GP + 192U);
            c.V0 = c.A1 << 1;
            c.V0 += c.A1;
            c.V0 <<= 2;
            c.V0 -= c.A1;
            c.V0 <<= 4;
            c.V0 += c.S2;
            c.V1 = memory.ReadU32(c.V0 + 60U);
            c.A0 = 4294967294U;
            c.V1 &= c.A0;
            memory.WriteU32(c.V0 + 60U, c.V1);
            // S0 gets an extra step whenever bit 3 is set before the normal increment, so the
            // values passed run 0–7, then 8, 10, 12, 14, then 16 up to 23, then 24, 26 and so on.
            c.V0 = c.S0 & 8U;
            if (c.V0 == 0)
            {
                c.V0 = c.A1 + 1U;
            }
            else
            {
                c.V0 = c.A1 + 1U;
                c.S0 += 1U;
            }
            memory.WriteU32(c.GP + 192U, c.V0);
            // Signed test; the loop ends when GP+192 reaches 64, so all 64 first-table entries are
            // built.
            c.V0 = (uint)(((int)c.V0 < 64) ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 += 1U;
        }
        c.S0 += 1U;
        // Second-table slots are only assigned while the count plus 12 is below 64, which gives at
        // most 52 such entries.
        c.V0 = memory.ReadU32(c.GP + 196U);
        c.V0 += 12U;
        c.V0 = (uint)(((int)c.V0 < 64) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.S2 = 2148270080U;
            c.S2 -= 27264U;
            var slotsExhausted = false;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S0 = 0U;
                var slotFree = false;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 2148139008U;
                    // N, the word at 2148139008 + 3572, is the modulus for slot numbers; each
                    // probe uses S1 modulo N.
                    c.V0 = memory.ReadU32(c.V0 + 3572U);
                    if (c.V0 != 0)
                    {
                        if (c.S1 == 2147483648U && c.V0 == uint.MaxValue)
                        {
                            c.LO = 2147483648U;
                            c.HI = 0U;
                        }
                        else
                        {
                            // Signed division with the remainder in HI; for S1 = 7 and N = 5, HI =
                            // 2.
                            c.LO = (uint)((int)c.S1 / (int)c.V0);
                            c.HI = (uint)((int)c.S1 % (int)c.V0);
                        }
                    }
                    // A zero divisor, or 0x80000000 divided by −1, traps through Bios.Break after
                    // the result registers are set.
                    if (c.V0 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = uint.MaxValue;
                    if (c.V0 != c.At)
                    {
                        c.At = 2147483648U;
                    }
                    else
                    {
                        c.At = 2147483648U;
                        if (c.S1 == c.At)
                        {
                            Bios.Break(c, m);
                        }
                    }
                    // The remainder times 4 goes to func_80058A38; a zero low halfword in its
                    // result marks the slot as free.
                    c.A0 = c.HI;
                    c.A0 <<= 2;
                    c.RA = 2147706260U;
                    func_80058A38(c, m);
                    c.V0 &= 65535U;
                    if (c.V0 == 0)
                    {
                        slotFree = true;
                        break;
                    }
                    c.V0 = 2148139008U;
                    c.V0 = memory.ReadU32(c.V0 + 3572U);
                    // S0 counts failed probes in this search; after N failures no slot is left.
                    c.S0 += 1U;
                    c.V0 = (uint)(((int)c.S0 < (int)c.V0) ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S1 += 1U;
                }
                // Leaving by exhaustion rather than by a hit advances S1 one more time.
                if (!slotFree)
                {
                    c.S1 += 1U;
                }
                c.V0 = 2148139008U;
                c.V0 = memory.ReadU32(c.V0 + 3572U);
                c.V0 = (uint)(((int)c.S0 < (int)c.V0) ? 1 : 0);
                // If all N probes failed, slot assignment stops and the remaining entries are
                // filled as empty below.
                if (c.V0 == 0)
                {
                    c.A1 = 0U;
                    slotsExhausted = true;
                    break;
                }
                c.A1 = 0U;
                c.V0 = memory.ReadU32(c.GP + 196U);
                c.A2 = 176U;
                c.A0 = c.V0 << 1;
                c.A0 += c.V0;
                c.A0 <<= 2;
                c.A0 -= c.V0;
                c.A0 <<= 4;
                c.A0 += c.S2;
                c.RA = 2147706356U;
                func_8008F0A0(c, m);
                c.V0 = 2148139008U;
                c.V0 = memory.ReadU32(c.V0 + 3572U);
                if (c.V0 != 0)
                {
                    if (c.S1 == 2147483648U && c.V0 == uint.MaxValue)
                    {
                        c.LO = 2147483648U;
                        c.HI = 0U;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.S1 / (int)c.V0);
                        c.HI = (uint)((int)c.S1 % (int)c.V0);
                    }
                }
                if (c.V0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (c.V0 != c.At)
                {
                    c.At = 2147483648U;
                }
                else
                {
                    c.At = 2147483648U;
                    if (c.S1 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                // The same remainder is recomputed for the chosen S1; it is stored ×4 at entry
                // offset 128 (−27136 + 27264) and passed as the fourth argument.
                c.A3 = c.HI;
                c.A1 = memory.ReadU32(c.GP + 196U);
                c.A2 = c.S1;
                c.V1 = c.A1 << 1;
                c.V1 += c.A1;
                c.V1 <<= 2;
                c.V1 -= c.A1;
                c.V1 <<= 4;
                c.A0 = c.V1 + c.S2;
                c.A1 <<= 16;
                c.V0 = 2147483648U;
                // Offset 60 holds 0x80000000 before func_800428B0 runs with the entry, its
                // sign-extended index and S1.
                memory.WriteU32(c.A0 + 60U, c.V0);
                c.A3 <<= 2;
                c.At = 2148270080U;
                c.At += c.V1;
                memory.WriteU32(c.At - 27136U, c.A3);
                c.A1 = (uint)((int)c.A1 >> 16);
                c.RA = 2147706480U;
                func_800428B0(c, m);
                c.V0 = memory.ReadU32(c.GP + 196U);
                c.A0 = c.V0 << 1;
                c.A0 += c.V0;
                c.A0 <<= 2;
                c.A0 -= c.V0;
                c.A0 <<= 4;
                c.A0 += c.S2;
                c.RA = 2147706516U;
                func_80041CB0(c, m);
                // Like S0 earlier, S1 gets an extra step whenever bit 3 is set.
                c.V0 = c.S1 & 8U;
                if (c.V0 != 0)
                {
                    c.S1 += 1U;
                }
                c.A0 = memory.ReadU32(c.GP + 196U);
                c.V1 = 1536U;
                c.V0 = c.A0 << 1;
                c.V0 += c.A0;
                c.V0 <<= 2;
                c.V0 -= c.A0;
                c.V0 <<= 4;
                c.At = 2148270080U;
                c.At += c.V0;
                // Sets up the entry: offset 88 gets 0, halfword 92 gets 1536, and halfwords 102
                // and 170 (−27094 + 27264) get 0.
                memory.WriteU32(c.At - 27176U, 0U);
                c.At = 2148270080U;
                c.At += c.V0;
                memory.WriteU16(c.At - 27172U, (ushort)c.V1);
                c.At = 2148270080U;
                c.At += c.V0;
                memory.WriteU16(c.At - 27162U, 0);
                c.At = 2148270080U;
                c.At += c.V0;
                memory.WriteU16(c.At - 27094U, 0);
                c.V0 = c.A0 + 1U;
                // Old index + 13 equals new count + 12, so this repeats the limit test used before
                // the loop.
                c.A0 += 13U;
                c.A0 = (uint)(((int)c.A0 < 64) ? 1 : 0);
                memory.WriteU32(c.GP + 196U, c.V0);
                if (c.A0 == 0)
                {
                    break;
                }
                c.S1 += 1U;
            }
            // S1 advances once more only when the loop ended at the count limit.
            if (!slotsExhausted)
            {
                c.S1 += 1U;
            }
        }
        // Any second-table entries still unbuilt are filled by func_8008F0A0 and marked 0x80000000
        // at offset 60 so they are skipped later; GP+196 ends at 64.
        c.A1 = memory.ReadU32(c.GP + 196U);
        c.V0 = (uint)(((int)c.A1 < 64) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.S1 = 2147483648U;
        }
        else
        {
            c.S1 = 2147483648U;
            c.S0 = 2148270080U;
            c.S0 -= 27264U;
            // A0 starts as index·2; each pass adds the index again to finish the ×176 product.
            c.A0 = c.A1 << 1;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 += c.A1;
                c.A0 <<= 2;
                c.A0 -= c.A1;
                c.A0 <<= 4;
                c.A0 += c.S0;
                c.A1 = 0U;
                c.A2 = 176U;
                c.RA = 2147706696U;
                func_8008F0A0(c, m);
                c.V1 = memory.ReadU32(c.GP + 196U);
                c.V0 = c.V1 + 1U;
                c.A1 = c.V0;
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= 2;
                c.V0 -= c.V1;
                c.V0 <<= 4;
                c.V0 += c.S0;
                memory.WriteU32(c.V0 + 60U, c.S1);
                c.V0 = (uint)(((int)c.A1 < 64) ? 1 : 0);
                memory.WriteU32(c.GP + 196U, c.A1);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = c.A1 << 1;
            }
            c.A0 = c.A1 << 1;
        }
        c.RA = memory.ReadU32(c.SP + 28U);
        c.S2 = memory.ReadU32(c.SP + 24U);
        c.S1 = memory.ReadU32(c.SP + 20U);
        c.S0 = memory.ReadU32(c.SP + 16U);
        c.SP += 32U;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800367A0(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // The counter at GP+188 is incremented first, so the counts computed below include this
        // call.
        c.V0 = memory.ReadU32(c.GP + 188U);
        c.SP -= 40U;
        memory.WriteU32(c.SP + 36U, c.RA);
        memory.WriteU32(c.SP + 32U, c.S2);
        memory.WriteU32(c.SP + 28U, c.S1);
        memory.WriteU32(c.SP + 24U, c.S0);
        c.V0 += 1U;
        memory.WriteU32(c.GP + 188U, c.V0);
        c.S1 = 0U;
        c.RA = 2147706824U;
        // Three helpers run in this order before the loop; the third gets the pointer stored at
        // 2148139008 + 3500.
        func_80035FC8(c, m);
        c.RA = 2147706832U;
        func_80043D78(c, m);
        c.A0 = 2148139008U;
        c.A0 = memory.ReadU32(c.A0 + 3500U);
        c.RA = 2147706848U;
        func_80037434(c, m);
        c.V0 = memory.ReadU32(c.GP + 196U);
        c.V1 = 2148139008U;
        c.V1 = memory.ReadU32(c.V1 + 5796U);
        // With a nonzero count, S2 points at each entry start and S0 at its word at offset 172,
        // both advancing by 176 per pass.
        if (c.V0 != 0)
        {
            c.V0 = 2148270080U;
            c.V0 -= 27264U;
            c.S0 = c.V0 + 172U;
            c.S2 = c.V0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.S2 + 60U);
                // A set sign bit at offset 60 marks an empty entry, which is skipped.
                if ((int)c.V0 < 0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.V1 = memory.ReadU32(c.S0);
                    c.A1 = memory.ReadU32(c.GP + 188U);
                    // A1 is the counter minus the value saved at offset 172, which is then
                    // overwritten with the counter; counter 10 and saved 7 give 3, and a larger
                    // saved value wraps as unsigned.
                    c.A1 -= c.V1;
                    c.V0 = memory.ReadU32(c.GP + 188U);
                    memory.WriteU32(c.S0, c.V0);
                    c.RA = 2147706928U;
                    // Called with the entry index in A0 and the elapsed count in A1.
                    func_80042D7C(c, m);
                }
                c.V0 = memory.ReadU32(c.GP + 196U);
                c.S0 += 176U;
                c.S1 += 1U;
                // GP+196 is re-read on each pass and compared unsigned with the next index.
                c.V0 = (uint)((c.S1 < c.V0) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.S2 += 176U;
            }
            c.S2 += 176U;
        }
        c.RA = memory.ReadU32(c.SP + 36U);
        c.S2 = memory.ReadU32(c.SP + 32U);
        c.S1 = memory.ReadU32(c.SP + 28U);
        c.S0 = memory.ReadU32(c.SP + 24U);
        c.SP += 40U;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036864(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // A0 is an object whose word at offset 64 points to 32-byte records, A1 selects a record
        // and A2 is the value to match; the result in V0 is 0, 2, 3 or 4.
        c.T1 = c.A0;
        c.V1 = memory.ReadU32(c.T1 + 64U);
        c.A3 = c.A1;
        c.T0 = 0U;
        c.V0 = c.A3 << 5;
        c.V0 += c.V1;
        // The bytes at record offsets 18–21 are each shifted right by 2 before comparison.
        c.V1 = memory.ReadU8(c.V0 + 18U);
        c.A0 = memory.ReadU8(c.V0 + 19U);
        c.A1 = memory.ReadU8(c.V0 + 20U);
        c.V0 = memory.ReadU8(c.V0 + 21U);
        c.V1 >>= 2;
        c.A0 >>= 2;
        c.A1 >>= 2;
        c.V0 >>= 2;
        // The first byte that matches wins, and it selects a one-bit mask (0x01000000, 0x02000000,
        // 0x04000000 or 0x08000000) into A0 and A1; a match on the first byte also sets T0, and no
        // match returns 3.
        if (c.A2 == c.V1)
        {
            c.T0 = 1U;
            c.A1 = 16777216U;
            c.A0 = 16777216U;
        }
        else if (c.A2 == c.A0)
        {
            c.A0 = 33554432U;
            c.A1 = 33554432U;
        }
        else
        {
            c.A0 = 33554432U;
            if (c.A2 == c.A1)
            {
                c.A1 = 67108864U;
                c.A0 = 67108864U;
            }
            else
            {
                c.A1 = 67108864U;
                if (c.A2 != c.V0)
                {
                    c.V0 = 3U;
                    return;
                }
                c.V0 = 3U;
                c.A1 = 134217728U;
                c.A0 = 134217728U;
            }
        }
        // T0 is also set when the shifted first byte equals (A2 + 2) & 3; for A2 = 1 matching the
        // second byte, a first value of 3 sets T0.
        c.V0 = c.A2 + 2U;
        c.V0 &= 3U;
        if (c.V0 == c.V1)
        {
            c.T0 = 1U;
        }
        c.V0 = memory.ReadU32(c.T1 + 64U);
        c.A2 = c.A3 << 5;
        c.V0 = c.A2 + c.V0;
        // With bit 0x10000000 set in the record's first word, the result is 4 if the mask bit is
        // also set and 3 otherwise.
        c.V1 = memory.ReadU32(c.V0 + 0U);
        c.V0 = 268435456U;
        c.V0 = c.V1 & c.V0;
        if (c.V0 != 0)
        {
            c.V1 &= c.A0;
            if (c.V1 == 0)
            {
                c.V0 = 3U;
            }
            else
            {
                c.V0 = 3U;
                c.V0 = 4U;
            }
            return;
        }
        // Looks at the record with the same index in the table of the object pointed to from
        // 2148139008 + 3500; if the top bit of its byte 11 is set, the result is 3.
        c.V0 = 2148139008U;
        c.V0 = memory.ReadU32(c.V0 + 3500U);
        c.V0 = memory.ReadU32(c.V0 + 64U);
        c.V0 = c.A2 + c.V0;
        c.V0 = memory.ReadU8(c.V0 + 11U);
        c.V0 >>= 7;
        if (c.V0 == 0)
        {
            // In either branch a clear mask bit in the record word gives 3; otherwise the byte at
            // 2148270080 + 6868 + index·2 decides.
            if (c.T0 == 0)
            {
                c.V0 = c.V1 & c.A1;
            }
            else
            {
                c.V0 = c.V1 & c.A1;
                if (c.V0 == 0)
                {
                    c.V0 = c.A3 << 1;
                    c.V0 = 3U;
                    return;
                }
                // With T0 set, byte value 2 gives 2, values 0 and 1 give 0, and 3 or more gives 3.
                c.V0 = c.A3 << 1;
                c.At = 2148270080U;
                c.At += c.V0;
                c.V1 = memory.ReadU8(c.At + 6868U);
                c.V0 = 2U;
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)(((int)c.V1 < 3) ? 1 : 0);
                    c.V0 = 2U;
                    return;
                }
                c.V0 = (uint)(((int)c.V1 < 3) ? 1 : 0);
                if (c.V0 != 0)
                {
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = 3U;
                    }
                    else
                    {
                        c.V0 = 3U;
                        c.V0 = 0U;
                    }
                    return;
                }
                c.V0 = 3U;
                return;
            }
            if (c.V0 == 0)
            {
                c.V0 = c.A3 << 1;
                c.V0 = 3U;
                return;
            }
            // With T0 clear, byte value 0 gives 2, 1 gives 3, 2 gives 0, and 3 or more gives 3.
            c.V0 = c.A3 << 1;
            c.At = 2148270080U;
            c.At += c.V0;
            c.V1 = memory.ReadU8(c.At + 6868U);
            c.V0 = 1U;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
                c.V0 = 3U;
                return;
            }
            c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
            if (c.V0 != 0)
            {
                if (c.V1 == 0)
                {
                    c.V0 = 2U;
                }
                else
                {
                    c.V0 = 2U;
                    c.V0 = 3U;
                }
                return;
            }
            c.V0 = 2U;
            if (c.V1 == c.V0)
            {
                c.V0 = 3U;
            }
            else
            {
                c.V0 = 3U;
                if (c.V1 != c.V0)
                {
                    return;
                }
            }
            c.V0 = 0U;
            return;
        }
        c.V0 = 3U;
    }

    /// <summary>
    /// Returns at once, changing no register and no memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036A10(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036A18(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Zeroes nine words at GP-relative offsets and sets the halfword at GP+1736 to 0xFFFF; V0
        // is left as 0xFFFFFFFF.
        c.V0 = uint.MaxValue;
        memory.WriteU32(c.GP + 212U, 0U);
        memory.WriteU32(c.GP + 220U, 0U);
        memory.WriteU32(c.GP + 2448U, 0U);
        memory.WriteU32(c.GP + 2412U, 0U);
        memory.WriteU32(c.GP + 1872U, 0U);
        memory.WriteU32(c.GP + 224U, 0U);
        memory.WriteU32(c.GP + 1768U, 0U);
        memory.WriteU32(c.GP + 3180U, 0U);
        memory.WriteU32(c.GP + 2520U, 0U);
        memory.WriteU16(c.GP + 1736U, (ushort)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036A4C(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Adds ceil(A1 / 65536), taken mod 256, to the byte at A0 + 56 and caps the sum at 255; A1
        // = 0x18000 adds 2, and byte 250 plus 10 stores 255.
        c.V0 = 65535U;
        c.V1 = memory.ReadU8(c.A0 + 56U);
        // For A1 above 0xFFFF0000 this add wraps; 0xFFFF0001 becomes 0 and adds nothing.
        c.A1 += c.V0;
        c.A1 >>= 16;
        c.A1 &= 255U;
        c.A1 += c.V1;
        c.V0 = (uint)(((int)c.A1 < 256) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A1 = 255U;
        }
        memory.WriteU8(c.A0 + 56U, (byte)c.A1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036A7C(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // A0 is kept in S2 and A1 in S0; V0 is 1 as soon as a check returns zero, and 0 once the
        // probe limit is reached.
        c.SP -= 40U;
        memory.WriteU32(c.SP + 32U, c.S2);
        c.S2 = c.A0;
        memory.WriteU32(c.SP + 24U, c.S0);
        c.S0 = c.A1;
        memory.WriteU32(c.SP + 36U, c.RA);
        memory.WriteU32(c.SP + 28U, c.S1);
        c.RA = 2147707548U;
        // First check, made with the incoming A0 and A1; a zero result returns 1 with no probing.
        func_8003F7CC(c, m);
        if (c.V0 == 0)
        {
            c.V0 = 1U;
        }
        else
        {
            c.V0 = 1U;
            c.V0 = 2148139008U;
            c.V0 = memory.ReadU32(c.V0 + 3500U);
            c.V1 = memory.ReadU32(c.V0 + 72U);
            c.V0 = c.S0 << 4;
            c.V0 += c.V1;
            c.V1 = 2148139008U;
            c.V1 = memory.ReadU32(c.V1 + 5364U);
            c.V0 = memory.ReadU32(c.V0 + 0U);
            // The signed halfword at offset 42 of the object pointed to from 2148139008 + 5364 is
            // the multiplier, with zero treated as 1.
            c.V1 = (uint)(short)memory.ReadU16(c.V1 + 42U);
            // Bits 28–29 of the word at A1·16, in the table pointed to from the object's offset
            // 72, plus 1 give a count from 1 to 4.
            c.S0 = c.V0 >> 28;
            c.S0 &= 3U;
            if (c.V1 != 0)
            {
                c.S0 += 1U;
            }
            else
            {
                c.S0 += 1U;
                c.V1 = 1U;
            }
            // The limit is count × multiplier, taken from LO; bit value 2 with multiplier 0 gives
            // 3 × 1 = 3.
            long v0 = (long)(int)c.S0 * (long)(int)c.V1;
            c.LO = (uint)v0;
            c.HI = (uint)(v0 >> 32);
            c.S1 = 1U;
            c.A0 = c.SP + 16U;
            c.S0 = c.LO;
            c.A1 = c.S2;
            c.RA = 2147707640U;
            // func_8003D0B4 gets the local word at SP+16 and the original A0; the loop then passes
            // that word to func_8003F7E0 and advances it with func_8003D0CC.
            func_8003D0B4(c, m);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = memory.ReadU32(c.SP + 16U);
                c.RA = 2147707652U;
                func_8003F7E0(c, m);
                if (c.V0 == 0)
                {
                    c.V0 = 1U;
                    break;
                }
                c.V0 = 1U;
                c.A1 = memory.ReadU32(c.SP + 16U);
                c.A0 = c.SP + 16U;
                c.S1 += 1U;
                c.RA = 2147707676U;
                func_8003D0CC(c, m);
                // S1 starts at 1, so a limit of 3 allows two calls to func_8003F7E0 before 0 is
                // returned; the unsigned compare treats a negative product as a very large limit.
                c.V0 = (uint)((c.S1 < c.S0) ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 0U;
                    break;
                }
                c.V0 = 0U;
            }
        }
        c.RA = memory.ReadU32(c.SP + 36U);
        c.S2 = memory.ReadU32(c.SP + 32U);
        c.S1 = memory.ReadU32(c.SP + 28U);
        c.S0 = memory.ReadU32(c.SP + 24U);
        c.SP += 40U;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036B44(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // A0 is a matrix pointer, A1–A3 are three angles, and the fifth argument comes from
        // SP+136, which is the caller's SP+16 once this 120-byte frame is in place.
        c.SP -= 120U;
        memory.WriteU32(c.SP + 108U, c.S3);
        c.S3 = memory.ReadU32(c.SP + 136U);
        memory.WriteU32(c.SP + 112U, c.S4);
        c.S4 = c.A0;
        memory.WriteU32(c.SP + 96U, c.S0);
        c.S0 = c.A1;
        memory.WriteU32(c.SP + 100U, c.S1);
        c.S1 = c.A2;
        memory.WriteU32(c.SP + 104U, c.S2);
        c.S2 = c.A3;
        c.A0 = c.SP + 16U;
        c.A2 = 40U;
        memory.WriteU32(c.SP + 116U, c.RA);
        c.A1 = c.S3;
        c.RA = 2147707780U;
        // Called with a 40-byte local buffer at SP+16, the fifth argument and 40.
        func_80013A44(c, m);
        // The angles are stored as halfwords at SP+88, 90 and 92 to form the vector that
        // RotMatrixYXZ reads.
        memory.WriteU16(c.SP + 88U, (ushort)c.S0);
        memory.WriteU16(c.SP + 90U, (ushort)c.S1);
        memory.WriteU16(c.SP + 92U, (ushort)c.S2);
        c.RA = 2147707796U;
        // PushMatrix here and PopMatrix at the end restore the GTE's current matrix to what it was
        // on entry.
        PushMatrix(c, m);
        c.A0 = c.SP + 88U;
        c.S0 = c.SP + 56U;
        c.A1 = c.S0;
        c.RA = 2147707812U;
        // Builds a rotation matrix at SP+56 from the angle vector; MulMatrix then combines it into
        // the matrix at S4.
        RotMatrixYXZ(c, m);
        c.A0 = c.S4;
        c.A1 = c.S0;
        c.RA = 2147707824U;
        MulMatrix(c, m);
        c.A0 = c.S4;
        c.A1 = c.SP + 16U;
        c.A2 = c.S3;
        c.A3 = 0U;
        c.RA = 2147707844U;
        // func_80021DD8 gets the updated matrix, the local buffer, the fifth argument and 0.
        func_80021DD8(c, m);
        c.RA = 2147707852U;
        PopMatrix(c, m);
        c.RA = memory.ReadU32(c.SP + 116U);
        c.S4 = memory.ReadU32(c.SP + 112U);
        c.S3 = memory.ReadU32(c.SP + 108U);
        c.S2 = memory.ReadU32(c.SP + 104U);
        c.S1 = memory.ReadU32(c.SP + 100U);
        c.S0 = memory.ReadU32(c.SP + 96U);
        c.SP += 120U;
    }
}
