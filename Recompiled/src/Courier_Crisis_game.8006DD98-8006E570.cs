/*
 * Game routines run on an emulated CPU context: methods take arguments in the A registers, return
 * in V0, save registers and RA in a frame carved from SP, and reach data through the PSMemory view
 * of m. Several methods turn a 16-bit index into a 52-byte record in the table whose base word is
 * at 0x800A148C, with indices above 0x7FFF giving null. func_8006DF38 walks and relinks chains of
 * these records, while func_8006DFC0, func_8006E0C8 and func_8006E1F4 look them up to drive matrix
 * and transform calls. func_8006E300 initialises a state block that func_8006E360 advances on each
 * call, swinging an angle back and forth and feeding it to func_8006E0C8. Other methods sequence
 * frame waits, a pad restart, a framebuffer copy and TIM uploads.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DD98(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Opens a 24-byte frame and keeps RA at SP+16, because every call below overwrites RA
            // with its own return address.
            c.SP -= 24;
            mem.WriteU32(c.SP + 16, c.RA);
            // VSync with A0 = 0 waits for a vertical blank, so func_80084EE0 is bracketed by two
            // blank waits before it and two after it.
            c.A0 = 0;
            c.RA = 0x8006DDA8;
            VSync_game(c, m);
            c.A0 = 0;
            c.RA = 0x8006DDB0;
            VSync_game(c, m);
            c.RA = 0x8006DDB8;
            func_80084EE0(c, m);
            c.A0 = 0;
            c.RA = 0x8006DDC0;
            VSync_game(c, m);
            c.A0 = 0;
            c.RA = 0x8006DDC8;
            VSync_game(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DDD8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 24;
            mem.WriteU32(c.SP + 16, c.RA);
            // Runs func_800850A4 and func_800973E8, then stops pad input before PadInit(0) starts
            // it again, and finishes with func_800848E8; PadStop has to come first so the pads are
            // shut down before they are reinitialised.
            c.RA = 0x8006DDE8;
            func_800850A4(c, m);
            c.RA = 0x8006DDF0;
            func_800973E8(c, m);
            c.RA = 0x8006DDF8;
            PadStop_game(c, m);
            c.A0 = 0;
            c.RA = 0x8006DE00;
            PadInit_game(c, m);
            c.RA = 0x8006DE08;
            func_800848E8(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DE18(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // A0 points to two signed halfwords, which become the destination x and y for
            // MoveImage.
            c.A1 = (uint)(short)mem.ReadU16(c.A0);
            c.A2 = (uint)(short)mem.ReadU16(c.A0 + 2);
            c.SP -= 32;
            // Builds a RECT at SP+16 from four halfwords (x=512, y=224, w=320, h=256), the
            // framebuffer area that MoveImage copies to the coordinates read above.
            c.V0 = 512;
            mem.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V0 = 224;
            mem.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V0 = 320;
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            c.V0 = 256;
            c.A0 = c.SP + 16;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU16(c.SP + 22, (ushort)c.V0);
            c.RA = 0x8006DE50;
            MoveImage_game(c, m);
            c.RA = mem.ReadU32(c.SP + 24);
            c.SP += 32;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DE60(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Sets bit 0x1000 in each of A1 consecutive halfwords starting at A0; when A1 is 0
            // nothing is written.
            c.SP -= 8;
            if (c.A1 != 0)
            {
                // V1 counts down, and the loop stops when it wraps to 0xFFFFFFFF (held in A1). For
                // A1 = 3 the counter goes 1, 0, -1, so the halfwords at A0, A0+2 and A0+4 are
                // changed.
                c.V1 = c.A1 - 1;
                c.A1 = 0xFFFFFFFF;
                while (true)
                {
                    // Gives the runtime's interrupt handling a chance to run on each pass of the
                    // loop.
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.A0);
                    c.V1 = c.V1 - 1;
                    c.V0 = c.V0 | 0x1000;
                    mem.WriteU16(c.A0, (ushort)c.V0);
                    if (c.V1 == c.A1)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 2;
                }
                // A0 ends up two bytes past the last halfword touched.
                c.A0 = c.A0 + 2;
            }
            else
            {
                c.V1 = c.A1 - 1;
            }
            c.SP += 8;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DE94(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // A 48-byte frame. SP+16 to SP+35 receives the TIM_IMAGE that ReadTIM fills: mode at
            // +16, CLUT rectangle and data at +20 and +24, pixel rectangle and data at +28 and
            // +32.
            c.SP -= 48;
            mem.WriteU32(c.SP + 40, c.RA);
            // OpenTIM receives the caller's A0 unchanged as the TIM data address.
            c.RA = 0x8006DEA4;
            OpenTIM_game(c, m);
            c.A0 = c.SP + 16;
            c.RA = 0x8006DEAC;
            ReadTIM_game(c, m);
            // A zero result from ReadTIM skips both uploads.
            if (c.V0 != 0)
            {
                // When palette data is present, func_8006DE60 first sets bit 0x1000 in as many
                // CLUT entries as the signed width at crect+4. A 16-wide CLUT therefore has 16
                // entries changed before LoadImage sends it.
                c.A0 = mem.ReadU32(c.SP + 24);
                if (c.A0 != 0)
                {
                    c.V0 = mem.ReadU32(c.SP + 20);
                    c.A1 = (uint)(short)mem.ReadU16(c.V0 + 4);
                    c.RA = 0x8006DED8;
                    func_8006DE60(c, m);
                    c.A0 = mem.ReadU32(c.SP + 20);
                    c.A1 = mem.ReadU32(c.SP + 24);
                    c.RA = 0x8006DEE8;
                    LoadImage_game(c, m);
                }
                // Pixel data is uploaded independently of the palette, and only when its address
                // is nonzero.
                c.A1 = mem.ReadU32(c.SP + 32);
                if (c.A1 != 0)
                {
                    c.A0 = mem.ReadU32(c.SP + 28);
                    c.RA = 0x8006DF04;
                    LoadImage_game(c, m);
                }
            }
            c.RA = mem.ReadU32(c.SP + 40);
            c.SP += 48;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DF14(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // If the byte at GP+2896 is below 2 (that is, 0 or 1), the word at GP+620 is set to 1;
            // values of 2 and above leave that word alone. In both cases the byte is then cleared
            // and V0 returns 1.
            c.V0 = mem.ReadU8(c.GP + 2896);
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                mem.WriteU32(c.GP + 620, c.V0);
            }
            mem.WriteU8(c.GP + 2896, (byte)0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DF38(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The low 16 bits of A0 are a 1-based record index; 0 returns at once without touching
            // memory.
            c.V0 = c.A0 & 0xFFFF;
            if (c.V0 == 0)
            {
                c.V0 = c.A0 - 1;
            }
            else
            {
                c.V0 = c.A0 - 1;
                c.A3 = 0x7FFF;
                // Loads the table base, so record n (1-based) lives at base + (n-1)*52.
                c.A2 = 0x800A0000;
                c.A2 = mem.ReadU32(c.A2 + 0x148C);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Indices above 0x7FFF give a null record. Otherwise the shifts and adds form
                    // V1*52; for example, index 5 gives V1 = 4 and an offset of 208.
                    c.V1 = c.V0 & 0xFFFF;
                    c.V0 = (c.A3 < c.V1) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.A1 = 0;
                    }
                    else
                    {
                        c.A1 = 0;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.A1 = c.A2 + c.V0;
                    }
                    // The next index is read from the record's first halfword before that word is
                    // overwritten below, which lets the walk continue after the record is
                    // relinked.
                    c.A0 = mem.ReadU16(c.A1);
                    if (c.A1 == 0)
                    {
                        c.V0 = c.A0 & 0xFFFF;
                    }
                    else
                    {
                        // Pushes the record onto the list headed by the word at 0x800A1764. The
                        // old head goes into the record's first word, the record becomes the new
                        // head, and the counter at 0x800A18A8 goes up by one.
                        c.V0 = c.A0 & 0xFFFF;
                        c.V1 = 0x800A0000;
                        c.V1 = mem.ReadU32(c.V1 + 0x1764);
                        c.V0 = 0x800A0000;
                        c.V0 = mem.ReadU32(c.V0 + 0x18A8);
                        c.At = 0x800A0000;
                        mem.WriteU32(c.At + 0x1764, c.A1);
                        c.V0 = c.V0 + 1;
                        mem.WriteU32(c.A1, c.V1);
                        c.At = 0x800A0000;
                        mem.WriteU32(c.At + 0x18A8, c.V0);
                        c.V0 = c.A0 & 0xFFFF;
                    }
                    // A next index of 0 ends the walk; any other value is decremented to its
                    // 0-based form and the loop repeats.
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.V0 = c.A0 - 1;
                }
                c.V0 = c.A0 - 1;
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006DFC0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Saves S0, S1 and RA; S1 keeps the caller's A0 for every call to func_80021DD8.
            c.SP -= 112;
            mem.WriteU32(c.SP + 100, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 104, c.RA);
            mem.WriteU32(c.SP + 96, c.S0);
            // The halfword at A1+40 is used directly as a 0-based index: record = table base +
            // index*52, or null above 0x7FFF.
            c.A0 = mem.ReadU16(c.A1 + 40);
            // The result word at SP+56 starts as 0x80000001. In little-endian memory its upper
            // halfword at SP+58 reads as 0x8000, which is -32768, so any larger value replaces it.
            c.V0 = 0x80000000;
            c.V0 = c.V0 | 1;
            mem.WriteU32(c.SP + 56, c.V0);
            c.V0 = 0x7FFF;
            c.V0 = (c.V0 < c.A0) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 0x800A0000;
                c.V1 = mem.ReadU32(c.V1 + 0x148C);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S0 = c.V1 + c.V0;
            }
            if (c.S0 == 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // func_80021DD8 receives S1, the record's data from offset 4, the buffer at
                    // SP+16 and 0 in A3. The signed halfwords at SP+18, +26, +34 and +42 are read
                    // after the call.
                    c.A1 = c.S0 + 4;
                    c.A2 = c.SP + 16;
                    c.A3 = 0;
                    c.RA = 0x8006E02C;
                    func_80021DD8(c, m);
                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 18);
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 58);
                    // Each comparison is strict, so SP+58 holds the running maximum across all
                    // records; for the values 10, -3, 40 and 7 it ends at 40.
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.A0 = c.V1;
                    }
                    else
                    {
                        c.A0 = c.V1;
                        mem.WriteU16(c.SP + 58, (ushort)c.A0);
                    }
                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 26);
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 58);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.A0 = c.V1;
                    }
                    else
                    {
                        c.A0 = c.V1;
                        mem.WriteU16(c.SP + 58, (ushort)c.A0);
                    }
                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 34);
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 58);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.A0 = c.V1;
                    }
                    else
                    {
                        c.A0 = c.V1;
                        mem.WriteU16(c.SP + 58, (ushort)c.A0);
                    }
                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 42);
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 58);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.A0 = c.V1;
                    }
                    else
                    {
                        c.A0 = c.V1;
                        mem.WriteU16(c.SP + 58, (ushort)c.A0);
                    }
                    // A record's first word is the pointer to the next record, and a zero pointer
                    // ends the walk.
                    c.S0 = mem.ReadU32(c.S0);
                    if (c.S0 == 0)
                    {
                        break;
                    }
                    c.A0 = c.S1;
                }
                c.A0 = c.S1;
            }
            // Returns the whole word at SP+56, whose upper half carries the maximum, or 0x8000
            // when the first record was null.
            c.V0 = mem.ReadU32(c.SP + 56);
            c.RA = mem.ReadU32(c.SP + 104);
            c.S1 = mem.ReadU32(c.SP + 100);
            c.S0 = mem.ReadU32(c.SP + 96);
            c.SP += 112;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006E0C8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The fifth argument, read from the caller's area at SP+88 beyond this 72-byte frame,
            // goes into S2; the matrix pointer in A0 is kept in S1.
            c.SP -= 72;
            mem.WriteU32(c.SP + 64, c.S2);
            c.S2 = mem.ReadU32(c.SP + 88);
            mem.WriteU32(c.SP + 60, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 68, c.RA);
            mem.WriteU32(c.SP + 56, c.S0);
            // The three angles in A1 to A3 are packed as halfwords at SP+48. RotMatrixYXZ turns
            // them into a rotation at SP+16, and MulMatrix combines that rotation into the matrix
            // at S1.
            mem.WriteU16(c.SP + 48, (ushort)c.A1);
            mem.WriteU16(c.SP + 50, (ushort)c.A2);
            mem.WriteU16(c.SP + 52, (ushort)c.A3);
            // PushMatrix is paired with the PopMatrix at the end, so the current GTE matrix is
            // restored on every path.
            c.RA = 0x8006E0F4;
            PushMatrix(c, m);
            c.A0 = c.SP + 48;
            c.A1 = c.SP + 16;
            c.RA = 0x8006E100;
            RotMatrixYXZ(c, m);
            c.A0 = c.S1;
            c.A1 = c.SP + 16;
            c.RA = 0x8006E10C;
            MulMatrix(c, m);
            c.A1 = c.S1;
            c.A0 = c.S2;
            c.RA = 0x8006E118;
            func_800144DC(c, m);
            // The record for S2's index at +40 (null above 0x7FFF) is kept in S0 and is also the
            // return value.
            c.A0 = mem.ReadU16(c.S2 + 40);
            c.V0 = 0x7FFF;
            c.V0 = (c.V0 < c.A0) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 0x800A0000;
                c.V1 = mem.ReadU32(c.V1 + 0x148C);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S0 = c.V1 + c.V0;
            }
            if (c.S0 == 0)
            {
                c.V0 = 0x7FFF;
            }
            else
            {
                c.V0 = 0x7FFF;
                // The halfword at offset 44 of that record indexes a second record in the same
                // table, whose data from offset 4 is passed on.
                c.A0 = mem.ReadU16(c.S0 + 44);
                c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.A1 = 0;
                }
                else
                {
                    c.A1 = 0;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 0x800A0000;
                    c.V1 = mem.ReadU32(c.V1 + 0x148C);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.A1 = c.V1 + c.V0;
                }
                // If the words at 0x800C1698 and 0x800C1690 differ, func_80021F8C is called; if
                // they are equal, func_80021DD8 is called. Both receive S1, the second record's
                // data, S2+4 and 0.
                c.V1 = 0x800C0000;
                c.V1 = mem.ReadU32(c.V1 + 0x1698);
                c.V0 = 0x800C0000;
                c.V0 = mem.ReadU32(c.V0 + 0x1690);
                if (c.V1 == c.V0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.A1 = c.A1 + 4;
                    c.A2 = c.S2 + 4;
                    c.A3 = 0;
                    c.RA = 0x8006E1B4;
                    func_80021F8C(c, m);
                    goto L0;
                }
                c.A1 = c.A1 + 4;
                c.A2 = c.S2 + 4;
                c.A3 = 0;
                c.RA = 0x8006E1CC;
                func_80021DD8(c, m);
            L0:
                ;
            }
            c.RA = 0x8006E1D4;
            PopMatrix(c, m);
            c.V0 = c.S0;
            c.RA = mem.ReadU32(c.SP + 68);
            c.S2 = mem.ReadU32(c.SP + 64);
            c.S1 = mem.ReadU32(c.SP + 60);
            c.S0 = mem.ReadU32(c.SP + 56);
            c.SP += 72;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006E1F4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 72;
            mem.WriteU32(c.SP + 56, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 68, c.RA);
            mem.WriteU32(c.SP + 64, c.S2);
            mem.WriteU32(c.SP + 60, c.S1);
            // Adds A1, A2 and A3 to the words at A0+20, +24 and +28, and the change stays in the
            // caller's block.
            c.V0 = mem.ReadU32(c.S0 + 20);
            c.V1 = mem.ReadU32(c.S0 + 24);
            c.A0 = mem.ReadU32(c.S0 + 28);
            c.S2 = mem.ReadU32(c.SP + 88);
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A2;
            c.A0 = c.A0 + c.A3;
            mem.WriteU32(c.S0 + 20, c.V0);
            mem.WriteU32(c.S0 + 24, c.V1);
            mem.WriteU32(c.S0 + 28, c.A0);
            // Uses the same two-step lookup as func_8006E0C8: S2+40 gives the first record
            // (returned in V0), and that record's offset 44 gives the second.
            c.A0 = mem.ReadU16(c.S2 + 40);
            c.V0 = 0x7FFF;
            c.V0 = (c.V0 < c.A0) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.S1 = 0;
            }
            else
            {
                c.S1 = 0;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 0x800A0000;
                c.V1 = mem.ReadU32(c.V1 + 0x148C);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            if (c.S1 == 0)
            {
                c.V0 = 0x7FFF;
            }
            else
            {
                c.V0 = 0x7FFF;
                c.A0 = mem.ReadU16(c.S1 + 44);
                c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.A0 << 1;
                    c.V1 = 0;
                }
                else
                {
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 0x800A0000;
                    c.V1 = mem.ReadU32(c.V1 + 0x148C);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                }
                // func_80013A44 receives the buffer at SP+16, the second record's data from offset
                // 4 and the count 40. The buffer then takes the place of that data in the call to
                // func_80021DD8 with A3 = 1.
                c.A0 = c.SP + 16;
                c.A1 = c.V1 + 4;
                c.A2 = 40;
                c.RA = 0x8006E2B8;
                func_80013A44(c, m);
                c.A0 = c.S0;
                c.A1 = c.SP + 16;
                c.A2 = c.S2 + 4;
                c.A3 = 1;
                c.RA = 0x8006E2CC;
                func_80021DD8(c, m);
                // The low halfword of func_80021DD8's result is stored at S2+10.
                mem.WriteU16(c.S2 + 10, (ushort)c.V0);
            }
            c.V0 = c.S1;
            c.RA = mem.ReadU32(c.SP + 68);
            c.S2 = mem.ReadU32(c.SP + 64);
            c.S1 = mem.ReadU32(c.SP + 60);
            c.S0 = mem.ReadU32(c.SP + 56);
            c.SP += 72;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006E2F0(CpuContext c, IMemory m)
        {
            // Returns at once and changes no register or memory.
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006E2F8(CpuContext c, IMemory m)
        {
            // Returns at once and changes no register or memory.
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006E300(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // A null A2 leaves everything untouched.
            if (c.A2 != 0)
            {
                // Clears the flag word at +16 and the phase at +24, and stamps +20 with the
                // current word at 0x800A13DC, which func_8006E360 measures against.
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 0x13DC);
                mem.WriteU32(c.A2 + 16, (uint)(0));
                mem.WriteU32(c.A2 + 24, (uint)(0));
                mem.WriteU32(c.A2 + 20, (uint)(c.V0));
                // The three signed halfwords at A3 fill +40, +44 and +48. A zero in either of the
                // first two is replaced by 256 or 360, while +48 takes its value as is, even when
                // that is zero.
                c.V0 = (uint)(short)mem.ReadU16(c.A3);
                if (c.V0 == 0)
                {
                    c.V0 = 256;
                }
                mem.WriteU32(c.A2 + 40, (uint)(c.V0));
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 2);
                if (c.V0 == 0)
                {
                    c.V0 = 360;
                }
                mem.WriteU32(c.A2 + 44, (uint)(c.V0));
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4);
                mem.WriteU32(c.A2 + 48, (uint)(c.V0));
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006E360(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // S0 is the state block set up by func_8006E300, S1 is the object passed in A0, and S2
            // is the matrix passed in A1.
            c.SP -= 48;
            mem.WriteU32(c.SP + 32, c.S0);
            c.S0 = c.A2;
            mem.WriteU32(c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 40, c.S2);
            mem.WriteU32(c.SP + 36, c.S1);
            // Flag value 2 at +16 marks the block as active. An active block with a non-negative
            // +44 skips the trigger test and goes straight to the update at L0.
            c.V0 = mem.ReadU32(c.S0 + 16);
            c.S1 = c.A0;
            c.V0 = c.V0 & 2;
            if (c.V0 == 0)
            {
                c.S2 = c.A1;
            }
            else
            {
                c.S2 = c.A1;
                c.V0 = mem.ReadU32(c.S0 + 44);
                if ((int)c.V0 >= 0)
                {
                    goto L0;
                }
            }
            // In the trigger test, a negative +44 is negated and its low byte indexes a byte table
            // at 0x800E8E08, where a nonzero byte triggers. A non-negative +44 instead acts as a
            // threshold compared with func_80013BAC's result.
            c.V0 = mem.ReadU32(c.S0 + 44);
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)-c.V0;
            }
            else
            {
                c.V0 = (uint)-c.V0;
                // func_80013BAC receives S1's signed halfwords at +4 and +8 and two signed
                // halfwords from fixed globals.
                c.A0 = (uint)(short)mem.ReadU16(c.S1 + 4);
                c.A1 = (uint)(short)mem.ReadU16(c.S1 + 8);
                c.A2 = 0x800C0000;
                c.A2 = (uint)(short)mem.ReadU16(c.A2 - 0x78A);
                c.A3 = 0x800C0000;
                c.A3 = (uint)(short)mem.ReadU16(c.A3 - 0x782);
                c.RA = 0x8006E3CC;
                func_80013BAC(c, m);
                // The compare is unsigned. With the default +44 of 360, a result of 300 triggers,
                // while a result of 400 falls to L2.
                c.V1 = mem.ReadU32(c.S0 + 44);
                c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    goto L0;
                }
                if ((int)c.V1 >= 0)
                {
                    goto L2;
                }
                c.V0 = mem.ReadU32(c.S0 + 44);
                c.V0 = (uint)-c.V0;
            }
            c.V0 = c.V0 & 0xFF;
            c.At = 0x800F0000;
            c.At = c.At + c.V0;
            c.V0 = mem.ReadU8(c.At - 0x71F8);
            if (c.V0 == 0)
            {
                goto L2;
            }
        L0:
            ;
            // Sets flag 2, then takes the time elapsed since the stamp at +20 by subtracting it
            // from the word at 0x800A13DC.
            c.V0 = mem.ReadU32(c.S0 + 16);
            c.A0 = 0x800A0000;
            c.A0 = mem.ReadU32(c.A0 + 0x13DC);
            c.V1 = mem.ReadU32(c.S0 + 20);
            c.V0 = c.V0 | 2;
            c.A0 = c.A0 - c.V1;
            // A difference from -65536 to -1 returns right after the flag write; zero, positive,
            // or more negative differences continue on to the update.
            if ((int)c.A0 >= 0)
            {
                mem.WriteU32(c.S0 + 16, (uint)(c.V0));
            }
            else
            {
                mem.WriteU32(c.S0 + 16, (uint)(c.V0));
                c.V0 = 0xFFFF0000;
                c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    goto L3;
                }
            }
            // Restamps +20, then advances the phase at +24 by the speed at +40 times the
            // multiplier at 0x800A1954.
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 0x13DC);
            mem.WriteU32(c.S0 + 20, (uint)(c.V0));
            c.V0 = mem.ReadU32(c.S0 + 16);
            c.V0 = c.V0 & 1;
            long @as;
            long by;
            // With flag 1 set, the angle source A2 is +speed. When the phase passes 0x4000 it
            // resets to 0 and flags 1 and 2 are both cleared, which ends the cycle.
            if (c.V0 != 0)
            {
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 40);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 0x1954);
                @as = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)@as;
                c.HI = (uint)((ulong)@as >> 32);
                c.V0 = mem.ReadU32(c.S0 + 24);
                c.A2 = mem.ReadU32(c.S0 + 40);
                c.T0 = (uint)(c.LO);
                c.V0 = c.V0 + c.T0;
                mem.WriteU32(c.S0 + 24, (uint)(c.V0));
                c.V0 = ((int)c.V0 < 0x4001) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V1 = 0xFFFFFFFC;
                    goto L1;
                }
                c.V1 = 0xFFFFFFFC;
                c.V0 = mem.ReadU32(c.S0 + 16);
                mem.WriteU32(c.S0 + 24, (uint)(0));
                c.V0 = c.V0 & c.V1;
            }
            else
            {
                // With flag 1 clear, A2 is -speed (low 16 bits, sign-extended), and subtracting
                // its product adds the same amount to the phase. Passing 0x4000 resets the phase
                // to 0 and sets flag 1, starting the second half.
                c.V0 = mem.ReadU32(c.S0 + 40);
                c.V1 = 0x800A0000;
                c.V1 = mem.ReadU32(c.V1 + 0x1954);
                c.A2 = (uint)-c.V0;
                c.V0 = c.A2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                by = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)by;
                c.HI = (uint)((ulong)by >> 32);
                c.V0 = mem.ReadU32(c.S0 + 24);
                c.T0 = (uint)(c.LO);
                c.V0 = c.V0 - c.T0;
                mem.WriteU32(c.S0 + 24, (uint)(c.V0));
                c.V0 = ((int)c.V0 < 0x4001) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    goto L1;
                }
                c.V0 = mem.ReadU32(c.S0 + 16);
                mem.WriteU32(c.S0 + 24, (uint)(0));
                c.V0 = c.V0 | 1;
            }
            mem.WriteU32(c.S0 + 16, (uint)(c.V0));
        L1:
            ;
            // The angle is A2 shifted right arithmetically by 4, times the multiplier. For
            // example, speed 256 and multiplier 2 give -32 in the first half and +32 in the
            // second, and each half lasts 33 calls because 33*512 is the first total above 16384.
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 0x1954);
            c.A2 = (uint)((int)c.A2 >> 4);
            long product = (long)(int)c.A2 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)((ulong)product >> 32);
            // Calls func_8006E0C8 with S2 as the matrix, the angle as the middle component (A2)
            // and S1 as the stack-passed fifth argument; the record pointer it returns is kept in
            // S0.
            c.A0 = c.S2;
            c.A1 = 0;
            c.A3 = 0;
            c.A2 = (uint)(c.LO);
            mem.WriteU32(c.SP + 16, c.S1);
            c.RA = 0x8006E518;
            func_8006E0C8(c, m);
            // If bit 0x40 is set or bit 0x10 is clear in the byte at S2+33, nothing more happens.
            // Otherwise 0x10 is cleared and 0x60 is set, func_8002B378 receives the word at S1+44,
            // and that word is then replaced by the record pointer.
            c.V1 = mem.ReadU8(c.S2 + 33);
            c.S0 = c.V0;
            c.V0 = c.V1 & 0x40;
            if (c.V0 != 0)
            {
                c.V0 = c.V1 & 0x10;
                goto L3;
            }
            c.V0 = c.V1 & 0x10;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 0xEF;
                goto L3;
            }
            c.V0 = c.V1 & 0xEF;
            c.V0 = c.V0 | 0x60;
            mem.WriteU8(c.S2 + 33, (byte)c.V0);
            c.A0 = mem.ReadU32(c.S1 + 44);
            c.RA = 0x8006E548;
            func_8002B378(c, m);
            mem.WriteU32(c.S1 + 44, (uint)(c.S0));
            goto L3;
        L2:
            ;
            // When the trigger test fails, zeroing the stamp at +20 is the only change made.
            mem.WriteU32(c.S0 + 20, (uint)(0));
        L3:
            ;
            c.RA = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP += 48;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006E570(CpuContext c, IMemory m)
        {
            // Returns at once and changes no register or memory.
            return;
        }
    }
}
