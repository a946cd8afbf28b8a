/*
 * Builds small command packets in emulated memory for a MIPS-style CpuContext. Each Set* routine
 * takes a packet address in A0, writes into byte 3 how many words it fills after the first, and
 * stores words from offset 4 onward. Most of those words come from the shared encoders
 * func_8008A260, func_8008A2B8, func_8008A384 and func_8008A450, plus func_8008A494. The encoders
 * read shared state at addresses derived from 0x80090000: a mode byte at 0x8008B158 picks between
 * 12-bit and narrower field layouts, and signed 16-bit limits at 0x8008B15C and 0x8008B15E clamp X
 * and Y. SetDrawEnv_game and func_80089FD0 read a larger descriptor from A1, call every encoder in
 * a fixed order and can append a three-word fill packet. Results return in V0, and RA and
 * callee-saved registers are spilled to the stack frame around nested calls.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Reads a pointer from 0x8008B150 and calls, through Dispatcher.Call, the routine whose
    /// address sits 56 bytes into that block. Only bit 31 of that routine's V0 is returned, so the
    /// result is always 0 or 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetODE_game(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        // 0x80090000 - 20144 = 0x8008B150; the word there is used as a base address and
        // dereferenced again below.
        c.V0 = 2148139008u;
        c.V0 = p.ReadU32(c.V0 - 20144u);
        c.SP = c.SP - 24u;
        // The incoming RA must be spilled because RA is loaded with the resume address just before
        // the call. It is reloaded right after the call returns.
        p.WriteU32((c.SP) + 16u, c.RA);
        c.V0 = p.ReadU32((c.V0) + 56u);
        c.RA = 2148047904u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = p.ReadU32((c.SP) + 16u);
        // A logical shift keeps only the sign bit, so a negative result such as 0xFFFFFFFF becomes
        // 1 and any non-negative value becomes 0.
        c.V0 = (c.V0) >> 31;
        c.SP = (c.SP) + 24u;
    }

    /// <summary>
    /// Writes a two-word packet at A0: byte 3 gets 2, word +4 gets func_8008A494's result for the
    /// value passed in A1, and word +8 gets zero. S0 keeps the packet address across the call
    /// because A0 is reused for the argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTexWindow_game(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24u;
        p.WriteU32((c.SP) + 16u, c.S0);
        c.S0 = c.A0;
        c.V0 = 2u;
        c.A0 = c.A1;
        p.WriteU32((c.SP) + 20u, c.RA);
        p.WriteU8((c.S0) + 3u, (byte)(c.V0));
        c.RA = 2148047952u;
        func_8008A494(c, m);
        p.WriteU32((c.S0) + 4u, c.V0);
        p.WriteU32((c.S0) + 8u, 0u);
        c.RA = p.ReadU32((c.SP) + 20u);
        c.S0 = p.ReadU32((c.SP) + 16u);
        c.SP = (c.SP) + 24u;
    }

    /// <summary>
    /// Fills a two-word packet at A0 from a rectangle at A1 made of four 16-bit fields: x, y, width
    /// and height. Word +4 encodes the top-left corner via func_8008A2B8, and word +8 encodes the
    /// inclusive bottom-right corner via func_8008A384.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawArea_game(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 32u;
        p.WriteU32((c.SP) + 20u, c.S1);
        c.S1 = c.A0;
        p.WriteU32((c.SP) + 16u, c.S0);
        c.S0 = c.A1;
        c.V0 = 2u;
        p.WriteU32((c.SP) + 24u, c.RA);
        p.WriteU8((c.S1) + 3u, (byte)(c.V0));
        // Coordinates are sign-extended so the encoder can clamp negative values to zero.
        c.A0 = (uint)(short)p.ReadU16(c.S0);
        c.A1 = (uint)(short)p.ReadU16((c.S0) + 2u);
        c.RA = 2148048028u;
        func_8008A2B8(c, m);
        p.WriteU32((c.S1) + 4u, c.V0);
        c.A0 = p.ReadU16(c.S0);
        c.V0 = p.ReadU16((c.S0) + 4u);
        c.A1 = p.ReadU16((c.S0) + 2u);
        // The inclusive far corner is x + width - 1, so x 0 and width 320 give 319. The shift pair
        // below truncates it to a signed 16-bit value, so x 0 with width 0 yields -1, which the
        // encoder then clamps to 0.
        c.A0 = (c.A0) + (c.V0);
        c.A0 = (c.A0) - 1u;
        c.A0 = (c.A0) << 16;
        c.V0 = p.ReadU16((c.S0) + 6u);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A1 = (c.A1) + (c.V0);
        c.A1 = (c.A1) - 1u;
        c.A1 = (c.A1) << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.RA = 2148048084u;
        func_8008A384(c, m);
        p.WriteU32((c.S1) + 8u, c.V0);
        c.RA = p.ReadU32((c.SP) + 24u);
        c.S1 = p.ReadU32((c.SP) + 20u);
        c.S0 = p.ReadU32((c.SP) + 16u);
        c.SP = (c.SP) + 32u;
    }

    /// <summary>
    /// Two-word packet: word +4 encodes the signed 16-bit x and y read from A1 and A1+2 through
    /// func_8008A450, and word +8 is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawOffset_game(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24u;
        p.WriteU32((c.SP) + 16u, c.S0);
        c.S0 = c.A0;
        c.V0 = 2u;
        p.WriteU32((c.SP) + 20u, c.RA);
        p.WriteU8((c.S0) + 3u, (byte)(c.V0));
        c.A0 = (uint)(short)p.ReadU16(c.A1);
        c.A1 = (uint)(short)p.ReadU16((c.A1) + 2u);
        c.RA = 2148048152u;
        func_8008A450(c, m);
        p.WriteU32((c.S0) + 4u, c.V0);
        p.WriteU32((c.S0) + 8u, 0u);
        c.RA = p.ReadU32((c.SP) + 20u);
        c.S0 = p.ReadU32((c.SP) + 16u);
        c.SP = (c.SP) + 24u;
    }

    /// <summary>
    /// Leaf routine with no stack frame. Word +4 is 0xE6000000 (3858759680), with bit 1 set when A1
    /// is nonzero and bit 0 set when A2 is nonzero; A1=1, A2=0 gives 0xE6000002. Word +8 is zeroed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPriority_game(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.V0 = 2u;
        p.WriteU8((c.A0) + 3u, (byte)(c.V0));
        if (c.A1 == 0u) {
            c.V0 = 3858759680u;
        } else {
            c.V0 = 3858759680u;
            c.V0 = c.V0 | 2u;
        }
        if (c.A2 != 0u) {
            c.V0 = c.V0 | 1u;
        }
        p.WriteU32((c.A0) + 4u, c.V0);
        p.WriteU32((c.A0) + 8u, 0u);
    }

    /// <summary>
    /// Takes five arguments: the packet in A0, three values in A1 to A3 forwarded to func_8008A260
    /// with A3 cut to its low 16 bits, and a fifth from the caller's stack. The fifth goes through
    /// func_8008A494 into word +8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawMode_game(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 32u;
        p.WriteU32((c.SP) + 16u, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A1;
        c.V0 = 2u;
        c.A1 = c.A2;
        p.WriteU32((c.SP) + 20u, c.S1);
        // The fifth argument sits at the caller's SP+16, which is SP+48 after this 32-byte frame.
        c.S1 = p.ReadU32((c.SP) + 48u);
        c.A2 = (c.A3) & (65535u);
        p.WriteU32((c.SP) + 24u, c.RA);
        p.WriteU8((c.S0) + 3u, (byte)(c.V0));
        c.RA = 2148048272u;
        func_8008A260(c, m);
        p.WriteU32((c.S0) + 4u, c.V0);
        c.A0 = c.S1;
        c.RA = 2148048284u;
        func_8008A494(c, m);
        p.WriteU32((c.S0) + 8u, c.V0);
        c.RA = p.ReadU32((c.SP) + 24u);
        c.S1 = p.ReadU32((c.SP) + 20u);
        c.S0 = p.ReadU32((c.SP) + 16u);
        c.SP = (c.SP) + 32u;
    }

    /// <summary>
    /// Turns the descriptor at A1 into a packet at A0 with six words, or nine when the byte at
    /// descriptor +24 is nonzero. The clip rectangle is at +0..+6 and the offset at +8 and +10. A
    /// block at +12 goes to func_8008A494 by address, and the value at +20 and bytes at +22 and +23
    /// go to func_8008A260. The flag is at +24, and fill bytes are at +25..+27. A3 holds the next
    /// free word index, starting at 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawEnv_game(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 64u;
        p.WriteU32((c.SP) + 48u, c.S0);
        c.S0 = c.A1;
        p.WriteU32((c.SP) + 52u, c.S1);
        c.S1 = c.A0;
        p.WriteU32((c.SP) + 56u, c.RA);
        c.A0 = (uint)(short)p.ReadU16(c.S0);
        c.A1 = (uint)(short)p.ReadU16((c.S0) + 2u);
        c.RA = 2148048352u;
        func_8008A2B8(c, m);
        p.WriteU32((c.S1) + 4u, c.V0);
        c.A0 = p.ReadU16((c.S0) + 4u);
        c.V0 = p.ReadU16(c.S0);
        c.A1 = p.ReadU16((c.S0) + 2u);
        c.A0 = (c.A0) + (c.V0);
        c.A0 = (c.A0) - 1u;
        c.A0 = (c.A0) << 16;
        c.V0 = p.ReadU16((c.S0) + 6u);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A1 = (c.A1) + (c.V0);
        c.A1 = (c.A1) - 1u;
        c.A1 = (c.A1) << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.RA = 2148048408u;
        func_8008A384(c, m);
        p.WriteU32((c.S1) + 8u, c.V0);
        c.A0 = (uint)(short)p.ReadU16((c.S0) + 8u);
        c.A1 = (uint)(short)p.ReadU16((c.S0) + 10u);
        c.RA = 2148048428u;
        func_8008A450(c, m);
        p.WriteU32((c.S1) + 12u, c.V0);
        c.A0 = p.ReadU8((c.S0) + 23u);
        c.A1 = p.ReadU8((c.S0) + 22u);
        c.A2 = p.ReadU16((c.S0) + 20u);
        c.RA = 2148048452u;
        func_8008A260(c, m);
        c.A0 = (c.S0) + 12u;
        p.WriteU32((c.S1) + 16u, c.V0);
        c.RA = 2148048464u;
        func_8008A494(c, m);
        p.WriteU32((c.S1) + 20u, c.V0);
        // Word +24 is the constant 0xE6000000, the same value SetPriority_game builds when both of
        // its flags are zero.
        c.V0 = 3858759680u;
        p.WriteU32((c.S1) + 24u, c.V0);
        c.V0 = p.ReadU8((c.S0) + 24u);
        // A zero flag byte emits no fill words, so A3 stays 7 and the count written at the end is
        // 6.
        if (c.V0 == 0u) {
            c.A3 = 7u;
        } else {
            // The clip rectangle is copied to stack scratch at SP+16..SP+22 so width and height
            // can be clamped without changing the descriptor.
            c.A3 = 7u;
            c.V0 = p.ReadU16(c.S0);
            p.WriteU16((c.SP) + 16u, (ushort)(c.V0));
            c.V0 = p.ReadU16((c.S0) + 2u);
            p.WriteU16((c.SP) + 18u, (ushort)(c.V0));
            c.A0 = p.ReadU16((c.S0) + 4u);
            p.WriteU16((c.SP) + 20u, (ushort)(c.A0));
            c.V0 = p.ReadU16((c.S0) + 6u);
            p.WriteU16((c.SP) + 22u, (ushort)(c.V0));
            c.V0 = (c.A0) << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            // Width clamp: a negative value becomes 0, and a value above the limit at 0x8008B15C
            // minus one becomes that maximum, so limit 1024 and width 2000 give 1023. Otherwise
            // the raw field is kept.
            if ((int)c.A1 < 0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.V0 = 2148139008u;
                c.V0 = (uint)(short)p.ReadU16((c.V0) - 20132u);
                c.V1 = c.V0;
                c.V0 = (c.V0) - 1u;
                c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = (c.V1) - 1u;
                } else {
                    c.V0 = (c.V1) - 1u;
                    c.V0 = c.A0;
                }
            }
            c.A1 = (uint)(short)p.ReadU16((c.SP) + 22u);
            p.WriteU16((c.SP) + 20u, (ushort)(c.V0));
            // Same clamp for height, against the limit at 0x8008B15E.
            if ((int)c.A1 < 0) {
                c.A0 = c.A1;
                c.V0 = 0u;
            } else {
                c.A0 = c.A1;
                c.V0 = 2148139008u;
                c.V0 = (uint)(short)p.ReadU16((c.V0) - 20130u);
                c.V1 = c.V0;
                c.V0 = (c.V0) - 1u;
                c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = (c.V1) - 1u;
                } else {
                    c.V0 = (c.V1) - 1u;
                    c.V0 = c.A0;
                }
            }
            // The fill uses word indexes 7, 8 and 9 (offsets 28, 32 and 36), and A3 ends at 10, so
            // the final count is 9.
            c.A2 = (c.A3) << 2;
            c.A3 = (c.A3) + 1u;
            c.A1 = (c.A3) << 2;
            c.A3 = (c.A3) + 1u;
            p.WriteU16((c.SP) + 22u, (ushort)(c.V0));
            c.V0 = p.ReadU16((c.SP) + 16u);
            c.V1 = p.ReadU16((c.S0) + 8u);
            c.A2 = (c.A2) + (c.S1);
            // The stored corner is made relative to the descriptor offset at +8 and +10 and
            // truncated to 16 bits, so x 100 with offset 40 gives 60.
            c.V0 = (c.V0) - (c.V1);
            p.WriteU16((c.SP) + 16u, (ushort)(c.V0));
            c.V0 = p.ReadU16((c.SP) + 18u);
            c.V1 = p.ReadU16((c.S0) + 10u);
            c.A0 = 1610612736u;
            c.V0 = (c.V0) - (c.V1);
            p.WriteU16((c.SP) + 18u, (ushort)(c.V0));
            c.V0 = p.ReadU8((c.S0) + 27u);
            c.V1 = p.ReadU8((c.S0) + 26u);
            // The header word is 0x60000000 with byte +27 in bits 16-23, byte +26 in bits 8-15 and
            // byte +25 in bits 0-7.
            c.V0 = (c.V0) << 16;
            c.V1 = (c.V1) << 8;
            c.V1 = (c.V1) | (c.A0);
            c.A0 = p.ReadU8((c.S0) + 25u);
            c.V0 = (c.V0) | (c.V1);
            c.V0 = (c.V0) | (c.A0);
            p.WriteU32((c.A2) + 0u, c.V0);
            // Reading the two adjacent 16-bit stack fields as one 32-bit word copies x and y into
            // the packet together; width and height follow the same way.
            c.V0 = p.ReadU32((c.SP) + 16u);
            c.A1 = (c.A1) + (c.S1);
            p.WriteU32((c.A1) + 0u, c.V0);
            c.V0 = (c.A3) << 2;
            c.V1 = p.ReadU32((c.SP) + 20u);
            c.V0 = (c.V0) + (c.S1);
            p.WriteU32((c.V0) + 0u, c.V1);
            // Adding the offset back changes only the stack copy, because the packet words were
            // already written.
            c.V0 = p.ReadU16((c.SP) + 16u);
            c.V1 = p.ReadU16((c.S0) + 8u);
            c.V0 = (c.V0) + (c.V1);
            p.WriteU16((c.SP) + 16u, (ushort)(c.V0));
            c.V0 = p.ReadU16((c.SP) + 18u);
            c.V1 = p.ReadU16((c.S0) + 10u);
            c.A3 = (c.A3) + 1u;
            c.V0 = (c.V0) + (c.V1);
            p.WriteU16((c.SP) + 18u, (ushort)(c.V0));
        }
        // The count byte at packet +3 is the next free index minus one: 7-1=6 without a fill,
        // 10-1=9 with one.
        c.V0 = (c.A3) - 1u;
        p.WriteU8((c.S1) + 3u, (byte)(c.V0));
        c.RA = p.ReadU32((c.SP) + 56u);
        c.S1 = p.ReadU32((c.SP) + 52u);
        c.S0 = p.ReadU32((c.SP) + 48u);
        c.SP = (c.SP) + 64u;
    }

    /// <summary>
    /// Same descriptor-to-packet conversion as SetDrawEnv_game, with the word index kept in T0. It
    /// differs only in how the fill is emitted when byte +24 is nonzero. If the clip x and the
    /// clamped width are both multiples of 64, three words headed by 0x02000000 carry the absolute
    /// corner and size. Otherwise it writes the same offset-relative 0x60000000 words as
    /// SetDrawEnv_game.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80089FD0(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 64u;
        p.WriteU32((c.SP) + 48u, c.S0);
        c.S0 = c.A1;
        p.WriteU32((c.SP) + 52u, c.S1);
        c.S1 = c.A0;
        p.WriteU32((c.SP) + 56u, c.RA);
        c.A0 = (uint)(short)p.ReadU16(c.S0);
        c.A1 = (uint)(short)p.ReadU16((c.S0) + 2u);
        c.RA = 2148048888u;
        func_8008A2B8(c, m);
        p.WriteU32((c.S1) + 4u, c.V0);
        c.A0 = p.ReadU16((c.S0) + 4u);
        c.V0 = p.ReadU16(c.S0);
        c.A1 = p.ReadU16((c.S0) + 2u);
        c.A0 = (c.A0) + (c.V0);
        c.A0 = (c.A0) - 1u;
        c.A0 = (c.A0) << 16;
        c.V0 = p.ReadU16((c.S0) + 6u);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A1 = (c.A1) + (c.V0);
        c.A1 = (c.A1) - 1u;
        c.A1 = (c.A1) << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.RA = 2148048944u;
        func_8008A384(c, m);
        p.WriteU32((c.S1) + 8u, c.V0);
        c.A0 = (uint)(short)p.ReadU16((c.S0) + 8u);
        c.A1 = (uint)(short)p.ReadU16((c.S0) + 10u);
        c.RA = 2148048964u;
        func_8008A450(c, m);
        p.WriteU32((c.S1) + 12u, c.V0);
        c.A0 = p.ReadU8((c.S0) + 23u);
        c.A1 = p.ReadU8((c.S0) + 22u);
        c.A2 = p.ReadU16((c.S0) + 20u);
        c.RA = 2148048988u;
        func_8008A260(c, m);
        c.A0 = (c.S0) + 12u;
        p.WriteU32((c.S1) + 16u, c.V0);
        c.RA = 2148049000u;
        func_8008A494(c, m);
        p.WriteU32((c.S1) + 20u, c.V0);
        c.V0 = 3858759680u;
        p.WriteU32((c.S1) + 24u, c.V0);
        c.V0 = p.ReadU8((c.S0) + 24u);
        if (c.V0 == 0u) {
            c.T0 = 7u;
        } else {
            c.T0 = 7u;
            c.V0 = p.ReadU16(c.S0);
            p.WriteU16((c.SP) + 16u, (ushort)(c.V0));
            c.V0 = p.ReadU16((c.S0) + 2u);
            p.WriteU16((c.SP) + 18u, (ushort)(c.V0));
            c.A0 = p.ReadU16((c.S0) + 4u);
            p.WriteU16((c.SP) + 20u, (ushort)(c.A0));
            c.V0 = p.ReadU16((c.S0) + 6u);
            p.WriteU16((c.SP) + 22u, (ushort)(c.V0));
            c.V0 = (c.A0) << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            if ((int)c.A1 < 0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.V0 = 2148139008u;
                c.V0 = (uint)(short)p.ReadU16((c.V0) - 20132u);
                c.V1 = c.V0;
                c.V0 = (c.V0) - 1u;
                c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = (c.V1) - 1u;
                } else {
                    c.V0 = (c.V1) - 1u;
                    c.V0 = c.A0;
                }
            }
            c.A1 = (uint)(short)p.ReadU16((c.SP) + 22u);
            p.WriteU16((c.SP) + 20u, (ushort)(c.V0));
            if ((int)c.A1 < 0) {
                c.A0 = c.A1;
                c.V0 = 0u;
            } else {
                c.A0 = c.A1;
                c.V0 = 2148139008u;
                c.V0 = (uint)(short)p.ReadU16((c.V0) - 20130u);
                c.V1 = c.V0;
                c.V0 = (c.V0) - 1u;
                c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = (c.V1) - 1u;
                } else {
                    c.V0 = (c.V1) - 1u;
                    c.V0 = c.A0;
                }
            }
            c.V1 = p.ReadU16((c.SP) + 16u);
            p.WriteU16((c.SP) + 22u, (ushort)(c.V0));
            // If x & 63 is nonzero, the offset-relative path is chosen at once; the clamped width
            // is checked only when x is aligned. For example, x 0 with width 320 (5*64) takes the
            // 0x02000000 path, while width 300 does not.
            c.V0 = (c.V1) & (63u);
            if (c.V0 != 0u) {
                c.A2 = (c.T0) << 2;
            } else {
                c.A2 = (c.T0) << 2;
                c.V0 = p.ReadU16((c.SP) + 20u);
                c.V0 = (c.V0) & (63u);
                // A1 is preset to offset 28 for the aligned path, which writes its header through
                // A1.
                c.A1 = (c.T0) << 2;
            }
            if (c.V0 != 0u) {
                c.T0 = (c.T0) + 1u;
                c.A1 = (c.T0) << 2;
                c.T0 = (c.T0) + 1u;
                c.V0 = p.ReadU16((c.S0) + 8u);
                c.A2 = (c.A2) + (c.S1);
                c.V0 = (c.V1) - (c.V0);
                p.WriteU16((c.SP) + 16u, (ushort)(c.V0));
                c.V0 = p.ReadU16((c.SP) + 18u);
                c.V1 = p.ReadU16((c.S0) + 10u);
                c.A0 = 1610612736u;
                c.V0 = (c.V0) - (c.V1);
                p.WriteU16((c.SP) + 18u, (ushort)(c.V0));
                c.V0 = p.ReadU8((c.S0) + 27u);
                c.V1 = p.ReadU8((c.S0) + 26u);
                c.V0 = (c.V0) << 16;
                c.V1 = (c.V1) << 8;
                c.V1 = (c.V1) | (c.A0);
                c.A0 = p.ReadU8((c.S0) + 25u);
                c.V0 = (c.V0) | (c.V1);
                c.V0 = (c.V0) | (c.A0);
                p.WriteU32((c.A2) + 0u, c.V0);
                c.V0 = p.ReadU32((c.SP) + 16u);
                c.A1 = (c.A1) + (c.S1);
                p.WriteU32((c.A1) + 0u, c.V0);
                c.V0 = (c.T0) << 2;
                c.V1 = p.ReadU32((c.SP) + 20u);
                c.V0 = (c.V0) + (c.S1);
                p.WriteU32((c.V0) + 0u, c.V1);
                c.V0 = p.ReadU16((c.SP) + 16u);
                c.V1 = p.ReadU16((c.S0) + 8u);
                c.V0 = (c.V0) + (c.V1);
                p.WriteU16((c.SP) + 16u, (ushort)(c.V0));
                c.V0 = p.ReadU16((c.SP) + 18u);
                c.V1 = p.ReadU16((c.S0) + 10u);
                c.T0 = (c.T0) + 1u;
                c.V0 = (c.V0) + (c.V1);
                p.WriteU16((c.SP) + 18u, (ushort)(c.V0));
            } else {
                // Aligned path: the header goes at offset 28, the corner at 32 and the size at 36,
                // and T0 ends at 10 so the count is again 9. The corner here is not shifted by the
                // descriptor offset.
                c.T0 = (c.T0) + 1u;
                c.A2 = (c.T0) << 2;
                c.T0 = (c.T0) + 1u;
                c.A3 = (c.T0) << 2;
                c.T0 = (c.T0) + 1u;
                c.A1 = (c.A1) + (c.S1);
                // 33554432 is 0x02000000; the same three colour bytes are merged below it as in
                // the other path.
                c.A0 = 33554432u;
                c.V0 = p.ReadU8((c.S0) + 27u);
                c.V1 = p.ReadU8((c.S0) + 26u);
                c.V0 = (c.V0) << 16;
                c.V1 = (c.V1) << 8;
                c.V1 = (c.V1) | (c.A0);
                c.A0 = p.ReadU8((c.S0) + 25u);
                c.V0 = (c.V0) | (c.V1);
                c.V0 = (c.V0) | (c.A0);
                p.WriteU32((c.A1) + 0u, c.V0);
                c.V0 = p.ReadU32((c.SP) + 16u);
                c.A2 = (c.A2) + (c.S1);
                p.WriteU32((c.A2) + 0u, c.V0);
                c.V0 = p.ReadU32((c.SP) + 20u);
                c.A3 = (c.A3) + (c.S1);
                p.WriteU32((c.A3) + 0u, c.V0);
            }
        }
        c.V0 = (c.T0) - 1u;
        p.WriteU8((c.S1) + 3u, (byte)(c.V0));
        c.RA = p.ReadU32((c.SP) + 56u);
        c.S1 = p.ReadU32((c.SP) + 52u);
        c.S0 = p.ReadU32((c.SP) + 48u);
        c.SP = (c.SP) + 64u;
    }

    /// <summary>
    /// Builds a word with top byte 0xE1 from a flag in A0, a flag in A1 and a bit field in A2. When
    /// the mode byte at 0x8008B158 is 1 or 2, A2 is masked with 0x27FF, A0 sets 0x1000 and A1 sets
    /// 0x800. For any other mode, A2 is masked with 0x9FF, A0 sets 0x400 and A1 sets 0x200.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A260(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.V0 = 2148139008u;
        c.V0 = p.ReadU8((c.V0) - 20136u);
        c.V0 = (c.V0) - 1u;
        // The unsigned test (mode - 1) < 2 accepts only 1 and 2; mode 0 wraps to 0xFFFFFFFF and
        // fails.
        c.V0 = (c.V0 < 2u) ? 1u : 0u;
        if (c.V0 != 0u) {
            if (c.A1 == 0u) {
                c.V1 = 3774873600u;
            } else {
                c.V1 = 3774873600u;
                c.V1 = c.V1 | 2048u;
            }
            if (c.A0 == 0u) {
                c.V0 = (c.A2) & (10239u);
            } else {
                c.V0 = (c.A2) & (10239u);
                c.V0 = c.V0 | 4096u;
            }
        } else {
            if (c.A1 == 0u) {
                c.V1 = 3774873600u;
            } else {
                c.V1 = 3774873600u;
                c.V1 = c.V1 | 512u;
            }
            if (c.A0 == 0u) {
                c.V0 = (c.A2) & (2559u);
            } else {
                c.V0 = (c.A2) & (2559u);
                c.V0 = c.V0 | 1024u;
            }
        }
        // Example in the second layout: A0=1, A1=0, A2=0x1F gives 0xE1000000 | 0x41F = 0xE100041F.
        c.V0 = (c.V1) | (c.V0);
    }

    /// <summary>
    /// Encodes a clamped x, y pair into a word with top byte 0xE3. Each coordinate is tested as a
    /// signed 16-bit value: a negative value becomes 0, and a value past the limit at 0x8008B15C
    /// (x) or 0x8008B15E (y) becomes that limit minus one. In-range values pass through as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A2B8(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.A3 = c.A0;
        c.A0 = (c.A0) << 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        if ((int)c.A0 < 0) {
            c.SP = c.SP - 16u;
            c.V0 = 0u;
        } else {
            c.SP = c.SP - 16u;
            c.V0 = 2148139008u;
            c.V0 = (uint)(short)p.ReadU16((c.V0) - 20132u);
            c.A2 = c.V0;
            c.V0 = (c.V0) - 1u;
            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
            if (c.V0 != 0u) {
                // Over the limit, x is clamped to the largest index, so limit 640 and x 700 give
                // 639.
                c.V0 = (c.A2) - 1u;
            } else {
                c.V0 = (c.A2) - 1u;
                c.V0 = c.A3;
            }
        }
        c.A3 = c.V0;
        c.V0 = (c.A1) << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        if ((int)c.A2 >= 0) {
            c.V0 = 2148139008u;
            c.V0 = (uint)(short)p.ReadU16((c.V0) - 20130u);
            c.A0 = c.V0;
            c.V0 = (c.V0) - 1u;
            c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.A1 = (c.A0) - 1u;
            }
        } else {
            c.A1 = 0u;
        }
        c.V0 = 2148139008u;
        c.V0 = p.ReadU8((c.V0) - 20136u);
        c.V0 = (c.V0) - 1u;
        c.V0 = (c.V0 < 2u) ? 1u : 0u;
        if (c.V0 != 0u) {
            // Modes 1 and 2 pack 12-bit fields with y at bit 12. Other modes pack 10-bit fields
            // with y at bit 10, so x 319 and y 239 give 0xE3000000 | 239<<10 | 319 = 0xE303BD3F.
            c.V1 = (c.A1) & (4095u);
            c.V1 = (c.V1) << 12;
            c.V0 = (c.A3) & (4095u);
        } else {
            c.V1 = (c.A1) & (4095u);
            c.V1 = (c.A1) & (1023u);
            c.V1 = (c.V1) << 10;
            c.V0 = (c.A3) & (1023u);
        }
        c.A0 = 3808428032u;
        c.V0 = (c.V0) | (c.A0);
        c.V0 = (c.V1) | (c.V0);
        c.SP = (c.SP) + 16u;
    }

    /// <summary>
    /// Same clamping and packing as func_8008A2B8, but with top byte 0xE4 (3825205248 =
    /// 0xE4000000). SetDrawArea_game and both descriptor routines pass it the inclusive far corner.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A384(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.A3 = c.A0;
        c.A0 = (c.A0) << 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        if ((int)c.A0 < 0) {
            c.SP = c.SP - 16u;
            c.V0 = 0u;
        } else {
            c.SP = c.SP - 16u;
            c.V0 = 2148139008u;
            c.V0 = (uint)(short)p.ReadU16((c.V0) - 20132u);
            c.A2 = c.V0;
            c.V0 = (c.V0) - 1u;
            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = (c.A2) - 1u;
            } else {
                c.V0 = (c.A2) - 1u;
                c.V0 = c.A3;
            }
        }
        c.A3 = c.V0;
        c.V0 = (c.A1) << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        if ((int)c.A2 >= 0) {
            c.V0 = 2148139008u;
            c.V0 = (uint)(short)p.ReadU16((c.V0) - 20130u);
            c.A0 = c.V0;
            c.V0 = (c.V0) - 1u;
            c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.A1 = (c.A0) - 1u;
            }
        } else {
            c.A1 = 0u;
        }
        c.V0 = 2148139008u;
        c.V0 = p.ReadU8((c.V0) - 20136u);
        c.V0 = (c.V0) - 1u;
        c.V0 = (c.V0 < 2u) ? 1u : 0u;
        // Example in the 10-bit layout: corner 319, 239 gives 0xE403BD3F.
        if (c.V0 != 0u) {
            c.V1 = (c.A1) & (4095u);
            c.V1 = (c.V1) << 12;
            c.V0 = (c.A3) & (4095u);
        } else {
            c.V1 = (c.A1) & (4095u);
            c.V1 = (c.A1) & (1023u);
            c.V1 = (c.V1) << 10;
            c.V0 = (c.A3) & (1023u);
        }
        c.A0 = 3825205248u;
        c.V0 = (c.V0) | (c.A0);
        c.V0 = (c.V1) | (c.V0);
        c.SP = (c.SP) + 16u;
    }

    /// <summary>
    /// Packs x and y into a word with top byte 0xE5 (3841982464) with no clamping, so negative
    /// values keep their two's-complement low bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A450(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.V0 = 2148139008u;
        c.V0 = p.ReadU8((c.V0) - 20136u);
        c.V0 = (c.V0) - 1u;
        c.V0 = (c.V0 < 2u) ? 1u : 0u;
        // Modes 1 and 2 use 12-bit fields with y shifted by 12. Other modes use 11-bit fields with
        // y shifted by 11, so x -1 and y 2 give 0x7FF | 2<<11 = 0xE50017FF.
        if (c.V0 != 0u) {
            c.V1 = (c.A1) & (4095u);
            c.V1 = (c.V1) << 12;
            c.V0 = (c.A0) & (4095u);
        } else {
            c.V1 = (c.A1) & (4095u);
            c.V1 = (c.A1) & (2047u);
            c.V1 = (c.V1) << 11;
            c.V0 = (c.A0) & (2047u);
        }
        c.A0 = 3841982464u;
        c.V0 = (c.V0) | (c.A0);
        c.V0 = (c.V1) | (c.V0);
    }
}
