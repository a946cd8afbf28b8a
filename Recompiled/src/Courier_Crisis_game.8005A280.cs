/*
 * Runs two jump-table dispatches and a per-entry loop that turns queued 12-byte entries into pixel
 * data and passes each result to LoadImage_game. The first switch takes its target from the word
 * table at 0x800102D0, indexed by A0 (only 0..7). The loop reads the entry at 0x800AD720 + S5 and
 * picks a decoder from the table at 0x800102F0 by the entry's type byte. It decodes into one of
 * two buffers that S6 alternates between, uploads the pixels and, when flagged, a one-row palette,
 * and stops once S4 reaches the halfword count at 0x800A1910. Table targets 0x8005AC58..0x8005ACA0
 * enter a zero-fill chain that continues into a row-copy loop and ends with a 32-byte copy.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A280(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Values 8 and above skip the table: V0 still ends as A0 * 4 and the method returns
            // without dispatching. For example, A0 = 3 reads the word at 0x800102DC.
            c.V0 = (uint)(c.A0 < 8u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(c.A0 << 2);
                return;
            }
            c.V0 = (uint)(c.A0 << 2);
            c.At = 2147549184u; // lui at, 0x8001
            c.At = (uint)(c.At + c.V0);
            c.V0 = a.ReadU32(c.At + 720u);
            // Each table word is a code address. A matching address jumps to the label of the same
            // name; any other value goes to Dispatcher.Call with that address, and this method
            // returns right after.
            switch (c.V0)
            {
                case 0x8005A2A4: goto L_8005A2A4;
                case 0x8005A2BC: goto L_8005A2BC;
                case 0x8005A2C4: goto L_8005A2C4;
                case 0x8005A760: goto L_8005A760;
                case 0x8005A774: goto L_8005A774;
                case 0x8005A778: goto L_8005A778;
                case 0x8005A78C: goto L_8005A78C;
                case 0x8005A790: goto L_8005A790;
                case 0x8005A7A4: goto L_8005A7A4;
                case 0x8005A7A8: goto L_8005A7A8;
                case 0x8005A7BC: goto L_8005A7BC;
                case 0x8005A7C0: goto L_8005A7C0;
                case 0x8005A7D4: goto L_8005A7D4;
                case 0x8005A7E8: goto L_8005A7E8;
                case 0x8005AC58: goto L_8005AC58;
                case 0x8005AC64: goto L_8005AC64;
                case 0x8005AC70: goto L_8005AC70;
                case 0x8005AC7C: goto L_8005AC7C;
                case 0x8005AC88: goto L_8005AC88;
                case 0x8005AC94: goto L_8005AC94;
                case 0x8005ACA0: goto L_8005ACA0;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            // Builds a little-endian halfword from the two bytes at A1 (A1+1 is the high byte) and
            // stores it at A2+0x30, so the bytes 0x34, 0x12 give 0x1234.
            L_8005A2A4:
            c.V0 = a.ReadU8(c.A1 + 1u);
            c.V1 = a.ReadU8(c.A1 + 0u);
            c.V0 = (uint)(c.V0 << 8);
            c.V1 = (uint)(c.V1 | c.V0);
            a.WriteU16(c.A2 + 0x30u, (ushort)(c.V1));
            return;
            L_8005A2BC:
            c.V0 = 4294967295u;
            a.WriteU16(c.A2 + 0x30u, (ushort)(c.V0));
            L_8005A2C4:
            return;
            // Body for one queued entry. S5 is the entry's byte offset (12 per entry), S4 counts
            // finished entries, and S6 selects which buffer pointer, at SP+0x10 or SP+0x14,
            // receives the output.
            L_NextEntry:
            Interrupts.Poll(c, m);
            // 0x800B0000 - 10464 = 0x800AD720, the same table base that func_8005A2CC appends to.
            // The layout is +0 word, +4 source pointer, +8 type byte, +9 flag byte.
            c.V0 = 2148204544u; // lui v0, 0x800B
            c.V0 = c.V0 - 10464u;
            c.S2 = c.S5 + c.V0;
            c.V1 = a.ReadU8(c.S2 + 0x8u);
            c.V0 = c.S6 << 2;
            c.V0 = c.SP + c.V0;
            c.A0 = a.ReadU32(c.S2 + 0x4u);
            c.A1 = a.ReadU32(c.V0 + 0x10u);
            // Type bytes 12 and above skip the table and go to L_8005A7E8, which uploads the
            // selected buffer without decoding anything into it.
            c.V0 = (uint)(c.V1 < 12u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(c.V1 << 2);
                goto L_8005A7E8;
            }
            c.V0 = (uint)(c.V1 << 2);
            c.At = 2147549184u; // lui at, 0x8001
            c.At = (uint)(c.At + c.V0);
            c.V0 = a.ReadU32(c.At + 752u);
            switch (c.V0)
            {
                case 0x8005A760: goto L_8005A760;
                case 0x8005A774: goto L_8005A774;
                case 0x8005A778: goto L_8005A778;
                case 0x8005A78C: goto L_8005A78C;
                case 0x8005A790: goto L_8005A790;
                case 0x8005A7A4: goto L_8005A7A4;
                case 0x8005A7A8: goto L_8005A7A8;
                case 0x8005A7BC: goto L_8005A7BC;
                case 0x8005A7C0: goto L_8005A7C0;
                case 0x8005A7D4: goto L_8005A7D4;
                case 0x8005A7E8: goto L_8005A7E8;
                case 0x8005AC58: goto L_8005AC58;
                case 0x8005AC64: goto L_8005AC64;
                case 0x8005AC70: goto L_8005AC70;
                case 0x8005AC7C: goto L_8005AC7C;
                case 0x8005AC88: goto L_8005AC88;
                case 0x8005AC94: goto L_8005AC94;
                case 0x8005ACA0: goto L_8005ACA0;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            // Each decoder call gets source A0, destination A1 and 32, 32 in A2/A3, and
            // L_UploadEntry takes V0 as the upload source. func_8005A3AC copies 1024 bytes as they
            // are and returns A1.
            L_8005A760:
            c.A2 = 32u;
            c.A3 = 32u;
            c.RA = 2147854188u; // 0x8005A76C
            func_8005A3AC(c, m);
            c.A0 = 0u;
            goto L_UploadEntry;
            // The labels that add 8 to A0 fall into the next call, so they use the same decoder on
            // a source that starts 8 bytes further on. The type table decides which entry point an
            // entry gets.
            L_8005A774:
            c.A0 = c.A0 + 0x8u;
            L_8005A778:
            c.A2 = 32u;
            c.A3 = 32u;
            c.RA = 2147854212u; // 0x8005A784
            func_8005A450(c, m);
            c.A0 = 0u;
            goto L_UploadEntry;
            L_8005A78C:
            c.A0 = c.A0 + 0x8u;
            L_8005A790:
            c.A2 = 32u;
            c.A3 = 32u;
            c.RA = 2147854236u; // 0x8005A79C
            func_8005A938(c, m);
            c.A0 = 0u;
            goto L_UploadEntry;
            L_8005A7A4:
            c.A0 = c.A0 + 0x8u;
            L_8005A7A8:
            c.A2 = 32u;
            c.A3 = 32u;
            c.RA = 2147854260u; // 0x8005A7B4
            func_8005ABB4(c, m);
            c.A0 = 0u;
            goto L_UploadEntry;
            L_8005A7BC:
            c.A0 = c.A0 + 0x8u;
            L_8005A7C0:
            c.A2 = 32u;
            c.A3 = 32u;
            c.RA = 2147854284u; // 0x8005A7CC
            func_8005B400(c, m);
            c.A0 = 0u;
            goto L_UploadEntry;
            L_8005A7D4:
            c.A2 = 32u;
            c.A3 = 32u;
            c.RA = 2147854304u; // 0x8005A7E0
            func_8005B464(c, m);
            c.A0 = 0u;
            goto L_UploadEntry;
            // No decoder runs here: the buffer pointer read from SP+0x10 or SP+0x14 becomes the
            // upload source unchanged.
            L_8005A7E8:
            c.V0 = c.A1;
            c.A0 = 0u;
            // S3 holds the pixel source across DrawSync_game and both LoadImage_game calls,
            // because V0 and the argument registers are reused in between.
            L_UploadEntry:
            c.S3 = c.V0;
            c.RA = 2147854328u; // 0x8005A7F8
            DrawSync_game(c, m);
            // The halfword at offset 12 of the structure that entry word +0 points to encodes the
            // position. Its bits 7..15 give (S0 & 0xFF80) >> 4, and bits 0..3 times 32 give the
            // second halfword. For S0 = 0x0123 that is 16 and 96.
            c.V0 = a.ReadU32(c.S2 + 0x0u);
            c.S0 = a.ReadU16(c.V0 + 12u);
            c.V0 = c.S0 & 65408u;
            c.V0 = c.V0 >> 4;
            c.S1 = c.S0 & 15u;
            a.WriteU16(c.SP + 0x18u, (ushort)(c.V0));
            c.V0 = c.S1 << 5;
            a.WriteU16(c.SP + 0x1Au, (ushort)(c.V0));
            // Flag byte +9 is sign-extended, so any non-zero value counts. The third halfword is
            // 16 when the flag is zero and 8 otherwise; the fourth is always 32.
            c.V0 = (uint)(int)((sbyte)a.ReadU8(c.S2 + 0x9u));
            if (c.V0 == 0u)
            {
                c.V1 = 16u;
            }
            else
            {
                c.V1 = 16u;
                c.V1 = 8u;
            }
            c.A0 = c.SP + 0x18u;
            c.A1 = c.S3;
            c.V0 = 32u;
            a.WriteU16(c.SP + 0x1Cu, (ushort)(c.V1));
            a.WriteU16(c.SP + 0x1Eu, (ushort)(c.V0));
            c.RA = 2147854412u; // 0x8005A84C
            LoadImage_game(c, m);
            // A zero flag ends here with no palette upload. A non-zero flag computes an index in
            // V1 from S0 and uploads a 16-by-1 block read from S3 + 512.
            c.V0 = (uint)(int)((sbyte)a.ReadU8(c.S2 + 0x9u));
            if (c.V0 == 0u)
            {
                c.V1 = c.S0 & 65535u;
            }
            else
            {
                // Index choice, with hi = S0 >> 8 and lo = S0 & 255. If hi >= 32 and S0 & 15 is 7
                // or more, index = (S0 >> 7) + (S0 & 15) * 64 - 512. Otherwise, if hi < 24, index
                // = hi + lo * 4 - 20. In every remaining case, index = hi + lo * 32 + 32.
                c.V1 = c.S0 & 65535u;
                c.V0 = c.V1 >> 8;
                c.V0 = (uint)(c.V0 < 32u ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A0 = c.S1 & 65535u;
                }
                else
                {
                    c.A0 = c.S1 & 65535u;
                    c.V0 = (uint)(c.A0 < 7u ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V1 = c.V1 >> 7;
                    }
                    else
                    {
                        c.V1 = c.V1 >> 7;
                        c.V0 = c.A0 << 6;
                        c.V0 = c.V0 - 512u;
                        goto L_PaletteOffset;
                    }
                }
                c.V1 = c.S0 >> 8;
                c.V0 = (uint)(c.V1 < 24u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0 & 255u;
                }
                else
                {
                    c.V0 = c.S0 & 255u;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - 20u;
                    goto L_PaletteOffset;
                }
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + 32u;
                L_PaletteOffset:
                c.V1 = c.V1 + c.V0;
                c.A0 = c.SP + 0x18u;
                c.A1 = c.S3 + 512u;
                c.V0 = c.V1 & 7u;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + 384u;
                a.WriteU16(c.SP + 0x18u, (ushort)(c.V0));
                c.V0 = c.V1 & 1016u;
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V0 = c.V0 + 184u;
                a.WriteU16(c.SP + 0x1Au, (ushort)(c.V0));
                c.V0 = 16u;
                a.WriteU16(c.SP + 0x1Cu, (ushort)(c.V0));
                c.V0 = 1u;
                a.WriteU16(c.SP + 0x1Eu, (ushort)(c.V0));
                c.RA = 2147854568u; // 0x8005A8E8
                LoadImage_game(c, m);
            }
            // The count is re-read as a signed halfword on every pass, and the loop continues
            // while S4 is below it under a signed compare.
            c.V0 = 2148139008u; // lui v0, 0x800A
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 6416u);
            // Toggling S6 alternates between the two destination buffers, so consecutive entries
            // decode into different ones.
            c.S6 = c.S6 ^ 1u;
            c.S4 = c.S4 + 1u;
            c.V0 = (uint)((int)(c.S4) < (int)(c.V0) ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.S5 = c.S5 + 12u;
                goto L_NextEntry;
            }
            c.S5 = c.S5 + 12u;
            c.At = 2148139008u; // lui at, 0x800A
            // After the last entry the count is reset to zero, and the saved registers are
            // restored from the 0x48-byte frame.
            a.WriteU16(c.At + 6416u, (ushort)(0));
            c.RA = a.ReadU32(c.SP + 0x44u);
            c.S6 = a.ReadU32(c.SP + 0x40u);
            c.S5 = a.ReadU32(c.SP + 0x3Cu);
            c.S4 = a.ReadU32(c.SP + 0x38u);
            c.S3 = a.ReadU32(c.SP + 0x34u);
            c.S2 = a.ReadU32(c.SP + 0x30u);
            c.S1 = a.ReadU32(c.SP + 0x2Cu);
            c.S0 = a.ReadU32(c.SP + 0x28u);
            c.SP = c.SP + 0x48u;
            return;
            // Row step: when T7 is non-zero it copies T4 / 2 bytes from T3 to A1 + T1, with T1 and
            // T0 taken as 16-bit. Adding the sign bit before the shift rounds toward zero, so T4 =
            // -5 gives -2. The do-while always copies at least one byte.
            L_CopyRow:
            Interrupts.Poll(c, m);
            if (c.T7 == 0u)
            {
                c.T0 = 0u;
            }
            else
            {
                c.T0 = 0u;
                c.V0 = c.T4 >> 31;
                c.V0 = c.T4 + c.V0;
                c.T2 = (uint)((int)(c.V0) >> 1);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.T1;
                    c.T1 = c.T1 + 1u;
                    c.V1 = a.ReadU8(c.T3 + 0u);
                    c.T0 = c.T0 + 1u;
                    c.V0 = c.V0 & 65535u;
                    c.V0 = c.A1 + c.V0;
                    a.WriteU8(c.V0 + 0u, (byte)((c.V1 & 0xFF)));
                    c.V0 = c.T0 & 65535u;
                    c.V0 = (uint)((int)(c.V0) < (int)(c.T2) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.T3 = c.T3 + 1u;
                }
                c.T3 = c.T3 + 1u;
            }
            // When A2 < T8 and S0 < 7, T1 is reset to T6 and the word at T9 chooses where to enter
            // the zero chain; otherwise the row ends without padding.
            c.V0 = (uint)((int)(c.A2) < (int)(c.T8) ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(c.S0 < 7u ? 1 : 0);
                goto L_NextRow;
            }
            c.V0 = (uint)(c.S0 < 7u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.T1 = c.T6;
                goto L_NextRow;
            }
            c.T1 = c.T6;
            c.V0 = a.ReadU32(c.T9 + 0u);
            switch (c.V0)
            {
                case 0x8005A7C0: goto L_8005A7C0;
                case 0x8005AC58: goto L_8005AC58;
                case 0x8005AC64: goto L_8005AC64;
                case 0x8005AC70: goto L_8005AC70;
                case 0x8005AC7C: goto L_8005AC7C;
                case 0x8005AC88: goto L_8005AC88;
                case 0x8005AC94: goto L_8005AC94;
                case 0x8005ACA0: goto L_8005ACA0;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            // Each label in the zero chain falls into the next. Entering at L_8005AC58 clears 7
            // bytes, A1+T1+6 down to A1+T1, and entering at L_8005ACA0 clears only one.
            L_8005AC58:
            c.V0 = c.T1 & 65535u;
            c.V0 = c.V0 + c.A1;
            a.WriteU8(c.V0 + 0x6u, (byte)(0));
            L_8005AC64:
            c.V0 = c.T1 & 65535u;
            c.V0 = c.V0 + c.A1;
            a.WriteU8(c.V0 + 0x5u, (byte)(0));
            L_8005AC70:
            c.V0 = c.T1 & 65535u;
            c.V0 = c.V0 + c.A1;
            a.WriteU8(c.V0 + 0x4u, (byte)(0));
            L_8005AC7C:
            c.V0 = c.T1 & 65535u;
            c.V0 = c.V0 + c.A1;
            a.WriteU8(c.V0 + 0x3u, (byte)(0));
            L_8005AC88:
            c.V0 = c.T1 & 65535u;
            c.V0 = c.V0 + c.A1;
            a.WriteU8(c.V0 + 0x2u, (byte)(0));
            L_8005AC94:
            c.V0 = c.T1 & 65535u;
            c.V0 = c.V0 + c.A1;
            a.WriteU8(c.V0 + 0x1u, (byte)(0));
            L_8005ACA0:
            c.V0 = c.T1 & 65535u;
            c.V0 = c.A1 + c.V0;
            a.WriteU8(c.V0 + 0x0u, (byte)(0));
            // T5 counts rows as a 16-bit value, and the block repeats while it stays below A3.
            L_NextRow:
            c.T5 = c.T5 + 1u;
            c.V0 = c.T5 & 65535u;
            c.V0 = (uint)((int)(c.V0) < (int)(c.A3) ? 1 : 0);
            if (c.V0 != 0u) goto L_CopyRow;
            // Then 32 bytes from A0 are copied to A1 + 0x200, the same offset the palette upload
            // reads from its source. V0 returns A1, and S0 is restored from a 16-byte frame.
            c.A2 = 0u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU8(c.A0 + 0u);
                c.V0 = c.A2 + c.A1;
                c.A2 = c.A2 + 1u;
                a.WriteU8(c.V0 + 0x200u, (byte)((c.V1 & 0xFF)));
                c.V0 = (uint)((int)(c.A2) < 32 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A0 = c.A0 + 1u;
            }
            c.A0 = c.A0 + 1u;
            c.V0 = c.A1;
            c.S0 = a.ReadU32(c.SP + 0x8u);
            c.SP = c.SP + 16u;
        }
    }
}
