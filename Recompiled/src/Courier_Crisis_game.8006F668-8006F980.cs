/*
 * Steers a record reached through the third argument's field at +12 toward or away from a shared
 * point. The point is stored at 0x800BF874 and 0x800BF87C, and positions use 16.16 fixed point.
 * func_8006F670 offsets that point along a signed angle, which alternates between two sides on
 * successive calls. It divides the offset from the record's position by the value func_80013B64
 * returns, scales by the speed at +164 into the velocity at +76/+84, and sets a heading and the
 * height at +68. func_8006F980 reads that velocity back: when the record is within 1..1199 of the
 * point and its next step would bring it closer, it negates the velocity and flips the heading.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Empty body; a call changes no register or memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006F668(CpuContext c, IMemory m) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006F670(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // The 64-byte frame holds the saved S0–S3 and RA, plus the scratch slots 16 and 24 that
        // carry the two divided offsets.
        c.SP -= 64u;
        a.WriteU32(c.SP + 52u, c.S3);
        // S3 keeps the third argument so its flags at +16 can be updated at the end; S0 is the
        // record every later field access goes through.
        c.S3 = c.A2;
        a.WriteU32(c.SP + 56u, c.RA);
        a.WriteU32(c.SP + 48u, c.S2);
        a.WriteU32(c.SP + 44u, c.S1);
        a.WriteU32(c.SP + 40u, c.S0);
        c.S0 = a.ReadU32(c.S3 + 12u);
        c.V0 = a.ReadU32(c.S0 + 124u);
        c.S1 = 2148270080u; // lui $s1, 0x800C
        c.S1 = a.ReadU32(c.S1 - 1932u);
        c.V0 = a.ReadU32(c.V0 + 12u);
        a.WriteU32(c.SP + 32u, c.V0);
        // The byte counter at GP+2896 wraps at 256 and is rewritten every call. Its new value's
        // low bit picks the side: counter 4 becomes 5, which is odd, so the branch adds +8192 to
        // the angle; on the next call 6 is even, so -8192.
        c.V0 = a.ReadU8(c.GP + 2896u);
        c.V1 = a.ReadU32(c.SP + 32u);
        c.S2 = 2148270080u; // lui $s2, 0x800C
        c.S2 = a.ReadU32(c.S2 - 1924u);
        c.V0 = c.V0 + 1u;
        c.V1 = c.V1 & 3u;
        a.WriteU8(c.GP + 2896u, (byte)c.V0);
        c.V0 = c.V0 & 1u;
        a.WriteU32(c.SP + 36u, c.V1);
        if (c.V0 != 0u)
        {
            c.A0 = 2148139008u; // lui $a0, 0x800A
            c.A0 = (uint)(short)a.ReadU16(c.A0 + 6032u);
            c.A0 = c.A0 + 8192u;
            // The signed 16-bit angle at 0x800A1790 is shifted right by 4 because libgte rsin and
            // rcos take 4096 per turn. Adding 8192 therefore moves it by 512, an eighth of a turn.
            c.A0 = (uint)((int)c.A0 >> 4);
            c.RA = 2147940080u; // 0x8006F6F0
            rsin(c, m);
            // The result is scaled by -16·39 = -624 using shifts: v·4+v = 5v, then ·8 = 40v, then
            // -v = 39v. With rsin returning 4096 at full scale, the offset is -39 whole units
            // (39<<16) times the sine.
            c.V0 = c.V0 << 4;
            c.V0 = 0u - c.V0;
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = 2148139008u; // lui $a0, 0x800A
            c.A0 = (uint)(short)a.ReadU16(c.A0 + 6032u);
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 - c.V0;
            c.S1 = c.S1 + c.V1;
            c.A0 = c.A0 + 8192u;
        }
        else
        {
            c.A0 = 2148139008u; // lui $a0, 0x800A
            c.A0 = (uint)(short)a.ReadU16(c.A0 + 6032u);
            c.A0 = c.A0 - 8192u;
            c.A0 = (uint)((int)c.A0 >> 4);
            c.RA = 2147940148u; // 0x8006F734
            rsin(c, m);
            c.V0 = c.V0 << 4;
            c.V0 = 0u - c.V0;
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = 2148139008u; // lui $a0, 0x800A
            c.A0 = (uint)(short)a.ReadU16(c.A0 + 6032u);
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 - c.V0;
            c.S1 = c.S1 + c.V1;
            c.A0 = c.A0 - 8192u;
        }
        // A0 still holds the same shifted angle from either branch, so the cosine uses the same
        // direction as the sine.
        c.A0 = (uint)((int)c.A0 >> 4);
        c.RA = 2147940196u; // 0x8006F764
        rcos(c, m);
        c.V0 = c.V0 << 4;
        c.V0 = 0u - c.V0;
        c.V1 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 - c.V0;
        c.S2 = c.S2 + c.V1;
        c.A2 = a.ReadU32(c.S0 + 64u);
        c.A3 = a.ReadU32(c.S0 + 72u);
        c.A0 = c.S1;
        c.A1 = c.S2;
        c.RA = 2147940244u; // 0x8006F794
        // Arguments are the target (S1,S2) and the record position (+64,+72). The returned V0
        // becomes the divisor for both offsets and is compared with 37 below.
        func_80013B64(c, m);
        c.A0 = c.V0;
        // The divisions run only when the returned value is positive. Otherwise both slots are
        // zeroed, so no division by zero or negative value occurs.
        if ((int)c.A0 > 0)
        {
            c.V0 = a.ReadU32(c.S0 + 64u);
            c.V0 = c.S1 - c.V0;
            if (c.A0 != 0u)
            {
                // This mirrors the MIPS div semantics. INT_MIN / -1 yields LO = INT_MIN instead of
                // overflowing, and the Break calls stand in for the trap checks. With A0 > 0, none
                // of those cases can occur here.
                if (c.V0 == 2147483648u && c.A0 == uint.MaxValue)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            if (c.A0 == 0u)
            {
                Bios.Break(c, m);
            }
            c.At = uint.MaxValue;
            if (c.A0 != c.At)
            {
                c.At = 2147483648u;
            }
            else
            {
                c.At = 2147483648u;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 72u);
            c.V0 = c.S2 - c.V0;
            if (c.A0 != 0u)
            {
                if (c.V0 == 2147483648u && c.A0 == uint.MaxValue)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            if (c.A0 == 0u)
            {
                Bios.Break(c, m);
            }
            c.At = uint.MaxValue;
            if (c.A0 != c.At)
            {
                c.At = 2147483648u;
            }
            else
            {
                c.At = 2147483648u;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            a.WriteU32(c.SP + 24u, c.V0);
        }
        else
        {
            a.WriteU32(c.SP + 16u, 0u);
            a.WriteU32(c.SP + 24u, 0u);
        }
        // When the mode bits (+128 & 3) are 2, the velocity at +76/+84 is left unchanged.
        c.V0 = a.ReadU32(c.S0 + 128u);
        c.V1 = 2u;
        c.V0 = c.V0 & 3u;
        if (c.V0 != c.V1)
        {
            c.V1 = a.ReadU32(c.SP + 16u);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.V1 = (uint)((int)c.V1 >> 8);
            c.V0 = (uint)((int)c.V0 >> 8);
            // Both the quotient and the speed at +164 are shifted right by 8 before multiplying so
            // that the product fits the low 32 bits kept in LO.
            long temp = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)temp;
            c.HI = (uint)(temp >> 32);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.T0 = c.LO;
            a.WriteU32(c.S0 + 76u, c.T0);
            c.V1 = a.ReadU32(c.SP + 24u);
            c.V0 = (uint)((int)c.V0 >> 8);
            c.V1 = (uint)((int)c.V1 >> 8);
            temp = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)temp;
            c.HI = (uint)(temp >> 32);
            c.T0 = c.LO;
            a.WriteU32(c.S0 + 84u, c.T0);
        }
        c.V0 = a.ReadU32(c.S0 + 128u);
        c.V1 = 3u;
        c.V0 = c.V0 & 3u;
        // Mode 3 zeroes the velocity. Either way, V0 records whether the returned value is below
        // 37.
        if (c.V0 != c.V1)
        {
            c.V0 = (uint)((int)c.A0 < 37 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.A0 < 37 ? 1 : 0);
            a.WriteU32(c.S0 + 76u, 0u);
            a.WriteU32(c.S0 + 84u, 0u);
        }
        // Close to the point (below 37, or non-positive), the heading is taken from the record
        // position to the untouched global point. Otherwise it is taken from the velocity vector
        // measured from origin (0,0).
        if (c.V0 != 0u)
        {
            c.A0 = a.ReadU32(c.S0 + 64u);
            c.A1 = a.ReadU32(c.S0 + 72u);
            c.A2 = 2148270080u; // lui $a2, 0x800C
            c.A2 = a.ReadU32(c.A2 - 1932u);
            c.A3 = 2148270080u; // lui $a3, 0x800C
            c.A3 = a.ReadU32(c.A3 - 1924u);
        }
        else
        {
            c.A0 = 0u;
            c.A2 = a.ReadU32(c.S0 + 76u);
            c.A3 = a.ReadU32(c.S0 + 84u);
            c.A1 = 0u;
        }
        c.RA = 2147940552u; // 0x8006F8C8
        func_80025C64(c, m);
        // The low 16 bits of the returned heading are shifted left by 13. The full value goes to
        // +44 of the object at +124, and its low half goes to +106.
        c.V1 = c.V0 & 65535u;
        c.V0 = a.ReadU32(c.S0 + 124u);
        c.V1 = c.V1 << 13;
        a.WriteU32(c.V0 + 44u, c.V1);
        c.A0 = (uint)(short)a.ReadU16(c.S0 + 102u);
        c.A1 = a.ReadU32(c.S0 + 64u);
        c.A2 = a.ReadU32(c.S0 + 72u);
        c.V0 = a.ReadU32(c.S0 + 136u);
        a.WriteU16(c.S0 + 106u, (ushort)c.V1);
        c.V0 = c.V0 | 1u;
        a.WriteU32(c.S0 + 136u, c.V0);
        c.RA = 2147940600u; // 0x8006F8F8
        // The value at +102 is passed in with the position. A return of 0x80000000 means +102 is
        // replaced by the result of func_8002AF34, which is fed by func_8002AE78 on the integer
        // halves of x and z (+66, +74).
        func_80016134(c, m);
        c.V1 = 2147483648u; // lui $v1, 0x8000
        if (c.V0 == c.V1)
        {
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 66u);
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 74u);
            c.RA = 2147940628u; // 0x8006F914
            func_8002AE78(c, m);
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 66u);
            c.A2 = (uint)(short)a.ReadU16(c.S0 + 74u);
            c.A0 = c.V0;
            c.RA = 2147940644u; // 0x8006F924
            func_8002AF34(c, m);
            a.WriteU16(c.S0 + 102u, (ushort)c.V0);
        }
        c.A0 = (uint)(short)a.ReadU16(c.S0 + 102u);
        c.A1 = (uint)(short)a.ReadU16(c.S0 + 66u);
        c.A2 = (uint)(short)a.ReadU16(c.S0 + 74u);
        c.RA = 2147940668u; // 0x8006F93C
        // The returned value is shifted left by 16 into the integer part of +68, between x (+64)
        // and z (+72).
        func_8002C888(c, m);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 68u, c.V0);
        // Bit 0 is set in the argument's flags at +16, and +80 is cleared last.
        c.V0 = a.ReadU32(c.S3 + 16u);
        c.V0 = c.V0 | 1u;
        a.WriteU32(c.S3 + 16u, c.V0);
        a.WriteU32(c.S0 + 80u, 0u);
        c.RA = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006F978(CpuContext c, IMemory m) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006F980(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 32u;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        // S2 keeps the address of the point's first word so that the word can be reread for the
        // second call.
        c.S0 = a.ReadU32(c.A2 + 12u);
        c.S2 = 2148270080u; // lui $s2, 0x800C
        c.S2 = c.S2 - 1932u;
        c.A2 = a.ReadU32(c.S2);
        c.A3 = 2148270080u; // lui $a3, 0x800C
        c.A3 = a.ReadU32(c.A3 - 1924u);
        c.A0 = a.ReadU32(c.S0 + 64u);
        c.A1 = a.ReadU32(c.S0 + 72u);
        c.RA = 2147940796u; // 0x8006F9BC
        func_80013B64(c, m);
        c.S1 = c.V0;
        // The unsigned check d-1 < 1199 accepts only 1..1199. A value of 0 wraps to 0xFFFFFFFF,
        // and negative values become large, so both fall outside the range.
        c.V0 = c.S1 - 1u;
        c.V0 = (uint)(c.V0 < 1199u ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.A2 = a.ReadU32(c.S2);
            c.V1 = a.ReadU32(c.S0 + 64u);
            c.A0 = a.ReadU32(c.S0 + 76u);
            c.V0 = a.ReadU32(c.S0 + 72u);
            c.A1 = a.ReadU32(c.S0 + 84u);
            c.A3 = 2148270080u; // lui $a3, 0x800C
            c.A3 = a.ReadU32(c.A3 - 1924u);
            c.A0 = c.V1 + c.A0;
            c.A1 = c.V0 + c.A1;
            c.RA = 2147940856u; // 0x8006F9F8
            // The second call measures from the position after one velocity step, (x+vx, z+vz).
            // The unsigned compare d2 < d means that step moves closer.
            func_80013B64(c, m);
            c.V0 = (uint)(c.V0 < c.S1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = a.ReadU16(c.S0 + 106u);
                c.V1 = a.ReadU32(c.S0 + 80u);
                c.A0 = a.ReadU32(c.S0 + 84u);
                c.A2 = a.ReadU32(c.S0 + 124u);
                // XOR with 0x8000 adds half a turn to the 16-bit heading. All three velocity words
                // at +76/+80/+84 are negated, and the sign-extended heading is copied to +44 of
                // the object at +124.
                c.V0 = c.V0 ^ 32768u;
                a.WriteU16(c.S0 + 106u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.S0 + 76u);
                c.A1 = (uint)(short)a.ReadU16(c.S0 + 106u);
                c.V1 = 0u - c.V1;
                c.A0 = 0u - c.A0;
                a.WriteU32(c.S0 + 80u, c.V1);
                a.WriteU32(c.S0 + 84u, c.A0);
                c.V0 = 0u - c.V0;
                a.WriteU32(c.S0 + 76u, c.V0);
                a.WriteU32(c.A2 + 44u, c.A1);
                // Halfwords +98 and +100 are swapped; the reads happen before both writes so
                // neither value is lost.
                c.V0 = a.ReadU16(c.S0 + 98u);
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 100u);
                a.WriteU16(c.S0 + 100u, (ushort)c.V0);
                a.WriteU16(c.S0 + 98u, (ushort)c.V1);
            }
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
