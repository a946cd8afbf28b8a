namespace CourierCrisis.Shared;

using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;

/// <summary>Turns the image a user picked into the image to mount.</summary>
public static class DiscSource
{
    private static readonly Regex FileLine = new(@"^\s*FILE\s+(?:""([^""]*)""|(\S+))", RegexOptions.IgnoreCase);

    /// <summary>
    /// The full path of the image to mount: a .cue is itself; a .bin is the .cue beside it that names it,
    /// else the .bin itself; a .chd is converted once with chdman into the data folder and the .cue made there is returned.
    /// </summary>
    public static string Resolve(string path)
    {
        string full = Path.GetFullPath(path);
        return Path.GetExtension(full).ToLowerInvariant() switch
        {
            ".bin" => CueNaming(full) ?? full,
            ".chd" => ExtractChd(full),
            _ => full,
        };
    }

    /// <summary>The full paths of the files that a cue sheet's FILE lines name.</summary>
    internal static IEnumerable<string> CueFiles(string cue)
    {
        string dir = Path.GetDirectoryName(cue)!;
        foreach (string line in File.ReadLines(cue))
        {
            Match match = FileLine.Match(line);
            if (match.Success)
            {
                string name = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
                yield return Path.GetFullPath(Path.Combine(dir, name));
            }
        }
    }

    private static string? CueNaming(string bin)
    {
        return Directory.EnumerateFiles(Path.GetDirectoryName(bin)!)
            .Where(f => Path.GetExtension(f).Equals(".cue", StringComparison.OrdinalIgnoreCase))
            .Order(StringComparer.Ordinal)
            .FirstOrDefault(cue => CueFiles(cue).Contains(bin));
    }

    private static string ExtractChd(string chd)
    {
        string name = Path.GetFileNameWithoutExtension(chd);
        string cue = Path.Combine(AppPaths.EnsureDataDir(), name + ".cue");
        string bin = Path.Combine(AppPaths.EnsureDataDir(), name + ".bin");
        if (File.Exists(cue) && File.Exists(bin))
        {
            return cue;
        }

        var psi = new ProcessStartInfo("chdman")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        foreach (string a in new[] { "extractcd", "-f", "-i", chd, "-o", cue, "-ob", bin })
        {
            psi.ArgumentList.Add(a);
        }
        Process process;
        try
        {
            process = Process.Start(psi)!;
        }
        catch (Win32Exception)
        {
            throw new InvalidOperationException("Cannot convert " + Path.GetFileName(chd) + ": chdman was not found (install mame-tools).");
        }
        using (process)
        {
            var output = process.StandardOutput.ReadToEndAsync();
            string error = process.StandardError.ReadToEnd();
            output.Wait();
            process.WaitForExit();
            if (process.ExitCode != 0)
            {
                File.Delete(cue);
                File.Delete(bin);
                // chdman ends with "Fatal error occurred"; the line before it says what went wrong.
                string reason = error.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .LastOrDefault(l => !l.StartsWith("Fatal error", StringComparison.Ordinal)) ?? "exit code " + process.ExitCode;
                throw new InvalidOperationException("Cannot convert " + Path.GetFileName(chd) + " with chdman: " + reason);
            }
        }
        return cue;
    }
}
