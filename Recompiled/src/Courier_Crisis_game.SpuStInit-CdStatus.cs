/*
 * Sets up, reports and tears down a block of streaming state kept at fixed addresses, and wraps
 * several sound-register and disc helpers that pass values through the register context, with
 * arguments in A0–A2 and the result in V0. SpuStInit and SpuStQuit write the same reset pattern.
 * The status word at 0x800a08cc ties the routines together: init sets it to 0x10, SpuStQuit
 * proceeds only when it is exactly 0x10, func_800931D0 holds it at 0x43 while it runs and then
 * restores 0x10, and SpuStGetStatus turns its high nibble into a small code. The callback setters
 * fill slots that func_800931D0 later reads and dispatches. SpuFlush and the IRQ routines write
 * halfwords through the register-block pointer stored at 0x800a056c.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Resets the streaming state and stores 0x10 in the status word, so SpuStGetStatus then
        /// reports 3 and a later SpuStQuit is accepted. It clears the three callback slots at
        /// 0x800b0000-0x31c8, -0x31c4 and -0x31c0 and the words at -0x31bc and -0x31b8. It also
        /// clears the nine words from 0x800a08d0 to 0x800a08f0 and sets the five words from -0x31b4
        /// to -0x31a4 to 24. No argument register is read as input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuStInit(CpuContext c, IMemory m)
        {
            // Every routine here casts the memory to PSMemory, so it must be given that type.
            var mem = (PSMemory)m;
            c.A0 = 0x0u;
            c.A1 = 0x6u;
            // V1 walks a table of 16-byte records that starts at 0x800b0000-0x3198, which is
            // 0x800ace68.
            c.V1 = 0x800b0000u;
            c.V1 = c.V1 - 0x3198u;
            c.V0 = 0x10u;
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8ccu, c.V0);
            c.V0 = 0x18u;
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31c8u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31c4u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31c0u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31bcu, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31b8u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8d0u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8d4u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8d8u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8dcu, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8e0u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8e4u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8e8u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8ecu, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8f0u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31b4u, c.V0);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31b0u, c.V0);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31acu, c.V0);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31a8u, c.V0);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31a4u, c.V0);
            // Fills 24 records: each gets 6 in its first byte and zero in the words at +4, +8 and
            // +12, while bytes 1–3 are not written. A0 is checked after each record and the loop
            // stops when it reaches 24. The 24×16 = 0x180 bytes end at 0x800b0000-0x3018, exactly
            // where the four words cleared below begin.
            while (true)
            {
                // Interrupts.Poll is called on every pass, so pending interrupt work is polled
                // while the loop runs.
                Interrupts.Poll(c, m);
                mem.WriteU8(c.V1, (byte)c.A1);
                mem.WriteU32(c.V1 + 4u, 0u);
                mem.WriteU32(c.V1 + 8u, 0u);
                mem.WriteU32(c.V1 + 12u, 0u);
                c.A0 = c.A0 + 1u;
                c.V0 = (((int)c.A0 < 24) ? 1u : 0u);
                if (c.V0 == 0u) break;
                c.V1 = c.V1 + 16u;
            }
            // Moves V1 one past the last record; V1 is not read again here.
            c.V1 = c.V1 + 16u;
            c.V0 = 0x800b0000u;
            // V0 ends up holding 0x800ace60, the address of the first word cleared next, and that
            // is the value left in V0 on return.
            c.V0 = c.V0 - 0x31a0u;
            c.At = 0x800b0000u;
            // Clears the two words just before the table (-0x31a0 and -0x319c) and the four just
            // after it. func_800931D0 later tests the word at -0x319c.
            mem.WriteU32(c.At - 0x31a0u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x319cu, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x3018u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x3014u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x3010u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x300cu, 0u);
        }

        /// <summary>
        /// Undoes SpuStInit only when the status word is exactly 0x10. Any other value returns
        /// 0xfffffffd (-3) and writes nothing, including 0x43 while func_800931D0 runs and 0 after
        /// an earlier quit. On success it performs the same reset as SpuStInit but stores 0 as the
        /// status, so SpuStGetStatus then reports 0 and a second quit fails. It returns 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuStQuit(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = 0x800a0000u;
            c.V1 = mem.ReadU32(c.V1 + 0x8ccu);
            c.V0 = 0x10u;
            if (c.V1 != c.V0)
            {
                c.V0 = 0xfffffffdu;
                return;
            }
            c.V0 = 0xfffffffdu;
            c.A0 = 0u;
            c.A1 = 0x6u;
            c.V1 = 0x800b0000u;
            c.V1 = c.V1 - 0x3198u;
            c.V0 = 0x18u;
            c.At = 0x800a0000u;
            // Storing 0 here, not 0x10, is what separates a quit from an init; the other writes
            // match SpuStInit.
            mem.WriteU32(c.At + 0x8ccu, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31c8u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31c4u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31c0u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31bcu, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31b8u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8d0u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8d4u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8d8u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8dcu, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8e0u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8e4u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8e8u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8ecu, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8f0u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31b4u, c.V0);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31b0u, c.V0);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31acu, c.V0);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31a8u, c.V0);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31a4u, c.V0);
            // Same 24-record fill as in SpuStInit, starting from 0x800ace68.
            while (true)
            {
                Interrupts.Poll(c, m);
                mem.WriteU8(c.V1, (byte)c.A1);
                mem.WriteU32(c.V1 + 4u, 0u);
                mem.WriteU32(c.V1 + 8u, 0u);
                mem.WriteU32(c.V1 + 12u, 0u);
                c.A0 = c.A0 + 1u;
                c.V0 = (((int)c.A0 < 24) ? 1u : 0u);
                if (c.V0 == 0u) break;
                c.V1 = c.V1 + 16u;
            }
            c.V1 = c.V1 + 16u;
            // 1 is the success result left in V0.
            c.V0 = 0x1u;
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x31a0u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x319cu, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x3018u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x3014u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x3010u, 0u);
            c.At = 0x800b0000u;
            mem.WriteU32(c.At - 0x300cu, 0u);
        }

        /// <summary>
        /// Maps the high nibble of the status word to a code in V0 and ignores the low nibble, so
        /// 0x43 and 0x40 both give 8. The mapping is 0x00→0, 0x10→3, 0x20→4, 0x30→7, 0x40→8, and
        /// 0xfffffffd (-3) for 0x50 up to 0xf0. Example: after SpuStInit the word is 0x10; 0x10
        /// &amp; 0xf0 = 0x10, which is below 33 and equals 0x10, so the result is 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuStGetStatus(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x800a0000u;
            c.V0 = mem.ReadU32(c.V0 + 0x8ccu);
            c.V1 = c.V0 & 0xf0u;
            c.V0 = 0x20u;
            if (c.V1 == c.V0)
            {
                c.V0 = (((int)c.V1 < 33) ? 1u : 0u);
                c.V0 = 0x4u;
                return;
            }
            // Nibbles below 33, meaning 0x00 and 0x10 since 0x20 was taken above, are resolved in
            // this branch. Larger ones fall through to the 0x30 and 0x40 tests.
            c.V0 = (((int)c.V1 < 33) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                if (c.V1 == 0u)
                {
                    c.V0 = 0x10u;
                    c.V0 = 0x0u;
                    return;
                }
                c.V0 = 0x10u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x3u;
                    return;
                }
                c.V0 = 0x3u;
                c.V0 = 0xfffffffdu;
                return;
            }
            c.V0 = 0x30u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x40u;
                c.V0 = 0x7u;
                return;
            }
            c.V0 = 0x40u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x8u;
                return;
            }
            c.V0 = 0x8u;
            c.V0 = 0xfffffffdu;
        }

        /// <summary>
        /// Returns the word at 0x800a08d0 in V0 unchanged; SpuStInit and SpuStQuit both set it to
        /// 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuStGetVoiceStatus(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x800a0000u;
            c.V0 = mem.ReadU32(c.V0 + 0x8d0u);
        }

        /// <summary>
        /// Stores A0 in the callback slot at 0x800b0000-0x31c4, and skips the write when the value
        /// is unchanged. V0 is left holding the slot's previous value, so the caller gets back what
        /// was replaced. Passing 0 empties the slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuStSetPreparationFinishedCallback(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x800b0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x31c4u);
            if (c.A0 != c.V0)
            {
                c.At = 0x800b0000u;
                mem.WriteU32(c.At - 0x31c4u, c.A0);
            }
        }

        /// <summary>
        /// Same pattern for the slot at 0x800b0000-0x31c8, returning its previous value in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuStSetTransferFinishedCallback(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x800b0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x31c8u);
            if (c.A0 != c.V0)
            {
                c.At = 0x800b0000u;
                mem.WriteU32(c.At - 0x31c8u, c.A0);
            }
        }

        /// <summary>
        /// Same pattern for the slot at 0x800b0000-0x31c0. func_800931D0 reads this slot, so a
        /// nonzero value here may later be called with A0 taken from 0x800a08e8 and A1 = 8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuStSetStreamFinishedCallback(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x800b0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x31c0u);
            if (c.A0 != c.V0)
            {
                c.At = 0x800b0000u;
                mem.WriteU32(c.At - 0x31c0u, c.A0);
            }
        }

        /// <summary>
        /// Runs a finishing sequence. It clears the IRQ bit through SpuSetIRQ(0) and sets the
        /// status to 0x43. It installs the word at -0x31b8 through SpuSetIRQCallback and the word
        /// at -0x31bc through func_80093694, and may call _spu_FsetPCR_game(1) and the
        /// stream-finished callback. It then clears 0x800a08e8 and 0x800a08ec and sets the status
        /// back to 0x10. While it runs, SpuStGetStatus would report 8 and SpuStQuit would refuse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800931D0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Opens a 24-byte frame and saves RA at SP+16, because the nested calls overwrite RA;
            // it is restored before returning.
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 0u;
            // Before each call RA is loaded with a fixed address, the link value the callee sees
            // and may save on its own stack.
            c.RA = 0x800931e0u;
            SpuSetIRQ(c, m);
            c.A0 = 0x800b0000u;
            // The IRQ callback is installed only after the IRQ bit has been cleared by the call
            // above.
            c.A0 = mem.ReadU32(c.A0 - 0x31b8u);
            c.V0 = 0x43u;
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8ccu, c.V0);
            c.RA = 0x800931fcu;
            SpuSetIRQCallback(c, m);
            c.A0 = 0x800b0000u;
            c.A0 = mem.ReadU32(c.A0 - 0x31bcu);
            c.RA = 0x8009320cu;
            func_80093694(c, m);
            c.V0 = 0x800b0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x319cu);
            // The word at -0x319c gates this call. SpuStInit and SpuStQuit clear it, so after
            // either of them the call is skipped unless something else sets it.
            if (c.V0 != 0u)
            {
                c.A0 = 0x1u;
                c.RA = 0x80093228u;
                _spu_FsetPCR_game(c, m);
            }
            c.V0 = 0x800b0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x31c0u);
            // The callback runs only when both its slot and the word at 0x800a08e8 are nonzero;
            // that word goes in A0 and 8 in A1. The slot is read again into V0 as the target, and
            // Dispatcher.Call runs the routine at that address.
            if (c.V0 != 0u)
            {
                c.A0 = 0x800a0000u;
                c.A0 = mem.ReadU32(c.A0 + 0x8e8u);
                if (c.A0 != 0u)
                {
                    c.V0 = 0x10u;
                    c.V0 = 0x800b0000u;
                    c.V0 = mem.ReadU32(c.V0 - 0x31c0u);
                    c.A1 = 0x8u;
                    c.RA = 0x80093264u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                }
            }
            // Clearing 0x800a08e8 after the dispatch means a repeat run skips the callback unless
            // that word is set again.
            c.V0 = 0x10u;
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8e8u, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8ecu, 0u);
            c.At = 0x800a0000u;
            mem.WriteU32(c.At + 0x8ccu, c.V0);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Copies pending shadow values into the register block for each group named in the A0
        /// mask, and returns in V0 the mask of groups actually copied; A0 = 0 means every group. A
        /// group is copied only if its bit is also set in the pending word at 0x800a0130, and that
        /// bit is then cleared, so a second flush does nothing. Groups are handled in the order 2,
        /// 4, 8, 1. Example: A0 = 0 with pending 0x6 copies groups 2 and 4, leaves pending at 0 and
        /// returns 6; A0 = 0x8 with pending 0x6 returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuFlush(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A2 = 0x0u;
            // A1 keeps the original mask for the later flush-all tests, and A0 is reused as a
            // pointer inside the group-1 branch.
            c.A1 = c.A0;
            if (c.A0 != 0u)
            {
                c.V0 = c.A0 & 0x2u;
            }
            if (c.A0 == 0u || c.V0 != 0u)
            {
                c.V0 = 0x800a0000u;
                c.V0 = mem.ReadU32(c.V0 + 0x130u);
                c.V0 = c.V0 & 0x2u;
                // Group 2 clears pending bit 2 and copies the halfwords at 0x800bed94 and
                // 0x800bed96 to block offsets 0x190 and 0x192.
                if (c.V0 != 0u)
                {
                    c.V0 = 0x800a0000u;
                    c.V0 = mem.ReadU32(c.V0 + 0x130u);
                    c.V1 = 0xfffffffdu;
                    c.V0 = c.V0 & c.V1;
                    c.At = 0x800a0000u;
                    mem.WriteU32(c.At + 0x130u, c.V0);
                    c.V0 = 0x800c0000u;
                    c.V0 = c.V0 - 0x126cu;
                    c.V1 = 0x800a0000u;
                    c.V1 = mem.ReadU32(c.V1 + 0x56cu);
                    c.V0 = mem.ReadU16(c.V0);
                    mem.WriteU16(c.V1 + 0x190u, (ushort)c.V0);
                    c.V0 = 0x800c0000u;
                    c.V0 = mem.ReadU16(c.V0 - 0x126au);
                    c.A2 = 0x2u;
                    mem.WriteU16(c.V1 + 0x192u, (ushort)c.V0);
                }
            }
            c.V0 = c.A0 & 0x4u;
            if (c.A1 == 0u || c.V0 != 0u)
            {
                c.V0 = 0x800a0000u;
                c.V0 = mem.ReadU32(c.V0 + 0x130u);
                c.V0 = c.V0 & 0x4u;
                // Group 4 clears pending bit 4 and copies 0x800bed98 and 0x800bed9a to offsets
                // 0x194 and 0x196.
                if (c.V0 != 0u)
                {
                    c.V0 = 0x800a0000u;
                    c.V0 = mem.ReadU32(c.V0 + 0x130u);
                    c.V1 = 0xfffffffbu;
                    c.V0 = c.V0 & c.V1;
                    c.At = 0x800a0000u;
                    mem.WriteU32(c.At + 0x130u, c.V0);
                    c.V0 = 0x800c0000u;
                    c.V0 = c.V0 - 0x1268u;
                    c.V1 = 0x800a0000u;
                    c.V1 = mem.ReadU32(c.V1 + 0x56cu);
                    c.V0 = mem.ReadU16(c.V0);
                    mem.WriteU16(c.V1 + 0x194u, (ushort)c.V0);
                    c.V0 = 0x800c0000u;
                    c.V0 = mem.ReadU16(c.V0 - 0x1266u);
                    c.A2 = c.A2 | 0x4u;
                    mem.WriteU16(c.V1 + 0x196u, (ushort)c.V0);
                }
            }
            c.V0 = c.A0 & 0x8u;
            if (c.A1 == 0u || c.V0 != 0u)
            {
                c.V0 = 0x800a0000u;
                c.V0 = mem.ReadU32(c.V0 + 0x130u);
                c.V0 = c.V0 & 0x8u;
                // Group 8 clears pending bit 8 and copies 0x800bed9c and 0x800bed9e to offsets
                // 0x198 and 0x19a.
                if (c.V0 != 0u)
                {
                    c.V0 = 0x800a0000u;
                    c.V0 = mem.ReadU32(c.V0 + 0x130u);
                    c.V1 = 0xfffffff7u;
                    c.V0 = c.V0 & c.V1;
                    c.At = 0x800a0000u;
                    mem.WriteU32(c.At + 0x130u, c.V0);
                    c.V0 = 0x800c0000u;
                    c.V0 = c.V0 - 0x1264u;
                    c.V1 = 0x800a0000u;
                    c.V1 = mem.ReadU32(c.V1 + 0x56cu);
                    c.V0 = mem.ReadU16(c.V0);
                    mem.WriteU16(c.V1 + 0x198u, (ushort)c.V0);
                    c.V0 = 0x800c0000u;
                    c.V0 = mem.ReadU16(c.V0 - 0x1262u);
                    c.A2 = c.A2 | 0x8u;
                    mem.WriteU16(c.V1 + 0x19au, (ushort)c.V0);
                }
            }
            c.V0 = c.A0 & 0x1u;
            if (c.A1 == 0u || c.V0 != 0u)
            {
                c.V0 = 0x800a0000u;
                c.V0 = mem.ReadU32(c.V0 + 0x130u);
                c.V0 = c.V0 & 0x1u;
                // Group 1 clears pending bit 1 and copies the four halfwords from 0x800bed8c to
                // 0x800bed92 to offsets 0x188 through 0x18e.
                if (c.V0 != 0u)
                {
                    c.V0 = 0x800a0000u;
                    c.V0 = mem.ReadU32(c.V0 + 0x130u);
                    c.V1 = 0xfffffffeu;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = 0x800a0000u;
                    c.V1 = mem.ReadU32(c.V1 + 0x56cu);
                    c.A0 = 0x800c0000u;
                    c.A0 = c.A0 - 0x1274u;
                    c.At = 0x800a0000u;
                    mem.WriteU32(c.At + 0x130u, c.V0);
                    c.V0 = mem.ReadU16(c.A0);
                    mem.WriteU16(c.V1 + 0x188u, (ushort)c.V0);
                    c.V0 = 0x800c0000u;
                    c.V0 = mem.ReadU16(c.V0 - 0x1272u);
                    mem.WriteU16(c.V1 + 0x18au, (ushort)c.V0);
                    c.V0 = 0x800c0000u;
                    c.V0 = mem.ReadU16(c.V0 - 0x1270u);
                    mem.WriteU16(c.V1 + 0x18cu, (ushort)c.V0);
                    c.V0 = 0x800c0000u;
                    c.V0 = mem.ReadU16(c.V0 - 0x126eu);
                    c.A1 = 0x0u;
                    mem.WriteU16(c.V1 + 0x18eu, (ushort)c.V0);
                    // Zeroes the four group-1 shadow halfwords just copied: A0 starts at
                    // 0x800bed8c and A1 counts to 4, so exactly 8 bytes are cleared. Groups 2, 4
                    // and 8 leave their shadow values in place.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        mem.WriteU16(c.A0, 0);
                        c.A1 = c.A1 + 1u;
                        c.V0 = (((int)c.A1 < 4) ? 1u : 0u);
                        if (c.V0 == 0u) break;
                        c.A0 = c.A0 + 2u;
                    }
                    c.A0 = c.A0 + 2u;
                    c.V0 = 0x800a0000u;
                    c.V0 = mem.ReadU32(c.V0 + 0x564u);
                    c.V0 = c.V0 & 0x1u;
                    c.A2 = c.A2 | 0x1u;
                    // When bit 0 of the word at 0x800a0564 is set, the group-1 flush also copies
                    // the word at 0x800a012c to 0x800a0104.
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x800a0000u;
                        c.V0 = mem.ReadU32(c.V0 + 0x12cu);
                        c.At = 0x800a0000u;
                        mem.WriteU32(c.At + 0x104u, c.V0);
                    }
                }
            }
            // A2 has collected the bit of each group that was copied.
            c.V0 = c.A2;
        }

        /// <summary>
        /// Drives bit 0x40 of the halfword at register-block offset 0x1aa according to A0: 0 clears
        /// it, 1 sets it, and 3 clears then sets it. Other values touch nothing and are returned
        /// unchanged. After each write the bit is read back and polled until it matches, and on
        /// success the mode is returned. If it never matches within the limit, func_8008F0C0 is
        /// called with two addresses in A0 and A1 and V0 becomes 0xffffffff (-1).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuSetIRQ(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // timedOut stops mode 3 from attempting the set phase once the clear phase has failed.
            var timedOut = false;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            if (c.A0 == 0u || c.A0 == 0x3u)
            {
                c.V0 = 0x800a0000u;
                c.V0 = mem.ReadU32(c.V0 + 0x56cu);
                c.V1 = mem.ReadU16(c.V0 + 0x1aau);
                c.V1 = c.V1 & 0xffbfu;
                mem.WriteU16(c.V0 + 0x1aau, (ushort)c.V1);
                c.V0 = mem.ReadU16(c.V0 + 0x1aau);
                c.V0 = c.V0 & 0x40u;
                c.V1 = 0x0u;
                // The first read-back counts as 0. The loop then rereads while V1 is below 3841,
                // so up to 3840 more reads are made before giving up.
                if (c.V0 != 0u)
                {
                    c.V1 = c.V1 + 1u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = ((c.V1 < 3841u) ? 1u : 0u);
                        if (c.V0 == 0u)
                        {
                            // The clear path and the set path pass the same A0 but different A1
                            // values, 0x80010f7c here and 0x80010f8c below.
                            c.A0 = 0x80010000u;
                            c.A0 = c.A0 + 0xf6cu;
                            c.A1 = 0x80010000u;
                            c.A1 = c.A1 + 0xf7cu;
                            timedOut = true;
                            break;
                        }
                        c.V0 = 0x800a0000u;
                        c.V0 = mem.ReadU32(c.V0 + 0x56cu);
                        c.V0 = mem.ReadU16(c.V0 + 0x1aau);
                        c.V0 = c.V0 & 0x40u;
                        if (c.V0 == 0u) break;
                        c.V1 = c.V1 + 1u;
                    }
                }
            }
            if (!timedOut && (c.A0 == 0x1u || c.A0 == 0x3u))
            {
                c.V0 = 0x800a0000u;
                c.V0 = mem.ReadU32(c.V0 + 0x56cu);
                c.V1 = mem.ReadU16(c.V0 + 0x1aau);
                c.V1 = c.V1 | 0x40u;
                mem.WriteU16(c.V0 + 0x1aau, (ushort)c.V1);
                c.V0 = mem.ReadU16(c.V0 + 0x1aau);
                c.V0 = c.V0 & 0x40u;
                c.V1 = 0x0u;
                if (c.V0 == 0u)
                {
                    c.V1 = c.V1 + 1u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = ((c.V1 < 3841u) ? 1u : 0u);
                        if (c.V0 == 0u)
                        {
                            c.A0 = 0x80010000u;
                            c.A0 = c.A0 + 0xf6cu;
                            c.A1 = 0x80010000u;
                            c.A1 = c.A1 + 0xf8cu;
                            timedOut = true;
                            break;
                        }
                        c.V0 = 0x800a0000u;
                        c.V0 = mem.ReadU32(c.V0 + 0x56cu);
                        c.V0 = mem.ReadU16(c.V0 + 0x1aau);
                        c.V0 = c.V0 & 0x40u;
                        if (c.V0 != 0u) break;
                        c.V1 = c.V1 + 1u;
                    }
                }
            }
            if (timedOut)
            {
                c.RA = 0x800935acu;
                func_8008F0C0(c, m);
                c.V0 = 0xffffffffu;
            }
            else
            {
                // On success V0 echoes the requested mode.
                c.V0 = c.A0;
            }
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Accepts an address in A0 up to 0x7fff8; a larger value returns 0 without any call.
        /// Otherwise it passes 0xd2 in A0 and the address in A1 to _spu_FsetRXXa_game, and V0 is
        /// whatever that call leaves. Example: 0x7fff8 is passed on, while 0x80000 returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuSetIRQAddr(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A1 = c.A0;
            c.V0 = 0x70000u;
            c.V0 = c.V0 | 0xfff8u;
            // The compare is unsigned, so a value with the top bit set also counts as too large.
            c.V0 = ((c.V0 < c.A1) ? 1u : 0u);
            mem.WriteU32(c.SP + 16u, c.RA);
            if (c.V0 != 0u)
            {
                c.V0 = 0x0u;
            }
            else
            {
                c.A0 = 0xd2u;
                c.RA = 0x80093610u;
                _spu_FsetRXXa_game(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Replaces the callback word at 0x800a05a8 with A0 and returns the previous value in V0.
        /// _SpuCallback is called only when the value changes, so installing the same routine twice
        /// registers it once. The caller's S0 is saved in the frame and holds the old value across
        /// the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuSetIRQCallback(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 0x800a0000u;
            c.S0 = mem.ReadU32(c.S0 + 0x5a8u);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (c.A0 != c.S0)
            {
                c.At = 0x800a0000u;
                mem.WriteU32(c.At + 0x5a8u, c.A0);
                c.RA = 0x80093658u;
                _SpuCallback(c, m);
            }
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Registers the routine given in A0 with InterruptCallback_game under number 9: the
        /// routine moves to A1 and 9 goes in A0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _SpuCallback(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A1 = c.A0;
            c.A0 = 0x9u;
            c.RA = 0x80093684u;
            InterruptCallback_game(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Stores A0 in the word at 0x800a05a4 only when it differs, and leaves the previous value
        /// in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80093694(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x800a0000u;
            c.V0 = mem.ReadU32(c.V0 + 0x5a4u);
            if (c.A0 != c.V0)
            {
                c.At = 0x800a0000u;
                mem.WriteU32(c.At + 0x5a4u, c.A0);
            }
        }

        /// <summary>
        /// Writes a volume pair for voice A0. A1 and A2 are masked to 15 bits and stored as
        /// halfwords at the block base + A0×16 and +2, then _spu_Fw1ts_game is called. Example:
        /// voice 3 with base B writes B+0x30 and B+0x32, and an input of 0x8000 is stored as 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SpuSetVoiceVolume(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A1 = c.A1 & 0x7fffu;
            c.A2 = c.A2 & 0x7fffu;
            c.V0 = 0x800a0000u;
            c.V0 = mem.ReadU32(c.V0 + 0x56cu);
            c.A0 = c.A0 << 4;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = c.A0 + c.V0;
            mem.WriteU16(c.A0, (ushort)c.A1);
            mem.WriteU16(c.A0 + 2u, (ushort)c.A2);
            c.RA = 0x800936e8u;
            _spu_Fw1ts_game(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Forwards the context and memory unchanged to LibCd.CdInit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdInit_game(CpuContext c, IMemory m)
        {
            LibCd.CdInit(c, m);
        }

        /// <summary>
        /// Calls func_800906D0 with A0 = 0xf0000003 and A1 = 0x20, inside its own frame that
        /// preserves RA.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80093790(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 0xf0000000u;
            c.A0 = c.A0 | 0x3u;
            c.A1 = 0x20u;
            c.RA = 0x800937a8u;
            func_800906D0(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Calls func_800906D0 with A0 = 0xf0000003 and A1 = 0x40; func_800937E0 passes identical
        /// arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800937B8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 0xf0000000u;
            c.A0 = c.A0 | 0x3u;
            c.A1 = 0x40u;
            c.RA = 0x800937d0u;
            func_800906D0(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Passes the same arguments as func_800937B8, 0xf0000003 and 0x40, to func_800906D0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800937E0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 0xf0000000u;
            c.A0 = c.A0 | 0x3u;
            c.A1 = 0x40u;
            c.RA = 0x800937f8u;
            func_800906D0(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Forwards the context and memory unchanged to LibCd.CdStatus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdStatus_game(CpuContext c, IMemory m)
        {
            LibCd.CdStatus(c, m);
        }
    }
}
