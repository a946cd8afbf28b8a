/*
 * Builds and links a pair of records when a value computed from four words of the caller's record
 * is in range. func_80013BAC turns the record's words at offsets 0, 8, 12 and 20 into a number.
 * Below 8 the function returns 0; below 96 it scales two words of a copied 16-byte constant block
 * by that number over 96. A shared object is cached in the global slot at offset 7444 and set up
 * on first use; then the object in the caller's A2 slot is allocated if empty, linked by 16-bit
 * pool indices, and given a zeroed 52-byte node from a free list. The node is filled with the
 * record's words and signed copies of the scaled block, chosen by which coordinate difference
 * dominates, then handed to func_80021DD8 and func_80013F88, and the function returns 1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002D8FC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Reserves an 80-byte frame; the callee-saved registers and RA go to offsets 48 to 72 and
        // are reloaded from the same slots before the frame is released, on every path that
        // reaches the end.
        c.SP -= 80u;
        mem.WriteU32(c.SP + 60u, c.S3);
        // The record pointer (A0), the slot pointer (A2) and the A3 value are moved into S3, S2
        // and S5 because the calls below overwrite the argument registers.
        c.S3 = c.A0;
        mem.WriteU32(c.SP + 56u, c.S2);
        c.S2 = c.A2;
        mem.WriteU32(c.SP + 68u, c.S5);
        c.S5 = c.A3;
        mem.WriteU32(c.SP + 72u, c.RA);
        mem.WriteU32(c.SP + 64u, c.S4);
        mem.WriteU32(c.SP + 52u, c.S1);
        mem.WriteU32(c.SP + 48u, c.S0);
        // Copies four words of a constant block into the frame at offsets 24 to 36; the words at
        // 24 and 32 may be scaled below and feed the node's signed fields, while 28 and 36 are
        // copied but not read again here.
        c.A1 = 2147549184u;
        c.A1 = c.A1 + 172u;
        c.V0 = mem.ReadU32(c.A1);
        c.V1 = mem.ReadU32(c.A1 + 4u);
        c.A0 = mem.ReadU32(c.A1 + 8u);
        mem.WriteU32(c.SP + 24u, c.V0);
        mem.WriteU32(c.SP + 28u, c.V1);
        mem.WriteU32(c.SP + 32u, c.A0);
        c.V0 = mem.ReadU32(c.A1 + 12u);
        mem.WriteU32(c.SP + 36u, c.V0);
        // func_80013BAC receives the record's words at offsets 0, 8, 12 and 20, the same two pairs
        // whose differences pick a direction further down; its result in V0 decides whether
        // anything is built.
        c.A0 = mem.ReadU32(c.S3);
        c.A1 = mem.ReadU32(c.S3 + 8u);
        c.A2 = mem.ReadU32(c.S3 + 12u);
        c.A3 = mem.ReadU32(c.S3 + 20u);
        c.RA = 2147670380u;
        func_80013BAC(c, m);
        c.A1 = c.V0;
        // Results below 8 (signed compare) end the call with V0 = 0.
        c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 0u;
            // Results from 8 to 95 scale the two copied words by result/96; at 96 or above the
            // block is used unchanged.
            c.V0 = (uint)((int)c.A1 < 96 ? 1 : 0);
            if (c.V0 != 0u)
            {
                // Multiplying by this constant, taking HI and shifting right by 4 divides by 96;
                // subtracting the product's sign bit (shift by 31) rounds negative values toward
                // zero. Example: result 48 and copied word 1000 give 48000, and 48000/96 = 500 is
                // stored back at the same offset.
                c.V0 = 715784192u;
                c.V0 = c.V0 | 43691u;
                c.V1 = mem.ReadU32(c.SP + 24u);
                var s64 = (long)(int)c.A1 * (long)(int)c.V1;
                c.LO = (uint)s64;
                c.HI = (uint)(s64 >> 32);
                c.A0 = mem.ReadU32(c.SP + 32u);
                c.V1 = c.LO;
                var s64_2 = (long)(int)c.A1 * (long)(int)c.A0;
                c.LO = (uint)s64_2;
                c.HI = (uint)(s64_2 >> 32);
                c.A0 = c.LO;
                var s64_3 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)s64_3;
                c.HI = (uint)(s64_3 >> 32);
                c.T0 = c.HI;
                var s64_4 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)s64_4;
                c.HI = (uint)(s64_4 >> 32);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.V0 = (uint)((int)c.T0 >> 4);
                c.V0 = c.V0 - c.V1;
                c.A0 = (uint)((int)c.A0 >> 31);
                mem.WriteU32(c.SP + 24u, c.V0);
                c.A1 = c.HI;
                c.V0 = (uint)((int)c.A1 >> 4);
                c.V0 = c.V0 - c.A0;
                mem.WriteU32(c.SP + 32u, c.V0);
            }
            // The global table at offset 7440, indexed by S4 = 1, caches the shared object at
            // offset 7444; when it is already set the creation block is skipped and its nonzero
            // value lets the linking step proceed.
            c.V0 = 2148139008u;
            c.V0 = mem.ReadU32(c.V0 + 7444u);
            c.S4 = 1u;
            if (c.V0 == 0u)
            {
                // func_8002B224 returns a new object or zero; on zero nothing is cached, the slot
                // re-read below stays zero, and the call returns 0.
                c.RA = 2147670536u;
                func_8002B224(c, m);
                c.S1 = c.V0;
                if (c.S1 != 0u)
                {
                    // Stores 8 at global offset 9504. S0 holds base+9140 (9504 minus 364) and goes
                    // to func_8005E19C as the fourth argument, with 1 in the stack argument at
                    // SP+16. The same address is the first argument of func_8005E2D8 and
                    // func_8005E3D4 below.
                    c.V0 = 8u;
                    c.A0 = c.S1;
                    c.V1 = 2148139008u;
                    c.V1 = c.V1 + 9504u;
                    c.A1 = 2148139008u;
                    c.A1 = mem.ReadU32(c.A1 + 6264u);
                    c.A2 = mem.ReadU32(c.GP + 2816u);
                    c.S0 = c.V1 - 364u;
                    c.A3 = c.S0;
                    mem.WriteU32(c.V1, c.V0);
                    mem.WriteU32(c.SP + 16u, c.S4);
                    c.RA = 2147670592u;
                    func_8005E19C(c, m);
                    c.A1 = mem.ReadU32(c.GP + 1068u);
                    c.A0 = c.S0;
                    c.A2 = 0u;
                    c.RA = 2147670608u;
                    func_8005E2D8(c, m);
                    // Pops a 52-byte node from the free list whose head is at global offset 5988:
                    // the node's first word becomes the new head, the count at offset 6312 drops
                    // by one, and all 13 words of the node are cleared. The pointer is kept at
                    // SP+40 for the code after the branch.
                    c.A0 = 2148139008u;
                    c.A0 = mem.ReadU32(c.A0 + 5988u);
                    if (c.A0 != 0u)
                    {
                        c.V1 = mem.ReadU32(c.A0);
                        c.V0 = 2148139008u;
                        c.V0 = mem.ReadU32(c.V0 + 6312u);
                        mem.WriteU32(c.SP + 40u, c.A0);
                        c.V0 = c.V0 - 1u;
                        c.At = 2148139008u;
                        mem.WriteU32(c.At + 5988u, c.V1);
                        c.At = 2148139008u;
                        mem.WriteU32(c.At + 6312u, c.V0);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 4u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 8u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 12u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 16u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 20u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 24u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 28u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 32u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 36u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 40u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 44u, 0u);
                        c.T1 = mem.ReadU32(c.SP + 40u);
                        mem.WriteU32(c.T1 + 48u, 0u);
                    }
                    else
                    {
                        // With an empty list, func_8008F010 is called with a fixed address and 1,
                        // and SP+40 is not written on this path.
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 - 28352u;
                        c.A1 = 1u;
                        c.RA = 2147670844u;
                        func_8008F010(c, m);
                    }
                    c.A3 = mem.ReadU32(c.SP + 40u);
                    if (c.A3 != 0u)
                    {
                        // Converts the node pointer into a 1-based pool index; the same conversion
                        // is used for the second node below. The byte offset from the pool start
                        // at global offset 5260 is multiplied by the inverse of 13 modulo 2^32,
                        // which divides exactly when the offset is a multiple of 52, then shifted
                        // right by 2. Example: offset 104 gives 8, shifted gives 2, plus 1 stores
                        // 3, so 0 at offset 50 means no node.
                        c.V1 = 3303800832u;
                        c.V0 = 2148139008u;
                        c.V0 = mem.ReadU32(c.V0 + 5260u);
                        c.V1 = c.V1 | 20165u;
                        c.V0 = c.A3 - c.V0;
                        var s64_5 = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)s64_5;
                        c.HI = (uint)(s64_5 >> 32);
                        c.T1 = c.LO;
                        c.V0 = (uint)((int)c.T1 >> 2);
                        c.V0 = c.V0 + 1u;
                        mem.WriteU16(c.S1 + 50u, (ushort)c.V0);
                    }
                    else
                    {
                        mem.WriteU16(c.S1 + 50u, 0);
                    }
                    c.A0 = 2148139008u;
                    c.A0 = c.A0 + 9140u;
                    c.V0 = 128u;
                    // Sets byte 33 of the node to 128 and records the object in the cache slot,
                    // which the check at the top of the creation block reads on later calls.
                    mem.WriteU8(c.A3 + 33u, (byte)c.V0);
                    c.V0 = c.S4 << 2;
                    c.At = 2148139008u;
                    c.At = c.At + c.V0;
                    mem.WriteU32(c.At + 7440u, c.S1);
                    c.A1 = c.S1;
                    c.RA = 2147670944u;
                    func_8005E3D4(c, m);
                    c.A0 = mem.ReadU32(c.S1 + 44u);
                    // Walks the singly linked list that starts at the object's word 44, following
                    // each element's first word until zero, and ORs 8 into the halfword at offset
                    // 26 of each element.
                    while (c.A0 != 0u)
                    {
                        // Interrupts are polled once per list element.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU16(c.A0 + 26u);
                        c.V0 = c.V0 | 8u;
                        mem.WriteU16(c.A0 + 26u, (ushort)c.V0);
                        c.A0 = mem.ReadU32(c.A0);
                    }
                }
                // Re-reads the cache slot; it is zero only if creation failed, and then the test
                // below skips everything and V0 = 0 is returned.
                c.V0 = c.S4 << 2;
                c.At = 2148139008u;
                c.At = c.At + c.V0;
                c.V0 = mem.ReadU32(c.At + 7440u);
            }
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU32(c.S2);
                // The caller's slot at S2 gets a fresh object only when it is empty; an existing
                // object is reused and relinked.
                if (c.V0 == 0u)
                {
                    c.RA = 2147671044u;
                    func_8002B224(c, m);
                    mem.WriteU32(c.S2, c.V0);
                }
                // Puts the object at the head of the list whose head is the halfword at offset 10
                // of the object pointed to by GP+1064: the old head is copied into the object's
                // halfword 0, and the object's own pool index becomes the new head.
                c.A0 = mem.ReadU32(c.GP + 1064u);
                c.V1 = mem.ReadU32(c.S2);
                c.V0 = mem.ReadU16(c.A0 + 10u);
                mem.WriteU16(c.V1, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.S2);
                // Halfword 18 gets the A3 argument minus 16384, truncated to 16 bits.
                c.V0 = c.S5 - 16384u;
                mem.WriteU16(c.V1 + 18u, (ushort)c.V0);
                c.A1 = mem.ReadU32(c.S2);
                // This index is 0-based, uses a logical shift and encodes no object as 65535,
                // unlike the 1-based node index at offset 50. Example: an object 52 bytes past the
                // pool start gives index 1.
                if (c.A1 != 0u)
                {
                    c.V1 = 3303800832u;
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 5260u);
                    c.V1 = c.V1 | 20165u;
                    c.V0 = c.A1 - c.V0;
                    var s64_6 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)s64_6;
                    c.HI = (uint)(s64_6 >> 32);
                    c.T1 = c.LO;
                    c.V0 = c.T1 >> 2;
                }
                else
                {
                    c.V0 = 65535u;
                }
                mem.WriteU16(c.A0 + 10u, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.S2);
                // Writes 1025 to the object's halfword 2.
                c.V0 = 1025u;
                mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                c.V0 = 2148139008u;
                c.V0 = c.V0 + 7440u;
                c.V1 = c.S4 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.V1);
                c.A0 = mem.ReadU32(c.S2);
                // Copies the shared object's list head (word 44) into the object's word 44, and
                // stores that head's 0-based pool index, or 65535 when the list is empty, in
                // halfword 40.
                c.V0 = mem.ReadU32(c.V0 + 44u);
                mem.WriteU32(c.A0 + 44u, c.V0);
                c.V0 = mem.ReadU32(c.V1);
                c.A0 = mem.ReadU32(c.V0 + 44u);
                c.A1 = mem.ReadU32(c.S2);
                if (c.A0 != 0u)
                {
                    c.V1 = 3303800832u;
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 5260u);
                    c.V1 = c.V1 | 20165u;
                    c.V0 = c.A0 - c.V0;
                    var s64_7 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)s64_7;
                    c.HI = (uint)(s64_7 >> 32);
                    c.T1 = c.LO;
                    c.V0 = c.T1 >> 2;
                }
                else
                {
                    c.V0 = 65535u;
                }
                // Takes a second node from the same free list for this object, with the same
                // clearing, or the same call to func_8008F010 when the list is empty.
                c.A0 = 2148139008u;
                c.A0 = mem.ReadU32(c.A0 + 5988u);
                mem.WriteU16(c.A1 + 40u, (ushort)c.V0);
                if (c.A0 != 0u)
                {
                    c.V1 = mem.ReadU32(c.A0);
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 6312u);
                    mem.WriteU32(c.SP + 40u, c.A0);
                    c.V0 = c.V0 - 1u;
                    c.At = 2148139008u;
                    mem.WriteU32(c.At + 5988u, c.V1);
                    c.At = 2148139008u;
                    mem.WriteU32(c.At + 6312u, c.V0);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 4u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 8u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 12u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 16u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 20u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 24u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 28u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 32u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 36u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 40u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 44u, 0u);
                    c.T1 = mem.ReadU32(c.SP + 40u);
                    mem.WriteU32(c.T1 + 48u, 0u);
                }
                else
                {
                    c.A0 = 2148466688u;
                    c.A0 = c.A0 - 28352u;
                    c.A1 = 1u;
                    c.RA = 2147671480u;
                    func_8008F010(c, m);
                }
                // Stores the node's 1-based index in the object's halfword 50, or 0 when the
                // pointer read from SP+40 is zero.
                c.A3 = mem.ReadU32(c.SP + 40u);
                c.A0 = mem.ReadU32(c.S2);
                if (c.A3 != 0u)
                {
                    c.V1 = 3303800832u;
                    c.V0 = 2148139008u;
                    c.V0 = mem.ReadU32(c.V0 + 5260u);
                    c.V1 = c.V1 | 20165u;
                    c.V0 = c.A3 - c.V0;
                    var s64_8 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)s64_8;
                    c.HI = (uint)(s64_8 >> 32);
                    c.T1 = c.LO;
                    c.V0 = (uint)((int)c.T1 >> 2);
                    c.V0 = c.V0 + 1u;
                    mem.WriteU16(c.A0 + 50u, (ushort)c.V0);
                }
                else
                {
                    mem.WriteU16(c.A0 + 50u, 0);
                }
                // Fills the node from the record: words 20, 24 and 28 take record words 0, 4 and
                // 8, and halfword 8 is set to 4096.
                c.V0 = mem.ReadU32(c.S3);
                mem.WriteU32(c.A3 + 20u, c.V0);
                c.V0 = mem.ReadU32(c.S3 + 4u);
                mem.WriteU32(c.A3 + 24u, c.V0);
                c.V1 = mem.ReadU32(c.S3 + 8u);
                c.V0 = 4096u;
                mem.WriteU16(c.A3 + 8u, (ushort)c.V0);
                mem.WriteU32(c.A3 + 28u, c.V1);
                c.T0 = mem.ReadU32(c.S3);
                c.A2 = mem.ReadU32(c.S3 + 12u);
                c.A1 = mem.ReadU32(c.S3 + 8u);
                c.A0 = mem.ReadU32(c.S3 + 20u);
                // Compares |word0 − word12| with |word8 − word20| of the record. The larger
                // difference picks which node fields get the scaled block and what goes in the
                // object's halfword 38; ties take the second branch. Example: words 0 and 12 of 10
                // and 50 against words 8 and 20 of 5 and 15 give 40 > 10, so the first branch
                // runs, and since 10 < 50 it stores 16384.
                c.V1 = c.T0 - c.A2;
                if ((int)c.V1 < 0)
                    c.V1 = 0u - c.V1;
                c.V0 = c.A1 - c.A0;
                if ((int)c.V0 < 0)
                    c.V0 = 0u - c.V0;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    // First pair dominates: when word 0 is below word 12, halfword 38 becomes
                    // 16384, 16 is ORed into byte 27, node halfword 4 takes the scaled word from
                    // SP+24 and halfword 12 the negated word from SP+32.
                    c.V0 = (uint)((int)c.T0 < (int)c.A2 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V1 = mem.ReadU32(c.S2);
                        c.V0 = 16384u;
                        mem.WriteU16(c.V1 + 38u, (ushort)c.V0);
                        c.V1 = mem.ReadU32(c.S2);
                        c.V0 = mem.ReadU8(c.V1 + 27u);
                        c.V0 = c.V0 | 16u;
                        mem.WriteU8(c.V1 + 27u, (byte)c.V0);
                        c.V0 = mem.ReadU32(c.SP + 24u);
                        mem.WriteU16(c.A3 + 4u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.SP + 32u);
                        c.V0 = 0u - c.V0;
                        mem.WriteU16(c.A3 + 12u, (ushort)c.V0);
                    }
                    else
                    {
                        // Otherwise halfword 38 becomes 0xC000 (−16384 truncated), byte 27 is left
                        // alone, and the signs of the two node fields are swapped.
                        c.V1 = mem.ReadU32(c.S2);
                        c.V0 = 4294950912u;
                        mem.WriteU16(c.V1 + 38u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.SP + 24u);
                        c.V0 = 0u - c.V0;
                        mem.WriteU16(c.A3 + 4u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.SP + 32u);
                        mem.WriteU16(c.A3 + 12u, (ushort)c.V0);
                    }
                }
                else
                {
                    // Second pair dominates or ties: when word 8 is not below word 20, halfword 38
                    // becomes 0x8000, 16 is ORed into byte 27, and node halfwords 0 and 16 take
                    // both scaled words negated.
                    c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = mem.ReadU32(c.S2);
                        c.V0 = 4294934528u;
                        mem.WriteU16(c.V1 + 38u, (ushort)c.V0);
                        c.V1 = mem.ReadU32(c.S2);
                        c.V0 = mem.ReadU8(c.V1 + 27u);
                        c.V0 = c.V0 | 16u;
                        mem.WriteU8(c.V1 + 27u, (byte)c.V0);
                        c.V0 = mem.ReadU32(c.SP + 24u);
                        c.V0 = 0u - c.V0;
                        mem.WriteU16(c.A3, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.SP + 32u);
                        c.V0 = 0u - c.V0;
                        mem.WriteU16(c.A3 + 16u, (ushort)c.V0);
                    }
                    else
                    {
                        // When word 8 is below word 20, halfword 38 is cleared and halfwords 0 and
                        // 16 take the scaled words unchanged.
                        c.V0 = mem.ReadU32(c.S2);
                        mem.WriteU16(c.V0 + 38u, 0);
                        c.V0 = mem.ReadU32(c.SP + 24u);
                        mem.WriteU16(c.A3, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.SP + 32u);
                        mem.WriteU16(c.A3 + 16u, (ushort)c.V0);
                    }
                }
                // Halfword 42 gets S4 + 7 = 8, byte 33 gets 96 and byte 32 is cleared before the
                // node is passed on.
                c.V0 = c.S4 + 7u;
                mem.WriteU16(c.A3 + 42u, (ushort)c.V0);
                c.V0 = 96u;
                mem.WriteU8(c.A3 + 33u, (byte)c.V0);
                c.V0 = c.S4 << 2;
                mem.WriteU8(c.A3 + 32u, 0);
                c.At = 2148139008u;
                c.At = c.At + c.V0;
                // func_80021DD8 gets the node, the cached shared object plus 4, the object plus 4
                // and 1; its 16-bit result replaces the object's halfword 10.
                c.A1 = mem.ReadU32(c.At + 7440u);
                c.A2 = mem.ReadU32(c.S2);
                c.A0 = c.A3;
                c.A3 = 1u;
                c.A1 = c.A1 + 4u;
                c.A2 = c.A2 + 4u;
                c.RA = 2147671932u;
                func_80021DD8(c, m);
                c.V1 = mem.ReadU32(c.S2);
                mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                c.A1 = mem.ReadU32(c.S2);
                // func_80013F88 is called with 2 and the object, then V0 is set to 1 to report
                // success.
                c.A0 = 2u;
                c.RA = 2147671956u;
                func_80013F88(c, m);
                c.V0 = 1u;
            }
        }
        // Restores the saved registers from the frame; V0 holds 0 for the early exits and 1 when
        // the object was built.
        c.RA = mem.ReadU32(c.SP + 72u);
        c.S5 = mem.ReadU32(c.SP + 68u);
        c.S4 = mem.ReadU32(c.SP + 64u);
        c.S3 = mem.ReadU32(c.SP + 60u);
        c.S2 = mem.ReadU32(c.SP + 56u);
        c.S1 = mem.ReadU32(c.SP + 52u);
        c.S0 = mem.ReadU32(c.SP + 48u);
        c.SP = c.SP + 80u;
        return;
    }
}
