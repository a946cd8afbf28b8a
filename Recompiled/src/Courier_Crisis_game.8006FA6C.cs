/*
 * Unlinks the node stored at P+136 (P is the word at global +6388) from one bucket list, then
 * creates a new object and places it, with helper nodes for it. The first step clamps the bucket
 * index at P+102. If P+136 holds a node tagged 1026, that node is unlinked from the list whose
 * head index sits at +10 of a 16-byte entry in the table at Q+72 (Q is the word at global +3500),
 * handed to func_80014338, and P+136 is cleared. Next, func_8002B224 supplies a new object, which
 * gets a 16.16 position built from P's coordinates, sine and cosine terms, and the records passed
 * in A2 and A3. The object is pushed onto the same list and stored back in P+136. Nodes are
 * 52-byte slots of a pool at global +5260, taken from a free list at global +5988; V0 is 0 on both
 * return paths.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006FA6C(CpuContext c, IMemory m)
    {
        // All reads and writes go through this cast view of memory, while called functions receive
        // the original m.
        PSMemory a = (PSMemory)m;
        c.A0 = 2148139008u;
        c.A0 = a.ReadU32(c.A0 + 6388u);
        c.V0 = 2148139008u;
        c.V0 = a.ReadU32(c.V0 + 3500u);
        // The frame is 104 bytes. RA and S0–S6 are saved at SP+72..100 and restored from the same
        // slots at the end. SP+16..36 carry extra call arguments, SP+40..60 hold two small
        // vectors, and SP+64 holds the pointer to the node most recently popped from the free
        // list.
        c.SP = c.SP - 104u;
        a.WriteU32(c.SP + 100u, c.RA);
        a.WriteU32(c.SP + 96u, c.S6);
        a.WriteU32(c.SP + 92u, c.S5);
        a.WriteU32(c.SP + 88u, c.S4);
        a.WriteU32(c.SP + 84u, c.S3);
        a.WriteU32(c.SP + 80u, c.S2);
        a.WriteU32(c.SP + 76u, c.S1);
        a.WriteU32(c.SP + 72u, c.S0);
        // The halfword at P+102 is sign-extended and then compared unsigned against the word at
        // Q+68. An index that is not below the limit is replaced by the word at global +6156. A
        // negative index becomes huge after sign extension and is also replaced. Example: with a
        // limit of 8, index 8 is reset and index 7 is kept.
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 102u);
        c.V0 = a.ReadU32(c.V0 + 68u);
        // The incoming A2 and A3 move to S3 and S2 because the calls below reuse the argument
        // registers. S3 is read as signed halfwords at +2 and +4, and S2 as signed bytes at
        // +1..+3.
        c.S3 = c.A2;
        c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
        c.S2 = c.A3;
        if (c.V1 == 0u)
        {
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0 + 6156u);
            a.WriteU16(c.A0 + 102u, (ushort)(c.V0 & 0xFFFFu));
        }
        c.A0 = 2148139008u;
        c.A0 = a.ReadU32(c.A0 + 6388u);
        // A zero at P+136 means there is no current node, so the whole unlink step is skipped.
        c.S1 = a.ReadU32(c.A0 + 136u);
        c.V1 = 1026u;
        if (c.S1 != 0u)
        {
            c.V0 = a.ReadU16(c.S1 + 2u);
            // The low 12 bits of halfword +2 act as a tag. Only tag 1026, the same value later
            // passed to func_80076D38, is unlinked. Any other tag skips the unlink, the call to
            // func_80014338 and the clearing of P+136.
            c.V0 = c.V0 & 4095u;
            if (c.V0 == c.V1)
            {
                c.V1 = 2148139008u;
                c.V1 = a.ReadU32(c.V1 + 3500u);
                // The entry address is word Q+72 plus index*16, and halfword +10 of the entry is
                // the index of the list's first node. Example: index 3 gives the entry at offset
                // 48.
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 102u);
                c.V1 = a.ReadU32(c.V1 + 72u);
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + c.V1;
                c.A0 = a.ReadU16(c.V0 + 10u);
                c.V0 = 32767u;
                // An index above 32767, such as the 65535 written below for a missing node,
                // decodes to a null pointer. Any other index becomes pool base plus index*52,
                // built as ((i*3)*4+i)*4. Example: i=2 gives 6, then 24, then 26, then 104.
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                c.S1 = 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A0 << 1;
                    c.V1 = 2148139008u;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = a.ReadU32(c.V1 + 5260u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S1 = c.V1 + c.V0;
                }
                // An empty list leaves nothing to unlink, so control goes straight to the call on
                // the node.
                if (c.S1 == 0u)
                {
                    c.A0 = 0u;
                }
                else
                {
                    // During the walk, A0 is the previous node (0 while at the head) and S1 is the
                    // current one. The loop does not change the P, Q, pool base and constants, so
                    // they are loaded once into A1, A3, A2, T1 and T0.
                    c.A0 = 0u;
                    c.T1 = 1026u;
                    c.A1 = 2148139008u;
                    c.A1 = a.ReadU32(c.A1 + 6388u);
                    c.A3 = 2148139008u;
                    c.A3 = a.ReadU32(c.A3 + 3500u);
                    c.T0 = 32767u;
                    c.A2 = 2148139008u;
                    c.A2 = a.ReadU32(c.A2 + 5260u);
                    do
                    {
                        // Polling on every pass lets pending interrupts run even when the chain is
                        // long.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU16(c.S1 + 2u);
                        c.V0 = c.V0 & 4095u;
                        // A node matches only if it carries tag 1026 and is the exact pointer held
                        // at P+136. On a match its next index (halfword +0) is spliced into the
                        // previous node's +0, or into the entry's head field when it was first.
                        // Because of the break, at most one node is removed.
                        if (c.V0 == c.T1)
                        {
                            c.V0 = a.ReadU32(c.A1 + 136u);
                            if (c.S1 == c.V0)
                            {
                                if (c.A0 != 0u)
                                {
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = a.ReadU16(c.S1);
                                    a.WriteU16(c.A0, (ushort)(c.V0 & 0xFFFFu));
                                }
                                else
                                {
                                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 102u);
                                    c.V1 = a.ReadU32(c.A3 + 72u);
                                    c.A0 = a.ReadU16(c.S1);
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V0 + c.V1;
                                    a.WriteU16(c.V0 + 10u, (ushort)(c.A0 & 0xFFFFu));
                                }
                                break;
                            }
                        }
                        // With no match, the current node becomes the previous one and its next
                        // index is decoded the same way as the head. An index above 32767 yields 0
                        // and ends the loop, so a walk that finds no match leaves the list
                        // unchanged.
                        c.V1 = a.ReadU16(c.S1);
                        c.V0 = (uint)(c.T0 < c.V1 ? 1 : 0);
                        c.A0 = c.S1;
                        if (c.V0 != 0u)
                        {
                            c.V0 = 0u;
                        }
                        else
                        {
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.A2 + c.V0;
                        }
                        c.S1 = c.V0;
                    } while (c.S1 != 0u);
                }
                // The node at P+136 is passed to func_80014338 whether or not it was found in the
                // list, and P+136 is then set to zero.
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 6388u);
                c.A0 = a.ReadU32(c.V0 + 136u);
                c.RA = 2147941404u;
                func_80014338(c, m);
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 6388u);
                a.WriteU32(c.V0 + 136u, 0u);
            }
        }
        c.RA = 2147941428u;
        // The object returned in V0 becomes S1. If it is zero, everything below is skipped and the
        // function returns with V0 still 0.
        func_8002B224(c, m);
        c.S1 = c.V0;
        c.V0 = 0u;
        if (c.S1 != 0u)
        {
            // The sign of byte S2+3 selects one of two mirrored formulas. When it is negative, the
            // scaled sine and cosine terms are subtracted from P+64 and P+72; otherwise they are
            // added.
            c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 3u);
            if ((int)c.V0 < 0)
            {
                // The angle is the halfword at global +6032, shifted left 16 and then
                // arithmetically right 20. This sign-extends it and divides by 16, rounding toward
                // minus infinity. Examples: 0x0100 gives 16 and 0xFFF0 gives -1.
                c.A0 = 2148139008u;
                c.A0 = a.ReadU16(c.A0 + 6032u);
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 20);
                c.RA = 2147941480u;
                rsin(c, m);
                // The result shifted left 4 is multiplied by 1048576 in 64 bits. Adding LO>>16 to
                // HI<<16 keeps bits 16..47, which is the product shifted right 16 and truncated to
                // 32 bits. Example: a result of 4096 gives 65536*1048576 = 2^36, which becomes
                // 2^20.
                c.V0 = c.V0 << 4;
                c.T2 = 1048576u;
                long ln1 = (long)(int)c.V0 * (long)(int)c.T2;
                c.LO = (uint)ln1;
                c.HI = (uint)(ln1 >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.S0 = c.T4 + c.T5;
                c.A0 = 2148139008u;
                c.A0 = a.ReadU16(c.A0 + 6032u);
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 20);
                c.RA = 2147941536u;
                rcos(c, m);
                // The cross term is (rcos<<4) times ((short S3+2 minus sbyte S2+1)<<16), again
                // keeping the middle 32 bits. Example: cos 4096 and a difference of 2 give
                // 2^16*2^17 >> 16 = 131072.
                c.V1 = (uint)(short)a.ReadU16(c.S3 + 2u);
                c.A0 = (uint)(sbyte)a.ReadU8(c.S2 + 1u);
                c.V0 = c.V0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 16;
                long ln2 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)ln2;
                c.HI = (uint)(ln2 >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.A3 = c.T4 + c.T5;
                c.A1 = 2148139008u;
                c.A1 = a.ReadU32(c.A1 + 6388u);
                c.A0 = 2148139008u;
                c.A0 = a.ReadU16(c.A0 + 6032u);
                c.A2 = (uint)(short)a.ReadU16(c.S3 + 4u);
                c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 2u);
                // P+64, +68 and +72 hold base coordinates in the same 16.16 scale. S6 is P+64
                // minus the sine term plus the cross term. S4 is P+68 plus ((sbyte S2+2 minus
                // short S3+4)<<16) and has no trigonometric part.
                c.V1 = a.ReadU32(c.A1 + 64u);
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 20);
                c.A1 = a.ReadU32(c.A1 + 68u);
                c.V0 = c.V0 - c.A2;
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 - c.S0;
                c.S6 = c.V1 + c.A3;
                c.S4 = c.A1 + c.V0;
                c.RA = 2147941644u;
                rcos(c, m);
                // The third coordinate mirrors the first with sine and cosine swapped and the byte
                // difference negated. S5 = P+72 minus the cosine term plus sin·(sbyte S2+1 minus
                // short S3+2).
                c.V0 = c.V0 << 4;
                c.T2 = 1048576u;
                long ln3 = (long)(int)c.V0 * (long)(int)c.T2;
                c.LO = (uint)ln3;
                c.HI = (uint)(ln3 >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.S0 = c.T4 + c.T5;
                c.A0 = 2148139008u;
                c.A0 = a.ReadU16(c.A0 + 6032u);
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 20);
                c.RA = 2147941700u;
                rsin(c, m);
                c.A0 = (uint)(short)a.ReadU16(c.S3 + 2u);
                c.V1 = (uint)(sbyte)a.ReadU8(c.S2 + 1u);
                c.V0 = c.V0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 16;
                long ln4 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)ln4;
                c.HI = (uint)(ln4 >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V1 = c.T4 + c.T5;
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 6388u);
                c.V0 = a.ReadU32(c.V0 + 72u);
                c.V0 = c.V0 - c.S0;
            }
            else
            {
                // This branch computes the same terms as the one above. The only difference is
                // that the 1048576-scaled sine and cosine terms are added to P+64 and P+72.
                c.A0 = 2148139008u;
                c.A0 = a.ReadU16(c.A0 + 6032u);
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 20);
                c.RA = 2147941792u;
                rsin(c, m);
                c.V0 = c.V0 << 4;
                c.T2 = 1048576u;
                long ln5 = (long)(int)c.V0 * (long)(int)c.T2;
                c.LO = (uint)ln5;
                c.HI = (uint)(ln5 >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.S0 = c.T4 + c.T5;
                c.A0 = 2148139008u;
                c.A0 = a.ReadU16(c.A0 + 6032u);
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 20);
                c.RA = 2147941848u;
                rcos(c, m);
                c.V1 = (uint)(short)a.ReadU16(c.S3 + 2u);
                c.A0 = (uint)(sbyte)a.ReadU8(c.S2 + 1u);
                c.V0 = c.V0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 16;
                long ln6 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)ln6;
                c.HI = (uint)(ln6 >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.A3 = c.T4 + c.T5;
                c.A1 = 2148139008u;
                c.A1 = a.ReadU32(c.A1 + 6388u);
                c.A0 = 2148139008u;
                c.A0 = a.ReadU16(c.A0 + 6032u);
                c.A2 = (uint)(short)a.ReadU16(c.S3 + 4u);
                c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 2u);
                c.V1 = a.ReadU32(c.A1 + 64u);
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 20);
                c.A1 = a.ReadU32(c.A1 + 68u);
                c.V0 = c.V0 - c.A2;
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 + c.S0;
                c.S6 = c.V1 + c.A3;
                c.S4 = c.A1 + c.V0;
                c.RA = 2147941956u;
                rcos(c, m);
                c.V0 = c.V0 << 4;
                c.T2 = 1048576u;
                long ln7 = (long)(int)c.V0 * (long)(int)c.T2;
                c.LO = (uint)ln7;
                c.HI = (uint)(ln7 >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.S0 = c.T4 + c.T5;
                c.A0 = 2148139008u;
                c.A0 = a.ReadU16(c.A0 + 6032u);
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 20);
                c.RA = 2147942012u;
                rsin(c, m);
                c.A0 = (uint)(short)a.ReadU16(c.S3 + 2u);
                c.V1 = (uint)(sbyte)a.ReadU8(c.S2 + 1u);
                c.V0 = c.V0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 16;
                long ln8 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)ln8;
                c.HI = (uint)(ln8 >> 32);
                c.T4 = c.LO;
                c.T5 = c.HI;
                c.T4 = c.T4 >> 16;
                c.T5 = c.T5 << 16;
                c.V1 = c.T4 + c.T5;
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 6388u);
                c.V0 = a.ReadU32(c.V0 + 72u);
                c.V0 = c.V0 + c.S0;
            }
            c.S5 = c.V0 + c.V1;
            c.A0 = 2148139008u;
            // func_80076D38 receives the word at global +6264, 14, 1026 and 1536 in A0–A3. Stack
            // slots SP+16..36 supply further arguments: 0, the three coordinates, 0 and the new
            // object S1. Halfword +38 of the object is zeroed first.
            c.A0 = a.ReadU32(c.A0 + 6264u);
            c.A1 = 14u;
            c.A2 = 1026u;
            c.A3 = 1536u;
            a.WriteU16(c.S1 + 38u, 0);
            a.WriteU32(c.SP + 16u, 0u);
            a.WriteU32(c.SP + 20u, c.S6);
            a.WriteU32(c.SP + 24u, c.S4);
            a.WriteU32(c.SP + 28u, c.S5);
            a.WriteU32(c.SP + 32u, 0u);
            a.WriteU32(c.SP + 36u, c.S1);
            c.RA = 2147942136u;
            func_80076D38(c, m);
            // Halfword +50 of the object holds a pool index plus one, with 0 meaning no node. If
            // it is nonzero, the existing node is decoded into S2, and the same above-32767 test
            // applies after subtracting 1.
            c.V0 = a.ReadU16(c.S1 + 50u);
            if (c.V0 != 0u)
            {
                c.V0 = c.V0 - 1u;
                c.A0 = c.V0 & 65535u;
                c.V0 = 32767u;
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                c.S2 = 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A0 << 1;
                    c.V1 = 2148139008u;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = a.ReadU32(c.V1 + 5260u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S2 = c.V1 + c.V0;
                }
            }
            else
            {
                c.V0 = c.V0 - 1u;
                c.A0 = 2148139008u;
                // Zero is read from global +5988 when the free list is empty, and func_8008F010 is
                // then called with an address and 1.
                c.A0 = a.ReadU32(c.A0 + 5988u);
                if (c.A0 == 0u)
                {
                    c.A0 = 2148466688u;
                    c.A0 = c.A0 - 28352u;
                    c.A1 = 1u;
                    c.RA = 2147942444u;
                    func_8008F010(c, m);
                }
                else
                {
                    // Popping a node replaces the free-list head with the node's first word and
                    // decrements the counter at global +6312. All 13 words (the full 52-byte slot)
                    // are then zeroed through the pointer kept at SP+64.
                    c.V1 = a.ReadU32(c.A0);
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 6312u);
                    a.WriteU32(c.SP + 64u, c.A0);
                    c.V0 = c.V0 - 1u;
                    c.At = 2148139008u;
                    a.WriteU32(c.At + 5988u, c.V1);
                    c.At = 2148139008u;
                    a.WriteU32(c.At + 6312u, c.V0);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 4u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 8u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 12u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 16u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 20u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 24u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 28u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 32u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 36u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 40u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 44u, 0u);
                    c.T2 = a.ReadU32(c.SP + 64u);
                    a.WriteU32(c.T2 + 48u, 0u);
                }
                // The pointer is turned back into index+1 for +50. Its offset from the pool base
                // is multiplied by the constant, the low word is arithmetically shifted right by
                // 2, and 1 is added. Example: offset 104 gives LO 8, then 2, then 3 is stored.
                // Decoding subtracts 1 and gets back to slot 2.
                c.S2 = a.ReadU32(c.SP + 64u);
                c.V1 = 3303800832u;
                if (c.S2 != 0u)
                {
                    c.V1 = c.V1 | 20165u;
                    c.V0 = 2148139008u;
                    c.V0 = a.ReadU32(c.V0 + 5260u);
                    long ln9 = (long)((int)c.S2 - (int)c.V0) * (long)(int)c.V1;
                    c.LO = (uint)ln9;
                    c.HI = (uint)(ln9 >> 32);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 2);
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.S1 + 50u, (ushort)(c.V0 & 0xFFFFu));
                }
                else
                {
                    a.WriteU16(c.S1 + 50u, 0);
                }
                c.V0 = 96u;
                // Byte +33 of the node is set to 96.
                a.WriteU8(c.S2 + 33u, (byte)(c.V0 & 0xFFu));
            }
            // RotMatrix fills node S2 from the all-zero angle vector at SP+56..60. TransMatrix
            // then sets its translation from the integer parts (>>16) of S6, S4 and S5 stored at
            // SP+40..48. Example: S6 = 0x00030000 gives 3.
            c.A0 = c.SP + 56u;
            c.A1 = c.S2;
            a.WriteU16(c.SP + 56u, 0);
            a.WriteU16(c.SP + 58u, 0);
            a.WriteU16(c.SP + 60u, 0);
            c.RA = 2147942536u;
            RotMatrix(c, m);
            c.A0 = c.S2;
            c.A1 = c.SP + 40u;
            c.V0 = (uint)((int)c.S6 >> 16);
            a.WriteU32(c.SP + 40u, c.V0);
            c.V0 = (uint)((int)c.S4 >> 16);
            a.WriteU32(c.SP + 44u, c.V0);
            c.V0 = (uint)((int)c.S5 >> 16);
            a.WriteU32(c.SP + 48u, c.V0);
            c.RA = 2147942572u;
            TransMatrix(c, m);
            // Field +50 is rewritten on both paths, so a stored index that decoded to no node is
            // replaced by 0.
            c.V1 = 3303800832u;
            if (c.S2 != 0u)
            {
                c.V1 = c.V1 | 20165u;
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 5260u);
                long ln10 = (long)((int)c.S2 - (int)c.V0) * (long)(int)c.V1;
                c.LO = (uint)ln10;
                c.HI = (uint)(ln10 >> 32);
                c.T2 = c.LO;
                c.V0 = (uint)((int)c.T2 >> 2);
                c.V0 = c.V0 + 1u;
                a.WriteU16(c.S1 + 50u, (ushort)(c.V0 & 0xFFFFu));
            }
            else
            {
                a.WriteU16(c.S1 + 50u, 0);
            }
            // S1 is pushed onto the current entry's list. Its +0 takes the old head index and its
            // +18 takes P+102 minus 16384, truncated to 16 bits (index 5 gives 0xC005). The entry
            // head then receives S1's 0-based pool index, unlike the +1 form in +50, or 65535 when
            // S1 is zero.
            c.A0 = 2148139008u;
            c.A0 = a.ReadU32(c.A0 + 6388u);
            c.A1 = 2148139008u;
            c.A1 = a.ReadU32(c.A1 + 3500u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 102u);
            c.V1 = a.ReadU32(c.A1 + 72u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU16(c.V0 + 10u);
            a.WriteU16(c.S1 + 0u, (ushort)(c.V0 & 0xFFFFu));
            c.V0 = a.ReadU16(c.A0 + 102u);
            c.V0 = c.V0 - 16384u;
            a.WriteU16(c.S1 + 18u, (ushort)(c.V0 & 0xFFFFu));
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 102u);
            c.V1 = a.ReadU32(c.A1 + 72u);
            c.V0 = c.V0 << 4;
            c.A0 = c.V0 + c.V1;
            if (c.S1 != 0u)
            {
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 5260u);
                c.V1 = 3303800832u;
                c.V1 = c.V1 | 20165u;
                long ln11 = (long)((int)c.S1 - (int)c.V0) * (long)(int)c.V1;
                c.LO = (uint)ln11;
                c.HI = (uint)(ln11 >> 32);
                c.T2 = c.LO;
                c.V0 = (uint)((int)c.T2 >> 2);
            }
            else
            {
                c.V0 = 65535u;
            }
            a.WriteU16(c.A0 + 10u, (ushort)(c.V0 & 0xFFFFu));
            // The new object becomes P+136 before the second node is taken from the free list. The
            // pop is the same as the one above.
            c.V0 = 2148139008u;
            c.V0 = a.ReadU32(c.V0 + 6388u);
            c.A0 = 2148139008u;
            c.A0 = a.ReadU32(c.A0 + 5988u);
            if (c.A0 == 0u)
            {
                a.WriteU32(c.V0 + 136u, c.S1);
                c.A0 = 2148466688u;
                c.A0 = c.A0 - 28352u;
                c.A1 = 1u;
                c.RA = 2147942992u;
                func_8008F010(c, m);
            }
            else
            {
                a.WriteU32(c.V0 + 136u, c.S1);
                c.V1 = a.ReadU32(c.A0);
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 6312u);
                a.WriteU32(c.SP + 64u, c.A0);
                c.V0 = c.V0 - 1u;
                c.At = 2148139008u;
                a.WriteU32(c.At + 5988u, c.V1);
                c.At = 2148139008u;
                a.WriteU32(c.At + 6312u, c.V0);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 4u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 8u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 12u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 16u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 20u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 24u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 28u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 32u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 36u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 40u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 44u, 0u);
                c.T2 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.T2 + 48u, 0u);
            }
            // S0 is the second node. Its index+1 goes into halfword +34 of the first node S2,
            // linking the two.
            c.S0 = a.ReadU32(c.SP + 64u);
            c.V1 = 3303800832u;
            if (c.S0 != 0u)
            {
                c.V1 = c.V1 | 20165u;
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 5260u);
                long ln12 = (long)((int)c.S0 - (int)c.V0) * (long)(int)c.V1;
                c.LO = (uint)ln12;
                c.HI = (uint)(ln12 >> 32);
                c.A0 = c.S6;
                c.A2 = 2148139008u;
                c.A2 = a.ReadU32(c.A2 + 6388u);
                c.T1 = 2148139008u;
                c.T1 = a.ReadU32(c.T1 + 5084u);
                c.T0 = 2148139008u;
                c.T0 = a.ReadU32(c.T0 + 5084u);
                c.A1 = c.S5;
                c.V1 = 2148139008u;
                c.V1 = a.ReadU32(c.V1 + 5084u);
                // S4 points at a fixed pair of words at S4 and S4+8, which func_80013B64 receives
                // with S6 and S5; its V0 is used as a divisor. The word at global +5084 supplies
                // several ranges. S3 = (w&7)+14 is 14..21, and S2 = ((w>>3)&7)+6 is 6..13. Node
                // fields +44 and +48 get (((w>>6)&3)+1)<<8 and (((w>>8)&3)+1)<<8, each 256..1024.
                // Example: w=13 gives 19, 7, 256 and 256. Node +40 receives P.
                c.S4 = 2148270080u;
                c.S4 = c.S4 - 1932u;
                c.T1 = c.T1 & 7u;
                c.S3 = c.T1 + 14u;
                c.V1 = (uint)((int)c.V1 >> 6);
                c.T2 = c.LO;
                c.V0 = (uint)((int)c.T2 >> 2);
                c.V0 = c.V0 + 1u;
                a.WriteU16(c.S2 + 34u, (ushort)(c.V0 & 0xFFFFu));
                c.V0 = 2148139008u;
                c.V0 = a.ReadU32(c.V0 + 5084u);
                c.V1 = c.V1 & 3u;
                c.V1 = c.V1 + 1u;
                c.V1 = c.V1 << 8;
                a.WriteU32(c.S0 + 40u, c.A2);
                a.WriteU32(c.S0 + 44u, c.V1);
                c.V0 = (uint)((int)c.V0 >> 8);
                c.V0 = c.V0 & 3u;
                c.V0 = c.V0 + 1u;
                c.V0 = c.V0 << 8;
                a.WriteU32(c.S0 + 48u, c.V0);
                c.A2 = a.ReadU32(c.S4);
                c.A3 = 2148270080u;
                c.A3 = a.ReadU32(c.A3 - 1924u);
                c.T0 = (uint)((int)c.T0 >> 3);
                c.T0 = c.T0 & 7u;
                c.S2 = c.T0 + 6u;
                c.RA = 2147943180u;
                func_80013B64(c, m);
                c.A0 = c.V0;
                // For a nonzero divisor d, +28 = ([S4] minus S6)·S3/d and +36 = ([S4+8] minus
                // S5)·S3/d, using the low 32 bits of each product and signed division that
                // truncates toward zero. +32 gets S2. Example: a difference of 100, S3=19 and d=50
                // give 38.
                if (c.A0 != 0u)
                {
                    c.V0 = a.ReadU32(c.S4);
                    c.V0 = c.V0 - c.S6;
                    long ln13 = (long)(int)c.V0 * (long)(int)c.S3;
                    c.LO = (uint)ln13;
                    c.HI = (uint)(ln13 >> 32);
                    c.V0 = c.LO;
                    if (c.A0 != 0u)
                    {
                        // The division is skipped for a zero divisor. For 0x80000000 divided by
                        // -1, LO becomes 0x80000000 and Bios.Break is then called; that is the
                        // only Break this nonzero branch can reach.
                        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) { c.LO = 0x80000000u; c.HI = 0u; }
                        else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                    }
                    if (c.A0 == 0u) { Bios.Break(c, m); }
                    c.At = 0xFFFFFFFF;
                    if (c.A0 != c.At)
                    {
                        c.At = 0x80000000;
                    }
                    else
                    {
                        c.At = 0x80000000;
                        if (c.V0 == c.At) { Bios.Break(c, m); }
                    }
                    c.V0 = c.LO;
                    a.WriteU32(c.S0 + 32u, c.S2);
                    a.WriteU32(c.S0 + 28u, c.V0);
                    c.V0 = 2148270080u;
                    c.V0 = a.ReadU32(c.V0 - 1924u);
                    c.V0 = c.V0 - c.S5;
                    long ln14 = (long)(int)c.V0 * (long)(int)c.S3;
                    c.LO = (uint)ln14;
                    c.HI = (uint)(ln14 >> 32);
                    c.V0 = c.LO;
                    if (c.A0 != 0u)
                    {
                        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) { c.LO = 0x80000000u; c.HI = 0u; }
                        else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                    }
                    if (c.A0 == 0u) { Bios.Break(c, m); }
                    c.At = 0xFFFFFFFF;
                    if (c.A0 != c.At)
                    {
                        c.At = 0x80000000;
                    }
                    else
                    {
                        c.At = 0x80000000;
                        if (c.V0 == c.At) { Bios.Break(c, m); }
                    }
                    c.V0 = c.LO;
                    a.WriteU32(c.S0 + 36u, c.V0);
                }
                else
                {
                    // A zero divisor from func_80013B64 leaves the three fields at zero.
                    a.WriteU32(c.S0 + 28u, 0u);
                    a.WriteU32(c.S0 + 32u, 0u);
                    a.WriteU32(c.S0 + 36u, 0u);
                }
                // Node fields +8 and +12 are set to 7 and 1 whenever a second node was obtained.
                c.V0 = 7u;
                a.WriteU32(c.S0 + 8u, c.V0);
                c.V0 = 1u;
                a.WriteU32(c.S0 + 12u, c.V0);
            }
            // func_80013F88 is called with 3 and the new object S1.
            c.A0 = 3u;
            c.A1 = c.S1;
            c.RA = 2147943396u;
            func_80013F88(c, m);
            c.V0 = 0u;
        }
        // The saved registers are restored from the frame and SP returns to its entry value.
        c.RA = a.ReadU32(c.SP + 100u);
        c.S6 = a.ReadU32(c.SP + 96u);
        c.S5 = a.ReadU32(c.SP + 92u);
        c.S4 = a.ReadU32(c.SP + 88u);
        c.S3 = a.ReadU32(c.SP + 84u);
        c.S2 = a.ReadU32(c.SP + 80u);
        c.S1 = a.ReadU32(c.SP + 76u);
        c.S0 = a.ReadU32(c.SP + 72u);
        c.SP = c.SP + 104u;
        return;
    }
}
