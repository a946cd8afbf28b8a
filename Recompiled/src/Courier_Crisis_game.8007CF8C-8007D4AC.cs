/*
 * Turns event codes and distances into queued records through func_8007CD88, func_8007CCA0 and
 * func_8007CF8C, and computes levels from a 0..2047 halfword at offset 14 of an object.
 * func_8007D018 is the dispatcher. It throttles some codes with per-code, per-distance-band
 * deadlines kept in a table at 0x80099D68, sets the next deadline, and then queues one or more
 * ids, some picked from small halfword tables by func_80084E2C's result. func_8007D3F8 caches its
 * last result per object pointer in GP+1372..1432. func_8007D4AC scales a capped vector length by
 * the words at GP+760 and GP+764 before passing control on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game
{
/// <summary>
/// Queues a tag-0 record for id A0 at the level func_8007CE0C gives for A1 (0 gives 255, 2047 or
/// more gives 0). It goes through func_8007CCA0 with A1 = 0, A2 and A3 = 255, and a jittered 6000
/// first argument.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CF8C(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.SP -= 40;
    mem.WriteU32(c.SP+32, c.S0);
    c.S0 = c.A0;
    mem.WriteU32(c.SP+36, c.RA);
    c.A0 = c.A1;
    c.RA = 2147995556;
    func_8007CE0C(c, m);
    c.S0 <<= 16;
    c.A0 = (uint)((int)c.S0 >> 16);
    c.V1 = 6000;
    c.V0 <<= 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.A1 = 0;
    c.A2 = 255;
    c.A3 = 255;
    mem.WriteU32(c.SP+16, c.V1);
    mem.WriteU32(c.SP+20, c.V0);
    mem.WriteU32(c.SP+24, 0);
    c.RA = 2147995604;
    func_8007CCA0(c, m);
    c.RA = mem.ReadU32(c.SP+36);
    c.S0 = mem.ReadU32(c.SP+32);
    c.SP += 40;
}


/// <summary>
/// Queues a tag-1 record for id A0, narrowed to signed 16 bits, with A1 = 0 and A2, A3 = 255.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007CFE8(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.SP -= 24;
    mem.WriteU32(c.SP+16, c.RA);
    c.A0 <<= 16;
    c.A0 = (uint)((int)c.A0 >> 16);
    c.A1 = 0;
    c.A2 = 255;
    c.A3 = 255;
    c.RA = 2147995656;
    func_8007CD88(c, m);
    c.RA = mem.ReadU32(c.SP+16);
    c.SP += 24;
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007D018(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.SP -= 48;
    mem.WriteU32(c.SP+36, c.S1);
    c.S1 = c.A0;
    mem.WriteU32(c.SP+40, c.S2);
    c.S2 = c.A1;
    c.V0 = (int)c.S2 < 1025 ? 1U : 0U;
    mem.WriteU32(c.SP+44, c.RA);
    if (c.V0 != 0) {
        mem.WriteU32(c.SP+32, c.S0);
        goto branch_0;
    }
    mem.WriteU32(c.SP+32, c.S0);
    c.S0 = 3;
    goto branch_1;
    branch_0:
    c.V0 = (int)c.S2 < 513 ? 1U : 0U;
    if (c.V0 != 0) {
        c.V0 = (int)c.S2 < 257 ? 1U : 0U;
        goto branch_2;
    }
    c.V0 = (int)c.S2 < 257 ? 1U : 0U;
    c.S0 = 2;
    goto branch_3;
    branch_2:
    c.S0 = (c.V0) ^ 1;
    branch_3:
    branch_1:
    c.V0 = 10;
    // Codes 10, 13, 14, 9, 0, 1 and 2 reach branch_4 for the deadline check. Every other code
    // jumps to branch_9 with V0 = 12.
    if (c.S1 == c.V0) {
        c.V0 = c.S1 - 13;
        goto branch_4;
    }
    c.V0 = c.S1 - 13;
    // Unsigned S1 - 13 < 2 matches only 13 and 14; smaller codes wrap to huge values.
    c.V0 = c.V0 < 2U ? 1U : 0U;
    if (c.V0 == 0) {
        c.V0 = 9;
        if (c.S1 == c.V0) {
            c.V0 = c.S1 < 2U ? 1U : 0U;
            goto branch_6;
        }
        c.V0 = c.S1 < 2U ? 1U : 0U;
        if (c.V0 != 0) {
            c.V0 = 2;
            goto branch_8;
        }
        c.V0 = 2;
        if (c.S1 != c.V0) {
            c.V0 = 12;
            goto branch_9;
        }
        c.V0 = 12;
        branch_8:
        branch_6:
        goto branch_10;
    }
    c.V0 = 9;
    branch_10:
    branch_4:
    c.V0 = 2148204544;
    c.V0 = (uint)((int)c.V0 - 25240);
    c.V1 = c.S1 << 4;
    c.V1 = (uint)((int)c.V1 + (int)c.V0);
    c.V0 = c.S0 << 2;
    c.V0 = (uint)((int)c.V0 + (int)c.V1);
    c.V1 = mem.ReadU32(c.V0+0);
    c.V0 = 2148139008;
    c.V0 = mem.ReadU32(c.V0+3532);
    // Counter still below the deadline: return through branch_11 with nothing queued.
    c.V0 = c.V0 < c.V1 ? 1U : 0U;
    if (c.V0 != 0) {
        c.V0 = 12;
        goto branch_11;
    }
    c.V0 = 12;
    branch_9:
    if (c.S1 == c.V0) {
        c.RA = 2147995856;
        func_80084E2C(c, m);
        c.V1 = 2148139008;
        c.V1 = mem.ReadU32(c.V1+3532);
        c.A0 = c.S0 << 2;
        c.V0 = (uint)(c.V0 & 7);
        c.V1 = (uint)((int)c.V1 + (int)c.V0);
        c.V1 = (uint)((int)c.V1 + 16);
        c.At = 2148204544;
        c.At = (uint)((int)c.At + (int)c.A0);
        mem.WriteU32(c.At-25048, c.V1);
        c.V1 = 7;
    } else {
        c.RA = 2147995908;
        func_80084E2C(c, m);
        c.A0 = 2148204544;
        c.A0 = (uint)((int)c.A0 - 25240);
        c.V1 = c.S1 << 4;
        c.V1 = (uint)((int)c.V1 + (int)c.A0);
        c.A0 = 2148139008;
        c.A0 = mem.ReadU32(c.A0+3532);
        c.A1 = c.S0 << 2;
        c.A1 = (uint)((int)c.A1 + (int)c.V1);
        c.V0 = (uint)(c.V0 & 63);
        c.A0 = (uint)((int)c.A0 + (int)c.V0);
        c.A0 = (uint)((int)c.A0 + 32);
        mem.WriteU32(c.A1+0, c.A0);
        c.V1 = 7;
    }
    // Codes 7 and 21 share one path; S0 becomes id 46 for code 7 and id 39 for code 21.
    if (c.S1 == c.V1) {
        c.V0 = 21;
        goto branch_12;
    }
    c.V0 = 21;
    if (c.S1 != c.V0) {
        c.V0 = 19;
        goto branch_13;
    }
    c.V0 = 19;
    branch_12:
    if (c.S1 != c.V1) {
        c.S0 = 39;
    } else {
        c.S0 = 39;
        c.S0 = 46;
    }
    // Order matters: a tag-1 record for id 0, then id S0 at the distance level, then a tag-1
    // record for id -1, then one of three ids from the table at 0x800890A4, again at the distance
    // level.
    c.A0 = 0;
    c.A1 = 1;
    c.A2 = 0;
    c.A3 = 0;
    c.RA = 2147996008;
    func_8007CD88(c, m);
    c.A0 = c.S0 << 16;
    c.A0 = (uint)((int)c.A0 >> 16);
    c.A1 = c.S2;
    c.RA = 2147996024;
    func_8007CF8C(c, m);
    c.RA = 2147996032;
    func_80084E2C(c, m);
    // r mod 3: 0xAAAAAAAB makes HI about 2r/3, so HI >> 1 is r / 3. For r = 10 that gives 3, and
    // 10 - 9 = 1 selects the second halfword.
    c.V0 &= 65535;
    c.V1 = 2863267840;
    c.V1 |= 43691;
    {
        var product = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.A0 = 4294967295;
    c.A1 = 1;
    c.A2 = 1;
    c.T1 = c.HI;
    c.T0 = (uint)((int)c.T1 >> 1);
    c.V1 = (uint)((int)c.T0 << 1);
    c.V1 = (uint)((int)c.V1 + (int)c.T0);
    c.V0 = (uint)((int)c.V0 - (int)c.V1);
    c.V0 &= 65535;
    c.V0 = (uint)((int)c.V0 << 1);
    c.At = 2148139008;
    c.At = (uint)((int)c.At + (int)c.V0);
    c.S0 = mem.ReadU16(c.At-28508);
    c.A3 = 255;
    c.RA = 2147996108;
    func_8007CD88(c, m);
    c.A0 = c.S2;
    c.RA = 2147996116;
    func_8007CE0C(c, m);
    c.A1 = 1;
    c.A2 = 1;
    c.A3 = 255;
    c.V1 = 6000;
    c.V0 <<= 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    mem.WriteU32(c.SP+16, c.V1);
    mem.WriteU32(c.SP+20, c.V0);
    mem.WriteU32(c.SP+24, 0);
    c.A0 = c.S0 << 16;
    c.A0 = (uint)((int)c.A0 >> 16);
    c.RA = 2147996164;
    func_8007CCA0(c, m);
    goto branch_14;
    branch_13:
    if (c.S1 != c.V0) {
        c.V0 = 17;
        goto branch_16;
    }
    c.V0 = 17;
    // Code 19: a tag-1 record for id 0, then ids 46 and 35 at the distance level. The second goes
    // through the shared call after branch_17.
    c.A0 = 0;
    c.A1 = 1;
    c.A2 = 0;
    c.A3 = 0;
    c.RA = 2147996200;
    func_8007CD88(c, m);
    c.A0 = 46;
    c.A1 = c.S2;
    c.RA = 2147996212;
    func_8007CF8C(c, m);
    c.A0 = 35;
    goto branch_17;
    branch_16:
    if (c.S1 != c.V0) {
        c.V0 = 18;
        goto branch_18;
    }
    c.V0 = 18;
    // Code 17: one of three ids from the halfword table at 0x800890B4, chosen by r mod 3 as above.
    c.RA = 2147996236;
    func_80084E2C(c, m);
    c.V0 &= 65535;
    c.V1 = 2863267840;
    c.V1 |= 43691;
    {
        var product = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.T1 = c.HI;
    c.A0 = (uint)((int)c.T1 >> 1);
    c.V1 = (uint)((int)c.A0 << 1);
    c.V1 = (uint)((int)c.V1 + (int)c.A0);
    c.V0 = (uint)((int)c.V0 - (int)c.V1);
    c.V0 &= 65535;
    c.V0 = (uint)((int)c.V0 << 1);
    c.At = 2148139008;
    c.At = (uint)((int)c.At + (int)c.V0);
    c.A0 = (uint)(short)mem.ReadU16(c.At-28492);
    goto branch_19;
    branch_18:
    if (c.S1 != c.V0) {
        c.V0 = 3;
        goto branch_21;
    }
    c.V0 = 3;
    // Code 18: the same pick from the table at 0x800890AC.
    c.RA = 2147996316;
    func_80084E2C(c, m);
    c.V0 &= 65535;
    c.V1 = 2863267840;
    c.V1 |= 43691;
    {
        var product = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.T1 = c.HI;
    c.A0 = (uint)((int)c.T1 >> 1);
    c.V1 = (uint)((int)c.A0 << 1);
    c.V1 = (uint)((int)c.V1 + (int)c.A0);
    c.V0 = (uint)((int)c.V0 - (int)c.V1);
    c.V0 &= 65535;
    c.V0 = (uint)((int)c.V0 << 1);
    c.At = 2148139008;
    c.At = (uint)((int)c.At + (int)c.V0);
    c.A0 = (uint)(short)mem.ReadU16(c.At-28500);
    goto branch_22;
    branch_21:
    if (c.S1 != c.V0) {
        c.V0 = 9;
        goto branch_24;
    }
    c.V0 = 9;
    // Code 3 always queues id 47.
    c.A0 = 47;
    goto branch_25;
    branch_24:
    if (c.S1 != c.V0) {
        c.V0 = (uint)((int)c.S1 << 1);
        goto branch_23;
    }
    c.V0 = (uint)((int)c.S1 << 1);
    // Code 9: id 78 + (r mod 6), where HI >> 2 is r / 6, is handed to func_80082764 rather than
    // func_8007CF8C. For r = 20, 20 - 18 = 2 gives 80.
    c.RA = 2147996412;
    func_80084E2C(c, m);
    c.V0 &= 65535;
    c.V1 = 2863267840;
    c.V1 |= 43691;
    {
        var product = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.T1 = c.HI;
    c.A0 = (uint)((int)c.T1 >> 2);
    c.V1 = (uint)((int)c.A0 << 1);
    c.V1 = (uint)((int)c.V1 + (int)c.A0);
    c.V1 = (uint)((int)c.V1 << 1);
    c.V0 = (uint)((int)c.V0 - (int)c.V1);
    c.V0 &= 65535;
    c.A0 = (uint)((int)c.V0 + 78);
    c.RA = 2147996464;
    func_80082764(c, m);
    goto branch_26;
    branch_23:
    c.At = 2148139008;
    c.At = (uint)((int)c.At + (int)c.V0);
    c.A0 = (uint)(short)mem.ReadU16(c.At-28552);
    branch_25:
    branch_22:
    branch_19:
    branch_17:
    c.A1 = c.S2;
    c.RA = 2147996492;
    func_8007CF8C(c, m);
    branch_26:
    branch_14:
    branch_11:
    c.RA = mem.ReadU32(c.SP+44);
    c.S2 = mem.ReadU32(c.SP+40);
    c.S1 = mem.ReadU32(c.SP+36);
    c.S0 = mem.ReadU32(c.SP+32);
    c.SP += 48;
}


/// <summary>
/// Queues a tag-1 record for id A0 (A1 = 0, A2 = 3, A3 = 255), then a tag-0 record for the same id
/// at a fixed level of 255 with a jittered 6000 first argument.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007D368(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.SP -= 40;
    mem.WriteU32(c.SP+32, c.S0);
    c.S0 = c.A0 << 16;
    c.S0 = (uint)((int)c.S0 >> 16);
    c.A0 = c.S0;
    c.A1 = 0;
    c.A2 = 3;
    mem.WriteU32(c.SP+36, c.RA);
    c.A3 = 255;
    c.RA = 2147996560;
    func_8007CD88(c, m);
    c.A0 = c.S0;
    c.A1 = 0;
    c.A2 = 3;
    c.A3 = 255;
    c.V0 = 6000;
    mem.WriteU32(c.SP+16, c.V0);
    c.V0 = 255;
    mem.WriteU32(c.SP+20, c.V0);
    mem.WriteU32(c.SP+24, 0);
    c.RA = 2147996600;
    func_8007CCA0(c, m);
    c.RA = mem.ReadU32(c.SP+36);
    c.S0 = mem.ReadU32(c.SP+32);
    c.SP += 40;
}


/// <summary>
/// Calls func_8007F598 with A0 = -1, A1 = the byte at offset 20 of the structure in A0, and A2, A3
/// = 255.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007D3CC(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.SP -= 24;
    mem.WriteU32(c.SP+16, c.RA);
    c.A1 = mem.ReadU8(c.A0+20);
    c.A0 = 4294967295;
    c.A2 = 255;
    c.A3 = 255;
    c.RA = 2147996648;
    func_8007F598(c, m);
    c.RA = mem.ReadU32(c.SP+16);
    c.SP += 24;
}


/// <summary>
/// Writes three halfwords for the object in A3: 6000 to *A0, a level to *A1 and 0 to *A2. The level
/// is (2047 - h) &gt;&gt; 3, where h is the halfword at A3+14, times the word at GP+1428, divided
/// by 255; h = 1023 with 255 gives 128. The results and A3 are cached at GP+1372..1384 and the flag
/// at GP+1432 is set. While the flag stays set, a repeat call for the same pointer returns the
/// cached values without rereading A3+14.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007D3F8(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.V0 = mem.ReadU32(c.GP+1432);
    if (c.V0 != 0) {
        c.V0 = mem.ReadU32(c.GP+1372);
        if (c.A3 == c.V0) {
            c.T0 = mem.ReadU16(c.GP+1376);
            c.V0 = mem.ReadU16(c.GP+1380);
            c.T1 = mem.ReadU16(c.GP+1384);
            mem.WriteU16(c.A0, (ushort)c.T0);
            goto branch_27;
        }
    }
    c.T0 = (uint)(short)mem.ReadU16(c.A3+14);
    // The comparison is unsigned, so a negative h becomes 2047, as does any value of 2048 or more.
    c.V0 = (uint)(c.T0 < 2048 ? 1 : 0);
    if (c.V0 == 0) {
        c.T0 = 2047;
    }
    c.V0 = mem.ReadU32(c.GP+1428);
    c.V1 = 2047;
    c.V1 = (uint)((int)c.V1 - (int)c.T0);
    c.V1 = (uint)((int)c.V1 >> 3);
    {
        var product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.V1 = c.LO;
    // 0x80808081, with HI plus dividend, shift 7 and sign fix, divides the product by 255.
    c.V0 = 2155872256;
    c.V0 |= 32897;
    {
        var product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.T0 = 6000;
    c.T1 = 0;
    mem.WriteU32(c.GP+1372, c.A3);
    mem.WriteU16(c.GP+1376, (ushort)c.T0);
    mem.WriteU16(c.GP+1384, (ushort)0);
    c.V0 = 1;
    mem.WriteU32(c.GP+1432, c.V0);
    c.T2 = c.HI;
    c.V0 = (uint)((int)c.T2 + (int)c.V1);
    c.V0 = (uint)((int)c.V0 >> 7);
    c.V1 = (uint)((int)c.V1 >> 31);
    c.V0 = (uint)((int)c.V0 - (int)c.V1);
    mem.WriteU16(c.GP+1380, (ushort)c.V0);
    mem.WriteU16(c.A0, (ushort)c.T0);
    branch_27:
    mem.WriteU16(c.A1, (ushort)c.V0);
    mem.WriteU16(c.A2, (ushort)c.T1);
}


/// <summary>
/// Keeps A0 to A3 in S4, S5, S6 and S3. S2 gets a level from the byte table at 0x800890BC, indexed
/// by (2047 - h) &gt;&gt; 3 for the clamped halfword h at A3+14, times GP+1428 and divided by 255.
/// The structure at A3+8 supplies a vector at +8/+12 whose estimated length, shifted right 8, is
/// capped at GP+764, multiplied by GP+760 and divided by GP+764. Control then passes to
/// func_8007D5D0, or to func_8007D5C0 when GP+764 is -1, with SP still lowered by 48.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007D4AC(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.SP -= 48;
    mem.WriteU32(c.SP+32, c.S4);
    c.S4 = c.A0;
    mem.WriteU32(c.SP+28, c.S3);
    c.S3 = c.A3;
    mem.WriteU32(c.SP+44, c.RA);
    mem.WriteU32(c.SP+40, c.S6);
    mem.WriteU32(c.SP+36, c.S5);
    mem.WriteU32(c.SP+24, c.S2);
    mem.WriteU32(c.SP+20, c.S1);
    mem.WriteU32(c.SP+16, c.S0);
    c.V1 = (uint)(short)mem.ReadU16(c.S3+14);
    c.S5 = c.A1;
    c.A0 = mem.ReadU32(c.S3+8);
    c.V0 = (uint)(c.V1 < 2048 ? 1 : 0);
    if (c.V0 != 0) {
        c.S6 = c.A2;
        goto branch_28;
    }
    c.S6 = c.A2;
    c.V1 = 2047;
    branch_28:
    c.V0 = 2047;
    c.V0 = (uint)((int)c.V0 - (int)c.V1);
    c.V0 = (uint)((int)c.V0 >> 3);
    c.At = 2148139008;
    c.At = (uint)((int)c.At + (int)c.V0);
    // The index runs 0..255: h = 2047 reads the first byte and h = 0 the last.
    c.V0 = mem.ReadU8(c.At-28484);
    c.V1 = mem.ReadU32(c.GP+1428);
    {
        var product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.V0 = c.LO;
    c.V1 = 2155872256;
    c.V1 |= 32897;
    {
        var product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.T0 = c.HI;
    c.V1 = (uint)((int)c.T0 + (int)c.V0);
    c.V1 = (uint)((int)c.V1 >> 7);
    c.V0 = (uint)((int)c.V0 >> 31);
    c.S2 = c.V1 - c.V0;
    c.V0 = mem.ReadU32(c.A0+8);
    c.V1 = mem.ReadU32(c.A0+12);
    if ((int)c.V0 >= 0) {
        c.A1 = c.V0;
        goto branch_29;
    }
    c.A1 = c.V0;
    c.A1 = 0 - c.V0;
    branch_29:
    if ((int)c.V1 >= 0) {
        c.V1 = c.V1;
        goto branch_30;
    }
    c.V1 = c.V1;
    c.V1 = 0 - c.V1;
    branch_30:
    c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
    if (c.V0 == 0) {
        c.V0 = (uint)((int)c.V1 >> 1);
        goto branch_31;
    }
    c.V0 = (uint)((int)c.V1 >> 1);
    c.V0 = (uint)((int)c.A1 + (int)c.V0);
    goto branch_32;
    branch_31:
    c.V0 = (uint)((int)c.A1 >> 1);
    c.V0 = (uint)((int)c.V1 + (int)c.V0);
    branch_32:
    c.A1 = mem.ReadU32(c.GP+764);
    c.V1 = (uint)((int)c.V0 >> 8);
    c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
    if (c.V0 != 0) {
        c.V1 = c.A1;
    }
    c.V0 = mem.ReadU32(c.GP+760);
    {
        var product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.V0 = c.LO;
    // Signed divide into LO/HI. int.MinValue / -1 gives LO = int.MinValue and HI = 0. A zero
    // divisor leaves LO and HI as they were and calls Bios.Break.
    if (c.A1 != 0) {
        if (c.V0 == 2147483648 && c.A1 == 4294967295) {
            c.LO = 2147483648;
            c.HI = 0;
        } else {
            c.LO = (uint)((int)c.V0 / (int)c.A1);
            c.HI = (uint)((int)c.V0 % (int)c.A1);
        }
    }
    if (c.A1 == 0) {
        Bios.Break(c, m);
    }
    c.At = 4294967295;
    // The continuation is chosen only by whether the divisor equals -1.
    if (c.A1 != c.At) {
        func_8007D5D0(c, m);
        return;
    }
    func_8007D5C0(c, m);
}
}
