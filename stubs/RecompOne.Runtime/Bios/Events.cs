// Stand-in for the BIOS's events, interrupt handler chains, pads and memory-card answers (see Bios.cs).
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Bios;

public static partial class Bios
{
    private const uint EvFree = 0, EvDisabled = 0x1000, EvEnabled = 0x2000, EvReady = 0x4000;
    private const uint EvModeCallback = 0x1000;
    private const uint RCnt3 = 0xF2000003, HwCard = 0xF0000011, SwCard = 0xF4000001, SpTimeout = 0x0100;

    private sealed class Event
    {
        public uint Class, Spec, Mode, Func, Status;
    }

    private static readonly Event[] Events = Enumerable.Range(0, 16).Select(_ => new Event()).ToArray();
    private static readonly List<uint>[] Handlers = [[], [], [], []];
    private static readonly bool[] ClearRCnt = [true, true, true, true];
    private static uint _hook, _padBuffer1, _padSize1, _padBuffer2, _padSize2, _oldPadWord;
    private static bool _padStarted, _clearPad = true;
    private static int _cardRequests;

    private static void Reset()
    {
        Array.ForEach(Events, e => e.Status = EvFree);
        Array.ForEach(Handlers, chain => chain.Clear());
        Array.Fill(ClearRCnt, true);
        (_hook, _padBuffer1, _padSize1, _padBuffer2, _padSize2, _oldPadWord) = (0, 0, 0, 0, 0, 0);
        (_padStarted, _clearPad, _cardRequests, _heapNext, _heapEnd) = (false, true, 0, 0, 0);
    }

    private static uint OpenEvent(uint cls, uint spec, uint mode, uint func)
    {
        for (int i = 0; i < Events.Length; i++)
        {
            if (Events[i].Status != EvFree) continue;
            Events[i] = new Event { Class = cls, Spec = spec, Mode = mode, Func = func, Status = EvDisabled };
            return 0xF1000000 | (uint)i;
        }
        return 0xFFFFFFFF;
    }

    private static Event? Find(uint handle) => (handle & 0xFFFF) < Events.Length ? Events[handle & 0xFFFF] : null;

    private static uint SetEventStatus(uint handle, uint status)
    {
        if (Find(handle) is not { } e) return 0;
        e.Status = status;
        return 1;
    }

    private static uint TestEvent(uint handle)
    {
        if (Find(handle) is not { Status: EvReady } e) return 0;
        e.Status = EvEnabled;
        return 1;
    }

    /// <summary>Marks the enabled events of that class and spec ready, or runs their callbacks.</summary>
    private static void DeliverEvent(CpuContext c, IMemory m, uint cls, uint spec)
    {
        foreach (var e in Events)
        {
            if (e.Status != EvEnabled || e.Class != cls || e.Spec != spec) continue;
            if (e.Mode == EvModeCallback) Interrupts.CallGuest(c, m, e.Func);
            else e.Status = EvReady;
        }
    }

    // SysEnqIntRP(priority, record): the record is {next, second function, first function, 0}.
    private static void EnqueueHandler(uint priority, uint record) => Handlers[priority & 3].Insert(0, record);

    private static void DequeueHandler(uint priority, uint record) => Handlers[priority & 3].Remove(record);

    private static uint ChangeClearRCnt(uint counter, bool clear)
    {
        uint old = ClearRCnt[counter & 3] ? 1u : 0u;
        ClearRCnt[counter & 3] = clear;
        return old;
    }

    // A card request is taken and answered at the next interrupt: with no card, by a timeout.
    private static uint CardRequest()
    {
        _cardRequests++;
        return 1;
    }

    private static void InitPad(CpuContext c)
    {
        (_padBuffer1, _padSize1, _padBuffer2, _padSize2) = (c.A0, c.A1, c.A2, c.A3);
        c.V0 = 2;
    }

    // Each port answers as a connected digital pad with no button pressed: status 0, id 0x41, then
    // all button bits set.
    private static void RefreshPads(IMemory m)
    {
        if (!_padStarted) return;
        foreach (var (buffer, size) in new[] { (_padBuffer1, _padSize1), (_padBuffer2, _padSize2) })
        {
            if (buffer == 0) continue;
            for (uint i = 0; i < Math.Min(size, 34u); i++)
                m.WriteU8(buffer + i, i switch { 0 => 0x00, 1 => 0x41, _ => 0xFF });
        }
        if (_oldPadWord != 0) m.WriteU32(_oldPadWord, 0xFFFFFFFF);
    }

    /// <summary>
    /// The BIOS's part of a VBlank interrupt: its own work (pads, root counter 3 events, card
    /// answers, acknowledging the VBlank unless told not to), the guest handlers queued by
    /// SysEnqIntRP and the exit hook set by HookEntryInt.
    /// </summary>
    internal static void VBlank(CpuContext c, IMemory m)
    {
        RefreshPads(m);
        DeliverEvent(c, m, RCnt3, 2);
        for (; _cardRequests > 0; _cardRequests--)
        {
            DeliverEvent(c, m, SwCard, SpTimeout);
            DeliverEvent(c, m, HwCard, SpTimeout);
        }
        if (ClearRCnt[3] || _padStarted && _clearPad)
            m.WriteU32(PSMemory.IStat, ~1u);
        foreach (var chain in Handlers)
        {
            foreach (uint record in chain.ToArray())
            {
                uint first = m.ReadU32(record + 8), second = m.ReadU32(record + 4);
                uint result = first == 0 ? 0 : Interrupts.Guest(c, m, first, 0, 0);
                if (result != 0 && second != 0)
                    Interrupts.Guest(c, m, second, result, 0);
            }
        }
        if (_hook != 0) Hook(c, m);
    }

    // The hook is a setjmp buffer: the guest's interrupt code continues after its setjmp call with
    // V0 = 1, where it tests V0 and calls its interrupt dispatcher (a JAL among the next few
    // instructions). Recompiled code cannot be entered mid-function, so that call is made here.
    private static void Hook(CpuContext c, IMemory m)
    {
        RestoreJmp(c, m, _hook);
        c.V0 = 1;
        for (uint pc = c.RA; pc < c.RA + 16; pc += 4)
        {
            uint op = m.ReadU32(pc);
            if (op >> 26 != 3) continue;
            Dispatch.Dispatcher.Call(c, m, (pc & 0xF0000000) | (op & 0x03FFFFFF) << 2);
            return;
        }
    }
}
