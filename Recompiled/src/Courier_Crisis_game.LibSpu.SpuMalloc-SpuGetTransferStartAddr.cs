/*
 * Manages an allocation table and voice key masks through a register-level CPU context: arguments
 * arrive in A0–A3, results leave in V0, and all state lives in emulated memory. The global block
 * at 2148139008 holds the table pointer (offset 1488), the entry limit (1480) and the last-used
 * index (1484). Each table entry is 8 bytes: a word with flag bits 31 and 30 plus an address in
 * the low 28 bits, and a size word. SpuMalloc rounds a request, runs _spu_gcSPU to tidy the table,
 * claims or splits an entry, and collects again. The shift word at offset 1428 is shared by
 * SpuMalloc and the transfer-address setter and getter, so all three scale by the same amount. The
 * voice helpers forward to _SpuRSetVoiceAttr or write key masks either directly or into deferred
 * halfword pairs.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using static RecompOne.Runtime.Interrupts;

#pragma warning disable CS0219 // disables always assigned variable value warnings

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        
        /// <summary>
        /// Takes a byte count in A0 and returns in V0 the first word of the chosen table slot as
        /// read after collection, or 0xFFFFFFFF when nothing fits. S0–S3 and RA are saved in a
        /// 40-byte frame and restored at the end, so the caller's copies survive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuMalloc(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is not a PSMemory.
            var mem = (PSMemory)m;
            c.V0 = 2148139008;
            c.V0 = mem.ReadU32(c.V0 + 272);
            c.SP -= 40;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 16, c.S0);
            // S0 is the scan index and S2 the chosen index; -1 in S2 means no entry has been found
            // yet.
            c.S0 = 0;
            mem.WriteU32(c.SP + 24, c.S2);
            c.S2 = 4294967295;
            mem.WriteU32(c.SP + 32, c.RA);
            // S3 is a reserve held back from the bit-30 entry: zero when the word at offset 272 is
            // zero, otherwise (65536 minus the word at 276) shifted left by the shift at 1428.
            // Example: word 276 = 65024 and shift 3 give 512 << 3 = 4096.
            if (c.V0 == 0) {
                mem.WriteU32(c.SP + 28, c.S3);
                c.S3 = 0;
            }
            else {
                mem.WriteU32(c.SP + 28, c.S3);
                c.V0 = 65536;
                c.V1 = 2148139008;
                c.V1 = mem.ReadU32(c.V1 + 276);
                c.A0 = 2148139008;
                c.A0 = mem.ReadU32(c.A0 + 1428);
                c.V0 -= c.V1;
                c.S3 = c.V0 << (int)(c.A0 & 31);
            }
            // Rounds the request. If it has any bit outside the mask at offset 1436, the mask is
            // added; then an arithmetic shift right and left by the word at 1428 truncates to a
            // multiple of 1 << shift. Example: mask 7, shift 3 and request 13 give 20, then 16.
            c.V1 = 2148139008;
            c.V1 = mem.ReadU32(c.V1 + 1436);
            c.V0 = ~(0 | c.V1);
            c.V0 = c.S1 & c.V0;
            if (c.V0 == 0) {
                c.A0 = c.S1;
            }
            else {
                c.A0 = c.S1;
                c.A0 = c.S1 + c.V1;
            }
            c.V1 = 2148139008;
            c.V1 = mem.ReadU32(c.V1 + 1428);
            c.V0 = 2148139008;
            c.V0 = mem.ReadU32(c.V0 + 1488);
            c.S1 = (uint)((int)c.A0 >> (int)(c.V1 & 31));
            c.S1 = c.S1 << (int)(c.V1 & 31);
            // A set bit 30 on entry 0 means index 0 is taken at once, with no collection and no
            // scan.
            c.V0 = mem.ReadU32(c.V0 + 0);
            c.V1 = 1073741824;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                c.S2 = 0;
            }
            else {
                // Collects first, so that adjacent free entries are merged and sorted by address
                // before the first-fit search runs.
                c.RA = 2148075668;
                _spu_gcSPU(c, m);
                c.V1 = 2148139008;
                c.V1 = mem.ReadU32(c.V1 + 1480);
                c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.S0 << 3;
                }
                else {
                    c.V0 = c.S0 << 3;
                    c.A3 = 1073741824;
                    c.A2 = 2147483648;
                    c.A1 = c.V1;
                    c.V1 = 2148139008;
                    c.V1 = mem.ReadU32(c.V1 + 1488);
                    c.A0 = c.V0 + c.V1;
                    // First fit over the indices below the limit at 1480. The scan stops at the
                    // first entry that has bit 30, or has bit 31 and a size at least the rounded
                    // request. Each step advances one 8-byte entry.
                    while (true) {
                        Poll(c, m);
                        bool found;
                        c.V1 = mem.ReadU32(c.A0 + 0);
                        c.V0 = c.V1 & c.A3;
                        if (c.V0 != 0) {
                            c.V0 = c.V1 & c.A2;
                            found = true;
                        }
                        else {
                            c.V0 = c.V1 & c.A2;
                            found = c.V0 != 0;
                            if (found) {
                                c.V0 = mem.ReadU32(c.A0 + 4);
                                c.V0 = (uint)(c.V0 < c.S1 ? 1 : 0);
                                found = c.V0 == 0;
                            }
                        }
                        if (found) {
                            c.S2 = c.S0;
                            break;
                        }
                        c.S0 += 1;
                        c.V0 = (uint)((int)c.S0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.A0 += 8;
                            break;
                        }
                        c.A0 += 8;
                    }
                }
            }
            // V0 is preset to 0xFFFFFFFF, so every failing branch below returns it unchanged.
            c.V0 = 4294967295;
            if (c.S2 == c.V0) {
                c.S0 = c.S2 << 3;
            }
            else {
                c.S0 = c.S2 << 3;
                c.A3 = 2148139008;
                c.A3 = mem.ReadU32(c.A3 + 1488);
                c.A2 = c.S0 + c.A3;
                c.V1 = mem.ReadU32(c.A2 + 0);
                c.T0 = 1073741824;
                c.V0 = c.V1 & c.T0;
                // For a bit-30 entry, the split happens only if its index is below the limit and
                // its size minus the reserve S3 still covers the request.
                if (c.V0 != 0) {
                    c.V0 = 2148139008;
                    c.V0 = mem.ReadU32(c.V0 + 1480);
                    c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = 4294967295;
                    }
                    else {
                        c.V0 = 4294967295;
                        c.V0 = mem.ReadU32(c.A2 + 4);
                        c.V0 = c.V0 - c.S3;
                        c.V0 = (uint)(c.V0 < c.S1 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = 4294967295;
                        }
                        else {
                            c.V0 = 4294967295;
                            // The next slot gets this address plus the request, with bit 30, and
                            // the remaining size. The last-used index moves to that slot, and the
                            // current entry keeps only its address bits, which clears both flags.
                            // Example: 0x1000 with size 0x8000 and a request of 0x800 put
                            // 0x1800|bit30 and size 0x7800 in slot S2+1.
                            c.A1 = 268369920;
                            c.A1 = c.A1 | 65535;
                            c.A0 = c.S2 + 1;
                            c.V1 = c.A0 << 3;
                            c.V0 = mem.ReadU32(c.A2 + 0);
                            c.V1 = c.V1 + c.A3;
                            c.V0 = c.V0 & c.A1;
                            c.V0 = c.V0 + c.S1;
                            c.V0 = c.V0 | c.T0;
                            mem.WriteU32(c.V1 + 0, c.V0);
                            c.V0 = mem.ReadU32(c.A2 + 4);
                            c.V0 = c.V0 - c.S1;
                            mem.WriteU32(c.V1 + 4, c.V0);
                            c.V0 = mem.ReadU32(c.A2 + 0);
                            c.At = 2148139008;
                            mem.WriteU32(c.At + 1484, c.A0);
                            mem.WriteU32(c.A2 + 4, c.S1);
                            c.V0 = c.V0 & c.A1;
                            mem.WriteU32(c.A2 + 0, c.V0);
                            // The result is read from slot S2 after collection, because the
                            // collector rewrites and reorders table words.
                            c.RA = 2148075972;
                            _spu_gcSPU(c, m);
                            c.V0 = 2148139008;
                            c.V0 = mem.ReadU32(c.V0 + 1488);
                            c.V0 = c.S0 + c.V0;
                            c.V0 = mem.ReadU32(c.V0 + 0);
                        }
                    }
                }
                else {
                    // For a free entry, a strictly larger one is split, but only while the
                    // last-used index is below the limit; an exact fit skips the split.
                    c.T0 = mem.ReadU32(c.A2 + 4);
                    c.V0 = (uint)(c.S1 < c.T0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A0 = 268369920;
                    }
                    else {
                        c.A0 = 268369920;
                        c.A2 = 2148139008;
                        c.A2 = mem.ReadU32(c.A2 + 1484);
                        c.V0 = 2148139008;
                        c.V0 = mem.ReadU32(c.V0 + 1480);
                        c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V1 = c.V1 + c.S1;
                        }
                        else {
                            // The remainder goes into the slot at the last-used index: its address
                            // is this word plus the request, with bit 31 carried over, and its
                            // size is what is left. The old contents of that slot move one slot
                            // up, and the last-used index grows by one.
                            c.V1 = c.V1 + c.S1;
                            c.V0 = c.A2 << 3;
                            c.V0 = c.V0 + c.A3;
                            c.A0 = 2147483648;
                            c.V1 = c.V1 | c.A0;
                            c.A1 = mem.ReadU32(c.V0 + 0);
                            c.A0 = mem.ReadU32(c.V0 + 4);
                            mem.WriteU32(c.V0 + 0, c.V1);
                            c.V1 = c.T0 - c.S1;
                            mem.WriteU32(c.V0 + 4, c.V1);
                            c.V1 = c.A2 + 1;
                            c.At = 2148139008;
                            mem.WriteU32(c.At + 1484, c.V1);
                            mem.WriteU32(c.V0 + 8, c.A1);
                            mem.WriteU32(c.V0 + 12, c.A0);
                            c.A0 = 268369920;
                        }
                    }
                    // Marks the chosen entry as taken: its size becomes the request and its flags
                    // are cleared, leaving the address bits.
                    c.V1 = 2148139008;
                    c.V1 = mem.ReadU32(c.V1 + 1488);
                    c.S0 = c.S2 << 3;
                    c.V1 = c.S0 + c.V1;
                    c.V0 = mem.ReadU32(c.V1 + 0);
                    c.A0 = c.A0 | 65535;
                    mem.WriteU32(c.V1 + 4, c.S1);
                    c.V0 = c.V0 & c.A0;
                    mem.WriteU32(c.V1 + 0, c.V0);
                    c.RA = 2148076152;
                    _spu_gcSPU(c, m);
                    c.V0 = 2148139008;
                    c.V0 = mem.ReadU32(c.V0 + 1488);
                    c.S0 = c.S0 + c.V0;
                    c.V0 = mem.ReadU32(c.S0 + 0);
                }
            }
            // Restores the callee-saved registers and RA; V0 keeps the result.
            c.RA = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 40;
        }
        
        /// <summary>
        /// Runs five passes over entries 0 through the last-used index at offset 1484 inclusive:
        /// merge adjacent free entries, blank zero-size ones, sort by address, truncate at the
        /// first blank, and fold trailing free entries into the bit-30 entry. Blank entries hold
        /// 0x2FFFFFFF (805240832 | 65535), which has neither bit 31 nor bit 30 set. Every loop
        /// calls Poll on each iteration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_gcSPU(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 2148139008;
            c.V0 = mem.ReadU32(c.V0 + 1484);
            // A negative last-used index skips this pass.
            if ((int)c.V0 < 0) {
                c.T1 = 0;
            }
            else {
                c.T1 = 0;
                c.T4 = 2147483648;
                c.T2 = 805240832;
                c.T2 = c.T2 | 65535;
                c.T3 = 268369920;
                c.T0 = 2148139008;
                c.T0 = mem.ReadU32(c.T0 + 1488);
                c.T3 = c.T3 | 65535;
                c.A3 = c.T0;
                // For a free entry, skips blank slots to the next real one; if that one is also
                // free and starts exactly at this address plus this size, it is blanked and its
                // size added here. The index does not advance after a merge, so a run of
                // contiguous free entries folds into the first. Example: 0x1000/0x800 then
                // 0x1800/0x400 becomes 0x1000/0xC00.
                do {
                    Poll(c, m);
                    bool merged = false;
                    c.V0 = mem.ReadU32(c.A3 + 0);
                    c.V0 = c.V0 & c.T4;
                    if (c.V0 == 0) {
                        c.A2 = c.T1 + 1;
                    }
                    else {
                        c.A2 = c.T1 + 1;
                        c.V0 = c.A2 << 3;
                        c.V1 = c.V0 + c.T0;
                        while (true) {
                            Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1 + 0);
                            if ((int)c.V0 != (int)c.T2) {
                                c.V1 += 8;
                                break;
                            }
                            c.V1 += 8;
                            c.A2 += 1;
                        }
                        c.V0 = c.A2 << 3;
                        c.A1 = c.V0 + c.T0;
                        c.V1 = mem.ReadU32(c.A1 + 0);
                        c.V0 = c.V1 & c.T4;
                        if (c.V0 == 0) {
                            c.V0 = c.V1 & c.T3;
                        }
                        else {
                            c.V0 = c.V1 & c.T3;
                            c.V1 = mem.ReadU32(c.A3 + 0);
                            c.A0 = mem.ReadU32(c.A3 + 4);
                            c.V1 = c.V1 & c.T3;
                            c.V1 = c.V1 + c.A0;
                            if (c.V0 == c.V1) {
                                mem.WriteU32(c.A1 + 0, c.T2);
                                c.V0 = mem.ReadU32(c.A3 + 4);
                                c.V1 = mem.ReadU32(c.A1 + 4);
                                c.V0 = c.V0 + c.V1;
                                mem.WriteU32(c.A3 + 4, c.V0);
                                merged = true;
                            }
                        }
                    }
                    if (!merged) {
                        c.A3 += 8;
                        c.T1 += 1;
                    }
                    c.V0 = 2148139008;
                    c.V0 = mem.ReadU32(c.V0 + 1484);
                    c.V0 = (uint)((int)c.V0 < (int)c.T1 ? 1 : 0);
                } while (c.V0 == 0);
                c.V0 = 2148139008;
                c.V0 = mem.ReadU32(c.V0 + 1484);
            }
            // Blanks every entry whose size word is zero, so these are dropped together with the
            // entries merged away above.
            if ((int)c.V0 < 0) {
                c.T1 = 0;
            }
            else {
                c.T1 = 0;
                c.A1 = 805240832;
                c.A1 = c.A1 | 65535;
                c.A0 = c.V0;
                c.V1 = 2148139008;
                c.V1 = mem.ReadU32(c.V1 + 1488);
                while (true) {
                    Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1 + 4);
                    if (c.V0 == 0) {
                        mem.WriteU32(c.V1 + 0, c.A1);
                    }
                    c.T1 += 1;
                    c.V0 = (uint)((int)c.A0 < (int)c.T1 ? 1 : 0);
                    if (c.V0 != 0) {
                        break;
                    }
                    c.V1 += 8;
                }
                c.V1 += 8;
            }
            c.V1 = 2148139008;
            c.V1 = mem.ReadU32(c.V1 + 1484);
            if ((int)c.V1 < 0) {
                c.T1 = 0;
            }
            else {
                c.T1 = 0;
                c.T6 = 1073741824;
                c.T4 = 268369920;
                c.T5 = 2148139008;
                c.T5 = mem.ReadU32(c.T5 + 1488);
                c.T4 = c.T4 | 65535;
                c.T2 = c.T5;
                // Exchange sort, ascending by the low 28 address bits, over the entries before the
                // first one with bit 30. A blank word's address bits are 0x0FFFFFFF, the largest
                // possible value, so blanks end up after every real entry.
                while (true) {
                    Poll(c, m);
                    c.V0 = mem.ReadU32(c.T2 + 0);
                    c.V0 = c.V0 & c.T6;
                    if (c.V0 != 0) {
                        break;
                    }
                    c.A2 = c.T1 + 1;
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.A2 << 3;
                    }
                    else {
                        c.V0 = c.A2 << 3;
                        c.T0 = c.T2;
                        c.T3 = 2148139008;
                        c.T3 = mem.ReadU32(c.T3 + 1484);
                        c.A0 = c.V0 + c.T5;
                        while (true) {
                            Poll(c, m);
                            c.A1 = mem.ReadU32(c.A0 + 0);
                            c.V0 = c.A1 & c.T6;
                            if (c.V0 != 0) {
                                c.V0 = c.A1 & c.T4;
                                break;
                            }
                            c.V0 = c.A1 & c.T4;
                            c.A3 = mem.ReadU32(c.T0 + 0);
                            c.V1 = c.A3 & c.T4;
                            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                            if (c.V0 != 0) {
                                mem.WriteU32(c.T0 + 0, c.A1);
                                c.V0 = mem.ReadU32(c.A0 + 4);
                                c.V1 = mem.ReadU32(c.T0 + 4);
                                mem.WriteU32(c.T0 + 4, c.V0);
                                mem.WriteU32(c.A0 + 0, c.A3);
                                mem.WriteU32(c.A0 + 4, c.V1);
                            }
                            c.A2 += 1;
                            c.V0 = (uint)((int)c.T3 < (int)c.A2 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.A0 += 8;
                                break;
                            }
                            c.A0 += 8;
                        }
                    }
                    c.V1 = 2148139008;
                    c.V1 = mem.ReadU32(c.V1 + 1484);
                    c.T1 += 1;
                    c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.T2 += 8;
                        break;
                    }
                    c.T2 += 8;
                }
            }
            c.A1 = 2148139008;
            c.A1 = mem.ReadU32(c.A1 + 1484);
            if ((int)c.A1 < 0) {
                c.T1 = 0;
            }
            else {
                c.T1 = 0;
                c.T0 = 1073741824;
                c.A3 = 805240832;
                c.A2 = 2148139008;
                c.A2 = mem.ReadU32(c.A2 + 1488);
                c.A3 = c.A3 | 65535;
                c.A0 = c.A2;
                // The first blank before a bit-30 entry is overwritten with the entry at the
                // last-used index, and the last-used index becomes this slot, which drops every
                // slot after it.
                while (true) {
                    Poll(c, m);
                    c.V1 = mem.ReadU32(c.A0 + 0);
                    c.V0 = c.V1 & c.T0;
                    if (c.V0 != 0) {
                        break;
                    }
                    if (c.V1 != c.A3) {
                        c.V0 = c.A1 << 3;
                    }
                    else {
                        c.V0 = c.A1 << 3;
                        c.V0 = c.V0 + c.A2;
                        c.V1 = mem.ReadU32(c.V0 + 0);
                        mem.WriteU32(c.A0 + 0, c.V1);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        c.At = 2148139008;
                        mem.WriteU32(c.At + 1484, c.T1);
                        mem.WriteU32(c.A0 + 4, c.V0);
                        break;
                    }
                    c.A1 = 2148139008;
                    c.A1 = mem.ReadU32(c.A1 + 1484);
                    c.T1 += 1;
                    c.V0 = (uint)((int)c.A1 < (int)c.T1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 += 8;
                        break;
                    }
                    c.A0 += 8;
                }
            }
            // Walks backward from the entry just before the last-used one. While that entry is
            // free, it becomes the new bit-30 entry, its size grows by the old last entry's size,
            // and the last-used index moves down to it. The first entry without bit 31 ends the
            // pass. Example: index 5, entry 4 free with 0x400, entry 5 size 0x7000 give entry 4
            // size 0x7400 with bit 30, and the index becomes 4.
            c.V0 = 2148139008;
            c.V0 = mem.ReadU32(c.V0 + 1484);
            c.T1 = c.V0 - 1;
            if ((int)c.T1 < 0) {
                c.V0 = c.T1 << 3;
                return;
            }
            c.V0 = c.T1 << 3;
            c.T0 = 2147483648;
            c.A2 = 268369920;
            c.A2 = c.A2 | 65535;
            c.A3 = 1073741824;
            c.A1 = 2148139008;
            c.A1 = mem.ReadU32(c.A1 + 1488);
            c.A0 = c.V0 + c.A1;
            while (true) {
                Poll(c, m);
                c.V1 = mem.ReadU32(c.A0 + 0);
                c.V0 = c.V1 & c.T0;
                if (c.V0 == 0) {
                    c.V0 = c.V1 & c.A2;
                    return;
                }
                c.V0 = c.V1 & c.A2;
                c.V1 = 2148139008;
                // The old last-used index is read before it is overwritten, so the size added is
                // that of the entry being absorbed.
                c.V1 = mem.ReadU32(c.V1 + 1484);
                c.V0 = c.V0 | c.A3;
                mem.WriteU32(c.A0 + 0, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 4);
                c.At = 2148139008;
                mem.WriteU32(c.At + 1484, c.T1);
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.A1;
                c.V1 = mem.ReadU32(c.V1 + 4);
                c.T1 -= 1;
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.A0 + 4, c.V0);
                if ((int)c.T1 < 0) {
                    break;
                }
                c.A0 -= 8;
            }
            c.A0 -= 8;
        }
        
        /// <summary>
        /// Forwards A0 unchanged to _SpuRSetVoiceAttr with A1 = 0, A2 = 23 and A3 = 0, inside a
        /// 24-byte frame that saves RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuSetVoiceAttr(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            mem.WriteU32(c.SP + 16, c.RA);
            c.A1 = 0;
            c.A2 = 23;
            c.A3 = 0;
            c.RA = 2148077004;
            _SpuRSetVoiceAttr(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP += 24;
        }
        
        /// <summary>
        /// Swaps the first two arguments: _SpuRSetVoiceAttr gets the original A1 as A0, the
        /// original A0 as both A1 and A2, and 0 as A3. Example: A0 = 5 and A1 = p give (p, 5, 5,
        /// 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuNSetVoiceAttr(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            mem.WriteU32(c.SP + 16, c.RA);
            c.V0 = c.A0;
            c.A0 = c.A1;
            c.A1 = c.V0;
            c.A2 = c.A1;
            c.A3 = 0;
            c.RA = 2148077052;
            _SpuRSetVoiceAttr(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP += 24;
        }
        
        /// <summary>
        /// A0 selects mode 0 or 1, and any other value changes nothing; A1 is the bit mask. When
        /// bit 0 of the word at offset 1380 is clear, the halfword pair is written at once through
        /// the pointer at 1388 and the word at 260 is updated. When it is set, the pair is stored
        /// in globals below 2148270080, bit 0 of the word at 304 is raised and the word at 300 is
        /// updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuSetKey(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The mask is cut to 24 bits; its low 16 bits feed the first halfword and bits 16–23
            // the second. Example: 0x01234567 becomes 0x234567, written as 0x4567 and 0x23.
            c.V0 = 16711680;
            c.V0 = c.V0 | 65535;
            c.A1 = c.A1 & c.V0;
            c.A2 = c.A1;
            c.T0 = c.A1 >> 16;
            if (c.A0 == 0) {
                c.A3 = c.T0;
                c.V0 = 2148139008;
                c.V0 = mem.ReadU32(c.V0 + 1380);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0) {
                    c.V0 = 2148139008;
                    c.V0 = mem.ReadU32(c.V0 + 1388);
                    mem.WriteU16(c.V0 + 396, (ushort)c.A2);
                    mem.WriteU16(c.V0 + 398, (ushort)c.A3);
                    c.V0 = 2148139008;
                    c.V0 = mem.ReadU32(c.V0 + 260);
                    // Mode 0 clears the mask bits from the word at 260.
                    c.V1 = ~(0 | c.A1);
                    c.V0 = c.V0 & c.V1;
                    c.At = 2148139008;
                    mem.WriteU32(c.At + 260, c.V0);
                }
                else {
                    c.At = 2148270080;
                    mem.WriteU16(c.At - 4720, (ushort)c.A2);
                    c.At = 2148270080;
                    mem.WriteU16(c.At - 4718, (ushort)c.A3);
                    c.V0 = 2148139008;
                    c.V0 = mem.ReadU32(c.V0 + 304);
                    c.A0 = ~(0 | c.A1);
                    c.V0 = c.V0 | 1;
                    c.At = 2148139008;
                    mem.WriteU32(c.At + 304, c.V0);
                    c.V0 = 2148139008;
                    c.V0 = mem.ReadU32(c.V0 + 300);
                    c.V1 = 2148270080;
                    c.V1 = c.V1 - 4724;
                    c.V0 = c.V0 & c.A0;
                    c.At = 2148139008;
                    mem.WriteU32(c.At + 300, c.V0);
                    // Deferred mode 0 also removes the same bits from the mode 1 pair at
                    // -4724/-4722, so the mask's bits do not stay set in both pairs.
                    c.V0 = mem.ReadU16(c.V1 + 0);
                    c.V0 = c.V0 & c.A1;
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU16(c.V1 + 0);
                        c.V0 = c.V0 & c.A0;
                        mem.WriteU16(c.V1 + 0, (ushort)c.V0);
                    }
                    c.V0 = 2148270080;
                    c.V0 = mem.ReadU16(c.V0 - 4722);
                    c.V0 = c.V0 & c.T0;
                    if (c.V0 != 0) {
                        c.V0 = 2148270080;
                        c.V0 = mem.ReadU16(c.V0 - 4722);
                        c.V1 = ~(0 | c.T0);
                        c.V0 = c.V0 & c.V1;
                        c.At = 2148270080;
                        mem.WriteU16(c.At - 4722, (ushort)c.V0);
                    }
                }
            }
            else {
                c.A3 = c.T0;
                c.V0 = 1;
                // Mode 1 mirrors mode 0: it sets the mask bits in the word at 260 or 300 instead
                // of clearing them, and uses the other halfword pair.
                if (c.A0 == c.V0) {
                    c.V0 = 2148139008;
                    c.V0 = mem.ReadU32(c.V0 + 1380);
                    c.V0 = c.V0 & 1;
                    if (c.V0 == 0) {
                        c.V0 = 2148139008;
                        c.V0 = mem.ReadU32(c.V0 + 260);
                        c.V1 = 2148139008;
                        c.V1 = mem.ReadU32(c.V1 + 1388);
                        c.V0 = c.V0 | c.A1;
                        mem.WriteU16(c.V1 + 392, (ushort)c.A2);
                        mem.WriteU16(c.V1 + 394, (ushort)c.A3);
                        c.At = 2148139008;
                        mem.WriteU32(c.At + 260, c.V0);
                    }
                    else {
                        c.V0 = 2148270080;
                        c.V0 = c.V0 - 4724;
                        mem.WriteU16(c.V0 + 0, (ushort)c.A2);
                        c.At = 2148270080;
                        mem.WriteU16(c.At - 4722, (ushort)c.A3);
                        c.V0 = 2148139008;
                        c.V0 = mem.ReadU32(c.V0 + 304);
                        c.V0 = c.V0 | 1;
                        c.At = 2148139008;
                        mem.WriteU32(c.At + 304, c.V0);
                        c.V0 = 2148139008;
                        c.V0 = mem.ReadU32(c.V0 + 300);
                        c.V0 = c.V0 | c.A1;
                        c.At = 2148139008;
                        mem.WriteU32(c.At + 300, c.V0);
                        // Clears the mask bits from the mode 0 pair at -4720/-4718, the
                        // counterpart of the step in deferred mode 0.
                        c.V0 = 2148270080;
                        c.V0 = mem.ReadU16(c.V0 - 4720);
                        c.V0 = c.V0 & c.A1;
                        if (c.V0 != 0) {
                            c.V0 = 2148270080;
                            c.V0 = mem.ReadU16(c.V0 - 4720);
                            c.V1 = ~(0 | c.A1);
                            c.V0 = c.V0 & c.V1;
                            c.At = 2148270080;
                            mem.WriteU16(c.At - 4720, (ushort)c.V0);
                        }
                        c.V0 = 2148270080;
                        c.V0 = mem.ReadU16(c.V0 - 4718);
                        c.V0 = c.V0 & c.T0;
                        if (c.V0 != 0) {
                            c.V0 = 2148270080;
                            c.V0 = mem.ReadU16(c.V0 - 4718);
                            c.V1 = ~(0 | c.T0);
                            c.V0 = c.V0 & c.V1;
                            c.At = 2148270080;
                            mem.WriteU16(c.At - 4718, (ushort)c.V0);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Applies the attribute block at A0 through SpuSetVoiceAttr, then calls SpuSetKey in mode
        /// 1 with the first word of that same block as the mask. A0 is kept in S0 across the first
        /// call because the callee may overwrite A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuSetKeyOnWithAttr(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            mem.WriteU32(c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 20, c.RA);
            c.S0 = c.A0;
            c.RA = 2148077596;
            SpuSetVoiceAttr(c, m);
            c.A1 = mem.ReadU32(c.S0 + 0);
            c.A0 = 1;
            c.RA = 2148077608;
            SpuSetKey(c, m);
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 24;
        }
        
        /// <summary>
        /// Clamps the size in A1 to at most 0x7EFF0 (458752 | 61424), passes A0 and the clamped
        /// size to _spu_Fw_game, and returns the clamped size in V0. Example: A1 = 0x80000 is sent
        /// and returned as 0x7EFF0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009103C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            c.V0 = 458752;
            c.V0 = c.V0 | 61424;
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 == 0) {
                mem.WriteU32(c.SP + 20, c.RA);
            }
            else {
                mem.WriteU32(c.SP + 20, c.RA);
                c.S0 = 458752;
                c.S0 = c.S0 | 61424;
            }
            c.A1 = c.S0;
            c.RA = 2148077676;
            _spu_Fw_game(c, m);
            c.V0 = 2148139008;
            c.V0 = mem.ReadU32(c.V0 + 1444);
            // When the word at offset 1444 is zero after the call, the word at 1440 is reset to
            // zero.
            if (c.V0 != 0) {
                c.V0 = c.S0;
            }
            else {
                c.V0 = c.S0;
                c.At = 2148139008;
                mem.WriteU32(c.At + 1440, 0);
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 24;
        }
        
        /// <summary>
        /// Accepts A0 only if A0 − 4112 is at most 0x7EFE8 as an unsigned value, which covers 4112
        /// through 524280. Any other value, including one below 4112 that wraps around, returns 0
        /// without storing anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuSetTransferStartAddr(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            c.A1 = c.A0;
            c.V0 = 458752;
            c.V0 = c.V0 | 61416;
            c.V1 = c.A1 - 4112;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                mem.WriteU32(c.SP + 16, c.RA);
                c.V0 = 0;
            }
            else {
                mem.WriteU32(c.SP + 16, c.RA);
                // Calls _spu_FsetRXXa_game with A0 = -1 and the address in A1, stores the low 16
                // bits of its result at offset 1412, and returns that value shifted left by the
                // shift at 1428. Example: a stored 0x200 with shift 3 returns 0x1000.
                c.A0 = 4294967295;
                c.RA = 2148077764;
                _spu_FsetRXXa_game(c, m);
                c.V1 = 2148139008;
                c.V1 = mem.ReadU32(c.V1 + 1428);
                c.At = 2148139008;
                mem.WriteU16(c.At + 1412, (ushort)c.V0);
                c.V0 = c.V0 & 65535;
                c.V0 = c.V0 << (int)(c.V1 & 31);
            }
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP += 24;
        }
        
        /// <summary>
        /// Returns the halfword at offset 1412 shifted left by the word at 1428. This is the same
        /// formula the setter uses for its result, so both report the same address while neither
        /// value changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuGetTransferStartAddr(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V1 = 2148139008;
            c.V1 = mem.ReadU16(c.V1 + 1412);
            c.V0 = 2148139008;
            c.V0 = mem.ReadU32(c.V0 + 1428);
            c.V0 = c.V1 << (int)(c.V0 & 31);
        }
    }
}
