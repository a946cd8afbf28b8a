/*
 * Two routines each act on an object whose word at offset 88 carries a pending bit (bit 3); when
 * that bit is clear they return 0 in V0 and change nothing. When it is set they clear it, rebuild
 * fields +35 to +112 from a packed byte and a 24-byte record, and call helpers in a fixed order.
 * They then pick a value from record byte 0 and one or two low bits of func_80084DF8's result,
 * optionally call func_8003E7A4, finish with func_8003CBF4, and return 1. Arguments arrive in
 * A0–A3 plus three stack words, following the CpuContext register convention.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Takes the object in A0, a byte base in A1, a pointer to a packed byte in A2, a 16-bit value
    /// in the low half of A3, and three stack words: a mode, a threshold and a base holding a
    /// pointer at +100. A3 is used only when the mode word is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B1BC(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var a = (PSMemory)m;
        // Reserves a 48-byte frame that holds the caller's S0–S6 and RA. The stack arguments sat
        // at caller SP+16..24, so after the decrement they are read at SP+64..72; those reads must
        // stay after this subtraction.
        c.SP -= 48;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        a.WriteU32(c.SP + 28, c.S3);
        a.WriteU32(c.SP + 44, c.RA);
        a.WriteU32(c.SP + 40, c.S6);
        a.WriteU32(c.SP + 36, c.S5);
        a.WriteU32(c.SP + 32, c.S4);
        a.WriteU32(c.SP + 16, c.S0);
        c.V1 = a.ReadU32(c.S1 + 88);
        c.S5 = a.ReadU32(c.SP + 64);
        c.S6 = a.ReadU32(c.SP + 68);
        c.S4 = a.ReadU32(c.SP + 72);
        // Only bit 3 of +88 gates the work. If it is clear, the method skips straight to the
        // epilogue with V0 = 0.
        c.V0 = c.V1 & 8U;
        if (c.V0 == 0) {
            c.S3 = c.A2;
        } else {
            c.S3 = c.A2;
            // The masks are ~8 and ~0x800, which clear bits 3 and 11 of +88. The later mask ~2
            // clears bit 1 of +60. Because bit 3 is cleared, a second call returns 0 unless
            // something sets the bit again.
            c.V0 = 4294967287U;
            c.A0 = a.ReadU32(c.S1 + 60);
            c.V0 = c.V1 & c.V0;
            c.V1 = 4294965247U;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.S1 + 88, c.V0);
            c.V0 = 4294967293U;
            c.A0 = c.A0 & c.V0;
            if (c.S5 != 0) {
                a.WriteU32(c.S1 + 60, c.A0);
            } else {
                a.WriteU32(c.S1 + 60, c.A0);
                // These are three calls on the fields at +8, +16 and +24, each with the same A1
                // and A2. A1 is reloaded before each call because argument registers are not kept
                // across calls, while S0 is.
                c.A0 = c.S1 + 8;
                c.A1 = a.ReadU8(c.S1 + 36);
                c.S0 = c.A3 << 16;
                // Sign-extends the low 16 bits of A3. For example, 0x0001FFFF becomes 0xFFFFFFFF
                // (−1), and 5 stays 5.
                c.S0 = unchecked((uint)(((int)c.S0) >> 16));
                c.A2 = c.S0;
                c.RA = 0x8003B244;
                func_8003E950(c, m);
                c.A1 = a.ReadU8(c.S1 + 36);
                c.A0 = c.S1 + 16;
                c.A2 = c.S0;
                c.RA = 0x8003B254;
                func_8003E950(c, m);
                c.A1 = a.ReadU8(c.S1 + 36);
                c.A0 = c.S1 + 24;
                c.A2 = c.S0;
                c.RA = 0x8003B264;
                func_8003E950(c, m);
            }
            c.A0 = c.S1;
            c.RA = 0x8003B26C;
            func_8003C5B0(c, m);
            // The signed byte at +35 indexes from A1's base: a value of 0xFF reads S2 + 17. It
            // must be read here, before +35 is zeroed further down.
            c.V0 = (uint)(sbyte)a.ReadU8(c.S1 + 35);
            c.V0 = c.S2 + c.V0;
            c.A0 = a.ReadU8(c.V0 + 18);
            a.WriteU16(c.S1 + 102, (ushort)c.A0);
            c.V0 = a.ReadU32(c.S4 + 100);
            c.V1 = a.ReadU32(c.V0 + 8);
            // Multiplies the index by 24 (×3, then <<3) to select a 24-byte record from the array
            // whose pointer is at +8 of the block at S4+100. Index 5 gives offset 120.
            c.V0 = c.A0 << 1;
            c.V0 += c.A0;
            c.V0 = c.V0 << 3;
            c.S0 = c.V1 + c.V0;
            c.V0 = a.ReadU8(c.S3);
            // Splits the packed byte: bits 3–5 go to +36 and bits 0–2 go to +104. For example,
            // 0x1A (26) stores 3 and 2, so both fields lie in 0..7.
            c.V0 = c.V0 >> 3;
            c.V0 &= 7U;
            a.WriteU8(c.S1 + 36, (byte)c.V0);
            c.V0 = a.ReadU8(c.S3);
            c.V1 = a.ReadU8(c.S1 + 36);
            c.V0 &= 7U;
            c.V1 = c.V1 << 1;
            a.WriteU16(c.S1 + 104, (ushort)c.V0);
            // Reads a halfword from the table at 0x800A0000 + 3548, indexed by +36 with a 2-byte
            // stride, and stores it at +112.
            c.At = unchecked((uint)((int)0x800A0000));
            c.At += c.V1;
            c.V0 = a.ReadU16(c.At + 3548);
            a.WriteU16(c.S1 + 106, (ushort)0);
            a.WriteU8(c.S1 + 35, (byte)0);
            a.WriteU16(c.S1 + 112, (ushort)c.V0);
            c.V0 = a.ReadU8(c.S0 + 1);
            c.V1 = a.ReadU8(c.S1 + 36);
            c.V0 = c.V0 >> 3;
            c.V0 &= 7U;
            // Sets +37 to 0 when +36 equals bits 3–5 of record byte 1, and to 1 otherwise. +37
            // later picks an 8-byte group in the record.
            if (c.V1 != c.V0) {
                c.V0 = 1U;
            } else {
                c.V0 = 1U;
                a.WriteU8(c.S1 + 37, (byte)0);
                goto skip_0;
            }
            a.WriteU8(c.S1 + 37, (byte)c.V0);
          skip_0:
            c.A0 = c.S4;
            c.A1 = c.S1;
            c.RA = 0x8003B310;
            // Runs with the seventh argument in A0 and the object in A1, after every field above
            // has been written.
            func_8003F62C(c, m);
            if (c.S5 == 0) {
                // Record byte 0 chooses the base for A1. Below 2, bit 7 of record byte 1 selects
                // 0x463D7 or 0x70000. Exactly 2 gives 0xB0000. Any higher value gives 0xE0000.
                c.V1 = a.ReadU8(c.S0 + 0);
                c.V0 = (int)c.V1 < 2 ? 1U : 0U;
                if (c.V0 == 0) {
                    c.V0 = 2U;
                } else {
                    c.V0 = 2U;
                    c.V0 = a.ReadU8(c.S0 + 1);
                    c.V0 &= 128U;
                    if (c.V0 != 0) {
                        c.RA = 0x8003B348;
                        // Only bit 0 of func_80084DF8's V0 is kept, adding 0 or 0x10000. With the
                        // 0x463D7 base, A1 becomes 0x463D7 or 0x563D7.
                        func_80084DF8(c, m);
                        c.V1 = 262144U;
                        c.V1 = c.V1 | 25559U;
                        c.V0 &= 1U;
                        c.V0 = c.V0 << 16;
                        c.A1 = c.V0 + c.V1;
                        goto skip_1;
                    }
                    c.RA = 0x8003B368;
                    func_80084DF8(c, m);
                    c.V0 &= 1U;
                    c.V0 = c.V0 << 16;
                    c.V1 = 458752U;
                    c.A1 = c.V0 + c.V1;
                    goto skip_1;
                }
                if (c.V1 == c.V0) {
                    c.RA = 0x8003B38C;
                    func_80084DF8(c, m);
                    c.V0 &= 1U;
                    c.V0 = c.V0 << 16;
                    c.V1 = 720896U;
                    c.A1 = c.V0 + c.V1;
                } else {
                    c.V0 = (int)c.V1 < 3 ? 1U : 0U;
                    if (c.V0 == 0) {
                        c.RA = 0x8003B3B4;
                        func_80084DF8(c, m);
                        // Here bit 1 of the result is subtracted as 0 or 0x20000, so A1 becomes
                        // 0xE0000 or 0xC0000.
                        c.V0 &= 2U;
                        c.V0 = c.V0 << 16;
                        c.V1 = 917504U;
                        c.A1 = c.V1 - c.V0;
                    } else {
                        c.A1 = 458752U;
                    }
                }
              skip_1:
                c.A0 = c.S1;
                // With the mode word zero, func_8003E7A4 is called unconditionally with A2 = 2621.
                c.A2 = 2621U;
            } else {
                c.V1 = a.ReadU8(c.S0 + 0);
                c.V0 = (int)c.V1 < 2 ? 1U : 0U;
                if (c.V0 == 0) {
                    c.V0 = 2U;
                } else {
                    c.V0 = 2U;
                    c.V0 = a.ReadU8(c.S0 + 1);
                    c.V0 &= 128U;
                    if (c.V0 != 0) {
                        c.RA = 0x8003B408;
                        func_80084DF8(c, m);
                        c.V1 = 262144U;
                        c.V1 = c.V1 | 25559U;
                        c.V0 &= 1U;
                        c.V0 = c.V0 << 16;
                        c.A1 = c.V0 + c.V1;
                        goto skip_2;
                    }
                    c.RA = 0x8003B428;
                    func_80084DF8(c, m);
                    c.V0 &= 1U;
                    c.V0 = c.V0 << 16;
                    c.V1 = 458752U;
                    c.A1 = c.V0 + c.V1;
                    goto skip_2;
                }
                if (c.V1 != c.V0) {
                    c.V0 = (int)c.V1 < 3 ? 1U : 0U;
                } else {
                    c.V0 = (int)c.V1 < 3 ? 1U : 0U;
                    c.RA = 0x8003B44C;
                    func_80084DF8(c, m);
                    c.V0 &= 1U;
                    c.V0 = c.V0 << 16;
                    c.V1 = 720896U;
                    c.A1 = c.V0 + c.V1;
                    goto skip_2;
                }
                if (c.V0 != 0) {
                    c.A1 = 458752U;
                } else {
                    c.A1 = 458752U;
                    c.RA = 0x8003B470;
                    func_80084DF8(c, m);
                    c.V0 &= 2U;
                    c.V0 = c.V0 << 16;
                    c.V1 = 917504U;
                    c.A1 = c.V1 - c.V0;
                }
              skip_2:
                c.V0 = (int)c.S6 < (int)c.A1 ? 1U : 0U;
                if (c.V0 != 0) {
                    c.A0 = c.S1;
                    goto skip_3;
                }
                c.A0 = c.S1;
                c.A2 = 3932U;
            }
            c.RA = 0x8003B498;
            func_8003E7A4(c, m);
          skip_3:
            c.V0 = a.ReadU8(c.S1 + 37);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 104);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.S0;
            c.V1 = c.V1 << 1;
            c.V0 += c.V1;
            c.V1 = a.ReadU16(c.V0 + 2);
            c.V0 = a.ReadU32(c.S4 + 100);
            c.T0 = a.ReadU32(c.V0 + 4);
            // Multiplies that halfword by 36 (×9, then <<2) to select a 36-byte entry from the
            // array at +4 of the block at S4+100. Index 3 gives offset 108.
            c.A1 = c.V1 << 3;
            c.A1 += c.V1;
            c.A1 = c.A1 << 2;
            c.V0 = a.ReadU8(c.S1 + 36);
            c.V0 = c.V0 << 2;
            // The table at 0x80090000 + 30068 has 4-byte entries, each holding two signed
            // halfwords. It is indexed by +36 and passed as A2 and A3.
            c.At = unchecked((uint)((int)0x80090000));
            c.At += c.V0;
            c.A2 = (uint)(short)a.ReadU16(c.At + 30068);
            c.At = unchecked((uint)((int)0x80090000));
            c.At += c.V0;
            c.A3 = (uint)(short)a.ReadU16(c.At + 30070);
            c.A0 = c.S1;
            c.A1 = c.T0 + c.A1;
            c.RA = 0x8003B4FC;
            func_8003CBF4(c, m);
            c.V0 = 1U;
            goto skip_4;
        }
        c.V0 = 0U;
      skip_4:
        c.RA = a.ReadU32(c.SP + 44);
        c.S6 = a.ReadU32(c.SP + 40);
        c.S5 = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP += 48;
    }

    /// <summary>
    /// Same gate and field rebuild as func_8003B1BC, with the object in S0, the byte base in S4,
    /// the packed-byte pointer in S3 and the three stack words in S5, S6 and S2. A3 is not read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B534(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP -= 48;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A1;
        a.WriteU32(c.SP + 28, c.S3);
        a.WriteU32(c.SP + 44, c.RA);
        a.WriteU32(c.SP + 40, c.S6);
        a.WriteU32(c.SP + 36, c.S5);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        c.V1 = a.ReadU32(c.S0 + 88);
        c.S5 = a.ReadU32(c.SP + 64);
        c.S6 = a.ReadU32(c.SP + 68);
        c.S2 = a.ReadU32(c.SP + 72);
        c.V0 = c.V1 & 8U;
        if (c.V0 == 0) {
            c.S3 = c.A2;
        } else {
            c.S3 = c.A2;
            c.V0 = 4294967287U;
            // Clears bits 3 and 11 of +88 and bit 1 of +60. Unlike func_8003B1BC, the +60 write
            // does not depend on the mode word.
            c.A1 = a.ReadU32(c.S0 + 60);
            c.V0 = c.V1 & c.V0;
            c.V1 = 4294965247U;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.S0 + 88, c.V0);
            c.V0 = 4294967293U;
            c.A1 = c.A1 & c.V0;
            a.WriteU32(c.S0 + 60, c.A1);
            c.RA = 0x8003B5A4;
            // A0 still holds the object from entry, since nothing has overwritten it.
            func_8003C5B0(c, m);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 35);
            c.V0 = c.S4 + c.V0;
            c.A0 = a.ReadU8(c.V0 + 18);
            a.WriteU16(c.S0 + 102, (ushort)c.A0);
            c.V0 = a.ReadU32(c.S2 + 100);
            c.V1 = a.ReadU32(c.V0 + 8);
            c.V0 = c.A0 << 1;
            c.V0 += c.A0;
            c.V0 = c.V0 << 3;
            c.S1 = c.V1 + c.V0;
            c.V0 = a.ReadU8(c.S3);
            c.V0 = c.V0 >> 3;
            c.V0 &= 7U;
            a.WriteU8(c.S0 + 36, (byte)c.V0);
            c.V0 = a.ReadU8(c.S3);
            c.V1 = a.ReadU8(c.S0 + 36);
            c.V0 &= 7U;
            c.V1 = c.V1 << 1;
            a.WriteU16(c.S0 + 104, (ushort)c.V0);
            c.At = unchecked((uint)((int)0x800A0000));
            c.At += c.V1;
            c.V0 = a.ReadU16(c.At + 3548);
            a.WriteU16(c.S0 + 106, (ushort)0);
            a.WriteU8(c.S0 + 35, (byte)0);
            a.WriteU16(c.S0 + 112, (ushort)c.V0);
            c.V0 = a.ReadU8(c.S1 + 1);
            c.V1 = a.ReadU8(c.S0 + 36);
            c.V0 = c.V0 >> 3;
            c.V0 &= 7U;
            if (c.V1 != c.V0) {
                c.V0 = 1U;
            } else {
                c.V0 = 1U;
                a.WriteU8(c.S0 + 37, (byte)0);
                goto skip_0;
            }
            a.WriteU8(c.S0 + 37, (byte)c.V0);
          skip_0:
            c.A0 = c.S2;
            c.A1 = c.S0;
            c.RA = 0x8003B648;
            // Calls func_8003F374 instead of func_8003F62C, again with the seventh argument and
            // the object.
            func_8003F374(c, m);
            c.V0 = a.ReadU8(c.S0 + 37);
            // +37 chooses the halfword at record + 18 (when 0) or record + 20 (when 1) as the
            // 36-byte entry index. S4 is reused for the entry address because the byte base is no
            // longer needed.
            if (c.V0 == 0) {
                c.A0 = a.ReadU16(c.S1 + 18);
            } else {
                c.A0 = a.ReadU16(c.S1 + 20);
            }
            c.V0 = a.ReadU32(c.S2 + 100);
            c.V1 = a.ReadU32(c.V0 + 4);
            c.V0 = c.A0 << 3;
            c.V0 += c.A0;
            c.V0 = c.V0 << 2;
            // A nonzero mode word jumps to the threshold path further down. A zero mode word first
            // writes +8 and +12.
            if (c.S5 != 0) {
                c.S4 = c.V1 + c.V0;
            } else {
                c.S4 = c.V1 + c.V0;
                c.V0 = a.ReadU8(c.S0 + 36);
                c.V1 = a.ReadU8(c.S0 + 36);
                c.V0 = c.V0 << 2;
                c.At = unchecked((uint)((int)0x80090000));
                c.At += c.V0;
                c.A0 = (uint)(short)a.ReadU16(c.At + 30068);
                c.V1 = c.V1 << 2;
                c.V0 = c.A0 << 3;
                c.V0 -= c.A0;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S0 + 8, c.V0);
                c.At = unchecked((uint)((int)0x80090000));
                c.At += c.V1;
                c.V1 = (uint)(short)a.ReadU16(c.At + 30070);
                c.V0 = c.V1 << 3;
                c.V0 -= c.V1;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S0 + 12, c.V0);
                c.V1 = a.ReadU8(c.S1 + 0);
                c.V0 = (int)c.V1 < 2 ? 1U : 0U;
                if (c.V0 == 0) {
                    c.V0 = 2U;
                } else {
                    c.V0 = 2U;
                    c.V0 = a.ReadU8(c.S1 + 1);
                    c.V0 &= 128U;
                    if (c.V0 != 0) {
                        c.RA = 0x8003B704;
                        func_80084DF8(c, m);
                        c.V1 = 262144U;
                        c.V1 = c.V1 | 25559U;
                        c.V0 &= 1U;
                        c.V0 = c.V0 << 16;
                        c.A1 = c.V0 + c.V1;
                        goto skip_1;
                    }
                    c.RA = 0x8003B724;
                    func_80084DF8(c, m);
                    c.V0 &= 1U;
                    c.V0 = c.V0 << 16;
                    c.V1 = 458752U;
                    c.A1 = c.V0 + c.V1;
                    goto skip_1;
                }
                if (c.V1 == c.V0) {
                    c.RA = 0x8003B748;
                    func_80084DF8(c, m);
                    c.V0 &= 1U;
                    c.V0 = c.V0 << 16;
                    c.V1 = 720896U;
                    c.A1 = c.V0 + c.V1;
                } else {
                    c.V0 = (int)c.V1 < 3 ? 1U : 0U;
                    if (c.V0 == 0) {
                        c.RA = 0x8003B770;
                        func_80084DF8(c, m);
                        c.V0 &= 2U;
                        c.V0 = c.V0 << 16;
                        c.V1 = 917504U;
                        c.A1 = c.V1 - c.V0;
                    } else {
                        c.A1 = 458752U;
                    }
                }
              skip_1:
                c.A0 = c.S0;
                c.A2 = 2621U;
                // Jumps to the shared call, so with the mode word zero func_8003E7A4 is always
                // called, with A2 = 2621.
                goto skip_3;
            }
            c.V1 = a.ReadU8(c.S1 + 0);
            c.V0 = (int)c.V1 < 2 ? 1U : 0U;
            if (c.V0 == 0) {
                c.V0 = 2U;
            } else {
                c.V0 = 2U;
                c.V0 = a.ReadU8(c.S1 + 1);
                c.V0 &= 128U;
                if (c.V0 != 0) {
                    c.RA = 0x8003B7C4;
                    func_80084DF8(c, m);
                    c.V1 = 262144U;
                    c.V1 = c.V1 | 25559U;
                    c.V0 &= 1U;
                    c.V0 = c.V0 << 16;
                    c.A1 = c.V0 + c.V1;
                    goto skip_2;
                }
                c.RA = 0x8003B7E4;
                func_80084DF8(c, m);
                c.V0 &= 1U;
                c.V0 = c.V0 << 16;
                c.V1 = 458752U;
                c.A1 = c.V0 + c.V1;
                goto skip_2;
            }
            if (c.V1 != c.V0) {
                c.V0 = (int)c.V1 < 3 ? 1U : 0U;
            } else {
                c.V0 = (int)c.V1 < 3 ? 1U : 0U;
                c.RA = 0x8003B808;
                func_80084DF8(c, m);
                c.V0 &= 1U;
                c.V0 = c.V0 << 16;
                c.V1 = 720896U;
                c.A1 = c.V0 + c.V1;
                goto skip_2;
            }
            if (c.V0 != 0) {
                c.A1 = 458752U;
            } else {
                c.A1 = 458752U;
                c.RA = 0x8003B82C;
                func_80084DF8(c, m);
                c.V0 &= 2U;
                c.V0 = c.V0 << 16;
                c.V1 = 917504U;
                c.A1 = c.V1 - c.V0;
            }
          skip_2:
            c.V0 = (int)c.S6 < (int)c.A1 ? 1U : 0U;
            if (c.V0 != 0) {
                c.A0 = c.S0;
                goto skip_4;
            }
            c.A0 = c.S0;
            c.A2 = 3932U;
          skip_3:
            c.RA = 0x8003B854;
            func_8003E7A4(c, m);
          skip_4:
            c.V0 = a.ReadU8(c.S0 + 36);
            c.V0 = c.V0 << 2;
            c.At = unchecked((uint)((int)0x80090000));
            c.At += c.V0;
            c.A2 = (uint)(short)a.ReadU16(c.At + 30068);
            c.At = unchecked((uint)((int)0x80090000));
            c.At += c.V0;
            c.A3 = (uint)(short)a.ReadU16(c.At + 30070);
            c.A0 = c.S0;
            c.A1 = c.S4;
            c.RA = 0x8003B884;
            func_8003CBF4(c, m);
            c.V0 = 1U;
            goto skip_5;
        }
        // The gate was clear, so V0 = 0 and nothing in the object was modified.
        c.V0 = 0U;
      skip_5:
        c.RA = a.ReadU32(c.SP + 44);
        c.S6 = a.ReadU32(c.SP + 40);
        c.S5 = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP += 48;
    }
}
