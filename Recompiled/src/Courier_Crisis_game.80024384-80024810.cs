/*
 * Projects a four-vertex shape through the GTE and rejects it against screen edges and a depth
 * limit. It also moves byte fields of a record by a shared step, clears or reads halfwords at
 * fixed offsets from GP, and builds a four-point primitive covering the screen on one side of a
 * line. Each method works on the CpuContext registers and the memory passed with them, and returns
 * any result in V0. func_800247F0 clears the halfwords that func_80024810 reads, including the
 * GP+968 flag that gates it. func_800247D8 clears the step byte that func_800246FC applies.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024384(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Reserves 24 bytes of stack as scratch: SP+0 holds the fourth vertex's depth, SP+4 the
        // GTE flag word, SP+8 the result depth, and SP+12 to SP+20 three more depth registers.
        c.SP = c.SP - 24;
        // A1 points at four 8-byte vertices at offsets 4, 12, 20 and 28; the one at 28 is
        // projected alone first, then the other three together.
        c.V0 = c.A1 + 28;
        c.T4 = c.V0;
        c.V0 = memory.ReadU32(c.T4);
        Gte.Write(0, c.V0);
        c.V0 = memory.ReadU32(c.T4 + 4);
        Gte.Write(1, c.V0);
        Gte.Rtps(12, false);
        // Rtps has projected that single vertex; its screen XY from data register 14 goes to
        // offset 108 of the buffer whose address is stored at GP+136, after the slots for the
        // other three.
        c.V0 = memory.ReadU32(c.GP + 136);
        c.V0 = c.V0 + 108;
        c.T4 = c.V0;
        c.V0 = Gte.Read(14);
        memory.WriteU32(c.T4, c.V0);
        // A3 receives data register 8 from the single projection.
        c.T4 = c.A3;
        c.V0 = Gte.Read(8);
        memory.WriteU32(c.T4, c.V0);
        c.T4 = c.SP;
        c.T5 = Gte.Read(19);
        // The arithmetic shift keeps the sign, so the value is divided by four rounding down
        // before being stored at SP+0 for later comparisons.
        c.T5 = (uint)((int)(c.T5) >> 2);
        memory.WriteU32(c.T4, c.T5);
        c.V0 = c.A1 + 4;
        c.T4 = c.V0;
        c.V0 = c.A1 + 12;
        c.T5 = c.V0;
        // A1 itself is advanced by 20, so the caller sees A1 changed on return.
        c.A1 = c.A1 + 20;
        c.T6 = c.A1;
        c.V0 = memory.ReadU32(c.T4);
        Gte.Write(0, c.V0);
        c.V0 = memory.ReadU32(c.T4+4);
        Gte.Write(1, c.V0);
        c.V0 = memory.ReadU32(c.T5);
        Gte.Write(2, c.V0);
        c.V0 = memory.ReadU32(c.T5+4);
        Gte.Write(3, c.V0);
        c.V0 = memory.ReadU32(c.T6);
        Gte.Write(4, c.V0);
        c.V0 = memory.ReadU32(c.T6+4);
        Gte.Write(5, c.V0);
        // Rtpt projects the three vertices in one step; their screen XY words land at offsets 96,
        // 100 and 104, in the same order as the source vertices at 4, 12 and 20.
        Gte.Rtpt(12, false);
        c.V0 = memory.ReadU32(c.GP + 136);
        c.V0 = c.V0 + 96;
        c.T4 = c.V0;
        c.V0 = Gte.Read(12);
        memory.WriteU32(c.T4, c.V0);
        c.V0 = Gte.Read(13);
        memory.WriteU32(c.T4+4, c.V0);
        c.V0 = Gte.Read(14);
        memory.WriteU32(c.T4+8, c.V0);
        c.V0 = c.SP + 4;
        c.T4 = c.V0;
        // Control register 31, read after both projections, is kept at SP+4 and not read again
        // here.
        c.T5 = Gte.ReadControl(31);
        memory.WriteU32(c.T4, c.T5);
        Gte.Avsz4();
        c.V0 = c.SP + 8;
        c.T4 = c.V0;
        // After Avsz4, data register 19 shifted right by 2 becomes the candidate result depth at
        // SP+8.
        c.T5 = Gte.Read(19);
        c.T5 = (uint)((int)(c.T5) >> 2);
        memory.WriteU32(c.T4, c.T5);
        // The word at A2 is an input selector here: nonzero keeps the larger of SP+8 and SP+0,
        // zero keeps the smaller. Example: SP+8=100 and SP+0=120 gives 120 when nonzero, 100 when
        // zero.
        c.V0 = memory.ReadU32(c.A2);
        if (c.V0 != 0)
        {
            c.V0 = memory.ReadU32(c.SP + 8);
            c.V1 = memory.ReadU32(c.SP + 0);
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
        }
        else
        {
            c.V0 = memory.ReadU32(c.SP + 8);
            c.V1 = memory.ReadU32(c.SP + 0);
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
        }
        if (c.V0 != 0)
        {
            // V1 still holds SP+0 from whichever branch ran.
            memory.WriteU32(c.SP + 8, c.V1);
        }
        // Nclip's result in data register 24 then overwrites the selector at A2, so A2 is both
        // input and output.
        Gte.Nclip();
        c.T4 = c.A2;
        c.V0 = Gte.Read(24);
        memory.WriteU32(c.T4, c.V0);

        // Each of the four checks below rejects the shape only when all four projected points fall
        // past the same edge: x above 320, x below 0, y above 256, or y below 0. One point inside
        // that edge ends the chain early.
        bool culled = false;
        // The x values are the signed low halfwords at 96, 100, 104 and 108; the y values are the
        // halfwords two bytes later.
        c.V1 = memory.ReadU32(c.GP + 136);
        c.V0 = (uint)(short)memory.ReadU16(c.V1 + 96);
        c.V0 = ((int)c.V0 < 321) ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = (uint)(short)memory.ReadU16(c.V1 + 100);
            c.V0 = ((int)c.V0 < 321) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = (uint)(short)memory.ReadU16(c.V1 + 104);
                c.V0 = ((int)c.V0 < 321) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(short)memory.ReadU16(c.V1 + 108);
                    c.V0 = ((int)c.V0 < 321) ? 1u : 0u;
                    culled = c.V0 == 0;
                    // V0 is preset to all ones so that a rejection writes 0xFFFFFFFF to A2 at the
                    // end.
                    c.V0 = uint.MaxValue;
                }
            }
        }

        if (!culled)
        {
            c.V0 = (uint)(short)memory.ReadU16(c.V1 + 96);
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)(short)memory.ReadU16(c.V1 + 100);
                if ((int)c.V0 < 0)
                {
                    c.V0 = (uint)(short)memory.ReadU16(c.V1 + 104);
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = (uint)(short)memory.ReadU16(c.V1 + 108);
                        culled = (int)c.V0 < 0;
                        c.V0 = uint.MaxValue;
                    }
                }
            }
        }

        if (!culled)
        {
            c.V1 = memory.ReadU32(c.GP + 136);
            c.V0 = (uint)(short)memory.ReadU16(c.V1 + 98);
            c.V0 = ((int)c.V0 < 257) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = (uint)(short)memory.ReadU16(c.V1 + 102);
                c.V0 = ((int)c.V0 < 257) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(short)memory.ReadU16(c.V1 + 106);
                    c.V0 = ((int)c.V0 < 257) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(short)memory.ReadU16(c.V1 + 110);
                        c.V0 = ((int)c.V0 < 257) ? 1u : 0u;
                        culled = c.V0 == 0;
                        c.V0 = uint.MaxValue;
                    }
                }
            }
        }

        if (!culled)
        {
            c.V0 = (uint)(short)memory.ReadU16(c.V1 + 98);
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)(short)memory.ReadU16(c.V1 + 102);
                if ((int)c.V0 < 0)
                {
                    c.V0 = (uint)(short)memory.ReadU16(c.V1 + 106);
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = (uint)(short)memory.ReadU16(c.V1 + 110);
                        culled = (int)c.V0 < 0;
                        c.V0 = uint.MaxValue;
                    }
                }
            }
        }

        if (!culled)
        {
            c.V0 = c.SP + 12;
            c.T4 = c.V0;
            c.V0 = c.SP + 16;
            c.T5 = c.V0;
            c.V0 = c.SP + 20;
            c.T6 = c.V0;
            // Data registers 17, 18 and 19 are stored unshifted, unlike SP+0, which was divided by
            // four.
            c.V0 = Gte.Read(17);
            memory.WriteU32(c.T4, c.V0);
            c.V0 = Gte.Read(18);
            memory.WriteU32(c.T5, c.V0);
            c.V0 = Gte.Read(19);
            memory.WriteU32(c.T6, c.V0);

            // The signed word at 0x800A0E5C is divided by 4 rounding toward zero: adding 3 to a
            // negative value before the arithmetic shift turns -5 into -1 rather than -2.
            c.V1 = 0x800A0000;
            c.V1 = memory.ReadU32(c.V1 + 0xE5C);
            c.A0 = c.V1;
            if ((int)c.V1 < 0)
            {
                c.A0 = c.V1 + 3;
            }
            c.V0 = memory.ReadU32(c.SP + 0);
            c.A0 = (uint)((int)(c.A0) >> 2);
            // The chain stops at the first depth below the quarter limit, leaving V0 = 1. V0 = 0
            // means all four are at or above it, and the depth at SP+8 is returned unchanged.
            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = memory.ReadU32(c.SP + 12);
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = memory.ReadU32(c.SP + 16);
                    c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = memory.ReadU32(c.SP + 20);
                        c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                    }
                }
            }

            // With at least one depth near, the limit is divided by 8 the same way, and the shape
            // is rejected only if all four depths are below that eighth. Example: limit 4000 gives
            // 1000 and 500; depths 400, 450, 480, 499 reject, while 400, 450, 480, 600 return 1.
            if (c.V0 != 0)
            {
                c.V1 = 0x800A0000;
                c.V1 = memory.ReadU32(c.V1 + 0xE5C);
                c.A0 = c.V1;
                if ((int)c.V1 < 0)
                {
                    c.A0 = c.V1 + 7;
                }
                c.V0 = memory.ReadU32(c.SP + 0);
                c.A0 = (uint)((int)(c.A0) >> 3);
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = memory.ReadU32(c.SP + 12);
                    c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = memory.ReadU32(c.SP + 16);
                        c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.V0 = memory.ReadU32(c.SP + 20);
                            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                            culled = c.V0 != 0;
                        }
                    }
                }

                if (culled)
                {
                    c.V0 = uint.MaxValue;
                }
                else
                {
                    // A partly near shape returns depth 1 instead of its computed depth.
                    c.V0 = 1;
                    memory.WriteU32(c.SP + 8, c.V0);
                }
            }
        }

        // V0 ends as 0, with A2 set to all ones, when rejected; otherwise V0 is the depth in SP+8
        // and A2 keeps the Nclip value.
        if (culled)
        {
            memory.WriteU32(c.A2, c.V0);
            c.V0 = 0;
        }
        else
        {
            c.V0 = memory.ReadU32(c.SP + 8);
        }
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800246FC(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // The halfwords at GP+144 and GP+146 pick the fields and direction: both nonzero subtracts
        // from offsets 12 and 28; only 144 adds to 12 and 28; only 146 adds to 20 and 36; neither
        // subtracts from 20 and 36.
        c.V0 = (uint)(short)memory.ReadU16(c.GP + 144);
        if (c.V0 != 0)
        {
            c.V0 = (uint)(short)memory.ReadU16(c.GP + 146);
            if (c.V0 != 0)
            {
                c.V0 = memory.ReadU8(c.A0 + 12);
                c.V1 = memory.ReadU8(c.GP + 940);
                // The result is truncated to a byte, so it wraps: 5 - 10 stores 251, and 250 + 10
                // stores 4.
                c.V0 = c.V0 - c.V1;
                memory.WriteU8(c.A0 + 12, (byte)c.V0);
                c.V0 = memory.ReadU8(c.A0 + 28);
                c.V1 = memory.ReadU8(c.GP + 940);
                c.V0 = c.V0 - c.V1;
                memory.WriteU8(c.A0 + 28, (byte)c.V0);
                return;
            }
            c.V0 = memory.ReadU8(c.A0 + 12);
            c.V1 = memory.ReadU8(c.GP + 940);
            c.V0 = c.V0 + c.V1;
            memory.WriteU8(c.A0 + 12, (byte)c.V0);
            c.V0 = memory.ReadU8(c.A0 + 28);
            c.V1 = memory.ReadU8(c.GP + 940);
            c.V0 = c.V0 + c.V1;
            memory.WriteU8(c.A0 + 28, (byte)c.V0);
            return;
        }
        c.V0 = (uint)(short)memory.ReadU16(c.GP + 146);
        if (c.V0 != 0)
        {
            c.V0 = memory.ReadU8(c.A0 + 20);
            c.V1 = memory.ReadU8(c.GP + 940);
            c.V0 = c.V0 + c.V1;
            memory.WriteU8(c.A0 + 20, (byte)c.V0);
            c.V0 = memory.ReadU8(c.A0 + 36);
            c.V1 = memory.ReadU8(c.GP + 940);
            c.V0 = c.V0 + c.V1;
        }
        else
        {
            c.V0 = memory.ReadU8(c.A0 + 20);
            c.V1 = memory.ReadU8(c.GP + 940);
            c.V0 = c.V0 - c.V1;
            memory.WriteU8(c.A0 + 20, (byte)c.V0);
            c.V0 = memory.ReadU8(c.A0 + 36);
            c.V1 = memory.ReadU8(c.GP + 940);
            c.V0 = c.V0 - c.V1;
        }
        // This store to offset 36 serves both branches above.
        memory.WriteU8(c.A0 + 36, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247D8(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Writing a zero halfword clears the step byte at GP+940 and the byte after it; with the
        // step zero, func_800246FC leaves the record unchanged.
        memory.WriteU16(c.GP + 940, (ushort)0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247E4(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // The halfword is zero-extended into V0.
        c.V0 = memory.ReadU16(c.GP + 964);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247F0(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Clearing GP+968 disables func_80024810; the other halfwords include the endpoint pair it
        // reads, with x at 944 and 952 and y at 948 and 956.
        memory.WriteU16(c.GP + 968, (ushort)0);
        memory.WriteU16(c.GP + 960, (ushort)0);
        memory.WriteU16(c.GP + 956, (ushort)0);
        memory.WriteU16(c.GP + 952, (ushort)0);
        memory.WriteU16(c.GP + 948, (ushort)0);
        memory.WriteU16(c.GP + 944, (ushort)0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024810(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU16(c.GP + 968);
        // RA and S0 to S3 are saved in a 48-byte frame because the calls below change RA and the
        // body keeps values in S registers; both paths restore them before returning.
        c.SP = c.SP - 48;
        memory.WriteU32(c.SP + 40, c.RA);
        memory.WriteU32(c.SP + 36, c.S3);
        memory.WriteU32(c.SP + 32, c.S2);
        memory.WriteU32(c.SP + 28, c.S1);
        memory.WriteU32(c.SP + 24, c.S0);
        // The halfword at GP+968 gates the body; zero leaves memory untouched apart from the saved
        // registers.
        if (c.V0 != 0)
        {
            // The segment from (x1, y1) = (GP+944, GP+948) to (x2, y2) = (GP+952, GP+956) is
            // skipped only when both x values are negative or both exceed 320.
            bool draw = true;
            c.V1 = (uint)(short)memory.ReadU16(c.GP + 944);
            if ((int)c.V1 >= 0)
            {
                c.V0 = ((int)c.V1 < 321) ? 1u : 0u;
            }
            else
            {
                c.V0 = (uint)(short)memory.ReadU16(c.GP + 952);
                draw = (int)c.V0 >= 0;
                c.V0 = ((int)c.V1 < 321) ? 1u : 0u;
            }
            if (draw && c.V0 == 0)
            {
                c.V0 = (uint)(short)memory.ReadU16(c.GP + 952);
                c.V0 = ((int)c.V0 < 321) ? 1u : 0u;
                draw = c.V0 != 0;
            }

            if (draw)
            {
                // The word at 0x800A17E8 is an index i; the signed halfword at 0x800A18E0 + 2i is
                // a count, and the word at 0x800A0F90 + 4i is a base address. S0 = base + 40 *
                // count, so count 3 gives base + 120.
                c.V0 = 0x800A0000;
                c.V0 = memory.ReadU32(c.V0 + 0x17E8);
                c.V1 = c.V0 << 1;
                c.At = 0x800A0000;
                c.At = c.At + c.V1;
                c.A0 = (uint)(short)memory.ReadU16(c.At + 0x18E0);
                c.V0 = c.V0 << 2;
                c.At = 0x800A0000;
                c.At = c.At + c.V0;
                c.V1 = memory.ReadU32(c.At + 0xF90);
                // (count << 2) + count is 5 * count, and << 3 makes 40 * count.
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                c.S0 = c.V1;
                c.A0 = c.S0;
                c.V0 = 8;
                // Bytes 3 and 7 of the slot are set before SetPolyG4_game is called with A0 = S0.
                memory.WriteU8(c.S0 + 3, (byte)c.V0);
                c.V0 = 56;
                memory.WriteU8(c.S0 + 7, (byte)c.V0);
                c.RA = 2147633348;
                SetPolyG4_game(c, m);
                // Zeroes the three-byte groups at offsets 4, 12, 20 and 28 of the slot.
                memory.WriteU8(c.S0 + 4, (byte)0);
                memory.WriteU8(c.S0 + 5, (byte)0);
                memory.WriteU8(c.S0 + 6, (byte)0);
                memory.WriteU8(c.S0 + 12, (byte)0);
                memory.WriteU8(c.S0 + 13, (byte)0);
                memory.WriteU8(c.S0 + 14, (byte)0);
                memory.WriteU8(c.S0 + 20, (byte)0);
                memory.WriteU8(c.S0 + 21, (byte)0);
                memory.WriteU8(c.S0 + 22, (byte)0);
                memory.WriteU8(c.S0 + 28, (byte)0);
                memory.WriteU8(c.S0 + 29, (byte)0);
                memory.WriteU8(c.S0 + 30, (byte)0);
                c.V0 = (uint)(short)memory.ReadU16(c.GP + 944);
                c.V1 = (uint)(short)memory.ReadU16(c.GP + 952);
                c.T0 = memory.ReadU16(c.GP + 948);
                // When x1 equals x2 the line is vertical, so its ends are set to y 0 and y 256
                // without a division.
                if (c.V0 == c.V1)
                {
                    c.S2 = c.V0;
                    c.V0 = 256;
                    memory.WriteU16(c.GP + 948, (ushort)0);
                    memory.WriteU16(c.GP + 956, (ushort)c.V0);
                }
                else
                {
                    c.S2 = c.V0;
                    // Builds the 64-bit dividend (x1 - x2) << 32 in A1:A0 and the divisor (y1 -
                    // y2) << 16 in A3:A2, both from 16-bit signed differences, so __divdi3 yields
                    // the slope dx/dy in 16.16 fixed point.
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 16;
                    c.A0 = c.V0;
                    c.A1 = (uint)((int)(c.V0) >> 31);
                    c.S3 = (uint)(short)memory.ReadU16(c.GP + 956);
                    c.A1 = c.A1 << 16;
                    c.V0 = c.A0 >> 16;
                    c.A1 = c.A1 | c.V0;
                    c.A0 = c.A0 << 16;
                    c.V0 = c.T0 << 16;
                    c.S1 = (uint)((int)(c.V0) >> 16);
                    c.V0 = c.S1 - c.S3;
                    c.V0 = c.V0 << 16;
                    c.A2 = c.V0;
                    c.A3 = (uint)((int)(c.V0) >> 31);
                    c.RA = 2147633500;
                    __divdi3(c, m);
                    // If y1 is not 0, the first end slides along the line to y 0: x1 += slope * (0
                    // - y1) >> 16. Example: (100, 50) to (200, 150) has slope 65536, so x1 becomes
                    // 50.
                    if (c.S1 == 0) { c.V1 = c.V0;
                    } else { c.V1 = c.V0;
                    c.V0 = 0 - c.S1;
                    long product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    memory.WriteU16(c.GP + 948, (ushort)0);
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)(c.T1) >> 16);
                    c.V0 = c.S2 + c.V0;
                    memory.WriteU16(c.GP + 944, (ushort)c.V0);
                    }
                    c.V0 = 256;
                    // If y2 is not 256, the second end is placed at y 256 from the original x1 and
                    // y1 kept in S2 and S1: x2 = x1 + slope * (256 - y1) >> 16. In the example,
                    // 100 + 206 = 306.
                    if (c.S3 == c.V0) { c.V0 = c.V0 - c.S1;
                    } else { c.V0 = c.V0 - c.S1;
                    long product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.V0 = 256;
                    memory.WriteU16(c.GP + 956, (ushort)c.V0);
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)(c.T1) >> 16);
                    c.V0 = c.S2 + c.V0;
                    memory.WriteU16(c.GP + 952, (ushort)c.V0);
                    }
                }

                // Mode 1 at GP+968 writes points (0,0), (x1,y1), (0,256), (x2,y2), reaching the
                // left edge. Any other nonzero mode writes (x1,y1), (320,0), (x2,y2), (320,256),
                // reaching the right edge. Each point is stored as x and y halfwords at offsets 8,
                // 16, 24 and 32.
                c.V1 = memory.ReadU16(c.GP + 968);
                c.V0 = 1;
                if (c.V1 != c.V0)
                {
                    c.V0 = 320;
                    c.V1 = memory.ReadU16(c.GP + 944);
                    c.A0 = memory.ReadU16(c.GP + 948);
                    c.A1 = memory.ReadU16(c.GP + 952);
                    c.A2 = memory.ReadU16(c.GP + 956);
                    memory.WriteU16(c.S0 + 16, (ushort)c.V0);
                    memory.WriteU16(c.S0 + 32, (ushort)c.V0);
                    c.V0 = 256;
                    memory.WriteU16(c.S0 + 18, (ushort)0);
                    memory.WriteU16(c.S0 + 34, (ushort)c.V0);
                    memory.WriteU16(c.S0 + 8, (ushort)c.V1);
                    memory.WriteU16(c.S0 + 10, (ushort)c.A0);
                    memory.WriteU16(c.S0 + 24, (ushort)c.A1);
                    memory.WriteU16(c.S0 + 26, (ushort)c.A2);
                }
                else
                {
                    c.V0 = 320;
                    c.V1 = memory.ReadU16(c.GP + 944);
                    c.A0 = memory.ReadU16(c.GP + 948);
                    c.A1 = memory.ReadU16(c.GP + 952);
                    c.A2 = memory.ReadU16(c.GP + 956);
                    c.V0 = 256;
                    memory.WriteU16(c.S0 + 8, (ushort)0);
                    memory.WriteU16(c.S0 + 10, (ushort)0);
                    memory.WriteU16(c.S0 + 24, (ushort)0);
                    memory.WriteU16(c.S0 + 26, (ushort)c.V0);
                    memory.WriteU16(c.S0 + 16, (ushort)c.V1);
                    memory.WriteU16(c.S0 + 18, (ushort)c.A0);
                    memory.WriteU16(c.S0 + 32, (ushort)c.A1);
                    memory.WriteU16(c.S0 + 34, (ushort)c.A2);
                }

                // The count for index i is incremented in place and passed in A2, with its address
                // in A3 and the slot in A1. A0 gets 0x800AE340 + 4100 * i, since (i << 10) + i is
                // 1025 i and << 2 makes 4100 i.
                c.V1 = 0x800A0000;
                c.V1 = memory.ReadU32(c.V1 + 0x17E8);
                c.A1 = c.S0;
                c.V0 = 0x800A0000;
                c.V0 = c.V0 + 0x18E0;
                c.A3 = c.V1 << 1;
                c.A3 = c.A3 + c.V0;
                c.A2 = memory.ReadU16(c.A3);
                c.A0 = c.V1 << 10;
                c.A0 = c.A0 + c.V1;
                c.A0 = c.A0 << 2;
                c.V0 = 0x800B0000;
                c.V0 = c.V0 - 0x1CC0;
                c.A0 = c.A0 + c.V0;
                c.A2 = c.A2 + 1;
                memory.WriteU16(c.A3, (ushort)c.A2);
                c.RA = 2147633768;
                func_80075E58(c, m);
            }
        }
        // Restores the registers saved on entry and releases the frame.
        c.RA = memory.ReadU32(c.SP + 40);
        c.S3 = memory.ReadU32(c.SP + 36);
        c.S2 = memory.ReadU32(c.SP + 32);
        c.S1 = memory.ReadU32(c.SP + 28);
        c.S0 = memory.ReadU32(c.SP + 24);
        c.SP = c.SP + 48;
    }
}
