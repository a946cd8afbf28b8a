/*
 * Decodes a run-length stream at A0 into a buffer of 32 rows of 32 bytes at A1 and returns A1 in
 * V0. The first source byte is kept in T4 as a fill value. Each later control byte holds a count
 * in its low 6 bits and a mode in its top 2 bits. Runs are split at row ends: T6 tracks bytes left
 * in the current row and S0 the rows left, and decoding stops when the 32nd row is full rather
 * than at any marker in the stream.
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
        public static void func_8005A450(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.T3 = c.A0;
            c.T4 = a.ReadU8(c.T3 + 0u);
            c.SP = c.SP - 8u;
            a.WriteU32(c.SP + 4u, c.S1);
            c.S1 = c.A1;
            c.T3 = c.T3 + 1u;
            c.T9 = c.S1;
            a.WriteU32(c.SP + 0u, c.S0);
            // S0 counts rows left, T6 bytes left in the row, T9 the current row start and T2 the
            // write pointer.
            c.S0 = 32u;
            c.T6 = 32u;
            c.T7 = 0u;
            c.T2 = c.S1;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.T3 + 0u);
                // Modes: 0x00 repeats the byte that follows the control byte, 0x40 copies that
                // many literal bytes, 0x80 writes zeros and 0xC0 writes the first stream byte.
                // Only mode 0x00 reads an extra byte here. Example: 0x03 0x07 writes 7, 7, 7; 0x85
                // writes five zeros; 0x42 copies the next two bytes.
                c.T5 = c.V0 & 63u;
                c.V0 = c.V0 & 192u;
                if (c.V0 != 0u)
                {
                    c.T3 = c.T3 + 1u;
                }
                else
                {
                    c.T3 = c.T3 + 1u;
                    c.T7 = a.ReadU8(c.T3 + 0u);
                    c.T3 = c.T3 + 1u;
                }
                // A count of 0 writes nothing, but the control byte, and for mode 0x00 its value
                // byte, is still consumed.
                if ((int)(c.T5) > 0)
                {
                    c.T8 = c.V0;
                    c.V0 = (uint)((int)(c.T6) < (int)(c.T5) ? 1 : 0);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The chunk A3 is the smaller of the count and the bytes left in the row,
                        // and the rest stays in T5 for the next row. With 3 bytes left and a count
                        // of 10, the first chunk is 3 and the second, after the row advance, is 7.
                        if (c.V0 == 0u)
                        {
                            c.A3 = c.T5;
                        }
                        else
                        {
                            c.A3 = c.T5;
                            c.A3 = c.T6;
                        }
                        c.T5 = c.T5 - c.A3;
                        c.V0 = 64u;
                        if (c.T8 == c.V0)
                        {
                            c.T6 = c.T6 - c.A3;
                        }
                        else
                        {
                            c.T6 = c.T6 - c.A3;
                            // ctrl & 0xC0 can only be 0, 64, 128 or 192. 64 skips this block to
                            // the literal copy, 0 continues into the repeat fill below, 128 jumps
                            // to L_ZeroRun and 192 to L_FillRun.
                            c.V0 = (uint)((int)(c.T8) < 65 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                if (c.T8 != 0u) goto L_RunDone;
                            }
                            else
                            {
                                c.V0 = 128u;
                                if (c.T8 == c.V0)
                                {
                                    c.V0 = 192u;
                                    goto L_ZeroRun;
                                }
                                c.V0 = 192u;
                                if (c.T8 != c.V0) goto L_RunDone;
                                goto L_FillRun;
                            }
                            // The repeat fill is unrolled by 3. It subtracts 3 first, writes three
                            // bytes while the result stays non-negative, then adds 3 back and
                            // writes the 0..2 leftover bytes one at a time. A chunk of 7 writes 3
                            // + 3 in the unrolled loop and 1 in the tail.
                            c.A3 = c.A3 - 3u;
                            if ((int)(c.A3) < 0)
                            {
                                c.V0 = c.T2 + 2u;
                            }
                            else
                            {
                                c.V0 = c.T2 + 2u;
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    a.WriteU8(c.T2 + 0u, (byte)((c.T7 & 0xFF)));
                                    a.WriteU8(c.V0 - 1u, (byte)((c.T7 & 0xFF)));
                                    a.WriteU8(c.V0 + 0u, (byte)((c.T7 & 0xFF)));
                                    c.V0 = c.V0 + 3u;
                                    c.A3 = c.A3 - 3u;
                                    if ((int)(c.A3) < 0)
                                    {
                                        break;
                                    }
                                    c.T2 = c.T2 + 3u;
                                }
                                c.T2 = c.T2 + 3u;
                            }
                            c.A3 = c.A3 + 3u;
                            c.V0 = c.A3;
                            if ((int)(c.V0) <= 0)
                            {
                                c.A3 = c.A3 - 1u;
                                goto L_RunDone;
                            }
                            c.A3 = c.A3 - 1u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                a.WriteU8(c.T2 + 0u, (byte)((c.T7 & 0xFF)));
                                c.T2 = c.T2 + 1u;
                                c.V0 = c.A3;
                                if ((int)(c.V0) <= 0)
                                {
                                    break;
                                }
                                c.A3 = c.A3 - 1u;
                            }
                            c.A3 = c.A3 - 1u;
                            goto L_RunDone;
                        }
                        // The literal copy follows the same subtract-first pattern, unrolled by 5.
                        // T1 and T0 point 4 bytes past the source and destination, so one pass
                        // moves five bytes; the tail loop below moves the last 0..4.
                        c.A3 = c.A3 - 5u;
                        if ((int)(c.A3) >= 0)
                        {
                            c.T1 = c.T3 + 4u;
                            c.T0 = c.T2 + 4u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU8(c.T3 + 0u);
                                c.V1 = a.ReadU8(c.T1 - 3u);
                                c.A0 = a.ReadU8(c.T1 - 2u);
                                c.A1 = a.ReadU8(c.T1 - 1u);
                                c.A2 = a.ReadU8(c.T1 + 0u);
                                c.T1 = c.T1 + 5u;
                                c.T3 = c.T3 + 5u;
                                c.A3 = c.A3 - 5u;
                                a.WriteU8(c.T2 + 0u, (byte)((c.V0 & 0xFF)));
                                a.WriteU8(c.T0 - 3u, (byte)((c.V1 & 0xFF)));
                                a.WriteU8(c.T0 - 2u, (byte)((c.A0 & 0xFF)));
                                a.WriteU8(c.T0 - 1u, (byte)((c.A1 & 0xFF)));
                                a.WriteU8(c.T0 + 0u, (byte)((c.A2 & 0xFF)));
                                c.T0 = c.T0 + 5u;
                                if ((int)(c.A3) < 0)
                                {
                                    break;
                                }
                                c.T2 = c.T2 + 5u;
                            }
                            c.T2 = c.T2 + 5u;
                        }
                        c.A3 = c.A3 + 5u;
                        c.V0 = c.A3;
                        if ((int)(c.V0) <= 0)
                        {
                            c.A3 = c.A3 - 1u;
                            goto L_RunDone;
                        }
                        c.A3 = c.A3 - 1u;
                        // The tail tests the count before decrementing it, so a leftover of 2
                        // copies exactly two bytes and leaves T2 and T3 just past them.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU8(c.T3 + 0u);
                            c.T3 = c.T3 + 1u;
                            c.V1 = c.A3;
                            c.A3 = c.A3 - 1u;
                            a.WriteU8(c.T2 + 0u, (byte)((c.V0 & 0xFF)));
                            if ((int)(c.V1) <= 0)
                            {
                                break;
                            }
                            c.T2 = c.T2 + 1u;
                        }
                        c.T2 = c.T2 + 1u;
                        goto L_RunDone;
                        // The zero run uses the same pattern unrolled by 8, with a single-byte
                        // tail for the last 0..7 bytes.
                        L_ZeroRun:
                        c.A3 = c.A3 - 8u;
                        if ((int)(c.A3) < 0)
                        {
                            c.V0 = c.T2 + 7u;
                        }
                        else
                        {
                            c.V0 = c.T2 + 7u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                a.WriteU8(c.T2 + 0u, (byte)(0));
                                a.WriteU8(c.V0 - 6u, (byte)(0));
                                a.WriteU8(c.V0 - 5u, (byte)(0));
                                a.WriteU8(c.V0 - 4u, (byte)(0));
                                a.WriteU8(c.V0 - 3u, (byte)(0));
                                a.WriteU8(c.V0 - 2u, (byte)(0));
                                a.WriteU8(c.V0 - 1u, (byte)(0));
                                a.WriteU8(c.V0 + 0u, (byte)(0));
                                c.V0 = c.V0 + 8u;
                                c.A3 = c.A3 - 8u;
                                if ((int)(c.A3) < 0)
                                {
                                    break;
                                }
                                c.T2 = c.T2 + 8u;
                            }
                            c.T2 = c.T2 + 8u;
                        }
                        c.A3 = c.A3 + 8u;
                        c.V0 = c.A3;
                        if ((int)(c.V0) <= 0)
                        {
                            c.A3 = c.A3 - 1u;
                            goto L_RunDone;
                        }
                        c.A3 = c.A3 - 1u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            a.WriteU8(c.T2 + 0u, (byte)(0));
                            c.T2 = c.T2 + 1u;
                            c.V0 = c.A3;
                            if ((int)(c.V0) <= 0)
                            {
                                break;
                            }
                            c.A3 = c.A3 - 1u;
                        }
                        c.A3 = c.A3 - 1u;
                        goto L_RunDone;
                        // The fill run writes the first stream byte (T4) unrolled by 4; L_FillByte
                        // and L_FillCheck form its one-byte tail loop.
                        L_FillRun:
                        c.A3 = c.A3 - 4u;
                        if ((int)(c.A3) < 0)
                        {
                            c.V0 = c.T2 + 3u;
                        }
                        else
                        {
                            c.V0 = c.T2 + 3u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                a.WriteU8(c.T2 + 0u, (byte)((c.T4 & 0xFF)));
                                a.WriteU8(c.V0 - 2u, (byte)((c.T4 & 0xFF)));
                                a.WriteU8(c.V0 - 1u, (byte)((c.T4 & 0xFF)));
                                a.WriteU8(c.V0 + 0u, (byte)((c.T4 & 0xFF)));
                                c.V0 = c.V0 + 4u;
                                c.A3 = c.A3 - 4u;
                                if ((int)(c.A3) < 0)
                                {
                                    break;
                                }
                                c.T2 = c.T2 + 4u;
                            }
                            c.T2 = c.T2 + 4u;
                        }
                        c.A3 = c.A3 + 4u;
                        goto L_FillCheck;
                        L_FillByte:
                        Interrupts.Poll(c, m);
                        a.WriteU8(c.T2 + 0u, (byte)((c.T4 & 0xFF)));
                        c.T2 = c.T2 + 1u;
                        L_FillCheck:
                        c.V0 = c.A3;
                        if ((int)(c.V0) > 0)
                        {
                            c.A3 = c.A3 - 1u;
                            goto L_FillByte;
                        }
                        c.A3 = c.A3 - 1u;
                        // Once the row has no bytes left, S0 drops by one, T9 moves on by 32, T2
                        // restarts at the new row start and T6 goes back to 32. The chunk loop
                        // then repeats until the run's count in T5 is spent.
                        L_RunDone:
                        if ((int)(c.T6) <= 0)
                        {
                            c.S0 = c.S0 - 1u;
                            c.T9 = c.T9 + 32u;
                            c.T2 = c.T9;
                            c.T6 = 32u;
                        }
                        if ((int)(c.T5) <= 0)
                        {
                            break;
                        }
                        c.V0 = (uint)((int)(c.T6) < (int)(c.T5) ? 1 : 0);
                    }
                    c.V0 = (uint)((int)(c.T6) < (int)(c.T5) ? 1 : 0);
                }
                // The outer loop ends when S0 reaches 0, after 32 * 32 = 1024 output bytes, and
                // the stream is not read beyond the control byte that completed the last row.
                if ((int)(c.S0) <= 0)
                {
                    break;
                }
                c.V0 = c.S1;
            }
            // Restores S1 and S0 from the 8-byte frame, with V0 holding the destination start.
            c.V0 = c.S1;
            c.S1 = a.ReadU32(c.SP + 0x4u);
            c.S0 = a.ReadU32(c.SP + 0x0u);
            c.SP = c.SP + 8u;
        }
    }
}
