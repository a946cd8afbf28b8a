/*
 * Runs per-object timers whose state sits in a block passed in A2, using the word at 0x800A13DC as
 * the current tick. A timed routine proceeds once the tick reaches the block's deadline at offset
 * 0x14, or when the deadline lies more than 0x10000 ticks ahead, which resyncs it. func_8006E674
 * fills a block's flags (0x10), accumulator (0x18), deadline and the words at 0x28, 0x2C and 0x30.
 * func_8006E578 toggles flag bit 0 and stamps the object linked at A0+0x2C, while func_8006E6D4
 * moves the accumulator and passes a scaled step to func_8006E0C8. func_8006E8EC fills one
 * 0xB0-byte record of a global table.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
public static partial class Courier_Crisis_game {

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006E578(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V1 = 0x800A0000u;
    c.V1 = a.ReadU32(c.V1 + 0x13dc);
    c.V0 = a.ReadU32(c.A2 + 0x14);
    c.V1 = c.V1 - c.V0;
    // A difference below -0x10000 resets the deadline to now and carries on; any smaller negative
    // gap returns early.
    if ((int)c.V1 >= 0) {
        c.A3 = c.A0;
    } else {
        c.A3 = c.A0;
        c.V0 = ~0xffffu;
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0) return;
        c.V0 = 0x800A0000u;
        c.V0 = a.ReadU32(c.V0 + 0x13dc);
        a.WriteU32(c.A2 + 0x14, c.V0);
    }
    c.A1 = a.ReadU32(c.A2 + 0x10);
    c.V0 = c.A1 & 0x1;
    // Bit 0 alternates phases. A set bit is cleared with the next deadline at now plus the word at
    // 0x18, and a clear bit is set with now plus an eighth of it, so 0x18 = 80 gives 10 ticks set
    // and 80 clear.
    if (c.V0 == 0) {
        c.V1 = ~0x1u;
    } else {
        c.V1 = ~0x1u;
        c.V0 = 0x800A0000u;
        c.V0 = a.ReadU32(c.V0 + 0x13dc);
        c.A0 = a.ReadU32(c.A2 + 0x18);
        c.V1 = c.A1 & c.V1;
        a.WriteU32(c.A2 + 0x10, c.V1);
        c.V0 = c.V0 + c.A0;
        a.WriteU32(c.A2 + 0x14, c.V0);
        // A zero link changes only the timer. Otherwise halfword 0x22 records the phase (0 here, 1
        // below), and 0x30, 0x28, 0x0B and 0x0A are reset, the last from the word at 0x800A1878.
        c.A0 = a.ReadU32(c.A3 + 0x2c);
        if (c.A0 == 0) {
            c.V0 = 0x600;
            return;
        }
        c.V0 = 0x600;
        c.V1 = 0x800A0000u;
        c.V1 = a.ReadU32(c.V1 + 0x1878);
        a.WriteU16(c.A0 + 0x22, 0x0);
        a.WriteU8(c.A0 + 0xb, 0x0);
        a.WriteU16(c.A0 + 0x30, (ushort)c.V0);
        a.WriteU32(c.A0 + 0x28, 0x0);
        a.WriteU8(c.A0 + 0xa, (byte)c.V1);
        return;
    }
    c.V1 = a.ReadU32(c.A2 + 0x18);
    c.V0 = c.A1 | 0x1;
    if ((int)c.V1 >= 0) {
        a.WriteU32(c.A2 + 0x10, c.V0);
    } else {
        a.WriteU32(c.A2 + 0x10, c.V0);
        // Adding 7 before the shift rounds the divide toward zero: -9 gives (-2)>>3 = -1, not -2.
        c.V1 = c.V1 + 0x7;
    }
    c.V0 = 0x800A0000u;
    c.V0 = a.ReadU32(c.V0 + 0x13dc);
    c.V1 = (uint)((int)c.V1 >> 3);
    c.V0 = c.V0 + c.V1;
    a.WriteU32(c.A2 + 0x14, c.V0);
    c.A0 = a.ReadU32(c.A3 + 0x2c);
    if (c.A0 == 0) {
        c.V1 = 0x1;
        return;
    }
    c.V1 = 0x1;
    c.V0 = 0x800A0000u;
    c.V0 = a.ReadU32(c.V0 + 0x1878);
    a.WriteU16(c.A0 + 0x22, (ushort)c.V1);
    c.V1 = 0x600;
    a.WriteU8(c.A0 + 0xb, 0x0);
    a.WriteU16(c.A0 + 0x30, (ushort)c.V1);
    a.WriteU32(c.A0 + 0x28, 0x0);
    a.WriteU8(c.A0 + 0xa, (byte)c.V0);
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006E674(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // Clearing the flags and setting the deadline to now lets the first timed call proceed at
    // once.
    if (c.A2 == 0) return;
    c.V0 = 0x800A0000u;
    c.V0 = a.ReadU32(c.V0 + 0x13dc);
    a.WriteU32(c.A2 + 0x10, 0u);
    a.WriteU32(c.A2 + 0x18, 0u);
    a.WriteU32(c.A2 + 0x14, c.V0);
    // A zero in either of the first two source halfwords becomes 0x100 or 0x168; the third is
    // copied as is.
    c.V0 = (uint)(short)a.ReadU16(c.A3);
    if (c.V0 == 0) {
        c.V0 = 0x100;
    }
    a.WriteU32(c.A2 + 0x28, c.V0);
    c.V0 = (uint)(short)a.ReadU16(c.A3 + 0x2);
    if (c.V0 == 0) {
        c.V0 = 0x168;
    }
    a.WriteU32(c.A2 + 0x2c, c.V0);
    c.V0 = (uint)(short)a.ReadU16(c.A3 + 0x4);
    a.WriteU32(c.A2 + 0x30, c.V0);
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006E6D4(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V1 = 0x800A0000u;
    c.V1 = a.ReadU32(c.V1 + 0x13dc);
    c.SP = c.SP - 0x28;
    a.WriteU32(c.SP + 0x18, c.S0);
    c.S0 = c.A2;
    a.WriteU32(c.SP + 0x24, c.RA);
    a.WriteU32(c.SP + 0x20, c.S2);
    a.WriteU32(c.SP + 0x1c, c.S1);
    c.V0 = a.ReadU32(c.S0 + 0x14);
    c.S2 = c.A0;
    c.V1 = c.V1 - c.V0;
    if ((int)c.V1 >= 0) {
        c.S1 = c.A1;
    } else {
        c.S1 = c.A1;
        c.V0 = ~0xffffu;
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0) goto L3;
    }
    c.V0 = 0x800A0000u;
    c.V0 = a.ReadU32(c.V0 + 0x13dc);
    a.WriteU32(c.S0 + 0x14, c.V0);
    c.A0 = (uint)(short)a.ReadU16(c.S2 + 0x4);
    c.A1 = (uint)(short)a.ReadU16(c.S2 + 0x8);
    c.A2 = 0x800C0000u;
    c.A2 = (uint)(short)a.ReadU16(c.A2 - 0x78a);
    c.A3 = 0x800C0000u;
    c.A3 = (uint)(short)a.ReadU16(c.A3 - 0x782);
    c.RA = 0x8006E748;
    // Gets the signed halfwords at A0+4 and A0+8 and the globals at 0x800BF876 and 0x800BF87E; its
    // result, kept in A0, picks the branch below.
    func_80013BAC(c, m);
    c.V1 = a.ReadU32(c.S0 + 0x10);
    c.V1 = c.V1 & 0x1;
    // With bit 0 clear, a result below the threshold at 0x2C steps forward. Otherwise a
    // non-negative threshold stops, and a negative one steps forward only if byte
    // (-threshold)&0xFF of the table at 0x800E8E08 is nonzero.
    if (c.V1 != 0) {
        c.A0 = c.V0;
    } else {
        c.A0 = c.V0;
        c.V1 = a.ReadU32(c.S0 + 0x2c);
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            if ((int)c.V1 >= 0) {
                c.V0 = 0 - c.V1;
                goto L0;
            }
            c.V0 = 0 - c.V1;
            c.V0 = c.V0 & 0xff;
            c.At = 0x800F0000u;
            c.At = c.At + c.V0;
            c.V0 = a.ReadU8(c.At - 0x71f8);
            if (c.V0 == 0) goto L0;
        }
        // The accumulator drops by the 0x28 word times the word at 0x800A1954; below -0x4000, bit
        // 0 is set. Example: 0x100 times 2 from 0 gives -0x200.
        c.A2 = a.ReadU32(c.S0 + 0x28);
        c.V0 = 0x800A0000u;
        c.V0 = a.ReadU32(c.V0 + 0x1954);
        long forward = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)forward;
        c.HI = (uint)(forward >> 32);
        c.V0 = a.ReadU32(c.S0 + 0x18);
        c.T0 = c.LO;
        c.V0 = c.V0 - c.T0;
        a.WriteU32(c.S0 + 0x18, c.V0);
        c.V0 = (uint)((int)c.V0 < -0x4000 ? 1 : 0);
        if (c.V0 == 0) goto L2;
        c.V0 = a.ReadU32(c.S0 + 0x10);
        c.V0 = c.V0 | 0x1;
        a.WriteU32(c.S0 + 0x10, c.V0);
        goto L2;
    L0:
        c.V0 = a.ReadU32(c.S0 + 0x10);
        c.V0 = c.V0 & 0x1;
        if (c.V0 == 0) goto L1;
    }
    // With bit 0 set, results under 0x259 zero the deadline and stop. Otherwise the negated 0x28
    // word, cut to 16 signed bits, times the multiplier raises the accumulator; passing zero
    // clears bits 0 and 1.
    c.V0 = (uint)((int)c.A0 < 0x259 ? 1 : 0);
    if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.S0 + 0x28);
        c.V1 = 0x800A0000u;
        c.V1 = a.ReadU32(c.V1 + 0x1954);
        c.A2 = 0 - c.V0;
        c.V0 = c.A2 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        long backward = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)backward;
        c.HI = (uint)(backward >> 32);
        c.V0 = a.ReadU32(c.S0 + 0x18);
        c.T0 = c.LO;
        c.V0 = c.V0 - c.T0;
        if ((int)c.V0 <= 0) {
            a.WriteU32(c.S0 + 0x18, c.V0);
            goto L2;
        }
        a.WriteU32(c.S0 + 0x18, c.V0);
        c.V0 = a.ReadU32(c.S0 + 0x10);
        c.V1 = ~0x3u;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.S0 + 0x10, c.V0);
        goto L2;
    }
L1:
    a.WriteU32(c.S0 + 0x14, 0u);
    goto L3;
L2:
    c.V0 = 0x800A0000u;
    c.V0 = a.ReadU32(c.V0 + 0x1954);
    // The step is A2 shifted right by 4 times the multiplier: 0x100 and 2 give 0x20.
    c.A2 = (uint)((int)c.A2 >> 4);
    long step = (long)(int)c.A2 * (long)(int)c.V0;
    c.LO = (uint)step;
    c.HI = (uint)(step >> 32);
    c.A0 = c.S1;
    c.A1 = 0u;
    c.A3 = 0u;
    c.A2 = c.LO;
    // A0 also goes in the stack argument slot; the call's result lands in S0 once the block is no
    // longer needed.
    a.WriteU32(c.SP + 0x10, c.S2);
    c.RA = 0x8006E86C;
    func_8006E0C8(c, m);
    c.A0 = (uint)(short)a.ReadU16(c.S2 + 0x4);
    c.A1 = (uint)(short)a.ReadU16(c.S0 + 0x2);
    c.V1 = a.ReadU32(c.S1 + 0x14);
    c.A2 = a.ReadU8(c.S1 + 0x21);
    // A1's words at 0x14 and 0x1C each drop by A0's halfword at 4 or 8 minus the block's halfword
    // at 2 or 6.
    c.A0 = c.A0 - c.A1;
    c.V1 = c.V1 - c.A0;
    a.WriteU32(c.S1 + 0x14, c.V1);
    c.A0 = (uint)(short)a.ReadU16(c.S2 + 0x8);
    c.A1 = (uint)(short)a.ReadU16(c.S0 + 0x6);
    c.V1 = a.ReadU32(c.S1 + 0x1c);
    c.S0 = c.V0;
    c.V0 = c.A2 & 0x40;
    c.A0 = c.A0 - c.A1;
    c.V1 = c.V1 - c.A0;
    // Bit 0x40 of A1's byte 0x21 ends the work. With 0x10 set instead, 0x10 is swapped for 0x60,
    // func_8002B378 gets the old pointer at A0+0x2C, and that slot takes func_8006E0C8's result.
    if (c.V0 != 0) {
        a.WriteU32(c.S1 + 0x1c, c.V1);
    } else {
        a.WriteU32(c.S1 + 0x1c, c.V1);
        c.V0 = c.A2 & 0x10;
        if (c.V0 == 0) {
            c.V0 = c.A2 & 0xef;
        } else {
            c.V0 = c.A2 & 0xef;
            c.V0 = c.V0 | 0x60;
            a.WriteU8(c.S1 + 0x21, (byte)c.V0);
            c.A0 = a.ReadU32(c.S2 + 0x2c);
            c.RA = 0x8006E8CC;
            func_8002B378(c, m);
            a.WriteU32(c.S2 + 0x2c, c.S0);
        }
    }
L3:
    c.RA = a.ReadU32(c.SP + 0x24);
    c.S2 = a.ReadU32(c.SP + 0x20);
    c.S1 = a.ReadU32(c.SP + 0x1c);
    c.S0 = a.ReadU32(c.SP + 0x18);
    c.SP = c.SP + 0x28;
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006E8EC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 0x18;
    a.WriteU32(c.SP + 0x10, c.S0);
    // The shifts give A1 * 176, (12*A1 - A1) * 16, so A1 = 2 yields 0x160, one 0xB0 record into
    // the table at 0x800B9614.
    c.S0 = c.A1 << 1;
    c.S0 = c.S0 + c.A1;
    c.S0 = c.S0 << 2;
    a.WriteU32(c.SP + 0x14, c.RA);
    c.V1 = (uint)(short)a.ReadU16(c.A3);
    c.S0 = c.S0 - c.A1;
    c.S0 = c.S0 << 4;
    c.V0 = 0x12c;
    c.At = 0x800C0000u;
    c.At = c.At + c.S0;
    a.WriteU32(c.At - 0x69e8, c.V0);
    c.At = 0x800C0000u;
    c.At = c.At + c.S0;
    a.WriteU32(c.At - 0x69ec, c.V1);
    c.RA = 0x8006E934;
    func_80084DF8(c, m);
    // The low six bits of the call's result plus 0x19 give 25 to 88 at record offset 8.
    c.V0 = c.V0 & 0x3f;
    c.V0 = c.V0 + 0x19;
    c.At = 0x800C0000u;
    c.At = c.At + c.S0;
    a.WriteU32(c.At - 0x69e4, c.V0);
    c.V0 = 0x1;
    a.WriteU32(c.GP + 0x26c, c.V0);
    a.WriteU32(c.GP + 0x270, 0u);
    c.RA = a.ReadU32(c.SP + 0x14);
    c.S0 = a.ReadU32(c.SP + 0x10);
    c.SP = c.SP + 0x18;
}


}

}
