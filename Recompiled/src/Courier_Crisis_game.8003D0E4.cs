/*
 * Applies a 16.16 scaled offset from the structure at A0 to two buffers. It scales the words at
 * +0x8 and +0xC by the factor in A1. It copies a 40-byte block from the record at +0x74 into the
 * buffer at A2 and shifts its halfwords by the rounded offsets. It then calls func_8003D4A0,
 * stores one of its two stack outputs into +0x44 and applies the rounded change to more halfwords.
 * Next it copies a 52-byte record chosen by a halfword index into the buffer at A3 and shifts
 * three of its words. It calls func_80036B44 when a derived difference falls outside -3..3.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;



namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {

        /// <summary>
        /// Arguments arrive in A0 (the structure, kept in S1), A1 (the 16.16 scale), A2 (the
        /// 40-byte buffer, kept in S0) and A3 (the 52-byte buffer, kept in S2).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003D0E4(CpuContext c, IMemory m)
        {
            // The cast gives access to the partial-word accessors used for unaligned copies; if m
            // is not a PSMemory this throws InvalidCastException.
            PSMemory a = (PSMemory)m;

            // The 80-byte frame saves S0-S4 and RA at SP+56..76, builds a position at SP+24..32
            // and receives the callee's outputs at SP+40 and SP+44. SP+16 carries the fifth
            // argument of each call.
            c.SP = c.SP - 80u;
            a.WriteU32(c.SP + 60, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 56, c.S0);
            c.S0 = c.A2;
            a.WriteU32(c.SP + 64, c.S2);
            c.S2 = c.A3;
            a.WriteU32(c.SP + 76, c.RA);
            a.WriteU32(c.SP + 72, c.S4);
            a.WriteU32(c.SP + 68, c.S3);
            // Walks tables from a pointer read at a fixed global address. The index at +0x66
            // selects a 24-byte entry, the byte at +0x25 an 8-byte slot in it and the index at
            // +0x68 a halfword there, read at +2. Example: indices 2, 1, 3 give 48+8+6, then +2.
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0 + 0xDAC);
            c.A2 = a.ReadU32(c.V0 + 0x64);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x66);
            c.A0 = a.ReadU32(c.A2 + 0x8);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.A0 = c.A0 + c.V0;
            c.V0 = a.ReadU8(c.S1 + 0x25);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x68);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU16(c.V0 + 0x2);
            c.A0 = a.ReadU32(c.A2 + 0x4);
            // (v<<3)+v then <<2 is v*36, so T6 points at a 36-byte record, later the third
            // argument of func_8003D4A0.
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.T6 = c.A0 + c.V0;
            c.T7 = a.ReadU32(c.S1 + 0x8);
            // Joining LO>>16 with HI<<16 keeps bits 16..47 of the signed product, a 16.16
            // multiply. Example: 0x20000 (2.0) times 0x8000 (0.5) gives HI=1 and LO=0, so
            // A2=0x10000.
            long product1 = (long)(int)c.T7 * (long)(int)c.A1;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.A2 = c.T4 + c.T5;
            c.T7 = a.ReadU32(c.S1 + 0xC);
            long product2 = (long)(int)c.T7 * (long)(int)c.A1;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.A0 = c.T4 + c.T5;
            // The position at SP+24 is +0x40 plus the first scaled offset, +0x44 unchanged and
            // +0x48 plus the second.
            c.V0 = a.ReadU32(c.S1 + 0x40);
            c.V0 = c.V0 + c.A2;
            a.WriteU32(c.SP + 24, c.V0);
            c.V0 = a.ReadU32(c.S1 + 0x48);
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.SP + 32, c.V0);
            c.V0 = a.ReadU32(c.S1 + 0x44);
            c.T0 = c.S0;
            // Adding 0x8000 before the arithmetic shift rounds to nearest: 0x18000 becomes 2 and
            // 0x17FFF becomes 1.
            c.V1 = 32768u;
            c.A2 = c.A2 + c.V1;
            a.WriteU32(c.SP + 28, c.V0);
            c.A1 = a.ReadU32(c.S1 + 0x74);
            c.S3 = (uint)((int)c.A2 >> 16);
            c.A0 = c.A0 + c.V1;
            c.A3 = c.A1 + 4u;
            // Whole-word copies are used only when both the source A1+4 and the buffer S0 are
            // 4-byte aligned; otherwise partial-word accesses move the same bytes. Either loop
            // runs twice, up to A1+36.
            c.V0 = c.A3 | c.S0;
            c.V0 = c.V0 & 3u;
            if (c.V0 == 0u)
            {
                c.S4 = (uint)((int)c.A0 >> 16);
                c.A2 = c.A1 + 36u;
                while (true)
                {
                    // Each pass polls interrupts and then moves 16 bytes.
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.A3);
                    c.V1 = a.ReadU32(c.A3 + 4);
                    c.A0 = a.ReadU32(c.A3 + 8);
                    c.A1 = a.ReadU32(c.A3 + 12);
                    a.WriteU32(c.T0, c.V0);
                    a.WriteU32(c.T0 + 4, c.V1);
                    a.WriteU32(c.T0 + 8, c.A0);
                    a.WriteU32(c.T0 + 12, c.A1);
                    c.A3 = c.A3 + 16;
                    if (c.A3 == c.A2)
                    {
                        break;
                    }
                    c.T0 = c.T0 + 16;
                }
                // Steps T0 past the last block so the tail copy lands right after it.
                c.T0 = c.T0 + 16;
            }
            else
            {
                c.S4 = (uint)((int)c.A0 >> 16);
                c.A2 = c.A1 + 36u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadWordLeft(c.V0, c.A3 + 3);
                    c.V0 = a.ReadWordRight(c.V0, c.A3);
                    c.V1 = a.ReadWordLeft(c.V1, c.A3 + 7);
                    c.V1 = a.ReadWordRight(c.V1, c.A3 + 4);
                    c.A0 = a.ReadWordLeft(c.A0, c.A3 + 11);
                    c.A0 = a.ReadWordRight(c.A0, c.A3 + 8);
                    c.A1 = a.ReadWordLeft(c.A1, c.A3 + 15);
                    c.A1 = a.ReadWordRight(c.A1, c.A3 + 12);
                    a.WriteWordLeft(c.T0 + 3, c.V0);
                    a.WriteWordRight(c.T0, c.V0);
                    a.WriteWordLeft(c.T0 + 7, c.V1);
                    a.WriteWordRight(c.T0 + 4, c.V1);
                    a.WriteWordLeft(c.T0 + 11, c.A0);
                    a.WriteWordRight(c.T0 + 8, c.A0);
                    a.WriteWordLeft(c.T0 + 15, c.A1);
                    a.WriteWordRight(c.T0 + 12, c.A1);
                    c.A3 = c.A3 + 16;
                    if (c.A3 == c.A2)
                    {
                        break;
                    }
                    c.T0 = c.T0 + 16;
                }
                c.T0 = c.T0 + 16;
            }
            // Copies the final 8 bytes, making 40 bytes from A1+4 in all.
            c.V0 = a.ReadWordLeft(c.V0, c.A3 + 3);
            c.V0 = a.ReadWordRight(c.V0, c.A3);
            c.V1 = a.ReadWordLeft(c.V1, c.A3 + 7);
            c.V1 = a.ReadWordRight(c.V1, c.A3 + 4);
            a.WriteWordLeft(c.T0 + 3, c.V0);
            a.WriteWordRight(c.T0, c.V0);
            a.WriteWordLeft(c.T0 + 7, c.V1);
            a.WriteWordRight(c.T0 + 4, c.V1);
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.V0 = a.ReadU16(c.S0);
            c.V1 = a.ReadU16(c.S0 + 0x8);
            c.T0 = a.ReadU16(c.S0 + 0x18);
            c.T1 = a.ReadU16(c.S0 + 0x10);
            c.T2 = a.ReadU16(c.S0 + 0x4);
            c.T3 = a.ReadU16(c.S0 + 0xC);
            c.T4 = a.ReadU16(c.S0 + 0x1C);
            c.T5 = a.ReadU16(c.S0 + 0x14);
            c.A2 = c.T6;
            c.A3 = c.SP + 40;
            // Halfwords at 0, 8, 16 and 24 are shifted by the first rounded offset, and those at
            // 4, 12, 20 and 28 by the second. Each sum is cut to 16 bits on store.
            c.V0 = c.V0 + c.S3;
            c.V1 = c.V1 + c.S3;
            c.T0 = c.T0 + c.S3;
            c.T1 = c.T1 + c.S3;
            c.T2 = c.T2 + c.S4;
            c.T3 = c.T3 + c.S4;
            c.T4 = c.T4 + c.S4;
            c.T5 = c.T5 + c.S4;
            a.WriteU16(c.S0, (ushort)c.V0);
            c.V0 = c.SP + 44;
            a.WriteU16(c.S0 + 0x8, (ushort)c.V1);
            a.WriteU16(c.S0 + 0x18, (ushort)c.T0);
            a.WriteU16(c.S0 + 0x10, (ushort)c.T1);
            a.WriteU16(c.S0 + 0x4, (ushort)c.T2);
            a.WriteU16(c.S0 + 0xC, (ushort)c.T3);
            a.WriteU16(c.S0 + 0x1C, (ushort)c.T4);
            a.WriteU16(c.S0 + 0x14, (ushort)c.T5);
            // A3 and this stack slot give func_8003D4A0 the addresses SP+40 and SP+44, which are
            // read back after the call.
            a.WriteU32(c.SP + 16, c.V0);
            c.RA = 0x8003D31C;
            func_8003D4A0(c, m);
            // The SP+44 output replaces +0x44. Its rounded difference from the old value becomes
            // T2, which is added to the halfwords at 2, 10, 18, 26 and 6.
            c.T1 = a.ReadU32(c.SP + 44);
            c.V0 = a.ReadU32(c.S1 + 0x44);
            c.T0 = 32768;
            c.V0 = c.T1 - c.V0;
            a.WriteU32(c.S1 + 0x44, c.T1);
            c.V1 = a.ReadU16(c.S0 + 0x2);
            c.A0 = a.ReadU16(c.S0 + 0xA);
            c.A1 = a.ReadU16(c.S0 + 0x1A);
            c.A2 = a.ReadU16(c.S0 + 0x12);
            c.A3 = a.ReadU16(c.S0 + 0x6);
            c.V0 = c.V0 + c.T0;
            c.T2 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V1 + c.T2;
            c.A0 = c.A0 + c.T2;
            c.A1 = c.A1 + c.T2;
            c.A2 = c.A2 + c.T2;
            c.A3 = c.A3 + c.T2;
            a.WriteU16(c.S0 + 0x2, (ushort)c.V1);
            a.WriteU16(c.S0 + 0xA, (ushort)c.A0);
            a.WriteU16(c.S0 + 0x1A, (ushort)c.A1);
            a.WriteU16(c.S0 + 0x12, (ushort)c.A2);
            a.WriteU16(c.S0 + 0x6, (ushort)c.A3);
            // The halfword at +0x32 is a one-based index. A value of 0 wraps to 65535 and, like
            // any result above 32767, makes the copy source zero. Otherwise the source is a global
            // table plus (n-1)*52, so n=3 gives offset 104.
            c.V0 = a.ReadU32(c.S1 + 0x74);
            c.V1 = a.ReadU32(c.SP + 40);
            c.V0 = a.ReadU16(c.V0 + 0x32);
            c.V0 = c.V0 - 1u;
            c.A0 = c.V0 & 65535;
            c.V0 = 32767u;
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                // T1 becomes the SP+40 output minus the SP+44 output; only a non-zero result leads
                // to the check below.
                c.T1 = c.V1 - c.T1;
                c.V1 = 0u;
            }
            else
            {
                c.T1 = c.V1 - c.T1;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 2148139008u;
                c.V1 = a.ReadU32(c.V1 + 0x148C);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
            }
            c.A3 = c.S2;
            c.A2 = c.V1;
            // Three 16-byte blocks plus the word after the loop copy 52 bytes into the A3 buffer.
            c.T0 = c.A2 + 48;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A2);
                c.V1 = a.ReadU32(c.A2 + 4);
                c.A0 = a.ReadU32(c.A2 + 8);
                c.A1 = a.ReadU32(c.A2 + 12);
                a.WriteU32(c.A3, c.V0);
                a.WriteU32(c.A3 + 4, c.V1);
                a.WriteU32(c.A3 + 8, c.A0);
                a.WriteU32(c.A3 + 12, c.A1);
                c.A2 = c.A2 + 16;
                if (c.A2 == c.T0)
                {
                    break;
                }
                c.A3 = c.A3 + 16;
            }
            c.A3 = c.A3 + 16;
            c.V0 = a.ReadU32(c.A2);
            a.WriteU32(c.A3, c.V0);
            // The words at +0x14, +0x18 and +0x1C get the three rounded offsets as full 32-bit
            // sums.
            c.V0 = a.ReadU32(c.S2 + 0x14);
            c.V1 = a.ReadU32(c.S2 + 0x18);
            c.A0 = a.ReadU32(c.S2 + 0x1C);
            c.V0 = c.V0 + c.S3;
            c.V1 = c.V1 + c.T2;
            c.A0 = c.A0 + c.S4;
            a.WriteU32(c.S2 + 0x14, c.V0);
            a.WriteU32(c.S2 + 0x18, c.V1);
            if (c.T1 == 0u)
            {
                a.WriteU32(c.S2 + 0x1C, c.A0);
            }
            else
            {
                a.WriteU32(c.S2 + 0x1C, c.A0);
                // Computes the rounded SP+40 output minus (halfword +2 minus (halfword +0x12 minus
                // halfword +6)), with all values signed.
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x12);
                c.A1 = (uint)(short)a.ReadU16(c.S0 + 0x6);
                c.A0 = (uint)(short)a.ReadU16(c.S0 + 0x2);
                c.V0 = a.ReadU32(c.SP + 40);
                c.V1 = c.V1 - c.A1;
                c.A0 = c.A0 - c.V1;
                c.V1 = 32768u;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A1 = c.V0 - c.A0;
                // Adding 3 and comparing unsigned against 7 accepts exactly -3..3, which skips the
                // call. For example, -4 wraps to 0xFFFFFFFF and leads to the call.
                c.V0 = c.A1 + 3;
                c.V0 = (uint)(c.V0 < 7u ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A0 = c.S2;
                }
                else
                {
                    c.A0 = c.S2;
                    a.WriteU32(c.SP + 16, c.S0);
                    // The difference is halved with an arithmetic shift, so -5 becomes -3. It is
                    // passed along with S2, two zeros and the S0 buffer on the stack.
                    c.A1 = (uint)((int)c.A1 >> 1);
                    c.A2 = 0u;
                    c.A3 = 0u;
                    c.RA = 0x8003D47C;
                    func_80036B44(c, m);
                }
            }
            // Restores S0-S4 and RA from the frame and releases the 80 bytes.
            c.RA = a.ReadU32(c.SP + 76);
            c.S4 = a.ReadU32(c.SP + 72);
            c.S3 = a.ReadU32(c.SP + 68);
            c.S2 = a.ReadU32(c.SP + 64);
            c.S1 = a.ReadU32(c.SP + 60);
            c.S0 = a.ReadU32(c.SP + 56);
            c.SP = c.SP + 80;
        }


    }
}
