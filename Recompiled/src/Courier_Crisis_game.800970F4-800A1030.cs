/*
 * Keeps a small state area around 0x800A1368–0x800A13A8 and works on the word block whose pointer
 * sits at 0x800A0D04. func_80097200 is the setup path: it clears the flags, stores two pairs of
 * argument words and fills the four-word record at 0x800A1368 (through func_800971CC) with the
 * addresses of func_800970F4 and func_80097184. Last, it sets the enable word at 0x800A1378.
 * StartGUN passes that record to func_800870D4 and func_800870C4 inside a critical section and
 * primes the 0x800A0D04 block. StopGUN makes the matching calls with different arguments.
 * func_800970F4 does its work only while the enable word is nonzero. The short wrappers only add a
 * stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Always returns V0 = 0. It zeroes the halfword at offset 0xA of the block whose pointer is at
    /// 0x800A0D00, then waits through func_80096254 with a count of 10. Only while the enable word
    /// at 0x800A1378 is nonzero does it call func_80096290 with 0 and then with 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800970F4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.T6 = 0x800A0000u;
    c.T6 = mem.ReadU32(c.T6 + 0xD00);
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x14, c.RA);
    c.A0 = 0x0000000A;
    mem.WriteU16(c.T6 + 0xA, (ushort)(0x0000));
    c.RA = 0x80097110;
    func_80096254(c, m);
    c.T7 = 0x800A0000u;
    c.T7 = mem.ReadU32(c.T7 + 0x1378);
    if (c.T7 != 0)
    {
        c.A0 = 0x00000000;
        c.RA = 0x8009712C;
        func_80096290(c, m);
        c.A0 = 0x00000001;
        c.RA = 0x80097134;
        func_80096290(c, m);
        c.T8 = 0x800A0000u;
        // func_80097200 clears the word at 0x800A1384 during setup, so func_80086D54 runs only if
        // that word has been set nonzero since then.
        c.T8 = mem.ReadU32(c.T8 + 0x1384);
        if (c.T8 != 0)
        {
            c.RA = 0x80097150;
            func_80086D54(c, m);
        }
    }
    c.T9 = 0x800A0000u;
    c.T9 = mem.ReadU32(c.T9 + 0x13A8);
    // When the word at 0x800A13A8 is nonzero, word 0 of the 0x800A0D04 block is rewritten to
    // 0xFFFFFFFE, the same value StartGUN puts there. Bit 0 of that word is then clear, so
    // func_80097184 returns 0 until the bit is set again.
    if (c.T9 != 0)
    {
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.T1 = 0x800A0000u;
        c.T1 = mem.ReadU32(c.T1 + 0xD04);
        c.T0 = 0xFFFFFFFE;
        mem.WriteU32(c.T1, c.T0);
        c.RA = mem.ReadU32(c.SP + 0x14);
    }
    else
    {
        c.RA = mem.ReadU32(c.SP + 0x14);
    }
    c.SP = c.SP + 0x18;
    c.V0 = 0x00000000;
    }

    /// <summary>
    /// Returns V0 = 1 only when bit 0 is set both in the word at offset 4 and in the word at offset
    /// 0 of the block pointed to by 0x800A0D04. Every other case falls through to the final V0 = 0,
    /// including the inner branch that sets 1 and continues.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80097184(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.V0 = 0x800A0000u;
    c.V0 = mem.ReadU32(c.V0 + 0xD04);
    c.T6 = mem.ReadU32(c.V0 + 0x4);
    c.T7 = c.T6 & 0x1;
    if (c.T7 != 0)
    {
        c.T8 = mem.ReadU32(c.V0 + 0x0);
        c.T9 = c.T8 & 0x1;
        if (c.T9 != 0)
        {
            c.V0 = 0x00000001;
            return;
        }
        c.V0 = 0x00000001;
    }
    c.V0 = 0x00000000;
    }

    /// <summary>
    /// Fills the four words from 0x800A1368 in order: 0, the address 0x800970F4 (func_800970F4),
    /// the address 0x80097184 (func_80097184), and 0. StartGUN and StopGUN pass the base of this
    /// record to func_800870D4, and StartGUN also passes it to func_800870C4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800971CC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.T6 = 0x80090000u;
    c.T6 = c.T6 + 0x70F4;
    c.At = 0x800A0000u;
    mem.WriteU32(c.At + 0x136C, c.T6);
    c.T7 = 0x80090000u;
    c.T7 = c.T7 + 0x7184;
    c.At = 0x800A0000u;
    mem.WriteU32(c.At + 0x1370, c.T7);
    c.At = 0x800A0000u;
    mem.WriteU32(c.At + 0x1368, (uint)(0x00000000));
    c.At = 0x800A0000u;
    mem.WriteU32(c.At + 0x1374, (uint)(0x00000000));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80097200(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    // A0–A3 are spilled to the caller's argument slots at SP+0x20..0x2C. This keeps them alive
    // across the calls below, which may change argument registers.
    c.SP = c.SP - 0x20u;
    mem.WriteU32(c.SP + 0x24, c.A1);
    mem.WriteU32(c.SP + 0x20, c.A0);
    c.A1 = 0x800A0000u;
    mem.WriteU32(c.SP + 0x1C, c.RA);
    c.A1 = mem.ReadU32(c.A1 + 0xCD8);
    c.A0 = 0x800A0000u;
    mem.WriteU32(c.SP + 0x28, c.A2);
    mem.WriteU32(c.SP + 0x2C, c.A3);
    c.A0 = c.A0 + 0xD08;
    c.RA = 0x8009722C;
    func_8008F0C0(c, m);
    c.At = 0x800A0000u;
    mem.WriteU32(c.At + 0x1384, (uint)(0x00000000));
    c.RA = 0x80097238;
    func_8009739C(c, m);
    c.A0 = 0x00000000;
    c.A1 = 0x00000000;
    c.A2 = 0x00000000;
    c.A3 = 0x00000000;
    c.RA = 0x8009724C;
    func_800972A8(c, m);
    // After the reset steps the original arguments are stored: A0 and A2 at 0x800A1388 and
    // 0x800A138C, A1 and A3 at 0x800A1398 and 0x800A139C. func_800972A8 fills the words that
    // follow each pair.
    c.A0 = mem.ReadU32(c.SP + 0x20);
    c.T6 = mem.ReadU32(c.SP + 0x28);
    c.At = 0x800A0000u;
    c.A1 = mem.ReadU32(c.SP + 0x24);
    c.T7 = mem.ReadU32(c.SP + 0x2C);
    mem.WriteU32(c.At + 0x1388, c.A0);
    mem.WriteU32(c.At + 0x138C, c.T6);
    c.At = 0x800A0000u;
    mem.WriteU32(c.At + 0x1398, c.A1);
    mem.WriteU32(c.At + 0x139C, c.T7);
    // func_8008F080 receives the pair (A0, A1) first and then (A2, A3). The second pair is
    // reloaded from the stack because the first call may have changed the argument registers.
    c.RA = 0x80097278;
    func_8008F080(c, m);
    c.A0 = mem.ReadU32(c.SP + 0x28);
    c.A1 = mem.ReadU32(c.SP + 0x2C);
    c.RA = 0x80097288;
    func_8008F080(c, m);
    c.RA = 0x80097290;
    func_800971CC(c, m);
    // The enable word at 0x800A1378 is cleared near the start and set only here, after the record
    // is filled. While setup is in progress, func_800970F4 therefore skips its func_80096290
    // calls.
    c.RA = 0x80097298;
    func_8009738C(c, m);
    c.RA = mem.ReadU32(c.SP + 0x1C);
    c.SP = c.SP + 0x20;
    c.V0 = 0x00000001;
    }

    /// <summary>
    /// Stores A0 and A2 at 0x800A1390 and 0x800A1394, and A1 and A3 at 0x800A13A0 and 0x800A13A4,
    /// right after the pairs kept by func_80097200. It returns 1. func_80097200 calls it with all
    /// zeros to reset these four words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800972A8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.At = 0x800A0000u;
    mem.WriteU32(c.At + 0x1390, c.A0);
    mem.WriteU32(c.At + 0x1394, c.A2);
    c.At = 0x800A0000u;
    mem.WriteU32(c.At + 0x13A0, c.A1);
    mem.WriteU32(c.At + 0x13A4, c.A3);
    c.V0 = 0x00000001;
    }

    /// <summary>
    /// Calls func_800961E0 first, then does the rest between EnterCriticalSection_game and
    /// ExitCriticalSection_game. Inside, it passes A0 = 1 and the record at 0x800A1368 to
    /// func_800870D4 and then func_800870C4, primes the 0x800A0D04 block, and calls
    /// func_800961C8(0) and func_80087488(3, 0). It returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StartGUN(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x14, c.RA);
    c.RA = 0x800972D8;
    func_800961E0(c, m);
    c.RA = 0x800972E0;
    EnterCriticalSection_game(c, m);
    c.A1 = 0x800A0000u;
    c.A1 = c.A1 + 0x1368;
    c.A0 = 0x00000001;
    c.RA = 0x800972F0;
    func_800870D4(c, m);
    c.A1 = 0x800A0000u;
    c.A1 = c.A1 + 0x1368;
    c.A0 = 0x00000001;
    c.RA = 0x80097300;
    func_800870C4(c, m);
    // Word 0 gets 0xFFFFFFFE (bit 0 clear) while bit 0 of word 4 is set. With this pair,
    // func_80097184 returns 0 until bit 0 of word 0 becomes set.
    c.V0 = 0x800A0000u;
    c.V0 = mem.ReadU32(c.V0 + 0xD04);
    c.T6 = 0xFFFFFFFE;
    mem.WriteU32(c.V0, c.T6);
    c.T7 = mem.ReadU32(c.V0 + 0x4);
    c.A0 = 0x00000000;
    c.T8 = c.T7 | 0x1;
    mem.WriteU32(c.V0 + 0x4, c.T8);
    c.RA = 0x80097324;
    func_800961C8(c, m);
    c.A0 = 0x00000003;
    c.A1 = 0x00000000;
    c.RA = 0x80097330;
    func_80087488(c, m);
    c.RA = 0x80097338;
    ExitCriticalSection_game(c, m);
    c.RA = mem.ReadU32(c.SP + 0x14);
    c.SP = c.SP + 0x18;
    c.V0 = 0x00000001;
    }

    /// <summary>
    /// Inside a critical section it calls func_80087488 with (3, 1) instead of StartGUN's (3, 0),
    /// then func_800870D4 with A0 = 1 and the same record. It does not call func_800870C4 and does
    /// not set V0 itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopGUN(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x14, c.RA);
    c.RA = 0x80097358;
    EnterCriticalSection_game(c, m);
    c.A0 = 0x00000003;
    c.A1 = 0x00000001;
    c.RA = 0x80097364;
    func_80087488(c, m);
    c.A1 = 0x800A0000u;
    c.A1 = c.A1 + 0x1368;
    c.A0 = 0x00000001;
    c.RA = 0x80097374;
    func_800870D4(c, m);
    c.RA = 0x8009737C;
    ExitCriticalSection_game(c, m);
    c.RA = mem.ReadU32(c.SP + 0x14);
    c.SP = c.SP + 0x18;
    }

    /// <summary>
    /// Sets the enable word at 0x800A1378 that func_800970F4 tests; func_8009739C below clears it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009738C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.T6 = 0x00000001;
    c.At = 0x800A0000u;
    mem.WriteU32(c.At + 0x1378, c.T6);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009739C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.At = 0x800A0000u;
    mem.WriteU32(c.At + 0x1378, (uint)(0x00000000));
    }

    /// <summary>
    /// This function and the five after it each build a 0x18-byte frame, save RA, call one routine
    /// with the registers unchanged, and restore RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800973A8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x14, c.RA);
    c.RA = 0x800973B8;
    func_80097200(c, m);
    c.RA = mem.ReadU32(c.SP + 0x14);
    c.SP = c.SP + 0x18;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800973C8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x14, c.RA);
    c.RA = 0x800973D8;
    StartGUN(c, m);
    c.RA = mem.ReadU32(c.SP + 0x14);
    c.SP = c.SP + 0x18;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800973E8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x14, c.RA);
    c.RA = 0x800973F8;
    StopGUN(c, m);
    c.RA = mem.ReadU32(c.SP + 0x14);
    c.SP = c.SP + 0x18;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80097408(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x14, c.RA);
    c.RA = 0x80097418;
    func_800972A8(c, m);
    c.RA = mem.ReadU32(c.SP + 0x14);
    c.SP = c.SP + 0x18;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80097428(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x14, c.RA);
    c.RA = 0x80097438;
    func_8009738C(c, m);
    c.RA = mem.ReadU32(c.SP + 0x14);
    c.SP = c.SP + 0x18;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80097448(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 0x18u;
    mem.WriteU32(c.SP + 0x14, c.RA);
    c.RA = 0x80097458;
    func_8009739C(c, m);
    c.RA = mem.ReadU32(c.SP + 0x14);
    c.SP = c.SP + 0x18;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800982A0(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800985F8(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099DFC(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A0590(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A1030(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    c.T1 = (uint)(sbyte)mem.ReadU8(0xFFFF9CE8u);
    c.T1 = (uint)(sbyte)mem.ReadU8(0xFFFF9D08u);
    Dispatcher.Call(c, m, 0u);
    }
}
