using System.Reflection;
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

    // A program's Main in this process, with what it printed.
    internal static (int Code, string Out, string Err) RunMain(MethodInfo main, string[] args)
    {
        var (output, error) = (new StringWriter(), new StringWriter());
        var (stdout, stderr) = (Console.Out, Console.Error);
        Console.SetOut(output);
        Console.SetError(error);
        try
        {
            return ((int)main.Invoke(null, BindingFlags.DoNotWrapExceptions, null, [args], null)!, output.ToString(), error.ToString());
        }
        finally
        {
            Console.SetOut(stdout);
            Console.SetError(stderr);
        }
    }
}
