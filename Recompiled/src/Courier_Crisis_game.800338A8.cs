/*
 * Grows two bounds boxes, one held as a minimum and one as a maximum, around record A0 of a
 * 32-byte record array reached through the pointer at 0x800A0000 + 3500. Each box is three signed
 * halfwords, and both start at the record's halfwords at +4, +6 and +8. A first pass over the
 * record's entry bytes at +18 (255 ends the list) fills stack tables with one id, width and flag
 * word per slot. A second pass turns each entry into a span from one end of a linked record,
 * offset by 66 times the width and sometimes by a func_8003152C result, and widens components 0
 * and 2 of both boxes to cover it. Four globals at 0x800A0000 + 10276, 10280, 10284 and 10288 get
 * 0 or a func_8003152C result along the way.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class Courier_Crisis_game {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800338A8(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
// The record index in A0 is spilled to SP+64 because A0 is reused for the global base pointer
// next; every later pass reloads the index from there.
c.SP = c.SP - 152;
a.WriteU32(c.SP + 64, c.A0);
c.A0 = 0x800A0000;
c.A0 = a.ReadU32(c.A0 + 3500);
// RA, FP and S0..S7 are saved because the third pass keeps endpoint coordinates and span ends in
// them across func_8003152C calls; all are restored before the frame is released.
a.WriteU32(c.SP + 148, c.RA);
a.WriteU32(c.SP + 144, c.FP);
a.WriteU32(c.SP + 140, c.S7);
a.WriteU32(c.SP + 136, c.S6);
a.WriteU32(c.SP + 132, c.S5);
a.WriteU32(c.SP + 128, c.S4);
a.WriteU32(c.SP + 124, c.S3);
a.WriteU32(c.SP + 120, c.S2);
a.WriteU32(c.SP + 116, c.S1);
a.WriteU32(c.SP + 112, c.S0);
// The minimum box pointer (A1) and maximum box pointer (A2) are kept at SP+72 and SP+80; each box
// has signed halfwords at offsets 0, 2 and 4.
a.WriteU32(c.SP + 72, c.A1);
a.WriteU32(c.SP + 80, c.A2);
// Copies four words from the fixed table at 0x80010000 + 204 into SP+48..60, one flag word per
// slot. The second pass overwrites a slot's word with 4 when an entry uses that slot, and the
// third pass only tests each word's sign.
c.A2 = 0x80010000;
c.A2 = c.A2 + 204;
c.V0 = a.ReadU32(c.A2 + 0);
c.V1 = a.ReadU32(c.A2 + 4);
c.A1 = a.ReadU32(c.A2 + 8);
a.WriteU32(c.SP + 48, c.V0);
a.WriteU32(c.SP + 52, c.V1);
a.WriteU32(c.SP + 56, c.A1);
c.V0 = a.ReadU32(c.A2 + 12);
a.WriteU32(c.SP + 60, c.V0);
// Record i starts i << 5 bytes into the array whose pointer is at base+64; V1 keeps that offset
// for the three reads that follow.
c.T3 = a.ReadU32(c.SP + 64);
c.V0 = a.ReadU32(c.A0 + 64);
c.V1 = c.T3 << 5;
c.T3 = a.ReadU32(c.SP + 72);
c.V0 = c.V1 + c.V0;
c.V0 = a.ReadU16(c.V0 + 4);
// Both boxes start as the record's own point, so a record with no entries leaves a zero-size box
// there, and component 2 (offset 2) is never changed after this.
a.WriteU16(c.T3 + 0, (ushort)(c.V0 & 0xFFFF));
c.T3 = a.ReadU32(c.SP + 80);
a.WriteU16(c.T3 + 0, (ushort)(c.V0 & 0xFFFF));
c.V0 = a.ReadU32(c.A0 + 64);
c.T3 = a.ReadU32(c.SP + 72);
c.V0 = c.V1 + c.V0;
c.V0 = a.ReadU16(c.V0 + 6);
a.WriteU16(c.T3 + 2, (ushort)(c.V0 & 0xFFFF));
c.T3 = a.ReadU32(c.SP + 80);
a.WriteU16(c.T3 + 2, (ushort)(c.V0 & 0xFFFF));
c.V0 = a.ReadU32(c.A0 + 64);
c.V1 = c.V1 + c.V0;
c.V0 = a.ReadU16(c.V1 + 8);
// Clears the width words at SP+32..44. V1 starts at SP+28 and drops by 4 while each pass writes
// V1+16. The counter at SP+104 runs 3, 2, 1, 0 and the loop ends once it goes negative, so exactly
// four words are cleared.
c.T3 = 3;
a.WriteU32(c.SP + 104, c.T3);
c.T3 = a.ReadU32(c.SP + 72);
a.WriteU16(c.T3 + 4, (ushort)(c.V0 & 0xFFFF));
c.T3 = a.ReadU32(c.SP + 80);
c.V1 = c.SP + 28;
a.WriteU16(c.T3 + 4, (ushort)(c.V0 & 0xFFFF));
while (true) { Interrupts.Poll(c, m);

        a.WriteU32(c.V1 + 16, 0);
        c.T3 = a.ReadU32(c.SP + 104);
        c.V1 = c.V1 - 4;
        c.T3 = c.T3 - 1;
        if ((int)c.T3 < 0) {
            break;
        }
        a.WriteU32(c.SP + 104, c.T3);
    }
    a.WriteU32(c.SP + 104, c.T3);
    // Second pass: A2 is the entry index j from 0 to 3, and T3 holds the constant 4 that is
    // written into each used slot's flag word.
    c.T3 = 4;
    c.A2 = 0;
    a.WriteU32(c.SP + 104, c.T3);
    c.T3 = a.ReadU32(c.SP + 64);
    c.A3 = 0x800A0000;
    c.A3 = a.ReadU32(c.A3 + 3500);
    c.T2 = 255;
    c.T0 = c.SP + 16;
    c.T1 = c.T3 << 5;
    while (true) { Interrupts.Poll(c, m);

        c.V0 = a.ReadU32(c.A3 + 64);
        c.V0 = c.T1 + c.V0;
        c.V0 = c.V0 + c.A2;
        c.S0 = a.ReadU8(c.V0 + 18);
        // 255 ends the entry list. Jumping past the post-loop store is correct because the
        // previous entry's width was already stored inside the loop.
        if (c.S0 == c.T2) {
            c.A0 = 2;
            goto label_0;
        }
        c.A0 = 2;
        // S2 is the entry's id, read from the parallel byte array at +14+j.
        c.S2 = a.ReadU8(c.V0 + 14);
        c.T3 = a.ReadU32(c.SP + 104);
        // The entry byte shifted right by 2 picks the slot, and masking with 252 gives slot*4
        // directly. A1 = SP+16 + slot*4 then addresses the id table at SP+16, the width table at
        // +16 and the flag table at +32.
        c.V0 = c.S0 & 252;
        c.A1 = c.V0 + c.T0;
        a.WriteU32(c.A1 + 32, c.T3);
        a.WriteU32(c.A1 + 0, c.S2);
        // The id indexes a table of 16-byte records at base+72, whose first word holds the flags
        // used for the width.
        c.V1 = a.ReadU32(c.A3 + 72);
        c.V0 = c.S2 << 4;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.V0 + 0);
        // Width is (flags & 3) + 1, doubled when bit 2 is set. For flags 6 the width is (2+1)*2 =
        // 6, and for flags 1 it is 2.
        c.V0 = c.V1 & 3;
        c.V1 = c.V1 & 4;
        if (c.V1 != 0) {
            c.V0 = c.V0 + 1;
        } else {
            c.V0 = c.V0 + 1;
            c.A0 = 1;
        }
        long TEMP_LO = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)TEMP_LO;
        c.HI = (uint)(TEMP_LO >> 32);
        // The width is stored inside the loop only when another iteration follows, so the fourth
        // entry's width is stored after the break.
        c.A2 = c.A2 + 1;
        c.V0 = (int)c.A2 < 4 ? 1U : 0U;
        c.T3 = c.LO;
        if (c.V0 == 0) {
            break;
        }
        a.WriteU32(c.A1 + 16, c.T3);
    }
    a.WriteU32(c.A1 + 16, c.T3);
    // SP+88 gets the id of whichever of slots 1 and 3 has the larger width, with slot 3 winning
    // ties because its width is not less than slot 1's. It is the id checked when extending
    // component 2.
    label_0:
    c.V1 = a.ReadU32(c.SP + 36);
    c.V0 = a.ReadU32(c.SP + 44);
    c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0U;
    if (c.V0 != 0) {
        c.T3 = a.ReadU32(c.SP + 20);
        a.WriteU32(c.SP + 88, c.T3);
    } else {
        c.T3 = a.ReadU32(c.SP + 28);
        a.WriteU32(c.SP + 88, c.T3);
    }
    // SP+96 picks between slots 0 and 2 the same way, with slot 2 winning ties; it is checked when
    // extending component 0.
    c.V1 = a.ReadU32(c.SP + 32);
    c.V0 = a.ReadU32(c.SP + 40);
    c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0U;
    if (c.V0 != 0) {
        c.T3 = a.ReadU32(c.SP + 16);
        a.WriteU32(c.SP + 96, c.T3);
    } else {
        c.T3 = a.ReadU32(c.SP + 24);
        a.WriteU32(c.SP + 96, c.T3);
    }
    // Third pass over the same four entries. Unlike the second pass, a 255 byte only skips that
    // entry instead of ending the loop.
    a.WriteU32(c.SP + 104, 0);
    c.S5 = c.SP + 16;
    while (true) { Interrupts.Poll(c, m);

        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 3500);
        c.T3 = a.ReadU32(c.SP + 64);
        c.A2 = a.ReadU32(c.V1 + 64);
        c.V0 = c.T3 << 5;
        c.T3 = a.ReadU32(c.SP + 104);
        c.V0 = c.V0 + c.A2;
        c.A0 = c.V0 + c.T3;
        c.A3 = a.ReadU8(c.A0 + 18);
        c.V0 = 255;
        c.A1 = c.A3 & 255;
        if (c.A1 != c.V0) {
            // The id's 16-byte record holds, at +4 and +5, the indices of two 32-byte records. FP
            // and S7 take the sign-extended halfwords at +4 and +8 of the first record, and S6 and
            // S1 take those of the second.
            c.S2 = a.ReadU8(c.A0 + 14);
            c.V1 = a.ReadU32(c.V1 + 72);
            c.V0 = c.S2 << 4;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU8(c.V0 + 4);
            c.V1 = a.ReadU8(c.V0 + 5);
            c.V0 = c.A0 << 5;
            c.V0 = c.V0 + c.A2;
            c.FP = (uint)(short)a.ReadU16(c.V0 + 4);
            c.S7 = (uint)(short)a.ReadU16(c.V0 + 8);
            c.V1 = c.V1 << 5;
            c.V1 = c.V1 + c.A2;
            c.S6 = (uint)(short)a.ReadU16(c.V1 + 4);
            c.S1 = (uint)(short)a.ReadU16(c.V1 + 8);
            // When the entry byte's low three bits are non-zero, the span runs along component 4
            // at a fixed component 0. When they are zero, the other path runs it along component 0
            // at a fixed component 4.
            c.V0 = c.A3 & 7;
            if (c.V0 == 0) {
                c.S0 = c.A1 >> 2;
            } else {
                c.S0 = c.A1 >> 2;
                c.T3 = a.ReadU32(c.SP + 64);
                // If the first linked record is the one being bounded, its point (FP, S7) is the
                // span origin; otherwise the second record's point (S6, S1) is used.
                if (c.A0 == c.T3) {
                    // Slot 2's flag word sets the upper end S4. If it is non-negative,
                    // func_8003152C(id) is added to origin + 66*width and the global at 10284 is
                    // cleared. If it is negative, only origin + 66*width is used, and the global
                    // gets func_8003152C(id) only when this id equals the SP+88 choice.
                    c.V0 = a.ReadU32(c.SP + 56);
                    if ((int)c.V0 < 0) {
                        c.V0 = c.S0 << 2;
                    } else {
                        c.V0 = c.S0 << 2;
                        c.A0 = c.S2;
                        c.RA = 0x80033B50;
                        Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                        c.V1 = c.S0 << 2;
                        c.V1 = c.V1 + c.S5;
                        c.A0 = a.ReadU32(c.V1 + 16);
                        c.At = 0x800A0000;
                        a.WriteU32(c.At + 10284, 0);
                        // The shifts compute ((w << 5) + w) << 1 = 66*w; for example, width 3
                        // gives 198.
                        c.V1 = c.A0 << 5;
                        c.V1 = c.V1 + c.A0;
                        c.V1 = c.V1 << 1;
                        c.V1 = c.S7 + c.V1;
                        c.S4 = c.V1 + c.V0;
                        goto label_1;
                    }
                    c.V0 = c.V0 + c.S5;
                    c.V1 = a.ReadU32(c.V0 + 16);
                    c.T3 = a.ReadU32(c.SP + 88);
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    if (c.T3 != c.S2) {
                        c.S4 = c.S7 + c.V0;
                    } else {
                        c.S4 = c.S7 + c.V0;
                        c.A0 = c.S2;
                        c.RA = 0x80033BA4;
                        Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                        c.At = 0x800A0000;
                        a.WriteU32(c.At + 10284, c.V0);
                    }
                    // Slot 0's flag word sets the lower end S1 = origin - 66*width the same way:
                    // the func_8003152C result is subtracted and the global at 10276 is used.
                    label_1:
                    c.V0 = a.ReadU32(c.SP + 48);
                    if ((int)c.V0 < 0) {
                        c.V0 = c.S0 << 2;
                    } else {
                        c.V0 = c.S0 << 2;
                        c.A0 = c.S2;
                        c.RA = 0x80033BC4;
                        Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                        c.V1 = c.S0 << 2;
                        c.V1 = c.V1 + c.S5;
                        c.A0 = a.ReadU32(c.V1 + 16);
                        c.At = 0x800A0000;
                        a.WriteU32(c.At + 10276, 0);
                        c.V1 = c.A0 << 5;
                        c.V1 = c.V1 + c.A0;
                        c.V1 = c.V1 << 1;
                        c.V1 = c.S7 - c.V1;
                        c.S1 = c.V1 - c.V0;
                        goto label_2;
                    }
                    c.V0 = c.V0 + c.S5;
                    c.V1 = a.ReadU32(c.V0 + 16);
                    c.T3 = a.ReadU32(c.SP + 88);
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    if (c.T3 != c.S2) {
                        c.S1 = c.S7 - c.V0;
                    } else {
                        c.S1 = c.S7 - c.V0;
                        c.A0 = c.S2;
                        c.RA = 0x80033C18;
                        Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                        c.At = 0x800A0000;
                        a.WriteU32(c.At + 10276, c.V0);
                    }
                    // The span has no extent along component 0, so both of its ends there are the
                    // origin's value.
                    label_2:
                    c.S0 = c.FP;
                    c.S3 = c.S0;
                    goto label_9;
                }
                // These are the same steps taken from the second record's point. S4 must be
                // derived before S1 is overwritten with the lower end, because both start from the
                // original S1.
                c.V0 = a.ReadU32(c.SP + 56);
                if ((int)c.V0 < 0) {
                    c.V0 = c.S0 << 2;
                } else {
                    c.V0 = c.S0 << 2;
                    c.A0 = c.S2;
                    c.RA = 0x80033C44;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.V1 = c.S0 << 2;
                    c.V1 = c.V1 + c.S5;
                    c.A0 = a.ReadU32(c.V1 + 16);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10284, 0);
                    c.V1 = c.A0 << 5;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.S1 + c.V1;
                    c.S4 = c.V1 + c.V0;
                    goto label_3;
                }
                c.V0 = c.V0 + c.S5;
                c.V1 = a.ReadU32(c.V0 + 16);
                c.T3 = a.ReadU32(c.SP + 88);
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                if (c.T3 != c.S2) {
                    c.S4 = c.S1 + c.V0;
                } else {
                    c.S4 = c.S1 + c.V0;
                    c.A0 = c.S2;
                    c.RA = 0x80033C98;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10284, c.V0);
                }
                label_3:
                c.V0 = a.ReadU32(c.SP + 48);
                if ((int)c.V0 < 0) {
                    c.V0 = c.S0 << 2;
                } else {
                    c.V0 = c.S0 << 2;
                    c.A0 = c.S2;
                    c.RA = 0x80033CB8;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.V1 = c.S0 << 2;
                    c.V1 = c.V1 + c.S5;
                    c.A0 = a.ReadU32(c.V1 + 16);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10276, 0);
                    c.V1 = c.A0 << 5;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.S1 - c.V1;
                    c.S1 = c.V1 - c.V0;
                    goto label_4;
                }
                c.V0 = c.V0 + c.S5;
                c.V1 = a.ReadU32(c.V0 + 16);
                c.T3 = a.ReadU32(c.SP + 88);
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                if (c.T3 != c.S2) {
                    c.S1 = c.S1 - c.V0;
                } else {
                    c.S1 = c.S1 - c.V0;
                    c.A0 = c.S2;
                    c.RA = 0x80033D0C;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10276, c.V0);
                }
                label_4:
                c.S0 = c.S6;
                c.S3 = c.S0;
                goto label_9;
            }
            // Zero low bits pick the origin the same way, but the span runs along component 0.
            // Slot 1 gives the lower end S3 (global 10280), slot 3 gives the upper end S0 (global
            // 10288), and the id is compared with the SP+96 choice.
            c.T3 = a.ReadU32(c.SP + 64);
            if (c.A0 == c.T3) {
                c.V0 = a.ReadU32(c.SP + 52);
                if ((int)c.V0 < 0) {
                    c.V0 = c.S0 << 2;
                } else {
                    c.V0 = c.S0 << 2;
                    c.A0 = c.S2;
                    c.RA = 0x80033D48;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.V1 = c.S0 << 2;
                    c.V1 = c.V1 + c.S5;
                    c.A0 = a.ReadU32(c.V1 + 16);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10280, 0);
                    c.V1 = c.A0 << 5;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.FP - c.V1;
                    c.S3 = c.V1 - c.V0;
                    goto label_5;
                }
                c.V0 = c.V0 + c.S5;
                c.V1 = a.ReadU32(c.V0 + 16);
                c.T3 = a.ReadU32(c.SP + 96);
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                if (c.T3 != c.S2) {
                    c.S3 = c.FP - c.V0;
                } else {
                    c.S3 = c.FP - c.V0;
                    c.A0 = c.S2;
                    c.RA = 0x80033D9C;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10280, c.V0);
                }
                label_5:
                c.V0 = a.ReadU32(c.SP + 60);
                if ((int)c.V0 < 0) {
                    c.V0 = c.S0 << 2;
                } else {
                    c.V0 = c.S0 << 2;
                    c.A0 = c.S2;
                    c.RA = 0x80033DBC;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.V1 = c.S0 << 2;
                    c.V1 = c.V1 + c.S5;
                    c.A0 = a.ReadU32(c.V1 + 16);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10288, 0);
                    c.V1 = c.A0 << 5;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.FP + c.V1;
                    c.S0 = c.V1 + c.V0;
                    goto label_6;
                }
                c.V0 = c.V0 + c.S5;
                c.V1 = a.ReadU32(c.V0 + 16);
                c.T3 = a.ReadU32(c.SP + 96);
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                if (c.T3 != c.S2) {
                    c.S0 = c.FP + c.V0;
                } else {
                    c.S0 = c.FP + c.V0;
                    c.A0 = c.S2;
                    c.RA = 0x80033E10;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10288, c.V0);
                }
                // Along component 4 this span has no extent, so S1 keeps the origin's value and S4
                // copies it.
                label_6:
                c.S1 = c.S7;
            } else {
                c.V0 = a.ReadU32(c.SP + 52);
                if ((int)c.V0 < 0) {
                    c.V0 = c.S0 << 2;
                } else {
                    c.V0 = c.S0 << 2;
                    c.A0 = c.S2;
                    c.RA = 0x80033E38;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.V1 = c.S0 << 2;
                    c.V1 = c.V1 + c.S5;
                    c.A0 = a.ReadU32(c.V1 + 16);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10280, 0);
                    c.V1 = c.A0 << 5;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.S6 - c.V1;
                    c.S3 = c.V1 - c.V0;
                    goto label_7;
                }
                c.V0 = c.V0 + c.S5;
                c.V1 = a.ReadU32(c.V0 + 16);
                c.T3 = a.ReadU32(c.SP + 96);
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                if (c.T3 != c.S2) {
                    c.S3 = c.S6 - c.V0;
                } else {
                    c.S3 = c.S6 - c.V0;
                    c.A0 = c.S2;
                    c.RA = 0x80033E8C;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10280, c.V0);
                }
                label_7:
                c.V0 = a.ReadU32(c.SP + 60);
                if ((int)c.V0 < 0) {
                    c.V0 = c.S0 << 2;
                } else {
                    c.V0 = c.S0 << 2;
                    c.A0 = c.S2;
                    c.RA = 0x80033EAC;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.V1 = c.S0 << 2;
                    c.V1 = c.V1 + c.S5;
                    c.A0 = a.ReadU32(c.V1 + 16);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10288, 0);
                    c.V1 = c.A0 << 5;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.S6 + c.V1;
                    c.S0 = c.V1 + c.V0;
                    goto label_8;
                }
                c.V0 = c.V0 + c.S5;
                c.V1 = a.ReadU32(c.V0 + 16);
                c.T3 = a.ReadU32(c.SP + 96);
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                if (c.T3 != c.S2) {
                    c.S0 = c.S6 + c.V0;
                } else {
                    c.S0 = c.S6 + c.V0;
                    c.A0 = c.S2;
                    c.RA = 0x80033F00;
                    Recompiled.Courier_Crisis_game.func_8003152C(c, m);
                    c.At = 0x800A0000;
                    a.WriteU32(c.At + 10288, c.V0);
                }
            }
            label_8:
            c.S4 = c.S1;
            // Each span end is merged into both boxes with signed 16-bit compares: S3 and S0 into
            // component 0, and S4 and S1 into component 4. Ends outside the 16-bit range are cut
            // to their low halfword when stored.
            label_9:
            c.T3 = a.ReadU32(c.SP + 72);
            c.V0 = (uint)(short)a.ReadU16(c.T3 + 0);
            c.V0 = (int)c.S3 < (int)c.V0 ? 1U : 0U;
            if (c.V0 != 0) {
                a.WriteU16(c.T3 + 0, (ushort)(c.S3 & 0xFFFF));
            }
            c.T3 = a.ReadU32(c.SP + 80);
            c.V0 = (uint)(short)a.ReadU16(c.T3 + 0);
            c.V0 = (int)c.V0 < (int)c.S3 ? 1U : 0U;
            if (c.V0 != 0) {
                a.WriteU16(c.T3 + 0, (ushort)(c.S3 & 0xFFFF));
            }
            c.T3 = a.ReadU32(c.SP + 72);
            c.V0 = (uint)(short)a.ReadU16(c.T3 + 0);
            c.V0 = (int)c.S0 < (int)c.V0 ? 1U : 0U;
            if (c.V0 != 0) {
                a.WriteU16(c.T3 + 0, (ushort)(c.S0 & 0xFFFF));
            }
            c.T3 = a.ReadU32(c.SP + 80);
            c.V0 = (uint)(short)a.ReadU16(c.T3 + 0);
            c.V0 = (int)c.V0 < (int)c.S0 ? 1U : 0U;
            if (c.V0 != 0) {
                a.WriteU16(c.T3 + 0, (ushort)(c.S0 & 0xFFFF));
            }
            c.T3 = a.ReadU32(c.SP + 72);
            c.V0 = (uint)(short)a.ReadU16(c.T3 + 4);
            c.V0 = (int)c.S4 < (int)c.V0 ? 1U : 0U;
            if (c.V0 != 0) {
                a.WriteU16(c.T3 + 4, (ushort)(c.S4 & 0xFFFF));
            }
            c.T3 = a.ReadU32(c.SP + 80);
            c.V0 = (uint)(short)a.ReadU16(c.T3 + 4);
            c.V0 = (int)c.V0 < (int)c.S4 ? 1U : 0U;
            if (c.V0 != 0) {
                a.WriteU16(c.T3 + 4, (ushort)(c.S4 & 0xFFFF));
            }
            c.T3 = a.ReadU32(c.SP + 72);
            c.V0 = (uint)(short)a.ReadU16(c.T3 + 4);
            c.V0 = (int)c.S1 < (int)c.V0 ? 1U : 0U;
            if (c.V0 != 0) {
                a.WriteU16(c.T3 + 4, (ushort)(c.S1 & 0xFFFF));
            }
            c.T3 = a.ReadU32(c.SP + 80);
            c.V0 = (uint)(short)a.ReadU16(c.T3 + 4);
            c.V0 = (int)c.V0 < (int)c.S1 ? 1U : 0U;
            if (c.V0 != 0) {
                a.WriteU16(c.T3 + 4, (ushort)(c.S1 & 0xFFFF));
            }
            // T3 is reloaded with j because the branches above reuse it. A skipped 255 entry still
            // has j in T3 from the top of the loop.
            c.T3 = a.ReadU32(c.SP + 104);
        }
        c.T3 = c.T3 + 1;
        c.V0 = (int)c.T3 < 4 ? 1U : 0U;
        if (c.V0 == 0) {
            break;
        }
        a.WriteU32(c.SP + 104, c.T3);
    }
    a.WriteU32(c.SP + 104, c.T3);
    // Restores every saved register and releases the 152-byte frame, so callers see their
    // callee-saved values unchanged.
    c.RA = a.ReadU32(c.SP + 148);
    c.FP = a.ReadU32(c.SP + 144);
    c.S7 = a.ReadU32(c.SP + 140);
    c.S6 = a.ReadU32(c.SP + 136);
    c.S5 = a.ReadU32(c.SP + 132);
    c.S4 = a.ReadU32(c.SP + 128);
    c.S3 = a.ReadU32(c.SP + 124);
    c.S2 = a.ReadU32(c.SP + 120);
    c.S1 = a.ReadU32(c.SP + 116);
    c.S0 = a.ReadU32(c.SP + 112);
    c.SP = c.SP + 152;
}
}
