/*
 * Builds an object for one entry index and, if that entry is flagged, one more object for each
 * marked element in the entry's list, working only through the register fields of CpuContext and
 * word, halfword and byte accesses to PSMemory. It first compares a value computed from four
 * coordinate words against a limit for the index. It then fills the caller's object slot,
 * allocating through func_8002B224 if the slot is empty, and pushes the object onto a handle list
 * whose head is the halfword +10 of the object at GP+1064. It attaches a zeroed 52-byte node from
 * a shared free list and sets a facing from which coordinate difference is larger. The steps share
 * state through globals at GP+1060..1084, the free list at 2148139008+5988/6312, and per-index
 * tables at +7452, +7964 and +8092, so the order of calls and the register setup before each call
 * matter. V0 ends as 0 when the check fails or the index's table entry is empty, and 1 otherwise.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Arguments arrive in registers. A0 points to a block of 32-bit words read at +0, +4, +8,
        /// +12 and +20. A1 is the entry index and A2 points to a word slot holding an object
        /// pointer. A3 is an angle, and a fifth word sits in the caller's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002DFC0(CpuContext c, IMemory m)
        {
            // The cast needs the memory passed in to be a PSMemory; any other IMemory
            // implementation makes it throw InvalidCastException before anything is written.
            PSMemory mem = (PSMemory)m;
            // Reserves a 208-byte frame. S0–S6 and RA are saved at SP+176..204 and restored from
            // the same slots before SP is given back. Any new exit path must therefore go through
            // L12 rather than return directly.
            c.SP = c.SP - 208u;
            mem.WriteU32(c.SP + 188u, c.S3);
            // SP+224 is 16 bytes past the caller's stack pointer, which is the fifth-argument
            // slot. While S3 holds it, a nonzero value shifts the node's x and z by per-index
            // offsets around the placement call. Inside the loop S3 is reused for each new object.
            c.S3 = mem.ReadU32(c.SP + 224u);
            mem.WriteU32(c.SP + 196u, c.S5);
            // The A registers are moved into saved registers because every call below overwrites
            // A0–A3. S5 keeps the coordinate block, S2 the index, S4 the object slot and S6 the
            // angle.
            c.S5 = c.A0;
            mem.WriteU32(c.SP + 184u, c.S2);
            c.S2 = c.A1;
            mem.WriteU32(c.SP + 192u, c.S4);
            c.S4 = c.A2;
            mem.WriteU32(c.SP + 200u, c.S6);
            c.S6 = c.A3;
            mem.WriteU32(c.SP + 204u, c.RA);
            mem.WriteU32(c.SP + 180u, c.S1);
            mem.WriteU32(c.SP + 176u, c.S0);
            // Copies four words from the fixed table at 2147549184+188 into SP+72..84. The first
            // three are later written, some of them negated, as halfwords into the node at +0/+4,
            // +8 and +12/+16.
            c.A1 = 2147549184u;
            c.A1 = c.A1 + 188u;
            c.V0 = mem.ReadU32(c.A1 + 0u);
            c.V1 = mem.ReadU32(c.A1 + 4u);
            c.A0 = mem.ReadU32(c.A1 + 8u);
            mem.WriteU32(c.SP + 72u, c.V0);
            mem.WriteU32(c.SP + 76u, c.V1);
            mem.WriteU32(c.SP + 80u, c.A0);
            c.V0 = mem.ReadU32(c.A1 + 12u);
            mem.WriteU32(c.SP + 84u, c.V0);
            // func_80013BAC gets the words at +0, +8, +12 and +20 of the coordinate block. These
            // are the same pairs the facing test below compares: +0 with +12, and +8 with +20.
            c.A0 = mem.ReadU32(c.S5 + 0u);
            c.A1 = mem.ReadU32(c.S5 + 8u);
            c.A2 = mem.ReadU32(c.S5 + 12u);
            c.A3 = mem.ReadU32(c.S5 + 20u);
            // Stores the index in the global word at GP+1076; nothing in this method reads it
            // back.
            mem.WriteU32(c.GP + 1076u, c.S2);
            c.RA = 2147672128u;
            // S0 keeps this result because func_8002D464 is called next, with the index in A0, and
            // returns its own value in V0.
            func_80013BAC(c, m);
            c.A0 = c.S2;
            c.S0 = c.V0;
            c.RA = 2147672140u;
            func_8002D464(c, m);
            // This is an unsigned comparison. If the first result is below the per-index value,
            // the method returns 0 and changes nothing but GP+1076 and whatever the two calls
            // write. Example: 100 against 150 sets S0 to 1 and takes the early exit.
            c.S0 = (uint)(c.S0 < c.V0 ? 1 : 0);
            if (c.S0 != 0u)
            {
                // V0 = 0 is the return value; control falls through to the shared epilogue at L12.
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                // The index times 4 selects a word in the pointer table at 2148139008+7452. A zero
                // entry also returns 0.
                c.V0 = c.S2 << 2;
                c.At = 2148139008u;
                c.At = c.At + c.V0;
                c.V0 = mem.ReadU32(c.At + 7452u);
                if (c.V0 == 0u)
                {
                    c.V0 = 0u;
                }
                else
                {
                    c.V0 = 0u;
                    // Moves the previous GP+1080 value into GP+1084, then stores bit 1 of the
                    // index's flag byte into GP+1080, so the two words hold the current and
                    // previous value of that bit.
                    c.V0 = mem.ReadU32(c.GP + 1080u);
                    mem.WriteU32(c.GP + 1084u, c.V0);
                    c.At = 2148139008u;
                    c.At = c.At + c.S2;
                    // The flag table at +7964 holds one byte per index, so the index is added
                    // without scaling, unlike the 4-byte tables.
                    c.V0 = mem.ReadU8(c.At + 7964u);
                    c.V0 = c.V0 & 2u;
                    mem.WriteU32(c.GP + 1080u, c.V0);
                    // The caller's object is reused if the slot already holds one. Otherwise
                    // func_8002B224 supplies one, and its pointer is written back into the slot so
                    // later calls find it.
                    c.V0 = mem.ReadU32(c.S4 + 0u);
                    if (c.V0 == 0u)
                    {
                        c.RA = 2147672240u;
                        func_8002B224(c, m);
                        mem.WriteU32(c.S4 + 0u, c.V0);
                    }
                    // Pushes the object onto a handle list: the old head halfword (+10 of the
                    // object at GP+1064) goes into the object's +0, and the head is then replaced
                    // by the object's own handle.
                    c.A0 = mem.ReadU32(c.GP + 1064u);
                    c.V1 = mem.ReadU32(c.S4 + 0u);
                    c.V0 = mem.ReadU16(c.A0 + 10u);
                    mem.WriteU16(c.V1 + 0u, (ushort)c.V0);
                    c.V1 = mem.ReadU32(c.S4 + 0u);
                    // Stores the angle argument minus 16384 as a halfword. For example, an A3 of
                    // 16384 gives 0, and an A3 of 0 wraps to 49152 after truncation to 16 bits.
                    c.V0 = c.S6 - 16384u;
                    mem.WriteU16(c.V1 + 18u, (ushort)c.V0);
                    c.A1 = mem.ReadU32(c.S4 + 0u);
                    if (c.A1 == 0u)
                    {
                        c.V1 = 3303800832u;
                    }
                    else
                    {
                        // A handle comes from the object's offset from the table base stored at
                        // 2148139008+5260. The code takes the low 32 bits of that offset times the
                        // constant and shifts them right by 2. The base is reloaded at every use
                        // rather than cached.
                        c.V1 = 3303800832u;
                        c.V0 = 2148139008u;
                        c.V0 = mem.ReadU32(c.V0 + 5260u);
                        c.V1 = c.V1 | 20165u;
                        c.V0 = c.A1 - c.V0;
                        long product0 = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product0;
                        c.HI = (uint)(product0 >> 32);
                        c.T2 = c.LO;
                        c.V0 = c.T2 >> 2;
                        goto L0;
                    }
                    // Reached only for a zero pointer; 65535 then serves as the empty handle
                    // written to the list head.
                    c.V0 = 65535u;
                    L0: ;
                    mem.WriteU16(c.A0 + 10u, (ushort)c.V0);
                    c.V1 = mem.ReadU32(c.S4 + 0u);
                    // Sets the object's +2 halfword to 907 outright, replacing earlier bits. Bit 3
                    // of 907 is set and may be cleared further down, which gives 899.
                    c.V0 = 907u;
                    mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                    c.V0 = 2148139008u;
                    c.V0 = c.V0 + 7452u;
                    // The entry's +44 word is the head of the element list walked later. The
                    // object gets its own copy of that pointer at +44, and the pointer's handle at
                    // +40 (65535 when the list is empty).
                    c.V1 = c.S2 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU32(c.V1 + 0u);
                    c.A0 = mem.ReadU32(c.S4 + 0u);
                    c.V0 = mem.ReadU32(c.V0 + 44u);
                    mem.WriteU32(c.A0 + 44u, c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 0u);
                    c.A0 = mem.ReadU32(c.V0 + 44u);
                    c.A1 = mem.ReadU32(c.S4 + 0u);
                    if (c.A0 == 0u)
                    {
                        c.V1 = 3303800832u;
                    }
                    else
                    {
                        c.V1 = 3303800832u;
                        c.V0 = 2148139008u;
                        c.V0 = mem.ReadU32(c.V0 + 5260u);
                        c.V1 = c.V1 | 20165u;
                        c.V0 = c.A0 - c.V0;
                        long product1 = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product1;
                        c.HI = (uint)(product1 >> 32);
                        c.T2 = c.LO;
                        c.V0 = c.T2 >> 2;
                        goto L1;
                    }
                    c.V0 = 65535u;
                    L1: ;
                    // Takes a node from the free list whose head pointer is at 2148139008+5988.
                    // The head moves to the node's first word, its next link, and the count at
                    // +6312 drops by one. All 13 words of the node (+0..+48, 52 bytes) are then
                    // zeroed.
                    c.A0 = 2148139008u;
                    c.A0 = mem.ReadU32(c.A0 + 5988u);
                    if (c.A0 == 0u)
                    {
                        // The handle from the list pointer goes to the object's +40 on both
                        // branches; the branch only depends on whether the free list has a node.
                        mem.WriteU16(c.A1 + 40u, (ushort)c.V0);
                    }
                    else
                    {
                        mem.WriteU16(c.A1 + 40u, (ushort)c.V0);
                        c.V1 = mem.ReadU32(c.A0 + 0u);
                        c.V0 = 2148139008u;
                        c.V0 = mem.ReadU32(c.V0 + 6312u);
                        mem.WriteU32(c.SP + 168u, c.A0);
                        c.V0 = c.V0 - 1u;
                        c.At = 2148139008u;
                        mem.WriteU32(c.At + 5988u, c.V1);
                        c.At = 2148139008u;
                        mem.WriteU32(c.At + 6312u, c.V0);
                        // The node pointer is reloaded from SP+168 before every store, so that
                        // frame slot is what carries the node into the code after L2.
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 0u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 4u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 8u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 12u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 16u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 20u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 24u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 28u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 32u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 36u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 40u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 44u, 0u);
                        c.T2 = mem.ReadU32(c.SP + 168u);
                        mem.WriteU32(c.T2 + 48u, 0u);
                        goto L2;
                    }
                    // With an empty free list, func_8008F010 is called with the fixed address and
                    // 1 instead of taking a node.
                    c.A0 = 2148466688u;
                    c.A0 = c.A0 - 28352u;
                    c.A1 = 1u;
                    c.RA = 2147672676u;
                    func_8008F010(c, m);
                    L2: ;
                    // S1 holds the node for the rest of the setup and is passed to func_80021DD8
                    // below.
                    c.S1 = mem.ReadU32(c.SP + 168u);
                    c.A0 = mem.ReadU32(c.S4 + 0u);
                    if (c.S1 == 0u)
                    {
                        c.V1 = 3303800832u;
                    }
                    else
                    {
                        // Stores the node's handle plus one in the object's +50, so 0 there means
                        // no node. The later lookup subtracts the one again before turning the
                        // handle into a pointer.
                        c.V1 = 3303800832u;
                        c.V0 = 2148139008u;
                        c.V0 = mem.ReadU32(c.V0 + 5260u);
                        c.V1 = c.V1 | 20165u;
                        c.V0 = c.S1 - c.V0;
                        long product2 = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product2;
                        c.HI = (uint)(product2 >> 32);
                        c.T2 = c.LO;
                        c.V0 = (uint)((int)c.T2 >> 2);
                        c.V0 = c.V0 + 1u;
                        mem.WriteU16(c.A0 + 50u, (ushort)c.V0);
                        goto L3;
                    }
                    mem.WriteU16(c.A0 + 50u, (ushort)0);
                    L3: ;
                    // The node receives the first three words of the coordinate block at +20, +24
                    // and +28, and the second copied table word as a halfword at +8.
                    c.V0 = mem.ReadU32(c.S5 + 0u);
                    mem.WriteU32(c.S1 + 20u, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 4u);
                    mem.WriteU32(c.S1 + 24u, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 8u);
                    mem.WriteU32(c.S1 + 28u, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 76u);
                    mem.WriteU16(c.S1 + 8u, (ushort)c.V0);
                    // Chooses the facing by which absolute difference is larger: |w0 − w12| or |w8
                    // − w20|, using signed comparisons. Ties go to the second pair. Example: w0 =
                    // 100, w12 = 40, w8 = 10, w20 = 30 gives 60 against 20. The first pair wins,
                    // and since 100 is not below 40, the object's +38 becomes 49152.
                    c.A3 = mem.ReadU32(c.S5 + 0u);
                    c.A2 = mem.ReadU32(c.S5 + 12u);
                    c.A1 = mem.ReadU32(c.S5 + 8u);
                    c.A0 = mem.ReadU32(c.S5 + 20u);
                    c.V1 = c.A3 - c.A2;
                    if ((int)c.V1 < 0)
                    {
                        c.V1 = 0u - c.V1;
                    }
                    c.V0 = c.A1 - c.A0;
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = 0u - c.V0;
                    }
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)((int)c.A3 < (int)c.A2 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.A3 < (int)c.A2 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 16384u;
                        }
                        else
                        {
                            // First pair larger and w0 < w12: the facing is 16384, table word 0
                            // goes to node +4, and the negated table word 2 goes to node +12.
                            c.V0 = 16384u;
                            c.V1 = mem.ReadU32(c.S4 + 0u);
                            mem.WriteU16(c.V1 + 38u, (ushort)c.V0);
                            c.V0 = mem.ReadU32(c.SP + 72u);
                            mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                            c.V0 = mem.ReadU32(c.SP + 80u);
                            c.V0 = 0u - c.V0;
                            // When the fifth argument is nonzero, the node's x (+20) and z (+28)
                            // are moved by the signed halfwords at +8094 and +8092 of a
                            // 4-byte-per-index table for the func_80021DD8 call. The sign and
                            // which halfword goes to which axis differ in each of the four
                            // facings.
                            if (c.S3 == 0u)
                            {
                                mem.WriteU16(c.S1 + 12u, (ushort)c.V0);
                            }
                            else
                            {
                                mem.WriteU16(c.S1 + 12u, (ushort)c.V0);
                                c.A0 = c.S2 << 2;
                                c.At = 2148139008u;
                                c.At = c.At + c.A0;
                                // The (short) casts sign-extend the table halfwords, so a stored
                                // 65535 moves the coordinate by −1.
                                c.V1 = (uint)(short)mem.ReadU16(c.At + 8094u);
                                c.V0 = mem.ReadU32(c.S1 + 20u);
                                c.V0 = c.V0 + c.V1;
                                mem.WriteU32(c.S1 + 20u, c.V0);
                                c.At = 2148139008u;
                                c.At = c.At + c.A0;
                                c.V1 = (uint)(short)mem.ReadU16(c.At + 8092u);
                                c.V0 = mem.ReadU32(c.S1 + 28u);
                                c.V0 = c.V0 + c.V1;
                                mem.WriteU32(c.S1 + 28u, c.V0);
                            }
                            // func_80021DD8 receives the node, the index's table entry plus 4, the
                            // object plus 4, and 1. Its V0 result is written as the object's +10
                            // halfword.
                            c.S0 = c.S2 << 2;
                            c.At = 2148139008u;
                            c.At = c.At + c.S0;
                            c.A1 = mem.ReadU32(c.At + 7452u);
                            c.A2 = mem.ReadU32(c.S4 + 0u);
                            c.A0 = c.S1;
                            c.A3 = 1u;
                            c.A1 = c.A1 + 4u;
                            c.A2 = c.A2 + 4u;
                            c.RA = 2147672996u;
                            func_80021DD8(c, m);
                            c.V1 = mem.ReadU32(c.S4 + 0u);
                            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                            c.At = 2148139008u;
                            c.At = c.At + c.S0;
                            // After the call, the same table offsets are applied to x and z with
                            // the opposite sign.
                            c.V1 = (uint)(short)mem.ReadU16(c.At + 8094u);
                            c.V0 = mem.ReadU32(c.S1 + 20u);
                            c.V0 = c.V0 - c.V1;
                            mem.WriteU32(c.S1 + 20u, c.V0);
                            c.At = 2148139008u;
                            c.At = c.At + c.S0;
                            c.V1 = (uint)(short)mem.ReadU16(c.At + 8092u);
                            goto L4;
                        }
                        // First pair larger and w0 not below w12: table word 0 is negated into +4,
                        // and table word 2 is stored unchanged at +12.
                        c.V1 = mem.ReadU32(c.S4 + 0u);
                        c.V0 = 4294950912u;
                        // 4294950912 truncates to the halfword 49152, which reads back as −16384
                        // when sign-extended.
                        mem.WriteU16(c.V1 + 38u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.SP + 72u);
                        c.V0 = 0u - c.V0;
                        mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.SP + 80u);
                        if (c.S3 == 0u)
                        {
                            mem.WriteU16(c.S1 + 12u, (ushort)c.V0);
                        }
                        else
                        {
                            mem.WriteU16(c.S1 + 12u, (ushort)c.V0);
                            c.A0 = c.S2 << 2;
                            c.At = 2148139008u;
                            c.At = c.At + c.A0;
                            c.V1 = (uint)(short)mem.ReadU16(c.At + 8094u);
                            c.V0 = mem.ReadU32(c.S1 + 20u);
                            c.V0 = c.V0 - c.V1;
                            mem.WriteU32(c.S1 + 20u, c.V0);
                            c.At = 2148139008u;
                            c.At = c.At + c.A0;
                            c.V1 = (uint)(short)mem.ReadU16(c.At + 8092u);
                            c.V0 = mem.ReadU32(c.S1 + 28u);
                            c.V0 = c.V0 - c.V1;
                            mem.WriteU32(c.S1 + 28u, c.V0);
                        }
                        c.S0 = c.S2 << 2;
                        c.At = 2148139008u;
                        c.At = c.At + c.S0;
                        c.A1 = mem.ReadU32(c.At + 7452u);
                        c.A2 = mem.ReadU32(c.S4 + 0u);
                        c.A0 = c.S1;
                        c.A3 = 1u;
                        c.A1 = c.A1 + 4u;
                        c.A2 = c.A2 + 4u;
                        c.RA = 2147673196u;
                        func_80021DD8(c, m);
                        c.V1 = mem.ReadU32(c.S4 + 0u);
                        mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                        c.At = 2148139008u;
                        c.At = c.At + c.S0;
                        c.V1 = (uint)(short)mem.ReadU16(c.At + 8094u);
                        c.V0 = mem.ReadU32(c.S1 + 20u);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.S1 + 20u, c.V0);
                        c.At = 2148139008u;
                        c.At = c.At + c.S0;
                        c.V1 = (uint)(short)mem.ReadU16(c.At + 8092u);
                        c.V0 = mem.ReadU32(c.S1 + 28u);
                        c.V0 = c.V0 + c.V1;
                        goto L5;
                    }
                    // Second pair larger or tied. If w8 < w20 the facing is 0 and the table words
                    // go unchanged to +0 and +16. Otherwise the facing is −32768 and both words
                    // are negated.
                    c.V0 = (uint)((int)c.A1 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        // 4294934528 truncates to the halfword 32768, which reads back as −32768.
                        c.V0 = 4294934528u;
                    }
                    else
                    {
                        c.V0 = 4294934528u;
                        c.V0 = mem.ReadU32(c.S4 + 0u);
                        mem.WriteU16(c.V0 + 38u, (ushort)0);
                        c.V0 = mem.ReadU32(c.SP + 72u);
                        mem.WriteU16(c.S1 + 0u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.SP + 80u);
                        if (c.S3 == 0u)
                        {
                            mem.WriteU16(c.S1 + 16u, (ushort)c.V0);
                        }
                        else
                        {
                            mem.WriteU16(c.S1 + 16u, (ushort)c.V0);
                            c.A0 = c.S2 << 2;
                            c.At = 2148139008u;
                            c.At = c.At + c.A0;
                            c.V1 = (uint)(short)mem.ReadU16(c.At + 8092u);
                            c.V0 = mem.ReadU32(c.S1 + 20u);
                            c.V0 = c.V0 - c.V1;
                            mem.WriteU32(c.S1 + 20u, c.V0);
                            c.At = 2148139008u;
                            c.At = c.At + c.A0;
                            c.V1 = (uint)(short)mem.ReadU16(c.At + 8094u);
                            c.V0 = mem.ReadU32(c.S1 + 28u);
                            c.V0 = c.V0 - c.V1;
                            mem.WriteU32(c.S1 + 28u, c.V0);
                        }
                        c.S0 = c.S2 << 2;
                        c.At = 2148139008u;
                        c.At = c.At + c.S0;
                        c.A1 = mem.ReadU32(c.At + 7452u);
                        c.A2 = mem.ReadU32(c.S4 + 0u);
                        c.A0 = c.S1;
                        c.A3 = 1u;
                        c.A1 = c.A1 + 4u;
                        c.A2 = c.A2 + 4u;
                        c.RA = 2147673408u;
                        func_80021DD8(c, m);
                        c.V1 = mem.ReadU32(c.S4 + 0u);
                        mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                        c.At = 2148139008u;
                        c.At = c.At + c.S0;
                        c.V1 = (uint)(short)mem.ReadU16(c.At + 8092u);
                        c.V0 = mem.ReadU32(c.S1 + 20u);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.S1 + 20u, c.V0);
                        c.At = 2148139008u;
                        c.At = c.At + c.S0;
                        c.V1 = (uint)(short)mem.ReadU16(c.At + 8094u);
                        c.V0 = mem.ReadU32(c.S1 + 28u);
                        c.V0 = c.V0 + c.V1;
                        goto L5;
                    }
                    // Second pair with w8 not below w20: the facing is −32768, and both copied
                    // words are stored negated.
                    c.V1 = mem.ReadU32(c.S4 + 0u);
                    mem.WriteU16(c.V1 + 38u, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.SP + 72u);
                    c.V0 = 0u - c.V0;
                    mem.WriteU16(c.S1 + 0u, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.SP + 80u);
                    c.V0 = 0u - c.V0;
                    if (c.S3 == 0u)
                    {
                        mem.WriteU16(c.S1 + 16u, (ushort)c.V0);
                    }
                    else
                    {
                        mem.WriteU16(c.S1 + 16u, (ushort)c.V0);
                        c.A0 = c.S2 << 2;
                        c.At = 2148139008u;
                        c.At = c.At + c.A0;
                        c.V1 = (uint)(short)mem.ReadU16(c.At + 8092u);
                        c.V0 = mem.ReadU32(c.S1 + 20u);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.S1 + 20u, c.V0);
                        c.At = 2148139008u;
                        c.At = c.At + c.A0;
                        c.V1 = (uint)(short)mem.ReadU16(c.At + 8094u);
                        c.V0 = mem.ReadU32(c.S1 + 28u);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.S1 + 28u, c.V0);
                    }
                    c.S0 = c.S2 << 2;
                    c.At = 2148139008u;
                    c.At = c.At + c.S0;
                    c.A1 = mem.ReadU32(c.At + 7452u);
                    c.A2 = mem.ReadU32(c.S4 + 0u);
                    c.A0 = c.S1;
                    c.A3 = 1u;
                    c.A1 = c.A1 + 4u;
                    c.A2 = c.A2 + 4u;
                    c.RA = 2147673620u;
                    func_80021DD8(c, m);
                    c.V1 = mem.ReadU32(c.S4 + 0u);
                    mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                    c.At = 2148139008u;
                    c.At = c.At + c.S0;
                    c.V1 = (uint)(short)mem.ReadU16(c.At + 8092u);
                    c.V0 = mem.ReadU32(c.S1 + 20u);
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.S1 + 20u, c.V0);
                    c.At = 2148139008u;
                    c.At = c.At + c.S0;
                    c.V1 = (uint)(short)mem.ReadU16(c.At + 8094u);
                    // L4 and L5 merge the four facing cases; each arrives with V0 holding the
                    // node's final z, stored at +28.
                    L4: ;
                    c.V0 = mem.ReadU32(c.S1 + 28u);
                    c.V0 = c.V0 - c.V1;
                    L5: ;
                    mem.WriteU32(c.S1 + 28u, c.V0);
                    // Byte +33 of the node is set to 96, and halfword +42 takes the low 16 bits of
                    // the index.
                    c.V0 = 96u;
                    mem.WriteU8(c.S1 + 33u, (byte)c.V0);
                    c.V0 = c.S2 << 2;
                    mem.WriteU16(c.S1 + 42u, (ushort)c.S2);
                    c.At = 2148139008u;
                    c.At = c.At + c.V0;
                    c.V0 = mem.ReadU32(c.At + 7452u);
                    // Reads the handle at +50 of the index's table entry and subtracts 1 under a
                    // 16-bit mask. Anything above 32767 means no node; handle 0 becomes 65535.
                    // Otherwise the pointer is base + (handle − 1) × 52, built as ((h × 3) × 4 +
                    // h) × 4. Example: handle 3 gives 2, then 6, 24, 26 and 104 bytes past the
                    // base.
                    c.V0 = mem.ReadU16(c.V0 + 50u);
                    c.V0 = c.V0 - 1u;
                    c.A0 = c.V0 & 65535u;
                    c.V0 = 32767u;
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.A0 << 1;
                    }
                    else
                    {
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = 2148139008u;
                        c.V1 = mem.ReadU32(c.V1 + 5260u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.V1 = c.V1 + c.V0;
                        goto L6;
                    }
                    c.V1 = 0u;
                    L6: ;
                    // Copies byte +32 of the node found this way into the new node's +32.
                    c.V0 = mem.ReadU8(c.V1 + 32u);
                    mem.WriteU8(c.S1 + 32u, (byte)c.V0);
                    // func_80013F88 is called with 2 and the object.
                    c.A1 = mem.ReadU32(c.S4 + 0u);
                    c.A0 = 2u;
                    c.RA = 2147673812u;
                    func_80013F88(c, m);
                    // If GP+1060 holds a pointer, bit 3 of this object's +2 halfword (mask 65527)
                    // and bit 1 of that other object's +2 halfword (mask 65533) are cleared.
                    c.A0 = mem.ReadU32(c.GP + 1060u);
                    if (c.A0 != 0u)
                    {
                        c.V0 = mem.ReadU32(c.S4 + 0u);
                        c.V1 = mem.ReadU16(c.V0 + 2u);
                        c.V1 = c.V1 & 65527u;
                        mem.WriteU16(c.V0 + 2u, (ushort)c.V1);
                        c.V0 = mem.ReadU16(c.A0 + 2u);
                        c.V0 = c.V0 & 65533u;
                        mem.WriteU16(c.A0 + 2u, (ushort)c.V0);
                    }
                    // Bit 0 of the index's flag byte decides whether the element list is
                    // processed. Without it, the method returns 1.
                    c.At = 2148139008u;
                    c.At = c.At + c.S2;
                    c.V0 = mem.ReadU8(c.At + 7964u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S2 << 2;
                    }
                    else
                    {
                        c.V0 = c.S2 << 2;
                        c.At = 2148139008u;
                        c.At = c.At + c.V0;
                        c.V0 = mem.ReadU32(c.At + 7452u);
                        // From here S2 is the current list element. Its word +0 is the next link,
                        // and the loop ends on a zero link. An empty list returns 1 straight away.
                        c.S2 = mem.ReadU32(c.V0 + 44u);
                        if (c.S2 == 0u)
                        {
                            c.V0 = 1u;
                            goto L12;
                        }
                        c.V0 = 1u;
                        do {
                            // Polls the runtime's interrupt handling once per element, before its
                            // fields are read.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // Only elements with bit 8 (256) of the halfword at +26 produce an
                            // object; other elements are only stepped past.
                            c.V0 = mem.ReadU16(c.S2 + 26u);
                            c.V0 = c.V0 & 256u;
                            if (c.V0 != 0u)
                            {
                                // Each marked element gets a new object from func_8002B224, kept
                                // in S3, whose +2 halfword becomes 960.
                                c.RA = 2147673956u;
                                func_8002B224(c, m);
                                c.S3 = c.V0;
                                c.V0 = 960u;
                                mem.WriteU16(c.S3 + 2u, (ushort)c.V0);
                                // Builds two difference vectors from three signed halfword points
                                // of the element: a = P12 − P4 at SP+40, and b = P28 − P12 at
                                // SP+56. P4 is at +4/+6/+8, P12 at +12/+14/+16, and P28 at
                                // +28/+30/+32.
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 12u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 4u);
                                c.V0 = c.V0 - c.V1;
                                mem.WriteU32(c.SP + 40u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 14u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 6u);
                                c.V0 = c.V0 - c.V1;
                                mem.WriteU32(c.SP + 44u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 16u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 8u);
                                c.V0 = c.V0 - c.V1;
                                mem.WriteU32(c.SP + 48u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 28u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 12u);
                                c.V0 = c.V0 - c.V1;
                                mem.WriteU32(c.SP + 56u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 30u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 14u);
                                // A0 and A1 are set between the subtractions; they end up pointing
                                // at the two vectors for OuterProduct0.
                                c.A0 = c.SP + 40u;
                                c.V0 = c.V0 - c.V1;
                                mem.WriteU32(c.SP + 60u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 32u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 16u);
                                c.A1 = c.SP + 56u;
                                c.S0 = c.SP + 104u;
                                c.A2 = c.S0;
                                c.V0 = c.V0 - c.V1;
                                mem.WriteU32(c.SP + 64u, c.V0);
                                c.RA = 2147674100u;
                                // OuterProduct0 writes the cross product of a and b to
                                // SP+104..112. VectorNormal then normalizes it in place, because
                                // the same pointer is passed as input and output.
                                OuterProduct0(c, m);
                                c.A0 = c.S0;
                                c.A1 = c.A0;
                                c.RA = 2147674112u;
                                VectorNormal(c, m);
                                c.A2 = mem.ReadU32(c.SP + 104u);
                                c.A3 = mem.ReadU32(c.SP + 112u);
                                c.A0 = 0u;
                                c.A1 = 0u;
                                // func_80014558 gets 0, 0 and the normal's x and z shifted into
                                // the upper halfword.
                                c.A2 = c.A2 << 16;
                                c.A3 = c.A3 << 16;
                                c.RA = 2147674140u;
                                func_80014558(c, m);
                                c.V1 = mem.ReadU32(c.S4 + 0u);
                                // S1 becomes the object's facing at +38 minus the sign-extended
                                // result, masked to 16 bits. It is later sign-extended into the
                                // stack argument at SP+32.
                                c.S1 = (uint)(short)mem.ReadU16(c.V1 + 38u);
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                // Rotates the normal's x and z by the negated facing. The facing
                                // is negated and shifted right by 4 before rcos and rsin, so 16384
                                // becomes −1024. Each result is scaled by 16, turning 4096 into
                                // 65536, and the products are shifted right by 16. At angle 0 (cos
                                // 4096, sin 0), x and z come out unchanged.
                                c.A0 = 0u - c.S1;
                                c.A0 = (uint)((int)c.A0 >> 4);
                                c.S1 = c.S1 - c.V0;
                                c.S1 = c.S1 & 65535u;
                                c.RA = 2147674180u;
                                rcos(c, m);
                                c.V1 = mem.ReadU32(c.S4 + 0u);
                                c.A0 = (uint)(short)mem.ReadU16(c.V1 + 38u);
                                c.S0 = c.V0;
                                c.A0 = 0u - c.A0;
                                c.A0 = (uint)((int)c.A0 >> 4);
                                c.RA = 2147674208u;
                                rsin(c, m);
                                c.V1 = mem.ReadU32(c.SP + 104u);
                                c.S0 = c.S0 << 4;
                                // Only the low word of each 64-bit product is used, as in the LO
                                // register.
                                long product3 = (long)(int)c.S0 * (long)(int)c.V1;
                                c.LO = (uint)product3;
                                c.HI = (uint)(product3 >> 32);
                                c.V1 = mem.ReadU32(c.SP + 112u);
                                c.A0 = c.LO;
                                c.V0 = c.V0 << 4;
                                long product4 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)product4;
                                c.HI = (uint)(product4 >> 32);
                                c.V1 = c.LO;
                                c.V0 = c.A0 - c.V1;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                mem.WriteU32(c.SP + 88u, c.V0);
                                c.V0 = mem.ReadU32(c.S4 + 0u);
                                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 38u);
                                c.A0 = 0u - c.A0;
                                c.A0 = (uint)((int)c.A0 >> 4);
                                c.RA = 2147674284u;
                                rsin(c, m);
                                c.V1 = mem.ReadU32(c.S4 + 0u);
                                c.A0 = (uint)(short)mem.ReadU16(c.V1 + 38u);
                                c.S0 = c.V0;
                                c.A0 = 0u - c.A0;
                                c.A0 = (uint)((int)c.A0 >> 4);
                                c.RA = 2147674312u;
                                rcos(c, m);
                                c.V1 = mem.ReadU32(c.SP + 104u);
                                c.S0 = c.S0 << 4;
                                long product5 = (long)(int)c.S0 * (long)(int)c.V1;
                                c.LO = (uint)product5;
                                c.HI = (uint)(product5 >> 32);
                                c.V1 = mem.ReadU32(c.SP + 112u);
                                c.A0 = c.LO;
                                c.V0 = c.V0 << 4;
                                long product6 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)product6;
                                c.HI = (uint)(product6 >> 32);
                                // SP+88 holds the new x until the new z has been computed from the
                                // original x; only then is x written back to SP+104.
                                c.V0 = mem.ReadU32(c.SP + 88u);
                                mem.WriteU32(c.SP + 104u, c.V0);
                                c.V1 = c.LO;
                                c.V0 = c.A0 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                mem.WriteU32(c.SP + 112u, c.V0);
                                // Here the facing is used with its own sign. The (halfword << 16)
                                // >> 20 step sign-extends and divides by 16 in one go, so 49152
                                // becomes −1024.
                                c.V0 = mem.ReadU32(c.S4 + 0u);
                                c.A0 = mem.ReadU16(c.V0 + 38u);
                                c.A0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.A0 >> 20);
                                c.RA = 2147674400u;
                                rcos(c, m);
                                c.V1 = mem.ReadU32(c.S4 + 0u);
                                c.A0 = mem.ReadU16(c.V1 + 38u);
                                c.S0 = c.V0;
                                c.A0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.A0 >> 20);
                                c.RA = 2147674428u;
                                rsin(c, m);
                                // The x value used is (x4 + x28) × 3 / 2, rounded toward zero by
                                // adding the sign bit before the shift. Example: 10 + 20 gives 90
                                // and then 45, while −31 gives −93, then −92, then −46.
                                c.A0 = (uint)(short)mem.ReadU16(c.S2 + 4u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 28u);
                                c.S0 = c.S0 << 4;
                                c.A0 = c.A0 + c.V1;
                                c.V1 = c.A0 << 1;
                                c.V1 = c.V1 + c.A0;
                                c.A0 = c.V1 >> 31;
                                c.V1 = c.V1 + c.A0;
                                c.V1 = (uint)((int)c.V1 >> 1);
                                long product7 = (long)(int)c.S0 * (long)(int)c.V1;
                                c.LO = (uint)product7;
                                c.HI = (uint)(product7 >> 32);
                                c.A0 = (uint)(short)mem.ReadU16(c.S2 + 8u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 32u);
                                c.V0 = c.V0 << 4;
                                c.A0 = c.A0 + c.V1;
                                c.V1 = c.A0 << 1;
                                c.V1 = c.V1 + c.A0;
                                c.A0 = c.V1 >> 31;
                                c.A1 = c.LO;
                                c.V1 = c.V1 + c.A0;
                                c.V1 = (uint)((int)c.V1 >> 1);
                                long product8 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)product8;
                                c.HI = (uint)(product8 >> 32);
                                c.V0 = mem.ReadU32(c.S5 + 0u);
                                c.V0 = c.V0 << 16;
                                c.V1 = c.LO;
                                c.V1 = c.A1 + c.V1;
                                c.V1 = c.V1 + c.V0;
                                // X = cos·16·mx + sin·16·mz + (w0 << 16) is stored at SP+152 as a
                                // value with 16 fraction bits. At angle 0 it equals (mx + w0) <<
                                // 16.
                                mem.WriteU32(c.SP + 152u, c.V1);
                                c.V0 = mem.ReadU32(c.S4 + 0u);
                                c.A0 = mem.ReadU16(c.V0 + 38u);
                                c.A0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.A0 >> 20);
                                c.RA = 2147674568u;
                                rsin(c, m);
                                c.V1 = mem.ReadU32(c.S4 + 0u);
                                c.A0 = mem.ReadU16(c.V1 + 38u);
                                c.S0 = c.V0;
                                c.A0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.A0 >> 20);
                                c.RA = 2147674596u;
                                rcos(c, m);
                                // Z = −sin·16·mx + cos·16·mz + (w8 << 16) is stored at SP+160.
                                // Here mz is (z8 + z32) × 3 / 2, rounded the same way.
                                c.A0 = (uint)(short)mem.ReadU16(c.S2 + 4u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 28u);
                                c.S0 = c.S0 << 4;
                                c.S0 = 0u - c.S0;
                                c.A0 = c.A0 + c.V1;
                                c.V1 = c.A0 << 1;
                                c.V1 = c.V1 + c.A0;
                                c.A0 = c.V1 >> 31;
                                c.V1 = c.V1 + c.A0;
                                c.V1 = (uint)((int)c.V1 >> 1);
                                long product9 = (long)(int)c.S0 * (long)(int)c.V1;
                                c.LO = (uint)product9;
                                c.HI = (uint)(product9 >> 32);
                                c.A0 = (uint)(short)mem.ReadU16(c.S2 + 8u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 32u);
                                c.V0 = c.V0 << 4;
                                c.A0 = c.A0 + c.V1;
                                c.V1 = c.A0 << 1;
                                c.V1 = c.V1 + c.A0;
                                c.A0 = c.V1 >> 31;
                                c.A1 = c.LO;
                                c.V1 = c.V1 + c.A0;
                                c.V1 = (uint)((int)c.V1 >> 1);
                                long product10 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)product10;
                                c.HI = (uint)(product10 >> 32);
                                c.V0 = mem.ReadU32(c.S5 + 8u);
                                c.V0 = c.V0 << 16;
                                c.V1 = c.LO;
                                c.V1 = c.A1 + c.V1;
                                c.V1 = c.V1 + c.V0;
                                mem.WriteU32(c.SP + 160u, c.V1);
                                c.A0 = mem.ReadU8(c.S2 + 10u);
                                c.A1 = (uint)(short)mem.ReadU16(c.S2 + 34u);
                                // Stack arguments five and up start at SP+16, after the 16 bytes
                                // kept for A0–A3. In order they are: 0, X, Y, Z, the angle
                                // difference and the new object.
                                mem.WriteU32(c.SP + 16u, 0u);
                                c.V0 = mem.ReadU32(c.SP + 152u);
                                mem.WriteU32(c.SP + 20u, c.V0);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 6u);
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 30u);
                                // func_80076D38 also gets the element's byte +10 in A0, its signed
                                // halfword +34 in A1, 960 in A2 and 0 in A3. Y is ((y6 + y30) × 3
                                // / 2 + w4) << 16.
                                c.A2 = 960u;
                                c.T0 = mem.ReadU32(c.S5 + 4u);
                                c.V1 = c.V1 + c.V0;
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = c.V0 >> 31;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                c.V0 = c.V0 + c.T0;
                                c.V0 = c.V0 << 16;
                                mem.WriteU32(c.SP + 24u, c.V0);
                                c.V0 = mem.ReadU32(c.SP + 160u);
                                c.A3 = 0u;
                                c.S1 = c.S1 << 16;
                                c.S1 = (uint)((int)c.S1 >> 16);
                                mem.WriteU32(c.SP + 32u, c.S1);
                                mem.WriteU32(c.SP + 36u, c.S3);
                                mem.WriteU32(c.SP + 28u, c.V0);
                                c.RA = 2147674820u;
                                func_80076D38(c, m);
                                // After func_80076D38, a zero halfword +50 on the new object means
                                // it has no node. One is then taken from the free list exactly as
                                // for the first object. Otherwise the stored handle is converted
                                // back to a pointer.
                                c.V0 = mem.ReadU16(c.S3 + 50u);
                                if (c.V0 == 0u)
                                {
                                    c.A0 = 2148139008u;
                                    c.A0 = mem.ReadU32(c.A0 + 5988u);
                                    if (c.A0 != 0u)
                                    {
                                        c.V1 = mem.ReadU32(c.A0 + 0u);
                                        c.V0 = 2148139008u;
                                        c.V0 = mem.ReadU32(c.V0 + 6312u);
                                        mem.WriteU32(c.SP + 168u, c.A0);
                                        c.V0 = c.V0 - 1u;
                                        c.At = 2148139008u;
                                        mem.WriteU32(c.At + 5988u, c.V1);
                                        c.At = 2148139008u;
                                        mem.WriteU32(c.At + 6312u, c.V0);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 0u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 4u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 8u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 12u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 16u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 20u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 24u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 28u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 32u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 36u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 40u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 44u, 0u);
                                        c.T2 = mem.ReadU32(c.SP + 168u);
                                        mem.WriteU32(c.T2 + 48u, 0u);
                                    }
                                    else
                                    {
                                        c.A0 = 2148466688u;
                                        c.A0 = c.A0 - 28352u;
                                        c.A1 = 1u;
                                        c.RA = 2147675072u;
                                        func_8008F010(c, m);
                                    }
                                    c.S1 = mem.ReadU32(c.SP + 168u);
                                    c.V0 = 96u;
                                }
                                else
                                {
                                    // The handle is decremented and masked: 0 gives 65535 and no
                                    // node (S1 = 0), handle 1 gives the base itself, and handle 2
                                    // gives the base plus 52.
                                    c.V0 = c.V0 - 1u;
                                    c.A0 = c.V0 & 65535u;
                                    c.V0 = 32767u;
                                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        c.S1 = 0u;
                                    }
                                    else
                                    {
                                        c.S1 = 0u;
                                        c.V0 = c.A0 << 1;
                                        c.V0 = c.V0 + c.A0;
                                        c.V1 = 2148139008u;
                                        c.V1 = mem.ReadU32(c.V1 + 5260u);
                                        c.V0 = c.V0 << 2;
                                        c.V0 = c.V0 + c.A0;
                                        c.V0 = c.V0 << 2;
                                        c.S1 = c.V1 + c.V0;
                                    }
                                    c.V0 = 96u;
                                }
                                if (c.S1 == 0u)
                                {
                                    mem.WriteU8(c.S1 + 33u, (byte)c.V0);
                                }
                                else
                                {
                                    // Byte +33 of the node becomes 96, and the node's handle plus
                                    // one is written back to the new object's +50, or 0 if there
                                    // is no node.
                                    mem.WriteU8(c.S1 + 33u, (byte)c.V0);
                                    c.V0 = 2148139008u;
                                    c.V0 = mem.ReadU32(c.V0 + 5260u);
                                    c.V1 = 3303800832u;
                                    c.V1 = c.V1 | 20165u;
                                    c.V0 = c.S1 - c.V0;
                                    long product11 = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)product11;
                                    c.HI = (uint)(product11 >> 32);
                                    c.T2 = c.LO;
                                    c.V0 = (uint)((int)c.T2 >> 2);
                                    c.V0 = c.V0 + 1u;
                                    mem.WriteU16(c.S3 + 50u, (ushort)c.V0);
                                    goto L7;
                                }
                                mem.WriteU16(c.S3 + 50u, (ushort)0);
                                L7: ;
                                // SP+88..96 is cleared to a zero vector, which is the first
                                // argument of func_8002B7FC.
                                mem.WriteU32(c.SP + 88u, 0u);
                                mem.WriteU32(c.SP + 92u, 0u);
                                mem.WriteU32(c.SP + 96u, 0u);
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 4u);
                                c.A0 = (uint)(short)mem.ReadU16(c.S2 + 12u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 8u);
                                c.A1 = (uint)(short)mem.ReadU16(c.S2 + 16u);
                                c.V0 = c.V0 - c.A0;
                                // A0 = |x4 − x12| and V1 = |z8 − z16|. The branch puts the larger
                                // of the two into both the first and third slots of the scale
                                // vector at SP+120..128.
                                if ((int)c.V0 >= 0)
                                {
                                    c.A0 = c.V0;
                                }
                                else
                                {
                                    c.A0 = c.V0;
                                    c.A0 = 0u - c.A0;
                                }
                                c.V1 = c.V1 - c.A1;
                                if ((int)c.V1 < 0)
                                {
                                    c.V1 = 0u - c.V1;
                                }
                                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = c.A0 << 12;
                                }
                                else
                                {
                                    c.V0 = c.A0 << 12;
                                    // Adding 31 before the arithmetic shift makes division by 32
                                    // round toward zero for negative values. Here the inputs are
                                    // absolute 16-bit differences, so (d << 12) stays below 2^31
                                    // and d simply becomes d × 128. Example: |dx| 32, |dz| 8, |dy|
                                    // 16 gives 4096, 2048, 4096.
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = c.V0 + 31u;
                                    }
                                    c.V0 = (uint)((int)c.V0 >> 5);
                                    mem.WriteU32(c.SP + 120u, c.V0);
                                    c.V0 = (uint)(short)mem.ReadU16(c.S2 + 6u);
                                    c.V1 = (uint)(short)mem.ReadU16(c.S2 + 22u);
                                    c.V0 = c.V0 - c.V1;
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = 0u - c.V0;
                                    }
                                    c.V0 = c.V0 << 12;
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = c.V0 + 31u;
                                    }
                                    c.V0 = (uint)((int)c.V0 >> 5);
                                    mem.WriteU32(c.SP + 124u, c.V0);
                                    c.V0 = (uint)(short)mem.ReadU16(c.S2 + 4u);
                                    c.V1 = (uint)(short)mem.ReadU16(c.S2 + 12u);
                                    c.V0 = c.V0 - c.V1;
                                    goto L8;
                                }
                                c.V0 = c.V1 << 12;
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = c.V0 + 31u;
                                }
                                c.V0 = (uint)((int)c.V0 >> 5);
                                mem.WriteU32(c.SP + 120u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 6u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 22u);
                                c.V0 = c.V0 - c.V1;
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = 0u - c.V0;
                                }
                                c.V0 = c.V0 << 12;
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = c.V0 + 31u;
                                }
                                c.V0 = (uint)((int)c.V0 >> 5);
                                mem.WriteU32(c.SP + 124u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 8u);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 16u);
                                c.V0 = c.V0 - c.V1;
                                L8: ;
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = 0u - c.V0;
                                }
                                c.V0 = c.V0 << 12;
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = c.V0 + 31u;
                                }
                                c.V0 = (uint)((int)c.V0 >> 5);
                                mem.WriteU32(c.SP + 128u, c.V0);
                                // The position at SP+136..144 takes the integer parts: the signed
                                // upper halfwords of X (SP+154) and Z (SP+162) in little-endian
                                // order, plus the unshifted Y value.
                                c.V0 = (uint)(short)mem.ReadU16(c.SP + 154u);
                                c.A0 = c.SP + 88u;
                                c.A1 = c.SP + 104u;
                                mem.WriteU32(c.SP + 136u, c.V0);
                                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 6u);
                                c.T0 = (uint)(short)mem.ReadU16(c.S2 + 30u);
                                c.T1 = mem.ReadU32(c.S5 + 4u);
                                c.V0 = (uint)(short)mem.ReadU16(c.SP + 162u);
                                c.A2 = c.SP + 120u;
                                c.A3 = c.SP + 136u;
                                c.V1 = c.V1 + c.T0;
                                mem.WriteU32(c.SP + 144u, c.V0);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = c.V0 >> 31;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 1);
                                c.V0 = c.V0 + c.T1;
                                mem.WriteU32(c.SP + 140u, c.V0);
                                mem.WriteU32(c.SP + 16u, c.S1);
                                c.RA = 2147675572u;
                                // func_8002B7FC receives the zero vector, the rotated normal, the
                                // scale vector and the position, with the node as the stack
                                // argument. func_800144DC then gets the new object and the node.
                                func_8002B7FC(c, m);
                                c.A0 = c.S3;
                                c.A1 = c.S1;
                                c.RA = 2147675584u;
                                func_800144DC(c, m);
                                // Only facing halfwords of −32768 or −16384 set bit 4 (16) of byte
                                // +27 on the new object; 0, 16384 and every other value leave it
                                // alone.
                                c.V1 = (uint)(short)mem.ReadU16(c.S3 + 38u);
                                c.V0 = 4294934528u;
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 4294950912u;
                                }
                                else
                                {
                                    c.V0 = 4294950912u;
                                    if (c.V1 != c.V0)
                                    {
                                        goto L9;
                                    }
                                }
                                c.V0 = mem.ReadU8(c.S3 + 27u);
                                c.V0 = c.V0 | 16u;
                                mem.WriteU8(c.S3 + 27u, (byte)c.V0);
                                L9: ;
                                // The new object is pushed onto the same handle list as the first
                                // one, and its +18 gets the angle argument minus 16384.
                                c.A0 = mem.ReadU32(c.GP + 1064u);
                                c.V1 = mem.ReadU16(c.A0 + 10u);
                                c.V0 = c.S6 - 16384u;
                                mem.WriteU16(c.S3 + 18u, (ushort)c.V0);
                                if (c.S3 == 0u)
                                {
                                    mem.WriteU16(c.S3 + 0u, (ushort)c.V1);
                                }
                                else
                                {
                                    mem.WriteU16(c.S3 + 0u, (ushort)c.V1);
                                    c.V0 = 2148139008u;
                                    // Same handle derivation as for the first object. The S3 test
                                    // picks 65535 for a zero pointer.
                                    c.V0 = mem.ReadU32(c.V0 + 5260u);
                                    c.V1 = 3303800832u;
                                    c.V1 = c.V1 | 20165u;
                                    c.V0 = c.S3 - c.V0;
                                    long product12 = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)product12;
                                    c.HI = (uint)(product12 >> 32);
                                    c.T2 = c.LO;
                                    c.V0 = (uint)((int)c.T2 >> 2);
                                    goto L10;
                                }
                                c.V0 = 65535u;
                                L10: ;
                                mem.WriteU16(c.A0 + 10u, (ushort)c.V0);
                                // func_80015A44 is skipped only when all three scale slots are
                                // within 16 of 4096. Each slot is a multiple of 128, so that means
                                // every extent is exactly 32. An extent of 33 gives 4224, which is
                                // 128 away, so the call happens.
                                c.V0 = mem.ReadU32(c.SP + 120u);
                                c.V0 = c.V0 - 4096u;
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = 0u - c.V0;
                                }
                                c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = mem.ReadU32(c.SP + 124u);
                                    c.V0 = c.V0 - 4096u;
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = 0u - c.V0;
                                    }
                                    c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = mem.ReadU32(c.SP + 128u);
                                        c.V0 = c.V0 - 4096u;
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = 0u - c.V0;
                                        }
                                        c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0);
                                        if (c.V0 != 0u)
                                        {
                                            // Both exits set A0 to 1, so func_80013F88 always gets
                                            // 1 and the new object here, where the first object
                                            // was passed 2.
                                            c.A0 = 1u;
                                            goto L11;
                                        }
                                        c.A0 = 1u;
                                    }
                                }
                                c.A0 = c.S3;
                                c.RA = 2147675812u;
                                func_80015A44(c, m);
                                c.A0 = 1u;
                                L11: ;
                                c.A1 = c.S3;
                                c.RA = 2147675824u;
                                func_80013F88(c, m);
                            }
                            // Advances along the element list through the next link in word +0;
                            // unmarked elements pass straight through to here.
                            c.S2 = mem.ReadU32(c.S2 + 0u);
                        } while (c.S2 != 0u);
                    }
                    // Every path that got past the index-table check returns 1, whether or not the
                    // element list was processed.
                    c.V0 = 1u;
                }
            }
            L12: ;
            // Restores RA and S0–S6 from the frame and releases the 208 bytes; every exit path,
            // including the early returns of 0, reaches this point.
            c.RA = mem.ReadU32(c.SP + 204u);
            c.S6 = mem.ReadU32(c.SP + 200u);
            c.S5 = mem.ReadU32(c.SP + 196u);
            c.S4 = mem.ReadU32(c.SP + 192u);
            c.S3 = mem.ReadU32(c.SP + 188u);
            c.S2 = mem.ReadU32(c.SP + 184u);
            c.S1 = mem.ReadU32(c.SP + 180u);
            c.S0 = mem.ReadU32(c.SP + 176u);
            c.SP = c.SP + 208u;
        }
    }
}
