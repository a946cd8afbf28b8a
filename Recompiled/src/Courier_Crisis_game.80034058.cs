/*
 * Returns in V0 a reach value for record A0 of the same 32-byte array. For each entry up to a 255
 * byte at +18, it computes 66 times the entry id's width plus func_8003152C(id) and keeps the
 * largest. The result is 0 instead in two cases: fewer than two entries when the record's first
 * word is non-negative, or exactly two entries whose bytes differ by 8 modulo 16.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class Courier_Crisis_game {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80034058(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.SP = c.SP - 40;
a.WriteU32(c.SP + 28, c.S3);
// S3 holds the record index, S2 the running maximum starting at 0, and S1 the entry index; being
// callee-saved, they survive the func_8003152C calls.
c.S3 = c.A0;
a.WriteU32(c.SP + 24, c.S2);
c.S2 = 0;
a.WriteU32(c.SP + 20, c.S1);
c.S1 = 0;
a.WriteU32(c.SP + 32, c.RA);
a.WriteU32(c.SP + 16, c.S0);
while (true) { Interrupts.Poll(c, m);

        c.A1 = 0x800A0000;
        c.A1 = a.ReadU32(c.A1 + 3500);
        c.V1 = a.ReadU32(c.A1 + 64);
        c.V0 = c.S3 << 5;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.V0 + c.S1;
        c.V1 = a.ReadU8(c.A0 + 18);
        c.V0 = 255;
        // An end marker leaves the loop with V0 = (j < 2), so the number of entries chooses the
        // special cases below.
        if (c.V1 == c.V0) {
            c.V0 = (int)c.S1 < 2 ? 1U : 0U;
            goto label_0;
        }
        c.V0 = (int)c.S1 < 2 ? 1U : 0U;
        c.A0 = a.ReadU8(c.A0 + 14);
        c.V1 = a.ReadU32(c.A1 + 72);
        c.V0 = c.A0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.V0 + 0);
        c.V0 = c.V1 & 3;
        c.V1 = c.V1 & 4;
        if (c.V1 == 0) {
            c.S0 = c.V0 + 1;
        } else {
            c.S0 = c.V0 + 1;
            c.S0 = c.S0 << 1;
        }
        // For example, flags 5 give (1+1)*2 = 4, and 4*66 = 264 before func_8003152C's result is
        // added; A0 still holds the id for that call.
        c.V0 = c.S0 << 5;
        c.V0 = c.V0 + c.S0;
        c.S0 = c.V0 << 1;
        c.RA = 0x800340E4;
        Recompiled.Courier_Crisis_game.func_8003152C(c, m);
        c.S0 = c.S0 + c.V0;
        // The compare is signed, so a sum of 0 or below never raises the maximum from 0.
        c.V0 = (int)c.S2 < (int)c.S0 ? 1U : 0U;
        if (c.V0 != 0) {
            c.S2 = c.S0;
        }
        c.S1 = c.S1 + 1;
        c.V0 = (int)c.S1 < 4 ? 1U : 0U;
        if (c.V0 == 0) {
            break;
        }
        c.V0 = (int)c.S1 < 2 ? 1U : 0U;
    }
    c.V0 = (int)c.S1 < 2 ? 1U : 0U;
    label_0:
    if (c.V0 == 0) {
        c.V0 = 2;
        goto label_2;
    }
    c.V0 = 2;
    c.V0 = 0x800A0000;
    c.V0 = a.ReadU32(c.V0 + 3500);
    c.V1 = a.ReadU32(c.V0 + 64);
    c.V0 = c.S3 << 5;
    c.V0 = c.V0 + c.V1;
    c.V0 = a.ReadU32(c.V0 + 0);
    // With zero or one entries, a non-negative first word of the record returns 0, and a negative
    // one returns the maximum.
    if ((int)c.V0 >= 0) {
        c.V0 = 2;
        goto label_3;
    }
    c.V0 = 2;
    // Only exactly two entries get the pair test; three or four entries, including a full list,
    // return the maximum.
    label_2:
    if (c.S1 != c.V0) {
        c.A0 = c.S2;
        goto label_4;
    }
    c.A0 = c.S2;
    c.V0 = 0x800A0000;
    c.V0 = a.ReadU32(c.V0 + 3500);
    c.V1 = a.ReadU32(c.V0 + 64);
    c.V0 = c.S3 << 5;
    c.V0 = c.V0 + c.V1;
    c.V1 = a.ReadU8(c.V0 + 18);
    c.V0 = a.ReadU8(c.V0 + 19);
    // The second entry byte is tested against (first + 8) & 15, so pairs such as 3 and 11, or 12
    // and 4, return 0.
    c.V1 = c.V1 + 8;
    c.V1 = c.V1 & 15;
    if (c.V1 != c.V0) {
        c.V0 = c.A0;
        goto label_5;
    }
    c.V0 = c.A0;
    label_3:
    c.A0 = 0;
    label_4:
    c.V0 = c.A0;
    label_5:
    c.RA = a.ReadU32(c.SP + 32);
    c.S3 = a.ReadU32(c.SP + 28);
    c.S2 = a.ReadU32(c.SP + 24);
    c.S1 = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
}
}
