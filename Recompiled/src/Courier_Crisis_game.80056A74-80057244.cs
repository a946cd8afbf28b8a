/*
 * Builds a transform and a four-corner shape for game objects, keeps a 67-entry registry of
 * objects, and runs two 16-entry tables of memory blocks. func_80056A74 runs at most once per
 * value of a global stamp for each object slot. It walks a node list through func_8005645C, gets
 * or reuses a 52-byte record, and fills it through RotMatrix, ScaleMatrix and TransMatrix. For
 * objects whose first word is 1, it also writes corner points and calls func_80013F88.
 * func_80056EEC sets up and registers a 568-byte object whose scale words feed that path, and
 * func_80056FB0 empties the registry. func_80056FD8 resets the block tables and cursor,
 * func_80057078 reserves a slot and space, func_80057030 records the slot and has func_8005714C
 * turn stored offsets into addresses, and func_80057244 frees a slot.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class Courier_Crisis_game {
        /// <summary>
        /// Takes the object in A0 and a value in A1. The low 16 bits of A1, sign-extended, go to
        /// func_8005645C for each node. The object's u16 at +140 picks one 4-byte slot in each of
        /// the arrays at +224, +256, +352 and +384. V0 returns the count of nodes visited. It is 0
        /// when the stamp already matches, when the u16 at +64 is 65535, or when the slot's pointer
        /// at +352 is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80056A74(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // The 56-byte frame saves RA and S0-S5, and the epilogue restores them in reverse, so
        // every path must fall through to the end rather than return early.
        c.SP = c.SP - 56;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 48, c.RA);
        a.WriteU32(c.SP + 44, c.S5);
        a.WriteU32(c.SP + 40, c.S4);
        a.WriteU32(c.SP + 36, c.S3);
        a.WriteU32(c.SP + 32, c.S2);
        a.WriteU32(c.SP + 24, c.S0);
        // S4 is the slot index, and each access below recomputes S1 + S4*4. For example, index 2
        // reads +232 and +264 for the scale words and +360 for the structure pointer.
        c.S4 = a.ReadU16(c.S1 + 140);
        c.V1 = 2148139008;
        // The global stamp is compared with the copy at +384 for this slot. A match means the slot
        // has already been handled for this stamp, so nothing is redone.
        c.V1 = a.ReadU32(c.V1 + 3532);
        c.V0 = c.S4 << 2;
        c.A0 = c.V0 + c.S1;
        c.V0 = a.ReadU32(c.A0 + 384);
        bool active = false;
        if (c.V0 == c.V1) {
            c.S5 = 0;
        } else {
            c.S5 = 0;
            // The stamp is stored before the +64 test, so an object whose +64 word is 65535 is
            // still marked as handled for this stamp.
            a.WriteU32(c.A0 + 384, c.V1);
            c.V1 = a.ReadU16(c.S1 + 64);
            c.V0 = 65535;
            active = c.V1 != c.V0;
        }
        if (!active) {
            c.V0 = 0;
        } else {
            c.V0 = a.ReadU32(c.A0 + 352);
            if (c.V0 != 0) {
                // Word +44 of the structure heads a singly linked list, and each node's first word
                // is its next pointer.
                c.S0 = a.ReadU32(c.V0 + 44);
                if (c.S0 == 0) {
                    c.V0 = c.S4 << 2;
                } else {
                    c.V0 = c.S4 << 2;
                    c.S2 = c.A1 << 16;
                    // S5 is bumped only when another node follows, and once more after the loop,
                    // so it ends equal to the node count: three nodes give 3. S2 holds A1 shifted
                    // up, so the arithmetic >>16 below yields its sign-extended low half (A1 =
                    // 65535 gives -1).
                    while (true) {
                        // Poll lets pending interrupt work run inside long loops; every loop in
                        // this file calls it.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S1;
                        c.A1 = c.S0;
                        c.A2 = (uint)(((int) c.S2) >> 16);
                        c.RA = 0x80056B0C;
                        // The next pointer is read only after func_8005645C returns for that node.
                        func_8005645C(c, m);
                        c.S0 = a.ReadU32(c.S0);
                        if (c.S0 == 0) break;
                        c.S5 = c.S5 + 1;
                    }
                    c.S5 = c.S5 + 1;
                    c.V0 = c.S4 << 2;
                }
                c.V0 = c.V0 + c.S1;
                // The slot pointer is read again from memory, so any change func_8005645C made at
                // +352 is picked up.
                c.V0 = a.ReadU32(c.V0 + 352);
                // The u16 at +50 links the structure to its 52-byte record, stored as index plus
                // one, so 0 means no record yet.
                c.V0 = a.ReadU16(c.V0 + 50);
                if (c.V0 == 0) {
                    c.A0 = 2148139008;
                    // This pops the head of a free list of records: the head's first word becomes
                    // the new head, and the counter at +6312 drops by one.
                    c.A0 = a.ReadU32(c.A0 + 5988);
                    if (c.A0 != 0) {
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = 2148139008;
                        c.V0 = a.ReadU32(c.V0 + 6312);
                        a.WriteU32(c.SP + 16, c.A0);
                        c.V0 = c.V0 - 1;
                        c.At = 2148139008;
                        a.WriteU32(c.At + 5988, c.V1);
                        c.At = 2148139008;
                        a.WriteU32(c.At + 6312, c.V0);
                        // Offsets 0 through 48, step 4, clear 13 words, which is the whole 52-byte
                        // record, including the link word just read.
                        for (uint offset = 0; offset <= 48; offset += 4) {
                            c.A3 = a.ReadU32(c.SP + 16);
                            a.WriteU32(c.A3 + offset, 0);
                        }
                        c.V0 = c.S4 << 2;
                    } else {
                        c.A0 = 2148466688;
                        c.A0 = c.A0 - 28352;
                        c.A1 = 1;
                        c.RA = 0x80056C28;
                        // When the free list is empty, func_8008F010 is called with a fixed
                        // address and 1.
                        func_8008F010(c, m);
                    }
                    c.S3 = a.ReadU32(c.SP + 16);
                    c.V0 = c.V0 + c.S1;
                    c.A0 = a.ReadU32(c.V0 + 352);
                    // A null record leaves 0 at +50, so the next call tries to allocate again.
                    if (c.S3 == 0) {
                        c.V1 = 3303800832;
                        a.WriteU16(c.A0 + 50, 0);
                    } else {
                        c.V1 = 3303800832;
                        c.V0 = 2148139008;
                        c.V0 = a.ReadU32(c.V0 + 5260);
                        c.V1 = c.V1 | 20165;
                        c.V0 = c.S3 - c.V0;
                        // Keeping the low word of the product with this constant, then shifting
                        // right by 2, turns a byte distance that is a multiple of 52 into an
                        // index. A record 104 bytes past the base at +5260 gives 2, which is
                        // stored as 3.
                        long scaled = (long)((int) c.V0) * (long)((int) c.V1);
                        c.LO = (uint)scaled; c.HI = (uint)(scaled >> 32);
                        c.A3 = c.LO;
                        c.V0 = (uint)(((int) c.A3) >> 2);
                        c.V0 = c.V0 + 1;
                        a.WriteU16(c.A0 + 50, (ushort) c.V0);
                    }
                } else {
                    // This is the reuse path. A stored 3 gives index 2 and record base + 104,
                    // built as ((i*3)<<2 + i)<<2 = 52i. An index above 32767 yields no record.
                    c.V0 = c.V0 - 1;
                    c.A0 = c.V0 & 65535;
                    c.V0 = 32767;
                    c.V0 = (uint)((c.V0 < c.A0) ? 1 : 0);
                    if (c.V0 != 0) {
                        c.S3 = 0;
                    } else {
                        c.S3 = 0;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = 2148139008;
                        c.V1 = a.ReadU32(c.V1 + 5260);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.S3 = c.V1 + c.V0;
                    }
                }
                c.V1 = 2148139008;
                // The signed u16 at global +6032 has 32768 added, then is shifted right by 4: 0
                // gives 2048 and -32768 gives 0. The result becomes the middle of three u16s at
                // GP+312, with the other two zeroed.
                c.V1 = (uint)(short) a.ReadU16(c.V1 + 6032);
                c.A0 = 2148139008;
                c.A0 = c.A0 + 3656;
                c.V0 = 32768;
                a.WriteU16(c.GP + 312, 0);
                a.WriteU16(c.GP + 316, 0);
                c.V1 = c.V1 + c.V0;
                c.V1 = (uint)(((int) c.V1) >> 4);
                a.WriteU16(c.GP + 314, (ushort) c.V1);
                c.A1 = c.S3;
                c.RA = 0x80056CD4;
                // The same record S3 then goes unchanged to ScaleMatrix and TransMatrix, so the
                // three calls work on one matrix in this order.
                RotMatrix(c, m);
                c.V0 = c.S4 << 2;
                c.S2 = c.V0 + c.S1;
                c.V0 = a.ReadU32(c.S2 + 224);
                c.S0 = 2148073472;
                c.S0 = c.S0 + 30480;
                c.V0 = (uint)(((int) c.V0) >> 4);
                // One three-word global vector serves both ScaleMatrix and TransMatrix. The slot's
                // +224 and +256 words are shifted right by 4, so the 65536 set by func_80056EEC
                // becomes 4096, the library's 1.0. The third component is fixed at 4096.
                a.WriteU32(c.S0, c.V0);
                c.V1 = a.ReadU32(c.S2 + 256);
                c.A0 = c.S3;
                c.V0 = 4096;
                c.At = 2148073472;
                a.WriteU32(c.At + 30488, c.V0);
                c.V1 = (uint)(((int) c.V1) >> 4);
                c.At = 2148073472;
                a.WriteU32(c.At + 30484, c.V1);
                c.A1 = c.S0;
                c.RA = 0x80056D18;
                ScaleMatrix(c, m);
                // The same vector is overwritten with the object's signed u16s at +18, +22 and +26
                // for the translation.
                c.V0 = (uint)(short) a.ReadU16(c.S1 + 18);
                a.WriteU32(c.S0, c.V0);
                c.V0 = (uint)(short) a.ReadU16(c.S1 + 22);
                c.At = 2148073472;
                a.WriteU32(c.At + 30484, c.V0);
                c.V0 = (uint)(short) a.ReadU16(c.S1 + 26);
                c.A0 = c.S3;
                c.At = 2148073472;
                a.WriteU32(c.At + 30488, c.V0);
                c.A1 = c.S0;
                c.RA = 0x80056D48;
                TransMatrix(c, m);
                c.V0 = 32;
                a.WriteU8(c.S3 + 33, (byte) c.V0);
                c.V1 = a.ReadU32(c.S1);
                c.V0 = 1;
                // Only objects whose first word is 1 get corner points and the func_80013F88 call;
                // others return the count at once.
                if (c.V1 == c.V0) {
                    c.V0 = c.S5;
                    c.A1 = a.ReadU32(c.S2 + 352);
                    c.V0 = a.ReadU16(c.A1 + 36);
                    c.V1 = (uint)(short) a.ReadU16(c.S1 + 18);
                    c.V0 = c.V0 << 16;
                    c.A0 = (uint)(((int) c.V0) >> 16);
                    c.V0 = c.V0 >> 31;
                    c.A0 = c.A0 + c.V0;
                    // This halves the signed u16 at +36, rounding toward zero: adding the sign bit
                    // before >>1 turns -5 into -2, not -3.
                    c.A0 = (uint)(((int) c.A0) >> 1);
                    // Corners sit at strides of 8 from +4: +4/+8 get x-h, z+h; +12/+16 get x+h,
                    // z+h; +20/+24 get x-h, z-h; +28/+32 get x+h, z-h. Here x and z are the
                    // object's +18 and +26. With x 100, z 50 and size 20, the corners are (90,60),
                    // (110,60), (90,40) and (110,40).
                    c.V1 = c.V1 - c.A0;
                    a.WriteU16(c.A1 + 4, (ushort) c.V1);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 18);
                    c.V1 = a.ReadU32(c.S2 + 352);
                    c.V0 = c.V0 - c.A0;
                    a.WriteU16(c.V1 + 20, (ushort) c.V0);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 18);
                    c.V1 = a.ReadU32(c.S2 + 352);
                    c.V0 = c.V0 + c.A0;
                    a.WriteU16(c.V1 + 28, (ushort) c.V0);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 18);
                    c.V1 = a.ReadU32(c.S2 + 352);
                    c.V0 = c.V0 + c.A0;
                    a.WriteU16(c.V1 + 12, (ushort) c.V0);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 26);
                    c.V1 = a.ReadU32(c.S2 + 352);
                    c.V0 = c.V0 + c.A0;
                    a.WriteU16(c.V1 + 8, (ushort) c.V0);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 26);
                    c.V1 = a.ReadU32(c.S2 + 352);
                    c.V0 = c.V0 + c.A0;
                    a.WriteU16(c.V1 + 16, (ushort) c.V0);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 26);
                    c.V1 = a.ReadU32(c.S2 + 352);
                    c.V0 = c.V0 - c.A0;
                    a.WriteU16(c.V1 + 32, (ushort) c.V0);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 26);
                    c.V1 = a.ReadU32(c.S2 + 352);
                    c.V0 = c.V0 - c.A0;
                    a.WriteU16(c.V1 + 24, (ushort) c.V0);
                    c.V0 = a.ReadU32(c.S2 + 352);
                    c.S0 = a.ReadU32(c.V0 + 44);
                    if (c.S0 == 0) {
                        c.A1 = 0;
                    } else {
                        c.A1 = 0;
                        // This finds the smallest signed u16 at +6 across the list. Because the
                        // search starts at 0, a list holding only positive values yields 0.
                        do {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V1 = (uint)(short) a.ReadU16(c.S0 + 6);
                            c.V0 = (uint)(((int) c.V1 < (int) c.A1) ? 1 : 0);
                            if (c.V0 != 0) {
                                c.A1 = c.V1;
                            }
                            c.S0 = a.ReadU32(c.S0);
                        } while (c.S0 != 0);
                    }
                    c.V1 = c.S4 << 2;
                    c.V1 = c.V1 + c.S1;
                    c.V0 = a.ReadU32(c.V1 + 256);
                    // The height offset is (slot's +256 word * minimum) >> 16; scale 65536 with
                    // minimum -40 gives -40. The offset is added to y (+22) at +6, +22, +14 and
                    // +30, while +10 gets plain y and +2 gets 1536.
                    long by3 = (long)((int) c.V0) * (long)((int) c.A1);
                    c.LO = (uint)by3; c.HI = (uint)(by3 >> 32);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 22);
                    c.A0 = a.ReadU32(c.V1 + 352);
                    c.A3 = c.LO;
                    c.A1 = (uint)(((int) c.A3) >> 16);
                    c.V0 = c.V0 + c.A1;
                    a.WriteU16(c.A0 + 6, (ushort) c.V0);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 22);
                    c.A0 = a.ReadU32(c.V1 + 352);
                    c.V0 = c.V0 + c.A1;
                    a.WriteU16(c.A0 + 22, (ushort) c.V0);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 22);
                    c.A0 = a.ReadU32(c.V1 + 352);
                    c.V0 = c.V0 + c.A1;
                    a.WriteU16(c.A0 + 14, (ushort) c.V0);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 22);
                    c.A0 = a.ReadU32(c.V1 + 352);
                    c.V0 = c.V0 + c.A1;
                    a.WriteU16(c.A0 + 30, (ushort) c.V0);
                    c.A0 = a.ReadU32(c.V1 + 352);
                    c.V0 = (uint)(short) a.ReadU16(c.S1 + 22);
                    a.WriteU16(c.A0 + 10, (ushort) c.V0);
                    c.A0 = a.ReadU32(c.V1 + 352);
                    c.V0 = 1536;
                    a.WriteU16(c.A0 + 2, (ushort) c.V0);
                    c.A1 = a.ReadU32(c.V1 + 352);
                    c.A0 = 3;
                    c.RA = 0x80056EC0;
                    // func_80013F88 receives 3 and the structure pointer.
                    func_80013F88(c, m);
                }
            }
            c.V0 = c.S5;
        }
        c.RA = a.ReadU32(c.SP + 48);
        c.S5 = a.ReadU32(c.SP + 44);
        c.S4 = a.ReadU32(c.SP + 40);
        c.S3 = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
        return;
        }
        /// <summary>
        /// Sets up the object in A0 with the value in A1. When the count at GP+308 is already 67 or
        /// more, func_8008F010 is called first, and setup continues either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80056EEC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 308);
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        c.V0 = (uint)(((int) c.V0 < 67) ? 1 : 0);
        if (c.V0 != 0) {
            a.WriteU32(c.SP + 24, c.RA);
        } else {
            a.WriteU32(c.SP + 24, c.RA);
            c.A0 = 2148466688;
            c.A0 = c.A0 - 28352;
            c.A1 = 1;
            c.RA = 0x80056F20;
            func_8008F010(c, m);
        }
        c.A0 = c.S0;
        c.A1 = 0;
        c.A2 = 568;
        c.RA = 0x80056F30;
        // func_8008F0A0 receives the object, 0 and 568; 568 bytes cover every field written here,
        // up to the word at +564.
        func_8008F0A0(c, m);
        c.A0 = 0;
        c.A1 = 65536;
        c.V1 = c.S0;
        c.V0 = c.S1 & 65535;
        // The first word keeps only the low 16 bits of A1; func_80056A74 tests it against 1.
        a.WriteU32(c.S0, c.V0);
        c.V0 = 60;
        a.WriteU16(c.S0 + 116, (ushort) c.V0);
        a.WriteU16(c.S0 + 118, (ushort) c.V0);
        c.V0 = 15;
        a.WriteU16(c.S0 + 120, (ushort) c.V0);
        // Eight slots each get 65536 at +224+4i and +256+4i, which func_80056A74 shifts down to
        // 4096 for ScaleMatrix.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            a.WriteU32(c.V1 + 224, c.A1);
            a.WriteU32(c.V1 + 256, c.A1);
            c.A0 = c.A0 + 1;
            c.V0 = (uint)(((int) c.A0 < 8) ? 1 : 0);
            if (c.V0 == 0) break;
            c.V1 = c.V1 + 4;
        }
        c.V1 = c.V1 + 4;
        c.V0 = a.ReadU32(c.GP + 308);
        a.WriteU16(c.S0 + 66, 0);
        // The object goes into the registry entry at the old count, then the count rises. Entries
        // run from +6600 to +6864, which is 67 words, matching the limit above and func_80056FB0.
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 + 1;
        a.WriteU32(c.GP + 308, c.V0);
        c.V0 = 65536000;
        c.At = 2148270080;
        c.At = c.At + c.V1;
        a.WriteU32(c.At + 6600, c.S0);
        // 65536000 is 1000 * 65536.
        a.WriteU32(c.S0 + 564, c.V0);
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80056FB0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = 66;
        c.V0 = 2148270080;
        c.V0 = c.V0 + 6864;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            a.WriteU32(c.V0, 0);
            c.V1 = c.V1 - 1;
            if ((int) c.V1 < 0) break;
            c.V0 = c.V0 - 4;
        }
        c.V0 = c.V0 - 4;
        a.WriteU32(c.GP + 308, 0);
        return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80056FD8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 983040;
        c.V0 = c.V0 | 16960;
        c.A2 = 0;
        c.A1 = 2148073472;
        c.A1 = c.A1 + 30560;
        c.V1 = 2148073472;
        c.V1 = c.V1 + 30496;
        c.V0 = c.A0 + c.V0;
        a.WriteU32(c.GP + 2956, c.A0);
        a.WriteU32(c.GP + 2036, c.V0);
        a.WriteU32(c.GP + 2372, c.A0);
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            a.WriteU32(c.V1, 0);
            a.WriteU32(c.A1, 0);
            c.A1 = c.A1 + 4;
            c.A2 = c.A2 + 1;
            c.V0 = (uint)(((int) c.A2 < 16) ? 1 : 0);
            if (c.V0 == 0) break;
            c.V1 = c.V1 + 4;
        }
        c.V1 = c.V1 + 4;
        c.V0 = a.ReadU32(c.GP + 2036);
        a.WriteU32(c.GP + 1256, 0);
        return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057030(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = a.ReadU32(c.GP + 1248);
        c.V1 = a.ReadU32(c.GP + 1252);
        c.A1 = a.ReadU32(c.GP + 1244);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.V0 = c.A0 << 2;
        c.At = 2148073472;
        c.At = c.At + c.V0;
        a.WriteU32(c.At + 30496, c.V1);
        c.At = 2148073472;
        c.At = c.At + c.V0;
        a.WriteU32(c.At + 30560, c.A1);
        c.RA = 0x80057068;
        func_8005714C(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057078(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148139008;
        c.V0 = a.ReadU32(c.V0 + 6340);
        c.SP = c.SP - 24;
        c.T2 = c.A2;
        c.A2 = c.A3;
        a.WriteU32(c.SP + 20, c.RA);
        if (c.V0 == 0) {
            a.WriteU32(c.SP + 16, c.S0);
        } else {
            a.WriteU32(c.SP + 16, c.S0);
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 + 6340);
            } while (c.V0 != 0);
        }
        // A linear scan finds the first zero entry in the +30496 table; S0 ends at its index, or
        // at 16 when all entries are taken.
        c.S0 = 0;
        c.T1 = 2148073472;
        c.T1 = c.T1 + 30496;
        c.V1 = c.T1;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.V1);
            if (c.V0 == 0) {
                c.V0 = c.S0 << 2;
                break;
            }
            c.V0 = c.S0 << 2;
            c.S0 = c.S0 + 1;
            c.V0 = (uint)(((int) c.S0 < 16) ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.V1 + 4;
                c.V0 = c.S0 << 2;
                break;
            }
            c.V1 = c.V1 + 4;
        }
        c.At = 2148073472;
        c.At = c.At + c.V0;
        a.WriteU32(c.At + 30560, c.A1);
        // The size is rounded two ways. The cursor advances by the size rounded up to 4 (cursor
        // 1000, size 10 gives 1012). func_8005C130 gets the size rounded up to 2048 (10 gives
        // 2048, and 2048 stays 2048).
        c.T0 = c.A2 + 2047;
        c.A3 = a.ReadU32(c.GP + 2372);
        c.V0 = c.V0 + c.T1;
        c.V1 = 4294967292;
        a.WriteU32(c.GP + 1244, c.A1);
        c.A1 = c.T2;
        a.WriteU32(c.GP + 1248, c.S0);
        // The entry stays 0 until func_80057030, after func_8005C130 returns, copies the block
        // start from GP+1252 into it.
        a.WriteU32(c.V0, 0);
        c.V0 = c.A3 + c.A2;
        c.V0 = c.V0 + 3;
        c.V0 = c.V0 & c.V1;
        c.A2 = 4294965248;
        a.WriteU32(c.GP + 1252, c.A3);
        a.WriteU32(c.GP + 2372, c.V0);
        c.A2 = c.T0 & c.A2;
        c.RA = 0x8005712C;
        func_8005C130(c, m);
        c.RA = 0x80057134;
        func_80057030(c, m);
        // V0 returns the slot index chosen by the scan.
        c.V0 = c.S0;
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005714C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 8;
        c.A0 = c.A0 << 2;
        a.WriteU32(c.SP, c.S0);
        c.At = 2148073472;
        c.At = c.At + c.A0;
        c.T8 = a.ReadU32(c.At + 30496);
        if (c.T8 != 0) {
            c.V0 = a.ReadU32(c.T8 + 8);
            if ((int) c.V0 > 0) {
                c.V0 = a.ReadU32(c.T8 + 12);
                c.V1 = a.ReadU32(c.T8 + 16);
                c.A0 = a.ReadU32(c.T8 + 20);
                c.A1 = a.ReadU32(c.T8 + 24);
                c.A2 = a.ReadU32(c.T8 + 28);
                c.A3 = a.ReadU32(c.T8 + 32);
                c.T0 = a.ReadU32(c.T8 + 36);
                c.T1 = a.ReadU32(c.T8 + 40);
                c.T2 = a.ReadU32(c.T8 + 44);
                c.T3 = a.ReadU32(c.T8 + 48);
                c.T4 = a.ReadU32(c.T8 + 52);
                c.T5 = a.ReadU32(c.T8 + 56);
                c.T6 = a.ReadU32(c.T8 + 60);
                c.T7 = a.ReadU32(c.T8 + 64);
                c.S0 = a.ReadU32(c.T8 + 8);
                c.V0 = c.T8 + c.V0;
                c.V1 = c.T8 + c.V1;
                c.A0 = c.T8 + c.A0;
                c.A1 = c.T8 + c.A1;
                c.A2 = c.T8 + c.A2;
                c.A3 = c.T8 + c.A3;
                c.T0 = c.T8 + c.T0;
                c.T1 = c.T8 + c.T1;
                c.T2 = c.T8 + c.T2;
                c.T3 = c.T8 + c.T3;
                c.T4 = c.T8 + c.T4;
                c.T5 = c.T8 + c.T5;
                c.T6 = c.T8 + c.T6;
                c.T7 = c.T8 + c.T7;
                c.S0 = 0 - c.S0;
                a.WriteU32(c.T8 + 12, c.V0);
                a.WriteU32(c.T8 + 16, c.V1);
                a.WriteU32(c.T8 + 20, c.A0);
                a.WriteU32(c.T8 + 24, c.A1);
                a.WriteU32(c.T8 + 28, c.A2);
                a.WriteU32(c.T8 + 32, c.A3);
                a.WriteU32(c.T8 + 36, c.T0);
                a.WriteU32(c.T8 + 40, c.T1);
                a.WriteU32(c.T8 + 44, c.T2);
                a.WriteU32(c.T8 + 48, c.T3);
                a.WriteU32(c.T8 + 52, c.T4);
                a.WriteU32(c.T8 + 56, c.T5);
                a.WriteU32(c.T8 + 60, c.T6);
                a.WriteU32(c.T8 + 64, c.T7);
                a.WriteU32(c.T8 + 8, c.S0);
            }
        }
        c.S0 = a.ReadU32(c.SP);
        c.SP = c.SP + 8;
        return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80057244(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = c.A0 << 2;
        c.At = 2148073472;
        c.At = c.At + c.V0;
        c.A1 = a.ReadU32(c.At + 30496);
        if (c.A1 != 0) {
            c.V0 = a.ReadU32(c.A1 + 8);
            if ((int) c.V0 < 0) {
                c.V0 = 0 - c.V0;
            }
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 + 5464);
            c.V0 = c.A1 + c.V0;
            if (c.V0 != c.V1) {
                c.V0 = c.A0 << 2;
            } else {
                c.V0 = c.A0 << 2;
                c.At = 2148139008;
                a.WriteU32(c.At + 5464, c.A1);
            }
        }
        c.At = 2148073472;
        c.At = c.At + c.V0;
        a.WriteU32(c.At + 30496, 0);
        return;
        }
    }
}
