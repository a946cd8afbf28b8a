/*
 * Six routines work on memory through the PSMemory view of IMemory and pass data in a shared
 * CpuContext. Arguments arrive in A0–A3, with a fifth and later argument in stack slots from
 * SP+0x10, and results come back in V0. Routines that reuse S registers save them, and RA when
 * they call out, in their own stack frame and restore them before popping it. func_80066530_Impl
 * brackets a load-and-copy step between func_8006DD98 and func_8006DDD8 and, on success, copies
 * fields of one 56-byte record into globals near 0x800AD504. func_800666BC issues rows of calls to
 * func_8006D484 and func_8005EBE8 depending on the words at offsets 0 and 4 of the struct it gets,
 * and func_80066930 walks a linked list filling one 40-byte record per node. func_80066D54 uses
 * the predicate func_80066BCC to set or clear a flag bit across six 568-byte entries, then lets
 * func_80066C14 either copy a selected entry's fields into the struct or write fixed defaults.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// The frame is 0x148 bytes: saved registers sit at SP+0x130..0x140 and SP+0x10..0x12F is a
    /// 288-byte buffer. S0 holds the pointer read from 0x800A1558, used both as the third argument
    /// to func_80085524 and as the copy source. S3 is a success flag that starts at 0 and becomes 1
    /// only when a record is copied out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066530_Impl(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP -= 0x148u;
        memory.WriteU32(c.SP + 0x130, c.S0);
        c.S0 = 0x800A0000u;
        c.S0 = memory.ReadU32(c.S0 + 0x1558u);
        memory.WriteU32(c.SP + 0x13C, c.S3);
        c.S3 = 0u;
        memory.WriteU32(c.SP + 0x140, c.RA);
        memory.WriteU32(c.SP + 0x138, c.S2);
        memory.WriteU32(c.SP + 0x134, c.S1);
        // jal 0x8006DD98
        c.RA = 0x80066558u;
        // func_8006DD98 is paired with func_8006DDD8 further down, which runs on every path, every
        // failure branch included, before the registers are restored.
        func_8006DD98(c, m);
        c.A0 = 0x0u;
        // jal 0x8008536C
        c.RA = 0x80066560u;
        func_8008536C(c, m);
        // The body goes on only when func_8008536C, called with A0 = 0, returns 0; any nonzero
        // result skips to func_8006DDD8 with S3 still 0.
        if (c.V0 == 0u)
        {
            c.S2 = 0x80010000u;
            // S2 = 0x80010614, kept in a saved register so it survives the next call and can be
            // passed again as A0 to func_80085524.
            c.S2 = c.S2 + 1556u;
            c.A0 = c.S2;
            c.A1 = 0x0u;
            // jal 0x8008545C
            c.RA = 0x8006657Cu;
            func_8008545C(c, m);
            c.S1 = c.V0;
            c.V0 = 1u;
            // Continue only if func_8008545C returned exactly 1; S1 keeps that 1 so the next
            // result can be compared against it.
            if (c.S1 != c.V0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                c.A1 = 0x0u;
                c.A2 = c.S0;
                // jal 0x80085524
                c.RA = 0x80066598u;
                func_80085524(c, m);
                // Same rule for func_80085524: only a return equal to S1, that is 1, leads to the
                // copy.
                if (c.V0 != c.S1)
                {
                    c.T0 = c.SP + 0x10u;
                }
                else
                {
                    c.T0 = c.SP + 0x10u;
                    c.A3 = c.S0 + 516u;
                    c.A2 = c.S0 + 804u;
                    // Copies 16 bytes per pass from S0+516 to SP+0x10 until the source reaches
                    // S0+804: (804 − 516) / 16 = 18 passes, 288 bytes, filling the buffer exactly
                    // up to the saved S0 at SP+0x130. The exit test comes before T0 advances, so
                    // the last block lands at SP+0x120.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = memory.ReadU32(c.A3);
                        c.V1 = memory.ReadU32(c.A3 + 4);
                        c.A0 = memory.ReadU32(c.A3 + 8);
                        c.A1 = memory.ReadU32(c.A3 + 12);
                        memory.WriteU32(c.T0 + 0, c.V0);
                        memory.WriteU32(c.T0 + 4, c.V1);
                        memory.WriteU32(c.T0 + 8, c.A0);
                        memory.WriteU32(c.T0 + 12, c.A1);
                        c.A3 = c.A3 + 16u;
                        if (c.A3 == c.A2) break;
                        c.T0 = c.T0 + 16u;
                    }
                    c.T0 = c.T0 + 16u;
                    c.V1 = memory.ReadU8(c.SP + 16);
                    c.V0 = 3u;
                    // The first byte of the copied buffer must equal 3.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = memory.ReadU8(c.SP + 0x12C);
                        c.V0 = c.V0 << 24;
                        // The byte at SP+0x12C (buffer offset 284) is sign-extended by the shift
                        // pair; the unsigned test below then accepts only 0..4, because a negative
                        // value becomes a large unsigned number.
                        c.V1 = (uint)((int)c.V0 >> 24);
                        c.V0 = c.V1 < 5u ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.V1 << 16;
                        }
                        else
                        {
                            c.V0 = c.V1 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = c.V0 << 3;
                            c.V1 = c.V1 - c.V0;
                            // V1 = index × 56 via (i·8 − i)·8; for index 3, 3·8 − 3 = 21 and 21·8
                            // = 168, so A2 = SP+0x10+168. Index 4 gives offset 224, and the read
                            // at A2+56 reaches offset 280, still inside the 288-byte buffer.
                            c.V1 = c.V1 << 3;
                            c.V0 = c.SP + 0x10u;
                            c.A2 = c.V0 + c.V1;
                            c.V0 = memory.ReadU32(c.A2 + 4);
                            // A record whose word at offset 4 is 0 is not copied out and leaves S3
                            // at 0.
                            if (c.V0 != 0u)
                            {
                                c.A1 = 0x800B0000u;
                                c.A1 = c.A1 - 11004u;
                                // The left/right pairs read the words at A2+12 and A2+16 without
                                // needing 4-byte alignment, and the writes below store them the
                                // same way at 0x800AD504 and 0x800AD508.
                                c.V0 = memory.ReadWordLeft(c.V0, c.A2 + 15);
                                c.V0 = memory.ReadWordRight(c.V0, c.A2 + 12);
                                c.V1 = memory.ReadWordLeft(c.V1, c.A2 + 19);
                                c.V1 = memory.ReadWordRight(c.V1, c.A2 + 16);
                                memory.WriteWordLeft(c.A1 + 3, c.V0);
                                memory.WriteWordRight(c.A1 + 0, c.V0);
                                memory.WriteWordLeft(c.A1 + 7, c.V1);
                                memory.WriteWordRight(c.A1 + 4, c.V1);
                                // Record word +8 goes to 0x800AD50C; word +56, the first word of
                                // the following 56-byte slot, goes to 0x800AD514.
                                c.V0 = memory.ReadU32(c.A2 + 8);
                                c.At = 0x800B0000u;
                                memory.WriteU32(c.At - 10996u, c.V0);
                                c.V0 = memory.ReadU32(c.A2 + 56);
                                // S3 = 1 marks that the globals were updated from this buffer.
                                c.S3 = 1u;
                                c.At = 0x800B0000u;
                                memory.WriteU32(c.At - 10988u, c.V0);
                            }
                        }
                    }
                }
            }
        }
        // jal 0x8006DDD8
        c.RA = 0x80066674u;
        func_8006DDD8(c, m);
        c.V0 = 1u;
        // func_80068E7C runs only after a successful copy and only if the word at 0x800AD510 is
        // nonzero; this method does not write that word, which sits between the two words just
        // stored.
        if (c.S3 == c.V0)
        {
            c.V0 = 0x800B0000u;
            c.V0 = memory.ReadU32(c.V0 - 10992u);
            if (c.V0 != 0u)
            {
                // jal 0x80068E7C
                c.RA = 0x8006669Cu;
                func_80068E7C(c, m);
            }
        }
        c.RA = memory.ReadU32(c.SP + 0x140);
        c.S3 = memory.ReadU32(c.SP + 0x13C);
        c.S2 = memory.ReadU32(c.SP + 0x138);
        c.S1 = memory.ReadU32(c.SP + 0x134);
        c.S0 = memory.ReadU32(c.SP + 0x130);
        c.SP = c.SP + 328u;
    }

    /// <summary>
    /// A0 is a struct pointer kept in S3 until S3 is reused as the constant 200. Nothing runs
    /// unless the word at offset 0 is not 10, 12 or 18 and the word at offset 4 is not 10 or 12;
    /// then up to three loops run in order, each ending before the next starts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800666BC(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP -= 0x38u;
        memory.WriteU32(c.SP + 0x2C, c.S3);
        c.S3 = c.A0;
        memory.WriteU32(c.SP + 0x34, c.RA);
        memory.WriteU32(c.SP + 0x30, c.S4);
        memory.WriteU32(c.SP + 0x28, c.S2);
        memory.WriteU32(c.SP + 0x24, c.S1);
        memory.WriteU32(c.SP + 0x20, c.S0);
        c.V1 = memory.ReadU32(c.S3 + 0x00);
        c.V0 = 2u;
        // S4 is nonzero only when word 0 equals 2: it then takes the word at offset 64 of the
        // object that the pointer at offset 0xF98 refers to. A nonzero S4 later blocks the second
        // loop.
        if (c.V1 != c.V0)
        {
            c.S4 = 0u;
        }
        else
        {
            c.S4 = 0u;
            c.V0 = memory.ReadU32(c.S3 + 0x0F98);
            c.S4 = memory.ReadU32(c.V0 + 64);
        }
        c.A0 = 10u;
        if (c.V1 != c.A0)
        {
            c.V0 = memory.ReadU32(c.S3 + 0x04);
            if (c.V0 == c.A0)
            {
                c.A0 = 12u;
            }
            else
            {
                c.A0 = 12u;
                if (c.V1 != c.A0)
                {
                    if (c.V0 == c.A0)
                    {
                        c.V0 = 18u;
                    }
                    else
                    {
                        c.V0 = 18u;
                        if (c.V1 == c.V0)
                        {
                            c.S1 = 0u;
                        }
                        else
                        {
                            c.S1 = 0u;
                            c.S2 = 0u;
                            // First loop: each pass calls func_8006DA00 three times and uses each
                            // V0 as an index selecting an 18-byte entry at 0x80090000 + 18·index,
                            // read at +0x7ECA, +0x7ECC and +0x7ECE. The sign-extended halfword at
                            // +0x7ECC is the count, compared unsigned with S1; a count of 0 ends
                            // the loop before any call.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.RA = 0x80066738u;
                                func_8006DA00(c, m);
                                c.V1 = c.V0 << 3;
                                c.V1 = c.V1 + c.V0;
                                // (i·8 + i)·2 = 18·i; for index 5 this is 90, so the count is read
                                // at 0x80097ECC + 90.
                                c.V1 = c.V1 << 1;
                                c.At = 0x80090000u;
                                c.At = c.At + c.V1;
                                c.V0 = (uint)(short)memory.ReadU16(c.At + 32460);
                                c.V0 = c.S1 < c.V0 ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    // V1 = 12 is set on the exit path too because the tests after
                                    // the loop compare against it.
                                    c.V1 = 12u;
                                    break;
                                }
                                c.V1 = 12u;
                                c.RA = 0x80066768u;
                                func_8006DA00(c, m);
                                c.V1 = c.V0 << 3;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.V1 << 1;
                                c.At = 0x80090000u;
                                c.At = c.At + c.V1;
                                c.S0 = (uint)(short)memory.ReadU16(c.At + 32458);
                                // The first argument is the halfword at +0x7ECA plus the item
                                // number S1.
                                c.S0 = c.S0 + c.S1;
                                c.RA = 0x80066788u;
                                func_8006DA00(c, m);
                                c.A0 = c.S0;
                                c.A2 = 200u;
                                c.V1 = c.V0 << 3;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.V1 << 1;
                                c.At = 0x80090000u;
                                c.At = c.At + c.V1;
                                c.A1 = (uint)(short)memory.ReadU16(c.At + 32462);
                                c.A3 = 32u;
                                c.S1 = c.S1 + 1u;
                                c.V0 = 32u;
                                memory.WriteU32(c.SP + 0x10, c.V0);
                                c.V0 = 1u;
                                memory.WriteU32(c.SP + 0x14, c.V0);
                                // The second argument is the halfword at +0x7ECE plus S2, which
                                // grows by 31 per item, so items 0, 1, 2 get offsets 0, 31, 62; A2
                                // = 200, A3 = 32 and the stack slots pass 32 and 1 to
                                // func_8006D484.
                                c.A1 = c.A1 + c.S2;
                                c.RA = 0x800667C8u;
                                func_8006D484(c, m);
                                c.S2 = c.S2 + 31u;
                            }
                            // Words 0 and 4 are read again from memory rather than reused from
                            // registers. The second loop runs only if neither word equals 12, 10
                            // or 2 and S4 is 0.
                            c.V0 = memory.ReadU32(c.S3 + 0x00);
                            if (c.V0 == c.V1)
                            {
                                c.S1 = 0u;
                            }
                            else
                            {
                                c.S1 = 0u;
                                c.A0 = memory.ReadU32(c.S3 + 0x04);
                                if (c.A0 == c.V1)
                                {
                                    c.V1 = 10u;
                                }
                                else
                                {
                                    c.V1 = 10u;
                                    if (c.V0 != c.V1)
                                    {
                                        if (c.A0 == c.V1)
                                        {
                                            c.V1 = 2u;
                                        }
                                        else
                                        {
                                            c.V1 = 2u;
                                            if (c.V0 != c.V1 && c.A0 != c.V1)
                                            {
                                                if (c.S4 != 0u)
                                                {
                                                    c.S3 = 200u;
                                                }
                                                else
                                                {
                                                    c.S3 = 200u;
                                                    c.S1 = 0u;
                                                    c.S2 = 0u;
                                                    // The second loop mirrors the first using the
                                                    // entry's next three halfwords: count at +0x7ED2,
                                                    // first-argument base at +0x7ED0, second-argument
                                                    // base at +0x7ED4, with the same 31-step spacing and
                                                    // fixed arguments.
                                                    while (true)
                                                    {
                                                        Interrupts.Poll(c, m);
                                                        c.RA = 0x80066828u;
                                                        func_8006DA00(c, m);
                                                        c.V1 = c.V0 << 3;
                                                        c.V1 = c.V1 + c.V0;
                                                        c.V1 = c.V1 << 1;
                                                        c.At = 0x80090000u;
                                                        c.At = c.At + c.V1;
                                                        c.V0 = (uint)(short)memory.ReadU16(c.At + 32466);
                                                        c.V0 = c.S1 < c.V0 ? 1u : 0u;
                                                        if (c.V0 == 0u) break;
                                                        c.RA = 0x80066858u;
                                                        func_8006DA00(c, m);
                                                        c.V1 = c.V0 << 3;
                                                        c.V1 = c.V1 + c.V0;
                                                        c.V1 = c.V1 << 1;
                                                        c.At = 0x80090000u;
                                                        c.At = c.At + c.V1;
                                                        c.S0 = (uint)(short)memory.ReadU16(c.At + 32464);
                                                        c.S0 = c.S0 + c.S1;
                                                        c.RA = 0x80066878u;
                                                        func_8006DA00(c, m);
                                                        c.A0 = c.S0;
                                                        c.A2 = 200u;
                                                        c.V1 = c.V0 << 3;
                                                        c.V1 = c.V1 + c.V0;
                                                        c.V1 = c.V1 << 1;
                                                        c.At = 0x80090000u;
                                                        c.At = c.At + c.V1;
                                                        c.A1 = (uint)(short)memory.ReadU16(c.At + 32468);
                                                        c.A3 = 32u;
                                                        c.S1 = c.S1 + 1u;
                                                        c.V0 = 32u;
                                                        memory.WriteU32(c.SP + 0x10, c.V0);
                                                        c.V0 = 1u;
                                                        memory.WriteU32(c.SP + 0x14, c.V0);
                                                        c.A1 = c.A1 + c.S2;
                                                        c.RA = 0x800668B8u;
                                                        func_8006D484(c, m);
                                                        c.S2 = c.S2 + 31u;
                                                    }
                                                    c.S1 = 0u;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The third loop runs whenever the outer tests passed, and every
                            // branch above leaves S1 = 0 before it.
                            c.S3 = 200u;
                            c.S2 = 32u;
                            // S0 starts at 0xFFFFFFF6, −10 as a signed word, and grows by 31 per
                            // pass, so that stack argument goes −10, 21, 52, … up to 331 on the
                            // 12th pass.
                            c.S0 = 4294967286u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.A0 = 0u;
                                c.A1 = 70u;
                                c.A2 = 0u;
                                c.A3 = 1u;
                                c.At = 0x800A0000u;
                                // The word at 0x800A17B4 is zeroed before every call to
                                // func_8005EBE8, not once before the loop.
                                memory.WriteU32(c.At + 0x17B4, 0u);
                                memory.WriteU32(c.SP + 0x10, c.S0);
                                memory.WriteU32(c.SP + 0x14, c.S3);
                                memory.WriteU32(c.SP + 0x18, c.S2);
                                memory.WriteU32(c.SP + 0x1C, c.S2);
                                c.RA = 0x800668FCu;
                                // Arguments are A0 = 0, A1 = 70, A2 = 0, A3 = 1 and stack slots
                                // S0, 200, 32, 32.
                                func_8005EBE8(c, m);
                                c.S1 = c.S1 + 1u;
                                // Exactly 12 passes: S1 counts 1..12 after each call and the loop
                                // ends once it is no longer below 12.
                                c.V0 = c.S1 < 12u ? 1u : 0u;
                                if (c.V0 == 0u) break;
                                c.S0 = c.S0 + 31u;
                            }
                            c.S0 = c.S0 + 31u;
                        }
                    }
                }
            }
        }
        c.RA = memory.ReadU32(c.SP + 0x34);
        c.S4 = memory.ReadU32(c.SP + 0x30);
        c.S3 = memory.ReadU32(c.SP + 0x2C);
        c.S2 = memory.ReadU32(c.SP + 0x28);
        c.S1 = memory.ReadU32(c.SP + 0x24);
        c.S0 = memory.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// A0 is kept in S2 and used only as the sign-extended low halfword in the address passed to
    /// func_80075E58. A1 is a struct whose word at offset 44 heads a singly linked list, each node
    /// linking to the next through its word at offset 0. Each node fills one 40-byte record; a null
    /// head does nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066930(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP -= 40u;
        memory.WriteU32(c.SP + 0x20, c.RA);
        memory.WriteU32(c.SP + 0x1C, c.S3);
        memory.WriteU32(c.SP + 0x18, c.S2);
        memory.WriteU32(c.SP + 0x14, c.S1);
        memory.WriteU32(c.SP + 0x10, c.S0);
        c.S1 = memory.ReadU32(c.A1 + 44);
        if (c.S1 == 0u)
        {
            c.S2 = c.A0;
        }
        else
        {
            c.S2 = c.A0;
            c.S3 = 0x800A0000u;
            c.S3 = c.S3 + 6368u;
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = 0x800A0000u;
                // The word at 0x800A17E8 selects both a halfword counter at 0x800A18E0 + 2·sel and
                // a buffer base from the word table at 0x800A0F90 + 4·sel; it is read afresh for
                // each node.
                c.V1 = memory.ReadU32(c.V1 + 6120);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.S3;
                c.A0 = (uint)(short)memory.ReadU16(c.V0 + 0);
                c.V1 = c.V1 << 2;
                c.At = 0x800A0000u;
                c.At = c.At + c.V1;
                c.S0 = memory.ReadU32(c.At + 3984);
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                // Record address = buffer base + counter·40, via (n·4 + n)·8; counter 3 gives 120
                // bytes past the base. The counter advances after the record is filled, so
                // successive nodes use successive 40-byte slots.
                c.V0 = c.V0 << 3;
                c.S0 = c.S0 + c.V0;
                c.A0 = c.S0;
                c.V0 = 9u;
                // Bytes 3 and 7 get 9 and 44 before SetPolyFT4_game is called with the record in
                // A0; the fields below are written after that call.
                memory.WriteU8(c.S0 + 3, (byte)c.V0);
                c.V0 = 44u;
                memory.WriteU8(c.S0 + 7, (byte)c.V0);
                c.RA = 0x800669B0u;
                SetPolyFT4_game(c, m);
                // Four point pairs: node halfwords +4/+6, +12/+14, +20/+22, +28/+30 go to record
                // +8/+10, +16/+18, +24/+26, +32/+34, with 122 added to the first of each pair and
                // 89 to the second, truncated to 16 bits.
                c.V0 = memory.ReadU16(c.S1 + 4);
                c.V0 = c.V0 + 122u;
                memory.WriteU16(c.S0 + 8, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S1 + 6);
                c.V0 = c.V0 + 89u;
                memory.WriteU16(c.S0 + 10, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S1 + 12);
                c.V0 = c.V0 + 122u;
                memory.WriteU16(c.S0 + 16, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S1 + 14);
                c.V0 = c.V0 + 89u;
                memory.WriteU16(c.S0 + 18, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S1 + 20);
                c.V0 = c.V0 + 122u;
                memory.WriteU16(c.S0 + 24, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S1 + 22);
                c.V0 = c.V0 + 89u;
                memory.WriteU16(c.S0 + 26, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S1 + 28);
                c.V0 = c.V0 + 122u;
                memory.WriteU16(c.S0 + 32, (ushort)c.V0);
                c.V1 = memory.ReadU16(c.S1 + 30);
                c.V0 = 128u;
                // Record bytes 4, 5 and 6 are each set to 128.
                memory.WriteU8(c.S0 + 4, (byte)c.V0);
                memory.WriteU8(c.S0 + 5, (byte)c.V0);
                memory.WriteU8(c.S0 + 6, (byte)c.V0);
                c.V1 = c.V1 + 89u;
                memory.WriteU16(c.S0 + 34, (ushort)c.V1);
                // From halfword w at node+48: A0 = (w & 256) + (w & 192) + 512 and A1 = 511 − ((w
                // >> 9) & 31). For w = 0x0A40, A0 = 0 + 64 + 512 = 576 and A1 = 511 − 5 = 506;
                // GetClut_game's V0 is stored at record +14.
                c.A1 = memory.ReadU16(c.S1 + 48);
                c.V0 = c.A1 & 256u;
                c.A0 = c.A1 & 192u;
                c.A0 = c.A0 + 512u;
                c.A0 = c.V0 + c.A0;
                c.A1 = c.A1 >> 9;
                c.A1 = c.A1 & 31u;
                c.V0 = 511u;
                c.A1 = c.V0 - c.A1;
                c.RA = 0x80066A68u;
                GetClut_game(c, m);
                memory.WriteU16(c.S0 + 14, (ushort)c.V0);
                // From halfword h at node+50: A2 = (h & 0xFC00) >> 4 and A3 = (h & 8) << 5, with
                // A0 = 1 and A1 = 0; GetTPage_game's result goes to record +22.
                c.A3 = memory.ReadU16(c.S1 + 50);
                c.A0 = 1u;
                c.A1 = 0u;
                c.A2 = c.A3 & 64512u;
                c.A3 = c.A3 & 8u;
                c.A2 = c.A2 >> 4;
                c.A3 = c.A3 << 5;
                c.RA = 0x80066A8Cu;
                GetTPage_game(c, m);
                memory.WriteU16(c.S0 + 22, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S1 + 50);
                // The remaining bytes form four pairs at +12/+13, +20/+21, +28/+29, +36/+37: the
                // first of each builds on (h & 896) >> 3, the second on (low byte of h & 15) << 5.
                c.V0 = c.V0 & 896u;
                c.V0 = c.V0 >> 3;
                memory.WriteU8(c.S0 + 12, (byte)c.V0);
                c.V0 = memory.ReadU8(c.S1 + 50);
                c.V0 = c.V0 & 15u;
                c.V0 = c.V0 << 5;
                memory.WriteU8(c.S0 + 13, (byte)c.V0);
                c.V0 = memory.ReadU16(c.S1 + 50);
                c.V1 = memory.ReadU8(c.S1 + 18);
                c.V0 = c.V0 & 896u;
                c.V0 = c.V0 >> 3;
                c.V0 = c.V0 + 255u;
                c.V1 = c.V1 + c.V0;
                // Adding 255 and keeping the low byte equals subtracting 1: with base 32 and node
                // byte +18 = 64, 64 + 32 + 255 = 351, stored as 95. So +20 and +36 get base + byte
                // 18 − 1, +29 and +37 get base + byte 19 − 1, while +12, +13, +21 and +28 keep the
                // bare bases.
                memory.WriteU8(c.S0 + 20, (byte)c.V1);
                c.V0 = memory.ReadU8(c.S1 + 50);
                c.V0 = c.V0 & 15u;
                c.V0 = c.V0 << 5;
                memory.WriteU8(c.S0 + 21, (byte)c.V0);
                c.V0 = memory.ReadU16(c.S1 + 50);
                c.V0 = c.V0 & 896u;
                c.V0 = c.V0 >> 3;
                memory.WriteU8(c.S0 + 28, (byte)c.V0);
                c.V0 = memory.ReadU8(c.S1 + 50);
                c.V1 = memory.ReadU8(c.S1 + 19);
                c.V0 = c.V0 & 15u;
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + 255u;
                c.V1 = c.V1 + c.V0;
                memory.WriteU8(c.S0 + 29, (byte)c.V1);
                c.V0 = memory.ReadU16(c.S1 + 50);
                c.V1 = memory.ReadU8(c.S1 + 18);
                c.V0 = c.V0 & 896u;
                c.V0 = c.V0 >> 3;
                c.V0 = c.V0 + 255u;
                c.V1 = c.V1 + c.V0;
                memory.WriteU8(c.S0 + 36, (byte)c.V1);
                c.V0 = memory.ReadU8(c.S1 + 50);
                c.V1 = memory.ReadU8(c.S1 + 19);
                c.V0 = c.V0 & 15u;
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + 255u;
                c.V1 = c.V1 + c.V0;
                memory.WriteU8(c.S0 + 37, (byte)c.V1);
                c.V0 = 0x800A0000u;
                c.V0 = memory.ReadU32(c.V0 + 6120);
                c.A2 = c.V0 << 1;
                c.A2 = c.A2 + c.S3;
                // The counter for the current selector is incremented in memory here, after its
                // old value chose this record.
                c.A3 = memory.ReadU16(c.A2 + 0);
                // A0 = 0x800AE340 + 4100·sel + 4·(signed low half of S2): sel·1025·4 gives the
                // middle term and the <<16 then arithmetic >>14 pair gives the last. For sel = 1
                // and S2 = 3 that is 0x800AE340 + 4100 + 12.
                c.V1 = c.V0 << 10;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 2;
                c.A0 = c.S2 << 16;
                c.A0 = (uint)((int)c.A0 >> 14);
                c.V0 = 0x800B0000u;
                c.V0 = c.V0 - 7360u;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.V1 + c.A0;
                c.A1 = c.S0;
                c.A3 = c.A3 + 1u;
                memory.WriteU16(c.A2 + 0, (ushort)c.A3);
                c.RA = 0x80066B9Cu;
                // func_80075E58 gets that address in A0 and the filled record in A1.
                func_80075E58(c, m);
                // Move to the next node through its link word; S1 is a saved register, so the
                // pointer survives the calls above.
                c.S1 = memory.ReadU32(c.S1 + 0);
            } while (c.S1 != 0u);
        }
        c.RA = memory.ReadU32(c.SP + 0x20);
        c.S3 = memory.ReadU32(c.SP + 0x1C);
        c.S2 = memory.ReadU32(c.SP + 0x18);
        c.S1 = memory.ReadU32(c.SP + 0x14);
        c.S0 = memory.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Leaf predicate on the struct at A0, returning 0 or 1 in V0 with no stack frame. Let a be the
    /// word at offset 0 and b the word at offset 4. When they differ, the result is 1 if b is 2 or
    /// 3, else if a is 18; when equal, it is 1 only if a is 2 or 3. So a = 18, b = 5 gives 1, a = b
    /// = 18 gives 0 and a = 3, b = 7 gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066BCC(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.A0 + 0x04);
        c.A0 = memory.ReadU32(c.A0 + 0x00);
        if (c.V0 != c.A0)
        {
            c.V1 = 0u;
            // Subtracting 2 and testing below 2 unsigned matches only 2 and 3; 0 and 1 wrap to
            // huge values and fail.
            c.V0 = c.V0 - 2u;
            c.V0 = c.V0 < 2u ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V1 = 1u;
            }
            else
            {
                c.V0 = 18u;
                if (c.A0 == c.V0) c.V1 = 1u;
            }
        }
        else
        {
            c.V1 = 0u;
            c.V0 = c.A0 - 2u;
            c.V1 = c.V0 < 2u ? 1u : 0u;
        }
        c.V0 = c.V1;
    }

    /// <summary>
    /// Takes the destination struct in A0, moved to T8, and an optional source pointer in A1, moved
    /// to A0. It copies fields from the source only if the source is non-null, destination word 0
    /// equals 2, and word 32 of the object pointed to by destination+0xF98 equals that word 0;
    /// otherwise it writes fixed defaults. S0 and S1 serve as scratch during the copy, hence their
    /// save and restore.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066C14(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP -= 8u;
        c.T8 = c.A0;
        c.A0 = c.A1;
        c.A1 = 0u;
        memory.WriteU32(c.SP + 4, c.S1);
        memory.WriteU32(c.SP + 0, c.S0);
        // After these two blocks A1 is 0 only when the source is non-null and word 0 is 2; any
        // other case sets A1 to 1 and so picks the default path.
        bool ownerIsTwo = false;
        if (c.A0 != 0u)
        {
            c.V1 = memory.ReadU32(c.T8 + 0);
            c.V0 = 2u;
            ownerIsTwo = c.V1 == c.V0;
            c.A1 = 0u < c.A1 ? 1u : 0u;
        }
        if (!ownerIsTwo)
        {
            c.A1 = 1u;
            c.A1 = 0u < c.A1 ? 1u : 0u;
        }
        bool copyState = false;
        if (c.A1 == 0u)
        {
            // Reads the pointer at destination+0xF98 and compares the word at its offset 32 with
            // destination word 0; a mismatch also picks the default path.
            c.V0 = memory.ReadU32(c.T8 + 0x0F98);
            c.V1 = memory.ReadU32(c.V0 + 32);
            c.V0 = memory.ReadU32(c.T8 + 0);
            if (c.V1 != c.V0) c.A1 = 1u;
            copyState = c.A1 == 0u;
        }
        if (!copyState)
        {
            // Default path: the word at +0xD74 becomes 0xF0600000 and bit 0x4000 is ORed into the
            // halfword at +0xDA4, keeping its other bits.
            c.V0 = memory.ReadU16(c.T8 + 0x0DA4);
            c.V1 = 4032823296u;
            memory.WriteU32(c.T8 + 0x0D74, c.V1);
            c.V0 = c.V0 | 16384u;
            memory.WriteU16(c.T8 + 0x0DA4, (ushort)c.V0);
        }
        else
        {
            // Copy path: each source field lands 0xD60 bytes further into the destination, e.g.
            // source +16 to +0xD70 and source +120 to +0xDD8; offsets +16, +20, +24 and +72 are
            // words, the rest halfwords.
            c.V0 = memory.ReadU16(c.A0 + 64);
            c.V1 = memory.ReadU16(c.A0 + 76);
            c.A1 = memory.ReadU16(c.A0 + 120);
            c.A2 = memory.ReadU32(c.A0 + 16);
            c.A3 = memory.ReadU32(c.A0 + 20);
            c.T0 = memory.ReadU32(c.A0 + 24);
            c.T1 = memory.ReadU16(c.A0 + 66);
            c.T2 = memory.ReadU16(c.A0 + 68);
            c.T3 = memory.ReadU16(c.A0 + 70);
            c.T4 = memory.ReadU32(c.A0 + 72);
            c.T5 = memory.ReadU16(c.A0 + 78);
            c.T6 = memory.ReadU16(c.A0 + 80);
            c.T7 = memory.ReadU16(c.A0 + 82);
            c.S0 = memory.ReadU16(c.A0 + 116);
            c.S1 = memory.ReadU16(c.A0 + 118);
            // The pointer at destination+0xEC0 is loaded here, and bit 0x80 of byte 27 in the
            // object it points to is set.
            c.A0 = memory.ReadU32(c.T8 + 0x0EC0);
            memory.WriteU16(c.T8 + 0x0DA0, (ushort)c.V0);
            memory.WriteU16(c.T8 + 0x0DAC, (ushort)c.V1);
            memory.WriteU16(c.T8 + 0x0DD8, (ushort)c.A1);
            memory.WriteU32(c.T8 + 0x0D70, c.A2);
            memory.WriteU32(c.T8 + 0x0D74, c.A3);
            memory.WriteU32(c.T8 + 0x0D78, c.T0);
            memory.WriteU16(c.T8 + 0x0DA2, (ushort)c.T1);
            memory.WriteU16(c.T8 + 0x0DA4, (ushort)c.T2);
            memory.WriteU16(c.T8 + 0x0DA6, (ushort)c.T3);
            memory.WriteU32(c.T8 + 0x0DA8, c.T4);
            memory.WriteU16(c.T8 + 0x0DAE, (ushort)c.T5);
            memory.WriteU16(c.T8 + 0x0DB0, (ushort)c.T6);
            memory.WriteU16(c.T8 + 0x0DB2, (ushort)c.T7);
            memory.WriteU16(c.T8 + 0x0DD4, (ushort)c.S0);
            memory.WriteU16(c.T8 + 0x0DD6, (ushort)c.S1);
            c.V0 = memory.ReadU8(c.A0 + 27);
            c.V1 = 65536u;
            c.V1 = c.V1 | 2560u;
            c.V0 = c.V0 | 128u;
            memory.WriteU8(c.A0 + 27, (byte)c.V0);
            // Fixed words are stored: 0x10A00 at +0xE40 and 0x10300 at +0xE60.
            memory.WriteU32(c.T8 + 0x0E40, c.V1);
            c.V1 = memory.ReadU32(c.T8 + 0x0D78);
            c.V0 = 65536u;
            c.V0 = c.V0 | 768u;
            memory.WriteU32(c.T8 + 0x0E60, c.V0);
            c.V0 = 32768u;
            // 0x8000 is added to the word just copied to +0xD78, so it ends 0x8000 above source
            // word +24, wrapping on overflow.
            c.V1 = c.V1 + c.V0;
            memory.WriteU32(c.T8 + 0x0D78, c.V1);
        }
        c.S1 = memory.ReadU32(c.SP + 4);
        c.S0 = memory.ReadU32(c.SP + 0);
        c.SP = c.SP + 8u;
    }

    /// <summary>
    /// Takes a struct pointer in A0, kept in S0; S1 starts as a null source. The struct holds six
    /// 568-byte entries from offset 0, each with a pointer at +368 to an object whose byte 27 bit
    /// 0x80 is set or cleared. It ends by calling func_80066C14 with the struct and S1, so the
    /// default path runs unless an entry is selected below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066D54(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP -= 32u;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 24, c.RA);
        c.S1 = 0u;
        c.RA = 0x80066D70u;
        // A0 still holds the struct, so func_80066BCC tests its words 0 and 4.
        func_80066BCC(c, m);
        c.V1 = 1u;
        if (c.V0 != c.V1)
        {
            c.A0 = 0u;
            c.A1 = c.S0;
            // A result other than 1 clears bit 0x80 in byte 27 for all six entries, and S1 stays
            // 0.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU32(c.A1 + 368);
                c.V0 = memory.ReadU8(c.V1 + 27);
                c.A0 = c.A0 + 1u;
                c.V0 = c.V0 & 127u;
                memory.WriteU8(c.V1 + 27, (byte)c.V0);
                c.V0 = c.A0 < 6u ? 1u : 0u;
                if (c.V0 == 0u) break;
                c.A1 = c.A1 + 568u;
            }
            c.A1 = c.A1 + 568u;
        }
        else
        {
            c.A0 = 0u;
            c.A1 = c.S0;
            // A result of 1 sets bit 0x80 for all six entries, then may select one entry as the
            // copy source.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU32(c.A1 + 368);
                c.V0 = memory.ReadU8(c.V1 + 27);
                c.A0 = c.A0 + 1u;
                c.V0 = c.V0 | 128u;
                memory.WriteU8(c.V1 + 27, (byte)c.V0);
                c.V0 = c.A0 < 6u ? 1u : 0u;
                if (c.V0 == 0u) break;
                c.A1 = c.A1 + 568u;
            }
            c.A1 = c.A1 + 568u;
            c.A0 = memory.ReadU32(c.S0 + 0x0F98);
            // An entry is selected only when the pointer at +0xF98 is non-null and its words at +8
            // and +12 are equal; its word at +0 is the entry index.
            if (c.A0 != 0u)
            {
                c.V1 = memory.ReadU32(c.A0 + 8);
                c.V0 = memory.ReadU32(c.A0 + 12);
                if (c.V1 == c.V0)
                {
                    c.V1 = memory.ReadU32(c.A0 + 0);
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    // Index × 568 via ((i·8 + i)·8 − i)·8 = 71i·8; index 2 gives 1136. That
                    // entry's bit 0x80 is then cleared again, undoing the loop's set for it alone.
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.S0 + c.V0;
                    c.V1 = memory.ReadU32(c.V0 + 368);
                    c.V0 = memory.ReadU8(c.V1 + 27);
                    c.V0 = c.V0 & 127u;
                    memory.WriteU8(c.V1 + 27, (byte)c.V0);
                    c.V1 = memory.ReadU32(c.A0 + 0);
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + 16u;
                    // S1 points 16 bytes into the selected entry, so func_80066C14's source
                    // offsets +16…+120 cover entry offsets 32…136; for index 2, S1 = S0 + 1152.
                    c.S1 = c.S0 + c.V0;
                }
            }
        }
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 0x80066E5Cu;
        func_80066C14(c, m);
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 32u;
    }
}
