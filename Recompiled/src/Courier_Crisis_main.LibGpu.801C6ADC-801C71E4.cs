/*
 * Drives words reached through pointers kept in globals, parses two kinds of packed data blocks,
 * and fills byte ranges, all on a shared CpuContext and PSMemory. Each method takes arguments in
 * A0–A3, with a fifth at the caller's SP+16, and returns its result in V0. Methods that call
 * others save RA and any S registers in a frame taken from SP and restore them before returning.
 * OpenTIM_main and OpenTMD_main store cursors and table pointers in globals near 2149449728, which
 * ReadTIM_main and ReadTMD_main then read and advance, so an Open call must come before its Read
 * calls. func_801C70C4 and func_801C71E4 do the parsing for those pairs and report details through
 * func_801C87FC when GetGraphDebug_main returns 2.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Courier_Crisis_main
    {
        /// <summary>
        /// Calls VSync_main(-1) and then decides whether a timeout has occurred; "global -N" below
        /// means the word at 2149384192 minus N. The timeout path runs when the VSync result is
        /// above the signed word at global -2452. Otherwise it runs when the counter at global
        /// -2448, which is incremented on each such call, already exceeded 983040. On timeout it
        /// reports state through two func_801C87FC calls, resets and rewrites several words with
        /// interrupts masked, and returns 0xFFFFFFFF; otherwise it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C6ADC(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // The 32-byte frame holds RA at SP+24, and SP+16 carries the fifth argument for the
            // first report.
            c.SP -= 32;
            p.WriteU32(c.SP + 24, c.RA);
            c.A0 = 4294967295u;
            c.RA = 2149346028u;
            VSync_main(c, m);
            c.V1 = 2149384192u;
            c.V1 = p.ReadU32(c.V1 -2452);
            // Signed compare: V1 becomes 1 when the stored limit is below the VSync result, which
            // sends control straight to the timeout path without touching the counter.
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            bool timedOut = true;
            if (c.V1 == 0u)
            {
                c.V1 = 2149384192u;
                // Post-increment: V1 keeps the old count for the compare below while count plus
                // one is stored back. Example: an old count of 983041 is above 983040, so this
                // call times out; an old count of 983040 does not.
                c.V1 = p.ReadU32(c.V1 -2448);
                c.V0 = c.V1 + 1;
                c.At = 2149384192u;
                p.WriteU32(c.At -2448, c.V0);
                c.V0 = 983040u;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                timedOut = c.V0 != 0u;
            }
            if (timedOut)
            {
                c.V1 = 2149384192u;
                c.V1 = p.ReadU32(c.V1 -2520);
                // First report: A1 is global -2472 minus global -2468 kept to its low six bits, A2
                // and A3 are the words behind the pointers in -2520 and -2508, and the word behind
                // -2516 goes to SP+16. Example: 70 minus 5 gives 65, masked to 1.
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1152;
                c.V0 = p.ReadU32(c.V1 + 0);
                c.A1 = 2149384192u;
                c.A1 = p.ReadU32(c.A1 -2472);
                c.V0 = 2149384192u;
                c.V0 = p.ReadU32(c.V0 -2516);
                c.T0 = 2149384192u;
                c.T0 = p.ReadU32(c.T0 -2468);
                c.V0 = p.ReadU32(c.V0 + 0);
                c.A1 = c.A1 - c.T0;
                p.WriteU32(c.SP + 16, c.V0);
                c.V0 = 2149384192u;
                c.V0 = p.ReadU32(c.V0 -2508);
                c.A2 = p.ReadU32(c.V1 + 0);
                c.A3 = p.ReadU32(c.V0 + 0);
                c.A1 = c.A1 & 63u;
                c.RA = 2149346172u;
                func_801C87FC(c, m);
                c.V0 = 2149384192u;
                // V0 holds the address of global -2488 here, not its value, so the second report
                // passes the values of globals -2488, -2484 and -2480.
                c.V0 = c.V0 -2488;
                c.A1 = p.ReadU32(c.V0 + 0);
                c.A2 = 2149384192u;
                c.A2 = p.ReadU32(c.A2 -2484);
                c.A3 = 2149384192u;
                c.A3 = p.ReadU32(c.A3 -2480);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1204;
                c.RA = 2149346216u;
                func_801C87FC(c, m);
                // Interrupts are masked with 0 before the resets; SetIntrMask_main's result in V0
                // is kept at global -2456 so the same mask can be restored at the end.
                c.A0 = 0u;
                c.RA = 2149346224u;
                SetIntrMask_main(c, m);
                c.At = 2149384192u;
                // Both -2468 and -2472 end at zero: -2468 is cleared and then read back into
                // -2472.
                p.WriteU32(c.At -2468, 0u);
                c.V1 = 2149384192u;
                c.V1 = p.ReadU32(c.V1 -2468);
                c.At = 2149384192u;
                p.WriteU32(c.At -2456, c.V0);
                c.At = 2149384192u;
                p.WriteU32(c.At -2472, c.V1);
                c.V1 = 2149384192u;
                c.V1 = p.ReadU32(c.V1 -2508);
                // Writes go through the pointers in -2508, -2492 and -2520. The word behind -2492
                // is read, has bit 2048 set, and is written back with its other bits kept. The
                // word behind -2520 receives two values in order, 33554432 and then 16777216.
                c.V0 = 1025u;
                p.WriteU32(c.V1 + 0, c.V0);
                c.V1 = 2149384192u;
                c.V1 = p.ReadU32(c.V1 -2492);
                c.V0 = p.ReadU32(c.V1 + 0);
                c.V0 = c.V0 | 2048u;
                p.WriteU32(c.V1 + 0, c.V0);
                c.V1 = 2149384192u;
                c.V1 = p.ReadU32(c.V1 -2520);
                c.V0 = 33554432u;
                p.WriteU32(c.V1 + 0, c.V0);
                c.V1 = 2149384192u;
                c.V1 = p.ReadU32(c.V1 -2520);
                c.V0 = 16777216u;
                p.WriteU32(c.V1 + 0, c.V0);
                // Restores the mask saved at global -2456, then returns 0xFFFFFFFF as the timeout
                // result.
                c.A0 = 2149384192u;
                c.A0 = p.ReadU32(c.A0 -2456);
                c.RA = 2149346348u;
                SetIntrMask_main(c, m);
                c.V0 = 4294967295u;
            }
            else
            {
                c.V0 = 0u;
            }
            // Both paths restore RA and release the frame; V0 is the only result.
            c.RA = p.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Writes 268435456|7 to the word behind global -2520 (offsets from 2149384192, as above).
        /// It then classifies the word behind global -2524 by its low 24 bits and by bit 8 of A0,
        /// returning a code from 0 to 4 in V0. It takes no frame and calls nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C6C48(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V1 = 268435456u;
            c.V0 = 2149384192u;
            c.V0 = p.ReadU32(c.V0 -2520);
            c.V1 = c.V1 | 7u;
            p.WriteU32(c.V0 + 0, c.V1);
            c.A1 = 2149384192u;
            c.A1 = p.ReadU32(c.A1 -2524);
            // 16711680|65535 forms the mask 16777215, which keeps the low 24 bits; a masked value
            // of exactly 2 takes the short path below.
            c.V1 = 16711680u;
            c.V0 = p.ReadU32(c.A1 + 0);
            c.V1 = c.V1 | 65535u;
            c.V0 = c.V0 & c.V1;
            c.V1 = 2u;
            if (c.V0 == c.V1)
            {
                c.V1 = 3774873600u;
            }
            else
            {
                // Builds (word behind -2520 & 16383) | 3774873600 | 4096 and writes it through A1,
                // the pointer loaded from global -2524.
                c.V1 = 3774873600u;
                c.V0 = 2149384192u;
                c.V0 = p.ReadU32(c.V0 -2520);
                c.V0 = p.ReadU32(c.V0 + 0);
                c.V1 = c.V1 | 4096u;
                c.V0 = c.V0 & 16383u;
                c.V0 = c.V0 | c.V1;
                p.WriteU32(c.A1 + 0, c.V0);
                c.V0 = 2149384192u;
                c.V0 = p.ReadU32(c.V0 -2524);
                c.V1 = 2149384192u;
                c.V1 = p.ReadU32(c.V1 -2520);
                c.V0 = p.ReadU32(c.V0 + 0);
                // Bit 4096 of the word behind -2520, read after that write, decides the result.
                // When the bit is clear the method returns 0. When it is set and A0 bit 8 is
                // clear, it returns 1. When both are set, it writes 536870912|1284 through -2520
                // and returns 2.
                c.V0 = p.ReadU32(c.V1 + 0);
                c.V0 = c.V0 & 4096u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A0 & 8u;
                    c.V0 = 0u;
                    return;
                }
                c.V0 = c.A0 & 8u;
                if (c.V0 == 0u)
                {
                    c.V0 = 536870912u;
                    c.V0 = 1u;
                    return;
                }
                c.V0 = 536870912u;
                c.V0 = c.V0 | 1284u;
                p.WriteU32(c.V1 + 0, c.V0);
                c.V0 = 2u;
                return;
            }
            // When the masked value is 2 and A0 bit 8 is set, the method writes 150994945 through
            // -2520 and returns 4; otherwise it returns 3 with no write.
            c.V0 = c.A0 & 8u;
            if (c.V0 != 0u)
            {
                c.A0 = 150994944u;
                c.A0 = c.A0 | 1u;
                c.V1 = 2149384192u;
                c.V1 = p.ReadU32(c.V1 -2520);
                c.V0 = 4u;
                p.WriteU32(c.V1 + 0, c.A0);
                return;
            }
            c.A0 = 150994944u;
            c.V0 = 3u;
        }

        /// <summary>
        /// Fills A2 bytes starting at A0 with the low byte of A1. On return A0 points one past the
        /// last byte written (A0 + A2) and V0 is 0xFFFFFFFF. A count of 0 writes nothing and leaves
        /// A0 unchanged. The 8-byte frame stores nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C6D24(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP -= 8;
            if (c.A2 == 0u)
            {
                c.V0 = c.A2 - 1u;
            }
            else
            {
                // V0 counts down from A2-1 and the loop stops when it wraps to 0xFFFFFFFF, so
                // exactly A2 bytes are written. Example: A2=3 writes A0, A0+1 and A0+2, and leaves
                // A0 at A0+3.
                c.V0 = c.A2 - 1u;
                c.V1 = 4294967295u;
                while (true)
                {
                    // Polling on every byte lets pending interrupts be serviced during a long
                    // fill.
                    Interrupts.Poll(c, m);
                    p.WriteU8(c.A0, (byte)c.A1);
                    c.V0 = c.V0 - 1u;
                    if (c.V0 == c.V1) break;
                    c.A0 = c.A0 + 1u;
                }
                c.A0 = c.A0 + 1u;
            }
            c.SP = c.SP + 8;
        }

        /// <summary>
        /// Transfers to address 160 through Dispatcher.Call with T1 set to 73. It leaves A0–A3 and
        /// the rest of the context as the caller set them, so arguments pass straight through and
        /// the result is whatever the target leaves in the context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C6D50(CpuContext c, IMemory m)
        {
            c.T2 = 160u;
            c.T1 = 73u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Stores A0 at 2149449728+5844 as the cursor that ReadTIM_main parses from and advances,
        /// and returns 0; globals named by a plain number below are offsets from 2149449728.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenTIM_main(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.At = 2149449728u;
            p.WriteU32(c.At + 5844, c.A0);
            c.V0 = 0u;
        }

        /// <summary>
        /// Parses one block at the cursor through func_801C70C4, writing its fields into the buffer
        /// at A0. On success the cursor advances by the returned word count times 4 and V0 is the
        /// buffer pointer. When func_801C70C4 returns 0xFFFFFFFF, the cursor stays put and V0 is 0.
        /// Example: a result of 140 moves the cursor 560 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadTIM_main(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP = c.SP - 24;
            p.WriteU32(c.SP + 16, c.S0);
            // S0, saved at SP+16 first, keeps the caller's buffer across the call, since it serves
            // as both the second argument and the success return.
            c.S0 = c.A0;
            c.A0 = 2149449728u;
            c.A0 = p.ReadU32(c.A0 + 5844);
            p.WriteU32(c.SP + 20, c.RA);
            c.A1 = c.S0;
            c.RA = 2149346704u;
            func_801C70C4(c, m);
            c.A0 = c.V0;
            c.V0 = 4294967295u;
            if (c.A0 == c.V0)
            {
                c.A0 = c.A0 << 2;
                c.V0 = 0u;
            }
            else
            {
                c.A0 = c.A0 << 2;
                c.V1 = 2149449728u;
                c.V1 = p.ReadU32(c.V1 + 5844);
                c.V1 = c.V1 + c.A0;
                c.At = 2149449728u;
                p.WriteU32(c.At + 5844, c.V1);
                c.V0 = c.S0;
            }
            c.RA = p.ReadU32(c.SP + 20);
            c.S0 = p.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls func_801C71E4 with the caller's A0 and A1, passing the addresses of globals 5856
        /// (A2), 5848 (A3) and 5852 (fifth argument) as out-parameters. It then stores the returned
        /// count at global 5860. ReadTMD_main later reads globals 5848, 5852 and 5856.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenTMD_main(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP = c.SP - 32;
            c.V0 = 2149449728u;
            c.V0 = c.V0 + 5852;
            c.A2 = 2149449728u;
            c.A2 = c.A2 + 5856;
            c.A3 = 2149449728u;
            c.A3 = c.A3 + 5848;
            p.WriteU32(c.SP + 24, c.RA);
            // The fifth argument goes at SP+16, where func_801C71E4 reads it as SP+72 after taking
            // its own 56-byte frame.
            p.WriteU32(c.SP + 16, c.V0);
            c.RA = 2149346816u;
            func_801C71E4(c, m);
            c.At = 2149449728u;
            p.WriteU32(c.At + 5860, c.V0);
            c.RA = p.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Calls func_801C737C with the cursor at global 5856 and the record at A0; a negative
        /// result returns 0 with nothing copied. Otherwise it stores the pointers from globals 5848
        /// and 5852 at record+96 and +100 and advances the cursor by the result. For each of eight
        /// 16-bit indices in the record, it copies three halfwords from the 8-byte table entry the
        /// index selects, and returns the record pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadTMD_main(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP = c.SP - 24;
            p.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            c.A0 = 2149449728u;
            c.A0 = p.ReadU32(c.A0 + 5856);
            p.WriteU32(c.SP + 20, c.RA);
            c.A1 = c.S0;
            c.RA = 2149346872u;
            func_801C737C(c, m);
            c.A2 = c.V0;
            if ((int)c.A2 < 0)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.A1 = 2149449728u;
                c.A1 = p.ReadU32(c.A1 + 5848);
                // Indices at record+112, +114, +116 and +118 select entries in the table from
                // global 5852. Each entry's halfwords at 0, 2 and 4 land at record+64..68,
                // +72..76, +80..84 and +88..92, leaving +70, +78, +86 and +94 untouched. Example:
                // index 5 reads from table+40.
                c.V0 = p.ReadU16(c.S0 + 112);
                c.A0 = 2149449728u;
                c.A0 = p.ReadU32(c.A0 + 5852);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                p.WriteU32(c.S0 + 96, c.A1);
                p.WriteU32(c.S0 + 100, c.A0);
                c.V1 = p.ReadU16(c.V0 + 0);
                c.V0 = p.ReadU16(c.S0 + 112);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.S0 + 64, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 2);
                c.V0 = p.ReadU16(c.S0 + 112);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.S0 + 66, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 4);
                c.V0 = p.ReadU16(c.S0 + 114);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.S0 + 68, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 0);
                c.V0 = p.ReadU16(c.S0 + 114);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.S0 + 72, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 2);
                c.V0 = p.ReadU16(c.S0 + 114);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.S0 + 74, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 4);
                c.V0 = p.ReadU16(c.S0 + 116);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.S0 + 76, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 0);
                c.V0 = p.ReadU16(c.S0 + 116);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.S0 + 80, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 2);
                c.V0 = p.ReadU16(c.S0 + 116);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.S0 + 82, (ushort)c.V1);
                c.V1 = p.ReadU16(c.S0 + 118);
                c.V0 = p.ReadU16(c.V0 + 4);
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.A0;
                p.WriteU16(c.S0 + 84, (ushort)c.V0);
                c.V0 = 2149449728u;
                // The cursor advance uses the func_801C737C result in A2 unscaled as a byte count,
                // unlike ReadTIM_main's multiply by 4; a result of 0 leaves the cursor where it
                // was.
                c.V0 = p.ReadU32(c.V0 + 5856);
                c.V1 = p.ReadU16(c.V1 + 0);
                c.V0 = c.V0 + c.A2;
                c.At = 2149449728u;
                p.WriteU32(c.At + 5856, c.V0);
                p.WriteU16(c.S0 + 88, (ushort)c.V1);
                c.V0 = p.ReadU16(c.S0 + 118);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                c.V1 = p.ReadU16(c.V0 + 2);
                c.V0 = p.ReadU16(c.S0 + 118);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                p.WriteU16(c.S0 + 90, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 4);
                // Indices at record+104, +106, +108 and +110 select 8-byte entries in the table
                // from global 5848, held in A1. They fill record+32..36, +40..44, +48..52 and
                // +56..60 the same way.
                c.V0 = p.ReadU16(c.S0 + 104);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 92, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 0);
                c.V0 = p.ReadU16(c.S0 + 104);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 32, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 2);
                c.V0 = p.ReadU16(c.S0 + 104);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 34, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 4);
                c.V0 = p.ReadU16(c.S0 + 106);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 36, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 0);
                c.V0 = p.ReadU16(c.S0 + 106);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 40, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 2);
                c.V0 = p.ReadU16(c.S0 + 106);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 42, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 4);
                c.V0 = p.ReadU16(c.S0 + 108);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 44, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 0);
                c.V0 = p.ReadU16(c.S0 + 108);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 48, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 2);
                c.V0 = p.ReadU16(c.S0 + 108);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 50, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 4);
                c.V0 = p.ReadU16(c.S0 + 110);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 52, (ushort)c.V1);
                c.V0 = p.ReadU16(c.V0 + 0);
                p.WriteU16(c.S0 + 56, (ushort)c.V0);
                c.V0 = p.ReadU16(c.S0 + 110);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                c.V1 = p.ReadU16(c.V0 + 2);
                c.V0 = p.ReadU16(c.S0 + 110);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A1;
                p.WriteU16(c.S0 + 58, (ushort)c.V1);
                c.V1 = p.ReadU16(c.V0 + 4);
                // Returns the record pointer after the last halfword store.
                c.V0 = c.S0;
                p.WriteU16(c.V0 + 60, (ushort)c.V1);
            }
            c.RA = p.ReadU32(c.SP + 20);
            c.S0 = p.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Parses a block at A0 whose first word must be 16, filling five words at A1. It returns
        /// in V0 the number of 32-bit words the block spans, or 0xFFFFFFFF when the first word
        /// differs. Output word 0 is the flags word. When flags bit 8 is set, a first sub-block is
        /// present and output words 1 and 2 point 4 and 12 bytes into it; otherwise both are 0.
        /// Words 3 and 4 point the same way into the sub-block that follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C70C4(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP = c.SP - 32;
            p.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            p.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            p.WriteU32(c.SP + 28, c.RA);
            p.WriteU32(c.SP + 24, c.S2);
            c.V1 = p.ReadU32(c.S0 + 0);
            c.V0 = 16u;
            if (c.V1 == c.V0)
            {
                c.S0 = c.S0 + 4;
                c.V0 = p.ReadU32(c.S0 + 0);
                c.S0 = c.S0 + 4;
                p.WriteU32(c.S1 + 0, c.V0);
                c.RA = 2149347592u;
                // Each of three reports runs only when GetGraphDebug_main returns 2, and S2 holds
                // that 2 across the calls. The reports pass 16, the flags word and the current
                // parse pointer.
                GetGraphDebug_main(c, m);
                c.S2 = 2u;
                if (c.V0 == c.S2)
                {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1228;
                    c.A1 = 16u;
                    c.RA = 2149347620u;
                    func_801C87FC(c, m);
                }
                c.RA = 2149347628u;
                GetGraphDebug_main(c, m);
                if (c.V0 == c.S2)
                {
                    c.A1 = p.ReadU32(c.S1 + 0);
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1240;
                    c.RA = 2149347656u;
                    func_801C87FC(c, m);
                }
                c.RA = 2149347664u;
                GetGraphDebug_main(c, m);
                if (c.V0 == c.S2)
                {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1252;
                    c.A1 = c.S0;
                    c.RA = 2149347688u;
                    func_801C87FC(c, m);
                }
                c.V0 = p.ReadU32(c.S1 + 0);
                c.V0 = c.V0 & 8u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0 + 4;
                    c.A0 = 0u;
                    p.WriteU32(c.S1 + 4, 0u);
                    p.WriteU32(c.S1 + 8, 0u);
                }
                else
                {
                    // The sub-block's first word is its length, and the parse skips it in whole
                    // words: A0 = length>>2 and S0 moves by A0*4 bytes, so a length of 34 moves 32
                    // bytes.
                    c.V0 = c.S0 + 4;
                    c.V1 = p.ReadU32(c.S0 + 0);
                    p.WriteU32(c.S1 + 4, c.V0);
                    c.V0 = c.S0 + 12;
                    p.WriteU32(c.S1 + 8, c.V0);
                    c.A0 = c.V1 >> 2;
                    c.V0 = c.A0 << 2;
                    c.S0 = c.S0 + c.V0;
                }
                // The total is the 2 header words plus the first sub-block's words plus the second
                // sub-block's length>>2. Example: bit 8 set with lengths 32 and 520 gives 2+8+130
                // = 140 words, the 560 bytes from the block start to the end of the second
                // sub-block.
                c.V0 = p.ReadU32(c.S0 + 0);
                c.V1 = c.S0 + 4;
                p.WriteU32(c.S1 + 12, c.V1);
                c.V1 = c.S0 + 12;
                p.WriteU32(c.S1 + 16, c.V1);
                c.V0 = c.V0 >> 2;
                c.V0 = c.V0 + 2;
                c.V0 = c.A0 + c.V0;
            }
            else
            {
                c.S0 = c.S0 + 4;
                c.V0 = 4294967295u;
            }
            c.RA = p.ReadU32(c.SP + 28);
            c.S2 = p.ReadU32(c.SP + 24);
            c.S1 = p.ReadU32(c.SP + 20);
            c.S0 = p.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Looks up entry A1 in a table of 28-byte entries that starts 12 bytes after A0. It adds
        /// entry words 0, 8 and 16 to the table start and writes the three pointers through the
        /// out-pointers in A3, the fifth argument and A2. It returns entry word 20 in V0. Reports
        /// gated on GetGraphDebug_main returning 2 pass the header words at A0, the index and the
        /// entry's word pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C71E4(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP = c.SP - 56;
            p.WriteU32(c.SP + 48, c.S6);
            // The fifth argument is the caller's SP+16, found at SP+72 past this 56-byte frame.
            c.S6 = p.ReadU32(c.SP + 72);
            p.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A0;
            p.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A1;
            p.WriteU32(c.SP + 44, c.S5);
            c.S5 = c.A2;
            p.WriteU32(c.SP + 40, c.S4);
            c.S4 = c.A3;
            p.WriteU32(c.SP + 52, c.RA);
            p.WriteU32(c.SP + 36, c.S3);
            p.WriteU32(c.SP + 32, c.S2);
            c.RA = 2149347872u;
            GetGraphDebug_main(c, m);
            c.S3 = 2u;
            if (c.V0 != c.S3)
            {
                c.S2 = c.S0 + 12;
            }
            else
            {
                c.S2 = c.S0 + 12;
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1268;
                c.RA = 2149347900u;
                func_801C87FC(c, m);
            }
            c.RA = 2149347908u;
            GetGraphDebug_main(c, m);
            if (c.V0 == c.S3)
            {
                // The second report passes header words 0, 4 and 8 of A0, and the index at SP+16
                // as fifth argument.
                p.WriteU32(c.SP + 16, c.S1);
                c.A1 = p.ReadU32(c.S0 + 0);
                c.A2 = p.ReadU32(c.S0 + 4);
                c.A3 = p.ReadU32(c.S0 + 8);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1288;
                c.RA = 2149347948u;
                func_801C87FC(c, m);
            }
            c.RA = 2149347956u;
            GetGraphDebug_main(c, m);
            if (c.V0 != c.S3)
            {
                c.V0 = c.S1 << 3;
            }
            else
            {
                // The entry address is S2 + A1*28, computed as ((A1<<3) - A1)<<2; index 2 gives
                // S2+56.
                c.V0 = c.S1 << 3;
                c.V0 = c.V0 - c.S1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S2;
                c.A1 = p.ReadU32(c.V0 + 0);
                c.A2 = p.ReadU32(c.V0 + 4);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1328;
                c.RA = 2149348000u;
                func_801C87FC(c, m);
            }
            c.RA = 2149348008u;
            GetGraphDebug_main(c, m);
            if (c.V0 != c.S3)
            {
                c.V0 = c.S1 << 3;
            }
            else
            {
                c.V0 = c.S1 << 3;
                c.V0 = c.V0 - c.S1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S2;
                c.A1 = p.ReadU32(c.V0 + 8);
                c.A2 = p.ReadU32(c.V0 + 12);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1352;
                c.RA = 2149348052u;
                func_801C87FC(c, m);
            }
            c.RA = 2149348060u;
            GetGraphDebug_main(c, m);
            if (c.V0 != c.S3)
            {
                c.V1 = c.S1 << 3;
            }
            else
            {
                c.V1 = c.S1 << 3;
                c.V0 = c.S1 << 3;
                c.V0 = c.V0 - c.S1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S2;
                c.A1 = p.ReadU32(c.V0 + 16);
                c.A2 = p.ReadU32(c.V0 + 20);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + 1376;
                c.RA = 2149348108u;
                func_801C87FC(c, m);
                c.V1 = c.S1 << 3;
            }
            // Entry offsets are relative to the table start S2, not to A0; for example, a word 0
            // of 100 yields S2+100 for the A3 out-pointer.
            c.V1 = c.V1 - c.S1;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.S2;
            c.V0 = p.ReadU32(c.V1 + 0);
            c.V0 = c.S2 + c.V0;
            p.WriteU32(c.S4 + 0, c.V0);
            c.V0 = p.ReadU32(c.V1 + 8);
            c.V0 = c.S2 + c.V0;
            p.WriteU32(c.S6 + 0, c.V0);
            c.V0 = p.ReadU32(c.V1 + 16);
            c.V0 = c.S2 + c.V0;
            p.WriteU32(c.S5 + 0, c.V0);
            // Entry word 20 is returned raw, not offset; OpenTMD_main stores it at global 5860.
            c.V0 = p.ReadU32(c.V1 + 20);
            c.RA = p.ReadU32(c.SP + 52);
            c.S6 = p.ReadU32(c.SP + 48);
            c.S5 = p.ReadU32(c.SP + 44);
            c.S4 = p.ReadU32(c.SP + 40);
            c.S3 = p.ReadU32(c.SP + 36);
            c.S2 = p.ReadU32(c.SP + 32);
            c.S1 = p.ReadU32(c.SP + 28);
            c.S0 = p.ReadU32(c.SP + 24);
            c.SP = c.SP + 56;
        }
    }
}
