/*
 * Reads a rectangle of data from the device into memory at A1, mirroring func_8008A924. It uses
 * the same func_8008B780 call, inclusive clamp, word count, block count and remainder. After
 * waiting for status bit 67108864 it writes 67108864 to the status word and sends 16777216,
 * 3221225472 and the words at A0+0 and A0+4 through the port behind 2148139008 - 19928. It then
 * waits for status bit 134217728 and reads the remainder words from the port into A1. Whole
 * 16-word blocks go to a second path that is not awaited. It returns 0, or UInt32.MaxValue for a
 * zero word count or an aborted wait.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008AB60(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 72;
            a.WriteU32(c.SP + 52, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 56, c.S2);
            c.S2 = c.A1;
            a.WriteU32(c.SP + 68, c.RA);
            a.WriteU32(c.SP + 64, c.S4);
            a.WriteU32(c.SP + 60, c.S3);
            a.WriteU32(c.SP + 48, c.S0);
            c.RA = 0x8008AB88;
            func_8008B780(c, m);
            // Uses the same clamp as func_8008A924, limits included, with the clamped values
            // written back into the caller's rectangle.
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 4);
            if((int)c.A1 < 0) {
                c.V1 = c.A1;
            } else {
                c.V1 = c.A1;
                c.V0 = 2148139008;
                c.V0 = (uint)(short)a.ReadU16(c.V0 - 20132);
                c.A0 = c.V0;
                c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
                if(c.V0 == 0) {
                    goto L0x8008AC00;
                }
                c.V1 = c.A0;
                goto L0x8008AC00;
            }
            c.V1 = 0;
        L0x8008AC00:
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
                    goto L0x8008AC7C;
                }
                c.V0 = c.A0 << 16;
                c.A0 = c.V1;
                goto L0x8008AC6C;
            }
            c.A0 = 0;
        L0x8008AC6C:
            c.V0 = c.A0 << 16;
        L0x8008AC7C:
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 4);
            c.V0 = (uint)((int)c.V0 >> 16);
            // Word count is (w * h + 1) / 2. For example 31 x 1 gives 32 >> 1 = 16 words, so S4 =
            // 1 block and S0 = 0 remainder.
            long _mult_result = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)_mult_result;
            c.HI = (uint)(_mult_result >> 32);
            a.WriteU16(c.S1 + 6, (ushort)c.A0);
            c.A2 = c.LO;
            c.V1 = c.A2 + 1;
            c.V0 = c.V1 >> 31;
            c.V1 = c.V1 + c.V0;
            c.A0 = (uint)((int)c.V1 >> 1);
            // A zero word count returns UInt32.MaxValue before any wait or port access.
            if((int)c.A0 > 0) {
                c.S0 = (uint)((int)c.V1 >> 5);
            } else {
                c.S0 = (uint)((int)c.V1 >> 5);
                c.V0 = uint.MaxValue;
                goto L0x8008AE10;
            }
            c.V1 = c.S0;
            c.V0 = c.V1 << 4;
            c.S0 = c.A0 - c.V0;
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19924);
            c.S4 = c.V1;
            c.V0 = a.ReadU32(c.V0 + 0);
            c.V1 = 67108864;
            c.V0 = c.V0 & c.V1;
            if(c.V0 == 0) {
                c.S3 = 67108864;
                // First wait: status bit 67108864 must be set before the command words go out.
                // func_8008B7B4 returning nonzero aborts with UInt32.MaxValue.
                do {
                    Interrupts.Poll(c, m);
                    c.RA = 0x8008AC68;
                    func_8008B7B4(c, m);
                    if(c.V0 != 0) {
                        c.V0 = UInt32.MaxValue;
                        goto L0x8008AE10;
                    }
                    c.V0 = UInt32.MaxValue;
                    c.V0 = 2148139008;
                    c.V0 = a.ReadU32(c.V0 - 19924);
                    c.V0 = a.ReadU32(c.V0 + 0);
                    c.V0 = c.V0 & c.S3;
                } while(c.V0 == 0);
            }
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 - 19924);
            c.V0 = 67108864;
            a.WriteU32(c.V1 + 0, c.V0);
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 - 19928);
            c.V0 = 16777216;
            a.WriteU32(c.V1 + 0, c.V0);
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 - 19928);
            c.V0 = 3221225472;
            a.WriteU32(c.V1 + 0, c.V0);
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 - 19928);
            c.V0 = a.ReadU32(c.S1 + 0);
            a.WriteU32(c.V1 + 0, c.V0);
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 - 19928);
            c.V0 = a.ReadU32(c.S1 + 4);
            a.WriteU32(c.V1 + 0, c.V0);
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19924);
            c.V0 = a.ReadU32(c.V0 + 0);
            c.V1 = 134217728;
            c.V0 = c.V0 & c.V1;
            if(c.V0 == 0) {
                // Second wait, on status bit 134217728; the port is read only after this bit is
                // seen set. S1 can be reused as the mask because the words at A0 were already
                // sent.
                c.S1 = 134217728;
                do {
                    Interrupts.Poll(c, m);
                    c.RA = 0x8008AD14;
                    func_8008B7B4(c, m);
                    if(c.V0 != 0) {
                        c.V0 = UInt32.MaxValue;
                        goto L0x8008AE10;
                    }
                    c.V0 = UInt32.MaxValue;
                    c.V0 = 2148139008;
                    c.V0 = a.ReadU32(c.V0 - 19924);
                    c.V0 = a.ReadU32(c.V0 + 0);
                    c.V0 = c.V0 & c.S1;
                } while(c.V0 == 0);
            }
            // Reads exactly the remainder count, S0 running from remainder - 1 down to
            // UInt32.MaxValue. S2 advances between reads and once more after the last, so it ends
            // just past the stored words.
            c.S0 = c.S0 - 1;
            c.V0 = UInt32.MaxValue;
            if(c.S0 != c.V0) {
                c.V1 = UInt32.MaxValue;
                while(true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 2148139008;
                    c.V0 = a.ReadU32(c.V0 - 19928);
                    c.V0 = a.ReadU32(c.V0 + 0);
                    c.S0 = c.S0 - 1;
                    a.WriteU32(c.S2 + 0, c.V0);
                    if(c.S0 == c.V1) {
                        break;
                    }
                    c.S2 = c.S2 + 4;
                }
                c.S2 = c.S2 + 4;
            }
            // The block path gets the next destination address in S2. It differs from
            // func_8008A924 only in the low bits of two values: 3 instead of 2, and 512 instead of
            // 513.
            if(c.S4 == 0) {
                c.V1 = 67108864;
            } else {
                c.V1 = 67108864;
                c.V0 = 2148139008;
                c.V0 = a.ReadU32(c.V0 - 19924);
                c.V1 = c.V1 | 3;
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
                c.A0 = c.A0 | 512;
                a.WriteU32(c.V0 + 0, c.A0);
            }
            c.V0 = 0;
        L0x8008AE10:
            c.RA = a.ReadU32(c.SP + 68);
            c.S4 = a.ReadU32(c.SP + 64);
            c.S3 = a.ReadU32(c.SP + 60);
            c.S2 = a.ReadU32(c.SP + 56);
            c.S1 = a.ReadU32(c.SP + 52);
            c.S0 = a.ReadU32(c.SP + 48);
            c.SP = c.SP + 72;
            return;
        }
    }
}
