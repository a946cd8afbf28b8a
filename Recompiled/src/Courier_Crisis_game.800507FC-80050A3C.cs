/*
 * Vector helpers and a record-testing routine that work on a CpuContext and guest memory.
 * Arguments arrive in A0–A2 and results return in V0. Each routine saves the S-fields and RA it
 * uses in a frame below SP and restores them before returning. func_800507FC and func_800508C4
 * rescale two three-word vectors into stack buffers, pass them to OuterProduct12 or OuterProduct0
 * and then to VectorNormal, and finally multiply the three output words by 16 in place.
 * func_80050A3C runs func_80051688 once, then func_800515A8 and func_80051B38 over up to six
 * 76-byte records, and turns their results into a code of 10, 11 or 12. On 11 it may rebuild a
 * vector through func_800507FC and negates that vector when its dot product with a midpoint offset
 * is negative.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

#pragma warning disable CS9248
namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Reads vectors of three 32-bit words at A0 and A1 and writes the result to the three
        /// words at A2. Both inputs are multiplied by 16 (shift left 4) into stack copies at SP+16
        /// and SP+32, so the caller's data is not changed; for example, a component of 0x100
        /// becomes 0x1000. OuterProduct12 writes to SP+48, and that buffer becomes VectorNormal's
        /// input, with the caller's A2 as its output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800507FC(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The 80-byte frame saves RA, S1 and S0 at +72, +68 and +64. S1 keeps the output
            // pointer across both calls, because A2 is reused as an argument.
            c.SP -= 80u;
            mem.WriteU32(c.SP + 72u, c.RA);
            mem.WriteU32(c.SP + 68u, c.S1);
            mem.WriteU32(c.SP + 64u, c.S0);
            c.V0 = mem.ReadU32(c.A0);
            c.S1 = c.A2;
            c.S0 = c.SP + 48u;
            c.V0 = (c.V0) << 4;
            mem.WriteU32(c.SP + 16u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 4u);
            c.V0 = (c.V0) << 4;
            mem.WriteU32(c.SP + 20u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 8u);
            c.V0 = (c.V0) << 4;
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = mem.ReadU32(c.A1);
            c.V0 = (c.V0) << 4;
            mem.WriteU32(c.SP + 32u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 4u);
            // A2 and A0 are replaced while A1's words are still being read, so A1 is overwritten
            // only after its last word at offset 8 is loaded.
            c.A2 = c.S0;
            c.A0 = c.SP + 16u;
            c.V0 = (c.V0) << 4;
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 8u);
            c.A1 = c.SP + 32u;
            c.V0 = (c.V0) << 4;
            mem.WriteU32(c.SP + 40u, c.V0);
            c.RA = 0x8005087Cu;
            OuterProduct12(c, m);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 0x80050888u;
            VectorNormal(c, m);
            // The result of VectorNormal is scaled by 16 in place. The left shift drops the top
            // four bits of each word.
            c.V0 = mem.ReadU32(c.S1);
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.A0 = mem.ReadU32(c.S1 + 8u);
            c.V0 = (c.V0) << 4;
            c.V1 = (c.V1) << 4;
            c.A0 = (c.A0) << 4;
            mem.WriteU32(c.S1, c.V0);
            mem.WriteU32(c.S1 + 4u, c.V1);
            mem.WriteU32(c.S1 + 8u, c.A0);
            c.RA = mem.ReadU32(c.SP + 72u);
            c.S1 = mem.ReadU32(c.SP + 68u);
            c.S0 = mem.ReadU32(c.SP + 64u);
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// Works like func_800507FC, but the A0 vector is copied unchanged and the A1 vector is
        /// shifted right by 8 with sign kept, which divides it by 256 and rounds down. Before
        /// VectorNormal runs, the three words at SP+48..56 are halved together until each magnitude
        /// is at most 65535.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800508C4(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The 72-byte frame saves RA and S0. S0 holds the output pointer from A2 across both
            // calls.
            c.SP -= 72u;
            mem.WriteU32(c.SP + 68u, c.RA);
            mem.WriteU32(c.SP + 64u, c.S0);
            c.V0 = mem.ReadU32(c.A0);
            c.S0 = c.A2;
            mem.WriteU32(c.SP + 16u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 4u);
            mem.WriteU32(c.SP + 20u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 8u);
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = mem.ReadU32(c.A1);
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 32u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 4u);
            c.A2 = c.SP + 48u;
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 8u);
            c.A0 = c.SP + 16u;
            c.V0 = (uint)((int)c.V0 >> 8);
            mem.WriteU32(c.SP + 40u, c.V0);
            c.A1 = c.SP + 32u;
            c.RA = 0x80050930u;
            OuterProduct0(c, m);
            // Components are checked in the order x (+48), z (+56), then y (+52). Any one whose
            // magnitude exceeds 65535 sets needsScaling. The magnitude is taken by negating the
            // word when bit 31 is set, and the comparison is signed.
            c.V0 = mem.ReadU32(c.SP + 48u);
            c.V1 = 65535u;
            if (c.V0 >> 31 != 0) {
                c.V0 = 0u - c.V0;
            }
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            bool needsScaling = true;
            if (c.V0 == 0u) {
                c.V0 = mem.ReadU32(c.SP + 56u);
                if (c.V0 >> 31 != 0) {
                    c.V0 = 0u - c.V0;
                }
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.SP + 52u);
                    if (c.V0 >> 31 != 0) {
                        c.V0 = 0u - c.V0;
                    }
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        needsScaling = false;
                    }
                    c.A0 = c.SP + 48u;
                }
            }
            if (needsScaling) {
                // Each pass halves all three components with arithmetic shifts and stores them
                // before testing, so no path leaves a component unhalved. Example: (196608, 100,
                // -70000) becomes (98304, 50, -35000), where x is still too large. The next pass
                // gives (49152, 25, -17500), every component fits, and the loop breaks.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.SP + 48u);
                    c.V1 = mem.ReadU32(c.SP + 52u);
                    c.A0 = mem.ReadU32(c.SP + 56u);
                    c.A1 = 65535u;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V1 = (uint)((int)c.V1 >> 1);
                    c.A0 = (uint)((int)c.A0 >> 1);
                    mem.WriteU32(c.SP + 48u, c.V0);
                    if (c.V0 >> 31 != 0) {
                        c.V0 = 0u - c.V0;
                    }
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    mem.WriteU32(c.SP + 52u, c.V1);
                    if (c.V0 != 0) {
                        mem.WriteU32(c.SP + 56u, c.A0);
                        continue;
                    }

                    mem.WriteU32(c.SP + 56u, c.A0);
                    if (c.A0 >> 31 == 0) {
                        c.V0 = c.A0;
                    } else {
                        c.V0 = c.A0;
                        c.V0 = 0u - c.V0;
                    }
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0) {
                        continue;
                    }
                    if (c.V1 >> 31 == 0) {
                        c.V0 = c.V1;
                    } else {
                        c.V0 = c.V1;
                        c.V0 = 0u - c.V0;
                    }
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A0 = c.SP + 48u;
                }
                c.A0 = c.SP + 48u;
            }
            // VectorNormal reads the buffer at SP+48, scaled or not, and writes to the caller's
            // output. That output is then multiplied by 16, as in func_800507FC.
            c.A1 = c.S0;
            c.RA = 0x80050A04u;
            VectorNormal(c, m);
            c.V0 = mem.ReadU32(c.S0);
            c.V1 = mem.ReadU32(c.S0 + 4u);
            c.A0 = mem.ReadU32(c.S0 + 8u);
            c.V0 = (c.V0) << 4;
            c.V1 = (c.V1) << 4;
            c.A0 = (c.A0) << 4;
            mem.WriteU32(c.S0, c.V0);
            mem.WriteU32(c.S0 + 4u, c.V1);
            mem.WriteU32(c.S0 + 8u, c.A0);
            c.RA = mem.ReadU32(c.SP + 68u);
            c.S0 = mem.ReadU32(c.SP + 64u);
            c.SP = c.SP + 72u;
        }

        /// <summary>
        /// Takes a context pointer in A0 (kept in S1), a table of 76-byte records in A1 (S4) and a
        /// third pointer in A2 (S3), and returns a code in V0. S2 counts records, and S5 becomes 1
        /// once any func_80051B38 call returns 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80050A3C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 56u;
            mem.WriteU32(c.SP + 28u, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 40u, c.S4);
            c.S4 = c.A1;
            mem.WriteU32(c.SP + 36u, c.S3);
            c.S3 = c.A2;
            mem.WriteU32(c.SP + 44u, c.S5);
            c.S5 = 0u;
            c.A0 = c.S4;
            c.A1 = c.S3;
            mem.WriteU32(c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S2);
            mem.WriteU32(c.SP + 24u, c.S0);
            c.RA = 0x80050A78u;
            // func_80051688 receives the record table and the A2 pointer once, before any record
            // is processed.
            func_80051688(c, m);
            c.S2 = 0u;
            c.S0 = c.S4;
            bool leftEarly = false;
            // For each record, func_800515A8 receives the A2 pointer, the record's first word and
            // the address 4 bytes into the record. func_80051B38 then receives the context, the A2
            // pointer and the record. Its V0 decides the next step: 11 sets S5, 12 stops the loop
            // at once and becomes the return value, and any other value moves on to the next
            // record.
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = mem.ReadU32(c.S0);
                c.A0 = c.S3;
                c.A2 = c.S0 + 4u;
                c.RA = 0x80050A90u;
                func_800515A8(c, m);
                c.A0 = c.S1;
                c.A1 = c.S3;
                c.A2 = c.S0;
                c.RA = 0x80050AA0u;
                func_80051B38(c, m);
                c.V1 = c.V0;
                c.V0 = 10u;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 10 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.V1 < 10 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = 11u;
                    } else {
                        c.V0 = 11u;
                        if (c.V1 == c.V0) {
                            c.V0 = 12u;
                            c.S5 = 1u;
                        } else {
                            c.V0 = 12u;
                            if (c.V1 == c.V0) {
                                c.S2 = c.S2 + 1u;
                                leftEarly = true;
                                break;
                            }
                        }
                    }
                }
                c.S2 = c.S2 + 1u;
                // At most six records are visited. S0 advances 76 bytes only when another pass
                // follows.
                c.V0 = (uint)((int)c.S2 < 6 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S0 = c.S0 + 76u;
            }
            // After six records the code returns 10 if no result was 11; otherwise it runs the
            // code below and returns 11. Example: results 10, 11, 10, 10, 10, 10 give S5 = 1 and a
            // return value of 11.
            if (!leftEarly) {
                c.S0 = c.S0 + 76u;
                c.V0 = 2u;
                if (c.S5 == 0u) {
                    c.V0 = 10u;
                } else {
                    // When the word at context+52 equals 2, the vector at context+16 is first
                    // rebuilt by func_800507FC from the vectors at context+56 and context+72.
                    c.V1 = mem.ReadU32(c.S1 + 52u);
                    c.A0 = c.S1 + 56u;
                    if (c.V1 == c.V0) {
                        c.A1 = c.S1 + 72u;
                        c.A2 = c.S1 + 16u;
                        c.RA = 0x80050B08u;
                        func_800507FC(c, m);
                    }
                    // Builds a 16-bit point at SP+16 from the data that the first two records
                    // point to. X averages the signed halfwords at byte offsets 0 and 24 of the
                    // first record's data. Y averages offset 2 of the first and second records'
                    // data. Z averages offsets 4 and 28. Each sum is halved by an arithmetic
                    // shift, so 100 and 301 give 200.
                    c.V0 = mem.ReadU32(c.S4);
                    c.A1 = (uint)(int)(short)mem.ReadU16(c.V0);
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 24u);
                    c.A1 = c.A1 + c.V0;
                    c.A1 = (uint)((int)c.A1 >> 1);
                    mem.WriteU16(c.SP + 16u, unchecked((ushort)c.A1));
                    c.V0 = mem.ReadU32(c.S4);
                    c.V1 = mem.ReadU32(c.S4 + 76u);
                    c.A0 = (uint)(int)(short)mem.ReadU16(c.V0 + 2u);
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V1 + 2u);
                    c.A0 = c.A0 + c.V0;
                    c.A0 = (uint)((int)c.A0 >> 1);
                    mem.WriteU16(c.SP + 18u, unchecked((ushort)c.A0));
                    c.V0 = mem.ReadU32(c.S4);
                    c.V1 = (uint)(int)(short)mem.ReadU16(c.V0 + 4u);
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 28u);
                    c.V1 = c.V1 + c.V0;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V1));
                    // The halfwords at context+88, +90 and +92 are subtracted from the point. Each
                    // result is truncated to 16 bits and sign-extended again before the
                    // multiplication.
                    c.V0 = mem.ReadU16(c.S1 + 88u);
                    c.A1 = c.A1 - c.V0;
                    mem.WriteU16(c.SP + 16u, unchecked((ushort)c.A1));
                    c.V0 = mem.ReadU16(c.S1 + 90u);
                    c.A0 = c.A0 - c.V0;
                    mem.WriteU16(c.SP + 18u, unchecked((ushort)c.A0));
                    c.V0 = mem.ReadU16(c.S1 + 92u);
                    c.V1 = c.V1 - c.V0;
                    mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V1));
                    // Takes the dot product of that offset with the 32-bit words at context+16,
                    // +20 and +24. Each product keeps only its low 32 bits, shifted right by 16.
                    // Example: an offset x of 100 times 4096 gives 409600, which contributes 6.
                    c.A2 = mem.ReadU32(c.S1 + 16u);
                    c.A1 = c.A1 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    long product = (long)(int)c.A1 * (int)c.A2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = mem.ReadU32(c.S1 + 20u);
                    c.A1 = c.LO;
                    c.A0 = c.A0 << 16;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    product = (long)(int)c.A0 * (int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = mem.ReadU32(c.S1 + 24u);
                    c.A0 = c.LO;
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    product = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = (uint)((int)c.A1 >> 16);
                    c.V1 = (uint)((int)c.A0 >> 16);
                    c.V0 = c.V0 + c.V1;
                    c.T0 = c.LO;
                    c.V1 = (uint)((int)c.T0 >> 16);
                    c.V0 = c.V0 + c.V1;
                    // A non-negative sum leaves the context as it is, and the negated value
                    // computed on that path is overwritten by 11. A negative sum negates the words
                    // at context+16, +20, +24 and +96 in place.
                    if (c.V0 >> 31 == 0) {
                        c.V0 = 0u - c.A2;
                    } else {
                        c.V0 = 0u - c.A2;
                        c.V1 = mem.ReadU32(c.S1 + 20u);
                        c.A0 = mem.ReadU32(c.S1 + 24u);
                        c.A1 = mem.ReadU32(c.S1 + 96u);
                        mem.WriteU32(c.S1 + 16u, c.V0);
                        c.V1 = 0u - c.V1;
                        c.A0 = 0u - c.A0;
                        c.A1 = 0u - c.A1;
                        mem.WriteU32(c.S1 + 20u, c.V1);
                        mem.WriteU32(c.S1 + 24u, c.A0);
                        mem.WriteU32(c.S1 + 96u, c.A1);
                    }
                    c.V0 = 11u;
                }
            }
            // Restores RA and the six saved S-fields from the 56-byte frame, then releases the
            // frame.
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S5 = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 56u;
        }
    }
}
#pragma warning restore CS9248
