/*
 * Waits on input or a limit, handles single masks from func_80062C10, and fills an object's words
 * at +3992..+4008. Each handler writes a state code (1, 2, 3, 13, 14, 17 or 18) through the
 * pointer passed in A0. The wait loops set up a local block at SP+16 with func_8006C4AC and call
 * Interrupts.Poll on every pass. They stop when func_8006C4E8 returns 1 for a limit of 600, 240 or
 * 360. func_800648C4 points +3992 at a record in its own stack frame, laid out the way
 * func_80064994 edits it. func_80064780 passes data kept near 0x800A97FC to func_80068D60.
 */
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Ends when func_8006C4E8 returns 1 for the limit of 600, or when mask bit 0x2000000 is
        /// set. Only the mask exit calls func_8006C574(1) and func_800687BC. Both exits read the
        /// mask again and write 2 to *A0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006445C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 32u, c.S2);
            c.S2 = c.A0;
            c.A0 = c.SP + 16u;
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 28u, c.S1);
            a.WriteU32(c.SP + 24u, c.S0);
            c.RA = 2147894396u;
            func_8006C4AC(c, m);
            c.S1 = 1u;
            c.S0 = 33554432u;
            c.A0 = c.SP + 16u;
            while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A1 = 600u;
            c.RA = 2147894416u;
            func_8006C4E8(c, m);
            if (c.V0 == c.S1) {goto L0;}
            c.RA = 2147894432u;
            func_80062C10(c, m);
            c.V0 = c.V0 & c.S0;
            if (c.V0 != 0u) {
                break;
            }
            c.RA = 2147894452u;
            func_8006C514(c, m);
            // A0 is reloaded on each pass because the calls may change it; func_8006C4E8 needs
            // SP+16 every time.
            c.A0 = c.SP + 16u;
            }
            c.A0 = 1u;
            c.RA = 2147894468u;
            func_8006C574(c, m);
            c.RA = 2147894476u;
            func_800687BC(c, m);
            L0:;
            c.RA = 2147894484u;
            func_80062C10(c, m);
            c.V0 = 2u;
            a.WriteU32(c.S2, c.V0);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// SsGetMute is checked first on each pass, so a nonzero result ends the wait without
        /// another func_8006C4E8 call. Otherwise the loop runs until func_8006C4E8 returns 1 for
        /// the limit of 240. Either exit writes 1 to *A0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800644F8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = c.A0;
            c.A0 = c.SP + 16u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.RA = 2147894548u;
            func_8006C4AC(c, m);
            c.S0 = 1u;
            do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.RA = 2147894560u;
            SsGetMute(c, m);
            if (c.V0 != 0u) {
                c.A0 = c.SP + 16u;
                break;
            }
            c.A0 = c.SP + 16u;
            c.A1 = 240u;
            c.RA = 2147894576u;
            func_8006C4E8(c, m);
            } while (c.V0 != c.S0);
            c.RA = 2147894592u;
            func_80062C10(c, m);
            c.V0 = 1u;
            a.WriteU32(c.S1, c.V0);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Waits up to the limit of 360. The first branch needs the whole mask to equal 0x9200000;
        /// it makes four func_8006C574(1) calls, writes code 3, then calls func_8006C014(0),
        /// func_800687BC and func_8006CCBC. Bit 0x2000000 writes 14 at once. Reaching the limit
        /// calls func_800631DC and also writes 14.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80064560(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 28u, c.RA);
            c.A0 = c.SP + 16u;
            c.RA = 2147894648u;
            func_8006C4AC(c, m);
            while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.RA = 2147894656u;
            func_80062C10(c, m);
            c.V1 = c.V0;
            c.V0 = 153092096u;
            if (c.V1 != c.V0) {
                c.V0 = 31457280u;
            } else {
            c.V0 = 31457280u;
            c.A0 = 1u;
            c.RA = 2147894680u;
            func_8006C574(c, m);
            c.A0 = 1u;
            c.RA = 2147894688u;
            func_8006C574(c, m);
            c.A0 = 1u;
            c.RA = 2147894696u;
            func_8006C574(c, m);
            c.A0 = 1u;
            c.RA = 2147894704u;
            func_8006C574(c, m);
            c.V0 = 3u;
            a.WriteU32(c.S0, c.V0);
            c.A0 = 0u;
            c.RA = 2147894720u;
            func_8006C014(c, m);
            c.RA = 2147894728u;
            func_800687BC(c, m);
            c.RA = 2147894736u;
            func_8006CCBC(c, m);
            goto L1;
            }
            // 0x1E00000 | 60 = 0x1E0003C. Any of these bits keeps the loop waiting, even if
            // 0x2000000 is also in the mask.
            c.V0 = c.V0 | 60u;
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0u) {
                c.A0 = c.SP + 16u;
            } else {
            c.A0 = c.SP + 16u;
            c.V0 = 33554432u;
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0u) {
                c.V0 = 14u;
                goto L0;
            }
            c.V0 = 14u;
            c.A0 = c.SP + 16u;
            }
            c.A1 = 360u;
            c.RA = 2147894788u;
            func_8006C4E8(c, m);
            c.V1 = 1u;
            if (c.V0 == c.V1) {
                break;
            }
            c.RA = 2147894808u;
            func_8006C514(c, m);
            }
            c.RA = 2147894824u;
            func_800631DC(c, m);
            c.V0 = 14u;
            L0:;
            a.WriteU32(c.S0, c.V0);
            L1:;
            c.RA = 2147894840u;
            func_80062C10(c, m);
            c.RA = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Passes A0 to func_800689E8 and func_80068A34, then fills five words. +3996 gets
        /// 0x800646A8 and +4004 gets 0x80064780 (0x80060000 plus 18088 and 18304), matching the
        /// names of func_800646A8 and func_80064780 below. +3992, +4000 and +4008 are set to 0.
        /// func_80066364 is called only after all five are set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006464C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147894880u;
            func_800689E8(c, m);
            c.A0 = c.S0;
            c.RA = 2147894888u;
            func_80068A34(c, m);
            c.A0 = c.S0;
            c.V0 = 2147876864u;
            c.V0 = c.V0 + 18088u;
            a.WriteU32(c.A0 + 3996u, c.V0);
            c.V0 = 2147876864u;
            c.V0 = c.V0 + 18304u;
            a.WriteU32(c.A0 + 3992u, 0u);
            a.WriteU32(c.A0 + 4000u, 0u);
            a.WriteU32(c.A0 + 4004u, c.V0);
            a.WriteU32(c.A0 + 4008u, 0u);
            c.RA = 2147894932u;
            func_80066364(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// The elapsed test comes first. When the counter at 0x800A0000+5084 is 360 or more past
        /// func_800631CC's value, the routine writes 13 and calls func_800631DC without looking at
        /// the mask. Otherwise an exact 0x9200000 mask runs the code-3 sequence of func_80064560, a
        /// bit of 0x1E0003C does nothing, and bit 0x2000000 writes 18.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800646A8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147894976u;
            func_80062C10(c, m);
            c.S0 = c.V0;
            c.RA = 2147894984u;
            func_800631CC(c, m);
            c.V1 = 2148139008u;
            c.V1 = a.ReadU32(c.V1 + 5084u);
            c.V1 = c.V1 - c.V0;
            // Signed test: with a value of 500, counter 859 still reads input and 860 writes 13.
            c.V1 = ((int)c.V1 < 360 ? 1u : 0u);
            if (c.V1 != 0u) {
                c.V0 = 153092096u;
            } else {
            c.V0 = 153092096u;
            c.V0 = 13u;
            a.WriteU32(c.S1, c.V0);
            c.RA = 2147895024u;
            func_800631DC(c, m);
            goto L0;
            }
            if (c.S0 != c.V0) {
                c.V0 = 31457280u;
            } else {
            c.V0 = 31457280u;
            c.A0 = 1u;
            c.RA = 2147895048u;
            func_8006C574(c, m);
            c.A0 = 1u;
            c.RA = 2147895056u;
            func_8006C574(c, m);
            c.A0 = 1u;
            c.RA = 2147895064u;
            func_8006C574(c, m);
            c.A0 = 1u;
            c.RA = 2147895072u;
            func_8006C574(c, m);
            c.V0 = 3u;
            a.WriteU32(c.S1, c.V0);
            c.A0 = 0u;
            c.RA = 2147895088u;
            func_8006C014(c, m);
            c.RA = 2147895096u;
            func_800687BC(c, m);
            c.RA = 2147895104u;
            func_8006CCBC(c, m);
            goto L0;
            }
            c.V0 = c.V0 | 60u;
            c.V0 = c.S0 & c.V0;
            if (c.V0 != 0u) {
                c.V0 = 33554432u;
            } else {
            c.V0 = 33554432u;
            c.V0 = c.S0 & c.V0;
            if (c.V0 == 0u) {
                c.V0 = 18u;
            } else {
            c.V0 = 18u;
            a.WriteU32(c.S1, c.V0);
            }
            }
            L0:;
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Only when the word at 0x800A97FC (0x800B0000 - 26628) is 1 are four func_80068D60 calls
        /// made, each with an address and a pair from GP+524 upward. The second address,
        /// 0x800A9804, is the one func_80064994 passes to func_8008F050. The fourth is the SP+16
        /// buffer, handed first to func_80084C38 with the word at 0x800A9800 and A2 = 1.
        /// func_80068D94 with 0x80010550 and the pair at GP+540 runs on every call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80064780(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 64u;
            a.WriteU32(c.SP + 56u, c.S0);
            c.S0 = 2148204544u;
            c.S0 = c.S0 - 26628u;
            a.WriteU32(c.SP + 60u, c.RA);
            c.V1 = a.ReadU32(c.S0);
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                // The (short) casts sign-extend each halfword, so 0xFFFF arrives as -1.
                c.A1 = (uint)(short)a.ReadU16(c.GP + 524u);
                c.A2 = (uint)(short)a.ReadU16(c.GP + 526u);
                c.A0 = 2148139008u;
                c.A0 = c.A0 + 3888u;
                c.RA = 2147895228u;
                func_80068D60(c, m);
                c.A1 = (uint)(short)a.ReadU16(c.GP + 528u);
                c.A2 = (uint)(short)a.ReadU16(c.GP + 530u);
                c.A0 = c.S0 + 8u;
                c.RA = 2147895244u;
                func_80068D60(c, m);
                c.A1 = (uint)(short)a.ReadU16(c.GP + 532u);
                c.A2 = (uint)(short)a.ReadU16(c.GP + 534u);
                c.A0 = 2148139008u;
                c.A0 = c.A0 + 3896u;
                c.RA = 2147895268u;
                func_80068D60(c, m);
                c.A1 = 2148204544u;
                c.A1 = a.ReadU32(c.A1 - 26624u);
                c.A0 = c.SP + 16u;
                c.A2 = 1u;
                c.RA = 2147895288u;
                func_80084C38(c, m);
                c.A1 = (uint)(short)a.ReadU16(c.GP + 536u);
                c.A2 = (uint)(short)a.ReadU16(c.GP + 538u);
                c.A0 = c.SP + 16u;
                c.RA = 2147895304u;
                func_80068D60(c, m);
            }
            c.A1 = (uint)(short)a.ReadU16(c.GP + 540u);
            c.A2 = (uint)(short)a.ReadU16(c.GP + 542u);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 1360u;
            c.RA = 2147895328u;
            func_80068D94(c, m);
            c.RA = a.ReadU32(c.SP + 60u);
            c.S0 = a.ReadU32(c.SP + 56u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Only a mask exactly equal to 0x9200000 calls func_8006C574(1) and writes 17;
        /// func_8006C514 runs on every call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80064834(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147895368u;
            func_80062C10(c, m);
            c.V1 = 153092096u;
            if (c.V0 == c.V1) {
            c.A0 = 1u;
            c.RA = 2147895388u;
            func_8006C574(c, m);
            c.V0 = 17u;
            a.WriteU32(c.S0, c.V0);
            }
            c.RA = 2147895404u;
            func_8006C514(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Any mask with bit 0x2000000 writes 17, with no func_8006C574 call; func_8006C514 always
        /// follows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80064880(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2147895444u;
            func_80062C10(c, m);
            c.V1 = 33554432u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) {
                c.V0 = 17u;
            } else {
            c.V0 = 17u;
            a.WriteU32(c.S0, c.V0);
            }
            c.RA = 2147895472u;
            func_8006C514(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Builds a record at SP+16 in its own frame and stores its address at A0+3992, so that
        /// pointer is valid only while this call is active. Word +0 starts at 0 and word +4 is set
        /// to 1 or 0. Bytes +8..+39 hold 32 characters and +40 a terminator. Byte +41 is an index
        /// starting at 0, and byte +42 a flag starting at 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800648C4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 72u;
            a.WriteU32(c.SP + 64u, c.S0);
            c.S0 = c.A0;
            c.V0 = 1u;
            a.WriteU32(c.SP + 68u, c.RA);
            a.WriteU32(c.SP + 16u, 0u);
            a.WriteU8(c.SP + 57u, (byte)0);
            a.WriteU8(c.SP + 58u, (byte)c.V0);
            c.RA = 2147895528u;
            func_8006BB88(c, m);
            c.A0 = c.V0;
            c.V0 = 1u;
            // Word +4 is 1 only when func_8006BB88 returns 1 and the words at 0x800AD19C and
            // 0x800A9800 match. Only then are the 32 characters set to 32 (ASCII space) and +40 to
            // 0; otherwise +4 is 0 and those bytes are not written.
            if (c.A0 == c.V0) {
            c.V1 = 2148204544u;
            c.V1 = a.ReadU32(c.V1 - 11876u);
            c.V0 = 2148204544u;
            c.V0 = a.ReadU32(c.V0 - 26624u);
            if (c.V1 != c.V0) {
                c.A1 = 32u;
            } else {
            c.A1 = 32u;
            a.WriteU32(c.SP + 20u, c.A0);
            c.V1 = c.SP + 24u;
            c.A0 = c.SP + 56u;
            // Stores 32 from SP+24 until V1 reaches SP+56, which is exactly 32 bytes.
            do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            a.WriteU8(c.V1, (byte)c.A1);
            c.V1 = c.V1 + 1u;
            c.V0 = (c.V1 < c.A0 ? 1u : 0u);
            } while (c.V0 != 0u);
            a.WriteU8(c.SP + 56u, (byte)0);
            goto L0;
            }
            }
            a.WriteU32(c.SP + 20u, 0u);
            L0:;
            c.A0 = c.S0;
            c.RA = 2147895624u;
            func_800689E8(c, m);
            c.A0 = c.S0;
            c.RA = 2147895632u;
            func_80068A34(c, m);
            c.A0 = c.S0;
            // +3996 gets 0x80064994, matching the name of func_80064994 below, and +4004 gets
            // 0x80064C6C (0x80060000 plus 18836 and 19564).
            c.V0 = c.SP + 16u;
            a.WriteU32(c.A0 + 3992u, c.V0);
            c.V0 = 2147876864u;
            c.V0 = c.V0 + 18836u;
            a.WriteU32(c.A0 + 3996u, c.V0);
            c.V0 = 2147876864u;
            c.V0 = c.V0 + 19564u;
            a.WriteU32(c.A0 + 4000u, 0u);
            a.WriteU32(c.A0 + 4004u, c.V0);
            a.WriteU32(c.A0 + 4008u, 0u);
            c.RA = 2147895680u;
            // func_80066364 runs while this frame, and so the record, is still live.
            func_80066364(c, m);
            c.RA = a.ReadU32(c.SP + 68u);
            c.S0 = a.ReadU32(c.SP + 64u);
            c.SP = c.SP + 72u;
        }

        /// <summary>
        /// Reads the record at A0+3992 in func_800648C4's layout. When word +4 is 1, bits 8 and 4
        /// move the index at +41, wrapping over 0..31, and bits 32 and 16 step the character at +8
        /// plus that index. When word +4 is not 1 but word +0 is 1, bits 8 and 4 set flag +42. Bit
        /// 0x2000000 switches mode or finishes, and a bit of 0x1E00000 only calls func_800687BC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80064994(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.S2 + 3992u);
            c.RA = 2147895736u;
            func_80062C10(c, m);
            c.V1 = c.V0;
            c.V0 = c.V1 & 8u;
            if (c.V0 == 0u) {
                c.V0 = c.V1 & 4u;
            } else {
            c.V0 = c.V1 & 4u;
            c.V0 = a.ReadU32(c.S0 + 4u);
            c.V1 = 1u;
            if (c.V0 == c.V1) {
            c.A0 = 0u;
            c.RA = 2147895776u;
            func_8006C574(c, m);
            // Wrap example: 31 + 1 = 32 fails the signed < 32 test and is stored as 0.
            c.V0 = a.ReadU8(c.S0 + 41u);
            c.V0 = c.V0 + 1u;
            a.WriteU8(c.S0 + 41u, (byte)c.V0);
            c.V0 = c.V0 << 24;
            c.V0 = (uint)(((int)c.V0) >> 24);
            c.V0 = ((int)c.V0 < 32 ? 1u : 0u);
            if (c.V0 != 0u) {goto L3;}
            a.WriteU8(c.S0 + 41u, (byte)0);
            goto L3;
            }
            // The flag changes only when word +0 is 1. Bit 8 sets it from 0 and bit 4 clears it
            // from 1, each with func_8006C574(0).
            c.V0 = a.ReadU32(c.S0);
            if (c.V0 != c.V1) {goto L3;}
            c.V0 = a.ReadU8(c.S0 + 42u);
            if (c.V0 != 0u) {goto L3;}
            c.A0 = 0u;
            c.RA = 2147895860u;
            func_8006C574(c, m);
            c.V0 = 1u;
            a.WriteU8(c.S0 + 42u, (byte)c.V0);
            goto L3;
            }
            if (c.V0 == 0u) {
                c.A0 = 1u;
            } else {
            c.A0 = 1u;
            c.V0 = a.ReadU32(c.S0 + 4u);
            if (c.V0 == c.A0) {
            c.A0 = 0u;
            c.RA = 2147895904u;
            func_8006C574(c, m);
            c.V0 = a.ReadU8(c.S0 + 41u);
            c.V0 = c.V0 - 1u;
            a.WriteU8(c.S0 + 41u, (byte)c.V0);
            // Shifting left by 24 moves the byte's sign into bit 31, so 0 - 1 = 255 reads as
            // negative and becomes 31.
            c.V0 = c.V0 << 24;
            if ((int)c.V0 >= 0) {
                c.V0 = 31u;
                goto L3;
            }
            c.V0 = 31u;
            a.WriteU8(c.S0 + 41u, (byte)c.V0);
            goto L3;
            }
            c.V1 = a.ReadU32(c.S0);
            if (c.V1 != c.A0) {goto L3;}
            c.V0 = a.ReadU8(c.S0 + 42u);
            if (c.V0 != c.V1) {goto L3;}
            c.A0 = 0u;
            c.RA = 2147895980u;
            func_8006C574(c, m);
            a.WriteU8(c.S0 + 42u, (byte)0);
            goto L3;
            }
            c.V0 = c.V1 & 32u;
            if (c.V0 == 0u) {
                c.V0 = 1u;
            } else {
            c.V0 = 1u;
            c.V1 = a.ReadU32(c.S0 + 4u);
            if (c.V1 != c.V0) {goto L3;}
            // Bit 32 steps backward through the cycle A..Z, space, a..z. Space becomes 'Z', 'A'
            // becomes 'z', 'a' becomes space, and any other byte drops by 1.
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 41u);
            c.V0 = c.S0 + c.V0;
            c.V1 = a.ReadU8(c.V0 + 8u);
            c.V0 = 32u;
            c.A0 = c.V1 & 255u;
            if (c.A0 != c.V0) {
                c.V0 = 65u;
            } else {
            c.V0 = 65u;
            c.V1 = 90u;
            goto L1;
            }
            if (c.A0 != c.V0) {
                c.V0 = 97u;
            } else {
            c.V0 = 97u;
            c.V1 = 122u;
            goto L1;
            }
            if (c.A0 == c.V0) {
                c.V1 = c.V1 - 1u;
                goto L0;
            }
            c.V1 = c.V1 - 1u;
            goto L1;
            }
            c.V0 = c.V1 & 16u;
            if (c.V0 == 0u) {
                c.V0 = 1u;
                goto L2;
            }
            c.V0 = 1u;
            c.V1 = a.ReadU32(c.S0 + 4u);
            if (c.V1 != c.V0) {goto L3;}
            // Bit 16 steps forward through the same cycle. Space becomes 'a', 'z' becomes 'A', 'Z'
            // becomes space, and any other byte rises by 1.
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 41u);
            c.V0 = c.S0 + c.V0;
            c.V1 = a.ReadU8(c.V0 + 8u);
            c.V0 = 32u;
            c.A0 = c.V1 & 255u;
            if (c.A0 != c.V0) {
                c.V0 = 122u;
            } else {
            c.V0 = 122u;
            c.V1 = 97u;
            goto L1;
            }
            if (c.A0 != c.V0) {
                c.V0 = 90u;
            } else {
            c.V0 = 90u;
            c.V1 = 65u;
            goto L1;
            }
            if (c.A0 != c.V0) {
                c.V1 = c.V1 + 1u;
                goto L1;
            }
            c.V1 = c.V1 + 1u;
            // L0 turns the result into a space; L1 stores V1 at +8 plus the sign-extended index.
            L0:;
            c.V1 = 32u;
            L1:;
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 41u);
            c.V0 = c.S0 + c.V0;
            a.WriteU8(c.V0 + 8u, (byte)c.V1);
            goto L3;
            // If neither 0x1E00000 nor 0x2000000 bits are set, the call returns before
            // func_800687BC.
            L2:;
            c.V0 = 31457280u;
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0u) {
                c.V0 = 33554432u;
            } else {
            c.V0 = 33554432u;
            c.V0 = c.V1 & c.V0;
            if (c.V0 == 0u) {
                c.S1 = 1u;
                goto L4;
            }
            c.S1 = 1u;
            c.V0 = a.ReadU32(c.S0 + 4u);
            // In edit mode, bit 0x2000000 leaves it: word +4 becomes 0, word +0 becomes 1, and
            // flag +42 becomes 1.
            if (c.V0 == c.S1) {
            c.A0 = 0u;
            c.RA = 2147896256u;
            func_8006C574(c, m);
            c.V0 = 1u;
            a.WriteU32(c.S0 + 4u, 0u);
            a.WriteU32(c.S0, c.S1);
            a.WriteU8(c.S0 + 42u, (byte)c.V0);
            } else {
            c.V0 = a.ReadU32(c.S0);
            if (c.V0 == c.S1) {
            c.S1 = a.ReadU8(c.S0 + 42u);
            // Flag 1 re-enters edit mode with the index at 0. Flag 0 passes 0x800A9804 and the
            // characters at +8 to func_8008F050, calls func_8006C574(1), writes 14 and calls
            // func_8006CCBC.
            if (c.S1 == c.V0) {
            c.A0 = 0u;
            c.RA = 2147896316u;
            func_8006C574(c, m);
            a.WriteU32(c.S0 + 4u, c.S1);
            a.WriteU32(c.S0, 0u);
            a.WriteU8(c.S0 + 41u, (byte)0);
            } else {
            c.A0 = 2148204544u;
            c.A0 = c.A0 - 26620u;
            c.A1 = c.S0 + 8u;
            c.RA = 2147896348u;
            func_8008F050(c, m);
            c.A0 = 1u;
            c.RA = 2147896356u;
            func_8006C574(c, m);
            c.V0 = 14u;
            a.WriteU32(c.S2, c.V0);
            c.RA = 2147896368u;
            func_8006CCBC(c, m);
            }
            } else {
            // When neither word is 1, writes 14 without calling func_8008F050.
            c.A0 = 1u;
            c.RA = 2147896384u;
            func_8006C574(c, m);
            c.V0 = 14u;
            a.WriteU32(c.S2, c.V0);
            }
            }
            }
            L3:;
            c.RA = 2147896400u;
            func_800687BC(c, m);
            L4:;
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
    }
}
