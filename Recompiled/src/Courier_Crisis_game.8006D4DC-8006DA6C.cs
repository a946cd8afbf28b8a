/*
 * Draws rectangular frames out of numbered pieces and runs a state-update routine for a record
 * reached through a caller pointer. func_8006D4DC and func_8006D520 place pieces on a grid with a
 * 31-unit step, choosing piece numbers 38 to 55 by the frame's height in cells. func_8006D9B8,
 * func_8006DA00 and func_8006DA10 clear or read fixed global words; func_8006DA10 also indexes a
 * table of 76-byte entries. func_8006DA4C forwards to func_8006DA6C. func_8006DA6C turns the codes
 * from func_8008536C, func_8008588C, func_8008545C and func_80085524 into a state number at record
 * offset 8 and a matching 56-byte table entry.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
/// <summary>
/// Wraps func_8006D520 with four 16-bit signed arguments: x, y, width and height in cells. It
/// stores 1 at SP+16 as the fifth argument. That value is the flag func_8006D520 reads to decide
/// whether interior cells of frames taller than two rows get a fill piece.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006D4DC(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    c.SP -= 32;
    c.V0 = 1;
    // Shifting left 16 and then arithmetic right 16 keeps only the low halfword, sign-extended.
    // For example 0x0001FFFF becomes 0xFFFFFFFF, which is -1.
    c.A0 = c.A0 << 16;
    c.A1 = c.A1 << 16;
    c.A2 = c.A2 << 16;
    c.A3 = c.A3 << 16;
    c.A0 = (uint)((int)c.A0 >> 16);
    c.A1 = (uint)((int)c.A1 >> 16);
    c.A2 = (uint)((int)c.A2 >> 16);
    c.A3 = (uint)((int)c.A3 >> 16);
    p.WriteU32(c.SP + 24, c.RA);
    p.WriteU32(c.SP + 16, c.V0);
    c.RA = 0x8006D510u;
    func_8006D520(c, m);
    c.RA = p.ReadU32(c.SP + 24);
    c.SP += 32;
}

/// <summary>
/// Draws a frame of width by height cells, with its top-left at (A0, A1). Each cell is one call to
/// func_8006D484 with a piece number in A0, x in A1, y in A2, and the constants 32, 32 and 0 in A3
/// and the two stack slots. Height 1 uses pieces 38-40 and height 2 uses 41-46. Any other height
/// uses 47-49 for the top row, 50-52 for each middle row and 53-55 for the bottom row.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006D520(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    c.SP -= 144;
    p.WriteU32(c.SP + 104, c.S0);
    c.S0 = c.A0;
    c.V1 = c.A1;
    p.WriteU32(c.SP + 116, c.S3);
    c.S3 = c.A2;
    p.WriteU32(c.SP + 124, c.S5);
    c.S5 = c.V1;
    // FP keeps the height for the middle-row loop after A3 has been reused as a call argument.
    p.WriteU32(c.SP + 136, c.FP);
    c.FP = c.A3;
    // Only the sign-extended copy is compared with 1 and 2. FP stays as passed and is
    // sign-extended again each time it is used.
    c.A3 = c.A3 << 16;
    c.A3 = (uint)((int)c.A3 >> 16);
    c.V0 = 1;
    p.WriteU32(c.SP + 140, c.RA);
    p.WriteU32(c.SP + 132, c.S7);
    p.WriteU32(c.SP + 128, c.S6);
    p.WriteU32(c.SP + 120, c.S4);
    p.WriteU32(c.SP + 112, c.S2);
    p.WriteU32(c.SP + 108, c.S1);
    // x and width are spilled as halfwords because S0 and S3 are reused as loop registers. Later
    // reads zero-extend them and then sign-extend with shift pairs.
    p.WriteU16(c.SP + 24, (ushort)c.S0);
    // Height 1: a single row of a left piece (38), middle pieces (39) and a right piece (40), all
    // at y.
    if (c.A3 != c.V0)
    {
        p.WriteU16(c.SP + 32, (ushort)c.S3);
    }
    else
    {
        p.WriteU16(c.SP + 32, (ushort)c.S3);
        c.A0 = 38;
        c.A1 = c.S0 << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.S2 = c.V1 << 16;
        c.A2 = (uint)((int)c.S2 >> 16);
        c.A3 = 32;
        c.V0 = 32;
        p.WriteU32(c.SP + 16, c.V0);
        p.WriteU32(c.SP + 20, 0u);
        c.RA = 0x8006D5A0u;
        func_8006D484(c, m);
        // S1 walks the x positions 31 units apart. Width minus 2 is the number of middle pieces.
        // Width 2 skips the loop and puts the right piece at x+31. Width 4 draws middles at x+31
        // and x+62 and the right piece at x+93.
        c.S1 = c.S0 + 31u;
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 2u;
        if (c.V0 == 0)
        {
            c.S0 = 0;
        }
        else
        {
            c.S0 = 0;
            c.S3 = c.S2;
            c.S4 = 32;
            c.S2 = c.V0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = 39;
                c.A1 = c.S1 << 16;
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A2 =  (uint)((int)c.S3 >> 16);
                c.A3 = 32;
                p.WriteU32(c.SP + 16, c.S4);
                p.WriteU32(c.SP + 20, 0u);
                c.RA = 0x8006D5E4u;
                func_8006D484(c, m);
                // The counter is compared unsigned against width minus 2. S1 advances only when
                // another pass follows, so the extra +31 after the loop gives the right piece's x.
                c.S0 = c.S0 + 1u;
                c.V0 = c.S0 < c.S2 ? 1u : 0u;
                if (c.V0 == 0) break;
                c.S1 = c.S1 + 31u;
            }
            c.S1 = c.S1 + 31u;
        }
        // The right piece for a one-row frame is drawn by the shared code at L0, which uses S1 for
        // x and S5 for y.
        c.A0 = 40;
        goto L0;
    }
    c.V0 = 2;
    // Height 2: top row 41/42/43 at y, then bottom row 44/45/46 at y+31, which is also left in S5
    // for L0.
    if (c.A3 != c.V0)
    {
        c.A0 = 47;
    }
    else
    {
        c.A0 = 47;
        c.A0 = 41;
        c.A1 = c.S0 << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.S2 = c.V1 << 16;
        c.A2 = (uint)((int)c.S2 >> 16);
        c.A3 = 32;
        c.V0 = 32;
        p.WriteU32(c.SP + 16, c.V0);
        p.WriteU32(c.SP + 20, 0u);
        c.RA = 0x8006D630u;
        func_8006D484(c, m);
        c.S1 = c.S0 + 31u;
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 2u;
        if (c.V0 == 0)
        {
            c.S0 = 0;
        }
        else
        {
            c.S0 = 0;
            c.S3 = c.S2;
            c.S4 = 32;
            c.S2 = c.V0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = 42;
                c.A1 = c.S1 << 16;
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A2 =  (uint)((int)c.S3 >> 16);
                c.A3 = 32;
                p.WriteU32(c.SP + 16, c.S4);
                p.WriteU32(c.SP + 20, 0u);
                c.RA = 0x8006D674u;
                func_8006D484(c, m);
                c.S0 = c.S0 + 1u;
                c.V0 = c.S0 < c.S2 ? 1u : 0u;
                if (c.V0 == 0) break;
                c.S1 = c.S1 + 31u;
            }
            c.S1 = c.S1 + 31u;
        }
        c.A0 = 43;
        c.A1 = c.S1 << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.A2 = c.S5 << 16;
        c.A2 =  (uint)((int)c.A2 >> 16);
        c.A3 = 32;
        c.S0 = 32;
        p.WriteU32(c.SP + 16, c.S0);
        p.WriteU32(c.SP + 20, 0u);
        c.RA = 0x8006D6ACu;
        func_8006D484(c, m);
        // The second row starts again from the saved x at SP+24. Its width is reread from SP+32
        // because S3 was overwritten by the first row's loop.
        c.S1 = p.ReadU16(c.SP + 24);
        c.V0 = c.S5 + 31u;
        c.S5 = c.V0;
        c.A0 = 44;
        c.S2 = c.V0 << 16;
        c.A2 =  (uint)((int)c.S2 >> 16);
        c.A3 = 32;
        p.WriteU32(c.SP + 16, c.S0);
        p.WriteU32(c.SP + 20, 0u);
        c.A1 = c.S1 << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.RA = 0x8006D6DCu;
        func_8006D484(c, m);
        c.T0 = p.ReadU16(c.SP + 32);
        c.S1 = c.S1 + 31u;
        c.V0 = c.T0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 2u;
        if (c.V0 == 0)
        {
            c.S0 = 0;
        }
        else
        {
            c.S0 = 0;
            c.S3 = c.S2;
            c.S4 = 32;
            c.S2 = c.V0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = 45;
                c.A1 = c.S1 << 16;
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A2 =  (uint)((int)c.S3 >> 16);
                c.A3 = 32;
                p.WriteU32(c.SP + 16, c.S4);
                p.WriteU32(c.SP + 20, 0u);
                c.RA = 0x8006D724u;
                func_8006D484(c, m);
                c.S0 = c.S0 + 1u;
                c.V0 = c.S0 < c.S2 ? 1u : 0u;
                if (c.V0 == 0) break;
                c.S1 = c.S1 + 31u;
            }
            c.S1 = c.S1 + 31u;
        }
        c.A0 = 46;
        goto L0;
    }
    // Height 3 or more: the top row uses piece 47 at the left, the middle pieces 48 and the right
    // piece 49 at L0's pattern but inline.
    c.A1 = c.S0 << 16;
    c.A1 = (uint)((int)c.A1 >> 16);
    c.S2 = c.V1 << 16;
    c.A2 =  (uint)((int)c.S2 >> 16);
    c.A3 = 32;
    c.V0 = 32;
    p.WriteU32(c.SP + 16, c.V0);
    p.WriteU32(c.SP + 20, 0u);
    c.RA = 0x8006D760u;
    func_8006D484(c, m);
    c.S1 = c.S0 + 31u;
    c.V0 = c.S3 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V0 = c.V0 - 2u;
    if (c.V0 == 0)
    {
        c.S0 = 0;
    }
    else
    {
        c.S0 = 0;
        c.S3 = c.S2;
        c.S4 = 32;
        c.S2 = c.V0;
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = 48;
            c.A1 = c.S1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A2 =  (uint)((int)c.S3 >> 16);
            c.A3 = 32;
            p.WriteU32(c.SP + 16, c.S4);
            p.WriteU32(c.SP + 20, 0u);
            c.RA = 0x8006D7A4u;
            func_8006D484(c, m);
            c.S0 = c.S0 + 1u;
            c.V0 = c.S0 < c.S2 ? 1u : 0u;
            if (c.V0 == 0) break;
            c.S1 = c.S1 + 31u;
        }
        c.S1 = c.S1 + 31u;
    }
    c.A0 = 49;
    c.A1 = c.S1 << 16;
    c.A1 = (uint)((int)c.A1 >> 16);
    c.A2 = c.S5 << 16;
    c.A2 =  (uint)((int)c.A2 >> 16);
    c.A3 = 32;
    c.V0 = 32;
    p.WriteU32(c.SP + 16, c.V0);
    p.WriteU32(c.SP + 20, 0u);
    c.RA = 0x8006D7DCu;
    func_8006D484(c, m);
    c.S5 = c.S5 + 31u;
    // Height minus 2 middle rows are drawn, and each one moves S5 down 31 units. Height 2 cannot
    // reach here. Height 3 gives one middle row.
    c.V0 = c.FP << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V0 = c.V0 - 2u;
    if (c.V0 == 0)
    {
        c.S4 = 0;
    }
    else
    {
        c.S4 = 0;
        c.T0 = p.ReadU16(c.SP + 32);
        c.S6 = 32;
        c.S7 = 1;
        c.V0 = c.T0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 2u;
        // Width minus 2 is kept in the frame slot at SP+80 so each middle row can test it without
        // recomputing.
        p.WriteU32(c.SP + 80, c.V0);
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.S1 = p.ReadU16(c.SP + 24);
            c.A0 = 50;
            c.S2 = c.S5 << 16;
            c.A2 =  (uint)((int)c.S2 >> 16);
            c.A3 = 32;
            p.WriteU32(c.SP + 16, c.S6);
            p.WriteU32(c.SP + 20, 0u);
            c.A1 = c.S1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 0x8006D838u;
            func_8006D484(c, m);
            c.T0 = p.ReadU32(c.SP + 80);
            c.S1 = c.S1 + 31u;
            if (c.T0 == 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.T0 = p.ReadU16(c.SP + 32);
                c.S3 = c.S2;
                c.V0 = c.T0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S2 = c.V0 - 2u;
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // SP+160 is the caller's SP+16, because this frame is 144 bytes. It holds the
                    // fifth argument. Fill piece 51 is drawn only when it equals 1, but x still
                    // advances for every interior cell, so the right edge piece 52 stays aligned.
                    c.T0 = p.ReadU32(c.SP + 160);
                    if (c.T0 != c.S7)
                    {
                        c.A0 = 51;
                    }
                    else
                    {
                        c.A0 = 51;
                        c.A1 = c.S1 << 16;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        c.A2 =  (uint)((int)c.S3 >> 16);
                        c.A3 = 32;
                        p.WriteU32(c.SP + 16, c.S6);
                        p.WriteU32(c.SP + 20, 0u);
                        c.RA = 0x8006D888u;
                        func_8006D484(c, m);
                    }
                    c.S0 = c.S0 + 1u;
                    c.V0 = c.S0 < c.S2 ? 1u : 0u;
                    if (c.V0 == 0) break;
                    c.S1 = c.S1 + 31u;
                }
                c.S1 = c.S1 + 31u;
            }
            c.A0 = 52;
            c.A1 = c.S1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A2 = c.S5 << 16;
            c.A2 =  (uint)((int)c.A2 >> 16);
            c.A3 = 32;
            p.WriteU32(c.SP + 16, c.S6);
            p.WriteU32(c.SP + 20, 0u);
            c.RA = 0x8006D8BCu;
            func_8006D484(c, m);
            // The row counter S4 is compared unsigned with height minus 2, and S5 moves to the
            // next row only if another row follows.
            c.S4 = c.S4 + 1u;
            c.V0 = c.FP << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 2u;
            c.V0 = c.S4 < c.V0 ? 1u : 0u;
            if (c.V0 == 0) break;
            c.S5 = c.S5 + 31u;
        }
        c.S5 = c.S5 + 31u;
    }
    // The bottom row sits one step below the last middle row and uses pieces 53, 54 and 55.
    c.S1 = p.ReadU16(c.SP + 24);
    c.A0 = 53;
    c.S2 = c.S5 << 16;
    c.A2 =  (uint)((int)c.S2 >> 16);
    c.A3 = 32;
    c.V0 = 32;
    p.WriteU32(c.SP + 16, c.V0);
    p.WriteU32(c.SP + 20, 0u);
    c.A1 = c.S1 << 16;
    c.A1 = (uint)((int)c.A1 >> 16);
    c.RA = 0x8006D904u;
    func_8006D484(c, m);
    c.T0 = p.ReadU16(c.SP + 32);
    c.S1 = c.S1 + 31u;
    c.V0 = c.T0 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V0 = c.V0 - 2u;
    if (c.V0 == 0)
    {
        c.S0 = 0;
    }
    else
    {
        c.S0 = 0;
        c.S3 = c.S2;
        c.S4 = 32;
        c.S2 = c.V0;
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = 54;
            c.A1 = c.S1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A2 =  (uint)((int)c.S3 >> 16);
            c.A3 = 32;
            p.WriteU32(c.SP + 16, c.S4);
            p.WriteU32(c.SP + 20, 0u);
            c.RA = 0x8006D94Cu;
            func_8006D484(c, m);
            c.S0 = c.S0 + 1u;
            c.V0 = c.S0 < c.S2 ? 1u : 0u;
            if (c.V0 == 0) break;
            c.S1 = c.S1 + 31u;
        }
        c.S1 = c.S1 + 31u;
    }
    c.A0 = 55;
    // Shared right-hand piece for every height. A0 holds 40, 46 or 55, set before the jump or
    // fall-through. After the call, the saved registers are restored in the reverse of the
    // prologue.
    L0:
    c.A1 = c.S1 << 16;
    c.A1 = (uint)((int)c.A1 >> 16);
    c.A2 = c.S5 << 16;
    c.A2 =  (uint)((int)c.A2 >> 16);
    c.A3 = 32;
    c.V0 = 32;
    p.WriteU32(c.SP + 16, c.V0);
    p.WriteU32(c.SP + 20, 0u);
    c.RA = 0x8006D984u;
    func_8006D484(c, m);
    c.RA = p.ReadU32(c.SP + 140);
    c.FP = p.ReadU32(c.SP + 136);
    c.S7 = p.ReadU32(c.SP + 132);
    c.S6 = p.ReadU32(c.SP + 128);
    c.S5 = p.ReadU32(c.SP + 124);
    c.S4 = p.ReadU32(c.SP + 120);
    c.S3 = p.ReadU32(c.SP + 116);
    c.S2 = p.ReadU32(c.SP + 112);
    c.S1 = p.ReadU32(c.SP + 108);
    c.S0 = p.ReadU32(c.SP + 104);
    c.SP = c.SP + 144;
}

/// <summary>
/// Zeroes four global words, two in the 0x800A0000 page and two just below 0x800B0000. It then
/// calls func_8006BB94 and func_8006363C, each with A0 = 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006D9B8(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    c.SP -= 24;
    p.WriteU32(c.SP + 16, c.RA);
    c.At = 0x800A0000u;
    p.WriteU32(c.At + 5076, 0u);
    c.At = 0x800A0000u;
    p.WriteU32(c.At + 6256, 0u);
    c.At = 0x800B0000u;
    p.WriteU32(c.At - 11876, 0u);
    c.At = 0x800B0000u;
    p.WriteU32(c.At - 11872, 0u);
    c.A0 = 0u;
    c.RA = 0x8006D9E8u;
    func_8006BB94(c, m);
    c.A0 = 0u;
    c.RA = 0x8006D9F0u;
    func_8006363C(c, m);
    c.RA = p.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

/// <summary>
/// Returns in V0 the 32-bit word at 0x800B0000 - 10992, with no other effect.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006DA00(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    c.V0 = 0x800B0000u;
    c.V0 = p.ReadU32(c.V0 - 10992);
}

/// <summary>
/// Reads a byte index i, finds a 76-byte table entry, and returns that entry's halfword plus a
/// global 32-bit base.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006DA10(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    c.V1 = 0x800B0000u;
    c.V1 = p.ReadU8(c.V1 - 11856);
    // The shift and add steps compute i*76: i*4+i = 5i, *4 = 20i, -i = 19i, *4 = 76i. For i = 2
    // the offset is 152.
    c.V0 = c.V1 << 2;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 2;
    c.At = 0x800A0000u;
    c.At = c.At + c.V0;
    // The halfword is zero-extended. The sum with the word at 0x800B0000 - 11852 wraps as unsigned
    // 32-bit.
    c.V1 = p.ReadU16(c.At - 30126);
    c.V0 = 0x800B0000u;
    c.V0 = p.ReadU32(c.V0 - 11852);
    c.V0 = c.V0 + c.V1;
}

/// <summary>
/// Forwards A0 unchanged to func_8006DA6C and keeps its result in V0, saving and restoring RA
/// around the call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006DA4C(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    c.SP -= 24;
    p.WriteU32(c.SP + 16, c.RA);
    c.RA = 0x8006DA5Cu;
    func_8006DA6C(c, m);
    c.RA = p.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

/// <summary>
/// Updates the record whose address is the word at A0+3992 and returns a code in V0. The code is
/// the result of the first func_8008536C call, 1 when a fallback state is chosen, or 0 after a
/// successful block copy. Offset 8 holds a state number; 36 and 40 hold flags. Offset 0 and offset
/// 4 get a pointer to that state's 56-byte table entry and the halfword at its offset 10.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006DA6C(CpuContext c, IMemory m)
{
    PSMemory p = (PSMemory)m;
    c.SP -= 48;
    p.WriteU32(c.SP + 40, c.RA);
    p.WriteU32(c.SP + 36, c.S5);
    p.WriteU32(c.SP + 32, c.S4);
    p.WriteU32(c.SP + 28, c.S3);
    p.WriteU32(c.SP + 24, c.S2);
    p.WriteU32(c.SP + 20, c.S1);
    p.WriteU32(c.SP + 16, c.S0);
    c.S0 = p.ReadU32(c.A0 + 3992);
    c.S4 = 0x800A0000u;
    // S4 is the source base for the 288-byte copy further down and is passed as the third argument
    // to func_80085524.
    c.S4 = p.ReadU32(c.S4 + 5464);
    c.A0 = c.S0 + 44u;
    c.RA = 0x8006DAA0u;
    // Preparation runs before the status query: func_8006CEEC on the 288-byte block at record+44,
    // then func_8006DD98.
    func_8006CEEC(c, m);
    c.RA = 0x8006DAA8u;
    func_8006DD98(c, m);
    c.A0 = p.ReadU32(c.S0 + 20);
    c.RA = 0x8006DAB4u;
    // The word at record+20 is the argument to func_8008536C, func_8008588C, func_8008545C and
    // func_80085524.
    func_8008536C(c, m);
    c.S3 = c.V0;
    // A zero code goes to the flag and copy path below. The nonzero codes are sorted here: 1 gives
    // state 14, 2 gives state 15, 3 or 4 set flag 36 and pick a state, and 5 or above leaves the
    // state unchanged.
    if (c.S3 == 0)
    {
        c.A0 = 1;
    }
    else
    {
        c.A0 = 1;
        if (c.S3 != c.A0)
        {
            c.V0 = 2;
        }
        else
        {
            c.V0 = 2;
            c.V0 = 14;
            p.WriteU32(c.S0 + 36, 0u);
            p.WriteU32(c.S0 + 40, 0u);
            goto L0;
        }
        if (c.S3 != c.V0)
        {
            c.V0 = c.S3 - 3u;
        }
        else
        {
            c.V0 = c.S3 - 3u;
            c.V0 = 15;
            p.WriteU32(c.S0 + 36, 0u);
            p.WriteU32(c.S0 + 40, 0u);
            goto L0;
        }
        // The subtraction and unsigned compare test for 3 or 4 in one step: (S3-3) < 2. For S3 = 5
        // the result is 2, which fails.
        c.V0 = c.V0 < 2u ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = 7;
            goto L1;
        }
        c.V0 = 7;
        // For codes 3 and 4 the next state depends on the current one: 7 becomes 9, 8 becomes 10,
        // and anything else becomes 14.
        c.V1 = p.ReadU32(c.S0 + 8);
        p.WriteU32(c.S0 + 36, c.A0);
        if (c.V1 != c.V0)
        {
            p.WriteU32(c.S0 + 40, 0u);
        }
        else
        {
            p.WriteU32(c.S0 + 40, 0u);
            c.V0 = 9;
            goto L0;
        }
        c.V0 = 8;
        if (c.V1 != c.V0)
        {
            c.V0 = 14;
        }
        else
        {
            c.V0 = 14;
            c.V0 = 10;
        }
        L0:
        p.WriteU32(c.S0 + 8, c.V0);
        L1:
        c.V1 = p.ReadU32(c.S0 + 8);
        // The table entry address is state*56 + 0x80097FE4, since (st*8 - st)*8 = 56*st. For state
        // 14: 784 + 0x80097FE4 = 0x800982F4. The halfword at entry+10 is copied to record+4.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 3;
        c.V1 = 0x80090000u;
        c.V1 = c.V1 + 32740u;
        c.V0 = c.V0 + c.V1;
        p.WriteU32(c.S0, c.V0);
        c.V0 = p.ReadU16(c.V0 + 10);
        p.WriteU16(c.S0 + 4, (ushort)c.V0);
        goto L5;
    }
    // Zero code: flag 36 is set to 1. In states 7 and 8 func_8008588C is also asked first.
    c.V0 = p.ReadU32(c.S0 + 8);
    c.V1 = 1;
    p.WriteU32(c.S0 + 36, c.V1);
    c.V0 = c.V0 - 7u;
    c.V0 = c.V0 < 2u ? 1u : 0u;
    if (c.V0 == 0)
    {
        p.WriteU32(c.S0 + 40, c.V1);
    }
    else
    {
        p.WriteU32(c.S0 + 40, c.V1);
        c.A0 = p.ReadU32(c.S0 + 20);
        c.RA = 0x8006DB80u;
        // A nonzero reply sets state 17. Its entry, 0x800A0000 - 31844, equals 17*56 + 0x80097FE4.
        // The method then calls func_8006DDD8 and returns 1 directly.
        func_8008588C(c, m);
        if (c.V0 == 0)
        {
            c.V0 = 17;
        }
        else
        {
            c.V0 = 17;
            p.WriteU32(c.S0 + 8, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = c.V0 - 31844u;
            p.WriteU32(c.S0, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = p.ReadU16(c.V0 - 31834);
            p.WriteU16(c.S0 + 4, (ushort)c.V0);
            c.RA = 0x8006DBA8u;
            func_8006DDD8(c, m);
            c.V0 = 1;
            goto L6;
        }
    }
    c.V1 = p.ReadU32(c.S0 + 36);
    c.V0 = 1;
    if (c.V1 == c.V0)
    {
        // Only when both flags read back as 1 are func_8008545C and, on a result of 1,
        // func_80085524 called with the constant first argument 0x80010614.
        c.S2 = p.ReadU32(c.S0 + 40);
        if (c.S2 == c.V1)
        {
            c.A1 = p.ReadU32(c.S0 + 20);
            c.S5 = 0x80010000u;
            c.S5 = c.S5 + 1556;
            c.A0 = c.S5;
            c.RA = 0x8006DBE4u;
            func_8008545C(c, m);
            c.S1 = c.V0;
            if (c.S1 != c.S2)
            {
                c.A0 = c.S5;
            }
            else
            {
                c.A0 = c.S5;
                c.A1 = p.ReadU32(c.S0 + 20);
                c.A2 = c.S4;
                c.RA = 0x8006DBFCu;
                func_80085524(c, m);
                if (c.V0 == 0)
                {
                    c.T0 = c.S0 + 44u;
                }
                else
                {
                    c.T0 = c.S0 + 44u;
                    c.A3 = c.S4 + 516u;
                    c.A2 = c.S4 + 804u;
                    // Copies 288 bytes, from S4+516 up to S4+804, into record+44 as 18 chunks of
                    // 16 bytes.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = p.ReadU32(c.A3);
                        c.V1 = p.ReadU32(c.A3 + 4);
                        c.A0 = p.ReadU32(c.A3 + 8);
                        c.A1 = p.ReadU32(c.A3 + 12);
                        p.WriteU32(c.T0, c.V0);
                        p.WriteU32(c.T0 + 4, c.V1);
                        p.WriteU32(c.T0 + 8, c.A0);
                        p.WriteU32(c.T0 + 12, c.A1);
                        c.A3 = c.A3 + 16u;
                        if (c.A3 == c.A2) break;
                        c.T0 = c.T0 + 16u;
                    }
                    c.T0 = c.T0 + 16u;
                    // func_8006CEEC is run on the copied block only when its first byte is not 3.
                    // In both cases the method ends through L5 and returns S3, which is 0 here.
                    c.V1 = p.ReadU8(c.S0 + 44);
                    c.V0 = 3;
                    if (c.V1 == c.V0)
                    {
                        goto L5;
                    }
                    else
                    {
                        c.A0 = c.S0 + 44u;
                        c.RA = 0x8006DC50u;
                        func_8006CEEC(c, m);
                    }
                    goto L5;
                }
                c.A0 = p.ReadU32(c.S0 + 20);
                c.RA = 0x8006DC64u;
                // func_80085524 returned 0, so the status is queried again and sorted like the
                // first time. This time 1 is written to flag 36 from S1, which holds 1 here.
                func_8008536C(c, m);
                c.S3 = c.V0;
                if (c.S3 != 0)
                {
                    if (c.S3 != c.S1)
                    {
                        c.V0 = 2;
                    }
                    else
                    {
                        c.V0 = 2;
                        c.V0 = 14;
                        p.WriteU32(c.S0 + 36, 0u);
                        p.WriteU32(c.S0 + 40, 0u);
                        goto L2;
                    }
                    if (c.S3 != c.V0)
                    {
                        c.V0 = c.S3 - 3u;
                    }
                    else
                    {
                        c.V0 = c.S3 - 3u;
                        c.V0 = 15;
                        p.WriteU32(c.S0 + 36, 0u);
                        p.WriteU32(c.S0 + 40, 0u);
                        goto L2;
                    }
                    c.V0 = c.V0 < 2u ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 7;
                        goto L3;
                    }
                    c.V0 = 7;
                    c.V1 = p.ReadU32(c.S0 + 8);
                    p.WriteU32(c.S0 + 36, c.S1);
                    if (c.V1 != c.V0)
                    {
                        p.WriteU32(c.S0 + 40, 0u);
                    }
                    else
                    {
                        p.WriteU32(c.S0 + 40, 0u);
                        c.V0 = 9;
                        goto L2;
                    }
                    c.V0 = 8;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 14;
                    }
                    else
                    {
                        c.V0 = 14;
                        c.V0 = 10;
                    }
                    L2:
                    p.WriteU32(c.S0 + 8, c.V0);
                    L3:
                    c.V1 = p.ReadU32(c.S0 + 8);
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = 0x80090000u;
                    c.V1 = c.V1 + 32740u;
                    c.V0 = c.V0 + c.V1;
                    p.WriteU32(c.S0, c.V0);
                    c.V0 = p.ReadU16(c.V0 + 10);
                    p.WriteU16(c.S0 + 4, (ushort)c.V0);
                    goto L5;
                }
                // A zero second status falls back to state 14. Its entry, 0x800A0000 - 32012, is
                // 14*56 + 0x80097FE4, and the return code becomes 1.
                c.V0 = 14;
                p.WriteU32(c.S0 + 8, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 - 32012u;
                p.WriteU32(c.S0, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = p.ReadU16(c.V0 - 32002);
                c.S3 = 1;
                goto L4;
            }
            // func_8008545C did not return 1: states 3 and 4 switch to state 13, whose entry
            // 0x800A0000 - 32068 equals 13*56 + 0x80097FE4, and the return code becomes 1. Other
            // states are left as they are.
            c.V0 = p.ReadU32(c.S0 + 8);
            c.V0 = c.V0 - 3u;
            c.V0 = c.V0 < 2u ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 13;
                goto L5;
            }
            c.V0 = 13;
            p.WriteU32(c.S0 + 8, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = c.V0 - 32068u;
            p.WriteU32(c.S0, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = p.ReadU16(c.V0 - 32058);
            c.S3 = 1;
            L4:
            p.WriteU16(c.S0 + 4, (ushort)c.V0);
        }
    }
    // Every path except the state-17 return calls func_8006DDD8 here before returning S3.
    L5:
    c.RA = 0x8006DD6Cu;
    func_8006DDD8(c, m);
    c.V0 = c.S3;
    L6:
    c.RA = p.ReadU32(c.SP + 40);
    c.S5 = p.ReadU32(c.SP + 36);
    c.S4 = p.ReadU32(c.SP + 32);
    c.S3 = p.ReadU32(c.SP + 28);
    c.S2 = p.ReadU32(c.SP + 24);
    c.S1 = p.ReadU32(c.SP + 20);
    c.S0 = p.ReadU32(c.SP + 16);
    c.SP = c.SP + 48;
}
}
