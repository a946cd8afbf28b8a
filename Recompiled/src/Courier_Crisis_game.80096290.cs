/*
 * Runs a byte exchange over a port whose registers sit at the address loaded into S0, and fills a
 * receive buffer chosen by the index in A0. It returns V0 = 0 on success and 65535 on failure.
 * func_80096290 builds a 112-byte stack frame, and ReadPortFrame and its helpers keep their locals
 * in that frame: the timeout counter at SP+72, the buffer-slot address at SP+64 and the block
 * counter at SP+96. They therefore only work when called inside that frame. The helpers share
 * state through registers: S1 points at a word whose bit 7 is polled and cleared, S3 is the
 * receive cursor, S4 the send cursor, S6 the clearing value and S7 the send mask. The receive
 * buffer's first byte is a status flag, held at 255 while the exchange runs and set to 0 only when
 * ReadPortFrame returns true.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80096290(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Saved registers occupy SP+28..SP+60; the rest of the 112 bytes holds ReadPortFrame's
            // locals.
            c.SP = c.SP - 112u;
            mem.WriteU32(c.SP + 28u, c.S0);
            mem.WriteU32(c.SP + 60u, c.RA);
            mem.WriteU32(c.SP + 56u, c.S7);
            mem.WriteU32(c.SP + 52u, c.S6);
            mem.WriteU32(c.SP + 48u, c.S5);
            mem.WriteU32(c.SP + 44u, c.S4);
            c.S0 = 2148139008u;
            // S0 is the port base every helper addresses, so it must be loaded before
            // ReadPortFrame runs.
            c.S0 = mem.ReadU32(c.S0 + 3328u);
            // ReadPortFrame adds 5000 to T8 to reach the buffer-pointer table, so T8 must hold
            // this base on entry.
            c.T8 = 2148139008u;
            mem.WriteU32(c.SP + 40u, c.S3);
            mem.WriteU32(c.SP + 36u, c.S2);
            mem.WriteU32(c.SP + 32u, c.S1);
            if (ReadPortFrame(c, m, mem))
            {
                // ReadPortFrame stores the table-slot address at SP+64 before any of its false
                // returns, so both branches can reach the buffer here.
                c.T5 = mem.ReadU32(c.SP + 64u);
                c.T7 = 136u;
                c.T6 = mem.ReadU32(c.T5);
                c.V0 = 0u;
                // Clearing the status byte marks the buffer as complete; the failure branch writes
                // 255 instead.
                mem.WriteU8(c.T6, (byte)0);
                // Both outcomes put 136 back at S0+14 and zero the control halfword at S0+10.
                mem.WriteU16(c.S0 + 14u, (ushort)c.T7);
                mem.WriteU16(c.S0 + 10u, 0);
            }
            else
            {
                c.T9 = mem.ReadU32(c.SP + 64u);
                c.T8 = 255u;
                c.T0 = mem.ReadU32(c.T9);
                c.A0 = 10u;
                mem.WriteU8(c.T0, (byte)c.T8);
                c.RA = 2148102328u;
                func_80096254(c, m);
                c.T1 = 136u;
                mem.WriteU16(c.S0 + 14u, (ushort)c.T1);
                mem.WriteU16(c.S0 + 10u, 0);
                // 65535 signals failure to the caller; the success branch returns 0.
                c.V0 = 65535u;
            }
            c.RA = mem.ReadU32(c.SP + 60u);
            c.S0 = mem.ReadU32(c.SP + 28u);
            c.S1 = mem.ReadU32(c.SP + 32u);
            c.S2 = mem.ReadU32(c.SP + 36u);
            c.S3 = mem.ReadU32(c.SP + 40u);
            c.S4 = mem.ReadU32(c.SP + 44u);
            c.S5 = mem.ReadU32(c.SP + 48u);
            c.S6 = mem.ReadU32(c.SP + 52u);
            c.S7 = mem.ReadU32(c.SP + 56u);
            c.SP = c.SP + 112u;
        }

        /// <summary>
        /// Runs the whole exchange and returns false on any wait timeout, or when the second header
        /// reply is not 90.
        /// </summary>
        private static bool ReadPortFrame(CpuContext c, IMemory m, PSMemory mem)
        {
            mem.WriteU32(c.SP + 72u, 0u);
            c.T6 = 136u;
            c.T8 = c.T8 + 5000u;
            c.T7 = c.A0 << 2;
            // V0 = base + 5000 + A0*4. For example, A0 = 1 gives base + 5004, whose word points at
            // the receive buffer.
            c.V0 = c.T7 + c.T8;
            mem.WriteU16(c.S0 + 14u, (ushort)c.T6);
            c.T0 = mem.ReadU32(c.V0);
            c.T9 = 255u;
            c.S7 = 0u;
            mem.WriteU8(c.T0, (byte)c.T9);
            // A nonzero index sets bit 13 (8192) in every control value written below; the value
            // is also stored at base+4960.
            if (c.A0 != 0u)
                c.S1 = 8192u;
            else
                c.S1 = 0u;
            c.T1 = c.S1 | 2u;
            c.T2 = c.A0 << 2;
            c.S4 = 2148139008u;
            mem.WriteU16(c.S0 + 10u, (ushort)c.T1);
            c.S4 = c.S4 + c.T2;
            // The send pointer comes from a second table at base+5008, indexed the same way.
            c.S4 = mem.ReadU32(c.S4 + 5008u);
            c.S3 = mem.ReadU32(c.V0);
            c.T3 = (uint)(sbyte)mem.ReadU8(c.S4);
            // Receive cursor skips the status byte.
            c.S3 = c.S3 + 1u;
            // S7 becomes all ones only when the send pointer is nonzero and its first byte is
            // nonzero. Otherwise SendNextByte masks every outgoing byte to 0.
            if (c.T3 != 0u && c.S4 != 0u)
                c.S7 = uint.MaxValue;
            // The first send byte only decides the mask and is never transmitted.
            c.S4 = c.S4 + 1u;
            mem.WriteU32(c.SP + 64u, c.V0);
            c.A0 = 40u;
            c.RA = 2148098888u;
            func_80096254(c, m);
            c.T4 = c.S1 | 4099u;
            mem.WriteU16(c.S0 + 10u, (ushort)c.T4);
            c.At = 2148139008u;
            mem.WriteU32(c.At + 4960u, c.S1);
            c.T5 = mem.ReadU16(c.S0 + 4u);
            c.T6 = c.T5 & 1u;
            // Spins with no timeout until bit 0 of the status halfword at S0+4 is set.
            if (c.T6 == 0u)
            {
                do
                {
                    Interrupts.Poll(c, m);
                    c.T7 = mem.ReadU16(c.S0 + 4u);
                    c.T8 = c.T7 & 1u;
                } while (c.T8 == 0u);
            }
            c.T9 = 1u;
            // The first byte written to the port is 1.
            mem.WriteU8(c.S0, (byte)c.T9);
            c.A0 = 20u;
            c.RA = 2148098960u;
            func_80096254(c, m);
            c.T0 = mem.ReadU16(c.S0 + 10u);
            c.S1 = 2148139008u;
            c.S1 = mem.ReadU32(c.S1 + 3332u);
            c.T1 = c.T0 | 16u;
            // S6 has every bit set except bit 7 (~128).
            c.S6 = 4294967167u;
            mem.WriteU16(c.S0 + 10u, (ushort)c.T1);
            // Clears bit 7 of the word at S1 so the first WaitForIrq sees a fresh event.
            mem.WriteU32(c.S1, c.S6);
            // WaitForIrq does not reset its counter, so it is zeroed here.
            mem.WriteU32(c.SP + 72u, 0u);
            AwaitRxReady(c, m, mem);
            c.A0 = 40u;
            c.RA = 2148099044u;
            func_80096254(c, m);
            if (!WaitForIrq(c, m, mem))
                return false;
            // With S2 = 128, WaitForAckRelease waits for bit 7 of the status halfword to clear.
            c.S2 = 128u;
            if (!WaitForAckRelease(c, m, mem))
                return false;
            c.T8 = 66u;
            mem.WriteU8(c.S0, (byte)c.T8);
            c.A0 = 25u;
            c.RA = 2148099200u;
            func_80096254(c, m);
            AcknowledgeIrq(c, mem);
            AwaitRxReady(c, m, mem);
            ReadRxByte(c, mem);
            // The header reply is split. The low nibble becomes the block count in S5, and A2 is
            // the high nibble sign-extended as a byte. For example, reply 131 gives S5 = 3 and A2
            // = -128.
            c.V1 = c.V0 & 15u;
            c.A0 = c.V0 & 240u;
            c.T5 = c.V1 << 24;
            c.A2 = c.A0 << 24;
            c.S5 = c.V1 << 24;
            c.T6 = (uint)((int)c.T5 >> 24);
            StoreRxByte(c, mem);
            c.A2 = (uint)((int)c.A2 >> 24);
            c.S5 = (uint)((int)c.S5 >> 24);
            // A low nibble of 0 means 16.
            if (c.T6 == 0u)
                c.S5 = 16u;
            c.V1 = c.A0 << 24;
            c.V1 = (uint)((int)c.V1 >> 24);
            c.A1 = 128u;
            c.V1 = c.V1 & 128u;
            // When bit 7 of the reply is set, 34 is written at S0+14 for the rest of the exchange.
            if (c.A1 == c.V1)
            {
                c.T7 = 34u;
                mem.WriteU16(c.S0 + 14u, (ushort)c.T7);
            }
            if (!WaitForIrq(c, m, mem))
                return false;
            if (!WaitForAckRelease(c, m, mem))
                return false;
            c.T0 = 1u;
            mem.WriteU8(c.S0, (byte)c.T0);
            if (c.A1 != c.V1)
            {
                c.A0 = 20u;
                // A2 is parked at SP+104 across the call and reloaded sign-extended.
                mem.WriteU8(c.SP + 104u, (byte)c.A2);
                c.RA = 2148099520u;
                func_80096254(c, m);
                c.A2 = (uint)(sbyte)mem.ReadU8(c.SP + 104u);
                c.A1 = 128u;
            }
            AcknowledgeIrq(c, mem);
            AwaitRxReady(c, m, mem);
            ReadRxByte(c, mem);
            c.At = 90u;
            c.T9 = mem.ReadU32(c.SP + 64u);
            // The second reply must be 90, or the exchange fails.
            if (c.V0 != c.At)
                return false;
            c.T7 = c.A2 & 128u;
            c.T4 = 136u;
            // Bit 7 clear selects the paired mode: S5 iterations store two bytes each. For
            // example, reply 5 stores 10 bytes.
            if (c.A1 != c.T7)
            {
                if ((int)c.S5 <= 0)
                    return true;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (!WaitForIrq(c, m, mem))
                        return false;
                    if (!WaitForAckRelease(c, m, mem))
                        return false;
                    SendNextByte(c, m, mem, 10u, 2148099800u);
                    AcknowledgeIrq(c, mem);
                    c.T4 = mem.ReadU16(c.S0 + 4u);
                    c.T5 = c.T4 & 2u;
                    if (c.T5 == 0u)
                    {
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.T6 = mem.ReadU32(c.S1);
                            c.T7 = c.T6 & 128u;
                            // If bit 7 at S1 appears before the receive bit, the method waits for
                            // the byte and then fails.
                            if (c.T7 != 0u)
                            {
                                AwaitRxReady(c, m, mem);
                                return false;
                            }
                            c.T2 = mem.ReadU16(c.S0 + 4u);
                            c.T3 = c.T2 & 2u;
                        } while (c.T3 == 0u);
                    }
                    ReadRxByte(c, mem);
                    StoreRxByte(c, mem);
                    if (!ExchangeNextByte(c, m, mem, 10u, 2148100120u))
                        return false;
                    ReadRxByte(c, mem);
                    // The count is kept as a signed 8-bit value, matching the sign-extensions
                    // elsewhere.
                    c.S5 = c.S5 - 1u;
                    c.S5 = c.S5 << 24;
                    c.S5 = (uint)((int)c.S5 >> 24);
                    mem.WriteU8(c.S3, (byte)c.V0);
                    if ((int)c.S5 <= 0)
                        break;
                    c.S3 = c.S3 + 1u;
                }
                c.S3 = c.S3 + 1u;
                return true;
            }
            // Bit 7 set selects block mode: 4 iterations of 8 stored bytes each, 32 in total.
            mem.WriteU16(c.S0 + 14u, (ushort)c.T4);
            c.T5 = 4u;
            mem.WriteU8(c.SP + 96u, (byte)c.T5);
            // S5 is the A0 argument for the func_80096254 calls in this loop, and is dropped to 0
            // after the first iteration.
            c.S5 = 10u;
            while (true)
            {
                Interrupts.Poll(c, m);
                if (!WaitForIrq(c, m, mem))
                    return false;
                if (!WaitForAckRelease(c, m, mem))
                    return false;
                c.T8 = 66u;
                mem.WriteU8(c.S0, (byte)c.T8);
                c.A0 = c.S5;
                c.RA = 2148100404u;
                func_80096254(c, m);
                AcknowledgeIrq(c, mem);
                c.S3 = c.S3 + 1u;
                // Reserves a per-block marker byte at 0 before storing the first reply.
                mem.WriteU8(c.S3 - 1u, (byte)0);
                AwaitRxReady(c, m, mem);
                ReadRxByte(c, mem);
                StoreRxByte(c, mem);
                if (!WaitForIrq(c, m, mem))
                    return false;
                if (!WaitForAckRelease(c, m, mem))
                    return false;
                mem.WriteU8(c.S0, (byte)0);
                c.A0 = c.S5;
                c.RA = 2148100644u;
                func_80096254(c, m);
                AcknowledgeIrq(c, mem);
                AwaitRxReady(c, m, mem);
                ReadRxByte(c, mem);
                c.At = 90u;
                // A reply other than 90 does not end the loop; instead it sets that block's marker
                // byte to 255.
                if (c.V0 != c.At)
                {
                    c.T3 = 255u;
                    mem.WriteU8(c.S3 - 2u, (byte)c.T3);
                }
                // Six exchanges follow; each reply is stored, the last one directly at S3.
                if (!ExchangeNextByte(c, m, mem, c.S5, 2148100904u))
                    return false;
                ReadRxByte(c, mem);
                StoreRxByte(c, mem);
                if (!ExchangeNextByte(c, m, mem, c.S5, 2148101152u))
                    return false;
                ReadRxByte(c, mem);
                StoreRxByte(c, mem);
                if (!ExchangeNextByte(c, m, mem, c.S5, 2148101400u))
                    return false;
                ReadRxByte(c, mem);
                StoreRxByte(c, mem);
                if (!ExchangeNextByte(c, m, mem, c.S5, 2148101648u))
                    return false;
                ReadRxByte(c, mem);
                StoreRxByte(c, mem);
                if (!ExchangeNextByte(c, m, mem, c.S5, 2148101896u))
                    return false;
                ReadRxByte(c, mem);
                StoreRxByte(c, mem);
                if (!ExchangeNextByte(c, m, mem, c.S5, 2148102144u))
                    return false;
                ReadRxByte(c, mem);
                c.V1 = (uint)(sbyte)mem.ReadU8(c.SP + 96u);
                c.At = 4u;
                mem.WriteU8(c.S3, (byte)c.V0);
                c.S3 = c.S3 + 1u;
                // Only the first iteration (counter still 4) switches S0+14 to 34 and zeroes S5.
                if (c.V1 == c.At)
                {
                    c.T4 = 34u;
                    mem.WriteU16(c.S0 + 14u, (ushort)c.T4);
                    c.S5 = 0u;
                }
                // Decrement as a signed byte; the loop ends when the counter reaches 0.
                c.V1 = c.V1 - 1u;
                c.V1 = c.V1 << 24;
                c.V1 = (uint)((int)c.V1 >> 24);
                if ((int)c.V1 <= 0)
                    break;
                mem.WriteU8(c.SP + 96u, (byte)c.V1);
            }
            mem.WriteU8(c.SP + 96u, (byte)c.V1);
            return true;
        }

        /// <summary>
        /// Returns true once bit 7 of the word at S1 is set. Starting from a zeroed SP+72 counter,
        /// it allows 81 polls and fails on the next pass.
        /// </summary>
        private static bool WaitForIrq(CpuContext c, IMemory m, PSMemory mem)
        {
            c.T4 = mem.ReadU32(c.S1);
            c.T5 = c.T4 & 128u;
            if (c.T5 != 0u)
                return true;
            c.V0 = mem.ReadU32(c.SP + 72u);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T6 = mem.ReadU32(c.SP + 72u);
                // V0 becomes 1 once the count before this pass is 81 or more.
                c.V0 = (uint)((int)c.V0 < 81 ? 1 : 0);
                c.V0 = c.V0 ^ 1u;
                c.T7 = c.T6 + 1u;
                mem.WriteU32(c.SP + 72u, c.T7);
                if (c.V0 != 0u)
                    return false;
                c.T8 = mem.ReadU32(c.S1);
                c.T9 = c.T8 & 128u;
                if (c.T9 != 0u)
                    break;
                c.V0 = mem.ReadU32(c.SP + 72u);
            }
            c.V0 = mem.ReadU32(c.SP + 72u);
            return true;
        }

        /// <summary>
        /// Resets the shared counter, then waits while bit 7 of the status halfword equals S2. From
        /// 0 it allows 16 polls before returning false.
        /// </summary>
        private static bool WaitForAckRelease(CpuContext c, IMemory m, PSMemory mem)
        {
            mem.WriteU32(c.SP + 72u, 0u);
            c.T0 = mem.ReadU16(c.S0 + 4u);
            c.T1 = c.T0 & 128u;
            if (c.S2 != c.T1)
                return true;
            c.V0 = mem.ReadU32(c.SP + 72u);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T2 = mem.ReadU32(c.SP + 72u);
                c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
                c.V0 = c.V0 ^ 1u;
                c.T3 = c.T2 + 1u;
                mem.WriteU32(c.SP + 72u, c.T3);
                if (c.V0 != 0u)
                    return false;
                c.T4 = mem.ReadU16(c.S0 + 4u);
                c.T5 = c.T4 & 128u;
                if (c.S2 != c.T5)
                    break;
                c.V0 = mem.ReadU32(c.SP + 72u);
            }
            c.V0 = mem.ReadU32(c.SP + 72u);
            return true;
        }

        /// <summary>
        /// Sets bit 4 of the control halfword and writes S6 to clear bit 7 at S1. Zeroing the
        /// counter gives the next WaitForIrq its full budget.
        /// </summary>
        private static void AcknowledgeIrq(CpuContext c, PSMemory mem)
        {
            c.T8 = mem.ReadU16(c.S0 + 10u);
            c.T9 = c.T8 | 16u;
            mem.WriteU16(c.S0 + 10u, (ushort)c.T9);
            mem.WriteU32(c.S1, c.S6);
            mem.WriteU32(c.SP + 72u, 0u);
        }

        /// <summary>
        /// Spins with no timeout until bit 1 of the status halfword signals a received byte.
        /// </summary>
        private static void AwaitRxReady(CpuContext c, IMemory m, PSMemory mem)
        {
            c.T0 = mem.ReadU16(c.S0 + 4u);
            c.T1 = c.T0 & 2u;
            if (c.T1 == 0u)
            {
                do
                {
                    Interrupts.Poll(c, m);
                    c.T2 = mem.ReadU16(c.S0 + 4u);
                    c.T3 = c.T2 & 2u;
                } while (c.T3 == 0u);
            }
        }

        /// <summary>
        /// The received byte is sign-extended into V0; comparisons with 90 still work because 90 is
        /// below 128.
        /// </summary>
        private static void ReadRxByte(CpuContext c, PSMemory mem)
        {
            c.V0 = mem.ReadU8(c.S0);
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
        }

        /// <summary>
        /// Post-increment store of V0's low byte at the receive cursor.
        /// </summary>
        private static void StoreRxByte(CpuContext c, PSMemory mem)
        {
            c.S3 = c.S3 + 1u;
            mem.WriteU8(c.S3 - 1u, (byte)c.V0);
        }

        /// <summary>
        /// Sends the next send-buffer byte ANDed with S7, then calls func_80096254 with the given
        /// A0.
        /// </summary>
        private static void SendNextByte(CpuContext c, IMemory m, PSMemory mem, uint delay, uint returnAddress)
        {
            c.T6 = (uint)(sbyte)mem.ReadU8(c.S4);
            c.S4 = c.S4 + 1u;
            c.T7 = c.T6 & c.S7;
            mem.WriteU8(c.S0, (byte)c.T7);
            c.A0 = delay;
            c.RA = returnAddress;
            func_80096254(c, m);
        }

        /// <summary>
        /// Leaves the received byte unread in the port for the caller to fetch with ReadRxByte.
        /// </summary>
        private static bool ExchangeNextByte(CpuContext c, IMemory m, PSMemory mem, uint delay, uint returnAddress)
        {
            if (!WaitForIrq(c, m, mem))
                return false;
            if (!WaitForAckRelease(c, m, mem))
                return false;
            SendNextByte(c, m, mem, delay, returnAddress);
            AcknowledgeIrq(c, mem);
            AwaitRxReady(c, m, mem);
            return true;
        }
    }
}
