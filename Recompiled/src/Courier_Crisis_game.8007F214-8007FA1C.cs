/*
 * Drives SPU voices through two tables: 64 sample entries of 12 bytes at 0x800C16A0 (SPU address,
 * size, a pitch-factor halfword, a flag byte) and 24 voice records of 16 bytes at 0x800AA298, each
 * tagged by a 16-bit id and three bytes. func_8007F800 resets both tables and calls SpuInitMalloc,
 * so it must run before the others. func_8007F6E4 allocates SPU memory for a sample and fills its
 * entry, and func_8007F214 starts that sample on a voice and writes the voice's tag. func_8007F3C0
 * and func_8007F598 walk voices 2 to 23, use func_8007F4EC to match each tag against a key, and
 * retune or stop the voices that match.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;


namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Starts a sample on a voice. A0 is the sample index (low 16 bits, sign-extended) and also the
    /// id written into the voice tag, and A1 to A3 are the three tag bytes. The fifth argument is
    /// passed to func_80080318 to get a pitch, and the sixth is the volume. Nothing is played when
    /// the sample entry's SPU address is zero or func_80080270 returns zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007F214(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x80;
        a.WriteU32(c.SP + 0x58, c.S0);
        // The frame is 0x80 bytes, so SP+0x94 and SP+0x90 are the caller's SP+0x14 and SP+0x10:
        // the sixth and fifth arguments.
        c.S0 = (uint)(int)a.ReadU32(c.SP + 0x94);
        a.WriteU32(c.SP + 0x68, c.S4);
        c.S4 = (uint)(int)a.ReadU32(c.SP + 0x90);
        a.WriteU32(c.SP + 0x78, c.FP);
        // FP keeps the full A0 so it can still be written as the tag id after the calls below have
        // reused A0.
        c.FP = c.A0;
        c.A0 <<= 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        // Index times 12, computed as (i*2+i)*4. For index 5 this gives 60, so the entry starts at
        // 0x800C16DC.
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        a.WriteU32(c.SP + 0x60, c.S2);
        c.S2 = c.V0 << 2;
        a.WriteU32(c.SP + 0x7C, c.RA);
        a.WriteU32(c.SP + 0x74, c.S7);
        a.WriteU32(c.SP + 0x70, c.S6);
        a.WriteU32(c.SP + 0x6C, c.S5);
        a.WriteU32(c.SP + 0x64, c.S3);
        a.WriteU32(c.SP + 0x5C, c.S1);
        c.At = 0x800C0000;
        c.At = c.At + c.S2;
        // Entry word 0 is the SPU address stored by func_8007F6E4; a zero there means the slot
        // holds no sample and playback is skipped.
        c.S1 = a.ReadU32(c.At + 0x16A0);
        c.S5 = c.A1;
        c.S6 = c.A2;
        c.S7 = c.A3;
        if (c.S1 == 0)
        {
            c.S3 = c.S0;
        }
        else
        {
            c.S3 = c.S0;
            // func_80080270 receives a pointer to the local word at SP+0x50 and leaves there the
            // voice number used below for the key bit and for the voice record.
            c.A0 = c.SP + 0x50;
            c.RA = 0x8007F288;
            func_80080270(c, m);
            if (c.V0 == 0)
            {
                c.V0 = c.S0 << 16;
            }
            else
            {
                c.V0 = c.S0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // Volume clamp: a sign-extended sixth argument of 256 or more becomes 255, and
                // smaller values pass through unchanged. The result is then shifted left by 6, so
                // 255 gives 0x3FC0.
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S3 = 0xFF;
                }
                c.A0 = c.S4 << 16;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.RA = 0x8007F2B0;
                // The result of func_80080318 is taken as a signed 16-bit value and multiplied by
                // the sample entry's halfword at +8.
                func_80080318(c, m);
                c.At = 0x800C0000;
                c.At = c.At + c.S2;
                c.V1 = a.ReadU16(c.At + 0x16A8);
                c.S0 = c.S3 << 6;
                c.V0 = (uint)((int)c.V0 << 16 >> 16);
                var mem_8007F2AC = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)mem_8007F2AC;
                c.HI = (uint)(mem_8007F2AC >> 32);
                c.A2 = 0x2F8D0000;
                c.A3 = a.ReadU32(c.SP + 0x50);
                c.A2 = c.A2 | 0xF18F;
                c.A0 = 0;
                c.A1 = 1;
                // A SpuVoiceAttr block is built at SP+0x10. It holds the voice bit at +0 and the
                // attribute mask at +4, equal left and right volume, the pitch at +0x14, and the
                // sample address as both start and loop address. The mode and envelope fields are
                // fixed values.
                a.WriteU16(c.SP + 0x18, (ushort)c.S0);
                a.WriteU16(c.SP + 0x1A, (ushort)c.S0);
                a.WriteU32(c.SP + 0x2C, c.S1);
                a.WriteU32(c.SP + 0x30, c.S1);
                a.WriteU32(c.SP + 0x34, c.A1);
                a.WriteU32(c.SP + 0x38, c.A1);
                c.V0 = c.LO;
                a.WriteU16(c.SP + 0x40, 0);
                a.WriteU16(c.SP + 0x42, 0);
                // The low word of the first product is multiplied by 0x2F8DF18F. The high word,
                // shifted right by 13 with the product's sign bit subtracted, gives a result
                // truncated toward zero, which is stored as the pitch.
                var mem_8007F2CC = (long)(int)c.V0 * (long)(int)c.A2;
                c.LO = (uint)mem_8007F2CC;
                c.HI = (uint)(mem_8007F2CC >> 32);
                a.WriteU16(c.SP + 0x44, 0);
                a.WriteU16(c.SP + 0x46, 0);
                c.V1 = 0xFF93;
                a.WriteU32(c.SP + 0x14, c.V1);
                c.V1 = 3;
                a.WriteU32(c.SP + 0x3C, c.V1);
                c.V1 = 0xF;
                // The voice number read from SP+0x50 becomes a one-bit mask. Only its low five
                // bits count, so voice 3 gives 8.
                c.A1 = c.A1 << ((int)c.A3 & 31);
                a.WriteU16(c.SP + 0x48, (ushort)c.V1);
                a.WriteU32(c.SP + 0x10, c.A1);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.V1 = (uint)((int)c.T0 >> 13);
                c.V1 = c.V1 - c.V0;
                a.WriteU16(c.SP + 0x24, (ushort)c.V1);
                c.RA = 0x8007F348;
                // SpuSetKey(0, bit) keys the voice off first, so that SpuSetKeyOnWithAttr restarts
                // it from the new attributes.
                SpuSetKey(c, m);
                c.A0 = c.SP + 0x10;
                c.RA = 0x8007F350;
                SpuSetKeyOnWithAttr(c, m);
                // The voice record is at 0x800AA298 + voice*16; voice 2 lands at 0x800AA2B8, the
                // address where func_8007F3C0 and func_8007F598 begin their walks.
                c.V0 = a.ReadU32(c.SP + 0x50);
                c.V1 = 0x800B0000;
                c.V1 = c.V1 - 0x5D68;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + c.V1;
                // The tag bytes at +2 to +4 and the id at +0 are what func_8007F4EC later compares
                // with a key. Words +8 and +0xC are copied from the globals at 0x800A13DC and
                // 0x800A1478.
                a.WriteU8(c.V0 + 0x2, (byte)c.S5);
                a.WriteU8(c.V0 + 0x3, (byte)c.S6);
                a.WriteU8(c.V0 + 0x4, (byte)c.S7);
                c.V1 = 0x800A0000;
                c.V1 = a.ReadU32(c.V1 + 0x13DC);
                c.A0 = 0x800A0000;
                c.A0 = a.ReadU32(c.A0 + 0x1478);
                a.WriteU16(c.V0, (ushort)c.FP);
                a.WriteU32(c.V0 + 0x8, c.V1);
                a.WriteU32(c.V0 + 0xC, c.A0);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x7C);
        c.FP = a.ReadU32(c.SP + 0x78);
        c.S7 = a.ReadU32(c.SP + 0x74);
        c.S6 = a.ReadU32(c.SP + 0x70);
        c.S5 = a.ReadU32(c.SP + 0x6C);
        c.S4 = a.ReadU32(c.SP + 0x68);
        c.S3 = a.ReadU32(c.SP + 0x64);
        c.S2 = a.ReadU32(c.SP + 0x60);
        c.S1 = a.ReadU32(c.SP + 0x5C);
        c.S0 = a.ReadU32(c.SP + 0x58);
        c.SP += 0x80;
        return;
    }

    /// <summary>
    /// Sets volume and pitch on every voice from 2 to 23 whose tag matches a key made of A0 (id),
    /// A1, A2 and A3, with wildcards allowed. The fifth argument feeds func_80080318 for the pitch,
    /// and the sixth is the volume. A0 also selects the sample entry whose pitch factor is used, so
    /// it acts as both key id and sample index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007F3C0(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x70;
        a.WriteU32(c.SP + 0x58, c.S0);
        c.S0 = c.A0;
        c.A0 = (uint)(int)a.ReadU32(c.SP + 0x80);
        c.V0 = (uint)(int)a.ReadU32(c.SP + 0x84);
        a.WriteU32(c.SP + 0x68, c.RA);
        a.WriteU32(c.SP + 0x64, c.S3);
        a.WriteU32(c.SP + 0x60, c.S2);
        a.WriteU32(c.SP + 0x5C, c.S1);
        // The key at SP+0x10 uses the voice record layout (halfword id, then bytes at +2, +3 and
        // +4), so func_8007F4EC can compare the two directly.
        a.WriteU16(c.SP + 0x10, (ushort)c.S0);
        a.WriteU8(c.SP + 0x12, (byte)c.A1);
        a.WriteU8(c.SP + 0x13, (byte)c.A2);
        c.V1 = c.V0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // Same clamp as in func_8007F214: 256 or more becomes 255, any other value is kept, and
        // the result is then shifted left by 6.
        c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
        if (c.V0 != 0)
        {
            a.WriteU8(c.SP + 0x14, (byte)c.A3);
        }
        else
        {
            a.WriteU8(c.SP + 0x14, (byte)c.A3);
            c.V1 = 0xFF;
        }
        c.S3 = c.V1 << 6;
        c.A0 = c.A0 << 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.RA = 0x8007F41C;
        func_80080318(c, m);
        // The sample entry is found from the low 16 bits of A0 times 12. Its halfword at +8 scales
        // the pitch through the same multiply, high-word shift by 13 and sign correction used in
        // func_8007F214.
        c.A0 = c.S0 << 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.At = 0x800C0000;
        c.At = c.At + c.V1;
        c.V1 = a.ReadU16(c.At + 0x16A8);
        c.V0 = (uint)((int)c.V0 << 16 >> 16);
        var mem_8007F490 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)mem_8007F490;
        c.HI = (uint)(mem_8007F490 >> 32);
        c.V0 = c.LO;
        c.V1 = 0x2F8D0000;
        c.V1 = c.V1 | 0xF18F;
        var mem_8007F4A4 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)mem_8007F4A4;
        c.HI = (uint)(mem_8007F4A4 >> 32);
        // Voices 0 and 1 are never visited; the walk starts at voice 2, whose record is at
        // 0x800AA2B8.
        c.S0 = 2;
        c.S1 = 0x800B0000;
        c.S1 = c.S1 - 0x5D48;
        c.V0 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.V1 = (uint)((int)c.T0 >> 13);
        c.S2 = c.V1 - c.V0;
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = a.ReadU16(c.S1);
            c.V1 = (uint)(short)c.V1;
            c.V0 = 0xFFFFFFFF;
            // Records whose id is -1 are skipped without calling the matcher.
            if (c.V1 == c.V0)
            {
                c.A0 = c.SP + 0x10;
            }
            else
            {
                c.A0 = c.SP + 0x10;
                c.A1 = c.S1;
                c.RA = 0x8007F48C;
                func_8007F4EC(c, m);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.A1 = c.SP + 0x18;
                    c.V0 = 1;
                    // A partial SpuVoiceAttr is built at SP+0x18: voice bit, mask 0x13, left and
                    // right volume, and pitch at offset 0x14. SpuNSetVoiceAttr receives the voice
                    // number in A0 and this block in A1.
                    c.V0 = c.V0 << ((int)c.S0 & 31);
                    a.WriteU32(c.SP + 0x18, c.V0);
                    c.V0 = 0x13;
                    a.WriteU32(c.SP + 0x1C, c.V0);
                    a.WriteU16(c.SP + 0x20, (ushort)c.S3);
                    a.WriteU16(c.SP + 0x22, (ushort)c.S3);
                    a.WriteU16(c.SP + 0x2C, (ushort)c.S2);
                    c.RA = 0x8007F4BC;
                    SpuNSetVoiceAttr(c, m);
                }
            }
            c.S0 = c.S0 + 1;
            // The walk ends after voice 23, which makes 22 passes; S1 advances 16 bytes per
            // record.
            c.V0 = (uint)((int)c.S0 < 24 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S1 = c.S1 + 0x10;
        }
        c.S1 = c.S1 + 0x10;
        c.RA = a.ReadU32(c.SP + 0x68);
        c.S3 = a.ReadU32(c.SP + 0x64);
        c.S2 = a.ReadU32(c.SP + 0x60);
        c.S1 = a.ReadU32(c.SP + 0x5C);
        c.S0 = a.ReadU32(c.SP + 0x58);
        c.SP += 0x70;
        return;
    }

    /// <summary>
    /// Returns 1 in V0 when the key at A0 matches the voice record at A1, and 0 otherwise. It
    /// checks the signed halfword at +0, then bytes +2, +3 and +4, in that order. A field matches
    /// when either side holds the wildcard (-1 for the halfword, 0xFF for a byte) or when both
    /// values are equal. The first mismatch returns 0 at once. Example: key {5, 0xFF, 3, 0xFF}
    /// matches record {5, 7, 3, 9} but not {5, 7, 4, 9}.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007F4EC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V1 = a.ReadU16(c.A0);
        c.V1 = (uint)(short)c.V1;
        c.A2 = 0xFFFFFFFF;
        if (c.V1 != c.A2)
        {
            c.V0 = a.ReadU16(c.A1);
            c.V0 = (uint)(short)c.V0;
            if (c.V0 != c.A2)
            {
                if (c.V1 != c.V0)
                {
                    c.V0 = 0;
                    return;
                }
                // Equal values fall through to the next field; the 0 left in V0 here is
                // overwritten by the final 1.
                c.V0 = 0;
            }
        }
        c.V1 = a.ReadU8(c.A0 + 0x2);
        c.A2 = 0xFF;
        if (c.V1 != c.A2)
        {
            c.V0 = a.ReadU8(c.A1 + 0x2);
            if (c.V0 != c.A2)
            {
                if (c.V1 != c.V0)
                {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
            }
        }
        c.V1 = a.ReadU8(c.A0 + 0x3);
        c.A2 = 0xFF;
        if (c.V1 != c.A2)
        {
            c.V0 = a.ReadU8(c.A1 + 0x3);
            if (c.V0 != c.A2)
            {
                if (c.V1 != c.V0)
                {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
            }
        }
        c.A0 = a.ReadU8(c.A0 + 0x4);
        c.V0 = 0xFF;
        if (c.A0 != c.V0)
        {
            c.A1 = a.ReadU8(c.A1 + 0x4);
            if (c.A1 != c.V0)
            {
                if (c.A0 != c.A1)
                {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
            }
        }
        c.V0 = 1;
        return;
    }

    /// <summary>
    /// Stops every voice from 2 to 23 whose record matches the key made of A0 (id), A1, A2 and A3.
    /// Each matching voice gets volume 0 and is keyed off. Its record is passed to func_8008F0A0
    /// with 0 and 16, then overwritten with the 8 bytes at 0x800A12AC. When the key is made
    /// entirely of wildcards, the whole voice mask is also keyed off afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007F598(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x38;
        a.WriteU32(c.SP + 0x20, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 0x24, c.S3);
        c.S3 = c.A1;
        a.WriteU32(c.SP + 0x28, c.S4);
        c.S4 = c.A2;
        a.WriteU32(c.SP + 0x2C, c.S5);
        c.S5 = c.A3;
        a.WriteU32(c.SP + 0x1C, c.S1);
        c.S1 = 2;
        a.WriteU32(c.SP + 0x30, c.RA);
        a.WriteU32(c.SP + 0x18, c.S0);
        a.WriteU16(c.SP + 0x10, (ushort)c.S2);
        a.WriteU8(c.SP + 0x12, (byte)c.S3);
        a.WriteU8(c.SP + 0x13, (byte)c.S4);
        a.WriteU8(c.SP + 0x14, (byte)c.S5);
        // S1 is the voice number; its record address, 0x800AA298 + voice*16, is recomputed on each
        // pass from V1.
        c.V1 = c.S1 << 4;
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 0x800B0000;
            c.V0 = c.V0 - 0x5D68;
            c.S0 = c.V1 + c.V0;
            c.V1 = a.ReadU16(c.S0);
            c.V1 = (uint)(short)c.V1;
            c.V0 = 0xFFFFFFFF;
            if (c.V1 == c.V0)
            {
                c.A0 = c.SP + 0x10;
            }
            else
            {
                c.A0 = c.SP + 0x10;
                c.A1 = c.S0;
                c.RA = 0x8007F604;
                func_8007F4EC(c, m);
                if (c.V0 == 0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.A1 = 0;
                    c.A2 = 0;
                    c.RA = 0x8007F618;
                    SpuSetVoiceVolume(c, m);
                    c.A0 = 0;
                    c.A1 = 1;
                    c.A1 = c.A1 << ((int)c.S1 & 31);
                    c.RA = 0x8007F628;
                    SpuSetKey(c, m);
                    c.A0 = c.S0;
                    c.A1 = 0;
                    c.A2 = 0x10;
                    c.RA = 0x8007F638;
                    func_8008F0A0(c, m);
                    c.A1 = 0x800A0000;
                    c.A1 = c.A1 + 0x12AC;
                    // The 8 bytes are moved with unaligned left and right word reads and writes,
                    // so neither address needs 4-byte alignment.
                    c.V0 = a.ReadWordLeft(c.V0, c.A1 + 3);
                    c.V0 = a.ReadWordRight(c.V0, c.A1);
                    c.V1 = a.ReadWordLeft(c.V1, c.A1 + 7);
                    c.V1 = a.ReadWordRight(c.V1, c.A1 + 4);
                    a.WriteWordLeft(c.S0 + 3, c.V0);
                    a.WriteWordRight(c.S0, c.V0);
                    a.WriteWordLeft(c.S0 + 7, c.V1);
                    a.WriteWordRight(c.S0 + 4, c.V1);
                }
            }
            c.S1 = c.S1 + 1;
            c.V0 = (uint)((int)c.S1 < 24 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.V1 = c.S1 << 4;
        }
        c.V1 = c.S1 << 4;
        // Only the key (-1, 0xFF, 0xFF, 0xFF) reaches the extra key-off; any field that is not a
        // wildcard returns without it.
        c.V0 = c.S2 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = 0xFFFFFFFF;
        if (c.V0 != c.V1)
        {
            c.A1 = c.S3 & 0xFF;
        }
        else
        {
            c.A1 = c.S3 & 0xFF;
            c.V0 = 0xFF;
            if (c.A1 != c.V0)
            {
                c.A2 = c.S4 & 0xFF;
            }
            else
            {
                c.A2 = c.S4 & 0xFF;
                if (c.A2 != c.A1)
                {
                    c.V0 = c.S5 & 0xFF;
                }
                else
                {
                    c.V0 = c.S5 & 0xFF;
                    if (c.V0 != c.A2)
                    {
                        c.A0 = 0;
                    }
                    else
                    {
                        c.A0 = 0;
                        // 0xFFFFFC has bits 2 to 23 set, the same voices the loop visits;
                        // SpuSetKey(0, mask) keys them off, and the call is made twice.
                        c.A1 = 0xFF0000;
                        c.A1 = c.A1 | 0xFFFC;
                        c.RA = 0x8007F6AC;
                        SpuSetKey(c, m);
                        c.A0 = 0;
                        c.A1 = 0xFF0000;
                        c.A1 = c.A1 | 0xFFFC;
                        c.RA = 0x8007F6BC;
                        SpuSetKey(c, m);
                    }
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 0x30);
        c.S5 = a.ReadU32(c.SP + 0x2C);
        c.S4 = a.ReadU32(c.SP + 0x28);
        c.S3 = a.ReadU32(c.SP + 0x24);
        c.S2 = a.ReadU32(c.SP + 0x20);
        c.S1 = a.ReadU32(c.SP + 0x1C);
        c.S0 = a.ReadU32(c.SP + 0x18);
        c.SP += 0x38;
        return;
    }

    /// <summary>
    /// Reserves SPU memory for sample A0 and returns 1 in V0, or 0 when SpuMalloc gives an address
    /// of zero or less. The byte count is A2, doubled when the fifth argument is zero. After
    /// setting transfer mode 0 and the start address, it passes A1 and that byte count to
    /// func_8009103C, fills the sample entry, and waits for SpuIsTransferCompleted before
    /// returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007F6E4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x38;
        a.WriteU32(c.SP + 0x2C, c.S7);
        c.S7 = (uint)(int)a.ReadU32(c.SP + 0x48);
        a.WriteU32(c.SP + 0x24, c.S5);
        c.S5 = c.A0;
        a.WriteU32(c.SP + 0x20, c.S4);
        c.S4 = c.A1;
        a.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.A2;
        a.WriteU32(c.SP + 0x28, c.S6);
        c.S6 = c.A3;
        a.WriteU32(c.SP + 0x1C, c.S3);
        c.S3 = 0;
        a.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.S2;
        a.WriteU32(c.SP + 0x30, c.RA);
        if (c.S7 != 0)
        {
            a.WriteU32(c.SP + 0x10, c.S0);
        }
        else
        {
            a.WriteU32(c.SP + 0x10, c.S0);
            // A zero fifth argument doubles the byte count; a nonzero one uses A2 as given.
            c.S1 = c.S2 << 1;
        }
        c.V0 = c.S1 + 7;
        c.A0 = 0xFFFFFFF8;
        // Rounds up to a multiple of 8. For example, 100 bytes with the flag zero becomes 200,
        // which stays 200, while 101 with the flag set becomes 108 & ~7 = 104.
        c.A0 = c.V0 & c.A0;
        c.RA = 0x8007F740;
        SpuMalloc(c, m);
        c.S0 = c.V0;
        // SpuMalloc's result is tested as signed, so zero and negative values both count as
        // failure and leave the entry untouched.
        if ((int)c.S0 <= 0)
        {
            c.V0 = c.S3;
        }
        else
        {
            c.V0 = c.S3;
            c.A0 = 0;
            c.RA = 0x8007F754;
            SpuSetTransferMode(c, m);
            c.A0 = c.S0;
            c.RA = 0x8007F75C;
            SpuSetTransferStartAddr(c, m);
            c.RA = 0x8007F764;
            // The address stored in the entry is the one SpuGetTransferStartAddr reports, not the
            // raw SpuMalloc result.
            SpuGetTransferStartAddr(c, m);
            c.A0 = c.S4;
            c.S0 = c.V0;
            c.A1 = c.S1;
            c.RA = 0x8007F774;
            // func_8009103C gets the source address A1 and the unrounded byte count S1.
            func_8009103C(c, m);
            c.V1 = c.S5 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.At = 0x800C0000;
            c.At = c.At + c.V0;
            // Entry layout read by func_8007F214 and func_8007F3C0: +0 SPU address, +4 the
            // undoubled size, +8 the low 16 bits of A3 as pitch factor, +0xA the fifth argument's
            // low byte.
            a.WriteU32(c.At + 0x16A0, c.S0);
            c.At = 0x800C0000;
            c.At = c.At + c.V0;
            a.WriteU32(c.At + 0x16A4, c.S2);
            c.At = 0x800C0000;
            c.At = c.At + c.V0;
            a.WriteU16(c.At + 0x16A8, (ushort)c.S6);
            c.At = 0x800C0000;
            c.At = c.At + c.V0;
            a.WriteU8(c.At + 0x16AA, (byte)c.S7);
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = 0;
                c.RA = 0x8007F7C0;
                SpuIsTransferCompleted(c, m);
            } while (c.V0 == 0);
            c.S3 = 1;
            c.V0 = c.S3;
        }
        c.RA = a.ReadU32(c.SP + 0x30);
        c.S7 = a.ReadU32(c.SP + 0x2C);
        c.S6 = a.ReadU32(c.SP + 0x28);
        c.S5 = a.ReadU32(c.SP + 0x24);
        c.S4 = a.ReadU32(c.SP + 0x20);
        c.S3 = a.ReadU32(c.SP + 0x1C);
        c.S2 = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP += 0x38;
        return;
    }

    /// <summary>
    /// Resets the sound state. It stops every tagged voice through a full-wildcard call to
    /// func_8007F598, then calls four setup routines. Voices 2 to 23 are silenced with a
    /// zero-volume key-on followed by a key-off, with VSync waits in between. It then calls
    /// SpuInitMalloc and passes the sample table, the voice records and two 0x40-byte blocks at
    /// 0x800AA630 and 0x800AA670 to func_8008F0A0 with the value 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007F800(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x60;
        // The key (-1, 0xFF, 0xFF, 0xFF) matches any record whose id is not -1, and it also
        // triggers func_8007F598's double key-off of 0xFFFFFC.
        c.A0 = 0xFFFFFFFF;
        c.A1 = 0xFF;
        c.A2 = 0xFF;
        c.A3 = 0xFF;
        a.WriteU32(c.SP + 0x58, c.RA);
        a.WriteU32(c.SP + 0x54, c.S1);
        a.WriteU32(c.SP + 0x50, c.S0);
        c.RA = 0x8007F824;
        func_8007F598(c, m);
        c.RA = 0x8007F82C;
        func_8007FEA8(c, m);
        c.RA = 0x8007F834;
        func_8007FAF0(c, m);
        c.RA = 0x8007F83C;
        func_80080C40(c, m);
        c.RA = 0x8007F844;
        func_80080D48(c, m);
        c.V0 = 0xFF0000;
        c.V0 = c.V0 | 0xFFFC;
        c.A0 = 0;
        a.WriteU32(c.SP + 0x10, c.V0);
        // The SpuVoiceAttr block targets voices 2 to 23 (voice mask 0xFFFFFC), with attribute mask
        // 0x4403, both volumes 0, offset 0x2C set to 3 and offset 0x36 set to 0.
        c.V0 = 0x4403;
        a.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = 3;
        a.WriteU16(c.SP + 0x18, 0);
        a.WriteU16(c.SP + 0x1A, 0);
        a.WriteU32(c.SP + 0x3C, c.V0);
        a.WriteU16(c.SP + 0x46, 0);
        c.RA = 0x8007F874;
        // Four VSync(0) waits separate each SPU step: before the key-on, between key-on and
        // key-off, and after the key-off.
        VSync_game(c, m);
        c.A0 = 0;
        c.RA = 0x8007F87C;
        VSync_game(c, m);
        c.A0 = 0;
        c.RA = 0x8007F884;
        VSync_game(c, m);
        c.A0 = 0;
        c.RA = 0x8007F88C;
        VSync_game(c, m);
        c.A0 = c.SP + 0x10;
        c.RA = 0x8007F894;
        SpuSetKeyOnWithAttr(c, m);
        c.A0 = 0;
        c.RA = 0x8007F89C;
        VSync_game(c, m);
        c.A0 = 0;
        c.RA = 0x8007F8A4;
        VSync_game(c, m);
        c.A0 = 0;
        c.RA = 0x8007F8AC;
        VSync_game(c, m);
        c.A0 = 0;
        c.RA = 0x8007F8B4;
        VSync_game(c, m);
        c.A0 = 0;
        c.A1 = 0xFF0000;
        c.A1 = c.A1 | 0xFFFC;
        c.RA = 0x8007F8C4;
        SpuSetKey(c, m);
        c.A0 = 0;
        c.RA = 0x8007F8CC;
        VSync_game(c, m);
        c.A0 = 0;
        c.RA = 0x8007F8D4;
        VSync_game(c, m);
        c.A0 = 0;
        c.RA = 0x8007F8DC;
        VSync_game(c, m);
        c.A0 = 0;
        c.RA = 0x8007F8E4;
        VSync_game(c, m);
        c.A1 = 0x800B0000;
        c.A1 = c.A1 - 0x5BE8;
        c.A0 = 0x42;
        c.RA = 0x8007F8F4;
        // SpuInitMalloc gets 0x42 and a management area at 0x800AA418, which lies directly after
        // the 24 voice records (0x800AA298 + 0x180).
        SpuInitMalloc(c, m);
        c.A0 = 0x800C0000;
        c.A0 = c.A0 + 0x16A0;
        c.A1 = 0;
        // 0x300 bytes cover the 64 sample entries of 12 bytes each.
        c.A2 = 0x300;
        c.RA = 0x8007F908;
        func_8008F0A0(c, m);
        c.S0 = 0x800B0000;
        c.S0 = c.S0 - 0x5D68;
        c.A0 = c.S0;
        c.A1 = 0;
        // 0x180 bytes cover the 24 voice records of 16 bytes each.
        c.A2 = 0x180;
        c.RA = 0x8007F920;
        func_8008F0A0(c, m);
        c.A2 = 2;
        // The records for voices 2 to 23 get the 8 bytes from 0x800A12AC, the same value
        // func_8007F598 writes into a stopped voice; records 0 and 1 are not written by this loop.
        c.S0 = c.S0 + 0x20;
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A1 = 0x800A0000;
            c.A1 = c.A1 + 0x12AC;
            c.V0 = a.ReadWordLeft(c.V0, c.A1 + 3);
            c.V0 = a.ReadWordRight(c.V0, c.A1);
            c.V1 = a.ReadWordLeft(c.V1, c.A1 + 7);
            c.V1 = a.ReadWordRight(c.V1, c.A1 + 4);
            a.WriteWordLeft(c.S0 + 3, c.V0);
            a.WriteWordRight(c.S0, c.V0);
            a.WriteWordLeft(c.S0 + 7, c.V1);
            a.WriteWordRight(c.S0 + 4, c.V1);
            c.A2 = c.A2 + 1;
            c.V0 = (uint)((int)c.A2 < 24 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = c.S0 + 0x10;
        }
        c.S0 = c.S0 + 0x10;
        c.RA = 0x8007F968;
        func_80080BD4(c, m);
        c.S0 = 0x800B0000;
        c.S0 = c.S0 - 0x59AE;
        // The halfword at 0x800AA652, offset 0x22 in the block at 0x800AA630, is saved before the
        // func_8008F0A0 call and written back after it, so it survives the reset; func_8007FA1C
        // reads it later.
        c.S1 = a.ReadU16(c.S0);
        c.A0 = c.S0 - 0x22;
        c.A1 = 0;
        c.A2 = 0x40;
        c.RA = 0x8007F984;
        func_8008F0A0(c, m);
        a.WriteU16(c.S0, (ushort)c.S1);
        c.S0 = 0x800B0000;
        c.S0 = c.S0 - 0x596E;
        // The same save and restore is done for the halfword at 0x800AA692, in the block starting
        // at 0x800AA670.
        c.S1 = a.ReadU16(c.S0);
        c.A1 = 0;
        c.A2 = 0x40;
        c.At = 0x800B0000;
        // Word 0x800AA638 is set to 0 before the second block's call, and word 0x800AA678 is set
        // to 1 after it; the words at GP+0x5A4 and GP+0x5A8 are also zeroed.
        a.WriteU32(c.At - 0x59C8, 0);
        c.A0 = c.S0 - 0x22;
        c.RA = 0x8007F9AC;
        func_8008F0A0(c, m);
        c.V0 = 1;
        c.At = 0x800B0000;
        a.WriteU32(c.At - 0x5988, c.V0);
        a.WriteU32(c.GP + 0x5A4, 0);
        a.WriteU32(c.GP + 0x5A8, 0);
        a.WriteU16(c.S0, (ushort)c.S1);
        c.RA = a.ReadU32(c.SP + 0x58);
        c.S1 = a.ReadU32(c.SP + 0x54);
        c.S0 = a.ReadU32(c.SP + 0x50);
        c.SP += 0x60;
        return;
    }

    /// <summary>
    /// Calls func_8007FCD4 with 0x8C and returns 1 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007F9DC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18;
        a.WriteU32(c.SP + 0x10, c.RA);
        c.A0 = 0x8C;
        c.RA = 0x8007F9EC;
        func_8007FCD4(c, m);
        c.RA = a.ReadU32(c.SP + 0x10);
        c.V0 = 1;
        c.SP += 0x18;
        return;
    }

    /// <summary>
    /// Calls func_8007FAF0 and returns; V0 is whatever that call leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007F9FC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18;
        a.WriteU32(c.SP + 0x10, c.RA);
        c.RA = 0x8007FA0C;
        func_8007FAF0(c, m);
        c.RA = a.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
        return;
    }

    /// <summary>
    /// First calls func_8007FAF0, then stores the four register arguments and the fifth stack
    /// argument at offsets 0xC to 0x1C of the block at 0x800AA630. Next it calls func_8007FCD4 with
    /// the halfword kept at offset 0x22. func_80080C04 is called only when func_80080D3C returns
    /// nonzero. Finally it calls func_80080C9C with 0 and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007FA1C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x28;
        a.WriteU32(c.SP + 0x20, c.S4);
        c.S4 = (uint)(int)a.ReadU32(c.SP + 0x38);
        a.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.A1;
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A2;
        a.WriteU32(c.SP + 0x1C, c.S3);
        a.WriteU32(c.SP + 0x24, c.RA);
        c.S3 = c.A3;
        c.RA = 0x8007FA50;
        func_8007FAF0(c, m);
        c.A0 = 0x800B0000;
        // The halfword at 0x800AA652, which func_8007F800 keeps across its reset, is read here and
        // sign-extended as the argument for func_8007FCD4.
        c.A0 = (uint)(short)a.ReadU16(c.A0 - 0x59AE);
        c.At = 0x800B0000;
        a.WriteU32(c.At - 0x59C4, c.S1);
        c.At = 0x800B0000;
        a.WriteU32(c.At - 0x59C0, c.S2);
        c.At = 0x800B0000;
        a.WriteU32(c.At - 0x59BC, c.S0);
        c.At = 0x800B0000;
        a.WriteU32(c.At - 0x59B8, c.S3);
        c.At = 0x800B0000;
        a.WriteU32(c.At - 0x59B4, c.S4);
        // A2 is used as a pointer: its first halfword is copied to 0x800AA650, offset 0x20 of the
        // block.
        c.V1 = a.ReadU16(c.S0);
        c.V0 = 1;
        c.At = 0x800B0000;
        // Offset 0x3C of the block (0x800AA66C) is zeroed and word 0 (0x800AA630) is set to 1
        // before func_8007FCD4 runs.
        a.WriteU32(c.At - 0x5994, 0);
        c.At = 0x800B0000;
        a.WriteU32(c.At - 0x59D0, c.V0);
        c.At = 0x800B0000;
        a.WriteU16(c.At - 0x59B0, (ushort)c.V1);
        c.RA = 0x8007FAA8;
        func_8007FCD4(c, m);
        c.RA = 0x8007FAB0;
        func_80080D3C(c, m);
        if (c.V0 != 0)
        {
            c.RA = 0x8007FAC0;
            func_80080C04(c, m);
        }
        c.A0 = 0;
        c.RA = 0x8007FAC8;
        func_80080C9C(c, m);
        c.V0 = 1;
        c.RA = a.ReadU32(c.SP + 0x24);
        c.S4 = a.ReadU32(c.SP + 0x20);
        c.S3 = a.ReadU32(c.SP + 0x1C);
        c.S2 = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
        return;
    }
}
