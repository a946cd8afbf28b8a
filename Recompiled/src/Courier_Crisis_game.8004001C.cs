/*
 * Runs inside a 152-byte stack frame that it does not allocate but pops at the end, reading its
 * limits and switches from that frame's slots. It bumps the pass counter in S4, and below 4 it
 * moves straight on to func_8003FEBC. Otherwise it checks up to three count-prefixed arrays of
 * list indices, at S5, S7 and FP, examining the last node of each non-empty listed list through
 * its +88 flags, the 12-byte record reached through its +35 slot, and distance values from
 * func_8003E370, func_8003E218 and func_8003E510. S6 holds the context whose +100 word leads to
 * the tables. The result is V0 = 1 when nothing blocks, 0 when a check fails, or control passes on
 * to func_8003FE60.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Recompiled functions for module 'Courier_Crisis_game'.
    /// </summary>
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004001C(CpuContext c, IMemory m)
        {
            // T4 is saved at SP+40 first, because the S7 array walk later uses that slot as its
            // starting element index.
            PSMemory pm = (PSMemory)m;
            pm.WriteU32(c.SP + 40U, c.T4);
            // While the incremented S4 is below 4, the next pass runs in func_8003FEBC with V1 =
            // T3 + S4. RA is not set there, so the call acts as a jump and this function does
            // nothing more.
            c.S4 = ADD32(c.S4, 1U);
            c.V0 = (int)c.S4 < (int)4U ? 1u : 0u;
            if (c.V0 != 0U)
            {
                c.V1 = ADD32(c.T3, c.S4);
                func_8003FEBC(c, m);
                return;
            }
            c.V1 = ADD32(c.T3, c.S4);
            // A null S5 skips the first array. Its first byte is the element count, and elements
            // are 16-bit list indices starting at S5 + 2 + A2*8, so A2 = 1 starts at S5+10.
            if (c.S5 != 0U)
            {
                c.V0 = pm.ReadU8(c.S5);
                // A count of zero or less skips the loop. S4 is reset to 0 either way and reused
                // as the element counter, and the element cursor lives at SP+104 across the helper
                // calls.
                if ((int)c.V0 <= 0)
                {
                    c.S4 = 0U;
                }
                else
                {
                    c.S4 = 0U;
                    c.V0 = c.A2 << 3;
                    c.V0 = ADD32(c.V0, c.S5);
                    c.V0 = ADD32(c.V0, 2U);
                    pm.WriteU32(c.SP + 104U, c.V0); // 0x68(R29) -> 104(SP)
                    bool doLoop_func_8004001C_4 = true;
                    while (doLoop_func_8004001C_4)
                    {
                        Interrupts.Poll(c, m); // POLL @ func_8004001C - straight-line loop back-edge
                        c.T4 = pm.ReadU32(c.SP + 104U); // 0x68(R29) -> 104(SP)
                        c.A0 = pm.ReadU16(c.T4);
                        c.V0 = pm.ReadU32(c.S6 + 100U); // 0x64(S6) -> 100U
                        c.V1 = pm.ReadU32(c.V0 + 4U);
                        c.V0 = c.A0 << 3;
                        c.V0 = ADD32(c.V0, c.A0);
                        c.V0 = c.V0 << 2;
                        // Each index names a 36-byte list record in the array at [[S6+100]+4]; an
                        // empty list, whose first pointer equals record+4, passes at once.
                        c.S0 = ADD32(c.V1, c.V0);
                        c.V1 = ADD32(c.S0, 4U);
                        c.V0 = pm.ReadU32(c.S0);
                        if (c.V0 != c.V1)
                        {
                            // Only the last node, from record word +8, is examined, and it is kept
                            // at SP+16 for the helpers below.
                            c.A0 = pm.ReadU32(c.S0 + 8U);
                            c.V0 = pm.ReadU32(c.A0 + 88U);
                            // When any of bits 1-3 of the node's +88 flags is set, the node's +35
                            // slot selects a 12-byte record whose byte +1 decides. A 2 passes when
                            // the word at SP+72 is nonzero, a 0 passes when the word at SP+56 is
                            // nonzero, and every other case returns 0.
                            c.V0 = c.V0 & 14U;
                            if (c.V0 == 0U)
                            {
                                pm.WriteU32(c.SP + 16U, c.A0); // 0x10(R29) -> 16(SP)
                            }
                            else
                            {
                                pm.WriteU32(c.SP + 16U, c.A0); // 0x10(R29) -> 16(SP)
                                c.V0 = (uint)(sbyte)pm.ReadU8(c.A0 + 35U);
                                c.V0 = c.V0 << 1;
                                c.V0 = ADD32(c.V0, c.S0);
                                c.A1 = pm.ReadU16(c.V0 + 12U);
                                c.V0 = pm.ReadU32(c.S6 + 100U); // 0x64(S6) -> 100U
                                c.V1 = pm.ReadU32(c.V0);
                                c.V0 = c.A1 << 1;
                                c.V0 = ADD32(c.V0, c.A1);
                                c.V0 = c.V0 << 2;
                                c.S1 = ADD32(c.V1, c.V0);
                                c.V1 = pm.ReadU8(c.S1 + 1U);
                                c.V0 = 2U;
                                if (c.V1 == c.V0)
                                {
                                    c.T4 = pm.ReadU32(c.SP + 72U); // 0x48(R29) -> 72(SP)
                                    if (c.T4 != 0U)
                                        goto L0;
                                }
                                if (c.V1 != 0U)
                                {
                                    c.V0 = 0U;
                                    goto L5;
                                }
                                c.V0 = 0U;
                                c.T4 = pm.ReadU32(c.SP + 56U); // 0x38(R29) -> 56(SP)
                                if (c.T4 != 0U)
                                    goto L0;
                                goto L5;
                            }
                            // With those flags clear, the distance checks run only when the word
                            // at SP+64 is nonzero. S2 is func_8003E370 for the node against its
                            // list, and S3 is func_8003E218 for the node.
                            c.T4 = pm.ReadU32(c.SP + 64U); // 0x40(R29) -> 64(SP)
                            if (c.T4 != 0U)
                            {
                                c.A1 = c.S0;
                                c.RA = 0x800401ECU;
                                func_8003E370(c, m);
                                c.A0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                                c.S2 = c.V0;
                                c.RA = 0x800401F8U;
                                func_8003E218(c, m);
                                c.S3 = c.V0;
                                // (S3 + 0xFFFF) >> 16 rounds S3 up to whole 0x10000 units and
                                // indexes the signed halfword table at 0x80090000+29876; that
                                // entry plus 360 is the threshold. Example: S3 = 0x18000 gives
                                // 0x27FFF >> 16 = 2, the third entry. S2 at or above the threshold
                                // passes.
                                c.V0 = 65535U;
                                c.V0 = ADD32(c.S3, c.V0);
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V0 = c.V0 << 1;
                                c.At = 2148073472U; // 0x80090000
                                c.At = ADD32(c.At, c.V0);
                                c.V0 = (uint)(short)pm.ReadU16(c.At + 29876U); // 0x74B4 -> 29876U
                                c.V0 = ADD32(c.V0, 360U);
                                c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
                                if (c.V0 != 0U)
                                {
                                    // Below the threshold, a node without bit 0 of +88 passes. A
                                    // node with that bit needs its +35 record's byte +1 to be 1,
                                    // or the result is 0.
                                    c.A0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                                    c.V0 = pm.ReadU32(c.A0 + 88U);
                                    c.V0 = c.V0 & 1U;
                                    if (c.V0 != 0U)
                                    {
                                        c.V0 = (uint)(sbyte)pm.ReadU8(c.A0 + 35U);
                                        c.V0 = c.V0 << 1;
                                        c.V0 = ADD32(c.V0, c.S0);
                                        c.A1 = pm.ReadU16(c.V0 + 12U);
                                        c.V0 = pm.ReadU32(c.S6 + 100U); // 0x64(S6) -> 100U
                                        c.V1 = pm.ReadU32(c.V0);
                                        c.V0 = c.A1 << 1;
                                        c.V0 = ADD32(c.V0, c.A1);
                                        c.V0 = c.V0 << 2;
                                        c.S1 = ADD32(c.V1, c.V0);
                                        c.V1 = pm.ReadU8(c.S1 + 1U);
                                        c.V0 = 1U;
                                        if (c.V1 != c.V0)
                                        {
                                            c.V0 = 0U;
                                            goto L5;
                                        }
                                        c.V0 = 0U;
                                        c.A1 = c.S0;
                                        c.RA = 0x80040290U;
                                        func_8003E510(c, m);
                                        // A0 = func_8003E510(node, list) - 180 below the word at
                                        // SP+172 gives 0. A word at SP+168 below S3 moves control
                                        // to func_8003FE60, again as a jump.
                                        c.T4 = pm.ReadU32(c.SP + 172U); // 0xAC(R29) -> 172(SP)
                                        c.A0 = SUB32(c.V0, 180U);
                                        c.V0 = (int)c.A0 < (int)c.T4 ? 1u : 0u;
                                        if (c.V0 != 0U)
                                        {
                                            c.V0 = 0U;
                                            goto L5;
                                        }
                                        c.V0 = 0U;
                                        c.T4 = pm.ReadU32(c.SP + 168U); // 0xA8(R29) -> 168(SP)
                                        c.V0 = (int)c.T4 < (int)c.S3 ? 1u : 0u;
                                        if (c.V0 != 0U)
                                        {
                                            func_8003FE60(c, m);
                                            return;
                                        }
                                        // When S3 and the SP+168 word are both zero, the node's
                                        // +40 halfword is compared with that of the object at
                                        // SP+24. If the node's is larger and A0 equals the SP+172
                                        // word exactly, the result is 0.
                                        if (c.S3 == c.T4 && c.S3 == 0U)
                                        {
                                            c.T4 = pm.ReadU32(c.SP + 24U); // 0x18(R29) -> 24(SP)
                                            c.V0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                                            c.V1 = pm.ReadU16(c.T4 + 40U);
                                            c.V0 = pm.ReadU16(c.V0 + 40U);
                                            c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
                                            if (c.V1 != 0U)
                                            {
                                                c.T4 = pm.ReadU32(c.SP + 172U); // 0xAC(R29) -> 172(SP)
                                                if (c.A0 == c.T4)
                                                {
                                                    c.V0 = 0U;
                                                    goto L5;
                                                }
                                                c.V0 = 0U;
                                            }
                                        }
                                    }
                                }
                            }
                        // Each passing element arrives here. T4 is restored to the cursor from
                        // SP+104 because the checks above reuse T4 for other stack words; on the
                        // empty-list path it still holds the cursor read at the loop top.
                        L0:
                            c.T4 = pm.ReadU32(c.SP + 104U); // 0x68(R29) -> 104(SP)
                        }
                        c.V0 = pm.ReadU8(c.S5);
                        c.S4 = ADD32(c.S4, 1U);
                        // The cursor steps 2 bytes per element and is written back to SP+104 both
                        // when the loop continues and after the last element.
                        c.T4 = ADD32(c.T4, 2U);
                        c.V0 = (int)c.S4 < (int)c.V0 ? 1u : 0u;
                        if (c.V0 == 0U)
                        {
                            break;
                        }
                        pm.WriteU32(c.SP + 104U, c.T4); // 0x68(R29) -> 104(SP)
                    }
                    pm.WriteU32(c.SP + 104U, c.T4); // 0x68(R29) -> 104(SP)
                }
            }
            // The S7 array is walked the same way, starting at S7 + 2 + (SP+40 word)*8, with its
            // cursor in S3 instead of a stack slot.
            if (c.S7 != 0U)
            {
                c.V0 = pm.ReadU8(c.S7);
                if ((int)c.V0 <= 0)
                {
                    c.S4 = 0U;
                }
                else
                {
                    c.S4 = 0U;
                    c.T4 = pm.ReadU32(c.SP + 40U); // 0x28(R29) -> 40(SP)
                    c.V0 = c.T4 << 3;
                    c.V0 = ADD32(c.V0, c.S7);
                    c.S3 = ADD32(c.V0, 2U);
                    bool doLoop_func_8004001C_6 = true;
                    while (doLoop_func_8004001C_6)
                    {
                        Interrupts.Poll(c, m); // POLL @ func_8004001C - straight-line loop back-edge
                        c.A0 = pm.ReadU16(c.S3);
                        c.V0 = pm.ReadU32(c.S6 + 100U); // 0x64(S6) -> 100U
                        c.V1 = pm.ReadU32(c.V0 + 4U);
                        c.V0 = c.A0 << 3;
                        c.V0 = ADD32(c.V0, c.A0);
                        c.V0 = c.V0 << 2;
                        c.S0 = ADD32(c.V1, c.V0);
                        c.V1 = ADD32(c.S0, 4U);
                        c.V0 = pm.ReadU32(c.S0);
                        if (c.V0 != c.V1)
                        {
                            // S1 is the +35 record only when some of bits 0-3 of +88 are set, and
                            // 0 otherwise. If bits 1-3 are set, that record's byte +1 must be 2 or
                            // the result is 0.
                            c.V1 = pm.ReadU32(c.S0 + 8U);
                            c.V0 = pm.ReadU32(c.V1 + 88U);
                            c.V0 = c.V0 & 15U;
                            if (c.V0 == 0U)
                            {
                                pm.WriteU32(c.SP + 16U, c.V1); // 0x10(R29) -> 16(SP)
                            }
                            else
                            {
                                pm.WriteU32(c.SP + 16U, c.V1); // 0x10(R29) -> 16(SP)
                                c.V0 = (uint)(sbyte)pm.ReadU8(c.V1 + 35U);
                                c.V0 = c.V0 << 1;
                                c.V0 = ADD32(c.V0, c.S0);
                                c.A1 = pm.ReadU16(c.V0 + 12U);
                                c.V0 = pm.ReadU32(c.S6 + 100U); // 0x64(S6) -> 100U
                                c.V1 = pm.ReadU32(c.V0);
                                c.V0 = c.A1 << 1;
                                c.V0 = ADD32(c.V0, c.A1);
                                c.V0 = c.V0 << 2;
                                c.S1 = ADD32(c.V1, c.V0);
                                goto L1;
                            }
                            c.S1 = 0U;
                            L1:
                            c.A0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                            c.V0 = pm.ReadU32(c.A0 + 88U);
                            c.V0 = c.V0 & 14U;
                            if (c.V0 == 0U)
                            {
                                c.V0 = 2U;
                            }
                            else
                            {
                                c.V0 = 2U;
                                c.V1 = pm.ReadU8(c.S1 + 1U);
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 0U;
                                    goto L2;
                                }
                                c.V0 = 0U;
                                goto L5;
                            }
                            // With bits 1-3 clear, the distance test runs only when the word at
                            // SP+72 is nonzero, using the same threshold formula as the S5 loop.
                            c.T4 = pm.ReadU32(c.SP + 72U); // 0x48(R29) -> 72(SP)
                            if (c.T4 != 0U)
                            {
                                c.A1 = c.S0;
                                c.RA = 0x80040414U;
                                func_8003E370(c, m);
                                c.A0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                                c.S2 = c.V0;
                                c.RA = 0x80040420U;
                                func_8003E218(c, m);
                                c.V1 = 65535U;
                                c.V0 = ADD32(c.V0, c.V1);
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V0 = c.V0 << 1;
                                c.At = 2148073472U; // 0x80090000
                                c.At = ADD32(c.At, c.V0);
                                c.V0 = (uint)(short)pm.ReadU16(c.At + 29876U); // 0x74B4 -> 29876U
                                c.V0 = ADD32(c.V0, 360U);
                                c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
                                if (c.V0 == 0U)
                                {
                                    c.A0 = c.S6;
                                }
                                else
                                {
                                    c.A0 = c.S6;
                                    c.V0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                                    // Below the threshold, func_80036864 is called with the
                                    // context, the word at SP+32 and the node's +36 byte advanced
                                    // by two modulo 4 (1 becomes 3). A result of 4 is treated as 3
                                    // when flag 0x800 of +88 is set.
                                    c.A2 = pm.ReadU8(c.V0 + 36U);
                                    c.A1 = pm.ReadU32(c.SP + 32U); // 0x20(R29) -> 32(SP)
                                    c.A2 = ADD32(c.A2, 2U);
                                    c.A2 = c.A2 & 3U;
                                    c.RA = 0x8004046CU;
                                    func_80036864(c, m);
                                    c.V1 = c.V0;
                                    c.V0 = 4U;
                                    if (c.V1 != c.V0)
                                    {
                                        c.V0 = 3U;
                                    }
                                    else
                                    {
                                        c.V0 = 3U;
                                        c.V0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                                        c.V0 = pm.ReadU32(c.V0 + 88U);
                                        c.V0 = c.V0 & 2048U;
                                        if (c.V0 == 0U)
                                        {
                                            c.V0 = 3U;
                                        }
                                        else
                                        {
                                            c.V0 = 3U;
                                            c.V1 = 3U;
                                        }
                                    }
                                    // On 3, a node with flag 0x10 clear and a nonzero S1 whose
                                    // byte +1 is 0 makes the result 0; every other outcome passes
                                    // the element.
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                                        c.V0 = pm.ReadU32(c.V0 + 88U);
                                        c.V0 = c.V0 & 16U;
                                        if (c.V0 == 0U && c.S1 != 0U)
                                        {
                                            c.V0 = pm.ReadU8(c.S1 + 1U);
                                            if (c.V0 == 0U)
                                            {
                                                c.V0 = 0U;
                                                goto L5;
                                            }
                                            c.V0 = 0U;
                                        }
                                    }
                                }
                            }
                        }
                        L2:
                        c.V0 = pm.ReadU8(c.S7);
                        c.S4 = ADD32(c.S4, 1U);
                        c.V0 = (int)c.S4 < (int)c.V0 ? 1u : 0u;
                        if (c.V0 == 0U)
                        {
                            break;
                        }
                        c.S3 = ADD32(c.S3, 2U);
                    }
                    c.S3 = ADD32(c.S3, 2U);
                }
            }
            // A null FP array ends the function with 1, since reaching this point means every
            // earlier element passed.
            if (c.FP == 0U)
            {
                c.V0 = 1U;
                goto L5;
            }
            c.V0 = 1U;
            c.V0 = pm.ReadU8(c.FP);
            if ((int)c.V0 <= 0)
            {
                c.S4 = 0U;
            }
            else
            {
                c.S4 = 0U;
                // The FP array starts at FP + 2 + (SP+48 word)*8 and uses S3 as its cursor.
                c.T4 = pm.ReadU32(c.SP + 48U); // 0x30(R29) -> 48(SP)
                c.V0 = c.T4 << 3;
                c.V0 = ADD32(c.V0, c.FP);
                c.S3 = ADD32(c.V0, 2U);
                bool doLoop_func_8004001C_8 = true;
                while (doLoop_func_8004001C_8)
                {
                    Interrupts.Poll(c, m); // POLL @ func_8004001C - straight-line loop back-edge
                    c.A0 = pm.ReadU16(c.S3);
                    c.V0 = pm.ReadU32(c.S6 + 100U); // 0x64(S6) -> 100U
                    c.V1 = pm.ReadU32(c.V0 + 4U);
                    c.V0 = c.A0 << 3;
                    c.V0 = ADD32(c.V0, c.A0);
                    c.V0 = c.V0 << 2;
                    c.S0 = ADD32(c.V1, c.V0);
                    c.V1 = ADD32(c.S0, 4U);
                    c.V0 = pm.ReadU32(c.S0);
                    if (c.V0 != c.V1)
                    {
                        c.V1 = pm.ReadU32(c.S0 + 8U);
                        c.V0 = pm.ReadU32(c.V1 + 88U);
                        c.V0 = c.V0 & 15U;
                        if (c.V0 == 0U)
                        {
                            pm.WriteU32(c.SP + 16U, c.V1); // 0x10(R29) -> 16(SP)
                        }
                        else
                        {
                            pm.WriteU32(c.SP + 16U, c.V1); // 0x10(R29) -> 16(SP)
                            c.V0 = (uint)(sbyte)pm.ReadU8(c.V1 + 35U);
                            c.V0 = c.V0 << 1;
                            c.V0 = ADD32(c.V0, c.S0);
                            c.A1 = pm.ReadU16(c.V0 + 12U);
                            c.V0 = pm.ReadU32(c.S6 + 100U); // 0x64(S6) -> 100U
                            c.V1 = pm.ReadU32(c.V0);
                            c.V0 = c.A1 << 1;
                            c.V0 = ADD32(c.V0, c.A1);
                            c.V0 = c.V0 << 2;
                            c.S1 = ADD32(c.V1, c.V0);
                            goto L3;
                        }
                        c.S1 = 0U;
                        L3:
                        c.A0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                        c.V0 = pm.ReadU32(c.A0 + 88U);
                        c.V0 = c.V0 & 14U;
                        // Here, set bits 1-3 fail at once when the word at SP+56 is nonzero.
                        // Otherwise byte +1 of the S1 record must be 2 for the element to pass.
                        if (c.V0 != 0U)
                        {
                            c.T4 = pm.ReadU32(c.SP + 56U); // 0x38(R29) -> 56(SP)
                            if (c.T4 != 0U)
                            {
                                c.V0 = 0U;
                                goto L5;
                            }
                            c.V0 = 0U;
                            c.V1 = pm.ReadU8(c.S1 + 1U);
                            c.V0 = 2U;
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 0U;
                                goto L4;
                            }
                            c.V0 = 0U;
                            goto L5;
                        }
                        // In this loop the distance test runs when the word at SP+72 is zero, the
                        // opposite of the S7 loop, and uses the same threshold and func_80036864
                        // mapping.
                        c.T4 = pm.ReadU32(c.SP + 72U); // 0x48(R29) -> 72(SP)
                        if (c.T4 == 0U)
                        {
                            c.A1 = c.S0;
                            c.RA = 0x800405FCU;
                            func_8003E370(c, m);
                            c.A0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                            c.S2 = c.V0;
                            c.RA = 0x80040608U;
                            func_8003E218(c, m);
                            c.V1 = 65535U;
                            c.V0 = ADD32(c.V0, c.V1);
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 << 1;
                            c.At = 2148073472U; // 0x80090000
                            c.At = ADD32(c.At, c.V0);
                            c.V0 = (uint)(short)pm.ReadU16(c.At + 29876U); // 0x74B4 -> 29876U
                            c.V0 = ADD32(c.V0, 360U);
                            c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
                            if (c.V0 == 0U)
                            {
                                c.A0 = c.S6;
                            }
                            else
                            {
                                c.A0 = c.S6;
                                c.V0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                                c.A2 = pm.ReadU8(c.V0 + 36U);
                                c.A1 = pm.ReadU32(c.SP + 32U); // 0x20(R29) -> 32(SP)
                                c.A2 = ADD32(c.A2, 2U);
                                c.A2 = c.A2 & 3U;
                                c.RA = 0x80040654U;
                                func_80036864(c, m);
                                c.V1 = c.V0;
                                c.V0 = 4U;
                                if (c.V1 != c.V0)
                                {
                                    c.V0 = 3U;
                                }
                                else
                                {
                                    c.V0 = 3U;
                                    c.V0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                                    c.V0 = pm.ReadU32(c.V0 + 88U);
                                    c.V0 = c.V0 & 2048U;
                                    if (c.V0 == 0U)
                                    {
                                        c.V0 = 3U;
                                    }
                                    else
                                    {
                                        c.V0 = 3U;
                                        c.V1 = 3U;
                                    }
                                }
                                // On 3 with flag 0x10 clear and a nonzero S1, a byte +1 other than
                                // 2 moves control to func_8003FE60. A 2 passes only when the word
                                // at SP+64 is nonzero; otherwise the result is 0.
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = pm.ReadU32(c.SP + 16U); // 0x10(R29) -> 16(SP)
                                    c.V0 = pm.ReadU32(c.V0 + 88U);
                                    c.V0 = c.V0 & 16U;
                                    if (c.V0 == 0U)
                                    {
                                        if (c.S1 == 0U)
                                        {
                                            c.V0 = 2U;
                                        }
                                        else
                                        {
                                            c.V0 = 2U;
                                            c.V1 = pm.ReadU8(c.S1 + 1U);
                                            if (c.V1 != c.V0)
                                            {
                                                func_8003FE60(c, m);
                                                return;
                                            }
                                            c.T4 = pm.ReadU32(c.SP + 64U); // 0x40(R29) -> 64(SP)
                                            if (c.T4 == 0U)
                                            {
                                                c.V0 = 0U;
                                                goto L5;
                                            }
                                            c.V0 = 0U;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    L4:
                    c.V0 = pm.ReadU8(c.FP);
                    c.S4 = ADD32(c.S4, 1U);
                    c.V0 = (int)c.S4 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0U)
                    {
                        break;
                    }
                    c.S3 = ADD32(c.S3, 2U);
                }
                c.S3 = ADD32(c.S3, 2U);
            }
            // All elements of the arrays that were present passed, so the result is 1.
            c.V0 = 1U;
            // Every path that returns here, with its result in V0, restores RA, FP and S0-S7 from
            // the top of the frame and pops all 152 bytes.
            L5:
            c.RA = pm.ReadU32(c.SP + 148U);
            c.FP = pm.ReadU32(c.SP + 144U);
            c.S7 = pm.ReadU32(c.SP + 140U);
            c.S6 = pm.ReadU32(c.SP + 136U);
            c.S5 = pm.ReadU32(c.SP + 132U);
            c.S4 = pm.ReadU32(c.SP + 128U);
            c.S3 = pm.ReadU32(c.SP + 124U);
            c.S2 = pm.ReadU32(c.SP + 120U);
            c.S1 = pm.ReadU32(c.SP + 116U);
            c.S0 = pm.ReadU32(c.SP + 112U);
            c.SP = ADD32(c.SP, 152U);
        }

        // MIPS ADDU/SUBU: 32-bit arithmetic that wraps.
        private static uint ADD32(uint a, uint b) => unchecked(a + b);
        /// <summary>
        /// unchecked keeps the wrap even when the build turns on checked arithmetic; SUB32 serves
        /// the subtraction of 180 from func_8003E510's value.
        /// </summary>
        private static uint SUB32(uint a, uint b) => unchecked(a - b);
    }
}
