/*
 * Fills empty slots with objects and their point-node lists, and places a single object with a
 * rotation, scale and translation matrix. func_80030B1C walks a slot count read through GP. For
 * each empty slot it gets an object from func_8002B224, gives it a 52-byte node from the free list
 * headed at 0x800A1764, shifts the object's linked nodes so the head point becomes the origin, and
 * appends copies of a chosen node. func_80031198 stores an angle in an object, makes sure the
 * object owns a node from the same pool, builds that node with RotMatrix, ScaleMatrix and
 * TransMatrix, and links the object into a 32-byte table entry. Both functions keep the same
 * per-object record at offset 50: the node's pool index plus one, with zero meaning no node,
 * measured from the pool base word at 0x800A148C.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// A0 is zeroed before func_8002D364, and that call's V0 is kept at SP+32 for the whole call.
    /// When it is zero, nodes flagged 0x100 are not shifted. The outer loop counts slots in FP. S7
    /// walks the word array at 0x800A1D1C, S6 holds the matching byte offset (FP*4) and S4 walks
    /// the flag byte array at 0x800A1F1C. Slot 2, for example, uses word 0x800A1D24, offset 8 and
    /// flag byte 0x800A1F1E.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]         /*80030B1C*/
    public static void func_80030B1C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Reserves a 104-byte frame and saves RA, FP and S0-S7 there. The epilogue restores them
        // from the same slots, so the registers used as loop state are handed back unchanged to
        // the caller.
        c.SP = c.SP - 104u;
        c.A0 = 0u;
        a.WriteU32(c.SP + 100u, c.RA);
        a.WriteU32(c.SP + 96u, c.FP);
        a.WriteU32(c.SP + 92u, c.S7);
        a.WriteU32(c.SP + 88u, c.S6);
        a.WriteU32(c.SP + 84u, c.S5);
        a.WriteU32(c.SP + 80u, c.S4);
        a.WriteU32(c.SP + 76u, c.S3);
        a.WriteU32(c.SP + 72u, c.S2);
        a.WriteU32(c.SP + 68u, c.S1);
        a.WriteU32(c.SP + 64u, c.S0);
        c.RA = 0x80030B50u;
        func_8002D364(c, m);
        // The slot count is the word at GP+1056. Zero or a negative value skips all work. The
        // count is read again after each slot, so a change made by a called function takes effect
        // at once.
        c.V1 = a.ReadU32(c.GP + 1056u);
        c.FP = 0u;
        if ((int)c.V1 <= 0) {
            a.WriteU32(c.SP + 32u, c.V0);
        } else {
            a.WriteU32(c.SP + 32u, c.V0);
            c.S7 = 0x800A0000u;
            c.S7 = c.S7 + 7452u;
            c.S6 = 0u;
            c.S4 = 0x800A0000u;
            c.S4 = c.S4 + 7964u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S7);
                // Only an empty slot (word zero) is filled. For an occupied slot, only the
                // pointers and the counter move on.
                if (c.V0 == 0u) {
                    c.RA = 0x80030B8Cu;
                    func_8002B224(c, m);
                    c.S1 = c.V0;
                    // When func_8002B224 returns no object, the setup is skipped, but the flag-bit
                    // test and the wait loop further down still run for this slot.
                    if (c.S1 == 0u) {
                        c.A0 = c.S1;
                    } else {
                        c.A0 = c.S1;
                        // func_8005E19C receives the object, two words read through GP, the block
                        // at 0x800A219C in A3 and, as its fifth argument on the stack, the slot
                        // number FP.
                        c.A1 = a.ReadU32(c.GP + 1820u);
                        c.A2 = a.ReadU32(c.GP + 2508u);
                        c.S0 = 0x800A0000u;
                        c.S0 = c.S0 + 8604u;
                        c.A3 = c.S0;
                        a.WriteU32(c.SP + 16u, c.FP);
                        c.RA = 0x80030BB4u;
                        func_8005E19C(c, m);
                        // func_8005E2D8 receives the same 0x800A219C block with a GP word and
                        // zero. func_8005E3D4 later gets that block again, written as 0x800A2308
                        // minus 364.
                        c.A1 = a.ReadU32(c.GP + 1068u);
                        c.A0 = c.S0;
                        c.A2 = 0u;
                        c.RA = 0x80030BC4u;
                        func_8005E2D8(c, m);
                        c.A0 = 0x800A0000u;
                        // Pops the head of the free node list. The head's first word is its next
                        // pointer and becomes the new head, the free count at 0x800A18A8 drops by
                        // one, and all 13 words (52 bytes) of the taken node are cleared through
                        // the pointer kept at SP+24.
                        c.A0 = a.ReadU32(c.A0 + 5988u);
                        if (c.A0 != 0u) {
                            c.V1 = a.ReadU32(c.A0);
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 6312u);
                            a.WriteU32(c.SP + 24u, c.A0);
                            c.V0 = c.V0 - 1u;
                            c.At = 0x800A0000u;
                            a.WriteU32(c.At + 5988u, c.V1);
                            c.At = 0x800A0000u;
                            a.WriteU32(c.At + 6312u, c.V0);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 4u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 8u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 12u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 16u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 20u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 24u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 28u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 32u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 36u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 40u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 44u, 0u);
                            c.T7 = a.ReadU32(c.SP + 24u);
                            a.WriteU32(c.T7 + 48u, 0u);
                        } else {
                            // With the free list empty, no node is taken and func_8008F010 is
                            // called with a fixed address and 1.
                            c.A0 = 0x800F0000u;
                            c.A0 = c.A0 - 28352u;
                            c.A1 = 1u;
                            c.RA = 0x80030CB0u;
                            func_8008F010(c, m);
                        }
                        c.S0 = a.ReadU32(c.SP + 24u);
                        // Records the node in the object's halfword +50 as its pool index plus
                        // one, and stores zero when there is no node.
                        if (c.S0 == 0u) {
                            c.V1 = 3303800832u;
                            a.WriteU16(c.S1 + 50u, (ushort)0);
                        } else {
                            c.V1 = 3303800832u;
                            c.V0 = 0x800A0000u;
                            c.V0 = a.ReadU32(c.V0 + 5260u);
                            // The byte offset from the pool base at 0x800A148C is multiplied by
                            // this constant. The low word, shifted right by 2, is the record
                            // index, which is then stored plus one. func_80031198 reverses this as
                            // base + (stored - 1) * 52, so a node at base + 104 is stored as 3.
                            c.V1 = c.V1 | 20165u;
                            c.V0 = c.S0 - c.V0;
                            long product = (long)(int)c.V0 * (long)(int)c.V1;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 2);
                            c.V0 = c.V0 + 1u;
                            a.WriteU16(c.S1 + 50u, (ushort)c.V0);
                        }
                        // Bit 1 of the slot's flag byte copies bit 7 of the word at 0x800A2308.
                        // The node's byte +32 takes the low seven bits of that word, and byte +33
                        // is set to 128.
                        c.V0 = 0x800A0000u;
                        c.V0 = a.ReadU32(c.V0 + 8968u);
                        c.V0 = c.V0 & 128u;
                        if (c.V0 != 0u) {
                            c.V0 = a.ReadU8(c.S4);
                            c.V0 = c.V0 | 2u;
                        } else {
                            c.V0 = a.ReadU8(c.S4);
                            c.V0 = c.V0 & 253u;
                        }
                        a.WriteU8(c.S4, (byte)c.V0);
                        c.V0 = 0x800A0000u;
                        c.V0 = a.ReadU32(c.V0 + 8968u);
                        c.T7 = 0x800A0000u;
                        c.T7 = c.T7 + 8968u;
                        c.A0 = c.T7 - 364u;
                        c.A1 = c.S1;
                        c.V1 = 128u;
                        a.WriteU8(c.S0 + 33u, (byte)c.V1);
                        c.V0 = c.V0 & 127u;
                        a.WriteU8(c.S0 + 32u, (byte)c.V0);
                        // The object goes into the slot only after its node fields are set. From
                        // the next pass on, the slot counts as taken.
                        a.WriteU32(c.S7, c.S1);
                        c.RA = 0x80030D50u;
                        func_8005E3D4(c, m);
                        // Bit 0 of the flag byte follows whether the word at 0x800A21C0 is
                        // nonzero. Near the end of the pass, that bit decides whether flagged
                        // nodes are handed to func_8003041C.
                        c.V0 = 0x800A0000u;
                        c.V0 = a.ReadU32(c.V0 + 8640u);
                        if (c.V0 != 0u) {
                            c.V0 = a.ReadU8(c.S4);
                            c.V0 = c.V0 | 1u;
                        } else {
                            c.V0 = a.ReadU8(c.S4);
                            c.V0 = c.V0 & 254u;
                        }
                        a.WriteU8(c.S4, (byte)c.V0);
                        // T2 is the head of the object's node list at +44. Its point at +20/+24,
                        // read as signed halfwords, becomes the origin held in T3/T4. Three times
                        // each coordinate goes into the per-slot halfword pair at 0x800A1F9C + S6,
                        // so a head point of (10, -4) stores 30 and -12.
                        c.T2 = a.ReadU32(c.S1 + 44u);
                        c.A1 = (uint)(short)a.ReadU16(c.T2 + 20u);
                        c.S2 = 0u;
                        c.T4 = a.ReadU16(c.T2 + 24u);
                        c.A0 = a.ReadU32(c.GP + 2508u);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.V1 = c.T4 << 16;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.At = 0x800A0000u;
                        c.At = c.At + c.S6;
                        a.WriteU16(c.At + 8092u, (ushort)c.V0);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.At = 0x800A0000u;
                        c.At = c.At + c.S6;
                        a.WriteU16(c.At + 8094u, (ushort)c.V0);
                        // S5 is a count read from the table at GP+2508. The halfword at +18 is a
                        // byte offset to a block indexed by S6, so slot FP reads the halfword at
                        // table + offset + FP*4. The halfword after it is used later for each
                        // appended node.
                        c.V0 = a.ReadU16(c.A0 + 18u);
                        c.T5 = 0u;
                        c.S1 = 0u;
                        c.A0 = c.A0 + c.V0;
                        c.A0 = c.S6 + c.A0;
                        c.S5 = a.ReadU16(c.A0);
                        if (c.T2 == 0u) {
                            c.T3 = c.A1;
                        } else {
                            c.T3 = c.A1;
                            // T6 = S5 - 5 turns node byte +32 into a position among unflagged
                            // nodes, and the node at that position becomes the copy source S1.
                            // With S5 = 8 and byte value 4, the unflagged node at position 1 (the
                            // second) is chosen. If no node matches, S1 stays zero.
                            c.T6 = c.S5 - 5u;
                            do {
                                Interrupts.Poll(c, m);
                                c.T7 = a.ReadU32(c.SP + 32u);
                                // When the func_8002D364 result is zero, nodes with bit 0x100 of
                                // +26 set keep their coordinates. Every other node has T3 taken
                                // from its four x halfwords (+4, +12, +20, +28) and T4 from its
                                // four y halfwords (+8, +16, +24, +32). T3 and T4 were read before
                                // the loop, so shifting the head does not change the amount used
                                // for later nodes.
                                bool skipShift = false;
                                if (c.T7 == 0u) {
                                    c.V0 = a.ReadU16(c.T2 + 26u);
                                    c.V0 = c.V0 & 256u;
                                    skipShift = c.V0 != 0u;
                                    c.S2 = c.T2;
                                }
                                if (!skipShift) {
                                    c.V0 = a.ReadU16(c.T2 + 4u);
                                    c.V1 = a.ReadU16(c.T2 + 12u);
                                    c.A0 = a.ReadU16(c.T2 + 20u);
                                    c.A1 = a.ReadU16(c.T2 + 28u);
                                    c.A2 = a.ReadU16(c.T2 + 8u);
                                    c.A3 = a.ReadU16(c.T2 + 16u);
                                    c.T0 = a.ReadU16(c.T2 + 24u);
                                    c.T1 = a.ReadU16(c.T2 + 32u);
                                    c.V0 = c.V0 - c.T3;
                                    c.V1 = c.V1 - c.T3;
                                    c.A0 = c.A0 - c.T3;
                                    c.A1 = c.A1 - c.T3;
                                    c.A2 = c.A2 - c.T4;
                                    c.A3 = c.A3 - c.T4;
                                    c.T0 = c.T0 - c.T4;
                                    c.T1 = c.T1 - c.T4;
                                    a.WriteU16(c.T2 + 4u, (ushort)c.V0);
                                    a.WriteU16(c.T2 + 12u, (ushort)c.V1);
                                    a.WriteU16(c.T2 + 20u, (ushort)c.A0);
                                    a.WriteU16(c.T2 + 28u, (ushort)c.A1);
                                    a.WriteU16(c.T2 + 8u, (ushort)c.A2);
                                    a.WriteU16(c.T2 + 16u, (ushort)c.A3);
                                    a.WriteU16(c.T2 + 24u, (ushort)c.T0);
                                    a.WriteU16(c.T2 + 32u, (ushort)c.T1);
                                    c.S2 = c.T2;
                                }
                                // Each visited node becomes S2, so S2 is the tail when the walk
                                // ends, and the copies below are linked after it.
                                c.V0 = a.ReadU16(c.S2 + 26u);
                                c.V0 = c.V0 & 256u;
                                if (c.V0 == 0u) {
                                    c.V0 = a.ReadU8(c.S0 + 32u);
                                    c.V0 = c.V0 - c.T6;
                                    if (c.V0 == c.T5) {
                                        c.S1 = c.S2;
                                    }
                                    c.T5 = c.T5 + 1u;
                                }
                                // The first word of each node is its next pointer, and a zero ends
                                // the walk.
                                c.T2 = a.ReadU32(c.T2);
                            } while (c.T2 != 0u);
                        }
                        if (c.S5 == 0u) {
                            c.S3 = 0u;
                        } else {
                            // Appends S5 new nodes. Each is popped from the free list in the same
                            // way as the object's own node.
                            c.S3 = 0u;
                            do {
                                Interrupts.Poll(c, m);
                                c.A0 = 0x800A0000u;
                                c.A0 = a.ReadU32(c.A0 + 5988u);
                                if (c.A0 != 0u) {
                                    c.V1 = a.ReadU32(c.A0);
                                    c.V0 = 0x800A0000u;
                                    c.V0 = a.ReadU32(c.V0 + 6312u);
                                    a.WriteU32(c.SP + 24u, c.A0);
                                    c.V0 = c.V0 - 1u;
                                    c.At = 0x800A0000u;
                                    a.WriteU32(c.At + 5988u, c.V1);
                                    c.At = 0x800A0000u;
                                    a.WriteU32(c.At + 6312u, c.V0);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 4u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 8u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 12u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 16u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 20u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 24u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 28u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 32u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 36u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 40u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 44u, 0u);
                                    c.T7 = a.ReadU32(c.SP + 24u);
                                    a.WriteU32(c.T7 + 48u, 0u);
                                    c.A1 = c.S1;
                                } else {
                                    c.A0 = 0x800F0000u;
                                    c.A0 = c.A0 - 28352u;
                                    c.A1 = 1u;
                                    c.RA = 0x80030FA8u;
                                    func_8008F010(c, m);
                                }
                                c.S0 = a.ReadU32(c.SP + 24u);
                                c.A2 = 52u;
                                c.A0 = c.S0;
                                // The new node is linked after the current tail S2 before it is
                                // filled. func_80013A44 then runs with the new node, A1 and a
                                // length of 52.
                                a.WriteU32(c.S2, c.S0);
                                c.RA = 0x80030FBCu;
                                func_80013A44(c, m);
                                // After func_80013A44, the link word and fields +40, +46, +48 and
                                // +50 are cleared, so the new node ends the list. Its +6/+14 are
                                // copied from the source's +22/+30, and its +22/+30 get the
                                // source's +6/+14 negated.
                                a.WriteU32(c.S0, 0u);
                                a.WriteU16(c.S0 + 46u, (ushort)0);
                                a.WriteU16(c.S0 + 48u, (ushort)0);
                                a.WriteU16(c.S0 + 50u, (ushort)0);
                                a.WriteU32(c.S0 + 40u, 0u);
                                c.V0 = a.ReadU16(c.S1 + 22u);
                                a.WriteU16(c.S0 + 6u, (ushort)c.V0);
                                c.V0 = a.ReadU16(c.S1 + 30u);
                                a.WriteU16(c.S0 + 14u, (ushort)c.V0);
                                c.V0 = a.ReadU16(c.S1 + 6u);
                                c.V0 = 0u - c.V0;
                                a.WriteU16(c.S0 + 22u, (ushort)c.V0);
                                c.V1 = a.ReadU16(c.S1 + 14u);
                                c.V0 = a.ReadU32(c.GP + 2508u);
                                c.V1 = 0u - c.V1;
                                a.WriteU16(c.S0 + 30u, (ushort)c.V1);
                                // +34 takes the halfword that follows the count in the same
                                // per-slot table entry.
                                c.V1 = a.ReadU16(c.V0 + 18u);
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.S6 + c.V0;
                                c.V0 = a.ReadU16(c.V0 + 2u);
                                c.A0 = c.S0;
                                a.WriteU16(c.S0 + 34u, (ushort)c.V0);
                                c.RA = 0x80031028u;
                                func_8005A20C(c, m);
                                // Clearing bit 0x100 of +26 after func_8005A20C leaves the new
                                // node unflagged. S2 then moves to it, so the next copy is linked
                                // after it.
                                c.V0 = a.ReadU16(c.S0 + 26u);
                                c.V0 = c.V0 & 65279u;
                                a.WriteU16(c.S0 + 26u, (ushort)c.V0);
                                c.S2 = a.ReadU32(c.S2);
                                // S1 moves on to the next node whose bit 0x100 is clear, or to
                                // zero at the end of the list. This way each copy takes the next
                                // unflagged source.
                                do {
                                    Interrupts.Poll(c, m);
                                    c.S1 = a.ReadU32(c.S1);
                                    if (c.S1 == 0u) {
                                        break;
                                    }
                                    c.V0 = a.ReadU16(c.S1 + 26u);
                                    c.V0 = c.V0 & 256u;
                                } while (c.V0 != 0u);
                                c.S3 = c.S3 + 1u;
                                c.V0 = (uint)((int)c.S3 < (int)c.S5 ? 1 : 0);
                            } while (c.V0 != 0u);
                        }
                    }
                    // With bit 0 of the flag byte set, each node of the slot's object that has bit
                    // 0x100 goes to func_8003041C, with its byte +10, its signed halfword +34 and
                    // 960.
                    c.V0 = a.ReadU8(c.S4);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 != 0u) {
                        c.V0 = a.ReadU32(c.S7);
                        c.S0 = a.ReadU32(c.V0 + 44u);
                        if (c.S0 != 0u) {
                            do {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU16(c.S0 + 26u);
                                c.V0 = c.V0 & 256u;
                                if (c.V0 != 0u) {
                                    c.A0 = a.ReadU8(c.S0 + 10u);
                                    c.A1 = (uint)(short)a.ReadU16(c.S0 + 34u);
                                    c.A2 = 960u;
                                    c.RA = 0x800310C0u;
                                    func_8003041C(c, m);
                                }
                                c.S0 = a.ReadU32(c.S0);
                            } while (c.S0 != 0u);
                        }
                    }
                    // func_8005A6CC runs at least once, then again until the signed halfword at
                    // 0x800A1910 reads zero. The next slot is not started before that.
                    do {
                        Interrupts.Poll(c, m);
                        c.RA = 0x800310D8u;
                        func_8005A6CC(c, m);
                        c.V0 = 0x800A0000u;
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 6416u);
                    } while (c.V0 != 0u);
                }
                // Moves to the next slot: the word pointer and the offset advance by 4 and the
                // flag byte pointer by 1.
                c.S7 = c.S7 + 4u;
                c.V0 = a.ReadU32(c.GP + 1056u);
                c.S6 = c.S6 + 4u;
                c.FP = c.FP + 1u;
                c.V0 = (uint)((int)c.FP < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S4 = c.S4 + 1u;
            }
            c.S4 = c.S4 + 1u;
        }
        c.RA = a.ReadU32(c.SP + 100u);
        c.FP = a.ReadU32(c.SP + 96u);
        c.S7 = a.ReadU32(c.SP + 92u);
        c.S6 = a.ReadU32(c.SP + 88u);
        c.S5 = a.ReadU32(c.SP + 84u);
        c.S4 = a.ReadU32(c.SP + 80u);
        c.S3 = a.ReadU32(c.SP + 76u);
        c.S2 = a.ReadU32(c.SP + 72u);
        c.S1 = a.ReadU32(c.SP + 68u);
        c.S0 = a.ReadU32(c.SP + 64u);
        c.SP = c.SP + 104u;
    }
    /// <summary>
    /// A0 selects a 32-byte table entry and A1 is the object. A2 and A3 are the x and y
    /// translation. The caller's stack words +16, +20, +24 and +28, read here at +144 to +156 past
    /// the 128-byte frame, hold the z translation, the angle, and the inputs for the z and x scale.
    /// Returns 1 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]         /*80031198*/
    public static void func_80031198(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Reserves a 128-byte frame and saves RA, FP and S0-S7. The arguments are moved into saved
        // registers because they are needed after several calls.
        c.SP = c.SP - 128u;
        a.WriteU32(c.SP + 96u, c.S2);
        c.S2 = a.ReadU32(c.SP + 148u);
        a.WriteU32(c.SP + 108u, c.S5);
        c.S5 = c.A0;
        a.WriteU32(c.SP + 92u, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 100u, c.S3);
        c.S3 = c.A2;
        a.WriteU32(c.SP + 104u, c.S4);
        c.V0 = 32768u;
        a.WriteU32(c.SP + 124u, c.RA);
        a.WriteU32(c.SP + 120u, c.FP);
        a.WriteU32(c.SP + 116u, c.S7);
        a.WriteU32(c.SP + 112u, c.S6);
        a.WriteU32(c.SP + 88u, c.S0);
        // The angle is stored at the object's +38. A value of exactly 32768 also sets bit 0x10 of
        // byte +27.
        a.WriteU16(c.S1 + 38u, (ushort)c.S2);
        c.S6 = a.ReadU32(c.SP + 144u);
        c.FP = a.ReadU32(c.SP + 152u);
        c.S7 = a.ReadU32(c.SP + 156u);
        if (c.S2 != c.V0) {
            c.S4 = c.A3;
        } else {
            c.S4 = c.A3;
            c.V0 = a.ReadU8(c.S1 + 27u);
            c.V0 = c.V0 | 16u;
            a.WriteU8(c.S1 + 27u, (byte)c.V0);
        }
        // func_80076D38 gets the word at 0x800A1878, 5, 385 and 0 in registers. Its six stack
        // words are 0, the three translation values shifted left by 16, 0 and the object.
        c.A0 = 0x800A0000u;
        c.A0 = a.ReadU32(c.A0 + 6264u);
        c.A1 = 5u;
        c.V0 = c.S3 << 16;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = c.S4 << 16;
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = c.S6 << 16;
        c.A2 = 385u;
        c.A3 = 0u;
        a.WriteU32(c.SP + 16u, 0u);
        a.WriteU32(c.SP + 28u, c.V0);
        a.WriteU32(c.SP + 32u, 0u);
        a.WriteU32(c.SP + 36u, c.S1);
        c.RA = 0x8003123Cu;
        func_80076D38(c, m);
        // The object's +50 holds its node index plus one. Zero means the object has no node, so
        // one is popped from the free list, recorded and given 96 in byte +33.
        c.V0 = a.ReadU16(c.S1 + 50u);
        if (c.V0 == 0u) {
            c.V0 = c.V0 - 1u;
            c.A0 = 0x800A0000u;
            c.A0 = a.ReadU32(c.A0 + 5988u);
            if (c.A0 != 0u) {
                c.V1 = a.ReadU32(c.A0);
                c.V0 = 0x800A0000u;
                c.V0 = a.ReadU32(c.V0 + 6312u);
                a.WriteU32(c.SP + 80u, c.A0);
                c.V0 = c.V0 - 1u;
                c.At = 0x800A0000u;
                a.WriteU32(c.At + 5988u, c.V1);
                c.At = 0x800A0000u;
                a.WriteU32(c.At + 6312u, c.V0);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 4u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 8u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 12u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 16u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 20u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 24u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 28u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 32u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 36u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 40u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 44u, 0u);
                c.T0 = a.ReadU32(c.SP + 80u);
                a.WriteU32(c.T0 + 48u, 0u);
            } else {
                // With the free list empty, no node is popped and func_8008F010 is called with a
                // fixed address and 1.
                c.A0 = 0x800F0000u;
                c.A0 = c.A0 - 28352u;
                c.A1 = 1u;
                c.RA = 0x80031370u;
                func_8008F010(c, m);
            }
            c.S0 = a.ReadU32(c.SP + 80u);
            if (c.S0 == 0u) {
                c.V1 = 3303800832u;
                a.WriteU16(c.S1 + 50u, (ushort)0);
            } else {
                c.V1 = 3303800832u;
                c.V0 = 0x800A0000u;
                c.V0 = a.ReadU32(c.V0 + 5260u);
                c.V1 = c.V1 | 20165u;
                c.V0 = c.S0 - c.V0;
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 2);
                c.V0 = c.V0 + 1u;
                a.WriteU16(c.S1 + 50u, (ushort)c.V0);
            }
            c.V0 = 96u;
            a.WriteU8(c.S0 + 33u, (byte)c.V0);
        } else {
            // Otherwise the stored value minus one is the index, and the node address is base +
            // index * 52, built as ((index * 3) * 4 + index) * 4. A stored 3 gives index 2 and
            // base + 104. An index above 32767 leaves S0 at zero.
            c.V0 = c.V0 - 1u;
            c.A0 = c.V0 & 65535u;
            c.V0 = 32767u;
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.S0 = 0u;
            } else {
                c.S0 = 0u;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 0x800A0000u;
                c.V1 = a.ReadU32(c.V1 + 5260u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S0 = c.V1 + c.V0;
            }
        }
        // RotMatrix reads the short vector (0, angle >> 4, 0) at SP+72 and writes into the node.
        // Only the y component is set, and the angle is divided by 16 with an arithmetic shift.
        c.A0 = c.SP + 72u;
        c.A1 = c.S0;
        c.V0 = (uint)((int)c.S2 >> 4);
        a.WriteU16(c.SP + 72u, (ushort)0);
        a.WriteU16(c.SP + 74u, (ushort)c.V0);
        a.WriteU16(c.SP + 76u, (ushort)0);
        c.RA = 0x800313D0u;
        RotMatrix(c, m);
        // Each scale input is shifted left by 12 and divided through a high-word multiply. The
        // high word plus the value is shifted right by 5, and the sign bit is subtracted, which
        // adds one for negative values and rounds toward zero. The y scale is fixed at 4096, the
        // library's fixed-point 1.0.
        c.V0 = 2290614272u;
        c.V0 = c.V0 | 34953u;
        c.V1 = c.S7 << 12;
        long product2 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product2;
        c.HI = (uint)(product2 >> 32);
        c.T1 = c.HI;
        c.A2 = c.FP << 12;
        long product3 = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)product3;
        c.HI = (uint)(product3 >> 32);
        c.A0 = c.S0;
        c.A1 = c.SP + 56u;
        c.V0 = 4096u;
        a.WriteU32(c.SP + 60u, c.V0);
        c.V0 = c.T1 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 5);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 56u, c.V0);
        c.A3 = c.HI;
        c.V0 = c.A3 + c.A2;
        c.V0 = (uint)((int)c.V0 >> 5);
        c.A2 = (uint)((int)c.A2 >> 31);
        c.V0 = c.V0 - c.A2;
        a.WriteU32(c.SP + 64u, c.V0);
        c.RA = 0x80031430u;
        ScaleMatrix(c, m);
        // TransMatrix sets the node's translation to (A2, A3, stack z), stored as a word vector at
        // SP+40.
        c.A0 = c.S0;
        c.A1 = c.SP + 40u;
        a.WriteU32(c.SP + 40u, c.S3);
        a.WriteU32(c.SP + 44u, c.S4);
        a.WriteU32(c.SP + 48u, c.S6);
        c.RA = 0x80031448u;
        TransMatrix(c, m);
        // The object's +50 is recomputed from S0 with the same index-plus-one rule, or set to zero
        // when no node was found.
        if (c.S0 == 0u) {
            c.V1 = 3303800832u;
            a.WriteU16(c.S1 + 50u, (ushort)0);
        } else {
            c.V1 = 3303800832u;
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU32(c.V0 + 5260u);
            c.V1 = c.V1 | 20165u;
            c.V0 = c.S0 - c.V0;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 2);
            c.V0 = c.V0 + 1u;
            a.WriteU16(c.S1 + 50u, (ushort)c.V0);
        }
        // func_80015A44 runs on the object, and then func_80013F88 runs with 0 and the object.
        c.A0 = c.S1;
        c.RA = 0x80031484u;
        func_80015A44(c, m);
        c.A0 = 0u;
        c.A1 = c.S1;
        c.RA = 0x80031490u;
        func_80013F88(c, m);
        // Links the object into entry A0*32 of the array pointed to by +64 of the record at
        // 0x800A0DAC. The object's +0 takes the entry's previous +10, and +18 takes A0 minus 32768
        // truncated to 16 bits, so A0 = 3 gives 0x8003.
        c.A1 = 0x800A0000u;
        c.A1 = a.ReadU32(c.A1 + 3500u);
        c.V0 = a.ReadU32(c.A1 + 64u);
        c.A0 = c.S5 << 5;
        c.V0 = c.A0 + c.V0;
        c.V1 = a.ReadU16(c.V0 + 10u);
        c.V0 = 4294934528u;
        c.V0 = c.S5 + c.V0;
        a.WriteU16(c.S1 + 18u, (ushort)c.V0);
        a.WriteU16(c.S1, (ushort)c.V1);
        c.V0 = a.ReadU32(c.A1 + 64u);
        // The entry's +10 gets the object's pool index without the plus one used at +50, or 65535
        // when the object pointer is zero.
        if (c.S1 == 0u) {
            c.A0 = c.A0 + c.V0;
            c.V0 = 65535u;
        } else {
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU32(c.V0 + 5260u);
            c.V1 = 3303800832u;
            c.V1 = c.V1 | 20165u;
            c.V0 = c.S1 - c.V0;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 2);
        }
        a.WriteU16(c.A0 + 10u, (ushort)c.V0);
        c.V0 = 1u;
        c.RA = a.ReadU32(c.SP + 124u);
        c.FP = a.ReadU32(c.SP + 120u);
        c.S7 = a.ReadU32(c.SP + 116u);
        c.S6 = a.ReadU32(c.SP + 112u);
        c.S5 = a.ReadU32(c.SP + 108u);
        c.S4 = a.ReadU32(c.SP + 104u);
        c.S3 = a.ReadU32(c.SP + 100u);
        c.S2 = a.ReadU32(c.SP + 96u);
        c.S1 = a.ReadU32(c.SP + 92u);
        c.S0 = a.ReadU32(c.SP + 88u);
        c.SP = c.SP + 128u;
    }
}
