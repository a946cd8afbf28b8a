/*
 * Clamps the halfwords at A0+4 and A0+6 in place, fills a fixed buffer B at 2148204544 - 13092
 * with command words, passes B to func_8008AE70 and returns 0. When the halfword at +0 and the
 * clamped one at +4 are both multiples of 64, a 6-word list is built. Otherwise a 13-word list in
 * two linked pieces is built, its last three words taken from func_8008AEBC. A1 supplies a 24-bit
 * value and a top bit used by both lists.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008A6C8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 64;
            c.T0 = c.A0;
            a.WriteU32(c.SP + 56, c.RA);
            a.WriteU32(c.SP + 52, c.S1);
            a.WriteU32(c.SP + 48, c.S0);
            // Clamps to 0..limit-1, with the limit read at 2148139008 - 20132 (- 20130 for +6).
            // With a limit of 320, 400 becomes 319 and -5 becomes 0.
            c.A0 = (uint)(short)a.ReadU16(c.T0 + 4);
            c.T1 = c.A1;
            if((int)c.A0 < 0) {
                c.A1 = c.A0;
            } else {
                c.A1 = c.A0;
                c.V0 = 2148139008;
                c.V0 = (uint)(short)a.ReadU16(c.V0 - 20132);
                c.V1 = c.V0;
                c.V0 = c.V0 - 1;
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if(c.V0 != 0) {
                    c.V0 = c.V1 - 1;
                    goto L0x8008A730;
                }
                c.V0 = c.V1 - 1;
                c.V0 = c.A1;
                goto L0x8008A730;
            }
            c.V0 = 0;
        L0x8008A730:
            c.A1 = (uint)(short)a.ReadU16(c.T0 + 6);
            a.WriteU16(c.T0 + 4, (ushort)c.V0);
            if((int)c.A1 < 0) {
                c.A0 = c.A1;
            } else {
                c.A0 = c.A1;
                c.V0 = 2148139008;
                c.V0 = (uint)(short)a.ReadU16(c.V0 - 20130);
                c.V1 = c.V0;
                c.V0 = c.V0 - 1;
                c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                if(c.V0 != 0) {
                    c.V1 = c.V1 - 1;
                    goto L0x8008A78C;
                }
                c.V1 = c.V1 - 1;
                c.V1 = c.A0;
                goto L0x8008A78C;
            }
            c.V1 = 0;
        L0x8008A78C:
            c.V0 = a.ReadU16(c.T0 + 0);
            c.V0 = c.V0 & 63;
            if(c.V0 != 0) {
                a.WriteU16(c.T0 + 6, (ushort)c.V1);
            } else {
                a.WriteU16(c.T0 + 6, (ushort)c.V1);
                c.V0 = a.ReadU16(c.T0 + 4);
                c.V0 = c.V0 & 63;
                if(c.V0 == 0) {
                    c.V0 = 100597760;
                    goto L0x8008A890;
                }
                c.V0 = 100597760;
            }
            // In each header word the top byte matches the count of words written after it: 8
            // after B+0, 3 after B+36. The low 24 bits hold either the low 24 bits of B+36 (A2) or
            // all ones.
            c.A1 = 16711680;
            c.A1 = c.A1 | 65535;
            c.A0 = 3841916928;
            c.A0 = c.A0 | 65535;
            c.A3 = 67043328;
            c.A2 = 2148204544;
            c.A2 = c.A2 - 13056;
            c.V0 = c.A2 & c.A1;
            c.V1 = 134217728;
            c.V0 = c.V0 | c.V1;
            c.S0 = 3808428032;
            c.S1 = 3841982464;
            c.At = 2148204544;
            a.WriteU32(c.At - 13092, c.V0);
            c.V0 = 3858759680;
            // Only the low 24 bits of A1 are kept, with 1610612736 ORed above them, for B+24.
            c.A1 = c.T1 & c.A1;
            c.V1 = 1610612736;
            c.A1 = c.A1 | c.V1;
            c.At = 2148204544;
            a.WriteU32(c.At - 13076, c.V0);
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19924);
            c.V1 = 3774873600;
            c.At = 2148204544;
            a.WriteU32(c.At - 13088, c.S0);
            c.At = 2148204544;
            a.WriteU32(c.At - 13084, c.A0);
            c.At = 2148204544;
            a.WriteU32(c.At - 13080, c.S1);
            // B+20 takes the low 11 bits of the word behind the pointer at 2148139008 - 19924 (the
            // word func_8008ADE4 writes), plus A1's bit 31 moved to bit 10.
            c.A0 = a.ReadU32(c.V0 + 0);
            c.V0 = c.T1 >> 31;
            c.V0 = c.V0 << 10;
            c.V0 = c.V0 | c.V1;
            c.At = 2148204544;
            a.WriteU32(c.At - 13068, c.A1);
            c.A0 = c.A0 & 2047;
            c.A0 = c.A0 | c.V0;
            c.At = 2148204544;
            a.WriteU32(c.At - 13072, c.A0);
            // The words at A0+0 and A0+4 are copied raw into B+28 and B+32; the second already
            // holds the clamped halfwords.
            c.V0 = a.ReadU32(c.T0 + 0);
            c.A3 = c.A3 | 65535;
            c.At = 2148204544;
            a.WriteU32(c.At - 13064, c.V0);
            c.V0 = a.ReadU32(c.T0 + 4);
            a.WriteU32(c.A2 + 0, c.A3);
            c.At = 2148204544;
            a.WriteU32(c.At - 13060, c.V0);
            // func_8008AEBC is called with 3, 4 and 5, and each result is ORed with a different
            // constant. S0 and S1 hold two of those constants across the calls, which is why they
            // were saved at entry.
            c.A0 = 3;
            c.RA = 0x8008A840;
            func_8008AEBC(c, m);
            c.V0 = c.V0 | c.S0;
            c.At = 2148204544;
            a.WriteU32(c.At - 13052, c.V0);
            c.A0 = 4;
            c.RA = 0x8008A854;
            func_8008AEBC(c, m);
            c.V1 = 3825205248;
            c.V0 = c.V0 | c.V1;
            c.At = 2148204544;
            a.WriteU32(c.At - 13048, c.V0);
            c.A0 = 5;
            c.RA = 0x8008A86C;
            func_8008AEBC(c, m);
            c.V0 = c.V0 | c.S1;
            c.At = 2148204544;
            a.WriteU32(c.At - 13044, c.V0);
            goto L0x8008A8F0;
        // Short list: header 100597760 | 65535 (top byte 5, low 24 bits all ones), then the
        // A1-derived words and the two words from A0 at B+4 through B+20.
        L0x8008A890:
            c.V0 = c.V0 | 65535;
            c.V1 = 16711680;
            c.V1 = c.V1 | 65535;
            c.At = 2148204544;
            a.WriteU32(c.At - 13092, c.V0);
            c.V0 = 3858759680;
            c.V1 = c.T1 & c.V1;
            c.A1 = 33554432;
            c.At = 2148204544;
            a.WriteU32(c.At - 13088, c.V0);
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19924);
            c.V1 = c.V1 | c.A1;
            c.A0 = a.ReadU32(c.V0 + 0);
            c.V0 = c.T1 >> 31;
            c.V0 = c.V0 << 10;
            c.At = 2148204544;
            a.WriteU32(c.At - 13080, c.V1);
            c.V1 = 3774873600;
            c.V0 = c.V0 | c.V1;
            c.A0 = c.A0 & 2047;
            c.A0 = c.A0 | c.V0;
            c.At = 2148204544;
            a.WriteU32(c.At - 13084, c.A0);
            c.V0 = a.ReadU32(c.T0 + 0);
            c.At = 2148204544;
            a.WriteU32(c.At - 13076, c.V0);
            c.V0 = a.ReadU32(c.T0 + 4);
            c.At = 2148204544;
            a.WriteU32(c.At - 13072, c.V0);
        L0x8008A8F0:
            c.A0 = 2148204544;
            c.A0 = c.A0 - 13092;
            c.RA = 0x8008A908;
            func_8008AE70(c, m);
            c.V0 = 0;
            c.RA = a.ReadU32(c.SP + 56);
            c.S1 = a.ReadU32(c.SP + 52);
            c.S0 = a.ReadU32(c.SP + 48);
            c.SP = c.SP + 64;
            return;
        }
    }
}
