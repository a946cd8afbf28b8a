/*
 * Routines acting on guest memory through a register context, with arguments in A0–A3 and the
 * caller's stack and results in V0. func_80047F6C picks a 32-byte record by index, publishes that
 * index at GP+1216, and for each of four enabled sub-entries builds a target triple and calls
 * func_80047A54. That method fills an empty entry of the four-word slot table at +10892 from base
 * 2148139008, which func_8004817C zeroes, then creates a further object, takes 52-byte nodes from
 * a counted free list and passes them to helpers. func_800479C0 stamps nodes of four chains,
 * func_800481A0 resets globals and func_80048288 maps two halfwords to a table value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Runs over the four words at A0. For each non-null pointer it starts at that pointer's
        /// word at +44 and follows the first-word chain a number of hops chosen from A1 and the
        /// pointer's halfword at +38. It then stamps the halfword at +34 with the clamped A2 plus
        /// 10 and sets the word at +40 to zero. The 8-byte stack adjustment is undone at the end
        /// and holds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800479C0(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // A2 is lowered by one and clamped at zero before 10 is added: 3 gives 12, while 0
            // gives -1, clamped to 0, then 10.
            c.A2 = c.A2 - 1;
            if ((int)(c.A2) >= 0)
            {
                c.SP = c.SP - 8;
            }
            else
            {
                c.SP = c.SP - 8;
                c.A2 = 0;
            }
            c.T1 = 0;
            c.A2 = c.A2 + 10;
            while (true)
            {
                Interrupts.Poll(c, m);
                // A null entry is skipped but still counts toward the four iterations.
                c.V1 = (uint)(a.ReadU32(c.A0));
                if (c.V1 != 0)
                {
                    c.V0 = (uint)(a.ReadU16(c.V1 + 38));
                    c.V1 = (uint)(a.ReadU32(c.V1 + 44));
                    // Shifting left 16 then arithmetic right 28 keeps the top four bits of the
                    // halfword as a signed value from -8 to 7. Example: halfword 0x3000 gives 3;
                    // with A1 = 5 the sum 8 shifted right by 2 is 2, and masking with 3 leaves two
                    // hops.
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)(((int)(c.V0)) >> 28);
                    c.V0 = c.A1 + c.V0;
                    c.V0 = (uint)(((int)(c.V0)) >> 2);
                    c.T0 = c.V0 & 3;
                    if (c.T0 == 0)
                    {
                        c.A3 = 0;
                    }
                    else
                    {
                        c.A3 = 0;
                        // Each hop reads the next node from the current node's first word. Once a
                        // null is reached it stays null, the remaining hops do nothing, and the
                        // write below is skipped.
                        do
                        {
                            Interrupts.Poll(c, m);
                            if (c.V1 != 0)
                            {
                                c.V1 = (uint)(a.ReadU32(c.V1));
                            }
                            c.A3 = c.A3 + 1;
                            c.V0 = (uint)(((int)(c.A3)) < ((int)(c.T0)) ? 1 : 0);
                        } while (c.V0 != 0);
                    }
                    if (c.V1 != 0)
                    {
                        a.WriteU16(c.V1 + 34, (ushort)(c.A2));
                        a.WriteU32(c.V1 + 40, (uint)(0));
                    }
                }
                // T1 runs 1 to 4, so exactly four entries are visited. A0 advances between
                // iterations and once more after the loop, leaving it 16 bytes past its starting
                // value.
                c.T1 = c.T1 + 1;
                c.V0 = (uint)(((int)(c.T1)) < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = c.A0 + 4;
            }
            c.A0 = c.A0 + 4;
            c.SP = c.SP + 8;
        }
        
        /// <summary>
        /// Makes sure the slot named by A1 in the four-word table at +10892 holds an object. It
        /// then creates a second object tied to the record at A0, positioned from the halfword
        /// triples at A2 and A3 and the fifth argument. V0 returns 0 when the slot is empty and
        /// could not be filled, otherwise 1. RA and S0–S6 are saved in the 128-byte frame and
        /// restored at L5 on both outcomes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80047A54(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 128;
            a.WriteU32(c.SP + 116, (uint)(c.S5));
            // The fifth argument sits 16 bytes above the caller's stack pointer, which is 144
            // above the new one after the 128-byte drop; it points to a third halfword triple.
            c.S5 = (uint)(a.ReadU32(c.SP + 144));
            a.WriteU32(c.SP + 108, (uint)(c.S3));
            c.S3 = (uint)(c.A0);
            a.WriteU32(c.SP + 96, (uint)(c.S0));
            c.S0 = (uint)(c.A1);
            a.WriteU32(c.SP + 124, (uint)(c.RA));
            a.WriteU32(c.SP + 120, (uint)(c.S6));
            a.WriteU32(c.SP + 112, (uint)(c.S4));
            a.WriteU32(c.SP + 104, (uint)(c.S2));
            a.WriteU32(c.SP + 100, (uint)(c.S1));
            // Copies the four words at 2147549184+628 into SP+72..84; that local copy is passed as
            // A2 to func_8002B7FC further down.
            c.A1 = (uint)(2147549184);
            c.A1 = c.A1 + 628;
            c.V0 = (uint)(a.ReadU32(c.A1));
            c.V1 = (uint)(a.ReadU32(c.A1 + 4));
            c.A0 = (uint)(a.ReadU32(c.A1 + 8));
            a.WriteU32(c.SP + 72, (uint)(c.V0));
            a.WriteU32(c.SP + 76, (uint)(c.V1));
            a.WriteU32(c.SP + 80, (uint)(c.A0));
            c.V0 = (uint)(a.ReadU32(c.A1 + 12));
            a.WriteU32(c.SP + 84, (uint)(c.V0));
            // Slot entries are words indexed by A1 times 4, so A1 is expected in 0..3; a zero
            // entry means the slot has to be created first.
            c.V0 = c.S0 << 2;
            c.At = 2148139008;
            c.At = c.At + c.V0;
            c.V0 = (uint)(a.ReadU32(c.At + 10892));
            c.S4 = (uint)(c.A2);
            if (c.V0 != 0)
            {
                c.S6 = (uint)(c.A3);
            }
            else
            {
                c.S6 = (uint)(c.A3);
                c.RA = (uint)(2147777236);
                func_8002B224(c,m);
                c.S2 = (uint)(c.V0);
                if (c.S2 == 0)
                {
                    c.V0 = c.S0 + 10;
                }
                else
                {
                    c.V0 = c.S0 + 10;
                    // The slot number plus 10 is stored at +11272, and A3 becomes 11272 - 364 =
                    // +10908, the same address passed to func_8005E2D8 and func_8005E3D4.
                    c.A3 = (uint)(2148139008);
                    c.A3 = c.A3 + 11272;
                    a.WriteU32(c.A3, (uint)(c.V0));
                    // The stack argument for func_8005E19C is 1 for slots 0–2 and 0 for slot 3 or
                    // above; both branches load the same A1, A2 and A3.
                    c.V0 = (uint)((c.S0) < 3 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.A0 = (uint)(c.S2);
                    }
                    else
                    {
                        c.A0 = (uint)(c.S2);
                        c.A1 = (uint)(2148139008);
                        c.A1 = (uint)(a.ReadU32(c.A1 + 6264));
                        c.A2 = (uint)(a.ReadU32(c.GP + 2580));
                        c.A3 = c.A3 - 364;
                        c.V0 = (uint)(1);
                        a.WriteU32(c.SP + 16, (uint)(c.V0));
                        goto L0;
                    }
                    c.A1 = (uint)(2148139008);
                    c.A1 = (uint)(a.ReadU32(c.A1 + 6264));
                    c.A2 = (uint)(a.ReadU32(c.GP + 2580));
                    c.A3 = c.A3 - 364;
                    a.WriteU32(c.SP + 16, (uint)(0));
                L0:
                    c.RA = (uint)(2147777328);
                    func_8005E19C(c,m);
                    c.A1 = (uint)(a.ReadU32(c.GP + 1216));
                    c.A0 = (uint)(2148139008);
                    c.A0 = c.A0 + 10908;
                    c.A2 = (uint)(0);
                    c.RA = (uint)(2147777348);
                    func_8005E2D8(c,m);
                    c.A0 = (uint)(2148139008);
                    // Pops a node from the free list whose head word is at +5988. The head is
                    // saved at SP+88 and then moves to the node's first word, the count at +6312
                    // drops by one, and the node's thirteen words (52 bytes) are zeroed.
                    c.A0 = (uint)(a.ReadU32(c.A0 + 5988));
                    if (c.A0 != 0)
                    {
                        c.V1 = (uint)(a.ReadU32(c.A0));
                        c.V0 = (uint)(2148139008);
                        c.V0 = (uint)(a.ReadU32(c.V0 + 6312));
                        a.WriteU32(c.SP + 88, (uint)(c.A0));
                        c.V0 = c.V0 - 1;
                        c.At = 2148139008;
                        a.WriteU32(c.At + 5988, (uint)(c.V1));
                        c.At = 2148139008;
                        a.WriteU32(c.At + 6312, (uint)(c.V0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 4, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 8, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 12, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 16, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 20, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 24, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 28, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 32, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 36, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 40, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 44, (uint)(0));
                        c.T0 = (uint)(a.ReadU32(c.SP + 88));
                        a.WriteU32(c.T0 + 48, (uint)(0));
                    }
                    else
                    {
                        c.A0 = (uint)(2148466688);
                        c.A0 = c.A0 - 28352;
                        c.A1 = (uint)(1);
                        c.RA = (uint)(2147777584);
                        func_8008F010(c,m);
                    }
                    c.S1 = (uint)(a.ReadU32(c.SP + 88));
                    if (c.S1 == 0)
                    {
                        c.V1 = (uint)(3303800832);
                    }
                    else
                    {
                        // 3303820997 times 13 is 1 modulo 2^32, so for a byte distance of 52·k
                        // from the array start at +5260 the low product word is 4·k and the shift
                        // by 2 leaves k. Example: distance 104 gives 8, then 2.
                        c.V1 = (uint)(3303800832);
                        c.V0 = (uint)(2148139008);
                        c.V0 = (uint)(a.ReadU32(c.V0 + 5260));
                        c.V1 = c.V1 | 20165;
                        c.V0 = c.S1 - c.V0;
                        {
                            long t = (long)((int)c.V0) * (long)((int)c.V1);
                            c.LO = (uint)t;
                            c.HI = (uint)(t >> 32);
                        }
                        c.T0 = (uint)(c.LO);
                        c.V0 = (uint)(((int)(c.T0)) >> 2);
                        // One is added so that a stored 0 means no node; node k is recorded as k +
                        // 1.
                        c.V0 = c.V0 + 1;
                        a.WriteU16(c.S2 + 50, (ushort)(c.V0));
                        goto L1;
                    }
                    a.WriteU16(c.S2 + 50, (ushort)(0));
    L1:
                    c.A0 = (uint)(2148139008);
                    c.A0 = c.A0 + 10908;
                    c.A1 = (uint)(c.S2);
                    c.V0 = (uint)(128);
                    // The node's byte at +33 is set to 128 here; the second node later gets 96.
                    a.WriteU8(c.S1 + 33, (byte)(c.V0));
                    c.V0 = c.S0 << 2;
                    c.At = 2148139008;
                    c.At = c.At + c.V0;
                    // The new object is recorded in the slot before func_8005E3D4 runs. The slot
                    // is read again below: if the allocation gave zero, the entry stays zero and
                    // the method returns 0.
                    a.WriteU32(c.At + 10892, (uint)(c.A1));
                    c.RA = (uint)(2147777688);
                    func_8005E3D4(c,m);
                }
                c.V0 = c.S0 << 2;
                c.At = 2148139008;
                c.At = c.At + c.V0;
                c.V0 = (uint)(a.ReadU32(c.At + 10892));
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(0);
                    goto L5;
                }
                c.V0 = (uint)(0);
            }
            c.RA = (uint)(2147777724);
            // A second object is allocated on every path that reaches here, whether the slot was
            // already filled or has just been filled.
            func_8002B224(c,m);
            c.V1 = (uint)(a.ReadU32(c.GP + 1216));
            // The record's halfword at +10 moves into the new object's first halfword. It is then
            // replaced by the new object's index (without the +1 used at +50), or by 65535 when
            // none was allocated. Each call thus leaves the record naming the latest object and
            // that object naming the one before.
            c.A0 = (uint)(a.ReadU16(c.S3 + 10));
            c.S2 = (uint)(c.V0);
            // Adding 4294934528 subtracts 32768, which in the stored low 16 bits flips the top
            // bit: a GP+1216 value of 5 is stored as 32773.
            c.V0 = (uint)(4294934528);
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.S2, (ushort)(c.A0));
            if (c.S2 == 0)
            {
                a.WriteU16(c.S2 + 18, (ushort)(c.V1));
            }
            else
            {
                a.WriteU16(c.S2 + 18, (ushort)(c.V1));
                c.V0 = (uint)(2148139008);
                c.V0 = (uint)(a.ReadU32(c.V0 + 5260));
                c.V1 = (uint)(3303800832);
                c.V1 = c.V1 | 20165;
                c.V0 = c.S2 - c.V0;
                {
                    long t = (long)((int)c.V0) * (long)((int)c.V1);
                    c.LO = (uint)t;
                    c.HI = (uint)(t >> 32);
                }
                c.T0 = (uint)(c.LO);
                c.V0 = (uint)(((int)(c.T0)) >> 2);
                goto L2;
            }
            c.V0 = (uint)(65535);
    L2:
            a.WriteU16(c.S3 + 10, (ushort)(c.V0));
            // Slots 0–2 give 768 at +2 and slot 3 or above gives 640.
            c.V0 = (uint)((c.S0) < 3 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(768);
            }
            else
            {
                c.V0 = (uint)(768);
                c.V0 = (uint)(640);
            }
            a.WriteU16(c.S2 + 2, (ushort)(c.V0));
            c.V0 = c.S0 << 2;
            c.At = 2148139008;
            c.At = c.At + c.V0;
            // The new object takes the word at +44 of the slot's object.
            c.V0 = (uint)(a.ReadU32(c.At + 10892));
            c.A0 = (uint)(2148139008);
            c.A0 = (uint)(a.ReadU32(c.A0 + 5988));
            c.V0 = (uint)(a.ReadU32(c.V0 + 44));
            if (c.A0 == 0)
            {
                a.WriteU32(c.S2 + 44, (uint)(c.V0));
            }
            else
            {
                a.WriteU32(c.S2 + 44, (uint)(c.V0));
                c.V1 = (uint)(a.ReadU32(c.A0));
                c.V0 = (uint)(2148139008);
                c.V0 = (uint)(a.ReadU32(c.V0 + 6312));
                a.WriteU32(c.SP + 88, (uint)(c.A0));
                c.V0 = c.V0 - 1;
                c.At = 2148139008;
                a.WriteU32(c.At + 5988, (uint)(c.V1));
                c.At = 2148139008;
                a.WriteU32(c.At + 6312, (uint)(c.V0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 4, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 8, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 12, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 16, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 20, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 24, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 28, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 32, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 36, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 40, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 44, (uint)(0));
                c.T0 = (uint)(a.ReadU32(c.SP + 88));
                a.WriteU32(c.T0 + 48, (uint)(0));
                goto L3;
            }
            c.A0 = (uint)(2148466688);
            c.A0 = c.A0 - 28352;
            c.A1 = (uint)(1);
            c.RA = (uint)(2147778072);
            func_8008F010(c,m);
    L3:
            c.S1 = (uint)(a.ReadU32(c.SP + 88));
            if (c.S1 == 0)
            {
                c.V1 = (uint)(3303800832);
            }
            else
            {
                c.V1 = (uint)(3303800832);
                c.V0 = (uint)(2148139008);
                c.V0 = (uint)(a.ReadU32(c.V0 + 5260));
                c.V1 = c.V1 | 20165;
                c.V0 = c.S1 - c.V0;
                {
                    long t = (long)((int)c.V0) * (long)((int)c.V1);
                    c.LO = (uint)t;
                    c.HI = (uint)(t >> 32);
                }
                c.T0 = (uint)(c.LO);
                c.V0 = (uint)(((int)(c.T0)) >> 2);
                c.V0 = c.V0 + 1;
                a.WriteU16(c.S2 + 50, (ushort)(c.V0));
                goto L4;
            }
            a.WriteU16(c.S2 + 50, (ushort)(0));
    L4:
            c.V0 = (uint)(((short)(a.ReadU16(c.S4))));
            a.WriteU32(c.SP + 24, (uint)(c.V0));
            c.V0 = (uint)(((short)(a.ReadU16(c.S4 + 2))));
            a.WriteU32(c.SP + 28, (uint)(c.V0));
            c.V0 = (uint)(((short)(a.ReadU16(c.S4 + 4))));
            a.WriteU32(c.SP + 32, (uint)(c.V0));
            c.V0 = (uint)(((short)(a.ReadU16(c.S6))));
            a.WriteU32(c.SP + 40, (uint)(c.V0));
            c.V0 = (uint)(((short)(a.ReadU16(c.S4 + 2))));
            a.WriteU32(c.SP + 44, (uint)(c.V0));
            c.V0 = (uint)(((short)(a.ReadU16(c.S6 + 4))));
            a.WriteU32(c.SP + 48, (uint)(c.V0));
            c.V0 = (uint)(((short)(a.ReadU16(c.S5))));
            a.WriteU32(c.SP + 56, (uint)(c.V0));
            c.V0 = (uint)(((short)(a.ReadU16(c.S5 + 2))));
            c.A0 = (uint)(c.SP + 24);
            a.WriteU32(c.SP + 60, (uint)(c.V0));
            c.V0 = (uint)(((short)(a.ReadU16(c.S5 + 4))));
            c.A1 = (uint)(c.SP + 40);
            c.A2 = (uint)(c.SP + 72);
            c.A3 = (uint)(c.SP + 56);
            a.WriteU32(c.SP + 64, (uint)(c.V0));
            // The node is passed as func_8002B7FC's fifth argument, beside the three triples and
            // the 16-byte copy at SP+72.
            a.WriteU32(c.SP + 16, (uint)(c.S1));
            c.RA = (uint)(2147778256);
            func_8002B7FC(c,m);
            c.A0 = (uint)(c.S2);
            c.A1 = (uint)(c.S1);
            c.RA = (uint)(2147778268);
            func_800144DC(c,m);
            c.V0 = (uint)(96);
            a.WriteU8(c.S1 + 33, (byte)(c.V0));
            c.V0 = (uint)(2148139008);
            c.V0 = c.V0 + 10892;
            // S0 becomes the address of the slot entry itself so the slot object can be reloaded
            // after the calls.
            c.S0 = c.S0 << 2;
            c.S0 = c.S0 + c.V0;
            c.A1 = (uint)(a.ReadU32(c.S0));
            c.A0 = (uint)(c.S1);
            c.A2 = (uint)(c.S2 + 4);
            c.A3 = (uint)(1);
            c.A1 = c.A1 + 4;
            c.RA = (uint)(2147778316);
            // func_80021DD8 receives the node, the slot object +4, the new object +4 and 1. Its
            // result goes to the new object's +10 and is then adjusted.
            func_80021DD8(c,m);
            a.WriteU16(c.S2 + 10, (ushort)(c.V0));
            c.A0 = (uint)(a.ReadU32(c.S0));
            c.V1 = (uint)(a.ReadU32(c.A0 + 44));
            c.A2 = (uint)(a.ReadU16(c.A0 + 10));
            c.V1 = (uint)(a.ReadU16(c.V1 + 22));
            c.A1 = (uint)(c.S2);
            c.A0 = (uint)(1);
            // The adjustment adds the halfword at +22 of the slot object's +44 pointer and
            // subtracts the slot object's own +10. For a result of 100, a +22 value of 40 and a
            // +10 value of 15, the stored halfword is 125.
            c.V1 = c.V1 - c.A2;
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.A1 + 10, (ushort)(c.V0));
            c.RA = (uint)(2147778364);
            func_80013F88(c,m);
            // Success: func_80013F88 has been called with A0 = 1 and the new object in A1.
            c.V0 = (uint)(1);
    L5:
            c.RA = (uint)(a.ReadU32(c.SP + 124));
            c.S6 = (uint)(a.ReadU32(c.SP + 120));
            c.S5 = (uint)(a.ReadU32(c.SP + 116));
            c.S4 = (uint)(a.ReadU32(c.SP + 112));
            c.S3 = (uint)(a.ReadU32(c.SP + 108));
            c.S2 = (uint)(a.ReadU32(c.SP + 104));
            c.S1 = (uint)(a.ReadU32(c.SP + 100));
            c.S0 = (uint)(a.ReadU32(c.SP + 96));
            c.SP = c.SP + 128;
        }
        
        /// <summary>
        /// Takes a record index in A0 and looks up the 32-byte record in the array whose pointer is
        /// at +64 of the structure named by the word at +3500. A sub-entry is handled only when its
        /// flag bit is set and its partner byte is not 255; for each one it builds a target triple
        /// and calls func_80047A54. V0 is 1 on the normal exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80047F6C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = (uint)(2148139008);
            c.V0 = (uint)(a.ReadU32(c.V0 + 3500));
            c.SP = c.SP - 64;
            a.WriteU32(c.SP + 60, (uint)(c.RA));
            a.WriteU32(c.SP + 56, (uint)(c.S2));
            a.WriteU32(c.SP + 52, (uint)(c.S1));
            a.WriteU32(c.SP + 48, (uint)(c.S0));
            c.V1 = (uint)(a.ReadU32(c.V0 + 64));
            c.V0 = c.A0 << 5;
            c.S0 = c.V1 + c.V0;
            c.V0 = (uint)(a.ReadU32(c.S0));
            c.A1 = (uint)(c.SP + 24);
            c.A2 = (uint)(c.SP + 32);
            c.S1 = (uint)(0);
            // The index is published at GP+1216, where func_80047A54 reads it for func_8005E2D8
            // and for the halfword it stores at +18.
            a.WriteU32(c.GP + 1216, (uint)(c.A0));
            // Bit 28 of the record's first word picks the slot passed to func_80047A54. When set,
            // 0 - 1 masked with 3 gives slot 3; when clear, slot 0.
            c.V0 = c.V0 >> 28;
            c.V0 = c.V0 & 1;
            c.V0 = 0 - c.V0;
            c.S2 = c.V0 & 3;
            c.RA = (uint)(2147778492);
            // func_800338A8 gets the index still in A0 and fills the locals whose halfwords at
            // SP+24, SP+28, SP+32 and SP+36 are read by the cases below.
            func_800338A8(c,m);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = (uint)(a.ReadU32(c.S0));
                // Sub-entry S1 is enabled by bit 24 + S1: S1 = 2 tests 0x04000000.
                c.V0 = (uint)(16777216);
                c.V0 = c.V0 << ((int)c.S1 & 31);
                c.V1 = c.V1 & c.V0;
                if (c.V1 == 0)
                {
                    c.V0 = c.S1 << 1;
                }
                else
                {
                    c.V0 = c.S1 << 1;
                    c.V0 = c.S0 + c.V0;
                    // Each sub-entry has a byte at 23 + 2·S1 (23, 25, 27, 29). A value of 255
                    // skips it; any other value is passed to func_8002B59C, whose result in A2 is
                    // halved below.
                    c.A0 = (uint)(a.ReadU8(c.V0 + 23));
                    c.V0 = (uint)(255);
                    if (c.A0 != c.V0)
                    {
                        c.RA = (uint)(2147778544);
                        func_8002B59C(c,m);
                        c.A2 = (uint)(c.V0);
                        c.V0 = (uint)(1);
                        // Dispatch on S1: 0 goes to L0, 1 continues straight on, 2 goes to L1, 3
                        // goes to L3. Each case picks a partner record by the byte at 22 + 2·S1
                        // and fills the triple at SP+40.
                        if (c.S1 == c.V0)
                        {
                            c.V0 = (uint)(((int)(c.S1)) < 2 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)(((int)(c.S1)) < 2 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                if (c.S1 == 0)
                                {
                                    c.V0 = (uint)(1);
                                    goto L0;
                                }
                                c.V0 = (uint)(1);
                                goto L6;
                            }
                            c.V0 = (uint)(2);
                            if (c.S1 == c.V0)
                            {
                                c.V0 = (uint)(3);
                                goto L1;
                            }
                            c.V0 = (uint)(3);
                            if (c.S1 == c.V0)
                            {
                                c.V0 = (uint)(1);
                                goto L3;
                            }
                            c.V0 = (uint)(1);
                            goto L6;
    // Case 0: x is the record's +4 halfword plus half of A2, y its +6 halfword and z the halfword
    // at SP+28; the partner index is the byte at +22.
    L0:
                            c.V0 = (uint)(2148139008);
                            c.V0 = (uint)(a.ReadU32(c.V0 + 3500));
                            c.A0 = (uint)(a.ReadU8(c.S0 + 22));
                            c.V1 = (uint)(a.ReadU16(c.S0 + 4));
                            c.A1 = (uint)(a.ReadU32(c.V0 + 64));
                            // Adding the sign bit before the arithmetic shift halves toward zero:
                            // 5 gives 2, and -5 gives -4 >> 1 = -2.
                            c.V0 = c.A2 >> 31;
                            c.V0 = c.A2 + c.V0;
                            c.V0 = (uint)(((int)(c.V0)) >> 1);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = (uint)(a.ReadU16(c.SP + 28));
                            a.WriteU16(c.SP + 40, (ushort)(c.V1));
                            goto L2;
                        }
                        // Case 1: x is the halfword at SP+24, y the record's +6, z its +8 minus
                        // half of A2; the partner is the byte at +24.
                        c.V1 = (uint)(2148139008);
                        c.V1 = (uint)(a.ReadU32(c.V1 + 3500));
                        c.A0 = (uint)(a.ReadU16(c.SP + 24));
                        c.V0 = (uint)(a.ReadU8(c.S0 + 24));
                        c.V1 = (uint)(a.ReadU32(c.V1 + 64));
                        a.WriteU16(c.SP + 40, (ushort)(c.A0));
                        c.A0 = (uint)(a.ReadU16(c.S0 + 6));
                        c.V0 = c.V0 << 5;
                        c.V1 = c.V1 + c.V0;
                        c.A3 = c.V1 + 4;
                        a.WriteU16(c.SP + 42, (ushort)(c.A0));
                        c.V1 = (uint)(a.ReadU16(c.S0 + 8));
                        c.V0 = c.A2 >> 31;
                        c.V0 = c.A2 + c.V0;
                        c.V0 = (uint)(((int)(c.V0)) >> 1);
                        c.V1 = c.V1 - c.V0;
                        goto L4;
    // Case 2: x is the record's +4 minus half of A2, y its +6, z the halfword at SP+36; the
    // partner is the byte at +26.
    L1:
                        c.V0 = (uint)(2148139008);
                        c.V0 = (uint)(a.ReadU32(c.V0 + 3500));
                        c.A0 = (uint)(a.ReadU8(c.S0 + 26));
                        c.V1 = (uint)(a.ReadU16(c.S0 + 4));
                        c.A1 = (uint)(a.ReadU32(c.V0 + 64));
                        c.V0 = c.A2 >> 31;
                        c.V0 = c.A2 + c.V0;
                        c.V0 = (uint)(((int)(c.V0)) >> 1);
                        c.V1 = c.V1 - c.V0;
                        c.V0 = (uint)(a.ReadU16(c.SP + 36));
                        a.WriteU16(c.SP + 40, (ushort)(c.V1));
    L2:
                        c.V1 = (uint)(a.ReadU16(c.S0 + 6));
                        c.A0 = c.A0 << 5;
                        c.A1 = c.A1 + c.A0;
                        c.A3 = c.A1 + 4;
                        a.WriteU16(c.SP + 44, (ushort)(c.V0));
                        a.WriteU16(c.SP + 42, (ushort)(c.V1));
                        goto L5;
    // Case 3: x is the halfword at SP+32, y the record's +6, z its +8 plus half of A2; the partner
    // is the byte at +28.
    L3:
                        c.V1 = (uint)(2148139008);
                        c.V1 = (uint)(a.ReadU32(c.V1 + 3500));
                        c.A0 = (uint)(a.ReadU16(c.SP + 32));
                        c.V0 = (uint)(a.ReadU8(c.S0 + 28));
                        c.V1 = (uint)(a.ReadU32(c.V1 + 64));
                        a.WriteU16(c.SP + 40, (ushort)(c.A0));
                        c.A0 = (uint)(a.ReadU16(c.S0 + 6));
                        c.V0 = c.V0 << 5;
                        c.V1 = c.V1 + c.V0;
                        c.A3 = c.V1 + 4;
                        a.WriteU16(c.SP + 42, (ushort)(c.A0));
                        c.V1 = (uint)(a.ReadU16(c.S0 + 8));
                        c.V0 = c.A2 >> 31;
                        c.V0 = c.A2 + c.V0;
                        c.V0 = (uint)(((int)(c.V0)) >> 1);
                        c.V1 = c.V1 + c.V0;
    L4:
                        a.WriteU16(c.SP + 44, (ushort)(c.V1));
    // In every case A3 holds the partner record + 4. func_80047A54 gets this record, the slot from
    // bit 28, the partner triple, this record's own triple at +4, and the SP+40 triple as its
    // fifth argument.
    L5:
                        c.V0 = (uint)(c.SP + 40);
                        a.WriteU32(c.SP + 16, (uint)(c.V0));
                        c.A0 = (uint)(c.S0);
                        c.A1 = (uint)(c.S2);
                        c.A2 = (uint)(c.A3);
                        c.A3 = (uint)(c.S0 + 4);
                        c.RA = (uint)(2147778896);
                        func_80047A54(c,m);
                    }
                }
                // The loop visits sub-entries 0 to 3; skipped ones still advance S1.
                c.S1 = c.S1 + 1;
                c.V0 = (uint)(((int)(c.S1)) < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = (uint)(1);
            }
            c.V0 = (uint)(1);
    L6:
            c.RA = (uint)(a.ReadU32(c.SP + 60));
            c.S2 = (uint)(a.ReadU32(c.SP + 56));
            c.S1 = (uint)(a.ReadU32(c.SP + 52));
            c.S0 = (uint)(a.ReadU32(c.SP + 48));
            c.SP = c.SP + 64;
        }
        
        /// <summary>
        /// Zeroes the four slot words at +10892..+10904 that func_80047A54 tests, so each slot is
        /// rebuilt on its next use. V1 runs 3, 2, 1, 0 with writes at +10904, +10900, +10896 and
        /// +10892, and the loop stops when V1 drops to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004817C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V1 = (uint)(3);
            c.V0 = (uint)(2148139008);
            c.V0 = c.V0 + 10904;
            while (true)
            {
                Interrupts.Poll(c, m);
                a.WriteU32(c.V0, (uint)(0));
                c.V1 = c.V1 - 1;
                if ((int)(c.V1) < 0)
                {
                    break;
                }
                c.V0 = c.V0 - 4;
            }
            c.V0 = c.V0 - 4;
        }
        
        /// <summary>
        /// Resets a set of globals to fixed values and copies six values into other globals. All
        /// reads are done first, and none of the read addresses is written here, so the order of
        /// the stores does not affect the copied values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800481A0(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V1 = (uint)(2148139008);
            c.V1 = (uint)(a.ReadU32(c.V1 + 5340));
            c.A0 = (uint)(2148139008);
            c.A0 = (uint)(a.ReadU32(c.A0 + 5480));
            c.A1 = (uint)(2148139008);
            c.A1 = (uint)(a.ReadU32(c.A1 + 6076));
            c.A2 = (uint)(2148139008);
            c.A2 = (uint)(a.ReadU32(c.A2 + 5520));
            c.A3 = (uint)(2148139008);
            c.A3 = (uint)(a.ReadU32(c.A3 + 5904));
            c.T0 = (uint)(2148139008);
            c.T0 = (uint)(a.ReadU16(c.T0 + 6032));
            c.V0 = (uint)(16384);
            c.At = 2148139008;
            a.WriteU32(c.At + 5320, (uint)(c.V0));
            c.V0 = (uint)(1310720);
            c.At = 2148139008;
            a.WriteU32(c.At + 5848, (uint)(c.V0));
            c.V0 = (uint)(26214);
            a.WriteU32(c.GP + 2384, (uint)(c.V0));
            c.V0 = (uint)(179);
            a.WriteU32(c.GP + 3004, (uint)(c.V0));
            c.V0 = (uint)(512);
            c.At = 2148270080;
            a.WriteU32(c.At - 1940, (uint)(c.V0));
            c.V0 = (uint)(65535);
            c.At = 2148139008;
            a.WriteU32(c.At + 5540, (uint)(c.V0));
            c.V0 = (uint)(275);
            a.WriteU32(c.GP + 2880, (uint)(c.V0));
            c.V0 = (uint)(131);
            a.WriteU32(c.GP + 2480, (uint)(c.V0));
            // V0 is 4294967295, which is -1 as a signed word, and is stored at GP+2152 below.
            c.V0 = (uint)(4294967295);
            c.At = 2148204544;
            a.WriteU32(c.At + 856, (uint)(0));
            c.At = 2148204544;
            a.WriteU32(c.At + 860, (uint)(0));
            c.At = 2148204544;
            a.WriteU32(c.At + 864, (uint)(0));
            a.WriteU32(c.GP + 252, (uint)(0));
            a.WriteU32(c.GP + 3140, (uint)(0));
            a.WriteU8(c.GP + 3040, (byte)(0));
            a.WriteU32(c.GP + 2152, (uint)(c.V0));
            a.WriteU32(c.GP + 1984, (uint)(0));
            a.WriteU32(c.GP + 2548, (uint)(0));
            c.At = 2148139008;
            a.WriteU32(c.At + 5676, (uint)(c.V1));
            c.At = 2148139008;
            a.WriteU32(c.At + 6176, (uint)(c.A0));
            c.At = 2148139008;
            a.WriteU32(c.At + 6452, (uint)(c.A1));
            c.At = 2148139008;
            a.WriteU32(c.At + 5848, (uint)(c.A2));
            c.At = 2148139008;
            a.WriteU32(c.At + 6204, (uint)(c.A3));
            a.WriteU16(c.GP + 2304, (ushort)(c.T0));
        }
        
        /// <summary>
        /// Turns the two signed halfwords at 2148270080-1918 and -1910 into an index 0..9 by a
        /// cheap size estimate. It returns the halfword from the table at 2148073472+30428 for that
        /// index in V0 and stores the index at byte GP+2156.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80048288(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = (uint)(2148270080);
            c.V0 = (uint)(((short)(a.ReadU16(c.V0 - 1918))));
            c.V1 = (uint)(2148270080);
            c.V1 = (uint)(((short)(a.ReadU16(c.V1 - 1910))));
            // Both values are made non-negative; -32768 widened to a word becomes 32768 without
            // overflow.
            if ((int)(c.V0) >= 0)
            {
                c.A0 = (uint)(c.V0);
            }
            else
            {
                c.A0 = (uint)(c.V0);
                c.A0 = 0 - c.A0;
            }
            if ((int)(c.V1) < 0)
            {
                c.V1 = 0 - c.V1;
            }
            // Either branch yields the smaller magnitude plus half the larger. Example: -8 and 6
            // give 6 + 4 = 10.
            c.V0 = (uint)(((int)(c.V1)) < ((int)(c.A0)) ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)(((int)(c.A0)) >> 1);
            }
            else
            {
                c.V0 = (uint)(((int)(c.A0)) >> 1);
                c.V0 = c.V0 + c.V1;
                goto L0;
            }
            c.V0 = (uint)(((int)(c.V1)) >> 1);
            c.V0 = c.V0 + c.A0;
    L0:
            c.A0 = (uint)(((int)(c.V0)) >> 1);
            c.V0 = (uint)(((int)(c.A0)) < 10 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = c.A0 << 1;
            }
            else
            {
                c.V0 = c.A0 << 1;
                c.A0 = (uint)(9);
                c.V0 = c.A0 << 1;
            }
            c.At = 2148073472;
            c.At = c.At + c.V0;
            // Table entries are halfwords, so the index is doubled for the byte offset.
            c.V0 = (uint)(a.ReadU16(c.At + 30428));
            a.WriteU8(c.GP + 2156, (byte)(c.A0));
        }

        // Stand-in: the first commit holds no recompiled code for 0x800482FC-0x80049F6C, the
        // per-frame step that func_8004A688 runs before func_8004C220 while the flag word at
        // 0x800EF9C4 is set. It returns with the guest state unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800482FC(CpuContext c, IMemory m)
        {
        }
    }
}
