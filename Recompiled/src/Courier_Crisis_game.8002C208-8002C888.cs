/*
 * Keeps a table of 16-byte entries at 0x800F0000 - 0x5664, one per index. Each entry holds a tag
 * word and two end points stored as six signed halfwords. func_8002C208 hands back an index's two
 * end points as sign-extended 32-bit triples, filling the entry the first time it is asked. To
 * fill it, the method looks up two node numbers for the index and reads their coordinates. It then
 * shifts the ends by offsets built from func_800338A8 results, caches the six halfwords and
 * replaces the 0x80000000 tag with a 16.16 slope of the middle coordinate. func_8002C888 calls it
 * and uses that slope to interpolate the middle coordinate at a queried position. Beyond the
 * segment it returns the middle value of an end instead.
 */
using System;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Takes an index in A0 and two output pointers in A1 and A2. The first end goes to
        /// A1[0..2] and the second end to A2[0..2], as 32-bit words.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002C208(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var a = (RecompOne.Runtime.Memory.PSMemory)m;
            // Sets up a 72-byte frame. S0–S4 and RA are saved at SP+48..68 and restored at
            // L_8002CA7C. SP+0x10..0x2F is scratch: first for the two func_800338A8 calls, then
            // for the end points being adjusted.
            c.SP -= 72;
            a.WriteU32((c.SP + 64U), c.S4);
            // S4 keeps the raw index for the final write-back. A0 becomes index × 16, the byte
            // offset of this index both in the fixed table and in the record table reached through
            // *(0x800A0DAC)+0x48. Example: index 3 reads its tag at 0x800F0000 - 0x5664 + 48.
            c.S4 = c.A0;
            c.A0 = c.S4 << 0x4;
            a.WriteU32((c.SP + 68U), c.RA);
            a.WriteU32((c.SP + 60U), c.S3);
            a.WriteU32((c.SP + 56U), c.S2);
            a.WriteU32((c.SP + 52U), c.S1);
            a.WriteU32((c.SP + 48U), c.S0);
            c.At = 0x800F0000;
            c.At = c.At + c.A0;
            // The tag 0x80000000 marks an entry whose end points and slope have not been computed.
            // Any other value, including every slope this method writes, takes the cached path.
            c.V1 = a.ReadU32(c.At - 0x5664U);
            // S2 and S3 are the caller's output buffers, and each receives three 32-bit words.
            c.S2 = c.A1;
            c.V0 = 0x80000000;
            c.S3 = c.A2;
            if (c.V1 == c.V0) goto L_8002C290;

            // Cached path: the halfwords at +4, +6, +8 (first end) and +0xA, +0xC, +0xE (second
            // end) are sign-extended on the way out, so 0xFFF6 comes back as -10.
            c.At = 0x800F0000;
            c.At = c.At + c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.At - 0x5660U);
            a.WriteU32(c.S2, c.V0);
            c.At = 0x800F0000;
            c.At = c.At + c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.At - 0x565EU);
            a.WriteU32(c.S2 + 0x4U, c.V0);
            c.At = 0x800F0000;
            c.At = c.At + c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.At - 0x565CU);
            a.WriteU32(c.S2 + 0x8U, c.V0);
            c.At = 0x800F0000;
            c.At = c.At + c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.At - 0x565AU);
            a.WriteU32(c.S3, c.V0);
            c.At = 0x800F0000;
            c.At = c.At + c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.At - 0x5658U);
            a.WriteU32(c.S3 + 0x4U, c.V0);
            c.At = 0x800F0000;
            c.At = c.At + c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.At - 0x5656U);
            a.WriteU32(c.S3 + 0x8U, c.V0);
            goto L_8002CA7C;
        L_8002C290:
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 0xDACU);
            c.V0 = a.ReadU32(c.V0 + 0x48U);
            c.V0 = c.A0 + c.V0;
            c.S1 = a.ReadU8(c.V0 + 0x4U);
            // func_800338A8 is called once per node with two scratch pointers. Only halfwords at
            // +0 and +4 of each pointer are read back, giving SP+0x10/0x14 and SP+0x18/0x1C for
            // the first node and SP+0x20/0x24 and SP+0x28/0x2C for the second.
            c.A1 = c.SP + 0x10;
            c.S0 = a.ReadU8(c.V0 + 0x5U);
            c.A2 = c.SP + 0x18;
            c.A0 = c.S1;
            c.RA = 0x8002C2F0;
            func_800338A8(c, m);
            c.A0 = c.S0;
            c.A1 = c.SP + 0x20;
            c.A2 = c.SP + 0x28;
            c.RA = 0x8002C300;
            func_800338A8(c, m);
            // Node coordinates come from 32-byte records in *(*(0x800A0DAC)+0x40), read as signed
            // halfwords at +4, +6 and +8. A3/A2 hold the first node's +4 and +8 values, and A1/A0
            // hold the second node's.
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 0xDACU);
            c.A0 = a.ReadU32(c.V0 + 0x40U);
            c.V1 = c.S1 << 0x5;
            c.V0 = c.S0 << 0x5;
            c.V1 = c.V1 + c.A0;
            c.A3 = (uint)(short)a.ReadU16(c.V1 + 0x4U);
            c.V0 = c.V0 + c.A0;
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 0x4U);
            c.A2 = (uint)(short)a.ReadU16(c.V1 + 0x8U);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 0x8U);
            // The axis with the larger absolute difference picks the branch, and a tie goes to the
            // else branch. Example: nodes at 0/0 and 10/40 on (+4, +8) give differences 10 and 40,
            // so the +8 branch runs.
            c.V1 = (uint)((int)c.A3 - (int)c.A1);
            if ((int)c.V1 < 0)
            {
                c.V1 = 0U - c.V1;
            }
            c.V0 = (uint)((int)c.A2 - (int)c.A0);
            if ((int)c.V0 < 0)
            {
                c.V0 = 0U - c.V0;
            }
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 != 0)
            {
                // Of the first call's two +4 values, the one nearer the second node's +8
                // coordinate is chosen, with ties picking SP+0x1C. The distance from the first
                // node's +8 coordinate to that value is the first node's offset, stored at
                // GP+0x414.
                c.A3 = (uint)(short)a.ReadU16(c.SP + 0x14U);
                c.A1 = (uint)(short)a.ReadU16(c.SP + 0x1CU);
                c.V1 = (uint)((int)c.A0 - (int)c.A3);
                if ((int)c.V1 < 0)
                {
                    c.V1 = 0U - c.V1;
                }
                c.V0 = (uint)((int)c.A0 - (int)c.A1);
                if ((int)c.V0 < 0)
                {
                    c.V0 = 0U - c.V0;
                }
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                c.V0 = (uint)((int)c.A2 - (int)c.A3);
                if (c.V1 == 0)
                {
                    c.V0 = (uint)((int)c.A2 - (int)c.A1);
                }
                if ((int)c.V0 < 0)
                {
                    c.V0 = 0U - c.V0;
                }
                a.WriteU32(c.GP + 0x414U, c.V0);
                c.V0 = 0x800A0000;
                c.V0 = a.ReadU32(c.V0 + 0xDACU);
                c.A0 = a.ReadU32(c.V0 + 0x40U);
                // The same choice is made between the second call's SP+0x24 and SP+0x2C, judged
                // against the first node's +8 coordinate, with ties picking SP+0x2C. V0 is left
                // holding the second node's +8 coordinate minus the chosen value.
                c.A2 = (uint)(short)a.ReadU16(c.SP + 0x24U);
                c.V0 = c.S1 << 0x5;
                c.V0 = c.V0 + c.A0;
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x8U);
                c.A1 = (uint)(short)a.ReadU16(c.SP + 0x2CU);
                c.V0 = (uint)((int)c.V1 - (int)c.A2);
                if ((int)c.V0 < 0)
                {
                    c.V0 = 0U - c.V0;
                }
                c.V1 = (uint)((int)c.V1 - (int)c.A1);
                if ((int)c.V1 < 0)
                {
                    c.V1 = 0U - c.V1;
                }
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.S0 << 0x5;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x8U);
                    c.V0 = (uint)((int)c.V0 - (int)c.A2);
                }
                else
                {
                    c.V0 = c.S0 << 0x5;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x8U);
                    c.V0 = (uint)((int)c.V0 - (int)c.A1);
                }
            }
            else
            {
                // Mirror of the branch above for the +4 coordinate, using the halfwords at +0 of
                // each scratch buffer.
                c.A2 = (uint)(short)a.ReadU16(c.SP + 0x10U);
                c.A0 = (uint)(short)a.ReadU16(c.SP + 0x18U);
                c.V1 = (uint)((int)c.A1 - (int)c.A2);
                if ((int)c.V1 < 0)
                {
                    c.V1 = 0U - c.V1;
                }
                c.V0 = (uint)((int)c.A1 - (int)c.A0);
                if ((int)c.V0 < 0)
                {
                    c.V0 = 0U - c.V0;
                }
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                c.V0 = (uint)((int)c.A3 - (int)c.A2);
                if (c.V1 == 0)
                {
                    c.V0 = (uint)((int)c.A3 - (int)c.A0);
                }
                if ((int)c.V0 < 0)
                {
                    c.V0 = 0U - c.V0;
                }
                a.WriteU32(c.GP + 0x414U, c.V0);
                c.V0 = 0x800A0000;
                c.V0 = a.ReadU32(c.V0 + 0xDACU);
                c.A0 = a.ReadU32(c.V0 + 0x40U);
                c.A2 = (uint)(short)a.ReadU16(c.SP + 0x20U);
                c.V0 = c.S1 << 0x5;
                c.V0 = c.V0 + c.A0;
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x4U);
                c.A1 = (uint)(short)a.ReadU16(c.SP + 0x28U);
                c.V0 = (uint)((int)c.V1 - (int)c.A2);
                if ((int)c.V0 < 0)
                {
                    c.V0 = 0U - c.V0;
                }
                c.V1 = (uint)((int)c.V1 - (int)c.A1);
                if ((int)c.V1 < 0)
                {
                    c.V1 = 0U - c.V1;
                }
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.S0 << 0x5;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x4U);
                    c.V0 = (uint)((int)c.V0 - (int)c.A2);
                }
                else
                {
                    c.V0 = c.S0 << 0x5;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x4U);
                    c.V0 = (uint)((int)c.V0 - (int)c.A1);
                }
            }
            // Both branches meet here with the second node's signed offset in V0. Its magnitude
            // becomes the second node's offset at GP+0x418.
            if ((int)c.V0 < 0)
            {
                c.V0 = 0U - c.V0;
            }
            a.WriteU32(c.GP + 0x418U, c.V0);
            // Both nodes' +4/+6/+8 coordinates are copied to SP+0x10..0x14 (first end) and
            // SP+0x20..0x24 (second end). From here on these six halfwords are the working end
            // points that get adjusted, cached and returned.
            c.A0 = 0x800A0000;
            c.A0 = a.ReadU32(c.A0 + 0xDACU);
            c.V0 = a.ReadU32(c.A0 + 0x40U);
            c.V1 = c.S1 << 0x5;
            c.V0 = c.V1 + c.V0;
            c.T1 = a.ReadU16(c.V0 + 0x4U);
            a.WriteU16(c.SP + 0x10U, (ushort)c.T1);
            c.V0 = a.ReadU32(c.A0 + 0x40U);
            c.V0 = c.V1 + c.V0;
            c.V0 = a.ReadU16(c.V0 + 0x6U);
            a.WriteU16(c.SP + 0x12U, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x40U);
            c.V1 = c.V1 + c.V0;
            c.A3 = a.ReadU16(c.V1 + 0x8U);
            a.WriteU16(c.SP + 0x14U, (ushort)c.A3);
            c.V0 = a.ReadU32(c.A0 + 0x40U);
            c.V1 = c.S0 << 0x5;
            c.V0 = c.V1 + c.V0;
            c.T0 = a.ReadU16(c.V0 + 0x4U);
            a.WriteU16(c.SP + 0x20U, (ushort)c.T0);
            c.V0 = a.ReadU32(c.A0 + 0x40U);
            c.V0 = c.V1 + c.V0;
            c.V0 = a.ReadU16(c.V0 + 0x6U);
            a.WriteU16(c.SP + 0x22U, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x40U);
            c.V1 = c.V1 + c.V0;
            c.A2 = a.ReadU16(c.V1 + 0x8U);
            // A1/A0 are the nodes' first coordinates and V1/V0 further down their third
            // coordinates. The shift left 16 then arithmetic right 16 sign-extends them before
            // comparing.
            c.V0 = c.T0 << 0x10;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V0 = c.T1 << 0x10;
            c.A0 = (uint)((int)c.V0 >> 16);
            a.WriteU16(c.SP + 0x24U, (ushort)c.A2);
            // Equal first coordinates: only the third coordinates move. If the second end's value
            // is larger, the first end gains GP+0x414 and the second loses GP+0x418; otherwise the
            // signs flip. Example: 0 and 100 with offsets 8 and 12 become 8 and 88.
            if (c.A1 == c.A0)
            {
                c.V1 = c.A2 << 0x10;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.A3 << 0x10;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = (uint)((int)c.V1 - (int)c.V0);
                if ((int)c.V1 > 0)
                {
                    c.V0 = a.ReadU32(c.GP + 0x414U);
                    c.V1 = a.ReadU32(c.GP + 0x418U);
                    c.V0 = (uint)((int)c.A3 + (int)c.V0);
                    c.V1 = (uint)((int)c.A2 - (int)c.V1);
                }
                else
                {
                    c.V0 = a.ReadU32(c.GP + 0x414U);
                    c.V1 = a.ReadU32(c.GP + 0x418U);
                    c.V0 = (uint)((int)c.A3 - (int)c.V0);
                    c.V1 = (uint)((int)c.A2 + (int)c.V1);
                }
                a.WriteU16(c.SP + 0x14U, (ushort)c.V0);
                a.WriteU16(c.SP + 0x24U, (ushort)c.V1);
            }
            else
            {
                c.V1 = c.A2 << 0x10;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.A3 << 0x10;
                c.V0 = (uint)((int)c.V0 >> 16);
                // Equal third coordinates: the same rule applied to the first coordinates, using
                // the sign of the second end minus the first.
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)((int)c.A1 - (int)c.A0);
                    if ((int)c.V0 > 0)
                    {
                        c.V0 = a.ReadU32(c.GP + 0x414U);
                        c.V1 = a.ReadU32(c.GP + 0x418U);
                        c.V0 = (uint)((int)c.T1 + (int)c.V0);
                        c.V1 = (uint)((int)c.T0 - (int)c.V1);
                    }
                    else
                    {
                        c.V0 = a.ReadU32(c.GP + 0x414U);
                        c.V1 = a.ReadU32(c.GP + 0x418U);
                        c.V0 = (uint)((int)c.T1 - (int)c.V0);
                        c.V1 = (uint)((int)c.T0 + (int)c.V1);
                    }
                    a.WriteU16(c.SP + 0x10U, (ushort)c.V0);
                    a.WriteU16(c.SP + 0x20U, (ushort)c.V1);
                }
                else
                {
                    // Neither coordinate matches. Each offset is scaled by (word at 0x800A1A58 −
                    // word at 0x800A1A48) / (word at 0x800A1A50 − word at 0x800A1A40), truncated
                    // toward zero. The results are added to both outer coordinates of the first
                    // end and subtracted from both of the second end. Example: offsets 10 and 20
                    // with differences 30 and 60 give 5 and 10.
                    c.V0 = (uint)((int)c.A1 - (int)c.A0);
                    c.A1 = 0x800A0000;
                    c.A1 = a.ReadU32(c.A1 + 0x1A58U);
                    c.V0 = 0x800A0000;
                    c.V0 = a.ReadU32(c.V0 + 0x1A48U);
                    c.V1 = a.ReadU32(c.GP + 0x414U);
                    c.A1 = (uint)((int)c.A1 - (int)c.V0);
                    long product = (long)(int)c.V1 * (long)(int)c.A1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = 0x800A0000;
                    c.V0 = a.ReadU32(c.V0 + 0x1A50U);
                    c.V1 = 0x800A0000;
                    c.V1 = a.ReadU32(c.V1 + 0x1A40U);
                    c.A0 = c.LO;
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    // With a zero divisor no quotient is made (LO keeps the product) and
                    // Bios.Break is called. The 0x80000000 / -1 case sets LO to 0x80000000 and
                    // also calls Bios.Break.
                    if (c.V0 != 0)
                    {
                        if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0U;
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
                    c.At = 0x80000000;
                    if (c.V0 == 0xFFFFFFFF && c.A0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                    // The second offset is scaled by the same ratio, reusing the numerator in A1
                    // and the divisor in V0 from the first division.
                    c.A0 = c.LO;
                    c.V1 = a.ReadU32(c.GP + 0x418U);
                    long product2 = (long)(int)c.V1 * (long)(int)c.A1;
                    c.LO = (uint)product2;
                    c.HI = (uint)(product2 >> 32);
                    c.V1 = c.LO;
                    if (c.V0 != 0)
                    {
                        if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0U;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    if (c.V0 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = 0x80000000;
                    if (c.V0 == 0xFFFFFFFF && c.V1 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                    c.V0 = c.LO;
                    c.V1 = (uint)((int)c.T1 + (int)c.A0);
                    c.A0 = (uint)((int)c.A3 + (int)c.A0);
                    a.WriteU16(c.SP + 0x10U, (ushort)c.V1);
                    a.WriteU16(c.SP + 0x14U, (ushort)c.A0);
                    c.V1 = (uint)((int)c.T0 - (int)c.V0);
                    c.V0 = (uint)((int)c.A2 - (int)c.V0);
                    a.WriteU16(c.SP + 0x20U, (ushort)c.V1);
                    a.WriteU16(c.SP + 0x24U, (ushort)c.V0);
                }
            }
            // Write-back: each working halfword is stored into the cache entry at +4..+0xE and,
            // sign-extended, into the caller's buffers, so the next call for this index takes the
            // cached path. A2 keeps index × 16 for the tag write at the end.
            c.V0 = a.ReadU16(c.SP + 0x10U);
            c.A2 = c.S4 << 0x4;
            c.V1 = 0x800F0000;
            c.V1 = c.V1 - 0x5664U;
            c.V1 = c.A2 + c.V1;
            a.WriteU16(c.V1 + 0x4U, (ushort)c.V0);
            c.V0 = c.V0 << 0x10;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.S2, c.V0);
            c.V0 = a.ReadU16(c.SP + 0x12U);
            a.WriteU16(c.V1 + 0x6U, (ushort)c.V0);
            c.V0 = c.V0 << 0x10;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.S2 + 0x4U, c.V0);
            c.V0 = a.ReadU16(c.SP + 0x14U);
            a.WriteU16(c.V1 + 0x8U, (ushort)c.V0);
            c.V0 = c.V0 << 0x10;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.S2 + 0x8U, c.V0);
            c.V0 = a.ReadU16(c.SP + 0x20U);
            a.WriteU16(c.V1 + 0xAU, (ushort)c.V0);
            c.V0 = c.V0 << 0x10;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.S3, c.V0);
            c.V0 = a.ReadU16(c.SP + 0x22U);
            a.WriteU16(c.V1 + 0xCU, (ushort)c.V0);
            c.V0 = c.V0 << 0x10;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.S3 + 0x4U, c.V0);
            c.V0 = a.ReadU16(c.SP + 0x24U);
            a.WriteU16(c.V1 + 0xEU, (ushort)c.V0);
            c.V0 = c.V0 << 0x10;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.S3 + 0x8U, c.V0);
            // Slope: d1 and d3 are first-end minus second-end in the first and third coordinates.
            // The middle-coordinate difference, shifted left 16, is divided by d1 when |d3| <
            // |d1|, otherwise by d3. Example: ends (0,10,0) and (100,30,20) give −1310720 / −100 =
            // 13107.
            c.A1 = (uint)(short)a.ReadU16(c.SP + 0x10U);
            c.V1 = (uint)(short)a.ReadU16(c.SP + 0x20U);
            c.A0 = (uint)(short)a.ReadU16(c.SP + 0x14U);
            c.V0 = (uint)(short)a.ReadU16(c.SP + 0x24U);
            c.A1 = (uint)((int)c.A1 - (int)c.V1);
            c.A0 = (uint)((int)c.A0 - (int)c.V0);
            c.V1 = c.A1;
            if ((int)c.A1 < 0)
            {
                c.V1 = 0U - c.V1;
            }
            c.V0 = c.A0;
            if ((int)c.A0 < 0)
            {
                c.V0 = 0U - c.V0;
            }
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            // Bit 0 of the result records the divisor axis: cleared for d1 and set for d3, which
            // func_8002C888 tests. In the example, 13107 becomes 13106. If d1 and d3 are both
            // zero, the divisor is zero and Bios.Break is reached.
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)a.ReadU16(c.SP + 0x12U);
                c.V1 = (uint)(short)a.ReadU16(c.SP + 0x22U);
                c.V0 = (uint)((int)c.V0 - (int)c.V1);
                c.V0 = c.V0 << 0x10;
                if (c.A1 != 0)
                {
                    if (c.V0 == 0x80000000 && c.A1 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0U;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.A1);
                        c.HI = (uint)((int)c.V0 % (int)c.A1);
                    }
                }
                if (c.A1 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = 0x80000000;
                if (c.A1 == 0xFFFFFFFF && c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
                c.V1 = c.LO;
                c.V0 = 0xFFFFFFFE;
                c.V0 = c.V1 & c.V0;
            }
            else
            {
                c.V0 = (uint)(short)a.ReadU16(c.SP + 0x12U);
                c.V1 = (uint)(short)a.ReadU16(c.SP + 0x22U);
                c.V0 = (uint)((int)c.V0 - (int)c.V1);
                c.V0 = c.V0 << 0x10;
                if (c.A0 != 0)
                {
                    if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0U;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                    }
                }
                if (c.A0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = 0x80000000;
                if (c.A0 == 0xFFFFFFFF && c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
                c.V1 = c.LO;
                c.V0 = c.V1 | 1U;
            }
            // The slope word overwrites the 0x80000000 tag in the same entry that received the
            // halfwords.
            c.At = 0x800F0000;
            c.At = c.At + c.A2;
            a.WriteU32(c.At - 0x5664U, c.V0);
        L_8002CA7C:
            c.RA = a.ReadU32(c.SP + 0x44U);
            c.S4 = a.ReadU32(c.SP + 0x40U);
            c.S3 = a.ReadU32(c.SP + 0x3CU);
            c.S2 = a.ReadU32(c.SP + 0x38U);
            c.S1 = a.ReadU32(c.SP + 0x34U);
            c.S0 = a.ReadU32(c.SP + 0x30U);
            c.SP = c.SP + 72;

        }

        /// <summary>
        /// Takes an index in A0, a first-coordinate query in A1 and a third-coordinate query in A2,
        /// and returns in V0 the middle coordinate at that position. Which query is used depends on
        /// the axis bit of the cached slope word.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002C888(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var a = (RecompOne.Runtime.Memory.PSMemory)m;
            // Uses a 64-byte frame. S0 keeps the first-coordinate query, S1 the third-coordinate
            // query and S2 the index.
            c.SP -= 64;
            a.WriteU32((c.SP + 56U), c.S2);
            c.S2 = c.A0;
            a.WriteU32((c.SP + 48U), c.S0);
            c.S0 = c.A1;
            a.WriteU32((c.SP + 52U), c.S1);
            c.S1 = c.A2;
            // End points are fetched into SP+0x10 (first end, words at +0/+4/+8) and SP+0x20
            // (second end). Because func_8002C208 fills the entry when needed, the slope word read
            // afterwards belongs to these ends.
            c.A1 = c.SP + 0x10;
            a.WriteU32((c.SP + 60U), c.RA);
            c.A2 = c.SP + 0x20;
            c.RA = 0x8002C8B4;
            func_8002C208(c, m);
            c.A2 = a.ReadU32(c.SP + 0x14U);
            c.A0 = a.ReadU32(c.SP + 0x24U);
            c.V0 = c.S2 << 0x4;
            // If both ends have the same middle coordinate, that value is returned and the slope
            // is never read.
            if (c.A2 == c.A0) goto L_8002C9D0;

            c.At = 0x800F0000;
            c.At = c.At + c.V0;
            c.V0 = a.ReadU32(c.At - 0x5664U);
            // Bit 0 set means the slope is per unit of the third coordinate, so S1 is tested
            // against SP+0x18/0x28. Otherwise S0 is tested against SP+0x10/0x20.
            c.V0 = c.V0 & 1;
            if (c.V0 != 0) goto L_8002C990;

            // When both first coordinates are below S0, the query lies past the high end, so
            // control jumps to L_8002C95C. A0 still holds the second end's middle value there.
            c.A1 = a.ReadU32(c.SP + 0x10U);
            c.V0 = (uint)((int)c.A1 < (int)c.S0 ? 1 : 0);
            if (c.V0 == 0) goto L_8002C97C;

            c.V1 = a.ReadU32(c.SP + 0x20U);
            c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1 : 0);
            if (c.V0 != 0) goto L_8002C95C;

        L_8002C97C:
            c.A0 = a.ReadU32(c.SP + 0x10U);
            c.V0 = (uint)((int)c.S0 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0) goto L_8002C9B4;

            c.V1 = a.ReadU32(c.SP + 0x20U);
            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) goto L_8002C9B4;

            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0) goto L_8002C998;

            goto L_8002C9A8;

        L_8002C9B4:
            c.V0 = a.ReadU32(c.SP + 0x10U);
            c.V1 = c.S2 << 0x4;
            c.At = 0x800F0000;
            c.At = c.At + c.V1;
            c.V1 = a.ReadU32(c.At - 0x5664U);
            c.V0 = (uint)((int)c.V0 - (int)c.S0);
            goto L_8002CA68;

        // Third-coordinate version of the same clamping, comparing S1 with SP+0x18 and SP+0x28.
        L_8002C990:
            c.A1 = a.ReadU32(c.SP + 0x18U);
            c.V0 = (uint)((int)c.A1 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0) goto L_8002CA3C;

            c.V1 = a.ReadU32(c.SP + 0x28U);
            c.V0 = (uint)((int)c.V1 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0) goto L_8002CA3C;

        L_8002C95C:
            c.V1 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            c.V0 = c.A0;
            if (c.V1 == 0) goto L_8002CA7C;

        L_8002C9D0:
            c.V0 = c.A2;
            goto L_8002CA7C;

        L_8002CA3C:
            c.A0 = a.ReadU32(c.SP + 0x18U);
            c.V0 = (uint)((int)c.S1 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0) goto L_8002CA40;

            c.V1 = a.ReadU32(c.SP + 0x28U);
            c.V0 = (uint)((int)c.S1 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) goto L_8002CA40;

            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0) goto L_8002C9A8;

        L_8002C998:
            c.V0 = a.ReadU32(c.SP + 0x24U);
            goto L_8002CA7C;

        L_8002C9A8:
            c.V0 = a.ReadU32(c.SP + 0x14U);
            goto L_8002CA7C;

        // Third-coordinate interpolation: y1 − ((z1 − S1) × slope >> 16).
        L_8002CA40:
            c.V0 = a.ReadU32(c.SP + 0x18U);
            c.V1 = c.S2 << 0x4;
            c.At = 0x800F0000;
            c.At = c.At + c.V1;
            c.V1 = a.ReadU32(c.At - 0x5664U);
            c.V0 = (uint)((int)c.V0 - (int)c.S1);
        L_8002CA68:
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V1 = c.T4 + c.T5;
            c.V0 = a.ReadU32(c.SP + 0x14U);
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
        L_8002CA7C:
            c.RA = a.ReadU32(c.SP + 0x3CU);
            c.S2 = a.ReadU32(c.SP + 0x38U);
            c.S1 = a.ReadU32(c.SP + 0x34U);
            c.S0 = a.ReadU32(c.SP + 0x30U);
            c.SP = c.SP + 64;

        }

    }
}
