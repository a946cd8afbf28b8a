/*
 * Manages slot tables at fixed offsets from base 2148139008 and builds chains of nodes on an
 * object. func_8003025C reads a count N from the table addressed by the word at GP+2508 and stores
 * it at GP+1056. func_80030314 later uses N as the bound when it passes pointer slots to
 * func_80014338 and clears them, while func_800303CC zeroes the same slots without that call.
 * func_8003041C gets an object, walks a run of entries through func_800574D8 while popping 52-byte
 * nodes from a free list at base+5988 and chaining them on the object, then attaches one more node
 * through func_80076C7C. When a node cannot be had, the chain goes to func_8002B378 and the object
 * returns to the free list.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Reads the table whose address is the word at GP+2508. Its halfword at +10 is an offset to a
    /// halfword count N, which is saved at GP+1056 for func_80030314. Seven halfword pairs lying
    /// past N halfwords after that count are widened into 32-bit word pairs at base+7384, then 512
    /// bytes at base+8092 are cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003025C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;
        c.V0 = mem.ReadU32(c.GP + 2508);
        c.V1 = mem.ReadU16(c.V0 + 10);
        c.V1 = c.V0 + c.V1;
        c.V1 = mem.ReadU16(c.V1);
        c.A2 = 0;
        c.A1 = 0;
        c.A0 = c.V0;
        // A3 = 2N, the byte length of the N halfwords to skip before the pairs.
        c.A3 = c.V1 << 1;
        mem.WriteU32(c.GP + 1056, c.V1);
        // Seven passes, with A2 = i from 0 to 6 and A1 = 8i. The source is table + offset + 2N +
        // 4i: its halfword at +2 goes to base+7384+8i and its halfword at +4 goes to base+7388+8i.
        // Example: N = 3, offset 20 and i = 1 read table+32 and table+34 and write base+7392 and
        // base+7396.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU16(c.A0 + 10);
            c.V1 = c.A2 << 2;
            c.V0 = c.A3 + c.V0;
            c.V0 = c.V1 + c.V0;
            c.V0 = c.V0 + c.A0;
            c.V0 = mem.ReadU16(c.V0 + 2);
            c.At = 2148139008;
            c.At = c.At + c.A1;
            mem.WriteU32(c.At + 7384, c.V0);
            c.V0 = mem.ReadU16(c.A0 + 10);
            c.V0 = c.A3 + c.V0;
            // V1 still holds 4i from before A2 is incremented, so both reads use the same record.
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 + c.A0;
            c.V0 = mem.ReadU16(c.V1 + 4);
            c.A2 = c.A2 + 1;
            c.At = 2148139008;
            c.At = c.At + c.A1;
            mem.WriteU32(c.At + 7388, c.V0);
            // Signed compare. The break skips the A1 step, and the line after the loop applies it,
            // leaving A1 at 56.
            c.V0 = (uint) ((int) c.A2 < 7 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.A1 = c.A1 + 8;
        }
        c.A1 = c.A1 + 8;
        // 128 passes with V1 = 0, 4, …, 508, each zeroing two halfwords, so bytes base+8092
        // through base+8603 end up cleared.
        c.V1 = 0;
        do
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.At = 2148139008;
            c.At = c.At + c.V1;
            mem.WriteU16(c.At + 8092, (ushort) 0);
            c.At = 2148139008;
            c.At = c.At + c.V1;
            mem.WriteU16(c.At + 8094, (ushort) 0);
            c.V1 = c.V1 + 4;
            c.V0 = (uint) ((int) c.V1 < 512 ? 1 : 0);
        } while (c.V0 != 0);
    }

    /// <summary>
    /// Passes the three words at base+7440..7448 and the first N slots of the pointer array at
    /// base+7452 to func_80014338, where N is the count func_8003025C saved at GP+1056. Each
    /// handled slot is zeroed, and for the array its flag byte at base+7964+i is cleared as well.
    /// S0–S2 and RA are kept in a 40-byte stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80030314(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;
        c.SP = c.SP - 40;
        mem.WriteU32(c.SP + 24, c.S0);
        c.S0 = 0;
        mem.WriteU32(c.SP + 32, c.S2);
        c.S2 = 2148139008;
        c.S2 = c.S2 + 7440;
        mem.WriteU32(c.SP + 28, c.S1);
        c.S1 = 2148139008;
        c.S1 = c.S1 + 7452;
        mem.WriteU32(c.SP + 36, c.RA);
        // The three fixed words go to func_80014338 even when they hold zero, and are cleared
        // afterwards.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.S2);
            c.S1 = c.S1 + 4;
            c.S0 = c.S0 + 1;
            c.RA = 2147681100;
            Courier_Crisis_game.func_80014338(c, m);
            mem.WriteU32(c.S2, 0);
            c.V0 = (uint) ((int) c.S0 < 3 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S2 = c.S2 + 4;
        }
        c.S2 = c.S2 + 4;
        c.V0 = mem.ReadU32(c.GP + 1056);
        // Signed test: a zero or negative count skips the array, so nothing at base+7452 or
        // base+7964 is touched.
        if ((int) c.V0 <= 0)
        {
            c.S0 = 0;
        }
        else
        {
            c.S0 = 0;
            c.S1 = 2148139008;
            c.S1 = c.S1 + 7452;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.S1);
                // Empty slots are skipped, with no call, and their flag byte is left as it is.
                if (c.A0 != 0)
                {
                    c.RA = 2147681164;
                    Courier_Crisis_game.func_80014338(c, m);
                    mem.WriteU32(c.S1, 0);
                    c.At = 2148139008;
                    c.At = c.At + c.S0;
                    mem.WriteU8(c.At + 7964, (byte) 0);
                }
                // The bound is re-read from GP+1056 on each pass, so a change made during
                // func_80014338 moves the end. Example: N = 2 visits base+7452 and base+7456 and
                // flags base+7964 and base+7965.
                c.V0 = mem.ReadU32(c.GP + 1056);
                c.S0 = c.S0 + 1;
                c.V0 = (uint) ((int) c.S0 < (int) c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.S1 = c.S1 + 4;
            }
            c.S1 = c.S1 + 4;
        }
        c.RA = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Zeroes the storage that func_80030314 handles, without calling func_80014338. It writes the
    /// three words at base+7448, 7444 and 7440 (downward), then all 128 words of the array at
    /// base+7452 and their 128 flag bytes. The flag bytes start at base+7964, exactly where the
    /// 128-word array ends (7452 + 128*4).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800303CC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;
        c.V1 = 2;
        c.V0 = 2148139008;
        c.V0 = c.V0 + 7448;
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            mem.WriteU32(c.V0, 0);
            c.V1 = c.V1 - 1;
            // V1 runs 2, 1, 0, and the break once it drops below zero makes exactly three writes.
            if ((int) c.V1 < 0)
            {
                break;
            }
            c.V0 = c.V0 - 4;
        }
        c.V0 = c.V0 - 4;
        c.V1 = 0;
        c.A0 = 2148139008;
        c.A0 = c.A0 + 7452;
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            mem.WriteU32(c.A0, 0);
            c.At = 2148139008;
            c.At = c.At + c.V1;
            mem.WriteU8(c.At + 7964, (byte) 0);
            c.V1 = c.V1 + 1;
            // Unlike func_80030314, this covers all 128 slots whatever the count at GP+1056.
            c.V0 = (uint) ((int) c.V1 < 128 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 = c.A0 + 4;
        }
        c.A0 = c.A0 + 4;
    }

    /// <summary>
    /// A0 (kept in S7) indexes a word table at 2148073472+30496, A1 (kept in FP) selects an entry
    /// in that record, and A2 is stored at object+2. S0–S7, FP and RA are saved in a 136-byte
    /// frame. Bytes SP+24..SP+75 serve as a 13-word scratch record, and SP+80, SP+84 and SP+88 hold
    /// a block address, the walk cursor and the current node.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003041C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;
        c.SP = c.SP - 136;
        mem.WriteU32(c.SP + 124, c.S7);
        c.S7 = c.A0;
        mem.WriteU32(c.SP + 128, c.FP);
        c.FP = c.A1;
        mem.WriteU32(c.SP + 96, c.S0);
        c.S0 = c.A2;
        mem.WriteU32(c.SP + 132, c.RA);
        mem.WriteU32(c.SP + 120, c.S6);
        mem.WriteU32(c.SP + 116, c.S5);
        mem.WriteU32(c.SP + 112, c.S4);
        mem.WriteU32(c.SP + 108, c.S3);
        mem.WriteU32(c.SP + 104, c.S2);
        mem.WriteU32(c.SP + 100, c.S1);
        c.RA = 2147681368;
        // A nonzero result from func_80076BB0 becomes the object directly, skips the node walk and
        // goes straight to the final node attach.
        Courier_Crisis_game.func_80076BB0(c, m);
        c.S2 = c.V0;
        // skipped marks that neither call gave an object, so nothing further is done. failed marks
        // that a node could not be had, which routes to the cleanup at the end.
        bool skipped = false;
        bool failed = false;
        if (c.S2 == 0)
        {
            c.RA = 2147681388;
            Courier_Crisis_game.func_8002B224(c, m);
            c.S2 = c.V0;
            if (c.S2 == 0)
            {
                c.V0 = c.S7 << 2;
                skipped = true;
            }
            else
            {
                c.V0 = c.S7 << 2;
                c.At = 2148073472;
                c.At = c.At + c.V0;
                // A2 is the record R for the first argument. The halfword at (word R+12) + 4*FP
                // gives an index k, and 8-byte entry k of the array at word R+16 becomes the
                // cursor saved at SP+84.
                c.A2 = mem.ReadU32(c.At + 30496);
                c.V0 = mem.ReadU32(c.A2 + 12);
                c.V1 = c.FP << 2;
                c.V0 = c.V1 + c.V0;
                c.A0 = mem.ReadU16(c.V0);
                mem.WriteU16(c.S2 + 2, (ushort) c.S0);
                c.V0 = mem.ReadU32(c.A2 + 12);
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU16(c.V1);
                c.A1 = mem.ReadU32(c.A2 + 16);
                c.V1 = mem.ReadU32(c.A2 + 16);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                c.V0 = mem.ReadU16(c.V0 + 12);
                c.A0 = c.A0 << 3;
                c.V1 = c.V1 + c.A0;
                mem.WriteU32(c.SP + 84, c.V1);
                // One more than the entry's halfword at +12 is stored at object+34 and kept
                // sign-extended in S6. Example: 4 gives S6 = 5, while 65535 wraps to 0, which
                // disables the slot array below.
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.S2 + 34, (ushort) c.V0);
                c.V0 = c.V0 << 16;
                c.S6 = (uint) ((int) c.V0 >> 16);
                if (c.S6 != 0)
                {
                    // With S6 nonzero, S5 points at (word R+60) + S6 + 15, plus four times the
                    // signed halfword found there. Each new node is stored at S5 and S5 then moves
                    // down 4 bytes, so the slots fill in descending order.
                    c.V0 = mem.ReadU32(c.A2 + 60);
                    c.V0 = c.V0 + c.S6;
                    c.V1 = (uint) (short) mem.ReadU16(c.V0 + 15);
                    c.S5 = c.V0 + 15;
                    c.V1 = c.V1 << 2;
                    c.S5 = c.S5 + c.V1;
                }
                else
                {
                    c.S5 = 0;
                }
                // S3 starts at -32000 (4294935296 as unsigned) and collects a signed maximum.
                // Three global words are set to +32000 and two to -32000, and whatever they hold
                // after the walk is copied into the object.
                c.S3 = 4294935296;
                c.S4 = 0;
                c.S1 = c.SP + 24;
                c.V0 = 32000;
                c.At = 2148139008;
                mem.WriteU32(c.At + 5836, c.V0);
                c.At = 2148139008;
                mem.WriteU32(c.At + 5872, c.V0);
                c.At = 2148139008;
                mem.WriteU32(c.At + 5124, c.V0);
                c.At = 2148139008;
                mem.WriteU32(c.At + 6236, c.S3);
                c.At = 2148139008;
                mem.WriteU32(c.At + 5660, c.S3);
                // One pass per cursor entry. The scratch record is cleared and seeded with the
                // first argument's low byte, the running S4 and FP. func_800574D8 then gets A1 =
                // SP+80, A2 = SP+84 (the cursor's address), A3 = the scratch record, and S4
                // sign-extended as the stack argument at SP+16.
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    mem.WriteU32(c.S1, 0);
                    mem.WriteU32(c.S1 + 4, 0);
                    mem.WriteU32(c.S1 + 8, 0);
                    mem.WriteU32(c.S1 + 12, 0);
                    mem.WriteU32(c.S1 + 16, 0);
                    mem.WriteU32(c.S1 + 20, 0);
                    mem.WriteU32(c.S1 + 24, 0);
                    mem.WriteU32(c.S1 + 28, 0);
                    mem.WriteU32(c.S1 + 32, 0);
                    mem.WriteU32(c.S1 + 36, 0);
                    mem.WriteU32(c.S1 + 40, 0);
                    mem.WriteU32(c.S1 + 44, 0);
                    mem.WriteU32(c.S1 + 48, 0);
                    mem.WriteU8(c.SP + 34, (byte) c.S7);
                    c.A0 = 0;
                    c.A1 = c.SP + 80;
                    c.A2 = c.SP + 84;
                    c.V0 = c.S4 << 16;
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    c.A3 = c.SP + 24;
                    mem.WriteU16(c.SP + 58, (ushort) c.FP);
                    mem.WriteU8(c.SP + 35, (byte) c.S4);
                    mem.WriteU32(c.SP + 16, c.V0);
                    c.RA = 2147681696;
                    Courier_Crisis_game.func_800574D8(c, m);
                    // Bits 5–6 of byte 1 of the current cursor entry step S4: a value of 2 adds 2,
                    // 3 adds 3, and 0 or 1 add nothing. Example: byte 0x60 & 96 = 96, and shifting
                    // right by 5 gives 3.
                    c.V0 = mem.ReadU32(c.SP + 84);
                    c.V0 = mem.ReadU8(c.V0 + 1);
                    c.V0 = c.V0 & 96;
                    c.V1 = c.V0 >> 5;
                    c.V0 = 2;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 3;
                        if (c.V1 == c.V0)
                        {
                            c.S4 = c.S4 + 3;
                        }
                    }
                    else
                    {
                        c.V0 = 3;
                        c.S4 = c.S4 + 2;
                    }
                    // S3 becomes the signed maximum of itself and the four halfwords at +10, +18,
                    // +26 and +34 of the block addressed by the word at SP+80.
                    c.A0 = mem.ReadU32(c.SP + 80);
                    c.V1 = (uint) (short) mem.ReadU16(c.A0 + 10);
                    c.V0 = (uint) ((int) c.S3 < (int) c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.S3 = c.V1;
                    }
                    c.V1 = (uint) (short) mem.ReadU16(c.A0 + 18);
                    c.V0 = (uint) ((int) c.S3 < (int) c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.S3 = c.V1;
                    }
                    c.V1 = (uint) (short) mem.ReadU16(c.A0 + 26);
                    c.V0 = (uint) ((int) c.S3 < (int) c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.S3 = c.V1;
                    }
                    c.V1 = (uint) (short) mem.ReadU16(c.A0 + 34);
                    c.V0 = (uint) ((int) c.S3 < (int) c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.S3 = c.V1;
                    }
                    // Pops a node from the free list. The head is at base+5988, the next link is
                    // in the node's first word, and the count at base+6312 is decremented. The
                    // node is recorded at SP+88 and its 13 words (52 bytes) are zeroed.
                    c.A0 = 2148139008;
                    c.A0 = mem.ReadU32(c.A0 + 5988);
                    if (c.A0 != 0)
                    {
                        c.V1 = mem.ReadU32(c.A0);
                        c.V0 = 2148139008;
                        c.V0 = mem.ReadU32(c.V0 + 6312);
                        mem.WriteU32(c.SP + 88, c.A0);
                        c.V0 = c.V0 - 1;
                        c.At = 2148139008;
                        mem.WriteU32(c.At + 5988, c.V1);
                        c.At = 2148139008;
                        mem.WriteU32(c.At + 6312, c.V0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 4, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 8, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 12, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 16, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 20, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 24, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 28, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 32, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 36, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 40, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 44, 0);
                        c.T0 = mem.ReadU32(c.SP + 88);
                        mem.WriteU32(c.T0 + 48, 0);
                    }
                    else
                    {
                        // Empty free list: func_8008F010 is called with 2148466688-28352 and 1,
                        // and the node is still taken from SP+88 below.
                        c.A0 = 2148466688;
                        c.A0 = c.A0 - 28352;
                        c.A1 = 1;
                        c.RA = 2147682092;
                        Courier_Crisis_game.func_8008F010(c, m);
                    }
                    c.S0 = mem.ReadU32(c.SP + 88);
                    // A zero node ends the walk and goes to the cleanup. Nodes already chained
                    // stay on object+44 for that cleanup to hand on.
                    if (c.S0 == 0)
                    {
                        failed = true;
                        break;
                    }
                    if (c.S6 != 0)
                    {
                        mem.WriteU32(c.S5, c.S0);
                        c.S5 = c.S5 - 4;
                    }
                    // Node+36 keeps the block address. The node is pushed at the front of the list
                    // headed at object+44 through its first word, so the list runs newest first.
                    c.V0 = mem.ReadU32(c.SP + 80);
                    mem.WriteU32(c.S0 + 36, c.V0);
                    c.V0 = mem.ReadU32(c.S2 + 44);
                    mem.WriteU32(c.S0, c.V0);
                    mem.WriteU32(c.S2 + 44, c.S0);
                    // The scratch record shares the node's layout, so each field (+10, +34, +11,
                    // +50, +18, +19, +48, +40) is copied to the same offset. The exception is +26,
                    // which is ORed into the node rather than overwritten.
                    c.V0 = mem.ReadU8(c.SP + 34);
                    mem.WriteU8(c.S0 + 10, (byte) c.V0);
                    c.V0 = mem.ReadU16(c.SP + 58);
                    mem.WriteU16(c.S0 + 34, (ushort) c.V0);
                    c.V0 = mem.ReadU8(c.SP + 35);
                    mem.WriteU8(c.S0 + 11, (byte) c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 26);
                    c.V1 = mem.ReadU16(c.SP + 50);
                    c.V0 = c.V0 | c.V1;
                    mem.WriteU16(c.S0 + 26, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.SP + 74);
                    mem.WriteU16(c.S0 + 50, (ushort) c.V0);
                    c.V0 = mem.ReadU8(c.SP + 42);
                    mem.WriteU8(c.S0 + 18, (byte) c.V0);
                    c.V0 = mem.ReadU8(c.SP + 43);
                    mem.WriteU8(c.S0 + 19, (byte) c.V0);
                    c.V0 = mem.ReadU16(c.SP + 72);
                    mem.WriteU16(c.S0 + 48, (ushort) c.V0);
                    c.V0 = mem.ReadU32(c.SP + 64);
                    // Four halfword triples from the block at SP+80, at +8, +16, +24 and +32 in
                    // 8-byte steps, go to node+4, +12, +28 and +20, so the last two swap places.
                    c.V1 = mem.ReadU32(c.SP + 80);
                    mem.WriteU32(c.S0 + 40, c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 8);
                    mem.WriteU16(c.S0 + 4, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 10);
                    mem.WriteU16(c.S0 + 6, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 12);
                    mem.WriteU16(c.S0 + 8, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 16);
                    mem.WriteU16(c.S0 + 12, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 18);
                    mem.WriteU16(c.S0 + 14, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 20);
                    mem.WriteU16(c.S0 + 16, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 24);
                    mem.WriteU16(c.S0 + 28, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 26);
                    mem.WriteU16(c.S0 + 30, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 28);
                    mem.WriteU16(c.S0 + 32, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 32);
                    mem.WriteU16(c.S0 + 20, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 34);
                    mem.WriteU16(c.S0 + 22, (ushort) c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 36);
                    // Node+44 gets f(object). Here f(p) is p minus the word at base+5260,
                    // multiplied by the constant in V1 keeping the low 32 bits, then shifted right
                    // 2 with sign. The final attach stores f(node)+1 at object+50.
                    if (c.S2 == 0)
                    {
                        mem.WriteU16(c.S0 + 24, (ushort) c.V0);
                        c.V0 = 65535;
                    }
                    else
                    {
                        mem.WriteU16(c.S0 + 24, (ushort) c.V0);
                        c.V0 = 2148139008;
                        c.V0 = mem.ReadU32(c.V0 + 5260);
                        c.V1 = 3303800832;
                        c.V1 = c.V1 | 20165;
                        c.V0 = c.S2 - c.V0;
                        long rc23sext = (long) (int) c.V0 * (long) (int) c.V1;
                        c.LO = (uint) rc23sext;
                        c.HI = (uint) (rc23sext >> 32);
                        c.T0 = c.LO;
                        c.V0 = (uint) ((int) c.T0 >> 2);
                    }
                    mem.WriteU16(c.S0 + 44, (ushort) c.V0);
                    // func_80076B0C is called once per triple, with sign-extended arguments, in
                    // the order node+4, +12, +28, +20.
                    c.A0 = (uint) (short) mem.ReadU16(c.S0 + 4);
                    c.A1 = (uint) (short) mem.ReadU16(c.S0 + 6);
                    c.A2 = (uint) (short) mem.ReadU16(c.S0 + 8);
                    c.RA = 2147682476;
                    Courier_Crisis_game.func_80076B0C(c, m);
                    c.A0 = (uint) (short) mem.ReadU16(c.S0 + 12);
                    c.A1 = (uint) (short) mem.ReadU16(c.S0 + 14);
                    c.A2 = (uint) (short) mem.ReadU16(c.S0 + 16);
                    c.RA = 2147682496;
                    Courier_Crisis_game.func_80076B0C(c, m);
                    c.A0 = (uint) (short) mem.ReadU16(c.S0 + 28);
                    c.A1 = (uint) (short) mem.ReadU16(c.S0 + 30);
                    c.A2 = (uint) (short) mem.ReadU16(c.S0 + 32);
                    c.RA = 2147682516;
                    Courier_Crisis_game.func_80076B0C(c, m);
                    c.A0 = (uint) (short) mem.ReadU16(c.S0 + 20);
                    c.A1 = (uint) (short) mem.ReadU16(c.S0 + 22);
                    c.A2 = (uint) (short) mem.ReadU16(c.S0 + 24);
                    c.RA = 2147682536;
                    Courier_Crisis_game.func_80076B0C(c, m);
                    // The walk ends after the entry whose byte 1 has bit 7 set, and that entry is
                    // still processed.
                    c.V0 = mem.ReadU32(c.SP + 84);
                    c.V0 = mem.ReadU8(c.V0 + 1);
                    c.V0 = c.V0 & 128;
                } while (c.V0 == 0);
                if (!failed)
                {
                    // The object's halfwords are filled as follows: +10 gets the maximum S3; +4
                    // and +20 get base+6236; +12 and +28 get base+5872; +8 and +16 get base+5124;
                    // +24 and +32 get base+5660; and +6, +14, +22 and +30 get base+5836.
                    c.V1 = 2148139008;
                    c.V1 = mem.ReadU32(c.V1 + 6236);
                    c.A0 = 2148139008;
                    c.A0 = mem.ReadU32(c.A0 + 5872);
                    c.A1 = 2148139008;
                    c.A1 = mem.ReadU32(c.A1 + 5124);
                    c.A2 = 2148139008;
                    c.A2 = mem.ReadU32(c.A2 + 5660);
                    c.V0 = 2148139008;
                    c.V0 = mem.ReadU32(c.V0 + 5836);
                    mem.WriteU16(c.S2 + 10, (ushort) c.S3);
                    mem.WriteU16(c.S2 + 4, (ushort) c.V1);
                    mem.WriteU16(c.S2 + 20, (ushort) c.V1);
                    mem.WriteU16(c.S2 + 28, (ushort) c.A0);
                    mem.WriteU16(c.S2 + 12, (ushort) c.A0);
                    mem.WriteU16(c.S2 + 8, (ushort) c.A1);
                    mem.WriteU16(c.S2 + 16, (ushort) c.A1);
                    mem.WriteU16(c.S2 + 32, (ushort) c.A2);
                    mem.WriteU16(c.S2 + 24, (ushort) c.A2);
                    mem.WriteU16(c.S2 + 6, (ushort) c.V0);
                    mem.WriteU16(c.S2 + 22, (ushort) c.V0);
                    mem.WriteU16(c.S2 + 14, (ushort) c.V0);
                    mem.WriteU16(c.S2 + 30, (ushort) c.V0);
                }
            }
        }
        // Reached with an object from either source unless a node failed. One more node is popped
        // the same way as in the walk.
        if (!skipped && !failed)
        {
            c.A0 = 2148139008;
            c.A0 = mem.ReadU32(c.A0 + 5988);
            if (c.A0 != 0)
            {
                c.V1 = mem.ReadU32(c.A0);
                c.V0 = 2148139008;
                c.V0 = mem.ReadU32(c.V0 + 6312);
                mem.WriteU32(c.SP + 88, c.A0);
                c.V0 = c.V0 - 1;
                c.At = 2148139008;
                mem.WriteU32(c.At + 5988, c.V1);
                c.At = 2148139008;
                mem.WriteU32(c.At + 6312, c.V0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 4, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 8, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 12, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 16, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 20, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 24, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 28, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 32, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 36, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 40, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 44, 0);
                c.T0 = mem.ReadU32(c.SP + 88);
                mem.WriteU32(c.T0 + 48, 0);
            }
            else
            {
                c.A0 = 2148466688;
                c.A0 = c.A0 - 28352;
                c.A1 = 1;
                c.RA = 2147682892;
                Courier_Crisis_game.func_8008F010(c, m);
            }
            c.A3 = mem.ReadU32(c.SP + 88);
            c.V1 = 3303800832;
            // A zero node counts as a failure here too, even when the object came from
            // func_80076BB0.
            if (c.A3 == 0)
            {
                failed = true;
            }
            else
            {
                // Object+50 gets f(node)+1 and the node's byte +33 is set to 128. func_80076C7C
                // then receives the first two arguments, the object, and the node in A3.
                c.V0 = 2148139008;
                c.V0 = mem.ReadU32(c.V0 + 5260);
                c.V1 = c.V1 | 20165;
                c.V0 = c.A3 - c.V0;
                long rc14sext = (long) (int) c.V0 * (long) (int) c.V1;
                c.LO = (uint) rc14sext;
                c.HI = (uint) (rc14sext >> 32);
                c.A0 = c.S7;
                c.A1 = c.FP;
                c.A2 = c.S2;
                c.T0 = c.LO;
                c.V0 = (uint) ((int) c.T0 >> 2);
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A2 + 50, (ushort) c.V0);
                c.V0 = 128;
                mem.WriteU8(c.A3 + 33, (byte) c.V0);
                c.RA = 2147683048;
                Courier_Crisis_game.func_80076C7C(c, m);
            }
        }
        // Cleanup: a nonempty chain at object+44 goes to func_8002B378. The object is then pushed
        // back onto the free list at base+5988 and the count at base+6312 is raised, the reverse
        // of the pop.
        if (failed)
        {
            c.A0 = mem.ReadU32(c.S2 + 44);
            if (c.A0 != 0)
            {
                c.RA = 2147682932;
                Courier_Crisis_game.func_8002B378(c, m);
            }
            if (c.S2 != 0)
            {
                c.V1 = 2148139008;
                c.V1 = mem.ReadU32(c.V1 + 5988);
                c.V0 = 2148139008;
                c.V0 = mem.ReadU32(c.V0 + 6312);
                c.At = 2148139008;
                mem.WriteU32(c.At + 5988, c.S2);
                c.V0 = c.V0 + 1;
                mem.WriteU32(c.S2, c.V1);
                c.At = 2148139008;
                mem.WriteU32(c.At + 6312, c.V0);
            }
        }
        // Restores RA, FP and S0–S7 from the frame and releases its 136 bytes.
        c.RA = mem.ReadU32(c.SP + 132);
        c.FP = mem.ReadU32(c.SP + 128);
        c.S7 = mem.ReadU32(c.SP + 124);
        c.S6 = mem.ReadU32(c.SP + 120);
        c.S5 = mem.ReadU32(c.SP + 116);
        c.S4 = mem.ReadU32(c.SP + 112);
        c.S3 = mem.ReadU32(c.SP + 108);
        c.S2 = mem.ReadU32(c.SP + 104);
        c.S1 = mem.ReadU32(c.SP + 100);
        c.S0 = mem.ReadU32(c.SP + 96);
        c.SP = c.SP + 136;
    }
}
