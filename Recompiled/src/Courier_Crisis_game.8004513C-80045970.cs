/*
 * These routines act on a record whose address arrives in A1, and on a set of globals at fixed
 * addresses. Each one takes its arguments from the registers in c, passes results back through V0,
 * and reads and writes memory through m cast to PSMemory. Most of them store a number in the
 * record's word at +0x5C or +0x64 that equals the number in another method's name here, which
 * links them into chains. For example, func_80045910 stores 0x800458E8, several others store
 * 0x8004561C, and func_8004561C stores 0x800456FC or 0x80045540. func_8004513C does the
 * arithmetic: it measures a separation, rescales the triple of words at 0x800BF880, and picks a
 * halfword mode at 0x800BF8A4.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Courier_Crisis_game {

    /// <summary>
    /// Keeps the A0, A1 and A2 arguments in S3, S2 and S4 and passes them unchanged to
    /// func_80045084 at the end. S1 is |dx| + |dz| between the triple at 0x800E8F18 and the triple
    /// at 0x800BF874, counted in whole units after a shift of 16. S1 decides which steps run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004513C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The 0x58-byte frame holds S0 to S4 and RA at +0x40 to +0x54. It also holds two
        // three-word locals at SP+0x20 and SP+0x30, which are passed by address, and extra
        // argument words at SP+0x10 to SP+0x18.
        c.SP -= 0x58;
        mem.WriteU32(c.SP + 0x4C, c.S3);
        c.S3 = c.A0;
        mem.WriteU32(c.SP + 0x48, c.S2);
        c.S2 = c.A1;
        mem.WriteU32(c.SP + 0x50, c.S4);
        c.S4 = c.A2;
        // Each address is an upper half plus a negative offset. 0x800F0000 - 0x70E8 is 0x800E8F18
        // and 0x800C0000 - 0x78C is 0x800BF874, so three consecutive words are read from each
        // block.
        c.A0 = 0x800F0000;
        c.A0 = mem.ReadU32(c.A0 - 0x70E8);
        c.A1 = 0x800C0000;
        c.A1 = mem.ReadU32(c.A1 - 0x78C);
        c.V1 = 0x800F0000;
        c.V1 = mem.ReadU32(c.V1 - 0x70E4);
        c.A2 = 0x800C0000;
        c.A2 = mem.ReadU32(c.A2 - 0x788);
        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 0x70E0);
        c.A3 = 0x800C0000;
        c.A3 = mem.ReadU32(c.A3 - 0x784);
        mem.WriteU32(c.SP + 0x40, c.S0);
        // S0 = 0xFCCCC. Its top half (15) sets a threshold further down, and the full value is the
        // default scale factor.
        c.S0 = 0xF_0000;
        c.S0 |= 0xCCCC;
        mem.WriteU32(c.SP + 0x54, c.RA);
        mem.WriteU32(c.SP + 0x44, c.S1);
        // The differences are shifted right 16 arithmetically, which keeps the signed whole part
        // rounded toward minus infinity. 0x00034000 gives 3 and -0x00034000 gives -4.
        c.A0 = (uint)((int)c.A0 - (int)c.A1);
        c.V1 = (uint)((int)c.V1 - (int)c.A2);
        c.V1 = (uint)((int)c.V1 >> 16);
        mem.WriteU32(c.SP + 0x24, c.V1);
        c.V1 = 0x800C0000;
        c.V1 = mem.ReadU32(c.V1 - 0x794);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.V0 = (uint)((int)c.V0 - (int)c.A3);
        c.V0 = (uint)((int)c.V0 >> 16);
        mem.WriteU32(c.SP + 0x20, c.A0);
        // Only the first and third components are made absolute and summed into S1. The middle one
        // stays in the stored triple but does not count toward S1.
        if ((int)c.A0 < 0) {
            c.A0 = (uint)(0 - (int)c.A0);
        }
        mem.WriteU32(c.SP + 0x28, c.V0);
        if ((int)c.V0 < 0) {
            c.V0 = (uint)(0 - (int)c.V0);
        }
        bool scale;
        // Bit 0x200 of the word at 0x800BF86C decides whether the adjust step runs. When the bit
        // is clear, it always runs. When the bit is set, it runs only if the word at 0x800BFA80
        // equals 1.
        c.V1 &= 0x200;
        if (c.V1 == 0) {
            c.S1 = (uint)((int)c.A0 + (int)c.V0);
            scale = true;
        }
        else {
            c.S1 = (uint)((int)c.A0 + (int)c.V0);
            c.V1 = 0x800C0000;
            c.V1 = mem.ReadU32(c.V1 - 0x580);
            c.V0 = 1;
            scale = c.V1 == c.V0;
        }
        bool done = false;
        if (scale) {
            // Shifts and adds multiply the word at 0x800A1954 (k) by 26214, passing through 3k,
            // 48k, 51k, 13056k and 13107k before doubling. For k = 2, the word at 0x800BF884 grows
            // by 52428.
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 0x1954);
            c.A0 = 0x800C0000;
            c.A0 = mem.ReadU32(c.A0 - 0x77C);
            c.V0 = (uint)((int)c.V1 << 1);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V1 = (uint)((int)c.V0 << 4);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V1 = (uint)((int)c.V0 << 8);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V0 = (uint)((int)c.V0 << 1);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V0 = (uint)((int)c.S1 < 25 ? 1 : 0);
            c.At = 0x800C0000;
            mem.WriteU32(c.At - 0x77C, c.A0);
            // After the adjust step, an S1 of 25 or more returns V0 = 0 and skips everything
            // below. When the adjust step is not taken, the rest runs for any S1.
            done = c.V0 == 0;
            c.V0 = 0;
        }
        if (!done) {
            // Normalising is skipped when all three stored differences are zero. In that case the
            // triple at 0x800BF880 keeps its earlier contents, including any amount just added to
            // its second word.
            c.V0 = mem.ReadU32(c.SP + 0x20);
            if (c.V0 == 0) {
                c.V0 = mem.ReadU32(c.SP + 0x24);
                if (c.V0 == 0) {
                    c.V0 = mem.ReadU32(c.SP + 0x28);
                }
            }
            if (c.V0 != 0) {
                c.A1 = 0x800C0000;
                c.A1 = (uint)((int)c.A1 - 0x780);
                c.A0 = (uint)((int)c.SP + 0x20);
                c.RA = 0x80045284;
                VectorNormal(c, m);
            }
            // The local at SP+0x30 is the triple at 0x800EB998 minus the triple at 0x800EB98C,
            // taken component by component. func_80016194 receives it together with 0x800BF880,
            // and only the sign of its V0 result is used below.
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x4668);
            c.A3 = 0x800F0000;
            c.A3 = mem.ReadU32(c.A3 - 0x4674);
            c.V1 = 0x800F0000;
            c.V1 = mem.ReadU32(c.V1 - 0x4664);
            c.T0 = 0x800F0000;
            c.T0 = mem.ReadU32(c.T0 - 0x4670);
            c.A2 = 0x800F0000;
            c.A2 = mem.ReadU32(c.A2 - 0x4660);
            c.T1 = 0x800F0000;
            c.T1 = mem.ReadU32(c.T1 - 0x466C);
            c.A0 = (uint)((int)c.SP + 0x30);
            c.A1 = 0x800C0000;
            c.A1 = (uint)((int)c.A1 - 0x780);
            c.V0 = (uint)((int)c.V0 - (int)c.A3);
            c.V1 = (uint)((int)c.V1 - (int)c.T0);
            c.A2 = (uint)((int)c.A2 - (int)c.T1);
            mem.WriteU32(c.SP + 0x30, c.V0);
            mem.WriteU32(c.SP + 0x34, c.V1);
            mem.WriteU32(c.SP + 0x38, c.A2);
            c.RA = 0x800452DC;
            func_80016194(c, m);
            // The halfword at 0x800BF8A4 becomes 0x30 when that result is positive and 0x16
            // otherwise. If it already holds 0x30 or 0x16, it is rewritten only while S1 is at
            // least 0x61, so a smaller S1 keeps the current choice. Any other value is always
            // replaced.
            c.V1 = 0x800C0000;
            c.V1 = mem.ReadU16(c.V1 - 0x75C);
            c.A0 = c.V0;
            c.V0 = 0x30;
            bool setMode = true;
            if (c.V1 == c.V0 || c.V1 == 0x16) {
                c.V0 = (uint)((int)c.S1 < 0x61 ? 1 : 0);
                setMode = c.V0 == 0;
            }
            if (setMode) {
                if ((int)c.A0 > 0) {
                    c.V0 = 0x30;
                }
                else {
                    c.V0 = 0x16;
                }
                c.At = 0x800C0000;
                mem.WriteU16(c.At - 0x75C, (ushort)c.V0);
            }
            // The limit is 15 * k. Below it, S0 becomes (S1 << 16) / k as a 16.16 ratio. For
            // example, k = 4 and S1 = 10 give a limit of 60 and S0 = 163840 (2.5). At or above the
            // limit, S0 stays 0xFCCCC.
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 0x1954);
            c.V0 = (uint)((int)c.S0 >> 16);
            long product = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T2 = c.LO;
            c.V0 = (uint)((int)c.S1 < (int)c.T2 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)((int)c.S1 << 16);
                if (c.V1 != 0) {
                    // In C#, int.MinValue / -1 throws, so that pair gets fixed LO and HI values
                    // instead of a division.
                    if (c.V0 == 0x80000000 && c.V1 == 0xffffffff) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                // A zero divisor gets no division and calls Bios.Break. The MinValue / -1 pair
                // also calls Bios.Break.
                if (c.V1 == 0) {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFF;
                if (c.V1 != c.At) {
                    c.At = 0x80000000;
                }
                else {
                    c.At = 0x80000000;
                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.S0 = c.LO;
            }
            // Each word at 0x800BF880, 0x800BF884 and 0x800BF888 becomes (w * 16 * S0) >> 16,
            // taken from the middle 32 bits of the 64-bit product (LO >> 16 plus HI << 16). For
            // example, w = 0x1000 and S0 = 0x20000 give LO = 0 and HI = 2, so the result is
            // 0x20000.
            c.A0 = 0x800C0000;
            c.A0 = (uint)((int)c.A0 - 0x780);
            c.V0 = mem.ReadU32(c.A0);
            c.V0 = (uint)((int)c.V0 << 4);
            product = (long)(int)c.V0 * (int)c.S0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 >>= 16;
            c.T5 = (uint)((int)c.T5 << 16);
            c.V1 = (uint)((int)c.T4 + (int)c.T5);
            c.V0 = 0x800C0000;
            c.V0 = mem.ReadU32(c.V0 - 0x77C);
            mem.WriteU32(c.A0, c.V1);
            c.V0 = (uint)((int)c.V0 << 4);
            product = (long)(int)c.V0 * (int)c.S0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 >>= 16;
            c.T5 = (uint)((int)c.T5 << 16);
            c.V1 = (uint)((int)c.T4 + (int)c.T5);
            c.V0 = 0x800C0000;
            c.V0 = mem.ReadU32(c.V0 - 0x778);
            c.At = 0x800C0000;
            mem.WriteU32(c.At - 0x77C, c.V1);
            c.V0 = (uint)((int)c.V0 << 4);
            product = (long)(int)c.V0 * (int)c.S0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 >>= 16;
            c.T5 = (uint)((int)c.T5 << 16);
            c.V1 = (uint)((int)c.T4 + (int)c.T5);
            // Multiplying by 0x55555556, keeping HI and subtracting the sign bit divides the word
            // at 0x800A1478 by 3 toward zero. Multiplying by 3 again gives back the word only for
            // multiples of 3. For 9, HI is 3 and 3 * 3 = 9, so the block runs. For 7, HI is 2 and
            // 6 ≠ 7, so it is skipped.
            c.A0 = 0x800A0000;
            c.A0 = mem.ReadU32(c.A0 + 0x1478);
            c.V0 = 0x5555_0000;
            c.V0 |= 0x5556;
            product = (long)(int)c.A0 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.At = 0x800C0000;
            mem.WriteU32(c.At - 0x778, c.V1);
            c.V0 = (uint)((int)c.A0 >> 31);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 - (int)c.V0);
            c.V1 = (uint)((int)c.V0 << 1);
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            // V0 is set to S1 < 25 here so the test after the block still works when the block is
            // skipped. The block computes it again because its calls overwrite V0.
            c.V0 = (uint)((int)c.S1 < 25 ? 1 : 0);
            if (c.A0 == c.V1) {
                // Estimates the distance between the first and third words of the triple at
                // 0x800BF874 and those of the triple at 0x800EB98C. The estimate is the larger
                // absolute difference plus half the smaller. For example, 0x40000 and 0x20000 give
                // 0x50000.
                c.V1 = 0x800C0000;
                c.V1 = mem.ReadU32(c.V1 - 0x78C);
                c.A1 = 0x800F0000;
                c.A1 = mem.ReadU32(c.A1 - 0x4674);
                c.V0 = 0x800C0000;
                c.V0 = mem.ReadU32(c.V0 - 0x784);
                c.A0 = 0x800F0000;
                c.A0 = mem.ReadU32(c.A0 - 0x466C);
                c.V1 = (uint)((int)c.V1 - (int)c.A1);
                c.V0 = (uint)((int)c.V0 - (int)c.A0);
                if ((int)c.V1 < 0) {
                    c.V1 = (uint)(0 - (int)c.V1);
                }
                c.A0 = c.V0;
                if ((int)c.V0 < 0) {
                    c.A0 = (uint)(0 - (int)c.V0);
                }
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.V1 >> 1);
                    c.V0 = (uint)((int)c.A0 + (int)c.V0);
                }
                else {
                    c.V0 = (uint)((int)c.A0 >> 1);
                    c.V0 = (uint)((int)c.V1 + (int)c.V0);
                }
                // Adding 0x8000 and keeping the top 16 bits rounds to the nearest whole unit,
                // giving a signed 16-bit r. A0 then becomes r * ((r >> 9) + 1). For example,
                // 0x50000 gives r = 5 and A0 = 5, and r = 1536 gives 6144.
                c.A0 = 0x8000;
                c.A0 = (uint)((int)c.V0 + (int)c.A0);
                c.A0 >>= 16;
                c.A0 = (uint)((int)c.A0 << 16);
                c.V0 = (uint)((int)c.A0 >> 16);
                c.A0 = (uint)((int)c.A0 >> 25);
                c.A0 = (uint)((int)c.A0 + 1);
                product = (long)(int)c.V0 * (int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = c.LO;
                c.RA = 0x800454A8;
                func_8007CE0C(c, m);
                // The V0 from func_8007CE0C is sign-extended from 16 bits, divided by 3 with the
                // same multiply, and stored at SP+0x14 as a signed halfword (30 becomes 10).
                // func_8007CCA0 then gets A0 to A3 set to 0xA, 1, 0xFF and 0xFF, with 0x1A04 at
                // SP+0x10 and 0 at SP+0x18.
                c.A0 = 0x5555_0000;
                c.A0 |= 0x5556;
                c.V0 = (uint)((int)c.V0 << 16);
                c.V1 = (uint)((int)c.V0 >> 16);
                product = (long)(int)c.V1 * (int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = 0xA;
                c.A1 = 1;
                c.A2 = 0xFF;
                c.V1 = 0x1A04;
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A3 = 0xFF;
                mem.WriteU32(c.SP + 0x10, c.V1);
                mem.WriteU32(c.SP + 0x18, 0);
                c.T2 = c.HI;
                c.V0 = (uint)((int)c.T2 - (int)c.V0);
                c.V0 = (uint)((int)c.V0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                mem.WriteU32(c.SP + 0x14, c.V0);
                c.RA = 0x800454F4;
                func_8007CCA0(c, m);
                c.V0 = (uint)((int)c.S1 < 25 ? 1 : 0);
            }
            // Only when S1 is below 25 does this clear the word at S2+0x5C and pass the original
            // three arguments to func_80045084, whose V0 becomes the result. Otherwise the result
            // is 0.
            c.A0 = c.S3;
            if (c.V0 == 0) {
                c.V0 = 0;
            }
            else {
                mem.WriteU32(c.S2 + 0x5C, 0);
                c.A1 = c.S2;
                c.A2 = c.S4;
                c.RA = 0x80045510;
                func_80045084(c, m);
            }
        }
        // Restores S0 to S4 and RA from the frame and frees the 0x58 bytes, so the caller gets its
        // saved registers back.
        c.RA = mem.ReadU32(c.SP + 0x54);
        c.S4 = mem.ReadU32(c.SP + 0x50);
        c.S3 = mem.ReadU32(c.SP + 0x4C);
        c.S2 = mem.ReadU32(c.SP + 0x48);
        c.S1 = mem.ReadU32(c.SP + 0x44);
        c.S0 = mem.ReadU32(c.SP + 0x40);
        c.SP += 0x58;
    }

    /// <summary>
    /// Stores 0x8004513C in word A1+0x5C; func_8004513C clears that word once S1 drops below 25.
    /// Sets halfwords +0x44 and +0x46 to 0, +0x4C to 1 and +0x40 to 0x16. Clears word +0x64, sets
    /// byte GP+0x6C0 to 5 and returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80045540(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80040000;
        c.V0 = (uint)((int)c.V0 + 0x513C);
        mem.WriteU32(c.A1 + 0x5C, c.V0);
        c.V0 = 1;
        mem.WriteU32(c.A1 + 0x64, 0);
        mem.WriteU16(c.A1 + 0x46, 0);
        mem.WriteU16(c.A1 + 0x4C, (ushort)c.V0);
        mem.WriteU16(c.A1 + 0x44, 0);
        c.V1 = 0x800C0000;
        c.V1 = mem.ReadU32(c.V1 - 0x78C);
        c.A2 = 0x800F0000;
        c.A2 = mem.ReadU32(c.A2 - 0x70E8);
        c.A0 = 0x800C0000;
        c.A0 = mem.ReadU32(c.A0 - 0x784);
        c.A3 = 0x800F0000;
        c.A3 = mem.ReadU32(c.A3 - 0x70E0);
        c.SP -= 0x10;
        c.V0 = 5;
        mem.WriteU8(c.GP + 0x6C0, (byte)c.V0);
        c.V0 = 0x16;
        c.V1 = (uint)((int)c.V1 - (int)c.A2);
        c.A0 = (uint)((int)c.A0 - (int)c.A3);
        mem.WriteU32(c.SP, c.V1);
        mem.WriteU32(c.SP + 0x8, c.A0);
        mem.WriteU16(c.A1 + 0x40, (ushort)c.V0);
        c.V0 = 0;
        c.SP += 0x10;
    }

    /// <summary>
    /// A0 points at words whose first and third are rounded to whole units x and z, by adding
    /// 0x8000 and shifting right 16 arithmetically (0x00018000 becomes 2). A1 points at signed
    /// halfword bounds. Returns 1 only if [A1+4] &lt;= x &lt;= [A1+0xC] and [A1+0x18] &lt;= z &lt;=
    /// [A1+0x10], and returns 0 at the first test that fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800455B4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A0 + 0);
        c.V1 = (uint)(short)mem.ReadU16(c.A1 + 0x4);
        c.A3 = 0x8000;
        c.V0 = (uint)((int)c.V0 + (int)c.A3);
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V1 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
        if (c.V1 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0xC);
        c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        c.V0 = mem.ReadU32(c.A0 + 0x8);
        c.V1 = (uint)(short)mem.ReadU16(c.A1 + 0x10);
        c.V0 = (uint)((int)c.V0 + (int)c.A3);
        c.A0 = (uint)((int)c.V0 >> 16);
        c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V1 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x18);
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        // The xor flips "z below [A1+0x18]", so 1 means z meets that lower bound.
        c.V0 ^= 1;
    }

    /// <summary>
    /// Chooses the value for word +0x64 from the word at 0x800A17A4. 0x7FFFFFFF gives 0, anything
    /// above 0x4FFFFF gives 0x800456FC, and anything else gives 0x80045540. When func_800456FC
    /// leaves 0 there, the result is 0x80045540.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004561C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 0x17A4);
        c.SP -= 0x18;
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A1;
        c.V0 = 0x7FFF_0000;
        c.V0 |= 0xFFFF;
        if (c.V1 != c.V0) {
            mem.WriteU32(c.SP + 0x14, c.RA);
            c.V0 = 0x4F_0000;
            c.V0 |= 0xFFFF;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = 0x80040000;
                c.V0 = (uint)((int)c.V0 + 0x56FC);
                mem.WriteU32(c.S0 + 0x64, c.V0);
            }
            else {
                c.V0 = 0x80040000;
                c.V0 = (uint)((int)c.V0 + 0x5540);
                mem.WriteU32(c.S0 + 0x64, c.V0);
            }
        }
        else {
            mem.WriteU32(c.SP + 0x14, c.RA);
            mem.WriteU32(c.S0 + 0x64, 0);
        }
        // If func_80063648 returns 4, halfword +0x4C and word +0x64 are cleared, which undoes the
        // choice just made. Otherwise +0x40 becomes 0x14, +0x4C becomes 1, +0x46 becomes 0 and
        // byte GP+0x6C0 becomes 0xB.
        c.RA = 0x80045680;
        func_80063648(c, m);
        c.V1 = 4;
        if (c.V0 != c.V1) {
            c.V0 = 0x14;
            mem.WriteU16(c.S0 + 0x40, (ushort)c.V0);
            c.V0 = 1;
            mem.WriteU16(c.S0 + 0x4C, (ushort)c.V0);
            c.V0 = 0xB;
            mem.WriteU16(c.S0 + 0x46, 0);
            mem.WriteU8(c.GP + 0x6C0, (byte)c.V0);
        }
        else {
            c.V0 = 0x14;
            mem.WriteU16(c.S0 + 0x4C, 0);
            mem.WriteU32(c.S0 + 0x64, 0);
        }
        // Both outcomes clear words +0x1C and +0x24 and the word at 0x800A17F0 before
        // func_80036DFC runs, and the method returns 0.
        mem.WriteU32(c.S0 + 0x1C, 0);
        mem.WriteU32(c.S0 + 0x24, 0);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 0x17F0, 0);
        c.RA = 0x800456C8;
        func_80036DFC(c, m);
        c.V0 = 0;
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Stores 0x800456E0, the number of this same method, in word +0x5C, sets halfword +0x46 to 9
    /// and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800456E0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80040000;
        c.V0 = (uint)((int)c.V0 + 0x56E0);
        mem.WriteU32(c.A1 + 0x5C, c.V0);
        c.V0 = 9;
        mem.WriteU16(c.A1 + 0x46, (ushort)c.V0);
        c.V0 = 1;
    }

    /// <summary>
    /// Calls func_8007D018 with 0x14, 0, 0 and 0 first. It then sets +0x64 to 0x8004561C, +0x4C to
    /// 1, +0x44 and +0x46 to 0 and +0x40 to 0x2C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800456FC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 0x18;
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A1;
        c.A0 = 0x14;
        c.A1 = 0;
        c.A2 = 0;
        mem.WriteU32(c.SP + 0x14, c.RA);
        c.A3 = 0;
        c.RA = 0x80045720;
        func_8007D018(c, m);
        c.V0 = 0x80040000;
        c.V0 = (uint)((int)c.V0 + 0x561C);
        mem.WriteU32(c.S0 + 0x64, c.V0);
        c.V0 = 1;
        mem.WriteU16(c.S0 + 0x4C, (ushort)c.V0);
        c.V0 = 0x2C;
        mem.WriteU16(c.S0 + 0x46, 0);
        mem.WriteU16(c.S0 + 0x44, 0);
        mem.WriteU16(c.S0 + 0x40, (ushort)c.V0);
        c.RA = 0x80045748;
        func_8006BFCC(c, m);
        // The record is left unarmed only when func_8006BFCC returns nonzero and the word at
        // 0x800A1920 is zero. In that case 0x800A17A4 gets 0, +0x64 keeps 0x8004561C and the
        // method returns 0.
        bool armed = true;
        if (c.V0 != 0) {
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 0x1920);
            if (c.V0 == 0) {
                c.At = 0x800A0000;
                mem.WriteU32(c.At + 0x17A4, 0);
                c.V0 = 0;
                armed = false;
            }
        }
        if (armed) {
            // Arming writes 0x7FFFFFFF to 0x800A17A4, which makes func_8004561C clear +0x64 on its
            // next run, and replaces +0x64 with 0x800456E0. If func_8006343C returns 0,
            // func_800611F0(2, 999) runs and then func_800635EC, in that order.
            c.V0 = 0x7FFF_0000;
            c.V0 |= 0xFFFF;
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 0x17A4, c.V0);
            c.V0 = 0x80040000;
            c.V0 = (uint)((int)c.V0 + 0x56E0);
            mem.WriteU32(c.S0 + 0x64, c.V0);
            c.RA = 0x80045790;
            func_8006343C(c, m);
            if (c.V0 == 0) {
                c.A0 = 2;
                c.A1 = 999;
                c.RA = 0x800457A4;
                func_800611F0(c, m);
                c.RA = 0x800457AC;
                func_800635EC(c, m);
            }
            c.V0 = 0;
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Sets halfword +0x44 to 0x4000, clears +0x64 and +0x4C, and returns 0. Unlike its neighbours,
    /// it stores no follow-on number.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800457C4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x4000;
        mem.WriteU16(c.A1 + 0x44, (ushort)c.V0);
        c.V0 = 0;
        mem.WriteU32(c.A1 + 0x64, 0);
        mem.WriteU16(c.A1 + 0x4C, 0);
    }

    /// <summary>
    /// Sets +0x64 to 0x8004561C, +0x4C to 1, +0x40 to 0x37 and +0x46 to 0, and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800457DC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80040000;
        c.V0 = (uint)((int)c.V0 + 0x561C);
        mem.WriteU32(c.A1 + 0x64, c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A1 + 0x4C, (ushort)c.V0);
        c.V0 = 0x37;
        mem.WriteU16(c.A1 + 0x40, (ushort)c.V0);
        c.V0 = 0;
        mem.WriteU16(c.A1 + 0x46, 0);
    }

    /// <summary>
    /// Matches func_800457DC except that it stores 0x800457DC, so its value chains through
    /// func_800457DC to 0x8004561C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80045804(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80040000;
        c.V0 = (uint)((int)c.V0 + 0x57DC);
        mem.WriteU32(c.A1 + 0x64, c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A1 + 0x4C, (ushort)c.V0);
        c.V0 = 0x37;
        mem.WriteU16(c.A1 + 0x40, (ushort)c.V0);
        c.V0 = 0;
        mem.WriteU16(c.A1 + 0x46, 0);
    }

    /// <summary>
    /// Returns 0 if func_80044E50 returns nonzero, or if byte GP+0x6C0 is 1, 2, 0xA or 0xD. A0 is
    /// kept in S0 because the call overwrites it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004582C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 0x18;
        mem.WriteU32(c.SP + 0x10, c.S0);
        mem.WriteU32(c.SP + 0x14, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80045840;
        func_80044E50(c, m);
        if (c.V0 != 0) {
            c.V0 = 0;
        }
        else {
            c.V0 = 0;
            c.V1 = mem.ReadU8(c.GP + 0x6C0);
            c.V0 = (uint)((int)c.V1 - 1);
            // The unsigned test (b - 1) < 2 matches only 1 and 2. For b = 0, the subtraction wraps
            // to 0xFFFFFFFF and the test fails.
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = 0;
            }
            else {
                c.V0 = 0;
                c.V1 &= 0xFF;
                c.V0 = 0xA;
                if (c.V1 == c.V0 || c.V1 == 0xD) {
                    c.V0 = 0;
                }
                else {
                    // Sets word 0x800BF8C8 to 0x8004503C, halfword 0x800BF8B0 to 1 and halfword
                    // 0x800BF8AA to 0, and clears byte GP+0x6E4 if it is set. Setting GP+0x6C0 to
                    // 0xD makes any repeat call return 0 until that byte changes.
                    c.V1 = mem.ReadU8(c.GP + 0x6E4);
                    c.V0 = 0x80040000;
                    c.V0 = (uint)((int)c.V0 + 0x503C);
                    c.At = 0x800C0000;
                    mem.WriteU32(c.At - 0x738, c.V0);
                    c.V0 = 1;
                    c.At = 0x800C0000;
                    mem.WriteU16(c.At - 0x750, (ushort)c.V0);
                    c.V0 = 0xD;
                    c.At = 0x800C0000;
                    mem.WriteU16(c.At - 0x756, 0);
                    mem.WriteU8(c.GP + 0x6C0, (byte)c.V0);
                    // Only the low byte of A0 counts: nonzero writes 0x3B and zero writes 0x3A.
                    // The target is the halfword that func_8004513C sets to 0x30 or 0x16, and
                    // since 0x3A and 0x3B are neither, its next run replaces them whatever S1 is.
                    // The method returns 1.
                    c.V0 = c.S0 << 24;
                    if (c.V1 != 0) {
                        mem.WriteU8(c.GP + 0x6E4, 0);
                    }
                    if (c.V0 != 0) {
                        c.V0 = 0x3B;
                    }
                    else {
                        c.V0 = 0x3A;
                    }
                    c.At = 0x800C0000;
                    mem.WriteU16(c.At - 0x75C, (ushort)c.V0);
                    c.V0 = 1;
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Sets +0x64 to 0x8004561C, +0x4C to 1, +0x40 to 0xE and +0x46 to 0, and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800458E8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80040000;
        c.V0 = (uint)((int)c.V0 + 0x561C);
        mem.WriteU32(c.A1 + 0x64, c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A1 + 0x4C, (ushort)c.V0);
        c.V0 = 0xE;
        mem.WriteU16(c.A1 + 0x40, (ushort)c.V0);
        c.V0 = 0;
        mem.WriteU16(c.A1 + 0x46, 0);
    }

    /// <summary>
    /// Works like func_800458E8 but stores 0x800458E8 and sets +0x40 to 0xF, so the chain runs
    /// through func_800458E8 to 0x8004561C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80045910(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80040000;
        c.V0 = (uint)((int)c.V0 + 0x58E8);
        mem.WriteU32(c.A1 + 0x64, c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A1 + 0x4C, (ushort)c.V0);
        c.V0 = 0xF;
        mem.WriteU16(c.A1 + 0x40, (ushort)c.V0);
        c.V0 = 0;
        mem.WriteU16(c.A1 + 0x46, 0);
    }

    /// <summary>
    /// Sets +0x64 to 0x800457C4 and +0x40 to 0x17. Like func_8004561C, it also clears words +0x1C
    /// and +0x24 and the word at 0x800A17F0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80045938(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80040000;
        c.V0 = (uint)((int)c.V0 + 0x57C4);
        mem.WriteU32(c.A1 + 0x64, c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A1 + 0x4C, (ushort)c.V0);
        c.V0 = 0x17;
        mem.WriteU16(c.A1 + 0x40, (ushort)c.V0);
        mem.WriteU16(c.A1 + 0x46, 0);
        mem.WriteU32(c.A1 + 0x1C, 0);
        mem.WriteU32(c.A1 + 0x24, 0);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 0x17F0, 0);
        c.V0 = 0;
    }

    /// <summary>
    /// Works like func_80045938 but stores 0x8004561C in +0x64 and sets +0x40 to 0x20. It returns
    /// 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80045970(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80040000;
        c.V0 = (uint)((int)c.V0 + 0x561C);
        mem.WriteU32(c.A1 + 0x64, c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A1 + 0x4C, (ushort)c.V0);
        c.V0 = 0x20;
        mem.WriteU16(c.A1 + 0x40, (ushort)c.V0);
        mem.WriteU16(c.A1 + 0x46, 0);
        mem.WriteU32(c.A1 + 0x1C, 0);
        mem.WriteU32(c.A1 + 0x24, 0);
        c.At = 0x800A0000;
        mem.WriteU32(c.At + 0x17F0, 0);
        c.V0 = 0;
    }

}
