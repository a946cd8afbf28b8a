// Stand-in for NativeFileDialogNET: the file picker hands on to Debian's zenity (zenity --file-selection).
using System.Diagnostics;

namespace NativeFileDialogNET;

public enum DialogResult
{
    Okay,
    Cancelled,
    Error,
}

public sealed class NativeFileDialog : IDisposable
{
    private readonly List<string> _filters = [];

    /// <summary>Picks one existing file, which is what zenity --file-selection does.</summary>
    public NativeFileDialog SelectFile() => this;

    /// <summary>Shows only files with these comma-separated extensions, under <paramref name="name"/>.</summary>
    public NativeFileDialog AddFilter(string name, string extensions)
    {
        string patterns = string.Join(' ', extensions.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries)
            .Select(e => "*." + e));
        _filters.Add($"{name} ({patterns}) | {patterns}");
        return this;
    }

    /// <summary>
    /// Shows the picker in <paramref name="defaultPath"/> (the current folder when null), with
    /// <paramref name="defaultName"/> proposed; Okay and the chosen file, or Cancelled when the user backs out.
    /// </summary>
    public DialogResult Open(out string? output, string? defaultPath, string? defaultName)
    {
        output = null;
        var psi = new ProcessStartInfo("zenity")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        psi.ArgumentList.Add("--file-selection");
        string start = Path.Combine(defaultPath ?? Directory.GetCurrentDirectory(), defaultName ?? "");
        psi.ArgumentList.Add("--filename=" + (defaultName == null ? Path.TrimEndingDirectorySeparator(start) + "/" : start));
        foreach (string filter in _filters)
        {
            psi.ArgumentList.Add("--file-filter=" + filter);
        }

        using var zenity = Process.Start(psi)!;
        string chosen = zenity.StandardOutput.ReadToEnd().TrimEnd('\n');
        zenity.WaitForExit();
        switch (zenity.ExitCode)
        {
            case 0 when chosen.Length > 0:
                output = chosen;
                return DialogResult.Okay;
            case 1:
                return DialogResult.Cancelled;
            default:
                return DialogResult.Error;
        }
    }

    public void Dispose()
    {
        // Each Open waits for its zenity to end: nothing stays open.
    }
}
