/*
 * Decodes a variable-length bitstream of 16-bit input halfwords into a buffer of 16-bit output
 * words. It keeps a 32-bit bit window in V0 and a count of consumed bits in V1, and refills the
 * window one halfword at a time. A call with A0 pointing at a stream header starts fresh, and a
 * call with A0 zero reloads registers saved by an earlier call. Decoding pauses at an output
 * limit, saving state and returning 1, or ends at an end marker, padding with 0xFE00 and returning
 * 0. Three further methods either pass a target to Dispatcher.Call or do nothing.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
using static RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled
{
public unsafe static partial class Courier_Crisis_main {
[MethodImpl(MethodImplOptions.NoInlining)]
public unsafe static void DecDCTvlc(CpuContext c, IMemory m)
{
    var ram = (PSMemory)m;
    // A2 and A3 are the bases of the two lookup tables. T0 first addresses the word that caps how
    // many halfwords one call writes.
    c.T0 = unchecked((uint)(int)2149384192);
    c.T0 = c.T0 - 0x2008;
    c.A2 = unchecked((uint)(int)2149384192);
    c.A2 = c.A2 + 0xC50;
    c.A3 = unchecked((uint)(int)2149449728);
    c.A3 = c.A3 + 0xC50;
    // A nonzero A0 parses a header. A zero A0 reloads the nine registers stored at L_801E0EB8, in
    // the same order, and jumps straight into the main loop.
    if (c.A0 != 0) {
        c.T1 = ram.ReadU32(c.T0);
    }
    else {
        c.T1 = ram.ReadU32(c.T0);
        c.T0 = unchecked((uint)(int)2149384192);
        c.T0 = c.T0 - 0x1C94;
        c.A0 = ram.ReadU32(c.T0);
        c.A1 = ram.ReadU32(c.T0 + 4);
        c.V0 = ram.ReadU32(c.T0 + 8);
        c.V1 = ram.ReadU32(c.T0 + 12);
        c.T4 = ram.ReadU32(c.T0 + 16);
        c.T5 = ram.ReadU32(c.T0 + 20);
        c.T7 = ram.ReadU32(c.T0 + 24);
        c.T8 = ram.ReadU32(c.T0 + 28);
        c.T9 = ram.ReadU32(c.T0 + 32);
        // The limit counts halfwords, so it is doubled into bytes. A limit of 0x100 puts T6 at A1
        // + 0x200.
        c.T1 = c.T1 + c.T1;
        c.T6 = c.A1 + c.T1;
        goto L_801E0E54;
    }
    // A new stream clears the predictors T7, T8 and T9. T5 = 0 selects the fixed 10-bit DC path;
    // header halfword 6 of 3 or more sets T5 = 1 for the table-driven path.
    c.T5 = 0;
    c.T7 = 0;
    c.T8 = 0;
    c.T9 = 0;
    c.T1 = c.T1 + c.T1;
    c.T6 = c.A1 + c.T1;
    c.T0 = ram.ReadU16(c.A0);
    c.T1 = ram.ReadU16(c.A0 + 2);
    c.T4 = ram.ReadU16(c.A0 + 4);
    c.T2 = ram.ReadU16(c.A0 + 6);
    c.V0 = ram.ReadU16(c.A0 + 8);
    c.V1 = ram.ReadU16(c.A0 + 10);
    c.T2 = c.T2 - 3;
    if (unchecked((int)(c.T2)) < 0) {
        // Header halfword 4, moved above bit 10, is ORed onto every DC word written.
        c.T4 = c.T4 << 10;
    }
    else {
        c.T4 = c.T4 << 10;
        c.T5 = 1;
    }
    c.A0 = c.A0 + 12;
    // Halfwords 8 and 10 form the first window, first one high, with no bits consumed yet.
    c.V0 = c.V0 << 16;
    c.V0 = c.V0 | c.V1;
    c.V1 = 0;
    // Header halfwords 0 and 2 are copied unchanged as the first two output words.
    ram.WriteU16(c.A1, (ushort)c.T0);
    ram.WriteU16((c.A1 + 2), (ushort)c.T1);
    c.A1 = c.A1 + 2;
// Decodes one DC term, both at the start and after each 0xFE00 word from the main loop.
L_801E0D08:
    Poll(c, m);
    if (c.T5 == 0) {
        c.T0 = c.V0 >> 22;
    }
    else {
        c.T0 = c.V0 >> 22;
        c.At = c.T0 ^ 0x3FF;
        // In table mode, a top ten bits of 0x3FF ends the stream; in fixed mode 0x1FF does.
        if (c.At == 0) {
            c.A1 = c.A1 + 2;
            goto L_801E0EC0;
        }
        c.A1 = c.A1 + 2;
        // T5 of 1 or 2 uses the table at A2-0x400, and 3 to 6 the one at A2-0x800. Each 4-byte
        // entry, picked by the top 8 bits, gives a prefix length T1 and an extra-bit count T2.
        c.At = c.T5 - 3;
        if (unchecked((int)(c.At)) < 0) {
            c.At = c.A2 - 0x400;
        }
        else {
            c.At = c.A2 - 0x400;
            c.At = c.At - 0x400;
        }
        c.T0 = c.V0 >> 24;
        c.T0 = c.T0 << 2;
        c.T0 = c.T0 + c.At;
        c.T1 = ram.ReadU16(c.T0);
        c.T2 = ram.ReadU16(c.T0 + 2);
        c.T0 = 0;
        if (c.T2 == 0) {
            c.V0 = c.V0 << (int)(c.T1 & 31);
        }
        else {
            // A leading 1 in the T2 extra bits keeps them positive, and a leading 0 subtracts
            // 2^T2-1. With T2 = 3, 101 gives 5 and 010 gives 2-7 = -5.
            c.V0 = c.V0 << (int)(c.T1 & 31);
            c.At = 32;
            c.At = c.At - c.T2;
            c.T0 = c.V0 >> (int)(c.At & 31);
            if (unchecked((int)(c.V0)) < 0) {
                c.V0 = c.V0 << (int)(c.T2 & 31);
            }
            else {
                c.V0 = c.V0 << (int)(c.T2 & 31);
                c.T3 = 0xFFFFFFFF;
                c.T3 = c.T3 >> (int)(c.At & 31);
                c.T0 = c.T0 - c.T3;
            }
            c.V1 = c.V1 + c.T2;
        }
        c.V1 = c.V1 + c.T1;
        // Once 16 or more bits are consumed, V1 wraps into 0..15 and the next halfword is shifted
        // left by it into the freed low bits. For example, 13+5 = 18 refills at shift 2.
        c.At = c.V1 & 0x10;
        if (c.At == 0) {
            c.V1 = c.V1 & 15;
        }
        else {
            c.V1 = c.V1 & 15;
            c.T1 = ram.ReadU16(c.A0);
            c.A0 = c.A0 + 2;
            c.T1 = c.T1 << (int)(c.V1 & 31);
            c.V0 = c.V0 | c.T1;
        }
        // The difference goes into a running predictor chosen by T5: 1 uses T7, 2 uses T8, and 3
        // to 6 share T9.
        c.At = c.T5 - 2;
        if (unchecked((int)(c.At)) > 0) {
            c.T1 = c.T9 + c.T0;
        }
        else {
            c.T1 = c.T9 + c.T0;
            if (c.At == 0) {
                c.T1 = c.T8 + c.T0;
            }
            else {
                c.T1 = c.T8 + c.T0;
                c.T1 = c.T7 + c.T0;
                c.T7 = c.T7 + c.T0;
                goto L_801E0DEC;
            }
            c.T8 = c.T8 + c.T0;
            goto L_801E0DEC;
        }
        c.T9 = c.T9 + c.T0;
    L_801E0DEC:
        c.T1 = c.T1 << 2;
        c.T1 = c.T1 & 0x3FF;
        c.T1 = c.T4 | c.T1;
        // T5 cycles 1..6, going back to 1 after 6.
        c.T5 = c.T5 + 1;
        c.At = c.T5 - 7;
        if (c.At != 0) {
            ram.WriteU16(c.A1, (ushort)c.T1);
            goto L_801E0E4C;
        }
        ram.WriteU16(c.A1, (ushort)c.T1);
        c.T5 = c.T5 - 6;
        goto L_801E0E4C;
    }
    c.At = c.T0 ^ 0x1FF;
    if (c.At == 0) {
        c.A1 = c.A1 + 2;
        goto L_801E0EC0;
    }
    c.A1 = c.A1 + 2;
    // Fixed mode consumes the 10 bits just peeked and writes them under T4.
    c.V0 = c.V0 << 10;
    c.V1 = c.V1 + 10;
    c.At = c.V1 & 0x10;
    if (c.At == 0) {
        c.V1 = c.V1 & 15;
    }
    else {
        c.V1 = c.V1 & 15;
        c.T1 = ram.ReadU16(c.A0);
        c.A0 = c.A0 + 2;
        c.T1 = c.T1 << (int)(c.V1 & 31);
        c.V0 = c.V0 | c.T1;
    }
    c.T0 = c.T4 | c.T0;
    ram.WriteU16(c.A1, (ushort)c.T0);
L_801E0E4C:
    c.At = c.A1 - c.T6;
    if (unchecked((int)(c.At)) >= 0) {
        c.A1 = c.A1 + 2;
        goto L_801E0EB8;
    }
    c.A1 = c.A1 + 2;
// The top 13 bits select an 8-byte entry at A2. Its low byte is the code length, its high half is
// an output word, and T3 holds up to two more.
L_801E0E54:
    Poll(c, m);
    c.T0 = c.V0 >> 19;
    c.T0 = c.T0 << 3;
    c.T0 = c.T0 + c.A2;
    c.T1 = ram.ReadU32(c.T0);
    if (c.T1 != 0) {
        c.At = c.T1 & 0xFF;
    }
    else {
        // A zero entry drops 8 bits and indexes A3 with the next 9, giving one output word.
        c.At = c.T1 & 0xFF;
        c.V0 = c.V0 << 8;
        c.V1 = c.V1 + 8;
        c.At = c.V1 & 0x10;
        if (c.At == 0) {
            c.V1 = c.V1 & 15;
        }
        else {
            c.V1 = c.V1 & 15;
            c.T0 = ram.ReadU16(c.A0);
            c.A0 = c.A0 + 2;
            c.T0 = c.T0 << (int)(c.V1 & 31);
            c.V0 = c.V0 | c.T0;
        }
        c.T0 = c.V0 >> 23;
        c.T0 = c.T0 << 2;
        c.T0 = c.T0 + c.A3;
        c.T1 = ram.ReadU32(c.T0);
        c.T3 = 0;
        c.At = c.T1 & 0xFF;
        goto L_801E0EC8;
    }
    c.T3 = ram.ReadU32(c.T0 + 4);
L_801E0EC8:
    c.V0 = c.V0 << (int)(c.At & 31);
    c.V1 = c.V1 + c.At;
    c.At = c.V1 & 0x10;
    if (c.At == 0) {
        c.V1 = c.V1 & 15;
    }
    else {
        c.V1 = c.V1 & 15;
        c.T0 = ram.ReadU16(c.A0);
        c.A0 = c.A0 + 2;
        c.T0 = c.T0 << (int)(c.V1 & 31);
        c.V0 = c.V0 | c.T0;
    }
    // 0x7C1F goes to the escape below. 0xFE00 is written and switches to DC decoding. Other words
    // are written, then the halfwords of a nonzero T3 follow.
    c.T1 = c.T1 >> 16;
    c.At = c.T1 ^ 0x7C1F;
    if (c.At == 0) {
        c.At = c.T1 ^ 0xFE00;
    }
    else {
        c.At = c.T1 ^ 0xFE00;
        if (c.At == 0) {
            ram.WriteU16(c.A1, (ushort)c.T1);
            goto L_801E0D08;
        }
        ram.WriteU16(c.A1, (ushort)c.T1);
        if (c.T3 == 0) {
            c.A1 = c.A1 + 2;
            goto L_801E0E54;
        }
        c.A1 = c.A1 + 2;
        c.T2 = c.T3 & 0xFFFF;
        c.At = c.T2 ^ 0x7C1F;
        if (c.At == 0) {
            c.At = c.T2 ^ 0xFE00;
        }
        else {
            c.At = c.T2 ^ 0xFE00;
            if (c.At == 0) {
                ram.WriteU16(c.A1, (ushort)c.T2);
                goto L_801E0D08;
            }
            ram.WriteU16(c.A1, (ushort)c.T2);
            c.T2 = c.T3 >> 16;
            if (c.T2 == 0) {
                c.A1 = c.A1 + 2;
                goto L_801E0E54;
            }
            c.A1 = c.A1 + 2;
            c.At = c.T2 ^ 0x7C1F;
            if (c.At == 0) {
                c.At = c.T2 ^ 0xFE00;
            }
            else {
                c.At = c.T2 ^ 0xFE00;
                if (c.At == 0) {
                    ram.WriteU16(c.A1, (ushort)c.T2);
                    goto L_801E0D08;
                }
                ram.WriteU16(c.A1, (ushort)c.T2);
                c.A1 = c.A1 + 2;
                goto L_801E0E54;
            }
        }
    }
    // Exactly 16 raw bits are written, so a whole halfword refills the window and V1 stays the
    // same.
    c.T0 = c.V0 >> 16;
    ram.WriteU16(c.A1, (ushort)c.T0);
    c.A1 = c.A1 + 2;
    c.T0 = ram.ReadU16(c.A0);
    c.A0 = c.A0 + 2;
    c.V0 = c.V0 << 16;
    c.T0 = c.T0 << (int)(c.V1 & 31);
    c.V0 = c.V0 | c.T0;
    goto L_801E0E54;
// V0 counts 0x40 down to 0 inclusive, so 0xFE00 is written 65 times. Then bit 0x20000 of c.SR is
// set.
L_801E0EC0:
    c.T0 = 0xFE00;
    c.V0 = 0x40;
L_801E1110:
    Poll(c, m);
    ram.WriteU16(c.A1, (ushort)c.T0);
    c.A1 = c.A1 + 2;
    if (c.V0 == 0) {
        goto L_801E112C;
    }
    c.V0 = c.V0 - 0x1;
    goto L_801E1110;
L_801E112C:
    c.V0 = c.V0 - 0x1;
    c.T1 = c.SR;
    c.At = 0x20000;
    c.T1 = c.T1 | c.At;
    c.SR = c.T1;
    c.V0 = 0;
    return;
// T6 is not saved because resuming recomputes it.
L_801E0EB8:
    c.T0 = unchecked((uint)(int)2149384192);
    c.T0 = c.T0 - 0x1C94;
    ram.WriteU32(c.T0, c.A0);
    ram.WriteU32(c.T0 + 4, c.A1);
    ram.WriteU32(c.T0 + 8, c.V0);
    ram.WriteU32(c.T0 + 12, c.V1);
    ram.WriteU32(c.T0 + 16, c.T4);
    ram.WriteU32(c.T0 + 20, c.T5);
    ram.WriteU32(c.T0 + 24, c.T7);
    ram.WriteU32(c.T0 + 28, c.T8);
    ram.WriteU32(c.T0 + 32, c.T9);
    c.V0 = 1;
}
/// <summary>
/// Passes target 0 to Dispatcher.Call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public unsafe static void func_801CFB1C(CpuContext c, IMemory m)
{
    Dispatcher.Call(c, m, 0);
}
/// <summary>
/// Passes c.At to Dispatcher.Call as the target.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public unsafe static void func_801E0DD0(CpuContext c, IMemory m)
{
    Dispatcher.Call(c, m, c.At);
}
/// <summary>
/// The body is empty.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public unsafe static void func_801E0DD8(CpuContext c, IMemory m)
{
}
}
}
