/*
 * Drives CD-ROM reads and a ring of sector records for a recompiled program whose state lives in
 * emulated memory. Most methods read and write fixed words near 0x801D0000 and 0x801E0000 through
 * PSMemory, taking arguments in the CpuContext registers A0–A2 and returning results in V0.
 * func_801CC424 starts a read: it clears the CD callbacks, checks drive status, optionally reseeks
 * and sets the mode, then installs func_801CC328 as the data callback when bit 0 of the word at
 * 0x801D0000+572 is set. Each later call of func_801CC328 advances counters until the remaining
 * count reaches zero, then restores the saved callbacks and sends command 9; CdReadBreak_main does
 * the same on demand. CdRead2, data_ready_callback and init_ring_status work on 32-byte records
 * whose base pointer sits at 0x801E0000+21376.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Courier_Crisis_main
    {

        /// <summary>
        /// Steps an in-progress read by one unit, with offsets relative to 0x801D0000. The
        /// destination pointer at +532 grows by the word at +540 shifted left 2; for example, 512
        /// words advance it by 2048 bytes. The remaining count at +544 drops by one and the counter
        /// at +556 rises by one. Only when +544 reaches 0 does it restore the callbacks saved at
        /// +560, +564 and (in mode bit 0) +568, send command 9, and call any nonzero handler at
        /// +520 with A0 = 2 and A1 = the word at +576.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801CC328(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation makes it
            // throw InvalidCastException.
            PSMemory a = (PSMemory)m;
            c.V0 = 0x801D0000u;
            c.V0 = a.ReadU32(c.V0 + 540u);
            c.V1 = 0x801D0000u;
            c.V1 = a.ReadU32(c.V1 + 532u);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.At = 0x801D0000u;
            a.WriteU32(c.At + 532u, c.V1);
            c.V0 = 0x801D0000u;
            c.V0 = a.ReadU32(c.V0 + 544u);
            c.V0 = c.V0 - 1u;
            c.At = 0x801D0000u;
            a.WriteU32(c.At + 544u, c.V0);
            c.V0 = 0x801D0000u;
            c.V0 = a.ReadU32(c.V0 + 544u);
            c.V0 = 0x801D0000u;
            c.V0 = a.ReadU32(c.V0 + 556u);
            c.V0 = c.V0 + 1u;
            c.At = 0x801D0000u;
            a.WriteU32(c.At + 556u, c.V0);
            c.V0 = 0x801D0000u;
            c.V0 = a.ReadU32(c.V0 + 556u);
            c.V0 = 0x801D0000u;
            c.V0 = a.ReadU32(c.V0 + 544u);
            c.SP = c.SP - 24u;
            // RA is saved on both branches because the zero-count branch makes calls that
            // overwrite it, and the shared epilogue reloads it from SP+16 either way.
            if (c.V0 != 0u)
            {
                a.WriteU32(c.SP + 16u, c.RA);
            }
            else
            {
                a.WriteU32(c.SP + 16u, c.RA);
                c.A0 = 0x801D0000u;
                c.A0 = a.ReadU32(c.A0 + 560u);
                c.RA = 0x801CC3ACu;
                CdSyncCallback_main(c, m);
                c.A0 = 0x801D0000u;
                c.A0 = a.ReadU32(c.A0 + 564u);
                c.RA = 0x801CC3BCu;
                CdReadyCallback_main(c, m);
                c.V0 = 0x801D0000u;
                c.V0 = a.ReadU32(c.V0 + 572u);
                c.V0 = c.V0 & 1u;
                // Bit 0 of the mode word at +572 says whether a data callback must be restored; A0
                // is set to 9 on both paths because the data-callback call clobbers it before
                // CdControlF uses it.
                if (c.V0 == 0u)
                {
                    c.A0 = 9u;
                }
                else
                {
                    c.A0 = 9u;
                    c.A0 = 0x801D0000u;
                    c.A0 = a.ReadU32(c.A0 + 568u);
                    c.RA = 0x801CC3E4u;
                    CdDataCallback_main(c, m);
                    c.A0 = 9u;
                }
                c.A1 = 0u;
                c.RA = 0x801CC3F0u;
                CdControlF_main(c, m);
                c.V0 = 0x801D0000u;
                c.V0 = a.ReadU32(c.V0 + 520u);
                // The word at +520 is used as a code address, and zero means no completion handler
                // is registered.
                if (c.V0 != 0u)
                {
                    c.A1 = 0x801D0000u;
                    c.A1 = a.ReadU32(c.A1 + 576u);
                    c.A0 = 2u;
                    c.RA = 0x801CC414u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Sets up a read and returns the word at +544 in V0. It is 0xFFFFFFFF when drive status
        /// bit 4 is set or a CdControl call returns 0, otherwise it is the count reloaded from
        /// +524. A nonzero A0 forces a reseek to the last position and a mode write even when the
        /// mode is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801CC424(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            // S0 and S1 are callee-saved, so the caller's values go into the 40-byte frame before
            // S1 keeps A0 for the rest of the method.
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = c.A0;
            c.A0 = 0u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.RA = 0x801CC440u;
            CdSyncCallback_main(c, m);
            c.A0 = 0u;
            c.RA = 0x801CC448u;
            CdReadyCallback_main(c, m);
            c.V0 = 0x801D0000u;
            c.V0 = c.V0 + 572u;
            c.V0 = a.ReadU32(c.V0);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u)
            {
                c.A0 = 0u;
                c.RA = 0x801CC46Cu;
                CdDataCallback_main(c, m);
            }
            c.RA = 0x801CC474u;
            CdStatus_main(c, m);
            // Bit 4 (value 16) of the CdStatus result selects a path that starts no read: it sends
            // command 1, records the VSync(-1) counter at +552 and stores 0xFFFFFFFF at +544.
            c.V0 = c.V0 & 16u;
            if (c.V0 != 0u)
            {
                c.A0 = 0xFFFFFFFFu;
                c.RA = 0x801CC488u;
                VSync_main(c, m);
                c.V0 = c.V0 & 63u;
                // func_801C87B4 is called with 0x801C0AC0 only when the low six bits of the
                // counter are zero, once per 64 counts: a count of 130 leaves 2 and skips it,
                // while 128 leaves 0 and runs it.
                if (c.V0 != 0u)
                {
                    c.A0 = 1u;
                }
                else
                {
                    c.A0 = 1u;
                    c.A0 = 0x801C0000u;
                    c.A0 = c.A0 + 2752u;
                    c.RA = 0x801CC4A4u;
                    func_801C87B4(c, m);
                    c.A0 = 1u;
                }
                c.A1 = 0u;
                c.RA = 0x801CC4B0u;
                CdControlF_main(c, m);
                c.A0 = 0xFFFFFFFFu;
                c.RA = 0x801CC4B8u;
                VSync_main(c, m);
                c.At = 0x801D0000u;
                a.WriteU32(c.At + 552u, c.V0);
                c.V0 = 0xFFFFFFFFu;
                c.At = 0x801D0000u;
                a.WriteU32(c.At + 544u, c.V0);
            }
            else
            {
                // aborted stands in for early exits: once a CdControl call returns 0 it is set and
                // the rest of the setup is skipped, leaving 0xFFFFFFFF at +544 for the epilogue to
                // return.
                bool aborted = false;
                if (c.S1 != 0u)
                {
                    // With a nonzero argument, it calls func_801C87B4 with 0x801C0AD8, sends
                    // command 9, then sends command 2 with CdLastPos's result as the parameter.
                    c.A0 = 0x801C0000u;
                    c.A0 = c.A0 + 2776u;
                    c.RA = 0x801CC4ECu;
                    func_801C87B4(c, m);
                    c.A0 = 9u;
                    c.A1 = 0u;
                    c.A2 = 0u;
                    c.RA = 0x801CC4FCu;
                    CdControl_main(c, m);
                    c.RA = 0x801CC504u;
                    CdLastPos_main(c, m);
                    c.A0 = 2u;
                    c.A1 = c.V0;
                    c.A2 = 0u;
                    c.RA = 0x801CC514u;
                    CdControl_main(c, m);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0xFFFFFFFFu;
                    }
                    else
                    {
                        c.V0 = 0xFFFFFFFFu;
                        c.At = 0x801D0000u;
                        a.WriteU32(c.At + 544u, c.V0);
                        aborted = true;
                    }
                }
                if (!aborted)
                {
                    c.RA = 0x801CC534u;
                    CdFlush_main(c, m);
                    c.V0 = 0x801D0000u;
                    c.V0 = c.V0 + 536u;
                    c.S0 = a.ReadU32(c.V0);
                    // Only the low byte of the word at +536 is the mode parameter; it is stored at
                    // SP+16 so CdControl can receive its address in A1, and the masked copy in S0
                    // is compared with CdMode's result.
                    a.WriteU8(c.SP + 16u, (byte)(c.S0));
                    c.S0 = c.S0 & 0xFFu;
                    c.RA = 0x801CC550u;
                    CdMode_main(c, m);
                    // Command 14 is skipped only when the wanted mode already equals CdMode's
                    // value and the argument was 0; a differing mode or a nonzero argument sends
                    // it.
                    bool setMode = true;
                    if (c.S0 != c.V0)
                    {
                        c.A0 = 14u;
                    }
                    else
                    {
                        c.A0 = 14u;
                        if (c.S1 == 0u)
                        {
                            setMode = false;
                        }
                    }
                    if (setMode)
                    {
                        c.A1 = c.SP + 16u;
                        c.A2 = 0u;
                        c.RA = 0x801CC56Cu;
                        CdControl_main(c, m);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 0xFFFFFFFFu;
                        }
                        else
                        {
                            c.V0 = 0xFFFFFFFFu;
                            c.At = 0x801D0000u;
                            a.WriteU32(c.At + 544u, c.V0);
                            aborted = true;
                        }
                    }
                    if (!aborted)
                    {
                        c.RA = 0x801CC58Cu;
                        CdLastPos_main(c, m);
                        c.A0 = c.V0;
                        c.RA = 0x801CC594u;
                        // The last position is converted by CdPosToInt and stored at +556, the
                        // counter func_801CC328 later increments.
                        CdPosToInt_main(c, m);
                        c.A0 = 0x801D0000u;
                        // 0x801D0000 - 16296 gives 0x801CC058, the address installed as the ready
                        // callback.
                        c.A0 = c.A0 - 16296u;
                        c.At = 0x801D0000u;
                        a.WriteU32(c.At + 556u, c.V0);
                        c.RA = 0x801CC5ACu;
                        CdReadyCallback_main(c, m);
                        c.V0 = 0x801D0000u;
                        c.V0 = a.ReadU32(c.V0 + 572u);
                        c.V0 = c.V0 & 1u;
                        if (c.V0 == 0u)
                        {
                            c.A0 = 6u;
                        }
                        else
                        {
                            c.A0 = 6u;
                            c.A0 = 0x801D0000u;
                            // 0x801D0000 - 15576 is 0x801CC328, the address of func_801CC328, so
                            // in mode bit 0 each data callback advances the read; A0 is reloaded
                            // with 6 afterwards for CdControlF.
                            c.A0 = c.A0 - 15576u;
                            c.RA = 0x801CC5D4u;
                            CdDataCallback_main(c, m);
                            c.A0 = 6u;
                        }
                        // The destination pointer at +532 is reset from +528 before command 6 is
                        // sent. Afterwards the count at +544 is reloaded from +524, which becomes
                        // the result, and the VSync(-1) counter is stored at +548.
                        c.V0 = 0x801D0000u;
                        c.V0 = a.ReadU32(c.V0 + 528u);
                        c.A1 = 0u;
                        c.At = 0x801D0000u;
                        a.WriteU32(c.At + 532u, c.V0);
                        c.RA = 0x801CC5F4u;
                        CdControlF_main(c, m);
                        c.V0 = 0x801D0000u;
                        c.V0 = a.ReadU32(c.V0 + 524u);
                        c.A0 = 0xFFFFFFFFu;
                        c.At = 0x801D0000u;
                        a.WriteU32(c.At + 544u, c.V0);
                        c.RA = 0x801CC610u;
                        VSync_main(c, m);
                        c.At = 0x801D0000u;
                        a.WriteU32(c.At + 548u, c.V0);
                    }
                }
            }
            // V0 is read back from +544 so every path returns the current count word, then RA, S1
            // and S0 are restored.
            c.V0 = 0x801D0000u;
            c.V0 = a.ReadU32(c.V0 + 544u);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Stops a read at once: in mode bit 0 it first calls CdDataSync with 0. It then zeroes the
        /// count at +544, restores the callbacks at +560, +564 and, in mode bit 0, +568, and sends
        /// command 9. Unlike func_801CC328, it calls no handler from +520.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReadBreak_main(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            // S0 holds the mode word's address across the calls because it is callee-saved; the
            // mode is tested once before and once after the callbacks change.
            c.S0 = 0x801D0000u;
            c.S0 = c.S0 + 572u;
            a.WriteU32(c.SP + 20u, c.RA);
            c.V0 = a.ReadU32(c.S0);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u)
            {
                c.A0 = 0u;
                c.RA = 0x801CC668u;
                CdDataSync_main(c, m);
            }
            c.At = 0x801D0000u;
            a.WriteU32(c.At + 544u, 0u);
            c.A0 = 0x801D0000u;
            c.A0 = a.ReadU32(c.A0 + 560u);
            c.RA = 0x801CC680u;
            CdSyncCallback_main(c, m);
            c.A0 = 0x801D0000u;
            c.A0 = a.ReadU32(c.A0 + 564u);
            c.RA = 0x801CC690u;
            CdReadyCallback_main(c, m);
            c.V0 = a.ReadU32(c.S0);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.A0 = 9u;
            }
            else
            {
                c.A0 = 9u;
                c.A0 = 0x801D0000u;
                c.A0 = a.ReadU32(c.A0 + 568u);
                c.RA = 0x801CC6B4u;
                CdDataCallback_main(c, m);
                c.A0 = 9u;
            }
            c.A1 = 0u;
            c.RA = 0x801CC6C0u;
            CdControlF_main(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// This and the next two methods hand the whole register context to LibCd, which reads its
        /// arguments from c and writes its result back to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdRead_main(CpuContext c, IMemory m)
        {
            LibCd.CdRead(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReadSync_main(CpuContext c, IMemory m)
        {
            LibCd.CdReadSync(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReadCallback_main(CpuContext c, IMemory m)
        {
            LibCd.CdReadCallback(c, m);
            return;
        }

        /// <summary>
        /// Swaps the mode word at 0x801D0000+572: the old value comes back in V0 and A0 replaces
        /// it. Bit 0 of this word is what func_801CC328, func_801CC424 and CdReadBreak_main test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReadMode_main(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = 0x801D0000u;
            c.V1 = c.V1 + 572u;
            c.V0 = a.ReadU32(c.V1);
            a.WriteU32(c.V1, c.A0);
            return;
        }

        /// <summary>
        /// Sends command 14 with the low byte of A0 as its parameter, then command 27 with none.
        /// Bit 0x100, which the byte cannot carry, chooses whether callbacks are installed. When it
        /// is set, the flag at 0x801E0000+15140 is 1 if bit 32 is clear and 0 otherwise, the data
        /// callback becomes 0x801CC9E8, and the ready callback becomes 0x801CC968 (func_801CC968).
        /// For A0 = 0x1A0, byte 0xA0 is sent and the flag is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdRead2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = c.A0;
            c.A0 = 14u;
            c.A1 = c.SP + 16u;
            c.A2 = 0u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU8(c.SP + 16u, (byte)(c.S0));
            c.RA = 0x801CC8F8u;
            CdControl_main(c, m);
            c.V0 = c.S0 & 0x100u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S0 & 32u;
            }
            else
            {
                c.V0 = c.S0 & 32u;
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    c.At = 0x801E0000u;
                    a.WriteU32(c.At + 15140u, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    c.At = 0x801E0000u;
                    a.WriteU32(c.At + 15140u, 0u);
                }
                c.A0 = 0x801D0000u;
                c.A0 = c.A0 - 13848u;
                c.RA = 0x801CC934u;
                CdDataCallback_main(c, m);
                c.A0 = 0x801D0000u;
                c.A0 = c.A0 - 13976u;
                c.RA = 0x801CC944u;
                CdReadyCallback_main(c, m);
            }
            c.A0 = 27u;
            c.A1 = 0u;
            c.A2 = 0u;
            c.RA = 0x801CC954u;
            CdControl_main(c, m);
            c.RA = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Forwards to StCdInterrupt, keeping the caller's RA in its own frame; CdRead2 installs
        /// this address as the ready callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801CC968(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 0x801CC978u;
            StCdInterrupt(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// This and the later one-line St methods hand the register context straight to
        /// LibCdStream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StClearRing(CpuContext c, IMemory m)
        {
            LibCdStream.StClearRing(c, m);
        }

        /// <summary>
        /// Marks the current ring record as filled. With index i at 0x801E0000+21348 and base b at
        /// +21376, the record is b + i*32, so index 3 gives b+96. It writes halfword 2 at the
        /// record's start, copies record+28 to +15116 and record+8 to +15120, and sets the index to
        /// the word at +21344. It then calls the handler at +15144 if nonzero and finally zeroes
        /// +15192.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void data_ready_callback(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x801E0000u;
            c.V0 = a.ReadU32(c.V0 + 21348u);
            c.V1 = 0x801E0000u;
            c.V1 = a.ReadU32(c.V1 + 21376u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = c.V0 << 5;
            c.V1 = c.V1 + c.V0;
            c.V0 = 2u;
            a.WriteU16(c.V1, (ushort)(c.V0));
            c.A2 = 0x801E0000u;
            c.A2 = c.A2 + 15116u;
            // The left/right read pair at +31 and +28 fetches the four bytes at record+28 without
            // needing alignment, and the matching write pair stores them at +15116 the same way.
            c.V0 = a.ReadWordLeft(c.V0, c.V1 + 31u);
            c.V0 = a.ReadWordRight(c.V0, c.V1 + 28u);
            a.WriteWordLeft(c.A2 + 3u, c.V0);
            a.WriteWordRight(c.A2, c.V0);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.V1 = 0x801E0000u;
            c.V1 = a.ReadU32(c.V1 + 21344u);
            c.A0 = 0x801E0000u;
            c.A0 = a.ReadU32(c.A0 + 15144u);
            c.At = 0x801E0000u;
            a.WriteU32(c.At + 15120u, c.V0);
            c.At = 0x801E0000u;
            a.WriteU32(c.At + 21348u, c.V1);
            // The handler address also stays in A0 during the call; a zero address skips the call,
            // but +15192 is cleared either way.
            if (c.A0 != 0u)
            {
                c.RA = 0x801CCA60u;
                Dispatcher.Call(c, m, c.A0);
            }
            c.At = 0x801E0000u;
            a.WriteU32(c.At + 15192u, 0u);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StGetBackloc(CpuContext c, IMemory m)
        {
            LibCdStream.StGetBackloc(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StSetStream(CpuContext c, IMemory m)
        {
            LibCdStream.StSetStream(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StFreeRing(CpuContext c, IMemory m)
        {
            LibCdStream.StFreeRing(c, m);
        }

        /// <summary>
        /// Zeroes the first word of A1 consecutive 32-byte records starting at index A0, rereading
        /// the base at 0x801E0000+21376 on each pass. For A0 = 3 and A1 = 2 it clears b+96 and
        /// b+128; with A1 = 0 nothing is written. Indices run straight upward from A0 with no wrap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void init_ring_status(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 8u;
            if (c.A1 == 0u)
            {
                c.A2 = 0u;
            }
            else
            {
                c.A2 = 0u;
                do
                {
                    // Polling each pass lets emulated interrupt handlers run during a long clear.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = c.A2 + c.A0;
                    c.A2 = c.A2 + 1u;
                    c.V1 = 0x801E0000u;
                    c.V1 = a.ReadU32(c.V1 + 21376u);
                    c.V0 = c.V0 << 5;
                    c.V1 = c.V1 + c.V0;
                    // The loop test uses the already incremented counter but comes before the
                    // write, so the record for the last index is still cleared before the loop
                    // exits.
                    c.V0 = (uint)((c.A2) < (c.A1) ? 1 : 0);
                    a.WriteU32(c.V1, 0u);
                }
                while (c.V0 != 0u);
            }
            c.SP = c.SP + 8u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StGetNext(CpuContext c, IMemory m)
        {
            LibCdStream.StGetNext(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StSetMask(CpuContext c, IMemory m)
        {
            LibCdStream.StSetMask(c, m);
        }

    }
}
