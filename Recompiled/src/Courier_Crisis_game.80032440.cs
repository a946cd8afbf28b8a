/*
 * Builds, or reuses, a cached entry for the pair (A0, A1), then sets up three fixed-size nodes and
 * fills the last one with a table of halfword values. A 32-bit pointer table at 0x800A0000+10204
 * holds two slots per A0 value. An empty slot is filled through func_8002B224, func_8005E19C and
 * func_8005E2D8. Each node comes from a free list whose head is at 0x800A0000+5988, or from
 * func_8008F010 when that list is empty. The nodes are linked to each other and to the object
 * pointed to by GP+1124. The method returns 1 in V0, or 0 when no entry could be created.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Takes an index in A0, kept in S1, and a flag in A1, kept in S3. S0 to S3 and RA are restored
    /// from the frame on both return paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032440(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // In the 128-byte frame, SP+16 holds the fifth call argument and SP+88 holds each newly
        // obtained node. SP+24, SP+40, SP+56 and SP+72 hold the three-word arrays passed to
        // func_8002B7FC, and SP+104 to SP+120 hold the saved registers.
        c.SP -= 128u;
        mem.WriteU32(c.SP + 108, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 116, c.S3);
        c.S3 = c.A1;
        // The slot offset is (index*2 + flag)*4, so each index owns two adjacent words. For
        // example, index 3 with flag 1 gives (6+1)*4 = 28, which is the word at 0x800A0000+10232.
        c.V0 = c.S1 << 1;
        c.V0 += c.S3;
        c.V0 <<= 2;
        mem.WriteU32(c.SP + 120, c.RA);
        mem.WriteU32(c.SP + 112, c.S2);
        mem.WriteU32(c.SP + 104, c.S0);
        c.At = 0x800A0000;
        c.At += c.V0;
        c.V0 = mem.ReadU32(c.At + 10204);
        // When the slot is already filled, creation is skipped and control joins the shared path
        // below with V0 = index*2.
        if (c.V0 != 0)
        {
            c.V0 = c.S1 << 1;
        }
        else
        {
            c.V0 = c.S1 << 1;
            c.RA = 0x8003248C;
            // The value in S2 becomes the new slot entry. When it is zero, nothing is created and
            // the re-check below returns 0.
            func_8002B224(c, m);
            c.S2 = c.V0;
            if (c.S2 != 0)
            {
                c.A3 = 0x800A0000;
                c.A3 += 10040;
                if (c.S3 == 0)
                {
                    // Both branches store the index at 0x800A0000+10040. The shared path later
                    // reads this word back as the byte it writes at node offset 32.
                    mem.WriteU32(c.A3, c.S1);
                    c.A1 = 0x800A0000;
                    c.A1 = mem.ReadU32(c.A1 + 6056);
                    c.A2 = mem.ReadU32(c.GP + 2608);
                    c.A0 = c.S2;
                    // 10040 - 364 gives 9676, the same block that func_8005E2D8 receives next.
                    c.A3 -= 364;
                    c.V0 = 1;
                    // The fifth argument to func_8005E19C is 1 when the flag is zero and 0
                    // otherwise. This is the only difference between the two branches.
                    mem.WriteU32(c.SP + 16, c.V0);
                }
                else
                {
                    mem.WriteU32(c.A3, c.S1);
                    c.A1 = 0x800A0000;
                    c.A1 = mem.ReadU32(c.A1 + 6056);
                    c.A2 = mem.ReadU32(c.GP + 2608);
                    c.A0 = c.S2;
                    c.A3 -= 364;
                    mem.WriteU32(c.SP + 16, 0);
                }
                c.RA = 0x800324E8;
                func_8005E19C(c, m);
                c.A1 = mem.ReadU32(c.GP + 1144);
                c.A0 = 0x800A0000;
                c.A0 += 9676;
                c.A2 = 0;
                c.RA = 0x800324FC;
                func_8005E2D8(c, m);
                c.A0 = 0x800A0000;
                // The word at 0x800A0000+5988 heads a singly linked free list. Popping a node
                // stores the node's first word as the new head and decrements the count at
                // 0x800A0000+6312.
                c.A0 = mem.ReadU32(c.A0 + 5988);
                if (c.A0 != 0)
                {
                    c.V1 = mem.ReadU32(c.A0);
                    c.V0 = 0x800A0000;
                    c.V0 = mem.ReadU32(c.V0 + 6312);
                    mem.WriteU32(c.SP + 88, c.A0);
                    c.V0 -= 1;
                    c.At = 0x800A0000;
                    mem.WriteU32(c.At + 5988, c.V1);
                    c.At = 0x800A0000;
                    mem.WriteU32(c.At + 6312, c.V0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    // The popped node is cleared as 13 words, which is 52 bytes. This is the same
                    // node size that the index formula further down assumes.
                    mem.WriteU32(c.T1, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 4, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 8, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 12, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 16, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 20, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 24, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 28, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 32, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 36, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 40, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 44, 0);
                    c.T1 = mem.ReadU32(c.SP + 88);
                    mem.WriteU32(c.T1 + 48, 0);
                }
                else
                {
                    // When the list is empty, func_8008F010 is called with A1 = 1. The node
                    // pointer is then taken from the stack slot at SP+88.
                    c.A0 = 0x800F0000;
                    c.A0 -= 28352;
                    c.A1 = 1;
                    c.RA = 0x800325E8;
                    func_8008F010(c, m);
                }
                c.S0 = mem.ReadU32(c.SP + 88);
                // A null node leaves 0 at S2+50. Any other node stores its list position plus one
                // at that offset.
                if (c.S0 == 0)
                {
                    c.V1 = 0xC4EC0000;
                    mem.WriteU16(c.S2 + 50, 0);
                }
                else
                {
                    c.V1 = 0xC4EC0000;
                    c.V0 = 0x800A0000;
                    c.V0 = mem.ReadU32(c.V0 + 5260);
                    c.V1 = c.V1 | 20165;
                    c.V0 = c.S0 - c.V0;
                    // The offset from the base at 0x800A0000+5260 is multiplied by 0xC4EC4EC5,
                    // which times 13 equals 1 modulo 2^32, and then shifted right 2. For an exact
                    // multiple of 52 this divides by 52. For example, offset 104 gives 8 after the
                    // multiply, then 2 after the shift, and the stored value is 3.
                    long product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)c.T1 >> 2);
                    c.V0 += 1;
                    mem.WriteU16(c.S2 + 50, (ushort)c.V0);
                }
                c.V0 = 0x80;
                // This marks the first node by writing 0x80 at byte offset 33.
                mem.WriteU8(c.S0 + 33, (byte)c.V0);
                c.V0 = c.S1 << 1;
                c.V0 += c.S3;
                c.V0 <<= 2;
                c.At = 0x800A0000;
                c.At += c.V0;
                // Storing S2 in the slot means a later call with the same index and flag takes the
                // cached path.
                mem.WriteU32(c.At + 10204, c.S2);
            }
            c.V0 = c.S1 << 1;
            c.V0 += c.S3;
            c.V0 <<= 2;
            c.At = 0x800A0000;
            c.At += c.V0;
            c.V0 = mem.ReadU32(c.At + 10204);
            // The slot is still empty only if func_8002B224 returned 0. In that case the method
            // restores its registers and returns 0.
            if (c.V0 == 0)
            {
                c.V0 = 0;
                c.RA = mem.ReadU32(c.SP + 120);
                c.S3 = mem.ReadU32(c.SP + 116);
                c.S2 = mem.ReadU32(c.SP + 112);
                c.S1 = mem.ReadU32(c.SP + 108);
                c.S0 = mem.ReadU32(c.SP + 104);
                c.SP += 128u;
                return;
            }
            c.V0 = c.S1 << 1;
        }
        c.V0 += c.S3;
        c.V0 <<= 2;
        c.At = 0x800A0000;
        c.At += c.V0;
        c.V0 = mem.ReadU32(c.At + 10204);
        // GP+1124 points to the object that the rest of the method reads and writes. The word at
        // offset 44 of the slot entry is copied into this object's offset 44.
        c.V1 = mem.ReadU32(c.GP + 1124);
        c.A0 = 0x800A0000;
        c.A0 = mem.ReadU32(c.A0 + 5988);
        c.V0 = mem.ReadU32(c.V0 + 44);
        if (c.A0 != 0)
        {
            mem.WriteU32(c.V1 + 44, c.V0);
            c.V1 = mem.ReadU32(c.A0);
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 6312);
            mem.WriteU32(c.SP + 88, c.A0);
            c.V0 -= 1;
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 5988, c.V1);
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 6312, c.V0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 4, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 8, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 12, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 16, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 20, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 24, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 28, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 32, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 36, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 40, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 44, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 48, 0);
        }
        else
        {
            mem.WriteU32(c.V1 + 44, c.V0);
            c.A0 = 0x800F0000;
            c.A0 -= 28352;
            c.A1 = 1;
            c.RA = 0x8003276C;
            func_8008F010(c, m);
        }
        // A second node is obtained in the same way. Its position plus one goes into the object's
        // offset 50, or 0 goes there if the node is null.
        c.S0 = mem.ReadU32(c.SP + 88);
        c.A0 = mem.ReadU32(c.GP + 1124);
        if (c.S0 == 0)
        {
            c.V1 = 0xC4EC0000;
            mem.WriteU16(c.A0 + 50, 0);
        }
        else
        {
            c.V1 = 0xC4EC0000;
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 5260);
            c.V1 = c.V1 | 20165;
            c.V0 = c.S0 - c.V0;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.T1 >> 2);
            c.V0 += 1;
            mem.WriteU16(c.A0 + 50, (ushort)c.V0);
        }
        c.V1 = mem.ReadU32(c.GP + 1124);
        // The object's signed halfwords at offsets 20, 22 and 24 are widened into SP+24 and SP+72.
        // Those at offsets 4, 6 and 8 are widened into SP+40.
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 20);
        mem.WriteU32(c.SP + 24, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 22);
        mem.WriteU32(c.SP + 28, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 24);
        mem.WriteU32(c.SP + 32, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 4);
        mem.WriteU32(c.SP + 40, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 6);
        mem.WriteU32(c.SP + 44, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 8);
        mem.WriteU32(c.SP + 48, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 20);
        mem.WriteU32(c.SP + 72, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 22);
        c.A0 = c.SP + 24;
        c.A1 = c.SP + 40;
        mem.WriteU32(c.SP + 76, c.V0);
        c.T0 = (uint)(short)mem.ReadU16(c.V1 + 24);
        c.V1 = mem.ReadU32(c.GP + 1140);
        c.A2 = c.SP + 56;
        c.A3 = c.SP + 72;
        c.V0 = 7680;
        // SP+56 receives 7680, 4096 and twice the word at GP+1140. The second node is passed
        // through SP+16 as the fifth argument.
        mem.WriteU32(c.SP + 56, c.V0);
        c.V0 = 4096;
        mem.WriteU32(c.SP + 60, c.V0);
        c.V1 <<= 1;
        mem.WriteU32(c.SP + 64, c.V1);
        mem.WriteU32(c.SP + 80, c.T0);
        mem.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x80032848;
        func_8002B7FC(c, m);
        // The first words of the two arrays are compared after func_8002B7FC returns, because that
        // call can change them.
        c.V1 = mem.ReadU32(c.SP + 24);
        c.V0 = mem.ReadU32(c.SP + 40);
        if (c.V1 != c.V0)
        {
            // When the first words differ, offset 38 gets 16384 if SP+40 is greater and 0xC000 if
            // it is smaller. For example, 150 against 100 stores 16384.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 0xFFFFC000;
                c.V1 = mem.ReadU32(c.GP + 1124);
                c.V0 = 16384;
                mem.WriteU16(c.V1 + 38, (ushort)c.V0);
            }
            else
            {
                c.V0 = 0xFFFFC000;
                c.V1 = mem.ReadU32(c.GP + 1124);
                mem.WriteU16(c.V1 + 38, (ushort)c.V0);
            }
        }
        else
        {
            // When the first words are equal, the third words decide instead. Offset 38 gets
            // 0x8000 if SP+48 is less than SP+32, and 0 otherwise.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.V1 = mem.ReadU32(c.SP + 32);
            c.V0 = mem.ReadU32(c.SP + 48);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 0xFFFF8000;
                c.V0 = mem.ReadU32(c.GP + 1124);
                mem.WriteU16(c.V0 + 38, 0);
            }
            else
            {
                c.V0 = 0xFFFF8000;
                c.V1 = mem.ReadU32(c.GP + 1124);
                mem.WriteU16(c.V1 + 38, (ushort)c.V0);
            }
        }
        c.V1 = 0x800A0000;
        // The word at 10040 holds the index stored there during the most recent creation. Its low
        // byte goes into the second node at offset 32.
        c.V1 = mem.ReadU32(c.V1 + 10040);
        c.V0 = c.S1 + 1;
        // For example, index 2 gives (2+1)|96 = 99 at offset 33.
        c.V0 = c.V0 | 96;
        mem.WriteU8(c.S0 + 33, (byte)c.V0);
        mem.WriteU8(c.S0 + 32, (byte)c.V1);
        c.A0 = 0x800A0000;
        c.A0 = mem.ReadU32(c.A0 + 5988);
        if (c.A0 != 0)
        {
            c.V1 = mem.ReadU32(c.A0);
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 6312);
            mem.WriteU32(c.SP + 88, c.A0);
            c.V0 -= 1;
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 5988, c.V1);
            c.At = 0x800A0000;
            mem.WriteU32(c.At + 6312, c.V0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 4, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 8, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 12, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 16, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 20, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 24, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 28, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 32, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 36, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 40, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 44, 0);
            c.T1 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.T1 + 48, 0);
        }
        else
        {
            c.A0 = 0x800F0000;
            c.A0 -= 28352;
            c.A1 = 1;
            c.RA = 0x800329B0;
            func_8008F010(c, m);
        }
        // The third node is linked from offset 44 of the second node. All writes after this point
        // go through that link.
        c.V1 = mem.ReadU32(c.SP + 88);
        c.V0 = mem.ReadU32(c.GP + 1124);
        mem.WriteU32(c.S0 + 44, c.V1);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 20);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 24);
        c.A2 = (uint)(short)mem.ReadU16(c.V0 + 4);
        c.A3 = (uint)(short)mem.ReadU16(c.V0 + 8);
        c.RA = 0x800329D4;
        // func_80013BAC receives the object's signed halfwords at offsets 20, 24, 4 and 8, and its
        // result comes back in V0.
        func_80013BAC(c, m);
        c.V1 = 0x3E0F0000;
        c.V1 = c.V1 | 33761;
        // The unsigned multiply-high by 0x3E0F83E1 followed by a shift right of 6 divides by 264.
        // For example, 2640 gives a high word of 640, then 10, and A1 becomes 11.
        ulong scaled = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)scaled;
        c.HI = (uint)(scaled >> 32);
        c.T1 = c.HI;
        c.V0 = c.T1 >> 6;
        c.A1 = c.V0 + 1;
        // A1 is clamped to at most 20. Because the quotient is never negative, A1 stays between 1
        // and 20.
        c.V0 = (uint)((int)c.A1 < 21 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V1 = 16384;
            c.A1 = 20;
        }
        else
        {
            c.V1 = 16384;
        }
        // This is a signed division of 16384 by A1 that leaves the quotient in LO and the
        // remainder in HI. Dividing 0x80000000 by -1 is handled separately so that the C# division
        // cannot overflow.
        if (c.A1 != 0)
        {
            if (c.V1 == 0x80000000 && c.A1 == 0xFFFFFFFF)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V1 / (int)c.A1);
                c.HI = (uint)((int)c.V1 % (int)c.A1);
            }
        }
        // A zero divisor, or 0x80000000 divided by -1, raises a break through the BIOS layer. The
        // quotient stays in LO.
        if (c.A1 == 0)
        {
            Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if (c.A1 != c.At)
        {
            c.At = 0x80000000;
        }
        else
        {
            c.At = 0x80000000;
            if (c.V1 == c.At)
            {
                Bios.Break(c, m);
            }
        }
        c.V1 = c.LO;
        c.A0 = mem.ReadU32(c.S0 + 44);
        // The third node's first halfword gets A1 + 256, for example 267 when A1 is 11. Its second
        // halfword gets 16384 / A1, for example 1489.
        c.V0 = c.A1 + 256;
        mem.WriteU16(c.A0, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.S0 + 44);
        // The flag chooses between two layouts of the halfword tables at node offsets 4 and 28.
        // Each table has one entry per step.
        if (c.S3 == 0)
        {
            mem.WriteU16(c.V0 + 2, (ushort)c.V1);
            c.V0 = c.S1 + 1;
            c.V0 = c.V0 | 96;
            mem.WriteU8(c.S0 + 33, (byte)c.V0);
            // When the index is zero or negative, no entries are filled. Only the closing pair
            // below is written.
            if ((int)c.S1 <= 0)
            {
                c.A1 = 0;
            }
            else
            {
                c.A1 = 0;
                c.A2 = 16384;
                // Interrupts are polled on each pass. Every pass divides 16384 by the index again
                // and writes the quotient into entry i of the table at offset 4.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    if (c.S1 != 0)
                    {
                        if (c.A2 == 0x80000000 && c.S1 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.A2 / (int)c.S1);
                            c.HI = (uint)((int)c.A2 % (int)c.S1);
                        }
                    }
                    if (c.S1 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = 0xFFFFFFFF;
                    if (c.S1 != c.At)
                    {
                        c.At = 0x80000000;
                    }
                    else
                    {
                        c.At = 0x80000000;
                        if (c.A2 == c.At)
                        {
                            Bios.Break(c, m);
                        }
                    }
                    c.A0 = c.LO;
                    c.V0 = mem.ReadU32(c.S0 + 44);
                    // Entry i sits at node + 2*i + 4 in the first table and at node + 2*i + 28 in
                    // the second.
                    c.V1 = c.A1 << 1;
                    c.V0 = c.V1 + c.V0;
                    mem.WriteU16(c.V0 + 4, (ushort)c.A0);
                    c.V0 = mem.ReadU32(c.S0 + 44);
                    c.A1 = c.A1 + 1;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = (uint)((int)c.A1 < (int)c.S1 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // Each entry i gets 0 in the second table. The final entry is written after
                    // the loop exits.
                    mem.WriteU16(c.V1 + 28, 0);
                }
                mem.WriteU16(c.V1 + 28, 0);
            }
            c.V0 = mem.ReadU32(c.S0 + 44);
            // This closes the tables at entry equal to the index, with 0 and 12288. For example,
            // index 2 gives 8192 and 8192 at offsets 4 and 6, zeros at 28 and 30, 0 at offset 8
            // and 12288 at offset 32.
            c.V1 = c.S1 << 1;
            c.V0 = c.V1 + c.V0;
            mem.WriteU16(c.V0 + 4, 0);
            c.V0 = mem.ReadU32(c.S0 + 44);
            c.V1 = c.V1 + c.V0;
            c.V0 = 12288;
            mem.WriteU16(c.V1 + 28, (ushort)c.V0);
        }
        else
        {
            mem.WriteU16(c.V0 + 2, (ushort)c.V1);
            c.V1 = mem.ReadU32(c.S0 + 44);
            // With the flag set, the step count becomes index + 2. Entries 0 and 1 are fixed: 0
            // and 0xB000 for entry 0, and 0 and 4096 for entry 1.
            c.A3 = c.S1 + 2;
            c.V0 = c.A3 | 96;
            mem.WriteU8(c.S0 + 33, (byte)c.V0);
            mem.WriteU16(c.V1 + 4, 0);
            c.V1 = mem.ReadU32(c.S0 + 44);
            // Only the low 16 bits are stored, so the halfword is 0xB000, which is -20480 as a
            // signed value.
            c.V0 = 0xFFFFB000;
            mem.WriteU16(c.V1 + 28, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S0 + 44);
            mem.WriteU16(c.V0 + 6, 0);
            c.V1 = mem.ReadU32(c.S0 + 44);
            c.A1 = 2;
            c.V0 = 4096;
            mem.WriteU16(c.V1 + 30, (ushort)c.V0);
            // The loop fills entries 2 through index + 1. For example, index 2 writes 8192 at
            // offsets 8 and 10 and zeros at offsets 32 and 34. An index of zero or less skips the
            // loop and never divides.
            c.V0 = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A2 = 16384;
            }
            else
            {
                c.A2 = 16384;
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    if (c.S1 != 0)
                    {
                        if (c.A2 == 0x80000000 && c.S1 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.A2 / (int)c.S1);
                            c.HI = (uint)((int)c.A2 % (int)c.S1);
                        }
                    }
                    if (c.S1 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = 0xFFFFFFFF;
                    if (c.S1 != c.At)
                    {
                        c.At = 0x80000000;
                    }
                    else
                    {
                        c.At = 0x80000000;
                        if (c.A2 == c.At)
                        {
                            Bios.Break(c, m);
                        }
                    }
                    c.A0 = c.LO;
                    c.V0 = mem.ReadU32(c.S0 + 44);
                    c.V1 = c.A1 << 1;
                    c.V0 = c.V1 + c.V0;
                    mem.WriteU16(c.V0 + 4, (ushort)c.A0);
                    c.V0 = mem.ReadU32(c.S0 + 44);
                    c.A1 = c.A1 + 1;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    mem.WriteU16(c.V1 + 28, 0);
                }
                mem.WriteU16(c.V1 + 28, 0);
            }
        }
        // A return value of 1 tells the caller that the slot entry and its nodes are in place.
        c.V0 = 1;
        c.RA = mem.ReadU32(c.SP + 120);
        c.S3 = mem.ReadU32(c.SP + 116);
        c.S2 = mem.ReadU32(c.SP + 112);
        c.S1 = mem.ReadU32(c.SP + 108);
        c.S0 = mem.ReadU32(c.SP + 104);
        c.SP += 128u;
    }
}
