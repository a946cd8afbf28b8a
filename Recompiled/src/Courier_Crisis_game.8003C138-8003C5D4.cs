/*
 * Moves and places an object record through a MIPS-style register context (`CpuContext`) and
 * word-addressed memory (`PSMemory`). Arguments come in A0 to A3 and in stack slots starting at
 * the caller's SP+16, and the object's 16.16 fixed-point coordinates sit at offsets +64 and +72.
 * Bits 0 to 3 of the flag word at +88 form a stage sequence. func_8003C138 needs bit 0 and moves
 * to bit 1, and func_8003C298 needs bit 1 and moves to bit 2 or bit 3. Between them they share a
 * step size at +32 and a countdown byte at +34, and both pass per-axis deltas to func_8003CBF4.
 * func_8003C5B0 unlinks a list node, and func_8003C5D4 positions the object by rotating a span
 * vector through an angle kept at +106.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Starts a stepped move when flag bit 0 is set and the second argument is zero or
        /// negative. The mode byte at +36 picks which axis is measured. When the mode equals the
        /// third argument, the gap to a fifth-argument record field is split into a per-step
        /// amount. Otherwise a direct delta is taken to a field of the fourth-argument record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003C138(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // 24-byte frame: RA is kept at SP+16 and restored on every exit path.
            c.SP -= 24;
            c.T0 = c.A0;
            a.WriteU32(c.SP + 16, c.RA);
            c.V0 = a.ReadU32(c.T0 + 88);
            // SP+40 is the caller's SP+16, so A0 becomes the fifth argument, a record whose signed
            // halfwords at +22 and +26 are read below.
            c.A0 = a.ReadU32(c.SP + 40);
            c.V0 &= 1;
            if (c.V0 != 0)
            {
                // A positive second argument returns at once, with no flag change and no call.
                if ((int) c.A1 > 0)
                {
                    c.T2 = 0;
                }
                else
                {
                    c.T2 = 0;
                    // Modes 0 and 2 reach L_8003C250, and modes 1 and 3 reach L_8003C1E0. Any
                    // other mode calls func_8003CBF4 with both deltas zero and leaves the flags as
                    // they were.
                    c.V1 = a.ReadU8(c.T0 + 36);
                    c.V0 = 1;
                    if (c.V1 == c.V0)
                    {
                        c.T1 = 0;
                    }
                    else
                    {
                        c.T1 = 0;
                        c.V0 = (int) c.V1 < 2 ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            if (c.V1 == 0)
                            {
                                goto L_8003C250;
                            }
                            c.A0 = c.T0;
                            goto L_8003C2AC;
                        }
                        c.V0 = 2;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 3;
                        }
                        else
                        {
                            c.V0 = 3;
                            if (c.V1 == c.V0)
                            {
                                goto L_8003C1E0;
                            }
                            c.A0 = c.T0;
                            goto L_8003C2AC;
                        }
                    L_8003C250:
                        c.V0 = a.ReadU8(c.T0 + 36);
                        if (c.A2 != c.V0)
                        {
                            c.V1 = 32768;
                        }
                        else
                        {
                            c.V1 = 32768;
                            c.V0 = a.ReadU32(c.T0 + 64);
                            c.A0 = (uint)(short)a.ReadU16(c.A0 + 22);
                            // Adding 0x8000 and then shifting right 16 arithmetically rounds a
                            // 16.16 value to the nearest integer. For example, 0x00028000 (2.5)
                            // becomes 0x00030000 >> 16 = 3.
                            c.V0 += c.V1;
                            c.V0 = (uint)((int) c.V0 >> 16);
                            c.V0 = c.A0 - c.V0;
                            // Adding 15 before an arithmetic shift by 4 makes this a signed divide
                            // by 16 that truncates toward zero. For example, -17 gives -2 >> 4 =
                            // -1, and 17 gives 1.
                            if ((int) c.V0 < 0)
                            {
                                c.V0 += 15;
                            }
                            c.V0 = (uint)((int) c.V0 >> 4);
                            if (c.V0 == 0)
                            {
                                a.WriteU16(c.T0 + 32, (ushort)c.V0);
                                goto L_8003C290;
                            }
                            // The step goes to +32 and the countdown byte at +34 becomes 16, or 0
                            // when the step is 0. A gap of 50 gives step 3, and 16 steps then
                            // cover 48 of it.
                            a.WriteU16(c.T0 + 32, (ushort)c.V0);
                            c.V0 = 16;
                            goto L_8003C294;
                        }
                        // The target halfword at A3+32 becomes 16.16, and the current +72 value is
                        // subtracted. With target 5 and current 0x00048000, the delta is
                        // 0x00008000 (0.5).
                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 32);
                        c.V1 = a.ReadU32(c.T0 + 72);
                        c.V0 <<= 16;
                        c.T2 = c.V0 - c.V1;
                        goto L_8003C2A4;
                    }
                L_8003C1E0:
                    c.V0 = a.ReadU8(c.T0 + 36);
                    if (c.A2 != c.V0)
                    {
                        c.V1 = 32768;
                        goto L_8003C23C;
                    }
                    c.V1 = 32768;
                    c.V0 = a.ReadU32(c.T0 + 72);
                    c.A0 = (uint)(short)a.ReadU16(c.A0 + 26);
                    c.V0 += c.V1;
                    c.V0 = (uint)((int) c.V0 >> 16);
                    c.V0 = c.A0 - c.V0;
                    if ((int) c.V0 < 0)
                    {
                        c.V0 += 15;
                    }
                    c.V0 = (uint)((int) c.V0 >> 4);
                    if (c.V0 != 0)
                    {
                        a.WriteU16(c.T0 + 32, (ushort)c.V0);
                        goto L_8003C258;
                    }
                    a.WriteU16(c.T0 + 32, (ushort)c.V0);
                L_8003C290:
                    a.WriteU8(c.T0 + 34, 0);
                    goto L_8003C2A4;
                L_8003C258:
                    c.V0 = 16;
                L_8003C294:
                    a.WriteU8(c.T0 + 34, (byte)c.V0);
                    goto L_8003C2A4;
                L_8003C23C:
                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 28);
                    c.V1 = a.ReadU32(c.T0 + 64);
                    c.V0 <<= 16;
                    c.T1 = c.V0 - c.V1;
                L_8003C2A4:
                    c.V0 = a.ReadU32(c.T0 + 88);
                    c.V1 = 4294967282;
                    c.V0 |= 2;
                    c.V0 &= c.V1;
                    a.WriteU32(c.T0 + 88, c.V0);
                    c.A0 = c.T0;
                L_8003C2AC:
                    c.A1 = c.A3;
                    c.A2 = c.T1;
                    c.A3 = c.T2;
                    c.RA = 0x8003C288;
                    func_8003CBF4(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Runs stage 1 (flag bit 1). When the mode byte differs from the fifth argument, a limit
        /// test per mode either gives a final delta and moves the object to stage 2, or gives zero
        /// deltas. When the mode matches, the countdown left by func_8003C138 is used up one step
        /// per call, and then the object moves to stage 3 with a final delta.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003C298(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 56;
            // After the 56-byte frame, SP+72..84 are the caller's SP+16..28. T2 is the mode to
            // compare, T5 and T4 are offsets added to the +64 and +72 targets, and A0 is the
            // eighth argument.
            c.T2 = a.ReadU32(c.SP + 72);
            c.T0 = c.A0;
            a.WriteU32(c.SP + 48, c.RA);
            c.T1 = a.ReadU32(c.T0 + 88);
            c.T5 = a.ReadU32(c.SP + 76);
            c.T4 = a.ReadU32(c.SP + 80);
            c.A0 = a.ReadU32(c.SP + 84);
            // With bit 1 clear, the routine returns straight through L_8003C618 without calling
            // func_8003CBF4.
            c.V0 = c.T1 & 2;
            if (c.V0 != 0)
            {
                c.V1 = a.ReadU8(c.T0 + 36);
                if (c.V1 == c.T2)
                {
                    c.T3 = 0;
                }
                else
                {
                    c.T3 = 0;
                    // A nonzero eighth argument on the mode-mismatch path ends the call with
                    // nothing written.
                    if (c.A0 != 0)
                    {
                        c.V0 = 1;
                        goto L_8003C618;
                    }
                    c.V0 = 1;
                    if (c.V1 == c.V0)
                    {
                        c.T2 = 0;
                    }
                    else
                    {
                        c.T2 = 0;
                        c.V0 = (int) c.V1 < 2 ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            if (c.V1 == 0)
                            {
                                c.V0 = 32768;
                                goto L_8003C34C;
                            }
                            c.V0 = 32768;
                            c.A0 = c.T0;
                            goto L_8003C624;
                        }
                        c.V0 = 2;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 3;
                            goto L_8003C380;
                        }
                        c.V0 = 3;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 32768;
                            goto L_8003C414;
                        }
                        c.V0 = 32768;
                        c.A0 = c.T0;
                        goto L_8003C624;
                    L_8003C34C:
                        c.A0 = a.ReadU32(c.T0 + 72);
                        c.V1 = (uint)(short)a.ReadU16(c.A3 + 8);
                        c.V0 += c.A0;
                        c.V0 = (uint)((int) c.V0 >> 16);
                        c.V1 += c.T4;
                        c.V0 = (int) c.V1 < (int) c.V0 ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.V0 = c.V1 << 16;
                            goto L_8003C600;
                        }
                        c.V0 = c.V1 << 16;
                        c.T3 = c.V0 - c.A0;
                        goto L_8003C4F8;
                    }
                    // Mode 1 does the same on the +64 axis, using A3+6 plus the sixth argument.
                    c.A0 = a.ReadU32(c.T0 + 64);
                    c.V1 = (uint)(short)a.ReadU16(c.A3 + 6);
                    c.V0 = 32768;
                    c.V0 += c.A0;
                    c.V0 = (uint)((int) c.V0 >> 16);
                    c.V1 += c.T5;
                    c.V0 = (int) c.V1 < (int) c.V0 ? 1u : 0u;
                    goto L_8003C458;
                L_8003C380:
                    c.A0 = a.ReadU32(c.T0 + 72);
                    c.V1 = (uint)(short)a.ReadU16(c.A3 + 8);
                    c.V0 = 32768;
                    c.V0 += c.A0;
                    c.V0 = (uint)((int) c.V0 >> 16);
                    c.V1 += c.T4;
                    c.V0 = (int) c.V0 < (int) c.V1 ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 << 16;
                        goto L_8003C600;
                    }
                    c.V0 = c.V1 << 16;
                    c.T3 = c.V0 - c.A0;
                    goto L_8003C4F8;
                L_8003C414:
                    c.A0 = a.ReadU32(c.T0 + 64);
                    c.V1 = (uint)(short)a.ReadU16(c.A3 + 6);
                    c.V0 += c.A0;
                    c.V0 = (uint)((int) c.V0 >> 16);
                    c.V1 += c.T5;
                    c.V0 = (int) c.V0 < (int) c.V1 ? 1u : 0u;
                L_8003C458:
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 << 16;
                        goto L_8003C600;
                    }
                    c.V0 = c.V1 << 16;
                    c.T2 = c.V0 - c.A0;
                L_8003C4F8:
                    c.V0 = c.T1 | 4;
                    c.V1 = 4294967284;
                    c.V0 &= c.V1;
                    a.WriteU32(c.T0 + 88, c.V0);
                    c.V0 = a.ReadU32(c.T0 + 60);
                    c.V0 |= 2;
                    a.WriteU32(c.T0 + 60, c.V0);
                    goto L_8003C600;
                }
                // Mode-match path. Modes 0 and 2 test the rounded +72 against the halfword at
                // A2+26, and modes 1 and 3 test the rounded +64 against A2+22, which are the
                // record fields func_8003C138 measured against.
                c.V0 = 1;
                if (c.V1 == c.V0)
                {
                    c.T2 = 0;
                }
                else
                {
                    c.T2 = 0;
                    c.V0 = (int) c.V1 < 2 ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        if (c.V1 == 0)
                        {
                            c.V1 = 32768;
                            goto L_8003C464;
                        }
                        c.V1 = 32768;
                        c.A0 = c.T0;
                        goto L_8003C624;
                    }
                    c.V0 = 2;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3;
                        goto L_8003C484;
                    }
                    c.V0 = 3;
                    if (c.V1 == c.V0)
                    {
                        c.V1 = 32768;
                        goto L_8003C560;
                    }
                    c.V1 = 32768;
                    c.A0 = c.T0;
                    goto L_8003C624;
                L_8003C464:
                    c.V0 = a.ReadU32(c.T0 + 72);
                    // Mode 0: once the record value is no longer below the current value, T2
                    // becomes the final gap to the halfword at A3+2 plus the sixth argument, and
                    // stage 3 begins. Otherwise the countdown is consulted.
                    c.A0 = (uint)(short)a.ReadU16(c.A2 + 26);
                    c.V0 += c.V1;
                    c.V0 = (uint)((int) c.V0 >> 16);
                    c.A0 = (int) c.A0 < (int) c.V0 ? 1u : 0u;
                    if (c.A0 == 0)
                    {
                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
                        c.V1 = a.ReadU32(c.T0 + 64);
                        c.V0 += c.T5;
                        c.V0 <<= 16;
                        c.T2 = c.V0 - c.V1;
                        goto L_8003C5D8;
                    }
                    // The signed countdown at +34 decides the delta. A positive count makes the
                    // delta the stored step and decrements the count. A zero or negative count
                    // makes the delta the direct gap to the final target, without a flag change.
                    c.V0 = (uint)(sbyte)a.ReadU8(c.T0 + 34);
                    if ((int) c.V0 > 0)
                    {
                        c.A0 = c.V0;
                        goto L_8003C524;
                    }
                    c.A0 = c.V0;
                    goto L_8003C52C;
                }
                c.V0 = a.ReadU32(c.T0 + 64);
                // Mode 1 steps the +72 delta (T3) while record +22 is below the rounded +64, and
                // mode 3 at L_8003C560 steps while the rounded +64 is below it.
                c.A0 = (uint)(short)a.ReadU16(c.A2 + 22);
                c.V1 = 32768;
                c.V0 += c.V1;
                c.V0 = (uint)((int) c.V0 >> 16);
                c.A0 = (int) c.A0 < (int) c.V0 ? 1u : 0u;
                if (c.A0 == 0)
                {
                    goto L_8003C578;
                }
                c.V0 = (uint)(sbyte)a.ReadU8(c.T0 + 34);
                if ((int) c.V0 > 0)
                {
                    c.A0 = c.V0;
                    goto L_8003C5F0;
                }
                c.A0 = c.V0;
                goto L_8003C60C;
            L_8003C484:
                c.V0 = a.ReadU32(c.T0 + 72);
                // Mode 2 uses the opposite comparison to mode 0: it keeps stepping while the
                // current value is below the record value.
                c.A0 = (uint)(short)a.ReadU16(c.A2 + 26);
                c.V1 = 32768;
                c.V0 += c.V1;
                c.V0 = (uint)((int) c.V0 >> 16);
                c.V0 = (int) c.V0 < (int) c.A0 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
                    c.V1 = a.ReadU32(c.T0 + 64);
                    c.V0 += c.T5;
                    c.V0 <<= 16;
                    c.T2 = c.V0 - c.V1;
                    goto L_8003C5D8;
                }
                c.V0 = (uint)(sbyte)a.ReadU8(c.T0 + 34);
                if ((int) c.V0 <= 0)
                {
                    c.A0 = c.V0;
                    goto L_8003C52C;
                }
                c.A0 = c.V0;
            L_8003C524:
                c.V1 = (uint)(short)a.ReadU16(c.T0 + 32);
                c.V0 = c.A0 - 1;
                a.WriteU8(c.T0 + 34, (byte)c.V0);
                c.T2 = c.V1 << 16;
                goto L_8003C600;
            L_8003C52C:
                c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
                c.V1 = a.ReadU32(c.T0 + 64);
                c.V0 += c.T5;
                c.V0 <<= 16;
                c.T2 = c.V0 - c.V1;
                goto L_8003C600;
            L_8003C560:
                c.V0 = a.ReadU32(c.T0 + 64);
                c.A0 = (uint)(short)a.ReadU16(c.A2 + 22);
                c.V0 += c.V1;
                c.V0 = (uint)((int) c.V0 >> 16);
                c.V0 = (int) c.V0 < (int) c.A0 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    goto L_8003C5E4;
                }
            L_8003C578:
                c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
                c.V1 = a.ReadU32(c.T0 + 72);
                c.V0 += c.T4;
                c.V0 <<= 16;
                c.T3 = c.V0 - c.V1;
            L_8003C5D8:
                c.V0 = c.T1 | 8;
                c.V1 = 4294967288;
                c.V0 &= c.V1;
                a.WriteU32(c.T0 + 88, c.V0);
                goto L_8003C600;
            L_8003C5E4:
                c.V0 = (uint)(sbyte)a.ReadU8(c.T0 + 34);
                if ((int) c.V0 <= 0)
                {
                    c.A0 = c.V0;
                    goto L_8003C60C;
                }
                c.A0 = c.V0;
            L_8003C5F0:
                c.V1 = (uint)(short)a.ReadU16(c.T0 + 32);
                c.V0 = c.A0 - 1;
                a.WriteU8(c.T0 + 34, (byte)c.V0);
                c.T3 = c.V1 << 16;
                goto L_8003C600;
            L_8003C60C:
                c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
                c.V1 = a.ReadU32(c.T0 + 72);
                c.V0 += c.T4;
                c.V0 <<= 16;
                c.T3 = c.V0 - c.V1;
            L_8003C600:
                c.A0 = c.T0;
            L_8003C624:
                c.A2 = c.T2;
                c.A3 = c.T3;
                c.RA = 0x8003C5A0;
                func_8003CBF4(c, m);
            }
        L_8003C618:
            c.RA = a.ReadU32(c.SP + 48);
            c.SP += 56;
        }

        /// <summary>
        /// Unlinks the node at A0 from a doubly linked list whose link words are at +0 and +4. The
        /// node named by +4 gets this node's +0 stored at its +0, and the node named by +0 gets
        /// this node's +4 stored at its +4. The node's own links are left as they were, and both
        /// must name readable nodes because neither is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003C5B0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = c.A0;
            c.A0 = a.ReadU32(c.V0 + 4);
            c.V1 = a.ReadU32(c.V0);
            a.WriteU32(c.A0, c.V1);
            c.A0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.V0 + 4);
            a.WriteU32(c.A0 + 4, c.V1);
        }

        /// <summary>
        /// Rotates the span of the record in A1 through the angle at object +106 and stores the
        /// object's 16.16 position at +64 and +72. The angle is stepped by an amount picked from
        /// flags and span size. The routine then swaps and refreshes the attached record at +116
        /// and writes a tilt ratio and the combined angle into that record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003C5D4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // 72-byte frame. S0 to S7 and RA are saved here and restored at the end. SP+88, +92
            // and +96 are the caller's SP+16, +20 and +24, i.e. the fifth to seventh arguments.
            c.SP -= 72;
            a.WriteU32(c.SP + 44, c.S3);
            c.S3 = c.A0;
            a.WriteU32(c.SP + 36, c.S1);
            c.S1 = c.A1;
            a.WriteU32(c.SP + 60, c.S7);
            c.S7 = c.A2;
            a.WriteU32(c.SP + 64, c.RA);
            a.WriteU32(c.SP + 56, c.S6);
            a.WriteU32(c.SP + 52, c.S5);
            a.WriteU32(c.SP + 48, c.S4);
            a.WriteU32(c.SP + 40, c.S2);
            a.WriteU32(c.SP + 32, c.S0);
            // S4 = (hw+6 − hw+2)<<16 and S2 = (hw+8 − hw+4)<<16 form the record's span as a 16.16
            // vector. For example, hw+2 = 100 and hw+6 = 160 give S4 = 60<<16.
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 6);
            c.A0 = (uint)(short)a.ReadU16(c.S1 + 2);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 8);
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 4);
            c.T0 = a.ReadU32(c.SP + 96);
            c.S5 = c.A3;
            // S6 is the fifth argument, the offset on the +72 axis. The sixth argument (A1) gives
            // the turn direction, and the seventh (T0) is a threshold input.
            c.S6 = a.ReadU16(c.SP + 88);
            c.V0 -= c.A0;
            c.A2 = c.V0 << 16;
            c.V1 -= c.A1;
            c.A0 = c.V1 << 16;
            c.V0 = a.ReadU32(c.S3 + 88);
            c.A1 = a.ReadU16(c.SP + 92);
            c.S4 = c.A2;
            // When bit 15 of the flag word is set, the angle step is fixed at 2002 and the
            // size-based choice is skipped.
            c.V0 &= 32768;
            if (c.V0 == 0)
            {
                c.S2 = c.A0;
            }
            else
            {
                c.S2 = c.A0;
                c.V1 = 2002;
                goto L_8003C658;
            }
            // The span size is taken from S4 when it is nonzero and from S2 otherwise, then
            // rounded and made non-negative.
            if (c.A2 != 0)
            {
                c.V0 = 32768;
            }
            else
            {
                c.V0 = 32768;
                c.V0 += c.A0;
                goto L_8003C628;
            }
            c.V0 = c.A2 + c.V0;
        L_8003C628:
            c.V1 = (uint)((int) c.V0 >> 16);
            if ((int) c.V1 >= 0)
            {
                c.V1 = c.V1;
            }
            else
            {
                c.V1 = c.V1;
                c.V1 = 0u - c.V1;
            }
            // A0 becomes 1 only when flag bit 10 is set and the seventh argument, compared as a
            // signed value, exceeds the constant built in V0. This doubles the step chosen below.
            c.V0 = a.ReadU32(c.S3 + 88);
            c.V0 &= 1024;
            if (c.V0 == 0)
            {
                c.A0 = 0;
            }
            else
            {
                c.A0 = 0;
                c.V0 = 262144;
                c.V0 |= 25558;
                c.A0 = (int) c.V0 < (int) c.T0 ? 1u : 0u;
            }
            // A size below 360 gives a step of 546 (910 when A0 is 1), and a size of 360 or more
            // gives 364 (728). The 168 test leads to the same choice on both sides, so a size of
            // 60 gives 546.
            c.V0 = (int) c.V1 < 168 ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = (int) c.V1 < 360 ? 1u : 0u;
            }
            else
            {
                c.V0 = (int) c.V1 < 360 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    goto L_8003C64C;
                }
            }
            if (c.A0 == 0)
            {
                c.V1 = 546;
                goto L_8003C658;
            }
            c.V1 = 546;
            c.V1 = 910;
            goto L_8003C658;
        L_8003C64C:
            if (c.A0 == 0)
            {
                c.V1 = 364;
            }
            else
            {
                c.V1 = 364;
                c.V1 = 728;
            }
        L_8003C658:
            c.V0 = c.A1 << 16;
            if ((int) c.V0 > 0)
            {
                c.V0 = a.ReadU16(c.S3 + 106);
                c.V0 -= c.V1;
            }
            else
            {
                c.V0 = a.ReadU16(c.S3 + 106);
                c.V0 += c.V1;
            }
            a.WriteU16(c.S3 + 106, (ushort)c.V0);
            // The signed halfword shifted right by 4 is the angle given to rcos and rsin, so +106
            // holds the angle at 16 times their resolution. For example, 0x4000 passes 1024.
            c.A0 = a.ReadU16(c.S3 + 106);
            c.A0 <<= 16;
            c.A0 = (uint)((int) c.A0 >> 20);
            c.RA = 0x8003C704;
            rcos(c, m);
            c.A0 = a.ReadU16(c.S3 + 106);
            // rcos and rsin return 4096 as 1.0, and shifting left by 4 rescales them to 65536 as
            // 1.0 to match the 16.16 span.
            c.S0 = c.V0 << 4;
            c.A0 <<= 16;
            c.A0 = (uint)((int) c.A0 >> 20);
            c.RA = 0x8003C718;
            rsin(c, m);
            c.V0 = c.V0 << 4;
            // (LO>>16)+(HI<<16) keeps bits 16..47 of the 64-bit product, which is a 16.16
            // multiply. For example, 0x10000 × 0x8000 gives 0x8000, so 1.0 × 0.5 = 0.5.
            long product = (long)(int) c.S2 * (long)(int) c.V0;
            c.LO = (uint) product;
            c.HI = (uint) (product >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 >>= 16;
            c.T5 <<= 16;
            c.A0 = c.T4 + c.T5;
            long product2 = (long)(int) c.S4 * (long)(int) c.S0;
            c.LO = (uint) product2;
            c.HI = (uint) (product2 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 >>= 16;
            c.T5 <<= 16;
            c.V1 = c.T4 + c.T5;
            // A2 = S2·sin + S4·cos and, below, A0 = S2·cos − S4·sin: the span vector rotated by
            // the angle.
            c.A2 = c.A0 + c.V1;
            long product3 = (long)(int) c.S2 * (long)(int) c.S0;
            c.LO = (uint) product3;
            c.HI = (uint) (product3 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 >>= 16;
            c.T5 <<= 16;
            c.A0 = c.T4 + c.T5;
            long product4 = (long)(int) c.S4 * (long)(int) c.V0;
            c.LO = (uint) product4;
            c.HI = (uint) (product4 >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 >>= 16;
            c.T5 <<= 16;
            c.V0 = c.T4 + c.T5;
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 2);
            c.A0 -= c.V0;
            // The stored position is the rotated vector plus a base point: +64 adds (A3's signed
            // low half + hw S1+2)<<16, and +72 adds (fifth argument + hw S1+4)<<16.
            c.V0 = c.S5 << 16;
            c.V0 = (uint)((int) c.V0 >> 16);
            c.A1 = a.ReadU32(c.S3 + 116);
            c.V0 += c.V1;
            c.V0 <<= 16;
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 4);
            c.A2 += c.V0;
            c.V0 = c.S6 << 16;
            c.V0 = (uint)((int) c.V0 >> 16);
            a.WriteU32(c.S3 + 64, c.A2);
            c.V0 += c.V1;
            c.V0 <<= 16;
            c.A0 += c.V0;
            // A nonzero pointer at +116 is first handed to func_80014338 and then cleared, so +116
            // is zero when func_8004112C runs.
            if (c.A1 == 0)
            {
                a.WriteU32(c.S3 + 72, c.A0);
                goto L_8003C710;
            }
            a.WriteU32(c.S3 + 72, c.A0);
            c.A0 = c.A1;
            c.RA = 0x8003C7CC;
            func_80014338(c, m);
            a.WriteU32(c.S3 + 116, 0);
        L_8003C710:
            c.A1 = (uint)(short)a.ReadU16(c.S3 + 168);
            c.A0 = c.S3;
            c.RA = 0x8003C7DC;
            func_8004112C(c, m);
            c.A1 = a.ReadU32(c.S3 + 116);
            c.A0 = 3;
            c.RA = 0x8003C7E8;
            func_80013F88(c, m);
            c.S2 = a.ReadU32(c.S3 + 116);
            // The index is hw+50 − 1 kept to 16 bits. A stored 0 wraps to 65535 and, like any
            // index above 32767, leaves S5 = 0. Otherwise S5 = table base (word at
            // 0x800A0000+5260) + index·52, built as ((i·3)·4 + i)·4, so hw 3 gives base + 104.
            c.V0 = a.ReadU16(c.S2 + 50);
            c.V0 -= 1;
            c.A0 = c.V0 & 65535;
            c.V0 = 32767;
            c.V0 = c.V0 < c.A0 ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.S5 = 0;
            }
            else
            {
                c.S5 = 0;
                c.V0 = c.A0 << 1;
                c.V0 += c.A0;
                c.V1 = 2148139008;
                c.V1 = a.ReadU32(c.V1 + 5260);
                c.V0 = c.V0 << 2;
                c.V0 += c.A0;
                c.V0 = c.V0 << 2;
                c.S5 = c.V1 + c.V0;
            }
            // The distance between the points at +4/+8 and +20/+24 is estimated as the larger
            // absolute difference plus half the smaller. Differences of 3 and 4 give 4 + 1 = 5.
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 4);
            c.A0 = (uint)(short)a.ReadU16(c.S2 + 20);
            c.V1 = (uint)(short)a.ReadU16(c.S2 + 8);
            c.A1 = (uint)(short)a.ReadU16(c.S2 + 24);
            c.V0 -= c.A0;
            if ((int) c.V0 >= 0)
            {
                c.A0 = c.V0;
            }
            else
            {
                c.A0 = c.V0;
                c.A0 = 0u - c.A0;
            }
            c.V1 -= c.A1;
            if ((int) c.V1 < 0)
            {
                c.V1 = 0u - c.V1;
            }
            c.V0 = c.A0 < c.V1 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = c.A0 >> 1;
            }
            else
            {
                c.V0 = c.A0 >> 1;
                c.S4 = c.V1 + c.V0;
                goto L_8003C7B4;
            }
            c.V0 = c.V1 >> 1;
            c.S4 = c.A0 + c.V0;
        L_8003C7B4:
            if (c.S4 != 0)
            {
                c.A0 = c.S3;
            }
            else
            {
                c.A0 = c.S3;
                c.S4 = 1;
            }
            // func_8003D4A0 receives the object, S2+4, the third argument and two stack slot
            // addresses (SP+24 in A3, SP+28 as a stack argument). Only SP+24 is read back.
            c.A1 = c.S2 + 4;
            c.A2 = c.S7;
            c.A3 = c.SP + 24;
            c.V0 = c.SP + 28;
            a.WriteU32(c.SP + 16, c.V0);
            c.RA = 0x8003C8A0;
            func_8003D4A0(c, m);
            // S1 = hw+6 − (hw+22 − hw+10) of the record, and this is the value subtracted from the
            // rounded result after the next call.
            c.S1 = (uint)(short)a.ReadU16(c.S2 + 6);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 22);
            c.V1 = (uint)(short)a.ReadU16(c.S2 + 10);
            c.S0 = a.ReadU32(c.SP + 24);
            // func_8006E0C8 receives the table entry S5, the SP+24 value, two zeros and the record
            // S2 as a stack argument. S0 keeps the SP+24 value across the call.
            c.A0 = c.S5;
            c.A2 = 0;
            c.A3 = 0;
            a.WriteU32(c.SP + 16, c.S2);
            c.A1 = c.S0;
            c.V0 -= c.V1;
            c.S1 -= c.V0;
            c.RA = 0x8003C8D0;
            func_8006E0C8(c, m);
            // The rounded difference is scaled by 4096 and divided by the distance, giving a ratio
            // with 4096 as 1.0. A difference of 10 over a distance of 40 gives 40960 / 40 = 1024.
            c.V0 = 32768;
            c.S0 += c.V0;
            c.S0 = (uint)((int) c.S0 >> 16);
            c.S0 -= c.S1;
            c.S0 <<= 12;
            // LO gets the quotient and HI the remainder, as the hardware divide would. S4 is at
            // least 1 here and cannot be −1, so neither Break condition is met.
            if (c.S4 != 0)
            {
                if (c.S0 == 0x80000000 && c.S4 == 4294967295)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int) c.S0 / (int) c.S4);
                    c.HI = (uint)((int) c.S0 % (int) c.S4);
                }
            }
            if (c.S4 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295;
            if (c.S4 != c.At)
            {
                c.At = 2147483648;
            }
            else
            {
                c.At = 2147483648;
                if (c.S0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.A0 = c.LO;
            c.RA = 0x8003C918;
            catan(c, m);
            // The record's halfword at +38 becomes the angle at +106 plus the halfword at +112
            // plus 4096, truncated to 16 bits.
            c.V0 = a.ReadU16(c.S3 + 106);
            c.V1 = a.ReadU16(c.S3 + 112);
            c.V0 += c.V1;
            c.V0 += 4096;
            a.WriteU16(c.S2 + 38, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 64);
            c.S7 = a.ReadU32(c.SP + 60);
            c.S6 = a.ReadU32(c.SP + 56);
            c.S5 = a.ReadU32(c.SP + 52);
            c.S4 = a.ReadU32(c.SP + 48);
            c.S3 = a.ReadU32(c.SP + 44);
            c.S2 = a.ReadU32(c.SP + 40);
            c.S1 = a.ReadU32(c.SP + 36);
            c.S0 = a.ReadU32(c.SP + 32);
            c.SP += 72;
        }
    }
}
