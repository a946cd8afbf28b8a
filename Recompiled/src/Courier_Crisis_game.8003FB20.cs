/*
 * Returns 0 or 1 in V0 for a 36-byte entry chosen by a u16 index in the record at A2, using tables
 * reached through the word at A1+100. An entry whose list is empty returns 1. Otherwise
 * func_8003E698 is called on it, and a result below 481 returns 0. So does a flagged node in the
 * partner entry's chain. Only after both checks pass are 64 records of 176 bytes scanned: the
 * result is 0 if any active record resolves to the same entry, else 1.
 */
using System;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003FB20(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var ps = (RecompOne.Runtime.Memory.PSMemory)m;
            // The 0x30-byte frame holds the saved registers at 0x18–0x28 and uses SP+16 as a
            // scratch slot for a record or node pointer.
            c.SP -= 0x30;
            ps.WriteU32(c.SP + 0x1C, c.S1);
            c.S1 = c.A1;
            ps.WriteU32(c.SP + 0x18, c.S0);
            c.S0 = c.A2;
            ps.WriteU32(c.SP + 0x20, c.S2);
            c.S2 = c.A3;
            ps.WriteU32(c.SP + 0x28, c.RA);
            ps.WriteU32(c.SP + 0x24, c.S3);
            // A3 non-zero picks the u16 at +20, otherwise +18; the other field is read later for
            // the partner entry.
            c.A0 = ps.ReadU16(c.S0 + (c.S2 != 0 ? 20u : 18u));

            c.V0 = ps.ReadU32(c.S1 + 100);
            c.V1 = ps.ReadU32(c.V0 + 4);
            // Entry address is the base word at +4 of the table object plus index*36: (i<<3)+i =
            // 9i, then <<2. Index 5 gives offset 180.
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S3 = c.V1 + c.V0;
            c.V0 = c.S3 + 4;
            c.A0 = ps.ReadU32(c.S3);
            // The entry counts as empty when its first word equals its own address plus 4; V0 is
            // preset to 1 for that return.
            bool listEmpty = c.A0 == c.V0;
            c.V0 = 1;

            if (!listEmpty)
            {
                // func_8003E698 gets the entry's first word in A0 and the entry address in A1.
                c.A1 = c.S3;
                c.RA = 0x8003FB90;
                func_8003E698(c, m);
                // slt then xor leaves V0 = 1 only when the signed result is at least 481: 480
                // gives 0, 481 gives 1.
                c.V0 = (uint)((int)c.V0 < 481 ? 1 : 0);
                c.V0 = c.V0 ^ 1;

                bool scan = false;
                if (c.V0 != 0)
                {
                    c.A1 = 0;
                    // The other u16 field selects a partner entry; 0xFFFF means none, so A1 stays
                    // 0 and the scan still runs.
                    c.A0 = ps.ReadU16(c.S0 + (c.S2 != 0 ? 18u : 20u));
                    c.V0 = 0xFFFF;
                    if (c.A0 != c.V0)
                    {
                        c.V0 = ps.ReadU32(c.S1 + 100);
                        c.V1 = ps.ReadU32(c.V0 + 4);
                        c.V0 = c.A0 << 3;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.A3 = c.V1 + c.V0;
                        c.V1 = c.A3 + 4;
                        c.V0 = ps.ReadU32(c.A3);
                        if (c.V0 != c.V1)
                        {
                            // The word at entry+8 is the first node, kept at SP+16 during the
                            // walk.
                            c.V0 = ps.ReadU32(c.A3 + 8);
                            ps.WriteU32(c.SP + 16, c.V0);
                            while (true)
                            {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                c.V1 = ps.ReadU32(c.SP + 16);
                                c.V0 = ps.ReadU32(c.V1 + 88);
                                // Bit 0x8000 at node+88 sets A1 = 1, which skips the scan and
                                // returns 0.
                                c.V0 = c.V0 & 0x8000;
                                if (c.V0 != 0)
                                {
                                    c.A1 = 1;
                                    break;
                                }
                                // The walk steps to the word at node+4 and stops once that next
                                // node's +4 word is zero, leaving that node untested.
                                c.V1 = ps.ReadU32(c.V1 + 4);
                                c.V0 = ps.ReadU32(c.V1 + 4);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                ps.WriteU32(c.SP + 16, c.V1);
                            }
                        }
                    }
                    c.T1 = 0;
                    scan = c.A1 == 0;
                }

                if (!scan)
                {
                    // Reached when the result was below 481 or a flagged node was found.
                    c.V0 = 0;
                }
                else
                {
                    bool found = false;
                    // T0 starts at 0x800BC18C, the first of 64 records spaced 176 bytes apart; T1
                    // counts them.
                    c.T0 = 0x800C0000;
                    c.T0 = c.T0 - 0x3E74;
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU32(c.T0 + 60);
                        c.V0 = c.V0 & 1;
                        if (c.V0 != 0)
                        {
                            // A record qualifies only with bit 0 of +60 set and bit 1 or 2 of +88
                            // set.
                            c.V0 = ps.ReadU32(c.T0 + 88);
                            c.V0 = c.V0 & 6;
                            ps.WriteU32(c.SP + 16, c.T0);
                            if (c.V0 != 0)
                            {
                                c.V0 = ps.ReadU32(c.S1 + 100);
                                // The signed u16 at +102 indexes 24-byte rows (i*3, then <<3) at
                                // the word at +8; byte +37 picks offset 18 or 20 there.
                                c.V1 = (uint)(short)ps.ReadU16(c.T0 + 102);
                                c.A0 = ps.ReadU32(c.V0 + 8);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 3;
                                c.A0 = c.A0 + c.V0;
                                c.V0 = ps.ReadU8(c.T0 + 37);
                                c.A0 = ps.ReadU16(c.A0 + (c.V0 == 0 ? 18u : 20u));
                                c.A2 = ps.ReadU32(c.S1 + 100);
                                c.V1 = ps.ReadU32(c.A2 + 4);
                                c.V0 = c.A0 << 3;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 2;
                                c.A3 = c.V1 + c.V0;
                                c.V0 = ps.ReadU32(c.SP + 16);
                                // The signed byte b at +35 selects the u16 at entry+12+2b,
                                // indexing 12-byte rows at the word at +0, and the byte at
                                // entry+18+b, indexing 24-byte rows.
                                c.A0 = (uint)(sbyte)ps.ReadU8(c.V0 + 35);
                                c.V0 = c.A0 << 1;
                                c.V0 = c.V0 + c.A3;
                                c.V1 = ps.ReadU16(c.V0 + 12);
                                c.V0 = c.V1 << 1;
                                c.A1 = ps.ReadU32(c.A2);
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.A1 = c.A1 + c.V0;
                                c.A0 = c.A3 + c.A0;
                                c.V1 = ps.ReadU8(c.A0 + 18);
                                c.V0 = c.V1 << 1;
                                c.A0 = ps.ReadU32(c.A2 + 8);
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 3;
                                c.A0 = c.A0 + c.V0;
                                c.V1 = ps.ReadU8(c.A1);
                                c.V0 = ps.ReadU8(c.A0 + 1);
                                // Bits 3–5 of this xor pick offset 18 when zero, else 20; for
                                // example 0x08 ^ 0x00 gives 1, so 20.
                                c.V0 = c.V0 ^ c.V1;
                                c.V0 = c.V0 >> 3;
                                c.V0 = c.V0 & 7;
                                c.A0 = ps.ReadU16(c.A0 + (c.V0 == 0 ? 18u : 20u));
                                c.V0 = ps.ReadU32(c.S1 + 100);
                                c.V1 = ps.ReadU32(c.V0 + 4);
                                c.V0 = c.A0 << 3;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 2;
                                c.A3 = c.V1 + c.V0;
                                c.V0 = 0;
                                // Resolving to the starting entry ends the scan with V0 = 0.
                                if (c.A3 == c.S3)
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                        c.T1 = c.T1 + 1;
                        c.V0 = (uint)(c.T1 < 64 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.T0 = c.T0 + 176;
                    }
                    // None of the 64 records matched, so the result is 1.
                    if (!found)
                    {
                        c.T0 = c.T0 + 176;
                        c.V0 = 1;
                    }
                }
            }

            // V0 carries the result.
            c.RA = ps.ReadU32(c.SP + 0x28);
            c.S3 = ps.ReadU32(c.SP + 0x24);
            c.S2 = ps.ReadU32(c.SP + 0x20);
            c.S1 = ps.ReadU32(c.SP + 0x1C);
            c.S0 = ps.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x30;
        }
    }
}
