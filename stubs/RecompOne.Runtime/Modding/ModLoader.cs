// Stand-in for RecompOne.Runtime's mod support: mods are assemblies whose module initializer hooks in.
using System.Reflection;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Modding;

public static class ModLoader
{
    /// <summary>Loads each assembly in <paramref name="folder"/> (null: "mods" in the data folder, the current one) and runs its module initializer.</summary>
    public static void LoadAll(string? folder)
    {
        folder ??= Path.Combine(Directory.GetCurrentDirectory(), "mods");
        if (!Directory.Exists(folder)) return;
        foreach (string file in Directory.GetFiles(folder, "*.dll").Order())
            RuntimeHelpers.RunModuleConstructor(Assembly.LoadFrom(file).ManifestModule.ModuleHandle);
    }
}

public static class PreHook
{
    /// <summary>Runs <paramref name="hook"/> before a guest function; returns whether the original goes on, which a hook that returns nothing always lets it.</summary>
    public static bool Run(Action<CpuContext, IMemory> hook, CpuContext c, IMemory m)
    {
        hook(c, m);
        return true;
    }
}
