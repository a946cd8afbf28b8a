/*
 * Interpolates between points held in a record passed in A2 and builds a pair of points on the
 * stack. That pair goes to func_80035128 with the fifth argument as its flag word, and flag bits
 * are then set in byte +27 of the record it returns. A0 is a step t and A1 a divisor n. Each
 * component is start + t·(end − start)/n for the first point and the same with t + 1 for the
 * second. The start and end fields depend on whether the record's fields +12 and +16 match
 * halfwords +4 and +8 of the object in A3. That object's halfword +38 then picks the bits to set.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035560(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            
            // A 48-byte frame. SP+16 to SP+36 hold the six-word point pair whose address is passed
            // on, and S0 and RA are saved at +40 and +44.
            c.SP = c.SP - 48U;
            // T0 keeps the divisor n and T1 the step t, and S0 keeps the object from A3. T2 is the
            // fifth argument, read from SP+64, which is the caller's SP+16 slot past this frame.
            c.T0 = c.A1;
            a.WriteU32(c.SP + 40U, c.S0);
            c.S0 = c.A3;
            a.WriteU32(c.SP + 44U, c.RA);
            // A1 and A3 hold the object's halfwords +4 and +8, sign-extended, and are used only in
            // the comparison below.
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 4U);
            c.A3 = (uint)(short)a.ReadU16(c.S0 + 8U);
            c.T1 = c.A0;
            c.T2 = a.ReadU32(c.SP + 64U);
            c.A0 = (uint)(short)a.ReadU16(c.A2 + 12U);
            // Both record fields +12 and +16 must match for L0. Otherwise each point runs from
            // fields +20/+22/+24 toward fields +4/+6/+8.
            if (c.A0 == c.A1)
            {
                c.V0 = (uint)(short)a.ReadU16(c.A2 + 16U);
                if (c.V0 == c.A3)
                {
                    goto L0;
                }
            }
            // SP+16 = field +20 + t·(field +4 − field +20)/n. Example: field +20 = 20, field +4 =
            // 100, t = 1, n = 4 gives 20 + 80/4 = 40. The t + 1 pass below gives 20 + 160/4 = 60.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 20U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 4U);
            c.V0 = c.V0 - c.V1;
            // The product is taken in 64 bits and only its low word, LO, is divided, so a product
            // beyond 32 bits wraps before the division.
            long product = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V0 = c.LO;
            // For nonzero n, LO gets the quotient truncated toward zero and HI the remainder.
            // int.MinValue / −1 is set directly to int.MinValue with remainder 0, because .NET
            // integer division would throw there.
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            // Bios.Break is called when n is 0, or when n is −1 and the dividend is int.MinValue.
            // For n = 0, LO still holds the undivided product, and that is what gets added.
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 16U, c.V1);
            // SP+20 is the second component: field +22 plus t times (field +6 − field +22) over n,
            // with the same division rules.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 22U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 6U);
            c.V0 = c.V0 - c.V1;
            long product2 = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 20U, c.V1);
            // SP+24 is the third component, from fields +24 and +8.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 24U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 8U);
            c.V0 = c.V0 - c.V1;
            long product3 = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 24U, c.V1);
            // The second point, SP+28 to SP+36, repeats the three components with A0 = t + 1. The
            // sign-extended field +12 held in A0 is no longer needed on this path.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 20U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 4U);
            c.A0 = c.T1 + 1U;
            c.V0 = c.V0 - c.V1;
            long product4 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product4;
            c.HI = (uint)(product4 >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 28U, c.V1);
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 22U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 6U);
            c.V0 = c.V0 - c.V1;
            long product5 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product5;
            c.HI = (uint)(product5 >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 32U, c.V1);
            // Last component of the second point, from fields +24 and +8 with t + 1.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 24U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 8U);
            c.V0 = c.V0 - c.V1;
            long product6 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product6;
            c.HI = (uint)(product6 >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            // func_80035128 receives the stack pair in A0 and the fifth argument as its flag word
            // in A1. It reads the pair's first and third words for direction and the low half of
            // word +4 for its copied field.
            c.A1 = c.T2;
            c.A0 = c.SP + 16U;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 36U, c.V1);
            c.RA = 2147702716U;
            func_80035128(c, m);
            // A zero result returns at once and sets no flag bits.
            c.V1 = c.V0;
            if (c.V1 == 0)
            {
                c.V0 = 16384U;
                goto L2;
            }
            c.V0 = 16384U;
            // Bit 16 is set in byte +27 of the returned record only when the object's halfword +38
            // is 16384 or −32768 (4294934528 is −32768 sign-extended). Any other value returns
            // with the byte unchanged.
            c.A3 = (uint)(short)a.ReadU16(c.S0 + 38U);
            if (c.A3 != c.V0)
            {
                c.V0 = 4294934528U;
                if (c.A3 != c.V0)
                {
                    goto L2;
                }
            }
            c.V0 = a.ReadU8(c.V1 + 27U);
            c.V0 = c.V0 | 16U;
            goto L1;
            // L0 is reached when both endpoint fields match the object. Here each point runs from
            // fields +12/+14/+16 toward fields +28/+30/+32. A0 still holds field +12 sign-extended
            // from the comparison. Example: field +12 = 8, field +28 = 40, t = 2, n = 8 gives 8 +
            // 64/8 = 16.
            L0:
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 28U);
            c.V0 = c.V0 - c.A0;
            long product7 = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)product7;
            c.HI = (uint)(product7 >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.SP + 16U, c.V0);
            // SP+20 is field +14 plus t times (field +30 − field +14) over n.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 14U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 30U);
            c.V0 = c.V0 - c.V1;
            long on = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)on;
            c.HI = (uint)(on >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 20U, c.V1);
            // SP+24 is field +16 plus t times (field +32 − field +16) over n.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 16U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 32U);
            c.V0 = c.V0 - c.V1;
            long product8 = (long)(int)c.T1 * (long)(int)c.V0;
            c.LO = (uint)product8;
            c.HI = (uint)(product8 >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 24U, c.V1);
            // This starts the t + 1 pass. Field +12 is reread into V1 before A0 is overwritten
            // with t + 1.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 12U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 28U);
            c.A0 = c.T1 + 1U;
            c.V0 = c.V0 - c.V1;
            long add = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)add;
            c.HI = (uint)(add >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 28U, c.V1);
            // SP+32 is the second component at t + 1, from fields +14 and +30.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 14U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 30U);
            c.V0 = c.V0 - c.V1;
            long product9 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product9;
            c.HI = (uint)(product9 >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 32U, c.V1);
            // SP+36 is the third component at t + 1, from fields +16 and +32.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 16U);
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 32U);
            c.V0 = c.V0 - c.V1;
            long product10 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product10;
            c.HI = (uint)(product10 >> 32);
            c.V0 = c.LO;
            if (c.T0 != 0)
            {
                if (c.V0 == 2147483648U && c.T0 == 4294967295U)
                {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            if (c.T0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295U;
            if (c.T0 != c.At)
            {
                c.At = 2147483648U;
            }
            else
            {
                c.At = 2147483648U;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            // Same call as on the other path, with the pair built from the L0 fields.
            c.A1 = c.T2;
            c.A0 = c.SP + 16U;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 36U, c.V1);
            c.RA = 2147703300U;
            func_80035128(c, m);
            // A zero result returns without touching any flags.
            c.V1 = c.V0;
            if (c.V1 == 0)
            {
                c.V0 = 4294950912U;
                goto L2;
            }
            // On this path bit 16 is set when halfword +38 is −16384 (4294950912) or 0. Bit 32 is
            // then OR-ed in on every non-zero result, so byte +27 is read and written twice in
            // that case.
            c.V0 = 4294950912U;
            c.A3 = (uint)(short)a.ReadU16(c.S0 + 38U);
            if (c.A3 == c.V0 || c.A3 == 0)
            {
                c.V0 = a.ReadU8(c.V1 + 27U);
                c.V0 = c.V0 | 16U;
                a.WriteU8(c.V1 + 27U, (byte)c.V0);
            }
            c.V0 = a.ReadU8(c.V1 + 27U);
            c.V0 = c.V0 | 32U;
            L1:
            a.WriteU8(c.V1 + 27U, (byte)c.V0);
            // Reloads RA and S0 and releases the 48-byte frame. Both paths end here, with or
            // without a flag update.
            L2:
            c.RA = a.ReadU32(c.SP + 44U);
            c.S0 = a.ReadU32(c.SP + 40U);
            c.SP = c.SP + 48U;
        }
        
    }
}
