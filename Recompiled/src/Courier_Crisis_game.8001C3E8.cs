/*
 * Walks a chain of 52-byte records and turns the item list of each drawable record into 40-byte
 * quad entries, which func_80075E58 links into a per-buffer table at a slot chosen by the record.
 * The records are linked by the 16-bit index each one holds at offset 48, and the chain ends at
 * 65535. On entry, a scratch pointer kept in a global word is lowered by 380 bytes to carve three
 * work blocks: S1, S4, and the block whose address goes to the global at offset 3480. The single
 * exit at the end raises the pointer by 380 again. A record whose linked record has a nonzero word
 * at offset 44 is passed whole to func_800199C0 together with the caller's A0. Any other record is
 * projected through the GTE and depth-tested against a global limit; then each of its items goes
 * through func_80024384, gets texture or colour, may be split into four quads, and is
 * screen-culled before it is submitted.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// Works only through CpuContext registers, memory and globals; the caller's A0 is its one
        /// argument, and it is kept in S6 for the whole walk. S0 to S6 and RA are saved in a
        /// 64-byte frame at c.SP and reloaded before returning, so callers see those registers
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001C3E8(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // Frame layout: RA at +60, then S6 down to S0 at +56 to +32. The words at +16 and +20
            // hold the S1 and S4 block addresses; the +20 copy is rewritten after func_800199C0
            // returns.
            c.SP -= 64;
            p.WriteU32(c.SP + 56, (uint)c.S6);
            // S6 is set from A0 only after its old value is saved at SP+56. A0 is then free to
            // hold the scratch pointer. S6 is passed on as A1 to func_800199C0 each time a record
            // is handed over.
            c.S6 = (uint)c.A0;
            p.WriteU32(c.SP + 60, (uint)c.RA);
            p.WriteU32(c.SP + 52, (uint)c.S5);
            p.WriteU32(c.SP + 48, (uint)c.S4);
            p.WriteU32(c.SP + 44, (uint)c.S3);
            p.WriteU32(c.SP + 40, (uint)c.S2);
            p.WriteU32(c.SP + 36, (uint)c.S1);
            p.WriteU32(c.SP + 32, (uint)c.S0);
            // The word at this global address is a downward-growing scratch pointer. Every carve
            // below writes the new value back, so anything called from this method sees the
            // lowered pointer.
            c.V1 = 2148270080u;
            c.V1 = c.V1 + 5780u;
            // Call the value read here top. It is lowered to top-104, then top-164, then top-380,
            // leaving top-380 in place. S1 is the 104-byte block from top-104 and S4 is the
            // 60-byte block from top-164. Example: top 1000 gives S1 = 896, S4 = 836, and 620 for
            // the lowest block.
            c.A0 = p.ReadU32(c.V1);
            c.V0 = c.A0 - 104u;
            p.WriteU32(c.V1, (uint)c.V0);
            // S1 holds the per-record state: +0 current item, +4 previous item, +8 current record,
            // +12 end marker, +16 linked record, +20 current 40-byte entry, +24 linked list head,
            // +28..+34 position halfwords, +60..+62 colour, +64 quarter depth, +68 GTE result, +72
            // word passed to func_80024384, +76/+80 texture width and height minus one, +84/+88 u
            // and v bases, +92 next index, +102 table slot.
            p.WriteU32(c.SP + 16, (uint)c.V0);
            c.S1 = (uint)c.V0;
            c.V0 = c.A0 - 164u;
            p.WriteU32(c.V1, (uint)c.V0);
            // S4 is a 60-byte block. It holds the GTE flag word at +8 and a depth at +12: first
            // the record's quarter depth, then each item's result from func_80024384. It also
            // holds the previous +12 at +16, the item mode value at +24, and func_80021A30's
            // result at +28.
            p.WriteU32(c.SP + 20, (uint)c.V0);
            c.S4 = (uint)c.V0;
            c.V0 = c.A0 - 380u;
            p.WriteU32(c.V1, (uint)c.V0);
            // The 216 bytes from top-380 up to the S4 block are published through the global at
            // offset 3480. Later this method reads eight halfwords at +96..+110 of that block as
            // quad corners. It also reads the signed halfword at +28, which decides whether quads
            // may be split.
            c.At = 2148139008u;
            p.WriteU32(c.At + 3480u, (uint)c.V0);
            c.A1 = 904u;
            // These stores clear S1+0, S1+4 and S1+8, the current item, previous item and current
            // record. The record word must start at zero, because the first loop test compares it
            // with the end marker at S1+12; a zero marker therefore ends the walk before any
            // record is read.
            p.WriteU32(c.A0 - 104, 0u);
            p.WriteU32(c.A0 - 100, 0u);
            p.WriteU32(c.A0 - 96, 0u);
            c.V0 = 2148139008u;
            // The starting record index comes from a 16-bit global and is parked at S1+92. That is
            // the same halfword the loop reloads at its bottom, so the first and every later pass
            // take their index from one place.
            c.V0 = p.ReadU16(c.V0 + 5208u);
            p.WriteU16(c.A0 - 12, (ushort)(c.V0 & 0xFFFF));
            c.A2 = (uint)p.ReadU16(c.A0 - 12);
            c.V1 = 2148270080u;
            // The word from this global is stored at S1+12 as the end marker. The walk stops as
            // soon as the current record pointer in S1+8 equals it.
            c.V1 = p.ReadU32(c.V1 + 6584u);
            // Two GP-relative globals receive the fixed values 904 and 60 before any record is
            // processed; this method never reads them back.
            p.WriteU32(c.GP + 2780u, (uint)c.A1);
            c.V0 = 60u;
            p.WriteU32(c.GP + 2364u, (uint)c.V0);
            c.V0 = 65535u;
            p.WriteU32(c.A0 - 92, (uint)c.V1);
            c.V1 = c.A2 & 65535u;
            // A starting index of 65535 means the chain is empty. In that case the loop is skipped
            // and only the scratch pointer is restored.
            if (c.V1 != c.V0)
            {
                // S5 holds the base of the four-byte slot table used by every func_80075E58 call.
                // It is set once outside the loop because S registers keep their values across the
                // calls inside it.
                c.S5 = 2148204544u;
                c.S5 = c.S5 - 7360u;
                do
                {
                    // Lets the runtime service interrupts once per record; each inner loop below
                    // polls the same way.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V1 = p.ReadU32(c.S1 + 8u);
                    c.V0 = p.ReadU32(c.S1 + 12u);
                    // The marker test uses the record pointer left by the previous pass, not the
                    // one about to be fetched. A record equal to the marker is therefore processed
                    // before the walk stops on the following pass.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(c.A2 >> 15);
                        break;
                    }
                    c.V0 = (uint)(c.A2 >> 15);
                    // Turns the 16-bit index into a record pointer. With bit 15 set the pointer is
                    // zero. Otherwise it is the table base read from the global at offset 5260
                    // plus index*52, built as ((index*3)*4 + index)*4. Example: index 3 gives
                    // base+156.
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.A2 & 65535u;
                    }
                    else
                    {
                        c.A0 = c.A2 & 65535u;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = 2148139008u;
                        c.V1 = p.ReadU32(c.V1 + 5260u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.V1 = c.V1 + c.V0;
                        goto L0;
                    }
                    c.V1 = 0u;
                    L0:
                    if (c.V1 == 0u)
                    {
                        p.WriteU32(c.S1 + 8u, (uint)c.V1);
                        break;
                    }
                    p.WriteU32(c.S1 + 8u, (uint)c.V1);
                    // The next index (record+48) is saved at S1+92 before any other work on this
                    // record. Every skip path reaches the loop bottom through S1+92, so the chain
                    // always advances.
                    c.V0 = p.ReadU16(c.V1 + 48u);
                    c.V1 = p.ReadU32(c.S1 + 8u);
                    p.WriteU16(c.S1 + 92u, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = p.ReadU16(c.V1 + 26u);
                    // The low 12 bits of record+26 become the table slot at S1+102. A slot of zero
                    // skips the record entirely: nothing is projected or drawn and the walk moves
                    // on. Example: 4100 gives slot 4.
                    c.V0 = c.V0 & 4095u;
                    if (c.V0 == 0u)
                    {
                        p.WriteU16(c.S1 + 102u, (ushort)(c.V0 & 0xFFFF));
                    }
                    else
                    {
                        p.WriteU16(c.S1 + 102u, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = p.ReadU32(c.S1 + 8u);
                        c.V0 = p.ReadU16(c.V0 + 50u);
                        // record+50 is a one-based index of a linked record. Zero stores a null
                        // link at S1+16. Any other value has one subtracted and is kept to 16
                        // bits; results above 32767 also give null. Example: 5 gives index 4, so
                        // the link is base+208.
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.V0 - 1u;
                        }
                        else
                        {
                            c.V0 = c.V0 - 1u;
                            c.A0 = c.V0 & 65535u;
                            c.V0 = 32767u;
                            c.V0 = c.V0 < c.A0 ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = c.A0 << 1;
                            }
                            else
                            {
                                c.V0 = c.A0 << 1;
                                c.V0 = c.V0 + c.A0;
                                c.V1 = 2148139008u;
                                c.V1 = p.ReadU32(c.V1 + 5260u);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 2;
                                c.V1 = c.V1 + c.V0;
                                goto L1;
                            }
                            c.V1 = 0u;
                            L1:
                            p.WriteU32(c.S1 + 16u, (uint)c.V1);
                            goto L2;
                        }
                        p.WriteU32(c.S1 + 16u, 0u);
                        L2:
                        c.V0 = p.ReadU32(c.S1 + 8u);
                        c.A0 = p.ReadU16(c.V0 + 18u);
                        c.V0 = 65535u;
                        c.V1 = c.A0 & 65535u;
                        // record+18 = 65535 is ignored even if bit 14 is set. Otherwise, with bit
                        // 14 set, the low byte picks a 16-byte entry in the array whose count and
                        // base are at +68 and +72 of the structure the global at offset 3500
                        // points to. Byte +7 of that entry is set to 1 only when the index is
                        // below the count. Example: 16387 marks entry 3, byte base+55.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = c.A0 & 16384u;
                        }
                        else
                        {
                            c.V0 = c.A0 & 16384u;
                            if (c.V0 == 0u)
                            {
                                c.V1 = c.A0 & 255u;
                            }
                            else
                            {
                                c.V1 = c.A0 & 255u;
                                c.A1 = 2148139008u;
                                c.A1 = p.ReadU32(c.A1 + 3500u);
                                c.V0 = p.ReadU32(c.A1 + 68u);
                                c.V0 = c.V1 < c.V0 ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    c.V1 = c.V1 << 4;
                                }
                                else
                                {
                                    c.V1 = c.V1 << 4;
                                    c.V0 = p.ReadU32(c.A1 + 72u);
                                    c.V1 = c.V1 + c.V0;
                                    c.V0 = 1u;
                                    p.WriteU8(c.V1 + 7u, (byte)c.V0);
                                }
                            }
                        }
                        c.V0 = p.ReadU32(c.S1 + 16u);
                        // A linked record whose word at +44 is nonzero takes over. That word is
                        // kept at S1+24, the record is handed to func_800199C0, and this record's
                        // own items are not drawn here.
                        if (c.V0 != 0u)
                        {
                            c.V0 = p.ReadU32(c.V0 + 44u);
                            if (c.V0 == 0u)
                            {
                                p.WriteU32(c.S1 + 24u, (uint)c.V0);
                            }
                            else
                            {
                                p.WriteU32(c.S1 + 24u, (uint)c.V0);
                                c.S0 = 2148270080u;
                                c.S0 = c.S0 + 5780u;
                                c.V0 = p.ReadU32(c.S0);
                                c.A0 = c.S1;
                                c.A1 = c.S6;
                                // The pointer is raised by 276, to top-104, which is the start of
                                // S1. The S1 state stays intact, while any carving done by
                                // func_800199C0 starts just below it, over the space that S4 and
                                // the 216-byte block held.
                                c.V0 = c.V0 + 276u;
                                p.WriteU32(c.S0, (uint)c.V0);
                                c.RA = 2147599876u;
                                func_800199C0(c, m);
                                // After the call, S4 and the published block are rebuilt as
                                // pointer-60 and pointer-276. This reproduces top-164 and top-380
                                // when func_800199C0 leaves the pointer at top-104. The pointer
                                // itself is left at pointer-276, ready for the final +380.
                                c.V1 = p.ReadU32(c.S0);
                                c.V0 = c.V1 - 60u;
                                p.WriteU32(c.S0, (uint)c.V0);
                                p.WriteU32(c.SP + 20, (uint)c.V0);
                                c.V1 = c.V1 - 276u;
                                p.WriteU32(c.S0, (uint)c.V1);
                                c.At = 2148139008u;
                                p.WriteU32(c.At + 3480u, (uint)c.V1);
                                c.S4 = (uint)c.V0;
                                goto L20;
                            }
                        }
                        // record+44 is the head of the item list and is stored at S1+0. A zero
                        // head means nothing to draw, and the walk moves to the next record.
                        c.V0 = p.ReadU32(c.S1 + 8u);
                        c.V0 = p.ReadU32(c.V0 + 44u);
                        if (c.V0 == 0u)
                        {
                            p.WriteU32(c.S1, (uint)c.V0);
                        }
                        else
                        {
                            p.WriteU32(c.S1, (uint)c.V0);
                            c.V0 = p.ReadU32(c.S1 + 8u);
                            c.V1 = p.ReadU32(c.S1 + 8u);
                            // The record halfwords at +4, +10 and +8, taken in that order, become
                            // the first, second and third halfwords at S1+28. Loading S1+28 and
                            // S1+32 as two words then fills GTE data registers 0 and 1. The top
                            // half of the second word comes from S1+34, which this method does not
                            // set.
                            c.V0 = p.ReadU16(c.V0 + 4u);
                            p.WriteU16(c.S1 + 28u, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = p.ReadU16(c.V1 + 10u);
                            c.V1 = p.ReadU32(c.S1 + 8u);
                            p.WriteU16(c.S1 + 30u, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = p.ReadU16(c.V1 + 8u);
                            p.WriteU16(c.S1 + 32u, (ushort)(c.V0 & 0xFFFF));
                            c.V0 = c.S1 + 28u;
                            c.T4 = (uint)c.V0;
                            uint gteV0 = p.ReadU32(c.T4);
                            RecompOne.Runtime.Gte.Write(0, gteV0);
                            uint gteV1 = p.ReadU32(c.T4 + 4u);
                            RecompOne.Runtime.Gte.Write(1, gteV1);
                            // Projects the single vertex with shift 12, using whatever rotation,
                            // translation and projection state the GTE already holds; this method
                            // loads none of that state.
                            RecompOne.Runtime.Gte.Rtps(12, false);
                            c.V0 = c.S4 + 8u;
                            c.T4 = (uint)c.V0;
                            // S4+8 receives the GTE control register 31 word. Its sign bit is
                            // tested below before register 8 is trusted.
                            c.T5 = RecompOne.Runtime.Gte.ReadControl(31);
                            p.WriteU32(c.T4, (uint)c.T5);
                            c.V0 = c.S4 + 12u;
                            c.T4 = (uint)c.V0;
                            c.T5 = RecompOne.Runtime.Gte.Read(19);
                            // Data register 19 is shifted right by two with sign and kept at S4+12
                            // and S1+64. Example: 4003 becomes 1000.
                            c.T5 = (uint)((int)c.T5 >> 2);
                            p.WriteU32(c.T4, (uint)c.T5);
                            c.V0 = p.ReadU32(c.S4 + 8u);
                            // GTE data register 8 is copied to S1+68 only when bit 31 of the flag
                            // word is clear. Otherwise S1+68 keeps its earlier contents, which
                            // func_80024384 later receives by address in A3.
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = c.S1 + 68u;
                            }
                            else
                            {
                                c.V0 = c.S1 + 68u;
                                c.T4 = (uint)c.V0;
                                uint gteV8 = RecompOne.Runtime.Gte.Read(8);
                                p.WriteU32(c.T4, (uint)gteV8);
                            }
                            c.V0 = p.ReadU32(c.S4 + 12u);
                            c.V1 = 2148139008u;
                            // The depth limit is the signed word in the global at offset 3456. It
                            // is compared with the quarter depth shifted back up, so the two low
                            // bits are lost. The record is drawn only when limit >= depth*4.
                            // Example: 4003 becomes 4000, which passes a limit of 4000 and fails
                            // 3999.
                            c.V1 = p.ReadU32(c.V1 + 3456u);
                            p.WriteU32(c.S1 + 64u, (uint)c.V0);
                            c.V0 = p.ReadU32(c.S4 + 12u);
                            c.At = 2148139008u;
                            // The global at offset 5288 is zeroed for every record that reached
                            // projection, before the depth test decides whether the record is
                            // drawn.
                            p.WriteU32(c.At + 5288u, 0u);
                            c.V0 = c.V0 << 2;
                            c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                            if (c.V1 == 0u)
                            {
                                c.A0 = p.ReadU32(c.S1 + 16u);
                                c.RA = 2147600140u;
                                // func_80021A30 gets S1+16, which on this path is zero or a linked
                                // record whose +44 word is zero. Its result is kept at S4+28, and
                                // a nonzero result triggers PopMatrix after the item list.
                                func_80021A30(c, m);
                                p.WriteU32(c.S4 + 28u, (uint)c.V0);
                                c.V0 = p.ReadU32(c.S1);
                                // An empty item list skips the inner loop, but the PopMatrix check
                                // still runs.
                                if (c.V0 != 0u)
                                {
                                    do
                                    {
                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                        // Before func_80024384 overwrites S4+12, the previous
                                        // value is saved at S4+16. For the first item, that value
                                        // is the record's quarter depth.
                                        c.V0 = p.ReadU32(c.S4 + 12u);
                                        p.WriteU32(c.S4 + 16u, (uint)c.V0);
                                        c.A0 = p.ReadU32(c.S1 + 16u);
                                        c.A1 = p.ReadU32(c.S1);
                                        c.A2 = c.S1 + 72u;
                                        c.A3 = c.S1 + 68u;
                                        c.S0 = 1u;
                                        // S1+72 is reset to 1 before each call, and its address
                                        // goes in A2. After the call, a negative value there can
                                        // cause the item to be skipped. S0 = 1 is kept to serve as
                                        // the 'set' value written to S4+24.
                                        p.WriteU32(c.S1 + 72u, (uint)c.S0);
                                        c.RA = 2147600200u;
                                        func_80024384(c, m);
                                        p.WriteU32(c.S4 + 12u, (uint)c.V0);
                                        c.V0 = p.ReadU32(c.S1);
                                        c.V1 = p.ReadU16(c.V0 + 26u);
                                        // S4+24 becomes 1 when either bit 6 or bit 7 of item+26 is
                                        // set; otherwise it is item+26 & 8, which is 0 or 8.
                                        // Example: flags 8 give 8, and flags 72 give 1.
                                        c.V0 = c.V1 & 192u;
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = c.V1 & 8u;
                                        }
                                        else
                                        {
                                            c.V0 = c.V1 & 8u;
                                            p.WriteU32(c.S4 + 24u, (uint)c.V0);
                                            goto L3;
                                        }
                                        p.WriteU32(c.S4 + 24u, (uint)c.S0);
                                        L3:
                                        c.V0 = p.ReadU32(c.S4 + 12u);
                                        // A signed result of zero or less from func_80024384 skips
                                        // the item; no entry is built and the list moves on.
                                        if ((int)c.V0 > 0)
                                        {
                                            c.V0 = p.ReadU32(c.S1 + 72u);
                                            // A negative S1+72 also skips the item, but only when
                                            // S4+24 is zero.
                                            if ((int)c.V0 < 0)
                                            {
                                                c.V0 = p.ReadU32(c.S4 + 24u);
                                                if (c.V0 == 0u)
                                                {
                                                    goto L18;
                                                }
                                            }
                                            // An entry is taken from the current buffer. The
                                            // buffer index is the global at offset 6120, its
                                            // signed 16-bit count is at 6368+index*2, and its base
                                            // word is at 3984+index*4. The entry address is base +
                                            // count*40, built as ((count*5) << 3). The count is
                                            // not advanced here, so an entry abandoned later is
                                            // reused by the next item. Example: count 10 gives
                                            // base+400.
                                            c.V1 = 2148139008u;
                                            c.V1 = p.ReadU32(c.V1 + 6120u);
                                            c.V0 = c.V1 << 1;
                                            c.At = 2148139008u;
                                            c.At = c.At + c.V0;
                                            c.A0 = (uint)(short)p.ReadU16(c.At + 6368u);
                                            c.A1 = p.ReadU32(c.S1);
                                            c.V1 = c.V1 << 2;
                                            c.At = 2148139008u;
                                            c.At = c.At + c.V1;
                                            c.V1 = p.ReadU32(c.At + 3984u);
                                            c.V0 = c.A0 << 2;
                                            c.V0 = c.V0 + c.A0;
                                            c.V0 = c.V0 << 3;
                                            c.A0 = c.V1 + c.V0;
                                            p.WriteU32(c.S1 + 20u, (uint)c.A0);
                                            c.V0 = p.ReadU16(c.A1 + 26u);
                                            c.V1 = 64u;
                                            c.V0 = c.V0 & 192u;
                                            // When item+26 bits 6-7 equal 64, the entry gets bytes
                                            // 5 at +3 and 40 at +7. For any other value of those
                                            // bits it gets 9 and 44.
                                            if (c.V0 != c.V1)
                                            {
                                                c.V0 = 5u;
                                            }
                                            else
                                            {
                                                c.V0 = 5u;
                                                p.WriteU8(c.A0 + 3u, (byte)c.V0);
                                                c.V1 = p.ReadU32(c.S1 + 20u);
                                                c.V0 = 40u;
                                                goto L4;
                                            }
                                            c.V0 = 9u;
                                            p.WriteU8(c.A0 + 3u, (byte)c.V0);
                                            c.V1 = p.ReadU32(c.S1 + 20u);
                                            c.V0 = 44u;
                                            L4:
                                            p.WriteU8(c.V1 + 7u, (byte)c.V0);
                                            c.A0 = p.ReadU32(c.S1);
                                            c.V0 = p.ReadU16(c.A0 + 26u);
                                            c.V0 = c.V0 & 192u;
                                            // The rest runs only when bits 6-7 of item+26 are both
                                            // clear and func_8005A20C returns nonzero for the
                                            // item. Otherwise the entry is left unsubmitted and
                                            // the count unchanged.
                                            if (c.V0 == 0u)
                                            {
                                                c.RA = 2147600452u;
                                                func_8005A20C(c, m);
                                                if (c.V0 != 0u)
                                                {
                                                    // Copies eight halfwords, +96 to +110 of the
                                                    // published block, into the entry's four x/y corner
                                                    // pairs at +8, +16, +24 and +32.
                                                    c.A0 = 2148139008u;
                                                    c.A0 = p.ReadU32(c.A0 + 3480u);
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU16(c.A0 + 96u);
                                                    p.WriteU16(c.V1 + 8u, (ushort)(c.V0 & 0xFFFF));
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU16(c.A0 + 98u);
                                                    p.WriteU16(c.V1 + 10u, (ushort)(c.V0 & 0xFFFF));
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU16(c.A0 + 100u);
                                                    p.WriteU16(c.V1 + 16u, (ushort)(c.V0 & 0xFFFF));
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU16(c.A0 + 102u);
                                                    p.WriteU16(c.V1 + 18u, (ushort)(c.V0 & 0xFFFF));
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU16(c.A0 + 104u);
                                                    p.WriteU16(c.V1 + 24u, (ushort)(c.V0 & 0xFFFF));
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU16(c.A0 + 106u);
                                                    p.WriteU16(c.V1 + 26u, (ushort)(c.V0 & 0xFFFF));
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU16(c.A0 + 108u);
                                                    p.WriteU16(c.V1 + 32u, (ushort)(c.V0 & 0xFFFF));
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU16(c.A0 + 110u);
                                                    p.WriteU16(c.V1 + 34u, (ushort)(c.V0 & 0xFFFF));
                                                    c.V1 = p.ReadU32(c.S1);
                                                    c.V0 = p.ReadU16(c.V1 + 26u);
                                                    c.V0 = c.V0 & 192u;
                                                    // item+26 is read again. With bits 6-7 clear the
                                                    // textured setup follows. Otherwise the colour path
                                                    // further below is used, which reads item+48 as a
                                                    // 15-bit colour.
                                                    if (c.V0 == 0u)
                                                    {
                                                        // Texture fields come from the item. S1+100 =
                                                        // item+48, S1+96 = (item+50 & 64512) >> 4, and S1+98
                                                        // = (item+50 & 15) << 5, which also becomes the v
                                                        // base at S1+88. Width and height minus one come
                                                        // from bytes +18 and +19. Example: item+50 = 2051
                                                        // gives 128 and 96.
                                                        c.V0 = p.ReadU16(c.V1 + 48u);
                                                        c.V1 = p.ReadU32(c.S1);
                                                        p.WriteU16(c.S1 + 100u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V0 = p.ReadU16(c.V1 + 50u);
                                                        c.A0 = p.ReadU32(c.S1);
                                                        c.V1 = p.ReadU32(c.S1);
                                                        c.V0 = c.V0 & 64512u;
                                                        c.V0 = c.V0 >> 4;
                                                        p.WriteU16(c.S1 + 96u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V0 = p.ReadU16(c.V1 + 50u);
                                                        c.A2 = (uint)p.ReadU16(c.S1 + 100u);
                                                        c.V1 = p.ReadU32(c.S1);
                                                        c.V0 = c.V0 & 15u;
                                                        c.V0 = c.V0 << 5;
                                                        p.WriteU16(c.S1 + 98u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V0 = p.ReadU8(c.V1 + 18u);
                                                        c.V1 = p.ReadU16(c.S1 + 98u);
                                                        c.V0 = c.V0 - 1u;
                                                        // A width or height byte of zero stores minus one.
                                                        // The byte-wide corner sums below then come out as
                                                        // base-1; for example, u base 64 with width byte 0
                                                        // writes 63.
                                                        p.WriteU32(c.S1 + 76u, (uint)c.V0);
                                                        c.V0 = p.ReadU8(c.A0 + 19u);
                                                        // S1+100 is sign-extended from 16 bits. The value
                                                        // 65535 (minus one) selects the derived path just
                                                        // below. Any other value takes the direct path that
                                                        // builds +14 from S1+100 itself.
                                                        c.A0 = c.A2 << 16;
                                                        p.WriteU32(c.S1 + 88u, (uint)c.V1);
                                                        c.V1 = (uint)((int)c.A0 >> 16);
                                                        c.V0 = c.V0 - 1u;
                                                        p.WriteU32(c.S1 + 80u, (uint)c.V0);
                                                        c.V0 = uint.MaxValue;
                                                        if (c.V1 != c.V0)
                                                        {
                                                            c.V0 = (uint)((int)c.A0 >> 25);
                                                        }
                                                        else
                                                        {
                                                            // The derived path works from item+50. When the high
                                                            // byte is at least 32 and the low nibble is at least
                                                            // 7, it uses the nibble formula. In every other case
                                                            // it goes to the high-byte formula below.
                                                            c.V0 = (uint)((int)c.A0 >> 25);
                                                            c.V0 = p.ReadU32(c.S1);
                                                            c.A0 = p.ReadU16(c.V0 + 50u);
                                                            c.V1 = c.A0 & 65535u;
                                                            c.V0 = c.V1 >> 8;
                                                            c.V0 = c.V0 < 32u ? 1u : 0u;
                                                            if (c.V0 != 0u)
                                                            {
                                                                c.A0 = c.A0 & 15u;
                                                            }
                                                            else
                                                            {
                                                                c.A0 = c.A0 & 15u;
                                                                c.V0 = c.A0 < 7u ? 1u : 0u;
                                                                if (c.V0 != 0u)
                                                                {
                                                                    c.V1 = c.V1 >> 7;
                                                                }
                                                                else
                                                                {
                                                                    // Nibble formula: V1 = (item+50 >> 7) + 65472 and V0
                                                                    // = (nibble - 7) << 6. Only the low bits survive
                                                                    // later masking, so 65472 acts as minus 64 there.
                                                                    // Example: 8200 gives 64 + 65472 and 64, sum 65600,
                                                                    // whose low 16 bits are 64.
                                                                    c.V1 = c.V1 >> 7;
                                                                    c.V0 = 65472u;
                                                                    c.V1 = c.V1 + c.V0;
                                                                    c.V0 = c.A0 - 7u;
                                                                    c.V0 = c.V0 << 6;
                                                                    goto L5;
                                                                }
                                                            }
                                                            // High-byte formula. A high byte below 24 gives
                                                            // (high + 65516) + (low byte << 2); 65516 acts as
                                                            // minus 20 in the 16 bits kept. Otherwise it gives
                                                            // (high + 32) + (low byte << 5). Example: high 20,
                                                            // low 1 gives 4.
                                                            c.V0 = p.ReadU32(c.S1);
                                                            c.A1 = p.ReadU16(c.V0 + 50u);
                                                            c.A0 = c.A1 >> 8;
                                                            c.V0 = c.A0 < 24u ? 1u : 0u;
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.V1 = 65516u;
                                                            }
                                                            else
                                                            {
                                                                c.V1 = 65516u;
                                                                c.V1 = c.A0 + c.V1;
                                                                c.V0 = c.A1 & 255u;
                                                                c.V0 = c.V0 << 2;
                                                                goto L5;
                                                            }
                                                            c.V1 = c.A0 + 32u;
                                                            c.V0 = c.A1 & 255u;
                                                            c.V0 = c.V0 << 5;
                                                            L5:
                                                            c.V0 = c.V1 + c.V0;
                                                            c.A0 = p.ReadU32(c.S1 + 20u);
                                                            c.V1 = c.V0 & 1016u;
                                                            c.V1 = c.V1 << 3;
                                                            c.V1 = c.V1 + 11776u;
                                                            p.WriteU16(c.S1 + 94u, (ushort)(c.V0 & 0xFFFF));
                                                            c.V0 = c.V0 & 7u;
                                                            c.V0 = c.V0 | 24u;
                                                            c.V1 = c.V1 | c.V0;
                                                            p.WriteU16(c.A0 + 14u, (ushort)(c.V1 & 0xFFFF));
                                                            // Entry +22 packs three fields: bit 8 of S1+98 moved
                                                            // to bit 4, bits 6-9 of S1+96 moved to bits 0-3, and
                                                            // bit 9 of S1+98 moved to bit 11. Example: S1+96 =
                                                            // 128 and S1+98 = 96 give 2.
                                                            c.A0 = (uint)p.ReadU16(c.S1 + 98u);
                                                            c.V0 = (uint)p.ReadU16(c.S1 + 96u);
                                                            c.A1 = p.ReadU32(c.S1 + 20u);
                                                            c.V1 = c.A0 & 256u;
                                                            c.V1 = c.V1 >> 4;
                                                            c.V0 = c.V0 & 1023u;
                                                            c.V0 = c.V0 >> 6;
                                                            c.V1 = c.V1 | c.V0;
                                                            c.A0 = c.A0 & 512u;
                                                            c.A0 = c.A0 << 2;
                                                            c.V1 = c.V1 | c.A0;
                                                            p.WriteU16(c.A1 + 22u, (ushort)(c.V1 & 0xFFFF));
                                                            c.V0 = p.ReadU32(c.S1);
                                                            c.V0 = p.ReadU16(c.V0 + 50u);
                                                            // On the derived path the u base at S1+84 is
                                                            // (item+50 & 896) >> 2; the direct path shifts by 3
                                                            // instead. Example: 896 gives 224 here and 112
                                                            // there.
                                                            c.V0 = c.V0 & 896u;
                                                            c.V0 = c.V0 >> 2;
                                                            goto L6;
                                                        }
                                                        // Direct path, with s = S1+100: entry +14 = ((511 -
                                                        // ((s >> 9) & 31)) << 6) | ((((s & 256) + (s & 192)
                                                        // + 512) >> 4) & 63). Example: s = 0 gives 32704 |
                                                        // 32 = 32736.
                                                        c.A1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 & 31u;
                                                        c.A0 = 511u;
                                                        c.A0 = c.A0 - c.V0;
                                                        c.A0 = c.A0 << 6;
                                                        c.V1 = c.A2 & 256u;
                                                        c.V0 = c.A2 & 192u;
                                                        c.V0 = c.V0 + 512u;
                                                        c.V1 = c.V1 + c.V0;
                                                        c.V1 = (uint)((int)c.V1 >> 4);
                                                        c.V1 = c.V1 & 63u;
                                                        c.A0 = c.A0 | c.V1;
                                                        p.WriteU16(c.A1 + 14u, (ushort)(c.A0 & 0xFFFF));
                                                        c.A0 = (uint)p.ReadU16(c.S1 + 98u);
                                                        c.V0 = (uint)p.ReadU16(c.S1 + 96u);
                                                        c.A1 = p.ReadU32(c.S1 + 20u);
                                                        c.V1 = c.A0 & 256u;
                                                        c.V1 = c.V1 >> 4;
                                                        c.V0 = c.V0 & 1023u;
                                                        c.V0 = c.V0 >> 6;
                                                        // The direct path packs +22 the same way as the
                                                        // derived path, but with 128 also set.
                                                        c.V0 = c.V0 | 128u;
                                                        c.V1 = c.V1 | c.V0;
                                                        c.A0 = c.A0 & 512u;
                                                        c.A0 = c.A0 << 2;
                                                        c.V1 = c.V1 | c.A0;
                                                        p.WriteU16(c.A1 + 22u, (ushort)(c.V1 & 0xFFFF));
                                                        c.V0 = p.ReadU32(c.S1);
                                                        c.V0 = p.ReadU16(c.V0 + 50u);
                                                        c.V0 = c.V0 & 896u;
                                                        c.V0 = c.V0 >> 3;
                                                        L6:
                                                        p.WriteU32(c.S1 + 84u, (uint)c.V0);
                                                        // Bit 4 of the record's byte +27 picks a shade of
                                                        // 64; otherwise 128. The shade goes into all three
                                                        // S1+60..62 bytes and into entry bytes +4..+6.
                                                        c.V0 = p.ReadU32(c.S1 + 8u);
                                                        c.V0 = p.ReadU8(c.V0 + 27u);
                                                        c.V0 = c.V0 & 16u;
                                                        if (c.V0 != 0u)
                                                        {
                                                            c.V0 = 64u;
                                                        }
                                                        else
                                                        {
                                                            c.V0 = 64u;
                                                            c.V0 = 128u;
                                                        }
                                                        p.WriteU8(c.S1 + 60u, (byte)(c.V0 & 0xFFu));
                                                        p.WriteU8(c.S1 + 61u, (byte)(c.V0 & 0xFFu));
                                                        p.WriteU8(c.S1 + 62u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.S1 + 60u);
                                                        p.WriteU8(c.V1 + 4u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.S1 + 61u);
                                                        p.WriteU8(c.V1 + 5u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.S1 + 62u);
                                                        p.WriteU8(c.V1 + 6u, (byte)(c.V0 & 0xFFu));
                                                        // Bits 0 and 1 of entry byte +7 are cleared, keeping
                                                        // the 40 or 44 written above. The colour path
                                                        // further below clears only bit 1.
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V1 + 7u);
                                                        c.V0 = c.V0 & 254u;
                                                        p.WriteU8(c.V1 + 7u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V1 + 7u);
                                                        c.V0 = c.V0 & 253u;
                                                        p.WriteU8(c.V1 + 7u, (byte)(c.V0 & 0xFFu));
                                                        // Bits 4-5 of item+26 choose corner texture
                                                        // coordinates, with U = S1+84, V = S1+88, W = S1+76
                                                        // and H = S1+80. The value 0 gives the plain layout,
                                                        // 16 swaps u left and right, 32 swaps v top and
                                                        // bottom, and 48 swaps both. Corners keep their u/v
                                                        // bytes at +12, +20, +28 and +36.
                                                        c.V0 = p.ReadU32(c.S1);
                                                        c.V0 = p.ReadU16(c.V0 + 26u);
                                                        c.V1 = c.V0 & 48u;
                                                        c.V0 = 16u;
                                                        if (c.V1 == c.V0)
                                                        {
                                                            // The value 16 goes to the u-swapped layout, and 0
                                                            // falls into the plain layout just below. 32 and 48
                                                            // jump ahead, and the remaining exits are for values
                                                            // the two-bit mask cannot produce.
                                                            c.V0 = ((int)c.V1 < 17) ? 1u : 0u;
                                                        }
                                                        else
                                                        {
                                                            c.V0 = ((int)c.V1 < 17) ? 1u : 0u;
                                                            if (c.V0 != 0u)
                                                            {
                                                                if (c.V1 != 0u)
                                                                {
                                                                    goto L11;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                c.V0 = 32u;
                                                                if (c.V1 == c.V0)
                                                                {
                                                                    c.V0 = 48u;
                                                                    goto L8;
                                                                }
                                                                c.V0 = 48u;
                                                                if (c.V1 != c.V0)
                                                                {
                                                                    goto L11;
                                                                }
                                                                goto L9;
                                                            }
                                                            // Plain layout: u is U, U+W, U, U+W and v is V, V,
                                                            // V+H, V+H for corners 0 to 3. The sums are stored
                                                            // as bytes, so they wrap. Example: U = 240 and W =
                                                            // 31 store 15.
                                                            c.V1 = p.ReadU32(c.S1 + 20u);
                                                            c.V0 = p.ReadU32(c.S1 + 84u);
                                                            p.WriteU8(c.V1 + 12u, (byte)(c.V0 & 0xFFu));
                                                            c.V1 = p.ReadU32(c.S1 + 20u);
                                                            c.V0 = p.ReadU32(c.S1 + 88u);
                                                            p.WriteU8(c.V1 + 13u, (byte)(c.V0 & 0xFFu));
                                                            c.V0 = p.ReadU32(c.S1 + 84u);
                                                            c.V1 = p.ReadU32(c.S1 + 76u);
                                                            c.A0 = p.ReadU32(c.S1 + 20u);
                                                            c.V0 = c.V0 + c.V1;
                                                            p.WriteU8(c.A0 + 20u, (byte)(c.V0 & 0xFFu));
                                                            c.V1 = p.ReadU32(c.S1 + 20u);
                                                            c.V0 = p.ReadU32(c.S1 + 88u);
                                                            p.WriteU8(c.V1 + 21u, (byte)(c.V0 & 0xFFu));
                                                            c.V1 = p.ReadU32(c.S1 + 20u);
                                                            c.V0 = p.ReadU32(c.S1 + 84u);
                                                            p.WriteU8(c.V1 + 28u, (byte)(c.V0 & 0xFFu));
                                                            c.V0 = p.ReadU32(c.S1 + 88u);
                                                            c.V1 = p.ReadU32(c.S1 + 80u);
                                                            c.A0 = p.ReadU32(c.S1 + 20u);
                                                            c.V0 = c.V0 + c.V1;
                                                            p.WriteU8(c.A0 + 29u, (byte)(c.V0 & 0xFFu));
                                                            c.V0 = p.ReadU32(c.S1 + 84u);
                                                            c.V1 = p.ReadU32(c.S1 + 76u);
                                                            c.A0 = p.ReadU32(c.S1 + 20u);
                                                            c.V0 = c.V0 + c.V1;
                                                            p.WriteU8(c.A0 + 36u, (byte)(c.V0 & 0xFFu));
                                                            goto L7;
                                                        }
                                                        // Swapped-u layout: u is U+W, U, U+W, U and v is V,
                                                        // V, V+H, V+H. The shared tail writes the last v.
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        c.V1 = p.ReadU32(c.S1 + 76u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 12u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        p.WriteU8(c.V1 + 13u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        p.WriteU8(c.V1 + 20u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        p.WriteU8(c.V1 + 21u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        c.V1 = p.ReadU32(c.S1 + 76u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 28u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        c.V1 = p.ReadU32(c.S1 + 80u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 29u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        p.WriteU8(c.V1 + 36u, (byte)(c.V0 & 0xFFu));
                                                        L7:
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        c.V1 = p.ReadU32(c.S1 + 80u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 37u, (byte)(c.V0 & 0xFFu));
                                                        goto L11;
                                                        // Swapped-v layout (32): u is U, U+W, U, U+W and v
                                                        // is V+H, V+H, V, V. Corner 3's v is written in the
                                                        // shared tail.
                                                        L8:
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        p.WriteU8(c.V1 + 12u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        c.V1 = p.ReadU32(c.S1 + 80u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 13u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        c.V1 = p.ReadU32(c.S1 + 76u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 20u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        c.V1 = p.ReadU32(c.S1 + 80u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 21u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        p.WriteU8(c.V1 + 28u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        p.WriteU8(c.V1 + 29u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        c.V1 = p.ReadU32(c.S1 + 76u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 36u, (byte)(c.V0 & 0xFFu));
                                                        goto L10;
                                                        // Layout 48: u is U+W, U, U+W, U and v is V+H, V+H,
                                                        // V, V.
                                                        L9:
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        c.V1 = p.ReadU32(c.S1 + 76u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 12u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        c.V1 = p.ReadU32(c.S1 + 80u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 13u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        p.WriteU8(c.V1 + 20u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        c.V1 = p.ReadU32(c.S1 + 80u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 21u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        c.V1 = p.ReadU32(c.S1 + 76u);
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        p.WriteU8(c.A0 + 28u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        p.WriteU8(c.V1 + 29u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 84u);
                                                        p.WriteU8(c.V1 + 36u, (byte)(c.V0 & 0xFFu));
                                                        L10:
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU32(c.S1 + 88u);
                                                        p.WriteU8(c.V1 + 37u, (byte)(c.V0 & 0xFFu));
                                                        L11:
                                                        c.V0 = 2148139008u;
                                                        c.V0 = p.ReadU32(c.V0 + 3480u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.V0 + 28u);
                                                        c.V0 = ((int)c.V0 < 600) ? 1u : 0u;
                                                        if (c.V0 == 0u)
                                                        {
                                                            goto L16;
                                                        }
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.A0 = (uint)(short)p.ReadU16(c.V0 + 8u);
                                                        c.A1 = (uint)(short)p.ReadU16(c.V0 + 10u);
                                                        c.A2 = (uint)(short)p.ReadU16(c.V0 + 24u);
                                                        c.A3 = (uint)(short)p.ReadU16(c.V0 + 26u);
                                                        c.RA = 2147601952u;
                                                        // func_80013BAC gets the x/y of corners 0 and 2, at
                                                        // +8/+10 and +24/+26. An unsigned result below 121
                                                        // also keeps the quad whole.
                                                        func_80013BAC(c, m);
                                                        c.V0 = c.V0 < 121u ? 1u : 0u;
                                                        if (c.V0 != 0u)
                                                        {
                                                            goto L16;
                                                        }
                                                        // The split uses three more slots after the entry,
                                                        // at +40, +80 and +120, called S0, S2 and S3. They
                                                        // are computed again from the same buffer index and
                                                        // count. The count is raised by three only after all
                                                        // four quads are handled.
                                                        c.A0 = 2148139008u;
                                                        c.A0 = p.ReadU32(c.A0 + 6120u);
                                                        c.A3 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = c.A0 << 1;
                                                        c.At = 2148139008u;
                                                        c.At = c.At + c.V0;
                                                        c.V0 = (uint)(short)p.ReadU16(c.At + 6368u);
                                                        c.T0 = c.A3 + 40u;
                                                        c.A0 = c.A0 << 2;
                                                        c.At = 2148139008u;
                                                        c.At = c.At + c.A0;
                                                        c.A0 = p.ReadU32(c.At + 3984u);
                                                        c.V1 = c.V0 << 2;
                                                        c.V1 = c.V1 + c.V0;
                                                        c.V1 = c.V1 << 3;
                                                        c.V0 = c.V1 + 40u;
                                                        c.S0 = c.A0 + c.V0;
                                                        c.A2 = c.S0;
                                                        c.V0 = c.V1 + 80u;
                                                        c.S2 = c.A0 + c.V0;
                                                        c.A1 = c.S2;
                                                        c.V1 = c.V1 + 120u;
                                                        c.S3 = c.A0 + c.V1;
                                                        c.A0 = c.S3;
                                                        // Copies all 40 bytes of the entry into each new
                                                        // slot, 8 bytes per pass for five passes, with A3
                                                        // running from the entry to entry+40. The new quads
                                                        // keep the entry's header, colour and texture words;
                                                        // only corners and u/v change afterwards.
                                                        do
                                                        {
                                                            RecompOne.Runtime.Interrupts.Poll(c, m);
                                                            c.V0 = p.ReadU32(c.A3);
                                                            c.V1 = p.ReadU32(c.A3 + 4u);
                                                            p.WriteU32(c.A2, (uint)c.V0);
                                                            p.WriteU32(c.A1, (uint)c.V0);
                                                            p.WriteU32(c.A0, (uint)c.V0);
                                                            p.WriteU32(c.A2 + 4u, (uint)c.V1);
                                                            p.WriteU32(c.A1 + 4u, (uint)c.V1);
                                                            p.WriteU32(c.A0 + 4u, (uint)c.V1);
                                                            c.A3 = c.A3 + 8u;
                                                            c.V0 = (uint)(c.A3 < c.T0 ? 1 : 0);
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.A2 = c.A2 + 8u;
                                                                break;
                                                            }
                                                            c.A2 = c.A2 + 8u;
                                                            c.A1 = c.A1 + 8u;
                                                            c.A0 = c.A0 + 8u;
                                                        }
                                                        while (true);
                                                        // Call the original corners P0..P3 (x/y at +8, +16,
                                                        // +24, +32). The split produces four quads: entry
                                                        // (P0, m01, m02, C), S0 (m01, P1, C, m13), S2 (m02,
                                                        // C, P2, m32) and S3 (C, m13, m32, P3), where mAB is
                                                        // a midpoint and C is the centre.
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.V1 + 16u);
                                                        c.V1 = (uint)(short)p.ReadU16(c.V1 + 32u);
                                                        // Signed halving that rounds toward zero: the sign
                                                        // bit is added before the arithmetic shift. Example:
                                                        // -7 and 2 sum to -5, adding 1 gives -4, and the
                                                        // result is -2 rather than -3.
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = c.V0 >> 31;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU16(c.S0 + 32u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.V1 + 18u);
                                                        c.V1 = (uint)(short)p.ReadU16(c.V1 + 34u);
                                                        c.A0 = (uint)p.ReadU16(c.S0 + 32u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = c.V0 >> 31;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU16(c.S0 + 34u, (ushort)(c.V0 & 0xFFFF));
                                                        p.WriteU16(c.S3 + 16u, (ushort)(c.A0 & 0xFFFF));
                                                        c.V0 = (uint)p.ReadU16(c.S0 + 34u);
                                                        p.WriteU16(c.S3 + 18u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.V1 + 32u);
                                                        c.V1 = (uint)(short)p.ReadU16(c.V1 + 24u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = c.V0 >> 31;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU16(c.S2 + 32u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.V1 + 34u);
                                                        c.V1 = (uint)(short)p.ReadU16(c.V1 + 26u);
                                                        c.A0 = (uint)p.ReadU16(c.S2 + 32u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = c.V0 >> 31;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU16(c.S2 + 34u, (ushort)(c.V0 & 0xFFFF));
                                                        p.WriteU16(c.S3 + 24u, (ushort)(c.A0 & 0xFFFF));
                                                        c.V0 = (uint)p.ReadU16(c.S2 + 34u);
                                                        p.WriteU16(c.S3 + 26u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.V1 + 8u);
                                                        c.V1 = (uint)(short)p.ReadU16(c.V1 + 16u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = c.V0 >> 31;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        // Midpoints involving P1 and P3 are stored into the
                                                        // new quads before the entry's own P1 and P2 are
                                                        // replaced by m01 and m02. The later averages depend
                                                        // on this order.
                                                        p.WriteU16(c.S0 + 8u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.V1 + 10u);
                                                        c.V1 = (uint)(short)p.ReadU16(c.V1 + 18u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = c.V0 >> 31;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU16(c.S0 + 10u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.S0 + 8u);
                                                        p.WriteU16(c.V1 + 16u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.S0 + 10u);
                                                        p.WriteU16(c.V1 + 18u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.V1 + 8u);
                                                        c.V1 = (uint)(short)p.ReadU16(c.V1 + 24u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = c.V0 >> 31;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU16(c.S2 + 8u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.V1 + 10u);
                                                        c.V1 = (uint)(short)p.ReadU16(c.V1 + 26u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = c.V0 >> 31;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU16(c.S2 + 10u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.S2 + 8u);
                                                        p.WriteU16(c.V1 + 24u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.S2 + 10u);
                                                        p.WriteU16(c.V1 + 26u, (ushort)(c.V0 & 0xFFFF));
                                                        // The centre is averaged from two edge midpoints: x
                                                        // from m13 (S3+16) and m02 (now at entry+24), y from
                                                        // m32 (S3+26) and m01 (now at entry+18). The result
                                                        // becomes the entry's fourth corner and is copied
                                                        // into S0, S2 and S3.
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V1 = (uint)(short)p.ReadU16(c.S3 + 16u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.A0 + 24u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = c.V0 >> 31;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU16(c.A0 + 32u, (ushort)(c.V0 & 0xFFFF));
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V1 = (uint)(short)p.ReadU16(c.S3 + 26u);
                                                        c.V0 = (uint)(short)p.ReadU16(c.A0 + 18u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = c.V0 >> 31;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU16(c.A0 + 34u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.V0 + 32u);
                                                        p.WriteU16(c.S0 + 24u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.V0 + 34u);
                                                        p.WriteU16(c.S0 + 26u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.V0 + 32u);
                                                        p.WriteU16(c.S2 + 16u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.V0 + 34u);
                                                        p.WriteU16(c.S2 + 18u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.V0 + 32u);
                                                        p.WriteU16(c.S3 + 8u, (ushort)(c.V0 & 0xFFFF));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.V0 + 34u);
                                                        p.WriteU16(c.S3 + 10u, (ushort)(c.V0 & 0xFFFF));
                                                        // Texture coordinates are split the same way as the
                                                        // corners. They are unsigned bytes halved without a
                                                        // sign fix, so odd sums round down; for example, 64
                                                        // and 95 give 79.
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V1 + 20u);
                                                        c.V1 = p.ReadU8(c.V1 + 36u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU8(c.S0 + 36u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V1 + 21u);
                                                        c.V1 = p.ReadU8(c.V1 + 37u);
                                                        c.A0 = (uint)p.ReadU8(c.S0 + 36u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU8(c.S0 + 37u, (byte)(c.V0 & 0xFFu));
                                                        p.WriteU8(c.S3 + 20u, (byte)(c.A0 & 0xFFu));
                                                        c.V0 = (uint)p.ReadU8(c.S0 + 37u);
                                                        p.WriteU8(c.S3 + 21u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V1 + 36u);
                                                        c.V1 = p.ReadU8(c.V1 + 28u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU8(c.S2 + 36u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V1 + 37u);
                                                        c.V1 = p.ReadU8(c.V1 + 29u);
                                                        c.A0 = (uint)p.ReadU8(c.S2 + 36u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU8(c.S2 + 37u, (byte)(c.V0 & 0xFFu));
                                                        p.WriteU8(c.S3 + 28u, (byte)(c.A0 & 0xFFu));
                                                        c.V0 = (uint)p.ReadU8(c.S2 + 37u);
                                                        p.WriteU8(c.S3 + 29u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V1 + 12u);
                                                        c.V1 = p.ReadU8(c.V1 + 20u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU8(c.S0 + 12u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V1 + 13u);
                                                        c.V1 = p.ReadU8(c.V1 + 21u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU8(c.S0 + 13u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V1 + 12u);
                                                        c.V1 = p.ReadU8(c.V1 + 28u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU8(c.S2 + 12u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V1 + 13u);
                                                        c.V1 = p.ReadU8(c.V1 + 29u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU8(c.S2 + 13u, (byte)(c.V0 & 0xFFu));
                                                        // The entry's u/v for corners 1 and 2 are replaced
                                                        // only after the S0, S2 and S3 midpoints were taken
                                                        // from the original bytes.
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.S0 + 12u);
                                                        p.WriteU8(c.V1 + 20u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.S0 + 13u);
                                                        p.WriteU8(c.V1 + 21u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.S2 + 12u);
                                                        p.WriteU8(c.V1 + 28u, (byte)(c.V0 & 0xFFu));
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.S2 + 13u);
                                                        p.WriteU8(c.V1 + 29u, (byte)(c.V0 & 0xFFu));
                                                        // The centre u/v for the entry's last corner come
                                                        // from S3+20 (u of m13) with the new entry+28, and
                                                        // S3+29 (v of m32) with the new entry+21. They are
                                                        // then copied to S0+28, S2+20 and S3+12.
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V1 = p.ReadU8(c.S3 + 20u);
                                                        c.V0 = p.ReadU8(c.A0 + 28u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU8(c.A0 + 36u, (byte)(c.V0 & 0xFFu));
                                                        c.A0 = p.ReadU32(c.S1 + 20u);
                                                        c.V1 = p.ReadU8(c.S3 + 29u);
                                                        c.V0 = p.ReadU8(c.A0 + 21u);
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V0 = (uint)((int)c.V0 >> 1);
                                                        p.WriteU8(c.A0 + 37u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V0 + 36u);
                                                        p.WriteU8(c.S0 + 28u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V0 + 37u);
                                                        p.WriteU8(c.S0 + 29u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V0 + 36u);
                                                        p.WriteU8(c.S2 + 20u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V0 + 37u);
                                                        p.WriteU8(c.S2 + 21u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V0 + 36u);
                                                        p.WriteU8(c.S3 + 12u, (byte)(c.V0 & 0xFFu));
                                                        c.V0 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU8(c.V0 + 37u);
                                                        p.WriteU8(c.S3 + 13u, (byte)(c.V0 & 0xFFu));
                                                        // Screen cull for the entry. It is skipped when all
                                                        // four x values are 320 or more, or all four y
                                                        // values are 240 or more. The halfwords are read
                                                        // unsigned, so a negative coordinate also counts as
                                                        // out of range.
                                                        c.V1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = p.ReadU16(c.V1 + 8u);
                                                        c.V0 = c.V0 < 320u ? 1u : 0u;
                                                        if (c.V0 == 0u)
                                                        {
                                                            c.V0 = p.ReadU16(c.V1 + 16u);
                                                            c.V0 = c.V0 < 320u ? 1u : 0u;
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.V0 = p.ReadU16(c.V1 + 24u);
                                                                c.V0 = c.V0 < 320u ? 1u : 0u;
                                                                if (c.V0 == 0u)
                                                                {
                                                                    c.V0 = p.ReadU16(c.V1 + 32u);
                                                                    c.V0 = c.V0 < 320u ? 1u : 0u;
                                                                    if (c.V0 == 0u)
                                                                    {
                                                                        goto L12;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        c.V0 = p.ReadU16(c.V1 + 10u);
                                                        c.V0 = c.V0 < 240u ? 1u : 0u;
                                                        if (c.V0 == 0u)
                                                        {
                                                            c.V0 = p.ReadU16(c.V1 + 18u);
                                                            c.V0 = c.V0 < 240u ? 1u : 0u;
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.V0 = p.ReadU16(c.V1 + 26u);
                                                                c.V0 = c.V0 < 240u ? 1u : 0u;
                                                                if (c.V0 == 0u)
                                                                {
                                                                    c.V0 = p.ReadU16(c.V1 + 34u);
                                                                    c.V0 = c.V0 < 240u ? 1u : 0u;
                                                                    if (c.V0 == 0u)
                                                                    {
                                                                        goto L12;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // The slot address is S5 + buffer*4100 + slot*4,
                                                        // with buffer*4100 built as ((b << 10) + b) << 2.
                                                        // Example: buffer 1 and slot 7 give S5 + 4128. The
                                                        // entry pointer goes in A1.
                                                        c.V1 = 2148139008u;
                                                        c.V1 = p.ReadU32(c.V1 + 6120u);
                                                        c.A1 = p.ReadU32(c.S1 + 20u);
                                                        c.V0 = (uint)p.ReadU16(c.S1 + 102u);
                                                        c.A0 = c.V1 << 10;
                                                        c.A0 = c.A0 + c.V1;
                                                        c.A0 = c.A0 << 2;
                                                        c.V0 = c.V0 << 2;
                                                        c.V0 = c.V0 + c.S5;
                                                        c.A0 = c.A0 + c.V0;
                                                        c.RA = 2147603468u;
                                                        func_80075E58(c, m);
                                                        L12:
                                                        c.V0 = p.ReadU16(c.S0 + 8u);
                                                        c.V0 = c.V0 < 320u ? 1u : 0u;
                                                        if (c.V0 == 0u)
                                                        {
                                                            c.V0 = p.ReadU16(c.S0 + 16u);
                                                            c.V0 = c.V0 < 320u ? 1u : 0u;
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.V0 = p.ReadU16(c.S0 + 24u);
                                                                c.V0 = c.V0 < 320u ? 1u : 0u;
                                                                if (c.V0 == 0u)
                                                                {
                                                                    c.V0 = p.ReadU16(c.S0 + 32u);
                                                                    c.V0 = c.V0 < 320u ? 1u : 0u;
                                                                    if (c.V0 == 0u)
                                                                    {
                                                                        goto L13;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        c.V0 = p.ReadU16(c.S0 + 10u);
                                                        c.V0 = c.V0 < 240u ? 1u : 0u;
                                                        if (c.V0 == 0u)
                                                        {
                                                            c.V0 = p.ReadU16(c.S0 + 18u);
                                                            c.V0 = c.V0 < 240u ? 1u : 0u;
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.V0 = p.ReadU16(c.S0 + 26u);
                                                                c.V0 = c.V0 < 240u ? 1u : 0u;
                                                                if (c.V0 == 0u)
                                                                {
                                                                    c.V0 = p.ReadU16(c.S0 + 34u);
                                                                    c.V0 = c.V0 < 240u ? 1u : 0u;
                                                                    if (c.V0 == 0u)
                                                                    {
                                                                        goto L13;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        c.V1 = 2148139008u;
                                                        c.V1 = p.ReadU32(c.V1 + 6120u);
                                                        c.A1 = c.S0;
                                                        c.V0 = (uint)p.ReadU16(c.S1 + 102u);
                                                        c.A0 = c.V1 << 10;
                                                        c.A0 = c.A0 + c.V1;
                                                        c.A0 = c.A0 << 2;
                                                        c.V0 = c.V0 << 2;
                                                        c.V0 = c.V0 + c.S5;
                                                        c.A0 = c.A0 + c.V0;
                                                        c.RA = 2147603672u;
                                                        func_80075E58(c, m);
                                                        L13:
                                                        c.V0 = p.ReadU16(c.S2 + 8u);
                                                        c.V0 = c.V0 < 320u ? 1u : 0u;
                                                        if (c.V0 == 0u)
                                                        {
                                                            c.V0 = p.ReadU16(c.S2 + 16u);
                                                            c.V0 = c.V0 < 320u ? 1u : 0u;
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.V0 = p.ReadU16(c.S2 + 24u);
                                                                c.V0 = c.V0 < 320u ? 1u : 0u;
                                                                if (c.V0 == 0u)
                                                                {
                                                                    c.V0 = p.ReadU16(c.S2 + 32u);
                                                                    c.V0 = c.V0 < 320u ? 1u : 0u;
                                                                    if (c.V0 == 0u)
                                                                    {
                                                                        goto L14;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        c.V0 = p.ReadU16(c.S2 + 10u);
                                                        c.V0 = c.V0 < 240u ? 1u : 0u;
                                                        if (c.V0 == 0u)
                                                        {
                                                            c.V0 = p.ReadU16(c.S2 + 18u);
                                                            c.V0 = c.V0 < 240u ? 1u : 0u;
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.V0 = p.ReadU16(c.S2 + 26u);
                                                                c.V0 = c.V0 < 240u ? 1u : 0u;
                                                                if (c.V0 == 0u)
                                                                {
                                                                    c.V0 = p.ReadU16(c.S2 + 34u);
                                                                    c.V0 = c.V0 < 240u ? 1u : 0u;
                                                                    if (c.V0 == 0u)
                                                                    {
                                                                        goto L14;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        c.V1 = 2148139008u;
                                                        c.V1 = p.ReadU32(c.V1 + 6120u);
                                                        c.A1 = c.S2;
                                                        c.V0 = (uint)p.ReadU16(c.S1 + 102u);
                                                        c.A0 = c.V1 << 10;
                                                        c.A0 = c.A0 + c.V1;
                                                        c.A0 = c.A0 << 2;
                                                        c.V0 = c.V0 << 2;
                                                        c.V0 = c.V0 + c.S5;
                                                        c.A0 = c.A0 + c.V0;
                                                        c.RA = 2147603876u;
                                                        func_80075E58(c, m);
                                                        L14:
                                                        c.V0 = p.ReadU16(c.S3 + 8u);
                                                        c.V0 = c.V0 < 320u ? 1u : 0u;
                                                        if (c.V0 == 0u)
                                                        {
                                                            c.V0 = p.ReadU16(c.S3 + 16u);
                                                            c.V0 = c.V0 < 320u ? 1u : 0u;
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.V0 = p.ReadU16(c.S3 + 24u);
                                                                c.V0 = c.V0 < 320u ? 1u : 0u;
                                                                if (c.V0 == 0u)
                                                                {
                                                                    c.V0 = p.ReadU16(c.S3 + 32u);
                                                                    c.V0 = c.V0 < 320u ? 1u : 0u;
                                                                    if (c.V0 == 0u)
                                                                    {
                                                                        goto L15;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        c.V0 = p.ReadU16(c.S3 + 10u);
                                                        c.V0 = c.V0 < 240u ? 1u : 0u;
                                                        if (c.V0 == 0u)
                                                        {
                                                            c.V0 = p.ReadU16(c.S3 + 18u);
                                                            c.V0 = c.V0 < 240u ? 1u : 0u;
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.V0 = p.ReadU16(c.S3 + 26u);
                                                                c.V0 = c.V0 < 240u ? 1u : 0u;
                                                                if (c.V0 == 0u)
                                                                {
                                                                    c.V0 = p.ReadU16(c.S3 + 34u);
                                                                    c.V0 = c.V0 < 240u ? 1u : 0u;
                                                                    if (c.V0 == 0u)
                                                                    {
                                                                        goto L15;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        c.V1 = 2148139008u;
                                                        c.V1 = p.ReadU32(c.V1 + 6120u);
                                                        c.A1 = c.S3;
                                                        c.V0 = (uint)p.ReadU16(c.S1 + 102u);
                                                        c.A0 = c.V1 << 10;
                                                        c.A0 = c.A0 + c.V1;
                                                        c.A0 = c.A0 << 2;
                                                        c.V0 = c.V0 << 2;
                                                        c.V0 = c.V0 + c.S5;
                                                        c.A0 = c.A0 + c.V0;
                                                        c.RA = 2147604080u;
                                                        func_80075E58(c, m);
                                                        L15:
                                                        c.V0 = 2148139008u;
                                                        c.V0 = p.ReadU32(c.V0 + 6120u);
                                                        c.V1 = 2148139008u;
                                                        c.V1 = c.V1 + 6368u;
                                                        c.V0 = c.V0 << 1;
                                                        c.V0 = c.V0 + c.V1;
                                                        c.V1 = p.ReadU16(c.V0);
                                                        c.V1 = c.V1 + 3u;
                                                        p.WriteU16(c.V0, (ushort)(c.V1 & 0xFFFF));
                                                        goto L17;
                                                    }
                                                    // Colour path: item+48 is read as 5-bit red, green
                                                    // and blue fields, each widened to 8 bits with the
                                                    // low three bits zero. Example: 32767 gives 248 for
                                                    // all three.
                                                    c.V0 = p.ReadU8(c.V1 + 48u);
                                                    c.V1 = p.ReadU32(c.S1);
                                                    c.V0 = c.V0 & 31u;
                                                    c.V0 = c.V0 << 3;
                                                    p.WriteU8(c.S1 + 60u, (byte)(c.V0 & 0xFFu));
                                                    c.V0 = p.ReadU16(c.V1 + 48u);
                                                    c.V1 = p.ReadU32(c.S1);
                                                    c.V0 = c.V0 >> 2;
                                                    c.V0 = c.V0 & 248u;
                                                    p.WriteU8(c.S1 + 61u, (byte)(c.V0 & 0xFFu));
                                                    c.V0 = p.ReadU16(c.V1 + 48u);
                                                    c.V1 = p.ReadU32(c.S1 + 8u);
                                                    c.V0 = c.V0 >> 7;
                                                    c.V0 = c.V0 & 248u;
                                                    p.WriteU8(c.S1 + 62u, (byte)(c.V0 & 0xFFu));
                                                    c.V0 = p.ReadU8(c.V1 + 27u);
                                                    c.V0 = c.V0 & 16u;
                                                    // Bit 4 of the record's byte +27 halves all three
                                                    // colour bytes. Example: 248 becomes 124.
                                                    if (c.V0 != 0u)
                                                    {
                                                        c.V0 = p.ReadU8(c.S1 + 60u);
                                                        c.V1 = p.ReadU8(c.S1 + 61u);
                                                        c.A0 = p.ReadU8(c.S1 + 62u);
                                                        c.V0 = c.V0 >> 1;
                                                        c.V1 = c.V1 >> 1;
                                                        c.A0 = c.A0 >> 1;
                                                        p.WriteU8(c.S1 + 60u, (byte)(c.V0 & 0xFFu));
                                                        p.WriteU8(c.S1 + 61u, (byte)(c.V1 & 0xFFu));
                                                        p.WriteU8(c.S1 + 62u, (byte)(c.A0 & 0xFFu));
                                                    }
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU8(c.S1 + 60u);
                                                    p.WriteU8(c.V1 + 4u, (byte)(c.V0 & 0xFFu));
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU8(c.S1 + 61u);
                                                    p.WriteU8(c.V1 + 5u, (byte)(c.V0 & 0xFFu));
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU8(c.S1 + 62u);
                                                    p.WriteU8(c.V1 + 6u, (byte)(c.V0 & 0xFFu));
                                                    // Only bit 1 of byte +7 is cleared here; bit 0 keeps
                                                    // whatever value is already in the entry.
                                                    c.V1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = p.ReadU8(c.V1 + 7u);
                                                    c.V0 = c.V0 & 253u;
                                                    p.WriteU8(c.V1 + 7u, (byte)(c.V0 & 0xFFu));
                                                    L16:
                                                    c.V1 = 2148139008u;
                                                    c.V1 = p.ReadU32(c.V1 + 6120u);
                                                    c.A1 = p.ReadU32(c.S1 + 20u);
                                                    c.V0 = (uint)p.ReadU16(c.S1 + 102u);
                                                    c.A0 = c.V1 << 10;
                                                    c.A0 = c.A0 + c.V1;
                                                    c.A0 = c.A0 << 2;
                                                    c.V0 = c.V0 << 2;
                                                    c.V0 = c.V0 + c.S5;
                                                    c.A0 = c.A0 + c.V0;
                                                    c.RA = 2147604356u;
                                                    func_80075E58(c, m);
                                                    L17:
                                                    c.V0 = 2148139008u;
                                                    c.V0 = p.ReadU32(c.V0 + 6120u);
                                                    c.V1 = 2148139008u;
                                                    c.V1 = c.V1 + 6368u;
                                                    c.V0 = c.V0 << 1;
                                                    c.V0 = c.V0 + c.V1;
                                                    c.V1 = p.ReadU16(c.V0);
                                                    c.V1 = c.V1 + 1u;
                                                    p.WriteU16(c.V0, (ushort)(c.V1 & 0xFFFF));
                                                }
                                            }
                                        }
                                        L18:
                                        c.V0 = p.ReadU32(c.S1);
                                        c.V1 = p.ReadU32(c.S1);
                                        if (c.V1 == 0u)
                                        {
                                            p.WriteU32(c.S1 + 4u, (uint)c.V0);
                                            goto L19;
                                        }
                                        p.WriteU32(c.S1 + 4u, (uint)c.V0);
                                        // The next item is the word at offset 0 of the current
                                        // one. When it is zero the loop ends and zero is stored to
                                        // S1+0, so S1+4 then holds the last item.
                                        c.V0 = p.ReadU32(c.V1);
                                        if (c.V0 == 0u)
                                        {
                                            break;
                                        }
                                        p.WriteU32(c.S1, (uint)c.V0);
                                    }
                                    while (true);
                                    p.WriteU32(c.S1, (uint)c.V0);
                                }
                                L19:
                                c.V0 = p.ReadU32(c.S4 + 28u);
                                if (c.V0 != 0u)
                                {
                                    c.RA = 2147604456u;
                                    PopMatrix(c, m);
                                }
                            }
                        }
                    }
                    L20:
                    c.A2 = (uint)p.ReadU16(c.S1 + 92u);
                    c.V0 = 65535u;
                    c.V1 = c.A2 & 65535u;
                }
                while (c.V1 != c.V0);
            }
            // Adding 380 returns the scratch pointer to its value on entry. This holds provided
            // the callees, including func_800199C0 and the reset after it, left it at top-380.
            c.V1 = 2148270080u;
            c.V1 = c.V1 + 5780u;
            c.V0 = p.ReadU32(c.V1);
            c.V0 = c.V0 + 380u;
            p.WriteU32(c.V1, (uint)c.V0);
            // Reloads RA and S0 to S6 from the frame and releases its 64 bytes, undoing the
            // prologue in reverse.
            c.RA = p.ReadU32(c.SP + 60);
            c.S6 = p.ReadU32(c.SP + 56);
            c.S5 = p.ReadU32(c.SP + 52);
            c.S4 = p.ReadU32(c.SP + 48);
            c.S3 = p.ReadU32(c.SP + 44);
            c.S2 = p.ReadU32(c.SP + 40);
            c.S1 = p.ReadU32(c.SP + 36);
            c.S0 = p.ReadU32(c.SP + 32);
            c.SP = c.SP + 64;
        }
    }
}
