/*
 * Game routines built around a table of 52-byte records whose base pointer is the global at
 * 0x800A0000+5260. func_80073414 attaches a record to an owner through a 1-based 16-bit handle (h
 * maps to base + 52×(h−1), and 0 means none), taking the record from a free list whose head and
 * count are globals. The other routines fill fields +16 to +48 of a record and update it per call
 * with 16.16 fixed-point scaling. They also act on an object's flags word at +128, set a 12-bit
 * tag, clear memory, reset globals and load an image. Record fields +24, +40 and +44 are shared
 * among these routines.
 */
#nullable enable

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Attaches a 52-byte record to the owner whose handle is the u16 at A0+50 and stores the new
    /// handle at the owner's +34. If a record is already attached and still tagged 46 at +8, it
    /// instead raises that record's +40 to A1 when A1 is larger (signed). A1, A2 and A3 supply the
    /// new record's fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073414(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 24u, c.RA);
        // Handle 0 means there is no owner, so nothing is done.
        c.V0 = mem.ReadU16(c.A0 + 50u);
        if (c.V0 == 0u) {
            c.V0 = c.V0 - 1u;
        }
        else {
            // Handles are 1-based. After subtracting 1 the index is masked to 16 bits, and any
            // index above 32767 is treated as a null record (T0 = 0).
            c.V0 = c.V0 - 1u;
            c.A0 = c.V0 & 65535u;
            c.V0 = 32767u;
            c.V0 = (c.V0 < c.A0) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.T0 = 0u;
            }
            else {
                c.T0 = 0u;
                // Byte offset = ((index×3)×4 + index)×4 = index×52. For example, handle 3 gives
                // index 2 and offset 104 from the table base.
                c.V0 = c.A0 << (int)1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 2148139008u; // 0x800A0000 u32
                c.V1 = mem.ReadU32(c.V1 + 5260u);
                c.V0 = c.V0 << (int)2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << (int)2;
                c.T0 = c.V1 + c.V0;
            }
            if (c.T0 != 0u) {
                // +34 of the owner holds the handle of its attached record; 0 means none yet, so a
                // new one is taken.
                c.V0 = mem.ReadU16(c.T0 + 34u);
                if (c.V0 == 0u) {
                    c.V0 = c.V0 - 1u;
                    c.A0 = 2148139008u; // 0x800A0000 u32
                    // Pops the head of a free list: the head's first word is the next node, which
                    // becomes the new head, and the count global at +6312 is decremented. The node
                    // is parked at SP+16 so later steps can reload it.
                    c.A0 = mem.ReadU32(c.A0 + 5988u);
                    if (c.A0 != 0u) {
                        c.V1 = mem.ReadU32(c.A0);
                        c.V0 = 2148139008u; // 0x800A0000 u32
                        c.V0 = mem.ReadU32(c.V0 + 6312u);
                        mem.WriteU32(c.SP + 16u, c.A0);
                        c.V0 = c.V0 - 1u;
                        c.At = 2148139008u; // 0x800A0000 u32
                        mem.WriteU32(c.At + 5988u, c.V1);
                        c.At = 2148139008u; // 0x800A0000 u32
                        mem.WriteU32(c.At + 6312u, c.V0);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        // Zeroes all 13 words (52 bytes) of the taken node before its fields are
                        // set.
                        mem.WriteU32(c.T1, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 4u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 8u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 12u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 16u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 20u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 24u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 28u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 32u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 36u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 40u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 44u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 16u);
                        mem.WriteU32(c.T1 + 48u, 0u);
                    }
                    else {
                        // With an empty free list, func_8008F010 is called with a fixed global
                        // address and A1 = 1.
                        c.A0 = 2148466688u; // 0x800F0000 u32
                        c.A0 = c.A0 - 28352u;
                        c.A1 = 1u;
                        c.RA = 2147956176u;
                        func_8008F010(c, m);
                    }
                    // Only a nonzero node is initialised and linked to the owner.
                    c.A0 = mem.ReadU32(c.SP + 16u);
                    if (c.A0 == 0u) {
                        c.V1 = 3303800832u;
                    }
                    else {
                        c.V1 = 3303800832u;
                        c.V0 = 2148139008u; // 0x800A0000 u32
                        c.V0 = mem.ReadU32(c.V0 + 5260u);
                        // 0xC4EC4EC5 is the inverse of 13 modulo 2^32 (13 × 3303820997 = 10 × 2^32
                        // + 1). For a 52-byte-aligned offset, the low word of the product is
                        // therefore exactly offset/13, and the shift right by 2 then gives
                        // offset/52. For example, offset 156 gives 12, then index 3, stored as
                        // handle 4.
                        c.V1 = c.V1 | 20165u;
                        c.V0 = c.A0 - c.V0;
                        long _mult0 = (long)(int)c.V0 * (int)c.V1;
                        c.LO = (uint)_mult0;
                        c.HI = (uint)(_mult0 >> 32);
                        // Tag 46 is what the existing-attachment path checks before it changes
                        // +40.
                        c.V0 = 46u;
                        mem.WriteU32(c.A0 + 8u, c.V0);
                        c.T1 = c.LO;
                        c.V0 = (uint)((int)c.T1 >> (int)2);
                        c.V0 = c.V0 + 1u;
                        mem.WriteU16(c.T0 + 34u, (ushort)c.V0);
                        // +44 takes A2 sign-extended from its low 16 bits, so 0x0001FFFF becomes
                        // −1.
                        c.V0 = c.A2 << (int)16;
                        c.V0 = (uint)((int)c.V0 >> (int)16);
                        mem.WriteU32(c.A0 + 44u, c.V0);
                        // Signed halving that rounds toward zero: the sign bit is added before the
                        // arithmetic shift, so −5 gives −2 and 5 gives 2.
                        c.V0 = c.A1 >> 31;
                        c.V0 = c.A1 + c.V0;
                        c.V0 = (uint)((int)c.V0 >> (int)1);
                        mem.WriteU32(c.A0 + 20u, c.V0);
                        c.V0 = 1u;
                        mem.WriteU32(c.A0 + 12u, c.V0);
                        c.V0 = 16384u; // 0x4000 u32
                        mem.WriteU32(c.A0 + 40u, c.A1);
                        mem.WriteU32(c.A0 + 48u, c.A3);
                        mem.WriteU32(c.A0 + 32u, c.V0);
                        mem.WriteU32(c.A0 + 28u, 0u);
                    }
                }
                else {
                    // Resolves the existing attachment's handle with the same 1-based, 52-byte
                    // rule as the owner lookup.
                    c.V0 = c.V0 - 1u;
                    c.A0 = c.V0 & 65535u;
                    c.V0 = 32767u;
                    c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                    if (c.V0 != 0u) {
                        c.V0 = c.A0 << (int)1;
                        c.A0 = 0u;
                    }
                    else {
                        c.V0 = c.A0 << (int)1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = 2148139008u; // 0x800A0000 u32
                        c.V1 = mem.ReadU32(c.V1 + 5260u);
                        c.V0 = c.V0 << (int)2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << (int)2;
                        c.A0 = c.V1 + c.V0;
                    }
                    if (c.A0 == 0u) {
                        c.V0 = 46u;
                    }
                    else {
                        c.V0 = 46u;
                        // Only a record still tagged 46 is updated; its +40 keeps the signed
                        // maximum of its current value and A1.
                        c.V1 = mem.ReadU32(c.A0 + 8u);
                        if (c.V1 == c.V0) {
                            c.V0 = mem.ReadU32(c.A0 + 40u);
                            c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                            if (c.V0 != 0u) {
                                mem.WriteU32(c.A0 + 40u, c.A1);
                            }
                        }
                    }
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
        return;
    }
    /// <summary>
    /// When A2 is nonzero, initialises that record. Fields +16, +24 and +44 are cleared, and +20 is
    /// copied from the global at 0x800A0000+5084. +40 and +48 take the sign-extended halfwords at
    /// A3 and A3+4; A3+2 is skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073654(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        if (c.A2 != 0u) {
            c.V0 = 2148139008u; // 0x800A0000 u32
            c.V0 = mem.ReadU32(c.V0 + 5084u);
            mem.WriteU32(c.A2 + 24u, 0u);
            mem.WriteU32(c.A2 + 16u, 0u);
            mem.WriteU32(c.A2 + 20u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A3);
            mem.WriteU32(c.A2 + 44u, 0u);
            mem.WriteU32(c.A2 + 40u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4u);
            mem.WriteU32(c.A2 + 48u, c.V0);
        }
    }
    /// <summary>
    /// Per-call update of the record in A2. It increments the +24 counter, then calls func_8004E804
    /// with a fixed global address and the original A0. A zero low halfword from that call clears
    /// the latch at +44. Otherwise, if bit 0x200 of the global at 0x800C0000−1940 is set, the
    /// record's +40 index picks entries from two parallel word tables: one scales two globals and
    /// one is copied into a third.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073690(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 48u;
        mem.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A2;
        mem.WriteU32(c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S1);
        // S1 keeps the +40 index across the call, which may change argument registers.
        c.V0 = mem.ReadU32(c.S0 + 24u);
        c.S1 = mem.ReadU32(c.S0 + 40u);
        c.A1 = c.A0;
        c.A0 = 2148270080u; // 0x800C0000 u32
        c.A0 = c.A0 - 1948u;
        c.V0 = c.V0 + 1u;
        mem.WriteU32(c.S0 + 24u, c.V0);
        c.RA = 2147956420u;
        func_8004E804(c, m);
        c.V0 = c.V0 & 65535u;
        if (c.V0 != 0u) {
            c.V0 = 2148270080u; // 0x800C0000 u32
            c.V0 = mem.ReadU32(c.V0 - 1940u);
            c.V0 = c.V0 & 512u;
            // With bit 0x200 clear, the latch at +44 is cleared and no scaling or copying happens.
            if (c.V0 == 0u) {
                c.A1 = c.S1 << (int)2;
                mem.WriteU32(c.S0 + 44u, 0u);
            }
            else {
                c.A1 = c.S1 << (int)2;
                c.V0 = 2148139008u; // 0x800A0000 u32
                c.V0 = c.V0 - 30272u;
                c.A0 = c.A1 + c.V0;
                c.V1 = mem.ReadU32(c.A0);
                c.V0 = 65536u; // 0x10000 u32
                // Table entries are 16.16 fixed point. 0x10000 is 1.0, and scaling by it would
                // leave both globals unchanged, so that case is skipped.
                if (c.V1 != c.V0) {
                    c.T0 = 2148270080u; // 0x800C0000 u32
                    c.T0 = mem.ReadU32(c.T0 - 1920u);
                    long _mult1 = (long)(int)c.T0 * (int)c.V1;
                    c.LO = (uint)_mult1;
                    c.HI = (uint)(_mult1 >> 32);
                    // LO>>16 plus HI<<16 is the middle 32 bits of the 64-bit product, that is
                    // (a×b)>>16. For example, 0x20000 (2.0) × 0x8000 (0.5) = 0x1_0000_0000, which
                    // gives LO 0, HI 1 and a result of 0x10000 (1.0).
                    c.T4 = (uint)c.LO;
                    c.T5 = (uint)c.HI;
                    c.T4 = (uint)c.T4 >> (int)16;
                    c.T5 = (uint)c.T5 << (int)16;
                    c.V0 = c.T4 + c.T5;
                    c.T0 = 2148270080u; // 0x800C0000 u32
                    c.T0 = mem.ReadU32(c.T0 - 1912u);
                    c.At = 2148270080u; // 0x800C0000 u32
                    mem.WriteU32(c.At - 1920u, c.V0);
                    c.A0 = mem.ReadU32(c.A0);
                    long _mult2 = (long)(int)c.T0 * (int)c.A0;
                    c.LO = (uint)_mult2;
                    c.HI = (uint)(_mult2 >> 32);
                    c.T4 = (uint)c.LO;
                    c.T5 = (uint)c.HI;
                    c.T4 = (uint)c.T4 >> (int)16;
                    c.T5 = (uint)c.T5 << (int)16;
                    c.V0 = c.T4 + c.T5;
                    c.At = 2148270080u; // 0x800C0000 u32
                    mem.WriteU32(c.At - 1912u, c.V0);
                }
                c.At = 2148139008u; // 0x800A0000 u32
                c.At = c.At + c.A1;
                // The copied table starts 20 bytes after the scaling table and uses the same
                // index×4.
                c.V0 = mem.ReadU32(c.At - 30252u);
                c.At = 2148270080u; // 0x800C0000 u32
                mem.WriteU32(c.At - 1384u, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 44u);
                // +44 acts as a one-shot latch. func_8007CCA0 runs only when the latch is 0, and
                // the latch stays 1 until a later call takes one of the clearing paths.
                if (c.V0 != 0u) {
                    c.A0 = 48u;
                }
                else {
                    c.A0 = 48u;
                    c.A1 = 0u;
                    c.V0 = 1u;
                    mem.WriteU32(c.S0 + 44u, c.V0);
                    // Arguments beyond A3 go on the stack at SP+16, SP+20 and SP+24 (5850, 255 and
                    // 0), with A0 = 48, A1 = 0 and A2 = A3 = 255.
                    c.V0 = 5850u;
                    mem.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = 255u;
                    c.A2 = 255u;
                    c.A3 = 255u;
                    mem.WriteU32(c.SP + 20u, c.V0);
                    mem.WriteU32(c.SP + 24u, 0u);
                    c.RA = 2147956656u;
                    func_8007CCA0(c, m);
                }
            }
        }
        else {
            mem.WriteU32(c.S0 + 44u, 0u);
        }
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
        return;
    }
    /// <summary>
    /// Stores three sign-extended halfwords from A3, A3+2 and A3+4 into consecutive words of the
    /// 176-byte entry chosen by A1 in the table at 0x800C0000−27116. A0 and A2 are not used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800737D4(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Stride = ((A1×3)×4 − A1)×16 = A1×176; for example, A1 = 2 gives offset 352.
        c.V0 = c.A1 << (int)1;
        c.V0 = c.V0 + c.A1;
        c.V1 = (uint)(short)mem.ReadU16(c.A3);
        c.V0 = c.V0 << (int)2;
        c.V0 = c.V0 - c.A1;
        c.V0 = c.V0 << (int)4;
        c.At = 2148270080u; // 0x800C0000 u32
        c.At = c.At + c.V0;
        mem.WriteU32(c.At - 27116u, c.V1);
        c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2u);
        c.At = 2148270080u; // 0x800C0000 u32
        c.At = c.At + c.V0;
        mem.WriteU32(c.At - 27112u, c.V1);
        c.V1 = (uint)(short)mem.ReadU16(c.A3 + 4u);
        c.At = 2148270080u; // 0x800C0000 u32
        c.At = c.At + c.V0;
        mem.WriteU32(c.At - 27108u, c.V1);
    }
    /// <summary>
    /// Works on the object pointed to by +12 of the record in A2. func_80013B64 produces a value
    /// that is compared with a threshold derived from the record's +40. The low two bits of the
    /// object's flags word at +128 then choose a path. Path 0 calls func_8007C71C and func_80042078
    /// and clears a halfword in a 568-byte entry. Path 2 may average point pairs and call three
    /// routines, and it then refreshes the object from a 568-byte entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073820(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 72u;
        mem.WriteU32(c.SP + 60u, c.S3);
        c.S3 = c.A0;
        mem.WriteU32(c.SP + 48u, c.S0);
        c.S0 = c.A2;
        mem.WriteU32(c.SP + 64u, c.RA);
        mem.WriteU32(c.SP + 56u, c.S2);
        mem.WriteU32(c.SP + 52u, c.S1);
        // S2 is the object. S1 points 4 bytes past the pointer held at 0x800C0000−1596 and
        // supplies point pairs later.
        c.S2 = mem.ReadU32(c.S0 + 12u);
        c.A2 = 2148270080u; // 0x800C0000 u32
        c.A2 = mem.ReadU32(c.A2 - 1932u);
        c.V0 = 2148270080u; // 0x800C0000 u32
        c.V0 = mem.ReadU32(c.V0 - 1596u);
        c.A3 = 2148270080u; // 0x800C0000 u32
        c.A3 = mem.ReadU32(c.A3 - 1924u);
        c.A0 = mem.ReadU32(c.S2 + 64u);
        c.A1 = mem.ReadU32(c.S2 + 72u);
        c.S1 = c.V0 + 4u;
        c.RA = 2147956844u;
        // Called with the object's +64 and +72 words plus two globals; its V0 result is what gets
        // tested against the threshold.
        func_80013B64(c, m);
        c.V1 = mem.ReadU32(c.S0 + 40u);
        // Threshold in A0: a positive +40 is used as is, and 0 gives 60. A negative value n reads
        // the byte at 0x800F0000−29176 + |n|; a 0 byte gives −1, anything else gives 0x7FFFFFFF.
        if (c.V1 != 0u) {
            c.A1 = c.V0;
            if ((int)c.V1 > 0) {
                c.A0 = c.V1;
            }
            else {
                c.V0 = 2148466688u; // 0x800F0000 u32
                c.V0 = c.V0 - 29176u;
                c.V0 = c.V0 - c.V1;
                c.V0 = mem.ReadU8(c.V0);
                if (c.V0 == 0u) {
                    c.A0 = 4294967295u;
                }
                else {
                    c.A0 = 4294967295u;
                    c.A0 = 2147418112u; // 0x7FFF0000 u32
                    c.A0 = c.A0 | 65535u;
                }
            }
        }
        else {
            c.A1 = c.V0;
            c.A0 = 60u;
        }
        c.S0 = mem.ReadU32(c.S2 + 128u);
        // The low two bits select the path, and values 1 and 3 do nothing. The bits kept by the
        // mask 0xFFFC scale the 568-byte entry offset.
        c.V1 = c.S0 & 3u;
        if (c.V1 == 0u) {
            c.V0 = 2u;
            c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = mem.ReadU32(c.S2 + 64u);
                c.A1 = mem.ReadU32(c.S2 + 72u);
                c.RA = 2147956984u;
                func_8007C71C(c, m);
                c.A0 = c.S2;
                c.RA = 2147956992u;
                func_80042078(c, m);
                // Offset = ((v×9)×8 − v)×8 = v×568, with v = flags & 0xFFFC. For example, flags
                // 0x0008 give v = 8 and offset 4544, so the cleared halfword is at
                // 0x800B0000+2600+4544.
                c.V1 = c.S0 & 65532u;
                c.V0 = c.V1 << (int)3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << (int)3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << (int)3;
                c.At = 2148204544u; // 0x800B0000 u32
                c.At = c.At + c.V0;
                mem.WriteU16(c.At + 2600u, (ushort)0);
            }
        }
        else {
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                // Path 2 uses a fixed limit of 60 rather than the threshold from +40.
                c.V0 = (uint)((int)c.A1 < 60 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = 2148139008u; // 0x800A0000 u32
                    c.V0 = mem.ReadU8(c.V0 + 5072u);
                    // A byte value of 2, 11 or 12 at 0x800A0000+5072 skips the averaging and the
                    // calls. The unsigned test V0−11 < 2 catches both 11 and 12 in one compare.
                    if (c.V0 == c.V1) {
                        c.V0 = c.V0 - 11u;
                    }
                    else {
                        c.V0 = c.V0 - 11u;
                        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.A1 = c.SP + 24u;
                        }
                        else {
                            c.A1 = c.SP + 24u;
                            // Each stored halfword is the average of two signed halfwords computed
                            // with an arithmetic shift, which rounds down: (10+5)>>1 = 7 and
                            // (−3+0)>>1 = −2. Two averages come from A0's pairs +20/+12 and
                            // +24/+16, and four come from S1's pairs 0/8, 4/12, 16/24 and 20/28.
                            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 20u);
                            c.V1 = (uint)(short)mem.ReadU16(c.S3 + 12u);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> (int)1);
                            mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 24u);
                            c.V1 = (uint)(short)mem.ReadU16(c.S3 + 16u);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> (int)1);
                            mem.WriteU16(c.SP + 36u, (ushort)c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S1);
                            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 8u);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> (int)1);
                            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 4u);
                            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 12u);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> (int)1);
                            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 16u);
                            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 24u);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> (int)1);
                            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 20u);
                            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 28u);
                            // func_8004F440 receives the stack points at SP+16, SP+24 (put in A1
                            // earlier) and SP+32.
                            c.A0 = c.SP + 16u;
                            c.A2 = c.SP + 32u;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> (int)1);
                            mem.WriteU16(c.SP + 28u, (ushort)c.V0);
                            c.RA = 2147957228u;
                            func_8004F440(c, m);
                            // A negative result passes 1 to func_8004582C; otherwise it passes 0.
                            if ((int)c.V0 < 0) {
                                c.A0 = 1u;
                            }
                            else {
                                c.A0 = 1u;
                                c.A0 = 0u;
                            }
                            c.RA = 2147957248u;
                            func_8004582C(c, m);
                            c.A0 = 65536u; // 0x10000 u32
                            c.A0 = c.A0 | 7281u;
                            c.RA = 2147957260u;
                            func_800474E8(c, m);
                        }
                    }
                }
                // This runs on path 2 whether or not the limit test passed. Bit 0 of the word at
                // +8 of the object's +124 pointer gates the refresh from the 568-byte entry at
                // 0x800B0000+1396.
                c.V0 = mem.ReadU32(c.S2 + 124u);
                c.V0 = mem.ReadU32(c.V0 + 8u);
                c.V0 = c.V0 & 1u;
                if (c.V0 == 0u) {
                    c.A0 = c.S2;
                }
                else {
                    c.A0 = c.S2;
                    // +128 is read again here, so any change the earlier calls made to it is used.
                    c.A2 = mem.ReadU32(c.S2 + 128u);
                    c.V0 = 2148204544u; // 0x800B0000 u32
                    c.V0 = c.V0 + 1396u;
                    c.A2 = c.A2 & 65532u;
                    c.A1 = c.A2 << (int)3;
                    c.A1 = c.A1 + c.A2;
                    c.A1 = c.A1 << (int)3;
                    c.A1 = c.A1 - c.A2;
                    c.A1 = c.A1 << (int)3;
                    c.A1 = c.A1 + c.V0;
                    c.RA = 2147957332u;
                    func_80041E94(c, m);
                    c.A0 = mem.ReadU16(c.S2 + 106u);
                    c.A1 = c.S2;
                    // The top 4 bits of the halfword at +106 become func_80041DA4's first
                    // argument.
                    c.A0 = c.A0 >> (int)12;
                    c.RA = 2147957348u;
                    func_80041DA4(c, m);
                }
            }
            else {
                c.V0 = (uint)((int)c.A1 < 60 ? 1 : 0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 64u);
        c.S3 = mem.ReadU32(c.SP + 60u);
        c.S2 = mem.ReadU32(c.SP + 56u);
        c.S1 = mem.ReadU32(c.SP + 52u);
        c.S0 = mem.ReadU32(c.SP + 48u);
        c.SP = c.SP + 72u;
        return;
    }

    /// <summary>
    /// Sets the low 12 bits of the halfword at A0+2 to 1034 and keeps its top 4 bits (mask 0xF000);
    /// for example, 0x3123 becomes 0x340A.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073A84(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 2u);
        c.V0 = c.V0 & 61440u;
        c.V0 = c.V0 | 1034u;
        mem.WriteU16(c.A0 + 2u, (ushort)c.V0);
    }
    /// <summary>
    /// Same as func_80073A84 but with 1035 (0x40B) in the low 12 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073A9C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 2u);
        c.V0 = c.V0 & 61440u;
        c.V0 = c.V0 | 1035u;
        mem.WriteU16(c.A0 + 2u, (ushort)c.V0);
    }
    /// <summary>
    /// Sets the same 12-bit field to 1036 (0x40C) and writes 14 to A2+8. It then calls
    /// func_80071820 with A0 to A3 unchanged from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073AB4(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.V0 = mem.ReadU16(c.A0 + 2u);
        c.V0 = c.V0 & 61440u;
        c.V0 = c.V0 | 1036u;
        mem.WriteU16(c.A0 + 2u, (ushort)c.V0);
        c.V0 = 14u;
        mem.WriteU32(c.A2 + 8u, c.V0);
        c.RA = 2147957468u;
        func_80071820(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Clears 255 bytes walking down from 0x800F0000−28922. The counter starts at 254 and the loop
    /// stops once it goes negative, so 254 down to 0 gives 255 writes. V0 ends one byte below the
    /// lowest cleared byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073AEC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = 254u;
        c.V0 = 2148466688u; // 0x800F0000 u32
        c.V0 = c.V0 - 28922u;
        while (true) {
            Interrupts.Poll(c, m);
            mem.WriteU8(c.V0, (byte)0);
            c.V1 = c.V1 - 1u;
            if ((int)c.V1 < 0) {
                break;
            }
            c.V0 = c.V0 - 1u;
        }
        c.V0 = c.V0 - 1u;
    }

    /// <summary>
    /// Returns the fixed address 0x800B0000−26584 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073B10(CpuContext c, IMemory m) {
        c.V0 = 2148204544u; // 0x800B0000 u32
        c.V0 = c.V0 - 26584u;
    }
    /// <summary>
    /// Reset routine: it calls func_800116FC and func_80084EA0(4) and zeroes a long run of globals
    /// near 0x800A0000. Between the stores it calls func_8008F0A0 three times with A1 = 0 and A2 =
    /// 12, 12 and 32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073B20(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147957552u;
        func_800116FC(c, m);
        c.A0 = 4u;
        c.RA = 2147957560u;
        func_80084EA0(c, m);
        // A0 and A1 for func_8008F0A0 are loaded before the run of stores. The stores use only At,
        // so the arguments are still intact at the call.
        c.A0 = 2148270080u; // 0x800C0000 u32
        c.A0 = c.A0 - 16000u;
        c.A1 = 0u;
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6464u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5148u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6148u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6344u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6072u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU16(c.At + 5476u, (ushort)0);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5780u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5940u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5504u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5200u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5244u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5144u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5220u, 0u);
        c.A2 = 12u;
        c.RA = 2147957684u;
        func_8008F0A0(c, m);
        c.A0 = 2148270080u; // 0x800C0000 u32
        c.A0 = c.A0 - 27276u;
        c.A1 = 0u;
        c.A2 = 12u;
        c.RA = 2147957704u;
        func_8008F0A0(c, m);
        c.A0 = 2148466688u; // 0x800F0000 u32
        c.A0 = c.A0 - 18036u;
        c.A1 = 0u;
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6156u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5588u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5712u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6172u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5652u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5820u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU16(c.At + 5576u, (ushort)0);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5568u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5636u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU16(c.At + 6032u, (ushort)0);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU16(c.At + 5168u, (ushort)0);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5248u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5224u, 0u);
        c.A2 = 32u;
        c.RA = 2147957828u;
        func_8008F0A0(c, m);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6204u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6128u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6244u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5264u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5308u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5472u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6176u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5680u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5676u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5688u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 6452u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5848u, 0u);
        c.At = 2148139008u; // 0x800A0000 u32
        mem.WriteU32(c.At + 5320u, 0u);
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Passes the pointer global at 0x800A0000+5464 as A3 to func_8005C130, opens it with
    /// OpenTIM_game, and has ReadTIM_game fill a record at SP+16. When that call returns nonzero
    /// and the word at SP+32 is nonzero, LoadImage_game is called with the words at SP+28 and
    /// SP+32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073CBC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A3 = 2148139008u; // 0x800A0000 u32
        c.A3 = mem.ReadU32(c.A3 + 5464u);
        c.SP = c.SP - 48u;
        mem.WriteU32(c.SP + 40u, c.RA);
        c.RA = 2147957972u;
        func_8005C130(c, m);
        // The pointer is reloaded because the preceding call may have overwritten A3.
        c.A0 = 2148139008u; // 0x800A0000 u32
        c.A0 = mem.ReadU32(c.A0 + 5464u);
        c.RA = 2147957988u;
        OpenTIM_game(c, m);
        c.A0 = c.SP + 16u;
        c.RA = 2147957996u;
        ReadTIM_game(c, m);
        if (c.V0 != 0u) {
            c.A1 = mem.ReadU32(c.SP + 32u);
            if (c.A1 != 0u) {
                c.A0 = mem.ReadU32(c.SP + 28u);
                c.RA = 2147958032u;
                LoadImage_game(c, m);
            }
        }
        c.RA = mem.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }
}
