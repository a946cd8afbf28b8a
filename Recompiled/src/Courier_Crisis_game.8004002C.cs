/*
 * Checks up to three lists of entries and returns 1 in V0 when the scan completes, or 0 as soon as
 * a test fails, working on the MIPS registers in c and the memory in m. It first compares A0 with
 * the low two bits of V0. On a match it picks the 24-byte record A1 from the table at [[S6+100]+8]
 * and either keeps it in FP as the third list or clears FP, storing a start selector at SP+48. It
 * then increments S4 and, while S4 is below 4, hands control to func_8003FEBC. Otherwise it walks
 * the lists at S5, S7 and FP in that order, testing each indexed 36-byte entry's object flags, a
 * 12-byte record and the results of func_8003E370, func_8003E218, func_8003E510 and func_80036864.
 * Two paths pass control to func_8003FE60 instead of returning a value.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {

            /// <summary>
            /// Runs inside a 152-byte stack frame that it pops on its common exit. It uses SP+16
            /// through SP+104 as locals and also reads SP+168 and SP+172, which lie above that
            /// frame. Its inputs arrive in registers: A0, A1, A2, V0, S4, S5, S6, S7, T0, T1, T3
            /// and FP.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_8004002C(CpuContext c, IMemory m)
            {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // before any register changes.
            var a = (PSMemory)m;
                // Only the low two bits of V0 are compared with A0, so a V0 of 6 matches an A0 of
                // 2.
                c.V0 = c.V0 & 3u;
                if (c.A0 == c.V0)
                {
                    // FP = [[S6+100]+8] + A1*24. The scaling is done by shifts and an add:
                    // (A1<<1)+A1 = A1*3, then <<3. For example, A1 = 5 gives a byte offset of 120.
                    c.V0 = a.ReadU32(c.S6 + 100u);
                    c.V1 = a.ReadU32(c.V0 + 8u);
                    c.V0 = c.A1 << 1;
                    c.V0 = c.V0 + c.A1;
                    c.V0 = c.V0 << 3;
                    c.FP = c.V1 + c.V0;
                    // A0 becomes (A0+2)&3, the value two steps away modulo 4 (0 and 2 swap, 1 and
                    // 3 swap). It is compared with bits 3 to 5 of the record byte at FP+1, taken
                    // as (byte>>3)&7. For example, a byte of 154 gives 3 there, 2 in bits 0 to 2,
                    // and bit 7 set.
                    c.V0 = c.A0 + 2u;
                    c.V1 = a.ReadU8(c.FP + 1u);
                    c.A0 = c.V0 & 3u;
                    c.V0 = c.V1 >> 3;
                    c.V0 = c.V0 & 7u;
                    if (c.A0 != c.V0)
                    {
                        // Bit 7 of the record byte stays in V0 for the test just after this
                        // if/else.
                        c.V0 = c.V1 & 128u;
                    }
                    else
                    {
                        // The bit-7 value is overwritten here at once. The decision uses the
                        // 16-byte entry A1 in the table at [S6+72], masked with T1. Any common bit
                        // clears FP; no common bit keeps FP and stores 0 at SP+48.
                        c.V0 = c.V1 & 128u;
                        c.V0 = a.ReadU32(c.S6 + 72u);
                        c.V1 = c.A1 << 4;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU32(c.V1);
                        c.V0 = c.V0 & c.T1;
                        if (c.V0 != 0u) goto L_8004008C;
                        a.WriteU32(c.SP + 48u, 0u);
                        goto L_80040210;
                    }
                    // With bit 7 clear, control drops to the label below and FP is cleared, so no
                    // third list is scanned.
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 & 7u;
                    }
                    else
                    {
                        c.V0 = c.V1 & 7u;
                        // When bits 0 to 2 of the record byte differ from A0, FP is kept and SP+48
                        // is left as it was.
                        if (c.A0 != c.V0)
                        {
                            c.V1 = c.A1 << 4;
                            goto L_80040210;
                        }
                        // With bits 0 to 2 equal, the same [S6+72] entry is masked with T0 instead
                        // of T1. A common bit clears FP. No common bit keeps FP and stores 1 at
                        // SP+48, which later moves the third list's start 8 bytes further in.
                        c.V1 = c.A1 << 4;
                        c.V0 = a.ReadU32(c.S6 + 72u);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU32(c.V1);
                        c.V0 = c.V0 & c.T0;
                        if (c.V0 != 0u)
                        {
                            c.T4 = 1u;
                        }
                        else
                        {
                            c.T4 = 1u;
                            a.WriteU32(c.SP + 48u, c.T4);
                            goto L_80040210;
                        }
                    }
                    // Clearing FP makes the final test skip the third list and return 1 directly.
                    L_8004008C:
                    c.FP = 0u;
                }
                // S4 counts passes and is compared as a signed value. While it is still below 4
                // after the increment, control moves to func_8003FEBC with V1 = T3 + S4, and this
                // method returns without popping its frame. For example, an S4 of 3 on entry
                // becomes 4, and only then do the scans below run.
                L_80040210:
                c.S4 = c.S4 + 1u;
                c.V0 = (uint)((int)c.S4 < 4 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V1 = c.T3 + c.S4;
                    func_8003FEBC(c, m);
                    return;
                }
                c.V1 = c.T3 + c.S4;
                // The first list starts at S5. Its byte at offset 0 is an entry count, and its
                // 16-bit indices are read from S5 + A2*8 + 2 onward. A null S5 or a count of 0
                // skips the list, because a byte read as int cannot be negative.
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
                        c.V0 = c.A2 << 3;
                        c.V0 = c.V0 + c.S5;
                        c.V0 = c.V0 + 2u;
                        // The cursor is kept at SP+104 because T4, which carries it, is reused as
                        // scratch for values loaded in the loop body.
                        a.WriteU32(c.SP + 104u, c.V0);
                        while (true)
                        {
                        // Polled once per entry, so long lists still give the runtime's interrupt
                        // handling a turn.
                        Interrupts.Poll(c, m);
                            c.T4 = a.ReadU32(c.SP + 104u);
                            // Each 16-bit index selects a 36-byte entry in the table at
                            // [[S6+100]+4]: the index times 9, then times 4. For example, index 3
                            // gives a byte offset of 108.
                            c.A0 = a.ReadU16(c.T4);
                            c.V0 = a.ReadU32(c.S6 + 100u);
                            c.V1 = a.ReadU32(c.V0 + 4u);
                            c.V0 = c.A0 << 3;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 2;
                            c.S0 = c.V1 + c.V0;
                            c.V1 = c.S0 + 4u;
                            c.V0 = a.ReadU32(c.S0);
                            // An entry whose first word equals its own address plus 4 gets no
                            // tests at all, and the loop moves on to the next index.
                            if (c.V0 != c.V1)
                            {
                                // The word at entry+8 is an object pointer, and the object's word
                                // at +88 holds flag bits. Whether any bit of mask 14 (bits 1 to 3)
                                // is set chooses between the record-byte check and the numeric
                                // checks further down.
                                c.A0 = a.ReadU32(c.S0 + 8u);
                                c.V0 = a.ReadU32(c.A0 + 88u);
                                c.V0 = c.V0 & 14u;
                                if (c.V0 == 0u)
                                {
                                    a.WriteU32(c.SP + 16u, c.A0);
                                }
                                else
                                {
                                    a.WriteU32(c.SP + 16u, c.A0);
                                    // The signed byte at object+35 picks a 16-bit slot at entry +
                                    // 12 + 2*byte. That slot's value indexes a 12-byte record in
                                    // the table at [[S6+100]+0] (value times 3, then times 4), and
                                    // the record byte at +1 is tested.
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
                                    // In this branch a record byte of 2 passes only when SP+72 is
                                    // nonzero, and a byte of 0 passes only when SP+56 is nonzero.
                                    // Every other case, including a byte of 2 with SP+72 zero,
                                    // returns 0.
                                    c.V0 = 2u;
                                    if (c.V1 == c.V0)
                                    {
                                        c.T4 = a.ReadU32(c.SP + 72u);
                                        if (c.T4 != 0u) goto L_80040710;
                                    }
                                    if (c.V1 != 0u)
                                    {
                                        c.V0 = 0u;
                                        goto L_80040CE0;
                                    }
                                    c.V0 = 0u;
                                    c.T4 = a.ReadU32(c.SP + 56u);
                                    if (c.T4 != 0u) goto L_80040710;
                                    goto L_80040CE0;
                                }
                                // With no bit of mask 14 set, the numeric checks run only when
                                // SP+64 is nonzero; otherwise the entry passes.
                                c.T4 = a.ReadU32(c.SP + 64u);
                                if (c.T4 != 0u)
                                {
                                    // func_8003E370 receives the entry in A1, and its result is
                                    // kept in S2. func_8003E218 receives the object, reloaded from
                                    // SP+16 into A0, and its result is kept in S3.
                                    c.A1 = c.S0;
                                    c.RA = 2147746284u;
                                    func_8003E370(c, m);
                                    c.A0 = a.ReadU32(c.SP + 16u);
                                    c.S2 = c.V0;
                                    c.RA = 2147746296u;
                                    func_8003E218(c, m);
                                    c.S3 = c.V0;
                                    // (S3 + 65535) >> 16 rounds a nonnegative S3 up to whole units
                                    // of 65536: 0 gives 0, 65536 gives 1, 65537 gives 2. That
                                    // index, doubled, reads a signed 16-bit value from a fixed
                                    // table. The value plus 360 is the bound that S2 must be
                                    // below, compared as signed, for the checks to continue.
                                    c.V0 = 65535u;
                                    c.V0 = c.S3 + c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = c.V0 << 1;
                                    c.At = 2148073472u;
                                    c.At = c.At + c.V0;
                                    c.V0 = (uint)(short)a.ReadU16(c.At + 29876u);
                                    c.V0 = c.V0 + 360u;
                                    c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        // Only objects with flag bit 0 set go further; the others
                                        // pass. For them the 12-byte record is looked up again the
                                        // same way, and any record byte at +1 other than 1 returns
                                        // 0.
                                        c.A0 = a.ReadU32(c.SP + 16u);
                                        c.V0 = a.ReadU32(c.A0 + 88u);
                                        c.V0 = c.V0 & 1u;
                                        if (c.V0 != 0u)
                                        {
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
                                            if (c.V1 != c.V0)
                                            {
                                                c.V0 = 0u;
                                                goto L_80040CE0;
                                            }
                                            c.V0 = 0u;
                                            // A0 = func_8003E510's result minus 180, with
                                            // wraparound. If that is below SP+172 (signed), the
                                            // method returns 0. For example, a result of 200 gives
                                            // 20, which fails against an SP+172 of 25.
                                            c.A1 = c.S0;
                                            c.RA = 2147746448u;
                                            func_8003E510(c, m);
                                            c.T4 = a.ReadU32(c.SP + 172u);
                                            unchecked
                                            {
                                                c.A0 = c.V0 - 180u;
                                            }
                                            c.V0 = (uint)((int)c.A0 < (int)c.T4 ? 1 : 0);
                                            if (c.V0 != 0u)
                                            {
                                                c.V0 = 0u;
                                                goto L_80040CE0;
                                            }
                                            c.V0 = 0u;
                                            // If SP+168 is below S3 (signed), control moves to
                                            // func_8003FE60, and this method returns without
                                            // popping its frame or setting V0 itself.
                                            c.T4 = a.ReadU32(c.SP + 168u);
                                            c.V0 = (uint)((int)c.T4 < (int)c.S3 ? 1 : 0);
                                            if (c.V0 != 0u)
                                            {
                                                func_8003FE60(c, m);
                                                return;
                                            }
                                            // This is reached with S3 at most SP+168. When they
                                            // are equal and both are 0, the 16-bit values at +40
                                            // of the object saved at SP+24 and of this object are
                                            // compared unsigned. If the first is smaller and A0
                                            // equals SP+172 exactly, the method returns 0; A0 has
                                            // already passed the not-below test, so equality is
                                            // the only tie left.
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
                                                        goto L_80040CE0;
                                                    }
                                                    c.V0 = 0u;
                                                }
                                            }
                                        }
                                    }
                                }
                                // T4 is reloaded from SP+104 because the tests above reuse T4. On
                                // the skipped-entry path, T4 still holds the cursor from the top
                                // of the loop.
                                L_80040710:
                                c.T4 = a.ReadU32(c.SP + 104u);
                            }
                            // The count is reread from S5 on every pass, and the loop ends once S4
                            // reaches it. The cursor advances 2 bytes per 16-bit index.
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
                        // Writing the cursor back after the final pass leaves SP+104 pointing just
                        // past the last index examined.
                        a.WriteU32(c.SP + 104u, c.T4);
                    }
                }
                // The second list at S7 has the same layout. Its indices start at S7 + 8*[SP+40] +
                // 2, and its cursor is kept in S3 instead of on the stack.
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
                        Interrupts.Poll(c, m);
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
                                // Here mask 15 decides whether the record in S1 is looked up at
                                // all. With none of the low four flag bits set, S1 is 0.
                                c.V1 = a.ReadU32(c.S0 + 8u);
                                c.V0 = a.ReadU32(c.V1 + 88u);
                                c.V0 = c.V0 & 15u;
                                if (c.V0 == 0u)
                                {
                                    a.WriteU32(c.SP + 16u, c.V1);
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
                                    goto L_800409D8;
                                }
                                c.S1 = 0u;
                                L_800409D8:
                                c.A0 = a.ReadU32(c.SP + 16u);
                                c.V0 = a.ReadU32(c.A0 + 88u);
                                c.V0 = c.V0 & 14u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 2u;
                                }
                                else
                                {
                                    c.V0 = 2u;
                                    c.V1 = a.ReadU8(c.S1 + 1u);
                                    if (c.V1 == c.V0) goto L_80040BC4;
                                    c.V0 = 0u;
                                    goto L_80040CE0;
                                }
                                // With mask 14 clear, the numeric check runs only when SP+72 is
                                // nonzero; otherwise the entry passes.
                                c.T4 = a.ReadU32(c.SP + 72u);
                                if (c.T4 != 0u)
                                {
                                    c.A1 = c.S0;
                                    c.RA = 2147746836u;
                                    func_8003E370(c, m);
                                    c.A0 = a.ReadU32(c.SP + 16u);
                                    c.S2 = c.V0;
                                    c.RA = 2147746848u;
                                    func_8003E218(c, m);
                                    // This is the same round-up table lookup as in the first list.
                                    // When S2 is not below the bound, the entry passes.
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
                                        // func_80036864 receives S6 in A0, the word at SP+32 in
                                        // A1, and (object byte +36 plus 2) & 3 in A2. For example,
                                        // a byte of 3 becomes 1 and a byte of 2 becomes 0.
                                        c.A0 = c.S6;
                                        c.V0 = a.ReadU32(c.SP + 16u);
                                        c.A2 = a.ReadU8(c.V0 + 36u);
                                        c.A1 = a.ReadU32(c.SP + 32u);
                                        c.A2 = c.A2 + 2u;
                                        c.A2 = c.A2 & 3u;
                                        c.RA = 2147746924u;
                                        func_80036864(c, m);
                                        c.V1 = c.V0;
                                        // A result of 4 is treated as 3 when flag bit 11 (2048) of
                                        // the object is set; any other result is compared as it
                                        // is.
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
                                        // For a result of 3, including a promoted 4, an object
                                        // without flag bit 4 (16) fails when its record byte at +1
                                        // is 0. S1 is tested first because it is 0 when none of
                                        // the low flag bits were set.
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
                                                    goto L_80040CE0;
                                                }
                                                c.V0 = 0u;
                                            }
                                        }
                                    }
                                }
                            }
                            // Loop control mirrors the first list: the count at S7 is reread, S4
                            // increments, and S3 steps 2 bytes. S3 is advanced once more after the
                            // last pass.
                            L_80040BC4:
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
                // FP is the third list, as chosen at the start or as passed in when A0 did not
                // match. A cleared FP returns 1 here.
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
                        // The indices start at FP + 8*[SP+48] + 2, so an SP+48 of 0 starts at
                        // offset 2 and an SP+48 of 1 starts at offset 10.
                        c.T4 = a.ReadU32(c.SP + 48u);
                        c.V0 = c.T4 << 3;
                        c.V0 = c.V0 + c.FP;
                        c.S3 = c.V0 + 2u;
                        while (true)
                        {
                        Interrupts.Poll(c, m);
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
                                    goto L_80040D00;
                                }
                                c.S1 = 0u;
                                L_80040D00:
                                c.A0 = a.ReadU32(c.SP + 16u);
                                c.V0 = a.ReadU32(c.A0 + 88u);
                                c.V0 = c.V0 & 14u;
                                // With mask 14 set, a nonzero SP+56 returns 0 at once; otherwise
                                // only a record byte of 2 passes.
                                if (c.V0 != 0u)
                                {
                                    c.T4 = a.ReadU32(c.SP + 56u);
                                    if (c.T4 != 0u)
                                    {
                                        c.V0 = 0u;
                                        goto L_80040CE0;
                                    }
                                    c.V0 = 0u;
                                    c.V1 = a.ReadU8(c.S1 + 1u);
                                    c.V0 = 2u;
                                    if (c.V1 == c.V0) goto L_80040EB0;
                                    c.V0 = 0u;
                                    goto L_80040CE0;
                                }
                                // Unlike in the second list, the numeric check here runs only when
                                // SP+72 is zero.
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
                                        // After the same 4-to-3 promotion, a result of 3 for an
                                        // object without flag bit 4 but with a record is decided
                                        // by the record byte. A byte other than 2 hands control to
                                        // func_8003FE60. A byte of 2 returns 0 when SP+64 is zero
                                        // and passes otherwise.
                                        if (c.V1 == c.V0)
                                        {
                                            c.V0 = a.ReadU32(c.SP + 16u);
                                            c.V0 = a.ReadU32(c.V0 + 88u);
                                            c.V0 = c.V0 & 16u;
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
                                                        func_8003FE60(c, m);
                                                        return;
                                                    }
                                                    c.T4 = a.ReadU32(c.SP + 64u);
                                                    if (c.T4 == 0u)
                                                    {
                                                        c.V0 = 0u;
                                                        goto L_80040CE0;
                                                    }
                                                    c.V0 = 0u;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            L_80040EB0:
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
                    // Reaching this point means every entry passed or was skipped, so V0 = 1. The
                    // zero-count path also ends here, after the count had replaced V0.
                    c.V0 = 1u;
                }
                // Common exit: restores RA, FP and S0 to S7 from SP+112 through SP+148 and
                // releases the 152-byte frame. V0 keeps the 0 or 1 set before the jump here.
                L_80040CE0:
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
        
}
}
