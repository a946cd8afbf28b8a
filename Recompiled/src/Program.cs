/*
 * Starts the recompiled game. Relative disc paths are made absolute, then the data folder becomes
 * current. The first argument that does not start with "--" names the disc, and it must pass
 * validation or the program exits with 1. With no such argument, FindDefaultCue supplies the cue
 * sheet, which is quietly dropped if it fails the same check. Any chosen cue goes into the runtime
 * settings. The EU music option is set, both pads become digital, and Runtime.Run then hosts
 * Entry.Run on new memory.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using Recompiled;

internal class Program
{
    private static int Main(string[] args)
    {
        // The disc path is taken from where the user started the game, before the data folder becomes current.
        args = args.Select(a => a.Length == 0 || a.StartsWith("--", StringComparison.Ordinal) ? a : Path.GetFullPath(a)).ToArray();
        CourierCrisis.Shared.AppPaths.UseDataDirAsCurrent();
        Runtime.DiscValidator = CourierCrisis.Shared.DiscValidation.Validate;
        // Flags may appear anywhere in the list, and only the first other argument counts, even an
        // empty one.
        string? discArg = args.FirstOrDefault(a => !a.StartsWith("--", StringComparison.Ordinal));
        bool direct = args.Any(a => a.Equals("--direct", StringComparison.OrdinalIgnoreCase));
        bool euMusic = args.Any(a => a.Equals("--EU", StringComparison.OrdinalIgnoreCase));
        string? cue = null;
        if (discArg != null)
        {
            string? error = CourierCrisis.Shared.DiscValidation.Validate(discArg);
            if (error != null)
            {
                Console.Error.WriteLine(error);
                Console.Error.WriteLine("usage: CourierCrisis [path/to/game.bin|.cue|.chd] [--direct] [--EU]");
                return 1;
            }
            // Later steps use Resolve's result, not the raw argument, as the disc path.
            cue = CourierCrisis.Shared.DiscSource.Resolve(discArg);
        }
        else
        {
            cue = FindDefaultCue();
            if (cue != null && CourierCrisis.Shared.DiscValidation.Validate(cue) != null)
                cue = null;
        }
        if (cue != null)
            RecompOne.Runtime.Config.Settings.System.DiscPath = cue;
        PortOptions.UseEuMusic = euMusic;
        RecompOne.Runtime.Config.Settings.System.Input[0].Kind = RecompOne.Runtime.Config.PadKind.Digital;
        RecompOne.Runtime.Config.Settings.System.Input[1].Kind = RecompOne.Runtime.Config.PadKind.Digital;
        Runtime.Run(() => Entry.Run(new PSMemory(0u), cue, "Courier Crisis", direct));
        return 0;
    }

    // Looks for the default cue sheet next to the executable, then in the working directory.
    internal static string? FindDefaultCue()
    {
        // The executable's folder is searched before the working directory, so a cue beside the
        // executable wins.
        foreach (string dir in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
        {
            string path = Path.Combine(dir, "Courier Crisis (USA).cue");
            if (File.Exists(path))
                return path;
        }
        return null;
    }
}
