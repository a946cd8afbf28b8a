/*
 * Checks the disc handling shared by the game and the launcher. DiscValidation.Validate returns
 * null for a usable image or a message that says why it cannot be used, and it reads the boot file
 * from SYSTEM.CNF's BOOT line. DiscSource.Resolve turns the path the user gave into the .cue to
 * mount: a .bin maps to the .cue that names it, and a .chd is converted once through chdman into
 * the data folder. The chdman tests change PATH and restore it afterwards.
 */
using System.Diagnostics;
using System.Text;
using CourierCrisis.Shared;

namespace CourierCrisis.Tests;

public class SharedTests
{
    /// <summary>
    /// A disc file holding raw SYSTEM.CNF text, for BOOT lines that TestDisc.SystemCnf cannot
    /// produce.
    /// </summary>
    private static TestFile Cnf(string text) => new("SYSTEM.CNF", Encoding.ASCII.GetBytes(text));

    [Fact]
    public void Validate_TellsWhyAnImageCannotBeUsed()
    {
        string dir = Directory.CreateTempSubdirectory("cc-shared-").FullName;

        string noBin = TestDisc.Write(dir, "nobin", new TestFile("SYSTEM.CNF", TestDisc.SystemCnf()));
        // Leaves a .cue that names a .bin that is no longer there.
        File.Delete(Path.ChangeExtension(noBin, ".bin"));
        Assert.StartsWith("The cue sheet names a file that is missing", DiscValidation.Validate(noBin));

        string garbage = Path.Combine(dir, "garbage.bin");
        // 20 raw sectors of zeros, with no volume descriptor to read.
        File.WriteAllBytes(garbage, new byte[2352 * 20]);
        Assert.StartsWith("The disc image cannot be read", DiscValidation.Validate(garbage));

        // A readable file system that holds no SYSTEM.CNF.
        string noCnf = TestDisc.Write(dir, "nocnf", new TestFile("README.TXT", "hello"u8.ToArray()));
        Assert.StartsWith("No SYSTEM.CNF", DiscValidation.Validate(noCnf));
    }

    [Fact]
    public void Validate_TakesTheBootFileFromTheBootLineAlone()
    {
        string dir = Directory.CreateTempSubdirectory("cc-shared-").FullName;

        // No backslash after cdrom: and another case still boot SLUS_004.42.
        Assert.Null(DiscValidation.Validate(TestDisc.Write(dir, "plain", Cnf("BOOT=cdrom:slus_004.42;1\r\n"))));
        // A BOOT2 line (another console's key) is not the BOOT line.
        Assert.StartsWith("This is another disc", DiscValidation.Validate(TestDisc.Write(dir, "boot2", Cnf("BOOT2 = cdrom0:\\SLUS_004.42;1\r\n"))));
    }

    [Fact]
    public void Resolve_MountsTheCueThatNamesTheBin()
    {
        string dir = Directory.CreateTempSubdirectory("cc-shared-").FullName;
        string cue = TestDisc.Write(dir, "game", new TestFile("SYSTEM.CNF", TestDisc.SystemCnf()));
        // Another cue beside it names another file; the game's own names it without quotes.
        File.WriteAllText(Path.Combine(dir, "a.cue"), "FILE \"other.bin\" BINARY\n");
        // Rewrites the game's .cue so that it names the .bin without quotes.
        File.WriteAllText(cue, "FILE game.bin BINARY\n  TRACK 01 MODE2/2352\n    INDEX 01 00:00:00\n");

        Assert.Equal(cue, DiscSource.Resolve(Path.ChangeExtension(cue, ".bin")));
    }

    [Fact]
    public void Resolve_ConvertsAChdOnce_AndSaysWhenChdmanCannot()
    {
        string dir = Directory.CreateTempSubdirectory("cc-shared-").FullName;
        string chd = Path.Combine(dir, "once.chd");
        // chdman is needed here to build the .chd.
        Process.Start("chdman", ["createcd", "-i", TestDisc.Write(dir, "once", new TestFile("SYSTEM.CNF", TestDisc.SystemCnf())), "-o", chd])!.WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH")!;
        try
        {
            // PATH is only the temporary folder, so chdman cannot be found.
            Environment.SetEnvironmentVariable("PATH", dir);
            Assert.Contains("chdman was not found", Assert.Throws<InvalidOperationException>(() => DiscSource.Resolve(chd)).Message);
            Environment.SetEnvironmentVariable("PATH", path);
            // With chdman back on PATH, the .chd is converted into the data folder as a .cue named
            // after it.
            Assert.Equal(Path.Combine(AppPaths.EnsureDataDir(), "once.cue"), DiscSource.Resolve(chd));
            // Converted once: the second time needs no chdman.
            Environment.SetEnvironmentVariable("PATH", dir);
            Assert.Equal(Path.Combine(AppPaths.EnsureDataDir(), "once.cue"), DiscSource.Resolve(chd));
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }

        string bad = Path.Combine(dir, "bad.chd");
        File.WriteAllText(bad, "not a chd");
        // The message carries the file name and chdman's own reason after this prefix.
        Assert.StartsWith("The disc image cannot be read: Cannot convert bad.chd with chdman:", DiscValidation.Validate(bad));
    }
}
