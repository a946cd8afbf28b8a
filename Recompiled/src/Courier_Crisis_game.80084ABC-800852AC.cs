/*
 * Holds small helpers that share state through GP-relative words and fixed addresses. One routine
 * formats an integer into a NUL-terminated string with radix and padding, and another writes a
 * digit-field string from one count. Two pairs step and seed separate 32-bit generators, and
 * another pair stores and reads a clamped setting. func_80084EE0 runs a fixed start-up sequence
 * and saves eight results in GP slots, which func_800850A4 later passes in the same order to
 * func_80086B8C. The last three routines build a short prefixed name in a buffer before calling
 * further helpers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Arguments are A0 output buffer, A1 value, A2 radix, A3 nonzero for signed, plus a fifth word
    /// giving the width; V0 returns A0. Digits are built backwards in a scratch area ending at
    /// SP+36, then the sign, padding and digits go to the buffer. A positive width pads with zeros
    /// after the sign, a negative width pads with spaces before it, and zero pads nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084ABC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 40);
        // With the 40-byte frame reserved, SP+56 is the caller's SP+16, the fifth-argument slot.
        c.T3 = mem.ReadU32((uint)(c.SP + 56));
        // The test is signed, so radix 0, 1 and any negative value all become 10.
        c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A2 = 10;
        }
        if (c.A3 == 0)
        {
            c.T2 = 0;
        }
        else
        {
            c.T2 = 0;
            // T2 takes the sign bit, so it is set only for signed conversions of negative values.
            // The value is then negated so the digit loop always works on the magnitude.
            c.T2 = c.A1 >> 31;
        }
        if (c.T2 == 0)
        {
            c.A3 = 36;
        }
        else
        {
            c.A3 = 36;
            c.A1 = (uint)(0 - c.A1);
        }
        // T0 counts digits (one short until the loop ends). T1 is the write cursor, moving down
        // from SP+36, and A3 mirrors it as an offset from SP.
        c.T0 = 0;
        c.T1 = (uint)(c.SP + 36);
        while (true)
        {
            Interrupts.Poll(c, m);
            if (c.A2 != 0)
            {
                c.LO = c.A1 / c.A2;
                c.HI = c.A1 % c.A2;
            }

            if (c.A2 == 0)
            {
                Bios.Break(c, m);
            }

            // Remainders 0 to 9 add 48 to give digit characters; 10 and up add 87, so 10 becomes a
            // lowercase a. For example, 255 in radix 16 gives ff.
            c.V1 = c.HI;
            c.V0 = (uint)(c.V1 & 255);
            c.V0 = (uint)(c.V0 < 10 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V1 = (uint)(c.V1 + 48);
            }
            else
            {
                c.V1 = (uint)(c.V1 + 87);
            }
            if (c.A2 != 0)
            {
                c.LO = c.A1 / c.A2;
                c.HI = c.A1 % c.A2;
            }

            if (c.A2 == 0)
            {
                Bios.Break(c, m);
            }

            c.A1 = c.LO;
            c.T1 = (uint)(c.T1 - 1);
            c.A3 = (uint)(c.A3 - 1);
            mem.WriteU8(c.T1, (byte)c.V1);
            // The loop exits only once the quotient is zero, so a value of 0 still yields the
            // single digit 0.
            if (c.A1 == 0)
            {
                break;
            }

            c.T0 = (uint)(c.T0 + 1);
        }
        c.T0 = (uint)(c.T0 + 1);
        if (c.T2 == 0)
        {
            c.A2 = c.A0;
        }
        else
        {
            c.A2 = c.A0;
            // With width zero or negative, the minus sign (45) joins the scratch digits, so space
            // padding lands before it. With a positive width, the sign is written straight to the
            // buffer and the width shrinks by one.
            if ((int)c.T3 <= 0)
            {
                c.V0 = 45;
                c.A3 = (uint)(c.A3 - 1);
                c.V1 = (uint)(c.SP + c.A3);
                mem.WriteU8(c.V1, (byte)c.V0);
            }
            else
            {
                c.V0 = 45;
                mem.WriteU8(c.A0, (byte)c.V0);
                c.A2 = (uint)(c.A0 + 1);
                c.T3 = (uint)(c.T3 - 1);
                c.T0 = (uint)(c.T0 - 1);
            }
            c.T0 = (uint)(c.T0 + 1);
        }

        if ((int)c.T3 <= 0)
        {
            c.V0 = (uint)((int)c.T0 < (int)c.T3 ? 1 : 0);
        }
        else
        {
            // Zero padding adds width minus digit count zeros: -42 in radix 10 with width 5
            // becomes -0042.
            c.V0 = (uint)((int)c.T0 < (int)c.T3 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A3 = (uint)(c.T3 - c.T0);
                c.V0 = c.A3;
                if ((int)c.V0 <= 0)
                {
                    c.A3 = (uint)(c.A3 - 1);
                }
                else
                {
                    c.A3 = (uint)(c.A3 - 1);
                    c.V1 = 48;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        mem.WriteU8(c.A2, (byte)c.V1);
                        c.A2 = (uint)(c.A2 + 1);
                        c.V0 = c.A3;
                        if ((int)c.V0 <= 0)
                        {
                            break;
                        }

                        c.A3 = (uint)(c.A3 - 1);
                    }
                    c.A3 = (uint)(c.A3 - 1);
                }
            }
        }
        if ((int)c.T3 >= 0)
        {
            c.V0 = 36;
        }
        else
        {
            c.V0 = 36;
            // Space padding to the width's magnitude: -42 with width -5 becomes two spaces
            // followed by -42.
            c.V1 = (uint)(0 - c.T3);
            c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A3 = (uint)(c.V1 - c.T0);
            }
            else
            {
                c.A3 = (uint)(c.V1 - c.T0);
                c.V0 = c.A3;
                if ((int)c.V0 <= 0)
                {
                    c.A3 = (uint)(c.A3 - 1);
                }
                else
                {
                    c.A3 = (uint)(c.A3 - 1);
                    c.V1 = 32;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        mem.WriteU8(c.A2, (byte)c.V1);
                        c.A2 = (uint)(c.A2 + 1);
                        c.V0 = c.A3;
                        if ((int)c.V0 <= 0)
                        {
                            break;
                        }

                        c.A3 = (uint)(c.A3 - 1);
                    }
                    c.A3 = (uint)(c.A3 - 1);
                }
            }
            c.V0 = 36;
        }
        // Both padding paths leave V0 at 36, so A3 becomes 36 minus T0, the scratch offset of the
        // first byte to copy, including a sign placed there.
        c.A3 = (uint)(c.V0 - c.T0);
        c.V0 = c.T0;
        if ((int)c.V0 <= 0)
        {
            c.T0 = (uint)(c.T0 - 1);
        }
        else
        {
            c.T0 = (uint)(c.T0 - 1);
            // Copies exactly T0 bytes from scratch to the cursor, leaving A2 one past the last
            // byte.
            c.A1 = (uint)(c.A3 + c.SP);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.A1);
                c.A1 = (uint)(c.A1 + 1);
                c.V1 = c.T0;
                c.T0 = (uint)(c.T0 - 1);
                mem.WriteU8(c.A2, (byte)c.V0);
                if ((int)c.V1 <= 0)
                {
                    break;
                }

                c.A2 = (uint)(c.A2 + 1);
            }
            c.A2 = (uint)(c.A2 + 1);
        }
        // The buffer needs room for the sign, padding, digits and this final NUL.
        mem.WriteU8(c.A2, 0);
        c.V0 = c.A0;
        c.SP = (uint)(c.SP + 40);
    }

    /// <summary>
    /// Writes digit fields from count A1 to A0. Bytes 0-1 hold A1/3600 as two digits (its last
    /// two), byte 2 is the separator 58, bytes 3-4 hold (A1/60) mod 60, and byte 5 is a NUL. When
    /// A2 is 1, byte 5 becomes a second separator, bytes 6-7 hold 100*(A1 mod 60)/60, and the NUL
    /// moves to byte 8. For A1 = 7384 the fields are 02 and 03, plus 06.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084C38(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.T1 = 2290614272;
        c.T1 = (uint)(c.T1 | 34953);
        // 0x88888889 is a signed divide-by-60 multiplier: add the dividend to the high word, shift
        // right 5 and correct for sign. 7384 gives 123, and 123 then gives 2.
        long mult_result = (long)(int)c.A1 * (long)(int)c.T1;
        c.LO = (uint)mult_result;
        c.HI = (uint)(mult_result >> 32);
        c.T3 = c.A0;
        c.V0 = c.HI;
        c.A0 = (uint)(c.V0 + c.A1);
        c.A0 = (uint)((int)c.A0 >> 5);
        c.V0 = (uint)((int)c.A1 >> 31);
        c.A0 = (uint)(c.A0 - c.V0);
        mult_result = (long)(int)c.A0 * (long)(int)c.T1;
        c.LO = (uint)mult_result;
        c.HI = (uint)(mult_result >> 32);
        // 0x66666667 with a 2-bit shift of the high word divides by 10. Each digit is the value
        // minus ten times that quotient, plus 48.
        c.T4 = 1717960704;
        c.T4 = (uint)(c.T4 | 26215);
        c.V1 = (uint)((int)c.A0 >> 31);
        c.V0 = c.HI;
        c.V0 = (uint)(c.V0 + c.A0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.T2 = (uint)(c.V0 - c.V1);
        c.V1 = c.T2;
        mult_result = (long)(int)c.V1 * (long)(int)c.T4;
        c.LO = (uint)mult_result;
        c.HI = (uint)(mult_result >> 32);
        c.V0 = (uint)(c.V1 << 4);
        c.V0 = (uint)(c.V0 - c.V1);
        c.A3 = c.HI;
        c.V0 = (uint)(c.V0 << 2);
        c.T2 = (uint)(c.A0 - c.V0);
        mult_result = (long)(int)c.T2 * (long)(int)c.T4;
        c.LO = (uint)mult_result;
        c.HI = (uint)(mult_result >> 32);
        c.T5 = 58;
        mem.WriteU8((uint)(c.T3 + 2), (byte)c.T5);
        mem.WriteU8((uint)(c.T3 + 5), 0);
        c.V0 = (uint)((int)c.V1 >> 31);
        c.A3 = (uint)((int)c.A3 >> 2);
        c.A3 = (uint)(c.A3 - c.V0);
        c.V0 = (uint)(c.A3 << 2);
        c.V0 = (uint)(c.V0 + c.A3);
        c.V0 = (uint)(c.V0 << 1);
        c.T0 = c.HI;
        c.V1 = (uint)(c.V1 - c.V0);
        c.V1 = (uint)(c.V1 + 48);
        mult_result = (long)(int)c.A3 * (long)(int)c.T4;
        c.LO = (uint)mult_result;
        c.HI = (uint)(mult_result >> 32);
        c.V0 = (uint)((int)c.T2 >> 31);
        mem.WriteU8((uint)(c.T3 + 1), (byte)c.V1);
        c.T0 = (uint)((int)c.T0 >> 2);
        c.T0 = (uint)(c.T0 - c.V0);
        c.V0 = (uint)(c.T0 << 2);
        c.V0 = (uint)(c.V0 + c.T0);
        c.V0 = (uint)(c.V0 << 1);
        c.V0 = (uint)(c.T2 - c.V0);
        c.V0 = (uint)(c.V0 + 48);
        mem.WriteU8((uint)(c.T3 + 4), (byte)c.V0);
        c.V0 = (uint)(c.A0 << 4);
        c.V1 = c.HI;
        c.V0 = (uint)(c.V0 - c.A0);
        c.V0 = (uint)(c.V0 << 2);
        mult_result = (long)(int)c.T0 * (long)(int)c.T4;
        c.LO = (uint)mult_result;
        c.HI = (uint)(mult_result >> 32);
        c.A1 = (uint)(c.A1 - c.V0);
        // A1 mod 60 is multiplied by 100 through shifts and adds. For 7384 the remainder 4 becomes
        // 400, and the divide by 60 below turns it into 6.
        c.A0 = (uint)(c.A1 << 1);
        c.A0 = (uint)(c.A0 + c.A1);
        c.A0 = (uint)(c.A0 << 3);
        c.A0 = (uint)(c.A0 + c.A1);
        c.A0 = (uint)(c.A0 << 2);
        c.V0 = (uint)((int)c.A3 >> 31);
        c.V1 = (uint)((int)c.V1 >> 2);
        c.V1 = (uint)(c.V1 - c.V0);
        c.V0 = (uint)(c.V1 << 2);
        c.V0 = (uint)(c.V0 + c.V1);
        c.T2 = c.HI;
        c.V0 = (uint)(c.V0 << 1);
        c.A3 = (uint)(c.A3 - c.V0);
        mult_result = (long)(int)c.A0 * (long)(int)c.T1;
        c.LO = (uint)mult_result;
        c.HI = (uint)(mult_result >> 32);
        c.A3 = (uint)(c.A3 + 48);
        c.V0 = (uint)((int)c.T0 >> 31);
        mem.WriteU8((uint)c.T3, (byte)c.A3);
        c.V1 = (uint)((int)c.T2 >> 2);
        c.V1 = (uint)(c.V1 - c.V0);
        c.V0 = (uint)(c.V1 << 2);
        c.V0 = (uint)(c.V0 + c.V1);
        c.V0 = (uint)(c.V0 << 1);
        c.T0 = (uint)(c.T0 - c.V0);
        c.T0 = (uint)(c.T0 + 48);
        c.T1 = c.HI;
        c.V0 = (uint)(c.T1 + c.A0);
        c.V0 = (uint)((int)c.V0 >> 5);
        c.A0 = (uint)((int)c.A0 >> 31);
        c.V1 = (uint)(c.V0 - c.A0);
        c.V0 = 1;
        // Only A2 equal to exactly 1 adds the third field.
        if (c.A2 != c.V0)
        {
            mem.WriteU8((uint)(c.T3 + 3), (byte)c.T0);
        }
        else
        {
            mem.WriteU8((uint)(c.T3 + 3), (byte)c.T0);
            mult_result = (long)(int)c.V1 * (long)(int)c.T4;
            c.LO = (uint)mult_result;
            c.HI = (uint)(mult_result >> 32);
            c.V0 = (uint)((int)c.V1 >> 31);
            c.T6 = c.HI;
            c.A0 = (uint)((int)c.T6 >> 2);
            c.A0 = (uint)(c.A0 - c.V0);
            mult_result = (long)(int)c.A0 * (long)(int)c.T4;
            c.LO = (uint)mult_result;
            c.HI = (uint)(mult_result >> 32);
            mem.WriteU8((uint)(c.T3 + 5), (byte)c.T5);
            mem.WriteU8((uint)(c.T3 + 8), 0);
            c.V0 = (uint)(c.A0 << 2);
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)(c.V0 << 1);
            c.V0 = (uint)(c.V1 - c.V0);
            c.V0 = (uint)(c.V0 + 48);
            mem.WriteU8((uint)(c.T3 + 7), (byte)c.V0);
            c.V0 = (uint)((int)c.A0 >> 31);
            c.T6 = c.HI;
            c.V1 = (uint)((int)c.T6 >> 2);
            c.V1 = (uint)(c.V1 - c.V0);
            c.V0 = (uint)(c.V1 << 2);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(c.V0 << 1);
            c.A0 = (uint)(c.A0 - c.V0);
            c.A0 = (uint)(c.A0 + 48);
            mem.WriteU8((uint)(c.T3 + 6), (byte)c.A0);
        }
    }

    /// <summary>
    /// Steps the generator state at GP+2540 to old * 0xBB40E62D + 11, keeping the low 32 bits. It
    /// returns bits 8 to 23 of the new state, sign-extended, so the result lies in -32768..32767.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084DF8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32((uint)(c.GP + 2540));
        c.V0 = 3141533696;
        c.V0 = (uint)(c.V0 | 58925);
        // Only LO is kept, and a signed multiply gives the same low 32 bits as an unsigned one.
        long mult_result = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mult_result;
        c.HI = (uint)(mult_result >> 32);
        c.A0 = c.LO;
        c.V0 = (uint)(c.A0 + 11);
        mem.WriteU32((uint)(c.GP + 2540), c.V0);
        c.V0 = (uint)(c.V0 << 8);
        c.V0 = (uint)((int)c.V0 >> 16);
        return;
    }

    /// <summary>
    /// Seeds the state that func_80084DF8 steps; any value, zero included, is stored as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084E20(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU32((uint)(c.GP + 2540), c.A0);
        return;
    }

    /// <summary>
    /// Same step as func_80084DF8 but on its own state at GP+1504, so the two sequences advance
    /// independently. func_80082C78 draws from this one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084E2C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32((uint)(c.GP + 1504));
        c.V0 = 3141533696;
        c.V0 = (uint)(c.V0 | 58925);
        long mult_result = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mult_result;
        c.HI = (uint)(mult_result >> 32);
        c.A0 = c.LO;
        c.V0 = (uint)(c.A0 + 11);
        mem.WriteU32((uint)(c.GP + 1504), c.V0);
        c.V0 = (uint)(c.V0 << 8);
        c.V0 = (uint)((int)c.V0 >> 16);
        return;
    }

    /// <summary>
    /// Seeds the GP+1504 state used by func_80084E2C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084E54(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU32((uint)(c.GP + 1504), c.A0);
        return;
    }

    /// <summary>
    /// Returns the signed word at GP+2460 clamped to 4..7. Values up to 4 give 4, 5 and 6 pass
    /// through, and 7 or more give 7; for example, -3 gives 4 and 9 gives 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084E60(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32((uint)(c.GP + 2460));
        c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = 4;
        }
        else
        {
            c.A0 = 4;
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = 5;
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = 7;
                }
                else
                {
                    c.A0 = 7;
                    c.A0 = 6;
                }
            }
        }
        c.V0 = c.A0;
        return;
    }

    /// <summary>
    /// Stores the setting unclamped; the clamp in func_80084E60 applies only on read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084EA0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU32((uint)(c.GP + 2460), c.A0);
        return;
    }

    /// <summary>
    /// Fills four consecutive words from 0x800C0000+5772. The first and third get 0x1F800400 and
    /// the second and fourth get 0x1F800000, so each pair differs by 1024.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084EAC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 528482304;
        c.V1 = (uint)(c.V1 | 1024);
        c.V0 = 528482304;
        c.At = 2148270080;
        mem.WriteU32((uint)(c.At + 5772), c.V1);
        c.At = 2148270080;
        mem.WriteU32((uint)(c.At + 5776), c.V0);
        c.At = 2148270080;
        mem.WriteU32((uint)(c.At + 5780), c.V1);
        c.At = 2148270080;
        mem.WriteU32((uint)(c.At + 5784), c.V0);
        return;
    }

    /// <summary>
    /// Runs a fixed sequence: PadStop, VSync(0), PadInit(0), VSync(0), InitCARD(1), StartCARD, then
    /// func_80086C9C(0) and func_80086B6C. Inside a critical section it makes eight func_80086B7C
    /// calls and saves each V0 at GP+2456, 2464, 2468, 2472, 2600, 2624, 2628 and 2632. It then
    /// passes those slots to func_80086BAC in the same order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80084EE0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 24);
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        c.RA = 2148028144;
        PadStop_game(c, m);
        c.A0 = 0;
        c.RA = 2148028152;
        VSync_game(c, m);
        c.A0 = 0;
        c.RA = 2148028160;
        PadInit_game(c, m);
        c.A0 = 0;
        c.RA = 2148028168;
        VSync_game(c, m);
        c.A0 = 1;
        c.RA = 2148028176;
        InitCARD(c, m);
        c.RA = 2148028184;
        StartCARD(c, m);
        c.A0 = 0;
        c.RA = 2148028192;
        func_80086C9C(c, m);
        c.RA = 2148028200;
        func_80086B6C(c, m);
        c.RA = 2148028208;
        EnterCriticalSection_game(c, m);
        c.A0 = 4093640704;
        c.A0 = (uint)(c.A0 | 1);
        c.A1 = 4;
        c.A2 = 8192;
        c.A3 = 0;
        c.RA = 2148028232;
        // For the eight calls, A0 is 0xF4000001 for the first four and 0xF0000011 for the last
        // four. A1 cycles through 4, 32768, 256 and 8192, while A2 is always 8192 and A3 is 0.
        func_80086B7C(c, m);
        c.A0 = 4093640704;
        c.A0 = (uint)(c.A0 | 1);
        c.A1 = 32768;
        c.A2 = 8192;
        c.A3 = 0;
        // The previous call's V0 is saved here, after the next call's arguments are loaded but
        // before that call overwrites V0.
        mem.WriteU32((uint)(c.GP + 2456), c.V0);
        c.RA = 2148028264;
        func_80086B7C(c, m);
        c.A0 = 4093640704;
        c.A0 = (uint)(c.A0 | 1);
        c.A1 = 256;
        c.A2 = 8192;
        c.A3 = 0;
        mem.WriteU32((uint)(c.GP + 2464), c.V0);
        c.RA = 2148028296;
        func_80086B7C(c, m);
        c.A0 = 4093640704;
        c.A0 = (uint)(c.A0 | 1);
        c.A1 = 8192;
        c.A2 = 8192;
        c.A3 = 0;
        mem.WriteU32((uint)(c.GP + 2468), c.V0);
        c.RA = 2148028328;
        func_80086B7C(c, m);
        c.A0 = 4026531840;
        c.A0 = (uint)(c.A0 | 17);
        c.A1 = 4;
        c.A2 = 8192;
        c.A3 = 0;
        mem.WriteU32((uint)(c.GP + 2472), c.V0);
        c.RA = 2148028360;
        func_80086B7C(c, m);
        c.A0 = 4026531840;
        c.A0 = (uint)(c.A0 | 17);
        c.A1 = 32768;
        c.A2 = 8192;
        c.A3 = 0;
        mem.WriteU32((uint)(c.GP + 2600), c.V0);
        c.RA = 2148028392;
        func_80086B7C(c, m);
        c.A0 = 4026531840;
        c.A0 = (uint)(c.A0 | 17);
        c.A1 = 256;
        c.A2 = 8192;
        c.A3 = 0;
        mem.WriteU32((uint)(c.GP + 2624), c.V0);
        c.RA = 2148028424;
        func_80086B7C(c, m);
        c.A0 = 4026531840;
        c.A0 = (uint)(c.A0 | 17);
        c.A1 = 8192;
        c.A2 = 8192;
        c.A3 = 0;
        mem.WriteU32((uint)(c.GP + 2628), c.V0);
        c.RA = 2148028456;
        func_80086B7C(c, m);
        mem.WriteU32((uint)(c.GP + 2632), c.V0);
        c.A0 = mem.ReadU32((uint)(c.GP + 2456));
        c.RA = 2148028472;
        func_80086BAC(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2464));
        c.RA = 2148028484;
        func_80086BAC(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2468));
        c.RA = 2148028496;
        func_80086BAC(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2472));
        c.RA = 2148028508;
        func_80086BAC(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2600));
        c.RA = 2148028520;
        func_80086BAC(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2624));
        c.RA = 2148028532;
        func_80086BAC(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2628));
        c.RA = 2148028544;
        func_80086BAC(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2632));
        c.RA = 2148028556;
        func_80086BAC(c, m);
        c.RA = 2148028564;
        ExitCriticalSection_game(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.SP = (uint)(c.SP + 24);
    }

    /// <summary>
    /// Mirrors func_80084EE0. It waits with DrawSync(0) and runs StopCARD, then inside a critical
    /// section passes the eight GP slots to func_80086B8C in fill order, and finally runs PadStop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800850A4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 24);
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        c.A0 = 0;
        c.RA = 2148028596;
        DrawSync_game(c, m);
        c.RA = 2148028604;
        StopCARD(c, m);
        c.RA = 2148028612;
        EnterCriticalSection_game(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2456));
        c.RA = 2148028624;
        func_80086B8C(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2464));
        c.RA = 2148028636;
        func_80086B8C(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2468));
        c.RA = 2148028648;
        func_80086B8C(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2472));
        c.RA = 2148028660;
        func_80086B8C(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2600));
        c.RA = 2148028672;
        func_80086B8C(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2624));
        c.RA = 2148028684;
        func_80086B8C(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2628));
        c.RA = 2148028696;
        func_80086B8C(c, m);
        c.A0 = mem.ReadU32((uint)(c.GP + 2632));
        c.RA = 2148028708;
        func_80086B8C(c, m);
        c.RA = 2148028716;
        ExitCriticalSection_game(c, m);
        c.RA = 2148028724;
        PadStop_game(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        c.SP = (uint)(c.SP + 24);
    }

    /// <summary>
    /// Builds a six-byte string on the stack: the bytes 98 and 117, the high and low nibbles of A0
    /// each plus 48, the separator 58, and a NUL. For example, A0 = 0x12 gives digits 1 and 2. It
    /// calls func_80086C5C with that string only when func_8008536C returns 3 or 4; otherwise it
    /// returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80085144(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        mem.WriteU32((uint)(c.SP + 24), c.S0);
        mem.WriteU32((uint)(c.SP + 28), c.RA);
        c.S0 = c.A0;
        c.RA = 2148028760;
        func_80096008(c, m);
        c.A0 = c.S0;
        c.V0 = 98;
        mem.WriteU8((uint)(c.SP + 16), (byte)c.V0);
        c.V0 = 117;
        mem.WriteU8((uint)(c.SP + 17), (byte)c.V0);
        c.V0 = (uint)((int)c.A0 >> 4);
        c.V0 = (uint)(c.V0 + 48);
        mem.WriteU8((uint)(c.SP + 18), (byte)c.V0);
        // The nibble is added to 48 directly, so nibbles 10 to 15 become byte values 58 to 63.
        c.V0 = (uint)(c.A0 & 15);
        c.V0 = (uint)(c.V0 + 48);
        mem.WriteU8((uint)(c.SP + 19), (byte)c.V0);
        c.V0 = 58;
        mem.WriteU8((uint)(c.SP + 20), (byte)c.V0);
        mem.WriteU8((uint)(c.SP + 21), 0);
        c.RA = 2148028820;
        func_8008536C(c, m);
        // Unsigned test: 3 and 4 give 0 and 1, below 2, while 2 wraps to a huge value.
        c.V0 = (uint)(c.V0 - 3);
        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.A0 = (uint)(c.SP + 16);
            c.RA = 2148028844;
            func_80086C5C(c, m);
        }
        c.RA = mem.ReadU32((uint)(c.SP + 28));
        c.S0 = mem.ReadU32((uint)(c.SP + 24));
        c.SP = (uint)(c.SP + 32);
    }

    /// <summary>
    /// A0 is a source pointer and A1 a number. After func_80096008, it zeroes 128 bytes at
    /// 0x800B0000-21464 and writes the prefix, nibbles of A1, separator and NUL. It then calls
    /// func_8008F030(buffer, A0, 21), func_80086C8C(buffer) and func_80086C1C(buffer, 0x10200). A
    /// result of -1 returns 0; any other result goes to func_80086C4C and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800851C0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        mem.WriteU32((uint)(c.SP + 20), c.S1);
        c.S1 = c.A0;
        mem.WriteU32((uint)(c.SP + 24), c.S2);
        c.S2 = c.A1;
        mem.WriteU32((uint)(c.SP + 28), c.RA);
        mem.WriteU32((uint)(c.SP + 16), c.S0);
        c.RA = 2148028896;
        func_80096008(c, m);
        c.V1 = 0;
        // The buffer is shared with func_800852AC, which clears and rebuilds it the same way.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.At = 2148204544;
            c.At = (uint)(c.At + c.V1);
            mem.WriteU8((uint)(c.At - 21464), 0);
            c.V1 = (uint)(c.V1 + 1);
            c.V0 = (uint)(c.V1 < 128 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }

            c.A1 = c.S1;
        }
        c.A1 = c.S1;
        c.S0 = 2148204544;
        c.S0 = (uint)(c.S0 - 21464);
        c.A0 = c.S0;
        c.V0 = 98;
        mem.WriteU8(c.S0, (byte)c.V0);
        c.V0 = 117;
        c.At = 2148204544;
        mem.WriteU8((uint)(c.At - 21463), (byte)c.V0);
        c.V0 = (uint)((int)c.S2 >> 4);
        c.V0 = (uint)(c.V0 + 48);
        c.At = 2148204544;
        mem.WriteU8((uint)(c.At - 21462), (byte)c.V0);
        c.V0 = (uint)(c.S2 & 15);
        c.V0 = (uint)(c.V0 + 48);
        c.At = 2148204544;
        mem.WriteU8((uint)(c.At - 21461), (byte)c.V0);
        c.V0 = 58;
        c.At = 2148204544;
        mem.WriteU8((uint)(c.At - 21460), (byte)c.V0);
        c.At = 2148204544;
        mem.WriteU8((uint)(c.At - 21459), 0);
        c.A2 = 21;
        c.RA = 2148029020;
        func_8008F030(c, m);
        c.A0 = c.S0;
        c.RA = 2148029028;
        func_80086C8C(c, m);
        c.A0 = c.S0;
        c.A1 = 65536;
        c.A1 = (uint)(c.A1 | 512);
        c.RA = 2148029044;
        func_80086C1C(c, m);
        c.A0 = c.V0;
        c.V0 = 0xFFFFFFFF;
        // 0xFFFFFFFF is the only result from func_80086C1C that returns 0.
        if (c.A0 == c.V0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.RA = 2148029068;
            func_80086C4C(c, m);
            c.V0 = 1;
        }
        c.RA = mem.ReadU32((uint)(c.SP + 28));
        c.S2 = mem.ReadU32((uint)(c.SP + 24));
        c.S1 = mem.ReadU32((uint)(c.SP + 20));
        c.S0 = mem.ReadU32((uint)(c.SP + 16));
        c.SP = (uint)(c.SP + 32);
    }

    /// <summary>
    /// Builds the same buffer as func_800851C0 (A0 source, A1 number, func_8008F030 with 21) and
    /// calls func_80086C8C. It sets no V0 of its own, so V0 is whatever func_80086C8C left.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800852AC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        mem.WriteU32((uint)(c.SP + 24), c.S2);
        c.S2 = c.A0;
        mem.WriteU32((uint)(c.SP + 20), c.S1);
        c.S1 = c.A1;
        mem.WriteU32((uint)(c.SP + 28), c.RA);
        mem.WriteU32((uint)(c.SP + 16), c.S0);
        c.RA = 2148029132;
        func_80096008(c, m);
        c.V1 = 0;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.At = 2148204544;
            c.At = (uint)(c.At + c.V1);
            mem.WriteU8((uint)(c.At - 21464), 0);
            c.V1 = (uint)(c.V1 + 1);
            c.V0 = (uint)(c.V1 < 128 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }

            c.V0 = 98;
        }
        c.V0 = 98;
        c.S0 = 2148204544;
        c.S0 = (uint)(c.S0 - 21464);
        c.A0 = c.S0;
        mem.WriteU8(c.S0, (byte)c.V0);
        c.V0 = 117;
        c.At = 2148204544;
        mem.WriteU8((uint)(c.At - 21463), (byte)c.V0);
        c.V0 = (uint)((int)c.S1 >> 4);
        c.V0 = (uint)(c.V0 + 48);
        c.At = 2148204544;
        mem.WriteU8((uint)(c.At - 21462), (byte)c.V0);
        c.V0 = (uint)(c.S1 & 15);
        c.V0 = (uint)(c.V0 + 48);
        c.At = 2148204544;
        mem.WriteU8((uint)(c.At - 21461), (byte)c.V0);
        c.V0 = 58;
        c.A1 = c.S2;
        c.At = 2148204544;
        mem.WriteU8((uint)(c.At - 21460), (byte)c.V0);
        c.At = 2148204544;
        mem.WriteU8((uint)(c.At - 21459), 0);
        c.A2 = 21;
        c.RA = 2148029256;
        func_8008F030(c, m);
        c.A0 = c.S0;
        c.RA = 2148029264;
        func_80086C8C(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 28));
        c.S2 = mem.ReadU32((uint)(c.SP + 24));
        c.S1 = mem.ReadU32((uint)(c.SP + 20));
        c.S0 = mem.ReadU32((uint)(c.SP + 16));
        c.SP = (uint)(c.SP + 32);
    }
}
