/*
 * Updates one object's 16-bit index into a table of 16-byte elements, with A0 holding a context
 * whose words at +0x14, +0x18, +0x1C and +0x20 point at lookup tables, A1 the object and A2 a
 * descriptor. It first picks a direction slot (0..7) at +0x8C, then locates that slot's range
 * record (S2) and the element under the current index (S4). When the object changed since the last
 * call, or the accumulator at +0x76 reaches the threshold at +0x74, it calls func_800572A4, runs
 * the event entry under the index, moves the index at +0x46 by the step at +0x4C and handles
 * passing either end. Snapshots at +0x1D6 to +0x1DC feed the next call's change test.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Registers in c carry the arguments and m is the memory they point into. The routine returns
    /// early when the optional pre-callback returns nonzero, or when the chosen slot's word at
    /// +0x180 equals the global word at 0x800A0DCC; in that second case only +0x88 and +0x8C have
    /// been written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80057680(CpuContext c, IMemory m)
    {
        // The typed 8-, 16- and 32-bit accessors come from PSMemory; the cast throws
        // InvalidCastException if m is any other IMemory implementation.
        PSMemory r = (PSMemory)m;

        // Opens a 0x48-byte frame and saves RA and S0 to S7 in it; L_Exit restores them from the
        // same slots. SP+0x10 and SP+0x14 are left free as outgoing stack arguments for
        // func_800572A4.
        c.SP -= 0x48;
        r.WriteU32(c.SP + 0x20, c.S0);
        // S0 keeps the object for the whole routine; S3 (context) and S5 (descriptor) are copied
        // just below so they survive the nested calls.
        c.S0 = c.A1;
        r.WriteU32(c.SP + 0x40, c.RA);
        r.WriteU32(c.SP + 0x3C, c.S7);
        r.WriteU32(c.SP + 0x38, c.S6);
        r.WriteU32(c.SP + 0x34, c.S5);
        r.WriteU32(c.SP + 0x30, c.S4);
        r.WriteU32(c.SP + 0x2C, c.S3);
        r.WriteU32(c.SP + 0x28, c.S2);
        r.WriteU32(c.SP + 0x24, c.S1);
        // Word +0x54 is an optional pre-update callback address; zero means there is none and the
        // update proceeds.
        c.V0 = r.ReadU32(c.S0 + 0x54);
        c.S3 = c.A0;
        c.S5 = c.A2;
        if (c.V0 == 0)
        {
            // S6 records whether func_800572A4 has already run on this call; L_Finish calls it
            // only while S6 is still zero.
            c.S6 = 0;
        }
        else
        {
            c.S6 = 0;
            c.RA = 0x800576C8;
            // The callback receives A0, A1 and A2 exactly as this routine got them, since none has
            // been changed yet; any nonzero V0 it returns skips the whole update.
            Dispatcher.Call(c, m, c.V0);
            if (c.V0 != 0) goto L_Exit;
        }
        // The low 5 bits of descriptor byte +1 choose how many direction slots are used: 1 gives
        // two slots, 2 and 3 give four, 4 through 31 give eight, and 0 forces slot 0.
        c.V1 = r.ReadU8(c.S5 + 0x1);
        c.V0 = r.ReadU16(c.S5 + 0x2);
        // S7 points at a per-direction array of 4-byte entries: the table at context +0x14 plus
        // four times descriptor halfword +2. Example: halfword 3 gives the table address + 12.
        c.A0 = r.ReadU32(c.S3 + 0x14);
        c.V1 = c.V1 & 0x1F;
        c.V0 <<= 2;
        c.S7 = c.A0 + c.V0;
        c.V0 = 0x1;
        if (c.V1 == c.V0)
        {
            // The raw mode is stored at +0x88 whichever slot count is chosen.
            r.WriteU32(c.S0 + 0x88, c.V1);
        }
        else
        {
            r.WriteU32(c.S0 + 0x88, c.V1);
            // Mode 1 was handled above, so in this branch the test against 2 leaves only mode 0,
            // which writes slot 0 directly; the test against 4 separates the four-slot and
            // eight-slot cases.
            c.V0 = (uint)((int)c.V1 < (int)0x2 ? 1 : 0);
            if (c.V0 != 0)
            {
                if (c.V1 != 0) goto L_Dir8;
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < (int)0x4 ? 1 : 0);
                if (c.V0 != 0) goto L_Dir4;
                goto L_Dir8;
            }
            // Mode 0 bypasses the difference computation and skips straight to the slot lookup
            // with slot 0.
            r.WriteU16(c.S0 + 0x8C, 0);
            goto L_DirReady;
        }
        // Two-slot case: the sign-extended halfword at 0x800A1790 minus the word at object +0x2C,
        // and bit 15 of that difference is the slot. Example: 0x1000 - 0x9000 = -0x8000, which
        // shifts to -1 and masks to 1; a difference of 0x4000 shifts to 0.
        c.V0 = 0x800A0000;
        c.V0 = (uint)(short)r.ReadU16(c.V0 + 0x1790);
        c.V1 = r.ReadU32(c.S0 + 0x2C);
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 15);
        c.V0 &= 0x1;
        goto L_StoreDir;
        L_Dir4:
        c.V0 = 0x800A0000;
        c.V0 = (uint)(short)r.ReadU16(c.V0 + 0x1790);
        c.V1 = r.ReadU32(c.S0 + 0x2C);
        c.V0 = c.V0 - c.V1;
        c.V1 = 0xA000;
        c.V0 += c.V1;
        c.V0 = (uint)((int)c.V0 >> 14);
        c.V0 &= 0x3;
        goto L_StoreDir;
        L_Dir8:
        c.V0 = 0x800A0000;
        c.V0 = (uint)(short)r.ReadU16(c.V0 + 0x1790);
        c.V1 = r.ReadU32(c.S0 + 0x2C);
        c.V0 = c.V0 - c.V1;
        c.V1 = 0x8000;
        c.V0 += c.V1;
        c.V0 = (uint)((int)c.V0 >> 13);
        c.V0 &= 0x7;
        L_StoreDir:
        r.WriteU16(c.S0 + 0x8C, (ushort)c.V0);
        L_DirReady:
        c.A3 = r.ReadU16(c.S0 + 0x8C);
        c.A0 = c.A3 << 2;
        c.V0 = c.A0 + c.S0;
        c.V1 = r.ReadU32(c.V0 + 0x180);
        c.V0 = 0x800A0000;
        c.V0 = r.ReadU32(c.V0 + 0xDCC);
        // When the slot's word equals the global word at 0x800A0DCC the rest is skipped: no
        // snapshot is written and neither func_800572A4 nor the later callbacks run.
        if (c.V1 == c.V0)
        {
            c.V0 = c.A0 + c.S7;
        }
        else
        {
            // S2 = range record for this slot: the table at context +0x18 plus four times the
            // entry's halfword +2. Its byte +1 serves below as the element count and its halfword
            // +2 as the first element number.
            c.V0 = c.A0 + c.S7;
            c.V0 = r.ReadU16(c.V0 + 0x2);
            c.V1 = r.ReadU32(c.S3 + 0x18);
            c.V0 <<= 2;
            c.S2 = c.V1 + c.V0;
            // The current element number is the range base (S2 halfword +2) plus the index at
            // +0x46, and S4 = table at context +0x1C + number * 16. Example: base 10 and index 3
            // give element 13 at byte offset 0xD0.
            c.A0 = r.ReadU16(c.S2 + 0x2);
            c.V0 = r.ReadU16(c.S0 + 0x46);
            c.A1 = r.ReadU32(c.S3 + 0x1C);
            // The comparisons below leave A0 = 0 only when +0x3E, +0x40, this slot's element
            // number and the flags at +0x44 all equal the snapshots at +0x1D6, +0x1D8,
            // +0x1DC[slot] and +0x1DA written by an earlier call; any mismatch ends with A0 = 1,
            // which forces an advance.
            c.A2 = r.ReadU16(c.S0 + 0x3E);
            c.V1 = r.ReadU16(c.S0 + 0x1D6);
            c.A0 += c.V0;
            c.V0 = c.A0 << 4;
            if (c.A2 != c.V1)
            {
                c.S4 = c.A1 + c.V0;
            }
            else
            {
                c.S4 = c.A1 + c.V0;
                c.V1 = r.ReadU16(c.S0 + 0x40);
                c.V0 = r.ReadU16(c.S0 + 0x1D8);
                if (c.V1 != c.V0)
                {
                    c.V0 = c.A3 << 1;
                }
                else
                {
                    c.V0 = c.A3 << 1;
                    c.V0 += c.S0;
                    c.V0 = r.ReadU16(c.V0 + 0x1DC);
                    if (c.A0 == c.V0)
                    {
                        c.V1 = r.ReadU16(c.S0 + 0x44);
                        c.V0 = r.ReadU16(c.S0 + 0x1DA);
                        if (c.V1 == c.V0)
                        {
                            // All four values match their snapshots, so the object counts as
                            // unchanged.
                            c.A0 = 0;
                            goto L_ChangeDecided;
                        }
                        c.A0 = 0;
                    }
                }
            }
            // Every mismatch path reaches here, including the one that has just cleared A0, so A0
            // ends as 1.
            c.A0 = 0x1;
            L_ChangeDecided:
            c.V1 = r.ReadU16(c.S0 + 0x40);
            c.V0 = r.ReadU16(c.S0 + 0x1D8);
            if (c.V1 != c.V0)
            {
                c.V1 = r.ReadU32(c.S0 + 0x160);
                c.V0 = 0x800C0000;
                c.V0 = r.ReadU32(c.V0 - 0x63C);
                if (c.V1 == c.V0)
                {
                    r.WriteU16(c.S0 + 0x52, 0);
                }
                c.V1 = r.ReadU16(c.S0 + 0x40);
                c.V0 = r.ReadU16(c.S0 + 0x1D8);
                if (c.V1 != c.V0)
                {
                    // Signed test count - 1 < index. Example: a count of 4 resets index 5 but
                    // keeps index 3.
                    c.V0 = r.ReadU8(c.S2 + 0x1);
                    c.V1 = (uint)(short)r.ReadU16(c.S0 + 0x46);
                    c.V0 -= 1;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        r.WriteU16(c.S0 + 0x46, 0);
                    }
                }
            }
            // Bit 0 of +0x8 is cleared here and set again only when this call passes an end of the
            // range, so after the call it tells whether an end was reached.
            c.V0 = r.ReadU32(c.S0 + 0x8);
            c.V1 = 0xFFFFFFFE;
            c.V0 &= c.V1;
            if (c.A0 != 0)
            {
                r.WriteU32(c.S0 + 0x8, c.V0);
            }
            else
            {
                r.WriteU32(c.S0 + 0x8, c.V0);
                // Unchanged object with a zero rate at +0x78: jump straight to L_Finish, where
                // func_800572A4 still runs because S6 is zero.
                c.V0 = (uint)(short)r.ReadU16(c.S0 + 0x78);
                if (c.V0 == 0) goto L_Finish;
            }
            // The accumulator grows only when none of the eight words at +0x180 to +0x19C equals
            // the global word at 0x800A0DCC.
            c.V0 = r.ReadU32(c.S0 + 0x180);
            c.V1 = 0x800A0000;
            c.V1 = r.ReadU32(c.V1 + 0xDCC);
            if (c.V0 != c.V1)
            {
                c.V0 = r.ReadU32(c.S0 + 0x184);
                if (c.V0 != c.V1)
                {
                    c.V0 = r.ReadU32(c.S0 + 0x188);
                    if (c.V0 != c.V1)
                    {
                        c.V0 = r.ReadU32(c.S0 + 0x18C);
                        if (c.V0 != c.V1)
                        {
                            c.V0 = r.ReadU32(c.S0 + 0x190);
                            if (c.V0 != c.V1)
                            {
                                c.V0 = r.ReadU32(c.S0 + 0x194);
                                if (c.V0 != c.V1)
                                {
                                    c.V0 = r.ReadU32(c.S0 + 0x198);
                                    if (c.V0 != c.V1)
                                    {
                                        c.V0 = r.ReadU32(c.S0 + 0x19C);
                                        if (c.V0 != c.V1)
                                        {
                                            // The accumulator at +0x76 gains the signed rate +0x78
                                            // times the word at GP+0x4EC, truncated to 16 bits.
                                            // Example: rate 3 and multiplier 4 add 12.
                                            c.V1 = (uint)(short)r.ReadU16(c.S0 + 0x78);
                                            c.V0 = r.ReadU32(c.GP + 0x4EC);
                                            var mult_4 = (long)((int)c.V1 * (long)(int)c.V0);
                                            c.LO = (uint)mult_4;
                                            c.HI = (uint)(mult_4 >> 32);
                                            c.V0 = r.ReadU16(c.S0 + 0x76);
                                            // Only the low 32 bits of the product (LO) are used;
                                            // HI is written but not read here.
                                            c.T0 = c.LO;
                                            c.V0 += c.T0;
                                            r.WriteU16(c.S0 + 0x76, (ushort)c.V0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Advance when the accumulator is at least the threshold at +0x74 (signed) or when the
            // change test set A0; otherwise fall to L_Finish with S6 still zero.
            c.V0 = (uint)(short)r.ReadU16(c.S0 + 0x76);
            c.V1 = (uint)(short)r.ReadU16(c.S0 + 0x74);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0 || c.A0 != 0)
            {
                // func_800572A4 gets context, object, descriptor and direction entry in A0 to A3,
                // with S2 and S4 as the fifth and sixth arguments in the stack slots at SP+0x10
                // and SP+0x14. The accumulator is zeroed before the call.
                c.A0 = c.S3;
                c.A1 = c.S0;
                c.A2 = c.S5;
                c.A3 = c.S7;
                r.WriteU16(c.S0 + 0x76, 0);
                r.WriteU32(c.SP + 0x10, c.S2);
                r.WriteU32(c.SP + 0x14, c.S4);
                c.RA = 0x800579A4;
                func_800572A4(c, m);
                // Copies halfwords +2 and +4 of the current element into this slot's entries of
                // the two 8-halfword arrays at +0x8E and +0x9E.
                c.V0 = r.ReadU16(c.S0 + 0x8C);
                c.V1 = r.ReadU16(c.S4 + 0x2);
                c.V0 <<= 1;
                c.V0 += c.S0;
                r.WriteU16(c.V0 + 0x8E, (ushort)c.V1);
                c.V0 = r.ReadU16(c.S0 + 0x8C);
                c.V1 = r.ReadU16(c.S4 + 0x4);
                c.V0 <<= 1;
                c.V0 += c.S0;
                r.WriteU16(c.V0 + 0x9E, (ushort)c.V1);
                // S1 selects an 84-byte event record at 0x800C0000 - 0x4B0 + S1 * 84: the object's
                // +0x40 when +0x160 matches the global word at 0x800C0000 - 0x63C, otherwise the
                // fixed record 0x52.
                c.V1 = r.ReadU32(c.S0 + 0x160);
                c.V0 = 0x800C0000;
                c.V0 = r.ReadU32(c.V0 - 0x63C);
                if (c.V1 != c.V0)
                {
                    // S6 = 1 keeps L_Finish from calling func_800572A4 a second time.
                    c.S6 = 0x1;
                }
                else
                {
                    c.S6 = 0x1;
                    c.S1 = r.ReadU16(c.S0 + 0x40);
                    c.V0 = r.ReadU16(c.S0 + 0x1D8);
                    if (c.S1 == c.V0)
                    {
                        c.V0 = c.S1 << 2;
                        goto L_SlotReady;
                    }
                    // S1 changed since the last call, so the record's first byte, its event
                    // cursor, restarts at 0. The shift-and-add chain computes S1 * 84 as ((4 * S1
                    // + S1) * 4 + S1) * 4; example: S1 = 2 gives 168.
                    c.V0 = c.S1 << 2;
                    c.V0 += c.S1;
                    c.V0 <<= 2;
                    c.V0 += c.S1;
                    c.V0 <<= 2;
                    c.At = 0x800C0000;
                    c.At += c.V0;
                    r.WriteU8(c.At - 0x4B0, 0);
                    goto L_SlotReady;
                }
                c.S1 = 0x52;
                L_SlotReady:
                c.V1 = r.ReadU32(c.S0 + 0x48);
                c.V0 = 0x800A0000;
                c.V0 = r.ReadU32(c.V0 + 0xDCC);
                if (c.V1 != c.V0)
                {
                    c.V1 = r.ReadU32(c.S0 + 0x160);
                    c.V0 = 0x800C0000;
                    c.V0 = r.ReadU32(c.V0 - 0x63C);
                    // Events are read only from the record chosen from +0x40; with the fixed
                    // record the code goes straight to L_EventsDone.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = c.S1 << 2;
                    }
                    else
                    {
                        c.V0 = c.S1 << 2;
                        c.V0 += c.S1;
                        c.V0 <<= 2;
                        c.V0 += c.S1;
                        c.A1 = c.V0 << 2;
                        c.At = 0x800C0000;
                        c.At += c.A1;
                        // A2 is the record's cursor byte; 0xFE is a stop value that disables event
                        // processing and is also left alone by the rewind at L_AtEnd.
                        c.A2 = r.ReadU8(c.At - 0x4B0);
                        c.V0 = 0xFE;
                        c.V1 = c.A2 & 0xFF;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = c.V1 << 3;
                        }
                        else
                        {
                            c.V0 = c.V1 << 3;
                            // Event entries are 8 bytes from record offset 4: byte 0 is the index
                            // they act at, byte 1 the type, and the word at entry offset 4 a
                            // parameter. Example: cursor 2 in record 1 gives record offset 84 + 4
                            // + 16 = 104. An entry acts only when its byte 0 equals the current
                            // index.
                            c.A0 = c.V0 + c.A1;
                            c.V1 = r.ReadU16(c.S0 + 0x46);
                            c.At = 0x800C0000;
                            c.At += c.A0;
                            c.V0 = r.ReadU8(c.At - 0x4AC);
                            if (c.V1 == c.V0)
                            {
                                c.At = 0x800C0000;
                                c.At += c.A0;
                                c.V0 = r.ReadU8(c.At - 0x4AB);
                                // Type 0 acts only while the hold count +0x52 is zero: it loads
                                // the parameter into +0x52 and moves the cursor one entry,
                                // backward when flag bit 15 of +0x44 is set and forward otherwise.
                                // With a nonzero hold it falls into the type chain below and
                                // matches nothing.
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.A2 << 3;
                                }
                                else
                                {
                                    c.V0 = c.A2 << 3;
                                    c.V0 = r.ReadU16(c.S0 + 0x52);
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = c.A2 << 3;
                                    }
                                    else
                                    {
                                        c.V0 = c.A2 << 3;
                                        c.V0 = r.ReadU16(c.S0 + 0x44);
                                        c.At = 0x800C0000;
                                        c.At += c.A0;
                                        c.V1 = r.ReadU32(c.At - 0x4A8);
                                        c.V0 &= 0x8000;
                                        if (c.V0 != 0)
                                        {
                                            r.WriteU16(c.S0 + 0x52, (ushort)c.V1);
                                        }
                                        else
                                        {
                                            r.WriteU16(c.S0 + 0x52, (ushort)c.V1);
                                            c.At = 0x800C0000;
                                            c.At += c.A1;
                                            c.V0 = r.ReadU8(c.At - 0x4B0);
                                            c.V0 += 0x1;
                                            c.At = 0x800C0000;
                                            c.At += c.A1;
                                            r.WriteU8(c.At - 0x4B0, (byte)c.V0);
                                            goto L_EventsDone;
                                        }
                                        c.At = 0x800C0000;
                                        c.At += c.A1;
                                        c.V0 = r.ReadU8(c.At - 0x4B0);
                                        c.V0 -= 0x1;
                                        c.At = 0x800C0000;
                                        c.At += c.A1;
                                        r.WriteU8(c.At - 0x4B0, (byte)c.V0);
                                        goto L_EventsDone;
                                    }
                                }
                                // Recomputes the record offset S1 * 84 into A0 and adds the
                                // cursor's entry offset into A1 for the typed events below.
                                c.V1 = c.S1 << 2;
                                c.V1 += c.S1;
                                c.V1 <<= 2;
                                c.V1 += c.S1;
                                c.A0 = c.V1 << 2;
                                c.A1 = c.V0 + c.A0;
                                c.At = 0x800C0000;
                                c.At += c.A1;
                                c.V1 = r.ReadU8(c.At - 0x4AB);
                                c.V0 = 0x1;
                                // Type 1: the parameter is a mask tested against the word at
                                // 0x800A1560. No common bit clears the hold and moves the cursor
                                // on; a common bit sets a hold of 10 and, when the byte at
                                // 0x800A13F4 is 2, runs the time check below.
                                if (c.V1 != c.V0)
                                {
                                    c.V0 = 0x2;
                                }
                                else
                                {
                                    c.V0 = 0x2;
                                    c.V0 = 0x800A0000;
                                    c.V0 = r.ReadU32(c.V0 + 0x1560);
                                    c.At = 0x800C0000;
                                    c.At += c.A1;
                                    c.V1 = r.ReadU32(c.At - 0x4A8);
                                    c.V0 &= c.V1;
                                    if (c.V0 == 0)
                                    {
                                        c.V1 = 0xA;
                                    }
                                    else
                                    {
                                        c.V1 = 0xA;
                                        c.V0 = 0x800A0000;
                                        c.V0 = r.ReadU8(c.V0 + 0x13F4);
                                        r.WriteU16(c.S0 + 0x52, (ushort)c.V1);
                                        c.V1 = 0x2;
                                        if (c.V0 != c.V1) goto L_EventsDone;
                                        // GP+0xA6C holds a snapshot of the word at 0x800A13DC;
                                        // zero means none has been taken yet, so the first pass
                                        // only records it.
                                        c.V0 = r.ReadU32(c.GP + 0xA6C);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = 0x800A0000;
                                            c.V0 = r.ReadU32(c.V0 + 0x13DC);
                                            r.WriteU32(c.GP + 0xA6C, c.V0);
                                            goto L_EventsDone;
                                        }
                                        // Unsigned test snapshot + 0x2D < current. Example:
                                        // snapshot 100 fires once the current value is 146 but not
                                        // at 145. Firing clears the snapshot and calls
                                        // func_8007CF8C with 0x35 and 0, then func_80047928.
                                        c.V1 = 0x800A0000;
                                        c.V1 = r.ReadU32(c.V1 + 0x13DC);
                                        c.V0 += 0x2D;
                                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            c.A0 = 0x35;
                                            goto L_EventsDone;
                                        }
                                        c.A0 = 0x35;
                                        r.WriteU32(c.GP + 0xA6C, 0);
                                        c.A1 = 0;
                                        c.RA = 0x80057BE8;
                                        func_8007CF8C(c, m);
                                        c.RA = 0x80057BF0;
                                        func_80047928(c, m);
                                        goto L_EventsDone;
                                    }
                                    // Type 1 with no common bit: the hold is cleared and the
                                    // cursor moves one entry in the direction given by flag bit
                                    // 15.
                                    c.V0 = r.ReadU16(c.S0 + 0x44);
                                    c.V0 &= 0x8000;
                                    if (c.V0 == 0)
                                    {
                                        r.WriteU16(c.S0 + 0x52, 0);
                                        goto L_IncCounter;
                                    }
                                    r.WriteU16(c.S0 + 0x52, 0);
                                    goto L_DecCounter;
                                }
                                // Type 2 is the reverse of type 1: no common mask bit sets a hold
                                // of 10 and keeps the cursor; a common bit clears the hold and
                                // moves the cursor.
                                if (c.V1 != c.V0)
                                {
                                    c.V0 = 0x3;
                                    goto L_CheckType3;
                                }
                                c.V0 = 0x3;
                                c.V0 = 0x800A0000;
                                c.V0 = r.ReadU32(c.V0 + 0x1560);
                                c.At = 0x800C0000;
                                c.At += c.A1;
                                c.V1 = r.ReadU32(c.At - 0x4A8);
                                c.V0 &= c.V1;
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0xA;
                                    goto L_SetDelay;
                                }
                                c.V0 = 0xA;
                                c.V0 = r.ReadU16(c.S0 + 0x44);
                                c.V0 &= 0x8000;
                                if (c.V0 != 0)
                                {
                                    r.WriteU16(c.S0 + 0x52, 0);
                                    goto L_DecCounter;
                                }
                                r.WriteU16(c.S0 + 0x52, 0);
                                // Shared cursor steps with A0 holding the record offset; the byte
                                // wraps modulo 256 when written back.
                                L_IncCounter:
                                c.At = 0x800C0000;
                                c.At += c.A0;
                                c.V0 = r.ReadU8(c.At - 0x4B0);
                                c.V0 += 0x1;
                                c.At = 0x800C0000;
                                c.At += c.A0;
                                r.WriteU8(c.At - 0x4B0, (byte)c.V0);
                                goto L_EventsDone;
                                L_DecCounter:
                                c.At = 0x800C0000;
                                c.At += c.A0;
                                c.V0 = r.ReadU8(c.At - 0x4B0);
                                c.V0 -= 0x1;
                                c.At = 0x800C0000;
                                c.At += c.A0;
                                r.WriteU8(c.At - 0x4B0, (byte)c.V0);
                                goto L_EventsDone;
                                L_CheckType3:
                                if (c.V1 != c.V0) goto L_EventsDone;
                                c.At = 0x800C0000;
                                c.At += c.A1;
                                c.V0 = r.ReadU32(c.At - 0x4A8);
                                c.V1 = c.V0 - 0x1;
                                c.V0 = (uint)(c.V1 < 0x8 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = c.V1 << 2;
                                    goto L_EventsDone;
                                }
                                c.V0 = c.V1 << 2;
                                c.At = 0x80010000;
                                c.At += c.V0;
                                c.V0 = r.ReadU32(c.At + 0x290);
                                // The selected table word is matched against the handler addresses
                                // below; the last listed one does nothing.
                                switch (c.V0)
                                {
                                case 0x80057CE4: goto L_80057CE4;
                                case 0x80057D14: goto L_80057D14;
                                case 0x80057DF0: goto L_80057DF0;
                                case 0x80057EAC: goto L_80057EAC;
                                case 0x80057F5C: goto L_80057F5C;
                                case 0x80057F78: goto L_80057F78;
                                case 0x80057FA4: goto L_80057FA4;
                                case 0x80057FBC: goto L_EventsDone;
                                default: Dispatcher.Call(c, m, c.V0); return;
                                }
                                L_80057CE4:
                                c.V0 = 0x800C0000;
                                c.V0 = r.ReadU32(c.V0 - 0x788);
                                c.V1 = 0x800C0000;
                                c.V1 = r.ReadU32(c.V1 - 0x764);
                                c.V0 -= c.V1;
                                c.V1 = 0xFFCE0000;
                                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                if (c.V1 == 0)
                                {
                                    c.V0 = 0xA;
                                    goto L_SetDelay;
                                }
                                c.V0 = 0xA;
                                r.WriteU16(c.S0 + 0x52, 0);
                                goto L_EventsDone;
                                L_80057D14:
                                c.V0 = 0x800A0000;
                                c.V0 = r.ReadU16(c.V0 + 0x159C);
                                c.V0 = (uint)(c.V0 < 0xA ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.RA = 0x80057D34;
                                    func_80045E64(c, m);
                                }
                                c.V1 = 0x800A0000;
                                c.V1 = r.ReadU8(c.V1 + 0x1980);
                                c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x3;
                                }
                                else
                                {
                                    c.V0 = 0x3;
                                    c.A0 = 0x800C0000;
                                    // State 3 with the counter below 5: the counter is
                                    // incremented, -0x758 gets 0x8000 and -0x74A gets 1, and
                                    // func_80045E64 runs again when the counter reaches 5 or
                                    // 0x800A159C is still below 10. Example: counter 4 becomes 5
                                    // and always triggers the call.
                                    c.A0 = r.ReadU16(c.A0 - 0x756);
                                    if (c.A0 != c.V0)
                                    {
                                        c.V0 = 0x2;
                                    }
                                    else
                                    {
                                        c.V0 = 0x2;
                                        c.V1 += 0x1;
                                        c.V0 = 0x8000;
                                        c.At = 0x800C0000;
                                        r.WriteU16(c.At - 0x758, (ushort)c.V0);
                                        c.V0 = 0x1;
                                        c.At = 0x800A0000;
                                        r.WriteU8(c.At + 0x1980, (byte)c.V1);
                                        c.V1 &= 0xFF;
                                        c.At = 0x800C0000;
                                        r.WriteU16(c.At - 0x74A, (ushort)c.V0);
                                        c.V0 = 0x5;
                                        if (c.V1 != c.V0)
                                        {
                                            c.V0 = 0x800A0000;
                                            c.V0 = r.ReadU16(c.V0 + 0x159C);
                                            c.V0 = (uint)(c.V0 < 0xA ? 1 : 0);
                                            if (c.V0 == 0) goto L_CountDone;
                                        }
                                        c.RA = 0x80057DB4;
                                        func_80045E64(c, m);
                                        goto L_CountDone;
                                    }
                                    // State 2: -0x758 is cleared and -0x74A set to 1; the counter
                                    // is unchanged. Any other state changes nothing here.
                                    if (c.A0 != c.V0)
                                    {
                                        c.V0 = 0x1;
                                    }
                                    else
                                    {
                                        c.V0 = 0x1;
                                        c.At = 0x800C0000;
                                        r.WriteU16(c.At - 0x758, 0);
                                        c.At = 0x800C0000;
                                        r.WriteU16(c.At - 0x74A, (ushort)c.V0);
                                    }
                                }
                                L_CountDone:
                                c.V0 = r.ReadU16(c.S0 + 0x44);
                                // Shared tail: V0 must hold the flags from +0x44 on entry, and its
                                // bit 15 picks the cursor direction, set meaning backward.
                                L_StepByDirection:
                                Interrupts.Poll(c, m);
                                c.V0 &= 0x8000;
                                if (c.V0 == 0)
                                {
                                    c.V0 = c.S1 << 2;
                                    goto L_StepForward;
                                }
                                c.V0 = c.S1 << 2;
                                c.V0 += c.S1;
                                goto L_StepBackward;
                                L_80057DF0:
                                c.V0 = 0x800A0000;
                                c.V0 = r.ReadU32(c.V0 + 0x1560);
                                c.V0 &= 0x8;
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0xA;
                                    goto L_SetDelay;
                                }
                                c.V0 = 0xA;
                                c.V0 = 0x800A0000;
                                // When the byte at 0x800A1730 is nonzero, the byte at 0x800A1818
                                // is incremented, but only while it is below the byte at
                                // 0x800A182C.
                                c.V0 = r.ReadU8(c.V0 + 0x1730);
                                if (c.V0 != 0)
                                {
                                    c.V1 = 0x800A0000;
                                    c.V1 = r.ReadU8(c.V1 + 0x1818);
                                    c.V0 = 0x800A0000;
                                    c.V0 = r.ReadU8(c.V0 + 0x182C);
                                    c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = c.V1 + 0x1;
                                    }
                                    else
                                    {
                                        c.V0 = c.V1 + 0x1;
                                        c.At = 0x800A0000;
                                        r.WriteU8(c.At + 0x1818, (byte)c.V0);
                                    }
                                }
                                // The word at 0x800A0FA4 ends no higher than the byte limit at
                                // 0x800A182C. If it was below, it is recomputed as the word at
                                // 0x800B0000 - 0x2A54 minus the word at 0x800A0FAC and kept if
                                // still below; otherwise the limit is stored. Example: limit 5
                                // turns 7 into 5, or old 2 with recomputed 3 into 3.
                                c.A0 = 0x800A0000;
                                c.A0 = r.ReadU8(c.A0 + 0x182C);
                                c.V0 = 0x800A0000;
                                c.V0 = r.ReadU32(c.V0 + 0xFA4);
                                c.V1 = 0x1;
                                c.At = 0x800A0000;
                                // The byte at 0x800A0FA0 is set to 1 on every pass through this
                                // handler.
                                r.WriteU8(c.At + 0xFA0, (byte)c.V1);
                                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x800B0000;
                                    c.V0 = r.ReadU32(c.V0 - 0x2A54);
                                    c.V1 = 0x800A0000;
                                    c.V1 = r.ReadU32(c.V1 + 0xFAC);
                                    c.V0 = c.V0 - c.V1;
                                    c.At = 0x800A0000;
                                    r.WriteU32(c.At + 0xFA4, c.V0);
                                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                    if (c.V0 != 0) goto L_ScoreStored;
                                }
                                c.At = 0x800A0000;
                                r.WriteU32(c.At + 0xFA4, c.A0);
                                L_ScoreStored:
                                c.V0 = r.ReadU16(c.S0 + 0x44);
                                r.WriteU16(c.S0 + 0x52, 0);
                                goto L_StepByDirection;
                                L_80057EAC:
                                c.V1 = 0x800A0000;
                                c.V1 = r.ReadU8(c.V1 + 0x14E8);
                                c.V0 = 0x28;
                                if (c.V1 != c.V0)
                                {
                                    c.A0 = 0x14;
                                }
                                else
                                {
                                    c.A0 = 0x14;
                                    c.A1 = 0;
                                    c.A2 = 0;
                                    c.A3 = 0;
                                    c.RA = 0x80057ED0;
                                    func_8007D018(c, m);
                                    c.At = 0x800A0000;
                                    r.WriteU8(c.At + 0x14E8, 0);
                                }
                                c.V0 = r.ReadU16(c.S0 + 0x44);
                                c.V0 &= 0x8000;
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.S1 << 2;
                                    goto L_StepBackwardAdd;
                                }
                                c.V0 = c.S1 << 2;
                                // Forward step: entered with V0 = S1 * 4, the chain completes S1 *
                                // 84 and increments the cursor byte.
                                L_StepForward:
                                c.V0 += c.S1;
                                c.V0 <<= 2;
                                c.V0 += c.S1;
                                c.V0 <<= 2;
                                c.At = 0x800C0000;
                                c.At += c.V0;
                                c.V1 = r.ReadU8(c.At - 0x4B0);
                                c.V1 += 0x1;
                                c.At = 0x800C0000;
                                c.At += c.V0;
                                r.WriteU8(c.At - 0x4B0, (byte)c.V1);
                                goto L_EventsDone;
                                // Entered with V0 = S1 * 4; adding S1 here makes V0 = S1 * 5, the
                                // state L_StepBackward expects.
                                L_StepBackwardAdd:
                                c.V0 += c.S1;
                                // Backward step: finishes S1 * 84 from S1 * 5 and decrements the
                                // cursor byte, which wraps from 0 to 0xFF.
                                L_StepBackward:
                                c.V0 <<= 2;
                                c.V0 += c.S1;
                                c.V0 <<= 2;
                                c.At = 0x800C0000;
                                c.At += c.V0;
                                c.V1 = r.ReadU8(c.At - 0x4B0);
                                c.V1 -= 0x1;
                                c.At = 0x800C0000;
                                c.At += c.V0;
                                r.WriteU8(c.At - 0x4B0, (byte)c.V1);
                                goto L_EventsDone;
                                L_80057F5C:
                                c.RA = 0x80057F64;
                                func_80063648(c, m);
                                c.V1 = 0x4;
                                if (c.V0 != c.V1)
                                {
                                    c.V0 = 0xA;
                                    goto L_EventsDone;
                                }
                                c.V0 = 0xA;
                                L_SetDelay:
                                r.WriteU16(c.S0 + 0x52, (ushort)c.V0);
                                goto L_EventsDone;
                                L_80057F78:
                                c.V0 = 0x800A0000;
                                c.V0 = r.ReadU32(c.V0 + 0x1494);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x5;
                                    goto L_EventsDone;
                                }
                                c.V0 = 0x5;
                                c.At = 0x800C0000;
                                r.WriteU16(c.At - 0x74A, (ushort)c.V0);
                                c.At = 0x800C0000;
                                r.WriteU16(c.At - 0x750, 0);
                                goto L_EventsDone;
                                L_80057FA4:
                                c.V0 = 0x800A0000;
                                c.V0 = r.ReadU8(c.V0 + 0x1548);
                                c.V0 += 0x1;
                                c.At = 0x800A0000;
                                r.WriteU8(c.At + 0x1548, (byte)c.V0);
                            }
                        }
                    }
                    L_EventsDone:
                    c.V0 = r.ReadU16(c.S0 + 0x52);
                    if (c.V0 == 0)
                    {
                        r.WriteU16(c.S0 + 0x76, 0);
                    }
                    else
                    {
                        r.WriteU16(c.S0 + 0x76, 0);
                        c.V0 -= 0x1;
                        r.WriteU16(c.S0 + 0x52, (ushort)c.V0);
                        goto L_AdvanceDone;
                    }
                    // With no hold, the index moves by the step +0x4C only when none of the eight
                    // words at +0x180 to +0x19C equals the global word at 0x800A0DCC; flag bit 15
                    // of +0x44 makes it subtract instead of add. Example: index 5 and step 2 give
                    // 7, or 3 with bit 15 set.
                    c.V0 = r.ReadU32(c.S0 + 0x180);
                    c.V1 = 0x800A0000;
                    c.V1 = r.ReadU32(c.V1 + 0xDCC);
                    if (c.V0 == c.V1)
                    {
                        c.S6 = 0x1;
                    }
                    else
                    {
                        c.S6 = 0x1;
                        c.V0 = r.ReadU32(c.S0 + 0x184);
                        if (c.V0 != c.V1)
                        {
                            c.V0 = r.ReadU32(c.S0 + 0x188);
                            if (c.V0 != c.V1)
                            {
                                c.V0 = r.ReadU32(c.S0 + 0x18C);
                                if (c.V0 != c.V1)
                                {
                                    c.V0 = r.ReadU32(c.S0 + 0x190);
                                    if (c.V0 != c.V1)
                                    {
                                        c.V0 = r.ReadU32(c.S0 + 0x194);
                                        if (c.V0 != c.V1)
                                        {
                                            c.V0 = r.ReadU32(c.S0 + 0x198);
                                            if (c.V0 != c.V1)
                                            {
                                                c.V0 = r.ReadU32(c.S0 + 0x19C);
                                                if (c.V0 != c.V1)
                                                {
                                                    c.V0 = r.ReadU16(c.S0 + 0x44);
                                                    c.V0 &= 0x8000;
                                                    if (c.V0 == 0)
                                                    {
                                                        c.V0 = r.ReadU16(c.S0 + 0x46);
                                                        c.V1 = r.ReadU16(c.S0 + 0x4C);
                                                        c.V0 += c.V1;
                                                    }
                                                    else
                                                    {
                                                        c.V0 = r.ReadU16(c.S0 + 0x46);
                                                        c.V1 = r.ReadU16(c.S0 + 0x4C);
                                                        c.V0 -= c.V1;
                                                    }
                                                    r.WriteU16(c.S0 + 0x46, (ushort)c.V0);
                                                    c.S6 = 0x1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    L_AdvanceDone:
                    c.V0 = r.ReadU8(c.S4 + 0x1);
                    c.V0 &= 0xC0;
                    if (c.V0 != 0)
                    {
                        c.V1 = r.ReadU32(c.S0 + 0x6C);
                        if (c.V1 == 0)
                        {
                            c.A0 = c.S3;
                        }
                        else
                        {
                            c.A0 = c.S3;
                            c.A3 = r.ReadU16(c.S4 + 0xA);
                            c.V0 = r.ReadU32(c.S3 + 0x20);
                            c.A1 = c.S0;
                            c.A2 = c.S4;
                            c.A3 <<= 2;
                            c.A3 = c.V0 + c.A3;
                            c.RA = 0x800580DC;
                            Dispatcher.Call(c, m, c.V1);
                        }
                    }
                }
                // The effective direction is the sign of the step flipped by flag bit 15: bit
                // clear with step > 0, or bit set with step < 0, means the index grew and the
                // upper end is checked; all other cases, including a zero step, check the lower
                // end.
                c.V0 = r.ReadU16(c.S0 + 0x44);
                c.V1 = 0x800A0000;
                c.V1 = r.ReadU32(c.V1 + 0xDCC);
                c.V0 &= 0x8000;
                if (c.V0 != 0)
                {
                    r.WriteU32(c.S0 + 0x48, c.V1);
                }
                else
                {
                    r.WriteU32(c.S0 + 0x48, c.V1);
                    c.V0 = (uint)(short)r.ReadU16(c.S0 + 0x4C);
                    if ((int)c.V0 > 0) goto L_CheckForwardEnd;
                    goto L_CheckBackwardEnd;
                }
                c.V0 = (uint)(short)r.ReadU16(c.S0 + 0x4C);
                if ((int)c.V0 >= 0) goto L_CheckBackwardEnd;
                L_CheckForwardEnd:
                c.V0 = r.ReadU16(c.S0 + 0x44);
                c.V0 &= 0x1000;
                if (c.V0 == 0)
                {
                    c.V0 = r.ReadU8(c.S2 + 0x1);
                    c.V1 = (uint)(short)r.ReadU16(c.S0 + 0x46);
                    c.V0 -= 0x1;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0) goto L_AtEnd;
                    goto L_ClearDone;
                }
                c.V0 = (uint)(short)r.ReadU16(c.S0 + 0x50);
                c.V1 = (uint)(short)r.ReadU16(c.S0 + 0x46);
                c.V0 -= 0x1;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) goto L_ClearDone;
                L_AtEnd:
                c.V0 = r.ReadU32(c.S0 + 0x8);
                c.V0 |= 0x1;
                r.WriteU32(c.S0 + 0x8, c.V0);
                c.V0 = c.S1 << 2;
                c.V0 += c.S1;
                c.V0 <<= 2;
                c.V0 += c.S1;
                c.A0 = c.V0 << 2;
                c.At = 0x800C0000;
                c.At += c.A0;
                c.V1 = r.ReadU8(c.At - 0x4B0);
                c.V0 = 0xFE;
                if (c.V1 != c.V0)
                {
                    c.At = 0x800C0000;
                    c.At += c.A0;
                    r.WriteU8(c.At - 0x4B0, 0);
                }
                // The optional end callback at +0x64 gets context, object and descriptor; a
                // nonzero result leaves the index where it is, stores the snapshot and returns,
                // skipping the +0x5C callback.
                c.V0 = r.ReadU32(c.S0 + 0x64);
                if (c.V0 == 0)
                {
                    c.A0 = c.S3;
                }
                else
                {
                    c.A0 = c.S3;
                    c.A1 = c.S0;
                    c.A2 = c.S5;
                    c.RA = 0x800581CC;
                    Dispatcher.Call(c, m, c.V0);
                    if (c.V0 != 0) goto L_Commit;
                }
                // Without a callback veto, flag bit 14 (0x4000) parks the index on the last
                // element; otherwise the index wraps back into range.
                c.V1 = r.ReadU16(c.S0 + 0x44);
                c.V0 = c.V1 & 0x1000;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 & 0x4000;
                }
                else
                {
                    c.V0 = c.V1 & 0x4000;
                    if (c.V0 != 0)
                    {
                        c.V0 = r.ReadU8(c.S2 + 0x1);
                        c.V0 -= 0x1;
                        goto L_StoreFrame;
                    }
                    // Full-range wrap: subtracts the count until the 16-bit index is below it,
                    // storing each step. Example: count 4 and index 9 give 5 and then 1.
                    c.A0 = r.ReadU8(c.S2 + 0x1);
                    c.V1 = r.ReadU16(c.S0 + 0x46);
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 - c.A0;
                    }
                    else
                    {
                        c.V0 = c.V1 - c.A0;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            r.WriteU16(c.S0 + 0x46, (ushort)c.V0);
                            c.A0 = r.ReadU8(c.S2 + 0x1);
                            c.V1 = c.V0;
                            c.V0 = c.V1 & 0xFFFF;
                            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                            if (c.V0 != 0) break;
                            c.V0 = c.V1 - c.A0;
                        }
                        c.V0 = c.V1 - c.A0;
                    }
                    // A negative signed index is replaced by 0 before the step rules; a
                    // non-negative one goes straight to them.
                    c.V0 = (uint)(short)r.ReadU16(c.S0 + 0x46);
                    if ((int)c.V0 >= 0) goto L_ReverseFlags;
                    r.WriteU16(c.S0 + 0x46, 0);
                    goto L_ClampCheck;
                }
                // Sub-range with bit 14 set: the index becomes +0x50 - 1.
                if (c.V0 == 0) goto L_WrapRange;
                c.V0 = r.ReadU16(c.S0 + 0x50);
                c.V0 -= 0x1;
                L_StoreFrame:
                r.WriteU16(c.S0 + 0x46, (ushort)c.V0);
                goto L_ClampCheck;
                L_WrapRange:
                c.A0 = r.ReadU16(c.S0 + 0x46);
                c.V1 = r.ReadU16(c.S0 + 0x50);
                c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A1 = r.ReadU16(c.S0 + 0x4E);
                    c.V0 = c.V1 - c.A1;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V1 = r.ReadU16(c.S0 + 0x50);
                        c.V0 = c.A0 - c.V0;
                        c.A0 = c.V0;
                        r.WriteU16(c.S0 + 0x46, (ushort)c.V0);
                        c.V0 = c.A0 & 0xFFFF;
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        if (c.V0 != 0) break;
                        c.V0 = c.V1 - c.A1;
                    }
                    c.V0 = c.V1 - c.A1;
                }
                c.V1 = r.ReadU16(c.S0 + 0x4E);
                c.V0 = r.ReadU16(c.S0 + 0x46);
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    r.WriteU16(c.S0 + 0x46, (ushort)c.V1);
                }
                L_ClampCheck:
                c.V0 = (uint)(short)r.ReadU16(c.S0 + 0x46);
                if ((int)c.V0 < 0)
                {
                    r.WriteU16(c.S0 + 0x4C, 0);
                }
                L_ReverseFlags:
                c.V1 = r.ReadU16(c.S0 + 0x44);
                c.V0 = c.V1 & 0x4000;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 & 0x2000;
                    goto L_StopSpeed;
                }
                c.V0 = c.V1 & 0x2000;
                goto L_Reverse;
                L_CheckBackwardEnd:
                c.V0 = r.ReadU16(c.S0 + 0x44);
                c.V0 &= 0x1000;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(short)r.ReadU16(c.S0 + 0x46);
                    if ((int)c.V0 >= 0) goto L_ClearDone;
                }
                else
                {
                    c.V0 = (uint)(short)r.ReadU16(c.S0 + 0x4E);
                    c.V1 = (uint)(short)r.ReadU16(c.S0 + 0x46);
                    c.V0 -= 0x1;
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 == 0) goto L_ClearDone;
                }
                // Lower end reached: bit 0 of +0x8 is set and the end callback is consulted as at
                // the upper end, but the event cursor is not rewound here.
                c.V0 = r.ReadU32(c.S0 + 0x8);
                c.V1 = r.ReadU32(c.S0 + 0x64);
                c.V0 |= 0x1;
                if (c.V1 == 0)
                {
                    r.WriteU32(c.S0 + 0x8, c.V0);
                    goto L_WrapBackward;
                }
                r.WriteU32(c.S0 + 0x8, c.V0);
                c.A0 = c.S3;
                c.A1 = c.S0;
                c.A2 = c.S5;
                c.RA = 0x8005835C;
                Dispatcher.Call(c, m, c.V1);
                if (c.V0 == 0) goto L_WrapBackward;
                L_Commit:
                c.V0 = r.ReadU16(c.S0 + 0x3E);
                c.V1 = r.ReadU16(c.S0 + 0x40);
                c.A0 = r.ReadU16(c.S0 + 0x46);
                r.WriteU16(c.S0 + 0x1D6, (ushort)c.V0);
                c.V0 = r.ReadU16(c.S0 + 0x8C);
                r.WriteU16(c.S0 + 0x1D8, (ushort)c.V1);
                c.V1 = r.ReadU16(c.S2 + 0x2);
                c.V0 <<= 1;
                c.V0 += c.S0;
                c.V1 += c.A0;
                r.WriteU16(c.V0 + 0x1DC, (ushort)c.V1);
                c.V0 = r.ReadU16(c.S0 + 0x44);
                r.WriteU16(c.S0 + 0x1DA, (ushort)c.V0);
                goto L_Exit;
                L_WrapBackward:
                c.V1 = r.ReadU16(c.S0 + 0x44);
                c.V0 = c.V1 & 0x1000;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 & 0x4000;
                }
                else
                {
                    c.V0 = c.V1 & 0x4000;
                    if (c.V0 != 0)
                    {
                        r.WriteU16(c.S0 + 0x46, 0);
                        goto L_ReverseFlagsBack;
                    }
                    c.V0 = (uint)(short)r.ReadU16(c.S0 + 0x46);
                    if ((int)c.V0 >= 0)
                    {
                        c.V1 = c.V0;
                    }
                    else
                    {
                        c.V1 = c.V0;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = r.ReadU8(c.S2 + 0x1);
                            c.V0 = c.V1 + c.V0;
                            c.V1 = c.V0;
                            r.WriteU16(c.S0 + 0x46, (ushort)c.V0);
                            // Shifting left by 16 moves bit 15 of the stored halfword into the
                            // sign bit, so the loop repeats while the halfword is negative.
                            c.V0 <<= 16;
                        } while ((int)c.V0 < 0);
                    }
                    c.V1 = r.ReadU8(c.S2 + 0x1);
                    goto L_ClampUpper;
                }
                // Sub-range with bit 14 set: the index becomes +0x4E - 1.
                if (c.V0 != 0)
                {
                    c.V0 = r.ReadU16(c.S0 + 0x4E);
                    c.V0 -= 0x1;
                    goto L_StoreFrameBack;
                }
                // Sub-range wrap: adds the width +0x50 - +0x4E until the index is at least +0x4E.
                // Example: bounds 2 and 6 turn index 0 into 4.
                c.A0 = r.ReadU16(c.S0 + 0x46);
                c.V1 = r.ReadU16(c.S0 + 0x4E);
                c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.A1 = r.ReadU16(c.S0 + 0x50);
                    c.V0 = c.A1 - c.V1;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V1 = r.ReadU16(c.S0 + 0x4E);
                        c.V0 = c.A0 + c.V0;
                        c.A0 = c.V0;
                        r.WriteU16(c.S0 + 0x46, (ushort)c.V0);
                        c.V0 = c.A0 & 0xFFFF;
                        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                        if (c.V0 == 0) break;
                        c.V0 = c.A1 - c.V1;
                    }
                    c.V0 = c.A1 - c.V1;
                }
                c.V1 = r.ReadU16(c.S0 + 0x50);
                // Upper clamp with V1 holding the count or +0x50: an index at or above V1 is set
                // to V1 - 1, anything lower is kept.
                L_ClampUpper:
                c.V0 = r.ReadU16(c.S0 + 0x46);
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 - 0x1;
                    goto L_ReverseFlagsBack;
                }
                c.V0 = c.V1 - 0x1;
                L_StoreFrameBack:
                r.WriteU16(c.S0 + 0x46, (ushort)c.V0);
                L_ReverseFlagsBack:
                c.V1 = r.ReadU16(c.S0 + 0x44);
                c.V0 = c.V1 & 0x4000;
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 & 0x2000;
                    goto L_Reverse;
                }
                c.V0 = c.V1 & 0x2000;
                L_StopSpeed:
                r.WriteU16(c.S0 + 0x4C, 0);
                goto L_Finish;
                L_Reverse:
                if (c.V0 == 0) goto L_Finish;
                // Negation in 16 bits; example: 0x0003 becomes 0xFFFD.
                c.V0 = r.ReadU16(c.S0 + 0x4C);
                c.V0 = 0 - c.V0;
                r.WriteU16(c.S0 + 0x4C, (ushort)c.V0);
                goto L_Finish;
                L_ClearDone:
                c.V0 = r.ReadU32(c.S0 + 0x8);
                c.V1 = 0xFFFFFFFE;
                c.V0 &= c.V1;
                r.WriteU32(c.S0 + 0x8, c.V0);
            }
            L_Finish:
            c.V0 = r.ReadU16(c.S0 + 0x3E);
            c.V1 = r.ReadU16(c.S0 + 0x40);
            c.A0 = r.ReadU16(c.S0 + 0x46);
            r.WriteU16(c.S0 + 0x1D6, (ushort)c.V0);
            c.V0 = r.ReadU16(c.S0 + 0x8C);
            r.WriteU16(c.S0 + 0x1D8, (ushort)c.V1);
            c.V1 = r.ReadU16(c.S2 + 0x2);
            c.V0 <<= 1;
            c.V0 += c.S0;
            c.V1 += c.A0;
            r.WriteU16(c.V0 + 0x1DC, (ushort)c.V1);
            c.V0 = r.ReadU16(c.S0 + 0x44);
            // S6 still zero means no advance ran on this call, so func_800572A4 runs here with the
            // same arguments and the slot's +0x8E and +0x9E entries are refreshed from element S4.
            if (c.S6 != 0)
            {
                r.WriteU16(c.S0 + 0x1DA, (ushort)c.V0);
            }
            else
            {
                r.WriteU16(c.S0 + 0x1DA, (ushort)c.V0);
                c.A0 = c.S3;
                c.A1 = c.S0;
                c.A2 = c.S5;
                c.A3 = c.S7;
                r.WriteU32(c.SP + 0x10, c.S2);
                r.WriteU32(c.SP + 0x14, c.S4);
                c.RA = 0x8005850C;
                func_800572A4(c, m);
                c.V0 = r.ReadU16(c.S0 + 0x8C);
                c.V1 = r.ReadU16(c.S4 + 0x2);
                c.V0 <<= 1;
                c.V0 += c.S0;
                r.WriteU16(c.V0 + 0x8E, (ushort)c.V1);
                c.V0 = r.ReadU16(c.S0 + 0x8C);
                c.V1 = r.ReadU16(c.S4 + 0x4);
                c.V0 <<= 1;
                c.V0 += c.S0;
                r.WriteU16(c.V0 + 0x9E, (ushort)c.V1);
            }
            // Optional post-update callback at +0x5C with context, object and descriptor; the
            // early exits and the L_Commit return never reach it.
            c.V0 = r.ReadU32(c.S0 + 0x5C);
            if (c.V0 == 0)
            {
                c.A0 = c.S3;
            }
            else
            {
                c.A0 = c.S3;
                c.A1 = c.S0;
                c.A2 = c.S5;
                c.RA = 0x80058550;
                Dispatcher.Call(c, m, c.V0);
            }
        }
        L_Exit:
        c.RA = r.ReadU32(c.SP + 0x40);
        c.S7 = r.ReadU32(c.SP + 0x3C);
        c.S6 = r.ReadU32(c.SP + 0x38);
        c.S5 = r.ReadU32(c.SP + 0x34);
        c.S4 = r.ReadU32(c.SP + 0x30);
        c.S3 = r.ReadU32(c.SP + 0x2C);
        c.S2 = r.ReadU32(c.SP + 0x28);
        c.S1 = r.ReadU32(c.SP + 0x24);
        c.S0 = r.ReadU32(c.SP + 0x20);
        c.SP += 0x48;
    }
}
