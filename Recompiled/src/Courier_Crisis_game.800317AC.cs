/*
 * Works on entry A0 of the table of 32-byte entries at +64 of the structure pointed to by the word
 * at 0x800A0DAC, and on a record at A1, using four side values from A2, A3 and two stack
 * arguments. Each nonzero side value first goes to func_80032DF8 with the next side's value. For
 * each of the entry's four slots, it then derives two flags and three word values for the slot's
 * side from the 16-byte flag table and func_8003152C, and stores them in local arrays. A final
 * pass handles each adjacent pair of sides whose flags allow it. It computes two offsets from the
 * entry's halfwords at +4 and +8, passes them to func_80031198, and calls func_80032BA0 for each
 * offset that differs from the record's stored halfword. Four once-flags let each pair run at most
 * once per call.
 */
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// A0 is the entry index (kept in S3) and A1 is the record whose halfwords from +4 to +32
        /// are compared in the last pass (kept in S2). The values for sides 0 to 3 are A2, A3 and
        /// the caller's stack words at its SP+16 and SP+20, kept in S1, S0, S4 and S5. RA, FP and
        /// S0 to S7 are all saved on entry and restored at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800317AC(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // Frame layout: outgoing stack arguments at SP+16 to SP+28, five four-word per-side
            // arrays from SP+32 to SP+108, once-flags at SP+112 and SP+120, and saved registers
            // from SP+128 to SP+164.
            c.SP = (uint)(c.SP - 168u);
            p.WriteU32((c.SP + 144u), (uint)c.S4);
            // The caller's fifth and sixth arguments sit at its SP+16 and SP+20, which are SP+184
            // and SP+188 here (168 + 16, 168 + 20). Each is read only after the register it
            // replaces has been saved.
            c.S4 = p.ReadU32((c.SP + 184u));
            p.WriteU32((c.SP + 148u), (uint)c.S5);
            c.S5 = p.ReadU32((c.SP + 188u));
            p.WriteU32((c.SP + 140u), (uint)c.S3);
            c.S3 = c.A0;
            p.WriteU32((c.SP + 136u), (uint)c.S2);
            c.S2 = c.A1;
            p.WriteU32((c.SP + 132u), (uint)c.S1);
            c.S1 = c.A2;
            p.WriteU32((c.SP + 128u), (uint)c.S0);
            c.S0 = c.A3;
            p.WriteU32((c.SP + 164u), (uint)c.RA);
            p.WriteU32((c.SP + 160u), (uint)c.FP);
            p.WriteU32((c.SP + 156u), (uint)c.S7);
            // A nonzero side value k goes to func_80032DF8 as A3, with A0 = the record, A1 = the
            // index and A2 = k. The word at SP+16 carries the next side's value in the cycle 0, 1,
            // 2, 3, 0, and a zero value skips that call. Example: with values 5, 0, 7, 9, side 0
            // is sent with neighbour 0, side 2 with 9 and side 3 with 5, and side 1 is skipped.
            if (c.S1 == 0)
            {
                p.WriteU32((c.SP + 152u), (uint)c.S6);
            }
            else
            {
                p.WriteU32((c.SP + 152u), (uint)c.S6);
                p.WriteU32((c.SP + 16u), (uint)c.S0);
                c.A0 = c.S2;
                c.A1 = c.S3;
                c.A2 = 0u;
                c.A3 = c.S1;
                c.RA = 2147686412u;
                func_80032DF8(c, m);
            }
            // Side 1 passes the original A3 with side 2's stack argument as its neighbour.
            if (c.S0 == 0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                p.WriteU32((c.SP + 16u), (uint)c.S4);
                c.A1 = c.S3;
                c.A2 = 1u;
                c.A3 = c.S0;
                c.RA = 2147686440u;
                func_80032DF8(c, m);
            }
            if (c.S4 == 0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                p.WriteU32((c.SP + 16u), (uint)c.S5);
                c.A1 = c.S3;
                c.A2 = 2u;
                c.A3 = c.S4;
                c.RA = 2147686468u;
                func_80032DF8(c, m);
            }
            // Side 3 wraps around: its neighbour is side 0's value, still in S1.
            if (c.S5 == 0)
            {
                c.A0 = c.S2;
            }
            else
            {
                c.A0 = c.S2;
                p.WriteU32((c.SP + 16u), (uint)c.S1);
                c.A1 = c.S3;
                c.A2 = 3u;
                c.A3 = c.S5;
                c.RA = 2147686496u;
                func_80032DF8(c, m);
            }
            // Clears two flag arrays, one word per side, named P (SP+32 to SP+44) and Q (SP+48 to
            // SP+60) below. Each pass writes V1 and V1+16. The arrays C (SP+64), D (SP+80) and E
            // (SP+96) are not cleared; only the next loop writes them.
            c.S5 = 0u;
            c.V1 = (uint)(c.SP + 32u);
            while (true)
            {
                Interrupts.Poll(c, m);
                p.WriteU32((c.V1), (uint)0u);
                p.WriteU32((c.V1 + 16u), (uint)0u);
                c.S5 = (uint)(c.S5 + 1u);
                c.V0 = (uint)((c.S5 < 4u) ? 1 : 0);
                if (c.V0 == 0u) { break; }
                c.V1 = (uint)(c.V1 + 4u);
            }
            c.V1 = (uint)(c.V1 + 4u);
            // Second pass: S5 walks the entry's four slots and S4 is the base of P. For side s,
            // P[s] is at S4 + 4*s, and Q, C, D and E are at +16, +32, +48 and +64 from there.
            c.S5 = 0u;
            c.S4 = (uint)(c.SP + 32u);
            while (true)
            {
                Interrupts.Poll(c, m);
                // The structure pointer is reloaded on every pass; entries of the table at its +64
                // are 32 bytes, so index 3 starts at byte 96.
                c.A0 = 2148139008u;
                c.A0 = p.ReadU32((c.A0 + 3500u));
                c.V0 = p.ReadU32((c.A0 + 64u));
                c.V1 = (uint)(c.S3 << 5);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V1 = (uint)(c.V1 + c.S5);
                // Slot S5's byte at entry+18+S5 gives the slot's side as byte / 4 (for example, 9
                // gives side 2); 255 marks a slot that is skipped.
                c.S0 = p.ReadU8((c.V1 + 18u));
                c.V0 = 255u;
                if (c.S0 == c.V0)
                {
                    c.S0 >>= 2;
                }
                else
                {
                    c.S0 >>= 2;
                    // The byte at entry+14+S5 indexes the 16-byte table at the structure's +72,
                    // the same table func_8003152C reads. A1 keeps this index for the later tables
                    // and calls, and S1 keeps the entry's flag word.
                    c.A1 = p.ReadU8((c.V1 + 14u));
                    c.V1 = p.ReadU32((c.A0 + 72u));
                    c.V0 = (uint)(c.A1 << 4);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.S1 = p.ReadU32((c.V0));
                    c.V0 = (uint)(c.S0 << 2);
                    c.A0 = (uint)(c.V0 + c.S4);
                    c.V0 = 1u;
                    // P[s] and Q[s] both start at 1; the flag tests below can clear them and the
                    // side check can swap them.
                    p.WriteU32((c.A0), (uint)c.V0);
                    p.WriteU32((c.A0 + 16u), (uint)c.V0);
                    c.V0 = 24u;
                    // Bits 3 and 4 both set (flags & 24 == 24) clear both P[s] and Q[s].
                    c.V1 = (uint)(c.S1 & 24u);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = (uint)(c.S1 & 2048u);
                    }
                    else
                    {
                        c.V0 = (uint)(c.S1 & 2048u);
                        p.WriteU32((c.A0), (uint)0u);
                        p.WriteU32((c.A0 + 16u), (uint)0u);
                    }
                    // When bit 11 (2048) is set, bits 13 and 14 decide: neither set, or both set,
                    // clears both flags; 8192 alone clears only Q[s], and 16384 alone clears only
                    // P[s]. Example: flags 2048 + 8192 = 10240 keeps P[s] at 1 and sets Q[s] to 0.
                    if (c.V0 == 0u)
                    {
                        c.V1 = (uint)(c.S1 & 24576u);
                    }
                    else
                    {
                        c.V1 = (uint)(c.S1 & 24576u);
                        if (c.V1 != 0u)
                        {
                            c.V0 = 24576u;
                        }
                        else
                        {
                            c.V0 = 24576u;
                            p.WriteU32((c.A0), (uint)0u);
                            p.WriteU32((c.A0 + 16u), (uint)0u);
                        }
                        if (c.V1 != c.V0)
                        {
                            c.V0 = (uint)(c.S1 & 8192u);
                        }
                        else
                        {
                            c.V0 = (uint)(c.S1 & 8192u);
                            p.WriteU32((c.A0), (uint)0u);
                            p.WriteU32((c.A0 + 16u), (uint)0u);
                        }
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)(c.S1 & 16384u);
                        }
                        else
                        {
                            c.V0 = (uint)(c.S1 & 16384u);
                            p.WriteU32((c.A0 + 16u), (uint)0u);
                        }
                        if (c.V0 != 0u)
                        {
                            p.WriteU32((c.A0), (uint)0u);
                        }
                    }
                    // A second table, found through the word at +8 of the pointer at the
                    // structure's +100, has 24-byte entries indexed by the same byte (index*3
                    // shifted left 3). Bits 3 to 5 of byte +1 of that entry give a side number.
                    c.V0 = 2148139008u;
                    c.V0 = p.ReadU32((c.V0 + 3500u));
                    c.V0 = p.ReadU32((c.V0 + 100u));
                    c.V1 = p.ReadU32((c.V0 + 8u));
                    c.V0 = (uint)(c.A1 << 1);
                    c.V0 = (uint)(c.V0 + c.A1);
                    c.V0 = (uint)(c.V0 << 3);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = p.ReadU8((c.V0 + 1u));
                    c.V0 = (uint)(c.V0 >> 3);
                    c.V0 = (uint)(c.V0 & 7u);
                    // When that side number differs from the slot's side, P[s] and Q[s] are
                    // exchanged. Example: byte 0x10 gives (0x10 >> 3) & 7 = 2, so a slot on side 1
                    // swaps its flags.
                    if (c.S0 == c.V0)
                    {
                        c.V0 = (uint)(c.S0 << 2);
                    }
                    else
                    {
                        c.V0 = (uint)(c.S0 << 2);
                        c.V0 = (uint)(c.V0 + c.S4);
                        c.V1 = p.ReadU32((c.V0 + 16u));
                        c.A0 = p.ReadU32((c.V0));
                        p.WriteU32((c.V0), (uint)c.V1);
                        p.WriteU32((c.V0 + 16u), (uint)c.A0);
                    }
                    // func_8003152C turns the index into 240, 120, 60 or 0 from bits 3 and 4 of
                    // the same flag word, and also writes the index to GP+1144.
                    c.A0 = c.A1;
                    c.RA = 2147686800u;
                    func_8003152C(c, m);
                    // The array address is rebuilt from S0 and S4 after the call. The result is
                    // stored in C[s] only if P[s] is still set, and in D[s] only if Q[s] is still
                    // set.
                    c.V1 = (uint)(c.S0 << 2);
                    c.A0 = (uint)(c.V1 + c.S4);
                    c.V1 = p.ReadU32((c.A0));
                    if (c.V1 == 0u)
                    {
                        c.A1 = c.V0;
                    }
                    else
                    {
                        c.A1 = c.V0;
                        p.WriteU32((c.A0 + 32u), (uint)c.A1);
                    }
                    c.V0 = p.ReadU32((c.A0 + 16u));
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(c.S1 & 3u);
                    }
                    else
                    {
                        c.V0 = (uint)(c.S1 & 3u);
                        p.WriteU32((c.A0 + 48u), (uint)c.A1);
                    }
                    // E[s] = ((flags & 3) + 1) * 33 * 2, or * 4 when bit 2 is set; the shift left
                    // 5 plus the original value gives * 33. Example: flags & 3 = 2 with bit 2 set
                    // gives 3 * 33 * 4 = 396, and without bit 2 it gives 198.
                    c.V1 = (uint)(c.V0 + 1u);
                    c.V0 = (uint)(c.S1 & 4u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(c.V1 << 5);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(c.V0 << 1);
                    }
                    else
                    {
                        c.V0 = (uint)(c.V1 << 5);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(c.V0 << 2);
                    }
                    p.WriteU32((c.A0 + 64u), (uint)c.V0);
                }
                c.S5 = (uint)(c.S5 + 1u);
                c.V0 = (uint)((c.S5 < 4u) ? 1 : 0);
                if (c.V0 == 0u) { break; }
                c.FP = 0u;
            }

            // Third pass setup: the once-flags are S7 for pair 3-0, FP for pair 1-2, SP+112 for
            // pair 0-1 and SP+120 for pair 2-3. A pair reachable from either of its sides is
            // therefore handled only once.
            c.FP = 0u;
            c.V0 = 2148139008u;
            c.V0 = p.ReadU32((c.V0 + 3500u));
            p.WriteU32((c.SP + 112u), (uint)0u);
            c.V0 = p.ReadU32((c.V0 + 64u));
            c.V1 = (uint)(c.S3 << 5);
            p.WriteU32((c.SP + 120u), (uint)0u);
            c.V0 = (uint)(c.V1 + c.V0);
            // The entry's +6 halfword is kept in the top of S6, so that (int)S6 >> 16 yields it
            // sign-extended (0xFFF0 becomes -16). It is the fourth argument of every func_80031198
            // call.
            c.V0 = p.ReadU16((c.V0 + 6u));
            c.S7 = 0u;
            c.S5 = 0u;
            // From here on S4 holds the entry's byte offset S3 * 32, not the array base; the
            // arrays are addressed by fixed SP offsets.
            c.S4 = c.V1;
            c.S6 = (uint)(c.V0 << 16);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = 2148139008u;
                c.V0 = p.ReadU32((c.V0 + 3500u));
                c.V0 = p.ReadU32((c.V0 + 64u));
                c.V0 = (uint)(c.S4 + c.V0);
                c.V0 = (uint)(c.V0 + c.S5);
                // Same slot byte as in the second pass: 255 skips the slot and byte / 4 picks the
                // case. A side with no case (above 3) does nothing.
                c.S0 = p.ReadU8((c.V0 + 18u));
                c.V0 = 255u;
                if (c.S0 == c.V0)
                {
                    c.S0 >>= 2;
                }
                else
                {
                    c.S0 >>= 2;
                    c.V0 = 1u;
                    if (c.S0 != c.V0)
                    {
                        c.V0 = 2u;
                        if (c.S0 != 0u)
                        {
                            c.V0 = 3u;
                        }
                    }
                    // Each case handles the two pairs its side belongs to. Pair (s, s+1 mod 4)
                    // runs when P[s] and Q[s+1] are set and its once-flag is clear, and its steps
                    // appear in both sides' cases, so the first slot of either side does the work.
                    // func_80031198 always receives y' at SP+16, a pair constant at SP+20, D[s+1]
                    // at SP+24 and C[s] at SP+28.
                    switch (c.S0)
                    {
                        // Pair 0-1: with x and y the entry's halfwords at +4 and +8, x' = x - E0 -
                        // C0 and y' = y - E1 - D1.
                        case 0u:
                            c.V0 = p.ReadU32((c.SP + 32u));
                            if (c.V0 != 0u)
                            {
                                c.V0 = p.ReadU32((c.SP + 52u));
                                if (c.V0 != 0u)
                                {
                                    c.T2 = p.ReadU32((c.SP + 112u));
                                    if (c.T2 == 0u)
                                    {
                                        c.RA = 2147687096u;
                                        // No arguments are set up for func_8002B224 here; its V0
                                        // becomes func_80031198's A1.
                                        func_8002B224(c, m);
                                        c.V1 = 2148139008u;
                                        c.V1 = p.ReadU32((c.V1 + 3500u));
                                        c.T1 = p.ReadU32((c.SP + 96u));
                                        c.V1 = p.ReadU32((c.V1 + 64u));
                                        c.T0 = p.ReadU32((c.SP + 64u));
                                        c.A3 = p.ReadU32((c.SP + 100u));
                                        c.A1 = p.ReadU32((c.SP + 84u));
                                        c.V1 = (uint)(c.S4 + c.V1);
                                        c.A2 = p.ReadU16((c.V1 + 4u));
                                        c.V1 = p.ReadU16((c.V1 + 8u));
                                        c.A0 = 32768u;
                                        p.WriteU32((c.SP + 20u), (uint)c.A0);
                                        c.A0 = c.S3;
                                        // Each offset is cut to 16 bits and sign-extended by the
                                        // shift pair. Example: x = 100, E0 = 66 and C0 = 120 give
                                        // x' = -86 (0xFFAA in the low half). y' is kept in S0 and
                                        // x' in S1.
                                        c.V1 = (uint)(c.V1 - c.A3);
                                        c.V1 = (uint)(c.V1 - c.A1);
                                        c.V1 = (uint)(c.V1 << 16);
                                        c.S0 = (uint)((int)c.V1 >> 16);
                                        p.WriteU32((c.SP + 16u), (uint)c.S0);
                                        c.V1 = p.ReadU32((c.SP + 84u));
                                        c.A1 = c.V0;
                                        c.A3 = (uint)((int)c.S6 >> 16);
                                        c.A2 = (uint)(c.A2 - c.T1);
                                        c.A2 = (uint)(c.A2 - c.T0);
                                        p.WriteU32((c.SP + 24u), (uint)c.V1);
                                        c.V0 = p.ReadU32((c.SP + 64u));
                                        c.A2 = (uint)(c.A2 << 16);
                                        c.S1 = (uint)((int)c.A2 >> 16);
                                        c.A2 = c.S1;
                                        p.WriteU32((c.SP + 28u), (uint)c.V0);
                                        c.RA = 2147687216u;
                                        // func_80031198 receives A0 = the index, A1 =
                                        // func_8002B224's result, A2 = x', A3 = the signed +6
                                        // halfword, and on the stack y', 32768, D1 and C0.
                                        func_80031198(c, m);
                                        c.V0 = p.ReadU16((c.S2 + 24u));
                                        c.V0 = (uint)(int)(short)c.V0;
                                        // The pair's once-flag at SP+112 is set whether or not the
                                        // record's halfwords match.
                                        c.T2 = 1u;
                                        if (c.S0 == c.V0)
                                        {
                                            p.WriteU32((c.SP + 112u), (uint)c.T2);
                                        }
                                        else
                                        {
                                            // On a mismatch at the record's +24 halfword,
                                            // func_80032BA0 gets A0 = the record, A1 = the index,
                                            // A2 = 1 and A3 = x' + C0. Its stack words are y', C0
                                            // and y' minus the old value.
                                            p.WriteU32((c.SP + 112u), (uint)c.T2);
                                            c.A3 = p.ReadU32((c.SP + 64u));
                                            p.WriteU32((c.SP + 16u), (uint)c.S0);
                                            c.V0 = p.ReadU32((c.SP + 64u));
                                            c.A0 = c.S2;
                                            p.WriteU32((c.SP + 20u), (uint)c.V0);
                                            c.V0 = p.ReadU16((c.S2 + 24u));
                                            c.V0 = (uint)(int)(short)c.V0;
                                            c.A1 = c.S3;
                                            c.A2 = 1u;
                                            c.A3 = (uint)(c.S1 + c.A3);
                                            c.V0 = (uint)(c.S0 - c.V0);
                                            p.WriteU32((c.SP + 24u), (uint)c.V0);
                                            c.RA = 2147687280u;
                                            func_80032BA0(c, m);
                                        }
                                        // The +20 halfword is compared with x'. On a mismatch, A3
                                        // still holds that sign-extended old value, A2 = 0, and
                                        // the stack words are y' + D1, D1 and x' minus the old
                                        // value.
                                        c.A3 = p.ReadU16((c.S2 + 20u));
                                        c.A3 = (uint)(int)(short)c.A3;
                                        if (c.S1 == c.A3)
                                        {
                                            c.A0 = c.S2;
                                        }
                                        else
                                        {
                                            c.A0 = c.S2;
                                            c.V0 = p.ReadU32((c.SP + 84u));
                                            c.V0 = (uint)(c.S0 + c.V0);
                                            p.WriteU32((c.SP + 16u), (uint)c.V0);
                                            c.V0 = p.ReadU32((c.SP + 84u));
                                            p.WriteU32((c.SP + 20u), (uint)c.V0);
                                            c.V0 = p.ReadU16((c.S2 + 20u));
                                            c.V0 = (uint)(int)(short)c.V0;
                                            c.A1 = c.S3;
                                            c.A2 = 0u;
                                            c.V0 = (uint)(c.S1 - c.V0);
                                            p.WriteU32((c.SP + 24u), (uint)c.V0);
                                            c.RA = 2147687348u;
                                            func_80032BA0(c, m);
                                        }
                                    }
                                }
                            }
                            // Pair 3-0 under S7: x' = x + E0 + D0 and y' = y - E3 - C3. Here y' is
                            // in S1 and x' in S0, and 16384 is func_80031198's SP+20 word. The
                            // record's +32 halfword is compared with y' and its +28 halfword with
                            // x'.
                            c.V0 = p.ReadU32((c.SP + 48u));
                            if (c.V0 != 0u)
                            {
                                c.V0 = p.ReadU32((c.SP + 44u));
                                if (c.V0 != 0u && c.S7 == 0u)
                                {
                                    c.S7 = 1u;
                                    c.RA = 2147687396u;
                                    func_8002B224(c, m);
                                    c.V1 = 2148139008u;
                                    c.V1 = p.ReadU32((c.V1 + 3500u));
                                    c.T1 = p.ReadU32((c.SP + 96u));
                                    c.V1 = p.ReadU32((c.V1 + 64u));
                                    c.T0 = p.ReadU32((c.SP + 80u));
                                    c.A3 = p.ReadU32((c.SP + 108u));
                                    c.A1 = p.ReadU32((c.SP + 76u));
                                    c.V1 = (uint)(c.S4 + c.V1);
                                    c.A2 = p.ReadU16((c.V1 + 4u));
                                    c.V1 = p.ReadU16((c.V1 + 8u));
                                    c.A0 = 16384u;
                                    p.WriteU32((c.SP + 20u), (uint)c.A0);
                                    c.A0 = c.S3;
                                    c.V1 = (uint)(c.V1 - c.A3);
                                    c.V1 = (uint)(c.V1 - c.A1);
                                    c.V1 = (uint)(c.V1 << 16);
                                    c.S1 = (uint)((int)c.V1 >> 16);
                                    p.WriteU32((c.SP + 16u), (uint)c.S1);
                                    c.V1 = p.ReadU32((c.SP + 80u));
                                    c.A1 = c.V0;
                                    c.A3 = (uint)((int)c.S6 >> 16);
                                    c.A2 = (uint)(c.A2 + c.T1);
                                    c.A2 = (uint)(c.A2 + c.T0);
                                    p.WriteU32((c.SP + 24u), (uint)c.V1);
                                    c.V0 = p.ReadU32((c.SP + 76u));
                                    c.A2 = (uint)(c.A2 << 16);
                                    c.S0 = (uint)((int)c.A2 >> 16);
                                    c.A2 = c.S0;
                                    p.WriteU32((c.SP + 28u), (uint)c.V0);
                                    c.RA = 2147687516u;
                                    func_80031198(c, m);
                                    c.V0 = p.ReadU16((c.S2 + 32u));
                                    c.V0 = (uint)(int)(short)c.V0;
                                    if (c.S1 == c.V0)
                                    {
                                        c.A0 = c.S2;
                                    }
                                    else
                                    {
                                        c.A0 = c.S2;
                                        c.A3 = p.ReadU32((c.SP + 80u));
                                        // V0 still holds the sign-extended +32 halfword, so SP+16
                                        // receives the old value. A2 = 3, A3 = x' - D0, and SP+24
                                        // gets y' minus the old value.
                                        p.WriteU32((c.SP + 16u), (uint)c.V0);
                                        c.V0 = p.ReadU32((c.SP + 80u));
                                        p.WriteU32((c.SP + 20u), (uint)c.V0);
                                        c.V0 = p.ReadU16((c.S2 + 32u));
                                        c.V0 = (uint)(int)(short)c.V0;
                                        c.A1 = c.S3;
                                        c.A2 = 3u;
                                        c.A3 = (uint)(c.S0 - c.A3);
                                        c.V0 = (uint)(c.S1 - c.V0);
                                        p.WriteU32((c.SP + 24u), (uint)c.V0);
                                        c.RA = 2147687580u;
                                        func_80032BA0(c, m);
                                    }
                                    c.V0 = p.ReadU16((c.S2 + 28u));
                                    c.V0 = (uint)(int)(short)c.V0;
                                    if (c.S0 == c.V0)
                                    {
                                        c.A0 = c.S2;
                                    }
                                    else
                                    {
                                        c.A0 = c.S2;
                                        // On a +28 mismatch: A2 = 0, A3 = x', and the stack words
                                        // are y' + C3, C3 and the old value minus x'.
                                        c.V0 = p.ReadU32((c.SP + 76u));
                                        c.V0 = (uint)(c.S1 + c.V0);
                                        p.WriteU32((c.SP + 16u), (uint)c.V0);
                                        c.V0 = p.ReadU32((c.SP + 76u));
                                        p.WriteU32((c.SP + 20u), (uint)c.V0);
                                        c.V0 = p.ReadU16((c.S2 + 28u));
                                        c.V0 = (uint)(int)(short)c.V0;
                                        c.A1 = c.S3;
                                        c.A2 = 0u;
                                        c.A3 = c.S0;
                                        c.V0 = (uint)(c.V0 - c.A3);
                                        p.WriteU32((c.SP + 24u), (uint)c.V0);
                                        c.RA = 2147689468u;
                                        func_80032BA0(c, m);
                                    }
                                }
                            }
                            break;

                        // Pair 1-2 under FP: x' = x - E2 - D2 in S0 and y' = y + E1 + C1 in S1,
                        // with 49152 as the SP+20 word. The record's +8 halfword is compared with
                        // y' and its +4 halfword with x'.
                        case 1u:
                            c.V0 = p.ReadU32((c.SP + 36u));
                            if (c.V0 != 0u)
                            {
                                c.V0 = p.ReadU32((c.SP + 56u));
                                if (c.V0 != 0u && c.FP == 0u)
                                {
                                    c.FP = 1u;
                                    c.RA = 2147687696u;
                                    func_8002B224(c, m);
                                    c.V1 = 2148139008u;
                                    c.V1 = p.ReadU32((c.V1 + 3500u));
                                    c.T1 = p.ReadU32((c.SP + 104u));
                                    c.V1 = p.ReadU32((c.V1 + 64u));
                                    c.T0 = p.ReadU32((c.SP + 88u));
                                    c.A3 = p.ReadU32((c.SP + 100u));
                                    c.A1 = p.ReadU32((c.SP + 68u));
                                    c.V1 = (uint)(c.S4 + c.V1);
                                    c.A2 = p.ReadU16((c.V1 + 4u));
                                    c.V1 = p.ReadU16((c.V1 + 8u));
                                    c.A0 = 49152u;
                                    p.WriteU32((c.SP + 20u), (uint)c.A0);
                                    c.A0 = c.S3;
                                    c.V1 = (uint)(c.V1 + c.A3);
                                    c.V1 = (uint)(c.V1 + c.A1);
                                    c.V1 = (uint)(c.V1 << 16);
                                    c.S1 = (uint)((int)c.V1 >> 16);
                                    p.WriteU32((c.SP + 16u), (uint)c.S1);
                                    c.V1 = p.ReadU32((c.SP + 88u));
                                    c.A1 = c.V0;
                                    c.A3 = (uint)((int)c.S6 >> 16);
                                    c.A2 = (uint)(c.A2 - c.T1);
                                    c.A2 = (uint)(c.A2 - c.T0);
                                    p.WriteU32((c.SP + 24u), (uint)c.V1);
                                    c.V0 = p.ReadU32((c.SP + 68u));
                                    c.A2 = (uint)(c.A2 << 16);
                                    c.S0 = (uint)((int)c.A2 >> 16);
                                    c.A2 = c.S0;
                                    p.WriteU32((c.SP + 28u), (uint)c.V0);
                                    c.RA = 2147687816u;
                                    func_80031198(c, m);
                                    c.V0 = p.ReadU16((c.S2 + 8u));
                                    c.V0 = (uint)(int)(short)c.V0;
                                    if (c.S1 == c.V0)
                                    {
                                        c.A0 = c.S2;
                                    }
                                    else
                                    {
                                        c.A0 = c.S2;
                                        // On a +8 mismatch: A2 = 1, A3 = x' + D2, and the stack
                                        // words are the old value, D2, and the old value minus y'.
                                        c.A3 = p.ReadU32((c.SP + 88u));
                                        p.WriteU32((c.SP + 16u), (uint)c.V0);
                                        c.V0 = p.ReadU32((c.SP + 88u));
                                        p.WriteU32((c.SP + 20u), (uint)c.V0);
                                        c.V0 = p.ReadU16((c.S2 + 8u));
                                        c.V0 = (uint)(int)(short)c.V0;
                                        c.A1 = c.S3;
                                        c.A2 = 1u;
                                        c.A3 = (uint)(c.S0 + c.A3);
                                        c.V0 = (uint)(c.V0 - c.S1);
                                        p.WriteU32((c.SP + 24u), (uint)c.V0);
                                        c.RA = 2147687880u;
                                        func_80032BA0(c, m);
                                    }
                                    c.V0 = p.ReadU16((c.S2 + 4u));
                                    c.V0 = (uint)(int)(short)c.V0;
                                    if (c.S0 == c.V0)
                                    {
                                        c.A0 = c.S2;
                                    }
                                    else
                                    {
                                        c.A0 = c.S2;
                                        // On a +4 mismatch: A2 = 2, A3 = x', and the stack words
                                        // are y' - C1, the SP+72 word, and x' minus the old value.
                                        c.V0 = p.ReadU32((c.SP + 68u));
                                        c.V0 = (uint)(c.S1 - c.V0);
                                        p.WriteU32((c.SP + 16u), (uint)c.V0);
                                        c.V0 = p.ReadU32((c.SP + 72u));
                                        p.WriteU32((c.SP + 20u), (uint)c.V0);
                                        c.V0 = p.ReadU16((c.S2 + 4u));
                                        c.V0 = (uint)(int)(short)c.V0;
                                        c.A1 = c.S3;
                                        c.A2 = 2u;
                                        c.A3 = c.S0;
                                        c.V0 = (uint)(c.A3 - c.V0);
                                        p.WriteU32((c.SP + 24u), (uint)c.V0);
                                        c.RA = 2147687952u;
                                        func_80032BA0(c, m);
                                    }
                                }
                            }
                            // Side 1's other pair is 0-1. It repeats case 0's steps exactly and
                            // runs here only while Q1, P0 and a clear SP+112 all hold.
                            c.V0 = p.ReadU32((c.SP + 52u));
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.V0 = p.ReadU32((c.SP + 32u));
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.T2 = p.ReadU32((c.SP + 112u));
                            if (c.T2 != 0u)
                            {
                                break;
                            }
                            c.RA = 2147688008u;
                            func_8002B224(c, m);
                            c.V1 = 2148139008u;
                            c.V1 = p.ReadU32((c.V1 + 3500u));
                            c.T1 = p.ReadU32((c.SP + 96u));
                            c.V1 = p.ReadU32((c.V1 + 64u));
                            c.T0 = p.ReadU32((c.SP + 64u));
                            c.A3 = p.ReadU32((c.SP + 100u));
                            c.A1 = p.ReadU32((c.SP + 84u));
                            c.V1 = (uint)(c.S4 + c.V1);
                            c.A2 = p.ReadU16((c.V1 + 4u));
                            c.V1 = p.ReadU16((c.V1 + 8u));
                            c.A0 = 32768u;
                            p.WriteU32((c.SP + 20u), (uint)c.A0);
                            c.A0 = c.S3;
                            c.V1 = (uint)(c.V1 - c.A3);
                            c.V1 = (uint)(c.V1 - c.A1);
                            c.V1 = (uint)(c.V1 << 16);
                            c.S0 = (uint)((int)c.V1 >> 16);
                            p.WriteU32((c.SP + 16u), (uint)c.S0);
                            c.V1 = p.ReadU32((c.SP + 84u));
                            c.A1 = c.V0;
                            c.A3 = (uint)((int)c.S6 >> 16);
                            c.A2 = (uint)(c.A2 - c.T1);
                            c.A2 = (uint)(c.A2 - c.T0);
                            p.WriteU32((c.SP + 24u), (uint)c.V1);
                            c.V0 = p.ReadU32((c.SP + 64u));
                            c.A2 = (uint)(c.A2 << 16);
                            c.S1 = (uint)((int)c.A2 >> 16);
                            c.A2 = c.S1;
                            p.WriteU32((c.SP + 28u), (uint)c.V0);
                            c.RA = 2147688128u;
                            func_80031198(c, m);
                            c.V0 = p.ReadU16((c.S2 + 24u));
                            c.V0 = (uint)(int)(short)c.V0;
                            c.T2 = 1u;
                            if (c.S0 == c.V0)
                            {
                                p.WriteU32((c.SP + 112u), (uint)c.T2);
                            }
                            else
                            {
                                p.WriteU32((c.SP + 112u), (uint)c.T2);
                                c.A3 = p.ReadU32((c.SP + 64u));
                                p.WriteU32((c.SP + 16u), (uint)c.S0);
                                c.V0 = p.ReadU32((c.SP + 64u));
                                c.A0 = c.S2;
                                p.WriteU32((c.SP + 20u), (uint)c.V0);
                                c.V0 = p.ReadU16((c.S2 + 24u));
                                c.V0 = (uint)(int)(short)c.V0;
                                c.A1 = c.S3;
                                c.A2 = 1u;
                                c.A3 = (uint)(c.S1 + c.A3);
                                c.V0 = (uint)(c.S0 - c.V0);
                                p.WriteU32((c.SP + 24u), (uint)c.V0);
                                c.RA = 2147688192u;
                                func_80032BA0(c, m);
                            }
                            c.A3 = p.ReadU16((c.S2 + 20u));
                            c.A3 = (uint)(int)(short)c.A3;
                            if (c.S1 == c.A3)
                            {
                                c.A0 = c.S2;
                                break;
                            }
                            c.A0 = c.S2;
                            c.V0 = p.ReadU32((c.SP + 84u));
                            c.V0 = (uint)(c.S0 + c.V0);
                            p.WriteU32((c.SP + 16u), (uint)c.V0);
                            c.V0 = p.ReadU32((c.SP + 84u));
                            p.WriteU32((c.SP + 20u), (uint)c.V0);
                            c.V0 = p.ReadU16((c.S2 + 20u));
                            c.V0 = (uint)(int)(short)c.V0;
                            c.A1 = c.S3;
                            c.A2 = 0u;
                            c.V0 = (uint)(c.S1 - c.V0);
                            p.WriteU32((c.SP + 24u), (uint)c.V0);
                            c.RA = 2147689468u;
                            func_80032BA0(c, m);
                            break;

                        // Pair 2-3 under SP+120: y' = y + E3 + D3 in S0 and x' = x + E2 + C2 in
                        // S1, with 0 stored as the SP+20 word. y' is compared with the record's
                        // +16 halfword and x' with its +12 halfword.
                        case 2u:
                            c.V0 = p.ReadU32((c.SP + 40u));
                            if (c.V0 != 0u)
                            {
                                c.V0 = p.ReadU32((c.SP + 60u));
                                if (c.V0 != 0u)
                                {
                                    c.T2 = p.ReadU32((c.SP + 120u));
                                    if (c.T2 == 0u)
                                    {
                                        c.RA = 2147688312u;
                                        func_8002B224(c, m);
                                        c.V1 = 2148139008u;
                                        c.V1 = p.ReadU32((c.V1 + 3500u));
                                        c.T1 = p.ReadU32((c.SP + 104u));
                                        c.V1 = p.ReadU32((c.V1 + 64u));
                                        c.T0 = p.ReadU32((c.SP + 72u));
                                        c.A1 = p.ReadU32((c.SP + 108u));
                                        c.A0 = p.ReadU32((c.SP + 92u));
                                        c.V1 = (uint)(c.S4 + c.V1);
                                        c.A2 = p.ReadU16((c.V1 + 4u));
                                        c.V1 = p.ReadU16((c.V1 + 8u));
                                        c.A3 = (uint)((int)c.S6 >> 16);
                                        p.WriteU32((c.SP + 20u), (uint)0u);
                                        c.V1 = (uint)(c.V1 + c.A1);
                                        c.V1 = (uint)(c.V1 + c.A0);
                                        c.V1 = (uint)(c.V1 << 16);
                                        c.S0 = (uint)((int)c.V1 >> 16);
                                        p.WriteU32((c.SP + 16u), (uint)c.S0);
                                        c.V1 = p.ReadU32((c.SP + 92u));
                                        c.A0 = c.S3;
                                        c.A1 = c.V0;
                                        c.A2 = (uint)(c.A2 + c.T1);
                                        c.A2 = (uint)(c.A2 + c.T0);
                                        p.WriteU32((c.SP + 24u), (uint)c.V1);
                                        c.V0 = p.ReadU32((c.SP + 72u));
                                        c.A2 = (uint)(c.A2 << 16);
                                        c.S1 = (uint)((int)c.A2 >> 16);
                                        c.A2 = c.S1;
                                        p.WriteU32((c.SP + 28u), (uint)c.V0);
                                        c.RA = 2147688428u;
                                        func_80031198(c, m);
                                        c.V0 = p.ReadU16((c.S2 + 16u));
                                        c.V0 = (uint)(int)(short)c.V0;
                                        c.T2 = 1u;
                                        if (c.S0 == c.V0)
                                        {
                                            p.WriteU32((c.SP + 120u), (uint)c.T2);
                                        }
                                        else
                                        {
                                            p.WriteU32((c.SP + 120u), (uint)c.T2);
                                            // On a +16 mismatch: A2 = 3, A3 = x' - C2, and the
                                            // stack words are y', C2, and the old value minus y'.
                                            c.A3 = p.ReadU32((c.SP + 72u));
                                            p.WriteU32((c.SP + 16u), (uint)c.S0);
                                            c.V0 = p.ReadU32((c.SP + 72u));
                                            c.A0 = c.S2;
                                            p.WriteU32((c.SP + 20u), (uint)c.V0);
                                            c.V0 = p.ReadU16((c.S2 + 16u));
                                            c.V0 = (uint)(int)(short)c.V0;
                                            c.A1 = c.S3;
                                            c.A2 = 3u;
                                            c.A3 = (uint)(c.S1 - c.A3);
                                            c.V0 = (uint)(c.V0 - c.S0);
                                            p.WriteU32((c.SP + 24u), (uint)c.V0);
                                            c.RA = 2147688492u;
                                            func_80032BA0(c, m);
                                        }
                                        c.A3 = p.ReadU16((c.S2 + 12u));
                                        c.A3 = (uint)(int)(short)c.A3;
                                        if (c.S1 == c.A3)
                                        {
                                            c.A0 = c.S2;
                                        }
                                        else
                                        {
                                            c.A0 = c.S2;
                                            // On a +12 mismatch: A2 = 2 and A3 keeps the old +12
                                            // value; the stack words are y' - D3, D3, and the old
                                            // value minus x'.
                                            c.V0 = p.ReadU32((c.SP + 92u));
                                            c.V0 = (uint)(c.S0 - c.V0);
                                            p.WriteU32((c.SP + 16u), (uint)c.V0);
                                            c.V0 = p.ReadU32((c.SP + 92u));
                                            p.WriteU32((c.SP + 20u), (uint)c.V0);
                                            c.V0 = p.ReadU16((c.S2 + 12u));
                                            c.V0 = (uint)(int)(short)c.V0;
                                            c.A1 = c.S3;
                                            c.A2 = 2u;
                                            c.V0 = (uint)(c.V0 - c.S1);
                                            p.WriteU32((c.SP + 24u), (uint)c.V0);
                                            c.RA = 2147688560u;
                                            func_80032BA0(c, m);
                                        }
                                    }
                                }
                            }
                            // Side 2's other pair is 1-2. It repeats case 1's first block exactly
                            // and is gated by Q2, P1 and FP.
                            c.V0 = p.ReadU32((c.SP + 56u));
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.V0 = p.ReadU32((c.SP + 36u));
                            if (c.V0 == 0u || c.FP != 0u)
                            {
                                break;
                            }
                            c.FP = 1u;
                            c.RA = 2147688608u;
                            func_8002B224(c, m);
                            c.V1 = 2148139008u;
                            c.V1 = p.ReadU32((c.V1 + 3500u));
                            c.T1 = p.ReadU32((c.SP + 104u));
                            c.V1 = p.ReadU32((c.V1 + 64u));
                            c.T0 = p.ReadU32((c.SP + 88u));
                            c.A3 = p.ReadU32((c.SP + 100u));
                            c.A1 = p.ReadU32((c.SP + 68u));
                            c.V1 = (uint)(c.S4 + c.V1);
                            c.A2 = p.ReadU16((c.V1 + 4u));
                            c.V1 = p.ReadU16((c.V1 + 8u));
                            c.A0 = 49152u;
                            p.WriteU32((c.SP + 20u), (uint)c.A0);
                            c.A0 = c.S3;
                            c.V1 = (uint)(c.V1 + c.A3);
                            c.V1 = (uint)(c.V1 + c.A1);
                            c.V1 = (uint)(c.V1 << 16);
                            c.S1 = (uint)((int)c.V1 >> 16);
                            p.WriteU32((c.SP + 16u), (uint)c.S1);
                            c.V1 = p.ReadU32((c.SP + 88u));
                            c.A1 = c.V0;
                            c.A3 = (uint)((int)c.S6 >> 16);
                            c.A2 = (uint)(c.A2 - c.T1);
                            c.A2 = (uint)(c.A2 - c.T0);
                            p.WriteU32((c.SP + 24u), (uint)c.V1);
                            c.V0 = p.ReadU32((c.SP + 68u));
                            c.A2 = (uint)(c.A2 << 16);
                            c.S0 = (uint)((int)c.A2 >> 16);
                            c.A2 = c.S0;
                            p.WriteU32((c.SP + 28u), (uint)c.V0);
                            c.RA = 2147688728u;
                            func_80031198(c, m);
                            c.V0 = p.ReadU16((c.S2 + 8u));
                            c.V0 = (uint)(int)(short)c.V0;
                            if (c.S1 == c.V0)
                            {
                                c.A0 = c.S2;
                            }
                            else
                            {
                                c.A0 = c.S2;
                                c.A3 = p.ReadU32((c.SP + 88u));
                                p.WriteU32((c.SP + 16u), (uint)c.V0);
                                c.V0 = p.ReadU32((c.SP + 88u));
                                p.WriteU32((c.SP + 20u), (uint)c.V0);
                                c.V0 = p.ReadU16((c.S2 + 8u));
                                c.V0 = (uint)(int)(short)c.V0;
                                c.A1 = c.S3;
                                c.A2 = 1u;
                                c.A3 = (uint)(c.S0 + c.A3);
                                c.V0 = (uint)(c.V0 - c.S1);
                                p.WriteU32((c.SP + 24u), (uint)c.V0);
                                c.RA = 2147688792u;
                                func_80032BA0(c, m);
                            }
                            c.V0 = p.ReadU16((c.S2 + 4u));
                            c.V0 = (uint)(int)(short)c.V0;
                            if (c.S0 == c.V0)
                            {
                                c.A0 = c.S2;
                                break;
                            }
                            c.A0 = c.S2;
                            c.V0 = p.ReadU32((c.SP + 68u));
                            c.V0 = (uint)(c.S1 - c.V0);
                            p.WriteU32((c.SP + 16u), (uint)c.V0);
                            c.V0 = p.ReadU32((c.SP + 72u));
                            p.WriteU32((c.SP + 20u), (uint)c.V0);
                            c.V0 = p.ReadU16((c.S2 + 4u));
                            c.V0 = (uint)(int)(short)c.V0;
                            c.A1 = c.S3;
                            c.A2 = 2u;
                            c.A3 = c.S0;
                            c.V0 = (uint)(c.A3 - c.V0);
                            p.WriteU32((c.SP + 24u), (uint)c.V0);
                            c.RA = 2147689468u;
                            func_80032BA0(c, m);
                            break;

                        // Side 3 first repeats pair 3-0 from case 0, gated by P3, Q0 and S7.
                        case 3u:
                            c.V0 = p.ReadU32((c.SP + 44u));
                            if (c.V0 != 0u)
                            {
                                c.V0 = p.ReadU32((c.SP + 48u));
                                if (c.V0 != 0u && c.S7 == 0u)
                                {
                                    c.S7 = 1u;
                                    c.RA = 2147688908u;
                                    func_8002B224(c, m);
                                    c.V1 = 2148139008u;
                                    c.V1 = p.ReadU32((c.V1 + 3500u));
                                    c.T1 = p.ReadU32((c.SP + 96u));
                                    c.V1 = p.ReadU32((c.V1 + 64u));
                                    c.T0 = p.ReadU32((c.SP + 80u));
                                    c.A3 = p.ReadU32((c.SP + 108u));
                                    c.A1 = p.ReadU32((c.SP + 76u));
                                    c.V1 = (uint)(c.S4 + c.V1);
                                    c.A2 = p.ReadU16((c.V1 + 4u));
                                    c.V1 = p.ReadU16((c.V1 + 8u));
                                    c.A0 = 16384u;
                                    p.WriteU32((c.SP + 20u), (uint)c.A0);
                                    c.A0 = c.S3;
                                    c.V1 = (uint)(c.V1 - c.A3);
                                    c.V1 = (uint)(c.V1 - c.A1);
                                    c.V1 = (uint)(c.V1 << 16);
                                    c.S1 = (uint)((int)c.V1 >> 16);
                                    p.WriteU32((c.SP + 16u), (uint)c.S1);
                                    c.V1 = p.ReadU32((c.SP + 80u));
                                    c.A1 = c.V0;
                                    c.A3 = (uint)((int)c.S6 >> 16);
                                    c.A2 = (uint)(c.A2 + c.T1);
                                    c.A2 = (uint)(c.A2 + c.T0);
                                    p.WriteU32((c.SP + 24u), (uint)c.V1);
                                    c.V0 = p.ReadU32((c.SP + 76u));
                                    c.A2 = (uint)(c.A2 << 16);
                                    c.S0 = (uint)((int)c.A2 >> 16);
                                    c.A2 = c.S0;
                                    p.WriteU32((c.SP + 28u), (uint)c.V0);
                                    c.RA = 2147689028u;
                                    func_80031198(c, m);
                                    c.V0 = p.ReadU16((c.S2 + 32u));
                                    c.V0 = (uint)(int)(short)c.V0;
                                    if (c.S1 == c.V0)
                                    {
                                        c.A0 = c.S2;
                                    }
                                    else
                                    {
                                        c.A0 = c.S2;
                                        c.A3 = p.ReadU32((c.SP + 80u));
                                        p.WriteU32((c.SP + 16u), (uint)c.V0);
                                        c.V0 = p.ReadU32((c.SP + 80u));
                                        p.WriteU32((c.SP + 20u), (uint)c.V0);
                                        c.V0 = p.ReadU16((c.S2 + 32u));
                                        c.V0 = (uint)(int)(short)c.V0;
                                        c.A1 = c.S3;
                                        c.A2 = 3u;
                                        c.A3 = (uint)(c.S0 - c.A3);
                                        c.V0 = (uint)(c.S1 - c.V0);
                                        p.WriteU32((c.SP + 24u), (uint)c.V0);
                                        c.RA = 2147689092u;
                                        func_80032BA0(c, m);
                                    }
                                    c.V0 = p.ReadU16((c.S2 + 28u));
                                    c.V0 = (uint)(int)(short)c.V0;
                                    if (c.S0 == c.V0)
                                    {
                                        c.A0 = c.S2;
                                    }
                                    else
                                    {
                                        c.A0 = c.S2;
                                        c.V0 = p.ReadU32((c.SP + 76u));
                                        c.V0 = (uint)(c.S1 + c.V0);
                                        p.WriteU32((c.SP + 16u), (uint)c.V0);
                                        c.V0 = p.ReadU32((c.SP + 76u));
                                        p.WriteU32((c.SP + 20u), (uint)c.V0);
                                        c.V0 = p.ReadU16((c.S2 + 28u));
                                        c.V0 = (uint)(int)(short)c.V0;
                                        c.A1 = c.S3;
                                        c.A2 = 0u;
                                        c.A3 = c.S0;
                                        c.V0 = (uint)(c.V0 - c.A3);
                                        p.WriteU32((c.SP + 24u), (uint)c.V0);
                                        c.RA = 2147689164u;
                                        func_80032BA0(c, m);
                                    }
                                }
                            }
                            // It then repeats pair 2-3 from case 2, gated by Q3, P2 and SP+120.
                            c.V0 = p.ReadU32((c.SP + 60u));
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.V0 = p.ReadU32((c.SP + 40u));
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.T2 = p.ReadU32((c.SP + 120u));
                            if (c.T2 != 0u)
                            {
                                break;
                            }
                            c.RA = 2147689220u;
                            func_8002B224(c, m);
                            c.V1 = 2148139008u;
                            c.V1 = p.ReadU32((c.V1 + 3500u));
                            c.T1 = p.ReadU32((c.SP + 104u));
                            c.V1 = p.ReadU32((c.V1 + 64u));
                            c.T0 = p.ReadU32((c.SP + 72u));
                            c.A1 = p.ReadU32((c.SP + 108u));
                            c.A0 = p.ReadU32((c.SP + 92u));
                            c.V1 = (uint)(c.S4 + c.V1);
                            c.A2 = p.ReadU16((c.V1 + 4u));
                            c.V1 = p.ReadU16((c.V1 + 8u));
                            c.A3 = (uint)((int)c.S6 >> 16);
                            p.WriteU32((c.SP + 20u), (uint)0u);
                            c.V1 = (uint)(c.V1 + c.A1);
                            c.V1 = (uint)(c.V1 + c.A0);
                            c.V1 = (uint)(c.V1 << 16);
                            c.S0 = (uint)((int)c.V1 >> 16);
                            p.WriteU32((c.SP + 16u), (uint)c.S0);
                            c.V1 = p.ReadU32((c.SP + 92u));
                            c.A0 = c.S3;
                            c.A1 = c.V0;
                            c.A2 = (uint)(c.A2 + c.T1);
                            c.A2 = (uint)(c.A2 + c.T0);
                            p.WriteU32((c.SP + 24u), (uint)c.V1);
                            c.V0 = p.ReadU32((c.SP + 72u));
                            c.A2 = (uint)(c.A2 << 16);
                            c.S1 = (uint)((int)c.A2 >> 16);
                            c.A2 = c.S1;
                            p.WriteU32((c.SP + 28u), (uint)c.V0);
                            c.RA = 2147689336u;
                            func_80031198(c, m);
                            c.V0 = p.ReadU16((c.S2 + 16u));
                            c.V0 = (uint)(int)(short)c.V0;
                            c.T2 = 1u;
                            if (c.S0 == c.V0)
                            {
                                p.WriteU32((c.SP + 120u), (uint)c.T2);
                            }
                            else
                            {
                                p.WriteU32((c.SP + 120u), (uint)c.T2);
                                c.A3 = p.ReadU32((c.SP + 72u));
                                p.WriteU32((c.SP + 16u), (uint)c.S0);
                                c.V0 = p.ReadU32((c.SP + 72u));
                                c.A0 = c.S2;
                                p.WriteU32((c.SP + 20u), (uint)c.V0);
                                c.V0 = p.ReadU16((c.S2 + 16u));
                                c.V0 = (uint)(int)(short)c.V0;
                                c.A1 = c.S3;
                                c.A2 = 3u;
                                c.A3 = (uint)(c.S1 - c.A3);
                                c.V0 = (uint)(c.V0 - c.S0);
                                p.WriteU32((c.SP + 24u), (uint)c.V0);
                                c.RA = 2147689400u;
                                func_80032BA0(c, m);
                            }
                            c.A3 = p.ReadU16((c.S2 + 12u));
                            c.A3 = (uint)(int)(short)c.A3;
                            if (c.S1 == c.A3)
                            {
                                c.A0 = c.S2;
                                break;
                            }
                            c.A0 = c.S2;
                            c.V0 = p.ReadU32((c.SP + 92u));
                            c.V0 = (uint)(c.S0 - c.V0);
                            p.WriteU32((c.SP + 16u), (uint)c.V0);
                            c.V0 = p.ReadU32((c.SP + 92u));
                            p.WriteU32((c.SP + 20u), (uint)c.V0);
                            c.V0 = p.ReadU16((c.S2 + 12u));
                            c.V0 = (uint)(int)(short)c.V0;
                            c.A1 = c.S3;
                            c.A2 = 2u;
                            c.V0 = (uint)(c.V0 - c.S1);
                            p.WriteU32((c.SP + 24u), (uint)c.V0);
                            c.RA = 2147689468u;
                            func_80032BA0(c, m);
                            break;
                    }
                }
                // The pass ends after slot 3. The once-flags live only in this frame, so each call
                // handles every qualifying pair again.
                c.S5 = (uint)(c.S5 + 1u);
                c.V0 = (uint)((c.S5 < 4u) ? 1 : 0);
            } while (c.V0 != 0u);

            // Restores RA, FP and S0 to S7 from the frame and releases its 168 bytes; the caller's
            // stack arguments are left as they were.
            c.RA = p.ReadU32((c.SP + 164u));
            c.FP = p.ReadU32((c.SP + 160u));
            c.S7 = p.ReadU32((c.SP + 156u));
            c.S6 = p.ReadU32((c.SP + 152u));
            c.S5 = p.ReadU32((c.SP + 148u));
            c.S4 = p.ReadU32((c.SP + 144u));
            c.S3 = p.ReadU32((c.SP + 140u));
            c.S2 = p.ReadU32((c.SP + 136u));
            c.S1 = p.ReadU32((c.SP + 132u));
            c.S0 = p.ReadU32((c.SP + 128u));
            c.SP = (uint)(c.SP + 168u);
            return;
        }
    }
}
