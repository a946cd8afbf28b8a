/*
 * Applies a 16.16 offset pair to an object when either part is nonzero. It adds the offsets to the
 * words at +64 and +72, then shifts the halfword coordinates in the block pointed to by +116 by
 * the rounded integer parts. func_8003D4A0 returns two values through stack slots. The change in
 * the first of these updates +68, a second set of halfwords and a 52-byte table record. Unless
 * that change matches the second stack value and the halfwords at +6 and +22 agree, a ratio of
 * height difference to estimated horizontal distance is passed to catan, and the result goes to
 * func_8006E0C8.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CBF4(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.SP -= 64;
        memory.WriteU32(c.SP + 48, c.S2);
        c.S2 = c.A0;
        c.T3 = c.A2;
        c.T4 = c.A3;
        memory.WriteU32(c.SP + 60, c.RA);
        memory.WriteU32(c.SP + 56, c.S4);
        memory.WriteU32(c.SP + 52, c.S3);
        memory.WriteU32(c.SP + 44, c.S1);
        memory.WriteU32(c.SP + 40, c.S0);
        // A zero offset pair leaves everything untouched.
        if(c.T3 != 0 || c.T4 != 0) {
            c.A0 = c.S2;
            c.V0 = memory.ReadU32(c.S2 + 64);
            c.V1 = memory.ReadU32(c.S2 + 72);
            c.S1 = memory.ReadU32(c.S2 + 116);
            c.S0 = 0x8000;
            c.V0 = c.V0 + c.T3;
            c.V1 = c.V1 + c.T4;
            memory.WriteU32(c.S2 + 64, c.V0);
            memory.WriteU32(c.S2 + 72, c.V1);
            c.V1 = memory.ReadU16(c.S1 + 4);
            c.T0 = memory.ReadU16(c.S1 + 12);
            c.T1 = memory.ReadU16(c.S1 + 28);
            c.T2 = memory.ReadU16(c.S1 + 20);
            // Adding 0x8000 before the arithmetic shift rounds to the nearest integer, with halves
            // rounding up. For example, 0x18000 gives 2, 0x17FFF gives 1 and -0x18000 gives -1.
            c.V0 = c.T3 + c.S0;
            c.S4 = (uint)((int)c.V0 >> 16);
            // The rounded x goes into the halfwords at +4, +12, +28 and +20, and the rounded y
            // into +8, +16, +32 and +24. Each is stored as 16 bits, so sums wrap.
            c.V1 = c.V1 + c.S4;
            memory.WriteU16(c.S1 + 4, (ushort)c.V1);
            c.V1 = memory.ReadU16(c.S1 + 8);
            c.A2 = c.A1;
            c.A3 = c.SP + 24;
            c.T0 = c.T0 + c.S4;
            memory.WriteU16(c.S1 + 12, (ushort)c.T0);
            c.T0 = memory.ReadU16(c.S1 + 16);
            c.A1 = c.S1 + 4;
            c.V0 = c.T4 + c.S0;
            c.T1 = c.T1 + c.S4;
            memory.WriteU16(c.S1 + 28, (ushort)c.T1);
            c.T1 = memory.ReadU16(c.S1 + 32);
            c.S3 = (uint)((int)c.V0 >> 16);
            c.V0 = c.SP + 28;
            c.T2 = c.T2 + c.S4;
            memory.WriteU16(c.S1 + 20, (ushort)c.T2);
            c.T2 = memory.ReadU16(c.S1 + 24);
            c.V1 = c.V1 + c.S3;
            c.T0 = c.T0 + c.S3;
            c.T1 = c.T1 + c.S3;
            c.T2 = c.T2 + c.S3;
            memory.WriteU16(c.S1 + 8, (ushort)c.V1);
            memory.WriteU16(c.S1 + 16, (ushort)c.T0);
            memory.WriteU16(c.S1 + 32, (ushort)c.T1);
            memory.WriteU16(c.S1 + 24, (ushort)c.T2);
            // The stack slot at SP+16 passes SP+28 as the fifth argument, and A3 points at SP+24.
            // A1 is S1+4, and A2 is the caller's A1.
            memory.WriteU32(c.SP + 16, c.V0);
            c.RA = 0x8003CCD4;
            func_8003D4A0(c, m);
            c.V0 = memory.ReadU32(c.SP + 28);
            c.T0 = memory.ReadU32(c.S2 + 68);
            memory.WriteU32(c.S2 + 68, c.V0);
            c.T1 = memory.ReadU32(c.SP + 24);
            // T3 is the change in the word at +68. Rounded as above, it is added to the halfwords
            // at +6, +14, +30, +22 and +10.
            c.T3 = c.V0 - c.T0;
            c.V0 = memory.ReadU16(c.S1 + 6);
            c.V1 = memory.ReadU16(c.S1 + 14);
            c.A0 = memory.ReadU16(c.S1 + 30);
            c.A1 = memory.ReadU16(c.S1 + 22);
            c.A2 = memory.ReadU16(c.S1 + 10);
            c.A3 = memory.ReadU16(c.S1 + 50);
            c.S0 = c.T3 + c.S0;
            c.T2 = (uint)((int)c.S0 >> 16);
            c.V0 = c.V0 + c.T2;
            c.V1 = c.V1 + c.T2;
            c.A0 = c.A0 + c.T2;
            c.A1 = c.A1 + c.T2;
            c.A2 = c.A2 + c.T2;
            c.T1 = c.T1 - c.T0;
            // The halfword at +50 minus one is an index into a 52-byte record array, whose base is
            // read from 0x800A148C. The shifts compute ((i*3)<<2 + i)<<2 = 52i. A halfword of 0
            // wraps to 0xFFFF, and any index above 0x7FFF makes S0 zero.
            c.A3 = c.A3 - 1;
            c.A3 = c.A3 & 0xFFFF;
            memory.WriteU16(c.S1 + 6, (ushort)c.V0);
            c.V0 = 0x7FFF;
            c.V0 = (uint)(c.V0 < c.A3 ? 1 : 0);
            memory.WriteU16(c.S1 + 14, (ushort)c.V1);
            memory.WriteU16(c.S1 + 30, (ushort)c.A0);
            memory.WriteU16(c.S1 + 22, (ushort)c.A1);
            memory.WriteU16(c.S1 + 10, (ushort)c.A2);
            if(c.V0 != 0) {
                c.S0 = 0;
            } else {
                c.V0 = c.A3 << 1;
                c.V0 = c.V0 + c.A3;
                c.V1 = 0x800A0000;
                c.V1 = memory.ReadU32(c.V1 + 0x148C);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A3;
                c.V0 = c.V0 << 2;
                c.S0 = c.V1 + c.V0;
            }
            // The record's words at +20, +24 and +28 get the rounded x, vertical and y deltas.
            c.V0 = memory.ReadU32(c.S0 + 20);
            c.V1 = memory.ReadU32(c.S0 + 24);
            c.A0 = memory.ReadU32(c.S0 + 28);
            c.V0 = c.V0 + c.S4;
            c.V1 = c.V1 + c.T2;
            c.A0 = c.A0 + c.S3;
            memory.WriteU32(c.S0 + 20, c.V0);
            memory.WriteU32(c.S0 + 24, c.V1);
            memory.WriteU32(c.S0 + 28, c.A0);
            bool updateHeading = true;
            // T1 equals T3 exactly when the stack value at SP+24 equals the new +68. In that case
            // the later step runs only if the halfwords at +6 and +22 differ.
            if(c.T1 == c.T3) {
                c.V1 = (uint)(short)memory.ReadU16(c.S1 + 6);
                c.V0 = (uint)(short)memory.ReadU16(c.S1 + 22);
                updateHeading = c.V1 != c.V0;
            }
            if(updateHeading) {
                c.V0 = (uint)(short)memory.ReadU16(c.S1 + 4);
                c.A0 = (uint)(short)memory.ReadU16(c.S1 + 20);
                c.V1 = (uint)(short)memory.ReadU16(c.S1 + 8);
                c.A1 = (uint)(short)memory.ReadU16(c.S1 + 24);
                // The horizontal distance is estimated as the larger absolute difference plus half
                // the smaller one, and zero is raised to 1. For example, differences of 30 and 40
                // give 55.
                c.V0 = c.V0 - c.A0;
                c.A0 = c.V0;
                if((int)c.A0 < 0) {
                    c.A0 = 0u - c.A0;
                }
                c.V1 = c.V1 - c.A1;
                if((int)c.V1 < 0) {
                    c.V1 = 0u - c.V1;
                }
                c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
                if(c.V0 != 0) {
                    c.V0 = c.A0 >> 1;
                    c.A2 = c.V1 + c.V0;
                } else {
                    c.V0 = c.V1 >> 1;
                    c.A2 = c.A0 + c.V0;
                }
                if(c.A2 == 0) {
                    c.A2 = 1;
                }
                // The numerator is the rounded SP+24 value minus (h6 - (h22 - h10)), shifted left
                // 12 to make a 4.12 ratio. For example, 10 over 55 gives 40960/55 = 744.
                c.V0 = (uint)(short)memory.ReadU16(c.S1 + 22);
                c.A1 = (uint)(short)memory.ReadU16(c.S1 + 10);
                c.V1 = (uint)(short)memory.ReadU16(c.S1 + 6);
                c.A0 = memory.ReadU32(c.SP + 24);
                c.V0 = c.V0 - c.A1;
                c.V1 = c.V1 - c.V0;
                c.V0 = 0x8000;
                c.A0 = c.A0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 12;
                if(c.A2 != 0) {
                    // This follows MIPS signed division, with the quotient in LO and the remainder
                    // in HI. Bios.Break stands in for the divide traps.
                    if(c.A0 == 0x80000000 && c.A2 == uint.MaxValue) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.A0 / (int)c.A2);
                        c.HI = (uint)((int)c.A0 % (int)c.A2);
                    }
                }
                if(c.A2 == 0) {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if(c.A2 != c.At) {
                    c.At = 0x80000000;
                } else {
                    c.At = 0x80000000;
                    if(c.A0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.A0 = c.LO;
                c.RA = 0x8003CE64;
                // The catan result is stored at SP+24. It is passed to func_8006E0C8 with the
                // record in A0, zeros in A2 and A3, and the coordinate block as the stack
                // argument.
                catan(c, m);
                c.A0 = c.S0;
                c.A1 = c.V0;
                c.A2 = 0;
                c.A3 = 0;
                memory.WriteU32(c.SP + 24, c.A1);
                memory.WriteU32(c.SP + 16, c.S1);
                c.RA = 0x8003CE80;
                func_8006E0C8(c, m);
            }
        }
        // Restores RA and S0 to S4 from the 64-byte frame saved at entry.
        c.RA = memory.ReadU32(c.SP + 60);
        c.S4 = memory.ReadU32(c.SP + 56);
        c.S3 = memory.ReadU32(c.SP + 52);
        c.S2 = memory.ReadU32(c.SP + 48);
        c.S1 = memory.ReadU32(c.SP + 44);
        c.S0 = memory.ReadU32(c.SP + 40);
        c.SP = c.SP + 64;
    }
}
