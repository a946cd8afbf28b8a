/*
 * Places an object (the A1 pointer) into a slot found through the owner (A0) and keeps it linked
 * into that slot's list. The owner's +100 pointer leads to a table of 24-byte entries and a table
 * of 36-byte slot records. func_8003E9F4 picks a column from func_80084DF8's result, falling back
 * to the first slot not marked 65535. It then offsets the start position by a distance, sets up
 * motion and caps it. func_8003EF70 places the object at an explicit row and column with no offset
 * and pushes it at the head of the slot's list. Both fill +36, +37, +102 and +104, which
 * func_8003F1B4 reads back to find the slot again and insert the object in order.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
public static partial class Courier_Crisis_game {
    /// <summary>
    /// Arguments: A0 owner, A1 object, A2 entry index, A3 row, and a fifth word read at SP+80 after
    /// the 64-byte frame (the caller's SP+16), which scales the start offset. S0-S7 and RA are
    /// saved in the frame and restored at the end, so callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E9F4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64u;
        a.WriteU32(c.SP + 36u, c.S3);
        c.S3 = a.ReadU32(c.SP + 80u);
        a.WriteU32(c.SP + 44u, c.S5);
        c.S5 = c.A0;
        a.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A1;
        a.WriteU32(c.SP + 52u, c.S7);
        c.S7 = c.A2;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A3;
        a.WriteU32(c.SP + 56u, c.RA);
        a.WriteU32(c.SP + 48u, c.S6);
        a.WriteU32(c.SP + 40u, c.S4);
        a.WriteU32(c.SP + 24u, c.S0);
        // Table entries reached through owner+100 then +8 are 24 bytes, because index*2+index then
        // *8 gives index*24; index 5 lands 120 bytes in. Byte 0 is a count, byte 1 packs two 3-bit
        // selectors, and from byte 2 each row takes 8 bytes of four halfword slot ids.
        c.V0 = a.ReadU32(c.S5 + 100u);
        c.V1 = a.ReadU32(c.V0 + 8u);
        c.V0 = c.S7 << 1;
        c.V0 = c.V0 + c.S7;
        c.V0 = c.V0 << 3;
        c.S4 = c.V1 + c.V0;
        c.S0 = a.ReadU8(c.S4);
        // The column is func_80084DF8's result ANDed with count minus 1; with count 4 the mask is
        // 3, so the column is 0..3.
        c.S0 = c.S0 - 1u;
        c.RA = 2147740248u;
        func_80084DF8(c, m);
        c.V0 = c.V0 & c.S0;
        // The row goes to +37 and the column to +104; the column is read back sign-extended for
        // the slot lookup.
        a.WriteU8(c.S2 + 37u, (byte)(c.S1 & 255u));
        c.S1 = c.S1 & 255u;
        a.WriteU16(c.S2 + 104u, (ushort)c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.S2 + 104u);
        // Slot id address = entry + 2 + row*8 + column*2; for row 1 and column 3 that is entry+16.
        c.S1 = c.S1 << 3;
        c.S1 = c.S1 + c.S4;
        c.S1 = c.S1 + 2u;
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 + c.S1;
        // Records reached through owner+100 then +4 are 36 bytes (id*8+id, then *4), so id 10 sits
        // 360 bytes in. S6 keeps this record for the position reads and for func_8003CEA4 later.
        c.V0 = a.ReadU32(c.S5 + 100u);
        c.V1 = a.ReadU16(c.V1);
        c.A0 = a.ReadU32(c.V0 + 4u);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.S6 = c.A0 + c.V0;
        c.V1 = a.ReadU16(c.S6 + 12u);
        c.V0 = 65535u;
        // A record whose halfword at +12 is 65535 is skipped: columns are rescanned from 0 and the
        // first record not so marked wins. If every column is marked, S6 and +104 stay at the last
        // column tried. With a count of 0 the first pick stands.
        if (c.V1 == c.V0) {
            c.V0 = a.ReadU8(c.S4);
            if (c.V0 == 0u) {
                c.A1 = 0u;
            } else {
                c.A1 = 0u;
                c.A2 = 65535u;
                c.V0 = c.A1 << 16;
                while(true) {
                    Interrupts.Poll(c, m);
                    // A1<<16 followed by an arithmetic >>15 yields the column sign-extended from
                    // 16 bits and doubled, which is its halfword offset within the row.
                    c.V0 = (uint)((int)c.V0 >> 15);
                    c.V0 = c.V0 + c.S1;
                    a.WriteU16(c.S2 + 104u, (ushort)c.A1);
                    c.A0 = a.ReadU32(c.S5 + 100u);
                    c.V1 = a.ReadU16(c.V0);
                    c.A0 = a.ReadU32(c.A0 + 4u);
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.S6 = c.A0 + c.V0;
                    c.V0 = a.ReadU16(c.S6 + 12u);
                    if (c.V0 != c.A2) {
                        goto L;
                    }
                    c.V0 = a.ReadU8(c.S4);
                    c.A1 = c.A1 + 1u;
                    c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = c.A1 << 16;
                }
                c.V0 = c.A1 << 16;
            }
        }
        L:
        c.V0 = a.ReadU8(c.S2 + 37u);
        // Row 0 takes bits 3-5 of entry byte 1 as the selector, and any other row takes bits 0-2.
        // For byte 1 = 26, row 0 gets 3 and other rows get 2.
        if (c.V0 == 0u) {
            c.V0 = a.ReadU8(c.S4 + 1u);
            c.V0 = c.V0 >> 3;
        } else {
            c.V0 = a.ReadU8(c.S4 + 1u);
        }
        c.A0 = c.V0 & 7u;
        // S3 becomes 720*arg+180 from the stack argument. The steps are arg*3, then *16 minus that
        // gives 45*arg, then *16 and +180. So arg 1 gives 900 and arg 0 gives 180.
        c.V0 = c.S3 << 1;
        c.V0 = c.V0 + c.S3;
        c.V1 = c.V0 << 4;
        a.WriteU8(c.S2 + 36u, (byte)c.A0);
        c.A0 = c.A0 << 2;
        // The fixed table at this base+30068 holds two signed halfwords per selector, 4 bytes
        // each. The first scales the distance added to +64 and the one at +30070 scales the
        // distance added to +72. +68 is taken from the record unchanged.
        c.At = 2148073472u;
        c.At = c.At + c.A0;
        c.A0 = (uint)(short)a.ReadU16(c.At + 30068u);
        c.V1 = c.V1 - c.V0;
        c.S3 = c.V1 << 4;
        c.S3 = c.S3 + 180u;
        long cs = (long)(int)c.A0 * (long)(int)c.S3;
        c.LO = (uint)cs;
        c.HI = (uint)(cs >> 32);
        c.V0 = (uint)(short)a.ReadU16(c.S6 + 22u);
        c.V1 = a.ReadU8(c.S2 + 36u);
        c.T0 = c.LO;
        c.V0 = c.V0 + c.T0;
        c.V0 = c.V0 << 16;
        // Each position is the record's signed halfword (+22, +24, +26) plus the offset, shifted
        // left 16. A record value of 100 with factor 1 and distance 900 stores 1000<<16.
        a.WriteU32(c.S2 + 64u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S6 + 24u);
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S2 + 68u, c.V0);
        c.At = 2148073472u;
        c.At = c.At + c.V1;
        c.V0 = (uint)(short)a.ReadU16(c.At + 30070u);
        long dw = (long)(int)c.V0 * (long)(int)c.S3;
        c.LO = (uint)dw;
        c.HI = (uint)(dw >> 32);
        c.V1 = a.ReadU8(c.S2 + 36u);
        c.V0 = (uint)(short)a.ReadU16(c.S6 + 26u);
        c.V1 = c.V1 << 1;
        c.T0 = c.LO;
        c.V0 = c.V0 + c.T0;
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S2 + 72u, c.V0);
        // +112 gets a halfword from a second fixed table indexed by selector*2, and +172 gets a
        // word read from a fixed address.
        c.At = 2148139008u;
        c.At = c.At + c.V1;
        c.V1 = a.ReadU16(c.At + 3548u);
        c.V0 = 2148139008u;
        c.V0 = a.ReadU32(c.V0 + 5084u);
        c.A0 = c.S2;
        // +38, +40, +88 and +106 are cleared, and +102 keeps the entry index so func_8003F1B4 can
        // locate the slot again.
        a.WriteU16(c.S2 + 106u, (ushort)0u);
        a.WriteU16(c.S2 + 102u, (ushort)c.S7);
        a.WriteU16(c.S2 + 38u, (ushort)0u);
        a.WriteU16(c.S2 + 40u, (ushort)0u);
        a.WriteU32(c.S2 + 88u, 0u);
        a.WriteU32(c.S2 + 172u, c.V0);
        a.WriteU16(c.S2 + 112u, (ushort)c.V1);
        c.RA = 2147740664u;
        func_8003E91C(c, m);
        // After func_8003E91C, +88 is cleared again and +60 is ANDed with 4294967169. That mask
        // keeps bit 0 and bits 7 and up, and clears bits 1-6.
        c.V1 = a.ReadU32(c.S2 + 60u);
        c.A0 = a.ReadU32(c.S2 + 116u);
        c.V0 = 4294967169u;
        a.WriteU32(c.S2 + 88u, 0u);
        c.V1 = c.V1 & c.V0;
        // A nonzero word at +116 is passed in A0 to func_80014338 and then zeroed. func_8004112C
        // then gets the signed halfword at +168, and func_80013F88 gets 3 and the current +116.
        if (c.A0 == 0u) {
            a.WriteU32(c.S2 + 60u, c.V1);
        } else {
            a.WriteU32(c.S2 + 60u, c.V1);
            c.RA = 2147740700u;
            func_80014338(c, m);
            a.WriteU32(c.S2 + 116u, 0u);
        }
        c.A1 = (uint)(short)a.ReadU16(c.S2 + 168u);
        c.A0 = c.S2;
        c.RA = 2147740716u;
        func_8004112C(c, m);
        c.A1 = a.ReadU32(c.S2 + 116u);
        c.A0 = 3u;
        c.RA = 2147740728u;
        func_80013F88(c, m);
        // func_8003F1B4 links the object into the chosen record's list, using the +36, +37, +102
        // and +104 fields set above.
        c.A0 = c.S5;
        c.A1 = c.S2;
        c.RA = 2147740740u;
        func_8003F1B4(c, m);
        // The second argument to func_8003E7A4 depends on the count. Below 2 it is 287703 or
        // 353239 when byte 1 bit 7 is set, otherwise 458752 or 524288. Exactly 2 gives 720896 or
        // 786432, and 3 or more gives 917504 or 786432. Bit 0 of func_80084DF8's result (bit 1 for
        // count 3+) picks the second value.
        c.V1 = a.ReadU8(c.S4);
        c.V0 = (uint)(c.V1 < 2u ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 2u;
        } else {
            c.V0 = 2u;
            c.V0 = a.ReadU8(c.S4 + 1u);
            c.V0 = c.V0 & 128u;
            if (c.V0 != 0u) {
                c.RA = 2147740788u;
                func_80084DF8(c, m);
                c.V1 = 262144u;
                c.V1 = c.V1 | 25559u;
                c.V0 = c.V0 & 1u;
                c.V0 = c.V0 << 16;
                c.A1 = c.V0 + c.V1;
                goto L0;
            }
            c.RA = 2147740820u;
            func_80084DF8(c, m);
            c.V0 = c.V0 & 1u;
            c.V0 = c.V0 << 16;
            c.V1 = 458752u;
            c.A1 = c.V0 + c.V1;
            goto L0;
        }
        if (c.V1 != c.V0) {
            c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
        } else {
            c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
            c.RA = 2147740856u;
            func_80084DF8(c, m);
            c.V0 = c.V0 & 1u;
            c.V0 = c.V0 << 16;
            c.V1 = 720896u;
            c.A1 = c.V0 + c.V1;
            goto L0;
        }
        if (c.V0 != 0u) {
            c.A1 = 458752u;
        } else {
            c.A1 = 458752u;
            c.RA = 2147740892u;
            func_80084DF8(c, m);
            c.V0 = c.V0 & 2u;
            c.V0 = c.V0 << 16;
            c.V1 = 917504u;
            c.A1 = c.V1 - c.V0;
        }
        L0:
        c.A0 = c.S2;
        // func_8003E7A4 receives the object, the value chosen above and 2621.
        c.A2 = 2621u;
        c.RA = 2147740920u;
        func_8003E7A4(c, m);
        // If bit 2 (value 4) of +88 is set once func_8003E7A4 returns, everything up to the
        // epilogue is skipped.
        c.V0 = a.ReadU32(c.S2 + 88u);
        c.V0 = c.V0 & 4u;
        if (c.V0 != 0u) {
            c.A0 = 3u;
        } else {
            c.A0 = 3u;
            // Otherwise +8 advances by 3*(+16 + +24) and +12 by 3*(+20 + +28), keeping the low 32
            // bits of each signed product.
            c.V0 = a.ReadU32(c.S2 + 24u);
            c.V1 = a.ReadU32(c.S2 + 16u);
            c.V0 = c.V0 + c.V1;
            long h = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)h;
            c.HI = (uint)(h >> 32);
            c.V0 = a.ReadU32(c.S2 + 28u);
            c.V1 = a.ReadU32(c.S2 + 20u);
            c.A1 = c.LO;
            c.V0 = c.V0 + c.V1;
            long ai = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)ai;
            c.HI = (uint)(ai >> 32);
            c.V0 = a.ReadU32(c.S2 + 8u);
            c.V1 = a.ReadU32(c.S2 + 12u);
            c.A0 = c.S2;
            c.V0 = c.V0 + c.A1;
            a.WriteU32(c.S2 + 8u, c.V0);
            c.T1 = c.LO;
            c.V1 = c.V1 + c.T1;
            a.WriteU32(c.S2 + 12u, c.V1);
            c.RA = 2147741020u;
            // S1 takes func_8003E218's result and S0 takes func_8003E2B0's; both are compared
            // signed against the limit at +44.
            func_8003E218(c, m);
            c.S1 = c.V0;
            c.A0 = c.S2;
            c.RA = 2147741032u;
            func_8003E2B0(c, m);
            c.V1 = a.ReadU32(c.S2 + 44u);
            c.S0 = c.V0;
            c.V0 = (uint)((int)c.V1 < (int)c.S1 ? 1 : 0);
            // The reset block runs when S1 is above +44 with S0 non-negative, or when S1 is below
            // +44 with S0 negative. Every other case goes straight to the cap check with A1 =
            // 1900544.
            if (c.V0 == 0u || (int)c.S0 < 0) {
                c.V0 = (uint)((int)c.S1 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A1 = 1900544u;
                    goto L1;
                }
                c.A1 = 1900544u;
                if ((int)c.S0 >= 0) {
                    c.V0 = (uint)((int)c.A1 < (int)c.S1 ? 1 : 0);
                    goto L2;
                }
                c.V0 = (uint)((int)c.A1 < (int)c.S1 ? 1 : 0);
            }
            // Reset zeroes the rate words +16 to +28 and rebuilds +8 and +12 as +44 times the
            // selector's two factors. S1 takes +44 and S0 becomes 0, and a zero +44 also calls
            // func_8003E91C.
            c.V0 = a.ReadU8(c.S2 + 36u);
            a.WriteU32(c.S2 + 20u, 0u);
            a.WriteU32(c.S2 + 16u, 0u);
            a.WriteU32(c.S2 + 28u, 0u);
            a.WriteU32(c.S2 + 24u, 0u);
            c.V0 = c.V0 << 2;
            c.At = 2148073472u;
            c.At = c.At + c.V0;
            c.V1 = (uint)(short)a.ReadU16(c.At + 30068u);
            c.V0 = a.ReadU32(c.S2 + 44u);
            long ak = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)ak;
            c.HI = (uint)(ak >> 32);
            c.V0 = a.ReadU8(c.S2 + 36u);
            c.V0 = c.V0 << 2;
            c.T0 = c.LO;
            a.WriteU32(c.S2 + 8u, c.T0);
            c.At = 2148073472u;
            c.At = c.At + c.V0;
            c.V1 = (uint)(short)a.ReadU16(c.At + 30070u);
            c.V0 = a.ReadU32(c.S2 + 44u);
            long fh = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)fh;
            c.HI = (uint)(fh >> 32);
            c.S1 = a.ReadU32(c.S2 + 44u);
            c.S0 = 0u;
            c.T0 = c.LO;
            if (c.S1 != 0u) {
                a.WriteU32(c.S2 + 12u, c.T0);
            } else {
                a.WriteU32(c.S2 + 12u, c.T0);
                c.A0 = c.S2;
                c.RA = 2147741200u;
                func_8003E91C(c, m);
            }
            c.A1 = 1900544u;
            L1:
            c.V0 = (uint)((int)c.A1 < (int)c.S1 ? 1 : 0);
            // 1900544 is 29<<16. When S1 exceeds it, +8 and +12 become 29 times each factor
            // shifted left 16 (v*8-v, *4, +v gives 29v). The rates are zeroed and both S1 and +44
            // are capped at 1900544.
            L2:
            if (c.V0 != 0u) {
                c.V0 = a.ReadU8(c.S2 + 36u);
                c.A0 = a.ReadU8(c.S2 + 36u);
                c.V0 = c.V0 << 2;
                c.At = 2148073472u;
                c.At = c.At + c.V0;
                c.V1 = (uint)(short)a.ReadU16(c.At + 30068u);
                c.A0 = c.A0 << 2;
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S2 + 8u, c.V0);
                c.At = 2148073472u;
                c.At = c.At + c.A0;
                c.V1 = (uint)(short)a.ReadU16(c.At + 30070u);
                c.S1 = 1900544u;
                c.S0 = 0u;
                a.WriteU32(c.S2 + 20u, 0u);
                a.WriteU32(c.S2 + 16u, 0u);
                a.WriteU32(c.S2 + 28u, 0u);
                a.WriteU32(c.S2 + 24u, 0u);
                a.WriteU32(c.S2 + 44u, c.A1);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S2 + 12u, c.V0);
            }
            c.A0 = c.S2;
            c.RA = 2147741340u;
            // A nonzero result from func_8003F748 calls func_8003E91C and forces S0 to 0.
            func_8003F748(c, m);
            if (c.V0 != 0u) {
                c.A0 = c.S2;
                c.RA = 2147741356u;
                func_8003E91C(c, m);
                c.S0 = 0u;
            }
            // With S0 and S1 both 0, func_8003E91C runs if bit 8 (value 256) of +88 is set, and
            // func_8003CEA4 is skipped. In any other case func_8003CEA4 gets the object, the slot
            // record and 3.
            if (c.S0 == 0u) {
                if (c.S1 == 0u) {
                    c.V0 = a.ReadU32(c.S2 + 88u);
                    c.V0 = c.V0 & 256u;
                    if (c.V0 != 0u) {
                        c.A0 = c.S2;
                        c.RA = 2147741404u;
                        func_8003E91C(c, m);
                    }
                }
                if (c.S0 == 0u && c.S1 == 0u) {
                    goto L3;
                }
            }
            c.A0 = c.S2;
            c.A1 = c.S6;
            c.A2 = 3u;
            c.RA = 2147741436u;
            func_8003CEA4(c, m);
            L3:
            c.V0 = a.ReadU32(c.S2 + 60u);
            c.V0 = c.V0 & 24u;
            // When bit 3 or 4 of +60 is set, both bits are cleared if S0 and S1 are both 0 or S0
            // is positive. 4294967279 and 4294967287 each clear one of those bits.
            if (c.V0 != 0u) {
                if (c.S1 == 0u && c.S0 == 0u || (int)c.S0 > 0) {
                    c.V0 = a.ReadU32(c.S2 + 60u);
                    c.V1 = 4294967279u;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = 4294967287u;
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32(c.S2 + 60u, c.V0);
                }
            }
        }
        // Restores the saved registers and releases the 64-byte frame.
        c.RA = a.ReadU32(c.SP + 56u);
        c.S7 = a.ReadU32(c.SP + 52u);
        c.S6 = a.ReadU32(c.SP + 48u);
        c.S5 = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }
    /// <summary>
    /// Places the object (A1) at an explicit slot. The arguments are A0 owner, A2 entry index, A3
    /// column, and a row halfword read from the caller's stack (SP+48 inside the 32-byte frame).
    /// Unlike func_8003E9F4, it neither skips 65535-marked records nor offsets the position, and it
    /// zeroes every motion field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003EF70(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        c.A1 = a.ReadU16(c.SP + 48u);
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        // Entry = owner+100 then +8, plus index*24. The slot id is at entry + 2 + row*8 +
        // column*2, and the record is owner+100 then +4, plus id*36.
        c.V0 = a.ReadU32(c.S2 + 100u);
        c.V1 = a.ReadU32(c.V0 + 8u);
        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 3;
        c.T0 = c.V1 + c.V0;
        a.WriteU16(c.S0 + 104u, (ushort)c.A3);
        c.V1 = c.A1 << 3;
        c.V1 = c.V1 + c.T0;
        c.A3 = c.A3 & 65535u;
        c.A3 = c.A3 << 1;
        c.V1 = c.V1 + c.A3;
        a.WriteU8(c.S0 + 37u, (byte)c.A1);
        c.V0 = a.ReadU32(c.S2 + 100u);
        c.V1 = a.ReadU16(c.V1 + 2u);
        c.A0 = a.ReadU32(c.V0 + 4u);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.A1 = c.A1 & 255u;
        // Row 0 takes bits 3-5 of entry byte 1 as the selector, and any other row takes bits 0-2.
        if (c.A1 != 0u) {
            c.S1 = c.A0 + c.V0;
        } else {
            c.S1 = c.A0 + c.V0;
            c.V0 = a.ReadU8(c.T0 + 1u);
            c.V0 = c.V0 >> 3;
            goto L;
        }
        c.V0 = a.ReadU8(c.T0 + 1u);
        L:
        c.V0 = c.V0 & 7u;
        a.WriteU8(c.S0 + 36u, (byte)c.V0);
        // Position is the record's +22, +24 and +26 halfwords, sign-extended and shifted left 16,
        // with no offset.
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 22u);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 64u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 24u);
        c.V1 = a.ReadU8(c.S0 + 36u);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 68u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 26u);
        c.A0 = a.ReadU32(c.S0 + 116u);
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 << 16;
        a.WriteU32(c.S0 + 72u, c.V0);
        c.At = 2148139008u;
        c.At = c.At + c.V1;
        c.V1 = a.ReadU16(c.At + 3548u);
        c.V0 = 2148139008u;
        c.V0 = a.ReadU32(c.V0 + 5084u);
        // Clears +8 through +28 and +44 so no earlier rate or limit carries over into the new
        // placement.
        a.WriteU16(c.S0 + 106u, (ushort)0u);
        a.WriteU32(c.S0 + 88u, 0u);
        a.WriteU16(c.S0 + 102u, (ushort)c.A2);
        a.WriteU32(c.S0 + 8u, 0u);
        a.WriteU32(c.S0 + 12u, 0u);
        a.WriteU32(c.S0 + 16u, 0u);
        a.WriteU32(c.S0 + 20u, 0u);
        a.WriteU32(c.S0 + 24u, 0u);
        a.WriteU32(c.S0 + 28u, 0u);
        a.WriteU16(c.S0 + 38u, (ushort)0u);
        a.WriteU16(c.S0 + 40u, (ushort)0u);
        a.WriteU32(c.S0 + 44u, 0u);
        a.WriteU32(c.S0 + 172u, c.V0);
        // A nonzero +116 goes to func_80014338 in A0 and is then zeroed, before func_8004112C and
        // func_80013F88 run.
        if (c.A0 == 0u) {
            a.WriteU16(c.S0 + 112u, (ushort)c.V1);
        } else {
            a.WriteU16(c.S0 + 112u, (ushort)c.V1);
            c.RA = 2147741844u;
            func_80014338(c, m);
            a.WriteU32(c.S0 + 116u, 0u);
        }
        c.A1 = (uint)(short)a.ReadU16(c.S0 + 168u);
        c.A0 = c.S0;
        c.RA = 2147741860u;
        func_8004112C(c, m);
        c.A1 = a.ReadU32(c.S0 + 116u);
        c.A0 = 3u;
        c.RA = 2147741872u;
        func_80013F88(c, m);
        // Bit 4 (value 16) of byte 27 at the +116 pointer is set for selector 0 or 3 and cleared
        // for any other selector; 239 is that bit's complement in a byte.
        c.V1 = a.ReadU8(c.S0 + 36u);
        if (c.V1 != 0u) {
            c.V0 = 3u;
            if (c.V1 != c.V0) {
                goto L0;
            }
        }
        c.V1 = a.ReadU32(c.S0 + 116u);
        c.V0 = a.ReadU8(c.V1 + 27u);
        c.V0 = c.V0 | 16u;
        goto L1;
        L0:
        c.V1 = a.ReadU32(c.S0 + 116u);
        c.V0 = a.ReadU8(c.V1 + 27u);
        c.V0 = c.V0 & 239u;
        L1:
        a.WriteU8(c.V1 + 27u, (byte)c.V0);
        // Pushes the object at the head of the record's list. The object's +4 becomes the record
        // and its +0 the old head, record+0 becomes the object, and the old head's +4 then points
        // back at the object.
        a.WriteU32(c.S0 + 4u, c.S1);
        c.V0 = a.ReadU32(c.S1);
        a.WriteU32(c.S0, c.V0);
        a.WriteU32(c.S1, c.S0);
        c.V0 = a.ReadU32(c.S0);
        a.WriteU32(c.V0 + 4u, c.S0);
        // The 16-byte entry at owner+72 + index*16 supplies bytes 4 and 5. Row 0 puts byte 5 in
        // +100 and byte 4 in +98, and other rows swap them.
        c.V0 = a.ReadU8(c.S0 + 37u);
        if (c.V0 == 0u) {
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 102u);
            c.V1 = a.ReadU32(c.S2 + 72u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.V0 + 5u);
            a.WriteU16(c.S0 + 100u, (ushort)c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 102u);
            c.V1 = a.ReadU32(c.S2 + 72u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.V0 + 4u);
            a.WriteU16(c.S0 + 98u, (ushort)c.V0);
        } else {
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 102u);
            c.V1 = a.ReadU32(c.S2 + 72u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.V0 + 4u);
            a.WriteU16(c.S0 + 100u, (ushort)c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 102u);
            c.V1 = a.ReadU32(c.S2 + 72u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.V0 + 5u);
            a.WriteU16(c.S0 + 98u, (ushort)c.V0);
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Links the object (A1) into the list of the record named by its +102, +37 and +104 fields,
    /// with owner A0, repeating func_8003EF70's lookup arithmetic. It also updates the byte 27 flag
    /// at +116 with the same selector rule and refreshes +98 and +100.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F1B4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.A2 = c.A0;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A1;
        a.WriteU32(c.SP + 36u, c.RA);
        a.WriteU32(c.SP + 32u, c.S2);
        a.WriteU32(c.SP + 28u, c.S1);
        c.A1 = a.ReadU32(c.A2 + 100u);
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 102u);
        c.A0 = a.ReadU32(c.A1 + 8u);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.A0 = c.A0 + c.V0;
        c.V0 = a.ReadU8(c.S0 + 37u);
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 104u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU16(c.V0 + 2u);
        c.A0 = a.ReadU32(c.A1 + 4u);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = a.ReadU8(c.S0 + 36u);
        if (c.V1 == 0u) {
            c.S1 = c.A0 + c.V0;
        } else {
            c.S1 = c.A0 + c.V0;
            c.V0 = 3u;
            if (c.V1 != c.V0) {
                goto L0;
            }
        }
        c.V1 = a.ReadU32(c.S0 + 116u);
        c.V0 = a.ReadU8(c.V1 + 27u);
        c.V0 = c.V0 | 16u;
        goto L1;
        L0:
        c.V1 = a.ReadU32(c.S0 + 116u);
        c.V0 = a.ReadU8(c.V1 + 27u);
        c.V0 = c.V0 & 239u;
        L1:
        a.WriteU8(c.V1 + 27u, (byte)c.V0);
        // +98 takes the previous +100, and then +100 gets byte 5 (row 0) or byte 4 (other rows) of
        // the owner+72 entry.
        c.V0 = a.ReadU16(c.S0 + 100u);
        c.V1 = a.ReadU8(c.S0 + 37u);
        if (c.V1 != 0u) {
            a.WriteU16(c.S0 + 98u, (ushort)c.V0);
        } else {
            a.WriteU16(c.S0 + 98u, (ushort)c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 102u);
            c.V1 = a.ReadU32(c.A2 + 72u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.V0 + 5u);
            a.WriteU16(c.S0 + 100u, (ushort)c.V0);
            goto L2;
        }
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 102u);
        c.V1 = a.ReadU32(c.A2 + 72u);
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = a.ReadU8(c.V0 + 4u);
        a.WriteU16(c.S0 + 100u, (ushort)c.V0);
        L2:
        c.A0 = c.S1;
        c.RA = 2147742388u;
        // Based on the record, func_8003F7CC chooses the insert: zero means a plain head push,
        // nonzero an ordered insert.
        func_8003F7CC(c, m);
        if (c.V0 != 0u) {
            c.A0 = c.S0;
            goto L4;
        }
        c.A0 = c.S0;
        a.WriteU32(c.S0 + 4u, c.S1);
        goto L5;
        // Inserts after the cursor. The object's +4 becomes the cursor and its +0 the cursor's
        // successor, cursor+0 becomes the object, and L6 points the successor's +4 back at the
        // object.
        L3:
        Interrupts.Poll(c, m);
        c.V0 = a.ReadU32(c.SP + 16u);
        a.WriteU32(c.S0 + 4u, c.V0);
        c.V1 = a.ReadU32(c.V0);
        a.WriteU32(c.S0, c.V1);
        a.WriteU32(c.V0, c.S0);
        goto L6;
        // The ordered walk starts at the node stored at record+8, kept at SP+16 across calls. S2
        // is func_8003E510's key for the object, and each node's key comes from the same call with
        // A1 = record.
        L4:
        c.V0 = a.ReadU32(c.S1 + 8u);
        c.A1 = c.S1;
        a.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147742452u;
        func_8003E510(c, m);
        c.S2 = c.V0;
        while(true) {
            Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.SP + 16u);
            c.A1 = c.S1;
            c.RA = 2147742468u;
            func_8003E510(c, m);
            // The first node whose key is greater (signed) than S2 gets the object linked after
            // it, so the nodes passed have keys not above S2. When func_8003F7E0 returns zero for
            // the cursor, the walk ends and the object goes to the head; otherwise the cursor
            // follows its +4 link.
            c.V0 = (uint)((int)c.S2 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                goto L3;
            }
            c.A0 = a.ReadU32(c.SP + 16u);
            c.RA = 2147742492u;
            func_8003F7E0(c, m);
            if (c.V0 == 0u) {
                break;
            }
            c.V0 = a.ReadU32(c.SP + 16u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            a.WriteU32(c.SP + 16u, c.V0);
        }
        // The head insert from the walk shares L5 and L6 with the plain push.
        a.WriteU32(c.S0 + 4u, c.S1);
        L5:
        c.V0 = a.ReadU32(c.S1);
        a.WriteU32(c.S0, c.V0);
        a.WriteU32(c.S1, c.S0);
        L6:
        c.V0 = a.ReadU32(c.S0);
        a.WriteU32(c.V0 + 4u, c.S0);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
}
