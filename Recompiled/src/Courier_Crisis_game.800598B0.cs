/*
 * Builds an owner's list of 32x32 cells from a row-major map of halfword codes, reusing the
 * owner's previous nodes. For each nonzero code it forms a key and asks func_800593E0 whether the
 * key is present. If it is not, func_800595CC supplies an entry, which goes with a mode, a flag
 * and the current data pointer to func_8005A2CC. Each nonzero cell then gets a node, either reused
 * from the old list at owner + 44 or popped from the free pool, and func_80059828 fills that node.
 * Unused old nodes return to the pool through func_800597DC, and the result is 1 only if no key
 * was missing.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// A0 is the map, A1 and A2 feed the key base, and A3 is the owner. Width, height and flags
    /// come from the caller's stack at SP+216, +220 and +224, past this 200-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800598B0(CpuContext c, IMemory m) { var a = (PSMemory)m;
    c.SP = c.SP - 200;
    a.WriteU32(c.SP + 192, c.FP);
    c.FP = c.A3;
    c.T1 = 1;
    a.WriteU32(c.SP + 196, c.RA);
    a.WriteU32(c.SP + 188, c.S7);
    a.WriteU32(c.SP + 184, c.S6);
    a.WriteU32(c.SP + 180, c.S5);
    a.WriteU32(c.SP + 176, c.S4);
    a.WriteU32(c.SP + 172, c.S3);
    a.WriteU32(c.SP + 168, c.S2);
    a.WriteU32(c.SP + 164, c.S1);
    a.WriteU32(c.SP + 160, c.S0);
    // SP+120 is the return value; it starts at 1 and is cleared when any cell's key is not found.
    a.WriteU32(c.SP + 120, c.T1);
    // The owner's old list is taken over and its head is then cleared, so old nodes are reused in
    // their old order. SP+56 holds the successor of the node in S1, saved before func_80059828
    // rewrites that node's word 0.
    c.S1 = a.ReadU32(c.FP + 44);
    c.T0 = c.A0;
    if (c.S1 == 0) {
        a.WriteU32(c.SP + 56, 0);
    } else {
        a.WriteU32(c.SP + 56, 0);
        c.T2 = a.ReadU32(c.S1);
        a.WriteU32(c.SP + 56, c.T2);
    }
    c.T1 = a.ReadU32(c.SP + 216);
    c.T2 = a.ReadU32(c.SP + 220);
    // Rounds the width up to whole 32-pixel columns: width 100 gives 131 >> 5 = 4.
    c.V0 = c.T1 + 31;
    c.V0 = (uint)((int)c.V0 >> 5);
    a.WriteU32(c.SP + 88, c.V0);
    c.T1 = a.ReadU32(c.SP + 88);
    c.V0 = c.T2 + 31;
    c.V0 = (uint)((int)c.V0 >> 5);
    long mult1 = (long)(int)c.T1 * (long)(int)c.V0;
    c.LO = (uint)mult1; c.HI = (uint)(mult1 >> 32);
    c.A0 = 0x7FF0000;
    c.A0 = c.A0 | 0xFFC0;
    // Key base: the low 4 bits of A1 move to bits 27-30, and A2's low 16 bits, sign-extended, are
    // shifted left 6 and masked to bits 6-26. With A1=3 and A2=2 this gives 0x18000000 + 0x80 =
    // 0x18000080.
    c.V1 = c.A1 << 27;
    a.WriteU32(c.FP + 44, 0);
    a.WriteU32(c.SP + 96, 0);
    a.WriteU32(c.SP + 112, 0);
    a.WriteU32(c.SP + 104, 0);
    a.WriteU32(c.SP + 64, c.T0);
    c.T1 = a.ReadU32(c.SP + 220);
    // SP+72 starts just past the map of columns*rows halfwords; a 4x2 grid puts it 16 bytes after
    // the map.
    c.T2 = c.LO;
    c.V0 = c.T2 << 1;
    c.V0 = c.T0 + c.V0;
    a.WriteU32(c.SP + 72, c.V0);
    c.V0 = 0x78000000;
    c.V1 = c.V1 & c.V0;
    c.V0 = c.A2 << 16;
    c.V0 = (uint)((int)c.V0 >> 10);
    c.V0 = c.V0 & c.A0;
    c.V1 = c.V1 + c.V0;
    // A height of zero or less builds nothing, so every old node goes straight back to the pool.
    if ((int)c.T1 <= 0) {
        a.WriteU32(c.SP + 80, c.V1);
    } else {
        a.WriteU32(c.SP + 80, c.V1);
        while (true) {
            Interrupts.Poll(c, m);
            c.T2 = a.ReadU32(c.SP + 216);
            // S7 is the cell's x and SP+112 its y. Both step by 31 while the offsets S5 and SP+104
            // step by 32, so columns 0, 1 and 2 sit at x 0, 31 and 62, and neighbouring 32-wide
            // rectangles share an edge.
            c.S7 = 0;
            if ((int)c.T2 <= 0) {
                c.S5 = 0;
            } else {
                c.S5 = 0;
                c.T1 = a.ReadU32(c.SP + 96);
                c.T2 = a.ReadU32(c.SP + 64);
                c.V0 = c.T1 << 1;
                c.T1 = a.ReadU32(c.SP + 104);
                // SP+96 counts cells across all rows, so S6 starts each row at map + 2*count.
                c.S6 = c.V0 + c.T2;
                c.V0 = (uint)((int)c.T1 >> 5);
                c.T1 = a.ReadU32(c.SP + 88);
                long mult2 = (long)(int)c.V0 * (long)(int)c.T1;
                c.LO = (uint)mult2; c.HI = (uint)(mult2 >> 32);
                c.T1 = c.LO;
                a.WriteU32(c.SP + 136, c.T1);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU8(c.S6 + 1);
                    c.V1 = a.ReadU8(c.S6);
                    c.V0 = c.V0 << 8;
                    c.V1 = c.V1 | c.V0;
                    c.A0 = c.V1;
                    if (c.A0 == 0) {
                        a.WriteU16(c.SP + 40, (ushort)c.V1);
                    } else {
                        a.WriteU16(c.SP + 40, (ushort)c.V1);
                        c.T2 = a.ReadU32(c.SP + 136);
                        c.T1 = a.ReadU32(c.SP + 80);
                        // The key keeps only the low 6 bits of the cell index, row*columns +
                        // column. With 4 columns, row 1 column 2 adds 6, and index 70 would add 6
                        // as well.
                        c.V0 = (uint)((int)c.S5 >> 5);
                        c.V0 = c.T2 + c.V0;
                        c.V0 = c.V0 & 0x3F;
                        c.S2 = c.T1 + c.V0;
                        c.V0 = 1;
                        // Code 1 means mode 0 with a data step of 1024. Any other code takes its
                        // mode from bits 10-12 and its step from bits 0-9, so 0x0C40 gives mode 3
                        // and step 64.
                        if (c.A0 != c.V0) {
                            c.V0 = c.V1 & 0x1C00;
                            c.S0 = c.V0 >> 10;
                            c.S3 = c.V1 & 0x3FF;
                        } else {
                            c.V0 = c.V1 & 0x1C00;
                            c.S0 = 0;
                            c.S3 = 1024;
                        }
                        c.At = 0x80090000;
                        c.At = c.At + c.S0;
                        c.V0 = a.ReadU8(c.At + 30624);
                        // S4 is 1 when this mode's byte in the table at 0x80090000 + 30624 has bit
                        // 0 clear. It sets bit 31 of the key and later makes the node's +48
                        // halfword 0xFFFF instead of 0.
                        c.V0 = c.V0 ^ 1;
                        c.S4 = c.V0 & 1;
                        if (c.S4 == 0) {
                            c.V0 = 0x80000000;
                        } else {
                            c.V0 = 0x80000000;
                            c.S2 = c.S2 | c.V0;
                        }
                        c.A0 = c.SP + 44;
                        c.A1 = c.S2;
                        c.RA = 2147850812;
                        func_800593E0(c, m);
                        // When V0 is nonzero, the entry used further down is whatever word is in
                        // SP+44, the slot handed to func_800593E0; otherwise func_800595CC
                        // supplies one.
                        if (c.V0 != 0) {
                            c.A0 = c.S2;
                        } else {
                            c.A0 = c.S2;
                            a.WriteU32(c.SP + 120, 0);
                            c.RA = 2147850828;
                            func_800595CC(c, m);
                            a.WriteU32(c.SP + 44, c.V0);
                            // Modes below 7 index a jump table at 0x80010000 + 688. The known
                            // targets remap the mode to 9, 8, 10 or 11 or keep it; any other
                            // target goes to Dispatcher.Call and this method returns at once.
                            c.V0 = c.S0 < 7 ? 1u : 0;
                            if (c.V0 == 0) {
                                c.V0 = c.S0 << 2;
                            } else {
                                c.V0 = c.S0 << 2;
                                c.At = 0x80010000;
                                c.At = c.At + c.V0;
                                c.V0 = a.ReadU32(c.At + 688);
                                switch (c.V0) {
                                    case 2147850868: {
                                        c.S0 = 9;
                                        break;
                                    }
                                    case 2147850876: {
                                        c.S0 = 8;
                                        break;
                                    }
                                    case 2147850884: {
                                        c.S0 = 10;
                                        break;
                                    }
                                    case 2147850892: {
                                        c.S0 = 11;
                                        break;
                                    }
                                    case 2147850896: {
                                        break;
                                    }
                                    default: {
                                        Dispatcher.Call(c, m, c.V0);
                                        return;
                                    }
                                }
                            }
                            c.A0 = a.ReadU32(c.SP + 44);
                            c.A3 = a.ReadU32(c.SP + 72);
                            c.A1 = c.S0;
                            c.A2 = c.S4;
                            c.RA = 2147850916;
                            func_8005A2CC(c, m);
                        }
                        // The data pointer advances for every nonzero cell, found or not, so it
                        // stays in step with the codes.
                        c.T2 = a.ReadU32(c.SP + 72);
                        c.T2 = c.T2 + c.S3;
                        if (c.S1 != 0) {
                            a.WriteU32(c.SP + 72, c.T2);
                        } else {
                            a.WriteU32(c.SP + 72, c.T2);
                            // With no old node left, one is popped from the pool that
                            // func_800597DC refills (head at 0x800A0000 + 5988, count at + 6312),
                            // and its 13 words are zeroed.
                            c.A0 = 0x800A0000;
                            c.A0 = a.ReadU32(c.A0 + 5988);
                            if (c.A0 != 0) {
                                c.V1 = a.ReadU32(c.A0);
                                c.V0 = 0x800A0000;
                                c.V0 = a.ReadU32(c.V0 + 6312);
                                a.WriteU32(c.SP + 48, c.A0);
                                c.V0 = c.V0 - 1;
                                c.At = 0x800A0000;
                                a.WriteU32(c.At + 5988, c.V1);
                                c.At = 0x800A0000;
                                a.WriteU32(c.At + 6312, c.V0);
                                c.T1 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T1, 0);
                                c.T2 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T2 + 4, 0);
                                c.T1 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T1 + 8, 0);
                                c.T2 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T2 + 12, 0);
                                c.T1 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T1 + 16, 0);
                                c.T2 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T2 + 20, 0);
                                c.T1 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T1 + 24, 0);
                                c.T2 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T2 + 28, 0);
                                c.T1 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T1 + 32, 0);
                                c.T2 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T2 + 36, 0);
                                c.T1 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T1 + 40, 0);
                                c.T2 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T2 + 44, 0);
                                c.T1 = a.ReadU32(c.SP + 48);
                                a.WriteU32(c.T1 + 48, 0);
                            } else {
                                // With the pool empty, func_8008F010 is called with 0x800F0000 -
                                // 28352 and 1.
                                c.A0 = 0x800F0000;
                                c.A0 = c.A0 - 28352;
                                c.A1 = 1;
                                c.RA = 2147851172;
                                func_8008F010(c, m);
                            }
                            c.S1 = a.ReadU32(c.SP + 48);
                            // A zero node ends the build early, returning SP+120 without giving
                            // unused old nodes back.
                            if (c.S1 == 0) {
                                goto after_6;
                            }
                            if (c.FP == 0) {
                                // Only fresh nodes get +44 set: 0xFFFF for a null owner, otherwise
                                // the owner's distance from the word at 0x800A0000 + 5260 divided
                                // by 52. 0xC4EC4EC5 * 13 is 1 mod 2^32, so the product divides a
                                // multiple of 13 by 13, and >> 2 then divides by 4; a distance of
                                // 104 gives 8, then 2.
                                c.V1 = 0xC4EC0000;
                                c.V0 = 0xFFFF;
                            } else {
                                c.V1 = 0xC4EC0000;
                                c.V0 = 0x800A0000;
                                c.V0 = a.ReadU32(c.V0 + 5260);
                                c.V1 = c.V1 | 0x4EC5;
                                c.V0 = c.FP - c.V0;
                                long mult3 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)mult3; c.HI = (uint)(mult3 >> 32);
                                c.T2 = c.LO;
                                c.V0 = (uint)((int)c.T2 >> 2);
                            }
                            a.WriteU16(c.S1 + 44, (ushort)c.V0);
                        }
                        if (c.S4 == 0) {
                            c.V0 = 0xFFFFFFFF;
                            a.WriteU16(c.S1 + 48, 0);
                        } else {
                            c.V0 = 0xFFFFFFFF;
                            a.WriteU16(c.S1 + 48, (ushort)c.V0);
                        }
                        // The entry's +12 halfword becomes the node's +50 value and the key its
                        // +40 word. The rectangle is 32x32 at (S7, SP+112) with the caller's
                        // flags.
                        c.V0 = a.ReadU32(c.SP + 44);
                        c.A1 = c.S1;
                        // Moves to the next old node and then fetches its successor; the call
                        // touches only the node in A1.
                        c.S1 = a.ReadU32(c.SP + 56);
                        c.T1 = a.ReadU32(c.SP + 112);
                        c.T2 = a.ReadU32(c.SP + 224);
                        c.A3 = a.ReadU16(c.V0 + 12);
                        c.A0 = c.FP;
                        c.A2 = c.S2;
                        c.V0 = 32;
                        a.WriteU32(c.SP + 16, c.S7);
                        a.WriteU32(c.SP + 20, c.T1);
                        a.WriteU32(c.SP + 24, c.V0);
                        a.WriteU32(c.SP + 28, c.V0);
                        a.WriteU32(c.SP + 32, c.T2);
                        c.RA = 2147851316;
                        func_80059828(c, m);
                        if (c.S1 != 0) {
                            c.T1 = a.ReadU32(c.S1);
                            a.WriteU32(c.SP + 56, c.T1);
                        }
                    }
                    c.S5 = c.S5 + 32;
                    c.T2 = a.ReadU32(c.SP + 96);
                    c.T1 = a.ReadU32(c.SP + 216);
                    c.S7 = c.S7 + 31;
                    c.S6 = c.S6 + 2;
                    c.T2 = c.T2 + 1;
                    c.V0 = ((int)c.S5 < (int)c.T1) ? 1u : 0;
                    if (c.V0 == 0) {
                        break;
                    }
                    a.WriteU32(c.SP + 96, c.T2);
                }
                a.WriteU32(c.SP + 96, c.T2);
            }
            c.T1 = a.ReadU32(c.SP + 112);
            c.T2 = a.ReadU32(c.SP + 104);
            c.T1 = c.T1 + 31;
            a.WriteU32(c.SP + 112, c.T1);
            c.T1 = a.ReadU32(c.SP + 220);
            c.T2 = c.T2 + 32;
            c.V0 = ((int)c.T2 < (int)c.T1) ? 1u : 0;
            if (c.V0 == 0) {
                break;
            }
            a.WriteU32(c.SP + 104, c.T2);
        }
        a.WriteU32(c.SP + 104, c.T2);
    }
    // Old nodes from S1 onward were not reused and go back to the pool.
    c.A0 = c.S1;
    c.RA = 2147851416;
    func_800597DC(c, m);
    after_6: ;
    // Returns 1 if every nonzero cell's key was found, else 0.
    c.V0 = a.ReadU32(c.SP + 120);
    c.RA = a.ReadU32(c.SP + 196);
    c.FP = a.ReadU32(c.SP + 192);
    c.S7 = a.ReadU32(c.SP + 188);
    c.S6 = a.ReadU32(c.SP + 184);
    c.S5 = a.ReadU32(c.SP + 180);
    c.S4 = a.ReadU32(c.SP + 176);
    c.S3 = a.ReadU32(c.SP + 172);
    c.S2 = a.ReadU32(c.SP + 168);
    c.S1 = a.ReadU32(c.SP + 164);
    c.S0 = a.ReadU32(c.SP + 160);
    c.SP = c.SP + 200;
    }
}
