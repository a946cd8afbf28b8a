/*
 * Checks up to three count-prefixed lists of 16-bit ids, held at S5, S7 and FP, and leaves 0 in V0
 * as soon as an entry is rejected, or 1 when no entry is rejected. Each id selects a 36-byte
 * record in a table reached through the word at S6+100. The word at +8 of the record points to an
 * object, and the object's flag word at +88 decides which tests apply. Those tests use a type byte
 * from a 12-byte entry in a second table, results of helper calls, and words in the caller's frame
 * at SP+56, 64, 72, 168 and 172. Two paths hand control to func_8003FEBC or func_8003FE60 instead
 * of returning, and every other return goes through RestoreSavedRegisters, which pops the 152-byte
 * frame.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;
using U32 = System.UInt32;
using U64 = System.UInt64;
using I64 = System.Int64;

namespace Recompiled;
public static partial class Courier_Crisis_game
{
    /// <summary>
    /// S4 is a counter shared with func_8003FEBC. It is bumped first, and while it stays below 4
    /// control goes back there; the list checks below run only once S4 reaches 4 or more. The
    /// result is left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040024(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory; callees still receive the
        // plain IMemory.
        var mem = (PSMemory)m;
        c.S7 = 0;
        c.S4 += 1;
        // The comparison is signed, so S4 of 0x80000000 reads as negative and also goes back.
        // Example: S4=3 gives 1 and jumps; S4=4 gives 0 and falls through.
        c.V0 = (I64)(int)c.S4 < (I64)4 ? 1U : 0U;
        if (c.V0 != 0) {
            // V1 gets the same T3+S4 sum on both paths, so func_8003FEBC and the code below both
            // see it.
            c.V1 = c.T3 + c.S4;
            func_8003FEBC(c, m);
            return;
        }
        c.V1 = c.T3 + c.S4;
        // A zero S5 skips the first list. Otherwise its first byte is the entry count; the byte is
        // unsigned, so the "<= 0" test only catches a count of 0.
        if (c.S5 != 0) {
            c.V0 = mem.ReadU8((U32)(c.S5 + 0));
            if ((I64)(int)c.V0 <= (I64)0) {
                c.S4 = 0;
            } else {
                c.S4 = 0;
                // The first id sits at S5 + A2*8 + 2, past the count byte. With A2 = 1 the scan
                // starts at S5+10 and then steps 2 bytes per id.
                c.V0 = c.A2 << 3;
                c.V0 = c.V0 + c.S5;
                c.V0 = c.V0 + 2;
                // The cursor is parked at SP+104 because T4 is reused for frame words inside the
                // loop. It is reloaded at the top of each pass.
                mem.WriteU32((U32)(c.SP + 104), c.V0);
                do {
                    // Poll is called once per entry, before any of that entry's reads.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.T4 = mem.ReadU32((U32)(c.SP + 104));
                    c.A0 = mem.ReadU16((U32)(c.T4 + 0));
                    // The table pointer at S6+100 is read again for every entry rather than kept
                    // in a register.
                    c.V0 = mem.ReadU32((U32)(0 + c.S6 + 100));
                    c.V1 = mem.ReadU32((U32)(4 + c.V0));
                    // The record address is table + id*36, built as ((id<<3)+id)<<2. For id 3 this
                    // is 24+3=27, and 27*4=108.
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4;
                    c.V0 = mem.ReadU32((U32)(c.S0 + 0));
                    // An entry whose record's first word equals the address of the record's own +4
                    // field is skipped with no tests.
                    if (c.V0 != c.V1) {
                        c.A0 = mem.ReadU32((U32)(c.S0 + 8));
                        c.V0 = mem.ReadU32((U32)(c.A0 + 88));
                        // Bits 1 to 3 of the flag word (mask 14) choose the branch. If all are
                        // clear, the distance test runs; if any is set, the type test in the else
                        // branch runs.
                        c.V0 = c.V0 & 14;
                        if (c.V0 == 0) {
                            // The object pointer is kept at SP+16 because A0 is overwritten by the
                            // calls.
                            mem.WriteU32((U32)(c.SP + 16), c.A0);
                            c.T4 = mem.ReadU32((U32)(c.SP + 64));
                            // When the word at SP+64 is zero, the distance test is skipped and the
                            // entry passes.
                            if (c.T4 != 0) {
                                c.A1 = c.S0;
                                // func_8003E370 receives the object and the record, and its result
                                // goes to S2. func_8003E218 receives the object again, and its
                                // result goes to S3, which drives both the table lookup and the
                                // later comparisons with SP+168.
                                c.RA = 0x800401EC; func_8003E370(c, m);
                                c.A0 = mem.ReadU32((U32)(c.SP + 16));
                                c.S2 = c.V0;
                                c.RA = 0x800401F8; func_8003E218(c, m);
                                c.S3 = c.V0;
                                c.V0 = 65535;
                                // Adding 65535 and shifting right by 16 rounds S3 up to whole
                                // units of 65536: S3 of 1 or 0x10000 gives 1, 0x10001 gives 2, and
                                // 0 gives 0. The shift is arithmetic, so S3 of -65536 gives -1.
                                // Doubling turns the count into a halfword offset.
                                c.V0 = c.S3 + c.V0;
                                c.V0 = (U32)((I64)(int)c.V0 >> 16);
                                c.V0 = c.V0 << 1;
                                // A signed halfword is read from the table at 0x80090000+29876
                                // (0x800974B4) and 360 is added to it. The remaining tests run
                                // only when S2 is below this sum; otherwise the entry passes.
                                c.At = 0x80090000;
                                c.At = c.At + c.V0;
                                c.V0 = (uint)(short)mem.ReadU16((U32)(c.At + 29876));
                                c.V0 = c.V0 + 360;
                                c.V0 = (int)c.S2 < (int)c.V0 ? 1U : 0U;
                                if (c.V0 != 0) {
                                    c.A0 = mem.ReadU32((U32)(c.SP + 16));
                                    c.V0 = mem.ReadU32((U32)(c.A0 + 88));
                                    c.V0 = c.V0 & 1;
                                    // Only objects with flag bit 0 set get the further tests; the
                                    // others pass.
                                    if (c.V0 != 0) {
                                        // The sign-extended byte at object+35 picks one halfword
                                        // at record+12, and that halfword indexes 12-byte entries
                                        // in the table at the first word of the S6+100 block. A
                                        // byte of 2 reads record+16, and an index of 5 gives
                                        // offset ((5<<1)+5)<<2 = 60.
                                        c.V0 = (uint)(sbyte)mem.ReadU8((U32)(c.A0 + 35));
                                        c.V0 = c.V0 << 1;
                                        c.V0 = c.V0 + c.S0;
                                        c.A1 = mem.ReadU16((U32)(c.V0 + 12));
                                        c.V0 = mem.ReadU32((U32)(0 + c.S6 + 100));
                                        c.V1 = mem.ReadU32((U32)(c.V0 + 0));
                                        c.V0 = c.A1 << 1;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = c.V0 << 2;
                                        c.S1 = c.V1 + c.V0;
                                        c.V1 = mem.ReadU8((U32)(c.S1 + 1));
                                        c.V0 = 1;
                                        // A type byte other than 1 ends the scan with V0 = 0.
                                        if (c.V1 != c.V0) {
                                            c.V0 = 0;
                                            RestoreSavedRegisters(c, mem);
                                            return;
                                        }
                                        c.V0 = 0;
                                        c.A1 = c.S0;
                                        c.RA = 0x80040290; func_8003E510(c, m);
                                        c.T4 = mem.ReadU32((U32)(c.SP + 172));
                                        // The result of func_8003E510 minus 180 is kept in A0 and
                                        // compared, signed, with the limit at SP+172. Example: a
                                        // result of 200 with a limit of 30 gives 20 < 30, so the
                                        // scan returns 0. A0 keeps this difference for the tie
                                        // test below.
                                        c.A0 = c.V0 - (1 * 180);
                                        c.V0 = (int)c.A0 < (int)c.T4 ? 1U : 0U;
                                        if (c.V0 != 0) {
                                            c.V0 = 0;
                                            RestoreSavedRegisters(c, mem);
                                            return;
                                        }
                                        c.V0 = 0;
                                        c.T4 = mem.ReadU32((U32)(c.SP + 168));
                                        c.V0 = (int)c.T4 < (int)c.S3 ? 1U : 0U;
                                        // When S3 exceeds the word at SP+168, control moves to
                                        // func_8003FE60 instead of returning here.
                                        if (c.V0 != 0) {
                                            func_8003FE60(c, m);
                                            return;
                                        }
                                        // Only when S3 and the SP+168 word are both zero is there
                                        // a tie-break. It compares the unsigned halfword at +40 of
                                        // the object stored at SP+24 with the same field of the
                                        // current object.
                                        if (c.S3 == c.T4 && c.S3 == 0) {
                                            c.T4 = mem.ReadU32((U32)(c.SP + 24));
                                            c.V0 = mem.ReadU32((U32)(c.SP + 16));
                                            c.V1 = mem.ReadU16((U32)(c.T4 + 40));
                                            c.V0 = mem.ReadU16((U32)(c.V0 + 40));
                                            c.V1 = (U64)c.V1 < (U64)c.V0 ? 1U : 0U;
                                            // The scan returns 0 only if the stored object's value
                                            // is smaller and A0 equals the SP+172 limit exactly;
                                            // every other tie lets the entry pass.
                                            if (c.V1 != 0) {
                                                c.T4 = mem.ReadU32((U32)(c.SP + 172));
                                                if (c.A0 == c.T4) {
                                                    c.V0 = 0;
                                                    RestoreSavedRegisters(c, mem);
                                                    return;
                                                }
                                                c.V0 = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        } else {
                            // When any of flag bits 1 to 3 is set, the 12-byte entry is located in
                            // the same way as above, and its type byte alone decides the outcome.
                            mem.WriteU32((U32)(c.SP + 16), c.A0);
                            c.V0 = (uint)(sbyte)mem.ReadU8((U32)(c.A0 + 35));
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = mem.ReadU16((U32)(c.V0 + 12));
                            c.V0 = mem.ReadU32((U32)(0 + c.S6 + 100));
                            c.V1 = mem.ReadU32((U32)(c.V0 + 0));
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                            c.V1 = mem.ReadU8((U32)(c.S1 + 1));
                            c.V0 = 2;
                            // Type 2 passes only when the SP+72 word is nonzero, and type 0 passes
                            // only when the SP+56 word is nonzero; any other type returns 0. The
                            // SP+72 word is loaded only for type 2, and the short-circuit means it
                            // is read only in that case.
                            if (c.V1 == c.V0) {
                                c.T4 = mem.ReadU32((U32)(c.SP + 72));
                            }
                            if (c.V1 != c.V0 || c.T4 == 0) {
                                if (c.V1 != 0) {
                                    c.V0 = 0;
                                    RestoreSavedRegisters(c, mem);
                                    return;
                                }
                                c.V0 = 0;
                                c.T4 = mem.ReadU32((U32)(c.SP + 56));
                                if (c.T4 == 0) {
                                    // V0 was set to 0 just before, so this path also returns 0.
                                    RestoreSavedRegisters(c, mem);
                                    return;
                                }
                            }
                        }
                        // T4 was overwritten by frame reads, so the cursor is reloaded before it
                        // advances. When the record test skipped the entry, T4 still holds the
                        // cursor from the top of the pass.
                        c.T4 = mem.ReadU32((U32)(c.SP + 104));
                    }
                    // The count byte is read again on every pass, so the bound follows any change
                    // made to it during the scan.
                    c.V0 = mem.ReadU8((U32)(c.S5 + 0));
                    c.S4 = c.S4 + 1;
                    // The cursor steps over one 16-bit id. It is written back only when another
                    // pass follows, plus once after the loop ends.
                    c.T4 = c.T4 + 2;
                    c.V0 = (I64)(int)c.S4 < (I64)(int)c.V0 ? 1U : 0U;
                    if (c.V0 == 0) break;
                    mem.WriteU32((U32)(c.SP + 104), c.T4);
                } while (true);
                mem.WriteU32((U32)(c.SP + 104), c.T4);
            }
        }
        // The second list, at S7, uses the same count byte and id layout. Its start offset, in
        // 8-byte steps, is the word at SP+40, and the cursor is kept in S3 instead of on the
        // frame.
        if (c.S7 != 0) {
            c.V0 = mem.ReadU8((U32)(c.S7 + 0));
            if ((I64)(int)c.V0 <= (I64)0) {
                c.S4 = 0;
            } else {
                c.S4 = 0;
                c.T4 = mem.ReadU32((U32)(c.SP + 40));
                c.V0 = c.T4 << 3;
                c.V0 = c.V0 + c.S7;
                c.S3 = c.V0 + 2;
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU16((U32)((c.S3) + 0));
                    c.V0 = mem.ReadU32((U32)((c.S6) + 100));
                    c.V1 = mem.ReadU32((U32)((c.V0) + 4));
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4;
                    c.V0 = mem.ReadU32((U32)((c.S0) + 0));
                    if (c.V0 != c.V1) {
                        c.V1 = mem.ReadU32((U32)((c.S0) + 8));
                        c.V0 = mem.ReadU32((U32)((c.V1) + 88));
                        // S1 is set for every object here: 0 when flag bits 0 to 3 are all clear,
                        // or the 12-byte entry address otherwise. Mask 14 is a subset of mask 15,
                        // so the else branch further down, which reads S1+1, always gets a
                        // computed entry and never 0.
                        c.V0 = c.V0 & 15;
                        if (c.V0 == 0) {
                            mem.WriteU32((U32)(c.SP + 16), c.V1);
                            c.S1 = 0U;
                        } else {
                            mem.WriteU32((U32)(c.SP + 16), c.V1);
                            c.V0 = (uint)(sbyte)mem.ReadU8((U32)((c.V1) + 35));
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = mem.ReadU16((U32)(c.V0 + 12));
                            c.V0 = mem.ReadU32((U32)((c.S6) + 100));
                            c.V1 = mem.ReadU32((U32)((c.V0) + 0));
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                        }
                        c.A0 = mem.ReadU32((U32)(c.SP + 16));
                        c.V0 = mem.ReadU32((U32)(c.A0 + 88));
                        c.V0 = c.V0 & 14;
                        if (c.V0 == 0) {
                            c.V0 = 2;
                            c.T4 = mem.ReadU32((U32)(c.SP + 72));
                            // Unlike in the first list, the distance test here runs when the SP+72
                            // word is nonzero.
                            if (c.T4 != 0) {
                                c.A1 = c.S0;
                                c.RA = 0x80040414; func_8003E370(c, m);
                                c.A0 = mem.ReadU32((U32)(c.SP + 16));
                                c.S2 = c.V0;
                                c.RA = 0x80040420; func_8003E218(c, m);
                                c.V1 = 65535;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (U32)((I64)(int)c.V0 >> 16);
                                c.V0 = c.V0 << 1;
                                c.At = 0x80090000;
                                c.At = c.At + c.V0;
                                c.V0 = (uint)(short)mem.ReadU16((U32)(c.At + 29876));
                                c.V0 = c.V0 + 360;
                                c.V0 = (int)c.S2 < (int)c.V0 ? 1U : 0U;
                                // When S2 reaches the threshold, the entry passes with no further
                                // calls.
                                if (c.V0 == 0) {
                                    c.A0 = c.S6;
                                } else {
                                    c.A0 = c.S6;
                                    c.V0 = mem.ReadU32((U32)(c.SP + 16));
                                    c.A2 = mem.ReadU8((U32)(c.V0 + 36));
                                    c.A1 = mem.ReadU32((U32)(c.SP + 32));
                                    // func_80036864 receives S6, the word at SP+32, and (byte at
                                    // object+36 + 2) & 3, which is the byte offset by 2 modulo 4.
                                    // A byte of 3 gives 1, and 0 gives 2.
                                    c.A2 = c.A2 + 2;
                                    c.A2 = c.A2 & 3;
                                    c.RA = 0x8004046C; func_80036864(c, m);
                                    c.V1 = c.V0;
                                    // A result of 3 goes on to the next test. A result of 4 goes
                                    // on only if flag bit 11 (2048) is set, which is done by
                                    // forcing V1 to 3. Any other result lets the entry pass.
                                    c.V0 = 4;
                                    if (c.V1 != c.V0) {
                                        c.V0 = 3;
                                    } else {
                                        c.V0 = 3;
                                        c.V0 = mem.ReadU32((U32)(c.SP + 16));
                                        c.V0 = mem.ReadU32((U32)(c.V0 + 88));
                                        c.V0 = c.V0 & 2048;
                                        if (c.V0 == 0) {
                                            c.V0 = 3;
                                        } else {
                                            c.V0 = 3;
                                            c.V1 = 3;
                                        }
                                    }
                                    if (c.V1 == c.V0) {
                                        c.V0 = mem.ReadU32((U32)(c.SP + 16));
                                        c.V0 = mem.ReadU32((U32)(c.V0 + 88));
                                        c.V0 = c.V0 & 16;
                                        // An object with flag bit 4 clear and a nonzero S1 whose
                                        // type byte is 0 ends the scan with 0.
                                        if (c.V0 == 0 && c.S1 != 0) {
                                            c.V0 = mem.ReadU8((U32)(c.S1 + 1));
                                            if (c.V0 == 0) {
                                                c.V0 = 0;
                                                RestoreSavedRegisters(c, mem);
                                                return;
                                            }
                                            c.V0 = 0;
                                        }
                                    }
                                }
                            }
                        } else {
                            // With flag bits 1 to 3 set, the type byte must be 2, or the scan
                            // returns 0.
                            c.V0 = 2;
                            c.V1 = mem.ReadU8((U32)(c.S1 + 1));
                            if (c.V1 != c.V0) {
                                c.V0 = 0;
                                RestoreSavedRegisters(c, mem);
                                return;
                            }
                            c.V0 = 0;
                        }
                    }
                    // The loop step is the same as in the first list. S3 advances inside the loop
                    // only when another pass follows, plus once after the loop exits.
                    c.V0 = mem.ReadU8((U32)((c.S7) + 0));
                    c.S4 = c.S4 + 1;
                    c.V0 = (I64)(int)c.S4 < (I64)(int)c.V0 ? 1U : 0U;
                    if (c.V0 == 0) break;
                    c.S3 = c.S3 + 2;
                } while (true);
                c.S3 = c.S3 + 2;
            }
        }
        // The third list is at FP, with its start offset taken from the word at SP+48. V0 = 1 on
        // both paths is the success value that reaches the final return.
        if (c.FP == 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            c.V0 = mem.ReadU8((U32)(c.FP + 0));
            if ((I64)(int)c.V0 <= (I64)0) {
                c.S4 = 0;
            } else {
                c.S4 = 0;
                c.T4 = mem.ReadU32((U32)(c.SP + 48));
                c.V0 = c.T4 << 3;
                c.V0 = c.V0 + c.FP;
                c.S3 = c.V0 + 2;

                // Each pass builds the record address and S1 exactly as in the second list; only
                // the tests after that differ.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU16((U32)(c.S3 + 0));
                    c.V0 = mem.ReadU32((U32)(0 + c.S6 + 100));
                    c.V1 = mem.ReadU32((U32)(4 + c.V0));
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4;
                    c.V0 = mem.ReadU32((U32)(c.S0 + 0));
                    if (c.V0 != c.V1) {
                        c.V1 = mem.ReadU32((U32)(c.S0 + 8));
                        c.V0 = mem.ReadU32((U32)(c.V1 + 88));
                        c.V0 = c.V0 & 0xf;
                        if (c.V0 == 0)
                        {
                            mem.WriteU32((U32)(c.SP + 0x0010), c.V1);
                            c.S1 = 0;
                        }
                        else
                        {
                            mem.WriteU32((U32)(c.SP + 0x0010), c.V1);
                            c.V0 = (uint)(sbyte)mem.ReadU8((U32)(c.V1 + 35));
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = mem.ReadU16((U32)(c.V0 + 12));
                            c.V0 = mem.ReadU32((U32)(0 + c.S6 + 100));
                            c.V1 = mem.ReadU32((U32)(c.V0 + 0));
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                        }
                        c.A0 = mem.ReadU32((U32)(c.SP + 0x0010));
                        c.V0 = mem.ReadU32((U32)(c.A0 + 88));
                        c.V0 = c.V0 & 14;
                        // With flag bits 1 to 3 set, a nonzero SP+56 word rejects the scan at
                        // once; otherwise the type byte must be 2.
                        if (c.V0 != 0) {
                            c.T4 = mem.ReadU32((U32)(c.SP + 56));
                            if (c.T4 != 0) {
                                c.V0 = 0;
                                RestoreSavedRegisters(c, mem);
                                return;
                            }
                            c.V0 = 0;
                            c.V1 = mem.ReadU8((U32)(c.S1 + 1));
                            c.V0 = 2;
                            if (c.V1 != c.V0) {
                                c.V0 = 0;
                                RestoreSavedRegisters(c, mem);
                                return;
                            }
                            c.V0 = 0;
                        } else {
                            // Here the distance test runs when the SP+72 word is zero, the reverse
                            // of the second list.
                            c.T4 = mem.ReadU32((U32)(c.SP + 72));
                            if (c.T4 == 0) {
                                c.A1 = c.S0;
                                c.RA = 0x800405FC; func_8003E370(c, m);
                                c.A0 = mem.ReadU32((U32)(c.SP + 16));
                                c.S2 = c.V0;
                                c.RA = 0x80040608; func_8003E218(c, m);
                                c.V1 = 65535;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (U32)((I64)(int)c.V0 >> 16);
                                c.V0 = c.V0 << 1;
                                c.At = 0x80090000;
                                c.At = c.At + c.V0;
                                c.V0 = (uint)(short)mem.ReadU16((U32)(c.At + 29876));
                                c.V0 = c.V0 + 360;
                                c.V0 = (int)c.S2 < (int)c.V0 ? 1U : 0U;
                                if (c.V0 == 0) {
                                    c.A0 = c.S6;
                                } else {
                                    c.A0 = c.S6;
                                    c.V0 = mem.ReadU32((U32)(c.SP + 16));
                                    c.A2 = mem.ReadU8((U32)(c.V0 + 36));
                                    c.A1 = mem.ReadU32((U32)(c.SP + 32));
                                    c.A2 = c.A2 + 2;
                                    c.A2 = c.A2 & 3;
                                    c.RA = 0x80040654; func_80036864(c, m);
                                    c.V1 = c.V0;
                                    c.V0 = 4;
                                    if (c.V1 != c.V0) {
                                        c.V0 = 3;
                                    } else {
                                        c.V0 = 3;
                                        c.V0 = mem.ReadU32((U32)(c.SP + 16));
                                        c.V0 = mem.ReadU32((U32)(c.V0 + 88));
                                        c.V0 = c.V0 & 2048;
                                        if (c.V0 == 0) {
                                            c.V0 = 3;
                                        } else {
                                            c.V0 = 3;
                                            c.V1 = 3;
                                        }
                                    }
                                    if (c.V1 == c.V0) {
                                        c.V0 = mem.ReadU32((U32)(c.SP + 16));
                                        c.V0 = mem.ReadU32((U32)(c.V0 + 88));
                                        c.V0 = c.V0 & 0x10;
                                        if (c.V0 == 0)
                                        {
                                            // Only a nonzero S1 reaches the type check. A type
                                            // other than 2 hands control to func_8003FE60. Type 2
                                            // passes only if the SP+64 word is nonzero, and
                                            // returns 0 otherwise.
                                            if (c.S1 == 0)
                                            {
                                                c.V0 = 2;
                                            }
                                            else
                                            {
                                                c.V0 = 2;
                                                c.V1 = mem.ReadU8((U32)(c.S1 + 1));
                                                if (c.V1 != c.V0) {
                                                    func_8003FE60(c, m);
                                                    return;
                                                }
                                                c.T4 = mem.ReadU32((U32)(c.SP + 64));
                                                if (c.T4 == 0) {
                                                    c.V0 = 0;
                                                    RestoreSavedRegisters(c, mem);
                                                    return;
                                                }
                                                c.V0 = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    c.V0 = mem.ReadU8((U32)(c.FP + 0));
                    c.S4 = c.S4 + 1;
                    c.V0 = (I64)(int)c.S4 < (I64)(int)c.V0 ? 1U : 0U;
                    if (c.V0 == 0) break;
                    c.S3 = c.S3 + 2;
                } while (true);
                c.S3 = c.S3 + 2;
            }
            // Reaching this point means no entry in any scanned list rejected the scan.
            c.V0 = 1;
        }

        RestoreSavedRegisters(c, mem);
    }

    /// <summary>
    /// Reloads RA, FP and S7 down to S0 from SP+148 down to SP+112, then pops the 152-byte frame.
    /// The reads must come first because their offsets are relative to the old SP. V0 is not
    /// touched, so the result set before each call is kept.
    /// </summary>
    private static void RestoreSavedRegisters(CpuContext c, PSMemory mem)
    {
        c.RA = mem.ReadU32((U32)(c.SP + 148));
        c.FP = mem.ReadU32((U32)(c.SP + 144));
        c.S7 = mem.ReadU32((U32)(c.SP + 140));
        c.S6 = mem.ReadU32((U32)(c.SP + 136));
        c.S5 = mem.ReadU32((U32)(c.SP + 132));
        c.S4 = mem.ReadU32((U32)(c.SP + 128));
        c.S3 = mem.ReadU32((U32)(c.SP + 124));
        c.S2 = mem.ReadU32((U32)(c.SP + 120));
        c.S1 = mem.ReadU32((U32)(c.SP + 116));
        c.S0 = mem.ReadU32((U32)(c.SP + 112));
        c.SP = c.SP + 152;
    }
}
