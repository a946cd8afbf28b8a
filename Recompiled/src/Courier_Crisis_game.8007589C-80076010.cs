/*
 * Runs two frame buffers, 0 and 1. Per-buffer arrays hold a state word at 0x800A0000+4680, a count
 * halfword, draw and display env pointers, a one-shot callback and a 4100-byte ordering table. The
 * state is 1 after begin, 2 after end, 3 once drawn and 0 once shown. func_80075A80 begins a
 * frame, func_80075B08 ends it and flips the current index GP+2776, func_80075BAC draws, and the
 * tick hooks func_80075DDC and func_80075CEC mark a drawn buffer ready and show it once the GP+652
 * tick gap passes. GP+648 names the buffer awaiting display, or −1 if none.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007589C(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800758A4(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800758AC(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800758B4(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800758BC(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Sets up both buffers. For i = 0 and 1 it clears the state, count and callback and takes
        /// two blocks from func_8008F0B0 (sizes 92 and 20) as draw and display envs. It fills them
        /// at x 0, y i×256, 320×240, and clears the buffer's ordering table. Buffer 0 is then
        /// installed for drawing and buffer 1 for display.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800758C4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            c.SP = (c.SP - 64);
            mem.WriteU32((c.SP + 32), c.S2);
            c.S2 = 0;
            mem.WriteU32((c.SP + 56), c.FP);
            c.FP = 240;
            mem.WriteU32((c.SP + 44), c.S5);
            c.S5 = 0;
            mem.WriteU32((c.SP + 40), c.S4);
            c.S4 = 2148139008;
            c.S4 = (c.S4 + 6368);
            mem.WriteU32((c.SP + 36), c.S3);
            c.S3 = 2148139008;
            c.S3 = (c.S3 + 4680);
            c.V0 = uint.MaxValue;
            mem.WriteU32((c.SP + 60), c.RA);
            mem.WriteU32((c.SP + 52), c.S7);
            mem.WriteU32((c.SP + 48), c.S6);
            mem.WriteU32((c.SP + 28), c.S1);
            mem.WriteU32((c.SP + 24), c.S0);
            // GP+1360 is a tick count, GP+2776 (current buffer) starts at 0, and GP+648 = −1 means
            // no buffer awaits display.
            mem.WriteU32((c.GP + 1360), 0);
            mem.WriteU32((c.GP + 2776), c.S2);
            mem.WriteU32((c.GP + 648), c.V0);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = 92;
                c.S1 = (c.S2 << 2);
                c.V0 = 2148139008;
                c.V0 = (c.V0 + 6456);
                c.V0 = (c.S1 + c.V0);
                mem.WriteU32(c.S3, 0);
                mem.WriteU16(c.S4, (ushort)0);
                mem.WriteU32(c.V0, 0);
                // S0 is 1 only for the second buffer. Shifted left by 8 it becomes the y origin,
                // so buffer 0 sits at y 0 and buffer 1 at y 256.
                c.S0 = (0u < c.S2 ? 1u : 0u);
                c.RA = 2147965252;
                func_8008F0B0(c, m);
                c.S7 = 2148139008;
                c.S7 = (c.S7 + 6208);
                c.V1 = (c.S1 + c.S7);
                mem.WriteU32(c.V1, c.V0);
                // The fifth argument, the height 240 held in FP, goes on the stack at SP+16.
                mem.WriteU32((c.SP + 16), c.FP);
                c.A0 = mem.ReadU32(c.V1);
                c.A1 = 0;
                c.S0 = (c.S0 << 8);
                c.A2 = c.S0;
                c.A3 = 320;
                // The pointers and the index advance before the calls so the loop test sees the
                // new count; S1 still holds the old index×4 for the display-env slot.
                c.S4 = (c.S4 + 2);
                c.S3 = (c.S3 + 4);
                c.S2 = (c.S2 + 1);
                c.RA = 2147965308;
                SetDefDrawEnv_game(c, m);
                c.A0 = 20;
                c.RA = 2147965316;
                func_8008F0B0(c, m);
                c.S6 = 2148139008;
                c.S6 = (c.S6 + 6216);
                c.S1 = (c.S1 + c.S6);
                mem.WriteU32(c.S1, c.V0);
                mem.WriteU32((c.SP + 16), c.FP);
                c.A0 = mem.ReadU32(c.S1);
                c.A1 = 0;
                c.A2 = c.S0;
                c.A3 = 320;
                c.RA = 2147965356;
                SetDefDispEnv_game(c, m);
                c.A0 = 2148204544;
                c.A0 = (c.A0 - 7360);
                // S5 steps 4100 bytes (1025 words) per buffer, matching the 1025 entries cleared.
                c.A0 = (c.S5 + c.A0);
                c.A1 = 1025;
                c.RA = 2147965376;
                ClearOTagR_game(c, m);
                c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
                if (c.V0 == 0u)
                    break;

                c.S5 = (c.S5 + 4100);
            }

            c.S5 = (c.S5 + 4100);
            c.V0 = mem.ReadU32(c.GP + 2776);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.V0 + c.S7);
            c.A0 = mem.ReadU32(c.V0);
            c.RA = 2147965416;
            // Drawing is installed for the current buffer and display for the other one (index XOR
            // 1).
            PutDrawEnv_game(c, m);
            c.V0 = mem.ReadU32(c.GP + 2776);
            c.V0 = (c.V0 ^ 1);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.V0 + c.S6);
            c.A0 = mem.ReadU32(c.V0);
            c.RA = 2147965448;
            PutDispEnv_game(c, m);
            c.V0 = 1;
            // Zeroes the ready flag (1344), the drawn flag (1348), the tick count (1352) and the
            // last-flip tick (1356). The display gap at GP+652 starts at 1.
            mem.WriteU32((c.GP + 1344), 0);
            mem.WriteU32((c.GP + 1348), 0);
            mem.WriteU32((c.GP + 1352), 0);
            mem.WriteU32((c.GP + 1356), 0);
            mem.WriteU32((c.GP + 652), c.V0);
            c.RA = mem.ReadU32((c.SP + 60));
            c.FP = mem.ReadU32((c.SP + 56));
            c.S7 = mem.ReadU32((c.SP + 52));
            c.S6 = mem.ReadU32((c.SP + 48));
            c.S5 = mem.ReadU32((c.SP + 44));
            c.S4 = mem.ReadU32((c.SP + 40));
            c.S3 = mem.ReadU32((c.SP + 36));
            c.S2 = mem.ReadU32((c.SP + 32));
            c.S1 = mem.ReadU32((c.SP + 28));
            c.S0 = mem.ReadU32((c.SP + 24));
            c.SP = (c.SP + 64);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075A54(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Returns 1 while the begun-frame counter at GP+2952 is nonzero, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075A5C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 2952);
            c.V0 = (0u < c.V0 ? 1u : 0u);
            return;
        }

        /// <summary>
        /// Sets the tick gap that func_80075CEC requires between display flips.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075A68(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            mem.WriteU32((c.GP + 652), c.A0);
            return;
        }

        /// <summary>
        /// Returns that tick gap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075A74(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 652);
            return;
        }

        /// <summary>
        /// Begins a frame on the current buffer. It returns 0 if the buffer's state is nonzero.
        /// Otherwise it sets state 1, zeroes the count halfword, clears the 1025-entry table,
        /// increments GP+2952 and returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075A80(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            c.A1 = mem.ReadU32(c.GP + 2776);
            c.SP = (c.SP - 24);
            c.V0 = 2148139008;
            c.V0 = (c.V0 + 4680);
            mem.WriteU32((c.SP + 16), c.RA);
            c.V1 = (c.A1 << 2);
            c.V1 = (c.V1 + c.V0);
            c.V0 = mem.ReadU32(c.V1);
            if (c.V0 != 0u)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = 0;
                c.V0 = 1;
                mem.WriteU32(c.V1, c.V0);
                c.V0 = (c.A1 << 1);
                // Table offset = ((i<<10) + i)<<2 = i×4100; for example, buffer 1 gives 4100.
                c.A0 = (c.A1 << 10);
                c.A0 = (c.A0 + c.A1);
                c.A0 = (c.A0 << 2);
                c.At = 2148139008;
                c.At = (c.At + c.V0);
                mem.WriteU16(c.At + 6368, (ushort)0);
                c.V0 = 2148204544;
                c.V0 = (c.V0 - 7360);
                c.A0 = (c.A0 + c.V0);
                c.A1 = 1025;
                c.RA = 2147965668;
                ClearOTagR_game(c, m);
                c.V1 = mem.ReadU32(c.GP + 2952);
                c.V0 = 1;
                c.V1 = (c.V1 + 1);
                mem.WriteU32(c.GP + 2952, c.V1);
                c.V1 = mem.ReadU32(c.GP + 2952);
            }

            c.RA = mem.ReadU32((c.SP + 16));
            c.SP = (c.SP + 24);
            return;
        }

        /// <summary>
        /// Ends the frame. Inside a critical section it sets the current buffer's state to 2 and
        /// flips GP+2776. If no buffer awaits display (GP+648 = −1), the ended buffer is drawn at
        /// once via func_80075BAC with A1 = 0; otherwise func_80075CEC draws it after the flip.
        /// GP+2952 is decremented at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075B08(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = (c.SP - 32);
            mem.WriteU32((c.SP + 24), c.RA);
            mem.WriteU32((c.SP + 20), c.S1);
            mem.WriteU32((c.SP + 16), c.S0);
            c.RA = 2147965724;
            SwEnterCriticalSection(c, m);
            c.V0 = mem.ReadU32(c.GP + 2300);
            c.S1 = mem.ReadU32(c.GP + 2776);
            c.V1 = 2148139008;
            c.V1 = (c.V1 + 4680);
            // GP+2300 is raised on entry and lowered before exit, bracketing the section.
            c.V0 = (c.V0 + 1);
            mem.WriteU32(c.GP + 2300, c.V0);
            c.V0 = mem.ReadU32(c.GP + 2300);
            c.V0 = (c.S1 << 2);
            c.V0 = (c.V0 + c.V1);
            c.V1 = 2;
            mem.WriteU32(c.V0, c.V1);
            // The pending buffer is read inside the section, so it matches the state seen at the
            // flip.
            c.S0 = mem.ReadU32(c.GP + 648);
            c.V0 = mem.ReadU32(c.GP + 2300);
            c.V1 = (c.S1 ^ 1);
            mem.WriteU32(c.GP + 2776, c.V1);
            c.V0 = (c.V0 - 1);
            mem.WriteU32(c.GP + 2300, c.V0);
            c.V0 = mem.ReadU32(c.GP + 2300);
            c.RA = 2147965804;
            SwExitCriticalSection(c, m);
            c.V0 = uint.MaxValue;
            if (c.S0 != c.V0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A1 = 0;
                c.RA = 2147965824;
                func_80075BAC(c, m);
            }

            c.V0 = mem.ReadU32(c.GP + 2952);
            c.V0 = (c.V0 - 1);
            mem.WriteU32(c.GP + 2952, c.V0);
            c.V0 = mem.ReadU32(c.GP + 2952);
            c.RA = mem.ReadU32((c.SP + 24));
            c.S1 = mem.ReadU32((c.SP + 20));
            c.S0 = mem.ReadU32((c.SP + 16));
            c.SP = (c.SP + 32);
            return;
        }

        /// <summary>
        /// Draws buffer A0. It installs the buffer's draw env, runs and clears its callback, and
        /// waits with DrawSync_game(0). It then marks the buffer as awaiting display (GP+648 = A0,
        /// state 3, GP+1348 = 1) and starts DrawOTag_game on its table. With A1 = 0 the marking is
        /// wrapped in a critical section; func_80075CEC passes 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075BAC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            c.V0 = mem.ReadU32(c.GP + 3136);
            c.SP = (c.SP - 40);
            mem.WriteU32((c.SP + 28), c.S3);
            c.S3 = c.A0;
            c.V1 = 2148139008;
            c.V1 = (c.V1 + 6208);
            mem.WriteU32((c.SP + 20), c.S1);
            c.S1 = (c.S3 << 2);
            mem.WriteU32((c.SP + 24), c.S2);
            c.S2 = (c.S1 + c.V1);
            mem.WriteU32((c.SP + 36), c.RA);
            mem.WriteU32((c.SP + 32), c.S4);
            mem.WriteU32((c.SP + 16), c.S0);
            c.A0 = mem.ReadU32(c.S2);
            c.S4 = c.A1;
            c.V0 = (c.V0 + 1);
            mem.WriteU32(c.GP + 3136, c.V0);
            c.V0 = mem.ReadU32(c.GP + 3136);
            c.RA = 2147965948;
            PutDrawEnv_game(c, m);
            c.V0 = 2148139008;
            c.V0 = (c.V0 + 6456);
            c.S0 = (c.S1 + c.V0);
            c.V0 = mem.ReadU32(c.S0);
            if (c.V0 != 0u)
            {
                c.A0 = mem.ReadU32(c.S2);
                c.RA = 2147965988;
                // The callback receives the draw env pointer in A0 and is cleared after the call,
                // so it fires once per setting.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                mem.WriteU32(c.S0, 0);
            }

            c.A0 = 0;
            c.RA = 2147966000;
            DrawSync_game(c, m);
            if (c.S4 == 0u)
            {
                c.RA = 2147966016;
                SwEnterCriticalSection(c, m);
            }

            // GP+3092 is raised and lowered around the marking, like the other nesting counters in
            // this file.
            c.V0 = mem.ReadU32(c.GP + 3092);
            c.V0 = (c.V0 + 1);
            mem.WriteU32(c.GP + 3092, c.V0);
            c.V0 = mem.ReadU32(c.GP + 3092);
            c.V1 = 3;
            c.V0 = 2148139008;
            c.V0 = (c.V0 + 4680);
            c.V0 = (c.S1 + c.V0);
            mem.WriteU32(c.GP + 648, c.S3);
            mem.WriteU32(c.V0, c.V1);
            c.V0 = 1;
            mem.WriteU32(c.GP + 1348, c.V0);
            c.V0 = mem.ReadU32(c.GP + 3092);
            c.V0 = (c.V0 - 1);
            mem.WriteU32(c.GP + 3092, c.V0);
            c.V0 = mem.ReadU32(c.GP + 3092);
            if (c.S4 == 0u)
            {
                c.RA = 2147966104;
                SwExitCriticalSection(c, m);
            }

            // Address = 0x800B0000−3264 + i×4100, which is word 1024: the last of the 1025 words
            // cleared at 0x800B0000−7360 for this buffer.
            c.A0 = (c.S3 << 10);
            c.A0 = (c.A0 + c.S3);
            c.A0 = (c.A0 << 2);
            c.V0 = 2148204544;
            c.V0 = (c.V0 - 3264);
            c.A0 = (c.A0 + c.V0);
            c.RA = 2147966132;
            DrawOTag_game(c, m);
            c.V0 = mem.ReadU32(c.GP + 3136);
            c.V0 = (c.V0 - 1);
            mem.WriteU32(c.GP + 3136, c.V0);
            c.V0 = mem.ReadU32(c.GP + 3136);
            c.RA = mem.ReadU32((c.SP + 36));
            c.S4 = mem.ReadU32((c.SP + 32));
            c.S3 = mem.ReadU32((c.SP + 28));
            c.S2 = mem.ReadU32((c.SP + 24));
            c.S1 = mem.ReadU32((c.SP + 20));
            c.S0 = mem.ReadU32((c.SP + 16));
            c.SP = (c.SP + 40);
            return;
        }

        /// <summary>
        /// Display tick hook. It counts ticks at GP+1352. When the ready flag GP+1344 is set and
        /// more than GP+652 ticks have passed since GP+1356, it shows the pending buffer and frees
        /// it. It then draws the other buffer if that one has state 2, and records the tick of the
        /// flip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075CEC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1352);
            c.V0 = (c.V0 + 1);
            mem.WriteU32(c.GP + 1352, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1352);
            c.V0 = mem.ReadU32(c.GP + 1344);
            c.SP = (c.SP - 32);
            mem.WriteU32((c.SP + 24), c.RA);
            mem.WriteU32((c.SP + 20), c.S1);
            if (c.V0 == 0u)
            {
                mem.WriteU32((c.SP + 16), c.S0);
            }
            else
            {
                mem.WriteU32((c.SP + 16), c.S0);
                c.V0 = mem.ReadU32(c.GP + 1352);
                c.A0 = mem.ReadU32(c.GP + 1356);
                c.V1 = mem.ReadU32(c.GP + 652);
                c.V0 = (c.V0 - c.A0);
                // Unsigned test gap < elapsed. With a gap of 1 and the last flip at tick 10, tick
                // 11 (elapsed 1) waits and tick 12 (elapsed 2) flips.
                c.V1 = (c.V1 < c.V0 ? 1u : 0u);
                if (c.V1 != 0u)
                {
                    mem.WriteU32((c.GP + 1344), 0);
                    c.V0 = mem.ReadU32(c.GP + 2184);
                    c.V0 = (c.V0 + 1);
                    mem.WriteU32(c.GP + 2184, c.V0);
                    c.V0 = mem.ReadU32(c.GP + 2184);
                    c.S0 = mem.ReadU32(c.GP + 648);
                    c.S1 = 2148139008;
                    c.S1 = (c.S1 + 4680);
                    c.V1 = (c.S0 << 2);
                    c.V0 = (c.V1 + c.S1);
                    mem.WriteU32(c.V0, 0);
                    c.At = 2148139008;
                    c.At = (c.At + c.V1);
                    c.A0 = mem.ReadU32(c.At + 6216);
                    c.V0 = uint.MaxValue;
                    // GP+648 is set to −1 before the other buffer is drawn, so func_80075BAC can
                    // record that buffer as the new pending one.
                    mem.WriteU32(c.GP + 648, c.V0);
                    c.RA = 2147966336;
                    PutDispEnv_game(c, m);
                    c.A0 = (c.S0 ^ 1);
                    c.V0 = (c.A0 << 2);
                    c.V0 = (c.V0 + c.S1);
                    c.V1 = mem.ReadU32(c.V0);
                    c.V0 = 2;
                    if (c.V1 == c.V0)
                    {
                        // A1 = 1 skips func_80075BAC's own critical section.
                        c.A1 = 1;
                        c.RA = 2147966372;
                        func_80075BAC(c, m);
                    }

                    c.V0 = mem.ReadU32(c.GP + 2184);
                    c.V0 = (c.V0 - 1);
                    mem.WriteU32(c.GP + 2184, c.V0);
                    c.V0 = mem.ReadU32(c.GP + 2184);
                    c.V0 = mem.ReadU32(c.GP + 1352);
                    mem.WriteU32(c.GP + 1356, c.V0);
                }
            }

            c.RA = mem.ReadU32((c.SP + 24));
            c.S1 = mem.ReadU32((c.SP + 20));
            c.S0 = mem.ReadU32((c.SP + 16));
            c.SP = (c.SP + 32);
            return;
        }

        /// <summary>
        /// Second tick hook. It counts at GP+1360 and acts only when not re-entered (the nesting
        /// count GP+3084 equals 1). It clears a set drawn flag GP+1348 and, if a buffer awaits
        /// display, sets the ready flag GP+1344 that func_80075CEC checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075DDC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1360);
            c.V0 = (c.V0 + 1);
            mem.WriteU32(c.GP + 1360, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1360);
            c.V0 = mem.ReadU32(c.GP + 3084);
            c.V0 = (c.V0 + 1);
            mem.WriteU32(c.GP + 3084, c.V0);
            c.V0 = mem.ReadU32(c.GP + 3084);
            c.A0 = mem.ReadU32(c.GP + 3084);
            c.V0 = 1;
            if (c.A0 == c.V0)
            {
                c.V0 = mem.ReadU32(c.GP + 1348);
                if (c.V0 != 0u)
                {
                    mem.WriteU32(c.GP + 1348, 0);
                    c.V1 = mem.ReadU32(c.GP + 648);
                    c.V0 = uint.MaxValue;
                    if (c.V1 != c.V0)
                    {
                        mem.WriteU32(c.GP + 1344, c.A0);
                    }
                }
            }

            c.V0 = mem.ReadU32(c.GP + 3084);
            c.V0 = (c.V0 - 1);
            mem.WriteU32(c.GP + 3084, c.V0);
            c.V0 = mem.ReadU32(c.GP + 3084);
            return;
        }

        /// <summary>
        /// Guards AddPrim_game with the current buffer's count halfword, compared as signed. Below
        /// 1880, the caller's A0 and A1 pass through to AddPrim_game. At 1880 or above nothing is
        /// added, and the count is written back as 1880.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075E58(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 2776);
            c.SP = (c.SP - 24);
            c.V1 = 2148139008;
            c.V1 = (c.V1 + 6368);
            mem.WriteU32((c.SP + 16), c.RA);
            c.V0 = (c.V0 << 1);
            c.V1 = (c.V0 + c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.V1);
            c.V0 = (uint)((int)c.V0 < 1880 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 1880;
                c.RA = 2147966616;
                AddPrim_game(c, m);
            }
            else
            {
                c.V0 = 1880;
                mem.WriteU16(c.V1, (ushort)c.V0);
            }

            c.RA = mem.ReadU32((c.SP + 16));
            c.SP = (c.SP + 24);
            return;
        }

        /// <summary>
        /// Returns 1 in V0 if A0 is an accepted address aligned to A1, and 0 otherwise. It rejects
        /// values whose low 28 bits are all zero, the value 0xA5A5A5A5, and any A0 with bits set
        /// under A1−1. It accepts 0x00000001–0x007FFFFF, 0x80000001–0x807FFFFF,
        /// 0xA0000001–0xA07FFFFF and 0x1F800000–0x1F8003FF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075EA8(CpuContext c, IMemory m)
        {
            c.V0 = 268369920u;
            c.V0 = (c.V0 | 65535u);
            c.V0 = (c.A0 & c.V0);
            if (c.V0 == 0u)
            {
                c.V1 = 0u;
            }
            else
            {
                c.V1 = 0u;
                c.V0 = 2779054080u;
                c.V0 = (c.V0 | 42405u);
                if (c.A0 != c.V0)
                {
                    // For example, A0 = 0x80010004 with A1 = 8 gives 0x80010004 & 7 = 4, so the
                    // result is 0. With A1 = 4 the test passes and the range checks return 1.
                    c.V0 = (c.A1 - 1u);
                    c.V0 = (c.A0 & c.V0);
                    if (c.V0 == 0u)
                    {
                        bool valid = true;
                        c.V0 = 8323072u;
                        c.V0 = (c.V0 | 65535u);
                        // Anything up to 0x7FFFFF is accepted at once. Above that, the sign bit
                        // separates the 0x80000000 and 0xA0000000 ranges from the rest.
                        c.V0 = (c.V0 < c.A0 ? 1u : 0u);
                        if (c.V0 != 0u)
                        {
                            bool lowCached = false;
                            if ((int)c.A0 >= 0)
                            {
                                c.V0 = 2684289024u;
                            }
                            else
                            {
                                c.V0 = 2684289024u;
                                c.V0 = 2155806720u;
                                c.V0 = (c.V0 | 65535u);
                                c.V0 = (c.V0 < c.A0 ? 1u : 0u);
                                lowCached = (c.V0 == 0u);
                                if (!lowCached)
                                {
                                    c.V0 = 2684289024u;
                                }
                            }

                            if (!lowCached)
                            {
                                bool uncached = false;
                                c.V0 = (c.V0 | 65535u);
                                c.V0 = (c.V0 < c.A0 ? 1u : 0u);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 2692677632u;
                                }
                                else
                                {
                                    c.V0 = 2692677632u;
                                    c.V0 = (c.V0 | 65535u);
                                    c.V0 = (c.V0 < c.A0 ? 1u : 0u);
                                    uncached = (c.V0 == 0u);
                                }

                                // Any address not yet accepted is valid only inside
                                // 0x1F800000–0x1F8003FF, a 1 KB window.
                                if (!uncached)
                                {
                                    c.V0 = 528416768u;
                                    c.V0 = (c.V0 | 65535u);
                                    c.V0 = (c.V0 < c.A0 ? 1u : 0u);
                                    if (c.V0 == 0u)
                                    {
                                        valid = false;
                                    }
                                    else
                                    {
                                        c.V0 = 528482304u;
                                        c.V0 = (c.V0 | 1023u);
                                        c.V0 = (c.V0 < c.A0 ? 1u : 0u);
                                        valid = (c.V0 == 0u);
                                    }
                                }
                            }
                        }

                        if (valid)
                        {
                            c.V1 = 1u;
                        }
                    }
                }
            }

            c.V0 = c.V1;
        }

        /// <summary>
        /// Zeroes a fixed set of gp-relative globals of byte, halfword and word size, including
        /// every global that func_80076010 fills afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80075F64(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            mem.WriteU32((c.GP + 2176), 0);
            mem.WriteU32((c.GP + 1996), 0);
            mem.WriteU32((c.GP + 2732), 0);
            mem.WriteU32((c.GP + 2488), 0);
            mem.WriteU32((c.GP + 2500), 0);
            mem.WriteU32((c.GP + 2136), 0);
            mem.WriteU32((c.GP + 2068), 0);
            mem.WriteU8((c.GP + 2564), (byte)0);
            mem.WriteU8((c.GP + 2060), (byte)0);
            mem.WriteU8((c.GP + 2088), (byte)0);
            mem.WriteU32((c.GP + 2256), 0);
            mem.WriteU32((c.GP + 2040), 0);
            mem.WriteU8((c.GP + 3188), (byte)0);
            mem.WriteU16((c.GP + 2192), (ushort)0);
            mem.WriteU16((c.GP + 2180), (ushort)0);
            mem.WriteU16((c.GP + 2188), (ushort)0);
            mem.WriteU8((c.GP + 656), (byte)0);
            mem.WriteU32((c.GP + 660), 0);
            mem.WriteU32((c.GP + 664), 0);
            mem.WriteU32((c.GP + 668), 0);
            mem.WriteU32((c.GP + 672), 0);
            mem.WriteU32((c.GP + 2560), 0);
            mem.WriteU32((c.GP + 2012), 0);
            mem.WriteU8((c.GP + 2844), (byte)0);
            mem.WriteU8((c.GP + 1932), (byte)0);
            mem.WriteU8((c.GP + 2424), (byte)0);
            mem.WriteU8((c.GP + 3064), (byte)0);
            mem.WriteU8((c.GP + 2592), (byte)0);
            mem.WriteU8((c.GP + 2824), (byte)0);
            mem.WriteU32((c.GP + 2708), 0);
            mem.WriteU8((c.GP + 2312), (byte)0);
            mem.WriteU8((c.GP + 3184), (byte)0);
            mem.WriteU8((c.GP + 2556), (byte)0);
            mem.WriteU8((c.GP + 3012), (byte)0);
            mem.WriteU8((c.GP + 3124), (byte)0);
            mem.WriteU8((c.GP + 1980), (byte)0);
            mem.WriteU8((c.GP + 2008), (byte)0);
            mem.WriteU8((c.GP + 2028), (byte)0);
            mem.WriteU8((c.GP + 2236), (byte)0);
            mem.WriteU32((c.GP + 2296), 0);
            mem.WriteU32((c.GP + 2428), 0);
            return;
        }

        /// <summary>
        /// Loads entry A0 (low 8 bits) of a table of 76-byte entries at 0x800A0000−30160. It resets
        /// the globals, sets GP+2424 to 7, and calls func_8008F050 with a fixed address and the
        /// entry address. It then copies a byte and eight words of the entry into globals, applies
        /// extra settings for entry 13, sets GP+2844 to 30 and calls func_800481A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80076010(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = (c.SP - 32);
            mem.WriteU32((c.SP + 20), c.S1);
            c.S1 = c.A0;
            mem.WriteU32((c.SP + 24), c.RA);
            mem.WriteU32((c.SP + 16), c.S0);
            c.RA = 2147967016;
            // The reset must come first because func_80075F64 clears GP+2424 and every other
            // global written below.
            func_80075F64(c, m);
            c.V0 = 7;
            c.S1 = (c.S1 & 255);
            // Stride = ((i×5)×4 − i)×4 = i×76; for example, i = 2 gives 152.
            c.S0 = (c.S1 << 2);
            c.S0 = (c.S0 + c.S1);
            c.S0 = (c.S0 << 2);
            c.S0 = (c.S0 - c.S1);
            c.S0 = (c.S0 << 2);
            c.A1 = 2148139008;
            c.A1 = (c.A1 - 30160);
            c.A0 = 2148204544;
            c.A0 = (c.A0 - 7392);
            mem.WriteU8((c.GP + 2424), (byte)c.V0);
            c.A1 = (c.S0 + c.A1);
            c.RA = 2147967072;
            func_8008F050(c, m);
            c.At = 2148139008;
            c.At = (c.At + c.S0);
            // Relative to the entry base (−30160), these reads are the byte at +36 and the words
            // at +40, +44, +48, +52, +56, +64, +68 and +72. Offset +60 is not copied.
            c.V0 = mem.ReadU8(c.At - 30124);
            c.At = 2148139008;
            c.At = (c.At + c.S0);
            c.V1 = mem.ReadU32((c.At - 30120));
            c.At = 2148139008;
            c.At = (c.At + c.S0);
            c.A0 = mem.ReadU32((c.At - 30116));
            c.At = 2148139008;
            c.At = (c.At + c.S0);
            c.A1 = mem.ReadU32((c.At - 30112));
            c.At = 2148139008;
            c.At = (c.At + c.S0);
            c.A2 = mem.ReadU32((c.At - 30108));
            c.At = 2148139008;
            c.At = (c.At + c.S0);
            c.A3 = mem.ReadU32((c.At - 30104));
            c.At = 2148139008;
            c.At = (c.At + c.S0);
            c.T0 = mem.ReadU32((c.At - 30096));
            c.At = 2148139008;
            c.At = (c.At + c.S0);
            c.T1 = mem.ReadU32((c.At - 30092));
            c.At = 2148139008;
            c.At = (c.At + c.S0);
            c.T2 = mem.ReadU32((c.At - 30088));
            c.At = 2148139008;
            mem.WriteU8((c.At + 3584), (byte)c.V0);
            c.V0 = 13;
            c.At = 2148139008;
            mem.WriteU32((c.At + 6144), c.V1);
            mem.WriteU32((c.GP + 2176), c.A0);
            mem.WriteU32((c.GP + 1996), c.A1);
            mem.WriteU32((c.GP + 2732), c.A2);
            mem.WriteU32((c.GP + 2488), c.A3);
            mem.WriteU32((c.GP + 2068), c.T0);
            mem.WriteU32((c.GP + 2136), c.T1);
            mem.WriteU32((c.GP + 2560), c.T2);
            // Only entry 13 sets GP+2060 to 6 and GP+2088 to 3; for every other entry they keep
            // the 0 from the reset. GP+2844 is set to 30 in both cases.
            if (c.S1 != c.V0)
            {
                c.V0 = 30;
            }
            else
            {
                c.V0 = 30;
                c.V0 = 6;
                mem.WriteU8((c.GP + 2060), (byte)c.V0);
                c.V0 = 3;
                mem.WriteU8((c.GP + 2088), (byte)c.V0);
                c.V0 = 30;
            }

            mem.WriteU8((c.GP + 2844), (byte)c.V0);
            c.RA = 2147967268;
            func_800481A0(c, m);
            c.RA = mem.ReadU32((c.SP + 24));
            c.S1 = mem.ReadU32((c.SP + 20));
            c.S0 = mem.ReadU32((c.SP + 16));
            c.SP = (c.SP + 32);
            return;
        }
    }
}
