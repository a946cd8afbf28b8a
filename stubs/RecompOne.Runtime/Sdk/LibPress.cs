// Stand-in for the PlayStation MDEC (movie decoder) library calls: nothing is decoded; each
// transfer ends at once and the output callback follows at the next interrupt poll.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibPress
{
    private static uint _outCallback;

    public static void DecDCTin(CpuContext c, IMemory m) { }

    /// <summary>DecDCTout(buf, words): the decoded output is taken as delivered.</summary>
    public static void DecDCTout(CpuContext c, IMemory m)
    {
        if (_outCallback != 0)
            Interrupts.PostGuest(_outCallback, 0);
    }

    public static void DecDCTinSync(CpuContext c, IMemory m) => c.V0 = 0;

    public static void DecDCToutSync(CpuContext c, IMemory m) => c.V0 = 0;

    /// <summary>DecDCToutCallback(func): sets the callback for the end of output; returns the old one.</summary>
    public static void DecDCToutCallback(CpuContext c, IMemory m)
    {
        c.V0 = _outCallback;
        _outCallback = c.A0;
    }
}
