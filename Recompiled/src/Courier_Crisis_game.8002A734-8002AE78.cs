/*
 * Manages two linked record tables reached through the structure pointer at GP+156. One table
 * holds 32-byte entries at +64, with their count at +60. The other holds 16-byte entries at +72,
 * with their count at +68. Bytes 4 and 5 of each 16-byte entry name two 32-byte entries, and each
 * 32-byte entry has four slots pairing a 16-byte index (bytes 14–17) with a tag (bytes 18–21, 255
 * meaning empty). func_8002AA68 tears both tables down, and each entry's chain of 52-byte records
 * is handed to func_80014338 node by node. The remaining methods look up entries, either from the
 * slots or by the smallest func_80013BAC result, and all pass arguments and results through the
 * CpuContext registers (A0–A3 in, V0 out).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Releases the 16-byte entry whose index is in A0. It frees that entry's chain of 52-byte
    /// records, marks the chain empty, and then runs the per-item cleanup for one or two passes
    /// over the entry's companion 24-byte record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002A734(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Base pointer of the shared structure; every table offset below is relative to it.
        c.V0 = a.ReadU32(c.GP+156u);
        // 80-byte frame saves RA and S0–S7, restored at the end; SP+16 is left free as an output
        // slot for func_8003D0B4.
        c.SP = (uint)(c.SP - 80u);
        a.WriteU32(c.SP + 72u, c.RA);
        a.WriteU32(c.SP + 68u, c.S7);
        a.WriteU32(c.SP + 64u, c.S6);
        a.WriteU32(c.SP + 60u, c.S5);
        a.WriteU32(c.SP + 56u, c.S4);
        a.WriteU32(c.SP + 52u, c.S3);
        a.WriteU32(c.SP + 48u, c.S2);
        a.WriteU32(c.SP + 44u, c.S1);
        a.WriteU32(c.SP + 40u, c.S0);
        c.V1 = a.ReadU32(c.V0+72u);
        c.S1 = c.A0;
        // Index times 16 selects the entry, e.g. index 3 gives byte offset 48.
        c.V0 = c.S1 << 4;
        c.V0 = c.V0 + c.V1;
        c.A0 = a.ReadU16(c.V0+10u);
        c.V0 = 32767u;
        // A chain-head halfword above 32767 means the chain is empty, so the walk is skipped.
        c.V0 = ((uint)(c.V0) < (uint)(c.A0)) ? 1u : 0u;
        if (c.V0 != 0u) {
            c.V0 = (uint)(c.A0 << 1);
        } else {
            // Computes A0*52 as ((A0*2+A0)*4+A0)*4, e.g. 2 gives 104, added to the pool base read
            // from a fixed address plus 5260.
            c.V0 = (uint)(c.A0 << 1);
            c.V0 = c.V0 + c.A0;
            c.V1 = 2148139008u;
            c.V1 = a.ReadU32(c.V1+5260u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(c.V0 << 2);
            c.A0 = c.V1 + c.V0;
            // A zero address stops the walk before any call.
            if (c.A0 != 0u) {
                c.S2 = 32767u;
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // Each 52-byte record starts with the halfword index of the next record, using
                    // the same above-32767 end rule.
                    c.A1 = a.ReadU16(c.A0+0u);
                    c.V0 = ((uint)(c.S2) < (uint)(c.A1)) ? 1u : 0u;
                    if (c.V0 != 0u) {
                        // S0 stays 0 for an end marker, so the loop ends after the current record
                        // is passed on.
                        c.S0 = 0u;
                    } else {
                        c.S0 = 0u;
                        c.V0 = (uint)(c.A1 << 1);
                        c.V0 = c.V0 + c.A1;
                        c.V1 = 2148139008u;
                        c.V1 = a.ReadU32(c.V1+5260u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A1;
                        c.V0 = (uint)(c.V0 << 2);
                        c.S0 = c.V1 + c.V0;
                    }
                    c.RA = 2147657704u;
                    // The next address is already in S0 before func_80014338 receives the current
                    // record, so the walk does not read the record after handing it over.
                    func_80014338(c, m);
                    c.A0 = c.S0;
                } while (c.A0 != 0u);
            }
        }
        c.A0 = a.ReadU32(c.GP+156u);
        c.V0 = a.ReadU32(c.A0+72u);
        c.A1 = (uint)(c.S1 << 4);
        // Stores index minus 16384 as a halfword, e.g. 3 becomes 0xC003, which is above 32767, so
        // a repeated call sees an empty chain.
        c.V1 = (uint)c.S1 - 16384u;
        c.V0 = c.A1 + c.V0;
        a.WriteU16(c.V0+10u, (ushort)c.V1);
        // Companion table: the word at +8 of the structure at base+100, with 24-byte records
        // (S1*3*8), e.g. index 3 gives offset 72.
        c.V0 = a.ReadU32(c.A0+100u);
        c.V1 = a.ReadU32(c.V0+8u);
        c.V0 = c.S1 << 1;
        c.V0 = c.V0 + c.S1;
        c.V0 = (uint)(c.V0 << 3);
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU8(c.V1+1u);
        // Bit 7 of byte 1 selects two passes instead of one.
        c.V0 = c.V0 & 128u;
        if (c.V0 == 0u) {
            c.S7 = 1u;
        } else {
            c.S7 = 1u;
            c.S7 = 2u;
        }
        // Byte 0 is read once and serves as the item count for every pass.
        c.S5 = a.ReadU8(c.V1+0u);
        if (c.S7 != 0u) {
            c.S3 = 0u;
            c.S6 = c.A1;
            c.S4 = c.V1;
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Pass 0 is skipped when bit 31 of the 16-byte entry's first word is set.
                if (c.S3 != 0u) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    c.V0 = a.ReadU32(c.GP+156u);
                    c.V0 = a.ReadU32(c.V0+72u);
                    c.V0 = c.S6 + c.V0;
                    c.V0 = a.ReadU32(c.V0+0u);
                    if ((int)c.V0 < 0) {
                        c.V0 = 1u;
                        goto L0;
                    }
                    c.V0 = 1u;
                }
                // Pass 1 is skipped when bit 30 of that same word is set.
                if (c.S3 != c.V0) {
                    c.V1 = 1073741824u;
                } else {
                    c.V1 = 1073741824u;
                    c.V0 = a.ReadU32(c.GP+156u);
                    c.V0 = a.ReadU32(c.V0+72u);
                    c.V0 = c.S6 + c.V0;
                    c.V0 = a.ReadU32(c.V0+0u);
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0u) {
                        goto L0;
                    }
                }
                if (c.S5 != 0u) {
                    c.S1 = 0u;
                    // Item indices are halfwords starting at offset 2 of the current 8-byte block.
                    c.S2 = c.S4 + 2u;
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.GP+156u);
                        c.V0 = a.ReadU32(c.V0+100u);
                        c.V1 = a.ReadU16(c.S2+0u);
                        // Item index times 36 into the table at word +4 of the base+100 structure,
                        // e.g. 5 gives 180.
                        c.A0 = a.ReadU32(c.V0+4u);
                        c.V0 = c.V1 << 3;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.S0 = c.A0 + c.V0;
                        // Repeats for the same item until func_8003F7CC returns 0 for it.
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.A0 = c.S0;
                            c.RA = 2147657964u;
                            func_8003F7CC(c, m);
                            if (c.V0 != 0u) {
                                // func_8003D0B4 writes a pointer into the SP+16 slot; that pointer
                                // feeds func_8003C5B0 and the reads below.
                                c.A0 = c.SP + 16u;
                                c.A1 = c.S0;
                                c.RA = 2147657980u;
                                func_8003D0B4(c, m);
                                c.A0 = a.ReadU32(c.SP+16u);
                                c.RA = 2147657992u;
                                func_8003C5B0(c, m);
                                c.V0 = a.ReadU32(c.SP+16u);
                                // The pointer at +116 is passed to func_80014338, then cleared
                                // together with the word at +60.
                                c.A0 = a.ReadU32(c.V0+116u);
                                c.RA = 2147658012u;
                                func_80014338(c, m);
                                c.V0 = a.ReadU32(c.SP+16u);
                                a.WriteU32(c.V0 + 116u, 0u);
                                a.WriteU32(c.V0 + 60u, 0u);
                            } else {
                                c.A0 = c.SP + 16u;
                                break;
                            }
                        }
                        c.S1 = c.S1 + 1u;
                        c.V0 = ((uint)(c.S1) < (uint)(c.S5)) ? 1u : 0u;
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.S2 = c.S2 + 2u;
                    }
                    c.S2 = c.S2 + 2u;
                }
                L0: ;
                // S4 moves 8 bytes per pass, so pass 1 reads its indices from the next block of
                // the same 24-byte record.
                c.S3 = c.S3 + 1u;
                c.V0 = ((uint)(c.S3) < (uint)(c.S7)) ? 1u : 0u;
                if (c.V0 == 0u) {
                    break;
                }
                c.S4 = c.S4 + 8u;
            }
            c.S4 = c.S4 + 8u;
        }
        // Restores the saved registers and frame in the reverse of the prologue.
        c.RA = a.ReadU32(c.SP + 72u);
        c.S7 = a.ReadU32(c.SP + 68u);
        c.S6 = a.ReadU32(c.SP + 64u);
        c.S5 = a.ReadU32(c.SP + 60u);
        c.S4 = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 80u;
    }
    /// <summary>
    /// Releases the 32-byte entry whose index is in A0. It hands every 52-byte record of the chain
    /// named at +10 to func_80014338, then writes an end marker into the chain head.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002A980(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP+156u);
        c.SP = (uint)(c.SP - 32u);
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V1 = a.ReadU32(c.V0+64u);
        c.S1 = c.A0;
        // Index times 32, e.g. 4 gives 128.
        c.V0 = c.S1 << 5;
        c.V0 = c.V0 + c.V1;
        c.A0 = a.ReadU16(c.V0+10u);
        c.V0 = 32767u;
        c.V0 = ((uint)(c.V0) < (uint)(c.A0)) ? 1u : 0u;
        if (c.V0 != 0u) {
            c.V0 = (uint)(c.A0 << 1);
        } else {
            // Same A0*52 record address as in func_8002A734.
            c.V0 = (uint)(c.A0 << 1);
            c.V0 = c.V0 + c.A0;
            c.V1 = 2148139008u;
            c.V1 = a.ReadU32(c.V1+5260u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(c.V0 << 2);
            c.A0 = c.V1 + c.V0;
            if (c.A0 != 0u) {
                c.S2 = 32767u;
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = a.ReadU16(c.A0+0u);
                    // Links above 32767 end the walk after the current record.
                    c.V0 = ((uint)(c.S2) < (uint)(c.A1)) ? 1u : 0u;
                    if (c.V0 != 0u) {
                        c.S0 = 0u;
                    } else {
                        c.S0 = 0u;
                        c.V0 = (uint)(c.A1 << 1);
                        c.V0 = c.V0 + c.A1;
                        c.V1 = 2148139008u;
                        c.V1 = a.ReadU32(c.V1+5260u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A1;
                        c.V0 = (uint)(c.V0 << 2);
                        c.S0 = c.V1 + c.V0;
                    }
                    c.RA = 2147658272u;
                    func_80014338(c, m);
                    c.A0 = c.S0;
                } while (c.A0 != 0u);
            }
        }
        c.V0 = a.ReadU32(c.GP+156u);
        c.V0 = a.ReadU32(c.V0+64u);
        c.V1 = c.S1 << 5;
        c.V1 = c.V1 + c.V0;
        c.V0 = 32768u;
        // Writes index plus 32768 as a halfword, e.g. 5 becomes 0x8005, so the chain reads as
        // empty afterwards.
        c.V0 = c.S1 + c.V0;
        a.WriteU16(c.V1+10u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Releases every entry of both tables. It does nothing when the base pointer at GP+156 is
    /// zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002AA68(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP+156u);
        c.SP = (uint)(c.SP - 40u);
        a.WriteU32(c.SP + 36u, c.RA);
        if (c.V0 != 0u) {
            a.WriteU32(c.SP + 32u, c.S0);
            c.V0 = a.ReadU32(c.V0+60u);
            // A zero count skips the loop entirely.
            if (c.V0 != 0u) {
                c.S0 = 0u;
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.S0;
                    c.RA = 2147658388u;
                    func_8002A980(c, m);
                    c.V0 = a.ReadU32(c.GP+156u);
                    // The count is re-read each iteration rather than cached.
                    c.V0 = a.ReadU32(c.V0+60u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = ((uint)(c.S0) < (uint)(c.V0)) ? 1u : 0u;
                } while (c.V0 != 0u);
            } else {
                c.S0 = 0u;
            }
            c.V0 = a.ReadU32(c.GP+156u);
            c.V0 = a.ReadU32(c.V0+68u);
            // The 16-byte table is processed after all 32-byte entries, using the count at +68.
            if (c.V0 != 0u) {
                c.S0 = 0u;
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.S0;
                    c.RA = 2147658448u;
                    func_8002A734(c, m);
                    c.V0 = a.ReadU32(c.GP+156u);
                    c.V0 = a.ReadU32(c.V0+68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = ((uint)(c.S0) < (uint)(c.V0)) ? 1u : 0u;
                } while (c.V0 != 0u);
            } else {
                c.S0 = 0u;
            }
        } else {
            a.WriteU32(c.SP + 32u, c.S0);
        }
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Takes a 32-byte entry index in A0. It returns in V0 the far endpoint of the first slot whose
    /// tag is 0–3, or 0xFFFFFFFF if none qualifies.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002AB00(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A3 = a.ReadU32(c.GP+156u);
        c.SP = (uint)(c.SP - 8u);
        c.T1 = 0u;
        c.A2 = 0u;
        c.V1 = a.ReadU32(c.A3+64u);
        c.T2 = 255u;
        // Only the low 16 bits of the index are used, both for addressing and for the endpoint
        // comparison.
        c.A0 = c.A0 & 65535u;
        c.V0 = (uint)(c.A0 << 5);
        c.T0 = c.V0 + c.V1;
        // Slot A2 uses tag byte 18+A2 and 16-byte-entry index byte 14+A2.
        c.V1 = c.T0 + c.A2;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.V1+18u);
            // Tag 255 marks an empty slot, which is passed over.
            if (c.V0 == c.T2) {
                c.V0 = c.T1 - c.V0;
            } else {
                // With T1 fixed at 0, this absolute difference is just the tag, so only tags 0–3
                // pass, e.g. tag 2 passes and tag 7 fails.
                c.V0 = c.T1 - c.V0;
                if ((int)c.V0 < 0) {
                    c.V0 = 0u - c.V0;
                }
                c.V0 = ((int)c.V0 < (int)4) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU8(c.V1+14u);
                    c.V1 = a.ReadU32(c.A3+72u);
                    c.V0 = (uint)(c.V0 << 4);
                    c.V1 = c.V0 + c.V1;
                    c.V0 = a.ReadU8(c.V1+4u);
                    // Returns byte 4 unless it equals A0, else byte 5. For example, with A0=7,
                    // bytes (7, 9) give 9 and bytes (4, 7) give 4.
                    if (c.A0 != c.V0) {
                        goto L0;
                    }
                    c.V0 = a.ReadU8(c.V1+5u);
                    goto L0;
                }
            }
            c.A2 = c.A2 + 1u;
            c.V0 = ((int)c.A2 < (int)4) ? 1u : 0u;
            if (c.V0 == 0u) {
                break;
            }
            c.V1 = c.T0 + c.A2;
        }
        c.V1 = c.T0 + c.A2;
        // Reached after all four slots fail.
        c.V0 = uint.MaxValue;
        L0: ;
        c.SP = c.SP + 8u;
    }
    /// <summary>
    /// Returns in V0 the index of a 16-byte entry listed in A0's slots whose endpoints are A0 and
    /// A1 in either order, or 0xFFFFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002AB9C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.T0 = a.ReadU32(c.GP+156u);
        c.A3 = 0u;
        c.T2 = 255u;
        c.V0 = a.ReadU32(c.T0+64u);
        c.A1 = c.A1 & 65535u;
        c.A0 = c.A0 & 65535u;
        c.T1 = (uint)(c.A0 << 5);
        c.T3 = c.T1 + c.V0;
        c.V1 = c.T3 + c.A3;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.V1+18u);
            if (c.V0 != c.T2) {
                c.A2 = a.ReadU8(c.V1+14u);
                c.V0 = a.ReadU32(c.T0+72u);
                c.V1 = (uint)(c.A2 << 4);
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU8(c.V1+4u);
                // First checks the forward order: byte 4 equals A0 and byte 5 equals A1.
                if (c.V0 == c.A0) {
                    c.V0 = a.ReadU8(c.V1+5u);
                    if (c.V0 == c.A1) {
                        c.V0 = c.A2;
                        goto L0;
                    }
                    c.V0 = c.A2;
                }
                // Recomputes the same slot address and checks the reverse order: byte 4 equals A1
                // and byte 5 equals A0.
                c.V0 = a.ReadU32(c.T0+64u);
                c.V0 = c.T1 + c.V0;
                c.V1 = c.V0 + c.A3;
                c.V0 = a.ReadU8(c.V1+18u);
                if (c.V0 != c.T2) {
                    c.A2 = a.ReadU8(c.V1+14u);
                    c.V0 = a.ReadU32(c.T0+72u);
                    c.V1 = (uint)(c.A2 << 4);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU8(c.V1+4u);
                    if (c.V0 == c.A1) {
                        c.V0 = a.ReadU8(c.V1+5u);
                        if (c.V0 == c.A0) {
                            c.V0 = c.A2;
                            goto L0;
                        }
                        c.V0 = c.A2;
                    }
                }
            }
            c.A3 = c.A3 + 1u;
            c.V0 = ((uint)(c.A3) < (uint)(4u)) ? 1u : 0u;
            if (c.V0 == 0u) {
                break;
            }
            c.V1 = c.T3 + c.A3;
        }
        c.V1 = c.T3 + c.A3;
        // None of the four slots connects the pair.
        c.V0 = uint.MaxValue;
        L0: ;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002AC6C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP+156u);
        c.V0 = a.ReadU32(c.V0+72u);
        c.A0 = c.A0 & 65535u;
        c.A0 = (uint)(c.A0 << 4);
        c.A0 = c.A0 + c.V0;
        c.V0 = a.ReadU8(c.A0+4u);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002AC90(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP+156u);
        c.V0 = a.ReadU32(c.V0+72u);
        c.A0 = c.A0 & 65535u;
        c.A0 = (uint)(c.A0 << 4);
        c.A0 = c.A0 + c.V0;
        c.V0 = a.ReadU8(c.A0+5u);
    }
    /// <summary>
    /// Given a 16-byte entry index in A0 and a signed point in A1/A2, picks whichever endpoint
    /// gives the smaller func_80013BAC result. From that endpoint's slots it returns the first
    /// 16-byte entry whose byte 6 differs from the reference entry's, or 0xFFFFFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002ACB4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = (uint)(c.SP - 40u);
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A2;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0 & 65535u;
        c.A0 = c.S0;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 28u, c.S3);
        c.RA = 2147658976u;
        func_8002AC6C(c, m);
        c.A0 = c.S0;
        c.S0 = c.V0;
        c.RA = 2147658988u;
        func_8002AC90(c, m);
        c.V1 = a.ReadU32(c.GP+156u);
        c.S1 = c.S1 << 16;
        // A1 and A2 are sign-extended from 16 bits, e.g. 0xFFFF becomes -1.
        c.S1 = (uint)((int)c.S1 >> 16);
        c.V1 = a.ReadU32(c.V1+64u);
        c.A0 = c.S1;
        c.S3 = c.S0 << 5;
        c.S2 = c.S2 << 16;
        c.V1 = c.S3 + c.V1;
        // Signed halfwords at +4 and +8 of the endpoint's 32-byte entry go into A2/A3, with the
        // point in A0/A1.
        c.A2 = (uint)(short)a.ReadU16(c.V1+4u);
        c.A3 = (uint)(short)a.ReadU16(c.V1+8u);
        c.S2 = (uint)((int)c.S2 >> 16);
        c.A1 = c.S2;
        // S0 now holds the second endpoint, while S3 keeps the first endpoint times 32.
        c.S0 = c.V0;
        c.RA = 2147659044u;
        func_80013BAC(c, m);
        c.V1 = a.ReadU32(c.GP+156u);
        c.V1 = a.ReadU32(c.V1+64u);
        c.S0 = c.S0 << 5;
        c.V1 = c.S0 + c.V1;
        c.A2 = (uint)(short)a.ReadU16(c.V1+4u);
        c.A3 = (uint)(short)a.ReadU16(c.V1+8u);
        c.A0 = c.S1;
        c.A1 = c.S2;
        c.S1 = c.V0;
        c.RA = 2147659088u;
        func_80013BAC(c, m);
        c.V1 = c.V0;
        // Uses the first endpoint only when its result is strictly smaller; ties go to the
        // second-endpoint branch.
        c.V0 = ((int)c.S1 < (int)c.V1) ? 1u : 0u;
        if (c.V0 == 0u) {
            goto L1;
        }
        // Results of 768 or more give 0xFFFFFFFF. For example, 500 against 900 searches the first
        // endpoint, while 800 against 900 returns 0xFFFFFFFF.
        c.V0 = ((int)c.S1 < (int)768) ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V0 = uint.MaxValue;
            goto L2;
        }
        c.V0 = uint.MaxValue;
        c.A3 = a.ReadU32(c.GP+156u);
        c.V0 = 2148139008u;
        // The word at a fixed address plus 6156 is used as a 16-byte-entry index, and its byte 6
        // is the reference value.
        c.V0 = a.ReadU32(c.V0+6156u);
        c.V1 = a.ReadU32(c.A3+64u);
        c.A1 = 0u;
        c.T1 = 255u;
        c.T0 = (uint)(c.V0 << 4);
        c.S0 = c.S3 + c.V1;
        c.A0 = c.S0 + c.A1;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.A0+18u);
            // The first empty slot ends the search with 0xFFFFFFFF, so later slots are not
            // examined.
            if (c.V0 == c.T1) {
                c.V0 = uint.MaxValue;
                goto L2;
            }
            c.V0 = uint.MaxValue;
            c.V1 = a.ReadU32(c.A3+72u);
            c.A2 = a.ReadU8(c.A0+14u);
            c.A0 = c.T0 + c.V1;
            c.V0 = (uint)(c.A2 << 4);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU8(c.A0+6u);
            c.V0 = a.ReadU8(c.V0+6u);
            // A differing byte 6 selects this slot's entry; an equal one moves to the next slot.
            if (c.V1 != c.V0) {
                c.A1 = c.A1 + 1u;
                goto L0;
            } else {
                c.A1 = c.A1 + 1u;
            }
            c.V0 = ((uint)(c.A1) < (uint)(4u)) ? 1u : 0u;
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.S0 + c.A1;
        }
        c.A0 = c.S0 + c.A1;
        c.V0 = uint.MaxValue;
        goto L2;
        L0: ;
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // Shared exit for both branches: V0 takes the selected 16-byte entry index.
        c.V0 = c.A2;
        goto L2;
        L1: ;
        c.V0 = ((int)c.V1 < (int)768) ? 1u : 0u;
        // Mirrors the first branch for the second endpoint, whose table address is already in S0.
        if (c.V0 != 0u) {
            c.V0 = uint.MaxValue;
            c.A3 = a.ReadU32(c.GP+156u);
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0+6156u);
            c.V1 = a.ReadU32(c.A3+64u);
            c.A1 = 0u;
            c.T1 = 255u;
            c.T0 = (uint)(c.V0 << 4);
            c.S0 = c.S0 + c.V1;
            c.A0 = c.S0 + c.A1;
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.A0+18u);
                if (c.V0 == c.T1) {
                    c.V0 = uint.MaxValue;
                    goto L2;
                }
                c.V0 = uint.MaxValue;
                c.V1 = a.ReadU32(c.A3+72u);
                c.A2 = a.ReadU8(c.A0+14u);
                c.A0 = c.T0 + c.V1;
                c.V0 = (uint)(c.A2 << 4);
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU8(c.A0+6u);
                c.V0 = a.ReadU8(c.V0+6u);
                if (c.V1 != c.V0) {
                    c.A1 = c.A1 + 1u;
                    goto L0;
                } else {
                    c.A1 = c.A1 + 1u;
                }
                c.V0 = ((uint)(c.A1) < (uint)(4u)) ? 1u : 0u;
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.S0 + c.A1;
            }
            c.A0 = c.S0 + c.A1;
            c.V0 = uint.MaxValue;
        } else {
            c.V0 = uint.MaxValue;
        }
        L2: ;
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Returns in V0 the index of the 32-byte entry whose signed +4/+8 halfwords give the smallest
    /// func_80013BAC result against the sign-extended point in A0/A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002AE78(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = a.ReadU32(c.GP+156u);
        c.SP = (uint)(c.SP - 48u);
        a.WriteU32(c.SP + 32u, c.S2);
        // The best value starts at 32767, so results at or above it are never chosen; V0 then
        // stays 0, as it also does with zero entries.
        c.S2 = 32767u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 40u, c.S4);
        a.WriteU32(c.SP + 36u, c.S3);
        a.WriteU32(c.SP + 28u, c.S1);
        a.WriteU32(c.SP + 24u, c.S0);
        c.V0 = a.ReadU32(c.V1+60u);
        c.S0 = 0u;
        c.S1 = 0u;
        if (c.V0 != 0u) {
            c.S4 = c.A1;
            c.S3 = c.A0 << 16;
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // V1 holds the base pointer and is reloaded at the end of each iteration.
                c.V1 = a.ReadU32(c.V1+64u);
                c.V0 = c.S0 << 5;
                c.V0 = c.V0 + c.V1;
                c.A2 = (uint)(short)a.ReadU16(c.V0+4u);
                c.A3 = (uint)(short)a.ReadU16(c.V0+8u);
                c.A1 = c.S4 << 16;
                c.A0 = (uint)((int)c.S3 >> 16);
                c.A1 = (uint)((int)c.A1 >> 16);
                c.RA = 2147659480u;
                func_80013BAC(c, m);
                c.V1 = c.V0;
                // A strict comparison keeps the earliest entry on ties. For example, results 400,
                // 200, 200 return index 1.
                c.V0 = ((int)c.V1 < (int)c.S2) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.S2 = c.V1;
                    c.S1 = c.S0;
                }
                c.V1 = a.ReadU32(c.GP+156u);
                c.V0 = a.ReadU32(c.V1+60u);
                c.S0 = c.S0 + 1u;
                c.V0 = ((uint)(c.S0) < (uint)(c.V0)) ? 1u : 0u;
            } while (c.V0 != 0u);
        } else {
            c.S4 = c.A1;
        }
        c.V0 = c.S1;
        c.RA = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }
}
