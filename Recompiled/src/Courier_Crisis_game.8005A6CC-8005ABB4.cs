/*
 * Takes a list of pending entries, builds each entry's image data in one of two 1024-byte buffers
 * and uploads it with LoadImage, then resets the pending count to zero. func_8005A6CC reads each
 * entry's type and uses a fixed table to pick func_8005A938, func_8005ABB4 or another routine, or
 * to upload the buffer unchanged. func_8005A938 expands a run-length stream column by column into
 * a 32-by-32 byte image. func_8005ABB4 copies 16-byte rows from the source into the buffer and
 * places the source's first 32 bytes at offset 512. Each routine gets the source in A0 and the
 * buffer in A1 and returns its output pointer in V0, which the caller passes to DrawSync_game and
 * LoadImage_game. The loop alternates between the two buffers, so consecutive entries are never
 * built in the same one.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Runs once per pending entry and builds the upload rectangle at SP+24. The pending count
        /// is written back as zero on exit, including when it was zero or negative at the start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A6CC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Reads the buffer base word and the pending count from fixed globals. The count is a
            // sign-extended halfword, so a stored value of 32768 or more reads as negative and
            // skips the loop.
            c.V0 = 2148139008U;
            c.V0 = mem.ReadU32(c.V0 + 5464U);
            c.V1 = 2148139008U;
            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 6416U);
            // Opens a 72-byte frame. S0–S6 and RA are saved at offsets 40–68, the two buffer
            // pointers go at 16 and 20, and the four halfwords at 24–30 hold the upload rectangle
            // as x, y, width and height.
            c.SP = c.SP - 72U;
            mem.WriteU32(c.SP + 64U, c.S6);
            // S6 picks the buffer slot for the next entry and S4 counts processed entries; both
            // start at zero.
            c.S6 = 0U;
            mem.WriteU32(c.SP + 56U, c.S4);
            c.S4 = 0U;
            mem.WriteU32(c.SP + 68U, c.RA);
            mem.WriteU32(c.SP + 60U, c.S5);
            mem.WriteU32(c.SP + 52U, c.S3);
            mem.WriteU32(c.SP + 48U, c.S2);
            mem.WriteU32(c.SP + 44U, c.S1);
            mem.WriteU32(c.SP + 40U, c.S0);
            // Slot 0 holds the base word itself and slot 1 holds the base plus 1024.
            mem.WriteU32(c.SP + 16U, c.V0);
            c.V0 = c.V0 + 1024U;
            // A count of zero or less goes straight to the exit, which still stores zero into the
            // count.
            if ((int)c.V1 <= 0) { mem.WriteU32(c.SP + 20U, c.V0); goto L14; }
            mem.WriteU32(c.SP + 20U, c.V0);
            // S5 is the byte offset of the current entry. Entries are 12 bytes long, so entry n
            // starts n*12 bytes after the table base.
            c.S5 = 0U;
        L0:
            Interrupts.Poll(c, m);
            c.V0 = 2148204544U;
            c.V0 = c.V0 - 10464U;
            // Entry fields used below: +0 points to a record whose halfword at +12 gives the
            // upload position, +4 is the source pointer, +8 is the type byte and +9 is a signed
            // flag byte. A1 is the current buffer, read from SP+16 at offset S6*4.
            c.S2 = c.S5 + c.V0;
            c.V1 = mem.ReadU8(c.S2 + 8U);
            c.V0 = c.S6 << 2;
            c.V0 = c.SP + c.V0;
            c.A0 = mem.ReadU32(c.S2 + 4U);
            c.A1 = mem.ReadU32(c.V0 + 16U);
            // Types 12 and above skip the table and go to L11, which uploads the buffer unchanged.
            c.V0 = (uint)(((uint)c.V1) < 12U ? 1 : 0);
            if (c.V0 == 0U) { c.V0 = c.V1 << 2; goto L11; }
            c.V0 = c.V1 << 2;
            // For types 0–11 a word is read from a fixed table at type*4. The comparison chain
            // below maps that word to one of the branches.
            c.At = 2147549184U;
            c.At = c.At + c.V0;
            c.V0 = mem.ReadU32(c.At + 752U);
            uint sw = c.V0;
            if (sw <= 2147854272U)
            {
                if (sw <= 2147854220U)
                {
                    if (sw <= 2147854196U)
                    {
                        if (sw == 2147854176U) goto L1;
                        if (sw == 2147854196U) goto L2;
                    }
                    else
                    {
                        if (sw == 2147854200U) goto L3;
                        if (sw == 2147854220U) goto L4;
                    }
                }
                else if (sw <= 2147854244U)
                {
                    if (sw == 2147854224U) goto L5;
                    if (sw == 2147854244U) goto L6;
                }
                else
                {
                    if (sw == 2147854248U) goto L7;
                    if (sw == 2147854268U) goto L8;
                    if (sw == 2147854272U) goto L9;
                }
            }
            else if (sw <= 2147855460U)
            {
                if (sw <= 2147854312U)
                {
                    if (sw == 2147854292U) goto L10;
                    if (sw == 2147854312U) goto L11;
                }
                else
                {
                    if (sw == 2147855448U) goto L16;
                    if (sw == 2147855460U) goto L17;
                }
            }
            else if (sw <= 2147855484U)
            {
                if (sw == 2147855472U) goto L18;
                if (sw == 2147855484U) goto L19;
            }
            else
            {
                if (sw == 2147855496U) goto L20;
                if (sw == 2147855508U) goto L21;
                if (sw == 2147855520U) goto L22;
            }
            // Any table word not matched here is passed to Dispatcher.Call, and this method
            // returns right after that call.
            Dispatcher.Call(c, m, c.V0);
            return;
        // Each branch passes 32 in both A2 and A3, with the source in A0 and the buffer in A1. The
        // callee's output pointer comes back in V0.
        L1:
            c.A2 = 32U;
            c.A3 = 32U;
            c.RA = 2147854188U;
            func_8005A3AC(c, m);
            c.A0 = 0U;
            goto L12;
        // L2, L4, L6 and L8 move the source 8 bytes forward and fall into the next branch. Two
        // table words therefore reach the same routine with different source starts.
        L2:
            c.A0 = c.A0 + 8U;
        L3:
            c.A2 = 32U;
            c.A3 = 32U;
            c.RA = 2147854212U;
            func_8005A450(c, m);
            c.A0 = 0U;
            goto L12;
        L4:
            c.A0 = c.A0 + 8U;
        L5:
            c.A2 = 32U;
            c.A3 = 32U;
            c.RA = 2147854236U;
            func_8005A938(c, m);
            c.A0 = 0U;
            goto L12;
        L6:
            c.A0 = c.A0 + 8U;
        L7:
            c.A2 = 32U;
            c.A3 = 32U;
            c.RA = 2147854260U;
            func_8005ABB4(c, m);
            c.A0 = 0U;
            goto L12;
        L8:
            c.A0 = c.A0 + 8U;
        L9:
            c.A2 = 32U;
            c.A3 = 32U;
            c.RA = 2147854284U;
            func_8005B400(c, m);
            c.A0 = 0U;
            goto L12;
        L10:
            c.A2 = 32U;
            c.A3 = 32U;
            c.RA = 2147854304U;
            func_8005B464(c, m);
            c.A0 = 0U;
            goto L12;
        // No routine runs here: the current buffer itself becomes the upload source.
        L11:
            c.V0 = c.A1;
            c.A0 = 0U;
        L12:
            c.S3 = c.V0;
            c.RA = 2147854328U;
            DrawSync_game(c, m);
            // The position halfword P gives x = (P & 65408) >> 4 and y = (P & 15) * 32. For P =
            // 4101 that is x = 256 and y = 160. S0 keeps P and S1 keeps P & 15 for the second
            // upload.
            c.V0 = mem.ReadU32(c.S2);
            c.S0 = mem.ReadU16(c.V0 + 12U);
            c.V0 = c.S0 & 65408U;
            c.V0 = c.V0 >> 4;
            c.S1 = c.S0 & 15U;
            mem.WriteU16(c.SP + 24U, (ushort)(c.V0));
            c.V0 = c.S1 << 5;
            mem.WriteU16(c.SP + 26U, (ushort)(c.V0));
            c.V0 = (uint)((sbyte)mem.ReadU8(c.S2 + 9U));
            // The width is 16 when the flag byte is zero and 8 otherwise; the height is 32 in both
            // cases.
            if (c.V0 == 0U) { c.V1 = 16U; } else { c.V1 = 16U; c.V1 = 8U; }
            c.A0 = c.SP + 24U;
            c.A1 = c.S3;
            c.V0 = 32U;
            mem.WriteU16(c.SP + 28U, (ushort)(c.V1));
            mem.WriteU16(c.SP + 30U, (ushort)(c.V0));
            c.RA = 2147854412U;
            LoadImage_game(c, m);
            c.V0 = (uint)((sbyte)mem.ReadU8(c.S2 + 9U));
            // Only a non-zero flag leads to the second upload, a 16-by-1 rectangle taken from S3 +
            // 512 at a position derived from P.
            if (c.V0 == 0U)
            {
                c.V1 = c.S0 & 65535U;
            }
            else
            {
                // When P >> 8 is 32 or more and P & 15 is 7 or more, the value is (P >> 7) + (P &
                // 15) * 64 − 512. Every other case falls through to the calculation based on P >>
                // 8.
                c.V1 = c.S0 & 65535U;
                c.V0 = c.V1 >> 8;
                c.V0 = (uint)((c.V0) < 32U ? 1 : 0);
                if (c.V0 != 0U)
                {
                    c.A0 = c.S1 & 65535U;
                }
                else
                {
                    c.A0 = c.S1 & 65535U;
                    c.V0 = (uint)((c.A0) < 7U ? 1 : 0);
                    if (c.V0 != 0U)
                    {
                        c.V1 = c.V1 >> 7;
                    }
                    else
                    {
                        c.V1 = c.V1 >> 7;
                        c.V0 = c.A0 << 6;
                        c.V0 = c.V0 - 512U;
                        goto L13;
                    }
                }
                // Here the base is P >> 8. Below 24 it adds (P & 255) * 4 − 20; otherwise it adds
                // (P & 255) * 32 + 32.
                c.V1 = c.S0 >> 8;
                c.V0 = (uint)((c.V1) < 24U ? 1 : 0);
                if (c.V0 == 0U)
                {
                    c.V0 = c.S0 & 255U;
                }
                else
                {
                    c.V0 = c.S0 & 255U;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - 20U;
                    goto L13;
                }
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + 32U;
            // The combined value V gives x = (V & 7) * 16 + 384 and y = ((V & 1016) >> 3) + 184.
            // For P = 4101, P >> 8 = 16 is below 24, so V = 16 + 20 − 20 = 16, which gives x = 384
            // and y = 186.
            L13:
                c.V1 = c.V1 + c.V0;
                c.A0 = c.SP + 24U;
                c.A1 = c.S3 + 512U;
                c.V0 = c.V1 & 7U;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + 384U;
                mem.WriteU16(c.SP + 24U, (ushort)(c.V0));
                c.V0 = c.V1 & 1016U;
                c.V0 = (uint)(((int)c.V0) >> 3);
                c.V0 = c.V0 + 184U;
                mem.WriteU16(c.SP + 26U, (ushort)(c.V0));
                c.V0 = 16U;
                mem.WriteU16(c.SP + 28U, (ushort)(c.V0));
                c.V0 = 1U;
                mem.WriteU16(c.SP + 30U, (ushort)(c.V0));
                c.RA = 2147854568U;
                LoadImage_game(c, m);
            }
            // The count is read again on every pass, so a change to it made during the loop
            // changes how many entries run. S6 toggles between the buffers and S5 steps to the
            // next 12-byte entry.
            c.V0 = 2148139008U;
            c.V0 = (uint)((short)mem.ReadU16(c.V0 + 6416U));
            c.S6 = c.S6 ^ 1U;
            c.S4 = c.S4 + 1U;
            c.V0 = (uint)(((int)c.S4) < ((int)c.V0) ? 1 : 0);
            if (c.V0 != 0U) { c.S5 = c.S5 + 12U; goto L0; }
            c.S5 = c.S5 + 12U;
        L14:
            c.At = 2148139008U;
            mem.WriteU16(c.At + 6416U, (ushort)(0));
            c.RA = mem.ReadU32(c.SP + 68U);
            c.S6 = mem.ReadU32(c.SP + 64U);
            c.S5 = mem.ReadU32(c.SP + 60U);
            c.S4 = mem.ReadU32(c.SP + 56U);
            c.S3 = mem.ReadU32(c.SP + 52U);
            c.S2 = mem.ReadU32(c.SP + 48U);
            c.S1 = mem.ReadU32(c.SP + 44U);
            c.S0 = mem.ReadU32(c.SP + 40U);
            c.SP = c.SP + 72U;
            return;
        // Control reaches the code from here to the end of the method only through the table jumps
        // to L16–L22. Its row loop matches the one in func_8005ABB4 and uses whatever the T
        // registers hold on entry.
        L15:
            Interrupts.Poll(c, m);
            if (c.T7 == 0U) { c.T0 = 0U; goto L24; }
            c.T0 = 0U;
            c.V0 = c.T4 >> 31;
            c.V0 = c.T4 + c.V0;
            c.T2 = (uint)(((int)c.V0) >> 1);
        L25:
            Interrupts.Poll(c, m);
            c.V0 = c.T1;
            c.T1 = c.T1 + 1U;
            c.V1 = mem.ReadU8(c.T3 + 0U);
            c.T0 = c.T0 + 1U;
            c.V0 = c.V0 & 65535U;
            c.V0 = c.A1 + c.V0;
            mem.WriteU8(c.V0 + 0U, (byte)(c.V1));
            c.V0 = c.T0 & 65535U;
            c.V0 = (uint)(((int)c.V0) < ((int)c.T2) ? 1 : 0);
            if (c.V0 == 0U) goto L26;
            c.T3 = c.T3 + 1U;
            goto L25;
        L26:
            c.T3 = c.T3 + 1U;
        L24:
            c.V0 = (uint)(((int)c.A2) < ((int)c.T8) ? 1 : 0);
            if (c.V0 == 0U) { c.V0 = (uint)((c.S0) < 7U ? 1 : 0); goto L23; }
            c.V0 = (uint)((c.S0) < 7U ? 1 : 0);
            if (c.V0 == 0U) { c.T1 = c.T6; goto L23; }
            c.T1 = c.T6;
            c.V0 = mem.ReadU32(c.T9);
            sw = c.V0;
            if (sw <= 2147855472U)
            {
                if (sw <= 2147855448U)
                {
                    if (sw == 2147854272U) goto L9;
                    if (sw == 2147855448U) goto L16;
                }
                else
                {
                    if (sw == 2147855460U) goto L17;
                    if (sw == 2147855472U) goto L18;
                }
            }
            else if (sw <= 2147855496U)
            {
                if (sw == 2147855484U) goto L19;
                if (sw == 2147855496U) goto L20;
            }
            else
            {
                if (sw == 2147855508U) goto L21;
                if (sw == 2147855520U) goto L22;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
        // L16 to L22 fall through into each other, zeroing the bytes at offsets 6 down to 0 from
        // A1 + (T1 & 65535). Entering at L16 clears seven bytes; entering at L22 clears one.
        L16:
            c.V0 = c.T1 & 65535U;
            c.V0 = c.V0 + c.A1;
            mem.WriteU8(c.V0 + 6U, (byte)(0));
        L17:
            c.V0 = c.T1 & 65535U;
            c.V0 = c.V0 + c.A1;
            mem.WriteU8(c.V0 + 5U, (byte)(0));
        L18:
            c.V0 = c.T1 & 65535U;
            c.V0 = c.V0 + c.A1;
            mem.WriteU8(c.V0 + 4U, (byte)(0));
        L19:
            c.V0 = c.T1 & 65535U;
            c.V0 = c.V0 + c.A1;
            mem.WriteU8(c.V0 + 3U, (byte)(0));
        L20:
            c.V0 = c.T1 & 65535U;
            c.V0 = c.V0 + c.A1;
            mem.WriteU8(c.V0 + 2U, (byte)(0));
        L21:
            c.V0 = c.T1 & 65535U;
            c.V0 = c.V0 + c.A1;
            mem.WriteU8(c.V0 + 1U, (byte)(0));
        L22:
            c.V0 = c.T1 & 65535U;
            c.V0 = c.A1 + c.V0;
            mem.WriteU8(c.V0 + 0U, (byte)(0));
        L23:
            c.T5 = c.T5 + 1U;
            c.V0 = c.T5 & 65535U;
            c.V0 = (uint)(((int)c.V0) < ((int)c.A3) ? 1 : 0);
            if (c.V0 != 0U) goto L15;
            c.A2 = 0U;
        L27:
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU8(c.A0 + 0U);
            c.V0 = c.A2 + c.A1;
            c.A2 = c.A2 + 1U;
            mem.WriteU8(c.V0 + 512U, (byte)(c.V1));
            c.V0 = (uint)(((int)c.A2) < 32 ? 1 : 0);
            if (c.V0 == 0U) goto L28;
            c.A0 = c.A0 + 1U;
            goto L27;
        L28:
            c.A0 = c.A0 + 1U;
            c.V0 = c.A1;
            c.S0 = mem.ReadU32(c.SP + 8U);
            c.SP = c.SP + 16U;
        }

        /// <summary>
        /// The first source byte is a fill value. Each control byte after it holds a run length in
        /// its low 6 bits and a mode in its top 2 bits. Cells are written down a column 32 bytes
        /// apart; after 32 cells, writing moves to the next column, one byte to the right of the
        /// previous column's start. V0 returns A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A938(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.T3 = c.A0;
            c.T4 = mem.ReadU8(c.T3);
            c.SP = c.SP - 8U;
            mem.WriteU32(c.SP + 4U, c.S1);
            c.S1 = c.A1;
            c.T3 = c.T3 + 1U;
            c.T9 = c.S1;
            mem.WriteU32(c.SP + 0U, c.S0);
            // S0 counts the columns left, T6 the cells left in the current column, T2 is the write
            // position and T9 is the start of the current column.
            c.S0 = 32U;
            c.T6 = 32U;
            c.T7 = 0U;
            c.T2 = c.S1;
        L15:
            Interrupts.Poll(c, m);
            // Mode 0 reads one extra byte, the value to repeat, into T7; the other modes read no
            // value byte here.
            c.V0 = (uint)mem.ReadU8(c.T3);
            c.T5 = c.V0 & 63U;
            c.V0 = c.V0 & 192U;
            if (c.V0 != 0U) { c.T3 = c.T3 + 1U; goto L0; }
            c.T3 = c.T3 + 1U;
            c.T7 = mem.ReadU8(c.T3);
            c.T3 = c.T3 + 1U;
        L0:
            if ((int)c.T5 <= 0) goto L23;
            c.T8 = c.V0;
            // A3 becomes the smaller of the run left and the cells left in the column. A run
            // longer than the column is split at the column's end and resumes in the next column.
            c.V0 = (uint)(((int)c.T6) < ((int)c.T5) ? 1 : 0);
        L1:
            Interrupts.Poll(c, m);
            if (c.V0 != 0U) goto L16;
            c.A3 = c.T5;
            goto L17;
        L16:
            c.A3 = c.T5;
            c.A3 = c.T6;
        L17:
            c.T5 = c.T5 - c.A3;
            c.V0 = 64U;
            // Mode 0 repeats T7 (L6), 64 copies literal bytes from the stream (L11), 128 writes
            // zeros (L8) and 192 repeats the header fill byte T4 (L7).
            if (c.T8 == c.V0) { c.T6 = c.T6 - c.A3; goto L11; }
            c.T6 = c.T6 - c.A3;
            c.V0 = (uint)(((int)c.T8) < 65 ? 1 : 0);
            if (c.V0 != 0U) { if (c.T8 != 0U) goto L4; goto L6; }
            c.V0 = 128U;
            if (c.T8 == c.V0) { c.V0 = 192U; goto L8; }
            c.V0 = 192U;
            if (c.T8 == c.V0) goto L7;
            goto L4;
        L6:
            c.A3 = c.A3 - 3U;
            if ((int)c.A3 < 0) { c.V0 = c.T2 + 64U; goto L9; }
            c.V0 = c.T2 + 64U;
        L10:
            Interrupts.Poll(c, m);
            mem.WriteU8(c.T2 + 0U, (byte)(c.T7));
            mem.WriteU8(c.V0 - 32U, (byte)(c.T7));
            mem.WriteU8(c.V0 + 0U, (byte)(c.T7));
            c.V0 = c.V0 + 96U;
            c.A3 = c.A3 - 3U;
            if ((int)c.A3 >= 0) { c.T2 = c.T2 + 96U; goto L10; }
            c.T2 = c.T2 + 96U;
        L9:
            c.A3 = c.A3 + 3U;
            c.V0 = c.A3;
            if ((int)c.V0 <= 0) { c.A3 = c.A3 - 1U; goto L4; }
            c.A3 = c.A3 - 1U;
        L12:
            Interrupts.Poll(c, m);
            mem.WriteU8(c.T2 + 0U, (byte)(c.T7));
            c.T2 = c.T2 + 32U;
            c.V0 = c.A3;
            if ((int)c.V0 <= 0) { c.A3 = c.A3 - 1U; goto L4; }
            c.A3 = c.A3 - 1U;
            goto L12;
        L11:
            c.A3 = c.A3 - 5U;
            if ((int)c.A3 < 0) { goto L13; }
            c.T1 = c.T3 + 4U;
            c.T0 = c.T2 + 128U;
        L14:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU8(c.T3 + 0U);
            c.V1 = mem.ReadU8(c.T1 - 3U);
            c.A0 = mem.ReadU8(c.T1 - 2U);
            c.A1 = mem.ReadU8(c.T1 - 1U);
            c.A2 = mem.ReadU8(c.T1 + 0U);
            c.T1 = c.T1 + 5U;
            c.T3 = c.T3 + 5U;
            c.A3 = c.A3 - 5U;
            mem.WriteU8(c.T2 + 0U, (byte)(c.V0));
            mem.WriteU8(c.T0 - 96U, (byte)(c.V1));
            mem.WriteU8(c.T0 - 64U, (byte)(c.A0));
            mem.WriteU8(c.T0 - 32U, (byte)(c.A1));
            mem.WriteU8(c.T0 + 0U, (byte)(c.A2));
            c.T0 = c.T0 + 160U;
            if ((int)c.A3 >= 0) { c.T2 = c.T2 + 160U; goto L14; }
            c.T2 = c.T2 + 160U;
        L13:
            c.A3 = c.A3 + 5U;
            c.V0 = c.A3;
            if ((int)c.V0 <= 0) { c.A3 = c.A3 - 1U; goto L4; }
            c.A3 = c.A3 - 1U;
        L18:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU8(c.T3);
            c.T3 = c.T3 + 1U;
            c.V1 = c.A3;
            c.A3 = c.A3 - 1U;
            mem.WriteU8(c.T2 + 0U, (byte)(c.V0));
            if ((int)c.V1 <= 0) goto L19;
            c.T2 = c.T2 + 32U;
            goto L18;
        L19:
            c.T2 = c.T2 + 32U;
            goto L4;
        L8:
            c.A3 = c.A3 - 8U;
            if ((int)c.A3 < 0) { c.V0 = c.T2 + 224U; goto L20; }
            c.V0 = c.T2 + 224U;
        L21:
            Interrupts.Poll(c, m);
            mem.WriteU8(c.T2 + 0U, 0);
            mem.WriteU8(c.V0 - 192U, 0);
            mem.WriteU8(c.V0 - 160U, 0);
            mem.WriteU8(c.V0 - 128U, 0);
            mem.WriteU8(c.V0 - 96U, 0);
            mem.WriteU8(c.V0 - 64U, 0);
            mem.WriteU8(c.V0 - 32U, 0);
            mem.WriteU8(c.V0 + 0U, 0);
            c.V0 = c.V0 + 256U;
            c.A3 = c.A3 - 8U;
            if ((int)c.A3 >= 0) { c.T2 = c.T2 + 256U; goto L21; }
            c.T2 = c.T2 + 256U;
        L20:
            c.A3 = c.A3 + 8U;
            c.V0 = c.A3;
            if ((int)c.V0 <= 0) { c.A3 = c.A3 - 1U; goto L4; }
            c.A3 = c.A3 - 1U;
        L22:
            Interrupts.Poll(c, m);
            mem.WriteU8(c.T2 + 0U, 0);
            c.T2 = c.T2 + 32U;
            c.V0 = c.A3;
            if ((int)c.V0 <= 0) { c.A3 = c.A3 - 1U; goto L4; }
            c.A3 = c.A3 - 1U;
            goto L22;
        L7:
            c.A3 = c.A3 - 4U;
            if ((int)c.A3 < 0) { c.V0 = c.T2 + 96U; goto L24; }
            c.V0 = c.T2 + 96U;
        L25:
            Interrupts.Poll(c, m);
            mem.WriteU8(c.T2 + 0U, (byte)(c.T4));
            mem.WriteU8(c.V0 - 64U, (byte)(c.T4));
            mem.WriteU8(c.V0 - 32U, (byte)(c.T4));
            mem.WriteU8(c.V0 + 0U, (byte)(c.T4));
            c.V0 = c.V0 + 128U;
            c.A3 = c.A3 - 4U;
            if ((int)c.A3 >= 0) { c.T2 = c.T2 + 128U; goto L25; }
            c.T2 = c.T2 + 128U;
        L24:
            c.A3 = c.A3 + 4U;
            goto L26;
        L23:
            if ((int)c.S0 > 0) { c.V0 = c.S1; goto L15; }
            c.V0 = c.S1;
            c.S1 = mem.ReadU32(c.SP + 4U);
            c.S0 = mem.ReadU32(c.SP + 0U);
            c.SP = c.SP + 8U;
            return;

        L27:
            Interrupts.Poll(c, m);
            mem.WriteU8(c.T2 + 0U, (byte)(c.T4));
            c.T2 = c.T2 + 32U;
        L26:
            c.V0 = c.A3;
            if ((int)c.V0 <= 0) { c.A3 = c.A3 - 1U; goto L4; }
            c.A3 = c.A3 - 1U;
            goto L27;
        L4:
            if ((int)c.T6 <= 0)
            {
                c.S0 = c.S0 - 1U;
                c.T9 = c.T9 + 1U;
                c.T2 = c.T9;
                c.T6 = 32U;
            }
            // Any run length left over continues in the new column through L1; otherwise the next
            // control byte is read.
            if ((int)c.T5 <= 0) goto L5;
            c.V0 = (uint)(((int)c.T6) < ((int)c.T5) ? 1 : 0);
            goto L1;
        L5:
            c.V0 = (uint)(((int)c.T6) < ((int)c.T5) ? 1 : 0);
            goto L23;
        }

        /// <summary>
        /// Copies A3 rows of (A2 + 1) / 2 bytes each from A0 + 32 into A1, packed back to back,
        /// then copies the first 32 source bytes to A1 + 512. With A2 = A3 = 32, as the caller
        /// passes, the rows fill exactly 512 bytes. V0 returns A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005ABB4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 16U;
            mem.WriteU32(c.SP + 8U, c.S0);
            c.T3 = c.A0 + 32U;
            // T1 is a running destination offset that is never reset between rows, so with 16-byte
            // rows, row r lands at A1 + r * 16.
            c.T1 = 0U;
            c.T5 = 0U;
            c.T8 = c.A2;
            // If A3 is zero or negative no rows are copied, but the 32-byte block is still written
            // to A1 + 512.
            if ((int)c.A3 <= 0) { c.V1 = 0U; goto L3; }
            c.V1 = 0U;
            // Row length uses signed halving that rounds toward zero. A2 = 32 gives 33 / 2 = 16,
            // and A2 = 31 also gives 16.
            c.T4 = c.A2 + 1U;
            c.V0 = c.T4 >> 31;
            c.V0 = c.T4 + c.V0;
            c.T6 = (uint)(((int)c.V0) >> 1);
            c.T7 = (uint)(((int)c.V1) < ((int)c.T6) ? 1 : 0);
            c.S0 = unchecked((uint)-1);
            c.T9 = 2147549184U;
            c.T9 = c.T9 + 796U;
        L4:
            Interrupts.Poll(c, m);
            if (c.T7 == 0U) { c.T0 = 0U; goto L1; }
            c.T0 = 0U;
            c.V0 = c.T4 >> 31;
            c.V0 = c.T4 + c.V0;
            c.T2 = (uint)(((int)c.V0) >> 1);
        L2:
            Interrupts.Poll(c, m);
            c.V0 = c.T1;
            c.T1 = c.T1 + 1U;
            c.V1 = mem.ReadU8(c.T3 + 0U);
            c.T0 = c.T0 + 1U;
            c.V0 = c.V0 & 65535U;
            c.V0 = c.A1 + c.V0;
            mem.WriteU8(c.V0 + 0U, (byte)(c.V1));
            c.V0 = c.T0 & 65535U;
            c.V0 = (uint)(((int)c.V0) < ((int)c.T2) ? 1 : 0);
            if (c.V0 == 0U) goto L5;
            c.T3 = c.T3 + 1U;
            goto L2;
        L5:
            c.T3 = c.T3 + 1U;
        L1:
            c.V0 = (uint)(((int)c.A2) < ((int)c.T8) ? 1 : 0);
            if (c.V0 == 0U) { c.V0 = (uint)((c.S0) < 7U ? 1 : 0); goto L6; }
            c.V0 = (uint)((c.S0) < 7U ? 1 : 0);
            if (c.V0 == 0U) { c.T1 = c.T6; goto L6; }
            c.T1 = c.T6;
            c.V0 = mem.ReadU32(c.T9);
            Dispatcher.Call(c, m, c.V0);
            return;
        L6:
            c.T5 = c.T5 + 1U;
            c.V0 = c.T5 & 65535U;
            c.V0 = (uint)(((int)c.V0) < ((int)c.A3) ? 1 : 0);
            if (c.V0 != 0U) goto L4;
        L3:
            c.A2 = 0U;
        L7:
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU8(c.A0 + 0U);
            c.V0 = c.A2 + c.A1;
            c.A2 = c.A2 + 1U;
            mem.WriteU8(c.V0 + 512U, (byte)(c.V1));
            c.V0 = (uint)(((int)c.A2) < 32 ? 1 : 0);
            if (c.V0 == 0U) goto L8;
            c.A0 = c.A0 + 1U;
            goto L7;
        L8:
            c.A0 = c.A0 + 1U;
            c.V0 = c.A1;
            c.S0 = mem.ReadU32(c.SP + 8U);
            c.SP = c.SP + 16U;
        }
    }
}
