/*
 * Picks a new value for the byte at offset 35 of the object in A0, based on how many of three
 * halfword slots at A1+12, +14 and +16 are not 0xFFFF. The update runs only when flag bits 0x4F,
 * 0x6000, 0x20 and 0x40000 of the word at 88 are all clear. With a nonzero count it stores the new
 * byte, sets flag 0x1 and clears 0x40; with a zero count it sets 0x40000 instead.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003A70C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // Reserves a 32-byte frame; S0, S1 and RA are restored from it at the end.
            c.SP -= 32u;
            a.WriteU32((uint)(c.SP + 20), c.S1);
            c.S1 = c.A0;
            a.WriteU32((uint)(c.SP + 24), c.RA);
            a.WriteU32((uint)(c.SP + 16), c.S0);
            c.V1 = a.ReadU32((uint)(c.S1 + 88));
            c.V0 = c.V1 & 79u;
            if (c.V0 != 0u) {
                c.V0 = c.V1 & 24576u;
            } else {
                c.V0 = c.V1 & 24576u;
                if (c.V0 != 0u) {
                    c.V0 = 262144u;
                } else {
                    c.V0 = 262144u;
                    c.V0 = c.V0 | 32u;
                    c.V0 = c.V1 & c.V0;
                    if (c.V0 != 0u) {
                        c.S0 = 0u;
                    } else {
                        // Counts the slots not equal to 0xFFFF, so S0 ends between 0 and 3. The
                        // runtime's interrupt poll runs on each of the three passes.
                        c.S0 = 0u;
                        c.V1 = 0u;
                        c.A0 = 65535u;
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = a.ReadU16((uint)(c.A1 + 12));
                            if (c.V0 != c.A0) {
                                c.S0 = c.S0 + 1u;
                            }
                            c.V1 = c.V1 + 1u;
                            c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.A1 = c.A1 + 2u;
                        }
                        c.A1 = c.A1 + 2u;
                        if (c.S0 != 0u) {
                            c.V0 = a.ReadU32((uint)(c.S1 + 88));
                            c.V0 = c.V0 & 16u;
                            // Flag 0x10 with a zero halfword at 40 and a count of 2 or 3 cycles
                            // the byte without calling out. Count 3 maps 0 to 1, 1 to 2 and
                            // anything else to 0; count 2 maps 0 to 1 and anything else to 0.
                            if (c.V0 != 0u) {
                                c.V0 = a.ReadU16((uint)(c.S1 + 40));
                                if (c.V0 == 0u) {
                                    c.V0 = (uint)(c.S0 < 2u ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(c.S0 < 3u ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.V1 = 0u;
                                        } else {
                                            c.V1 = 0u;
                                            c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.S1 + 35));
                                            if (c.A0 == 0u) {
                                                c.V1 = 1u;
                                                goto L_StoreDirection;
                                            }
                                            c.V0 = 1u;
                                            if (c.A0 != c.V0) {
                                                goto L_StoreDirection;
                                            }
                                            c.V1 = 2u;
                                            goto L_StoreDirection;
                                        }
                                        c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.S1 + 35));
                                        c.V1 = (uint)(c.V0 < 1u ? 1 : 0);
                                        goto L_StoreDirection;
                                    }
                                }
                            }
                            c.RA = 0x8003A7FCu;
                            // Otherwise the low 16 bits of func_80084DF8's result modulo the count
                            // give the byte, so 0x1234 with count 3 gives 4660 % 3 = 1. The count
                            // is nonzero here, so Break is not reached.
                            func_80084DF8(c, m);
                            c.V0 = c.V0 & 65535u;
                            if (c.S0 != 0u) {
                                c.LO = c.V0 / c.S0;
                                c.HI = c.V0 % c.S0;
                            }
                            if (c.S0 == 0u) {
                                Bios.Break(c, m);
                            }
                            c.V1 = c.HI;
                            L_StoreDirection:
                            a.WriteU8((uint)(c.S1 + 35), (byte)c.V1);
                            // Bit 0x1 is set and bit 0x40 cleared (mask 0xFFFFFFBF) in one write.
                            c.V0 = a.ReadU32((uint)(c.S1 + 88));
                            c.V1 = 4294967231u;
                            c.V0 = c.V0 | 1u;
                            c.V0 = c.V0 & c.V1;
                        } else {
                            c.V0 = a.ReadU32((uint)(c.S1 + 88));
                            // With no slot in use, bit 0x40000 is set, which makes later calls of
                            // this function skip the update.
                            c.V1 = 262144u;
                            c.V0 = c.V0 | c.V1;
                        }
                        a.WriteU32((uint)(c.S1 + 88), c.V0);
                    }
                }
            }
            c.RA = a.ReadU32((uint)(c.SP + 24));
            c.S1 = a.ReadU32((uint)(c.SP + 20));
            c.S0 = a.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
        }
    }
}
