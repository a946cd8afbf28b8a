/*
 * Decides whether a path names a usable Courier Crisis (USA) disc image by checking, in order,
 * that a path is given, the file exists, its extension is supported, the resolved image and its
 * cue files can be read, SYSTEM.CNF is present, and its BOOT line names SLUS_004.42. The first
 * check that fails returns its message. Reading or conversion errors are caught and returned as
 * text as well, so Validate reports problems only through its string result.
 */
namespace CourierCrisis.Shared;

using System.Text;
using System.Text.RegularExpressions;
using RecompOne.Runtime.Cdrom;

/// <summary>Checks that a disc image is a usable Courier Crisis (USA) image.</summary>
public static class DiscValidation
{
    private const string UsBootExe = "SLUS_004.42";
    /// <summary>
    /// Multiline lets ^ match each line of SYSTEM.CNF; the first BOOT line is used, and its value
    /// runs up to the first whitespace.
    /// </summary>
    private static readonly Regex BootLine = new(@"^\s*BOOT\s*=\s*(\S+)", RegexOptions.IgnoreCase | RegexOptions.Multiline);

    /// <summary>Null for a usable image, whose SYSTEM.CNF boots SLUS_004.42; else one readable line that tells why not.</summary>
    public static string? Validate(string? path)
    {
        if (string.IsNullOrWhiteSpace(path))
        {
            return "No disc image given: choose your Courier Crisis (USA) .bin, .cue or .chd image.";
        }
        if (!File.Exists(path))
        {
            return "Disc image not found: " + path;
        }
        string ext = Path.GetExtension(path).ToLowerInvariant();
        if (ext is not (".bin" or ".cue" or ".chd"))
        {
            return $"Unsupported disc image type '{ext}': use a .bin, .cue or .chd image.";
        }

        string system;
        try
        {
            // Resolve may run chdman and write a .cue and .bin into the data folder, so validating
            // a .chd converts it once.
            string image = DiscSource.Resolve(path);
            if (Path.GetExtension(image).Equals(".cue", StringComparison.OrdinalIgnoreCase))
            {
                // Every FILE entry in the cue must exist; the first missing one is named.
                string? missing = DiscSource.CueFiles(image).FirstOrDefault(f => !File.Exists(f));
                if (missing != null)
                {
                    return "The cue sheet names a file that is missing: " + missing;
                }
            }
            using var fs = DiscFs.Open(image);
            if (!fs.Exists("SYSTEM.CNF"))
            {
                return "No SYSTEM.CNF on this image: it is not a PlayStation game disc.";
            }
            // Decoded as ASCII, so any byte above 127 becomes '?'.
            system = Encoding.ASCII.GetString(fs.ReadFile("SYSTEM.CNF"));
        }
        catch (Exception ex)
        {
            return "The disc image cannot be read: " + ex.Message;
        }

        Match boot = BootLine.Match(system);
        if (!boot.Success)
        {
            return "This is another disc: its SYSTEM.CNF names no boot file, and Courier Crisis (USA) boots " + UsBootExe + ".";
        }
        string exe = boot.Groups[1].Value;
        // Keeps the text after the last backslash, slash or colon and before any ';'. For example
        // cdrom:\SLUS_004.42;1 gives SLUS_004.42, and a value with no separator is kept whole.
        exe = exe[(exe.LastIndexOfAny(['\\', '/', ':']) + 1)..].Split(';')[0];
        if (!exe.Equals(UsBootExe, StringComparison.OrdinalIgnoreCase))
        {
            return "This is another disc: it boots " + exe + ", and Courier Crisis (USA) boots " + UsBootExe + ".";
        }
        return null;
    }
}
