/*
 * Runs an endless top-level loop plus two helpers that share words addressed from GP and from
 * fixed bases. func_80012D20 reserves a frame, resets a group of GP-relative globals and runs a
 * chain of setup calls. It then loops forever: L_80012F14 repeats setup, and L_80013268 runs one
 * pass per iteration, testing bits 0, 1 and 28 of the flag word at 2148204544U - 10968U to choose
 * between the pass body, a timed two-bit hold, an edge-triggered bit 28 action and a two-stage
 * paused mode. func_800137C0 fills GP+2828, GP+2812 and GP+2688 from the record whose address is
 * at GP+2020, and func_80012D20 later reads those values. func_80013A44 copies 32-byte blocks
 * while both addresses are word aligned and passes any remainder to func_8008F090.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class Courier_Crisis_game {
        #region 80012D20
        /// <summary>
        /// No path through this method returns: every branch ends in a goto back to L_80012F14 or
        /// L_80013268, so the registers saved in the prologue are never reloaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012D20(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // Reserves 64 bytes. SP+40..60 take the saved registers, SP+16..24 carry the extra
            // arguments for func_8007F3C0, and SP+32 and SP+36 keep the values produced by the two
            // SP switches near the end of each pass.
            c.SP = c.SP - 64U;
            a.WriteU32(c.SP + 60U, c.RA);
            a.WriteU32(c.SP + 56U, c.S4);
            a.WriteU32(c.SP + 52U, c.S3);
            a.WriteU32(c.SP + 48U, c.S2);
            a.WriteU32(c.SP + 44U, c.S1);
            a.WriteU32(c.SP + 40U, c.S0);
            c.RA = 2147560768U;
            __main(c, m);
            // Resets globals before any setup call: GP+2164, GP+1988, GP+1832 and GP+1812 start at
            // 1 and the others at 0. GP+2020 is zeroed here and is later dereferenced in the pass
            // body and in func_800137C0.
            c.V0 = 1U;
            a.WriteU32(c.GP + 1740U, 0U);
            a.WriteU16(c.GP + 2164U, (ushort)(c.V0));
            c.V0 = 1U;
            a.WriteU16(c.GP + 2772U, (ushort)0);
            a.WriteU16(c.GP + 2688U, (ushort)0);
            a.WriteU16(c.GP + 1824U, (ushort)0);
            a.WriteU32(c.GP + 1964U, 0U);
            a.WriteU32(c.GP + 2568U, 0U);
            a.WriteU16(c.GP + 2524U, (ushort)0);
            a.WriteU32(c.GP + 1988U, c.V0);
            a.WriteU32(c.GP + 1904U, 0U);
            a.WriteU32(c.GP + 1880U, 0U);
            a.WriteU32(c.GP + 2552U, 0U);
            a.WriteU32(c.GP + 1832U, c.V0);
            a.WriteU32(c.GP + 1812U, c.V0);
            a.WriteU32(c.GP + 2020U, 0U);
            c.RA = 2147560844U;
            func_80012758(c, m);
            c.RA = 2147560852U;
            func_80062C40(c, m);
            c.RA = 2147560860U;
            func_8005C5D8(c, m);
            // The single result of func_8005C5D8 is copied into two globals, GP+2120 and GP+1760.
            a.WriteU32(c.GP + 2120U, c.V0);
            a.WriteU32(c.GP + 1760U, c.V0);
            c.RA = 2147560876U;
            func_80085E90(c, m);
            c.RA = 2147560884U;
            func_8007BC24(c, m);
            c.RA = 2147560892U;
            func_800820EC(c, m);
            c.RA = 2147560900U;
            func_800825DC(c, m);
            // A0 is 2148466688U minus 28352U. The three calls below run only when func_8008F000
            // returns non-zero.
            c.A0 = 2148466688U;
            c.A0 = c.A0 - 28352U;
            c.RA = 2147560916U;
            func_8008F000(c, m);
            if (c.V0 != 0U) {
                c.RA = 2147560932U;
                func_80084EAC(c, m);
                c.A0 = 2U;
                c.RA = 2147560940U;
                func_8006BB94(c, m);
                c.RA = 2147560948U;
                // func_80075B08 runs only when func_80075A5C returns non-zero. The same pairing is
                // repeated in the held-bits exit and the second-stage exit.
                func_80075A5C(c, m);
                if (c.V0 != 0U) {
                    c.RA = 2147560964U;
                    func_80075B08(c, m);
                }
            }
        // Restart point. A zero result from func_80074AE8, an abandoned pass, the held-bits exit
        // and the second-stage exit all come back here and repeat the setup chain. S3 is refreshed
        // from GP+1740 so that later elapsed checks measure from this moment.
        L_80012F14:
            Interrupts.Poll(c, m);
            c.S3 = a.ReadU32(c.GP + 1740U);
            c.RA = 2147560976U;
            func_80085FE8(c, m);
            c.RA = 2147560984U;
            func_80086284(c, m);
            c.RA = 2147560992U;
            func_80082838(c, m);
            c.RA = 2147561000U;
            func_80082158(c, m);
            c.RA = 2147561008U;
            func_8007F800(c, m);
            c.RA = 2147561016U;
            func_8005C1A4(c, m);
            // Zeroes two adjacent 16-word arrays. V1 walks from base+30496 and A0 from base+30560,
            // exactly 64 bytes apart, so together they clear 128 contiguous bytes. A1 counts the
            // writes: after the 16th write it is 16, the signed test fails, and the loop exits
            // before V1's last step, which is then taken right after the loop.
            c.A1 = 0U;
            c.A0 = 2148073472U;
            c.A0 = c.A0 + 30560U;
            c.V1 = 2148073472U;
            c.V1 = c.V1 + 30496U;
            while (true) {
                Interrupts.Poll(c, m);
                a.WriteU32(c.V1, 0U);
                a.WriteU32(c.A0, 0U);
                c.A0 = c.A0 + 4U;
                c.A1 = c.A1 + 1U;
                c.V0 = ((int)(c.A1) < 16) ? 1U : 0U;
                if (c.V0 == 0U) {
                    break;
                }
                c.V1 = c.V1 + 4U;
            }
            c.V1 = c.V1 + 4U;
            c.A0 = 0U;
            // Setup runs between two DrawSync/VSync pairs. SetGeomScreen gets 192 before
            // func_80062C88 and func_8007613C and 256 afterwards, and then SetDispMask is given 1.
            c.RA = 2147561072U;
            DrawSync_game(c, m);
            c.A0 = 0U;
            c.RA = 2147561080U;
            VSync_game(c, m);
            c.A0 = 192U;
            c.RA = 2147561088U;
            SetGeomScreen(c, m);
            c.RA = 2147561096U;
            func_80062C88(c, m);
            c.RA = 2147561104U;
            func_8007613C(c, m);
            c.A0 = 0U;
            c.RA = 2147561112U;
            DrawSync_game(c, m);
            c.A0 = 0U;
            c.RA = 2147561120U;
            VSync_game(c, m);
            c.A0 = 256U;
            c.RA = 2147561128U;
            SetGeomScreen(c, m);
            c.A0 = 1U;
            c.RA = 2147561136U;
            SetDispMask_game(c, m);
            // Clears three consecutive halfwords at 2148466688U minus 18012, 18010 and 18008.
            c.At = 2148466688U;
            a.WriteU16(c.At - 18008U, (ushort)0);
            c.At = 2148466688U;
            a.WriteU16(c.At - 18010U, (ushort)0);
            c.At = 2148466688U;
            a.WriteU16(c.At - 18012U, (ushort)0);
            c.RA = 2147561168U;
            // func_80012928 here and func_80012950 after func_80025F6C form one of several such
            // pairs in this method. A zero result from func_80074AE8 leaves by L_80013520 before
            // the closing call is made.
            func_80012928(c, m);
            // Setup continues only when func_80074AE8(GP+2640) returns non-zero. A zero result
            // goes to L_80013520, which calls func_8006BB94(3) and restarts at L_80012F14, so
            // setup repeats until the call succeeds.
            c.A0 = a.ReadU32(c.GP + 2640U);
            c.RA = 2147561180U;
            func_80074AE8(c, m);
            if (c.V0 == 0U) goto L_80013520;
            // With the display mask at 0, the loop waits one VSync per iteration while bit 0 or
            // bit 1 of the flag word is set. A non-zero word at 2148139008U + 6432U ends the wait
            // at once, and the same word cuts short each input wait in this method.
            c.A0 = 0U;
            c.RA = 2147561196U;
            SetDispMask_game(c, m);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = 2148139008U;
                c.V0 = a.ReadU32(c.V0 + 6432U);
                if (c.V0 != 0U) {
                    break;
                }
                c.A0 = 0U;
                c.RA = 2147561224U;
                VSync_game(c, m);
                c.V0 = 2148204544U;
                c.V0 = a.ReadU32(c.V0 - 10968U);
                c.V0 = c.V0 & 1U;
                if (c.V0 == 0U) {
                    c.V0 = 2148204544U;
                    c.V0 = a.ReadU32(c.V0 - 10968U);
                    c.V0 = c.V0 & 2U;
                    if (c.V0 == 0U) {
                        break;
                    }
                }
            }
            c.A0 = 0U;
            c.RA = 2147561280U;
            VSync_game(c, m);
            // Constants for the pass loop: S2 = 1 serves both as a stored flag and as the value
            // compared with func_8006BFCC's result. S1 = 2148270080U + 5784U is the address of the
            // word bumped by 1020 around each SP switch. S4 = 268435456U is bit 28 alone.
            c.S2 = 1U;
            c.RA = 2147561288U;
            func_80011250(c, m);
            // GP+2828 and GP+2812 are read as halfwords here and again at the end of each pass,
            // while func_800137C0 writes them as words.
            c.A0 = a.ReadU16(c.GP + 2828U);
            c.A1 = a.ReadU16(c.GP + 2812U);
            c.S1 = 2148270080U;
            c.S1 = c.S1 + 5784U;
            c.S4 = 268435456U;
            c.RA = 2147561312U;
            func_80025F6C(c, m);
            c.RA = 2147561320U;
            func_80012950(c, m);
            a.WriteU32(c.GP + 2168U, 0U);
        L_80013268:
            Interrupts.Poll(c, m);
            c.RA = 2147561332U;
            func_80086284(c, m);
            c.RA = 2147561340U;
            // While func_80063648 returns 2, GP+96 counts up to 15, paced by a delay held at
            // 2148139008U + 5964U. A non-zero word at +6088 reloads the delay to 15. Otherwise a
            // non-zero delay is decremented, and a zero delay raises GP+96 by one and calls
            // func_800611F0(15,15). Example: with the delay at 3 and +6088 at zero, three passes
            // count down, then up to fifteen passes each call func_800611F0 until GP+96 reaches
            // 15. Any other result clears GP+96.
            func_80063648(c, m);
            c.V1 = 2U;
            if (c.V0 == c.V1) {
                c.V1 = a.ReadU32(c.GP + 96U);
                c.V0 = ((int)(c.V1) < 15) ? 1U : 0U;
                if (c.V0 != 0U) {
                    c.V0 = 2148139008U;
                    c.V0 = a.ReadU32(c.V0 + 6088U);
                    if (c.V0 != 0U) {
                        c.V0 = 15U;
                        c.At = 2148139008U;
                        a.WriteU32(c.At + 5964U, c.V0);
                    } else {
                        c.V0 = 15U;
                        c.V0 = 2148139008U;
                        c.V0 = a.ReadU32(c.V0 + 5964U);
                        if (c.V0 == 0U) {
                            c.V0 = c.V0 - 1U;
                            c.V0 = c.V1 + 1U;
                            a.WriteU32(c.GP + 96U, c.V0);
                            c.A0 = 15U;
                            c.A1 = 15U;
                            c.RA = 2147561448U;
                            func_800611F0(c, m);
                        } else {
                            c.V0 = c.V0 - 1U;
                            c.At = 2148139008U;
                            a.WriteU32(c.At + 5964U, c.V0);
                        }
                    }
                }
            } else {
                a.WriteU32(c.GP + 96U, 0U);
            }
            // Bit 1 and then bit 0 of the flag word each call func_8006BB94, with 2 or 1, but only
            // when func_8006BFCC returns 1 (S2). If both bits are set, both calls happen in that
            // order within one pass.
            c.V0 = 2148204544U;
            c.V0 = a.ReadU32(c.V0 - 10968U);
            c.V0 = c.V0 & 2U;
            if (c.V0 != 0U) {
                c.RA = 2147561508U;
                func_8006BFCC(c, m);
                if (c.V0 == c.S2) {
                    c.A0 = 2U;
                    c.RA = 2147561524U;
                    func_8006BB94(c, m);
                }
            }
            c.V0 = 2148204544U;
            c.V0 = a.ReadU32(c.V0 - 10968U);
            c.V0 = c.V0 & 1U;
            if (c.V0 != 0U) {
                c.RA = 2147561556U;
                func_8006BFCC(c, m);
                if (c.V0 == c.S2) {
                    c.A0 = 1U;
                    c.RA = 2147561572U;
                    func_8006BB94(c, m);
                }
            }
            // GP+92 is cleared on every pass that sees bit 0 clear. This undoes the latch that
            // L_8001393C sets when bit 0 opens the paused mode.
            c.V0 = 2148204544U;
            c.V0 = a.ReadU32(c.V0 - 10968U);
            c.V0 = c.V0 & 1U;
            if (c.V0 == 0U) {
                a.WriteU32(c.GP + 92U, 0U);
            }
            // The bit 28 check at L_80013484 runs only when the +6432 word is zero and
            // func_8006343C returns non-zero. Otherwise GP+88 is disarmed and the bit 28 check is
            // skipped.
            c.V0 = 2148139008U;
            c.V0 = a.ReadU32(c.V0 + 6432U);
            if (c.V0 == 0U) {
                c.RA = 2147561628U;
                func_8006343C(c, m);
                if (c.V0 != 0U) goto L_80013484;
            }
            a.WriteU32(c.GP + 88U, 0U);
            goto L_80013574;
        // Bit 28 is edge-triggered through GP+88. A pass that sees the bit clear arms GP+88 = 1.
        // Only a later pass that sees it set while armed, and while func_80063648 returns 3 or 4,
        // takes action. The action waits one VSync per iteration, writing 0 to GP+2856 each time,
        // until bit 28 is released or the +6432 word is non-zero, then calls func_8008331C and
        // func_80074608.
        L_80013484:
            c.V0 = 2148204544U;
            c.V0 = a.ReadU32(c.V0 - 10968U);
            c.V0 = c.V0 & c.S4;
            if (c.V0 == 0U) {
                a.WriteU32(c.GP + 88U, c.S2);
            } else {
                c.V0 = a.ReadU32(c.GP + 88U);
                if (c.V0 != 0U) {
                    c.RA = 2147561708U;
                    func_80063648(c, m);
                    c.V1 = 3U;
                    if (c.V0 != c.V1) {
                        c.RA = 2147561728U;
                        func_80063648(c, m);
                        c.V1 = 4U;
                        if (c.V0 != c.V1) goto L_80013574;
                    }
                    do {
                        Interrupts.Poll(c, m);
                        a.WriteU32(c.GP + 2856U, 0U);
                        c.A0 = 0U;
                        c.RA = 2147561752U;
                        VSync_game(c, m);
                        c.V0 = 2148139008U;
                        c.V0 = a.ReadU32(c.V0 + 6432U);
                        if (c.V0 != 0U) {
                            break;
                        }
                        c.V0 = 2148204544U;
                        c.V0 = a.ReadU32(c.V0 - 10968U);
                        c.V0 = c.V0 & c.S4;
                    } while (c.V0 != 0U);
                    a.WriteU32(c.GP + 2856U, 0U);
                    c.A0 = 0U;
                    c.RA = 2147561808U;
                    VSync_game(c, m);
                    c.RA = 2147561816U;
                    func_8008331C(c, m);
                    c.RA = 2147561824U;
                    func_80074608(c, m);
                }
            }
        // GP+84 tracks bit 1 held while func_8006BFCC is not 1. On the pass where it turns from 0
        // to 1, S3 snapshots GP+1740 as the start of the hold, and a clear bit 1 resets it. When
        // func_8006BFCC returns 1, neither branch touches GP+84.
        L_80013574:
            c.V0 = 2148204544U;
            c.V0 = a.ReadU32(c.V0 - 10968U);
            c.V0 = c.V0 & 2U;
            if (c.V0 != 0U) {
                c.RA = 2147561856U;
                func_8006BFCC(c, m);
                if (c.V0 != c.S2) {
                    c.V0 = a.ReadU32(c.GP + 84U);
                    if (c.V0 == 0U) {
                        c.S3 = a.ReadU32(c.GP + 1740U);
                    }
                    a.WriteU32(c.GP + 84U, c.S2);
                }
            }
            c.V0 = 2148204544U;
            c.V0 = a.ReadU32(c.V0 - 10968U);
            c.V0 = c.V0 & 2U;
            if (c.V0 == 0U) {
                c.RA = 2147561920U;
                func_8006BFCC(c, m);
                if (c.V0 != c.S2) {
                    a.WriteU32(c.GP + 84U, 0U);
                }
            }
            // With GP+84 set, bit 0 must also be set or the start snapshot is refreshed. When both
            // bits are held and GP+1740 has advanced by at least 121 from S3 (signed), the pass
            // runs the exit sequence and falls into L_80013520. Example: S3 = 500 and GP+1740 =
            // 620 gives 120, so the pass continues; at 621 it exits.
            c.V0 = a.ReadU32(c.GP + 84U);
            if (c.V0 == 0U) goto L_8001393C;
            c.V0 = 2148204544U;
            c.V0 = a.ReadU32(c.V0 - 10968U);
            c.V0 = c.V0 & 1U;
            if (c.V0 == 0U) {
                c.S3 = a.ReadU32(c.GP + 1740U);
                goto L_80013A14;
            }
            c.V0 = a.ReadU32(c.GP + 1740U);
            c.V0 = c.V0 - c.S3;
            c.V0 = ((int)(c.V0) < 121) ? 1U : 0U;
            if (c.V0 != 0U) goto L_80013A14;
            c.A0 = 2U;
            c.RA = 2147562016U;
            func_8006BB94(c, m);
            c.RA = 2147562024U;
            func_80075A5C(c, m);
            if (c.V0 != 0U) {
                c.RA = 2147562040U;
                func_80075B08(c, m);
            }
            c.A0 = 0U;
            c.RA = 2147562048U;
            VSync_game(c, m);
            c.RA = 2147562056U;
            func_8008331C(c, m);
        // Shared exit: calls func_8006BB94(3), then does a full restart at L_80012F14.
        L_80013520:
            c.A0 = 3U;
            c.RA = 2147562064U;
            func_8006BB94(c, m);
            goto L_80012F14;
        // Leaves the paused mode on bit 0: one VSync and func_8008331C, then L_80013C94 writes
        // back the snapshots held in S0 and S3.
        L_80013544:
            Interrupts.Poll(c, m);
            c.A0 = 0U;
            c.RA = 2147562080U;
            VSync_game(c, m);
            c.RA = 2147562088U;
            func_8008331C(c, m);
            goto L_80013C94;
        // Leaves the paused mode on bit 28. GP+2856 is zeroed and GP+1740 is restored from S3 at
        // once. S0 is set to 0, so L_80013C94 writes 0 rather than the saved GP+2856.
        L_800135A4:
            Interrupts.Poll(c, m);
            a.WriteU32(c.GP + 2856U, 0U);
            c.A0 = 0U;
            c.RA = 2147562108U;
            VSync_game(c, m);
            c.RA = 2147562116U;
            func_8008331C(c, m);
            a.WriteU32(c.GP + 1740U, c.S3);
            c.S0 = 0U;
            c.RA = 2147562128U;
            func_80074608(c, m);
            goto L_80013C94;
        // Entry test for the paused mode. A set bit 0 with GP+92 clear goes straight to
        // L_80013974; otherwise func_80084920(0) must return 0. L_80013974 also requires
        // func_8006BFCC not to return 1 and func_8006343C to return zero. Any failed test jumps to
        // the pass body at L_80013A14.
        L_8001393C:
            c.V0 = 2148204544U;
            c.V0 = a.ReadU32(c.V0 - 10968U);
            c.V0 = c.V0 & 1U;
            if (c.V0 != 0U) {
                c.V0 = a.ReadU32(c.GP + 92U);
                if (c.V0 == 0U) goto L_80013974;
            }
            c.A0 = 0U;
            c.RA = 2147562184U;
            func_80084920(c, m);
            if (c.V0 != 0U) goto L_80013A14;
        L_80013974:
            c.RA = 2147562200U;
            func_8006BFCC(c, m);
            if (c.V0 == c.S2) goto L_80013A14;
            c.RA = 2147562216U;
            func_8006343C(c, m);
            if (c.V0 != 0U) goto L_80013A14;
            c.V0 = 2148204544U;
            c.V0 = a.ReadU32(c.V0 - 10968U);
            c.V0 = c.V0 & 1U;
            // Latches bit 0 as used, so a bit 0 still held on a later pass must pass the
            // func_80084920 test before it can enter again.
            if (c.V0 != 0U) {
                a.WriteU32(c.GP + 92U, c.S2);
            }
            // Arguments for func_8007F3C0: A0 all ones, A1..A3 = 255, and 6000, 0 and 0 at
            // SP+16..24. func_8007FF34(0) and func_8007FB8C(0) are matched, in reverse order, by
            // func_8007FB8C(1) and func_8007FF34(1) at L_80013C94 on the bit 0 and bit 28 exits.
            c.A0 = uint.MaxValue;
            c.A1 = 255U;
            c.A2 = 255U;
            c.A3 = 255U;
            c.V0 = 6000U;
            a.WriteU32(c.SP + 16U, c.V0);
            a.WriteU32(c.SP + 20U, 0U);
            a.WriteU32(c.SP + 24U, 0U);
            c.RA = 2147562288U;
            func_8007F3C0(c, m);
            c.A0 = 0U;
            c.RA = 2147562296U;
            func_8007FF34(c, m);
            c.A0 = 0U;
            c.RA = 2147562304U;
            func_8007FB8C(c, m);
            c.RA = 2147562312U;
            func_80012928(c, m);
            c.A0 = 5U;
            c.A1 = 99U;
            c.RA = 2147562324U;
            func_800611F0(c, m);
            c.A0 = 0U;
            c.A1 = 5U;
            c.RA = 2147562336U;
            func_800612F0(c, m);
            c.RA = 2147562344U;
            func_80012950(c, m);
            // S0 and S3 keep GP+2856 and GP+1740 as they were on entry. The loops below rewrite
            // GP+2856 from S0 on each VSync, and L_80013C94 writes both back. The +6088 word is
            // cleared. Unless the +6432 word is non-zero, the loop then waits for bit 0 to be
            // released so the same bit is not read as the bit 0 exit.
            c.S0 = a.ReadU32(c.GP + 2856U);
            c.S3 = a.ReadU32(c.GP + 1740U);
            c.V0 = 2148139008U;
            c.V0 = a.ReadU32(c.V0 + 6432U);
            c.At = 2148139008U;
            a.WriteU32(c.At + 6088U, 0U);
            if (c.V0 == 0U) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 0U;
                    c.RA = 2147562384U;
                    VSync_game(c, m);
                    c.V0 = 2148204544U;
                    c.V0 = a.ReadU32(c.V0 - 10968U);
                    c.V0 = c.V0 & 1U;
                    if (c.V0 == 0U) {
                        break;
                    }
                    c.V0 = 2148139008U;
                    c.V0 = a.ReadU32(c.V0 + 6432U);
                } while (c.V0 == 0U);
            }
        // First paused stage, one VSync per iteration. Bit 0 leaves via L_80013544, bit 28 leaves
        // via L_800135A4, bit 1 advances to the second stage, and no bit set repeats. A non-zero
        // +6432 word skips the bit tests and advances at once.
        L_80013A90:
            while (true) {
                Interrupts.Poll(c, m);
                a.WriteU32(c.GP + 2856U, c.S0);
                c.A0 = 0U;
                c.RA = 2147562440U;
                VSync_game(c, m);
                c.V0 = 2148139008U;
                c.V0 = a.ReadU32(c.V0 + 6432U);
                if (c.V0 == 0U) {
                    c.V0 = 2148204544U;
                    c.V0 = a.ReadU32(c.V0 - 10968U);
                    c.V0 = c.V0 & 1U;
                    if (c.V0 != 0U) goto L_80013544;
                    c.V0 = 2148204544U;
                    c.V0 = a.ReadU32(c.V0 - 10968U);
                    c.V0 = c.V0 & c.S4;
                    if (c.V0 != 0U) goto L_800135A4;
                    c.V0 = 2148204544U;
                    c.V0 = a.ReadU32(c.V0 - 10968U);
                    c.V0 = c.V0 & 2U;
                    if (c.V0 == 0U) {
                        continue;
                    }
                }
                // Second stage: a new func_80012928/func_80012950 pair around func_800611F0(1,99)
                // and func_800612F0(0,1), a clear of +6088, and a wait for bit 1 to be released.
                // After that, bit 0 returns to the first stage at L_80013A90. A second bit 1, or a
                // non-zero +6432 word, breaks out to the exit sequence, which restarts at
                // L_80012F14.
                c.RA = 2147562540U;
                func_80012928(c, m);
                c.A0 = 1U;
                c.A1 = 99U;
                c.RA = 2147562552U;
                func_800611F0(c, m);
                c.A0 = 0U;
                c.A1 = 1U;
                c.RA = 2147562564U;
                func_800612F0(c, m);
                c.RA = 2147562572U;
                func_80012950(c, m);
                c.V0 = 2148139008U;
                c.V0 = a.ReadU32(c.V0 + 6432U);
                c.At = 2148139008U;
                a.WriteU32(c.At + 6088U, 0U);
                if (c.V0 == 0U) {
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 0U;
                        c.RA = 2147562604U;
                        VSync_game(c, m);
                        c.V0 = 2148204544U;
                        c.V0 = a.ReadU32(c.V0 - 10968U);
                        c.V0 = c.V0 & 2U;
                        if (c.V0 == 0U) {
                            break;
                        }
                        c.V0 = 2148139008U;
                        c.V0 = a.ReadU32(c.V0 + 6432U);
                    } while (c.V0 == 0U);
                }
                do {
                    Interrupts.Poll(c, m);
                    a.WriteU32(c.GP + 2856U, c.S0);
                    c.A0 = 0U;
                    c.RA = 2147562660U;
                    VSync_game(c, m);
                    c.V0 = 2148139008U;
                    c.V0 = a.ReadU32(c.V0 + 6432U);
                    if (c.V0 != 0U) {
                        break;
                    }
                    c.V0 = 2148204544U;
                    c.V0 = a.ReadU32(c.V0 - 10968U);
                    c.V0 = c.V0 & 1U;
                    if (c.V0 != 0U) goto L_80013A90;
                    c.V0 = 2148204544U;
                    c.V0 = a.ReadU32(c.V0 - 10968U);
                    c.V0 = c.V0 & 2U;
                } while (c.V0 == 0U);
                break;
            }
            c.A0 = 2U;
            c.RA = 2147562736U;
            func_8006BB94(c, m);
            c.RA = 2147562744U;
            func_80075A5C(c, m);
            if (c.V0 != 0U) {
                c.RA = 2147562760U;
                func_80075B08(c, m);
            }
            c.A0 = 0U;
            c.RA = 2147562768U;
            VSync_game(c, m);
            c.RA = 2147562776U;
            func_8008331C(c, m);
            goto L_80012F14;
        // Restores the state captured when the paused mode was entered, then continues into a
        // normal pass body.
        L_80013C94:
            c.A0 = 1U;
            c.RA = 2147562792U;
            func_8007FB8C(c, m);
            c.A0 = 1U;
            c.RA = 2147562800U;
            func_8007FF34(c, m);
            a.WriteU32(c.GP + 2856U, c.S0);
            a.WriteU32(c.GP + 1740U, c.S3);
        // Pass body. A non-zero result from func_8006BB88 abandons the pass and restarts at
        // L_80012F14; otherwise GP+1896 counts each pass that gets this far.
        L_80013A14:
            c.RA = 2147562816U;
            func_800632E0(c, m);
            c.RA = 2147562824U;
            func_8006BB88(c, m);
            if (c.V0 != 0U) goto L_80012F14;
            c.V0 = a.ReadU32(c.GP + 1896U);
            c.V0 = c.V0 + 1U;
            a.WriteU32(c.GP + 1896U, c.V0);
            c.RA = 2147562856U;
            func_80012928(c, m);
            // GP+80 counts down to a single display enable. Positive values drop by one per pass,
            // zero is replaced by -1 together with SetDispMask(1), and negative values are left as
            // they are. Example: starting at 2, the next three passes store 1, 0 and -1, and only
            // the last of them calls SetDispMask(1).
            c.V0 = a.ReadU32(c.GP + 80U);
            if ((int)(c.V0) > 0) {
                c.V0 = c.V0 - 1U;
                a.WriteU32(c.GP + 80U, c.V0);
            } else if (c.V0 != 0U) {
                c.V0 = uint.MaxValue;
            } else {
                c.V0 = uint.MaxValue;
                a.WriteU32(c.GP + 80U, c.V0);
                c.A0 = 1U;
                c.RA = 2147562908U;
                SetDispMask_game(c, m);
            }
            // GP+2660 works as a one-shot request. When set, it is cleared after func_800116AC,
            // func_800611F0(4,30) and setting GP+2144 to 3. That value makes the selection below
            // skip the GP+3028 update on this pass.
            c.V0 = a.ReadU32(c.GP + 2660U);
            if (c.V0 != 0U) {
                c.RA = 2147562932U;
                func_800116AC(c, m);
                c.A0 = 4U;
                c.A1 = 30U;
                c.RA = 2147562944U;
                func_800611F0(c, m);
                c.V0 = 3U;
                a.WriteU32(c.GP + 2144U, c.V0);
                a.WriteU32(c.GP + 2660U, 0U);
                c.RA = 2147562964U;
                func_80063544(c, m);
            }
            c.V0 = 2148139008U;
            c.V0 = a.ReadU32(c.V0 + 6432U);
            if (c.V0 == 0U) {
                c.RA = 2147562992U;
                func_8005C128(c, m);
            }
            c.RA = 2147563000U;
            func_8008331C(c, m);
            // GP+2144 selects which halfword pair feeds func_80014558: 0 uses offsets 26 and 30, 1
            // uses 58 and 62, and any other value skips to L_80013BA0 and leaves GP+3028
            // unchanged. The record is the word at GP+2020's value + 44 + 4 * GP+2636. For
            // example, GP+2636 = 2 reads the pointer 52 bytes past that value.
            c.V0 = a.ReadU32(c.GP + 2144U);
            if (c.V0 == 0U) {
                c.V0 = a.ReadU32(c.GP + 2636U);
                c.V1 = a.ReadU32(c.GP + 2020U);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = a.ReadU32(c.V0 + 44U);
                c.A2 = 2148270080U;
                c.A2 = a.ReadU32(c.A2 - 1932U);
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 26U);
                c.A1 = (uint)(short)a.ReadU16(c.V0 + 30U);
            } else {
                if (c.V0 != c.S2) goto L_80013BA0;
                c.V0 = a.ReadU32(c.GP + 2636U);
                c.V1 = a.ReadU32(c.GP + 2020U);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = a.ReadU32(c.V0 + 44U);
                c.A2 = 2148270080U;
                c.A2 = a.ReadU32(c.A2 - 1932U);
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 58U);
                c.A1 = (uint)(short)a.ReadU16(c.V0 + 62U);
            }
            c.A3 = 2148270080U;
            c.A3 = a.ReadU32(c.A3 - 1924U);
            // Both signed halfwords are shifted into the upper 16 bits, so 5 becomes 327680 and -1
            // becomes 0xFFFF0000. A2 and A3 come from the words at 2148270080U minus 1932 and
            // minus 1924.
            c.A0 = c.A0 << 16;
            c.A1 = c.A1 << 16;
            c.RA = 2147563124U;
            func_80014558(c, m);
            // GP+3028 is the signed GP+2688 minus the sign-extended low half of the result, masked
            // to 16 bits. Example: 8192 - 1024 stores 7168, while 8192 - 9000 = -808 is stored as
            // 64728.
            c.V1 = (uint)(short)a.ReadU16(c.GP + 2688U);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 & 65535U;
            a.WriteU32(c.GP + 3028U, c.V1);
        // GP+2936 grows by 9830 per pass while it is at most 7864320 (signed). It therefore ends
        // no higher than 7874150 and then stays fixed.
        L_80013BA0:
            c.V1 = a.ReadU32(c.GP + 2936U);
            c.V0 = 7864320U;
            c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1U : 0U;
            if (c.V0 != 0U) {
                c.V0 = c.V1 + 9830U;
            } else {
                c.V0 = c.V1 + 9830U;
                a.WriteU32(c.GP + 2936U, c.V0);
            }
            c.RA = 2147563180U;
            func_8006DF14(c, m);
            c.RA = 2147563188U;
            func_800842E0(c, m);
            c.RA = 2147563196U;
            func_800862D8(c, m);
            a.WriteU16(c.GP + 2756U, (ushort)0);
            // Runs func_80061320(0) with SP moved. The word at S1 grows by 1020, the new value is
            // kept at SP+32, the old SP is stored at new - 4, and SP becomes new - 4. After the
            // call, SP is reloaded from that slot and the word shrinks by 1020, so the callee has
            // to leave SP where it found it. Example: 4000 becomes 5020, the old SP goes to 5016,
            // and the word is back to 4000 afterwards.
            c.V0 = a.ReadU32(c.S1);
            c.V0 = c.V0 + 1020U;
            a.WriteU32(c.S1, c.V0);
            a.WriteU32(c.SP + 32U, c.V0);
            c.V0 = c.V0 - 4U;
            a.WriteU32(c.V0, c.SP);
            c.SP = c.V0;
            c.A0 = 0U;
            c.RA = 2147563240U;
            func_80061320(c, m);
            c.SP = a.ReadU32(c.SP);
            c.V0 = a.ReadU32(c.S1);
            c.V0 = c.V0 - 1020U;
            a.WriteU32(c.S1, c.V0);
            // Reads the halfwords set by func_800137C0 again for the second func_80025F6C call of
            // the pass.
            c.A0 = a.ReadU16(c.GP + 2828U);
            c.A1 = a.ReadU16(c.GP + 2812U);
            c.RA = 2147563280U;
            func_80025F6C(c, m);
            c.V0 = a.ReadU32(c.GP + 2664U);
            if (c.V0 != 0U) {
                c.RA = 2147563304U;
                func_800758A4(c, m);
            }
            // The same SP switch as above, with its value kept at SP+36, this time around four
            // calls in a row instead of one.
            c.V0 = a.ReadU32(c.S1);
            c.V0 = c.V0 + 1020U;
            a.WriteU32(c.S1, c.V0);
            a.WriteU32(c.SP + 36U, c.V0);
            c.V0 = c.V0 - 4U;
            a.WriteU32(c.V0, c.SP);
            c.SP = c.V0;
            c.RA = 2147563344U;
            func_80047184(c, m);
            c.RA = 2147563352U;
            func_8007BE60(c, m);
            c.RA = 2147563360U;
            func_80082124(c, m);
            c.RA = 2147563368U;
            func_800826F8(c, m);
            c.SP = a.ReadU32(c.SP);
            c.V0 = a.ReadU32(c.S1);
            c.V0 = c.V0 - 1020U;
            a.WriteU32(c.S1, c.V0);
            // Closes the pair opened by func_80012928 in the pass body, re-enables the display
            // mask and starts the next pass.
            c.RA = 2147563396U;
            func_80012A68(c, m);
            c.RA = 2147563404U;
            func_80012950(c, m);
            c.A0 = 1U;
            c.RA = 2147563412U;
            SetDispMask_game(c, m);
            goto L_80013268;
        }
        #endregion
        #region 800137C0
        /// <summary>
        /// Derives three globals from the record whose address is at GP+2020, then makes three more
        /// calls. The signed halfwords at record+28 and +32 go to func_8002AE78. Its result is
        /// stored at GP+2828 and becomes A0 for func_8002AF34, with the same two halfwords as A1
        /// and A2, and that result goes to GP+2812. Only RA is saved, in a 24-byte frame, and
        /// GP+2912 is cleared last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800137C0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 2020U);
            c.SP = c.SP - 24U;
            a.WriteU32(c.SP + 16U, c.RA);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 28U);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 32U);
            c.RA = 2147563484U;
            func_8002AE78(c, m);
            // GP+2020 is read again because V0, which held it, was overwritten by func_8002AE78's
            // result.
            c.V1 = a.ReadU32(c.GP + 2020U);
            c.A1 = (uint)(short)a.ReadU16(c.V1 + 28U);
            c.A2 = (uint)(short)a.ReadU16(c.V1 + 32U);
            c.A0 = c.V0;
            a.WriteU32(c.GP + 2828U, c.A0);
            c.RA = 2147563516U;
            func_8002AF34(c, m);
            a.WriteU32(c.GP + 2812U, c.V0);
            c.RA = 2147563528U;
            func_8005C008(c, m);
            c.V0 = a.ReadU32(c.GP + 2020U);
            // The unsigned halfword at record+24 is shifted left by 13 and only the low 16 bits
            // are stored, so only its low 3 bits survive: 3 gives 24576 and 8 gives 0.
            // func_80012D20 reads GP+2688 as a signed halfword, so 4 to 7 read back negative; for
            // example, 4 gives -32768.
            c.V0 = a.ReadU16(c.V0 + 24U);
            c.V0 = c.V0 << 13;
            a.WriteU16(c.GP + 2688U, (ushort)c.V0);
            c.RA = 2147563560U;
            func_800744D4(c, m);
            c.RA = 2147563568U;
            func_80044D44(c, m);
            a.WriteU32(c.GP + 2912U, 0U);
            c.RA = a.ReadU32(c.SP + 16U);
            c.SP = c.SP + 24U;
        }
        #endregion
        #region 80013A44
        /// <summary>
        /// Copies A2 bytes from A1 to A0 in 32-byte blocks when both addresses are multiples of 4
        /// and A2 is at least 32. Each other case, and any tail left after the blocks, goes to
        /// func_8008F090 with A0, A1 and A2 as they stand and V0 holding the last test or load.
        /// func_8008F090 is called without setting RA, and this method returns as soon as that call
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013A44(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // Misaligned destination: V0 is set to A1 & 3 before the hand-off. Aligned destination
            // with a misaligned source: V0 is 1 when A2 < 32 (signed).
            c.V0 = c.A0 & 3U;
            if (c.V0 != 0U) {
                c.V0 = c.A1 & 3U;
            } else {
                c.V0 = c.A1 & 3U;
                if (c.V0 != 0U) {
                    c.V0 = ((int)(c.A2) < 32) ? 1U : 0U;
                } else {
                    // Each iteration moves eight words and advances both pointers by 32. A count
                    // that reaches exactly 0 returns without the hand-off. A count below 32,
                    // including 0 or a negative value on entry, hands off with V0 set to the next
                    // source word. Example: A2 = 80 copies two blocks, then passes 16 bytes on
                    // with both pointers 64 further along; A2 = 64 copies two blocks and returns.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = ((int)(c.A2) < 32) ? 1U : 0U;
                        if (c.V0 != 0U) {
                            c.V0 = a.ReadU32(c.A1);
                            break;
                        }
                        c.V0 = a.ReadU32(c.A1);
                        c.V1 = a.ReadU32(c.A1 + 4U);
                        a.WriteU32(c.A0, c.V0);
                        a.WriteU32(c.A0 + 4U, c.V1);
                        c.V0 = a.ReadU32(c.A1 + 8U);
                        c.V1 = a.ReadU32(c.A1 + 12U);
                        a.WriteU32(c.A0 + 8U, c.V0);
                        a.WriteU32(c.A0 + 12U, c.V1);
                        c.V0 = a.ReadU32(c.A1 + 16U);
                        c.V1 = a.ReadU32(c.A1 + 20U);
                        a.WriteU32(c.A0 + 16U, c.V0);
                        a.WriteU32(c.A0 + 20U, c.V1);
                        c.V0 = a.ReadU32(c.A1 + 24U);
                        c.V1 = a.ReadU32(c.A1 + 28U);
                        a.WriteU32(c.A0 + 24U, c.V0);
                        a.WriteU32(c.A0 + 28U, c.V1);
                        c.A0 = c.A0 + 32U;
                        c.A2 = c.A2 - 32U;
                        if (c.A2 == 0U) {
                            c.A1 = c.A1 + 32U;
                            return;
                        }
                        c.A1 = c.A1 + 32U;
                    }
                }
            }
            func_8008F090(c, m);
        }
        #endregion
    }
}
