/*
 * Unpacks a stream of 4-bit commands and operands into a buffer of 4-bit values, then adds a
 * copied block after it. func_8005ACF4 reads source nibbles high half first from A0 and writes
 * output nibbles low half first to A1 until width times height nibbles (A2 and A3, low 16 bits
 * each) have been produced. Its commands are literal runs, single nibbles, and copies from earlier
 * output, either in the current stretch or T9 bytes back. func_8005B400 runs that decoder on the
 * data 32 bytes past its A0, copies those first 32 bytes to 512 bytes past the output start, and
 * returns the output start in V0. All three functions pass arguments and results through
 * CpuContext registers. The decoder keeps its source and output nibble counters (T1, T2) across
 * commands, so a command may start or end in the middle of a byte.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Register roles: A0 is the source cursor, T4 holds the source byte in use, and T1 counts
    /// source nibbles. An even T1 fetches a new byte and takes its high half; an odd T1 takes the
    /// low half of T4. A1 is the output cursor and T2 counts output nibbles. At even T2 the value
    /// is stored as a whole byte, which clears its upper half. At odd T2 it is ORed into the upper
    /// half of that byte and A1 advances. S0 holds the nibble total, so the caller's S0 is saved on
    /// the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005ACF4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;

        // Width and height are masked to 16 bits, and their signed product in LO becomes the
        // number of nibbles to produce; for example, 5 by 4 gives 20.
        c.V1 = c.A2 & 0xFFFF;
        c.V0 = c.A3 & 0xFFFF;
        var _mult_result_1 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(_mult_result_1 & 0xFFFFFFFF);
        c.HI = (uint)((_mult_result_1 >> 32) & 0xFFFFFFFF);
        c.SP = c.SP - 8;
        mem.WriteU32(c.SP, c.S0);
        c.T1 = 0;
        c.T2 = 0;
        // V1 becomes the width rounded up to whole bytes and later the copy stride T9: width 5
        // gives (5+1)>>1 = 3 bytes, so copies that look T9 bytes back start 6 nibbles earlier.
        c.V1 = c.V1 + 1;
        c.V1 = c.V1 >> 1;
        c.S0 = c.LO;

        // A zero or negative product skips decoding, and nothing is written.
        if ((int)c.S0 <= 0)
        {
            c.T4 = 0;
        }
        else
        {
            c.T4 = 0;
            c.T9 = c.V1 & 0xFFFF;
            // V0 carries the parity of T1 into the loop, as it does at every back-edge; with T1
            // zero the first fetch reads a fresh byte.
            c.V0 = c.T1 & 1;

            while (true)
            {
                // Each pass decodes one command nibble and its operands, emits its output nibbles,
                // then rechecks the total at L_checkDone.
                Interrupts.Poll(c, m);

                // Fetch command nibble
                if (c.V0 == 0)
                {
                    c.V1 = c.T4 & 15;
                }
                else
                {
                    c.V1 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_cmdRead;
                }
                // With T1 even, the low-half value just taken is discarded; a new byte is read and
                // its high half becomes the command. Every operand fetch below follows this same
                // pattern.
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.V1 = c.T4 >> 4;
            L_cmdRead:;

                // Commands with bit 3 set (8 to 15) are handled inline, and commands 0 to 7 go
                // through the jump table further down; T3 keeps the low two bits either way.
                c.V0 = c.V1 & 8;
                if (c.V0 == 0)
                {
                    c.T3 = c.V1 & 3;
                }
                else
                {
                    c.T3 = c.V1 & 3;
                    c.V1 = c.V1 & 12;
                    c.V0 = 12;
                    // Commands 8 to 11 encode a run: the value is the command's low two bits, and
                    // the next nibble gives the length minus one.
                    if (c.V1 != c.V0)
                    {
                        c.T0 = c.T3;
                    }
                    else
                    {
                        // Commands 12 to 15 emit a single nibble whose value is the command's low
                        // two bits, so 14 emits 2, and they read no operand.
                        c.T0 = c.T3;
                        c.V0 = c.T2 & 1;
                        // At even T2 the value goes to L_writeLowNibble as a whole byte. At odd T2
                        // the current output byte is read here and merged with the value shifted
                        // into its high half.
                        if (c.V0 == 0)
                        {
                            c.V0 = c.T3 << 4;
                            goto L_writeLowNibble;
                        }
                        c.V0 = c.T3 << 4;
                        c.V1 = mem.ReadU8(c.A1);
                        c.T2 = c.T2 + 1;
                        goto L_mergeHighNibble;
                    }

                    c.V0 = c.T1 & 1;
                    if (c.V0 == 0)
                    {
                        c.T3 = c.T4 & 15;
                    }
                    else
                    {
                        c.T3 = c.T4 & 15;
                        c.T1 = c.T1 + 1;
                        goto L_shortRunCount;
                    }
                    c.T4 = mem.ReadU8(c.A0);
                    c.A0 = c.A0 + 1;
                    c.T1 = c.T1 + 1;
                    c.T3 = c.T4 >> 4;
                L_shortRunCount:;

                    // The run loop either stores the low-half value V1 as a byte or ORs T6, the
                    // same value shifted up, into the existing byte. It stops once T5 exceeds T3,
                    // so a length nibble of 0 writes one nibble and 15 writes 16.
                    c.T5 = 0;
                    c.T6 = c.T0 << 4;
                    c.V1 = c.T0 & 15;
                    c.V0 = c.T2 & 1;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        if (c.V0 != 0)
                        {
                            c.V0 = mem.ReadU8(c.A1);
                            c.T2 = c.T2 + 1;
                            c.V0 = c.V0 | c.T6;
                            mem.WriteU8(c.A1, (byte)c.V0);
                            c.A1 = c.A1 + 1;
                        }
                        else
                        {
                            mem.WriteU8(c.A1, (byte)c.V1);
                            c.T2 = c.T2 + 1;
                        }
                        c.V0 = c.T5 + 1;
                        c.T5 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)(c.T3 < c.V0 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            break;
                        }
                        c.V0 = c.T2 & 1;
                    }
                    c.V0 = c.T2 & 1;
                    // V1 is reloaded with the width so that the shared L_checkDone can recompute
                    // the total.
                    c.V1 = c.A2 & 0xFFFF;
                    goto L_checkDone;
                }

                c.V1 = c.V1 & 7;
                c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 << 2;
                    goto L_reloadWidth;
                }
                c.V0 = c.V1 << 2;
                // Commands 0 to 7 index a table of 32-bit handler addresses in memory at the base
                // in At plus 832 plus four times the command.
                c.At = 2147549184;
                c.At = c.At + c.V0;
                c.V0 = mem.ReadU32(c.At + 832);

                // Jump table dispatch
                var _switch_key_0 = c.V0;

                // The comparisons form a binary search over the eight known handler addresses, and
                // each known address maps to one label below.
                if (_switch_key_0 <= 2147856552)
                {
                    if (_switch_key_0 <= 2147856076)
                    {
                        if (_switch_key_0 == 2147855912) { goto L_8005ADC4; }
                        if (_switch_key_0 == 2147856076) { goto L_8005AE0C; }
                    }
                    else
                    {
                        if (_switch_key_0 == 2147856288) { goto L_8005AEBC; }
                        if (_switch_key_0 == 2147856552) { goto L_8005AEF0; }
                    }
                }
                else if (_switch_key_0 <= 2147856972)
                {
                    if (_switch_key_0 == 2147856808) { goto L_8005AF4C; }
                    if (_switch_key_0 == 2147856972) { goto L_8005AF9C; }
                }
                else
                {
                    if (_switch_key_0 == 2147857216) { goto L_8005B16C; }
                    if (_switch_key_0 == 2147857272) { goto L_8005B2CC; }
                }

                // A table entry that matches none of the eight handler addresses is called through
                // the dispatcher, and this decode returns at once.
                Dispatcher.Call(c, m, c.V0);
                return;

            // Handler: reads a value nibble, then a length nibble, and writes the value length+1
            // times (1 to 16 nibbles) with the same loop shape as commands 8 to 11.
            L_8005ADC4:;
                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.T0 = c.T4 & 15;
                }
                else
                {
                    c.T0 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case0Value;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.T0 = c.T4 >> 4;
            L_case0Value:;

                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.T3 = c.T4 & 15;
                }
                else
                {
                    c.T3 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case0Count;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.T3 = c.T4 >> 4;
            L_case0Count:;

                c.T5 = 0;
                c.T6 = c.T0 << 4;
                c.V1 = c.T0 & 15;
                c.V0 = c.T2 & 1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU8(c.A1);
                        c.T2 = c.T2 + 1;
                        c.V0 = c.V0 | c.T6;
                        mem.WriteU8(c.A1, (byte)c.V0);
                        c.A1 = c.A1 + 1;
                    }
                    else
                    {
                        mem.WriteU8(c.A1, (byte)c.V1);
                        c.T2 = c.T2 + 1;
                    }
                    c.V0 = c.T5 + 1;
                    c.T5 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)(c.T3 < c.V0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    c.V0 = c.T2 & 1;
                }
                c.V0 = c.T2 & 1;
                c.V1 = c.A2 & 0xFFFF;
                goto L_checkDone;

            // Handler: reads a value nibble, then two length nibbles, high first, and writes a
            // long run of that value.
            L_8005AE0C:;
                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.T0 = c.T4 & 15;
                }
                else
                {
                    c.T0 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case1Value;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.T0 = c.T4 >> 4;
            L_case1Value:;

                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.V1 = c.T4 & 15;
                }
                else
                {
                    c.V1 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case1CountHigh;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.V1 = c.T4 >> 4;
            L_case1CountHigh:;

                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.T3 = c.T4 & 15;
                }
                else
                {
                    c.T3 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case1CountLow;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.T3 = c.T4 >> 4;
            L_case1CountLow:;

                // The two nibbles form a byte and 16 is added, so this form continues where the
                // short run ends. Nibbles 2 and 5 give 0x25 + 16 = 53, and the loop writes 54
                // copies; the range is 17 to 272.
                c.V0 = c.V1 << 4;
                c.T3 = c.T3 | c.V0;
                c.T3 = c.T3 + 16;
                c.T5 = 0;
                c.T6 = c.T0 << 4;
                c.V1 = c.T0 & 15;
                c.V0 = c.T2 & 1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU8(c.A1);
                        c.T2 = c.T2 + 1;
                        c.V0 = c.V0 | c.T6;
                        mem.WriteU8(c.A1, (byte)c.V0);
                        c.A1 = c.A1 + 1;
                    }
                    else
                    {
                        mem.WriteU8(c.A1, (byte)c.V1);
                        c.T2 = c.T2 + 1;
                    }
                    c.V0 = c.T5 + 1;
                    c.T5 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)(c.T3 < c.V0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    c.V0 = c.T2 & 1;
                }
                c.V0 = c.T2 & 1;
                c.V1 = c.A2 & 0xFFFF;
                goto L_checkDone;

            // Handler: reads an offset nibble and a length nibble, and copies length+1 nibbles
            // from T9 bytes back, shifted forward by the offset in nibbles.
            L_8005AEBC:;
                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.V1 = c.T4 & 15;
                }
                else
                {
                    c.V1 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case2Offset;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.V1 = c.T4 >> 4;
            L_case2Offset:;

                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.T3 = c.T4 & 15;
                }
                else
                {
                    c.T3 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case2Count;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.T3 = c.T4 >> 4;
            L_case2Count:;

                // T6 is the offset in whole bytes and T8 its odd bit. If output position plus
                // offset is odd, the source is the high half of byte A1-T9+T6. If it is even, the
                // source is a low half, taken from the next byte when both are odd. For example,
                // with T9 3, offset 3 and T2 odd, the sum is even and T8 is set, so it reads the
                // low half of A1-3+1+1 = A1-1, exactly 6-3 = 3 nibbles back.
                c.T5 = 0;
                c.T7 = c.V1 & 0xFF;
                c.T6 = c.T7 >> 1;
                c.T8 = c.V1 & 1;
                c.V0 = c.T2 << 16;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // V0 holds T2 shifted up 16 bits, and shifting it back sign-extends T2's low
                    // 16 bits; only bit 0 of the sum is used.
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 + c.T7;
                    c.V0 = c.V0 & 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.A1 - c.T9;
                    }
                    else
                    {
                        c.V0 = c.A1 - c.T9;
                        c.V0 = c.V0 + c.T6;
                        c.V0 = mem.ReadU8(c.V0);
                        c.T0 = c.V0 >> 4;
                        goto L_case2Fetched;
                    }
                    c.V0 = c.T2 & 1;
                    if (c.V0 != 0)
                    {
                        if (c.T8 == 0)
                        {
                            c.V0 = c.A1 - c.T9;
                        }
                        else
                        {
                            c.V0 = c.A1 - c.T9;
                            c.V0 = c.V0 + c.T6;
                            c.V0 = mem.ReadU8(c.V0 + 1);
                            c.T0 = c.V0 & 15;
                            goto L_case2Fetched;
                        }
                    }
                    c.V0 = c.A1 - c.T9;
                    c.V0 = c.V0 + c.T6;
                    c.V0 = mem.ReadU8(c.V0);
                    c.T0 = c.V0 & 15;
                L_case2Fetched:;

                    c.V0 = c.T2 & 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.T0 << 4;
                    }
                    else
                    {
                        c.V0 = c.T0 << 4;
                        c.V1 = mem.ReadU8(c.A1);
                        c.T2 = c.T2 + 1;
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU8(c.A1, (byte)c.V1);
                        c.A1 = c.A1 + 1;
                        goto L_case2Stored;
                    }
                    mem.WriteU8(c.A1, (byte)c.T0);
                    c.T2 = c.T2 + 1;
                L_case2Stored:;

                    c.V0 = c.T5 + 1;
                    c.T5 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)(c.T3 < c.V0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    c.V0 = c.T2 << 16;
                }
                c.V0 = c.T2 << 16;
                c.V1 = c.A2 & 0xFFFF;
                goto L_checkDone;

            // Handler: works like the previous copy, but the offset nibble plus 1 (1 to 16) moves
            // the source earlier, so it reads from T9 bytes back and then offset more nibbles
            // back.
            L_8005AEF0:;
                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.V1 = c.T4 & 15;
                }
                else
                {
                    c.V1 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case3Offset;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.V1 = c.T4 >> 4;
            L_case3Offset:;

                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.V1 = c.V1 + 1;
                }
                else
                {
                    c.V1 = c.V1 + 1;
                    c.T3 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case3Count;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.T3 = c.T4 >> 4;
            L_case3Count:;

                c.T5 = 0;
                c.T8 = c.V1 & 1;
                c.T7 = c.V1 & 0xFF;
                c.T6 = c.T7 >> 1;
                // If output position minus offset is odd, the source is a high half from byte
                // A1-T9-T6, or one byte lower when the offset is odd. If it is even, the source is
                // the low half of A1-T9-T6. For example, with T9 3, offset 1 and T2 even, it reads
                // the high half of A1-4, which is 7 nibbles before position 2*A1.
                c.V0 = c.T2 << 16;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 - c.T7;
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0)
                    {
                        if (c.T8 == 0)
                        {
                            c.V0 = c.A1 - c.T9;
                        }
                        else
                        {
                            c.V0 = c.A1 - c.T9;
                            c.V0 = c.V0 - c.T6;
                            c.V0 = mem.ReadU8(c.V0 - 1);
                            c.T0 = c.V0 >> 4;
                            goto L_case3Fetched;
                        }
                        c.V0 = c.V0 - c.T6;
                        c.V0 = mem.ReadU8(c.V0);
                        c.T0 = c.V0 >> 4;
                    }
                    else
                    {
                        c.V0 = c.A1 - c.T9;
                        c.V0 = c.V0 - c.T6;
                        c.V0 = mem.ReadU8(c.V0);
                        c.T0 = c.V0 & 15;
                    }
                L_case3Fetched:;

                    c.V0 = c.T2 & 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.T0 << 4;
                    }
                    else
                    {
                        c.V0 = c.T0 << 4;
                        c.V1 = mem.ReadU8(c.A1);
                        c.T2 = c.T2 + 1;
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU8(c.A1, (byte)c.V1);
                        c.A1 = c.A1 + 1;
                        goto L_case3Stored;
                    }
                    mem.WriteU8(c.A1, (byte)c.T0);
                    c.T2 = c.T2 + 1;
                L_case3Stored:;

                    c.V0 = c.T5 + 1;
                    c.T5 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)(c.T3 < c.V0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    c.V0 = c.T2 << 16;
                }
                c.V0 = c.T2 << 16;
                c.V1 = c.A2 & 0xFFFF;
                goto L_checkDone;

            // Handler: reads a length nibble plus 2 (2 to 17), then that many literal nibbles from
            // the source, writing each one as it is read.
            L_8005AF4C:;
                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.T3 = c.T4 & 15;
                }
                else
                {
                    c.T3 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case4Count;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.T3 = c.T4 >> 4;
            L_case4Count:;

                c.T3 = c.T3 + 2;
                if (c.T3 == 0)
                {
                    c.T5 = 0;
                    goto L_reloadWidth;
                }
                c.T5 = 0;
                c.V0 = c.T1 & 1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (c.V0 == 0)
                    {
                        c.T0 = c.T4 & 15;
                    }
                    else
                    {
                        c.T0 = c.T4 & 15;
                        c.T1 = c.T1 + 1;
                        goto L_case4Value;
                    }
                    c.T4 = mem.ReadU8(c.A0);
                    c.A0 = c.A0 + 1;
                    c.T1 = c.T1 + 1;
                    c.T0 = c.T4 >> 4;
                L_case4Value:;

                    c.V0 = c.T2 & 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.T0 << 4;
                    }
                    else
                    {
                        c.V0 = c.T0 << 4;
                        c.V1 = mem.ReadU8(c.A1);
                        c.T2 = c.T2 + 1;
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU8(c.A1, (byte)c.V1);
                        c.A1 = c.A1 + 1;
                        goto L_case4Stored;
                    }
                    mem.WriteU8(c.A1, (byte)c.T0);
                    c.T2 = c.T2 + 1;
                L_case4Stored:;

                    c.V0 = c.T5 + 1;
                    c.T5 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // This loop ends when T5 is no longer below T3, so it performs exactly T3
                    // writes, unlike the run loops, which write one extra.
                    c.V0 = (uint)(c.V0 < c.T3 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.V0 = c.T1 & 1;
                }
                c.V0 = c.T1 & 1;
                c.V1 = c.A2 & 0xFFFF;
                goto L_checkDone;

            // Handler: back-reference within the output. The offset nibble plus 3 (3 to 18) says
            // how far back to read, and the length nibble plus 3 (3 to 18) how many nibbles to
            // copy.
            L_8005AF9C:;
                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.V1 = c.T4 & 15;
                }
                else
                {
                    c.V1 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case5Offset;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.V1 = c.T4 >> 4;
            L_case5Offset:;

                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.V1 = c.V1 + 3;
                }
                else
                {
                    c.V1 = c.V1 + 3;
                    c.T3 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case5Count;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.T3 = c.T4 >> 4;
            L_case5Count:;

                c.T3 = c.T3 + 3;
                if (c.T3 == 0)
                {
                    c.T5 = 0;
                    goto L_reloadWidth;
                }
                c.T5 = 0;
                // T6 is the offset in bytes and T7 its odd bit, and together with the output
                // parity they pick the source half. For example, offset 3 at even T2 reads the
                // high half of A1-2, nibble 2*A1-3. The source trails the output by the offset, so
                // a length larger than the offset re-reads nibbles this loop has just written and
                // repeats them.
                c.T7 = c.V1 & 1;
                c.V0 = c.V1 & 0xFF;
                c.T6 = c.V0 >> 1;
                c.V0 = c.T2 & 1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (c.V0 != 0)
                    {
                        if (c.T7 != 0)
                        {
                            c.V0 = c.A1 - c.T6;
                            goto L_case5LowNibble;
                        }
                        c.V0 = c.A1 - c.T6;
                        c.V0 = mem.ReadU8(c.V0);
                        c.T0 = c.V0 >> 4;
                        goto L_case5Fetched;
                    }
                    if (c.T7 == 0)
                    {
                        c.V0 = c.A1 - c.T6;
                    }
                    else
                    {
                        c.V0 = c.A1 - c.T6;
                        c.V0 = mem.ReadU8(c.V0 - 1);
                        c.T0 = c.V0 >> 4;
                        goto L_case5Fetched;
                    }
                L_case5LowNibble:;
                    c.V0 = mem.ReadU8(c.V0);
                    c.T0 = c.V0 & 15;
                L_case5Fetched:;

                    c.V0 = c.T2 & 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.T0 << 4;
                    }
                    else
                    {
                        c.V0 = c.T0 << 4;
                        c.V1 = mem.ReadU8(c.A1);
                        c.T2 = c.T2 + 1;
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU8(c.A1, (byte)c.V1);
                        c.A1 = c.A1 + 1;
                        goto L_case5Stored;
                    }
                    mem.WriteU8(c.A1, (byte)c.T0);
                    c.T2 = c.T2 + 1;
                L_case5Stored:;

                    c.V0 = c.T5 + 1;
                    c.T5 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)(c.V0 < c.T3 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.V0 = c.T2 & 1;
                }
                c.V0 = c.T2 & 1;
                c.V1 = c.A2 & 0xFFFF;
                goto L_checkDone;

            // Handler: reads one literal nibble and writes it once through the shared
            // single-nibble store paths below.
            L_8005B16C:;
                c.V0 = c.T1 & 1;
                if (c.V0 == 0)
                {
                    c.T0 = c.T4 & 15;
                }
                else
                {
                    c.T0 = c.T4 & 15;
                    c.T1 = c.T1 + 1;
                    goto L_case6Value;
                }
                c.T4 = mem.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                c.T1 = c.T1 + 1;
                c.T0 = c.T4 >> 4;
            L_case6Value:;

                c.V0 = c.T2 & 1;
                if (c.V0 != 0)
                {
                    goto L_readHighNibble;
                }
                mem.WriteU8(c.A1, (byte)c.T0);
                goto L_advanceNibble;

            // Handler: copies the single nibble T9 bytes back, in the same half as the current
            // output position, which is 2*T9 nibbles earlier.
            L_8005B2CC:;
                c.V0 = c.T2 & 1;
                if (c.V0 == 0)
                {
                    c.V0 = c.A1 - c.T9;
                }
                else
                {
                    c.V0 = c.A1 - c.T9;
                    c.V0 = mem.ReadU8(c.V0);
                    c.T0 = c.V0 >> 4;
                    goto L_case7Fetched;
                }
                c.V0 = mem.ReadU8(c.V0);
                c.T0 = c.V0 & 15;
            L_case7Fetched:;

                c.V0 = c.T2 & 1;
                if (c.V0 == 0)
                {
                    goto L_writeLowNibble;
                }

            // Shared tail for single-nibble commands: at odd T2 the value in T0 is merged into the
            // high half of the current byte and A1 moves on, while L_writeLowNibble stores it as a
            // whole byte at even T2; both paths add one to T2.
            L_readHighNibble:;
                c.V1 = mem.ReadU8(c.A1);
                c.T2 = c.T2 + 1;
                c.V0 = c.T0 << 4;

            L_mergeHighNibble:;
                c.V1 = c.V1 | c.V0;
                mem.WriteU8(c.A1, (byte)c.V1);
                c.A1 = c.A1 + 1;
                goto L_reloadWidth;

            L_writeLowNibble:;
                mem.WriteU8(c.A1, (byte)c.T0);

            L_advanceNibble:;
                c.T2 = c.T2 + 1;

            L_reloadWidth:;
                c.V1 = c.A2 & 0xFFFF;

            // The outer loop continues while the sign-extended low 16 bits of T2 are below width
            // times height. The test sits between commands, so every nibble of the last command's
            // run is written.
            L_checkDone:;
                c.V0 = c.A3 & 0xFFFF;
                var _mult_result_2 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)(_mult_result_2 & 0xFFFFFFFF);
                c.HI = (uint)((_mult_result_2 >> 32) & 0xFFFFFFFF);
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S0 = c.LO;
                c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = c.T1 & 1;
            }
            c.V0 = c.T1 & 1;
        }

        // Restores the caller's S0 from the stack slot written at entry and releases the 8-byte
        // frame.
        c.S0 = mem.ReadU32(c.SP);
        c.SP = c.SP + 8;
    }

    /// <summary>
    /// Decodes the nibble data that follows a 32-byte block at A0 into the buffer at A1, with width
    /// A2 and height A3 truncated to 16 bits. It then copies the 32-byte block to A1+512 and
    /// returns A1 in V0. S0 and S1 keep the source and destination across the call because
    /// func_8005ACF4 advances A0 and A1 as it works.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005B400(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;

        // The 32-byte frame holds S0, S1 and RA so that they survive the decoder call and can be
        // restored at exit.
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = c.S0 + 32;
        c.A2 = c.A2 & 0xFFFF;
        mem.WriteU32(c.SP + 24, c.RA);
        c.A3 = c.A3 & 0xFFFF;
        // RA is loaded with a fixed value before the direct call; the caller's RA was saved just
        // above and is reloaded before return.
        c.RA = 2147857448;
        func_8005ACF4(c, m);
        // A0 is reused as the index for the 32-byte copy, since the decoder's changes to it are no
        // longer needed.
        c.A0 = 0;

        while (true)
        {
            Interrupts.Poll(c, m);
            // Copies byte i of the original source to A1+512+i for i from 0 to 31, with S0
            // stepping alongside i.
            c.V1 = mem.ReadU8(c.S0);
            c.V0 = c.A0 + c.S1;
            c.A0 = c.A0 + 1;
            mem.WriteU8(c.V0 + 512, (byte)c.V1);
            c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 1;
        }

        c.S0 = c.S0 + 1;
        // Returns the output buffer start, which S1 kept unchanged through the decode.
        c.V0 = c.S1;
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Copies its second argument A1 into the return register V0 and does nothing else.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005B464(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = c.A1;
    }
}
