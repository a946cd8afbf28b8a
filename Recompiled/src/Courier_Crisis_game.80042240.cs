/*
 * Updates one object whose address arrives in A0 and is kept in S0. When the object's link word at
 * 0x7C is zero, it passes a 568-byte entry of the table at 0x800B0574 to func_80041E94. It then
 * uses the top four bits of the halfword at 0x6A to pick a jump-table target: listed targets set a
 * quadrant through SetHeading and call func_80042BE4, and any other target goes to
 * Dispatcher.Call. Afterwards the link is read again, and if it is set, func_8002B224 supplies a
 * second record (S1), and nodes popped from the free list headed at 0x800A1764 (count at
 * 0x800A18A8) are filled and attached. S0 to S3 and RA are saved in a 0x40-byte frame and restored
 * on the paths that reach the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// All inputs and outputs go through the CpuContext registers: A0 carries the object address
    /// and V0 holds 1 on the group 1 path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042240(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Reserves a 0x40-byte frame. Slots 0x28 to 0x38 hold S0 to S3 and RA, 0x10 to 0x18 hold
        // the vector passed to TransMatrix, and 0x20 receives each node taken from the free list.
        c.SP -= 0x40;
        mem.WriteU32(c.SP + 0x28, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 0x38, c.RA);
        mem.WriteU32(c.SP + 0x34, c.S3);
        mem.WriteU32(c.SP + 0x30, c.S2);
        mem.WriteU32(c.SP + 0x2C, c.S1);
        c.V0 = mem.ReadU32(c.S0 + 0x7C);
        if (c.V0 == 0)
        {
            // A2 keeps the low 16 bits of the word at 0x80 with its two lowest bits cleared, and
            // the shifts below give A1 = 0x800B0574 + A2 * 568 (8*A2+A2, times 8, minus A2, times
            // 8). For example A2 = 4 gives 2272 = 0x8E0 and A1 = 0x800B0E54.
            c.A2 = mem.ReadU32(c.S0 + 0x80);
            c.V0 = 0x800B;
            c.V0 <<= 16;
            c.V0 = unchecked(c.V0 + 0x574);
            c.A2 &= 0xFFFC;
            c.A1 = c.A2 << 3;
            c.A1 = unchecked(c.A1 + c.A2);
            c.A1 <<= 3;
            c.A1 = unchecked(c.A1 - c.A2);
            c.A1 <<= 3;
            c.A1 = unchecked(c.A1 + c.V0);
            // RA is set to the address following the call at each call site, and the same pattern
            // precedes every call below.
            c.RA = 0x80042298;
            func_80041E94(c, m);
            // The halfword is at most 0xFFFF, so shifting by 12 leaves 0 to 15. SetHeading stores
            // quadrant * 0x4000 there, so quadrants 0 to 3 read back as 0, 4, 8 and 12.
            c.V0 = mem.ReadU16(c.S0 + 0x6A);
            c.V1 = c.V0 >> 12;
            c.V0 = (c.V1 < 0x10) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 << 2;
            }
            else
            {
                // Each table slot is four bytes, so V1 * 4 indexes the words starting at
                // 0x80010150. The word read is treated as a code address, not as data.
                c.V0 = c.V1 << 2;
                c.At = 0x8001;
                c.At <<= 16;
                c.At = unchecked(c.At + c.V0);
                c.V0 = mem.ReadU32(c.At + 0x150);
                int group;
                int quadrant;
                // Only the sixteen addresses below are handled inline, each naming a group and a
                // quadrant. Any other address runs through Dispatcher.Call, and this method
                // returns at once, skipping the link handling and the register restore at the end.
                switch (c.V0)
                {
                    case 0x800422C8: group = 0; quadrant = 0; break;
                    case 0x800422F0: group = 0; quadrant = 1; break;
                    case 0x8004231C: group = 0; quadrant = 2; break;
                    case 0x80042348: group = 0; quadrant = 3; break;
                    case 0x80042930: group = 1; quadrant = 0; break;
                    case 0x80042958: group = 1; quadrant = 1; break;
                    case 0x80042984: group = 1; quadrant = 2; break;
                    case 0x800429B0: group = 1; quadrant = 3; break;
                    case 0x80042B20: group = 2; quadrant = 0; break;
                    case 0x80042B48: group = 2; quadrant = 1; break;
                    case 0x80042B74: group = 2; quadrant = 2; break;
                    case 0x80042BA0: group = 2; quadrant = 3; break;
                    case 0x80043950: group = 3; quadrant = 0; break;
                    case 0x80043978: group = 3; quadrant = 1; break;
                    case 0x800439A4: group = 3; quadrant = 2; break;
                    case 0x800439D0: group = 3; quadrant = 3; break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
                // Group 1 works on S0, then runs func_80041CB0, clears the halfword at 0x70 and
                // leaves 1 in V0. It unwinds RA, S0 and SP with offsets 0x14, 0x10 and 0x18
                // instead of using the epilogue at the end.
                if (group == 1)
                {
                    SetHeading(c.S0, quadrant);
                    c.A0 = c.S0;
                    c.RA = 0x800429E4;
                    func_80042BE4(c, m);
                    c.A0 = c.S0;
                    c.RA = 0x800429EC;
                    func_80041CB0(c, m);
                    mem.WriteU16(c.S0 + 0x70, 0);
                    c.V0 = 1;
                    c.RA = mem.ReadU32(c.SP + 0x14);
                    c.S0 = mem.ReadU32(c.SP + 0x10);
                    c.SP = unchecked(c.SP + 0x18);
                    return;
                }
                // Group 2 applies the quadrant to whatever object address A3 holds at this point
                // and ends right after func_80042BE4.
                if (group == 2)
                {
                    SetHeading(c.A3, quadrant);
                    c.A0 = c.A3;
                    c.RA = 0x80042BD4;
                    func_80042BE4(c, m);
                    c.RA = mem.ReadU32(c.SP + 0x10);
                    c.SP = unchecked(c.SP + 0x18);
                    return;
                }
                // Group 3 uses S1, calls func_80042BE4 and then func_80043C38, and returns without
                // the epilogue.
                if (group == 3)
                {
                    SetHeading(c.S1, quadrant);
                    c.A0 = c.S1;
                    c.RA = 0x80043A04;
                    func_80042BE4(c, m);
                    func_80043C38(c, m);
                    return;
                }
                // Group 0 sets the quadrant on S0 and falls through to the shared func_80042BE4
                // call below.
                SetHeading(c.S0, quadrant);
            }
            // Reached by group 0 and by a top value of 16 or more. A0 is reloaded because
            // SetHeading can overwrite it.
            c.A0 = c.S0;
            c.RA = 0x8004237C;
            func_80042BE4(c, m);
        }
        // The link is read fresh because the calls above receive the object and may have written
        // to memory; a zero link goes straight to the epilogue.
        c.V1 = mem.ReadU32(c.S0 + 0x7C);
        if (c.V1 != 0)
        {
            // S3 is the word at V1 + 0x160 + 4 * (halfword at V1 + 0x8C), an entry of a pointer
            // array inside the linked object. For an index of 2, the pointer is read from V1 +
            // 0x168.
            c.V0 = mem.ReadU16(c.V1 + 0x8C);
            c.V0 <<= 2;
            c.V0 = unchecked(c.V0 + c.V1);
            c.S3 = mem.ReadU32(c.V0 + 0x160);
            c.V0 = mem.ReadU16(c.S0 + 0x5C);
            mem.WriteU16(c.S3 + 0x2, (ushort)c.V0);
            c.RA = 0x800423AC;
            // The result of func_8002B224 is stored at 0x74 even when it is zero; a zero result
            // skips all record building and corner setup.
            func_8002B224(c, m);
            c.V1 = c.V0;
            mem.WriteU32(c.S0 + 0x74, c.V1);
            if (c.V1 != 0)
            {
                c.V0 = mem.ReadU16(c.S3 + 0x2);
                c.S1 = c.V1;
                mem.WriteU16(c.S1 + 0x2, (ushort)c.V0);
                // S1 inherits the halfword at 2 and the list head at 0x2C from S3. The same list
                // is walked later for its smallest signed halfword at +6.
                c.V0 = mem.ReadU32(c.S3 + 0x2C);
                mem.WriteU32(c.S1 + 0x2C, c.V0);
                c.V0 = mem.ReadU16(c.S3 + 0x32);
                // A zero count at 0x32 means no node is taken and nothing is copied, but the
                // corners below are still computed.
                if (c.V0 != 0)
                {
                    c.A0 = 0x800A0000;
                    c.A0 = mem.ReadU32(c.A0 + 0x1764);
                    if (c.A0 != 0)
                    {
                        c.V1 = mem.ReadU32(c.A0);
                        c.V0 = 0x800A0000;
                        c.V0 = mem.ReadU32(c.V0 + 0x18A8);
                        mem.WriteU32(c.SP + 0x20, c.A0);
                        c.V0 = unchecked(c.V0 - 1);
                        c.At = 0x800A0000;
                        mem.WriteU32(c.At + 0x1764, c.V1);
                        c.At = 0x800A0000;
                        mem.WriteU32(c.At + 0x18A8, c.V0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x4, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x8, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0xC, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x10, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x14, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x18, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x1C, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x20, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x24, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x28, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x2C, 0);
                        c.T1 = mem.ReadU32(c.SP + 0x20);
                        mem.WriteU32(c.T1 + 0x30, 0);
                    }
                    else
                    {
                        // With an empty list, func_8008F010 is called with A0 = 0x800F0000 -
                        // 0x6EC0 = 0x800E9140 and A1 = 1, and no node address is written to slot
                        // 0x20.
                        c.A0 = 0x800F0000;
                        c.A0 = unchecked(c.A0 - 0x6EC0);
                        c.A1 = 1;
                        c.RA = 0x800424CC;
                        func_8008F010(c, m);
                    }
                    // Whatever slot 0x20 holds is used as the node; a zero value skips the copy
                    // and the record setup.
                    c.S2 = mem.ReadU32(c.SP + 0x20);
                    if (c.S2 != 0)
                    {
                        // A0 = count - 1 as a 16-bit value. Indices above 0x7FFF select source
                        // address 0. Otherwise the source is the array whose base is the word at
                        // 0x800A148C, offset by A0 * 52, built as ((A0*3)*4+A0)*4. A count of 3
                        // gives index 2 and offset 104.
                        c.V0 = mem.ReadU16(c.S3 + 0x32);
                        c.V0 = unchecked(c.V0 - 1);
                        c.A0 = c.V0 & 0xFFFF;
                        c.V0 = 0x7FFF;
                        c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.V0 = c.A0 << 1;
                            c.V1 = 0;
                        }
                        else
                        {
                            c.V0 = c.A0 << 1;
                            c.V0 = unchecked(c.V0 + c.A0);
                            c.V1 = 0x800A0000;
                            c.V1 = mem.ReadU32(c.V1 + 0x148C);
                            c.V0 <<= 2;
                            c.V0 = unchecked(c.V0 + c.A0);
                            c.V0 <<= 2;
                            c.V1 = unchecked(c.V1 + c.V0);
                        }
                        // Copies 52 bytes from A2 into the node. Three 16-byte passes stop when A2
                        // reaches the start + 0x30, and because A3 advances only after that test,
                        // the extra step below positions it for the thirteenth word at 0x30.
                        c.A3 = c.S2;
                        c.A2 = c.V1;
                        c.T0 = unchecked(c.A2 + 0x30);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.A2);
                            c.V1 = mem.ReadU32(c.A2 + 0x4);
                            c.A0 = mem.ReadU32(c.A2 + 0x8);
                            c.A1 = mem.ReadU32(c.A2 + 0xC);
                            mem.WriteU32(c.A3, c.V0);
                            mem.WriteU32(c.A3 + 0x4, c.V1);
                            mem.WriteU32(c.A3 + 0x8, c.A0);
                            mem.WriteU32(c.A3 + 0xC, c.A1);
                            c.A2 = unchecked(c.A2 + 0x10);
                            if (c.A2 == c.T0) break;
                            c.A3 = unchecked(c.A3 + 0x10);
                        }
                        c.A3 = unchecked(c.A3 + 0x10);
                        c.V0 = mem.ReadU32(c.A2);
                        mem.WriteU32(c.A3, c.V0);
                        // The object's three signed halfwords at 0x42, 0x46 and 0x4A are
                        // sign-extended into words at SP+0x10 to 0x18. TransMatrix then receives
                        // the node in A0 and that three-word vector in A1.
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x42);
                        mem.WriteU32(c.SP + 0x10, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x46);
                        mem.WriteU32(c.SP + 0x14, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x4A);
                        c.A0 = c.S2;
                        c.A1 = unchecked(c.SP + 0x10);
                        mem.WriteU32(c.SP + 0x18, c.V0);
                        c.RA = 0x80042590;
                        TransMatrix(c, m);
                        // 0xC4EC4EC5 times 13 is 1 modulo 2^32, so multiplying a node's byte
                        // offset from the array base by it and shifting right by 2 divides an
                        // exact multiple of 52 by 52. An offset of 104 gives 8, then 2, and the
                        // stored value is 3, the node's 1-based slot number.
                        c.V1 = 0xC4EC;
                        c.V1 <<= 16;
                        if (c.S2 != 0)
                        {
                            c.V0 = 0x800A0000;
                            c.V0 = mem.ReadU32(c.V0 + 0x148C);
                            c.V1 |= 0x4EC5;
                            c.V0 = unchecked(c.S2 - c.V0);
                            unchecked
                            {
                                long product = (long)(int)c.V0 * (int)c.V1;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                            }
                            c.T1 = c.LO;
                            c.V0 = (uint)((int)c.T1 >> 2);
                            c.V0 = unchecked(c.V0 + 1);
                            mem.WriteU16(c.S1 + 0x32, (ushort)c.V0);
                        }
                        else
                        {
                            mem.WriteU16(c.S1 + 0x32, 0);
                        }
                        // Marks the node with byte 0x60 at 0x21 and copies the object's halfword
                        // at 0xA8 to its 0x24.
                        c.V0 = 0x60;
                        mem.WriteU8(c.S2 + 0x21, (byte)c.V0);
                        c.V0 = mem.ReadU16(c.S0 + 0xA8);
                        mem.WriteU16(c.S2 + 0x24, (ushort)c.V0);
                        // A non-zero word at 0x84 asks for a second node, popped from the same
                        // free list in the same way. Its slot number is stored in the first node
                        // at 0x22, and it is filled from the object.
                        c.V0 = mem.ReadU32(c.S0 + 0x84);
                        if (c.V0 != 0)
                        {
                            c.A0 = 0x800A0000;
                            c.A0 = mem.ReadU32(c.A0 + 0x1764);
                            if (c.A0 != 0)
                            {
                                c.V1 = mem.ReadU32(c.A0);
                                c.V0 = 0x800A0000;
                                c.V0 = mem.ReadU32(c.V0 + 0x18A8);
                                mem.WriteU32(c.SP + 0x20, c.A0);
                                c.V0 = unchecked(c.V0 - 1);
                                c.At = 0x800A0000;
                                mem.WriteU32(c.At + 0x1764, c.V1);
                                c.At = 0x800A0000;
                                mem.WriteU32(c.At + 0x18A8, c.V0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x4, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x8, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0xC, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x10, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x14, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x18, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x1C, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x20, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x24, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x28, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x2C, 0);
                                c.T1 = mem.ReadU32(c.SP + 0x20);
                                mem.WriteU32(c.T1 + 0x30, 0);
                            }
                            else
                            {
                                c.A0 = 0x800F0000;
                                c.A0 = unchecked(c.A0 - 0x6EC0);
                                c.A1 = 1;
                                c.RA = 0x800426D4;
                                func_8008F010(c, m);
                            }
                            c.A0 = mem.ReadU32(c.SP + 0x20);
                            c.V1 = 0xC4EC;
                            c.V1 <<= 16;
                            if (c.A0 != 0)
                            {
                                c.V0 = 0x800A0000;
                                c.V0 = mem.ReadU32(c.V0 + 0x148C);
                                c.V1 |= 0x4EC5;
                                c.V0 = unchecked(c.A0 - c.V0);
                                unchecked
                                {
                                    long product = (long)(int)c.V0 * (int)c.V1;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.T1 = c.LO;
                                c.V0 = (uint)((int)c.T1 >> 2);
                                c.V0 = unchecked(c.V0 + 1);
                                mem.WriteU16(c.S2 + 0x22, (ushort)c.V0);
                                // The second node gets the object's words 0x84, 0x88 and 0x90 at
                                // 0x8, 0x10 and 0x14, the object address itself at 0xC, and the
                                // words 0x94 to 0x9C at 0x28 to 0x30.
                                c.V0 = mem.ReadU32(c.S0 + 0x84);
                                mem.WriteU32(c.A0 + 0x8, c.V0);
                                c.V0 = mem.ReadU32(c.S0 + 0x90);
                                mem.WriteU32(c.A0 + 0xC, c.S0);
                                mem.WriteU32(c.A0 + 0x14, c.V0);
                                c.V0 = mem.ReadU32(c.S0 + 0x88);
                                mem.WriteU32(c.A0 + 0x10, c.V0);
                                c.V0 = mem.ReadU32(c.S0 + 0x94);
                                mem.WriteU32(c.A0 + 0x28, c.V0);
                                c.V0 = mem.ReadU32(c.S0 + 0x98);
                                mem.WriteU32(c.A0 + 0x2C, c.V0);
                                c.V0 = mem.ReadU32(c.S0 + 0x9C);
                                mem.WriteU32(c.A0 + 0x30, c.V0);
                            }
                        }
                    }
                }
                // h is the signed halfword at S3+0x24 divided by 2, rounding toward zero, because
                // the sign bit is added before the arithmetic shift: -5 gives -2 and 5 gives 2.
                // With x at 0x42, S1 gets x - h at 0x4 and x + h at 0xC, copied to 0x14 and 0x1C.
                c.V0 = mem.ReadU16(c.S3 + 0x24);
                c.A0 = mem.ReadU16(c.S0 + 0x42);
                c.V0 <<= 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 >> 31;
                c.V1 = unchecked(c.V1 + c.V0);
                c.V1 = (uint)((int)c.V1 >> 1);
                c.A0 = unchecked(c.A0 - c.V1);
                mem.WriteU16(c.S1 + 0x4, (ushort)c.A0);
                c.V0 = mem.ReadU16(c.S3 + 0x24);
                c.A0 = mem.ReadU16(c.S0 + 0x42);
                c.V0 <<= 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 >> 31;
                c.V1 = unchecked(c.V1 + c.V0);
                c.V0 = mem.ReadU16(c.S1 + 0x4);
                c.V1 = (uint)((int)c.V1 >> 1);
                c.A0 = unchecked(c.A0 + c.V1);
                mem.WriteU16(c.S1 + 0xC, (ushort)c.A0);
                c.V1 = mem.ReadU16(c.S1 + 0xC);
                mem.WriteU16(c.S1 + 0x14, (ushort)c.V0);
                mem.WriteU16(c.S1 + 0x1C, (ushort)c.V1);
                // The same h applied to z at 0x4A gives z + h at 0x8 and 0x10 and z - h at 0x18
                // and 0x20. The four 8-byte entries from 0x4 are therefore the corners of a square
                // of side 2h around (x, z); a size of 10 at x = 100 gives 95 and 105.
                c.V0 = mem.ReadU16(c.S3 + 0x24);
                c.A0 = mem.ReadU16(c.S0 + 0x4A);
                c.V0 <<= 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 >> 31;
                c.V1 = unchecked(c.V1 + c.V0);
                c.V1 = (uint)((int)c.V1 >> 1);
                c.A0 = unchecked(c.A0 + c.V1);
                mem.WriteU16(c.S1 + 0x8, (ushort)c.A0);
                c.V0 = mem.ReadU16(c.S3 + 0x24);
                c.A0 = mem.ReadU16(c.S0 + 0x4A);
                c.V0 <<= 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 >> 31;
                c.V1 = unchecked(c.V1 + c.V0);
                c.V0 = mem.ReadU16(c.S1 + 0x8);
                c.V1 = (uint)((int)c.V1 >> 1);
                c.A0 = unchecked(c.A0 - c.V1);
                mem.WriteU16(c.S1 + 0x18, (ushort)c.A0);
                c.V1 = mem.ReadU16(c.S1 + 0x18);
                mem.WriteU16(c.S1 + 0x10, (ushort)c.V0);
                mem.WriteU16(c.S1 + 0x20, (ushort)c.V1);
                // The full, unhalved size is copied to 0x24.
                c.V0 = mem.ReadU16(c.S3 + 0x24);
                mem.WriteU16(c.S1 + 0x24, (ushort)c.V0);
                // Walks the list from S3+0x2C by each node's first word, keeping the smallest
                // signed halfword at +6. The minimum starts at 0, so positive values never lower
                // it and an empty list leaves it at 0.
                c.V1 = mem.ReadU32(c.S3 + 0x2C);
                c.A1 = 0;
                while (c.V1 != 0)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = (uint)(short)mem.ReadU16(c.V1 + 0x6);
                    c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.A1 = c.A0;
                    }
                    c.V1 = mem.ReadU32(c.V1);
                }
                // Each corner's y (0x6, 0xE, 0x16, 0x1E) is the object's y at 0x46 plus that
                // minimum, truncated to 16 bits; the halfword at 0xA gets y unchanged.
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x46);
                c.V0 = unchecked(c.V0 + c.A1);
                mem.WriteU16(c.S1 + 0x6, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x46);
                c.V0 = unchecked(c.V0 + c.A1);
                mem.WriteU16(c.S1 + 0x16, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x46);
                c.V0 = unchecked(c.V0 + c.A1);
                mem.WriteU16(c.S1 + 0xE, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x46);
                c.V0 = unchecked(c.V0 + c.A1);
                mem.WriteU16(c.S1 + 0x1E, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x46);
                mem.WriteU16(c.S1 + 0xA, (ushort)c.V0);
            }
        }
        // Restores S0 to S3 and RA from the slots saved on entry and releases the 0x40-byte frame.
        c.RA = mem.ReadU32(c.SP + 0x38);
        c.S3 = mem.ReadU32(c.SP + 0x34);
        c.S2 = mem.ReadU32(c.SP + 0x30);
        c.S1 = mem.ReadU32(c.SP + 0x2C);
        c.S0 = mem.ReadU32(c.SP + 0x28);
        c.SP = unchecked(c.SP + 0x40);
        return;

        // Applies quadrant 0 to 3 to the object at obj. The byte at 0x24 receives the quadrant,
        // and the halfword at 0x6A and the linked object's word at 0x2C receive quadrant * 0x4000.
        // The word at 0x50 is cleared, and exactly one of 0x4C or 0x54 gets the word at 0xA4,
        // negated for quadrants 0 and 1, while the other is cleared. It overwrites V0, V1 and, for
        // quadrants 1 to 3, A0.
        void SetHeading(uint obj, int quadrant)
        {
            if (quadrant == 0)
            {
                // Quadrant 0 writes 0 to the link's 0x2C itself and returns early, so the shared
                // store at the end never runs for it.
                c.V0 = mem.ReadU32(obj + 0xA4);
                c.V1 = mem.ReadU32(obj + 0x7C);
                mem.WriteU32(obj + 0x4C, 0);
                mem.WriteU32(obj + 0x50, 0);
                mem.WriteU8(obj + 0x24, (byte)0);
                mem.WriteU16(obj + 0x6A, (ushort)0);
                c.V0 = unchecked(0u - c.V0);
                mem.WriteU32(obj + 0x54, c.V0);
                mem.WriteU32(c.V1 + 0x2C, 0);
                return;
            }
            c.V1 = mem.ReadU32(obj + 0xA4);
            c.A0 = mem.ReadU32(obj + 0x7C);
            if (quadrant == 1)
            {
                c.V0 = 1;
                mem.WriteU8(obj + 0x24, (byte)c.V0);
                c.V0 = 0x4000;
                mem.WriteU16(obj + 0x6A, (ushort)c.V0);
                c.V0 = 0x4000;
                mem.WriteU32(obj + 0x50, 0);
                mem.WriteU32(obj + 0x54, 0);
                c.V1 = unchecked(0u - c.V1);
                mem.WriteU32(obj + 0x4C, c.V1);
            }
            else if (quadrant == 2)
            {
                c.V0 = 2;
                mem.WriteU8(obj + 0x24, (byte)c.V0);
                // 0xFFFF8000 truncates to 0x8000 in the halfword, and V0 is then reset to the
                // unsigned 0x8000 for the link's word; quadrant 3 does the same with 0xC000.
                c.V0 = 0xFFFF8000;
                mem.WriteU16(obj + 0x6A, (ushort)c.V0);
                c.V0 = 0x8000;
                mem.WriteU32(obj + 0x4C, 0);
                mem.WriteU32(obj + 0x50, 0);
                mem.WriteU32(obj + 0x54, c.V1);
            }
            else
            {
                c.V0 = 3;
                mem.WriteU8(obj + 0x24, (byte)c.V0);
                c.V0 = 0xFFFFC000;
                mem.WriteU16(obj + 0x6A, (ushort)c.V0);
                c.V0 = 0xC000;
                mem.WriteU32(obj + 0x50, 0);
                mem.WriteU32(obj + 0x54, 0);
                mem.WriteU32(obj + 0x4C, c.V1);
            }
            // Shared by quadrants 1 to 3, where A0 holds the link read from 0x7C and V0 holds
            // quadrant * 0x4000.
            mem.WriteU32(c.A0 + 0x2C, c.V0);
        }
    }
}
