/*
 * Processes one set of parameter halfwords held in the global block at 2148139008 (the block
 * below) against a pool of 52-byte nodes that are chained into per-index lists. The key halfword
 * at block+6594 is looked up in a 16-word table to get a slot, and a per-slot enable bit is
 * tested. The top four bits of the halfword at block+6592 then pick one of three branches. The
 * create branch builds a node and its matrix with PushMatrix, RotMatrix, ScaleMatrix and
 * TransMatrix, then links the node onto the list chosen by A0 and A1. The remove branch unlinks
 * the nth node of that list, and the update branch multiplies the nth node's stored matrix by a
 * new rotation and scale. Nodes are popped from and pushed onto a free list whose head is the word
 * at block+5988 and whose count is at block+6312. Node indexes resolve to the word at block+5260
 * plus 52 times the index.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800277FC(CpuContext c, IMemory m)
    {
        // The byte, halfword and word accessors used throughout come from PSMemory, so m must be
        // that type; the cast throws if it is not.
        var a = (PSMemory)m;
        // Frame layout: SP+16..SP+39 hold the stack arguments for func_80076D38, SP+40..SP+175
        // hold scratch vectors, the 40-byte buffer and a matrix, SP+176 holds each node popped
        // from the free list, and SP+232..SP+271 hold the saved registers.
        c.SP = c.SP - 272;
        a.WriteU32(c.SP + 260, c.S7);
        // S7 keeps the key halfword for the whole call: it is matched against the slot table here
        // and later stored into the matrix node at +40.
        c.S7 = 2148139008u;
        c.S7 = a.ReadU16(c.S7 + 6594);
        a.WriteU32(c.SP + 264, c.FP);
        c.FP = c.A0;
        a.WriteU32(c.SP + 252, c.S5);
        c.S5 = c.A1;
        a.WriteU32(c.SP + 236, c.S1);
        c.S1 = 0;
        // V1 walks the 16-word table at 2148073472+30560. The position of the first word equal to
        // the key becomes the slot index in S1, which selects per-slot data later.
        c.V1 = 2148073472u;
        c.V1 = c.V1 + 30560;
        a.WriteU32(c.SP + 268, c.RA);
        a.WriteU32(c.SP + 256, c.S6);
        a.WriteU32(c.SP + 248, c.S4);
        a.WriteU32(c.SP + 244, c.S3);
        a.WriteU32(c.SP + 240, c.S2);
        a.WriteU32(c.SP + 232, c.S0);
        // Linear search over S1 = 0..15. A match sets V0 to 1 and jumps to SlotFound with S1 as
        // the slot. After 16 misses the loop breaks, V0 ends up 0, and SlotFound falls straight
        // through to Exit. Example: a key equal to the fourth word leaves S1 = 3.
        while (true)
        {
            // Pending interrupts are polled on each pass of this loop and of every other loop in
            // the method.
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.V1 + 0);
            if (c.V0 == c.S7)
            {
                c.V0 = (uint)((int)c.S1 < 16 ? 1 : 0);
                goto SlotFound;
            }
            c.V0 = (uint)((int)c.S1 < 16 ? 1 : 0);
            c.S1 = c.S1 + 1;
            c.V0 = (uint)((int)c.S1 < 16 ? 1 : 0);
            if (c.V0 == 0) break;
            c.V1 = c.V1 + 4;
        }
        // This point is reached only after 16 misses, when S1 is 16, so V0 becomes 0 and nothing
        // is processed.
        c.V1 = c.V1 + 4;
        c.V0 = (uint)((int)c.S1 < 16 ? 1 : 0);
    SlotFound:
        if (c.V0 != 0)
        {
            c.V0 = 2148139008u;
            // This is the per-slot enable test. The halfword at block+6590 is shifted right by the
            // low five bits of the word at GP+988, and bit 0 is kept. Example: halfword 5 with
            // shift 2 gives 1, so processing continues; with shift 1 it gives 0 and the method
            // exits.
            c.V0 = a.ReadU16(c.V0 + 6590);
            c.V1 = a.ReadU32(c.GP + 988);
            c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
            c.V0 = c.V0 & 1;
            if (c.V0 != 0)
            {
                c.V0 = 2148139008u;
                // The top four bits of block+6592 select the operation: 8192 runs the create
                // branch just below, 4096 the remove branch after it, 0 the update branch, and any
                // other value exits. The low twelve bits are an argument: S6 in create, and a list
                // position in remove and update.
                c.V0 = a.ReadU16(c.V0 + 6592);
                c.V1 = c.V0 & 61440;
                c.V0 = 8192u;
                if (c.V1 != c.V0)
                {
                    c.V0 = 4096u;
                }
                else
                {
                    c.V0 = 4096u;
                    c.V0 = 2148139008u;
                    // Create also needs every bit of the mask 15360 set in the halfword at
                    // block+6588. Otherwise the method exits before anything is allocated.
                    c.V0 = a.ReadU16(c.V0 + 6588);
                    c.V1 = 15360u;
                    c.V0 = c.V0 & 15360;
                    if (c.V0 != c.V1) goto Exit;
                    c.RA = 0x800278CC;
                    // func_8002B224 supplies the node S2 that the rest of create fills in and
                    // links. A zero result exits at once.
                    func_8002B224(c, m);
                    c.S2 = c.V0;
                    if (c.S2 == 0)
                    {
                        c.A0 = c.S1;
                        goto Exit;
                    }
                    c.A0 = c.S1;
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU16(c.V0 + 6596);
                    c.A2 = 2148139008u;
                    c.A2 = a.ReadU16(c.A2 + 6592);
                    c.V1 = 2148139008u;
                    c.V1 = a.ReadU16(c.V1 + 6598);
                    c.A1 = 2148139008u;
                    c.A1 = a.ReadU16(c.A1 + 6600);
                    // This sums the signed high bytes of the halfwords at block+6596, +6598 and
                    // +6600. Shifting left 16 and then arithmetically right 24 keeps bits 8..15
                    // with their sign. Example: 0x0300, 0xFF00 and 0x0200 give 3 + (-1) + 2 = 4 in
                    // S0. Only S0 & 7 is used below.
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 24);
                    c.V0 = c.V0 + c.V1;
                    c.A1 = c.A1 << 16;
                    c.A1 = (uint)((int)c.A1 >> 24);
                    c.S0 = c.V0 + c.A1;
                    // S6, the low twelve bits of the operation halfword, indexes the per-slot
                    // lookup tables read later and is passed to several calls.
                    c.S6 = c.A2 & 4095;
                    // S3 briefly holds the slot's word from the 16-word table at 2148073472+30496.
                    // Its pointers at +12 and +16 are read later, before S3 is reused for the
                    // matrix node.
                    c.V0 = c.S1 << 2;
                    c.At = 2148073472u;
                    c.At = c.At + c.V0;
                    c.S3 = a.ReadU32(c.At + 30496);
                    c.A1 = c.S6;
                    c.RA = 0x80027934;
                    // func_80058AE0 receives the slot and S6, and only the low 16 bits of its
                    // result are kept in A0. If bit 15 of that value is clear, the mode in A3 is
                    // chosen by the slot comparisons further down.
                    func_80058AE0(c, m);
                    c.A0 = c.V0 & 65535;
                    c.V0 = c.A0 & 32768;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S0 & 7;
                    }
                    else
                    {
                        // With bit 15 set, the mode comes from the 8-word mask table at
                        // 2148073472+29844, indexed by S0 & 7. If that entry shares no bits with
                        // A0, the mode is A3 = 1024 + 64 * (S0 & 7).
                        c.V0 = c.S0 & 7;
                        c.V0 = c.V0 << 2;
                        c.At = 2148073472u;
                        c.At = c.At + c.V0;
                        c.V0 = a.ReadU32(c.At + 29844);
                        c.V1 = 2148073472u;
                        c.V1 = c.V1 + 29844;
                        c.V0 = c.A0 & c.V0;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S0 & 7;
                        }
                        else
                        {
                            // When the entry overlaps A0, S0 steps forward through the eight
                            // entries (the & 7 wraps it) until it finds an entry with no common
                            // bit. The loop only ends once such an entry exists. Example: S0 = 5,
                            // entry 5 overlapping and entry 6 clear give S0 = 6 and A3 = 1024 +
                            // 384 = 1408.
                            c.V0 = c.S0 & 7;
                            c.S0 = c.S0 + 1;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = c.S0 & 7;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = a.ReadU32(c.V0 + 0);
                                c.V0 = c.A0 & c.V0;
                                if (c.V0 == 0) break;
                                c.S0 = c.S0 + 1;
                            }
                            c.S0 = c.S0 + 1;
                            c.S0 = c.S0 - 1;
                            c.V0 = c.S0 & 7;
                        }
                        c.V0 = c.V0 << 6;
                        c.A3 = c.V0 + 1024;
                        goto ModeSelected;
                    }
                    // Without bit 15, the mode depends on which global word equals the slot,
                    // tested in this order with the first match winning. GP+2748 gives 2816,
                    // block+5164 gives 0, block+6264 gives 1536, block+5120 gives 1536, block+6276
                    // gives 512, block+6056 gives 1792, and no match gives 1536.
                    c.V0 = a.ReadU32(c.GP + 2748);
                    if (c.S1 == c.V0)
                    {
                        c.A3 = 2816u;
                    }
                    else
                    {
                        c.A3 = 2816u;
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 5164);
                        if (c.S1 == c.V0)
                        {
                            // The block+5164 match skips the reload at ModeSelected because V0
                            // already holds that word, so the comparison there sets S4 to 896 at
                            // once.
                            c.A3 = 0u;
                            goto ModeCompared;
                        }
                        c.A3 = 0u;
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 6264);
                        if (c.S1 == c.V0)
                        {
                            c.A3 = 1536u;
                        }
                        else
                        {
                            c.A3 = 1536u;
                            c.V0 = 2148139008u;
                            c.V0 = a.ReadU32(c.V0 + 5120);
                            if (c.S1 != c.V0)
                            {
                                c.V0 = 2148139008u;
                                c.V0 = a.ReadU32(c.V0 + 6276);
                                if (c.S1 == c.V0)
                                {
                                    c.A3 = 512u;
                                }
                                else
                                {
                                    c.V0 = 2148139008u;
                                    c.V0 = a.ReadU32(c.V0 + 6056);
                                    if (c.S1 != c.V0)
                                    {
                                        c.A3 = 1536u;
                                    }
                                    else
                                    {
                                        c.A3 = 1536u;
                                        c.A3 = 1792u;
                                    }
                                }
                            }
                        }
                    }
                // S4 is picked by the same slot tests. block+5164 gives 896, block+6264 gives
                // 1024, block+5120 gives 1152, block+6276 gives 1280, block+6056 gives 512, and no
                // match gives 1024. S4 later decides T2, the kind passed to func_80013F88, and
                // whether an extra table node is built.
                ModeSelected:
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 5164);
                ModeCompared:
                    if (c.S1 == c.V0)
                    {
                        c.S4 = 896u;
                    }
                    else
                    {
                        c.S4 = 896u;
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 6264);
                        if (c.S1 == c.V0)
                        {
                            c.S4 = 1024u;
                        }
                        else
                        {
                            c.S4 = 1024u;
                            c.V0 = 2148139008u;
                            c.V0 = a.ReadU32(c.V0 + 5120);
                            if (c.S1 == c.V0)
                            {
                                c.S4 = 1152u;
                            }
                            else
                            {
                                c.S4 = 1152u;
                                c.V0 = 2148139008u;
                                c.V0 = a.ReadU32(c.V0 + 6276);
                                if (c.S1 == c.V0)
                                {
                                    c.S4 = 1280u;
                                }
                                else
                                {
                                    c.V0 = 2148139008u;
                                    c.V0 = a.ReadU32(c.V0 + 6056);
                                    if (c.S1 != c.V0)
                                    {
                                        c.S4 = 1024u;
                                    }
                                    else
                                    {
                                        c.S4 = 1024u;
                                        c.S4 = 512u;
                                    }
                                }
                            }
                        }
                    }
                    // Field +38 of S2 gets the halfword at block+6604 plus 4096, truncated to 16
                    // bits.
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU16(c.V0 + 6604);
                    c.V0 = c.V0 + 4096;
                    a.WriteU16(c.S2 + 38, (ushort)(c.V0 & 0xFFFF));
                    // This is a two-level lookup of S6 in the slot entry. The halfword at
                    // word[+12] + 4*S6 indexes 8-byte records at word[+16], and bits 5..6 of byte
                    // 1 of that record are extracted. Example: byte 0x35 masks to 0x20 and shifts
                    // to 1, which takes the entry search below. Any other value goes on to build
                    // the node.
                    c.V0 = a.ReadU32(c.S3 + 12);
                    c.A0 = c.S6 << 2;
                    c.V0 = c.A0 + c.V0;
                    c.V0 = a.ReadU16(c.V0 + 0);
                    c.V1 = a.ReadU32(c.S3 + 16);
                    c.V0 = c.V0 << 3;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU8(c.V1 + 1);
                    c.V1 = 1u;
                    c.V0 = c.V0 & 96;
                    c.V0 = c.V0 >> 5;
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 1152u;
                    }
                    else
                    {
                        // The search path scans 176-byte entries starting at 2148270080-27264,
                        // with the entry count in the word at block+3540. Entry i starts at base +
                        // 176*i, formed as ((3i*4) - i)*16. The scan starts at count - 12.
                        // Example: a count of 20 starts at i = 8, offset 1408.
                        c.V0 = 1152u;
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 3540);
                        c.S4 = 2147483648u;
                        c.S3 = 2148270080u;
                        c.S3 = c.S3 - 27264;
                        c.S1 = c.V0 - 12;
                        c.V0 = c.S1 << 1;
                        c.V0 = c.V0 + c.S1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 - c.S1;
                        c.V0 = c.V0 << 4;
                        c.A0 = c.V0 + c.S3;
                        // The forward pass runs from count-12 up to count-1 looking for an entry
                        // whose word at +60 has bit 31 (held in S4) set. A0 moves 176 bytes per
                        // step together with S1.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.A0 + 60);
                            c.V0 = c.V0 & c.S4;
                            if (c.V0 == 0)
                            {
                                c.A1 = c.S5;
                            }
                            else
                            {
                                c.A1 = c.S5;
                                c.A0 = c.S1;
                                c.A2 = c.S6;
                                c.A3 = c.S2;
                                c.RA = 0x80027B2C;
                                // func_80027448 is called with the entry index, the list index S5,
                                // S6 and the node S2. A zero result sends S2 back to the free list
                                // at ReleaseNode. For a nonzero result, subtracting 1662 and
                                // testing below 2 unsigned accepts only halfwords 1662 and 1663 at
                                // +92, because smaller values wrap to large numbers. Any other
                                // value exits with S2 left as it is.
                                func_80027448(c, m);
                                c.A0 = c.V0;
                                if (c.A0 == 0) goto ReleaseNode;
                                c.V0 = a.ReadU16(c.A0 + 92);
                                c.V0 = c.V0 - 1662;
                                c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.S0 = c.S1 + 1;
                                    goto Exit;
                                }
                                // For 1662 or 1663, the code looks for another flagged entry
                                // starting after S1. It wraps to index 0 at the count and stops
                                // when it comes back to S1. Example: with a count of 20 and S1 =
                                // 18 it checks 19, 0, 1, ... 17. A hit goes to NotifyFound with S0
                                // as the found index; no hit exits.
                                c.S0 = c.S1 + 1;
                                c.A1 = 2148139008u;
                                c.A1 = a.ReadU32(c.A1 + 3540);
                                c.V0 = c.S0 << 1;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 - c.S0;
                                c.V0 = c.V0 << 4;
                                c.V1 = c.V0 + c.S3;
                                do
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = a.ReadU32(c.V1 + 60);
                                    c.V0 = c.V0 & c.S4;
                                    if (c.V0 != 0) goto NotifyFound;
                                    c.S0 = c.S0 + 1;
                                    c.V0 = (uint)((int)c.S0 < (int)c.A1 ? 1 : 0);
                                    if (c.V0 != 0)
                                    {
                                        c.V1 = c.V1 + 176;
                                    }
                                    else
                                    {
                                        c.V1 = c.V1 + 176;
                                        // At the wrap, V1 returns to the array base and S0 to 0.
                                        c.V1 = c.S3;
                                        c.S0 = 0;
                                    }
                                } while (c.S0 != c.S1);
                                goto Exit;
                            }
                            // The count is reread from block+3540 on every pass. The pass ends
                            // when S1 reaches it.
                            c.V1 = 2148139008u;
                            c.V1 = a.ReadU32(c.V1 + 3540);
                            c.S1 = c.S1 + 1;
                            c.V0 = (uint)((int)c.S1 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0) break;
                            c.A0 = c.A0 + 176;
                        }
                        c.A0 = c.A0 + 176;
                        // If the forward pass finds no flagged entry, a backward pass covers every
                        // entry from count-1 down to 0. A0 is the entry's byte offset and S0
                        // points at its word at +116. The constants 2148270080 + A0 - 27162 and -
                        // 27132 address fields +102 and +132 of the same entry.
                        c.S1 = c.V1 - 1;
                        c.S4 = 2147483648u;
                        c.S3 = 2148270080u;
                        c.S3 = c.S3 - 27264;
                        c.V0 = c.S1 << 1;
                        c.V0 = c.V0 + c.S1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 - c.S1;
                        c.V0 = c.V0 << 4;
                        c.V1 = c.S3 + 116;
                        c.S0 = c.V0 + c.V1;
                        c.A0 = c.V0;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.At = 2148270080u;
                            c.At = c.At + c.A0;
                            // An entry qualifies when its signed halfword at +102 differs from the
                            // word at block+6156 and its word at +132 is zero. Entries that fail
                            // either test are passed over.
                            c.V1 = (uint)(short)a.ReadU16(c.At - 27162);
                            c.V0 = 2148139008u;
                            c.V0 = a.ReadU32(c.V0 + 6156);
                            if (c.V1 != c.V0)
                            {
                                c.At = 2148270080u;
                                c.At = c.At + c.A0;
                                c.V0 = a.ReadU32(c.At - 27132);
                                if (c.V0 == 0)
                                {
                                    // A nonzero word at +116 is handed to func_80014338 and then
                                    // cleared before the entry is offered to func_80027448.
                                    c.A0 = a.ReadU32(c.S0);
                                    if (c.A0 != 0)
                                    {
                                        c.RA = 0x80027C44;
                                        func_80014338(c, m);
                                        a.WriteU32(c.S0, 0u);
                                    }
                                    c.A0 = c.S1;
                                    c.A1 = c.S5;
                                    c.A2 = c.S6;
                                    c.A3 = c.S2;
                                    c.RA = 0x80027C5C;
                                    func_80027448(c, m);
                                    c.A0 = c.V0;
                                    // Unlike the forward pass, a zero result here exits without
                                    // pushing S2 back on the free list. The 1662/1663 test at +92
                                    // is the same.
                                    if (c.A0 == 0) goto Exit;
                                    c.V0 = a.ReadU16(c.A0 + 92);
                                    c.V0 = c.V0 - 1662;
                                    c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.S0 = c.S1 - 1;
                                        goto Exit;
                                    }
                                    // The downward search runs from S1-1 to 0 without wrapping,
                                    // for an entry with bit 31 set at +60. A hit goes to
                                    // NotifyFound; running past 0 exits.
                                    c.S0 = c.S1 - 1;
                                    c.V0 = c.S0 << 1;
                                    c.V0 = c.V0 + c.S0;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 - c.S0;
                                    c.V0 = c.V0 << 4;
                                    c.V1 = c.V0 + c.S3;
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = a.ReadU32(c.V1 + 60);
                                        c.V0 = c.V0 & c.S4;
                                        if (c.V0 != 0) goto NotifyFound;
                                        c.S0 = c.S0 - 1;
                                        if ((int)c.S0 < 0) break;
                                        c.V1 = c.V1 - 176;
                                    }
                                    c.V1 = c.V1 - 176;
                                    goto Exit;
                                }
                            }
                            // Entries that do not qualify move S0, S1 and A0 back one entry. After
                            // index 0 the loop ends and the node is released.
                            c.S0 = c.S0 - 176;
                            c.S1 = c.S1 - 1;
                            if ((int)c.S1 < 0) break;
                            c.A0 = c.A0 - 176;
                        }
                        c.A0 = c.A0 - 176;
                    // This returns S2 to the free list. S2's first word takes the old head from
                    // block+5988, the head becomes S2, and the count at block+6312 rises by one.
                    // The pops further down undo exactly these three steps.
                    ReleaseNode:
                        if (c.S2 == 0) goto Exit;
                        c.V1 = 2148139008u;
                        c.V1 = a.ReadU32(c.V1 + 5988);
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 6312);
                        c.At = 2148139008u;
                        a.WriteU32(c.At + 5988, c.S2);
                        c.V0 = c.V0 + 1;
                        a.WriteU32(c.S2, c.V1);
                        c.At = 2148139008u;
                        a.WriteU32(c.At + 6312, c.V0);
                        goto Exit;
                    }
                    // T2, the first stack argument to func_80076D38, is worked out here. It is 1
                    // when S4 is 1152, 0 when the signed halfword at block+6614 is nonzero, and
                    // otherwise 1 only if byte 0 of the same 8-byte record is zero. A0 still holds
                    // 4*S6 from that earlier lookup.
                    if (c.S4 == c.V0)
                    {
                        c.T2 = 1u;
                    }
                    else
                    {
                        c.T2 = 1u;
                        c.V0 = 2148139008u;
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 6614);
                        if (c.V0 != 0)
                        {
                            c.T2 = 0u;
                        }
                        else
                        {
                            c.T2 = 0u;
                            c.V0 = c.S1 << 2;
                            c.At = 2148073472u;
                            c.At = c.At + c.V0;
                            c.V1 = a.ReadU32(c.At + 30496);
                            c.V0 = a.ReadU32(c.V1 + 12);
                            c.V0 = c.A0 + c.V0;
                            c.V0 = a.ReadU16(c.V0);
                            c.V1 = a.ReadU32(c.V1 + 16);
                            c.V0 = c.V0 << 3;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU8(c.V1);
                            c.T2 = (uint)(c.V0 < 1 ? 1 : 0);
                        }
                    }
                    // The call to func_80076D38 takes A0 = slot, A1 = S6, A2 = S4 and A3 = the
                    // mode. On the stack it takes T2 at SP+16, the halfwords at block+6596..6600
                    // shifted into the upper 16 bits at SP+20..28, the signed halfword at
                    // block+6604 at SP+32, and S2 at SP+36.
                    c.V0 = 2148139008u;
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 6596);
                    c.V1 = 2148139008u;
                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 6598);
                    c.T0 = 2148139008u;
                    c.T0 = (uint)(short)a.ReadU16(c.T0 + 6600);
                    c.T1 = 2148139008u;
                    c.T1 = (uint)(short)a.ReadU16(c.T1 + 6604);
                    c.A0 = c.S1;
                    c.A1 = c.S6;
                    c.A2 = c.S4;
                    a.WriteU32(c.SP + 16, c.T2);
                    a.WriteU32(c.SP + 36, c.S2);
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 << 16;
                    c.T0 = c.T0 << 16;
                    a.WriteU32(c.SP + 20, c.V0);
                    a.WriteU32(c.SP + 24, c.V1);
                    a.WriteU32(c.SP + 28, c.T0);
                    a.WriteU32(c.SP + 32, c.T1);
                    c.RA = 0x80027DB4;
                    func_80076D38(c, m);
                    // Field +50 of S2 holds 1 + the index of its matrix node, with 0 meaning none
                    // yet. An index i resolves to the word at block+5260 plus 52*i, built as
                    // ((3i*4)+i)*4, and an index above 32767 resolves to no node. Example: a field
                    // value of 3 gives index 2 and address base+104.
                    c.V0 = a.ReadU16(c.S2 + 50);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V0 - 1;
                    }
                    else
                    {
                        c.V0 = c.V0 - 1;
                        c.A0 = c.V0 & 65535;
                        c.V0 = 32767u;
                        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.S3 = 0;
                            goto NodeReady;
                        }
                        c.S3 = 0;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = 2148139008u;
                        c.V1 = a.ReadU32(c.V1 + 5260);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.S3 = c.V1 + c.V0;
                        goto NodeReady;
                    }
                    // This pops a node from the free list. The head at block+5988 advances to the
                    // node's first word, the count at block+6312 drops by one, and all 13 words
                    // (52 bytes) of the node are zeroed through the copy kept at SP+176.
                    c.A0 = 2148139008u;
                    c.A0 = a.ReadU32(c.A0 + 5988);
                    if (c.A0 != 0)
                    {
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 6312);
                        a.WriteU32(c.SP + 176, c.A0);
                        c.V0 = c.V0 - 1;
                        c.At = 2148139008u;
                        a.WriteU32(c.At + 5988, c.V1);
                        c.At = 2148139008u;
                        a.WriteU32(c.At + 6312, c.V0);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 4, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 8, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 12, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 16, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 20, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 24, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 28, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 32, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 36, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 40, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 44, 0u);
                        c.T3 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.T3 + 48, 0u);
                    }
                    else
                    {
                        // If the free list is empty, func_8008F010 is called with A1 = 1 instead
                        // of popping.
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 - 28352;
                        c.A1 = 1u;
                        c.RA = 0x80027EE8;
                        func_8008F010(c, m);
                    }
                    // This stores 1 + the new node's index in S2+50. Multiplying the byte offset
                    // by 3303800832|20165 and shifting right 2 divides an exact multiple of 52 by
                    // 52, because that constant times 13 is 1 modulo 2^32. Example: offset 104
                    // times the constant is 8 modulo 2^32, and 8 >> 2 = 2, so 3 is stored.
                    c.S3 = a.ReadU32(c.SP + 176);
                    if (c.S3 == 0)
                    {
                        c.V1 = 3303800832u;
                    }
                    else
                    {
                        c.V1 = 3303800832u;
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 5260);
                        c.V1 = c.V1 | 20165;
                        c.V0 = c.S3 - c.V0;
                        long nodeProduct = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)nodeProduct;
                        c.HI = (uint)(nodeProduct >> 32);
                        c.T3 = c.LO;
                        c.V0 = (uint)((int)c.T3 >> 2);
                        c.V0 = c.V0 + 1;
                        a.WriteU16(c.S2 + 50, (ushort)c.V0);
                        goto NodeIndexStored;
                    }
                    // A null node stores 0, the same value that means "no node" when the field is
                    // read.
                    a.WriteU16(c.S2 + 50, (ushort)0);
                NodeIndexStored:
                    c.V0 = 96u;
                    a.WriteU8(c.S3 + 33, (byte)c.V0);
                NodeReady:
                    c.V0 = 2148139008u;
                    // A nonzero signed selector at block+6614 runs a handler. The node's second
                    // link at +34 (1 + index, 0 for none) is either resolved or filled with a
                    // fresh node, the child's word +8 gets the selector, and the handler address
                    // is the word at block - 30740 + 4 * selector.
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 6614);
                    if (c.V0 == 0)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        c.V0 = a.ReadU16(c.S3 + 34);
                        if (c.V0 == 0)
                        {
                            c.A0 = 2148139008u;
                            c.A0 = a.ReadU32(c.A0 + 5988);
                            if (c.A0 != 0)
                            {
                                c.V1 = a.ReadU32(c.A0);
                                c.V0 = 2148139008u;
                                c.V0 = a.ReadU32(c.V0 + 6312);
                                a.WriteU32(c.SP + 176, c.A0);
                                c.V0 = c.V0 - 1;
                                c.At = 2148139008u;
                                a.WriteU32(c.At + 5988, c.V1);
                                c.At = 2148139008u;
                                a.WriteU32(c.At + 6312, c.V0);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 4, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 8, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 12, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 16, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 20, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 24, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 28, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 32, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 36, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 40, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 44, 0u);
                                c.T3 = a.ReadU32(c.SP + 176);
                                a.WriteU32(c.T3 + 48, 0u);
                            }
                            else
                            {
                                c.A0 = 2148466688u;
                                c.A0 = c.A0 - 28352;
                                c.A1 = 1u;
                                c.RA = 0x8002803C;
                                func_8008F010(c, m);
                            }
                            c.A2 = a.ReadU32(c.SP + 176);
                            if (c.A2 == 0)
                            {
                                c.V1 = 3303800832u;
                            }
                            else
                            {
                                c.V1 = 3303800832u;
                                c.V0 = 2148139008u;
                                c.V0 = a.ReadU32(c.V0 + 5260);
                                c.V1 = c.V1 | 20165;
                                c.V0 = c.A2 - c.V0;
                                long childProduct = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)childProduct;
                                c.HI = (uint)(childProduct >> 32);
                                c.T3 = c.LO;
                                c.V0 = (uint)((int)c.T3 >> 2);
                                c.V0 = c.V0 + 1;
                                a.WriteU16(c.S3 + 34, (ushort)c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = c.V0 - 1;
                            c.A0 = c.V0 & 65535;
                            c.V0 = 32767u;
                            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.A2 = 0;
                            }
                            else
                            {
                                c.A2 = 0;
                                c.V0 = c.A0 << 1;
                                c.V0 = c.V0 + c.A0;
                                c.V1 = 2148139008u;
                                c.V1 = a.ReadU32(c.V1 + 5260);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 2;
                                c.A2 = c.V1 + c.V0;
                            }
                        }
                        // The handler receives A0 = S2, A1 = the list index S5, A2 = the child
                        // node, and A3 = the address block+6616, just past the selector.
                        c.A3 = 2148139008u;
                        c.A3 = c.A3 + 6614;
                        c.V0 = (uint)(short)a.ReadU16(c.A3);
                        a.WriteU32(c.A2 + 8, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.A3);
                        c.V0 = c.V0 << 2;
                        c.At = 2148139008u;
                        c.At = c.At + c.V0;
                        c.V0 = a.ReadU32(c.At - 30740);
                        c.A0 = c.S2;
                        c.A1 = c.S5;
                        c.A3 = c.A3 + 2;
                        c.RA = 0x800280E8;
                        Dispatcher.Call(c, m, c.V0);
                        // Both branches leave 1 in V0, so field +38 of the matrix node is set to 1
                        // either way.
                        c.V0 = 1u;
                    }
                    // Field +40 keeps the key from S7 and field +42 keeps S6, so the node records
                    // which parameters built it.
                    a.WriteU16(c.S3 + 38, (ushort)c.V0);
                    a.WriteU16(c.S3 + 40, (ushort)c.S7);
                    a.WriteU16(c.S3 + 42, (ushort)c.S6);
                    c.RA = 0x800280FC;
                    // The node's matrix is built between PushMatrix and PopMatrix. The halfwords
                    // at block+6602..6606 are shifted left 16 and then arithmetically right 20, a
                    // signed divide by 16, and RotMatrix writes the rotation into S3. Example:
                    // 1600 becomes 100, and 65504 (-32 as a short) becomes -2.
                    PushMatrix(c, m);
                    c.A0 = c.SP + 72;
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU16(c.V0 + 6602);
                    c.V1 = 2148139008u;
                    c.V1 = a.ReadU16(c.V1 + 6604);
                    c.A2 = 2148139008u;
                    c.A2 = a.ReadU16(c.A2 + 6606);
                    c.A1 = c.S3;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 20);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 20);
                    c.A2 = c.A2 << 16;
                    c.A2 = (uint)((int)c.A2 >> 20);
                    a.WriteU16(c.SP + 72, (ushort)c.V0);
                    a.WriteU16(c.SP + 74, (ushort)c.V1);
                    a.WriteU16(c.SP + 76, (ushort)c.A2);
                    c.RA = 0x80028144;
                    RotMatrix(c, m);
                    c.V0 = 2148139008u;
                    // ScaleMatrix scales S3's matrix by the signed halfwords at block+6608..6612,
                    // which are passed as a vector of words at SP+56.
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 6608);
                    c.V1 = 2148139008u;
                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 6610);
                    c.A2 = 2148139008u;
                    c.A2 = (uint)(short)a.ReadU16(c.A2 + 6612);
                    c.A0 = c.S3;
                    c.A1 = c.SP + 56;
                    a.WriteU32(c.SP + 56, c.V0);
                    a.WriteU32(c.SP + 60, c.V1);
                    a.WriteU32(c.SP + 64, c.A2);
                    c.RA = 0x80028174;
                    ScaleMatrix(c, m);
                    // TransMatrix sets S3's translation from the signed halfwords at
                    // block+6596..6600, which are passed as the word vector at SP+40.
                    c.V0 = 2148139008u;
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 6596);
                    c.V1 = 2148139008u;
                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 6598);
                    c.A2 = 2148139008u;
                    c.A2 = (uint)(short)a.ReadU16(c.A2 + 6600);
                    c.A0 = c.S3;
                    c.A1 = c.SP + 40;
                    a.WriteU32(c.SP + 40, c.V0);
                    a.WriteU32(c.SP + 44, c.V1);
                    a.WriteU32(c.SP + 48, c.A2);
                    c.RA = 0x800281A4;
                    TransMatrix(c, m);
                    // S2+40 holds a plain node index, with no +1 bias unlike +50 and +34. It
                    // resolves to a node address, or to 0 when the index is above 32767, and a 0
                    // skips the copy below.
                    c.A0 = a.ReadU16(c.S2 + 40);
                    c.V0 = 32767u;
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = c.A0 << 1;
                    }
                    else
                    {
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = 2148139008u;
                        c.V1 = a.ReadU32(c.V1 + 5260);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V1 + c.V0;
                        goto ParentResolved;
                    }
                    c.V0 = 0;
                ParentResolved:
                    if (c.V0 != 0)
                    {
                        // The index at +44 of that node is resolved the same way into V1; above
                        // 32767 gives 0.
                        c.A0 = a.ReadU16(c.V0 + 44);
                        c.V0 = 32767u;
                        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = c.A0 << 1;
                        }
                        else
                        {
                            c.V0 = c.A0 << 1;
                            c.V0 = c.V0 + c.A0;
                            c.V1 = 2148139008u;
                            c.V1 = a.ReadU32(c.V1 + 5260);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            goto ChildResolved;
                        }
                        c.V1 = 0;
                    ChildResolved:
                        c.S0 = c.SP + 80;
                        c.A0 = c.S0;
                        c.A1 = c.V1 + 4;
                        c.A2 = 40u;
                        c.RA = 0x80028230;
                        func_80013A44(c, m);
                        c.A0 = c.S3;
                        c.A1 = c.S0;
                        c.A2 = c.S2 + 4;
                        c.A3 = 0;
                        c.RA = 0x80028244;
                        func_80021DD8(c, m);
                    }
                    c.RA = 0x8002824C;
                    PopMatrix(c, m);
                    // The matrix node's index is stored into S2+50 again, using the same
                    // divide-by-52 step, or 0 when S3 is null.
                    if (c.S3 == 0)
                    {
                        c.V1 = 3303800832u;
                    }
                    else
                    {
                        c.V1 = 3303800832u;
                        c.V0 = 2148139008u;
                        c.V0 = a.ReadU32(c.V0 + 5260);
                        c.V1 = c.V1 | 20165;
                        c.V0 = c.S3 - c.V0;
                        long primProduct = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)primProduct;
                        c.HI = (uint)(primProduct >> 32);
                        c.T3 = c.LO;
                        c.V0 = (uint)((int)c.T3 >> 2);
                        c.V0 = c.V0 + 1;
                        a.WriteU16(c.S2 + 50, (ushort)c.V0);
                        goto PrimIndexStored;
                    }
                    a.WriteU16(c.S2 + 50, (ushort)0);
                PrimIndexStored:
                    c.V0 = 1024u;
                    if (c.S4 == c.V0)
                    {
                        c.V0 = (uint)((int)c.S4 < 1025 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.S4 < 1025 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 512u;
                        }
                        else
                        {
                            c.V0 = 512u;
                            if (c.S4 == c.V0)
                            {
                                c.V0 = 896u;
                                goto AllocQuad;
                            }
                            c.V0 = 896u;
                            if (c.S4 == c.V0)
                            {
                                c.A0 = 2u;
                                goto KindChosen;
                            }
                            c.A0 = 2u;
                            c.A0 = 1u;
                            goto KindChosen;
                        }
                        c.V0 = 1152u;
                        if (c.S4 == c.V0)
                        {
                            c.V0 = 1280u;
                            goto KindOne;
                        }
                        c.V0 = 1280u;
                        if (c.S4 == c.V0)
                        {
                            c.A0 = 3u;
                            goto KindChosen;
                        }
                        c.A0 = 3u;
                        c.A0 = 1u;
                        goto KindChosen;
                    // For S4 = 512, a node is popped exactly as above. A successful pop leaves V0
                    // = 1 for byte +32 of S3.
                    AllocQuad:
                        c.A0 = 2148139008u;
                        c.A0 = a.ReadU32(c.A0 + 5988);
                        if (c.A0 != 0)
                        {
                            c.V1 = a.ReadU32(c.A0);
                            c.V0 = 2148139008u;
                            c.V0 = a.ReadU32(c.V0 + 6312);
                            a.WriteU32(c.SP + 176, c.A0);
                            c.V0 = c.V0 - 1;
                            c.At = 2148139008u;
                            a.WriteU32(c.At + 5988, c.V1);
                            c.At = 2148139008u;
                            a.WriteU32(c.At + 6312, c.V0);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 4, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 8, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 12, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 16, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 20, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 24, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 28, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 32, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 36, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 40, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 44, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 48, 0u);
                            c.V0 = 1u;
                        }
                        else
                        {
                            c.A0 = 2148466688u;
                            c.A0 = c.A0 - 28352;
                            c.A1 = 1u;
                            c.RA = 0x800283B4;
                            func_8008F010(c, m);
                        }
                        // The popped node goes into S3+44, V0 into byte +32, and bit 0 is set in
                        // flag byte +33 without touching its other bits.
                        c.A0 = a.ReadU32(c.SP + 176);
                        c.V1 = a.ReadU8(c.S3 + 33);
                        a.WriteU8(c.S3 + 32, (byte)c.V0);
                        c.V1 = c.V1 | 1;
                        a.WriteU32(c.S3 + 44, c.A0);
                        a.WriteU8(c.S3 + 33, (byte)c.V1);
                        // func_80013BAC gets the signed halfwords at S2+4, +8, +20 and +24, and
                        // its V0 result is divided next.
                        c.A0 = (uint)(short)a.ReadU16(c.S2 + 4);
                        c.A1 = (uint)(short)a.ReadU16(c.S2 + 8);
                        c.A2 = (uint)(short)a.ReadU16(c.S2 + 20);
                        c.A3 = (uint)(short)a.ReadU16(c.S2 + 24);
                        c.RA = 0x800283E4;
                        func_80013BAC(c, m);
                        // S1 = V0 / |h8 - h32 + 1| + 1, capped at 20, where h8 and h32 are the
                        // halfwords at +8 and +32 of the node whose pointer is at S2+44. The
                        // division is unsigned, and a zero divisor calls Bios.Break instead.
                        // Example: a result of 30 with halfwords 10 and 0 gives 30 / 11 = 2, so S1
                        // = 3.
                        c.A0 = a.ReadU32(c.S2 + 44);
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 8);
                        c.A0 = (uint)(short)a.ReadU16(c.A0 + 32);
                        c.V1 = c.V1 - c.A0;
                        c.V1 = c.V1 + 1;
                        if ((int)c.V1 < 0)
                        {
                            c.V1 = 0u - c.V1;
                        }
                        if (c.V1 != 0)
                        {
                            c.LO = c.V0 / c.V1;
                            c.HI = c.V0 % c.V1;
                        }
                        if (c.V1 == 0)
                        {
                            Bios.Break(c, m);
                        }
                        c.V0 = c.LO;
                        c.S1 = c.V0 + 1;
                        c.V0 = (uint)((int)c.S1 < 21 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.S1 = 20u;
                        }
                        // A second node is popped the same way and stored at S3+44. The table
                        // below is written into this node.
                        c.A0 = 2148139008u;
                        c.A0 = a.ReadU32(c.A0 + 5988);
                        if (c.A0 != 0)
                        {
                            c.V1 = a.ReadU32(c.A0);
                            c.V0 = 2148139008u;
                            c.V0 = a.ReadU32(c.V0 + 6312);
                            a.WriteU32(c.SP + 176, c.A0);
                            c.V0 = c.V0 - 1;
                            c.At = 2148139008u;
                            a.WriteU32(c.At + 5988, c.V1);
                            c.At = 2148139008u;
                            a.WriteU32(c.At + 6312, c.V0);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 4, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 8, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 12, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 16, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 20, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 24, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 28, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 32, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 36, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 40, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 44, 0u);
                            c.T3 = a.ReadU32(c.SP + 176);
                            a.WriteU32(c.T3 + 48, 0u);
                        }
                        else
                        {
                            c.A0 = 2148466688u;
                            c.A0 = c.A0 - 28352;
                            c.A1 = 1u;
                            c.RA = 0x80028524;
                            func_8008F010(c, m);
                        }
                        c.V0 = a.ReadU32(c.SP + 176);
                        a.WriteU32(c.S3 + 44, c.V0);
                        // S0 is computed like S1, but from the halfwords at S2+4, +8, +12 and +16
                        // and the +4/+28 pair of the node at S2+44. It is also capped at 20.
                        c.A0 = (uint)(short)a.ReadU16(c.S2 + 4);
                        c.A1 = (uint)(short)a.ReadU16(c.S2 + 8);
                        c.A2 = (uint)(short)a.ReadU16(c.S2 + 12);
                        c.A3 = (uint)(short)a.ReadU16(c.S2 + 16);
                        c.RA = 0x80028548;
                        func_80013BAC(c, m);
                        c.A0 = a.ReadU32(c.S2 + 44);
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 4);
                        c.A0 = (uint)(short)a.ReadU16(c.A0 + 28);
                        c.V1 = c.V1 - c.A0;
                        c.V1 = c.V1 + 1;
                        if ((int)c.V1 < 0)
                        {
                            c.V1 = 0u - c.V1;
                        }
                        if (c.V1 != 0)
                        {
                            c.LO = c.V0 / c.V1;
                            c.HI = c.V0 % c.V1;
                        }
                        if (c.V1 == 0)
                        {
                            Bios.Break(c, m);
                        }
                        c.V0 = c.LO;
                        c.S0 = c.V0 + 1;
                        c.V0 = (uint)((int)c.S0 < 21 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = 16384u;
                        }
                        else
                        {
                            c.V1 = 16384u;
                            c.S0 = 20u;
                        }
                        // V1 = 16384 / S1 as a signed division. A zero divisor calls Bios.Break.
                        // For 2147483648 / -1 the quotient is fixed at 2147483648 so that C#
                        // integer division does not throw on the overflow.
                        if (c.S1 != 0)
                        {
                            if (c.V1 == 2147483648u && c.S1 == uint.MaxValue)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V1 / (int)c.S1);
                                c.HI = (uint)((int)c.V1 % (int)c.S1);
                            }
                        }
                        if (c.S1 == 0)
                        {
                            Bios.Break(c, m);
                        }
                        c.At = uint.MaxValue;
                        if (c.S1 != c.At)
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
                        c.V1 = c.LO;
                        // These are the table header halfwords in the node at S3+44: halfword 0 is
                        // S0 * 256 + S1 and halfword 2 is 16384 / S1. Example: S0 = 8 and S1 = 4
                        // give 2052 and 4096.
                        c.A0 = a.ReadU32(c.S3 + 44);
                        c.V0 = c.S0 << 8;
                        c.V0 = c.V0 + c.S1;
                        a.WriteU16(c.A0, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.S3 + 44);
                        c.S1 = 0;
                        if ((int)c.S0 <= 0)
                        {
                            a.WriteU16(c.V0 + 2, (ushort)c.V1);
                        }
                        else
                        {
                            a.WriteU16(c.V0 + 2, (ushort)c.V1);
                            // For i from 0 to S0-1, halfword 4 + 2i gets 16384 / S0 and halfword
                            // 28 + 2i gets 0. Example: S0 = 8 writes 2048 eight times at offsets
                            // 4..18 and zeros at 28..42. The same division is repeated on every
                            // pass.
                            c.A1 = 16384u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                if (c.S0 != 0)
                                {
                                    if (c.A1 == 2147483648u && c.S0 == uint.MaxValue)
                                    {
                                        c.LO = 2147483648u;
                                        c.HI = 0;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.A1 / (int)c.S0);
                                        c.HI = (uint)((int)c.A1 % (int)c.S0);
                                    }
                                }
                                if (c.S0 == 0)
                                {
                                    Bios.Break(c, m);
                                }
                                c.At = uint.MaxValue;
                                if (c.S0 != c.At)
                                {
                                    c.At = 2147483648u;
                                }
                                else
                                {
                                    c.At = 2147483648u;
                                    if (c.A1 == c.At)
                                    {
                                        Bios.Break(c, m);
                                    }
                                }
                                c.A0 = c.LO;
                                c.V0 = a.ReadU32(c.S3 + 44);
                                c.V1 = c.S1 << 1;
                                c.V0 = c.V1 + c.V0;
                                a.WriteU16(c.V0 + 4, (ushort)c.A0);
                                c.V0 = a.ReadU32(c.S3 + 44);
                                c.S1 = c.S1 + 1;
                                c.V1 = c.V1 + c.V0;
                                c.V0 = (uint)((int)c.S1 < (int)c.S0 ? 1 : 0);
                                if (c.V0 == 0) break;
                                a.WriteU16(c.V1 + 28, (ushort)0);
                            }
                            a.WriteU16(c.V1 + 28, (ushort)0);
                        }
                        // This case always passes kind 0 to func_80013F88.
                        c.A0 = 0;
                        goto KindChosen;
                    }
                KindOne:
                    c.A0 = 1u;
                // func_80013F88 receives the kind in A0 and the node S2.
                KindChosen:
                    c.A1 = c.S2;
                    c.RA = 0x80028654;
                    func_80013F88(c, m);
                    // S2 is pushed onto the head of the chosen list. With FP nonzero, the head is
                    // halfword +10 of 32-byte entry S5 in the array at word +64 of the table at
                    // GP+156. S2's halfword 0 takes the old head so the chain stays intact, and
                    // S2+18 gets S5 - 32768 truncated; for example, S5 = 3 stores 32771.
                    if (c.FP != 0)
                    {
                        c.A1 = a.ReadU32(c.GP + 156);
                        c.V0 = a.ReadU32(c.A1 + 64);
                        c.A0 = c.S5 << 5;
                        c.V0 = c.A0 + c.V0;
                        c.V1 = a.ReadU16(c.V0 + 10);
                        c.V0 = 4294934528u;
                        c.V0 = c.S5 + c.V0;
                        a.WriteU16(c.S2 + 18, (ushort)c.V0);
                        a.WriteU16(c.S2, (ushort)c.V1);
                        c.V0 = a.ReadU32(c.A1 + 64);
                        if (c.S2 != 0)
                        {
                            c.A0 = c.A0 + c.V0;
                            goto StoreLinkIndex;
                        }
                        c.A0 = c.A0 + c.V0;
                        c.V0 = 65535u;
                        goto StoreLink;
                    }
                    // With FP zero, the 16-byte entry S5 in the array at word +72 is used instead,
                    // and S2+18 gets S5 - 16384; for example, 49155 for S5 = 3.
                    c.A1 = a.ReadU32(c.GP + 156);
                    c.V0 = a.ReadU32(c.A1 + 72);
                    c.A0 = c.S5 << 4;
                    c.V0 = c.A0 + c.V0;
                    c.V1 = a.ReadU16(c.V0 + 10);
                    c.V0 = c.S5 - 16384;
                    a.WriteU16(c.S2 + 18, (ushort)c.V0);
                    a.WriteU16(c.S2, (ushort)c.V1);
                    c.V0 = a.ReadU32(c.A1 + 72);
                    if (c.S2 == 0)
                    {
                        c.A0 = c.A0 + c.V0;
                        goto StoreNoLink;
                    }
                    c.A0 = c.A0 + c.V0;
                // The new head is S2's plain index, (S2 - base) / 52 by the same
                // multiply-and-shift but without the +1 used in +50 fields. 65535 marks an empty
                // head.
                StoreLinkIndex:
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 5260);
                    c.V1 = 3303800832u;
                    c.V1 = c.V1 | 20165;
                    c.V0 = c.S2 - c.V0;
                    long linkProduct = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)linkProduct;
                    c.HI = (uint)(linkProduct >> 32);
                    c.T3 = c.LO;
                    c.V0 = (uint)((int)c.T3 >> 2);
                    a.WriteU16(c.A0 + 10, (ushort)c.V0);
                    goto Exit;
                StoreNoLink:
                    c.V0 = 65535u;
                StoreLink:
                    a.WriteU16(c.A0 + 10, (ushort)c.V0);
                    goto Exit;
                }
                // Removal (top bits 4096) resolves the head of list S5 into S2 from the same
                // tables that insertion uses. A head above 32767 gives 0.
                if (c.V1 == c.V0)
                {
                    if (c.FP != 0)
                    {
                        c.V0 = a.ReadU32(c.GP + 156);
                        c.V1 = a.ReadU32(c.V0 + 64);
                        c.V0 = c.S5 << 5;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = a.ReadU16(c.V0 + 10);
                        c.V0 = 32767u;
                        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = c.A0 << 1;
                            goto ResolveEntry;
                        }
                        c.V0 = c.A0 << 1;
                        c.S2 = 0;
                        goto EntryResolved;
                    }
                    c.V0 = a.ReadU32(c.GP + 156);
                    c.V1 = a.ReadU32(c.V0 + 72);
                    c.V0 = c.S5 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = a.ReadU16(c.V0 + 10);
                    c.V0 = 32767u;
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.S2 = 0;
                        goto EntryResolved;
                    }
                    c.S2 = 0;
                    c.V0 = c.A0 << 1;
                ResolveEntry:
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 2148139008u;
                    c.V1 = a.ReadU32(c.V1 + 5260);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S2 = c.V1 + c.V0;
                // The low twelve bits of block+6592 give the position to remove; 0 removes the
                // head itself.
                EntryResolved:
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU16(c.V0 + 6592);
                    c.V0 = c.V0 & 4095;
                    if (c.V0 == 0)
                    {
                        // To remove the head, the head's next link (its halfword 0) becomes the
                        // list's new head. A next link above 32767, or one that resolves to 0,
                        // stores 65535. Resolving and then dividing by 52 gives back the same
                        // index, so a valid link is copied unchanged.
                        if (c.FP != 0)
                        {
                            c.V0 = a.ReadU32(c.GP + 156);
                            c.V1 = a.ReadU32(c.V0 + 64);
                            c.A0 = a.ReadU16(c.S2);
                            c.V0 = c.S5 << 5;
                            c.A2 = c.V0 + c.V1;
                            c.V0 = 32767u;
                            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 65535u;
                                goto WriteIndex;
                            }
                            c.V0 = 65535u;
                            c.V0 = c.A0 << 1;
                            c.V0 = c.V0 + c.A0;
                            c.A1 = 2148139008u;
                            c.A1 = a.ReadU32(c.A1 + 5260);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.A1 + c.V0;
                            if (c.V0 != 0)
                            {
                                c.V1 = 3303800832u;
                                goto ComputeIndex;
                            }
                            c.V1 = 3303800832u;
                            c.V0 = 65535u;
                            goto WriteIndex;
                        }
                        c.V0 = a.ReadU32(c.GP + 156);
                        c.V1 = a.ReadU32(c.V0 + 72);
                        c.A0 = a.ReadU16(c.S2);
                        c.V0 = c.S5 << 4;
                        c.A2 = c.V0 + c.V1;
                        c.V0 = 32767u;
                        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 65535u;
                            goto WriteIndex;
                        }
                        c.V0 = 65535u;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.A1 = 2148139008u;
                        c.A1 = a.ReadU32(c.A1 + 5260);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.A1 + c.V0;
                        if (c.V0 == 0)
                        {
                            c.V1 = 3303800832u;
                            goto NoIndex;
                        }
                        c.V1 = 3303800832u;
                    ComputeIndex:
                        c.V1 = c.V1 | 20165;
                        c.V0 = c.V0 - c.A1;
                        long entryProduct = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)entryProduct;
                        c.HI = (uint)(entryProduct >> 32);
                        c.T3 = c.LO;
                        c.V0 = c.T3 >> 2;
                        goto WriteIndex;
                    NoIndex:
                        c.V0 = 65535u;
                    WriteIndex:
                        a.WriteU16(c.A2 + 10, (ushort)c.V0);
                    }
                    else
                    {
                        // For a position n > 0, S2 follows halfword-0 links n-1 times to reach the
                        // node before the one being removed. Example: n = 3 starting from node 0
                        // stops at node 2 and unlinks node 3. Meeting a null on the way sends the
                        // null to FreeEntry.
                        c.V0 = c.V0 - 1;
                        if ((int)c.V0 <= 0)
                        {
                            c.S1 = 0;
                        }
                        else
                        {
                            c.S1 = 0;
                            c.A2 = 32767u;
                            c.A1 = 2148139008u;
                            c.A1 = a.ReadU32(c.A1 + 5260);
                            c.A0 = c.V0;
                            do
                            {
                                Interrupts.Poll(c, m);
                                if (c.S2 == 0) goto FreeEntry;
                                c.V1 = a.ReadU16(c.S2);
                                c.V0 = (uint)(c.A2 < c.V1 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.V1 << 1;
                                }
                                else
                                {
                                    c.V0 = c.V1 << 1;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.A1 + c.V0;
                                    goto NextResolved;
                                }
                                c.V0 = 0;
                            NextResolved:
                                c.S2 = c.V0;
                                c.S1 = c.S1 + 1;
                                c.V0 = (uint)((int)c.S1 < (int)c.A0 ? 1 : 0);
                            } while (c.V0 != 0);
                        }
                        // The successor is unlinked by copying its halfword 0 into S2's. S2 then
                        // moves to the successor so that FreeEntry receives it; a successor link
                        // above 32767 gives 0.
                        if (c.S2 != 0)
                        {
                            c.A1 = a.ReadU16(c.S2);
                            c.V0 = c.A1 >> 15;
                            if (c.V0 != 0)
                            {
                                c.A0 = c.A1 & 65535;
                            }
                            else
                            {
                                c.A0 = c.A1 & 65535;
                                c.V0 = c.A0 << 1;
                                c.V0 = c.V0 + c.A0;
                                c.V1 = 2148139008u;
                                c.V1 = a.ReadU32(c.V1 + 5260);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V1 + c.V0;
                                goto HeadResolved;
                            }
                            c.V0 = 0;
                        HeadResolved:
                            c.V0 = a.ReadU16(c.V0);
                            a.WriteU16(c.S2, (ushort)c.V0);
                            c.V0 = c.A1 >> 15;
                            if (c.V0 != 0)
                            {
                                c.A0 = c.A1 & 65535;
                            }
                            else
                            {
                                c.A0 = c.A1 & 65535;
                                c.V0 = c.A0 << 1;
                                c.V0 = c.V0 + c.A0;
                                c.V1 = 2148139008u;
                                c.V1 = a.ReadU32(c.V1 + 5260);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 2;
                                c.S2 = c.V1 + c.V0;
                                goto FreeEntry;
                            }
                            c.S2 = 0;
                        }
                    }
                // func_80014338 receives the removed node, or 0 when the walk ran off the list.
                FreeEntry:
                    c.A0 = c.S2;
                    c.RA = 0x80028964;
                    func_80014338(c, m);
                    goto Exit;
                }
                // Only top bits 0 (update) remain, so every other operation value exits here.
                if (c.V1 != 0) goto Exit;
                // The update branch resolves the head of list S5 in the same way as removal.
                if (c.FP != 0)
                {
                    c.V0 = a.ReadU32(c.GP + 156);
                    c.V1 = a.ReadU32(c.V0 + 64);
                    c.V0 = c.S5 << 5;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = a.ReadU16(c.V0 + 10);
                    c.V0 = 32767u;
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.A0 << 1;
                        goto ResolveUpdateEntry;
                    }
                    c.V0 = c.A0 << 1;
                    c.S2 = 0;
                    goto UpdateEntryResolved;
                }
                c.V0 = a.ReadU32(c.GP + 156);
                c.V1 = a.ReadU32(c.V0 + 72);
                c.V0 = c.S5 << 4;
                c.V0 = c.V0 + c.V1;
                c.A0 = a.ReadU16(c.V0 + 10);
                c.V0 = 32767u;
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.S2 = 0;
                    goto UpdateEntryResolved;
                }
                c.S2 = 0;
                c.V0 = c.A0 << 1;
            ResolveUpdateEntry:
                c.V0 = c.V0 + c.A0;
                c.V1 = 2148139008u;
                c.V1 = a.ReadU32(c.V1 + 5260);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S2 = c.V1 + c.V0;
            // The code walks n links, where n is the low twelve bits of block+6592, so n = 0
            // updates the head itself. A null on the way exits.
            UpdateEntryResolved:
                c.V0 = 2148139008u;
                c.V0 = a.ReadU16(c.V0 + 6592);
                c.V0 = c.V0 & 4095;
                if (c.V0 != 0)
                {
                    c.S1 = 0;
                    c.A2 = 32767u;
                    c.A1 = 2148139008u;
                    c.A1 = a.ReadU32(c.A1 + 5260);
                    c.A0 = c.V0;
                    do
                    {
                        Interrupts.Poll(c, m);
                        if (c.S2 == 0) goto Exit;
                        c.V1 = a.ReadU16(c.S2);
                        c.V0 = (uint)(c.A2 < c.V1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = c.V1 << 1;
                        }
                        else
                        {
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.A1 + c.V0;
                            goto UpdateNextResolved;
                        }
                        c.V0 = 0;
                    UpdateNextResolved:
                        c.S2 = c.V0;
                        c.S1 = c.S1 + 1;
                        c.V0 = (uint)((int)c.S1 < (int)c.A0 ? 1 : 0);
                    } while (c.V0 != 0);
                }
                // The target must have a matrix node in +50 (1 + index). A zero field exits
                // without changes.
                if (c.S2 == 0) goto Exit;
                c.V0 = a.ReadU16(c.S2 + 50);
                if (c.V0 == 0)
                {
                    c.V0 = c.V0 - 1;
                    goto Exit;
                }
                c.V0 = c.V0 - 1;
                c.A0 = c.V0 & 65535;
                c.V0 = 32767u;
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.S3 = 0;
                }
                else
                {
                    c.S3 = 0;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 2148139008u;
                    c.V1 = a.ReadU32(c.V1 + 5260);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S3 = c.V1 + c.V0;
                }
                // Unlike create, the rotation halfwords at block+6602..6606 are used without the
                // divide by 16. RotMatrix builds a fresh matrix at SP+144, ScaleMatrix scales it
                // by block+6608..6612, and MulMatrix combines it with the stored matrix in S3.
                c.V0 = 2148139008u;
                c.V0 = a.ReadU16(c.V0 + 6602);
                c.V1 = 2148139008u;
                c.V1 = a.ReadU16(c.V1 + 6604);
                c.A0 = 2148139008u;
                c.A0 = a.ReadU16(c.A0 + 6606);
                a.WriteU16(c.SP + 120, (ushort)c.V0);
                a.WriteU16(c.SP + 122, (ushort)c.V1);
                a.WriteU16(c.SP + 124, (ushort)c.A0);
                c.RA = 0x80028AE4;
                PushMatrix(c, m);
                c.A0 = c.SP + 120;
                c.S0 = c.SP + 144;
                c.A1 = c.S0;
                c.RA = 0x80028AF4;
                RotMatrix(c, m);
                c.V0 = 2148139008u;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 6608);
                c.V1 = 2148139008u;
                c.V1 = (uint)(short)a.ReadU16(c.V1 + 6610);
                c.A2 = 2148139008u;
                c.A2 = (uint)(short)a.ReadU16(c.A2 + 6612);
                c.A0 = c.S0;
                c.A1 = c.SP + 128;
                a.WriteU32(c.SP + 128, c.V0);
                a.WriteU32(c.SP + 132, c.V1);
                a.WriteU32(c.SP + 136, c.A2);
                c.RA = 0x80028B24;
                ScaleMatrix(c, m);
                c.A0 = c.S3;
                c.A1 = c.S0;
                c.RA = 0x80028B30;
                MulMatrix(c, m);
                c.RA = 0x80028B38;
                PopMatrix(c, m);
                // The translation words at S3+20, +24 and +28 are overwritten with the signed
                // halfwords at block+6596..6600. V1 keeps flag byte +33 for the test below.
                c.V0 = 2148139008u;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 6596);
                c.V1 = a.ReadU8(c.S3 + 33);
                a.WriteU32(c.S3 + 20, c.V0);
                c.V0 = 2148139008u;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 6598);
                a.WriteU32(c.S3 + 24, c.V0);
                c.V0 = 2148139008u;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 6600);
                a.WriteU32(c.S3 + 28, c.V0);
                // In flag byte +33, bit 64 set or bit 16 clear leaves the byte alone. When 16 is
                // set and 64 clear, bit 16 is cleared and 96 is ORed in; for example, 17 becomes
                // 97. Because bit 64 is then set, this branch runs at most once per node.
                c.V0 = c.V1 & 64;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 & 16;
                    goto FlagsDone;
                }
                c.V0 = c.V1 & 16;
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 & 239;
                    goto FlagsDone;
                }
                c.V0 = c.V1 & 239;
                c.V0 = c.V0 | 96;
                a.WriteU8(c.S3 + 33, (byte)c.V0);
                // func_8002B378 gets the old word at S2+44 before that field is replaced.
                c.A0 = a.ReadU32(c.S2 + 44);
                c.RA = 0x80028B90;
                func_8002B378(c, m);
                // S2+44 is then set to the address of the node whose plain index is in S2+40, or 0
                // when that index is above 32767.
                c.A0 = a.ReadU16(c.S2 + 40);
                c.V0 = 32767u;
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.A0 << 1;
                    goto NoParent;
                }
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 2148139008u;
                c.V1 = a.ReadU32(c.V1 + 5260);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                goto StoreParent;
            // A0 still holds the func_80027448 result, so its word at +128 goes to func_800587A0.
            // func_80027710 then gets the found entry index, the starting index and the low 16
            // bits of that call's result. S2 is not pushed back on the free list on this path.
            NotifyFound:
                c.A0 = a.ReadU32(c.A0 + 128);
                c.RA = 0x80028BD0;
                func_800587A0(c, m);
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.A2 = c.V0 & 65535;
                c.RA = 0x80028BE0;
                func_80027710(c, m);
                goto Exit;
            NoParent:
                c.V1 = 0;
            StoreParent:
                a.WriteU32(c.S2 + 44, c.V1);
            // When block+6588 & 3 is 2 and bits 7..11 of S2's halfword +2 equal 896 (7 << 7), the
            // low four bits of that halfword are set. Example: 900 becomes 911.
            FlagsDone:
                c.V0 = 2148139008u;
                c.V0 = a.ReadU16(c.V0 + 6588);
                c.V1 = 2u;
                c.V0 = c.V0 & 3;
                if (c.V0 != c.V1)
                {
                    c.V0 = 896u;
                }
                else
                {
                    c.V0 = 896u;
                    c.A0 = a.ReadU16(c.S2 + 2);
                    c.V1 = c.A0 & 3968;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = c.A0 | 15;
                    }
                    else
                    {
                        c.V0 = c.A0 | 15;
                        a.WriteU16(c.S2 + 2, (ushort)c.V0);
                    }
                }
                // func_80015A44 receives the updated node S2 after its matrix, translation and
                // flags have been written.
                c.A0 = c.S2;
                c.RA = 0x80028C28;
                func_80015A44(c, m);
            }
        }
    // Every path reaches this point. RA, FP and S0..S7 are reloaded from the frame and the 272
    // bytes are released.
    Exit:
        c.RA = a.ReadU32(c.SP + 268);
        c.FP = a.ReadU32(c.SP + 264);
        c.S7 = a.ReadU32(c.SP + 260);
        c.S6 = a.ReadU32(c.SP + 256);
        c.S5 = a.ReadU32(c.SP + 252);
        c.S4 = a.ReadU32(c.SP + 248);
        c.S3 = a.ReadU32(c.SP + 244);
        c.S2 = a.ReadU32(c.SP + 240);
        c.S1 = a.ReadU32(c.SP + 236);
        c.S0 = a.ReadU32(c.SP + 232);
        c.SP = c.SP + 272;
    }
}
