/*
 * Reads per-index records from a table of 16-byte entries whose base is the word at +0x48 of the
 * structure pointed to by the word at 0x800A0DAC. func_8003152C and func_80031594 map bits 3 and 4
 * of an entry's first word to one of four constants, and the first also records the index at
 * GP+1144. func_800315FC follows a chain of 52-byte nodes from an entry and hands each node of
 * type 384 to func_80014BCC until one gives a result other than 0x80000000. On a miss it stores
 * 0x80000000 at 0x800C1CD8. func_80031784 zeroes the 64 bytes at 0x800A27E4.
 */
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Takes the table index in A0 and returns in V0 a value chosen by flags &amp; 0x18 of that
        /// entry's first word: 0 gives 120, 8 gives 240, 16 gives 60 and 24 gives 0. Entries are 16
        /// bytes, so index 5 reads the word at base + 80. A0 itself is not modified.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003152C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V0 = 0x800A_0000u;
            c.V0 = memory.ReadU32(c.V0 + 3500u);
            c.V1 = memory.ReadU32(c.V0 + 0x48u);
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = memory.ReadU32(c.V0 + 0u);
            // The index is stored at GP+1144 before any branch, so every call records it whatever
            // the result; func_8003113C clears the same word.
            memory.WriteU32(c.GP + 1144u, c.A0);
            c.V1 = c.V0 & 0x18u;
            c.V0 = 8u;
            if (c.V1 != c.V0)
            {
                // After the mask only 0, 8, 16 and 24 are possible, so values above 8 are 16
                // (giving 60) or 24 (giving 0), and the lower branch is left with 0 (giving 120).
                c.V0 = c.V1 < 9u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 16u;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 60u; // Branch delay slot
                        c.V0 = 0;
                        return;
                    }

                    c.V0 = 60u; // Branch delay slot
                    return;
                }
                if (c.V1 != 0u)
                {
                    c.V0 = 120u; // Branch delay slot
                    c.V0 = 0;
                    return;
                }

                c.V0 = 120u; // Branch delay slot
                return;
            }

            c.V0 = 240u;
        }

        /// <summary>
        /// Same lookup and same four-way split as func_8003152C, but it returns 2 for 0, 4 for 8, 1
        /// for 16 and 0 for 24, and it does not store at GP+1144. A0 is overwritten with the entry
        /// address, so the index is not available in A0 afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031594(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V0 = 0x800A_0000u;
            c.V0 = memory.ReadU32(c.V0 + 3500u);
            c.V0 = memory.ReadU32(c.V0 + 0x48u);
            c.A0 = c.A0 << 4;
            c.A0 = c.A0 + c.V0;
            c.V0 = memory.ReadU32(c.A0 + 0u);
            c.V1 = c.V0 & 0x18u;
            c.V0 = 8u;
            if (c.V1 != c.V0)
            {
                c.V0 = c.V1 < 9u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 16u;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 1u; // Branch delay slot
                        c.V0 = 0;
                        return;
                    }

                    c.V0 = 1u; // Branch delay slot
                    return;
                }
                if (c.V1 != 0u)
                {
                    c.V0 = 2u; // Branch delay slot
                    c.V0 = 0;
                    return;
                }

                c.V0 = 2u; // Branch delay slot
                return;
            }

            c.V0 = 4u;
        }

        /// <summary>
        /// Looks up entry A0, keeps the caller's A1 and A2 in S1 and S2, and passes them with each
        /// matching node to func_80014BCC. V0 returns the word at 0x800C1CD8 once a node is
        /// accepted. It returns 0x80000000, which is also stored there, when the entry has no chain
        /// or every matching node is rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800315FC(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // Starts true so that every path that never reaches an accepted node ends by writing
            // the sentinel; only the two acceptance paths clear it.
            bool storeMissing = true;
            c.V0 = 0x800A_0000u;
            c.V0 = memory.ReadU32(c.V0 + 3500u);
            c.SP = c.SP - 32u;
            memory.WriteU32(c.SP + 28u, c.RA);
            memory.WriteU32(c.SP + 24u, c.S2);
            memory.WriteU32(c.SP + 20u, c.S1);
            memory.WriteU32(c.SP + 16u, c.S0);
            c.V0 = memory.ReadU32(c.V0 + 0x48u);
            c.A0 = c.A0 << 4;
            c.A0 = c.A0 + c.V0;
            // The halfword at +10 is the first node index; a value above 32767 means the entry has
            // no chain and goes straight to the sentinel write.
            c.V1 = memory.ReadU16(c.A0 + 10u);
            c.S1 = c.A1;
            c.V0 = 32767u;
            c.V0 = c.V0 < c.V1 ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.S2 = c.A2;
            }
            else
            {
                c.S2 = c.A2;
                // Node address is base + index * 52: index*3, shifted left 2, gives 12*index, plus
                // index gives 13*index, and shifted left 2 gives 52*index. For example, index 2
                // gives base + 104.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = 0x800A_0000u;
                c.A0 = memory.ReadU32(c.A0 + 5260u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.S0 = c.A0 + c.V0;
                c.A3 = 384u;
                // If base plus offset is zero, the walk is skipped and the sentinel path is taken.
                if (c.S0 != 0u)
                {
                    c.A1 = 32767u;
                    c.V1 = c.A0;
                    do
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // A node matches when the low 12 bits of its +2 halfword equal 384,
                        // whatever its top four bits hold.
                        c.V0 = memory.ReadU16(c.S0 + 2u);
                        c.V0 = c.V0 & 0xfffu;
                        if (c.V0 == c.A3)
                        {
                            break;
                        }

                        // The +0 halfword links to the next node by the same index rule; an index
                        // above 32767 sets the next address to 0, which ends the loop.
                        c.A2 = memory.ReadU16(c.S0 + 0u);
                        if (c.A1 < c.A2)
                        {
                            c.V0 = c.A2 << 1;
                            c.A2 = 0u;
                        }
                        else
                        {
                            c.V0 = c.A2 << 1;
                            c.V0 = c.V0 + c.A2;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.A2;
                            c.V0 = c.V0 << 2;
                            c.A2 = c.V1 + c.V0;
                        }

                        c.S0 = c.A2;
                    }
                    while (c.S0 != 0u);

                    c.A0 = c.S1;
                    if (c.S0 != 0u)
                    {
                        storeMissing = false;
                        c.A1 = c.S2;
                        c.A2 = c.S0;
                        c.RA = 0x8003_16D0u;
                        // func_80014BCC receives the caller's A1 and A2 and the matched node; a
                        // result of exactly 0x80000000 makes the search continue from this node.
                        func_80014BCC(c, m);
                        c.V1 = 0x8000_0000u;
                        c.A1 = 32767u;
                        if (c.V0 != c.V1)
                        {
                            c.V0 = 0x800C_0000u;
                            // On acceptance V0 is reloaded from 0x800C1CD8 instead of keeping
                            // func_80014BCC's own result.
                            c.V0 = memory.ReadU32(c.V0 + 7384u);
                        }
                        else
                        {
                            c.V1 = 0x800A_0000u;
                            c.V1 = memory.ReadU32(c.V1 + 5260u);
                            c.A0 = 384u;
                            // Resumes at the node after the rejected one, with the same link rule.
                            // It stops at the next type-384 node that func_80014BCC accepts, or at
                            // the chain's end, which sets storeMissing again.
                            while (true)
                            {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                c.A2 = memory.ReadU16(c.S0 + 0u);
                                if (c.A1 < c.A2)
                                {
                                    c.V0 = c.A2 << 1;
                                    c.A2 = 0u;
                                }
                                else
                                {
                                    c.V0 = c.A2 << 1;
                                    c.V0 = c.V0 + c.A2;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.A2;
                                    c.V0 = c.V0 << 2;
                                    c.A2 = c.V1 + c.V0;
                                }

                                c.S0 = c.A2;
                                c.V0 = 0x8000_0000u;
                                if (c.S0 == 0u)
                                {
                                    storeMissing = true;
                                    break;
                                }

                                c.V0 = memory.ReadU16(c.S0 + 2u);
                                c.V0 = c.V0 & 0xfffu;
                                if (c.V0 == c.A0)
                                {
                                    c.A0 = c.S1;
                                    c.A1 = c.S2;
                                    c.RA = 0x8003_1754u;
                                    func_80014BCC(c, m);
                                    c.A1 = 32767u;
                                    if (c.V0 != 0x8000_0000u)
                                    {
                                        c.V0 = 0x800C_0000u;
                                        c.V0 = memory.ReadU32(c.V0 + 7384u);
                                        break;
                                    }

                                    c.V1 = 0x800A_0000u;
                                    c.V1 = memory.ReadU32(c.V1 + 5260u);
                                    c.A0 = 384u;
                                }
                            }
                        }
                    }
                }
            }

            // Reached on an index above 32767, a zero start address, a first walk that found no
            // type-384 node, or a chain whose matching nodes were all rejected; V0 returns the
            // same 0x80000000 that is stored.
            if (storeMissing)
            {
                c.V0 = 0x8000_0000u;
                c.At = 0x800C_0000u;
                memory.WriteU32(c.At + 7384u, c.V0);
            }

            c.RA = memory.ReadU32(c.SP + 28u);
            c.S2 = memory.ReadU32(c.SP + 24u);
            c.S1 = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Zeroes 16 consecutive words from 0x800A27E4, which is the same 64-byte area that
        /// func_8003113C passes to func_8008F0A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80031784(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.A0 = 0u;
            c.V1 = 0x800A_0000u;
            c.V1 += 10212u;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                memory.WriteU32(c.V1 + 0u, 0u);
                c.A0 = c.A0 + 1u;
                c.V0 = c.A0 < 16u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }

                c.V1 += 4u;
            }

            // Leaves V1 one word past the last cleared word: 15 in-loop steps plus this one give
            // 0x800A27E4 + 64.
            c.V1 += 4u; // Branch delay slot
        }
    }
}
