/*
 * Builds 52-byte nodes taken from a shared free list and fills them from an object passed in A0,
 * and keeps a running sum in one of that object's eight slot words. func_8005D6E0 and
 * func_8005DBE4 each pop a node from the list headed by the word at 0x800A0000+5988, decrement the
 * word at +6312, zero the node and push it onto a list at offset 44 of the record the object's
 * first word points to. They then copy four records of three values from object offsets 188 to 235
 * into signed 16-bit node fields, pushing some values outward by 0 or 1, and hand the object and
 * node to func_8005CEC8 and func_8005D480. func_8005E008 adds the result of func_8005C820 to the
 * slot word that A1 selects, and func_8005D6E0 reads that same slot with the same selection. All
 * three save the callee-saved registers they use plus RA in a stack frame and restore them before
 * returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        // 0x8005D6E0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005D6E0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Opens a 48-byte frame that keeps the old S0 to S4 and RA at SP+24..44. A0, the
            // object, moves into S1 and A1, the slot selector, into S3 so both survive the calls
            // below.
            c.SP -= 48;
            mem.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 36, c.S3);
            c.S3 = c.A1;
            mem.WriteU32(c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 40, c.S4);
            mem.WriteU32(c.SP + 32, c.S2);
            mem.WriteU32(c.SP + 24, c.S0);
            // RA is set to the address just after the call, as the callee expects. func_8005C820
            // receives A0 and A1 unchanged, and its V0 result is kept in S4 for the 0xE0 and 0x1F
            // bits used near the end.
            c.RA = 0x8005D708;
            func_8005C820(c, m);
            // Head of the node free list; zero means no node is available.
            c.A0 = 0x800A0000;
            c.A0 = mem.ReadU32(c.A0 + 5988);
            // S2 is the outward offset applied to coordinates below. It is 1 by default and is
            // cleared to 0 when the looked-up entry has bit 0x20 or 0x40 set.
            c.S2 = 1;
            if (c.A0 == 0)
            {
                // Empty list: func_8008F010 is called with a fixed address and 1 instead of taking
                // a node.
                c.S4 = c.V0;
                c.A0 = 0x800F0000;
                c.A0 = (uint)((int)c.A0 - 28352);
                c.A1 = 1;
                c.RA = 0x8005D7F4;
                func_8008F010(c, m);
            }
            else
            {
                c.S4 = c.V0;
                // Pop: the node's first word is the next free node and becomes the new head, and
                // the count at 0x800A0000+6312 drops by one. The node pointer is parked at SP+16.
                c.V1 = mem.ReadU32(c.A0 + 0);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 6312);
                mem.WriteU32(c.SP + 16, c.A0);
                c.V0 = c.V0 - 1;
                c.At = 0x800A0000;
                mem.WriteU32(c.At + 5988, c.V1);
                c.At = 0x800A0000;
                mem.WriteU32(c.At + 6312, c.V0);
                // All 13 words (52 bytes, offsets 0 to 48) are cleared, so every node field not
                // written later reads as zero.
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 4, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 8, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 12, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 16, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 20, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 24, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 28, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 32, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 36, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 40, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 44, (uint)0);
                c.A2 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A2 + 48, (uint)0);
            }
            // Everything below runs only if a nonzero node pointer was obtained.
            c.S0 = mem.ReadU32(c.SP + 16);
            if (c.S0 != 0)
            {
                // Pushes the node onto the singly linked list at offset 44 of the record the
                // object's first word points to: node word 0 gets the old head, then the head
                // becomes the node.
                c.V0 = mem.ReadU32(c.S1 + 0);
                c.V0 = mem.ReadU32(c.V0 + 44);
                mem.WriteU32(c.S0 + 0, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 0);
                mem.WriteU32(c.V0 + 44, c.S0);
                c.A0 = mem.ReadU32(c.S1 + 0);
                // A null record pointer stores 0xFFFF as the index at node+44.
                if (c.A0 == 0)
                {
                    c.V0 = 0xFFFF;
                }
                else
                {
                    // Index of the record relative to the base at 0x800A0000+5260, found without a
                    // divide. Since 0xC4EC4EC5 times 13 is 1 modulo 2^32, a difference d = 52k
                    // gives a low product word of 4k, and the shift gives k. Example: d = 104
                    // gives LO = 8 and index 2. Differences that are not multiples of 52 give
                    // unrelated values.
                    c.V1 = 0xC4EC0000;
                    c.V0 = 0x800A0000;
                    c.V0 = mem.ReadU32(c.V0 + 5260);
                    c.V1 = c.V1 | 0x4EC5;
                    c.V0 = c.A0 - c.V0;
                    {
                        long _full = (long)((int)c.V0) * (long)((int)c.V1);
                        c.LO = (uint)_full;
                        c.HI = (uint)(_full >> 32);
                    }
                    c.A2 = c.LO;
                    c.V0 = (uint)((int)c.A2) >> 2;
                }
                // Only the low 16 bits of the index are kept. The low byte of the object's word at
                // +4 goes to node+10 and selects the table entry below.
                mem.WriteU16(c.S0 + 44, (ushort)(c.V0 & 0xFFFF));
                c.V0 = mem.ReadU32(c.S1 + 4);
                mem.WriteU8(c.S0 + 10, (byte)(c.V0 & 0xFF));
                // (A1 >> 6) & 0x1C is a byte offset of 0, 4, ... 28 taken from bits 8 to 10 of A1,
                // picking one of eight words at object+336. Example: A1 = 0x345 gives 13 & 0x1C =
                // 12, so object+348; its low 16 bits go to node+34.
                c.V0 = (uint)((int)c.S3 >> 6);
                c.V0 = c.V0 & 0x1C;
                c.V0 = c.V0 + c.S1;
                c.V1 = mem.ReadU8(c.S0 + 10);
                c.V0 = mem.ReadU32(c.V0 + 336);
                c.V1 = c.V1 << 2;
                mem.WriteU16(c.S0 + 34, (ushort)(c.V0 & 0xFFFF));
                // Lookup chain: the pointer table at 0x80090000+30496 is indexed by node+10. That
                // record's array at +12 is indexed by the slot value sign-extended and times 4
                // (the shift pair), and the 16-bit value found there indexes 8-byte entries in the
                // array at +16. V1 keeps the final entry address for a second read after the
                // coordinate copy.
                c.At = 0x80090000;
                c.At = c.At + c.V1;
                c.A0 = mem.ReadU32(c.At + 30496);
                c.V1 = mem.ReadU32(c.A0 + 12);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 14);
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU16(c.V0 + 0);
                c.V1 = mem.ReadU32(c.A0 + 16);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU8(c.V1 + 1);
                c.V0 = c.V0 & 0x60;
                // Bit 0x20 or 0x40 in byte 1 of that entry turns the outward offset off.
                if (c.V0 != 0)
                {
                    c.S2 = 0;
                }
                // Words at object+188, +200, +212 and +224 start four records of three 32-bit
                // values, and only their upper 16 bits, sign-extended, are stored. The node takes
                // them as groups of three 16-bit fields at node+4, +12, +28 and +20 respectively.
                c.A0 = mem.ReadU32(c.S1 + 188);
                c.V0 = mem.ReadU32(c.S1 + 200);
                // When the first values of records 0 and 1 match, that value is copied as is and
                // the third values are pushed apart by S2 instead.
                if (c.A0 == c.V0)
                {
                    // Record 0's value serves both node+4 and node+12, which is the same as record
                    // 1's since the two are equal.
                    c.V0 = (uint)((int)c.A0 >> 16);
                    mem.WriteU16(c.S0 + 12, (ushort)(c.V0 & 0xFFFF));
                    mem.WriteU16(c.S0 + 4, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 214);
                    mem.WriteU16(c.S0 + 28, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 226);
                    mem.WriteU16(c.S0 + 20, (ushort)(c.V0 & 0xFFFF));
                    c.A0 = mem.ReadU32(c.S1 + 196);
                    c.V0 = mem.ReadU32(c.S1 + 208);
                    // Whichever of records 0 and 1 has the larger third value gets +S2 and the
                    // other gets -S2, with record 3 following record 0 and record 2 following
                    // record 1. Example: upper halves 5 and 2 with S2 = 1 give node+8 = 6 and
                    // node+16 = 1.
                    c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)((int)c.A0 >> 16);
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.S0 + 8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 234);
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.S0 + 24, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 210);
                        c.V0 = c.V0 - c.S2;
                        mem.WriteU16(c.S0 + 16, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 222);
                        c.V0 = c.V0 - c.S2;
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.A0 >> 16);
                        c.V0 = c.V0 - c.S2;
                        mem.WriteU16(c.S0 + 8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 234);
                        c.V0 = c.V0 - c.S2;
                        mem.WriteU16(c.S0 + 24, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 210);
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.S0 + 16, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 222);
                        c.V0 = c.V0 + c.S2;
                    }
                    // Shared store of record 2's adjusted third value for either branch.
                    mem.WriteU16(c.S0 + 32, (ushort)(c.V0 & 0xFFFF));
                }
                else
                {
                    c.A1 = mem.ReadU32(c.S1 + 196);
                    c.V0 = mem.ReadU32(c.S1 + 208);
                    // Otherwise, matching third values are copied as is and the first values are
                    // pushed apart in the same way.
                    if (c.A1 == c.V0)
                    {
                        // The first shift's result is overwritten at once, and both node+16 and
                        // node+8 get the shared third value.
                        c.V0 = (uint)((int)c.A0 >> 16);
                        c.V0 = (uint)((int)c.A1 >> 16);
                        mem.WriteU16(c.S0 + 16, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.S0 + 8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 222);
                        mem.WriteU16(c.S0 + 32, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 234);
                        mem.WriteU16(c.S0 + 24, (ushort)(c.V0 & 0xFFFF));
                        c.A0 = mem.ReadU32(c.S1 + 188);
                        c.V0 = mem.ReadU32(c.S1 + 200);
                        // Same rule on the first values: the larger of records 0 and 1 gets +S2
                        // and the smaller gets -S2, with records 3 and 2 following them.
                        c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)((int)c.A0 >> 16);
                            c.V0 = c.V0 + c.S2;
                            mem.WriteU16(c.S0 + 4, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 226);
                            c.V0 = c.V0 + c.S2;
                            mem.WriteU16(c.S0 + 20, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 202);
                            c.V0 = c.V0 - c.S2;
                            mem.WriteU16(c.S0 + 12, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 214);
                            c.V0 = c.V0 - c.S2;
                            mem.WriteU16(c.S0 + 28, (ushort)(c.V0 & 0xFFFF));
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.A0 >> 16);
                            c.V0 = c.V0 - c.S2;
                            mem.WriteU16(c.S0 + 4, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 226);
                            c.V0 = c.V0 - c.S2;
                            mem.WriteU16(c.S0 + 20, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 202);
                            c.V0 = c.V0 + c.S2;
                            mem.WriteU16(c.S0 + 12, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 214);
                            c.V0 = c.V0 + c.S2;
                            mem.WriteU16(c.S0 + 28, (ushort)(c.V0 & 0xFFFF));
                        }
                    }
                    else
                    {
                        // Neither pair matches, so all first and third values are copied without
                        // any offset.
                        c.V0 = (uint)((int)c.A0 >> 16);
                        mem.WriteU16(c.S0 + 4, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 226);
                        mem.WriteU16(c.S0 + 20, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 202);
                        mem.WriteU16(c.S0 + 12, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 214);
                        mem.WriteU16(c.S0 + 28, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 198);
                        mem.WriteU16(c.S0 + 8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 234);
                        mem.WriteU16(c.S0 + 24, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 210);
                        mem.WriteU16(c.S0 + 16, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 222);
                        mem.WriteU16(c.S0 + 32, (ushort)(c.V0 & 0xFFFF));
                    }
                }
                // Second values are copied as is if records 0 and 3 match. Otherwise records 0 and
                // 1 get -S2 and records 2 and 3 get +S2, with no check of which is larger.
                c.A0 = mem.ReadU32(c.S1 + 192);
                c.V0 = mem.ReadU32(c.S1 + 228);
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)c.A0 >> 16);
                    mem.WriteU16(c.S0 + 6, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 206);
                    mem.WriteU16(c.S0 + 14, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 218);
                    mem.WriteU16(c.S0 + 30, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 230);
                    mem.WriteU16(c.S0 + 22, (ushort)(c.V0 & 0xFFFF));
                }
                else
                {
                    c.V0 = (uint)((int)c.A0 >> 16);
                    c.V0 = c.V0 - c.S2;
                    mem.WriteU16(c.S0 + 6, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 206);
                    c.V0 = c.V0 - c.S2;
                    mem.WriteU16(c.S0 + 14, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 218);
                    c.V0 = c.V0 + c.S2;
                    mem.WriteU16(c.S0 + 30, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 230);
                    c.V0 = c.V0 + c.S2;
                    mem.WriteU16(c.S0 + 22, (ushort)(c.V0 & 0xFFFF));
                }
                // Re-reads the same entry flags through V1, which nothing above has changed.
                c.V0 = mem.ReadU8(c.V1 + 1);
                c.V0 = c.V0 & 0x60;
                if (c.V0 == 0)
                {
                    // Flags clear: func_8005A20C gets the node, then bit 0x100 of node+26 is
                    // cleared.
                    c.A0 = c.S0;
                    c.RA = 0x8005DB38;
                    func_8005A20C(c, m);
                    c.V0 = mem.ReadU16(c.S0 + 26);
                    // Bits 0xE0 of the func_8005C820 result set node+26 outright and drop its
                    // other bits: 0x40 gives 0x20, 0x80 gives 0x10, and any other value leaves the
                    // field as just cleared. Example: 0x45 gives 0x20.
                    c.V1 = c.S4 & 0xE0;
                    c.V0 = c.V0 & 0xFEFF;
                    mem.WriteU16(c.S0 + 26, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = 0x40;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x20;
                        mem.WriteU16(c.S0 + 26, (ushort)(c.V0 & 0xFFFF));
                    }
                    else
                    {
                        c.V0 = 0x80;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x10;
                            mem.WriteU16(c.S0 + 26, (ushort)(c.V0 & 0xFFFF));
                        }
                        else
                        {
                            c.V0 = 0x10;
                        }
                    }
                    // node+48 is filled only if it is still zero, using the low 5 bits of that
                    // result times 256 (0x45 gives 0x500). func_8005CEC8 then gets the object and
                    // the node.
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 48);
                    c.A0 = c.S1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S4 & 0x1F;
                        c.V0 = (uint)(c.V0 << 8);
                        mem.WriteU16(c.S0 + 48, (ushort)(c.V0 & 0xFFFF));
                    }
                    c.A1 = c.S0;
                    c.RA = 0x8005DB90;
                    func_8005CEC8(c, m);
                }
                else
                {
                    // Flags set: bit 0x100 of node+26 is set, func_8005CEC8 is not called, and the
                    // counter word at object+36 is incremented.
                    c.V0 = mem.ReadU16(c.S0 + 26);
                    c.V0 = c.V0 | 0x100;
                    mem.WriteU16(c.S0 + 26, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = mem.ReadU32(c.S1 + 36);
                    c.V0 = c.V0 + 1;
                    mem.WriteU32(c.S1 + 36, c.V0);
                }
                // Both outcomes end with func_8005D480 on the object.
                c.A0 = c.S1;
                c.RA = 0x8005DBC0;
                func_8005D480(c, m);
            }
            // Restores the saved registers and releases the frame.
            c.RA = mem.ReadU32(c.SP + 44);
            c.S4 = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP += 48;
        }

        // 0x8005DBE4
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005DBE4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Opens a 40-byte frame saving S0, S1 and RA; A0, the object, is kept in S1.
            c.SP -= 40;
            mem.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 24, c.S0);
            // func_8005C6A4's result is held in A2 and later read as the address of three words
            // packed into node+48.
            c.RA = 0x8005DBFC;
            func_8005C6A4(c, m);
            c.A0 = 0x800A0000;
            // Same free-list pop, count decrement and 52-byte clear as func_8005D6E0, using A3 as
            // the scratch pointer so A2 is left intact.
            c.A0 = mem.ReadU32(c.A0 + 5988);
            if (c.A0 == 0)
            {
                c.A2 = c.V0;
                c.A0 = 0x800F0000;
                c.A0 = (uint)((int)c.A0 - 28352);
                c.A1 = 1;
                c.RA = 0x8005DCE8;
                func_8008F010(c, m);
            }
            else
            {
                c.A2 = c.V0;
                c.V1 = mem.ReadU32(c.A0 + 0);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 6312);
                mem.WriteU32(c.SP + 16, c.A0);
                c.V0 = c.V0 - 1;
                c.At = 0x800A0000;
                mem.WriteU32(c.At + 5988, c.V1);
                c.At = 0x800A0000;
                mem.WriteU32(c.At + 6312, c.V0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 4, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 8, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 12, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 16, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 20, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 24, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 28, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 32, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 36, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 40, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 44, (uint)0);
                c.A3 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.A3 + 48, (uint)0);
            }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (c.S0 != 0)
            {
                // Same push onto the list at offset 44 of the object's first record.
                c.V0 = mem.ReadU32(c.S1 + 0);
                c.V0 = mem.ReadU32(c.V0 + 44);
                mem.WriteU32(c.S0 + 0, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 0);
                mem.WriteU32(c.V0 + 44, c.S0);
                // The coordinate copy follows the rules of func_8005D6E0 with the offset fixed at
                // 1, since no entry flag is consulted here.
                c.V1 = mem.ReadU32(c.S1 + 188);
                c.V0 = mem.ReadU32(c.S1 + 200);
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)((int)c.V1 >> 16);
                    mem.WriteU16(c.S0 + 12, (ushort)(c.V0 & 0xFFFF));
                    mem.WriteU16(c.S0 + 4, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 214);
                    mem.WriteU16(c.S0 + 28, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 226);
                    mem.WriteU16(c.S0 + 20, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = mem.ReadU32(c.S1 + 196);
                    c.V1 = mem.ReadU32(c.S1 + 208);
                    // Example: third values 2 (record 1) and 5 (record 0) give node+16 = 1,
                    // node+32 = record 2 minus 1, node+8 = 6 and node+24 = record 3 plus 1.
                    c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)((int)c.V1 >> 16);
                        c.V0 = c.V0 - 1;
                        mem.WriteU16(c.S0 + 16, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 222);
                        c.V0 = c.V0 - 1;
                        mem.WriteU16(c.S0 + 32, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 198);
                        c.V0 = c.V0 + 1;
                        mem.WriteU16(c.S0 + 8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 234);
                        c.V0 = c.V0 + 1;
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V1 >> 16);
                        c.V0 = c.V0 + 1;
                        mem.WriteU16(c.S0 + 16, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 222);
                        c.V0 = c.V0 + 1;
                        mem.WriteU16(c.S0 + 32, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 198);
                        c.V0 = c.V0 - 1;
                        mem.WriteU16(c.S0 + 8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 234);
                        c.V0 = c.V0 - 1;
                    }
                    mem.WriteU16(c.S0 + 24, (ushort)(c.V0 & 0xFFFF));
                }
                else
                {
                    c.A0 = mem.ReadU32(c.S1 + 196);
                    c.V0 = mem.ReadU32(c.S1 + 208);
                    if (c.A0 == c.V0)
                    {
                        // Both node+16 and node+8 get the shared third value, and the first values
                        // are then compared the same way.
                        c.V0 = (uint)((int)c.V1 >> 16);
                        c.V0 = (uint)((int)c.A0 >> 16);
                        mem.WriteU16(c.S0 + 16, (ushort)(c.V0 & 0xFFFF));
                        mem.WriteU16(c.S0 + 8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 222);
                        mem.WriteU16(c.S0 + 32, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 234);
                        mem.WriteU16(c.S0 + 24, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = mem.ReadU32(c.S1 + 188);
                        c.V1 = mem.ReadU32(c.S1 + 200);
                        c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)((int)c.V1 >> 16);
                            c.V0 = c.V0 - 1;
                            mem.WriteU16(c.S0 + 12, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 214);
                            c.V0 = c.V0 - 1;
                            mem.WriteU16(c.S0 + 28, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 190);
                            c.V0 = c.V0 + 1;
                            mem.WriteU16(c.S0 + 4, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 226);
                            c.V0 = c.V0 + 1;
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.V1 >> 16);
                            c.V0 = c.V0 + 1;
                            mem.WriteU16(c.S0 + 12, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 214);
                            c.V0 = c.V0 + 1;
                            mem.WriteU16(c.S0 + 28, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 190);
                            c.V0 = c.V0 - 1;
                            mem.WriteU16(c.S0 + 4, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 226);
                            c.V0 = c.V0 - 1;
                        }
                        mem.WriteU16(c.S0 + 20, (ushort)(c.V0 & 0xFFFF));
                    }
                    else
                    {
                        // No pair matches, so values are copied without offset.
                        c.V0 = (uint)((int)c.V1 >> 16);
                        mem.WriteU16(c.S0 + 4, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 226);
                        mem.WriteU16(c.S0 + 20, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 202);
                        mem.WriteU16(c.S0 + 12, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 214);
                        mem.WriteU16(c.S0 + 28, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 198);
                        mem.WriteU16(c.S0 + 8, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 234);
                        mem.WriteU16(c.S0 + 24, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 210);
                        mem.WriteU16(c.S0 + 16, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 222);
                        mem.WriteU16(c.S0 + 32, (ushort)(c.V0 & 0xFFFF));
                    }
                }
                // Second values are copied if records 0 and 3 match. Otherwise records 0 and 1 get
                // -1 and records 2 and 3 get +1.
                c.V1 = mem.ReadU32(c.S1 + 192);
                c.V0 = mem.ReadU32(c.S1 + 228);
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)((int)c.V1 >> 16);
                    mem.WriteU16(c.S0 + 6, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 206);
                    mem.WriteU16(c.S0 + 14, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 218);
                    mem.WriteU16(c.S0 + 30, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 230);
                    mem.WriteU16(c.S0 + 22, (ushort)(c.V0 & 0xFFFF));
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.V0 - 1;
                    mem.WriteU16(c.S0 + 6, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 206);
                    c.V0 = c.V0 - 1;
                    mem.WriteU16(c.S0 + 14, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 218);
                    c.V0 = c.V0 + 1;
                    mem.WriteU16(c.S0 + 30, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 230);
                    c.V0 = c.V0 + 1;
                    mem.WriteU16(c.S0 + 22, (ushort)(c.V0 & 0xFFFF));
                }
                // The record index at node+44 is computed as in func_8005D6E0, with 0xFFFF for a
                // null pointer.
                c.A0 = mem.ReadU32(c.S1 + 0);
                if (c.A0 == 0)
                {
                    c.V0 = 0xFFFF;
                }
                else
                {
                    c.V1 = 0xC4EC0000;
                    c.V0 = 0x800A0000;
                    c.V0 = mem.ReadU32(c.V0 + 5260);
                    c.V1 = c.V1 | 0x4EC5;
                    c.V0 = c.A0 - c.V0;
                    {
                        long _full = (long)((int)c.V0) * (long)((int)c.V1);
                        c.LO = (uint)_full;
                        c.HI = (uint)(_full >> 32);
                    }
                    c.A3 = c.LO;
                    c.V0 = (uint)((int)c.A3) >> 2;
                }
                mem.WriteU16(c.S0 + 44, (ushort)(c.V0 & 0xFFFF));
                // The three words at the func_8005C6A4 result are packed as (w0 << 10) | (w1 << 5)
                // | w2 and truncated to 16 bits. Example: w0 = 3, w1 = 7, w2 = 2 give 3072 + 224 +
                // 2 = 0xCE2. Words wider than 5 bits overlap their neighbours.
                c.V1 = mem.ReadU32(c.A2 + 0);
                c.A1 = mem.ReadU32(c.A2 + 4);
                c.A2 = mem.ReadU32(c.A2 + 8);
                c.A0 = c.S1;
                c.V0 = 64;
                // node+26 is set to 64, and node+50, +18 and +19 are cleared even though the
                // earlier clear already zeroed them.
                mem.WriteU16(c.S0 + 26, (ushort)(c.V0 & 0xFFFF));
                mem.WriteU16(c.S0 + 50, (ushort)(0 & 0xFFFF));
                mem.WriteU8(c.S0 + 18, (byte)(0 & 0xFF));
                mem.WriteU8(c.S0 + 19, (byte)(0 & 0xFF));
                c.V1 = c.V1 << 10;
                c.A1 = c.A1 << 5;
                c.V1 = c.V1 | c.A1;
                c.V1 = c.V1 | c.A2;
                mem.WriteU16(c.S0 + 48, (ushort)(c.V1 & 0xFFFF));
                // Unlike func_8005D6E0, func_8005D480 runs first here, and func_8005CEC8 always
                // follows with the object and node.
                c.RA = 0x8005DFE4;
                func_8005D480(c, m);
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.RA = 0x8005DFF0;
                func_8005CEC8(c, m);
            }
            // Restores the saved registers and releases the frame.
            c.RA = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP += 40;
        }

        // 0x8005E008
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005E008(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Opens a 32-byte frame; A0 is kept in S1 and A1 in S0, and func_8005C820 is called
            // with both unchanged.
            c.SP -= 32;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 24, c.RA);
            c.S0 = c.A1;
            c.RA = 0x8005E024;
            func_8005C820(c, m);
            // Same slot choice as func_8005D6E0: (A1 >> 6) & 0x1C picks one of the eight words at
            // object+336, and the call's V0 is added to it with 32-bit wraparound.
            c.S0 = (uint)((int)c.S0 >> 6);
            c.S0 = c.S0 & 0x1C;
            c.S0 = c.S0 + c.S1;
            c.V1 = mem.ReadU32(c.S0 + 336);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.S0 + 336, c.V1);
            // Restores the saved registers and releases the frame.
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 32;
        }

    }
}
