/*
 * Files objects into doubly linked lists chosen through tables reached from a context's word at
 * +100, and answers yes/no questions about objects and lists with 0 or 1 in V0. A list record is
 * 36 bytes: the first-node pointer at +0, a zero word at +4 and the last-node pointer at +8, so an
 * empty list's first pointer equals the record's address plus 4. A node keeps its next pointer at
 * +0 and its prev pointer at +4. func_8003F374 places an object in the list picked by its +102
 * index and +37 direction byte, walking back from the end so func_8003E510 values stay ordered,
 * while func_8003F62C puts the object first. func_8003F550 flips the object's direction bytes,
 * zeroes a block of fields and then calls func_8003F374; func_8003F808 and func_8003F96C return 0
 * or 1 after scanning lists and a fixed array of 64 records.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    // =========================================================================
    // func_8003F374 at 0x8003F374
    // =========================================================================
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F374(CpuContext c, IMemory m)
    {
        // A0 is a context whose word at +100 leads to the table set and whose word at +72 points
        // to 16-byte records; A1 is the object. S0, S1, S2 and RA are saved in a 40-byte frame and
        // restored at the end, so callers keep their values across the call.
        var mem = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.A2 = c.A0;
        mem.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 32u, c.S2);
        mem.WriteU32(c.SP + 28u, c.S1);
        c.V0 = mem.ReadU32(c.A2 + 100u);
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 102u);
        c.A0 = mem.ReadU32(c.V0 + 8u);
        // The signed halfword at object+102 selects a 24-byte entry in the table at [[ctx+100]+8]:
        // (i<<1)+i is 3i and <<3 makes 24i, so index 5 lands 120 bytes in.
        c.V0 = (c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V0 = (c.V0 << 3);
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU8(c.S0 + 37u);
        // The direction byte at +37 picks which halfword of that entry names the target list: +18
        // when it is zero, +20 otherwise.
        if (c.V0 == 0)
        {
            c.A0 = mem.ReadU16(c.A0 + 18u);
        }
        else
        {
            c.A0 = mem.ReadU16(c.A0 + 20u);
        }
        c.V0 = mem.ReadU32(c.A2 + 100u);
        c.V1 = mem.ReadU32(c.V0 + 4u);
        // List records are 36 bytes: (i<<3)+i is 9i and <<2 makes 36i, so list 3 starts 108 bytes
        // into the array at [[ctx+100]+4]. S1 keeps that record for the insert below.
        c.V0 = (c.A0 << 3);
        c.V0 = c.V0 + c.A0;
        c.V0 = (c.V0 << 2);
        c.S1 = c.V1 + c.V0;
        // Byte +36 values 0 and 3 set bit 0x10 in byte +27 of the block whose pointer is at +116;
        // values 1, 2 and any larger value take L0 and clear that bit.
        c.V1 = mem.ReadU8(c.S0 + 36u);
        if (c.V1 != 0)
        {
            c.V0 = 3u;
            if (c.V1 != c.V0) goto L0;
        }
        c.V1 = mem.ReadU32(c.S0 + 116u);
        c.V0 = mem.ReadU8(c.V1 + 27u);
        c.V0 = c.V0 | 0x10u;
        goto L1;
    L0:
        c.V1 = mem.ReadU32(c.S0 + 116u);
        c.V0 = mem.ReadU8(c.V1 + 27u);
        c.V0 = c.V0 & 0xEFu;
    L1:
        mem.WriteU8(c.V1 + 27u, (byte)c.V0);
        c.V1 = mem.ReadU32(c.S0 + 88u);
        c.A0 = mem.ReadU16(c.S0 + 100u);
        c.A1 = mem.ReadU8(c.S0 + 37u);
        // Bit 0 of the flag word at +88 is cleared on every insert.
        c.V0 = 0xFFFFFFFEu;
        c.V1 = c.V1 & c.V0;
        mem.WriteU32(c.S0 + 88u, c.V1);
        // The old +100 halfword moves to +98 before +100 is reloaded, so +98 holds the previous
        // value. The new value is a byte from the 16-byte record for index +102 in the table at
        // [ctx+72]: offset 5 when the direction byte is zero, 4 otherwise.
        if (c.A1 != 0)
        {
            mem.WriteU16(c.S0 + 98u, (ushort)c.A0);
        }
        else
        {
            mem.WriteU16(c.S0 + 98u, (ushort)c.A0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 102u);
            c.V1 = mem.ReadU32(c.A2 + 72u);
            c.V0 = (c.V0 << 4);
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU8(c.V0 + 5u);
            mem.WriteU16(c.S0 + 100u, (ushort)c.V0);
            goto L2;
        }
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 102u);
        c.V1 = mem.ReadU32(c.A2 + 72u);
        c.V0 = (c.V0 << 4);
        c.V0 = c.V0 + c.V1;
        c.V0 = mem.ReadU8(c.V0 + 4u);
        mem.WriteU16(c.S0 + 100u, (ushort)c.V0);
    L2:
        c.A0 = c.S1;
        c.RA = 0x8003F490u;
        func_8003F7CC(c, m);
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            goto L4;
        }
        c.A0 = c.S0;
        mem.WriteU32(c.S0 + 4u, c.S1);
        goto L5;
    // L3 links the object after the cursor node kept at SP+16: object.prev = cursor, object.next =
    // cursor.next, cursor.next = object. L6 then points the successor's prev back at the object.
    L3:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = mem.ReadU32(c.SP + 16u);
        mem.WriteU32(c.S0 + 4u, c.V0);
        c.V1 = mem.ReadU32(c.V0);
        mem.WriteU32(c.S0, c.V1);
        mem.WriteU32(c.V0, c.S0);
        goto L6;
    L4:
        c.V0 = mem.ReadU32(c.S1 + 8u);
        c.A1 = c.S1;
        mem.WriteU32(c.SP + 16u, c.V0);
        c.RA = 0x8003F4D0u;
        func_8003E510(c, m);
        c.S2 = c.V0;
    // Moving backward, the first node whose value is strictly greater than S2 gets the object
    // inserted after it, so values never increase from front to back and a new object goes ahead
    // of nodes with an equal value. Example: values 9, 7, 4 and a new 7; the walk passes 4 and 7,
    // stops at 9 and gives 9, new 7, 7, 4. Interrupts are polled on each step of the walk.
    L7:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.A0 = mem.ReadU32(c.SP + 16u);
        c.A1 = c.S1;
        c.RA = 0x8003F4E0u;
        func_8003E510(c, m);
        c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) goto L3;
        c.A0 = mem.ReadU32(c.SP + 16u);
        c.RA = 0x8003F4F8u;
        func_8003F7E0(c, m);
        // func_8003F7E0 is nonzero while the cursor's predecessor is a real node. When the cursor
        // is already the first node and no greater value was found, the object is inserted at the
        // front instead.
        if (c.V0 == 0) goto L5;
        c.V0 = mem.ReadU32(c.SP + 16u);
        c.V0 = mem.ReadU32(c.V0 + 4u);
        mem.WriteU32(c.SP + 16u, c.V0);
        goto L7;
    L5:
        mem.WriteU32(c.S0 + 4u, c.S1);
        c.V0 = mem.ReadU32(c.S1);
        mem.WriteU32(c.S0, c.V0);
        mem.WriteU32(c.S1, c.S0);
    L6:
        c.V0 = mem.ReadU32(c.S0);
        mem.WriteU32(c.V0 + 4u, c.S0);
        c.RA = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    // =========================================================================
    // func_8003F550 at 0x8003F550
    // =========================================================================
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F550(CpuContext c, IMemory m)
    {
        // A1 is the object to turn around and A0 the context; S1 keeps the context across the
        // calls below, and it is passed on to func_8003F374 at the end.
        var mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        c.V0 = mem.ReadU8(c.S0 + 37u);
        // The direction byte at +37 flips: 0 becomes 1 and any nonzero value becomes 0.
        if (c.V0 != 0)
        {
            c.S1 = c.A0;
        }
        else
        {
            c.S1 = c.A0;
            c.V0 = 1;
            mem.WriteU8(c.S0 + 37u, (byte)c.V0);
            goto L0;
        }
        mem.WriteU8(c.S0 + 37u, (byte)0);
    L0:
        c.V0 = mem.ReadU8(c.S0 + 36u);
        c.A0 = mem.ReadU32(c.S0 + 116u);
        c.V0 = c.V0 + 2u;
        c.V0 = c.V0 & 3u;
        mem.WriteU8(c.S0 + 36u, (byte)c.V0);
        c.V0 = (c.V0 << 1);
        c.At = 0x800A0000u;
        c.At = c.At + c.V0;
        c.V0 = mem.ReadU16(c.At + 3548u);
        c.V1 = 0x800A0000u;
        // The word at 0x800A0000+5084 is copied into +172.
        c.V1 = mem.ReadU32(c.V1 + 5084u);
        // Halfwords +38, +40 and +106 and the words from +8 to +28 and at +44 are zeroed before
        // the object is filed again.
        mem.WriteU16(c.S0 + 106u, (ushort)0);
        mem.WriteU32(c.S0 + 8u, 0);
        mem.WriteU32(c.S0 + 12u, 0);
        mem.WriteU32(c.S0 + 16u, 0);
        mem.WriteU32(c.S0 + 20u, 0);
        mem.WriteU32(c.S0 + 24u, 0);
        mem.WriteU32(c.S0 + 28u, 0);
        mem.WriteU16(c.S0 + 38u, (ushort)0);
        mem.WriteU16(c.S0 + 40u, (ushort)0);
        mem.WriteU32(c.S0 + 44u, 0);
        mem.WriteU16(c.S0 + 112u, (ushort)c.V0);
        // A nonzero block at +116 is handed to func_80014338 and the field cleared; func_8004112C
        // then runs with the object and the signed halfword at +168.
        if (c.A0 == 0)
        {
            mem.WriteU32(c.S0 + 172u, c.V1);
        }
        else
        {
            mem.WriteU32(c.S0 + 172u, c.V1);
            c.RA = 0x8003F5ECu;
            func_80014338(c, m);
            mem.WriteU32(c.S0 + 116u, 0);
        }
        c.A1 = (uint)(short)mem.ReadU16(c.S0 + 168u);
        c.A0 = c.S0;
        c.RA = 0x8003F5FCu;
        func_8004112C(c, m);
        // +116 is read again after func_8004112C, so func_80013F88 receives whatever is stored
        // there at this point, with 3 as its first argument.
        c.A1 = mem.ReadU32(c.S0 + 116u);
        c.A0 = 3u;
        c.RA = 0x8003F608u;
        func_80013F88(c, m);
        c.A0 = c.S1;
        c.A1 = c.S0;
        c.RA = 0x8003F614u;
        // The ordered insert comes last, after the fields it reads (+36, +37, +100 and +102) have
        // been updated.
        func_8003F374(c, m);
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    // =========================================================================
    // func_8003F62C at 0x8003F62C
    // =========================================================================
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F62C(CpuContext c, IMemory m)
    {
        // A1 is the object and A0 the context used for table lookups; unlike func_8003F374, the
        // object is put at the front of its list without an ordered walk.
        var mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.A2 = c.A0;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        c.A1 = mem.ReadU32(c.A2 + 100u);
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 102u);
        c.A0 = mem.ReadU32(c.A1 + 8u);
        c.V0 = (c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V0 = (c.V0 << 3);
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU8(c.S0 + 37u);
        // The list index is the halfword at entry + direction*8 + k*2 + 2, where k is the signed
        // halfword at +104; with direction 1 and k = 2 that is entry+14. The list record is then
        // 36*index into [[ctx+100]+4].
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 104u);
        c.V0 = (c.V0 << 3);
        c.V0 = c.V0 + c.A0;
        c.V1 = (c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU16(c.V0 + 2u);
        c.A0 = mem.ReadU32(c.A1 + 4u);
        c.V0 = (c.V1 << 3);
        c.V0 = c.V0 + c.V1;
        c.V0 = (c.V0 << 2);
        c.S1 = c.A0 + c.V0;
        // +98 receives the old +100, and +100 is reloaded from the 16-byte table at [ctx+72]:
        // offset 5 for direction 0, offset 4 otherwise.
        c.V0 = mem.ReadU16(c.S0 + 100u);
        c.V1 = mem.ReadU8(c.S0 + 37u);
        if (c.V1 != 0)
        {
            mem.WriteU16(c.S0 + 98u, (ushort)c.V0);
        }
        else
        {
            mem.WriteU16(c.S0 + 98u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 102u);
            c.V1 = mem.ReadU32(c.A2 + 72u);
            c.V0 = (c.V0 << 4);
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU8(c.V0 + 5u);
            mem.WriteU16(c.S0 + 100u, (ushort)c.V0);
            goto L0;
        }
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 102u);
        c.V1 = mem.ReadU32(c.A2 + 72u);
        c.V0 = (c.V0 << 4);
        c.V0 = c.V0 + c.V1;
        c.V0 = mem.ReadU8(c.V0 + 4u);
        mem.WriteU16(c.S0 + 100u, (ushort)c.V0);
    L0:
        c.A0 = mem.ReadU32(c.S0 + 116u);
        if (c.A0 != 0)
        {
            c.RA = 0x8003F6F4u;
            func_80014338(c, m);
            mem.WriteU32(c.S0 + 116u, 0);
        }
        c.A1 = (uint)(short)mem.ReadU16(c.S0 + 168u);
        c.A0 = c.S0;
        c.RA = 0x8003F704u;
        func_8004112C(c, m);
        c.A1 = mem.ReadU32(c.S0 + 116u);
        c.A0 = 3u;
        c.RA = 0x8003F710u;
        func_80013F88(c, m);
        // The object becomes the first node: prev = list record, next = old first node,
        // record.next = object. The old first node's prev, or the record's +8 word when the list
        // was empty, then points back at it.
        mem.WriteU32(c.S0 + 4u, c.S1);
        c.V0 = mem.ReadU32(c.S1);
        mem.WriteU32(c.S0, c.V0);
        mem.WriteU32(c.S1, c.S0);
        c.V0 = mem.ReadU32(c.S0);
        mem.WriteU32(c.V0 + 4u, c.S0);
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    // =========================================================================
    // func_8003F748 at 0x8003F748
    // =========================================================================
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F748(CpuContext c, IMemory m)
    {
        // The direction byte at +36 picks a test on the signed words at +8 and +12: 1 gives word+8
        // > 0, 0 gives word+12 > 0, 2 gives word+12 < 0, 3 gives word+8 < 0, and any larger byte
        // gives 1. A word of zero yields 0 for each of the four directions.
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU8(c.A0 + 36u);
        c.V0 = 1;
        if (c.V1 != c.V0) goto L0;
        c.V0 = mem.ReadU32(c.A0 + 8u);
        c.V0 = (uint)(0 < (int)c.V0 ? 1 : 0);
        return;
    L0:
        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
        if (c.V0 == 0) goto L1;
        if (c.V1 != 0)
        {
            c.V0 = 1;
            return;
        }
        c.V0 = mem.ReadU32(c.A0 + 12u);
        c.V0 = (uint)(0 < (int)c.V0 ? 1 : 0);
        return;
    L1:
        c.V0 = 2u;
        if (c.V1 == c.V0) goto L2;
        c.V0 = 3u;
        if (c.V1 == c.V0) goto L4;
        c.V0 = 1;
        return;
    L2:
        c.V0 = mem.ReadU32(c.A0 + 12u);
        // Shifting the unsigned word right by 31 isolates its sign bit, so 0x80000000 counts as
        // negative.
        c.V0 = c.V0 >> 31;
        return;
    L4:
        c.V0 = mem.ReadU32(c.A0 + 8u);
        c.V0 = c.V0 >> 31;
    }

    // =========================================================================
    // func_8003F7CC at 0x8003F7CC
    // =========================================================================
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F7CC(CpuContext c, IMemory m)
    {
        // Returns 1 when the list record in A0 has a node, meaning its first pointer differs from
        // record+4, where an empty list points. A0 is left advanced by 4.
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A0);
        c.A0 = c.A0 + 4u;
        c.V0 = c.V0 ^ c.A0;
        c.V0 = (uint)(0u < c.V0 ? 1 : 0);
    }

    // =========================================================================
    // func_8003F7E0 at 0x8003F7E0
    // =========================================================================
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F7E0(CpuContext c, IMemory m)
    {
        // Returns 1 when node A0 has a real predecessor. The predecessor's own prev word is zero
        // only for the list record, because the record's +4 is its zero word.
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A0 + 4u);
        c.V0 = mem.ReadU32(c.V0 + 4u);
        c.V0 = (uint)(0u < c.V0 ? 1 : 0);
    }

    // =========================================================================
    // func_8003F7F4 at 0x8003F7F4
    // =========================================================================
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F7F4(CpuContext c, IMemory m)
    {
        // Returns 1 when node A0's successor is a real node; the end slot at record+4 has a zero
        // next word.
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A0);
        c.V0 = mem.ReadU32(c.V0);
        c.V0 = (uint)(0u < c.V0 ? 1 : 0);
    }

    // =========================================================================
    // func_8003F808 at 0x8003F808
    // =========================================================================
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F808(CpuContext c, IMemory m)
    {
        // Returns 0 or 1 in V0 for the object in A0 and the entry in A1. A2 is a list record, A3
        // the context, and a fifth argument comes from the caller's stack at SP+16, which reads as
        // SP+56 after this 40-byte frame.
        var mem = (PSMemory)m;
        c.SP = c.SP - 40u;
        mem.WriteU32(c.SP + 32u, c.RA);
        mem.WriteU32(c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S0);
        c.V0 = mem.ReadU32(c.A0 + 88u);
        c.V1 = mem.ReadU32(c.SP + 56u);
        c.V0 = c.V0 & 0x8000u;
        if (c.V0 != 0)
        {
            c.V0 = 0u;
            goto L1;
        }
        c.V0 = 0u;
        c.V0 = 0xA0000u;
        c.V0 = c.V0 | 0xFFFFu;
        // The fifth argument must exceed 0xAFFFF in a signed compare; smaller values, and an
        // object flagged 0x8000 at +88, give 0.
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0u;
            goto L1;
        }
        c.V0 = 0u;
        // Direction 0 takes the list index from entry+20 and direction 1 from entry+18. A 0xFFFF
        // there, or any other direction value, gives 0.
        c.V0 = mem.ReadU8(c.A0 + 37u);
        if (c.V0 != 0)
        {
            c.V0 = 0xFFFFu;
        }
        else
        {
            c.V0 = 0xFFFFu;
            c.V1 = mem.ReadU16(c.A1 + 20u);
            if (c.V1 != c.V0)
            {
                c.A1 = c.V1;
                goto L0;
            }
        }
        c.V1 = mem.ReadU8(c.A0 + 37u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.V0 = 0u;
            goto L1;
        }
        c.V0 = 0u;
        c.A1 = mem.ReadU16(c.A1 + 18u);
        c.V0 = 0xFFFFu;
        if (c.A1 == c.V0)
        {
            c.V0 = 0u;
            goto L1;
        }
        c.V0 = 0u;
    L0:
        c.V0 = mem.ReadU32(c.A2);
        mem.WriteU32(c.SP + 16u, c.V0);
    L3:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V1 = mem.ReadU32(c.SP + 16u);
        c.V0 = mem.ReadU32(c.V1 + 88u);
        c.V0 = c.V0 & 0x8000u;
        if (c.V0 != 0)
        {
            c.V0 = 0u;
            goto L1;
        }
        c.V0 = 0u;
        c.V1 = mem.ReadU32(c.V1);
        c.V0 = mem.ReadU32(c.V1);
        if (c.V0 == 0) goto L2;
        mem.WriteU32(c.SP + 16u, c.V1);
        goto L3;
    L2:
        c.V0 = mem.ReadU32(c.A3 + 100u);
        c.V1 = mem.ReadU32(c.V0 + 4u);
        c.V0 = (c.A1 << 3);
        c.V0 = c.V0 + c.A1;
        c.V0 = (c.V0 << 2);
        c.S0 = c.V1 + c.V0;
        c.V1 = c.S0 + 4u;
        c.V0 = mem.ReadU32(c.S0);
        if (c.V0 == c.V1)
        {
            c.V0 = 1u;
            goto L1;
        }
        c.V0 = 1u;
        c.A1 = c.A2;
        c.RA = 0x8003F908u;
        func_8003E698(c, m);
        c.V1 = mem.ReadU32(c.S0);
        c.S1 = c.V0;
    L4:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        mem.WriteU32(c.SP + 16u, c.V1);
        c.A0 = mem.ReadU32(c.SP + 16u);
        c.A1 = c.S0;
        c.RA = 0x8003F920u;
        func_8003E510(c, m);
        // The check is value - S1 < -179. With S1 = 500, a node at 320 passes (-180), while 321
        // gives -179 and the result 0. V0 ends as 1 only when every node passes.
        c.V0 = c.V0 - c.S1;
        c.V0 = (uint)((int)c.V0 < -179 ? 1 : 0);
        c.V0 = c.V0 ^ 1u;
        if (c.V0 != 0)
        {
            c.V0 = 0u;
            goto L1;
        }
        c.V0 = 0u;
        c.V0 = mem.ReadU32(c.SP + 16u);
        c.V1 = mem.ReadU32(c.V0);
        c.V0 = mem.ReadU32(c.V1);
        if (c.V0 == 0) goto L5;
        c.V0 = 1u;
        goto L4;
    L5:
        c.V0 = 1u;
    L1:
        c.RA = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    // =========================================================================
    // func_8003F96C at 0x8003F96C
    // =========================================================================
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F96C(CpuContext c, IMemory m)
    {
        // For the list record in A1: an empty list gives 1. Otherwise, func_8003E698 for its first
        // node below 481 gives 0, and so does a scanned record that resolves to this same list; if
        // neither happens the result is 1.
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(c.SP + 20u, c.RA);
        c.A0 = mem.ReadU32(c.S0);
        c.V0 = c.S0 + 4u;
        if (c.A0 == c.V0)
        {
            c.V0 = 1u;
            goto L0;
        }
        c.V0 = 1u;
        c.RA = 0x8003F994u;
        func_8003E698(c, m);
        c.V0 = (uint)((int)c.V0 < 481 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 0u;
            goto L0;
        }
        c.V0 = 0u;
        // T2 walks 64 records of 176 bytes starting at 0x800C0000-15988, counted by T3. T4 is the
        // context read from 0x800A0000+3500 and is used, like A0 above, for its +100 table set.
        c.T3 = 0u;
        c.T4 = 0x800A0000u;
        c.T4 = mem.ReadU32(c.T4 + 3500u);
        c.T2 = 0x800C0000u;
        c.T2 = c.T2 - 15988u;
    L2:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // Only records with bit 0 of +60 set and bit 1 or 2 of +88 set are checked.
        c.V0 = mem.ReadU32(c.T2 + 60u);
        c.V0 = c.V0 & 1u;
        if (c.V0 == 0) goto L1;
        c.V0 = mem.ReadU32(c.T2 + 88u);
        c.V0 = c.V0 & 6u;
        if (c.V0 == 0) goto L1;
        // The record's current list is found as in func_8003F62C: a 24-byte entry, then +
        // direction*8 + (+104)*2 + 2, then a 36-byte list record.
        c.A2 = mem.ReadU32(c.T4 + 100u);
        c.V1 = (uint)(short)mem.ReadU16(c.T2 + 102u);
        c.A3 = mem.ReadU32(c.A2 + 8u);
        c.V0 = (c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V0 = (c.V0 << 3);
        c.A0 = c.A3 + c.V0;
        c.V0 = mem.ReadU8(c.T2 + 37u);
        c.V1 = (uint)(short)mem.ReadU16(c.T2 + 104u);
        c.V0 = (c.V0 << 3);
        c.V0 = c.V0 + c.A0;
        c.V1 = (c.V1 << 1);
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU16(c.V0 + 2u);
        c.V0 = (c.V1 << 3);
        c.T0 = mem.ReadU32(c.A2 + 4u);
        c.V0 = c.V0 + c.V1;
        c.V0 = (c.V0 << 2);
        c.T1 = c.T0 + c.V0;
        // The signed byte at +35 indexes into that list record. Its halfword at +12+2n selects a
        // 12-byte record in the table at [ctx+100], and its byte at +18+n selects another 24-byte
        // entry.
        c.A1 = (uint)(sbyte)mem.ReadU8(c.T2 + 35u);
        c.V0 = (c.A1 << 1);
        c.V0 = c.V0 + c.T1;
        c.A0 = mem.ReadU16(c.V0 + 12u);
        c.V0 = (c.A0 << 1);
        c.V1 = mem.ReadU32(c.A2);
        c.V0 = c.V0 + c.A0;
        c.V0 = (c.V0 << 2);
        c.V1 = c.V1 + c.V0;
        c.V1 = mem.ReadU8(c.V1);
        c.A1 = c.T1 + c.A1;
        c.A0 = mem.ReadU8(c.A1 + 18u);
        c.A1 = c.V1 & 7u;
        c.V0 = (c.A0 << 1);
        c.V0 = c.V0 + c.A0;
        c.V0 = (c.V0 << 3);
        c.A0 = c.A3 + c.V0;
        c.V0 = mem.ReadU8(c.A0 + 1u);
        // The low three bits of the 12-byte record's first byte pick a halfword slot, and bits 3-5
        // of that byte XORed with the entry's byte +1 choose the half: any difference selects the
        // second 8 bytes. Example: 0x0B and 0x08 give slot 3 and half 0, since 0x0B^0x08 = 3 and
        // 3>>3 = 0.
        c.V1 = c.V1 ^ c.V0;
        c.V1 = c.V1 >> 3;
        c.V1 = c.V1 & 7u;
        c.V1 = (uint)(0u < c.V1 ? 1 : 0);
        c.V1 = (c.V1 << 3);
        c.V1 = c.V1 + c.A0;
        c.A1 = (c.A1 << 1);
        c.V1 = c.V1 + c.A1;
        c.V1 = mem.ReadU16(c.V1 + 2u);
        c.V0 = (c.V1 << 3);
        c.V0 = c.V0 + c.V1;
        c.V0 = (c.V0 << 2);
        c.T1 = c.T0 + c.V0;
        // The list index read there gives a 36-byte list record, and if it is A1's record the
        // answer is 0.
        if (c.T1 != c.S0) goto L1;
        c.V0 = 0u;
        goto L0;
    L1:
        c.V0 = 0u;
        // After all 64 records pass without a match, the answer is 1.
        c.T3 = c.T3 + 1u;
        c.V0 = (uint)(c.T3 < 64u ? 1 : 0);
        if (c.V0 == 0)
        {
            c.T2 = c.T2 + 176u;
            c.V0 = 1u;
            goto L0;
        }
        c.T2 = c.T2 + 176u;
        goto L2;
    L0:
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    // =========================================================================
    // func_8003FAE8 at 0x8003FAE8
    // =========================================================================
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003FAE8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Returns 1 when the entry in A2 names a list for the object's direction: entry+18 for
        // direction 0, entry+20 otherwise, with 0xFFFF meaning none.
        c.V0 = mem.ReadU8(c.A0 + 37u);
        if (c.V0 != 0)
        {
            c.V1 = 0u;
        }
        else
        {
            c.V1 = 0u;
            c.A2 = mem.ReadU16(c.A2 + 18u);
            c.V0 = 0xFFFFu;
            goto L0;
        }
        c.A2 = mem.ReadU16(c.A2 + 20u);
        c.V0 = 0xFFFFu;
    L0:
        if (c.A2 != c.V0)
        {
            c.V1 = 1u;
        }
        c.V0 = c.V1;
    }
}
