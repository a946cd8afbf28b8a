using System.Runtime.CompilerServices;

// The runtime, the dispatcher and the settings are process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CourierCrisis.Tests;

internal static class TestSetup
{
    // Every test run keeps its data folder (XDG_CONFIG_HOME) in a temporary folder of its own.
    [ModuleInitializer]
    internal static void Init()
    {
        string dir = Path.Combine(Path.GetTempPath(), "cc-tests-" + Environment.ProcessId);
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
    }
}
