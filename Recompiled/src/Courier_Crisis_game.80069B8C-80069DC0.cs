/*
 * Routines that read and advance a shared address cursor, read one line ending in 0xD from a text
 * buffer, cut a string at its first non-digit, look up signed halfwords in a table of 18-byte
 * records, and update a state record against a table of 12-byte records. Every routine works on
 * CpuContext registers and guest memory: arguments arrive in A0-A3, results leave in V0, and RA is
 * set before each call. The cursor at 0x800A0000+5464 is written by func_80069B8C, and
 * func_80069CA4 reads it and advances it by fixed sizes. func_80069CA4 also uses func_80069D80 to
 * pick the first argument of its third func_8005C130 call. func_80069DC0 compares the current
 * state word with the copy kept at +20, and makes that copy equal again before it returns.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    /// <summary>
    /// Recompiled C# functions for Courier_Crisis_game
    /// </summary>
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Function at 0x80069B8C
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069B8C(CpuContext c, IMemory m) {
            // Loads the word that A0 points to and stores it as the shared cursor at 0x800A1558,
            // which func_80069CA4 later reads and advances.
            var a = (PSMemory)m;
            c.V0 = a.ReadU32(c.A0);
            c.At = 0x800A0000;
            a.WriteU32(c.At + 5464u, c.V0);
        }

        /// <summary>
        /// Function at 0x80069BA0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069BA0(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // Writes an empty string first, so the destination is terminated even if no byte is
            // copied.
            a.WriteU8(c.A2, 0);
            // A0 points to a word holding the read position, A1 is the last address the loop may
            // read, and A2 is the destination buffer.
            c.A3 = a.ReadU32(c.A0);
            c.V1 = a.ReadU8(c.A3);
            c.V0 = 0xD;
            // A line that starts with 0xD copies nothing and leaves T1, the count of copied bytes,
            // at zero.
            if (c.V1 == c.V0) {
                c.T1 = 0;
            } else {
                c.T1 = 0;
                c.T2 = 0xD;
                c.T0 = c.A2;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Leaves the loop without finding 0xD once the read position A3 passes A1, so
                    // the byte at A1 itself can still be read.
                    c.V0 = c.A1 < c.A3 ? 1u : 0;
                    if (c.V0 != 0) {
                        goto L0;
                    }
                    c.V0 = a.ReadU8(c.A3);
                    a.WriteU8(c.T0, (byte)(c.V0 >> 0));
                    // The position is reloaded from memory and advanced by one for each byte, so
                    // the caller's word always shows how far the copy got.
                    c.V0 = a.ReadU32(c.A0);
                    c.V1 = c.V0 + 1u;
                    a.WriteU32(c.A0, c.V1);
                    c.V0 = a.ReadU8(c.V0 + 1u);
                    c.T1 = c.T1 + 1u;
                    c.T0 = c.T0 + 1u;
                    // Looks at the byte after the one just copied, and a 0xD ends the copy with
                    // the position resting on it. For example, 'A', 'B', 0xD copies two bytes and
                    // leaves T1 = 2.
                    if (c.V0 == c.T2) {
                        break;
                    }
                    c.A3 = c.V1;
                }
                c.A3 = c.V1;
            }
            L0:
            c.V1 = a.ReadU32(c.A0);
            // If the position is still below A1 - 1, it moves two bytes on, past the 0xD and the
            // byte after it. Otherwise only V0 gets the sum and the stored position stays where it
            // is.
            c.V0 = c.A1 - 1u;
            c.V0 = c.V1 < c.V0 ? 1u : 0;
            if (c.V0 == 0) {
                c.V0 = c.V1 + 2u;
            } else {
                c.V0 = c.V1 + 2u;
                a.WriteU32(c.A0, c.V0);
            }
            // Terminates the copied text after T1 bytes, and V0 ends up holding the terminator's
            // address.
            c.V0 = c.A2 + c.T1;
            a.WriteU8(c.V0, (byte)(0 >> 0));
        }

        /// <summary>
        /// Function at 0x80069C24
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069C24(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // Saves S0-S2 and RA in a 32-byte frame because the function calls func_8008F070 and
            // func_8008EFF0.
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 0;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.S2;
            a.WriteU32(c.SP + 28u, c.RA);
            // S0 counts the leading bytes that are ASCII digits, and S1 walks the string passed in
            // A0.
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = c.S2;
                c.RA = 0x80069C4Cu;
                // func_8008F070 is called on the string on every pass, and its V0 bounds the
                // count. Reaching that bound jumps to L0 without writing a terminator.
                func_8008F070(c, m);
                c.V0 = c.S0 < c.V0 ? 1u : 0;
                if (c.V0 == 0) {
                    goto L0;
                }
                c.V0 = a.ReadU8(c.S1);
                // Subtracting 48 and testing unsigned below 10 accepts only '0' to '9'. Bytes
                // below '0' wrap to large values and fail the test.
                c.V0 = c.V0 - 48u;
                c.V0 = c.V0 < 10u ? 1u : 0;
                if (c.V0 == 0) {
                    c.S1 = c.S1 + 1u;
                    break;
                }
                c.S1 = c.S1 + 1u;
                c.S0 = c.S0 + 1u;
            }
            // Cuts the string at the first non-digit. For "42x", S0 is 2, so byte 2 becomes 0 and
            // the string reads "42".
            c.V0 = c.S2 + c.S0;
            a.WriteU8(c.V0, (byte)(0 >> 0));
            L0:
            c.A0 = c.S2;
            c.RA = 0x80069C88u;
            // func_8008EFF0 receives the string, whether or not it was cut, and its V0 is left as
            // this function's result.
            func_8008EFF0(c, m);
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Function at 0x80069CA4
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069CA4(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 24u;
            // Each of the three func_8005C130 calls gets A1 = 0, A2 = 0x800 and a cursor address
            // in A3. After each call the cursor is read again, saved in a GP slot and advanced by
            // a fixed size.
            c.A3 = 0x800A0000;
            c.A3 = a.ReadU32(c.A3 + 5464u);
            c.A0 = 0x54;
            c.A1 = 0;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A2 = 0x800;
            c.RA = 0x80069CC4u;
            func_8005C130(c, m);
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 5464u);
            c.A0 = 9;
            c.A1 = 0;
            // The cursor read after the first call goes to GP+420 and advances by 124. The
            // advanced address is also passed as A3 to the second call.
            c.A3 = c.V0 + 124u;
            a.WriteU32(c.GP + 420u, c.V0);
            c.At = 0x800A0000;
            a.WriteU32(c.At + 5464u, c.A3);
            c.A2 = 0x800;
            c.RA = 0x80069CECu;
            func_8005C130(c, m);
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 5464u);
            // The cursor read after the second call is recorded at GP+424, and the cursor then
            // moves on by 172.
            a.WriteU32(c.GP + 424u, c.V0);
            c.V0 = c.V0 + 172u;
            c.At = 0x800A0000;
            a.WriteU32(c.At + 5464u, c.V0);
            c.RA = 0x80069D10u;
            // The V0 from func_8006DA00 becomes the index given to func_80069D80, whose signed
            // halfword is the first argument of the third call.
            func_8006DA00(c, m);
            c.A0 = c.V0;
            c.RA = 0x80069D18u;
            func_80069D80(c, m);
            c.A3 = 0x800A0000;
            c.A3 = a.ReadU32(c.A3 + 5464u);
            // Shifting left and then arithmetically right by 16 sign-extends the low halfword, so
            // 0xFFFF becomes 0xFFFFFFFF (-1).
            c.V0 = c.V0 << 16;
            c.A0 = (uint)((int)c.V0 >> 16);
            c.A1 = 0;
            c.A2 = 0x800;
            c.RA = 0x80069D34u;
            func_8005C130(c, m);
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 5464u);
            // The cursor read after the third call is saved at GP+428, and the cursor advances by
            // another 124.
            a.WriteU32(c.GP + 428u, c.V0);
            c.V0 = c.V0 + 124u;
            c.At = 0x800A0000;
            a.WriteU32(c.At + 5464u, c.V0);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Function at 0x80069D60
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069D60(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // Multiplies the index by 18 (8*A0 + A0 = 9*A0, then doubled), so records are 18 bytes
            // long. The three lookups share records starting at 0x80097EC4, and this one returns
            // the sign-extended halfword at record offset 4.
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 1;
            c.At = 0x80090000;
            c.At = c.At + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.At + 32456u);
        }

        /// <summary>
        /// Function at 0x80069D80
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069D80(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // Reads the halfword at offset 2 of the same 18-byte records. For example, index 2
            // reads 0x80097EC6 + 36 = 0x80097EEA.
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 1;
            c.At = 0x80090000;
            c.At = c.At + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.At + 32454u);
        }

        /// <summary>
        /// Function at 0x80069DA0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069DA0(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // Reads offset 0 of the same records, at 0x80097EC4 + 18*A0, and sign-extends it into
            // V0.
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 1;
            c.At = 0x80090000;
            c.At = c.At + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.At + 32452u);
        }

        /// <summary>
        /// Function at 0x80069DC0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069DC0(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 32u, c.S0);
            // S0 is the state record loaded from A0+3992. Word +0 holds the current state, +20 the
            // state seen on the last call, +24 a time mark and +28 a cached halfword.
            c.S0 = a.ReadU32(c.A0 + 3992u);
            c.A1 = a.ReadU32(c.S0);
            // States 0 and 5 act only on the previous state and then skip to L4.
            if (c.A1 == 0) {
                c.V0 = 5;
            } else {
                c.V0 = 5;
                if (c.A1 != c.V0) {
                    goto L0;
                }
            }
            c.A3 = a.ReadU32(c.S0 + 20u);
            // State numbers index 12-byte records (3*n, then times 4) at 0x80097F7C. In each
            // record, halfword +0 is passed as A0, word +4 is an interval and word +8 is a flag.
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A3;
            c.A0 = c.V0 << 2;
            c.At = 0x80090000;
            c.At = c.At + c.A0;
            c.V1 = a.ReadU32(c.At + 32644u);
            c.V0 = 1;
            // Only a flag of exactly 1 on the previous state leads to a call to func_8007CD88,
            // with A1 = 2, A2 = 5 and the state's low byte in A3.
            if (c.V1 != c.V0) {
                c.A1 = 2;
                goto L4;
            }
            c.A1 = 2;
            c.At = 0x80090000;
            c.At = c.At + c.A0;
            c.A0 = (uint)(short)a.ReadU16(c.At + 32636u);
            c.A2 = 5;
            c.A3 = c.A3 & 255;
            c.RA = 0x80069E34u;
            func_8007CD88(c, m);
            goto L4;
            L0:
            c.A0 = c.S0 + 4u;
            c.RA = 0x80069E44u;
            // func_80064184 is given the address S0+4, and its V0, kept in S1, points to the
            // halfword that is compared with the cache at +28.
            func_80064184(c, m);
            c.A1 = a.ReadU32(c.S0);
            c.A3 = a.ReadU32(c.S0 + 20u);
            // A changed state goes straight to the update block. An unchanged state goes there
            // only when the time mark plus the interval is below the word at 0x800A13DC and the
            // halfword at S1 differs from the cache; otherwise it goes to L2.
            if (c.A1 != c.A3) {
                c.S1 = c.V0;
            } else {
                c.S1 = c.V0;
                c.V0 = c.A3 << 1;
                c.V0 = c.V0 + c.A3;
                c.V0 = c.V0 << 2;
                c.V1 = a.ReadU32(c.S0 + 24u);
                c.At = 0x80090000;
                c.At = c.At + c.V0;
                c.V0 = a.ReadU32(c.At + 32640u);
                c.A0 = 0x800A0000;
                c.A0 = a.ReadU32(c.A0 + 5084u);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 < c.A0 ? 1u : 0;
                if (c.V1 == 0) {
                    goto L2;
                }
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 28u);
                c.V0 = (uint)(short)a.ReadU16(c.S1);
                if (c.V1 == c.V0) {
                    goto L2;
                }
            }
            // If the previous state (A3) has flag 1 and the state has changed, func_8007CD88 is
            // called for the previous state.
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A3;
            c.A0 = c.V0 << 2;
            c.At = 0x80090000;
            c.At = c.At + c.A0;
            c.V1 = a.ReadU32(c.At + 32644u);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                if (c.A1 == c.A3) {
                    c.A1 = 2;
                } else {
                    c.A1 = 2;
                    c.At = 0x80090000;
                    c.At = c.At + c.A0;
                    c.A0 = (uint)(short)a.ReadU16(c.At + 32636u);
                    c.A2 = 5;
                    c.A3 = c.A3 & 255;
                    c.RA = 0x80069EE4u;
                    func_8007CD88(c, m);
                }
            }
            c.A3 = a.ReadU32(c.S0);
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A3;
            c.V1 = c.V0 << 2;
            c.At = 0x80090000;
            c.At = c.At + c.V1;
            c.V0 = a.ReadU32(c.At + 32644u);
            // When the state is unchanged and its flag is non-zero, only the time mark is renewed.
            // Otherwise func_8007CD88 runs for the current state.
            if (c.V0 != 0) {
                c.V0 = a.ReadU32(c.S0 + 20u);
                if (c.A3 == c.V0) {
                    goto L1;
                }
            }
            c.At = 0x80090000;
            c.At = c.At + c.V1;
            c.A0 = (uint)(short)a.ReadU16(c.At + 32636u);
            c.A1 = 2;
            c.A2 = 5;
            c.A3 = c.A3 & 255;
            c.RA = 0x80069F3Cu;
            func_8007CD88(c, m);
            c.A3 = a.ReadU32(c.S0);
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A3;
            c.V1 = c.V0 << 2;
            c.At = 0x80090000;
            c.At = c.At + c.V1;
            c.V0 = a.ReadU32(c.At + 32644u);
            // Arguments beyond A0-A3 go on the stack from SP+16: 6000, the halfword at S1 and 0,
            // plus 1 at SP+28 when calling func_8007CB54. A zero flag selects func_8007CC44
            // instead.
            if (c.V0 != 0) {
                c.V0 = 6000;
            } else {
                c.V0 = 6000;
                c.At = 0x80090000;
                c.At = c.At + c.V1;
                c.A0 = (uint)(short)a.ReadU16(c.At + 32636u);
                a.WriteU32(c.SP + 16u, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1);
                c.A1 = 2;
                c.A2 = 5;
                c.A3 = c.A3 & 255;
                a.WriteU32(c.SP + 24u, 0);
                a.WriteU32(c.SP + 20u, c.V0);
                c.RA = 0x80069F94u;
                func_8007CC44(c, m);
                goto L1;
            }
            c.At = 0x80090000;
            c.At = c.At + c.V1;
            c.A0 = (uint)(short)a.ReadU16(c.At + 32636u);
            a.WriteU32(c.SP + 16u, c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.S1);
            c.A1 = 2;
            c.A2 = 5;
            c.A3 = c.A3 & 255;
            c.V0 = 1;
            a.WriteU32(c.SP + 24u, 0);
            a.WriteU32(c.SP + 28u, c.V0);
            a.WriteU32(c.SP + 20u, c.V1);
            c.RA = 0x80069FD0u;
            func_8007CB54(c, m);
            L1:
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 5084u);
            a.WriteU32(c.S0 + 24u, c.V0);
            goto L3;
            L2:
            c.A3 = a.ReadU32(c.S0);
            c.V0 = a.ReadU32(c.S0 + 20u);
            if (c.A3 != c.V0) {
                goto L4;
            }
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 28u);
            c.V0 = (uint)(short)a.ReadU16(c.S1);
            if (c.V1 == c.V0) {
                c.V0 = c.A3 << 1;
                goto L4;
            }
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A3;
            c.V0 = c.V0 << 2;
            c.At = 0x80090000;
            c.At = c.At + c.V0;
            c.A0 = (uint)(short)a.ReadU16(c.At + 32636u);
            c.V0 = 6000;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1);
            c.A1 = 2;
            c.A2 = 5;
            c.A3 = c.A3 & 255;
            a.WriteU32(c.SP + 24u, 0);
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 0x8006A040u;
            func_8007CA68(c, m);
            L3:
            c.V0 = a.ReadU16(c.S1);
            a.WriteU16(c.S0 + 28u, (ushort)(c.V0 >> 0));
            L4:
            c.V0 = a.ReadU32(c.S0);
            a.WriteU32(c.S0 + 20u, c.V0);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
    }
}
