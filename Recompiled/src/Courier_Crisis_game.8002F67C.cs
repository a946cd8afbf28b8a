/*
 * Walks a record's chain of 52-byte entries, then runs up to two movement passes that step a
 * three-component position, held in stack slots, toward a target and hand it to helper routines in
 * loops. func_8002F67C saves the S registers and RA in a 0x50-byte frame, stores A1 at GP+0x460,
 * runs Body and restores the registers, so the result comes back in V0. Body finds the 16-byte
 * record for index S2 in the table reached through 0x800A0DAC and scans its entry chain for a
 * tagged entry. MatchEntries picks the start entries, and Body then runs the S1-based pass, the
 * S3-based pass, or both. The helpers share state only through CpuContext registers, frame slots
 * 0x10–0x30 and globals at GP offsets 0x424–0x460.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    
    // 0x8002F67C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002F67C(CpuContext c, IMemory m) {
        var ms = (PSMemory)m;

        // Frame layout: 0x10 holds a fifth call argument, 0x18–0x20 the current position,
        // 0x24–0x2C its target, 0x30 an entry pointer shared with callees, and 0x38–0x4C the saved
        // registers.
        c.SP -= 0x50;
        ms.WriteU32(c.SP + 0x40u, c.S2);
        ms.WriteU32(c.SP + 0x4Cu, c.RA);
        ms.WriteU32(c.SP + 0x48u, c.S4);
        ms.WriteU32(c.SP + 0x44u, c.S3);
        ms.WriteU32(c.SP + 0x3Cu, c.S1);
        ms.WriteU32(c.SP + 0x38u, c.S0);
        // The caller's second argument is kept in a global before Body runs; nothing in this file
        // reads it back.
        ms.WriteU32(c.GP + 0x460u, c.A1);

        // Body leaves its result in V0, and the restore sequence below does not touch V0.
        Body(c, m, ms);

        // The registers are reloaded from the same slots they were saved to, so Body and its
        // callees must leave SP as they found it.
        c.RA = ms.ReadU32(c.SP + 0x4Cu);
        c.S4 = ms.ReadU32(c.SP + 0x48u);
        c.S3 = ms.ReadU32(c.SP + 0x44u);
        c.S2 = ms.ReadU32(c.SP + 0x40u);
        c.S1 = ms.ReadU32(c.SP + 0x3Cu);
        c.S0 = ms.ReadU32(c.SP + 0x38u);
        c.SP = c.SP + 0x50;

        static void Body(CpuContext c, IMemory m, PSMemory ms) {
            // S2 holds the record index for the whole body.
            c.S2 = c.A0;
            c.RA = 0x8002F6A4u;
            // A non-zero V0 from func_8002D364 sends the request to func_8002EEF0 below, and the
            // rest of Body is skipped.
            func_8002D364(c, m);
            c.A1 = ms.ReadU32(0x800A0DACu);
            c.V1 = ms.ReadU32(c.A1 + 0x48u);
            c.S1 = 0u;
            // Records are 16 bytes, so index 3 gives offset 0x30 from the table base read at
            // root+0x48.
            c.A0 = c.S2 << 4;
            ms.WriteU32(c.GP + 0x42Cu, c.S2);
            c.V1 = c.V1 + c.A0;
            // GP+0x428 keeps the record address; later code reloads the record through it instead
            // of recomputing it.
            ms.WriteU32(c.GP + 0x428u, c.V1);
            c.S3 = 0u;
            // On this path V0 comes from func_8002EEF0, which is called with the index and the
            // earlier result.
            if (c.V0 != 0) {
                c.A0 = c.S2;
                c.A1 = c.V0;
                c.RA = 0x8002F6DCu;
                func_8002EEF0(c, m);
                return;
            }

            c.V1 = ms.ReadU32(ms.ReadU32(c.A1 + 0x48u) + c.A0);
            // Without bit 0x400 both passes run. With it, bit 0x2000 enables the S1 pass (T1) and
            // bit 0x4000 enables the S3 pass (S4), and exactly one of them must be set or Body
            // returns 1 at once. Flags 0x2400 run only the S1 pass, while 0x6400 runs neither.
            if ((c.V1 & 0x400u) == 0) {
                c.S4 = 1u;
                c.T1 = 1u;
            } else {
                c.S4 = c.V1 & 0x4000u;
                c.T1 = c.V1 & 0x2000u;
                if ((c.S4 == 0) == (c.T1 == 0)) {
                    c.V0 = 1u;
                    return;
                }
            }

            c.V0 = ms.ReadU32(c.GP + 0x428u);
            // The u16 at record+0xA is the first entry index in the 52-byte table at 0x800A148C; a
            // value above 0x7FFF means the chain is empty.
            c.V1 = ms.ReadU16(c.V0 + 0xAu);
            ms.WriteU32(c.GP + 0x430u, 0u);
            ms.WriteU32(c.GP + 0x43Cu, 0u);
            // Slot 0x30 must start at zero because the scan writes it only when it meets an entry
            // tagged 0x180.
            ms.WriteU32(c.SP + 0x30u, 0u);
            if (c.V1 > 0x7FFFu) {
                c.V0 = 1u;
                return;
            }
            c.A0 = ms.ReadU32(0x800A148Cu);
            c.A1 = c.A0 + c.V1 * 52u;
            c.T0 = 0x80u;
            // A computed address of zero is treated as the end of the chain, the same sentinel
            // that NextEntry returns.
            if (c.A1 == 0) {
                c.V0 = 1u;
                return;
            }
            c.A3 = 0x180u;
            c.A2 = 0x7FFFu;
            // The scan follows the u16 link at +0 of each entry. It stops at the first entry whose
            // u16 at +2 has bits 0xF80 equal to 0x80 (for example 0x0085) and keeps that entry in
            // A1. Before that point, the last entry whose low 12 bits are 0x180 is stored in slot
            // 0x30.
            do {
                Interrupts.Poll(c, m);
                c.V1 = ms.ReadU16(c.A1 + 0x2u);
                c.V0 = c.V1 & 0xFFFu;
                if ((c.V1 & 0xF80u) == c.T0) {
                    break;
                }
                if (c.V0 == c.A3) {
                    ms.WriteU32(c.SP + 0x30u, c.A1);
                }
                c.V1 = ms.ReadU16(c.A1);
                c.A1 = NextEntry(c.A0, c.V1);
                c.V0 = c.A1;
            } while (c.A1 != 0);
            // Reaching the end of the chain without that entry returns 1 with no movement.
            if (c.A1 == 0) {
                c.V0 = 1u;
                return;
            }

            // Unless flag bits 0x08 and 0x10 are both set, MatchEntries may replace the default
            // start entries in S1 and S3.
            c.V0 = ms.ReadU32(ms.ReadU32(ms.ReadU32(0x800A0DACu) + 0x48u) + (c.S2 << 4));
            c.V1 = 0x18u;
            c.V0 = c.V0 & 0x18u;
            if (c.V0 != c.V1) {
                MatchEntries(c, m, ms);
            }

            // Any start entry that MatchEntries left at zero falls back to the entry found by the
            // scan.
            if (c.S1 == 0) {
                c.S1 = c.A1;
            }
            if (c.S3 == 0) {
                c.S3 = c.A1;
            }

            c.A0 = c.S2;
            // The S1 pass sign-extends the entry's s16 values at +4/+6/+8 into the position slots
            // and those at +0x14/+0x16/+0x18 into the target slots.
            if (c.T1 != 0) {
                c.V0 = ReadS16(ms, c.S1 + 0x4u);
                ms.WriteU32(c.SP + 0x18u, c.V0);
                c.V0 = ReadS16(ms, c.S1 + 0x6u);
                ms.WriteU32(c.SP + 0x1Cu, c.V0);
                c.V0 = ReadS16(ms, c.S1 + 0x8u);
                ms.WriteU32(c.SP + 0x20u, c.V0);
                c.V0 = ReadS16(ms, c.S1 + 0x14u);
                ms.WriteU32(c.SP + 0x24u, c.V0);
                c.V0 = ReadS16(ms, c.S1 + 0x16u);
                ms.WriteU32(c.SP + 0x28u, c.V0);
                c.V0 = ReadS16(ms, c.S1 + 0x18u);
                c.A1 = 1u;
                c.A2 = 1u;
                ms.WriteU32(c.SP + 0x2Cu, c.V0);
                c.RA = 0x8002FA20u;
                // func_8002D498 is called with flag pairs (1,1) and then (0,0). The first result,
                // in S0, is how far StepAxis moves the position; the second, left in V0, is how
                // far it pulls the target back.
                func_8002D498(c, m);
                c.S0 = c.V0;
                c.A0 = c.S2;
                c.A1 = 0u;
                c.A2 = 0u;
                c.RA = 0x8002FA34u;
                func_8002D498(c, m);
                StepTowardTarget(c, ms);

                // When the record's mode value is 7, the search loop is skipped and GP+0x440
                // becomes 1, which the later func_8002D8FC calls receive as A1.
                if (IsModeSeven(c, ms)) {
                    c.V0 = 1u;
                    ms.WriteU32(c.GP + 0x440u, c.V0);
                } else {
                    c.V0 = 1u;
                    c.A0 = c.S2;
                    c.RA = 0x8002FBA8u;
                    func_8002D3C0(c, m);
                    ms.WriteU32(c.GP + 0x424u, 0u);
                    // Each round passes a value from func_8002D3DC, together with the position, to
                    // func_8002F50C. It then calls func_8002DFC0 with slot 0x30 cleared as an
                    // out-pointer and a zero fifth argument at SP+0x10. A non-zero result lets
                    // MarkSegment use the entry address in slot 0x30, and the loop repeats until
                    // the result is zero.
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = ms.ReadU32(ms.ReadU32(c.GP + 0x428u));
                        c.RA = 0x8002FBC0u;
                        func_8002D3DC(c, m);
                        c.A0 = c.S2;
                        c.A1 = c.V0;
                        c.A2 = c.SP + 0x18u;
                        c.RA = 0x8002FBD0u;
                        func_8002F50C(c, m);
                        c.A0 = ms.ReadU32(ms.ReadU32(c.GP + 0x428u));
                        ms.WriteU32(c.SP + 0x30u, 0u);
                        c.RA = 0x8002FBE4u;
                        func_8002D3DC(c, m);
                        c.A0 = c.SP + 0x18u;
                        c.A1 = c.V0;
                        c.A2 = c.SP + 0x30u;
                        c.A3 = c.S2;
                        ms.WriteU32(c.SP + 0x10u, 0u);
                        c.RA = 0x8002FBFCu;
                        func_8002DFC0(c, m);
                        ms.WriteU32(c.GP + 0x430u, c.V0);
                        if (c.V0 != 0) {
                            MarkSegment(c, ms);
                        }
                        c.V0 = ms.ReadU32(c.SP + 0x30u);
                        c.V1 = ms.ReadU32(c.GP + 0x430u);
                        // GP+0x424 receives the slot 0x30 value from each round.
                        ms.WriteU32(c.GP + 0x424u, c.V0);
                    } while (c.V1 != 0);
                    // Resetting GP+0x440 to zero means the follow-up func_8002D8FC calls see 0 on
                    // this branch.
                    ms.WriteU32(c.GP + 0x440u, 0u);
                }

                // GP+0x448 enables the follow-up loop, and ClampTarget clears it when the position
                // has passed the entry's far end.
                if (ms.ReadU32(c.GP + 0x448u) != 0) {
                    ClampTarget(c, ms, c.S1, 0x4u, 0x14u, 0x8u, 0x18u);
                    if (ms.ReadU32(c.GP + 0x448u) != 0) {
                        do {
                            Interrupts.Poll(c, m);
                            c.A1 = ms.ReadU32(c.SP + 0x18u);
                            c.V0 = ms.ReadU32(c.SP + 0x20u);
                            c.A0 = c.S2;
                            c.A2 = c.SP + 0x18u;
                            c.A1 = c.A1 + c.V0;
                            // The argument is the sum of the first and third position components,
                            // shifted right arithmetically by 2 here and by 1 in the S3 pass. For
                            // example, 40 and -8 give 32>>2 = 8.
                            c.A1 = (uint)((int)c.A1 >> 2);
                            c.RA = 0x8002FD8Cu;
                            func_8002F440(c, m);
                            c.A1 = ms.ReadU32(c.GP + 0x440u);
                            c.A0 = c.SP + 0x18u;
                            c.A2 = c.SP + 0x30u;
                            c.A3 = c.S2;
                            ms.WriteU32(c.SP + 0x30u, 0u);
                            c.RA = 0x8002FDA4u;
                            // func_8002D8FC receives the position, the GP+0x440 mode, the slot
                            // 0x30 out-pointer and the index. A zero result ends the loop;
                            // otherwise the position snaps to the entry left in slot 0x30.
                            func_8002D8FC(c, m);
                            ms.WriteU32(c.GP + 0x430u, c.V0);
                            if (c.V0 == 0) {
                                break;
                            }
                            AdvanceAlongSegment(c, ms);
                            c.V0 = ms.ReadU32(c.GP + 0x430u);
                        } while (c.V0 != 0);
                    }
                }
            }

            c.A0 = c.S2;
            // The S3 pass mirrors the S1 pass with the entry's ends swapped: the position comes
            // from +0x1C/+0x1E/+0x20 and the target from +0xC/+0xE/+0x10. func_8002D498 gets flag
            // pairs (1,0) and (0,1).
            if (c.S4 != 0) {
                c.V0 = ReadS16(ms, c.S3 + 0x1Cu);
                ms.WriteU32(c.SP + 0x18u, c.V0);
                c.V0 = ReadS16(ms, c.S3 + 0x1Eu);
                ms.WriteU32(c.SP + 0x1Cu, c.V0);
                c.V0 = ReadS16(ms, c.S3 + 0x20u);
                ms.WriteU32(c.SP + 0x20u, c.V0);
                c.V0 = ReadS16(ms, c.S3 + 0xCu);
                ms.WriteU32(c.SP + 0x24u, c.V0);
                c.V0 = ReadS16(ms, c.S3 + 0xEu);
                ms.WriteU32(c.SP + 0x28u, c.V0);
                c.V0 = ReadS16(ms, c.S3 + 0x10u);
                c.A1 = 1u;
                c.A2 = 0u;
                ms.WriteU32(c.SP + 0x2Cu, c.V0);
                c.RA = 0x8002FE54u;
                func_8002D498(c, m);
                c.S0 = c.V0;
                c.A0 = c.S2;
                c.A1 = 0u;
                c.A2 = 1u;
                c.RA = 0x8002FE68u;
                func_8002D498(c, m);
                StepTowardTarget(c, ms);

                if (IsModeSeven(c, ms)) {
                    c.V0 = 1u;
                    ms.WriteU32(c.GP + 0x440u, c.V0);
                } else {
                    c.V0 = 1u;
                    // This pass gives func_8002D3C0 index+0x81 instead of the plain index, and it
                    // also clears GP+0x430 before looping.
                    c.A0 = c.S2 + 0x81u;
                    c.RA = 0x8002FFDCu;
                    func_8002D3C0(c, m);
                    ms.WriteU32(c.GP + 0x430u, 0u);
                    ms.WriteU32(c.GP + 0x424u, 0u);
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = ms.ReadU32(ms.ReadU32(c.GP + 0x428u));
                        c.RA = 0x8002FFF8u;
                        func_8002D3DC(c, m);
                        c.A0 = c.S2;
                        c.A1 = c.V0;
                        c.A2 = c.SP + 0x18u;
                        c.RA = 0x80030008u;
                        func_8002F50C(c, m);
                        c.A0 = ms.ReadU32(ms.ReadU32(c.GP + 0x428u));
                        ms.WriteU32(c.SP + 0x30u, 0u);
                        c.RA = 0x8003001Cu;
                        func_8002D3DC(c, m);
                        c.A0 = c.SP + 0x18u;
                        c.A1 = c.V0;
                        c.A2 = c.SP + 0x30u;
                        c.A3 = c.S2;
                        ms.WriteU32(c.SP + 0x10u, 0u);
                        c.RA = 0x80030034u;
                        func_8002DFC0(c, m);
                        ms.WriteU32(c.GP + 0x430u, c.V0);
                        if (c.V0 != 0) {
                            MarkSegment(c, ms);
                        }
                        c.V0 = ms.ReadU32(c.SP + 0x30u);
                        c.V1 = ms.ReadU32(c.GP + 0x430u);
                        ms.WriteU32(c.GP + 0x424u, c.V0);
                    } while (c.V1 != 0);
                    ms.WriteU32(c.GP + 0x440u, 0u);
                }

                if (ms.ReadU32(c.GP + 0x448u) != 0) {
                    // The offsets are swapped as in the loads above, so the S3 entry is clamped
                    // toward its +0xC/+0x10 end.
                    ClampTarget(c, ms, c.S3, 0x1Cu, 0xCu, 0x20u, 0x10u);
                    if (ms.ReadU32(c.GP + 0x448u) != 0) {
                        do {
                            Interrupts.Poll(c, m);
                            c.A1 = ms.ReadU32(c.SP + 0x18u);
                            c.V0 = ms.ReadU32(c.SP + 0x20u);
                            c.A0 = c.S2;
                            c.A2 = c.SP + 0x18u;
                            c.A1 = c.A1 + c.V0;
                            c.A1 = (uint)((int)c.A1 >> 1);
                            c.RA = 0x800301C4u;
                            func_8002F440(c, m);
                            c.A1 = ms.ReadU32(c.GP + 0x440u);
                            c.A0 = c.SP + 0x18u;
                            c.A2 = c.SP + 0x30u;
                            c.A3 = c.S2;
                            ms.WriteU32(c.SP + 0x30u, 0u);
                            c.RA = 0x800301DCu;
                            func_8002D8FC(c, m);
                            ms.WriteU32(c.GP + 0x430u, c.V0);
                            if (c.V0 == 0) {
                                break;
                            }
                            AdvanceAlongSegment(c, ms);
                            c.V0 = ms.ReadU32(c.GP + 0x430u);
                        } while (c.V0 != 0);
                    }
                }
            }
            // Every path that reaches this point returns 1, whichever passes ran.
            c.V0 = 1u;
        }

        // Classifies up to two entries whose low 12 bits are 0x180 as the S1 or S3 start entry,
        // comparing each with the scan's found entry in A1. If the scan recorded no such entry, it
        // first searches forward from A1's link. A search that finds nothing leaves S1 and S3
        // untouched.
        static void MatchEntries(CpuContext c, IMemory m, PSMemory ms) {
            if (ms.ReadU32(c.SP + 0x30u) == 0) {
                // The search resumes at A1's link, because the scan stopped with A1 on the
                // 0x80-tagged entry.
                c.A0 = ms.ReadU16(c.A1);
                if (c.A0 > 0x7FFFu) {
                    ms.WriteU32(c.SP + 0x30u, 0u);
                } else {
                    c.V1 = ms.ReadU32(0x800A148Cu) + c.A0 * 52u;
                    ms.WriteU32(c.SP + 0x30u, c.V1);
                }
                c.A3 = 0x180u;
                if (ms.ReadU32(c.SP + 0x30u) == 0) {
                    return;
                }
                c.A2 = 0x7FFFu;
                c.A0 = ms.ReadU32(0x800A148Cu);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = ms.ReadU32(c.SP + 0x30u);
                    c.V0 = ms.ReadU16(c.V1 + 0x2u) & 0xFFFu;
                    if (c.V0 == c.A3) {
                        break;
                    }
                    c.V1 = ms.ReadU16(c.V1);
                    c.V0 = NextEntry(c.A0, c.V1);
                    ms.WriteU32(c.SP + 0x30u, c.V0);
                    if (c.V0 == 0) {
                        return;
                    }
                }
            }

            c.A0 = ms.ReadU32(c.SP + 0x30u);
            // A candidate whose +0xC/+0x10 pair equals A1's +4/+8 pair becomes S1, and any other
            // candidate becomes S3. A second candidate of the same kind overwrites the first.
            if (EndsMatch(c, ms)) {
                c.S1 = c.A0;
            } else {
                c.S3 = c.A0;
            }

            c.T0 = 0x7FFFu;
            c.A2 = ms.ReadU32(0x800A148Cu);
            c.A3 = 0x180u;
            // The walk continues from the first candidate to the next 0x180 entry. If the chain
            // ends first, only the first candidate has been classified.
            do {
                Interrupts.Poll(c, m);
                c.V1 = ms.ReadU16(ms.ReadU32(c.SP + 0x30u));
                c.A0 = NextEntry(c.A2, c.V1);
                ms.WriteU32(c.SP + 0x30u, c.A0);
                if (c.A0 == 0) {
                    return;
                }
                c.V0 = ms.ReadU16(c.A0 + 0x2u) & 0xFFFu;
            } while (c.V0 != c.A3);

            if (EndsMatch(c, ms)) {
                c.S1 = c.A0;
            } else {
                c.S3 = c.A0;
            }
        }

        // Compares sign-extended s16 values: the candidate in A0 at +0xC and +0x10 against the
        // found entry in A1 at +4 and +8. Both pairs must agree, and A0 and A1 are left unchanged.
        static bool EndsMatch(CpuContext c, PSMemory ms) {
            c.V0 = ReadS16(ms, c.A1 + 0x4u);
            c.V1 = ReadS16(ms, c.A0 + 0xCu);
            if (c.V1 != c.V0) {
                return false;
            }
            c.V1 = ReadS16(ms, c.A0 + 0x10u);
            c.V0 = ReadS16(ms, c.A1 + 0x8u);
            return c.V1 == c.V0;
        }

        // Moves along the first component while it differs from its target, and otherwise along
        // the third. A1 takes the pull-back amount from V0 for StepAxis.
        static void StepTowardTarget(CpuContext c, PSMemory ms) {
            c.A0 = ms.ReadU32(c.SP + 0x18u);
            c.A2 = ms.ReadU32(c.SP + 0x24u);
            c.A1 = c.V0;
            if (c.A0 != c.A2) {
                StepAxis(c, ms, 0x18u, 0x24u);
            } else {
                c.A0 = ms.ReadU32(c.SP + 0x20u);
                c.A2 = ms.ReadU32(c.SP + 0x2Cu);
                StepAxis(c, ms, 0x20u, 0x2Cu);
            }
        }

        // Moves the position by S0 toward the target (signed compare, where equal counts as above)
        // and pulls the target back toward it. When GP+0x444 is zero, the pull is A1 plus GP+0x450
        // and is always written. Otherwise the pull is A1 alone and is written only when GP+0x44C
        // is 2. Example: pos 10, target 50, S0 4, A1 3, GP+0x450 1 and GP+0x444 0 give pos 14 and
        // target 46.
        static void StepAxis(CpuContext c, PSMemory ms, uint position, uint target) {
            if ((int)c.A0 < (int)c.A2) {
                c.V0 = c.A0 + c.S0;
                ms.WriteU32(c.SP + position, c.V0);
                c.V1 = ms.ReadU32(c.GP + 0x444u);
                if (c.V1 == 0) {
                    c.V0 = c.A2 - (c.A1 + ms.ReadU32(c.GP + 0x450u));
                    ms.WriteU32(c.SP + target, c.V0);
                    return;
                }
                c.V1 = ms.ReadU32(c.GP + 0x44Cu);
                c.V0 = c.A2 - c.A1;
            } else {
                c.V0 = c.A0 - c.S0;
                ms.WriteU32(c.SP + position, c.V0);
                c.V1 = ms.ReadU32(c.GP + 0x444u);
                if (c.V1 == 0) {
                    c.V0 = c.A2 + (c.A1 + ms.ReadU32(c.GP + 0x450u));
                    ms.WriteU32(c.SP + target, c.V0);
                    return;
                }
                c.V1 = ms.ReadU32(c.GP + 0x44Cu);
                c.V0 = c.A2 + c.A1;
            }
            if (c.V1 == 2) {
                ms.WriteU32(c.SP + target, c.V0);
            }
        }

        // Builds a 3-bit value from the record flags, where bit 26 supplies 4 and bits 5–6 supply
        // 0–3. Flags 0x04000060 give 4+3 = 7, and every other combination of those bits fails the
        // check.
        static bool IsModeSeven(CpuContext c, PSMemory ms) {
            c.V0 = ms.ReadU32(ms.ReadU32(ms.ReadU32(0x800A0DACu) + 0x48u) + (c.S2 << 4));
            c.V1 = ((c.V0 >> 24) & 0x4u) + ((c.V0 & 0x60u) >> 5);
            c.V0 = 0x7u;
            return c.V1 == c.V0;
        }

        // Sets bit 0x20 in the entry's u16 at +2 and adds 0x60 to its u16 at +0xA, wrapping at 16
        // bits, then advances the position to the entry. For example, 0xFFC0 at +0xA becomes
        // 0x0020.
        static void MarkSegment(CpuContext c, PSMemory ms) {
            c.A0 = ms.ReadU32(c.SP + 0x30u);
            c.V0 = ms.ReadU16(c.A0 + 0x2u);
            c.V1 = ms.ReadU16(c.A0 + 0xAu);
            c.V0 = c.V0 | 0x20u;
            c.V1 = c.V1 + 0x60u;
            ms.WriteU16(c.A0 + 0x2u, (ushort)c.V0);
            ms.WriteU16(c.A0 + 0xAu, (ushort)c.V1);
            AdvanceAlongSegment(c, ms);
        }

        // Snaps one position component to the entry whose address is in slot 0x30. If the first
        // component already equals its target, the third takes the entry's +8 value; otherwise the
        // first takes its +4 value.
        static void AdvanceAlongSegment(CpuContext c, PSMemory ms) {
            c.V1 = ms.ReadU32(c.SP + 0x18u);
            c.V0 = ms.ReadU32(c.SP + 0x24u);
            if (c.V1 == c.V0) {
                c.V0 = ReadS16(ms, ms.ReadU32(c.SP + 0x30u) + 0x8u);
                ms.WriteU32(c.SP + 0x20u, c.V0);
            } else {
                c.V0 = ReadS16(ms, ms.ReadU32(c.SP + 0x30u) + 0x4u);
                ms.WriteU32(c.SP + 0x18u, c.V0);
            }
        }

        // Acts only when GP+0x444 is non-zero and GP+0x44C is at least 3 (signed). If the position
        // has passed the entry's far end on the first or third component, GP+0x448 is cleared,
        // which skips the follow-up loop. Otherwise the target's first and third components are
        // reset to that far end.
        static void ClampTarget(CpuContext c, PSMemory ms, uint entry, uint fromX, uint toX, uint fromZ, uint toZ) {
            if (ms.ReadU32(c.GP + 0x444u) == 0) {
                return;
            }
            if ((int)ms.ReadU32(c.GP + 0x44Cu) < 3) {
                return;
            }
            if (Overshoots(c, ms, entry + fromX, entry + toX, 0x18u) ||
                Overshoots(c, ms, entry + fromZ, entry + toZ, 0x20u)) {
                ms.WriteU32(c.GP + 0x448u, 0u);
            } else {
                c.V0 = ReadS16(ms, entry + toX);
                ms.WriteU32(c.SP + 0x24u, c.V0);
                c.V0 = ReadS16(ms, entry + toZ);
                ms.WriteU32(c.SP + 0x2Cu, c.V0);
            }
        }

        // Returns true when pos lies beyond 'to' in the direction from 'from' to 'to'. With from 0
        // and to 100, pos 120 gives true and pos 50 gives false. With from 100 and to 0, pos -5
        // gives true. Equal ends never overshoot.
        static bool Overshoots(CpuContext c, PSMemory ms, uint from, uint to, uint position) {
            c.A0 = ReadS16(ms, from);
            c.V1 = ReadS16(ms, to);
            int pos = (int)ms.ReadU32(c.SP + position);
            if ((int)c.A0 < (int)c.V1) {
                return (int)c.V1 < pos;
            }
            return (int)c.V1 < (int)c.A0 && pos < (int)c.V1;
        }

        // Indexes above 0x7FFF end the chain and yield 0; otherwise index 3 gives table + 156.
        static uint NextEntry(uint table, uint index) => index > 0x7FFFu ? 0u : table + index * 52u;

        // Sign-extends the value, so 0xFFFE becomes 0xFFFFFFFE (-2) and the signed comparisons on
        // the stored words work.
        static uint ReadS16(PSMemory ms, uint address) => (uint)(short)ms.ReadU16(address);
    }

}
