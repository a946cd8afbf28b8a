/*
 * Finishes the update that func_80042D7C starts for the record in S1, reading that routine's
 * registers (S3/S5 old +64/+72, S4 mode bits, S7 index) and ending by restoring and popping its
 * 80-byte frame. It first steers +64 toward the target in A1, then measures the record with
 * func_80013E58. When the counter at +94 reaches 0 in mode 0, it runs a limit check against a
 * 32-byte entry and linked 52-byte entries, which can pick a new slot or call func_80043D14. Later
 * stages use a func_80013B64 distance and the mode bits at +128 to count down +160, make table
 * calls, reset the angle and steps through a jump table, or aim the steps at a global point. Paths
 * reaching L29 call func_80058580 and may push +116 onto a global list.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042FFC(CpuContext c, IMemory m)
    {
        PSMemory ps1 = (PSMemory)m;
        // A2 is +64 rounded, and A1 is the target from +162. Each call moves +64 by 2.0 (0x20000)
        // toward the target and snaps it to target << 16 once within 2 units: from 10 toward 4 it
        // goes to 8, while from 5 it becomes exactly 4.
        if (c.A2 == c.A1)
        {
            c.A0 = unchecked(c.A2 - c.A1);
        }
        else
        {
            c.A0 = unchecked(c.A2 - c.A1);
            if ((int)c.A0 >= 0)
            {
                c.V0 = c.A0;
            }
            else
            {
                c.V0 = unchecked(c.A0);
                c.V0 = unchecked(0 - c.A0);
            }
            c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = unchecked(c.A1 << (int)16);
            }
            else
            {
                c.V0 = unchecked(c.A1 << (int)16);
                ps1.WriteU32(unchecked(c.S1 + 64), c.V0);
                goto L1;
            }
            if ((int)c.A0 >= 0)
            {
                // 0xFFFE0000 is −2.0 in 16.16 and is applied when the record is at or past the
                // target. The else branch adds 0x20000 (+2.0) when it is short of it.
                c.V1 = 4294836224;
            }
            else
            {
                c.V1 = 4294836224;
                c.V0 = ps1.ReadU32(unchecked(c.S1 + 64));
                c.V1 = 131072;
                goto L0;
            }
            c.V0 = ps1.ReadU32(unchecked(c.S1 + 64));
            L0:
            c.V0 = unchecked(c.V0 + c.V1);
            ps1.WriteU32(unchecked(c.S1 + 64), c.V0);
        }
        L1:
        c.V0 = ps1.ReadU32(unchecked(c.S1 + 64));
        // FP becomes 0 only when neither +64 nor +72 differs from the values held in S3 and S5
        // before this update. It later gates the func_8002C888 call that rewrites +68.
        if (c.S3 != c.V0)
        {
            c.FP = 1;
        }
        else
        {
            c.FP = 1;
            c.V0 = ps1.ReadU32(unchecked(c.S1 + 72));
            if (c.S5 != c.V0)
            {
                c.A2 = 40960;
                goto L2;
            }
            c.A2 = 40960;
            c.FP = 0;
        }
        c.A2 = 40960;
        // func_80013E58 gets +64 and +72 rounded, plus 40960 in A2. Its result stays in S6 for the
        // +170 store and the 3000 tests. S5 becomes 1 when that result is under 3000 and either
        // nonzero or the mode bits in S4 are nonzero.
        L2:
        c.A0 = ps1.ReadU32(unchecked(c.S1 + 64));
        c.S5 = 0;
        c.A1 = ps1.ReadU32(unchecked(c.S1 + 72));
        c.V0 = 32768;
        c.A0 = unchecked(c.A0 + c.V0);
        c.A0 = unchecked((uint)((int)c.A0 >> (int)16));
        c.A1 = unchecked(c.A1 + c.V0);
        c.A1 = unchecked((uint)((int)c.A1 >> (int)16));
        c.RA = 2147758300;
        func_80013E58(c, m);
        c.S6 = c.V0;
        c.V0 = (uint)((int)c.S6 < 3000 ? 1 : 0);
        if (c.V0 != 0)
        {
            if (c.S6 != 0 || c.S4 != 0)
            {
                c.S5 = 1;
            }
        }
        // +94 counts 0 to 7 and wraps on every call. The limit check below runs only on a call
        // that leaves it at 0, and a flagged entry found next forces it to 1, which postpones that
        // check.
        c.V0 = ps1.ReadU16(unchecked(c.S1 + 94));
        c.S5 = (uint)((uint)0 < c.S5 ? 1 : 0);
        c.V1 = ps1.ReadU32(unchecked(c.S1 + 116));
        c.S3 = 0;
        c.V0 = unchecked(c.V0 + 1);
        c.V0 = unchecked(c.V0 & 7);
        if (c.V1 == 0)
        {
            ps1.WriteU16(unchecked(c.S1 + 94), (ushort)c.V0);
        }
        else
        {
            ps1.WriteU16(unchecked(c.S1 + 94), (ushort)c.V0);
            // The halfword at +50 of the block at +116 is a 1-based index into the 52-byte table
            // whose base is the global at +5260. Zero means none, and a value whose index minus
            // one exceeds 32767 gives a null entry. Value 3 maps to entry 2 at offset 104, via a ×
            // 2 + a = 3a, ×4, + a = 13a, ×4 = 52a.
            c.V0 = ps1.ReadU16(unchecked(c.V1 + 50));
            if (c.V0 == 0)
            {
                c.V0 = unchecked(c.V0 - 1);
            }
            else
            {
                c.V0 = unchecked(c.V0 - 1);
                c.A0 = unchecked(c.V0 & 65535);
                c.V0 = 32767;
                c.V0 = (uint)(unchecked((int)c.V0) < unchecked((int)c.A0) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = unchecked(c.A0 << (int)1);
                }
                else
                {
                    c.V0 = unchecked(c.A0 << (int)1);
                    c.V0 = unchecked(c.V0 + c.A0);
                    c.V1 = 2148139008;
                    c.V1 = ps1.ReadU32(unchecked(c.V1 + 5260));
                    c.V0 = unchecked(c.V0 << (int)2);
                    c.V0 = unchecked(c.V0 + c.A0);
                    c.V0 = unchecked(c.V0 << (int)2);
                    c.V0 = unchecked(c.V1 + c.V0);
                    goto L3;
                }
                c.V0 = 0;
                L3:
                c.V0 = ps1.ReadU16(unchecked(c.V0 + 34));
                if (c.V0 == 0)
                {
                    c.V0 = unchecked(c.V0 - 1);
                }
                else
                {
                    c.V0 = unchecked(c.V0 - 1);
                    c.A0 = unchecked(c.V0 & 65535);
                    c.V0 = 32767;
                    c.V0 = (uint)(unchecked((int)c.V0) < unchecked((int)c.A0) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.S3 = 0;
                    }
                    else
                    {
                        c.S3 = 0;
                        c.V0 = unchecked(c.A0 << (int)1);
                        c.V0 = unchecked(c.V0 + c.A0);
                        c.V1 = 2148139008;
                        c.V1 = ps1.ReadU32(unchecked(c.V1 + 5260));
                        c.V0 = unchecked(c.V0 << (int)2);
                        c.V0 = unchecked(c.V0 + c.A0);
                        c.V0 = unchecked(c.V0 << (int)2);
                        c.S3 = unchecked(c.V1 + c.V0);
                    }
                    c.V0 = ps1.ReadU32(unchecked(c.S3 + 16));
                    c.V0 = c.V0 & 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = 1;
                    }
                    else
                    {
                        c.V0 = 1;
                        ps1.WriteU16(unchecked(c.S1 + 94), (ushort)c.V0);
                        c.S5 = 1;
                    }
                }
            }
        }
        // A2 is the flag tested at L14 and starts at 0, so unless +94 is 0 and the mode bits are
        // 0, control skips to L16.
        c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 94));
        if (c.V0 != 0)
        {
            c.A2 = 0;
        }
        else
        {
            c.A2 = 0;
            if (c.S4 == 0)
            {
                // The signed halfword +100 selects a 32-byte entry in the table at word +64 of the
                // block that global +3500 points to. That entry's halfword +10 is a 0-based index
                // (no minus one) into the 52-byte table, and a value above 32767 gives a null
                // entry.
                c.V1 = 2148139008;
                c.V1 = ps1.ReadU32(unchecked(c.V1 + 3500));
                c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 100));
                c.V1 = ps1.ReadU32(unchecked(c.V1 + 64));
                c.V0 = unchecked(c.V0 << (int)5);
                c.V0 = unchecked(c.V0 + c.V1);
                c.A0 = ps1.ReadU16(unchecked(c.V0 + 10));
                c.V0 = 32767;
                c.V0 = (uint)(unchecked((int)c.V0) < unchecked((int)c.A0) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = unchecked(c.A0 << (int)1);
                }
                else
                {
                    c.V0 = unchecked(c.A0 << (int)1);
                    c.V0 = unchecked(c.V0 + c.A0);
                    c.V1 = 2148139008;
                    c.V1 = ps1.ReadU32(unchecked(c.V1 + 5260));
                    c.V0 = unchecked(c.V0 << (int)2);
                    c.V0 = unchecked(c.V0 + c.A0);
                    c.V0 = unchecked(c.V0 << (int)2);
                    c.A0 = unchecked(c.V1 + c.V0);
                    goto L4;
                }
                c.A0 = 0;
                L4:
                if (c.A0 != 0)
                {
                    c.V1 = 256;
                }
                else
                {
                    c.V1 = 256;
                    c.V1 = 0;
                    goto L6;
                }
                // The walk follows each 52-byte entry's halfword +0 as the next 0-based index
                // until an entry whose halfword +2 masked with 0xF80 equals 0x100. An index above
                // 32767 ends the chain with V1 = 0, and interrupts are polled on every pass.
                c.V0 = ps1.ReadU16(unchecked(c.A0 + 2));
                c.V0 = c.V0 & 3968;
                if (c.V0 == c.V1)
                {
                    c.V1 = c.A0;
                }
                else
                {
                    c.V1 = c.A0;
                    c.T0 = 32767;
                    c.A1 = 2148139008;
                    c.A1 = ps1.ReadU32(unchecked(c.A1 + 5260));
                    c.A3 = 256;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V1 = ps1.ReadU16(unchecked(c.A0));
                        c.V0 = (uint)(unchecked((int)c.T0) < unchecked((int)c.V1) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = unchecked(c.V1 << (int)1);
                        }
                        else
                        {
                            c.V0 = unchecked(c.V1 << (int)1);
                            c.V0 = unchecked(c.V0 + c.V1);
                            c.V0 = unchecked(c.V0 << (int)2);
                            c.V0 = unchecked(c.V0 + c.V1);
                            c.V0 = unchecked(c.V0 << (int)2);
                            c.V0 = unchecked(c.A1 + c.V0);
                            goto L5;
                        }
                        c.V0 = 0;
                        L5:
                        c.A0 = c.V0;
                        if (c.A0 == 0)
                        {
                            c.V1 = c.A0;
                            break;
                        }
                        c.V1 = c.A0;
                        c.V0 = ps1.ReadU16(unchecked(c.A0 + 2));
                        c.V0 = c.V0 & 3968;
                    } while (c.V0 != c.A3);
                }
                // With no matching entry, the top two bits of +106 pick an axis and a limit from
                // the 32-byte entry. For 0x4000 and 0xC000, +64 is tested against halfword +4 as
                // an upper and a lower bound; for 0 and 0x8000, +72 is tested against halfword +8
                // the same way. A value beyond its bound goes to L14, where A2 = 0 skips to L16;
                // otherwise func_80043D14 runs at L15.
                L6:
                if (c.V1 == 0)
                {
                    c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 106));
                    c.V1 = c.V0 & 49152;
                    c.V0 = 16384;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)((int)c.V1 < 16385 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V1 < 16385 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            if (c.V1 != 0)
                            {
                                goto L9;
                            }
                        }
                        else
                        {
                            c.V0 = 32768;
                            if (c.V1 != c.V0)
                            {
                                goto L9;
                            }
                            goto L8;
                        }
                        c.V1 = 2148139008;
                        c.V1 = ps1.ReadU32(unchecked(c.V1 + 3500));
                        c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 100));
                        c.V1 = ps1.ReadU32(unchecked(c.V1 + 64));
                        c.V0 = unchecked(c.V0 << (int)5);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.V0 + 8));
                        c.V1 = ps1.ReadU32(unchecked(c.S1 + 72));
                        c.V0 = unchecked(c.V0 << (int)16);
                        goto L7;
                    }
                    c.V1 = 2148139008;
                    c.V1 = ps1.ReadU32(unchecked(c.V1 + 3500));
                    c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 100));
                    c.V1 = ps1.ReadU32(unchecked(c.V1 + 64));
                    c.V0 = unchecked(c.V0 << (int)5);
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.V0 + 4));
                    c.V1 = ps1.ReadU32(unchecked(c.S1 + 64));
                    c.V0 = unchecked(c.V0 << (int)16);
                    L7:
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        goto L14;
                    }
                    goto L15;
                    L8:
                    c.V1 = 2148139008;
                    c.V1 = ps1.ReadU32(unchecked(c.V1 + 3500));
                    c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 100));
                    c.V1 = ps1.ReadU32(unchecked(c.V1 + 64));
                    c.V0 = unchecked(c.V0 << (int)5);
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.V0 + 8));
                    c.V1 = ps1.ReadU32(unchecked(c.S1 + 72));
                    c.V0 = unchecked(c.V0 << (int)16);
                    goto L10;
                    L9:
                    c.V1 = 2148139008;
                    c.V1 = ps1.ReadU32(unchecked(c.V1 + 3500));
                    c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 100));
                    c.V1 = ps1.ReadU32(unchecked(c.V1 + 64));
                    c.V0 = unchecked(c.V0 << (int)5);
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.V0 + 4));
                    c.V1 = ps1.ReadU32(unchecked(c.S1 + 64));
                    c.V0 = unchecked(c.V0 << (int)16);
                    L10:
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 != 0)
                    {
                        goto L14;
                    }
                    goto L15;
                }
                // With a matching entry, the same quadrants use that entry's edges offset by 36.
                // A2 becomes 1 when, for 0x4000, +64 ≤ (h12 − 36) << 16; for 0, +72 ≤ (h8 − 36) <<
                // 16; for 0x8000, +72 ≥ (h24 + 36) << 16; and for 0xC000, +64 ≥ (h4 + 36) << 16.
                // For example, h8 = 100 and +72 = 70.0 gives a limit of 64.0, so A2 stays 0.
                c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 106));
                c.A0 = c.V0 & 49152;
                c.V0 = 16384;
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)c.A0 < 16385 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A0 < 16385 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        if (c.A0 != 0)
                        {
                            goto L12;
                        }
                    }
                    else
                    {
                        c.V0 = 32768;
                        if (c.A0 != c.V0)
                        {
                            goto L12;
                        }
                        goto L11;
                    }
                    c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.V1 + 8));
                    c.V1 = ps1.ReadU32(unchecked(c.S1 + 72));
                    c.V0 = unchecked(c.V0 - 36);
                    c.V0 = unchecked(c.V0 << (int)16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        goto L14;
                    }
                    c.A2 = 1;
                    goto L14;
                }
                c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.V1 + 12));
                c.V1 = ps1.ReadU32(unchecked(c.S1 + 64));
                c.V0 = unchecked(c.V0 - 36);
                c.V0 = unchecked(c.V0 << (int)16);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    goto L14;
                }
                c.A2 = 1;
                goto L14;
                L11:
                c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.V1 + 24));
                c.V1 = ps1.ReadU32(unchecked(c.S1 + 72));
                c.V0 = unchecked(c.V0 + 36);
                goto L13;
                L12:
                c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.V1 + 4));
                c.V1 = ps1.ReadU32(unchecked(c.S1 + 64));
                c.V0 = unchecked(c.V0 + 36);
                L13:
                c.V0 = unchecked(c.V0 << (int)16);
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 == 0)
                {
                    c.A2 = 1;
                }
            }
        }
        // A2 = 1 leads to choosing a new slot, unless +132 is nonzero, in which case func_80043D14
        // runs directly.
        L14:
        if (c.A2 == 0)
        {
            goto L16;
        }
        c.V0 = ps1.ReadU32(unchecked(c.S1 + 132));
        if (c.V0 != 0)
        {
            c.S2 = 0;
        }
        else
        {
            c.S2 = 0;
            // There are up to four tries, with S2 running from 1 to 4. In each try, the low two
            // bits of func_80084DF8's result pick one of the four slots of the 32-byte entry, and
            // a slot whose byte +18 is 255 is skipped. Otherwise func_800442F8 gets the index in
            // S7 and the bytes +18 and +14, and a nonzero result ends the search; four misses fall
            // through to func_80043D14. S4 is reused here as the 255 constant, and the mode bits
            // are not read from it again.
            c.S4 = 255;
            c.S2 = unchecked(c.S2 + 1);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
                if (c.V0 == 0)
                {
                    goto L15;
                }
                c.RA = 2147759280;
                func_80084DF8(c, m);
                c.V1 = 2148139008;
                c.V1 = ps1.ReadU32(unchecked(c.V1 + 3500));
                c.A0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 100));
                c.V1 = ps1.ReadU32(unchecked(c.V1 + 64));
                c.S0 = c.V0 & 3;
                c.A0 = unchecked(c.A0 << (int)5);
                c.A0 = unchecked(c.A0 + c.V1);
                c.A0 = unchecked(c.A0 + c.S0);
                c.A2 = ps1.ReadU8(unchecked(c.A0 + 18));
                if (c.A2 == c.S4)
                {
                    c.S2 = unchecked(c.S2 + 1);
                }
                else
                {
                    c.S2 = unchecked(c.S2 + 1);
                    c.S2 = unchecked(c.S2 - 1);
                    c.A1 = ps1.ReadU8(unchecked(c.A0 + 14));
                    c.A0 = c.S7;
                    c.RA = 2147759344;
                    func_800442F8(c, m);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    c.S2 = unchecked(c.S2 + 1);
                }
            }
            // On success, func_80042A08 gets the record, its signed +100, and the chosen slot
            // number in A2.
            c.S2 = unchecked(c.S2 + 1);
            c.A1 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 100));
            c.A0 = c.S1;
            c.A2 = c.S0;
            c.RA = 2147759368;
            func_80042A08(c, m);
            goto L16;
        }
        L15:
        c.A0 = c.S1;
        c.RA = 2147759384;
        func_80043D14(c, m);
        // The word at +116 goes to func_80014338 and is then zeroed on both branches. With S5
        // clear, the method returns early at L31, first zeroing +136 if the signed +102 differs
        // from the global at +6156.
        L16:
        c.A0 = ps1.ReadU32(unchecked(c.S1 + 116));
        c.RA = 2147759396;
        func_80014338(c, m);
        if (c.S5 != 0)
        {
            ps1.WriteU32(unchecked(c.S1 + 116), 0);
        }
        else
        {
            ps1.WriteU32(unchecked(c.S1 + 116), 0);
            c.V1 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 102));
            c.V0 = 2148139008;
            c.V0 = ps1.ReadU32(unchecked(c.V0 + 6156));
            if (c.V1 == c.V0)
            {
                goto L31;
            }
            ps1.WriteU32(unchecked(c.S1 + 136), 0);
            goto L31;
        }
        // +170 takes S6 when it is under 3000 and 32767 otherwise. If FP shows the position
        // changed, func_8002C888 is given +102 and +64/+72 rounded, and its result minus 7 becomes
        // the 16.16 value at +68: a result of 10 stores 0x30000.
        c.V0 = (uint)((int)c.S6 < 3000 ? 1 : 0);
        if (c.V0 != 0)
        {
            if (c.FP == 0)
            {
                ps1.WriteU16(unchecked(c.S1 + 170), (ushort)c.S6);
            }
            else
            {
                ps1.WriteU16(unchecked(c.S1 + 170), (ushort)c.S6);
                c.A1 = ps1.ReadU32(unchecked(c.S1 + 64));
                c.A0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 102));
                c.A2 = ps1.ReadU32(unchecked(c.S1 + 72));
                c.V0 = 32768;
                c.A1 = unchecked(c.A1 + c.V0);
                c.A1 = unchecked((uint)((int)c.A1 >> (int)16));
                c.A2 = unchecked(c.A2 + c.V0);
                c.A2 = unchecked((uint)((int)c.A2 >> (int)16));
                c.RA = 2147759492;
                func_8002C888(c, m);
                c.V0 = c.V0 - 7;
                c.V0 = unchecked(c.V0 << (int)16);
                ps1.WriteU32(unchecked(c.S1 + 68), c.V0);
            }
        }
        else
        {
            c.V0 = 32767;
            ps1.WriteU16(unchecked(c.S1 + 170), (ushort)c.V0);
        }
        // A0 keeps the func_80013B64 distance between the record and the point in the globals at
        // −1932 and −1924. When +132 is nonzero, the rest is skipped unless the S3 entry exists
        // and its word +8 is 4 or 25.
        c.A0 = ps1.ReadU32(unchecked(c.S1 + 64));
        c.A1 = ps1.ReadU32(unchecked(c.S1 + 72));
        c.A2 = 2148270080;
        c.A2 = ps1.ReadU32(unchecked(c.A2 - 1932));
        c.A3 = 2148270080;
        c.A3 = ps1.ReadU32(unchecked(c.A3 - 1924));
        c.RA = 2147759548;
        func_80013B64(c, m);
        c.V1 = ps1.ReadU32(unchecked(c.S1 + 132));
        if (c.V1 == 0)
        {
            c.A0 = c.V0;
        }
        else
        {
            c.A0 = c.V0;
            if (c.S3 == 0)
            {
                c.V0 = 4;
                goto L29;
            }
            c.V0 = 4;
            c.V1 = ps1.ReadU32(unchecked(c.S3 + 8));
            if (c.V1 == c.V0)
            {
                c.V0 = 25;
            }
            else
            {
                c.V0 = 25;
                if (c.V1 != c.V0)
                {
                    goto L29;
                }
            }
        }
        // The low two bits of +128 pick the branch: 1 continues after this if/else, 0 goes to L17,
        // 2 to L21, and 3 straight to L29. V0 carries whether the distance is under 168.
        c.A2 = ps1.ReadU32(unchecked(c.S1 + 128));
        c.V0 = 1;
        c.V1 = c.A2 & 3;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                if (c.V1 == 0)
                {
                    c.V0 = (uint)((int)c.A0 < 168 ? 1 : 0);
                    goto L17;
                }
                c.V0 = (uint)((int)c.A0 < 168 ? 1 : 0);
                goto L29;
            }
            c.V0 = 2;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)((int)c.A0 < 168 ? 1 : 0);
                goto L21;
            }
            c.V0 = (uint)((int)c.A0 < 168 ? 1 : 0);
            goto L29;
            // Mode 0 clears +160 at L20 when the distance is 168 or more, unless the S3 entry's
            // type is 4. A type-4 entry also skips the side probes and keeps A0 = 1.
            L17:
            if (c.V0 == 0)
            {
                if (c.S3 == 0)
                {
                    c.V0 = 4;
                    goto L20;
                }
                c.V0 = 4;
                c.V1 = ps1.ReadU32(unchecked(c.S3 + 8));
                if (c.V1 != c.V0)
                {
                    goto L20;
                }
            }
            if (c.S3 == 0)
            {
                c.V0 = 4;
            }
            else
            {
                c.V0 = 4;
                c.V1 = ps1.ReadU32(unchecked(c.S3 + 8));
                if (c.V1 == c.V0)
                {
                    c.A0 = 1;
                    goto L18;
                }
                c.A0 = 1;
            }
            // Two probe points are placed 39 units from the global point at the angle in global
            // +6032, plus and minus 8192. The >> 4 turns that 16-bit angle into rsin/rcos units of
            // 4096 per turn, so each probe is an eighth of a turn off. Stack slots +16 and +24
            // hold the point across the library calls.
            c.S0 = 2148270080;
            c.S0 = unchecked(c.S0 - 1932);
            c.A0 = 2148139008;
            c.A0 = (uint)(short)ps1.ReadU16(unchecked(c.A0 + 6032));
            c.V0 = ps1.ReadU32(unchecked(c.S0));
            c.V1 = 2148270080;
            c.V1 = ps1.ReadU32(unchecked(c.V1 - 1924));
            c.A0 = unchecked(c.A0 + 8192);
            c.A0 = unchecked((uint)((int)c.A0 >> (int)4));
            ps1.WriteU32(unchecked(c.SP + 16), c.V0);
            ps1.WriteU32(unchecked(c.SP + 24), c.V1);
            c.RA = 2147759764;
            rsin(c, m);
            c.A0 = 2148139008;
            c.A0 = (uint)(short)ps1.ReadU16(unchecked(c.A0 + 6032));
            // The sine (4096 = 1.0) is scaled by −624 with shifts: −16s × 4 = −64s, plus −16s =
            // −80s, ×8 = −640s, minus −16s = −624s. Since 624 × 4096 = 39 × 65536, s = 4096 yields
            // −39.0 in 16.16.
            c.V0 = unchecked(c.V0 << (int)4);
            c.V0 = unchecked(0 - c.V0);
            c.V1 = unchecked(c.V0 << (int)2);
            c.A1 = ps1.ReadU32(unchecked(c.SP + 16));
            c.V1 = unchecked(c.V1 + c.V0);
            c.V1 = unchecked(c.V1 << (int)3);
            c.V1 = unchecked(c.V1 - c.V0);
            c.A0 = unchecked(c.A0 + 8192);
            c.A0 = unchecked((uint)((int)c.A0 >> (int)4));
            c.A1 = unchecked(c.A1 + c.V1);
            ps1.WriteU32(unchecked(c.SP + 16), c.A1);
            c.RA = 2147759820;
            rcos(c, m);
            c.A2 = ps1.ReadU32(unchecked(c.SP + 16));
            c.V0 = unchecked(c.V0 << (int)4);
            c.V0 = unchecked(0 - c.V0);
            c.V1 = unchecked(c.V0 << (int)2);
            c.A3 = ps1.ReadU32(unchecked(c.SP + 24));
            c.V1 = unchecked(c.V1 + c.V0);
            c.V1 = unchecked(c.V1 << (int)3);
            c.V1 = unchecked(c.V1 - c.V0);
            c.A3 = unchecked(c.A3 + c.V1);
            ps1.WriteU32(unchecked(c.SP + 24), c.A3);
            c.A0 = ps1.ReadU32(unchecked(c.S1 + 64));
            c.A1 = ps1.ReadU32(unchecked(c.S1 + 72));
            c.RA = 2147759876;
            func_80013B64(c, m);
            c.A0 = 2148139008;
            c.A0 = (uint)(short)ps1.ReadU16(unchecked(c.A0 + 6032));
            c.V1 = ps1.ReadU32(unchecked(c.S0));
            c.A1 = 2148270080;
            c.A1 = ps1.ReadU32(unchecked(c.A1 - 1924));
            c.S0 = c.V0;
            c.A0 = unchecked(c.A0 - 8192);
            c.A0 = unchecked((uint)((int)c.A0 >> (int)4));
            ps1.WriteU32(unchecked(c.SP + 16), c.V1);
            ps1.WriteU32(unchecked(c.SP + 24), c.A1);
            c.RA = 2147759920;
            rsin(c, m);
            c.A0 = 2148139008;
            c.A0 = (uint)(short)ps1.ReadU16(unchecked(c.A0 + 6032));
            c.V0 = unchecked(c.V0 << (int)4);
            c.V0 = unchecked(0 - c.V0);
            c.V1 = unchecked(c.V0 << (int)2);
            c.A1 = ps1.ReadU32(unchecked(c.SP + 16));
            c.V1 = unchecked(c.V1 + c.V0);
            c.V1 = unchecked(c.V1 << (int)3);
            c.V1 = unchecked(c.V1 - c.V0);
            c.A0 = unchecked(c.A0 - 8192);
            c.A0 = unchecked((uint)((int)c.A0 >> (int)4));
            c.A1 = unchecked(c.A1 + c.V1);
            ps1.WriteU32(unchecked(c.SP + 16), c.A1);
            c.RA = 2147759976;
            rcos(c, m);
            c.A2 = ps1.ReadU32(unchecked(c.SP + 16));
            c.V0 = unchecked(c.V0 << (int)4);
            c.V0 = unchecked(0 - c.V0);
            c.V1 = unchecked(c.V0 << (int)2);
            c.A3 = ps1.ReadU32(unchecked(c.SP + 24));
            c.V1 = unchecked(c.V1 + c.V0);
            c.V1 = unchecked(c.V1 << (int)3);
            c.V1 = unchecked(c.V1 - c.V0);
            c.A3 = unchecked(c.A3 + c.V1);
            ps1.WriteU32(unchecked(c.SP + 24), c.A3);
            c.A0 = ps1.ReadU32(unchecked(c.S1 + 64));
            c.A1 = ps1.ReadU32(unchecked(c.S1 + 72));
            // If func_80013B64 gives under 36 for either probe, A0 becomes 1 and the current +106
            // is copied into +108; otherwise A0 is 0.
            c.S0 = (uint)((int)c.S0 < 36 ? 1 : 0);
            c.RA = 2147760032;
            func_80013B64(c, m);
            if (c.S0 != 0)
            {
                c.V0 = (uint)((int)c.V0 < 36 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 < 36 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = 0;
                    goto L18;
                }
                c.A0 = 0;
            }
            c.V0 = ps1.ReadU16(unchecked(c.S1 + 106));
            c.A0 = 1;
            ps1.WriteU16(unchecked(c.S1 + 108), (ushort)c.V0);
            // The byte at global +5072 forces A0 to 0 for the values 2, 5, 11 and 12. As an
            // unsigned value, (value − 11) is below 2 only for 11 and 12.
            L18:
            c.A1 = 2148139008;
            c.A1 = ps1.ReadU8(unchecked(c.A1 + 5072));
            c.V0 = 2;
            c.V1 = c.A1 & 255;
            if (c.V1 == c.V0)
            {
                c.V0 = 5;
            }
            else
            {
                c.V0 = 5;
                if (c.V1 == c.V0)
                {
                    c.V0 = unchecked(c.A1 - 11);
                }
                else
                {
                    c.V0 = unchecked(c.A1 - 11);
                    c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        goto L19;
                    }
                }
            }
            c.A0 = 0;
            // +160 counts down while A0 is 1. At 0 or below, func_80042078 runs on the record and
            // the counter reloads to 8, so it fires on every ninth consecutive call. When A0 is 0
            // the counter is cleared, so the next qualifying call fires at once.
            L19:
            if (c.A0 != 0)
            {
                c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 160));
                if ((int)c.V0 > 0)
                {
                    c.V1 = c.V0;
                }
                else
                {
                    c.V1 = c.V0;
                    c.A0 = c.S1;
                    c.RA = 2147760140;
                    func_80042078(c, m);
                    c.V0 = 8;
                    ps1.WriteU16(unchecked(c.S1 + 160), (ushort)c.V0);
                    goto L29;
                }
                c.V0 = unchecked(c.V1 - 1);
                ps1.WriteU16(unchecked(c.S1 + 160), (ushort)c.V0);
                goto L29;
            }
            L20:
            ps1.WriteU16(unchecked(c.S1 + 160), (ushort)0);
            goto L29;
        }
        // Mode 1 acts only when bit 0 of word +8 in the block at +124 is set. func_80041E94 then
        // gets an entry of the table at 2148204544 + 3100, at offset ((8a + a) × 8 − a) × 8 =
        // 568a, where a is +128 with its low bits cleared, and A2 = a | 3. For +128 = 9 the offset
        // is 8 × 568 = 4544.
        c.V0 = ps1.ReadU32(unchecked(c.S1 + 124));
        c.V0 = ps1.ReadU32(unchecked(c.V0 + 8));
        c.V0 = c.V0 & 1;
        if (c.V0 == 0)
        {
            c.A0 = c.S1;
            goto L29;
        }
        c.A0 = c.S1;
        c.A2 = c.A2 & 65532;
        c.A1 = unchecked(c.A2 << (int)3);
        c.A1 = unchecked(c.A1 + c.A2);
        c.A1 = unchecked(c.A1 << (int)3);
        c.A1 = unchecked(c.A1 - c.A2);
        c.A1 = unchecked(c.A1 << (int)3);
        c.V0 = 2148204544;
        c.V0 = unchecked(c.V0 + 3100);
        c.A1 = unchecked(c.A1 + c.V0);
        c.A2 = c.A2 | 3;
        c.RA = 2147760244;
        func_80041E94(c, m);
        goto L29;
        // In mode 2, a distance of 168 or more calls func_80041E94 with the entry from the table
        // at +1396 and A2 carrying mode bits 0. It then restores +106 from +108 and clears +160.
        L21:
        if (c.V0 != 0)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            c.A2 = c.A2 & 65532;
            c.A1 = unchecked(c.A2 << (int)3);
            c.A1 = unchecked(c.A1 + c.A2);
            c.A1 = unchecked(c.A1 << (int)3);
            c.A1 = unchecked(c.A1 - c.A2);
            c.A1 = unchecked(c.A1 << (int)3);
            c.V0 = 2148204544;
            c.V0 = unchecked(c.V0 + 1396);
            c.A1 = unchecked(c.A1 + c.V0);
            c.RA = 2147760300;
            func_80041E94(c, m);
            c.V0 = ps1.ReadU16(unchecked(c.S1 + 108));
            ps1.WriteU16(unchecked(c.S1 + 160), (ushort)0);
            ps1.WriteU16(unchecked(c.S1 + 106), (ushort)c.V0);
            goto L29;
        }
        // Below 168 with bit 0 set, the same table call is made. Unless the S3 entry is of type 4
        // or 25, +106 is restored from +108 and its top four bits index a 16-word table at
        // 2147549184 + 528, whose value picks one of four cases. Any other value goes to the
        // dispatcher, and the method returns at once, skipping L28 and the register restore.
        c.V0 = ps1.ReadU32(unchecked(c.S1 + 124));
        c.V0 = ps1.ReadU32(unchecked(c.V0 + 8));
        c.V0 = c.V0 & 1;
        if (c.V0 == 0)
        {
            c.A2 = c.A2 & 65532;
        }
        else
        {
            c.A2 = c.A2 & 65532;
            c.A1 = unchecked(c.A2 << (int)3);
            c.A1 = unchecked(c.A1 + c.A2);
            c.A1 = unchecked(c.A1 << (int)3);
            c.A1 = unchecked(c.A1 - c.A2);
            c.A1 = unchecked(c.A1 << (int)3);
            c.V0 = 2148204544;
            c.V0 = unchecked(c.V0 + 1396);
            c.A1 = unchecked(c.A1 + c.V0);
            c.RA = 2147760380;
            func_80041E94(c, m);
            if (c.S3 == 0)
            {
                c.V0 = 4;
            }
            else
            {
                c.V0 = 4;
                c.V1 = ps1.ReadU32(unchecked(c.S3 + 8));
                if (c.V1 == c.V0)
                {
                    c.V0 = 25;
                    goto L29;
                }
                c.V0 = 25;
                if (c.V1 == c.V0)
                {
                    goto L29;
                }
            }
            c.V0 = ps1.ReadU16(unchecked(c.S1 + 108));
            c.V1 = c.V0 >> 12;
            ps1.WriteU16(unchecked(c.S1 + 106), (ushort)c.V0);
            c.V0 = (uint)(c.V1 < 16 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = unchecked(c.V1 << (int)2);
            }
            else
            {
                c.V0 = unchecked(c.V1 << (int)2);
                c.At = 2147549184;
                c.At = unchecked(c.At + c.V0);
                c.V0 = ps1.ReadU32(unchecked(c.At + 528));
                uint jumpTarget = c.V0;
                if (jumpTarget <= 2147760504)
                {
                    if (jumpTarget == 2147760464) { goto L22; }
                    if (jumpTarget == 2147760504) { goto L23; }
                }
                else
                {
                    if (jumpTarget == 2147760548) { goto L24; }
                    if (jumpTarget == 2147760592) { goto L25; }
                }
                Dispatcher.Call(c, m, c.V0);
                return;
                // Each case sets byte +36 to 0, 1, 2 or 3 and +106 to the matching multiple of
                // 0x4000, clears +80, and stores that multiple at +44 of the block at +124. It
                // puts the word at +164 into one step word, negated for the first two cases, and
                // zeroes the other step word.
                L22:
                c.V0 = ps1.ReadU32(unchecked(c.S1 + 164));
                c.V1 = ps1.ReadU32(unchecked(c.S1 + 124));
                ps1.WriteU32(unchecked(c.S1 + 76), 0);
                ps1.WriteU32(unchecked(c.S1 + 80), 0);
                ps1.WriteU8(unchecked(c.S1 + 36), (byte)0);
                ps1.WriteU16(unchecked(c.S1 + 106), (ushort)0);
                c.V0 = unchecked(0 - c.V0);
                ps1.WriteU32(unchecked(c.S1 + 84), c.V0);
                ps1.WriteU32(unchecked(c.V1 + 44), 0);
                goto L28;
                L23:
                c.V1 = ps1.ReadU32(unchecked(c.S1 + 164));
                c.A0 = ps1.ReadU32(unchecked(c.S1 + 124));
                c.V0 = 1;
                ps1.WriteU8(unchecked(c.S1 + 36), (byte)c.V0);
                c.V0 = 16384;
                ps1.WriteU16(unchecked(c.S1 + 106), (ushort)c.V0);
                c.V0 = 16384;
                ps1.WriteU32(unchecked(c.S1 + 80), 0);
                ps1.WriteU32(unchecked(c.S1 + 84), 0);
                c.V1 = unchecked(0 - c.V1);
                goto L26;
                L24:
                c.V1 = ps1.ReadU32(unchecked(c.S1 + 164));
                c.A0 = ps1.ReadU32(unchecked(c.S1 + 124));
                c.V0 = 2;
                ps1.WriteU8(unchecked(c.S1 + 36), (byte)c.V0);
                c.V0 = 4294934528;
                ps1.WriteU16(unchecked(c.S1 + 106), (ushort)c.V0);
                c.V0 = 32768;
                ps1.WriteU32(unchecked(c.S1 + 76), 0);
                ps1.WriteU32(unchecked(c.S1 + 80), 0);
                ps1.WriteU32(unchecked(c.S1 + 84), c.V1);
                goto L27;
                L25:
                c.V1 = ps1.ReadU32(unchecked(c.S1 + 164));
                c.A0 = ps1.ReadU32(unchecked(c.S1 + 124));
                c.V0 = 3;
                ps1.WriteU8(unchecked(c.S1 + 36), (byte)c.V0);
                c.V0 = 4294950912;
                ps1.WriteU16(unchecked(c.S1 + 106), (ushort)c.V0);
                c.V0 = 49152;
                ps1.WriteU32(unchecked(c.S1 + 80), 0);
                ps1.WriteU32(unchecked(c.S1 + 84), 0);
                L26:
                ps1.WriteU32(unchecked(c.S1 + 76), c.V1);
                L27:
                ps1.WriteU32(unchecked(c.A0 + 44), c.V0);
            }
            // All four cases end by calling func_80042BE4 on the record.
            L28:
            c.A0 = c.S1;
            c.RA = 2147760644;
            func_80042BE4(c, m);
            goto L29;
        }
        // Below 168 with bit 0 clear, and unless the S3 entry is type 4, +106 is recomputed from
        // func_80025CE4. Only the low three bits of the result survive the << 13 into the 16-bit
        // store, so 3 gives 0x6000 and 9 gives 0x2000.
        if (c.S3 == 0)
        {
            c.V0 = 4;
        }
        else
        {
            c.V0 = 4;
            c.V1 = ps1.ReadU32(unchecked(c.S3 + 8));
            if (c.V1 == c.V0)
            {
                goto L29;
            }
        }
        c.S0 = 2148270080;
        c.S0 = unchecked(c.S0 - 1932);
        c.A0 = ps1.ReadU32(unchecked(c.S0));
        c.A1 = 2148270080;
        c.A1 = ps1.ReadU32(unchecked(c.A1 - 1924));
        c.A2 = ps1.ReadU32(unchecked(c.S1 + 64));
        c.A3 = ps1.ReadU32(unchecked(c.S1 + 72));
        c.RA = 2147760712;
        func_80025CE4(c, m);
        c.V0 = c.V0 & 65535;
        c.V0 = unchecked(c.V0 << (int)13);
        ps1.WriteU16(unchecked(c.S1 + 106), (ushort)c.V0);
        c.A0 = ps1.ReadU32(unchecked(c.S0));
        c.A1 = 2148270080;
        c.A1 = ps1.ReadU32(unchecked(c.A1 - 1924));
        c.A2 = ps1.ReadU32(unchecked(c.S1 + 64));
        c.A3 = ps1.ReadU32(unchecked(c.S1 + 72));
        c.RA = 2147760752;
        func_80013B64(c, m);
        // Each step becomes twice the signed offset to the global point divided by the distance:
        // an offset of 655360 at distance 5 gives 131072, stored as 262144. A0 is positive on this
        // path, so neither the zero-divisor trap nor the overflow trap beside each division can
        // fire.
        c.A0 = c.V0;
        if ((int)c.A0 > 0)
        {
            c.V0 = ps1.ReadU32(unchecked(c.S0));
            c.V1 = ps1.ReadU32(unchecked(c.S1 + 64));
            c.V0 = unchecked(c.V0 - c.V1);
            if (c.A0 != 0)
            {
                if (c.V0 == 2147483648 && c.A0 == 4294967295)
                {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            if (c.A0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295;
            if (c.A0 != c.At)
            {
                c.At = 2147483648;
            }
            else
            {
                c.At = 2147483648;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.V1 = ps1.ReadU32(unchecked(c.S1 + 72));
            c.V0 = unchecked(c.V0 << (int)1);
            ps1.WriteU32(unchecked(c.S1 + 76), c.V0);
            c.V0 = 2148270080;
            c.V0 = ps1.ReadU32(unchecked(c.V0 - 1924));
            c.V0 = unchecked(c.V0 - c.V1);
            if (c.A0 != 0)
            {
                if (c.V0 == 2147483648 && c.A0 == 4294967295)
                {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            if (c.A0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295;
            if (c.A0 != c.At)
            {
                c.At = 2147483648;
            }
            else
            {
                c.At = 2147483648;
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V0 = c.LO;
            c.A1 = unchecked(c.V0 << (int)1);
            // Closer than 24, and when +68 minus 72.0 (adding 0xFFB80000) is below the global at
            // −1928, both step words end at 0. Before that, if either step was nonzero and
            // func_8004582C accepts, each step times func_80058AA0's result, divided by 120, is
            // added to the global at −1920 or −1912.
            c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
            if (c.V0 == 0)
            {
                ps1.WriteU32(unchecked(c.S1 + 84), c.A1);
            }
            else
            {
                ps1.WriteU32(unchecked(c.S1 + 84), c.A1);
                c.V0 = ps1.ReadU32(unchecked(c.S1 + 68));
                c.A0 = 2148270080;
                c.A0 = ps1.ReadU32(unchecked(c.A0 - 1928));
                c.V1 = 4290248704;
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = ps1.ReadU32(unchecked(c.S1 + 76));
                    if (c.V0 != 0 || c.A1 != 0)
                    {
                        c.A0 = 2148139008;
                        c.A0 = (uint)(short)ps1.ReadU16(unchecked(c.A0 + 6032));
                        c.V0 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 106));
                        c.A0 = unchecked(c.A0 - c.V0);
                        // The argument is bit 15 of (global +6032 − signed +106).
                        c.A0 = unchecked((uint)((int)c.A0 >> (int)15));
                        c.A0 = c.A0 & 1;
                        c.RA = 2147761004;
                        func_8004582C(c, m);
                        if (c.V0 == 0)
                        {
                            c.A0 = 393216;
                        }
                        else
                        {
                            c.A0 = 393216;
                            c.A0 = c.A0 | 43690;
                            c.RA = 2147761020;
                            func_800474E8(c, m);
                            c.A0 = 3;
                            c.A1 = 0;
                            c.A2 = 0;
                            c.A3 = 0;
                            c.RA = 2147761040;
                            func_8007D018(c, m);
                            c.V0 = ps1.ReadU32(unchecked(c.S1 + 124));
                            c.A0 = ps1.ReadU16(unchecked(c.V0 + 62));
                            c.A1 = ps1.ReadU16(unchecked(c.V0 + 64));
                            c.RA = 2147761064;
                            func_80058AA0(c, m);
                            c.V1 = ps1.ReadU32(unchecked(c.S1 + 76));
                            c.V0 = c.V0 & 65535;
                            long product = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V1 = c.LO;
                            c.A2 = 2290614272;
                            c.A2 = c.A2 | 34953;
                            long product2 = (long)(int)c.V1 * (long)(int)c.A2;
                            c.LO = (uint)product2;
                            c.HI = (uint)(product2 >> 32);
                            c.A1 = 2148270080;
                            c.A1 = ps1.ReadU32(unchecked(c.A1 - 1920));
                            // Taking the high word of the product with 0x88888889, adding the
                            // dividend, shifting right by 6 and subtracting the sign bit divides
                            // by 120 toward zero. For 1200, the high word is −560, −560 + 1200 =
                            // 640, and 640 >> 6 = 10.
                            c.T1 = c.HI;
                            c.A0 = unchecked(c.T1 + c.V1);
                            c.A0 = unchecked((uint)((int)c.A0 >> (int)6));
                            c.V1 = unchecked((uint)((int)c.V1 >> (int)31));
                            c.A0 = unchecked(c.A0 - c.V1);
                            c.A1 = unchecked(c.A1 + c.A0);
                            c.At = 2148270080;
                            ps1.WriteU32(unchecked(c.At - 1920), c.A1);
                            c.V1 = ps1.ReadU32(unchecked(c.S1 + 84));
                            long product3 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)product3;
                            c.HI = (uint)(product3 >> 32);
                            c.V1 = c.LO;
                            long product4 = (long)(int)c.V1 * (long)(int)c.A2;
                            c.LO = (uint)product4;
                            c.HI = (uint)(product4 >> 32);
                            c.A0 = 2148270080;
                            c.A0 = ps1.ReadU32(unchecked(c.A0 - 1912));
                            c.T1 = c.HI;
                            c.V0 = unchecked(c.T1 + c.V1);
                            c.V0 = unchecked((uint)((int)c.V0 >> (int)6));
                            c.V1 = unchecked((uint)((int)c.V1 >> (int)31));
                            c.V0 = unchecked(c.V0 - c.V1);
                            c.A0 = unchecked(c.A0 + c.V0);
                            c.At = 2148270080;
                            ps1.WriteU32(unchecked(c.At - 1912), c.A0);
                        }
                    }
                    ps1.WriteU32(unchecked(c.S1 + 76), 0);
                    ps1.WriteU32(unchecked(c.S1 + 84), 0);
                }
            }
        }
        // func_80058580 gets the record, its block at +124, and the signed halfwords +106 and
        // +168.
        L29:
        c.A1 = ps1.ReadU32(unchecked(c.S1 + 124));
        c.A2 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 106));
        c.A3 = (uint)(short)ps1.ReadU16(unchecked(c.S1 + 168));
        c.A0 = c.S1;
        c.RA = 2147761228;
        func_80058580(c, m);
        // The word at +352 + 4 × (halfword +140) inside the +124 block decides the wrap-up. When
        // that word is nonzero, func_80042240 runs. A nonzero +116 whose word +44 is zero is
        // pushed onto the list headed at global +5988, with its first word taking the old head and
        // the count at +6312 increased, before func_80041C28. A nonzero word +44 calls
        // func_80013F88 with 3 instead.
        c.V0 = ps1.ReadU32(unchecked(c.S1 + 124));
        c.V1 = ps1.ReadU16(unchecked(c.V0 + 140));
        c.V1 = unchecked(c.V1 << (int)2);
        c.V1 = unchecked(c.V1 + c.V0);
        c.V0 = ps1.ReadU32(unchecked(c.V1 + 352));
        if (c.V0 != 0)
        {
            c.A0 = c.S1;
            c.RA = 2147761276;
            func_80042240(c, m);
            c.A1 = ps1.ReadU32(unchecked(c.S1 + 116));
            if (c.A1 != 0)
            {
                c.V0 = ps1.ReadU32(unchecked(c.A1 + 44));
                if (c.V0 != 0)
                {
                    goto L30;
                }
                c.V1 = 2148139008;
                c.V1 = ps1.ReadU32(unchecked(c.V1 + 5988));
                c.V0 = 2148139008;
                c.V0 = ps1.ReadU32(unchecked(c.V0 + 6312));
                c.At = 2148139008;
                ps1.WriteU32(unchecked(c.At + 5988), c.A1);
                c.V0 = unchecked(c.V0 + 1);
                ps1.WriteU32(unchecked(c.A1), c.V1);
                c.At = 2148139008;
                ps1.WriteU32(unchecked(c.At + 6312), c.V0);
                ps1.WriteU32(unchecked(c.S1 + 116), 0);
            }
            c.A0 = c.S1;
            c.RA = 2147761360;
            func_80041C28(c, m);
            goto L31;
            L30:
            c.A0 = 3;
            c.RA = 2147761376;
            func_80013F88(c, m);
        }
        // Reloads the registers func_80042D7C saved in these slots and drops its 80-byte frame,
        // ending the work of both methods for this record.
        L31:
        c.RA = ps1.ReadU32(unchecked(c.SP + 76));
        c.FP = ps1.ReadU32(unchecked(c.SP + 72));
        c.S7 = ps1.ReadU32(unchecked(c.SP + 68));
        c.S6 = ps1.ReadU32(unchecked(c.SP + 64));
        c.S5 = ps1.ReadU32(unchecked(c.SP + 60));
        c.S4 = ps1.ReadU32(unchecked(c.SP + 56));
        c.S3 = ps1.ReadU32(unchecked(c.SP + 52));
        c.S2 = ps1.ReadU32(unchecked(c.SP + 48));
        c.S1 = ps1.ReadU32(unchecked(c.SP + 44));
        c.S0 = ps1.ReadU32(unchecked(c.SP + 40));
        c.SP = unchecked(c.SP + 80);
    }
}
