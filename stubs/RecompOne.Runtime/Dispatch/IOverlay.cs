// Stand-in for RecompOne.Runtime's overlay description: one recompiled executable and its functions.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Dispatch;

public interface IOverlay
{
    string Name { get; }

    /// <summary>The disc sector the executable starts at; a read landing there makes it resident (-1: none).</summary>
    int LbaStart { get; }

    uint Base { get; }
    uint Size { get; }

    /// <summary>Guest address (KSEG0) → recompiled function.</summary>
    IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; }
}
