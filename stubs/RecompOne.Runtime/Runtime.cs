// Stand-in for RecompOne.Runtime's host: no window and no disc picker; the game runs on the calling thread.
using RecompOne.Runtime.Config;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime;

public static class Runtime
{
    /// <summary>The disc image to mount: the settings' DiscPath.</summary>
    public static string CdPath => Settings.System.DiscPath ?? "";

    /// <summary>Tells why a disc path can't be used, or null when it can.</summary>
    public static Func<string?, string?>? DiscValidator { get; set; }

    /// <summary>The context and memory that the game runs with.</summary>
    public static CpuContext? Context { get; private set; }
    public static IMemory? Memory { get; private set; }

    /// <summary>Names the run: the terminal's title, there being no window.</summary>
    public static void Initialize(string title) => Console.Title = title;

    /// <summary>Returns when the validator accepts CdPath; otherwise prints its reason and ends the process with exit code 1.</summary>
    public static void WaitForValidDisc()
    {
        string? error = DiscValidator?.Invoke(CdPath);
        if (error == null)
            return;
        Console.Error.WriteLine(error);
        Environment.Exit(1);
    }

    public static void Run(Action game) => game();

    public static void SetContext(CpuContext c, IMemory m) => (Context, Memory) = (c, m);
}
