using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Decides one step for the object in A0, using its flag word at +88. Flag 1024 chooses between
    /// a start-up branch and a per-frame branch. V0 returns 1 when an action was issued through
    /// func_8003C960 or the start-up calls all passed, and 0 otherwise. The word pointed to by the
    /// tenth argument is cleared first and is set to 1 only when a start-up call fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A9B0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The 80-byte frame holds the saved S0-S7, FP and RA, which are restored at return_label;
        // every exit of this method goes through that label.
        c.SP -= 80;
        mem.WriteU32(c.SP + 68, c.S7);
        // Stack arguments begin at the caller's SP+16, which is SP+96 after the 80-byte drop:
        // SP+108 is the eighth argument, kept in S7, and SP+116 is the tenth, an output pointer
        // held in FP.
        c.S7 = mem.ReadU32(c.SP + 108);
        mem.WriteU32(c.SP + 72, c.FP);
        c.FP = mem.ReadU32(c.SP + 116);
        mem.WriteU32(c.SP + 40, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 56, c.S4);
        c.S4 = c.A1;
        mem.WriteU32(c.SP + 60, c.S5);
        c.S5 = c.A2;
        mem.WriteU32(c.SP + 52, c.S3);
        c.S3 = c.A3;
        mem.WriteU32(c.SP + 64, c.S6);
        // S6 records that a slot scan already matched, which ends the call with 0.
        c.S6 = (uint)(0);
        mem.WriteU32(c.SP + 76, c.RA);
        mem.WriteU32(c.SP + 48, c.S2);
        mem.WriteU32(c.SP + 44, c.S1);
        // Cleared before any branch, so callers read 0 here on every path except the two start-up
        // failures.
        mem.WriteU32(c.FP + 0, (uint)(0));
        c.V0 = mem.ReadU32(c.S0 + 88);
        c.S2 = (uint)(0);
        // With the OR below, S1 becomes 120000, the default distance left in place when the word
        // at GP+224 is nonzero and no distance is computed.
        c.S1 = (uint)(65536);
        c.V0 = c.V0 & 1024;
        if (c.V0 == 0) {
            c.S1 = c.S1 | 54464;
        } else {
            c.S1 = c.S1 | 54464;
            c.RA = 0x8003aa1c;
            func_80063648(c, m);
            c.V1 = (uint)(4);
            // A result of 4 with flag 32768 clear issues func_8003E7A4(object, 0, 6553) and then
            // finishes through func_8003C960 with a return of 1; with flag 32768 set it falls
            // through to the normal evaluation.
            if (c.V0 == c.V1) {
                c.V0 = mem.ReadU32(c.S0 + 88);
                c.V0 = c.V0 & 32768;
                if (c.V0 != 0) {
                    c.A0 = c.S0;
                } else {
                    c.A0 = c.S0;
                    c.A1 = (uint)(0);
                    c.A2 = (uint)(6553);
                    c.RA = 0x8003aa48;
                    func_8003E7A4(c, m);
                    goto finish_call;
                }
            }

            // When the word at GP+224 is nonzero, the distance estimate and func_80040F38 are
            // skipped, leaving S1 at 120000 and S2 at 0.
            c.V0 = mem.ReadU32(c.GP + 224);
            if (c.V0 != 0) {
                c.A1 = (uint)(32768);
            } else {
                c.A1 = (uint)(32768);
                c.V0 = (uint)(2148270080);
                c.V0 = mem.ReadU32(c.V0 - 1932);
                c.V1 = (uint)(2148270080);
                c.V1 = mem.ReadU32(c.V1 - 1924);
                c.A0 = mem.ReadU32(c.S0 + 64);
                c.A2 = mem.ReadU32(c.S0 + 72);
                // Adding 32768 before the arithmetic shift right by 16 rounds each 16.16 value to
                // the nearest whole unit; for example 0x00018000 becomes 2.
                c.V0 = c.V0 + c.A1;
                c.V1 = c.V1 + c.A1;
                c.A0 = c.A0 + c.A1;
                c.A2 = c.A2 + c.A1;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = (uint)((int)c.A0 >> 16);
                // The absolute differences between the two fixed globals and the object's words at
                // +64 and +72 feed an estimate of the larger plus half the smaller; differences 30
                // and 40 give 40 + 15 = 55.
                c.V0 = c.V0 - c.A0;
                if ((int)c.V0 >= 0) {
                    c.A0 = c.V0;
                } else {
                    c.A0 = c.V0;
                    c.A0 = 0 - c.A0;
                }
                c.V1 = (uint)((int)c.V1 >> 16);
                c.A2 = (uint)((int)c.A2 >> 16);
                c.V1 = c.V1 - c.A2;
                if ((int)c.V1 < 0) {
                    c.V1 = 0 - c.V1;
                }
                // Both values are non-negative here, so the unsigned compare orders them as
                // numbers.
                c.V0 = (c.A0 < c.V1 ? 1u : 0u);
                if (c.V0 == 0) {
                    c.V0 = c.A0 >> 1;
                } else {
                    c.V0 = c.A0 >> 1;
                    c.S1 = c.V1 + c.V0;
                    goto sum_ready;
                }
                c.V0 = c.V1 >> 1;
                c.S1 = c.A0 + c.V0;

                sum_ready: ;
                c.A0 = c.S0;
                c.RA = 0x8003aadc;
                func_80040F38(c, m);
                // S2 keeps func_80040F38's result, which decides whether the direct check below
                // uses only the 61 limit or the S7-based tests.
                c.S2 = c.V0;
            }

            // Forwards the fifth, sixth and seventh arguments plus S7 and S2 as stack arguments of
            // func_8003BD00. The registers carry the object, A2, A1 and A3, so the second and
            // third arguments are swapped.
            c.T0 = mem.ReadU32(c.SP + 96);
            mem.WriteU32(c.SP + 16, c.T0);
            c.T0 = mem.ReadU32(c.SP + 100);
            c.A0 = c.S0;
            mem.WriteU32(c.SP + 20, c.T0);
            c.T0 = mem.ReadU32(c.SP + 104);
            c.A1 = c.S5;
            c.A2 = c.S4;
            c.A3 = c.S3;
            mem.WriteU32(c.SP + 28, c.S7);
            mem.WriteU32(c.SP + 32, c.S2);
            mem.WriteU32(c.SP + 24, c.T0);
            c.RA = 0x8003ab18;
            func_8003BD00(c, m);
            // A distance of 8400 or more skips every target check and goes straight to fallback.
            c.V0 = ((int)c.S1 < 8400 ? 1u : 0u);
            if (c.V0 != 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 102);
                c.V1 = (uint)(2148139008);
                c.V1 = mem.ReadU32(c.V1 + 6156);
                // If the signed halfword at +102 equals the fixed global word, the direct checks
                // run; otherwise the slot scans from the GP+224 test onward run.
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU32(c.GP + 224);
                    if (c.V0 != 0) goto fallback;
                    // With S2 zero, the only condition is a distance of at least 61. With S2
                    // nonzero, S7 must exceed 720896, S7 minus a second global must exceed 287703
                    // (262144|25559), and the distance must be under 360.
                    if (c.S2 == 0) {
                        c.V1 = (uint)(262144);
                        goto near_check;
                    }
                    c.V1 = (uint)(262144);
                    c.V0 = (uint)(2148139008);
                    c.V0 = mem.ReadU32(c.V0 + 6128);
                    c.V1 = c.V1 | 25559;
                    c.A0 = c.S7 - c.V0;
                    c.V0 = (uint)(720896);
                    c.V0 = ((int)c.V0 < (int)c.S7 ? 1u : 0u);
                    if (c.V0 == 0) {
                        c.A0 = ((int)c.V1 < (int)c.A0 ? 1u : 0u);
                        goto fallback;
                    }
                    c.A0 = ((int)c.V1 < (int)c.A0 ? 1u : 0u);
                    c.V0 = ((int)c.S1 < 360 ? 1u : 0u);
                    if (c.V0 == 0 || c.A0 == 0) goto fallback;

                    route_check: ;
                    // func_8003F808 receives the object, A2, A1 and A3, with S7 as its fifth
                    // argument; a nonzero result sets flag 32768 and issues the action, while zero
                    // falls back.
                    Interrupts.Poll(c, m);
                    mem.WriteU32(c.SP + 16, c.S7);
                    c.A0 = c.S0;
                    c.A1 = c.S5;
                    c.A2 = c.S4;
                    c.A3 = c.S3;
                    c.RA = 0x8003aba0;
                    func_8003F808(c, m);
                    if (c.V0 != 0) goto set_bit;
                    goto fallback;

                    near_check: ;
                    c.V0 = ((int)c.S1 < 61 ? 1u : 0u);
                    if (c.V0 != 0) goto fallback;
                    goto route_check;
                }

                // When the GP+224 word is nonzero, the scans are skipped; S6 is still 0 there, so
                // control reaches fallback.
                c.V0 = mem.ReadU32(c.GP + 224);
                if (c.V0 == 0) {
                    c.V0 = mem.ReadU32(c.S0 + 88);
                    c.V0 = c.V0 & 1;
                    // Flag 1 means slot index +35 already names a match. If that slot's byte in
                    // the A1 list still equals the global in V1, the call ends with 0 and no
                    // action.
                    if (c.V0 != 0) {
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 35);
                        c.V0 = c.S4 + c.V0;
                        c.V0 = mem.ReadU8(c.V0 + 18);
                        if (c.V1 == c.V0) {
                            c.S6 = (uint)(1);
                        }
                    }
                    if (c.S6 != 0) {
                        c.V0 = 0;
                        goto return_label;
                    }
                    c.V0 = (uint)(0);
                    c.A0 = (uint)(0);
                    c.A3 = (uint)(65535);
                    c.V1 = mem.ReadU32(c.S0 + 88);
                    // The previous match is dropped by clearing flag 1 (mask 4294967294) before
                    // rescanning.
                    c.A2 = (uint)(4294967231);
                    c.A1 = c.S4;
                    c.V0 = (uint)(4294967294);
                    c.V1 = c.V1 & c.V0;
                    mem.WriteU32(c.S0 + 88, c.V1);

                    // Scans at most three slots. Slot i has its halfword at list+12+2*i and its
                    // byte at list+18+i, and a halfword of 65535 ends the list early.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU16(c.A1 + 12);
                        if (c.V0 == c.A3) {
                            c.V0 = c.S4 + c.A0;
                            goto scan_done;
                        }
                        c.V0 = c.S4 + c.A0;
                        c.V1 = mem.ReadU8(c.V0 + 18);
                        c.V0 = (uint)(2148139008);
                        c.V0 = mem.ReadU32(c.V0 + 6156);
                        if (c.V1 == c.V0) {
                            // A match records the slot index in +35, sets flag 1 and clears flag
                            // 64 (mask 4294967231), then the call returns 0.
                            mem.WriteU8(c.S0 + 35, (byte)c.A0);
                            c.V0 = mem.ReadU32(c.S0 + 88);
                            c.V0 = c.V0 | 1;
                            c.V0 = c.V0 & c.A2;
                            mem.WriteU32(c.S0 + 88, c.V0);
                            c.S6 = (uint)(1);
                            goto scan_done;
                        }
                        c.A0 = c.A0 + 1;
                        c.V0 = ((int)c.A0 < 3 ? 1u : 0u);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A1 = c.A1 + 2;
                    }
                    c.A1 = c.A1 + 2;

                    scan_done: ;
                    if (c.S6 != 0) {
                        c.V0 = 0;
                        goto return_label;
                    }
                    c.V0 = 0;
                    mem.WriteU32(c.SP + 16, c.S7);
                    c.A0 = c.S0;
                    c.A1 = c.S5;
                    c.A2 = c.S4;
                    c.A3 = c.S3;
                    c.RA = 0x8003aca8;
                    // When no slot matched and func_8003F808 returns nonzero, the same three-slot
                    // search runs on a record chosen from the S3 table.
                    func_8003F808(c, m);
                    if (c.V0 != 0) {
                        // Byte +37 picks which halfword of the A2 structure, +18 or +20, is the
                        // record index.
                        c.V0 = mem.ReadU8(c.S0 + 37);
                        if (c.V0 == 0) {
                            c.A0 = mem.ReadU16(c.S5 + 20);
                        } else {
                            c.A0 = mem.ReadU16(c.S5 + 18);
                        }
                        c.V0 = mem.ReadU32(c.S3 + 100);
                        c.V1 = mem.ReadU32(c.V0 + 4);
                        // The shifts compute index*9*4, so records are 36 bytes apart in the array
                        // based at the word at offset 4 of the structure pointed to by S3+100;
                        // index 2 starts 72 bytes in.
                        c.V0 = c.A0 << 3;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.A0 = (uint)(0);
                        c.A3 = (uint)(65535);
                        c.A2 = (uint)(2148139008);
                        c.A2 = mem.ReadU32(c.A2 + 6156);
                        c.A1 = c.V1;

                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU16(c.A1 + 12);
                            if (c.V0 == c.A3) {
                                c.V0 = c.V1 + c.A0;
                                goto target_done;
                            }
                            c.V0 = c.V1 + c.A0;
                            c.V0 = mem.ReadU8(c.V0 + 18);
                            // A match in this record issues the action through set_bit, unlike the
                            // first scan, which returns 0.
                            if (c.V0 == c.A2) {
                                c.A0 = c.A0 + 1;
                                goto set_bit;
                            }
                            c.A0 = c.A0 + 1;
                            c.V0 = ((int)c.A0 < 3 ? 1u : 0u);
                            if (c.V0 == 0) {
                                break;
                            }
                            c.A1 = c.A1 + 2;
                        }
                        c.A1 = c.A1 + 2;
                    }
                }

                target_done: ;
                if (c.S6 != 0) {
                    c.V0 = 0;
                    goto return_label;
                }
                c.V0 = (uint)(0);
            }

            fallback: ;
            // Reached with no action issued. If flag 1 is set, the call returns 0. Otherwise
            // func_8003A858 gets the object, A2, A1, A3, S7 and the seventh argument, and the call
            // still returns 0.
            c.V0 = mem.ReadU32(c.S0 + 88);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0) {
                c.V0 = 0;
                goto return_label;
            }
            c.V0 = (uint)(0);
            c.A0 = c.S0;
            c.T0 = mem.ReadU32(c.SP + 104);
            c.A1 = c.S5;
            c.A2 = c.S4;
            c.A3 = c.S3;
            mem.WriteU32(c.SP + 16, c.S7);
            mem.WriteU32(c.SP + 20, c.T0);
            c.RA = 0x8003ad68;
            func_8003A858(c, m);
            c.V0 = 0;
            goto return_label;
        }

        // Start-up branch, taken while flag 1024 is clear. Both func_8003FAE8 (object, A3, A2) and
        // func_80036BF0 (signed halfword at +102, A3) must return nonzero.
        c.A0 = c.S0;
        c.A1 = c.S3;
        c.A2 = c.S5;
        c.RA = 0x8003ad80;
        func_8003FAE8(c, m);
        if (c.V0 == 0) {
            // V0 is preset to 1, so a zero result from either call writes 1 through the output
            // pointer and returns 0.
            c.V0 = (uint)(1);
        } else {
            c.V0 = (uint)(1);
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 102);
            c.A1 = c.S3;
            c.RA = 0x8003ad94;
            func_80036BF0(c, m);
            if (c.V0 == 0) {
                c.V0 = (uint)(1);
            } else {
                c.V0 = (uint)(1);
                c.A0 = c.S0;
                c.RA = 0x8003ada4;
                // After both calls pass, func_8003C5B0 and func_8003F374 run. Then flag 1024 of
                // +88 and flag 32 of +60 are set, so the next call takes the per-frame branch.
                func_8003C5B0(c, m);
                c.A0 = c.S3;
                c.A1 = c.S0;
                c.RA = 0x8003adb0;
                func_8003F374(c, m);
                c.V0 = mem.ReadU32(c.S0 + 88);
                c.V1 = mem.ReadU32(c.S0 + 60);
                c.V0 = c.V0 | 1024;
                mem.WriteU32(c.S0 + 88, c.V0);
                c.V1 = c.V1 | 32;
                mem.WriteU32(c.S0 + 60, c.V1);
                goto success;
            }
        }
        mem.WriteU32(c.FP + 0, c.V0);
        c.V0 = 0;
        goto return_label;

        set_bit: ;
        // Flag 32768 is set before the action is issued; while it is set, a result of 4 at the top
        // no longer calls func_8003E7A4.
        c.V0 = mem.ReadU32(c.S0 + 88);
        c.V0 = c.V0 | 32768;
        mem.WriteU32(c.S0 + 88, c.V0);

        finish_call: ;
        // The ninth argument becomes the third argument of func_8003C960.
        c.A2 = mem.ReadU32(c.SP + 112);
        c.A0 = c.S0;
        c.A1 = c.S4;
        c.RA = 0x8003adf8;
        func_8003C960(c, m);

        success: ;
        c.V0 = (uint)(1);

        return_label: ;
        c.RA = mem.ReadU32(c.SP + 76);
        c.FP = mem.ReadU32(c.SP + 72);
        c.S7 = mem.ReadU32(c.SP + 68);
        c.S6 = mem.ReadU32(c.SP + 64);
        c.S5 = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
    }
    /// <summary>
    /// Resets the object when flag 32 of +88 is set and returns 1; otherwise it returns 0 and
    /// changes nothing. Words 8 through 28 and 44, halfword 32 and byte 34 are cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AE30(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A0 + 88);
        c.V0 = c.V0 & 32;
        if (c.V0 == 0) {
            c.V0 = (uint)(0);
            return;
        }

        c.V0 = (uint)(0);
        // The flags are read before being overwritten so that flag 1024 survives. The flag word
        // ends as 1056, with flag 32 of +60 also set, or as 32 if flag 1024 was clear.
        c.V0 = mem.ReadU32(c.A0 + 88);
        mem.WriteU32(c.A0 + 8, (uint)(0));
        mem.WriteU32(c.A0 + 12, (uint)(0));
        mem.WriteU32(c.A0 + 16, (uint)(0));
        mem.WriteU32(c.A0 + 20, (uint)(0));
        mem.WriteU32(c.A0 + 24, (uint)(0));
        mem.WriteU32(c.A0 + 28, (uint)(0));
        mem.WriteU32(c.A0 + 44, (uint)(0));
        mem.WriteU16(c.A0 + 32, (ushort)(0));
        c.V0 = c.V0 & 1024;
        if (c.V0 == 0) {
            mem.WriteU8(c.A0 + 34, (byte)(0));
            mem.WriteU32(c.A0 + 88, (uint)(0));
        } else {
            mem.WriteU8(c.A0 + 34, (byte)(0));
            c.V1 = mem.ReadU32(c.A0 + 60);
            c.V0 = (uint)(1024);
            mem.WriteU32(c.A0 + 88, c.V0);
            c.V1 = c.V1 | 32;
            mem.WriteU32(c.A0 + 60, c.V1);
        }

        c.V1 = mem.ReadU32(c.A0 + 88);
        c.V0 = (uint)(1);
        c.V1 = c.V1 | 32;
        mem.WriteU32(c.A0 + 88, c.V1);
    }
    /// <summary>
    /// Advances the halfword counter at +40 by A1 when flag 16 of +88 is set and returns 1;
    /// otherwise it returns 0. The sum wraps at 16 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AEA8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 20, c.RA);
        c.V0 = mem.ReadU32(c.S0 + 88);
        c.V0 = c.V0 & 16;
        if (c.V0 == 0) {
            c.V0 = (uint)(0);
        } else {
            c.V0 = (uint)(0);
            c.V0 = mem.ReadU16(c.S0 + 40);
            c.V1 = mem.ReadU32(c.S0 + 88);
            c.A1 = c.V0 + c.A1;
            // 17408 covers flags 1024 and 16384; if either is set, the counter only accumulates
            // and is never reset here.
            c.V0 = c.V1 & 17408;
            if (c.V0 != 0) {
                mem.WriteU16(c.S0 + 40, (ushort)(c.A1));
            } else {
                mem.WriteU16(c.S0 + 40, (ushort)(c.A1));
                c.V0 = c.A1 & 65535;
                // Once the counter reaches 3601 or more with flag 1 set, flag 1 is cleared and the
                // counter goes back to 0; for example, 3590 plus 20 gives 3610. Below 3601, or
                // with flag 1 clear, nothing else changes.
                c.V0 = (c.V0 < 3601 ? 1u : 0u);
                if (c.V0 != 0) {
                    c.V0 = c.V1 & 1;
                } else {
                    c.V0 = c.V1 & 1;
                    if (c.V0 == 0) {
                        c.V0 = (uint)(4294967294);
                    } else {
                        c.V0 = (uint)(4294967294);
                        c.V0 = c.V1 & c.V0;
                        mem.WriteU32(c.S0 + 88, c.V0);
                        mem.WriteU16(c.S0 + 40, (ushort)(0));
                    }
                }
            }

            c.V0 = mem.ReadU32(c.S0 + 88);
            // While flag 4096 is set, a func_80084DF8 result whose low six bits are all zero
            // clears that flag (mask 4294963199).
            c.V0 = c.V0 & 4096;
            if (c.V0 == 0) {
                c.V0 = (uint)(1);
            } else {
                c.V0 = (uint)(1);
                c.RA = 0x8003af24;
                func_80084DF8(c, m);
                c.V0 = c.V0 & 63;
                if (c.V0 != 0) {
                    c.V1 = (uint)(4294963199);
                } else {
                    c.V1 = (uint)(4294963199);
                    c.V0 = mem.ReadU32(c.S0 + 88);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.S0 + 88, c.V0);
                }
                c.V0 = (uint)(1);
            }
        }

        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// When flag 64 of +88 is set and A3 is positive, builds an offset pair (S3, S4) toward a
    /// record and passes it to func_8003CBF4 together with the object and the record pointer, then
    /// returns 1; otherwise it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AF58(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 56;
        mem.WriteU32(c.SP + 32, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 52, c.RA);
        mem.WriteU32(c.SP + 48, c.S4);
        mem.WriteU32(c.SP + 44, c.S3);
        mem.WriteU32(c.SP + 40, c.S2);
        mem.WriteU32(c.SP + 36, c.S1);
        c.V0 = mem.ReadU32(c.S0 + 88);
        c.V0 = c.V0 & 64;
        if (c.V0 == 0) {
            c.S1 = c.A2;
        } else {
            c.S1 = c.A2;
            if ((int)c.A3 <= 0) {
                c.S4 = (uint)(0);
            } else {
                c.S4 = (uint)(0);
                // The record index is the halfword at A1 + 8*byte(+37) + 2*signed byte(+35) + 2.
                // The record is found with the same 36-byte stride as in func_8003A9B0, from the
                // table whose pointer sits at A2+100.
                c.V0 = mem.ReadU8(c.S0 + 37);
                c.V1 = (uint)(sbyte)mem.ReadU8(c.S0 + 35);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                c.V1 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU16(c.V0 + 2);
                c.V0 = mem.ReadU32(c.S1 + 100);
                c.A0 = mem.ReadU32(c.V0 + 4);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.S2 = c.A0 + c.V0;
                // Byte +36 chooses the component: modes 0 and 2 reach axis_x and fill S3, modes 1
                // and 3 reach axis_z and fill S4, and any other value moves with both offsets
                // zero.
                c.V1 = mem.ReadU8(c.S0 + 36);
                c.V0 = (uint)(1);
                if (c.V1 == c.V0) {
                    c.S3 = (uint)(0);
                } else {
                    c.S3 = (uint)(0);
                    c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
                    if (c.V0 != 0) {
                        if (c.V1 == 0) goto axis_x;
                        c.A0 = c.S0;
                        goto move;
                    }
                    c.V0 = (uint)(2);
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)(3);
                    } else {
                        c.V0 = (uint)(3);
                        if (c.V1 == c.V0) goto axis_z;
                        c.A0 = c.S0;
                        goto move;
                    }

                    axis_x: ;
                    // While the signed byte counter at +34 is positive, it is decremented and the
                    // fixed offset in halfword +32, shifted to 16.16, is used; this skips the flag
                    // clear and the two calls.
                    c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 34);
                    if ((int)c.V0 <= 0) {
                        c.A0 = c.V0;
                    } else {
                        c.A0 = c.V0;
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 32);
                        c.V0 = c.A0 - 1;
                        mem.WriteU8(c.S0 + 34, (byte)c.V0);
                        c.S3 = c.V1 << 16;
                        goto load_self;
                    }
                    // Once the counter is used up, the offset is the record's halfword at +22 as
                    // 16.16 minus the object's word at +64; values 100 and 99.0 give 0x10000.
                    c.V0 = (uint)(short)mem.ReadU16(c.S2 + 22);
                    c.V1 = mem.ReadU32(c.S0 + 64);
                    c.A0 = c.S0;
                    c.A1 = mem.ReadU8(c.S0 + 35);
                    c.V0 = c.V0 << 16;
                    c.S3 = c.V0 - c.V1;
                    goto clear_flag;
                }

                axis_z: ;
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 34);
                if ((int)c.V0 <= 0) {
                    c.A0 = c.V0;
                } else {
                    c.A0 = c.V0;
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 32);
                    c.V0 = c.A0 - 1;
                    mem.WriteU8(c.S0 + 34, (byte)c.V0);
                    c.S4 = c.V1 << 16;
                    goto load_self;
                }
                // The same rule applies on this side, using the record halfword at +26 and the
                // object word at +72.
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 26);
                c.V1 = mem.ReadU32(c.S0 + 72);
                c.A0 = c.S0;
                c.A1 = mem.ReadU8(c.S0 + 35);
                c.V0 = c.V0 << 16;
                c.S4 = c.V0 - c.V1;

                clear_flag: ;
                // Copies the sign-extended slot byte +35 into halfword +104 and clears flag 64, so
                // later calls return 0 until it is set again. It then runs func_8003C5B0 and
                // func_8003F1B4 (table, object).
                c.V1 = mem.ReadU32(c.S0 + 88);
                c.A1 = c.A1 << 24;
                c.A1 = (uint)((int)c.A1 >> 24);
                c.V0 = (uint)(4294967231);
                mem.WriteU16(c.S0 + 104, (ushort)c.A1);
                c.V1 = c.V1 & c.V0;
                mem.WriteU32(c.S0 + 88, c.V1);
                c.RA = 0x8003b0b0;
                func_8003C5B0(c, m);
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.RA = 0x8003b0bc;
                func_8003F1B4(c, m);

                load_self: ;
                c.A0 = c.S0;

                move: ;
                c.A1 = c.S2;
                c.A2 = c.S3;
                c.A3 = c.S4;
                c.RA = 0x8003b0d0;
                func_8003CBF4(c, m);
                c.V0 = (uint)(1);
                goto return_label;
            }
        }
        c.V0 = (uint)(0);

        return_label: ;
        c.RA = mem.ReadU32(c.SP + 52);
        c.S4 = mem.ReadU32(c.SP + 48);
        c.S3 = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }
    /// <summary>
    /// When flag 4 of +88 is set, this method either calls func_8003C5D4 and returns 1, or sets
    /// flag 8, clears flags 1, 2 and 4, and returns 0. With flag 4 clear, it returns 0 and leaves
    /// the flags untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B100(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 40;
        c.V1 = c.A1;
        c.A1 = c.A2;
        mem.WriteU32(c.SP + 32, c.RA);
        c.V0 = mem.ReadU32(c.A0 + 88);
        // The fifth, sixth and seventh arguments sit at SP+56, SP+60 and SP+64 after the 40-byte
        // frame.
        c.T1 = mem.ReadU32(c.SP + 56);
        c.A2 = mem.ReadU32(c.SP + 60);
        c.T0 = mem.ReadU32(c.SP + 64);
        c.V0 = c.V0 & 4;
        if (c.V0 != 0) {
            // A positive A3 turns only while the signed halfword at +106 is at least -15836, and a
            // negative A3 only while it is below 15837. An A3 of zero, or a blocked turn, goes to
            // set_flags.
            if ((int)c.A3 > 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 106);
                c.V0 = ((int)c.V0 < -15836 ? 1u : 0u);
                if (c.V0 == 0) {
                    c.V0 = c.A2 << 16;
                    goto call_turn;
                }
                c.V0 = c.A2 << 16;
            }
            if ((int)c.A3 >= 0) goto set_flags;
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 106);
            c.V0 = ((int)c.V0 < 15837 ? 1u : 0u);
            if (c.V0 == 0) {
                c.V0 = c.A2 << 16;
                goto set_flags;
            }
            c.V0 = c.A2 << 16;

            call_turn: ;
            // func_8003C5D4 gets the object and the third and second arguments swapped. It also
            // gets the sign-extended low half of the fifth argument in A3, the sign-extended sixth
            // argument and A3 on the stack, and the seventh argument unchanged.
            c.V0 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 16, c.V0);
            c.V0 = c.A3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A3 = c.T1 << 16;
            c.A2 = c.V1;
            c.A3 = (uint)((int)c.A3 >> 16);
            mem.WriteU32(c.SP + 20, c.V0);
            mem.WriteU32(c.SP + 24, c.T0);
            c.RA = 0x8003b18c;
            func_8003C5D4(c, m);
            c.V0 = (uint)(1);
            goto return_label;

            set_flags: ;
            // Flag 8 is set, then mask 4294967288 clears flags 1, 2 and 4, leaving flag 8 alone
            // among the lowest four.
            c.V0 = mem.ReadU32(c.A0 + 88);
            c.V1 = (uint)(4294967288);
            c.V0 = c.V0 | 8;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 88, c.V0);
        }
        c.V0 = (uint)(0);

        return_label: ;
        c.RA = mem.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
    }
}
