/*
 * Walks 64 records of 0xB0 bytes starting at 0x800BC18C, together with a 64-byte flag table at
 * 0x800A2A4C and the structure passed in A0. Each record whose bit 0 at +0x3C is set and whose
 * flag byte is clear goes first through a target-selection loop and then, in most cases, through a
 * second loop. The first loop derives a target entry from 24-byte and 36-byte tables reachable
 * through the A0 structure and hands it to func_8003D0B4; when the record's 16-byte slot entry has
 * its top bit set, it first scans the other slots for a candidate that func_8003F96C accepts. A
 * failed scan sets a stack flag, and later records that would need a scan are then passed over.
 * The second loop steps records through func_8003D0CC, calls func_80039530 for the first and
 * func_80038E78 for later ones, and sets each one's flag byte. State is kept in memory and in
 * frame slots, chiefly SP+48 for the current record and SP+56 for the chosen target.
 */
using RecompOne.Runtime;
using Context = RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    // Original address: 80037434
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037434(Context.CpuContext c, IMemory m)
    {
        // The memory interface is cast once, and every later read and write goes through this same
        // instance; the method's locals live in stack memory, not in C# variables.
        PSMemory memory = (PSMemory)m;
        // Allocates a 160-byte frame: SP+120 to SP+156 hold the saved S0–S7, FP and RA, which the
        // epilogue restores from the same slots; SP+48 to SP+112 hold locals, and SP+16 upward
        // holds outgoing stack arguments.
        c.SP = unchecked(c.SP - 160);
        // S6 is saved before being reused: from here on it holds the A0 argument, the structure
        // whose words at +0x40, +0x44, +0x48 and +0x64 the whole method reads.
        memory.WriteU32(c.SP + 144, c.S6);
        c.S6 = c.A0;
        memory.WriteU32(c.SP + 156, c.RA);
        memory.WriteU32(c.SP + 152, c.FP);
        memory.WriteU32(c.SP + 148, c.S7);
        memory.WriteU32(c.SP + 140, c.S5);
        memory.WriteU32(c.SP + 136, c.S4);
        memory.WriteU32(c.SP + 132, c.S3);
        memory.WriteU32(c.SP + 128, c.S2);
        memory.WriteU32(c.SP + 124, c.S1);
        memory.WriteU32(c.SP + 120, c.S0);
        // SP+88 starts at zero; it becomes 1 after a slot scan finds no candidate, and while it is
        // set, a record that would need a scan goes straight to the next index.
        memory.WriteU32(c.SP + 88, 0x00000000u);
        // Before each call RA is loaded with the address that follows the call, so code that reads
        // RA sees that value; the three setup calls run in this fixed order before any record is
        // read.
        c.RA = 0x8003746Cu; // 2147710060
        func_8003723C(c, m);
        c.RA = 0x80037474u; // 2147710068
        func_8003707C(c, m);
        c.RA = 0x8003747Cu; // 2147710076
        func_800373D8(c, m);
        // The word at GP+0xDC is copied once into SP+80 and acts as a mode flag for the whole run:
        // when nonzero, records whose halfword at +0x5C equals 0x483 take separate paths in both
        // loops.
        c.T1 = memory.ReadU32(c.GP + 0xDC);
        // A0 = 0x800A0000 + 0x2A4C = 0x800A2A4C, the base of the byte table indexed below; the
        // count 0x40 passed in A2 equals the 64 indices the outer loop visits.
        c.A0 = 0x800A0000u;
        c.A0 = unchecked(c.A0 + 0x2A4Cu);
        c.A1 = 0x00000000u;
        c.A2 = 0x00000040u;
        memory.WriteU32(c.SP + 80, c.T1);
        c.RA = 0x80037498u; // 2147710104
        func_8008F0A0(c, m);
        // SP+72 is the index i (0 to 63) and SP+112 the matching byte offset i*0xB0; both advance
        // together at L_StoreOffset, so index 3 pairs with offset 0x210.
        memory.WriteU32(c.SP + 72, 0x00000000u);
        memory.WriteU32(c.SP + 112, 0x00000000u);
        while (true)
        {
            // Every loop in this method calls Interrupts.Poll at the top of each pass.
            Interrupts.Poll(c, m);
            c.T1 = memory.ReadU32(c.SP + 72);
            c.At = 0x800A0000u;
            c.At = unchecked(c.At + c.T1);
            // Byte i of the table at 0x800A2A4C; a nonzero byte skips the index. L_MarkDone sets
            // bytes to 1 using a record's word at +0x78 as the index, so marking there can cause a
            // later index to be skipped.
            c.V0 = memory.ReadU8(c.At + 0x2A4C);
            if (c.V0 == 0x00000000u)
            {
                c.T1 = memory.ReadU32(c.SP + 112);
                c.At = 0x800C0000u;
                c.At = unchecked(c.At + c.T1);
                // 0x800C0000 - 0x3E38 = 0x800BC1C8, which is the record base 0x800BC18C plus 0x3C,
                // so this tests bit 0 of the current record's word at +0x3C; records with that bit
                // clear are skipped.
                c.V0 = memory.ReadU32(c.At - 0x3E38);
                c.V0 = c.V0 & 0x00000001u;
                if (c.V0 == 0x00000000u)
                {
                    // With bit 0 clear, the offset is advanced here and the jump lands past
                    // L_AdvanceOffset's own increment, so the offset still grows by exactly 0xB0.
                    c.T1 = unchecked(c.T1 + 0x000000B0u);
                    goto L_StoreOffset;
                }
                // The advanced T1 is not stored; the loop below reloads SP+112, and every path out
                // of it reaches L_AdvanceOffset, which adds 0xB0 to the stored offset.
                c.T1 = unchecked(c.T1 + 0x000000B0u);
            // L_AfterMatch jumps back here when func_8003F7CC returns zero, so the target is
            // derived again for the same record.
            L_EntryLoop: ;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.T1 = memory.ReadU32(c.SP + 112);
                    c.V0 = 0x800C0000u;
                    c.V0 = unchecked(c.V0 - 0x3E74u);
                    // Record pointer = 0x800BC18C + offset, where 0x800C0000 - 0x3E74 =
                    // 0x800BC18C. It is kept in SP+48 because func_8003D0B4 and func_8003D0CC
                    // receive that slot's address, and the code reloads the pointer from the slot
                    // after such calls.
                    c.A1 = unchecked(c.T1 + c.V0);
                    memory.WriteU32(c.SP + 48, c.A1);
                    c.V0 = memory.ReadU32(c.S6 + 0x64);
                    // The halfword at record+0x66 is sign-extended and scaled by 24 ((n*2+n)*8) to
                    // index the table whose base is the word at +0x8 of the structure at S6+0x64;
                    // index 5 gives base+120. S4 keeps that 24-byte entry.
                    c.V1 = (uint)(short)memory.ReadU16(c.A1 + 0x66);
                    c.A0 = memory.ReadU32(c.V0 + 0x8);
                    c.V0 = c.V1 << 1;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = c.V0 << 3;
                    c.T1 = memory.ReadU32(c.SP + 80);
                    if (c.T1 == 0x00000000u)
                    {
                        c.S4 = unchecked(c.A0 + c.V0);
                    }
                    else
                    {
                        c.S4 = unchecked(c.A0 + c.V0);
                        // With the mode flag set, a record whose halfword at +0x5C is 0x483 and
                        // whose word at +0x58 has bit 0x400 set takes its target index from the
                        // 24-byte entry itself: halfword +0x12 when record byte +0x25 is zero,
                        // +0x14 otherwise.
                        c.V1 = (uint)(short)memory.ReadU16(c.A1 + 0x5C);
                        c.V0 = 0x00000483u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = memory.ReadU32(c.A1 + 0x58);
                            c.V0 = c.V0 & 0x00000400u;
                            if (c.V0 != 0x00000000u)
                            {
                                c.V0 = memory.ReadU8(c.A1 + 0x25);
                                if (c.V0 == 0x00000000u)
                                {
                                    c.A0 = memory.ReadU16(c.S4 + 0x12);
                                }
                                else
                                {
                                    c.A0 = memory.ReadU16(c.S4 + 0x14);
                                }
                                c.V0 = memory.ReadU32(c.S6 + 0x64);
                                c.V1 = memory.ReadU32(c.V0 + 0x4);
                                // Target = the word at +0x4 of the S6+0x64 structure plus index*36
                                // ((n*8+n)*4); index 2 gives base+72. The result goes to SP+56,
                                // and the general selection below is skipped.
                                c.V0 = c.A0 << 3;
                                c.V0 = unchecked(c.V0 + c.A0);
                                c.V0 = c.V0 << 2;
                                c.V1 = unchecked(c.V1 + c.V0);
                                memory.WriteU32(c.SP + 56, c.V1);
                                goto L_TargetChosen;
                            }
                        }
                    }
                    // General selection: the 24-byte entry holds 8-byte groups starting at +2, one
                    // per value of record byte +0x25, and record halfword +0x68 picks a halfword
                    // within the group. With byte +0x25 = 1 and +0x68 = 2, the index is read from
                    // S4+2+8+4 = S4+14.
                    c.V1 = memory.ReadU32(c.SP + 48);
                    c.V0 = memory.ReadU8(c.V1 + 0x25);
                    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 0x68);
                    c.V0 = c.V0 << 3;
                    c.V0 = unchecked(c.V0 + c.S4);
                    c.V1 = c.V1 << 1;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.A0 = memory.ReadU32(c.S6 + 0x64);
                    c.V1 = memory.ReadU16(c.V0 + 0x2);
                    c.A0 = memory.ReadU32(c.A0 + 0x4);
                    c.V0 = c.V1 << 3;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = c.V0 << 2;
                    c.A0 = unchecked(c.A0 + c.V0);
                    memory.WriteU32(c.SP + 56, c.A0);
                // SP+56 now holds the target entry; func_8003D0B4 receives the address of the
                // record slot and that entry.
                L_TargetChosen: ;
                    c.A1 = memory.ReadU32(c.SP + 56);
                    c.A0 = unchecked(c.SP + 48);
                    c.RA = 0x800375CCu; // 2147710412
                    func_8003D0B4(c, m);
                    // With the mode flag set, a 0x483 record leaves this loop right after the call
                    // and goes to the second loop, whether or not bit 0x400 or the slot table
                    // would have changed its path.
                    c.T1 = memory.ReadU32(c.SP + 80);
                    if (c.T1 != 0x00000000u)
                    {
                        c.V0 = memory.ReadU32(c.SP + 48);
                        c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0x5C);
                        c.V0 = 0x00000483u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }
                    }
                    // Slot lookup: S6+0x48 points to 16-byte entries indexed by the same record
                    // halfword +0x66, and bit 7 of byte +0xB decides the path. When it is clear,
                    // the break at the end sends the record to the second loop; when it is set, a
                    // slot scan is needed.
                    c.V0 = memory.ReadU32(c.SP + 48);
                    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0x66);
                    c.A1 = memory.ReadU32(c.S6 + 0x48);
                    c.V0 = c.V0 << 4;
                    c.V0 = unchecked(c.V0 + c.A1);
                    // Shifting the byte right by 7 leaves only its top bit, so any value from 0x80
                    // to 0xFF counts as set.
                    c.V0 = memory.ReadU8(c.V0 + 0xB);
                    c.V0 = c.V0 >> 7;
                    if (c.V0 != 0x00000000u)
                    {
                        // Once a scan has come up empty (SP+88 nonzero), a record that needs a
                        // scan is passed over, and the second loop does not run for it.
                        c.T1 = memory.ReadU32(c.SP + 88);
                        if (c.T1 != 0x00000000u) goto L_AdvanceOffset;
                        // Reference for the scan: g is the word at 0x800A180C, S4 becomes 24-byte
                        // entry g, and S7 takes bits 3 to 5 of its byte +1; a byte of 0x9A gives
                        // (0x9A>>3)&7 = 3.
                        c.V0 = memory.ReadU32(c.S6 + 0x64);
                        c.V1 = 0x800A0000u;
                        c.V1 = memory.ReadU32(c.V1 + 0x180C);
                        c.A0 = memory.ReadU32(c.V0 + 0x8);
                        c.V0 = c.V1 << 1;
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = c.V0 << 3;
                        c.S4 = unchecked(c.A0 + c.V0);
                        c.A0 = memory.ReadU8(c.S4 + 0x1);
                        // A1 still holds the S6+0x48 base, so this addresses 16-byte slot g. Its
                        // byte +5 times 32 indexes the array at S6+0x40, and that 32-byte entry,
                        // kept at SP+64, supplies the reference halfwords at +0x4 and +0x8.
                        c.V1 = c.V1 << 4;
                        c.V1 = unchecked(c.V1 + c.A1);
                        c.V0 = memory.ReadU8(c.V1 + 0x5);
                        c.V1 = memory.ReadU32(c.S6 + 0x40);
                        c.A0 = c.A0 >> 3;
                        c.S7 = c.A0 & 0x00000007u;
                        c.V0 = c.V0 << 5;
                        c.V1 = unchecked(c.V1 + c.V0);
                        memory.WriteU32(c.SP + 64, c.V1);
                        // This loop reruns the whole scan after each accepted match for which
                        // func_8003F7CC returns nonzero; S7 and SP+64 are computed once above and
                        // reused on every pass.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // The slot count is the word at S6+0x44; with zero slots nothing is
                            // scanned, and SP+88 is set just as it would be after a failed scan.
                            c.V0 = memory.ReadU32(c.S6 + 0x44);
                            if (c.V0 == 0x00000000u)
                            {
                                c.S5 = 0x00000000u;
                            }
                            else
                            {
                                // S5 is the slot index and FP its byte offset into the 16-byte
                                // slot table; the two move in step, 16 bytes per slot.
                                c.S5 = 0x00000000u;
                                c.FP = 0x00000000u;
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = 0x800A0000u;
                                    c.V0 = memory.ReadU32(c.V0 + 0x180C);
                                    // Slot g itself is skipped, as are slots with bit 7 of byte
                                    // +0xB set and slots whose code (bits 3 to 5 of byte +1 of
                                    // their 24-byte entry) equals S7 or (S7+2)&3. With S7 = 1,
                                    // codes 1 and 3 are excluded; with S7 = 3, (3+2)&3 = 1
                                    // excludes the same pair.
                                    if (c.S5 != c.V0)
                                    {
                                        c.V0 = memory.ReadU32(c.S6 + 0x48);
                                        c.A1 = unchecked(c.FP + c.V0);
                                        c.V0 = memory.ReadU8(c.A1 + 0xB);
                                        c.V0 = c.V0 >> 7;
                                        if (c.V0 != 0x00000000u)
                                        {
                                            c.V1 = c.S5 << 1;
                                        }
                                        else
                                        {
                                            c.V1 = c.S5 << 1;
                                            // T0 keeps the S6+0x64 structure, so the 36-byte table
                                            // at its +0x4 can be read in the checks below without
                                            // reloading it.
                                            c.T0 = memory.ReadU32(c.S6 + 0x64);
                                            c.V0 = memory.ReadU32(c.T0 + 0x8);
                                            c.V1 = unchecked(c.V1 + c.S5);
                                            c.V1 = c.V1 << 3;
                                            c.S4 = unchecked(c.V0 + c.V1);
                                            c.A0 = memory.ReadU8(c.S4 + 0x1);
                                            c.V0 = c.A0 >> 3;
                                            c.V1 = c.V0 & 0x00000007u;
                                            if (c.V1 == c.S7)
                                            {
                                                c.V0 = unchecked(c.S7 + 0x00000002u);
                                            }
                                            else
                                            {
                                                c.V0 = unchecked(c.S7 + 0x00000002u);
                                                c.V0 = c.V0 & 0x00000003u;
                                                if (c.V1 == c.V0)
                                                {
                                                    c.V0 = c.A0 & 0x00000080u;
                                                }
                                                else
                                                {
                                                    c.V0 = c.A0 & 0x00000080u;
                                                    // Bit 0x80 of byte +1 marks a slot with two possible
                                                    // targets: A2 from the index at +2 of the 24-byte
                                                    // entry and A1 from the index at +0xA. The slot's
                                                    // first word gates both: a negative word (bit 31)
                                                    // drops A2, and bit 30 set drops A1.
                                                    if (c.V0 != 0x00000000u)
                                                    {
                                                        c.A3 = memory.ReadU32(c.A1);
                                                        c.A1 = 0x00000000u;
                                                        if ((int)c.A3 < 0)
                                                        {
                                                            c.A2 = 0x00000000u;
                                                        }
                                                        else
                                                        {
                                                            c.A2 = 0x00000000u;
                                                            c.V0 = memory.ReadU16(c.S4 + 0x2);
                                                            c.A0 = memory.ReadU32(c.T0 + 0x4);
                                                            c.V1 = c.V0 << 3;
                                                            c.V1 = unchecked(c.V1 + c.V0);
                                                            c.V1 = c.V1 << 2;
                                                            c.A2 = unchecked(c.A0 + c.V1);
                                                        }
                                                        // 0x40000000 isolates bit 30 of the same slot word;
                                                        // the +0xA target is loaded only when that bit is
                                                        // clear.
                                                        c.V0 = 0x40000000u;
                                                        c.V0 = c.A3 & c.V0;
                                                        if (c.V0 == 0x00000000u)
                                                        {
                                                            c.V0 = memory.ReadU16(c.S4 + 0xA);
                                                            c.A0 = memory.ReadU32(c.T0 + 0x4);
                                                            c.V1 = c.V0 << 3;
                                                            c.V1 = unchecked(c.V1 + c.V0);
                                                            c.V1 = c.V1 << 2;
                                                            c.A1 = unchecked(c.A0 + c.V1);
                                                        }
                                                        // With neither target, the slot is skipped. With
                                                        // only A1 or only A2, that target is compared alone
                                                        // as S2. With both, they are compared with each
                                                        // other at L_CompareBoth.
                                                        if (c.A2 == 0x00000000u)
                                                        {
                                                            if (c.A1 != 0x00000000u) goto L_UseSecond;
                                                            goto L_NextSlot;
                                                        }
                                                        if (c.A1 != 0x00000000u)
                                                        {
                                                            c.V0 = 0x00000001u;
                                                            goto L_CompareBoth;
                                                        }
                                                        c.V0 = 0x00000001u;
                                                        c.S2 = c.A2;
                                                        goto L_CompareSingle;
                                                    L_UseSecond: ;
                                                        if (c.A1 == 0x00000000u)
                                                        {
                                                            c.S2 = c.A1;
                                                            goto L_NextSlot;
                                                        }
                                                        c.S2 = c.A1;
                                                        c.V0 = 0x00000001u;
                                                        goto L_CompareSingle;
                                                    // S7 picks the fields: 0 or 2 compare halfword +0x16
                                                    // of each target with reference +0x4, and 1 or 3
                                                    // compare +0x1A with +0x8. Any other S7 gives fixed
                                                    // deltas of 1 and 0.
                                                    L_CompareBoth: ;
                                                        if (c.S7 != c.V0)
                                                        {
                                                            if (c.S7 == 0x00000000u)
                                                            {
                                                                c.V0 = 0x00000002u;
                                                            }
                                                            else
                                                            {
                                                                c.V0 = 0x00000002u;
                                                                if (c.S7 == c.V0)
                                                                {
                                                                    c.V0 = 0x00000003u;
                                                                }
                                                                else
                                                                {
                                                                    c.V0 = 0x00000003u;
                                                                    if (c.S7 == c.V0) goto L_CompareVertical;
                                                                    c.A1 = 0x00000001u;
                                                                    goto L_NoDelta;
                                                                }
                                                            }
                                                            c.T1 = memory.ReadU32(c.SP + 64);
                                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x16);
                                                            c.V1 = (uint)(short)memory.ReadU16(c.T1 + 0x4);
                                                            c.A0 = (uint)(short)memory.ReadU16(c.A1 + 0x16);
                                                            // A1 becomes A2's signed delta from the reference;
                                                            // L_DeltaDone then forms the second target's delta
                                                            // in V0.
                                                            c.A1 = unchecked(c.V0 - c.V1);
                                                            goto L_DeltaDone;
                                                        }
                                                    L_CompareVertical: ;
                                                        c.T1 = memory.ReadU32(c.SP + 64);
                                                        c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x1A);
                                                        c.V1 = (uint)(short)memory.ReadU16(c.T1 + 0x8);
                                                        c.A0 = (uint)(short)memory.ReadU16(c.A1 + 0x1A);
                                                        c.A1 = unchecked(c.V0 - c.V1);
                                                    L_DeltaDone: ;
                                                        // Shared by both field choices: V1 still holds the
                                                        // reference halfword, so V0 = second target's field
                                                        // minus the reference.
                                                        c.V0 = unchecked(c.A0 - c.V1);
                                                        goto L_AbsBoth;
                                                    L_NoDelta: ;
                                                        c.V0 = 0x00000000u;
                                                    L_AbsBoth: ;
                                                        // Both deltas are made absolute, and S3 = 0 when the
                                                        // second target's distance is strictly smaller,
                                                        // otherwise 1. Distances 30 and 12 give 0; 12 and 12
                                                        // give 1. S3 later selects the group at S4+2+S3*8,
                                                        // so S3 = 0 means the group that A2 came from.
                                                        if ((int)c.A1 >= 0)
                                                        {
                                                            c.V1 = c.A1;
                                                        }
                                                        else
                                                        {
                                                            c.V1 = c.A1;
                                                            c.V1 = unchecked(0x00000000u - c.V1);
                                                        }
                                                        if ((int)c.V0 < 0)
                                                        {
                                                            c.V0 = unchecked(0x00000000u - c.V0);
                                                        }
                                                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                                                        c.S3 = c.V0 ^ 0x00000001u;
                                                        goto L_CheckSide;
                                                    }
                                                    // Single-target slot: it is used only when its first
                                                    // word is non-negative, and its target index is the
                                                    // halfword at +2 of the 24-byte entry.
                                                    c.V0 = memory.ReadU32(c.A1);
                                                    if ((int)c.V0 < 0) goto L_NextSlot;
                                                    c.V0 = memory.ReadU16(c.S4 + 0x2);
                                                    c.A0 = memory.ReadU32(c.T0 + 0x4);
                                                    c.V1 = c.V0 << 3;
                                                    c.V1 = unchecked(c.V1 + c.V0);
                                                    c.V1 = c.V1 << 2;
                                                    c.S2 = unchecked(c.A0 + c.V1);
                                                    c.V0 = 0x00000001u;
                                                // One target compared with itself: the same S7 field
                                                // choice as L_CompareBoth, but both deltas come from
                                                // the target's own halfwords, +0x16 and +0x1C (or
                                                // +0x1A and +0x20), each measured against the same
                                                // reference value.
                                                L_CompareSingle: ;
                                                    if (c.S7 != c.V0)
                                                    {
                                                        if (c.S7 == 0x00000000u)
                                                        {
                                                            c.V0 = 0x00000002u;
                                                        }
                                                        else
                                                        {
                                                            c.V0 = 0x00000002u;
                                                            if (c.S7 == c.V0)
                                                            {
                                                                c.V0 = 0x00000003u;
                                                            }
                                                            else
                                                            {
                                                                c.V0 = 0x00000003u;
                                                                if (c.S7 == c.V0) goto L_SingleVertical;
                                                                c.V0 = 0x00000000u;
                                                                goto L_SingleNoDelta;
                                                            }
                                                        }
                                                        c.T1 = memory.ReadU32(c.SP + 64);
                                                        c.V0 = (uint)(short)memory.ReadU16(c.S2 + 0x16);
                                                        c.V1 = (uint)(short)memory.ReadU16(c.T1 + 0x4);
                                                        c.A0 = (uint)(short)memory.ReadU16(c.S2 + 0x1C);
                                                        c.A1 = unchecked(c.V0 - c.V1);
                                                        goto L_SingleDeltaDone;
                                                    }
                                                L_SingleVertical: ;
                                                    c.T1 = memory.ReadU32(c.SP + 64);
                                                    c.V0 = (uint)(short)memory.ReadU16(c.S2 + 0x1A);
                                                    c.V1 = (uint)(short)memory.ReadU16(c.T1 + 0x8);
                                                    c.A0 = (uint)(short)memory.ReadU16(c.S2 + 0x20);
                                                    c.A1 = unchecked(c.V0 - c.V1);
                                                L_SingleDeltaDone: ;
                                                    c.V0 = unchecked(c.A0 - c.V1);
                                                    goto L_SingleAbs;
                                                L_SingleNoDelta: ;
                                                    // In the default S7 case both deltas are 0, which
                                                    // does not count as smaller, so S3 ends as 0xFF.
                                                    c.A1 = 0x00000000u;
                                                L_SingleAbs: ;
                                                    if ((int)c.A1 >= 0)
                                                    {
                                                        c.V1 = c.A1;
                                                    }
                                                    else
                                                    {
                                                        c.V1 = c.A1;
                                                        c.V1 = unchecked(0x00000000u - c.V1);
                                                    }
                                                    if ((int)c.V0 < 0)
                                                    {
                                                        c.V0 = unchecked(0x00000000u - c.V0);
                                                    }
                                                    // S3 = 0 when the second distance is strictly
                                                    // smaller, otherwise -1 & 0xFF = 0xFF. Deltas 40 and
                                                    // -10 give 0, and deltas 5 and 20 give 0xFF.
                                                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                                                    c.V0 = c.V0 ^ 0x00000001u;
                                                    c.V0 = unchecked(0x00000000u - c.V0);
                                                    c.S3 = c.V0 & 0x000000FFu;
                                                // An S3 of 0xFF rejects the slot. S3 = 0 also needs
                                                // a non-negative slot word, and S3 = 1 needs bit 30
                                                // of that word clear, the same gates that allowed A2
                                                // and A1.
                                                L_CheckSide: ;
                                                    c.V0 = 0x000000FFu;
                                                    if (c.S3 != c.V0)
                                                    {
                                                        if (c.S3 != 0x00000000u)
                                                        {
                                                            c.V0 = 0x00000001u;
                                                        }
                                                        else
                                                        {
                                                            c.V0 = 0x00000001u;
                                                            // For S3 = 0, the slot's first word is read again
                                                            // through FP, and a negative word skips the slot.
                                                            c.V0 = memory.ReadU32(c.S6 + 0x48);
                                                            c.V0 = unchecked(c.FP + c.V0);
                                                            c.V0 = memory.ReadU32(c.V0);
                                                            if ((int)c.V0 < 0)
                                                            {
                                                                c.V0 = 0x00000001u;
                                                                goto L_NextSlot;
                                                            }
                                                            c.V0 = 0x00000001u;
                                                        }
                                                        if (c.S3 == c.V0)
                                                        {
                                                            c.V0 = memory.ReadU32(c.S6 + 0x48);
                                                            c.V0 = unchecked(c.FP + c.V0);
                                                            c.V1 = memory.ReadU32(c.V0);
                                                            c.V0 = 0x40000000u;
                                                            c.V1 = c.V1 & c.V0;
                                                            if (c.V1 != 0x00000000u) goto L_NextSlot;
                                                        }
                                                        // Byte 0 of the 24-byte entry is the number of
                                                        // candidate indices to try in the chosen group, and
                                                        // zero means none. S0 walks the group's halfwords
                                                        // from S4+2+S3*8, two bytes apiece, and S1 counts
                                                        // them.
                                                        c.V0 = memory.ReadU8(c.S4);
                                                        if (c.V0 == 0x00000000u)
                                                        {
                                                            c.S1 = 0x00000000u;
                                                        }
                                                        else
                                                        {
                                                            c.S1 = 0x00000000u;
                                                            c.V0 = c.S3 << 3;
                                                            c.V0 = unchecked(c.V0 + c.S4);
                                                            c.S0 = unchecked(c.V0 + 0x00000002u);
                                                            while (true)
                                                            {
                                                                Interrupts.Poll(c, m);
                                                                c.V0 = memory.ReadU32(c.S6 + 0x64);
                                                                c.V1 = memory.ReadU16(c.S0);
                                                                c.A0 = memory.ReadU32(c.V0 + 0x4);
                                                                c.V0 = c.V1 << 3;
                                                                c.V0 = unchecked(c.V0 + c.V1);
                                                                c.V0 = c.V0 << 2;
                                                                c.S2 = unchecked(c.A0 + c.V0);
                                                                // Each candidate index becomes a 36-byte entry that
                                                                // is offered to func_8003F96C with the record; the
                                                                // first nonzero result ends the scan.
                                                                c.A0 = memory.ReadU32(c.SP + 48);
                                                                c.A1 = c.S2;
                                                                c.RA = 0x80037960u; // 2147711328
                                                                func_8003F96C(c, m);
                                                                if (c.V0 != 0x00000000u)
                                                                {
                                                                    // On a match the record goes to func_8003C5B0 and
                                                                    // its word at +0x58 is cleared. func_8003EF70 then
                                                                    // gets S6, the record, the slot index, the
                                                                    // candidate's position in the group, and the group
                                                                    // choice S3 as the stack argument at SP+16.
                                                                    c.A0 = memory.ReadU32(c.SP + 48);
                                                                    c.RA = 0x80037974u; // 2147711348
                                                                    func_8003C5B0(c, m);
                                                                    c.A1 = memory.ReadU32(c.SP + 48);
                                                                    c.A0 = c.S6;
                                                                    c.A2 = c.S5;
                                                                    // The candidate position S1 is masked to 16 bits as
                                                                    // it is passed.
                                                                    c.A3 = c.S1 & 0x0000FFFFu;
                                                                    memory.WriteU32(c.A1 + 0x58, 0x00000000u);
                                                                    memory.WriteU32(c.SP + 16, c.S3);
                                                                    c.RA = 0x80037990u; // 2147711376
                                                                    func_8003EF70(c, m);
                                                                    // The value for func_8003E7A4 depends on byte 0
                                                                    // (re-read after the calls) and on bit 0 or 1 of
                                                                    // what func_80084DF8 returns. Below 2: 0x463D7 or
                                                                    // 0x563D7 if bit 0x80 of byte +1 is set, else
                                                                    // 0x70000 or 0x80000. Exactly 2: 0xB0000 or 0xC0000.
                                                                    // 3 or more: 0xE0000, or 0xC0000 when bit 1 is set.
                                                                    c.V1 = memory.ReadU8(c.S4);
                                                                    c.V0 = (c.V1 < 0x00000002u) ? 1u : 0u;
                                                                    if (c.V0 == 0x00000000u)
                                                                    {
                                                                        c.V0 = 0x00000002u;
                                                                    }
                                                                    else
                                                                    {
                                                                        c.V0 = 0x00000002u;
                                                                        c.V0 = memory.ReadU8(c.S4 + 0x1);
                                                                        c.V0 = c.V0 & 0x00000080u;
                                                                        if (c.V0 != 0x00000000u)
                                                                        {
                                                                            c.RA = 0x800379C0u; // 2147711424
                                                                            func_80084DF8(c, m);
                                                                            c.V1 = 0x00040000u;
                                                                            c.V1 = c.V1 | 0x000063D7u;
                                                                            c.V0 = c.V0 & 0x00000001u;
                                                                            c.V0 = c.V0 << 16;
                                                                            c.A1 = unchecked(c.V0 + c.V1);
                                                                            goto L_ApplyTiming;
                                                                        }
                                                                        c.RA = 0x800379E0u; // 2147711456
                                                                        func_80084DF8(c, m);
                                                                        c.V0 = c.V0 & 0x00000001u;
                                                                        c.V0 = c.V0 << 16;
                                                                        c.V1 = 0x00070000u;
                                                                        c.A1 = unchecked(c.V0 + c.V1);
                                                                        goto L_ApplyTiming;
                                                                    }
                                                                    if (c.V1 != c.V0)
                                                                    {
                                                                        c.V0 = (c.V1 < 0x00000003u) ? 1u : 0u;
                                                                    }
                                                                    else
                                                                    {
                                                                        c.V0 = (c.V1 < 0x00000003u) ? 1u : 0u;
                                                                        c.RA = 0x80037A04u; // 2147711492
                                                                        func_80084DF8(c, m);
                                                                        c.V0 = c.V0 & 0x00000001u;
                                                                        c.V0 = c.V0 << 16;
                                                                        c.V1 = 0x000B0000u;
                                                                        c.A1 = unchecked(c.V0 + c.V1);
                                                                        goto L_ApplyTiming;
                                                                    }
                                                                    if (c.V0 != 0x00000000u)
                                                                    {
                                                                        c.A1 = 0x00070000u;
                                                                    }
                                                                    else
                                                                    {
                                                                        c.A1 = 0x00070000u;
                                                                        c.RA = 0x80037A28u; // 2147711528
                                                                        func_80084DF8(c, m);
                                                                        c.V0 = c.V0 & 0x00000002u;
                                                                        c.V0 = c.V0 << 16;
                                                                        c.V1 = 0x000E0000u;
                                                                        c.A1 = unchecked(c.V1 - c.V0);
                                                                    }
                                                                // The chosen value goes to func_8003E7A4 with the
                                                                // record and 0xA3D; then func_8003C960 gets the
                                                                // record, the matched entry S2 and 5.
                                                                L_ApplyTiming: ;
                                                                    c.A0 = memory.ReadU32(c.SP + 48);
                                                                    c.A2 = 0x00000A3Du;
                                                                    c.RA = 0x80037A44u; // 2147711556
                                                                    func_8003E7A4(c, m);
                                                                    c.A0 = memory.ReadU32(c.SP + 48);
                                                                    c.A1 = c.S2;
                                                                    c.A2 = 0x00000005u;
                                                                    c.RA = 0x80037A54u; // 2147711572
                                                                    func_8003C960(c, m);
                                                                    goto L_AfterMatch;
                                                                }
                                                                // No match: moves to the next halfword until S1 is
                                                                // no longer below byte 0 (an unsigned compare), then
                                                                // falls through to the next slot.
                                                                c.V0 = memory.ReadU8(c.S4);
                                                                c.S1 = unchecked(c.S1 + 0x00000001u);
                                                                c.V0 = (c.S1 < c.V0) ? 1u : 0u;
                                                                if (c.V0 == 0x00000000u)
                                                                {
                                                                    break;
                                                                }
                                                                c.S0 = unchecked(c.S0 + 0x00000002u);
                                                            }
                                                            c.S0 = unchecked(c.S0 + 0x00000002u);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                // Advances to the next slot; the loop ends once S5 reaches the
                                // count at S6+0x44, and FP stays 16 bytes per slot ahead.
                                L_NextSlot: ;
                                    c.V0 = memory.ReadU32(c.S6 + 0x44);
                                    c.S5 = unchecked(c.S5 + 0x00000001u);
                                    c.V0 = (c.S5 < c.V0) ? 1u : 0u;
                                    if (c.V0 == 0x00000000u)
                                    {
                                        break;
                                    }
                                    c.FP = unchecked(c.FP + 0x00000010u);
                                }
                                c.FP = unchecked(c.FP + 0x00000010u);
                            }
                            // Reached only after every slot was tried without a match: SP+88 = 1
                            // turns scanning off for the rest of the run, and this record skips
                            // the second loop.
                            c.T1 = 0x00000001u;
                            memory.WriteU32(c.SP + 88, c.T1);
                            goto L_AdvanceOffset;
                        // After a match, a zero from func_8003F7CC on the stored target restarts
                        // L_EntryLoop for this record; otherwise func_8003D0B4 is applied again
                        // with the same target and the scan reruns.
                        L_AfterMatch: ;
                            c.A0 = memory.ReadU32(c.SP + 56);
                            c.RA = 0x80037A9Cu; // 2147711644
                            func_8003F7CC(c, m);
                            if (c.V0 == 0x00000000u) goto L_EntryLoop;
                            c.A1 = memory.ReadU32(c.SP + 56);
                            c.A0 = unchecked(c.SP + 48);
                            c.RA = 0x80037AB0u; // 2147711664
                            func_8003D0B4(c, m);
                        }
                    }
                    // Reached when the slot-table bit is clear; leaves the entry loop for the
                    // second loop.
                    break;
                }
                // Second loop setup: the code passed to func_80036864 is (record byte +0x24 + 2) &
                // 3, so 3 becomes 1 and 1 becomes 3. S0 is the 32-byte entry at S6+0x40 indexed by
                // the sign-extended record halfword +0x64.
                c.V0 = memory.ReadU32(c.SP + 48);
                c.A0 = c.S6;
                c.A2 = memory.ReadU8(c.V0 + 0x24);
                c.S1 = 0x00000000u;
                c.A1 = (uint)(short)memory.ReadU16(c.V0 + 0x64);
                c.V1 = memory.ReadU32(c.S6 + 0x40);
                c.A2 = unchecked(c.A2 + 0x00000002u);
                c.A2 = c.A2 & 0x00000003u;
                c.V0 = c.A1 << 5;
                c.S0 = unchecked(c.V1 + c.V0);
                c.RA = 0x80037AE4u; // 2147711716
                func_80036864(c, m);
                // Only the low 16 bits of the result are kept, sign-extended, so 0x0001FFFE
                // becomes -2; S2 carries that value into the calls below. S1 starts at 0 and later
                // holds the previous record.
                c.V0 = c.V0 << 16;
                c.S2 = (uint)((int)c.V0 >> 16);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Here the flag byte is indexed by the record's word at +0x78, not by i. A
                    // flagged record gets no call but still takes part in the advance test below.
                    c.A1 = memory.ReadU32(c.SP + 48);
                    c.V0 = memory.ReadU32(c.A1 + 0x78);
                    c.At = 0x800A0000u;
                    c.At = unchecked(c.At + c.V0);
                    c.V0 = memory.ReadU8(c.At + 0x2A4C);
                    if (c.V0 == 0x00000000u)
                    {
                        c.V0 = memory.ReadU32(c.S6 + 0x64);
                        c.V1 = (uint)(short)memory.ReadU16(c.A1 + 0x66);
                        c.A0 = memory.ReadU32(c.V0 + 0x8);
                        c.V0 = c.V1 << 1;
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = c.V0 << 3;
                        // With the mode flag set, a 0x483 record goes to func_80037CD8 with the
                        // record, its 24-byte entry, the signed halfwords +0x4 and +0x8 of S0, and
                        // S6 at SP+16.
                        c.T1 = memory.ReadU32(c.SP + 80);
                        if (c.T1 == 0x00000000u)
                        {
                            c.S4 = unchecked(c.A0 + c.V0);
                        }
                        else
                        {
                            c.S4 = unchecked(c.A0 + c.V0);
                            c.V1 = (uint)(short)memory.ReadU16(c.A1 + 0x5C);
                            c.V0 = 0x00000483u;
                            if (c.V1 != c.V0)
                            {
                                c.A0 = c.A1;
                            }
                            else
                            {
                                c.A0 = c.A1;
                                c.A2 = (uint)(short)memory.ReadU16(c.S0 + 0x4);
                                c.A3 = (uint)(short)memory.ReadU16(c.S0 + 0x8);
                                c.A1 = c.S4;
                                memory.WriteU32(c.SP + 16, c.S6);
                                c.RA = 0x80037B5Cu; // 2147711836
                                func_80037CD8(c, m);
                                goto L_MarkDone;
                            }
                        }
                        // Otherwise the target is chosen by the same +2 group formula as in the
                        // entry loop and stored at SP+56. func_80040FD0 gets the record and the
                        // address of SP+52; that word is read after the call and passed on
                        // together with the returned V0.
                        c.A0 = memory.ReadU32(c.SP + 48);
                        c.V0 = memory.ReadU8(c.A0 + 0x25);
                        c.V1 = (uint)(short)memory.ReadU16(c.A0 + 0x68);
                        c.V0 = c.V0 << 3;
                        c.V0 = unchecked(c.V0 + c.S4);
                        c.V1 = c.V1 << 1;
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V1 = memory.ReadU32(c.S6 + 0x64);
                        c.A1 = memory.ReadU16(c.V0 + 0x2);
                        c.V1 = memory.ReadU32(c.V1 + 0x4);
                        c.V0 = c.A1 << 3;
                        c.V0 = unchecked(c.V0 + c.A1);
                        c.V0 = c.V0 << 2;
                        c.V1 = unchecked(c.V1 + c.V0);
                        memory.WriteU32(c.SP + 56, c.V1);
                        c.A1 = unchecked(c.SP + 52);
                        c.RA = 0x80037BACu; // 2147711916
                        func_80040FD0(c, m);
                        // S1 = 0 marks the first record of this loop, which goes to func_80039530.
                        // Later records go to func_80038E78, which also receives the previous
                        // record in A1, so each of its later arguments sits one position further
                        // on.
                        if (c.S1 == 0x00000000u)
                        {
                            c.A1 = c.S1;
                        }
                        else
                        {
                            c.A1 = c.S1;
                            c.T1 = memory.ReadU32(c.SP + 80);
                            c.A3 = memory.ReadU32(c.SP + 56);
                            memory.WriteU32(c.SP + 20, c.V0);
                            memory.WriteU32(c.SP + 16, c.T1);
                            c.V0 = memory.ReadU32(c.SP + 52);
                            memory.WriteU32(c.SP + 28, c.S2);
                            memory.WriteU32(c.SP + 24, c.V0);
                            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 0x4);
                            memory.WriteU32(c.SP + 32, c.V0);
                            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 0x8);
                            memory.WriteU32(c.SP + 40, c.S6);
                            memory.WriteU32(c.SP + 36, c.V0);
                            c.A0 = memory.ReadU32(c.SP + 48);
                            c.A2 = c.S4;
                            c.RA = 0x80037BF4u; // 2147711988
                            func_80038E78(c, m);
                            goto L_MarkDone;
                        }
                        memory.WriteU32(c.SP + 16, c.V0);
                        c.V0 = memory.ReadU32(c.SP + 52);
                        c.A2 = memory.ReadU32(c.SP + 56);
                        c.A3 = memory.ReadU32(c.SP + 80);
                        memory.WriteU32(c.SP + 24, c.S2);
                        memory.WriteU32(c.SP + 20, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.S0 + 0x4);
                        memory.WriteU32(c.SP + 28, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.S0 + 0x8);
                        memory.WriteU32(c.SP + 36, c.S6);
                        memory.WriteU32(c.SP + 32, c.V0);
                        c.A0 = memory.ReadU32(c.SP + 48);
                        c.A1 = c.S4;
                        c.RA = 0x80037C38u; // 2147712056
                        func_80039530(c, m);
                    // Sets the flag byte for the record's +0x78 index to 1, so this loop does not
                    // handle that record again; the outer loop also skips index i whenever byte i
                    // has been set this way.
                    L_MarkDone: ;
                        c.V0 = memory.ReadU32(c.SP + 48);
                        c.V1 = memory.ReadU32(c.V0 + 0x78);
                        c.V0 = 0x00000001u;
                        c.At = 0x800A0000u;
                        c.At = unchecked(c.At + c.V1);
                        memory.WriteU8(c.At + 0x2A4C, (byte)c.V0);
                    }
                    // func_8003F7E0 decides whether the loop goes on: zero ends it, and control
                    // falls to L_AdvanceOffset. Nonzero saves the current record in S1 and passes
                    // func_8003D0CC the slot address and that record before the next pass rereads
                    // SP+48.
                    c.A0 = memory.ReadU32(c.SP + 48);
                    c.RA = 0x80037C60u; // 2147712096
                    func_8003F7E0(c, m);
                    if (c.V0 == 0x00000000u)
                    {
                        c.A0 = unchecked(c.SP + 48);
                        break;
                    }
                    c.A0 = unchecked(c.SP + 48);
                    c.S1 = memory.ReadU32(c.SP + 48);
                    c.A1 = c.S1;
                    c.RA = 0x80037C74u; // 2147712116
                    func_8003D0CC(c, m);
                }
            }
        // Every record path ends here: offset += 0xB0, then index += 1; the loop stops once the
        // index reaches 64, after indices 0 to 63.
        L_AdvanceOffset: ;
            c.T1 = memory.ReadU32(c.SP + 112);
            c.T1 = unchecked(c.T1 + 0x000000B0u);
        L_StoreOffset: ;
            memory.WriteU32(c.SP + 112, c.T1);
            c.T1 = memory.ReadU32(c.SP + 72);
            c.T1 = unchecked(c.T1 + 0x00000001u);
            c.V0 = (c.T1 < 64) ? 1u : 0u;
            if (c.V0 == 0x00000000u)
            {
                break;
            }
            memory.WriteU32(c.SP + 72, c.T1);
        }
        // The final index, 64, is still written to SP+72 before the frame is released.
        memory.WriteU32(c.SP + 72, c.T1);
        // Restores RA, FP and S0–S7 from the slots the prologue used and releases the 160-byte
        // frame, so the caller gets back the values it had in those registers.
        c.RA = memory.ReadU32(c.SP + 156);
        c.FP = memory.ReadU32(c.SP + 152);
        c.S7 = memory.ReadU32(c.SP + 148);
        c.S6 = memory.ReadU32(c.SP + 144);
        c.S5 = memory.ReadU32(c.SP + 140);
        c.S4 = memory.ReadU32(c.SP + 136);
        c.S3 = memory.ReadU32(c.SP + 132);
        c.S2 = memory.ReadU32(c.SP + 128);
        c.S1 = memory.ReadU32(c.SP + 124);
        c.S0 = memory.ReadU32(c.SP + 120);
        c.SP = unchecked(c.SP + 160);
    }
}
