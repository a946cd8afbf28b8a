/*
 * Runs a multi-sector CD read driven by callbacks, and also provides memory-card entry points and
 * two small state helpers. func_80095B38 starts or restarts the read. It sets the drive mode,
 * records the start position in word 3248 and installs func_8009576C as the ready callback, plus
 * func_80095A3C as the data callback when bit 0 of word 3264 is set. It then loads the destination
 * pointer 3224 from 3220 and the remaining count 3236 from 3216, and sends command 6. Each event
 * passes 3224 and the block size in word 3232 to CdGetSector_game or CdGetSector2_game, then moves
 * the pointer and counters on. A zero count, a timeout or CdReadBreak_game restores the callbacks
 * saved in 3252, 3256 and 3260.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Ready callback that func_80095B38 installs. The low byte of A0 is the event code, and A1
        /// is kept in S0 and in word 3268 for the completion routine. Only event 1 with a positive
        /// count in word 3236 reads data. After that step it restarts a failed read, applies the
        /// 1200 timeout against word 3244, and on finish or timeout restores the callbacks, sends
        /// command 9 and calls the routine in word 3212.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009576C(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP = c.SP - 40;
            // The 40-byte frame holds S0 and RA. Every path ends at L2, which reloads both, so
            // early exits stay balanced.
            psm.WriteU32(c.SP + 32, c.S0);
            c.S0 = c.A1;
            // Only the low byte of the event code is compared, so a value of 0x101 is treated the
            // same as 1.
            c.A0 = c.A0 & 255;
            c.V0 = (uint)(int)(1);
            psm.WriteU32(c.SP + 36, c.RA);
            c.At = 0x800A0000u;
            // A1 is stored before any branch, so func_80095A3C can pass it to the completion
            // routine even when it finishes the read instead of this handler.
            psm.WriteU32(c.At + 3268u, c.S0);
            // Any event other than 1 skips the data step and stores -1 in word 3236. The check
            // after the first VSync_game call turns that -1 into a restart through
            // func_80095B38(1).
            if (c.A0 != c.V0) 
            {
                c.V0 = uint.MaxValue;
            }
            else
            {
                c.V0 = uint.MaxValue;
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3236u);
                // A count of zero or below means nothing is pending or the read already failed. In
                // that case no data is taken and the -1 store for other events is also skipped.
                if ((int)c.V0 <= (int)(0)) 
                {
                    goto L1;
                }
                c.V1 = 0x800A0000u;
                c.V1 = psm.ReadU32(c.V1 + 3232u);
                c.V0 = (uint)(int)(512);
                // When the block size in word 3232 is exactly 512, three words are first read into
                // the scratch area at SP+16. CdPosToInt_game converts them, and the result is
                // compared with the expected position in word 3248.
                if (c.V1 == c.V0) 
                {
                    c.V0 = 0x800A0000u;
                    c.V0 = psm.ReadU32(c.V0 + 3264u);
                    c.V0 = c.V0 & 1;
                    if (c.V0 == 0) 
                    {
                        c.A0 = c.SP + 16;
                    }
                    else
                    {
                        // With bit 0 of word 3264 set, the data callback is cleared around
                        // CdGetSector2_game and CdDataSync_game(0). Afterwards 0x80090000+23100,
                        // which is 0x80095A3C and so func_80095A3C, is installed again.
                        c.A0 = c.SP + 16;
                        c.A0 = (uint)(int)(0);
                        c.RA = 0x800957DCu;
                        Courier_Crisis_game.CdDataCallback_game(c, m);
                        c.A0 = c.SP + 16;
                        c.A1 = (uint)(int)(3);
                        c.RA = 0x800957E8u;
                        Courier_Crisis_game.CdGetSector2_game(c, m);
                        c.A0 = (uint)(int)(0);
                        c.RA = 0x800957F0u;
                        Courier_Crisis_game.CdDataSync_game(c, m);
                        c.A0 = 0x80090000u;
                        c.A0 = c.A0 + 23100u;
                        c.RA = 0x80095800u;
                        Courier_Crisis_game.CdDataCallback_game(c, m);
                        goto L0;
                    }
                    // Without bit 0, the three words come from CdGetSector_game. A0 already points
                    // at SP+16 from the branch above.
                    c.A1 = (uint)(int)(3);
                    c.RA = 0x80095810u;
                    Courier_Crisis_game.CdGetSector_game(c, m);
                    L0:
                    c.A0 = c.SP + 16;
                    c.RA = 0x80095818u;
                    Courier_Crisis_game.CdPosToInt_game(c, m);
                    c.V1 = 0x800A0000u;
                    c.V1 = c.V1 + 3248u;
                    c.V1 = psm.ReadU32(c.V1);
                    // A mismatch calls func_8008EFD8 with address 0x8001120C and sets the count to
                    // -1. The block for this event is still read below, and the negative count
                    // then triggers the restart after the first VSync_game.
                    if (c.V0 != c.V1) 
                    {
                        c.A0 = 0x80010000u;
                        c.A0 = c.A0 + 4620u;
                        c.RA = 0x80095840u;
                        Courier_Crisis_game.func_8008EFD8(c, m);
                        c.V0 = uint.MaxValue;
                        c.At = 0x800A0000u;
                        psm.WriteU32(c.At + 3236u, c.V0);
                    }
                }
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 3264u;
                c.V0 = psm.ReadU32(c.V0);
                c.V0 = c.V0 & 1;
                // With bit 0 set, only CdGetSector2_game runs here. Advancing the pointer, count
                // and position is left to func_80095A3C.
                if (c.V0 != 0) 
                {
                    c.A0 = 0x800A0000u;
                    c.A0 = psm.ReadU32(c.A0 + 3224u);
                    c.A1 = 0x800A0000u;
                    c.A1 = psm.ReadU32(c.A1 + 3232u);
                    c.RA = 0x80095880u;
                    Courier_Crisis_game.CdGetSector2_game(c, m);
                    goto L1;
                }
                c.A0 = 0x800A0000u;
                c.A0 = psm.ReadU32(c.A0 + 3224u);
                c.A1 = 0x800A0000u;
                c.A1 = psm.ReadU32(c.A1 + 3232u);
                c.RA = 0x800958A0u;
                Courier_Crisis_game.CdGetSector_game(c, m);
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3232u);
                c.V1 = 0x800A0000u;
                c.V1 = psm.ReadU32(c.V1 + 3224u);
                // Moves the destination on by the block size in bytes. For example, 512 words at
                // pointer 0x80100000 gives 512<<2 = 2048, so the pointer becomes 0x80100800.
                c.V0 = (uint)(uint)((uint)c.V0 << 2);
                c.V1 = c.V1 + c.V0;
                c.At = 0x800A0000u;
                psm.WriteU32(c.At + 3224u, c.V1);
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3236u);
                // One fewer block remains and the expected position rises by one. The reloads of
                // 3236 and 3248 after each store only overwrite V0, which is replaced afterwards.
                c.V0 = c.V0 - 1;
                c.At = 0x800A0000u;
                psm.WriteU32(c.At + 3236u, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3236u);
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3248u);
                c.V0 = c.V0 + 1;
                c.At = 0x800A0000u;
                psm.WriteU32(c.At + 3248u, c.V0);
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3248u);
                goto L1;
            }
            // Reached only for events other than 1. Events that read data jump past this store.
            c.At = 0x800A0000u;
            psm.WriteU32(c.At + 3236u, c.V0);
            L1:
            c.A0 = uint.MaxValue;
            c.RA = 0x80095918u;
            // Whatever VSync_game(-1) returns is kept in word 3240 on every call that reaches L1.
            Courier_Crisis_game.VSync_game(c, m);
            c.At = 0x800A0000u;
            psm.WriteU32(c.At + 3240u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 3236u);
            // A negative count (a bad event, a position mismatch or a forced timeout) restarts the
            // read with argument 1. When drive status bit 16 is clear, that argument makes
            // func_80095B38 send command 9 and seek to CdLastPos_game's position before reading
            // again.
            if ((int)c.V0 < (int)(0)) 
            {
                c.A0 = (uint)(int)(1);
                c.RA = 0x8009593Cu;
                Courier_Crisis_game.func_80095B38(c, m);
            }
            c.A0 = uint.MaxValue;
            c.RA = 0x80095944u;
            Courier_Crisis_game.VSync_game(c, m);
            c.V1 = 0x800A0000u;
            c.V1 = psm.ReadU32(c.V1 + 3244u);
            // Timeout test, compared as signed values: the count is forced to -1 when word 3244 +
            // 1200 < the new VSync_game(-1) value. With 3244 = 5000, a value of 6201 times out and
            // 6200 does not.
            c.V1 = c.V1 + (uint)(short)(1200);
            c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            if (c.V1 == 0) 
            {
                c.V0 = uint.MaxValue;
            }
            else
            {
                c.V0 = uint.MaxValue;
                c.At = 0x800A0000u;
                psm.WriteU32(c.At + 3236u, c.V0);
            }
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 3236u);
            // A nonzero count, whether still running or -1 after a timeout, gets the timeout test
            // once more. Only when that second test passes does the handler return without
            // finishing. A zero count always goes on to finish.
            if (c.V0 != 0) 
            {
                c.A0 = uint.MaxValue;
                c.RA = 0x80095984u;
                Courier_Crisis_game.VSync_game(c, m);
                c.V1 = 0x800A0000u;
                c.V1 = psm.ReadU32(c.V1 + 3244u);
                c.V1 = c.V1 + (uint)(short)(1200);
                c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                if (c.V1 == 0) 
                {
                    goto L2;
                }
            }
            // Finishing puts back the sync, ready and data callbacks from words 3252, 3256 and
            // 3260, then sends CdControlF_game(9, 0). The same sequence appears in func_80095A3C
            // and CdReadBreak_game.
            c.A0 = 0x800A0000u;
            c.A0 = psm.ReadU32(c.A0 + 3252u);
            c.RA = 0x800959B0u;
            Courier_Crisis_game.CdSyncCallback_game(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = psm.ReadU32(c.A0 + 3256u);
            c.RA = 0x800959C0u;
            Courier_Crisis_game.CdReadyCallback_game(c, m);
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 3264u);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0) 
            {
                c.A0 = (uint)(int)(9);
            }
            else
            {
                c.A0 = (uint)(int)(9);
                c.A0 = 0x800A0000u;
                c.A0 = psm.ReadU32(c.A0 + 3260u);
                c.RA = 0x800959E8u;
                Courier_Crisis_game.CdDataCallback_game(c, m);
                c.A0 = (uint)(int)(9);
            }
            c.A1 = (uint)(int)(0);
            c.RA = 0x800959F4u;
            Courier_Crisis_game.CdControlF_game(c, m);
            c.V1 = 0x800A0000u;
            // Word 3212 holds an optional completion routine, and zero skips it. The routine
            // receives 2 when the count reached zero and 5 when it is nonzero (a timeout or
            // failure), with this handler's original A1 as the second argument.
            c.V1 = psm.ReadU32(c.V1 + 3212u);
            if (c.V1 != 0) 
            {
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3236u);
                if (c.V0 != 0) 
                {
                    c.A0 = (uint)(int)(5);
                }
                else
                {
                    c.A0 = (uint)(int)(5);
                    c.A0 = (uint)(int)(2);
                }
                c.A1 = c.S0;
                c.RA = 0x80095A28u;
                Dispatcher.Call(c, m, c.V1);
            }
            L2:
            c.RA = psm.ReadU32(c.SP + 36);
            c.S0 = psm.ReadU32(c.SP + 32);
            c.SP = c.SP + 40;
            return;
        }
        /// <summary>
        /// Data callback used when bit 0 of word 3264 is set. It does the pointer, count and
        /// position updates that func_8009576C skips in that mode. When word 3236 reaches zero, it
        /// runs the same finishing sequence and calls the routine in word 3212 with 2 and the A1
        /// saved in word 3268.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80095A3C(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 3232u);
            c.V1 = 0x800A0000u;
            c.V1 = psm.ReadU32(c.V1 + 3224u);
            // Pointer 3224 grows by 4 × word 3232 bytes, count 3236 drops by one and position 3248
            // rises by one. A count of 1 becomes 0 and finishes here.
            c.V0 = (uint)(uint)((uint)c.V0 << 2);
            c.V1 = c.V1 + c.V0;
            c.At = 0x800A0000u;
            psm.WriteU32(c.At + 3224u, c.V1);
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 3236u);
            c.V0 = c.V0 - 1;
            c.At = 0x800A0000u;
            psm.WriteU32(c.At + 3236u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 3236u);
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 3248u);
            c.V0 = c.V0 + 1;
            c.At = 0x800A0000u;
            psm.WriteU32(c.At + 3248u, c.V0);
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 3248u);
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 3236u);
            // The frame is only made after the updates. RA is saved in both branches so the shared
            // epilogue can reload it.
            c.SP = c.SP - 24;
            // A count that is still nonzero after the decrement returns at once. If this runs with
            // the count already at 0, the count becomes -1 and nothing finishes.
            if (c.V0 != 0) 
            {
                psm.WriteU32(c.SP + 16, c.RA);
            }
            else
            {
                psm.WriteU32(c.SP + 16, c.RA);
                c.A0 = 0x800A0000u;
                c.A0 = psm.ReadU32(c.A0 + 3252u);
                c.RA = 0x80095AC0u;
                Courier_Crisis_game.CdSyncCallback_game(c, m);
                c.A0 = 0x800A0000u;
                c.A0 = psm.ReadU32(c.A0 + 3256u);
                c.RA = 0x80095AD0u;
                Courier_Crisis_game.CdReadyCallback_game(c, m);
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3264u);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0) 
                {
                    c.A0 = (uint)(int)(9);
                }
                else
                {
                    c.A0 = (uint)(int)(9);
                    c.A0 = 0x800A0000u;
                    c.A0 = psm.ReadU32(c.A0 + 3260u);
                    c.RA = 0x80095AF8u;
                    Courier_Crisis_game.CdDataCallback_game(c, m);
                    c.A0 = (uint)(int)(9);
                }
                c.A1 = (uint)(int)(0);
                c.RA = 0x80095B04u;
                Courier_Crisis_game.CdControlF_game(c, m);
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3212u);
                // The status code here is always 2, and A1 is reloaded from word 3268 because the
                // event's own registers are not the ones the ready handler was called with.
                if (c.V0 != 0) 
                {
                    c.A1 = 0x800A0000u;
                    c.A1 = psm.ReadU32(c.A1 + 3268u);
                    c.A0 = (uint)(int)(2);
                    c.RA = 0x80095B28u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            c.RA = psm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Starts or restarts the read and returns word 3236 in V0. That value is the count from
        /// word 3216 on success, or -1 when drive status bit 16 is set or a command returns zero. A
        /// nonzero A0, kept in S1, adds a command 9 and a seek to the last position, and forces
        /// command 14 to be sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80095B38(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP = c.SP - 40;
            psm.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A0;
            c.A0 = (uint)(int)(0);
            psm.WriteU32(c.SP + 32, c.RA);
            psm.WriteU32(c.SP + 24, c.S0);
            // All callbacks are cleared before the drive is set up, so none fires midway. The data
            // callback is cleared only when bit 0 of 3264 is set.
            c.RA = 0x80095B54u;
            Courier_Crisis_game.CdSyncCallback_game(c, m);
            c.A0 = (uint)(int)(0);
            c.RA = 0x80095B5Cu;
            Courier_Crisis_game.CdReadyCallback_game(c, m);
            c.V0 = 0x800A0000u;
            c.V0 = c.V0 + 3264u;
            c.V0 = psm.ReadU32(c.V0);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0) 
            {
                c.A0 = (uint)(int)(0);
                c.RA = 0x80095B80u;
                Courier_Crisis_game.CdDataCallback_game(c, m);
            }
            c.RA = 0x80095B88u;
            Courier_Crisis_game.CdStatus_game(c, m);
            // If CdStatus_game reports bit 16, no read starts. The count becomes -1 and word 3244
            // takes the current VSync_game(-1) value, which moves the start of the 1200 timeout
            // window in func_8009576C.
            c.V0 = c.V0 & 16;
            if (c.V0 != 0) 
            {
                c.A0 = uint.MaxValue;
                c.RA = 0x80095B9Cu;
                Courier_Crisis_game.VSync_game(c, m);
                // func_8008EFD8 with 0x80011224 runs only when the low six bits of the VSync_game
                // value are zero, so at most one value in 64 triggers it.
                c.V0 = c.V0 & 63;
                if (c.V0 != 0) 
                {
                    c.A0 = (uint)(int)(1);
                }
                else
                {
                    c.A0 = (uint)(int)(1);
                    c.A0 = 0x80010000u;
                    c.A0 = c.A0 + 4644u;
                    c.RA = 0x80095BB8u;
                    Courier_Crisis_game.func_8008EFD8(c, m);
                    c.A0 = (uint)(int)(1);
                }
                c.A1 = (uint)(int)(0);
                c.RA = 0x80095BC4u;
                Courier_Crisis_game.CdControlF_game(c, m);
                c.A0 = uint.MaxValue;
                c.RA = 0x80095BCCu;
                Courier_Crisis_game.VSync_game(c, m);
                c.At = 0x800A0000u;
                psm.WriteU32(c.At + 3244u, c.V0);
                c.V0 = uint.MaxValue;
                c.At = 0x800A0000u;
                psm.WriteU32(c.At + 3236u, c.V0);
            }
            else
            {
                // With S1 nonzero, func_8008EFD8 receives 0x8001123C, then command 9 is sent, then
                // command 2 with CdLastPos_game's result. A zero return from that second
                // CdControl_game sets the count to -1 and returns.
                if (c.S1 != 0) 
                {
                    c.A0 = 0x80010000u;
                    c.A0 = c.A0 + 4668u;
                    c.RA = 0x80095C00u;
                    Courier_Crisis_game.func_8008EFD8(c, m);
                    c.A0 = (uint)(int)(9);
                    c.A1 = (uint)(int)(0);
                    c.A2 = (uint)(int)(0);
                    c.RA = 0x80095C10u;
                    Courier_Crisis_game.CdControl_game(c, m);
                    c.RA = 0x80095C18u;
                    Courier_Crisis_game.CdLastPos_game(c, m);
                    c.A0 = (uint)(int)(0x2);
                    c.A1 = c.V0;
                    c.A2 = (uint)(int)(0);
                    c.RA = 0x80095C28u;
                    Courier_Crisis_game.CdControl_game(c, m);
                    if (c.V0 != 0) 
                    {
                        c.V0 = uint.MaxValue;
                    }
                    else
                    {
                        c.V0 = uint.MaxValue;
                        c.At = 0x800A0000u;
                        psm.WriteU32(c.At + 3236u, c.V0);
                        goto L1;
                    }
                }
                // CdFlush_game runs first. The low byte of word 3228 is both compared with
                // CdMode_game's result and stored at SP+16 as the parameter for command 14.
                c.RA = 0x80095C48u;
                Courier_Crisis_game.CdFlush_game(c, m);
                c.V0 = 0x800A0000u;
                c.V0 = c.V0 + 3228u;
                c.S0 = psm.ReadU32(c.V0);
                psm.WriteU8(c.SP + 16, (byte)c.S0);
                c.S0 = c.S0 & 255;
                c.RA = 0x80095C64u;
                Courier_Crisis_game.CdMode_game(c, m);
                // Command 14 is skipped only when the mode already matches and S1 is zero. A zero
                // result from it sets the count to -1 and returns.
                if (c.S0 != c.V0) 
                {
                    c.A0 = (uint)(int)(14);
                }
                else
                {
                    c.A0 = (uint)(int)(14);
                    if (c.S1 == 0) 
                    {
                        goto L0;
                    }
                }
                c.A1 = c.SP + 16;
                c.A2 = (uint)(int)(0);
                c.RA = 0x80095C80u;
                Courier_Crisis_game.CdControl_game(c, m);
                if (c.V0 != 0) 
                {
                    c.V0 = uint.MaxValue;
                }
                else
                {
                    c.V0 = uint.MaxValue;
                    c.At = 0x800A0000u;
                    psm.WriteU32(c.At + 3236u, c.V0);
                    goto L1;
                }
                L0:
                c.RA = 0x80095CA0u;
                // The start position comes from CdLastPos_game through CdPosToInt_game and goes to
                // word 3248. The ready handler compares against that value and raises it by one
                // per block.
                Courier_Crisis_game.CdLastPos_game(c, m);
                c.A0 = c.V0;
                c.RA = 0x80095CA8u;
                Courier_Crisis_game.CdPosToInt_game(c, m);
                // 0x80090000+22380 is 0x8009576C, so func_8009576C becomes the ready callback.
                // When bit 0 is set, 0x80095A3C becomes the data callback.
                c.A0 = 0x80090000u;
                c.A0 = c.A0 + 22380u;
                c.At = 0x800A0000u;
                psm.WriteU32(c.At + 3248u, c.V0);
                c.RA = 0x80095CC0u;
                Courier_Crisis_game.CdReadyCallback_game(c, m);
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3264u);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0) 
                {
                    c.A0 = (uint)(int)(6);
                }
                else
                {
                    c.A0 = (uint)(int)(6);
                    c.A0 = 0x80090000u;
                    c.A0 = c.A0 + 23100u;
                    c.RA = 0x80095CE8u;
                    Courier_Crisis_game.CdDataCallback_game(c, m);
                    c.A0 = (uint)(int)(6);
                }
                // Pointer 3224 is reset from the base in word 3220 before command 6 is sent, so
                // the first callback of this read writes at the base.
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3220u);
                c.A1 = (uint)(int)(0);
                c.At = 0x800A0000u;
                psm.WriteU32(c.At + 3224u, c.V0);
                c.RA = 0x80095D08u;
                Courier_Crisis_game.CdControlF_game(c, m);
                // The block total in word 3216 becomes the live count, and the VSync_game(-1)
                // value goes to word 3240. Word 3244 is not changed on this path.
                c.V0 = 0x800A0000u;
                c.V0 = psm.ReadU32(c.V0 + 3216u);
                c.A0 = uint.MaxValue;
                c.At = 0x800A0000u;
                psm.WriteU32(c.At + 3236u, c.V0);
                c.RA = 0x80095D24u;
                Courier_Crisis_game.VSync_game(c, m);
                c.At = 0x800A0000u;
                psm.WriteU32(c.At + 3240u, c.V0);
            }
            // Every path returns word 3236 in V0, so callers can tell -1 from a started read.
            L1:
            c.V0 = 0x800A0000u;
            c.V0 = psm.ReadU32(c.V0 + 3236u);
            c.RA = psm.ReadU32(c.SP + 32);
            c.S1 = psm.ReadU32(c.SP + 28);
            c.S0 = psm.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
            return;
        }
        /// <summary>
        /// Stops the read. With bit 0 of 3264 set it first calls CdDataSync_game(0). It then sets
        /// the count to 0, restores the saved callbacks and sends command 9. The routine in word
        /// 3212 is not called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdReadBreak_game(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP = c.SP - 24;
            psm.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x800A0000u;
            c.S0 = c.S0 + 3264u;
            psm.WriteU32(c.SP + 20, c.RA);
            c.V0 = psm.ReadU32(c.S0);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0) 
            {
                c.A0 = (uint)(int)(0);
                c.RA = 0x80095D7Cu;
                Courier_Crisis_game.CdDataSync_game(c, m);
            }
            // The count is zeroed before the callbacks are restored, so a callback that still
            // fires sees no pending blocks.
            c.At = 0x800A0000u;
            psm.WriteU32(c.At + 3236u, 0);
            c.A0 = 0x800A0000u;
            c.A0 = psm.ReadU32(c.A0 + 3252u);
            c.RA = 0x80095D94u;
            Courier_Crisis_game.CdSyncCallback_game(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = psm.ReadU32(c.A0 + 3256u);
            c.RA = 0x80095DA4u;
            Courier_Crisis_game.CdReadyCallback_game(c, m);
            c.V0 = psm.ReadU32(c.S0);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0) 
            {
                c.A0 = (uint)(int)(9);
            }
            else
            {
                c.A0 = (uint)(int)(9);
                c.A0 = 0x800A0000u;
                c.A0 = psm.ReadU32(c.A0 + 3260u);
                c.RA = 0x80095DC8u;
                Courier_Crisis_game.CdDataCallback_game(c, m);
                c.A0 = (uint)(int)(9);
            }
            c.A1 = (uint)(int)(0);
            c.RA = 0x80095DD4u;
            Courier_Crisis_game.CdControlF_game(c, m);
            c.RA = psm.ReadU32(c.SP + 20);
            c.S0 = psm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Forwards directly to LibCd.CdRead with the current registers and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdRead_game(CpuContext c, IMemory m)
        {
            LibCd.CdRead(c, m);
            return;
        }
        /// <summary>
        /// Forwards directly to LibCd.CdReadSync.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdReadSync_game(CpuContext c, IMemory m)
        {
            LibCd.CdReadSync(c, m);
            return;
        }
        /// <summary>
        /// Forwards directly to LibCd.CdReadCallback.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdReadCallback_game(CpuContext c, IMemory m)
        {
            LibCd.CdReadCallback(c, m);
            return;
        }
        /// <summary>
        /// Stores A0 as the mode word 3264 and returns the previous value in V0. Bit 0 of this word
        /// is re-read at each step above, so a change takes effect at the next callback.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdReadMode_game(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V1 = 0x800A0000u;
            c.V1 = c.V1 + 3264u;
            c.V0 = psm.ReadU32(c.V1);
            psm.WriteU32(c.V1, c.A0);
            return;
        }
        /// <summary>
        /// Dispatches to address 160 held in T2, with 171 in T1. A0 to A3 reach the target
        /// unchanged. The three functions that follow use the same pattern with address 176.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80095FE8(CpuContext c, IMemory m)
        {
            c.T2 = (uint)(int)(160);
            c.T1 = (uint)(int)(171);
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80095FF8(CpuContext c, IMemory m)
        {
            c.T2 = (uint)(int)(176);
            c.T1 = (uint)(int)(79);
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80096008(CpuContext c, IMemory m)
        {
            c.T2 = (uint)(int)(176);
            c.T1 = (uint)(int)(80);
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        /// <summary>
        /// Calls func_80096008 with the caller's A0, then func_80096050 with that A0, 63 and 0. A0
        /// is reloaded from S0 between the calls so the second call gets the original value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _card_clear(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP = c.SP - 24;
            psm.WriteU32(c.SP + 16, c.S0);
            psm.WriteU32(c.SP + 20, c.RA);
            c.S0 = c.A0;
            c.RA = 0x8009602Cu;
            Courier_Crisis_game.func_80096008(c, m);
            c.A0 = c.S0;
            c.A1 = (uint)(int)(63);
            c.A2 = (uint)(int)(0);
            c.RA = 0x8009603Cu;
            Courier_Crisis_game.func_80096050(c, m);
            c.RA = psm.ReadU32(c.SP + 20);
            c.S0 = psm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80096050(CpuContext c, IMemory m)
        {
            c.T2 = (uint)(int)(176);
            c.T1 = (uint)(int)(78);
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        /// <summary>
        /// Calls func_80086C9C(0), then, inside a critical section, passes the caller's A0 to
        /// func_80096118. A0 is replaced by 0 when ReadInitPadFlag_game returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitCARD(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP = c.SP - 24;
            psm.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            psm.WriteU32(c.SP + 20, c.RA);
            c.A0 = (uint)(int)(0);
            c.RA = 0x80096078u;
            Courier_Crisis_game.func_80086C9C(c, m);
            c.RA = 0x80096080u;
            Courier_Crisis_game.EnterCriticalSection_game(c, m);
            c.RA = 0x80096088u;
            Courier_Crisis_game.ReadInitPadFlag_game(c, m);
            if (c.V0 == 0) 
            {
                c.S0 = (uint)(int)(0);
            }
            c.A0 = c.S0;
            c.RA = 0x8009609Cu;
            Courier_Crisis_game.func_80096118(c, m);
            c.RA = 0x800960A4u;
            Courier_Crisis_game.ExitCriticalSection_game(c, m);
            c.RA = psm.ReadU32(c.SP + 20);
            c.S0 = psm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Inside one critical section, calls func_80096128 and then func_80086C9C(0). InitCARD
        /// instead calls func_80086C9C before entering its critical section.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StartCARD(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP = c.SP - 24;
            psm.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x800960C8u;
            Courier_Crisis_game.EnterCriticalSection_game(c, m);
            c.RA = 0x800960D0u;
            Courier_Crisis_game.func_80096128(c, m);
            c.A0 = (uint)(int)(0);
            c.RA = 0x800960D8u;
            Courier_Crisis_game.func_80086C9C(c, m);
            c.RA = 0x800960E0u;
            Courier_Crisis_game.ExitCriticalSection_game(c, m);
            c.RA = psm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Calls func_80096138 and then _ExitCard. It takes no critical section itself, because
        /// _ExitCard enters its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StopCARD(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP = c.SP - 24;
            psm.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x80096100u;
            Courier_Crisis_game.func_80096138(c, m);
            c.RA = 0x80096108u;
            Courier_Crisis_game._ExitCard(c, m);
            c.RA = psm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80096118(CpuContext c, IMemory m)
        {
            c.T2 = (uint)(int)(176);
            c.T1 = (uint)(int)(74);
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80096128(CpuContext c, IMemory m)
        {
            c.T2 = (uint)(int)(176);
            c.T1 = (uint)(int)(75);
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80096138(CpuContext c, IMemory m)
        {
            c.T2 = (uint)(int)(176);
            c.T1 = (uint)(int)(76);
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        /// <summary>
        /// Keeps its return address in the word at 0x800A0000+4928 instead of a stack frame, and
        /// reloads RA from there before returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _ExitCard(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.At = 0x800A0000u;
            psm.WriteU32(c.At + 4928u, c.RA);
            c.RA = 0x80096158u;
            Courier_Crisis_game.EnterCriticalSection_game(c, m);
            // The V0 from this dispatch is used as a base address, and the word at base+24 is the
            // pointer the copy loop writes through.
            c.T2 = (uint)(int)(176);
            c.T1 = (uint)(int)(86);
            c.RA = 0x80096164u;
            Dispatcher.Call(c, m, c.T2);
            c.T2 = 0x80090000u;
            c.T1 = 0x80090000u;
            c.V0 = psm.ReadU32(c.V0 + (uint)(short)(24));
            // Copies the three words at 0x80090000+25008, +25012 and +25016 to pointer+112, +116
            // and +120. Both pointers step by 4 before each store, and the end test comes before
            // the store.
            c.T2 = c.T2 + 25008u;
            c.T1 = c.T1 + 25020u;
            while (true)
            {
                // Interrupts.Poll runs once per copied word, so pending interrupts are serviced
                // during the copy.
                Interrupts.Poll(c, m);
                c.V1 = psm.ReadU32(c.T2);
                c.T2 = c.T2 + (uint)(short)(4);
                c.V0 = c.V0 + (uint)(short)(4);
                if (c.T2 == c.T1) 
                {
                    break;
                }
                psm.WriteU32(c.V0 + (uint)(short)(108), c.V1);
            }
            // Writes the third word, which the loop read but left when the source pointer reached
            // the end address.
            psm.WriteU32(c.V0 + (uint)(short)(108), c.V1);
            c.RA = 0x80096194u;
            // func_80087174 still runs inside the critical section.
            Courier_Crisis_game.func_80087174(c, m);
            c.RA = 0x8009619Cu;
            Courier_Crisis_game.ExitCriticalSection_game(c, m);
            c.RA = 0x800A0000u;
            c.RA = psm.ReadU32(c.RA + 4928u);
            return;
        }
        /// <summary>
        /// Swaps A0 into word 5032 and returns the old value in V0. For example, storing 7 over 3
        /// returns 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800961C8(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V1 = 0x800A0000u;
            c.V1 = psm.ReadU32(c.V1 + 5032u);
            c.At = 0x800A0000u;
            psm.WriteU32(c.At + 5032u, c.A0);
            c.V0 = c.V1;
            return;
        }
        /// <summary>
        /// Writes halfwords through the pointer read from word 3328: 13 at offset 8 and 136 at
        /// offset 14. Offset 10 then takes 0, 2 and 8194 in turn, with func_80096254(10) after
        /// each, and ends at 0. Word 4992 is cleared at the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800961E0(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.SP = c.SP - 32;
            psm.WriteU32(c.SP + 24, c.S0);
            c.S0 = 0x800A0000u;
            c.S0 = psm.ReadU32(c.S0 + 3328u);
            psm.WriteU32(c.SP + 28, c.RA);
            c.T6 = (uint)(int)(64);
            c.T7 = (uint)(int)(136);
            psm.WriteU16(c.S0 + (uint)(short)(10), (ushort)c.T6);
            c.T8 = (uint)(int)(13);
            psm.WriteU16(c.S0 + (uint)(short)(14), (ushort)c.T7);
            psm.WriteU16(c.S0 + (uint)(short)(8), (ushort)c.T8);
            c.A0 = (uint)(int)(10);
            psm.WriteU16(c.S0 + (uint)(short)(10), (ushort)(0));
            c.RA = 0x80096218u;
            // S0 keeps the pointer across each func_80096254 call, so the next halfword store
            // needs no reload.
            Courier_Crisis_game.func_80096254(c, m);
            c.T9 = (uint)(int)(2);
            psm.WriteU16(c.S0 + (uint)(short)(10), (ushort)c.T9);
            c.A0 = (uint)(int)(10);
            c.RA = 0x80096228u;
            Courier_Crisis_game.func_80096254(c, m);
            c.T0 = (uint)(int)(8194);
            psm.WriteU16(c.S0 + (uint)(short)(10), (ushort)c.T0);
            c.A0 = (uint)(int)(10);
            c.RA = 0x80096238u;
            Courier_Crisis_game.func_80096254(c, m);
            psm.WriteU16(c.S0 + (uint)(short)(10), (ushort)(0));
            c.RA = psm.ReadU32(c.SP + 28);
            c.At = 0x800A0000u;
            c.S0 = psm.ReadU32(c.SP + 24);
            // Word 4992 is cleared only after offset 10 is back at 0.
            psm.WriteU32(c.At + 4992u, 0);
            c.SP = c.SP + 32;
            return;
        }
    }
}
