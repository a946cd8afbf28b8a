/*
 * Builds a record from a pair of points passed in A0 and a flag word passed in A1, then either
 * links it into a shared chain or passes it on to other routines. The signs and sizes of two
 * coordinate differences choose a unit step in S2 or S3 and a paired value in S1. func_8002B224
 * supplies the record, and its pointer is kept at GP+1208 and reread after every call. The
 * record's fields are filled from both points and the step. The flag bits, the record's own
 * coordinates and a counter at GP+1188 then decide whether func_8003509C, func_80034934 and
 * func_80013F88 run. Paths that reach the end leave V0 as 0 or as the record pointer.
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
        public static void func_80035128(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            
            // Reserves an 80-byte frame. SP+16 to SP+40 are the outgoing stack arguments for
            // func_8003509C, and SP+48 to SP+72 save S0–S5 and RA, which are reloaded from the
            // same slots at the end.
            c.SP = c.SP - 80U;
            a.WriteU32(c.SP + 48U, c.S0);
            // S0 keeps the point pair and S5 the flag word for the whole method, because A0 and A1
            // are reused for arithmetic and call arguments.
            c.S0 = c.A0;
            a.WriteU32(c.SP + 68U, c.S5);
            c.S5 = c.A1;
            a.WriteU32(c.SP + 72U, c.RA);
            a.WriteU32(c.SP + 64U, c.S4);
            a.WriteU32(c.SP + 60U, c.S3);
            a.WriteU32(c.SP + 56U, c.S2);
            a.WriteU32(c.SP + 52U, c.S1);
            // A1 becomes word +12 minus word +0 and A0 becomes word +20 minus word +8. Both are
            // compared as signed values from here on.
            c.A1 = a.ReadU32(c.S0 + 12U);
            c.V1 = a.ReadU32(c.S0);
            c.A0 = a.ReadU32(c.S0 + 20U);
            c.V0 = a.ReadU32(c.S0 + 8U);
            // S4 stays 0 unless the L5 path sets it to 1, which switches L8 to the second, scaled
            // func_8003509C call.
            c.S4 = 0U;
            c.A1 = c.A1 - c.V1;
            // This branch tree compares the signs and magnitudes of A1 and A0. It reaches L2 when
            // A1 has the larger magnitude, otherwise L3. Example: A1 = 10 and A0 = 3 are both
            // non-negative and 3 < 10, so control goes to L2. A1 = 3 and A0 = -10 pass through L0
            // and end at L3. A1 = A0 = 5 also ends at L3. Comparisons computed in arms not taken
            // leave V0 values that are overwritten before use.
            if ((int)c.A1 < 0)
            {
                c.A0 = c.A0 - c.V0;
            }
            else
            {
                c.A0 = c.A0 - c.V0;
                if ((int)c.A0 < 0)
                {
                    c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        goto L2;
                    }
                }
                if ((int)c.A1 > 0)
                {
                    goto L0;
                }
            }
            if ((int)c.A0 > 0)
            {
                c.V1 = 0U - c.A1;
            }
            else
            {
                c.V1 = 0U - c.A1;
                c.V0 = 0U - c.A0;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    goto L2;
                }
            }
            if ((int)c.A1 < 0)
            {
                goto L1;
            }
            L0:
            if ((int)c.A0 > 0)
            {
                c.V0 = 0U - c.A0;
            }
            else
            {
                c.V0 = 0U - c.A0;
                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    goto L2;
                }
            }
            if ((int)c.A1 > 0)
            {
                goto L3;
            }
            L1:
            if ((int)c.A0 < 0)
            {
                c.V0 = 0U - c.A1;
                goto L3;
            }
            c.V0 = 0U - c.A1;
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
            {
                goto L3;
            }
            // L2, the case where A1 dominates: S2 = 0. When A1 ≥ 0, S3 = −1 (4294967295) and S1 =
            // −16384 (4294950912); when A1 < 0, S3 = 1 and S1 = 16384.
            L2:
            if ((int)c.A1 >= 0)
            {
                c.S2 = 0U;
            }
            else
            {
                c.S2 = 0U;
                c.S3 = 1U;
                c.S1 = 16384U;
                goto L4;
            }
            c.S3 = 4294967295U;
            c.S1 = 4294950912U;
            goto L4;
            // L3, the case where A0 dominates: S3 = 0. When A0 ≥ 0, S2 = −1 and S1 = −32768
            // (4294934528); when A0 < 0, S2 = 1 and S1 = 0.
            L3:
            if ((int)c.A0 >= 0)
            {
                c.S3 = 0U;
            }
            else
            {
                c.S3 = 0U;
                c.S2 = 1U;
                c.S1 = 0U;
                goto L4;
            }
            c.S2 = 4294967295U;
            c.S1 = 4294934528U;
            // Every path meets here with S1, S2 and S3 set and asks func_8002B224 for a record,
            // whose pointer comes back in V0.
            L4:
            c.RA = 2147701276U;
            func_8002B224(c, m);
            // The pointer is stored at GP+1208 before it is tested, so a failed request also
            // leaves 0 there.
            c.A1 = c.V0;
            a.WriteU32(c.GP + 1208U, c.A1);
            // With no record the method returns 0 and writes nothing else.
            if (c.A1 != 0)
            {
                c.V0 = 1033U;
            }
            else
            {
                c.V0 = 1033U;
                c.V0 = 0U;
                goto L12;
            }
            // Halfword +2 gets 1033 and word +44 is cleared.
            a.WriteU16(c.A1 + 2U, (ushort)c.V0);
            a.WriteU32(c.A1 + 44U, 0U);
            // Fields +4/+8 and +12/+16 hold the first and third words of each point moved back by
            // eight times the step. Fields +20/+24 and +28/+32 hold the same words unshifted.
            // Example: word +0 = 100 with S2 = −1 gives S2 << 3 = −8, so field +4 = 108. Only the
            // low 16 bits of each value are stored.
            c.V0 = a.ReadU32(c.S0);
            c.A0 = c.S2 << 3;
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.A1 + 4U, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 + 8U);
            c.V1 = c.S3 << 3;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A1 + 8U, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 + 12U);
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.A1 + 12U, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 + 20U);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A1 + 16U, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 + 12U);
            a.WriteU16(c.A1 + 28U, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 + 20U);
            a.WriteU16(c.A1 + 32U, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0);
            a.WriteU16(c.A1 + 20U, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 + 8U);
            a.WriteU16(c.A1 + 24U, (ushort)c.V0);
            // The low halfword of the point pair's word +4 is copied to fields +22, +30, +14 and
            // +6 of the record.
            c.V1 = a.ReadU16(c.S0 + 4U);
            // A0 = (flags & 3) + 1, doubled when flag bit 4 is set, so it lies between 1 and 8.
            c.V0 = c.S5 & 3U;
            c.A0 = c.V0 + 1U;
            c.V0 = c.S5 & 4U;
            a.WriteU16(c.A1 + 22U, (ushort)c.V1);
            a.WriteU16(c.A1 + 30U, (ushort)c.V1);
            a.WriteU16(c.A1 + 14U, (ushort)c.V1);
            if (c.V0 == 0)
            {
                a.WriteU16(c.A1 + 6U, (ushort)c.V1);
            }
            else
            {
                a.WriteU16(c.A1 + 6U, (ushort)c.V1);
                c.A0 = c.A0 << 1;
            }
            // A0 of 4 or more skips the coordinate test and goes straight to the GP+1188 check.
            // Below 4, the XOR of fields +20 and +24 is tested, and any bit in mask 48 sends
            // control to L9. So do low four bits of 4 or more when A0 is 1, or of 7 or more when
            // A0 is 2 or 3. Example: 5 XOR 1 = 4 goes to L9 for A0 = 1 but continues for A0 = 2.
            c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 1U;
            }
            else
            {
                c.V0 = 1U;
                if (c.A0 == c.V0)
                {
                    c.V0 = a.ReadU16(c.A1 + 20U);
                    c.V1 = a.ReadU16(c.A1 + 24U);
                    c.V1 = c.V0 ^ c.V1;
                    c.V0 = c.V1 & 48U;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 & 15U;
                        goto L9;
                    }
                    c.V0 = c.V1 & 15U;
                    c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
                }
                else
                {
                    c.V0 = a.ReadU16(c.A1 + 20U);
                    c.V1 = a.ReadU16(c.A1 + 24U);
                    c.V1 = c.V0 ^ c.V1;
                    c.V0 = c.V1 & 48U;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 & 15U;
                        goto L9;
                    }
                    c.V0 = c.V1 & 15U;
                    c.V0 = (uint)((int)c.V0 < 7 ? 1 : 0);
                }
                if (c.V0 == 0)
                {
                    goto L9;
                }
            }
            // Only a word at GP+1188 of 61 or more leads to the table lookup; smaller values go to
            // L9.
            c.V0 = a.ReadU32(c.GP + 1188U);
            c.V0 = (uint)((int)c.V0 < 61 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = a.ReadU32(c.GP + 1208U);
                // The low three bits of the signed product of fields +20 and +24 select a word
                // from the table at 2147549184 + 220, four bytes per entry. The value 7 has no
                // entry and goes to L9. Example: 3 × 5 = 15 gives index 7.
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 20U);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 24U);
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T0 = c.LO;
                c.V1 = c.T0 & 7U;
                c.V0 = (uint)(c.V1 < 7U ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 << 2;
                }
                else
                {
                    c.V0 = c.V1 << 2;
                    c.At = 2147549184U;
                    c.At = c.At + c.V0;
                    c.V0 = a.ReadU32(c.At + 220U);
                    // The fetched word is compared with three values handled inline. Any other
                    // value is passed to Dispatcher.Call, and the method returns straight after
                    // it.
                    uint by = c.V0;
                    if (by != 2147701644U)
                    {
                        if (by != 2147701684U)
                        {
                            if (by == 2147701708U)
                            {
                                goto L5;
                            }
                            Dispatcher.Call(c, m, c.V0);
                            return;
                        }
                    }
                    else
                    {
                        // The first value increments the counter at GP+180. Only when the old
                        // count was 0 does it call func_8003509C at L7 with A2 = 6 and A3 = 1029;
                        // later uses go to L5.
                        c.V1 = a.ReadU32(c.GP + 180U);
                        c.V0 = c.V1 + 1U;
                        a.WriteU32(c.GP + 180U, c.V0);
                        if (c.V1 != 0)
                        {
                            c.A2 = 6U;
                            goto L5;
                        }
                        c.A2 = 6U;
                        c.A0 = a.ReadU32(c.GP + 1208U);
                        c.A1 = a.ReadU32(c.GP + 2920U);
                        c.A3 = 1029U;
                        goto L7;
                    }
                    // The second value does the same with the counter at GP+176, A2 = 3 and A3 =
                    // 1028. The third value jumps straight to L5.
                    c.V1 = a.ReadU32(c.GP + 176U);
                    c.V0 = c.V1 + 1U;
                    a.WriteU32(c.GP + 176U, c.V0);
                    if (c.V1 == 0)
                    {
                        c.A2 = 3U;
                        goto L6;
                    }
                    c.A2 = 3U;
                    L5:
                    c.S4 = 1U;
                    goto L8;
                    L6:
                    c.A0 = a.ReadU32(c.GP + 1208U);
                    c.A1 = a.ReadU32(c.GP + 2920U);
                    c.A3 = 1028U;
                    // Stack arguments for func_8003509C: SP+16 = 1792, SP+20 = S1 sign-extended
                    // from 16 bits, SP+24 = 1, SP+28 = S2, SP+32 = S3, SP+36 = 2, SP+40 = 3. A0 is
                    // the record and A1 is the word at GP+2920.
                    L7:
                    c.V0 = 1792U;
                    a.WriteU32(c.SP + 16U, c.V0);
                    c.V0 = c.S1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    a.WriteU32(c.SP + 20U, c.V0);
                    c.V0 = 1U;
                    a.WriteU32(c.SP + 24U, c.V0);
                    c.V0 = 2U;
                    a.WriteU32(c.SP + 36U, c.V0);
                    c.V0 = 3U;
                    a.WriteU32(c.SP + 28U, c.S2);
                    a.WriteU32(c.SP + 32U, c.S3);
                    a.WriteU32(c.SP + 40U, c.V0);
                    c.RA = 2147701784U;
                    func_8003509C(c, m);
                    // With S4 set, func_8003509C is called instead with A2 = 16, A3 = 1032 and
                    // SP+24 and SP+40 cleared. SP+20 is S1 times field +20, shifted right by 12,
                    // times field +24, then bits 12–27 of that product as a signed halfword.
                    // Example: S1 = 16384, +20 = 256, +24 = 16 gives 1024, then 16384, then 4.
                    L8:
                    if (c.S4 == 0)
                    {
                        c.V0 = c.S1 << 16;
                    }
                    else
                    {
                        c.V0 = c.S1 << 16;
                        c.A0 = a.ReadU32(c.GP + 1208U);
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 20U);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        long product2 = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product2;
                        c.HI = (uint)(product2 >> 32);
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 24U);
                        c.T0 = c.LO;
                        c.A1 = a.ReadU32(c.GP + 2920U);
                        c.V0 = (uint)((int)c.T0 >> 12);
                        long product3 = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product3;
                        c.HI = (uint)(product3 >> 32);
                        c.A2 = 16U;
                        c.A3 = 1032U;
                        a.WriteU32(c.SP + 24U, 0U);
                        a.WriteU32(c.SP + 28U, c.S2);
                        a.WriteU32(c.SP + 32U, c.S3);
                        a.WriteU32(c.SP + 40U, 0U);
                        c.V0 = 1792U;
                        a.WriteU32(c.SP + 16U, c.V0);
                        c.V0 = 2U;
                        a.WriteU32(c.SP + 36U, c.V0);
                        c.T0 = c.LO;
                        c.V0 = c.T0 << 4;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        a.WriteU32(c.SP + 20U, c.V0);
                        c.RA = 2147701892U;
                        func_8003509C(c, m);
                    }
                    // func_80034934 is given the record. A zero result goes to L10, and anything
                    // else falls through to L9.
                    c.A0 = a.ReadU32(c.GP + 1208U);
                    c.RA = 2147701904U;
                    func_80034934(c, m);
                    if (c.V0 == 0)
                    {
                        goto L10;
                    }
                }
            }
            // L9 pushes the record onto a chain. The word at 2148139008 + 5988 is written into the
            // record's first word, the record becomes that word, and the count at 2148139008 +
            // 6312 grows by one.
            L9:
            c.A0 = a.ReadU32(c.GP + 1208U);
            // A zero pointer at GP+1208 returns 0 without linking.
            if (c.A0 == 0)
            {
                c.V0 = 0U;
                goto L12;
            }
            c.V0 = 0U;
            c.V1 = 2148139008U;
            c.V1 = a.ReadU32(c.V1 + 5988U);
            c.V0 = 2148139008U;
            c.V0 = a.ReadU32(c.V0 + 6312U);
            c.At = 2148139008U;
            a.WriteU32(c.At + 5988U, c.A0);
            c.V0 = c.V0 + 1U;
            a.WriteU32(c.A0, c.V1);
            c.At = 2148139008U;
            a.WriteU32(c.At + 6312U, c.V0);
            c.V0 = 0U;
            goto L12;
            // L10 passes 1 and the record to func_80013F88, then rereads the pointer and the two
            // words at GP+1200 and GP+1204.
            L10:
            c.A1 = a.ReadU32(c.GP + 1208U);
            c.A0 = 1U;
            c.RA = 2147701988U;
            func_80013F88(c, m);
            // Record field +18 gets the GP+1204 word minus 16384. Record field +0 takes the
            // halfword at offset 10 of the object GP+1200 points to.
            c.V0 = a.ReadU32(c.GP + 1200U);
            c.A1 = a.ReadU32(c.GP + 1208U);
            c.V1 = a.ReadU32(c.GP + 1204U);
            c.A0 = a.ReadU16(c.V0 + 10U);
            c.V1 = c.V1 - 16384U;
            a.WriteU16(c.A1 + 18U, (ushort)c.V1);
            a.WriteU16(c.A1 + 0U, (ushort)c.A0);
            // That offset-10 halfword is then replaced. It gets 65535 when the record pointer is
            // 0. Otherwise it gets the low product word of a signed multiply of the record's
            // distance from the base at 2148139008 + 5260, shifted right by two.
            if (c.A1 == 0)
            {
                c.A0 = c.V0;
            }
            else
            {
                c.A0 = c.V0;
                c.V0 = 2148139008U;
                c.V0 = a.ReadU32(c.V0 + 5260U);
                c.V1 = 3303800832U;
                c.V1 = c.V1 | 20165U;
                c.V0 = c.A1 - c.V0;
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T0 = c.LO;
                c.V1 = c.T0 >> 2;
                goto L11;
            }
            c.V1 = 65535U;
            L11:
            c.V0 = a.ReadU32(c.GP + 1208U);
            a.WriteU16(c.A0 + 10U, (ushort)c.V1);
            // Reloads RA and S0–S5 from the slots saved on entry and releases the 80-byte frame.
            L12:
            c.RA = a.ReadU32(c.SP + 72U);
            c.S5 = a.ReadU32(c.SP + 68U);
            c.S4 = a.ReadU32(c.SP + 64U);
            c.S3 = a.ReadU32(c.SP + 60U);
            c.S2 = a.ReadU32(c.SP + 56U);
            c.S1 = a.ReadU32(c.SP + 52U);
            c.S0 = a.ReadU32(c.SP + 48U);
            c.SP = c.SP + 80U;
        }
        
    }
}
