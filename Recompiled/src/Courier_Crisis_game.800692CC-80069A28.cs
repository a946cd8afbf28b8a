/*
 * Builds, reads and passes on records kept in two tables: one of 90-byte records found through the
 * pointer at GP+480, and one of 96-byte records at a fixed address. func_800693B0 and
 * func_800693D0 turn an index into a record address. The small getters return the signed halfwords
 * at offsets 0, 2, 4 and 6. func_80069708 finds the first byte 10 in a record's text at offset 8,
 * and the text-passing routines use that position to cut the text in two. The first part goes with
 * the halfwords at offsets 0 and 2, and the second with those at offsets 4 and 6. Elsewhere there
 * is a three-byte-entry table search, and a loader that carves 247 records of 88 bytes and fills
 * them from a buffer.
 */
namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Searches a fixed table of 30 three-byte entries for one whose first two bytes equal the
        /// two bytes at A0. On an accepted match it stores the entry's third byte at A1 and returns
        /// 1 in V0; after the last entry it returns 0 and leaves A1 unwritten.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800692CC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            // The 40-byte frame saves S0–S3 and RA, and the exit code restores them, so callers
            // keep their saved registers.
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            a.WriteU32(c.SP + 16u, c.S0);
            // S0 points at the third byte of the current entry and S1 holds the entry's offset
            // from the table start. Both step by 3, so entry k spans base+32544+3k through
            // base+32546+3k.
            c.S0 = 2148073472u;
            c.S0 = c.S0 + 32546u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 0u;
            a.WriteU32(c.SP + 32u, c.RA);
            bool found = false;
            while (true) {
                // The runtime's interrupts are polled on each pass through the search.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V1 = a.ReadU8(c.S2);
                c.At = 2148073472u;
                c.At = c.At + c.S1;
                c.V0 = a.ReadU8(c.At + 32544u);
                if (c.V1 == c.V0) {
                    c.V1 = a.ReadU8(c.S2 + 1u);
                    c.At = 2148073472u;
                    c.At = c.At + c.S1;
                    c.V0 = a.ReadU8(c.At + 32545u);
                    if (c.V1 == c.V0) {
                        c.RA = 2147914552u;
                        // Each key match asks func_8006DA00 which rule applies. Any result other
                        // than 4 accepts the entry outright.
                        func_8006DA00(c, m);
                        c.V1 = 4u;
                        bool accept = true;
                        // With result 4, a third byte with bit 7 clear is accepted, while one with
                        // bit 7 set must equal 10. No such byte can equal 10, so those entries are
                        // passed over and the search goes on.
                        if (c.V0 == c.V1) {
                            c.V1 = a.ReadU8(c.S0);
                            c.V0 = c.V1 & 128u;
                            if (c.V0 == 0u) {
                                c.V1 = c.V1 & 255u;
                            } else {
                                c.V1 = c.V1 & 255u;
                                c.V0 = 10u;
                                accept = c.V1 == c.V0;
                            }
                        }
                        if (accept) {
                            c.V1 = a.ReadU8(c.S0);
                            c.V0 = 1u;
                            a.WriteU8(c.S3, (byte)c.V1);
                            found = true;
                            break;
                        }
                    }
                }
                // The search stops once S0 reaches base+32636. That is (32636−32546)/3 = 30
                // entries, the last with its third byte at base+32633.
                c.S0 = c.S0 + 3u;
                c.V0 = 2148073472u;
                c.V0 = c.V0 + 32636u;
                c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S1 = c.S1 + 3u;
            }
            // Not found: V0 is 0 on return.
            if (!found) {
                c.S1 = c.S1 + 3u;
                c.V0 = 0u;
            }
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Returns in V0 the address of record A0 in the 90-byte-record table whose base pointer is
        /// read from GP+480. The index is tripled, then multiplied by 15 as (x&lt;&lt;4)−x, then
        /// doubled, so index 2 gives base+180.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800693B0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.A0 = a.ReadU32(c.GP + 480u);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.A0 + c.V0;
        }
        /// <summary>
        /// Returns in V0 the address of record A0 in a fixed table at base+31680 with 96-byte
        /// records. The index is tripled and shifted left 5, so index 1 gives base+31776. It
        /// touches no memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800693D0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 5;
            c.V0 = 2148073472u;
            c.V0 = c.V0 + 31680u;
            c.V0 = c.V1 + c.V0;
        }
        /// <summary>
        /// Returns the halfword at offset 0 of 90-byte record A0, sign-extended, so a stored 65535
        /// comes back as −1 (4294967295 in the register).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800693EC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147914748u;
            func_800693B0(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Returns the sign-extended halfword at offset 2 of 90-byte record A0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069410(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147914784u;
            func_800693B0(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Returns the sign-extended halfword at offset 4 of 90-byte record A0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069434(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147914820u;
            func_800693B0(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 4u);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Returns the sign-extended halfword at offset 6 of 90-byte record A0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069458(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147914856u;
            func_800693B0(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 6u);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// For 90-byte record A0, passes the text at offset 8 to func_80068D60. If the text has no
        /// byte 10, it goes whole, with the halfwords at offsets 0 and 2. Otherwise it is split
        /// there: the first part goes with offsets 0 and 2, the second with offsets 4 and 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006947C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            // The 128-byte frame keeps an 88-byte text buffer at SP+16 through SP+103, with the
            // saved registers above it.
            c.SP = c.SP - 128u;
            a.WriteU32(c.SP + 112u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 120u, c.RA);
            a.WriteU32(c.SP + 116u, c.S3);
            a.WriteU32(c.SP + 108u, c.S1);
            a.WriteU32(c.SP + 104u, c.S0);
            c.RA = 2147914908u;
            func_800696DC(c, m);
            // S3 holds the split position from func_800696DC, sign-extended, and keeps it across
            // the calls that follow.
            c.V0 = c.V0 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.V0 = uint.MaxValue;
            // No byte 10 (−1): func_80069654 passes the record's own text, and the stack buffer is
            // not used.
            if (c.S3 == c.V0) {
                c.A0 = c.S2;
                c.RA = 2147914936u;
                func_800693EC(c, m);
                c.A0 = c.S2;
                // Each getter overwrites V0, so the first halfword is parked in S0 before the
                // second lookup.
                c.S0 = c.V0 << 16;
                c.S0 = (uint)((int)c.S0 >> 16);
                c.RA = 2147914952u;
                func_80069410(c, m);
                c.A0 = c.S2;
                c.A1 = c.S0;
                c.V0 = c.V0 << 16;
                c.A2 = (uint)((int)c.V0 >> 16);
                c.RA = 2147914972u;
                func_80069654(c, m);
            } else {
                c.A0 = c.S2;
                c.RA = 2147914988u;
                func_800693B0(c, m);
                c.A0 = c.SP + 16u;
                // The buffer is filled from the record's text with func_8008F050 so the text can
                // be cut without changing the record.
                c.A1 = c.V0 + 8u;
                c.RA = 2147915000u;
                func_8008F050(c, m);
                c.S1 = c.SP + 16u;
                c.V0 = c.S1 + c.S3;
                // Writing 0 over the byte 10 ends the first part at the split. For a split at 5,
                // the first part is buffer[0..4] and the second starts at buffer+6.
                a.WriteU8(c.V0, (byte)0);
                c.A0 = c.S2;
                c.RA = 2147915020u;
                func_800693EC(c, m);
                c.A0 = c.S2;
                c.S0 = c.V0 << 16;
                c.S0 = (uint)((int)c.S0 >> 16);
                c.RA = 2147915036u;
                func_80069410(c, m);
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.V0 = c.V0 << 16;
                c.A2 = (uint)((int)c.V0 >> 16);
                c.RA = 2147915056u;
                func_80068D60(c, m);
                c.A0 = c.S2;
                c.RA = 2147915064u;
                func_80069434(c, m);
                c.A0 = c.S2;
                c.S0 = c.V0 << 16;
                c.S0 = (uint)((int)c.S0 >> 16);
                c.RA = 2147915080u;
                func_80069458(c, m);
                // The second part starts one byte past the split, at S1+S3+1.
                c.A0 = c.S3 + 1u;
                c.A0 = c.S1 + c.A0;
                c.A1 = c.S0;
                c.V0 = c.V0 << 16;
                c.A2 = (uint)((int)c.V0 >> 16);
                c.RA = 2147915104u;
                func_80068D60(c, m);
            }
            c.RA = a.ReadU32(c.SP + 120u);
            c.S3 = a.ReadU32(c.SP + 116u);
            c.S2 = a.ReadU32(c.SP + 112u);
            c.S1 = a.ReadU32(c.SP + 108u);
            c.S0 = a.ReadU32(c.SP + 104u);
            c.SP = c.SP + 128u;
        }
        /// <summary>
        /// Looks up record A1 in the fixed 96-byte table and passes A0 unchanged as the first
        /// argument to func_80060010. The text at offset 8 goes whole with the halfwords at offsets
        /// 0 and 2, or split at its first byte 10 into two calls that use offsets (0,2) and then
        /// (4,6). Nothing is passed when func_8006DA00 returns 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069580(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 128u;
            a.WriteU32(c.SP + 116u, c.S3);
            c.S3 = c.A0;
            a.WriteU32(c.SP + 104u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 120u, c.RA);
            a.WriteU32(c.SP + 112u, c.S2);
            a.WriteU32(c.SP + 108u, c.S1);
            c.RA = 2147915172u;
            func_8006DA00(c, m);
            c.V1 = 4u;
            if (c.V0 != c.V1) {
                c.A0 = c.S0;
                c.RA = 2147915192u;
                func_800693D0(c, m);
                // S1 keeps the record address for the halfword reads, and S0 points at its text.
                c.S1 = c.V0;
                c.S0 = c.S1 + 8u;
                c.A0 = c.S0;
                c.RA = 2147915208u;
                func_80069708(c, m);
                c.V0 = c.V0 << 16;
                c.S2 = (uint)((int)c.V0 >> 16);
                c.V0 = uint.MaxValue;
                // A split was found: the text is copied into the stack buffer and cut with 0. The
                // first call gets the first part, then the arguments for the second part are set
                // up for the shared call below.
                if (c.S2 != c.V0) {
                    c.A0 = c.SP + 16u;
                    c.A1 = c.S0;
                    c.RA = 2147915256u;
                    func_8008F050(c, m);
                    c.S0 = c.SP + 16u;
                    c.V0 = c.S0 + c.S2;
                    a.WriteU8(c.V0, (byte)0);
                    c.A2 = (uint)(short)a.ReadU16(c.S1);
                    c.A3 = (uint)(short)a.ReadU16(c.S1 + 2u);
                    c.A0 = c.S3;
                    c.A1 = c.S0;
                    c.RA = 2147915288u;
                    func_80060010(c, m);
                    // The second part pairs with the halfwords at offsets 4 and 6 and starts one
                    // byte past the split.
                    c.A2 = (uint)(short)a.ReadU16(c.S1 + 4u);
                    c.A3 = (uint)(short)a.ReadU16(c.S1 + 6u);
                    c.A0 = c.S3;
                    c.A1 = c.S2 + 1u;
                    c.A1 = c.S0 + c.A1;
                } else {
                    c.A0 = c.SP + 16u;
                    // No byte 10: the record's own text and the halfwords at offsets 0 and 2 go to
                    // the shared call.
                    c.A2 = (uint)(short)a.ReadU16(c.S1);
                    c.A3 = (uint)(short)a.ReadU16(c.S1 + 2u);
                    c.A0 = c.S3;
                    c.A1 = c.S0;
                }
                c.RA = 2147915316u;
                // This single call serves both branches: it passes the second part in the split
                // case and the whole text otherwise.
                func_80060010(c, m);
            }
            c.RA = a.ReadU32(c.SP + 120u);
            c.S3 = a.ReadU32(c.SP + 116u);
            c.S2 = a.ReadU32(c.SP + 112u);
            c.S1 = a.ReadU32(c.SP + 108u);
            c.S0 = a.ReadU32(c.SP + 104u);
            c.SP = c.SP + 128u;
        }
        /// <summary>
        /// Passes the text of 90-byte record A0 (offset 8) to func_80068D60, with the caller's A1
        /// and A2 as its second and third arguments. S0 and S1 carry A1 and A2 across the address
        /// lookup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069654(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 24u, c.RA);
            c.S1 = c.A2;
            c.RA = 2147915376u;
            func_800693B0(c, m);
            c.A0 = c.V0 + 8u;
            c.A1 = c.S0;
            c.A2 = c.S1;
            c.RA = 2147915392u;
            func_80068D60(c, m);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Same as func_80069654, but the text and the caller's A1 and A2 go to func_80068DE8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069698(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 24u, c.RA);
            c.S1 = c.A2;
            c.RA = 2147915444u;
            func_800693B0(c, m);
            c.A0 = c.V0 + 8u;
            c.A1 = c.S0;
            c.A2 = c.S1;
            c.RA = 2147915460u;
            func_80068DE8(c, m);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Returns the split position of record A0's text: the result of func_80069708 on record+8,
        /// narrowed to 16 bits and sign-extended, so −1 stays −1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800696DC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147915500u;
            func_800693B0(c, m);
            c.A0 = c.V0 + 8u;
            c.RA = 2147915508u;
            func_80069708(c, m);
            c.V0 = c.V0 << 16;
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Returns in V0 the index of the first byte 10 within the count func_8008F070 reports for
        /// the bytes at A0. It returns −1 if that count is zero or negative or if no byte 10
        /// occurs. For example, bytes 72, 105, 10, 33 with a count of 4 give 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069708(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 24u, c.RA);
            // S1 holds the result and starts at −1 for the not-found case.
            c.S1 = uint.MaxValue;
            c.RA = 2147915556u;
            func_8008F070(c, m);
            // The count is narrowed to signed 16 bits, so a count of 32768 or more reads as
            // negative and the result is −1.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            if ((int)c.V0 <= 0) {
                c.V1 = 0u;
            } else {
                c.V1 = 0u;
                c.A1 = 10u;
                c.A0 = c.V0;
                c.V0 = c.V1 << 16;
                // V1 is the index. Each pass reads the byte at A0 plus V1 sign-extended from 16
                // bits.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.S0 + c.V0;
                    c.V0 = a.ReadU8(c.V0);
                    if (c.V0 != c.A1) {
                        c.V0 = c.V1 + 1u;
                    } else {
                        c.V0 = c.V1 + 1u;
                        // The first match is recorded in S1 and the scan stops, so later bytes of
                        // value 10 are ignored.
                        c.S1 = c.V1;
                        break;
                    }
                    c.V1 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // The scan ends when the next index reaches the count.
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V0 = c.V1 << 16;
                }
                c.V0 = c.V1 << 16;
            }
            c.V0 = c.S1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Reads the four halfwords at offsets 0, 2, 4 and 6 of record A0 and passes them,
        /// sign-extended, as A0–A3 to func_8006D4DC. S0–S2 hold the earlier values because each
        /// getter call reuses A0 and V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069798(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            c.RA = 2147915700u;
            func_800693EC(c, m);
            c.A0 = c.S0;
            c.S2 = c.V0 << 16;
            c.S2 = (uint)((int)c.S2 >> 16);
            c.RA = 2147915716u;
            func_80069410(c, m);
            c.A0 = c.S0;
            c.S1 = c.V0 << 16;
            c.S1 = (uint)((int)c.S1 >> 16);
            c.RA = 2147915732u;
            func_80069434(c, m);
            c.A0 = c.S0;
            c.S0 = c.V0 << 16;
            c.S0 = (uint)((int)c.S0 >> 16);
            c.RA = 2147915748u;
            func_80069458(c, m);
            c.A0 = c.S2;
            c.V0 = c.V0 << 16;
            c.A1 = c.S1;
            c.A2 = c.S0;
            c.A3 = (uint)((int)c.V0 >> 16);
            c.RA = 2147915772u;
            func_8006D4DC(c, m);
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Calls func_8006A540 with A0 unchanged; if it returns 0, this returns 1 in V0 and does
        /// nothing more. Otherwise A1 picks a code and a halfword pair: 0 gives 66 with offsets
        /// (0,2), 2 gives 68 with (0,2), 1 gives 67 with (4,6), and 3 gives 69 with (4,6). The code
        /// goes to func_8006D484 with the pair and 32.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069818(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = c.A1;
            a.WriteU32(c.SP + 40u, c.S4);
            // S2–S4 start at 0, so a selector outside 0–3 still calls func_8006D484, with code 0
            // and both values 0.
            c.S4 = 0u;
            a.WriteU32(c.SP + 36u, c.S3);
            c.S3 = 0u;
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.SP + 44u, c.RA);
            c.S2 = 0u;
            c.RA = 2147915852u;
            func_8006A540(c, m);
            if (c.V0 == 0u) {
                c.V0 = 1u;
            } else {
                if (c.S1 == 0u) {
                    c.S4 = 66u;
                    c.A0 = c.S0;
                    c.RA = 2147915912u;
                    func_800693EC(c, m);
                    c.S3 = c.V0;
                    c.A0 = c.S0;
                    c.RA = 2147915924u;
                    func_80069410(c, m);
                    c.S2 = c.V0;
                } else if (c.S1 == 2u) {
                    c.S4 = 68u;
                    c.A0 = c.S0;
                    c.RA = 2147915952u;
                    func_800693EC(c, m);
                    c.S3 = c.V0;
                    c.A0 = c.S0;
                    c.RA = 2147915964u;
                    func_80069410(c, m);
                    c.S2 = c.V0;
                } else if (c.S1 == 1u || c.S1 == 3u) {
                    c.S4 = c.S1 == 1u ? 67u : 69u;
                    c.A0 = c.S0;
                    c.RA = 2147915984u;
                    func_80069434(c, m);
                    c.S3 = c.V0;
                    c.A0 = c.S0;
                    c.RA = 2147915996u;
                    func_80069458(c, m);
                    c.S2 = c.V0;
                }
                c.A0 = c.S4;
                c.V0 = 32u;
                // Under the MIPS o32 convention, arguments from the fifth on sit in the caller's
                // frame from SP+16 up. Here the fifth is 32 and the sixth is 1.
                a.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 1u;
                // Both values are narrowed to signed 16 bits before the call.
                c.A1 = c.S3 << 16;
                c.A2 = c.S2 << 16;
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A2 = (uint)((int)c.A2 >> 16);
                c.A3 = 32u;
                a.WriteU32(c.SP + 20u, c.V0);
                c.RA = 2147916044u;
                func_8006D484(c, m);
            }
            c.RA = a.ReadU32(c.SP + 44u);
            c.S4 = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Same selection as func_80069818 (0→66, 2→68 with offsets 0 and 2; 1→67, 3→69 with
        /// offsets 4 and 6), but with no func_8006A540 gate, so func_8006D484 is always called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069930(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 32u, c.S2);
            c.S2 = 0u;
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 0u;
            // A2 carries the second value directly and starts at 0. Any other selector therefore
            // passes code 0 with (0,0).
            c.A2 = 0u;
            a.WriteU32(c.SP + 36u, c.RA);
            if (c.A1 == 0u) {
                c.S2 = 66u;
                c.A0 = c.S0;
                c.RA = 2147916168u;
                func_800693EC(c, m);
                c.S1 = c.V0;
                c.A0 = c.S0;
                c.RA = 2147916180u;
                func_80069410(c, m);
                c.A2 = c.V0;
            } else if (c.A1 == 2u) {
                c.S2 = 68u;
                c.A0 = c.S0;
                c.RA = 2147916208u;
                func_800693EC(c, m);
                c.S1 = c.V0;
                c.A0 = c.S0;
                c.RA = 2147916220u;
                func_80069410(c, m);
                c.A2 = c.V0;
            } else if (c.A1 == 1u || c.A1 == 3u) {
                c.S2 = c.A1 == 1u ? 67u : 69u;
                c.A0 = c.S0;
                c.RA = 2147916240u;
                func_80069434(c, m);
                c.S1 = c.V0;
                c.A0 = c.S0;
                c.RA = 2147916252u;
                func_80069458(c, m);
                c.A2 = c.V0;
            }
            c.A0 = c.S2;
            c.V0 = 32u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = 1u;
            c.A1 = c.S1 << 16;
            c.A2 = c.A2 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A2 = (uint)((int)c.A2 >> 16);
            c.A3 = 32u;
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147916300u;
            func_8006D484(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Reserves 247 records of 88 bytes from the pointer at a fixed address plus 5464, stores
        /// their start at [A0] and advances that pointer. The aligned space just past them is
        /// handed with 18 to func_8005C418 and func_8005C130. After skipping to just past the first
        /// byte 10 at or after offset 6, each record is filled from that space by func_80069BA0.
        /// Finally the word at the fixed address plus 5796 is stored at A0+4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069A28(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory a = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0 + 5464u);
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 32u, c.S2);
            c.S2 = c.A0;
            c.A0 = 18u;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S3);
            a.WriteU32(c.SP + 28u, c.S1);
            a.WriteU32(c.SP + 24u, c.S0);
            // 21736 is exactly 247×88, the space the fill loop below walks through.
            c.V1 = c.V0 + 21736u;
            a.WriteU32(c.S2, c.V0);
            // (old+21739) with the low two bits cleared rounds old+21736 up to a multiple of 4.
            // For old = 1000 that gives 22736, and for old = 1001 it gives 22740.
            c.V0 = c.V0 + 21739u;
            c.At = 2148139008u;
            a.WriteU32(c.At + 5464u, c.V1);
            c.V1 = 4294967292u;
            c.V0 = c.V0 & c.V1;
            // The cursor lives in the stack slot at SP+16 and is updated in memory throughout.
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147916404u;
            func_8005C418(c, m);
            c.A0 = 18u;
            c.A1 = 0u;
            c.S0 = c.V0;
            c.A3 = a.ReadU32(c.SP + 16u);
            // The size returned by func_8005C418 is rounded up to a multiple of 2048 for
            // func_8005C130. For example, 5000 becomes 6144 and 4096 stays 4096.
            c.V0 = c.S0 + 2047u;
            c.A2 = 4294965248u;
            c.A2 = c.V0 & c.A2;
            c.RA = 2147916436u;
            func_8005C130(c, m);
            c.V0 = a.ReadU32(c.SP + 16u);
            c.V1 = c.V0 + 6u;
            // The cursor skips the first 6 bytes, and V1 is the byte found there.
            a.WriteU32(c.SP + 16u, c.V1);
            c.V1 = a.ReadU8(c.V0 + 6u);
            c.V0 = c.V0 + c.S0;
            // S3 is the address of the last byte of the S0-byte span from the buffer start, and it
            // is passed to every func_80069BA0 call.
            c.S3 = c.V0 - 1u;
            c.V0 = 10u;
            if (c.V1 == c.V0) {
                c.A0 = 10u;
            } else {
                c.A0 = 10u;
                // Steps the cursor until it rests on a byte 10.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.SP + 16u);
                    c.V1 = c.V0 + 1u;
                    a.WriteU32(c.SP + 16u, c.V1);
                    c.V0 = a.ReadU8(c.V0 + 1u);
                } while (c.V0 != c.A0);
            }
            c.V0 = a.ReadU32(c.SP + 16u);
            c.S1 = 0u;
            c.S0 = 0u;
            // Moves the cursor past that byte 10, so the records are read from the next byte on.
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.SP + 16u, c.V0);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A2 = a.ReadU32(c.S2);
                // The cursor slot is passed by address, so any progress func_80069BA0 stores there
                // carries over to the next record.
                c.A0 = c.SP + 16u;
                c.A1 = c.S3;
                c.A2 = c.A2 + c.S0;
                // The record's bytes from offset 4 are the third argument; its first word is set
                // below.
                c.A2 = c.A2 + 4u;
                c.RA = 2147916552u;
                func_80069BA0(c, m);
                c.V0 = a.ReadU32(c.S2);
                c.A0 = c.S0 + c.V0;
                c.V0 = a.ReadU8(c.A0 + 4u);
                // Subtracting 48 makes bytes below 48 wrap to large unsigned values, so one
                // unsigned compare against 10 accepts only 48–57 (the ASCII digits).
                c.V0 = c.V0 - 48u;
                c.V0 = (uint)(c.V0 < 10u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = uint.MaxValue;
                    // The record's text does not start with a digit, so its first word is set to
                    // −1.
                    a.WriteU32(c.A0, c.V0);
                } else {
                    c.V0 = uint.MaxValue;
                    c.A0 = c.A0 + 4u;
                    c.RA = 2147916596u;
                    func_80069C24(c, m);
                    c.V1 = a.ReadU32(c.S2);
                    c.V1 = c.S0 + c.V1;
                    // The record's first word gets the value func_80069C24 leaves in V0 after
                    // reading the text at offset 4.
                    a.WriteU32(c.V1, c.V0);
                }
                c.S1 = c.S1 + 1u;
                // Exactly 247 records are handled, at offsets 0 through 246×88 = 21648.
                c.V0 = (uint)(c.S1 < 247u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S0 = c.S0 + 88u;
            }
            c.S0 = c.S0 + 88u;
            c.V0 = 2148139008u;
            // The word at the fixed address plus 5796 is copied into the second word of the
            // structure at A0.
            c.V0 = a.ReadU32(c.V0 + 5796u);
            a.WriteU32(c.S2 + 4u, c.V0);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }
    }
}
