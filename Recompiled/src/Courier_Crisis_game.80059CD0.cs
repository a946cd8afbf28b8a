/*
 * Looks up or sets up an entry for a 32-bit key and returns the lookup result, or the result of
 * func_800598B0 when the second argument is 2. For other values it packs the third and fourth
 * arguments into a key and looks it up with func_800593E0. On a miss it builds the entry through
 * func_800595CC and func_8005A2CC. It then takes the node held at offset 44 of the first stack
 * argument, or pops a new one from a global free list, and passes it with the entry to
 * func_8005A280 and func_80059828. Last, it hands the old node's first word to func_800597DC.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80059CD0(CpuContext c, IMemory m)
{

    PSMemory mem=(PSMemory)m;
    c.SP = c.SP - 96;
    mem.WriteU32(c.SP + 80, c.S6);
    // Offsets 112 to 124 lie past this 96-byte frame, so these four loads are the caller's stack
    // arguments at its SP+16 to SP+28.
    c.S6 = mem.ReadU32(c.SP + 112);
    c.V1 = mem.ReadU32(c.SP + 116);
    c.T0 = mem.ReadU32(c.SP + 120);
    mem.WriteU32(c.SP + 88, c.FP);
    c.FP = mem.ReadU32(c.SP + 124);
    mem.WriteU32(c.SP + 76, c.S5);
    c.S5 = c.A0;
    mem.WriteU32(c.SP + 72, c.S4);
    c.S4 = c.A1;
    c.V0 = 2;
    mem.WriteU32(c.SP + 92, c.RA);
    mem.WriteU32(c.SP + 84, c.S7);
    mem.WriteU32(c.SP + 68, c.S3);
    mem.WriteU32(c.SP + 64, c.S2);
    mem.WriteU32(c.SP + 60, c.S1);
    // A second argument of 2 skips key building and forwards the rest to func_800598B0, with the
    // low byte of A2 and the sign-extended low halfword of A3.
    if (c.S4 == c.V0)
    {
        mem.WriteU32(c.SP + 56, c.S0);
        c.A1 = c.A2 & 255;
        c.A2 = c.A3 << 16;
        c.A2 = (uint)((int)c.A2 >> 16);
        c.A3 = c.S6;
        // The three remaining stack values are placed again in this frame's outgoing argument
        // slots.
        mem.WriteU32(c.SP + 16, c.V1);
        mem.WriteU32(c.SP + 20, c.T0);
        mem.WriteU32(c.SP + 24, c.FP);
        c.RA = 0x80059D3C;
        func_800598B0(c, m);
        c.S3 = c.V0;
    }
    else
    {
        mem.WriteU32(c.SP + 56, c.S0);
        c.A1 = 0x07FF0000;
        c.A1 = c.A1 | 0xFFC0;
        c.At = 0x80090000;
        c.At = (uint)((int)c.At + (int)c.S4);
        // Byte table indexed directly by the second argument; only its low bit is used, through S2
        // below.
        c.A0 = mem.ReadU8(c.At + 30624);
        // Key layout: the low 4 bits of A2 go in bits 27-30, and the sign-extended low halfword of
        // A3, shifted left 6, is masked to bits 6-26. For A2=3 and A3=5 this gives 0x18000000 +
        // 0x140 = 0x18000140.
        c.V1 = c.A2 << 27;
        c.V0 = 0x78000000;
        c.V1 = c.V1 & c.V0;
        c.V0 = c.A3 << 16;
        c.V0 = (uint)((int)c.V0 >> 10);
        c.V0 = c.V0 & c.A1;
        c.A0 = c.A0 ^ 1;
        // S2 is 1 when the table byte's low bit is clear.
        c.S2 = c.A0 & 1;
        if (c.S2 == 0)
        {
            c.S1 = c.V1 + c.V0;
        }
        else
        {
            // With S2 set the key also gains bit 31, so the example becomes 0x98000140.
            c.S1 = c.V1 + c.V0;
            c.V0 = 0x80000000;
            c.S1 = c.S1 | c.V0;
        }

        // S0 is the node attached at offset 44 of the stack argument. S7 keeps that node's first
        // word for func_800597DC at the end, or 0 when there is no node.
        c.S0 = mem.ReadU32(c.S6 + 44);
        if (c.S0 == 0)
        {
            c.S7 = 0;
        }
        else
        {
            c.S7 = 0;
            c.S7 = mem.ReadU32(c.S0 + 0);
        }

        // The slot is cleared before the lookup and is not written again in this function.
        mem.WriteU32(c.S6 + 44, 0);
        c.A0 = c.SP + 40;
        c.A1 = c.S1;
        c.RA = 0x80059DAC;
        // A zero result counts as a miss: func_800595CC makes an entry for the key, its pointer
        // goes into SP+40 (the slot also given to func_800593E0), and func_8005A2CC receives it
        // with the second argument, S2 and the first argument.
        func_800593E0(c, m);
        c.S3 = c.V0;
        if (c.S3 == 0)
        {
            c.A0 = c.S1;
            c.RA = 0x80059DC0;
            func_800595CC(c, m);
            mem.WriteU32(c.SP + 40, c.V0);
            c.A0 = c.V0;
            c.A1 = c.S4;
            c.A2 = c.S2;
            c.A3 = c.S5;
            c.RA = 0x80059DD8;
            func_8005A2CC(c, m);
        }

        if (c.S0 != 0)
        {
            c.A0 = c.S4;
        }
        else
        {
            // With no attached node, one is popped from the list headed by the word at
            // 0x800A0000+5988: the head moves to the node's first word and the count at +6312
            // drops by one.
            c.A0 = c.S4;
            c.A0 = 0x800A0000;
            c.A0 = mem.ReadU32(c.A0 + 5988);
            if (c.A0 != 0)
            {
                c.V1 = mem.ReadU32(c.A0 + 0);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 6312);
                mem.WriteU32(c.SP + 48, c.A0);
                c.V0 = c.V0 - 1;
                c.At = 0x800A0000;
                mem.WriteU32(c.At + 5988, c.V1);
                c.At = 0x800A0000;
                mem.WriteU32(c.At + 6312, c.V0);
                c.T1 = mem.ReadU32(c.SP + 48);
                // All 13 words, 52 bytes, of the popped node are zeroed.
                mem.WriteU32(c.T1 + 0, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 4, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 8, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 12, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 16, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 20, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 24, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 28, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 32, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 36, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 40, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 44, 0);
                c.T1 = mem.ReadU32(c.SP + 48);
                mem.WriteU32(c.T1 + 48, 0);
            }
            else
            {
                // An empty list calls func_8008F010 with a fixed address and 1 instead.
                c.A0 = 0x800F0000;
                c.A0 = (uint)((int)c.A0 - 28352);
                c.A1 = 1;
                c.RA = 0x80059ECC;
                func_8008F010(c, m);
            }

            c.S0 = mem.ReadU32(c.SP + 48);
            c.V0 = c.S3;
            if (c.S0 != 0)
            {
                // The node's halfword at +44 gets 0xFFFF when the stack argument is null.
                // Otherwise it gets the argument's distance from the base word at 0x800A0000+5260,
                // multiplied into a signed 64-bit product whose low word is shifted right by 2.
                if (c.S6 == 0)
                {
                    c.V1 = 0xC4EC0000;
                    c.V0 = 0xFFFF;
                }
                else
                {
                    c.V1 = 0xC4EC0000;
                    c.V0 = 0x800A0000;
                    c.V0 = mem.ReadU32(c.V0 + 5260);
                    c.V1 = c.V1 | 0x4EC5;
                    c.V0 = c.S6 - c.V0;
                    // 0xC4EC4EC5 times 13 is 1 modulo 2^32, so for a distance that is a multiple
                    // of 52 the result is the distance divided by 52: 104 gives 8, which the shift
                    // turns into 2.
                    long product = (long)(int)c.V0 * (int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)c.T1 >> 2);
                }

                mem.WriteU16(c.S0 + 44, (ushort)c.V0);
                c.A0 = c.S4;
            }
        }

        // The node, reused or new, goes to func_8005A280 with the first two arguments. It then
        // goes to func_80059828 with the entry's halfword at +12, the key, the stack values 0, 0,
        // 32 and 32, and the last stack argument.
        if (c.S0 != 0)
        {
            c.A1 = c.S5;
            c.A2 = c.S0;
            c.RA = 0x80059F1C;
            func_8005A280(c, m);
            c.V0 = mem.ReadU32(c.SP + 40);
            c.A0 = c.S6;
            c.A3 = mem.ReadU16(c.V0 + 12);
            c.A1 = c.S0;
            c.A2 = c.S1;
            c.V0 = 32;
            mem.WriteU32(c.SP + 16, 0);
            mem.WriteU32(c.SP + 20, 0);
            mem.WriteU32(c.SP + 24, c.V0);
            mem.WriteU32(c.SP + 28, c.V0);
            mem.WriteU32(c.SP + 32, c.FP);
            c.RA = 0x80059F4C;
            func_80059828(c, m);
            c.A0 = c.S7;
            c.RA = 0x80059F54;
            func_800597DC(c, m);
        }
    }

    // S3 holds either func_800598B0's result or func_800593E0's.
    c.V0 = c.S3;
    c.RA = mem.ReadU32(c.SP + 92);
    c.FP = mem.ReadU32(c.SP + 88);
    c.S7 = mem.ReadU32(c.SP + 84);
    c.S6 = mem.ReadU32(c.SP + 80);
    c.S5 = mem.ReadU32(c.SP + 76);
    c.S4 = mem.ReadU32(c.SP + 72);
    c.S3 = mem.ReadU32(c.SP + 68);
    c.S2 = mem.ReadU32(c.SP + 64);
    c.S1 = mem.ReadU32(c.SP + 60);
    c.S0 = mem.ReadU32(c.SP + 56);
    c.SP = c.SP + 96;
    return;
}
}
