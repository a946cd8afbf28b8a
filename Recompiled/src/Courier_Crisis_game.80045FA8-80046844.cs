/*
 * Takes a 16-bit code, and in func_80045FA8 a flag word too, and records it in a block of globals
 * near 0x800BF8A4. Based on the code, it stores a chosen address value at 0x800BF8C8. When bit
 * 0x40 of the status word at 0x800E8F10 (0x800F0000-28912) is set, it clears that bit and copies a
 * batch of globals from the 0x800C0000 region into fields just below 0x800F0000. func_80045FA8 is
 * the general entry: it asks func_80045ECC whether the code may proceed, branches over groups of
 * code values, and then runs a shared tail that depends on the byte at GP+1728 being 2.
 * func_80046714 turns a byte argument into code 19 or 0xFFFFFFFF through func_800466FC and repeats
 * the first group's setup. func_80046844 writes code 60 or 61 with flag 0x4000 directly, and
 * func_800466D4 fills four fields of a structure passed in A1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Takes a code in A0 and a flag word in A1. It returns early when func_80045ECC reports a
        /// nonzero low byte. Otherwise it stores both values as 16-bit globals and, for codes not
        /// filtered out, picks an address value and optionally refreshes the 0x800F0000 field
        /// block, then runs a shared tail. S0, S1 and RA are restored before it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80045FA8(CpuContext ctx, IMemory _mem)
        {
            var mem = (PSMemory)_mem;
            // Opens a 40-byte frame with S0, S1 and RA at SP+24, +28 and +32; the epilogue reloads
            // the same slots, so these offsets must stay in step with it.
            ctx.SP -= 40u;
            mem.WriteU32(ctx.SP + 24u, ctx.S0);
            // A0 and A1 are kept in S0 and S1 because the calls below overwrite the argument
            // registers.
            ctx.S0 = ctx.A0;
            mem.WriteU32(ctx.SP + 28u, ctx.S1);
            ctx.S1 = ctx.A1;
            // Unsigned range test: S0-62 < 2 holds only for 62 and 63, since any smaller S0 wraps
            // to a huge value. E.g. S0=63 gives 1; S0=5 gives 0xFFFFFFC7 and fails.
            ctx.V0 = ctx.S0 - 62u;
            ctx.V0 = ctx.V0 < 2u ? 1u : 0u;
            if (ctx.V0 == 0)
            {
                // RA is saved on both paths before any call; only codes 62 and 63 call
                // func_800370D8 before func_80045ECC.
                mem.WriteU32(ctx.SP + 32u, ctx.RA);
            }
            else
            {
                mem.WriteU32(ctx.SP + 32u, ctx.RA);
                ctx.RA = 0x80045FD4;
                func_800370D8(ctx, _mem);
            }
            // func_80045ECC is called for every code, with the code in A0.
            ctx.A0 = ctx.S0;
            ctx.RA = 0x80045FDC;
            func_80045ECC(ctx, _mem);
            // Only the low byte of the returned V0 decides: shifting left 24 discards the upper
            // bits, so 0x100 counts as zero and the code proceeds, while 0x01 jumps to the
            // epilogue without touching any global.
            ctx.V0 = ctx.V0 << 24;
            if (ctx.V0 != 0)
            {
                ctx.A0 = ctx.S0 & 0xFFFF;
            }
            else
            {
                // From here A0 holds the 16-bit code for all comparisons, and A1 keeps 19 until
                // the firstGroup test reuses it.
                ctx.A0 = ctx.S0 & 0xFFFF;
                ctx.A1 = 19u;
                ctx.At = 0x800C0000;
                // Code and flags are stored at 0x800BF8A4 and 0x800BF8A8 before any filtering, so
                // codes that end up unhandled still update them.
                mem.WriteU16(ctx.At - 1884u, (ushort)ctx.S0);
                ctx.At = 0x800C0000;
                mem.WriteU16(ctx.At - 1880u, (ushort)ctx.S1);
                // Code 19 resets the byte at GP+1764 to 0 and clears the word at 0x800A0000+4004,
                // which also guarantees the test for 6 below fails for it.
                if (ctx.A0 == ctx.A1)
                {
                    mem.WriteU8(ctx.GP + 1764u, 0);
                    ctx.At = 0x800A0000;
                    mem.WriteU32(ctx.At + 4004u, 0u);
                }
                ctx.V1 = mem.ReadU8(ctx.GP + 1764u);
                ctx.V0 = 6u;
                // When the byte at GP+1764 is 6, the per-code dispatch is bypassed: only this
                // address value is stored and the shared tail still runs.
                if (ctx.V1 == ctx.V0)
                {
                    ctx.V0 = ctx.S0 & 0xFFFF;
                    ctx.V0 = 0x80040000;
                    ctx.V0 = ctx.V0 + 23204u;
                    ctx.At = 0x800C0000;
                    mem.WriteU32(ctx.At - 1848u, ctx.V0);
                }
                else
                {
                    // Codes 0 and 1 skip all dispatch and go straight to the shared tail.
                    ctx.V0 = ctx.S0 & 0xFFFF;
                    ctx.V0 = ctx.V0 < 2u ? 1u : 0u;
                    if (ctx.V0 != 0)
                    {
                        ctx.V0 = 42u;
                    }
                    else
                    {
                        ctx.V0 = 42u;
                        // Code 42 also goes straight to the tail.
                        if (ctx.A0 == ctx.V0)
                        {
                            ctx.V0 = ctx.S1 & 0x4000;
                        }
                        else
                        {
                            ctx.V0 = ctx.S1 & 0x4000;
                            // Any code whose flag word has bit 0x4000 set skips dispatch as well.
                            if (ctx.V0 != 0)
                            {
                                ctx.V0 = 1u;
                            }
                            else
                            {
                                ctx.V0 = 1u;
                                // Once past the filters, the word at GP+3128 is set to 1; only the
                                // 74/75 path with bit 0x40 set clears it back to 0.
                                mem.WriteU32(ctx.GP + 3128u, ctx.V0);
                                // These flags defer the final stores: writeFullState copies A0..A3
                                // and T0..T5 into the field block, writeShortState copies only
                                // T0..T2. Each branch sets at most one of them, matching how many
                                // globals it loaded.
                                bool writeShortState = false;
                                bool writeFullState = false;
                                ctx.V0 = 70u;
                                // Codes 70 and 19 form the first group, using A1 which still holds
                                // 19. V0 then becomes 51 for the next comparison.
                                bool firstGroup = ctx.A0 == ctx.V0 || ctx.A0 == ctx.A1;
                                if (ctx.A0 != ctx.V0)
                                {
                                    ctx.V0 = 51u;
                                }
                                if (firstGroup)
                                {
                                    // T4 points at the status word at 0x800E8F10; its bit 0x40
                                    // decides whether the field block is refreshed.
                                    ctx.T4 = 0x800F0000;
                                    ctx.T4 = ctx.T4 - 28912u;
                                    ctx.T3 = mem.ReadU32(ctx.T4);
                                    ctx.V0 = 2u;
                                    // Each code group except the final fallback writes 2 into the
                                    // byte at GP+1728, clears the word at 0x800BF8C0 and stores
                                    // its own address value at 0x800BF8C8; the shared tail tests
                                    // that byte for 2.
                                    mem.WriteU8(ctx.GP + 1728u, (byte)ctx.V0);
                                    ctx.V0 = 0x80040000;
                                    ctx.V0 = ctx.V0 + 30168u;
                                    ctx.At = 0x800C0000;
                                    mem.WriteU32(ctx.At - 1856u, 0u);
                                    ctx.At = 0x800C0000;
                                    mem.WriteU32(ctx.At - 1848u, ctx.V0);
                                    ctx.V0 = ctx.T3 & 0x40;
                                    if (ctx.V0 == 0)
                                    {
                                        ctx.V0 = 4294967231u;
                                    }
                                    else
                                    {
                                        // 4294967231 is 0xFFFFFFBF, a mask that clears only bit
                                        // 0x40.
                                        ctx.V0 = 4294967231u;
                                        ctx.V1 = 0x800A0000;
                                        // All the globals are loaded into registers before any
                                        // store, and T0..T2 carry over to the deferred
                                        // writeShortState stores.
                                        ctx.V1 = mem.ReadU32(ctx.V1 + 5128u);
                                        ctx.A0 = 0x800C0000;
                                        ctx.A0 = mem.ReadU32(ctx.A0 - 1932u);
                                        ctx.A1 = 0x800C0000;
                                        ctx.A1 = mem.ReadU32(ctx.A1 - 1928u);
                                        ctx.A2 = 0x800C0000;
                                        ctx.A2 = mem.ReadU32(ctx.A2 - 1924u);
                                        ctx.A3 = 0x800C0000;
                                        ctx.A3 = mem.ReadU32(ctx.A3 - 1940u);
                                        ctx.T0 = 0x800C0000;
                                        ctx.T0 = mem.ReadU32(ctx.T0 - 1892u);
                                        ctx.T1 = 0x800C0000;
                                        ctx.T1 = mem.ReadU32(ctx.T1 - 1448u);
                                        ctx.T2 = 0x800C0000;
                                        ctx.T2 = mem.ReadU32(ctx.T2 - 1444u);
                                        // Clears bit 0x40 in the status word: e.g. 0x000000C1
                                        // becomes 0x00000081.
                                        ctx.V0 = ctx.T3 & ctx.V0;
                                        mem.WriteU32(ctx.T4, ctx.V0);
                                        ctx.V0 = 0x80040000;
                                        ctx.V0 = ctx.V0 + 22952u;
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28820u, ctx.V0);
                                        ctx.V0 = 1u;
                                        ctx.At = 0x800F0000;
                                        mem.WriteU16(ctx.At - 28844u, (ushort)ctx.V0);
                                        ctx.V0 = 24u;
                                        ctx.At = 0x800F0000;
                                        mem.WriteU16(ctx.At - 28850u, (ushort)0);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU16(ctx.At - 28856u, (ushort)ctx.V0);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28892u, 0u);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28888u, 0u);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28884u, 0u);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU16(ctx.At - 28852u, (ushort)0);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU16(ctx.At - 28858u, (ushort)ctx.V1);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28904u, ctx.A0);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28900u, ctx.A1);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28896u, ctx.A2);
                                        // The status word then receives the value read from
                                        // 0x800C0000-1940, replacing the masked value written
                                        // above.
                                        mem.WriteU32(ctx.T4, ctx.A3);
                                        // Only T0..T2 are still pending here, so the short copy is
                                        // requested.
                                        writeShortState = true;
                                    }
                                }
                                else if (ctx.A0 == ctx.V0)
                                {
                                    // Code 51 mirrors the first group with its own address value.
                                    // Here the value from 0x800C0000-1940 is itself masked with
                                    // 0xFFFFFFBF before it becomes the status word.
                                    ctx.V0 = 66u;
                                    ctx.T3 = 0x800F0000;
                                    ctx.T3 = ctx.T3 - 28912u;
                                    ctx.V0 = mem.ReadU32(ctx.T3);
                                    ctx.V1 = 2u;
                                    mem.WriteU8(ctx.GP + 1728u, (byte)ctx.V1);
                                    ctx.V1 = 0x80040000;
                                    ctx.V1 = ctx.V1 + 30372u;
                                    ctx.At = 0x800C0000;
                                    mem.WriteU32(ctx.At - 1856u, 0u);
                                    ctx.At = 0x800C0000;
                                    mem.WriteU32(ctx.At - 1848u, ctx.V1);
                                    ctx.V0 = ctx.V0 & 0x40;
                                    // No field block changes when bit 0x40 is clear; only the
                                    // GP+1728, 0x800BF8C0 and 0x800BF8C8 writes above take effect.
                                    if (ctx.V0 != 0)
                                    {
                                        ctx.V1 = 0x800C0000;
                                        ctx.V1 = mem.ReadU32(ctx.V1 - 1940u);
                                        ctx.A0 = 0x800A0000;
                                        ctx.A0 = mem.ReadU32(ctx.A0 + 5128u);
                                        ctx.A1 = 0x800C0000;
                                        ctx.A1 = mem.ReadU32(ctx.A1 - 1932u);
                                        ctx.A2 = 0x800C0000;
                                        ctx.A2 = mem.ReadU32(ctx.A2 - 1928u);
                                        ctx.A3 = 0x800C0000;
                                        ctx.A3 = mem.ReadU32(ctx.A3 - 1924u);
                                        ctx.T0 = 0x800C0000;
                                        ctx.T0 = mem.ReadU32(ctx.T0 - 1892u);
                                        ctx.T1 = 0x800C0000;
                                        ctx.T1 = mem.ReadU32(ctx.T1 - 1448u);
                                        ctx.T2 = 0x800C0000;
                                        ctx.T2 = mem.ReadU32(ctx.T2 - 1444u);
                                        ctx.V0 = 0x80040000;
                                        ctx.V0 = ctx.V0 + 22952u;
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28820u, ctx.V0);
                                        ctx.V0 = 1u;
                                        ctx.At = 0x800F0000;
                                        mem.WriteU16(ctx.At - 28844u, (ushort)ctx.V0);
                                        ctx.V0 = 24u;
                                        ctx.At = 0x800F0000;
                                        mem.WriteU16(ctx.At - 28856u, (ushort)ctx.V0);
                                        ctx.V0 = 4294967231u;
                                        ctx.At = 0x800F0000;
                                        mem.WriteU16(ctx.At - 28850u, (ushort)0);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28892u, 0u);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28888u, 0u);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28884u, 0u);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU16(ctx.At - 28852u, (ushort)0);
                                        ctx.V1 = ctx.V1 & ctx.V0;
                                        mem.WriteU32(ctx.T3, ctx.V1);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU16(ctx.At - 28858u, (ushort)ctx.A0);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28904u, ctx.A1);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28900u, ctx.A2);
                                        ctx.At = 0x800F0000;
                                        mem.WriteU32(ctx.At - 28896u, ctx.A3);
                                        writeShortState = true;
                                    }
                                }
                                else
                                {
                                    ctx.V0 = 66u;
                                    // The second group is codes 66, 80, 78 and 79. The last two
                                    // are caught by the unsigned test (S0-78)&0xFFFF < 2, e.g. 79
                                    // gives 1 and 77 gives 0xFFFF.
                                    bool secondGroup = ctx.A0 == ctx.V0;
                                    if (secondGroup)
                                    {
                                        ctx.V0 = 80u;
                                    }
                                    else
                                    {
                                        ctx.V0 = 80u;
                                        secondGroup = ctx.A0 == ctx.V0;
                                        if (secondGroup)
                                        {
                                            ctx.V0 = ctx.S0 - 78u;
                                        }
                                        else
                                        {
                                            ctx.V0 = ctx.S0 - 78u;
                                            ctx.V0 = ctx.V0 & 0xFFFF;
                                            ctx.V0 = ctx.V0 < 2u ? 1u : 0u;
                                            secondGroup = ctx.V0 != 0;
                                            // V0 is left at 53 so the else-if below matches code
                                            // 53 when the group test fails.
                                            ctx.V0 = 53u;
                                        }
                                    }
                                    if (secondGroup)
                                    {
                                        // This group loads three more globals (0x800C0000-1920,
                                        // -1916, -1912) than the first group, so it ends with the
                                        // full copy.
                                        ctx.T6 = 0x800F0000;
                                        ctx.T6 = ctx.T6 - 28912u;
                                        ctx.V0 = mem.ReadU32(ctx.T6);
                                        ctx.V1 = 2u;
                                        mem.WriteU8(ctx.GP + 1728u, (byte)ctx.V1);
                                        ctx.V1 = 0x80040000;
                                        ctx.V1 = ctx.V1 + 30832u;
                                        ctx.At = 0x800C0000;
                                        mem.WriteU32(ctx.At - 1856u, 0u);
                                        ctx.At = 0x800C0000;
                                        mem.WriteU32(ctx.At - 1848u, ctx.V1);
                                        ctx.V0 = ctx.V0 & 0x40;
                                        if (ctx.V0 != 0)
                                        {
                                            ctx.V1 = 0x800C0000;
                                            ctx.V1 = mem.ReadU32(ctx.V1 - 1940u);
                                            ctx.A0 = 0x800A0000;
                                            ctx.A0 = mem.ReadU32(ctx.A0 + 5128u);
                                            ctx.A1 = 0x800C0000;
                                            ctx.A1 = mem.ReadU32(ctx.A1 - 1932u);
                                            ctx.A2 = 0x800C0000;
                                            ctx.A2 = mem.ReadU32(ctx.A2 - 1928u);
                                            ctx.A3 = 0x800C0000;
                                            ctx.A3 = mem.ReadU32(ctx.A3 - 1924u);
                                            ctx.T0 = 0x800C0000;
                                            ctx.T0 = mem.ReadU32(ctx.T0 - 1920u);
                                            ctx.T1 = 0x800C0000;
                                            ctx.T1 = mem.ReadU32(ctx.T1 - 1916u);
                                            ctx.T2 = 0x800C0000;
                                            ctx.T2 = mem.ReadU32(ctx.T2 - 1912u);
                                            ctx.T3 = 0x800C0000;
                                            ctx.T3 = mem.ReadU32(ctx.T3 - 1892u);
                                            ctx.T4 = 0x800C0000;
                                            ctx.T4 = mem.ReadU32(ctx.T4 - 1448u);
                                            ctx.T5 = 0x800C0000;
                                            ctx.T5 = mem.ReadU32(ctx.T5 - 1444u);
                                            ctx.V0 = 0x80040000;
                                            ctx.V0 = ctx.V0 + 22952u;
                                            ctx.At = 0x800F0000;
                                            mem.WriteU32(ctx.At - 28820u, ctx.V0);
                                            ctx.V0 = 1u;
                                            ctx.At = 0x800F0000;
                                            mem.WriteU16(ctx.At - 28844u, (ushort)ctx.V0);
                                            ctx.V0 = 24u;
                                            ctx.At = 0x800F0000;
                                            mem.WriteU16(ctx.At - 28856u, (ushort)ctx.V0);
                                            // Same mask as above; it is applied to V1, the value
                                            // from 0x800C0000-1940, before that value is written
                                            // to the status word.
                                            ctx.V0 = 4294967231u;
                                            ctx.At = 0x800F0000;
                                            mem.WriteU16(ctx.At - 28850u, (ushort)0);
                                            ctx.At = 0x800F0000;
                                            mem.WriteU16(ctx.At - 28852u, (ushort)0);
                                            ctx.V1 = ctx.V1 & ctx.V0;
                                            mem.WriteU32(ctx.T6, ctx.V1);
                                            writeFullState = true;
                                        }
                                    }
                                    else if (ctx.A0 == ctx.V0)
                                    {
                                        // Code 53 stores a different address value at 0x800BF8C8.
                                        ctx.V0 = ctx.S0 - 74u;
                                        ctx.T6 = 0x800F0000;
                                        ctx.T6 = ctx.T6 - 28912u;
                                        ctx.V0 = mem.ReadU32(ctx.T6);
                                        ctx.V1 = 2u;
                                        mem.WriteU8(ctx.GP + 1728u, (byte)ctx.V1);
                                        ctx.V1 = 0x80040000;
                                        ctx.V1 = ctx.V1 + 22532u;
                                        ctx.At = 0x800C0000;
                                        mem.WriteU32(ctx.At - 1856u, 0u);
                                        ctx.At = 0x800C0000;
                                        mem.WriteU32(ctx.At - 1848u, ctx.V1);
                                        ctx.V0 = ctx.V0 & 0x40;
                                        if (ctx.V0 != 0)
                                        {
                                            ctx.V1 = 0x800C0000;
                                            ctx.V1 = mem.ReadU32(ctx.V1 - 1940u);
                                            ctx.A0 = 0x800A0000;
                                            ctx.A0 = mem.ReadU32(ctx.A0 + 5128u);
                                            ctx.A1 = 0x800C0000;
                                            ctx.A1 = mem.ReadU32(ctx.A1 - 1932u);
                                            ctx.A2 = 0x800C0000;
                                            ctx.A2 = mem.ReadU32(ctx.A2 - 1928u);
                                            ctx.A3 = 0x800C0000;
                                            ctx.A3 = mem.ReadU32(ctx.A3 - 1924u);
                                            ctx.T0 = 0x800C0000;
                                            ctx.T0 = mem.ReadU32(ctx.T0 - 1920u);
                                            ctx.T1 = 0x800C0000;
                                            ctx.T1 = mem.ReadU32(ctx.T1 - 1916u);
                                            ctx.T2 = 0x800C0000;
                                            ctx.T2 = mem.ReadU32(ctx.T2 - 1912u);
                                            ctx.T3 = 0x800C0000;
                                            ctx.T3 = mem.ReadU32(ctx.T3 - 1892u);
                                            ctx.T4 = 0x800C0000;
                                            ctx.T4 = mem.ReadU32(ctx.T4 - 1448u);
                                            ctx.T5 = 0x800C0000;
                                            ctx.T5 = mem.ReadU32(ctx.T5 - 1444u);
                                            ctx.V0 = 0x80040000;
                                            ctx.V0 = ctx.V0 + 23008u;
                                            ctx.At = 0x800F0000;
                                            mem.WriteU32(ctx.At - 28820u, ctx.V0);
                                            ctx.V0 = 1u;
                                            ctx.At = 0x800F0000;
                                            mem.WriteU16(ctx.At - 28844u, (ushort)ctx.V0);
                                            // When bit 0x40 is set, code 53 writes 52 instead of
                                            // 24 to the 16-bit field at 0x800F0000-28856 and uses
                                            // its own second address value.
                                            ctx.V0 = 52u;
                                            ctx.At = 0x800F0000;
                                            mem.WriteU16(ctx.At - 28856u, (ushort)ctx.V0);
                                            ctx.V0 = 4294967231u;
                                            ctx.At = 0x800F0000;
                                            mem.WriteU16(ctx.At - 28850u, (ushort)0);
                                            ctx.At = 0x800F0000;
                                            mem.WriteU16(ctx.At - 28852u, (ushort)0);
                                            ctx.V1 = ctx.V1 & ctx.V0;
                                            mem.WriteU32(ctx.T6, ctx.V1);
                                            writeFullState = true;
                                        }
                                    }
                                    else
                                    {
                                        // Remaining codes: 74 and 75 take the call-heavy path. Any
                                        // other code only gets the fallback address value and a
                                        // cleared GP+1764 byte; GP+1728 is left as it was, so the
                                        // tail's test depends on the value that byte already held.
                                        ctx.V0 = ctx.S0 - 74u;
                                        ctx.V0 = ctx.V0 & 0xFFFF;
                                        ctx.V0 = ctx.V0 < 2u ? 1u : 0u;
                                        if (ctx.V0 == 0)
                                        {
                                            ctx.V0 = 2u;
                                            ctx.V0 = 0x80040000;
                                            ctx.V0 = ctx.V0 + 20540u;
                                            ctx.At = 0x800C0000;
                                            mem.WriteU32(ctx.At - 1856u, 0u);
                                            ctx.At = 0x800C0000;
                                            mem.WriteU32(ctx.At - 1848u, ctx.V0);
                                            mem.WriteU8(ctx.GP + 1764u, 0);
                                        }
                                        else
                                        {
                                            ctx.V0 = 2u;
                                            // func_800474E8 receives the word at 0x800A0000+6128
                                            // in A0, and the byte at GP+1728 is set to 2 before
                                            // the call.
                                            ctx.A0 = 0x800A0000;
                                            ctx.A0 = mem.ReadU32(ctx.A0 + 6128u);
                                            mem.WriteU8(ctx.GP + 1728u, (byte)ctx.V0);
                                            ctx.RA = 0x8004647C;
                                            func_800474E8(ctx, _mem);
                                            // S0 is reused as the status-word pointer because the
                                            // code is no longer needed; the caller's S0 comes back
                                            // from the stack at the end.
                                            ctx.S0 = 0x800F0000;
                                            ctx.S0 = ctx.S0 - 28912u;
                                            ctx.V1 = mem.ReadU32(ctx.S0);
                                            ctx.V0 = 0x80040000;
                                            ctx.V0 = ctx.V0 + 30372u;
                                            ctx.At = 0x800C0000;
                                            mem.WriteU32(ctx.At - 1856u, 0u);
                                            ctx.At = 0x800C0000;
                                            mem.WriteU32(ctx.At - 1848u, ctx.V0);
                                            ctx.V1 = ctx.V1 & 0x40;
                                            // Bit 0x40 clear means only the address value above is
                                            // stored and neither func_8007D018 call happens.
                                            if (ctx.V1 == 0)
                                            {
                                                ctx.A0 = 3u;
                                            }
                                            else
                                            {
                                                // func_8007D018 is called twice, first with A0=3 and
                                                // then with A0=19, A1..A3 zero. Both calls finish
                                                // before the globals are loaded, so they cannot
                                                // clobber those registers.
                                                ctx.A0 = 3u;
                                                ctx.A1 = 0u;
                                                ctx.A2 = 0u;
                                                ctx.A3 = 0u;
                                                ctx.RA = 0x800464BC;
                                                func_8007D018(ctx, _mem);
                                                ctx.A0 = 19u;
                                                ctx.A1 = 0u;
                                                ctx.A2 = 0u;
                                                ctx.A3 = 0u;
                                                ctx.RA = 0x800464D0;
                                                func_8007D018(ctx, _mem);
                                                ctx.V1 = 0x800C0000;
                                                ctx.V1 = mem.ReadU32(ctx.V1 - 1940u);
                                                ctx.A0 = 0x800A0000;
                                                ctx.A0 = mem.ReadU32(ctx.A0 + 5128u);
                                                ctx.A1 = 0x800C0000;
                                                ctx.A1 = mem.ReadU32(ctx.A1 - 1932u);
                                                ctx.A2 = 0x800C0000;
                                                ctx.A2 = mem.ReadU32(ctx.A2 - 1928u);
                                                ctx.A3 = 0x800C0000;
                                                ctx.A3 = mem.ReadU32(ctx.A3 - 1924u);
                                                ctx.T0 = 0x800C0000;
                                                ctx.T0 = mem.ReadU32(ctx.T0 - 1920u);
                                                ctx.T1 = 0x800C0000;
                                                ctx.T1 = mem.ReadU32(ctx.T1 - 1916u);
                                                ctx.T2 = 0x800C0000;
                                                ctx.T2 = mem.ReadU32(ctx.T2 - 1912u);
                                                ctx.T3 = 0x800C0000;
                                                ctx.T3 = mem.ReadU32(ctx.T3 - 1892u);
                                                ctx.T4 = 0x800C0000;
                                                ctx.T4 = mem.ReadU32(ctx.T4 - 1448u);
                                                ctx.T5 = 0x800C0000;
                                                ctx.T5 = mem.ReadU32(ctx.T5 - 1444u);
                                                ctx.V0 = 0x80040000;
                                                ctx.V0 = ctx.V0 + 23048u;
                                                ctx.At = 0x800F0000;
                                                mem.WriteU32(ctx.At - 28820u, ctx.V0);
                                                ctx.V0 = 1u;
                                                ctx.At = 0x800F0000;
                                                mem.WriteU16(ctx.At - 28844u, (ushort)ctx.V0);
                                                ctx.V0 = 24u;
                                                ctx.At = 0x800F0000;
                                                mem.WriteU16(ctx.At - 28856u, (ushort)ctx.V0);
                                                ctx.V0 = 4294967231u;
                                                ctx.At = 0x800F0000;
                                                mem.WriteU16(ctx.At - 28850u, (ushort)0);
                                                ctx.At = 0x800F0000;
                                                mem.WriteU16(ctx.At - 28852u, (ushort)0);
                                                // This is the only path that resets the GP+3128 word
                                                // set to 1 earlier.
                                                mem.WriteU32(ctx.GP + 3128u, 0u);
                                                ctx.V1 = ctx.V1 & ctx.V0;
                                                mem.WriteU32(ctx.S0, ctx.V1);
                                                writeFullState = true;
                                            }
                                        }
                                    }
                                }
                                // Deferred full copy. It writes the registers loaded by the branch
                                // that ran; A0 contributes only its low 16 bits, at
                                // 0x800F0000-28858.
                                if (writeFullState)
                                {
                                    ctx.At = 0x800F0000;
                                    mem.WriteU16(ctx.At - 28858u, (ushort)ctx.A0);
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28904u, ctx.A1);
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28900u, ctx.A2);
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28896u, ctx.A3);
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28892u, ctx.T0);
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28888u, ctx.T1);
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28884u, ctx.T2);
                                    ctx.At = 0x800F0000;
                                    // T3 here is the value from 0x800C0000-1892, which the short
                                    // paths carry in T0 instead.
                                    mem.WriteU32(ctx.At - 28864u, ctx.T3);
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28420u, ctx.T4);
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28416u, ctx.T5);
                                }
                                // Short copy for the 70/19 and 51 paths, which already stored
                                // A0..A3 themselves and leave only T0..T2 for here.
                                if (writeShortState)
                                {
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28864u, ctx.T0);
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28420u, ctx.T1);
                                    ctx.At = 0x800F0000;
                                    mem.WriteU32(ctx.At - 28416u, ctx.T2);
                                }
                            }
                        }
                    }
                }
                // Shared tail, reached by every path past the func_80045ECC check, including
                // filtered codes and the GP+1764==6 case. It sets the 16-bit word at 0x800BF8B0 to
                // 1 and the one at 0x800BF8AA to 0.
                ctx.V0 = mem.ReadU8(ctx.GP + 1728u);
                ctx.V1 = 1u;
                ctx.At = 0x800C0000;
                mem.WriteU16(ctx.At - 1872u, (ushort)ctx.V1);
                ctx.V1 = 2u;
                ctx.At = 0x800C0000;
                mem.WriteU16(ctx.At - 1878u, (ushort)0);
                // Further work runs only when GP+1728 is 2.
                if (ctx.V0 == ctx.V1)
                {
                    ctx.V0 = 0x800A0000;
                    ctx.V0 = mem.ReadU32(ctx.V0 + 5084u);
                    ctx.V0 = ctx.V0 & 0x3;
                    // The word at 0x800A0000+5084 must also have at least one of its low two bits
                    // set.
                    if (ctx.V0 != 0)
                    {
                        // The byte at GP+2704 is read sign-extended, so 0x80..0xFF count as
                        // negative and pass the < 2 test. As a counter starting from 0, this block
                        // runs at 0 and 1 and stops once the count reaches 2.
                        ctx.V0 = (uint)(sbyte)mem.ReadU8(ctx.GP + 2704u);
                        ctx.A0 = ctx.V0;
                        ctx.V0 = (int)ctx.V0 < 2 ? 1u : 0u;
                        if (ctx.V0 == 0)
                        {
                            ctx.V0 = 3u;
                        }
                        else
                        {
                            ctx.V0 = 3u;
                            ctx.V1 = 0x800A0000;
                            ctx.V1 = mem.ReadU32(ctx.V1 + 5488u);
                            // The block is skipped when the word at 0x800A0000+5488 equals 3.
                            if (ctx.V1 == ctx.V0)
                            {
                                ctx.V0 = ctx.A0 + 1u;
                            }
                            else
                            {
                                ctx.V0 = ctx.A0 + 1u;
                                ctx.A0 = 0u;
                                ctx.A1 = 1u;
                                ctx.A2 = 0u;
                                // The counter increment is stored before the calls, so it counts
                                // even if the calls change later state.
                                mem.WriteU8(ctx.GP + 2704u, (byte)ctx.V0);
                                ctx.V0 = 7u;
                                ctx.At = 0x800A0000;
                                mem.WriteU8(ctx.At + 5908u, (byte)ctx.V0);
                                ctx.At = 0x800A0000;
                                // Clears four consecutive words at 0x800A0000+4004..4016; the
                                // first of them is also cleared for code 19 near the top.
                                mem.WriteU32(ctx.At + 4004u, 0u);
                                ctx.At = 0x800A0000;
                                mem.WriteU32(ctx.At + 4008u, 0u);
                                ctx.At = 0x800A0000;
                                mem.WriteU32(ctx.At + 4012u, 0u);
                                ctx.At = 0x800A0000;
                                mem.WriteU32(ctx.At + 4016u, 0u);
                                ctx.A3 = 0u;
                                ctx.RA = 0x80046690;
                                // func_8007CD88 is called with A0=0, A1=1, A2=0, A3=0.
                                func_8007CD88(ctx, _mem);
                                ctx.RA = 0x80046698;
                                func_80084E2C(ctx, _mem);
                                // The low four bits of func_80084E2C's result select a code from
                                // 62 to 77: e.g. V0=0x2B gives 11, so A0=73 goes to func_80082764.
                                ctx.V0 = ctx.V0 & 15u;
                                ctx.A0 = ctx.V0 + 62u;
                                ctx.RA = 0x800466A4;
                                func_80082764(ctx, _mem);
                            }
                        }
                    }
                    // GP+1728 is read again instead of reusing the earlier value, so the test sees
                    // any change made by the calls above.
                    ctx.V1 = mem.ReadU8(ctx.GP + 1728u);
                    ctx.V0 = 2u;
                    if (ctx.V1 == ctx.V0)
                    {
                        ctx.At = 0x800A0000;
                        // The word at 0x800A0000+5384 is cleared only while GP+1728 still holds 2.
                        mem.WriteU32(ctx.At + 5384u, 0u);
                    }
                }
            }
            // The epilogue restores the three registers from the frame slots written at entry.
            ctx.RA = mem.ReadU32(ctx.SP + 32u);
            ctx.S1 = mem.ReadU32(ctx.SP + 28u);
            ctx.S0 = mem.ReadU32(ctx.SP + 24u);
            ctx.SP += 40u;
        }

        /// <summary>
        /// Fills four fields of the structure whose base is in A1: an address value at +100, and
        /// the 16-bit values 1 at +76, 15 at +64 and 0 at +70. A0 is not read, and V0 is left at 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800466D4(CpuContext ctx, IMemory _mem)
        {
            var mem = (PSMemory)_mem;
            ctx.V0 = 0x80040000;
            ctx.V0 = ctx.V0 + 22760u;
            mem.WriteU32(ctx.A1 + 100u, ctx.V0);
            ctx.V0 = 1u;
            mem.WriteU16(ctx.A1 + 76u, (ushort)ctx.V0);
            ctx.V0 = 15u;
            mem.WriteU16(ctx.A1 + 64u, (ushort)ctx.V0);
            ctx.V0 = 0u;
            mem.WriteU16(ctx.A1 + 70u, (ushort)0);
        }

        /// <summary>
        /// Maps a byte argument to a code: a low byte of 0 gives V0=19, and any other low byte
        /// gives 0xFFFFFFFF. E.g. A0=0x100 masks to 0 and yields 19.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800466FC(CpuContext ctx, IMemory _mem)
        {
            ctx.A0 = ctx.A0 & 0xFF;
            if (ctx.A0 != 0)
            {
                ctx.V0 = 0xFFFFFFFFu;
                return;
            }
            ctx.V0 = 0xFFFFFFFFu;
            ctx.V0 = 19u;
        }

        /// <summary>
        /// Picks code 19 or 0xFFFFFFFF from a byte argument. If func_80045ECC allows it, repeats
        /// the 70/19 setup of func_80045FA8 with a different address value, skipping the globals at
        /// 0x800C0000-1448 and -1444 and the shared tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046714(CpuContext ctx, IMemory _mem)
        {
            var mem = (PSMemory)_mem;
            // A 24-byte frame holds RA at SP+20 and S0 at SP+16.
            ctx.SP -= 24u;
            ctx.A0 = ctx.A0 & 255u;
            mem.WriteU32(ctx.SP + 20u, ctx.RA);
            mem.WriteU32(ctx.SP + 16u, ctx.S0);
            ctx.RA = 0x80046728;
            func_800466FC(ctx, _mem);
            // S0 keeps the code across the call to func_80045ECC.
            ctx.S0 = ctx.V0;
            ctx.A0 = ctx.S0;
            ctx.RA = 0x80046734;
            func_80045ECC(ctx, _mem);
            // As in func_80045FA8, only the low byte of the result matters; a nonzero byte returns
            // without any change.
            ctx.V0 = ctx.V0 << 24;
            if (ctx.V0 != 0)
            {
                ctx.V0 = 2u;
            }
            else
            {
                ctx.V0 = 2u;
                ctx.T2 = 0x800F0000;
                ctx.T2 = ctx.T2 - 28912u;
                ctx.T1 = mem.ReadU32(ctx.T2);
                // Sets GP+1728 to 2 as the dispatch groups do, although this routine never tests
                // it afterwards.
                mem.WriteU8(ctx.GP + 1728u, (byte)ctx.V0);
                ctx.V0 = 0x80040000;
                ctx.V0 = ctx.V0 + 26324u;
                ctx.At = 0x800C0000;
                // Stores the code's low 16 bits at 0x800BF8A4: 19, or 0xFFFF for the 0xFFFFFFFF
                // case. No flag word is written to 0x800BF8A8 here.
                mem.WriteU16(ctx.At - 1884u, (ushort)ctx.S0);
                ctx.At = 0x800C0000;
                mem.WriteU32(ctx.At - 1856u, 0u);
                ctx.At = 0x800C0000;
                mem.WriteU32(ctx.At - 1848u, ctx.V0);
                // The field block is refreshed only when bit 0x40 of the status word is set, and
                // then only T0 goes into the slot at 0x800F0000-28864.
                ctx.V0 = ctx.T1 & 0x40;
                if (ctx.V0 == 0)
                {
                    ctx.V0 = 4294967231u;
                }
                else
                {
                    ctx.V0 = 4294967231u;
                    ctx.V1 = 0x800A0000;
                    ctx.V1 = mem.ReadU32(ctx.V1 + 5128u);
                    ctx.A0 = 0x800C0000;
                    ctx.A0 = mem.ReadU32(ctx.A0 - 1932u);
                    ctx.A1 = 0x800C0000;
                    ctx.A1 = mem.ReadU32(ctx.A1 - 1928u);
                    ctx.A2 = 0x800C0000;
                    ctx.A2 = mem.ReadU32(ctx.A2 - 1924u);
                    ctx.A3 = 0x800C0000;
                    ctx.A3 = mem.ReadU32(ctx.A3 - 1940u);
                    ctx.T0 = 0x800C0000;
                    ctx.T0 = mem.ReadU32(ctx.T0 - 1892u);
                    ctx.V0 = ctx.T1 & ctx.V0;
                    mem.WriteU32(ctx.T2, ctx.V0);
                    ctx.V0 = 0x80040000;
                    ctx.V0 = ctx.V0 + 22952u;
                    ctx.At = 0x800F0000;
                    mem.WriteU32(ctx.At - 28820u, ctx.V0);
                    ctx.V0 = 1u;
                    ctx.At = 0x800F0000;
                    mem.WriteU16(ctx.At - 28844u, (ushort)ctx.V0);
                    ctx.V0 = 24u;
                    ctx.At = 0x800F0000;
                    mem.WriteU16(ctx.At - 28850u, (ushort)0);
                    ctx.At = 0x800F0000;
                    mem.WriteU16(ctx.At - 28856u, (ushort)ctx.V0);
                    ctx.At = 0x800F0000;
                    mem.WriteU32(ctx.At - 28892u, 0u);
                    ctx.At = 0x800F0000;
                    mem.WriteU32(ctx.At - 28888u, 0u);
                    ctx.At = 0x800F0000;
                    mem.WriteU32(ctx.At - 28884u, 0u);
                    ctx.At = 0x800F0000;
                    mem.WriteU16(ctx.At - 28852u, (ushort)0);
                    ctx.At = 0x800F0000;
                    mem.WriteU16(ctx.At - 28858u, (ushort)ctx.V1);
                    ctx.At = 0x800F0000;
                    mem.WriteU32(ctx.At - 28904u, ctx.A0);
                    ctx.At = 0x800F0000;
                    mem.WriteU32(ctx.At - 28900u, ctx.A1);
                    ctx.At = 0x800F0000;
                    mem.WriteU32(ctx.At - 28896u, ctx.A2);
                    // As in the first group of func_80045FA8, the status word is masked above and
                    // then written again with the value from 0x800C0000-1940.
                    mem.WriteU32(ctx.T2, ctx.A3);
                    ctx.At = 0x800F0000;
                    mem.WriteU32(ctx.At - 28864u, ctx.T0);
                }
            }
            // Restores RA and S0 and releases the 24-byte frame.
            ctx.RA = mem.ReadU32(ctx.SP + 20u);
            ctx.S0 = mem.ReadU32(ctx.SP + 16u);
            ctx.SP += 24u;
        }

        /// <summary>
        /// Stores code 61 when A0 is exactly 1 and 60 for any other value. It also stores the
        /// fallback address value used by func_80045FA8, flag word 0x4000, and the tail values 0
        /// and 1 at 0x800BF8AA and 0x800BF8B0. It calls nothing, opens no frame and sets no GP
        /// byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046844(CpuContext ctx, IMemory _mem)
        {
            var mem = (PSMemory)_mem;
            ctx.V0 = 1u;
            if (ctx.A0 != ctx.V0)
            {
                ctx.V0 = 60u;
            }
            else
            {
                ctx.V0 = 60u;
                ctx.V0 = 61u;
            }
            ctx.At = 0x800C0000;
            // The code goes to 0x800BF8A4, the same slot func_80045FA8 and func_80046714 write.
            mem.WriteU16(ctx.At - 1884u, (ushort)ctx.V0);
            ctx.V0 = 0x80040000;
            ctx.V0 = ctx.V0 + 20540u;
            ctx.At = 0x800C0000;
            mem.WriteU32(ctx.At - 1848u, ctx.V0);
            // 16384 is 0x4000, the same bit func_80045FA8 tests in its flag argument before
            // dispatching.
            ctx.V0 = 16384u;
            ctx.At = 0x800C0000;
            mem.WriteU16(ctx.At - 1880u, (ushort)ctx.V0);
            ctx.V0 = 1u;
            ctx.At = 0x800C0000;
            mem.WriteU16(ctx.At - 1878u, (ushort)0);
            ctx.At = 0x800C0000;
            mem.WriteU16(ctx.At - 1872u, (ushort)ctx.V0);
        }
    }
}
