/*
 * Operates on the shared CPU context and memory: each routine takes arguments in A0–A3, returns
 * its result in V0, and keeps RA and any S registers it uses in a frame below SP that it restores
 * before returning. Two tables of 176-byte records are scanned, and bit 0 of the word at offset 60
 * marks a record as in use. One scan picks a record by a key word and returns it; the other picks
 * one by a halfword match, a rounded-coordinate call and low bits, then hands it to two follow-up
 * calls. An extent comparison returns 2147483648 when two objects are apart and a 16.16 average
 * otherwise, and the contact handler relies on that sentinel to choose between clearing a global
 * and acting on the object. Separately, a direction built from rcos and rsin is scaled by a
 * clamped signed amount and added into a three-word vector, and a reset routine zeroes globals and
 * passes runs of adjacent blocks to func_8008F0A0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Reads the state byte at 2148139008 + 5072, and state 5 skips all work. Otherwise it builds
    /// the vector (16·cos, 0, −16·sin) of an angle at SP+32..40 and derives a signed amount S1,
    /// then limits it. It then adds S1 × each component (16.16 fixed point) to the three words at
    /// 2148270080 − 1920, −1916 and −1912.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004A81C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = 2148139008u;
        c.V1 = mem.ReadU8(c.V1 + 5072u);
        // 64-byte frame: RA, S1 and S0 sit at 56, 52 and 48, the vector at 32..40, and the stack
        // arguments for func_8007CCA0 at 16..24.
        c.SP = c.SP - 64u;
        c.V0 = 5u;
        mem.WriteU32(c.SP + 56u, c.RA);
        mem.WriteU32(c.SP + 52u, c.S1);
        mem.WriteU32(c.SP + 48u, c.S0);
        if (c.V1 != c.V0) {
            c.A0 = 2148139008u;
            c.A0 = mem.ReadU16(c.A0 + 6032u);
            // Shifting left 16 and then arithmetic right 20 sign-extends the halfword and divides
            // it by 16. For example, 256 gives 16, and 65520 (−16) gives −1.
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 20);
            c.RA = 2147788884u;
            rcos(c, m);
            c.A0 = 2148139008u;
            c.A0 = mem.ReadU16(c.A0 + 6032u);
            // The cosine result is scaled by 16 to form the first component, and the middle
            // component is always 0.
            c.V0 = c.V0 << 4;
            mem.WriteU32(c.SP + 32u, c.V0);
            mem.WriteU32(c.SP + 36u, 0u);
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 20);
            c.RA = 2147788916u;
            rsin(c, m);
            c.V1 = 2148139008u;
            c.V1 = mem.ReadU8(c.V1 + 5072u);
            c.V0 = c.V0 << 4;
            // The sine result is scaled by 16 and negated to form the third component.
            c.V0 = 0u - c.V0;
            mem.WriteU32(c.SP + 40u, c.V0);
            c.V0 = 2u;
            // In state 2, S1 stays 0. That pass adds nothing to the vector but still runs the
            // limit and side calls below.
            c.S1 = 0u;
            if (c.V1 != c.V0) {
                // func_80016194 receives the three-word vector at 2148270080 − 1920 and the
                // direction at SP+32. The negation of its result becomes the amount S1.
                c.A0 = 2148270080u;
                c.A0 = c.A0 - 1920u;
                c.A1 = c.SP + 32u;
                c.RA = 2147788964u;
                func_80016194(c, m);
                c.S1 = 0u - c.V0;
            }
            c.V1 = 2148139008u;
            c.V1 = mem.ReadU8(c.V1 + 5072u);
            c.V0 = 13u;
            // In state 13, the limit word at 2148270080 − 1384 drops to 65536 (1.0) for this pass.
            // The end of the routine sets it back to 65536000.
            if (c.V1 == c.V0) {
                c.V0 = 65536u;
                c.At = 2148270080u;
                mem.WriteU32(c.At - 1384u, c.V0);
            } else {
                c.V0 = 65536u;
            }
            // When the word at GP+268 is nonzero, an amount whose magnitude exceeds 393216 (6 <<
            // 16) cancels the step. Two calls run, S1 becomes 0, the word at 2148139008 + 5472 is
            // cleared, and the state byte becomes 2.
            c.V0 = mem.ReadU32(c.GP + 268u);
            bool limitSpeed = c.V0 != 0u;
            c.V0 = 393216u;
            if (limitSpeed) {
                c.V1 = c.S1;
                if ((int)c.S1 < 0) {
                    c.V1 = 0u - c.V1;
                }
                // This is a strict signed compare, so a magnitude of exactly 393216 does not trip
                // it.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                c.A0 = 66u;
                if (c.V0 != 0u) {
                    c.A1 = 0u;
                    c.RA = 2147789044u;
                    func_80045FA8(c, m);
                    c.A0 = 7u;
                    c.A1 = 0u;
                    c.A2 = 0u;
                    c.A3 = 0u;
                    c.RA = 2147789064u;
                    func_8007D018(c, m);
                    c.S1 = 0u;
                    c.V0 = 2u;
                    c.At = 2148139008u;
                    mem.WriteU32(c.At + 5472u, 0u);
                    c.At = 2148139008u;
                    mem.WriteU8(c.At + 5072u, (byte)c.V0);
                }
            }
            // Clamp against the limit L. S1 below −L becomes (−L) >> 1, and S1 above L becomes L
            // >> 1. For example, L = 65536 with S1 = 100000 gives 32768, and S1 = −100000 gives
            // −32768. Values equal to ±L pass unchanged.
            c.V1 = 2148270080u;
            c.V1 = mem.ReadU32(c.V1 - 1384u);
            c.A0 = 0u - c.V1;
            c.V0 = (uint)((int)c.S1 < (int)c.A0 ? 1 : 0);
            bool clamped;
            if (c.V0 != 0u) {
                // V0 carries the counter at GP+2548 into the clamped branch below.
                c.V0 = mem.ReadU32(c.GP + 2548u);
                c.S1 = (uint)((int)c.A0 >> 1);
                clamped = true;
            } else {
                c.V0 = (uint)((int)c.V1 < (int)c.S1 ? 1 : 0);
                clamped = c.V0 != 0u;
                if (clamped) {
                    c.V0 = mem.ReadU32(c.GP + 2548u);
                    c.S1 = (uint)((int)c.V1 >> 1);
                }
            }
            c.A0 = 0u;
            // The word at GP+2548 gates the pair of func_8007CCA0 calls. An unclamped pass calls
            // func_8007CD88 and stores 16, so the next clamped pass reads 16, makes both calls and
            // stores 0. Later clamped passes read that 0 and skip the pair.
            if (clamped) {
                c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A1 = 0u;
                    c.A2 = 0u;
                    c.A3 = 12u;
                    c.V0 = 4800u;
                    // S0 is a saved register, so 255 survives the first call and is reused. Only
                    // the word at SP+16 differs between the two calls: 4800, then 5600.
                    c.S0 = 255u;
                    mem.WriteU32(c.SP + 16u, c.V0);
                    mem.WriteU32(c.SP + 20u, c.S0);
                    mem.WriteU32(c.SP + 24u, 0u);
                    c.RA = 2147789192u;
                    func_8007CCA0(c, m);
                    c.A0 = 0u;
                    c.A1 = 0u;
                    c.A2 = 0u;
                    c.A3 = 12u;
                    c.V0 = 5600u;
                    mem.WriteU32(c.SP + 16u, c.V0);
                    mem.WriteU32(c.SP + 20u, c.S0);
                    mem.WriteU32(c.SP + 24u, 0u);
                    c.RA = 2147789228u;
                    func_8007CCA0(c, m);
                    mem.WriteU32(c.GP + 2548u, 0u);
                }
            } else {
                c.A1 = 0u;
                c.A2 = 0u;
                c.A3 = 12u;
                c.RA = 2147789256u;
                func_8007CD88(c, m);
                c.V0 = 16u;
                mem.WriteU32(c.GP + 2548u, c.V0);
            }
            c.T0 = mem.ReadU32(c.SP + 32u);
            // Each component is multiplied by S1 as a signed 64-bit product, and bits 16..47 are
            // kept as (LO >> 16) + (HI << 16). For example, S1 = 131072 (2.0) times 65536 (1.0)
            // gives HI = 2 and LO = 0, so the result is 131072.
            long product = (long)(int)c.S1 * (long)(int)c.T0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.A0 = c.T4 + c.T5;
            c.V1 = 2148270080u;
            c.V1 = c.V1 - 1920u;
            c.V0 = mem.ReadU32(c.V1);
            c.V0 = c.V0 + c.A0;
            // The result is added in place to the same vector that was passed to func_80016194.
            mem.WriteU32(c.V1, c.V0);
            c.T0 = mem.ReadU32(c.SP + 36u);
            product = (long)(int)c.S1 * (long)(int)c.T0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.V1 = c.T4 + c.T5;
            c.V0 = 2148270080u;
            c.V0 = mem.ReadU32(c.V0 - 1916u);
            c.T0 = mem.ReadU32(c.SP + 40u);
            c.V0 = c.V0 + c.V1;
            c.At = 2148270080u;
            mem.WriteU32(c.At - 1916u, c.V0);
            product = (long)(int)c.S1 * (long)(int)c.T0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = c.T4 >> 16;
            c.T5 = c.T5 << 16;
            c.A0 = c.T4 + c.T5;
            c.V0 = 2148270080u;
            c.V0 = mem.ReadU32(c.V0 - 1912u);
            // The limit is reset to 65536000 (1000 << 16) after use, so later passes use it unless
            // state 13 lowers it again.
            c.V1 = 65536000u;
            c.At = 2148270080u;
            mem.WriteU32(c.At - 1384u, c.V1);
            c.V0 = c.V0 + c.A0;
            c.At = 2148270080u;
            mem.WriteU32(c.At - 1912u, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 56u);
        c.S1 = mem.ReadU32(c.SP + 52u);
        c.S0 = mem.ReadU32(c.SP + 48u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Walks the 176-byte records from 2148270080 − 27264, bounded by the count at 2148139008 +
    /// 3540. It stops at the first record that is in use, whose signed halfword at offset 102
    /// equals the word at 2148139008 + 6156, for which func_80013E58 returns nonzero, and whose
    /// word at offset 128 has low bits 0 or 2. That record goes to func_800448EC and then
    /// func_80041F58, with V0 = 1. When nothing matches, or the count is 0 or less, V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004AA90(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 2148139008u;
        c.V0 = mem.ReadU32(c.V0 + 3540u);
        c.SP = c.SP - 48u;
        mem.WriteU32(c.SP + 32u, c.S2);
        // S2 is the index and S3 the chosen record. S3 = 0 means none has been found.
        c.S2 = 0u;
        mem.WriteU32(c.SP + 36u, c.S3);
        c.S3 = 0u;
        mem.WriteU32(c.SP + 44u, c.RA);
        mem.WriteU32(c.SP + 40u, c.S4);
        mem.WriteU32(c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S0);
        if ((int)c.V0 > 0) {
            c.S4 = 32768u;
            c.S1 = 2148270080u;
            // S1 points at the current record and S0 holds its offset from the first one. The
            // absolute address 2148270080 − 27162 + S0, for example, is offset 102 of the record
            // at S1.
            c.S1 = c.S1 - 27264u;
            c.S0 = 0u;
            bool found = false;
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S1 + 60u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) {
                    c.At = 2148270080u;
                    c.At = c.At + c.S0;
                    // The halfword is sign-extended first, so 65535 matches a stored 4294967295
                    // (−1) but not 65535.
                    c.V1 = (uint)(short)mem.ReadU16(c.At - 27162u);
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 6156u);
                    c.A2 = 45056u;
                    if (c.V1 == c.V0) {
                        c.At = 2148270080u;
                        c.At = c.At + c.S0;
                        c.A0 = mem.ReadU32(c.At - 27200u);
                        c.At = 2148270080u;
                        c.At = c.At + c.S0;
                        c.A1 = mem.ReadU32(c.At - 27192u);
                        // Adding 32768 before the arithmetic shift rounds the 16.16 words at
                        // offsets 64 and 72 to the nearest integer, with halves going up. So
                        // 163840 (2.5) gives 3, and −163840 gives −2.
                        c.A0 = c.A0 + c.S4;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.A1 = c.A1 + c.S4;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        c.RA = 2147789616u;
                        func_80013E58(c, m);
                        if (c.V0 != 0u) {
                            c.At = 2148270080u;
                            c.At = c.At + c.S0;
                            c.V0 = mem.ReadU32(c.At - 27136u);
                            c.V1 = c.V0 & 3u;
                            c.V0 = 2u;
                            // Low bits 1 or 3 reject the record, and the scan moves on.
                            if (c.V1 == 0u || c.V1 == c.V0) {
                                c.S3 = c.S1;
                                found = true;
                                break;
                            }
                        }
                    }
                }
                c.V0 = 2148139008u;
                // The bound is re-read on every pass.
                c.V0 = mem.ReadU32(c.V0 + 3540u);
                c.S1 = c.S1 + 176u;
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S0 = c.S0 + 176u;
            }
            if (!found) {
                c.S0 = c.S0 + 176u;
            }
        }
        c.V0 = 0u;
        if (c.S3 != 0u) {
            c.A0 = c.S3;
            c.RA = 2147789712u;
            func_800448EC(c, m);
            c.A0 = c.S3;
            c.RA = 2147789720u;
            func_80041F58(c, m);
            c.V0 = 1u;
        }
        c.RA = mem.ReadU32(c.SP + 44u);
        c.S4 = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Zeroes a set of GP-relative words and sets GP+272 to 2147483648, the most negative signed
    /// value. It then calls func_8008F0A0 with A1 = 0 on groups of blocks, where each start equals
    /// the previous start plus its A2. The groups are 2148139008 + 11444 (240), then 11684, 11764
    /// and 11844 (80 each), then 11924 (100), plus 2148270080 − 1380, −1364, −1348 and −1996,
    /// −1980, −1964 (16 each).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004ABC0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 11444u;
        c.A1 = 0u;
        c.V0 = 2147483648u;
        mem.WriteU32(c.SP + 16u, c.RA);
        mem.WriteU32(c.GP + 2240u, 0u);
        mem.WriteU32(c.GP + 1892u, 0u);
        mem.WriteU32(c.GP + 284u, 0u);
        mem.WriteU32(c.GP + 288u, 0u);
        mem.WriteU32(c.GP + 2796u, 0u);
        mem.WriteU32(c.GP + 1228u, 0u);
        mem.WriteU32(c.GP + 276u, 0u);
        mem.WriteU32(c.GP + 272u, c.V0);
        mem.WriteU32(c.GP + 1240u, 0u);
        c.A2 = 240u;
        c.RA = 2147789828u;
        func_8008F0A0(c, m);
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 11684u;
        c.A1 = 0u;
        c.A2 = 80u;
        c.RA = 2147789848u;
        func_8008F0A0(c, m);
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 11764u;
        c.A1 = 0u;
        mem.WriteU32(c.GP + 280u, 0u);
        c.A2 = 80u;
        c.RA = 2147789872u;
        func_8008F0A0(c, m);
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 11844u;
        c.A1 = 0u;
        mem.WriteU32(c.GP + 1232u, 0u);
        c.A2 = 80u;
        c.RA = 2147789896u;
        func_8008F0A0(c, m);
        c.A0 = 2148270080u;
        c.A0 = c.A0 - 1380u;
        c.A1 = 0u;
        mem.WriteU32(c.GP + 1236u, 0u);
        c.A2 = 16u;
        c.RA = 2147789920u;
        func_8008F0A0(c, m);
        c.A0 = 2148270080u;
        c.A0 = c.A0 - 1364u;
        c.A1 = 0u;
        c.A2 = 16u;
        c.RA = 2147789940u;
        func_8008F0A0(c, m);
        c.A0 = 2148270080u;
        c.A0 = c.A0 - 1348u;
        c.A1 = 0u;
        c.A2 = 16u;
        c.RA = 2147789960u;
        func_8008F0A0(c, m);
        c.A0 = 2148270080u;
        c.A0 = c.A0 - 1996u;
        c.A1 = 0u;
        c.A2 = 16u;
        c.RA = 2147789980u;
        func_8008F0A0(c, m);
        c.A0 = 2148270080u;
        c.A0 = c.A0 - 1980u;
        c.A1 = 0u;
        c.A2 = 16u;
        c.RA = 2147790000u;
        func_8008F0A0(c, m);
        c.A0 = 2148270080u;
        c.A0 = c.A0 - 1964u;
        c.A1 = 0u;
        c.A2 = 16u;
        c.RA = 2147790020u;
        func_8008F0A0(c, m);
        c.A0 = 2148139008u;
        c.A0 = c.A0 + 11924u;
        c.A1 = 0u;
        c.A2 = 100u;
        c.RA = 2147790040u;
        func_8008F0A0(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Returns in V0 the address of the first in-use record, among 64 records of 176 bytes from
    /// 2148270080 − 15988, whose word at offset 116 equals A0. It returns 0 if none matches. A
    /// match at index 3 returns the base plus 528, and duplicate keys resolve to the lowest index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004ACE8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A1 = 0u;
        c.V1 = 2148270080u;
        c.V1 = c.V1 - 15988u;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.V1 + 60u);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU32(c.V1 + 116u);
                bool matches = c.V0 == c.A0;
                // V0 is set to the record before the test so that the early return already carries
                // the address.
                c.V0 = c.V1;
                if (matches) {
                    return;
                }
            }
            c.A1 = c.A1 + 1u;
            c.V0 = (uint)((int)c.A1 < 64 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V1 = c.V1 + 176u;
        }
        c.V1 = c.V1 + 176u;
        c.V0 = 0u;
    }

    /// <summary>
    /// Compares the objects at A0 and A1 by signed halfwords at offsets 4/28, then 8/32. If, for
    /// either pair, both values of one object are strictly below both values of the other, V0 =
    /// 2147483648 and that value is also stored at 2148270080 + 7384. Otherwise V0 = (first +
    /// second) &lt;&lt; 15, where first is the maximum of A1's halfwords at 6, 14, 22 and 30 capped
    /// at A0's halfword at 10, and second is their minimum raised to at least A0's halfword at 6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004AD34(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        bool hit = false;
        c.A3 = (uint)(short)mem.ReadU16(c.A0 + 4u);
        c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
        c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
        // An 8-byte scratch area holds first at SP and second at SP+4.
        c.SP = c.SP - 8u;
        // This test is true when both of A0's offset 4 and 28 values lie below both of A1's.
        if (c.V0 != 0u) {
            c.A2 = (uint)(short)mem.ReadU16(c.A0 + 28u);
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = (uint)(short)mem.ReadU16(c.A1 + 28u);
                c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                    hit = c.V0 != 0u;
                    c.V0 = 2147483648u;
                    if (!hit) {
                        // After a miss, A3 and V1 are reloaded with the offset-4 values so the
                        // mirrored test starts from the right operands.
                        c.A3 = (uint)(short)mem.ReadU16(c.A0 + 4u);
                    }
                } else {
                    c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                }
                if (!hit) {
                    c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                }
            }
        }
        if (!hit) {
            // Mirrored test: both of A1's values lie below both of A0's.
            c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A2 = (uint)(short)mem.ReadU16(c.A0 + 28u);
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V1 = (uint)(short)mem.ReadU16(c.A1 + 28u);
                    c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                        hit = c.V0 != 0u;
                        c.V0 = 2147483648u;
                    } else {
                        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    }
                }
            }
        }
        // The same two tests run on offsets 8 and 32. Ties never count as apart, because every
        // compare is strict.
        if (!hit) {
            c.A3 = (uint)(short)mem.ReadU16(c.A0 + 8u);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 8u);
            c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A2 = (uint)(short)mem.ReadU16(c.A0 + 32u);
                c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V1 = (uint)(short)mem.ReadU16(c.A1 + 32u);
                    c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                        hit = c.V0 != 0u;
                        c.V0 = 2147483648u;
                        if (!hit) {
                            c.A3 = (uint)(short)mem.ReadU16(c.A0 + 8u);
                        }
                    } else {
                        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                    }
                    if (!hit) {
                        c.V1 = (uint)(short)mem.ReadU16(c.A1 + 8u);
                    }
                }
            }
        }
        if (!hit) {
            c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A2 = (uint)(short)mem.ReadU16(c.A0 + 32u);
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V1 = (uint)(short)mem.ReadU16(c.A1 + 32u);
                    c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                        hit = c.V0 != 0u;
                        c.V0 = 2147483648u;
                    } else {
                        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    }
                }
            }
        }
        if (hit) {
            c.At = 2148270080u;
            mem.WriteU32(c.At + 7384u, c.V0);
        } else {
            c.A2 = (uint)(short)mem.ReadU16(c.A1 + 6u);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 14u);
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            if (c.V0 != 0u) {
                mem.WriteU32(c.SP, c.A2);
            } else {
                mem.WriteU32(c.SP, c.V1);
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 22u);
            c.V0 = mem.ReadU32(c.SP);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                mem.WriteU32(c.SP, c.V1);
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 30u);
            c.V0 = mem.ReadU32(c.SP);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                mem.WriteU32(c.SP, c.V1);
            }
            // The smaller of the running maximum and A0's halfword at 10 is kept.
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10u);
            c.V0 = mem.ReadU32(c.SP);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                mem.WriteU32(c.SP, c.V1);
            }
            c.A2 = (uint)(short)mem.ReadU16(c.A1 + 6u);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 14u);
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                mem.WriteU32(c.SP + 4u, c.A2);
            } else {
                mem.WriteU32(c.SP + 4u, c.V1);
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 22u);
            c.V0 = mem.ReadU32(c.SP + 4u);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                mem.WriteU32(c.SP + 4u, c.V1);
            }
            c.A1 = (uint)(short)mem.ReadU16(c.A1 + 30u);
            c.V0 = mem.ReadU32(c.SP + 4u);
            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                mem.WriteU32(c.SP + 4u, c.A1);
            }
            // The value is raised to at least A0's halfword at 6.
            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 6u);
            c.V0 = mem.ReadU32(c.SP + 4u);
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0u) {
                mem.WriteU32(c.SP + 4u, c.A0);
            }
            c.V0 = mem.ReadU32(c.SP);
            c.V1 = mem.ReadU32(c.SP + 4u);
            c.V0 = c.V0 + c.V1;
            // Shifting by 15 halves the sum into 16.16. For example, first 35 and second 10 give
            // 45 << 15 = 1474560 (22.5).
            c.V0 = c.V0 << 15;
        }
        c.SP = c.SP + 8u;
    }

    /// <summary>
    /// Runs only while the word at 2148139008 + 6008 is zero and A0 differs from the pointers at
    /// 2148270080 − 1596 and 2148466688 − 28568. In that case, func_8004AD34 compares the block at
    /// 2148270080 − 2048 with the object. Every other outcome, including the sentinel, stores 0 at
    /// 2148139008 + 6464. A touched object is either passed to func_80013BEC, or stored at
    /// 2148139008 + 6464 and, when its top four bits at offset 2 are 0, passed to func_8004B0D0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004AF74(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 2148139008u;
        c.V0 = mem.ReadU32(c.V0 + 6008u);
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        bool touched = false;
        if (c.V0 == 0u) {
            c.V0 = 2148270080u;
            c.V0 = mem.ReadU32(c.V0 - 1596u);
            if (c.V0 != c.S0) {
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 28568u);
                if (c.V0 != c.S0) {
                    c.S1 = 2148270080u;
                    c.S1 = c.S1 - 2048u;
                    c.A0 = c.S1;
                    c.A1 = c.S0;
                    c.RA = 2147790800u;
                    func_8004AD34(c, m);
                    c.V1 = 2147483648u;
                    // V1 = 1032 is set only on this path, which is the only path that reaches the
                    // check of the low 12 bits at offset 2.
                    touched = c.V0 != c.V1;
                    c.V1 = 1032u;
                }
            }
        }
        if (!touched) {
            c.At = 2148139008u;
            mem.WriteU32(c.At + 6464u, 0u);
        } else {
            bool handled = false;
            c.V0 = mem.ReadU16(c.S0 + 2u);
            c.V0 = c.V0 & 4095u;
            if (c.V0 == c.V1) {
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 10u);
                c.V1 = 2148270080u;
                // 2148270080 − 1926 is offset 122 of the block compared above. The signed
                // difference must be under 36, and negative differences also pass.
                c.V1 = (uint)(short)mem.ReadU16(c.V1 - 1926u);
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)((int)c.V0 < 36 ? 1 : 0);
                c.A2 = c.S1;
                if (c.V0 != 0u) {
                    c.A0 = (uint)(short)mem.ReadU16(c.S0 + 4u);
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 28u);
                    c.A1 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 32u);
                    // These are the midpoints of the 4/28 and 8/32 pairs. Adding the sign bit
                    // before the arithmetic shift rounds toward zero, so −3 gives −1.
                    c.A0 = c.A0 + c.V0;
                    c.V0 = c.A0 >> 31;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = (uint)((int)c.A0 >> 1);
                    c.A1 = c.A1 + c.V1;
                    c.V0 = c.A1 >> 31;
                    c.A1 = c.A1 + c.V0;
                    c.A1 = (uint)((int)c.A1 >> 1);
                    c.RA = 2147790932u;
                    func_80013BEC(c, m);
                    handled = true;
                }
            }
            if (!handled) {
                c.V0 = mem.ReadU16(c.S0 + 2u);
                c.At = 2148139008u;
                // The object is recorded even when nonzero top bits skip func_8004B0D0.
                mem.WriteU32(c.At + 6464u, c.S0);
                c.V0 = c.V0 >> 12;
                c.A0 = c.S0;
                if (c.V0 == 0u) {
                    c.A1 = c.A0;
                    c.RA = 2147790972u;
                    func_8004B0D0(c, m);
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 6344u);
                    // When the word at 2148139008 + 6344 is nonzero, the word at 2148139008 + 6072
                    // keeps the signed minimum of itself and the word at 2148270080 − 15996. For
                    // example, 40 and 25 leave 25.
                    if (c.V0 != 0u) {
                        c.V1 = 2148270080u;
                        c.V1 = mem.ReadU32(c.V1 - 15996u);
                        c.V0 = 2148139008u;
                        c.V0 = mem.ReadU32(c.V0 + 6072u);
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.At = 2148139008u;
                            mem.WriteU32(c.At + 6072u, c.V1);
                        }
                    }
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
