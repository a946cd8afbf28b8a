/*
 * Turns one object record, passed in A0 and kept in S0, into a grid of four-point screen
 * primitives. Four source vertices go through the Gte unit, and the object is dropped if either of
 * two flag bits is set or every corner depth is zero or negative. Rows of grid points are then
 * built in 16.16 fixed point inside a 0x388-byte scratch block carved from the word at 0x800C1694.
 * Each cell between two rows is culled by flag bits, depth, screen bounds and NormalClip, then
 * emitted as one 40-byte primitive or four quarter primitives and passed to func_80022108. Every
 * exit passes through Epilogue, which gives the scratch block back.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        /// <summary>
        /// A0 must point at an object record. The fields read from it are: +0x8, a source block
        /// holding four 8-byte vertices at +0x4, +0xC, +0x14 and +0x1C and a node list head at
        /// +0x2C; +0x10, a record whose byte +0x21 holds the column count in its low four bits; and
        /// +0x18, a table of 16-bit entries. The record's own words from +0x0 to +0x66 are reused
        /// as working storage for the projected corners, the current node, texture values and the
        /// current primitive pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800199C0(CpuContext c, IMemory m)
        {
            // The cast needs a PSMemory behind the IMemory interface; any other implementation
            // throws InvalidCastException here, before the stack pointer or any memory is touched.
            PSMemory mem = (PSMemory)m;
            // Each multiply below is done in 64 bits and split into LO and HI like the CPU's
            // multiply unit, but only the low word in LO is read back, so products larger than 32
            // bits keep just their low half.
            long product;
            // Reserves a 0x1E0-byte frame. SP+0x10 up to SP+0x178 is one of the two 3D point rows
            // (30 entries of 12 bytes). SP+0x178 keeps the scratch pointer, SP+0x17C the adjusted
            // minimum from the source block, SP+0x180 the outer pass counter, SP+0x188 the column
            // counter, SP+0x190 the row swap toggle, SP+0x1B0 a spill slot for T3, and SP+0x1B8 to
            // SP+0x1DC the saved registers.
            c.SP -= 0x1E0;
            // S0 is stored before it is overwritten with the object pointer. S0 to S7, FP and RA
            // all hold long-lived values in the body, and Epilogue reloads each from the same
            // slot, so the caller sees them unchanged on every exit.
            mem.WriteU32(c.SP + 0x1B8, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 0x1DC, c.RA);
            mem.WriteU32(c.SP + 0x1D8, c.FP);
            mem.WriteU32(c.SP + 0x1D4, c.S7);
            mem.WriteU32(c.SP + 0x1D0, c.S6);
            mem.WriteU32(c.SP + 0x1CC, c.S5);
            mem.WriteU32(c.SP + 0x1C8, c.S4);
            mem.WriteU32(c.SP + 0x1C4, c.S3);
            mem.WriteU32(c.SP + 0x1C0, c.S2);
            mem.WriteU32(c.SP + 0x1BC, c.S1);
            // Carves the scratch block by lowering the shared word at 0x800C1694 by 0x388 and
            // using the new value as the block base in S1. Epilogue adds the same 0x388 back, so
            // every return path must go through Epilogue for the word to end where it started.
            // Example: a word of 0x801F0400 becomes 0x801F0078, and that is the base.
            c.V0 = 0x800C0000u;
            c.V0 += 0x1694;
            c.V1 = mem.ReadU32(c.V0);
            c.V1 -= 0x388;
            mem.WriteU32(c.V0, c.V1);
            mem.WriteU32(c.SP + 0x178, c.V1);
            // Scratch layout from S1: +0x0 column offset vectors of 12 bytes each, +0x90 to +0x98
            // the row step vector, +0x9C per-column height terms of 4 bytes, +0xCC per-column
            // cached primitive pointers, +0xFC and +0x100 pointers to the current and next 3D
            // rows, +0x104 and +0x108 pointers to the current and next screen rows, +0x10C point
            // count, +0x10E pass count, +0x110 back-step flag, +0x112 quarter counter, +0x114 to
            // +0x124 projected midpoints and centre, +0x128 and +0x12C middle texture coordinates,
            // +0x130 and +0x1A8 the two screen rows, +0x220 one 3D row.
            c.S1 = c.V1;
            c.V1 = mem.ReadU32(c.S0 + 0x8);
            // A zero node list head at source +0x2C ends the call at once. Nothing is written to
            // the record on this path; only the scratch word is restored.
            c.V0 = mem.ReadU32(c.V1 + 0x2C);
            if (c.V0 == 0x0u)
            {
                c.V0 = c.V1 + 0x1C;
                goto Epilogue;
            }
            // Four transform blocks follow, each sending one source vertex to the Gte unit and
            // storing the three results into the record: source +0x1C to +0x34, +0x14 to +0x2C,
            // +0xC to +0x24 and +0x4 to +0x1C. The vertex's first word goes to data register 0 and
            // its second to data register 1 before MvmvaOp runs. Each stored corner takes 8 bytes:
            // one word packing the first two results, then the third result as a full word.
            c.V0 = c.V1 + 0x1C;
            c.T4 = c.V0;
            {
                var __lhs = mem.ReadU32(c.T4);
                RecompOne.Runtime.Gte.Write(0, __lhs);
                var __rhs = mem.ReadU32(c.T4 + 0x4);
                RecompOne.Runtime.Gte.Write(1, __rhs);
                RecompOne.Runtime.Gte.MvmvaOp(0xC, false, 0, 0, 0);
            }
            c.V0 = c.S0 + 0x34;
            // Registers 0x19 to 0x1B are the three results (MAC1 to MAC3 in the Gte unit's
            // standard numbering). Shifting the unsigned T4 left and right by 16 keeps only its
            // low half, and T5's single shift moves MAC2's low half to the top, so their sum packs
            // both into one word. Example: MAC1 = 0x00012345 and MAC2 = 0xFFFFFF00 give 0x2345 +
            // 0xFF000000 = 0xFF002345.
            c.T4 = RecompOne.Runtime.Gte.Read(0x19);
            c.T4 <<= 16;
            c.T4 >>= 16;
            c.T5 = RecompOne.Runtime.Gte.Read(0x1A);
            c.T5 <<= 16;
            var __srcV = RecompOne.Runtime.Gte.Read(0x1B);
            // The third result is written whole at +4, but later steps read only its low 16 bits,
            // sign-extended, as the corner's depth; the first two halves are read at +0 and +2 as
            // the signed screen-space x and y.
            mem.WriteU32(c.V0 + 0x4, __srcV);
            c.T4 += c.T5;
            mem.WriteU32(c.V0, c.T4);
            c.V1 = c.S0 + 0x48;
            c.T4 = c.V1;
            // Control register 31 is copied to the record at +0x48 after every transform and
            // tested against the mask 0x80400000. If either bit is set after any of the four
            // transforms the object is dropped; each copy overwrites the last, so only the latest
            // transform's flags decide each test.
            c.T5 = RecompOne.Runtime.Gte.ReadControl(31);
            mem.WriteU32(c.T4, c.T5);
            c.V0 = mem.ReadU32(c.S0 + 0x48);
            c.A0 = 0x80400000u;
            c.V0 &= c.A0;
            if (c.V0 != 0x0u) goto Epilogue;
            c.V0 = mem.ReadU32(c.S0 + 0x8);
            c.V0 += 0x14;
            c.T4 = c.V0;
            {
                var __lhs = mem.ReadU32(c.T4);
                RecompOne.Runtime.Gte.Write(0, __lhs);
                var __rhs = mem.ReadU32(c.T4 + 0x4);
                RecompOne.Runtime.Gte.Write(1, __rhs);
                RecompOne.Runtime.Gte.MvmvaOp(0xC, false, 0, 0, 0);
            }
            // The corner stored at +0x2C becomes point 0 of the first row, and the difference from
            // it to the corner at +0x34 is what the per-column offset vectors scale.
            c.V0 = c.S0 + 0x2C;
            c.T4 = RecompOne.Runtime.Gte.Read(0x19);
            c.T4 <<= 16;
            c.T4 >>= 16;
            c.T5 = RecompOne.Runtime.Gte.Read(0x1A);
            c.T5 <<= 16;
            var __srcV1 = RecompOne.Runtime.Gte.Read(0x1B);
            mem.WriteU32(c.V0 + 0x4, __srcV1);
            c.T4 += c.T5;
            mem.WriteU32(c.V0, c.T4);
            c.T4 = c.V1;
            c.T5 = RecompOne.Runtime.Gte.ReadControl(31);
            mem.WriteU32(c.T4, c.T5);
            // Same two-bit test after the second transform. A0 still holds the 0x80400000 mask
            // because nothing since it was loaded writes A0; the same holds for the last two
            // tests.
            c.V0 = mem.ReadU32(c.S0 + 0x48);
            c.V0 &= c.A0;
            if (c.V0 != 0x0u) goto Epilogue;
            c.V0 = mem.ReadU32(c.S0 + 0x8);
            c.V0 += 0xC;
            c.T4 = c.V0;
            {
                var __lhs = mem.ReadU32(c.T4);
                RecompOne.Runtime.Gte.Write(0, __lhs);
                var __rhs = mem.ReadU32(c.T4 + 0x4);
                RecompOne.Runtime.Gte.Write(1, __rhs);
                RecompOne.Runtime.Gte.MvmvaOp(0xC, false, 0, 0, 0);
            }
            // The corner stored at +0x24 is paired with the one at +0x34 to form the row step
            // vector.
            c.V0 = c.S0 + 0x24;
            c.T4 = RecompOne.Runtime.Gte.Read(0x19);
            c.T4 <<= 16;
            c.T4 >>= 16;
            c.T5 = RecompOne.Runtime.Gte.Read(0x1A);
            c.T5 <<= 16;
            var __srcV2 = RecompOne.Runtime.Gte.Read(0x1B);
            mem.WriteU32(c.V0 + 0x4, __srcV2);
            c.T4 += c.T5;
            mem.WriteU32(c.V0, c.T4);
            c.T4 = c.V1;
            c.T5 = RecompOne.Runtime.Gte.ReadControl(31);
            mem.WriteU32(c.T4, c.T5);
            c.V0 = mem.ReadU32(c.S0 + 0x48);
            c.V0 &= c.A0;
            if (c.V0 != 0x0u) goto Epilogue;
            c.V0 = mem.ReadU32(c.S0 + 0x8);
            c.V0 += 0x4;
            c.T4 = c.V0;
            {
                var __lhs = mem.ReadU32(c.T4);
                RecompOne.Runtime.Gte.Write(0, __lhs);
                var __rhs = mem.ReadU32(c.T4 + 0x4);
                RecompOne.Runtime.Gte.Write(1, __rhs);
                RecompOne.Runtime.Gte.MvmvaOp(0xC, false, 0, 0, 0);
            }
            // The corner stored at +0x1C comes from source +0x4; of its stored halves only the
            // depth at +0x20 feeds the two depth checks below.
            c.V0 = c.S0 + 0x1C;
            c.T4 = RecompOne.Runtime.Gte.Read(0x19);
            c.T4 <<= 16;
            c.T4 >>= 16;
            c.T5 = RecompOne.Runtime.Gte.Read(0x1A);
            c.T5 <<= 16;
            var __srcV3 = RecompOne.Runtime.Gte.Read(0x1B);
            mem.WriteU32(c.V0 + 0x4, __srcV3);
            c.T4 += c.T5;
            mem.WriteU32(c.V0, c.T4);
            c.T4 = c.V1;
            c.T5 = RecompOne.Runtime.Gte.ReadControl(31);
            mem.WriteU32(c.T4, c.T5);
            c.V0 = mem.ReadU32(c.S0 + 0x48);
            c.V0 &= c.A0;
            if (c.V0 != 0x0u) goto Epilogue;
            // The object is dropped when all four corner depths, the signed 16-bit values at
            // +0x20, +0x28, +0x30 and +0x38, are zero or negative; one positive depth is enough to
            // go on. The short cast sign-extends, so 0xFFFF counts as -1, not 65535.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x20);
            if ((int)c.V0 <= 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x28);
                if ((int)c.V0 <= 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x30);
                    if ((int)c.V0 <= 0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x38);
                        if ((int)c.V0 <= 0) goto Epilogue;
                    }
                }
            }
            // Finds the smallest of the four signed 16-bit values at +0x6, +0xE, +0x16 and +0x1E
            // of the source block, the upper halves of each vertex's first word. The running
            // minimum lives in the frame slot SP+0x17C; when two values are equal the earlier one
            // is kept, which gives the same result.
            c.V0 = mem.ReadU32(c.S0 + 0x8);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x6);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0xE);
            c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 != 0x0u)
            {
                mem.WriteU32(c.SP + 0x17C, c.A0);
            }
            else
            {
                mem.WriteU32(c.SP + 0x17C, c.V1);
            }
            c.V0 = mem.ReadU32(c.S0 + 0x8);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x16);
            c.V0 = mem.ReadU32(c.SP + 0x17C);
            c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
            if (c.V0 != 0x0u)
            {
                mem.WriteU32(c.SP + 0x17C, c.V1);
            }
            c.V0 = mem.ReadU32(c.S0 + 0x8);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x1E);
            c.V0 = mem.ReadU32(c.SP + 0x17C);
            c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
            if (c.V0 != 0x0u)
            {
                mem.WriteU32(c.SP + 0x17C, c.V1);
            }
            c.V0 = mem.ReadU32(c.S0 + 0x8);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0xA);
            c.V0 = mem.ReadU32(c.SP + 0x17C);
            // Subtracts the signed 16-bit value at source +0xA from that minimum and stores the
            // result back. Example: values 10, -4, 7 and 3 with +0xA holding 2 leave -4 - 2 = -6
            // in SP+0x17C; it is used only as a multiplier for the per-column height terms.
            c.A0 = mem.ReadU32(c.S0 + 0x10);
            c.V0 -= c.V1;
            mem.WriteU32(c.SP + 0x17C, c.V0);
            // The column count n is the low four bits of byte +0x21 of the record at +0x10, so it
            // ranges from 0 to 15. With n = 0 no column data is prepared here and the column loop
            // further down never runs, so no cells are emitted.
            c.V0 = mem.ReadU8(c.A0 + 0x21);
            c.V0 &= 0xF;
            c.A3 = 0;
            if ((int)c.V0 > 0)
            {
                // For column i (A3), A2 walks the 12-byte offset vectors from the scratch base and
                // T0 walks the 4-byte height terms at +0x9C. The count byte is read again from
                // memory at the end of each pass, so a change to it by the polled runtime would
                // take effect.
                c.T0 = c.S1;
                c.A2 = c.S1;
                while (true)
                {
                    // Interrupts.Poll is called at the top of each pass in this loop and in every
                    // other loop of the method, so the runtime is entered once per iteration
                    // however large the grid is.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // Offset vector for column i: the table's signed weight at +0x4 + 2i times the
                    // difference between the corners at +0x34 and +0x2C, per axis, times 4. A
                    // weight of 0x4000 gives 0x4000 · 4 = 0x10000 per unit, the full difference in
                    // 16.16 form. Example: weight 0x1000 with an x difference of 20 gives 20 ·
                    // 0x4000 = 0x50000, which is 5.0, a quarter of the edge.
                    c.V1 = mem.ReadU32(c.S0 + 0x18);
                    c.A1 = c.A3 << 1;
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x34);
                    c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0x2C);
                    c.V1 = c.A1 + c.V1;
                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x4);
                    c.V0 -= c.A0;
                    product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T8 = c.LO;
                    c.V0 = c.T8 << 2;
                    mem.WriteU32(c.A2, c.V0);
                    c.V0 = mem.ReadU32(c.S0 + 0x18);
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x36);
                    c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0x2E);
                    c.V0 = c.A1 + c.V0;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x4);
                    c.V1 -= c.A0;
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T8 = c.LO;
                    c.V0 = c.T8 << 2;
                    mem.WriteU32(c.A2 + 0x4, c.V0);
                    c.V0 = mem.ReadU32(c.S0 + 0x18);
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x38);
                    c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0x30);
                    c.V0 = c.A1 + c.V0;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x4);
                    c.V1 -= c.A0;
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T8 = c.LO;
                    c.V0 = c.T8 << 2;
                    mem.WriteU32(c.A2 + 0x8, c.V0);
                    // The height term for column i comes from the table entry at +0x1C + 2i.
                    // Shifting left 18 and then arithmetically right 14 keeps the low 14 bits,
                    // sign-extended and multiplied by 16, and drops the top two bits that later
                    // act as cell flags. That value times the minimum in SP+0x17C is stored at
                    // +0x9C + 4i. Example: entry 0x4003 gives 48, and with a minimum of -6 the
                    // term is -288.
                    c.V0 = mem.ReadU32(c.S0 + 0x18);
                    c.A1 += c.V0;
                    c.V0 = mem.ReadU16(c.A1 + 0x1C);
                    c.V1 = mem.ReadU32(c.SP + 0x17C);
                    c.V0 <<= 18;
                    c.V0 = (uint)((int)c.V0 >> 14);
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T8 = c.LO;
                    mem.WriteU32(c.T0 + 0x9C, c.T8);
                    c.V0 = mem.ReadU32(c.S0 + 0x10);
                    c.V0 = mem.ReadU8(c.V0 + 0x21);
                    // The counters advance before the exit test; the loop ends once i reaches the
                    // count re-read from byte +0x21, so exactly n vectors and n height terms are
                    // written.
                    c.A3 += 0x1;
                    c.A2 += 0xC;
                    c.V0 &= 0xF;
                    c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0x0u) break;
                    c.T0 += 0x4;
                }
                c.T0 += 0x4;
            }
            // The point count, the table's first byte, is kept at +0x10C and capped at 29. A row
            // holds count + 1 points of 12 bytes, so the cap keeps a row at 30 · 12 = 0x168 bytes,
            // which exactly fills +0x220 to the end of the 0x388 block and SP+0x10 to SP+0x178.
            // Example: a byte of 40 becomes 29; a byte of 0 leaves no cells in any row.
            c.V0 = mem.ReadU32(c.S0 + 0x18);
            c.V0 = mem.ReadU8(c.V0);
            mem.WriteU16(c.S1 + 0x10C, (ushort)c.V0);
            c.V0 = (int)c.V0 < 0x1E ? 1u : 0u;
            if (c.V0 == 0x0u)
            {
                mem.WriteU16(c.S1 + 0x10C, 0x1D);
            }
            c.V0 = 0x1Du;
            c.V0 = mem.ReadU32(c.S0 + 0x18);
            // The pass count at +0x10E is bits 8 to 14 of the table's first 16-bit entry, that is
            // its second byte with the top bit cleared. Example: first bytes 0x05 and 0x83 form
            // the entry 0x8305, a point count of 5 and a pass count of 0x8305 & 0x7F00 >> 8 = 3.
            c.V0 = mem.ReadU16(c.V0);
            c.V0 &= 0x7F00;
            c.V0 >>= 8;
            mem.WriteU16(c.S1 + 0x10E, (ushort)c.V0);
            // Chooses the row step vector. Only when all four corner depths are at least 0x5DD
            // (1501) is the far form used; any single nearer corner selects the weighted form
            // after these tests. Each test is made on the signed 16-bit depth, so negative depths
            // always count as near.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x20);
            c.V0 = (int)c.V0 < 0x5DD ? 1u : 0u;
            if (c.V0 == 0x0u)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x28);
                c.V0 = (int)c.V0 < 0x5DD ? 1u : 0u;
                if (c.V0 == 0x0u)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x30);
                    c.V0 = (int)c.V0 < 0x5DD ? 1u : 0u;
                    if (c.V0 == 0x0u)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x38);
                        c.V0 = (int)c.V0 < 0x5DD ? 1u : 0u;
                        if (c.V0 == 0x0u)
                        {
                            // Far form: the point count is forced to 1, giving one cell per
                            // column, and the step is the whole difference corner +0x24 minus
                            // corner +0x34, shifted into 16.16. Example: an x difference of 40
                            // becomes 0x00280000, which is 40.0.
                            c.V0 = 0x1u;
                            mem.WriteU16(c.S1 + 0x10C, (ushort)c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x24);
                            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x34);
                            c.V0 -= c.V1;
                            c.V0 <<= 16;
                            mem.WriteU32(c.S1 + 0x90, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x26);
                            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x36);
                            c.V0 -= c.V1;
                            c.V0 <<= 16;
                            mem.WriteU32(c.S1 + 0x94, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x28);
                            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x38);
                            c.V0 -= c.V1;
                            c.V0 <<= 16;
                            goto StoreStepZ;
                        }
                        c.V0 = 0x1u;
                    }
                }
            }
            // Weighted form: each axis is the table weight at +0x2 times the same difference times
            // 4, using the rule that 0x4000 means the whole edge. Example: weight 0x800 with a
            // difference of 64 gives 0x2000 · 64 = 0x80000, which is 8.0, an eighth of the edge
            // per step.
            c.A0 = mem.ReadU32(c.S0 + 0x18);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x24);
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x34);
            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 0x2);
            c.V0 -= c.V1;
            product = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T8 = c.LO;
            c.V0 = c.T8 << 2;
            mem.WriteU32(c.S1 + 0x90, c.V0);
            c.A0 = mem.ReadU32(c.S0 + 0x18);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x26);
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x36);
            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 0x2);
            c.V0 -= c.V1;
            product = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T8 = c.LO;
            c.V0 = c.T8 << 2;
            mem.WriteU32(c.S1 + 0x94, c.V0);
            c.A0 = mem.ReadU32(c.S0 + 0x18);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x28);
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x38);
            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 0x2);
            c.V0 -= c.V1;
            product = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T8 = c.LO;
            c.V0 = c.T8 << 2;
        // Both forms meet here to store the third step component; the far form jumps in with its
        // shifted z difference already in V0.
        StoreStepZ:
            mem.WriteU32(c.S1 + 0x98, c.V0);
            // func_8008F0A0 is given the address of the per-column slots at +0xCC, zero, and four
            // bytes per column. Those slots are read later as cached primitive pointers, where a
            // zero slot makes the cell build its own primitive.
            c.V0 = mem.ReadU32(c.S0 + 0x10);
            c.A2 = mem.ReadU8(c.V0 + 0x21);
            c.A0 = c.S1 + 0xCC;
            c.A1 = 0;
            c.A2 &= 0xF;
            c.A2 <<= 2;
            c.RA = 0x80019F0Cu;
            func_8008F0A0(c, m);
            // Sets the starting buffer roles: current 3D row at +0x220, next 3D row on the stack
            // at SP+0x10, current screen row at +0x130, next screen row at +0x1A8. After each
            // column the pointers trade places, so each new row is built from the one before it
            // without copying any points.
            c.V0 = c.S1 + 0x220;
            mem.WriteU32(c.S1 + 0xFC, c.V0);
            c.V0 = c.SP + 0x10;
            mem.WriteU32(c.S1 + 0x100, c.V0);
            c.V0 = c.S1 + 0x130;
            mem.WriteU32(c.S1 + 0x104, c.V0);
            c.V0 = c.S1 + 0x1A8;
            mem.WriteU32(c.S1 + 0x108, c.V0);
            // Point 0 of the current row is the corner at +0x2C, each signed 16-bit component
            // shifted into the top half of a 16.16 word. Example: an x of -12 (0xFFF4) becomes
            // 0xFFF40000.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x2C);
            c.V1 = mem.ReadU32(c.S1 + 0xFC);
            c.V0 <<= 16;
            mem.WriteU32(c.V1, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x2E);
            c.V1 = mem.ReadU32(c.S1 + 0xFC);
            c.V0 <<= 16;
            mem.WriteU32(c.V1 + 0x4, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x30);
            c.V1 = mem.ReadU32(c.S1 + 0xFC);
            c.V0 <<= 16;
            mem.WriteU32(c.V1 + 0x8, c.V0);
            // Projects point 0 of the current row. The signed whole parts of x, y and z are the
            // upper halves of the 16.16 words, read at +0x2, +0x6 and +0xA; the same projection is
            // repeated inline for every grid point, midpoint and centre below.
            c.V1 = mem.ReadU32(c.S1 + 0xFC);
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 0xA);
            // The row swap toggle at SP+0x190 starts at zero, which matches the buffer roles just
            // set.
            mem.WriteU32(c.SP + 0x190, 0x0u);
            c.A2 = (uint)(short)mem.ReadU16(c.V1 + 0x2);
            c.T0 = mem.ReadU16(c.V1 + 0x6);
            c.A1 = mem.ReadU32(c.S1 + 0x104);
            // The clamp limit is z · 864 / 256 = 3.375 · z, computed as ((z · 8 − z) · 4 − z) · 32
            // and divided by 256; adding 0xFF to a negative value first makes the shift round
            // toward zero. Example: z = 256 gives 27 · 256 · 32 = 221184, and 221184 >> 8 = 864.
            c.V0 = c.A0 << 3;
            c.V0 -= c.A0;
            c.V0 <<= 2;
            c.V0 -= c.A0;
            c.V0 <<= 5;
            if ((int)c.V0 < 0) c.V0 += 0xFF;
            c.A3 = (uint)((int)c.V0 >> 8);
            // For positive z the reciprocal 0x1000000 / z is used, and each coordinate becomes (c
            // · reciprocal) >> 16 plus 0xA0, about 160 + 256 · c / z. A coordinate whose absolute
            // value exceeds the limit is instead clamped to 0x3FF or -0x3FF (0xFFFFFC01) by its
            // sign. Example: z = 256, x = 100 gives reciprocal 0x10000 and screen x 260; x = -1000
            // exceeds 864 and becomes 0xFC01.
            if ((int)c.A0 > 0)
            {
                c.V0 = 0x1000000u;
                c.V1 = c.A2;
                if (c.A0 != 0x0u)
                {
                    if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0x0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                    }
                }
                if (c.A0 == 0x0u) Bios.Break(c, m);
                c.At = 0x80000000u;
                if (c.A0 == 0xFFFFFFFFu && c.V0 == c.At) Bios.Break(c, m);
                c.A0 = c.LO;
                c.V0 = c.V1;
                if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                // The limit is compared with the coordinate's absolute value, so clamping is
                // symmetric: at z = 256 both 865 and -865 clamp, while 864 and -864 are scaled
                // normally.
                product = (long)(int)c.V1 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (c.V0 != 0x0u)
                {
                    if ((int)c.V1 >= 0) c.V0 = 0x3FFu;
                    else c.V0 = 0xFFFFFC01u;
                }
                else
                {
                    c.T8 = c.LO;
                    c.V0 = (uint)((int)c.T8 >> 16);
                    c.V0 += 0xA0;
                }
                // Screen x is stored as the low halfword and screen y at +2 of each 4-byte screen
                // entry; the 16-bit store keeps only the low half of the clamped or scaled value,
                // so -0x3FF is written as 0xFC01.
                mem.WriteU16(c.A1, (ushort)c.V0);
                c.V0 = c.T0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V1;
                if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                // Screen y uses the same reciprocal and the same 0xA0 offset as x. Example: with
                // reciprocal 0x10000 and y = -50, (−50 · 0x10000) >> 16 = −50 and the stored value
                // is 110.
                product = (long)(int)c.V1 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (c.V0 != 0x0u)
                {
                    if ((int)c.V1 >= 0) c.V0 = 0x3FFu;
                    else c.V0 = 0xFFFFFC01u;
                }
                else
                {
                    c.T8 = c.LO;
                    c.V0 = (uint)((int)c.T8 >> 16);
                    c.V0 += 0xA0;
                }
            }
            else
            {
                // For z of zero or less no division is done; each coordinate saturates by its sign
                // to -0x3FF when negative and to 0x3FF otherwise, so a zero coordinate also gets
                // 0x3FF.
                if ((int)c.A2 >= 0) c.V0 = 0x3FFu;
                else c.V0 = 0xFFFFFC01u;
                mem.WriteU16(c.A1, (ushort)c.V0);
                c.V0 = c.T0 << 16;
                if ((int)c.V0 >= 0) c.V0 = 0x3FFu;
                else c.V0 = 0xFFFFFC01u;
            }
            mem.WriteU16(c.A1 + 0x2, (ushort)c.V0);
            // Fills points 1 to the point count of the current row: each point is the previous one
            // plus the step vector, then it is projected into the matching screen entry. FP is the
            // point index; with a count of 0 the loop is skipped and the row holds only point 0.
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x10C);
            c.FP = 1;
            if ((int)c.V0 > 0)
            {
                // T4 and T3 hold the negative and positive clamp values for the whole loop; T1
                // starts at 0xC, the byte offset of point 1, so A0 − 0xC, − 0x8 and − 0x4 reach
                // point FP − 1.
                c.T4 = 0xFFFFFC01u;
                c.T3 = 0x3FFu;
                c.T1 = 0xC;
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.S1 + 0xFC);
                    c.V1 = mem.ReadU32(c.S1 + 0x90);
                    c.A0 = c.T1 + c.A0;
                    c.V0 = mem.ReadU32(c.A0 - 0xC);
                    c.V0 += c.V1;
                    mem.WriteU32(c.A0, c.V0);
                    c.A0 = mem.ReadU32(c.S1 + 0xFC);
                    c.V1 = mem.ReadU32(c.S1 + 0x94);
                    c.A0 = c.T1 + c.A0;
                    c.V0 = mem.ReadU32(c.A0 - 0x8);
                    c.V0 += c.V1;
                    mem.WriteU32(c.A0 + 0x4, c.V0);
                    c.A0 = mem.ReadU32(c.S1 + 0xFC);
                    c.V1 = mem.ReadU32(c.S1 + 0x98);
                    c.A0 = c.T1 + c.A0;
                    c.V0 = mem.ReadU32(c.A0 - 0x4);
                    c.V0 += c.V1;
                    mem.WriteU32(c.A0 + 0x8, c.V0);
                    c.V1 = mem.ReadU32(c.S1 + 0xFC);
                    c.V1 = c.T1 + c.V1;
                    c.A2 = (uint)(short)mem.ReadU16(c.V1 + 0xA);
                    c.A0 = mem.ReadU32(c.S1 + 0x104);
                    c.A3 = (uint)(short)mem.ReadU16(c.V1 + 0x2);
                    c.T2 = mem.ReadU16(c.V1 + 0x6);
                    // Same projection as for point 0, with the limit in T0 and the screen entry
                    // for point FP at the row base plus FP · 4.
                    c.V0 = c.A2 << 3;
                    c.V0 -= c.A2;
                    c.V0 <<= 2;
                    c.V0 -= c.A2;
                    c.A1 = c.V0 << 5;
                    c.V0 = c.FP << 2;
                    c.A0 = c.V0 + c.A0;
                    if ((int)c.A1 < 0) c.A1 += 0xFF;
                    c.T0 = (uint)((int)c.A1 >> 8);
                    if ((int)c.A2 > 0)
                    {
                        c.V0 = 0x1000000u;
                        c.V1 = c.A3;
                        if (c.A2 != 0x0u)
                        {
                            if (c.V0 == 0x80000000u && c.A2 == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0x0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A2);
                                c.HI = (uint)((int)c.V0 % (int)c.A2);
                            }
                        }
                        if (c.A2 == 0x0u) Bios.Break(c, m);
                        c.At = 0x80000000u;
                        if (c.A2 == 0xFFFFFFFFu && c.V0 == c.At) Bios.Break(c, m);
                        c.A1 = c.LO;
                        c.V0 = c.V1;
                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                        c.V0 = (int)c.T0 < (int)c.V0 ? 1u : 0u;
                        product = (long)(int)c.V1 * (long)(int)c.A1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (c.V0 != 0x0u)
                        {
                            if ((int)c.V1 < 0) mem.WriteU16(c.A0, (ushort)c.T4);
                            else mem.WriteU16(c.A0, (ushort)c.T3);
                        }
                        else
                        {
                            c.T8 = c.LO;
                            c.V0 = (uint)((int)c.T8 >> 16);
                            c.V0 += 0xA0;
                            mem.WriteU16(c.A0, (ushort)c.V0);
                        }
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.V1;
                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                        c.V0 = (int)c.T0 < (int)c.V0 ? 1u : 0u;
                        product = (long)(int)c.V1 * (long)(int)c.A1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (c.V0 != 0x0u)
                        {
                            if ((int)c.V1 < 0) mem.WriteU16(c.A0 + 0x2, (ushort)c.T4);
                            else mem.WriteU16(c.A0 + 0x2, (ushort)c.T3);
                        }
                        else
                        {
                            c.T8 = c.LO;
                            c.V0 = (uint)((int)c.T8 >> 16);
                            c.V0 += 0xA0;
                            mem.WriteU16(c.A0 + 0x2, (ushort)c.V0);
                        }
                    }
                    else
                    {
                        if ((int)c.A3 < 0) mem.WriteU16(c.A0, (ushort)c.T4);
                        else mem.WriteU16(c.A0, (ushort)c.T3);
                        c.V0 = c.T2 << 16;
                        if ((int)c.V0 < 0) mem.WriteU16(c.A0 + 0x2, (ushort)c.T4);
                        else mem.WriteU16(c.A0 + 0x2, (ushort)c.T3);
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x10C);
                    c.FP += 0x1;
                    c.V0 = (int)c.V0 < (int)c.FP ? 1u : 0u;
                    // The loop stops once FP passes the point count, so points 1 through the count
                    // inclusive are written and the row ends at count + 1 points.
                    if (c.V0 != 0x0u) break;
                    c.T1 += 0xC;
                }
                c.T1 += 0xC;
            }
            // Outer passes: the column loop runs pass-count times. Each pass restarts the column
            // index, offset pointer and node, but keeps the row buffers and their current roles,
            // so a later pass continues from the last row the previous one built. With a pass
            // count of zero no cells are processed.
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x10E);
            mem.WriteU32(c.SP + 0x180, 0x0u);
            if ((int)c.V0 > 0)
            {
                // S5 and S4 carry the negative and positive clamp values through all the nested
                // loops below, because those loops use the T registers for other values.
                c.S5 = 0xFFFFFC01u;
                c.S4 = 0x3FFu;
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The back-step flag at +0x110 is cleared only here, once per pass; once a
                    // cell sets it, it stays set for the remaining columns of that pass.
                    mem.WriteU16(c.S1 + 0x110, 0);
                    // The current node at record +0x0 restarts at the list head from source +0x2C;
                    // the texture setup for each cell reads its fields at +0x12, +0x13, +0x1A,
                    // +0x30 and +0x32.
                    c.V0 = mem.ReadU32(c.S0 + 0x8);
                    c.V1 = mem.ReadU32(c.S0 + 0x10);
                    c.V0 = mem.ReadU32(c.V0 + 0x2C);
                    mem.WriteU32(c.S0, c.V0);
                    c.V0 = mem.ReadU8(c.V1 + 0x21);
                    // S7 is the column index into the per-column tables, while SP+0x188 counts
                    // columns done. The loop ends on that count, not on S7, because S7 can move
                    // backwards.
                    c.S7 = 0;
                    c.V0 &= 0xF;
                    mem.WriteU32(c.SP + 0x188, 0x0u);
                    if ((int)c.V0 > 0)
                    {
                        // T3 points at the offset vector for the current column. It is spilled to
                        // SP+0x1B0 around each call in the cell loop so that the calls cannot
                        // change it.
                        c.T3 = c.S1;
                        do
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // Builds point 0 of the next row: current-row point 0 plus the
                            // column's offset vector, with the column's height term at +0x9C + 4 ·
                            // S7 also added to y. Example: y 0x00100000 with offset y 0x00020000
                            // and a height term of -288 gives 0x0011FEE0.
                            c.V0 = mem.ReadU32(c.S1 + 0xFC);
                            c.V1 = mem.ReadU32(c.T3);
                            c.V0 = mem.ReadU32(c.V0);
                            c.A0 = mem.ReadU32(c.S1 + 0x100);
                            c.V0 += c.V1;
                            mem.WriteU32(c.A0, c.V0);
                            c.V0 = mem.ReadU32(c.S1 + 0xFC);
                            c.A1 = mem.ReadU32(c.T3 + 0x4);
                            c.V1 = mem.ReadU32(c.V0 + 0x4);
                            c.V0 = c.S7 << 2;
                            c.V0 += c.S1;
                            c.V0 = mem.ReadU32(c.V0 + 0x9C);
                            c.A0 = mem.ReadU32(c.S1 + 0x100);
                            c.V1 += c.A1;
                            c.V1 += c.V0;
                            mem.WriteU32(c.A0 + 0x4, c.V1);
                            c.V0 = mem.ReadU32(c.S1 + 0xFC);
                            c.V1 = mem.ReadU32(c.T3 + 0x8);
                            c.V0 = mem.ReadU32(c.V0 + 0x8);
                            c.A0 = mem.ReadU32(c.S1 + 0x100);
                            c.V0 += c.V1;
                            mem.WriteU32(c.A0 + 0x8, c.V0);
                            // Projects that point into entry 0 of the next screen row, with S5 and
                            // S4 as the clamp values.
                            c.V1 = mem.ReadU32(c.S1 + 0x100);
                            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 0xA);
                            c.A1 = mem.ReadU32(c.S1 + 0x108);
                            c.A2 = (uint)(short)mem.ReadU16(c.V1 + 0x2);
                            c.T0 = mem.ReadU16(c.V1 + 0x6);
                            c.V0 = c.A0 << 3;
                            c.V0 -= c.A0;
                            c.V0 <<= 2;
                            c.V0 -= c.A0;
                            c.V0 <<= 5;
                            if ((int)c.V0 < 0) c.V0 += 0xFF;
                            c.A3 = (uint)((int)c.V0 >> 8);
                            if ((int)c.A0 > 0)
                            {
                                c.V0 = 0x1000000u;
                                c.V1 = c.A2;
                                if (c.A0 != 0x0u)
                                {
                                    if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                                    {
                                        c.LO = 0x80000000u;
                                        c.HI = 0x0u;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                                    }
                                }
                                if (c.A0 == 0x0u) Bios.Break(c, m);
                                c.At = 0x80000000u;
                                if (c.A0 == 0xFFFFFFFFu && c.V0 == c.At) Bios.Break(c, m);
                                c.A0 = c.LO;
                                c.V0 = c.V1;
                                if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                product = (long)(int)c.V1 * (long)(int)c.A0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (c.V0 != 0x0u)
                                {
                                    if ((int)c.V1 < 0) mem.WriteU16(c.A1, (ushort)c.S5);
                                    else mem.WriteU16(c.A1, (ushort)c.S4);
                                }
                                else
                                {
                                    c.T8 = c.LO;
                                    c.V0 = (uint)((int)c.T8 >> 16);
                                    c.V0 += 0xA0;
                                    mem.WriteU16(c.A1, (ushort)c.V0);
                                }
                                c.V0 = c.T0 << 16;
                                c.V1 = (uint)((int)c.V0 >> 16);
                                c.V0 = c.V1;
                                if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                product = (long)(int)c.V1 * (long)(int)c.A0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (c.V0 != 0x0u)
                                {
                                    if ((int)c.V1 < 0) mem.WriteU16(c.A1 + 0x2, (ushort)c.S5);
                                    else mem.WriteU16(c.A1 + 0x2, (ushort)c.S4);
                                }
                                else
                                {
                                    c.T8 = c.LO;
                                    c.V0 = (uint)((int)c.T8 >> 16);
                                    c.V0 += 0xA0;
                                    mem.WriteU16(c.A1 + 0x2, (ushort)c.V0);
                                }
                            }
                            else
                            {
                                if ((int)c.A2 < 0) mem.WriteU16(c.A1, (ushort)c.S5);
                                else mem.WriteU16(c.A1, (ushort)c.S4);
                                c.V0 = c.T0 << 16;
                                if ((int)c.V0 < 0) mem.WriteU16(c.A1 + 0x2, (ushort)c.S5);
                                else mem.WriteU16(c.A1 + 0x2, (ushort)c.S4);
                            }
                            // Cell loop: for FP from 1 to the point count, point FP of the next
                            // row is built and projected, then the cell bounded by points FP − 1
                            // and FP of both rows is tested and emitted. S2 is the 12-byte offset
                            // of point FP and S6 its 4-byte screen offset; both start at point 1.
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x10C);
                            c.FP = 1;
                            if ((int)c.V0 > 0)
                            {
                                c.S6 = 0x4;
                                c.S2 = 0xC;
                                while (true)
                                {
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    // Point FP of the next row is point FP − 1 plus the step
                                    // vector, exactly as the first row was built, and is projected
                                    // into the next screen row at S6 before any cell test, so
                                    // rejected cells still leave valid points for the next cell
                                    // and column.
                                    c.A0 = mem.ReadU32(c.S1 + 0x100);
                                    c.V0 = mem.ReadU32(c.S1 + 0x90);
                                    c.A0 = c.S2 + c.A0;
                                    c.V1 = mem.ReadU32(c.A0 - 0xC);
                                    c.V1 += c.V0;
                                    mem.WriteU32(c.A0, c.V1);
                                    c.A0 = mem.ReadU32(c.S1 + 0x100);
                                    c.V0 = mem.ReadU32(c.S1 + 0x94);
                                    c.A0 = c.S2 + c.A0;
                                    c.V1 = mem.ReadU32(c.A0 - 0x8);
                                    c.V1 += c.V0;
                                    mem.WriteU32(c.A0 + 0x4, c.V1);
                                    c.A0 = mem.ReadU32(c.S1 + 0x100);
                                    c.V0 = mem.ReadU32(c.S1 + 0x98);
                                    c.A0 = c.S2 + c.A0;
                                    c.V1 = mem.ReadU32(c.A0 - 0x4);
                                    c.V1 += c.V0;
                                    mem.WriteU32(c.A0 + 0x8, c.V1);
                                    c.V1 = mem.ReadU32(c.S1 + 0x100);
                                    c.A0 = mem.ReadU32(c.S1 + 0x108);
                                    c.V1 = c.S2 + c.V1;
                                    c.A1 = (uint)(short)mem.ReadU16(c.V1 + 0xA);
                                    c.A2 = (uint)(short)mem.ReadU16(c.V1 + 0x2);
                                    c.T0 = mem.ReadU16(c.V1 + 0x6);
                                    c.V0 = c.A1 << 3;
                                    c.V0 -= c.A1;
                                    c.V0 <<= 2;
                                    c.V0 -= c.A1;
                                    c.V0 <<= 5;
                                    c.A0 = c.S6 + c.A0;
                                    if ((int)c.V0 < 0) c.V0 += 0xFF;
                                    c.A3 = (uint)((int)c.V0 >> 8);
                                    if ((int)c.A1 > 0)
                                    {
                                        c.V0 = 0x1000000u;
                                        c.V1 = c.A2;
                                        if (c.A1 != 0x0u)
                                        {
                                            if (c.V0 == 0x80000000u && c.A1 == 0xFFFFFFFFu)
                                            {
                                                c.LO = 0x80000000u;
                                                c.HI = 0x0u;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.V0 / (int)c.A1);
                                                c.HI = (uint)((int)c.V0 % (int)c.A1);
                                            }
                                        }
                                        if (c.A1 == 0x0u) Bios.Break(c, m);
                                        c.At = 0x80000000u;
                                        if (c.A1 == 0xFFFFFFFFu && c.V0 == c.At) Bios.Break(c, m);
                                        c.A1 = c.LO;
                                        c.V0 = c.V1;
                                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                        c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.V1 * (long)(int)c.A1;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.V1 < 0) mem.WriteU16(c.A0, (ushort)c.S5);
                                            else mem.WriteU16(c.A0, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.A0, (ushort)c.V0);
                                        }
                                        c.V0 = c.T0 << 16;
                                        c.V1 = (uint)((int)c.V0 >> 16);
                                        c.V0 = c.V1;
                                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                        c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.V1 * (long)(int)c.A1;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.V1 < 0) mem.WriteU16(c.A0 + 0x2, (ushort)c.S5);
                                            else mem.WriteU16(c.A0 + 0x2, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.A0 + 0x2, (ushort)c.V0);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)c.A2 < 0) mem.WriteU16(c.A0, (ushort)c.S5);
                                        else mem.WriteU16(c.A0, (ushort)c.S4);
                                        c.V0 = c.T0 << 16;
                                        if ((int)c.V0 < 0) mem.WriteU16(c.A0 + 0x2, (ushort)c.S5);
                                        else mem.WriteU16(c.A0 + 0x2, (ushort)c.S4);
                                    }
                                    // Cell flags are the top two bits of the column's table entry
                                    // at +0x1C + 2 · S7. Bits 0x8000 skip every cell of the
                                    // column; 0xC000 skips cells with odd FP, so only every other
                                    // cell is emitted; 0x4000 sets the back-step flag and the cell
                                    // goes on; 0 lets it go on.
                                    c.V0 = mem.ReadU32(c.S0 + 0x18);
                                    c.V1 = c.S7 << 1;
                                    c.V1 += c.V0;
                                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x1C);
                                    c.V1 = c.V0 & 0xC000;
                                    c.V0 = 0x8000u;
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                                        goto NextCell;
                                    }
                                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                                    if (c.V0 == 0x0u)
                                    {
                                        c.V0 = 0x4000u;
                                        if (c.V1 == c.V0)
                                        {
                                            // Setting the back-step flag does not skip this cell;
                                            // it only changes how the column loop moves on once
                                            // the column is finished.
                                            c.V0 = 0x1u;
                                            mem.WriteU16(c.S1 + 0x110, (ushort)c.V0);
                                        }
                                        else
                                        {
                                            c.V0 = 0x1u;
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = 0xC000u;
                                        if (c.V1 == c.V0)
                                        {
                                            c.V0 = c.FP & 1u;
                                            if (c.V0 != 0x0u) goto NextCell;
                                        }
                                        else
                                        {
                                            c.V0 = c.FP & 1u;
                                        }
                                    }
                                    // Depth rejection: the cell is skipped only when all four
                                    // corners, points FP and FP − 1 of both rows, have a 16.16 z
                                    // of zero or less. The z of point FP − 1 sits at −0x4 from
                                    // point FP.
                                    c.V0 = mem.ReadU32(c.S1 + 0x100);
                                    c.A0 = c.S2 + c.V0;
                                    c.V0 = mem.ReadU32(c.A0 + 0x8);
                                    if ((int)c.V0 <= 0)
                                    {
                                        c.V0 = mem.ReadU32(c.S1 + 0xFC);
                                        c.V1 = c.S2 + c.V0;
                                        c.V0 = mem.ReadU32(c.V1 + 0x8);
                                        if ((int)c.V0 <= 0)
                                        {
                                            c.V0 = mem.ReadU32(c.A0 - 0x4);
                                            if ((int)c.V0 <= 0)
                                            {
                                                c.V0 = mem.ReadU32(c.V1 - 0x4);
                                                if ((int)c.V0 <= 0) goto NextCell;
                                            }
                                        }
                                    }
                                    // Screen rejection, part one: the cell is skipped when all
                                    // four corners lie left of x 0. Screen x of point FP − 1 is at
                                    // S6 − 4 and of point FP at S6, in both screen rows. A cell
                                    // straddling the edge is kept.
                                    c.V0 = mem.ReadU32(c.S1 + 0x104);
                                    c.V1 = c.S6 + c.V0;
                                    c.V0 = (uint)(short)mem.ReadU16(c.V1 - 0x4);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.V1);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = mem.ReadU32(c.S1 + 0x108);
                                            c.V1 = c.S6 + c.V0;
                                            c.V0 = (uint)(short)mem.ReadU16(c.V1 - 0x4);
                                            if ((int)c.V0 < 0)
                                            {
                                                c.V0 = (uint)(short)mem.ReadU16(c.V1);
                                                if ((int)c.V0 < 0) goto NextCell;
                                            }
                                        }
                                    }
                                    // Skipped when all four corners have screen x of 0x140 (320)
                                    // or more.
                                    c.V0 = mem.ReadU32(c.S1 + 0x104);
                                    c.V1 = c.S6 + c.V0;
                                    c.V0 = (uint)(short)mem.ReadU16(c.V1 - 0x4);
                                    c.V0 = (int)c.V0 < 0x140 ? 1u : 0u;
                                    if (c.V0 == 0x0u)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.V1);
                                        c.V0 = (int)c.V0 < 0x140 ? 1u : 0u;
                                        if (c.V0 == 0x0u)
                                        {
                                            c.V0 = mem.ReadU32(c.S1 + 0x108);
                                            c.V1 = c.S6 + c.V0;
                                            c.V0 = (uint)(short)mem.ReadU16(c.V1 - 0x4);
                                            c.V0 = (int)c.V0 < 0x140 ? 1u : 0u;
                                            if (c.V0 == 0x0u)
                                            {
                                                c.V0 = (uint)(short)mem.ReadU16(c.V1);
                                                c.V0 = (int)c.V0 < 0x140 ? 1u : 0u;
                                                if (c.V0 == 0x0u) goto NextCell;
                                            }
                                        }
                                    }
                                    // Skipped when all four corners have screen y below 0; y is
                                    // two bytes after x in each screen entry.
                                    c.V0 = mem.ReadU32(c.S1 + 0x104);
                                    c.V1 = c.S6 + c.V0;
                                    c.V0 = (uint)(short)mem.ReadU16(c.V1 - 0x2);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x2);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = mem.ReadU32(c.S1 + 0x108);
                                            c.V1 = c.S6 + c.V0;
                                            c.V0 = (uint)(short)mem.ReadU16(c.V1 - 0x2);
                                            if ((int)c.V0 < 0)
                                            {
                                                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x2);
                                                if ((int)c.V0 < 0) goto NextCell;
                                            }
                                        }
                                    }
                                    // Skipped when all four corners have screen y of 0xF0 (240) or
                                    // more, so only cells touching the 320 by 240 area remain.
                                    c.V0 = mem.ReadU32(c.S1 + 0x104);
                                    c.V1 = c.S6 + c.V0;
                                    c.V0 = (uint)(short)mem.ReadU16(c.V1 - 0x2);
                                    c.V0 = (int)c.V0 < 0xF0 ? 1u : 0u;
                                    if (c.V0 == 0x0u)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x2);
                                        c.V0 = (int)c.V0 < 0xF0 ? 1u : 0u;
                                        if (c.V0 == 0x0u)
                                        {
                                            c.V0 = mem.ReadU32(c.S1 + 0x108);
                                            c.V1 = c.S6 + c.V0;
                                            c.V0 = (uint)(short)mem.ReadU16(c.V1 - 0x2);
                                            c.V0 = (int)c.V0 < 0xF0 ? 1u : 0u;
                                            if (c.V0 == 0x0u)
                                            {
                                                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x2);
                                                c.V0 = (int)c.V0 < 0xF0 ? 1u : 0u;
                                                if (c.V0 == 0x0u) goto NextCell;
                                            }
                                        }
                                    }
                                    // NormalClip is given the screen entries of next-row point FP,
                                    // current-row point FP and current-row point FP − 1, in A0, A1
                                    // and A2; a positive result skips the cell. T3 is spilled
                                    // around the call.
                                    c.V0 = mem.ReadU32(c.S1 + 0x108);
                                    c.V1 = mem.ReadU32(c.S1 + 0x104);
                                    c.V0 = c.S6 + c.V0;
                                    c.A0 = mem.ReadU32(c.V0);
                                    c.V1 = c.S6 + c.V1;
                                    c.A1 = mem.ReadU32(c.V1);
                                    c.A2 = mem.ReadU32(c.V1 - 0x4);
                                    mem.WriteU32(c.SP + 0x1B0, c.T3);
                                    c.RA = 0x8001A7D0u;
                                    NormalClip(c, m);
                                    c.T3 = mem.ReadU32(c.SP + 0x1B0);
                                    if ((int)c.V0 > 0) goto NextCell;
                                    // Finds the smallest absolute 16.16 z among the four corners:
                                    // current-row FP, current-row FP − 1, next-row FP and next-row
                                    // FP − 1. The running value is kept in the record at +0x40,
                                    // which afterwards holds the shifted depth.
                                    c.V0 = mem.ReadU32(c.S1 + 0xFC);
                                    c.V0 = c.S2 + c.V0;
                                    c.A1 = mem.ReadU32(c.V0 + 0x8);
                                    c.V1 = c.A1;
                                    if ((int)c.A1 < 0) c.V1 = 0x0u - c.A1;
                                    c.A0 = mem.ReadU32(c.V0 - 0x4);
                                    c.V0 = c.A0;
                                    if ((int)c.A0 < 0) c.V0 = 0x0u - c.A0;
                                    c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                                    if (c.V1 != 0x0u)
                                    {
                                        c.V0 = c.A1;
                                        if ((int)c.A1 < 0) c.V0 = 0x0u - c.A1;
                                        mem.WriteU32(c.S0 + 0x40, c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = c.A0;
                                        if ((int)c.A0 < 0) c.V0 = 0x0u - c.A0;
                                        mem.WriteU32(c.S0 + 0x40, c.V0);
                                    }
                                    c.V0 = mem.ReadU32(c.S1 + 0x100);
                                    c.V0 = c.S2 + c.V0;
                                    c.A0 = mem.ReadU32(c.V0 + 0x8);
                                    c.V1 = c.A0;
                                    if ((int)c.A0 < 0) c.V1 = 0x0u - c.A0;
                                    c.V0 = mem.ReadU32(c.S0 + 0x40);
                                    c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                                    if (c.V1 != 0x0u)
                                    {
                                        c.V0 = c.A0;
                                        if ((int)c.A0 < 0) c.V0 = 0x0u - c.A0;
                                        mem.WriteU32(c.S0 + 0x40, c.V0);
                                    }
                                    c.V0 = mem.ReadU32(c.S1 + 0x100);
                                    c.V0 = c.S2 + c.V0;
                                    c.A0 = mem.ReadU32(c.V0 - 0x4);
                                    c.V1 = c.A0;
                                    if ((int)c.A0 < 0) c.V1 = 0x0u - c.A0;
                                    c.V0 = mem.ReadU32(c.S0 + 0x40);
                                    c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                                    if (c.V1 != 0x0u)
                                    {
                                        c.V0 = c.A0;
                                        if ((int)c.A0 < 0) c.V0 = 0x0u - c.A0;
                                        mem.WriteU32(c.S0 + 0x40, c.V0);
                                        c.V0 = mem.ReadU32(c.S0 + 0x40);
                                    }
                                    // Shifting by 18 turns the 16.16 depth into whole units
                                    // divided by four. Below 0x3C (60) the cell is split into four
                                    // quarters and the quarter counter at +0x112 starts at 4;
                                    // otherwise it is 0 and one primitive covers the cell.
                                    // Example: 0x00A00000 (160.0) gives 40, so it is split;
                                    // 0x01000000 (256.0) gives 64, so it is not.
                                    c.V0 = (uint)((int)c.V0 >> 18);
                                    mem.WriteU32(c.S0 + 0x40, c.V0);
                                    c.V0 = (int)c.V0 < 0x3C ? 1u : 0u;
                                    if (c.V0 == 0x0u)
                                    {
                                        // Undivided cell: the middle texture coordinates and the
                                        // five midpoint projections are not needed, so the quarter
                                        // setup is skipped.
                                        c.V0 = 0x4u;
                                        mem.WriteU16(c.S1 + 0x112, 0);
                                        goto SubdivisionReady;
                                    }
                                    // Middle texture coordinates from the current node: +0x128 =
                                    // ((halfword +0x32 & 0x380) >> 2) − 1 + (byte +0x12 >> 1), and
                                    // +0x12C = ((halfword +0x32 & 0xF) << 5) − 1 + (byte +0x13 >>
                                    // 1). Example: bits 0x380 giving 0x40 with a byte +0x12 of 32
                                    // give 0x40 − 1 + 16 = 0x4F.
                                    c.V0 = 0x4u;
                                    mem.WriteU16(c.S1 + 0x112, (ushort)c.V0);
                                    c.V1 = mem.ReadU32(c.S0);
                                    c.V0 = mem.ReadU16(c.V1 + 0x32);
                                    c.V1 = mem.ReadU8(c.V1 + 0x12);
                                    c.V0 &= 0x380;
                                    c.V0 >>= 2;
                                    c.V0 -= 0x1;
                                    c.V1 >>= 1;
                                    c.V0 += c.V1;
                                    mem.WriteU32(c.S1 + 0x128, c.V0);
                                    c.V1 = mem.ReadU32(c.S0);
                                    c.A0 = mem.ReadU32(c.S1 + 0x100);
                                    c.A1 = mem.ReadU32(c.S1 + 0xFC);
                                    c.V0 = mem.ReadU16(c.V1 + 0x32);
                                    c.A0 = c.S2 + c.A0;
                                    c.A1 = c.S2 + c.A1;
                                    c.V1 = mem.ReadU8(c.V1 + 0x13);
                                    c.V0 &= 0xF;
                                    c.V0 <<= 5;
                                    c.V0 -= 0x1;
                                    c.V1 >>= 1;
                                    c.V0 += c.V1;
                                    mem.WriteU32(c.S1 + 0x12C, c.V0);
                                    // Midpoint of current-row and next-row point FP, projected
                                    // into +0x114. Adding two 16.16 values and shifting right by
                                    // 17 both halves the sum and drops the fraction. Example: x
                                    // values 0x00100000 and 0x00140000 sum to 0x00240000, and >>
                                    // 17 gives 18.
                                    c.V1 = mem.ReadU32(c.A0 + 0x4);
                                    c.V0 = mem.ReadU32(c.A1 + 0x4);
                                    c.A2 = mem.ReadU32(c.A1 + 0x8);
                                    c.V1 += c.V0;
                                    c.V0 = mem.ReadU32(c.A0 + 0x8);
                                    c.A3 = (uint)((int)c.V1 >> 17);
                                    c.V1 = mem.ReadU32(c.A0);
                                    c.A0 = mem.ReadU32(c.A1);
                                    c.V0 += c.A2;
                                    c.A1 = (uint)((int)c.V0 >> 17);
                                    c.V0 = c.A1 << 3;
                                    c.V0 -= c.A1;
                                    c.V0 <<= 2;
                                    c.V0 -= c.A1;
                                    c.V0 <<= 5;
                                    c.V1 += c.A0;
                                    c.V1 = (uint)((int)c.V1 >> 17);
                                    // The projection matches the grid points: V1 is the x, A3 the
                                    // y and A1 the z midpoint, and the result lands at +0x114 (x)
                                    // and +0x116 (y).
                                    c.A0 = c.S1 + 0x114;
                                    if ((int)c.V0 < 0) c.V0 += 0xFF;
                                    c.A2 = (uint)((int)c.V0 >> 8);
                                    if ((int)c.A1 > 0)
                                    {
                                        c.V0 = 0x1000000u;
                                        if (c.A1 != 0x0u)
                                        {
                                            if (c.V0 == 0x80000000u && c.A1 == 0xFFFFFFFFu)
                                            {
                                                c.LO = 0x80000000u;
                                                c.HI = 0x0u;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.V0 / (int)c.A1);
                                                c.HI = (uint)((int)c.V0 % (int)c.A1);
                                            }
                                        }
                                        if (c.A1 == 0x0u) Bios.Break(c, m);
                                        c.At = 0x80000000u;
                                        if (c.A1 == 0xFFFFFFFFu && c.V0 == c.At) Bios.Break(c, m);
                                        c.A1 = c.LO;
                                        c.V0 = c.V1;
                                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                        c.V0 = (int)c.A2 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.V1 * (long)(int)c.A1;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.V1 < 0) mem.WriteU16(c.S1 + 0x114, (ushort)c.S5);
                                            else mem.WriteU16(c.S1 + 0x114, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.S1 + 0x114, (ushort)c.V0);
                                        }
                                        c.V0 = c.A3 << 16;
                                        c.V1 = (uint)((int)c.V0 >> 16);
                                        c.V0 = c.V1;
                                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                        c.V0 = (int)c.A2 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.V1 * (long)(int)c.A1;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.V1 < 0) mem.WriteU16(c.A0 + 0x2, (ushort)c.S5);
                                            else mem.WriteU16(c.A0 + 0x2, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.A0 + 0x2, (ushort)c.V0);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)c.V1 < 0) mem.WriteU16(c.S1 + 0x114, (ushort)c.S5);
                                        else mem.WriteU16(c.S1 + 0x114, (ushort)c.S4);
                                        c.V0 = c.A3 << 16;
                                        if ((int)c.V0 < 0) mem.WriteU16(c.A0 + 0x2, (ushort)c.S5);
                                        else mem.WriteU16(c.A0 + 0x2, (ushort)c.S4);
                                    }
                                    // Midpoint of next-row points FP − 1 and FP, projected the
                                    // same way into +0x118; point FP − 1's x, y and z are at −0xC,
                                    // −0x8 and −0x4.
                                    c.V1 = mem.ReadU32(c.S1 + 0x100);
                                    c.V1 = c.S2 + c.V1;
                                    c.A0 = mem.ReadU32(c.V1 + 0x4);
                                    c.V0 = mem.ReadU32(c.V1 - 0x8);
                                    c.A2 = c.S1 + 0x118;
                                    c.A1 = mem.ReadU32(c.V1 - 0x4);
                                    c.A0 += c.V0;
                                    c.V0 = mem.ReadU32(c.V1 + 0x8);
                                    c.T0 = (uint)((int)c.A0 >> 17);
                                    c.A0 = mem.ReadU32(c.V1);
                                    c.V1 = mem.ReadU32(c.V1 - 0xC);
                                    c.V0 += c.A1;
                                    c.A1 = (uint)((int)c.V0 >> 17);
                                    c.V0 = c.A1 << 3;
                                    c.V0 -= c.A1;
                                    c.V0 <<= 2;
                                    c.V0 -= c.A1;
                                    c.V0 <<= 5;
                                    c.A0 += c.V1;
                                    c.A0 = (uint)((int)c.A0 >> 17);
                                    if ((int)c.V0 < 0) c.V0 += 0xFF;
                                    c.A3 = (uint)((int)c.V0 >> 8);
                                    if ((int)c.A1 > 0)
                                    {
                                        c.V0 = 0x1000000u;
                                        if (c.A1 != 0x0u)
                                        {
                                            if (c.V0 == 0x80000000u && c.A1 == 0xFFFFFFFFu)
                                            {
                                                c.LO = 0x80000000u;
                                                c.HI = 0x0u;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.V0 / (int)c.A1);
                                                c.HI = (uint)((int)c.V0 % (int)c.A1);
                                            }
                                        }
                                        if (c.A1 == 0x0u) Bios.Break(c, m);
                                        c.At = 0x80000000u;
                                        if (c.A1 == 0xFFFFFFFFu && c.V0 == c.At) Bios.Break(c, m);
                                        c.A1 = c.LO;
                                        c.V0 = c.A0;
                                        if ((int)c.A0 < 0) c.V0 = 0x0u - c.A0;
                                        c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.A0 * (long)(int)c.A1;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.A0 < 0) mem.WriteU16(c.S1 + 0x118, (ushort)c.S5);
                                            else mem.WriteU16(c.S1 + 0x118, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.S1 + 0x118, (ushort)c.V0);
                                        }
                                        c.V0 = c.T0 << 16;
                                        c.V1 = (uint)((int)c.V0 >> 16);
                                        c.V0 = c.V1;
                                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                        c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.V1 * (long)(int)c.A1;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.V1 < 0) mem.WriteU16(c.A2 + 0x2, (ushort)c.S5);
                                            else mem.WriteU16(c.A2 + 0x2, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.A2 + 0x2, (ushort)c.V0);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)c.A0 < 0) mem.WriteU16(c.S1 + 0x118, (ushort)c.S5);
                                        else mem.WriteU16(c.S1 + 0x118, (ushort)c.S4);
                                        c.V0 = c.T0 << 16;
                                        if ((int)c.V0 < 0) mem.WriteU16(c.A2 + 0x2, (ushort)c.S5);
                                        else mem.WriteU16(c.A2 + 0x2, (ushort)c.S4);
                                    }
                                    // Midpoint of current-row points FP − 1 and FP, projected into
                                    // +0x11C.
                                    c.V1 = mem.ReadU32(c.S1 + 0xFC);
                                    c.V1 = c.S2 + c.V1;
                                    c.A0 = mem.ReadU32(c.V1 + 0x4);
                                    c.V0 = mem.ReadU32(c.V1 - 0x8);
                                    c.A2 = c.S1 + 0x11C;
                                    c.A1 = mem.ReadU32(c.V1 - 0x4);
                                    c.A0 += c.V0;
                                    c.V0 = mem.ReadU32(c.V1 + 0x8);
                                    c.T0 = (uint)((int)c.A0 >> 17);
                                    c.A0 = mem.ReadU32(c.V1);
                                    c.V1 = mem.ReadU32(c.V1 - 0xC);
                                    c.V0 += c.A1;
                                    c.A1 = (uint)((int)c.V0 >> 17);
                                    c.V0 = c.A1 << 3;
                                    c.V0 -= c.A1;
                                    c.V0 <<= 2;
                                    c.V0 -= c.A1;
                                    c.V0 <<= 5;
                                    c.A0 += c.V1;
                                    c.A0 = (uint)((int)c.A0 >> 17);
                                    if ((int)c.V0 < 0) c.V0 += 0xFF;
                                    c.A3 = (uint)((int)c.V0 >> 8);
                                    if ((int)c.A1 > 0)
                                    {
                                        c.V0 = 0x1000000u;
                                        if (c.A1 != 0x0u)
                                        {
                                            if (c.V0 == 0x80000000u && c.A1 == 0xFFFFFFFFu)
                                            {
                                                c.LO = 0x80000000u;
                                                c.HI = 0x0u;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.V0 / (int)c.A1);
                                                c.HI = (uint)((int)c.V0 % (int)c.A1);
                                            }
                                        }
                                        if (c.A1 == 0x0u) Bios.Break(c, m);
                                        c.At = 0x80000000u;
                                        if (c.A1 == 0xFFFFFFFFu && c.V0 == c.At) Bios.Break(c, m);
                                        c.A1 = c.LO;
                                        c.V0 = c.A0;
                                        if ((int)c.A0 < 0) c.V0 = 0x0u - c.A0;
                                        c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.A0 * (long)(int)c.A1;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.A0 < 0) mem.WriteU16(c.S1 + 0x11C, (ushort)c.S5);
                                            else mem.WriteU16(c.S1 + 0x11C, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.S1 + 0x11C, (ushort)c.V0);
                                        }
                                        c.V0 = c.T0 << 16;
                                        c.V1 = (uint)((int)c.V0 >> 16);
                                        c.V0 = c.V1;
                                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                        c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.V1 * (long)(int)c.A1;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.V1 < 0) mem.WriteU16(c.A2 + 0x2, (ushort)c.S5);
                                            else mem.WriteU16(c.A2 + 0x2, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.A2 + 0x2, (ushort)c.V0);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)c.A0 < 0) mem.WriteU16(c.S1 + 0x11C, (ushort)c.S5);
                                        else mem.WriteU16(c.S1 + 0x11C, (ushort)c.S4);
                                        c.V0 = c.T0 << 16;
                                        if ((int)c.V0 < 0) mem.WriteU16(c.A2 + 0x2, (ushort)c.S5);
                                        else mem.WriteU16(c.A2 + 0x2, (ushort)c.S4);
                                    }
                                    // Midpoint of next-row and current-row point FP − 1, projected
                                    // into +0x120.
                                    c.A0 = mem.ReadU32(c.S1 + 0x100);
                                    c.A1 = mem.ReadU32(c.S1 + 0xFC);
                                    c.A0 = c.S2 + c.A0;
                                    c.A1 = c.S2 + c.A1;
                                    c.V1 = mem.ReadU32(c.A0 - 0x8);
                                    c.V0 = mem.ReadU32(c.A1 - 0x8);
                                    c.A2 = mem.ReadU32(c.A1 - 0x4);
                                    c.V1 += c.V0;
                                    c.V0 = mem.ReadU32(c.A0 - 0x4);
                                    c.A3 = (uint)((int)c.V1 >> 17);
                                    c.V1 = mem.ReadU32(c.A0 - 0xC);
                                    c.A0 = mem.ReadU32(c.A1 - 0xC);
                                    c.V0 += c.A2;
                                    c.A1 = (uint)((int)c.V0 >> 17);
                                    c.V0 = c.A1 << 3;
                                    c.V0 -= c.A1;
                                    c.V0 <<= 2;
                                    c.V0 -= c.A1;
                                    c.V0 <<= 5;
                                    c.V1 += c.A0;
                                    c.V1 = (uint)((int)c.V1 >> 17);
                                    c.A0 = c.S1 + 0x120;
                                    if ((int)c.V0 < 0) c.V0 += 0xFF;
                                    c.A2 = (uint)((int)c.V0 >> 8);
                                    if ((int)c.A1 > 0)
                                    {
                                        c.V0 = 0x1000000u;
                                        if (c.A1 != 0x0u)
                                        {
                                            if (c.V0 == 0x80000000u && c.A1 == 0xFFFFFFFFu)
                                            {
                                                c.LO = 0x80000000u;
                                                c.HI = 0x0u;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.V0 / (int)c.A1);
                                                c.HI = (uint)((int)c.V0 % (int)c.A1);
                                            }
                                        }
                                        if (c.A1 == 0x0u) Bios.Break(c, m);
                                        c.At = 0x80000000u;
                                        if (c.A1 == 0xFFFFFFFFu && c.V0 == c.At) Bios.Break(c, m);
                                        c.A1 = c.LO;
                                        c.V0 = c.V1;
                                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                        c.V0 = (int)c.A2 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.V1 * (long)(int)c.A1;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.V1 < 0) mem.WriteU16(c.S1 + 0x120, (ushort)c.S5);
                                            else mem.WriteU16(c.S1 + 0x120, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.S1 + 0x120, (ushort)c.V0);
                                        }
                                        c.V0 = c.A3 << 16;
                                        c.V1 = (uint)((int)c.V0 >> 16);
                                        c.V0 = c.V1;
                                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                        c.V0 = (int)c.A2 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.V1 * (long)(int)c.A1;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.V1 < 0) mem.WriteU16(c.A0 + 0x2, (ushort)c.S5);
                                            else mem.WriteU16(c.A0 + 0x2, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.A0 + 0x2, (ushort)c.V0);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)c.V1 < 0) mem.WriteU16(c.S1 + 0x120, (ushort)c.S5);
                                        else mem.WriteU16(c.S1 + 0x120, (ushort)c.S4);
                                        c.V0 = c.A3 << 16;
                                        if ((int)c.V0 < 0) mem.WriteU16(c.A0 + 0x2, (ushort)c.S5);
                                        else mem.WriteU16(c.A0 + 0x2, (ushort)c.S4);
                                    }
                                    // Centre of the cell: the four corners are summed per axis and
                                    // shifted right by 18, an average in whole units, then
                                    // projected into +0x124. Example: x values of 16, 20, 18 and
                                    // 22 in 16.16 sum to 0x4C0000 (76.0), and >> 18 gives 19.
                                    c.V1 = mem.ReadU32(c.S1 + 0x100);
                                    c.A0 = mem.ReadU32(c.S1 + 0xFC);
                                    c.V1 = c.S2 + c.V1;
                                    c.A0 = c.S2 + c.A0;
                                    c.V0 = mem.ReadU32(c.V1 + 0x4);
                                    c.A1 = mem.ReadU32(c.A0 + 0x4);
                                    c.A2 = mem.ReadU32(c.V1 - 0x8);
                                    c.A3 = mem.ReadU32(c.A0 - 0x8);
                                    c.T0 = mem.ReadU32(c.A0);
                                    c.T1 = mem.ReadU32(c.V1 - 0xC);
                                    c.V0 += c.A1;
                                    c.V0 += c.A2;
                                    c.V0 += c.A3;
                                    c.T2 = (uint)((int)c.V0 >> 18);
                                    c.A1 = mem.ReadU32(c.V1);
                                    c.V0 = mem.ReadU32(c.V1 + 0x8);
                                    c.A2 = mem.ReadU32(c.A0 + 0x8);
                                    c.V1 = mem.ReadU32(c.V1 - 0x4);
                                    c.A3 = mem.ReadU32(c.A0 - 0x4);
                                    c.A0 = mem.ReadU32(c.A0 - 0xC);
                                    c.V0 += c.A2;
                                    c.V0 += c.V1;
                                    c.V0 += c.A3;
                                    c.V1 = (uint)((int)c.V0 >> 18);
                                    c.V0 = c.V1 << 3;
                                    c.V0 -= c.V1;
                                    c.V0 <<= 2;
                                    c.V0 -= c.V1;
                                    c.V0 <<= 5;
                                    c.A1 += c.T0;
                                    c.A1 += c.T1;
                                    c.A1 += c.A0;
                                    c.A1 = (uint)((int)c.A1 >> 18);
                                    c.A0 = c.S1 + 0x124;
                                    if ((int)c.V0 < 0) c.V0 += 0xFF;
                                    c.A3 = (uint)((int)c.V0 >> 8);
                                    if ((int)c.V1 > 0)
                                    {
                                        c.V0 = 0x1000000u;
                                        if (c.V1 != 0x0u)
                                        {
                                            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                                            {
                                                c.LO = 0x80000000u;
                                                c.HI = 0x0u;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                                            }
                                        }
                                        if (c.V1 == 0x0u) Bios.Break(c, m);
                                        c.At = 0x80000000u;
                                        if (c.V1 == 0xFFFFFFFFu && c.V0 == c.At) Bios.Break(c, m);
                                        c.A2 = c.LO;
                                        c.V0 = c.A1;
                                        if ((int)c.A1 < 0) c.V0 = 0x0u - c.A1;
                                        c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.A1 * (long)(int)c.A2;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.A1 < 0) mem.WriteU16(c.S1 + 0x124, (ushort)c.S5);
                                            else mem.WriteU16(c.S1 + 0x124, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.S1 + 0x124, (ushort)c.V0);
                                        }
                                        c.V0 = c.T2 << 16;
                                        c.V1 = (uint)((int)c.V0 >> 16);
                                        c.V0 = c.V1;
                                        if ((int)c.V1 < 0) c.V0 = 0x0u - c.V1;
                                        c.V0 = (int)c.A3 < (int)c.V0 ? 1u : 0u;
                                        product = (long)(int)c.V1 * (long)(int)c.A2;
                                        c.LO = (uint)product;
                                        c.HI = (uint)(product >> 32);
                                        if (c.V0 != 0x0u)
                                        {
                                            if ((int)c.V1 < 0) mem.WriteU16(c.A0 + 0x2, (ushort)c.S5);
                                            else mem.WriteU16(c.A0 + 0x2, (ushort)c.S4);
                                        }
                                        else
                                        {
                                            c.T8 = c.LO;
                                            c.V0 = (uint)((int)c.T8 >> 16);
                                            c.V0 += 0xA0;
                                            mem.WriteU16(c.A0 + 0x2, (ushort)c.V0);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)c.A1 < 0) mem.WriteU16(c.S1 + 0x124, (ushort)c.S5);
                                        else mem.WriteU16(c.S1 + 0x124, (ushort)c.S4);
                                        c.V0 = c.T2 << 16;
                                        if ((int)c.V0 < 0) mem.WriteU16(c.A0 + 0x2, (ushort)c.S5);
                                        else mem.WriteU16(c.A0 + 0x2, (ushort)c.S4);
                                    }
                                // The primitive loop runs once with the counter at 0, or four
                                // times with the counter at 4, 3, 2 and 1; the counter picks which
                                // quarter's texture coordinates and vertices each pass writes.
                                // Each pass takes a fresh primitive from the pool.
                                SubdivisionReady:
                                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x112);
                                    if ((int)c.V0 >= 0)
                                    {
                                        c.S3 = c.S6;
                                        do
                                        {
                                            RecompOne.Runtime.Interrupts.Poll(c, m);
                                            // Takes a 40-byte primitive: the word at 0x800A17E8 is
                                            // the pool index, the pool base pointer is at
                                            // 0x800A0F90 + 4 · index and its use count is the
                                            // halfword at 0x800A18E0 + 2 · index. The primitive is
                                            // base + count · 40 (count · 5 · 8), kept at record
                                            // +0x14, and the count is then raised by one. Example:
                                            // count 3 gives base + 120.
                                            c.V0 = 0x800A0000u;
                                            c.V0 = mem.ReadU32(c.V0 + 0x17E8);
                                            c.V1 = 0x800A0000u;
                                            c.V1 += 0x18E0;
                                            c.A1 = c.V0 << 1;
                                            c.A1 += c.V1;
                                            c.A0 = (uint)(short)mem.ReadU16(c.A1);
                                            c.V0 <<= 2;
                                            c.At = 0x800A0000u;
                                            c.At += c.V0;
                                            c.V1 = mem.ReadU32(c.At + 0xF90);
                                            c.V0 = c.A0 << 2;
                                            c.V0 += c.A0;
                                            c.V0 <<= 3;
                                            c.V1 += c.V0;
                                            mem.WriteU32(c.S0 + 0x14, c.V1);
                                            c.V0 = mem.ReadU16(c.A1);
                                            c.V0 += 0x1;
                                            mem.WriteU16(c.A1, (ushort)c.V0);
                                            // The column's cache slot at +0xCC + 4 · S7 holds the
                                            // first whole-cell primitive built for that column. A
                                            // whole cell finding the slot filled copies those 40
                                            // bytes and only rewrites its vertices; quarter passes
                                            // never copy and always build their own.
                                            c.V0 = c.S7 << 2;
                                            c.V0 += c.S1;
                                            c.V1 = mem.ReadU32(c.V0 + 0xCC);
                                            if (c.V1 != 0x0u)
                                            {
                                                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x112);
                                                c.A2 = c.V1;
                                                if (c.V0 == 0x0u)
                                                {
                                                    c.A3 = mem.ReadU32(c.S0 + 0x14);
                                                    c.T0 = c.A2 + 0x20;
                                                    // The loop copies 16 bytes a turn and stops when the
                                                    // source reaches slot + 0x20, after two turns; the
                                                    // last 8 bytes are copied after it, for 40 in all.
                                                    while (true)
                                                    {
                                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                                        c.V0 = mem.ReadU32(c.A2);
                                                        c.V1 = mem.ReadU32(c.A2 + 0x4);
                                                        c.A0 = mem.ReadU32(c.A2 + 0x8);
                                                        c.A1 = mem.ReadU32(c.A2 + 0xC);
                                                        mem.WriteU32(c.A3, c.V0);
                                                        mem.WriteU32(c.A3 + 0x4, c.V1);
                                                        mem.WriteU32(c.A3 + 0x8, c.A0);
                                                        mem.WriteU32(c.A3 + 0xC, c.A1);
                                                        c.A2 += 0x10;
                                                        if (c.A2 == c.T0) break;
                                                        c.A3 += 0x10;
                                                    }
                                                    c.A3 += 0x10;
                                                    c.V0 = mem.ReadU32(c.A2);
                                                    c.V1 = mem.ReadU32(c.A2 + 0x4);
                                                    mem.WriteU32(c.A3, c.V0);
                                                    mem.WriteU32(c.A3 + 0x4, c.V1);
                                                    goto CopiedCached;
                                                }
                                            }
                                            // Node flags at +0x1A: when bits 0xC0 equal 0x40 the
                                            // primitive gets byte +3 = 5, byte +7 = 0x28 and one
                                            // colour in bytes +4 to +6, with bit 1 of byte +7
                                            // cleared. No palette, page or texture coordinates are
                                            // written, and it goes straight to vertex placement.
                                            c.V0 = mem.ReadU32(c.S0);
                                            c.V1 = mem.ReadU16(c.V0 + 0x1A);
                                            c.V0 = 0x40u;
                                            c.V1 &= 0xC0;
                                            if (c.V1 == c.V0)
                                            {
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = 0x5u;
                                                mem.WriteU8(c.V1 + 0x3, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = 0x28u;
                                                mem.WriteU8(c.V1 + 0x7, (byte)c.V0);
                                                // The colour is 0x40 when bit 4 of byte +0x1B of the
                                                // source block is set, else 0x80. It is written to
                                                // the record at +0x3C, +0x3D and +0x3E and copied
                                                // into the primitive from there.
                                                c.V0 = mem.ReadU32(c.S0 + 0x8);
                                                c.V0 = mem.ReadU8(c.V0 + 0x1B);
                                                c.V0 &= 0x10;
                                                if (c.V0 != 0x0u) c.V0 = 0x40u;
                                                else c.V0 = 0x80u;
                                                mem.WriteU8(c.S0 + 0x3C, (byte)c.V0);
                                                mem.WriteU8(c.S0 + 0x3D, (byte)c.V0);
                                                mem.WriteU8(c.S0 + 0x3E, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU8(c.S0 + 0x3C);
                                                mem.WriteU8(c.V1 + 0x4, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU8(c.S0 + 0x3D);
                                                mem.WriteU8(c.V1 + 0x5, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU8(c.S0 + 0x3E);
                                                mem.WriteU8(c.V1 + 0x6, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU8(c.V1 + 0x7);
                                                c.V0 &= 0xFD;
                                                mem.WriteU8(c.V1 + 0x7, (byte)c.V0);
                                                goto PrimitiveReady;
                                            }
                                            // Every other node gets byte +3 = 9 and byte +7 =
                                            // 0x2C. When the node's 0xC0 bits are 0x80 or 0xC0, or
                                            // func_8005A20C returns zero, the colour, palette,
                                            // page and texture coordinate fields are left as they
                                            // are and the path goes on to vertex placement.
                                            c.V0 = 0x9u;
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            mem.WriteU8(c.V1 + 0x3, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = 0x2Cu;
                                            mem.WriteU8(c.V1 + 0x7, (byte)c.V0);
                                            c.A0 = mem.ReadU32(c.S0);
                                            c.V0 = mem.ReadU16(c.A0 + 0x1A);
                                            c.V0 &= 0xC0;
                                            if (c.V0 != 0x0u) goto PrimitiveReady;
                                            mem.WriteU32(c.SP + 0x1B0, c.T3);
                                            c.RA = 0x8001B188u;
                                            func_8005A20C(c, m);
                                            c.T3 = mem.ReadU32(c.SP + 0x1B0);
                                            if (c.V0 == 0x0u) goto PrimitiveReady;
                                            // Texture values are stored in the record: +0x64 is
                                            // node halfword +0x30; +0x60 is (halfword +0x32 &
                                            // 0xFC00) >> 4; +0x62 and +0x58 are (halfword +0x32 &
                                            // 0xF) << 5; +0x54 is (halfword +0x32 & 0x380) >> 2;
                                            // +0x4C is byte +0x12 − 1 and +0x50 is byte +0x13 − 1.
                                            // The coordinate code treats +0x54 and +0x58 as base u
                                            // and v, +0x4C and +0x50 as the added width and
                                            // height.
                                            c.V0 = mem.ReadU32(c.S0);
                                            c.V1 = mem.ReadU32(c.S0);
                                            c.V0 = mem.ReadU16(c.V0 + 0x30);
                                            mem.WriteU16(c.S0 + 0x64, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.V1 + 0x32);
                                            c.V1 = mem.ReadU32(c.S0);
                                            c.V0 &= 0xFC00;
                                            c.V0 >>= 4;
                                            mem.WriteU16(c.S0 + 0x60, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.V1 + 0x32);
                                            c.A0 = mem.ReadU32(c.S0);
                                            c.V1 = mem.ReadU32(c.S0);
                                            c.V0 &= 0xF;
                                            c.V0 <<= 5;
                                            mem.WriteU16(c.S0 + 0x62, (ushort)c.V0);
                                            c.V0 = mem.ReadU8(c.V1 + 0x12);
                                            c.V1 = mem.ReadU32(c.S0);
                                            c.V0 -= 0x1;
                                            mem.WriteU32(c.S0 + 0x4C, c.V0);
                                            c.V0 = mem.ReadU8(c.V1 + 0x13);
                                            c.V1 = mem.ReadU16(c.S0 + 0x62);
                                            c.V0 -= 0x1;
                                            mem.WriteU32(c.S0 + 0x50, c.V0);
                                            c.V0 = mem.ReadU16(c.A0 + 0x32);
                                            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0x64);
                                            mem.WriteU32(c.S0 + 0x58, c.V1);
                                            c.V0 &= 0x380;
                                            c.V0 >>= 2;
                                            mem.WriteU32(c.S0 + 0x54, c.V0);
                                            // A node halfword +0x30 of 0xFFFF, read as -1, selects
                                            // the computed palette branch; any other value is
                                            // turned into a palette word by GetClut_game.
                                            c.V0 = 0xFFFFFFFFu;
                                            c.A1 = 0x1FF;
                                            if (c.A0 == c.V0)
                                            {
                                                // Palette value from node halfword H at +0x32. With
                                                // H >> 8 at least 0x20 and H & 0xF at least 7 it is
                                                // (H >> 7) − 0x40 plus ((H & 0xF) − 7) · 64. The
                                                // constant 0xFFC0 acts as −0x40 because only the low
                                                // ten bits of the sum are used and its low halfword
                                                // is stored.
                                                c.V0 = mem.ReadU32(c.S0);
                                                c.A0 = mem.ReadU16(c.V0 + 0x32);
                                                c.V1 = c.A0 & 0xFFFF;
                                                c.V0 = c.V1 >> 8;
                                                c.V0 = c.V0 < 0x20u ? 1u : 0u;
                                                c.A0 &= 0xF;
                                                if (c.V0 == 0x0u)
                                                {
                                                    c.V0 = c.A0 < 0x7u ? 1u : 0u;
                                                    c.V1 >>= 7;
                                                    if (c.V0 == 0x0u)
                                                    {
                                                        c.V0 = 0xFFC0u;
                                                        c.V1 += c.V0;
                                                        c.V0 = c.A0 - 0x7;
                                                        c.V0 <<= 6;
                                                        goto ComposeClut;
                                                    }
                                                }
                                                // Otherwise, with H >> 8 below 0x18 the value is (H
                                                // >> 8) − 0x14 plus (H & 0xFF) · 4, and else (H >>
                                                // 8) + 0x20 plus (H & 0xFF) · 32. Example: H =
                                                // 0x1203 gives 0xFFFE + 0xC = 0x1000A, whose low
                                                // bits read as 0x12 − 0x14 + 12 = 10.
                                                c.V0 = mem.ReadU32(c.S0);
                                                c.A1 = mem.ReadU16(c.V0 + 0x32);
                                                c.A0 = c.A1 >> 8;
                                                c.V0 = c.A0 < 0x18u ? 1u : 0u;
                                                c.V1 = 0xFFECu;
                                                if (c.V0 != 0x0u)
                                                {
                                                    c.V1 = c.A0 + c.V1;
                                                    c.V0 = c.A1 & 0xFF;
                                                    c.V0 <<= 2;
                                                    goto ComposeClut;
                                                }
                                                c.V1 = c.A0 + 0x20;
                                                c.V0 = c.A1 & 0xFF;
                                                c.V0 <<= 5;
                                            // The palette word at primitive +0xE is ((v & 0x3F8)
                                            // << 3) + 0x2E00, OR (v & 7) | 0x18; the raw value v
                                            // is also kept at record +0x5E. Example: v = 0x2B
                                            // gives 0x28 << 3 = 0x140, plus 0x2E00 = 0x2F40, OR
                                            // 0x1B, so 0x2F5B.
                                            ComposeClut:
                                                c.V0 = c.V1 + c.V0;
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V1 = c.V0 & 0x3F8;
                                                c.V1 <<= 3;
                                                c.V1 += 0x2E00;
                                                mem.WriteU16(c.S0 + 0x5E, (ushort)c.V0);
                                                c.V0 &= 0x7;
                                                c.V0 |= 0x18;
                                                c.V1 |= c.V0;
                                                mem.WriteU16(c.A0 + 0xE, (ushort)c.V1);
                                                // The page word at primitive +0x16 moves bit 8 of
                                                // record +0x62 to bit 4, bits 6 to 9 of +0x60 to
                                                // bits 0 to 3, and bit 9 of +0x62 to bit 11.
                                                // Example: +0x62 = 0x300 and +0x60 = 0x0C0 give 0x10
                                                // | 0x3 | 0x800 = 0x813.
                                                c.A0 = mem.ReadU16(c.S0 + 0x62);
                                                c.V1 = mem.ReadU16(c.S0 + 0x60);
                                                c.A1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = c.A0 & 0x100;
                                                c.V0 >>= 4;
                                                c.V1 &= 0x3FF;
                                                c.V1 >>= 6;
                                                c.V0 |= c.V1;
                                                c.A0 &= 0x200;
                                                c.A0 <<= 2;
                                                c.V0 |= c.A0;
                                                mem.WriteU16(c.A1 + 0x16, (ushort)c.V0);
                                                goto ShadeQuad;
                                            }
                                            // GetClut_game gets A0 = (H0 & 0x100) + (H0 & 0xC0) +
                                            // 0x200 and A1 = 0x1FF − ((H0 >> 9) & 0x1F), where H0
                                            // is node halfword +0x30, and its V0 becomes primitive
                                            // +0xE. Example: H0 = 0x0A4C gives A0 = 0x240 and A1 =
                                            // 0x1FA. T3 is spilled before the call.
                                            c.V0 = mem.ReadU32(c.S0);
                                            c.V0 = mem.ReadU16(c.V0 + 0x30);
                                            mem.WriteU32(c.SP + 0x1B0, c.T3);
                                            c.V1 = c.V0 & 0x100;
                                            c.A0 = c.V0 & 0xC0;
                                            c.A0 += 0x200;
                                            c.A0 = c.V1 + c.A0;
                                            c.V0 >>= 9;
                                            c.V0 &= 0x1F;
                                            c.A1 -= c.V0;
                                            c.RA = 0x8001B324u;
                                            GetClut_game(c, m);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            mem.WriteU16(c.V1 + 0xE, (ushort)c.V0);
                                            // Builds the same page word as the other branch with
                                            // bit 7 (0x80) also set, then restores T3 from its
                                            // spill slot.
                                            c.A0 = mem.ReadU16(c.S0 + 0x62);
                                            c.V0 = mem.ReadU16(c.S0 + 0x60);
                                            c.A1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V1 = c.A0 & 0x100;
                                            c.V1 >>= 4;
                                            c.V0 &= 0x3FF;
                                            c.V0 >>= 6;
                                            c.V0 |= 0x80;
                                            c.V1 |= c.V0;
                                            c.A0 &= 0x200;
                                            c.A0 <<= 2;
                                            c.V1 |= c.A0;
                                            mem.WriteU16(c.A1 + 0x16, (ushort)c.V1);
                                            c.T3 = mem.ReadU32(c.SP + 0x1B0);
                                        // Both palette branches meet here and set the colour by
                                        // the same bit 4 rule as the flat case, then clear bits 0
                                        // and 1 of byte +7.
                                        ShadeQuad:
                                            c.V0 = mem.ReadU32(c.S0 + 0x8);
                                            c.V0 = mem.ReadU8(c.V0 + 0x1B);
                                            c.V0 &= 0x10;
                                            if (c.V0 != 0x0u) c.V0 = 0x40u;
                                            else c.V0 = 0x80u;
                                            mem.WriteU8(c.S0 + 0x3C, (byte)c.V0);
                                            mem.WriteU8(c.S0 + 0x3D, (byte)c.V0);
                                            mem.WriteU8(c.S0 + 0x3E, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU8(c.S0 + 0x3C);
                                            mem.WriteU8(c.V1 + 0x4, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU8(c.S0 + 0x3D);
                                            mem.WriteU8(c.V1 + 0x5, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU8(c.S0 + 0x3E);
                                            mem.WriteU8(c.V1 + 0x6, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU8(c.V1 + 0x7);
                                            c.V0 &= 0xFE;
                                            mem.WriteU8(c.V1 + 0x7, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU8(c.V1 + 0x7);
                                            c.V0 &= 0xFD;
                                            mem.WriteU8(c.V1 + 0x7, (byte)c.V0);
                                            // Texture coordinates for an undivided cell (counter
                                            // 0), written as u at +0xC, +0x14, +0x1C, +0x24 and v
                                            // one byte later. With u = +0x54, v = +0x58, w = +0x4C
                                            // and h = +0x50, node bits 0x30 at +0x1A pick a flip:
                                            // 0 gives (u,v), (u+w,v), (u,v+h), (u+w,v+h); 0x10
                                            // swaps u with u+w; 0x20 swaps v with v+h; 0x30 swaps
                                            // both.
                                            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x112);
                                            c.V0 = 0x2u;
                                            if (c.V1 == 0x0u)
                                            {
                                                c.V0 = mem.ReadU32(c.S0);
                                                c.V0 = mem.ReadU16(c.V0 + 0x1A);
                                                c.V1 = c.V0 & 0x30;
                                                c.V0 = 0x10u;
                                                if (c.V1 != c.V0)
                                                {
                                                    c.V0 = (int)c.V1 < 0x11 ? 1u : 0u;
                                                    if (c.V0 != 0x0u)
                                                    {
                                                        if (c.V1 != 0x0u) goto PrimitiveReady;
                                                    }
                                                    else
                                                    {
                                                        c.V0 = 0x20u;
                                                        if (c.V1 == c.V0)
                                                        {
                                                            c.V0 = 0x30u;
                                                            goto WholeFlipV;
                                                        }
                                                        c.V0 = 0x30u;
                                                        if (c.V1 != c.V0) goto PrimitiveReady;
                                                        goto WholeFlipBoth;
                                                    }
                                                    // Flip bits 0: the first three u/v bytes are written
                                                    // here and the shared tail UvTailFarV finishes with
                                                    // v+h, u+w and v+h. Only the low byte of each sum is
                                                    // stored.
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                    mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                    mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                                    c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                    c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 += c.V1;
                                                    mem.WriteU8(c.A0 + 0x14, (byte)c.V0);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                    mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                    mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                                    goto UvTailFarV;
                                                }
                                                // Flip bits 0x10, u mirrored: (u+w,v), (u,v),
                                                // (u+w,v+h), (u,v+h), with UvTailLastFarV writing
                                                // the final v+h.
                                                c.V0 = (int)c.V1 < 0x11 ? 1u : 0u;
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0xC, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x1C, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                c.V1 = mem.ReadU32(c.S0 + 0x50);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x1D, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                                goto UvTailLastFarV;
                                            // Flip bits 0x20, v mirrored: (u,v+h), (u+w,v+h),
                                            // (u,v), (u+w,v), with UvTailLastNearV writing the
                                            // final v.
                                            WholeFlipV:
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                c.V1 = mem.ReadU32(c.S0 + 0x50);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0xD, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x14, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                c.V1 = mem.ReadU32(c.S0 + 0x50);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x15, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x24, (byte)c.V0);
                                                goto UvTailLastNearV;
                                            // Flip bits 0x30, both mirrored: (u+w,v+h), (u,v+h),
                                            // (u+w,v), (u,v); UvTailNearV supplies the last three
                                            // bytes.
                                            WholeFlipBoth:
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0xC, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                c.V1 = mem.ReadU32(c.S0 + 0x50);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0xD, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                c.V1 = mem.ReadU32(c.S0 + 0x50);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x15, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x1C, (byte)c.V0);
                                                goto UvTailNearV;
                                            }
                                            // Quarter coordinates use the middle values m = +0x128
                                            // and n = +0x12C. Counter 1 spans u..m and v..n,
                                            // counter 2 m..u+w and v..n, counter 3 u..m and
                                            // n..v+h, counter 4 m..u+w and n..v+h. The flip bits
                                            // mirror the whole texture, so a mirrored quarter
                                            // samples the opposite quarter's range.
                                            if (c.V1 != c.V0)
                                            {
                                                c.V0 = (int)c.V1 < 0x3 ? 1u : 0u;
                                                if (c.V0 != 0x0u)
                                                {
                                                    c.V0 = 0x1u;
                                                    if (c.V1 != c.V0) goto PrimitiveReady;
                                                    goto QuarterA;
                                                }
                                                c.V0 = 0x3u;
                                                if (c.V1 == c.V0)
                                                {
                                                    c.V0 = 0x4u;
                                                    goto QuarterC;
                                                }
                                                c.V0 = 0x4u;
                                                if (c.V1 != c.V0) goto PrimitiveReady;
                                                goto QuarterD;
                                            // Counter 1, flip bits 0: (u,v), (m,v), (u,n), (m,n);
                                            // the other flip layouts below swap u with u+w and v
                                            // with v+h in the same way.
                                            QuarterA:
                                                c.V0 = mem.ReadU32(c.S0);
                                                c.V0 = mem.ReadU16(c.V0 + 0x1A);
                                                c.V1 = c.V0 & 0x30;
                                                c.V0 = 0x10u;
                                                if (c.V1 != c.V0)
                                                {
                                                    c.V0 = (int)c.V1 < 0x11 ? 1u : 0u;
                                                    if (c.V0 != 0x0u)
                                                    {
                                                        if (c.V1 != 0x0u) goto PrimitiveReady;
                                                    }
                                                    else
                                                    {
                                                        c.V0 = 0x20u;
                                                        if (c.V1 == c.V0)
                                                        {
                                                            c.V0 = 0x30u;
                                                            goto QuarterAFlipV;
                                                        }
                                                        c.V0 = 0x30u;
                                                        if (c.V1 != c.V0) goto PrimitiveReady;
                                                        goto QuarterAFlipBoth;
                                                    }
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                    mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                    mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                    mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                    mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                    mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                    mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                    mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                                    c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                    c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                    mem.WriteU8(c.V1 + 0x25, (byte)c.V0);
                                                    goto PrimitiveReady;
                                                }
                                                // Counter 1 with flip bits 0x10: (u+w,v), (m,v),
                                                // (u+w,n), (m,n).
                                                c.V0 = (int)c.V1 < 0x11 ? 1u : 0u;
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0xC, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x1C, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                mem.WriteU8(c.V1 + 0x25, (byte)c.V0);
                                                goto PrimitiveReady;
                                            // Counter 1 with flip bits 0x20: (u,v+h), (m,v+h),
                                            // (u,n), (m,n).
                                            QuarterAFlipV:
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                c.V1 = mem.ReadU32(c.S0 + 0x50);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0xD, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                c.V1 = mem.ReadU32(c.S0 + 0x50);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x15, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                mem.WriteU8(c.V1 + 0x25, (byte)c.V0);
                                                goto PrimitiveReady;
                                            // Counter 1 with flip bits 0x30: (u+w,v+h), (m,v+h),
                                            // (u+w,n), (m,n).
                                            QuarterAFlipBoth:
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0xC, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                c.V1 = mem.ReadU32(c.S0 + 0x50);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0xD, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                c.V1 = mem.ReadU32(c.S0 + 0x50);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x15, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x1C, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                mem.WriteU8(c.V1 + 0x25, (byte)c.V0);
                                                goto PrimitiveReady;
                                            }
                                            // Counter 2: flip bits 0 give (m,v), (u+w,v), (m,n),
                                            // (u+w,n); 0x20 and 0x30 replace v with v+h.
                                            c.V0 = (int)c.V1 < 0x3 ? 1u : 0u;
                                            c.V0 = mem.ReadU32(c.S0);
                                            c.V0 = mem.ReadU16(c.V0 + 0x1A);
                                            c.V1 = c.V0 & 0x30;
                                            c.V0 = 0x10u;
                                            if (c.V1 != c.V0)
                                            {
                                                c.V0 = (int)c.V1 < 0x11 ? 1u : 0u;
                                                if (c.V0 != 0x0u)
                                                {
                                                    if (c.V1 != 0x0u) goto PrimitiveReady;
                                                }
                                                else
                                                {
                                                    c.V0 = 0x20u;
                                                    if (c.V1 == c.V0)
                                                    {
                                                        c.V0 = 0x30u;
                                                        goto QuarterBFlipV;
                                                    }
                                                    c.V0 = 0x30u;
                                                    if (c.V1 != c.V0) goto PrimitiveReady;
                                                    goto QuarterBFlipBoth;
                                                }
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x14, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x24, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                mem.WriteU8(c.V1 + 0x25, (byte)c.V0);
                                                goto PrimitiveReady;
                                            }
                                            // Counter 2 with flip bits 0x10: (m,v), (u,v), (m,n),
                                            // (u,n), the first quarter's range read backwards.
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x25, (byte)c.V0);
                                            goto PrimitiveReady;
                                        QuarterBFlipV:
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            c.V1 = mem.ReadU32(c.S0 + 0x50);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0xD, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x14, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            c.V1 = mem.ReadU32(c.S0 + 0x50);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x15, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x24, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x25, (byte)c.V0);
                                            goto PrimitiveReady;
                                        QuarterBFlipBoth:
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            c.V1 = mem.ReadU32(c.S0 + 0x50);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0xD, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            c.V1 = mem.ReadU32(c.S0 + 0x50);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x15, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x25, (byte)c.V0);
                                            goto PrimitiveReady;
                                        // Counter 3: flip bits 0 give (u,n), (m,n), (u,v+h),
                                        // (m,v+h), the last v coming from UvTailLastFarV.
                                        QuarterC:
                                            c.V0 = mem.ReadU32(c.S0);
                                            c.V0 = mem.ReadU16(c.V0 + 0x1A);
                                            c.V1 = c.V0 & 0x30;
                                            c.V0 = 0x10u;
                                            if (c.V1 != c.V0)
                                            {
                                                c.V0 = (int)c.V1 < 0x11 ? 1u : 0u;
                                                if (c.V0 != 0x0u)
                                                {
                                                    if (c.V1 != 0x0u) goto PrimitiveReady;
                                                }
                                                else
                                                {
                                                    c.V0 = 0x20u;
                                                    if (c.V1 == c.V0)
                                                    {
                                                        c.V0 = 0x30u;
                                                        goto QuarterCFlipV;
                                                    }
                                                    c.V0 = 0x30u;
                                                    if (c.V1 != c.V0) goto PrimitiveReady;
                                                    goto QuarterCFlipBoth;
                                                }
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                                mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S0 + 0x54);
                                                mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                                c.V0 = mem.ReadU32(c.S0 + 0x58);
                                                c.V1 = mem.ReadU32(c.S0 + 0x50);
                                                c.A0 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 += c.V1;
                                                mem.WriteU8(c.A0 + 0x1D, (byte)c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x128);
                                                mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                                goto UvTailLastFarV;
                                            }
                                            // Counter 3 with flip bits 0x10: (u+w,n), (m,n),
                                            // (u+w,v+h), (m,v+h).
                                            c.V0 = (int)c.V1 < 0x11 ? 1u : 0u;
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0xC, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x1C, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            c.V1 = mem.ReadU32(c.S0 + 0x50);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x1D, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                            goto UvTailLastFarV;
                                        // Counter 3 with flip bits 0x20: (u,n), (m,n), (u,v),
                                        // (m,v); UvTailLastNearV writes the final v.
                                        QuarterCFlipV:
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                            goto UvTailLastNearV;
                                        // Counter 3 with flip bits 0x30: (u+w,n), (m,n), (u+w,v),
                                        // (m,v).
                                        QuarterCFlipBoth:
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0xC, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x1C, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                            goto UvTailLastNearV;
                                        // Counter 4: the 0x10 test comes first and jumps to
                                        // QuarterDFlipU, while flip bits 0 fall through to (m,n),
                                        // (u+w,n), (m,...) and then into UvTailFarV for v+h, u+w
                                        // and v+h.
                                        QuarterD:
                                            c.V0 = mem.ReadU32(c.S0);
                                            c.V0 = mem.ReadU16(c.V0 + 0x1A);
                                            c.V1 = c.V0 & 0x30;
                                            c.V0 = 0x10u;
                                            if (c.V1 == c.V0)
                                            {
                                                c.V0 = (int)c.V1 < 0x11 ? 1u : 0u;
                                                goto QuarterDFlipU;
                                            }
                                            c.V0 = (int)c.V1 < 0x11 ? 1u : 0u;
                                            if (c.V0 != 0x0u)
                                            {
                                                if (c.V1 != 0x0u) goto PrimitiveReady;
                                            }
                                            else
                                            {
                                                c.V0 = 0x20u;
                                                if (c.V1 == c.V0)
                                                {
                                                    c.V0 = 0x30u;
                                                    goto QuarterDFlipV;
                                                }
                                                c.V0 = 0x30u;
                                                if (c.V1 != c.V0) goto PrimitiveReady;
                                                goto QuarterDFlipBoth;
                                            }
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x14, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                        // Shared tails: UvTailFarV writes v+h at +0x1D and u+w at
                                        // +0x24, then falls into UvTailLastFarV, which writes v+h
                                        // at +0x25. Layouts that jump straight to the second label
                                        // have already set +0x1D and +0x24 themselves.
                                        UvTailFarV:
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            c.V1 = mem.ReadU32(c.S0 + 0x50);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x1D, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x24, (byte)c.V0);
                                        UvTailLastFarV:
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            c.V1 = mem.ReadU32(c.S0 + 0x50);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x25, (byte)c.V0);
                                            goto PrimitiveReady;
                                        // Counter 4 with flip bits 0x10: (m,n), (u,n), (m,v+h),
                                        // (u,v+h).
                                        QuarterDFlipU:
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            c.V1 = mem.ReadU32(c.S0 + 0x50);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x1D, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            c.V1 = mem.ReadU32(c.S0 + 0x50);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x25, (byte)c.V0);
                                            goto PrimitiveReady;
                                        // Counter 4 with flip bits 0x20: (m,n), (u+w,n), (m,v),
                                        // (u+w,v).
                                        QuarterDFlipV:
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x14, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            c.V1 = mem.ReadU32(c.S0 + 0x4C);
                                            c.A0 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.V1;
                                            mem.WriteU8(c.A0 + 0x24, (byte)c.V0);
                                            goto UvTailLastNearV;
                                        // Counter 4 with flip bits 0x30: (m,n), (u,n), (m,...),
                                        // then UvTailNearV gives v, u and v for the last corners.
                                        QuarterDFlipBoth:
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0xC, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0xD, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            mem.WriteU8(c.V1 + 0x14, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x12C);
                                            mem.WriteU8(c.V1 + 0x15, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x128);
                                            mem.WriteU8(c.V1 + 0x1C, (byte)c.V0);
                                        // The near tails match the far ones with unshifted values:
                                        // UvTailNearV writes v at +0x1D and u at +0x24, and
                                        // UvTailLastNearV writes v at +0x25.
                                        UvTailNearV:
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            mem.WriteU8(c.V1 + 0x1D, (byte)c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x54);
                                            mem.WriteU8(c.V1 + 0x24, (byte)c.V0);
                                        UvTailLastNearV:
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S0 + 0x58);
                                            mem.WriteU8(c.V1 + 0x25, (byte)c.V0);
                                        // Every setup path meets here. A quarter goes straight to
                                        // vertex placement; an undivided cell stores its primitive
                                        // in the column's cache slot, which this path reaches only
                                        // when the slot was zero, so each slot is filled at most
                                        // once.
                                        PrimitiveReady:
                                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x112);
                                            if (c.V0 != 0x0u)
                                            {
                                                c.V0 = c.S7 << 2;
                                                goto PlaceVertices;
                                            }
                                            c.V0 = c.S7 << 2;
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 += c.S1;
                                            mem.WriteU32(c.V0 + 0xCC, c.V1);
                                        // Undivided cells: +0x8 gets next-row point FP, +0x10
                                        // current-row point FP, +0x18 next-row point FP − 1, and
                                        // LastVertex puts current-row point FP − 1 at +0x20. Each
                                        // is a 4-byte screen entry; S3 is a copy of S6.
                                        CopiedCached:
                                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x112);
                                            if (c.V0 == 0x0u)
                                            {
                                                c.V0 = mem.ReadU32(c.S1 + 0x108);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = c.S3 + c.V0;
                                                c.V0 = mem.ReadU32(c.V0);
                                                mem.WriteU32(c.V1 + 0x8, c.V0);
                                                c.V0 = mem.ReadU32(c.S1 + 0x104);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = c.S3 + c.V0;
                                                c.V0 = mem.ReadU32(c.V0);
                                                mem.WriteU32(c.V1 + 0x10, c.V0);
                                                c.V0 = mem.ReadU32(c.S1 + 0x108);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = c.S3 + c.V0;
                                                c.V0 = mem.ReadU32(c.V0 - 0x4);
                                                mem.WriteU32(c.V1 + 0x18, c.V0);
                                                goto LastVertex;
                                            }
                                        // Quarter vertices mix grid points with the projected
                                        // midpoints: counter 1 uses next-row FP, +0x114, +0x118
                                        // and centre +0x124; counter 2 uses +0x114, current-row
                                        // FP, the centre and +0x11C; counter 3 uses +0x118, the
                                        // centre, next-row FP − 1 and +0x120; counter 4 uses the
                                        // centre, +0x11C, +0x120 and current-row FP − 1. Vertex
                                        // order matches the texture corner order.
                                        PlaceVertices:
                                            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x112);
                                            c.V0 = 0x2u;
                                            if (c.V1 != c.V0)
                                            {
                                                c.V0 = (int)c.V1 < 0x3 ? 1u : 0u;
                                                if (c.V0 != 0x0u)
                                                {
                                                    c.V0 = 0x1u;
                                                    if (c.V1 != c.V0) goto SubmitPrimitive;
                                                    goto VerticesQuarterA;
                                                }
                                                c.V0 = 0x3u;
                                                if (c.V1 == c.V0)
                                                {
                                                    c.V0 = 0x4u;
                                                    goto VerticesQuarterC;
                                                }
                                                c.V0 = 0x4u;
                                                if (c.V1 != c.V0) goto SubmitPrimitive;
                                                goto VerticesQuarterD;
                                            VerticesQuarterA:
                                                c.V0 = mem.ReadU32(c.S1 + 0x108);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = c.S3 + c.V0;
                                                c.V0 = mem.ReadU32(c.V0);
                                                mem.WriteU32(c.V1 + 0x8, c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x114);
                                                mem.WriteU32(c.V1 + 0x10, c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x118);
                                                mem.WriteU32(c.V1 + 0x18, c.V0);
                                                c.V1 = mem.ReadU32(c.S0 + 0x14);
                                                c.V0 = mem.ReadU32(c.S1 + 0x124);
                                                mem.WriteU32(c.V1 + 0x20, c.V0);
                                                goto SubmitPrimitive;
                                            }
                                            c.V0 = (int)c.V1 < 0x3 ? 1u : 0u;
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x114);
                                            mem.WriteU32(c.V1 + 0x8, c.V0);
                                            c.V0 = mem.ReadU32(c.S1 + 0x104);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = c.S3 + c.V0;
                                            c.V0 = mem.ReadU32(c.V0);
                                            mem.WriteU32(c.V1 + 0x10, c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x124);
                                            mem.WriteU32(c.V1 + 0x18, c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x11C);
                                            mem.WriteU32(c.V1 + 0x20, c.V0);
                                            goto SubmitPrimitive;
                                        VerticesQuarterC:
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x118);
                                            mem.WriteU32(c.V1 + 0x8, c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x124);
                                            mem.WriteU32(c.V1 + 0x10, c.V0);
                                            c.V0 = mem.ReadU32(c.S1 + 0x108);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = c.S3 + c.V0;
                                            c.V0 = mem.ReadU32(c.V0 - 0x4);
                                            mem.WriteU32(c.V1 + 0x18, c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x120);
                                            mem.WriteU32(c.V1 + 0x20, c.V0);
                                            goto SubmitPrimitive;
                                        VerticesQuarterD:
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x124);
                                            mem.WriteU32(c.V1 + 0x8, c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x11C);
                                            mem.WriteU32(c.V1 + 0x10, c.V0);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = mem.ReadU32(c.S1 + 0x120);
                                            mem.WriteU32(c.V1 + 0x18, c.V0);
                                        // Shared by undivided cells and counter 4: current-row
                                        // point FP − 1 goes to +0x20.
                                        LastVertex:
                                            c.V0 = mem.ReadU32(c.S1 + 0x104);
                                            c.V1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V0 = c.S3 + c.V0;
                                            c.V0 = mem.ReadU32(c.V0 - 0x4);
                                            mem.WriteU32(c.V1 + 0x20, c.V0);
                                        // func_80022108 gets the primitive in A1 and, in A0, the
                                        // address 0x800AE340 + 4 · (record halfword +0x66) +
                                        // 0x1004 · (pool index at 0x800A17E8). Example: index 1
                                        // and halfword 3 give 0x800AE340 + 0xC + 0x1004 =
                                        // 0x800AF350. T3 is spilled around the call.
                                        SubmitPrimitive:
                                            c.V0 = 0x800A0000u;
                                            c.V0 = mem.ReadU32(c.V0 + 0x17E8);
                                            c.A1 = mem.ReadU32(c.S0 + 0x14);
                                            c.V1 = mem.ReadU16(c.S0 + 0x66);
                                            mem.WriteU32(c.SP + 0x1B0, c.T3);
                                            c.A0 = c.V0 << 10;
                                            c.A0 += c.V0;
                                            c.A0 <<= 2;
                                            c.V1 <<= 2;
                                            c.V0 = 0x800B0000u;
                                            c.V0 -= 0x1CC0;
                                            c.V1 += c.V0;
                                            c.A0 += c.V1;
                                            c.RA = 0x8001C1D8u;
                                            func_80022108(c, m);
                                            // The quarter counter is lowered and sign-extended,
                                            // and the loop repeats while the result is positive: a
                                            // start of 0 gives 0xFFFF, read as -1, so one pass; a
                                            // start of 4 gives passes at 4, 3, 2 and 1.
                                            c.V0 = mem.ReadU16(c.S1 + 0x112);
                                            c.V0 -= 0x1;
                                            mem.WriteU16(c.S1 + 0x112, (ushort)c.V0);
                                            c.V0 <<= 16;
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            c.T3 = mem.ReadU32(c.SP + 0x1B0);
                                        } while (c.V0 != 0x0u && (int)c.V0 >= 0);
                                    }
                                // Every rejected cell jumps here; S6, FP and S2 advance together
                                // so the screen offset, index and 3D offset stay on the same point
                                // for the next cell.
                                NextCell:
                                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x10C);
                                    c.S6 += 0x4;
                                    c.FP += 0x1;
                                    c.V0 = (int)c.V0 < (int)c.FP ? 1u : 0u;
                                    if (c.V0 != 0x0u) break;
                                    c.S2 += 0xC;
                                }
                                c.S2 += 0xC;
                            }
                            // Swaps the row roles using the toggle at SP+0x190: with 0 the stack
                            // row and +0x1A8 become current, with 1 the starting roles return.
                            // Either way the row just built becomes the current row for the next
                            // column. Any other toggle value leaves the roles as they are.
                            c.T8 = mem.ReadU32(c.SP + 0x190);
                            c.V0 = 0x1u;
                            if (c.T8 == 0x0u)
                            {
                                c.V0 = c.SP + 0x10;
                                mem.WriteU32(c.S1 + 0xFC, c.V0);
                                c.V0 = c.S1 + 0x220;
                                mem.WriteU32(c.S1 + 0x100, c.V0);
                                c.V0 = c.S1 + 0x1A8;
                                mem.WriteU32(c.S1 + 0x104, c.V0);
                                c.V0 = c.S1 + 0x130;
                                mem.WriteU32(c.S1 + 0x108, c.V0);
                            }
                            else if (c.T8 == c.V0)
                            {
                                c.V0 = c.SP + 0x10;
                                mem.WriteU32(c.S1 + 0x100, c.V0);
                                c.V0 = c.S1 + 0x220;
                                mem.WriteU32(c.S1 + 0xFC, c.V0);
                                c.V0 = c.S1 + 0x1A8;
                                mem.WriteU32(c.S1 + 0x108, c.V0);
                                c.V0 = c.S1 + 0x130;
                                mem.WriteU32(c.S1 + 0x104, c.V0);
                            }
                            else
                            {
                                c.V0 = c.SP + 0x10;
                            }
                            // With the back-step flag set, the column index and offset pointer
                            // move back one step and, unless the column's flag bits are 0x8000,
                            // the current node moves to its predecessor. The predecessor is found
                            // by walking from the list head through each node's first word until
                            // one points at the current node; record +0x4 holds the walk position.
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x110);
                            if (c.V0 != 0x0u)
                            {
                                c.V0 = c.S7 << 1;
                                c.V1 = mem.ReadU32(c.S0 + 0x18);
                                c.V0 += c.V1;
                                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x1C);
                                c.V1 = 0x8000u;
                                c.V0 &= 0xC000;
                                if (c.V0 != c.V1)
                                {
                                    c.V0 = mem.ReadU32(c.S0 + 0x8);
                                    c.V0 = mem.ReadU32(c.V0 + 0x2C);
                                    mem.WriteU32(c.S0 + 0x4, c.V0);
                                    // If the current node is the head or is never reached, the
                                    // walk stops on a zero link, +0x4 is set to zero and the
                                    // current node stays where it was. A zero list head skips the
                                    // walk.
                                    if (c.V0 != 0x0u)
                                    {
                                        c.V1 = mem.ReadU32(c.S0);
                                        while (true)
                                        {
                                            RecompOne.Runtime.Interrupts.Poll(c, m);
                                            c.V0 = mem.ReadU32(c.S0 + 0x4);
                                            c.V0 = mem.ReadU32(c.V0);
                                            if (c.V0 == c.V1) break;
                                            if (c.V0 == 0x0u)
                                            {
                                                mem.WriteU32(c.S0 + 0x4, c.V0);
                                                break;
                                            }
                                            mem.WriteU32(c.S0 + 0x4, c.V0);
                                        }
                                        c.V0 = mem.ReadU32(c.S0 + 0x4);
                                        if (c.V0 != 0x0u)
                                        {
                                            mem.WriteU32(c.S0, c.V0);
                                        }
                                    }
                                }
                                c.T3 -= 0xC;
                                c.S7 -= 0x1;
                            }
                            else
                            {
                                // Without the flag, the column index and offset pointer move
                                // forward and, unless the column's flag bits are 0x8000, the
                                // current node becomes the node its first word points at. A
                                // current node of zero is left at zero.
                                c.V0 = c.S7 << 1;
                                c.V1 = mem.ReadU32(c.S0 + 0x18);
                                c.V0 += c.V1;
                                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x1C);
                                c.V1 = 0x8000u;
                                c.V0 &= 0xC000;
                                if (c.V0 != c.V1)
                                {
                                    c.V0 = mem.ReadU32(c.S0);
                                    if (c.V0 != 0x0u)
                                    {
                                        c.V0 = mem.ReadU32(c.V0);
                                        mem.WriteU32(c.S0, c.V0);
                                    }
                                }
                                c.T3 += 0xC;
                                c.S7 += 0x1;
                            }
                            // SP+0x188 counts columns done and ends the loop after n of them,
                            // however S7 moved, and the toggle at SP+0x190 flips for the next
                            // swap. The count byte is read again each time, as in the setup loop.
                            c.V0 = mem.ReadU32(c.S0 + 0x10);
                            c.T8 = mem.ReadU32(c.SP + 0x188);
                            c.V0 = mem.ReadU8(c.V0 + 0x21);
                            c.T8 += 0x1;
                            mem.WriteU32(c.SP + 0x188, c.T8);
                            c.T8 = mem.ReadU32(c.SP + 0x190);
                            c.T8 ^= 0x1;
                            mem.WriteU32(c.SP + 0x190, c.T8);
                            c.T8 = mem.ReadU32(c.SP + 0x188);
                            c.V0 &= 0xF;
                            c.V0 = (int)c.T8 < (int)c.V0 ? 1u : 0u;
                        } while (c.V0 != 0x0u);
                    }
                    // Ends the outer loop after pass-count passes; the incremented counter is
                    // stored to SP+0x180 whichever way the loop exits.
                    c.T8 = mem.ReadU32(c.SP + 0x180);
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x10E);
                    c.T8 += 0x1;
                    c.V0 = (int)c.T8 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0x0u) break;
                    mem.WriteU32(c.SP + 0x180, c.T8);
                }
                mem.WriteU32(c.SP + 0x180, c.T8);
            }
        // Returns the scratch block by adding 0x388 back to the word at 0x800C1694, leaving V0
        // holding the restored word, then reloads RA, FP and S0 to S7 from their frame slots and
        // releases the 0x1E0-byte frame.
        Epilogue:
            c.V1 = 0x800C0000u;
            c.V1 += 0x1694;
            c.V0 = mem.ReadU32(c.V1);
            c.V0 += 0x388;
            mem.WriteU32(c.V1, c.V0);
            c.RA = mem.ReadU32(c.SP + 0x1DC);
            c.FP = mem.ReadU32(c.SP + 0x1D8);
            c.S7 = mem.ReadU32(c.SP + 0x1D4);
            c.S6 = mem.ReadU32(c.SP + 0x1D0);
            c.S5 = mem.ReadU32(c.SP + 0x1CC);
            c.S4 = mem.ReadU32(c.SP + 0x1C8);
            c.S3 = mem.ReadU32(c.SP + 0x1C4);
            c.S2 = mem.ReadU32(c.SP + 0x1C0);
            c.S1 = mem.ReadU32(c.SP + 0x1BC);
            c.S0 = mem.ReadU32(c.SP + 0x1B8);
            c.SP += 0x1E0;
        }
    }
}
