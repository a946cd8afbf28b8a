/*
 * Runs a two-slot read sequencer over 48-byte records at 2148204544-22836, keeping all of its
 * state in words just below 2148204544: the current slot index (-22756), a mode word (-22768), a
 * flag (-22752) and command halfword (-22708) whose values 0 and 0xFFFF together mean idle, a tick
 * counter (-22728) with its snapshot (-22724), and a retry count (-22704). Commands go out through
 * func_800814FC, which calls CdControlF and records what was sent; func_80081548 first turns a
 * record value into a position with CdIntToPos. On each call with mode 2 or more, func_80081A8C
 * advances the tick counter, runs the recovery in func_800816CC once 540 ticks pass without idle,
 * then lets func_800818F8 issue the next position command when idle. func_80081B54 reacts to event
 * byte 1 by advancing the current record and possibly switching slots, and to 5 by running
 * recovery. func_800813E4 releases a record inside a critical section and resets the shared state
 * when needed.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Returns 1 in V0 when the word 28 bytes before record A0 is below 2, or when the record's
        /// first word differs from 1; it returns 0 only when that word is 2 or more and the first
        /// word is exactly 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80081390(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                // (A0*2+A0)<<4 is A0*48, the record stride; for example, index 2 gives byte offset
                // 96.
                c.V0 = (uint)c.A0 << 1;
                c.V0 = (c.V0 + c.A0);
                c.A0 = (uint)c.V0 << 4;
                c.At = 2148204544u;
                c.At = c.At + c.A0;
                c.V0 = psMem.ReadU32(c.At - 22864u);
                c.V1 = 2148204544u;
                c.V1 = c.V1 - 22864u;
                // The compare is unsigned, so only 0 and 1 take the early return of 1.
                c.V0 = (c.V0 < 2) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    // The 8-byte stack move is undone at L0 and no stack memory is touched.
                    c.SP = c.SP - 8;
                }
                else
                {
                    c.SP = c.SP - 8;
                    c.V0 = 1;
                    goto L0;
                }
                // V1 is 2148204544-22836 minus 28, so adding 28 reaches the first word of record
                // A0, the same word the other methods use as the record state.
                c.V0 = c.V1 + c.A0;
                c.V0 = psMem.ReadU32((uint)(c.V0 + 28));
                c.V0 = (c.V0 ^ 1);
                c.V0 = (0 < c.V0) ? 1u : 0u;
            }
            L0:
            c.SP = c.SP + 8;
            return;
        }

        /// <summary>
        /// Releases record A0 if its first word is nonzero, and changes nothing otherwise. Inside a
        /// critical section it zeroes that word, decrements the count at -22760, and sets the mode:
        /// 1 when the count reaches zero, 4 when A0 is the current slot, unchanged otherwise. In
        /// the first two cases it also clears the installed callbacks and marks the command state
        /// idle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800813E4(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                // S0 and S1 hold the record address and index across the calls below, so they are
                // saved here and restored before return.
                c.SP = c.SP - 32;
                psMem.WriteU32((uint)(c.SP + 20), c.S1);
                c.S1 = c.A0;
                c.V0 = (uint)c.S1 << 1;
                c.V0 = (c.V0 + c.S1);
                c.V0 = (uint)c.V0 << 4;
                c.V1 = 2148204544u;
                c.V1 = c.V1 - 22836u;
                psMem.WriteU32((uint)(c.SP + 16), c.S0);
                c.S0 = c.V0 + c.V1;
                psMem.WriteU32((uint)(c.SP + 24), c.RA);
                c.V0 = psMem.ReadU32(c.S0);
                if (c.V0 != 0)
                {
                    c.RA = 2148013096u;
                    // Every write up to SwExitCriticalSection happens between these two calls.
                    SwEnterCriticalSection(c, m);
                    psMem.WriteU32((uint)c.S0, 0u);
                    c.V1 = 2148204544u;
                    c.V1 = psMem.ReadU32(c.V1 - 22756u);
                    c.V0 = 2148204544u;
                    c.V0 = psMem.ReadU32(c.V0 - 22760u);
                    // Only the decremented value matters; the repeated reads below just leave the
                    // same word in V0.
                    c.V0 = c.V0 - 1;
                    c.At = 2148204544u;
                    psMem.WriteU32(c.At - 22760u, (uint)c.V0);
                    c.V0 = 2148204544u;
                    c.V0 = psMem.ReadU32(c.V0 - 22760u);
                    c.V0 = 2148204544u;
                    c.V0 = psMem.ReadU32(c.V0 - 22760u);
                    c.A1 = 2148204544u;
                    c.A1 = c.A1 - 22768u;
                    c.V1 = c.S1 ^ c.V1;
                    // An unsigned test below 1 means the count has just reached zero. For example,
                    // going from 1 to 0 sets mode 1 even if a different slot is being released.
                    c.A0 = (c.V0 < 1) ? 1u : 0u;
                    // V1 becomes 1 when the released index equals the current slot index, because
                    // the XOR is zero only for equal values.
                    if (c.A0 == 0)
                    {
                        c.V1 = (c.V1 < 1u) ? 1u : 0u;
                    }
                    else
                    {
                        c.V1 = (c.V1 < 1u) ? 1u : 0u;
                        c.V0 = 1;
                        goto L0;
                    }
                    // The count is not zero and this is not the current slot, so the store of the
                    // mode is skipped.
                    if (c.V1 == 0)
                    {
                        c.V0 = 4;
                        goto L1;
                    }
                    c.V0 = 4;
                    L0:
                    psMem.WriteU32(c.A1, (uint)c.V0);
                    L1:
                    if (c.A0 != 0 || c.V1 != 0)
                    {
                        c.A0 = 0u;
                        c.At = 2148204544u;
                        psMem.WriteU32(c.At - 22748u, 0u);
                        c.RA = 2148013228u;
                        CdReadCallback_game(c, m);
                        c.A0 = 0u;
                        c.RA = 2148013236u;
                        CdReadyCallback_game(c, m);
                        c.A0 = 0u;
                        c.RA = 2148013244u;
                        CdDataCallback_game(c, m);
                        c.V0 = uint.MaxValue;
                        c.At = 2148204544u;
                        psMem.WriteU32(c.At - 22764u, (uint)c.V0);
                        c.V0 = uint.MaxValue;
                        c.At = 2148204544u;
                        // 0xFFFF in this halfword is the value that the idle tests in
                        // func_800818F8 and func_80081A8C check for.
                        psMem.WriteU16(c.At - 22708u, (ushort)c.V0);
                        c.At = 2148204544u;
                        psMem.WriteU32(c.At - 22720u, 0u);
                    }
                    c.RA = 2148013284u;
                    // Reached on every path that entered the critical section, including the one
                    // where no mode is written.
                    SwExitCriticalSection(c, m);
                }
                c.RA = psMem.ReadU32((uint)(c.SP + 24));
                c.S1 = psMem.ReadU32((uint)(c.SP + 20));
                c.S0 = psMem.ReadU32((uint)(c.SP + 16));
                c.SP = c.SP + 32;
            }
            return;
        }

        /// <summary>
        /// Sends command A0 with parameter pointer A1 through CdControlF. It first sets the flag at
        /// -22752 to 1, keeps A2 at -22748 and keeps the command in the halfword at -22708. The
        /// tick counter is copied to -22724 so that the 540-tick check in func_80081A8C counts from
        /// this send.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800814FC(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.V0 = 1u;
                c.At = 2148204544u;
                // The halfword is stored before A0 is masked, so it holds 16 bits of the argument,
                // while CdControlF receives only the low 8.
                psMem.WriteU16(c.At - 22708u, (ushort)c.A0);
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22752u, (uint)c.V0);
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22748u, (uint)c.A2);
                c.V0 = 2148204544u;
                c.V0 = psMem.ReadU32(c.V0 - 22728u);
                // The stack frame exists only to keep RA across the call.
                c.SP = c.SP - 24;
                psMem.WriteU32((uint)(c.SP + 16), c.RA);
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22724u, (uint)c.V0);
                c.A0 = (uint)(c.A0 & 255u);
                c.RA = 2148013368u;
                CdControlF_game(c, m);
                c.RA = psMem.ReadU32((uint)(c.SP + 16));
                c.SP = c.SP + 24;
            }
            return;
        }

        /// <summary>
        /// Converts the value in A0 into the buffer at 2148204544-22700 with CdIntToPos, remembers
        /// the value at -22764, then sends command 2 with that buffer through func_800814FC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80081548(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.SP = c.SP - 32;
                psMem.WriteU32((uint)(c.SP + 16), c.S0);
                // S0 carries the argument past the CdIntToPos call, because A0 is reloaded with
                // the command number afterwards.
                c.S0 = c.A0;
                psMem.WriteU32((uint)(c.SP + 20), c.S1);
                c.S1 = 2148204544u;
                c.S1 = c.S1 - 22700u;
                psMem.WriteU32((uint)(c.SP + 24), c.RA);
                c.A1 = c.S1;
                c.RA = 2148013420u;
                CdIntToPos_game(c, m);
                c.A0 = 2u;
                c.A1 = c.S1;
                c.A2 = 2148007936u;
                c.A2 = (uint)(c.A2 + 7580);
                c.At = 2148204544u;
                // The stored value is the one just converted, so -22764 matches the position in
                // the buffer when the command is sent.
                psMem.WriteU32(c.At - 22764u, (uint)c.S0);
                c.RA = 2148013452u;
                func_800814FC(c, m);
                c.RA = psMem.ReadU32((uint)(c.SP + 24));
                c.S1 = psMem.ReadU32((uint)(c.SP + 20));
                c.S0 = psMem.ReadU32((uint)(c.SP + 16));
                c.SP = c.SP + 32;
            }
            return;
        }

        /// <summary>
        /// Sends command 21 with the shared buffer at -22700 without converting anything, so it
        /// uses whatever func_80081548 last wrote there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800815A4(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.SP = c.SP - 24;
                psMem.WriteU32((uint)(c.SP + 16), c.RA);
                c.A1 = 2148204544u;
                c.A1 = c.A1 - 22700u;
                c.A2 = 2148007936u;
                c.A2 = (uint)(c.A2 + 7472);
                c.A0 = 21u;
                c.RA = 2148013508u;
                func_800814FC(c, m);
                c.RA = psMem.ReadU32((uint)(c.SP + 16));
                c.SP = c.SP + 24;
            }
            return;
        }

        /// <summary>
        /// Installs the ready callback at 2148007936+6996, then sends command 27 with the shared
        /// buffer, so the callback is already set when CdControlF runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800815D4(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.SP = c.SP - 24;
                psMem.WriteU32((uint)(c.SP + 16), c.RA);
                c.A0 = 2148007936u;
                c.A0 = (uint)(c.A0 + 6996);
                c.RA = 2148013548u;
                CdReadyCallback_game(c, m);
                c.A1 = 2148204544u;
                c.A1 = c.A1 - 22700u;
                c.A2 = 2148007936u;
                c.A2 = (uint)(c.A2 + 7412);
                c.A0 = 27u;
                c.RA = 2148013572u;
                func_800814FC(c, m);
                c.RA = psMem.ReadU32((uint)(c.SP + 16));
                c.SP = c.SP + 24;
            }
            return;
        }

        /// <summary>
        /// Sends command 9 with a zero parameter pointer in A1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80081614(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.SP = c.SP - 24;
                psMem.WriteU32((uint)(c.SP + 16), c.RA);
                c.A0 = 9u;
                c.A2 = 2148007936u;
                c.A2 = (uint)(c.A2 + 7648);
                c.A1 = 0u;
                c.RA = 2148013616u;
                func_800814FC(c, m);
                c.RA = psMem.ReadU32((uint)(c.SP + 16));
                c.SP = c.SP + 24;
            }
            return;
        }

        /// <summary>
        /// Switches to the other slot (index XOR 1) only if that slot's record has first word 1. On
        /// success it stores the new index and returns 1 in V0; otherwise it returns 0 and leaves
        /// the index alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80081640(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.V0 = 2148204544u;
                c.V0 = psMem.ReadU32(c.V0 - 22756u);
                // For example, current slot 0 gives V1 = 1 and a record offset of 48; current slot
                // 1 gives 0 and offset 0.
                c.V1 = (c.V0 ^ 1);
                c.V0 = (uint)c.V1 << 1;
                c.V0 = (c.V0 + c.V1);
                c.V0 = (uint)c.V0 << 4;
                c.At = 2148204544u;
                c.At = c.At + c.V0;
                c.V0 = psMem.ReadU32(c.At - 22836u);
                // state XOR 1 is nonzero for any first word other than 1, which takes the failure
                // return.
                c.V0 = (c.V0 ^ 1);
                if (c.V0 != 0)
                {
                    c.V0 = 0u;
                    return;
                }
                c.V0 = 0u;
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22756u, (uint)c.V1);
                c.V0 = 1u;
            }
            return;
        }

        /// <summary>
        /// Adds one to word +12 of record A0 and, when the new value is greater than word +16
        /// (signed compare), sets the record's first word to 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8008168C(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.V0 = (uint)c.A0 << 1;
                c.V0 = (c.V0 + c.A0);
                c.V0 = (uint)c.V0 << 4;
                c.V1 = 2148204544u;
                c.V1 = c.V1 - 22836u;
                c.A0 = c.V0 + c.V1;
                c.V0 = psMem.ReadU32((uint)(c.A0 + 12));
                c.V1 = psMem.ReadU32((uint)(c.A0 + 16));
                c.V0 = c.V0 + 1u;
                // For example, +12 = 9 and +16 = 9 give 10 and state 2; with +16 = 10 the test 10
                // < 10 fails and only the counter changes.
                c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                if (c.V1 == 0)
                {
                    // The incremented counter is written on both paths; only the state write
                    // depends on the limit.
                    psMem.WriteU32((uint)(c.A0 + 12), (uint)c.V0);
                    return;
                }
                psMem.WriteU32((uint)(c.A0 + 12), (uint)c.V0);
                c.V0 = 2u;
                psMem.WriteU32(c.A0, (uint)c.V0);
            }
            return;
        }

        /// <summary>
        /// Recovery path. It clears -22748 and the flag at -22752, passes 0 to the ready and data
        /// callback setters, restarts the tick window and marks -22764 and the command halfword as
        /// all ones. It then adds one to the retry count at -22704 and finally sets the mode from
        /// the current record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800816CC(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.SP = c.SP - 24;
                psMem.WriteU32((uint)(c.SP + 16), c.RA);
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22748u, 0u);
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22752u, 0u);
                c.A0 = 0u;
                c.RA = 2148013804u;
                CdReadyCallback_game(c, m);
                c.A0 = 0u;
                c.RA = 2148013812u;
                CdDataCallback_game(c, m);
                c.V0 = 2148204544u;
                c.V0 = psMem.ReadU32(c.V0 - 22728u);
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22724u, (uint)c.V0);
                c.V0 = uint.MaxValue;
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22764u, (uint)c.V0);
                c.V0 = uint.MaxValue;
                c.At = 2148204544u;
                psMem.WriteU16(c.At - 22708u, (ushort)c.V0);
                c.V0 = 2148204544u;
                c.V0 = psMem.ReadU32(c.V0 - 22704u);
                c.V0 = c.V0 + 1u;
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22704u, (uint)c.V0);
                c.V0 = 2148204544u;
                c.V0 = psMem.ReadU32(c.V0 - 22704u);
                c.V0 = 2148204544u;
                c.V0 = psMem.ReadU32(c.V0 - 22704u);
                // Signed test: counts 1 to 5 only return through the mode update, and the sixth
                // call resets the count to 0 and moves on.
                c.V0 = ((int)c.V0 < 6) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.At = 2148204544u;
                    psMem.WriteU32(c.At - 22704u, 0u);
                    c.A0 = 2148204544u;
                    c.A0 = psMem.ReadU32(c.A0 - 22756u);
                    c.V0 = (uint)c.A0 << 1;
                    c.V0 = (c.V0 + c.A0);
                    c.V0 = (uint)c.V0 << 4;
                    c.At = 2148204544u;
                    c.At = c.At + c.V0;
                    c.V1 = psMem.ReadU32(c.At - 22836u);
                    c.V0 = 2u;
                    // A record already in state 2 is not advanced again; any other state goes
                    // through func_8008168C with A0 holding the current index.
                    if (c.V1 != c.V0)
                    {
                        c.RA = 2148013972u;
                        func_8008168C(c, m);
                    }
                    c.RA = 2148013980u;
                    // The slot switch is tried even when the record was not advanced, and its
                    // result is not checked.
                    func_80081640(c, m);
                }
                // The index is reread because func_80081640 may have changed it. The mode becomes
                // 4 when the current record is in state 2 and 2 otherwise; mode 2 makes
                // func_800818F8 send a fresh position command once idle.
                c.A0 = 2148204544u;
                c.A0 = psMem.ReadU32(c.A0 - 22756u);
                c.V0 = (uint)c.A0 << 1;
                c.V0 = (c.V0 + c.A0);
                c.V0 = (uint)c.V0 << 4;
                c.At = 2148204544u;
                c.At = c.At + c.V0;
                c.V0 = psMem.ReadU32(c.At - 22836u);
                c.V1 = 2u;
                c.A0 = 2148204544u;
                c.A0 = c.A0 - 22768u;
                if (c.V0 == c.V1)
                {
                    c.V0 = 4;
                }
                else
                {
                    c.V0 = 4;
                    psMem.WriteU32(c.A0, (uint)c.V1);
                    goto L0;
                }
                psMem.WriteU32(c.A0, (uint)c.V0);
                L0:
                c.RA = psMem.ReadU32((uint)(c.SP + 16));
                c.SP = c.SP + 24;
            }
            return;
        }

        /// <summary>
        /// Calls func_80081040 with A0 and two stack slots at SP+16 and SP+20, then installs the
        /// data callback at 2148007936+7720. The word left at SP+16 is then passed to CdGetSector
        /// with 512 as its second argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800817F4(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.SP = c.SP - 32;
                psMem.WriteU32((uint)(c.SP + 24), c.S0);
                c.S0 = c.A0;
                c.A1 = c.SP + 16;
                psMem.WriteU32((uint)(c.SP + 28), c.RA);
                c.A2 = c.SP + 20;
                c.RA = 2148014096u;
                func_80081040(c, m);
                c.A0 = 2148007936u;
                c.A0 = (uint)(c.A0 + 7720);
                c.RA = 2148014112u;
                CdDataCallback_game(c, m);
                c.A0 = psMem.ReadU32((uint)(c.SP + 16));
                c.A1 = 512u;
                c.V0 = 1u;
                c.At = 2148204544u;
                // Before CdGetSector runs, A0 is kept at -22716, -22720 is set to 1 and the stack
                // word is kept at -22712.
                psMem.WriteU32(c.At - 22716u, (uint)c.S0);
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22720u, (uint)c.V0);
                c.At = 2148204544u;
                psMem.WriteU32(c.At - 22712u, (uint)c.A0);
                c.RA = 2148014156u;
                CdGetSector_game(c, m);
                c.RA = psMem.ReadU32((uint)(c.SP + 28));
                c.S0 = psMem.ReadU32((uint)(c.SP + 24));
                c.SP = c.SP + 32;
            }
            return;
        }

        /// <summary>
        /// Writes zero to byte 1 of each 16-byte entry starting at A0, for A1/16 entries. For
        /// example, A1 = 40 clears A0+1 and A0+17, and any A1 below 16, including negatives, writes
        /// nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80081860(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                // Adding 15 before the arithmetic shift makes negative counts round toward zero:
                // -20 becomes -5 >> 4 = -1 instead of -2.
                if ((int)c.A1 < 0)
                {
                    c.A1 = c.A1 + 15;
                }
                c.A1 = (uint)((int)c.A1 >> 4);
                // Fewer than 16 entries skip the unrolled loop and go straight to the
                // one-at-a-time tail.
                c.V0 = ((int)c.A1 < 16) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.A1;
                    goto L1;
                }
                c.V0 = c.A1;
                // V1 starts 241 past A0, so V1-240 is A0+1 and V1 itself is byte 1 of the
                // sixteenth entry; each pass clears 16 entries spanning 256 bytes.
                c.V1 = c.A0 + 241;
                while (true)
                {
                    // The runtime's interrupt poll is called on every pass of both loops, so long
                    // clears still give it a turn.
                    Interrupts.Poll(c, m);
                    psMem.WriteU8((uint)(c.V1 - 240u), 0);
                    psMem.WriteU8((uint)(c.V1 - 224u), 0);
                    psMem.WriteU8((uint)(c.V1 - 208u), 0);
                    psMem.WriteU8((uint)(c.V1 - 192u), 0);
                    psMem.WriteU8((uint)(c.V1 - 176u), 0);
                    psMem.WriteU8((uint)(c.V1 - 160u), 0);
                    psMem.WriteU8((uint)(c.V1 - 144u), 0);
                    psMem.WriteU8((uint)(c.V1 - 128u), 0);
                    psMem.WriteU8((uint)(c.V1 - 112u), 0);
                    psMem.WriteU8((uint)(c.V1 - 96u), 0);
                    psMem.WriteU8((uint)(c.V1 - 80u), 0);
                    psMem.WriteU8((uint)(c.V1 - 64u), 0);
                    psMem.WriteU8((uint)(c.V1 - 48u), 0);
                    psMem.WriteU8((uint)(c.V1 - 32u), 0);
                    psMem.WriteU8((uint)(c.V1 - 16u), 0);
                    psMem.WriteU8((uint)c.V1, 0);
                    c.V1 = c.V1 + 256;
                    c.A1 = c.A1 - 16;
                    c.V0 = ((int)c.A1 < 16) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    // A0 advances by 256 per block on both the continue path and the break path,
                    // keeping it in step with V1 for the tail loop.
                    c.A0 = c.A0 + 256;
                }
                c.A0 = c.A0 + 256;
                c.V0 = c.A1;
                goto L1;
                L0:
                Interrupts.Poll(c, m);
                psMem.WriteU8((uint)(c.A0 + 1), 0);
                c.A0 = c.A0 + 16;
                c.V0 = c.A1;
                // The tail handles the remaining 0 to 15 entries. For example, A1 = 300 gives 18
                // entries: one unrolled block of 16, then 2 here.
                L1:
                if ((int)c.V0 > 0)
                {
                    c.A1 = c.A1 - 1;
                    goto L0;
                }
                c.A1 = c.A1 - 1;
            }
            return;
        }

        /// <summary>
        /// Mode handler. Modes 0 and 1 do nothing and mode 3 waits. Mode 2 waits for idle, then
        /// sets mode 3 and sends a position command for the current record's word +12. Mode 4 waits
        /// for idle, then either continues the current record or switches slots before doing the
        /// same; if no switch is possible, it stays in mode 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800818F8(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.SP = c.SP - 40;
                psMem.WriteU32((uint)(c.SP + 24), c.S2);
                c.S2 = 2148204544u;
                c.S2 = c.S2 - 22768u;
                psMem.WriteU32((uint)(c.SP + 32), c.RA);
                psMem.WriteU32((uint)(c.SP + 28), c.S3);
                psMem.WriteU32((uint)(c.SP + 20), c.S1);
                psMem.WriteU32((uint)(c.SP + 16), c.S0);
                c.V1 = psMem.ReadU32(c.S2);
                // The unsigned compare means only modes 0 and 1 skip the whole body.
                c.V0 = (c.V1 < 2u) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.A0 = 2148204544u;
                    c.A0 = psMem.ReadU32(c.A0 - 22756u);
                    c.S3 = 2148204544u;
                    c.S3 = c.S3 - 22836u;
                    c.V0 = (uint)c.A0 << 1;
                    c.V0 = (c.V0 + c.A0);
                    c.V0 = (uint)c.V0 << 4;
                    // S0 is the current record address (base plus index*48), used for both the
                    // state check and the +12 value.
                    c.S0 = c.V0 + c.S3;
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (c.V1 < 3u) ? 1u : 0u;
                    }
                    else
                    {
                        c.V0 = (c.V1 < 3u) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.S1 = 3u;
                            goto L2;
                        }
                        c.S1 = 3u;
                        if (c.V1 == c.S1)
                        {
                            c.V0 = 4;
                            goto L2;
                        }
                        c.V0 = 4;
                        if (c.V1 != c.V0)
                        {
                            goto L2;
                        }
                        goto L0;
                    }
                    c.V0 = 2148204544u;
                    c.V0 = psMem.ReadU32(c.V0 - 22752u);
                    if (c.V0 != 0)
                    {
                        c.V1 = 0u;
                    }
                    else
                    {
                        c.V1 = 0u;
                        c.V0 = 2148204544u;
                        // Idle requires the flag at -22752 to be zero and the halfword,
                        // sign-extended, to be -1. ~x below 1 unsigned means ~x is 0, which
                        // happens only for a stored 0xFFFF.
                        c.V0 = psMem.ReadU16(c.V0 - 22708u);
                        c.V0 = (uint)c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)(~((int)0u | (int)c.V0));
                        c.V1 = (c.V0 < 1u) ? 1u : 0u;
                    }
                    c.V1 = (0u < c.V1) ? 1u : 0u;
                    if (c.V1 == 0)
                    {
                        // If not idle, the mode stays 2 and the test repeats on a later call.
                        c.V0 = 3;
                        goto L2;
                    }
                    c.V0 = 3;
                    psMem.WriteU32(c.S2, (uint)c.V0);
                    goto L1;
                    L0:
                    c.V0 = 2148204544u;
                    c.V0 = psMem.ReadU32(c.V0 - 22752u);
                    if (c.V0 != 0)
                    {
                        c.V1 = 0u;
                    }
                    else
                    {
                        c.V1 = 0u;
                        c.V0 = 2148204544u;
                        c.V0 = psMem.ReadU16(c.V0 - 22708u);
                        c.V0 = (uint)c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)(~((int)0u | (int)c.V0));
                        c.V1 = (c.V0 < 1u) ? 1u : 0u;
                    }
                    c.V1 = (0u < c.V1) ? 1u : 0u;
                    if (c.V1 == 0)
                    {
                        goto L2;
                    }
                    c.RA = 2148014596u;
                    // A0 still holds the current index read above, so func_80080FC0 gets that
                    // slot.
                    func_80080FC0(c, m);
                    if (c.V0 == 0)
                    {
                        c.V1 = 0u;
                    }
                    else
                    {
                        c.V1 = 0u;
                        c.V0 = psMem.ReadU32(c.S0);
                        c.V0 = (c.V0 ^ 1);
                        c.V1 = (c.V0 < 1u) ? 1u : 0u;
                    }
                    c.V1 = (0u < c.V1) ? 1u : 0u;
                    // If func_80080FC0 returned nonzero and the record's first word is 1, the same
                    // record continues and the mode becomes 3.
                    if (c.V1 != 0)
                    {
                        psMem.WriteU32(c.S2, (uint)c.S1);
                    }
                    else
                    {
                        c.RA = 2148014652u;
                        // Otherwise it tries the other slot; if that fails, the mode stays 4 and
                        // nothing is sent.
                        func_80081640(c, m);
                        if (c.V0 == 0)
                        {
                            goto L2;
                        }
                        c.A0 = 2148204544u;
                        c.A0 = psMem.ReadU32(c.A0 - 22756u);
                        psMem.WriteU32(c.S2, (uint)c.S1);
                        c.V0 = (uint)c.A0 << 1;
                        c.V0 = (c.V0 + c.A0);
                        c.V0 = (uint)c.V0 << 4;
                        // S0 is recomputed so that the command below uses the new slot's record.
                        c.S0 = c.V0 + c.S3;
                    }
                    L1:
                    c.A0 = psMem.ReadU32((uint)(c.S0 + 12));
                    c.RA = 2148014700u;
                    func_80081548(c, m);
                }
                L2:
                c.RA = psMem.ReadU32((uint)(c.SP + 32));
                c.S3 = psMem.ReadU32((uint)(c.SP + 28));
                c.S2 = psMem.ReadU32((uint)(c.SP + 24));
                c.S1 = psMem.ReadU32((uint)(c.SP + 20));
                c.S0 = psMem.ReadU32((uint)(c.SP + 16));
                c.SP = c.SP + 40;
            }
            return;
        }

        /// <summary>
        /// For mode 2 or more, it adds one to the tick counter. When not idle and the ticks since
        /// the last snapshot reach 540, it runs func_800816CC first. func_800818F8 always runs
        /// after that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80081A8C(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.SP = c.SP - 24;
                c.V0 = 2148204544u;
                c.V0 = c.V0 - 22768u;
                psMem.WriteU32((uint)(c.SP + 16), c.RA);
                c.V0 = psMem.ReadU32(c.V0);
                c.V0 = (c.V0 < 2u) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = 2148204544u;
                    c.V0 = psMem.ReadU32(c.V0 - 22728u);
                    c.V0 = c.V0 + 1u;
                    c.At = 2148204544u;
                    psMem.WriteU32(c.At - 22728u, (uint)c.V0);
                    c.V0 = 2148204544u;
                    c.V0 = psMem.ReadU32(c.V0 - 22728u);
                    c.V0 = 2148204544u;
                    c.V0 = psMem.ReadU32(c.V0 - 22752u);
                    // An idle state (flag zero and halfword 0xFFFF) never triggers recovery,
                    // however many ticks have passed.
                    if (c.V0 != 0)
                    {
                        c.V1 = 0u;
                    }
                    else
                    {
                        c.V1 = 0u;
                        c.V0 = 2148204544u;
                        c.V0 = psMem.ReadU16(c.V0 - 22708u);
                        c.V0 = (uint)c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)(~((int)0u | (int)c.V0));
                        c.V1 = (c.V0 < 1u) ? 1u : 0u;
                    }
                    c.V1 = (0u < c.V1) ? 1u : 0u;
                    if (c.V1 != 0)
                    {
                        c.V0 = 0u;
                    }
                    else
                    {
                        c.V0 = 0u;
                        c.V0 = 2148204544u;
                        c.V0 = psMem.ReadU32(c.V0 - 22728u);
                        c.V1 = 2148204544u;
                        c.V1 = psMem.ReadU32(c.V1 - 22724u);
                        // Signed difference: for example, snapshot 100 and counter 640 give 540,
                        // which is not below 540, so recovery runs; 639 would not.
                        c.V0 = c.V0 - c.V1;
                        c.V0 = ((int)c.V0 < 540) ? 1u : 0u;
                        c.V0 = (c.V0 ^ 1);
                    }
                    if (c.V0 != 0)
                    {
                        c.RA = 2148014908u;
                        func_800816CC(c, m);
                    }
                    c.RA = 2148014916u;
                    func_800818F8(c, m);
                }
                c.RA = psMem.ReadU32((uint)(c.SP + 16));
                c.SP = c.SP + 24;
            }
            return;
        }

        /// <summary>
        /// Handles event byte A0. Value 1 advances the current record and, once the record
        /// finishes, switches slots or sends the next command. Value 5 runs the recovery in
        /// func_800816CC, and any other value does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80081B54(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            {
                c.SP = c.SP - 32;
                // Only the low 8 bits of the argument are compared.
                c.A0 = (uint)(c.A0 & 255u);
                c.V0 = 1u;
                psMem.WriteU32((uint)(c.SP + 28), c.RA);
                psMem.WriteU32((uint)(c.SP + 24), c.S2);
                psMem.WriteU32((uint)(c.SP + 20), c.S1);
                if (c.A0 != c.V0)
                {
                    psMem.WriteU32((uint)(c.SP + 16), c.S0);
                }
                else
                {
                    psMem.WriteU32((uint)(c.SP + 16), c.S0);
                    c.At = 2148204544u;
                    // Event 1 zeroes the retry count and copies the tick counter to the snapshot,
                    // restarting the 540-tick window.
                    psMem.WriteU32(c.At - 22704u, 0u);
                    c.V0 = 2148204544u;
                    c.V0 = psMem.ReadU32(c.V0 - 22728u);
                    c.At = 2148204544u;
                    psMem.WriteU32(c.At - 22724u, (uint)c.V0);
                    c.S0 = 2148204544u;
                    c.S0 = psMem.ReadU32(c.S0 - 22756u);
                    c.V1 = 2148204544u;
                    c.V1 = c.V1 - 22836u;
                    c.V0 = (uint)c.S0 << 1;
                    c.V0 = (c.V0 + c.S0);
                    c.V0 = (uint)c.V0 << 4;
                    c.S1 = c.V0 + c.V1;
                    c.V0 = psMem.ReadU32(c.S1);
                    // A0 is 1 here, so this tests whether the current record's first word is 1.
                    // Any other state, or a zero result from func_80080FC0, sets V0 to 1 and goes
                    // straight to the finishing path.
                    if (c.V0 != c.A0)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        c.A0 = c.S0;
                        c.RA = 2148015044u;
                        func_80080FC0(c, m);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S0;
                            c.RA = 2148015060u;
                            // func_800817F4 runs before func_8008168C. Afterwards V0 is 1 only if
                            // the advance pushed the record into state 2.
                            func_800817F4(c, m);
                            c.A0 = c.S0;
                            c.RA = 2148015068u;
                            func_8008168C(c, m);
                            c.V0 = psMem.ReadU32(c.S1);
                            c.V0 = (c.V0 ^ 2);
                            c.V0 = (c.V0 < 1u) ? 1u : 0u;
                        }
                        else
                        {
                            c.V0 = 1u;
                        }
                    }
                    // A record that has not reached state 2 returns with the mode and callbacks
                    // unchanged.
                    if (c.V0 == 0)
                    {
                        goto L1;
                    }
                    c.A0 = 0u;
                    c.RA = 2148015108u;
                    // The finishing path clears the ready callback and marks the halfword idle,
                    // then tries the other slot: a switch sets mode 3 and points S1 at the new
                    // record, while a failed switch sets mode 4 and keeps the old record.
                    CdReadyCallback_game(c, m);
                    c.V0 = uint.MaxValue;
                    c.At = 2148204544u;
                    psMem.WriteU16(c.At - 22708u, (ushort)c.V0);
                    c.S2 = 2148204544u;
                    c.S2 = c.S2 - 22768u;
                    c.RA = 2148015136u;
                    func_80081640(c, m);
                    if (c.V0 == 0)
                    {
                        c.V0 = 4;
                    }
                    else
                    {
                        c.V0 = 4;
                        c.S0 = 2148204544u;
                        c.S0 = psMem.ReadU32(c.S0 - 22756u);
                        c.V0 = 3;
                        c.V1 = 2148204544u;
                        c.V1 = c.V1 - 22836u;
                        psMem.WriteU32(c.S2, (uint)c.V0);
                        c.V0 = (uint)c.S0 << 1;
                        c.V0 = (c.V0 + c.S0);
                        c.V0 = (uint)c.V0 << 4;
                        c.S1 = c.V0 + c.V1;
                        goto L0;
                    }
                    psMem.WriteU32(c.S2, (uint)c.V0);
                    L0:
                    c.V0 = psMem.ReadU32(c.S1);
                    c.V0 = (c.V0 ^ 2);
                    // A record in state 2 gets command 9 through func_80081614; otherwise its word
                    // +12 is sent as a position command.
                    if (c.V0 == 0)
                    {
                        c.RA = 2148015220u;
                        func_80081614(c, m);
                        goto L1;
                    }
                    c.A0 = psMem.ReadU32((uint)(c.S1 + 12));
                    c.RA = 2148015240u;
                    func_80081548(c, m);
                    goto L1;
                }
                c.V0 = 5u;
                // Event 5 forces the recovery path without waiting for the tick limit.
                if (c.A0 == c.V0)
                {
                    c.RA = 2148015268u;
                    func_800816CC(c, m);
                }
                L1:
                c.RA = psMem.ReadU32((uint)(c.SP + 28));
                c.S2 = psMem.ReadU32((uint)(c.SP + 24));
                c.S1 = psMem.ReadU32((uint)(c.SP + 20));
                c.S0 = psMem.ReadU32((uint)(c.SP + 16));
                c.SP = c.SP + 32;
            }
            return;
        }

    }
}
