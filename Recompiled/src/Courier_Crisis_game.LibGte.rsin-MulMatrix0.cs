/*
 * Implements fixed-point trigonometry, square-root, normalization and matrix-multiply helpers that
 * work directly on an emulated MIPS register set (CpuContext) and memory. Arguments arrive in
 * A0–A3, and results come back in V0 or through pointers. The sine and cosine entry points fold an
 * angle into one quarter of a 4096-step period and read a signed 16-bit table. The square-root
 * routines normalize their input with the GTE leading-zero count and then read another table.
 * VectorNormal, VectorNormalS, VectorNormalSS and MatrixNormal all pass through func_8008D7EC,
 * which takes and returns its vector in T0–T2 while the caller's return address waits in A3.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Bios = RecompOne.Runtime.Bios;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// A negative angle is negated before masking and the lookup is negated afterwards, so rsin(-a)
    /// equals -rsin(a); the 12-bit mask then wraps any angle into 0..4095. Example: A0 = -100 gives
    /// index 100 and the negated entry, and A0 = -5000 gives index 904. RA is kept at SP+16 because
    /// the call to sin_1 overwrites it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void rsin(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (c.SP - 24u);
        if ((int)c.A0 >= 0) goto L0;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.A0 = (0u - c.A0);
        c.A0 = (c.A0 & 4095u);
        c.RA = 2148062044u;
        sin_1(c, m);
        c.V0 = (0u - c.V0);
        goto L2;
    L0:
        mem.WriteU32(c.SP + 16u, c.RA);
        c.A0 = (c.A0 & 4095u);
        c.RA = 2148062024u;
        sin_1(c, m);
    L2:
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = (c.SP + 24u);
        return;
    }

    /// <summary>
    /// Callers here pass A0 masked to 0..4095. The code uses symmetry so only entries 0..1024 are
    /// read: 0..1024 reads entry A0, 1025..2048 reads 2048−A0, 2049..3072 reads A0−2048 negated,
    /// and 3073..4095 reads 4096−A0 negated. Example: A0 = 1500 reads entry 548; A0 = 2500 reads
    /// entry 452 and negates it. Each entry is sign-extended from 16 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void sin_1(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = (uint)((int)c.A0 < 2049 ? 1 : 0);
        if (c.V0 == 0) goto L0;
        c.V0 = (uint)((int)c.A0 < 1025 ? 1 : 0);
        if (c.V0 == 0) goto L1;
        c.V0 = (c.A0 << 1);
        c.At = 2148139008u;
        c.At = (c.At + c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.At - 19848u);
        return;
    L1:
        c.V0 = 2048u;
        c.V0 = (c.V0 - c.A0);
        c.V0 = (c.V0 << 1);
        c.At = 2148139008u;
        c.At = (c.At + c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.At - 19848u);
        return;
    L0:
        c.V0 = (uint)((int)c.A0 < 3073 ? 1 : 0);
        if (c.V0 != 0) goto L3;
        c.V0 = 4096u;
        c.V0 = (c.V0 - c.A0);
        c.V0 = (c.V0 << 1);
        c.At = 2148139008u;
        c.At = (c.At + c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.At - 19848u);
        c.V0 = (0u - c.V0);
        return;
    L3:
        c.V0 = (c.A0 << 1);
        c.At = 2148139008u;
        c.At = (c.At + c.V0);
        // This base offset is 4096 bytes below the one used by the other branches, which subtracts
        // 2048 from the index.
        c.V0 = (uint)(short)mem.ReadU16(c.At - 23944u);
        c.V0 = (0u - c.V0);
        return;
    }

    /// <summary>
    /// A negative angle is negated without negating the result, so rcos(-a) equals rcos(a). It
    /// reads the same table as sin_1, shifted a quarter period: 0..1024 reads entry 1024−A0,
    /// 1025..2048 reads A0−1024 negated, 2049..3072 reads 3072−A0 negated, and 3073..4095 reads
    /// A0−3072. Example: A0 = 0 reads entry 1024; A0 = 1500 reads entry 476 negated. It calls
    /// nothing, so SP and RA stay untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void rcos(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        if ((int)c.A0 >= 0) goto L0;
        c.A0 = (0u - c.A0);
    L0:
        c.A0 = (c.A0 & 4095u);
        c.V0 = (uint)((int)c.A0 < 2049 ? 1 : 0);
        if (c.V0 == 0) goto L1;
        c.V0 = (uint)((int)c.A0 < 1025 ? 1 : 0);
        if (c.V0 != 0) goto L2;
        c.V0 = (c.A0 << 1);
        c.At = 2148139008u;
        c.At = (c.At + c.V0);
        // An offset 2048 bytes lower than the shared one subtracts 1024 from the index; the last
        // branch's offset subtracts 3072 the same way.
        c.V0 = (uint)(short)mem.ReadU16(c.At - 21896u);
        c.V0 = (0u - c.V0);
        return;
    L2:
        c.V0 = 1024u;
        c.V0 = (c.V0 - c.A0);
        c.V0 = (c.V0 << 1);
        c.At = 2148139008u;
        c.At = (c.At + c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.At - 19848u);
        return;
    L1:
        c.V0 = (uint)((int)c.A0 < 3073 ? 1 : 0);
        if (c.V0 == 0) goto L3;
        c.V0 = 3072u;
        c.V0 = (c.V0 - c.A0);
        c.V0 = (c.V0 << 1);
        c.At = 2148139008u;
        c.At = (c.At + c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.At - 19848u);
        c.V0 = (0u - c.V0);
        return;
    L3:
        c.V0 = 3072u;
        c.V0 = (c.A0 << 1);
        c.At = 2148139008u;
        c.At = (c.At + c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.At - 25992u);
        return;
    }

    /// <summary>
    /// Computes −A0·64 / A1 with signed division and passes the quotient to SetDQA, then passes
    /// 20971520 to SetDQB. Example: A0 = 1000, A1 = 320 gives −64000 / 320 = −200. The remainder
    /// lands in HI, and nothing here reads it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetFogFar(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = (0u - c.A0);
        c.A0 = (c.A0 << 6);
        // C# throws on a zero divisor and on int.MinValue / −1. A zero divisor therefore skips the
        // divide and leaves LO as it was, and the overflow pair stores the quotient 2147483648
        // instead of dividing.
        if (c.A1 == 0) goto L0;
        if (c.A0 != 2147483648u || c.A1 != 4294967295u) goto L3;
        c.LO = 2147483648u;
        c.HI = 0u;
        goto L0;
    L3:
        c.LO = (uint)((int)c.A0 / (int)c.A1);
        c.HI = (uint)((int)c.A0 % (int)c.A1);
    L0:
        if (c.A1 != 0) goto L5;
        Bios.Break(c, m);
    L5:
        c.At = 4294967295u;
        if (c.A1 != c.At) { c.At = 2147483648u; goto L6; }
        c.At = 2147483648u;
        if (c.A0 != c.At) goto L6;
        Bios.Break(c, m);
    L6:
        c.A0 = c.LO;
        // The 24-byte frame only holds RA across the two calls.
        c.SP = (c.SP - 24u);
        mem.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2148062436u;
        SetDQA(c, m);
        c.A0 = 20971520u;
        c.RA = 2148062444u;
        SetDQB(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = (c.SP + 24u);
        return;
    }

    /// <summary>
    /// Runs a twelve-step shift-and-add loop over three 13-word arrays in its 168-byte frame. The x
    /// array at SP+0 starts at 4096, the y array at SP+56 starts at A0, and the accumulator at
    /// SP+112 starts at 0. V0 returns the last accumulator word, at SP+160 (112 + 12·4).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void catan(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (c.SP - 168u);
        c.A2 = 0u;
        c.T1 = (c.SP + 116u);
        c.T0 = 2148139008u;
        c.T0 = (c.T0 - 17796u);
        c.A3 = (c.SP + 60u);
        c.A1 = c.SP;
        c.V0 = 4096u;
        mem.WriteU32(c.SP, c.V0);
        mem.WriteU32(c.SP + 56u, c.A0);
        mem.WriteU32(c.SP + 112u, 0u);
    // A2 is step i and the shift amount, and A1 points at x[i], with y[i] and the accumulator at
    // fixed offsets 56 and 112 from it. A3 and T1 point at y[i+1] and accumulator[i+1], and T0
    // walks one table word per step. Interrupts are polled once per step.
    L1:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V1 = mem.ReadU32(c.A1 + 56u);
        // When y[i] < 0: x[i+1] = x[i] − (y[i]>>i), y[i+1] = y[i] + (x[i]>>i), and the table word
        // is subtracted; otherwise every sign flips. Example at i = 0 with A0 = 1000: x[1] = 5096,
        // y[1] = −3096, accumulator[1] = table word 0. The shifts are arithmetic, rounding
        // negatives downward.
        if ((int)c.V1 >= 0) goto L2;
        c.V0 = mem.ReadU32(c.A1 + 0u);
        c.V1 = (uint)((int)c.V1 >> ((int)c.A2 & 31));
        c.V0 = (c.V0 - c.V1);
        mem.WriteU32(c.A1 + 4u, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0u);
        c.V1 = mem.ReadU32(c.A1 + 56u);
        c.V0 = (uint)((int)c.V0 >> ((int)c.A2 & 31));
        c.V1 = (c.V1 + c.V0);
        mem.WriteU32(c.A3 + 0u, c.V1);
        c.V0 = mem.ReadU32(c.A1 + 112u);
        c.V1 = mem.ReadU32(c.T0 + 0u);
        c.V0 = (c.V0 - c.V1);
        goto L3;
    L2:
        c.V0 = mem.ReadU32(c.A1 + 0u);
        c.V1 = (uint)((int)c.V1 >> ((int)c.A2 & 31));
        c.V0 = (c.V0 + c.V1);
        mem.WriteU32(c.A1 + 4u, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0u);
        c.V1 = mem.ReadU32(c.A1 + 56u);
        c.V0 = (uint)((int)c.V0 >> ((int)c.A2 & 31));
        c.V1 = (c.V1 - c.V0);
        mem.WriteU32(c.A3 + 0u, c.V1);
        c.V0 = mem.ReadU32(c.A1 + 112u);
        c.V1 = mem.ReadU32(c.T0 + 0u);
        c.V0 = (c.V0 + c.V1);
    L3:
        mem.WriteU32(c.T1 + 0u, c.V0);
        c.T1 = (c.T1 + 4u);
        c.T0 = (c.T0 + 4u);
        c.A3 = (c.A3 + 4u);
        c.A2 = (c.A2 + 1u);
        // The loop ends once i reaches 12, so exactly 12 table words are used.
        c.V0 = (uint)((int)c.A2 < 12 ? 1 : 0);
        if (c.V0 == 0) goto L4;
        c.A1 = (c.A1 + 4u);
        goto L1;
    L4:
        c.A1 = (c.A1 + 4u);
        c.V0 = mem.ReadU32(c.SP + 160u);
        c.SP = (c.SP + 168u);
        return;
    }

    /// <summary>
    /// RA is kept in a fixed memory word rather than on the stack while _patch_gte_game runs, so a
    /// nested call before it returns would overwrite it. Afterwards the code sets bit 30 of SR and
    /// writes GTE control registers 24 through 30; 24 and 25 are cleared, and 28 gets 20971520.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitGeom_game(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.At = 2148139008u;
        mem.WriteU32(c.At - 17748u, c.RA);
        c.RA = 2148062696u;
        _patch_gte_game(c, m);
        c.RA = 2148139008u;
        c.RA = mem.ReadU32(c.RA - 17748u);
        c.V0 = c.SR;
        c.V1 = 1073741824u;
        c.V0 = (c.V0 | c.V1);
        c.SR = c.V0;
        c.T0 = 341u;
        RecompOne.Runtime.Gte.WriteControl(29, c.T0);
        c.T0 = 256u;
        RecompOne.Runtime.Gte.WriteControl(30, c.T0);
        c.T0 = 1000u;
        RecompOne.Runtime.Gte.WriteControl(26, c.T0);
        c.T0 = 4294963102u;
        RecompOne.Runtime.Gte.WriteControl(27, c.T0);
        c.T0 = 20971520u;
        RecompOne.Runtime.Gte.WriteControl(28, c.T0);
        RecompOne.Runtime.Gte.WriteControl(24, 0u);
        RecompOne.Runtime.Gte.WriteControl(25, 0u);
        return;
    }

    /// <summary>
    /// For positive A0, the leading-zero count is read from GTE register 31 after writing register
    /// 30, then rounded down to even so the exponent halves exactly. A0 is shifted until its value
    /// lies in 64..255, and entry value−64 is shifted left by (31−even count)/2 and then right by
    /// 12. Example: A0 = 4096 has 19 leading zeros, even count 18, and A0&gt;&gt;6 = 64, so entry 0
    /// is shifted left 6, then right 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SquareRoot0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        RecompOne.Runtime.Gte.Write(30, c.A0);
        c.V0 = RecompOne.Runtime.Gte.Read(31);
        c.At = 32u;
        // A count of 32 means A0 is zero, which returns 0.
        if (c.V0 == c.At) goto L0;
        c.T0 = (c.V0 & 1u);
        c.T2 = 4294967294u;
        c.T2 = (c.V0 & c.T2);
        c.T1 = 31u;
        c.T1 = (c.T1 - c.T2);
        c.T1 = (uint)((int)c.T1 >> 1);
        c.T3 = (c.T2 - 24u);
        if ((int)c.T3 < 0) goto L1;
        c.T4 = (c.A0 << ((int)c.T3 & 31));
        c.T3 = 24u;
        goto L2;
    L1:
        c.T3 = 24u;
        c.T3 = (c.T3 - c.T2);
        c.T4 = (uint)((int)c.A0 >> ((int)c.T3 & 31));
    L2:
        c.T4 = (c.T4 - 64u);
        c.T4 = (c.T4 << 1);
        c.T5 = 2148139008u;
        c.T5 = (c.T5 + c.T4);
        c.T5 = (uint)(short)mem.ReadU16(c.T5 - 17732u);
        c.T5 = (c.T5 << ((int)c.T1 & 31));
        c.V0 = (c.T5 >> 12);
        return;
    L0:
        c.V0 = 0u;
        return;
    }

    /// <summary>
    /// Uses the same normalization as SquareRoot0 but reads the table func_8008D7EC uses. It writes
    /// the entry to *A1 and the shift (31−even count)/2 to *A2, then returns 1. A leading-zero
    /// count of 32 or 0 returns −1 and writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InvSquareRoot(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        RecompOne.Runtime.Gte.Write(30, c.A0);
        c.V0 = RecompOne.Runtime.Gte.Read(31);
        c.At = 32u;
        if (c.V0 == c.At) goto L0;
        if (c.V0 != 0) goto L1;
        goto L0;
    L1:
        c.T0 = (c.V0 & 1u);
        c.T2 = 4294967294u;
        c.T2 = (c.V0 & c.T2);
        c.T1 = 31u;
        c.T1 = (c.T1 - c.T2);
        c.T1 = (uint)((int)c.T1 >> 1);
        c.T3 = (c.T2 - 24u);
        if ((int)c.T3 < 0) goto L2;
        c.T4 = (c.A0 << ((int)c.T3 & 31));
        c.T3 = 24u;
        goto L3;
    L2:
        c.T3 = 24u;
        c.T3 = (c.T3 - c.T2);
        c.T4 = (uint)((int)c.A0 >> ((int)c.T3 & 31));
    L3:
        c.T4 = (c.T4 - 64u);
        c.T4 = (c.T4 << 1);
        c.T5 = 2148139008u;
        c.T5 = (c.T5 + c.T4);
        c.T5 = (uint)(short)mem.ReadU16(c.T5 - 17328u);
        mem.WriteU32(c.A2 + 0u, c.T1);
        mem.WriteU32(c.A1 + 0u, c.T5);
        c.V0 = 1u;
        return;
    L0:
        c.V0 = 4294967295u;
        return;
    }

    /// <summary>
    /// Loads three 32-bit components from A0 and tail-calls func_8008D7D0. RA goes into A3 first,
    /// because that helper restores RA from A3 and stores the results at A1 as halfwords.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VectorNormalS(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.T0 = mem.ReadU32(c.A0 + 0u);
        c.T1 = mem.ReadU32(c.A0 + 4u);
        c.T2 = mem.ReadU32(c.A0 + 8u);
        c.A3 = c.RA;
        func_8008D7D0(c, m);
        return;
    }

    /// <summary>
    /// Reads three 32-bit words at A0 and writes three 32-bit results at A1. A1 may equal A0
    /// because all inputs are read first. RA survives in A3 because func_8008D7EC leaves A3
    /// untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VectorNormal(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.T0 = mem.ReadU32(c.A0 + 0u);
        c.T1 = mem.ReadU32(c.A0 + 4u);
        c.T2 = mem.ReadU32(c.A0 + 8u);
        c.A3 = c.RA;
        c.RA = 2148063144u;
        func_8008D7EC(c, m);
        c.RA = c.A3;
        mem.WriteU32(c.A1 + 0u, c.T0);
        mem.WriteU32(c.A1 + 4u, c.T1);
        mem.WriteU32(c.A1 + 8u, c.T2);
        return;
    }

    /// <summary>
    /// Follows the same flow as VectorNormal, but with sign-extended halfwords in and halfwords
    /// out. Only the low 16 bits of each result are kept.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VectorNormalSS(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.T0 = (uint)(short)mem.ReadU16(c.A0 + 0u);
        c.T1 = (uint)(short)mem.ReadU16(c.A0 + 2u);
        c.T2 = (uint)(short)mem.ReadU16(c.A0 + 4u);
        c.A3 = c.RA;
        c.RA = 2148063192u;
        func_8008D7EC(c, m);
        c.RA = c.A3;
        mem.WriteU16(c.A1 + 0u, (ushort)c.T0);
        mem.WriteU16(c.A1 + 2u, (ushort)c.T1);
        mem.WriteU16(c.A1 + 4u, (ushort)c.T2);
        return;
    }

    /// <summary>
    /// Expects the vector in T0–T2 and the caller's return address in A3, and stores the three
    /// results at A1 as halfwords.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008D7D0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.RA = 2148063192u;
        func_8008D7EC(c, m);
        c.RA = c.A3;
        mem.WriteU16(c.A1 + 0u, (ushort)c.T0);
        mem.WriteU16(c.A1 + 2u, (ushort)c.T1);
        mem.WriteU16(c.A1 + 4u, (ushort)c.T2);
        return;
    }

    /// <summary>
    /// Squares T0–T2 on the GTE and sums them into V0, then normalizes that sum by its leading-zero
    /// count as the square-root routines do. A 16-bit factor is read from the table InvSquareRoot
    /// uses and placed in register 8, and the Gpf op multiplies each component by it. Each product
    /// is then arithmetic-shifted right by (31−even count)/2. The op overwrites T3–T6, V0, V1 and
    /// At, but not A1 or A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008D7EC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        RecompOne.Runtime.Gte.Write(9, c.T0);
        RecompOne.Runtime.Gte.Write(10, c.T1);
        RecompOne.Runtime.Gte.Write(11, c.T2);
        RecompOne.Runtime.Gte.Sqr(0, true);
        c.T3 = RecompOne.Runtime.Gte.Read(25);
        c.T4 = RecompOne.Runtime.Gte.Read(26);
        c.T5 = RecompOne.Runtime.Gte.Read(27);
        c.T3 = (c.T3 + c.T4);
        c.V0 = (c.T3 + c.T5);
        RecompOne.Runtime.Gte.Write(30, c.V0);
        c.V1 = RecompOne.Runtime.Gte.Read(31);
        c.At = 4294967294u;
        c.V1 = (c.V1 & c.At);
        c.T6 = 31u;
        c.T6 = (c.T6 - c.V1);
        c.T3 = (c.V1 - 24u);
        if ((int)c.T3 < 0) goto L0;
        c.T6 = (uint)((int)c.T6 >> 1);
        c.T4 = (c.V0 << ((int)c.T3 & 31));
        goto L1;
    L0:
        c.T3 = 24u;
        c.T3 = (c.T3 - c.V1);
        c.T4 = (uint)((int)c.V0 >> ((int)c.T3 & 31));
        c.T6 = (uint)((int)c.T6 >> 1);
    L1:
        c.T4 = (c.T4 - 64u);
        c.T4 = (c.T4 << 1);
        c.T5 = 2148139008u;
        c.T5 = (c.T5 + c.T4);
        c.T5 = (uint)(short)mem.ReadU16(c.T5 - 17328u);
        RecompOne.Runtime.Gte.Write(8, c.T5);
        RecompOne.Runtime.Gte.Write(9, c.T0);
        RecompOne.Runtime.Gte.Write(10, c.T1);
        RecompOne.Runtime.Gte.Write(11, c.T2);
        RecompOne.Runtime.Gte.Gpf(0, false);
        c.T0 = RecompOne.Runtime.Gte.Read(25);
        c.T1 = RecompOne.Runtime.Gte.Read(26);
        c.T2 = RecompOne.Runtime.Gte.Read(27);
        // Every component takes the same shift, so their ratios are kept.
        c.T0 = (uint)((int)c.T0 >> ((int)c.T6 & 31));
        c.T1 = (uint)((int)c.T1 >> ((int)c.T6 & 31));
        c.T2 = (uint)((int)c.T2 >> ((int)c.T6 & 31));
        return;
    }

    /// <summary>
    /// Takes r0 (halfwords 0..2) and r1 (halfwords 3..5) from A0 and writes a 3×3 halfword matrix
    /// at A1. Output row 0 is r1×(r0×r1), row 1 is r1, and row 2 is r0×r1, each rescaled by
    /// func_8008D7EC. The cross op reads the low halves of control registers 0, 2 and 4, so those
    /// words are saved in V0, V1 and A2 and restored before the rescaling.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MatrixNormal(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.T0 = (uint)(short)mem.ReadU16(c.A0 + 0u);
        c.T1 = (uint)(short)mem.ReadU16(c.A0 + 2u);
        c.T2 = (uint)(short)mem.ReadU16(c.A0 + 4u);
        c.T3 = (uint)(short)mem.ReadU16(c.A0 + 6u);
        c.T4 = (uint)(short)mem.ReadU16(c.A0 + 8u);
        c.T5 = (uint)(short)mem.ReadU16(c.A0 + 10u);
        c.V0 = RecompOne.Runtime.Gte.ReadControl(0);
        c.V1 = RecompOne.Runtime.Gte.ReadControl(2);
        c.A2 = RecompOne.Runtime.Gte.ReadControl(4);
        RecompOne.Runtime.Gte.WriteControl(0, c.T0);
        RecompOne.Runtime.Gte.WriteControl(2, c.T1);
        RecompOne.Runtime.Gte.WriteControl(4, c.T2);
        RecompOne.Runtime.Gte.Write(11, c.T5);
        RecompOne.Runtime.Gte.Write(9, c.T3);
        RecompOne.Runtime.Gte.Write(10, c.T4);
        RecompOne.Runtime.Gte.Cross(12, false);
        c.T7 = RecompOne.Runtime.Gte.Read(25);
        c.T8 = RecompOne.Runtime.Gte.Read(26);
        c.T9 = RecompOne.Runtime.Gte.Read(27);
        // The second op pairs r1 with the first product, which the previous op left in IR1–IR3.
        RecompOne.Runtime.Gte.WriteControl(0, c.T3);
        RecompOne.Runtime.Gte.WriteControl(2, c.T4);
        RecompOne.Runtime.Gte.WriteControl(4, c.T5);
        RecompOne.Runtime.Gte.Cross(12, false);
        // r1 is parked in data registers 0–2, which func_8008D7EC does not touch, so it can be
        // read back for output row 1.
        RecompOne.Runtime.Gte.Write(0, c.T3);
        RecompOne.Runtime.Gte.Write(1, c.T4);
        RecompOne.Runtime.Gte.Write(2, c.T5);
        c.T0 = RecompOne.Runtime.Gte.Read(25);
        c.T1 = RecompOne.Runtime.Gte.Read(26);
        c.T2 = RecompOne.Runtime.Gte.Read(27);
        RecompOne.Runtime.Gte.WriteControl(0, c.V0);
        RecompOne.Runtime.Gte.WriteControl(2, c.V1);
        RecompOne.Runtime.Gte.WriteControl(4, c.A2);
        // A3 holds RA across all three func_8008D7EC calls, and A1 survives them too.
        c.A3 = c.RA;
        c.RA = 2148063548u;
        func_8008D7EC(c, m);
        mem.WriteU16(c.A1 + 0u, (ushort)c.T0);
        mem.WriteU16(c.A1 + 2u, (ushort)c.T1);
        mem.WriteU16(c.A1 + 4u, (ushort)c.T2);
        c.T0 = RecompOne.Runtime.Gte.Read(0);
        c.T1 = RecompOne.Runtime.Gte.Read(1);
        c.T2 = RecompOne.Runtime.Gte.Read(2);
        c.RA = 2148063580u;
        func_8008D7EC(c, m);
        mem.WriteU16(c.A1 + 6u, (ushort)c.T0);
        mem.WriteU16(c.A1 + 8u, (ushort)c.T1);
        mem.WriteU16(c.A1 + 10u, (ushort)c.T2);
        c.T0 = c.T7;
        c.T1 = c.T8;
        c.T2 = c.T9;
        c.RA = 2148063608u;
        func_8008D7EC(c, m);
        c.RA = c.A3;
        mem.WriteU16(c.A1 + 12u, (ushort)c.T0);
        mem.WriteU16(c.A1 + 14u, (ushort)c.T1);
        mem.WriteU16(c.A1 + 16u, (ushort)c.T2);
        return;
    }

    /// <summary>
    /// Normalizes like SquareRoot0, but the shift is (19−even count)/2 with no final &gt;&gt;12,
    /// and a negative shift becomes a right shift. Example: A0 = 1 has 31 leading zeros and even
    /// count 30, and (19−30)&gt;&gt;1 = −6. A0&lt;&lt;6 = 64, so V0 is entry 0 shifted right 6. A0
    /// = 0 returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SquareRoot12(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        RecompOne.Runtime.Gte.Write(30, c.A0);
        c.V0 = RecompOne.Runtime.Gte.Read(31);
        c.At = 32u;
        if (c.V0 == c.At) goto L0;
        c.T0 = (c.V0 & 1u);
        c.T2 = 4294967294u;
        c.T2 = (c.V0 & c.T2);
        c.T1 = 19u;
        c.T1 = (c.T1 - c.T2);
        c.T1 = (uint)((int)c.T1 >> 1);
        c.T3 = (c.T2 - 24u);
        if ((int)c.T3 < 0) goto L1;
        c.T4 = (c.A0 << ((int)c.T3 & 31));
        c.T3 = 24u;
        goto L2;
    L1:
        c.T3 = 24u;
        c.T3 = (c.T3 - c.T2);
        c.T4 = (uint)((int)c.A0 >> ((int)c.T3 & 31));
    L2:
        c.T4 = (c.T4 - 64u);
        c.T4 = (c.T4 << 1);
        c.T5 = 2148139008u;
        c.T5 = (c.T5 + c.T4);
        c.T5 = (uint)(short)mem.ReadU16(c.T5 - 17732u);
        if ((int)c.T1 < 0) goto L3;
        c.V0 = (c.T5 << ((int)c.T1 & 31));
        return;
    L3:
        c.T1 = (0u - c.T1);
        c.V0 = (c.T5 >> ((int)c.T1 & 31));
        return;
    L0:
        c.V0 = 0u;
        return;
    }

    /// <summary>
    /// Multiplies the 3×3 halfword matrix at A0 by the one at A1, stores the product at A2 and
    /// returns A2 in V0. A0's five words go straight into GTE control registers 0–4. A1 is fed one
    /// column at a time (halfwords 0/3/6, then 1/4/7, then 2/5/8), and each product column comes
    /// out in registers 9–11.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MulMatrix0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.T0 = mem.ReadU32(c.A0 + 0u);
        c.T1 = mem.ReadU32(c.A0 + 4u);
        c.T2 = mem.ReadU32(c.A0 + 8u);
        c.T3 = mem.ReadU32(c.A0 + 12u);
        c.T4 = mem.ReadU32(c.A0 + 16u);
        RecompOne.Runtime.Gte.WriteControl(0, c.T0);
        RecompOne.Runtime.Gte.WriteControl(1, c.T1);
        RecompOne.Runtime.Gte.WriteControl(2, c.T2);
        RecompOne.Runtime.Gte.WriteControl(3, c.T3);
        RecompOne.Runtime.Gte.WriteControl(4, c.T4);
        // Halfword 0 joined with the upper half of word 4 gives the vector's x and y; word 12
        // gives z from its low half.
        c.T0 = mem.ReadU16(c.A1 + 0u);
        c.T1 = mem.ReadU32(c.A1 + 4u);
        c.T2 = mem.ReadU32(c.A1 + 12u);
        c.At = 4294901760u;
        c.T1 = (c.T1 & c.At);
        c.T0 = (c.T0 | c.T1);
        RecompOne.Runtime.Gte.Write(0, c.T0);
        RecompOne.Runtime.Gte.Write(1, c.T2);
        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
        c.T0 = mem.ReadU16(c.A1 + 2u);
        c.T1 = mem.ReadU32(c.A1 + 8u);
        c.T2 = (uint)(short)mem.ReadU16(c.A1 + 14u);
        c.T1 = (c.T1 << 16);
        c.T0 = (c.T0 | c.T1);
        // Each column's results are read before the next op overwrites registers 9–11.
        c.T3 = RecompOne.Runtime.Gte.Read(9);
        c.T4 = RecompOne.Runtime.Gte.Read(10);
        c.T5 = RecompOne.Runtime.Gte.Read(11);
        RecompOne.Runtime.Gte.Write(0, c.T0);
        RecompOne.Runtime.Gte.Write(1, c.T2);
        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
        c.T0 = mem.ReadU16(c.A1 + 4u);
        c.T1 = mem.ReadU32(c.A1 + 8u);
        c.T2 = mem.ReadU32(c.A1 + 16u);
        c.At = 4294901760u;
        c.T1 = (c.T1 & c.At);
        c.T0 = (c.T0 | c.T1);
        c.T6 = RecompOne.Runtime.Gte.Read(9);
        c.T7 = RecompOne.Runtime.Gte.Read(10);
        c.T8 = RecompOne.Runtime.Gte.Read(11);
        RecompOne.Runtime.Gte.Write(0, c.T0);
        RecompOne.Runtime.Gte.Write(1, c.T2);
        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
        // Column pairs are repacked row-major: word 0 holds (c0.x, c1.x), word 4 (c2.x, c0.y),
        // word 8 (c1.y, c2.y) and word 12 (c0.z, c1.z).
        c.T3 = (c.T3 & 65535u);
        c.T6 = (c.T6 << 16);
        c.T6 = (c.T6 | c.T3);
        mem.WriteU32(c.A2 + 0u, c.T6);
        c.T5 = (c.T5 & 65535u);
        c.T8 = (c.T8 << 16);
        c.T8 = (c.T8 | c.T5);
        mem.WriteU32(c.A2 + 12u, c.T8);
        c.T0 = RecompOne.Runtime.Gte.Read(9);
        c.T1 = RecompOne.Runtime.Gte.Read(10);
        c.T0 = (c.T0 & 65535u);
        c.T4 = (c.T4 << 16);
        c.T0 = (c.T0 | c.T4);
        mem.WriteU32(c.A2 + 4u, c.T0);
        c.T7 = (c.T7 & 65535u);
        c.T1 = (c.T1 << 16);
        c.T1 = (c.T1 | c.T7);
        mem.WriteU32(c.A2 + 8u, c.T1);
        // c2.z is written as a full word at offset 16, so A2 needs room for 20 bytes.
        uint t2_0 = RecompOne.Runtime.Gte.Read(11);
        mem.WriteU32(c.A2 + 16u, t2_0);
        c.V0 = c.A2;
        return;
    }

}
