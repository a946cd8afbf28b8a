/*
 * Runs a long setup sequence and three grid lookups over one shared register context and memory.
 * func_80025F6C clears a flag byte in each record of a table and runs several callees on space
 * reserved from a separately tracked stack area. It also records how far a halfword counter
 * advanced across four phases, derives a value clamped to 0..0xEF from stored position words, and
 * writes values based on it into five record groups. func_8002669C clamps a column and row to a
 * byte grid described by the structure whose pointer sits at 0x800A0DAC, then scales the byte it
 * reads. func_80026744 and func_800267E4 turn 16.16 coordinates into that column and row, then
 * return or store the looked-up value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Takes no arguments and returns nothing. The 0x60-byte frame keeps RA and S0–S3 at
        /// 0x48–0x58, a three-word vector at 0x10–0x18 and the raised top of each reserved area at
        /// 0x20–0x34. S0–S3 are reloaded before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80025F6C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x60;
            mem.WriteU32(c.SP + 0x58, c.RA);
            mem.WriteU32(c.SP + 0x54, c.S3);
            mem.WriteU32(c.SP + 0x50, c.S2);
            mem.WriteU32(c.SP + 0x4C, c.S1);
            mem.WriteU32(c.SP + 0x48, c.S0);
            c.RA = 0x80025F88;
            func_80029484(c, m);
            // Clears byte 7 of every 16-byte record in the array pointed to by word +0x48 of the
            // structure at 0x800A0DAC; word +0x44 is the count. With a count of 3, bytes at +0x7,
            // +0x17 and +0x27 are zeroed. The pointer and count are reloaded each pass, and a zero
            // count skips the loop.
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 0xDAC);
            c.V0 = mem.ReadU32(c.V1 + 0x44);
            c.A3 = 0u;
            if (c.V0 != 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1 + 0x48);
                    c.V1 = c.A3 << 4;
                    c.V1 += c.V0;
                    mem.WriteU8(c.V1 + 0x7, (byte)0);
                    c.V1 = 0x800A0000;
                    c.V1 = mem.ReadU32(c.V1 + 0xDAC);
                    c.V0 = mem.ReadU32(c.V1 + 0x44);
                    c.A3 += 0x1;
                    c.V0 = (c.A3 < c.V0) ? 1u : 0u;
                } while (c.V0 != 0);
            }
            // This callee is skipped only when the word at 0x800A1778 is nonzero and the word at
            // 0x800A1518 is zero; every other combination runs it.
            bool skipFirst = false;
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 0x1778);
            if (c.V0 != 0) {
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 0x1518);
                skipFirst = c.V0 == 0;
            }
            if (!skipFirst) {
                // Raises the word at 0x800C1698 by 0x3FC, stores the caller's SP in the last word
                // below the new top and runs the callee with SP there. For example, a top of T
                // becomes T+0x3FC and the old SP goes to T+0x3F8. The raise and the later lowering
                // must use the same amount, or later reservations start from a shifted top.
                c.S0 = 0x800C0000;
                c.S0 += 0x1698;
                c.V0 = mem.ReadU32(c.S0);
                c.V0 += 0x3FC;
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU32(c.SP + 0x20, c.V0);
                c.V0 = c.V0 - 4;
                mem.WriteU32(c.V0, c.SP);
                c.SP = c.V0;
                c.A0 = 0xF0;
                c.RA = 0x8002602C;
                func_800367A0(c, m);
                // The saved SP is read back from the word SP now points at, so the callee must
                // leave SP as it found it.
                c.SP = mem.ReadU32(c.SP);
                c.V0 = mem.ReadU32(c.S0);
                c.V0 -= 0x3FC;
                mem.WriteU32(c.S0, c.V0);
            }
            c.RA = 0x8002604C;
            func_8004A688(c, m);
            bool skipSecond = false;
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 0x1778);
            if (c.V0 != 0) {
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 0x1518);
                skipSecond = c.V0 == 0;
            }
            if (!skipSecond) {
                c.S0 = 0x800C0000;
                c.S0 += 0x1698;
                c.V0 = mem.ReadU32(c.S0);
                c.V0 += 0x3FC;
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU32(c.SP + 0x24, c.V0);
                c.V0 = c.V0 - 4;
                mem.WriteU32(c.V0, c.SP);
                c.SP = c.V0;
                c.RA = 0x800260A4;
                func_8005865C(c, m);
                c.SP = mem.ReadU32(c.SP);
                c.V0 = mem.ReadU32(c.S0);
                c.V0 -= 0x3FC;
                mem.WriteU32(c.S0, c.V0);
            }
            // A0 is 0x800EB98C; the same address is read later as one of the position words.
            c.A0 = 0x800F0000;
            c.A0 -= 0x4674;
            c.RA = 0x800260CC;
            func_8005BFDC(c, m);
            c.RA = 0x800260D4;
            func_800158AC(c, m);
            // 0x800A17B8 receives 0x7FFF0000, while 0x800A1804 and 0x800A18C8 are zeroed.
            c.V0 = 0x7FFF0000;
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 0x1804, 0u);
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 0x18C8, 0u);
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 0x17B8, c.V0);
            c.RA = 0x800260F8;
            func_80077CA8(c, m);
            // S0 is 0x800BFA78; its word is the first argument, and S0-0x214 (0x800BF864) is
            // reused as the first argument of the next call.
            c.S0 = 0x800C0000;
            c.S0 -= 0x588;
            c.A0 = mem.ReadU32(c.S0);
            c.A1 = 0;
            c.A2 = 0x10;
            c.RA = 0x80026110;
            func_8008F0A0(c, m);
            c.V0 = 0x800C0000;
            c.V0 = mem.ReadU32(c.V0 - 0x63C);
            // The halfword at +0x24 of the structure pointed to by 0x800BF9C4 is sign-extended
            // before being passed, so 0xFFFF arrives as -1.
            c.A1 = ((uint)(short)mem.ReadU16(c.V0 + 0x24));
            c.A0 = c.S0 - 0x214;
            c.A2 = 0x13;
            c.RA = 0x8002612C;
            func_80053194(c, m);
            c.RA = 0x80026134;
            func_800787D4(c, m);
            c.RA = 0x8002613C;
            func_80078D0C(c, m);
            c.A0 = 0;
            c.RA = 0x80026144;
            func_800785FC(c, m);
            c.A0 = 0x1;
            c.RA = 0x8002614C;
            func_800785FC(c, m);
            c.A0 = 0x3;
            c.RA = 0x80026154;
            func_800785FC(c, m);
            c.RA = 0x8002615C;
            func_8007855C(c, m);
            // S3 snapshots the signed halfword at 0x800A18E0 + 2*index, where index is the word at
            // 0x800A17E8. After each phase the new entry minus S3 is stored and S3 is re-read. An
            // entry going from 10 to 14 stores 4.
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 0x17E8);
            // The word at GP+0x7D0 is set to 0, 1, 3 and 2 before successive phases; the write of
            // 3 happens only when the third callee runs.
            mem.WriteU32(c.GP + 0x7D0, 0u);
            c.V0 = c.V0 << 1;
            c.At = 0x800A0000;
            c.At = (uint)(c.At + c.V0);
            c.S3 = ((uint)(short)mem.ReadU16(c.At + 0x18E0));
            c.A0 = 0;
            c.RA = 0x80026180;
            func_8001C3E8(c, m);
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 0x17E8);
            c.S0 = 0x800A0000;
            c.S0 += 0x18E0;
            c.V1 = c.V1 << 1;
            c.V1 = (uint)(c.V1 + c.S0);
            c.V0 = ((uint)(short)mem.ReadU16(c.V1));
            c.S1 = 0x800F0000;
            c.S1 -= 0x4654;
            c.V0 = c.V0 - c.S3;
            // Advance over func_8001C3E8 goes to 0x800EB9AC.
            mem.WriteU32(c.S1, c.V0);
            c.S3 = ((uint)(short)mem.ReadU16(c.V1));
            c.V0 = 0x1;
            mem.WriteU32(c.GP + 0x7D0, c.V0);
            c.S2 = 0x800C0000;
            c.S2 += 0x1698;
            c.V0 = mem.ReadU32(c.S2);
            // Same reservation scheme as above, with 0x290 bytes for func_8001D840.
            c.V0 += 0x290;
            mem.WriteU32(c.S2, c.V0);
            mem.WriteU32(c.SP + 0x28, c.V0);
            c.V0 = c.V0 - 4;
            mem.WriteU32(c.V0, c.SP);
            c.SP = c.V0;
            c.A0 = 0;
            c.RA = 0x800261E8;
            func_8001D840(c, m);
            c.SP = mem.ReadU32(c.SP);
            // A1 keeps the still-raised top; the third reservation below builds on it.
            c.A1 = mem.ReadU32(c.S2);
            c.V0 = c.A1 - 0x290;
            mem.WriteU32(c.S2, c.V0);
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 0x17E8);
            c.V1 = c.V1 << 1;
            c.V1 = (uint)(c.V1 + c.S0);
            c.V0 = ((uint)(short)mem.ReadU16(c.V1));
            c.A0 = 0x800A0000;
            c.A0 = mem.ReadU32(c.A0 + 0x1778);
            c.V0 = c.V0 - c.S3;
            // Advance over the func_8001D840 phase goes to 0x800EB9B0.
            mem.WriteU32(c.S1 + 0x4, c.V0);
            c.S3 = ((uint)(short)mem.ReadU16(c.V1));
            // Uses the same condition as the two earlier optional calls. When skipped, the next
            // stored advance is zero unless the counter moves on its own.
            bool runThird = true;
            if (c.A0 != 0) {
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 0x1518);
                runThird = c.V0 != 0;
            }
            c.V0 = 0x3;
            if (runThird) {
                mem.WriteU32(c.GP + 0x7D0, c.V0);
                // Adds 8 to the already raised top and later subtracts 0x298, so the net
                // reservation is 0x298. A base of B becomes B+0x298 and returns to B.
                c.V0 = c.A1 + 0x8;
                mem.WriteU32(c.S2, c.V0);
                mem.WriteU32(c.SP + 0x2C, c.V0);
                c.V0 = c.V0 - 4;
                mem.WriteU32(c.V0, c.SP);
                c.SP = c.V0;
                c.A0 = 0;
                c.RA = 0x8002626C;
                func_800170EC(c, m);
                c.SP = mem.ReadU32(c.SP);
                c.V0 = mem.ReadU32(c.S2);
                c.V0 -= 0x298;
                mem.WriteU32(c.S2, c.V0);
            }
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 0x17E8);
            c.S1 = 0x800A0000;
            c.S1 += 0x18E0;
            c.V1 = c.V1 << 1;
            c.V1 = (uint)(c.V1 + c.S1);
            c.V0 = ((uint)(short)mem.ReadU16(c.V1));
            c.S2 = 0x800F0000;
            c.S2 -= 0x4648;
            c.V0 = c.V0 - c.S3;
            // Advance over the optional third phase goes to 0x800EB9B8.
            mem.WriteU32(c.S2, c.V0);
            c.S3 = ((uint)(short)mem.ReadU16(c.V1));
            // GP+0x934 and GP+0x938 are seeded with 0 and 0x140 before func_8001FEA0. Whatever
            // values they hold afterwards are copied to GP+0x820 and GP+0x824.
            mem.WriteU32(c.GP + 0x934, 0u);
            c.V0 = 0x140;
            mem.WriteU32(c.GP + 0x938, c.V0);
            c.V0 = 0x2;
            mem.WriteU32(c.GP + 0x7D0, c.V0);
            c.S0 = 0x800C0000;
            c.S0 += 0x1698;
            c.V0 = mem.ReadU32(c.S0);
            c.V0 += 0x25C;
            mem.WriteU32(c.S0, c.V0);
            mem.WriteU32(c.SP + 0x30, c.V0);
            c.V0 = c.V0 - 4;
            mem.WriteU32(c.V0, c.SP);
            c.SP = c.V0;
            c.RA = 0x800262F8;
            func_8001FEA0(c, m);
            c.SP = mem.ReadU32(c.SP);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 -= 0x25C;
            mem.WriteU32(c.S0, c.V0);
            c.V0 = mem.ReadU32(c.GP + 0x938);
            c.V1 = mem.ReadU32(c.GP + 0x934);
            mem.WriteU32(c.GP + 0x824, c.V0);
            mem.WriteU32(c.GP + 0x820, c.V1);
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 0x17E8);
            // Builds a vector at SP+0x10: x = (word 0x800EB98C - word 0x800EB998) >> 16, y = 0, z
            // = (word 0x800EB994 - word 0x800EB9A0) >> 16. Only the integer halves of the
            // differences survive.
            c.V1 = 0x800F0000;
            c.V1 = mem.ReadU32(c.V1 - 0x4674);
            c.A0 = 0x800F0000;
            c.A0 = mem.ReadU32(c.A0 - 0x4668);
            c.A2 = 0x800F0000;
            c.A2 = mem.ReadU32(c.A2 - 0x4660);
            c.V0 = c.V0 << 1;
            c.V0 = (uint)(c.V0 + c.S1);
            c.A1 = ((uint)(short)mem.ReadU16(c.V0));
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x466C);
            c.V1 = c.V1 - c.A0;
            c.V1 = (uint)((int)c.V1 >> 16);
            mem.WriteU32(c.SP + 0x10, c.V1);
            mem.WriteU32(c.SP + 0x14, 0u);
            c.V0 = c.V0 - c.A2;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A1 = c.A1 - c.S3;
            mem.WriteU32(c.SP + 0x18, c.V0);
            // Advance over func_8001FEA0 goes to 0x800EB9B4.
            mem.WriteU32(c.S2 - 0x4, c.A1);
            c.A0 = c.SP + 0x10;
            // When both components are zero, GP+0xB20 is set straight to 0x64 and the division is
            // never reached.
            if (c.V1 != 0 || c.V0 != 0) {
                c.A1 = c.A0;
                c.RA = 0x800263A0;
                // Square0 is given the vector as both source and destination. The words it leaves
                // at SP+0x10 and SP+0x18 are summed and passed to SquareRoot0, whose V0 becomes
                // the divisor.
                Square0(c, m);
                c.V0 = mem.ReadU32(c.SP + 0x10);
                c.A0 = mem.ReadU32(c.SP + 0x18);
                c.A0 = c.V0 + c.A0;
                c.RA = 0x800263B0;
                SquareRoot0(c, m);
                c.A2 = 0x800F0000;
                c.A2 = mem.ReadU32(c.A2 - 0x4670);
                c.A1 = 0x800F0000;
                c.A1 = mem.ReadU32(c.A1 - 0x4664);
                c.A0 = 0x800A0000;
                c.A0 = mem.ReadU32(c.A0 + 0xE5C);
                // The numerator is ((word 0x800EB990 - word 0x800EB99C) >> 16) times the word at
                // 0x800A0E5C, keeping only the low 32 bits.
                c.V1 = c.A2 - c.A1;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.LO = (uint)((int)c.V1 * (int)c.A0);
                c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.A0) >> 32);
                c.V1 = c.LO;
                // A zero divisor skips the division and calls Bios.Break. Dividing 0x80000000 by
                // -1 also breaks; its quotient is pinned to 0x80000000.
                if (c.V0 != 0) {
                    if (c.V1 == 0x80000000U && c.V0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                if (c.V0 == 0) {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFF;
                bool byMinusOne = c.V0 == c.At;
                c.At = 0x80000000;
                if (byMinusOne && c.V1 == c.At) {
                    Bios.Break(c, m);
                }
                c.V0 = c.LO;
                // The quotient plus 0xA4 is kept only if it lies in 0..0xEF. For example, a
                // quotient of 10 gives 0xAE, which is kept.
                c.V0 += 0xA4;
                mem.WriteU32(c.GP + 0xB20, c.V0);
                if ((int)c.V0 >= 0) {
                    c.V0 = ((int)c.V0 < 0xF0) ? 1u : 0u;
                    bool inRange = c.V0 != 0;
                    c.V0 = ((int)c.A1 < (int)c.A2) ? 1u : 0u;
                    // An overflow above 0xEF becomes 0xEF when the word at 0x800EB99C is below the
                    // word at 0x800EB990, and 0 otherwise.
                    if (!inRange) {
                        bool toMax = c.V0 != 0;
                        c.V0 = 0xEF;
                        mem.WriteU32(c.GP + 0xB20, toMax ? c.V0 : 0u);
                    }
                } else {
                    // A negative result becomes 0 when the word at 0x800EB990 is below the word at
                    // 0x800EB99C, and 0xEF otherwise. Equal words therefore give 0xEF here but 0
                    // in the overflow case above.
                    c.V0 = ((int)c.V0 < 0xF0) ? 1u : 0u;
                    c.V0 = ((int)c.A2 < (int)c.A1) ? 1u : 0u;
                    bool toZero = c.V0 != 0;
                    c.V0 = 0xEF;
                    mem.WriteU32(c.GP + 0xB20, toZero ? 0u : c.V0);
                }
            } else {
                c.V0 = 0x64;
                mem.WriteU32(c.GP + 0xB20, c.V0);
            }
            c.V0 = mem.ReadU32(c.GP + 0xB20);
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 0x1930);
            // S0 = GP+0xB20 - 0x10 + word at 0x800A1930, clamped to 0x14..0xEF. For example, 0x64
            // with an offset of 0 gives 0x54, and 0x18 with an offset of -0x10 gives 0x14.
            c.V0 -= 0x10;
            c.S0 = c.V0 + c.V1;
            c.V0 = ((int)c.S0 < 0x14) ? 1u : 0u;
            if (c.V0 != 0) {
                c.S0 = 0x14;
            }
            c.V0 = ((int)c.S0 < 0xF0) ? 1u : 0u;
            if (c.V0 == 0) {
                c.S0 = 0xEF;
            }
            c.A0 = mem.ReadU32(c.GP + 0x70);
            // Passes the word at GP+0x70 shifted left by 18; bits above bit 13 are lost.
            c.A0 = c.A0 << 18;
            c.RA = 0x80026494;
            func_80026A70(c, m);
            c.A3 = 0;
            c.T1 = mem.ReadU32(c.GP + 0xB20);
            // T5 = 0x55555556. For signed x, the high word of x*T5 minus (x >> 31) equals x / 3
            // truncated toward zero.
            c.T5 = 0x55550000;
            c.A2 = 0x800A0000;
            c.A2 = mem.ReadU32(c.A2 + 0x17E8);
            c.T5 |= 0x5556;
            c.V1 = 0x800A0000;
            c.V1 += 0x1840;
            c.A0 = 0x800A0000;
            c.A0 += 0x1744;
            c.T4 = c.T1;
            c.T3 = c.T1 - 0x10;
            // V0 becomes index*4 and then index*20. Each of the three pointer arrays at
            // 0x800AD6F8, 0x800C1CE0 and 0x800EA970 holds five pointers per index; index 2 starts
            // 40 bytes in. T2 and A0 use index*4 into the one-pointer arrays at 0x800A1840 and
            // 0x800A1744.
            c.V0 = c.A2 << 2;
            c.T2 = c.V0 + c.V1;
            c.A0 = c.V0 + c.A0;
            c.A1 = mem.ReadU32(c.A0);
            c.V0 += c.A2;
            c.V0 = c.V0 << 2;
            c.V1 = 0x800B0000;
            c.V1 -= 0x2908;
            c.A2 = c.V0 + c.V1;
            c.V1 = 0x800C0000;
            c.V1 += 0x1CE0;
            // The object pointed to from 0x800A1744 gets S0 at +0xA and +0x12.
            mem.WriteU16(c.A1 + 0xA, (ushort)c.S0);
            c.A0 = mem.ReadU32(c.A0);
            c.T0 = c.V0 + c.V1;
            c.V1 = 0x800F0000;
            c.V1 -= 0x5690;
            c.A1 = c.V0 + c.V1;
            mem.WriteU16(c.A0 + 0x12, (ushort)c.S0);
            // Runs exactly five times, advancing A1, T0 and A2 by one pointer each pass. In each
            // pass the halfwords at +0xA and +0x16 receive one value and those at +0x22 and +0x2E
            // another: for the A1 object they are GP+0xB20 - 0x10 and S0, and for the T0 object
            // GP+0xB20 - 0x40 and GP+0xB20.
            do {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A1);
                mem.WriteU16(c.V0 + 0xA, (ushort)c.T3);
                c.V0 = mem.ReadU32(c.A1);
                mem.WriteU16(c.V0 + 0x16, (ushort)c.T3);
                c.V0 = mem.ReadU32(c.A1);
                mem.WriteU16(c.V0 + 0x22, (ushort)c.S0);
                c.V0 = mem.ReadU32(c.A1);
                mem.WriteU16(c.V0 + 0x2E, (ushort)c.S0);
                c.V0 = mem.ReadU32(c.T0);
                c.V1 = c.T1 - 0x40;
                mem.WriteU16(c.V0 + 0xA, (ushort)c.V1);
                c.V0 = mem.ReadU32(c.T0);
                mem.WriteU16(c.V0 + 0x16, (ushort)c.V1);
                c.V0 = mem.ReadU32(c.T0);
                mem.WriteU16(c.V0 + 0x22, (ushort)c.T4);
                c.V0 = mem.ReadU32(c.T0);
                mem.WriteU16(c.V0 + 0x2E, (ushort)c.T4);
                // h is the signed halfword at +6 of the object pointed to from 0x800A1840. T2
                // never advances, so all five A2 objects use the same h. The stored value is
                // GP+0xB20 - (2h)/3.
                c.V0 = mem.ReadU32(c.T2);
                c.V0 = ((uint)(short)mem.ReadU16(c.V0 + 0x6));
                c.V0 = c.V0 << 1;
                c.LO = (uint)((int)c.V0 * (int)c.T5);
                c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.T5) >> 32);
                c.V1 = mem.ReadU32(c.A2);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.T6 = c.HI;
                c.V0 = c.T6 - c.V0;
                c.V0 = c.T1 - c.V0;
                mem.WriteU16(c.V1 + 0xA, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.A2);
                c.V0 = ((uint)(short)mem.ReadU16(c.V1 + 0xA));
                // The value is reread as a signed halfword, and anything above zero is replaced by
                // 0. For example, with GP+0xB20 = 100: h = 30 gives 100-20 = 80, stored as 0,
                // while h = 200 gives 100-133 = -33, which is kept.
                if ((int)c.V0 > 0) {
                    mem.WriteU16(c.V1 + 0xA, (ushort)0);
                }
                c.V0 = mem.ReadU32(c.T2);
                c.V0 = ((uint)(short)mem.ReadU16(c.V0 + 0x6));
                c.V0 = c.V0 << 1;
                c.LO = (uint)((int)c.V0 * (int)c.T5);
                c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.T5) >> 32);
                c.V1 = mem.ReadU32(c.A2);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.T6 = c.HI;
                c.V0 = c.T6 - c.V0;
                c.V0 = c.T1 - c.V0;
                mem.WriteU16(c.V1 + 0x16, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.A2);
                c.V0 = ((uint)(short)mem.ReadU16(c.V1 + 0x16));
                if ((int)c.V0 > 0) {
                    mem.WriteU16(c.V1 + 0x16, (ushort)0);
                }
                c.V0 = mem.ReadU32(c.A2);
                c.T0 += 0x4;
                mem.WriteU16(c.V0 + 0x22, (ushort)c.T1);
                c.V0 = mem.ReadU32(c.A2);
                c.A1 += 0x4;
                c.A3 += 0x1;
                mem.WriteU16(c.V0 + 0x2E, (ushort)c.T1);
                c.V0 = ((int)c.A3 < 5) ? 1u : 0u;
                c.A2 += 0x4;
            } while (c.V0 != 0);
            // A single 0x3FC reservation covers both func_80055684 and func_800290EC, which run
            // back to back on the same area.
            c.S0 = 0x800C0000;
            c.S0 += 0x1698;
            c.V0 = mem.ReadU32(c.S0);
            c.V0 += 0x3FC;
            mem.WriteU32(c.S0, c.V0);
            mem.WriteU32(c.SP + 0x34, c.V0);
            c.V0 = c.V0 - 4;
            mem.WriteU32(c.V0, c.SP);
            c.SP = c.V0;
            c.RA = 0x8002665C;
            func_80055684(c, m);
            c.RA = 0x80026664;
            func_800290EC(c, m);
            c.SP = mem.ReadU32(c.SP);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 -= 0x3FC;
            mem.WriteU32(c.S0, c.V0);
            c.RA = mem.ReadU32(c.SP + 0x58);
            c.S3 = mem.ReadU32(c.SP + 0x54);
            c.S2 = mem.ReadU32(c.SP + 0x50);
            c.S1 = mem.ReadU32(c.SP + 0x4C);
            c.S0 = mem.ReadU32(c.SP + 0x48);
            c.SP += 0x60;
        }

        /// <summary>
        /// Takes column A0 and row A1, each clamped to 0..size-1 using width +0x4C and height +0x50
        /// of the structure at 0x800A0DAC. It reads the byte at (word +0x54) + row*width + column
        /// and returns V0 = (byte&lt;&lt;16 * word GP+0x3D0) / 255 + word +0x2C. Negative inputs
        /// become 0 before the upper bound is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002669C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            if ((int)c.A0 < 0) {
                c.A0 = 0;
            }
            c.A3 = 0x800A0000;
            c.A3 = mem.ReadU32(c.A3 + 0xDAC);
            c.A2 = mem.ReadU32(c.A3 + 0x4C);
            c.V0 = (c.A0 < c.A2) ? 1u : 0u;
            if (c.V0 == 0) {
                c.A0 = c.A2 - 1;
            }
            if ((int)c.A1 < 0) {
                c.A1 = 0;
            }
            c.V1 = mem.ReadU32(c.A3 + 0x50);
            c.V0 = (c.A1 < c.V1) ? 1u : 0u;
            if (c.V0 != 0) {
                // Only the product formed from the final row is kept in LO. In the clamped branch,
                // the earlier product is replaced by (height-1)*width.
                c.LO = (uint)((int)c.A1 * (int)c.A2);
                c.HI = (uint)(((long)(int)c.A1 * (long)(int)c.A2) >> 32);
            } else {
                c.LO = (uint)((int)c.A1 * (int)c.A2);
                c.HI = (uint)(((long)(int)c.A1 * (long)(int)c.A2) >> 32);
                c.A1 = c.V1 - 1;
                c.LO = (uint)((int)c.A1 * (int)c.A2);
                c.HI = (uint)(((long)(int)c.A1 * (long)(int)c.A2) >> 32);
            }
            c.V0 = mem.ReadU32(c.A3 + 0x54);
            c.V1 = c.LO;
            c.V1 = c.A0 + c.V1;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU8(c.V0);
            // The byte is shifted to 16.16 before scaling, so byte 255 yields exactly the GP+0x3D0
            // scale in 16.16 and byte 0 yields 0.
            c.V1 = mem.ReadU32(c.GP + 0x3D0);
            c.V0 = c.V0 << 16;
            c.LO = (uint)((int)c.V1 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
            c.V1 = c.LO;
            // Multiplying by 0x80808081, adding the dividend to the high word, shifting right by 7
            // and subtracting the sign bit divides by 255 truncated toward zero. For example,
            // 255<<16 times a scale of 2 gives 0x1FE0000, and that divided by 255 is 0x20000.
            c.V0 = 0x80800000;
            c.V0 |= 0x8081;
            c.LO = (uint)((int)c.V1 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
            c.A0 = mem.ReadU32(c.A3 + 0x2C);
            c.T0 = c.HI;
            c.V0 = c.T0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 7);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + c.A0;
        }

        /// <summary>
        /// Maps 16.16 coordinates to a grid cell and returns the func_8002669C result in V0. The
        /// column is ((A0&gt;&gt;16) - word +0x24) / GP+0x3D4, and the row is (word +0x38 -
        /// (A1&gt;&gt;16)) / GP+0x3D8, so rows count downward from +0x38. For example, with origin
        /// 2, cell size 1 and x = 5.0, the column is 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026744(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A2 = 0x800A0000;
            c.A2 = mem.ReadU32(c.A2 + 0xDAC);
            c.SP -= 0x18;
            mem.WriteU32(c.SP + 0x10, c.RA);
            c.V1 = mem.ReadU32(c.A2 + 0x24);
            c.V0 = mem.ReadU32(c.GP + 0x3D4);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A0 = c.A0 - c.V1;
            if (c.V0 != 0) {
                if (c.A0 == 0x80000000U && c.V0 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            // Each zero divisor skips its division, calls Bios.Break, and leaves LO holding the
            // previous result.
            if (c.V0 == 0) {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFF;
            bool firstByMinusOne = c.V0 == c.At;
            c.At = 0x80000000;
            if (firstByMinusOne && c.A0 == c.At) {
                Bios.Break(c, m);
            }
            c.A0 = c.LO;
            c.V0 = mem.ReadU32(c.A2 + 0x38);
            c.V1 = mem.ReadU32(c.GP + 0x3D8);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.V0 = c.V0 - c.A1;
            if (c.V1 != 0) {
                if (c.V0 == 0x80000000U && c.V1 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            if (c.V1 == 0) {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFF;
            bool secondByMinusOne = c.V1 == c.At;
            c.At = 0x80000000;
            if (secondByMinusOne && c.V0 == c.At) {
                Bios.Break(c, m);
            }
            c.V0 = c.LO;
            // The row goes in A1 while A0 still holds the column, matching func_8002669C's
            // argument order.
            c.A1 = c.V0;
            c.RA = 0x800267D4;
            func_8002669C(c, m);
            c.RA = mem.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }

        /// <summary>
        /// Takes 16.16 coordinates in A0 and A1 and a halfword triple at A2. It writes x&gt;&gt;16
        /// to +0, the looked-up value &gt;&gt;16 to +2 and z&gt;&gt;16 to +4. Both subtractions
        /// happen in 16.16 before dividing, and the quotient is shifted down afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800267E4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = c.A0;
            c.A0 = 0x800A0000;
            c.A0 = mem.ReadU32(c.A0 + 0xDAC);
            mem.WriteU32(c.SP + 0x1C, c.RA);
            mem.WriteU32(c.SP + 0x18, c.S2);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.V0 = mem.ReadU32(c.A0 + 0x24);
            c.V1 = mem.ReadU32(c.GP + 0x3D4);
            // The origin words +0x24 and +0x38 are shifted into 16.16 first. With origin 2, cell
            // size 1 and x = 0x50000, the result is 0x30000 / 1 >> 16, giving 3.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)(c.S1 - c.V0);
            if (c.V1 != 0) {
                if (c.V0 == 0x80000000U && c.V1 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            if (c.V1 == 0) {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFF;
            bool firstByMinusOne = c.V1 == c.At;
            c.At = 0x80000000;
            if (firstByMinusOne && c.V0 == c.At) {
                Bios.Break(c, m);
            }
            c.V0 = c.LO;
            c.S2 = c.A1;
            c.S0 = c.A2;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Slots +0 and +4 of the output first hold the cell column and row, and are
            // overwritten with coordinates once the lookup returns.
            mem.WriteU16(c.S0, (ushort)c.V0);
            c.A1 = mem.ReadU32(c.A0 + 0x38);
            c.V0 = mem.ReadU32(c.GP + 0x3D8);
            c.A1 = c.A1 << 16;
            c.A1 = (uint)(c.A1 - c.S2);
            if (c.V0 != 0) {
                if (c.A1 == 0x80000000U && c.V0 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            if (c.V0 == 0) {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFF;
            bool secondByMinusOne = c.V0 == c.At;
            c.At = 0x80000000;
            if (secondByMinusOne && c.A1 == c.At) {
                Bios.Break(c, m);
            }
            c.A1 = c.LO;
            // The column is reloaded as a sign-extended halfword, so it is truncated to 16 bits
            // before func_8002669C clamps it.
            c.A0 = ((uint)(short)mem.ReadU16(c.S0));
            c.A1 = (uint)((int)c.A1 >> 16);
            mem.WriteU16(c.S0 + 0x4, (ushort)c.A1);
            c.RA = 0x8002689C;
            func_8002669C(c, m);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = (uint)((int)c.S1 >> 16);
            c.S2 = (uint)((int)c.S2 >> 16);
            // Only the upper 16 bits of the lookup result are kept at +2.
            mem.WriteU16(c.S0 + 0x2, (ushort)c.V0);
            mem.WriteU16(c.S0, (ushort)c.S1);
            mem.WriteU16(c.S0 + 0x4, (ushort)c.S2);
            c.RA = mem.ReadU32(c.SP + 0x1C);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }
    }
}
