/*
 * Advances one 176-byte record, chosen by the index in A0, by one update step and then hands
 * control to a follow-up routine. The record pointer in S1, its previous words +64 and +72 in S3
 * and S5, the low two bits of +128 in S4, the index in S7 and the scaled steps in S0 and S2 are
 * left in registers for that routine. The 80-byte frame pushed here is not popped in this method;
 * func_80042FFC below reloads the saved registers from it and releases it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80042D7C(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.SP = c.SP - 80;
        pm.WriteU32(c.SP + 68, c.S7);
        c.S7 = c.A0;
        // S1 = base + index × 176, built from shifts: 2i + i = 3i, ×4 = 12i, − i = 11i, ×16 =
        // 176i, so index 2 sits 352 bytes in.
        c.V0 = c.S7 << 1;
        c.V0 = c.V0 + c.S7;
        c.V0 = c.V0 << 2;
        c.A0 = 2148139008;
        c.A0 = pm.ReadU32(c.A0 + 3500);
        c.V0 = c.V0 - c.S7;
        c.V0 = c.V0 << 4;
        c.V1 = 2148270080;
        c.V1 = c.V1 - 27264;
        pm.WriteU32(c.SP + 44, c.S1);
        c.S1 = c.V0 + c.V1;
        pm.WriteU32(c.SP + 76, c.RA);
        pm.WriteU32(c.SP + 72, c.FP);
        pm.WriteU32(c.SP + 64, c.S6);
        pm.WriteU32(c.SP + 60, c.S5);
        pm.WriteU32(c.SP + 56, c.S4);
        pm.WriteU32(c.SP + 52, c.S3);
        pm.WriteU32(c.SP + 48, c.S2);
        pm.WriteU32(c.SP + 40, c.S0);
        // The signed halfword +102 picks a 16-byte entry in the table behind the global pointer.
        // The top bit of that entry's byte 11 sends the record straight to the retire path at L1.
        c.V0 = (uint)(short)pm.ReadU16(c.S1 + 102);
        c.V1 = pm.ReadU32(c.A0 + 72);
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = pm.ReadU8(c.V0 + 11);
        c.V0 = c.V0 >> 7;
        if (c.V0 != 0)
        {
            goto L1;
        }
        c.V0 = pm.ReadU32(c.S1 + 60);
        c.V0 = c.V0 & 1;
        if (c.V0 == 0)
        {
            c.A3 = 1;
            func_80043CE0(c, m);
            goto L3;
        }
        c.A3 = 1;
        c.V1 = 2148139008;
        c.V1 = pm.ReadU32(c.V1 + 6484);
        c.V0 = pm.ReadU32(c.S1 + 76);
        // Both step words, +76 and +84, are multiplied by the global at +6484, and only the low 32
        // bits are kept. S0 and S2 are the amounts later added to +64 and +72.
        long mult = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mult;
        c.HI = (uint)((long)((mult) >> 32));
        c.V0 = pm.ReadU32(c.S1 + 128);
        c.S4 = c.V0 & 3;
        c.V0 = pm.ReadU32(c.S1 + 84);
        c.S0 = c.LO;
        long mult2 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mult2;
        c.HI = (uint)((long)((mult2) >> 32));
        c.S3 = pm.ReadU32(c.S1 + 64);
        c.S5 = pm.ReadU32(c.S1 + 72);
        c.S2 = c.LO;
        // Modes 1 and 3 take the decaying path at L0, and modes 0 and 2 the path at L2. Mode 3
        // first retires the record when func_80013B64, given the old +64/+72 and two globals,
        // returns 2401 or more.
        if (c.S4 != c.A3)
        {
            c.T0 = 3;
            if (c.S4 != c.T0)
            {
                c.V0 = c.S3 + c.S0;
                goto L2;
            }
            c.V0 = c.S3 + c.S0;
        }
        c.V0 = 3;
        if (c.S4 != c.V0)
        {
            c.A0 = c.S3;
            goto L0;
        }
        c.A0 = c.S3;
        c.A2 = 2148270080;
        c.A2 = pm.ReadU32(c.A2 - 1932);
        c.A3 = 2148270080;
        c.A3 = pm.ReadU32(c.A3 - 1924);
        c.A1 = c.S5;
        c.RA = 2147757700;
        func_80013B64(c, m);
        c.V0 = (c.V0 < 2401) ? 1u : 0u;
        if (c.V0 != 0)
        {
            goto L0;
        }
// Retiring leaves only the top bit in +60 and sets +102 to −1. When +116 is nonzero, it passes
// that word to func_80014338 and zeroes it before func_80043CE0.
L1:
        c.A0 = pm.ReadU32(c.S1 + 116);
        c.V0 = 2147483648;
        pm.WriteU32(c.S1 + 60, c.V0);
        c.V0 = 0xffffffff;
        if (c.A0 == 0)
        {
            pm.WriteU16(c.S1 + 102, (ushort)c.V0);
            func_80043CE0(c, m);
            goto L3;
        }
        pm.WriteU16(c.S1 + 102, (ushort)c.V0);
        c.RA = 2147757744;
        func_80014338(c, m);
        pm.WriteU32(c.S1 + 116, 0);
        func_80043CE0(c, m);
        goto L3;
// Each step word loses a quarter of itself, truncated toward zero, and snaps to 0 once its
// magnitude is under 4. The +3 before the shift makes negatives truncate: 100 becomes 75, −101
// becomes −76, and 3 becomes 0.
L0:
        c.V0 = pm.ReadU32(c.S1 + 64);
        c.V1 = pm.ReadU32(c.S1 + 72);
        c.A0 = pm.ReadU32(c.S1 + 76);
        c.V0 = c.V0 + c.S0;
        c.V1 = c.V1 + c.S2;
        pm.WriteU32(c.S1 + 64, c.V0);
        if ((int)c.A0 >= 0)
        {
            c.V0 = c.A0;
            goto L4;
        }
        c.V0 = c.A0;
        c.V0 = 0 - c.V0;
L4:
        c.V0 = ((int)c.V0 < 4) ? 1u : 0u;
        if (c.V0 == 0)
        {
            goto L5;
        }
        pm.WriteU32(c.S1 + 72, c.V1);
        pm.WriteU32(c.S1 + 76, 0);
        goto L6;
L5:
        pm.WriteU32(c.S1 + 72, c.V1);
        if ((int)c.A0 >= 0)
        {
            c.V0 = c.A0;
            goto L7;
        }
        c.V0 = c.A0;
        c.V0 = c.A0 + 3;
L7:
        c.V0 = (uint)((int)c.V0 >> 2);
        c.V0 = c.A0 - c.V0;
        pm.WriteU32(c.S1 + 76, c.V0);
L6:
        c.V1 = pm.ReadU32(c.S1 + 84);
        if ((int)c.V1 >= 0)
        {
            c.V0 = c.V1;
            goto L8;
        }
        c.V0 = c.V1;
        c.V0 = 0 - c.V0;
L8:
        c.V0 = ((int)c.V0 < 4) ? 1u : 0u;
        if (c.V0 != 0)
        {
            pm.WriteU32(c.S1 + 84, 0);
            func_80043090(c, m);
            goto L3;
        }
        if ((int)c.V1 >= 0)
        {
            c.V0 = c.V1;
            goto L9;
        }
        c.V0 = c.V1;
        c.V0 = c.V1 + 3;
L9:
        c.V0 = (uint)((int)c.V0 >> 2);
        c.V0 = c.V1 - c.V0;
        pm.WriteU32(c.S1 + 84, c.V0);
        func_80043090(c, m);
        goto L3;
// V1 stays 1 only if bit 2 of +60 is clear, +132 is zero, and the halfword +92 is neither 1662 nor
// 1663. Together with mode 0, that is the only way into the routing at L14.
L2:
        c.V1 = pm.ReadU32(c.S1 + 60);
        pm.WriteU32(c.S1 + 64, c.V0);
        c.V0 = pm.ReadU32(c.S1 + 72);
        c.A0 = pm.ReadU32(c.S1 + 132);
        c.V1 = c.V1 & 4;
        c.V1 = (c.V1 < 1) ? 1u : 0u;
        c.A1 = c.V0 + c.S2;
        if (c.A0 == 0)
        {
            pm.WriteU32(c.S1 + 72, c.A1);
            goto L10;
        }
        pm.WriteU32(c.S1 + 72, c.A1);
        c.V1 = 0;
L10:
        c.A0 = (uint)(short)pm.ReadU16(c.S1 + 92);
        c.V0 = 1662;
        if (c.A0 != c.V0)
        {
            c.V0 = 1663;
            goto L12;
        }
        c.V0 = 1663;
        c.V1 = 0;
L12:
        if (c.A0 == c.V0)
        {
            c.V1 = 0;
        }
        if (c.S4 != 0)
        {
            goto L13;
        }
        if (c.V1 != 0)
        {
            goto L14;
        }
        c.V1 = 32768;
L13:
        func_80043090(c, m);
        goto L3;
// Adding 0x8000 before the signed shift by 16 rounds the 16.16 values to whole units, so
// 0x00038000 becomes 4. A2 gets +64 rounded, V1 gets +72 rounded, and A1 gets the halfword +162.
L14:
        c.V1 = 32768;
        c.V0 = pm.ReadU32(c.S1 + 64);
        c.A0 = pm.ReadU8(c.S1 + 36);
        c.V0 = c.V0 + c.V1;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V1 = c.A1 + c.V1;
        c.A1 = (uint)(short)pm.ReadU16(c.S1 + 162);
        // Byte +36 routes the record: 0 or 2 to func_80042FFC, 1 or 3 to func_8004304C, and any
        // other value to the dispatcher. T0 still holds 3 from the mode test on this path.
        if (c.A0 == c.A3)
        {
            goto L15;
        }
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = ((int)c.A0 < 2) ? 1u : 0u;
        if (c.V0 != 0)
        {
            goto L16;
        }
        c.V0 = 2;
        if (c.A0 == c.V0)
        {
            goto L17;
        }
        if (c.A0 == c.T0)
        {
            goto L18;
        }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80042ff4);
        goto L3;
L15:
        c.V1 = (uint)((int)c.V1 >> 16);
        func_8004304C(c, m);
        goto L3;
L18:
        func_8004304C(c, m);
        goto L3;
L17:
        func_80042FFC(c, m);
        goto L3;
L16:
        if (c.A0 != 0)
        {
            goto L19;
        }
        func_80042FFC(c, m);
        goto L3;
L19:
        func_80043090(c, m);
L3:
        return;
    }
}
