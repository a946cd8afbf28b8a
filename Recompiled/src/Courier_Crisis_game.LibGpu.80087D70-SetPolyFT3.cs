/*
 * GPU helper routines that operate on guest memory through the shared CpuContext registers.
 * Arguments arrive in A0–A3, with a fifth and later argument on the guest stack at caller SP+16,
 * and results return in V0. func_80087EF4 installs entries in a seven-slot handler table and sets
 * enable bits 16..22 in a status word reached through the pointer at 0x800A0000 - 20260.
 * func_80087D70 runs the handlers whose bits 24..30 are set in that word. The remaining helpers
 * pack and unpack texture-page and CLUT ids, fill draw and display environment records, and link
 * primitives through the low 24 bits of their tag words.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Runs pending handlers. Each bit n (0..6) of bits 24..30 of the status word selects slot n of
    /// the handler table at 0x800A0000 - 20256. The table lies 4 bytes past the pointer slot at
    /// 0x800A0000 - 20260. The method repeats until the status word shows no pending bits, so a
    /// handler that sets a new bit is serviced in the same call. Afterwards, if the top byte is
    /// 0x80 or bit 15 is set, it calls func_8008F0C0 once and then once per table entry. S0–S5 and
    /// RA are saved in a 48-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087D70(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = 0x800A0000u;
        {
            // The global holds a pointer; the status word is read through it again on every pass,
            // not cached.
            c.V0 = a.ReadU32(c.V0 - 20260u);
        }
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 36u, c.S5);
        a.WriteU32(c.SP + 32u, c.S4);
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        {
            c.V0 = a.ReadU32(c.V0);
        }
        // Pending set is bits 24..30; bit 31 is excluded by the 127 mask, e.g. a top byte of 0x85
        // gives S1 = 5, slots 0 and 2.
        c.V0 = c.V0 >> 24;
        c.S1 = c.V0 & 127u;
        if (c.S1 != 0u)
        {
            c.S4 = 1u;
            // S3 = 0x00FFFFFF, the mask of the low 24 bits kept when the status word is rewritten.
            c.S3 = 16711680u;
            c.S3 = c.S3 | 65535u;
            c.S5 = 0x800A0000u;
            c.S5 = c.S5 - 20256u;
            do
            {
                Interrupts.Poll(c, m);
                if (c.S1 == 0u)
                {
                    c.S0 = 0u;
                }
                else
                {
                    bool limitReached = false;
                    c.S0 = 0u;
                    c.S2 = c.S5;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The scan stops after index 6, so at most seven slots are visited per
                        // pass even if S1 still has bits.
                        c.V0 = (uint)((int)c.S0 < 7 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.S1 & 1u;
                            limitReached = true;
                            break;
                        }
                        // S1 is shifted right once per slot, so its bit 0 always refers to slot
                        // S0.
                        c.V0 = c.S1 & 1u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.S0 + 24u;
                        }
                        else
                        {
                            c.V0 = c.S0 + 24u;
                            c.A0 = 0x800A0000u;
                            {
                                c.A0 = a.ReadU32(c.A0 - 20260u);
                            }
                            // The new status word keeps only the low 24 bits plus bit S0+24; every
                            // other bit of the top byte is cleared before the handler runs.
                            // Example: S0 = 2 gives the mask 0x04FFFFFF.
                            c.V0 = c.S4 << (int)(c.V0 & 31);
                            c.V1 = a.ReadU32(c.A0);
                            c.V0 = c.V0 | c.S3;
                            c.V1 = c.V1 & c.V0;
                            a.WriteU32(c.A0, c.V1);
                            // A zero table entry is skipped; the slot's status bits are still
                            // rewritten.
                            c.V0 = a.ReadU32(c.S2);
                            if (c.V0 != 0u)
                            {
                                // RA is set to the guest return address before Dispatcher.Call so
                                // the callee returns to the right place.
                                c.RA = 0x80087E18u;
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }
                        c.S2 = c.S2 + 4u;
                        c.S1 = c.S1 >> 1;
                        // Ends the scan as soon as no higher pending bits remain, e.g. S1 = 1
                        // stops after slot 0.
                        if (c.S1 == 0u)
                        {
                            break;
                        }
                        c.S0 = c.S0 + 1u;
                    }
                    if (!limitReached)
                    {
                        c.S0 = c.S0 + 1u;
                    }
                }
                // Re-reads the status word so bits raised while handlers ran start another full
                // pass from slot 0.
                c.V0 = 0x800A0000u;
                {
                    c.V0 = a.ReadU32(c.V0 - 20260u);
                }
                {
                    c.V0 = a.ReadU32(c.V0);
                }
                c.V0 = c.V0 >> 24;
                c.S1 = c.V0 & 127u;
            } while (c.S1 != 0u);
        }
        c.A1 = 0x800A0000u;
        {
            c.A1 = a.ReadU32(c.A1 - 20260u);
        }
        {
            c.V0 = a.ReadU32(c.A1);
        }
        // With a top byte of exactly 0x80, V0 stays 0x80000000, which is nonzero. Otherwise the
        // test falls back to bit 15 (32768) of the status word.
        c.V1 = 4278190080u;
        c.V0 = c.V0 & c.V1;
        c.V1 = 2147483648u;
        if (c.V0 != c.V1)
        {
            {
                c.V0 = a.ReadU32(c.A1);
            }
            c.V0 = c.V0 & 32768u;
        }
        if (c.V0 != 0u)
        {
            // First call passes A0 = 0x80010000 + 2400 and the raw status word in A1.
            c.A0 = 0x80010000u;
            c.A0 = c.A0 + 2400u;
            {
                c.A1 = a.ReadU32(c.A1);
            }
            c.S0 = 0u;
            c.RA = 0x80087E98u;
            func_8008F0C0(c, m);
            do
            {
                Interrupts.Poll(c, m);
                // Each of the seven calls passes A0 = 0x80010000 + 2428, the index in A1, and in
                // A2 the first word of a 16-byte record. The record comes from the array whose
                // base pointer is at 0x800A0000 - 20224.
                c.A0 = 0x80010000u;
                c.A0 = c.A0 + 2428u;
                c.A1 = c.S0;
                c.V0 = 0x800A0000u;
                {
                    c.V0 = a.ReadU32(c.V0 - 20224u);
                }
                c.V1 = c.S0 << 4;
                c.V1 = c.V1 + c.V0;
                {
                    c.A2 = a.ReadU32(c.V1);
                }
                c.S0 = c.S0 + 1u;
                c.RA = 0x80087EC0u;
                func_8008F0C0(c, m);
                c.V0 = (uint)((int)c.S0 < 7 ? 1 : 0);
            } while (c.V0 != 0u);
        }
        // Restores the callee-saved registers in the reverse layout of the prologue and releases
        // the 48-byte frame.
        c.RA = a.ReadU32(c.SP + 40u);
        c.S5 = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Sets handler slot A0 to A1 and returns the previous entry in V0. When the value is
    /// unchanged, nothing is written. Clearing writes 0 and clears status bit A0+16. Installing
    /// writes the pointer and sets that bit. Both paths keep the low 24 bits, clear the old top
    /// byte and set bit 23 (0x800000). The index is not range-checked, and the shift amount is
    /// taken modulo 32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087EF4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A2 = c.A0;
        c.V1 = 0x800A0000u;
        c.V1 = c.V1 - 20256u;
        // Slot address is base + index*4, e.g. index 3 gives 0x800A0000 - 20256 + 12.
        c.V0 = c.A2 << 2;
        c.V1 = c.V0 + c.V1;
        c.A3 = a.ReadU32(c.V1);
        c.A0 = c.A1;
        if (c.A0 != c.A3)
        {
            if (c.A0 == 0u)
            {
                c.V0 = 16711680u;
                c.A1 = 0x800A0000u;
                {
                    c.A1 = a.ReadU32(c.A1 - 20260u);
                }
                c.V0 = c.V0 | 65535u;
                a.WriteU32(c.V1, 0u);
                {
                    c.V1 = a.ReadU32(c.A1);
                }
                c.A0 = c.A2 + 16u;
                c.V1 = c.V1 & c.V0;
                c.V0 = 8388608u;
                c.V1 = c.V1 | c.V0;
                c.V0 = 1u;
                // Example index 2: 1 << 18 = 0x40000 is inverted and ANDed, leaving bit 18 clear.
                c.V0 = c.V0 << (int)(c.A0 & 31);
                c.V0 = ~c.V0;
                c.V1 = c.V1 & c.V0;
                a.WriteU32(c.A1, c.V1);
            }
            else
            {
                c.V0 = 16711680u;
                c.A1 = 0x800A0000u;
                {
                    c.A1 = a.ReadU32(c.A1 - 20260u);
                }
                c.V0 = c.V0 | 65535u;
                a.WriteU32(c.V1, c.A0);
                {
                    c.A0 = a.ReadU32(c.A1);
                }
                c.V1 = c.A2 + 16u;
                c.A0 = c.A0 & c.V0;
                c.V0 = 1u;
                // Example index 2: the new word is (old & 0xFFFFFF) | 0x40000 | 0x800000.
                c.V0 = c.V0 << (int)(c.V1 & 31);
                c.V1 = 8388608u;
                c.V0 = c.V0 | c.V1;
                c.A0 = c.A0 | c.V0;
                a.WriteU32(c.A1, c.A0);
            }
        }
        // V0 returns the old entry on all paths, including when nothing changed.
        c.V0 = c.A3;
    }
    /// <summary>
    /// Zeroes A1 consecutive 32-bit words starting at A0. The counter starts at A1-1 and the loop
    /// ends when it wraps to 0xFFFFFFFF. For A1 = 3 that is three stores. A1 = 0 writes nothing.
    /// The 8-byte frame is reserved and released without being used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087F9C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 8u;
        if (c.A1 == 0u)
        {
            c.V0 = c.A1 - 1u;
        }
        else
        {
            c.V0 = c.A1 - 1u;
            c.V1 = 4294967295u;
            while (true)
            {
                Interrupts.Poll(c, m);
                a.WriteU32(c.A0, 0u);
                c.V0 = c.V0 - 1u;
                if (c.V0 == c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 4u;
            }
            c.A0 = c.A0 + 4u;
        }
        c.SP = c.SP + 8u;
    }
    /// <summary>
    /// Stores A0 into the global at 0x800A0000 - 20220 and returns its previous value in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087FC8(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = 0x800A0000u;
        {
            c.V0 = a.ReadU32(c.V0 - 20220u);
        }
        c.At = 0x800A0000u;
        a.WriteU32(c.At - 20220u, c.A0);
    }
    /// <summary>
    /// Returns the global at 0x800A0000 - 20220, the value func_80087FC8 sets. SetDefDrawEnv_game
    /// reads it to pick a height limit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80087FE0(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = 0x800A0000u;
        {
            c.V0 = a.ReadU32(c.V0 - 20220u);
        }
    }
    /// <summary>
    /// Uploads pixel data A0 into the rectangle at x = A3, y = caller SP+16, height = caller SP+24.
    /// The rectangle is built in this frame at SP+16..23. It then returns the 16-bit id from
    /// GetTPage_game(tp = A1, abr = A2, x, y).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadTPage_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 36u, c.S3);
        // With the 48-byte frame, SP+64/68/72 are the caller's fifth, sixth and seventh argument
        // slots (y, width, height).
        c.S3 = a.ReadU32(c.SP + 64u);
        c.V1 = a.ReadU32(c.SP + 68u);
        c.V0 = a.ReadU32(c.SP + 72u);
        c.T0 = c.A0;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A1;
        a.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A2;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A3;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU16(c.SP + 16u, (ushort)c.S1);
        a.WriteU16(c.SP + 22u, (ushort)c.V0);
        c.V0 = 1u;
        a.WriteU16(c.SP + 18u, (ushort)c.S3);
        // Stored width depends on tp. tp 1 halves it and tp 0 quarters it, both rounding toward
        // zero for negative widths. tp 2 keeps it. Any other tp leaves the width halfword
        // unwritten. Example: tp 0 with width 256 stores 64, and width -5 stores -1.
        if (c.S0 == c.V0)
        {
            c.V0 = c.V1 >> 31;
            c.V0 = c.V1 + c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            a.WriteU16(c.SP + 20u, (ushort)c.V0);
        }
        else
        {
            c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
            if (c.V0 != 0u)
            {
                if (c.S0 == 0u)
                {
                    c.V0 = c.V1;
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = c.V1 + 3u;
                    }
                    c.V0 = (uint)((int)c.V0 >> 2);
                    a.WriteU16(c.SP + 20u, (ushort)c.V0);
                }
            }
            else
            {
                c.V0 = 2u;
                if (c.S0 == c.V0)
                {
                    a.WriteU16(c.SP + 20u, (ushort)c.V1);
                }
            }
        }
        c.A0 = c.SP + 16u;
        c.A1 = c.T0;
        c.RA = 0x800880A4u;
        // LoadImage_game receives the rectangle's stack address in A0 and the pixel pointer in A1.
        LoadImage_game(c, m);
        c.A0 = c.S0;
        c.A1 = c.S2;
        c.A2 = c.S1;
        c.A3 = c.S3;
        c.RA = 0x800880B8u;
        GetTPage_game(c, m);
        // The id is truncated to 16 bits before returning.
        c.V0 = c.V0 & 65535u;
        c.RA = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Uploads a 256-wide, 1-high CLUT from A0 to x = A1, y = A2, then returns GetClut_game(x, y)
    /// masked to 16 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadClut_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = c.A0;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A1;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A2;
        c.A0 = c.SP + 16u;
        c.A1 = c.V0;
        c.V0 = 256u;
        a.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.V0 = 1u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU16(c.SP + 16u, (ushort)c.S0);
        a.WriteU16(c.SP + 18u, (ushort)c.S1);
        a.WriteU16(c.SP + 22u, (ushort)c.V0);
        c.RA = 0x8008811Cu;
        LoadImage_game(c, m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 0x80088128u;
        GetClut_game(c, m);
        c.V0 = c.V0 & 65535u;
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Same as LoadClut_game but the rectangle is 16 wide, for a 16-entry CLUT.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadClut2_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = c.A0;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A1;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A2;
        c.A0 = c.SP + 16u;
        c.A1 = c.V0;
        c.V0 = 16u;
        a.WriteU16(c.SP + 20u, (ushort)c.V0);
        c.V0 = 1u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU16(c.SP + 16u, (ushort)c.S0);
        a.WriteU16(c.SP + 18u, (ushort)c.S1);
        a.WriteU16(c.SP + 22u, (ushort)c.V0);
        c.RA = 0x80088184u;
        LoadImage_game(c, m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 0x80088190u;
        GetClut_game(c, m);
        c.V0 = c.V0 & 65535u;
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Fills the draw environment at A0 for a rectangle x = A1, y = A2, w = A3, h = caller SP+16,
    /// and returns A0 in V0. The halfword at +20 is set to 10, +22 to 1, and the offset pair at
    /// +8/+10 to (x, y). The fields at +12..19, +24..27 are zeroed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDefDrawEnv_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = a.ReadU32(c.SP + 56u);
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A1;
        a.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A2;
        a.WriteU32(c.SP + 16u, c.S0);
        a.WriteU32(c.SP + 36u, c.RA);
        c.S0 = c.A3;
        c.RA = 0x800881E0u;
        // Reads the func_80087FC8 global; V0 is consumed below before being overwritten.
        func_80087FE0(c, m);
        c.V1 = 1u;
        a.WriteU16(c.S1, (ushort)c.S3);
        a.WriteU16(c.S1 + 2u, (ushort)c.S4);
        a.WriteU16(c.S1 + 4u, (ushort)c.S0);
        a.WriteU16(c.S1 + 12u, (ushort)0);
        a.WriteU16(c.S1 + 14u, (ushort)0);
        a.WriteU16(c.S1 + 16u, (ushort)0);
        a.WriteU16(c.S1 + 18u, (ushort)0);
        a.WriteU8(c.S1 + 25u, (byte)0);
        a.WriteU8(c.S1 + 26u, (byte)0);
        a.WriteU8(c.S1 + 27u, (byte)0);
        a.WriteU8(c.S1 + 22u, (byte)c.V1);
        a.WriteU16(c.S1 + 6u, (ushort)c.S2);
        // The byte at +23 becomes 1 when h is under the limit, as a signed compare. The limit is
        // 257 when the global is zero and 289 otherwise, e.g. h = 272 gives 0 and 1 respectively.
        if (c.V0 == 0u)
        {
            c.V0 = (uint)((int)c.S2 < 257 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.S2 < 289 ? 1 : 0);
        }
        a.WriteU8(c.S1 + 23u, (byte)c.V0);
        c.V0 = c.S1;
        c.V1 = 10u;
        a.WriteU16(c.V0 + 8u, (ushort)c.S3);
        a.WriteU16(c.V0 + 10u, (ushort)c.S4);
        a.WriteU16(c.V0 + 20u, (ushort)c.V1);
        a.WriteU8(c.V0 + 24u, (byte)0);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Fills the display environment at A0 with rectangle x = A1, y = A2, w = A3 and h read from
    /// caller SP+16. No frame is built, so that stack slot is read directly. The next eight bytes
    /// and the bytes at +16..19 are zeroed. A0 is returned in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDefDispEnv_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V1 = a.ReadU32(c.SP + 16u);
        c.V0 = c.A0;
        a.WriteU16(c.V0, (ushort)c.A1);
        a.WriteU16(c.V0 + 2u, (ushort)c.A2);
        a.WriteU16(c.V0 + 4u, (ushort)c.A3);
        a.WriteU16(c.V0 + 8u, (ushort)0);
        a.WriteU16(c.V0 + 10u, (ushort)0);
        a.WriteU16(c.V0 + 12u, (ushort)0);
        a.WriteU16(c.V0 + 14u, (ushort)0);
        a.WriteU8(c.V0 + 17u, (byte)0);
        a.WriteU8(c.V0 + 16u, (byte)0);
        a.WriteU8(c.V0 + 19u, (byte)0);
        a.WriteU8(c.V0 + 18u, (byte)0);
        a.WriteU16(c.V0 + 6u, (ushort)c.V1);
    }
    /// <summary>
    /// Packs a texture-page id as (tp&amp;3)&lt;&lt;7 | (abr&amp;3)&lt;&lt;5 | (y&amp;256)&gt;&gt;4
    /// | (x&amp;1023)&gt;&gt;6 | (y&amp;512)&lt;&lt;2. Example: tp 1, abr 0, x 640, y 256 gives 128
    /// | 16 | 10 = 154. Only y bits 8 and 9 survive, and x is kept in 64-unit steps.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetTPage_game(CpuContext c, IMemory m)
    {
        c.V0 = c.A0 & 3u;
        c.V0 = c.V0 << 7;
        c.A1 = c.A1 & 3u;
        c.A1 = c.A1 << 5;
        c.V0 = c.V0 | c.A1;
        c.V1 = c.A3 & 256u;
        c.V1 = (uint)((int)c.V1 >> 4);
        c.V0 = c.V0 | c.V1;
        c.A2 = c.A2 & 1023u;
        c.A2 = (uint)((int)c.A2 >> 6);
        c.V0 = c.V0 | c.A2;
        c.A3 = c.A3 & 512u;
        c.A3 = c.A3 << 2;
        c.V0 = c.V0 | c.A3;
    }
    /// <summary>
    /// Packs a CLUT id as (y&lt;&lt;6) | ((x&gt;&gt;4)&amp;63), masked to 16 bits. Example: x 256,
    /// y 480 gives 30720 | 16 = 30736. x is shifted arithmetically, so a negative x still yields
    /// only its masked low field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetClut_game(CpuContext c, IMemory m)
    {
        c.V0 = c.A1 << 6;
        c.A0 = (uint)((int)c.A0 >> 4);
        c.A0 = c.A0 & 63u;
        c.V0 = c.V0 | c.A0;
        c.V0 = c.V0 & 65535u;
    }
    /// <summary>
    /// Unpacks id A0 into tp = (id&gt;&gt;7)&amp;3, abr = (id&gt;&gt;5)&amp;3 and x =
    /// (id&amp;31)*64. y is built from bit 4 (256) and bit 11 (512) and placed in the
    /// fifth-argument slot. It then calls through the function pointer stored at 0x800A0000 - 20140
    /// with A0 = 0x80010000 + 2444. Example: id 138 gives tp 1, abr 0, x 640, y 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DumpTPage_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.A3 = c.A0 & 65535u;
        c.V1 = c.A3 << 4;
        c.V1 = c.V1 & 256u;
        c.V0 = c.A3 >> 2;
        c.V0 = c.V0 & 512u;
        c.V1 = c.V1 + c.V0;
        c.A1 = c.A3 >> 7;
        c.A2 = c.A3 >> 5;
        c.A3 = c.A3 << 6;
        c.A0 = 0x80010000u;
        c.A0 = c.A0 + 2444u;
        c.A1 = c.A1 & 3u;
        c.A2 = c.A2 & 3u;
        c.V0 = 0x800A0000u;
        {
            c.V0 = a.ReadU32(c.V0 - 20140u);
        }
        // 1984 keeps bits 6..10 of id<<6, i.e. the low five id bits times 64.
        c.A3 = c.A3 & 1984u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.V1);
        c.RA = 0x80088344u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Unpacks CLUT id A0 into x = (id&amp;63)*16 and y = (id&amp;0xFFFF)&gt;&gt;6. It passes them
    /// with A0 = 0x80010000 + 2468 to the same function pointer DumpTPage_game uses. Example: 30736
    /// gives x 256, y 480, inverting GetClut_game.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DumpClut_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A2 = c.A0;
        c.A1 = c.A2 & 63u;
        c.A2 = c.A2 & 65535u;
        c.A0 = 0x80010000u;
        c.A0 = c.A0 + 2468u;
        c.A1 = c.A1 << 4;
        c.V0 = 0x800A0000u;
        {
            c.V0 = a.ReadU32(c.V0 - 20140u);
        }
        a.WriteU32(c.SP + 16u, c.RA);
        c.A2 = c.A2 >> 6;
        c.RA = 0x80088384u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Returns the link field (low 24 bits) of the tag word at A0 with bit 31 set. Example: tag
    /// 0x0400ABCD yields 0x8000ABCD.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void NextPrim_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V1 = 16711680u;
        {
            c.V0 = a.ReadU32(c.A0);
        }
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        c.V1 = 2147483648u;
        c.V0 = c.V0 | c.V1;
    }
    /// <summary>
    /// Returns 1 when the low 24 bits of the tag at A0 are all ones, the marker TermPrim_game
    /// writes, else 0. The XOR turns a full mask into 0, and the unsigned compare with 1 detects
    /// that zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void IsEndPrim_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V1 = 16711680u;
        {
            c.V0 = a.ReadU32(c.A0);
        }
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        c.V0 = c.V0 ^ c.V1;
        c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
    }
    /// <summary>
    /// Links primitive A1 at the head of the list whose tag word is at A0. The primitive's link
    /// gets A0's old link, and A0's link becomes A1's low 24 bits. Each word's top byte is
    /// preserved. The order matters: A0 is re-read after A1 is written, so the old link is taken
    /// before it is replaced.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddPrim_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A2 = 16711680u;
        c.A2 = c.A2 | 65535u;
        c.A3 = 4278190080u;
        {
            c.V1 = a.ReadU32(c.A1);
        }
        {
            c.V0 = a.ReadU32(c.A0);
        }
        c.V1 = c.V1 & c.A3;
        c.V0 = c.V0 & c.A2;
        c.V1 = c.V1 | c.V0;
        a.WriteU32(c.A1, c.V1);
        {
            c.V0 = a.ReadU32(c.A0);
        }
        c.A1 = c.A1 & c.A2;
        c.V0 = c.V0 & c.A3;
        c.V0 = c.V0 | c.A1;
        a.WriteU32(c.A0, c.V0);
    }
    /// <summary>
    /// Splices the chain A1..A2 in after A0. A2's link takes A0's old link and A0's link points to
    /// A1. Top bytes are kept. Nothing checks that A2 is actually reachable from A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddPrims_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A3 = 16711680u;
        c.A3 = c.A3 | 65535u;
        c.T0 = 4278190080u;
        {
            c.V1 = a.ReadU32(c.A2);
        }
        {
            c.V0 = a.ReadU32(c.A0);
        }
        c.V1 = c.V1 & c.T0;
        c.V0 = c.V0 & c.A3;
        c.V1 = c.V1 | c.V0;
        a.WriteU32(c.A2, c.V1);
        {
            c.V0 = a.ReadU32(c.A0);
        }
        c.A1 = c.A1 & c.A3;
        c.V0 = c.V0 & c.T0;
        c.V0 = c.V0 | c.A1;
        a.WriteU32(c.A0, c.V0);
    }
    /// <summary>
    /// Sets A0's link to A1's low 24 bits and keeps A0's top byte; the previous link is dropped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CatPrim_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A2 = 16711680u;
        c.A2 = c.A2 | 65535u;
        c.V1 = 4278190080u;
        {
            c.V0 = a.ReadU32(c.A0);
        }
        c.A1 = c.A1 & c.A2;
        c.V0 = c.V0 & c.V1;
        c.V0 = c.V0 | c.A1;
        a.WriteU32(c.A0, c.V0);
    }
    /// <summary>
    /// Sets A0's link to 0xFFFFFF, the end marker IsEndPrim_game tests, without changing the top
    /// byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TermPrim_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V1 = 16711680u;
        {
            c.V0 = a.ReadU32(c.A0);
        }
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0, c.V0);
    }
    /// <summary>
    /// Sets (A1 nonzero) or clears bit 1 of byte +7 of the primitive; other bits of that byte are
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSemiTrans_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        if (c.A1 != 0u)
        {
            {
                c.V0 = a.ReadU8(c.A0 + 7u);
            }
            c.V0 = c.V0 | 2u;
        }
        else
        {
            {
                c.V0 = a.ReadU8(c.A0 + 7u);
            }
            c.V0 = c.V0 & 253u;
        }
        a.WriteU8(c.A0 + 7u, (byte)c.V0);
    }
    /// <summary>
    /// Same pattern as SetSemiTrans_game but for bit 0 of byte +7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetShadeTex_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        if (c.A1 != 0u)
        {
            {
                c.V0 = a.ReadU8(c.A0 + 7u);
            }
            c.V0 = c.V0 | 1u;
        }
        else
        {
            {
                c.V0 = a.ReadU8(c.A0 + 7u);
            }
            c.V0 = c.V0 & 254u;
        }
        a.WriteU8(c.A0 + 7u, (byte)c.V0);
    }
    /// <summary>
    /// Byte +3, the top byte of the tag word that AddPrim_game keeps, is set to 4, and byte +7 to
    /// 32 (0x20). Nothing else in the primitive is touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyF3_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = 4u;
        a.WriteU8(c.A0 + 3u, (byte)c.V0);
        c.V0 = 32u;
        a.WriteU8(c.A0 + 7u, (byte)c.V0);
    }
    /// <summary>
    /// As SetPolyF3_game but with 7 at byte +3 and 36 (0x24) at byte +7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyFT3_game(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = 7u;
        a.WriteU8(c.A0 + 3u, (byte)c.V0);
        c.V0 = 36u;
        a.WriteU8(c.A0 + 7u, (byte)c.V0);
    }
}
