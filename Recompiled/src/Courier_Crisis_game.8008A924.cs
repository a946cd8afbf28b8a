/*
 * Sends a rectangle of data from memory at A1 to the device reached through the pointers at
 * 2148139008 - 19924 to - 19912. It returns 0, or UInt32.MaxValue if the word count is 0 or
 * func_8008B7B4 aborts the wait. After calling func_8008B780 and clamping the halfwords at A0+4
 * and A0+6, it waits for bit 67108864 of the status word. It then writes 67108864 to the status
 * word and sends 16777216, a command word and the two words at A0 through the port behind - 19928.
 * The first (words mod 16) words from A1 go through the port directly. Whole 16-word blocks are
 * handed to a second path that this function does not wait on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008A924(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 80;
            a.WriteU32(c.SP + 52, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 56, c.S2);
            c.S2 = c.A1;
            a.WriteU32(c.SP + 72, c.RA);
            a.WriteU32(c.SP + 68, c.S5);
            a.WriteU32(c.SP + 64, c.S4);
            a.WriteU32(c.SP + 60, c.S3);
            a.WriteU32(c.SP + 48, c.S0);
            c.RA = 0x8008A950;
            func_8008B780(c, m);
            // Clamps to 0..limit inclusive, unlike the limit - 1 in func_8008A6C8. With a limit of
            // 320, 400 becomes 320 and -5 becomes 0. The result is written back to the caller's
            // halfword.
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 4);
            c.S5 = 0;
            if((int)c.A1 < 0) {
                c.V1 = c.A1;
            } else {
                c.V1 = c.A1;
                c.V0 = 2148139008;
                c.V0 = (uint)(short)a.ReadU16(c.V0 - 20132);
                c.A0 = c.V0;
                c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                if(c.V0 == 0) {
                    goto L0x8008A9C8;
                }
                c.V1 = c.A0;
                goto L0x8008A9C8;
            }
            c.V1 = 0;
        L0x8008A9C8:
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 6);
            a.WriteU16(c.S1 + 4, (ushort)c.V1);
            if((int)c.A1 < 0) {
                c.V1 = c.A1;
            } else {
                c.V1 = c.A1;
                c.V0 = 2148139008;
                c.V0 = (uint)(short)a.ReadU16(c.V0 - 20130);
                c.A0 = c.V1;
                c.V1 = c.V0;
                c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                if(c.V0 == 0) {
                    c.V0 = c.A0 << 16;
                    goto L0x8008AA44;
                }
                c.V0 = c.A0 << 16;
                c.A0 = c.V1;
                goto L0x8008AA34;
            }
            c.A0 = 0;
        L0x8008AA34:
            c.V0 = c.A0 << 16;
        L0x8008AA44:
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 4);
            c.V0 = (uint)((int)c.V0 >> 16);
            // Word count is (w * h + 1) / 2 rounded toward zero, two units per word with an odd
            // unit rounded up. For example 10 x 3 gives 15 words and 64 x 2 gives 64.
            long _mult_result = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)_mult_result;
            c.HI = (uint)(_mult_result >> 32);
            a.WriteU16(c.S1 + 6, (ushort)c.A0);
            c.A2 = c.LO;
            c.V1 = c.A2 + 1;
            c.V0 = c.V1 >> 31;
            c.V1 = c.V1 + c.V0;
            c.A0 = (uint)((int)c.V1 >> 1);
            // A clamped side of 0 gives 0 words and returns UInt32.MaxValue before the status
            // wait.
            if((int)c.A0 > 0) {
                c.S0 = (uint)((int)c.V1 >> 5);
            } else {
                c.S0 = (uint)((int)c.V1 >> 5);
                c.V0 = uint.MaxValue;
                goto L0x8008AB3C;
            }
            // S4 keeps words >> 4 whole blocks and S0 becomes the remainder. For example 15 words
            // give 0 blocks with remainder 15, and 64 words give 4 blocks with remainder 0.
            c.V1 = c.S0;
            c.V0 = c.V1 << 4;
            c.S0 = c.A0 - c.V0;
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19924);
            c.S4 = c.V1;
            c.V0 = a.ReadU32(c.V0 + 0);
            c.V1 = 67108864;
            c.V0 = c.V0 & c.V1;
            if(c.V0 != 0) {
                c.A0 = 2684354560;
            } else {
                c.A0 = 2684354560;
                c.S3 = 67108864;
                // Waits for status bit 67108864. Each pass polls interrupts and lets func_8008B7B4
                // abort with UInt32.MaxValue.
                while(true) {
                    Interrupts.Poll(c, m);
                    c.RA = 0x8008AA30;
                    func_8008B7B4(c, m);
                    if(c.V0 != 0) {
                        c.V0 = UInt32.MaxValue;
                        goto L0x8008AB3C;
                    }
                    c.V0 = UInt32.MaxValue;
                    c.V0 = 2148139008;
                    c.V0 = a.ReadU32(c.V0 - 19924);
                    c.V0 = a.ReadU32(c.V0 + 0);
                    c.V0 = c.V0 & c.S3;
                    if(c.V0 != 0) {
                        break;
                    }
                    c.A0 = 2684354560;
                }
                c.A0 = 2684354560;
            }
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 - 19924);
            c.V0 = 67108864;
            a.WriteU32(c.V1 + 0, c.V0);
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 - 19928);
            c.V0 = 16777216;
            a.WriteU32(c.V1 + 0, c.V0);
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19928);
            // S5 was set to 0 at entry and not changed, so 2684354560 is the command word sent
            // here.
            if(c.S5 != 0) {
                c.A0 = 2952790016;
            }
            a.WriteU32(c.V0 + 0, c.A0);
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 - 19928);
            c.V0 = a.ReadU32(c.S1 + 0);
            a.WriteU32(c.V1 + 0, c.V0);
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 - 19928);
            c.V0 = a.ReadU32(c.S1 + 4);
            c.S0 = c.S0 - 1;
            a.WriteU32(c.V1 + 0, c.V0);
            c.V0 = UInt32.MaxValue;
            // Sends exactly the remainder count: S0 runs from remainder - 1 down to
            // UInt32.MaxValue. S2 advances 4 bytes per word, so it ends at the first word of the
            // block part.
            if(c.S0 != c.V0) {
                c.A0 = UInt32.MaxValue;
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = a.ReadU32(c.S2 + 0);
                    c.S2 = c.S2 + 4;
                    c.V0 = 2148139008;
                    c.V0 = a.ReadU32(c.V0 - 19928);
                    c.S0 = c.S0 - 1;
                    a.WriteU32(c.V0 + 0, c.V1);
                } while(c.S0 != c.A0);
            }
            // Only with whole blocks is the second path started. It gets S2 through the pointer at
            // - 19920, (blocks << 16) | 16 through - 19916 and 16777216 | 513 through - 19912.
            if(c.S4 == 0) {
                c.V1 = 67108864;
            } else {
                c.V1 = 67108864;
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 - 19924);
                c.V1 = c.V1 | 2;
                a.WriteU32(c.V0 + 0, c.V1);
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 - 19920);
                c.A0 = 16777216;
                a.WriteU32(c.V0 + 0, c.S2);
                c.V0 = c.S4 << 16;
                c.V1 = 2148139008;
                c.V1 = a.ReadU32(c.V1 - 19916);
                c.V0 = c.V0 | 16;
                a.WriteU32(c.V1 + 0, c.V0);
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 - 19912);
                c.A0 = c.A0 | 513;
                a.WriteU32(c.V0 + 0, c.A0);
            }
            c.V0 = 0;
        L0x8008AB3C:
            c.RA = a.ReadU32(c.SP + 72);
            c.S5 = a.ReadU32(c.SP + 68);
            c.S4 = a.ReadU32(c.SP + 64);
            c.S3 = a.ReadU32(c.SP + 60);
            c.S2 = a.ReadU32(c.SP + 56);
            c.S1 = a.ReadU32(c.SP + 52);
            c.S0 = a.ReadU32(c.SP + 48);
            c.SP = c.SP + 80;
            return;
        }
    }
}
