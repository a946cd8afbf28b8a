/*
 * Builds a lookup key for the record in A2, stores it at the record's offset 40, and on a lookup
 * miss builds the entry through func_800595CC and func_8005A2CC. It copies the entry's halfword at
 * +12 to offset 50 and returns func_800593E0's result. The key packs the record's byte at +10 with
 * a halfword that A3 picks from a per-byte table, and bit 31 is set when the record's halfword at
 * +48 is -1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80059F8C(CpuContext c, IMemory m)
{

    PSMemory mem=(PSMemory)m;
    c.SP = c.SP - 56;
    mem.WriteU32(c.SP + 28, c.S1);
    c.S1 = c.A2;
    mem.WriteU32(c.SP + 48, c.RA);
    mem.WriteU32(c.SP + 44, c.S5);
    mem.WriteU32(c.SP + 40, c.S4);
    mem.WriteU32(c.SP + 36, c.S3);
    mem.WriteU32(c.SP + 32, c.S2);
    mem.WriteU32(c.SP + 24, c.S0);
    c.V1 = mem.ReadU8(c.S1 + 10);
    c.V0 = c.V1 << 2;
    c.At = 0x80090000;
    c.At = (uint)((int)c.At + (int)c.V0);
    // Pointer table indexed by the record's byte at +10; a null pointer makes the halfword 0.
    c.V0 = mem.ReadU32(c.At + 30496);
    c.S5 = c.A0;
    if (c.V0 != 0)
    {
        c.S4 = c.A1;
        c.V0 = mem.ReadU32(c.V0 + 28);
        c.V1 = c.V1 << 4;
        c.At = 0x800F0000;
        c.At = (uint)((int)c.At + (int)c.V1);
        c.V1 = mem.ReadU32(c.At - 17908);
        // The distance from the base word at +28 is shifted left 12 and then arithmetically right
        // 16, which divides it by 16: a distance of 0x30 gives index 3, the halfword at byte 6 of
        // the per-byte table.
        c.V0 = c.A3 - c.V0;
        c.V0 = c.V0 << 12;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.A0 = mem.ReadU16(c.V0 + 0);
    }
    else
    {
        c.S4 = c.A1;
        c.A0 = 0;
    }

    c.A1 = mem.ReadU8(c.S1 + 10);
    c.A2 = 0x07FF0000;
    c.A2 = c.A2 | 0xFFC0;
    c.V0 = 0x78000000;
    c.V1 = c.A1 << 27;
    c.V1 = c.V1 & c.V0;
    c.V0 = c.A0 << 16;
    c.A0 = 0x800A0000;
    c.A0 = mem.ReadU32(c.A0 + 5164);
    c.V0 = (uint)((int)c.V0 >> 10);
    c.V0 = c.V0 & c.A2;
    // When the byte matches the global word at 0x800A0000+5164, +48 is forced to -1 instead of
    // calling func_8005A280.
    if (c.A1 == c.A0)
    {
        c.S0 = c.V1 + c.V0;
        c.V0 = 0xFFFFFFFF;
        mem.WriteU16(c.S1 + 48, (ushort)c.V0);
    }
    else
    {
        c.S0 = c.V1 + c.V0;
        c.A0 = c.S4;
        c.A1 = c.S5;
        c.A2 = c.S1;
        c.RA = 0x8005A04C;
        func_8005A280(c, m);
    }

    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 48);
    // S3 becomes 1 only when the halfword at +48 reads as -1.
    c.V0 = ~(0 | c.V0);
    c.V0 = c.V0 < 1 ? 1U : 0U;
    if (c.V0 == 0)
    {
        c.S3 = c.V0;
    }
    else
    {
        c.S3 = c.V0;
        c.V0 = 0x80000000;
        c.S0 = c.S0 | c.V0;
    }

    mem.WriteU32(c.S1 + 40, c.S0);
    c.A0 = c.SP + 16;
    c.A1 = c.S0;
    c.RA = 0x8005A08C;
    func_800593E0(c, m);
    c.S2 = c.V0;
    if (c.S2 == 0)
    {
        c.A0 = c.S0;
        c.RA = 0x8005A0A0;
        func_800595CC(c, m);
        mem.WriteU32(c.SP + 16, c.V0);
        c.A0 = c.V0;
        c.A1 = c.S4;
        c.A2 = c.S3;
        c.A3 = c.S5;
        c.RA = 0x8005A0B8;
        func_8005A2CC(c, m);
    }

    c.V0 = mem.ReadU32(c.SP + 16);
    // SP+16 holds the found or newly made entry on both paths.
    c.V1 = mem.ReadU16(c.V0 + 12);
    c.V0 = c.S2;
    mem.WriteU16(c.S1 + 50, (ushort)c.V1);
    c.RA = mem.ReadU32(c.SP + 48);
    c.S5 = mem.ReadU32(c.SP + 44);
    c.S4 = mem.ReadU32(c.SP + 40);
    c.S3 = mem.ReadU32(c.SP + 36);
    c.S2 = mem.ReadU32(c.SP + 32);
    c.S1 = mem.ReadU32(c.SP + 28);
    c.S0 = mem.ReadU32(c.SP + 24);
    c.SP = c.SP + 56;
    return;
}
}
