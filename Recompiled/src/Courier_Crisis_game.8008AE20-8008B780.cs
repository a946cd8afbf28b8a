/*
 * Runs a 64-slot ring of deferred calls in front of a channel reached through stored pointers,
 * with pointers and counters at fixed offsets from 2148139008 (B below) and 96-byte slots from
 * 2148466688 (Q below: function at Q-28304, argument at Q-28300, second argument at Q-28296, copy
 * buffer from Q-28292). func_8008AF10 calls a function at once or stores it at write index
 * B-19876, and func_8008B1F0 runs stored slots from read index B-19872 while bit 24 of the word
 * behind B-19912 is clear. Indices move modulo 64 with interrupts masked by SetIntrMask_game, and
 * write+1 == read means full, so at most 63 slots wait.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Writes 67108864 (bit 26) to the word behind B-19924, then copies A1 words from address A0 to
    /// the word behind B-19928 one at a time, returning 0 in V0. A2 counts down from A1-1 and the
    /// loop stops once it wraps to uint.MaxValue, so A1 = 3 sends exactly three words, and A1 = 0
    /// skips the loop entirely.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8008AE20(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 8u;
        c.A2 = c.A1 - 1u;
        c.V1 = 2148139008u;
        // B-19924 holds a pointer; the word it points to is written here and polled for bit 26 by
        // the other methods.
        c.V1 =  p.ReadU32(c.V1 - 19924u);
        c.V0 = 67108864u;
        p.WriteU32(c.V1, c.V0);
        if (c.A1 == 0u) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.A1 = uint.MaxValue;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 =  p.ReadU32(c.A0);
                c.A0 = c.A0 + 4u;
                c.V0 = 2148139008u;
                c.V0 =  p.ReadU32(c.V0 - 19928u);
                c.A2 = c.A2 - 1u;
                p.WriteU32(c.V0, c.V1);
                if (c.A2 == c.A1) {
                    break;
                }
                c.V0 = 0u;
            }
            c.V0 = 0u;
        }
        c.SP = c.SP + 8u;
    }
    /// <summary>
    /// Prepares a transfer from address A0: writes 67108864|2 to the word behind B-19924, A0 to the
    /// word behind B-19920, 0 to the word behind B-19916, and finally 16777216|1025 to the word
    /// behind B-19912. That last value sets bit 24, which func_8008B1F0 and func_8008B638 treat as
    /// busy, so it is written only after the address and the zero word are in place.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8008AE70(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.V1 = 67108864u;
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19924u);
        c.V1 = c.V1 | 2u;
        p.WriteU32(c.V0, c.V1);
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19920u);
        p.WriteU32(c.V0, c.A0);
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19916u);
        c.V1 = 16777216u;
        p.WriteU32(c.V0, 0u);
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19912u);
        c.V1 = c.V1 | 1025u;
        p.WriteU32(c.V0, c.V1);
    }
    /// <summary>
    /// Writes A0 with bit 28 (268435456) set to the word behind B-19924, then reads the word behind
    /// B-19928 and returns its low 24 bits in V0 (mask 16711680|65535 = 0xFFFFFF); a read of
    /// 0x12ABCDEF yields 0xABCDEF.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8008AEBC(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.V0 = 268435456u;
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19924u);
        c.A0 = c.A0 | c.V0;
        p.WriteU32(c.V1, c.A0);
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19928u);
        c.V1 = 16711680u;
        c.V0 =  p.ReadU32(c.V0);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
    }
    /// <summary>
    /// Queues or runs a call with no copied data: A2 moves into A3 as the second argument and the
    /// byte count A2 becomes 0, so func_8008AF10 stores A1 itself as the slot argument. V0 comes
    /// back unchanged from func_8008AF10.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8008AEEC(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24u;
        // RA is saved because the nested call overwrites it, and it is restored before returning.
        p.WriteU32(c.SP + 16u, c.RA);
        c.A3 = c.A2;
        c.A2 = 0u;
        c.RA = 2148052736u;
        func_8008AF10(c, m);
        c.RA =  p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Takes a function address A0, argument A1, byte count A2 and second argument A3, kept in S3,
    /// S0, S1 and S2 across calls. Returns uint.MaxValue if func_8008B7B4 reports nonzero while
    /// waiting for a free slot, 0 when the function is called at once, and otherwise the pending
    /// count after queuing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8008AF10(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 40u;
        p.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A0;
        p.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        p.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A2;
        p.WriteU32(c.SP + 24u, c.S2);
        p.WriteU32(c.SP + 32u, c.RA);
        c.S2 = c.A3;
        c.RA = 2148052796u;
        // Sets the deadline base before the full-ring wait below.
        func_8008B780(c, m);
        goto L1;
        L0:
        Interrupts.Poll(c, m);
        c.RA = 2148052812u;
        func_8008B7B4(c, m);
        // A nonzero result from func_8008B7B4 abandons the call with uint.MaxValue and nothing
        // queued.
        if (c.V0 != 0u) {
            c.V0 = uint.MaxValue;
            goto L4;
        }
        c.V0 = uint.MaxValue;
        c.RA = 2148052828u;
        // Draining may free a slot; control then returns to the full test at L1.
        func_8008B1F0(c, m);
        L1:
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19876u);
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19872u);
        // Full test: with write 62 and read 63, (62+1)&63 = 63 equals read, so the loop waits; one
        // slot always stays empty so that full and empty can be told apart.
        c.V0 = c.V0 + 1u;
        c.V0 = c.V0 & 63u;
        if (c.V0 == c.V1) {
            goto L0;
        }
        // SetIntrMask_game(0) masks interrupts; the previous mask it returns in V0 is stored at
        // B-19868 and passed back to it on both the direct and the queued exit.
        c.A0 = 0u;
        c.RA = 2148052868u;
        SetIntrMask_game(c, m);
        c.V1 = 2148139008u;
        // The byte at B-20135 selects queuing: when it is 0, the call is made at once even if
        // slots are still pending.
        c.V1 =  p.ReadU8(c.V1 - 20135u);
        c.At = 2148139008u;
        p.WriteU32(c.At - 19868u, c.V0);
        c.V0 = 1u;
        c.At = 2148139008u;
        // B-20128 is set to 1 so that func_8008B1F0 runs the callback at B-20124 once the ring
        // empties.
        p.WriteU32(c.At - 20128u, c.V0);
        // With queuing enabled, the call is queued if any slot is pending, if bit 24 of the
        // control word is set, or if a callback is registered at B-20124; only an empty, idle ring
        // with no callback takes the direct path.
        if (c.V1 != 0u) {
            c.V1 = 2148139008u;
            c.V1 =  p.ReadU32(c.V1 - 19876u);
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 19872u);
            if (c.V1 != c.V0) {
                goto L2;
            }
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 19912u);
            c.V0 =  p.ReadU32(c.V0);
            c.V1 = 16777216u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u) {
                goto L2;
            }
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 20124u);
            if (c.V0 != 0u) {
                goto L2;
            }
        }
        // Direct path: spin until bit 26 of the status word behind B-19924 is set, then call
        // S3(S0, S2).
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19924u);
        c.A0 = 67108864u;
        do {
            Interrupts.Poll(c, m);
            c.V0 =  p.ReadU32(c.V1);
            c.V0 = c.V0 & c.A0;
        } while (c.V0 == 0u);
        c.A0 = c.S0;
        c.A1 = c.S2;
        c.RA = 2148053028u;
        Dispatcher.Call(c, m, c.S3);
        // The function, argument and second argument just called are recorded at B-19892, B-19888
        // and B-19884, the same record func_8008B1F0 keeps for queued calls.
        c.A0 = 2148139008u;
        c.A0 =  p.ReadU32(c.A0 - 19868u);
        c.V0 = 2148139008u;
        c.V0 = c.V0 - 19892u;
        p.WriteU32(c.V0, c.S3);
        c.At = 2148139008u;
        p.WriteU32(c.At - 19888u, c.S0);
        c.At = 2148139008u;
        p.WriteU32(c.At - 19884u, c.S2);
        c.RA = 2148053072u;
        SetIntrMask_game(c, m);
        c.V0 = 0u;
        goto L4;
        L2:
        c.A1 = 2148073472u;
        c.A1 = c.A1 - 19984u;
        c.A0 = 2u;
        c.RA = 2148053096u;
        DMACallback_game(c, m);
        // Byte count 0 stores the caller's pointer S0 as the slot argument, so the data it points
        // to must stay valid until the slot runs.
        if (c.S1 == 0u) {
            c.A2 = 0u;
            c.V1 = 2148139008u;
            c.V1 =  p.ReadU32(c.V1 - 19876u);
            // Slot offset is ((i<<1)+i)<<5 = 96*i; for write index 5 that is 480, so the argument
            // lands at Q-28300+480.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 5;
            c.At = 2148466688u;
            c.At = c.At + c.V0;
            p.WriteU32(c.At - 28300u, c.S0);
        } else {
            c.A2 = 0u;
            c.T0 = 2148466688u;
            c.T0 = c.T0 - 28292u;
            c.A3 = c.S0;
            c.V0 = c.S1;
            while (true) {
                Interrupts.Poll(c, m);
                // This computes S1/4 rounded toward zero: a negative count gets 3 added before the
                // arithmetic shift, so -5 gives -1 and 20 gives 5 words. The loop copies while the
                // signed index A2 is below that, so any count under 4 copies nothing.
                if ((int)c.V0 < 0) {
                    c.V0 = c.V0 + 3u;
                }
                c.V0 = (uint)((int)c.V0 >> 2);
                c.V0 = (int)c.A2 < (int)c.V0 ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.A0 = c.A2 << 2;
                    break;
                }
                c.A0 = c.A2 << 2;
                c.A1 =  p.ReadU32(c.A3);
                c.A3 = c.A3 + 4u;
                c.V1 = 2148139008u;
                c.V1 =  p.ReadU32(c.V1 - 19876u);
                c.A2 = c.A2 + 1u;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + c.T0;
                c.A0 = c.A0 + c.V0;
                // Word A2 goes to Q-28292 + 96*write + 4*A2, inside the slot's inline buffer.
                p.WriteU32(c.A0, c.A1);
                c.V0 = c.S1;
            }
            // The slot argument becomes the address of the slot's own buffer, so the caller may
            // reuse its data once this returns.
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 19876u);
            c.V1 = 2148139008u;
            c.V1 =  p.ReadU32(c.V1 - 19876u);
            c.A0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 5;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 5;
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 28292u;
            c.V0 = c.V0 + c.V1;
            c.At = 2148466688u;
            c.At = c.At + c.A0;
            p.WriteU32(c.At - 28300u, c.V0);
        }
        // The second argument and the function address complete the slot before the write index
        // advances.
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19876u);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 5;
        c.At = 2148466688u;
        c.At = c.At + c.V0;
        p.WriteU32(c.At - 28296u, c.S2);
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19876u);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 5;
        c.At = 2148466688u;
        c.At = c.At + c.V0;
        p.WriteU32(c.At - 28304u, c.S3);
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19876u);
        c.A0 = 2148139008u;
        c.A0 =  p.ReadU32(c.A0 - 19868u);
        // Publishes the slot: write = (write+1)&63, so 63 wraps to 0.
        c.V0 = c.V0 + 1u;
        c.V0 = c.V0 & 63u;
        c.At = 2148139008u;
        p.WriteU32(c.At - 19876u, c.V0);
        // The mask is restored before func_8008B1F0 starts draining, and the result is the pending
        // count (write-read)&63; with write 2 and read 60 that is 6.
        c.RA = 2148053420u;
        SetIntrMask_game(c, m);
        c.RA = 2148053428u;
        func_8008B1F0(c, m);
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19876u);
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19872u);
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 & 63u;
        L4:
        c.RA =  p.ReadU32(c.SP + 32u);
        c.S3 =  p.ReadU32(c.SP + 28u);
        c.S2 =  p.ReadU32(c.SP + 24u);
        c.S1 =  p.ReadU32(c.SP + 20u);
        c.S0 =  p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Runs queued slots from the read index while the control word behind B-19912 has bit 24
    /// clear, returning 1 at once if that bit is set on entry. Otherwise it returns the pending
    /// count (write-read)&amp;63 after draining and, if the ring has emptied while bit 24 is clear,
    /// runs the callback at B-20124.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8008B1F0(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19912u);
        c.SP = c.SP - 24u;
        p.WriteU32(c.SP + 20u, c.RA);
        p.WriteU32(c.SP + 16u, c.S0);
        c.V0 =  p.ReadU32(c.V0);
        c.S0 = 16777216u;
        c.V0 = c.V0 & c.S0;
        if (c.V0 != 0u) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            c.A0 = 0u;
            c.RA = 2148053536u;
            SetIntrMask_game(c, m);
            c.A0 = 2148139008u;
            c.A0 =  p.ReadU32(c.A0 - 19876u);
            c.V1 = 2148139008u;
            c.V1 =  p.ReadU32(c.V1 - 19872u);
            c.At = 2148139008u;
            // The value SetIntrMask_game(0) leaves in V0 is kept at B-19864 and passed back to it
            // after the loop.
            p.WriteU32(c.At - 19864u, c.V0);
            if (c.A0 != c.V1) {
                c.V0 = 2148139008u;
                c.V0 =  p.ReadU32(c.V0 - 19912u);
                c.V0 =  p.ReadU32(c.V0);
                c.V0 = c.V0 & c.S0;
                if (c.V0 == 0u) {
                    // S0 holds B-19892, the first word of the record of the last call made.
                    c.S0 = 2148139008u;
                    c.S0 = c.S0 - 19892u;
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = 2148139008u;
                        c.V0 =  p.ReadU32(c.V0 - 19872u);
                        c.V1 = 2148139008u;
                        c.V1 =  p.ReadU32(c.V1 - 19876u);
                        c.V0 = c.V0 + 1u;
                        c.V0 = c.V0 & 63u;
                        // When the slot about to run is the last pending one (read+1 equals write)
                        // and no callback is set at B-20124, DMACallback_game is called with 2 and
                        // 0 in place of the address func_8008AF10 passes.
                        if (c.V0 == c.V1) {
                            c.V0 = 2148139008u;
                            c.V0 =  p.ReadU32(c.V0 - 20124u);
                            if (c.V0 != 0u) {
                                c.A0 = 2u;
                            } else {
                                c.A0 = 2u;
                                c.A1 = 0u;
                                c.RA = 2148053668u;
                                DMACallback_game(c, m);
                            }
                        }
                        c.A0 = 2148139008u;
                        c.A0 =  p.ReadU32(c.A0 - 19924u);
                        c.V0 =  p.ReadU32(c.A0);
                        // Each slot waits for bit 26 of the status word behind B-19924 before it
                        // is called.
                        c.V1 = 67108864u;
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 != 0u) {
                            c.V1 = c.A0;
                        } else {
                            c.V1 = c.A0;
                            c.A0 = 67108864u;
                            do {
                                Interrupts.Poll(c, m);
                                c.V0 =  p.ReadU32(c.V1);
                                c.V0 = c.V0 & c.A0;
                            } while (c.V0 == 0u);
                        }
                        c.A1 = 2148139008u;
                        c.A1 =  p.ReadU32(c.A1 - 19872u);
                        c.V1 = 2148139008u;
                        c.V1 =  p.ReadU32(c.V1 - 19872u);
                        // Fields are read at read index i: the argument from Q-28300+96*i into A0,
                        // the second argument from Q-28296+96*i into A1, and the function from
                        // Q-28304+96*i.
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 5;
                        c.V1 = c.A1 << 1;
                        c.V1 = c.V1 + c.A1;
                        c.At = 2148466688u;
                        c.At = c.At + c.V0;
                        c.A0 =  p.ReadU32(c.At - 28300u);
                        c.A1 = 2148139008u;
                        c.A1 =  p.ReadU32(c.A1 - 19872u);
                        c.V1 = c.V1 << 5;
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.V0 = c.V0 << 5;
                        c.At = 2148466688u;
                        c.At = c.At + c.V0;
                        c.A1 =  p.ReadU32(c.At - 28296u);
                        c.At = 2148466688u;
                        c.At = c.At + c.V1;
                        c.V0 =  p.ReadU32(c.At - 28304u);
                        c.RA = 2148053836u;
                        Dispatcher.Call(c, m, c.V0);
                        // After the call, the slot's function, argument and second argument are
                        // copied into the record at B-19892 to B-19884, re-reading the read index
                        // each time.
                        c.V1 = 2148139008u;
                        c.V1 =  p.ReadU32(c.V1 - 19872u);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 5;
                        c.At = 2148466688u;
                        c.At = c.At + c.V0;
                        c.V0 =  p.ReadU32(c.At - 28304u);
                        p.WriteU32(c.S0, c.V0);
                        c.V1 = 2148139008u;
                        c.V1 =  p.ReadU32(c.V1 - 19872u);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 5;
                        c.At = 2148466688u;
                        c.At = c.At + c.V0;
                        c.V0 =  p.ReadU32(c.At - 28300u);
                        c.At = 2148139008u;
                        p.WriteU32(c.At - 19888u, c.V0);
                        c.V1 = 2148139008u;
                        c.V1 =  p.ReadU32(c.V1 - 19872u);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 5;
                        c.At = 2148466688u;
                        c.At = c.At + c.V0;
                        c.V0 =  p.ReadU32(c.At - 28296u);
                        c.At = 2148139008u;
                        p.WriteU32(c.At - 19884u, c.V0);
                        // The read index advances modulo 64 only after the slot's function has
                        // returned.
                        c.V0 = 2148139008u;
                        c.V0 =  p.ReadU32(c.V0 - 19872u);
                        c.V0 = c.V0 + 1u;
                        c.V0 = c.V0 & 63u;
                        c.At = 2148139008u;
                        p.WriteU32(c.At - 19872u, c.V0);
                        c.V1 = 2148139008u;
                        c.V1 =  p.ReadU32(c.V1 - 19876u);
                        c.V0 = 2148139008u;
                        c.V0 =  p.ReadU32(c.V0 - 19872u);
                        // Stops when the ring is empty, or after a call that leaves bit 24 set;
                        // the next slot then waits for a later call of this function.
                        if (c.V1 == c.V0) {
                            break;
                        }
                        c.V0 = 2148139008u;
                        c.V0 =  p.ReadU32(c.V0 - 19912u);
                        c.V0 =  p.ReadU32(c.V0);
                        c.V1 = 16777216u;
                        c.V0 = c.V0 & c.V1;
                    } while (c.V0 == 0u);
                }
            }
            c.A0 = 2148139008u;
            c.A0 =  p.ReadU32(c.A0 - 19864u);
            c.RA = 2148054072u;
            SetIntrMask_game(c, m);
            // Completion: only when the ring is empty, bit 24 is clear and the flag at B-20128 is
            // set does a nonzero callback at B-20124 run. The flag is cleared before the call, so
            // it must be set again by func_8008AF10 before the callback can run again.
            c.V1 = 2148139008u;
            c.V1 =  p.ReadU32(c.V1 - 19876u);
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 19872u);
            if (c.V1 == c.V0) {
                c.V0 = 2148139008u;
                c.V0 =  p.ReadU32(c.V0 - 19912u);
                c.V0 =  p.ReadU32(c.V0);
                c.V1 = 16777216u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u) {
                    c.V1 = 2148139008u;
                    c.V1 = c.V1 - 20128u;
                    c.V0 =  p.ReadU32(c.V1);
                    if (c.V0 != 0u) {
                        c.V0 = 2148139008u;
                        c.V0 =  p.ReadU32(c.V0 - 20124u);
                        if (c.V0 != 0u) {
                            p.WriteU32(c.V1, 0u);
                            c.RA = 2148054188u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                    }
                }
            }
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 19876u);
            c.V1 = 2148139008u;
            c.V1 =  p.ReadU32(c.V1 - 19872u);
            // Pending count; for example, write 10 and read 10 give 0.
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 63u;
        }
        c.RA =  p.ReadU32(c.SP + 20u);
        c.S0 =  p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Resets the ring with interrupts masked, then acts on mode A0&amp;7. Modes 0 and 5 write 1025
    /// to the control word behind B-19912, set bit 11 (2048) in the word behind B-19896, write 0 to
    /// the word behind B-19924 and call func_8008B9FC twice. Modes 1 and 3 make the same first two
    /// writes, then write 33554432 and 16777216 to the word behind B-19924. Modes 2, 4, 6 and 7
    /// only reset the indices.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8008B4DC(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24u;
        p.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        p.WriteU32(c.SP + 20u, c.RA);
        c.A0 = 0u;
        c.RA = 2148054260u;
        SetIntrMask_game(c, m);
        c.At = 2148139008u;
        // The read index is zeroed and the write index is then set equal to it, leaving the ring
        // empty; the old mask from SetIntrMask_game is stored at B-19860 between these writes.
        p.WriteU32(c.At - 19872u, 0u);
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19872u);
        c.At = 2148139008u;
        p.WriteU32(c.At - 19860u, c.V0);
        c.V0 = 1u;
        c.At = 2148139008u;
        p.WriteU32(c.At - 19876u, c.V1);
        c.V1 = c.S0 & 7u;
        if (c.V1 == c.V0) {
            c.V0 = c.V1 < 2u ? 1u : 0u;
        } else {
            c.V0 = c.V1 < 2u ? 1u : 0u;
            if (c.V0 != 0u) {
                if (c.V1 != 0u) {
                    goto L1;
                }
            } else {
                c.V0 = 3u;
                if (c.V1 == c.V0) {
                    c.V0 = 5u;
                    goto L0;
                }
                c.V0 = 5u;
                if (c.V1 != c.V0) {
                    goto L1;
                }
            }
            c.V1 = 2148139008u;
            c.V1 =  p.ReadU32(c.V1 - 19912u);
            c.V0 = 1025u;
            p.WriteU32(c.V1, c.V0);
            c.V1 = 2148139008u;
            c.V1 =  p.ReadU32(c.V1 - 19896u);
            c.A0 = 2148204544u;
            c.A0 = c.A0 - 13024u;
            c.V0 =  p.ReadU32(c.V1);
            c.A1 = 0u;
            c.V0 = c.V0 | 2048u;
            p.WriteU32(c.V1, c.V0);
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 19924u);
            c.A2 = 256u;
            p.WriteU32(c.V0, 0u);
            c.RA = 2148054424u;
            // func_8008B9FC is called first with an address, 0 and 256, then with Q-28304, 0 and
            // 6144; 6144 = 64*96 bytes, the whole slot array.
            func_8008B9FC(c, m);
            c.A0 = 2148466688u;
            c.A0 = c.A0 - 28304u;
            c.A1 = 0u;
            c.A2 = 6144u;
            c.RA = 2148054444u;
            func_8008B9FC(c, m);
            goto L1;
        }
        L0:
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19912u);
        c.V0 = 1025u;
        p.WriteU32(c.V1, c.V0);
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19896u);
        c.V0 =  p.ReadU32(c.V1);
        c.V0 = c.V0 | 2048u;
        p.WriteU32(c.V1, c.V0);
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19924u);
        c.V0 = 33554432u;
        p.WriteU32(c.V1, c.V0);
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19924u);
        c.V0 = 16777216u;
        p.WriteU32(c.V1, c.V0);
        L1:
        c.A0 = 2148139008u;
        c.A0 =  p.ReadU32(c.A0 - 19860u);
        c.RA = 2148054544u;
        SetIntrMask_game(c, m);
        // Only mode 0 then calls func_8008B920 with the full A0; V0 is set to 0 before that call.
        c.V0 = c.S0 & 7u;
        if (c.V0 != 0u) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.A0 = c.S0;
            c.RA = 2148054564u;
            func_8008B920(c, m);
        }
        c.RA =  p.ReadU32(c.SP + 20u);
        c.S0 =  p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// With A0 = 0 it blocks, draining the ring until read equals write, then waiting until bit 24
    /// of the word behind B-19912 is clear and bit 26 of the word behind B-19924 is set. It returns
    /// 0, or uint.MaxValue as soon as func_8008B7B4 returns nonzero. With A0 nonzero it returns at
    /// once: the count pending on entry, after one func_8008B1F0 call if that count was nonzero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8008B638(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24u;
        p.WriteU32(c.SP + 20u, c.RA);
        if (c.A0 != 0u) {
            p.WriteU32(c.SP + 16u, c.S0);
        } else {
            p.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2148054608u;
            func_8008B780(c, m);
            goto L1;
            L0:
            Interrupts.Poll(c, m);
            c.RA = 2148054624u;
            func_8008B1F0(c, m);
            c.RA = 2148054632u;
            func_8008B7B4(c, m);
            // Each drain pass is followed by a func_8008B7B4 check, and a nonzero result gives up
            // with uint.MaxValue.
            if (c.V0 != 0u) {
                c.V0 = uint.MaxValue;
                goto L5;
            }
            c.V0 = uint.MaxValue;
            L1:
            c.V1 = 2148139008u;
            c.V1 =  p.ReadU32(c.V1 - 19876u);
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 19872u);
            if (c.V1 != c.V0) {
                goto L0;
            }
            goto L3;
            L2:
            Interrupts.Poll(c, m);
            c.RA = 2148054684u;
            func_8008B7B4(c, m);
            if (c.V0 != 0u) {
                c.V0 = uint.MaxValue;
                goto L5;
            }
            c.V0 = uint.MaxValue;
            L3:
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 19912u);
            c.V0 =  p.ReadU32(c.V0);
            c.V1 = 16777216u;
            c.V0 = c.V0 & c.V1;
            // Second wait: loops while bit 24 is set or bit 26 is clear, checking func_8008B7B4 on
            // each pass.
            if (c.V0 != 0u) {
                goto L2;
            }
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 19924u);
            c.V0 =  p.ReadU32(c.V0);
            c.V1 = 67108864u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) {
                c.V0 = 0u;
                goto L2;
            }
            c.V0 = 0u;
            goto L5;
        }
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19876u);
        c.V1 = 2148139008u;
        c.V1 =  p.ReadU32(c.V1 - 19872u);
        c.V0 = c.V0 - c.V1;
        // The count is taken before draining; write 7 and read 4 give 3, which is returned even if
        // func_8008B1F0 then empties the ring.
        c.S0 = c.V0 & 63u;
        if (c.S0 != 0u) {
            c.RA = 2148054808u;
            func_8008B1F0(c, m);
        }
        c.V0 = 2148139008u;
        c.V0 =  p.ReadU32(c.V0 - 19912u);
        c.V0 =  p.ReadU32(c.V0);
        c.V1 = 16777216u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            c.V0 = 2148139008u;
            c.V0 =  p.ReadU32(c.V0 - 19924u);
            c.V0 =  p.ReadU32(c.V0);
            c.V1 = 67108864u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u) {
                goto L4;
            }
        }
        // Unless the channel is idle and ready (bit 24 clear, bit 26 set), a zero count is
        // reported as 1, so 0 comes back only for an empty ring on an idle, ready channel.
        if (c.S0 != 0u) {
            c.V0 = c.S0;
            goto L5;
        }
        c.V0 = c.S0;
        c.V0 = 1u;
        goto L5;
        L4:
        c.V0 = c.S0;
        L5:
        c.RA =  p.ReadU32(c.SP + 20u);
        c.S0 =  p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Stores the result of VSync_game(uint.MaxValue) plus 240 at B-19856 and zeroes B-19852.
    /// func_8008AF10 and func_8008B638 call it just before their loops that check func_8008B7B4; a
    /// result of 1000 stores 1240.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8008B780(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24u;
        p.WriteU32(c.SP + 16u, c.RA);
        c.A0 = uint.MaxValue;
        c.RA = 2148054928u;
        VSync_game(c, m);
        c.V0 = c.V0 + 240u;
        c.At = 2148139008u;
        p.WriteU32(c.At - 19856u, c.V0);
        c.At = 2148139008u;
        p.WriteU32(c.At - 19852u, 0u);
        c.RA =  p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
