/*
 * Runs a chain of checks over three lists and returns 1 in V0 if every entry passes or 0 as soon
 * as one entry vetoes. On exit it restores the caller's 152-byte frame. func_800400D4 first
 * advances the counter in S4; while S4 is below 4 it tail-calls func_8003FEBC, and once S4 reaches
 * 4 it walks the lists at S5, S7 and FP in that order. Each list begins with a count byte and
 * holds 16-bit record indices, read from offset 2 plus eight times a per-list start index. All
 * passes share stack slots set up by the caller: SP+16 holds the current object pointer, SP+56,
 * SP+64 and SP+72 hold flags, and SP+168 and SP+172 hold limits. func_800406E8 performs only the
 * shared epilogue.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Expects SP to point at a 152-byte frame with saved registers at SP+112..148. Every exit
    /// except the tail calls to func_8003FEBC and func_8003FE60 restores them and pops the frame. A
    /// null list pointer skips its pass, and a count byte of 0 leaves S4 at 0 without reading any
    /// entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800400D4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // S4 counts up to 4: an entry value of 3 becomes 4, the test fails and the list passes
        // begin, while smaller values tail-call func_8003FEBC with V1 = T3 + S4.
        c.S4 = c.S4 + 1;
        c.V0 = ((int)c.S4 < 4) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V1 = c.T3 + c.S4;
            func_8003FEBC(c, m); return;
        }
        c.V1 = c.T3 + c.S4;
        if (c.S5 != 0)
        {
            c.V0 = a.ReadU8(0 + c.S5);
            if ((int)c.V0 <= 0)
            {
                c.S4 = 0;
            }
            else
            {
                c.S4 = 0;
                // The first pass starts at entry A2: with A2 = 3 the cursor is S5 + 24 + 2 = S5 +
                // 26, and each later entry is 2 bytes further on.
                c.V0 = c.A2 << 3;
                c.V0 = c.V0 + c.S5;
                c.V0 = c.V0 + 2;
                // The cursor lives in stack slot SP+104 rather than a register, so T4 has to be
                // reloaded from that slot at each iteration and again before advancing.
                a.WriteU32(c.SP + 104, c.V0);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.T4 = a.ReadU32(c.SP + 104);
                    c.A0 = a.ReadU16(0 + c.T4);
                    c.V0 = a.ReadU32(c.S6 + 100);
                    c.V1 = a.ReadU32(c.V0 + 4);
                    // The record address is the index times 36, built as (A0*8 + A0)*4, added to
                    // the table base stored at offset 4 of the block whose address is at S6+100;
                    // index 5 lands 180 bytes in.
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4;
                    c.V0 = a.ReadU32(c.S0);
                    // A record whose first word equals its own address plus 4 is skipped outright;
                    // only otherwise is its object pointer at S0+8 examined.
                    if (c.V0 != c.V1)
                    {
                        c.A0 = a.ReadU32(c.S0 + 8);
                        c.V0 = a.ReadU32(c.A0 + 88);
                        // Mask 14 tests bits 1 to 3 of the object's flag word at +88. If any of
                        // them is set, the entry goes to the kind check; if none is set, it goes
                        // to the computed test guarded by SP+64.
                        c.V0 = c.V0 & 14;
                        if (c.V0 == 0)
                        {
                            a.WriteU32(c.SP + 16, c.A0);
                        }
                        else
                        {
                            a.WriteU32(c.SP + 16, c.A0);
                            // The signed byte at object+35 picks a 16-bit slot at S0+12 (slot 2 is
                            // S0+16). That value indexes 12-byte entries (A1*3*4) in the table at
                            // offset 0 of the [S6+100] block, and byte 1 of the entry is a kind
                            // code.
                            c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 35);
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = a.ReadU16(c.V0 + 12);
                            c.V0 = a.ReadU32(c.S6 + 100);
                            c.V1 = a.ReadU32(c.V0 + 0);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                            c.V1 = a.ReadU8(c.S1 + 1);
                            c.V0 = 2;
                            // Kind 2 is accepted when SP+72 is set, and kind 0 when SP+56 is set.
                            // Any other kind, or an allowed kind whose flag is clear, ends the
                            // whole check with 0.
                            if (c.V1 == c.V0)
                            {
                                c.T4 = a.ReadU32(c.SP + 72);
                                if (c.T4 != 0) { goto l_firstNext; }
                            }
                            if (c.V1 != 0)
                            {
                                c.V0 = 0;
                                goto l_done;
                            }
                            c.V0 = 0;
                            c.T4 = a.ReadU32(c.SP + 56);
                            if (c.T4 != 0) { goto l_firstNext; }
                            goto l_done;
                        }
                        // When none of bits 1 to 3 is set, the entry is tested further only if
                        // SP+64 is nonzero; otherwise it is accepted.
                        c.T4 = a.ReadU32(c.SP + 64);
                        if (c.T4 != 0)
                        {
                            c.A1 = c.S0;
                            c.RA = 0x800401EC;
                            // S2 is func_8003E370 of the object and record, and S3 is
                            // func_8003E218 of the object. Both stay live because S3 is compared
                            // again after func_8003E510.
                            func_8003E370(c, m);
                            c.A0 = a.ReadU32(c.SP + 16);
                            c.S2 = c.V0;
                            c.RA = 0x800401F8;
                            func_8003E218(c, m);
                            c.S3 = c.V0;
                            // Adding 65535 before the arithmetic shift rounds S3 up to whole units
                            // of 65536: S3 = 0x20000 gives 2, and S3 = 0x20001 gives 3.
                            c.V0 = 65535;
                            c.V0 = c.S3 + c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 << 1;
                            // The rounded value selects a signed 16-bit entry from a fixed table.
                            // The test passes only when S2 is below that entry plus 360, compared
                            // as signed values.
                            c.At = 2148073472u;
                            c.At += c.V0;
                            c.V0 = (uint)(short)a.ReadU16(29876 + c.At);
                            c.V0 = c.V0 + 360;
                            c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.A0 = a.ReadU32(c.SP + 16);
                                c.V0 = a.ReadU32(c.A0 + 88);
                                c.V0 = c.V0 & 1;
                                // Flag bit 0 decides whether the kind-1 branch runs; without it
                                // the entry is accepted.
                                if (c.V0 != 0)
                                {
                                    c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 35);
                                    c.V0 = c.V0 << 1;
                                    c.V0 = c.V0 + c.S0;
                                    c.A1 = a.ReadU16(c.V0 + 12);
                                    c.V0 = a.ReadU32(c.S6 + 100);
                                    c.V1 = a.ReadU32(c.V0 + 0);
                                    c.V0 = c.A1 << 1;
                                    c.V0 = c.V0 + c.A1;
                                    c.V0 = c.V0 << 2;
                                    c.S1 = c.V1 + c.V0;
                                    c.V1 = a.ReadU8(c.S1 + 1);
                                    c.V0 = 1;
                                    // On this path only kind 1 is allowed; any other kind returns
                                    // 0.
                                    if (c.V1 != c.V0)
                                    {
                                        c.V0 = 0;
                                        goto l_done;
                                    }
                                    c.V0 = 0;
                                    c.A1 = c.S0;
                                    c.RA = 0x80040290;
                                    func_8003E510(c, m);
                                    c.T4 = a.ReadU32(c.SP + 172);
                                    // The result of func_8003E510 minus 180 must not fall below
                                    // the limit at SP+172, or the check fails with 0.
                                    c.A0 = c.V0 - 180;
                                    c.V0 = ((int)c.A0 < (int)c.T4) ? 1u : 0u;
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = 0;
                                        goto l_done;
                                    }
                                    c.V0 = 0;
                                    c.T4 = a.ReadU32(c.SP + 168);
                                    // If the limit at SP+168 is below S3, control leaves through
                                    // func_8003FE60, which takes over the frame instead of l_done.
                                    c.V0 = ((int)c.T4 < (int)c.S3) ? 1u : 0u;
                                    if (c.V0 != 0)
                                    {
                                        func_8003FE60(c, m); return;
                                    }
                                    // When S3 and SP+168 are both 0, halfword 40 of the object at
                                    // SP+24 is compared unsigned against that of the current
                                    // object. If it is smaller and the SP+172 limit was met
                                    // exactly, the check fails.
                                    if (c.S3 == c.T4 && c.S3 == 0)
                                    {
                                        c.T4 = a.ReadU32(c.SP + 24);
                                        c.V0 = a.ReadU32(c.SP + 16);
                                        c.V1 = a.ReadU16(c.T4 + 40);
                                        c.V0 = a.ReadU16(c.V0 + 40);
                                        c.V1 = (c.V1 < c.V0) ? 1u : 0u;
                                        if (c.V1 != 0)
                                        {
                                            c.T4 = a.ReadU32(c.SP + 172);
                                            if (c.A0 == c.T4)
                                            {
                                                c.V0 = 0;
                                                goto l_done;
                                            }
                                            c.V0 = 0;
                                        }
                                    }
                                }
                            }
                        }
                    // T4 may hold one of the flag slots at this point, so the cursor is reloaded
                    // before it is advanced.
                    l_firstNext:
                        c.T4 = a.ReadU32(c.SP + 104);
                    }
                    c.V0 = a.ReadU8(0 + c.S5);
                    c.S4 = c.S4 + 1;
                    // The count byte is reread on every iteration, and the loop ends when S4
                    // reaches it. The advanced cursor is stored back on both paths, so SP+104 ends
                    // one entry past the last.
                    c.T4 = c.T4 + 2;
                    c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0) { break; }
                    a.WriteU32(c.SP + 104, c.T4);
                }
                a.WriteU32(c.SP + 104, c.T4);
            }
        }
        if (c.S7 != 0)
        {
            c.V0 = a.ReadU8(0 + c.S7);
            if ((int)c.V0 <= 0)
            {
                c.S4 = 0;
            }
            else
            {
                c.S4 = 0;
                // The second pass starts at the index in SP+40 and keeps its cursor in S3 instead
                // of a stack slot.
                c.T4 = a.ReadU32(c.SP + 40);
                c.V0 = c.T4 << 3;
                c.V0 = c.V0 + c.S7;
                c.S3 = c.V0 + 2;
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(0 + c.S3);
                    c.V0 = a.ReadU32(c.S6 + 100);
                    c.V1 = a.ReadU32(c.V0 + 4);
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4;
                    c.V0 = a.ReadU32(c.S0);
                    if (c.V0 != c.V1)
                    {
                        c.V1 = a.ReadU32(c.S0 + 8);
                        c.V0 = a.ReadU32(c.V1 + 88);
                        // Mask 15 includes bit 0, so an object with bits 0 to 3 all clear gets S1
                        // = 0 and no kind entry is looked up.
                        c.V0 = c.V0 & 15;
                        if (c.V0 == 0)
                        {
                            a.WriteU32(c.SP + 16, c.V1);
                            c.S1 = 0;
                        }
                        else
                        {
                            a.WriteU32(c.SP + 16, c.V1);
                            c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 35);
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = a.ReadU16(c.V0 + 12);
                            c.V0 = a.ReadU32(c.S6 + 100);
                            c.V1 = a.ReadU32(c.V0 + 0);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                        }
                        c.A0 = a.ReadU32(c.SP + 16);
                        c.V0 = a.ReadU32(c.A0 + 88);
                        c.V0 = c.V0 & 14;
                        // With bits 1 to 3 set, only kind 2 may pass. S1 is valid here because a
                        // nonzero mask-14 value implies mask 15 was nonzero as well.
                        if (c.V0 == 0)
                        {
                            c.V0 = 2;
                        }
                        else
                        {
                            c.V0 = 2;
                            c.V1 = a.ReadU8(c.S1 + 1);
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 0;
                                goto l_secondNext;
                            }
                            c.V0 = 0;
                            goto l_done;
                        }
                        // The computed test here runs only when SP+72 is nonzero, the opposite of
                        // the guard in the third pass.
                        c.T4 = a.ReadU32(c.SP + 72);
                        if (c.T4 != 0)
                        {
                            c.A1 = c.S0;
                            c.RA = 0x80040414;
                            func_8003E370(c, m);
                            c.A0 = a.ReadU32(c.SP + 16);
                            c.S2 = c.V0;
                            c.RA = 0x80040420;
                            func_8003E218(c, m);
                            c.V1 = 65535;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 << 1;
                            c.At = 2148073472u;
                            c.At += c.V0;
                            c.V0 = (uint)(short)a.ReadU16(29876 + c.At);
                            c.V0 = c.V0 + 360;
                            c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.A0 = c.S6;
                            }
                            else
                            {
                                c.A0 = c.S6;
                                c.V0 = a.ReadU32(c.SP + 16);
                                c.A2 = a.ReadU8(c.V0 + 36);
                                c.A1 = a.ReadU32(c.SP + 32);
                                // func_80036864 receives S6, the word at SP+32, and the object's
                                // byte at +36 turned two steps modulo 4: a value of 3 becomes
                                // (3+2)&3 = 1.
                                c.A2 = c.A2 + 2;
                                c.A2 = c.A2 & 3;
                                c.RA = 0x8004046C;
                                func_80036864(c, m);
                                c.V1 = c.V0;
                                c.V0 = 4;
                                // A result of 4 counts as 3 when flag bit 11 (2048) is set; V1
                                // keeps the result for the comparison below.
                                if (c.V1 != c.V0)
                                {
                                    c.V0 = 3;
                                }
                                else
                                {
                                    c.V0 = 3;
                                    c.V0 = a.ReadU32(c.SP + 16);
                                    c.V0 = a.ReadU32(c.V0 + 88);
                                    c.V0 = c.V0 & 2048;
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 3;
                                    }
                                    else
                                    {
                                        c.V0 = 3;
                                        c.V1 = 3;
                                    }
                                }
                                // With result 3, flag bit 4 clear and a kind entry present, kind 0
                                // fails the whole check.
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = a.ReadU32(c.SP + 16);
                                    c.V0 = a.ReadU32(c.V0 + 88);
                                    c.V0 = c.V0 & 16;
                                    if (c.V0 == 0 && c.S1 != 0)
                                    {
                                        c.V0 = a.ReadU8(c.S1 + 1);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = 0;
                                            goto l_done;
                                        }
                                        c.V0 = 0;
                                    }
                                }
                            }
                        }
                    }
                l_secondNext:
                    c.V0 = a.ReadU8(0 + c.S7);
                    c.S4 = c.S4 + 1;
                    c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0) { break; }
                    c.S3 = c.S3 + 2;
                }
                c.S3 = c.S3 + 2;
            }
        }
        // A null third list still yields 1, because reaching this point means the first two passes
        // completed.
        if (c.FP == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            c.V0 = a.ReadU8(0 + c.FP);
            if ((int)c.V0 <= 0)
            {
                c.S4 = 0;
            }
            else
            {
                c.S4 = 0;
                // The third pass starts at the index in SP+48.
                c.T4 = a.ReadU32(c.SP + 48);
                c.V0 = c.T4 << 3;
                c.V0 = c.V0 + c.FP;
                c.S3 = c.V0 + 2;
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(0 + c.S3);
                    c.V0 = a.ReadU32(c.S6 + 100);
                    c.V1 = a.ReadU32(c.V0 + 4);
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                    c.V1 = c.S0 + 4;
                    c.V0 = a.ReadU32(c.S0);
                    if (c.V0 != c.V1)
                    {
                        c.V1 = a.ReadU32(c.S0 + 8);
                        c.V0 = a.ReadU32(c.V1 + 88);
                        c.V0 = c.V0 & 15;
                        if (c.V0 == 0)
                        {
                            a.WriteU32(c.SP + 16, c.V1);
                            c.S1 = 0;
                        }
                        else
                        {
                            a.WriteU32(c.SP + 16, c.V1);
                            c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 35);
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S0;
                            c.A1 = a.ReadU16(c.V0 + 12);
                            c.V0 = a.ReadU32(c.S6 + 100);
                            c.V1 = a.ReadU32(c.V0 + 0);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.S1 = c.V1 + c.V0;
                        }
                        c.A0 = a.ReadU32(c.SP + 16);
                        c.V0 = a.ReadU32(c.A0 + 88);
                        c.V0 = c.V0 & 14;
                        if (c.V0 != 0)
                        {
                            // In this pass, bits 1 to 3 set fail at once when SP+56 is nonzero;
                            // otherwise only kind 2 survives.
                            c.T4 = a.ReadU32(c.SP + 56);
                            if (c.T4 != 0)
                            {
                                c.V0 = 0;
                                goto l_done;
                            }
                            c.V0 = 0;
                            c.V1 = a.ReadU8(c.S1 + 1);
                            c.V0 = 2;
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 0;
                                goto l_thirdNext;
                            }
                            c.V0 = 0;
                            goto l_done;
                        }
                        // This test runs when SP+72 is zero, the complement of the second pass's
                        // guard.
                        c.T4 = a.ReadU32(c.SP + 72);
                        if (c.T4 == 0)
                        {
                            c.A1 = c.S0;
                            c.RA = 0x800405FC;
                            func_8003E370(c, m);
                            c.A0 = a.ReadU32(c.SP + 16);
                            c.S2 = c.V0;
                            c.RA = 0x80040608;
                            func_8003E218(c, m);
                            c.V1 = 65535;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 << 1;
                            c.At = 2148073472u;
                            c.At += c.V0;
                            c.V0 = (uint)(short)a.ReadU16(29876 + c.At);
                            c.V0 = c.V0 + 360;
                            c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.A0 = c.S6;
                            }
                            else
                            {
                                c.A0 = c.S6;
                                c.V0 = a.ReadU32(c.SP + 16);
                                c.A2 = a.ReadU8(c.V0 + 36);
                                c.A1 = a.ReadU32(c.SP + 32);
                                c.A2 = c.A2 + 2;
                                c.A2 = c.A2 & 3;
                                c.RA = 0x80040654;
                                func_80036864(c, m);
                                c.V1 = c.V0;
                                c.V0 = 4;
                                if (c.V1 != c.V0)
                                {
                                    c.V0 = 3;
                                }
                                else
                                {
                                    c.V0 = 3;
                                    c.V0 = a.ReadU32(c.SP + 16);
                                    c.V0 = a.ReadU32(c.V0 + 88);
                                    c.V0 = c.V0 & 2048;
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 3;
                                    }
                                    else
                                    {
                                        c.V0 = 3;
                                        c.V1 = 3;
                                    }
                                }
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = a.ReadU32(c.SP + 16);
                                    c.V0 = a.ReadU32(c.V0 + 88);
                                    c.V0 = c.V0 & 16;
                                    if (c.V0 == 0)
                                    {
                                        if (c.S1 == 0)
                                        {
                                            c.V0 = 2;
                                        }
                                        else
                                        {
                                            c.V0 = 2;
                                            c.V1 = a.ReadU8(c.S1 + 1);
                                            // With result 3, bit 4 clear and a kind entry present,
                                            // kinds other than 2 leave through func_8003FE60, and
                                            // kind 2 fails unless SP+64 is set.
                                            if (c.V1 != c.V0)
                                            {
                                                func_8003FE60(c, m); return;
                                            }
                                            c.T4 = a.ReadU32(c.SP + 64);
                                            if (c.T4 == 0)
                                            {
                                                c.V0 = 0;
                                                goto l_done;
                                            }
                                            c.V0 = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                l_thirdNext:
                    c.V0 = a.ReadU8(0 + c.FP);
                    c.S4 = c.S4 + 1;
                    c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0) { break; }
                    c.S3 = c.S3 + 2;
                }
                c.S3 = c.S3 + 2;
            }
            // All three passes finished without a veto, so the result is 1.
            c.V0 = 1;
        }
    // Shared exit: restores S0 to S7, FP and RA from SP+112..148 and releases the 152-byte frame,
    // while V0 keeps the 0 or 1 set before the jump.
    l_done:
        c.RA = a.ReadU32(c.SP + 148);
        c.FP = a.ReadU32(c.SP + 144);
        c.S7 = a.ReadU32(c.SP + 140);
        c.S6 = a.ReadU32(c.SP + 136);
        c.S5 = a.ReadU32(c.SP + 132);
        c.S4 = a.ReadU32(c.SP + 128);
        c.S3 = a.ReadU32(c.SP + 124);
        c.S2 = a.ReadU32(c.SP + 120);
        c.S1 = a.ReadU32(c.SP + 116);
        c.S0 = a.ReadU32(c.SP + 112);
        c.SP = c.SP + 152;
    }

    /// <summary>
    /// Same epilogue as l_done, on its own for callers that only need the frame released; V0 is
    /// left as it was.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800406E8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.RA = a.ReadU32(c.SP + 148);
        c.FP = a.ReadU32(c.SP + 144);
        c.S7 = a.ReadU32(c.SP + 140);
        c.S6 = a.ReadU32(c.SP + 136);
        c.S5 = a.ReadU32(c.SP + 132);
        c.S4 = a.ReadU32(c.SP + 128);
        c.S3 = a.ReadU32(c.SP + 124);
        c.S2 = a.ReadU32(c.SP + 120);
        c.S1 = a.ReadU32(c.SP + 116);
        c.S0 = a.ReadU32(c.SP + 112);
        c.SP = c.SP + 152;
    }
}
