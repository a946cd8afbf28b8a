/*
 * Updates records through a chain of calls and builds a sorted list of nearby entries.
 * func_8007E83C dispatches on a record's state word. In state 2 it runs five update steps in a
 * fixed order, two of which are func_8007E1C4 and func_8007E478. Each step gets the record in A0,
 * and the record's +8 word points to a second record. Those two steps measure elapsed amounts by
 * subtracting stamps in the record from a shared global word. They use those amounts to arm, fire
 * and repeat calls that receive three 16-bit locals from func_8007D3F8 plus stack words at
 * SP+0x10, 0x14 and 0x18. func_8007E8C4 scans 64 fixed entries and links those within reach into a
 * list ordered by an estimated distance.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Takes the record in A0 (kept in S2) and its second record (S3). It does one of three things:
    /// arms a deadline in S2+0x38, fires once the shared global word reaches that deadline, or,
    /// during the 180 that follow a firing, repeats a lighter call. S2+0x34 holds the global value
    /// at the last firing, and a zero at S2+0x38 means no deadline is armed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_8007E1C4(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // Allocates a 0x48-byte frame and saves S0–S5 and RA; the restores at the end must use the
        // same offsets.
        c.SP -= 0x48;
        a.WriteU32(c.SP + 0x30, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 0x40, c.RA);
        a.WriteU32(c.SP + 0x3C, c.S5);
        a.WriteU32(c.SP + 0x38, c.S4);
        a.WriteU32(c.SP + 0x34, c.S3);
        a.WriteU32(c.SP + 0x2C, c.S1);
        a.WriteU32(c.SP + 0x28, c.S0);
        // The second record's +8 and +0xC words are the two components whose size is estimated
        // next.
        c.S3 = a.ReadU32(c.S2 + 0x8);
        c.V0 = a.ReadU32(c.S3 + 0x8);
        c.V1 = a.ReadU32(c.S3 + 0xC);
        // Approximates the length of (x, y) without a square root as max(|x|,|y|) +
        // min(|x|,|y|)/2. Example: x = -800 and y = 300 give 800 + 150 = 950. Only the value
        // shifted right by 8 is used later.
        if ((int)c.V0 >= 0) {
            c.A0 = c.V0;
        }
        else {
            c.A0 = c.V0;
            c.A0 = (uint)(0 - c.V0);
        }
        if ((int)c.V1 >= 0) {
            c.V1 = c.V1;
        }
        else {
            c.V1 = c.V1;
            c.V1 = (uint)(0 - c.V1);
        }
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0U) {
            c.V0 = (uint)((int)c.V1 >> 1);
        }
        else {
            c.V0 = (uint)((int)c.V1 >> 1);
            c.V0 = (uint)(c.A0 + c.V0);
            goto l0 ;
        }
        c.V0 = (uint)((int)c.A0 >> 1);
        c.V0 = (uint)(c.V1 + c.V0);
        l0:
        c.V1 = a.ReadU32(c.S2 + 0x38);
        c.S4 = 0U;
        c.S5 = 0U;
        if (c.V1 != 0U) {
            c.A3 = (uint)((int)c.V0 >> 8);
        }
        else {
            c.A3 = (uint)((int)c.V0 >> 8);
            c.V1 = 0x800B0000U;
            c.V1 = a.ReadU32(c.V1 - 0x6114);
            // A zero last-firing value means the record has never fired, which lets the 300 wait
            // below be skipped.
            c.A1 = a.ReadU32(c.S2 + 0x34);
            c.V0 = a.ReadU32(c.S3 + 0x3C);
            c.A0 = 0U;
            c.A2 = (uint)((short)a.ReadU16(c.S2 + 0xE));
            // With bit 0x10 of the second record's +0x3C word clear, A0 stays 0, so l2 jumps to l4
            // and nothing is armed.
            c.V0 = c.V0 & 0x10;
            if (c.V0 == 0U) {
                c.V1 = c.V1 - c.A1;
            }
            else {
                c.V1 = c.V1 - c.A1;
                // Arming needs bit 0x10 set, then either no earlier firing or at least 300 since
                // it, then size>>8 (A3) of at least 5, and finally the signed half at S2+0xE below
                // 241. Example: size 1400 gives A3 = 5 and passes, while 1200 gives 4 and fails.
                if (c.A1 == 0U) {
                    c.V0 = (uint)((int)c.V1 < 300 ? 1 : 0);
                }
                else {
                    c.V0 = (uint)((int)c.V1 < 300 ? 1 : 0);
                    if (c.V0 != 0U) {
                        goto l1 ;
                    }
                }
                c.V0 = (uint)((int)c.A3 < 5 ? 1 : 0);
                if (c.V0 != 0U) {
                    c.V0 = (uint)((int)c.A2 < 241 ? 1 : 0);
                }
                else {
                    c.V0 = (uint)((int)c.A2 < 241 ? 1 : 0);
                    if (c.V0 == 0U) {
                        c.A0 = (uint)(0U < c.A0 ? 1 : 0);
                        goto l2 ;
                    }
                    c.A0 = (uint)(0U < c.A0 ? 1 : 0);
                    c.A0 = 1U;
                }
            }
            l1:
            c.A0 = (uint)(0U < c.A0 ? 1 : 0);
            l2:
            if (c.A0 == 0U) {
                c.S5 = 1U;
                goto l4 ;
            }
            c.S5 = 1U;
            goto l3 ;
        }
        // The deadline minus the global word stays positive until the deadline is reached, and in
        // that case the method goes straight to l4.
        c.V0 = 0x800B0000U;
        c.V0 = a.ReadU32(c.V0 - 0x6114);
        c.V0 = (uint)(c.V1 - c.V0);
        if ((int)c.V0 > 0) {
            goto l4 ;
        }
        c.S4 = 1U;
        l3:
        if (c.S4 == 0U) {
            c.A0 = c.SP + 0x20;
        }
        else {
            // func_8007D3F8 gets S2 and pointers to the three 16-bit locals at SP+0x20, 0x22 and
            // 0x24, which the code below reads back.
            c.A0 = c.SP + 0x20;
            c.A1 = c.SP + 0x22;
            c.A2 = c.SP + 0x24;
            c.A3 = c.S2;
            c.RA = 0x8007E2D4;
            func_8007D3F8(c, m);
            c.S1 = a.ReadU8(c.S2 + 0x14);
            c.A0 = c.S3;
            c.RA = 0x8007E2E0;
            func_8003E348(c, m);
            c.A0 = 3U;
            c.A2 = 2U;
            c.A3 = 0U;
            // Adds 50*(4 - r) to the first local, where r is func_8003E348's result for S3, then
            // subtracts 13 times the low two bits of the byte at S2+0x14; the shifts and adds
            // build these products. Example: r = 2 and low bits 1 give +100 - 13 = +87.
            c.V1 = 4U;
            c.V1 = (uint)(c.V1 - c.V0);
            c.V0 = (uint)(c.V1 << 1);
            c.V0 = (uint)(c.V0 + c.V1);
            c.T0 = a.ReadU16(c.SP + 0x20);
            c.V0 = (uint)(c.V0 << 3);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 << 1);
            c.S0 = (uint)((byte)c.S1);
            c.A1 = c.S0;
            c.T0 = (uint)(c.T0 + c.V0);
            c.V1 = c.S1 & 3;
            c.V0 = (uint)(c.V1 << 1);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.V0 + c.V1);
            c.T0 = (uint)(c.T0 - c.V0);
            a.WriteU16(c.SP + 0x20, (ushort)c.T0);
            c.RA = 0x8007E338;
            // func_8007CD88 takes only the four register arguments; the stack words for
            // func_8007CC44 are written after it returns.
            func_8007CD88(c, m);
            c.V0 = a.ReadU16(c.SP + 0x20);
            // The stack arguments are the first local zero-extended and the other two
            // sign-extended.
            a.WriteU32(c.SP + 0x10, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.SP + 0x22);
            c.A0 = 3U;
            a.WriteU32(c.SP + 0x14, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.SP + 0x24);
            c.A1 = c.S0;
            c.A2 = 2U;
            c.A3 = 0U;
            a.WriteU32(c.SP + 0x18, c.V0);
            c.RA = 0x8007E368;
            func_8007CC44(c, m);
            c.A0 = 0x800B0000U;
            c.A0 = c.A0 - 0x6114;
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU32(c.S3 + 0x58);
            // Disarms the deadline and stamps S2+0x34 with the current global value. That stamp
            // opens the 180 window checked at l4 and starts the 300 wait before rearming.
            a.WriteU32(c.S2 + 0x38, 0U);
            // The shift, xor and mask give 1 when bit 10 of the second record's +0x58 word is
            // clear; only then is the mode word at S2+0x18 examined.
            c.V0 = (uint)(c.V0 >> 10);
            c.V0 = c.V0 ^ 1U;
            c.V0 = c.V0 & 1U;
            if (c.V0 == 0U) {
                a.WriteU32(c.S2 + 0x34, c.V1);
            }
            else {
                a.WriteU32(c.S2 + 0x34, c.V1);
                c.V0 = a.ReadU32(c.S2 + 0x18);
                // The unsigned subtraction lets values 2, 3 and 4 pass the < 3 test and stay as
                // they are. Any other value, including 0 and 1, which wrap around, is replaced by
                // 2, and S2+0x30 is stamped. A0 still holds the global word's address.
                c.V0 = c.V0 - 2U;
                c.V0 = (uint)(c.V0 < 3U ? 1 : 0);
                if (c.V0 != 0U) {
                    c.V0 = 2U;
                }
                else {
                    c.V0 = 2U;
                    a.WriteU32(c.S2 + 0x18, c.V0);
                    c.V0 = a.ReadU32(c.A0);
                    a.WriteU32(c.S2 + 0x30, c.V0);
                }
            }
        }
        if (c.S5 != 0U) {
            c.RA = 0x8007E3C8;
            // The new deadline is the global value plus (func_80084E2C's result & 0x1F) + 9, an
            // offset from 9 to 40. Example: a result of 0x47 gives 7 + 9 = 16.
            func_80084E2C(c, m);
            c.V1 = 0x800B0000U;
            c.V1 = a.ReadU32(c.V1 - 0x6114);
            c.V0 = (uint)(c.V0 & 0x1F);
            c.V0 = (uint)(c.V0 + 9);
            c.V1 = (uint)(c.V1 + c.V0);
            a.WriteU32(c.S2 + 0x38, c.V1);
        }
        l4:
        if (c.S4 != 0U) {
            c.A0 = 0U;
        }
        else {
            c.A0 = 0U;
            c.V1 = 0x800B0000U;
            c.V1 = a.ReadU32(c.V1 - 0x6114);
            c.V0 = a.ReadU32(c.S2 + 0x34);
            if (c.V0 == 0U) {
                c.V1 = (uint)(c.V1 - c.V0);
            }
            else {
                c.V1 = (uint)(c.V1 - c.V0);
                c.A0 = (uint)((int)c.V1 < 180 ? 1 : 0);
            }
            c.A0 = (uint)(0U < c.A0 ? 1 : 0);
            if (c.A0 == 0U) {
                c.A0 = c.SP + 0x20;
            }
            else {
                c.A0 = c.SP + 0x20;
                c.A1 = c.SP + 0x22;
                c.A2 = c.SP + 0x24;
                c.A3 = c.S2;
                c.RA = 0x8007E420;
                func_8007D3F8(c, m);
                c.V0 = a.ReadU16(c.SP + 0x20);
                c.A1 = a.ReadU8(c.S2 + 0x14);
                a.WriteU32(c.SP + 0x10, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.SP + 0x22);
                a.WriteU32(c.SP + 0x14, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.SP + 0x24);
                c.A0 = 3U;
                c.A2 = 2U;
                c.A3 = 0U;
                a.WriteU32(c.SP + 0x18, c.V0);
                c.RA = 0x8007E450;
                func_8007CA68(c, m);
            }
        }
        // Restores S0–S5, RA and SP so the caller sees them unchanged.
        c.RA = a.ReadU32(c.SP + 0x40);
        c.S5 = a.ReadU32(c.SP + 0x3C);
        c.S4 = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2C);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP = c.SP + 0x48;
    }

    /// <summary>
    /// Acts only when the signed half at +0x5C of the second record equals 0x483. The first record
    /// holds a state (+0x1C, 0 or 1), a side flag (+0x20, whether the signed half at +0xE is at
    /// least 1021), stamps at +0x3C and +0x40, and a deadline at +0x44. Bit 5 of the second
    /// record's +0x3C word turns the state on and off. While the state is on, the method makes
    /// stamped, drawn calls and a final check that may call func_80082C78.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_8007E478(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 0x48;
        a.WriteU32(c.SP + 0x34, c.S3);
        c.S3 = c.A0;
        a.WriteU32(c.SP + 0x44, c.RA);
        a.WriteU32(c.SP + 0x40, c.S6);
        a.WriteU32(c.SP + 0x3C, c.S5);
        a.WriteU32(c.SP + 0x38, c.S4);
        a.WriteU32(c.SP + 0x30, c.S2);
        a.WriteU32(c.SP + 0x2C, c.S1);
        a.WriteU32(c.SP + 0x28, c.S0);
        c.S5 = a.ReadU32(c.S3 + 0x8);
        c.V0 = (uint)((short)a.ReadU16(c.S5 + 0x5C));
        c.V0 = c.V0 ^ 0x483;
        if (c.V0 == 0U) {
            c.V0 = a.ReadU32(c.S5 + 0x3C);
            // S6 is compared against 1021, 601 and 205 below; S0 becomes 1 when S6 is 1021 or
            // more.
            c.S6 = (uint)((short)a.ReadU16(c.S3 + 0xE));
            c.S4 = a.ReadU32(c.S3 + 0x1C);
            c.A0 = a.ReadU32(c.S3 + 0x20);
            c.V1 = (uint)(c.V0 >> 5);
            c.V1 = c.V1 & 1U;
            c.V0 = (uint)((int)c.S6 < 1021 ? 1 : 0);
            // State 0 with bit 5 set stores the side flag, calls func_8007D8D8, enters state 1 and
            // stamps +0x3C and +0x40. State 0 with bit 5 clear, or any state other than 0 or 1,
            // goes straight to l1.
            if (c.S4 == 0U) {
                c.S0 = (uint)(c.V0 < 1U ? 1 : 0);
            }
            else {
                c.S0 = (uint)(c.V0 < 1U ? 1 : 0);
                c.V0 = 1U;
                if (c.S4 != c.V0) {
                    goto l1 ;
                }
                goto l0 ;
            }
            if (c.V1 == 0U) {
                goto l1 ;
            }
            c.A0 = c.S3;
            a.WriteU32(c.S3 + 0x20, c.S0);
            c.RA = 0x8007E508;
            func_8007D8D8(c, m);
            c.V0 = 1U;
            c.V1 = 0x800B0000U;
            c.V1 = c.V1 - 0x6114;
            a.WriteU32(c.S3 + 0x1C, c.V0);
            c.V0 = a.ReadU32(c.V1);
            a.WriteU32(c.S3 + 0x3C, c.V0);
            c.V0 = a.ReadU32(c.V1);
            a.WriteU32(c.S3 + 0x40, c.V0);
            goto l1 ;
            l0:
            if (c.V1 != 0U) {
                if (c.S0 != c.A0) {
                    c.S1 = 0x800B0000U;
                    c.S1 = c.S1 - 0x6114;
                    c.V0 = a.ReadU32(c.S1);
                    c.V1 = a.ReadU32(c.S3 + 0x3C);
                    c.V0 = (uint)(c.V0 - c.V1);
                    c.V0 = (uint)((int)c.V0 < 270 ? 1 : 0);
                    c.V0 = c.V0 ^ 1U;
                    if (c.V0 != 0U) {
                        c.A0 = c.S3;
                        c.RA = 0x8007E570;
                        func_8007D9E0(c, m);
                        c.A0 = c.S3;
                        a.WriteU32(c.S3 + 0x20, c.S0);
                        c.RA = 0x8007E57C;
                        func_8007D8D8(c, m);
                        c.V0 = a.ReadU32(c.S1);
                        a.WriteU32(c.S3 + 0x3C, c.V0);
                    }
                }
                else {
                    c.A0 = c.S3;
                    c.RA = 0x8007E590;
                    func_8007D960(c, m);
                }
            }
            else {
                c.A0 = c.S3;
                c.RA = 0x8007E5A0;
                func_8007D9E0(c, m);
                a.WriteU32(c.S3 + 0x1C, 0U);
            }
            l1:
            c.V0 = a.ReadU32(c.S5 + 0x3C);
            c.S4 = a.ReadU32(c.S3 + 0x1C);
            c.V0 = c.V0 & 0x20;
            if (c.V0 == 0U) {
                c.V1 = 0U;
            }
            else {
                c.V1 = 0U;
                c.V0 = 1U;
                if (c.S4 != c.V0) {
                    c.V1 = (uint)(0U < c.V1 ? 1 : 0);
                    goto l2 ;
                }
                c.V1 = (uint)(0U < c.V1 ? 1 : 0);
                c.RA = 0x8007E5CC;
                func_80046D78(c, m);
                c.V1 = (uint)(c.V0 < 1U ? 1 : 0);
            }
            c.V1 = (uint)(0U < c.V1 ? 1 : 0);
            l2:
            if (c.V1 == 0U) {
                c.V0 = (uint)((int)c.S6 < 601 ? 1 : 0);
            }
            else {
                c.V0 = (uint)((int)c.S6 < 601 ? 1 : 0);
                if (c.V0 == 0U) {
                    c.S1 = 0U;
                }
                else {
                    c.S1 = 0U;
                    // S2 is the +0x44 deadline minus the global value; S0 is the global value
                    // minus the +0x40 stamp.
                    c.S0 = 0x800B0000U;
                    c.S0 = a.ReadU32(c.S0 - 0x6114);
                    c.V0 = a.ReadU32(c.S3 + 0x44);
                    c.V1 = a.ReadU32(c.S3 + 0x40);
                    c.S2 = (uint)(c.V0 - c.S0);
                    c.S0 = (uint)(c.S0 - c.V1);
                    c.RA = 0x8007E600;
                    func_80084DF8(c, m);
                    c.V0 = c.V0 & 15;
                    c.V0 = (uint)(c.V0 + 120);
                    // Continues only when at least 120 + (func_80084DF8's result & 15) has passed
                    // since +0x40 and the +0x44 deadline is reached (S2 ≤ 0). Example: 130 since
                    // the stamp with a draw of 14 needs 134, so nothing happens yet.
                    c.S0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    if (c.S0 != 0U) {
                        c.S1 = (uint)(0U < c.S1 ? 1 : 0);
                    }
                    else {
                        c.S1 = (uint)(0U < c.S1 ? 1 : 0);
                        c.S1 = (uint)((int)c.S2 < 1 ? 1 : 0);
                        c.S1 = (uint)(0U < c.S1 ? 1 : 0);
                    }
                    if (c.S1 != 0U) {
                        c.RA = 0x8007E62C;
                        func_80084DF8(c, m);
                        // An odd draw enters the optional block. S0 becomes 1 when a second draw
                        // has its low two bits zero, or when func_8004582C returns 0;
                        // func_8004582C gets 1 for an even third draw. S0 decides the extra
                        // func_8007CCA0 call with 0x22.
                        c.V0 = c.V0 & 1U;
                        if (c.V0 == 0U) {
                            c.A0 = c.SP + 0x20;
                        }
                        else {
                            c.A0 = c.SP + 0x20;
                            c.RA = 0x8007E640;
                            func_80084DF8(c, m);
                            c.V0 = c.V0 & 3U;
                            c.S0 = (uint)(c.V0 < 1U ? 1 : 0);
                            c.RA = 0x8007E64C;
                            func_80084DF8(c, m);
                            c.V0 = (uint)(~(0U | c.V0));
                            c.A0 = c.V0 & 1U;
                            c.RA = 0x8007E658;
                            func_8004582C(c, m);
                            if (c.V0 == 0U) {
                                c.S0 = 1U;
                            }
                            c.A0 = 196608U;
                            c.A0 = c.A0 | 21845U;
                            c.RA = 0x8007E670;
                            func_800474E8(c, m);
                            if (c.S0 == 0U) {
                                c.A0 = 0x22;
                            }
                            else {
                                c.A0 = 0x22;
                                c.A1 = 1U;
                                c.A2 = 1U;
                                c.A3 = 0xFF;
                                c.V0 = 6000U;
                                a.WriteU32(c.SP + 0x10, c.V0);
                                c.V0 = 0xFF;
                                a.WriteU32(c.SP + 0x14, c.V0);
                                a.WriteU32(c.SP + 0x18, 0U);
                                c.RA = 0x8007E69C;
                                func_8007CCA0(c, m);
                            }
                            c.A0 = c.SP + 0x20;
                        }
                        c.A1 = c.SP + 0x22;
                        c.A2 = c.SP + 0x24;
                        c.A3 = c.S3;
                        c.RA = 0x8007E6B0;
                        func_8007D3F8(c, m);
                        c.V0 = a.ReadU16(c.SP + 0x20);
                        c.S0 = a.ReadU8(c.S3 + 0x14);
                        a.WriteU32(c.SP + 0x10, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.SP + 0x22);
                        c.A0 = 0x30;
                        a.WriteU32(c.SP + 0x14, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.SP + 0x24);
                        c.A2 = 2U;
                        c.A3 = 0xFF;
                        c.A1 = c.S0;
                        a.WriteU32(c.SP + 0x18, c.V0);
                        c.RA = 0x8007E6E0;
                        func_8007CCA0(c, m);
                        c.V0 = (uint)(short)a.ReadU16(c.SP + 0x22);
                        // Doubles the second local and clamps it to 255 by testing the
                        // sign-extended 16-bit double. Example: 100 becomes 200, while 150 gives
                        // 300 and is stored as 255.
                        c.V1 = (uint)(c.V0 << 1);
                        c.V0 = (uint)(c.V0 << 17);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                        if (c.V0 != 0U) {
                            a.WriteU16(c.SP + 0x22, (ushort)c.V1);
                        }
                        else {
                            a.WriteU16(c.SP + 0x22, (ushort)c.V1);
                            c.V0 = 0xFF;
                            a.WriteU16(c.SP + 0x22, (ushort)c.V0);
                        }
                        c.V0 = a.ReadU16(c.SP + 0x20);
                        a.WriteU32(c.SP + 0x10, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.SP + 0x22);
                        c.A0 = 0xD;
                        a.WriteU32(c.SP + 0x14, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.SP + 0x24);
                        c.A1 = c.S0;
                        c.A2 = 2U;
                        c.A3 = 0xFF;
                        a.WriteU32(c.SP + 0x18, c.V0);
                        c.RA = 0x8007E738;
                        func_8007CCA0(c, m);
                        c.RA = 0x8007E740;
                        func_80084DF8(c, m);
                        // The next deadline is the global value plus 19 to 34. When another draw
                        // has its low three bits zero, 30*k is added for a k from 1 to 8, computed
                        // as (16k - k)*2. Example: 5 + 19 = 24, and k = 3 adds 90 for 114.
                        c.V0 = c.V0 & 15;
                        c.S2 = (uint)(c.V0 + 19);
                        c.RA = 0x8007E74C;
                        func_80084DF8(c, m);
                        c.V0 = c.V0 & 7;
                        if (c.V0 == 0U) {
                            c.RA = 0x8007E760;
                            func_80084DF8(c, m);
                            c.V0 = c.V0 & 7;
                            c.V0 = (uint)(c.V0 + 1);
                            c.V1 = (uint)(c.V0 << 4);
                            c.V1 = (uint)(c.V1 - c.V0);
                            c.V1 = (uint)(c.V1 << 1);
                            c.S2 = (uint)(c.S2 + c.V1);
                        }
                        c.V0 = 0x800B0000U;
                        c.V0 = a.ReadU32(c.V0 - 0x6114);
                        c.V0 = (uint)(c.V0 + c.S2);
                        a.WriteU32(c.S3 + 0x44, c.V0);
                    }
                }
            }
            // Same max + min/2 size estimate as in func_8007E1C4, taken over the second record's
            // +8 and +0xC words.
            c.V0 = a.ReadU32(c.S5 + 0x8);
            c.V1 = a.ReadU32(c.S5 + 0xC);
            if ((int)c.V0 >= 0) {
                c.A0 = c.V0;
            }
            else {
                c.A0 = c.V0;
                c.A0 = (uint)(0 - c.V0);
            }
            if ((int)c.V1 >= 0) {
                c.V1 = c.V1;
            }
            else {
                c.V1 = c.V1;
                c.V1 = (uint)(0 - c.V1);
            }
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0U) {
                c.V0 = (uint)((int)c.V1 >> 1);
            }
            else {
                c.V0 = (uint)((int)c.V1 >> 1);
                c.A0 = (uint)(c.A0 + c.V0);
                goto l3 ;
            }
            c.V0 = (uint)((int)c.A0 >> 1);
            c.A0 = (uint)(c.V1 + c.V0);
            l3:
            c.V0 = a.ReadU32(c.S5 + 0x3C);
            c.V1 = 0U;
            c.V0 = c.V0 & 0x20;
            // func_80082C78 is called with A0 = 0xFFFFFFFF and the byte at +0x14 only when bit 5
            // is set, the state reread at l1 is 1, S6 is below 205 and size>>8 is at most 0x20000.
            if (c.V0 == 0U) {
                c.A0 = (uint)((int)c.A0 >> 8);
            }
            else {
                c.A0 = (uint)((int)c.A0 >> 8);
                c.V0 = 1U;
                if (c.S4 != c.V0) {
                    c.V0 = (uint)((int)c.S6 < 205 ? 1 : 0);
                }
                else {
                    c.V0 = (uint)((int)c.S6 < 205 ? 1 : 0);
                    if (c.V0 == 0U) {
                        c.V0 = 0x20000U;
                    }
                    else {
                        c.V0 = 0x20000U;
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        c.V1 = c.V0 ^ 1U;
                    }
                }
            }
            c.V1 = (uint)(0U < c.V1 ? 1 : 0);
            if (c.V1 != 0U) {
                c.A1 = a.ReadU8(c.S3 + 0x14);
                c.A0 = 4294967295U;
                c.RA = 0x8007E810;
                func_80082C78(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x44);
        c.S6 = a.ReadU32(c.SP + 0x40);
        c.S5 = a.ReadU32(c.SP + 0x3C);
        c.S4 = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2C);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP = c.SP + 0x48;
    }

    /// <summary>
    /// Dispatches on the record's word at +0x10. State 1 runs func_8007D7AC once and moves to 2;
    /// state 2 calls func_8007DA0C, func_8007E1C4, func_8007DCF4, func_8007E478 and func_8007D834
    /// in that order with the same record; 0 and any other value do nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_8007E83C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 0x18;
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 0x14, c.RA);
        c.V1 = a.ReadU32(c.S0 + 0x10);
        c.V0 = 1U;
        if (c.V1 != c.V0) {
            if (c.V1 == 0U) {
                c.V0 = 2U;
                goto l0 ;
            }
            c.V0 = 2U;
            if (c.V1 != c.V0) {
                goto l0 ;
            }
        }
        else {
            c.A0 = c.S0;
            c.RA = 0x8007E87C;
            func_8007D7AC(c, m);
            c.V0 = 2U;
            a.WriteU32(c.S0 + 0x10, c.V0);
            goto l0 ;
        }
        c.A0 = c.S0;
        c.RA = 0x8007E890;
        func_8007DA0C(c, m);
        c.A0 = c.S0;
        c.RA = 0x8007E898;
        func_8007E1C4(c, m);
        c.A0 = c.S0;
        c.RA = 0x8007E8A0;
        func_8007DCF4(c, m);
        c.A0 = c.S0;
        c.RA = 0x8007E8A8;
        func_8007E478(c, m);
        c.A0 = c.S0;
        c.RA = 0x8007E8B0;
        func_8007D834(c, m);
        l0:
        c.RA = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// Scans 64 entries of 176 bytes from a fixed base and links a node for each selected entry
    /// into the doubly linked list given in A0, ordered by ascending key at +0xC. A1 caps how many
    /// insertions are accepted. Each node gets the entry pointer at +8, the key at +0xC, zero at
    /// +0x10 and the byte 255 at +0x14; +0 and +4 hold next and prev.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public static void func_8007E8C4(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP -= 0x8;
        c.T1 = c.A0;
        c.T6 = c.A1;
        c.T2 = 0U;
        // T3 is the threshold for appending and starts at int.MinValue, so the first selected
        // entry always appends. T2 counts insertions, T5 is the entry index and T4 its byte
        // offset.
        c.T3 = 2147483648U;
        c.T5 = 0U;
        c.T4 = 0U;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = 0x800C0000U;
            c.V0 = c.V0 - 0x3E74;
            c.T0 = c.T4 + c.V0;
            // Bit 0 of +0x3C selects an entry. Its key is the max + min/2 estimate of its +0x40
            // and +0x48 words minus the two global words that func_80082304 also subtracts.
            c.V0 = a.ReadU32(c.T0 + 0x3C);
            c.V0 = c.V0 & 1U;
            if (c.V0 != 0U) {
                c.V1 = a.ReadU32(c.T0 + 0x40);
                c.A1 = 0x800C0000U;
                c.A1 = a.ReadU32(c.A1 - 0x78C);
                c.V0 = a.ReadU32(c.T0 + 0x48);
                c.A0 = 0x800C0000U;
                c.A0 = a.ReadU32(c.A0 - 0x784);
                c.V1 = (uint)(c.V1 - c.A1);
                c.V0 = (uint)(c.V0 - c.A0);
                if ((int)c.V1 >= 0) {
                    c.A0 = c.V1;
                }
                else {
                    c.A0 = c.V1;
                    c.A0 = (uint)(0 - c.V1);
                }
                if ((int)c.V0 >= 0) {
                    c.V1 = c.V0;
                }
                else {
                    c.V1 = c.V0;
                    c.V1 = (uint)(0 - c.V0);
                }
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0U) {
                    c.V0 = (uint)((int)c.V1 >> 1);
                }
                else {
                    c.V0 = (uint)((int)c.V1 >> 1);
                    c.V0 = (uint)(c.A0 + c.V0);
                    goto l0 ;
                }
                c.V0 = (uint)((int)c.A0 >> 1);
                c.V0 = (uint)(c.V1 + c.V0);
                l0:
                c.A2 = c.V0;
                // A negative estimate means the sum overflowed, so it is replaced by 0x7FFFFFFF.
                if ((int)c.A2 >= 0) {
                    c.V0 = (uint)((int)c.A2 < (int)c.T3 ? 1 : 0);
                }
                else {
                    c.V0 = (uint)((int)c.A2 < (int)c.T3 ? 1 : 0);
                    c.A2 = 2147418112U;
                    c.A2 = c.A2 | 65535U;
                    c.V0 = (uint)((int)c.A2 < (int)c.T3 ? 1 : 0);
                }
                // A key at least T3 is appended after the last node, [A0+8], and becomes the new
                // T3, but only while fewer than A1 insertions have happened; otherwise the entry
                // is skipped.
                if (c.V0 == 0U) {
                    c.A1 = (uint)((int)c.T2 < (int)c.T6 ? 1 : 0);
                    if (c.A1 == 0U) {
                        goto l2 ;
                    }
                    c.A3 = a.ReadU32(c.T1 + 0x8);
                    c.T3 = c.A2;
                }
                else {
                    // A smaller key walks from the first node to the first node whose key is at
                    // least as large, or to the node whose next word is zero, which ends the walk.
                    // A3 becomes that node's prev, so equal keys are placed ahead of existing
                    // ones.
                    c.V1 = a.ReadU32(c.T1);
                    c.V0 = a.ReadU32(c.V1);
                    if (c.V0 == 0U) {
                        c.A1 = 1U;
                    }
                    else {
                        c.A1 = 1U;
                        c.A0 = c.V1;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.A0 + 0xC);
                            c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                            if (c.V0 == 0U) {
                                goto l1 ;
                            }
                            c.V1 = a.ReadU32(c.A0);
                            c.V0 = a.ReadU32(c.V1);
                            if (c.V0 == 0U) {
                                break;
                            }
                            c.A0 = c.V1;
                        }
                        c.A0 = c.V1;
                    }
                    l1:
                    c.A3 = a.ReadU32(c.V1 + 0x4);
                }
                if (c.A1 == 0U) {
                    c.V0 = (uint)((int)c.T2 < (int)c.T6 ? 1 : 0);
                }
                else {
                    c.V0 = (uint)((int)c.T2 < (int)c.T6 ? 1 : 0);
                    // At the cap, the last node is unlinked and relinked after the node named by a
                    // second global pointer, and T3 becomes the key of the node that is now last.
                    // Example: cap 2, keys 10 and 50, new key 30: node 50 is moved out, T3 becomes
                    // 10, and 30 is inserted after 10.
                    if (c.V0 == 0U) {
                        c.A0 = a.ReadU32(c.T1 + 0x8);
                        c.V1 = a.ReadU32(c.A0 + 0x4);
                        c.V0 = a.ReadU32(c.A0);
                        a.WriteU32(c.V1, c.V0);
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = a.ReadU32(c.A0 + 0x4);
                        a.WriteU32(c.V1 + 0x4, c.V0);
                        c.V1 = 0x800B0000U;
                        c.V1 = a.ReadU32(c.V1 - 0x6130);
                        a.WriteU32(c.A0 + 0x4, c.V1);
                        c.V0 = a.ReadU32(c.V1);
                        a.WriteU32(c.A0, c.V0);
                        a.WriteU32(c.V1, c.A0);
                        c.V0 = a.ReadU32(c.A0);
                        a.WriteU32(c.V0 + 0x4, c.A0);
                        c.A0 = a.ReadU32(c.T1 + 0x8);
                        c.T3 = a.ReadU32(c.A0 + 0xC);
                    }
                    // Takes the node named by a global pointer and unlinks it from its neighbours.
                    // It then fills the node and links it after A3 by patching A3's next and the
                    // old next's prev; the node address passes through the stack slot at SP+0.
                    c.V1 = 0x800B0000U;
                    c.V1 = a.ReadU32(c.V1 - 0x6138);
                    c.A0 = a.ReadU32(c.V1 + 0x4);
                    c.V0 = a.ReadU32(c.V1);
                    a.WriteU32(c.A0, c.V0);
                    c.A0 = a.ReadU32(c.V1);
                    c.V0 = a.ReadU32(c.V1 + 0x4);
                    a.WriteU32(c.SP, c.V1);
                    a.WriteU32(c.A0 + 0x4, c.V0);
                    c.V0 = 255U;
                    a.WriteU8(c.V1 + 0x14, (byte)c.V0);
                    c.A0 = a.ReadU32(c.SP);
                    a.WriteU32(c.V1 + 0x10, 0U);
                    a.WriteU32(c.V1 + 0x8, c.T0);
                    a.WriteU32(c.V1 + 0xC, c.A2);
                    a.WriteU32(c.A0 + 0x4, c.A3);
                    c.V0 = a.ReadU32(c.A3);
                    a.WriteU32(c.A0, c.V0);
                    a.WriteU32(c.A3, c.A0);
                    c.V0 = a.ReadU32(c.A0);
                    c.T2 = c.T2 + 1;
                    a.WriteU32(c.V0 + 0x4, c.A0);
                }
            }
            l2:
            c.T5 = c.T5 + 1;
            c.V0 = (uint)((int)c.T5 < 64 ? 1 : 0);
            if (c.V0 == 0U) {
                break;
            }
            c.T4 = c.T4 + 176;
            
        }
        c.T4 = c.T4 + 176;
        c.SP = c.SP + 8;
    }

}
