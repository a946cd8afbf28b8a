/*
 * Starts a transfer of A1 words from the block at A0 and waits for it to finish. It sets bit
 * 134217728 in the word behind the pointer at 2148139008 - 19896 and clears the control word
 * behind - 19900. It writes the block's last-word address and the count through two more pointers,
 * then writes 285212672 | 2 to the control word and calls func_8008B780. It returns the count, or
 * UInt32.MaxValue if func_8008B7B4 reports nonzero while the control word's bit 16777216 is still
 * set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008A5E0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // S0 carries the count across the calls, so S0, S1 and RA are saved here and restored
            // at L0x8008A6B4.
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            c.A1 = 2148139008;
            c.A1 = a.ReadU32(c.A1 - 19896);
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            c.V0 = a.ReadU32(c.A1 + 0);
            c.V1 = 134217728;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A1 + 0, c.V0);
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19900);
            a.WriteU32(c.V0 + 0, 0);
            // This is the address of the last word, not the first. For A1 = 4 the value written is
            // A0 + 12.
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 - 4;
            c.V1 = 2148139008;
            c.V1 = a.ReadU32(c.V1 - 19908);
            c.A0 = c.A0 + c.V0;
            a.WriteU32(c.V1 + 0, c.A0);
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19904);
            c.V1 = 285212672;
            a.WriteU32(c.V0 + 0, c.S0);
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19900);
            c.V1 = c.V1 | 2;
            a.WriteU32(c.V0 + 0, c.V1);
            c.RA = 0x8008A65C;
            func_8008B780(c, m);
            c.V0 = 2148139008;
            c.V0 = a.ReadU32(c.V0 - 19900);
            c.V0 = a.ReadU32(c.V0 + 0);
            c.V1 = 16777216;
            c.V0 = c.V0 & c.V1;
            if(c.V0 == 0) {
                c.V0 = c.S0;
            } else {
                c.V0 = c.S0;
                c.S1 = 16777216;
                // Busy-waits until bit 16777216 of the control word clears. Each pass polls
                // interrupts and lets func_8008B7B4 abort with UInt32.MaxValue.
                while(true) {
                    Interrupts.Poll(c, m);
                    c.RA = 0x8008A688;
                    func_8008B7B4(c, m);
                    if(c.V0 != 0) {
                        c.V0 = UInt32.MaxValue;
                        goto L0x8008A6B4;
                    }
                    c.V0 = UInt32.MaxValue;
                    c.V0 = 2148139008;
                    c.V0 = a.ReadU32(c.V0 - 19900);
                    c.V0 = a.ReadU32(c.V0 + 0);
                    c.V0 = c.V0 & c.S1;
                    if(c.V0 == 0) {
                        break;
                    }
                    c.V0 = c.S0;
                }
                c.V0 = c.S0;
            }
        L0x8008A6B4:
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }
    }
}
