/*
 * Rebuilds a record's entry from data reached through the pointer table indexed by its byte at
 * +10, returning 0 when that pointer is null and 1 otherwise. It walks five tables hung off that
 * pointer, updates flag bits and two bytes of the record, and passes the final 16-byte entry to
 * func_80059F8C.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A0F4(CpuContext c, IMemory m)
{

    PSMemory mem=(PSMemory)m;
    c.SP = c.SP - 40;
    mem.WriteU32(c.SP + 28, c.S1);
    c.S1 = c.A0;
    mem.WriteU32(c.SP + 32, c.RA);
    mem.WriteU32(c.SP + 24, c.S0);
    c.A0 = mem.ReadU8(c.S1 + 10);
    c.V0 = c.A0 << 2;
    c.At = 0x80090000;
    c.At = (uint)((int)c.At + (int)c.V0);
    c.S0 = mem.ReadU32(c.At + 30496);
    if (c.S0 == 0)
    {
        c.V0 = 0;
    }
    else
    {
        c.V0 = 0;
        c.V0 = mem.ReadU32(c.S0 + 8);
        // func_8005714C runs only when the signed word at +8 is positive; A0 still holds the
        // record's byte.
        if ((int)c.V0 > 0)
        {
            c.RA = 0x8005A144;
            func_8005714C(c, m);
        }

        // The signed halfword at +34 picks a 4-byte entry in the table at +12. That entry's
        // halfword plus the byte at +11 picks an 8-byte entry at +16, which leads through 4-byte
        // entries at +20 and +24 to a 16-byte entry at +28.
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 34);
        c.V1 = mem.ReadU32(c.S0 + 12);
        c.A0 = mem.ReadU8(c.S1 + 11);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = mem.ReadU16(c.V0 + 0);
        c.V1 = mem.ReadU32(c.S0 + 16);
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.V1 + 2);
        c.A0 = mem.ReadU32(c.S0 + 20);
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU16(c.A0 + 2);
        c.V1 = mem.ReadU32(c.S0 + 24);
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.V1 + 2);
        c.A3 = mem.ReadU32(c.S0 + 28);
        c.A1 = mem.ReadU8(c.A0 + 0);
        c.V0 = c.V0 << 4;
        c.A3 = c.A3 + c.V0;
        c.V1 = mem.ReadU8(c.A3 + 1);
        c.A2 = mem.ReadU32(c.S0 + 56);
        c.V0 = mem.ReadU16(c.S1 + 26);
        c.A0 = mem.ReadU32(c.A3 + 12);
        // Only bits 4 and 5 (mask 48) where the two entries' bytes differ are ORed into the flags
        // at +26; this step only sets bits.
        c.V1 = c.V1 ^ c.A1;
        c.V1 = c.V1 & 48;
        c.V0 = c.V0 | c.V1;
        mem.WriteU16(c.S1 + 26, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A3 + 6);
        mem.WriteU8(c.S1 + 18, (byte)c.V0);
        c.V0 = mem.ReadU16(c.A3 + 8);
        mem.WriteU8(c.S1 + 19, (byte)c.V0);
        c.A1 = mem.ReadU8(c.A3 + 1);
        // A3 still points at the 16-byte entry, and func_80059F8C turns its distance from the
        // table base back into an index.
        c.A0 = c.A2 + c.A0;
        c.A2 = c.S1;
        mem.WriteU32(c.SP + 16, c.V1);
        c.A1 = c.A1 & 7;
        c.RA = 0x8005A1F0;
        func_80059F8C(c, m);
        c.V0 = 1;
    }

    c.RA = mem.ReadU32(c.SP + 32);
    c.S1 = mem.ReadU32(c.SP + 28);
    c.S0 = mem.ReadU32(c.SP + 24);
    c.SP = c.SP + 40;
    return;
}
}
