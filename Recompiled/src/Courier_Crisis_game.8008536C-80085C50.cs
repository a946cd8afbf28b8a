/*
 * Manages fixed-size 8192-byte blocks through file-style calls and waits for completion signals
 * from two sets of four handles. Each operation first builds a name in a shared 128-byte buffer:
 * the two bytes 98 and 117, the two hex digits of a number plus 48, byte 58, a NUL, and then a
 * caller-supplied string appended by func_8008F030. func_8008536C waits on the first handle set,
 * probes with func_80095FF8 into the same buffer, and then checks its first two bytes.
 * func_80085524 reads a block and checks it, and func_800856D0 stamps a block and writes it; each
 * makes at most 3 more attempts when it does not succeed. func_8008588C adds a size field over a
 * listing and compares the total with a limit. func_800859B8 turns a NUL-terminated string into
 * two-byte codes. All the others share the buffer and the GP-relative handles, so calls must not
 * overlap.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Returns a status in V0 for the number in A0: 1 or 2 straight from the first wait, 3
        /// after the _card_clear path, or the second wait's nonzero result; otherwise 0 if the
        /// probe buffer starts with bytes 77 then 67, and 4 if it does not. S0 keeps the argument
        /// across the calls, and S1 keeps a copy for func_80095FF8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008536C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // Each function opens a stack frame and spills the S registers and RA it uses, then
            // restores them before returning so its callers see them unchanged.
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            // Before each call, RA is set to the point right after that call, so the callee's own
            // frame logic saves and restores the right return value.
            c.RA = 2148029316;
            func_80096008(c, m);
            c.A0 = c.S0;
            c.RA = 2148029324;
            func_80095FE8(c, m);
            c.S1 = c.S0;
            c.RA = 2148029332;
            // Blocks until one of the four handles at GP+2456..2472 signals, and yields its index
            // 0..3.
            func_80085B20(c, m);
            c.V1 = c.V0;
            c.V0 = 3;
            // Index 3 gets its own path: the second handle set is polled once to drain it,
            // _card_clear(0) is issued, and the code waits on that set. The function returns 3
            // whatever that wait yields.
            if (c.V1 == c.V0) {
                c.RA = 2148029356;
                func_80085C50(c, m);
                c.A0 = 0;
                c.RA = 2148029364;
                _card_clear(c, m);
                c.RA = 2148029372;
                func_80085BDC(c, m);
                c.V0 = 3;
            } else if (c.V1 != 0) {
                // Index 1 or 2 is handed back unchanged, with no probe.
                c.V0 = c.V1;
            } else {
                // Index 0 is the only case that goes on to probe the contents.
                c.V0 = c.V1;
                c.RA = 2148029396;
                func_80096008(c, m);
                c.S0 = 2148204544;
                // 2148204544 - 21464 is the shared 128-byte buffer that every function in this
                // group uses.
                c.S0 = (uint)((int)c.S0 - 21464);
                c.A0 = c.S0;
                // func_8008F080 receives the buffer and 128, which is the full buffer size.
                c.A1 = 128;
                c.RA = 2148029416;
                func_8008F080(c, m);
                c.RA = 2148029424;
                // The second handle set is polled once here, before the probe is started, so that
                // the wait below sees the result of this request.
                func_80085C50(c, m);
                c.RA = 2148029432;
                func_80096008(c, m);
                c.A0 = c.S1;
                c.A1 = 0;
                c.A2 = c.S0;
                c.RA = 2148029448;
                // Arguments are the number saved in S1, then 0, then the buffer, so the probe
                // result lands in the same buffer.
                func_80095FF8(c, m);
                c.RA = 2148029456;
                func_80085BDC(c, m);
                c.V1 = c.V0;
                // If the wait ends on any handle other than index 0, that index (1..3) becomes the
                // result and the buffer is not inspected.
                if (c.V1 != 0) {
                    c.V1 = 77;
                } else {
                    c.V1 = 77;
                    // The buffer's first byte is compared with 77. A mismatch gives 4 at once.
                    c.A0 = a.ReadU8(c.S0);
                    if (c.A0 != c.V1) {
                        c.V0 = 4;
                    } else {
                        c.V0 = 4;
                        c.V0 = 2148204544;
                        c.V0 = a.ReadU8(c.V0 - 21463);
                        c.V0 = c.V0 ^ 67;
                        // Worked case: if the second byte is 67, then 67^67=0, 0<0 is false, and
                        // 0<<2 gives 0. Any other byte gives nonzero, then 1, then 1<<2 = 4.
                        c.V0 = 0U < c.V0 ? 1U : 0U;
                        c.V0 = c.V0 << 2;
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Builds the name from the string in A0 and the number in A1, and opens it with mode
        /// 65537. If the open returns a handle it closes it at once and returns 1; if the open
        /// returns -1 it returns 0. The buffer is not cleared first, so func_8008F030 works on
        /// whatever follows the fresh NUL at offset 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008545C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 28, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            c.RA = 2148029564;
            func_80096008(c, m);
            c.S1 = 2148204544;
            c.S1 = (uint)((int)c.S1 - 21464);
            c.A0 = c.S1;
            c.A1 = c.S2;
            // Offsets 0..5 of the buffer get 98, 117, the high digit, the low digit, 58 and a
            // terminating 0.
            c.V0 = 98;
            a.WriteU8(c.S1, (byte)c.V0);
            c.V0 = 117;
            c.At = 2148204544;
            a.WriteU8(c.At - 21463, (byte)c.V0);
            // The shift is arithmetic on the full register and only the low byte is stored.
            // Worked: A1=42 gives a high nibble of 2, stored as 50, and a low nibble of 10, stored
            // as 58. Nibbles above 9 therefore do not map to the digits '0'..'9'.
            c.V0 = (uint)((int)c.S0 >> 4);
            c.V0 = c.V0 + 48;
            c.S0 = c.S0 & 15;
            c.S0 = c.S0 + 48;
            c.At = 2148204544;
            a.WriteU8(c.At - 21462, (byte)c.V0);
            c.V0 = 58;
            c.At = 2148204544;
            a.WriteU8(c.At - 21461, (byte)c.S0);
            c.At = 2148204544;
            a.WriteU8(c.At - 21460, (byte)c.V0);
            c.At = 2148204544;
            a.WriteU8(c.At - 21459, 0);
            // func_8008F030 gets the buffer, the caller's string and 21.
            c.A2 = 21;
            c.RA = 2148029660;
            func_8008F030(c, m);
            c.A0 = c.S1;
            c.A1 = 65536;
            // 65536 | 1 = 65537 is the mode passed to func_80086C1C. The read path uses 1 and the
            // write path uses 2.
            c.A1 = c.A1 | 1;
            c.RA = 2148029676;
            func_80086C1C(c, m);
            c.A0 = c.V0;
            c.V0 = 4294967295;
            // A return of 4294967295 is -1 as a signed value and means the open failed.
            if (c.A0 == c.V0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.RA = 2148029700;
                func_80086C4C(c, m);
                c.V0 = 1;
            }
            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Reads an 8192-byte block into A2 under the name built from A0 and A1, then accepts it
        /// only when the word at A2+512 equals the value func_80085998 returns. V0 is 1 on
        /// acceptance and 0 otherwise. If the first open fails it returns 0 with no retry. If the
        /// first open succeeds but the block fails the check, it retries up to 3 more times.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085524(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 40;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 32, c.S4);
            // S4 is the success flag and starts as failure.
            c.S4 = 0U;
            a.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A2;
            a.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A1;
            a.WriteU32(c.SP + 36, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.RA = 2148029780;
            func_80096008(c, m);
            // The whole 128-byte buffer is cleared first, so the name appended later is always
            // NUL-terminated within it.
            c.V1 = 0;
            while (true) {
                Interrupts.Poll(c, m);
                c.At = 2148204544;
                c.At = c.At + c.V1;
                a.WriteU8(c.At - 21464, 0);
                c.V1 = c.V1 + 1;
                c.V0 = c.V1 < 128 ? 1U : 0U;
                if (c.V0 == 0U) {
                    break;
                }
            }
            c.A1 = c.S1;
            c.S0 = 2148204544;
            c.S0 = (uint)((int)c.S0 - 21464);
            c.A0 = c.S0;
            c.V0 = 98;
            a.WriteU8(c.S0, (byte)c.V0);
            c.V0 = 117;
            c.At = 2148204544;
            a.WriteU8(c.At - 21463, (byte)c.V0);
            c.V0 = (uint)((int)c.S2 >> 4);
            c.V0 = c.V0 + 48;
            c.At = 2148204544;
            a.WriteU8(c.At - 21462, (byte)c.V0);
            c.V0 = c.S2 & 15;
            c.V0 = c.V0 + 48;
            c.At = 2148204544;
            a.WriteU8(c.At - 21461, (byte)c.V0);
            c.V0 = 58;
            c.At = 2148204544;
            a.WriteU8(c.At - 21460, (byte)c.V0);
            c.At = 2148204544;
            a.WriteU8(c.At - 21459, 0);
            c.A2 = 21;
            c.RA = 2148029904;
            func_8008F030(c, m);
            c.A0 = c.S0;
            // Mode 1 is the read mode in this group of functions.
            c.A1 = 1;
            c.RA = 2148029916;
            func_80086C1C(c, m);
            c.S0 = c.V0;
            c.V0 = 4294967295;
            // An open failure skips both the read and the retry loop, so S4 stays 0.
            if (c.S0 == c.V0) {
                c.A1 = c.S3;
            } else {
                c.A1 = c.S3;
                c.A0 = c.S0;
                // func_80086C2C reads up to 8192 bytes into the destination. Its return value is
                // compared with 8192, so a short count counts as failure.
                c.A2 = 8192;
                c.RA = 2148029944;
                func_80086C2C(c, m);
                c.S1 = c.V0;
                c.A0 = c.S0;
                c.RA = 2148029956;
                // The handle is closed whether or not the count was complete.
                func_80086C4C(c, m);
                c.V0 = 8192;
                if (c.S1 == c.V0) {
                    c.A0 = c.S3;
                    c.RA = 2148029976;
                    func_80085998(c, m);
                    // The check word sits at byte offset 512 of the block. XOR followed by "< 1"
                    // makes S4 equal 1 only when the two values are equal.
                    c.V1 = a.ReadU32(c.S3 + 512U);
                    c.V1 = c.V1 ^ c.V0;
                    c.S4 = c.V1 < 1U ? 1U : 0U;
                }
                if (c.S4 != 0U) {
                    c.V0 = c.S4;
                    goto L1;
                }
                c.V0 = c.S4;
                // S2 counts the retries: 3 passes at most, ending early once S4 becomes 1.
                c.S2 = 3;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = 2148204544;
                    // The retries reuse the name still held in the buffer and do not build it
                    // again, so nothing in between may change the buffer.
                    c.A0 = (uint)((int)c.A0 - 21464);
                    c.A1 = 1;
                    c.RA = 2148030020;
                    func_80086C1C(c, m);
                    c.S0 = c.V0;
                    c.V0 = 4294967295;
                    // In a retry, a failed open only uses up one attempt; it does not end the
                    // loop.
                    if (c.S0 == c.V0) {
                        c.A1 = c.S3;
                    } else {
                        c.A1 = c.S3;
                        c.A0 = c.S0;
                        c.A2 = 8192;
                        c.RA = 2148030048;
                        func_80086C2C(c, m);
                        c.S1 = c.V0;
                        c.A0 = c.S0;
                        c.RA = 2148030060;
                        func_80086C4C(c, m);
                        c.V0 = 8192;
                        if (c.S1 != c.V0) {
                            c.V0 = 1;
                        } else {
                            c.V0 = 1;
                            c.A0 = c.S3;
                            c.RA = 2148030080;
                            func_80085998(c, m);
                            c.V1 = a.ReadU32(c.S3 + 512U);
                            c.V1 = c.V1 ^ c.V0;
                            c.S4 = c.V1 < 1U ? 1U : 0U;
                        }
                    }
                    c.V0 = 1;
                    if (c.S4 == c.V0) {
                        break;
                    }
                    c.S2 = c.S2 - 1;
                    if (c.S2 == 0U) {
                        break;
                    }
                }
            }
            c.V0 = c.S4;
            L1:;
            c.RA = a.ReadU32(c.SP + 36);
            c.S4 = a.ReadU32(c.SP + 32);
            c.S3 = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Prepares and writes an 8192-byte block: A2 is the block, A3 the source of a 64-byte
        /// field, and A0 and A1 give the name. It returns 1 when a write reports all 8192 bytes and
        /// 0 otherwise. If the first open fails there is no retry; a short write is retried up to 3
        /// more times.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800856D0(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 40;
            a.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 32, c.S4);
            c.S4 = 0U;
            a.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A2;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A3;
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 36, c.RA);
            c.S1 = c.A1;
            c.RA = 2148030212;
            func_80096008(c, m);
            c.V1 = 0;
            while (true) {
                Interrupts.Poll(c, m);
                c.At = 2148204544;
                c.At = c.At + c.V1;
                a.WriteU8(c.At - 21464, 0);
                c.V1 = c.V1 + 1;
                c.V0 = c.V1 < 128 ? 1U : 0U;
                if (c.V0 == 0U) {
                    break;
                }
            }
            // The block header gets 83 at offset 0, 67 at offset 1 and 1 at offset 3, while offset
            // 2 is left as it was. func_8008F060 then copies the source into offset 4 with a count
            // of 64.
            c.A0 = c.S3 + 4;
            c.A1 = c.S0;
            c.A2 = 64;
            c.V0 = 83;
            a.WriteU8(c.S3, (byte)c.V0);
            c.V0 = 67;
            a.WriteU8(c.S3 + 1, (byte)c.V0);
            c.V0 = 1;
            a.WriteU8(c.S3 + 3, (byte)c.V0);
            c.RA = 2148030280;
            func_8008F060(c, m);
            c.S0 = 2148204544;
            c.S0 = (uint)((int)c.S0 - 21464);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.V0 = 98;
            a.WriteU8(c.S0, (byte)c.V0);
            c.V0 = 117;
            c.At = 2148204544;
            a.WriteU8(c.At - 21463, (byte)c.V0);
            c.V0 = (uint)((int)c.S1 >> 4);
            c.V0 = c.V0 + 48;
            c.At = 2148204544;
            a.WriteU8(c.At - 21462, (byte)c.V0);
            c.V0 = c.S1 & 15;
            c.V0 = c.V0 + 48;
            c.At = 2148204544;
            a.WriteU8(c.At - 21461, (byte)c.V0);
            c.V0 = 58;
            c.At = 2148204544;
            a.WriteU8(c.At - 21460, (byte)c.V0);
            c.At = 2148204544;
            a.WriteU8(c.At - 21459, 0);
            c.A2 = 21;
            c.RA = 2148030376;
            func_8008F030(c, m);
            c.A0 = c.S3;
            c.RA = 2148030384;
            // The check word is computed and stored at block+512 before the write, so
            // func_80085524 finds a matching value when it reads the block back.
            func_80085998(c, m);
            c.A0 = c.S0;
            // Mode 2 is the write mode in this group of functions.
            c.A1 = 2;
            a.WriteU32(c.S3 + 512U, c.V0);
            c.RA = 2148030400;
            func_80086C1C(c, m);
            c.S0 = c.V0;
            c.V0 = 4294967295;
            if (c.S0 == c.V0) {
                c.A1 = c.S3;
            } else {
                c.A1 = c.S3;
                c.A0 = c.S0;
                c.A2 = 8192;
                c.RA = 2148030428;
                // func_80086C3C writes 8192 bytes from the block. Only a full count sets success.
                func_80086C3C(c, m);
                c.S1 = c.V0;
                c.A0 = c.S0;
                c.RA = 2148030440;
                func_80086C4C(c, m);
                c.V0 = 8192;
                if (c.S1 == c.V0) {
                    c.S4 = 1U;
                }
                if (c.S4 != 0U) {
                    c.V0 = c.S4;
                    goto L1;
                }
                c.V0 = c.S4;
                // As in the read path, up to 3 retries reuse the name still in the buffer.
                c.S2 = 3;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = 2148204544;
                    c.A0 = (uint)((int)c.A0 - 21464);
                    c.A1 = 2;
                    c.RA = 2148030484;
                    func_80086C1C(c, m);
                    c.S0 = c.V0;
                    c.V0 = 4294967295;
                    if (c.S0 == c.V0) {
                        c.A1 = c.S3;
                    } else {
                        c.A1 = c.S3;
                        c.A0 = c.S0;
                        c.A2 = 8192;
                        c.RA = 2148030512;
                        func_80086C3C(c, m);
                        c.S1 = c.V0;
                        c.A0 = c.S0;
                        c.RA = 2148030524;
                        func_80086C4C(c, m);
                        c.V0 = 8192;
                        if (c.S1 != c.V0) {
                            c.V0 = 1;
                        } else {
                            c.V0 = 1;
                            c.S4 = 1U;
                        }
                    }
                    c.V0 = 1;
                    if (c.S4 == c.V0) {
                        break;
                    }
                    c.S2 = c.S2 - 1;
                    if (c.S2 == 0U) {
                        break;
                    }
                }
            }
            c.V0 = c.S4;
            L1:;
            c.RA = a.ReadU32(c.SP + 36);
            c.S4 = a.ReadU32(c.SP + 32);
            c.S3 = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Returns 1 when func_8008536C reports any nonzero status for A0. If the status is 0, it
        /// lists entries matching a pattern and returns 1 when their summed size field exceeds
        /// 114688, or 0 otherwise; it also returns 0 as soon as one entry fails the func_8008F040
        /// comparison. The 40-byte record at SP+16..SP+55 receives each entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008588C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 72;
            a.WriteU32(c.SP + 56, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 64, c.RA);
            a.WriteU32(c.SP + 60, c.S1);
            c.RA = 2148030628;
            func_80096008(c, m);
            c.A0 = c.S0;
            c.S1 = c.A0;
            c.RA = 2148030640;
            func_8008536C(c, m);
            // A zero status goes on to the listing; any other status ends with 1 right away.
            if (c.V0 == 0U) {
                c.V0 = 1;
                goto L1;
            }
            c.V0 = 1;
            goto L2;
        // This is reached when func_8008F040 returns 0 for an entry, and it makes the result 0.
        L0:
            Interrupts.Poll(c, m);
            c.V0 = 0U;
            goto L2;
        L1:
            c.S0 = 2148204544;
            c.S0 = (uint)((int)c.S0 - 21464);
            // A1 is the address of the string that func_8008F020 adds after the prefix.
            c.A1 = 2148139008;
            c.A1 = c.A1 + 4172;
            c.V0 = 98;
            a.WriteU8(c.S0, (byte)c.V0);
            c.V0 = 117;
            c.At = 2148204544;
            a.WriteU8(c.At - 21463, (byte)c.V0);
            c.V0 = (uint)((int)c.S1 >> 4);
            c.V0 = c.V0 + 48;
            c.At = 2148204544;
            a.WriteU8(c.At - 21462, (byte)c.V0);
            c.V0 = c.S1 & 15;
            c.V0 = c.V0 + 48;
            c.At = 2148204544;
            a.WriteU8(c.At - 21461, (byte)c.V0);
            c.V0 = 58;
            c.At = 2148204544;
            a.WriteU8(c.At - 21460, (byte)c.V0);
            c.At = 2148204544;
            a.WriteU8(c.At - 21459, 0);
            c.A0 = c.S0;
            c.RA = 2148030760;
            func_8008F020(c, m);
            c.S1 = 0U;
            c.A0 = c.S0;
            // func_80086C6C fills the record at SP+16. The code treats a return equal to that
            // record address as "entry found".
            c.A1 = c.SP + 16;
            c.RA = 2148030776;
            func_80086C6C(c, m);
            c.V1 = c.V0;
            c.V0 = c.SP + 16;
            // If nothing is found, S1 stays 0 and the final compare yields 0.
            if (c.V1 != c.V0) {
                c.V0 = 65536;
            } else {
                c.V0 = 65536;
                c.S0 = c.V1;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 2147549184;
                    // Each entry is compared with the string at 2147549184+1996, and any entry
                    // where the comparison returns 0 aborts the scan with 0.
                    c.A1 = c.A1 + 1996;
                    c.A0 = c.SP + 16;
                    c.RA = 2148030812;
                    func_8008F040(c, m);
                    if (c.V0 == 0) {
                        c.A0 = c.SP + 16;
                        goto L0;
                    }
                    c.A0 = c.SP + 16;
                    // The word at record offset 24 (SP+40) is added into the running total S1.
                    c.V0 = a.ReadU32(c.SP + 40);
                    c.S1 = c.S1 + c.V0;
                    c.RA = 2148030832;
                    func_80086C7C(c, m);
                    // func_80086C7C moves on to the next entry in the same record, and the loop
                    // stops once it no longer returns the record address.
                    if (c.V0 != c.S0) {
                        break;
                    }
                    c.V0 = 65536;
                }
                c.V0 = 65536;
            }
            // 65536 | 49152 = 114688 (14 × 8192). The result is 1 only when the total is strictly
            // larger, so a total of exactly 114688 gives 0.
            c.V0 = c.V0 | 49152;
            c.V0 = c.V0 < c.S1 ? 1U : 0U;
        L2:
            c.RA = a.ReadU32(c.SP + 64);
            c.S1 = a.ReadU32(c.SP + 60);
            c.S0 = a.ReadU32(c.SP + 56);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Counts V1 from 0 up to 1024 and returns it in V0, so the result is always 1024 whatever
        /// A0 points at. Both the read and the write paths use it as the value for block offset
        /// 512.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085998(CpuContext c, IMemory m) {
            c.V1 = 0U;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = c.V1 + 1U;
                c.V0 = c.V1 < 1024U ? 1U : 0U;
                if (c.V0 == 0U) {
                    break;
                }
            }
            // The +1 and -1 cancel out, so the value after the loop is returned unchanged.
            c.V1 = c.V1 + 1U;
            c.V1 = c.V1 - 1U;
            c.V0 = c.V1;
        }

        /// <summary>
        /// Converts the NUL-terminated string at A1 into two-byte codes at A0 and ends the output
        /// with one 0. Letters and digits become the lead byte 130 followed by the character plus
        /// 31 (for A-Z and 0-9) or plus 32 (for a-z). Anything else becomes the lead byte 129
        /// followed by a mapped byte. An empty input writes only the terminator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800859B8(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V1 = a.ReadU8(c.A1);
            if (c.V1 != 0U) {
                // A2 holds the lead byte for letters and digits, and A3 (94) is both a character
                // that is checked for and the byte written for input 47.
                c.A2 = 130;
                c.A3 = 94;
                while (true) {
                    Interrupts.Poll(c, m);
                    // The subtract-and-unsigned-compare tests the range 65..90 in one step. Values
                    // below 65 wrap around to large numbers and fail the test.
                    c.V0 = c.V1 - 65U;
                    c.V0 = c.V0 < 26U ? 1U : 0U;
                    if (c.V0 != 0U) {
                        a.WriteU8(c.A0, (byte)c.A2);
                        c.V0 = a.ReadU8(c.A1);
                        c.A0 = c.A0 + 1U;
                        // Worked: 'A' (65) is written as 130 then 96. The same source byte is read
                        // again here because A1 has not moved yet.
                        c.V0 = c.V0 + 31U;
                    } else {
                        c.V0 = c.V1 - 97U;
                        c.V0 = c.V0 < 26U ? 1U : 0U;
                        if (c.V0 != 0U) {
                            a.WriteU8(c.A0, (byte)c.A2);
                            c.V0 = a.ReadU8(c.A1);
                            c.A0 = c.A0 + 1U;
                            // Worked: 'a' (97) is written as 130 then 129.
                            c.V0 = c.V0 + 32U;
                        } else {
                            c.V0 = c.V1 - 48U;
                            c.V0 = c.V0 < 10U ? 1U : 0U;
                            if (c.V0 != 0U) {
                                a.WriteU8(c.A0, (byte)c.A2);
                                c.V0 = a.ReadU8(c.A1);
                                c.A0 = c.A0 + 1U;
                                // Worked: '0' (48) is written as 130 then 79.
                                c.V0 = c.V0 + 31U;
                            } else {
                                // Every other character gets the lead byte 129. Its second byte
                                // comes from the comparisons below and is 64 for any character
                                // that is not listed.
                                c.V0 = 129;
                                a.WriteU8(c.A0, (byte)c.V0);
                                c.V1 = a.ReadU8(c.A1);
                                c.V0 = 47;
                                // Input 47 goes past the remaining tests and stores A3, which is
                                // 94.
                                if (c.V1 == c.V0) {
                                    c.A0 = c.A0 + 1U;
                                } else {
                                    c.A0 = c.A0 + 1U;
                                    // The tests split below 48 and at or above 48. Below 48 the
                                    // checks give 44 to 67, 33 to 73, 45 to 93 and 46 to 68.
                                    c.V0 = c.V1 < 48 ? 1U : 0U;
                                    if (c.V0 == 0U) {
                                        c.V0 = 44;
                                    } else {
                                        c.V0 = 44;
                                        if (c.V1 == c.V0) {
                                            c.V0 = c.V1 < 45 ? 1U : 0U;
                                            goto L2;
                                        }
                                        c.V0 = c.V1 < 45 ? 1U : 0U;
                                        if (c.V0 == 0U) {
                                            c.V0 = 33;
                                        } else {
                                            c.V0 = 33;
                                            if (c.V1 == c.V0) {
                                                c.V0 = 73;
                                                goto L3;
                                            }
                                            c.V0 = 73;
                                            c.V0 = 64;
                                            goto L3;
                                        }
                                        c.V0 = 45;
                                        if (c.V1 == c.V0) {
                                            c.V0 = 46;
                                            goto L1;
                                        }
                                        c.V0 = 46;
                                        if (c.V1 == c.V0) {
                                            c.V0 = 68;
                                            goto L3;
                                        }
                                        c.V0 = 68;
                                        c.V0 = 64;
                                        goto L3;
                                    }
                                    // At or above 48 the checks give 94 to 79, 58 to 70, 95 to 72
                                    // and 126 to 96, with any other character giving 64.
                                    if (c.V1 == c.A3) {
                                        c.V0 = c.V1 < 95 ? 1U : 0U;
                                    } else {
                                        c.V0 = c.V1 < 95 ? 1U : 0U;
                                        if (c.V0 == 0U) {
                                            c.V0 = 58;
                                        } else {
                                            c.V0 = 58;
                                            if (c.V1 == c.V0) {
                                                c.V0 = 70;
                                                goto L3;
                                            }
                                            c.V0 = 70;
                                            c.V0 = 64;
                                            goto L3;
                                        }
                                        c.V0 = 95;
                                        if (c.V1 == c.V0) {
                                            c.V0 = 126;
                                            goto L0;
                                        }
                                        c.V0 = 126;
                                        if (c.V1 == c.V0) {
                                            c.V0 = 96;
                                            goto L3;
                                        }
                                        c.V0 = 96;
                                        c.V0 = 64;
                                        goto L3;
                                    }
                                    c.V0 = 79;
                                    goto L3;
                                L0:
                                    c.V0 = 72;
                                    goto L3;
                                L1:
                                    c.V0 = 93;
                                    goto L3;
                                L2:
                                    c.V0 = 67;
                                    goto L3;
                                }
                                a.WriteU8(c.A0, (byte)c.A3);
                                goto L4;
                            }
                        }
                    }
                L3:
                    a.WriteU8(c.A0, (byte)c.V0);
                L4:
                    c.A1 = c.A1 + 1U;
                    c.V1 = a.ReadU8(c.A1);
                    if (c.V1 == 0U) {
                        break;
                    }
                    c.A0 = c.A0 + 1U;
                }
                // This step goes past the final second byte, so the terminator is written right
                // after it.
                c.A0 = c.A0 + 1U;
            }
            a.WriteU8(c.A0, 0);
        }

        /// <summary>
        /// Waits until one of the four handles read from GP+2456, GP+2464, GP+2468 and GP+2472
        /// makes func_80086B9C return 1, and then returns its index 0..3. The handles are checked
        /// in that fixed order, so if several are set in the same pass the lowest index wins. There
        /// is no timeout; the loop spins, calling Interrupts.Poll on each pass, until one handle is
        /// set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085B20(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 1;
            a.WriteU32(c.SP + 20, c.RA);
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.GP + 2456);
                c.RA = 2148031292;
                func_80086B9C(c, m);
                if (c.V0 == c.S0) {
                    c.V0 = 0;
                    goto L0;
                }
                c.V0 = 0;
                c.A0 = a.ReadU32(c.GP + 2464);
                c.RA = 2148031312;
                func_80086B9C(c, m);
                if (c.V0 == c.S0) {
                    c.V0 = 1;
                    goto L0;
                }
                c.V0 = 1;
                c.A0 = a.ReadU32(c.GP + 2468);
                c.RA = 2148031332;
                func_80086B9C(c, m);
                if (c.V0 == c.S0) {
                    c.V0 = 2;
                    goto L0;
                }
                c.V0 = 2;
                c.A0 = a.ReadU32(c.GP + 2472);
                c.RA = 2148031352;
                func_80086B9C(c, m);
                // Only the fourth handle leaves through the break, and that path returns 3.
                if (c.V0 == c.S0) {
                    break;
                }
                c.V0 = 3;
            }
            c.V0 = 3;
        L0:
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls func_80086B9C once on each of the four handles that func_80085B20 waits on, and
        /// throws away the results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085B94(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.A0 = a.ReadU32(c.GP + 2456);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.RA = 2148031400;
            func_80086B9C(c, m);
            c.A0 = a.ReadU32(c.GP + 2464);
            c.RA = 2148031412;
            func_80086B9C(c, m);
            c.A0 = a.ReadU32(c.GP + 2468);
            c.RA = 2148031424;
            func_80086B9C(c, m);
            c.A0 = a.ReadU32(c.GP + 2472);
            c.RA = 2148031436;
            func_80086B9C(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Does the same as func_80085B20 but for the second handle set at GP+2600, 2624, 2628 and
        /// 2632, returning the index 0..3 of the first handle that returns 1. The func_8008536C
        /// paths use it to wait for _card_clear and for the func_80095FF8 probe.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085BDC(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 1;
            a.WriteU32(c.SP + 20, c.RA);
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.GP + 2600);
                c.RA = 2148031480;
                func_80086B9C(c, m);
                if (c.V0 == c.S0) {
                    c.V0 = 0;
                    goto L0;
                }
                c.V0 = 0;
                c.A0 = a.ReadU32(c.GP + 2624);
                c.RA = 2148031500;
                func_80086B9C(c, m);
                if (c.V0 == c.S0) {
                    c.V0 = 1;
                    goto L0;
                }
                c.V0 = 1;
                c.A0 = a.ReadU32(c.GP + 2628);
                c.RA = 2148031520;
                func_80086B9C(c, m);
                if (c.V0 == c.S0) {
                    c.V0 = 2;
                    goto L0;
                }
                c.V0 = 2;
                c.A0 = a.ReadU32(c.GP + 2632);
                c.RA = 2148031540;
                func_80086B9C(c, m);
                if (c.V0 == c.S0) {
                    break;
                }
                c.V0 = 3;
            }
            c.V0 = 3;
        L0:
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls func_80086B9C once on each of the second-set handles and ignores the results.
        /// func_8008536C calls it before each wait in func_80085BDC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80085C50(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.A0 = a.ReadU32(c.GP + 2600);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.RA = 2148031588;
            func_80086B9C(c, m);
            c.A0 = a.ReadU32(c.GP + 2624);
            c.RA = 2148031600;
            func_80086B9C(c, m);
            c.A0 = a.ReadU32(c.GP + 2628);
            c.RA = 2148031612;
            func_80086B9C(c, m);
            c.A0 = a.ReadU32(c.GP + 2632);
            c.RA = 2148031624;
            func_80086B9C(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
