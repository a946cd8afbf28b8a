/*
 * Walks chained records of a shared 52-byte table and tests points against them; the table's base
 * pointer is at 0x800A0000+5260, 16-bit chain heads start at 0x800A0000+5208, each record's next
 * index is at +48, and 0xFFFF ends a chain. func_80055AE8 returns the first record on chain 0 that
 * func_80055A28 accepts. func_80055B9C searches three chains for an aligned record, or else takes
 * the smallest func_80055DE4 result. func_80055DE4 takes the minimum func_8004BD28 result over a
 * record's node list, transforming vertices with the GTE when flagged. func_80055FBC uses
 * func_80055AE8 to keep ten 24-byte slots tied to records, restoring an object's saved words when
 * that fails.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled;
public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Takes x in A0 and y in A1 (low 16 bits, sign-extended before each test) and returns in V0
    /// the address of the first record on chain 0 accepted by func_80055A28, or 0 when the chain is
    /// empty, ends, or reaches an index above 32767.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055AE8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Head index of chain 0 is the halfword at 0x800A0000+5208; 0xFFFF means an empty chain,
        // so the loop is skipped and 0 is returned.
        c.V1 = 2148139008u;
        c.V1 = mem.ReadU16(c.V1 + 5208u);
        // Reserves a 32-byte frame holding S0-S2 and RA so they survive the call to func_80055A28
        // and are restored on every exit.
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        c.V0 = 65535u;
        mem.WriteU32(c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        bool found = false;
        if (c.V1 != c.V0) {
            c.A0 = c.V1 & 65535u;
            while (true) {
                Interrupts.Poll(c, m);
                // Indices above 32767 produce no record (S0 stays 0), which ends the walk with 0.
                c.V0 = 32767u;
                c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                c.S0 = 0u;
                if (c.V0 == 0u) {
                    // Record address is base + index*52: index*3, shifted left 2 gives *12, plus
                    // index gives *13, shifted left 2 gives *52; index 2 gives base+104.
                    c.V0 = c.A0 << 1;
                    c.V0 += c.A0;
                    c.V1 = 2148139008u;
                    c.V1 = mem.ReadU32(c.V1 + 5260u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                }
                if (c.S0 == 0u) {
                    c.A0 = c.S1 << 16;
                    break;
                }
                c.A0 = c.S1 << 16;
                c.A1 = c.S2 << 16;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A1 = (uint)((int)c.A1 >> 16);
                // func_80055A28 receives the sign-extended point plus the record address offset by
                // 4.
                c.A2 = c.S0 + 4u;
                c.RA = 0x80055B64;
                func_80055A28(c, m);
                if (c.V0 != 0u) {
                    c.V0 = c.S0;
                    found = true;
                    break;
                }
                c.V0 = c.S0;
                // The halfword at +48 holds the next record's index; 0xFFFF ends the chain.
                c.V1 = mem.ReadU16(c.S0 + 48u);
                c.V0 = 65535u;
                c.A0 = c.V1 & 65535u;
                if (c.V1 == c.V0) break;
            }
        }
        // Every path without an accepted record, including an empty chain, returns 0.
        if (!found) c.V0 = 0u;
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }



    /// <summary>
    /// Takes three 16-bit arguments in A0, A1 and A2 and returns in V0 either a matching record's
    /// signed halfword at +6 shifted into the upper 16 bits, or the smallest func_80055DE4 result
    /// among tested records, or 0x7FFFFFFF when neither occurs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055B9C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 72u;
        mem.WriteU32(c.SP + 60u, c.S7);
        c.S7 = c.A2;
        mem.WriteU32(c.SP + 48u, c.S4);
        // S4 starts at 0x7FFFFFFF, the largest signed int, so the first func_80055DE4 result below
        // it replaces it; it is the return value when no record matches outright.
        c.S4 = 0x7FFFu; c.S4 <<= 16; c.S4 |= 65535u;
        mem.WriteU32(c.SP + 64u, c.RA);
        mem.WriteU32(c.SP + 56u, c.S6);
        mem.WriteU32(c.SP + 52u, c.S5);
        mem.WriteU32(c.SP + 44u, c.S3);
        mem.WriteU32(c.SP + 40u, c.S2);
        mem.WriteU32(c.SP + 36u, c.S1);
        mem.WriteU32(c.SP + 32u, c.S0);
        // Copies three words from 0x80010000+644 to SP+16..27; each is a chain number whose head
        // index is read at 0x800A0000+5208 plus twice that number.
        c.A3 = 2147549184u;
        c.A3 += 644u;
        c.V0 = mem.ReadU32(c.A3 + 0u);
        c.V1 = mem.ReadU32(c.A3 + 4u);
        c.A2 = mem.ReadU32(c.A3 + 8u);
        mem.WriteU32(c.SP + 16u, c.V0);
        mem.WriteU32(c.SP + 20u, c.V1);
        mem.WriteU32(c.SP + 24u, c.A2);
        // The first and second arguments are cut to signed 16-bit values; 0x0001FFFE becomes -2.
        c.A1 = c.A1 << 16;
        c.S6 = (uint)((int)c.A1 >> 16);
        c.A0 = c.A0 << 16;
        c.S2 = (uint)((int)c.A0 >> 16);
        // S3 is the byte offset of the current chain number in the copied table and takes 0, 4 and
        // 8.
        c.S3 = 0u;
        c.V0 = c.SP + c.S3;
        bool done = false;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.V0 + 16u);
            c.V0 = c.V0 << 1;
            c.At = 2148139008u;
            c.At = c.At + c.V0;
            c.V1 = mem.ReadU16(c.At + 5208u);
            c.V0 = 65535u;
            // A chain whose head is 0xFFFF is skipped and the next chain number is tried.
            if (c.V1 == c.V0) {
                c.V0 = c.S7 << 16;
            } else {
                c.V0 = c.S7 << 16;
                c.S5 = c.S3;
                c.S1 = (uint)((int)c.V0 >> 16);
                c.A0 = c.V1 & 65535u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 32767u;
                    c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                    c.S0 = 0u;
                    if (c.V0 == 0u) {
                        c.V0 = c.A0 << 1;
                        c.V0 += c.A0;
                        c.V1 = 2148139008u;
                        c.V1 = mem.ReadU32(c.V1 + 5260u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.S0 = c.V1 + c.V0;
                    }
                    c.V0 = c.SP + c.S5;
                    if (c.S0 == 0u) break;
                    c.V1 = mem.ReadU32(c.V0 + 16u);
                    // For chain number 3 only records whose halfword at +2 masked with 0xF80
                    // equals 0x480 are considered; on other chains every record is a candidate.
                    c.V0 = 3u;
                    bool candidate = true;
                    if (c.V1 == c.V0) {
                        c.V1 = 1152u;
                        c.V0 = mem.ReadU16(c.S0 + 2u);
                        c.V0 = c.V0 & 3968u;
                        candidate = c.V0 == c.V1;
                    } else {
                        c.V1 = 1152u;
                    }
                    if (candidate) {
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 10u);
                        // Only records whose signed halfword at +10 is greater than the second
                        // argument are tested further.
                        c.V0 = ((int)c.S6 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 != 0u) {
                            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 4u);
                            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 28u);
                            // When +4 equals +28, the record matches if the first argument is
                            // within 8 of that value (absolute difference, so |100-94|=6 passes)
                            // and the third argument lies between the halfwords at +8 and +32.
                            if (c.V1 == c.V0) {
                                c.V0 = c.V1 - c.S2;
                                if ((int)c.V0 < 0) {
                                    c.V0 = ((int)c.V0 < 8) ? 1u : 0u;
                                    c.V0 = c.S2 - c.V1;
                                }
                                c.V0 = ((int)c.V0 < 8) ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 32u);
                                    // The two flags differ when the value is above one bound but
                                    // not above the other: bounds 10 and 20 accept 11 through 20
                                    // but not 10.
                                    c.V1 = ((int)c.V1 < (int)c.S1) ? 1u : 0u;
                                    c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                                    if (c.V1 != c.V0) {
                                        // A match ends both loops and returns the halfword at +6
                                        // in the upper half of V0.
                                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 6u);
                                        c.V0 = c.V0 << 16;
                                        done = true;
                                        break;
                                    }
                                }
                            } else {
                                c.V0 = c.V1 - c.S2;
                                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 32u);
                                c.A0 = c.S2;
                                // When neither bound pair is equal, func_80013BEC tests the first
                                // and third arguments against the record; on a pass func_80055DE4
                                // yields a value kept as the signed minimum in S4.
                                if (c.V1 != c.V0) {
                                    c.A1 = c.S1;
                                    c.A2 = c.S0;
                                    c.RA = 0x80055D68;
                                    func_80013BEC(c, m);
                                    c.A0 = c.S0;
                                    if (c.V0 != 0u) {
                                        c.A1 = c.S2;
                                        c.A2 = c.S1;
                                        c.RA = 0x80055D7C;
                                        func_80055DE4(c, m);
                                        c.V1 = c.V0;
                                        c.V0 = ((int)c.V1 < (int)c.S4) ? 1u : 0u;
                                        if (c.V0 != 0u) c.S4 = c.V1;
                                    }
                                } else {
                                    // When +8 equals +32, the same test runs on the other axis:
                                    // the third argument must be within 8 of +8 and the first must
                                    // lie between +4 and +28.
                                    c.V0 = c.V1 - c.S1;
                                    if ((int)c.V0 < 0) {
                                        c.V0 = ((int)c.V0 < 8) ? 1u : 0u;
                                        c.V0 = c.S1 - c.V1;
                                    }
                                    c.V0 = ((int)c.V0 < 8) ? 1u : 0u;
                                    if (c.V0 != 0u) {
                                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 4u);
                                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 28u);
                                        c.V1 = ((int)c.V1 < (int)c.S2) ? 1u : 0u;
                                        c.V0 = ((int)c.V0 < (int)c.S2) ? 1u : 0u;
                                        if (c.V1 != c.V0) {
                                            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 6u);
                                            c.V0 = c.V0 << 16;
                                            done = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Follows the +48 link; 0xFFFF ends this chain and moves to the next chain
                    // number.
                    c.V1 = mem.ReadU16(c.S0 + 48u);
                    c.V0 = 65535u;
                    c.A0 = c.V1 & 65535u;
                    if (c.V1 == c.V0) break;
                }
                if (done) break;
            }
            c.S3 = c.S3 + 4u;
            // Ends after offsets 0, 4 and 8, that is three chains.
            c.V0 = (c.S3 < 12u) ? 1u : 0u;
            if (c.V0 == 0u) break;
            c.V0 = c.SP + c.S3;
        }
        if (!done) {
            c.V0 = c.SP + c.S3;
            // Without a direct match, V0 is the minimum collected from func_80055DE4, or
            // 0x7FFFFFFF if no record reached that call.
            c.V0 = c.S4;
        }
        c.RA = mem.ReadU32(c.SP + 64u);
        c.S7 = mem.ReadU32(c.SP + 60u);
        c.S6 = mem.ReadU32(c.SP + 56u);
        c.S5 = mem.ReadU32(c.SP + 52u);
        c.S4 = mem.ReadU32(c.SP + 48u);
        c.S3 = mem.ReadU32(c.SP + 44u);
        c.S2 = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
    }



    /// <summary>
    /// Takes a record address in A0 and a point in A1 and A2, and returns in V0 the smallest signed
    /// func_8004BD28 result over the nodes linked from the record's word at +44 that pass
    /// func_80013BEC, or 0x7FFFFFFF when the list is empty or no node passes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055DE4(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 184u;
        mem.WriteU32(c.SP + 176u, c.RA);
        mem.WriteU32(c.SP + 172u, c.S5);
        mem.WriteU32(c.SP + 168u, c.S4);
        mem.WriteU32(c.SP + 164u, c.S3);
        mem.WriteU32(c.SP + 160u, c.S2);
        mem.WriteU32(c.SP + 156u, c.S1);
        mem.WriteU32(c.SP + 152u, c.S0);
        // The point is kept as halfwords at SP+72 and SP+76; that stack address is the first
        // argument handed to func_8004BD28.
        mem.WriteU16(c.SP + 72u, (ushort)c.A1);
        mem.WriteU16(c.SP + 76u, (ushort)c.A2);
        // The halfword at +50 is a one-based index of a related record; 0, or an index-1 above
        // 32767, leaves S3 at 0. A value of 3 gives S3 = base+104.
        c.V0 = mem.ReadU16(c.A0 + 50u);
        c.S3 = 0u;
        c.S2 = 0x7FFFu; c.S2 <<= 16; c.S2 |= 65535u;
        if (c.V0 != 0u) {
            c.V0 = c.V0 - 1u;
            c.A3 = c.V0 & 65535u;
            c.V0 = 32767u;
            c.V0 = (c.V0 < c.A3) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = c.A3 << 1;
            } else {
                c.V0 = c.A3 << 1;
                c.V0 = c.V0 + c.A3;
                c.V1 = 2148139008u;
                c.V1 = mem.ReadU32(c.V1 + 5260u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A3;
                c.V0 = c.V0 << 2;
                c.S3 = c.V1 + c.V0;
            }
        }
        // S1 walks a node list whose first word links to the next node; the vertex data passed on
        // starts at node+4, with four 8-byte entries ending at +35.
        c.S1 = mem.ReadU32(c.A0 + 44u);
        if (c.S1 == 0u) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            c.S5 = c.A1 << 16;
            c.S4 = c.A2 << 16;
            while (true) {
                Interrupts.Poll(c, m);
                // When bits 0x3000 of the related record's word at +32 equal 0x2000, the node's
                // vertices are first transformed by that record; otherwise the node is tested as
                // stored.
                c.V0 = mem.ReadU32(c.S3 + 32u);
                c.V1 = 8192u;
                c.V0 = c.V0 & 12288u;
                c.A0 = (uint)((int)c.S5 >> 16);
                if (c.V0 == c.V1) {
                    c.A0 = c.S3;
                    c.RA = 0x80055E88;
                    // SetRotMatrix and SetTransMatrix load the matrix at S3 into the GTE for the
                    // four RotTrans calls, each writing a 16-byte result of 32-bit x, y, z at
                    // SP+80, 96, 112 and 128, with the flag at SP+144.
                    SetRotMatrix(c, m);
                    c.A0 = c.S3;
                    c.RA = 0x80055E90;
                    SetTransMatrix(c, m);
                    c.A0 = c.S1 + 4u;
                    c.A1 = c.SP + 80u;
                    c.A2 = c.SP + 144u;
                    c.RA = 0x80055EA0;
                    RotTrans(c, m);
                    c.A0 = c.S1 + 12u;
                    c.A1 = c.SP + 96u;
                    c.A2 = c.SP + 144u;
                    c.RA = 0x80055EB0;
                    RotTrans(c, m);
                    c.A0 = c.S1 + 20u;
                    c.A1 = c.SP + 112u;
                    c.A2 = c.SP + 144u;
                    c.RA = 0x80055EC0;
                    RotTrans(c, m);
                    c.A0 = c.S1 + 28u;
                    c.A1 = c.SP + 128u;
                    c.A2 = c.SP + 144u;
                    c.RA = 0x80055ED0;
                    RotTrans(c, m);
                    c.V0 = mem.ReadU32(c.SP + 80u);
                    c.V1 = mem.ReadU32(c.SP + 84u);
                    c.A3 = mem.ReadU32(c.SP + 88u);
                    c.T0 = mem.ReadU32(c.SP + 96u);
                    c.T1 = mem.ReadU32(c.SP + 100u);
                    c.T2 = mem.ReadU32(c.SP + 104u);
                    c.T3 = mem.ReadU32(c.SP + 112u);
                    c.T4 = mem.ReadU32(c.SP + 116u);
                    c.T5 = mem.ReadU32(c.SP + 120u);
                    c.T6 = mem.ReadU32(c.SP + 128u);
                    c.T7 = mem.ReadU32(c.SP + 132u);
                    c.S0 = mem.ReadU32(c.SP + 136u);
                    c.A0 = (uint)((int)c.S5 >> 16);
                    c.A1 = (uint)((int)c.S4 >> 16);
                    c.A2 = c.SP + 16u;
                    // Packs the low 16 bits of each transformed x, y and z into 8-byte entries at
                    // SP+20, 28, 36 and 44, so SP+16 can be passed in place of the node with
                    // vertices at the same +4 offset.
                    mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                    mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
                    mem.WriteU16(c.SP + 0x18u, (ushort)c.A3);
                    mem.WriteU16(c.SP + 0x1Cu, (ushort)c.T0);
                    mem.WriteU16(c.SP + 0x1Eu, (ushort)c.T1);
                    mem.WriteU16(c.SP + 0x20u, (ushort)c.T2);
                    mem.WriteU16(c.SP + 0x24u, (ushort)c.T3);
                    mem.WriteU16(c.SP + 0x26u, (ushort)c.T4);
                    mem.WriteU16(c.SP + 0x28u, (ushort)c.T5);
                    mem.WriteU16(c.SP + 0x2Cu, (ushort)c.T6);
                    mem.WriteU16(c.SP + 0x2Eu, (ushort)c.T7);
                    mem.WriteU16(c.SP + 0x30u, (ushort)c.S0);
                    c.RA = 0x80055F40;
                    func_80013BEC(c, m);
                    c.A0 = c.SP + 72u;
                    // On a pass, func_8004BD28 gets the point and the transformed vertices at
                    // SP+20; the other branch passes the node's own vertices at +4.
                    if (c.V0 != 0u) c.A1 = c.SP + 20u;
                } else {
                    c.A1 = (uint)((int)c.S4 >> 16);
                    c.A2 = c.S1;
                    c.RA = 0x80055F5C;
                    func_80013BEC(c, m);
                    c.A0 = c.SP + 72u;
                    if (c.V0 != 0u) c.A1 = c.S1 + 4u;
                }
                if (c.V0 != 0u) {
                    c.RA = 0x80055F70;
                    func_8004BD28(c, m);
                    c.V1 = c.V0;
                    // Signed compare keeps the smallest result in S2; results 500 then 300 leave
                    // 300.
                    c.V0 = ((int)c.V1 < (int)c.S2) ? 1u : 0u;
                    if (c.V0 != 0u) c.S2 = c.V1;
                }
                // Moves to the next node; a zero link word ends the walk.
                c.S1 = mem.ReadU32(c.S1 + 0u);
                if (c.S1 == 0u) break;
                c.V0 = c.S2;
            }
            c.V0 = c.S2;
        }
        c.RA = mem.ReadU32(c.SP + 176u);
        c.S5 = mem.ReadU32(c.SP + 172u);
        c.S4 = mem.ReadU32(c.SP + 168u);
        c.S3 = mem.ReadU32(c.SP + 164u);
        c.S2 = mem.ReadU32(c.SP + 160u);
        c.S1 = mem.ReadU32(c.SP + 156u);
        c.S0 = mem.ReadU32(c.SP + 152u);
        c.SP = c.SP + 184u;
    }

    /// <summary>
    /// Takes no arguments; for each of ten 24-byte slots at 0x800A2CB4 with a nonzero first byte it
    /// checks the object at the slot's +4, then clears the slot or updates its cached records at +8
    /// and +12 and its saved words at +16 and +20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055FBC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 0u;
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        mem.WriteU32(c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = 2148139008u;
            c.V0 = c.V0 + 11444u;
            // S1 advances 24 per slot, so slot 3 starts at 0x800A2CB4+72.
            c.S0 = c.S1 + c.V0;
            c.V0 = mem.ReadU8(c.S0 + 0u);
            if (c.V0 != 0u) {
                c.V1 = mem.ReadU32(c.S0 + 4u);
                c.V0 = mem.ReadU32(c.V1 + 60u);
                // A negative word at object+60 just clears the slot's active byte without
                // restoring anything.
                if ((int)c.V0 < 0) {
                    mem.WriteU8(c.S0 + 0u, 0);
                } else {
                    // The first test point is 24 below the halfwords at object+66 and +74, which
                    // lie inside the words at +64 and +72 that the slot saves and restores;
                    // func_80013BEC checks it against the record cached at +8.
                    c.A0 = (uint)(short)mem.ReadU16(c.V1 + 66u);
                    c.A1 = (uint)(short)mem.ReadU16(c.V1 + 74u);
                    c.A2 = mem.ReadU32(c.S0 + 8u);
                    c.A0 = c.A0 - 24u;
                    c.A1 = c.A1 - 24u;
                    c.RA = 0x8005602C;
                    func_80013BEC(c, m);
                    bool restore = false;
                    // If the cached record fails, func_80055AE8 searches chain 0 again and its
                    // result is cached even when 0; a 0 means no record there accepts the point,
                    // so the object is restored.
                    if (c.V0 == 0u) {
                        c.V0 = mem.ReadU32(c.S0 + 4u);
                        c.A0 = mem.ReadU16(c.V0 + 66u);
                        c.A1 = mem.ReadU16(c.V0 + 74u);
                        c.A0 = c.A0 - 24u;
                        c.A0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.A1 = c.A1 - 24u;
                        c.A1 = c.A1 << 16;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        c.RA = 0x80056060;
                        func_80055AE8(c, m);
                        mem.WriteU32(c.S0 + 8u, c.V0);
                        if (c.V0 == 0u) {
                            c.V1 = mem.ReadU32(c.S0 + 4u);
                            restore = true;
                        }
                    }
                    if (!restore) {
                        c.V0 = mem.ReadU32(c.S0 + 4u);
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 66u);
                        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 74u);
                        c.A2 = mem.ReadU32(c.S0 + 12u);
                        // The second test point is 24 above the same halfwords and is checked
                        // against the record cached at +12 in the same way.
                        c.A0 = c.A0 + 24u;
                        c.A1 = c.A1 + 24u;
                        c.RA = 0x80056094;
                        func_80013BEC(c, m);
                        if (c.V0 == 0u) {
                            c.V0 = mem.ReadU32(c.S0 + 4u);
                            c.A0 = mem.ReadU16(c.V0 + 66u);
                            c.A1 = mem.ReadU16(c.V0 + 74u);
                            c.A0 = c.A0 + 24u;
                            c.A0 = c.A0 << 16;
                            c.A0 = (uint)((int)c.A0 >> 16);
                            c.A1 = c.A1 + 24u;
                            c.A1 = c.A1 << 16;
                            c.A1 = (uint)((int)c.A1 >> 16);
                            c.RA = 0x800560C8;
                            func_80055AE8(c, m);
                            mem.WriteU32(c.S0 + 12u, c.V0);
                            if (c.V0 == 0u) {
                                c.V1 = mem.ReadU32(c.S0 + 4u);
                                restore = true;
                            }
                        }
                    }
                    if (!restore) {
                        // With both points accepted, the object is still restored when the
                        // absolute values of the words at +76 and +80 are both below 3276; -3000
                        // and 100 both pass.
                        c.V1 = mem.ReadU32(c.S0 + 4u);
                        c.V0 = mem.ReadU32(c.V1 + 76u);
                        if ((int)c.V0 < 0) c.V0 = 0u - c.V0;
                        c.V0 = ((int)c.V0 < 3276) ? 1u : 0u;
                        if (c.V0 != 0u) {
                            c.V0 = mem.ReadU32(c.V1 + 80u);
                            if ((int)c.V0 < 0) c.V0 = 0u - c.V0;
                            c.V0 = ((int)c.V0 < 3276) ? 1u : 0u;
                            restore = c.V0 != 0u;
                        }
                    }
                    // Restoring writes the saved words back to object+64 and +72, zeroes +76 and
                    // +84, and clears the slot's active byte.
                    if (restore) {
                        c.V0 = mem.ReadU32(c.S0 + 16u);
                        mem.WriteU32(c.V1 + 64u, c.V0);
                        c.V1 = mem.ReadU32(c.S0 + 4u);
                        c.V0 = mem.ReadU32(c.S0 + 20u);
                        mem.WriteU32(c.V1 + 72u, c.V0);
                        c.V0 = mem.ReadU32(c.S0 + 4u);
                        mem.WriteU32(c.V0 + 76u, 0u);
                        c.V0 = mem.ReadU32(c.S0 + 4u);
                        mem.WriteU32(c.V0 + 84u, 0u);
                        mem.WriteU8(c.S0 + 0u, 0);
                    } else {
                        // Otherwise the current words at object+64 and +72 become the values a
                        // later restore writes back.
                        c.V0 = mem.ReadU32(c.S0 + 4u);
                        c.V1 = mem.ReadU32(c.S0 + 4u);
                        c.V0 = mem.ReadU32(c.V0 + 64u);
                        mem.WriteU32(c.S0 + 16u, c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 72u);
                        mem.WriteU32(c.S0 + 20u, c.V0);
                    }
                }
            }
            c.S2 = c.S2 + 1u;
            // S2 counts slots 0 through 9.
            c.V0 = ((int)c.S2 < 10) ? 1u : 0u;
            if (c.V0 == 0u) break;
            c.S1 = c.S1 + 24u;
        }
        c.S1 = c.S1 + 24u;
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
