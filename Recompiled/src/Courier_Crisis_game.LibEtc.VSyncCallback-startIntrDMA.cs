/*
 * Manages interrupt-style callbacks through globals near 0x800A0000. func_80087630 zero-fills the
 * state block, sets the 16-bit flag at 0x800A0000 - 0x5FE8, installs two sub-dispatchers and
 * stores the entry points they return in the table whose address sits at -0x4F60. The
 * *Callback_game wrappers then call through that table. func_8008770C calls one handler from the
 * -0x5FE4 table for each bit set in the word reached through -0x4F5C, the enabled mask at -0x5FB8
 * and the mask word reached through -0x4F58; func_800878F4 fills that table. Most methods test the
 * -0x5FE8 flag first, and func_80087A48 and func_80087AF4 clear and set it as a save and restore
 * pair.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantComma
// ReSharper disable RedundantCast
// ReSharper disable RedundantBraces
// ReSharper disable CheckNamespace

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Loads the table address stored at -0x4F60 and calls its entry at offset 0x14. The caller's
    /// A0 is moved to A1 and A0 is set to 4. RA is kept at SP+16 across the call. func_80087630
    /// stores 0x80087CC8 (func_80087CC8) in that entry, so the argument lands in slot 4 of the
    /// eight-slot table at -0x4F4C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallback_game(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 0x800A0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x4F60u);
        c.A1 = c.A0;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.V0 = ram.ReadU32(c.V0 + 0x14u);
        c.A0 = 4u;
        c.RA = 0x8008754Cu;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Makes the same call through offset 0x14, but A0 and A1 pass through unchanged, so the caller
    /// chooses the slot as well as the value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallbacks_game(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x800A0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x4F60u);
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.V0 = ram.ReadU32(c.V0 + 0x14u);
        c.RA = 0x8008757Cu;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Calls the entry at offset 0x10 of the -0x4F60 table with the caller's argument registers
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopCallback_game(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x800A0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x4F60u);
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.V0 = ram.ReadU32(c.V0 + 16u);
        c.RA = 0x800875ACu;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Works like StopCallback_game, but calls through offset 0x18.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RestartCallback_game(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x800A0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x4F60u);
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.V0 = ram.ReadU32(c.V0 + 24u);
        c.RA = 0x800875DCu;
        Dispatcher.Call(c, m, c.V0);
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Returns the 16-bit flag at -0x5FE6. func_8008770C holds it at 1 while it dispatches and sets
    /// it back to 0 before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckCallback_game(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x800A0000u;
        c.V0 = ram.ReadU16(c.V0 - 0x5FE6u);
    }

    /// <summary>
    /// Returns the 16-bit mask word at the address stored in the word at -0x4F58.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetIntrMask_game(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x800A0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x4F58u);
        c.V0 = ram.ReadU16(c.V0);
    }

    /// <summary>
    /// Writes the low 16 bits of A0 to the mask word and returns the previous mask in V0. The read
    /// happens before the write, so the old value survives.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetIntrMask_game(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V1 = 0x800A0000u;
        c.V1 = ram.ReadU32(c.V1 - 0x4F58u);
        c.V0 = ram.ReadU16(c.V1);
        ram.WriteU16(c.V1, (ushort)c.A0);
    }

    /// <summary>
    /// Sets up the shared state. It returns 0 at once if the -0x5FE8 flag is nonzero, so a repeated
    /// call changes nothing. Otherwise it returns the address of that flag, which it has set to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087630(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x800A0000u;
        c.S0 = c.S0 - 0x5FE8u;
        ram.WriteU32(c.SP + 20u, c.RA);
        c.V0 = ram.ReadU16(c.S0);
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
        } else
        {
            c.V0 = 0u;
            c.V1 = 0x800A0000u;
            c.V1 = ram.ReadU32(c.V1 - 0x4F5Cu);
            c.V0 = 0x800A0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x4F58u);
            // A1 is built in two halves as 0x33333333 and stored in the 32-bit word reached
            // through -0x4F54.
            c.A1 = 0x33330000u;
            // The mask word is set to 0 and read back, and the value read back, not a constant, is
            // copied into the -0x4F5C word.
            ram.WriteU16(c.V0, (ushort)0);
            c.V0 = ram.ReadU16(c.V0);
            c.A1 = c.A1 | 0x3333u;
            ram.WriteU16(c.V1, (ushort)c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x4F54u);
            c.A0 = c.S0;
            ram.WriteU32(c.V0, c.A1);
            // Zero-fills 0x41A words (0x1068 bytes) from -0x5FE8 up to -0x4F80. This clears the
            // flag, the handler table at -0x5FE4 and the enabled mask at -0x5FB8, but not the
            // globals at -0x4F60 and above.
            c.A1 = 0x41Au;
            c.RA = 0x80087690u;
            func_80087B7C(c, m);
            c.A0 = c.S0 + 0x38u;
            c.RA = 0x80087698u;
            func_8008F000(c, m);
            // A nonzero result from func_8008F000 triggers one pass of func_8008770C. The flag is
            // still 0 at this point, so that pass takes its flag-zero branch.
            if (c.V0 != 0u)
            {
                c.RA = 0x800876A8u;
                func_8008770C(c, m);
            }
            // S0 becomes -0x5FAC and A0 becomes -0x5FB0, the same argument func_80087AF4 later
            // passes to func_80087BE8. The word at -0x5FAC is set to its own address plus 0xFDC.
            c.S0 = 0x800A0000u;
            c.S0 = c.S0 - 0x5FACu;
            c.A0 = c.S0 - 0x4u;
            c.V0 = c.S0 + 0xFDCu;
            ram.WriteU32(c.S0, c.V0);
            c.RA = 0x800876C0u;
            func_80087BE8(c, m);
            c.V0 = 0x1u;
            // S0 - 0x3C is -0x5FE8, so the flag is set only after the block has been cleared and
            // filled in.
            ram.WriteU16(c.S0 - 0x3Cu, (ushort)c.V0);
            c.RA = 0x800876CCu;
            // startIntrVSync_game returns 0x80087CC8 in V0, which goes to offset 0x14 of the
            // -0x4F60 table.
            startIntrVSync_game(c, m);
            c.V1 = 0x800A0000u;
            c.V1 = ram.ReadU32(c.V1 - 0x4F60u);
            ram.WriteU32(c.V1 + 0x14u, c.V0);
            c.RA = 0x800876DCu;
            // The address that startIntrDMA_game returns goes to offset 4 of the same table.
            startIntrDMA_game(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ram.ReadU32(c.A0 - 0x4F60u);
            ram.WriteU32(c.A0 + 4u, c.V0);
            c.RA = 0x800876ECu;
            func_80087BB0(c, m);
            // S0 moves back to the flag address, which becomes the return value.
            c.S0 = c.S0 - 0x3Cu;
            c.RA = 0x800876F4u;
            ExitCriticalSection_game(c, m);
            c.V0 = c.S0;
        }
        c.RA = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Calls handlers for every bit set in three 16-bit values ANDed together: the -0x4F5C word,
    /// the enabled mask at -0x5FB8 and the mask word. It sets the -0x5FE6 flag for the duration and
    /// repeats until the AND is zero. It then tracks leftover bits in a counter and clears the
    /// flag. S0–S4 and RA are saved in a 40-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008770C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 40u;
        ram.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0x800A0000u;
        c.S1 = c.S1 - 0x5FE8u;
        ram.WriteU32(c.SP + 36u, c.RA);
        ram.WriteU32(c.SP + 32u, c.S4);
        ram.WriteU32(c.SP + 28u, c.S3);
        ram.WriteU32(c.SP + 24u, c.S2);
        ram.WriteU32(c.SP + 16u, c.S0);
        c.V0 = ram.ReadU16(c.S1);
        // When the -0x5FE8 flag is 0, it first calls func_8008F0C0 with the fixed address
        // 0x80010928 and the current -0x4F5C value, then calls func_80087BC8, and dispatches
        // anyway.
        if (c.V0 == 0u)
        {
            c.V0 = 0x800A0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x4F5Cu);
            c.A1 = ram.ReadU16(c.V0);
            c.A0 = 0x80010000u;
            c.A0 = c.A0 + 0x928u;
            c.RA = 0x80087760u;
            func_8008F0C0(c, m);
            c.RA = 0x80087768u;
            func_80087BC8(c, m);
        }
        c.A0 = 0x800A0000u;
        c.A0 = ram.ReadU32(c.A0 - 0x4F5Cu);
        c.V1 = 0x800A0000u;
        c.V1 = ram.ReadU16(c.V1 - 0x5FB8u);
        c.V0 = 0x1u;
        c.At = 0x800A0000u;
        ram.WriteU16(c.At - 0x5FE6u, (ushort)c.V0);
        c.V0 = 0x800A0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x4F58u);
        c.A0 = ram.ReadU16(c.A0);
        c.V0 = ram.ReadU16(c.V0);
        // The bits to dispatch are the -0x4F5C word & enabled mask & mask word. For example,
        // 0x000D & 0x0009 & 0xFFFF gives 0x0009.
        c.V1 = c.V1 & c.A0;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u)
        {
            c.S0 = c.V0;
        } else
        {
            c.S0 = c.V0;
            c.S3 = 0x1u;
            // S4 points at the 11-entry handler table at -0x5FE4. The enabled mask at -0x5FB8
            // directly follows it, since 0x2C = 11 × 4 bytes.
            c.S4 = c.S1 + 4u;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                if (c.S0 == 0u)
                {
                    c.S1 = 0u;
                } else
                {
                    c.S1 = 0u;
                    c.S2 = c.S4;
                    bool limitReached = false;
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // Only bit indices 0 to 10 are dispatched. When S1 reaches 11 the inner
                        // loop exits and sets limitReached.
                        c.V0 = (uint)((int)c.S1 < 11 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.S0 & 1u;
                            limitReached = true;
                            break;
                        }
                        c.V0 = c.S0 & 1u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.S3 << ((int)c.S1 & 31);
                        } else
                        {
                            // Writes a value with every bit set except bit S1 into the -0x4F5C
                            // word before the handler runs. For bit 3 this is 0xFFF7 after
                            // truncation to 16 bits.
                            c.V0 = c.S3 << ((int)c.S1 & 31);
                            c.V1 = 0x800A0000u;
                            c.V1 = ram.ReadU32(c.V1 - 0x4F5Cu);
                            c.V0 = ~(0u | c.V0);
                            ram.WriteU16(c.V1, (ushort)c.V0);
                            // A slot holding 0 is skipped; any other value is passed to
                            // Dispatcher.Call as the handler address.
                            c.V0 = ram.ReadU32(c.S2);
                            if (c.V0 != 0u) {
                                c.RA = 0x800877F4u;
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }
                        c.S2 = c.S2 + 4u;
                        // Each pass shifts S0 right by one and moves S2 to the next slot, and the
                        // loop stops once no bits remain. With 0x0009, bit 0 is handled, S0 goes
                        // to 4, 2 and then 1, bit 3 is handled, and S0 becomes 0.
                        c.S0 = c.S0 >> 1;
                        c.V0 = c.S0 & 65535u;
                        if (c.V0 == 0u) break;
                        c.S1 = c.S1 + 1u;
                    }
                    if (!limitReached)
                    {
                        c.S1 = c.S1 + 1u;
                    }
                }
                c.A0 = 0x800A0000u;
                c.A0 = ram.ReadU32(c.A0 - 0x4F5Cu);
                c.V1 = 0x800A0000u;
                c.V1 = ram.ReadU16(c.V1 - 0x5FB8u);
                c.V0 = 0x800A0000u;
                c.V0 = ram.ReadU32(c.V0 - 0x4F58u);
                c.A0 = ram.ReadU16(c.A0);
                c.V0 = ram.ReadU16(c.V0);
                c.V1 = c.V1 & c.A0;
                c.V0 = c.V0 & c.V1;
                // The AND is recomputed after each sweep, so bits that became set during the sweep
                // are also served. The outer loop exits only when the AND is zero.
                if (c.V0 == 0u) break;
                c.S0 = c.V0;
            }
            c.S0 = c.V0;
        }
        c.A1 = 0x800A0000u;
        c.A1 = ram.ReadU32(c.A1 - 0x4F5Cu);
        c.A2 = 0x800A0000u;
        c.A2 = ram.ReadU32(c.A2 - 0x4F58u);
        c.V1 = ram.ReadU16(c.A1);
        c.V0 = ram.ReadU16(c.A2);
        // This check leaves out the enabled mask. Bits set in both the -0x4F5C word and the mask
        // word, with no enabled handler, increment the counter at -0x4F50.
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0u)
        {
            c.V0 = 0x800A0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x4F50u);
            c.V1 = c.V0 + 1u;
            // The test uses the value before the increment, so it fires when that value is 2049 or
            // more, which is the 2050th consecutive call with leftovers. It then calls
            // func_8008F0C0 with 0x80010944 and both 16-bit values, zeroes the counter and writes
            // 0 to the -0x4F5C word.
            c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0);
            c.At = 0x800A0000u;
            ram.WriteU32(c.At - 0x4F50u, c.V1);
            if (c.V0 == 0u)
            {
                c.A0 = 0x80010000u;
                c.A0 = c.A0 + 0x944u;
                c.A1 = ram.ReadU16(c.A1);
                c.A2 = ram.ReadU16(c.A2);
                c.RA = 0x8008789Cu;
                func_8008F0C0(c, m);
                c.V0 = 0x800A0000u;
                c.V0 = ram.ReadU32(c.V0 - 0x4F5Cu);
                c.At = 0x800A0000u;
                ram.WriteU32(c.At - 0x4F50u, 0u);
                ram.WriteU16(c.V0, (ushort)0);
            }
        } else
        {
            // A call with no leftover bits resets the counter, so only consecutive calls add up.
            c.At = 0x800A0000u;
            ram.WriteU32(c.At - 0x4F50u, 0u);
        }
        c.At = 0x800A0000u;
        // Clears the -0x5FE6 in-progress flag before the final call to func_80087BC8.
        ram.WriteU16(c.At - 0x5FE6u, (ushort)0);
        c.RA = 0x800878D0u;
        func_80087BC8(c, m);
        c.RA = ram.ReadU32(c.SP + 36u);
        c.S4 = ram.ReadU32(c.SP + 32u);
        c.S3 = ram.ReadU32(c.SP + 28u);
        c.S2 = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Installs A1 as the handler for bit A0 and returns the old handler in V0. Nothing changes if
    /// the new handler equals the old one or if the -0x5FE8 flag is 0. Otherwise the mask word is
    /// held at 0 during the update and the bit is set or cleared in the enabled mask. Some indices
    /// also call helper routines, and finally the mask is restored with the same bit change
    /// applied.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800878F4(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 40u;
        ram.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        ram.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        c.A1 = 0x800A0000u;
        c.A1 = c.A1 - 0x5FE4u;
        // The slot address is -0x5FE4 + index × 4; for example, index 5 gives -0x5FD0.
        c.V0 = c.S1 << 2;
        c.A0 = c.V0 + c.A1;
        ram.WriteU32(c.SP + 36u, c.RA);
        ram.WriteU32(c.SP + 32u, c.S4);
        ram.WriteU32(c.SP + 28u, c.S3);
        ram.WriteU32(c.SP + 16u, c.S0);
        c.S4 = ram.ReadU32(c.A0);
        if (c.S2 == c.S4)
        {
            c.V0 = c.S4;
        } else
        {
            c.V0 = c.S4;
            // A1 - 4 is the address of the -0x5FE8 flag.
            c.V0 = ram.ReadU16(c.A1 - 0x4u);
            if (c.V0 == 0u)
            {
                c.V0 = c.S4;
            } else
            {
                c.V0 = c.S4;
                c.V0 = 0x800A0000u;
                c.V0 = ram.ReadU32(c.V0 - 0x4F58u);
                // The old mask is kept in V1 and then S3, and the mask word stays 0 until the
                // write at the end.
                c.V1 = ram.ReadU16(c.V0);
                ram.WriteU16(c.V0, (ushort)0);
                // A handler of 0 removes the entry: the slot is zeroed and the bit is dropped from
                // both the enabled mask and S3. For index 2 this means an AND with ~4, which is
                // 0xFFFB in 16 bits.
                if (c.S2 == 0u)
                {
                    c.S3 = c.V1 & 65535u;
                    c.V0 = 1u;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.V0 = ~(0u | c.V0);
                    ram.WriteU32(c.A0, 0u);
                    c.V1 = 0x800A0000u;
                    c.V1 = ram.ReadU16(c.V1 - 0x5FB8u);
                    c.S3 = c.S3 & c.V0;
                    c.V1 = c.V1 & c.V0;
                    c.At = 0x800A0000u;
                    ram.WriteU16(c.At - 0x5FB8u, (ushort)c.V1);
                } else
                {
                    c.S3 = c.V1 & 65535u;
                    c.V1 = 1u;
                    c.V1 = c.V1 << ((int)c.S1 & 31);
                    ram.WriteU32(c.A0, c.S2);
                    // A1 + 0x2C is the enabled mask at -0x5FB8.
                    c.V0 = ram.ReadU16(c.A1 + 0x2Cu);
                    c.S3 = c.S3 | c.V1;
                    c.V0 = c.V0 | c.V1;
                    ram.WriteU16(c.A1 + 0x2Cu, (ushort)c.V0);
                }
                if (c.S1 != 0u)
                {
                    c.V0 = 4u;
                } else
                {
                    c.V0 = 4u;
                    // S0 is 1 when the handler is being removed and 0 when one is installed. Index
                    // 0 passes this value to func_80086C9C and, with A0 = 3, to func_80087488.
                    c.S0 = (uint)(c.S2 < 1u ? 1 : 0);
                    c.A0 = c.S0;
                    c.RA = 0x800879C0u;
                    func_80086C9C(c, m);
                    c.A0 = 3u;
                    c.A1 = c.S0;
                    c.RA = 0x800879CCu;
                    func_80087488(c, m);
                    c.V0 = 4u;
                }
                // Indices 4, 5 and 6 call func_80087488 with A0 = 0, 1 and 2 respectively and the
                // same removal value. Indices 1–3 and 7–10 make none of these calls.
                if (c.S1 != c.V0)
                {
                    c.V0 = 5u;
                } else
                {
                    c.V0 = 5u;
                    c.A0 = 0u;
                    c.A1 = (uint)(c.S2 < 1u ? 1 : 0);
                    c.RA = 0x800879E4u;
                    func_80087488(c, m);
                    c.V0 = 5u;
                }
                if (c.S1 != c.V0)
                {
                    c.V0 = 6u;
                } else
                {
                    c.V0 = 6u;
                    c.A0 = 1u;
                    c.A1 = (uint)(c.S2 < 1u ? 1 : 0);
                    c.RA = 0x800879FCu;
                    func_80087488(c, m);
                    c.V0 = 6u;
                }
                if (c.S1 != c.V0)
                {
                    c.A0 = 2u;
                } else
                {
                    c.A0 = 2u;
                    c.A1 = (uint)(c.S2 < 1u ? 1 : 0);
                    c.RA = 0x80087A10u;
                    func_80087488(c, m);
                }
                c.V0 = 0x800A0000u;
                c.V0 = ram.ReadU32(c.V0 - 0x4F58u);
                // Restores the mask word from S3, which is the saved mask with this bit changed.
                ram.WriteU16(c.V0, (ushort)c.S3);
                c.V0 = c.S4;
            }
        }
        c.RA = ram.ReadU32(c.SP + 36u);
        c.S4 = ram.ReadU32(c.SP + 32u);
        c.S3 = ram.ReadU32(c.SP + 28u);
        c.S2 = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Suspends the state set up by func_80087630, and returns 0 if the -0x5FE8 flag is 0.
    /// Otherwise it enters a critical section and saves the mask at -0x5FB6 and the 32-bit -0x4F54
    /// word at -0x5FB4. It then zeroes the mask, calls func_80087BD8, clears the flag and returns
    /// the flag's address. func_80087AF4 undoes this only while the flag is 0, so it has to follow
    /// this call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087A48(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x800A0000u;
        c.S0 = c.S0 - 0x5FE8u;
        ram.WriteU32(c.SP + 20u, c.RA);
        c.V0 = ram.ReadU16(c.S0);
        if (c.V0 == 0u)
        {
            c.V0 = 0u;
        } else
        {
            c.V0 = 0u;
            c.RA = 0x80087A74u;
            EnterCriticalSection_game(c, m);
            c.V0 = 0x800A0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x4F58u);
            c.A0 = 0x800A0000u;
            c.A0 = ram.ReadU32(c.A0 - 0x4F54u);
            c.V1 = ram.ReadU16(c.V0);
            c.At = 0x800A0000u;
            ram.WriteU16(c.At - 0x5FB6u, (ushort)c.V1);
            c.V1 = ram.ReadU32(c.A0);
            c.A0 = 0x800A0000u;
            c.A0 = ram.ReadU32(c.A0 - 0x4F5Cu);
            c.At = 0x800A0000u;
            ram.WriteU32(c.At - 0x5FB4u, c.V1);
            // The mask is set to 0 and the value read back is copied into the -0x4F5C word, the
            // same sequence func_80087630 uses.
            ram.WriteU16(c.V0, (ushort)0);
            c.V0 = ram.ReadU16(c.V0);
            ram.WriteU16(c.A0, (ushort)c.V0);
            c.A0 = 0x800A0000u;
            c.A0 = ram.ReadU32(c.A0 - 0x4F54u);
            // The AND with 0x77777777 clears the top bit of each 4-bit group. For example,
            // 0x33333333 stays the same and 0xFFFFFFFF becomes 0x77777777.
            c.V1 = 0x77770000u;
            c.V0 = ram.ReadU32(c.A0);
            c.V1 = c.V1 | 0x7777u;
            c.V0 = c.V0 & c.V1;
            ram.WriteU32(c.A0, c.V0);
            c.RA = 0x80087AD8u;
            func_80087BD8(c, m);
            c.V0 = c.S0;
            ram.WriteU16(c.V0, (ushort)0);
        }
        c.RA = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Resumes after func_80087A48, but only while the -0x5FE8 flag is 0. It then calls
    /// func_80087BE8 with A0 = -0x5FB0, sets the flag to 1, writes back the saved mask and the
    /// 32-bit word, and leaves the critical section, returning the flag's address. If the flag is
    /// already set, it returns 0 and changes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087AF4(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x800A0000u;
        c.S0 = c.S0 - 0x5FE8u;
        ram.WriteU32(c.SP + 20u, c.RA);
        c.V0 = ram.ReadU16(c.S0);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0 + 0x38u;
            c.RA = 0x80087B20u;
            func_80087BE8(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ram.ReadU32(c.A0 - 0x4F58u);
            c.V1 = 0x800A0000u;
            c.V1 = ram.ReadU16(c.V1 - 0x5FB6u);
            c.V0 = 0x1u;
            ram.WriteU16(c.S0, (ushort)c.V0);
            ram.WriteU16(c.A0, (ushort)c.V1);
            c.V1 = 0x800A0000u;
            c.V1 = ram.ReadU32(c.V1 - 0x4F54u);
            c.V0 = 0x800A0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x5FB4u);
            ram.WriteU32(c.V1, c.V0);
            c.RA = 0x80087B5Cu;
            ExitCriticalSection_game(c, m);
            c.V0 = c.S0;
        } else
        {
            c.V0 = 0u;
        }
        c.RA = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Zeroes A1 consecutive 32-bit words starting at A0, and writes nothing when A1 is 0. V0
    /// counts down from A1 - 1 and the loop stops when V0 wraps to 0xFFFFFFFF, so A1 = 3 writes
    /// three words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087B7C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 8u;
        if (c.A1 == 0u)
        {
            c.V0 = c.A1 - 1u;
        } else
        {
            c.V0 = c.A1 - 1u;
            c.V1 = uint.MaxValue;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                ram.WriteU32(c.A0, 0u);
                c.V0 = c.V0 - 1u;
                if (c.V0 == c.V1) {
                    break;
                }
                c.A0 = c.A0 + 4u;
            }
            c.A0 = c.A0 + 4u;
        }
        c.SP = c.SP + 8u;
    }

    /// <summary>
    /// Puts selector 0x72 in T1 and passes control to address 0xA0 through Dispatcher.Call, leaving
    /// the argument registers as they are.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087BB0(CpuContext c, IMemory m)
    {
        c.T2 = 0xA0u;
        c.T1 = 0x72u;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Uses the same pattern with address 0xB0 and selector 0x17; func_8008770C calls it on exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087BC8(CpuContext c, IMemory m)
    {
        c.T2 = 0xB0u;
        c.T1 = 0x17u;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Uses address 0xB0 and selector 0x18; func_80087A48 calls it after zeroing the mask.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087BD8(CpuContext c, IMemory m)
    {
        c.T2 = 0xB0u;
        c.T1 = 0x18u;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Uses address 0xB0 and selector 0x19; func_80087630 and func_80087AF4 both call it with A0 =
    /// -0x5FB0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087BE8(CpuContext c, IMemory m)
    {
        c.T2 = 0xB0u;
        c.T1 = 0x19u;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Writes 0x107 to the word at the address stored at -0x4F28. It zeroes the counter at -0x4F2C
    /// and the eight slots at -0x4F4C, then registers 0x80087C50 with InterruptCallback_game using
    /// A0 = 0. It returns 0x80087CC8 in V0 for its caller to store.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrVSync_game(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A0 = 0x800A0000u;
        c.A0 = c.A0 - 0x4F4Cu;
        c.V1 = 0x800A0000u;
        c.V1 = ram.ReadU32(c.V1 - 0x4F28u);
        c.V0 = 0x107u;
        ram.WriteU32(c.SP + 16u, c.RA);
        ram.WriteU32(c.V1, c.V0);
        c.At = 0x800A0000u;
        ram.WriteU32(c.At - 0x4F2Cu, 0u);
        c.A1 = 0x8u;
        c.RA = 0x80087C28u;
        func_80087CF4(c, m);
        c.A1 = 0x80080000u;
        c.A1 = c.A1 + 0x7C50u;
        c.A0 = 0u;
        c.RA = 0x80087C38u;
        InterruptCallback_game(c, m);
        c.V0 = 0x80080000u;
        c.V0 = c.V0 + 0x7CC8u;
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Increments the 32-bit counter at -0x4F2C, then calls each nonzero slot of the eight-slot
    /// table at -0x4F4C in order from 0 to 7. func_80087CC8 fills those slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087C50(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x800A0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x4F2Cu);
        c.SP = c.SP - 32u;
        ram.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        ram.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x800A0000u;
        c.S0 = c.S0 - 0x4F4Cu;
        ram.WriteU32(c.SP + 24u, c.RA);
        c.V0 = c.V0 + 1u;
        c.At = 0x800A0000u;
        ram.WriteU32(c.At - 0x4F2Cu, c.V0);
        c.V0 = 0x800A0000u;
        // The value read back here is overwritten at the top of the loop; only the stored counter
        // carries over.
        c.V0 = ram.ReadU32(c.V0 - 0x4F2Cu);
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = ram.ReadU32(c.S0);
            if (c.V0 != 0u) {
                c.RA = 0x80087CA0u;
                Dispatcher.Call(c, m, c.V0);
            }
            c.S1 = c.S1 + 1u;
            c.V0 = (uint)((int)c.S1 < 8 ? 1 : 0);
            if (c.V0 == 0u) break;
            c.S0 = c.S0 + 4u;
        }
        c.S0 = c.S0 + 4u;
        c.RA = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Stores A1 in slot A0 of the -0x4F4C table; for example, A0 = 4 writes -0x4F3C. The store is
    /// skipped when the slot already holds A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087CC8(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x800A0000u;
        c.V0 = c.V0 - 0x4F4Cu;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = ram.ReadU32(c.A0);
        if (c.A1 != c.V0)
        {
            ram.WriteU32(c.A0, c.A1);
        }
    }

    /// <summary>
    /// Performs the same zero-fill as func_80087B7C: A1 words from A0, and none when A1 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087CF4(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 8u;
        if (c.A1 == 0u)
        {
            c.V0 = c.A1 - 1u;
        } else
        {
            c.V0 = c.A1 - 1u;
            c.V1 = uint.MaxValue;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                ram.WriteU32(c.A0, 0u);
                c.V0 = c.V0 - 1u;
                if (c.V0 == c.V1) {
                    break;
                }
                c.A0 = c.A0 + 4u;
            }
            c.A0 = c.A0 + 4u;
        }
        c.SP = c.SP + 8u;
    }

    /// <summary>
    /// Calls func_80087F9C with A0 = -0x4F20 and A1 = 8, writes 0 to the word at the address stored
    /// at -0x4F24, and registers 0x80087D70 with InterruptCallback_game using A0 = 3. It returns
    /// 0x80087EF4 in V0, which func_80087630 stores at offset 4 of the -0x4F60 table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrDMA_game(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A0 = 0x800A0000u;
        c.A0 = c.A0 - 0x4F20u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.A1 = 0x8u;
        c.RA = 0x80087D38u;
        func_80087F9C(c, m);
        c.A0 = 0x3u;
        c.V0 = 0x800A0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x4F24u);
        c.A1 = 0x80080000u;
        c.A1 = c.A1 + 0x7D70u;
        ram.WriteU32(c.V0, 0u);
        c.RA = 0x80087D58u;
        InterruptCallback_game(c, m);
        c.V0 = 0x80080000u;
        c.V0 = c.V0 + 0x7EF4u;
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
