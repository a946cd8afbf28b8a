// Stand-in for the PlayStation VSync call: waits for and counts the VBlanks that Interrupts raises.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibEtc
{
    private static long _last;

    /// <summary>
    /// VSync(mode): 0 waits for the next VBlank, n &gt; 1 until n VBlanks have passed since the last
    /// call, 1 does not wait; each returns the VBlank count, as a negative mode does.
    /// </summary>
    public static void VSync(CpuContext c, IMemory m)
    {
        int mode = (int)c.A0;
        if (mode == 0 || mode > 1)
        {
            long start = Interrupts.VBlankCount;
            long until = mode == 0 ? start + 1 : Math.Max(start, _last + mode);
            while (Interrupts.VBlankCount < until)
                Interrupts.Poll(c, m);
        }
        if (mode >= 0)
            _last = Interrupts.VBlankCount;
        c.V0 = (uint)Interrupts.VBlankCount;
    }
}
