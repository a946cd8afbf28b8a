/*
 * Runs a streaming transfer over up to 24 voices, one bit per voice. It keeps a state word and
 * several voice masks in words at 0x800A0000+2252..2284, and per-voice entries, flags and saved
 * values near 0x800B0000. SpuStTransfer checks the mode and mask, then hands modes 5 and 6 to
 * func_80092C68. func_80092C68 either starts a stream, installing func_80092558 through
 * SpuSetIRQCallback and handing func_800929D4's address to func_80093694, or queues the mask for
 * later. func_800929D4 steps through the voices of the current round with _spu_t_game and arms the
 * IRQ address once the round is empty. func_80092558 then closes the round and either shuts the
 * stream down, waits, or starts the next round from the queued masks.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Closes one round. It sets register 8*i+7 for each voice i in the +2280 mask, remembering the
    /// largest word 4 among them in S2 and its voice in S4. It then shuts the stream down (state
    /// 16), or re-arms the IRQ address for that voice. After that it either parks in state 65 or
    /// takes over queued voices and starts the next _spu_t_game transfer in state 49.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80092558(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        // S0–S5 and RA go into a 48-byte frame; every exit passes through L_800928FC, which
        // restores them.
        c.SP -= 48;
        a.WriteU32(c.SP + 32U, c.S4);
        // S4 = -1 means no voice chosen yet; the S2 < 9 test below keeps it from being used as an
        // index while it is still -1.
        c.S4 = unchecked((uint)(-1));
        c.A0 = unchecked((uint)(0));
        a.WriteU32(c.SP + 40U, c.RA);
        a.WriteU32(c.SP + 36U, c.S5);
        a.WriteU32(c.SP + 28U, c.S3);
        a.WriteU32(c.SP + 24U, c.S2);
        a.WriteU32(c.SP + 20U, c.S1);
        a.WriteU32(c.SP + 16U, c.S0);
        c.RA = 0x80092584;
        // SpuSetIRQ is called with 0 before the state word changes; the state-65 exit and
        // func_800929D4 call it with 1.
        SpuSetIRQ(c, m);
        c.V0 = unchecked((uint)(2148139008));
        c.V0 = a.ReadU32((uint)(c.V0 + 2252));
        c.V1 = unchecked((uint)(64));
        // Only the high nibble is compared: any state 64..79 becomes 66, every other state becomes
        // 51.
        c.V0 = (uint)(c.V0 & 240);
        if (c.V0 != c.V1) {
            c.S2 = unchecked((uint)(0));
            c.V0 = unchecked((uint)(51));
        } else {
            c.S2 = unchecked((uint)(0));
            c.V0 = unchecked((uint)(66));
        }
        c.At = unchecked((uint)(2148139008));
        a.WriteU32((uint)(c.At + 2252), c.V0);
        c.V0 = unchecked((uint)(2148139008));
        c.V0 = a.ReadU32((uint)(c.V0 + 2280));
        // An empty +2280 skips the scan and leaves S2 at 0, which later leads into the shutdown
        // branch.
        if (c.V0 != 0) {
            c.S0 = unchecked((uint)(0));
            c.S5 = unchecked((uint)(1));
            c.S3 = unchecked((uint)(7));
            // Visits voices 0..23; S3 holds the register index 8*i+7 in step with S0 = i.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = unchecked((uint)(2148139008));
                c.V0 = a.ReadU32((uint)(c.V0 + 2280));
                // Bit i of +2280 selects voice i, e.g. i = 3 tests 0x8.
                c.V1 = c.S5 << ((int)c.S0 & 31);
                c.V0 = (uint)(c.V0 & c.V1);
                if (c.V0 == 0) {
                    c.V1 = unchecked((uint)((int)(c.S0) << 4));
                } else {
                    // Voice i's 16-byte entry is at 0x800B0000-12696 + 16*i. S1 takes word 4, and
                    // A1 = word 8 + word 4 - 8, e.g. word 8 0x1000 and word 4 0x800 give 0x17F8.
                    c.V1 = unchecked((uint)((int)(c.S0) << 4));
                    c.V0 = unchecked((uint)(2148204544));
                    c.V0 = (uint)(c.V0 - 12696);
                    c.V1 = unchecked((uint)(c.V1 + c.V0));
                    c.S1 = a.ReadU32((uint)(c.V1 + 4));
                    c.V0 = a.ReadU32((uint)(c.V1 + 8));
                    c.V1 = unchecked((uint)(2148204544));
                    c.V1 = a.ReadU32((uint)(c.V1 - 12308));
                    c.V0 = unchecked((uint)(c.V0 + c.S1));
                    // When the word at -12308 is zero, the offset at -12312 is added too;
                    // func_800929D4 builds its IRQ address by the same rule.
                    if (c.V1 != 0) {
                        c.A1 = (uint)(c.V0 - 8);
                    } else {
                        c.A1 = (uint)(c.V0 - 8);
                        c.V0 = unchecked((uint)(2148204544));
                        c.V0 = a.ReadU32((uint)(c.V0 - 12312));
                        c.A1 = unchecked((uint)(c.A1 + c.V0));
                    }
                    c.A0 = unchecked((uint)(c.S3));
                    c.A2 = unchecked((uint)(1));
                    c.RA = 0x8009262C;
                    _spu_FsetRXX_game(c, m);
                    // The signed compare keeps the largest word 4 in S2 and its voice in S4; on a
                    // tie the earlier voice is kept.
                    c.V0 = (uint)(((int)c.S2 < (int)c.S1) ? 1 : 0);
                    if (c.V0 != 0) {
                        c.S2 = unchecked((uint)(c.S1));
                        c.S4 = unchecked((uint)(c.S0));
                    }
                }
                c.S0 = (uint)(c.S0 + 1);
                c.V0 = (uint)(((int)c.S0 < 24) ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S3 = unchecked((uint)(c.S3 + 8));
            }
            c.S3 = unchecked((uint)(c.S3 + 8));
        }
        c.V0 = unchecked((uint)(2148139008));
        c.V0 = a.ReadU32((uint)(c.V0 + 2256));
        // A non-zero +2256 skips both the shutdown and the IRQ re-arm; only a zero +2256 lets the
        // largest size decide.
        if (c.V0 != 0) {
            c.V0 = (uint)(((int)c.S2 < 9) ? 1 : 0);
        } else {
            // The test uses S2 before the 8 is taken off. A largest size of 8 or less, including 0
            // when no voice was scanned, ends the stream.
            c.V0 = (uint)(((int)c.S2 < 9) ? 1 : 0);
            if (c.V0 == 0) {
                c.S2 = (uint)(c.S2 - 8);
            } else {
                c.S2 = (uint)(c.S2 - 8);
                // Shutdown: SpuSetIRQ(0) and state 67. The values func_80092C68 stored at -12728
                // and -12732 are then passed back to SpuSetIRQCallback and func_80093694.
                c.A0 = unchecked((uint)(0));
                c.RA = 0x80092674;
                SpuSetIRQ(c, m);
                c.A0 = unchecked((uint)(2148204544));
                c.A0 = a.ReadU32((uint)(c.A0 - 12728));
                c.V0 = unchecked((uint)(67));
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2252), c.V0);
                c.RA = 0x80092690;
                SpuSetIRQCallback(c, m);
                c.A0 = unchecked((uint)(2148204544));
                c.A0 = a.ReadU32((uint)(c.A0 - 12732));
                c.RA = 0x800926A0;
                func_80093694(c, m);
                c.V0 = unchecked((uint)(2148204544));
                c.V0 = a.ReadU32((uint)(c.V0 - 12700));
                // The flag at -12700 decides whether _spu_FsetPCR_game is called; it gets 1 here,
                // where func_80092C68 passes 0.
                if (c.V0 != 0) {
                    c.A0 = unchecked((uint)(1));
                    c.RA = 0x800926BC;
                    _spu_FsetPCR_game(c, m);
                }
                c.V0 = unchecked((uint)(2148204544));
                c.V0 = a.ReadU32((uint)(c.V0 - 12736));
                // The function pointer at -12736 is called through the dispatcher with the +2280
                // mask and 8, but only when both are non-zero.
                if (c.V0 != 0) {
                    c.A0 = unchecked((uint)(2148139008));
                    c.A0 = a.ReadU32((uint)(c.A0 + 2280));
                    if (c.A0 != 0) {
                        c.V0 = unchecked((uint)(16));
                        c.V0 = unchecked((uint)(2148204544));
                        c.V0 = a.ReadU32((uint)(c.V0 - 12736));
                        c.A1 = unchecked((uint)(8));
                        c.RA = 0x800926F8;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    }
                }
                // Both round masks are cleared and the state word ends at 16.
                c.V0 = unchecked((uint)(16));
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2280), 0);
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2284), 0);
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2252), c.V0);
                goto L_800928FC;
            }
            // Re-arm: installs the handler at 0x80090000+12752. It then aims SpuSetIRQAddr at word
            // 8 of voice S4's entry plus the reduced size, e.g. word 8 0x1000 and size 0x800 give
            // S2 0x7F8 and address 0x17F8.
            c.A0 = unchecked((uint)(2148073472));
            c.A0 = unchecked((uint)(c.A0 + 12752));
            c.RA = 0x8009272C;
            SpuSetIRQCallback(c, m);
            // S4 is a real voice here, because S2 >= 9 needs some voice whose word 4 was above 0.
            c.V0 = unchecked((uint)((int)(c.S4) << 4));
            c.At = unchecked((uint)(2148204544));
            c.At = unchecked((uint)(c.At + c.V0));
            c.V0 = a.ReadU32((uint)(c.At - 12688));
            c.V1 = unchecked((uint)(2148204544));
            c.V1 = a.ReadU32((uint)(c.V1 - 12308));
            c.A0 = unchecked((uint)(c.V0 + c.S2));
            c.At = unchecked((uint)(2148204544));
            // The address is stored at -12748 first so the -12312 offset can be added to it in
            // place.
            a.WriteU32((uint)(c.At - 12748), c.A0);
            if (c.V1 == 0) {
                c.V0 = unchecked((uint)(2148204544));
                c.V0 = a.ReadU32((uint)(c.V0 - 12312));
                c.V0 = unchecked((uint)(c.A0 + c.V0));
                c.At = unchecked((uint)(2148204544));
                a.WriteU32((uint)(c.At - 12748), c.V0);
            }
            c.A0 = unchecked((uint)(2148204544));
            c.A0 = a.ReadU32((uint)(c.A0 - 12748));
            c.RA = 0x80092780;
            SpuSetIRQAddr(c, m);
        }
        c.V0 = unchecked((uint)(2148204544));
        c.V0 = a.ReadU32((uint)(c.V0 - 12736));
        // Reports the mask copied to +2284 on the previous pass to the pointer at -12736, with 6
        // in A1.
        if (c.V0 != 0) {
            c.A0 = unchecked((uint)(2148139008));
            c.A0 = a.ReadU32((uint)(c.A0 + 2284));
            if (c.A0 != 0) {
                c.V0 = unchecked((uint)(2148204544));
                c.V0 = a.ReadU32((uint)(c.V0 - 12736));
                c.A1 = unchecked((uint)(6));
                c.RA = 0x800927BC;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
        }
        c.A1 = unchecked((uint)(2148139008));
        c.A1 = a.ReadU32((uint)(c.A1 + 2256));
        // An empty +2256 means nothing is queued: the state becomes 65, SpuSetIRQ(1) is called,
        // and no transfer starts.
        if (c.A1 != 0) {
            c.V0 = unchecked((uint)(65));
        } else {
            c.V0 = unchecked((uint)(65));
            c.At = unchecked((uint)(2148139008));
            a.WriteU32((uint)(c.At + 2252), c.V0);
            c.A0 = unchecked((uint)(1));
            c.RA = 0x800927E0;
            SpuSetIRQ(c, m);
            goto L_800928FC;
        }
        // Next round: +2260 takes the +2256 mask, +2284 the finished +2280 mask, and the current
        // voice at -12720 is reset from -12724.
        c.V0 = unchecked((uint)(2148139008));
        c.V0 = a.ReadU32((uint)(c.V0 + 2280));
        c.V1 = unchecked((uint)(2148204544));
        c.V1 = a.ReadU32((uint)(c.V1 - 12724));
        c.A0 = unchecked((uint)(2148204544));
        c.A0 = a.ReadU32((uint)(c.A0 - 12308));
        c.At = unchecked((uint)(2148139008));
        a.WriteU32((uint)(c.At + 2260), c.A1);
        c.At = unchecked((uint)(2148139008));
        a.WriteU32((uint)(c.At + 2284), c.V0);
        c.At = unchecked((uint)(2148204544));
        a.WriteU32((uint)(c.At - 12720), c.V1);
        // The queue taken depends on -12308. When it is zero, +2268 is merged in unless the flag
        // at -12304 is set. Otherwise +2264 is used, limited to the bits in +2276, unless the flag
        // at -12300 is set.
        if (c.A0 == 0) {
            c.V1 = unchecked((uint)(2148139008));
            c.V1 = a.ReadU32((uint)(c.V1 + 2268));
            if (c.V1 != 0) {
                c.V0 = unchecked((uint)(2148204544));
                c.V0 = a.ReadU32((uint)(c.V0 - 12304));
                if (c.V0 != 0) {
                    c.S0 = unchecked((uint)(0));
                } else {
                    c.S0 = unchecked((uint)(0));
                    c.A2 = unchecked((uint)(1));
                    // +2260 becomes the union. +2268 is copied to +2276 and +2272 and then
                    // cleared, so it is taken only once.
                    c.V0 = (uint)(c.A1 | c.V1);
                    c.A0 = unchecked((uint)(c.V0));
                    c.At = unchecked((uint)(2148139008));
                    a.WriteU32((uint)(c.At + 2260), c.A0);
                    c.At = unchecked((uint)(2148139008));
                    a.WriteU32((uint)(c.At + 2276), c.V1);
                    c.At = unchecked((uint)(2148139008));
                    a.WriteU32((uint)(c.At + 2272), c.V1);
                    c.At = unchecked((uint)(2148139008));
                    a.WriteU32((uint)(c.At + 2268), 0);
                    // The lowest set bit of the merged mask becomes the first voice, e.g. 0x28
                    // gives 3; a mask with no bit in 0..23 stops at 24.
                    c.V0 = c.A2 << ((int)c.S0 & 31);
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = (uint)(c.A0 & c.V0);
                        if (c.V0 != 0) {
                            break;
                        }
                        c.S0 = (uint)(c.S0 + 1);
                        c.V0 = (uint)(((int)c.S0 < 24) ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = c.A2 << ((int)c.S0 & 31);
                            break;
                        }
                        c.V0 = c.A2 << ((int)c.S0 & 31);
                    }
                    c.At = unchecked((uint)(2148204544));
                    a.WriteU32((uint)(c.At - 12720), c.S0);
                }
            }
        } else {
            c.V1 = unchecked((uint)(2148139008));
            c.V1 = a.ReadU32((uint)(c.V1 + 2264));
            if (c.V1 != 0) {
                c.A1 = unchecked((uint)(2148139008));
                c.A1 = a.ReadU32((uint)(c.A1 + 2276));
                if (c.A1 != 0) {
                    c.V0 = unchecked((uint)(2148204544));
                    c.V0 = a.ReadU32((uint)(c.V0 - 12300));
                    if (c.V0 != 0) {
                        // Only voices in both +2264 and +2276 are keyed with SpuSetKey(1, S1).
                        c.S1 = (uint)(c.V1 & c.A1);
                    } else {
                        c.S1 = (uint)(c.V1 & c.A1);
                        c.A0 = unchecked((uint)(1));
                        c.A1 = unchecked((uint)(c.S1));
                        c.RA = 0x800928EC;
                        SpuSetKey(c, m);
                        // SpuFlush(1) follows only when bit 0 of the word at +1380 is set, the
                        // same rule func_80092C68 applies.
                        c.V0 = unchecked((uint)(2148139008));
                        c.V0 = a.ReadU32((uint)(c.V0 + 1380));
                        c.V0 = (uint)(c.V0 & 1);
                        if (c.V0 == 0) {
                            c.S0 = unchecked((uint)(0));
                        } else {
                            c.S0 = unchecked((uint)(0));
                            c.A0 = unchecked((uint)(1));
                            c.RA = 0x8009290C;
                            SpuFlush(c, m);
                            c.S0 = unchecked((uint)(0));
                        }
                        // The queue words are cleared, S1 is ORed into +2256 and copied to +2260,
                        // and the first voice of that union goes to both -12720 and -12724.
                        c.V0 = unchecked((uint)(2148139008));
                        c.V0 = a.ReadU32((uint)(c.V0 + 2256));
                        c.A0 = unchecked((uint)(1));
                        c.At = unchecked((uint)(2148139008));
                        a.WriteU32((uint)(c.At + 2276), 0);
                        c.At = unchecked((uint)(2148139008));
                        a.WriteU32((uint)(c.At + 2264), 0);
                        c.V0 = (uint)(c.V0 | c.S1);
                        c.V1 = unchecked((uint)(c.V0));
                        c.At = unchecked((uint)(2148139008));
                        a.WriteU32((uint)(c.At + 2256), c.V1);
                        c.At = unchecked((uint)(2148139008));
                        a.WriteU32((uint)(c.At + 2260), c.V1);
                        c.V0 = c.A0 << ((int)c.S0 & 31);
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = (uint)(c.V1 & c.V0);
                            if (c.V0 != 0) {
                                break;
                            }
                            c.S0 = (uint)(c.S0 + 1);
                            c.V0 = (uint)(((int)c.S0 < 24) ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = c.A0 << ((int)c.S0 & 31);
                                break;
                            }
                            c.V0 = c.A0 << ((int)c.S0 & 31);
                        }
                        c.At = unchecked((uint)(2148204544));
                        a.WriteU32((uint)(c.At - 12720), c.S0);
                        c.At = unchecked((uint)(2148204544));
                        a.WriteU32((uint)(c.At - 12724), c.S0);
                    }
                }
            }
        }
        // Common start of a round: +2280 is cleared and func_80092334 is called with the current
        // voice. Word 12 of the pointer it returns feeds _spu_t_game(3, ..., offset at -12312),
        // with the state set to 49 just before.
        c.A0 = unchecked((uint)(2148204544));
        c.A0 = a.ReadU32((uint)(c.A0 - 12720));
        c.At = unchecked((uint)(2148139008));
        a.WriteU32((uint)(c.At + 2280), 0);
        c.RA = 0x8009298C;
        func_80092334(c, m);
        c.A1 = a.ReadU32((uint)(c.V0 + 12));
        c.A2 = unchecked((uint)(2148204544));
        c.A2 = a.ReadU32((uint)(c.A2 - 12312));
        c.V0 = unchecked((uint)(49));
        c.At = unchecked((uint)(2148139008));
        a.WriteU32((uint)(c.At + 2252), c.V0);
        c.A0 = unchecked((uint)(3));
        c.RA = 0x800929AC;
        _spu_t_game(c, m);
    // Shared exit for the shutdown and state-65 paths and for the fall-through.
    L_800928FC:
        c.RA = a.ReadU32((uint)(c.SP + 40U));
        c.S5 = a.ReadU32((uint)(c.SP + 36U));
        c.S4 = a.ReadU32((uint)(c.SP + 32U));
        c.S3 = a.ReadU32((uint)(c.SP + 28U));
        c.S2 = a.ReadU32((uint)(c.SP + 24U));
        c.S1 = a.ReadU32((uint)(c.SP + 20U));
        c.S0 = a.ReadU32((uint)(c.SP + 16U));
        c.SP += 48;
    }

    /// <summary>
    /// Serves the current voice i held at -12720. It clears bit i in +2260, copies 16 bytes into
    /// the voice's region when entry byte 0 is 2, and sets register 8*i+7. If bits remain it starts
    /// _spu_t_game for the next one. Once the round is empty it reports masks through two stored
    /// pointers, flips -12308, arms the IRQ address and sets state 64 or 50.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800929D4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 24;
        c.A0 = unchecked((uint)(2148204544));
        c.A0 = a.ReadU32((uint)(c.A0 - 12720));
        c.V1 = unchecked((uint)(2148139008));
        c.V1 = a.ReadU32((uint)(c.V1 + 2260));
        c.V0 = unchecked((uint)(1));
        a.WriteU32(c.SP + 16U, c.RA);
        // ~(0 | 1<<i) is just ~(1<<i); e.g. i = 2 clears 0x4 in +2260.
        c.V0 = c.V0 << ((int)c.A0 & 31);
        c.V0 = ~(unchecked((uint)(0)) | c.V0);
        c.V1 = (uint)(c.V1 & c.V0);
        // A3 points at voice i's 16-byte entry, 0x800B0000-12696 + 16*i.
        c.A0 = unchecked((uint)((int)(c.A0) << 4));
        c.V0 = unchecked((uint)(2148204544));
        c.V0 = (uint)(c.V0 - 12696);
        c.A3 = unchecked((uint)(c.A0 + c.V0));
        c.At = unchecked((uint)(2148139008));
        a.WriteU32((uint)(c.At + 2260), c.V1);
        c.V1 = a.ReadU8((uint)(c.A3));
        c.V0 = unchecked((uint)(2));
        if (c.V1 != c.V0) {
            c.A2 = unchecked((uint)(1));
        } else {
            // Copies 16 bytes from 0x800B0000-12296 + 16*i to word 12 + word 4 - 16 of the entry,
            // e.g. word 12 0x2000 and word 4 0x400 give 0x23F0..0x23FF.
            c.A2 = unchecked((uint)(1));
            c.V0 = unchecked((uint)(2148204544));
            c.V0 = (uint)(c.V0 - 12296);
            c.A1 = unchecked((uint)(c.A0 + c.V0));
            c.V1 = unchecked((uint)(0));
            c.At = unchecked((uint)(2148204544));
            c.At = unchecked((uint)(c.At + c.A0));
            c.V0 = a.ReadU32((uint)(c.At - 12692));
            c.At = unchecked((uint)(2148204544));
            c.At = unchecked((uint)(c.At + c.A0));
            c.A0 = a.ReadU32((uint)(c.At - 12684));
            c.V0 = (uint)(c.V0 - 16);
            c.A0 = unchecked((uint)(c.A0 + c.V0));
            // V1 counts bytes, and A0 only advances after the test, so exactly 16 bytes are stored
            // at A0..A0+15.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU8((uint)(c.A1));
                c.A1 = unchecked((uint)(c.A1 + 1));
                c.V1 = unchecked((uint)(c.V1 + 1));
                a.WriteU8((uint)(c.A0), (byte)c.V0);
                c.V0 = (uint)(((int)c.V1 < 16) ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = unchecked((uint)(c.A0 + 1));
            }
            c.A0 = unchecked((uint)(c.A0 + 1));
            c.V0 = unchecked((uint)(6));
            // Byte 0 changes from 2 to 6, so this copy happens once per entry until something sets
            // it back to 2.
            a.WriteU8((uint)(c.A3), (byte)c.V0);
            c.A2 = unchecked((uint)(1));
        }
        c.A0 = unchecked((uint)(2148204544));
        c.A0 = a.ReadU32((uint)(c.A0 - 12720));
        // The register index (i<<3)|7 equals the 8*i+7 used in func_80092558; the value is word 8
        // of the entry, and A2 is 1 on both paths.
        c.A1 = a.ReadU32((uint)(c.A3 + 8));
        c.A0 = unchecked((uint)((int)(c.A0) << 3));
        c.A0 = (uint)(c.A0 | 7);
        c.RA = 0x80092A94;
        _spu_FsetRXX_game(c, m);
        c.V1 = unchecked((uint)(2148139008));
        c.V1 = a.ReadU32((uint)(c.V1 + 2260));
        // A zero +2260 means every voice of the round has been served.
        if (c.V1 == 0) {
            c.V0 = unchecked((uint)(2148204544));
            c.V0 = a.ReadU32((uint)(c.V0 - 12308));
            // The pointer at -12740 gets the +2272 mask and 6 only while -12308 is zero; +2272 is
            // then cleared so it is reported once.
            if (c.V0 == 0) {
                c.V0 = unchecked((uint)(2148204544));
                c.V0 = a.ReadU32((uint)(c.V0 - 12740));
                if (c.V0 != 0) {
                    c.A0 = unchecked((uint)(2148139008));
                    c.A0 = a.ReadU32((uint)(c.A0 + 2272));
                    if (c.A0 != 0) {
                        c.V0 = unchecked((uint)(2148204544));
                        c.V0 = a.ReadU32((uint)(c.V0 - 12740));
                        c.A1 = unchecked((uint)(6));
                        c.RA = 0x80092AF8;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        c.At = unchecked((uint)(2148139008));
                        a.WriteU32((uint)(c.At + 2272), 0);
                    }
                }
            }
            c.V0 = unchecked((uint)(2148204544));
            c.V0 = a.ReadU32((uint)(c.V0 - 12744));
            // The pointer at -12744 gets the +2256 mask and 6 when both are non-zero.
            if (c.V0 != 0) {
                c.A0 = unchecked((uint)(2148139008));
                c.A0 = a.ReadU32((uint)(c.A0 + 2256));
                if (c.A0 != 0) {
                    c.V0 = unchecked((uint)(2148204544));
                    c.V0 = a.ReadU32((uint)(c.V0 - 12744));
                    c.A1 = unchecked((uint)(6));
                    c.RA = 0x80092B3C;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                }
            }
            c.V1 = unchecked((uint)(2148204544));
            c.V1 = a.ReadU32((uint)(c.V1 - 12724));
            c.A0 = unchecked((uint)(2148204544));
            c.A0 = a.ReadU32((uint)(c.A0 - 12708));
            // The IRQ address comes from voice -12724 if it is below 24, otherwise from the index
            // at -12708; offset -12688 is word 8 of that entry.
            c.V0 = (uint)(((int)c.V1 < 24) ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = unchecked((uint)((int)(c.A0) << 4));
            } else {
                c.V0 = unchecked((uint)((int)(c.A0) << 4));
                c.A0 = unchecked((uint)(c.V1));
                c.V0 = unchecked((uint)((int)(c.A0) << 4));
            }
            c.At = unchecked((uint)(2148204544));
            c.At = unchecked((uint)(c.At + c.V0));
            c.A0 = a.ReadU32((uint)(c.At - 12688));
            c.V0 = unchecked((uint)(2148204544));
            c.V0 = a.ReadU32((uint)(c.V0 - 12308));
            // -12308 flips: 1 becomes 0 and any other value becomes 1. When the new value is 0,
            // the -12312 offset is added, matching func_80092558.
            c.V1 = unchecked((uint)(1));
            c.V0 = (uint)(c.V0 ^ 1);
            c.V0 = (uint)((0U < c.V0) ? 1 : 0);
            c.At = unchecked((uint)(2148204544));
            a.WriteU32((uint)(c.At - 12748), c.A0);
            c.At = unchecked((uint)(2148204544));
            a.WriteU32((uint)(c.At - 12308), c.V0);
            if (c.V0 != c.V1) {
                c.V0 = unchecked((uint)(2148204544));
                c.V0 = a.ReadU32((uint)(c.V0 - 12312));
                c.V0 = unchecked((uint)(c.A0 + c.V0));
                c.At = unchecked((uint)(2148204544));
                a.WriteU32((uint)(c.At - 12748), c.V0);
            }
            c.A0 = unchecked((uint)(2148204544));
            c.A0 = a.ReadU32((uint)(c.A0 - 12748));
            c.RA = 0x80092BC0;
            SpuSetIRQAddr(c, m);
            // SpuSetIRQ(1) is called only after the address is set, and the state word is written
            // after that.
            c.A0 = unchecked((uint)(1));
            c.RA = 0x80092BC8;
            SpuSetIRQ(c, m);
            c.V0 = unchecked((uint)(2148204544));
            c.V0 = a.ReadU32((uint)(c.V0 - 12724));
            // The state becomes 50 when -12724 is a voice below 24, otherwise 64, a value
            // func_80092558 turns into 66.
            c.V1 = unchecked((uint)(64));
            c.At = unchecked((uint)(2148139008));
            a.WriteU32((uint)(c.At + 2252), c.V1);
            c.V0 = (uint)(((int)c.V0 < 24) ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = unchecked((uint)(50));
            } else {
                c.V0 = unchecked((uint)(50));
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2252), c.V0);
            }
        } else {
            // Bits remain: the search runs upward from i+1 for the next set bit in +2260. If i+1
            // is already 24, or no higher bit is set, 24 is stored.
            c.V0 = unchecked((uint)(2148204544));
            c.V0 = a.ReadU32((uint)(c.V0 - 12720));
            c.A0 = unchecked((uint)(c.V0 + 1));
            c.V0 = (uint)(((int)c.A0 < 24) ? 1 : 0);
            if (c.V0 == 0) {
                c.A1 = unchecked((uint)(1));
            } else {
                c.A1 = unchecked((uint)(1));
                c.V0 = c.A1 << ((int)c.A0 & 31);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(c.V1 & c.V0);
                    if (c.V0 != 0) {
                        break;
                    }
                    c.A0 = unchecked((uint)(c.A0 + 1));
                    c.V0 = (uint)(((int)c.A0 < 24) ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.A1 << ((int)c.A0 & 31);
                        break;
                    }
                    c.V0 = c.A1 << ((int)c.A0 & 31);
                }
            }
            c.At = unchecked((uint)(2148204544));
            a.WriteU32((uint)(c.At - 12720), c.A0);
            // Starts the next voice the same way as the end of func_80092558, but leaves the state
            // word unchanged.
            c.RA = 0x80092C44;
            func_80092334(c, m);
            c.A1 = a.ReadU32((uint)(c.V0 + 12));
            c.A2 = unchecked((uint)(2148204544));
            c.A2 = a.ReadU32((uint)(c.A2 - 12312));
            c.A0 = unchecked((uint)(3));
            c.RA = 0x80092C58;
            _spu_t_game(c, m);
        }
        c.RA = a.ReadU32((uint)(c.SP + 16U));
        c.SP += 24;
    }

    /// <summary>
    /// Acts on the voice mask in A0 according to the state word. State 34 starts a stream and
    /// returns 1. Any state 48..63 replaces the mask queued at +2264 and returns 1. Every other
    /// state returns -3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80092C68(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 32;
        a.WriteU32(c.SP + 20U, c.S1);
        c.S1 = unchecked((uint)(c.A0));
        c.A0 = unchecked((uint)(2148139008));
        c.A0 = a.ReadU32((uint)(c.A0 + 2252));
        c.V0 = unchecked((uint)(32));
        a.WriteU32(c.SP + 28U, c.RA);
        a.WriteU32(c.SP + 24U, c.S2);
        c.V1 = (uint)(c.A0 & 240);
        // High nibble 0x20 but a state other than 34 returns -3.
        if (c.V1 == c.V0) {
            a.WriteU32(c.SP + 16U, c.S0);
            c.V0 = unchecked((uint)(34));
            if (c.A0 != c.V0) {
                c.V0 = unchecked((uint)(-3));
            } else {
                c.V0 = unchecked((uint)(-3));
                c.V0 = unchecked((uint)(48));
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2252), c.V0);
                // The first voice is the lowest set bit, e.g. 0x6 gives 1. The loop leaves A1
                // untouched, so SpuSetKey gets 1 and the whole mask.
                c.A1 = unchecked((uint)(c.S1));
                c.S0 = unchecked((uint)(0));
                c.S2 = unchecked((uint)(1));
                c.V0 = c.S2 << ((int)c.S0 & 31);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(c.A1 & c.V0);
                    if (c.V0 != 0) {
                        break;
                    }
                    c.S0 = (uint)(c.S0 + 1);
                    c.V0 = (uint)(((int)c.S0 < 24) ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.S2 << ((int)c.S0 & 31);
                        break;
                    }
                    c.V0 = c.S2 << ((int)c.S0 & 31);
                }
                c.A0 = unchecked((uint)(1));
                c.RA = 0x80092D24;
                SpuSetKey(c, m);
                c.V0 = unchecked((uint)(2148139008));
                c.V0 = a.ReadU32((uint)(c.V0 + 1380));
                c.V0 = (uint)(c.V0 & 1);
                if (c.V0 != 0) {
                    c.A0 = unchecked((uint)(1));
                    c.RA = 0x80092D44;
                    SpuFlush(c, m);
                }
                // The mask goes into both +2256 and +2260, and both round masks are cleared before
                // the handlers change.
                c.A0 = unchecked((uint)(2148073472));
                c.A0 = unchecked((uint)(c.A0 + 10708));
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2256), c.S1);
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2260), c.S1);
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2284), 0);
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2280), 0);
                // 0x80090000+10708 is the address of func_800929D4. The value func_80093694
                // returns is kept at -12732 so func_80092558 can pass it back at shutdown.
                c.RA = 0x80092D74;
                func_80093694(c, m);
                c.V1 = unchecked((uint)(2148204544));
                c.V1 = a.ReadU32((uint)(c.V1 - 12700));
                c.At = unchecked((uint)(2148204544));
                a.WriteU32((uint)(c.At - 12732), c.V0);
                if (c.V1 != 0) {
                    c.A0 = unchecked((uint)(0));
                    c.RA = 0x80092D94;
                    _spu_FsetPCR_game(c, m);
                }
                // 0x80090000+9560 is the address of func_80092558; the value SpuSetIRQCallback
                // returns is kept at -12728 for the same restore.
                c.A0 = unchecked((uint)(2148073472));
                c.A0 = unchecked((uint)(c.A0 + 9560));
                c.RA = 0x80092DA4;
                SpuSetIRQCallback(c, m);
                // -12308 starts at 1, and the first voice goes to both -12720 and -12724.
                c.A0 = unchecked((uint)(c.S0));
                c.At = unchecked((uint)(2148204544));
                a.WriteU32((uint)(c.At - 12728), c.V0);
                c.At = unchecked((uint)(2148204544));
                a.WriteU32((uint)(c.At - 12308), c.S2);
                c.At = unchecked((uint)(2148204544));
                a.WriteU32((uint)(c.At - 12720), c.A0);
                c.At = unchecked((uint)(2148204544));
                a.WriteU32((uint)(c.At - 12724), c.A0);
                c.RA = 0x80092DD0;
                func_80092334(c, m);
                // S0 holds the pointer from func_80092334 across SpuSetIRQ(0), so word 12 can
                // still be read from it afterwards.
                c.A0 = unchecked((uint)(0));
                c.S0 = unchecked((uint)(c.V0));
                c.RA = 0x80092DDC;
                SpuSetIRQ(c, m);
                c.A1 = a.ReadU32((uint)(c.S0 + 12));
                c.A2 = unchecked((uint)(2148204544));
                c.A2 = a.ReadU32((uint)(c.A2 - 12312));
                // State 49 is written before _spu_t_game starts the first transfer, and 1 is
                // returned.
                c.V0 = unchecked((uint)(49));
                c.At = unchecked((uint)(2148139008));
                a.WriteU32((uint)(c.At + 2252), c.V0);
                c.A0 = unchecked((uint)(3));
                c.RA = 0x80092DFC;
                _spu_t_game(c, m);
                c.V0 = unchecked((uint)(1));
            }
        } else {
            a.WriteU32(c.SP + 16U, c.S0);
            // States below 32 fail with -3; of the higher ones, only the 48..63 group gets
            // through.
            c.V0 = (uint)(((int)c.V1 < 33) ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = unchecked((uint)(-3));
            } else {
                c.V0 = unchecked((uint)(-3));
                c.V0 = unchecked((uint)(48));
                if (c.V1 == c.V0) {
                    // The flag at -12300 stays raised while +2264 is written; func_80092558 does
                    // not take +2264 while that flag is set.
                    c.V1 = unchecked((uint)(1));
                    c.At = unchecked((uint)(2148204544));
                    a.WriteU32((uint)(c.At - 12300), c.V1);
                    c.At = unchecked((uint)(2148139008));
                    a.WriteU32((uint)(c.At + 2264), c.S1);
                    c.At = unchecked((uint)(2148204544));
                    a.WriteU32((uint)(c.At - 12300), 0);
                    c.V0 = unchecked((uint)(1));
                } else {
                    c.V1 = unchecked((uint)(1));
                    c.V0 = unchecked((uint)(-3));
                }
            }
        }
        c.RA = a.ReadU32((uint)(c.SP + 28U));
        c.S2 = a.ReadU32((uint)(c.SP + 24U));
        c.S1 = a.ReadU32((uint)(c.SP + 20U));
        c.S0 = a.ReadU32((uint)(c.SP + 16U));
        c.SP += 32;
    }

    /// <summary>
    /// Takes a mode in A0 and a voice mask in A1. It returns 0 when the state word is 0, and -2
    /// when the mask has no bit in its low 24 or the mode is outside 4..6. Otherwise mode 4 calls
    /// func_80092170 and modes 5 and 6 call func_80092C68, each with the masked value in A0; their
    /// V0 becomes the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuStTransfer(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 24;
        c.V1 = unchecked((uint)(c.A0));
        c.V0 = unchecked((uint)(2148139008));
        c.V0 = a.ReadU32((uint)(c.V0 + 2252));
        c.A0 = unchecked((uint)(c.A1));
        if (c.V0 == 0) {
            a.WriteU32(c.SP + 16U, c.RA);
            c.V0 = unchecked((uint)(0));
        } else {
            a.WriteU32(c.SP + 16U, c.RA);
            // 16711680 | 65535 = 0xFFFFFF, one bit per voice 0..23; any higher bits are dropped.
            c.V0 = unchecked((uint)(16711680));
            c.V0 = (uint)(c.V0 | 65535);
            c.A0 = (uint)(c.A0 & c.V0);
            if (c.A0 == 0) {
                c.V0 = unchecked((uint)(4));
                c.V0 = unchecked((uint)(-2));
            } else {
                c.V0 = unchecked((uint)(4));
                if (c.V1 == c.V0) {
                    // V0 is 0 going into func_80092170, since the mode here is 4.
                    c.V0 = (uint)(((int)c.V1 < 4) ? 1 : 0);
                    c.RA = 0x80092E64;
                    func_80092170(c, m);
                } else {
                    c.V0 = (uint)(((int)c.V1 < 4) ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = unchecked((uint)(-2));
                    } else {
                        c.V0 = unchecked((uint)(-2));
                        c.V0 = (uint)(((int)c.V1 < 7) ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = unchecked((uint)(-2));
                        } else {
                            c.V0 = unchecked((uint)(-2));
                            c.RA = 0x80092E88;
                            func_80092C68(c, m);
                        }
                    }
                }
            }
        }
        c.RA = a.ReadU32((uint)(c.SP + 16U));
        c.SP += 24;
    }
}
