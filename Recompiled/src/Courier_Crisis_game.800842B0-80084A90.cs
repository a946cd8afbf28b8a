/*
 * Reads and updates fixed global memory locations through PSMemory. Every method takes its inputs
 * from CpuContext registers, with A0 as the argument and V0 as the result, and uses SP and RA for
 * a saved-register stack frame wherever it calls out. func_800842E0 is the largest: it advances
 * two counters and reads a state byte at 0x800A13D0, a flag word at 0x800A1560 and a signed word
 * at 0x800A17F0. From these it settles the halfwords at 0x800BF8A4, 0x800BF8AA and 0x800BF8B0 and
 * the byte at 0x800A1944. Most other methods index a table of 34-byte records starting at
 * 0x800AABE4 and test or extract fields of one record.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Recompiled;
using CourierCrisis.Shared;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800842B0(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V0 = 0x800A0000u;
        c.V0 = p.ReadU32(c.V0 + 0x13DCu);
        c.At = 0x800B0000u;
        // 0x800B0000 − 0x2AE4 = 0x800AD51C. The word read from 0x800A13DC is stored there
        // unchanged, and V0 still holds it afterwards.
        p.WriteU32(c.At - 0x2AE4u, c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800842C8(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V0 = 0x800A0000u;
        c.V0 = p.ReadU32(c.V0 + 0x13DCu);
        c.At = 0x800B0000u;
        // Copies the same source word as func_800842B0, but stores it four bytes higher, at
        // 0x800AD520 (0x800B0000 − 0x2AE0).
        p.WriteU32(c.At - 0x2AE0u, c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800842E0(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V1 = 0x800A0000u;
        c.V1 = p.ReadU8(c.V1 + 0x13D0u);
        // Opens a 0x28-byte frame and saves RA at SP+0x24 and S0 at SP+0x20 (S0 in both branches
        // below). Both are restored after Body, because the calls overwrite RA and the decision
        // logic overwrites S0.
        c.SP -= 0x28;
        c.V0 = 6;
        p.WriteU32(c.SP + 0x24, c.RA);
        // The halfword counter at 0x800A159C advances only when the state byte at 0x800A13D0
        // equals 6.
        if (c.V1 != c.V0)
        {
            p.WriteU32(c.SP + 0x20, c.S0);
        }
        else
        {
            p.WriteU32(c.SP + 0x20, c.S0);
            c.V0 = 0x800A0000u;
            c.V0 = p.ReadU16(c.V0 + 0x159Cu);
            c.V0 += 1;
            c.At = 0x800A0000u;
            p.WriteU16(c.At + 0x159Cu, (ushort)c.V0);
            c.V0 &= 0xFFFFu;
            // The counter is compared after masking to 16 bits. For example, 254 becomes 255,
            // fails the < 255 test and takes the reset branch, so 255 is the highest value it
            // reaches before being put back to 0.
            c.V0 = (c.V0 < 255u) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = 0x2Eu;
            }
            else
            {
                // Reset path: writes 0x2E to the halfword at 0x800BF8A4 (0x800C0000 − 0x75C) and
                // sets 0x800BF8B0 to 1. It clears 0x800A1980, 0x800BF8AA and the word at
                // 0x800BF8C8, then zeroes the counter.
                c.V0 = 0x2Eu;
                c.At = 0x800C0000u;
                p.WriteU16(c.At - 0x75Cu, (ushort)c.V0);
                c.V0 = 1;
                c.At = 0x800A0000u;
                p.WriteU8(c.At + 0x1980u, 0);
                c.At = 0x800C0000u;
                p.WriteU16(c.At - 0x756u, 0);
                c.At = 0x800C0000u;
                p.WriteU16(c.At - 0x750u, (ushort)c.V0);
                c.At = 0x800C0000u;
                p.WriteU32(c.At - 0x738u, 0);
                c.At = 0x800A0000u;
                p.WriteU16(c.At + 0x159Cu, 0);
            }
        }
        c.V0 = 0x800A0000u;
        c.V0 = p.ReadU32(c.V0 + 0x1560u);
        c.V1 = 0x8000000u;
        c.V0 &= c.V1;
        // The next block needs three conditions: bit 0x08000000 of the flag word at 0x800A1560 is
        // set, the state byte is not 2, 5 or 0xB, and the signed word at 0x800A17F0 exceeds
        // 0x60000. Any failed test falls through to the counter step below.
        if (c.V0 == 0)
        {
            c.V0 = 2;
        }
        else
        {
            c.V0 = 2;
            c.V1 = 0x800A0000u;
            c.V1 = p.ReadU8(c.V1 + 0x13D0u);
            if (c.V1 == c.V0)
            {
                c.V0 = 5;
            }
            else
            {
                c.V0 = 5;
                if (c.V1 == c.V0)
                {
                    c.V0 = 0xBu;
                }
                else
                {
                    c.V0 = 0xBu;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x60000u;
                    }
                    else
                    {
                        c.V0 = 0x60000u;
                        c.V1 = 0x800A0000u;
                        c.V1 = p.ReadU32(c.V1 + 0x17F0u);
                        // This is a signed compare, so 0x60001 passes while 0x60000 or any
                        // negative value does not.
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x800C0000u;
                            c.V0 = p.ReadU32(c.V0 - 0x794u);
                            c.V1 = 0x800C0000u;
                            // V1 is set to the address 0x800BF8A4 here so that the halfword store
                            // after the 0x31/0x32 choice writes through it.
                            c.V1 -= 0x75Cu;
                            c.V0 &= 0x200u;
                            // The block also requires bit 0x200 of the word at 0x800BF86C.
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x800A0000u;
                                c.V0 = p.ReadU8(c.V0 + 0x14FCu);
                                c.At = 0x800C0000u;
                                p.WriteU16(c.At - 0x750u, 0);
                                // Stores 0x32 if the byte at 0x800A14FC is nonzero, otherwise
                                // 0x31.
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x32u;
                                }
                                else
                                {
                                    c.V0 = 0x32u;
                                    c.V0 = 0x31u;
                                }
                                p.WriteU16(c.V1, (ushort)c.V0);
                                c.V0 = 4;
                                c.At = 0x800A0000u;
                                // The state byte becomes 4; Body later puts a state of 4 back to
                                // 0.
                                p.WriteU8(c.At + 0x13D0u, (byte)c.V0);
                                c.V0 = 0x1770u;
                                // Values beyond the four argument registers go in stack slots:
                                // 0x1770 at SP+0x10, 0xFF at SP+0x14 and 0 at SP+0x18. A0–A3 are
                                // set to 0, 1, 0, 0 for func_8007CCA0.
                                p.WriteU32(c.SP + 0x10, c.V0);
                                c.V0 = 0xFFu;
                                c.A0 = 0;
                                c.A1 = 1;
                                c.A2 = 0;
                                c.A3 = 0;
                                c.At = 0x800A0000u;
                                p.WriteU8(c.At + 0x15CCu, 0);
                                c.At = 0x800C0000u;
                                p.WriteU16(c.At - 0x756u, 0);
                                p.WriteU32(c.SP + 0x14, c.V0);
                                p.WriteU32(c.SP + 0x18, 0);
                                // RA gets the return point before each call. The copy saved at
                                // SP+0x24 is what the end of the method restores.
                                c.RA = 0x8008442Cu;
                                func_8007CCA0(c, m);
                            }
                        }
                    }
                }
            }
        }
        c.V0 = 0x800A0000u;
        c.V0 = p.ReadU8(c.V0 + 0x1908u);
        c.V0 += 1;
        c.At = 0x800A0000u;
        // The byte counter at 0x800A1908 wraps at 8 bits because it is stored with WriteU8, so 255
        // + 1 is stored as 0.
        p.WriteU8(c.At + 0x1908u, (byte)c.V0);
        // S0 is cleared before the call, so every branch below that does not recompute S0 from the
        // counters leaves it at 0.
        c.S0 = 0;
        c.RA = 0x8008444Cu;
        func_80046D38(c, m);
        // S0 becomes 1 only when three things hold: func_80046D38 returns nonzero in V0, the byte
        // at 0x800A1730 is nonzero, and the counter at 0x800A1908 is not below the limit byte at
        // 0x800A1688. For example, counter 5 with limit 5 gives 5 < 5 = 0, and XOR 1 makes it 1.
        if (c.V0 != 0)
        {
            c.V0 = 0x800A0000u;
            c.V0 = p.ReadU8(c.V0 + 0x1730u);
            if (c.V0 == 0)
            {
                c.S0 = (0u < c.S0) ? 1u : 0u;
            }
            else
            {
                c.S0 = (0u < c.S0) ? 1u : 0u;
                c.V0 = 0x800A0000u;
                c.V0 = p.ReadU8(c.V0 + 0x1908u);
                c.V1 = 0x800A0000u;
                c.V1 = p.ReadU8(c.V1 + 0x1688u);
                c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                c.S0 = c.V0 ^ 1u;
                c.S0 = (0u < c.S0) ? 1u : 0u;
            }
        }
        else
        {
            c.S0 = (0u < c.S0) ? 1u : 0u;
        }
        // Body's early returns leave only Body, so the restore of RA, S0 and SP below runs on
        // every path.
        Body();
        c.RA = p.ReadU32(c.SP + 0x24);
        c.S0 = p.ReadU32(c.SP + 0x20);
        c.SP += 0x28;

        // Chooses the new values of 0x800BF8A4, 0x800BF8AA, 0x800BF8B0 and 0x800A1944. The choice
        // depends on S0, the state byte, the flag word and the signed word at 0x800A17F0.
        void Body()
        {
            // With S0 set, the halfword checks are skipped. Otherwise the halfword at 0x800BF8A4
            // decides: 0, 1, 0x11 and 0x12 continue; 0x31 and 0x32 continue unless the word
            // exceeds 0x27FFF with flag bit 0x08000000 set; any other value returns.
            if (c.S0 != 0)
            {
                c.V0 = 0x12u;
            }
            else
            {
                c.V0 = 0x12u;
                c.A0 = 0x800C0000u;
                c.A0 = p.ReadU16(c.A0 - 0x75Cu);
                if (c.A0 == c.V0)
                {
                    c.V0 = (c.A0 < 2u) ? 1u : 0u;
                }
                else
                {
                    c.V0 = (c.A0 < 2u) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x32u;
                    }
                    else
                    {
                        c.V0 = 0x32u;
                        if (c.A0 != c.V0)
                        {
                            c.V0 = 0x31u;
                            if (c.A0 != c.V0)
                            {
                                c.V0 = 0x11u;
                                if (c.A0 != c.V0) return;
                            }
                            else
                            {
                                c.V0 = 0x11u;
                                c.V1 = 0x800A0000u;
                                c.V1 = p.ReadU32(c.V1 + 0x17F0u);
                                c.V0 = 0x20000u;
                                // 0x20000 | 0x7FFF = 0x27FFF, so 0x28000 is the smallest word that
                                // leads to the early return.
                                c.V0 |= 0x7FFFu;
                                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                                if (c.V0 == 0)
                                {
                                    c.V1 = 0x8000000u;
                                }
                                else
                                {
                                    c.V1 = 0x8000000u;
                                    c.V0 = 0x800A0000u;
                                    c.V0 = p.ReadU32(c.V0 + 0x1560u);
                                    c.V0 &= c.V1;
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 0x11u;
                                    }
                                    else
                                    {
                                        c.V0 = 0x11u;
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            c.V0 = 0x31u;
                            c.V1 = 0x800A0000u;
                            c.V1 = p.ReadU32(c.V1 + 0x17F0u);
                            c.V0 = 0x20000u;
                            c.V0 |= 0x7FFFu;
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.V1 = 0x8000000u;
                            }
                            else
                            {
                                c.V1 = 0x8000000u;
                                c.V0 = 0x800A0000u;
                                c.V0 = p.ReadU32(c.V0 + 0x1560u);
                                c.V0 &= c.V1;
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x31u;
                                }
                                else
                                {
                                    c.V0 = 0x31u;
                                    c.V0 = 0x11u;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            c.V1 = 0x800A0000u;
            c.V1 = p.ReadU8(c.V1 + 0x13D0u);
            c.V0 = 4u;
            // A state byte of 4, as set by the earlier block, is put back to 0.
            if (c.V1 == c.V0)
            {
                c.At = 0x800A0000u;
                p.WriteU8(c.At + 0x13D0u, 0);
            }
            c.V1 = 0x800A0000u;
            c.V1 = p.ReadU32(c.V1 + 0x17F0u);
            c.V0 = 0x10000u;
            // For words above 0x10000, this block clears the counter at 0x800A1908 and the byte
            // 0x800A1818. It also changes a nonzero 0x800A1730 to 0 while setting 0x800A1618 to 8,
            // and clears a state byte of 6.
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 0xFFFFu;
            }
            else
            {
                c.V0 = 0xFFFFu;
                c.V0 = 0x800A0000u;
                c.V0 = p.ReadU8(c.V0 + 0x1730u);
                c.At = 0x800A0000u;
                p.WriteU8(c.At + 0x1908u, 0);
                if (c.V0 == 0)
                {
                    c.V0 = 8;
                }
                else
                {
                    c.V0 = 8;
                    c.At = 0x800A0000u;
                    p.WriteU8(c.At + 0x1730u, 0);
                    c.At = 0x800A0000u;
                    p.WriteU8(c.At + 0x1618u, (byte)c.V0);
                }
                c.V1 = 0x800A0000u;
                c.V1 = p.ReadU8(c.V1 + 0x13D0u);
                c.V0 = 6;
                c.At = 0x800A0000u;
                p.WriteU8(c.At + 0x1818u, 0);
                if (c.V1 == c.V0)
                {
                    c.At = 0x800A0000u;
                    p.WriteU8(c.At + 0x13D0u, 0);
                }
                c.V1 = 0x800A0000u;
                c.V1 = p.ReadU32(c.V1 + 0x17F0u);
                c.V0 = 0xFFFFu;
            }
            // Both paths arrive here with V0 = 0xFFFF and V1 holding the word, so the test is word
            // > 0xFFFF. A word of exactly 0x10000 skips the clearing block above but still counts
            // as large here.
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 0x800A0000u;
                c.V0 = p.ReadU32(c.V0 + 0x1560u);
                c.V0 &= 0x4u;
                // Small words (at most 0xFFFF) go on only when flag bit 0x4 is clear; with the bit
                // set they skip ahead to the sign test below.
                if (c.V0 != 0)
                {
                    c.V0 = 6u;
                }
                else
                {
                    c.V0 = 6u;
                    c.V1 = 0x800A0000u;
                    c.V1 = p.ReadU8(c.V1 + 0x13D0u);
                    // The short path needs state byte ≠ 6, a counter below the limit at
                    // 0x800A1688, and a nonzero 0x800A1730. Otherwise control goes to the flag
                    // 0x20 and limit checks that follow.
                    if (c.V1 != c.V0)
                    {
                        c.V1 = 0x800A0000u;
                        c.V1 = p.ReadU8(c.V1 + 0x1908u);
                        c.V0 = 0x800A0000u;
                        c.V0 = p.ReadU8(c.V0 + 0x1688u);
                        c.V0 = (c.V1 < c.V0) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x800A0000u;
                            c.V0 = p.ReadU8(c.V0 + 0x1730u);
                            if (c.V0 == 0)
                            {
                                c.V0 = 2;
                            }
                            else
                            {
                                c.V0 = 2;
                                c.At = 0x800C0000u;
                                p.WriteU16(c.At - 0x750u, 0);
                                // V1 still holds the counter from 0x800A1908, so only a counter of
                                // exactly 2 continues. Any other count returns after clearing
                                // 0x800BF8B0.
                                if (c.V1 != c.V0) return;
                                c.V0 = 0x800C0000u;
                                c.V0 = p.ReadU16(c.V0 - 0x75Cu);
                                c.At = 0x800A0000u;
                                p.WriteU8(c.At + 0x1944u, 0);
                                if (c.V0 != 0)
                                {
                                    c.At = 0x800C0000u;
                                    p.WriteU16(c.At - 0x756u, 0);
                                }
                                c.V1 = 0x800C0000u;
                                c.V1 = p.ReadU16(c.V1 - 0x756u);
                                c.V0 = 1;
                                c.At = 0x800C0000u;
                                p.WriteU16(c.At - 0x75Cu, 0);
                                // 0x800BF8AA was cleared above if 0x800BF8A4 was nonzero, so it
                                // can still be 1 only when that halfword was 0. A value of 1
                                // becomes 9; anything else becomes 1.
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 9;
                                }
                                c.At = 0x800C0000u;
                                p.WriteU16(c.At - 0x756u, (ushort)c.V0);
                                return;
                            }
                        }
                    }
                    // Returns if flag bit 0x20 is set or the counter is still below the limit. For
                    // example, counter 3 with limit 5 returns here, while counter 5 with limit 5
                    // goes on to call func_80044FDC.
                    c.V0 = 0x800A0000u;
                    c.V0 = p.ReadU32(c.V0 + 0x1560u);
                    c.V0 &= 0x20u;
                    if (c.V0 != 0) return;
                    c.V0 = 0x800A0000u;
                    c.V0 = p.ReadU8(c.V0 + 0x1908u);
                    c.V1 = 0x800A0000u;
                    c.V1 = p.ReadU8(c.V1 + 0x1688u);
                    c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                    if (c.V0 != 0) return;
                    c.RA = 0x800846D4u;
                    func_80044FDC(c, m);
                    c.V0 = 0x800A0000u;
                    c.V0 = p.ReadU8(c.V0 + 0x1730u);
                    // After the call, a nonzero 0x800A1730 is cleared and 0x800A1618 set to 8, as
                    // in the large-word block. Then 0x800A1818 and 0x800A0FA0 are zeroed.
                    if (c.V0 == 0)
                    {
                        c.V0 = 8;
                    }
                    else
                    {
                        c.V0 = 8;
                        c.At = 0x800A0000u;
                        p.WriteU8(c.At + 0x1730u, 0);
                        c.At = 0x800A0000u;
                        p.WriteU8(c.At + 0x1618u, (byte)c.V0);
                    }
                    c.At = 0x800A0000u;
                    p.WriteU8(c.At + 0x1818u, 0);
                    c.At = 0x800A0000u;
                    p.WriteU8(c.At + 0xFA0u, 0);
                    return;
                }
            }
            c.V0 = 0x800A0000u;
            c.V0 = p.ReadU32(c.V0 + 0x17F0u);
            // For a positive word, flag bit 0x20 set only clears 0x800BF8B0. If bit 0x20 is clear
            // and bit 0x4 is also clear, 0x800BF8A4 and 0x800A1944 are zeroed as well.
            if ((int)c.V0 > 0)
            {
                c.V1 = 0x800A0000u;
                c.V1 = p.ReadU32(c.V1 + 0x1560u);
                c.V0 = c.V1 & 0x20u;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 & 0x4u;
                }
                else
                {
                    c.V0 = c.V1 & 0x4u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x11u;
                        c.At = 0x800C0000u;
                        p.WriteU16(c.At - 0x75Cu, 0);
                        c.At = 0x800A0000u;
                        p.WriteU8(c.At + 0x1944u, 0);
                    }
                    else
                    {
                        c.V0 = 0x11u;
                        c.A0 = 0x800C0000u;
                        c.A0 -= 0x75Cu;
                        c.V1 = p.ReadU16(c.A0);
                        // With bit 0x4 set, the halfword is not already 0x11, and the state byte
                        // is not 2, 5 or 0xB, this path sets 0x800BF8B0 to 1 and 0x800BF8A4 to
                        // 0x11, clears 0x800BF8AA, and returns.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 2;
                        }
                        else
                        {
                            c.V0 = 2;
                            c.V1 = 0x800A0000u;
                            c.V1 = p.ReadU8(c.V1 + 0x13D0u);
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 5;
                            }
                            else
                            {
                                c.V0 = 5;
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 0xBu;
                                }
                                else
                                {
                                    c.V0 = 0xBu;
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = 1;
                                    }
                                    else
                                    {
                                        c.V0 = 1;
                                        c.At = 0x800C0000u;
                                        p.WriteU16(c.At - 0x750u, (ushort)c.V0);
                                        c.V0 = 0x11u;
                                        p.WriteU16(c.A0, (ushort)c.V0);
                                        c.At = 0x800C0000u;
                                        p.WriteU16(c.At - 0x756u, 0);
                                        return;
                                    }
                                }
                            }
                        }
                        // The flag word is read again here; if bit 0x4 is clear at this point,
                        // 0x800BF8A4 and 0x800A1944 are zeroed before 0x800BF8B0 is cleared.
                        c.V0 = 0x800A0000u;
                        c.V0 = p.ReadU32(c.V0 + 0x1560u);
                        c.V0 &= 0x4u;
                        if (c.V0 == 0)
                        {
                            c.At = 0x800C0000u;
                            p.WriteU16(c.At - 0x75Cu, 0);
                            c.At = 0x800A0000u;
                            p.WriteU8(c.At + 0x1944u, 0);
                        }
                    }
                    c.At = 0x800C0000u;
                    p.WriteU16(c.At - 0x750u, 0);
                    return;
                }
            }
            // Reached only when the word at 0x800A17F0 is zero or negative.
            c.A0 = 0x800A0000u;
            c.A0 = p.ReadU32(c.A0 + 0x17F0u);
            c.V0 = 0xA0000u;
            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V1 = 1;
                c.V0 = 0x800A0000u;
                c.V0 = p.ReadU8(c.V0 + 0x13D0u);
                // A state byte of 1 returns without changing anything. Otherwise 0x800BF8B0 is
                // forced to 1, 0x800BF8AA is cleared when 0x800BF8A4 is nonzero, 0x800BF8A4 is
                // cleared, and 1 is written to 0x800A1944.
                if (c.V0 == c.V1) return;
                c.A0 = 0x800C0000u;
                c.A0 -= 0x750u;
                // The halfword is read sign-extended, so a stored 0xFFFF compares as −1, not 1,
                // and is overwritten with 1.
                c.V0 = (uint)(short)p.ReadU16(c.A0);
                if (c.V0 == c.V1)
                {
                    c.V0 = 1;
                }
                else
                {
                    c.V0 = 1;
                    p.WriteU16(c.A0, (ushort)c.V0);
                }
                c.V0 = 0x800C0000u;
                c.V0 = p.ReadU16(c.V0 - 0x75Cu);
                if (c.V0 == 0)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    c.At = 0x800C0000u;
                    p.WriteU16(c.At - 0x756u, 0);
                }
                c.At = 0x800C0000u;
                p.WriteU16(c.At - 0x75Cu, 0);
            }
            else
            {
                c.V1 = 1;
                c.A1 = 0x800C0000u;
                c.A1 -= 0x75Cu;
                c.V1 = p.ReadU16(c.A1);
                if (c.V1 != 0)
                {
                    c.V0 = 0xE0000u;
                }
                else
                {
                    c.V0 = 0xE0000u;
                    c.V0 = 0x800C0000u;
                    c.V0 = p.ReadU16(c.V0 - 0x756u);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0xE0000u;
                        return;
                    }
                    c.V0 = 0xE0000u;
                }
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.A0 = 1;
                    c.At = 0x800C0000u;
                    p.WriteU16(c.At - 0x750u, (ushort)c.A0);
                    c.V0 = 1u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 2u;
                    }
                    else
                    {
                        c.V0 = 2u;
                        p.WriteU16(c.A1, (ushort)c.A0);
                        c.At = 0x800C0000u;
                        p.WriteU16(c.At - 0x756u, 0);
                    }
                }
                else
                {
                    c.A0 = 1;
                    c.At = 0x800C0000u;
                    p.WriteU16(c.At - 0x750u, (ushort)c.A0);
                    c.V0 = 1u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3u;
                    }
                    else
                    {
                        c.V0 = 3u;
                        p.WriteU16(c.A1, (ushort)c.A0);
                        c.At = 0x800C0000u;
                        p.WriteU16(c.At - 0x756u, 0);
                    }
                }
            }
            // V0 carries the value stored into 0x800A1944 from whichever branch above ran.
            c.At = 0x800A0000u;
            p.WriteU8(c.At + 0x1944u, (byte)c.V0);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800848E8(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP -= 0x18;
        p.WriteU32(c.SP + 0x10, c.RA);
        c.A0 = 0x800B0000u;
        c.A0 -= 0x541Cu;
        c.A1 = 0x22u;
        // 0x800B0000 − 0x541C = 0x800AABE4, the start of the 34-byte record table. A0 and A1 give
        // record 0 and its length 0x22; A2 and A3 give record 1 (base + 34) and the same length.
        c.A2 = c.A0 + 34u;
        c.A3 = 0x22u;
        c.RA = 0x80084908u;
        func_800973A8(c, m);
        c.RA = 0x80084910u;
        func_800973C8(c, m);
        c.RA = p.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084920(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP -= 0x18;
        p.WriteU32(c.SP + 0x10, c.RA);
        // A0 passes through untouched, so V0 is exactly func_80084940's result for the same index.
        // The frame exists only to save RA across the call.
        c.RA = 0x80084930u;
        func_80084940(c, m);
        c.RA = p.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084940(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        // (A0 << 4) + A0 = 17·A0, which is doubled to 34·A0, the byte offset of record A0. For
        // example, index 3 gives 102, so the address is 0x800AABE4 + 0x66 = 0x800AAC4A.
        c.V0 = c.A0 << 4;
        c.V0 += c.A0;
        c.V0 <<= 1;
        c.V1 = 0x800B0000u;
        c.V1 -= 0x541Cu;
        c.A0 = c.V0 + c.V1;
        c.V0 = p.ReadU8(c.A0);
        c.V1 = 0xFFu;
        c.V0 &= 0xFFu;
        // A first byte of 0xFF gives 0 at once. Otherwise the result is 1 when the high nibble of
        // byte 1 is 4 or 7 (for example 0x47 or 0x70), and 0 for any other nibble.
        if (c.V0 == c.V1)
        {
            c.A1 = 0;
        }
        else
        {
            c.A1 = 0;
            c.V0 = p.ReadU8(c.A0 + 1);
            c.V1 = 4u;
            c.V0 >>= 4;
            if (c.V0 != c.V1)
            {
                c.V0 = p.ReadU8(c.A0 + 1);
                c.V1 = 7u;
                c.V0 >>= 4;
                if (c.V0 == c.V1)
                {
                    c.A1 = 1u;
                }
            }
            else
            {
                c.A1 = 1u;
            }
        }
        c.V0 = c.A1;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800849A0(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V0 = c.A0 << 4;
        c.V0 += c.A0;
        c.V0 <<= 1;
        c.V1 = 0x800B0000u;
        c.V1 -= 0x541Cu;
        c.A1 = c.V0 + c.V1;
        c.V0 = p.ReadU8(c.A1);
        c.V1 = 0xFFu;
        c.V0 &= 0xFFu;
        // A first byte of 0xFF again gives 0 regardless of byte 1.
        if (c.V0 == c.V1)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.V0 = p.ReadU8(c.A1 + 1);
            c.V0 >>= 4;
            // XOR with 7 leaves 0 only for a nibble of 7, and the unsigned < 1 test turns that
            // into 1. Unlike func_80084940, a nibble of 4 gives 0 here.
            c.V0 ^= 7u;
            c.A0 = (c.V0 < 1u) ? 1u : 0u;
        }
        c.V0 = c.A0;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800849E8(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        // Takes no index and always tests record 0 at 0x800AABE4. It reads record 0's byte 1
        // directly at 0x800AABE5 (0x800B0000 − 0x541B).
        c.A1 = 0x800B0000u;
        c.A1 -= 0x541Cu;
        c.V0 = p.ReadU8(c.A1);
        c.V1 = 0xFFu;
        c.V0 &= 0xFFu;
        if (c.V0 == c.V1)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.V0 = 0x800B0000u;
            c.V0 = p.ReadU8(c.V0 - 0x541Bu);
            c.V1 = 4u;
            c.V0 >>= 4;
            if (c.V0 != c.V1)
            {
                c.V0 = 0x800B0000u;
                c.V0 = p.ReadU8(c.V0 - 0x541Bu);
                c.V1 = 7u;
                c.V0 >>= 4;
                c.A0 = (0u < c.A0) ? 1u : 0u;
                if (c.V0 == c.V1)
                {
                    c.A0 = 1u;
                }
            }
            else
            {
                c.A0 = 1u;
            }
        }
        // Applies the same test as func_80084940 (first byte not 0xFF, high nibble 4 or 7),
        // reduced to 0 or 1.
        c.A0 = (0u < c.A0) ? 1u : 0u;
        if (c.A0 != 0)
        {
            c.V0 = p.ReadU16(c.A1 + 2);
            // Returns the bitwise complement of record 0's halfword at offset 2, kept to 16 bits.
            // For example, 0x00F0 gives 0xFF0F and 0xFFFF gives 0.
            c.V0 = ~(0u | c.V0);
            c.V0 &= 0xFFFFu;
            return;
        }
        // A record that fails the test gives 0, the same result an all-ones halfword would give.
        c.V0 = 0;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084A64(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V0 = c.A0 << 4;
        c.V0 += c.A0;
        c.V0 <<= 1;
        c.V1 = 0x800B0000u;
        c.V1 -= 0x541Cu;
        c.V0 += c.V1;
        // Takes byte 6 of record A0, subtracts 128 and multiplies by 512. For example, 0x90 (144)
        // gives 16 · 512 = 0x2000 and 0x80 gives 0. 0x00 wraps to 0xFFFFFF80 and then 0xFFFF0000,
        // which is −65536 as signed, so the signed range is −65536 to 65024.
        c.V0 = p.ReadU8(c.V0 + 6);
        c.V0 -= 128u;
        c.V0 <<= 9;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084A90(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V0 = c.A0 << 4;
        c.V0 += c.A0;
        c.V0 <<= 1;
        c.V1 = 0x800B0000u;
        c.V1 -= 0x541Cu;
        c.V0 += c.V1;
        // Same scaling as func_80084A64 but applied to byte 7 of the record. For example, 0xFF
        // gives 127 · 512 = 65024 (0xFE00).
        c.V0 = p.ReadU8(c.V0 + 7);
        c.V0 -= 128u;
        c.V0 <<= 9;
    }
}
