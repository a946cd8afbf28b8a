/*
 * Runs one update step for the record addressed by S1. It eases the coordinate at +72 toward A1,
 * then passes the rounded 16.16 position at +64/+72 to func_80013E58. It then tests whether the
 * position has passed the limit of its current section, and either picks a new exit through
 * func_80042A08 or calls func_80043D14. It hands the pointer at +116 to func_80014338 and clears
 * it. When S5 ends up set, it runs one of four behaviours chosen by the low two bits of +128, then
 * func_80058580 and a per-object follow-up. All state moves through CpuContext register fields and
 * PSMemory, so callers must load S1, S3, S4, S5, S7, V1 and A1 first; every path except the
 * dispatcher fallback restores the saved registers from the 80-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004304C(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory,
            // since every access below uses PSMemory reads and writes.
            var ps = (PSMemory)m;

            // Snap or step the lane coordinate towards the target lane.
            c.A0 = c.V1 - c.A1;
            // Equal values leave +72 untouched.
            if (c.V1 != c.A1)
            {
                // Absolute value of the difference; the next line compares it with 3 as a signed
                // number to get the snap flag.
                c.V0 = (int)c.A0 >= 0 ? c.A0 : 0u - c.A0;
                c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                bool close = c.V0 != 0u;
                // Computed before the branch so the snap case can store it directly; the step case
                // overwrites V0.
                c.V0 = c.A1 << 16;
                if (!close)
                {
                    // 4294836224 is −131072, i.e. −2.0 in 16.16, so a positive difference (V1
                    // above A1) lowers +72 by 2.0 per call and a negative one raises it by 2.0.
                    // Example: V1 = 10, A1 = 4 gives 6, so 131072 is subtracted.
                    c.V1 = (int)c.A0 >= 0 ? 4294836224u : 131072u;
                    c.V0 = ps.ReadU32(c.S1 + 72u);
                    c.V0 = c.V0 + c.V1;
                }
                // Both the snapped and the stepped value are written here.
                ps.WriteU32(c.S1 + 72u, c.V0);
            }

            c.V0 = ps.ReadU32(c.S1 + 64u);
            // FP records whether the position moved. It starts at 1 and is cleared only when +64
            // still equals S3 and +72 still equals S5; later it decides whether func_8002C888
            // recomputes +68.
            c.FP = 1u;
            // A2 holds 40960 when func_80013E58 is called; it is reset to 0 before the section
            // test.
            c.A2 = 40960u;
            if (c.S3 == c.V0)
            {
                c.V0 = ps.ReadU32(c.S1 + 72u);
                if (c.S5 == c.V0)
                {
                    c.FP = 0u;
                }
            }

            c.A0 = ps.ReadU32(c.S1 + 64u);
            c.S5 = 0u;
            c.A1 = ps.ReadU32(c.S1 + 72u);
            c.V0 = 32768u;
            // Adding 32768 and shifting right 16 rounds each 16.16 coordinate to the nearest whole
            // unit, half up: 163840 (2.5) becomes 3, 98304 (1.5) becomes 2, and −98304 becomes −1.
            c.A0 = c.A0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = c.A1 + c.V0;
            c.A1 = (uint)((int)c.A1 >> 16);
            // RA is loaded with the resume address before every call, matching the value a callee
            // would find in the link register.
            c.RA = 0x800430DCu;
            func_80013E58(c, m);
            // S6 keeps the func_80013E58 result for the tail, where a value below 3000 is stored
            // in +170.
            c.S6 = c.V0;
            c.V0 = (uint)((int)c.S6 < 3000 ? 1 : 0);
            // S5 becomes 1 when the result is below 3000 as a signed value and either nonzero or
            // S4 is set. A result of 0 with S4 clear leaves it 0, and negative results count as
            // below 3000.
            if (c.V0 != 0u && (c.S6 != 0u || c.S4 != 0u))
            {
                c.S5 = 1u;
            }

            c.V0 = ps.ReadU16(c.S1 + 94u);
            c.S5 = (uint)(0u < c.S5 ? 1 : 0);
            c.V1 = ps.ReadU32(c.S1 + 116u);
            c.S3 = 0u;
            // The u16 at +94 is a counter cycling 0 to 7, with 7 wrapping to 0. The section test
            // runs only on a call where it reads 0, unless the marked-entry branch below first
            // forces it to 1.
            c.V0 = c.V0 + 1u;
            c.V0 = c.V0 & 7u;
            ps.WriteU16(c.S1 + 94u, (ushort)c.V0);
            // +116 holds a pointer to a linked record or 0; with 0 the entry chain is skipped and
            // S3 stays 0.
            if (c.V1 != 0u)
            {
                // Indices stored at +50 and +34 are one-based: 0 means no link, and n refers to
                // entry n − 1 of the 52-byte table whose base is read from a global pointer.
                c.V0 = ps.ReadU16(c.V1 + 50u);
                bool hasLink = c.V0 != 0u;
                c.V0 = c.V0 - 1u;
                if (hasLink)
                {
                    c.A0 = c.V0 & 65535u;
                    c.V0 = 32767u;
                    // Indices above 32767 give a null entry instead of an address.
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0u;
                    }
                    else
                    {
                        // Shift-and-add sequence computing index × 52 (3i, 12i, 13i, 52i).
                        // Example: stored 3 → index 2 → offset 104 from the table base.
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = 2148139008u;
                        c.V1 = ps.ReadU32(c.V1 + 5260u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V1 + c.V0;
                    }
                    // Second hop: the first entry's +34 field names the entry kept in S3.
                    c.V0 = ps.ReadU16(c.V0 + 34u);
                    hasLink = c.V0 != 0u;
                    c.V0 = c.V0 - 1u;
                    if (hasLink)
                    {
                        c.A0 = c.V0 & 65535u;
                        c.V0 = 32767u;
                        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                        // S3 stays 0 if the index is above 32767; later checks on S3 treat 0 as no
                        // entry.
                        c.S3 = 0u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.A0 << 1;
                            c.V0 = c.V0 + c.A0;
                            c.V1 = 2148139008u;
                            c.V1 = ps.ReadU32(c.V1 + 5260u);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 2;
                            c.S3 = c.V1 + c.V0;
                        }
                        // Bit 0 of the entry's word at +16 forces the counter at +94 to 1 and sets
                        // S5. The section test is then skipped this call and the tail behaviour
                        // runs.
                        c.V0 = ps.ReadU32(c.S3 + 16u);
                        c.V0 = c.V0 & 1u;
                        bool marked = c.V0 != 0u;
                        c.V0 = 1u;
                        if (marked)
                        {
                            ps.WriteU16(c.S1 + 94u, (ushort)c.V0);
                            c.S5 = 1u;
                        }
                    }
                }
            }

            // Decide whether the vehicle has reached the edge of its current section.
            c.V0 = (uint)(short)ps.ReadU16(c.S1 + 94u);
            // A2 becomes the reached-edge flag when a chain record matches, and wander is set when
            // none does. Both stay false unless the counter reads 0 and S4 is 0.
            c.A2 = 0u;
            bool wander = false;
            if (c.V0 == 0u && c.S4 == 0u)
            {
                // Section entries are 32 bytes: a global pointer at +3500 leads to a table pointer
                // at +64, indexed by the signed u16 at +100 shifted left 5. Example: section 3
                // sits at table + 96.
                c.V1 = 2148139008u;
                c.V1 = ps.ReadU32(c.V1 + 3500u);
                c.V0 = (uint)(short)ps.ReadU16(c.S1 + 100u);
                c.V1 = ps.ReadU32(c.V1 + 64u);
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + c.V1;
                // The entry's +10 field is a zero-based index into the 52-byte table, with no
                // one-based adjustment. Values above 32767 mean there is no starting record.
                c.A0 = ps.ReadU16(c.V0 + 10u);
                c.V0 = 32767u;
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = c.A0 << 1;
                    c.A0 = 0u;
                }
                else
                {
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 2148139008u;
                    c.V1 = ps.ReadU32(c.V1 + 5260u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.A0 = c.V1 + c.V0;
                }

                // V1 ends as the first record in the chain whose +2 field, masked with 3968,
                // equals 256, or 0 when the chain runs out.
                if (c.A0 == 0u)
                {
                    c.V1 = 0u;
                }
                else
                {
                    c.V1 = 256u;
                    c.V0 = ps.ReadU16(c.A0 + 2u);
                    c.V0 = c.V0 & 3968u;
                    // A starting record that already matches is used without walking.
                    bool terminal = c.V0 == c.V1;
                    c.V1 = c.A0;
                    if (!terminal)
                    {
                        c.T0 = 32767u;
                        c.A1 = 2148139008u;
                        c.A1 = ps.ReadU32(c.A1 + 5260u);
                        c.A3 = 256u;
                        // Each record's first u16 is the index of the next one. The walk stops at
                        // a match, or at an index above 32767, which yields 0 and leaves V1 = 0.
                        // Interrupts.Poll is called on every pass.
                        do
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V1 = ps.ReadU16(c.A0);
                            c.V0 = (uint)(c.T0 < c.V1 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 0u;
                            }
                            else
                            {
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.A1 + c.V0;
                            }
                            c.A0 = c.V0;
                            c.V1 = c.A0;
                            if (c.A0 == 0u)
                            {
                                break;
                            }
                            c.V0 = ps.ReadU16(c.A0 + 2u);
                            c.V0 = c.V0 & 3968u;
                        } while (c.V0 != c.A3);
                    }
                }

                // With no matching record the limit comes from the section entry itself, with no
                // margin.
                if (c.V1 == 0u)
                {
                    c.V0 = (uint)(short)ps.ReadU16(c.S1 + 106u);
                    // The top two bits of the heading at +106 pick the axis and direction. Sign
                    // extension does not change them, so 32768 read back as a short still masks to
                    // 32768.
                    c.V1 = c.V0 & 49152u;
                    uint boundOffset;
                    uint positionOffset;
                    bool fromAbove;
                    // Headings 0 and 32768 compare +72 with the entry's +8 bound, and 16384 and
                    // 49152 compare +64 with its +4 bound. The two upper headings count as moving
                    // upward, so passing means reaching or exceeding the bound.
                    switch (c.V1)
                    {
                        case 0u:
                            boundOffset = 8u;
                            positionOffset = 72u;
                            fromAbove = false;
                            break;
                        case 16384u:
                            boundOffset = 4u;
                            positionOffset = 64u;
                            fromAbove = false;
                            break;
                        case 32768u:
                            boundOffset = 8u;
                            positionOffset = 72u;
                            fromAbove = true;
                            break;
                        default:
                            boundOffset = 4u;
                            positionOffset = 64u;
                            fromAbove = true;
                            break;
                    }
                    c.V1 = 2148139008u;
                    c.V1 = ps.ReadU32(c.V1 + 3500u);
                    c.V0 = (uint)(short)ps.ReadU16(c.S1 + 100u);
                    c.V1 = ps.ReadU32(c.V1 + 64u);
                    c.V0 = c.V0 << 5;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)(short)ps.ReadU16(c.V0 + boundOffset);
                    c.V1 = ps.ReadU32(c.S1 + positionOffset);
                    // The bound is a whole-unit short shifted into 16.16 so it compares directly
                    // with the stored position.
                    c.V0 = c.V0 << 16;
                    if (fromAbove)
                    {
                        // wander is set when the position is at or beyond the bound. Example:
                        // bound 100 gives 6553600, and any position of 6553600 or more sets it.
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        wander = c.V1 == 0u;
                    }
                    else
                    {
                        // For the lower headings wander is set when the position is at or below
                        // the bound.
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        wander = c.V0 == 0u;
                    }
                }
                else
                {
                    // A matching record supplies the edge instead: offsets 8, 12, 24 or 4 by
                    // heading, compared with +72 or +64 in the same pattern.
                    c.V0 = (uint)(short)ps.ReadU16(c.S1 + 106u);
                    c.A0 = c.V0 & 49152u;
                    uint edgeOffset;
                    uint positionOffset;
                    bool fromAbove;
                    switch (c.A0)
                    {
                        case 0u:
                            edgeOffset = 8u;
                            positionOffset = 72u;
                            fromAbove = false;
                            break;
                        case 16384u:
                            edgeOffset = 12u;
                            positionOffset = 64u;
                            fromAbove = false;
                            break;
                        case 32768u:
                            edgeOffset = 24u;
                            positionOffset = 72u;
                            fromAbove = true;
                            break;
                        default:
                            edgeOffset = 4u;
                            positionOffset = 64u;
                            fromAbove = true;
                            break;
                    }
                    c.V0 = (uint)(short)ps.ReadU16(c.V1 + edgeOffset);
                    c.V1 = ps.ReadU32(c.S1 + positionOffset);
                    if (fromAbove)
                    {
                        // The edge is pushed 36 units further out before the comparison, so A2 is
                        // set only once the position passes it by that margin. Example: edge 100
                        // gives 136 << 16 = 8912896.
                        c.V0 = c.V0 + 36u;
                        c.V0 = c.V0 << 16;
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 == 0u)
                        {
                            c.A2 = 1u;
                        }
                    }
                    else
                    {
                        // The downward case subtracts the same 36-unit margin: edge 100 needs the
                        // position at or below 64 << 16 = 4194304.
                        c.V0 = c.V0 - 36u;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.A2 = 1u;
                        }
                    }
                }
            }

            // Pick a new exit from the section, up to four random attempts.
            if (!wander && c.A2 != 0u)
            {
                // A nonzero word at +132 disables exit picking and sends the record to
                // func_80043D14.
                c.V0 = ps.ReadU32(c.S1 + 132u);
                c.S2 = 0u;
                if (c.V0 != 0u)
                {
                    wander = true;
                }
                else
                {
                    // S4 is reused as the 255 marker for an empty exit slot; its entry value is
                    // not read after this point.
                    c.S4 = 255u;
                    // S2 counts attempts from 1 and the loop runs while S2 < 5, so there are at
                    // most four draws. Each pass adds exactly one: the increment is undone before
                    // func_800442F8 and restored if that call rejects the exit.
                    c.S2 = c.S2 + 1u;
                    bool found = false;
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.RA = 0x800434B0u;
                        func_80084DF8(c, m);
                        c.V1 = 2148139008u;
                        c.V1 = ps.ReadU32(c.V1 + 3500u);
                        c.A0 = (uint)(short)ps.ReadU16(c.S1 + 100u);
                        c.V1 = ps.ReadU32(c.V1 + 64u);
                        // The low two bits of func_80084DF8's result pick one of four slots, whose
                        // bytes sit at +18 and +14 of the 32-byte section entry. Example: result 6
                        // → slot 2, bytes at +20 and +16.
                        c.S0 = c.V0 & 3u;
                        c.A0 = c.A0 << 5;
                        c.A0 = c.A0 + c.V1;
                        c.A0 = c.A0 + c.S0;
                        c.A2 = ps.ReadU8(c.A0 + 18u);
                        c.S2 = c.S2 + 1u;
                        // A slot byte of 255 is skipped without consulting func_800442F8 and still
                        // uses up an attempt.
                        if (c.A2 != c.S4)
                        {
                            c.S2 = c.S2 - 1u;
                            c.A1 = ps.ReadU8(c.A0 + 14u);
                            // func_800442F8 receives S7 in A0 and the slot's +14 byte in A1; a
                            // nonzero result accepts the exit and ends the loop.
                            c.A0 = c.S7;
                            c.RA = 0x800434F0u;
                            func_800442F8(c, m);
                            if (c.V0 != 0u)
                            {
                                found = true;
                                break;
                            }
                            c.S2 = c.S2 + 1u;
                        }
                    }
                    // The accepted slot stays in S0 and is passed in A2, with the section index in
                    // A1, to func_80042A08. Four rejected draws fall back to func_80043D14.
                    if (found)
                    {
                        c.S2 = c.S2 + 1u;
                        c.A1 = (uint)(short)ps.ReadU16(c.S1 + 100u);
                        c.A0 = c.S1;
                        c.A2 = c.S0;
                        c.RA = 0x80043508u;
                        func_80042A08(c, m);
                    }
                    else
                    {
                        wander = true;
                    }
                }
            }
            // func_80043D14 runs in each case where no exit was taken: a passed section bound, a
            // nonzero +132, or four failed draws.
            if (wander)
            {
                c.A0 = c.S1;
                c.RA = 0x80043518u;
                func_80043D14(c, m);
            }

            // The pointer at +116 is handed to func_80014338 and then cleared, so the later check
            // on +116 only sees a value stored after this point.
            c.A0 = ps.ReadU32(c.S1 + 116u);
            c.RA = 0x80043524u;
            func_80014338(c, m);
            ps.WriteU32(c.S1 + 116u, 0u);
            // With S5 clear nothing is steered. +136 is cleared when the signed u16 at +102
            // differs from the global word at +6156.
            if (c.S5 == 0u)
            {
                c.V1 = (uint)(short)ps.ReadU16(c.S1 + 102u);
                c.V0 = 2148139008u;
                c.V0 = ps.ReadU32(c.V0 + 6156u);
                if (c.V1 != c.V0)
                {
                    ps.WriteU32(c.S1 + 136u, 0u);
                }
            }
            else
            {
                // An S6 below 3000 is stored in the u16 at +170; otherwise 32767 is stored there.
                c.V0 = (uint)((int)c.S6 < 3000 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    ps.WriteU16(c.S1 + 170u, (ushort)c.S6);
                    // Only when FP shows movement: func_8002C888 gets the short at +102 and the
                    // rounded coordinates, and its result minus 7, shifted into 16.16, becomes
                    // +68. Example: result 20 gives 13 << 16 = 851968.
                    if (c.FP != 0u)
                    {
                        c.A1 = ps.ReadU32(c.S1 + 64u);
                        c.A0 = (uint)(short)ps.ReadU16(c.S1 + 102u);
                        c.A2 = ps.ReadU32(c.S1 + 72u);
                        c.V0 = 32768u;
                        c.A1 = c.A1 + c.V0;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        c.A2 = c.A2 + c.V0;
                        c.A2 = (uint)((int)c.A2 >> 16);
                        c.RA = 0x80043584u;
                        func_8002C888(c, m);
                        c.V0 = c.V0 - 7u;
                        c.V0 = c.V0 << 16;
                        ps.WriteU32(c.S1 + 68u, c.V0);
                    }
                }
                else
                {
                    c.V0 = 32767u;
                    ps.WriteU16(c.S1 + 170u, (ushort)c.V0);
                }

                // A0 takes func_80013B64's result for the position at +64/+72 and the global pair
                // at two fixed addresses. Modes 0 and 2 compare it with 168.
                c.A0 = ps.ReadU32(c.S1 + 64u);
                c.A1 = ps.ReadU32(c.S1 + 72u);
                c.A2 = 2148270080u;
                c.A2 = ps.ReadU32(c.A2 - 1932u);
                c.A3 = 2148270080u;
                c.A3 = ps.ReadU32(c.A3 - 1924u);
                c.RA = 0x800435BCu;
                func_80013B64(c, m);
                c.V1 = ps.ReadU32(c.S1 + 132u);
                c.A0 = c.V0;
                bool steer;
                // Steering runs when +132 is 0. Otherwise it runs only when S3 is an entry whose
                // +8 word is 4 or 25; with no S3 it is skipped.
                if (c.V1 == 0u)
                {
                    steer = true;
                }
                else
                {
                    c.V0 = 4u;
                    steer = false;
                    if (c.S3 != 0u)
                    {
                        c.V1 = ps.ReadU32(c.S3 + 8u);
                        c.V0 = 25u;
                        steer = c.V1 == 4u || c.V1 == 25u;
                    }
                }

                if (steer)
                {
                    // The low two bits of +128 select the mode (0 to 3). The value masked with
                    // 65532 indexes 568-byte table entries.
                    c.A2 = ps.ReadU32(c.S1 + 128u);
                    c.V0 = 1u;
                    c.V1 = c.A2 & 3u;
                    if (c.V1 == c.V0)
                    {
                        // Mode 1 acts only when bit 0 of the word at +8 of the object pointed to
                        // by +124 is set.
                        c.V0 = ps.ReadU32(c.S1 + 124u);
                        c.V0 = ps.ReadU32(c.V0 + 8u);
                        c.V0 = c.V0 & 1u;
                        c.A0 = c.S1;
                        if (c.V0 != 0u)
                        {
                            // (A2 & 65532) × 568 by shift-and-add (9a, 72a, 71a, 568a). Example:
                            // +128 = 9 gives 8 × 568 = 4544 past the table base. A2 is then passed
                            // with its low two bits forced to 3.
                            c.A2 = c.A2 & 65532u;
                            c.A1 = c.A2 << 3;
                            c.A1 = c.A1 + c.A2;
                            c.A1 = c.A1 << 3;
                            c.A1 = c.A1 - c.A2;
                            c.A1 = c.A1 << 3;
                            c.V0 = 2148204544u;
                            c.V0 = c.V0 + 3100u;
                            c.A1 = c.A1 + c.V0;
                            c.A2 = c.A2 | 3u;
                            c.RA = 0x80043874u;
                            func_80041E94(c, m);
                        }
                    }
                    else
                    {
                        // V0 flags a result below 168. Mode 0 uses it for eligibility and mode 2
                        // uses it to choose between its two branches.
                        c.V0 = (uint)((int)c.A0 < 168 ? 1 : 0);
                        if (c.V1 == 0u)
                        {
                            // Mode 0 is eligible when the result is below 168 or S3's +8 word is
                            // 4.
                            bool eligible = c.V0 != 0u;
                            if (!eligible)
                            {
                                c.V0 = 4u;
                                if (c.S3 != 0u)
                                {
                                    c.V1 = ps.ReadU32(c.S3 + 8u);
                                    eligible = c.V1 == c.V0;
                                }
                            }

                            bool countdown = false;
                            if (eligible)
                            {
                                c.V0 = 4u;
                                // When S3's +8 word is 4 the probe is skipped, and A0 = 1 lets the
                                // countdown run unless the global byte at +5072 clears it.
                                bool skipProbe = false;
                                if (c.S3 != 0u)
                                {
                                    c.V1 = ps.ReadU32(c.S3 + 8u);
                                    c.A0 = 1u;
                                    skipProbe = c.V1 == c.V0;
                                }

                                if (!skipProbe)
                                {
                                    // Probe the distance to the target from two points either side of the heading.
                                    c.S0 = 2148270080u;
                                    // S0 holds the address of the first global word so both probes
                                    // can reread it. SP+16 and SP+24 are scratch slots for the
                                    // probe point.
                                    c.S0 = c.S0 - 1932u;
                                    c.A0 = 2148139008u;
                                    // The signed angle at global +6032 plus 8192, shifted right 4,
                                    // is passed to rsin; the second probe uses minus 8192.
                                    c.A0 = (uint)(short)ps.ReadU16(c.A0 + 6032u);
                                    c.V0 = ps.ReadU32(c.S0);
                                    c.V1 = 2148270080u;
                                    c.V1 = ps.ReadU32(c.V1 - 1924u);
                                    c.A0 = c.A0 + 8192u;
                                    c.A0 = (uint)((int)c.A0 >> 4);
                                    ps.WriteU32(c.SP + 16u, c.V0);
                                    ps.WriteU32(c.SP + 24u, c.V1);
                                    c.RA = 0x80043694u;
                                    rsin(c, m);
                                    c.A0 = 2148139008u;
                                    c.A0 = (uint)(short)ps.ReadU16(c.A0 + 6032u);
                                    // The sine result is scaled by 16, negated and multiplied by
                                    // 39 (5v, 40v, 39v), giving an offset of −624 × sin. Example:
                                    // 4096 adds −2555904 to the first coordinate.
                                    c.V0 = c.V0 << 4;
                                    c.V0 = 0u - c.V0;
                                    c.V1 = c.V0 << 2;
                                    c.A1 = ps.ReadU32(c.SP + 16u);
                                    c.V1 = c.V1 + c.V0;
                                    c.V1 = c.V1 << 3;
                                    c.V1 = c.V1 - c.V0;
                                    c.A0 = c.A0 + 8192u;
                                    c.A0 = (uint)((int)c.A0 >> 4);
                                    c.A1 = c.A1 + c.V1;
                                    ps.WriteU32(c.SP + 16u, c.A1);
                                    c.RA = 0x800436CCu;
                                    // The cosine term is built the same way and added to the
                                    // second coordinate.
                                    rcos(c, m);
                                    c.A2 = ps.ReadU32(c.SP + 16u);
                                    c.V0 = c.V0 << 4;
                                    c.V0 = 0u - c.V0;
                                    c.V1 = c.V0 << 2;
                                    c.A3 = ps.ReadU32(c.SP + 24u);
                                    c.V1 = c.V1 + c.V0;
                                    c.V1 = c.V1 << 3;
                                    c.V1 = c.V1 - c.V0;
                                    c.A3 = c.A3 + c.V1;
                                    ps.WriteU32(c.SP + 24u, c.A3);
                                    c.A0 = ps.ReadU32(c.S1 + 64u);
                                    c.A1 = ps.ReadU32(c.S1 + 72u);
                                    c.RA = 0x80043704u;
                                    // func_80013B64 compares the first probe point with the
                                    // record's position; its result is kept in S0.
                                    func_80013B64(c, m);

                                    c.A0 = 2148139008u;
                                    c.A0 = (uint)(short)ps.ReadU16(c.A0 + 6032u);
                                    c.V1 = ps.ReadU32(c.S0);
                                    c.A1 = 2148270080u;
                                    c.A1 = ps.ReadU32(c.A1 - 1924u);
                                    c.S0 = c.V0;
                                    c.A0 = c.A0 - 8192u;
                                    c.A0 = (uint)((int)c.A0 >> 4);
                                    ps.WriteU32(c.SP + 16u, c.V1);
                                    ps.WriteU32(c.SP + 24u, c.A1);
                                    c.RA = 0x80043730u;
                                    rsin(c, m);
                                    c.A0 = 2148139008u;
                                    c.A0 = (uint)(short)ps.ReadU16(c.A0 + 6032u);
                                    c.V0 = c.V0 << 4;
                                    c.V0 = 0u - c.V0;
                                    c.V1 = c.V0 << 2;
                                    c.A1 = ps.ReadU32(c.SP + 16u);
                                    c.V1 = c.V1 + c.V0;
                                    c.V1 = c.V1 << 3;
                                    c.V1 = c.V1 - c.V0;
                                    c.A0 = c.A0 - 8192u;
                                    c.A0 = (uint)((int)c.A0 >> 4);
                                    c.A1 = c.A1 + c.V1;
                                    ps.WriteU32(c.SP + 16u, c.A1);
                                    c.RA = 0x80043768u;
                                    rcos(c, m);
                                    c.A2 = ps.ReadU32(c.SP + 16u);
                                    c.V0 = c.V0 << 4;
                                    c.V0 = 0u - c.V0;
                                    c.V1 = c.V0 << 2;
                                    c.A3 = ps.ReadU32(c.SP + 24u);
                                    c.V1 = c.V1 + c.V0;
                                    c.V1 = c.V1 << 3;
                                    c.V1 = c.V1 - c.V0;
                                    c.A3 = c.A3 + c.V1;
                                    ps.WriteU32(c.SP + 24u, c.A3);
                                    c.A0 = ps.ReadU32(c.S1 + 64u);
                                    c.A1 = ps.ReadU32(c.S1 + 72u);
                                    // If either probe result is below 36, +106 is copied into +108
                                    // and A0 = 1 is kept. Otherwise A0 = 0 disables the countdown.
                                    c.S0 = (uint)((int)c.S0 < 36 ? 1 : 0);
                                    c.RA = 0x800437A0u;
                                    func_80013B64(c, m);
                                    c.V0 = (uint)((int)c.V0 < 36 ? 1 : 0);
                                    if (c.S0 != 0u || c.V0 != 0u)
                                    {
                                        c.V0 = ps.ReadU16(c.S1 + 106u);
                                        c.A0 = 1u;
                                        ps.WriteU16(c.S1 + 108u, (ushort)c.V0);
                                    }
                                    else
                                    {
                                        c.A0 = 0u;
                                    }
                                }

                                c.A1 = 2148139008u;
                                // The global byte at +5072 blocks the countdown when it is 2, 5,
                                // 11 or 12. Subtracting 11 and comparing unsigned below 2 catches
                                // only 11 and 12, because smaller values wrap to large numbers.
                                // Example: 10 − 11 wraps, so 10 is not blocked.
                                c.A1 = ps.ReadU8(c.A1 + 5072u);
                                c.V1 = c.A1 & 255u;
                                if (c.V1 == 2u)
                                {
                                    c.V0 = 5u;
                                    c.A0 = 0u;
                                }
                                else
                                {
                                    c.V0 = c.A1 - 11u;
                                    if (c.V1 == 5u)
                                    {
                                        c.A0 = 0u;
                                    }
                                    else
                                    {
                                        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                                        if (c.V0 != 0u)
                                        {
                                            c.A0 = 0u;
                                        }
                                    }
                                }

                                countdown = c.A0 != 0u;
                                if (countdown)
                                {
                                    // The u16 at +160 counts down by one per call. At 0 or below,
                                    // func_80042078 runs and the counter restarts at 8, so while
                                    // the countdown holds it fires on every ninth call.
                                    c.V0 = (uint)(short)ps.ReadU16(c.S1 + 160u);
                                    c.V1 = c.V0;
                                    if ((int)c.V0 > 0)
                                    {
                                        c.V0 = c.V1 - 1u;
                                        ps.WriteU16(c.S1 + 160u, (ushort)c.V0);
                                    }
                                    else
                                    {
                                        c.A0 = c.S1;
                                        c.RA = 0x8004380Cu;
                                        func_80042078(c, m);
                                        c.V0 = 8u;
                                        ps.WriteU16(c.S1 + 160u, (ushort)c.V0);
                                    }
                                }
                            }
                            // Any break in the countdown resets +160 to 0, so the next eligible
                            // call fires func_80042078 at once.
                            if (!countdown)
                            {
                                ps.WriteU16(c.S1 + 160u, (ushort)0);
                            }
                        }
                        else if (c.V1 == 2u)
                        {
                            c.A0 = c.S1;
                            // Mode 2 with the result at 168 or more (V0 = 0) calls func_80041E94
                            // with the 568-byte entry from the table at +1396. It then clears +160
                            // and restores +106 from the heading saved in +108.
                            if (c.V0 == 0u)
                            {
                                c.A2 = c.A2 & 65532u;
                                c.A1 = c.A2 << 3;
                                c.A1 = c.A1 + c.A2;
                                c.A1 = c.A1 << 3;
                                c.A1 = c.A1 - c.A2;
                                c.A1 = c.A1 << 3;
                                c.V0 = 2148204544u;
                                c.V0 = c.V0 + 1396u;
                                c.A1 = c.A1 + c.V0;
                                c.RA = 0x800438ACu;
                                func_80041E94(c, m);
                                c.V0 = ps.ReadU16(c.S1 + 108u);
                                ps.WriteU16(c.S1 + 160u, (ushort)0);
                                ps.WriteU16(c.S1 + 106u, (ushort)c.V0);
                            }
                            else
                            {
                                // Below 168, mode 2 acts only when bit 0 of the +124 object's +8
                                // word is set. The same entry is applied, and unless S3's +8 word
                                // is 4 or 25, the saved heading is restored and snapped to an
                                // axis.
                                c.V0 = ps.ReadU32(c.S1 + 124u);
                                c.V0 = ps.ReadU32(c.V0 + 8u);
                                c.V0 = c.V0 & 1u;
                                c.A2 = c.A2 & 65532u;
                                if (c.V0 != 0u)
                                {
                                    c.A1 = c.A2 << 3;
                                    c.A1 = c.A1 + c.A2;
                                    c.A1 = c.A1 << 3;
                                    c.A1 = c.A1 - c.A2;
                                    c.A1 = c.A1 << 3;
                                    c.V0 = 2148204544u;
                                    c.V0 = c.V0 + 1396u;
                                    c.A1 = c.A1 + c.V0;
                                    c.RA = 0x800438FCu;
                                    func_80041E94(c, m);
                                    c.V0 = 4u;
                                    bool stop = false;
                                    if (c.S3 != 0u)
                                    {
                                        c.V1 = ps.ReadU32(c.S3 + 8u);
                                        c.V0 = 25u;
                                        stop = c.V1 == 4u || c.V1 == 25u;
                                    }

                                    if (!stop)
                                    {
                                        c.V0 = ps.ReadU16(c.S1 + 108u);
                                        // The top four bits of the saved heading index a 16-entry
                                        // jump table at a fixed address. A u16 shifted right 12 is
                                        // at most 15, so the range check always passes.
                                        c.V1 = c.V0 >> 12;
                                        ps.WriteU16(c.S1 + 106u, (ushort)c.V0);
                                        bool inTable = c.V1 < 16u;
                                        c.V0 = c.V1 << 2;
                                        if (inTable)
                                        {
                                            c.At = 2147549184u;
                                            c.At = c.At + c.V0;
                                            c.V0 = ps.ReadU32(c.At + 528u);
                                            switch (c.V0)
                                            {
                                                // Each case writes a quadrant code 0 to 3 to +36,
                                                // and an axis heading to +106 and to the +124
                                                // object's +44. It puts the speed at +164 into +76
                                                // or +84 with a sign and zeroes the rest. Here:
                                                // heading 0, +84 = −speed.
                                                case 0x80043950u:
                                                    c.V0 = ps.ReadU32(c.S1 + 164u);
                                                    c.V1 = ps.ReadU32(c.S1 + 124u);
                                                    ps.WriteU32(c.S1 + 76u, 0u);
                                                    ps.WriteU32(c.S1 + 80u, 0u);
                                                    ps.WriteU8(c.S1 + 36u, (byte)0);
                                                    ps.WriteU16(c.S1 + 106u, (ushort)0);
                                                    c.V0 = 0u - c.V0;
                                                    ps.WriteU32(c.S1 + 84u, c.V0);
                                                    ps.WriteU32(c.V1 + 44u, 0u);
                                                    break;
                                                // Quadrant 1: heading 16384 and +76 = −speed.
                                                case 0x80043978u:
                                                    c.V1 = ps.ReadU32(c.S1 + 164u);
                                                    c.A0 = ps.ReadU32(c.S1 + 124u);
                                                    c.V0 = 1u;
                                                    ps.WriteU8(c.S1 + 36u, (byte)c.V0);
                                                    c.V0 = 16384u;
                                                    ps.WriteU16(c.S1 + 106u, (ushort)c.V0);
                                                    c.V0 = 16384u;
                                                    ps.WriteU32(c.S1 + 80u, 0u);
                                                    ps.WriteU32(c.S1 + 84u, 0u);
                                                    c.V1 = 0u - c.V1;
                                                    ps.WriteU32(c.S1 + 76u, c.V1);
                                                    ps.WriteU32(c.A0 + 44u, c.V0);
                                                    break;
                                                // Quadrant 2: 4294934528 stored as a u16 is 32768;
                                                // +84 = +speed.
                                                case 0x800439A4u:
                                                    c.V1 = ps.ReadU32(c.S1 + 164u);
                                                    c.A0 = ps.ReadU32(c.S1 + 124u);
                                                    c.V0 = 2u;
                                                    ps.WriteU8(c.S1 + 36u, (byte)c.V0);
                                                    c.V0 = 4294934528u;
                                                    ps.WriteU16(c.S1 + 106u, (ushort)c.V0);
                                                    c.V0 = 32768u;
                                                    ps.WriteU32(c.S1 + 76u, 0u);
                                                    ps.WriteU32(c.S1 + 80u, 0u);
                                                    ps.WriteU32(c.S1 + 84u, c.V1);
                                                    ps.WriteU32(c.A0 + 44u, c.V0);
                                                    break;
                                                // Quadrant 3: 4294950912 stored as a u16 is 49152;
                                                // +76 = +speed.
                                                case 0x800439D0u:
                                                    c.V1 = ps.ReadU32(c.S1 + 164u);
                                                    c.A0 = ps.ReadU32(c.S1 + 124u);
                                                    c.V0 = 3u;
                                                    ps.WriteU8(c.S1 + 36u, (byte)c.V0);
                                                    c.V0 = 4294950912u;
                                                    ps.WriteU16(c.S1 + 106u, (ushort)c.V0);
                                                    c.V0 = 49152u;
                                                    ps.WriteU32(c.S1 + 80u, 0u);
                                                    ps.WriteU32(c.S1 + 84u, 0u);
                                                    ps.WriteU32(c.S1 + 76u, c.V1);
                                                    ps.WriteU32(c.A0 + 44u, c.V0);
                                                    break;
                                                // An unmatched table word is called through
                                                // Dispatcher.Call, and the method returns at once,
                                                // skipping func_80042BE4, the shared tail and the
                                                // register restore.
                                                default:
                                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                                    return;
                                            }
                                        }
                                        // func_80042BE4 runs after every handled quadrant case.
                                        c.A0 = c.S1;
                                        c.RA = 0x80043A04u;
                                        func_80042BE4(c, m);
                                    }
                                }
                                else
                                {
                                    c.V0 = 4u;
                                    bool skip = false;
                                    if (c.S3 != 0u)
                                    {
                                        c.V1 = ps.ReadU32(c.S3 + 8u);
                                        skip = c.V1 == c.V0;
                                    }

                                    // In mode 3, unless S3's +8 word is 4, +106 becomes
                                    // func_80025CE4's result times 8192, keeping only the low 16
                                    // bits. Example: 3 gives 24576, while 8 wraps to 0.
                                    if (!skip)
                                    {
                                        c.S0 = 2148270080u;
                                        c.S0 = c.S0 - 1932u;
                                        c.A0 = ps.ReadU32(c.S0);
                                        c.A1 = 2148270080u;
                                        c.A1 = ps.ReadU32(c.A1 - 1924u);
                                        c.A2 = ps.ReadU32(c.S1 + 64u);
                                        c.A3 = ps.ReadU32(c.S1 + 72u);
                                        c.RA = 0x80043A48u;
                                        func_80025CE4(c, m);
                                        c.V0 = c.V0 & 65535u;
                                        c.V0 = c.V0 << 13;
                                        ps.WriteU16(c.S1 + 106u, (ushort)c.V0);
                                        c.A0 = ps.ReadU32(c.S0);
                                        c.A1 = 2148270080u;
                                        c.A1 = ps.ReadU32(c.A1 - 1924u);
                                        c.A2 = ps.ReadU32(c.S1 + 64u);
                                        c.A3 = ps.ReadU32(c.S1 + 72u);
                                        c.RA = 0x80043A70u;
                                        func_80013B64(c, m);
                                        // A0 is func_80013B64's result for the global pair and the
                                        // position. The step vector is recomputed only when it is
                                        // positive, so DivideV0ByA0 never sees 0 or −1 here.
                                        c.A0 = c.V0;
                                        if ((int)c.A0 > 0)
                                        {
                                            c.V0 = ps.ReadU32(c.S0);
                                            c.V1 = ps.ReadU32(c.S1 + 64u);
                                            c.V0 = c.V0 - c.V1;
                                            // +76 = ((first global − +64) / A0) × 2, and +84 is
                                            // built the same way from the second global and +72,
                                            // truncating toward zero. Example: a difference of
                                            // 655360 over 20 gives 32768, stored as 65536.
                                            DivideV0ByA0();
                                            c.V0 = c.LO;
                                            c.V1 = ps.ReadU32(c.S1 + 72u);
                                            c.V0 = c.V0 << 1;
                                            ps.WriteU32(c.S1 + 76u, c.V0);
                                            c.V0 = 2148270080u;
                                            c.V0 = ps.ReadU32(c.V0 - 1924u);
                                            c.V0 = c.V0 - c.V1;
                                            DivideV0ByA0();
                                            c.V0 = c.LO;
                                            c.A1 = c.V0 << 1;
                                            // Results below 24 add a height check: +68 minus 72.0
                                            // (4290248704 is −4718592) must be below the global
                                            // word read at 2148270080 − 1928.
                                            c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
                                            ps.WriteU32(c.S1 + 84u, c.A1);
                                            if (c.V0 != 0u)
                                            {
                                                c.V0 = ps.ReadU32(c.S1 + 68u);
                                                c.A0 = 2148270080u;
                                                c.A0 = ps.ReadU32(c.A0 - 1928u);
                                                c.V1 = 4290248704u;
                                                c.V0 = c.V0 + c.V1;
                                                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                                if (c.V0 != 0u)
                                                {
                                                    c.V0 = ps.ReadU32(c.S1 + 76u);
                                                    // Only a nonzero step vector calls func_8004582C.
                                                    // Its A0 is bit 15 of the global angle at +6032
                                                    // minus the heading at +106, so it is 0 or 1.
                                                    if (c.V0 != 0u || c.A1 != 0u)
                                                    {
                                                        c.A0 = 2148139008u;
                                                        c.A0 = (uint)(short)ps.ReadU16(c.A0 + 6032u);
                                                        c.V0 = (uint)(short)ps.ReadU16(c.S1 + 106u);
                                                        c.A0 = c.A0 - c.V0;
                                                        c.A0 = (uint)((int)c.A0 >> 15);
                                                        c.A0 = c.A0 & 1u;
                                                        c.RA = 0x80043B6Cu;
                                                        func_8004582C(c, m);
                                                        c.A0 = 393216u;
                                                        // A nonzero result runs func_800474E8 with 436906
                                                        // and func_8007D018 with 3, 0, 0, 0. It then adds
                                                        // each step component, scaled by func_80058AA0's
                                                        // 16-bit result, into the globals at 2148270080 −
                                                        // 1920 and − 1912.
                                                        if (c.V0 != 0u)
                                                        {
                                                            c.A0 = c.A0 | 43690u;
                                                            c.RA = 0x80043B7Cu;
                                                            func_800474E8(c, m);
                                                            c.A0 = 3u;
                                                            c.A1 = 0u;
                                                            c.A2 = 0u;
                                                            c.A3 = 0u;
                                                            c.RA = 0x80043B90u;
                                                            func_8007D018(c, m);
                                                            c.V0 = ps.ReadU32(c.S1 + 124u);
                                                            c.A0 = ps.ReadU16(c.V0 + 62u);
                                                            c.A1 = ps.ReadU16(c.V0 + 64u);
                                                            c.RA = 0x80043BA8u;
                                                            func_80058AA0(c, m);
                                                            c.V1 = ps.ReadU32(c.S1 + 76u);
                                                            c.V0 = c.V0 & 65535u;
                                                            // The sequence divides by 120, rounding toward zero:
                                                            // multiply by 2290614272 | 34953, add the dividend
                                                            // to HI, shift right 6, then subtract the sign bit.
                                                            // Example: 1200 gives 10 and −1200 gives −10. Only
                                                            // the low 32 bits of step × scale are kept.
                                                            MultiplySigned(c.V1, c.V0);
                                                            c.V1 = c.LO;
                                                            c.A2 = 2290614272u;
                                                            c.A2 = c.A2 | 34953u;
                                                            MultiplySigned(c.V1, c.A2);
                                                            c.A1 = 2148270080u;
                                                            c.A1 = ps.ReadU32(c.A1 - 1920u);
                                                            c.T1 = c.HI;
                                                            c.A0 = c.T1 + c.V1;
                                                            c.A0 = (uint)((int)c.A0 >> 6);
                                                            c.V1 = (uint)((int)c.V1 >> 31);
                                                            c.A0 = c.A0 - c.V1;
                                                            c.A1 = c.A1 + c.A0;
                                                            c.At = 2148270080u;
                                                            ps.WriteU32(c.At - 1920u, c.A1);
                                                            c.V1 = ps.ReadU32(c.S1 + 84u);
                                                            MultiplySigned(c.V1, c.V0);
                                                            c.V1 = c.LO;
                                                            MultiplySigned(c.V1, c.A2);
                                                            c.A0 = 2148270080u;
                                                            c.A0 = ps.ReadU32(c.A0 - 1912u);
                                                            c.T1 = c.HI;
                                                            c.V0 = c.T1 + c.V1;
                                                            c.V0 = (uint)((int)c.V0 >> 6);
                                                            c.V1 = (uint)((int)c.V1 >> 31);
                                                            c.V0 = c.V0 - c.V1;
                                                            c.A0 = c.A0 + c.V0;
                                                            c.At = 2148270080u;
                                                            ps.WriteU32(c.At - 1912u, c.A0);
                                                        }
                                                    }
                                                    // The step vector is cleared whenever the height
                                                    // check passes, whether or not func_8004582C
                                                    // returned nonzero.
                                                    ps.WriteU32(c.S1 + 76u, 0u);
                                                    ps.WriteU32(c.S1 + 84u, 0u);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // All steering paths rejoin here. func_80058580 gets the record, its +124 object,
                // the heading at +106 and the signed u16 at +168.
                c.A1 = ps.ReadU32(c.S1 + 124u);
                c.A2 = (uint)(short)ps.ReadU16(c.S1 + 106u);
                c.A3 = (uint)(short)ps.ReadU16(c.S1 + 168u);
                c.A0 = c.S1;
                c.RA = 0x80043C4Cu;
                func_80058580(c, m);
                // The +124 object's u16 at +140 indexes a word array at +352, 4 bytes each;
                // example: index 2 reads +360. A zero word skips the rest.
                c.V0 = ps.ReadU32(c.S1 + 124u);
                c.V1 = ps.ReadU16(c.V0 + 140u);
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = ps.ReadU32(c.V1 + 352u);
                if (c.V0 != 0u)
                {
                    c.A0 = c.S1;
                    c.RA = 0x80043C7Cu;
                    // +116 is read again after func_80042240 because it was cleared earlier in
                    // this call.
                    func_80042240(c, m);
                    c.A1 = ps.ReadU32(c.S1 + 116u);
                    bool busy = false;
                    // A record at +116 whose +44 word is 0 is linked at the head of the list whose
                    // head is the global at +5988; its first word takes the old head. The count at
                    // +6312 is incremented and +116 is cleared.
                    if (c.A1 != 0u)
                    {
                        c.V0 = ps.ReadU32(c.A1 + 44u);
                        busy = c.V0 != 0u;
                        if (!busy)
                        {
                            c.V1 = 2148139008u;
                            c.V1 = ps.ReadU32(c.V1 + 5988u);
                            c.V0 = 2148139008u;
                            c.V0 = ps.ReadU32(c.V0 + 6312u);
                            c.At = 2148139008u;
                            ps.WriteU32(c.At + 5988u, c.A1);
                            c.V0 = c.V0 + 1u;
                            ps.WriteU32(c.A1, c.V1);
                            c.At = 2148139008u;
                            ps.WriteU32(c.At + 6312u, c.V0);
                            ps.WriteU32(c.S1 + 116u, 0u);
                        }
                    }

                    // A record with a nonzero +44 leads to func_80013F88(3) and stays at +116. In
                    // every other case, including an empty +116, func_80041C28 runs.
                    if (busy)
                    {
                        c.A0 = 3u;
                        c.RA = 0x80043CE0u;
                        func_80013F88(c, m);
                    }
                    else
                    {
                        c.A0 = c.S1;
                        c.RA = 0x80043CD0u;
                        func_80041C28(c, m);
                    }
                }
            }

            // Reloads RA, FP and S0 to S7 from the 80-byte frame and releases it, so the caller
            // gets these registers back as they were before the call.
            c.RA = ps.ReadU32(c.SP + 76u);
            c.FP = ps.ReadU32(c.SP + 72u);
            c.S7 = ps.ReadU32(c.SP + 68u);
            c.S6 = ps.ReadU32(c.SP + 64u);
            c.S5 = ps.ReadU32(c.SP + 60u);
            c.S4 = ps.ReadU32(c.SP + 56u);
            c.S3 = ps.ReadU32(c.SP + 52u);
            c.S2 = ps.ReadU32(c.SP + 48u);
            c.S1 = ps.ReadU32(c.SP + 44u);
            c.S0 = ps.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;

            // Signed 32 × 32 multiply into the 64-bit LO/HI pair; the divide-by-120 sequences need
            // the high half.
            void MultiplySigned(uint left, uint right)
            {
                long product = (long)(int)left * (long)(int)right;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }

            // Signed division into LO (quotient) and HI (remainder), truncating toward zero.
            // int.MinValue / −1 would throw in C#, so it yields LO = 2147483648 and HI = 0, and a
            // zero divisor leaves LO and HI unchanged. Both of those cases then also call
            // Bios.Break.
            void DivideV0ByA0()
            {
                if (c.A0 != 0u)
                {
                    if (c.V0 == 2147483648u && c.A0 == uint.MaxValue)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                    }
                }
                if (c.A0 == 0u)
                {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                bool minusOne = c.A0 == c.At;
                c.At = 2147483648u;
                if (minusOne && c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
        }
    }
}
