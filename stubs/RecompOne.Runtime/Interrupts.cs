// Stand-in for RecompOne.Runtime's interrupt delivery: a 60 Hz VBlank clock, the devices' completion
// interrupts, the critical-section system call, and guest handlers run with the interrupted
// registers saved and restored.
using System.Diagnostics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime;

public static class Interrupts
{
    /// <summary>SR's IEc and IM2 bits: interrupts reach the CPU while both are set.</summary>
    internal const uint Enabled = 0x401;

    private static readonly long Start = Stopwatch.GetTimestamp();
    private static readonly long VBlankTicks = Stopwatch.Frequency / 60;
    private static long _nextVBlank = Start + VBlankTicks;
    private static List<Action<CpuContext, IMemory>> _posted = new();
    private static bool _busy;

    /// <summary>Milliseconds since start.</summary>
    public static double ClockMs => Stopwatch.GetElapsedTime(Start).TotalMilliseconds;

    /// <summary>VBlanks since start.</summary>
    public static uint VBlankCount => (uint)((Stopwatch.GetTimestamp() - Start) / VBlankTicks);

    /// <summary>Runs <paramref name="interrupt"/> once, at the next Poll (a device's completion interrupt).</summary>
    public static void Post(Action<CpuContext, IMemory> interrupt) => _posted.Add(interrupt);

    /// <summary>Calls the guest callback at <paramref name="address"/> with <paramref name="a0"/> at the next Poll.</summary>
    internal static void PostGuest(uint address, uint a0) => Post((c, m) => CallGuest(c, m, address, a0));

    /// <summary>Delivers what is due: posted device interrupts, and the VBlank when its time has come.</summary>
    public static void Poll(CpuContext c, IMemory m)
    {
        if (_busy) return;
        if (_posted.Count > 0)
        {
            var due = _posted;
            _posted = new();
            Run(c, () => due.ForEach(interrupt => interrupt(c, m)));
        }
        long now = Stopwatch.GetTimestamp();
        if (now < _nextVBlank) return;
        _nextVBlank = Start + ((now - Start) / VBlankTicks + 1) * VBlankTicks;
        ((PSMemory)m).Raise(0);
        if ((c.SR & Enabled) == Enabled && (m.ReadU32(PSMemory.IStat) & m.ReadU32(PSMemory.IMask)) != 0)
            Run(c, () => Bios.Bios.VBlank(c, m));
    }

    /// <summary>The SYSCALL instruction: A0 = 1 enters the critical section (V0 = 1 when interrupts were on), A0 = 2 leaves it.</summary>
    public static void Syscall(CpuContext c, IMemory m)
    {
        if (c.A0 == 1)
        {
            c.V0 = (c.SR & Enabled) == Enabled ? 1u : 0u;
            c.SR &= ~Enabled;
        }
        else if (c.A0 == 2)
            c.SR |= Enabled;
    }

    /// <summary>Runs the guest function at <paramref name="address"/> with the caller's registers saved and restored.</summary>
    public static void CallGuest(CpuContext c, IMemory m, uint address, uint a0 = 0, uint a1 = 0) => Guest(c, m, address, a0, a1);

    internal static uint Guest(CpuContext c, IMemory m, uint address, uint a0, uint a1)
    {
        uint result = 0;
        Run(c, () =>
        {
            (c.A0, c.A1, c.RA) = (a0, a1, 0);
            Dispatch.Dispatcher.Call(c, m, address);
            result = c.V0;
        });
        return result;
    }

    /// <summary>Runs <paramref name="body"/> as an interrupt would: no Poll inside it, registers restored after.</summary>
    internal static void Run(CpuContext c, Action body)
    {
        bool busy = _busy;
        _busy = true;
        try { Preserving(c, body); }
        finally { _busy = busy; }
    }

    /// <summary>Runs <paramref name="body"/> and puts the registers back as they were.</summary>
    internal static void Preserving(CpuContext c, Action body)
    {
        var saved = Copy(c, new CpuContext());
        try { body(); }
        finally { Copy(saved, c); }
    }

    private static CpuContext Copy(CpuContext from, CpuContext to)
    {
        (to.At, to.V0, to.V1, to.A0, to.A1, to.A2, to.A3) = (from.At, from.V0, from.V1, from.A0, from.A1, from.A2, from.A3);
        (to.T0, to.T1, to.T2, to.T3, to.T4, to.T5, to.T6, to.T7, to.T8, to.T9) = (from.T0, from.T1, from.T2, from.T3, from.T4, from.T5, from.T6, from.T7, from.T8, from.T9);
        (to.S0, to.S1, to.S2, to.S3, to.S4, to.S5, to.S6, to.S7) = (from.S0, from.S1, from.S2, from.S3, from.S4, from.S5, from.S6, from.S7);
        (to.K0, to.K1, to.GP, to.SP, to.FP, to.RA, to.HI, to.LO, to.SR) = (from.K0, from.K1, from.GP, from.SP, from.FP, from.RA, from.HI, from.LO, from.SR);
        return to;
    }
}
