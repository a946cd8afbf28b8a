/*
 * Keeps a shared mode word at GP+1316 and four start stamps, and turns the bit mask returned by
 * func_80062C10 into result codes. The four setters store mode 1, 2, 4 or 3 through func_8006363C.
 * Each also copies the counter word at 0x800A0000+5084 into its own slot: GP+1332, +1320, +1324 or
 * +1328. Each paired checker subtracts its slot from the current counter and returns 1 in V0 once
 * 360 (or 240) units have passed. The input routines read one mask per call and test its bits in a
 * fixed order. They then either write a code through the pointer in A0 or edit the record that
 * A0+3992 points to.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Mode 1 setter. After stamping GP+1332, it takes the low 16 bits of func_80084E2C's result
    /// modulo 13 and passes that to func_80082764, so that call always receives 0 to 12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80063494(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 24;
        psm.WriteU32(c.SP + 16, c.RA);
        c.A0 = 1;
        c.RA = 0x800634A4;
        func_8006363C(c, m);
        c.V0 = 0x800A0000;
        c.V0 = psm.ReadU32(c.V0 + 5084);
        psm.WriteU32(c.GP + 1332, c.V0);
        c.RA = 0x800634BC;
        func_80084E2C(c, m);
        // 0x4EC4EC4F is a fixed-point reciprocal of 13: the high word of x times it, shifted right
        // by 2, equals x/13. For x = 100 the high word is 30, giving 7.
        c.V1 = 0x4EC40000;
        c.V1 = c.V1 | 60495;
        c.V0 = c.V0 & 65535;
        {
            ulong __mul_result = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)__mul_result;
            c.HI = (uint)(__mul_result >> 32);
        }
        c.A1 = c.HI;
        c.A0 = c.A1 >> 2;
        // Builds 13*q as ((2q+q)<<2)+q and subtracts it to leave the remainder: 100 - 91 = 9.
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 - c.V1;
        c.A0 = c.V0 & 65535;
        c.RA = 0x800634F0;
        func_80082764(c, m);
        c.RA = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Returns 1 only when the mode word is 1. XOR with 1 maps a match to 0, and the unsigned test
    /// below 1 turns exactly 0 into 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80063500(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 24;
        psm.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80063510;
        func_80063648(c, m);
        c.V0 = c.V0 ^ 1;
        c.RA = psm.ReadU32(c.SP + 16);
        c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Signed elapsed test against the GP+1332 stamp. With a stamp of 1000, counter 1359 gives 0
    /// and 1360 gives 1. A stamp ahead of the counter makes the difference negative and gives 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80063524(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = 0x800A0000;
        c.V0 = psm.ReadU32(c.V0 + 5084);
        c.V1 = psm.ReadU32(c.GP + 1332);
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 < 360 ? 1 : 0);
        c.V0 = c.V0 ^ 1;
        return;
    }

    /// <summary>
    /// Mode 2 setter: stamps GP+1320 for func_8006357C and passes the fixed value 24 to
    /// func_80082764.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80063544(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 24;
        psm.WriteU32(c.SP + 16, c.RA);
        c.A0 = 2;
        c.RA = 0x80063554;
        func_8006363C(c, m);
        c.V0 = 0x800A0000;
        c.V0 = psm.ReadU32(c.V0 + 5084);
        psm.WriteU32(c.GP + 1320, c.V0);
        c.A0 = 24;
        c.RA = 0x8006356C;
        func_80082764(c, m);
        c.RA = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Same test on the GP+1320 stamp, but true from 240 units.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006357C(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = 0x800A0000;
        c.V0 = psm.ReadU32(c.V0 + 5084);
        c.V1 = psm.ReadU32(c.GP + 1320);
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 < 240 ? 1 : 0);
        c.V0 = c.V0 ^ 1;
        return;
    }

    /// <summary>
    /// Mode 4 setter: records only the mode and the GP+1324 stamp.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006359C(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 24;
        psm.WriteU32(c.SP + 16, c.RA);
        c.A0 = 4;
        c.RA = 0x800635AC;
        func_8006363C(c, m);
        c.V0 = 0x800A0000;
        c.V0 = psm.ReadU32(c.V0 + 5084);
        psm.WriteU32(c.GP + 1324, c.V0);
        c.RA = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// 360-unit test on the GP+1324 stamp.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800635CC(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = 0x800A0000;
        c.V0 = psm.ReadU32(c.V0 + 5084);
        c.V1 = psm.ReadU32(c.GP + 1324);
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 < 360 ? 1 : 0);
        c.V0 = c.V0 ^ 1;
        return;
    }

    /// <summary>
    /// Mode 3 setter, with its stamp in GP+1328.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800635EC(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 24;
        psm.WriteU32(c.SP + 16, c.RA);
        c.A0 = 3;
        c.RA = 0x800635FC;
        func_8006363C(c, m);
        c.V0 = 0x800A0000;
        c.V0 = psm.ReadU32(c.V0 + 5084);
        psm.WriteU32(c.GP + 1328, c.V0);
        c.RA = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006361C(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = 0x800A0000;
        c.V0 = psm.ReadU32(c.V0 + 5084);
        c.V1 = psm.ReadU32(c.GP + 1328);
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 < 360 ? 1 : 0);
        c.V0 = c.V0 ^ 1;
        return;
    }

    /// <summary>
    /// Single writer of the mode word for the four setters above; func_80063648 reads it back
    /// unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006363C(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        psm.WriteU32(c.GP + 1316, c.A0);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80063648(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = psm.ReadU32(c.GP + 1316);
        return;
    }

    /// <summary>
    /// S0 keeps the result pointer from A0 across calls. Bits are tried in the order 0x2000000,
    /// 0x8000000, bit 0. The first calls func_8006C574(1) and writes 3; the second calls
    /// func_8006C574(2) and writes nothing; the third calls func_8006C574(1) and writes 2. Each
    /// match ends with func_800687BC; with no match the routine returns straight after reading the
    /// mask.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80063654(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 24;
        psm.WriteU32(c.SP + 16, c.S0);
        psm.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80063668;
        func_80062C10(c, m);
        c.V1 = c.V0;
        c.V0 = 0x2000000;
        c.V0 = c.V1 & c.V0;
        if (c.V0 == 0)
        {
            c.V0 = 0x8000000;
        }
        else
        {
            c.V0 = 0x8000000;
            c.A0 = 1;
            c.RA = 0x80063684;
            func_8006C574(c, m);
            c.V0 = 3;
            goto L0;
        }
        c.V0 = c.V1 & c.V0;
        if (c.V0 == 0)
        {
            c.V0 = c.V1 & 1;
        }
        else
        {
            c.V0 = c.V1 & 1;
            c.A0 = 2;
            c.RA = 0x800636A0;
            func_8006C574(c, m);
            goto L1;
        }
        if (c.V0 == 0)
        {
            goto L2;
        }
        c.A0 = 1;
        c.RA = 0x800636B8;
        func_8006C574(c, m);
        c.V0 = 2;
        L0:
        psm.WriteU32(c.S0, c.V0);
        L1:
        c.RA = 0x800636C8;
        func_800687BC(c, m);
        L2:
        c.RA = psm.ReadU32(c.SP + 20);
        c.S0 = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Writes 2 to *A0 when the mask has bit 0x8000000, bit 0x2000000 (together 0xA000000) or bit
    /// 0, and leaves it unchanged otherwise. Nothing is called after func_80062C10.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800636DC(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 24;
        psm.WriteU32(c.SP + 16, c.S0);
        psm.WriteU32(c.SP + 20, c.RA);
        c.S0 = c.A0;
        c.RA = 0x800636F0;
        func_80062C10(c, m);
        c.V1 = c.V0;
        c.V0 = 0xA000000;
        c.V0 = c.V1 & c.V0;
        if (c.V0 != 0)
        {
            c.V0 = 2;
        }
        else
        {
            c.V0 = 2;
            c.V0 = c.V1 & 1;
            if (c.V0 == 0)
            {
                c.V0 = 2;
                goto L0;
            }
            c.V0 = 2;
        }
        psm.WriteU32(c.S0, c.V0);
        L0:
        c.RA = psm.ReadU32(c.SP + 20);
        c.S0 = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Writes 0x8006A070 (0x80070000 - 24464) to A0+4008 before testing, so that field is set even
    /// when no bit matches. A bit of 0xA000000 then writes 11; otherwise bit 0 writes 2. A mask
    /// with both gives 11.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80063728(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 24;
        psm.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.V0 = 0x80070000;
        c.V0 = c.V0 - 24464;
        psm.WriteU32(c.SP + 20, c.RA);
        psm.WriteU32(c.S0 + 4008, c.V0);
        c.RA = 0x80063748;
        func_80062C10(c, m);
        c.V1 = c.V0;
        c.V0 = 0xA000000;
        c.V0 = c.V1 & c.V0;
        if (c.V0 != 0)
        {
            c.V0 = 11;
        }
        else
        {
            c.V0 = 11;
            c.V0 = c.V1 & 1;
            if (c.V0 == 0)
            {
                c.V0 = 2;
                goto L0;
            }
            c.V0 = 2;
        }
        psm.WriteU32(c.S0, c.V0);
        L0:
        c.RA = psm.ReadU32(c.SP + 20);
        c.S0 = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// S2 is the object from A0, and S1 is the record its +3992 field points to; 0x80069DC0
    /// (0x80070000 - 25152) goes to S2+4008 first. Record word +0 is an index: bit 8 raises it and
    /// bit 4 lowers it, stopping at 0. Bits 16 and 32 raise and lower a value picked by the index:
    /// index 0 moves +16 within 0..6, index 5 moves +12 within 0..4, and any other index calls
    /// func_80064118 with S1+4 and +10 or -10. A bit of 0xA00000 skips all of this.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80063780(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP = c.SP - 32;
        psm.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        psm.WriteU32(c.SP + 28, c.RA);
        psm.WriteU32(c.SP + 20, c.S1);
        psm.WriteU32(c.SP + 16, c.S0);
        c.S1 = psm.ReadU32(c.S2 + 3992);
        c.V0 = 0x80070000;
        c.V0 = c.V0 - 25152;
        psm.WriteU32(c.S2 + 4008, c.V0);
        c.RA = 0x800637AC;
        func_80062C10(c, m);
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.RA = 0x800637B8;
        // func_8006A558 gets the raw mask before any test, even when 0xA00000 stops the rest.
        func_8006A558(c, m);
        c.V0 = 0xA00000;
        c.V0 = c.S0 & c.V0;
        if (c.V0 != 0)
        {
            c.V0 = c.S0 & 8;
        }
        else
        {
            c.V0 = c.S0 & 8;
            if (c.V0 == 0)
            {
                c.V0 = c.S0 & 4;
            }
            else
            {
                c.V0 = c.S0 & 4;
                // The index is raised before it is clamped. If the first func_8006BFCC result is
                // nonzero and the value is 6 or more, 5 is stored and the routine returns.
                // Otherwise a nonzero second result goes to L0. A zero second result keeps values
                // below 5 but rewrites 5 or more as 4 and returns, so a step from 4 is undone
                // without reaching L0.
                c.V0 = psm.ReadU32(c.S1);
                c.V0 = c.V0 + 1;
                psm.WriteU32(c.S1, c.V0);
                c.RA = 0x800637E4;
                func_8006BFCC(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = psm.ReadU32(c.S1);
                    c.V0 = (uint)(c.V0 < 6 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 5;
                    }
                    else
                    {
                        c.V0 = 5;
                        psm.WriteU32(c.S1, c.V0);
                        goto L7;
                    }
                }
                c.RA = 0x80063810;
                func_8006BFCC(c, m);
                if (c.V0 != 0)
                {
                    goto L0;
                }
                c.V0 = psm.ReadU32(c.S1);
                c.V0 = (uint)(c.V0 < 5 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 4;
                    goto L0;
                }
                c.V0 = 4;
                psm.WriteU32(c.S1, c.V0);
                goto L7;
            }
            // Bit 4: an index of 0 stays and nothing is called; any other index is lowered and
            // goes to L0.
            if (c.V0 == 0)
            {
                c.V0 = c.S0 & 16;
                goto L1;
            }
            c.V0 = c.S0 & 16;
            c.V0 = psm.ReadU32(c.S1);
            if (c.V0 == 0)
            {
                c.V0 = c.V0 - 1;
                goto L7;
            }
            c.V0 = c.V0 - 1;
            psm.WriteU32(c.S1, c.V0);
            // Tail for a changed index: func_8006C574(0), then func_8006534C with the object, then
            // func_800687BC.
            L0:
            c.A0 = 0;
            c.RA = 0x80063858;
            func_8006C574(c, m);
            c.A0 = c.S2;
            c.RA = 0x80063860;
            func_8006534C(c, m);
            c.RA = 0x80063868;
            func_800687BC(c, m);
            goto L7;
            L1:
            if (c.V0 != 0)
            {
                c.A1 = psm.ReadU32(c.S1);
                if (c.A1 != 0)
                {
                    c.V0 = 5;
                }
                else
                {
                    c.V0 = 5;
                    // Index 0: +16 is tested below 6 before the raise, so it tops out at 6.
                    c.V0 = psm.ReadU32(c.S1 + 16);
                    c.V0 = (uint)(c.V0 < 6 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        goto L7;
                    }
                    c.A0 = 0;
                    c.RA = 0x800638A4;
                    func_8006C574(c, m);
                    c.V0 = psm.ReadU32(c.S1 + 16);
                    c.V0 = c.V0 + 1;
                    goto L2;
                }
                if (c.A1 != c.V0)
                {
                    c.A0 = c.S1 + 4;
                }
                else
                {
                    c.A0 = c.S1 + 4;
                    // Index 5: +12 is tested below 4, so it tops out at 4.
                    c.V0 = psm.ReadU32(c.S1 + 12);
                    c.V0 = (uint)(c.V0 < 4 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        goto L7;
                    }
                    c.A0 = 0;
                    c.RA = 0x800638D4;
                    func_8006C574(c, m);
                    c.V0 = psm.ReadU32(c.S1 + 12);
                    c.V0 = c.V0 + 1;
                    goto L4;
                }
                // The index is sign-extended from its low 16 bits into A1.
                c.A1 = c.A1 << 16;
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A2 = 10;
                c.RA = 0x800638F0;
                func_80064118(c, m);
                goto L7;
            }
            c.V0 = c.S0 & 32;
            if (c.V0 == 0)
            {
                goto L6;
            }
            c.A1 = psm.ReadU32(c.S1);
            if (c.A1 != 0)
            {
                c.V0 = 5;
                goto L3;
            }
            c.V0 = 5;
            // Lowering stops at 0: a zero +16 returns with no call.
            c.V0 = psm.ReadU32(c.S1 + 16);
            if (c.V0 == 0)
            {
                goto L7;
            }
            c.A0 = 0;
            c.RA = 0x8006392C;
            func_8006C574(c, m);
            c.V0 = psm.ReadU32(c.S1 + 16);
            c.V0 = c.V0 - 1;
            L2:
            psm.WriteU32(c.S1 + 16, c.V0);
            c.RA = 0x80063940;
            func_800687BC(c, m);
            goto L7;
            L3:
            if (c.A1 != c.V0)
            {
                c.A0 = c.S1 + 4;
                goto L5;
            }
            c.A0 = c.S1 + 4;
            c.V0 = psm.ReadU32(c.S1 + 12);
            if (c.V0 == 0)
            {
                goto L7;
            }
            c.A0 = 0;
            c.RA = 0x80063968;
            func_8006C574(c, m);
            c.V0 = psm.ReadU32(c.S1 + 12);
            c.V0 = c.V0 - 1;
            // The +12 value is also copied to the word at 0x800AD510 (0x800B0000 - 10992), keeping
            // the two equal.
            L4:
            psm.WriteU32(c.S1 + 12, c.V0);
            c.At = 0x800B0000;
            psm.WriteU32(c.At - 10992, c.V0);
            c.RA = 0x80063988;
            func_800687BC(c, m);
            goto L7;
            L5:
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            // 4294967286 is -10 as an unsigned 32-bit value.
            c.A2 = 4294967286;
            c.RA = 0x800639A0;
            func_80064118(c, m);
            goto L7;
            // No direction bit is set. A bit of 0x1400000 returns with no effect; otherwise a bit
            // of 0xA000000 or bit 0 calls func_8006C574(1) and writes 2 to the object's first
            // word.
            L6:
            c.V0 = 0x1400000;
            c.V0 = c.S0 & c.V0;
            if (c.V0 != 0)
            {
                c.V0 = 0xA000000;
            }
            else
            {
                c.V0 = 0xA000000;
                c.V0 = c.S0 & c.V0;
                if (c.V0 != 0)
                {
                    c.V0 = c.S0 & 1;
                }
                else
                {
                    c.V0 = c.S0 & 1;
                    if (c.V0 == 0)
                    {
                        goto L7;
                    }
                }
                c.A0 = 1;
                c.RA = 0x800639D4;
                func_8006C574(c, m);
                c.V0 = 2;
                psm.WriteU32(c.S2, c.V0);
            }
        }
        L7:
        c.RA = psm.ReadU32(c.SP + 28);
        c.S2 = psm.ReadU32(c.SP + 24);
        c.S1 = psm.ReadU32(c.SP + 20);
        c.S0 = psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
}
