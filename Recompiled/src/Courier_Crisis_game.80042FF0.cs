/*
 * Runs one per-call update step for the object whose address is in S1. First it rounds the 16.16
 * words at +64 and +72 and passes them to func_80013E58. Every eighth call (counter at +94) it
 * checks a limit taken from a 32-byte entry or from a chained 52-byte record, then either tries
 * one of four slots through func_800442F8 or falls back to func_80043D14. After releasing the
 * pointer at +116 it either returns at once or, when S5 is set, runs the state logic keyed by the
 * low two bits of +128. That logic can rewrite the angle at +106 and the words at +76/+84 before
 * the shared tail at L27. S3–S7 and FP carry values between sections, and the globals near
 * 0x800A0000, 0x800B0000 and 0x800C0000 hold the tables and the reference point.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80042FF0(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // FP ends up 0 only when S3 equals the word at +64 and S5 equals the word at +72; any
            // mismatch leaves FP at 1, and later that value decides whether func_8002C888
            // recomputes the word at +68.
            c.V0 = ram.ReadU32(c.S1 + 64);
            if (c.S3 != c.V0)
            {
                c.FP = 1;
            }
            else
            {
                c.FP = 1;
                c.V0 = ram.ReadU32(c.S1 + 72);
                if (c.S5 != c.V0)
                {
                    c.A2 = 0xA000;
                    goto L0;
                }
                c.A2 = 0xA000;
                c.FP = 0;
            }
            // Every path into L0 leaves A2 = 0xA000, the third argument to func_80013E58.
            c.A2 = 0xA000;
        L0:
            c.A0 = ram.ReadU32(c.S1 + 64);
            c.S5 = 0;
            c.A1 = ram.ReadU32(c.S1 + 72);
            c.V0 = 0x8000;  // 32768
            c.A0 = unchecked(c.A0 + c.V0);
            c.A0 = unchecked((uint)((int)c.A0 >> 16));
            c.A1 = unchecked(c.A1 + c.V0);
            c.A1 = unchecked((uint)((int)c.A1 >> 16));
            // Before each call RA receives the address just past that call site, in the form the
            // callee expects.
            c.RA = 0x800430DC;
            func_80013E58(c, m);
            // S6 keeps this result for the rest of the method; the same 3000 limit is tested again
            // at L14 to choose what goes into +170.
            c.S6 = c.V0;
            c.V0 = unchecked((int)c.S6 < 3000 ? 1u : 0u);
            if (c.V0 != 0)
            {
                // The comparison is signed, so negative results also count as under 3000. S5 is
                // set only if the result is nonzero or S4 is nonzero.
                if (c.S6 != 0 || c.S4 != 0)
                {
                    c.S5 = 1;
                }
            }
            c.V0 = ram.ReadU16(c.S1 + 94);
            // Reduces S5 to exactly 0 or 1 before it is used as a flag.
            c.S5 = 0 < c.S5 ? 1u : 0u;
            c.V1 = ram.ReadU32(c.S1 + 116);
            // S3 is cleared here and ends up either 0 or the address of a 52-byte record reached
            // through the object at +116.
            c.S3 = 0;
            // The counter at +94 wraps modulo 8: 7 + 1 = 8, and 8 & 7 = 0. The limit check below
            // runs only on calls where the stored value is 0.
            c.V0 = unchecked(c.V0 + 1);
            c.V0 &= 7;
            // Both branches store the new counter; a null pointer at +116 skips the record lookup
            // entirely.
            if (c.V1 == 0)
            {
                ram.WriteU16(c.S1 + 94, (ushort)c.V0);
            }
            else
            {
                ram.WriteU16(c.S1 + 94, (ushort)c.V0);
                // The halfword at +50 is a 1-based record index, with 0 meaning none, so the
                // lookup subtracts 1 first.
                c.V0 = ram.ReadU16(c.V1 + 50);
                if (c.V0 == 0)
                {
                    c.V0 = unchecked(c.V0 - 1);
                }
                else
                {
                    // After masking to 16 bits, indices above 0x7FFF select address 0 rather than
                    // a table entry.
                    c.V0 = unchecked(c.V0 - 1);
                    c.A0 = c.V0 & 0xFFFF;
                    c.V0 = 0x7FFF;
                    c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = unchecked(c.A0 << 1);
                    }
                    else
                    {
                        // The shift-and-add sequence scales the index by 52: a×2+a = 3a, ×4 = 12a,
                        // +a = 13a, ×4 = 52a. Index 3 therefore lands 156 bytes past the table
                        // base held in the word at 0x800A0000+5260.
                        c.V0 = unchecked(c.A0 << 1);
                        c.V0 = unchecked(c.V0 + c.A0);
                        c.V1 = 0x800A0000;
                        c.V1 = ram.ReadU32(c.V1 + 5260);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.A0);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V1 + c.V0);
                        goto L1;
                    }
                    c.V0 = 0;
                L1:
                    c.V0 = ram.ReadU16(c.V0 + 34);
                    if (c.V0 == 0)
                    {
                        c.V0 = unchecked(c.V0 - 1);
                    }
                    else
                    {
                        c.V0 = unchecked(c.V0 - 1);
                        c.A0 = c.V0 & 0xFFFF;
                        c.V0 = 0x7FFF;
                        c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.S3 = 0;
                        }
                        else
                        {
                            c.S3 = 0;
                            c.V0 = unchecked(c.A0 << 1);
                            c.V0 = unchecked(c.V0 + c.A0);
                            c.V1 = 0x800A0000;
                            c.V1 = ram.ReadU32(c.V1 + 5260);
                            c.V0 = unchecked(c.V0 << 2);
                            c.V0 = unchecked(c.V0 + c.A0);
                            c.V0 = unchecked(c.V0 << 2);
                            c.S3 = unchecked(c.V1 + c.V0);
                        }
                        // When bit 0 of the word at +16 of the S3 record is set, the counter is
                        // forced to 1 and S5 is set. A nonzero counter makes this call skip the
                        // limit check, and the next zero comes seven calls later.
                        c.V0 = ram.ReadU32(c.S3 + 16);
                        c.V0 &= 1;
                        if (c.V0 == 0)
                        {
                            c.V0 = 1;
                        }
                        else
                        {
                            c.V0 = 1;
                            ram.WriteU16(c.S1 + 94, (ushort)c.V0);
                            c.S5 = 1;
                        }
                    }
                }
            }
            // The counter is read sign-extended. Any nonzero value, or a nonzero S4, leaves A2 at
            // 0, so L12 goes straight to L14.
            c.V0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 94));
            if (c.V0 != 0)
            {
                c.A2 = 0;
            }
            else
            {
                c.A2 = 0;
                if (c.S4 == 0)
                {
                    // The 32-byte entry address is the word at +64 of the structure pointed to by
                    // 0x800A0000+3500, plus the signed halfword at +100 times 32; index 5 lands
                    // 160 bytes in.
                    c.V1 = 0x800A0000;
                    c.V1 = ram.ReadU32(c.V1 + 3500);
                    c.V0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 100));
                    c.V1 = ram.ReadU32(c.V1 + 64);
                    c.V0 = unchecked(c.V0 << 5);
                    c.V0 = unchecked(c.V0 + c.V1);
                    // Unlike the +50 link, the halfword at +10 is used as a zero-based index, so 0
                    // selects the first record. Only values above 0x7FFF yield no record.
                    c.A0 = ram.ReadU16(c.V0 + 10);
                    c.V0 = 0x7FFF;
                    c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = unchecked(c.A0 << 1);
                    }
                    else
                    {
                        c.V0 = unchecked(c.A0 << 1);
                        c.V0 = unchecked(c.V0 + c.A0);
                        c.V1 = 0x800A0000;
                        c.V1 = ram.ReadU32(c.V1 + 5260);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.A0);
                        c.V0 = unchecked(c.V0 << 2);
                        c.A0 = unchecked(c.V1 + c.V0);
                        goto L2;
                    }
                    c.A0 = 0;
                L2:
                    if (c.A0 != 0)
                    {
                        c.V1 = 0x100;
                    }
                    else
                    {
                        c.V1 = 0x100;
                        c.V1 = 0;
                        goto L4;
                    }
                    // A record matches when bits 7–11 of its halfword at +2 hold 2, that is (value
                    // & 0xF80) == 0x100.
                    c.V0 = ram.ReadU16(c.A0 + 2);
                    c.V0 &= 0xF80;
                    if (c.V0 == c.V1)
                    {
                        c.V1 = c.A0;
                    }
                    else
                    {
                        c.V1 = c.A0;
                        c.T0 = 0x7FFF;
                        c.A1 = 0x800A0000;
                        c.A1 = ram.ReadU32(c.A1 + 5260);
                        c.A3 = 0x100;
                        // Walks the chain by taking each record's first halfword as the zero-based
                        // index of the next. The walk ends with V1 set to the first matching
                        // record, or with V1 = 0 when an index above 0x7FFF is met.
                        do
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V1 = ram.ReadU16(c.A0);
                            c.V0 = (c.T0 < c.V1) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.V0 = unchecked(c.V1 << 1);
                            }
                            else
                            {
                                c.V0 = unchecked(c.V1 << 1);
                                c.V0 = unchecked(c.V0 + c.V1);
                                c.V0 = unchecked(c.V0 << 2);
                                c.V0 = unchecked(c.V0 + c.V1);
                                c.V0 = unchecked(c.V0 << 2);
                                c.V0 = unchecked(c.A1 + c.V0);
                                goto L3;
                            }
                            c.V0 = 0;
                        L3:
                            c.A0 = c.V0;
                            if (c.A0 == 0)
                            {
                                c.V1 = c.A0;
                                break;
                            }
                            c.V1 = c.A0;
                            c.V0 = ram.ReadU16(c.A0 + 2);
                            c.V0 &= 0xF80;
                        } while (c.V0 != c.A3);
                    }
                // From here V1 is either the matching record or 0, and the two cases use different
                // boundaries.
                L4:
                    if (c.V1 == 0)
                    {
                        // The sign-extended angle masked with 0xC000 gives its quadrant: 0,
                        // 0x4000, 0x8000 or 0xC000. With no record, the quadrant chooses the
                        // boundary: 0 uses the +8 halfword of the 32-byte entry against +72,
                        // 0x4000 uses +4 against +64, 0x8000 uses +8 against +72 in the reverse
                        // sense, and 0xC000 uses +4 against +64 reversed.
                        c.V0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 106));
                        c.V1 = c.V0 & 0xC000;
                        c.V0 = 0x4000;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = unchecked((int)c.V1 < 0x4001 ? 1u : 0u);
                        }
                        else
                        {
                            c.V0 = unchecked((int)c.V1 < 0x4001 ? 1u : 0u);
                            if (c.V0 != 0)
                            {
                                if (c.V1 != 0)
                                {
                                    goto L7;
                                }
                            }
                            else
                            {
                                c.V0 = 0x8000;
                                if (c.V1 != c.V0)
                                {
                                    goto L7;
                                }
                                goto L6;
                            }
                            // Quadrant 0 case, reached when the masked value is not 0x4000, is
                            // below 0x4001 and is zero.
                            c.V1 = 0x800A0000;
                            c.V1 = ram.ReadU32(c.V1 + 3500);
                            c.V0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 100));
                            c.V1 = ram.ReadU32(c.V1 + 64);
                            c.V0 = unchecked(c.V0 << 5);
                            c.V0 = unchecked(c.V0 + c.V1);
                            c.V0 = unchecked((uint)(short)ram.ReadU16(c.V0 + 8));
                            c.V1 = ram.ReadU32(c.S1 + 72);
                            c.V0 = unchecked(c.V0 << 16);
                            goto L5;
                        }
                        // Quadrant 0x4000 case, reached by falling out of the equality test above.
                        c.V1 = 0x800A0000;
                        c.V1 = ram.ReadU32(c.V1 + 3500);
                        c.V0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 100));
                        c.V1 = ram.ReadU32(c.V1 + 64);
                        c.V0 = unchecked(c.V0 << 5);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked((uint)(short)ram.ReadU16(c.V0 + 4));
                        c.V1 = ram.ReadU32(c.S1 + 64);
                        c.V0 = unchecked(c.V0 << 16);
                    // For quadrants 0 and 0x4000, a position strictly beyond the boundary goes to
                    // L12 with A2 = 0, doing nothing more. A position at or below it goes to L13:
                    // with +8 = 50 and +72 = 50.0, 50.0 < 50.0 is false, so func_80043D14 runs.
                    L5:
                        c.V0 = unchecked((int)c.V0 < (int)c.V1 ? 1u : 0u);
                        if (c.V0 != 0)
                        {
                            goto L12;
                        }
                        goto L13;
                    L6:
                        c.V1 = 0x800A0000;
                        c.V1 = ram.ReadU32(c.V1 + 3500);
                        c.V0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 100));
                        c.V1 = ram.ReadU32(c.V1 + 64);
                        c.V0 = unchecked(c.V0 << 5);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked((uint)(short)ram.ReadU16(c.V0 + 8));
                        c.V1 = ram.ReadU32(c.S1 + 72);
                        c.V0 = unchecked(c.V0 << 16);
                        goto L8;
                    L7:
                        c.V1 = 0x800A0000;
                        c.V1 = ram.ReadU32(c.V1 + 3500);
                        c.V0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 100));
                        c.V1 = ram.ReadU32(c.V1 + 64);
                        c.V0 = unchecked(c.V0 << 5);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked((uint)(short)ram.ReadU16(c.V0 + 4));
                        c.V1 = ram.ReadU32(c.S1 + 64);
                        c.V0 = unchecked(c.V0 << 16);
                    // For quadrants 0x8000 and 0xC000 the test is reversed: a position below the
                    // boundary goes to L12, and one at or above it goes to L13.
                    L8:
                        c.V1 = unchecked((int)c.V1 < (int)c.V0 ? 1u : 0u);
                        if (c.V1 != 0)
                        {
                            goto L12;
                        }
                        goto L13;
                    }
                    // A matching record gives a threshold 36 integer units inside one of its
                    // edges, chosen by quadrant. Reaching that threshold sets A2 = 1, which leads
                    // to the slot selection after L12.
                    c.V0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 106));
                    c.A0 = c.V0 & 0xC000;
                    c.V0 = 0x4000;
                    if (c.A0 == c.V0)
                    {
                        c.V0 = unchecked((int)c.A0 < 0x4001 ? 1u : 0u);
                    }
                    else
                    {
                        c.V0 = unchecked((int)c.A0 < 0x4001 ? 1u : 0u);
                        if (c.V0 != 0)
                        {
                            if (c.A0 != 0)
                            {
                                goto L10;
                            }
                        }
                        else
                        {
                            c.V0 = 0x8000;
                            if (c.A0 != c.V0)
                            {
                                goto L10;
                            }
                            goto L9;
                        }
                        // Quadrant 0 uses the record's +8 halfword minus 36 against +72. With +8 =
                        // 100 the threshold is 64.0, and A2 becomes 1 when +72 is at most 64.0,
                        // for example 60.0.
                        c.V0 = unchecked((uint)(short)ram.ReadU16(c.V1 + 8));
                        c.V1 = ram.ReadU32(c.S1 + 72);
                        c.V0 = unchecked(c.V0 - 36);
                        c.V0 = unchecked(c.V0 << 16);
                        c.V0 = unchecked((int)c.V0 < (int)c.V1 ? 1u : 0u);
                        if (c.V0 != 0)
                        {
                            goto L12;
                        }
                        c.A2 = 1;
                        goto L12;
                    }
                    // Quadrant 0x4000 uses the record's +12 halfword minus 36 against +64, with
                    // the same at-or-below rule.
                    c.V0 = unchecked((uint)(short)ram.ReadU16(c.V1 + 12));
                    c.V1 = ram.ReadU32(c.S1 + 64);
                    c.V0 = unchecked(c.V0 - 36);
                    c.V0 = unchecked(c.V0 << 16);
                    c.V0 = unchecked((int)c.V0 < (int)c.V1 ? 1u : 0u);
                    if (c.V0 != 0)
                    {
                        goto L12;
                    }
                    c.A2 = 1;
                    goto L12;
                // Quadrants 0x8000 (+24 halfword) and 0xC000 (+4 halfword) add 36 instead. There
                // A2 becomes 1 when the position is at or above the threshold.
                L9:
                    c.V0 = unchecked((uint)(short)ram.ReadU16(c.V1 + 24));
                    c.V1 = ram.ReadU32(c.S1 + 72);
                    c.V0 = unchecked(c.V0 + 36);
                    goto L11;
                L10:
                    c.V0 = unchecked((uint)(short)ram.ReadU16(c.V1 + 4));
                    c.V1 = ram.ReadU32(c.S1 + 64);
                    c.V0 = unchecked(c.V0 + 36);
                L11:
                    c.V0 = unchecked(c.V0 << 16);
                    c.V1 = unchecked((int)c.V1 < (int)c.V0 ? 1u : 0u);
                    if (c.V1 == 0)
                    {
                        c.A2 = 1;
                    }
                }
            }
        // A2 = 0 skips to L14. A2 = 1 tries the slots, unless the word at +132 is nonzero, in
        // which case control falls into L13.
        L12:
            if (c.A2 == 0)
            {
                goto L14;
            }
            c.V0 = ram.ReadU32(c.S1 + 132);
            if (c.V0 != 0)
            {
                c.S2 = 0;
            }
            else
            {
                c.S2 = 0;
                // S4 is reused as the empty-slot marker 255; its input value was only read
                // earlier. S2 runs from 1 to 4, so at most four tries are made before falling back
                // to L13.
                c.S4 = 0xFF;  // 255
                c.S2 = unchecked(c.S2 + 1);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = unchecked((int)c.S2 < 5 ? 1u : 0u);
                    if (c.V0 == 0)
                    {
                        goto L13;
                    }
                    c.RA = 0x800434B0;
                    // The low two bits of this call's V0 choose slot S0 (0–3) in the 32-byte
                    // entry. Slot bytes sit at +14..+17 and +18..+21, and a +18 byte of 255 marks
                    // the slot empty and uses up a try.
                    func_80084DF8(c, m);
                    c.V1 = 0x800A0000;
                    c.V1 = ram.ReadU32(c.V1 + 3500);
                    c.A0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 100));
                    c.V1 = ram.ReadU32(c.V1 + 64);
                    c.S0 = c.V0 & 3;
                    c.A0 = unchecked(c.A0 << 5);
                    c.A0 = unchecked(c.A0 + c.V1);
                    c.A0 = unchecked(c.A0 + c.S0);
                    c.A2 = ram.ReadU8(c.A0 + 18);
                    if (c.A2 == c.S4)
                    {
                        c.S2 = unchecked(c.S2 + 1);
                    }
                    else
                    {
                        c.S2 = unchecked(c.S2 + 1);
                        // The increment and decrement cancel, so a try is counted only after
                        // func_800442F8 returns 0.
                        c.S2 = unchecked(c.S2 - 1);
                        c.A1 = ram.ReadU8(c.A0 + 14);
                        c.A0 = c.S7;
                        c.RA = 0x800434F0;
                        // Called with S7, the slot's +14 byte and its +18 byte; a nonzero return
                        // accepts the slot.
                        func_800442F8(c, m);
                        if (c.V0 != 0)
                        {
                            break;
                        }
                        c.S2 = unchecked(c.S2 + 1);
                    }
                }
                c.S2 = unchecked(c.S2 + 1);
                // On success func_80042A08 gets the object, the signed entry index from +100 and
                // the chosen slot, and L13 is skipped.
                c.A1 = unchecked((uint)(short)ram.ReadU16(c.S1 + 100));
                c.A0 = c.S1;
                c.A2 = c.S0;
                c.RA = 0x80043508;
                func_80042A08(c, m);
                goto L14;
            }
        L13:
            c.A0 = c.S1;
            c.RA = 0x80043518;
            func_80043D14(c, m);
        L14:
            c.A0 = ram.ReadU32(c.S1 + 116);
            c.RA = 0x80043524;
            func_80014338(c, m);
            if (c.S5 != 0)
            {
                ram.WriteU32(c.S1 + 116, 0);
            }
            else
            {
                ram.WriteU32(c.S1 + 116, 0);
                // With S5 clear, the word at +136 is zeroed when the signed halfword at +102
                // differs from the word at 0x800A0000+6156. The method then ends at L29 without
                // running the state handling.
                c.V1 = unchecked((uint)(short)ram.ReadU16(c.S1 + 102));
                c.V0 = 0x800A0000;
                c.V0 = ram.ReadU32(c.V0 + 6156);
                if (c.V1 == c.V0)
                {
                    goto L29;
                }
                ram.WriteU32(c.S1 + 136, 0);
                goto L29;
            }
            // A func_80013E58 result under 3000 is stored at +170; any other result stores 0x7FFF
            // there.
            c.V0 = unchecked((int)c.S6 < 3000 ? 1u : 0u);
            if (c.V0 != 0)
            {
                if (c.FP == 0)
                {
                    ram.WriteU16(c.S1 + 170, (ushort)c.S6);
                }
                else
                {
                    // When FP is 1, +68 is recomputed from func_8002C888, called with the signed
                    // +102 halfword and the rounded +64/+72 values. Its result minus 7 becomes the
                    // integer part, so a result of 20 stores 0x000D0000.
                    ram.WriteU16(c.S1 + 170, (ushort)c.S6);
                    c.A1 = ram.ReadU32(c.S1 + 64);
                    c.A0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 102));
                    c.A2 = ram.ReadU32(c.S1 + 72);
                    c.V0 = 0x8000;
                    c.A1 = unchecked(c.A1 + c.V0);
                    c.A1 = unchecked((uint)((int)c.A1 >> 16));
                    c.A2 = unchecked(c.A2 + c.V0);
                    c.A2 = unchecked((uint)((int)c.A2 >> 16));
                    c.RA = 0x80043584;
                    func_8002C888(c, m);
                    c.V0 = unchecked(c.V0 - 7);
                    c.V0 = unchecked(c.V0 << 16);
                    ram.WriteU32(c.S1 + 68, c.V0);
                }
            }
            else
            {
                c.V0 = 0x7FFF;
                ram.WriteU16(c.S1 + 170, (ushort)c.V0);
            }
            // The result of func_80013B64, called with the +64/+72 words and the words at
            // 0x800C0000−1932 and −1924, stays in A0 and is compared with 168 in states 0 and 2.
            c.A0 = ram.ReadU32(c.S1 + 64);
            c.A1 = ram.ReadU32(c.S1 + 72);
            c.A2 = 0x800C0000;
            c.A2 = ram.ReadU32(c.A2 - 1932);
            c.A3 = 0x800C0000;
            c.A3 = ram.ReadU32(c.A3 - 1924);
            c.RA = 0x800435BC;
            func_80013B64(c, m);
            // With +132 zero, the state switch always runs. Otherwise it runs only when S3 is a
            // record whose word at +8 is 4 or 25; every other case goes straight to L27.
            c.V1 = ram.ReadU32(c.S1 + 132);
            if (c.V1 == 0)
            {
                c.A0 = c.V0;
            }
            else
            {
                c.A0 = c.V0;
                if (c.S3 == 0)
                {
                    c.V0 = 4;
                    goto L27;
                }
                c.V0 = 4;
                c.V1 = ram.ReadU32(c.S3 + 8);
                if (c.V1 == c.V0)
                {
                    c.V0 = 25;
                }
                else
                {
                    c.V0 = 25;
                    if (c.V1 != c.V0)
                    {
                        goto L27;
                    }
                }
            }
            // The low two bits of the word at +128 select the state: 0 goes to L15, 1 goes to the
            // block after L18, 2 goes to L19 and 3 goes directly to L27.
            c.A2 = ram.ReadU32(c.S1 + 128);
            c.V0 = 1;
            c.V1 = c.A2 & 3;
            if (c.V1 == c.V0)
            {
                c.V0 = unchecked((int)c.V1 < 2 ? 1u : 0u);
            }
            else
            {
                c.V0 = unchecked((int)c.V1 < 2 ? 1u : 0u);
                if (c.V0 != 0)
                {
                    if (c.V1 == 0)
                    {
                        c.V0 = unchecked((int)c.A0 < 168 ? 1u : 0u);
                        goto L15;
                    }
                    c.V0 = unchecked((int)c.A0 < 168 ? 1u : 0u);
                    goto L27;
                }
                c.V0 = 2;
                if (c.V1 == c.V0)
                {
                    c.V0 = unchecked((int)c.A0 < 168 ? 1u : 0u);
                    goto L19;
                }
                c.V0 = unchecked((int)c.A0 < 168 ? 1u : 0u);
                goto L27;
            L15:
                if (c.V0 == 0)
                {
                    if (c.S3 == 0)
                    {
                        c.V0 = 4;
                        goto L18;
                    }
                    c.V0 = 4;
                    c.V1 = ram.ReadU32(c.S3 + 8);
                    if (c.V1 != c.V0)
                    {
                        goto L18;
                    }
                }
                if (c.S3 == 0)
                {
                    c.V0 = 4;
                }
                else
                {
                    c.V0 = 4;
                    c.V1 = ram.ReadU32(c.S3 + 8);
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 1;
                        goto L16;
                    }
                    c.A0 = 1;
                }
                // The reference point (words at 0x800C0000−1932 and −1924) is copied to the stack
                // at SP+16/SP+24, and each copy is moved by an offset derived from the halfword
                // heading at 0x800A0000+6032.
                c.S0 = 0x800C0000;
                c.S0 = unchecked(c.S0 - 1932);
                c.A0 = 0x800A0000;
                c.A0 = unchecked((uint)(short)ram.ReadU16(c.A0 + 6032));
                c.V0 = ram.ReadU32(c.S0);
                c.V1 = 0x800C0000;
                c.V1 = ram.ReadU32(c.V1 - 1924);
                c.A0 = unchecked(c.A0 + 8192);
                // Adding 8192, one eighth of the 65536-step circle, turns the heading 45° one way.
                // Shifting right by 4 converts it to the 4096-step angle used by rsin and rcos.
                c.A0 = unchecked((uint)((int)c.A0 >> 4));
                ram.WriteU32(c.SP + 16, c.V0);
                ram.WriteU32(c.SP + 24, c.V1);
                c.RA = 0x80043694;
                rsin(c, m);
                c.A0 = 0x800A0000;
                c.A0 = unchecked((uint)(short)ram.ReadU16(c.A0 + 6032));
                // The 4096-scaled sine, shifted left 4, is a 16.16 value and is then multiplied by
                // −39 (×5, ×8, −1 after negation). A sine of 4096 gives −2555904, which is −39.0,
                // or 0xFFD90000.
                c.V0 = unchecked(c.V0 << 4);
                c.V0 = unchecked(0 - c.V0);
                c.V1 = unchecked(c.V0 << 2);
                c.A1 = ram.ReadU32(c.SP + 16);
                c.V1 = unchecked(c.V1 + c.V0);
                c.V1 = unchecked(c.V1 << 3);
                c.V1 = unchecked(c.V1 - c.V0);
                c.A0 = unchecked(c.A0 + 8192);
                c.A0 = unchecked((uint)((int)c.A0 >> 4));
                c.A1 = unchecked(c.A1 + c.V1);
                ram.WriteU32(c.SP + 16, c.A1);
                c.RA = 0x800436CC;
                // The cosine offset is built the same way and applied to the second coordinate.
                rcos(c, m);
                c.A2 = ram.ReadU32(c.SP + 16);
                c.V0 = unchecked(c.V0 << 4);
                c.V0 = unchecked(0 - c.V0);
                c.V1 = unchecked(c.V0 << 2);
                c.A3 = ram.ReadU32(c.SP + 24);
                c.V1 = unchecked(c.V1 + c.V0);
                c.V1 = unchecked(c.V1 << 3);
                c.V1 = unchecked(c.V1 - c.V0);
                c.A3 = unchecked(c.A3 + c.V1);
                ram.WriteU32(c.SP + 24, c.A3);
                c.A0 = ram.ReadU32(c.S1 + 64);
                c.A1 = ram.ReadU32(c.S1 + 72);
                c.RA = 0x80043704;
                // The first probe's func_80013B64 result is kept in S0 while a second probe is
                // built with the heading turned 8192 steps the other way.
                func_80013B64(c, m);
                c.A0 = 0x800A0000;
                c.A0 = unchecked((uint)(short)ram.ReadU16(c.A0 + 6032));
                c.V1 = ram.ReadU32(c.S0);
                c.A1 = 0x800C0000;
                c.A1 = ram.ReadU32(c.A1 - 1924);
                c.S0 = c.V0;
                c.A0 = unchecked(c.A0 - 8192);
                c.A0 = unchecked((uint)((int)c.A0 >> 4));
                ram.WriteU32(c.SP + 16, c.V1);
                ram.WriteU32(c.SP + 24, c.A1);
                c.RA = 0x80043730;
                rsin(c, m);
                c.A0 = 0x800A0000;
                c.A0 = unchecked((uint)(short)ram.ReadU16(c.A0 + 6032));
                c.V0 = unchecked(c.V0 << 4);
                c.V0 = unchecked(0 - c.V0);
                c.V1 = unchecked(c.V0 << 2);
                c.A1 = ram.ReadU32(c.SP + 16);
                c.V1 = unchecked(c.V1 + c.V0);
                c.V1 = unchecked(c.V1 << 3);
                c.V1 = unchecked(c.V1 - c.V0);
                c.A0 = unchecked(c.A0 - 8192);
                c.A0 = unchecked((uint)((int)c.A0 >> 4));
                c.A1 = unchecked(c.A1 + c.V1);
                ram.WriteU32(c.SP + 16, c.A1);
                c.RA = 0x80043768;
                rcos(c, m);
                c.A2 = ram.ReadU32(c.SP + 16);
                c.V0 = unchecked(c.V0 << 4);
                c.V0 = unchecked(0 - c.V0);
                c.V1 = unchecked(c.V0 << 2);
                c.A3 = ram.ReadU32(c.SP + 24);
                c.V1 = unchecked(c.V1 + c.V0);
                c.V1 = unchecked(c.V1 << 3);
                c.V1 = unchecked(c.V1 - c.V0);
                c.A3 = unchecked(c.A3 + c.V1);
                ram.WriteU32(c.SP + 24, c.A3);
                c.A0 = ram.ReadU32(c.S1 + 64);
                c.A1 = ram.ReadU32(c.S1 + 72);
                c.S0 = unchecked((int)c.S0 < 36 ? 1u : 0u);
                c.RA = 0x800437A0;
                func_80013B64(c, m);
                // If either probe result is under 36, the angle at +106 is copied to +108 and A0 =
                // 1; if both are 36 or more, A0 = 0.
                if (c.S0 != 0)
                {
                    c.V0 = unchecked((int)c.V0 < 36 ? 1u : 0u);
                }
                else
                {
                    c.V0 = unchecked((int)c.V0 < 36 ? 1u : 0u);
                    if (c.V0 == 0)
                    {
                        c.A0 = 0;
                        goto L16;
                    }
                    c.A0 = 0;
                }
                c.V0 = ram.ReadU16(c.S1 + 106);
                c.A0 = 1;
                ram.WriteU16(c.S1 + 108, (ushort)c.V0);
            L16:
                c.A1 = 0x800A0000;
                c.A1 = ram.ReadU8(c.A1 + 5072);
                c.V0 = 2;
                c.V1 = c.A1 & 255;
                if (c.V1 == c.V0)
                {
                    c.V0 = 5;
                }
                else
                {
                    c.V0 = 5;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = unchecked(c.A1 - 11);
                    }
                    else
                    {
                        c.V0 = unchecked(c.A1 - 11);
                        c.V0 = (c.V0 < 2) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            goto L17;
                        }
                    }
                }
                c.A0 = 0;
            L17:
                if (c.A0 != 0)
                {
                    c.V0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 160));
                    if (unchecked((int)c.V0) > 0)
                    {
                        c.V1 = c.V0;
                    }
                    else
                    {
                        c.V1 = c.V0;
                        c.A0 = c.S1;
                        c.RA = 0x8004380C;
                        func_80042078(c, m);
                        c.V0 = 8;
                        ram.WriteU16(c.S1 + 160, (ushort)c.V0);
                        goto L27;
                    }
                    c.V0 = unchecked(c.V1 - 1);
                    ram.WriteU16(c.S1 + 160, (ushort)c.V0);
                    goto L27;
                }
            L18:
                ram.WriteU16(c.S1 + 160, (ushort)0);
                goto L27;
            }
            // State 1 calls func_80041E94 only when bit 0 of the word at +8 of the object at +124
            // is set. The table offset is (A2 & 0xFFFC)×568 from 0x800B0000+3100 (8a+a, ×8, −a,
            // ×8). For example, A2 = 9 gives 8×568 = 4544, and the third argument is 8|3 = 11.
            c.V0 = ram.ReadU32(c.S1 + 124);
            c.V0 = ram.ReadU32(c.V0 + 8);
            c.V0 &= 1;
            if (c.V0 == 0)
            {
                c.A0 = c.S1;
                goto L27;
            }
            c.A0 = c.S1;
            c.A2 &= 0xFFFC;
            c.A1 = unchecked(c.A2 << 3);
            c.A1 = unchecked(c.A1 + c.A2);
            c.A1 = unchecked(c.A1 << 3);
            c.A1 = unchecked(c.A1 - c.A2);
            c.A1 = unchecked(c.A1 << 3);
            c.V0 = 0x800B0000;
            c.V0 = unchecked(c.V0 + 3100);
            c.A1 = unchecked(c.A1 + c.V0);
            c.A2 |= 3;
            c.RA = 0x80043874;
            func_80041E94(c, m);
            goto L27;
        L19:
            if (c.V0 != 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A2 &= 0xFFFC;
                c.A1 = unchecked(c.A2 << 3);
                c.A1 = unchecked(c.A1 + c.A2);
                c.A1 = unchecked(c.A1 << 3);
                c.A1 = unchecked(c.A1 - c.A2);
                c.A1 = unchecked(c.A1 << 3);
                c.V0 = 0x800B0000;
                c.V0 = unchecked(c.V0 + 1396);
                c.A1 = unchecked(c.A1 + c.V0);
                c.RA = 0x800438AC;
                func_80041E94(c, m);
                c.V0 = ram.ReadU16(c.S1 + 108);
                ram.WriteU16(c.S1 + 160, (ushort)0);
                ram.WriteU16(c.S1 + 106, (ushort)c.V0);
                goto L27;
            }
            // In state 2 with A0 < 168, a set bit 0 calls the same function and then snaps the
            // angle unless S3 is a type-4 or type-25 record. A clear bit goes on to the aim
            // calculation at the block after L26.
            c.V0 = ram.ReadU32(c.S1 + 124);
            c.V0 = ram.ReadU32(c.V0 + 8);
            c.V0 &= 1;
            if (c.V0 == 0)
            {
                c.A2 &= 0xFFFC;
            }
            else
            {
                c.A2 &= 0xFFFC;
                c.A1 = unchecked(c.A2 << 3);
                c.A1 = unchecked(c.A1 + c.A2);
                c.A1 = unchecked(c.A1 << 3);
                c.A1 = unchecked(c.A1 - c.A2);
                c.A1 = unchecked(c.A1 << 3);
                c.V0 = 0x800B0000;
                c.V0 = unchecked(c.V0 + 1396);
                c.A1 = unchecked(c.A1 + c.V0);
                c.RA = 0x800438FC;
                func_80041E94(c, m);
                if (c.S3 == 0)
                {
                    c.V0 = 4;
                }
                else
                {
                    c.V0 = 4;
                    c.V1 = ram.ReadU32(c.S3 + 8);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 25;
                        goto L27;
                    }
                    c.V0 = 25;
                    if (c.V1 == c.V0)
                    {
                        goto L27;
                    }
                }
                // +106 is restored from +108, and its top four bits (0–15) pick one of 16 words at
                // 0x80010000+528. The range test admits all of them.
                c.V0 = ram.ReadU16(c.S1 + 108);
                c.V1 = c.V0 >> 12;
                ram.WriteU16(c.S1 + 106, (ushort)c.V0);
                c.V0 = (c.V1 < 16) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = unchecked(c.V1 << 2);
                }
                else
                {
                    c.V0 = unchecked(c.V1 << 2);
                    c.At = 0x80010000;
                    c.At = unchecked(c.At + c.V0);
                    c.V0 = ram.ReadU32(c.At + 528);
                    // Four of the table's addresses map to the local cases L20–L23. Any other
                    // address is called through Dispatcher.Call, and the method returns at once
                    // without the register restore at L29.
                    uint target = c.V0;
                    if (target <= 0x80043978)
                    {
                        if (target == 0x80043950)
                        {
                            goto L20;
                        }
                        if (target == 0x80043978)
                        {
                            goto L21;
                        }
                    }
                    else
                    {
                        if (target == 0x800439A4)
                        {
                            goto L22;
                        }
                        if (target == 0x800439D0)
                        {
                            goto L23;
                        }
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;
                L20:
                    c.V0 = ram.ReadU32(c.S1 + 164);
                    c.V1 = ram.ReadU32(c.S1 + 124);
                    ram.WriteU32(c.S1 + 76, 0);
                    ram.WriteU32(c.S1 + 80, 0);
                    ram.WriteU8(c.S1 + 36, (byte)0);
                    ram.WriteU16(c.S1 + 106, (ushort)0);
                    c.V0 = unchecked(0 - c.V0);
                    ram.WriteU32(c.S1 + 84, c.V0);
                    ram.WriteU32(c.V1 + 44, 0);
                    goto L26;
                L21:
                    c.V1 = ram.ReadU32(c.S1 + 164);
                    c.A0 = ram.ReadU32(c.S1 + 124);
                    c.V0 = 1;
                    ram.WriteU8(c.S1 + 36, (byte)c.V0);
                    c.V0 = 0x4000;
                    ram.WriteU16(c.S1 + 106, (ushort)c.V0);
                    c.V0 = 0x4000;
                    ram.WriteU32(c.S1 + 80, 0);
                    ram.WriteU32(c.S1 + 84, 0);
                    c.V1 = unchecked(0 - c.V1);
                    goto L24;
                L22:
                    c.V1 = ram.ReadU32(c.S1 + 164);
                    c.A0 = ram.ReadU32(c.S1 + 124);
                    c.V0 = 2;
                    ram.WriteU8(c.S1 + 36, (byte)c.V0);
                    c.V0 = 0xFFFF8000;
                    ram.WriteU16(c.S1 + 106, unchecked((ushort)c.V0));
                    c.V0 = 0x8000;
                    ram.WriteU32(c.S1 + 76, 0);
                    ram.WriteU32(c.S1 + 80, 0);
                    ram.WriteU32(c.S1 + 84, c.V1);
                    goto L25;
                L23:
                    c.V1 = ram.ReadU32(c.S1 + 164);
                    c.A0 = ram.ReadU32(c.S1 + 124);
                    c.V0 = 3;
                    ram.WriteU8(c.S1 + 36, (byte)c.V0);
                    c.V0 = 0xFFFFC000;
                    ram.WriteU16(c.S1 + 106, unchecked((ushort)c.V0));
                    c.V0 = 0xC000;
                    ram.WriteU32(c.S1 + 80, 0);
                    ram.WriteU32(c.S1 + 84, 0);
                L24:
                    ram.WriteU32(c.S1 + 76, c.V1);
                L25:
                    ram.WriteU32(c.A0 + 44, c.V0);
                }
            L26:
                c.A0 = c.S1;
                c.RA = 0x80043A04;
                func_80042BE4(c, m);
                goto L27;
            }
            // A type-4 S3 record skips the aim calculation.
            if (c.S3 == 0)
            {
                c.V0 = 4;
            }
            else
            {
                c.V0 = 4;
                c.V1 = ram.ReadU32(c.S3 + 8);
                if (c.V1 == c.V0)
                {
                    goto L27;
                }
            }
            c.S0 = 0x800C0000;
            c.S0 = unchecked(c.S0 - 1932);
            c.A0 = ram.ReadU32(c.S0);
            c.A1 = 0x800C0000;
            c.A1 = ram.ReadU32(c.A1 - 1924);
            c.A2 = ram.ReadU32(c.S1 + 64);
            c.A3 = ram.ReadU32(c.S1 + 72);
            c.RA = 0x80043A48;
            func_80025CE4(c, m);
            // Only the low 16 bits of func_80025CE4's result are shifted left 13, and the halfword
            // store keeps bits 13–15. A result of 3 stores 0x6000 at +106; a result of 9 stores
            // 0x2000.
            c.V0 &= 0xFFFF;
            c.V0 = unchecked(c.V0 << 13);
            ram.WriteU16(c.S1 + 106, unchecked((ushort)c.V0));
            c.A0 = ram.ReadU32(c.S0);
            c.A1 = 0x800C0000;
            c.A1 = ram.ReadU32(c.A1 - 1924);
            c.A2 = ram.ReadU32(c.S1 + 64);
            c.A3 = ram.ReadU32(c.S1 + 72);
            c.RA = 0x80043A70;
            func_80013B64(c, m);
            // A0 becomes the func_80013B64 result for the reference point and the object position,
            // and it is used below as the divisor.
            c.A0 = c.V0;
            // The division is guarded by A0 > 0, so the zero-divisor and 0x80000000 / −1 paths
            // that call Bios.Break are not reached. LO receives the truncated signed quotient.
            if (unchecked((int)c.A0) > 0)
            {
                c.V0 = ram.ReadU32(c.S0);
                c.V1 = ram.ReadU32(c.S1 + 64);
                c.V0 = unchecked(c.V0 - c.V1);
                if (c.A0 != 0)
                {
                    if (c.V0 == 0x80000000 && c.A0 == uint.MaxValue)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = unchecked((uint)((int)c.V0 / (int)c.A0));
                        c.HI = unchecked((uint)((int)c.V0 % (int)c.A0));
                    }
                }
                if (c.A0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (c.A0 != c.At)
                {
                    c.At = 0x80000000;
                }
                else
                {
                    c.At = 0x80000000;
                    if (c.V0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = c.LO;
                c.V1 = ram.ReadU32(c.S1 + 72);
                c.V0 = unchecked(c.V0 << 1);
                // +76 becomes twice (reference x − +64) / A0. For example, a difference of 20.0
                // (0x140000) with A0 = 10 gives 0x20000, which is doubled to 0x40000.
                ram.WriteU32(c.S1 + 76, c.V0);
                c.V0 = 0x800C0000;
                c.V0 = ram.ReadU32(c.V0 - 1924);
                c.V0 = unchecked(c.V0 - c.V1);
                if (c.A0 != 0)
                {
                    if (c.V0 == 0x80000000 && c.A0 == uint.MaxValue)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = unchecked((uint)((int)c.V0 / (int)c.A0));
                        c.HI = unchecked((uint)((int)c.V0 % (int)c.A0));
                    }
                }
                if (c.A0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (c.A0 != c.At)
                {
                    c.At = 0x80000000;
                }
                else
                {
                    c.At = 0x80000000;
                    if (c.V0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = c.LO;
                // +84 is formed the same way from the second reference word minus +72.
                c.A1 = unchecked(c.V0 << 1);
                c.V0 = unchecked((int)c.A0 < 24 ? 1u : 0u);
                if (c.V0 == 0)
                {
                    ram.WriteU32(c.S1 + 84, c.A1);
                }
                else
                {
                    ram.WriteU32(c.S1 + 84, c.A1);
                    // Below 24, the test adds 0xFFB80000 (−72.0 in 16.16) to +68 and compares the
                    // sum with the word at 0x800C0000−1928.
                    c.V0 = ram.ReadU32(c.S1 + 68);
                    c.A0 = 0x800C0000;
                    c.A0 = ram.ReadU32(c.A0 - 1928);
                    c.V1 = 0xFFB80000;
                    c.V0 = unchecked(c.V0 + c.V1);
                    c.V0 = unchecked((int)c.V0 < (int)c.A0 ? 1u : 0u);
                    if (c.V0 != 0)
                    {
                        c.V0 = ram.ReadU32(c.S1 + 76);
                        if (c.V0 != 0 || c.A1 != 0)
                        {
                            c.A0 = 0x800A0000;
                            // Both halfwords are sign-extended, and bit 15 of their difference
                            // becomes a 0/1 argument. A heading of 0x8000 against an angle of 0
                            // gives 1; 0x2000 against 0x1000 gives 0.
                            c.A0 = unchecked((uint)(short)ram.ReadU16(c.A0 + 6032));
                            c.V0 = unchecked((uint)(short)ram.ReadU16(c.S1 + 106));
                            c.A0 = unchecked(c.A0 - c.V0);
                            c.A0 = unchecked((uint)((int)c.A0 >> 15));
                            c.A0 &= 1;
                            c.RA = 0x80043B6C;
                            func_8004582C(c, m);
                            // A nonzero func_8004582C result calls func_800474E8(0x6AAAA),
                            // func_8007D018(3, 0, 0, 0) and func_80058AA0. The last receives
                            // halfwords +62/+64 of the object at +124, and the low 16 bits of its
                            // result become the factor.
                            if (c.V0 == 0)
                            {
                                c.A0 = 0x60000;
                            }
                            else
                            {
                                c.A0 = 0x60000;
                                c.A0 |= 0xAAAA;
                                c.RA = 0x80043B7C;
                                func_800474E8(c, m);
                                c.A0 = 3;
                                c.A1 = 0;
                                c.A2 = 0;
                                c.A3 = 0;
                                c.RA = 0x80043B90;
                                func_8007D018(c, m);
                                c.V0 = ram.ReadU32(c.S1 + 124);
                                c.A0 = ram.ReadU16(c.V0 + 62);
                                c.A1 = ram.ReadU16(c.V0 + 64);
                                c.RA = 0x80043BA8;
                                func_80058AA0(c, m);
                                c.V1 = ram.ReadU32(c.S1 + 76);
                                c.V0 &= 0xFFFF;
                                // The word at 0x800C0000−1920 grows by (+76 × factor) / 120. The
                                // 0x88888889 multiply, adding n, shifting right by 6 and
                                // subtracting the sign gives a signed quotient truncated toward
                                // zero: 1200 gives 10 and −1200 gives −10.
                                long speedX = unchecked((long)(int)c.V1 * (long)(int)c.V0);
                                c.LO = unchecked((uint)speedX);
                                c.HI = unchecked((uint)(speedX >> 32));
                                c.V1 = c.LO;
                                c.A2 = 0x88880000;
                                c.A2 |= 0x8889;
                                long scaledX = unchecked((long)(int)c.V1 * (long)(int)c.A2);
                                c.LO = unchecked((uint)scaledX);
                                c.HI = unchecked((uint)(scaledX >> 32));
                                c.A1 = 0x800C0000;
                                c.A1 = ram.ReadU32(c.A1 - 1920);
                                c.T1 = c.HI;
                                c.A0 = unchecked(c.T1 + c.V1);
                                c.A0 = unchecked((uint)((int)c.A0 >> 6));
                                c.V1 = unchecked((uint)((int)c.V1 >> 31));
                                c.A0 = unchecked(c.A0 - c.V1);
                                c.A1 = unchecked(c.A1 + c.A0);
                                c.At = 0x800C0000;
                                ram.WriteU32(c.At - 1920, c.A1);
                                c.V1 = ram.ReadU32(c.S1 + 84);
                                // The word at 0x800C0000−1912 grows by (+84 × factor) / 120 in the
                                // same way.
                                long speedZ = unchecked((long)(int)c.V1 * (long)(int)c.V0);
                                c.LO = unchecked((uint)speedZ);
                                c.HI = unchecked((uint)(speedZ >> 32));
                                c.V1 = c.LO;
                                long scaledZ = unchecked((long)(int)c.V1 * (long)(int)c.A2);
                                c.LO = unchecked((uint)scaledZ);
                                c.HI = unchecked((uint)(scaledZ >> 32));
                                c.A0 = 0x800C0000;
                                c.A0 = ram.ReadU32(c.A0 - 1912);
                                c.T1 = c.HI;
                                c.V0 = unchecked(c.T1 + c.V1);
                                c.V0 = unchecked((uint)((int)c.V0 >> 6));
                                c.V1 = unchecked((uint)((int)c.V1 >> 31));
                                c.V0 = unchecked(c.V0 - c.V1);
                                c.A0 = unchecked(c.A0 + c.V0);
                                c.At = 0x800C0000;
                                ram.WriteU32(c.At - 1912, c.A0);
                            }
                        }
                        // +76 and +84 are cleared whenever the height test passed, whether or not
                        // func_8004582C returned nonzero.
                        ram.WriteU32(c.S1 + 76, 0);
                        ram.WriteU32(c.S1 + 84, 0);
                    }
                }
            }
        L27:
            c.A1 = ram.ReadU32(c.S1 + 124);
            c.A2 = unchecked((uint)(short)ram.ReadU16(c.S1 + 106));
            c.A3 = unchecked((uint)(short)ram.ReadU16(c.S1 + 168));
            c.A0 = c.S1;
            c.RA = 0x80043C4C;
            func_80058580(c, m);
            c.V0 = ram.ReadU32(c.S1 + 124);
            // Reads the word at +352 of the +124 object, indexed by its halfword at +140 times 4.
            c.V1 = ram.ReadU16(c.V0 + 140);
            c.V1 = unchecked(c.V1 << 2);
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = ram.ReadU32(c.V1 + 352);
            if (c.V0 != 0)
            {
                c.A0 = c.S1;
                c.RA = 0x80043C7C;
                func_80042240(c, m);
                c.A1 = ram.ReadU32(c.S1 + 116);
                if (c.A1 != 0)
                {
                    // A pointer left at +116 whose word at +44 is nonzero stays in place and leads
                    // to func_80013F88(3). One whose word at +44 is zero is pushed onto the list
                    // headed by the word at 0x800A0000+5988, with its first word linking to the
                    // old head. The count at 0x800A0000+6312 is incremented and +116 is cleared.
                    c.V0 = ram.ReadU32(c.A1 + 44);
                    if (c.V0 != 0)
                    {
                        goto L28;
                    }
                    c.V1 = 0x800A0000;
                    c.V1 = ram.ReadU32(c.V1 + 5988);
                    c.V0 = 0x800A0000;
                    c.V0 = ram.ReadU32(c.V0 + 6312);
                    c.At = 0x800A0000;
                    ram.WriteU32(c.At + 5988, c.A1);
                    c.V0 = unchecked(c.V0 + 1);
                    ram.WriteU32(c.A1, c.V1);
                    c.At = 0x800A0000;
                    ram.WriteU32(c.At + 6312, c.V0);
                    ram.WriteU32(c.S1 + 116, 0);
                }
                // func_80041C28 runs after that push, or when +116 was already null.
                c.A0 = c.S1;
                c.RA = 0x80043CD0;
                func_80041C28(c, m);
                goto L29;
            L28:
                c.A0 = 3;  // 0x3
                c.RA = 0x80043CE0;
                func_80013F88(c, m);
            }
        L29:
            c.RA = ram.ReadU32(c.SP + 76);
            c.FP = ram.ReadU32(c.SP + 72);
            c.S7 = ram.ReadU32(c.SP + 68);
            c.S6 = ram.ReadU32(c.SP + 64);
            c.S5 = ram.ReadU32(c.SP + 60);
            c.S4 = ram.ReadU32(c.SP + 56);
            c.S3 = ram.ReadU32(c.SP + 52);
            c.S2 = ram.ReadU32(c.SP + 48);
            c.S1 = ram.ReadU32(c.SP + 44);
            c.S0 = ram.ReadU32(c.SP + 40);
            c.SP += 80;
        }
    }
}
