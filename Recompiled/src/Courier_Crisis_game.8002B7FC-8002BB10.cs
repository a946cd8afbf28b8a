/*
 * Builds GTE matrices and per-index render records around a table of object pointers at 0x800A0000
 * + 7284 + index*4. The three routines share that base, a free list of 52-byte records and several
 * global words. func_8002B7FC fills a caller-supplied MATRIX with a rotation that turns toward the
 * vector from one three-int point to another, then scales and translates it. func_8002BACC zeroes
 * sixteen words just above the table base and writes 0x80000000 into the first word of 255 16-byte
 * steps in a second area. func_8002BB10 makes sure the entry for an index exists, then pops
 * records from the free list and fills one with a matrix from func_8002B7FC and another with
 * values derived from func_80013BAC's result.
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
        /// Arguments: A0 and A1 point to source and target points of three 32-bit ints, A2 to a
        /// scale vector, A3 to a translation vector, and the stack word at the caller's SP+16 to
        /// the output MATRIX. S0 to S4 and RA are spilled into the 120-byte frame and restored at
        /// the end. Both paths reach TransMatrix, so the output's translation is set even when no
        /// rotation is built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002B7FC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 120u;
            a.WriteU32(c.SP + 100u, c.S1);
            // After the 120-byte drop, SP+136 is the caller's SP+16, the fifth, stack-passed
            // argument: the output matrix.
            c.S1 = a.ReadU32(c.SP + 136u);
            a.WriteU32(c.SP + 104u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 96u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 112u, c.S4);
            c.S4 = c.A2;
            a.WriteU32(c.SP + 108u, c.S3);
            a.WriteU32(c.SP + 116u, c.RA);
            c.S3 = c.A3;
            // RA is loaded with the resume address before each call, as a jump-and-link would
            // leave it.
            c.RA = 0x8002B830u;
            // PushMatrix saves the current GTE matrix, and the PopMatrix near the end restores it,
            // so the GTE work below is bracketed.
            PushMatrix(c, m);
            c.A2 = 0u;
            // 4096 is 1.0 in the 4.12 fixed point used by the GTE. The nested loops write a 3x3
            // identity into both the local matrix at SP+16 and the output matrix.
            c.T5 = 4096u;
            c.A3 = c.SP + 16u;
            c.T4 = c.A3;
            c.T3 = c.S1;
            c.T2 = c.S1;
            // Rows i = 0..2. T4 and T3 advance 8 bytes per row, landing on the diagonal (row
            // stride 6 plus column step 2). A3 and T2 advance 6 bytes to each row start.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = 0u;
                c.T1 = c.T4;
                c.T0 = c.T3;
                c.A1 = c.T2;
                c.V1 = c.A3;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // When column j equals row i, 4096 goes into both matrices; otherwise 0 does.
                    // Example: i = 1, j = 1 writes 4096 at offset 8, and i = 1, j = 2 writes zero
                    // at offset 10.
                    if (c.A2 == c.A0)
                    {
                        a.WriteU16(c.T1, (ushort)(c.T5));
                        a.WriteU16(c.T0, (ushort)(c.T5));
                    }
                    else
                    {
                        a.WriteU16(c.V1, (ushort)0);
                        a.WriteU16(c.A1, (ushort)0);
                    }

                    c.A1 = c.A1 + 2u;
                    c.A0 = c.A0 + 1u;
                    c.V0 = ((int)c.A0 < 3) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 2u;
                }
                c.V1 = c.V1 + 2u;
                c.T3 = c.T3 + 8u;
                c.T2 = c.T2 + 6u;
                c.T4 = c.T4 + 8u;
                c.A2 = c.A2 + 1u;
                c.V0 = ((int)c.A2 < 3) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A3 = c.A3 + 6u;
            }
            c.A3 = c.A3 + 6u;
            // Target minus source per component, kept as a VECTOR at SP+48 (x), SP+52 (y) and
            // SP+56 (z).
            c.A0 = a.ReadU32(c.S0);
            c.V0 = a.ReadU32(c.S2);
            c.A0 = c.A0 - c.V0;
            a.WriteU32(c.SP + 48u, c.A0);
            c.V0 = a.ReadU32(c.S0 + 4u);
            c.V1 = a.ReadU32(c.S2 + 4u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 52u, c.V0);
            c.V1 = a.ReadU32(c.S0 + 8u);
            c.V0 = a.ReadU32(c.S2 + 8u);
            c.V1 = c.V1 - c.V0;
            bool skipRotation = false;
            // When both the x and z differences are zero, the rotation build is skipped and the
            // output keeps its identity rotation. A nonzero y difference alone does not change
            // this.
            if (c.A0 != 0u)
            {
                a.WriteU32(c.SP + 56u, c.V1);
            }
            else
            {
                a.WriteU32(c.SP + 56u, c.V1);
                c.A0 = c.S1;
                skipRotation = c.V1 == 0u;
            }

            if (!skipRotation)
            {
                c.V0 = a.ReadU32(c.SP + 48u);
                c.V1 = a.ReadU32(c.SP + 56u);
                // A horizontal-only copy (x, 0, z) at SP+64 is normalized into the short vector at
                // SP+80, giving unit x at +80 and unit z at +84 in 4.12.
                c.S0 = c.SP + 64u;
                c.A0 = c.S0;
                c.A1 = c.SP + 80u;
                a.WriteU32(c.SP + 68u, 0u);
                a.WriteU32(c.SP + 64u, c.V0);
                a.WriteU32(c.SP + 72u, c.V1);
                c.RA = 0x8002B914u;
                VectorNormalS(c, m);
                c.V1 = a.ReadU32(c.SP + 56u);
                c.V0 = a.ReadU32(c.SP + 48u);
                // The absolute x and z differences choose the case: |x| < |z| takes the first
                // branch, and equal magnitudes take the second.
                if ((int)c.V1 < 0)
                {
                    c.V1 = 0u - c.V1;
                }
                if ((int)c.V0 < 0)
                {
                    c.V0 = 0u - c.V0;
                }
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    // Writes a Y-axis rotation into the output matrix at offsets 0, 4, 12 and 16:
                    // m[0][0] = m[2][2] = nz, m[0][2] = -nx and m[2][0] = nx.
                    c.A0 = c.S1;
                    c.V0 = a.ReadU16(c.SP + 84u);
                    a.WriteU16(c.S1, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.SP + 80u);
                    c.V0 = 0u - c.V0;
                    a.WriteU16(c.S1 + 4u, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.SP + 80u);
                    a.WriteU16(c.S1 + 12u, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.SP + 84u);
                    c.A1 = c.SP + 48u;
                    c.A2 = c.S0;
                    a.WriteU16(c.S1 + 16u, (ushort)(c.V0));
                    c.RA = 0x8002B97Cu;
                    // ApplyMatrixLV rotates the full difference vector at SP+48 by that matrix
                    // into SP+64. VectorNormalS then normalizes the result into SP+88, and its y
                    // (+90) and z (+92) define a second rotation.
                    ApplyMatrixLV(c, m);
                    c.A0 = c.S0;
                    c.A1 = c.SP + 88u;
                    c.RA = 0x8002B988u;
                    VectorNormalS(c, m);
                    c.V0 = a.ReadU32(c.SP + 56u);
                    // The sign of the z difference picks the sign pattern of an X-axis rotation in
                    // the local matrix. Offsets 24, 26, 30 and 32 are m[1][1], m[1][2], m[2][1]
                    // and m[2][2], with z' on the diagonal; y' and -y' swap places in the else
                    // branch.
                    if ((int)c.V0 > 0)
                    {
                        c.V0 = a.ReadU16(c.SP + 90u);
                        c.V1 = a.ReadU16(c.SP + 92u);
                        a.WriteU16(c.SP + 26u, (ushort)(c.V0));
                        c.V0 = 0u - c.V0;
                        a.WriteU16(c.SP + 24u, (ushort)(c.V1));
                        a.WriteU16(c.SP + 30u, (ushort)(c.V0));
                        a.WriteU16(c.SP + 32u, (ushort)(c.V1));
                    }
                    else
                    {
                        c.V1 = a.ReadU16(c.SP + 90u);
                        c.A0 = a.ReadU16(c.SP + 92u);
                        c.V0 = 0u - c.V1;
                        a.WriteU16(c.SP + 24u, (ushort)(c.A0));
                        a.WriteU16(c.SP + 26u, (ushort)(c.V0));
                        a.WriteU16(c.SP + 30u, (ushort)(c.V1));
                        a.WriteU16(c.SP + 32u, (ushort)(c.A0));
                    }
                }
                else
                {
                    // Here the Y-axis rotation uses the opposite signs: m[0][0] = m[2][2] = -nz,
                    // m[0][2] = nx and m[2][0] = -nx.
                    c.A0 = c.S1;
                    c.V0 = a.ReadU16(c.SP + 84u);
                    c.V0 = 0u - c.V0;
                    a.WriteU16(c.S1, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.SP + 80u);
                    a.WriteU16(c.S1 + 4u, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.SP + 80u);
                    c.V0 = 0u - c.V0;
                    a.WriteU16(c.S1 + 12u, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.SP + 84u);
                    c.A1 = c.SP + 48u;
                    c.A2 = c.S0;
                    c.V0 = 0u - c.V0;
                    a.WriteU16(c.S1 + 16u, (ushort)(c.V0));
                    c.RA = 0x8002BA1Cu;
                    ApplyMatrixLV(c, m);
                    c.A0 = c.S0;
                    c.A1 = c.SP + 88u;
                    c.RA = 0x8002BA28u;
                    VectorNormalS(c, m);
                    // The sign of the x difference picks a Z-axis rotation in the local matrix's
                    // top-left 2x2. Offsets 16, 18, 22 and 24 are m[0][0], m[0][1], m[1][0] and
                    // m[1][1], with -z' on the diagonal.
                    c.V0 = a.ReadU32(c.SP + 48u);
                    if ((int)c.V0 < 0)
                    {
                        c.V1 = a.ReadU16(c.SP + 92u);
                        c.V0 = a.ReadU16(c.SP + 90u);
                        c.V1 = 0u - c.V1;
                        a.WriteU16(c.SP + 18u, (ushort)(c.V0));
                        c.V0 = 0u - c.V0;
                        a.WriteU16(c.SP + 16u, (ushort)(c.V1));
                        a.WriteU16(c.SP + 22u, (ushort)(c.V0));
                        a.WriteU16(c.SP + 24u, (ushort)(c.V1));
                    }
                    else
                    {
                        c.V0 = a.ReadU16(c.SP + 92u);
                        c.A0 = a.ReadU16(c.SP + 90u);
                        c.V0 = 0u - c.V0;
                        c.V1 = 0u - c.A0;
                        a.WriteU16(c.SP + 16u, (ushort)(c.V0));
                        a.WriteU16(c.SP + 18u, (ushort)(c.V1));
                        a.WriteU16(c.SP + 22u, (ushort)(c.A0));
                        a.WriteU16(c.SP + 24u, (ushort)(c.V0));
                    }
                }

                // MulMatrix2 multiplies the local second rotation by the output matrix and leaves
                // the product in the output. ScaleMatrix then applies the scale vector from A2.
                c.A0 = c.SP + 16u;
                c.A1 = c.S1;
                c.RA = 0x8002BA88u;
                MulMatrix2(c, m);
                c.A0 = c.S1;
                c.A1 = c.S4;
                c.RA = 0x8002BA94u;
                ScaleMatrix(c, m);
                // A0 is caller-saved, so it is reset to the output matrix before TransMatrix.
                c.A0 = c.S1;
            }

            // TransMatrix copies the vector passed in A3 into the output matrix's translation.
            c.A1 = c.S3;
            c.RA = 0x8002BAA0u;
            TransMatrix(c, m);
            c.RA = 0x8002BAA8u;
            PopMatrix(c, m);
            // Restores the spilled registers in reverse of the prologue and releases the 120-byte
            // frame.
            c.RA = a.ReadU32(c.SP + 116u);
            c.S4 = a.ReadU32(c.SP + 112u);
            c.S3 = a.ReadU32(c.SP + 108u);
            c.S2 = a.ReadU32(c.SP + 104u);
            c.S1 = a.ReadU32(c.SP + 100u);
            c.S0 = a.ReadU32(c.SP + 96u);
            c.SP = c.SP + 120u;
        }


        /// <summary>
        /// Takes no arguments and only writes fixed areas. The first area is the sixteen words from
        /// base+7288 to base+7348, which are entries 1 to 16 of the table that func_8002BB10 reads
        /// at base+7284+index*4; entry 0 is not written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002BACC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            // V1 counts from 15 down to -1, so sixteen zero words are written, stepping 4 bytes
            // down from base+7348.
            c.V1 = 15u;
            c.V0 = 2148139008u;
            c.V0 = c.V0 + 7348u;
            while (true)
            {
                Interrupts.Poll(c, m);
                a.WriteU32(c.V0, 0u);
                c.V1 = c.V1 - 1u;
                if ((int)c.V1 < 0)
                {
                    break;
                }
                c.V0 = c.V0 - 4u;
            }
            c.V0 = c.V0 - 4u;
            // 0x80000000 goes into the word at 0x800F0000 - 22116 + V0 for V0 = 4064, 4048, ...,
            // 0, which is 255 writes. The loop runs while V0 >= 0, so the V0 = 0 write is
            // included.
            c.V1 = 2147483648u;
            c.V0 = 4064u;
            do
            {
                Interrupts.Poll(c, m);
                c.At = 2148466688u;
                c.At = c.At + c.V0;
                a.WriteU32(c.At - 22116u, c.V1);
                c.V0 = c.V0 - 16u;
            } while ((int)c.V0 >= 0);
        }


        /// <summary>
        /// A0 holds an index. If the table word base+7284+index*4 is empty, an object is created
        /// and stored there first. V0 returns 1 when the entry is present and the record build
        /// below ran, and 0 when creation returned 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002BB10(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 96u;
            a.WriteU32(c.SP + 80u, c.S2);
            c.S2 = c.A0;
            // Index times 4 selects the word in the table at base+7284.
            c.V0 = c.S2 << 2;
            a.WriteU32(c.SP + 88u, c.RA);
            a.WriteU32(c.SP + 84u, c.S3);
            a.WriteU32(c.SP + 76u, c.S1);
            a.WriteU32(c.SP + 72u, c.S0);
            c.At = 2148139008u;
            c.At = c.At + c.V0;
            c.V0 = a.ReadU32(c.At + 7284u);
            bool slotReady = true;
            if (c.V0 == 0u)
            {
                c.RA = 0x8002BB50u;
                // func_8002B224 returns an object pointer in V0. Zero leaves the entry empty, so
                // the recheck below yields slotReady = false and a return of 0.
                func_8002B224(c, m);
                c.S1 = c.V0;
                if (c.S1 == 0u)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.A1 = a.ReadU32(c.GP + 2712u);
                    c.A2 = a.ReadU32(c.GP + 1844u);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 7116u;
                    // S0 = base+6752, passed as the fourth argument here and as the first argument
                    // to func_8005E2D8.
                    c.S0 = c.V0 - 364u;
                    c.A3 = c.S0;
                    // The index is saved at base+7116 before the set-up calls, and that word is
                    // later copied into byte 32 of the record.
                    a.WriteU32(c.V0, c.S2);
                    // SP+16 is the fifth, stack-passed argument, here 0.
                    a.WriteU32(c.SP + 16u, 0u);
                    c.RA = 0x8002BB80u;
                    func_8005E19C(c, m);
                    c.A1 = a.ReadU32(c.GP + 992u);
                    c.A0 = c.S0;
                    c.A2 = 0u;
                    c.RA = 0x8002BB90u;
                    func_8005E2D8(c, m);
                    // Pops a 52-byte record from the free list whose head is at base+5988. The
                    // record's first word becomes the new head, the count at base+6312 drops by
                    // one, and all 13 words of the record are cleared. The pointer is kept in the
                    // frame at SP+56.
                    c.A0 = 2148139008u;
                    c.A0 = a.ReadU32(c.A0 + 5988u);
                    if (c.A0 != 0u)
                    {
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 6312u);
                        a.WriteU32(c.SP + 56u, c.A0);
                        c.V0 = c.V0 - 1u;
                        c.At = 2148139008u;
                        a.WriteU32(c.At + 5988u, c.V1);
                        c.At = 2148139008u;
                        a.WriteU32(c.At + 6312u, c.V0);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 4u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 8u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 12u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 16u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 20u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 24u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 28u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 32u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 36u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 40u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 44u, 0u);
                        c.T8 = a.ReadU32(c.SP + 56u);
                        a.WriteU32(c.T8 + 48u, 0u);
                    }
                    else
                    {
                        // With an empty free list, func_8008F010 is called with 0x800F0000 - 28352
                        // and 1 instead.
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 - 28352u;
                        c.A1 = 1u;
                        c.RA = 0x8002BC7Cu;
                        func_8008F010(c, m);
                    }

                    c.S3 = a.ReadU32(c.SP + 56u);
                    if (c.S3 == 0u)
                    {
                        // With no record, the object's halfword +50 becomes 0. Otherwise it gets
                        // the record's 1-based position in the array whose start is the word at
                        // base+5260.
                        c.V1 = 3303800832u;
                        a.WriteU16(c.S1 + 50u, (ushort)0);
                    }
                    else
                    {
                        c.V1 = 3303800832u;
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 5260u);
                        // 0xC4EC4EC5 times 13 is 1 modulo 2^32, and the byte offset from the array
                        // start is a multiple of 52. The low product word shifted right by 2 is
                        // therefore the exact quotient by 52. Example: offset 104 gives 8, then 2
                        // after the shift, stored as 3.
                        c.V1 = c.V1 | 20165u;
                        c.V0 = c.S3 - c.V0;
                        long entryProduct = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)entryProduct;
                        c.HI = (uint)(entryProduct >> 32);
                        c.T8 = c.LO;
                        c.V0 = (uint)((int)c.T8 >> 2);
                        c.V0 = c.V0 + 1u;
                        a.WriteU16(c.S1 + 50u, (ushort)(c.V0));
                    }

                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 7112u);
                    // Record byte 33 gets the low byte of the word at base+7112 with bit 7 set,
                    // and byte 32 gets the index saved at base+7116.
                    c.V0 = c.V0 | 128u;
                    a.WriteU8(c.S3 + 33u, (byte)(c.V0));
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 7116u);
                    a.WriteU8(c.S3 + 32u, (byte)(c.V0));
                    c.V0 = c.S2 << 2;
                    c.At = 2148139008u;
                    c.At = c.At + c.V0;
                    // The object is stored in the table only here, so the recheck that follows
                    // sees it.
                    a.WriteU32(c.At + 7284u, c.S1);
                }
                c.V0 = c.S2 << 2;
                c.At = 2148139008u;
                c.At = c.At + c.V0;
                c.V0 = a.ReadU32(c.At + 7284u);
                // slotReady is true when the entry existed on entry or was just filled. V0 = 0 is
                // the value returned when it is false.
                slotReady = c.V0 != 0u;
                c.V0 = 0u;
            }

            if (slotReady)
            {
                // V1 keeps the table entry's address. The object's word +44 is copied to the same
                // offset of the object pointed to by the word at GP+1032.
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 7284u;
                c.V1 = c.S2 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                c.A0 = a.ReadU32(c.GP + 1032u);
                c.V0 = a.ReadU32(c.V0 + 44u);
                a.WriteU32(c.A0 + 44u, c.V0);
                c.V0 = a.ReadU32(c.V1);
                // Halfword +50 is a 1-based record index. Subtracting 1 and masking to 16 bits
                // turns a stored 0 into 65535, which the unsigned compare against 32767 sends to
                // S3 = 0.
                c.V0 = a.ReadU16(c.V0 + 50u);
                c.V0 = c.V0 - 1u;
                c.A0 = c.V0 & 65535u;
                c.V0 = 32767u;
                c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.S3 = 0u;
                }
                else
                {
                    c.S3 = 0u;
                    // Otherwise S3 = array start + index*52, built from shifts: i*2+i = 3i, <<2 =
                    // 12i, +i = 13i, <<2 = 52i. Example: stored 3 gives index 2 and offset 104.
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 2148139008u;
                    c.V1 = a.ReadU32(c.V1 + 5260u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S3 = c.V1 + c.V0;
                }

                // The same free-list pop as above. This record replaces the index in S2 from here
                // on and receives the matrix.
                c.A0 = 2148139008u;
                c.A0 = a.ReadU32(c.A0 + 5988u);
                if (c.A0 != 0u)
                {
                    c.V1 = a.ReadU32(c.A0);
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 6312u);
                    a.WriteU32(c.SP + 56u, c.A0);
                    c.V0 = c.V0 - 1u;
                    c.At = 2148139008u;
                    a.WriteU32(c.At + 5988u, c.V1);
                    c.At = 2148139008u;
                    a.WriteU32(c.At + 6312u, c.V0);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 4u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 8u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 12u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 16u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 20u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 24u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 28u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 32u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 36u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 40u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 44u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 48u, 0u);
                }
                else
                {
                    c.A0 = 2148466688u;
                    c.A0 = c.A0 - 28352u;
                    c.A1 = 1u;
                    c.RA = 0x8002BE60u;
                    func_8008F010(c, m);
                }

                c.S2 = a.ReadU32(c.SP + 56u);
                c.A0 = a.ReadU32(c.GP + 1032u);
                // The object at GP+1032 gets this record's 1-based position in halfword +50, using
                // the same exact division by 52.
                if (c.S2 == 0u)
                {
                    c.V1 = 3303800832u;
                    a.WriteU16(c.A0 + 50u, (ushort)0);
                }
                else
                {
                    c.V1 = 3303800832u;
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 5260u);
                    c.V1 = c.V1 | 20165u;
                    c.V0 = c.S2 - c.V0;
                    long slotProduct = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)slotProduct;
                    c.HI = (uint)(slotProduct >> 32);
                    c.T8 = c.LO;
                    c.V0 = (uint)((int)c.T8 >> 2);
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.A0 + 50u, (ushort)(c.V0));
                }

                // Copies two three-word points, base+6720..6728 to base+7352..7360 and
                // base+6736..6744 to base+7368..7376. These copies become the source and target
                // for func_8002B7FC.
                c.S1 = 2148139008u;
                c.S1 = c.S1 + 7352u;
                c.A0 = c.S1;
                c.S0 = 2148139008u;
                c.S0 = c.S0 + 7368u;
                c.A1 = c.S0;
                c.T0 = 2148139008u;
                c.T0 = a.ReadU32(c.T0 + 6720u);
                c.T5 = 2148139008u;
                c.T5 = a.ReadU32(c.T5 + 6724u);
                c.T1 = 2148139008u;
                c.T1 = a.ReadU32(c.T1 + 6728u);
                c.T2 = 2148139008u;
                c.T2 = a.ReadU32(c.T2 + 6736u);
                c.T3 = 2148139008u;
                c.T3 = a.ReadU32(c.T3 + 6740u);
                c.T4 = 2148139008u;
                c.T4 = a.ReadU32(c.T4 + 6744u);
                c.V1 = a.ReadU32(c.GP + 996u);
                c.T6 = a.ReadU32(c.GP + 1012u);
                c.T7 = a.ReadU32(c.GP + 1020u);
                // Call frame vectors: the scale at SP+24 is (16896, 4096, word at GP+996 times 2).
                // The translation at SP+40 is (word at GP+1012, source y from base+6724, word at
                // GP+1020). SP+16 carries the new record as the output matrix, so its first 32
                // bytes hold a MATRIX.
                c.A2 = c.SP + 24u;
                c.A3 = c.SP + 40u;
                c.V0 = 16896u;
                a.WriteU32(c.SP + 24u, c.V0);
                c.V0 = 4096u;
                a.WriteU32(c.SP + 28u, c.V0);
                c.V1 = c.V1 << 1;
                a.WriteU32(c.S1, c.T0);
                c.At = 2148139008u;
                a.WriteU32(c.At + 7356u, c.T5);
                c.At = 2148139008u;
                a.WriteU32(c.At + 7360u, c.T1);
                a.WriteU32(c.S0, c.T2);
                c.At = 2148139008u;
                a.WriteU32(c.At + 7372u, c.T3);
                c.At = 2148139008u;
                a.WriteU32(c.At + 7376u, c.T4);
                a.WriteU32(c.SP + 32u, c.V1);
                a.WriteU32(c.SP + 40u, c.T6);
                a.WriteU32(c.SP + 44u, c.T5);
                a.WriteU32(c.SP + 48u, c.T7);
                a.WriteU32(c.SP + 16u, c.S2);
                c.RA = 0x8002BF4Cu;
                func_8002B7FC(c, m);
                // The two x values at base+7352 and base+7368 set halfword +38 of the GP+1032
                // object. A greater target x gives 16384 and a smaller one gives 0xC000 (-16384);
                // equal x falls through to a z comparison.
                c.S1 = a.ReadU32(c.S1);
                c.V0 = a.ReadU32(c.S0);
                if (c.S1 != c.V0)
                {
                    c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 4294950912u;
                        c.V1 = a.ReadU32(c.GP + 1032u);
                        c.V0 = 16384u;
                        a.WriteU16(c.V1 + 38u, (ushort)(c.V0));
                    }
                    else
                    {
                        c.V0 = 4294950912u;
                        c.V1 = a.ReadU32(c.GP + 1032u);
                        a.WriteU16(c.V1 + 38u, (ushort)(c.V0));
                    }
                }
                else
                {
                    // With equal x, a target z below the source z gives 0x8000. Otherwise,
                    // including identical points, the halfword gets 0.
                    c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                    c.V1 = 2148139008u;
                    c.V1 = a.ReadU32(c.V1 + 7360u);
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 7376u);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 4294934528u;
                        c.V0 = a.ReadU32(c.GP + 1032u);
                        a.WriteU16(c.V0 + 38u, (ushort)0);
                    }
                    else
                    {
                        c.V0 = 4294934528u;
                        c.V1 = a.ReadU32(c.GP + 1032u);
                        a.WriteU16(c.V1 + 38u, (ushort)(c.V0));
                    }
                }

                // The matrix record copies byte 32 from the S3 record and takes the low 4 bits of
                // S3's byte 33 with 0x60 set.
                c.V0 = a.ReadU8(c.S3 + 32u);
                a.WriteU8(c.S2 + 32u, (byte)(c.V0));
                c.V0 = a.ReadU8(c.S3 + 33u);
                c.V0 = c.V0 & 15u;
                c.V0 = c.V0 | 96u;
                a.WriteU8(c.S2 + 33u, (byte)(c.V0));
                // A third record is popped, and its pointer is stored at word +44 of the matrix
                // record.
                c.A0 = 2148139008u;
                c.A0 = a.ReadU32(c.A0 + 5988u);
                if (c.A0 != 0u)
                {
                    c.V1 = a.ReadU32(c.A0);
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 6312u);
                    a.WriteU32(c.SP + 56u, c.A0);
                    c.V0 = c.V0 - 1u;
                    c.At = 2148139008u;
                    a.WriteU32(c.At + 5988u, c.V1);
                    c.At = 2148139008u;
                    a.WriteU32(c.At + 6312u, c.V0);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 4u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 8u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 12u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 16u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 20u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 24u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 28u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 32u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 36u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 40u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 44u, 0u);
                    c.T8 = a.ReadU32(c.SP + 56u);
                    a.WriteU32(c.T8 + 48u, 0u);
                }
                else
                {
                    c.A0 = 2148466688u;
                    c.A0 = c.A0 - 28352u;
                    c.A1 = 1u;
                    c.RA = 0x8002C0C4u;
                    func_8008F010(c, m);
                }

                c.V0 = a.ReadU32(c.SP + 56u);
                a.WriteU32(c.S2 + 44u, c.V0);
                // func_80013BAC receives the x and z of both points (base+6720, 6728, 6736 and
                // 6744), and its V0 result sets a step count.
                c.A0 = 2148139008u;
                c.A0 = a.ReadU32(c.A0 + 6720u);
                c.A1 = 2148139008u;
                c.A1 = a.ReadU32(c.A1 + 6728u);
                c.A2 = 2148139008u;
                c.A2 = a.ReadU32(c.A2 + 6736u);
                c.A3 = 2148139008u;
                c.A3 = a.ReadU32(c.A3 + 6744u);
                c.RA = 0x8002C0F8u;
                func_80013BAC(c, m);
                // Multiplying by 0x3E0F83E1, keeping the high word and shifting right by 6 divides
                // unsigned by 264, since 2^38 / 264 rounds down to that constant. The result plus
                // 1 is capped at 20. Example: 1000 gives 3, so the count is 4.
                c.V1 = 1041170432u;
                c.V1 = c.V1 | 33761u;
                ulong scaledProduct = (ulong)c.V0 * (ulong)c.V1;
                c.LO = (uint)scaledProduct;
                c.HI = (uint)(scaledProduct >> 32);
                c.T8 = c.HI;
                c.V0 = c.T8 >> 6;
                c.A1 = c.V0 + 1u;
                c.V0 = ((int)c.A1 < 21) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V1 = 16384u;
                }
                else
                {
                    c.V1 = 16384u;
                    c.A1 = 20u;
                }
                // 16384 is divided by the count with MIPS divide behaviour, where Break fires on a
                // zero divisor or on INT_MIN / -1. The count here is between 1 and 20, so neither
                // case occurs.
                if (c.A1 != 0u)
                {
                    if (c.V1 == 2147483648u && c.A1 == uint.MaxValue)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.A1);
                        c.HI = (uint)((int)c.V1 % (int)c.A1);
                    }
                }
                if (c.A1 == 0u)
                {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (c.A1 != c.At)
                {
                    c.At = 2147483648u;
                }
                else
                {
                    c.At = 2147483648u;
                    if (c.V1 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                // Record +0 gets count + 256, and +2 gets the quotient. Example: count 4 gives 260
                // and 4096.
                c.V1 = c.LO;
                c.A0 = a.ReadU32(c.S2 + 44u);
                c.V0 = c.A1 + 256u;
                a.WriteU16(c.A0, (ushort)(c.V0));
                c.V0 = a.ReadU32(c.S2 + 44u);
                a.WriteU16(c.V0 + 2u, (ushort)(c.V1));
                // The low 4 bits of the S3 record's byte 33 give a second count n. When n is zero
                // the loop is skipped.
                c.V1 = a.ReadU8(c.S3 + 33u);
                c.V0 = c.V1 & 15u;
                if ((int)c.V0 <= 0)
                {
                    c.A1 = 0u;
                }
                else
                {
                    // For i = 0..n-1, each pass divides 16384 by n again, since V1 is reloaded
                    // from byte 33. It writes the quotient at halfword +4+2i and 0 at +28+2i of
                    // the third record. Example: n = 4 writes 4096 at +4 to +10 and zeros at +28
                    // to +34.
                    c.A1 = 0u;
                    c.A2 = 16384u;
                    c.V1 = c.V1 & 15u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        if (c.V1 != 0u)
                        {
                            if (c.A2 == 2147483648u && c.V1 == uint.MaxValue)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.A2 / (int)c.V1);
                                c.HI = (uint)((int)c.A2 % (int)c.V1);
                            }
                        }
                        if (c.V1 == 0u)
                        {
                            Bios.Break(c, m);
                        }
                        c.At = uint.MaxValue;
                        if (c.V1 != c.At)
                        {
                            c.At = 2147483648u;
                        }
                        else
                        {
                            c.At = 2147483648u;
                            if (c.A2 == c.At)
                            {
                                Bios.Break(c, m);
                            }
                        }
                        c.V1 = c.LO;
                        c.V0 = a.ReadU32(c.S2 + 44u);
                        c.A0 = c.A1 << 1;
                        c.V0 = c.A0 + c.V0;
                        a.WriteU16(c.V0 + 4u, (ushort)(c.V1));
                        c.V0 = a.ReadU32(c.S2 + 44u);
                        c.A0 = c.A0 + c.V0;
                        a.WriteU16(c.A0 + 28u, (ushort)0);
                        c.V1 = a.ReadU8(c.S3 + 33u);
                        c.A1 = c.A1 + 1u;
                        c.V0 = c.V1 & 15u;
                        c.V0 = ((int)c.A1 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 & 15u;
                    }
                    c.V1 = c.V1 & 15u;
                }
                // Reaching this point returns 1 in V0.
                c.V0 = 1u;
            }

            // Restores the spilled registers and releases the 96-byte frame; V0 is left as set
            // above.
            c.RA = a.ReadU32(c.SP + 88u);
            c.S3 = a.ReadU32(c.SP + 84u);
            c.S2 = a.ReadU32(c.SP + 80u);
            c.S1 = a.ReadU32(c.SP + 76u);
            c.S0 = a.ReadU32(c.SP + 72u);
            c.SP = c.SP + 96u;
        }

    }
}
