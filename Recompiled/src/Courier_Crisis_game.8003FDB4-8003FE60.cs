/*
 * Runs a table-driven test on the record whose address arrives in A0 and leaves 1 (pass) or 0
 * (refuse) in V0. func_8003FDB4 builds a 152-byte frame, saves RA, FP and S0–S7, loads S6 from the
 * caller's stack and runs func_8003FDB4_Body. The body turns A1 into a one-hot flag and A3 into a
 * mode, then scans four slots of a 32-byte entry to pick up to three 24-byte records, one each in
 * S5, S7 and FP. It walks each record's list of 16-bit ids; each id leads to a 36-byte entry whose
 * object is tested by flags, by func_8003E370, func_8003E218, func_8003E510 and func_80036864, and
 * against two words from the caller's stack. Any failed test returns 0 at once; func_8003FE60 only
 * zeroes V0 and hands control to func_800406E8.
 */
namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Sets up the frame that func_8003FDB4_Body relies on: its spill slots, its saved
        /// registers and the S6 base it reads tables through. Every return path in the body comes
        /// back here, so the saved registers are always restored and the caller gets only the
        /// result in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003FDB4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if m is some other IMemory. The typed view is
            // passed on so the body can use it without casting again.
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            // The saved registers fill SP+112..151 and the body spills into SP+16..104. The
            // caller's frame starts at SP+152, so the words later read at SP+168, SP+172 and
            // SP+176 are the caller's words at +16, +20 and +24.
            c.SP = c.SP - 152u;
            // S6 must be saved before it is overwritten. Its new value, taken from the caller's
            // frame, is the base for the tables at S6+64, S6+72 and S6+100, and it is also passed
            // as A0 to func_80036864.
            a.WriteU32(c.SP + 136u, c.S6);
            c.S6 = a.ReadU32(c.SP + 176u);
            // The body's first test compares A3 with V0, so V0 must be 4 on entry. Moving this
            // assignment, or changing V0 between here and the call, changes which A3 value takes
            // the early return.
            c.V0 = 4u;
            // RA is saved because the body sets c.RA before each helper call.
            a.WriteU32(c.SP + 148u, c.RA);
            a.WriteU32(c.SP + 144u, c.FP);
            a.WriteU32(c.SP + 140u, c.S7);
            a.WriteU32(c.SP + 132u, c.S5);
            a.WriteU32(c.SP + 128u, c.S4);
            a.WriteU32(c.SP + 124u, c.S3);
            a.WriteU32(c.SP + 120u, c.S2);
            a.WriteU32(c.SP + 116u, c.S1);
            a.WriteU32(c.SP + 112u, c.S0);
            func_8003FDB4_Body(c, m, a);
            // Restore order does not matter. V0 is left alone, so the body's result reaches the
            // caller unchanged.
            c.RA = a.ReadU32(c.SP + 148u);
            c.FP = a.ReadU32(c.SP + 144u);
            c.S7 = a.ReadU32(c.SP + 140u);
            c.S6 = a.ReadU32(c.SP + 136u);
            c.S5 = a.ReadU32(c.SP + 132u);
            c.S4 = a.ReadU32(c.SP + 128u);
            c.S3 = a.ReadU32(c.SP + 124u);
            c.S2 = a.ReadU32(c.SP + 120u);
            c.S1 = a.ReadU32(c.SP + 116u);
            c.S0 = a.ReadU32(c.SP + 112u);
            c.SP = c.SP + 152u;
            return;
        }

        /// <summary>
        /// Expects A0 = record address, A1 = a mode value, A3 = a second mode value, S6 = table
        /// base, and V0 = 4 from the wrapper. It leaves V0 = 1 when every check passes and V0 = 0
        /// otherwise.
        /// </summary>
        private static void func_8003FDB4_Body(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m, RecompOne.Runtime.Memory.PSMemory a)
        {
            // With A3 equal to 4 the result is 0 at once. The record pointer is still stored, but
            // nothing on this path reads it.
            if (c.A3 == c.V0)
            {
                a.WriteU32(c.SP + 24u, c.A0);
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 0u;
                return;
            }
            // SP+24 keeps the record pointer for the whole body. A0 is reused as scratch, so every
            // later read of the record's fields at +36, +40 and +100 reloads the pointer from
            // here.
            a.WriteU32(c.SP + 24u, c.A0);
            // Exactly one of SP+56, SP+64 and SP+72 becomes 1: A1 = 2 sets SP+56, A1 = 1 sets
            // SP+64, and any other A1 (0, 3, 7, …) sets SP+72. The list walks test these three
            // words to decide which checks apply.
            c.V0 = 2u;
            if (c.A1 == c.V0)
            {
                c.V0 = 1u;
                c.T4 = 1u;
                a.WriteU32(c.SP + 56u, c.T4);
                a.WriteU32(c.SP + 64u, 0u);
                a.WriteU32(c.SP + 72u, 0u);
            }
            else
            {
                c.V0 = 1u;
                c.T4 = 1u;
                if (c.A1 == c.V0)
                {
                    a.WriteU32(c.SP + 64u, c.T4);
                    a.WriteU32(c.SP + 56u, 0u);
                    a.WriteU32(c.SP + 72u, 0u);
                }
                else
                {
                    a.WriteU32(c.SP + 72u, c.T4);
                    a.WriteU32(c.SP + 56u, 0u);
                    a.WriteU32(c.SP + 64u, 0u);
                }
            }
            // A2 picks which of two id lists in the S5 record is walked, and SP+48 does the same
            // for FP. Both are cleared only once, before the slot scan, so a later slot that does
            // not touch A2 keeps the value an earlier slot set.
            c.A2 = 0u;
            c.V0 = 3u;
            a.WriteU32(c.SP + 48u, 0u);
            // Any A3 other than 3 (4 was handled above) ends here. For example, A1 = 2 with A3 = 1
            // returns V0 = 1 without polling, while A1 = 2 with A3 = 0, or A1 = 1 with A3 = 2,
            // polls and returns 0.
            if (c.A3 != c.V0)
            {
                a.WriteU32(c.SP + 40u, 0u);
                c.T4 = a.ReadU32(c.SP + 56u);
                if (c.T4 != 0u)
                {
                    c.V0 = 1u;
                    if (c.A3 != 0u)
                    {
                        return;
                    }
                }
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 0u;
                return;
            }
            // From here A3 is 3. SP+40 is the list selector for S7, just as A2 is for S5 and SP+48
            // is for FP.
            a.WriteU32(c.SP + 40u, 0u);
            c.T4 = a.ReadU32(c.SP + 24u);
            // The record's signed halfword at +100 is kept at SP+32. It indexes the 32-byte table
            // here and is passed later as A1 to func_80036864.
            c.T4 = (uint)(short)a.ReadU16(c.T4 + 100u);
            c.FP = 0u;
            a.WriteU32(c.SP + 32u, c.T4);
            c.T4 = a.ReadU32(c.SP + 24u);
            c.S7 = 0u;
            c.S5 = 0u;
            c.S4 = 0u;
            // V1 takes the record's byte at +36, written d below. A0 becomes the table base from
            // S6+64, and T3 becomes base + index*32; for example index 3 gives base + 96.
            c.V1 = a.ReadU8(c.T4 + 36u);
            c.T4 = a.ReadU32(c.SP + 32u);
            c.A0 = a.ReadU32(c.S6 + 64u);
            // These are the bit-31 and bit-30 masks, applied to the first word of the 16-byte
            // entries at S6+72.
            c.T1 = 2147483648u;
            c.T0 = 1073741824u;
            c.V0 = c.T4 << 5;
            c.T3 = c.V0 + c.A0;
            // A3 = (d+2)&3 and T2 = (d+3)&3, and the third branch compares with (A3+3)&3 =
            // (d+1)&3. For d = 1 they are 3, 0 and 2. So the slot scan matches d, d+3 and d+1
            // modulo 4.
            c.V1 = c.V1 + 2u;
            c.A3 = c.V1 & 3u;
            c.V0 = c.A3 + 1u;
            c.T2 = c.V0 & 3u;
            // V1 is reset to T3+S4 at the end of every pass because the branches inside use it as
            // scratch.
            c.V1 = c.T3 + c.S4;
            // The loop covers S4 = 0..3: it reads slot bytes at entry+18..21 and partner bytes at
            // entry+14..17. A later slot can overwrite or clear the record picked by an earlier
            // one.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = a.ReadU8(c.V1 + 18u);
                c.V0 = 255u;
                // A slot byte of 255 marks an empty slot. The shift on this path does not feed
                // anything.
                if (c.A0 == c.V0)
                {
                    c.A0 = c.A0 >> 2;
                }
                else
                {
                    // A0 takes the slot byte's upper six bits; for example 0x0D gives 3. A1 is the
                    // partner byte and indexes both the 24-byte records and the 16-byte entries at
                    // S6+72.
                    c.A0 = c.A0 >> 2;
                    c.T4 = a.ReadU32(c.SP + 24u);
                    c.V0 = a.ReadU8(c.T4 + 36u);
                    c.A1 = a.ReadU8(c.V1 + 14u);
                    // A slot whose value matches d feeds S5. A match with (d+3)&3 feeds S7, and a
                    // match with (d+1)&3 feeds FP.
                    if (c.A0 == c.V0)
                    {
                        // S5 = word at ((word at S6+100)+8) + A1*24, computed as ((A1<<1)+A1)<<3.
                        // For example A1 = 5 gives an offset of 120.
                        c.V0 = a.ReadU32(c.S6 + 100u);
                        c.V1 = a.ReadU32(c.V0 + 8u);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.V0 = c.V0 << 3;
                        c.S5 = c.V1 + c.V0;
                        // The record's byte 1 packs a 3-bit field in bits 3..5, a flag in bit 7
                        // and a 3-bit field in bits 0..2. Each is compared with (A0+2)&3.
                        c.V0 = c.A0 + 2u;
                        c.V1 = a.ReadU8(c.S5 + 1u);
                        c.A0 = c.V0 & 3u;
                        c.V0 = c.V1 >> 3;
                        c.V0 = c.V0 & 7u;
                        // On a bits-3..5 mismatch the record is dropped unless bit 7 is set. With
                        // bit 7 set and bits 0..2 equal to (A0+2)&3, the entry's bit 30 decides:
                        // clear picks the second list (A2 = 1), set drops the record. For byte
                        // 0x9A with A0 = 0, bits 3..5 = 3 ≠ 2, bit 7 is set and bits 0..2 = 2, so
                        // the bit-30 test runs.
                        if (c.A0 != c.V0)
                        {
                            c.V0 = c.V1 & 128u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = c.V1 & 7u;
                                c.S5 = 0u;
                            }
                            else
                            {
                                c.V0 = c.V1 & 7u;
                                // When bits 0..2 differ, S5 is kept and A2 keeps whatever value it
                                // already had.
                                if (c.A0 != c.V0)
                                {
                                    c.V1 = c.A1 << 4;
                                }
                                else
                                {
                                    c.V1 = c.A1 << 4;
                                    c.V0 = a.ReadU32(c.S6 + 72u);
                                    c.V1 = c.V1 + c.V0;
                                    c.V0 = a.ReadU32(c.V1);
                                    c.V0 = c.V0 & c.T0;
                                    if (c.V0 == 0u)
                                    {
                                        c.A2 = 1u;
                                    }
                                    else
                                    {
                                        c.S5 = 0u;
                                    }
                                }
                            }
                        }
                        else
                        {
                            c.V0 = c.V1 & 128u;
                            // When bits 3..5 match, the 16-byte entry at (word at S6+72) + A1*16
                            // is read: bit 31 set drops the record, and clear selects the first
                            // list (A2 = 0).
                            c.V0 = a.ReadU32(c.S6 + 72u);
                            c.V1 = c.A1 << 4;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU32(c.V1);
                            c.V0 = c.V0 & c.T1;
                            if (c.V0 != 0u)
                            {
                                c.S5 = 0u;
                            }
                            else
                            {
                                c.A2 = 0u;
                            }
                        }
                    }
                    else if (c.A0 == c.T2)
                    {
                        c.V0 = c.A3 + 3u;
                        c.V0 = a.ReadU32(c.S6 + 100u);
                        c.V1 = a.ReadU32(c.V0 + 8u);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.V0 = c.V0 << 3;
                        c.S7 = c.V1 + c.V0;
                        c.V0 = c.A0 + 2u;
                        c.V1 = a.ReadU8(c.S7 + 1u);
                        c.A0 = c.V0 & 3u;
                        c.V0 = c.V1 >> 3;
                        c.V0 = c.V0 & 7u;
                        if (c.A0 != c.V0)
                        {
                            c.V0 = c.V1 & 128u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = c.V1 & 7u;
                                c.S7 = 0u;
                            }
                            else
                            {
                                c.V0 = c.V1 & 7u;
                                if (c.A0 != c.V0)
                                {
                                    c.V1 = c.A1 << 4;
                                }
                                else
                                {
                                    c.V1 = c.A1 << 4;
                                    c.V0 = a.ReadU32(c.S6 + 72u);
                                    c.V1 = c.V1 + c.V0;
                                    c.V0 = a.ReadU32(c.V1);
                                    c.V0 = c.V0 & c.T0;
                                    if (c.V0 != 0u)
                                    {
                                        c.T4 = 1u;
                                        c.S7 = 0u;
                                    }
                                    else
                                    {
                                        c.T4 = 1u;
                                        // Storing 1 at SP+40 makes the S7 walk start 8 bytes
                                        // further into the record.
                                        a.WriteU32(c.SP + 40u, c.T4);
                                    }
                                }
                            }
                        }
                        else
                        {
                            c.V0 = c.V1 & 128u;
                            c.V0 = a.ReadU32(c.S6 + 72u);
                            c.V1 = c.A1 << 4;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU32(c.V1);
                            c.V0 = c.V0 & c.T1;
                            if (c.V0 != 0u)
                            {
                                c.S7 = 0u;
                            }
                            else
                            {
                                // Storing 0 at SP+40 makes the S7 walk use the list at record+2.
                                a.WriteU32(c.SP + 40u, 0u);
                            }
                        }
                    }
                    else
                    {
                        // This third branch fills FP with the same rules and stores its list
                        // choice at SP+48. Slot values that match none of the three are ignored.
                        c.V0 = c.A3 + 3u;
                        c.V0 = c.V0 & 3u;
                        if (c.A0 == c.V0)
                        {
                            c.V0 = a.ReadU32(c.S6 + 100u);
                            c.V1 = a.ReadU32(c.V0 + 8u);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 3;
                            c.FP = c.V1 + c.V0;
                            c.V0 = c.A0 + 2u;
                            c.V1 = a.ReadU8(c.FP + 1u);
                            c.A0 = c.V0 & 3u;
                            c.V0 = c.V1 >> 3;
                            c.V0 = c.V0 & 7u;
                            if (c.A0 != c.V0)
                            {
                                c.V0 = c.V1 & 128u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = c.V1 & 7u;
                                    c.FP = 0u;
                                }
                                else
                                {
                                    c.V0 = c.V1 & 7u;
                                    if (c.A0 != c.V0)
                                    {
                                        c.V1 = c.A1 << 4;
                                    }
                                    else
                                    {
                                        c.V1 = c.A1 << 4;
                                        c.V0 = a.ReadU32(c.S6 + 72u);
                                        c.V1 = c.V1 + c.V0;
                                        c.V0 = a.ReadU32(c.V1);
                                        c.V0 = c.V0 & c.T0;
                                        if (c.V0 != 0u)
                                        {
                                            c.T4 = 1u;
                                            c.FP = 0u;
                                        }
                                        else
                                        {
                                            c.T4 = 1u;
                                            // Storing 1 at SP+48 makes the FP walk use the list at
                                            // record+10.
                                            a.WriteU32(c.SP + 48u, c.T4);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                c.V0 = c.V1 & 128u;
                                c.V0 = a.ReadU32(c.S6 + 72u);
                                c.V1 = c.A1 << 4;
                                c.V1 = c.V1 + c.V0;
                                c.V0 = a.ReadU32(c.V1);
                                c.V0 = c.V0 & c.T1;
                                if (c.V0 != 0u)
                                {
                                    c.FP = 0u;
                                }
                                else
                                {
                                    a.WriteU32(c.SP + 48u, 0u);
                                }
                            }
                        }
                    }
                }
                c.S4 = c.S4 + 1u;
                // The loop ends once S4 reaches 4, so exactly four slots are read.
                c.V0 = (uint)((int)c.S4 < 4 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.T3 + c.S4;
            }
            c.V1 = c.T3 + c.S4;
            // The S5 walk runs only if a record survived the scan. Its byte 0 is the id count;
            // because it is a byte, the <= 0 test only catches a count of zero.
            if (c.S5 != 0u)
            {
                c.V0 = a.ReadU8(c.S5);
                if ((int)c.V0 <= 0)
                {
                    c.S4 = 0u;
                }
                else
                {
                    c.S4 = 0u;
                    // The first id sits at S5 + A2*8 + 2, which is S5+2 for A2 = 0 and S5+10 for
                    // A2 = 1. The pointer is spilled to SP+104 because T4 is reused inside.
                    c.V0 = c.A2 << 3;
                    c.V0 = c.V0 + c.S5;
                    c.V0 = c.V0 + 2u;
                    a.WriteU32(c.SP + 104u, c.V0);
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.T4 = a.ReadU32(c.SP + 104u);
                        // S0 = word at ((word at S6+100)+4) + id*36, computed as (id*8+id)*4. For
                        // example id 3 gives an offset of 108.
                        c.A0 = a.ReadU16(c.T4);
                        c.V0 = a.ReadU32(c.S6 + 100u);
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        c.V0 = c.A0 << 3;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.S0 = c.V1 + c.V0;
                        // The entry is skipped when its first word equals its own address plus 4.
                        c.V1 = c.S0 + 4u;
                        c.V0 = a.ReadU32(c.S0);
                        if (c.V0 != c.V1)
                        {
                            // A0 is the object pointer stored at S0+8, and its word at +88 holds
                            // flags. When bits 1..3 (mask 14) are clear, only the A1 = 1 mode
                            // (SP+64) runs the deeper test; in other modes this id passes.
                            c.A0 = a.ReadU32(c.S0 + 8u);
                            c.V0 = a.ReadU32(c.A0 + 88u);
                            c.V0 = c.V0 & 14u;
                            if (c.V0 == 0u)
                            {
                                a.WriteU32(c.SP + 16u, c.A0);
                                c.T4 = a.ReadU32(c.SP + 64u);
                                if (c.T4 != 0u)
                                {
                                    // func_8003E370 receives the object in A0 and S0 in A1, and
                                    // its result goes to S2. func_8003E218 then receives the
                                    // object in A0, and its result goes to S3.
                                    c.A1 = c.S0;
                                    c.RA = 2147746284u;
                                    func_8003E370(c, m);
                                    c.A0 = a.ReadU32(c.SP + 16u);
                                    c.S2 = c.V0;
                                    c.RA = 2147746296u;
                                    func_8003E218(c, m);
                                    c.S3 = c.V0;
                                    // The index is (S3+65535) >> 16 with an arithmetic shift,
                                    // doubled to a byte offset, which rounds S3/65536 up for
                                    // non-negative S3. For example S3 = 0x18000 gives 0x27FFF,
                                    // shifted to 2, giving offset 4 into the halfword table at
                                    // 0x80090000+29876.
                                    c.V0 = 65535u;
                                    c.V0 = c.S3 + c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 << 1;
                                    c.At = 2148073472u;
                                    c.At = c.At + c.V0;
                                    c.V0 = (uint)(short)a.ReadU16(c.At + 29876u);
                                    // The signed table value plus 360 is compared with S2 as
                                    // signed ints. Only a smaller S2 leads to the further tests.
                                    c.V0 = c.V0 + 360u;
                                    c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        c.A0 = a.ReadU32(c.SP + 16u);
                                        c.V0 = a.ReadU32(c.A0 + 88u);
                                        // The object's flag bit 0 must be set for the remaining
                                        // checks; otherwise the id passes.
                                        c.V0 = c.V0 & 1u;
                                        if (c.V0 != 0u)
                                        {
                                            // The object's signed byte at +35, call it k, picks
                                            // the halfword at S0+12+2k; for example k = 2 reads
                                            // S0+16. That halfword indexes 12-byte records: S1 =
                                            // word at (word at S6+100) + id*12.
                                            c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 35u);
                                            c.V0 = c.V0 << 1;
                                            c.V0 = c.V0 + c.S0;
                                            c.A1 = a.ReadU16(c.V0 + 12u);
                                            c.V0 = a.ReadU32(c.S6 + 100u);
                                            c.V1 = a.ReadU32(c.V0);
                                            c.V0 = c.A1 << 1;
                                            c.V0 = c.V0 + c.A1;
                                            c.V0 = c.V0 << 2;
                                            c.S1 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.S1 + 1u);
                                            c.V0 = 1u;
                                            // Byte 1 of that 12-byte record must be 1, or the
                                            // result is 0.
                                            if (c.V1 != c.V0)
                                            {
                                                c.V0 = 0u;
                                                return;
                                            }
                                            c.V0 = 0u;
                                            c.A1 = c.S0;
                                            c.RA = 2147746448u;
                                            // func_8003E510 gets the object in A0 and S0 in A1.
                                            // Its result minus 180 is compared, as a signed value,
                                            // with the caller's word at SP+172, and a smaller
                                            // value returns 0.
                                            func_8003E510(c, m);
                                            c.T4 = a.ReadU32(c.SP + 172u);
                                            c.A0 = c.V0 - 180u;
                                            c.V0 = (uint)((int)c.A0 < (int)c.T4 ? 1 : 0);
                                            if (c.V0 != 0u)
                                            {
                                                c.V0 = 0u;
                                                return;
                                            }
                                            c.V0 = 0u;
                                            // If the caller's word at SP+168 is less than S3
                                            // (signed), the result is 0.
                                            c.T4 = a.ReadU32(c.SP + 168u);
                                            c.V0 = (uint)((int)c.T4 < (int)c.S3 ? 1 : 0);
                                            if (c.V0 != 0u)
                                            {
                                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                                c.V0 = 0u;
                                                return;
                                            }
                                            // When S3 and that word are both 0, the tie is settled
                                            // by the unsigned halfwords at +40. If the record's is
                                            // lower than the object's and the func_8003E510 result
                                            // minus 180 equals the SP+172 word, the result is 0.
                                            if (c.S3 == c.T4 && c.S3 == 0u)
                                            {
                                                c.T4 = a.ReadU32(c.SP + 24u);
                                                c.V0 = a.ReadU32(c.SP + 16u);
                                                c.V1 = a.ReadU16(c.T4 + 40u);
                                                c.V0 = a.ReadU16(c.V0 + 40u);
                                                c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
                                                if (c.V1 != 0u)
                                                {
                                                    c.T4 = a.ReadU32(c.SP + 172u);
                                                    if (c.A0 == c.T4)
                                                    {
                                                        c.V0 = 0u;
                                                        return;
                                                    }
                                                    c.V0 = 0u;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When any of flag bits 1..3 is set, byte 1 of the object's
                                // 12-byte record must agree with the mode. A value of 2 passes
                                // only with SP+72 set, 0 passes only with SP+56 set, and anything
                                // else returns 0. For example, with A1 = 2 a byte of 0 passes and
                                // a byte of 2 fails.
                                a.WriteU32(c.SP + 16u, c.A0);
                                c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 35u);
                                c.V0 = c.V0 << 1;
                                c.V0 = c.V0 + c.S0;
                                c.A1 = a.ReadU16(c.V0 + 12u);
                                c.V0 = a.ReadU32(c.S6 + 100u);
                                c.V1 = a.ReadU32(c.V0);
                                c.V0 = c.A1 << 1;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = c.V0 << 2;
                                c.S1 = c.V1 + c.V0;
                                c.V1 = a.ReadU8(c.S1 + 1u);
                                c.V0 = 2u;
                                if (c.V1 == c.V0)
                                {
                                    c.T4 = a.ReadU32(c.SP + 72u);
                                }
                                if (c.V1 != c.V0 || c.T4 == 0u)
                                {
                                    if (c.V1 != 0u)
                                    {
                                        c.V0 = 0u;
                                        return;
                                    }
                                    c.V0 = 0u;
                                    c.T4 = a.ReadU32(c.SP + 56u);
                                    if (c.T4 == 0u)
                                    {
                                        return;
                                    }
                                }
                            }
                            // T4 was clobbered by the checks above, so the list pointer is
                            // reloaded before it is advanced.
                            c.T4 = a.ReadU32(c.SP + 104u);
                        }
                        // The count is re-read from byte 0 on every pass, and the pointer moves 2
                        // bytes per id. For example count 3 with A2 = 1 reads ids at S5+10, +12
                        // and +14.
                        c.V0 = a.ReadU8(c.S5);
                        c.S4 = c.S4 + 1u;
                        c.T4 = c.T4 + 2u;
                        c.V0 = (uint)((int)c.S4 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        a.WriteU32(c.SP + 104u, c.T4);
                    }
                    a.WriteU32(c.SP + 104u, c.T4);
                }
            }
            // The S7 walk has the same shape; its start comes from SP+40, and S3 holds its list
            // pointer.
            if (c.S7 != 0u)
            {
                c.V0 = a.ReadU8(c.S7);
                if ((int)c.V0 <= 0)
                {
                    c.S4 = 0u;
                }
                else
                {
                    c.S4 = 0u;
                    c.T4 = a.ReadU32(c.SP + 40u);
                    c.V0 = c.T4 << 3;
                    c.V0 = c.V0 + c.S7;
                    c.S3 = c.V0 + 2u;
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A0 = a.ReadU16(c.S3);
                        c.V0 = a.ReadU32(c.S6 + 100u);
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        c.V0 = c.A0 << 3;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.S0 = c.V1 + c.V0;
                        c.V1 = c.S0 + 4u;
                        c.V0 = a.ReadU32(c.S0);
                        // With flag bits 0..3 all clear, S1 is 0. Otherwise S1 is the 12-byte
                        // record found through the object's byte at +35. Since mask 14 lies inside
                        // mask 15, S1 is always set whenever the next branch reads S1+1.
                        if (c.V0 != c.V1)
                        {
                            c.V1 = a.ReadU32(c.S0 + 8u);
                            c.V0 = a.ReadU32(c.V1 + 88u);
                            c.V0 = c.V0 & 15u;
                            if (c.V0 == 0u)
                            {
                                a.WriteU32(c.SP + 16u, c.V1);
                                c.S1 = 0u;
                            }
                            else
                            {
                                a.WriteU32(c.SP + 16u, c.V1);
                                c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 35u);
                                c.V0 = c.V0 << 1;
                                c.V0 = c.V0 + c.S0;
                                c.A1 = a.ReadU16(c.V0 + 12u);
                                c.V0 = a.ReadU32(c.S6 + 100u);
                                c.V1 = a.ReadU32(c.V0);
                                c.V0 = c.A1 << 1;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = c.V0 << 2;
                                c.S1 = c.V1 + c.V0;
                            }
                            c.A0 = a.ReadU32(c.SP + 16u);
                            c.V0 = a.ReadU32(c.A0 + 88u);
                            c.V0 = c.V0 & 14u;
                            // When any of bits 1..3 is set, byte 1 of the 12-byte record must be
                            // 2, or the result is 0.
                            if (c.V0 != 0u)
                            {
                                c.V0 = 2u;
                                c.V1 = a.ReadU8(c.S1 + 1u);
                                if (c.V1 != c.V0)
                                {
                                    c.V0 = 0u;
                                    return;
                                }
                                c.V0 = 0u;
                            }
                            else
                            {
                                c.V0 = 2u;
                                c.T4 = a.ReadU32(c.SP + 72u);
                                // The deeper test runs only when SP+72 was set, that is when A1
                                // was neither 1 nor 2; other modes let this id pass.
                                if (c.T4 != 0u)
                                {
                                    c.A1 = c.S0;
                                    c.RA = 2147746836u;
                                    func_8003E370(c, m);
                                    c.A0 = a.ReadU32(c.SP + 16u);
                                    c.S2 = c.V0;
                                    c.RA = 2147746848u;
                                    func_8003E218(c, m);
                                    // This is the same rounded index as in the S5 walk, but it is
                                    // taken from V0. S3 is kept in this walk because it holds the
                                    // list pointer.
                                    c.V1 = 65535u;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 << 1;
                                    c.At = 2148073472u;
                                    c.At = c.At + c.V0;
                                    c.V0 = (uint)(short)a.ReadU16(c.At + 29876u);
                                    c.V0 = c.V0 + 360u;
                                    c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = c.S6;
                                    }
                                    else
                                    {
                                        // func_80036864 gets S6 in A0, the record's halfword from
                                        // SP+32 in A1, and (object byte at +36 + 2)&3 in A2. For
                                        // example an object byte of 3 gives A2 = 1.
                                        c.A0 = c.S6;
                                        c.V0 = a.ReadU32(c.SP + 16u);
                                        c.A2 = a.ReadU8(c.V0 + 36u);
                                        c.A1 = a.ReadU32(c.SP + 32u);
                                        c.A2 = c.A2 + 2u;
                                        c.A2 = c.A2 & 3u;
                                        c.RA = 2147746924u;
                                        func_80036864(c, m);
                                        // A result of 4 is treated as 3 when the object's flag bit
                                        // 11 (2048) is set, so the next test accepts 3, or 4 with
                                        // that bit.
                                        c.V1 = c.V0;
                                        c.V0 = 4u;
                                        if (c.V1 != c.V0)
                                        {
                                            c.V0 = 3u;
                                        }
                                        else
                                        {
                                            c.V0 = 3u;
                                            c.V0 = a.ReadU32(c.SP + 16u);
                                            c.V0 = a.ReadU32(c.V0 + 88u);
                                            c.V0 = c.V0 & 2048u;
                                            if (c.V0 == 0u)
                                            {
                                                c.V0 = 3u;
                                            }
                                            else
                                            {
                                                c.V0 = 3u;
                                                c.V1 = 3u;
                                            }
                                        }
                                        // With an effective result of 3, flag bit 4 (16) clear and
                                        // S1 set, a zero byte 1 in the 12-byte record returns 0.
                                        if (c.V1 == c.V0)
                                        {
                                            c.V0 = a.ReadU32(c.SP + 16u);
                                            c.V0 = a.ReadU32(c.V0 + 88u);
                                            c.V0 = c.V0 & 16u;
                                            if (c.V0 == 0u && c.S1 != 0u)
                                            {
                                                c.V0 = a.ReadU8(c.S1 + 1u);
                                                if (c.V0 == 0u)
                                                {
                                                    c.V0 = 0u;
                                                    return;
                                                }
                                                c.V0 = 0u;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Loop control matches the S5 walk: the count is re-read from byte 0 and
                        // the pointer steps 2 bytes per id.
                        c.V0 = a.ReadU8(c.S7);
                        c.S4 = c.S4 + 1u;
                        c.V0 = (uint)((int)c.S4 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S3 = c.S3 + 2u;
                    }
                    c.S3 = c.S3 + 2u;
                }
            }
            // The FP walk is last. When no FP record was picked, the result is 1 straight away.
            if (c.FP == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                c.V0 = a.ReadU8(c.FP);
                if ((int)c.V0 <= 0)
                {
                    c.S4 = 0u;
                }
                else
                {
                    c.S4 = 0u;
                    // The first id of the FP walk is at FP + SP48*8 + 2.
                    c.T4 = a.ReadU32(c.SP + 48u);
                    c.V0 = c.T4 << 3;
                    c.V0 = c.V0 + c.FP;
                    c.S3 = c.V0 + 2u;
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A0 = a.ReadU16(c.S3);
                        c.V0 = a.ReadU32(c.S6 + 100u);
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        c.V0 = c.A0 << 3;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.S0 = c.V1 + c.V0;
                        c.V1 = c.S0 + 4u;
                        c.V0 = a.ReadU32(c.S0);
                        if (c.V0 != c.V1)
                        {
                            c.V1 = a.ReadU32(c.S0 + 8u);
                            c.V0 = a.ReadU32(c.V1 + 88u);
                            c.V0 = c.V0 & 15u;
                            if (c.V0 == 0u)
                            {
                                a.WriteU32(c.SP + 16u, c.V1);
                                c.S1 = 0u;
                            }
                            else
                            {
                                a.WriteU32(c.SP + 16u, c.V1);
                                c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 35u);
                                c.V0 = c.V0 << 1;
                                c.V0 = c.V0 + c.S0;
                                c.A1 = a.ReadU16(c.V0 + 12u);
                                c.V0 = a.ReadU32(c.S6 + 100u);
                                c.V1 = a.ReadU32(c.V0);
                                c.V0 = c.A1 << 1;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = c.V0 << 2;
                                c.S1 = c.V1 + c.V0;
                            }
                            c.A0 = a.ReadU32(c.SP + 16u);
                            c.V0 = a.ReadU32(c.A0 + 88u);
                            c.V0 = c.V0 & 14u;
                            if (c.V0 != 0u)
                            {
                                // When any of bits 1..3 is set, the A1 = 2 mode (SP+56) returns 0.
                                // Other modes require byte 1 of the 12-byte record to be 2.
                                c.T4 = a.ReadU32(c.SP + 56u);
                                if (c.T4 != 0u)
                                {
                                    c.V0 = 0u;
                                    return;
                                }
                                c.V0 = 0u;
                                c.V1 = a.ReadU8(c.S1 + 1u);
                                c.V0 = 2u;
                                if (c.V1 != c.V0)
                                {
                                    c.V0 = 0u;
                                    return;
                                }
                                c.V0 = 0u;
                            }
                            else
                            {
                                // This test is the reverse of the S7 walk: the deeper test runs
                                // only when SP+72 is clear, so A1 was 1 or 2.
                                c.T4 = a.ReadU32(c.SP + 72u);
                                if (c.T4 == 0u)
                                {
                                    c.A1 = c.S0;
                                    c.RA = 2147747324u;
                                    func_8003E370(c, m);
                                    c.A0 = a.ReadU32(c.SP + 16u);
                                    c.S2 = c.V0;
                                    c.RA = 2147747336u;
                                    func_8003E218(c, m);
                                    c.V1 = 65535u;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 << 1;
                                    c.At = 2148073472u;
                                    c.At = c.At + c.V0;
                                    c.V0 = (uint)(short)a.ReadU16(c.At + 29876u);
                                    c.V0 = c.V0 + 360u;
                                    c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = c.S6;
                                    }
                                    else
                                    {
                                        c.A0 = c.S6;
                                        c.V0 = a.ReadU32(c.SP + 16u);
                                        c.A2 = a.ReadU8(c.V0 + 36u);
                                        c.A1 = a.ReadU32(c.SP + 32u);
                                        c.A2 = c.A2 + 2u;
                                        c.A2 = c.A2 & 3u;
                                        c.RA = 2147747412u;
                                        func_80036864(c, m);
                                        c.V1 = c.V0;
                                        c.V0 = 4u;
                                        if (c.V1 != c.V0)
                                        {
                                            c.V0 = 3u;
                                        }
                                        else
                                        {
                                            c.V0 = 3u;
                                            c.V0 = a.ReadU32(c.SP + 16u);
                                            c.V0 = a.ReadU32(c.V0 + 88u);
                                            c.V0 = c.V0 & 2048u;
                                            if (c.V0 == 0u)
                                            {
                                                c.V0 = 3u;
                                            }
                                            else
                                            {
                                                c.V0 = 3u;
                                                c.V1 = 3u;
                                            }
                                        }
                                        if (c.V1 == c.V0)
                                        {
                                            c.V0 = a.ReadU32(c.SP + 16u);
                                            c.V0 = a.ReadU32(c.V0 + 88u);
                                            c.V0 = c.V0 & 16u;
                                            // With bit 4 clear and S1 set, a byte 1 other than 2
                                            // returns 0 after a poll. A byte of 2 still returns 0
                                            // unless SP+64 is set, so with A1 = 2 this path always
                                            // returns 0.
                                            if (c.V0 == 0u)
                                            {
                                                if (c.S1 == 0u)
                                                {
                                                    c.V0 = 2u;
                                                }
                                                else
                                                {
                                                    c.V0 = 2u;
                                                    c.V1 = a.ReadU8(c.S1 + 1u);
                                                    if (c.V1 != c.V0)
                                                    {
                                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                                        c.V0 = 0u;
                                                        return;
                                                    }
                                                    c.T4 = a.ReadU32(c.SP + 64u);
                                                    if (c.T4 == 0u)
                                                    {
                                                        c.V0 = 0u;
                                                        return;
                                                    }
                                                    c.V0 = 0u;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        c.V0 = a.ReadU8(c.FP);
                        c.S4 = c.S4 + 1u;
                        c.V0 = (uint)((int)c.S4 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S3 = c.S3 + 2u;
                    }
                    c.S3 = c.S3 + 2u;
                }
                // Reaching here means none of the three walks refused, so the result is 1.
                c.V0 = 1u;
            }
        }

        /// <summary>
        /// Does no work of its own beyond clearing V0 and passing the same context and memory
        /// straight to func_800406E8, with no frame set up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003FE60(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            // func_800406E8 starts with V0 = 0. Since nothing follows the call, the caller sees
            // the registers exactly as func_800406E8 leaves them.
            c.V0 = 0u;
            func_800406E8(c, m);
            return;
        }
    }
}
