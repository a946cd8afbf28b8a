/*
 * Bridges routines of Courier_Crisis_main to the LibCd runtime, and implements three routines
 * directly on CpuContext registers and PSMemory. Arguments arrive in A0–A3 and results leave in
 * V0, and S0, S1 and RA are saved on the stack where they are used. Most methods only forward c
 * and m to a LibCd method. CdIntToPos_main and CdPosToInt_main convert between a sector number and
 * a three-byte BCD minute/second/frame position, using a 150-sector offset. func_801C9ED4 reads a
 * status value and up to eight response bytes through pointers stored near 0x801D0000, records
 * them in globals and in the 0x801E0000 area, and returns a code.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Courier_Crisis_main
    {
        /// <summary>
        /// Forwards to LibCd.CdReady with the same context and memory. Like the other forwarders
        /// here it adds no logic, so any result is whatever LibCd leaves in the registers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdReady_main(CpuContext c, IMemory m)
        {
            LibCd.CdReady(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdSyncCallback_main(CpuContext c, IMemory m)
        {
            LibCd.CdSyncCallback(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdReadyCallback_main(CpuContext c, IMemory m)
        {
            LibCd.CdReadyCallback(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdControl_main(CpuContext c, IMemory m)
        {
            LibCd.CdControl(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdControlF_main(CpuContext c, IMemory m)
        {
            LibCd.CdControlF(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdControlB_main(CpuContext c, IMemory m)
        {
            LibCd.CdControlB(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdMix_main(CpuContext c, IMemory m)
        {
            LibCd.CdMix(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdGetSector_main(CpuContext c, IMemory m)
        {
            LibCd.CdGetSector(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdGetSector2_main(CpuContext c, IMemory m)
        {
            LibCd.CdGetSector2(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdDataCallback_main(CpuContext c, IMemory m)
        {
            LibCd.CdDataCallback(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdDataSync_main(CpuContext c, IMemory m)
        {
            LibCd.CdDataSync(c, m);
        }

        /// <summary>
        /// Converts the sector number in A0 into three BCD bytes: minutes at offset 0, seconds at
        /// offset 1 and frames at offset 2, written at the pointer in A1. That pointer is returned
        /// in V0. Division uses multiply-high reciprocal constants rather than a divide. Example:
        /// A0 = 16 becomes 166 = 2*75 + 16, so the bytes written are 0x00, 0x02, 0x16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdIntToPos_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // V1 = 0x1B4E81B5. The high word of A0*V1 shifted right by 3 is A0/75; for 166 the
            // high word is 17 and 17 >> 3 = 2.
            c.V1 = 458096640u;
            c.V1 = c.V1 | 33205u;
            // Adds the 150-sector offset, so sector 0 maps to 00:02:00.
            c.A0 = c.A0 + 150u;
            long doubleword = (long)(int)c.A0 * (long)(int)c.V1;
            c.LO = (uint)doubleword;
            c.HI = (uint)(doubleword >> 32);
            c.V0 = c.A1;
            // A1 = 0x88888889. Further down, the high word of the product is added back to the
            // multiplicand and shifted right by 5 to divide by 60.
            c.A1 = 2290614272u;
            c.A1 = c.A1 | 34953u;
            c.V1 = c.HI;
            c.A3 = (uint)((int)c.V1 >> 3);
            // Subtracting the sign bit of A0 rounds the quotient toward zero, so A3 holds A0/75 as
            // signed division.
            c.V1 = (uint)((int)c.A0 >> 31);
            c.A3 = c.A3 - c.V1;
            long doubleword2 = (long)(int)c.A3 * (long)(int)c.A1;
            c.LO = (uint)doubleword2;
            c.HI = (uint)(doubleword2 >> 32);
            // T1 = 0x66666667. The high word of a product with T1, shifted right by 2, divides by
            // 10; this splits each field into tens and ones.
            c.T1 = 1717960704u;
            c.T1 = c.T1 | 26215u;
            // A1 = A3*5 and V1 = A1*15 = A3*75, so A0 becomes the frame remainder 0..74.
            c.A1 = c.A3 << 2;
            c.A1 = c.A1 + c.A3;
            c.V1 = c.A1 << 4;
            c.A2 = c.HI;
            c.V1 = c.V1 - c.A1;
            c.A0 = c.A0 - c.V1;
            long doubleword3 = (long)(int)c.A0 * (long)(int)c.T1;
            c.LO = (uint)doubleword3;
            c.HI = (uint)(doubleword3 >> 32);
            c.V1 = (uint)((int)c.A3 >> 31);
            // T0 = ((hi + A3) >> 5) minus the sign of A3, which is A3/60, the minutes. The
            // following lines take A3 - T0*60 as the seconds, 0..59.
            c.T0 = c.A2 + c.A3;
            c.T0 = (uint)((int)c.T0 >> 5);
            c.T0 = c.T0 - c.V1;
            c.V1 = c.T0 << 4;
            c.V1 = c.V1 - c.T0;
            c.A1 = c.HI;
            c.V1 = c.V1 << 2;
            c.A3 = c.A3 - c.V1;
            long doubleword4 = (long)(int)c.A3 * (long)(int)c.T1;
            c.LO = (uint)doubleword4;
            c.HI = (uint)(doubleword4 >> 32);
            c.V1 = (uint)((int)c.A0 >> 31);
            // Frames split into tens (A1) and ones (A0). A2 = tens*16 + ones is the BCD byte, so
            // 16 frames give 0x16.
            c.A1 = (uint)((int)c.A1 >> 2);
            c.A1 = c.A1 - c.V1;
            c.A2 = c.A1 << 4;
            c.V1 = c.A1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 << 1;
            c.A0 = c.A0 - c.V1;
            c.T3 = c.HI;
            c.A2 = c.A2 + c.A0;
            c.V1 = (uint)((int)c.A3 >> 31);
            long doubleword5 = (long)(int)c.T0 * (long)(int)c.T1;
            c.LO = (uint)doubleword5;
            c.HI = (uint)(doubleword5 >> 32);
            // The frame byte goes to offset 2. V0 still holds the caller's output pointer, copied
            // from A1 before A1 was reused.
            mem.WriteU8(c.V0 + 2u, (byte)c.A2);
            c.A0 = (uint)((int)c.T3 >> 2);
            c.A0 = c.A0 - c.V1;
            c.A1 = c.A0 << 4;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 1;
            c.A3 = c.A3 - c.V1;
            c.A1 = c.A1 + c.A3;
            c.V1 = (uint)((int)c.T0 >> 31);
            // The seconds byte is built the same way and goes to offset 1; 2 seconds gives 0x02.
            mem.WriteU8(c.V0 + 1u, (byte)c.A1);
            c.T1 = c.HI;
            c.A0 = (uint)((int)c.T1 >> 2);
            c.A0 = c.A0 - c.V1;
            c.A1 = c.A0 << 4;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 1;
            c.T0 = c.T0 - c.V1;
            c.A1 = c.A1 + c.T0;
            // The minutes byte goes to offset 0. The BCD form holds for minutes 0..99; larger
            // values carry a tens digit above 9 into the high nibble before the byte is truncated
            // to 8 bits.
            mem.WriteU8(c.V0, (byte)c.A1);
        }

        /// <summary>
        /// Inverse of CdIntToPos_main. Reads three BCD bytes at A0 and returns ((minutes*60 +
        /// seconds)*75 + frames) - 150 in V0. Each byte becomes high nibble*10 + low nibble, with
        /// no digit check, so a nibble above 9 still adds its raw value. Example: 0x00, 0x02, 0x16
        /// gives (0*60 + 2)*75 + 16 - 150 = 16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdPosToInt_main(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU8(c.A0);
            c.A2 = mem.ReadU8(c.A0 + 1u);
            // Computes the high nibble times 10 with shifts, as ((x << 2) + x) << 1.
            c.A1 = c.V1 >> 4;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 & 15u;
            c.V0 = c.V0 + c.V1;
            // Multiplies minutes by 60 as ((v << 4) - v) << 2, which is v*15*4.
            c.A1 = c.V0 << 4;
            c.A1 = c.A1 - c.V0;
            c.A1 = c.A1 << 2;
            c.V1 = c.A2 >> 4;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 1;
            c.A2 = c.A2 & 15u;
            c.V0 = c.V0 + c.A2;
            c.A1 = c.A1 + c.V0;
            // Multiplies total seconds by 75 as (v*5)*16 - v*5.
            c.V1 = c.A1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V0 = c.V1 << 4;
            c.A1 = mem.ReadU8(c.A0 + 2u);
            c.V0 = c.V0 - c.V1;
            c.A0 = c.A1 >> 4;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 1;
            c.A1 = c.A1 & 15u;
            c.V1 = c.V1 + c.A1;
            c.V0 = c.V0 + c.V1;
            // Removes the 150 offset. Positions before 00:02:00 give a negative signed value,
            // which is a large unsigned one.
            c.V0 = c.V0 - 150u;
        }

        /// <summary>
        /// Handles one status event. Here "base" means 2149384192 (0x801D0000), whose words at
        /// +440, +444, +448 and +452 hold the pointers used. The method reads a stable 3-bit
        /// status, drains up to eight bytes into a stack buffer, then updates globals and chooses a
        /// branch through a jump table indexed by status-1. It returns 0 when the status is 0 or
        /// outside 1..5. Otherwise it returns 1, 2, 4 or 6, depending on the inline branch taken.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801C9ED4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The 48-byte frame holds the status copy at SP+16, an eight-byte buffer at SP+24..31,
            // and saved S0, S1 and RA at SP+32, 36 and 40.
            c.SP = c.SP - 48u;
            c.V1 = 2149384192u;
            c.V1 = mem.ReadU32(c.V1 + 440u);
            c.V0 = 1u;
            mem.WriteU32(c.SP + 40u, c.RA);
            mem.WriteU32(c.SP + 36u, c.S1);
            mem.WriteU32(c.SP + 32u, c.S0);
            // Writes 1 through the pointer at base+440 before the status is read; the same write
            // is repeated after the buffer is filled.
            mem.WriteU8(c.V1, (byte)c.V0);
            c.A0 = 2149384192u;
            c.A0 = mem.ReadU32(c.A0 + 452u);
            c.V0 = mem.ReadU8(c.A0);
            c.V0 = c.V0 & 7u;
            mem.WriteU8(c.SP + 16u, (byte)c.V0);
            c.V0 = mem.ReadU8(c.SP + 16u);
            // A zero status skips all processing and returns 0, with S1 cleared.
            if (c.V0 == 0u)
            {
                c.S1 = 0u;
            }
            else
            {
                c.S1 = 0u;
                goto L_801C9F14;
            // Rereads the status until two consecutive reads of the low three bits agree. Each
            // mismatch stores the newer read and tries again, so a changing value is never acted
            // on.
            L_801C9F08:
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.A0);
                c.V0 = c.V0 & 7u;
                mem.WriteU8(c.SP + 16u, (byte)c.V0);
            L_801C9F14:
                c.V0 = mem.ReadU8(c.A0);
                c.V1 = mem.ReadU8(c.SP + 16u);
                c.V0 = c.V0 & 7u;
                if (c.V1 != c.V0)
                {
                    c.S0 = 0u;
                    goto L_801C9F08;
                }
                c.S0 = 0u;
                c.V1 = c.SP + 24u;
                // Reads bytes through the pointer at base+444 while bit 0x20 of the byte at the
                // base+440 pointer is set. It stores at most eight bytes from SP+24 onward, and S0
                // ends as the number read.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 2149384192u;
                    c.V0 = mem.ReadU32(c.V0 + 440u);
                    c.V0 = mem.ReadU8(c.V0);
                    c.V0 = c.V0 & 32u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                        goto L_801C9F3C;
                    }
                    c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                    c.V0 = 2149384192u;
                    c.V0 = mem.ReadU32(c.V0 + 444u);
                    c.V0 = mem.ReadU8(c.V0);
                    c.S0 = c.S0 + 1u;
                    mem.WriteU8(c.V1, (byte)c.V0);
                    c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 1u;
                }
                c.V1 = c.V1 + 1u;
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
            // Zero-fills the unread tail of the buffer up to SP+32, so all eight bytes are
            // defined. For example, three bytes read leaves SP+27..31 cleared. The bound stops
            // just before the saved S0 slot.
            L_801C9F3C:
                if (c.V0 == 0u)
                {
                    c.V0 = c.SP + 24u;
                }
                else
                {
                    c.V0 = c.SP + 24u;
                    c.V1 = c.S0 + c.V0;
                    c.A0 = c.SP + 32u;
                    do
                    {
                        Interrupts.Poll(c, m);
                        mem.WriteU8(c.V1, (byte)0);
                        c.V1 = c.V1 + 1u;
                        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                    } while (c.V0 != 0u);
                }
                // After draining, writes 1 through the base+440 pointer and 7 through both the
                // base+452 and base+448 pointers.
                c.V1 = 2149384192u;
                c.V1 = mem.ReadU32(c.V1 + 440u);
                c.V0 = 1u;
                mem.WriteU8(c.V1, (byte)c.V0);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 + 452u);
                c.V1 = 7u;
                mem.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 + 448u);
                mem.WriteU8(c.V0, (byte)c.V1);
                c.V0 = mem.ReadU8(c.SP + 16u);
                c.V1 = 3u;
                c.V0 = c.V0 & 255u;
                // For status 3, the stored response words are updated only when the table word at
                // base+184 + 4*(byte at base-239) is nonzero. Otherwise the update is skipped and
                // S1 stays 0.
                if (c.V0 == c.V1)
                {
                    c.V0 = 2149384192u;
                    c.V0 = mem.ReadU8(c.V0 - 239u);
                    c.V0 = c.V0 << 2;
                    c.At = 2149384192u;
                    c.At = c.At + c.V0;
                    c.V0 = mem.ReadU32(c.At + 184u);
                    if (c.V0 == 0u)
                    {
                        goto L_801C9FA0;
                    }
                }
                c.V0 = 2149384192u;
                c.V0 = mem.ReadU32(c.V0 - 256u);
                c.V0 = c.V0 & 16u;
                // Counts a rise of bit 0x10. The word at base-248 increments only when the
                // previously stored first byte (word at base-256) had the bit clear and the new
                // first byte has it set.
                if (c.V0 == 0u)
                {
                    c.V0 = mem.ReadU8(c.SP + 24u);
                    c.V0 = c.V0 & 16u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2149384192u;
                        c.V0 = mem.ReadU32(c.V0 - 248u);
                        c.V0 = c.V0 + 1u;
                        c.At = 2149384192u;
                        mem.WriteU32(c.At - 248u, c.V0);
                    }
                }
                // Stores the first two buffer bytes as words at base-256 and base-252. S1 keeps
                // first byte & 0x1D as the flag the later branches test.
                c.V0 = mem.ReadU8(c.SP + 24u);
                c.V1 = mem.ReadU8(c.SP + 25u);
                c.V0 = c.V0 & 255u;
                c.S1 = c.V0 & 29u;
                c.At = 2149384192u;
                mem.WriteU32(c.At - 256u, c.V0);
                c.At = 2149384192u;
                mem.WriteU32(c.At - 252u, c.V1);
            L_801C9FA0:
                c.V0 = mem.ReadU8(c.SP + 16u);
                c.V1 = 5u;
                c.V0 = c.V0 & 255u;
                // For status 5 with a positive word at base-260, func_801C87FC is called. The word
                // is then read again, and only if it is still positive does a second call run.
                // That call passes the table word at base-232 + 4*(byte at base-239) in A1 and the
                // two stored response words in A2 and A3.
                if (c.V0 == c.V1)
                {
                    c.V0 = 2149384192u;
                    c.V0 = mem.ReadU32(c.V0 - 260u);
                    if ((int)c.V0 > 0)
                    {
                        c.A0 = 2149318656u;
                        c.A0 = c.A0 + 2004u;
                        // RA is loaded before each call with the value the callee receives as its
                        // return address. The caller's own RA comes back from SP+40 at exit.
                        c.RA = 2149359812u;
                        func_801C87FC(c, m);
                        c.V0 = 2149384192u;
                        c.V0 = mem.ReadU32(c.V0 - 260u);
                        if ((int)c.V0 > 0)
                        {
                            c.V0 = 2149384192u;
                            c.V0 = mem.ReadU8(c.V0 - 239u);
                            c.A2 = 2149384192u;
                            c.A2 = mem.ReadU32(c.A2 - 256u);
                            c.A3 = 2149384192u;
                            c.A3 = mem.ReadU32(c.A3 - 252u);
                            c.V0 = c.V0 << 2;
                            c.At = 2149384192u;
                            c.At = c.At + c.V0;
                            c.A1 = mem.ReadU32(c.At - 232u);
                            c.A0 = 2149318656u;
                            c.A0 = c.A0 + 2016u;
                            c.RA = 2149359888u;
                            func_801C87FC(c, m);
                        }
                    }
                }
                c.V0 = mem.ReadU8(c.SP + 16u);
                // status-1 compared unsigned below 5 sends statuses 1..5 to the jump table at
                // 0x801C0000+2076. Statuses 6 and 7 skip the table and reach the two calls after
                // it, returning 0.
                c.V1 = c.V0 - 1u;
                c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.V1 << 2;
                }
                else
                {
                    c.V0 = c.V1 << 2;
                    c.At = 2149318656u;
                    c.At = c.At + c.V0;
                    c.V0 = mem.ReadU32(c.At + 2076u);
                    // Known table targets jump to the inline branches below. Any other target goes
                    // to Dispatcher.Call, and the method returns right after that call.
                    uint @as = c.V0;
                    if (@as <= 2149360192u)
                    {
                        if (@as == 2149359936u) goto L_801CA140;
                        if (@as == 2149360192u) goto L_801CA240;
                    }
                    else
                    {
                        if (@as == 2149360268u) goto L_801CA28C;
                        if (@as == 2149360400u) goto L_801CA310;
                        if (@as == 2149360532u) goto L_801CA394;
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                // With S1 set, this branch stores 5 at base+464 and returns 2. With S1 clear, the
                // word at base-72 + 4*(byte at base-239) decides: if nonzero it stores 3 and
                // returns 1, otherwise it stores 2 and returns 2. Each path copies the buffer to
                // 0x801E0000+5864.
                L_801CA140:
                    if (c.S1 == 0u)
                    {
                        c.V0 = 5u;
                    }
                    else
                    {
                        c.V0 = 5u;
                        c.V1 = 2149384192u;
                        c.V1 = c.V1 + 464u;
                        mem.WriteU8(c.V1, (byte)c.V0);
                        c.V1 = 2149449728u;
                        c.V1 = c.V1 + 5864u;
                        if (c.V1 == 0u)
                        {
                            c.A1 = c.SP + 24u;
                            goto L_801CA2C0;
                        }
                        // Copies eight bytes. A0 counts from 7 down to uint.MaxValue (-1), so the
                        // loop body runs for counts 7 through 0.
                        c.A1 = c.SP + 24u;
                        c.A0 = 7u;
                        c.A2 = uint.MaxValue;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1 = c.A1 + 1u;
                            c.A0 = c.A0 - 1u;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (c.A0 == c.A2)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 1u;
                        }
                        c.V1 = c.V1 + 1u;
                        c.V0 = 2u;
                        goto L_801CA514;
                    }
                    c.V0 = 2149384192u;
                    c.V0 = mem.ReadU8(c.V0 - 239u);
                    c.V0 = c.V0 << 2;
                    c.At = 2149384192u;
                    c.At = c.At + c.V0;
                    c.V0 = mem.ReadU32(c.At - 72u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 3u;
                    }
                    else
                    {
                        c.V0 = 3u;
                        c.V1 = 2149384192u;
                        c.V1 = c.V1 + 464u;
                        mem.WriteU8(c.V1, (byte)c.V0);
                        c.V1 = 2149449728u;
                        c.V1 = c.V1 + 5864u;
                        if (c.V1 == 0u)
                        {
                            c.A1 = c.SP + 24u;
                        }
                        else
                        {
                            c.A1 = c.SP + 24u;
                            c.A0 = 7u;
                            c.A2 = uint.MaxValue;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU8(c.A1);
                                c.A1 = c.A1 + 1u;
                                c.A0 = c.A0 - 1u;
                                mem.WriteU8(c.V1, (byte)c.V0);
                                if (c.A0 == c.A2)
                                {
                                    break;
                                }
                                c.V1 = c.V1 + 1u;
                            }
                            c.V1 = c.V1 + 1u;
                        }
                        c.V0 = 1u;
                        goto L_801CA514;
                    }
                    c.V1 = 2149384192u;
                    c.V1 = c.V1 + 464u;
                    c.V0 = 2u;
                    mem.WriteU8(c.V1, (byte)c.V0);
                    c.V1 = 2149449728u;
                    c.V1 = c.V1 + 5864u;
                    if (c.V1 == 0u)
                    {
                        c.A1 = c.SP + 24u;
                        goto L_801CA2C0;
                    }
                    c.A1 = c.SP + 24u;
                    c.A0 = 7u;
                    c.A2 = uint.MaxValue;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.A1);
                        c.A1 = c.A1 + 1u;
                        c.A0 = c.A0 - 1u;
                        mem.WriteU8(c.V1, (byte)c.V0);
                        if (c.A0 == c.A2)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 1u;
                    }
                    c.V1 = c.V1 + 1u;
                    c.V0 = 2u;
                    goto L_801CA514;
                // Stores 5 at base+464 when S1 is set and 2 otherwise, copies the buffer to
                // 0x801E0000+5864, and returns 2.
                L_801CA240:
                    if (c.S1 == 0u)
                    {
                        c.V0 = 2u;
                    }
                    else
                    {
                        c.V0 = 2u;
                        c.V0 = 5u;
                    }
                    c.At = 2149384192u;
                    mem.WriteU8(c.At + 464u, (byte)c.V0);
                    c.V1 = 2149449728u;
                    c.V1 = c.V1 + 5864u;
                    if (c.V1 == 0u)
                    {
                        c.A1 = c.SP + 24u;
                    }
                    else
                    {
                        c.A1 = c.SP + 24u;
                        c.A0 = 7u;
                        c.A2 = uint.MaxValue;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1 = c.A1 + 1u;
                            c.A0 = c.A0 - 1u;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (c.A0 == c.A2)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 1u;
                        }
                        c.V1 = c.V1 + 1u;
                    }
                L_801CA2C0:
                    c.V0 = 2u;
                    goto L_801CA514;
                // If exactly one byte was read (S0 == 1), S1 is cleared. The result, 5 or 1, goes
                // to base+465 and the buffer is copied to 0x801E0000+5872. Then the base+440 and
                // base+452 pointer targets are both zeroed and 4 is returned.
                L_801CA28C:
                    if (c.S1 == 0u)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        c.V0 = 1u;
                        if (c.S0 == c.V0)
                        {
                            c.S1 = 0u;
                        }
                        if (c.S1 == 0u)
                        {
                            c.V0 = 1u;
                        }
                        else
                        {
                            c.V0 = 1u;
                            c.V0 = 5u;
                        }
                    }
                    c.At = 2149384192u;
                    mem.WriteU8(c.At + 465u, (byte)c.V0);
                    c.V1 = 2149449728u;
                    c.V1 = c.V1 + 5872u;
                    if (c.V1 == 0u)
                    {
                        c.A1 = c.SP + 24u;
                    }
                    else
                    {
                        c.A1 = c.SP + 24u;
                        c.A0 = 7u;
                        c.A2 = uint.MaxValue;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1 = c.A1 + 1u;
                            c.A0 = c.A0 - 1u;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (c.A0 == c.A2)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 1u;
                        }
                        c.V1 = c.V1 + 1u;
                    }
                    c.V0 = 2149384192u;
                    c.V0 = mem.ReadU32(c.V0 + 440u);
                    mem.WriteU8(c.V0, (byte)0);
                    c.V1 = 2149384192u;
                    c.V1 = mem.ReadU32(c.V1 + 452u);
                    c.V0 = 4u;
                    mem.WriteU8(c.V1, (byte)0);
                    goto L_801CA514;
                // Stores 4 at base+466 and copies it to base+465 by reading it back. The buffer is
                // copied to both 0x801E0000+5880 and +5872, and 4 is returned.
                L_801CA310:
                    c.A0 = 2149449728u;
                    c.A0 = c.A0 + 5880u;
                    c.V0 = 4u;
                    c.At = 2149384192u;
                    mem.WriteU8(c.At + 466u, (byte)c.V0);
                    c.V0 = 2149384192u;
                    c.V0 = mem.ReadU8(c.V0 + 466u);
                    c.A1 = c.SP + 24u;
                    c.At = 2149384192u;
                    mem.WriteU8(c.At + 465u, (byte)c.V0);
                    if (c.A0 == 0u)
                    {
                        c.V1 = 7u;
                    }
                    else
                    {
                        c.V1 = 7u;
                        c.A2 = uint.MaxValue;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1 = c.A1 + 1u;
                            c.V1 = c.V1 - 1u;
                            mem.WriteU8(c.A0, (byte)c.V0);
                            if (c.V1 == c.A2)
                            {
                                break;
                            }
                            c.A0 = c.A0 + 1u;
                        }
                        c.A0 = c.A0 + 1u;
                    }
                    c.V1 = 2149449728u;
                    c.V1 = c.V1 + 5872u;
                    if (c.V1 == 0u)
                    {
                        c.A1 = c.SP + 24u;
                    }
                    else
                    {
                        c.A1 = c.SP + 24u;
                        c.A0 = 7u;
                        c.A2 = uint.MaxValue;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1 = c.A1 + 1u;
                            c.A0 = c.A0 - 1u;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (c.A0 == c.A2)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 1u;
                        }
                        c.V1 = c.V1 + 1u;
                    }
                    c.V0 = 4u;
                    goto L_801CA514;
                // Stores 5 at base+465 and copies it into base+464 by reading it back. The buffer
                // is copied to both 0x801E0000+5864 and +5872, and 6 is returned.
                L_801CA394:
                    c.A0 = 2149449728u;
                    c.A0 = c.A0 + 5864u;
                    c.A1 = c.SP + 24u;
                    c.V0 = 5u;
                    c.At = 2149384192u;
                    mem.WriteU8(c.At + 465u, (byte)c.V0);
                    c.V1 = 2149384192u;
                    c.V1 = mem.ReadU8(c.V1 + 465u);
                    c.V0 = 2149384192u;
                    c.V0 = c.V0 + 464u;
                    mem.WriteU8(c.V0, (byte)c.V1);
                    if (c.A0 == 0u)
                    {
                        c.V1 = 7u;
                    }
                    else
                    {
                        c.V1 = 7u;
                        c.A2 = uint.MaxValue;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1 = c.A1 + 1u;
                            c.V1 = c.V1 - 1u;
                            mem.WriteU8(c.A0, (byte)c.V0);
                            if (c.V1 == c.A2)
                            {
                                break;
                            }
                            c.A0 = c.A0 + 1u;
                        }
                        c.A0 = c.A0 + 1u;
                    }
                    c.V1 = 2149449728u;
                    c.V1 = c.V1 + 5872u;
                    if (c.V1 == 0u)
                    {
                        c.A1 = c.SP + 24u;
                    }
                    else
                    {
                        c.A1 = c.SP + 24u;
                        c.A0 = 7u;
                        c.A2 = uint.MaxValue;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1 = c.A1 + 1u;
                            c.A0 = c.A0 - 1u;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (c.A0 == c.A2)
                            {
                                break;
                            }
                            c.V1 = c.V1 + 1u;
                        }
                        c.V1 = c.V1 + 1u;
                    }
                    c.V0 = 6u;
                    goto L_801CA514;
                }
                // Statuses outside 1..5 arrive here. func_801C87B4 is called with an address in
                // the 0x801C0000 area, then func_801C87FC with the status in A1, and the method
                // falls through to return 0.
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 2044u;
                c.RA = 2149360684u;
                func_801C87B4(c, m);
                c.A1 = mem.ReadU8(c.SP + 16u);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 2064u;
                c.RA = 2149360704u;
                func_801C87FC(c, m);
            }
            c.V0 = 0u;
        // Common exit: restores RA, S1 and S0 and releases the 48-byte frame. V0 keeps the code
        // set by whichever path reached here.
        L_801CA514:
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S1 = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Forwards to LibCd.CdSync under the CD_sync entry name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_sync_main(CpuContext c, IMemory m)
        {
            LibCd.CdSync(c, m);
        }

        /// <summary>
        /// Reaches the same LibCd.CdReady target as CdReady_main, under a second entry name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_ready_main(CpuContext c, IMemory m)
        {
            LibCd.CdReady(c, m);
        }

    }
}
