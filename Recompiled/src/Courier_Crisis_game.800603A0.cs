/*
 * Updates global counters and flag bytes once per call and formats several strings with sprintf.
 * Each string goes to func_80060010 together with the caller's first argument and two numbers,
 * taken from constants or from the caller's second and third arguments. Arguments arrive in A0–A2
 * of CpuContext, callees get theirs in A0–A3 plus the stack from SP+16, and results return in V0.
 * Most text appears only while func_8006BFCC returns 1 and the word at 2148139008+6432 is zero.
 * State kept between calls lives at GP+368..382, in a ten-byte history and in string buffers that
 * keep their text for later calls.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// The frame is 96 bytes. SP+16..44 hold the outgoing stack arguments of the ten-value sprintf.
    /// SP+48..71 is a scratch string buffer reused by every local sprintf. SP+72..92 keep S0–S4 and
    /// RA, which are put back before return so the caller sees them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800603A0(CpuContext c, IMemory m) {
        // Every read and write below goes through this cast view, while each callee receives the
        // uncast m.
        var memory = (PSMemory) m;
        c.SP = c.SP - 96U;
        // The caller's A0, A1 and A2 move into S2, S3 and S4 once those registers are saved,
        // because A0–A3 are reused for call arguments. S2 is the first argument of every
        // func_80060010 call, and S4 is the base from which several of their last arguments are
        // derived.
        memory.WriteU32(c.SP + 80U, (uint) c.S2);
        c.S2 = c.A0;
        memory.WriteU32(c.SP + 84U, (uint) c.S3);
        c.S3 = c.A1;
        c.A1 = 2148139008U;
        c.A1 = memory.ReadU32(c.A1 + 5084U);
        // GP+368 holds the value the word at 2148139008+5084 had on the previous call. It is read
        // before being replaced with the current value, so S1 becomes the change since the last
        // call. Example: previous 1000, now 1004, so S1 = 4.
        c.V0 = memory.ReadU32(c.GP + 368U);
        c.V1 = 2148139008U;
        c.V1 = memory.ReadU32(c.V1 + 5084U);
        c.A0 = 2148139008U;
        c.A0 = memory.ReadU32(c.A0 + 4024U);
        memory.WriteU32(c.SP + 88U, (uint) c.S4);
        c.S4 = c.A2;
        memory.WriteU32(c.SP + 92U, (uint) c.RA);
        memory.WriteU32(c.SP + 76U, (uint) c.S1);
        memory.WriteU32(c.SP + 72U, (uint) c.S0);
        memory.WriteU32(c.GP + 368U, (uint) c.V1);
        // With the word at 2148139008+4024 zero, only the difference is taken. Otherwise the gate
        // is checked, and if it passes, the history is updated and printed before the clamp.
        if (c.A0 == 0U) {
            c.S1 = c.A1 - c.V0;
        }
        else {
            c.S1 = c.A1 - c.V0;
            c.RA = 2147877880U;
            func_8006BFCC(c, m);
            c.V1 = 1U;
            if (c.V0 != c.V1) {
                // V0 carries the signed test S1 < 11 into L_8006041C on every path, so the clamp
                // sees the same result whichever branch ran.
                c.V0 = ((int) c.S1 < 11) ? 1U : 0U;
                goto L_8006041C;
            }
            c.V0 = ((int) c.S1 < 11) ? 1U : 0U;
            c.V0 = 2148139008U;
            c.V0 = memory.ReadU32(c.V0 + 6432U);
            if (c.V0 != 0U) {
                c.V0 = ((int) c.S1 < 11) ? 1U : 0U;
                goto L_8006041C;
            }
            c.V0 = ((int) c.S1 < 11) ? 1U : 0U;
            c.V0 = 2148204544U;
            // The ten bytes from 2148204544-26644 up through -26635 each move up one address, and
            // the byte at -26635 is dropped. The low byte of S1 is then stored at -26644, so the
            // list holds the latest ten differences with the newest at the lowest address. Each
            // byte is read before its slot is overwritten; reordering these reads and writes would
            // copy one value into several slots.
            c.V0 = memory.ReadU8(c.V0 - 26636U);
            c.V1 = 2148204544U;
            c.V1 = memory.ReadU8(c.V1 - 26637U);
            c.A0 = 2148204544U;
            c.A0 = memory.ReadU8(c.A0 - 26638U);
            c.A1 = 2148204544U;
            c.A1 = memory.ReadU8(c.A1 - 26639U);
            c.A2 = 2148204544U;
            c.A2 = memory.ReadU8(c.A2 - 26640U);
            c.A3 = 2148204544U;
            c.A3 = memory.ReadU8(c.A3 - 26641U);
            c.T0 = 2148204544U;
            c.T0 = memory.ReadU8(c.T0 - 26642U);
            c.T1 = 2148204544U;
            c.T1 = c.T1 - 26635U;
            memory.WriteU8(c.T1, (byte) c.V0);
            c.At = 2148204544U;
            memory.WriteU8(c.At - 26636U, (byte) c.V1);
            c.V1 = 2148204544U;
            c.V1 = memory.ReadU8(c.V1 - 26643U);
            c.V0 = 2148204544U;
            c.V0 = memory.ReadU8(c.V0 - 26644U);
            c.At = 2148204544U;
            memory.WriteU8(c.At - 26641U, (byte) c.T0);
            c.T0 = 2148204544U;
            c.T0 = memory.ReadU8(c.T0 - 26641U);
            c.At = 2148204544U;
            memory.WriteU8(c.At - 26640U, (byte) c.A3);
            c.T2 = 2148204544U;
            c.T2 = memory.ReadU8(c.T2 - 26640U);
            c.At = 2148204544U;
            memory.WriteU8(c.At - 26639U, (byte) c.A2);
            c.T3 = 2148204544U;
            c.T3 = memory.ReadU8(c.T3 - 26639U);
            c.At = 2148204544U;
            memory.WriteU8(c.At - 26638U, (byte) c.A1);
            c.T4 = 2148204544U;
            c.T4 = memory.ReadU8(c.T4 - 26638U);
            // S0 holds the destination buffer so it survives sprintf and can be handed to
            // func_80060010 afterwards.
            c.S0 = 2148204544U;
            c.S0 = c.S0 - 26672U;
            c.At = 2148204544U;
            memory.WriteU8(c.At - 26637U, (byte) c.A0);
            c.T5 = 2148204544U;
            c.T5 = memory.ReadU8(c.T5 - 26637U);
            c.T6 = 2148204544U;
            c.T6 = memory.ReadU8(c.T6 - 26636U);
            c.T1 = memory.ReadU8(c.T1);
            c.A0 = c.S0;
            c.A1 = 2147549184U;
            c.A1 = c.A1 + 1116U;
            // The sprintf values are the ten history bytes, newest first: S1 in A2, the previous
            // newest in A3, and the remaining eight at SP+16..44 in ascending address order.
            // T0..T6 and T1 are re-read after the shift so they match the stored list.
            c.A2 = c.S1 & 255U;
            c.At = 2148204544U;
            memory.WriteU8(c.At - 26644U, (byte) c.S1);
            c.A3 = c.V0;
            c.At = 2148204544U;
            memory.WriteU8(c.At - 26642U, (byte) c.V1);
            c.At = 2148204544U;
            memory.WriteU8(c.At - 26643U, (byte) c.V0);
            // Fifth and later sprintf arguments go on the stack starting at SP+16, one word each.
            memory.WriteU32(c.SP + 16U, (uint) c.V1);
            memory.WriteU32(c.SP + 20U, (uint) c.T0);
            memory.WriteU32(c.SP + 24U, (uint) c.T2);
            memory.WriteU32(c.SP + 28U, (uint) c.T3);
            memory.WriteU32(c.SP + 32U, (uint) c.T4);
            memory.WriteU32(c.SP + 36U, (uint) c.T5);
            memory.WriteU32(c.SP + 40U, (uint) c.T6);
            memory.WriteU32(c.SP + 44U, (uint) c.T1);
            c.RA = 2147878184U;
            sprintf(c, m);
            c.A0 = c.S2;
            c.A1 = c.S0;
            c.A2 = 65U;
            c.S0 = 128U;
            // GP+380..382 are set to 0, 128, 0 just for this func_80060010 call and reset to 128
            // each afterwards. Every place in this method that changes them follows the same set,
            // call, reset pattern.
            memory.WriteU8(c.GP + 380U, (byte) 0);
            memory.WriteU8(c.GP + 381U, (byte) c.S0);
            memory.WriteU8(c.GP + 382U, (byte) 0);
            c.A3 = 38U;
            c.RA = 2147878220U;
            func_80060010(c, m);
            memory.WriteU8(c.GP + 380U, (byte) c.S0);
            memory.WriteU8(c.GP + 381U, (byte) c.S0);
            memory.WriteU8(c.GP + 382U, (byte) c.S0);
        }
        c.V0 = ((int) c.S1 < 11) ? 1U : 0U;
        L_8006041C:
        if (c.V0 == 0U) {
            // Any difference of 11 or more becomes 10. The compare is signed, so a negative
            // difference passes unchanged. Example: 15 becomes 10, while 7 stays 7.
            c.S1 = 10U;
        }
        // GP+372 keeps the largest clamped difference in the current window. A new maximum is
        // stored and handed to func_80084EA0. Example: stored 4 and S1 6 gives stored 6 and
        // func_80084EA0(6).
        c.V0 = memory.ReadU32(c.GP + 372U);
        c.V0 = ((int) c.V0 < (int) c.S1) ? 1U : 0U;
        if (c.V0 != 0U) {
            memory.WriteU32(c.GP + 372U, (uint) c.S1);
            c.A0 = c.S1;
            c.RA = 2147878280U;
            func_80084EA0(c, m);
        }
        c.V0 = 2148139008U;
        c.V0 = memory.ReadU32(c.V0 + 5084U);
        c.V1 = memory.ReadU32(c.GP + 376U);
        // If the counter at 2148139008+5084 has dropped below the window start at GP+376 (signed
        // compare), the start is pulled back to it. This keeps the elapsed value tested next from
        // going negative for that reason.
        c.V0 = ((int) c.V0 < (int) c.V1) ? 1U : 0U;
        if (c.V0 != 0U) {
            c.V0 = 2148139008U;
            c.V0 = memory.ReadU32(c.V0 + 5084U);
            memory.WriteU32(c.GP + 376U, (uint) c.V0);
        }
        c.V0 = 2148139008U;
        c.V0 = memory.ReadU32(c.V0 + 5084U);
        c.V1 = memory.ReadU32(c.GP + 376U);
        c.V0 = c.V0 - c.V1;
        // The window lasts 60 counts. Once the counter is at least 60 past GP+376 the close-out
        // runs. Example: start 1000 and counter 1060 give a difference of 60, which is not below
        // 60.
        c.V0 = ((int) c.V0 < 60) ? 1U : 0U;
        if (c.V0 == 0U) {
            // A zero maximum is raised to 1 before use, so the table entry chosen below is never
            // entry 0.
            c.V0 = memory.ReadU32(c.GP + 372U);
            if (c.V0 != 0U) {
                c.V0 = 1U;
            }
            else {
                c.V0 = 1U;
                memory.WriteU32(c.GP + 372U, (uint) c.V0);
            }
            c.V0 = 2148139008U;
            c.V0 = memory.ReadU32(c.V0 + 5084U);
            c.V1 = 2148139008U;
            c.V1 = memory.ReadU32(c.V1 + 4024U);
            // The window restarts from the current counter whether or not text is formatted.
            memory.WriteU32(c.GP + 376U, (uint) c.V0);
            if (c.V1 != 0U) {
                c.RA = 2147878412U;
                func_8006BFCC(c, m);
                c.V1 = 1U;
                if (c.V0 == c.V1) {
                    c.V0 = 2148139008U;
                    c.V0 = memory.ReadU32(c.V0 + 6432U);
                    if (c.V0 == 0U) {
                        c.V0 = memory.ReadU32(c.GP + 372U);
                        c.A0 = 2148204544U;
                        c.A0 = c.A0 - 26700U;
                        c.A1 = 2148139008U;
                        c.A1 = c.A1 + 3728U;
                        // A2 becomes max * 24 (shift by one, add, shift by three) plus
                        // 2147549184+840, the address of a 24-byte entry picked by the maximum.
                        // Example: max 3 gives offset 72, so the address is 2147549184+912.
                        c.A2 = c.V0 << 1;
                        c.A2 = c.A2 + c.V0;
                        c.A2 = c.A2 << 3;
                        c.V0 = 2147549184U;
                        c.V0 = c.V0 + 840U;
                        c.A2 = c.A2 + c.V0;
                        c.RA = 2147878492U;
                        // The text goes into the buffer at 2148204544-26700 using the format at
                        // 2148139008+3728, and it stays there until a later window close rewrites
                        // it.
                        sprintf(c, m);
                    }
                }
            }
            // The maximum is cleared for the next window. func_80084EA0 still gets this call's
            // clamped S1, not the cleared value.
            memory.WriteU32(c.GP + 372U, 0U);
            c.A0 = c.S1;
            c.RA = 2147878504U;
            func_80084EA0(c, m);
        }
        c.V0 = 2148139008U;
        c.V0 = memory.ReadU32(c.V0 + 4024U);
        if (c.V0 == 0U) {
            c.A0 = c.S2;
        }
        else {
            // While the word at 2148139008+4024 is nonzero, the text last stored at
            // 2148204544-26700 is passed on every call, not only when a window closes. The bytes
            // are set to 0, 0, 128 for this call.
            c.A0 = c.S2;
            c.A1 = 2148204544U;
            c.A1 = c.A1 - 26700U;
            c.A2 = 65U;
            c.S0 = 128U;
            memory.WriteU8(c.GP + 380U, (byte) 0);
            memory.WriteU8(c.GP + 381U, (byte) 0);
            memory.WriteU8(c.GP + 382U, (byte) c.S0);
            c.A3 = 28U;
            c.RA = 2147878560U;
            func_80060010(c, m);
            memory.WriteU8(c.GP + 380U, (byte) c.S0);
            memory.WriteU8(c.GP + 381U, (byte) c.S0);
            memory.WriteU8(c.GP + 382U, (byte) c.S0);
        }
        // S0 = 128 is kept through the following calls, both as the reset value for GP+380..382
        // and as a value written before some func_80060010 calls.
        c.S0 = 128U;
        memory.WriteU8(c.GP + 380U, (byte) c.S0);
        memory.WriteU8(c.GP + 381U, (byte) c.S0);
        memory.WriteU8(c.GP + 382U, (byte) c.S0);
        c.RA = 2147878596U;
        func_8006BFCC(c, m);
        c.V1 = 1U;
        if (c.V0 == c.V1) {
            c.V0 = 2148139008U;
            c.V0 = memory.ReadU32(c.V0 + 6432U);
            if (c.V0 != 0U) {
                c.T8 = 196608U;
            }
            else {
                c.T8 = 196608U;
                c.T7 = 2148139008U;
                c.T7 = memory.ReadU32(c.T7 + 6128U);
                // T8 becomes 223477, because 26869 fits in the low 16 bits that 196608 leaves
                // clear.
                c.T8 = (uint) (c.T8 | 26869U);
                // This is the signed 64-bit product of the word at 2148139008+6128 and 223477,
                // split into LO and HI.
                long product = (long) (int) c.T7 * (long) (int) c.T8;
                c.LO = (uint) product;
                c.HI = (uint) (product >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                // (LO >> 16) + (HI << 16) takes bits 16..47 of the product, and the arithmetic
                // shift that follows leaves bits 32..47 with their sign. That is about the word
                // times 223477 divided by 2^32. Example: 100000 gives 22347700000, and 22347700000
                // / 4294967296 ≈ 5.2, so the value printed is 5.
                c.T4 = (uint) (c.T4 >> 16);
                c.T5 = (uint) (c.T5 << 16);
                c.A2 = c.T4 + c.T5;
                c.A0 = c.SP + 48U;
                c.A1 = 2148139008U;
                c.A1 = c.A1 + 3732U;
                c.A2 = (uint) ((int) c.A2 >> 16);
                c.RA = 2147878684U;
                sprintf(c, m);
                c.A0 = c.S2;
                c.A1 = c.SP + 48U;
                c.A2 = 200U;
                memory.WriteU8(c.GP + 380U, (byte) c.S0);
                memory.WriteU8(c.GP + 381U, (byte) 0);
                memory.WriteU8(c.GP + 382U, (byte) c.S0);
                // The last argument is S4 - 16. The later calls use S4 - 32, S4 - 56 or fixed
                // values, so all of them are measured from the caller's third argument.
                c.A3 = c.S4 - 16U;
                c.RA = 2147878716U;
                func_80060010(c, m);
                memory.WriteU8(c.GP + 380U, (byte) c.S0);
                memory.WriteU8(c.GP + 381U, (byte) c.S0);
                memory.WriteU8(c.GP + 382U, (byte) c.S0);
            }
        }
        c.V1 = 2148139008U;
        c.V1 = memory.ReadU32(c.V1 + 5488U);
        c.V0 = 3U;
        // When the word at 2148139008+5488 is 3, the byte at 2148139008+6288 is cleared. That byte
        // later guards the func_8007D368(43) calls, the func_8006BF54 calls and its own decrement.
        if (c.V1 == c.V0) {
            c.At = 2148139008U;
            memory.WriteU8(c.At + 6288U, (byte) 0);
        }
        c.V1 = 2148139008U;
        c.V1 = memory.ReadU8(c.V1 + 5108U);
        c.V0 = 4U;
        // When byte 2148139008+5108 is 4 and the flag at +5384 is set, a deadline 120 counts past
        // the current counter is stored at +5600. Example: counter 2000 gives deadline 2120.
        if (c.V1 == c.V0) {
            c.V0 = 2148139008U;
            c.V0 = memory.ReadU32(c.V0 + 5384U);
            if (c.V0 != 0U) {
                c.V0 = 2148139008U;
                c.V0 = memory.ReadU32(c.V0 + 5084U);
                c.V0 = c.V0 + 120U;
                c.At = 2148139008U;
                memory.WriteU32(c.At + 5600U, (uint) c.V0);
            }
        }
        c.V0 = 2148139008U;
        c.V0 = memory.ReadU32(c.V0 + 5600U);
        c.V1 = 2148139008U;
        c.V1 = memory.ReadU32(c.V1 + 5084U);
        // This is an unsigned test: the block runs while the deadline at +5600 is not below the
        // counter. With deadline 2120 it runs for counter values up to 2120 and stops at 2121.
        c.V0 = (c.V0 < c.V1) ? 1U : 0U;
        if (c.V0 == 0U) {
            c.V0 = 2148139008U;
            c.V0 = memory.ReadU32(c.V0 + 5384U);
            // A zero flag at +5384 skips the dispatch and goes straight to the word selection at
            // L_800608F0. A set flag is cleared at once, so the dispatch on byte +5908 runs only
            // once per setting.
            if (c.V0 == 0U) {
                c.V0 = 1U;
            }
            else {
                c.V0 = 1U;
                c.V1 = 2148139008U;
                c.V1 = memory.ReadU8(c.V1 + 5908U);
                c.At = 2148139008U;
                memory.WriteU32(c.At + 5384U, 0U);
                // Byte +5908 selects the case: 1, 2, 0, 4 or 5, each handled below. Any other
                // value does nothing before L_800608F0.
                if (c.V1 != c.V0) {
                    c.V0 = 2U;
                }
                else {
                    c.V0 = 2U;
                    c.V0 = 2148139008U;
                    // Case 1 compares byte +5448 with 1. If it is 1 and byte +6288 is nonzero,
                    // func_8007D368(43) is called, and func_8006BF54(240) follows only when
                    // func_80063500 returns 0.
                    c.V0 = memory.ReadU8(c.V0 + 5448U);
                    if (c.V0 == c.V1) {
                        c.V0 = 2148139008U;
                        c.V0 = memory.ReadU8(c.V0 + 6288U);
                        if (c.V0 == 0U) {
                            goto L_80060678;
                        }
                        c.A0 = 43U;
                        c.RA = 2147878944U;
                        func_8007D368(c, m);
                        c.RA = 2147878952U;
                        func_80063500(c, m);
                        if (c.V0 != 0U) {
                            c.A0 = 240U;
                            goto L_80060678;
                        }
                        c.A0 = 240U;
                    }
                    else {
                        c.V0 = 2148139008U;
                        c.V0 = memory.ReadU8(c.V0 + 6288U);
                        if (c.V0 != 0U) {
                            c.A0 = 43U;
                            c.RA = 2147878996U;
                            func_8007D368(c, m);
                        }
                        c.V1 = 2148139008U;
                        c.V1 = memory.ReadU8(c.V1 + 5448U);
                        c.V0 = 2U;
                        // Otherwise byte +5448 chooses the text and amount: 2 gives the format at
                        // 2147549184+1148 and 420; 3 gives 2148139008+3740 and 600; 4 or more
                        // gives 2147549184+1160 and 900. Each variant writes to 2148270080-4192
                        // and calls func_8007CF8C(53, 0). The amount reaches func_8006BF54 only if
                        // byte +6288 is nonzero and the word at +5488 is not 3.
                        if (c.V1 != c.V0) {
                            c.S0 = 3U;
                        }
                        else {
                            c.S0 = 3U;
                            c.A0 = 2148270080U;
                            c.A0 = c.A0 - 4192U;
                            c.A1 = 2147549184U;
                            c.A1 = c.A1 + 1148U;
                            c.RA = 2147879040U;
                            sprintf(c, m);
                            c.A0 = 53U;
                            c.A1 = 0U;
                            c.RA = 2147879052U;
                            func_8007CF8C(c, m);
                            c.V0 = 2148139008U;
                            c.V0 = memory.ReadU8(c.V0 + 6288U);
                            if (c.V0 == 0U) {
                                c.V0 = 3U;
                                goto L_80060678;
                            }
                            c.V0 = 3U;
                            c.V1 = 2148139008U;
                            c.V1 = memory.ReadU32(c.V1 + 5488U);
                            if (c.V1 == c.V0) {
                                c.A0 = 420U;
                                goto L_80060678;
                            }
                            c.A0 = 420U;
                            goto L_8006065C;
                        }
                        if (c.V1 != c.S0) {
                            c.V0 = (c.V1 < 4U) ? 1U : 0U;
                        }
                        else {
                            c.V0 = (c.V1 < 4U) ? 1U : 0U;
                            c.A0 = 2148270080U;
                            c.A0 = c.A0 - 4192U;
                            c.A1 = 2148139008U;
                            c.A1 = c.A1 + 3740U;
                            c.RA = 2147879132U;
                            sprintf(c, m);
                            c.A0 = 53U;
                            c.A1 = 0U;
                            c.RA = 2147879144U;
                            func_8007CF8C(c, m);
                            c.V0 = 2148139008U;
                            c.V0 = memory.ReadU8(c.V0 + 6288U);
                            if (c.V0 == 0U) {
                                goto L_80060678;
                            }
                            c.V0 = 2148139008U;
                            c.V0 = memory.ReadU32(c.V0 + 5488U);
                            if (c.V0 == c.S0) {
                                c.A0 = 600U;
                                goto L_80060678;
                            }
                            c.A0 = 600U;
                            goto L_8006065C;
                        }
                        // Here byte +5448 is none of 1, 2 or 3, so a value below 4 can only be 0.
                        // That case skips straight to L_80060678 after the optional
                        // func_8007D368(43).
                        if (c.V0 != 0U) {
                            goto L_80060678;
                        }
                        c.A0 = 2148270080U;
                        c.A0 = c.A0 - 4192U;
                        c.A1 = 2147549184U;
                        c.A1 = c.A1 + 1160U;
                        c.RA = 2147879224U;
                        sprintf(c, m);
                        c.A0 = 53U;
                        c.A1 = 0U;
                        c.RA = 2147879236U;
                        func_8007CF8C(c, m);
                        c.V0 = 2148139008U;
                        c.V0 = memory.ReadU8(c.V0 + 6288U);
                        if (c.V0 == 0U) {
                            goto L_80060678;
                        }
                        c.V0 = 2148139008U;
                        c.V0 = memory.ReadU32(c.V0 + 5488U);
                        if (c.V0 == c.S0) {
                            c.A0 = 900U;
                            goto L_80060678;
                        }
                        c.A0 = 900U;
                    }
                    // Every amount path joins here with A0 holding 240, 420, 600 or 900.
                    L_8006065C:
                    c.RA = 2147879284U;
                    func_8006BF54(c, m);
                    L_80060678:
                    c.V0 = 2148139008U;
                    c.V0 = memory.ReadU8(c.V0 + 5448U);
                    if (c.V0 == 0U) {
                        c.V0 = 3U;
                        goto L_800608F0;
                    }
                    c.V0 = 3U;
                    c.V1 = 2148139008U;
                    c.V1 = memory.ReadU32(c.V1 + 5488U);
                    if (c.V1 == c.V0) {
                        goto L_800608F0;
                    }
                    c.V1 = 2148139008U;
                    c.V1 = memory.ReadU8(c.V1 + 6288U);
                    if (c.V1 == 0U) {
                        c.V1 = c.V1 - 1U;
                        goto L_800608F0;
                    }
                    c.V1 = c.V1 - 1U;
                    c.V0 = 11U;
                    c.At = 2148139008U;
                    memory.WriteU8(c.At + 6532U, (byte) c.V0);
                    c.At = 2148139008U;
                    memory.WriteU8(c.At + 6288U, (byte) c.V1);
                    goto L_800608F0;
                }
                // Case 2: while byte +5140 is below 3, it rises by one, with func_8007D368(41)
                // called and code 10 stored at +6532, so this path lifts it to at most 3.
                if (c.V1 == c.V0) {
                    c.V0 = 2148139008U;
                    c.V0 = memory.ReadU8(c.V0 + 5140U);
                    c.V0 = (c.V0 < 3U) ? 1U : 0U;
                    if (c.V0 != 0U) {
                        c.A0 = 41U;
                        c.RA = 2147879412U;
                        func_8007D368(c, m);
                        c.V0 = 2148139008U;
                        c.V0 = memory.ReadU8(c.V0 + 5140U);
                        c.V1 = 10U;
                        c.At = 2148139008U;
                        memory.WriteU8(c.At + 6532U, (byte) c.V1);
                        c.V0 = c.V0 + 1U;
                        c.At = 2148139008U;
                        memory.WriteU8(c.At + 5140U, (byte) c.V0);
                    }
                }
                else {
                    if (c.V1 != 0U) {
                        c.V0 = 4U;
                    }
                    else {
                        // Case 0 always calls func_8007D368(40) and stores code 12. The word at
                        // +6052 is reduced only when func_80063500 returns 0.
                        c.V0 = 4U;
                        c.A0 = 40U;
                        c.RA = 2147879468U;
                        func_8007D368(c, m);
                        c.V0 = 12U;
                        c.At = 2148139008U;
                        memory.WriteU8(c.At + 6532U, (byte) c.V0);
                        c.RA = 2147879488U;
                        func_80063500(c, m);
                        if (c.V0 != 0U) {
                            c.V1 = 4294574080U;
                            goto L_800608F0;
                        }
                        // 4294574080 is -393216 as a signed word, so the add subtracts 393216, and
                        // a negative result is stored as 0. Example: 500000 becomes 106784, while
                        // 300000 would go to -93216 and is set to 0.
                        c.V1 = 4294574080U;
                        c.V0 = 2148139008U;
                        c.V0 = memory.ReadU32(c.V0 + 6052U);
                        c.V0 = c.V0 + c.V1;
                        c.At = 2148139008U;
                        memory.WriteU32(c.At + 6052U, (uint) c.V0);
                        if ((int) c.V0 >= 0) {
                            goto L_800608F0;
                        }
                        c.At = 2148139008U;
                        memory.WriteU32(c.At + 6052U, 0U);
                        goto L_800608F0;
                    }
                    if (c.V1 != c.V0) {
                        c.V0 = 5U;
                    }
                    else {
                        // Case 4 applies the same cap as case 2, but to byte +5452 with code 8.
                        c.V0 = 5U;
                        c.V0 = 2148139008U;
                        c.V0 = memory.ReadU8(c.V0 + 5452U);
                        c.V0 = (c.V0 < 3U) ? 1U : 0U;
                        if (c.V0 == 0U) {
                            goto L_800608F0;
                        }
                        c.A0 = 41U;
                        c.RA = 2147879584U;
                        func_8007D368(c, m);
                        c.V0 = 2148139008U;
                        c.V0 = memory.ReadU8(c.V0 + 5452U);
                        c.V1 = 8U;
                        c.At = 2148139008U;
                        memory.WriteU8(c.At + 6532U, (byte) c.V1);
                        c.V0 = c.V0 + 1U;
                        c.At = 2148139008U;
                        memory.WriteU8(c.At + 5452U, (byte) c.V0);
                        goto L_800608F0;
                    }
                    // Case 5 acts only when func_80036DF0 returns nonzero. It then calls
                    // func_8007D368(41), stores code 14, calls func_800373B0 and sets byte +6284
                    // to 1.
                    if (c.V1 == c.V0) {
                        c.RA = 2147879640U;
                        func_80036DF0(c, m);
                        if (c.V0 != 0U) {
                            c.A0 = 41U;
                            c.RA = 2147879656U;
                            func_8007D368(c, m);
                            c.V0 = 14U;
                            c.At = 2148139008U;
                            memory.WriteU8(c.At + 6532U, (byte) c.V0);
                            c.RA = 2147879676U;
                            func_800373B0(c, m);
                            c.V0 = 1U;
                            c.At = 2148139008U;
                            memory.WriteU8(c.At + 6284U, (byte) c.V0);
                        }
                    }
                }
            }
            L_800608F0:
            c.V1 = 2148139008U;
            // Code byte +6532 is read sign-extended and picks the word passed to func_8006120C
            // from the table at 2148073472+31148, four bytes per code. Codes below 8, including
            // negative ones, skip the call. When byte +5552 is 13, code 10 uses the word at +31176
            // instead, which is the slot code 7 would address (31148 + 7*4).
            c.V1 = memory.ReadU8(c.V1 + 5552U);
            c.V0 = 13U;
            if (c.V1 != c.V0) {
                c.V0 = 10U;
            }
            else {
                c.V0 = 10U;
                c.V1 = 2148139008U;
                c.V1 = (uint) (sbyte) memory.ReadU8(c.V1 + 6532U);
                if (c.V1 != c.V0) {
                    c.V0 = ((int) c.V1 < 8) ? 1U : 0U;
                    goto L_80060938;
                }
                c.V0 = ((int) c.V1 < 8) ? 1U : 0U;
                c.A1 = 2148073472U;
                c.A1 = memory.ReadU32(c.A1 + 31176U);
                goto L_80060950;
            }
            c.V1 = 2148139008U;
            c.V1 = (uint) (sbyte) memory.ReadU8(c.V1 + 6532U);
            c.V0 = ((int) c.V1 < 8) ? 1U : 0U;
            L_80060938:
            if (c.V0 != 0U) {
                // Example: code 10 with byte +5552 not 13 reads 2148073472+31148+40, that is
                // +31188.
                c.V0 = (uint) (c.V1 << 2);
                goto L_800609B4;
            }
            c.V0 = (uint) (c.V1 << 2);
            c.At = 2148073472U;
            c.At = c.At + c.V0;
            c.A1 = memory.ReadU32(c.At + 31148U);
            L_80060950:
            c.A0 = c.S2;
            c.RA = 2147879788U;
            func_8006120C(c, m);
            L_800609B4:
            c.S0 = 2148270080U;
            c.S0 = c.S0 - 4192U;
            c.A0 = c.S0;
            c.RA = 2147879804U;
            func_8008F070(c, m);
            c.A0 = c.SP + 48U;
            c.A1 = 2148139008U;
            c.A1 = c.A1 + 3748U;
            c.A2 = c.S0;
            c.S0 = c.V0;
            c.RA = 2147879828U;
            sprintf(c, m);
            c.A0 = c.S2;
            c.A1 = c.SP + 48U;
            // The low byte of the func_8008F070 result, sign-extended, is subtracted from 26 to
            // form the third argument. Example: a result of 5 gives 21.
            c.S0 = c.S0 << 24;
            c.S0 = (uint) ((int) c.S0 >> 24);
            c.A2 = 26U;
            c.A2 = (uint) (c.A2 - c.S0);
            c.V0 = 100U;
            c.S0 = 128U;
            // Bytes 100, 128, 128 are set for this call and all reset to 128 after it.
            memory.WriteU8(c.GP + 380U, (byte) c.V0);
            memory.WriteU8(c.GP + 381U, (byte) c.S0);
            memory.WriteU8(c.GP + 382U, (byte) c.S0);
            c.A3 = 166U;
            c.RA = 2147879880U;
            func_80060010(c, m);
            memory.WriteU8(c.GP + 380U, (byte) c.S0);
            memory.WriteU8(c.GP + 381U, (byte) c.S0);
            memory.WriteU8(c.GP + 382U, (byte) c.S0);
        }
        c.RA = 2147879900U;
        func_8006BFCC(c, m);
        c.V1 = 1U;
        if (c.V0 == c.V1) {
            c.V0 = 2148139008U;
            c.V0 = memory.ReadU32(c.V0 + 6432U);
            if (c.V0 == 0U) {
                // func_8008F070 is applied to the buffer at 2148204544-7392. If the low byte of
                // its result is 12 or more, S3 is lowered by 8 for each unit above 12. Example: 15
                // gives (15 - 12) << 3 = 24, so S3 drops by 24.
                c.S0 = 2148204544U;
                c.S0 = c.S0 - 7392U;
                c.A0 = c.S0;
                c.RA = 2147879948U;
                func_8008F070(c, m);
                c.V1 = c.V0;
                c.V0 = c.V1 << 24;
                c.V0 = (uint) ((int) c.V0 >> 24);
                c.V0 = ((int) c.V0 < 12) ? 1U : 0U;
                if (c.V0 != 0U) {
                    c.A0 = c.S2;
                }
                else {
                    c.A0 = c.S2;
                    c.V0 = c.V1 - 12U;
                    c.V0 = c.V0 << 24;
                    c.V0 = (uint) ((int) c.V0 >> 21);
                    // This change to S3 lasts for the rest of the call and also moves the argument
                    // of the later halfword text call.
                    c.S3 = c.S3 - c.V0;
                }
                c.A1 = c.S0;
                c.A2 = 200U;
                // S1 = S4 - 32 gives both func_80060010 calls in this block the same last
                // argument. The bytes stay 0, 128, 100 across both calls and are reset only
                // afterwards.
                c.S1 = c.S4 - 32U;
                c.S0 = 128U;
                c.V0 = 100U;
                memory.WriteU8(c.GP + 380U, (byte) 0);
                memory.WriteU8(c.GP + 381U, (byte) c.S0);
                memory.WriteU8(c.GP + 382U, (byte) c.V0);
                c.A3 = c.S1;
                c.RA = 2147880028U;
                func_80060010(c, m);
                c.V1 = 2148139008U;
                c.V1 = memory.ReadU8(c.V1 + 5552U);
                c.V0 = 13U;
                // Only when byte +5552 is 13 is the byte at +5432 formatted with 2148139008+3752
                // and passed on with 182.
                if (c.V1 == c.V0) {
                    c.A2 = 2148139008U;
                    c.A2 = memory.ReadU8(c.A2 + 5432U);
                    c.A1 = 2148139008U;
                    c.A1 = c.A1 + 3752U;
                    c.A0 = c.SP + 48U;
                    c.RA = 2147880072U;
                    sprintf(c, m);
                    c.A0 = c.S2;
                    c.A1 = c.SP + 48U;
                    c.A2 = 182U;
                    c.A3 = c.S1;
                    c.RA = 2147880092U;
                    func_80060010(c, m);
                }
                memory.WriteU8(c.GP + 380U, (byte) c.S0);
                memory.WriteU8(c.GP + 381U, (byte) c.S0);
                memory.WriteU8(c.GP + 382U, (byte) c.S0);
            }
        }
        c.RA = 2147880112U;
        func_8006BFCC(c, m);
        c.V1 = 1U;
        if (c.V0 == c.V1) {
            c.V0 = 2148139008U;
            c.V0 = memory.ReadU32(c.V0 + 6432U);
            if (c.V0 == 0U) {
                c.A2 = 2148139008U;
                // The halfword at +4020 is formatted with 2147549184+1172. No bytes are set here,
                // so they are still 128 from the earlier resets. The third argument is S3, which
                // may have been lowered above.
                c.A2 = memory.ReadU16(c.A2 + 4020U);
                c.A1 = 2147549184U;
                c.A1 = c.A1 + 1172U;
                c.A0 = c.SP + 48U;
                c.RA = 2147880168U;
                sprintf(c, m);
                c.A0 = c.S2;
                c.A1 = c.SP + 48U;
                c.A2 = c.S3;
                c.A3 = c.S4 - 56U;
                c.RA = 2147880188U;
                func_80060010(c, m);
            }
        }
        c.RA = 2147880196U;
        // Only when func_8006BCA8 returns 0 are func_8006BECC's result and 1 handed to
        // func_80084C38 with SP+48 as the first argument. That buffer then goes to func_80060010
        // with 200 and 194.
        func_8006BCA8(c, m);
        if (c.V0 == 0U) {
            c.RA = 2147880212U;
            func_8006BECC(c, m);
            c.A0 = c.SP + 48U;
            c.A1 = c.V0;
            c.A2 = 1U;
            c.RA = 2147880228U;
            func_80084C38(c, m);
            c.A0 = c.S2;
            c.A1 = c.SP + 48U;
            c.A2 = 200U;
            c.A3 = 194U;
            c.RA = 2147880248U;
            func_80060010(c, m);
        }
        // Restores RA and S0–S4 from the frame and releases the 96 bytes, so the caller's
        // registers and stack are as before the call.
        c.RA = memory.ReadU32(c.SP + 92U);
        c.S4 = memory.ReadU32(c.SP + 88U);
        c.S3 = memory.ReadU32(c.SP + 84U);
        c.S2 = memory.ReadU32(c.SP + 80U);
        c.S1 = memory.ReadU32(c.SP + 76U);
        c.S0 = memory.ReadU32(c.SP + 72U);
        c.SP = c.SP + 96U;
    }
}
