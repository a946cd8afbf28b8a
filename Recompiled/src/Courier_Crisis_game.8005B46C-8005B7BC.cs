/*
 * Builds and loads a transform from a pair of 16.16 points. func_8005B46C takes a pointer to six
 * words, with a first point at offsets 0–8 and a second at 12–20, plus an angle. It derives a yaw
 * and a pitch rotation from the integer part of the vector between the two points and adds a Z
 * rotation by the angle. It then passes the combined rotation, a translation built from the
 * negated first point, and a light matrix to SetRotMatrix, SetTransMatrix and SetLightMatrix.
 * func_8005B7BC seeds an eight-slot history table from one point, calls func_8005B46C with a zero
 * angle, and sets GP+2268.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        
        /// <summary>
        /// Expects A0 to point at six 32-bit 16.16 words and A1 to hold the angle given to
        /// RotMatrixZ. Saves S0–S4 and RA in a 248-byte frame and works in four 32-byte matrix
        /// buffers at SP+16, SP+48, SP+80 and SP+112.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005B46C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 248;
            a.WriteU32(c.SP + 240, c.S4);
            c.S4 = c.A0;
            a.WriteU32(c.SP + 224, c.S0);
            c.S0 = c.A1;
            // Each of the four 32-byte buffers goes to func_8008F0A0 with 0 and 32 before any
            // entry is set here.
            c.A0 = c.SP + 16;
            c.A1 = 0;
            c.A2 = 32;
            a.WriteU32(c.SP + 244, c.RA);
            a.WriteU32(c.SP + 236, c.S3);
            a.WriteU32(c.SP + 232, c.S2);
            a.WriteU32(c.SP + 228, c.S1);
            c.RA = 0x8005B4A0;
            func_8008F0A0(c, m);
            c.A0 = c.SP + 48;
            c.A1 = 0;
            c.A2 = 32;
            c.RA = 0x8005B4B0;
            func_8008F0A0(c, m);
            c.A0 = c.SP + 80;
            c.A1 = 0;
            c.A2 = 32;
            c.RA = 0x8005B4C0;
            func_8008F0A0(c, m);
            c.A0 = c.SP + 112;
            c.A1 = 0;
            c.A2 = 32;
            c.RA = 0x8005B4D0;
            func_8008F0A0(c, m);
            // Writes 4096 to the diagonal of the first three buffers. Rows are 6 bytes of 16-bit
            // entries, so entry (i,i) sits 8*i bytes in. T1 walks the first buffer, while A3 and
            // V1 land 32 and 64 bytes further on. The inner loop writes only when its counter
            // equals the row, so each row gets one write per buffer.
            c.A1 = 0;
            c.T2 = 4096;
            c.A2 = c.SP + 16;
            c.T1 = c.A2;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = 0;
                c.T0 = c.T1;
                c.V0 = c.A1 << 1;
                c.V1 = c.A2 + 32;
                c.A3 = c.V0 + c.V1;
                c.V1 = c.A2 + 64;
                c.V1 = c.V0 + c.V1;
                do
                {
                    Interrupts.Poll(c, m);
                    if (c.A1 == c.A0)
                    {
                        a.WriteU16(c.T0, (ushort)c.T2);
                        a.WriteU16(c.A3, (ushort)c.T2);
                        a.WriteU16(c.V1, (ushort)c.T2);
                    }
                    c.A0 = c.A0 + 1;
                    c.V0 = ((int)c.A0 < 3 ? 1u : 0u);
                } while (c.V0 != 0);
                c.T1 = c.T1 + 8;
                c.A1 = c.A1 + 1;
                c.V0 = ((int)c.A1 < 3 ? 1u : 0u);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A2 = c.A2 + 6;
            }
            c.A2 = c.A2 + 6;
            // Integer parts of the second point minus the first give dx, dy and dz at SP+176..184;
            // the arithmetic >>16 keeps the sign. Only (dx, 0, dz) at SP+192 is normalised into
            // SP+208, so the yaw ignores height.
            c.A2 = a.ReadU32(c.S4 + 12);
            c.V0 = a.ReadU32(c.S4);
            c.A2 = c.A2 - c.V0;
            c.A2 = (uint)((int)c.A2 >> 16);
            a.WriteU32(c.SP + 176, c.A2);
            c.V0 = a.ReadU32(c.S4 + 16);
            c.V1 = a.ReadU32(c.S4 + 4);
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 180, c.V0);
            c.V0 = a.ReadU32(c.S4 + 20);
            c.V1 = a.ReadU32(c.S4 + 8);
            c.A0 = c.SP + 192;
            c.A1 = c.SP + 208;
            a.WriteU32(c.SP + 192, c.A2);
            a.WriteU32(c.SP + 196, 0);
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 184, c.V0);
            a.WriteU32(c.SP + 200, c.V0);
            c.RA = 0x8005B590;
            VectorNormalS(c, m);
            // With a nonzero normalised x, the yaw comes from catan of nz/nx scaled by 4096. V0 =
            // nx<<4 and A0 = nz<<16 give (nz*4096)/nx; for nx = nz = 2048 this is 134217728 /
            // 32768 = 4096. The base of 1024 or 3072 is picked from the sign of the raw dx at
            // SP+176, not from nx.
            c.V1 = (uint)(short)a.ReadU16(c.SP + 208);
            if (c.V1 != 0)
            {
                c.V0 = a.ReadU32(c.SP + 176);
                bool negative = (int)c.V0 < 0;
                c.V0 = c.V1 << 4;
                c.A0 = (uint)(short)a.ReadU16(c.SP + 212);
                c.A0 = c.A0 << 16;
                if (c.V0 != 0)
                {
                    // LO gets the quotient and HI the remainder, and 0x80000000 / -1 yields
                    // 0x80000000. A zero divisor or that case calls Bios.Break. Here nx<<4 of a
                    // nonzero sign-extended 16-bit value is never zero.
                    if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                if (c.V0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFF;
                if (c.V0 != c.At)
                {
                    c.At = 0x80000000;
                }
                else
                {
                    c.At = 0x80000000;
                    if (c.A0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                c.A0 = c.LO;
                c.RA = negative ? 0x8005B5F0u : 0x8005B638u;
                catan(c, m);
                // GP+2972 gets 1024 minus the catan result when dx < 0, else 3072 minus it,
                // truncated to 16 bits.
                c.V1 = negative ? 1024u : 3072u;
                c.V1 = c.V1 - c.V0;
                a.WriteU16(c.GP + 2972, (ushort)c.V1);
                c.S1 = c.SP + 80;
            }
            else
            {
                // With nx zero, GP+2972 becomes 2048 when dz >= 0 and 0 otherwise.
                c.V0 = a.ReadU32(c.SP + 184);
                if ((int)c.V0 >= 0)
                {
                    c.V0 = 2048;
                    a.WriteU16(c.GP + 2972, (ushort)c.V0);
                }
                else
                {
                    c.V0 = 2048;
                    a.WriteU16(c.GP + 2972, 0);
                }
                c.S1 = c.SP + 80;
            }
            // Turns the identity at SP+80 into a Y rotation with rows (nz, 0, -nx), (0, 1, 0) and
            // (nx, 0, nz). Applied to (nx, 0, nz) it gives (0, 0, nx²+nz²), so the horizontal
            // direction lands on the Z axis, up to the fixed-point scale.
            c.A0 = c.S1;
            c.A3 = a.ReadU16(c.SP + 212);
            c.V1 = a.ReadU16(c.SP + 208);
            c.S3 = c.SP + 176;
            c.A1 = c.S3;
            c.S2 = c.SP + 192;
            c.A2 = c.S2;
            c.V0 = 0u - c.V1;
            a.WriteU16(c.SP + 80, (ushort)c.A3);
            a.WriteU16(c.SP + 84, (ushort)c.V0);
            a.WriteU16(c.SP + 92, (ushort)c.V1);
            a.WriteU16(c.SP + 96, (ushort)c.A3);
            c.RA = 0x8005B6A4;
            ApplyMatrixLV(c, m);
            // The rotated (dx, dy, dz) at SP+192 is normalised into SP+216. Its y and z fill the
            // SP+48 identity as an X rotation with rows (0, z, -y) and (0, y, z), which also takes
            // that vector onto the Z axis.
            c.A0 = c.S2;
            c.A1 = c.SP + 216;
            c.RA = 0x8005B6B0;
            VectorNormalS(c, m);
            c.V1 = a.ReadU16(c.SP + 218);
            c.A2 = a.ReadU16(c.SP + 220);
            c.A0 = c.S0;
            c.A1 = c.SP + 16;
            c.V0 = 0u - c.V1;
            a.WriteU16(c.SP + 56, (ushort)c.A2);
            a.WriteU16(c.SP + 58, (ushort)c.V0);
            a.WriteU16(c.SP + 62, (ushort)c.V1);
            a.WriteU16(c.SP + 64, (ushort)c.A2);
            // The angle from A1 becomes a Z rotation at SP+16. MulMatrix2 is then called on SP+16
            // with SP+48, and on SP+48 with SP+80. S1 = SP+80 is the matrix every later call uses.
            c.RA = 0x8005B6D8;
            RotMatrixZ(c, m);
            c.A0 = c.SP + 16;
            c.S0 = c.SP + 48;
            c.A1 = c.S0;
            c.RA = 0x8005B6E8;
            MulMatrix2(c, m);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 0x8005B6F4;
            MulMatrix2(c, m);
            // The translation is (-x, -y, -z) of the first point's integer parts. ApplyMatrixLV
            // passes it through S1 into SP+176, and TransMatrix then attaches it to S1.
            c.V0 = a.ReadU32(c.S4);
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 192, c.V0);
            c.V0 = a.ReadU32(c.S4 + 4);
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 196, c.V0);
            c.V0 = a.ReadU32(c.S4 + 8);
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.A2 = c.S3;
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 200, c.V0);
            c.RA = 0x8005B73C;
            ApplyMatrixLV(c, m);
            c.A0 = c.S1;
            c.A1 = c.S3;
            c.RA = 0x8005B748;
            TransMatrix(c, m);
            // Only the first row of SP+112 is set here: the translation plus 2000, minus 2000 and
            // minus 2000. MulMatrix0 takes it with S1 and writes SP+144, which is handed to
            // SetLightMatrix.
            c.A0 = c.SP + 112;
            c.A1 = c.S1;
            c.V0 = a.ReadU32(c.SP + 176);
            c.V1 = a.ReadU32(c.SP + 180);
            c.A3 = a.ReadU32(c.SP + 184);
            c.S0 = c.SP + 144;
            c.A2 = c.S0;
            c.V0 = c.V0 + 2000;
            c.V1 = c.V1 - 2000;
            c.A3 = c.A3 - 2000;
            a.WriteU16(c.SP + 112, (ushort)c.V0);
            a.WriteU16(c.SP + 114, (ushort)c.V1);
            a.WriteU16(c.SP + 116, (ushort)c.A3);
            c.RA = 0x8005B780;
            MulMatrix0(c, m);
            c.A0 = c.S0;
            c.RA = 0x8005B788;
            SetLightMatrix(c, m);
            c.A0 = c.S1;
            c.RA = 0x8005B790;
            SetRotMatrix(c, m);
            c.A0 = c.S1;
            c.RA = 0x8005B798;
            SetTransMatrix(c, m);
            c.RA = a.ReadU32(c.SP + 244);
            c.S4 = a.ReadU32(c.SP + 240);
            c.S3 = a.ReadU32(c.SP + 236);
            c.S2 = a.ReadU32(c.SP + 232);
            c.S1 = a.ReadU32(c.SP + 228);
            c.S0 = a.ReadU32(c.SP + 224);
            c.SP = c.SP + 248;
        }
        
        /// <summary>
        /// Expects A0 to point at the six-word point pair. Stores 24 at GP+332. Because A0 never
        /// advances, all eight 12-byte slots at 0x80090000+30636 get the same first three words,
        /// and every weight at 0x80090000+30732 is set to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005B7BC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V0 = 24;
            c.A2 = 0;
            c.A3 = 1;
            c.A1 = 0x80090000;
            c.A1 = c.A1 + 30732;
            c.V1 = 0;
            a.WriteU32(c.SP + 16, c.RA);
            a.WriteU32(c.GP + 332, c.V0);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A0);
                c.At = 0x80090000;
                c.At = c.At + c.V1;
                a.WriteU32(c.At + 30636, c.V0);
                c.V0 = a.ReadU32(c.A0 + 4);
                c.At = 0x80090000;
                c.At = c.At + c.V1;
                a.WriteU32(c.At + 30640, c.V0);
                c.V0 = a.ReadU32(c.A0 + 8);
                c.A2 = c.A2 + 1;
                c.At = 0x80090000;
                c.At = c.At + c.V1;
                a.WriteU32(c.At + 30644, c.V0);
                a.WriteU32(c.A1, c.A3);
                c.A1 = c.A1 + 4;
                c.V0 = ((int)c.A2 < 8 ? 1u : 0u);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 = c.V1 + 12;
            }
            c.V1 = c.V1 + 12;
            // A1 = 0 gives func_8005B46C a zero Z angle. A0 still holds the caller's pointer,
            // because the loop only reads through it.
            c.A1 = 0;
            c.RA = 0x8005B830;
            func_8005B46C(c, m);
            // GP+2268 starts from the word 1892 below 0x800C0000, the value func_8005B850 moves it
            // toward.
            c.V0 = 0x800C0000;
            c.V0 = a.ReadU32(c.V0 - 1892);
            a.WriteU32(c.GP + 2268, c.V0);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

    }
}
