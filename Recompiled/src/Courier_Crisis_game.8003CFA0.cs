/*
 * Scans a fixed table of 64 records, 176 bytes apart, for the records whose word +116 equals A0
 * and whose word +116 equals A1, then clears fields in each record found and marks it. Only
 * records with bit 0 of word +60 set are considered. An already marked record (bit 0x20000 in word
 * +88) is never matched; instead it has bit 0x40 cleared in word +60. So the 0x40 bit set on a
 * newly marked record lasts only until the next scan.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CFA0(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.T0 = 0;
        c.A3 = 0;
        c.T1 = 0;
        // T3 is the mark bit 0x20000 tested in word +88. T2 is the complement of 0x40, used to
        // clear that bit in word +60.
        c.T3 = 131072;
        c.T2 = 4294967231;
        c.V1 = 2148270080;
        c.V1 = c.V1 - 0x3E74;
        while(true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A2 = memory.ReadU32(c.V1 + 60);
            c.V0 = c.A2 & 1;
            if(c.V0 != 0) {
                c.V0 = memory.ReadU32(c.V1 + 88);
                c.V0 = c.V0 & c.T3;
                if(c.V0 == 0) {
                    c.V0 = c.A2 & c.T2;
                    c.V0 = memory.ReadU32(c.V1 + 116);
                    // A record matching A0 goes to A3 and one matching A1 goes to T0; if both keys
                    // are equal, A0 wins. Once both are found, the scan stops at the next unmarked
                    // active record that matches neither key; otherwise it covers all 64 records.
                    if(c.V0 == c.A0) {
                        c.A3 = c.V1;
                    } else if(c.V0 == c.A1) {
                        c.T0 = c.V1;
                    } else if(c.A3 != 0 && c.T0 != 0) {
                        break;
                    }
                } else {
                    c.V0 = c.A2 & c.T2;
                    memory.WriteU32(c.V1 + 60, c.V0);
                }
            }
            c.T1 = c.T1 + 1;
            c.V0 = (uint)(c.T1 < 64 ? 1 : 0);
            if(c.V0 == 0) {
                break;
            }
            c.V1 = c.V1 + 176;
        }
        c.V1 = c.V1 + 176;
        // For each record found, words +8 through +28 and +44 are zeroed, the mark bit is set in
        // +88, and 0x40 is set in +60. A key with no match leaves nothing changed.
        if(c.A3 == 0) {
            c.V1 = 131072;
        } else {
            c.V1 = 131072;
            c.V0 = memory.ReadU32(c.A3 + 88);
            c.A0 = memory.ReadU32(c.A3 + 60);
            memory.WriteU32(c.A3 + 8, 0);
            memory.WriteU32(c.A3 + 12, 0);
            memory.WriteU32(c.A3 + 16, 0);
            memory.WriteU32(c.A3 + 20, 0);
            memory.WriteU32(c.A3 + 24, 0);
            memory.WriteU32(c.A3 + 28, 0);
            memory.WriteU32(c.A3 + 44, 0);
            c.V0 = c.V0 | c.V1;
            c.A0 = c.A0 | 64;
            memory.WriteU32(c.A3 + 88, c.V0);
            memory.WriteU32(c.A3 + 60, c.A0);
        }
        if(c.T0 == 0) {
            c.V1 = 131072;
        } else {
            c.V1 = 131072;
            c.V0 = memory.ReadU32(c.T0 + 88);
            c.A0 = memory.ReadU32(c.T0 + 60);
            memory.WriteU32(c.T0 + 8, 0);
            memory.WriteU32(c.T0 + 12, 0);
            memory.WriteU32(c.T0 + 16, 0);
            memory.WriteU32(c.T0 + 20, 0);
            memory.WriteU32(c.T0 + 24, 0);
            memory.WriteU32(c.T0 + 28, 0);
            memory.WriteU32(c.T0 + 44, 0);
            c.V0 = c.V0 | c.V1;
            c.A0 = c.A0 | 64;
            memory.WriteU32(c.T0 + 88, c.V0);
            memory.WriteU32(c.T0 + 60, c.A0);
        }
    }
}
