/*
 * Runs one step for the object whose address arrives in A0, using an indexed structure at A1, two
 * values in A2 and A3 that are only forwarded, and a fifth argument on the caller's stack. It
 * measures how far a global counter has moved since the object's last step and clamps that to at
 * most 6. It then picks a 36-byte record from a table reachable through the fifth argument, and
 * feeds the object, the record and the delta through a chain of helpers, several of which can end
 * the step early. Depending on flag bits, it may also pick a second record, count its used slots
 * and call func_8003E7A4 or func_8003E748 with values chosen by thresholds. Every exit writes the
 * current counter back into the object, and locals in the frame carry results between stages.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

#pragma warning disable CS0219 // Variable is assigned but its value is never used

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Takes its inputs in A0–A3 plus the word at the caller's SP+16, and restores S0–S7, FP and RA
    /// before returning. Its effects are the memory writes made here and by the helpers it calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80038400(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // before any register or memory changes.
        var memory = (PSMemory)m;
        // Reserves a 200-byte frame. Saved registers go to SP+160..196 and locals to SP+40..152.
        // SP+16..36 are the outgoing slots for a callee's fifth and later arguments, so the
        // caller's fifth argument is read at SP+216 (200 + 16).
        c.SP -= 200u;
        memory.WriteU32(c.SP + 164u, (uint)c.S1);
        // S1 keeps the object pointer and S6 the A1 structure for the whole method; their old
        // values are stored first so the epilogue can restore them.
        c.S1 = c.A0;
        memory.WriteU32(c.SP + 184u, (uint)c.S6);
        c.S6 = c.A1;
        memory.WriteU32(c.SP + 196u, (uint)c.RA);
        memory.WriteU32(c.SP + 192u, (uint)c.FP);
        memory.WriteU32(c.SP + 188u, (uint)c.S7);
        memory.WriteU32(c.SP + 180u, (uint)c.S5);
        memory.WriteU32(c.SP + 176u, (uint)c.S4);
        memory.WriteU32(c.SP + 172u, (uint)c.S3);
        memory.WriteU32(c.SP + 168u, (uint)c.S2);
        memory.WriteU32(c.SP + 160u, (uint)c.S0);
        // A2 and A3 are parked in the frame because every call overwrites the A registers; they
        // are later copied into callees' arguments and nothing else.
        memory.WriteU32(c.SP + 56u, (uint)c.A2);
        memory.WriteU32(c.SP + 64u, (uint)c.A3);
        // Each RA assignment gives the callee the return address a jump-and-link would have set. A
        // nonzero V0 from func_8003AE30 skips all work and goes to the epilogue, which still
        // refreshes the object's stored counter.
        c.RA = 0x80038440u;
        func_8003AE30(c, m);
        if (c.V0 == 0)
        {
            c.A0 = c.S1;
            c.RA = 0x80038450u;
            // FP keeps this result for the rest of the method and is refreshed only when
            // func_8003C960 returns nonzero further down.
            func_8003E218(c, m);
            c.V1 = 0x800A0000u;
            // Global counter word at 0x800A13DC (0x800A0000 + 5084); the epilogue writes the same
            // word into the object at offset 172.
            c.V1 = memory.ReadU32(c.V1 + 5084u);
            c.FP = c.V0;
            // Clears the locals that later stages test. SP+136 marks a bits-3–5 match, SP+144 and
            // SP+152 record func_8003E7A4 calls, and SP+96 counts used slots. SP+88 holds a
            // secondary value, and SP+40 and SP+44 are out-words.
            memory.WriteU32(c.SP + 152u, 0u);
            memory.WriteU32(c.SP + 144u, 0u);
            memory.WriteU32(c.SP + 136u, 0u);
            memory.WriteU32(c.SP + 96u, 0u);
            c.V0 = memory.ReadU32(c.S1 + 172u);
            // S0 starts at 0x1D4C0 (120000) and keeps that value unless the second-record path
            // through func_8003E440 and func_8003E510 replaces it; it is compared with FP-based
            // limits later.
            c.S0 = 0x10000u;
            c.S0 |= 0xD4C0u;
            memory.WriteU32(c.SP + 88u, 0u);
            memory.WriteU32(c.SP + 44u, 0u);
            memory.WriteU32(c.SP + 40u, 0u);
            // Elapsed count is the global counter minus the value the previous call stored at
            // offset 172. The signed test clamps it to at most 6: 1005 − 1000 gives 5, 1020 − 1000
            // gives 6, and a negative difference passes through unchanged. SP+112 holds this delta
            // for the helpers.
            c.V1 = c.V1 - c.V0;
            c.V0 = (uint)(((int)c.V1 < 7) ? 1u : 0u);
            if (c.V0 != 0)
            {
                memory.WriteU32(c.SP + 112u, (uint)c.V1);
            }
            else
            {
                memory.WriteU32(c.SP + 112u, (uint)c.V1);
                c.T0 = 6u;
                memory.WriteU32(c.SP + 112u, (uint)c.T0);
            }
            // The delta is added to the halfword at offset 38 on both branches; the ushort store
            // truncates the sum, so it wraps past 0xFFFF.
            c.V0 = memory.ReadU16(c.S1 + 38u);
            c.T0 = memory.ReadU32(c.SP + 112u);
            c.V1 = memory.ReadU32(c.S1 + 88u);
            c.V0 = c.V0 + c.T0;
            // Flag bit 0x400 at offset 88 chooses how the record index is found. When set, it is
            // the halfword at S6+18 (byte 37 zero) or S6+20 (byte 37 nonzero). When clear, byte 37
            // selects an 8-byte row at S6 and the signed halfword at offset 104 a 2-byte column.
            c.V1 = c.V1 & 0x400u;
            if (c.V1 == 0)
            {
                memory.WriteU16(c.S1 + 38u, (ushort)c.V0);
            }
            else
            {
                memory.WriteU16(c.S1 + 38u, (ushort)c.V0);
                c.V0 = memory.ReadU8(c.S1 + 37u);
                if (c.V0 == 0)
                {
                    c.A0 = memory.ReadU16(c.S6 + 18u);
                    goto L0;
                }
                c.A0 = memory.ReadU16(c.S6 + 20u);
                goto L0;
            }
            c.V0 = memory.ReadU8(c.S1 + 37u);
            // Example for the bit-clear case: byte 37 = 1 and offset 104 = 2 read the halfword at
            // S6 + 8 + 4 + 2 = S6+14.
            c.V1 = (uint)(short)memory.ReadU16(c.S1 + 104u);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.S6;
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = memory.ReadU16(c.V0 + 2u);
            L0:
            c.T0 = memory.ReadU32(c.SP + 216u);
            c.V0 = memory.ReadU32(c.T0 + 100u);
            c.V1 = memory.ReadU32(c.V0 + 4u);
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S2 = c.V1 + c.V0;
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.RA = 0x8003852Cu;
            // func_8003E370 takes the object and the record. Its result stays at SP+120, is later
            // compared with table entries and is passed to several helpers.
            func_8003E370(c, m);
            // func_8003B8BC gets the fifth argument in A2 and the saved A2 in A3. Its stack slots
            // carry the saved A3, the func_8003E370 result, the delta and the address of out-word
            // SP+40. A nonzero return ends the step.
            c.A2 = memory.ReadU32(c.SP + 216u);
            c.A3 = memory.ReadU32(c.SP + 56u);
            c.T0 = memory.ReadU32(c.SP + 64u);
            memory.WriteU32(c.SP + 120u, (uint)c.V0);
            memory.WriteU32(c.SP + 16u, (uint)c.T0);
            c.T0 = memory.ReadU32(c.SP + 120u);
            memory.WriteU32(c.SP + 20u, (uint)c.T0);
            c.T0 = memory.ReadU32(c.SP + 112u);
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.V0 = c.SP + 40u;
            memory.WriteU32(c.SP + 28u, (uint)c.V0);
            memory.WriteU32(c.SP + 24u, (uint)c.T0);
            c.RA = 0x80038568u;
            func_8003B8BC(c, m);
            if (c.V0 == 0)
            {
                // A nonzero SP+40 makes the record selection run again. It rereads flag word 88,
                // byte 37 and offset 104 from the object instead of reusing earlier values, and
                // recomputes S2 and SP+120 for the new record.
                c.V0 = memory.ReadU32(c.SP + 40u);
                if (c.V0 != 0)
                {
                    c.V0 = memory.ReadU32(c.S1 + 88u);
                    c.V0 = c.V0 & 0x400u;
                    if (c.V0 != 0)
                    {
                        c.V0 = memory.ReadU8(c.S1 + 37u);
                        if (c.V0 == 0)
                        {
                            c.A0 = memory.ReadU16(c.S6 + 18u);
                        }
                        else
                        {
                            c.A0 = memory.ReadU16(c.S6 + 20u);
                        }
                    }
                    else
                    {
                        c.V0 = memory.ReadU8(c.S1 + 37u);
                        c.V1 = (uint)(short)memory.ReadU16(c.S1 + 104u);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.S6;
                        c.V1 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = memory.ReadU16(c.V0 + 2u);
                    }
                    c.T0 = memory.ReadU32(c.SP + 216u);
                    c.V0 = memory.ReadU32(c.T0 + 100u);
                    c.V1 = memory.ReadU32(c.V0 + 4u);
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S2 = c.V1 + c.V0;
                    c.A0 = c.S1;
                    c.A1 = c.S2;
                    c.RA = 0x80038608u;
                    func_8003E370(c, m);
                    memory.WriteU32(c.SP + 120u, (uint)c.V0);
                }
                // func_8003A9B0 runs only when flag bits 1–3 (mask 0xE) are all clear. Its slots
                // carry the saved A2 and A3, SP+120, FP, the delta and the address of out-word
                // SP+44; a nonzero return ends the step.
                c.V0 = memory.ReadU32(c.S1 + 88u);
                c.V0 = c.V0 & 0xEu;
                if (c.V0 != 0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.T0 = memory.ReadU32(c.SP + 56u);
                    c.A3 = memory.ReadU32(c.SP + 216u);
                    memory.WriteU32(c.SP + 16u, (uint)c.T0);
                    c.T0 = memory.ReadU32(c.SP + 64u);
                    memory.WriteU32(c.SP + 20u, (uint)c.T0);
                    c.T0 = memory.ReadU32(c.SP + 120u);
                    memory.WriteU32(c.SP + 24u, (uint)c.T0);
                    c.T0 = memory.ReadU32(c.SP + 112u);
                    c.A1 = c.S2;
                    c.A2 = c.S6;
                    c.V0 = c.SP + 44u;
                    memory.WriteU32(c.SP + 28u, (uint)c.FP);
                    memory.WriteU32(c.SP + 36u, (uint)c.V0);
                    memory.WriteU32(c.SP + 32u, (uint)c.T0);
                    c.RA = 0x80038664u;
                    func_8003A9B0(c, m);
                    if (c.V0 != 0)
                    {
                        goto L15;
                    }
                }
                // The low four flag bits decide whether a second record is looked up. When all
                // four are clear, S3, S4, S5, S7 and SP+72, SP+80, SP+104 are zeroed below and
                // only the first record is used.
                c.A2 = memory.ReadU32(c.S1 + 88u);
                c.V0 = c.A2 & 0xFu;
                if (c.V0 == 0)
                {
                    c.S7 = 0u;
                }
                else
                {
                    c.S7 = 0u;
                    // The signed byte at offset 35, n, selects the halfword at record offset 12 +
                    // 2n (n = 1 reads S2+14). That halfword indexes 12-byte entries in the table
                    // whose address is the first word of the fifth argument's offset-100
                    // structure. SP+104 keeps the entry address.
                    c.A3 = (uint)(sbyte)memory.ReadU8(c.S1 + 35u);
                    c.V0 = c.A3 << 1;
                    c.V0 = c.V0 + c.S2;
                    c.V1 = memory.ReadU16(c.V0 + 12u);
                    c.T0 = memory.ReadU32(c.SP + 216u);
                    c.A1 = memory.ReadU32(c.T0 + 100u);
                    c.A0 = memory.ReadU32(c.A1);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.A0 = c.A0 + c.V0;
                    memory.WriteU32(c.SP + 104u, (uint)c.A0);
                    c.A0 = memory.ReadU8(c.A0);
                    // SP+72 becomes 1, or −1 (uint.MaxValue) when bit 7 of the entry's first byte
                    // is set; it is later passed to func_8003B100 and the call after it.
                    c.T0 = 1u;
                    c.V0 = c.A0 & 0x80u;
                    if (c.V0 == 0)
                    {
                        memory.WriteU32(c.SP + 72u, (uint)c.T0);
                    }
                    else
                    {
                        memory.WriteU32(c.SP + 72u, (uint)c.T0);
                        c.T0 = uint.MaxValue;
                        memory.WriteU32(c.SP + 72u, (uint)c.T0);
                    }
                    c.V1 = memory.ReadU8(c.S1 + 36u);
                    // Bits 3–5 of the same byte go to SP+80, and SP+136 becomes 1 when they equal
                    // the object's byte 36. For byte 0x2A, (0x2A >> 3) & 7 = 5.
                    c.V0 = c.A0 >> 3;
                    c.V0 = c.V0 & 0x7u;
                    if (c.V0 != c.V1)
                    {
                        memory.WriteU32(c.SP + 80u, (uint)c.V0);
                    }
                    else
                    {
                        memory.WriteU32(c.SP + 80u, (uint)c.V0);
                        c.T0 = 1u;
                        memory.WriteU32(c.SP + 136u, (uint)c.T0);
                    }
                    // With flag bit 2 set, control jumps straight to the func_8003B100 call with
                    // SP+104 and SP+72 already filled. This skips the second-record lookup, the
                    // func_8003E7A4 stages and func_8003C960 through func_8003C298.
                    c.V0 = c.A2 & 0x4u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.S2 + c.A3;
                        goto L14;
                    }
                    c.V0 = c.S2 + c.A3;
                    // Byte 18 + n of the first record picks a 24-byte entry (byte*3*8) from the
                    // table at offset 8 of the same structure. S5 keeps the byte and S3 the entry
                    // address for func_80036BF0 and func_8003FB20.
                    c.S5 = memory.ReadU8(c.V0 + 18u);
                    c.V1 = memory.ReadU32(c.A1 + 8u);
                    c.V0 = c.S5 << 1;
                    c.V0 = c.V0 + c.S5;
                    c.V0 = c.V0 << 3;
                    c.S3 = c.V1 + c.V0;
                    c.V0 = memory.ReadU8(c.S3 + 1u);
                    c.T0 = memory.ReadU32(c.SP + 80u);
                    // S4 is 1 when the entry's bits 3–5 differ from SP+80 and 0 when they match.
                    // It chooses between the entry's two halves just below, the way byte 37 did
                    // for S6.
                    c.V0 = c.V0 >> 3;
                    c.V0 = c.V0 & 0x7u;
                    c.V0 = c.T0 ^ c.V0;
                    c.S4 = (uint)((c.V0 > 0u) ? 1u : 0u);
                    c.V0 = c.A2 & 0x400u;
                    if (c.V0 != 0)
                    {
                        if (c.S4 == 0)
                        {
                            c.A0 = memory.ReadU16(c.S3 + 18u);
                        }
                        else
                        {
                            c.A0 = memory.ReadU16(c.S3 + 20u);
                        }
                    }
                    else
                    {
                        // With bit 0x400 clear, the column is the low three bits of the 12-byte
                        // entry's first byte and the row is S4. S4 = 1 with low bits 2 reads S3 +
                        // 8 + 4 + 2. The index found gives S7 in the same 36-byte record table as
                        // S2.
                        c.V1 = c.A0 & 0x7u;
                        c.V0 = c.S4 << 3;
                        c.V0 = c.V0 + c.S3;
                        c.V1 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = memory.ReadU16(c.V0 + 2u);
                    }
                    c.T0 = memory.ReadU32(c.SP + 216u);
                    c.V0 = memory.ReadU32(c.T0 + 100u);
                    c.V1 = memory.ReadU32(c.V0 + 4u);
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S7 = c.V1 + c.V0;
                    // Counts into SP+96 how many of the three halfwords at S7+12, +14 and +16
                    // differ from 0xFFFF, with A0 running 0, 1, 2. Interrupts.Poll runs once per
                    // pass.
                    c.A0 = 0u;
                    c.A1 = 0xFFFFu;
                    c.V1 = c.S7;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = memory.ReadU16(c.V1 + 12u);
                        if (c.V0 != c.A1)
                        {
                            c.T0 = memory.ReadU32(c.SP + 96u);
                            c.T0 = c.T0 + 1u;
                            memory.WriteU32(c.SP + 96u, (uint)c.T0);
                        }
                        c.A0 = c.A0 + 1u;
                        c.V0 = (uint)(((int)c.A0 < 3) ? 1u : 0u);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 2u;
                    }
                    c.V1 = c.V1 + 2u;
                    // func_8003F7CC is consulted only when SP+136 is set and the second record has
                    // at least one used slot. All other cases go to L1 or L2, which reach the same
                    // func_8003E510 call with identical arguments.
                    c.T0 = memory.ReadU32(c.SP + 136u);
                    if (c.T0 == 0)
                    {
                        goto L1;
                    }
                    c.T0 = memory.ReadU32(c.SP + 96u);
                    if (c.T0 == 0)
                    {
                        c.A0 = c.S1;
                        goto L2;
                    }
                    // A0 is set to S1 and then replaced, so func_8003F7CC receives only the second
                    // record.
                    c.A0 = c.S1;
                    c.A0 = c.S7;
                    c.RA = 0x800387FCu;
                    func_8003F7CC(c, m);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.SP + 48u;
                        goto L1;
                    }
                    // On a nonzero result, func_8003D0C0 fills the word at SP+48, which feeds
                    // func_8003E218 (kept in SP+88) and func_8003E440. S0 becomes func_8003E510 on
                    // the object and second record minus the func_8003E440 result.
                    c.A0 = c.SP + 48u;
                    c.A1 = c.S7;
                    c.RA = 0x8003880Cu;
                    func_8003D0C0(c, m);
                    c.A0 = memory.ReadU32(c.SP + 48u);
                    c.RA = 0x80038818u;
                    func_8003E218(c, m);
                    c.A0 = memory.ReadU32(c.SP + 48u);
                    c.A1 = c.S7;
                    memory.WriteU32(c.SP + 88u, (uint)c.V0);
                    c.RA = 0x80038828u;
                    func_8003E440(c, m);
                    c.A0 = c.S1;
                    c.A1 = c.S7;
                    c.S0 = c.V0;
                    c.RA = 0x80038838u;
                    func_8003E510(c, m);
                    c.S0 = c.V0 - c.S0;
                    goto L1;
                }
                c.S3 = 0u;
                c.S5 = 0u;
                c.S4 = 0u;
                memory.WriteU32(c.SP + 104u, 0u);
                memory.WriteU32(c.SP + 72u, 0u);
                memory.WriteU32(c.SP + 80u, 0u);
                L1:
                c.A0 = c.S1;
                L2:
                c.A1 = c.S2;
                // func_8003E510 on the first record. Its result at SP+128 goes to func_8003C138
                // unless a nonzero func_8003C960 replaces it first.
                c.RA = 0x80038864u;
                func_8003E510(c, m);
                c.V1 = memory.ReadU32(c.S1 + 88u);
                c.V1 = c.V1 & 0x1u;
                if (c.V1 == 0)
                {
                    memory.WriteU32(c.SP + 128u, (uint)c.V0);
                }
                else
                {
                    memory.WriteU32(c.SP + 128u, (uint)c.V0);
                    // With flag bit 0 set, FP rounded up to whole 0x10000 units indexes signed
                    // halfwords at 0x800974B4. FP = 0x18000 gives (0x18000 + 0xFFFF) >> 16 = 2 and
                    // reads the entry at +4. The helper chain runs only when SP+120 is at most
                    // that entry plus 360.
                    c.V0 = 0xFFFFu;
                    c.V0 = c.FP + c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 << 1;
                    c.At = 0x80090000u;
                    c.At = c.At + c.V0;
                    c.V0 = (uint)(short)memory.ReadU16(c.At + 29876u);
                    c.T0 = memory.ReadU32(c.SP + 120u);
                    c.V0 = c.V0 + 0x168u;
                    c.V0 = (uint)(((int)c.V0 < (int)c.T0) ? 1u : 0u);
                    if (c.V0 == 0)
                    {
                        c.A1 = memory.ReadU32(c.SP + 216u);
                        c.A0 = c.S5;
                        c.RA = 0x800388B4u;
                        // func_80036BF0, func_8003FB20 and func_8004071C must each return nonzero;
                        // the first zero jumps to L3 with A1 = 0 and A2 = 0xA3D. func_80036BF0
                        // gets S5 and the fifth argument; func_8003FB20 gets the object, the fifth
                        // argument, S3 and S4.
                        func_80036BF0(c, m);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            c.A1 = 0u;
                            c.A2 = 0xA3Du;
                            goto L3;
                        }
                        c.A1 = memory.ReadU32(c.SP + 216u);
                        c.A2 = c.S3;
                        c.A3 = c.S4;
                        c.RA = 0x800388D8u;
                        func_8003FB20(c, m);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            c.A1 = 0u;
                            c.A2 = 0xA3Du;
                            goto L3;
                        }
                        // A1 for func_8004071C is 2 when SP+136 is set. Otherwise it is 3 when
                        // SP+80 equals (byte 36 + 1) & 3, so byte 36 = 3 needs SP+80 = 0, and 1
                        // for any other value.
                        c.T0 = memory.ReadU32(c.SP + 136u);
                        if (c.T0 != 0)
                        {
                            c.A1 = 2u;
                        }
                        else
                        {
                            c.V0 = memory.ReadU8(c.S1 + 36u);
                            c.T0 = memory.ReadU32(c.SP + 80u);
                            c.V0 = c.V0 + 1u;
                            c.V0 = c.V0 & 0x3u;
                            if (c.T0 != c.V0)
                            {
                                c.A1 = 1u;
                            }
                            else
                            {
                                c.A1 = 1u;
                                c.A1 = 3u;
                            }
                        }
                        // func_8004071C also gets S6 and FP, with SP+120 and the fifth argument in
                        // the stack slots.
                        c.T0 = memory.ReadU32(c.SP + 120u);
                        memory.WriteU32(c.SP + 16u, (uint)c.T0);
                        c.T0 = memory.ReadU32(c.SP + 216u);
                        c.A0 = c.S1;
                        c.A2 = c.S6;
                        c.A3 = c.FP;
                        memory.WriteU32(c.SP + 20u, (uint)c.T0);
                        c.RA = 0x80038944u;
                        func_8004071C(c, m);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            c.A1 = 0u;
                            c.A2 = 0xA3Du;
                            goto L3;
                        }
                        // If all three checks pass and SP+136 is set, no call is made here and
                        // SP+144 stays 0. Otherwise func_8003E7A4 runs with (0x70000, 0xF5C), or
                        // (0, 0xA3D) after a failed check, and SP+144 = 1 skips the block below.
                        c.T0 = memory.ReadU32(c.SP + 136u);
                        if (c.T0 != 0)
                        {
                            c.A1 = 0x70000u;
                            goto L4;
                        }
                        c.A1 = 0x70000u;
                        c.A2 = 0xF5Cu;
                        L3:
                        c.RA = 0x80038974u;
                        func_8003E7A4(c, m);
                        c.T0 = 1u;
                        memory.WriteU32(c.SP + 144u, (uint)c.T0);
                    }
                }
                L4:
                c.T0 = memory.ReadU32(c.SP + 144u);
                if (c.T0 == 0)
                {
                    c.V1 = memory.ReadU32(c.S1 + 88u);
                    c.V0 = c.V1 & 0x1000u;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 & 0x110u;
                    }
                    else
                    {
                        c.V0 = c.V1 & 0x110u;
                        if (c.V0 != 0 || c.FP == 0)
                        {
                            // A1 comes from the byte at S6. Below 2 gives 0x463D7 if bit 7 of S6+1
                            // is set, else 0x70000; exactly 2 gives 0xB0000; 3 or more gives
                            // 0xE0000. Bit 0 of func_80084DF8's result adds 0x10000 in the first
                            // cases, and bit 1 subtracts 0x20000 in the last (result 3 gives
                            // 0xC0000).
                            c.V1 = memory.ReadU8(c.S6);
                            c.V0 = (uint)((c.V1 < 2u) ? 1u : 0u);
                            if (c.V0 == 0)
                            {
                                c.V0 = 2u;
                            }
                            else
                            {
                                c.V0 = 2u;
                                c.V0 = memory.ReadU8(c.S6 + 1u);
                                c.V0 = c.V0 & 0x80u;
                                if (c.V0 != 0)
                                {
                                    c.RA = 0x800389E0u;
                                    func_80084DF8(c, m);
                                    c.V1 = 0x40000u;
                                    c.V1 = c.V1 | 0x63D7u;
                                    c.V0 = c.V0 & 0x1u;
                                    c.V0 = c.V0 << 16;
                                    c.A1 = c.V0 + c.V1;
                                    goto L5;
                                }
                                c.RA = 0x80038A00u;
                                func_80084DF8(c, m);
                                c.V0 = c.V0 & 0x1u;
                                c.V0 = c.V0 << 16;
                                c.V1 = 0x70000u;
                                c.A1 = c.V0 + c.V1;
                                goto L5;
                            }
                            if (c.V1 != c.V0)
                            {
                                c.V0 = (uint)(c.V1 < 3u ? 1u : 0u);
                            }
                            else
                            {
                                c.V0 = (uint)(c.V1 < 3u ? 1u : 0u);
                                c.RA = 0x80038A24u;
                                func_80084DF8(c, m);
                                c.V0 = c.V0 & 0x1u;
                                c.V0 = c.V0 << 16;
                                c.V1 = 0xB0000u;
                                c.A1 = c.V0 + c.V1;
                                goto L5;
                            }
                            if (c.V0 != 0)
                            {
                                c.A1 = 0x70000u;
                            }
                            else
                            {
                                c.A1 = 0x70000u;
                                c.RA = 0x80038A48u;
                                func_80084DF8(c, m);
                                c.V0 = c.V0 & 0x2u;
                                c.V0 = c.V0 << 16;
                                c.V1 = 0xE0000u;
                                c.A1 = c.V1 - c.V0;
                            }
                            L5:
                            c.A0 = c.S1;
                            c.A2 = 0xA3Du;
                            c.RA = 0x80038A64u;
                            func_8003E7A4(c, m);
                        }
                        c.T0 = memory.ReadU32(c.SP + 136u);
                        // When SP+136 is set and the second record had no used slots,
                        // func_8003E7A4 first runs with (0x463D7, 0xA3D) and sets SP+152. Then FP
                        // rounded to the nearest 0x10000 gives n, and S0 is compared with n*120 +
                        // 180. FP = 0x28000 gives n = 3 and a limit of 540.
                        if (c.T0 != 0)
                        {
                            c.T0 = memory.ReadU32(c.SP + 96u);
                            if (c.T0 != 0)
                            {
                                c.A1 = 0x8000u;
                            }
                            else
                            {
                                c.A1 = 0x8000u;
                                c.A0 = c.S1;
                                c.A1 = 0x40000u;
                                c.A1 = c.A1 | 0x63D7u;
                                c.A2 = 0xA3Du;
                                c.RA = 0x80038A98u;
                                func_8003E7A4(c, m);
                                c.T0 = 1u;
                                memory.WriteU32(c.SP + 152u, (uint)c.T0);
                                c.A1 = 0x8000u;
                            }
                            c.V1 = c.FP + c.A1;
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = c.V1 << 4;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V0 = c.V0 + 0xB4u;
                            c.V0 = (uint)(((int)c.S0 < (int)c.V0) ? 1u : 0u);
                            if (c.V0 == 0)
                            {
                                c.V0 = 0xFFFE0000u;
                            }
                            else
                            {
                                // When S0 is below that limit, A1 = SP+88 − 0x20000, forced to 0
                                // unless it is above 0xFFFF. If the object's word at offset 44 is
                                // below A1, only SP+152 is set; otherwise func_8003E7A4 runs with
                                // (A1, 0xCCC). SP+88 = 0x50000 gives A1 = 0x30000.
                                c.V0 = 0xFFFE0000u;
                                c.T0 = memory.ReadU32(c.SP + 88u);
                                c.A1 = c.T0 + c.V0;
                                c.V0 = 0xFFFFu;
                                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1u : 0u);
                                if (c.V0 == 0)
                                {
                                    c.A1 = 0u;
                                }
                                c.V0 = memory.ReadU32(c.S1 + 44u);
                                c.V0 = (uint)(((int)c.V0 < (int)c.A1) ? 1u : 0u);
                                if (c.V0 != 0)
                                {
                                    c.T0 = 1u;
                                    goto L9;
                                }
                                c.T0 = 1u;
                                c.A0 = c.S1;
                                c.A2 = 0xCCCu;
                                goto L8;
                            }
                            // When S0 is at or above the first limit, FP rounded up gives n and
                            // the second limit is n*180 + 360 (FP = 0x28000 gives 900). At or
                            // above it nothing is called. Below it, SP+88 rounded to the nearest
                            // 0x10000 (0x2C000 gives 0x30000), or 0 when not above 0xFFFF, goes to
                            // func_8003E7A4 with 0xCCC.
                            c.A0 = 0xFFFFu;
                            c.V0 = c.FP + c.A0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = c.V0 << 1;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = c.V1 << 4;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + 0x168u;
                            c.V0 = (uint)(((int)c.S0 < (int)c.V0) ? 1u : 0u);
                            if (c.V0 == 0)
                            {
                                goto L10;
                            }
                            c.T0 = memory.ReadU32(c.SP + 88u);
                            c.V0 = (uint)((int)c.A0 < (int)c.T0 ? 1u : 0u);
                            if (c.V0 == 0)
                            {
                                c.A0 = c.S1;
                            }
                            else
                            {
                                c.A0 = c.S1;
                                c.A1 = c.T0 + c.A1;
                                c.A1 = (uint)((int)c.A1 >> 16);
                                c.A1 = c.A1 << 16;
                                goto L6;
                            }
                            c.A1 = 0u;
                            L6:
                            c.A2 = 0xCCCu;
                        }
                        else
                        {
                            // When SP+136 is clear, FP above 0x3FFFF skips to the SP+152 check.
                            // Otherwise A1 is chosen from the byte at S6 as above, and
                            // func_8003E7A4 runs with 0xA3D and sets SP+152.
                            c.T0 = memory.ReadU32(c.SP + 144u);
                            if (c.T0 != 0)
                            {
                                c.V0 = 0x30000u;
                                goto L12;
                            }
                            c.V0 = 0x30000u;
                            c.V0 = c.V0 | 0xFFFFu;
                            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1u : 0u);
                            if (c.V0 != 0)
                            {
                                goto L11;
                            }
                            c.V1 = memory.ReadU8(c.S6);
                            c.V0 = (uint)((c.V1 < 2u) ? 1u : 0u);
                            if (c.V0 == 0)
                            {
                                c.V0 = 2u;
                            }
                            else
                            {
                                c.V0 = 2u;
                                c.V0 = memory.ReadU8(c.S6 + 1u);
                                c.V0 = c.V0 & 0x80u;
                                if (c.V0 != 0)
                                {
                                    c.RA = 0x80038BB8u;
                                    func_80084DF8(c, m);
                                    c.V1 = 0x40000u;
                                    c.V1 = c.V1 | 0x63D7u;
                                    c.V0 = c.V0 & 0x1u;
                                    c.V0 = c.V0 << 16;
                                    c.A1 = c.V0 + c.V1;
                                    goto L7;
                                }
                                c.RA = 0x80038BD8u;
                                func_80084DF8(c, m);
                                c.V0 = c.V0 & 0x1u;
                                c.V0 = c.V0 << 16;
                                c.V1 = 0x70000u;
                                c.A1 = c.V0 + c.V1;
                                goto L7;
                            }
                            if (c.V1 != c.V0)
                            {
                                c.V0 = (uint)(c.V1 < 3u ? 1u : 0u);
                            }
                            else
                            {
                                c.V0 = (uint)(c.V1 < 3u ? 1u : 0u);
                                c.RA = 0x80038BFCu;
                                func_80084DF8(c, m);
                                c.V0 = c.V0 & 0x1u;
                                c.V0 = c.V0 << 16;
                                c.V1 = 0xB0000u;
                                c.A1 = c.V0 + c.V1;
                                goto L7;
                            }
                            if (c.V0 != 0)
                            {
                                c.A1 = 0x70000u;
                            }
                            else
                            {
                                c.A1 = 0x70000u;
                                c.RA = 0x80038C20u;
                                func_80084DF8(c, m);
                                c.V0 = c.V0 & 0x2u;
                                c.V0 = c.V0 << 16;
                                c.V1 = 0xE0000u;
                                c.A1 = c.V1 - c.V0;
                            }
                            L7:
                            c.A0 = c.S1;
                            c.A2 = 0xA3Du;
                        }
                        // Shared call site for the 0xCCC and 0xA3D cases; T0 = 1 then marks SP+152
                        // so the fallback below is skipped.
                        L8:
                        c.RA = 0x80038C40u;
                        func_8003E7A4(c, m);
                        c.T0 = 1u;
                        L9:
                        memory.WriteU32(c.SP + 152u, (uint)c.T0);
                        L10:
                        c.T0 = memory.ReadU32(c.SP + 144u);
                        L11:
                        if (c.T0 != 0)
                        {
                            goto L12;
                        }
                    }
                    // If no call has set SP+152 and out-word SP+44 is still zero, a last
                    // func_8003E7A4 call uses (0x1D0000, 0xF5C). func_8003A9B0 is the only helper
                    // given the address of SP+44.
                    c.T0 = memory.ReadU32(c.SP + 152u);
                    if (c.T0 == 0)
                    {
                        c.V0 = memory.ReadU32(c.SP + 44u);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            c.A1 = 0x1D0000u;
                            c.A2 = 0xF5Cu;
                            c.RA = 0x80038C84u;
                            func_8003E7A4(c, m);
                        }
                    }
                }
                L12:
                c.V0 = memory.ReadU32(c.S1 + 88u);
                c.V0 = c.V0 & 0x100u;
                if (c.V0 != 0)
                {
                    if ((int)c.FP <= 0)
                    {
                        c.V0 = 0xFFFFu;
                    }
                    else
                    {
                        c.V0 = 0xFFFFu;
                        c.V0 = c.FP + c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = c.V0 << 1;
                        c.At = 0x80090000u;
                        c.At = c.At + c.V1;
                        c.V0 = (uint)(short)memory.ReadU16(c.At + 29876u);
                        c.T0 = memory.ReadU32(c.SP + 120u);
                        c.V0 = (uint)(((int)c.T0 < (int)c.V0) ? 1u : 0u);
                        if (c.V0 != 0)
                        {
                            c.At = 0x80090000u;
                            c.At = c.At + c.V1;
                            c.V0 = (uint)(short)memory.ReadU16(c.At + 29940u);
                            c.V0 = (uint)(((int)c.T0 < (int)c.V0) ? 1u : 0u);
                            if (c.V0 == 0)
                            {
                                c.A0 = c.S1;
                            }
                            else
                            {
                                c.A0 = c.S1;
                                c.A1 = 0x170Au;
                                goto L13;
                            }
                            c.A1 = 0xF5Cu;
                            L13:
                            c.RA = 0x80038CFCu;
                            func_8003E748(c, m);
                        }
                    }
                }
                // A nonzero func_8003C960 result refreshes SP+128 from func_8003E510 and FP from
                // func_8003E218, so the calls below use the new values.
                c.A2 = memory.ReadU32(c.SP + 112u);
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.RA = 0x80038D0Cu;
                func_8003C960(c, m);
                if (c.V0 == 0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.A1 = c.S2;
                    c.RA = 0x80038D1Cu;
                    func_8003E510(c, m);
                    memory.WriteU32(c.SP + 128u, (uint)c.V0);
                    c.A0 = c.S1;
                    c.RA = 0x80038D28u;
                    func_8003E218(c, m);
                    c.FP = c.V0;
                }
                // A nonzero func_8003AEA8 result, given the object and the delta, ends the step
                // before the record helpers run.
                c.A1 = memory.ReadU32(c.SP + 112u);
                c.A0 = c.S1;
                c.RA = 0x80038D38u;
                func_8003AEA8(c, m);
                if (c.V0 != 0)
                {
                    c.A0 = c.S1;
                    goto L15;
                }
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.A2 = c.FP;
                c.RA = 0x80038D4Cu;
                // func_8003BC28, func_8003C138 and func_8003C298 run in this order on the first
                // record. S7 (the second record or 0) goes to func_8003C138 on the stack and to
                // func_8003C298 in A2, along with SP+80, SP+104, the saved A2 and A3, and SP+144.
                func_8003BC28(c, m);
                c.A1 = memory.ReadU32(c.SP + 128u);
                c.A2 = memory.ReadU32(c.SP + 80u);
                c.A0 = c.S1;
                c.A3 = c.S2;
                memory.WriteU32(c.SP + 16u, (uint)c.S7);
                c.RA = 0x80038D64u;
                func_8003C138(c, m);
                c.T0 = memory.ReadU32(c.SP + 80u);
                c.A3 = memory.ReadU32(c.SP + 104u);
                memory.WriteU32(c.SP + 16u, (uint)c.T0);
                c.T0 = memory.ReadU32(c.SP + 56u);
                memory.WriteU32(c.SP + 20u, (uint)c.T0);
                c.T0 = memory.ReadU32(c.SP + 64u);
                memory.WriteU32(c.SP + 24u, (uint)c.T0);
                c.T0 = memory.ReadU32(c.SP + 144u);
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.A2 = c.S7;
                memory.WriteU32(c.SP + 28u, (uint)c.T0);
                c.RA = 0x80038DA0u;
                func_8003C298(c, m);
                // Also reached directly from the flag-bit-2 branch. func_8003B100 gets SP+104 and
                // SP+72 in registers, and the saved A2, the saved A3 and FP on the stack.
                L14:
                c.T0 = memory.ReadU32(c.SP + 56u);
                c.A2 = memory.ReadU32(c.SP + 104u);
                c.A3 = memory.ReadU32(c.SP + 72u);
                memory.WriteU32(c.SP + 16u, (uint)c.T0);
                c.T0 = memory.ReadU32(c.SP + 64u);
                c.A0 = c.S1;
                c.A1 = c.S2;
                memory.WriteU32(c.SP + 24u, (uint)c.FP);
                memory.WriteU32(c.SP + 20u, (uint)c.T0);
                c.RA = 0x80038DC8u;
                func_8003B100(c, m);
                // Only a zero func_8003B100 result continues. Flag bit 0x400 then picks
                // func_8003B534 over func_8003B1BC; both get SP+104, SP+72, SP+136, FP and the
                // fifth argument.
                if (c.V0 == 0)
                {
                    c.V0 = memory.ReadU32(c.S1 + 88u);
                    c.V0 = c.V0 & 0x400u;
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S1;
                    }
                    else
                    {
                        c.A0 = c.S1;
                        c.T0 = memory.ReadU32(c.SP + 136u);
                        c.A2 = memory.ReadU32(c.SP + 104u);
                        c.A3 = memory.ReadU32(c.SP + 72u);
                        memory.WriteU32(c.SP + 16u, (uint)c.T0);
                        c.T0 = memory.ReadU32(c.SP + 216u);
                        c.A1 = c.S2;
                        memory.WriteU32(c.SP + 20u, (uint)c.FP);
                        memory.WriteU32(c.SP + 24u, (uint)c.T0);
                        c.RA = 0x80038E08u;
                        func_8003B534(c, m);
                        goto L15;
                    }
                    c.T0 = memory.ReadU32(c.SP + 136u);
                    c.A2 = memory.ReadU32(c.SP + 104u);
                    c.A3 = memory.ReadU32(c.SP + 72u);
                    memory.WriteU32(c.SP + 16u, (uint)c.T0);
                    c.T0 = memory.ReadU32(c.SP + 216u);
                    c.A1 = c.S2;
                    memory.WriteU32(c.SP + 20u, (uint)c.FP);
                    memory.WriteU32(c.SP + 24u, (uint)c.T0);
                    c.RA = 0x80038E34u;
                    func_8003B1BC(c, m);
                }
            }
        }
        // Every path ends here. Storing the current counter at offset 172 resets the base of the
        // next call's elapsed count, early exits included.
        L15:
        c.V0 = 0x800A0000u;
        c.V0 = memory.ReadU32(c.V0 + 5084u);
        memory.WriteU32(c.S1 + 172u, (uint)c.V0);
        // Restores each callee-saved register from the slot it was saved to, then releases the
        // 200-byte frame.
        c.RA = memory.ReadU32(c.SP + 196u);
        c.FP = memory.ReadU32(c.SP + 192u);
        c.S7 = memory.ReadU32(c.SP + 188u);
        c.S6 = memory.ReadU32(c.SP + 184u);
        c.S5 = memory.ReadU32(c.SP + 180u);
        c.S4 = memory.ReadU32(c.SP + 176u);
        c.S3 = memory.ReadU32(c.SP + 172u);
        c.S2 = memory.ReadU32(c.SP + 168u);
        c.S1 = memory.ReadU32(c.SP + 164u);
        c.S0 = memory.ReadU32(c.SP + 160u);
        c.SP = c.SP + 200u;
    }
}
