/*
 * Two routines run against an emulated MIPS register file (CpuContext) and PlayStation memory
 * (PSMemory), using its calling rules: arguments go in A0–A3, extra arguments go on the stack from
 * SP+0x10, the result is in V0, and S registers are saved by the routine that uses them.
 * func_80015194 checks two four-corner records against each other. It first tests corners one way
 * and then the other, then tests sixteen edge pairs, and sends the first point found to
 * func_80014BCC or returns 0x80000000. func_800158AC turns two coordinate differences into scaled
 * deltas, an approximate length and per-axis ratios in fixed globals, then stores ReadGeomScreen's
 * V0. The two routines touch no common addresses.
 */
#nullable disable
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Takes records at A0 and A1, each holding four signed 16-bit coordinate pairs at offsets
    /// (0x4,0x8), (0xC,0x10), (0x1C,0x20) and (0x14,0x18), walked in that order as a closed
    /// outline. It stops at the first test that reports a hit, so the order of the tests decides
    /// which point is reported when several apply.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015194(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory mem = (PSMemory) m;
        // The 64-byte frame holds the outgoing stack arguments for func_80014648 at 0x10–0x24 and
        // the saved S0–S4 and RA at 0x28–0x3C, which are restored at L_800161DC.
        c.SP -= 64;
        mem.WriteU32(0X2C + c.SP, c.S1);
        // S1 keeps the first record and S0 the second across every call, because S registers
        // survive calls.
        c.S1 = c.A0;
        mem.WriteU32(0X28 + c.SP, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(0X3C + c.SP, c.RA);
        mem.WriteU32(0X38 + c.SP, c.S4);
        mem.WriteU32(0X34 + c.SP, c.S3);
        mem.WriteU32(0X30 + c.SP, c.S2);
        // The short cast sign-extends, so a stored 0xFFF6 arrives as -10 (0xFFFFFFF6).
        c.A0 = (uint)((short) mem.ReadU16(0X4 + c.S1));
        c.A1 = (uint)((short) mem.ReadU16(0X8 + c.S1));
        c.A2 = c.S0;
            // RA is set to the address after the call, as a jal would set it; the caller's RA
            // saved at 0x3C is what gets restored at the end.
            c.RA = 0x800151C8;
        // func_80013BEC receives a point in A0/A1 and a record in A2; any nonzero V0 counts as a
        // hit.
        func_80013BEC(c, m);
        if (c.V0 == 0) 
            goto skip_0;
        // A0–A2 are not kept across the call, so they are reloaded: this corner of the first
        // record goes to L_80015280 together with the second record.
        c.A2 = c.S0;
        c.A0 = (uint)((short) mem.ReadU16(0X4 + c.S1));
        c.A1 = (uint)((short) mem.ReadU16(0X8 + c.S1));
        goto L_80015280;
        skip_0:
        c.A0 = (uint)((short) mem.ReadU16(0XC + c.S1));
        c.A1 = (uint)((short) mem.ReadU16(0X10 + c.S1));
        c.A2 = c.S0;
            c.RA = 0x800151F0;
        func_80013BEC(c, m);
        if (c.V0 == 0) 
            goto skip_1;
        c.A2 = c.S0;
        c.A0 = (uint)((short) mem.ReadU16(0XC + c.S1));
        c.A1 = (uint)((short) mem.ReadU16(0X10 + c.S1));
        goto L_80015280;
        skip_1:
        c.A0 = (uint)((short) mem.ReadU16(0X1C + c.S1));
        c.A1 = (uint)((short) mem.ReadU16(0X20 + c.S1));
        c.A2 = c.S0;
            c.RA = 0x80015218;
        func_80013BEC(c, m);
        if (c.V0 == 0) 
            goto skip_2;
        c.A2 = c.S0;
        c.A0 = (uint)((short) mem.ReadU16(0X1C + c.S1));
        c.A1 = (uint)((short) mem.ReadU16(0X20 + c.S1));
        goto L_80015280;
        skip_2:
        c.A0 = (uint)((short) mem.ReadU16(0X14 + c.S1));
        c.A1 = (uint)((short) mem.ReadU16(0X18 + c.S1));
        c.A2 = c.S0;
            c.RA = 0x80015240;
        func_80013BEC(c, m);
        if (c.V0 == 0) 
            goto skip_3;
        c.A2 = c.S0;
        c.A0 = (uint)((short) mem.ReadU16(0X14 + c.S1));
        c.A1 = (uint)((short) mem.ReadU16(0X18 + c.S1));
        goto L_80015280;
        skip_3:
        c.A0 = (uint)((short) mem.ReadU16(0X4 + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X8 + c.S0));
        c.A2 = c.S1;
            c.RA = 0x80015268;
        func_80013BEC(c, m);
        if (c.V0 == 0) 
            goto skip_4;
        // A hit here skips func_80014BCC and returns the halfword two bytes past the corner's
        // first coordinate (0x6 for the corner at 0x4), sign-extended and moved into the upper 16
        // bits, e.g. 0x0003 gives 0x00030000 and 0xFFFF gives 0xFFFF0000.
        c.V0 = (uint)((short) mem.ReadU16(0X6 + c.S0));
        c.V0 <<= 16;
        goto L_800161DC;
        skip_4:
        c.A0 = (uint)((short) mem.ReadU16(0XC + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X10 + c.S0));
        c.A2 = c.S1;
            c.RA = 0x8001528C;
        func_80013BEC(c, m);
        if (c.V0 == 0) 
            goto skip_5;
        c.V0 = (uint)((short) mem.ReadU16(0XE + c.S0));
        c.V0 <<= 16;
        goto L_800161DC;
        skip_5:
        c.A0 = (uint)((short) mem.ReadU16(0X1C + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X20 + c.S0));
        c.A2 = c.S1;
            c.RA = 0x800152B0;
        func_80013BEC(c, m);
        if (c.V0 == 0) 
            goto skip_6;
        c.V0 = (uint)((short) mem.ReadU16(0X1E + c.S0));
        c.V0 <<= 16;
        goto L_800161DC;
        skip_6:
        c.A0 = (uint)((short) mem.ReadU16(0X14 + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X18 + c.S0));
        c.A2 = c.S1;
            c.RA = 0x800152D4;
        func_80013BEC(c, m);
        if (c.V0 == 0) 
            goto skip_7;
        c.V0 = (uint)((short) mem.ReadU16(0X16 + c.S0));
        c.V0 <<= 16;
        goto L_800161DC;
        skip_7:
        c.V0 = (uint)((short) mem.ReadU16(0X4 + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X4 + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X8 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0XC + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X10 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X8 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0XC + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X10 + c.S1));
        // S2 becomes 0x800C1CD4 (0x800C0000 + 7380) and S3 becomes 0x800C1CDC. Both live in S
        // registers, so they are still valid after every func_80014648 call.
        c.S2 = 0x800C0000;
        c.S2 += 7380;
        c.S3 = c.S2 + 8;
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x80015338;
        func_80014648(c, m);
        // Only a return of exactly 1 counts as a hit; any other value moves on to the next edge
        // pair.
        c.V1 = 1;
        if (c.V0 != c.V1) 
            goto skip_8;
        c.A2 = c.S0;
        // On a hit, the words at S2 and S2+8 (the address passed in slot 0x24) become the point,
        // which goes to func_80014BCC with the second record.
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X8 + c.S2);
        goto L_80015280;
        skip_8:
        c.V0 = (uint)((short) mem.ReadU16(0X4 + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0XC + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X10 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X1C + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X20 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X8 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0XC + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X10 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x80015398;
        func_80014648(c, m);
        c.V1 = 1;
        if (c.V0 != c.V1) 
            goto skip_9;
        c.A2 = c.S0;
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X8 + c.S2);
        goto L_80015280;
        skip_9:
        c.V0 = (uint)((short) mem.ReadU16(0X4 + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X1C + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X20 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X14 + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X18 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X8 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0XC + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X10 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x800153F8;
        func_80014648(c, m);
        c.V1 = 1;
        if (c.V0 != c.V1) 
            goto skip_10;
        c.A2 = c.S0;
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X8 + c.S2);
        goto L_80015280;
        skip_10:
        c.V0 = (uint)((short) mem.ReadU16(0X4 + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X14 + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X18 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X4 + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X8 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X8 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0XC + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X10 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x80015458;
        func_80014648(c, m);
        c.V1 = 1;
        if (c.V0 != c.V1) 
            goto skip_11;
        c.A2 = c.S0;
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X8 + c.S2);
        goto L_80015280;
        skip_11:
        c.V0 = (uint)((short) mem.ReadU16(0XC + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X4 + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X8 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0XC + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X10 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X10 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X1C + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X20 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x800154B8;
        func_80014648(c, m);
        c.V1 = 1;
        if (c.V0 != c.V1) 
            goto skip_12;
        c.A2 = c.S0;
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X8 + c.S2);
        goto L_80015280;
        skip_12:
        c.V0 = (uint)((short) mem.ReadU16(0XC + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0XC + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X10 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X1C + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X20 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X10 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X1C + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X20 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x80015518;
        func_80014648(c, m);
        c.V1 = 1;
        if (c.V0 != c.V1) 
            goto skip_13;
        c.A2 = c.S0;
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X8 + c.S2);
        goto L_80015280;
        skip_13:
        c.V0 = (uint)((short) mem.ReadU16(0XC + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X1C + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X20 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X14 + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X18 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X10 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X1C + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X20 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x80015578;
        func_80014648(c, m);
        // S4 was saved in the prologue, so using it to hold the constant 1 for the remaining
        // comparisons leaves the caller's value intact.
        c.S4 = 1;
        if (c.V0 != c.S4) 
            goto skip_14;
        c.A2 = c.S0;
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X8 + c.S2);
        goto L_80015280;
        skip_14:
        c.V0 = (uint)((short) mem.ReadU16(0XC + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X14 + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X18 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X4 + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X8 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X10 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X1C + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X20 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x800155D8;
        func_80014648(c, m);
        if (c.V0 != c.S4) 
            goto skip_15;
        c.A2 = c.S0;
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X8 + c.S2);
        goto L_80015280;
        skip_15:
        c.V0 = (uint)((short) mem.ReadU16(0X1C + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X4 + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X8 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0XC + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X10 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X20 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X14 + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X18 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x80015634;
        func_80014648(c, m);
        if (c.V0 != c.S4) 
            goto skip_16;
        c.A2 = c.S0;
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X8 + c.S2);
        goto L_80015280;
        skip_16:
        c.V0 = (uint)((short) mem.ReadU16(0X1C + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0XC + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X10 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X1C + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X20 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X20 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X14 + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X18 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x80015690;
        func_80014648(c, m);
        if (c.V0 != c.S4) 
            goto skip_17;
        c.A2 = c.S0;
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X8 + c.S2);
        goto L_80015280;
        skip_17:
        c.V0 = (uint)((short) mem.ReadU16(0X1C + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X1C + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X20 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X14 + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X18 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X20 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X14 + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X18 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x800156EC;
        func_80014648(c, m);
        // From here the test is inverted: a hit jumps to skip_18, which reads the same two output
        // words as the earlier hit paths.
        if (c.V0 == c.S4) 
            goto skip_18;
        c.V0 = (uint)((short) mem.ReadU16(0X1C + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X14 + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X18 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X4 + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X8 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X20 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X14 + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X18 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x80015738;
        func_80014648(c, m);
        if (c.V0 == c.S4) 
            goto skip_18;
        // Last, the first record's closing edge (0x14,0x18)-(0x4,0x8) is tested against all four
        // edges of the second record.
        c.V0 = (uint)((short) mem.ReadU16(0X14 + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X4 + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X8 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0XC + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X10 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X18 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X4 + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X8 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x80015784;
        func_80014648(c, m);
        if (c.V0 == c.S4) 
            goto skip_18;
        c.V0 = (uint)((short) mem.ReadU16(0X14 + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0XC + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X10 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X1C + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X20 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X18 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X4 + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X8 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x800157D0;
        func_80014648(c, m);
        if (c.V0 == c.S4) 
            goto skip_18;
        c.V0 = (uint)((short) mem.ReadU16(0X14 + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X1C + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X20 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X14 + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X18 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X18 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X4 + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X8 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x8001581C;
        func_80014648(c, m);
        if (c.V0 == c.S4) 
            goto skip_18;
        c.V0 = (uint)((short) mem.ReadU16(0X14 + c.S1));
        c.A0 = (uint)((short) mem.ReadU16(0X14 + c.S0));
        c.A1 = (uint)((short) mem.ReadU16(0X18 + c.S0));
        c.A2 = (uint)((short) mem.ReadU16(0X4 + c.S0));
        c.A3 = (uint)((short) mem.ReadU16(0X8 + c.S0));
        mem.WriteU32(0X10 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X18 + c.S1));
        mem.WriteU32(0X14 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X4 + c.S1));
        mem.WriteU32(0X18 + c.SP, c.V0);
        c.V0 = (uint)((short) mem.ReadU16(0X8 + c.S1));
        mem.WriteU32(0X20 + c.SP, c.S2);
        mem.WriteU32(0X24 + c.SP, c.S3);
        mem.WriteU32(0X1C + c.SP, c.V0);
            c.RA = 0x80015868;
        func_80014648(c, m);
        if (c.V0 == c.S4) 
            goto skip_19;
        // When no test hit, V0 = 0x80000000 is returned and func_80014BCC is not called.
        c.V0 = 0x80000000;
        goto L_800161DC;
        skip_19:
        c.V0 = 0x80000000;
        skip_18:
        c.A0 = mem.ReadU32(0X0 + c.S2);
        c.A1 = mem.ReadU32(0X0 + c.S3);
        c.A2 = c.S0;
        L_80015280:
        c.A0 <<= 16;
        c.A1 <<= 16;
            c.RA = 0x80015888;
        // The routine returns with whatever func_80014BCC leaves in V0.
        func_80014BCC(c, m);
        L_800161DC:
        c.RA = mem.ReadU32(0X3C + c.SP);
        c.S4 = mem.ReadU32(0X38 + c.SP);
        c.S3 = mem.ReadU32(0X34 + c.SP);
        c.S2 = mem.ReadU32(0X30 + c.SP);
        c.S1 = mem.ReadU32(0X2C + c.SP);
        c.S0 = mem.ReadU32(0X28 + c.SP);
        c.SP += 64;
        
    }

    /// <summary>
    /// Takes the differences between two pairs of words near 0x800EB98C and stores their scaled
    /// forms, an approximate length, and each raw difference divided by half that length. It then
    /// saves ReadGeomScreen's V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800158AC(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory mem = (PSMemory) m;
        c.V0 = 0x800F0000;
        // The first axis uses the word at 0x800EB998 minus the word at 0x800EB98C. The second axis
        // uses the word at 0x800EB9A0 minus the word at 0x800EB994.
        c.V0 = mem.ReadU32(c.V0 - 18024);
        c.A0 = 0x800F0000;
        c.A0 = mem.ReadU32(c.A0 - 18036);
        c.V1 = 0x800F0000;
        c.V1 = mem.ReadU32(c.V1 - 18016);
        c.A1 = 0x800F0000;
        c.A1 = mem.ReadU32(c.A1 - 18028);
        // Only RA needs saving, because this routine uses no S registers.
        c.SP -= 24;
        mem.WriteU32(0X10 + c.SP, c.RA);
        c.V0 = c.V0 - c.A0;
        // The arithmetic shift by 15 divides by 32768 and rounds toward negative infinity: 0x30000
        // gives 6, -0x10000 gives -2 and -1 stays -1.
        c.V0 = (uint)((int) c.V0 >> 15);
        c.A0 = c.V0;
        c.V1 = c.V1 - c.A1;
        c.V0 = (uint)((int) c.V1 >> 15);
        c.At = 0x800A0000;
        // The signed scaled differences are stored before any absolute value is taken: the first
        // axis at 0x800A1828, the second at 0x800A1834.
        mem.WriteU32(6184 + c.At, c.A0);
        c.At = 0x800A0000;
        mem.WriteU32(6196 + c.At, c.V0);
        c.V1 = c.V0;
        // This makes A0 the magnitude of the first axis.
        if ((int) c.A0 >= 0) 
            goto skip_0;
        c.A0 = 0 - c.A0;
        skip_0:
        if ((int) c.V1 < 0) 
            goto skip_1;
        c.V0 = (uint)((int) c.A0 < (int) c.V1 ? 1 : 0);
        goto skip_2;
        skip_1:
        c.V0 = (uint)((int) c.A0 < (int) c.V1 ? 1 : 0);
        c.V1 = 0 - c.V1;
        c.V0 = (uint)((int) c.A0 < (int) c.V1 ? 1 : 0);
        skip_2:
        if (c.V0 == 0) 
            goto skip_3;
        c.V0 = c.A0 >> 31;
        c.V0 = c.A0 + c.V0;
        c.V0 = (uint)((int) c.V0 >> 1);
        c.V0 = c.V1 + c.V0;
        goto skip_4;
        skip_3:
        c.V0 = c.V1 >> 31;
        c.V0 = c.V1 + c.V0;
        c.V0 = (uint)((int) c.V0 >> 1);
        c.V0 = c.A0 + c.V0;
        skip_4:
        c.At = 0x800A0000;
        // The length is stored at 0x800A1720 and read straight back for the range check.
        mem.WriteU32(5920 + c.At, c.V0);
        c.V1 = 0x800A0000;
        c.V1 = mem.ReadU32(5920 + c.V1);
        // A length below 2 (0 or 1, including two equal positions) sets both ratio slots to 1 and
        // raises the stored length to 2.
        c.V0 = (uint)((int) c.V1 < 2 ? 1 : 0);
        if (c.V0 == 0) 
            goto skip_5;
        c.V0 = 1;
        c.At = 0x800A0000;
        mem.WriteU32(5604 + c.At, c.V0);
        c.At = 0x800A0000;
        mem.WriteU32(5608 + c.At, c.V0);
        c.V0 = 2;
        c.At = 0x800A0000;
        mem.WriteU32(5920 + c.At, c.V0);
            goto skip_6;
        skip_5:
        c.A1 = 0x800F0000;
        c.A1 = mem.ReadU32(c.A1 - 18024);
        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 18036);
        c.A1 = c.A1 - c.V0;
        c.V0 = c.V1 >> 31;
        c.V0 = c.V1 + c.V0;
        c.V0 = (uint)((int) c.V0 >> 1);
        // LO gets the quotient and HI the remainder, as a MIPS div does. A zero divisor leaves
        // both unchanged and calls Bios.Break, and 0x80000000 / -1 yields 0x80000000.
        if (c.V0 != 0) {
            if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int) c.A1 / (int) c.V0);
                c.HI = (uint)((int) c.A1 % (int) c.V0);
            }
        }
        if (c.V0 == 0) {
            Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if (c.V0 != c.At) {
            c.At = 0x80000000;
            goto skip_7;
        }
        c.At = 0x80000000;
        if (c.A1 == c.At) 
            Bios.Break(c, m);
        skip_7:
        c.A1 = c.LO;
        c.A0 = 0x800F0000;
        c.A0 = mem.ReadU32(c.A0 - 18028);
        c.V1 = 0x800F0000;
        c.V1 = mem.ReadU32(c.V1 - 18016);
        c.V1 = c.V1 - c.A0;
        if (c.V0 != 0) {
            if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int) c.V1 / (int) c.V0);
                c.HI = (uint)((int) c.V1 % (int) c.V0);
            }
        }
        if (c.V0 == 0) {
            Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if (c.V0 != c.At) {
            c.At = 0x80000000;
            goto skip_9;
        }
        c.At = 0x80000000;
        if (c.V1 == c.At) 
            Bios.Break(c, m);
        skip_9:
        c.V1 = c.LO;
        c.At = 0x800A0000;
        // The ratios go to 0x800A15E4 and 0x800A15E8, the same slots the short-length path fills
        // with 1.
        mem.WriteU32(5604 + c.At, c.A1);
        c.At = 0x800A0000;
        mem.WriteU32(5608 + c.At, c.V1);
        skip_6:
        c.RA = 0x80015A2C;
        ReadGeomScreen(c, m);
        c.At = 0x800A0000;
        mem.WriteU32(3676 + c.At, c.V0);
        // RA is reloaded from slot 0x10 because the ReadGeomScreen call overwrote it.
        c.RA = mem.ReadU32(0X10 + c.SP);
        c.SP += 24;
        
    }

}
