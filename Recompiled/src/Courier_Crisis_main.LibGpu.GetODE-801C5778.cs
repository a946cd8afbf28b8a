/*
 * Builds fixed-layout command packets in emulated memory for a set of drawing-state setters, plus
 * one query that reads a bit through an indirect call. Each setter takes a packet address in A0,
 * writes packed words from offset 4 onward and stores in byte 3 how many words follow the first.
 * The helpers func_801C55E0, func_801C56AC, func_801C5778 and func_801C5588 each turn coordinates
 * or flags into one word. All four read the same mode byte at 0x801D0000 − 2732 to choose 12-bit
 * fields (mode 1 or 2) or narrower ones, and the coordinate helpers clamp against the limit
 * halfwords at 0x801D0000 − 2728 and − 2726. SetDrawEnv and func_801C52F8 chain all of these to
 * fill one larger packet.
 */
namespace Recompiled {
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using System.Runtime.CompilerServices;

    public static partial class Courier_Crisis_main {
        /// <summary>
        /// Returns in V0 the top bit (0 or 1) of whatever the called routine leaves in V0. The
        /// routine address is the word at offset 56 of a table, and the table's address is the word
        /// at 0x801D0000 − 2740, so changing either word changes which code runs. RA is saved at
        /// SP+16 around the dispatched call and restored afterwards because the callee may
        /// overwrite it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetODE_main(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU32(c.V0 - 2740u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V0 = mem.ReadU32(c.V0 + 56u);
            c.RA = 2149338952u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = (uint)(mem.ReadU32(c.SP + 16u));
            // Logical shift, so a result such as 0xFFFFFFFF yields 1 and any value below
            // 0x80000000 yields 0.
            c.V0 = c.V0 >> 31;
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Fills a three-word packet at A0. Byte 3 is set to 2, word +4 gets the value
        /// func_801C57BC computes from A1, and word +8 gets 0. S0 is saved on the stack because it
        /// carries the packet address across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTexWindow_main(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.V0 = 2u;
            // A1 moves into A0 because func_801C57BC takes its input as its first argument; the
            // packet address is already safe in S0.
            c.A0 = c.A1;
            mem.WriteU32(c.SP + 20u, c.RA);
            mem.WriteU8(c.S0 + 3u, (byte)(c.V0));
            c.RA = 2149339000u;
            func_801C57BC(c, m);
            mem.WriteU32(c.S0 + 4u, c.V0);
            mem.WriteU32(c.S0 + 8u, (uint)((int)0));
            c.RA = (uint)(mem.ReadU32(c.SP + 20u));
            c.S0 = (uint)(mem.ReadU32(c.SP + 16u));
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Fills a three-word packet at A0 from a rectangle at A1, stored as halfwords x, y, width
        /// and height at offsets 0, 2, 4 and 6. Word +4 is func_801C55E0(x, y), the clamped
        /// top-left corner. Word +8 is func_801C56AC on the inclusive bottom-right corner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawArea_main(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            c.V0 = 2u;
            mem.WriteU32(c.SP + 24u, c.RA);
            mem.WriteU8(c.S1 + 3u, (byte)(c.V0));
            // Halfwords are sign-extended, so negative coordinates reach the helper as negative
            // ints, which it clamps to 0.
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0u);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 2u);
            c.RA = 2149339076u;
            func_801C55E0(c, m);
            mem.WriteU32(c.S1 + 4u, c.V0);
            c.A0 = mem.ReadU16(c.S0 + 0u);
            c.V0 = mem.ReadU16(c.S0 + 4u);
            c.A1 = mem.ReadU16(c.S0 + 2u);
            // The right edge is x + width − 1, truncated to 16 bits and sign-extended by the shift
            // pair. For x = 0 and width = 320 it is 319. A width of 0 with x = 0 gives −1, which
            // the helper clamps to 0.
            c.A0 = (uint)(c.A0 + c.V0);
            c.A0 = (uint)(c.A0 - 1u);
            c.A0 = (uint)(c.A0 << 16);
            c.V0 = mem.ReadU16(c.S0 + 6u);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = (uint)(c.A1 + c.V0);
            c.A1 = (uint)(c.A1 - 1u);
            c.A1 = (uint)(c.A1 << 16);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2149339132u;
            func_801C56AC(c, m);
            mem.WriteU32(c.S1 + 8u, c.V0);
            c.RA = (uint)(mem.ReadU32(c.SP + 24u));
            c.S1 = (uint)(mem.ReadU32(c.SP + 20u));
            c.S0 = (uint)(mem.ReadU32(c.SP + 16u));
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Fills a three-word packet at A0 from two signed halfwords at A1, x at offset 0 and y at
        /// offset 2. Word +4 is func_801C5778(x, y) and word +8 is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawOffset_main(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.V0 = 2u;
            mem.WriteU32(c.SP + 20u, c.RA);
            mem.WriteU8(c.S0 + 3u, (byte)(c.V0));
            // A1 is used as the address for x before it is overwritten with y, so these two loads
            // must stay in this order.
            c.A0 = (uint)(short)mem.ReadU16(c.A1 + 0u);
            c.A1 = (uint)(short)mem.ReadU16(c.A1 + 2u);
            c.RA = 2149339200u;
            func_801C5778(c, m);
            mem.WriteU32(c.S0 + 4u, c.V0);
            mem.WriteU32(c.S0 + 8u, (uint)((int)0));
            c.RA = (uint)(mem.ReadU32(c.SP + 20u));
            c.S0 = (uint)(mem.ReadU32(c.SP + 16u));
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Fills a three-word packet at A0 without any call or stack frame. Word +4 is 0xE6000000,
        /// with bit 1 set when A1 is nonzero and bit 0 set when A2 is nonzero; word +8 is 0. Any
        /// nonzero argument counts as set, so A1 = 5 and A2 = 0 give 0xE6000002.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPriority_main(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2u;
            mem.WriteU8(c.A0 + 3u, (byte)(c.V0));
            if ((c.A1 == 0)) {
                c.V0 = 3858759680u;
            } else {
                c.V0 = 3858759680u;
                c.V0 = (uint)(c.V0 | 2u);
            }
            if ((c.A2 != 0)) {
                c.V0 = (uint)(c.V0 | 1u);
            }
            mem.WriteU32(c.A0 + 4u, c.V0);
            mem.WriteU32(c.A0 + 8u, (uint)((int)0));
        }

        /// <summary>
        /// Fills a three-word packet at A0 from five arguments. A1, A2 and the low 16 bits of A3 go
        /// to func_801C5588 as its A0, A1 and A2, and the result becomes word +4. The fifth
        /// argument, taken from the caller's outgoing stack area, goes to func_801C57BC, and that
        /// result becomes word +8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawMode_main(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = c.A1;
            c.V0 = 2u;
            c.A1 = c.A2;
            mem.WriteU32(c.SP + 20u, c.S1);
            // SP has already dropped by 32, so the caller's SP+16 is read here as SP+48. S1 holds
            // the value across the first call.
            c.S1 = (uint)(mem.ReadU32(c.SP + 48u));
            // Only the low halfword of A3 is passed on; func_801C5588 then masks it further.
            c.A2 = (uint)(c.A3 & 65535u);
            mem.WriteU32(c.SP + 24u, c.RA);
            mem.WriteU8(c.S0 + 3u, (byte)(c.V0));
            c.RA = 2149339320u;
            func_801C5588(c, m);
            mem.WriteU32(c.S0 + 4u, c.V0);
            c.A0 = c.S1;
            c.RA = 2149339332u;
            func_801C57BC(c, m);
            mem.WriteU32(c.S0 + 8u, c.V0);
            c.RA = (uint)(mem.ReadU32(c.SP + 24u));
            c.S1 = (uint)(mem.ReadU32(c.SP + 20u));
            c.S0 = (uint)(mem.ReadU32(c.SP + 16u));
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Builds a full packet at A0 from a record at A1. Words +4 to +24 come, in order, from:
        /// func_801C55E0 and func_801C56AC on the record's rectangle; func_801C5778 on the
        /// halfwords at 8 and 10; func_801C5588 on the byte at 23, the byte at 22 and the halfword
        /// at 20; func_801C57BC on the address A1+12; and the constant 0xE6000000. When the byte at
        /// 24 is nonzero, three more words are appended. A3 tracks the next word index, and byte 3
        /// ends up as A3 − 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawEnv_main(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The 64-byte frame uses SP+16 to SP+23 as scratch for a copy of the rectangle and
            // SP+48 to SP+59 to save S0, S1 and RA.
            c.SP = c.SP - 64u;
            mem.WriteU32(c.SP + 48u, c.S0);
            c.S0 = c.A1;
            mem.WriteU32(c.SP + 52u, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 56u, c.RA);
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0u);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 2u);
            c.RA = 2149339400u;
            func_801C55E0(c, m);
            mem.WriteU32(c.S1 + 4u, c.V0);
            // Same inclusive bottom-right computation as in SetDrawArea, truncated to 16 bits and
            // sign-extended.
            c.A0 = mem.ReadU16(c.S0 + 4u);
            c.V0 = mem.ReadU16(c.S0 + 0u);
            c.A1 = mem.ReadU16(c.S0 + 2u);
            c.A0 = (uint)(c.A0 + c.V0);
            c.A0 = (uint)(c.A0 - 1u);
            c.A0 = (uint)(c.A0 << 16);
            c.V0 = mem.ReadU16(c.S0 + 6u);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = (uint)(c.A1 + c.V0);
            c.A1 = (uint)(c.A1 - 1u);
            c.A1 = (uint)(c.A1 << 16);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2149339456u;
            func_801C56AC(c, m);
            mem.WriteU32(c.S1 + 8u, c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 8u);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 10u);
            c.RA = 2149339476u;
            func_801C5778(c, m);
            mem.WriteU32(c.S1 + 12u, c.V0);
            c.A0 = mem.ReadU8(c.S0 + 23u);
            c.A1 = mem.ReadU8(c.S0 + 22u);
            c.A2 = mem.ReadU16(c.S0 + 20u);
            c.RA = 2149339500u;
            func_801C5588(c, m);
            // The argument is the address of the record's field at offset 12, not a value read
            // from it.
            c.A0 = c.S0 + 12u;
            mem.WriteU32(c.S1 + 16u, c.V0);
            c.RA = 2149339512u;
            func_801C57BC(c, m);
            mem.WriteU32(c.S1 + 20u, c.V0);
            // Word +24 equals what SetPriority builds when both of its flags are zero.
            c.V0 = 3858759680u;
            mem.WriteU32(c.S1 + 24u, c.V0);
            c.V0 = mem.ReadU8(c.S0 + 24u);
            if ((c.V0 == 0)) {
                // Words 1 to 6 are filled, so 7 is the next free index; without the extra words,
                // byte 3 becomes 6.
                c.A3 = 7u;
            } else {
                c.A3 = 7u;
                // The rectangle is copied to the stack so its size can be clamped and its corner
                // shifted without changing the caller's record.
                c.V0 = mem.ReadU16(c.S0 + 0u);
                mem.WriteU16(c.SP + 16u, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.S0 + 2u);
                mem.WriteU16(c.SP + 18u, (ushort)(c.V0));
                c.A0 = mem.ReadU16(c.S0 + 4u);
                mem.WriteU16(c.SP + 20u, (ushort)(c.A0));
                c.V0 = mem.ReadU16(c.S0 + 6u);
                mem.WriteU16(c.SP + 22u, (ushort)(c.V0));
                // The width is clamped like an x coordinate. A negative width becomes 0, and
                // anything above the limit at 0x801D0000 − 2728 minus 1 becomes that value. With a
                // limit of 1024, a width of 2000 becomes 1023 and a width of 320 stays 320.
                c.V0 = (uint)(c.A0 << 16);
                c.A1 = (uint)((int)c.V0 >> 16);
                if (((int)c.A1 < 0)) {
                    c.V0 = 0u;
                } else {
                    c.V0 = 0u;
                    c.V0 = 2149384192u;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 - 2728u);
                    c.V1 = c.V0;
                    c.V0 = (uint)(c.V0 - 1u);
                    c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                    if ((c.V0 != 0)) {
                        c.V0 = (uint)(c.V1 - 1u);
                    } else {
                        c.V0 = (uint)(c.V1 - 1u);
                        c.V0 = c.A0;
                    }
                }
                // The height gets the same treatment against the limit at 0x801D0000 − 2726.
                c.A1 = (uint)(short)mem.ReadU16(c.SP + 22u);
                mem.WriteU16(c.SP + 20u, (ushort)(c.V0));
                if (((int)c.A1 < 0)) {
                    c.A0 = c.A1;
                    c.V0 = 0u;
                } else {
                    c.A0 = c.A1;
                    c.V0 = 2149384192u;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 - 2726u);
                    c.V1 = c.V0;
                    c.V0 = (uint)(c.V0 - 1u);
                    c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                    if ((c.V0 != 0)) {
                        c.V0 = (uint)(c.V1 - 1u);
                    } else {
                        c.V0 = (uint)(c.V1 - 1u);
                        c.V0 = c.A0;
                    }
                }
                // Word indices 7, 8 and 9 become byte offsets 28, 32 and 36 from the packet. A3
                // ends at 10, so byte 3 becomes 9.
                c.A2 = (uint)(c.A3 << 2);
                c.A3 = (uint)(c.A3 + 1u);
                c.A1 = c.A3 << 2;
                c.A3 = (uint)(c.A3 + 1u);
                mem.WriteU16(c.SP + 22u, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.SP + 16u);
                c.V1 = mem.ReadU16(c.S0 + 8u);
                c.A2 = (uint)(c.A2 + c.S1);
                // The stored corner is made relative to the halfwords at 8 and 10, with 16-bit
                // wrap. For x = 100 and an offset x of 40, it stores 60.
                c.V0 = (uint)(c.V0 - c.V1);
                mem.WriteU16(c.SP + 16u, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.SP + 18u);
                c.V1 = mem.ReadU16(c.S0 + 10u);
                // Word +28 is 0x60000000 with the byte at 27 in bits 16–23, the byte at 26 in bits
                // 8–15 and the byte at 25 in bits 0–7. For example, bytes 25, 26 and 27 equal to
                // 0x10, 0x20 and 0x30 give 0x60302010.
                c.A0 = 1610612736u;
                c.V0 = (uint)(c.V0 - c.V1);
                mem.WriteU16(c.SP + 18u, (ushort)(c.V0));
                c.V0 = mem.ReadU8(c.S0 + 27u);
                c.V1 = mem.ReadU8(c.S0 + 26u);
                c.V0 = (uint)(c.V0 << 16);
                c.V1 = (uint)(c.V1 << 8);
                c.V1 = (uint)(c.V1 | c.A0);
                c.A0 = mem.ReadU8(c.S0 + 25u);
                c.V0 = (uint)(c.V0 | c.V1);
                c.V0 = (uint)(c.V0 | c.A0);
                mem.WriteU32(c.A2 + 0u, c.V0);
                // The corner halfwords at SP+16 and SP+18 are written as one word at +32, and the
                // clamped width and height at SP+20 and SP+22 as one word at +36.
                c.V0 = mem.ReadU32(c.SP + 16u);
                c.A1 = (uint)(c.A1 + c.S1);
                mem.WriteU32(c.A1 + 0u, c.V0);
                c.V0 = c.A3 << 2;
                c.V1 = mem.ReadU32(c.SP + 20u);
                c.V0 = (uint)(c.V0 + c.S1);
                mem.WriteU32(c.V0 + 0u, c.V1);
                c.V0 = mem.ReadU16(c.SP + 16u);
                c.V1 = mem.ReadU16(c.S0 + 8u);
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU16(c.SP + 16u, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.SP + 18u);
                c.V1 = mem.ReadU16(c.S0 + 10u);
                c.A3 = (uint)(c.A3 + 1u);
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU16(c.SP + 18u, (ushort)(c.V0));
            }
            // A3 − 1 counts the words after the header word, so it is 6 or 9.
            c.V0 = (uint)(c.A3 - 1u);
            mem.WriteU8(c.S1 + 3u, (byte)(c.V0));
            c.RA = (uint)(mem.ReadU32(c.SP + 56u));
            c.S1 = (uint)(mem.ReadU32(c.SP + 52u));
            c.S0 = (uint)(mem.ReadU32(c.SP + 48u));
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Builds the same packet as SetDrawEnv, using T0 instead of A3 as the word index. When the
        /// byte at 24 is nonzero, it chooses between two forms of the three appended words. If the
        /// corner x and the clamped width are both multiples of 64, word +28 is 0x02000000 combined
        /// with the bytes at 25–27, and word +32 holds the raw corner. Otherwise the words match
        /// SetDrawEnv, with the corner made relative to the halfwords at 8 and 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C52F8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 64u;
            mem.WriteU32(c.SP + 48u, c.S0);
            c.S0 = c.A1;
            mem.WriteU32(c.SP + 52u, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 56u, c.RA);
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0u);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 2u);
            c.RA = 2149339936u;
            func_801C55E0(c, m);
            mem.WriteU32(c.S1 + 4u, c.V0);
            c.A0 = mem.ReadU16(c.S0 + 4u);
            c.V0 = mem.ReadU16(c.S0 + 0u);
            c.A1 = mem.ReadU16(c.S0 + 2u);
            c.A0 = (uint)(c.A0 + c.V0);
            c.A0 = (uint)(c.A0 - 1u);
            c.A0 = (uint)(c.A0 << 16);
            c.V0 = mem.ReadU16(c.S0 + 6u);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = (uint)(c.A1 + c.V0);
            c.A1 = (uint)(c.A1 - 1u);
            c.A1 = (uint)(c.A1 << 16);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 2149339992u;
            func_801C56AC(c, m);
            mem.WriteU32(c.S1 + 8u, c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 8u);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 10u);
            c.RA = 2149340012u;
            func_801C5778(c, m);
            mem.WriteU32(c.S1 + 12u, c.V0);
            c.A0 = mem.ReadU8(c.S0 + 23u);
            c.A1 = mem.ReadU8(c.S0 + 22u);
            c.A2 = mem.ReadU16(c.S0 + 20u);
            c.RA = 2149340036u;
            func_801C5588(c, m);
            c.A0 = c.S0 + 12u;
            mem.WriteU32(c.S1 + 16u, c.V0);
            c.RA = 2149340048u;
            func_801C57BC(c, m);
            mem.WriteU32(c.S1 + 20u, c.V0);
            c.V0 = 3858759680u;
            mem.WriteU32(c.S1 + 24u, c.V0);
            c.V0 = mem.ReadU8(c.S0 + 24u);
            if ((c.V0 == 0)) {
                c.T0 = 7u;
            } else {
                c.T0 = 7u;
                c.V0 = mem.ReadU16(c.S0 + 0u);
                mem.WriteU16(c.SP + 16u, (ushort)(c.V0));
                c.V0 = mem.ReadU16(c.S0 + 2u);
                mem.WriteU16(c.SP + 18u, (ushort)(c.V0));
                c.A0 = mem.ReadU16(c.S0 + 4u);
                mem.WriteU16(c.SP + 20u, (ushort)(c.A0));
                c.V0 = mem.ReadU16(c.S0 + 6u);
                mem.WriteU16(c.SP + 22u, (ushort)(c.V0));
                c.V0 = (uint)(c.A0 << 16);
                c.A1 = (uint)((int)c.V0 >> 16);
                if (((int)c.A1 < 0)) {
                    c.V0 = 0u;
                } else {
                    c.V0 = 0u;
                    c.V0 = 2149384192u;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 - 2728u);
                    c.V1 = c.V0;
                    c.V0 = (uint)(c.V0 - 1u);
                    c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                    if ((c.V0 != 0)) {
                        c.V0 = (uint)(c.V1 - 1u);
                    } else {
                        c.V0 = (uint)(c.V1 - 1u);
                        c.V0 = c.A0;
                    }
                }
                c.A1 = (uint)(short)mem.ReadU16(c.SP + 22u);
                mem.WriteU16(c.SP + 20u, (ushort)(c.V0));
                if (((int)c.A1 < 0)) {
                    c.A0 = c.A1;
                    c.V0 = 0u;
                } else {
                    c.A0 = c.A1;
                    c.V0 = 2149384192u;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 - 2726u);
                    c.V1 = c.V0;
                    c.V0 = (uint)(c.V0 - 1u);
                    c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                    if ((c.V0 != 0)) {
                        c.V0 = (uint)(c.V1 - 1u);
                    } else {
                        c.V0 = (uint)(c.V1 - 1u);
                        c.V0 = c.A0;
                    }
                }
                // V1 keeps the raw x so the unaligned branch can subtract the offset from it.
                c.V1 = mem.ReadU16(c.SP + 16u);
                mem.WriteU16(c.SP + 22u, (ushort)(c.V0));
                // This is a multiple-of-64 test: x = 128 passes (128 & 63 = 0), while x = 100
                // fails (100 & 63 = 36). The width is checked only when x passes, and it is the
                // clamped width now stored at SP+20.
                c.V0 = (uint)(c.V1 & 63u);
                bool aligned = false;
                if ((c.V0 != 0)) {
                    // Both branches set A2 to 28, the offset of the first appended word. A1 is set
                    // only for the aligned path, because the unaligned path recomputes it.
                    c.A2 = c.T0 << 2;
                } else {
                    c.A2 = c.T0 << 2;
                    c.V0 = mem.ReadU16(c.SP + 20u);
                    c.V0 = (uint)(c.V0 & 63u);
                    aligned = (c.V0 == 0);
                    c.A1 = c.T0 << 2;
                }
                if (!aligned) {
                    c.T0 = (uint)(c.T0 + 1u);
                    c.A1 = c.T0 << 2;
                    c.T0 = (uint)(c.T0 + 1u);
                    c.V0 = mem.ReadU16(c.S0 + 8u);
                    // Unaligned form: offsets 28, 32 and 36, with T0 ending at 10, laid out
                    // exactly as in SetDrawEnv.
                    c.A2 = (uint)(c.A2 + c.S1);
                    c.V0 = (uint)(c.V1 - c.V0);
                    mem.WriteU16(c.SP + 16u, (ushort)(c.V0));
                    c.V0 = mem.ReadU16(c.SP + 18u);
                    c.V1 = mem.ReadU16(c.S0 + 10u);
                    c.A0 = 1610612736u;
                    c.V0 = (uint)(c.V0 - c.V1);
                    mem.WriteU16(c.SP + 18u, (ushort)(c.V0));
                    c.V0 = mem.ReadU8(c.S0 + 27u);
                    c.V1 = mem.ReadU8(c.S0 + 26u);
                    c.V0 = (uint)(c.V0 << 16);
                    c.V1 = (uint)(c.V1 << 8);
                    c.V1 = (uint)(c.V1 | c.A0);
                    c.A0 = mem.ReadU8(c.S0 + 25u);
                    c.V0 = (uint)(c.V0 | c.V1);
                    c.V0 = (uint)(c.V0 | c.A0);
                    mem.WriteU32(c.A2 + 0u, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 16u);
                    c.A1 = (uint)(c.A1 + c.S1);
                    mem.WriteU32(c.A1 + 0u, c.V0);
                    c.V0 = c.T0 << 2;
                    c.V1 = mem.ReadU32(c.SP + 20u);
                    c.V0 = (uint)(c.V0 + c.S1);
                    mem.WriteU32(c.V0 + 0u, c.V1);
                    c.V0 = mem.ReadU16(c.SP + 16u);
                    c.V1 = mem.ReadU16(c.S0 + 8u);
                    c.V0 = (uint)(c.V0 + c.V1);
                    mem.WriteU16(c.SP + 16u, (ushort)(c.V0));
                    c.V0 = mem.ReadU16(c.SP + 18u);
                    c.V1 = mem.ReadU16(c.S0 + 10u);
                    c.T0 = (uint)(c.T0 + 1u);
                    c.V0 = (uint)(c.V0 + c.V1);
                    mem.WriteU16(c.SP + 18u, (ushort)(c.V0));
                } else {
                    // Aligned form: the same offsets 28, 32 and 36, with T0 ending at 10. The
                    // corner at SP+16 is written unchanged rather than offset-relative.
                    c.T0 = (uint)(c.T0 + 1u);
                    c.A2 = c.T0 << 2;
                    c.T0 = (uint)(c.T0 + 1u);
                    c.A3 = c.T0 << 2;
                    c.T0 = (uint)(c.T0 + 1u);
                    c.A1 = (uint)(c.A1 + c.S1);
                    // Same byte packing as in the unaligned form, but onto 0x02000000. For
                    // example, bytes 25, 26 and 27 equal to 1, 2 and 3 give 0x02030201.
                    c.A0 = 33554432u;
                    c.V0 = mem.ReadU8(c.S0 + 27u);
                    c.V1 = mem.ReadU8(c.S0 + 26u);
                    c.V0 = (uint)(c.V0 << 16);
                    c.V1 = (uint)(c.V1 << 8);
                    c.V1 = (uint)(c.V1 | c.A0);
                    c.A0 = mem.ReadU8(c.S0 + 25u);
                    c.V0 = (uint)(c.V0 | c.V1);
                    c.V0 = (uint)(c.V0 | c.A0);
                    mem.WriteU32(c.A1 + 0u, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 16u);
                    c.A2 = (uint)(c.A2 + c.S1);
                    mem.WriteU32(c.A2 + 0u, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 20u);
                    c.A3 = (uint)(c.A3 + c.S1);
                    mem.WriteU32(c.A3 + 0u, c.V0);
                }
            }
            // Both forms leave T0 at 10, so byte 3 is 9 with the extra words and 6 without them.
            c.V0 = (uint)(c.T0 - 1u);
            mem.WriteU8(c.S1 + 3u, (byte)(c.V0));
            c.RA = (uint)(mem.ReadU32(c.SP + 56u));
            c.S1 = (uint)(mem.ReadU32(c.SP + 52u));
            c.S0 = (uint)(mem.ReadU32(c.SP + 48u));
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Packs two flags and a field into one word in V0, all ORed onto 0xE1000000. A nonzero A1
        /// sets one bit, a nonzero A0 sets another, and A2 is masked. The mode byte at 0x801D0000 −
        /// 2732 picks the layout. Mode 1 or 2 uses bit 11 for A1, bit 12 for A0 and mask 0x27FF;
        /// any other mode uses bit 9, bit 10 and mask 0x9FF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C5588(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU8(c.V0 - 2732u);
            // This unsigned test passes only for mode 1 or 2. Mode 0 wraps to 0xFFFFFFFF and
            // fails, and mode 3 gives 2 and fails.
            c.V0 = (uint)(c.V0 - 1u);
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if ((c.V0 != 0)) {
                if ((c.A1 == 0)) {
                    c.V1 = 3774873600u;
                } else {
                    c.V1 = 3774873600u;
                    c.V1 = (uint)(c.V1 | 2048u);
                }
                if ((c.A0 == 0)) {
                    c.V0 = (uint)(c.A2 & 10239u);
                } else {
                    c.V0 = (uint)(c.A2 & 10239u);
                    c.V0 = (uint)(c.V0 | 4096u);
                }
            } else {
                if ((c.A1 == 0)) {
                    c.V1 = 3774873600u;
                } else {
                    c.V1 = 3774873600u;
                    c.V1 = (uint)(c.V1 | 512u);
                }
                // Example in the other mode with A0 = 1, A1 = 1 and A2 = 5: 0xE1000000 | 0x200 | 5
                // | 0x400 = 0xE1000605.
                if ((c.A0 == 0)) {
                    c.V0 = (uint)(c.A2 & 2559u);
                } else {
                    c.V0 = (uint)(c.A2 & 2559u);
                    c.V0 = (uint)(c.V0 | 1024u);
                }
            }
            c.V0 = (uint)(c.V1 | c.V0);
        }

        /// <summary>
        /// Clamps a point (A0, A1) and packs it onto 0xE3000000. Each coordinate is sign-extended
        /// from 16 bits. A negative coordinate becomes 0, and one above its limit minus 1 becomes
        /// limit − 1; x is limited by the halfword at 0x801D0000 − 2728 and y by the one at − 2726.
        /// Mode 1 or 2 packs y into bits 12–23 and x into bits 0–11. Any other mode packs 10 bits
        /// each, with y starting at bit 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C55E0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A3 = c.A0;
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (((int)c.A0 < 0)) {
                // The 16-byte SP adjustment is undone before return, and nothing is stored in that
                // space.
                c.SP = c.SP - 16u;
                c.V0 = 0u;
            } else {
                c.SP = c.SP - 16u;
                c.V0 = 2149384192u;
                // The limit is read signed, and the test limit − 1 < x is signed, so an x equal to
                // limit − 1 is kept.
                c.V0 = (uint)(short)mem.ReadU16(c.V0 - 2728u);
                c.A2 = c.V0;
                c.V0 = (uint)(c.V0 - 1u);
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if ((c.V0 != 0)) {
                    c.V0 = (uint)(c.A2 - 1u);
                } else {
                    c.V0 = (uint)(c.A2 - 1u);
                    // In-range x keeps the original A0 rather than its sign-extended copy. The two
                    // differ only in upper bits, which the later mask discards.
                    c.V0 = c.A3;
                }
            }
            c.A3 = c.V0;
            c.V0 = c.A1 << 16;
            c.A2 = (uint)((int)c.V0 >> 16);
            if (((int)c.A2 >= 0)) {
                c.V0 = 2149384192u;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 - 2726u);
                c.A0 = c.V0;
                c.V0 = (uint)(c.V0 - 1u);
                c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0u;
                if ((c.V0 != 0)) {
                    c.A1 = (uint)(c.A0 - 1u);
                }
            } else {
                c.A1 = 0u;
            }
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU8(c.V0 - 2732u);
            c.V0 = (uint)(c.V0 - 1u);
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if ((c.V0 != 0)) {
                c.V1 = (uint)(c.A1 & 4095u);
                c.V1 = (uint)(c.V1 << 12);
                c.V0 = (uint)(c.A3 & 4095u);
            } else {
                c.V1 = (uint)(c.A1 & 4095u);
                // Example in the narrower mode, with limits 1024 and 512: x = 320 and y = 240 give
                // (240 << 10) | 320 | 0xE3000000 = 0xE303C140. A y of 600 would first be clamped
                // to 511.
                c.V1 = (uint)(c.A1 & 1023u);
                c.V1 = (uint)(c.V1 << 10);
                c.V0 = (uint)(c.A3 & 1023u);
            }
            c.A0 = 3808428032u;
            c.V0 = (uint)(c.V0 | c.A0);
            c.V0 = (uint)(c.V1 | c.V0);
            c.SP = c.SP + 16u;
        }

        /// <summary>
        /// Performs the same clamping and packing as func_801C55E0, but onto 0xE4000000. The area
        /// setters pass it the inclusive bottom-right corner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C56AC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A3 = c.A0;
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (((int)c.A0 < 0)) {
                c.SP = c.SP - 16u;
                c.V0 = 0u;
            } else {
                c.SP = c.SP - 16u;
                c.V0 = 2149384192u;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 - 2728u);
                c.A2 = c.V0;
                c.V0 = (uint)(c.V0 - 1u);
                // For a right edge of 319 and an x limit of 320 the value is kept; a right edge of
                // 320 would become 319.
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if ((c.V0 != 0)) {
                    c.V0 = (uint)(c.A2 - 1u);
                } else {
                    c.V0 = (uint)(c.A2 - 1u);
                    c.V0 = c.A3;
                }
            }
            c.A3 = c.V0;
            c.V0 = c.A1 << 16;
            c.A2 = (uint)((int)c.V0 >> 16);
            if (((int)c.A2 >= 0)) {
                c.V0 = 2149384192u;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 - 2726u);
                c.A0 = c.V0;
                c.V0 = (uint)(c.V0 - 1u);
                c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0u;
                if ((c.V0 != 0)) {
                    c.A1 = (uint)(c.A0 - 1u);
                }
            } else {
                c.A1 = 0u;
            }
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU8(c.V0 - 2732u);
            c.V0 = (uint)(c.V0 - 1u);
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if ((c.V0 != 0)) {
                c.V1 = (uint)(c.A1 & 4095u);
                c.V1 = (uint)(c.V1 << 12);
                c.V0 = (uint)(c.A3 & 4095u);
            } else {
                c.V1 = (uint)(c.A1 & 4095u);
                c.V1 = (uint)(c.A1 & 1023u);
                c.V1 = (uint)(c.V1 << 10);
                c.V0 = (uint)(c.A3 & 1023u);
            }
            // Besides the base value, only the packed coordinates differ from func_801C55E0's
            // result. For example, x = 319 and y = 239 in the narrower mode give 0xE403BD3F.
            c.A0 = 3825205248u;
            c.V0 = (uint)(c.V0 | c.A0);
            c.V0 = (uint)(c.V1 | c.V0);
            c.SP = c.SP + 16u;
        }

        /// <summary>
        /// Packs the pair (A0, A1) onto 0xE5000000 without clamping. Mode 1 or 2 uses 12 bits each,
        /// with A1 starting at bit 12. Any other mode uses 11 bits each, with A1 starting at bit
        /// 11. Negative inputs keep their low bits as a two's-complement field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801C5778(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = mem.ReadU8(c.V0 - 2732u);
            c.V0 = (uint)(c.V0 - 1u);
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if ((c.V0 != 0)) {
                c.V1 = (uint)(c.A1 & 4095u);
                c.V1 = (uint)(c.V1 << 12);
                c.V0 = (uint)(c.A0 & 4095u);
            } else {
                c.V1 = (uint)(c.A1 & 4095u);
                c.V1 = (uint)(c.A1 & 2047u);
                c.V1 = (uint)(c.V1 << 11);
                // Example in the other mode: A0 = 160 and A1 = 120 give (120 << 11) | 160 |
                // 0xE5000000 = 0xE503C0A0. An A0 of −1 contributes 0x7FF.
                c.V0 = (uint)(c.A0 & 2047u);
            }
            c.A0 = 3841982464u;
            c.V0 = (uint)(c.V0 | c.A0);
            c.V0 = (uint)(c.V1 | c.V0);
        }
    }
}
