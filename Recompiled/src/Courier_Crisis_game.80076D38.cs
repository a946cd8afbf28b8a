/*
 * Builds or reuses a block held in S2 for the object selected by A0, with FP = A1 as a sub-index,
 * then writes a rotated and offset copy of that block's four coordinate triples into the caller's
 * output block held in S6. func_80076BB0 is tried first. Only when it returns 0 is a fresh block
 * taken from func_8002B224 and filled by a loop: each pass calls func_800574D8, keeps the largest
 * of four signed halfwords from the returned record, and pushes one 52-byte node onto a singly
 * linked list at S2+44. Nodes come from a shared free list whose head word is at 0x800A0000+5988
 * and whose count is at 0x800A0000+6312; every pop decrements the count and the push back in
 * release_node increments it. The final stage passes the negated, shifted stack angle to rcos and
 * rsin to rotate the first and third coordinates into S6.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
            /// <summary>
            /// Arguments arrive in A0 (saved to SP+96), A1 (copied into FP), A2 (saved to SP+104)
            /// and A3 (saved to SP+112), plus six words in the caller's frame at SP+208 to SP+228,
            /// above this 192-byte frame. SP+208 is a flag. The words at SP+212, 216 and 220 are
            /// copied to SP+128, 136 and 144 and added in the last stage. The halfword at SP+224 is
            /// saved to SP+120 as the angle. SP+228 is the output block kept in S6. Every path
            /// leaves through L_80076EC0, the only return.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_80076D38(CpuContext c, IMemory m) {
                // m must really be a PSMemory, otherwise this cast throws InvalidCastException
                // before anything is written.
                PSMemory a = (PSMemory)m;
                // Inside the 192-byte frame, SP+16 is the fifth-argument slot used for
                // func_800574D8, SP+24 to SP+75 is a 52-byte scratch block, SP+80/84/88 hold
                // pointers filled during the build, and SP+152 to SP+188 hold the saved registers.
                c.SP = c.SP - 192u;
                // A0 is reused as a call argument and scratch register, so the table index is kept
                // in SP+96 and reloaded from there each time it is needed.
                a.WriteU32(c.SP + 96u, c.A0);
                c.A0 = a.ReadU32(c.SP + 96u);
                c.T3 = a.ReadU16(c.SP + 224u);
                a.WriteU32(c.SP + 176u, c.S6);
                c.S6 = a.ReadU32(c.SP + 228u);
                a.WriteU16(c.SP + 120u, (ushort)c.T3);
                c.T3 = a.ReadU32(c.SP + 212u);
                a.WriteU32(c.SP + 128u, c.T3);
                c.T3 = a.ReadU32(c.SP + 216u);
                a.WriteU32(c.SP + 136u, c.T3);
                c.T3 = a.ReadU32(c.SP + 220u);
                // FP, RA and S0 to S7 are saved here and reloaded at L_80076EC0, so any new exit
                // must also jump there rather than return directly.
                a.WriteU32(c.SP + 184u, c.FP);
                c.FP = c.A1;
                a.WriteU32(c.SP + 188u, c.RA);
                a.WriteU32(c.SP + 180u, c.S7);
                a.WriteU32(c.SP + 172u, c.S5);
                a.WriteU32(c.SP + 168u, c.S4);
                a.WriteU32(c.SP + 164u, c.S3);
                a.WriteU32(c.SP + 160u, c.S2);
                a.WriteU32(c.SP + 156u, c.S1);
                a.WriteU32(c.SP + 152u, c.S0);
                a.WriteU32(c.SP + 104u, c.A2);
                a.WriteU32(c.SP + 112u, c.A3);
                a.WriteU32(c.SP + 144u, c.T3);
                // func_80076BB0 sees this function's own A0 and A1 unchanged. A non-zero V0 is an
                // existing block, and control skips the whole build to the output stage.
                c.RA = 0x80076DA8U;
                Courier_Crisis_game.func_80076BB0(c, m);
                c.S2 = c.V0;
                // A zero result asks func_8002B224 for a fresh block. If that is also zero,
                // nothing is written and the function returns.
                if (c.S2 == 0) {
                    c.RA = 0x80076DBCU;
                    Courier_Crisis_game.func_8002B224(c, m);
                    c.S2 = c.V0;
                    if (c.S2 == 0) {
                        c.A0 = c.FP << 2;
                        goto L_80076EC0;
                    }
                    // S3 is the object pointer from the word table at 0x80090000+30496 indexed by
                    // the saved A0. Its word at +12 points at 4-byte entries indexed by FP, and
                    // the halfword at the start of the chosen entry (kept in A1) selects an 8-byte
                    // record in the array whose base is S3's word at +16.
                    c.A0 = c.FP << 2;
                    c.T3 = a.ReadU32(c.SP + 96u);
                    c.V0 = c.T3 << 2;
                    c.At = 0x80090000U;
                    c.At = c.At + c.V0;
                    c.S3 = a.ReadU32(c.At + 30496u);
                    c.V0 = a.ReadU32(c.S3 + 12u);
                    c.T3 = a.ReadU32(c.SP + 104u);
                    c.V1 = c.A0 + c.V0;
                    c.A1 = a.ReadU16(c.V1);
                    // 1152 is 0x480. When A2 equals it exactly, the halfword at S2+2 becomes 1152
                    // plus the entry's byte at +2, and that byte is first forced to 1 if it was 0.
                    // Example: a byte of 0 becomes 1, so S2+2 = 1153; a byte of 3 is kept, giving
                    // 1155.
                    c.V0 = 1152u;
                    if (c.T3 == c.V0) {
                        c.V0 = a.ReadU8(c.V1 + 2);
                        if (c.V0 != 0) {
                            c.V0 = 1u;
                        } else {
                            c.V0 = 1u;
                            a.WriteU8(c.V1 + 2u, (byte)c.V0);
                        }
                        c.V0 = a.ReadU32(c.S3 + 12u);
                        c.V0 = c.A0 + c.V0;
                        c.V0 = a.ReadU8(c.V0 + 2);
                        c.V0 = c.V0 + 1152u;
                        a.WriteU16(c.S2 + 2u, (ushort)c.V0);
                    } else {
                        // Any other A2 is stored at S2+2 as its low 16 bits.
                        c.T3 = a.ReadU16(c.SP + 104u);
                        a.WriteU16(c.S2 + 2u, (ushort)c.T3);
                    }
                    // The halfword 12 bytes past the start of the selected record, plus 1, is
                    // stored at S2+34 and sign-extended into S7. An S7 of 0 means no pointer table
                    // is filled during the loop.
                    c.V1 = a.ReadU32(c.S3 + 12u);
                    c.V0 = c.FP << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = a.ReadU16(c.V0);
                    c.V1 = a.ReadU32(c.S3 + 16u);
                    c.A0 = a.ReadU32(c.S3 + 16u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = a.ReadU16(c.V0 + 12);
                    // SP+84 receives the address of the selected record. Its address is passed to
                    // func_800574D8, and the byte at +1 of whatever SP+84 points to drives both
                    // S4's step and the loop exit.
                    c.V1 = c.A1 << 3;
                    c.A0 = c.A0 + c.V1;
                    a.WriteU32(c.SP + 84u, c.A0);
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.S2 + 34u, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.S7 = (uint)((int)c.V0 >> 16);
                    // When S7 is non-zero, S5 becomes a write cursor. It starts at S3's word +60
                    // plus S7 plus 15, then adds 4 times the signed halfword found there. Example:
                    // a halfword of 3 moves S5 12 bytes further. Each node pointer is stored at S5
                    // and S5 then steps back 4 bytes, so the table fills from its end toward its
                    // start.
                    if (c.S7 != 0) {
                        c.V0 = a.ReadU32(c.S3 + 60u);
                        c.V0 = c.V0 + c.S7;
                        c.V1 = (uint)(short)a.ReadU16(c.V0 + 15);
                        c.S5 = c.V0 + 15u;
                        c.V1 = c.V1 << 2;
                        c.S5 = c.S5 + c.V1;
                    } else {
                        c.S5 = 0;
                    }
                    // S3 changes role here and becomes a running maximum starting at 0xFFFF8300,
                    // which is -32000 as a signed word. S4 is a counter passed to func_800574D8
                    // and advanced by the flag byte. S1 addresses the scratch block at SP+24.
                    c.S3 = 0xFFFF8300U;
                    c.S4 = 0;
                    c.S1 = c.SP + 24u;
                    // The global words at GP+2492, GP+2528 and GP+1780 are set to 32000, and those
                    // at GP+2892 and GP+2316 to -32000, before the loop. They are read back after
                    // the loop to fill S2's coordinate fields.
                    c.V0 = 32000u;
                    a.WriteU32(c.GP + 2492u, c.V0);
                    a.WriteU32(c.GP + 2528u, c.V0);
                    a.WriteU32(c.GP + 1780u, c.V0);
                    a.WriteU32(c.GP + 2892u, c.S3);
                    a.WriteU32(c.GP + 2316u, c.S3);
                    // Each pass produces one node. The exit test sits at the bottom, so at least
                    // one call to func_800574D8 happens before bit 7 of the flag byte can end the
                    // loop.
                    do {
                        Interrupts.Poll(c, m);
                        // The 13 words at SP+24 are cleared on every pass. They have the same
                        // 52-byte size as a pool node, and later fields are copied into the node
                        // at matching offsets, for example SP+34 into node+10 and SP+74 into
                        // node+50.
                        a.WriteU32(c.S1, 0u);
                        a.WriteU32(c.S1 + 4u, 0u);
                        a.WriteU32(c.S1 + 8u, 0u);
                        a.WriteU32(c.S1 + 12u, 0u);
                        a.WriteU32(c.S1 + 16u, 0u);
                        a.WriteU32(c.S1 + 20u, 0u);
                        a.WriteU32(c.S1 + 24u, 0u);
                        a.WriteU32(c.S1 + 28u, 0u);
                        a.WriteU32(c.S1 + 32u, 0u);
                        a.WriteU32(c.S1 + 36u, 0u);
                        a.WriteU32(c.S1 + 40u, 0u);
                        a.WriteU32(c.S1 + 44u, 0u);
                        a.WriteU32(c.S1 + 48u, 0u);
                        // Before the call, the scratch block gets the low byte of the saved A0 at
                        // offset 10, FP's low half at offset 34, and S4's low byte at offset 11.
                        c.T3 = a.ReadU8(c.SP + 96u);
                        a.WriteU8(c.SP + 34u, (byte)c.T3);
                        c.T3 = a.ReadU32(c.SP + 112u);
                        // func_800574D8 is called with A0 = the sign-extended low half of the
                        // saved A3, A1 = the address of SP+80, A2 = the address of SP+84, A3 = the
                        // scratch block, and sign-extended S4 in the SP+16 slot. Afterwards SP+80
                        // is read as a record pointer.
                        c.A1 = c.SP + 80u;
                        c.A2 = c.SP + 84u;
                        c.V0 = c.S4 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.A3 = c.SP + 24u;
                        a.WriteU16(c.SP + 58u, (ushort)c.FP);
                        a.WriteU8(c.SP + 35u, (byte)c.S4);
                        a.WriteU32(c.SP + 16u, c.V0);
                        c.A0 = c.T3 << 16;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.RA = 0x80076F40U;
                        Courier_Crisis_game.func_800574D8(c, m);
                        // Bits 5 and 6 of the flag byte choose S4's step: a value of 2 adds 2, a
                        // value of 3 adds 3, and 0 or 1 leave S4 unchanged. Example: a byte of
                        // 0x60 gives (0x60 & 96) >> 5 = 3, so S4 grows by 3.
                        c.V0 = a.ReadU32(c.SP + 84u);
                        c.V0 = a.ReadU8(c.V0 + 1);
                        c.V0 = c.V0 & 96;
                        c.V1 = c.V0 >> 5;
                        c.V0 = 0x2u;
                        if (c.V1 != c.V0) {
                            c.V0 = 0x3u;
                        } else {
                            c.V0 = 0x3u;
                            c.S4 = c.S4 + 2u;
                            goto after_0;
                        }
                        if (c.V1 == c.V0) {
                            c.S4 = c.S4 + 3u;
                        }
                        after_0:
                        c.A0 = a.ReadU32(c.SP + 80u);
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 10);
                        c.V0 = (uint)((int)c.S3 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.S3 = c.V1;
                        }
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 18);
                        c.V0 = (uint)((int)c.S3 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.S3 = c.V1;
                        }
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 26);
                        c.V0 = (uint)((int)c.S3 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.S3 = c.V1;
                        }
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 34);
                        c.V0 = (uint)((int)c.S3 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.S3 = c.V1;
                        }
                        // This pops one node from the free list. The head moves to the node's
                        // first word, the count at +6312 drops by 1, and the node's 13 words are
                        // cleared. With an empty list (head 0), func_8008F010 is called instead
                        // with A0 = 0x800F0000 - 28352 and A1 = 1. The node address is read from
                        // SP+88 after either branch.
                        c.A0 = 0x800A0000U;
                        c.A0 = a.ReadU32(c.A0 + 5988);
                        if (c.A0 != 0) {
                            c.V1 = a.ReadU32(c.A0);
                            c.V0 = 0x800A0000U;
                            c.V0 = a.ReadU32(c.V0 + 6312);
                            a.WriteU32(c.SP + 88u, c.A0);
                            c.V0 = c.V0 - 1;
                            c.At = 0x800A0000U;
                            a.WriteU32(c.At + 5988u, c.V1);
                            c.At = 0x800A0000U;
                            a.WriteU32(c.At + 6312u, c.V0);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 4u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 8u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 12u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 16u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 20u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 24u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 28u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 32u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 36u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 40u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 44u, 0u);
                            c.T3 = a.ReadU32(c.SP + 88u);
                            a.WriteU32(c.T3 + 48u, 0u);
                        } else {
                            c.A0 = 0x800F0000U;
                            c.A0 = c.A0 - 28352;
                            c.A1 = 1u;
                            c.RA = 0x800770CCU;
                            Courier_Crisis_game.func_8008F010(c, m);
                        }
                        // A zero node ends the build. release_node hands the partial list to
                        // func_8002B378 and returns S2 to the free list.
                        c.S0 = a.ReadU32(c.SP + 88u);
                        if (c.S0 == 0) {
                            goto release_node;
                        }
                        // The node is also recorded in the table walked by S5, but only when S7 is
                        // non-zero.
                        if (c.S7 != 0) {
                            a.WriteU32(c.S5, c.S0);
                            c.S5 = c.S5 - 4u;
                        }
                        // The node keeps its source record at +36 and is pushed at the front of
                        // S2's list at +44. After the loop the list therefore runs from the last
                        // node built back to the first.
                        c.V0 = a.ReadU32(c.SP + 80u);
                        a.WriteU32(c.S0 + 36u, c.V0);
                        c.V0 = a.ReadU32(c.S2 + 44u);
                        a.WriteU32(c.S0, c.V0);
                        a.WriteU32(c.S2 + 44u, c.S0);
                        // The fields left in the scratch block are copied into the node at the
                        // same offsets. The halfword at +26 is ORed into the node's existing value
                        // rather than replacing it.
                        c.V0 = a.ReadU8(c.SP + 34u);
                        a.WriteU8(c.S0 + 10u, (byte)c.V0);
                        c.V0 = a.ReadU16(c.SP + 58u);
                        a.WriteU16(c.S0 + 34u, (ushort)c.V0);
                        c.V0 = a.ReadU8(c.SP + 35u);
                        a.WriteU8(c.S0 + 11u, (byte)c.V0);
                        c.V0 = a.ReadU16(c.S0 + 26u);
                        c.V1 = a.ReadU16(c.SP + 50u);
                        c.V0 = c.V0 | c.V1;
                        a.WriteU16(c.S0 + 26u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.SP + 74u);
                        a.WriteU16(c.S0 + 50u, (ushort)c.V0);
                        c.V0 = a.ReadU8(c.SP + 42u);
                        a.WriteU8(c.S0 + 18u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 43u);
                        a.WriteU8(c.S0 + 19u, (byte)c.V0);
                        c.V0 = a.ReadU16(c.SP + 72u);
                        a.WriteU16(c.S0 + 48u, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.SP + 64u);
                        c.V1 = a.ReadU32(c.SP + 80u);
                        a.WriteU32(c.S0 + 40u, c.V0);
                        // The record's four coordinate triples are copied into the node. Record
                        // +8/+10/+12 goes to node +4/+6/+8, +16/+18/+20 to +12/+14/+16,
                        // +24/+26/+28 to +28/+30/+32, and +32/+34/+36 to +20/+22/+24, so the last
                        // two triples trade places.
                        c.V0 = a.ReadU16(c.V1 + 8);
                        a.WriteU16(c.S0 + 4u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 10);
                        a.WriteU16(c.S0 + 6u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 12);
                        a.WriteU16(c.S0 + 8u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 16);
                        a.WriteU16(c.S0 + 12u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 18);
                        a.WriteU16(c.S0 + 14u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 20);
                        a.WriteU16(c.S0 + 16u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 24);
                        a.WriteU16(c.S0 + 28u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 26);
                        a.WriteU16(c.S0 + 30u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 28);
                        a.WriteU16(c.S0 + 32u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 32);
                        a.WriteU16(c.S0 + 20u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 34);
                        a.WriteU16(c.S0 + 22u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.V1 + 36);
                        // Node +44 gets a value derived from S2's offset from the base word at
                        // 0x800A0000+5260: the low word of (S2 - base) * 0xC4EC4EC5, shifted right
                        // 2 arithmetically and truncated to 16 bits. 0xFFFF is written instead
                        // when S2 is 0.
                        if (c.S2 == 0) {
                            a.WriteU16(c.S0 + 24u, (ushort)c.V0);
                        } else {
                            a.WriteU16(c.S0 + 24u, (ushort)c.V0);
                            c.V0 = 0x800A0000U;
                            c.V0 = a.ReadU32(c.V0 + 5260);
                            c.V1 = 0xC4EC0000U;
                            c.V1 = c.V1 | 0x4EC5;
                            c.V0 = c.S2 - c.V0;
                            {
                                var m256 = ((long)(int)c.V0 * (long)(int)c.V1);
                                c.LO = (uint)m256;
                                c.HI = (uint)(m256 >> 32);
                            }
                            c.T3 = c.LO;
                            c.V0 = (uint)((int)c.T3 >> 2);
                            goto after_1;
                        }
                        c.V0 = 0xFFFFU;
                        after_1:
                        a.WriteU16(c.S0 + 44u, (ushort)c.V0);
                        // func_80076B0C is called once per triple, after all copying is done. Each
                        // call receives the triple's three halfwords sign-extended in A0, A1 and
                        // A2.
                        c.A0 = (uint)(short)a.ReadU16(c.S0 + 4);
                        c.A1 = (uint)(short)a.ReadU16(c.S0 + 6);
                        c.A2 = (uint)(short)a.ReadU16(c.S0 + 8);
                        c.RA = 0x8007724CU;
                        Courier_Crisis_game.func_80076B0C(c, m);
                        c.A0 = (uint)(short)a.ReadU16(c.S0 + 12);
                        c.A1 = (uint)(short)a.ReadU16(c.S0 + 14);
                        c.A2 = (uint)(short)a.ReadU16(c.S0 + 16);
                        c.RA = 0x80077260U;
                        Courier_Crisis_game.func_80076B0C(c, m);
                        c.A0 = (uint)(short)a.ReadU16(c.S0 + 28);
                        c.A1 = (uint)(short)a.ReadU16(c.S0 + 30);
                        c.A2 = (uint)(short)a.ReadU16(c.S0 + 32);
                        c.RA = 0x80077274U;
                        Courier_Crisis_game.func_80076B0C(c, m);
                        c.A0 = (uint)(short)a.ReadU16(c.S0 + 20);
                        c.A1 = (uint)(short)a.ReadU16(c.S0 + 22);
                        c.A2 = (uint)(short)a.ReadU16(c.S0 + 24);
                        c.RA = 0x80077288U;
                        Courier_Crisis_game.func_80076B0C(c, m);
                        // Loop test: the loop continues until bit 7 of the same flag byte is set.
                        c.V0 = a.ReadU32(c.SP + 84u);
                        c.V0 = a.ReadU8(c.V0 + 1);
                        c.V0 = c.V0 & 128;
                    } while (c.V0 == 0);
                    // The flag at SP+208 picks the finishing branch. A non-zero flag rebases every
                    // node and S2 against the gathered values. A zero flag copies the globals into
                    // S2 as they are and stores S3 at S2+10.
                    c.T3 = a.ReadU32(c.SP + 208u);
                    if (c.T3 == 0) {
                        c.V0 = 0x480u;
                    } else {
                        c.V0 = 0x480u;
                        c.T3 = a.ReadU32(c.SP + 104u);
                        c.S0 = a.ReadU32(c.S2 + 44u);
                        // The masked test matches any A2 whose bits 7 to 11 equal 0x480, such as
                        // 0x480 to 0x4FF, unlike the exact test at the end. In that case T2 is
                        // GP+2316 minus a rounded fraction of (GP+2316 - GP+1780). The difference
                        // is shifted up 16 and multiplied by 0x3333, bits 16 to 47 of the 64-bit
                        // product are kept, 0x8000 is added, and the result is shifted right 16.
                        // Example: a difference of 100 gives 1,310,700, then 1,343,468, then 20,
                        // so T2 = GP+2316 - 20.
                        c.V1 = c.T3 & 0xF80;
                        if (c.V1 != c.V0) {
                            c.T3 = 0x3333u;
                        } else {
                            c.T3 = 0x3333u;
                            c.A0 = a.ReadU32(c.GP + 2316u);
                            c.V0 = a.ReadU32(c.GP + 1780u);
                            c.V0 = c.A0 - c.V0;
                            c.V0 = c.V0 << 16;
                            {
                                var m257 = ((long)(int)c.V0 * (long)(int)c.T3);
                                c.LO = (uint)m257;
                                c.HI = (uint)(m257 >> 32);
                            }
                            c.T4 = c.LO;
                            c.T5 = c.HI;
                            c.T4 = c.T4 >> 16;
                            c.T5 = c.T5 << 16;
                            c.V0 = c.T4 + c.T5;
                            c.V1 = 0x8000U;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.T2 = c.A0 - c.V0;
                            goto after_2;
                        }
                        c.T2 = a.ReadU32(c.GP + 2316u);
                        after_2:
                        if (c.S0 != 0) {
                            do {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU16(c.S0 + 6);
                                c.V1 = a.ReadU16(c.S0 + 14);
                                c.A0 = a.ReadU16(c.S0 + 30);
                                c.A1 = a.ReadU16(c.S0 + 22);
                                c.A2 = a.ReadU16(c.S0 + 8);
                                c.A3 = a.ReadU16(c.S0 + 16);
                                c.T0 = a.ReadU16(c.S0 + 32);
                                c.T1 = a.ReadU16(c.S0 + 24);
                                c.V0 = c.V0 - c.S3;
                                c.V1 = c.V1 - c.S3;
                                c.A0 = c.A0 - c.S3;
                                c.A1 = c.A1 - c.S3;
                                c.A2 = c.A2 - c.T2;
                                c.A3 = c.A3 - c.T2;
                                c.T0 = c.T0 - c.T2;
                                c.T1 = c.T1 - c.T2;
                                a.WriteU16(c.S0 + 6u, (ushort)c.V0);
                                a.WriteU16(c.S0 + 14u, (ushort)c.V1);
                                a.WriteU16(c.S0 + 30u, (ushort)c.A0);
                                a.WriteU16(c.S0 + 22u, (ushort)c.A1);
                                a.WriteU16(c.S0 + 8u, (ushort)c.A2);
                                a.WriteU16(c.S0 + 16u, (ushort)c.A3);
                                a.WriteU16(c.S0 + 32u, (ushort)c.T0);
                                a.WriteU16(c.S0 + 24u, (ushort)c.T1);
                                c.S0 = a.ReadU32(c.S0);
                            } while (c.S0 != 0);
                        }
                        // S2's own four triples are filled from the globals. First coordinates
                        // come from GP+2892 (+4, +20) and GP+2528 (+12, +28). All four second
                        // coordinates are GP+2492 - S3. Third coordinates are GP+1780 - GP+2316 at
                        // +8 and +16, and 0 at +24 and +32.
                        c.V0 = a.ReadU32(c.GP + 2892u);
                        c.A0 = a.ReadU32(c.GP + 2528u);
                        c.A2 = a.ReadU32(c.GP + 1780u);
                        c.A1 = a.ReadU32(c.GP + 2316u);
                        c.V1 = a.ReadU32(c.GP + 2492u);
                        a.WriteU16(c.S2 + 32u, (ushort)0u);
                        a.WriteU16(c.S2 + 24u, (ushort)0u);
                        a.WriteU16(c.S2 + 4u, (ushort)c.V0);
                        a.WriteU16(c.S2 + 20u, (ushort)c.V0);
                        c.V0 = c.A2 - c.A1;
                        c.V1 = c.V1 - c.S3;
                        a.WriteU16(c.S2 + 28u, (ushort)c.A0);
                        a.WriteU16(c.S2 + 12u, (ushort)c.A0);
                        a.WriteU16(c.S2 + 8u, (ushort)c.V0);
                        a.WriteU16(c.S2 + 16u, (ushort)c.V0);
                        a.WriteU16(c.S2 + 6u, (ushort)c.V1);
                        a.WriteU16(c.S2 + 22u, (ushort)c.V1);
                        a.WriteU16(c.S2 + 14u, (ushort)c.V1);
                        a.WriteU16(c.S2 + 30u, (ushort)c.V1);
                        // Under the same masked 0x480 test, the rounded fraction of (GP+2316 -
                        // GP+1780), computed as above, is added to all four third coordinates. A
                        // difference of 100 adds 20 to each.
                        c.T3 = a.ReadU32(c.SP + 104u);
                        c.V0 = 0x480u;
                        c.V1 = c.T3 & 0xF80;
                        if (c.V1 != c.V0) {
                            c.V0 = c.A1 - c.A2;
                        } else {
                            c.V0 = c.A1 - c.A2;
                            c.V0 = c.V0 << 16;
                            c.T3 = 0x3333u;
                            {
                                var m258 = ((long)(int)c.V0 * (long)(int)c.T3);
                                c.LO = (uint)m258;
                                c.HI = (uint)(m258 >> 32);
                            }
                            c.T4 = c.LO;
                            c.T5 = c.HI;
                            c.T4 = c.T4 >> 16;
                            c.T5 = c.T5 << 16;
                            c.V0 = c.T4 + c.T5;
                            c.A3 = 0x8000U;
                            c.V1 = (ushort)a.ReadU16(c.S2 + 8u);
                            c.A0 = (ushort)a.ReadU16(c.S2 + 16u);
                            c.A1 = (ushort)a.ReadU16(c.S2 + 32u);
                            c.A2 = (ushort)a.ReadU16(c.S2 + 24u);
                            c.V0 = c.V0 + c.A3;
                            c.T2 = (uint)((int)c.V0 >> 16);
                            c.V1 = c.V1 + c.T2;
                            c.A0 = c.A0 + c.T2;
                            c.A1 = c.A1 + c.T2;
                            c.A2 = c.A2 + c.T2;
                            a.WriteU16(c.S2 + 8u, (ushort)c.V1);
                            a.WriteU16(c.S2 + 16u, (ushort)c.A0);
                            a.WriteU16(c.S2 + 32u, (ushort)c.A1);
                            a.WriteU16(c.S2 + 24u, (ushort)c.A2);
                        }
                        // S2+10 is 0 on the rebasing branch and holds S3 on the other.
                        a.WriteU16(c.S2 + 10u, (ushort)0u);
                        goto after_3;
                    }
                    // With the flag at 0, the globals go into S2 unchanged, third coordinates
                    // included. The largest compared halfword, S3, is kept at S2+10.
                    c.V1 = a.ReadU32(c.GP + 2892u);
                    c.A0 = a.ReadU32(c.GP + 2528u);
                    c.A1 = a.ReadU32(c.GP + 1780u);
                    c.A2 = a.ReadU32(c.GP + 2316u);
                    c.V0 = a.ReadU32(c.GP + 2492u);
                    a.WriteU16(c.S2 + 10u, (ushort)c.S3);
                    a.WriteU16(c.S2 + 4u, (ushort)c.V1);
                    a.WriteU16(c.S2 + 20u, (ushort)c.V1);
                    a.WriteU16(c.S2 + 28u, (ushort)c.A0);
                    a.WriteU16(c.S2 + 12u, (ushort)c.A0);
                    a.WriteU16(c.S2 + 8u, (ushort)c.A1);
                    a.WriteU16(c.S2 + 16u, (ushort)c.A1);
                    a.WriteU16(c.S2 + 32u, (ushort)c.A2);
                    a.WriteU16(c.S2 + 24u, (ushort)c.A2);
                    a.WriteU16(c.S2 + 6u, (ushort)c.V0);
                    a.WriteU16(c.S2 + 22u, (ushort)c.V0);
                    a.WriteU16(c.S2 + 14u, (ushort)c.V0);
                    a.WriteU16(c.S2 + 30u, (ushort)c.V0);
                    after_3:
                    c.A0 = 0x800A0000U;
                    // A second node is popped, this time for S2 itself. On success, after_4 stores
                    // its derived value plus 1 at S2+50, sets the node's byte +33 to 0x80, and
                    // calls func_80076C7C with the saved A0, FP and S2.
                    c.A0 = a.ReadU32(c.A0 + 5988);
                    if (c.A0 != 0) {
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = 0x800A0000U;
                        c.V0 = a.ReadU32(c.V0 + 6312);
                        a.WriteU32(c.SP + 88u, c.A0);
                        c.V0 = c.V0 - 1;
                        c.At = 0x800A0000U;
                        a.WriteU32(c.At + 5988u, c.V1);
                        c.At = 0x800A0000U;
                        a.WriteU32(c.At + 6312u, c.V0);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 4u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 8u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 12u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 16u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 20u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 24u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 28u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 32u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 36u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 40u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 44u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 48u, 0u);
                    } else {
                        c.A0 = 0x800F0000U;
                        c.A0 = c.A0 - 28352;
                        c.A1 = 1u;
                        c.RA = 0x8007757CU;
                        Courier_Crisis_game.func_8008F010(c, m);
                    }
                    // If this node cannot be obtained, the whole build is undone through
                    // release_node.
                    c.A3 = a.ReadU32(c.SP + 88u);
                    if (c.A3 != 0) {
                        c.V1 = 0xC4EC0000U;
                        goto after_4;
                    }
                    c.V1 = 0xC4EC0000U;
                    // release_node passes a non-empty list at S2+44 to func_8002B378. It then
                    // pushes S2 back on the free list (S2's first word takes the old head and the
                    // count rises by 1) and returns without touching the output block.
                    release_node:
                    c.A0 = a.ReadU32(c.S2 + 44u);
                    if (c.A0 != 0) {
                        c.RA = 0x800775A4U;
                        Courier_Crisis_game.func_8002B378(c, m);
                    }
                    if (c.S2 == 0) {
                        goto L_80076EC0;
                    }
                    c.V1 = 0x800A0000U;
                    c.V1 = a.ReadU32(c.V1 + 5988);
                    c.V0 = 0x800A0000U;
                    c.V0 = a.ReadU32(c.V0 + 6312);
                    c.At = 0x800A0000U;
                    a.WriteU32(c.At + 5988u, c.S2);
                    c.V0 = c.V0 + 1;
                    a.WriteU32(c.S2, c.V1);
                    c.At = 0x800A0000U;
                    a.WriteU32(c.At + 6312u, c.V0);
                    goto L_80076EC0;
                    after_4:
                    c.V0 = 0x800A0000U;
                    c.V0 = a.ReadU32(c.V0 + 5260);
                    c.V1 = c.V1 | 0x4EC5;
                    c.V0 = c.A3 - c.V0;
                    {
                        var m259 = ((long)(int)c.V0 * (long)(int)c.V1);
                        c.LO = (uint)m259;
                        c.HI = (uint)(m259 >> 32);
                    }
                    c.A0 = a.ReadU32(c.SP + 96u);
                    c.A1 = c.FP;
                    c.A2 = c.S2;
                    c.T3 = c.LO;
                    c.V0 = (uint)((int)c.T3 >> 2);
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.S2 + 50u, (ushort)c.V0);
                    c.V0 = 0x80u;
                    a.WriteU8(c.A3 + 33u, (byte)c.V0);
                    c.RA = 0x80077618U;
                    Courier_Crisis_game.func_80076C7C(c, m);
                }
                // This is the common tail for both found and newly built blocks. The output block
                // takes A2's low half at +2, shares S2's node list head at +44, and copies S2+34.
                c.T3 = a.ReadU16(c.SP + 104u);
                a.WriteU16(c.S6 + 2u, (ushort)c.T3);
                c.V0 = a.ReadU32(c.S2 + 44u);
                a.WriteU32(c.S6 + 44u, c.V0);
                c.V0 = a.ReadU16(c.S2 + 34u);
                a.WriteU16(c.S6 + 34u, (ushort)c.V0);
                // S6+40 holds the value derived from the list's head node, or 0xFFFF when the list
                // is empty. The derivation is the same as for node +44, except that the shift
                // right by 2 here is logical.
                c.A0 = a.ReadU32(c.S2 + 44u);
                if (c.A0 == 0) {
                    c.V1 = 0xC4EC0000U;
                } else {
                    c.V1 = 0xC4EC0000U;
                    c.V0 = 0x800A0000U;
                    c.V0 = a.ReadU32(c.V0 + 5260);
                    c.V1 = c.V1 | 0x4EC5;
                    c.V0 = c.A0 - c.V0;
                    {
                        var m260 = ((long)(int)c.V0 * (long)(int)c.V1);
                        c.LO = (uint)m260;
                        c.HI = (uint)(m260 >> 32);
                    }
                    c.T3 = c.LO;
                    c.V0 = c.T3 >> 2;
                    goto after_5;
                }
                c.V0 = 0xFFFFU;
                after_5:
                c.A0 = 0x800A0000U;
                // A further node is popped for S6. If none is available, S6+44 is cleared and the
                // function returns with S6+40 already written.
                c.A0 = a.ReadU32(c.A0 + 5988);
                if (c.A0 == 0) {
                    a.WriteU16(c.S6 + 40u, (ushort)c.V0);
                } else {
                    a.WriteU16(c.S6 + 40u, (ushort)c.V0);
                    c.V1 = a.ReadU32(c.A0);
                    c.V0 = 0x800A0000U;
                    c.V0 = a.ReadU32(c.V0 + 6312);
                    a.WriteU32(c.SP + 88u, c.A0);
                    c.V0 = c.V0 - 1;
                    c.At = 0x800A0000U;
                    a.WriteU32(c.At + 5988u, c.V1);
                    c.At = 0x800A0000U;
                    a.WriteU32(c.At + 6312u, c.V0);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 4u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 8u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 12u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 16u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 20u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 24u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 28u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 32u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 36u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 40u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 44u, 0u);
                    c.T3 = a.ReadU32(c.SP + 88u);
                    a.WriteU32(c.T3 + 48u, 0u);
                    goto after_6;
                }
                c.A0 = 0x800F0000U;
                c.A0 = c.A0 - 28352;
                c.A1 = 1u;
                c.RA = 0x8007775CU;
                Courier_Crisis_game.func_8008F010(c, m);
                after_6:
                c.A3 = a.ReadU32(c.SP + 88u);
                if (c.A3 != 0) {
                    c.V1 = 0xC4EC0000U;
                } else {
                    c.V1 = 0xC4EC0000U;
                    a.WriteU32(c.S6 + 44u, 0u);
                    goto L_80076EC0;
                }
                // On success, S6+50 gets the node's derived value plus 1. The node receives 0x60
                // at +33, the low half of the saved A3 at +36, 0 at +38, FP at +42, and at +40 the
                // halfword from the word table at 0x80090000+30560 indexed by the saved A0.
                c.V0 = 0x800A0000U;
                c.V0 = a.ReadU32(c.V0 + 5260);
                c.V1 = c.V1 | 0x4EC5;
                c.V0 = c.A3 - c.V0;
                {
                    var m261 = ((long)(int)c.V0 * (long)(int)c.V1);
                    c.LO = (uint)m261;
                    c.HI = (uint)(m261 >> 32);
                }
                c.T3 = c.LO;
                c.V0 = (uint)((int)c.T3 >> 2);
                c.V0 = c.V0 + 1u;
                a.WriteU16(c.S6 + 50u, (ushort)c.V0);
                c.V0 = 0x60u;
                a.WriteU8(c.A3 + 33u, (byte)c.V0);
                c.T3 = a.ReadU16(c.SP + 112u);
                a.WriteU16(c.A3 + 38u, (ushort)0u);
                a.WriteU16(c.A3 + 36u, (ushort)c.T3);
                c.T3 = a.ReadU32(c.SP + 96u);
                c.V1 = c.T3 << 2;
                c.At = 0x80090000U;
                c.At = c.At + c.V1;
                c.V0 = a.ReadU32(c.At + 30560u);
                a.WriteU16(c.A3 + 42u, (ushort)c.FP);
                a.WriteU16(c.A3 + 40u, (ushort)c.V0);
                // S3 is reloaded from the object table because until this point it held the
                // running maximum. The selected record's address is then recomputed into SP+84.
                c.At = 0x80090000U;
                c.At = c.At + c.V1;
                c.S3 = a.ReadU32(c.At + 30496u);
                c.V1 = a.ReadU32(c.S3 + 12u);
                c.V0 = c.FP << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = a.ReadU16(c.V0);
                c.V1 = a.ReadU32(c.S3 + 16u);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.SP + 84u, c.V1);
                // A non-zero first byte in that record requests one more node. If one is obtained,
                // its derived value plus 1 goes to +34 of the previous node and the byte is stored
                // as a word at +8 of the new node. If none is available, nothing further is
                // written.
                c.V0 = a.ReadU8(c.V1);
                if (c.V0 != 0) {
                    c.A0 = 0x800A0000U;
                    c.A0 = a.ReadU32(c.A0 + 5988);
                    if (c.A0 != 0) {
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = 0x800A0000U;
                        c.V0 = a.ReadU32(c.V0 + 6312);
                        a.WriteU32(c.SP + 88u, c.A0);
                        c.V0 = c.V0 - 1;
                        c.At = 0x800A0000U;
                        a.WriteU32(c.At + 5988u, c.V1);
                        c.At = 0x800A0000U;
                        a.WriteU32(c.At + 6312u, c.V0);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 4u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 8u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 12u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 16u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 20u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 24u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 28u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 32u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 36u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 40u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 44u, 0u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        a.WriteU32(c.T3 + 48u, 0u);
                    } else {
                        c.A0 = 0x800F0000U;
                        c.A0 = c.A0 - 28352;
                        c.A1 = 1u;
                        c.RA = 0x800778F8U;
                        Courier_Crisis_game.func_8008F010(c, m);
                    }
                    c.A0 = a.ReadU32(c.SP + 88u);
                    if (c.A0 == 0) {
                        c.V1 = 0xC4EC0000U;
                    } else {
                        c.V1 = 0xC4EC0000U;
                        c.V0 = 0x800A0000U;
                        c.V0 = a.ReadU32(c.V0 + 5260);
                        c.V1 = c.V1 | 0x4EC5;
                        c.V0 = c.A0 - c.V0;
                        {
                            var m262 = ((long)(int)c.V0 * (long)(int)c.V1);
                            c.LO = (uint)m262;
                            c.HI = (uint)(m262 >> 32);
                        }
                        c.V1 = a.ReadU32(c.SP + 84u);
                        c.T3 = c.LO;
                        c.V0 = (uint)((int)c.T3 >> 2);
                        c.V0 = c.V0 + 1u;
                        a.WriteU16(c.A3 + 34u, (ushort)c.V0);
                        c.V0 = a.ReadU8(c.V1);
                        a.WriteU32(c.A0 + 8u, c.V0);
                    }
                }
                // The angle is the signed halfword saved at SP+120, negated and shifted right 4
                // arithmetically. Example: 320 becomes -320 >> 4 = -20, which S1 then feeds to
                // every rcos and rsin call.
                c.T3 = a.ReadU16(c.SP + 120u);
                c.S1 = c.T3 << 16;
                c.S1 = (uint)((int)c.S1 >> 16);
                c.S1 = 0u - c.S1;
                c.S1 = (uint)((int)c.S1 >> 4);
                c.A0 = c.S1;
                c.RA = 0x8007795CU;
                Courier_Crisis_game.rcos(c, m);
                c.A0 = c.S1;
                c.S0 = c.V0;
                c.RA = 0x80077968U;
                Courier_Crisis_game.rsin(c, m);
                // Each output first coordinate is (cos << 4) * x - (sin << 4) * z plus the word
                // saved at SP+128, shifted right 16, using the low 32 bits of each product. For
                // this triple, x and z are S2+4 and S2+8. Example: cos 4096, sin 0, x 100 and an
                // offset of 0 give 4096 * 16 * 100 = 6,553,600, and 6,553,600 >> 16 = 100.
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 4);
                c.S0 = c.S0 << 4;
                {
                    var m263 = ((long)(int)c.S0 * (long)(int)c.V1);
                    c.LO = (uint)m263;
                    c.HI = (uint)(m263 >> 32);
                }
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 8);
                c.A1 = c.LO;
                c.V0 = c.V0 << 4;
                {
                    var m264 = ((long)(int)c.V0 * (long)(int)c.V1);
                    c.LO = (uint)m264;
                    c.HI = (uint)(m264 >> 32);
                }
                c.T3 = a.ReadU32(c.SP + 128u);
                c.A0 = c.S1;
                c.V1 = c.LO;
                c.V0 = c.A1 - c.V1;
                c.V0 = c.T3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU16(c.S6 + 4u, (ushort)c.V0);
                // The same sum is repeated for the other triples: S2+20/+24 into S6+20, S2+28/+32
                // into S6+28, and S2+12/+16 into S6+12. rcos and rsin are called again before each
                // one, with S1 unchanged.
                c.RA = 0x800779A8U;
                Courier_Crisis_game.rcos(c, m);
                c.A0 = c.S1;
                c.S0 = c.V0;
                c.RA = 0x800779B4U;
                Courier_Crisis_game.rsin(c, m);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 20);
                c.S0 = c.S0 << 4;
                {
                    var m265 = ((long)(int)c.S0 * (long)(int)c.V1);
                    c.LO = (uint)m265;
                    c.HI = (uint)(m265 >> 32);
                }
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 24);
                c.A1 = c.LO;
                c.V0 = c.V0 << 4;
                {
                    var m266 = ((long)(int)c.V0 * (long)(int)c.V1);
                    c.LO = (uint)m266;
                    c.HI = (uint)(m266 >> 32);
                }
                c.T3 = a.ReadU32(c.SP + 128u);
                c.A0 = c.S1;
                c.V1 = c.LO;
                c.V0 = c.A1 - c.V1;
                c.V0 = c.T3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU16(c.S6 + 20u, (ushort)c.V0);
                c.RA = 0x800779F4U;
                Courier_Crisis_game.rcos(c, m);
                c.A0 = c.S1;
                c.S0 = c.V0;
                c.RA = 0x80077A00U;
                Courier_Crisis_game.rsin(c, m);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 28);
                c.S0 = c.S0 << 4;
                {
                    var m267 = ((long)(int)c.S0 * (long)(int)c.V1);
                    c.LO = (uint)m267;
                    c.HI = (uint)(m267 >> 32);
                }
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 32);
                c.A1 = c.LO;
                c.V0 = c.V0 << 4;
                {
                    var m268 = ((long)(int)c.V0 * (long)(int)c.V1);
                    c.LO = (uint)m268;
                    c.HI = (uint)(m268 >> 32);
                }
                c.T3 = a.ReadU32(c.SP + 128u);
                c.A0 = c.S1;
                c.V1 = c.LO;
                c.V0 = c.A1 - c.V1;
                c.V0 = c.T3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU16(c.S6 + 28u, (ushort)c.V0);
                c.RA = 0x80077A40U;
                Courier_Crisis_game.rcos(c, m);
                c.A0 = c.S1;
                c.S0 = c.V0;
                c.RA = 0x80077A4CU;
                Courier_Crisis_game.rsin(c, m);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 12);
                c.S0 = c.S0 << 4;
                {
                    var m269 = ((long)(int)c.S0 * (long)(int)c.V1);
                    c.LO = (uint)m269;
                    c.HI = (uint)(m269 >> 32);
                }
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 16);
                c.A1 = c.LO;
                c.V0 = c.V0 << 4;
                {
                    var m270 = ((long)(int)c.V0 * (long)(int)c.V1);
                    c.LO = (uint)m270;
                    c.HI = (uint)(m270 >> 32);
                }
                c.T3 = a.ReadU32(c.SP + 128u);
                c.A0 = c.S1;
                c.V1 = c.LO;
                c.V0 = c.A1 - c.V1;
                c.V0 = c.T3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU16(c.S6 + 12u, (ushort)c.V0);
                // Third coordinates combine the pair the other way: (sin << 4) * x + (cos << 4) *
                // z plus the word saved at SP+144, shifted right 16. rsin is called first here, so
                // S0 holds the sine.
                c.RA = 0x80077A8CU;
                Courier_Crisis_game.rsin(c, m);
                c.A0 = c.S1;
                c.S0 = c.V0;
                c.RA = 0x80077A98U;
                Courier_Crisis_game.rcos(c, m);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 4);
                c.S0 = c.S0 << 4;
                {
                    var m271 = ((long)(int)c.S0 * (long)(int)c.V1);
                    c.LO = (uint)m271;
                    c.HI = (uint)(m271 >> 32);
                }
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 8);
                c.A1 = c.LO;
                c.V0 = c.V0 << 4;
                {
                    var m272 = ((long)(int)c.V0 * (long)(int)c.V1);
                    c.LO = (uint)m272;
                    c.HI = (uint)(m272 >> 32);
                }
                c.T3 = a.ReadU32(c.SP + 144u);
                c.A0 = c.S1;
                c.V1 = c.LO;
                c.V0 = c.A1 + c.V1;
                c.V0 = c.T3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU16(c.S6 + 8u, (ushort)c.V0);
                c.RA = 0x80077AD8U;
                Courier_Crisis_game.rsin(c, m);
                c.A0 = c.S1;
                c.S0 = c.V0;
                c.RA = 0x80077AE4U;
                Courier_Crisis_game.rcos(c, m);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 12);
                c.S0 = c.S0 << 4;
                {
                    var m273 = ((long)(int)c.S0 * (long)(int)c.V1);
                    c.LO = (uint)m273;
                    c.HI = (uint)(m273 >> 32);
                }
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 16);
                c.A1 = c.LO;
                c.V0 = c.V0 << 4;
                {
                    var m274 = ((long)(int)c.V0 * (long)(int)c.V1);
                    c.LO = (uint)m274;
                    c.HI = (uint)(m274 >> 32);
                }
                c.T3 = a.ReadU32(c.SP + 144u);
                c.A0 = c.S1;
                c.V1 = c.LO;
                c.V0 = c.A1 + c.V1;
                c.V0 = c.T3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU16(c.S6 + 16u, (ushort)c.V0);
                c.RA = 0x80077B24U;
                Courier_Crisis_game.rsin(c, m);
                c.A0 = c.S1;
                c.S0 = c.V0;
                c.RA = 0x80077B30U;
                Courier_Crisis_game.rcos(c, m);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 28);
                c.S0 = c.S0 << 4;
                {
                    var m275 = ((long)(int)c.S0 * (long)(int)c.V1);
                    c.LO = (uint)m275;
                    c.HI = (uint)(m275 >> 32);
                }
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 32);
                c.A1 = c.LO;
                c.V0 = c.V0 << 4;
                {
                    var m276 = ((long)(int)c.V0 * (long)(int)c.V1);
                    c.LO = (uint)m276;
                    c.HI = (uint)(m276 >> 32);
                }
                c.T3 = a.ReadU32(c.SP + 144u);
                c.A0 = c.S1;
                c.V1 = c.LO;
                c.V0 = c.A1 + c.V1;
                c.V0 = c.T3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU16(c.S6 + 32u, (ushort)c.V0);
                c.RA = 0x80077B70U;
                Courier_Crisis_game.rsin(c, m);
                c.A0 = c.S1;
                c.S0 = c.V0;
                c.RA = 0x80077B7CU;
                Courier_Crisis_game.rcos(c, m);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 20);
                c.S0 = c.S0 << 4;
                {
                    var m277 = ((long)(int)c.S0 * (long)(int)c.V1);
                    c.LO = (uint)m277;
                    c.HI = (uint)(m277 >> 32);
                }
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 24);
                c.A0 = c.LO;
                c.V0 = c.V0 << 4;
                {
                    var m278 = ((long)(int)c.V0 * (long)(int)c.V1);
                    c.LO = (uint)m278;
                    c.HI = (uint)(m278 >> 32);
                }
                c.T3 = a.ReadU32(c.SP + 144u);
                c.V1 = c.LO;
                c.V0 = c.A0 + c.V1;
                c.V0 = c.T3 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU16(c.S6 + 24u, (ushort)c.V0);
                // Second coordinates are not rotated. Each is S2's value plus the upper half of
                // the word saved at SP+136, shifted arithmetically. Example: 0x00050000 adds 5 and
                // 0xFFFF0000 subtracts 1. S6+10 gets the same sum taken from S2+10.
                c.T3 = a.ReadU32(c.SP + 136u);
                c.V0 = a.ReadU16(c.S2 + 6);
                c.V1 = (uint)((int)c.T3 >> 16);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.S6 + 6u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 22);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.S6 + 22u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 14);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.S6 + 14u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 30);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.S6 + 30u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 10);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.S6 + 10u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 10);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.S6 + 10u, (ushort)c.V0);
                // The test here is for A2 exactly equal to 0x480, not the masked test used
                // earlier. On a match, S6+2 becomes 1152 plus the entry's byte at +2, with that
                // byte forced to 1 first if it was 0, using the reloaded object in S3. Any other
                // A2 stores its low half at S6+2 again.
                c.T3 = a.ReadU32(c.SP + 104u);
                c.V0 = 0x480u;
                if (c.T3 != c.V0) {
                    c.A1 = c.FP << 2;
                } else {
                    c.A1 = c.FP << 2;
                    c.V0 = a.ReadU32(c.S3 + 12u);
                    c.V1 = c.A1 + c.V0;
                    c.V0 = a.ReadU8(c.V1 + 2);
                    if (c.V0 != 0) {
                        c.V0 = 0x1u;
                    } else {
                        c.V0 = 0x1u;
                        a.WriteU8(c.V1 + 2u, (byte)c.V0);
                    }
                    c.V0 = a.ReadU32(c.S3 + 12u);
                    c.V0 = c.A1 + c.V0;
                    c.V0 = a.ReadU8(c.V0 + 2);
                    c.V0 = c.V0 + 1152u;
                    a.WriteU16(c.S6 + 2u, (ushort)c.V0);
                    goto L_80076EC0;
                }
                c.T3 = a.ReadU16(c.SP + 104u);
                a.WriteU16(c.S6 + 2u, (ushort)c.T3);
                // This is the single exit. It restores RA, FP and S0 to S7 from the frame and
                // releases the 192 bytes.
                L_80076EC0:
                c.RA = a.ReadU32(c.SP + 188u);
                c.FP = a.ReadU32(c.SP + 184u);
                c.S7 = a.ReadU32(c.SP + 180u);
                c.S6 = a.ReadU32(c.SP + 176u);
                c.S5 = a.ReadU32(c.SP + 172u);
                c.S4 = a.ReadU32(c.SP + 168u);
                c.S3 = a.ReadU32(c.SP + 164u);
                c.S2 = a.ReadU32(c.SP + 160u);
                c.S1 = a.ReadU32(c.SP + 156u);
                c.S0 = a.ReadU32(c.SP + 152u);
                c.SP = c.SP + 192;
                return;
            }
    }
}
