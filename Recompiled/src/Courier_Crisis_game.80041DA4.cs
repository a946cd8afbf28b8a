/*
 * Sets one of four state codes on an object held in an emulated register context, then passes the
 * object to func_80042BE4. A code in A0 below 16 selects a word from a 16-entry table in emulated
 * memory. That word is matched against a fixed set of targets, and any other value goes to
 * Dispatcher.Call; a code of 16 or more skips straight to the call with the object in A1. Each
 * target group writes the same state fields but reads the object from a different register (A1,
 * S0, A3 or S1) and ends differently. The first S0 group goes further: it takes 52-byte records
 * from a shared free list, fills them from the object and a table entry, and builds four corner
 * points whose height comes from the lowest value in a linked list.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

#pragma warning disable CS0109

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041DA4(CpuContext c, IMemory m) {
        // The cast gives the typed reads and writes below; an IMemory that is not a PSMemory makes
        // this cast throw.
        var mem = (PSMemory)m;
        // Reserves 24 bytes of stack; both branches save RA at SP+16 so the shared exit at l18 can
        // restore it.
        c.SP = c.SP - 24;
        // Unsigned compare, so a code of 16 or more, including values negative as signed, falls
        // through to l18 and only calls func_80042BE4 on A1.
        c.V0 = c.A0 < 16u ? 1u : 0u;
        if (c.V0 != 0) goto l0;
        mem.WriteU32(c.SP + 16, c.RA);
        goto l18;
        l0:
        mem.WriteU32(c.SP + 16, c.RA);
        // Table slot is code × 4 plus 272 from the base in At; for example code 3 reads the word
        // at 2147549184 + 284.
        c.V0 = c.A0 << 2;
        c.At = 2147549184;
        c.At = c.At + c.V0;
        c.V0 = mem.ReadU32(c.At + 272);
        // The fetched word is matched by nested range checks against 20 targets, each jumping to a
        // block that sets the state on one object.
        uint __vj0a = c.V0;
        if(__vj0a <= 2147756376) {
        if(__vj0a <= 2147754696) {
        if(__vj0a <= 2147753464) {
        if(__vj0a == 2147753424) { goto l0_1;}
        if(__vj0a == 2147753464) { goto l0_2;}
        } else {
        if(__vj0a == 2147753508) { goto l0_3;}
        if(__vj0a == 2147753552) { goto l0_4;}
        if(__vj0a == 2147754696) { goto l0_5;}
        }
        } else {
        if(__vj0a <= 2147754780) {
        if(__vj0a == 2147754736) { goto l0_7;}
        if(__vj0a == 2147754780) { goto l0_8;}
        } else {
        if(__vj0a == 2147754824) { goto l0_9;}
        if(__vj0a == 2147756336) { goto l0_10;}
        if(__vj0a == 2147756376) { goto l0_11;}
        }
        }
        } else {
        if(__vj0a <= 2147756916) {
        if(__vj0a <= 2147756464) {
        if(__vj0a == 2147756420) { goto l0_12;}
        if(__vj0a == 2147756464) { goto l0_13;}
        } else {
        if(__vj0a == 2147756832) { goto l0_14;}
        if(__vj0a == 2147756872) { goto l0_16;}
        if(__vj0a == 2147756916) { goto l0_17;}
        }
        } else {
        if(__vj0a <= 2147760464) {
        if(__vj0a == 2147756960) { goto l0_18;}
        if(__vj0a == 2147760464) { goto l0_20;}
        } else {
        if(__vj0a == 2147760504) { goto l0_21;}
        if(__vj0a == 2147760548) { goto l0_22;}
        if(__vj0a == 2147760592) { goto l0_23;}
        }
        }
        }
        // A word that matches no target is invoked through Dispatcher.Call and the method returns
        // right after.
        Dispatcher.Call(c, m, c.V0);
        return;
        // State 0 on the object in A1: clears +76 and +80, byte 36 and halfword 106, writes the
        // negated word from +164 into +84, and zeroes offset 44 of the object that A1+124 points
        // to.
        l0_1:
        c.V0 = mem.ReadU32(c.A1 + 164);
        c.V1 = mem.ReadU32(c.A1 + 124);
        mem.WriteU32(c.A1 + 76, 0);
        mem.WriteU32(c.A1 + 80, 0);
        mem.WriteU8(c.A1 + 36, 0);
        mem.WriteU16(c.A1 + 106, (ushort)(0));
        c.V0 = 0 - c.V0;
        mem.WriteU32(c.A1 + 84, c.V0);
        mem.WriteU32(c.V1 + 44, 0);
        goto l18;
        // State 1: byte 36 is 1 and halfword 106 is 16384; the negated +164 value reaches +76 at
        // l15 and 16384 reaches the linked object's offset 44 at l16. Across all four states, byte
        // 36 holds the code and halfword 106 and the linked word hold code × 16384.
        l0_2:
        c.V1 = mem.ReadU32(c.A1 + 164);
        c.A0 = mem.ReadU32(c.A1 + 124);
        c.V0 = 1u;
        mem.WriteU8(c.A1 + 36, (byte)(c.V0));
        c.V0 = 16384u;
        mem.WriteU16(c.A1 + 106, (ushort)(c.V0));
        c.V0 = 16384u;
        mem.WriteU32(c.A1 + 80, 0);
        mem.WriteU32(c.A1 + 84, 0);
        c.V1 = 0 - c.V1;
        goto l15;
        // State 2: 4294934528 truncated to 16 bits stores 32768; +164 goes unnegated into +84 and
        // +76 is cleared, so the jump skips l15 and only the linked word gets 32768.
        l0_3:
        c.V1 = mem.ReadU32(c.A1 + 164);
        c.A0 = mem.ReadU32(c.A1 + 124);
        c.V0 = 2u;
        mem.WriteU8(c.A1 + 36, (byte)(c.V0));
        c.V0 = 4294934528u;
        mem.WriteU16(c.A1 + 106, (ushort)(c.V0));
        c.V0 = 32768u;
        mem.WriteU32(c.A1 + 76, 0);
        mem.WriteU32(c.A1 + 80, 0);
        mem.WriteU32(c.A1 + 84, c.V1);
        goto l16;
        // State 3: the 16-bit store of 4294950912 keeps 49152; falling through l15 puts +164,
        // unnegated, into +76, then l16 writes 49152 to the linked object.
        l0_4:
        c.V1 = mem.ReadU32(c.A1 + 164);
        c.A0 = mem.ReadU32(c.A1 + 124);
        c.V0 = 3u;
        mem.WriteU8(c.A1 + 36, (byte)(c.V0));
        c.V0 = 4294950912u;
        mem.WriteU16(c.A1 + 106, (ushort)(c.V0));
        c.V0 = 49152u;
        mem.WriteU32(c.A1 + 80, 0);
        mem.WriteU32(c.A1 + 84, 0);
        // States 1 and 3 write V1 here, state 2 enters at l16, and state 0 jumps straight to l18.
        l15:
        mem.WriteU32(c.A1 + 76, c.V1);
        l16:
        mem.WriteU32(c.A0 + 44, c.V0);
        // Exit for the A1 group and for codes of 16 or more: the object goes to func_80042BE4 as
        // A0, then RA is restored and the 24-byte frame popped.
        l18:
        c.A0 = c.A1;
        c.RA = 2147753604u;
        func_80042BE4(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
        // The first S0 group repeats the four state writes on the object in S0 and joins at l30.
        l0_5:
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.S0 + 124);
        mem.WriteU32(c.S0 + 76, 0);
        mem.WriteU32(c.S0 + 80, 0);
        mem.WriteU8(c.S0 + 36, 0);
        mem.WriteU16(c.S0 + 106, (ushort)(0));
        c.V0 = 0 - c.V0;
        mem.WriteU32(c.S0 + 84, c.V0);
        mem.WriteU32(c.V1 + 44, 0);
        goto l30;
        l0_7:
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.A0 = mem.ReadU32(c.S0 + 124);
        c.V0 = 1u;
        mem.WriteU8(c.S0 + 36, (byte)(c.V0));
        c.V0 = 16384u;
        mem.WriteU16(c.S0 + 106, (ushort)(c.V0));
        c.V0 = 16384u;
        mem.WriteU32(c.S0 + 80, 0);
        mem.WriteU32(c.S0 + 84, 0);
        c.V1 = 0 - c.V1;
        goto l27;
        l0_8:
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.A0 = mem.ReadU32(c.S0 + 124);
        c.V0 = 2u;
        mem.WriteU8(c.S0 + 36, (byte)(c.V0));
        c.V0 = 4294934528u;
        mem.WriteU16(c.S0 + 106, (ushort)(c.V0));
        c.V0 = 32768u;
        mem.WriteU32(c.S0 + 76, 0);
        mem.WriteU32(c.S0 + 80, 0);
        mem.WriteU32(c.S0 + 84, c.V1);
        goto l28;
        l0_9:
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.A0 = mem.ReadU32(c.S0 + 124);
        c.V0 = 3u;
        mem.WriteU8(c.S0 + 36, (byte)(c.V0));
        c.V0 = 4294950912u;
        mem.WriteU16(c.S0 + 106, (ushort)(c.V0));
        c.V0 = 49152u;
        mem.WriteU32(c.S0 + 80, 0);
        mem.WriteU32(c.S0 + 84, 0);
        l27:
        mem.WriteU32(c.S0 + 76, c.V1);
        l28:
        mem.WriteU32(c.A0 + 44, c.V0);
        // After func_80042BE4, the rest runs only if S0+124 holds a nonzero pointer, and it ends
        // by restoring S0–S3 and RA from a 64-byte frame.
        l30:
        c.A0 = c.S0;
        c.RA = 2147754876u;
        func_80042BE4(c, m);
        c.V1 = mem.ReadU32(c.S0 + 124);
        if(c.V1 == 0) goto l31;
        // The halfword at V1+140 indexes a word table at V1+352; for example index 2 loads the
        // word at V1+360 into S3.
        c.V0 = mem.ReadU16(c.V1 + 140);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.S3 = mem.ReadU32(c.V0 + 352);
        // Halfword 92 of the object is copied into offset 2 of the selected entry before
        // func_8002B224 runs.
        c.V0 = mem.ReadU16(c.S0 + 92);
        mem.WriteU16(c.S3 + 2, (ushort)(c.V0));
        c.RA = 2147754924u;
        // The result of func_8002B224 is stored at S0+116 even when zero, and zero ends the method
        // at l33.
        func_8002B224(c, m);
        c.V1 = c.V0;
        if(c.V1 == 0) { mem.WriteU32(c.S0 + 116, c.V1); goto l33; }
        mem.WriteU32(c.S0 + 116, c.V1);
        c.V0 = mem.ReadU16(c.S3 + 2);
        c.S1 = c.V1;
        mem.WriteU16(c.S1 + 2, (ushort)(c.V0));
        c.V0 = mem.ReadU32(c.S3 + 44);
        mem.WriteU32(c.S1 + 44, c.V0);
        // A zero halfword at S3+50 skips record copying and goes to the corner setup at l54.
        c.V0 = mem.ReadU16(c.S3 + 50);
        if(c.V0 == 0) goto l54;
        // Pops a record from a free list whose head is at 2148139008+5988: the head's first word
        // becomes the new head and the count at +6312 drops by one.
        c.A0 = 2148139008u;
        c.A0 = mem.ReadU32(c.A0 + 5988);
        if(c.A0 == 0) goto l38;
        c.V1 = mem.ReadU32(c.A0);
        c.V0 = 2148139008u;
        c.V0 = mem.ReadU32(c.V0 + 6312);
        mem.WriteU32(c.SP + 32, c.A0);
        c.V0 = c.V0 - 1u;
        c.At = 2148139008u;
        mem.WriteU32(c.At + 5988, c.V1);
        c.At = 2148139008u;
        mem.WriteU32(c.At + 6312, c.V0);
        // Each store reloads the record pointer from SP+32 and zeroes one of 13 words at offsets 0
        // to 48, clearing 52 bytes.
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 4, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 8, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 12, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 16, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 20, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 24, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 28, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 32, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 36, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 40, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 44, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 48, 0);
        goto l61;
        // Empty list: calls func_8008F010 with 2148466688 − 28352 in A0 and 1 in A1, then
        // continues at l61, which reads the record pointer from SP+32.
        l38:
        c.A0 = 2148466688u;
        c.A0 = c.A0 - 28352u;
        c.A1 = 1u;
        c.RA = 2147755212u;
        func_8008F010(c, m);
        l61:
        c.S2 = mem.ReadU32(c.SP + 32);
        if(c.S2 == 0) goto l54;
        // The halfword at S3+50 is a 1-based index, so it is decremented and masked to 16 bits; a
        // result above 32767, such as index 0 giving 65535, makes the source address 0.
        c.V0 = mem.ReadU16(c.S3 + 50);
        c.V0 = c.V0 - 1u;
        c.A0 = c.V0 & 65535;
        c.V0 = 32767u;
        c.V0 = c.V0 < c.A0 ? 1u : 0u;
        if(c.V0 == 0) goto l40;
        c.V0 = c.A0 << 1;
        goto l41;
        // Computes base + 52 × a with shifts, where a is the index minus 1: (3a × 4 + a) × 4 =
        // 52a. For example index 3 gives a = 2 and base + 104, with the base read from
        // 2148139008+5260.
        l40:
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V1 = 2148139008u;
        c.V1 = mem.ReadU32(c.V1 + 5260);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        goto l42;
        l41:
        c.V1 = 0u;
        l42:
        c.A3 = c.S2;
        c.A2 = c.V1;
        c.T0 = c.A2 + 48;
        do {
          Poll(c, m);
        c.V0 = mem.ReadU32(c.A2);
        c.V1 = mem.ReadU32(c.A2 + 4);
        c.A0 = mem.ReadU32(c.A2 + 8);
        c.A1 = mem.ReadU32(c.A2 + 12);
        mem.WriteU32(c.A3, c.V0);
        mem.WriteU32(c.A3 + 4, c.V1);
        mem.WriteU32(c.A3 + 8, c.A0);
        mem.WriteU32(c.A3 + 12, c.A1);
        c.A2 = c.A2 + 16;
        if(c.A2 == c.T0) { c.A3 = c.A3 + 16; goto l46; }
        c.A3 = c.A3 + 16;
        } while (true);
        l46:
        c.V0 = mem.ReadU32(c.A2);
        mem.WriteU32(c.A3, c.V0);
        // Builds a three-word vector at SP+16 from the sign-extended halfwords at S0+66, +70 and
        // +74, and passes it with the new record to TransMatrix.
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 66);
        mem.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 70);
        mem.WriteU32(c.SP + 20, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 74);
        c.A0 = c.S2;
        c.A1 = c.SP + 16;
        mem.WriteU32(c.SP + 24, c.V0);
        c.RA = 2147755408u;
        TransMatrix(c, m);
        // Converts the record pointer back to a 1-based index for S1+50, or stores 0 when S2 is
        // zero.
        c.V1 = c.S2 == 0u ? 1u : 0u;
        if(c.V1 == 0) goto l50;
        c.V1 = 3303800832u;
        goto l51;
        l50:
        c.V1 = 3303800832u;
        c.V0 = 2148139008u;
        c.V0 = mem.ReadU32(c.V0 + 5260);
        // 3303800832 | 20165 times 13 is 1 modulo 2^32, so the low word of the product divides an
        // exact multiple of 13 by 13, and the shift divides by 4. For example offset 104 gives 8,
        // then 2, plus 1 stores 3, which reverses the index math above.
        c.V1 = c.V1 | 20165u;
        c.V0 = c.S2 - c.V0;
        long LO_HI = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)LO_HI;
        c.HI = (uint)((long)LO_HI >> 32);
        c.T1 = c.LO;
        c.V0 = (uint)((int)c.T1 >> 2);
        c.V0 = c.V0 + 1u;
        mem.WriteU16(c.S1 + 50, (ushort)(c.V0));
        goto l55;
        l51:
        mem.WriteU16(c.S1 + 50, (ushort)(0));
        l55:
        c.V0 = 96u;
        mem.WriteU8(c.S2 + 33, (byte)(c.V0));
        c.V0 = mem.ReadU16(c.S0 + 168);
        mem.WriteU16(c.S2 + 36, (ushort)(c.V0));
        // A second record is taken only when S0+132 is nonzero; it uses the same free list and
        // empty-list call.
        c.V0 = mem.ReadU32(c.S0 + 132);
        if(c.V0 == 0) goto l54;
        c.A0 = 2148139008u;
        c.A0 = mem.ReadU32(c.A0 + 5988);
        if(c.A0 == 0) goto l65;
        c.V1 = mem.ReadU32(c.A0);
        c.V0 = 2148139008u;
        c.V0 = mem.ReadU32(c.V0 + 6312);
        mem.WriteU32(c.SP + 32, c.A0);
        c.V0 = c.V0 - 1u;
        c.At = 2148139008u;
        mem.WriteU32(c.At + 5988, c.V1);
        c.At = 2148139008u;
        mem.WriteU32(c.At + 6312, c.V0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 4, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 8, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 12, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 16, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 20, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 24, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 28, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 32, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 36, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 40, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 44, 0);
        c.T1 = mem.ReadU32(c.SP + 32);
        mem.WriteU32(c.T1 + 48, 0);
        goto l115;
        l65:
        c.A0 = 2148466688u;
        c.A0 = c.A0 - 28352u;
        c.A1 = 1u;
        c.RA = 2147755732u;
        func_8008F010(c, m);
        l115:
        c.A0 = mem.ReadU32(c.SP + 32);
        if(c.A0 != 0) goto l66;
        c.V1 = 3303800832u;
        goto l67;
        // The second record's 1-based index goes into halfword 34 of the first. The record gets
        // S0+132 at 8, the object pointer at 12, S0+136 at 16 and S0+144 at 20, and S0+148, +152
        // and +156 at 40, 44 and 48.
        l66:
        c.V1 = 3303800832u;
        c.V0 = 2148139008u;
        c.V0 = mem.ReadU32(c.V0 + 5260);
        c.V1 = c.V1 | 20165u;
        c.V0 = c.A0 - c.V0;
        LO_HI = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)LO_HI;
        c.HI = (uint)((long)LO_HI >> 32);
        c.T1 = c.LO;
        c.V0 = (uint)((int)c.T1 >> 2);
        c.V0 = c.V0 + 1u;
        mem.WriteU16(c.S2 + 34, (ushort)(c.V0));
        c.V0 = mem.ReadU32(c.S0 + 132);
        mem.WriteU32(c.A0 + 8, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 144);
        mem.WriteU32(c.A0 + 12, c.S0);
        mem.WriteU32(c.A0 + 20, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 136);
        mem.WriteU32(c.A0 + 16, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 148);
        mem.WriteU32(c.A0 + 40, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 152);
        mem.WriteU32(c.A0 + 44, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 156);
        mem.WriteU32(c.A0 + 48, c.V0);
        l67:
        l54:
        c.V0 = mem.ReadU16(c.S3 + 36);
        c.A0 = mem.ReadU16(c.S0 + 66);
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 >> 31;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)((int)c.V1 >> 1);
        c.A0 = c.A0 - c.V1;
        // Corner x values from S0+66: offsets 4 and 20 get x minus the half, offsets 12 and 28 get
        // x plus it.
        mem.WriteU16(c.S1 + 4, (ushort)(c.A0));
        c.V0 = mem.ReadU16(c.S3 + 36);
        c.A0 = mem.ReadU16(c.S0 + 66);
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 >> 31;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.S1 + 4);
        c.V1 = (uint)((int)c.V1 >> 1);
        c.A0 = c.A0 + c.V1;
        mem.WriteU16(c.S1 + 12, (ushort)(c.A0));
        c.V1 = mem.ReadU16(c.S1 + 12);
        mem.WriteU16(c.S1 + 20, (ushort)(c.V0));
        mem.WriteU16(c.S1 + 28, (ushort)(c.V1));
        c.V0 = mem.ReadU16(c.S3 + 36);
        c.A0 = mem.ReadU16(c.S0 + 74);
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 >> 31;
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)((int)c.V1 >> 1);
        c.A0 = c.A0 + c.V1;
        // Corner z values from S0+74: offsets 8 and 16 get z plus the half, offsets 24 and 32 get
        // z minus it; corners start 8 bytes apart.
        mem.WriteU16(c.S1 + 8, (ushort)(c.A0));
        c.V0 = mem.ReadU16(c.S3 + 36);
        c.A0 = mem.ReadU16(c.S0 + 74);
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 >> 31;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.S1 + 8);
        c.V1 = (uint)((int)c.V1 >> 1);
        c.A0 = c.A0 - c.V1;
        mem.WriteU16(c.S1 + 24, (ushort)(c.A0));
        c.V1 = mem.ReadU16(c.S1 + 24);
        mem.WriteU16(c.S1 + 16, (ushort)(c.V0));
        mem.WriteU16(c.S1 + 32, (ushort)(c.V1));
        c.V0 = mem.ReadU16(c.S3 + 36);
        // The full S3+36 value is also copied to S1+36.
        mem.WriteU16(c.S1 + 36, (ushort)(c.V0));
        // Walks the list from S3+44 through each node's first word, keeping the smallest signed
        // halfword at node offset 6. The walk starts from 0, so the result is never above 0:
        // values 5, −3, −8 give −8, and an empty list gives 0.
        c.V1 = mem.ReadU32(c.S3 + 44);
        if(c.V1 == 0) goto l75;
        c.A1 = 0u;
        do {
          Poll(c, m);
        c.A0 = (uint)(short)mem.ReadU16(c.V1 + 6);
        c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;
        if(c.V0 == 0) goto l78;
        {
        c.A1 = c.A0;
        }
        l78:
        c.V1 = mem.ReadU32(c.V1);
        } while (c.V1 != 0);
        goto l79;
        l75:
        c.A1 = 0u;
        l79:
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 70);
        c.V0 = c.V0 + c.A1;
        mem.WriteU16(c.S1 + 6, (ushort)(c.V0));
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 70);
        c.V0 = c.V0 + c.A1;
        mem.WriteU16(c.S1 + 22, (ushort)(c.V0));
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 70);
        c.V0 = c.V0 + c.A1;
        mem.WriteU16(c.S1 + 14, (ushort)(c.V0));
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 70);
        c.V0 = c.V0 + c.A1;
        mem.WriteU16(c.S1 + 30, (ushort)(c.V0));
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 70);
        mem.WriteU16(c.S1 + 10, (ushort)(c.V0));
        l33:
        l31:
        c.RA = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP = c.SP + 64;
        return;
        // Second S0 group: the same state writes, then func_80042BE4 and func_80041CB0 on S0. It
        // clears halfword 112, returns 1 in V0, and pops a 24-byte frame with RA at SP+20 and S0
        // at SP+16.
        l0_10:
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.S0 + 124);
        mem.WriteU32(c.S0 + 76, 0);
        mem.WriteU32(c.S0 + 80, 0);
        mem.WriteU8(c.S0 + 36, 0);
        mem.WriteU16(c.S0 + 106, (ushort)(0));
        c.V0 = 0 - c.V0;
        mem.WriteU32(c.S0 + 84, c.V0);
        mem.WriteU32(c.V1 + 44, 0);
        goto l82;
        l0_11:
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.A0 = mem.ReadU32(c.S0 + 124);
        c.V0 = 1u;
        mem.WriteU8(c.S0 + 36, (byte)(c.V0));
        c.V0 = 16384u;
        mem.WriteU16(c.S0 + 106, (ushort)(c.V0));
        c.V0 = 16384u;
        mem.WriteU32(c.S0 + 80, 0);
        mem.WriteU32(c.S0 + 84, 0);
        c.V1 = 0 - c.V1;
        goto l93;
        l0_12:
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.A0 = mem.ReadU32(c.S0 + 124);
        c.V0 = 2u;
        mem.WriteU8(c.S0 + 36, (byte)(c.V0));
        c.V0 = 4294934528u;
        mem.WriteU16(c.S0 + 106, (ushort)(c.V0));
        c.V0 = 32768u;
        mem.WriteU32(c.S0 + 76, 0);
        mem.WriteU32(c.S0 + 80, 0);
        mem.WriteU32(c.S0 + 84, c.V1);
        goto l94;
        l0_13:
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.A0 = mem.ReadU32(c.S0 + 124);
        c.V0 = 3u;
        mem.WriteU8(c.S0 + 36, (byte)(c.V0));
        c.V0 = 4294950912u;
        mem.WriteU16(c.S0 + 106, (ushort)(c.V0));
        c.V0 = 49152u;
        mem.WriteU32(c.S0 + 80, 0);
        mem.WriteU32(c.S0 + 84, 0);
        l93:
        mem.WriteU32(c.S0 + 76, c.V1);
        l94:
        mem.WriteU32(c.A0 + 44, c.V0);
        l82:
        c.A0 = c.S0;
        c.RA = 2147756516u;
        func_80042BE4(c, m);
        c.A0 = c.S0;
        c.RA = 2147756524u;
        func_80041CB0(c, m);
        // Halfword 112 is cleared only after both calls return.
        mem.WriteU16(c.S0 + 112, (ushort)(0));
        c.V0 = 1u;
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
        // The A3 group mirrors the A1 group on the object in A3 and exits through func_80042BE4
        // with a 24-byte frame.
        l0_14:
        c.V0 = mem.ReadU32(c.A3 + 164);
        c.V1 = mem.ReadU32(c.A3 + 124);
        mem.WriteU32(c.A3 + 76, 0);
        mem.WriteU32(c.A3 + 80, 0);
        mem.WriteU8(c.A3 + 36, 0);
        mem.WriteU16(c.A3 + 106, (ushort)(0));
        c.V0 = 0 - c.V0;
        mem.WriteU32(c.A3 + 84, c.V0);
        mem.WriteU32(c.V1 + 44, 0);
        goto l99;
        l0_16:
        c.V1 = mem.ReadU32(c.A3 + 164);
        c.A0 = mem.ReadU32(c.A3 + 124);
        c.V0 = 1u;
        mem.WriteU8(c.A3 + 36, (byte)(c.V0));
        c.V0 = 16384u;
        mem.WriteU16(c.A3 + 106, (ushort)(c.V0));
        c.V0 = 16384u;
        mem.WriteU32(c.A3 + 80, 0);
        mem.WriteU32(c.A3 + 84, 0);
        c.V1 = 0 - c.V1;
        goto l104;
        l0_17:
        c.V1 = mem.ReadU32(c.A3 + 164);
        c.A0 = mem.ReadU32(c.A3 + 124);
        c.V0 = 2u;
        mem.WriteU8(c.A3 + 36, (byte)(c.V0));
        c.V0 = 4294934528u;
        mem.WriteU16(c.A3 + 106, (ushort)(c.V0));
        c.V0 = 32768u;
        mem.WriteU32(c.A3 + 76, 0);
        mem.WriteU32(c.A3 + 80, 0);
        mem.WriteU32(c.A3 + 84, c.V1);
        goto l105;
        l0_18:
        c.V1 = mem.ReadU32(c.A3 + 164);
        c.A0 = mem.ReadU32(c.A3 + 124);
        c.V0 = 3u;
        mem.WriteU8(c.A3 + 36, (byte)(c.V0));
        c.V0 = 4294950912u;
        mem.WriteU16(c.A3 + 106, (ushort)(c.V0));
        c.V0 = 49152u;
        mem.WriteU32(c.A3 + 80, 0);
        mem.WriteU32(c.A3 + 84, 0);
        l104:
        mem.WriteU32(c.A3 + 76, c.V1);
        l105:
        mem.WriteU32(c.A0 + 44, c.V0);
        l99:
        c.A0 = c.A3;
        c.RA = 2147757012u;
        func_80042BE4(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
        // The S1 group applies the state to the object in S1, calls func_80042BE4, then calls
        // func_80043C38, with no frame restore here.
        l0_20:
        c.V0 = mem.ReadU32(c.S1 + 164);
        c.V1 = mem.ReadU32(c.S1 + 124);
        mem.WriteU32(c.S1 + 76, 0);
        mem.WriteU32(c.S1 + 80, 0);
        mem.WriteU8(c.S1 + 36, 0);
        mem.WriteU16(c.S1 + 106, (ushort)(0));
        c.V0 = 0 - c.V0;
        mem.WriteU32(c.S1 + 84, c.V0);
        mem.WriteU32(c.V1 + 44, 0);
        goto l108;
        l0_21:
        c.V1 = mem.ReadU32(c.S1 + 164);
        c.A0 = mem.ReadU32(c.S1 + 124);
        c.V0 = 1u;
        mem.WriteU8(c.S1 + 36, (byte)(c.V0));
        c.V0 = 16384u;
        mem.WriteU16(c.S1 + 106, (ushort)(c.V0));
        c.V0 = 16384u;
        mem.WriteU32(c.S1 + 80, 0);
        mem.WriteU32(c.S1 + 84, 0);
        c.V1 = 0 - c.V1;
        goto l119;
        l0_22:
        c.V1 = mem.ReadU32(c.S1 + 164);
        c.A0 = mem.ReadU32(c.S1 + 124);
        c.V0 = 2u;
        mem.WriteU8(c.S1 + 36, (byte)(c.V0));
        c.V0 = 4294934528u;
        mem.WriteU16(c.S1 + 106, (ushort)(c.V0));
        c.V0 = 32768u;
        mem.WriteU32(c.S1 + 76, 0);
        mem.WriteU32(c.S1 + 80, 0);
        mem.WriteU32(c.S1 + 84, c.V1);
        goto l120;
        l0_23:
        c.V1 = mem.ReadU32(c.S1 + 164);
        c.A0 = mem.ReadU32(c.S1 + 124);
        c.V0 = 3u;
        mem.WriteU8(c.S1 + 36, (byte)(c.V0));
        c.V0 = 4294950912u;
        mem.WriteU16(c.S1 + 106, (ushort)(c.V0));
        c.V0 = 49152u;
        mem.WriteU32(c.S1 + 80, 0);
        mem.WriteU32(c.S1 + 84, 0);
        l119:
        mem.WriteU32(c.S1 + 76, c.V1);
        l120:
        mem.WriteU32(c.A0 + 44, c.V0);
        l108:
        c.A0 = c.S1;
        c.RA = 2147760644u;
        func_80042BE4(c, m);
        // func_80043C38 runs last, and the method returns with whatever that call leaves in the
        // context.
        func_80043C38(c, m);
    }
}
