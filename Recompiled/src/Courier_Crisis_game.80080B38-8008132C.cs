/*
 * Keeps a global state word and two 48-byte position entries in emulated memory, and moves them
 * through calls to SPU and CD library functions. The global state word at GP+768 becomes 1 once
 * the start-up calls in func_80080B38 finish, 2 in func_80080C04 and 3 in func_80080C40. Several
 * queries act only in state 2. The entries start at 0x800AA6B0, and each holds a state word, a
 * position at +8 advanced by a 16-bit step at +24, a stop value at +12 and a wrap limit at +16;
 * func_80081214 fills a second group of fields 28 bytes further into the same entries. A 72-byte
 * block right after the entries, at 0x800AA710, holds a busy word, a counter and four values
 * returned by the CD callback setters, which func_80081198 hands back. Functions take their
 * arguments in A0 to A3 and answer in V0, and all state passes through CpuContext registers and
 * memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Start-up sequence: calls SpuStInit with A0 = 0, keeps its V0 at GP+1792, then calls five
        /// helpers in a fixed order, and only after they return sets the global state word GP+768
        /// to 1. It returns 1 in V0, not the SpuStInit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080B38(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // The 24-byte frame keeps the caller's RA at SP+16; each call below overwrites RA, so
            // it is read back before returning.
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.A0 = 0;
            c.RA = 0x80080B48;
            {
                Recompiled.Courier_Crisis_game.SpuStInit(c, m);
            }
            // The SpuStInit result is stored before the next call, since that call may change V0.
            a.WriteU32(c.GP + 1792, c.V0);
            c.RA = 0x80080B54;
            {
                Recompiled.Courier_Crisis_game.func_80080988(c, m);
            }
            c.RA = 0x80080B5C;
            {
                Recompiled.Courier_Crisis_game.func_800807B8(c, m);
            }
            c.RA = 0x80080B64;
            {
                Recompiled.Courier_Crisis_game.func_80080714(c, m);
            }
            c.RA = 0x80080B6C;
            {
                Recompiled.Courier_Crisis_game.func_8008082C(c, m);
            }
            c.RA = 0x80080B74;
            {
                Recompiled.Courier_Crisis_game.func_80080880(c, m);
            }
            // State 1 is written only after all five helpers have returned; func_80080C04 acts
            // only once it sees this value.
            c.V1 = 1;
            a.WriteU32(c.GP + 768, c.V1);
            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 1;
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Returns the constant 65536 | 34816 = 100352 (0x18800) in V0; it reads no arguments and
        /// touches no memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080B8C(CpuContext c, IMemory m)
        {
            c.V0 = 65536;
            c.V0 = c.V0 | 34816;
            return;
        }

        /// <summary>
        /// Stores the caller's A0 at GP+772 and A0 + 98304 (65536 | 32768) at GP+776, then calls
        /// func_80080714 and func_8008082C. Example: A0 = 0x1000 stores 0x1000 and 0x19000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080B98(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V0 = 65536;
            c.V0 = c.V0 | 32768;
            a.WriteU32(c.GP + 772, c.A0);
            // A0 is overwritten with the sum before the calls, so both helpers receive A0 + 98304
            // as their first argument, not the value passed in.
            c.A0 = c.A0 + c.V0;
            a.WriteU32(c.SP + 16, c.RA);
            a.WriteU32(c.GP + 776, c.A0);
            c.RA = 0x80080BBC;
            {
                Recompiled.Courier_Crisis_game.func_80080714(c, m);
            }
            c.RA = 0x80080BC4;
            {
                Recompiled.Courier_Crisis_game.func_8008082C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Calls func_800807B8, func_80080714 and func_80080880 in that order (a subset of the
        /// start-up calls) and returns 1 without touching the state word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080BD4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x80080BE4;
            {
                Recompiled.Courier_Crisis_game.func_800807B8(c, m);
            }
            c.RA = 0x80080BEC;
            {
                Recompiled.Courier_Crisis_game.func_80080714(c, m);
            }
            c.RA = 0x80080BF4;
            {
                Recompiled.Courier_Crisis_game.func_80080880(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 1;
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Moves the global state from 1 to 2. Only when GP+768 holds 1 does it call func_800810C4
        /// to prepare the block at 0x800AA710, write 2, and then call func_800809B8. In any other
        /// state it does nothing, so a second call has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080C04(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V1 = a.ReadU32(c.GP + 768);
            c.SP = c.SP - 24;
            c.V0 = 1;
            // Both branches save RA at SP+16 so the shared exit can restore it.
            if (c.V1 != c.V0) {
                a.WriteU32(c.SP + 16, c.RA);
            }
            else {
                a.WriteU32(c.SP + 16, c.RA);
                c.RA = 0x80080C20;
                {
                    Recompiled.Courier_Crisis_game.func_800810C4(c, m);
                }
                // State 2 is written between the two calls, so func_800809B8 already sees state 2.
                c.V0 = 2;
                a.WriteU32(c.GP + 768, c.V0);
                c.RA = 0x80080C30;
                {
                    Recompiled.Courier_Crisis_game.func_800809B8(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Moves the global state from 2 to 3. The test and the write sit between
        /// SwEnterCriticalSection and SwExitCriticalSection. S0 remembers whether the switch
        /// happened, and func_80081198 is then called outside that section to hand back the saved
        /// CD callback values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080C40(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x80080C50;
            {
                Recompiled.Courier_Crisis_game.SwEnterCriticalSection(c, m);
            }
            c.V0 = a.ReadU32(c.GP + 768);
            // (state ^ 2) < 1 is 1 only when the state is exactly 2: state 2 gives 0, so 1; state
            // 3 gives 1, so 0.
            c.V0 = c.V0 ^ 2;
            c.V0 = (uint)((c.V0 < 1) ? 1 : 0);
            if (c.V0 == 0) {
                c.S0 = c.V0;
            }
            else {
                c.S0 = c.V0;
                c.V0 = 3;
                a.WriteU32(c.GP + 768, c.V0);
            }
            c.RA = 0x80080C78;
            {
                Recompiled.Courier_Crisis_game.SwExitCriticalSection(c, m);
            }
            // S0 is saved on entry and restored on exit, which is why it can carry the flag across
            // the SwExitCriticalSection call.
            if (c.S0 != 0) {
                c.RA = 0x80080C88;
                {
                    Recompiled.Courier_Crisis_game.func_80081198(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// For entry A0, if its state word is 1, calls func_80080704 with the entry's address in A0
        /// and then sets the state to 2; any other state is left alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080C9C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            // Entry address = 0x800AA6B0 + A0 * 48: (A0 << 1) + A0 is 3 * A0, and shifting left by
            // 4 gives 48 * A0. Example: A0 = 1 gives 0x800AA6E0.
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.V1 = 0x800B0000;
            // 0x800B0000 - 22864 = 0x800AA6B0, the base of the entry array used throughout.
            c.V1 = c.V1 - 22864;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 20, c.RA);
            c.V1 = a.ReadU32(c.S0);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.A0 = c.S0;
                c.RA = 0x80080CD8;
                {
                    Recompiled.Courier_Crisis_game.func_80080704(c, m);
                }
                c.V0 = 2;
                a.WriteU32(c.S0, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Sets entry A0's state word to 1 whatever its current value, with the write placed
        /// between SwEnterCriticalSection and SwExitCriticalSection; func_80080C9C later turns
        /// state 1 into 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080CF4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0 << 1;
            c.S0 = c.S0 + c.A0;
            c.S0 = c.S0 << 4;
            c.V0 = 0x800B0000;
            c.V0 = c.V0 - 22864;
            a.WriteU32(c.SP + 20, c.RA);
            c.S0 = c.S0 + c.V0;
            c.RA = 0x80080D1C;
            {
                Recompiled.Courier_Crisis_game.SwEnterCriticalSection(c, m);
            }
            c.V0 = 1;
            a.WriteU32(c.S0, c.V0);
            c.RA = 0x80080D28;
            {
                Recompiled.Courier_Crisis_game.SwExitCriticalSection(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Returns 1 while the global state word is 0 or 1, and 0 from 2 up; the unsigned compare
        /// makes any large value count as 2 or more.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080D3C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 768);
            c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
            return;
        }

        /// <summary>
        /// Waits up to 240 counter ticks for the global state to fall below 2. A word at 0x800A1920
        /// picks the counter: 0x800A1488 when nonzero, 0x800A16A4 when zero. The start value goes
        /// into S2, and each pass calls VSync_game(0) and recomputes elapsed = current - start in
        /// S1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080D48(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 6432);
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 28, c.RA);
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 20, c.S1);
            if (c.V0 != 0) {
                a.WriteU32(c.SP + 16, c.S0);
            }
            else {
                a.WriteU32(c.SP + 16, c.S0);
                c.S2 = 0x800A0000;
                c.S2 = a.ReadU32(c.S2 + 5796);
                goto L0;
            }
            c.S2 = 0x800A0000;
            c.S2 = a.ReadU32(c.S2 + 5256);
            L0:
            do {
                // Interrupts.Poll runs on every pass so pending interrupt work can proceed while
                // this loop spins.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = 0;
                c.RA = 0x80080D88;
                {
                    Recompiled.Courier_Crisis_game.VSync_game(c, m);
                }
                c.V0 = 0x800A0000;
                c.V0 = a.ReadU32(c.V0 + 6432);
                if (c.V0 != 0) {
                    c.V0 = 0x800A0000;
                    c.V0 = a.ReadU32(c.V0 + 5256);
                    c.S1 = c.V0 - c.S2;
                }
                else {
                    c.V0 = 0x800A0000;
                    c.V0 = a.ReadU32(c.V0 + 5796);
                    c.S1 = c.V0 - c.S2;
                }
                // The loop repeats only while func_80080D3C reports state 2 or higher and elapsed
                // is below 240 (signed). Example: start 1000 and counter 1239 give 239, so another
                // pass; 1240 gives 240 and the loop ends.
                c.S0 = 0;
                c.RA = 0x80080DC4;
                {
                    Recompiled.Courier_Crisis_game.func_80080D3C(c, m);
                }
                if (c.V0 != 0) {
                    // When the state is below 2, (0 < 0) leaves S0 at 0, which ends the wait at
                    // once.
                    c.S0 = (uint)((0 < c.S0) ? 1 : 0);
                }
                else {
                    c.S0 = (uint)((0 < c.S0) ? 1 : 0);
                    c.S0 = (uint)(((int)c.S1 < 240) ? 1 : 0);
                    c.S0 = (uint)((0 < c.S0) ? 1 : 0);
                }
            } while (c.S0 != 0);
            // The state is checked again after the loop. If it is still 2 or higher, the wait ran
            // out, so the word at GP+3008 goes up by one and func_800809FC is called.
            c.RA = 0x80080DE4;
            {
                Recompiled.Courier_Crisis_game.func_80080D3C(c, m);
            }
            if (c.V0 == 0) {
                c.V0 = a.ReadU32(c.GP + 3008);
                c.V0 = c.V0 + 1;
                a.WriteU32(c.GP + 3008, c.V0);
                c.RA = 0x80080E04;
                {
                    Recompiled.Courier_Crisis_game.func_800809FC(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Returns 1 if entry A0's state word is below 2 (0 or 1), else 0; the global state is not
        /// consulted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080E20(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.At = 0x800B0000;
            c.At = c.At + c.V0;
            c.V0 = a.ReadU32(c.At - 22864);
            c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
            return;
        }

        /// <summary>
        /// Returns 0 only when the global state is 2, entry A0's state is 2 or higher, and its
        /// position at +8 differs from its stop value at +12. Every other case returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080E40(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.A0 = a.ReadU32(c.GP + 768);
            c.V1 = 0x800B0000;
            c.V1 = c.V1 - 22864;
            c.A1 = c.V0 + c.V1;
            c.V0 = 2;
            if (c.A0 != c.V0) {
                c.A2 = 0;
            }
            else {
                c.A2 = 0;
                c.V0 = a.ReadU32(c.A1);
                c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
                if (c.V0 == 0) {
                    c.V1 = a.ReadU32(c.A1 + 8);
                    c.V0 = a.ReadU32(c.A1 + 12);
                    if (c.V1 != c.V0) {
                        goto L0;
                    }
                }
            }
            // Every path except the jump to L0 on unequal positions falls through here, so 1 is
            // the default answer.
            c.A2 = 1;
            L0:;
            c.V0 = c.A2;
            return;
        }

        /// <summary>
        /// Sets entry A0's state to 3 only when the global state is 2, the entry's state is exactly
        /// 2, and +8 differs from +12. V0 is 3 on return either way, so the result does not show
        /// whether the write happened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080E9C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.A2 = a.ReadU32(c.GP + 768);
            c.V1 = 0x800B0000;
            c.V1 = c.V1 - 22864;
            c.A0 = c.V0 + c.V1;
            c.V0 = 2;
            if (c.A2 != c.V0) {
                c.A1 = 0;
            }
            else {
                c.A1 = 0;
                c.V0 = a.ReadU32(c.A0);
                if (c.V0 != c.A2) {
                    c.A1 = (uint)((0 < c.A1) ? 1 : 0);
                    goto L0;
                }
                c.A1 = (uint)((0 < c.A1) ? 1 : 0);
                c.V0 = a.ReadU32(c.A0 + 8);
                c.V1 = a.ReadU32(c.A0 + 12);
                // +8 ^ +12 is nonzero exactly when the two words differ, so A1 becomes 1 only
                // then.
                c.V0 = c.V0 ^ c.V1;
                c.A1 = (uint)((0 < c.V0) ? 1 : 0);
            }
            c.A1 = (uint)((0 < c.A1) ? 1 : 0);
            L0:;
            if (c.A1 == 0) {
                c.V0 = 3;
                return;
            }
            c.V0 = 3;
            a.WriteU32(c.A0, c.V0);
            return;
        }

        /// <summary>
        /// Builds a parameter block on the stack and passes its address to SpuSetVoiceAttr. The
        /// block holds a word with bit A0 set at SP+16, the word 3 at SP+20, and the low 16 bits of
        /// A1 twice, at SP+24 and SP+26. Example: A0 = 5, A1 = 0x3FFF gives mask 0x20 and two
        /// halfwords 0x3FFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080F00(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // The 88-byte frame leaves SP+16 to SP+79 for the block and SP+80 for RA.
            c.SP = c.SP - 88;
            c.V0 = 3;
            a.WriteU32(c.SP + 20, c.V0);
            c.V0 = 1;
            // Only the low five bits of A0 count, so A0 = 33 selects bit 1.
            c.V0 = c.V0 << ((int)c.A0 & 31);
            c.A0 = c.SP + 16;
            a.WriteU32(c.SP + 80, c.RA);
            a.WriteU16(c.SP + 24, (ushort)c.A1);
            a.WriteU16(c.SP + 26, (ushort)c.A1);
            a.WriteU32(c.SP + 16, c.V0);
            c.RA = 0x80080F2C;
            {
                Recompiled.Courier_Crisis_game.SpuSetVoiceAttr(c, m);
            }
            c.RA = a.ReadU32(c.SP + 80);
            c.SP = c.SP + 88;
            return;
        }

        /// <summary>
        /// When the global state is 2, walks both entries and sets to 3 each entry in state 2 whose
        /// next position would equal its stop value. Next is +8 + 1, and if it is not below the
        /// limit at +16 it counts as 0, matching the wrap in func_80081080. The position at +8
        /// itself is not changed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080F3C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V1 = a.ReadU32(c.GP + 768);
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.A2 = 0;
                c.T0 = 2;
                c.A3 = 3;
                c.A0 = 0x800B0000;
                c.A0 = c.A0 - 22864;
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.A0);
                    if (c.V0 == c.T0) {
                        c.V1 = a.ReadU32(c.A0 + 8);
                        c.V0 = a.ReadU32(c.A0 + 16);
                        c.A1 = a.ReadU32(c.A0 + 12);
                        c.V1 = c.V1 + 1;
                        // Signed compare: a next position below the limit is used as is. Example:
                        // +8 = 5, +16 = 10, +12 = 6 gives next 6, equal to the stop, so state 3.
                        c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                        if (c.V0 != 0) {
                            if (c.V1 == c.A1) {
                                goto L0;
                            }
                            c.A2 = c.A2 + 1;
                            goto L2;
                        }
                        // The next position reached the limit and wraps to 0, so the entry stops
                        // only when +12 is 0. Example: +8 = 9, +16 = 10, +12 = 0.
                        if (c.A1 != 0) {
                            goto L1;
                        }
                        L0:;
                        a.WriteU32(c.A0, c.A3);
                    }
                    L1:;
                    // Each path adds one to the index exactly once, so entries 0 and 1 are each
                    // visited once before the index reaches 2; A0 steps 48 bytes to the next
                    // entry.
                    c.A2 = c.A2 + 1;
                    L2:;
                    c.V0 = (uint)(((int)c.A2 < 2) ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A0 = c.A0 + 48;
                } while (true);
                c.A0 = c.A0 + 48;
            }
            return;
        }

        /// <summary>
        /// Returns 1 when the global state is 2, entry A0's state is 2 or 3, and the wrapped next
        /// position (same rule as func_80080F3C) is not the stop value at +12; otherwise returns 0.
        /// Example: +8 = 3, +16 = 8, +12 = 7 gives next 4, not 7, so 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080FC0(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.A0 = a.ReadU32(c.GP + 768);
            c.V1 = 0x800B0000;
            c.V1 = c.V1 - 22864;
            c.A1 = c.V0 + c.V1;
            c.V0 = 2;
            if (c.A0 != c.V0) {
                c.A2 = 0;
            }
            else {
                c.A2 = 0;
                c.V0 = a.ReadU32(c.A1);
                // Unsigned state - 2 < 2 accepts only states 2 and 3: state 1 gives 0xFFFFFFFF and
                // state 4 gives 2, and both fail.
                c.V0 = c.V0 - 2;
                c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V1 = a.ReadU32(c.A1 + 8);
                    c.V0 = a.ReadU32(c.A1 + 16);
                    c.A0 = a.ReadU32(c.A1 + 12);
                    c.V1 = c.V1 + 1;
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 != 0) {
                        if (c.V1 != c.A0) {
                            c.A2 = 1;
                        }
                    }
                    else {
                        if (c.A0 != 0) {
                            c.A2 = 1;
                        }
                    }
                }
            }
            c.V0 = c.A2;
            return;
        }

        /// <summary>
        /// Sets entry A0's 16-bit step at +24 to 1 and writes two results through the pointers in
        /// A1 and A2. *A1 = the base at +20 plus (+8 &lt;&lt; 11), that is +8 times 2048, and *A2 =
        /// 2048. Example: base 0x80100000 and +8 = 3 give 0x80101800.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80081040(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.V1 = 0x800B0000;
            c.V1 = c.V1 - 22864;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU32(c.V0 + 8);
            c.A3 = a.ReadU32(c.V0 + 20);
            c.V1 = 1;
            a.WriteU16(c.V0 + 24, (ushort)c.V1);
            c.V0 = 2048;
            c.A0 = c.A0 << 11;
            c.A3 = c.A3 + c.A0;
            a.WriteU32(c.A1, c.A3);
            a.WriteU32(c.A2, c.V0);
            return;
        }

        /// <summary>
        /// Advances entry A0's position: +8 += the sign-extended step at +24. If the result is not
        /// below the limit at +16 (signed), the position wraps to 0. Example: +8 = 7, step 1, limit
        /// 8 gives 8, which resets to 0. The sum is stored before the compare, and the reset
        /// overwrites it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80081080(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.V1 = 0x800B0000;
            c.V1 = c.V1 - 22864;
            c.A1 = c.V0 + c.V1;
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 24);
            c.V0 = a.ReadU32(c.A1 + 8);
            c.A0 = a.ReadU32(c.A1 + 16);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A1 + 8, c.V0);
            c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
            if (c.V0 == 0) {
                a.WriteU32(c.A1 + 8, 0);
            }
            return;
        }

        /// <summary>
        /// Prepares the 72-byte block at 0x800AA710, just past the two entries. func_8008F0A0 is
        /// called with the block address, 0 and 72 before any field is set. Then +4 and the
        /// halfword at +60 get all ones, and +16 and +20 get 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800810C4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 24, c.S0);
            c.S0 = 0x800B0000;
            c.S0 = c.S0 - 22768;
            c.A0 = c.S0;
            c.A1 = 0;
            a.WriteU32(c.SP + 28, c.RA);
            c.A2 = 72;
            c.RA = 0x800810E8;
            {
                Recompiled.Courier_Crisis_game.func_8008F0A0(c, m);
            }
            c.A0 = 0;
            c.V0 = 0xFFFFFFFF;
            c.At = 0x800B0000;
            a.WriteU32(c.At - 22764, c.V0);
            c.V0 = 0xFFFFFFFF;
            c.At = 0x800B0000;
            a.WriteU16(c.At - 22708, (ushort)c.V0);
            c.At = 0x800B0000;
            a.WriteU32(c.At - 22752, 0);
            c.At = 0x800B0000;
            a.WriteU32(c.At - 22748, 0);
            c.RA = 0x8008111C;
            {
                Recompiled.Courier_Crisis_game.CdReadCallback_game(c, m);
            }
            c.A0 = 0;
            c.At = 0x800B0000;
            a.WriteU32(c.At - 22744, c.V0);
            c.RA = 0x80081130;
            {
                Recompiled.Courier_Crisis_game.CdReadyCallback_game(c, m);
            }
            c.A0 = 0x80080000;
            c.A0 = c.A0 + 7360;
            c.At = 0x800B0000;
            a.WriteU32(c.At - 22740, c.V0);
            c.RA = 0x80081148;
            {
                Recompiled.Courier_Crisis_game.CdSyncCallback_game(c, m);
            }
            c.A0 = 0;
            c.At = 0x800B0000;
            a.WriteU32(c.At - 22736, c.V0);
            c.RA = 0x8008115C;
            {
                Recompiled.Courier_Crisis_game.CdDataCallback_game(c, m);
            }
            c.A0 = 14;
            c.A1 = c.SP + 16;
            c.A2 = 0;
            c.At = 0x800B0000;
            a.WriteU32(c.At - 22732, c.V0);
            // The first word of the block becomes 1 after the four values are stored;
            // func_80081198 acts only when this word is nonzero.
            c.V0 = 1;
            a.WriteU32(c.S0, c.V0);
            c.V0 = 128;
            // CdControl_game receives command 14, a pointer to a one-byte parameter of 128 at
            // SP+16, and 0 in A2.
            a.WriteU8(c.SP + 16, (byte)c.V0);
            c.RA = 0x80081184;
            {
                Recompiled.Courier_Crisis_game.CdControl_game(c, m);
            }
            c.RA = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// If the block's first word is nonzero, passes the four words kept by func_800810C4 back
        /// to CdReadCallback_game, CdReadyCallback_game, CdSyncCallback_game and
        /// CdDataCallback_game, then clears the word so a second call does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80081198(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x800B0000;
            c.S0 = c.S0 - 22768;
            a.WriteU32(c.SP + 20, c.RA);
            c.V0 = a.ReadU32(c.S0);
            if (c.V0 != 0) {
                c.A0 = 0x800B0000;
                c.A0 = a.ReadU32(c.A0 - 22744);
                c.RA = 0x800811CC;
                {
                    Recompiled.Courier_Crisis_game.CdReadCallback_game(c, m);
                }
                c.A0 = 0x800B0000;
                c.A0 = a.ReadU32(c.A0 - 22740);
                c.RA = 0x800811DC;
                {
                    Recompiled.Courier_Crisis_game.CdReadyCallback_game(c, m);
                }
                c.A0 = 0x800B0000;
                c.A0 = a.ReadU32(c.A0 - 22736);
                c.RA = 0x800811EC;
                {
                    Recompiled.Courier_Crisis_game.CdSyncCallback_game(c, m);
                }
                c.A0 = 0x800B0000;
                c.A0 = a.ReadU32(c.A0 - 22732);
                c.RA = 0x800811FC;
                {
                    Recompiled.Courier_Crisis_game.CdDataCallback_game(c, m);
                }
                a.WriteU32(c.S0, 0);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Loads a range into entry A0's second group of fields at 0x800AA6CC + A0 * 48, which is
        /// 28 bytes into the same entry. A1 selects an 8-byte record in the table whose address is
        /// stored at 0x800A1698, and CdPosToInt_game turns that record into a start value. A2 is an
        /// offset and A3 a count; a count of 0 or less (signed) changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80081214(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 40;
            a.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A2;
            a.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A3;
            a.WriteU32(c.SP + 36, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            if ((int)c.S3 <= 0) {
                a.WriteU32(c.SP + 16, c.S0);
            }
            else {
                a.WriteU32(c.SP + 16, c.S0);
                c.S1 = c.S2 << 1;
                c.S1 = c.S1 + c.S2;
                c.S1 = c.S1 << 4;
                c.V1 = 0x800A0000;
                c.V1 = a.ReadU32(c.V1 + 5784);
                c.V0 = 0x800B0000;
                c.V0 = c.V0 - 22836;
                c.S1 = c.S1 + c.V0;
                c.A0 = c.A1 << 3;
                c.A0 = c.V1 + c.A0;
                c.RA = 0x8008126C;
                {
                    Recompiled.Courier_Crisis_game.CdPosToInt_game(c, m);
                }
                c.S0 = c.V0;
                c.RA = 0x80081274;
                {
                    Recompiled.Courier_Crisis_game.SwEnterCriticalSection(c, m);
                }
                // Written between SwEnterCriticalSection and SwExitCriticalSection: +4 = start, +8
                // and +12 = start + offset, and +16 = start + offset + count - 1. Example: start
                // 1000, offset 10, count 5 gives 1000, 1010, 1010, 1014.
                a.WriteU32(c.S1 + 4, c.S0);
                c.S0 = c.S0 + c.S4;
                a.WriteU32(c.S1 + 8, c.S0);
                a.WriteU32(c.S1 + 12, c.S0);
                c.S0 = c.S0 - 1;
                c.S0 = c.S0 + c.S3;
                a.WriteU32(c.S1 + 16, c.S0);
                // V1 keeps the block counter at 0x800AA718 from before the increment. Only when
                // that old value was 0 does this call also record A0 at +12 and reset +4, the
                // halfword at +60, +48 and +64, and set the block's first word to 2.
                c.V1 = 0x800B0000;
                c.V1 = a.ReadU32(c.V1 - 22760);
                c.V0 = 0x800B0000;
                c.V0 = a.ReadU32(c.V0 - 22760);
                c.V0 = c.V0 + 1;
                c.At = 0x800B0000;
                a.WriteU32(c.At - 22760, c.V0);
                c.V0 = 0x800B0000;
                c.V0 = a.ReadU32(c.V0 - 22760);
                c.V0 = 1;
                // The entry's state word becomes 1 on both paths.
                if (c.V1 != 0) {
                    a.WriteU32(c.S1, c.V0);
                }
                else {
                    a.WriteU32(c.S1, c.V0);
                    c.V0 = 0xFFFFFFFF;
                    c.At = 0x800B0000;
                    a.WriteU32(c.At - 22756, c.S2);
                    c.At = 0x800B0000;
                    a.WriteU32(c.At - 22764, c.V0);
                    c.V0 = 0xFFFFFFFF;
                    c.At = 0x800B0000;
                    a.WriteU16(c.At - 22708, (ushort)c.V0);
                    c.V0 = 2;
                    c.At = 0x800B0000;
                    a.WriteU32(c.At - 22720, 0);
                    c.At = 0x800B0000;
                    a.WriteU32(c.At - 22704, 0);
                    c.At = 0x800B0000;
                    a.WriteU32(c.At - 22768, c.V0);
                }
                c.RA = 0x80081308;
                {
                    Recompiled.Courier_Crisis_game.SwExitCriticalSection(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 36);
            c.S4 = a.ReadU32(c.SP + 32);
            c.S3 = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Writes the span of entry A1's second group of fields through A0: state 1 gives +12 - +4,
        /// state 2 gives +16 - +4, and state 0 or any other value gives 0. Example, with start
        /// 1000, offset 10 and count 5 from func_80081214: state 1 gives 10 and state 2 gives 14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008132C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 4;
            c.V1 = 0x800B0000;
            c.V1 = c.V1 - 22836;
            c.A1 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A1);
            c.V0 = 1;
            if (c.V1 != c.V0) {
                if (c.V1 == 0) {
                    c.V0 = 2;
                }
                else {
                    c.V0 = 2;
                    if (c.V1 == c.V0) {
                        goto L0;
                    }
                }
                c.V1 = 0;
                goto L2;
            }
            c.V1 = a.ReadU32(c.A1 + 12);
            goto L1;
            L0:;
            c.V1 = a.ReadU32(c.A1 + 16);
            L1:;
            c.V0 = a.ReadU32(c.A1 + 4);
            c.V1 = c.V1 - c.V0;
            L2:;
            a.WriteU32(c.A0, c.V1);
            return;
        }
    }
}
