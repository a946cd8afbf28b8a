/*
 * Routines that work entirely through the shared CpuContext registers and PSMemory. Arguments
 * arrive in A0–A3, results leave in V0, and RA is set before each call. Two routines map small
 * indices to fixed numbers. func_8006B3D0 follows the record pointer at A0+3992 and acts on the
 * state word at record+8: it calls func_8006B8EC for a five-row list whose rows func_8006BA70
 * fills, or func_8006B7A0 for ten single-character entries, and then processes an indexed table of
 * 8-byte entries. func_8006B5FC steps through 247 rows of 88 bytes using a signed 64-bit divide,
 * and func_8006BB94 and func_8006BB88 write and read the same GP-relative word.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Recompiled;
namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Returns in V0 a number chosen by the index in A0 and a flag in A1. With A1 equal to 1,
        /// indices 0–4 give 139, 140, 141, 143 and 144. Otherwise indices 1–4 give 106, 107, 109
        /// and 110. Index 0 without the flag gives the default 105, and so does any index above 4
        /// in either case: A1 = 1 with A0 = 7 yields 105, not a value from the 139 group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006B28C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // V0 holds 1 only so the next test can compare A1 against it; the result overwrites it
            // at the end.
            c.V0 = 1u;
            c.V1 = 105u;
            if (c.A1 == c.V0)
            {
                if (c.A0 == 0u)
                {
                    c.V1 = 139u;
                }
                else if (c.A0 == 1u)
                {
                    c.V1 = 140u;
                }
                else if (c.A0 == 2u)
                {
                    c.V1 = 141u;
                }
                else if (c.A0 == 3u)
                {
                    c.V1 = 143u;
                }
                else if (c.A0 == 4u)
                {
                    c.V1 = 144u;
                }
            }
            else if (c.A0 != 0u)
            {
                if (c.A0 == 1u)
                {
                    c.V1 = 106u;
                }
                else if (c.A0 == 2u)
                {
                    c.V1 = 107u;
                }
                else if (c.A0 == 3u)
                {
                    c.V1 = 109u;
                }
                else if (c.A0 == 4u)
                {
                    c.V1 = 110u;
                }
            }
            // The results are not base plus index: 108 and 142 are never produced.
            c.V0 = c.V1;
        }

        /// <summary>
        /// Maps A0 to V0: 0 gives 113, 1–5 give 114–118 and 6 gives 138. Any other value, including
        /// anything above 6, falls back to 113.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006B34C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.V1 = 113u;
            if (c.A0 != 0u)
            {
                if (c.A0 == 1u)
                {
                    c.V1 = 114u;
                }
                else if (c.A0 == 2u)
                {
                    c.V1 = 115u;
                }
                else if (c.A0 == 3u)
                {
                    c.V1 = 116u;
                }
                else if (c.A0 == 4u)
                {
                    c.V1 = 117u;
                }
                else if (c.A0 == 5u)
                {
                    c.V1 = 118u;
                }
                else if (c.A0 == 6u)
                {
                    c.V1 = 138u;
                }
            }
            c.V0 = c.V1;
        }

        /// <summary>
        /// Takes a context pointer in A0. A nonzero word at +4008 selects a single func_8006947C
        /// call. Otherwise the record pointer at +3992, kept in S1, drives the state handling. The
        /// 48-byte frame keeps RA and S0–S2 at SP+32..44, and SP+16..31 serves as a scratch buffer
        /// for func_8006D228 and func_80068D60.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006B3D0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 44u, c.RA);
            a.WriteU32(c.SP + 40u, c.S2);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 32u, c.S0);
            // The word at +4008 is compared against two constants, each built as 0x80070000 minus
            // an offset. A match selects argument 160 or 161 for func_8006947C, and any other
            // nonzero value selects 41.
            c.V1 = a.ReadU32(c.A0 + 4008u);
            c.S1 = a.ReadU32(c.A0 + 3992u);
            c.V0 = 3u;
            if (c.V1 != 0u)
            {
                c.V0 = 0x80070000u;
                c.V0 = c.V0 - 14352u;
                if (c.V1 == c.V0)
                {
                    c.A0 = 160u;
                    c.RA = 2147922956u;
                    func_8006947C(c, m);
                }
                else
                {
                    c.V0 = 0x80070000u;
                    c.V0 = c.V0 - 13368u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 161u;
                        c.RA = 2147922988u;
                        func_8006947C(c, m);
                    }
                    else
                    {
                        c.A0 = 41u;
                        c.RA = 2147923004u;
                        func_8006947C(c, m);
                    }
                }
            }
            else
            {
                c.V1 = a.ReadU32(c.S1 + 8u);
                // States 3, 4, 7 and 8 are the same set func_8006B8EC tests for its highlighted
                // row. Here they hand it the record in A0.
                if (c.V1 == 3u || c.V1 == 7u || c.V1 == 4u || c.V1 == 8u)
                {
                    c.A0 = c.S1;
                    c.RA = 2147923060u;
                    func_8006B8EC(c, m);
                }
                // The state word is read again instead of reusing V1, so any change func_8006B8EC
                // makes to the record is seen by the later tests.
                c.V0 = a.ReadU32(c.S1 + 8u);
                // In state 0 the word at record+16 is passed to func_8006947C unless it is all
                // ones (0xFFFFFFFF), which skips the call, as the same value does throughout the
                // table code below.
                if (c.V0 == 0u)
                {
                    c.V0 = uint.MaxValue;
                    c.A0 = a.ReadU32(c.S1 + 16u);
                    if (c.A0 != c.V0)
                    {
                        c.RA = 2147923100u;
                        func_8006947C(c, m);
                    }
                }
                else
                {
                    c.V0 = uint.MaxValue;
                }
                c.V1 = a.ReadU32(c.S1 + 8u);
                c.V0 = 5u;
                // State 5 hands the record to func_8006B7A0, and state 0 runs a fixed sequence
                // instead. Other states do neither and go straight to the table handling.
                if (c.V1 == c.V0)
                {
                    c.A0 = c.S1;
                    c.RA = 2147923124u;
                    func_8006B7A0(c, m);
                }
                else if (c.V1 == 0u)
                {
                    // Calls func_8006947C(92), then func_8006CF74 on the constant 0x800B0000 −
                    // 11876, whose V0 becomes A1 of func_8006D228 with the stack buffer at SP+16
                    // as A0. Key 103 then goes to func_800693EC and func_80069410, and their
                    // sign-extended results become A1 and A2 of func_80068D60.
                    c.A0 = 92u;
                    c.RA = 2147923148u;
                    func_8006947C(c, m);
                    c.A0 = 0x800B0000u;
                    c.A0 = c.A0 - 11876u;
                    c.RA = 2147923164u;
                    func_8006CF74(c, m);
                    c.A0 = c.SP + 16u;
                    c.A1 = c.V0;
                    c.RA = 2147923176u;
                    func_8006D228(c, m);
                    c.A0 = 103u;
                    c.RA = 2147923184u;
                    func_800693EC(c, m);
                    c.A0 = 103u;
                    // Shifting left 16 and then arithmetic right 16 keeps only the low halfword as
                    // a signed value, so 0x0001FFF0 becomes −16 (0xFFFFFFF0).
                    c.S0 = c.V0 << 16;
                    c.S0 = (uint)((int)c.S0 >> 16);
                    c.RA = 2147923200u;
                    func_80069410(c, m);
                    c.A0 = c.SP + 16u;
                    c.A1 = c.S0;
                    c.V0 = c.V0 << 16;
                    c.A2 = (uint)((int)c.V0 >> 16);
                    c.RA = 2147923220u;
                    func_80068D60(c, m);
                }
                // The record's first word points to a table. Its word 0 is passed to func_8006947C
                // unless all ones, the signed halfword at +8 is an entry count, the word at +4 is
                // an argument for func_80069818, and 8-byte entries start at +16. Entries are
                // indexed by the signed halfword at record+4.
                c.S0 = a.ReadU32(c.S1);
                c.S2 = uint.MaxValue;
                if (c.S0 != 0u)
                {
                    c.A0 = a.ReadU32(c.S0);
                    if (c.A0 != c.S2)
                    {
                        c.RA = 2147923260u;
                        func_8006947C(c, m);
                    }
                    // Entry address = table + 16 + index × 8, so index 2 gives table + 32. Only
                    // the entry's first word is read, and if it is all ones nothing further is
                    // done for the table.
                    c.V1 = (uint)(short)a.ReadU16(c.S1 + 4u);
                    c.V0 = c.V1 << 3;
                    c.V0 = c.S0 + c.V0;
                    c.V0 = a.ReadU32(c.V0 + 16u);
                    if (c.V0 != c.S2)
                    {
                        // func_80069818 gets A1 = 0 only when the index is not 0, and gets A1 = 1
                        // (after the entry call) only when the index is not count − 1. Both calls
                        // also need a count of at least 2 and a word at +4 other than all ones.
                        // With count 3, index 0 makes only the A1 = 1 call, index 1 makes both,
                        // and index 2 makes only the A1 = 0 call.
                        if (c.V1 != 0u)
                        {
                            c.V0 = (uint)(short)a.ReadU16(c.S0 + 8u);
                            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.A0 = a.ReadU32(c.S0 + 4u);
                                if (c.A0 != c.S2)
                                {
                                    c.A1 = 0u;
                                    c.RA = 2147923344u;
                                    func_80069818(c, m);
                                }
                            }
                        }
                        // The index is re-read from the record rather than reused. The entry's
                        // first word then goes to func_8006947C between the two func_80069818
                        // calls.
                        c.V0 = (uint)(short)a.ReadU16(c.S1 + 4u);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.S0 + c.V0;
                        c.A0 = a.ReadU32(c.V0 + 16u);
                        c.RA = 2147923372u;
                        func_8006947C(c, m);
                        c.A0 = (uint)(short)a.ReadU16(c.S0 + 8u);
                        c.V1 = (uint)(short)a.ReadU16(c.S1 + 4u);
                        // isLast compares the index with count − 1. fewEntries tests count < 2 as
                        // a signed comparison, so a zero or negative count also blocks the second
                        // call.
                        c.V0 = c.A0 - 1u;
                        bool isLast = c.V1 == c.V0;
                        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                        if (!isLast)
                        {
                            bool fewEntries = c.V0 != 0u;
                            c.V0 = uint.MaxValue;
                            if (!fewEntries)
                            {
                                c.A0 = a.ReadU32(c.S0 + 4u);
                                if (c.A0 != c.V0)
                                {
                                    c.A1 = 1u;
                                    c.RA = 2147923424u;
                                    func_80069818(c, m);
                                }
                            }
                        }
                    }
                }
            }
            // Every path reaches this epilogue, which restores RA and S0–S2 and releases the
            // 48-byte frame.
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Walks 247 rows stored 88 bytes apart, in the table whose pointer is the first word of
        /// the record at A0+3992. Row i gets a 16.16 fixed-point position of 256 + 15·i minus an
        /// offset, recomputed every pass from the record word at +4, the global read at
        /// 0x800A0000+5796 on entry, and the divisor at GP+416. Rows whose integer position lies in
        /// −25..255 go to a routine chosen by the row's first word.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006B5FC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 44u, c.RA);
            a.WriteU32(c.SP + 40u, c.S6);
            a.WriteU32(c.SP + 36u, c.S5);
            a.WriteU32(c.SP + 32u, c.S4);
            a.WriteU32(c.SP + 28u, c.S3);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S2 = a.ReadU32(c.A0 + 3992u);
            c.S6 = 0x800A0000u;
            // S6 is read once here; the reset at the end of the last pass reads the same global
            // again.
            c.S6 = a.ReadU32(c.S6 + 5796u);
            c.S3 = 0u;
            c.S1 = 0u;
            c.S5 = 0u;
            // S3 is the row index 0..246 and S1 its byte offset (index × 88). S5 accumulates the
            // per-row step of 15 × 65536 that is added to the base 16777216 (256 in 16.16).
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S2 + 4u);
                c.V1 = a.ReadU32(c.GP + 416u);
                c.S0 = 16777216u;
                c.S0 = c.S5 + c.S0;
                // The difference between S6 and the record word at +4 is shifted into the top
                // half, so only its low 16 bits count, as a signed value. A1:A0 then holds that
                // 32-bit value sign-extended to 64 bits and shifted left 16 more, and A3:A2 holds
                // the sign-extended divisor for the signed 64-bit __divdi3.
                c.V0 = c.S6 - c.V0;
                c.V0 = c.V0 << 16;
                c.A0 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 31);
                c.A2 = c.V1;
                c.A3 = (uint)((int)c.V1 >> 31);
                c.A1 = c.A1 << 16;
                c.V0 = c.A0 >> 16;
                c.A1 = c.A1 | c.V0;
                c.A0 = c.A0 << 16;
                c.RA = 2147923572u;
                __divdi3(c, m);
                // With the quotient's low word in V0, S4 is the row's 16.16 position. For example,
                // a difference of 10 and divisor 65536 give a dividend of 10 × 2^32 and a quotient
                // of 655360. Row 0 then sits at 0x1000000 − 0xA0000 = 0xF60000, integer part 246.
                c.S4 = c.S0 - c.V0;
                c.S0 = c.S4 >> 16;
                // Adding 25 and masking to 16 bits maps −25..255 onto 0..280, so one unsigned test
                // below 281 accepts the range. Position 256 gives 281 and is rejected; −26 wraps
                // to 0xFFFF and is rejected too.
                c.V0 = c.S0 + 25u;
                c.V0 = c.V0 & 65535u;
                c.V0 = (uint)(c.V0 < 281u ? 1 : 0);
                bool onScreen = c.V0 != 0u;
                c.V0 = 246u;
                if (onScreen)
                {
                    // If the row's first word is all ones, row+4 is sent to func_80068D60 with A1
                    // = 25 and the position. Any other word is given to func_800693EC, whose
                    // sign-extended result becomes A1. The word itself and the position then go to
                    // func_80069654 when it is 164 or 189, and to func_80069698 otherwise.
                    c.V0 = a.ReadU32(c.S2);
                    c.V1 = c.S1 + c.V0;
                    c.A0 = a.ReadU32(c.V1);
                    c.V0 = uint.MaxValue;
                    if (c.A0 == c.V0)
                    {
                        c.V0 = 164u;
                        c.A0 = c.V1 + 4u;
                        c.A1 = 25u;
                        c.A2 = c.S0 << 16;
                        c.A2 = (uint)((int)c.A2 >> 16);
                        c.RA = 2147923760u;
                        func_80068D60(c, m);
                    }
                    else
                    {
                        bool matched = c.A0 == 164u || c.A0 == 189u;
                        c.V0 = 189u;
                        c.RA = matched ? 2147923652u : 2147923700u;
                        func_800693EC(c, m);
                        c.V1 = a.ReadU32(c.S2);
                        c.V0 = c.V0 << 16;
                        c.V1 = c.S1 + c.V1;
                        c.A0 = a.ReadU32(c.V1);
                        c.A1 = (uint)((int)c.V0 >> 16);
                        c.A2 = c.S0 << 16;
                        c.A2 = (uint)((int)c.A2 >> 16);
                        if (matched)
                        {
                            c.RA = 2147923684u;
                            func_80069654(c, m);
                        }
                        else
                        {
                            c.RA = 2147923732u;
                            func_80069698(c, m);
                        }
                    }
                    // V0 is set to 246 on both paths so the test below compares S3 with the last
                    // index.
                    c.V0 = 246u;
                }
                // The record word at +4 is reloaded from the global only on the final pass (S3 =
                // 246), and only when that row's signed integer position is below −26. If the
                // global is unchanged, the difference, and with it the offset, is then zero on the
                // next call.
                if (c.S3 == c.V0 && (int)c.S4 >> 16 < -26)
                {
                    c.V0 = 0x800A0000u;
                    c.V0 = a.ReadU32(c.V0 + 5796u);
                    a.WriteU32(c.S2 + 4u, c.V0);
                }
                // Each row is 15 position units (983040 = 15 × 65536) and 88 bytes further on. The
                // loop ends after index 246, so S1 is not advanced on the last pass.
                c.V0 = 983040u;
                c.S5 = c.S5 + c.V0;
                c.S3 = c.S3 + 1u;
                c.V0 = (uint)(c.S3 < 247u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S1 = c.S1 + 88u;
            }
            c.RA = a.ReadU32(c.SP + 44u);
            c.S6 = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Given a record in A0, calls func_8006947C with 156 and 158, and func_80069930 with keys
        /// 157 and 159 (A1 = 2, 3 and 0, 1). It then sends ten one-character strings taken from
        /// record+24..33. The record's signed halfword at +12 picks which entry goes to
        /// func_80068DE8; all others go to func_80068D60.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006B7A0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 32u, c.S2);
            c.S2 = c.A0;
            c.A0 = 156u;
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 28u, c.S1);
            a.WriteU32(c.SP + 24u, c.S0);
            // SP+17 is zeroed once, so the buffer at SP+16 always holds the copied byte followed
            // by a zero byte.
            a.WriteU8(c.SP + 17u, 0);
            c.RA = 2147923908u;
            func_8006947C(c, m);
            c.A0 = 157u;
            c.A1 = 2u;
            c.RA = 2147923920u;
            func_80069930(c, m);
            c.A0 = 157u;
            c.A1 = 3u;
            c.RA = 2147923932u;
            func_80069930(c, m);
            c.A0 = 158u;
            c.RA = 2147923940u;
            func_8006947C(c, m);
            c.A0 = 159u;
            c.A1 = 0u;
            c.RA = 2147923952u;
            func_80069930(c, m);
            c.A0 = 159u;
            c.A1 = 1u;
            c.RA = 2147923964u;
            func_80069930(c, m);
            c.S1 = 0u;
            c.V0 = c.S2 + c.S1;
            // For entry i, A1 = sext16(func_800693EC(104)) + i × sext16(func_80069434(104)) and A2
            // = sext16(func_80069410(104)). If the first two calls return 40 and 12, entry 3 gets
            // A1 = 40 + 36 = 76.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.V0 + 24u);
                a.WriteU8(c.SP + 16u, (byte)c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 12u);
                bool selected = c.S1 == c.V0;
                c.A0 = 104u;
                c.RA = selected ? 2147924008u : 2147924092u;
                func_800693EC(c, m);
                c.A0 = 104u;
                c.S0 = c.V0;
                c.RA = selected ? 2147924020u : 2147924104u;
                func_80069434(c, m);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // The signed 64-bit product is stored in LO and HI; only LO is used, so the step
                // term is the low 32 bits of i × step.
                long product = (long)(int)c.S1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = 104u;
                c.S0 = c.S0 << 16;
                c.S0 = (uint)((int)c.S0 >> 16);
                c.V1 = c.LO;
                c.S0 = c.S0 + c.V1;
                c.RA = selected ? 2147924056u : 2147924140u;
                func_80069410(c, m);
                c.A0 = c.SP + 16u;
                c.A1 = c.S0;
                c.V0 = c.V0 << 16;
                c.A2 = (uint)((int)c.V0 >> 16);
                if (selected)
                {
                    c.RA = 2147924076u;
                    func_80068DE8(c, m);
                }
                else
                {
                    c.RA = 2147924160u;
                    func_80068D60(c, m);
                }
                c.S1 = c.S1 + 1u;
                c.V0 = (uint)(c.S1 < 10u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = c.S2 + c.S1;
            }
            c.V0 = c.S2 + c.S1;
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Given a record in A0: a zero word at +36 leads only to func_8006947C(42), and otherwise
        /// a zero word at +40 leads only to func_8006947C(43). When both words are nonzero, A0
        /// keeps the all-ones value and five rows are produced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006B8EC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 64u;
            a.WriteU32(c.SP + 52u, c.S3);
            c.S3 = c.A0;
            a.WriteU32(c.SP + 60u, c.RA);
            a.WriteU32(c.SP + 56u, c.S4);
            a.WriteU32(c.SP + 48u, c.S2);
            a.WriteU32(c.SP + 44u, c.S1);
            a.WriteU32(c.SP + 40u, c.S0);
            c.V0 = a.ReadU32(c.S3 + 36u);
            c.A0 = uint.MaxValue;
            if (c.V0 == 0u)
            {
                c.A0 = 42u;
            }
            else
            {
                c.V0 = a.ReadU32(c.S3 + 40u);
                if (c.V0 == 0u)
                {
                    c.A0 = 43u;
                }
            }
            c.V0 = uint.MaxValue;
            if (c.A0 == c.V0)
            {
                // Rows i = 0..4 use 56-byte sub-records starting at record+48 (S4) and a step of
                // 15 in A2 (S1). func_8006BA70 fills the 24-byte stack buffer at SP+16 for each
                // row.
                c.A0 = 154u;
                c.RA = 2147924300u;
                func_8006947C(c, m);
                c.A0 = 155u;
                c.A1 = 2u;
                c.RA = 2147924312u;
                func_80069930(c, m);
                c.A0 = 155u;
                c.A1 = 3u;
                c.RA = 2147924324u;
                func_80069930(c, m);
                c.S2 = 0u;
                c.S1 = 0u;
                c.S4 = 48u;
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)a.ReadU16(c.S3 + 12u);
                    c.S0 = 0u;
                    // Row i is highlighted only when it equals the record's signed halfword at +12
                    // and the state at +8 is 3, 4, 7 or 8. Each unsigned test V1 − 3 < 2 and V1 −
                    // 7 < 2 accepts two consecutive values; smaller values wrap, so 2 − 3 becomes
                    // 0xFFFFFFFF and fails.
                    if (c.V0 == c.S2)
                    {
                        c.V1 = a.ReadU32(c.S3 + 8u);
                        if (c.V1 - 3u < 2u || c.V1 - 7u < 2u)
                        {
                            c.S0 = 1u;
                        }
                    }
                    c.A0 = c.SP + 16u;
                    c.A1 = c.S3 + c.S4;
                    c.RA = 2147924404u;
                    func_8006BA70(c, m);
                    c.V0 = 1u;
                    bool highlighted = c.S0 == c.V0;
                    c.A0 = 99u;
                    c.RA = highlighted ? 2147924424u : 2147924480u;
                    func_800693EC(c, m);
                    c.A0 = 99u;
                    c.S0 = c.V0 << 16;
                    c.S0 = (uint)((int)c.S0 >> 16);
                    c.RA = highlighted ? 2147924440u : 2147924496u;
                    func_80069410(c, m);
                    // A1 = sext16(func_800693EC(99)) and A2 = sext16(func_80069410(99)) + 15 × i,
                    // so row 2 adds 30. Highlighted rows go to func_80068DE8, the others to
                    // func_80068D60.
                    c.A0 = c.SP + 16u;
                    c.A1 = c.S0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.A2 = c.V0 + c.S1;
                    if (highlighted)
                    {
                        c.RA = 2147924464u;
                        func_80068DE8(c, m);
                    }
                    else
                    {
                        c.RA = 2147924520u;
                        func_80068D60(c, m);
                    }
                    c.S1 = c.S1 + 15u;
                    c.S2 = c.S2 + 1u;
                    c.V0 = (uint)(c.S2 < 5u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S4 = c.S4 + 56u;
                }
            }
            else
            {
                // A0 still holds 42 or 43 from the checks above.
                c.RA = 2147924556u;
                func_8006947C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 60u);
            c.S4 = a.ReadU32(c.SP + 56u);
            c.S3 = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Fills the buffer at A0 for the sub-record in A1, always starting with
        /// func_8008F050(buffer, func_800693B0(key) + 8). A zero first word uses key 101. Otherwise
        /// a signed halfword at +24 below 15 uses key 99 and then appends, through func_8008F020,
        /// the constant at 0x800A0000+3940 followed by func_80084ABC's output. A halfword of 15 or
        /// more uses key 194 alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006BA70(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 64u;
            a.WriteU32(c.SP + 48u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 56u, c.RA);
            a.WriteU32(c.SP + 52u, c.S1);
            c.V0 = a.ReadU32(c.S0);
            c.S1 = c.A0;
            bool showCount = false;
            if (c.V0 == 0u)
            {
                c.A0 = 101u;
            }
            else
            {
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 24u);
                c.V0 = (uint)((int)c.V0 < 15 ? 1 : 0);
                // Key 194 stands only when the halfword is 15 or more; below 15 the branch
                // replaces it with 99.
                c.A0 = 194u;
                showCount = c.V0 != 0u;
            }
            if (showCount)
            {
                c.A0 = 99u;
                c.RA = 2147924664u;
                func_800693B0(c, m);
                c.A0 = c.S1;
                c.A1 = c.V0 + 8u;
                c.RA = 2147924676u;
                func_8008F050(c, m);
                c.A1 = 0x800A0000u;
                c.A1 = c.A1 + 3940u;
                c.A0 = c.S1;
                c.RA = 2147924692u;
                func_8008F020(c, m);
                // func_80084ABC receives SP+24 as its output area, the halfword plus one (4 gives
                // 5), A2 = 10 and A3 = 0, with the stack word at SP+16 cleared. That area is then
                // passed to func_8008F020 with the buffer.
                c.A1 = (uint)(short)a.ReadU16(c.S0 + 24u);
                c.A0 = c.SP + 24u;
                c.A2 = 10u;
                c.A3 = 0u;
                a.WriteU32(c.SP + 16u, 0u);
                c.A1 = c.A1 + 1u;
                c.RA = 2147924720u;
                func_80084ABC(c, m);
                c.A0 = c.S1;
                c.A1 = c.SP + 24u;
                c.RA = 2147924732u;
                func_8008F020(c, m);
            }
            else
            {
                c.RA = 2147924748u;
                func_800693B0(c, m);
                c.A0 = c.S1;
                c.A1 = c.V0 + 8u;
                c.RA = 2147924760u;
                func_8008F050(c, m);
            }
            c.RA = a.ReadU32(c.SP + 56u);
            c.S1 = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Maps A0 through five table words at 0x80010000+1812. Values of 5 and above, including
        /// anything negative as a signed number, return all ones at once. For 0–4 the table word is
        /// matched against five known targets, each setting V0 to one of 20–24; a word matching
        /// none is passed to Dispatcher.Call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006BB30(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = (uint)(c.A0 < 5u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = uint.MaxValue;
                return;
            }
            // Entry address = 0x80010000 + 1812 + 4 × A0, so A0 = 3 reads the word at 0x80010000 +
            // 1824.
            c.V0 = c.A0 << 2;
            c.At = 0x80010000u;
            c.At = c.At + c.V0;
            c.V0 = a.ReadU32(c.At + 1812u);
            switch (c.V0)
            {
                case 2147924820u:
                    c.V0 = 20u;
                    break;
                case 2147924828u:
                    c.V0 = 21u;
                    break;
                case 2147924836u:
                    c.V0 = 22u;
                    break;
                case 2147924844u:
                    c.V0 = 23u;
                    break;
                case 2147924852u:
                    c.V0 = 24u;
                    break;
                default:
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    break;
            }
        }

        /// <summary>
        /// Returns in V0 the word at GP+468, the same word func_8006BB94 stores its A0 into.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006BB88(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 468u);
        }

        /// <summary>
        /// Stores A0 at GP+468 first, so the stored value changes even for modes that do nothing
        /// else. For modes 1 and 2, func_80063648 is called with the mode still in A0, and
        /// func_8006363C follows with the mode only when that call returns 0. Any other mode
        /// returns with V0 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006BB94(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 24u;
            c.V0 = 2u;
            a.WriteU32(c.SP + 16u, c.RA);
            a.WriteU32(c.GP + 468u, c.A0);
            uint mode = c.A0;
            c.V0 = 1u;
            if (mode == 2u || mode == 1u)
            {
                c.RA = mode == 2u ? 2147924916u : 2147924948u;
                func_80063648(c, m);
                bool ready = c.V0 != 0u;
                c.A0 = mode;
                if (!ready)
                {
                    c.RA = 2147924964u;
                    func_8006363C(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Leaves its result in V0 from one of three sources. A nonzero word at 0x800A0000+6432
        /// leads to a func_80086264 call. Otherwise, a GP+460 word equal to 1 selects the word at
        /// GP+516, and any other value selects the word at 0x800B0000 − 11864, twelve bytes past
        /// the constant func_8006B3D0 passes to func_8006CF74.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006BBF4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU32(c.V0 + 6432u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            if (c.V0 != 0u)
            {
                c.RA = 2147925008u;
                func_80086264(c, m);
            }
            else
            {
                c.V1 = a.ReadU32(c.GP + 460u);
                c.V0 = 1u;
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x800B0000u;
                    c.V0 = a.ReadU32(c.V0 - 11864u);
                }
                else
                {
                    c.V0 = a.ReadU32(c.GP + 516u);
                }
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
