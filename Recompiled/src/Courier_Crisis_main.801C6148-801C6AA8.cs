/*
 * Runs a 64-slot ring queue of deferred calls, in which each slot holds a target address plus two
 * argument words, and drives a set of words reached through pointers stored just below 0x801D0000.
 * func_801C6238, and func_801C6214 which forwards to it, either call the target at once or copy
 * the request into the slot at the tail index (word at 0x801D0000-2472) and advance that index.
 * func_801C6518 runs slots from the head index (word at 0x801D0000-2468) while bit 0x1000000 of
 * the -2508 word is clear, and is also handed to DMACallback_main whenever a request is queued.
 * func_801C6804 empties the queue and, depending on its mode, rewrites the pointed-to words, while
 * func_801C6960 polls the queue or waits for it to empty. Queue state is changed with
 * SetIntrMask_main(0) in force, and the mask it returns is passed back to it afterwards.
 */
namespace Recompiled;

using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

public static partial class Courier_Crisis_main {
    /// <summary>
    /// Writes 0x4000000 to the address held at 0x801D0000-2520, then copies A1 words, in order,
    /// from the buffer at A0 to the single address held at 0x801D0000-2524. When A1 is 0 only the
    /// first write happens. V0 is 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C6148(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.SP -= 8;
        // A2 counts down from A1-1, and the loop stops once it wraps to 0xFFFFFFFF, so exactly A1
        // words move; for A1 = 3, A2 goes 2, 1, 0 and then 0xFFFFFFFF over three writes.
        c.A2 = c.A1 - 1;
        c.V1 = 0x801D0000;
        c.V1 = memory.ReadU32(c.V1 - 2520);
        c.V0 = 0x4000000;
        memory.WriteU32(c.V1, c.V0);
        if (c.A1 == 0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            c.A1 = 0xFFFFFFFF;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU32(c.A0);
                c.A0 += 4;
                c.V0 = 0x801D0000;
                // The destination is read again from 0x801D0000-2524 on every pass, so each word
                // goes to whatever address that slot holds at that moment.
                c.V0 = memory.ReadU32(c.V0 - 2524);
                c.A2 -= 1;
                memory.WriteU32(c.V0, c.V1);
                if (c.A2 == c.A1) break;
                c.V0 = 0;
            }
            c.V0 = 0;
        }
        c.SP += 8;
    }
    
    /// <summary>
    /// Writes four pointed-to words in a fixed order: 0x4000002 at the -2520 address, A0 at the
    /// -2516 address, 0 at the -2512 address, and last 0x1000401 at the -2508 address. The last
    /// value sets bit 0x1000000, which makes func_801C6518 return at once and which func_801C6960
    /// waits to see cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C6198(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.V1 = 0x4000000;
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 2520);
        c.V1 |= 0x2;
        memory.WriteU32(c.V0, c.V1);
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 2516);
        memory.WriteU32(c.V0, c.A0);
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 2512);
        c.V1 = 0x1000000;
        memory.WriteU32(c.V0, 0);
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 2508);
        c.V1 |= 0x401;
        memory.WriteU32(c.V0, c.V1);
    }
    
    /// <summary>
    /// Writes A0 with bit 0x10000000 set to the address held at 0x801D0000-2520, then reads the
    /// word at the address held at -2524 and returns its low 24 bits in V0; a read of 0xAB123456
    /// gives 0x123456.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C61E4(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.V0 = 0x10000000;
        c.V1 = 0x801D0000;
        c.V1 = memory.ReadU32(c.V1 - 2520);
        c.A0 |= c.V0;
        memory.WriteU32(c.V1, c.A0);
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 2524);
        c.V1 = 0xFF0000;
        c.V0 = memory.ReadU32(c.V0);
        // 0xFF0000 | 0xFFFF builds the 0xFFFFFF mask.
        c.V1 |= 0xFFFF;
        c.V0 &= c.V1;
    }
    
    /// <summary>
    /// Forwards to func_801C6238 with its third argument forced to 0 and the caller's A2 moved to
    /// A3. With a zero count, the caller's A1 pointer is stored in the slot as is and no words are
    /// copied.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C6214(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.SP -= 24;
        memory.WriteU32(c.SP + 16, c.RA);
        c.A3 = c.A2;
        c.A2 = 0;
        c.RA = 0x801C6228;
        func_801C6238(c, m);
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP += 24;
    }
    
    /// <summary>
    /// Submits a call. A0 is the target, A1 the first argument, A2 a byte count of words to copy
    /// into the slot, and A3 the second argument. Returns 0xFFFFFFFF if the queue stays full until
    /// func_801C6ADC returns nonzero, 0 when the target was called directly, and otherwise the
    /// number of pending slots after queuing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C6238(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.SP -= 40;
        memory.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A0;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A2;
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 32, c.RA);
        c.S2 = c.A3;
        c.RA = 0x801C6264;
        // Called just before the full-queue wait, which gives up when func_801C6ADC returns
        // nonzero.
        func_801C6AA8(c, m);
        var timedOut = false;
        while (true) {
            c.V0 = 0x801D0000;
            c.V0 = memory.ReadU32(c.V0 - 2472);
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2468);
            // The queue is full when the tail plus one, modulo 64, equals the head; with tail 63
            // and head 0, (63+1)&0x3F = 0 matches, so at most 63 slots hold entries at once.
            c.V0 += 1;
            c.V0 &= 0x3F;
            if (c.V0 != c.V1) break;
            Interrupts.Poll(c, m);
            c.RA = 0x801C6274;
            // A nonzero result abandons the submit with 0xFFFFFFFF; otherwise func_801C6518 runs
            // to free slots and the check repeats.
            func_801C6ADC(c, m);
            if (c.V0 != 0) {
                c.V0 = 0xFFFFFFFF;
                timedOut = true;
                break;
            }
            c.V0 = 0xFFFFFFFF;
            c.RA = 0x801C6284;
            func_801C6518(c, m);
        }
        if (!timedOut) {
            c.A0 = 0;
            c.RA = 0x801C62AC;
            // From here to the matching SetIntrMask_main call, queue state is read and changed
            // under mask 0; the value returned is kept at 0x801D0000-2464 so it can be restored.
            SetIntrMask_main(c, m);
            c.V1 = 0x801D0000;
            // When the byte at 0x801D0000-2731 is zero, none of the checks below run and the
            // request always takes the direct path, even with slots pending.
            c.V1 = memory.ReadU8(c.V1 - 2731);
            c.At = 0x801D0000;
            memory.WriteU32(c.At - 2464, c.V0);
            c.V0 = 1;
            c.At = 0x801D0000;
            // Sets the word at 0x801D0000-2724 to 1; func_801C6518 clears it just before it calls
            // the hook stored at -2720.
            memory.WriteU32(c.At - 2724, c.V0);
            var queued = false;
            if (c.V1 != 0) {
                c.V1 = 0x801D0000;
                c.V1 = memory.ReadU32(c.V1 - 2472);
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 2468);
                // Any one of three conditions forces queuing: pending slots (tail != head), bit
                // 0x1000000 set in the -2508 word, or a nonzero hook address at -2720.
                queued = c.V1 != c.V0;
                if (!queued) {
                    c.V0 = 0x801D0000;
                    c.V0 = memory.ReadU32(c.V0 - 2508);
                    c.V0 = memory.ReadU32(c.V0);
                    c.V1 = 0x1000000;
                    c.V0 &= c.V1;
                    queued = c.V0 != 0;
                }
                if (!queued) {
                    c.V0 = 0x801D0000;
                    c.V0 = memory.ReadU32(c.V0 - 2720);
                    queued = c.V0 != 0;
                }
            }
            if (!queued) {
                c.V1 = 0x801D0000;
                c.V1 = memory.ReadU32(c.V1 - 2520);
                c.A0 = 0x4000000;
                // Spins, polling interrupts, until bit 0x4000000 shows in the word at the address
                // held at -2520; this wait has no time limit.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU32(c.V1);
                    c.V0 &= c.A0;
                } while (c.V0 == 0);
                
                c.A0 = c.S0;
                c.A1 = c.S2;
                c.RA = 0x801C634C;
                // Direct path: the target runs at once with A0 = first argument and A1 = second
                // argument. The target and both arguments are then recorded at -2488, -2484 and
                // -2480, the same record func_801C6518 fills for each slot it runs.
                Dispatcher.Call(c, m, c.S3);
                c.A0 = 0x801D0000;
                c.A0 = memory.ReadU32(c.A0 - 2464);
                c.V0 = 0x801D0000;
                c.V0 -= 2488;
                memory.WriteU32(c.V0, c.S3);
                c.At = 0x801D0000;
                memory.WriteU32(c.At - 2484, c.S0);
                c.At = 0x801D0000;
                memory.WriteU32(c.At - 2480, c.S2);
                c.RA = 0x801C6378;
                SetIntrMask_main(c, m);
                c.V0 = 0;
            } else {
                c.A1 = 0x801C0000;
                // 0x801C0000 + 25880 is 0x801C6518, so the address of func_801C6518 is passed to
                // DMACallback_main with 2 as the first argument.
                c.A1 += 25880;
                c.A0 = 0x02;
                c.RA = 0x801C6390;
                DMACallback_main(c, m);
                if (c.S1 == 0) {
                    c.A2 = 0;
                    c.V1 = 0x801D0000;
                    c.V1 = memory.ReadU32(c.V1 - 2472);
                    // A slot is at 0x801E0000 + 15200 + tail*96, where tail*3 is shifted left by
                    // 5. Inside it the target is at +0, the first argument at +4, the second
                    // argument at +8, and copied words start at +12. With S1 = 0 the caller's A1
                    // is stored at +4 unchanged.
                    c.V0 = c.V1 << 1;
                    c.V0 += c.V1;
                    c.V0 <<= 5;
                    c.At = 0x801E0000;
                    c.At += c.V0;
                    memory.WriteU32(c.At + 15204, c.S0);
                } else {
                    c.A2 = 0;
                    c.T0 = 0x801E0000;
                    c.T0 += 15212;
                    c.A3 = c.S0;
                    c.V0 = c.S1;
                    while (true) {
                        Interrupts.Poll(c, m);
                        // Computes S1/4 with signed rounding toward zero, adding 3 before the
                        // arithmetic shift when the count is negative. So S1 = 10 copies 2 words
                        // and drops 2 bytes, and any negative count copies nothing. The limit is
                        // recomputed from S1 on each pass.
                        if ((int) c.V0 < 0) {
                            c.V0 += 3;
                        }
                        c.V0 = (uint) ((int) c.V0 >> 2);
                        c.V0 = ((int) c.A2 < (int) c.V0) ? 1U : 0U;
                        if (c.V0 == 0) {
                            c.A0 = c.A2 << 2;
                            break;
                        }
                        c.A0 = c.A2 << 2;
                        c.A1 = memory.ReadU32(c.A3);
                        c.A3 += 4;
                        c.V1 = 0x801D0000;
                        c.V1 = memory.ReadU32(c.V1 - 2472);
                        c.A2 += 1;
                        c.V0 = c.V1 << 1;
                        c.V0 += c.V1;
                        c.V0 <<= 5;
                        c.V0 += c.T0;
                        c.A0 += c.V0;
                        // Word A2 lands at slot+12+A2*4, while the source pointer A3 advances by
                        // 4.
                        memory.WriteU32(c.A0, c.A1);
                        c.V0 = c.S1;
                    }
                    c.V0 = 0x801D0000;
                    c.V0 = memory.ReadU32(c.V0 - 2472);
                    c.V1 = 0x801D0000;
                    c.V1 = memory.ReadU32(c.V1 - 2472);
                    c.A0 = c.V0 << 1;
                    c.A0 += c.V0;
                    c.A0 <<= 5;
                    c.V0 = c.V1 << 1;
                    c.V0 += c.V1;
                    c.V0 <<= 5;
                    c.V1 = 0x801E0000;
                    c.V1 += 15212;
                    c.V0 += c.V1;
                    c.At = 0x801E0000;
                    c.At += c.A0;
                    // Points the slot's first-argument word at the slot's own copy at +12, so the
                    // target later receives the copy rather than the caller's buffer.
                    memory.WriteU32(c.At + 15204, c.V0);
                }
                c.V1 = 0x801D0000;
                c.V1 = memory.ReadU32(c.V1 - 2472);
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= 5;
                c.At = 0x801E0000;
                c.At += c.V0;
                memory.WriteU32(c.At + 15208, c.S2);
                c.V1 = 0x801D0000;
                c.V1 = memory.ReadU32(c.V1 - 2472);
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= 5;
                c.At = 0x801E0000;
                c.At += c.V0;
                memory.WriteU32(c.At + 15200, c.S3);
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 2472);
                c.A0 = 0x801D0000;
                c.A0 = memory.ReadU32(c.A0 - 2464);
                // The tail advances modulo 64 only after every field of the slot is written, still
                // under mask 0.
                c.V0 += 1;
                c.V0 &= 0x3F;
                c.At = 0x801D0000;
                memory.WriteU32(c.At - 2472, c.V0);
                c.RA = 0x801C64D4;
                SetIntrMask_main(c, m);
                c.RA = 0x801C64DC;
                // Runs one drain attempt right away, then returns the pending count (tail - head)
                // & 0x3F; with tail 5 and head 62 that is (5-62)&63 = 7.
                func_801C6518(c, m);
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 2472);
                c.V1 = 0x801D0000;
                c.V1 = memory.ReadU32(c.V1 - 2468);
                c.V0 -= c.V1;
                c.V0 &= 0x3F;
            }
        }
        c.RA = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP += 40;
    }
    
    /// <summary>
    /// Runs queued calls starting at the head slot. Returns 1 at once if bit 0x1000000 is set in
    /// the -2508 word; otherwise it works under SetIntrMask_main(0) and returns the pending count
    /// (tail - head) &amp; 0x3F.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C6518(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 2508);
        c.SP -= 24;
        memory.WriteU32(c.SP + 20, c.RA);
        memory.WriteU32(c.SP + 16, c.S0);
        c.V0 = memory.ReadU32(c.V0);
        c.S0 = 0x1000000;
        c.V0 &= c.S0;
        if (c.V0 != 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            c.A0 = 0;
            c.RA = 0x801C6548;
            SetIntrMask_main(c, m);
            c.A0 = 0x801D0000;
            c.A0 = memory.ReadU32(c.A0 - 2472);
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2468);
            c.At = 0x801D0000;
            // The mask returned by SetIntrMask_main is kept at 0x801D0000-2460 and passed back to
            // it after the loop.
            memory.WriteU32(c.At - 2460, c.V0);
            if (c.A0 != c.V1) {
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 2508);
                c.V0 = memory.ReadU32(c.V0);
                c.V0 &= c.S0;
                if (c.V0 == 0) {
                    c.S0 = 0x801D0000;
                    c.S0 -= 2488;
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = 0x801D0000;
                        c.V0 = memory.ReadU32(c.V0 - 2468);
                        c.V1 = 0x801D0000;
                        c.V1 = memory.ReadU32(c.V1 - 2472);
                        c.V0 += 1;
                        c.V0 &= 0x3F;
                        // When the slot about to run is the last pending one (head+1 == tail) and
                        // no hook is stored at -2720, DMACallback_main(2, ...) is called with 0 in
                        // place of the func_801C6518 address that func_801C6238 passes.
                        if (c.V0 == c.V1) {
                            c.V0 = 0x801D0000;
                            c.V0 = memory.ReadU32(c.V0 - 2720);
                            if (c.V0 != 0) {
                                c.A0 = 2;
                            } else {
                                c.A0 = 2;
                                c.A1 = 0;
                                c.RA = 0x801C65CC;
                                DMACallback_main(c, m);
                            }
                        }
                        c.A0 = 0x801D0000;
                        c.A0 = memory.ReadU32(c.A0 - 2520);
                        c.V0 = memory.ReadU32(c.A0);
                        c.V1 = 0x4000000;
                        c.V0 &= c.V1;
                        // Before each call it waits, with no limit, for bit 0x4000000 in the -2520
                        // word, the same condition the direct path in func_801C6238 waits for.
                        if (c.V0 != 0) {
                            c.V1 = c.A0;
                        } else {
                            c.V1 = c.A0;
                            c.A0 = 0x4000000;
                            do {
                                Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU32(c.V1);
                                c.V0 &= c.A0;
                            } while (c.V0 == 0);
                        }
                        c.A1 = 0x801D0000;
                        c.A1 = memory.ReadU32(c.A1 - 2468);
                        c.V1 = 0x801D0000;
                        c.V1 = memory.ReadU32(c.V1 - 2468);
                        c.V0 = c.V1 << 1;
                        c.V0 += c.V1;
                        c.V0 <<= 5;
                        c.V1 = c.A1 << 1;
                        c.V1 += c.A1;
                        c.At = 0x801E0000;
                        c.At += c.V0;
                        // Loads the head slot's first argument (+4) into A0, its second argument
                        // (+8) into A1 and its target (+0) into V0, then calls the target through
                        // Dispatcher.Call.
                        c.A0 = memory.ReadU32(c.At + 15204);
                        c.A1 = 0x801D0000;
                        c.A1 = memory.ReadU32(c.A1 - 2468);
                        c.V1 <<= 5;
                        c.V0 = c.A1 << 1;
                        c.V0 += c.A1;
                        c.V0 <<= 5;
                        c.At = 0x801E0000;
                        c.At += c.V0;
                        c.A1 = memory.ReadU32(c.At + 15208);
                        c.At = 0x801E0000;
                        c.At += c.V1;
                        c.V0 = memory.ReadU32(c.At + 15200);
                        c.RA = 0x801C6674;
                        Dispatcher.Call(c, m, c.V0);
                        c.V1 = 0x801D0000;
                        c.V1 = memory.ReadU32(c.V1 - 2468);
                        c.V0 = c.V1 << 1;
                        c.V0 += c.V1;
                        c.V0 <<= 5;
                        c.At = 0x801E0000;
                        c.At += c.V0;
                        c.V0 = memory.ReadU32(c.At + 15200);
                        // After the call returns, the slot is read again and its target and
                        // arguments are copied to the record at -2488, -2484 and -2480.
                        memory.WriteU32(c.S0, c.V0);
                        c.V1 = 0x801D0000;
                        c.V1 = memory.ReadU32(c.V1 - 2468);
                        c.V0 = c.V1 << 1;
                        c.V0 += c.V1;
                        c.V0 <<= 5;
                        c.At = 0x801E0000;
                        c.At += c.V0;
                        c.V0 = memory.ReadU32(c.At + 15204);
                        c.At = 0x801D0000;
                        memory.WriteU32(c.At - 2484, c.V0);
                        c.V1 = 0x801D0000;
                        c.V1 = memory.ReadU32(c.V1 - 2468);
                        c.V0 = c.V1 << 1;
                        c.V0 += c.V1;
                        c.V0 <<= 5;
                        c.At = 0x801E0000;
                        c.At += c.V0;
                        c.V0 = memory.ReadU32(c.At + 15208);
                        c.At = 0x801D0000;
                        memory.WriteU32(c.At - 2480, c.V0);
                        c.V0 = 0x801D0000;
                        c.V0 = memory.ReadU32(c.V0 - 2468);
                        // The head advances modulo 64. The loop ends when the head reaches the
                        // tail or when bit 0x1000000 in the -2508 word is found set, leaving any
                        // remaining slots for a later call.
                        c.V0 += 1;
                        c.V0 &= 0x3F;
                        c.At = 0x801D0000;
                        memory.WriteU32(c.At - 2468, c.V0);
                        c.V1 = 0x801D0000;
                        c.V1 = memory.ReadU32(c.V1 - 2472);
                        c.V0 = 0x801D0000;
                        c.V0 = memory.ReadU32(c.V0 - 2468);
                        if (c.V1 == c.V0) break;
                        c.V0 = 0x801D0000;
                        c.V0 = memory.ReadU32(c.V0 - 2508);
                        c.V0 = memory.ReadU32(c.V0);
                        c.V1 = 0x1000000;
                        c.V0 &= c.V1;
                    } while (c.V0 == 0);
                }
            }
            c.A0 = 0x801D0000;
            c.A0 = memory.ReadU32(c.A0 - 2460);
            c.RA = 0x801C6760;
            SetIntrMask_main(c, m);
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2472);
            c.V0 = 0x801D0000;
            c.V0 = memory.ReadU32(c.V0 - 2468);
            // With the queue empty and the bit clear, the one-shot hook runs only if the -2724
            // word (set to 1 by func_801C6238) and the hook address at -2720 are both nonzero. The
            // flag is cleared before the call, so the hook cannot run again until func_801C6238
            // sets the flag.
            if (c.V1 == c.V0) {
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 2508);
                c.V0 = memory.ReadU32(c.V0);
                c.V1 = 0x1000000;
                c.V0 &= c.V1;
                if (c.V0 == 0) {
                    c.V1 = 0x801D0000;
                    c.V1 -= 2724;
                    c.V0 = memory.ReadU32(c.V1);
                    if (c.V0 != 0) {
                        c.V0 = 0x801D0000;
                        c.V0 = memory.ReadU32(c.V0 - 2720);
                        if (c.V0 != 0) {
                            memory.WriteU32(c.V1, 0);
                            c.RA = 0x801C67D4;
                            Dispatcher.Call(c, m, c.V0);
                        }
                    }
                }
            }
            c.V0 = 0x801D0000;
            c.V0 = memory.ReadU32(c.V0 - 2472);
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2468);
            c.V0 -= c.V1;
            c.V0 &= 0x3F;
        }
        c.RA = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP += 24;
    }
    
    /// <summary>
    /// Empties the queue, then acts on A0 &amp; 7: modes 0 and 5 do a full reset, modes 1 and 3 a
    /// lighter one, and 2, 4, 6 and 7 only empty the queue. In mode 0 (low three bits zero) it also
    /// calls func_801C6C48 with the unmasked A0 afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C6804(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.SP -= 24;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        memory.WriteU32(c.SP + 20, c.RA);
        c.A0 = 0;
        c.RA = 0x801C681C;
        SetIntrMask_main(c, m);
        c.At = 0x801D0000;
        // Head and tail are both set to 0 under mask 0, which drops any pending slots; the
        // previous mask is kept at 0x801D0000-2456.
        memory.WriteU32(c.At - 2468, 0);
        c.V1 = 0x801D0000;
        c.V1 = memory.ReadU32(c.V1 - 2468);
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 2456, c.V0);
        c.V0 = 1;
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 2472, c.V1);
        c.V1 = c.S0 & 7;
        var fullReset = false;
        var commandReset = false;
        // Decoding by case: 1 matches the first test, 0 is the only other value below 2, 3 matches
        // the next test, and 5 matches the last; every other value sets neither flag.
        if (c.V1 == c.V0) {
            c.V0 = ((int) c.V1 < 2) ? 1U : 0U;
            commandReset = true;
        } else {
            c.V0 = ((int) c.V1 < 2) ? 1U : 0U;
            if (c.V0 != 0) {
                fullReset = c.V1 == 0;
            } else {
                c.V0 = 3;
                if (c.V1 == c.V0) {
                    c.V0 = 5;
                    commandReset = true;
                } else {
                    c.V0 = 5;
                    fullReset = c.V1 == c.V0;
                }
            }
        }
        if (fullReset) {
            // Full reset: writes 0x401 at the -2508 address, ORs bit 0x800 into the word at the
            // -2492 address, and writes 0 at the -2520 address. It then calls func_801C6D24 with
            // (0x801E15D4, 0, 256) and with (0x801E3B60, 0, 6144); the second base and length
            // match the queue table, 64 slots of 96 bytes.
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2508);
            c.V0 = 0x401;
            memory.WriteU32(c.V1, c.V0);
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2492);
            c.A0 = 0x801E0000;
            c.A0 += 5588;
            c.V0 = memory.ReadU32(c.V1);
            c.A1 = 0;
            c.V0 |= 0x800;
            memory.WriteU32(c.V1, c.V0);
            c.V0 = 0x801D0000;
            c.V0 = memory.ReadU32(c.V0 - 2520);
            c.A2 = 256;
            memory.WriteU32(c.V0, 0);
            c.RA = 0x801C68C0;
            func_801C6D24(c, m);
            c.A0 = 0x801E0000;
            c.A0 += 15200;
            c.A1 = 0;
            c.A2 = 6144;
            c.RA = 0x801C68D4;
            func_801C6D24(c, m);
        } else if (commandReset) {
            // Lighter reset: makes the same -2508 and -2492 writes, then writes 0x2000000 and
            // after it 0x1000000 at the -2520 address; the queue table is not passed to
            // func_801C6D24.
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2508);
            c.V0 = 0x401;
            memory.WriteU32(c.V1, c.V0);
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2492);
            c.V0 = memory.ReadU32(c.V1);
            c.V0 |= 0x800;
            memory.WriteU32(c.V1, c.V0);
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2520);
            c.V0 = 0x2000000;
            memory.WriteU32(c.V1, c.V0);
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2520);
            c.V0 = 0x1000000;
            memory.WriteU32(c.V1, c.V0);
        }
        c.A0 = 0x801D0000;
        c.A0 = memory.ReadU32(c.A0 - 2456);
        c.RA = 0x801C6938;
        SetIntrMask_main(c, m);
        c.V0 = c.S0 & 7;
        // A nonzero low three bits returns 0 here; mode 0 instead passes the whole of A0 to
        // func_801C6C48.
        if (c.V0 != 0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            c.A0 = c.S0;
            c.RA = 0x801C694C;
            func_801C6C48(c, m);
        }
        c.RA = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP += 24;
    }
    
    /// <summary>
    /// With A0 != 0 it checks progress without blocking. With A0 == 0 it waits until the queue is
    /// empty, bit 0x1000000 at -2508 is clear and bit 0x4000000 at -2520 is set, then returns 0; it
    /// returns 0xFFFFFFFF once func_801C6ADC returns nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C6960(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.SP -= 24;
        memory.WriteU32(c.SP + 20, c.RA);
        if (c.A0 != 0) {
            memory.WriteU32(c.SP + 16, c.S0);
            c.V0 = 0x801D0000;
            c.V0 = memory.ReadU32(c.V0 - 2472);
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 2468);
            c.V0 -= c.V1;
            // S0 is the pending count taken before the drain attempt, and it is the value the
            // non-blocking branch reports.
            c.S0 = c.V0 & 0x3F;
            if (c.S0 != 0) {
                c.RA = 0x801C6A40;
                func_801C6518(c, m);
            }
            c.V0 = 0x801D0000;
            c.V0 = memory.ReadU32(c.V0 - 2508);
            c.V0 = memory.ReadU32(c.V0);
            c.V1 = 0x1000000;
            c.V0 &= c.V1;
            var ready = false;
            if (c.V0 == 0) {
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 2520);
                c.V0 = memory.ReadU32(c.V0);
                c.V1 = 0x4000000;
                c.V0 &= c.V1;
                ready = c.V0 != 0;
            }
            // Returns S0 when it is nonzero or when the bits show ready, returns 1 when nothing
            // was pending but the bits are not ready, and returns 0 only when nothing was pending
            // and the bits are ready. For example, 3 pending slots give 3 even if the drain
            // emptied them.
            if (ready) {
                c.V0 = c.S0;
            } else if (c.S0 != 0) {
                c.V0 = c.S0;
            } else {
                c.V0 = c.S0;
                c.V0 = 1;
            }
        } else {
            memory.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x801C6978;
            // A fresh func_801C6AA8 call covers both loops below; either loop stops with
            // 0xFFFFFFFF when func_801C6ADC returns nonzero.
            func_801C6AA8(c, m);
            var timedOut = false;
            while (true) {
                c.V1 = 0x801D0000;
                c.V1 = memory.ReadU32(c.V1 - 2472);
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 2468);
                if (c.V1 == c.V0) break;
                Interrupts.Poll(c, m);
                c.RA = 0x801C6988;
                func_801C6518(c, m);
                c.RA = 0x801C6990;
                func_801C6ADC(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFFF;
                    timedOut = true;
                    break;
                }
                c.V0 = 0xFFFFFFFF;
            }
            // Once the queue is empty, it succeeds with 0 only when bit 0x1000000 at -2508 is
            // clear and bit 0x4000000 at -2520 is set.
            while (!timedOut) {
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 2508);
                c.V0 = memory.ReadU32(c.V0);
                c.V1 = 0x1000000;
                c.V0 &= c.V1;
                if (c.V0 == 0) {
                    c.V0 = 0x801D0000;
                    c.V0 = memory.ReadU32(c.V0 - 2520);
                    c.V0 = memory.ReadU32(c.V0);
                    c.V1 = 0x4000000;
                    c.V0 &= c.V1;
                    if (c.V0 != 0) {
                        c.V0 = 0;
                        break;
                    }
                    c.V0 = 0;
                }
                Interrupts.Poll(c, m);
                c.RA = 0x801C69C4;
                func_801C6ADC(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFFF;
                    break;
                }
                c.V0 = 0xFFFFFFFF;
            }
        }
        c.RA = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP += 24;
    }
    
    /// <summary>
    /// Stores the value returned by VSync_main(-1) plus 240 at 0x801D0000-2452 and zeroes the word
    /// at -2448. func_801C6238 and func_801C6960 call it just before loops that end when
    /// func_801C6ADC returns nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C6AA8(CpuContext c, IMemory m) {
        var memory = (PSMemory) m;
        c.SP -= 24;
        memory.WriteU32(c.SP + 16, c.RA);
        c.A0 = 0xFFFFFFFF;
        c.RA = 0x801C6AB8;
        VSync_main(c, m);
        c.V0 = c.V0 + 240;
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 2452, c.V0);
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 2448, 0);
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP += 24;
    }
    
}
