/*
 * Services one sector event. It reads a 32-byte header into a ring of 32-byte slots, checks the
 * header, and copies the sector's data into the matching data area. State lives in CpuContext
 * registers and in words at two fixed bases, called A (2149449728) and B (2149384192) below.
 * StCdInterrupt builds the stack frame and runs the local ServiceSector only while A+15192 is not
 * 1. ServiceSector calls CdReady_main, fills the current slot, validates it against the expected
 * values at A+15184, A+15132 and A+15128, and then either frees the slot or stores the data and
 * advances the slot index A+21344. Most exits write a status code to B+764. Data moves through
 * func_801CD6A8 when a source address is set at A+21360, and through func_801CD6DC otherwise.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class Courier_Crisis_main {
        /// <summary>
        /// Reserves a 64-byte frame and saves c.RA at SP+56, because the calls inside ServiceSector
        /// overwrite c.RA; both are restored before returning. c.A0 is set to 1 before the test,
        /// and ServiceSector's first path stores that 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StCdInterrupt(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 64u;
            c.V0 = 2149449728u;
            // ServiceSector sets A+15192 to 1 after the last sector of a group. While the value
            // stays 1, later calls do nothing.
            c.V0 = a.ReadU32(c.V0 + 15192u);
            c.A0 = 1u;
            a.WriteU32(c.SP + 56u, c.RA);
            if (c.V0 != c.A0) {
                ServiceSector();
            }
            c.RA = a.ReadU32(c.SP + 56u);
            c.SP = c.SP + 64u;

            // Captures c, a and m and shares StCdInterrupt's frame. SP+48..49 receive
            // CdReady_main's two result bytes, SP+40..43 hold four port bytes, and SP+16..24 carry
            // the extra arguments for func_801CD6DC. Each return skips every later step for this
            // call.
            void ServiceSector() {
                c.V0 = 2149449728u;
                c.V0 = a.ReadU32(c.V0 + 15136u);
                // If A+15136 is non-zero and bit 24 of the word behind the pointer at B+724 is
                // set, nothing is read. A+15152 and the status both get 1 (c.A0 from the caller),
                // and the source index A+15196 advances only when A+21360 is set.
                if (c.V0 != 0u) {
                    c.V0 = 2149384192u;
                    c.V0 = a.ReadU32(c.V0 + 724u);
                    c.V0 = a.ReadU32(c.V0 + 0u);
                    c.V1 = 16777216u;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0u) {
                        c.V0 = 2149449728u;
                        c.V0 = a.ReadU32(c.V0 + 21360u);
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 15152u, c.A0);
                        if (c.V0 != 0u) {
                            c.V0 = 2149449728u;
                            c.V0 = a.ReadU32(c.V0 + 15196u);
                            c.V0 = c.V0 + 1u;
                            c.At = 2149449728u;
                            a.WriteU32(c.At + 15196u, c.V0);
                        }
                        c.At = 2149384192u;
                        a.WriteU32(c.At + 764u, c.A0);
                        return;
                    }
                }
                // CdReady_main writes its result bytes at SP+48. A return value of 5 ends the call
                // with no status written.
                c.A1 = c.SP + 48u;
                c.RA = 2149371340u;
                Recompiled.Courier_Crisis_main.CdReady_main(c, m);
                c.V1 = 5u;
                if (c.V0 == c.V1) {
                    return;
                }
                c.V0 = a.ReadU8(c.SP + 48u);
                c.V1 = a.ReadU8(c.SP + 49u);
                // Both result bytes are widened to halfwords at SP+34 and SP+36, but only the
                // first is tested. Its value-4 bit ends the call with status 3.
                a.WriteU16(c.SP + 34u, (ushort)c.V0);
                a.WriteU16(c.SP + 36u, (ushort)c.V1);
                c.V0 = a.ReadU16(c.SP + 34u);
                c.V0 = c.V0 & 4u;
                if (c.V0 != 0u) {
                    c.V0 = 3u;
                    c.At = 2149384192u;
                    a.WriteU32(c.At + 764u, c.V0);
                    return;
                }
                // The current slot is A+21376 plus the index A+21344 times 32, saved at A+15124
                // for every later step. For example, base 4096 and index 3 give 4192. A non-zero
                // first halfword means the slot is still in use, so the sector is skipped with
                // status 4, still advancing the source index when A+21360 is set.
                c.V0 = 2149449728u;
                c.V0 = a.ReadU32(c.V0 + 21344u);
                c.V1 = 2149449728u;
                c.V1 = a.ReadU32(c.V1 + 21376u);
                c.V0 = c.V0 << 5;
                c.V1 = c.V1 + c.V0;
                c.At = 2149449728u;
                a.WriteU32(c.At + 15124u, c.V1);
                c.V0 = a.ReadU16(c.V1 + 0u);
                if (c.V0 != 0u) {
                    c.V0 = 2149449728u;
                    c.V0 = a.ReadU32(c.V0 + 21360u);
                    if (c.V0 != 0u) {
                        c.V0 = 2149449728u;
                        c.V0 = a.ReadU32(c.V0 + 15196u);
                        c.V0 = c.V0 + 1u;
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 15196u, c.V0);
                    }
                    c.V0 = 4u;
                    c.At = 2149384192u;
                    a.WriteU32(c.At + 764u, c.V0);
                    return;
                }
                // Writes bytes 0, 0, 0 and 128 through the pointers at B+692 and B+704 in that
                // order. It then writes 133443 (131072|2371) through B+708 and 4899 through B+712.
                c.V0 = 2149384192u;
                c.V0 = a.ReadU32(c.V0 + 692u);
                a.WriteU8(c.V0, (byte)0);
                c.V0 = 2149384192u;
                c.V0 = a.ReadU32(c.V0 + 704u);
                a.WriteU8(c.V0, (byte)0);
                c.V0 = 2149384192u;
                c.V0 = a.ReadU32(c.V0 + 692u);
                c.A0 = 131072u;
                a.WriteU8(c.V0, (byte)0);
                c.V1 = 2149384192u;
                c.V1 = a.ReadU32(c.V1 + 704u);
                c.V0 = 128u;
                a.WriteU8(c.V1, (byte)c.V0);
                c.V0 = 2149384192u;
                c.V0 = a.ReadU32(c.V0 + 708u);
                c.A0 = c.A0 | 2371u;
                a.WriteU32(c.V0, c.A0);
                c.V1 = 2149384192u;
                c.V1 = a.ReadU32(c.V1 + 712u);
                c.V0 = 4899u;
                a.WriteU32(c.V1, c.V0);
                c.V0 = 2149449728u;
                c.V0 = a.ReadU32(c.V0 + 15140u);
                // Runs only when A+15140 is zero. Four bytes are read one at a time from the
                // address held at B+700 into SP+40..43, and eight more reads from the same address
                // are discarded. Each iteration calls Interrupts.Poll.
                if (c.V0 == 0u) {
                    c.V1 = c.SP + 40u;
                    c.A0 = c.SP + 44u;
                    do {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = 2149384192u;
                        c.V0 = a.ReadU32(c.V0 + 700u);
                        c.V0 = a.ReadU8(c.V0 + 0u);
                        a.WriteU8(c.V1, (byte)c.V0);
                        c.V1 = c.V1 + 1u;
                        c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    } while (c.V0 != 0u);
                    c.V1 = 0u;
                    c.A0 = 2149384192u;
                    c.A0 = a.ReadU32(c.A0 + 700u);
                    do {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU8(c.A0 + 0u);
                        c.V1 = c.V1 + 1u;
                        c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
                    } while (c.V0 != 0u);
                }
                // Fills the current slot with the 8-word header. When A+21360 is set,
                // func_801CD6A8 copies from A+21360 plus A+15196 times 2048 (index 2 reads from
                // +4096). Otherwise func_801CD6DC gets c.A0 = 3, the slot in c.A1, 8 in c.A3, and
                // 285212672, 0, 0 at SP+16, SP+20 and SP+24.
                c.V0 = 2149449728u;
                c.V0 = a.ReadU32(c.V0 + 21360u);
                c.T0 = 285212672u;
                if (c.V0 != 0u) {
                    c.A2 = 8u;
                    c.A3 = 0u;
                    c.A1 = 2149449728u;
                    c.A1 = a.ReadU32(c.A1 + 15196u);
                    c.A0 = 2149449728u;
                    c.A0 = a.ReadU32(c.A0 + 15124u);
                    c.A1 = c.A1 << 11;
                    c.A1 = c.V0 + c.A1;
                    c.RA = 2149371772u;
                    func_801CD6A8(c, m);
                } else {
                    c.A0 = 3u;
                    c.A2 = 0u;
                    c.A1 = 2149449728u;
                    c.A1 = a.ReadU32(c.A1 + 15124u);
                    c.A3 = 8u;
                    a.WriteU32(c.SP + 16u, c.T0);
                    a.WriteU32(c.SP + 20u, 0u);
                    a.WriteU32(c.SP + 24u, 0u);
                    c.RA = 2149371816u;
                    func_801CD6DC(c, m);
                }
                // Spins, polling interrupts, until bit 24 of the word behind the pointer at B+740
                // clears. c.V1 keeps the pointer because c.A0 now holds the mask.
                c.A0 = 2149384192u;
                c.A0 = a.ReadU32(c.A0 + 740u);
                c.V0 = a.ReadU32(c.A0 + 0u);
                c.V1 = 16777216u;
                c.V0 = c.V0 & c.V1;
                c.V1 = c.A0;
                if (c.V0 != 0u) {
                    c.A0 = 16777216u;
                    do {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.V1 + 0u);
                        c.V0 = c.V0 & c.A0;
                    } while (c.V0 != 0u);
                }
                // The Left/Right read pair at SP+43/SP+40 forms one unaligned 32-bit load of the
                // four port bytes. The write pair stores them unaligned at slot+28..31, replacing
                // the header's last word.
                c.V0 = 2149449728u;
                c.V0 = a.ReadU32(c.V0 + 15124u);
                c.V1 = 131072u;
                c.A0 = a.ReadWordLeft(c.A0, c.SP + 43u);
                c.A0 = a.ReadWordRight(c.A0, c.SP + 40u);
                a.WriteWordLeft(c.V0 + 31u, c.A0);
                a.WriteWordRight(c.V0 + 28u, c.A0);
                // Writes 133187 (131072|2115) through B+708 and 4901 through B+712.
                c.V0 = 2149384192u;
                c.V0 = a.ReadU32(c.V0 + 708u);
                c.V1 = c.V1 | 2115u;
                a.WriteU32(c.V0, c.V1);
                c.V1 = 2149384192u;
                c.V1 = a.ReadU32(c.V1 + 712u);
                c.V0 = 4901u;
                a.WriteU32(c.V1, c.V0);
                // Applies when A+21368 is 1 and A+15180 is non-zero: the header's +8 halfword must
                // then equal A+15180. On a mismatch the slot is freed and the source index
                // advances if A+21360 is set, and the call ends with no status. On a match A+21368
                // is cleared and processing continues.
                c.V1 = 2149449728u;
                c.V1 = a.ReadU32(c.V1 + 21368u);
                c.V0 = 1u;
                if (c.V1 == c.V0) {
                    c.A0 = 2149449728u;
                    c.A0 = a.ReadU32(c.A0 + 15180u);
                    if (c.A0 != 0u) {
                        c.V1 = 2149449728u;
                        c.V1 = a.ReadU32(c.V1 + 15124u);
                        c.V0 = a.ReadU16(c.V1 + 8u);
                        if (c.A0 != c.V0) {
                            a.WriteU16(c.V1, (ushort)0);
                            c.V0 = 2149449728u;
                            c.V0 = a.ReadU32(c.V0 + 21360u);
                            if (c.V0 == 0u) {
                                return;
                            }
                            c.V0 = 2149449728u;
                            c.V0 = a.ReadU32(c.V0 + 15196u);
                            c.V0 = c.V0 + 1u;
                            c.At = 2149449728u;
                            a.WriteU32(c.At + 15196u, c.V0);
                            return;
                        }
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 21368u, 0u);
                    }
                }
                // A header is accepted when its first halfword is 352 and bits 10..14 of its
                // second halfword equal A+15184. For example, 3072 >> 10 & 31 = 3 matches a stored
                // 3. A rejected header frees the slot and writes status 5; when A+21360 is set it
                // also resets the source index to 0.
                c.A0 = 2149449728u;
                c.A0 = a.ReadU32(c.A0 + 15124u);
                c.V0 = a.ReadU16(c.A0 + 0u);
                c.V1 = 352u;
                c.V0 = c.V0 & 65535u;
                bool headerMatches = false;
                if (c.V0 == c.V1) {
                    c.V0 = a.ReadU16(c.A0 + 2u);
                    c.V1 = 2149449728u;
                    c.V1 = a.ReadU32(c.V1 + 15184u);
                    c.V0 = c.V0 >> 10;
                    c.V0 = c.V0 & 31u;
                    headerMatches = c.V0 == c.V1;
                }
                if (!headerMatches) {
                    c.V0 = 2149449728u;
                    c.V0 = a.ReadU32(c.V0 + 21360u);
                    if (c.V0 != 0u) {
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 15196u, 0u);
                    } else {
                        c.V0 = a.ReadU16(c.A0 + 0u);
                    }
                    c.V1 = 2149449728u;
                    c.V1 = a.ReadU32(c.V1 + 15124u);
                    c.V0 = 5u;
                    c.At = 2149384192u;
                    a.WriteU32(c.At + 764u, c.V0);
                    a.WriteU16(c.V1, (ushort)0);
                    return;
                }
                // The header's +4 halfword must equal the expected position at A+15132, which is
                // read sign-extended. When A+15128 is non-zero, the +8 halfword must also equal
                // it; when A+15128 is zero, any +8 value passes.
                c.V1 = 2149449728u;
                c.V1 = (uint)(short)a.ReadU16(c.V1 + 15132u);
                c.V0 = a.ReadU16(c.A0 + 4u);
                bool inSequence = false;
                if (c.V1 == c.V0) {
                    c.V1 = 2149449728u;
                    c.V1 = a.ReadU32(c.V1 + 15128u);
                    if (c.V1 == 0u) {
                        inSequence = true;
                    } else {
                        c.V0 = a.ReadU16(c.A0 + 8u);
                        inSequence = c.V1 == c.V0;
                    }
                }
                // Handles a sector out of sequence. A+15128 and A+15132 are cleared, and
                // init_ring_status gets c.A0 = A+21348 and c.A1 = A+21344 minus A+21348 (for
                // example 5 and 9 give 4). The index then returns to A+21348, the slot is freed,
                // and status 6 is written.
                if (!inSequence) {
                    c.A0 = 2149449728u;
                    c.A0 = a.ReadU32(c.A0 + 21348u);
                    c.A1 = 2149449728u;
                    c.A1 = a.ReadU32(c.A1 + 21344u);
                    c.At = 2149449728u;
                    a.WriteU32(c.At + 15128u, 0u);
                    c.At = 2149449728u;
                    a.WriteU16(c.At + 15132u, (ushort)0);
                    c.A1 = c.A1 - c.A0;
                    c.RA = 2149372300u;
                    Recompiled.Courier_Crisis_main.init_ring_status(c, m);
                    c.V0 = 2149449728u;
                    c.V0 = a.ReadU32(c.V0 + 21348u);
                    c.V1 = 2149449728u;
                    c.V1 = a.ReadU32(c.V1 + 15124u);
                    c.At = 2149449728u;
                    a.WriteU32(c.At + 21344u, c.V0);
                    a.WriteU16(c.V1, (ushort)0);
                    c.V0 = 2149449728u;
                    c.V0 = a.ReadU32(c.V0 + 21360u);
                    if (c.V0 != 0u) {
                        c.V0 = 2149449728u;
                        c.V0 = a.ReadU32(c.V0 + 15196u);
                        c.V0 = c.V0 + 1u;
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 15196u, c.V0);
                    }
                    c.V0 = 6u;
                    c.At = 2149384192u;
                    a.WriteU32(c.At + 764u, c.V0);
                    return;
                }
                // A +4 halfword of 0 starts a new group. The header's +8 value becomes A+15128,
                // and A+15132 restarts at 0.
                c.V1 = 2149449728u;
                c.V1 = a.ReadU32(c.V1 + 15124u);
                c.V0 = a.ReadU16(c.V1 + 4u);
                if (c.V0 == 0u) {
                    c.V0 = a.ReadU16(c.V1 + 8u);
                    c.V1 = 2149449728u;
                    c.V1 = a.ReadU32(c.V1 + 21364u);
                    c.At = 2149449728u;
                    a.WriteU16(c.At + 15132u, (ushort)0);
                    c.V0 = c.V0 & 65535u;
                    c.At = 2149449728u;
                    a.WriteU32(c.At + 15128u, c.V0);
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    // A+21364 of zero disables this limit. Otherwise, a +8 value not below A+21364
                    // resets the ring as above and sets A+21368 to 1. It dispatches the address
                    // held in A+15148 when that is non-zero, then writes status 7.
                    if (c.V1 != 0u && c.V0 == 0u) {
                        c.A0 = 2149449728u;
                        c.A0 = a.ReadU32(c.A0 + 21348u);
                        c.A1 = 2149449728u;
                        c.A1 = a.ReadU32(c.A1 + 21344u);
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 15128u, 0u);
                        c.At = 2149449728u;
                        a.WriteU16(c.At + 15132u, (ushort)0);
                        c.A1 = c.A1 - c.A0;
                        c.RA = 2149372508u;
                        Recompiled.Courier_Crisis_main.init_ring_status(c, m);
                        c.V0 = 2149449728u;
                        c.V0 = a.ReadU32(c.V0 + 21348u);
                        c.V1 = 2149449728u;
                        c.V1 = a.ReadU32(c.V1 + 15124u);
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 21344u, c.V0);
                        a.WriteU16(c.V1, (ushort)0);
                        c.V1 = 2149449728u;
                        c.V1 = a.ReadU32(c.V1 + 15148u);
                        c.V0 = 1u;
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 21368u, c.V0);
                        if (c.V1 != 0u) {
                            c.RA = 2149372572u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                        }
                        c.V0 = 2149449728u;
                        c.V0 = a.ReadU32(c.V0 + 21360u);
                        if (c.V0 != 0u) {
                            c.V0 = 2149449728u;
                            c.V0 = a.ReadU32(c.V0 + 15196u);
                            c.V0 = c.V0 + 1u;
                            c.At = 2149449728u;
                            a.WriteU32(c.At + 15196u, c.V0);
                        }
                        c.V0 = 7u;
                        c.At = 2149384192u;
                        a.WriteU32(c.At + 764u, c.V0);
                        return;
                    }
                    // Free room is A+21380 minus A+21344 minus 1, compared unsigned with the
                    // header's count at +6. For example, 16 and 10 with a count of 6 give 5 < 6,
                    // so the group does not fit. An index at or past A+21380 wraps to a large
                    // value, and the test fails.
                    c.V0 = 2149449728u;
                    c.V0 = a.ReadU32(c.V0 + 21380u);
                    c.V1 = 2149449728u;
                    c.V1 = a.ReadU32(c.V1 + 21344u);
                    c.A0 = 2149449728u;
                    c.A0 = a.ReadU32(c.A0 + 15124u);
                    c.V0 = c.V0 - c.V1;
                    c.V1 = a.ReadU16(c.A0 + 6u);
                    c.V0 = c.V0 - 1u;
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = 2149449728u;
                        c.V0 = a.ReadU32(c.V0 + 21364u);
                        // With A+21364 zero, a group that does not fit marks the slot 1, sets
                        // A+21368, dispatches the A+15148 address when set, and writes status 8.
                        if (c.V0 == 0u) {
                            c.V0 = 1u;
                            a.WriteU16(c.A0, (ushort)c.V0);
                            c.V1 = 2149449728u;
                            c.V1 = a.ReadU32(c.V1 + 15148u);
                            c.V0 = 1u;
                            c.At = 2149449728u;
                            a.WriteU32(c.At + 21368u, c.V0);
                            if (c.V1 != 0u) {
                                c.RA = 2149372744u;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                            }
                            c.V0 = 2149449728u;
                            c.V0 = a.ReadU32(c.V0 + 21360u);
                            if (c.V0 != 0u) {
                                c.V0 = 2149449728u;
                                c.V0 = a.ReadU32(c.V0 + 15196u);
                                c.V0 = c.V0 + 1u;
                                c.At = 2149449728u;
                                a.WriteU32(c.At + 15196u, c.V0);
                            }
                            c.V0 = 8u;
                            c.At = 2149384192u;
                            a.WriteU32(c.At + 764u, c.V0);
                            return;
                        }
                        // Otherwise the group restarts at slot 0. If slot 0's first halfword is
                        // non-zero, the current slot is freed with status 9. If not, the current
                        // slot is marked 1 and its 8 words are copied into slot 0; the index
                        // becomes 0 and A+15124 points at slot 0.
                        c.V0 = 2149449728u;
                        c.V0 = a.ReadU32(c.V0 + 21376u);
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0u);
                        if (c.V0 != 0u) {
                            a.WriteU16(c.A0, (ushort)0);
                            c.V0 = 2149449728u;
                            c.V0 = a.ReadU32(c.V0 + 21360u);
                            if (c.V0 != 0u) {
                                c.V0 = 2149449728u;
                                c.V0 = a.ReadU32(c.V0 + 15196u);
                                c.V0 = c.V0 + 1u;
                                c.At = 2149449728u;
                                a.WriteU32(c.At + 15196u, c.V0);
                            }
                            c.V0 = 9u;
                            c.At = 2149384192u;
                            a.WriteU32(c.At + 764u, c.V0);
                            return;
                        }
                        c.V0 = 1u;
                        a.WriteU16(c.A0, (ushort)c.V0);
                        c.A1 = 2149449728u;
                        c.A1 = a.ReadU32(c.A1 + 21376u);
                        c.A0 = 2149449728u;
                        c.A0 = a.ReadU32(c.A0 + 15124u);
                        c.V1 = 0u;
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 21344u, 0u);
                        do {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.A0 + 0u);
                            c.A0 = c.A0 + 4u;
                            c.V1 = c.V1 + 1u;
                            a.WriteU32(c.A1, c.V0);
                            c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
                            c.A1 = c.A1 + 4u;
                        } while (c.V0 != 0u);
                        c.V0 = 2149449728u;
                        c.V0 = a.ReadU32(c.V0 + 21376u);
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 15124u, c.V0);
                    }
                    // Each group start records the index in A+21348, and the reset paths above
                    // restore A+21344 from it.
                    c.V0 = 2149449728u;
                    c.V0 = a.ReadU32(c.V0 + 21344u);
                    c.At = 2149449728u;
                    a.WriteU32(c.At + 21348u, c.V0);
                }
                // Status 10 marks an accepted sector, and the expected position A+15132 advances
                // by one. The data area is A+21376 + A+21380×32 + A+21344×2016, where (x<<6 −
                // x)<<5 is x×2016; it is stored at A+21372. For example, 16 slots and index 2 give
                // base + 512 + 4032. 2016 bytes are the 504 words copied below.
                c.V0 = 10u;
                c.At = 2149384192u;
                a.WriteU32(c.At + 764u, c.V0);
                c.V0 = 2149449728u;
                c.V0 = a.ReadU16(c.V0 + 15132u);
                c.A0 = 2149449728u;
                c.A0 = a.ReadU32(c.A0 + 21380u);
                c.V1 = 2149449728u;
                c.V1 = a.ReadU32(c.V1 + 21376u);
                c.A1 = 2149449728u;
                c.A1 = a.ReadU32(c.A1 + 21344u);
                c.V0 = c.V0 + 1u;
                c.A0 = c.A0 << 5;
                c.V1 = c.V1 + c.A0;
                c.At = 2149449728u;
                a.WriteU16(c.At + 15132u, (ushort)c.V0);
                c.V0 = c.A1 << 6;
                c.V0 = c.V0 - c.A1;
                c.V0 = c.V0 << 5;
                c.A0 = 2149449728u;
                c.A0 = a.ReadU32(c.A0 + 15136u);
                c.V1 = c.V1 + c.V0;
                c.At = 2149449728u;
                a.WriteU32(c.At + 21372u, c.V1);
                c.T0 = 285212672u;
                // With A+15136 set, 133443 and 4899 are written as before and c.T0 stays
                // 285212672. Otherwise 553781315 (553779200|2115) goes through B+708, and c.T0
                // becomes 289407232 for the SP+16 argument.
                if (c.A0 != 0u) {
                    c.V1 = 131072u;
                    c.V0 = 2149384192u;
                    c.V0 = a.ReadU32(c.V0 + 708u);
                    c.V1 = c.V1 | 2371u;
                    a.WriteU32(c.V0, c.V1);
                    c.V1 = 2149384192u;
                    c.V1 = a.ReadU32(c.V1 + 712u);
                    c.V0 = 4899u;
                    a.WriteU32(c.V1, c.V0);
                } else {
                    c.V1 = 553779200u;
                    c.V1 = c.V1 | 2115u;
                    c.T0 = 289406976u;
                    c.V0 = 2149384192u;
                    c.V0 = a.ReadU32(c.V0 + 708u);
                    c.T0 = c.T0 | 256u;
                    a.WriteU32(c.V0, c.V1);
                }
                // The last sector of a group is the one whose +6 halfword minus 1 equals its +4
                // halfword, for example count 4 at position 3. It sets A+15192 to 1, so
                // StCdInterrupt skips later calls. After the copy, A+15132 and A+15128 are cleared
                // and A+15184 takes A+15176, the value later headers are checked against.
                c.V0 = 2149449728u;
                c.V0 = a.ReadU32(c.V0 + 15124u);
                c.V1 = a.ReadU16(c.V0 + 6u);
                c.V0 = a.ReadU16(c.V0 + 4u);
                c.V1 = c.V1 - 1u;
                if (c.V1 == c.V0) {
                    c.V1 = 1u;
                    c.V0 = 2149449728u;
                    c.V0 = a.ReadU32(c.V0 + 21360u);
                    c.At = 2149449728u;
                    a.WriteU32(c.At + 15192u, c.V1);
                    if (c.V0 != 0u) {
                        // The 504 data words are read from just past the source header (index×2048
                        // + 32), and afterwards the source index advances. c.A3 is set differently
                        // in the two branches, but func_801CD6A8 does not read it.
                        c.A2 = 504u;
                        c.A3 = 1u;
                        c.A1 = 2149449728u;
                        c.A1 = a.ReadU32(c.A1 + 15196u);
                        c.A0 = 2149449728u;
                        c.A0 = a.ReadU32(c.A0 + 21372u);
                        c.A1 = c.A1 << 11;
                        c.A1 = c.V0 + c.A1;
                        c.A1 = c.A1 + 32u;
                        c.RA = 2149373264u;
                        func_801CD6A8(c, m);
                        c.V0 = 2149449728u;
                        c.V0 = a.ReadU32(c.V0 + 15196u);
                        c.V0 = c.V0 + 1u;
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 15196u, c.V0);
                    } else {
                        // func_801CD6DC gets c.A0 = 3, the data area in c.A1 and 504 in c.A3. The
                        // stack holds c.T0, 1, 0 for a last sector and c.T0, 0, 0 otherwise.
                        c.A0 = 3u;
                        c.A2 = 0u;
                        c.A1 = 2149449728u;
                        c.A1 = a.ReadU32(c.A1 + 21372u);
                        c.A3 = 504u;
                        a.WriteU32(c.SP + 16u, c.T0);
                        a.WriteU32(c.SP + 20u, c.V1);
                        a.WriteU32(c.SP + 24u, 0u);
                        c.RA = 2149373332u;
                        func_801CD6DC(c, m);
                    }
                    c.V0 = 2149449728u;
                    c.V0 = a.ReadU32(c.V0 + 15176u);
                    c.At = 2149449728u;
                    a.WriteU16(c.At + 15132u, (ushort)0);
                    c.At = 2149449728u;
                    a.WriteU32(c.At + 15128u, 0u);
                    c.At = 2149449728u;
                    a.WriteU32(c.At + 15184u, c.V0);
                } else {
                    c.V1 = 1u;
                    c.V0 = 2149449728u;
                    c.V0 = a.ReadU32(c.V0 + 21360u);
                    if (c.V0 != 0u) {
                        c.A2 = 504u;
                        c.A3 = 0u;
                        c.A1 = 2149449728u;
                        c.A1 = a.ReadU32(c.A1 + 15196u);
                        c.A0 = 2149449728u;
                        c.A0 = a.ReadU32(c.A0 + 21372u);
                        c.A1 = c.A1 << 11;
                        c.A1 = c.V0 + c.A1;
                        c.A1 = c.A1 + 32u;
                        c.RA = 2149373428u;
                        func_801CD6A8(c, m);
                        c.V0 = 2149449728u;
                        c.V0 = a.ReadU32(c.V0 + 15196u);
                        c.V0 = c.V0 + 1u;
                        c.At = 2149449728u;
                        a.WriteU32(c.At + 15196u, c.V0);
                    } else {
                        c.A0 = 3u;
                        c.A2 = 0u;
                        c.A1 = 2149449728u;
                        c.A1 = a.ReadU32(c.A1 + 21372u);
                        c.A3 = 504u;
                        a.WriteU32(c.SP + 16u, c.T0);
                        a.WriteU32(c.SP + 20u, 0u);
                        a.WriteU32(c.SP + 24u, 0u);
                        c.RA = 2149373496u;
                        func_801CD6DC(c, m);
                    }
                }
                // Writes 4901 through B+712, marks the slot 3 and moves the index A+21344 to the
                // next slot. data_ready_callback runs only when both A+21360 and A+15192 are
                // non-zero, as after a last sector.
                c.V1 = 2149384192u;
                c.V1 = a.ReadU32(c.V1 + 712u);
                c.V0 = 4901u;
                a.WriteU32(c.V1, c.V0);
                c.V1 = 2149449728u;
                c.V1 = a.ReadU32(c.V1 + 15124u);
                c.V0 = 3u;
                a.WriteU16(c.V1, (ushort)c.V0);
                c.V0 = 2149449728u;
                c.V0 = a.ReadU32(c.V0 + 21344u);
                c.V1 = 2149449728u;
                c.V1 = a.ReadU32(c.V1 + 21360u);
                c.V0 = c.V0 + 1u;
                c.At = 2149449728u;
                a.WriteU32(c.At + 21344u, c.V0);
                if (c.V1 != 0u) {
                    c.V0 = 2149449728u;
                    c.V0 = a.ReadU32(c.V0 + 15192u);
                    if (c.V0 != 0u) {
                        c.RA = 2149373592u;
                        Recompiled.Courier_Crisis_main.data_ready_callback(c, m);
                    }
                }
            }
        }

        /// <summary>
        /// Copies c.A2 words from c.A1 to c.A0, calling Interrupts.Poll for each word; a c.A2 of 0
        /// copies nothing. Afterwards c.A0 and c.A1 point past the copied ranges and c.V1 holds the
        /// count. The 8-byte SP adjustment is undone before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801CD6A8(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 8u;
            c.V1 = 0u;
            if (c.A2 != 0u) {
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.A1 + 0u);
                    c.A1 = c.A1 + 4u;
                    c.V1 = c.V1 + 1u;
                    a.WriteU32(c.A0 + 0u, c.V0);
                    c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
                    c.A0 = c.A0 + 4u;
                } while (c.V0 != 0u);
            }
            c.SP = c.SP + 8u;
        }
    }
}
