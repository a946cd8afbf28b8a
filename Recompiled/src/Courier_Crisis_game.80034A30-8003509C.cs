/*
 * Builds a 52-byte record, a rotation-and-translation matrix, for the object whose pointer
 * func_8003509C stores at GP+1196. func_8003509C copies its arguments into globals from GP+1156 to
 * GP+1184. It turns the object's halfwords at +20, +22 and +24 into 16.16 position values, then
 * calls func_80034A30. That routine shifts the position by the mode word at GP+1180 and hands the
 * position to func_80076D38. It then takes or reuses a record, whose 1-based index is kept in the
 * object's halfword at +50, and fills it with RotMatrix and TransMatrix. A second mode word at
 * GP+1184 either calls func_8006E0C8 with a catan angle or moves the matrix's Y translation by the
 * highest of four sampled heights.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    // Address: 80034A30
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80034A30(CpuContext c, IMemory m)
    {
        // Relies on the globals func_8003509C has just written. After the 104-byte frame, the
        // caller's first stack argument sits at SP+120, and RA, S1 and S0 are saved at +96, +92
        // and +88.
        c.SP = c.SP - 104;
        c.T0 = c.A0;
        c.V1 = m.ReadU32(c.GP + 1180);
        // Kept in T4 and passed on unchanged as the first stack argument of func_80076D38.
        c.T4 = m.ReadU32(c.SP + 120);
        c.T1 = c.A1;
        c.T3 = c.A2;
        c.V0 = 1;
        m.WriteU32(c.SP + 96, c.RA);
        m.WriteU32(c.SP + 92, c.S1);
        // Position adjustment by the mode at GP+1180. Mode 1 falls through, 0 goes to L0 and 2
        // goes to L1. Negative values and values above 2 skip to L3 and leave the position as it
        // is.
        if (c.V1 != c.V0)
        {
            m.WriteU32(c.SP + 88, c.S0);
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                if (c.V1 == 0)
                {
                    c.A0 = c.T0;
                    goto L0;
                }
                c.A0 = c.T0;
                goto L3;
            }
            c.V0 = 2;
            if (c.V1 == c.V0)
            {
                c.A0 = c.T0;
                goto L1;
            }
            c.A0 = c.T0;
            goto L3;
        }
        m.WriteU32(c.SP + 88, c.S0);
        c.A0 = m.ReadU32(c.GP + 1196);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 28);
        c.V1 = (uint)(short)m.ReadU16(c.A0 + 4);
        c.A1 = m.ReadU32(c.GP + 1172);
        // Halves (h28 - h4) rounding toward zero: adding the sign bit before the arithmetic shift
        // turns -5 into -4, then -2. The half is then shifted into 16.16 and multiplied by the
        // scale at GP+1172. Only the low 32 bits (LO) are used.
        c.V0 = c.V0 - c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V0 = c.V0 << 16;
        ulong HalfWidthResult = (ulong)((long)(int)c.A1 * (long)(int)c.V0);
        c.LO = (uint)HalfWidthResult;
        c.HI = (uint)(HalfWidthResult >> 32);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 8);
        c.V1 = (uint)(short)m.ReadU16(c.A0 + 32);
        c.A0 = m.ReadU32(c.GP + 1176);
        // Same halving for (h8 - h32), scaled by GP+1176. In mode 1 both products are subtracted
        // from X and Z, and Y at GP+1164 is left alone.
        c.V0 = c.V0 - c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.A1 = c.LO;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V0 = c.V0 << 16;
        ulong HalfDepthResult = (ulong)((long)(int)c.A0 * (long)(int)c.V0);
        c.LO = (uint)HalfDepthResult;
        c.HI = (uint)(HalfDepthResult >> 32);
        c.V0 = m.ReadU32(c.GP + 1160);
        c.V1 = m.ReadU32(c.GP + 1168);
        c.V0 = c.V0 - c.A1;
        m.WriteU32(c.GP + 1160, c.V0);
        c.T2 = c.LO;
        c.V1 = c.V1 - c.T2;
        goto L2;
    L0:
        c.A1 = m.ReadU32(c.GP + 1172);
        c.V1 = m.ReadU32(c.GP + 1160);
        c.A0 = m.ReadU32(c.GP + 1164);
        c.A2 = m.ReadU32(c.GP + 1176);
        // (a << 5) + a is 33a, and shifting left 17 more gives 66a in 16.16 whole units. With
        // GP+1172 = 2, X grows by 132.0. Y gains a raw 7, and Z loses 66 times GP+1176.
        c.V0 = c.A1 << 5;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 17;
        c.V1 = c.V1 + c.V0;
        c.A0 = c.A0 + 7;
        m.WriteU32(c.GP + 1160, c.V1);
        c.V1 = m.ReadU32(c.GP + 1168);
        c.V0 = c.A2 << 5;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 17;
        m.WriteU32(c.GP + 1164, c.A0);
        c.V1 = c.V1 - c.V0;
        goto L2;
    L1:
        c.A0 = m.ReadU32(c.GP + 1172);
        c.V1 = m.ReadU32(c.GP + 1160);
        c.A1 = m.ReadU32(c.GP + 1176);
        // (a << 4) - a is 15a, and << 17 makes 30a whole units. Mode 2 moves X back by 30*GP+1172
        // and Z forward by 30*GP+1176, the opposite directions to mode 0.
        c.V0 = c.A0 << 4;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 17;
        c.V1 = c.V1 - c.V0;
        m.WriteU32(c.GP + 1160, c.V1);
        c.V1 = m.ReadU32(c.GP + 1168);
        c.V0 = c.A1 << 4;
        c.V0 = c.V0 - c.A1;
        c.V0 = c.V0 << 17;
        c.V1 = c.V1 + c.V0;
    L2:
        m.WriteU32(c.GP + 1168, c.V1);
        c.A0 = c.T0;
    L3:
        c.A1 = c.T1;
        c.T2 = m.ReadU32(c.GP + 1196);
        c.V0 = m.ReadU16(c.GP + 1156);
        c.V1 = m.ReadU32(c.GP + 1160);
        c.T0 = m.ReadU32(c.GP + 1164);
        c.T1 = m.ReadU32(c.GP + 1168);
        c.A2 = c.T3;
        // Sign-extends the low 16 bits of the fourth argument.
        c.A3 = c.A3 << 16;
        c.A3 = (uint)((int)c.A3 >> 16);
        // The halfword from GP+1156 is copied into the object at +38 and also passed sign-extended
        // as a stack argument.
        m.WriteU16(c.T2 + 38, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        m.WriteU32(c.SP + 16, c.T4);
        // Stack arguments for func_80076D38, in order: the caller's stack word, the X, Y and Z
        // 16.16 values, the sign-extended GP+1156 value and the object pointer.
        m.WriteU32(c.SP + 20, c.V1);
        m.WriteU32(c.SP + 24, c.T0);
        m.WriteU32(c.SP + 28, c.T1);
        m.WriteU32(c.SP + 32, c.V0);
        m.WriteU32(c.SP + 36, c.T2);
        c.RA = 2147699656;
        func_80076D38(c, m);
        c.V0 = m.ReadU32(c.GP + 1196);
        // The object's halfword at +50 holds a 1-based record index, with 0 meaning no record yet.
        // A nonzero value reuses that record instead of allocating one.
        c.V0 = m.ReadU16(c.V0 + 50);
        if (c.V0 != 0)
        {
            c.V0 = c.V0 - 1;
            c.A0 = c.V0 & 65535;
            c.V0 = 32767;
            // Indices above 32767 (stored values of 32769 or more) give S1 = 0 and skip straight
            // to the matrix build.
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S1 = 0;
                goto L5;
            }
            c.S1 = 0;
            // ((i*3) << 2 + i) << 2 equals 52i, so index 2 addresses base + 104 in the table whose
            // base pointer is read from 0x800A0000+5260.
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = 2148139008;
            c.V1 = m.ReadU32(c.V1 + 5260);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
            goto L5;
        }
        c.V0 = c.V0 - 1;
        c.A0 = 2148139008;
        // Head of a singly linked free list of records. The first word of each node points to the
        // next node.
        c.A0 = m.ReadU32(c.A0 + 5988);
        if (c.A0 != 0)
        {
            c.V1 = m.ReadU32(c.A0);
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 6312);
            m.WriteU32(c.SP + 80, c.A0);
            // Pops the head, decrements the count at +6312 and zeroes all thirteen words (52
            // bytes) of the taken node.
            c.V0 = c.V0 - 1;
            c.At = 2148139008;
            m.WriteU32(c.At + 5988, c.V1);
            c.At = 2148139008;
            m.WriteU32(c.At + 6312, c.V0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 4, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 8, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 12, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 16, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 20, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 24, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 28, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 32, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 36, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 40, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 44, 0);
            c.T5 = m.ReadU32(c.SP + 80);
            m.WriteU32(c.T5 + 48, 0);
        }
        else
        {
            c.A0 = 2148466688;
            c.A0 = c.A0 - 28352;
            c.A1 = 1;
            c.RA = 2147699972;
            // Reached only when the free list is empty.
            func_8008F010(c, m);
        }
        // S1 is reloaded from the stack slot that the free-list pop filled.
        c.S1 = m.ReadU32(c.SP + 80);
        c.A0 = m.ReadU32(c.GP + 1196);
        if (c.S1 == 0)
        {
            c.V1 = 3303800832;
            m.WriteU16(c.A0 + 50, (ushort)0);
        }
        else
        {
            c.V1 = 3303800832;
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 5260);
            // 0xC4EC4EC5 times 13 is 1 modulo 2^32, so for a byte offset that is a multiple of 52,
            // the product shifted right by 2 is offset/52. For offset 104: 104*inverse = 8, 8 >> 2
            // = 2, and 2 + 1 = 3 is stored, the 1-based form undone by the minus 1 above.
            c.V1 = c.V1 | 20165;
            c.V0 = c.S1 - c.V0;
            ulong MultResult = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)MultResult;
            c.HI = (uint)(MultResult >> 32);
            c.T5 = c.LO;
            c.V0 = (uint)((int)c.T5 >> 2);
            c.V0 = c.V0 + 1;
            m.WriteU16(c.A0 + 50, (ushort)c.V0);
        }
        c.V0 = 96;
        m.WriteU8(c.S1 + 33, (byte)c.V0);
    L5:
        c.V0 = m.ReadU16(c.GP + 1156);
        // Builds a three-halfword angle vector at SP+72. X and Z are zero, and Y is the
        // sign-extended GP+1156 value arithmetically shifted right by 4, so 0x0130 becomes 0x0013.
        // RotMatrix writes the rotation into the record at S1.
        c.A0 = c.SP + 72;
        c.A1 = c.S1;
        m.WriteU16(c.SP + 72, (ushort)0);
        m.WriteU16(c.SP + 76, (ushort)0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 20);
        m.WriteU16(c.SP + 74, (ushort)c.V0);
        c.RA = 2147700076;
        RotMatrix(c, m);
        // Reading the high halfwords at +1162, +1166 and +1170 takes the whole-number parts of the
        // 16.16 X, Y and Z. TransMatrix copies them as the record's translation.
        c.V0 = (uint)(short)m.ReadU16(c.GP + 1162);
        c.V1 = (uint)(short)m.ReadU16(c.GP + 1166);
        c.A2 = (uint)(short)m.ReadU16(c.GP + 1170);
        c.A0 = c.S1;
        c.A1 = c.SP + 40;
        m.WriteU32(c.SP + 40, c.V0);
        m.WriteU32(c.SP + 44, c.V1);
        m.WriteU32(c.SP + 48, c.A2);
        c.RA = 2147700112;
        TransMatrix(c, m);
        // Repeats the index computation from above so the object's +50 halfword matches S1,
        // including 0 when S1 is 0.
        c.A0 = m.ReadU32(c.GP + 1196);
        if (c.S1 == 0)
        {
            c.V1 = 3303800832;
            m.WriteU16(c.A0 + 50, (ushort)0);
        }
        else
        {
            c.V1 = 3303800832;
            c.V0 = 2148139008;
            c.V0 = m.ReadU32(c.V0 + 5260);
            c.V1 = c.V1 | 20165;
            c.V0 = c.S1 - c.V0;
            ulong MultResult2 = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)MultResult2;
            c.HI = (uint)(MultResult2 >> 32);
            c.T5 = c.LO;
            c.V0 = (uint)((int)c.T5 >> 2);
            c.V0 = c.V0 + 1;
            m.WriteU16(c.A0 + 50, (ushort)c.V0);
        }
        // Second mode at GP+1184. Mode 1 uses the object's points at +4/+8 and goes through L12.
        // Mode 2 uses the points at +20/+24 in L11. Mode 3 samples four points. Every other value
        // skips to L13.
        c.V1 = m.ReadU32(c.GP + 1184);
        c.V0 = 1;
        if (c.V1 != c.V0)
        {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 2;
                goto L13;
            }
            c.V0 = 2;
            if (c.V1 == c.V0)
            {
                c.V0 = 3;
                goto L11;
            }
            c.V0 = 3;
            if (c.V1 != c.V0)
            {
                goto L13;
            }
            goto L13_corners;
        }
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        c.V0 = m.ReadU32(c.GP + 1196);
        c.A1 = (uint)(short)m.ReadU16(c.V0 + 4);
        c.A2 = (uint)(short)m.ReadU16(c.V0 + 8);
        c.A0 = m.ReadU16(c.GP + 1204);
        c.A1 = c.A1 << 16;
        c.A2 = c.A2 << 16;
        c.RA = 2147700248;
        // func_8004B994 is called with the GP+1204 halfword and a point in 16.16, first the
        // object's point, then the current position. The difference of the two results,
        // arithmetically shifted right by 4, becomes the dividend.
        func_8004B994(c, m);
        c.A0 = m.ReadU16(c.GP + 1204);
        c.A1 = m.ReadU32(c.GP + 1160);
        c.A2 = m.ReadU32(c.GP + 1168);
        c.S0 = c.V0;
        c.RA = 2147700268;
        func_8004B994(c, m);
        c.V1 = m.ReadU32(c.GP + 1196);
        c.A2 = (uint)(short)m.ReadU16(c.GP + 1162);
        c.A3 = (uint)(short)m.ReadU16(c.GP + 1170);
        c.A0 = (uint)(short)m.ReadU16(c.V1 + 4);
        c.A1 = (uint)(short)m.ReadU16(c.V1 + 8);
        c.S0 = c.S0 - c.V0;
        c.S0 = (uint)((int)c.S0 >> 4);
        c.RA = 2147700300;
        // func_80013BAC receives the object point and the integer position. Its result is the
        // divisor of an unsigned division, and a zero result calls Bios.Break instead of dividing.
        func_80013BAC(c, m);
        if (c.V0 != 0)
        {
            c.LO = c.S0 / c.V0;
            c.HI = c.S0 % c.V0;
        }
        if (c.V0 == 0)
        {
            Bios.Break(c, m);
        }
        c.A0 = c.LO;
        c.RA = 2147700328;
        catan(c, m);
        c.A0 = c.S1;
        c.V1 = m.ReadU32(c.GP + 1196);
        // In mode 1 the catan result goes in as the second argument of func_8006E0C8, with the
        // third and fourth zero.
        c.A1 = c.V0;
        c.A2 = 0;
        c.A3 = 0;
        goto L12;
    L11:
        c.V0 = m.ReadU32(c.GP + 1196);
        c.A1 = (uint)(short)m.ReadU16(c.V0 + 20);
        c.A2 = (uint)(short)m.ReadU16(c.V0 + 24);
        c.A0 = m.ReadU16(c.GP + 1204);
        c.A1 = c.A1 << 16;
        c.A2 = c.A2 << 16;
        c.RA = 2147700384;
        func_8004B994(c, m);
        c.A0 = m.ReadU16(c.GP + 1204);
        c.A1 = m.ReadU32(c.GP + 1160);
        c.A2 = m.ReadU32(c.GP + 1168);
        c.S0 = c.V0;
        c.RA = 2147700404;
        func_8004B994(c, m);
        c.V1 = m.ReadU32(c.GP + 1196);
        c.A2 = (uint)(short)m.ReadU16(c.GP + 1162);
        c.A3 = (uint)(short)m.ReadU16(c.GP + 1170);
        c.A0 = (uint)(short)m.ReadU16(c.V1 + 20);
        c.A1 = (uint)(short)m.ReadU16(c.V1 + 24);
        c.S0 = c.S0 - c.V0;
        c.S0 = (uint)((int)c.S0 >> 4);
        c.RA = 2147700436;
        func_80013BAC(c, m);
        if (c.V0 != 0)
        {
            c.LO = c.S0 / c.V0;
            c.HI = c.S0 % c.V0;
        }
        if (c.V0 == 0)
        {
            Bios.Break(c, m);
        }
        c.A0 = c.LO;
        c.RA = 2147700464;
        catan(c, m);
        c.A0 = c.S1;
        c.V1 = m.ReadU32(c.GP + 1196);
        c.A1 = 0;
        c.A2 = 0;
        // In mode 2 the angle goes in as the fourth argument instead, with the second and third
        // zero.
        c.A3 = c.V0;
    L12:
        m.WriteU32(c.SP + 16, c.V1);
        c.RA = 2147700492;
        func_8006E0C8(c, m);
        goto L13;
    L13_corners:
        c.V0 = m.ReadU32(c.GP + 1196);
        c.A1 = (uint)(short)m.ReadU16(c.V0 + 4);
        c.A2 = (uint)(short)m.ReadU16(c.V0 + 8);
        c.A0 = m.ReadU16(c.GP + 1204);
        c.A1 = c.A1 << 16;
        c.A2 = c.A2 << 16;
        c.RA = 2147700532;
        func_8004B994(c, m);
        c.V1 = m.ReadU32(c.GP + 1196);
        // Each result's upper 16 bits, sign-extended, are kept. The four values come from the
        // object's points at +4/+8, +12/+16, +20/+24 and +28/+32, stored at SP+56, +60 and +64,
        // with the last in A1.
        c.V0 = (uint)((int)c.V0 >> 16);
        m.WriteU32(c.SP + 56, c.V0);
        c.A1 = (uint)(short)m.ReadU16(c.V1 + 12);
        c.A2 = (uint)(short)m.ReadU16(c.V1 + 16);
        c.A0 = m.ReadU16(c.GP + 1204);
        c.A1 = c.A1 << 16;
        c.A2 = c.A2 << 16;
        c.RA = 2147700568;
        func_8004B994(c, m);
        c.V1 = m.ReadU32(c.GP + 1196);
        c.V0 = (uint)((int)c.V0 >> 16);
        m.WriteU32(c.SP + 60, c.V0);
        c.A1 = (uint)(short)m.ReadU16(c.V1 + 20);
        c.A2 = (uint)(short)m.ReadU16(c.V1 + 24);
        c.A0 = m.ReadU16(c.GP + 1204);
        c.A1 = c.A1 << 16;
        c.A2 = c.A2 << 16;
        c.RA = 2147700604;
        func_8004B994(c, m);
        c.V1 = m.ReadU32(c.GP + 1196);
        c.V0 = (uint)((int)c.V0 >> 16);
        m.WriteU32(c.SP + 64, c.V0);
        c.A1 = (uint)(short)m.ReadU16(c.V1 + 28);
        c.A2 = (uint)(short)m.ReadU16(c.V1 + 32);
        c.A0 = m.ReadU16(c.GP + 1204);
        c.A1 = c.A1 << 16;
        c.A2 = c.A2 << 16;
        c.RA = 2147700640;
        func_8004B994(c, m);
        c.A3 = m.ReadU32(c.SP + 56);
        c.A2 = m.ReadU32(c.SP + 60);
        c.A1 = (uint)((int)c.V0 >> 16);
        // This comparison tree selects the largest of the four values, and on a tie the later
        // value is taken. For heights 5, 9, 3 and 9, the +60 value beats +56, and the fourth
        // equals it, so the fourth is chosen via L10.
        c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
        if (c.V0 == 0)
        {
            m.WriteU32(c.SP + 68, c.A1);
        }
        else
        {
            m.WriteU32(c.SP + 68, c.A1);
            c.A0 = m.ReadU32(c.SP + 64);
            c.V0 = (uint)((int)c.A0 < (int)c.A3 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                if (c.V0 == 0)
                {
                    goto L10;
                }
                c.V0 = m.ReadU32(c.GP + 1196);
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 10);
                c.V1 = m.ReadU32(c.S1 + 24);
                c.V0 = c.A3 - c.V0;
                goto L16;
            }
            c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0)
            {
                goto L10;
            }
            c.V0 = m.ReadU32(c.GP + 1196);
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 10);
            c.V1 = m.ReadU32(c.S1 + 24);
            c.V0 = c.A0 - c.V0;
            goto L16;
        }
        c.A0 = m.ReadU32(c.SP + 64);
        c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0)
            {
                goto L10;
            }
            c.V0 = m.ReadU32(c.GP + 1196);
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 10);
            c.V1 = m.ReadU32(c.S1 + 24);
            c.V0 = c.A2 - c.V0;
            goto L16;
        }
        c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = m.ReadU32(c.GP + 1196);
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 10);
            c.V1 = m.ReadU32(c.S1 + 24);
            c.V0 = c.A0 - c.V0;
            goto L16;
        }
    L10:
        c.V0 = m.ReadU32(c.GP + 1196);
        // The chosen height minus the object's signed halfword at +10 is added to the record's
        // word at +24, the Y translation written by TransMatrix.
        c.V0 = (uint)(short)m.ReadU16(c.V0 + 10);
        c.V1 = m.ReadU32(c.S1 + 24);
        c.V0 = c.A1 - c.V0;
    L16:
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.S1 + 24, c.V1);
    L13:
        c.RA = m.ReadU32(c.SP + 96);
        c.S1 = m.ReadU32(c.SP + 92);
        c.S0 = m.ReadU32(c.SP + 88);
        c.SP = c.SP + 104;
    }

    // Address: 8003509C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003509C(CpuContext c, IMemory m)
    {
        // Entry point that stores the object pointer from A0 and the stack arguments into the
        // shared globals before func_80034A30 runs. It always returns 1 in V0.
        c.SP = c.SP - 32;
        // Stack arguments are read from SP+48 upward, the caller's SP+16 onward after the 32-byte
        // frame. The halfword at +52 and the words at +56 to +72 are among them.
        c.T2 = m.ReadU32(c.SP + 48);
        c.T7 = m.ReadU32(c.SP + 56);
        c.T3 = m.ReadU32(c.SP + 60);
        c.T4 = m.ReadU32(c.SP + 64);
        c.T5 = m.ReadU32(c.SP + 68);
        c.T6 = m.ReadU32(c.SP + 72);
        c.T1 = m.ReadU16(c.SP + 52);
        m.WriteU32(c.SP + 24, c.RA);
        // The object's halfwords at +20, +22 and +24 are sign-extended and shifted left 16, making
        // the starting X, Y and Z 16.16 values.
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 20);
        c.V1 = (uint)(short)m.ReadU16(c.A0 + 22);
        c.T0 = (uint)(short)m.ReadU16(c.A0 + 24);
        m.WriteU32(c.GP + 1196, c.A0);
        // Shifts A1 to A3 down one slot, so func_80034A30 receives them as A0 to A2. The
        // sign-extended low half of the first stack word becomes A3.
        c.A0 = c.A1;
        c.A1 = c.A2;
        c.A2 = c.A3;
        c.V0 = c.V0 << 16;
        c.V1 = c.V1 << 16;
        c.T0 = c.T0 << 16;
        c.T2 = c.T2 << 16;
        c.A3 = (uint)((int)c.T2 >> 16);
        m.WriteU16(c.GP + 1156, (ushort)c.T1);
        m.WriteU32(c.GP + 1160, c.V0);
        m.WriteU32(c.GP + 1164, c.V1);
        m.WriteU32(c.GP + 1168, c.T0);
        // GP+1172 and +1176 are the X and Z scales used by the position modes, and GP+1180 and
        // +1184 are the two mode selectors read by func_80034A30.
        m.WriteU32(c.GP + 1172, c.T3);
        m.WriteU32(c.GP + 1176, c.T4);
        m.WriteU32(c.GP + 1180, c.T5);
        m.WriteU32(c.GP + 1184, c.T6);
        // Passed on as func_80034A30's first stack argument, which that routine reads at SP+120.
        m.WriteU32(c.SP + 16, c.T7);
        c.RA = 2147701016;
        func_80034A30(c, m);
        c.RA = m.ReadU32(c.SP + 24);
        c.V0 = 1;
        c.SP = c.SP + 32;
    }
}
