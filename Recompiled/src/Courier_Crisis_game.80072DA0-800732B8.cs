/*
 * Routines written against an emulated MIPS register file (CpuContext) and PSMemory. Arguments
 * arrive in A0–A3, with a fifth at the caller's SP+0x10, and results leave in V0. Each routine
 * that calls out saves RA, and S0 or S1 when used, in its own stack frame and restores them before
 * returning. Several are thin forwarders to func_80072C84 or func_80072194, and three poll a flag
 * at +0xC of the record in A2 and clear it once func_80070718 reports nonzero. func_80072E14,
 * func_80072EA8 and func_80073254 fill that record's fields at +0xC and +0x28..+0x30, which
 * func_800732B8 reads on each call to drive a growing, then shrinking, rotating offset computed
 * with rsin and rcos. func_80073024 is a latched trigger that three routines use to bump byte
 * counters in fixed memory, capped at 3, and func_80072F3C follows links between 52-byte entries
 * to dispatch on a type code.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Forwards its four register arguments unchanged to func_80072C84 and adds two stack
    /// arguments: the caller's fifth argument and the constant 0x10000. func_80072E34 and
    /// func_80072EC4 repeat this with 0x30000 and 0x18000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072DA0(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x20u;
        // The frame is 0x20 bytes, so SP+0x30 after the decrement is the caller's SP+0x10, where a
        // fifth argument is passed. It is re-stored at the new SP+0x10 so func_80072C84 sees it as
        // its own fifth argument, with the constant as sixth at SP+0x14.
        c.V1 = a.ReadU32(c.SP + 0x00000030u);
        c.V0 = 0x00010000u;
        a.WriteU32(c.SP + 0x00000018u, c.RA);
        a.WriteU32(c.SP + 0x00000014u, c.V0);
        a.WriteU32(c.SP + 0x00000010u, c.V1);
        // RA is set to the address following the emulated call, so the callee returns through the
        // same register this frame saves and restores.
        c.RA = 0x80072DBCu;
        func_80072C84(c, m);
        c.RA = a.ReadU32(c.SP + 0x00000018u);
        c.SP += 0x20u;
    }

    /// <summary>
    /// Polls the record in A2. While the word at +0xC is nonzero, func_80070718 is called with
    /// A0–A2 unchanged, and a nonzero result clears +0xC so later calls skip the work. A zero word
    /// at +0xC means no call at all. func_80072E60 and func_80072EF4 are identical.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072DCC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        // S0 is callee-saved, so its old value is spilled to the frame before it holds the record
        // pointer across the call, and it is reloaded before return.
        c.S0 = c.A2;
        a.WriteU32(c.SP + 0x00000014u, c.RA);
        c.V0 = a.ReadU32(c.S0 + 0x0000000C);
        if (c.V0 != 0u)
        {
            c.RA = 0x80072DF4u;
            func_80070718(c, m);
            if (c.V0 != 0u)
            {
                a.WriteU32(c.S0 + 0x0000000C, 0x00000000u);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Writes fixed values at the offsets func_800732B8 reads: +0x28 = 0xFFFC0000 (-0x40000 as a
    /// signed word), +0x2C = 0x2000 and +0x30 = 0x1000. It also sets +0xC to 0, which leaves
    /// func_800732B8 inactive for this record until +0xC is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072E14(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = 0xFFFC0000u;
        a.WriteU32(c.A2 + 0x00000028, c.V0);
        c.V0 = 0x00002000u;
        a.WriteU32(c.A2 + 0x0000002C, c.V0);
        c.V0 = 0x00001000u;
        a.WriteU32(c.A2 + 0x0000000C, 0x00000000u);
        a.WriteU32(c.A2 + 0x00000030, c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072E34(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x20u;
        c.V1 = a.ReadU32(c.SP + 0x00000030u);
        c.V0 = 0x00030000u;
        a.WriteU32(c.SP + 0x00000018u, c.RA);
        a.WriteU32(c.SP + 0x00000014u, c.V0);
        a.WriteU32(c.SP + 0x00000010u, c.V1);
        c.RA = 0x80072E50u;
        func_80072C84(c, m);
        c.RA = a.ReadU32(c.SP + 0x00000018u);
        c.SP += 0x20u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072E60(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        c.S0 = c.A2;
        a.WriteU32(c.SP + 0x00000014u, c.RA);
        c.V0 = a.ReadU32(c.S0 + 0x0000000C);
        if (c.V0 != 0u)
        {
            c.RA = 0x80072E88u;
            func_80070718(c, m);
            if (c.V0 != 0u)
            {
                a.WriteU32(c.S0 + 0x0000000C, 0x00000000u);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Same layout as func_80072E14 with different constants: +0x28 = 0xFFFB0000 (-0x50000 signed),
    /// +0x2C = 0 and +0x30 = 0x2000, with +0xC cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072EA8(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = 0xFFFB0000u;
        a.WriteU32(c.A2 + 0x00000028, c.V0);
        c.V0 = 0x00002000u;
        a.WriteU32(c.A2 + 0x0000000C, 0x00000000u);
        a.WriteU32(c.A2 + 0x0000002C, 0x00000000u);
        a.WriteU32(c.A2 + 0x00000030, c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072EC4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x20u;
        c.V1 = a.ReadU32(c.SP + 0x00000030u);
        // 0x10000 | 0x8000 builds the constant 0x18000 that is passed as the sixth argument.
        c.V0 = 0x00010000u;
        c.V0 |= 0x00008000u;
        a.WriteU32(c.SP + 0x00000018u, c.RA);
        a.WriteU32(c.SP + 0x00000014u, c.V0);
        a.WriteU32(c.SP + 0x00000010u, c.V1);
        c.RA = 0x80072EE4u;
        func_80072C84(c, m);
        c.RA = a.ReadU32(c.SP + 0x00000018u);
        c.SP += 0x20u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072EF4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        c.S0 = c.A2;
        a.WriteU32(c.SP + 0x00000014u, c.RA);
        c.V0 = a.ReadU32(c.S0 + 0x0000000C);
        if (c.V0 != 0u)
        {
            c.RA = 0x80072F1Cu;
            func_80070718(c, m);
            if (c.V0 != 0u)
            {
                a.WriteU32(c.S0 + 0x0000000C, 0x00000000u);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Follows two links through a table of 52-byte entries whose base is the word at 0x800A148C.
    /// The halfword at A0+0x32 selects the first entry, and that entry's halfword at +0x22 selects
    /// a second. If the second entry's word at +8 is between 0x60 and 0x69, the routine calls
    /// through a word table indexed by that value, passing the second entry at SP+0x10 and the
    /// first in A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80072F3C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x20u;
        a.WriteU32(c.SP + 0x00000018u, c.RA);
        c.V0 = a.ReadU16(c.A0 + 0x00000032);
        // Stored links are one-based, with 0 meaning no link. Subtracting 1 and masking to 16 bits
        // turns 0 into 0xFFFF, which fails the 0x7FFF bound and yields a null pointer, as does any
        // stored value above 0x8000.
        c.V0 -= 1u;
        c.A3 = c.V0 & 0xFFFF;
        c.V0 = 0x00007FFFu;
        c.V0 = (c.V0 < c.A3) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V0 = c.A3 << 1;
            c.A3 = 0u;
        }
        else
        {
            // Index times 52 is built from shifts and adds: i*2 + i = 3i, then <<2 = 12i, + i =
            // 13i, and <<2 = 52i. For a stored halfword of 3, i = 2 and the entry lies at base +
            // 104.
            c.V0 = c.A3 << 1;
            c.V0 += c.A3;
            c.V1 = 0x800A0000u;
            c.V1 = a.ReadU32(c.V1 + 0x0000148C);
            c.V0 = c.V0 << 2;
            c.V0 += c.A3;
            c.V0 = c.V0 << 2;
            c.A3 = c.V1 + c.V0;
        }
        if (c.A3 != 0u)
        {
            c.V0 = a.ReadU16(c.A3 + 0x00000022);
            // A zero link in the first entry ends the routine with nothing dispatched; the
            // decrement here only changes V0, which is not used afterwards.
            if (c.V0 == 0u)
            {
                c.V0 -= 1u;
            }
            else
            {
                c.V0 -= 1u;
                c.T0 = c.V0 & 0xFFFF;
                c.V0 = 0x00007FFFu;
                c.V0 = (c.V0 < c.T0) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = c.T0 << 1;
                    c.V1 = 0u;
                }
                else
                {
                    c.V0 = c.T0 << 1;
                    c.V0 += c.T0;
                    c.V1 = 0x800A0000u;
                    c.V1 = a.ReadU32(c.V1 + 0x0000148C);
                    c.V0 = c.V0 << 2;
                    c.V0 += c.T0;
                    c.V0 = c.V0 << 2;
                    c.V1 += c.V0;
                }
                if (c.V1 != 0u)
                {
                    c.T0 = a.ReadU32(c.V1 + 0x00000008);
                    // Subtracting 0x60 and comparing unsigned against 10 accepts exactly
                    // 0x60..0x69 in one test, because values below 0x60 wrap to large numbers and
                    // fail.
                    c.V0 = c.T0 - 0x00000060u;
                    c.V0 = (c.V0 < 0x0000000Au) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.T0 << 2;
                    }
                    else
                    {
                        c.V0 = c.T0 << 2;
                        // The second entry goes out as the fifth argument in the stack slot, while
                        // A0–A2 keep the caller's values and A3 still holds the first entry.
                        a.WriteU32(c.SP + 0x00000010u, c.V1);
                        c.At = 0x800A0000u;
                        c.At += c.V0;
                        // 0x800A0000 + T0*4 - 0x77E8 addresses consecutive words, one per accepted
                        // code, and the word read is the target Dispatcher.Call resolves.
                        c.V0 = a.ReadU32(c.At - 0x000077E8u);
                        c.RA = 0x80073014u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000018u);
        c.SP += 0x20u;
    }

    /// <summary>
    /// Calls func_80013BEC with the signed halfwords at 0x800BF876 and 0x800BF87E in A0 and A1, and
    /// the caller's A0 moved to A2. It returns 1 only the first time that call reports nonzero for
    /// the record in the caller's A2, latching +0x10 to 1; in every other case it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073024(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = c.A0;
        c.A0 = 0x800C0000u;
        c.A0 = (uint)(short)a.ReadU16(c.A0 - 0x0000078Au);
        c.A1 = 0x800C0000u;
        c.A1 = (uint)(short)a.ReadU16(c.A1 - 0x00000782u);
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        c.S0 = c.A2;
        a.WriteU32(c.SP + 0x00000014u, c.RA);
        // The original A0 was parked in V0 before A0 was reloaded, so it reaches func_80013BEC as
        // the third argument.
        c.A2 = c.V0;
        c.RA = 0x80073050u;
        func_80013BEC(c, m);
        if (c.V0 == 0u)
        {
            c.V0 = 0x00000000u;
        }
        else
        {
            c.V0 = 0x00000000u;
            c.V0 = a.ReadU32(c.S0 + 0x00000010);
            // A nonzero +0x10 means the trigger already fired for this record, so later hits
            // return 0 and the caller's one-time work does not repeat.
            if (c.V0 != 0u)
            {
                c.V0 = 0x00000000u;
            }
            else
            {
                c.V0 = 0x00000000u;
                c.V0 = 0x00000001u;
                a.WriteU32(c.S0 + 0x00000010, c.V0);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Passes its arguments straight to func_80072194 in a 0x18-byte frame that only preserves RA;
    /// func_8007312C and func_800731C0 do the same.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073084(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x00000010u, c.RA);
        c.RA = 0x80073094u;
        func_80072194(c, m);
        c.RA = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// When func_80073024 fires, this adds the low byte of the word at A2+0x28 to the byte counter
    /// at 0x800A1890 and calls func_8007CF8C with A0 = 0x34 and A1 = 0. Both steps are skipped when
    /// the word at 0x800A1570 equals 3. The counter is then capped at 3, and V0 is 3 on every
    /// return path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800730A4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        a.WriteU32(c.SP + 0x00000014u, c.RA);
        // A2 is copied to S0 before the call because func_80073024 overwrites A2, and the amount
        // at +0x28 is read through S0 afterwards.
        c.S0 = c.A2;
        c.RA = 0x800730B8u;
        func_80073024(c, m);
        if (c.V0 == 0u)
        {
            c.V0 = 0x00000003u;
        }
        else
        {
            c.V0 = 0x00000003u;
            c.V1 = 0x800A0000u;
            c.V1 = a.ReadU32(c.V1 + 0x00001570);
            // When the word at 0x800A1570 is 3, the add and the call are skipped, but the cap
            // below still runs.
            if (c.V1 == c.V0)
            {
                c.A0 = 0x00000034u;
            }
            else
            {
                c.A0 = 0x00000034u;
                c.V1 = a.ReadU32(c.S0 + 0x00000028);
                c.V0 = 0x800A0000u;
                c.V0 = a.ReadU8(c.V0 + 0x1890);
                c.V0 = c.V0 + c.V1;
                c.At = 0x800A0000u;
                // Only the low 8 bits of the sum are stored, so the cap compares the truncated
                // byte.
                a.WriteU8(c.At + 0x1890, (byte)(c.V0 & 0xFF));
                c.A1 = 0x00000000u;
                c.RA = 0x800730F8u;
                func_8007CF8C(c, m);
            }
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU8(c.V0 + 0x1890);
            // Any value of 4 or more becomes 3, so the counter leaves in 0..3. For example, a
            // counter of 2 plus an amount of 3 stores 5, which is then replaced by 3.
            c.V0 = (c.V0 < 0x00000004u) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 0x00000003u;
            }
            else
            {
                c.V0 = 0x00000003u;
                c.At = 0x800A0000u;
                a.WriteU8(c.At + 0x1890, (byte)(c.V0 & 0xFF));
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x18u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007312C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x00000010u, c.RA);
        c.RA = 0x8007313Cu;
        func_80072194(c, m);
        c.RA = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Same steps as func_800730A4 for the byte counter at 0x800A154C with A0 = 0x2B, but without
    /// the check of 0x800A1570. It returns 0 when func_80073024 returns 0, and 3 when the counter
    /// was updated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007314C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        a.WriteU32(c.SP + 0x00000014u, c.RA);
        c.S0 = c.A2;
        c.RA = 0x80073160u;
        func_80073024(c, m);
        if (c.V0 == 0u)
        {
            c.A0 = 0x0000002Bu;
        }
        else
        {
            c.A0 = 0x0000002Bu;
            c.V1 = a.ReadU32(c.S0 + 0x00000028);
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU8(c.V0 + 0x154C);
            c.V0 = c.V0 + c.V1;
            c.At = 0x800A0000u;
            a.WriteU8(c.At + 0x154C, (byte)(c.V0 & 0xFF));
            c.A1 = 0x00000000u;
            c.RA = 0x8007318Cu;
            func_8007CF8C(c, m);
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU8(c.V0 + 0x154C);
            c.V0 = (c.V0 < 0x00000004u) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 0x00000003u;
            }
            else
            {
                c.V0 = 0x00000003u;
                c.At = 0x800A0000u;
                a.WriteU8(c.At + 0x154C, (byte)(c.V0 & 0xFF));
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x18u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800731C0(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x00000010u, c.RA);
        c.RA = 0x800731D0u;
        func_80072194(c, m);
        c.RA = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Same as func_8007314C for the byte counter at 0x800A1414, passing A0 = 0x29 to
    /// func_8007CF8C. It also returns 0 when nothing fired and 3 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800731E0(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        a.WriteU32(c.SP + 0x00000014u, c.RA);
        c.S0 = c.A2;
        c.RA = 0x800731F4u;
        func_80073024(c, m);
        if (c.V0 == 0u)
        {
            c.A0 = 0x00000029u;
        }
        else
        {
            c.A0 = 0x00000029u;
            c.V1 = a.ReadU32(c.S0 + 0x00000028);
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU8(c.V0 + 0x1414);
            c.V0 = c.V0 + c.V1;
            c.At = 0x800A0000u;
            a.WriteU8(c.At + 0x1414, (byte)(c.V0 & 0xFF));
            c.A1 = 0x00000000u;
            c.RA = 0x80073220u;
            func_8007CF8C(c, m);
            c.V0 = 0x800A0000u;
            c.V0 = a.ReadU8(c.V0 + 0x1414);
            c.V0 = (c.V0 < 0x00000004u) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 0x00000003u;
            }
            else
            {
                c.V0 = 0x00000003u;
                c.At = 0x800A0000u;
                a.WriteU8(c.At + 0x1414, (byte)(c.V0 & 0xFF));
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Sets up the record in A2 from three signed halfwords at A3. +0x28, +0x2C and +0x30 take the
    /// halfwords at +0, +2 and +4, and +0x14 takes half of the first. +0x20 starts at 0x800, while
    /// +0x10, +0x18 and +0x1C are zeroed. +0xC is 1 only when the third halfword is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073254(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = a.ReadU16(c.A3 + 0x00000000);
        // Halving rounds toward zero: the sign bit (bit 31 after the shift by 16) is added before
        // the arithmetic shift. So -5 gives (-5 + 1) >> 1 = -2 and 5 gives 2, whereas a plain
        // shift would give -3 for -5.
        c.V0 = c.V0 << 16;
        c.V1 = (uint)(((int)c.V0) >> 16);
        c.V0 = c.V0 >> 31;
        c.V1 += c.V0;
        c.V1 = (uint)(((int)c.V1) >> 1);
        a.WriteU32(c.A2 + 0x00000014, c.V1);
        c.V0 = a.ReadU16(c.A3 + 0x00000004);
        c.V0 = (uint)(short)c.V0;
        a.WriteU32(c.A2 + 0x00000018, 0x00000000u);
        a.WriteU32(c.A2 + 0x00000010, 0x00000000u);
        // The sign-extended value is compared unsigned, so negatives become large and fail; only
        // exactly 0 yields 1.
        c.V0 = (c.V0 < 0x00000001u) ? 1u : 0u;
        a.WriteU32(c.A2 + 0x0000000C, c.V0);
        c.V0 = a.ReadU16(c.A3 + 0x00000000);
        c.V0 = (uint)(short)c.V0;
        a.WriteU32(c.A2 + 0x00000028, c.V0);
        c.V0 = a.ReadU16(c.A3 + 0x00000002);
        c.V0 = (uint)(short)c.V0;
        a.WriteU32(c.A2 + 0x0000002C, c.V0);
        c.V1 = a.ReadU16(c.A3 + 0x00000004);
        c.V1 = (uint)(short)c.V1;
        c.V0 = 0x00000800u;
        a.WriteU32(c.A2 + 0x0000001C, 0x00000000u);
        a.WriteU32(c.A2 + 0x00000020, c.V0);
        a.WriteU32(c.A2 + 0x00000030, c.V1);
        return;
    }

    /// <summary>
    /// Updates the record in A2 on each call and writes two halfwords of the object in A1, at +2
    /// and +0xE. While +0xC is nonzero, the angle at +0x20 advances by +0x2C, and the radius at
    /// +0x1C grows by +0x14 until it is no longer below +0x28. After that, +0x28 shrinks by +0x30
    /// per call and serves as the radius.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800732B8(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP -= 0x20u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        c.S0 = c.A2;
        a.WriteU32(c.SP + 0x00000018u, c.RA);
        a.WriteU32(c.SP + 0x00000014u, c.S1);
        c.V0 = a.ReadU32(c.S0 + 0x0000000C);
        if (c.V0 == 0u)
        {
            c.S1 = c.A1;
        }
        else
        {
            c.S1 = c.A1;
            c.V0 = a.ReadU32(c.S0 + 0x00000020);
            c.V1 = a.ReadU32(c.S0 + 0x0000002C);
            c.A1 = a.ReadU32(c.S0 + 0x0000001C);
            c.A0 = a.ReadU32(c.S0 + 0x00000028);
            c.V0 = c.V0 + c.V1;
            // The angle wraps at 16 bits. Shifting it right by 4 below gives 0..0xFFF for rsin and
            // rcos, so one wrap of +0x20 spans one full period of the 4096-step angle those
            // functions take.
            c.V0 = c.V0 & 0xFFFF;
            a.WriteU32(c.S0 + 0x00000020, c.V0);
            // This is a signed comparison of the radius as it stood before this call, and the
            // increment happens only on this branch. The radius can therefore end above +0x28 by
            // less than one step: with a limit of 100 and a step of 30 it goes 90, then 120.
            c.V0 = ((int)c.A1 < (int)c.A0) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.A0 = a.ReadU32(c.S0 + 0x00000020);
                c.V0 = a.ReadU32(c.S0 + 0x00000014);
                c.A0 = (uint)(((int)c.A0) >> 4);
                c.V0 = c.A1 + c.V0;
                a.WriteU32(c.S0 + 0x0000001C, c.V0);
                c.RA = 0x8007331Cu;
                rsin(c, m);
                // rsin's result is shifted left 4 before the multiply, and the middle word of the
                // product is shifted right 4 after it, so the stored halfword is sin*radius/65536.
                // With rsin giving 4096 and a radius of 0x10000, (4096<<4)*0x10000 = 2^32, bits
                // 16..47 give 0x10000, and >>4 gives 4096.
                c.V0 = c.V0 << 4;
                c.A3 = a.ReadU32(c.S0 + 0x0000001C);
                MultiplyHiLo(c, c.V0, c.A3);
                c.V0 = (uint)(((int)c.V0) >> 4);
                a.WriteU16(c.S1 + 0x00000002, (ushort)c.V0);
                c.A0 = a.ReadU32(c.S0 + 0x00000020);
                c.A0 = (uint)(((int)c.A0) >> 4);
                c.RA = 0x80073354u;
                rcos(c, m);
                // S0 is overwritten with the radius because the record is not read again on this
                // path; the caller's S0 comes back from the frame.
                c.S0 = a.ReadU32(c.S0 + 0x0000001C);
                c.V0 = c.V0 << 4;
                MultiplyHiLo(c, c.V0, c.S0);
                c.V0 = (uint)(((int)c.V0) >> 4);
                a.WriteU16(c.S1 + 0x0000000E, (ushort)c.V0);
            }
            else
            {
                c.V0 = a.ReadU32(c.S0 + 0x00000030);
                c.V0 = c.A0 - c.V0;
                // A result of 0 or below ends the shrink. The outputs are zeroed first, then
                // func_8006DF38 is called with the zero-extended halfword at A1+0x22, and that
                // halfword is cleared only after the call returns.
                if ((int)c.V0 <= 0)
                {
                    a.WriteU32(c.S0 + 0x00000028, c.V0);
                    c.A0 = a.ReadU16(c.S1 + 0x00000022);
                    a.WriteU16(c.S1 + 0x00000002, (ushort)(0x00000000u & 0xFFFF));
                    a.WriteU16(c.S1 + 0x0000000E, (ushort)(0x00000000u & 0xFFFF));
                    c.RA = 0x800733F8u;
                    func_8006DF38(c, m);
                    a.WriteU16(c.S1 + 0x00000022, (ushort)(0x00000000u & 0xFFFF));
                }
                else
                {
                    a.WriteU32(c.S0 + 0x00000028, c.V0);
                    c.A0 = a.ReadU32(c.S0 + 0x00000020);
                    c.A0 = (uint)(((int)c.A0) >> 4);
                    c.RA = 0x80073380u;
                    rsin(c, m);
                    c.V0 = c.V0 << 4;
                    // Same fixed-point scaling as the growth branch, but the radius is the
                    // shrinking value just stored at +0x28, not +0x1C.
                    c.A3 = a.ReadU32(c.S0 + 0x00000028);
                    MultiplyHiLo(c, c.V0, c.A3);
                    c.V0 = (uint)(((int)c.V0) >> 4);
                    a.WriteU16(c.S1 + 0x00000002, (ushort)c.V0);
                    c.A0 = a.ReadU32(c.S0 + 0x00000020);
                    c.A0 = (uint)(((int)c.A0) >> 4);
                    c.RA = 0x800733B8u;
                    rcos(c, m);
                    c.V0 = c.V0 << 4;
                    c.S0 = a.ReadU32(c.S0 + 0x00000028);
                    MultiplyHiLo(c, c.V0, c.S0);
                    c.V0 = (uint)(((int)c.V0) >> 4);
                    a.WriteU16(c.S1 + 0x0000000E, (ushort)c.V0);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 0x00000018u);
        c.S1 = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP += 0x20u;
    }

    /// <summary>
    /// Performs a signed 32x32 multiply into LO and HI, like the MIPS mult instruction, and returns
    /// bits 16..47 of the 64-bit product in V0; T4 and T5 are overwritten as scratch. For x =
    /// 0x10000 and y = 0x30000 the product is 0x300000000, so LO = 0, HI = 3 and V0 = 0x30000.
    /// </summary>
    private static void MultiplyHiLo(CpuContext c, uint x, uint y)
    {
        long product = (long)(int)x * (int)y;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T4 = c.LO >> 16;
        c.T5 = c.HI << 16;
        // LO>>16 fills the low 16 bits and HI<<16 the high 16, so the add never carries and acts
        // as an OR.
        c.V0 = c.T4 + c.T5;
    }
}
