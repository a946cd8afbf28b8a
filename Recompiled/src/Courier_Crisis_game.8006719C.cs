/*
 * Reads an input-style bitmask from func_80062C10 and applies it to a record whose pointer is
 * stored at A0+0xF98. This only happens when the mode word at +0x20 of that record equals both
 * words at A0+0 and A0+4. The bits move a slot index through 0..4, shift a target value at +0x0C
 * in steps of 72 wrapped by 360, step counters at record +0x44 and A0+0x0C, or write a new mode
 * into +0x20 or A0+0. Most handled paths then share one tail. That tail eases the current value at
 * +0x08 toward the target and, once they meet, marks the chosen slot's 568-byte entry under A0 and
 * may call func_80068960. Registers live in CpuContext and memory goes through PSMemory. S0–S2 and
 * RA sit in a 32-byte stack frame that the exit label restores, and two checks before the bitmask
 * is examined can leave early.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006719C(CpuContext c, IMemory m) {
            // Memory must be a PSMemory; any other IMemory makes this cast throw
            // InvalidCastException before any register changes.
            PSMemory mem = (PSMemory)m;
            // Opens a 0x20-byte frame; the four words saved at +0x10..+0x1C are read back at
            // L_80070678 in the same slots, so both ends must agree on these offsets.
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 0x0018, c.S2);
            c.S2 = c.A0;
            mem.WriteU32(c.SP + 0x001C, c.RA);
            mem.WriteU32(c.SP + 0x0014, c.S1);
            mem.WriteU32(c.SP + 0x0010, c.S0);
            // S1 points to the record all later offsets like +0x00, +0x0C and +0x40 refer to; it
            // is loaded once and not reloaded after calls.
            c.S1 = mem.ReadU32(c.S2 + 0x0F98);
            c.V1 = mem.ReadU32(c.S1 + 0x0040);
            c.V0 = 0x00000001;
            // A record flag +0x40 equal to 1 enables the timeout check below; any other value
            // skips straight to reading the bitmask.
            if (c.V1 == c.V0) {
                c.RA = 0x800671D4;
                func_800631CC(c, m);
                c.V1 = 0x800A0000;
                // Subtracts the value func_800631CC leaves in V0 from the word at 0x800A13DC; only
                // a signed difference of 1200 or more takes the early-exit branch.
                c.V1 = mem.ReadU32(c.V1 + 0x13DC);
                c.V1 = c.V1 - c.V0;
                c.V1 = ((int)c.V1 < 1200) ? 1u : 0u;
                if (c.V1 == 0) {
                    // On timeout the flag at +0x40 is cleared and the counter at +0x44 is copied
                    // to the global word at 0x800B0000-0x2AF0 before func_80068E7C runs and the
                    // method exits.
                    c.V0 = mem.ReadU32(c.S1 + 0x0044);
                    mem.WriteU32(c.S1 + 0x0040, 0x00000000);
                    c.At = 0x800B0000;
                    mem.WriteU32(c.At - 0x2AF0, c.V0);
                    c.RA = 0x80067208;
                    func_80068E7C(c, m);
                    goto L_80070678;
                }
            }
            c.RA = 0x80067218;
            // The result of func_80062C10 is kept in S0 as the bitmask; the tests below read S0
            // after several calls, so they depend on callees preserving S0.
            func_80062C10(c, m);
            c.V1 = mem.ReadU32(c.S2 + 0x0000);
            c.S0 = c.V0;
            c.V0 = 0x00000002;
            // Mode 2 in A0+0 gives func_80063170 a chance to end the step: a nonzero result with
            // record flag +0x40 clear leads to the exit below.
            if (c.V1 == c.V0) {
                c.RA = 0x80067234;
                func_80063170(c, m);
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU32(c.S1 + 0x0040);
                    if (c.V0 != 0) {
                        c.V0 = 0x00000001;
                    } else {
                        c.V0 = 0x00000001;
                        // Sets GP+0x1B4 to 1, clears GP+0x1B0 and stores 0x12 into A0+0, then
                        // exits without looking at the bitmask.
                        mem.WriteU32(c.GP + 0x01B4, c.V0);
                        c.V0 = 0x00000012;
                        mem.WriteU32(c.GP + 0x01B0, 0x00000000);
                        mem.WriteU32(c.S2 + 0x0000, c.V0);
                        goto L_80070678;
                    }
                }
            }
            // The whole bitmask handling runs only when record +0x20, A0+0 and A0+4 hold the same
            // value; otherwise control falls to the exit with nothing changed.
            c.V1 = mem.ReadU32(c.S1 + 0x0020);
            c.V0 = mem.ReadU32(c.S2 + 0x0000);
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU32(c.S2 + 0x0004);
                if (c.V1 == c.V0) {
                    c.A0 = c.S0;
                    c.RA = 0x8006728C;
                    // Passes the bitmask in A0 to func_8006A558 before any bit is tested.
                    func_8006A558(c, m);
                    // Bit 0x8 is tested first; bits 0x8 and 0x4 are mirrors of each other, so a
                    // change to one path usually needs the same change in the other.
                    c.V0 = c.S0 & 0x00000008;
                    if (c.V0 == 0) {
                        c.V0 = c.S0 & 0x00000004;
                    } else {
                        c.V0 = c.S0 & 0x00000004;
                        // Record +0x14 works as a latch: while it is nonzero, bits 0x8 and 0x4 go
                        // straight to the tail. Only the path that handles none of the bits clears
                        // it at the store just before L_80070A8C.
                        c.V0 = mem.ReadU32(c.S1 + 0x0014);
                        if (c.V0 != 0) {
                            c.V1 = 0x00000001;
                            goto L_80070A8C;
                        }
                        c.V1 = 0x00000001;
                        // Record +0x38 chooses the sub-mode: value 1 only toggles +0x3C, and any
                        // other value moves on to the counter or slot handling.
                        c.A0 = mem.ReadU32(c.S1 + 0x0038);
                        if (c.A0 != c.V1) {
                            mem.WriteU32(c.S1 + 0x0014, c.V1);
                        } else {
                            mem.WriteU32(c.S1 + 0x0014, c.V1);
                            // With +0x38 equal to 1, bit 0x8 sets +0x3C to 1 only if it was 0, and
                            // bit 0x4 later clears it only if it was 1.
                            c.V0 = mem.ReadU32(c.S1 + 0x003C);
                            if (c.V0 != 0) {
                                goto L_80070A8C;
                            }
                            mem.WriteU32(c.S1 + 0x003C, c.A0);
                            goto L_800706A4;
                        }
                        c.V0 = mem.ReadU32(c.S1 + 0x0040);
                        if (c.V0 != c.V1) {
                            c.V0 = 0x00000003;
                        } else {
                            c.V0 = 0x00000003;
                            // When flag +0x40 is 1, bit 0x8 raises the counter at +0x44. The
                            // unsigned test lets it grow only from 0..3, so it stops at 4, the
                            // same top bit 0x4's decrement starts from.
                            c.V0 = mem.ReadU32(c.S1 + 0x0044);
                            c.V0 = (c.V0 < 4) ? 1u : 0u;
                            if (c.V0 == 0) {
                                goto L_80070A8C;
                            }
                            c.A0 = 0x00000000;
                            c.RA = 0x800672FC;
                            func_8006C574(c, m);
                            c.V0 = mem.ReadU32(c.S1 + 0x0044);
                            c.V0 = c.V0 + 1;
                            // The new count is written both to the record and to the global at
                            // 0x800B0000-0x2AF0 at L_8007064C.
                            goto L_8007064C;
                        }
                        c.V1 = mem.ReadU32(c.S2 + 0x0000);
                        // func_80068864 runs with A2=0 only when A0+0 is 3 and +0x38 is 0. A0 here
                        // still holds the +0x38 value loaded above.
                        if (c.V1 == c.V0) {
                            if (c.A0 != 0) {
                                c.A0 = c.S2;
                            } else {
                                c.A0 = c.S2;
                                c.A1 = c.S1;
                                c.A2 = 0x00000000;
                                c.RA = 0x8006732C;
                                func_80068864(c, m);
                            }
                        }
                        c.A0 = 0x00000000;
                        c.RA = 0x80067334;
                        func_8006C574(c, m);
                        // Computes the slot entry offset as ((i*8+i)*8-i)*8, which is 568*i; for
                        // slot 2 it is ((16+2)*8-2)*8 = 1136, so the entry starts at A0+1136.
                        c.V1 = mem.ReadU32(c.S1 + 0x0000);
                        c.V0 = c.V1 << 0x00000003;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 0x00000003;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 0x00000003;
                        c.V0 = c.S2 + c.V0;
                        c.V1 = mem.ReadU16(c.V0 + 0x0054);
                        // Sets bit 0x4000 in the halfword at +0x54 of the current slot's entry
                        // before the slot index moves.
                        c.V1 = c.V1 | 0x00004000;
                        mem.WriteU16(c.V0 + 0x0054, (ushort)(c.V1));
                        c.V0 = mem.ReadU32(c.S1 + 0x0010);
                        c.V1 = mem.ReadU32(c.S1 + 0x000C);
                        c.A0 = mem.ReadU32(c.S1 + 0x0000);
                        // Bit 0x8 records direction bit 1 in +0x10, raises the target at +0x0C by
                        // 72 and lowers the slot index by one; five moves of 72 make a full 360.
                        c.V0 = c.V0 | 0x00000001;
                        c.V1 = c.V1 + 0x00000048;
                        c.A0 = c.A0 - 0x00000001;
                        mem.WriteU32(c.S1 + 0x0010, c.V0);
                        mem.WriteU32(c.S1 + 0x000C, c.V1);
                        // An index that drops below 0 is replaced with 4, so the slot index cycles
                        // 4,3,2,1,0,4.
                        if ((int)c.A0 >= 0) {
                            mem.WriteU32(c.S1 + 0x0000, c.A0);
                        } else {
                            mem.WriteU32(c.S1 + 0x0000, c.A0);
                            c.V0 = 0x00000004;
                            mem.WriteU32(c.S1 + 0x0000, c.V0);
                        }
                        // Picks the step stored in +0x04. It is -3 only when both direction bits
                        // are set (+0x10 == 3) and current +0x08 is at least the target; otherwise
                        // it is +3.
                        c.V0 = mem.ReadU32(c.S1 + 0x0010);
                        c.A0 = 0x00000003;
                        if (c.V0 == c.A0) {
                            c.V1 = mem.ReadU32(c.S1 + 0x000C);
                            c.V0 = mem.ReadU32(c.S1 + 0x0008);
                            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                            if (c.V0 != 0) {
                                c.V0 = 0xFFFFFFFD;
                            } else {
                                c.V0 = 0xFFFFFFFD;
                                mem.WriteU32(c.S1 + 0x0004, c.V0);
                                goto L_80070D08;
                            }
                        }
                        mem.WriteU32(c.S1 + 0x0004, c.A0);
                    L_80070D08:
                        c.V1 = mem.ReadU32(c.S1 + 0x000C);
                        // A target of 361 or more is reduced by 360; 300+72=372 becomes 12, while
                        // exactly 360 is kept.
                        c.V0 = ((int)c.V1 < 361) ? 1u : 0u;
                        if (c.V0 != 0) {
                            c.V0 = c.V1 - 360;
                            goto L_80070A8C;
                        }
                        c.V0 = c.V1 - 360;
                        mem.WriteU32(c.S1 + 0x000C, c.V0);
                        goto L_80070A8C;
                    }
                    // Reached with bit 0x8 clear; if bit 0x4 is also clear the checks continue at
                    // L_80070AF4 with bit 0x10.
                    if (c.V0 == 0) {
                        c.V0 = c.S0 & 0x00000010;
                        goto L_80070AF4;
                    }
                    c.V0 = c.S0 & 0x00000010;
                    c.V0 = mem.ReadU32(c.S1 + 0x0014);
                    if (c.V0 != 0) {
                        c.V1 = 0x00000001;
                        goto L_80070A8C;
                    }
                    c.V1 = 0x00000001;
                    // Bit 0x4 with +0x38 equal to 1 clears +0x3C only when it was exactly 1; other
                    // values go to the tail unchanged.
                    c.A0 = mem.ReadU32(c.S1 + 0x0038);
                    if (c.A0 != c.V1) {
                        mem.WriteU32(c.S1 + 0x0014, c.V1);
                        goto L_80070AD0;
                    }
                    mem.WriteU32(c.S1 + 0x0014, c.V1);
                    c.V0 = mem.ReadU32(c.S1 + 0x003C);
                    if (c.V0 != c.A0) {
                        goto L_80070A8C;
                    }
                    mem.WriteU32(c.S1 + 0x003C, 0x00000000);
                // Shared by both +0x3C toggles: calls func_8006C574 with 0 and goes to the tail.
                L_800706A4:
                    c.A0 = 0x00000000;
                    c.RA = 0x80067428;
                    func_8006C574(c, m);
                    goto L_80070A8C;
                L_80070AD0:
                    c.V0 = mem.ReadU32(c.S1 + 0x0040);
                    // With flag +0x40 set, bit 0x4 lowers the +0x44 counter; a count of 0 is left
                    // as is, so it never goes below 0.
                    if (c.V0 != c.V1) {
                        c.V0 = 0x00000003;
                        goto L_80070B38;
                    }
                    c.V0 = 0x00000003;
                    c.V0 = mem.ReadU32(c.S1 + 0x0044);
                    if (c.V0 == 0) {
                        goto L_80070A8C;
                    }
                    c.A0 = 0x00000000;
                    c.RA = 0x80067458;
                    func_8006C574(c, m);
                    c.V0 = mem.ReadU32(c.S1 + 0x0044);
                    c.V0 = c.V0 - 1;
                // Both counter paths store the new value here and then fall into the L_80070656
                // step below.
                L_8007064C:
                    mem.WriteU32(c.S1 + 0x0044, c.V0);
                    c.At = 0x800B0000;
                    mem.WriteU32(c.At - 0x2AF0, c.V0);
                // Lets pending interrupts be handled, then calls func_800687BC. Most handled bits
                // come here before the tail at L_80070A8C.
                L_80070656:
                    Interrupts.Poll(c, m);
                    c.RA = 0x80067478;
                    func_800687BC(c, m);
                    goto L_80070A8C;
                // Mirror of the bit 0x8 slot move. It optionally calls func_80068864 with A2=0,
                // marks the old entry with 0x4000, sets direction bit 2, lowers the target by 72
                // and raises the index.
                L_80070B38:
                    c.V1 = mem.ReadU32(c.S2 + 0x0000);
                    if (c.V1 == c.V0) {
                        if (c.A0 != 0) {
                            c.A0 = c.S2;
                        } else {
                            c.A0 = c.S2;
                            c.A1 = c.S1;
                            c.A2 = 0x00000000;
                            c.RA = 0x800674A4;
                            func_80068864(c, m);
                        }
                    }
                    c.A0 = 0x00000000;
                    c.RA = 0x800674AC;
                    func_8006C574(c, m);
                    c.V1 = mem.ReadU32(c.S1 + 0x0000);
                    c.V0 = c.V1 << 0x00000003;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 0x00000003;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 0x00000003;
                    c.V0 = c.S2 + c.V0;
                    c.V1 = mem.ReadU16(c.V0 + 0x0054);
                    c.V1 = c.V1 | 0x00004000;
                    mem.WriteU16(c.V0 + 0x0054, (ushort)(c.V1));
                    c.V0 = mem.ReadU32(c.S1 + 0x0010);
                    c.A0 = mem.ReadU32(c.S1 + 0x000C);
                    c.V1 = mem.ReadU32(c.S1 + 0x0000);
                    c.V0 = c.V0 | 0x00000002;
                    c.A0 = c.A0 - 0x00000048;
                    // The index is written before the range test; 5 or more is reset to 0, so it
                    // cycles 0..4.
                    c.V1 = c.V1 + 1;
                    mem.WriteU32(c.S1 + 0x0000, c.V1);
                    c.V1 = ((int)c.V1 < 5) ? 1u : 0u;
                    mem.WriteU32(c.S1 + 0x0010, c.V0);
                    if (c.V1 != 0) {
                        mem.WriteU32(c.S1 + 0x000C, c.A0);
                    } else {
                        mem.WriteU32(c.S1 + 0x000C, c.A0);
                        mem.WriteU32(c.S1 + 0x0000, 0x00000000);
                    }
                    // Here the step is +3 only when both direction bits are set and the current
                    // +0x08 is below the target; in every other case it is -3.
                    c.A0 = mem.ReadU32(c.S1 + 0x0010);
                    c.V0 = 0x00000003;
                    if (c.A0 != c.V0) {
                        c.V0 = 0xFFFFFFFD;
                    } else {
                        c.V0 = 0xFFFFFFFD;
                        c.V1 = mem.ReadU32(c.S1 + 0x000C);
                        c.V0 = mem.ReadU32(c.S1 + 0x0008);
                        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                        if (c.V0 == 0) {
                            c.V0 = 0xFFFFFFFD;
                        } else {
                            c.V0 = 0xFFFFFFFD;
                            mem.WriteU32(c.S1 + 0x0004, c.A0);
                            goto L_80070E88;
                        }
                    }
                    mem.WriteU32(c.S1 + 0x0004, c.V0);
                L_80070E88:
                    c.V0 = mem.ReadU32(c.S1 + 0x000C);
                    // A negative target gets 360 added, so 0-72=-72 becomes 288.
                    if ((int)c.V0 >= 0) {
                        c.V0 = c.V0 + 360;
                        goto L_80070A8C;
                    }
                    c.V0 = c.V0 + 360;
                    mem.WriteU32(c.S1 + 0x000C, c.V0);
                    goto L_80070A8C;
                // Bit 0x10, handled only when A0+0 is 3, raises the 16-bit counter at A0+0x0C.
                L_80070AF4:
                    if (c.V0 == 0) {
                        c.V0 = 0x00000003;
                    } else {
                        c.V0 = 0x00000003;
                        c.V1 = mem.ReadU32(c.S2 + 0x0000);
                        if (c.V1 != c.V0) {
                            goto L_80070656;
                        }
                        c.RA = 0x80067578;
                        // The counter moves only if func_8006BFCC returns 1, or func_8006C008
                        // returns 4; otherwise control goes to L_80070656.
                        func_8006BFCC(c, m);
                        c.V1 = 0x00000001;
                        if (c.V0 != c.V1) {
                            c.RA = 0x8006758C;
                            func_8006C008(c, m);
                            c.V1 = 0x00000004;
                            if (c.V0 != c.V1) {
                                goto L_80070656;
                            }
                        }
                        c.A0 = 0x00000000;
                        c.RA = 0x800675A0;
                        func_8006C574(c, m);
                        // Increments the halfword, then sign-extends it for the signed comparison
                        // with the limit from func_8006C094.
                        c.S0 = mem.ReadU16(c.S2 + 0x000C);
                        c.S0 = c.S0 + 1;
                        mem.WriteU16(c.S2 + 0x000C, (ushort)(c.S0));
                        c.S0 = c.S0 << 0x00000010;
                        c.S0 = (uint)((int)c.S0 >> 16);
                        c.RA = 0x800675BC;
                        func_8006C094(c, m);
                        c.S0 = (int)c.S0 < (int)c.V0 ? 1u : 0u;
                        // At or above the limit, the counter is set to the limit minus 1, which
                        // keeps it in 0..limit-1 when counting up.
                        if (c.S0 != 0) {
                            c.A0 = c.S2;
                        } else {
                            c.A0 = c.S2;
                            c.RA = 0x800675D0;
                            func_8006C094(c, m);
                            c.V0 = c.V0 - 1;
                            mem.WriteU16(c.S2 + 0x000C, (ushort)(c.V0));
                            c.A0 = c.S2;
                        }
                        c.A1 = c.S1;
                        // Both counter paths call func_80068864 with A2=1, unlike the slot moves,
                        // which use A2=0.
                        c.A2 = 0x00000001;
                        c.RA = 0x800675E8;
                        func_80068864(c, m);
                        goto L_80070656;
                    }
                    // Bit 0x20 is the downward mirror of bit 0x10, with the same mode and call
                    // conditions.
                    c.V0 = c.S0 & 0x00000020;
                    if (c.V0 == 0) {
                        c.V0 = 0x00000003;
                    } else {
                        c.V0 = 0x00000003;
                        c.V1 = mem.ReadU32(c.S2 + 0x0000);
                        if (c.V1 != c.V0) {
                            goto L_80070656;
                        }
                        c.RA = 0x80067614;
                        func_8006BFCC(c, m);
                        c.V1 = 0x00000001;
                        if (c.V0 != c.V1) {
                            c.RA = 0x80067628;
                            func_8006C008(c, m);
                            c.V1 = 0x00000004;
                            if (c.V0 != c.V1) {
                                goto L_80070656;
                            }
                        }
                        c.A0 = 0x00000000;
                        c.RA = 0x8006763C;
                        func_8006C574(c, m);
                        c.V0 = mem.ReadU16(c.S2 + 0x000C);
                        c.V0 = c.V0 - 1;
                        mem.WriteU16(c.S2 + 0x000C, (ushort)(c.V0));
                        // Shifting the 16-bit result into the top half exposes its sign; a
                        // negative counter is reset to 0.
                        c.V0 = c.V0 << 0x00000010;
                        if ((int)c.V0 >= 0) {
                            c.A0 = c.S2;
                        } else {
                            c.A0 = c.S2;
                            mem.WriteU16(c.S2 + 0x000C, (ushort)(0x0000));
                        }
                        c.A1 = c.S1;
                        c.A2 = 0x00000001;
                        c.RA = 0x80067668;
                        func_80068864(c, m);
                        goto L_80070656;
                    }
                    // Any of the bits in 0x01E00000 starts this group, which acts only when A0+0
                    // is 3.
                    c.V0 = 0x01E00000;
                    c.V0 = c.S0 & c.V0;
                    if (c.V0 == 0) {
                        c.V0 = 0x00000003;
                    } else {
                        c.V0 = 0x00000003;
                        c.V1 = mem.ReadU32(c.S2 + 0x0000);
                        if (c.V1 != c.V0) {
                            goto L_80070A8C;
                        }
                        c.RA = 0x80067698;
                        // func_8006C008 is called up to three times; the group continues on
                        // results 1 or 0 from the earlier calls, or 4 from the last, and otherwise
                        // goes to the tail.
                        func_8006C008(c, m);
                        c.V1 = 0x00000001;
                        if (c.V0 == c.V1) {
                            c.V1 = 0x01200000;
                        } else {
                            c.V1 = 0x01200000;
                            c.RA = 0x800676AC;
                            func_8006C008(c, m);
                            if (c.V0 == 0) {
                                c.V1 = 0x01200000;
                            } else {
                                c.V1 = 0x01200000;
                                c.RA = 0x800676BC;
                                func_8006C008(c, m);
                                c.V1 = 0x00000004;
                                if (c.V0 != c.V1) {
                                    c.V1 = 0x01200000;
                                    goto L_80070A8C;
                                }
                                c.V1 = 0x01200000;
                            }
                        }
                        // Both bits of 0x01200000 together call func_8006C574 with 7, set GP+0x1CC
                        // to 1 and store 0x12 into the record's mode word at +0x20.
                        c.V0 = c.S0 & c.V1;
                        if (c.V0 != c.V1) {
                            c.V1 = 0x00A00000;
                        } else {
                            c.V1 = 0x00A00000;
                            c.A0 = 0x00000007;
                            c.RA = 0x800676DC;
                            func_8006C574(c, m);
                            c.V0 = 0x00000001;
                            mem.WriteU32(c.GP + 0x01CC, c.V0);
                            c.V0 = 0x00000012;
                            mem.WriteU32(c.S1 + 0x0020, c.V0);
                            goto L_80070A8C;
                        }
                        // If both bits of 0x00A00000 are set, the check continues only when
                        // func_8006C008 returns 4. The last test then calls it once more if both
                        // bits of 0x01400000 are set.
                        c.V0 = c.S0 & c.V1;
                        if (c.V0 != c.V1) {
                            c.V1 = 0x01400000;
                        } else {
                            c.V1 = 0x01400000;
                            c.RA = 0x80067704;
                            func_8006C008(c, m);
                            c.V1 = 0x00000004;
                            if (c.V0 != c.V1) {
                                c.V1 = 0x01400000;
                                goto L_80070A8C;
                            }
                            c.V1 = 0x01400000;
                        }
                        c.V0 = c.S0 & c.V1;
                        if (c.V0 != c.V1) {
                            goto L_80070A8C;
                        }
                        c.RA = 0x80067724;
                        func_8006C008(c, m);
                        goto L_80070A8C;
                    }
                    // Bit 0x1: with flag +0x40 set, it only calls func_8006C574 with 2.
                    c.V0 = c.S0 & 0x00000001;
                    if (c.V0 == 0) {
                        c.V0 = 0x08000000;
                    } else {
                        c.V0 = 0x08000000;
                        c.V0 = mem.ReadU32(c.S1 + 0x0040);
                        if (c.V0 != 0) {
                            c.A0 = 0x00000002;
                            goto L_80070B4C;
                        }
                        c.A0 = 0x00000002;
                        c.V0 = mem.ReadU32(c.S2 + 0x0000);
                        c.S0 = 0x00000003;
                        // In mode 3, bit 0x1 hands A0 to func_80067ADC instead of resetting the
                        // record.
                        if (c.V0 == c.S0) {
                            c.A0 = c.S2;
                            c.RA = 0x80067760;
                            func_80067ADC(c, m);
                            goto L_80070656;
                        }
                        c.A0 = 0x00000001;
                        c.RA = 0x80067770;
                        func_8006C574(c, m);
                        // Otherwise it sets the slot index to 4 and stores func_800653C0's result
                        // (called with 4) as the target, +0x1C and the current +0x08. It also
                        // zeroes the step, calls func_80067E7C, and writes mode 3 (held in S0) to
                        // +0x20.
                        c.A0 = 0x00000004;
                        c.V0 = 0x00000004;
                        mem.WriteU32(c.S1 + 0x0000, c.V0);
                        c.RA = 0x80067780;
                        func_800653C0(c, m);
                        mem.WriteU32(c.S1 + 0x000C, c.V0);
                        c.V1 = mem.ReadU32(c.S1 + 0x000C);
                        c.A0 = c.S2;
                        mem.WriteU32(c.S1 + 0x001C, c.V0);
                        mem.WriteU32(c.S1 + 0x0004, 0x00000000);
                        mem.WriteU32(c.S1 + 0x0008, c.V1);
                        c.RA = 0x8006779C;
                        func_80067E7C(c, m);
                        mem.WriteU32(c.S1 + 0x0020, c.S0);
                        goto L_80070656;
                    }
                    // Bit 0x08000000 with +0x38 and +0x40 both 0 calls func_8006C574. Outside mode
                    // 3 it passes 2; in mode 3 it passes 1, stores mode 2 in +0x20 and sets +0x34
                    // to 1.
                    c.V0 = c.S0 & c.V0;
                    if (c.V0 == 0) {
                        c.V0 = 0x02000000;
                        goto L_80070E4C;
                    }
                    c.V0 = 0x02000000;
                    c.V0 = mem.ReadU32(c.S1 + 0x0038);
                    if (c.V0 != 0) {
                        c.V0 = 0x08000000;
                    } else {
                        c.V0 = 0x08000000;
                        c.V0 = mem.ReadU32(c.S1 + 0x0040);
                        if (c.V0 != 0) {
                            c.V0 = 0x08000000;
                        } else {
                            c.V0 = 0x08000000;
                            c.V1 = mem.ReadU32(c.S2 + 0x0000);
                            c.V0 = 0x00000003;
                            if (c.V1 != c.V0) {
                                c.A0 = 0x00000002;
                                goto L_80070B4C;
                            }
                            c.A0 = 0x00000002;
                            c.A0 = 0x00000001;
                            c.RA = 0x800677E8;
                            func_8006C574(c, m);
                            c.V0 = 0x00000002;
                            mem.WriteU32(c.S1 + 0x0020, c.V0);
                            c.V0 = 0x00000001;
                            mem.WriteU32(c.S1 + 0x0034, c.V0);
                            goto L_80070656;
                        }
                    }
                    c.V0 = c.S0 & c.V0;
                    if (c.V0 == 0) {
                        c.V0 = 0x00000001;
                        goto L_80070DF4;
                    }
                    c.V0 = 0x00000001;
                    // If +0x38 is 1 and flag +0x40 is clear, the same bit instead clears +0x38 and
                    // calls func_8006C574 with 0. Otherwise bit 0x02000000 is checked next.
                    c.V1 = mem.ReadU32(c.S1 + 0x0038);
                    if (c.V1 != c.V0) {
                        c.V0 = 0x02000000;
                        goto L_80070E4C;
                    }
                    c.V0 = 0x02000000;
                    c.V0 = mem.ReadU32(c.S1 + 0x0040);
                    if (c.V0 != 0) {
                        c.V0 = 0x02000000;
                        goto L_80070E4C;
                    }
                    c.V0 = 0x02000000;
                    mem.WriteU32(c.S1 + 0x0038, 0x00000000);
                    c.A0 = 0x00000000;
                L_80070B4C:
                    c.RA = 0x80067838;
                    func_8006C574(c, m);
                    goto L_80070656;
                L_80070DF4:
                    c.V0 = 0x02000000;
                L_80070E4C:
                    c.V0 = c.S0 & c.V0;
                    if (c.V0 == 0) {
                        c.V0 = 0x00000002;
                    } else {
                        c.V0 = 0x00000002;
                        c.V1 = mem.ReadU32(c.S2 + 0x0000);
                        if (c.V1 != c.V0) {
                            c.V0 = 0x00000003;
                        } else {
                            c.V0 = 0x00000003;
                            c.A0 = 0x00000001;
                            c.RA = 0x80067868;
                            func_8006C574(c, m);
                            // In mode 2 with flag +0x40 equal to 1, it clears the flag, publishes
                            // +0x44 to the global and calls func_80068E7C, as the timeout path
                            // does at the start.
                            c.V1 = mem.ReadU32(c.S1 + 0x0040);
                            c.V0 = 0x00000001;
                            if (c.V1 != c.V0) {
                                c.A0 = c.S2;
                            } else {
                                c.A0 = c.S2;
                                c.V0 = mem.ReadU32(c.S1 + 0x0044);
                                mem.WriteU32(c.S1 + 0x0040, 0x00000000);
                                c.At = 0x800B0000;
                                mem.WriteU32(c.At - 0x2AF0, c.V0);
                                c.RA = 0x80067890;
                                func_80068E7C(c, m);
                                goto L_80070656;
                            }
                            // Otherwise the current value jumps to the target and the step is
                            // zeroed, so the tail is skipped and the slot is used at once.
                            c.V0 = mem.ReadU32(c.S1 + 0x000C);
                            mem.WriteU32(c.S1 + 0x0004, 0x00000000);
                            mem.WriteU32(c.S1 + 0x0008, c.V0);
                            c.RA = 0x800678A8;
                            func_80067E7C(c, m);
                            c.V1 = mem.ReadU32(c.S1 + 0x0000);
                            // The unsigned test sends any slot index of 5 or more to L_80070656
                            // without choosing a mode.
                            c.V0 = (c.V1 < 5) ? 1u : 0u;
                            if (c.V0 == 0) {
                                c.V0 = c.V1 << 0x00000002;
                                goto L_80070656;
                            }
                            c.V0 = c.V1 << 0x00000002;
                            // Reads a handler address from the table at 0x80010000+0x6FC plus four
                            // times the slot index; the five known addresses jump to the handlers
                            // below.
                            c.At = 0x80010000;
                            c.At = c.At + c.V0;
                            c.V0 = mem.ReadU32(c.At + 0x06FC);
                            switch (c.V0) {
                                case 0x800678D4: goto L_80070E04;
                                case 0x800678E0: goto L_80070E24;
                                case 0x800678EC: goto L_80070E44;
                                case 0x80067904: goto L_80070E58;
                                case 0x80067910: goto L_80070E78;
                            }
                            // Any other address read from the table is passed to Dispatcher.Call,
                            // and the method returns right after that call.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                        L_80070E04:
                            c.V0 = 0x00000004;
                            mem.WriteU32(c.S1 + 0x0020, c.V0);
                            goto L_80070656;
                        L_80070E24:
                            c.V0 = 0x00000009;
                            mem.WriteU32(c.S1 + 0x0020, c.V0);
                            goto L_80070656;
                        // This handler's new mode is the result of func_800653E8, called with the
                        // address 0x800B0000-0x2E64.
                        L_80070E44:
                            c.A0 = 0x800B0000;
                            c.A0 = c.A0 - 0x2E64;
                            c.RA = 0x800678FC;
                            func_800653E8(c, m);
                            mem.WriteU32(c.S1 + 0x0020, c.V0);
                            goto L_80070656;
                        L_80070E58:
                            c.V0 = 0x00000008;
                            mem.WriteU32(c.S1 + 0x0020, c.V0);
                            goto L_80070656;
                        // This handler calls func_8006C3B4 with the same address and stores mode
                        // 3. It then leaves through L_80070678, so it skips both L_80070656 and
                        // the tail.
                        L_80070E78:
                            c.A0 = 0x800B0000;
                            c.A0 = c.A0 - 0x2E64;
                            c.RA = 0x80067920;
                            func_8006C3B4(c, m);
                            c.V0 = 0x00000003;
                            mem.WriteU32(c.S1 + 0x0020, c.V0);
                            goto L_80070678;
                        }
                        if (c.V1 != c.V0) {
                            goto L_80070A8C;
                        }
                        c.A0 = c.S2;
                        c.RA = 0x8006793C;
                        func_80067ADC(c, m);
                        goto L_80070656;
                    }
                    // Reached only when no bit above was handled; clearing the latch lets bit 0x8
                    // or 0x4 act again on a later call.
                    mem.WriteU32(c.S1 + 0x0014, 0x00000000);
                // The tail adds the sign-extended low half of func_80067C88's result, called with
                // the record, to the current value at +0x08.
                L_80070A8C:
                    c.A0 = c.S1;
                    c.RA = 0x80067950;
                    func_80067C88(c, m);
                    c.V1 = mem.ReadU32(c.S1 + 0x0008);
                    c.V0 = c.V0 << 0x00000010;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = c.V1 + c.V0;
                    // The sum is wrapped into range: 361 or more loses 360, then a negative value
                    // gains 360.
                    c.V0 = ((int)c.V1 < 361) ? 1u : 0u;
                    if (c.V0 != 0) {
                        mem.WriteU32(c.S1 + 0x0008, c.V1);
                    } else {
                        mem.WriteU32(c.S1 + 0x0008, c.V1);
                        c.V0 = c.V1 - 360;
                        mem.WriteU32(c.S1 + 0x0008, c.V0);
                    }
                    c.V0 = mem.ReadU32(c.S1 + 0x0008);
                    if ((int)c.V0 >= 0) {
                        c.V0 = c.V0 + 360;
                    } else {
                        c.V0 = c.V0 + 360;
                        mem.WriteU32(c.S1 + 0x0008, c.V0);
                    }
                    // Snaps the current value to the target when it lies strictly within 3 of it.
                    // With target 72, a current 70 passes 69<70<75 and becomes 72.
                    c.V1 = mem.ReadU32(c.S1 + 0x000C);
                    c.A0 = mem.ReadU32(c.S1 + 0x0008);
                    c.V0 = c.V1 - 3;
                    c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V0 = c.V1 + 3;
                    } else {
                        c.V0 = c.V1 + 3;
                        c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0u;
                        if (c.V0 != 0) {
                            mem.WriteU32(c.S1 + 0x0008, c.V1);
                        }
                    }
                    c.V1 = mem.ReadU32(c.S1 + 0x0008);
                    c.V0 = mem.ReadU32(c.S1 + 0x000C);
                    // On arrival the step and direction bits are cleared. The slot's halfword
                    // +0x54 is zeroed, dropping the 0x4000 mark, and +0x5C is set to 1.
                    if (c.V1 == c.V0) {
                        c.V1 = mem.ReadU32(c.S1 + 0x0000);
                        mem.WriteU32(c.S1 + 0x0004, 0x00000000);
                        mem.WriteU32(c.S1 + 0x0010, 0x00000000);
                        c.V0 = c.V1 << 0x00000003;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 0x00000003;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 0x00000003;
                        c.V0 = c.S2 + c.V0;
                        mem.WriteU16(c.V0 + 0x0054, (ushort)(0x0000));
                        c.V1 = mem.ReadU32(c.S1 + 0x0000);
                        c.V0 = c.V1 << 0x00000003;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 0x00000003;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 0x00000003;
                        c.V0 = c.S2 + c.V0;
                        c.V1 = 0x00000001;
                        mem.WriteU16(c.V0 + 0x005C, (ushort)(c.V1));
                        c.V1 = mem.ReadU32(c.S2 + 0x0000);
                        c.V0 = 0x00000003;
                        if (c.V1 == c.V0) {
                            // In mode 3, func_8006C0C4 gets the signed counter at A0+0x0C and the
                            // slot index. Its result selects the code passed to func_80068960 as
                            // slot index plus 26, 16 or 6.
                            c.A0 = (uint)(short)mem.ReadU16(c.S2 + 0x000C);
                            c.A1 = mem.ReadU32(c.S1 + 0x0000);
                            c.RA = 0x80067A34;
                            func_8006C0C4(c, m);
                            // A result of -1 selects slot index plus 26.
                            c.V1 = 0xFFFFFFFF;
                            if (c.V0 != c.V1) {
                                c.A0 = c.S2;
                            } else {
                                c.A0 = c.S2;
                                c.A2 = mem.ReadU32(c.S1 + 0x0000);
                                c.A1 = c.A2 & 0x0000FFFF;
                                c.A2 = c.A2 + 26;
                                goto L_80070CDC;
                            }
                            // Indexes a table of 8-byte entries, five per counter value, at
                            // 0x800B0000-0x2E44. Counter 2 with slot 3 reads offset (2*5+3)*8 =
                            // 104.
                            c.V1 = (uint)(short)mem.ReadU16(c.S2 + 0x000C);
                            c.A0 = mem.ReadU32(c.S1 + 0x0000);
                            c.V0 = c.V1 << 0x00000002;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 0x00000003;
                            c.At = 0x800B0000;
                            c.At = c.At + c.V0;
                            c.V1 = mem.ReadU32(c.At - 0x2E44);
                            c.V0 = 0x00000001;
                            // A table word of 1, together with func_8006C008 returning 0, selects
                            // slot index plus 16; all other cases use plus 6.
                            if (c.V1 == c.V0) {
                                c.RA = 0x80067A8C;
                                func_8006C008(c, m);
                                if (c.V0 != 0) {
                                    c.A0 = c.S2;
                                } else {
                                    c.A0 = c.S2;
                                    c.A2 = mem.ReadU32(c.S1 + 0x0000);
                                    c.A1 = c.A2 & 0x0000FFFF;
                                    c.A2 = c.A2 + 16;
                                    goto L_80070CDC;
                                }
                            }
                            c.A2 = mem.ReadU32(c.S1 + 0x0000);
                            c.A0 = c.S2;
                            c.A1 = c.A2 & 0x0000FFFF;
                            c.A2 = c.A2 + 6;
                        L_80070CDC:
                            c.A2 = c.A2 & 0x0000FFFF;
                            c.RA = 0x80067AC0;
                            func_80068960(c, m);
                        }
                    }
                }
            }
            // Single exit for every path except the Dispatcher.Call return; it restores RA, S2, S1
            // and S0 from the frame and pops 0x20 bytes.
            L_80070678:
            c.RA = mem.ReadU32(c.SP + 0x001C);
            c.S2 = mem.ReadU32(c.SP + 0x0018);
            c.S1 = mem.ReadU32(c.SP + 0x0014);
            c.S0 = mem.ReadU32(c.SP + 0x0010);
            c.SP = c.SP + 0x00000020;
        }
        
    }
}
