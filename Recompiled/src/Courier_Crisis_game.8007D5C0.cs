/*
 * Computes a 16-bit target value and eases a record's stored halfword toward it, or, through the
 * jump-table targets further down, updates a state word in a second record. The target starts from
 * the word at GP+0x2F4 plus LO, then is adjusted by the result of func_8003E348, by a flag bit at
 * S3+0x14, and by the case that the word at S3+0x18 selects from a table in memory. The eased
 * value goes to S3+0x24 and through S4, S5 and S6 before a 0x30-byte frame is restored. The other
 * table targets compare S4 with thresholds built from func_80084E2C results and use S2 and S5 as
 * flags to choose the state at S1+0x18. They then may call func_8007D3F8, func_8007CD88 and
 * func_8007CC44 with values worked out in stack slots, and restore a 0x50-byte frame. All state
 * passes through the CpuContext registers and PSMemory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007D5C0(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any other IMemory implementation.
        PSMemory a = (PSMemory)m;
        c.At = 0x80000000u;
        // This test happens before LO is read: V0 equal to 0x80000000, the most negative 32-bit
        // value, goes to Bios.Break.
        if (c.V0 == c.At) {
            Bios.Break(c, m);
        }
        // LO was set by a multiply or divide before entry; the base becomes the word at GP+0x2F4
        // plus that value.
        c.V1 = c.LO;
        c.V0 = a.ReadU32(c.GP + 0x2F4u);
        c.S1 = c.V0 + c.V1;
        c.S0 = c.S1;
        c.RA = 0x8007D5E8u;
        func_8003E348(c, m);
        c.V1 = c.V0;
        // A result of 0 gives S1+400, a result of 3 gives S1−400, and any other result keeps S1.
        // Example: S1=2000 and a result of 3 gives 1600.
        c.V0 = (uint)(c.V1 < 0x3u ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = 0x3u;
        } else {
            c.V0 = 0x3u;
            if (c.V1 != c.V0) {
                goto L_8007D628;
            }
            goto L_8007D624;
        }
        if (c.V1 != 0) {
            goto L_8007D628;
        }
        c.S0 = c.S1 + 0x190u;
        goto L_8007D628;
    L_8007D624:
        c.S0 = c.S1 - 0x190u;
    L_8007D628:
        c.V0 = a.ReadU8(c.S3 + 0x14u);
        c.V0 = c.V0 & 0x1u;
        if (c.V0 != 0) {
            c.S0 = c.S0 + 0x96u;
        }
        c.V1 = a.ReadU32(c.S3 + 0x18u);
        // The compare is unsigned, so indices of 6 and above, including negative words, skip the
        // table and ease toward S0 with S2 as it stands.
        c.V0 = (uint)(c.V1 < 0x6u ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = c.V1 << 2;
        } else {
            c.V0 = c.V1 << 2;
            c.At = 0x80010000u;
            c.At = c.At + c.V0;
            // The table entry is read from 0x8001079C plus four times the index; index 2 reads
            // 0x800107A4.
            c.V0 = a.ReadU32(c.At + 0x79Cu);
            switch (c.V0) {
                case 0x8007D660: goto L_8007D660;
                case 0x8007D668: goto L_8007D668;
                case 0x8007D670: goto L_8007D670;
                case 0x8007D6C4: goto L_8007D6C4;
                case 0x8007DE1C: goto L_8007DE1C;
                case 0x8007DE2C: goto L_8007DE2C;
                case 0x8007DEC4: goto L_8007DEC4;
                case 0x8007DF10: goto L_8007DF10;
                case 0x8007DF4C: goto L_8007DF4C;
                case 0x8007DFE4: goto L_8007DFE4;
            }
            // An entry that matches none of the labels is handed to Dispatcher.Call, and the
            // method returns without doing the writes below.
            Dispatcher.Call(c, m, c.V0);
            return;
        L_8007D660:
            c.S0 = c.S0 - 0x384u;
            goto L_8007D6C4;
        L_8007D668:
            c.S2 = 0;
            goto L_8007D6C4;
        L_8007D670:
            c.A0 = 0x1B4E0000u;
            c.A0 = c.A0 | 0x81B5u;
            // The low 16 bits of S2 are sign-extended, and the shifts and adds build 3x, 24x, 25x
            // and then 100x.
            c.V0 = c.S2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            {
                // Taking the high word times 0x1B4E81B5, shifting it right by 3 and subtracting
                // the sign bit divides by 75, rounding toward zero. S2=90 gives 9000/75=120, and
                // S2=−30 gives −40.
                long _mulResult = (long)(int)c.V1 * (long)(int)c.A0;
                c.LO = (uint)_mulResult;
                c.HI = (uint)(_mulResult >> 32);
            }
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 3);
            c.V0 = c.V0 - c.V1;
            c.S2 = c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Only the upper bound is clamped, to 255, and negative results pass through. Both
            // arms add 1500 to the target.
            c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
            if (c.V0 != 0) {
                c.S0 = c.S0 + 0x5DCu;
            } else {
                c.S0 = c.S0 + 0x5DCu;
                c.S2 = 0xFFu;
            }
        }
    L_8007D6C4:
        c.A2 = a.ReadU16(c.S3 + 0x24u);
        if (c.A2 != 0) {
            c.A3 = c.A2 & 0xFFFFu;
        } else {
            c.A3 = c.A2 & 0xFFFFu;
            c.A2 = c.S0 - 0x384u;
            c.A3 = c.A2 & 0xFFFFu;
        }
        c.A1 = c.S0 & 0xFFFFu;
        // Equal 16-bit values leave S0 as the target and skip the step.
        if (c.A3 == c.A1) {
            c.V0 = c.A1 - c.A3;
        } else {
            c.V0 = c.A1 - c.A3;
            if ((int)c.V0 >= 0) {
                c.A0 = c.V0;
            } else {
                c.A0 = c.V0;
                c.A0 = 0u - c.V0;
            }
            // A gap of 10 or less is covered in one step; larger gaps move one tenth of the way.
            c.V0 = (uint)((int)c.A0 < 0xB ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)(c.A3 < c.A1 ? 1 : 0);
            } else {
                c.V0 = (uint)(c.A3 < c.A1 ? 1 : 0);
                c.V0 = 0x66660000u;
                c.V0 = c.V0 | 0x6667u;
                {
                    // Multiplying by 0x66666667, shifting the high word right by 2 and subtracting
                    // the sign bit divides by 10. Stored 1000 and target 1500 give a step of 50,
                    // so 1050, and the next call gives 1095.
                    long _mulResult = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)_mulResult;
                    c.HI = (uint)(_mulResult >> 32);
                }
                c.V0 = (uint)((int)c.A0 >> 31);
                c.T0 = c.HI;
                c.V1 = (uint)((int)c.T0 >> 2);
                c.A0 = c.V1 - c.V0;
                c.V0 = (uint)(c.A3 < c.A1 ? 1 : 0);
            }
            // The direction comes from an unsigned compare of the two 16-bit values.
            if (c.V0 != 0) {
                c.S0 = c.A2 + c.A0;
            } else {
                c.S0 = c.A2 + c.A0;
                c.S0 = c.A2 - c.A0;
            }
        }
        // Writing the result back lets the next call resume easing from it.
        a.WriteU16(c.S3 + 0x24u, (ushort)(c.S0));
        a.WriteU16(c.S4 + 0x0u, (ushort)(c.S0));
        a.WriteU16(c.S5 + 0x0u, (ushort)(c.S2));
        a.WriteU16(c.S6 + 0x0u, 0);
        // Saved registers come back from a 0x30-byte frame.
        c.RA = a.ReadU32(c.SP + 0x2Cu);
        c.S6 = a.ReadU32(c.SP + 0x28u);
        c.S5 = a.ReadU32(c.SP + 0x24u);
        c.S4 = a.ReadU32(c.SP + 0x20u);
        c.S3 = a.ReadU32(c.SP + 0x1Cu);
        c.S2 = a.ReadU32(c.SP + 0x18u);
        c.S1 = a.ReadU32(c.SP + 0x14u);
        c.S0 = a.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x30;
        return;
    // State 1 is written only when S5 is zero.
    L_8007DE1C:
        if (c.S5 != 0) {
            c.V0 = 0x1u;
            goto L_8007E030;
        }
        c.V0 = 0x1u;
        a.WriteU32(c.S1 + 0x18u, c.V0);
        goto L_8007E030;
    L_8007DE2C:
        c.S0 = 0;
        c.RA = 0x8007DE34u;
        func_80084E2C(c, m);
        // Multiplying by 0x91A2B3C5 and shifting the high word right by 10 divides by 1800.
        // Subtracting 1800 times the quotient leaves the remainder, and 3600 is added, so the
        // threshold lies in 3600..5399. A result of 4000 gives 400, so 4000.
        c.V0 = c.V0 & 0xFFFFu;
        c.V1 = 0x91A20000u;
        c.V1 = c.V1 | 0xB3C5u;
        {
            ulong _mulResult = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)_mulResult;
            c.HI = (uint)(_mulResult >> 32);
        }
        c.T0 = c.HI;
        c.A0 = c.T0 >> 10;
        c.V1 = c.A0 << 3;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 5;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 & 0xFFFFu;
        c.V0 = c.V0 + 0xE10u;
        // S0 becomes 1 when the threshold is below S4 (signed), or when S2 is nonzero and a second
        // result has its low 5 bits zero.
        c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
        if (c.V0 == 0) {
            if (c.S2 == 0) {
                goto L_8007DE98;
            }
            c.RA = 0x8007DE88u;
            func_80084E2C(c, m);
            c.V0 = c.V0 & 0x1Fu;
            if (c.V0 != 0) {
                c.S0 = (uint)(0u < c.S0 ? 1 : 0);
                goto L_8007DE9C;
            }
            c.S0 = (uint)(0u < c.S0 ? 1 : 0);
        }
        c.S0 = 0x1u;
    L_8007DE98:
        c.S0 = (uint)(0u < c.S0 ? 1 : 0);
    L_8007DE9C:
        if (c.S0 == 0) {
            c.V0 = 0x2u;
        } else {
            c.V0 = 0x2u;
            a.WriteU32(c.S1 + 0x18u, c.V0);
            goto L_8007E030;
        }
        if (c.S5 == 0) {
            goto L_8007E030;
        }
        if (c.S2 != 0) {
            goto L_8007E030;
        }
        a.WriteU32(c.S1 + 0x18u, 0x0u);
        goto L_8007E030;
    L_8007DEC4:
        c.RA = 0x8007DECCu;
        func_80084E2C(c, m);
        // Multiplying by 0x88888889 and shifting right by 4 divides by 30, so the threshold is the
        // remainder plus 60, in 60..89. A result of 100 gives 70. State 3 is written only when the
        // threshold is below S4.
        c.V0 = c.V0 & 0xFFFFu;
        c.V1 = 0x88880000u;
        c.V1 = c.V1 | 0x8889u;
        {
            ulong _mulResult = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)_mulResult;
            c.HI = (uint)(_mulResult >> 32);
        }
        c.T0 = c.HI;
        c.A0 = c.T0 >> 4;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 & 0xFFFFu;
        c.V0 = c.V0 + 0x3Cu;
        c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 0x3u;
            goto L_8007E030;
        }
        c.V0 = 0x3u;
        goto L_8007DF84;
    L_8007DF10:
        if (c.S2 != 0) {
            c.S0 = 0;
        } else {
            c.S0 = 0;
            if (c.S5 == 0) {
                c.RA = 0x8007DF28u;
                func_80084E2C(c, m);
                c.V0 = c.V0 & 0xFu;
                if (c.V0 != 0) {
                    c.S0 = (uint)(0u < c.S0 ? 1 : 0);
                    goto L_8007DF3C;
                }
                c.S0 = (uint)(0u < c.S0 ? 1 : 0);
            }
        }
        c.S0 = 0x1u;
        c.S0 = (uint)(0u < c.S0 ? 1 : 0);
    L_8007DF3C:
        if (c.S0 == 0) {
            c.V0 = 0x4u;
            goto L_8007E030;
        }
        c.V0 = 0x4u;
        a.WriteU32(c.S1 + 0x18u, c.V0);
        goto L_8007E030;
    L_8007DF4C:
        c.S3 = 0x1u;
        // When S2 and S5 are both nonzero, S0 is 0. Otherwise S0 is 1 only when the result's low 3
        // bits are zero, which writes state 3; a 0 goes on to the state 5 test.
        if (c.S2 == 0) {
            c.S0 = 0;
        } else {
            c.S0 = 0;
            if (c.S5 != 0) {
                goto L_8007DF78;
            }
        }
        c.RA = 0x8007DF68u;
        func_80084E2C(c, m);
        c.V0 = c.V0 & 0x7u;
        if (c.V0 != 0) {
            c.S0 = (uint)(0u < c.S0 ? 1 : 0);
            goto L_8007DF7C;
        }
        c.S0 = (uint)(0u < c.S0 ? 1 : 0);
        c.S0 = 0x1u;
    L_8007DF78:
        c.S0 = (uint)(0u < c.S0 ? 1 : 0);
    L_8007DF7C:
        if (c.S0 == 0) {
            c.V0 = 0x3u;
            goto L_8007DF8C;
        }
        c.V0 = 0x3u;
    L_8007DF84:
        a.WriteU32(c.S1 + 0x18u, c.V0);
        goto L_8007E030;
    L_8007DF8C:
        if (c.S5 != 0) {
            c.S0 = 0;
        } else {
            c.S0 = 0;
            if (c.S2 == 0) {
                c.RA = 0x8007DFA4u;
                func_80084E2C(c, m);
                c.V0 = c.V0 & 0x3u;
                if (c.V0 != 0) {
                    c.S0 = (uint)(0u < c.S0 ? 1 : 0);
                    goto L_8007DFCC;
                }
                c.S0 = (uint)(0u < c.S0 ? 1 : 0);
                goto L_8007DFD4;
            }
            c.RA = 0x8007DFC0u;
            func_80084E2C(c, m);
            c.V0 = c.V0 & 0x7u;
            if (c.V0 != 0) {
                c.S0 = (uint)(0u < c.S0 ? 1 : 0);
                goto L_8007DFD4;
            }
            c.S0 = (uint)(0u < c.S0 ? 1 : 0);
        }
    L_8007DFCC:
        c.S0 = 0x1u;
        c.S0 = (uint)(0u < c.S0 ? 1 : 0);
    L_8007DFD4:
        if (c.S0 == 0) {
            c.V0 = 0x5u;
            goto L_8007E030;
        }
        c.V0 = 0x5u;
        a.WriteU32(c.S1 + 0x18u, c.V0);
        goto L_8007E030;
    L_8007DFE4:
        c.RA = 0x8007DFECu;
        func_80084E2C(c, m);
        // This uses the same 60..89 threshold as above; a threshold below S4 resets the state to
        // 0.
        c.V0 = c.V0 & 0xFFFFu;
        c.V1 = 0x88880000u;
        c.V1 = c.V1 | 0x8889u;
        {
            ulong _mulResult = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)_mulResult;
            c.HI = (uint)(_mulResult >> 32);
        }
        c.T0 = c.HI;
        c.A0 = c.T0 >> 4;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 & 0xFFFFu;
        c.V0 = c.V0 + 0x3Cu;
        c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
        if (c.V0 != 0) {
            a.WriteU32(c.S1 + 0x18u, 0x0u);
        }
    L_8007E030:
        c.V0 = a.ReadU32(c.S1 + 0x18u);
        if (c.S6 != c.V0) {
            c.V0 = 0x800B0000u;
            c.V0 = a.ReadU32(c.V0 - 0x6114u);
            a.WriteU32(c.S1 + 0x30u, c.V0);
        }
        // S3 stays 1 when S5 is nonzero or the state is not 4. With state 4 and S5 zero, S3 drops
        // to 0 unless the low 5 bits are zero, or unless S2 is nonzero and a second result's low 3
        // bits are zero.
        if (c.S3 != 0) {
            if (c.S5 != 0) {
                c.S3 = 0;
            } else {
                c.S3 = 0;
                c.V1 = a.ReadU32(c.S1 + 0x18u);
                c.V0 = 0x4u;
                if (c.V1 == c.V0) {
                    c.RA = 0x8007E074u;
                    func_80084E2C(c, m);
                    c.V0 = c.V0 & 0x1Fu;
                    if (c.V0 != 0) {
                        if (c.S2 == 0) {
                            goto L_8007E0A0;
                        }
                        c.RA = 0x8007E090u;
                        func_80084E2C(c, m);
                        c.V0 = c.V0 & 0x7u;
                        if (c.V0 != 0) {
                            c.S3 = (uint)(0u < c.S3 ? 1 : 0);
                            goto L_8007E0A4;
                        }
                        c.S3 = (uint)(0u < c.S3 ? 1 : 0);
                    }
                }
            }
            c.S3 = 0x1u;
        L_8007E0A0:
            c.S3 = (uint)(0u < c.S3 ? 1 : 0);
        L_8007E0A4:
            if (c.S3 == 0) {
                c.A0 = c.SP + 0x20u;
            } else {
                // The stack slots at SP+0x20, 0x22 and 0x24 and the record in S1 are passed to
                // func_8007D3F8.
                c.A0 = c.SP + 0x20u;
                c.A1 = c.SP + 0x22u;
                c.A2 = c.SP + 0x24u;
                c.A3 = c.S1;
                c.RA = 0x8007E0BCu;
                func_8007D3F8(c, m);
                c.A3 = 0x1B4E0000u;
                c.A3 = c.A3 | 0x81B5u;
                c.S0 = a.ReadU8(c.S1 + 0x14u);
                // SP+0x20 becomes itself minus 50*(S7+1) plus 23*(byte 0x14 & 3). 200 with S7=0
                // and bits of 1 gives 173. SP+0x22 is scaled by 100/75 and clamped to 255, as
                // above.
                c.A2 = c.S7 + 0x1u;
                c.A0 = (uint)(short)a.ReadU16(c.SP + 0x22u);
                c.V0 = c.A2 << 1;
                c.V0 = c.V0 + c.A2;
                c.A1 = a.ReadU16(c.SP + 0x20u);
                c.V0 = c.V0 << 3;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 2;
                {
                    long _mulResult = (long)(int)c.V1 * (long)(int)c.A3;
                    c.LO = (uint)_mulResult;
                    c.HI = (uint)(_mulResult >> 32);
                }
                c.V0 = c.V0 + c.A2;
                c.V0 = c.V0 << 1;
                c.A1 = c.A1 - c.V0;
                c.A0 = c.S0 & 0x3u;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 - c.A0;
                c.A1 = c.A1 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 31);
                a.WriteU16(c.SP + 0x20u, (ushort)(c.A1));
                c.T0 = c.HI;
                c.V0 = (uint)((int)c.T0 >> 3);
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 0x22u, (ushort)(c.V0));
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = 0x2u;
                } else {
                    c.A0 = 0x2u;
                    c.V0 = 0xFFu;
                    a.WriteU16(c.SP + 0x22u, (ushort)(c.V0));
                }
                // Both calls get A0=2, A1 as the record's byte, A2=2 and A3=7.
                c.S0 = c.S0 & 0xFFu;
                c.A1 = c.S0;
                c.A2 = 0x2u;
                c.A3 = 0x7u;
                c.RA = 0x8007E164u;
                func_8007CD88(c, m);
                // The words at SP+0x10, 0x14 and 0x18 are stack argument slots beyond the four
                // register arguments. They are read after func_8007CD88 returns: SP+0x20 is
                // zero-extended, and SP+0x22 and SP+0x24 are sign-extended.
                c.V0 = a.ReadU16(c.SP + 0x20u);
                a.WriteU32(c.SP + 0x10u, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.SP + 0x22u);
                c.A0 = 0x2u;
                a.WriteU32(c.SP + 0x14u, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.SP + 0x24u);
                c.A1 = c.S0;
                c.A2 = 0x2u;
                c.A3 = 0x7u;
                a.WriteU32(c.SP + 0x18u, c.V0);
                c.RA = 0x8007E194u;
                func_8007CC44(c, m);
            }
        }
        // This path restores nine registers from a 0x50-byte frame.
        c.RA = a.ReadU32(c.SP + 0x48u);
        c.S7 = a.ReadU32(c.SP + 0x44u);
        c.S6 = a.ReadU32(c.SP + 0x40u);
        c.S5 = a.ReadU32(c.SP + 0x3Cu);
        c.S4 = a.ReadU32(c.SP + 0x38u);
        c.S3 = a.ReadU32(c.SP + 0x34u);
        c.S2 = a.ReadU32(c.SP + 0x30u);
        c.S1 = a.ReadU32(c.SP + 0x2Cu);
        c.S0 = a.ReadU32(c.SP + 0x28u);
        c.SP = c.SP + 0x50;
    }
}
