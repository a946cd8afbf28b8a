/*
 * Sets up geometry-transform state and initializes a register block whose base pointer is kept in
 * the global word at 0x8001FAF8, along with related globals. InitGeom_main saves RA and runs
 * _patch_gte_main, which copies 14 words into a table reached through a Dispatcher call; it then
 * sets SR bit 30 and writes Gte control registers 24–30, and SetGeomOffset_main later rewrites 24
 * and 25. SpuInit_main passes 0 to _SpuInit_main, which calls ResetCallback_main and
 * _spu_init_main, optionally fills a 24-halfword table, runs SpuStart_main and clears state words.
 * _spu_init_main and func_801C8C54 program the block through halfword writes and spin on status
 * bits with a 0xF01-pass limit. _spu_Fr__main sets bits 0x30 of offset 0x1AA and _spu_FiDMA_main
 * clears them, and the two share a flag at 0x8001FB48; other state moves between methods through
 * fixed global words near 0x8001FAxx–0x8001FBxx.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_main
{
    /// <summary>
    /// Builds no stack frame, so the caller's RA is parked in the fixed word 0x8001F674 across the
    /// _patch_gte_main call and reloaded afterwards; that slot is a single word shared by every
    /// call of this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitGeom_main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x98Cu, c.RA);
        c.RA = 0x80018674u;
        _patch_gte_main(c, m);
        c.RA = 0x80020000u;
        c.RA = ps.ReadU32(c.RA - 0x98Cu);
        // OR-ing 0x40000000 sets bit 30 of SR, which on MIPS marks coprocessor 2 as usable, and
        // keeps every other bit; this happens before any Gte control write below.
        c.V0 = c.SR;
        c.V1 = 0x40000000u;
        c.V0 = c.V0 | c.V1;
        c.SR = c.V0;
        // Control registers 29, 30, 26, 27 and 28 receive fixed constants; the value for 27,
        // 0xFFFFEF9E, is negative when read as a signed 32-bit word.
        c.T0 = 0x155u;
        Gte.WriteControl(29, c.T0);
        c.T0 = 0x100u;
        Gte.WriteControl(30, c.T0);
        c.T0 = 0x3E8u;
        Gte.WriteControl(26, c.T0);
        c.T0 = 0xFFFFEF9Eu;
        Gte.WriteControl(27, c.T0);
        c.T0 = 0x1400000u;
        Gte.WriteControl(28, c.T0);
        // Registers 24 and 25 start at zero, and SetGeomOffset_main loads them later with shifted
        // values.
        Gte.WriteControl(24, 0);
        Gte.WriteControl(25, 0);
        return;
    }


    /// <summary>
    /// Each argument is shifted into the upper 16 bits before it is stored: A0 = 160 becomes
    /// 0x00A00000 in register 24 and A1 = 120 becomes 0x00780000 in register 25. Any input bits
    /// above bit 15 are shifted out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetGeomOffset_main(CpuContext c, IMemory m)
    {

        c.A0 = c.A0 << 16;
        c.A1 = c.A1 << 16;
        Gte.WriteControl(24, c.A0);
        Gte.WriteControl(25, c.A1);
        return;
    }


    /// <summary>
    /// Copies a 14-word block to an address found through a Dispatcher call, between
    /// EnterCriticalSection_main and ExitCriticalSection_main. RA is kept in the fixed word
    /// 0x800314B0 because no stack frame is built.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _patch_gte_main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        c.At = 0x80030000u;
        ps.WriteU32(c.At + 0x14B0u, c.RA);
        c.RA = 0x8001871Cu;
        EnterCriticalSection_main(c, m);
        // Calls address 0xB0 with T1 = 0x56. The V0 it returns is used below as a pointer, and the
        // word at its offset 0x18 gives the copy destination.
        c.T2 = 0xB0u;
        c.T1 = 0x56u;
        c.RA = 0x80018728u;
        Dispatcher.Call(c, m, c.T2);
        c.T2 = 0x80020000u;
        c.T1 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 + 0x18);
        // The source runs from 0x80018774 up to the end address 0x800187AC, which spans 0x38 bytes
        // or 14 words.
        c.T2 = c.T2 - (uint)0x788C;
        c.T1 = c.T1 - (uint)0x7854;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V1 = ps.ReadU32(c.T2);
            c.T2 = c.T2 + 0x4;
            c.V0 = c.V0 + 0x4;
            // The end test comes before the store, so this loop writes only words 1–13. The store
            // after the loop writes word 14, whose value is still in V1.
            if (c.T2 == c.T1)
            {
                break;
            }
            ps.WriteU32(c.V0 - 0x4u, c.V1);
        }
        ps.WriteU32(c.V0 - 0x4u, c.V1);
        c.RA = 0x80018758u;
        // Called after the copy and before the critical section is left.
        func_801C24BC(c, m);
        c.RA = 0x80018760u;
        ExitCriticalSection_main(c, m);
        c.RA = 0x80030000u;
        c.RA = ps.ReadU32(c.RA + 0x14B0u);
        return;
    }


    /// <summary>
    /// Calls through Dispatcher to address 0xB0 with T1 = 0x3F selecting the entry. A0–A3 pass
    /// through unchanged from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C87B4(CpuContext c, IMemory m)
    {

        c.T2 = 0xB0u;
        c.T1 = 0x3Fu;
        Dispatcher.Call(c, m, c.T2);
        return;
    }


    /// <summary>
    /// Follows the same pattern as func_801C87B4 but targets address 0xA0; this method and the next
    /// two differ only in the T1 entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C87CC(CpuContext c, IMemory m)
    {

        c.T2 = 0xA0u;
        c.T1 = 0x13u;
        Dispatcher.Call(c, m, c.T2);
        return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C87DC(CpuContext c, IMemory m)
    {

        c.T2 = 0xA0u;
        c.T1 = 0x2Au;
        Dispatcher.Call(c, m, c.T2);
        return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C87EC(CpuContext c, IMemory m)
    {

        c.T2 = 0xA0u;
        c.T1 = 0x2Bu;
        Dispatcher.Call(c, m, c.T2);
        return;
    }


    /// <summary>
    /// Targets address 0xA0, entry 0x3F. The bounded waits in _spu_init_main and func_801C8C54 call
    /// it on timeout with A0 = 0x80010604 and an A1 that differs per call site (0x80010614,
    /// 0x80010624 or 0x80010638).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C87FC(CpuContext c, IMemory m)
    {

        c.T2 = 0xA0u;
        c.T1 = 0x3Fu;
        Dispatcher.Call(c, m, c.T2);
        return;
    }


    /// <summary>
    /// Runs the full initialization with A0 = 0. That makes _SpuInit_main fill the 24-halfword
    /// table and _spu_init_main take its longer register-setup branch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuInit_main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        c.SP = c.SP - 0x18u;
        ps.WriteU32(c.SP + 0x10u, c.RA);
        c.A0 = 0x0u;
        c.RA = 0x8001881Cu;
        _SpuInit_main(c, m);
        c.RA = ps.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x18u;
        return;
    }


    /// <summary>
    /// A0 is a mode flag kept in S0 across the calls. Zero selects the extra setup work both here
    /// and in _spu_init_main; nonzero skips it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SpuInit_main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        c.SP = c.SP - 0x18u;
        ps.WriteU32(c.SP + 0x10u, c.S0);
        ps.WriteU32(c.SP + 0x14u, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80018840u;
        ResetCallback_main(c, m);
        c.A0 = c.S0;
        c.RA = 0x80018848u;
        _spu_init_main(c, m);
        // With a zero flag, fills 24 halfwords with 0xC000 going downward from 0x8001F6EE. V1
        // counts from 23 down to 0 with one store per value, so the last store lands at
        // 0x8001F6C0.
        if (c.S0 != 0u)
        {
            c.A0 = 0xC000u;
        }
        else
        {
            c.A0 = 0xC000u;
            c.V1 = 0x17u;
            c.V0 = 0x80020000u;
            c.V0 = c.V0 - (uint)0x912u;
            while (true)
            {
                Interrupts.Poll(c, m);
                ps.WriteU16(c.V0, (ushort)(c.A0 & 0xFFFFu));
                c.V1 = c.V1 - 0x1u;
                if ((int)c.V1 < 0)
                {
                    break;
                }
                c.V0 = c.V0 - 0x2u;
            }
            c.V0 = c.V0 - 0x2u;
        }
        // SpuStart_main does its setup only when its flag at 0x8001FAF4 is zero, and it sets that
        // flag itself.
        c.RA = 0x80018874u;
        SpuStart_main(c, m);
        // _spu_FsetRXX_main receives A0 = 0xD1, A1 = the word loaded from 0x8001FB60 (also stored
        // at 0x8001F6A0 below), and A2 = 0.
        c.A0 = 0xD1u;
        c.A1 = 0x80020000u;
        c.A1 = ps.ReadU32(c.A1 - 0x4A0u);
        // Resets a group of state words and two halfwords (0x8001F6AC and 0x8001F6AE) before the
        // _spu_FsetRXX_main call.
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x968u, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x964u, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x958u, 0);
        c.At = 0x80020000u;
        ps.WriteU16(c.At - 0x954u, 0);
        c.At = 0x80020000u;
        ps.WriteU16(c.At - 0x952u, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x950u, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x94Cu, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x960u, c.A1);
        c.A2 = 0x0u;
        c.RA = 0x800188C8u;
        _spu_FsetRXX_main(c, m);
        // A second group of state words is zeroed after _spu_FsetRXX_main. It includes 0x8001FB14,
        // which _spu_init_main also clears.
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4ACu, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4A8u, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4A4u, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x96Cu, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4ECu, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x970u, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x944u, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x948u, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x510u, 0);
        c.RA = ps.ReadU32(c.SP + 0x14u);
        c.S0 = ps.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x18u;
        return;
    }


    /// <summary>
    /// Guarded by the word at 0x8001FAF4. If that word is already nonzero, the method only builds
    /// and drops its frame. Otherwise it sets the word to 1 before anything else, so a later call
    /// returns at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuStart_main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x50Cu);
        c.SP = c.SP - 0x18u;
        if (c.V0 != 0u)
        {
            ps.WriteU32(c.SP + 0x10u, c.RA);
        }
        else
        {
            ps.WriteU32(c.SP + 0x10u, c.RA);
            c.V0 = 0x1u;
            c.At = 0x80020000u;
            ps.WriteU32(c.At - 0x50Cu, c.V0);
            c.RA = 0x8001894Cu;
            EnterCriticalSection_main(c, m);
            // Passes the address 0x80018E20 to _SpuDataCallback_main.
            c.A0 = 0x80020000u;
            c.A0 = c.A0 - (uint)0x71E0;
            c.RA = 0x8001895Cu;
            _SpuDataCallback_main(c, m);
            // func_801C89A0 (address 0xB0, entry 0x08) receives A0 = 0xF0000009, A1 = 0x20, A2 =
            // 0x2000 and A3 = 0. Its V0 result is saved at 0x8001F68C and also passed as A0 to
            // func_801C89B0. The same A0/A1 pair is later given to func_801C9554 in
            // _spu_FiDMA_main.
            c.A0 = 0xF0000000u;
            c.A0 = c.A0 | 0x9u;
            c.A1 = 0x20u;
            c.A2 = 0x2000u;
            c.A3 = 0x0u;
            c.RA = 0x80018974u;
            func_801C89A0(c, m);
            c.A0 = c.V0;
            c.At = 0x80020000u;
            ps.WriteU32(c.At - 0x974u, c.A0);
            c.RA = 0x80018988u;
            func_801C89B0(c, m);
            c.RA = 0x80018990u;
            ExitCriticalSection_main(c, m);
        }
        c.RA = ps.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x18u;
        return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C89A0(CpuContext c, IMemory m)
    {

        c.T2 = 0xB0u;
        c.T1 = 0x8u;
        Dispatcher.Call(c, m, c.T2);
        return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C89B0(CpuContext c, IMemory m)
    {

        c.T2 = 0xB0u;
        c.T1 = 0xCu;
        Dispatcher.Call(c, m, c.T2);
        return;
    }


    /// <summary>
    /// A0 is the mode flag from _SpuInit_main, held in S0. The register block is reached through
    /// the pointer at 0x8001FAF8, which is reloaded before each group of writes. S0 and S1 are
    /// saved because the zero-flag branch reuses them for constants.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_init_main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        c.SP = c.SP - 0x20u;
        ps.WriteU32(c.SP + 0x10u, c.S0);
        c.S0 = c.A0;
        c.A0 = 0x80020000u;
        c.A0 = ps.ReadU32(c.A0 - 0x4F8u);
        ps.WriteU32(c.SP + 0x18u, c.RA);
        ps.WriteU32(c.SP + 0x14u, c.S1);
        // Read-modify-write through the pointer stored at 0x8001FB08: bits 16, 17 and 19 (0xB0000)
        // are set and all other bits are kept.
        c.V0 = ps.ReadU32(c.A0);
        c.V1 = 0xB0000u;
        c.V0 = c.V0 | c.V1;
        ps.WriteU32(c.A0, c.V0);
        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x508u);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4ECu, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4E8u, 0);
        c.At = 0x80020000u;
        ps.WriteU16(c.At - 0x4F0u, 0);
        ps.WriteU16(c.V0 + 0x180u, 0);
        ps.WriteU16(c.V0 + 0x182u, 0);
        ps.WriteU16(c.V0 + 0x1AAu, 0);
        c.RA = 0x80018A20u;
        _spu_Fw1ts_main(c, m);
        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x508u);
        // Offsets 0x180 and 0x182 are cleared again after the _spu_Fw1ts_main call.
        ps.WriteU16(c.V0 + 0x180u, 0);
        ps.WriteU16(c.V0 + 0x182u, 0);
        c.V0 = ps.ReadU16(c.V0 + 0x1AEu);
        c.V0 = c.V0 & 0x7FFu;
        // Spins until the low 11 bits (0x7FF) of offset 0x1AE read zero. V1 starts at 1 and the
        // bound is checked before each re-read, so after 3840 re-reads func_801C87FC is called and
        // execution carries on at L0 as if the wait had ended.
        if (c.V0 == 0u)
        {
            c.V1 = 0x0u;
        }
        else
        {
            c.V1 = 0x0u;
            c.V1 = c.V1 + 0x1u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 < (uint)0xF01u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.A0 = 0x80010000u;
                    c.A0 = c.A0 + (uint)0x604;
                    c.A1 = 0x80010000u;
                    c.A1 = c.A1 + (uint)0x614;
                    c.RA = 0x80018A70u;
                    func_801C87FC(c, m);
                    c.A0 = 0x0u;
                    goto L0;
                }
                c.V0 = 0x80020000u;
                c.V0 = ps.ReadU32(c.V0 - 0x508u);
                c.V0 = ps.ReadU16(c.V0 + 0x1AEu);
                c.V0 = c.V0 & 0x7FFu;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.V1 + 0x1u;
            }
            c.V1 = c.V1 + 0x1u;
        }
        // The normal path and the timed-out path both reach L0 with A0 = 0, which the clearing
        // loop below uses as its counter.
        c.A0 = 0x0u;
    L0: ;
        c.A1 = 0x80030000u;
        c.A1 = c.A1 + (uint)0x3B34;
        c.V0 = 0x2u;
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4E4u, c.V0);
        c.V0 = 0x3u;
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4E0u, c.V0);
        c.V0 = 0x8u;
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4DCu, c.V0);
        c.V0 = 0x7u;
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4D8u, c.V0);
        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x508u);
        c.V1 = 0x4u;
        ps.WriteU16(c.V0 + 0x1ACu, (ushort)(c.V1 & 0xFFFFu));
        c.V1 = 0xFFFFu;
        ps.WriteU16(c.V0 + 0x184u, 0);
        ps.WriteU16(c.V0 + 0x186u, 0);
        ps.WriteU16(c.V0 + 0x18Cu, (ushort)(c.V1 & 0xFFFFu));
        ps.WriteU16(c.V0 + 0x18Eu, (ushort)(c.V1 & 0xFFFFu));
        ps.WriteU16(c.V0 + 0x198u, 0);
        ps.WriteU16(c.V0 + 0x19Au, 0);
        // Clears 10 halfwords from 0x80033B34 to 0x80033B46. A0 runs from 1 to 10, and the loop
        // exits after the tenth store, once A0 is no longer below 10.
        while (true)
        {
            Interrupts.Poll(c, m);
            ps.WriteU16(c.A1, 0);
            c.A0 = c.A0 + 0x1u;
            c.V0 = (int)c.A0 < 0xAu ? 1u : 0u;
            if (c.V0 == 0u)
            {
                break;
            }
            c.A1 = c.A1 + 0x2u;
        }
        c.A1 = c.A1 + 0x2u;
        // A nonzero flag skips this branch, which leaves offsets 0x190–0x196, 0x1B0–0x1B6, the
        // per-entry table and 0x188/0x18A untouched.
        if (c.S0 != 0u)
        {
            c.V0 = 0x0u;
        }
        else
        {
            c.V0 = 0x0u;
            // func_801C8C54 gets source 0x8001FB38 and byte count 0x10. The 0x200 stored at
            // 0x8001FB10 just before is the value that func_801C8C54 copies into offset 0x1A6.
            c.A0 = 0x80020000u;
            c.A0 = c.A0 - (uint)0x4C8;
            c.V0 = 0x80020000u;
            c.V0 = ps.ReadU32(c.V0 - 0x508u);
            c.V1 = 0x200u;
            c.At = 0x80020000u;
            ps.WriteU16(c.At - 0x4F0u, (ushort)(c.V1 & 0xFFFFu));
            ps.WriteU16(c.V0 + 0x190u, 0);
            ps.WriteU16(c.V0 + 0x192u, 0);
            ps.WriteU16(c.V0 + 0x194u, 0);
            ps.WriteU16(c.V0 + 0x196u, 0);
            ps.WriteU16(c.V0 + 0x1B0u, 0);
            ps.WriteU16(c.V0 + 0x1B2u, 0);
            ps.WriteU16(c.V0 + 0x1B4u, 0);
            ps.WriteU16(c.V0 + 0x1B6u, 0);
            c.A1 = 0x10u;
            c.RA = 0x80018B60u;
            func_801C8C54(c, m);
            // Fills 24 entries of 16 bytes starting at the block base. In each entry, offsets 4
            // and 6 get 0x3FFF and 0x200 and the rest of the first 12 bytes get 0. Since 24 × 0x10
            // = 0x180 bytes, the table ends exactly where offset 0x180 begins.
            c.A0 = 0x0u;
            c.A2 = 0x3FFFu;
            c.A1 = 0x200u;
            c.V1 = 0x80020000u;
            c.V1 = ps.ReadU32(c.V1 - 0x508u);
            while (true)
            {
                Interrupts.Poll(c, m);
                ps.WriteU16(c.V1, 0);
                ps.WriteU16(c.V1 + 0x2u, 0);
                ps.WriteU16(c.V1 + 0x4u, (ushort)(c.A2 & 0xFFFFu));
                ps.WriteU16(c.V1 + 0x6u, (ushort)(c.A1 & 0xFFFFu));
                ps.WriteU16(c.V1 + 0x8u, 0);
                ps.WriteU16(c.V1 + 0xAu, 0);
                c.A0 = c.A0 + 0x1u;
                c.V0 = (int)c.A0 < 0x18u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.V1 + 0x10u;
            }
            c.V1 = c.V1 + 0x10u;
            // The pair S1 = 0xFFFF, S0 = 0xFF is written first to 0x188/0x18A and then to
            // 0x18C/0x18E. Each write of the pair is followed by four _spu_Fw1ts_main calls.
            c.S1 = 0xFFFFu;
            c.V0 = 0x80020000u;
            c.V0 = ps.ReadU32(c.V0 - 0x508u);
            c.S0 = 0xFFu;
            ps.WriteU16(c.V0 + 0x188u, (ushort)(c.S1 & 0xFFFFu));
            ps.WriteU16(c.V0 + 0x18Au, (ushort)(c.S0 & 0xFFFFu));
            c.RA = 0x80018BC0u;
            _spu_Fw1ts_main(c, m);
            c.RA = 0x80018BC8u;
            _spu_Fw1ts_main(c, m);
            c.RA = 0x80018BD0u;
            _spu_Fw1ts_main(c, m);
            c.RA = 0x80018BD8u;
            _spu_Fw1ts_main(c, m);
            c.V0 = 0x80020000u;
            c.V0 = ps.ReadU32(c.V0 - 0x508u);
            ps.WriteU16(c.V0 + 0x18Cu, (ushort)(c.S1 & 0xFFFFu));
            ps.WriteU16(c.V0 + 0x18Eu, (ushort)(c.S0 & 0xFFFFu));
            c.RA = 0x80018BF4u;
            _spu_Fw1ts_main(c, m);
            c.RA = 0x80018BFCu;
            _spu_Fw1ts_main(c, m);
            c.RA = 0x80018C04u;
            _spu_Fw1ts_main(c, m);
            c.RA = 0x80018C0Cu;
            _spu_Fw1ts_main(c, m);
            c.V0 = 0x0u;
        }
        // Common tail for both flag values: sets 0x8001FB2C to 1, writes 0xC000 to offset 0x1AA,
        // and clears 0x8001FB30 (the callback word that _spu_FiDMA_main checks) and 0x8001FB34.
        c.A0 = 0x80020000u;
        c.A0 = ps.ReadU32(c.A0 - 0x508u);
        c.V1 = 0x1u;
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4D4u, c.V1);
        c.V1 = 0xC000u;
        ps.WriteU16(c.A0 + 0x1AAu, (ushort)(c.V1 & 0xFFFFu));
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4D0u, 0);
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4CCu, 0);
        c.RA = ps.ReadU32(c.SP + 0x18u);
        c.S1 = ps.ReadU32(c.SP + 0x14u);
        c.S0 = ps.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;
    }


    /// <summary>
    /// Streams A1 bytes from the address in A0 to offset 0x1A8, at most 0x40 bytes per pass. Before
    /// starting, it copies the halfword at 0x8001FB10 into offset 0x1A6 and records the low 11 bits
    /// of offset 0x1AE in S3; at the end it waits for those bits to return to that value. S0–S3 and
    /// RA are saved in a 0x30-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C8C54(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x508u);
        c.V1 = 0x80020000u;
        c.V1 = ps.ReadU16(c.V1 - 0x4F0u);
        c.SP = c.SP - 0x30u;
        ps.WriteU32(c.SP + 0x1Cu, c.S1);
        c.S1 = c.A1;
        ps.WriteU32(c.SP + 0x28u, c.RA);
        ps.WriteU32(c.SP + 0x24u, c.S3);
        ps.WriteU32(c.SP + 0x20u, c.S2);
        ps.WriteU32(c.SP + 0x18u, c.S0);
        c.A1 = ps.ReadU16(c.V0 + 0x1AEu);
        c.S2 = c.A0;
        ps.WriteU16(c.V0 + 0x1A6u, (ushort)(c.V1 & 0xFFFFu));
        c.S3 = c.A1 & 0x7FF;
        c.RA = 0x80018C94u;
        _spu_Fw1ts_main(c, m);
        if (c.S1 == 0u)
        {
            c.V0 = c.S1 < 0x41u ? 1u : 0u;
        }
        else
        {
            c.V0 = c.S1 < 0x41u ? 1u : 0u;
            // The chunk size is min(S1, 0x40). With A1 = 0x90 the passes move 0x40, 0x40 and 0x10
            // bytes; with 0x10, as _spu_init_main passes, there is a single pass of 8 halfwords.
            while (true)
            {
                Interrupts.Poll(c, m);
                if (c.V0 == 0u)
                {
                    c.S0 = 0x40u;
                }
                else
                {
                    c.S0 = 0x40u;
                    c.S0 = c.S1;
                }
                if ((int)c.S0 <= 0)
                {
                    c.V1 = 0x0u;
                }
                else
                {
                    c.V1 = 0x0u;
                    c.A0 = 0x80020000u;
                    c.A0 = ps.ReadU32(c.A0 - 0x508u);
                    // Every halfword goes to the same offset 0x1A8 while S2 advances; V1 counts
                    // bytes moved in this chunk.
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU16(c.S2);
                        c.S2 = c.S2 + 0x2u;
                        c.V1 = c.V1 + 0x2u;
                        ps.WriteU16(c.A0 + 0x1A8u, (ushort)(c.V0 & 0xFFFFu));
                        c.V0 = (int)c.V1 < (int)c.S0 ? 1u : 0u;
                    } while (c.V0 != 0u);
                }
                // Bits 4–5 of offset 0x1AA are cleared with mask 0xFFCF and then bit 4 alone is
                // set, once per chunk.
                c.V1 = 0x80020000u;
                c.V1 = ps.ReadU32(c.V1 - 0x508u);
                c.A0 = ps.ReadU16(c.V1 + 0x1AAu);
                c.V0 = c.A0 & 0xFFCF;
                c.A0 = c.V0 | 0x10u;
                ps.WriteU16(c.V1 + 0x1AAu, (ushort)(c.A0 & 0xFFFFu));
                c.RA = 0x80018CFCu;
                _spu_Fw1ts_main(c, m);
                c.V0 = 0x80020000u;
                c.V0 = ps.ReadU32(c.V0 - 0x508u);
                c.V0 = ps.ReadU16(c.V0 + 0x1AEu);
                // Waits for bit 0x400 of offset 0x1AE to clear, with the same 3840-read bound. On
                // timeout it reports through func_801C87FC with A1 = 0x80010624 and still counts
                // the chunk as done.
                c.V0 = c.V0 & 0x400u;
                if (c.V0 == 0u)
                {
                    c.V1 = 0x0u;
                }
                else
                {
                    c.V1 = 0x0u;
                    c.V1 = c.V1 + 0x1u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = c.V1 < (uint)0xF01u ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.A0 = 0x80010000u;
                            c.A0 = c.A0 + (uint)0x604;
                            c.A1 = 0x80010000u;
                            c.A1 = c.A1 + (uint)0x624;
                            c.RA = 0x80018D44u;
                            func_801C87FC(c, m);
                            goto L0;
                        }
                        c.V0 = 0x80020000u;
                        c.V0 = ps.ReadU32(c.V0 - 0x508u);
                        c.V0 = ps.ReadU16(c.V0 + 0x1AEu);
                        c.V0 = c.V0 & 0x400u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 0x1u;
                    }
                    c.V1 = c.V1 + 0x1u;
                }
            L0: ;
                // The remaining count drops by the chunk size, and the outer loop ends when it
                // reaches exactly zero.
                c.S1 = c.S1 - c.S0;
                c.RA = 0x80018D74u;
                _spu_Fw1ts_main(c, m);
                c.RA = 0x80018D7Cu;
                _spu_Fw1ts_main(c, m);
                if (c.S1 == 0u)
                {
                    break;
                }
                c.V0 = c.S1 < 0x41u ? 1u : 0u;
            }
            c.V0 = c.S1 < 0x41u ? 1u : 0u;
        }
        // Clears bits 4–5 of offset 0x1AA, then waits for the low 11 bits of 0x1AE to match the S3
        // snapshot, reporting with A1 = 0x80010638 on timeout.
        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x508u);
        c.A0 = ps.ReadU16(c.V0 + 0x1AAu);
        c.V1 = 0x0u;
        c.A0 = c.A0 & 0xFFCF;
        ps.WriteU16(c.V0 + 0x1AAu, (ushort)(c.A0 & 0xFFFFu));
        c.V0 = ps.ReadU16(c.V0 + 0x1AEu);
        c.A1 = c.S3 & 0xFFFF;
        c.V0 = c.V0 & 0x7FF;
        if (c.V0 == c.A1)
        {
            c.V1 = c.V1 + 0x1u;
        }
        else
        {
            c.V1 = c.V1 + 0x1u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 < (uint)0xF01u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.A0 = 0x80010000u;
                    c.A0 = c.A0 + (uint)0x604;
                    c.A1 = 0x80010000u;
                    c.A1 = c.A1 + (uint)0x638;
                    c.RA = 0x80018DD8u;
                    func_801C87FC(c, m);
                    goto L1;
                }
                c.V0 = 0x80020000u;
                c.V0 = ps.ReadU32(c.V0 - 0x508u);
                c.V0 = ps.ReadU16(c.V0 + 0x1AEu);
                c.V0 = c.V0 & 0x7FF;
                if (c.V0 == c.A1)
                {
                    break;
                }
                c.V1 = c.V1 + 0x1u;
            }
            c.V1 = c.V1 + 0x1u;
        }
    L1: ;
        c.RA = ps.ReadU32(c.SP + 0x28u);
        c.S3 = ps.ReadU32(c.SP + 0x24u);
        c.S2 = ps.ReadU32(c.SP + 0x20u);
        c.S1 = ps.ReadU32(c.SP + 0x1Cu);
        c.S0 = ps.ReadU32(c.SP + 0x18u);
        c.SP = c.SP + 0x30u;
        return;
    }


    /// <summary>
    /// Counterpart of _spu_Fr__main: clears bits 4–5 of offset 0x1AA, waits for them to read back
    /// clear, then runs a completion step. When the flag at 0x8001FB48, which _spu_Fr__main sets,
    /// is nonzero, the leading _spu_Fw1ts_main call is skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_FiDMA_main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x4B8u);
        c.SP = c.SP - 0x18u;
        if (c.V0 != 0u)
        {
            ps.WriteU32(c.SP + 0x10u, c.RA);
        }
        else
        {
            ps.WriteU32(c.SP + 0x10u, c.RA);
            c.RA = 0x80018E3Cu;
            _spu_Fw1ts_main(c, m);
        }
        c.A0 = 0x80020000u;
        c.A0 = ps.ReadU32(c.A0 - 0x508u);
        c.V0 = ps.ReadU16(c.A0 + 0x1AAu);
        c.V0 = c.V0 & 0xFFCF;
        ps.WriteU16(c.A0 + 0x1AAu, (ushort)(c.V0 & 0xFFFFu));
        c.V0 = ps.ReadU16(c.A0 + 0x1AAu);
        c.V0 = c.V0 & 0x30u;
        // A bounded wait on bits 0x30 of 0x1AA. Unlike the waits in func_801C8C54, a timeout here
        // jumps to L0 silently, with no report call.
        if (c.V0 == 0u)
        {
            c.V1 = 0x0u;
        }
        else
        {
            c.V1 = 0x0u;
            c.V1 = c.V1 + 0x1u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 < (uint)0xF01u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    goto L0;
                }
                c.V0 = ps.ReadU16(c.A0 + 0x1AAu);
                c.V0 = c.V0 & 0x30u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.V1 + 0x1u;
            }
            c.V1 = c.V1 + 0x1u;
            c.V1 = c.V1 - 0x1u;
        }
    L0: ;
        // If the word at 0x8001FB30 holds an address, that address is called through Dispatcher
        // with A0 = 0xF0000000. Only when the word is zero does func_801C9554 run, with A0 =
        // 0xF0000009 and A1 = 0x20. _spu_init_main zeroes this word.
        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x4D0u);
        if (c.V0 == 0u)
        {
            c.A0 = 0xF0000000u;
        }
        else
        {
            c.A0 = 0xF0000000u;
            c.V0 = 0x80020000u;
            c.V0 = ps.ReadU32(c.V0 - 0x4D0u);
            c.RA = 0x80018EBCu;
            Dispatcher.Call(c, m, c.V0);
            goto L1;
        }
        c.A0 = c.A0 | 0x9u;
        c.A1 = 0x20u;
        c.RA = 0x80018ED0u;
        func_801C9554(c, m);
    L1: ;
        c.RA = ps.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x18u;
        return;
    }


    /// <summary>
    /// Starts a transfer: A1 goes to offset 0x1A6, bits 4–5 of 0x1AA are set, and after
    /// func_801C94C0 three words are written through pointers kept at 0x8001FAFC, 0x8001FB00 and
    /// 0x8001FB04. The first word is A0. The second is A2 shifted into the upper half and OR-ed
    /// with 0x10, so A2 = 4 gives 0x00040010. The third, written last, is 0x01000200.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_Fr__main(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x508u);
        c.SP = c.SP - 0x20u;
        ps.WriteU32(c.SP + 0x14u, c.S1);
        c.S1 = c.A0;
        ps.WriteU32(c.SP + 0x10u, c.S0);
        ps.WriteU32(c.SP + 0x18u, c.RA);
        ps.WriteU16(c.V0 + 0x1A6u, (ushort)(c.A1 & 0xFFFFu));
        c.S0 = c.A2;
        c.RA = 0x80018F08u;
        _spu_Fw1ts_main(c, m);
        c.V1 = 0x80020000u;
        c.V1 = ps.ReadU32(c.V1 - 0x508u);
        c.V0 = ps.ReadU16(c.V1 + 0x1AAu);
        c.V0 = c.V0 | 0x30u;
        ps.WriteU16(c.V1 + 0x1AAu, (ushort)(c.V0 & 0xFFFFu));
        c.S0 = c.S0 << 16;
        c.RA = 0x80018F2Cu;
        _spu_Fw1ts_main(c, m);
        c.RA = 0x80018F34u;
        func_801C94C0(c, m);
        c.A0 = 0x1000000u;
        c.A0 = c.A0 | 0x200u;
        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x504u);
        ps.WriteU32(c.V0, c.S1);
        c.V0 = 0x80020000u;
        c.V0 = ps.ReadU32(c.V0 - 0x500u);
        c.S0 = c.S0 | 0x10u;
        ps.WriteU32(c.V0, c.S0);
        c.V1 = 0x80020000u;
        c.V1 = ps.ReadU32(c.V1 - 0x4FCu);
        // The flag at 0x8001FB48 is set to 1 just before the final pointer write. _spu_FiDMA_main
        // reads it to decide whether to call _spu_Fw1ts_main first.
        c.V0 = 0x1u;
        c.At = 0x80020000u;
        ps.WriteU32(c.At - 0x4B8u, c.V0);
        ps.WriteU32(c.V1, c.A0);
        c.RA = ps.ReadU32(c.SP + 0x18u);
        c.S1 = ps.ReadU32(c.SP + 0x14u);
        c.S0 = ps.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
        return;
    }
} // class Courier_Crisis_main
