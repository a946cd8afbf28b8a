// Stand-in for the PlayStation CD streaming library calls (movie streams): no picture data is
// gathered; StGetNext hands out empty frames, numbered from the stream's start frame on, so a
// player runs through to its end frame.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibCdStream
{
    private static uint _ring, _frame;

    /// <summary>StSetRing(ring, sectors): the ring buffer frames are handed out from.</summary>
    public static void StSetRing(CpuContext c, IMemory m) => _ring = c.A0;

    public static void StClearRing(CpuContext c, IMemory m) { }

    /// <summary>StSetStream(mode, start, end, func1, func2): frames count on from start.</summary>
    public static void StSetStream(CpuContext c, IMemory m) => _frame = c.A1;

    public static void StSetMask(CpuContext c, IMemory m) { }

    /// <summary>StGetBackloc(loc): no stream position is kept behind the ring; 0.</summary>
    public static void StGetBackloc(CpuContext c, IMemory m) => c.V0 = 0;

    public static void StFreeRing(CpuContext c, IMemory m) => c.V0 = 0;

    /// <summary>
    /// StGetNext(addr, header): the next frame, 0. Its 32-byte sector header at the ring's start
    /// (stream data, frame number, no bytes, width and height 0) and its data right after it.
    /// </summary>
    public static void StGetNext(CpuContext c, IMemory m)
    {
        for (uint i = 0; i < 32; i += 4)
            m.WriteU32(_ring + i, 0);
        m.WriteU16(_ring, 0x0160);
        m.WriteU16(_ring + 2, 0x8001);
        m.WriteU16(_ring + 6, 1);
        m.WriteU32(_ring + 8, _frame++);
        m.WriteU32(c.A0, _ring + 32);
        m.WriteU32(c.A1, _ring);
        c.V0 = 0;
    }
}
