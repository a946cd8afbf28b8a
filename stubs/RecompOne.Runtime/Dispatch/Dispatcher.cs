// Stand-in for RecompOne.Runtime's dispatcher: calls the recompiled function at a guest address among
// the resident overlays, or the BIOS function that the 0xA0/0xB0/0xC0 vectors select.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Dispatch;

public static class Dispatcher
{
    private static readonly Dictionary<string, IOverlay> Registered = new();
    private static readonly List<IOverlay> Resident = new();

    /// <summary>Registers the overlay under <paramref name="name"/>; one registered there before is no longer resident.</summary>
    public static void Register(string name, IOverlay overlay)
    {
        if (Registered.TryGetValue(name, out var old))
            Resident.Remove(old);
        Registered[name] = overlay;
    }

    /// <summary>Makes the overlay resident; one it overlaps in RAM is no longer.</summary>
    public static void Load(string name)
    {
        var overlay = Registered.TryGetValue(name, out var o) ? o : throw new KeyNotFoundException("No overlay named " + name);
        Resident.RemoveAll(r => r == overlay || Overlaps(r, overlay));
        Resident.Insert(0, overlay);
    }

    /// <summary>Makes resident the overlay whose executable starts at disc sector <paramref name="lba"/>, if any.</summary>
    public static void LoadAtLba(int lba)
    {
        foreach (var (name, overlay) in Registered)
            if (overlay.LbaStart == lba)
                Load(name);
    }

    public static void Call(CpuContext c, IMemory m, uint address)
    {
        uint physical = address & 0x1FFFFFFF;
        if (physical is 0xA0 or 0xB0 or 0xC0)
        {
            Bios.Bios.Vector(c, m, physical, c.T1);
            return;
        }
        uint key = physical | 0x80000000;
        foreach (var overlay in Resident)
        {
            if (overlay.Functions.TryGetValue(key, out var function))
            {
                function(c, m);
                return;
            }
        }
        if (Bios.Bios.Kernel.TryGetValue(key, out var kernel))
        {
            kernel(c, m);
            return;
        }
        throw new InvalidOperationException($"No resident function at 0x{address:X8}");
    }

    private static bool Overlaps(IOverlay a, IOverlay b) =>
        a.Size > 0 && b.Size > 0 && a.Base < b.Base + b.Size && b.Base < a.Base + a.Size;
}
