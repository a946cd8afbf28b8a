/*
 * Hooks that run around recompiled guest routines and act on guest registers and memory.
 * WaitDrawBuffer loops on the host, servicing interrupts and calling guest routines through the
 * dispatcher. The music hooks hand state forward: MusicSelectPre must run before MusicSelectPost,
 * and MusicScenePost acts once after MusicSelectPost sets the flag.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace CourierCrisis;

public static class Patches
{
    private const uint AcquireDrawBuffer = 0x80075A80u;
    private const uint ReleaseDisplay = 0x80075CECu;

    private static uint _musicSelectContext;
    private static bool _forceMusicScene;

    // Polls until a draw buffer is available; after 250 ms of waiting, releases the display every
    // 250 ms so the wait cannot stall forever.
    public static void WaitDrawBuffer(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Builds a 24-byte guest stack frame that keeps the caller's RA at offset 16, since each
        // Dispatcher.Call below overwrites RA; both RA and SP are restored after the loop.
        uint frame = c.SP - 24u;
        c.SP = frame;
        mem.WriteU32(frame + 16u, c.RA);
        double start = Interrupts.ClockMs;
        double lastRelease = start;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.RA = 0x80012938u;
            Dispatcher.Call(c, m, AcquireDrawBuffer);
            // A nonzero V0 from the acquire routine is the only way out of the loop.
            if (c.V0 != 0u)
                break;
            double now = Interrupts.ClockMs;
            // lastRelease starts equal to start, so the first release comes at 250 ms and the next
            // no sooner than 500 ms.
            if (now - start >= 250d && now - lastRelease >= 250d)
            {
                lastRelease = now;
                c.RA = 0x80075C1Cu;
                Dispatcher.Call(c, m, ReleaseDisplay);
            }
        }
        c.RA = mem.ReadU32(frame + 16u);
        c.SP = frame + 24u;
    }

    public static void MusicSelectPre(CpuContext c, IMemory m)
    {
        // A zero A0 makes MusicSelectPost do nothing.
        _musicSelectContext = c.A0;
    }

    public static void MusicSelectPost(CpuContext c, IMemory m)
    {
        if (_musicSelectContext == 0u)
            return;
        uint scene = Recompiled.PortOptions.UseEuMusic ? 6u : 0u;
        m.WriteU32(_musicSelectContext + 0x378u, scene);
        _forceMusicScene = true;
        if (!Recompiled.PortOptions.UseEuMusic)
            return;
        uint[] playlist = EuPlaylist6;
        for (int i = 0; i < playlist.Length; i++)
            m.WriteU32(0x80099BD0u + (uint)(i * 4), playlist[i]);
        m.WriteU16(0x80099CCCu, (ushort)playlist.Length);
    }

    public static void MusicScenePost(CpuContext c, IMemory m)
    {
        if (!_forceMusicScene)
            return;
        // Clearing the flag limits the override to one scene write per MusicSelectPost.
        _forceMusicScene = false;
        m.WriteU32(0x800AD514u, Recompiled.PortOptions.UseEuMusic ? 6u : 0u);
    }

    private static readonly uint[] EuPlaylist6 =
    {
        1046, 1049, 1052, 1051, 564, 572, 1053, 574, 565, 576,
        1054, 578, 566, 1045, 567, 1047, 569, 571, 1050, 573,
        575, 1055, 1056, 1057, 579, 577, 568, 1048, 570, 1058,
    };
}
