/*
 * Works over three linked memory tables. The first is 16-byte entries at the +72 field of the
 * record pointed to by 0x800A0000+3500. The second is 32-byte records at its +64 field, counted by
 * its +60 field. The third is 52-byte nodes in the pool pointed to by 0x800A0000+5260, chained
 * through a 16-bit next index at node+0, where any index above 32767 ends the chain. func_80035A5C
 * derives a step count from the value func_8002B5E8 returns and from an entry's flags, then calls
 * func_80035560 once per step for one or two node pairs taken from that entry's chain.
 * func_80035E68 seeds a two-byte pair per record at 0x800C0000+6868; func_80035FC8 counts those
 * pairs down and feeds func_800479C0, and func_80035ED4 turns a pair's first byte into two codes.
 * Arguments arrive in A0 and A1 and results leave in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled {

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Takes an entry index in A0 and returns 1 or 0 in V0. It returns 1 at once when func_8002B5E8
    /// gives less than 600, and returns 0 when the entry's start index is above 32767. Otherwise it
    /// walks the entry's chain for a node whose +2 field masked by 3968 is 128 and for nodes whose
    /// low 12 bits are 384. It then sizes a loop from the func_8002B5E8 value and the flags, calls
    /// func_80035560 per step, and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035A5C(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    // The 56-byte frame holds RA and S0 to S5, which are reloaded at Epilogue, so every exit path,
    // including Leave, has to reach Epilogue rather than return early.
    c.SP = (uint)(c.SP - 56);
    mem.WriteU32(c.SP + 24, c.S0);
    // S0 carries the entry index across the call to func_8002B5E8; once the index is also stored
    // at GP+1204, S0 is reused as the loop counter.
    c.S0 = c.A0;
    mem.WriteU32(c.SP + 48, c.RA);
    mem.WriteU32(c.SP + 44, c.S5);
    mem.WriteU32(c.SP + 40, c.S4);
    mem.WriteU32(c.SP + 36, c.S3);
    mem.WriteU32(c.SP + 32, c.S2);
    mem.WriteU32(c.SP + 28, c.S1);
    c.RA = 0x80035A84;
    func_8002B5E8(c, m);
    // T0 keeps this value for every later threshold test; the compares are signed, so a negative
    // value also counts as below 600 and returns 1.
    c.T0 = c.V0;
    c.V0 = (uint)((int)c.T0 < 600 ? 1 : 0);
    if (c.V0 != 0) {
        c.V0 = 1u;
    } else {
        c.V0 = 1u;
        // Entries are 16 bytes, so index 5 selects array+80; A1 receives the entry's first word,
        // which serves as its flag word from here on.
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(c.V1 + 3500);
        c.V0 = mem.ReadU32(c.V1 + 72);
        c.A0 = c.S0 << 4;
        c.V1 = mem.ReadU32(c.V1 + 72);
        c.V0 = c.A0 + c.V0;
        c.A1 = mem.ReadU32(c.V0 + 0);
        // GP+1208 is cleared, GP+1204 takes the index and GP+1200 the entry address; later steps
        // reload the entry through GP+1200 instead of recomputing it.
        mem.WriteU32(c.GP + 1208, 0u);
        mem.WriteU32(c.GP + 1204, c.S0);
        c.V1 = c.V1 + c.A0;
        mem.WriteU32(c.GP + 1200, c.V1);
        // Without flag 512, T2 and S5 both become 1 and both call batches can run. With it, the
        // entry goes on only if exactly one of 16384 and 8192 is set: 16384 alone leaves T2
        // nonzero and S5 zero, and 8192 alone does the reverse. Both set or neither set returns 1
        // with no scan.
        c.V0 = c.A1 & 512;
        if (c.V0 == 0) {
            c.S2 = 0u;
            goto NoFlag;
        }
        c.S2 = 0u;
        c.T2 = c.A1 & 16384;
        if (c.T2 == 0) {
            c.S5 = c.A1 & 8192;
            goto CheckS5;
        }
        c.S5 = c.A1 & 8192;
        if (c.S5 == 0) {
            goto Scan;
        }
        // Shared exit for the cases that give up: polls, then returns 1.
        Leave: ;
        Interrupts.Poll(c, m);
        c.V0 = 1u;
        goto Epilogue;
        CheckS5: ;
        if (c.S5 != 0) {
            c.V0 = 1u;
            goto Scan;
        }
        c.V0 = 1u;
        goto Epilogue;
        NoFlag: ;
        c.T2 = 1u;
        c.S5 = 1u;
        // The entry's +10 halfword is the index of its first node. An unsigned compare against
        // 32767 means 32768 and above stand for no node, and that case returns 0, the only path
        // that does.
        Scan: ;
        c.V0 = 0x800A0000;
        c.V0 = mem.ReadU32(c.V0 + 3500);
        c.V1 = mem.ReadU32(c.V0 + 72);
        c.V0 = c.S0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = mem.ReadU16(c.V0 + 10);
        c.V1 = 32767;
        c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.V0 = mem.ReadU32(c.GP + 1200);
            c.A0 = mem.ReadU16(c.V0 + 10);
            c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
            if (c.V0 != 0) {
                c.S3 = 0u;
            } else {
                c.S3 = 0u;
                // A node address is pool base plus index times 52, built as ((index*3)<<2 +
                // index)<<2, so index 2 gives base+104; S3 stays 0 for an index above 32767.
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 0x800A0000;
                c.V1 = mem.ReadU32(c.V1 + 5260);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S3 = c.V1 + c.V0;
            }
            c.V0 = mem.ReadU32(c.GP + 1200);
            c.V0 = c.V0 + 10;
            // GP+1192 receives the address of the entry's +10 field, not the halfword stored
            // there.
            mem.WriteU32(c.GP + 1192, c.V0);
            if (c.S3 == 0) {
                c.T1 = 128u;
                goto Leave;
            }
            c.T1 = 128u;
            c.A2 = 384u;
            c.A1 = 32767u;
            c.A0 = 0x800A0000;
            c.A0 = mem.ReadU32(c.A0 + 5260);
            // Walks the chain until a node whose +2 field masked by 3968 equals 128 and stops
            // there with S3 on it. On the way, S2 is set to each node whose low 12 bits equal 384,
            // so it ends holding the last such node before the stop node, or 0.
            do {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU16(c.S3 + 2);
                c.V0 = c.V1 & 3968;
                if (c.V0 == c.T1) {
                    c.V0 = c.V1 & 4095;
                    break;
                }
                c.V0 = c.V1 & 4095;
                if (c.V0 == c.A2) {
                    c.S2 = c.S3;
                }
                // The next link is the 16-bit index at node+0; an index above 32767 gives 0, which
                // ends the loop.
                c.V1 = mem.ReadU16(c.S3 + 0);
                c.V0 = (uint)(c.A1 < c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A3 = 0u;
                } else {
                    c.A3 = 0u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.A3 = c.A0 + c.V0;
                }
                c.S3 = c.A3;
            } while (c.S3 != 0);
            // A chain with no node of kind 128 returns 1 and makes no calls.
            if (c.S3 == 0) {
                c.V1 = 24u;
                goto Leave;
            }
            c.V1 = 24u;
            // An entry whose flag word has both bits of 24 set also returns 1 here.
            c.V0 = mem.ReadU32(c.GP + 1200);
            c.V0 = mem.ReadU32(c.V0 + 0);
            c.V0 = c.V0 & 24;
            if (c.V0 == c.V1) {
                goto Leave;
            }
            // If no 384 node came before the stop node, the search below resumes at the node right
            // after it; finding none there returns 1.
            if (c.S2 != 0) {
                c.V0 = (uint)((int)c.T0 < 1200 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.T0 < 1200 ? 1 : 0);
                c.A0 = mem.ReadU16(c.S3 + 0);
                c.V0 = 32767u;
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.A0 << 1;
                } else {
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 0x800A0000;
                    c.V1 = mem.ReadU32(c.V1 + 5260);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S2 = c.V1 + c.V0;
                }
                if (c.S2 == 0) {
                    c.A3 = 384u;
                    goto Leave;
                }
                c.A3 = 384u;
                c.A1 = 32767u;
                c.A0 = 0x800A0000;
                c.A0 = mem.ReadU32(c.A0 + 5260);
                // Stops at the first node whose low 12 bits equal 384, leaving S2 on it.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.S2 + 2);
                    c.V0 = c.V0 & 4095;
                    if (c.V0 == c.A3) {
                        break;
                    }
                    c.V1 = mem.ReadU16(c.S2 + 0);
                    c.V0 = (uint)(c.A1 < c.V1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A2 = 0u;
                    } else {
                        c.A2 = 0u;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.A2 = c.A0 + c.V0;
                    }
                    c.S2 = c.A2;
                } while (c.S2 != 0);
                if (c.S2 == 0) {
                    c.V0 = (uint)((int)c.T0 < 1200 ? 1 : 0);
                    goto Leave;
                }
                c.V0 = (uint)((int)c.T0 < 1200 ? 1 : 0);
            }
            // Base step count from T0, which is at least 600 here: below 1200 gives 3, below 2400
            // gives 4, below 4800 gives 6, below 7200 gives 8, below 9600 gives 9, otherwise 10.
            if (c.V0 != 0) {
                c.S1 = 3u;
            } else {
                c.S1 = 3u;
                c.V0 = (uint)((int)c.T0 < 2400 ? 1 : 0);
                if (c.V0 != 0) {
                    c.S1 = 4u;
                } else {
                    c.S1 = 4u;
                    c.V0 = (uint)((int)c.T0 < 4800 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.S1 = 6u;
                    } else {
                        c.S1 = 6u;
                        c.V0 = (uint)((int)c.T0 < 7200 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = (uint)((int)c.T0 < 9600 ? 1 : 0);
                        } else {
                            c.V0 = (uint)((int)c.T0 < 9600 ? 1 : 0);
                            c.S1 = 8u;
                            goto ScaleCount;
                        }
                        if (c.V0 == 0) {
                            c.S1 = 10u;
                        } else {
                            c.S1 = 10u;
                            c.S1 = 9u;
                        }
                    }
                }
            }
            ScaleCount: ;
            // The entry's flag bits in 384 give 0, 128, 256 or 384, so S1 times that, shifted
            // right by 7, adds 0 to 3 times S1. For S1 4 and flags 256: 4*256 = 1024, and 1024>>7
            // = 8, so S1 becomes 12.
            c.A0 = mem.ReadU32(c.GP + 1200);
            c.V0 = mem.ReadU32(c.A0 + 0);
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 3500);
            c.V0 = c.V0 & 384;
            long product = (long)(int)c.S1 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            // The entry's byte at +4 picks a 32-byte record in the +64 array. The low two bits of
            // that record's +4 halfword are added to S1, so 12 with bits 2 becomes 14.
            c.V0 = mem.ReadU8(c.A0 + 4);
            c.V1 = mem.ReadU32(c.V1 + 64);
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU16(c.V0 + 4);
            c.V0 = c.V0 & 3;
            c.T3 = c.LO;
            c.V1 = c.T3 >> 7;
            c.S1 = c.S1 + c.V1;
            // The first batch runs only when T2 is nonzero. It clears GP+176 and GP+180 and calls
            // func_8003152C with the entry index; the V0 from that call is stored at GP+1188
            // before the loop.
            if (c.T2 == 0) {
                c.S1 = c.S1 + c.V0;
            } else {
                c.S1 = c.S1 + c.V0;
                mem.WriteU32(c.GP + 176, 0u);
                mem.WriteU32(c.GP + 180, 0u);
                c.A0 = c.S0;
                c.RA = 0x80035D4C;
                func_8003152C(c, m);
                c.S0 = 1u;
                c.V1 = c.S1 - 1;
                mem.WriteU32(c.GP + 1188, c.V0);
                c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
                // Calls func_80035560 with A0 running from 1 to S1-2, A1 = S1, A2 = the 384 node
                // and A3 = the 128 node, so S1 14 gives 12 calls. S1 is at least 3 here, which
                // gives at least one call.
                if (c.V0 != 0) {
                    c.S4 = c.V1;
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.GP + 1200);
                        c.A0 = c.S0;
                        c.A1 = c.S1;
                        c.V0 = mem.ReadU32(c.V0 + 0);
                        c.A2 = c.S2;
                        c.A3 = c.S3;
                        c.S0 = c.S0 + 1;
                        // The entry flag word is reloaded through GP+1200 on each pass and stored
                        // at SP+16 as a fifth argument beside A0 to A3; S0 is incremented after A0
                        // takes its old value.
                        mem.WriteU32(c.SP + 16, c.V0);
                        c.RA = 0x80035D8C;
                        func_80035560(c, m);
                        c.V0 = (uint)((int)c.S0 < (int)c.S4 ? 1 : 0);
                    } while (c.V0 != 0);
                }
            }
            // The second batch runs only when S5 is nonzero. It first moves S2 past its current
            // node to the next node whose low 12 bits equal 384.
            if (c.S5 == 0) {
                c.A3 = 32767u;
                goto Leave;
            }
            c.A3 = 32767u;
            c.A0 = 0x800A0000;
            c.A0 = mem.ReadU32(c.A0 + 5260);
            c.A1 = 384u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU16(c.S2 + 0);
                c.V0 = (uint)(c.A3 < c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A2 = 0u;
                } else {
                    c.A2 = 0u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.A2 = c.A0 + c.V0;
                }
                c.S2 = c.A2;
                // If the chain ends before such a node is found, the method returns 1 directly,
                // skipping the poll at Leave and making no calls.
                if (c.S2 == 0) {
                    c.V0 = 1u;
                    goto Epilogue;
                }
                c.V0 = 1u;
                c.V0 = mem.ReadU16(c.S2 + 2);
                c.V0 = c.V0 & 4095;
                if (c.V0 == c.A1) {
                    break;
                }
                c.V1 = c.S1 - 1;
            }
            c.V1 = c.S1 - 1;
            // Same loop as the first batch, with A2 now the later 384 node and A3 still the 128
            // node; GP+176 and GP+180 are cleared again before it.
            c.S0 = 1u;
            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
            mem.WriteU32(c.GP + 176, 0u);
            mem.WriteU32(c.GP + 180, 0u);
            if (c.V0 == 0) {
                c.S4 = c.V1;
                goto Leave;
            }
            c.S4 = c.V1;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.GP + 1200);
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.V0 = mem.ReadU32(c.V0 + 0);
                c.A2 = c.S2;
                c.A3 = c.S3;
                c.S0 = c.S0 + 1;
                mem.WriteU32(c.SP + 16, c.V0);
                c.RA = 0x80035E34;
                func_80035560(c, m);
                c.V0 = (uint)((int)c.S0 < (int)c.S4 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V0 = 1u;
            }
            c.V0 = 1u;
        }
    }
    // Restores RA and S0 to S5 from the frame; V0 already holds the result set on the path taken.
    Epilogue: ;
    c.RA = mem.ReadU32(c.SP + 48);
    c.S5 = mem.ReadU32(c.SP + 44);
    c.S4 = mem.ReadU32(c.SP + 40);
    c.S3 = mem.ReadU32(c.SP + 36);
    c.S2 = mem.ReadU32(c.SP + 32);
    c.S1 = mem.ReadU32(c.SP + 28);
    c.S0 = mem.ReadU32(c.SP + 24);
    c.SP = (uint)(c.SP + 56);
    }

    /// <summary>
    /// For each record counted by the +60 word of the 0x800A0000+3500 record, sets the pair at
    /// 0x800C0000+6868 + 2*i: the first byte to 1 and the second to the byte at GP+200. A count of
    /// 0 writes nothing, and the count is re-read on every pass.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035E68(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    c.V0 = 0x800A0000;
    c.V0 = mem.ReadU32(c.V0 + 3500);
    c.V0 = mem.ReadU32(c.V0 + 60);
    c.SP = (uint)(c.SP - 8);
    if (c.V0 == 0) {
        c.A0 = 0u;
    } else {
        c.A0 = 0u;
        c.A1 = 1u;
        c.V1 = 0u;
        while (true) {
            Interrupts.Poll(c, m);
            c.At = 0x800C0000;
            // V1 steps by 2 per record, so record 3 writes bytes 6874 and 6875 above 0x800C0000.
            c.At = (uint)(c.At + c.V1);
            mem.WriteU8(c.At + 6868, (byte)c.A1);
            c.V0 = mem.ReadU8(c.GP + 200);
            c.At = 0x800C0000;
            c.At = (uint)(c.At + c.V1);
            mem.WriteU8(c.At + 6869, (byte)c.V0);
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 3500);
            c.V0 = mem.ReadU32(c.V0 + 60);
            c.A0 = c.A0 + 1;
            c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.V1 = c.V1 + 2;
        }
        c.V1 = c.V1 + 2;
    }
    c.SP = (uint)(c.SP + 8);
    }

    /// <summary>
    /// Takes a record index in A0, of which only the low 8 bits are used, and a halfword address in
    /// A1. Bit 2 of the record's +18 byte selects one of two mappings keyed by the first pair byte
    /// at 0x800C0000+6868 + 2*index. Values 0 to 3 write one code to A1 and return another in V0;
    /// any other value returns 12 and writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035ED4(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    c.V0 = 0x800A0000;
    c.V0 = mem.ReadU32(c.V0 + 3500);
    c.V1 = mem.ReadU32(c.V0 + 64);
    // Records are 32 bytes and pairs 2 bytes, so index 3 reads the record at +96 and the pair byte
    // at 6874.
    c.A0 = c.A0 & 255;
    c.V0 = c.A0 << 5;
    c.V0 = c.V0 + c.V1;
    c.V0 = mem.ReadU8(c.V0 + 18);
    c.A0 = c.A0 << 1;
    c.At = 0x800C0000;
    c.At = (uint)(c.At + c.A0);
    c.V1 = mem.ReadU8(c.At + 6868);
    // With bit 2 set: 0 writes 10 and returns 11, 1 writes 10 and returns 12, 2 writes 11 and
    // returns 10, and 3 writes 12 and returns 10.
    c.V0 = c.V0 >> 2;
    c.V0 = c.V0 & 1;
    if (c.V0 == 0) {
        c.V0 = 1u;
        goto Reversed;
    }
    c.V0 = 1u;
    if (c.V1 == c.V0) {
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
    } else {
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 != 0) {
            if (c.V1 == 0) {
                c.V0 = 10u;
                goto StoreThenEleven;
            }
            c.V0 = 10u;
            c.V0 = 12u;
            return;
        }
        c.V0 = 2u;
        if (c.V1 == c.V0) {
            c.V0 = 11u;
            goto StoreThenTen;
        }
        c.V0 = 11u;
        c.V0 = 3u;
        if (c.V1 == c.V0) {
            c.V0 = 12u;
            goto StoreThenTen;
        }
        c.V0 = 12u;
        c.V0 = 12u;
        return;
    }
    c.V0 = 10u;
    // Reached for value 1 with bit 2 set and for value 3 with bit 2 clear; both write 10 and
    // return 12.
    StoreThenTwelve: ;
    Interrupts.Poll(c, m);
    mem.WriteU16(c.A1, (ushort)c.V0);
    goto SetTwelve;
    // With bit 2 clear: 0 writes 11 and returns 10, 1 writes 12 and returns 10, 2 writes 10 and
    // returns 11, and 3 writes 10 and returns 12.
    Reversed: ;
    if (c.V1 == c.V0) {
        c.V0 = 12u;
    } else {
        c.V0 = 12u;
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 != 0) {
            if (c.V1 == 0) {
                c.V0 = 11u;
            } else {
                c.V0 = 11u;
                c.V0 = 12u;
                return;
            }
        } else {
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.V0 = 10u;
                goto StoreThenEleven;
            }
            c.V0 = 10u;
            c.V0 = 3u;
            if (c.V1 == c.V0) {
                c.V0 = 10u;
                goto StoreThenTwelve;
            }
            c.V0 = 10u;
            c.V0 = 12u;
            return;
        }
    }
    // Writes the code already chosen in V0 to the halfword at A1, then returns 10.
    StoreThenTen: ;
    mem.WriteU16(c.A1, (ushort)c.V0);
    c.V0 = 10u;
    return;
    // Writes the chosen code to A1, then returns 11.
    StoreThenEleven: ;
    mem.WriteU16(c.A1, (ushort)c.V0);
    c.V0 = 11u;
    return;
    SetTwelve: ;
    c.V0 = 12u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035FC8(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    c.V1 = 0x800A0000;
    c.V1 = mem.ReadU32(c.V1 + 3500);
    // The 72-byte frame keeps RA and S0 to S5 at +40 to +64, plus a four-word node buffer at SP+16
    // whose address is passed to func_800479C0.
    c.SP = (uint)(c.SP - 72);
    mem.WriteU32(c.SP + 64, c.RA);
    mem.WriteU32(c.SP + 60, c.S5);
    mem.WriteU32(c.SP + 56, c.S4);
    mem.WriteU32(c.SP + 52, c.S3);
    mem.WriteU32(c.SP + 48, c.S2);
    mem.WriteU32(c.SP + 44, c.S1);
    mem.WriteU32(c.SP + 40, c.S0);
    c.V0 = mem.ReadU32(c.V1 + 60);
    if (c.V0 == 0) {
        c.S2 = 0u;
    } else {
        // S2 counts records, S0 steps by 32 through the +64 record array and S1 steps by 2 through
        // the pair array, so record 2 uses offsets 64 and 4. V1 holds the 0x800A0000+3500 record
        // at the start of each pass, reloaded at NextEntry.
        c.S2 = 0u;
        c.S3 = 32767u;
        c.S4 = c.SP + 16;
        c.S5 = 768u;
        c.S1 = 0u;
        c.S0 = 0u;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.V1 + 64);
            c.V1 = c.S0 + c.V0;
            // A record whose +10 index is above 32767, or whose first word has bit 0x10000000 set,
            // is skipped with its pair left unchanged.
            c.A1 = mem.ReadU16(c.V1 + 10);
            c.V0 = (uint)(c.S3 < c.A1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = mem.ReadU32(c.V1 + 0);
                c.V1 = 0x10000000;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0) {
                    c.A2 = 3u;
                } else {
                    c.A2 = 3u;
                    // Zeroes the four buffer words from SP+28 down to SP+16, so any slot the
                    // search below cannot fill reads 0.
                    c.A0 = c.S4 + 12;
                    c.V0 = c.A1 << 1;
                    c.V0 = c.V0 + c.A1;
                    c.V1 = 0x800A0000;
                    c.V1 = mem.ReadU32(c.V1 + 5260);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A1;
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    while (true) {
                        Interrupts.Poll(c, m);
                        mem.WriteU32(c.A0, 0u);
                        c.A2 = c.A2 - 1;
                        if ((int)c.A2 < 0) {
                            break;
                        }
                        c.A0 = c.A0 - 4;
                    }
                    c.A0 = c.A0 - 4;
                    c.A2 = 0u;
                    c.A1 = 0x800A0000;
                    c.A1 = mem.ReadU32(c.A1 + 5260);
                    c.A0 = c.S4;
                    // Fills slot k, for k from 0 to 3, with the next chain node whose +2 field
                    // masked by 3968 equals 768, resuming after the node found for the previous
                    // slot. Once the chain ends V1 stays 0, and the remaining slots keep their
                    // zeros.
                    while (true) {
                        Interrupts.Poll(c, m);
                        if (c.V1 != 0) {
                            c.A3 = c.A0;
                            do {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU16(c.V1 + 2);
                                c.V0 = c.V0 & 3968;
                                if (c.V0 == c.S5) {
                                    mem.WriteU32(c.A3, c.V1);
                                    c.V1 = mem.ReadU16(c.V1 + 0);
                                    c.V0 = (uint)(c.S3 < c.V1 ? 1 : 0);
                                    if (c.V0 != 0) {
                                        c.V0 = c.V1 << 1;
                                    } else {
                                        c.V0 = c.V1 << 1;
                                        c.V0 = c.V0 + c.V1;
                                        c.V0 = c.V0 << 2;
                                        c.V0 = c.V0 + c.V1;
                                        c.V0 = c.V0 << 2;
                                        c.V0 = c.A1 + c.V0;
                                        goto FoundNext;
                                    }
                                    c.V0 = 0u;
                                    FoundNext: ;
                                    c.V1 = c.V0;
                                    break;
                                }
                                c.V1 = mem.ReadU16(c.V1 + 0);
                                c.V0 = (uint)(c.S3 < c.V1 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.V0 = c.V1 << 1;
                                } else {
                                    c.V0 = c.V1 << 1;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.A1 + c.V0;
                                    goto LinkNext;
                                }
                                c.V0 = 0u;
                                LinkNext: ;
                                c.V1 = c.V0;
                            } while (c.V1 != 0);
                        }
                        c.A2 = c.A2 + 1;
                        c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A0 = c.A0 + 4;
                    }
                    c.A0 = c.A0 + 4;
                    c.V0 = 0x800A0000;
                    c.V0 = mem.ReadU32(c.V0 + 3500);
                    c.V0 = mem.ReadU32(c.V0 + 64);
                    c.V0 = c.S0 + c.V0;
                    // A +18 byte of 255 leaves the pair untouched; any other value is the A1 base
                    // for the func_800479C0 calls.
                    c.V1 = mem.ReadU8(c.V0 + 18);
                    c.V0 = 255u;
                    if (c.V1 != c.V0) {
                        c.At = 0x800C0000;
                        c.At = (uint)(c.At + c.S1);
                        // While the pair's second byte is nonzero, it is decremented and
                        // func_800479C0 is called four times with the buffer; when it is already
                        // 0, no calls are made and the pair is stepped instead.
                        c.V0 = mem.ReadU8(c.At + 6869);
                        if (c.V0 == 0) {
                            c.V0 = c.V0 - 1;
                        } else {
                            c.V0 = c.V0 - 1;
                            c.At = 0x800C0000;
                            c.At = (uint)(c.At + c.S1);
                            mem.WriteU8(c.At + 6869, (byte)c.V0);
                            c.V0 = 0x800A0000;
                            c.V0 = mem.ReadU32(c.V0 + 3500);
                            c.V0 = mem.ReadU32(c.V0 + 64);
                            c.At = 0x800C0000;
                            c.At = (uint)(c.At + c.S1);
                            c.A2 = mem.ReadU8(c.At + 6868);
                            c.V0 = c.S0 + c.V0;
                            c.A1 = mem.ReadU8(c.V0 + 18);
                            c.A0 = c.SP + 16;
                            c.RA = 0x800361AC;
                            // The first two calls pass the +18 byte unchanged and then
                            // (byte+8)&15, each with the pair's first byte in A2; for byte 5 these
                            // are 5 and 13.
                            func_800479C0(c, m);
                            c.V0 = 0x800A0000;
                            c.V0 = mem.ReadU32(c.V0 + 3500);
                            c.V0 = mem.ReadU32(c.V0 + 64);
                            c.V0 = c.S0 + c.V0;
                            c.A1 = mem.ReadU8(c.V0 + 18);
                            c.At = 0x800C0000;
                            c.At = (uint)(c.At + c.S1);
                            c.A2 = mem.ReadU8(c.At + 6868);
                            c.A0 = c.SP + 16;
                            c.A1 = c.A1 + 8;
                            c.A1 = c.A1 & 15;
                            c.RA = 0x800361E4;
                            func_800479C0(c, m);
                            c.At = 0x800C0000;
                            c.At = (uint)(c.At + c.S1);
                            // The last two calls pass (byte+4)&15 and (byte+12)&15, which are 9
                            // and 1 for byte 5. A2 is 0 when the first byte is 2 or more, 3 when
                            // it is 1, and 2 when it is 0.
                            c.V1 = mem.ReadU8(c.At + 6868);
                            c.V0 = (uint)(c.V1 < 2u ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = 1u;
                            } else {
                                c.V0 = 1u;
                                c.V0 = 0x800A0000;
                                c.V0 = mem.ReadU32(c.V0 + 3500);
                                c.V0 = mem.ReadU32(c.V0 + 64);
                                c.V0 = c.S0 + c.V0;
                                c.A1 = mem.ReadU8(c.V0 + 18);
                                c.A0 = c.SP + 16;
                                c.A2 = 0u;
                                c.A1 = c.A1 + 4;
                                c.A1 = c.A1 & 15;
                                c.RA = 0x80036230;
                                func_800479C0(c, m);
                                c.V0 = 0x800A0000;
                                c.V0 = mem.ReadU32(c.V0 + 3500);
                                c.V0 = mem.ReadU32(c.V0 + 64);
                                c.V0 = c.S0 + c.V0;
                                c.A1 = mem.ReadU8(c.V0 + 18);
                                c.A0 = c.SP + 16;
                                c.A2 = 0u;
                                goto LastSide;
                            }
                            if (c.V1 != c.V0) {
                                c.A0 = c.SP + 16;
                            } else {
                                c.A0 = c.SP + 16;
                                c.V0 = 0x800A0000;
                                c.V0 = mem.ReadU32(c.V0 + 3500);
                                c.V0 = mem.ReadU32(c.V0 + 64);
                                c.V0 = c.S0 + c.V0;
                                c.A1 = mem.ReadU8(c.V0 + 18);
                                c.A2 = 3u;
                                c.A1 = c.A1 + 4;
                                c.A1 = c.A1 & 15;
                                c.RA = 0x8003628C;
                                func_800479C0(c, m);
                                c.V0 = 0x800A0000;
                                c.V0 = mem.ReadU32(c.V0 + 3500);
                                c.V0 = mem.ReadU32(c.V0 + 64);
                                c.V0 = c.S0 + c.V0;
                                c.A1 = mem.ReadU8(c.V0 + 18);
                                c.A0 = c.SP + 16;
                                c.A2 = 3u;
                                goto LastSide;
                            }
                            c.V0 = 0x800A0000;
                            c.V0 = mem.ReadU32(c.V0 + 3500);
                            c.V0 = mem.ReadU32(c.V0 + 64);
                            c.V0 = c.S0 + c.V0;
                            c.A1 = mem.ReadU8(c.V0 + 18);
                            c.A2 = 2u;
                            c.A1 = c.A1 + 4;
                            c.A1 = c.A1 & 15;
                            c.RA = 0x800362E0;
                            func_800479C0(c, m);
                            c.V0 = 0x800A0000;
                            c.V0 = mem.ReadU32(c.V0 + 3500);
                            c.V0 = mem.ReadU32(c.V0 + 64);
                            c.V0 = c.S0 + c.V0;
                            c.A1 = mem.ReadU8(c.V0 + 18);
                            c.A0 = c.SP + 16;
                            c.A2 = 2u;
                            LastSide: ;
                            c.A1 = c.A1 + 12;
                            c.A1 = c.A1 & 15;
                            c.RA = 0x80036310;
                            func_800479C0(c, m);
                            goto NextEntry;
                        }
                        // Reloads the countdown from the byte table at 0x800A0000+3544, indexed by
                        // the current first byte, then steps the first byte down by one with 0
                        // wrapping to 3, so a seeded 1 runs 1, 0, 3, 2, 1.
                        c.At = 0x800C0000;
                        c.At = (uint)(c.At + c.S1);
                        c.V0 = mem.ReadU8(c.At + 6868);
                        c.At = 0x800C0000;
                        c.At = (uint)(c.At + c.S1);
                        c.V1 = mem.ReadU8(c.At + 6868);
                        c.At = 0x800A0000;
                        c.At = (uint)(c.At + c.V0);
                        c.V0 = mem.ReadU8(c.At + 3544);
                        c.At = 0x800C0000;
                        c.At = (uint)(c.At + c.S1);
                        mem.WriteU8(c.At + 6869, (byte)c.V0);
                        if (c.V1 != 0) {
                            c.V0 = c.V1 - 1;
                        } else {
                            c.V0 = c.V1 - 1;
                            c.V0 = 3u;
                        }
                        c.At = 0x800C0000;
                        c.At = (uint)(c.At + c.S1);
                        mem.WriteU8(c.At + 6868, (byte)c.V0);
                    }
                }
            }
            NextEntry: ;
            // Moves to the next record; the loop ends when S2 reaches the count, which is re-read
            // from +60 on each pass.
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 3500);
            c.V0 = mem.ReadU32(c.V1 + 60);
            c.S1 = c.S1 + 2;
            c.S2 = c.S2 + 1;
            c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S0 = c.S0 + 32;
        }
        c.S0 = c.S0 + 32;
    }
    // Restores RA and S0 to S5 and releases the 72-byte frame.
    c.RA = mem.ReadU32(c.SP + 64);
    c.S5 = mem.ReadU32(c.SP + 60);
    c.S4 = mem.ReadU32(c.SP + 56);
    c.S3 = mem.ReadU32(c.SP + 52);
    c.S2 = mem.ReadU32(c.SP + 48);
    c.S1 = mem.ReadU32(c.SP + 44);
    c.S0 = mem.ReadU32(c.SP + 40);
    c.SP = (uint)(c.SP + 72);
    }
    }
}
