/*
 * Starts the game from disc images that TestDisc builds and checks what each start prints, the
 * exit code, the disc path it keeps and the registers or RAM it leaves. The boot executable and
 * GAME.EXE carry only a data block holding a marker string and a -1 word, so the marker in
 * standard output shows which executable ran. RunMain calls the entry point in this process, so
 * Runtime and Settings can be inspected afterwards. RunGame starts the built game as a child
 * process so that its data folder can be set through XDG_CONFIG_HOME. These tests share that
 * process-wide state and depend on tests running one at a time.
 */
using System.Diagnostics;
using System.Text;
using CourierCrisis.Shared;
using RecompOne.Runtime;
using RecompOne.Runtime.Config;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Recompiled;

namespace CourierCrisis.Tests;

public class GameStartTests
{
    /// <summary>
    /// Marker strings placed in the boot executable and GAME.EXE; their presence or absence in
    /// standard output shows which executable ran.
    /// </summary>
    private const string Booted = "SLUS_004.42 entered";
    private const string GameEntered = "GAME.EXE entered";
    private const string Usage = "usage: CourierCrisis";
    /// <summary>
    /// Passed in A0 to the music select set-up, and the base of the word at +0x378 that the EU test
    /// reads back.
    /// </summary>
    private const uint MusicSelect = 0x80100000;
    /// <summary>
    /// The Direct test expects the word 6, the length of this content, at 0x80180000 and its first
    /// byte at 0x80180004.
    /// </summary>
    private static readonly TestFile Master = new("MASTER.BIN", "MASTER"u8.ToArray());

    // func_801C2734 waits while the word at 0x801CF4D0 is below A0 (0 at entry) for A1 (0) rounds: it times out at
    // once and puts the string at 0x801C0120. Its twin func_800873EC in GAME.EXE reads 0x8009B0D4 and 0x800108E4.
    private static TestFile Boot() =>
        new("SLUS_004.42", TestDisc.PsxExe(0x801C2734, 0x801C0000, Text(0xF4D4, 0x120, Booted, 0xF4D0), 0x801E1450, 0x801FFF00));

    /// <summary>
    /// The data block loads at 0x80010000, so offset 0x8E4 becomes 0x800108E4 and offset 0x8B0D4
    /// becomes 0x8009B0D4, the two addresses named above; Boot's block maps the same way from
    /// 0x801C0000.
    /// </summary>
    private static TestFile Game() =>
        new("GAME.EXE", TestDisc.PsxExe(0x800873EC, 0x80010000, Text(0x8B0D8, 0x8E4, GameEntered, 0x8B0D4)));

    /// <summary>
    /// Builds a zero-filled data block with the ASCII text at offset message and the int -1 at
    /// offset negative. The zeros after the text end it as a C string when message plus its length
    /// is below size.
    /// </summary>
    private static byte[] Text(int size, int message, string text, int negative)
    {
        var data = new byte[size];
        Encoding.ASCII.GetBytes(text).CopyTo(data, message);
        BitConverter.TryWriteBytes(data.AsSpan(negative), -1);
        return data;
    }

    /// <summary>
    /// Every image gets the default SYSTEM.CNF, which boots SLUS_004.42, plus the boot executable;
    /// extra files come after them. Returns the .cue path.
    /// </summary>
    private static string UsaDisc(string dir, string name, params TestFile[] more) =>
        TestDisc.Write(dir, name, [new TestFile("SYSTEM.CNF", TestDisc.SystemCnf()), Boot(), .. more]);

    /// <summary>
    /// Each call gives a new folder, so images from different tests or cases never share a name.
    /// </summary>
    private static string NewDir() => Directory.CreateTempSubdirectory("cc-start-").FullName;

    // Program.Main in this process, with what it printed.
    private static (int Code, string Out, string Err) RunMain(params string[] args) =>
        TestSetup.RunMain(typeof(Entry).Assembly.EntryPoint!, args);

    // The built game as a child process, with its data folder under configHome.
    private static (int Code, string Out, string Err) RunGame(string configHome, params string[] args)
    {
        // Runs the built DLL from the test output folder through dotnet, with both streams piped
        // so they can be captured.
        var psi = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
        psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "CourierCrisis.dll"));
        foreach (string a in args)
            psi.ArgumentList.Add(a);
        // Points the child at configHome, so a missing or present default image there decides how
        // it starts.
        psi.Environment["XDG_CONFIG_HOME"] = configHome;
        using var game = Process.Start(psi)!;
        // Standard output is read asynchronously while standard error is read to the end. Reading
        // both synchronously could block once the child fills the other pipe.
        var output = game.StandardOutput.ReadToEndAsync();
        string error = game.StandardError.ReadToEnd();
        // Waits for the exit before reading ExitCode.
        game.WaitForExit();
        return (game.ExitCode, output.Result, error);
    }

    [Fact]
    public void DiscArgument_BootsTheImageAsCueBinOrChd()
    {
        string dir = NewDir();
        string cue = UsaDisc(dir, "usa");
        // The copy goes to a folder with no .cue beside it, so the .bin itself is expected as the
        // mounted path.
        string bin = Path.Combine(NewDir(), "usa.bin");
        File.Copy(Path.ChangeExtension(cue, ".bin"), bin);
        string chd = Path.Combine(dir, "start.chd");
        // Needs chdman on PATH; the .chd is made from the same .cue.
        Process.Start("chdman", ["createcd", "-i", cue, "-o", chd])!.WaitForExit();

        // A relative path is taken from where the game was started.
        Directory.SetCurrentDirectory(dir);
        // Each case pairs the argument with the path expected in Settings.System.DiscPath. A .chd
        // is converted into the data folder as a .cue named after it.
        foreach (var (arg, mounted) in new[] { ("usa.cue", cue), (bin, bin), (chd, Path.Combine(AppPaths.EnsureDataDir(), "start.cue")) })
        {
            var run = RunMain(arg);
            Assert.Equal(0, run.Code);
            Assert.Contains(Booted, run.Out);
            Assert.Equal(mounted, Settings.System.DiscPath);
            // The GP and SP that Boot writes into the executable's header.
            Assert.Equal((0x801E1450u, 0x801FFF00u), (Runtime.Context!.GP, Runtime.Context.SP));
        }
    }

    [Fact]
    public void Direct_EntersGameExe()
    {
        string cue = UsaDisc(NewDir(), "direct", Game(), Master);

        // With --direct, GAME.EXE runs without the boot executable, so only GameEntered is
        // printed.
        var run = RunMain(cue, "--direct");

        Assert.Equal(0, run.Code);
        Assert.Contains(GameEntered, run.Out);
        Assert.DoesNotContain(Booted, run.Out);
        Assert.Equal(6u, Runtime.Memory!.ReadU32(0x80180000));
        Assert.Equal((byte)'M', Runtime.Memory.ReadU8(0x80180004));
    }

    [Fact]
    public void EU_MusicSelectWritesTheEuropeanPlaylistAndScene6()
    {
        string cue = UsaDisc(NewDir(), "music", Game(), Master);

        // The exit code is not checked here; only the RAM left by the run matters.
        RunMain(cue, "--direct", "--EU");
        var m = SelectMusic();
        Assert.Equal(6u, m.ReadU32(MusicSelect + 0x378));
        Assert.Equal(6u, m.ReadU32(0x800AD514));
        // 1046 replaces the 0x1234 that SelectMusic wrote, while the run without --EU leaves
        // 0x1234 in place.
        Assert.Equal(1046u, m.ReadU32(0x80099BD0));
        Assert.Equal(30, m.ReadU16(0x80099CCC));

        // Reruns without --EU so that SelectMusic works on that run's RAM instead.
        RunMain(cue, "--direct");
        m = SelectMusic();
        Assert.Equal(0u, m.ReadU32(MusicSelect + 0x378));
        // Both runs overwrite the 99 that SelectMusic wrote, with 6 for --EU and 0 otherwise.
        Assert.Equal(0u, m.ReadU32(0x800AD514));
        Assert.Equal(0x1234u, m.ReadU32(0x80099BD0));
    }

    // In the RAM that the game ran with: the callback table that GAME.EXE's data would point to (every entry the
    // empty func_8005C664), the pads started, then the music select screen's set-up (func_80066E74) and the scene
    // function that follows it (func_80066530).
    private static IMemory SelectMusic()
    {
        // Memory from the last RunMain, which the runtime keeps after Main returns.
        var m = Runtime.Memory!;
        // The pointer at 0x8009B0A0 is aimed at a six-entry table at 0x80190000.
        m.WriteU32(0x8009B0A0, 0x80190000);
        for (uint i = 0; i < 6; i++)
            m.WriteU32(0x80190000 + i * 4, 0x8005C664);
        // Sentinels that show whether the set-up wrote these words.
        m.WriteU32(0x80099BD0, 0x1234);
        m.WriteU32(0x800AD514, 99);
        // A fresh context in which only SP is set.
        var c = new CpuContext { SP = 0x801FFF00 };
        Courier_Crisis_game.PadInit_game(c, m);
        // The screen's record base, from which the +0x378 word is read.
        c.A0 = MusicSelect;
        Courier_Crisis_game.func_80066E74(c, m);
        Courier_Crisis_game.func_80066530(c, m);
        return m;
    }

    [Fact]
    public void NoDiscArgument_UsesTheDefaultImage_ElseTheSavedOne_ElseExits1()
    {
        string home = NewDir();
        // An image in the data folder under the default name, with no argument given, is enough to
        // boot.
        UsaDisc(Path.Combine(home, "CourierCrisis"), "Courier Crisis (USA)");
        var run = RunGame(home);
        Assert.Equal(0, run.Code);
        Assert.Contains(Booted, run.Out);

        // A default image of another disc is passed over for the one the launcher saved.
        home = NewDir();
        string data = Path.Combine(home, "CourierCrisis");
        // Same default name, but its SYSTEM.CNF boots SLUS_009.99, so it does not count as this
        // game's disc.
        TestDisc.Write(data, "Courier Crisis (USA)", new TestFile("SYSTEM.CNF", TestDisc.SystemCnf("SLUS_009.99")), Boot());
        string current = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(data);
        Settings.System.DiscPath = UsaDisc(NewDir(), "saved");
        Settings.Save();
        // Restores the working directory so later tests resolve relative paths as before.
        Directory.SetCurrentDirectory(current);
        run = RunGame(home);
        Assert.Equal(0, run.Code);
        Assert.Contains(Booted, run.Out);

        // An empty config folder gives neither a default nor a saved image.
        run = RunGame(NewDir());
        Assert.Equal(1, run.Code);
        Assert.Contains("No disc image given", run.Err);
    }

    [Fact]
    public void WrongArgument_PrintsTheReasonAndUsage_AndExits1()
    {
        string dir = NewDir();
        string txt = Path.Combine(dir, "notes.txt");
        File.WriteAllText(txt, "not a disc");
        // A readable image whose SYSTEM.CNF boots another executable.
        string other = TestDisc.Write(dir, "other", new TestFile("SYSTEM.CNF", TestDisc.SystemCnf("SLUS_009.99")), Boot());

        // Each bad argument is paired with the reason that must begin standard error, before the
        // usage text.
        foreach (var (arg, reason) in new[] { (Path.Combine(dir, "missing.cue"), "Disc image not found"), (txt, "Unsupported disc image type"), (other, "This is another disc") })
        {
            var run = RunMain(arg);
            Assert.Equal(1, run.Code);
            Assert.StartsWith(reason, run.Err);
            Assert.Contains(Usage, run.Err);
        }
    }

    [Fact]
    public void EuropeanDisc_IsRefused()
    {
        string dir = NewDir();
        string withSles = UsaDisc(dir, "sles", new TestFile("SLES_003.26", Boot().Data));
        // European by its REM line alone; the BOOT line still names SLUS_004.42.
        string euCnf = TestDisc.Write(dir, "cnf", new TestFile("SYSTEM.CNF", Encoding.ASCII.GetBytes("BOOT = cdrom:\\SLUS_004.42;1\r\nREM SLES_003.26\r\n")), Boot());

        foreach (string cue in new[] { withSles, euCnf })
        {
            // Validation accepts both images, so the refusal comes later, when Main runs.
            Assert.Null(DiscValidation.Validate(cue));
            // TestSetup.RunMain invokes with DoNotWrapExceptions, so the NotSupportedException
            // reaches Assert.Throws unwrapped.
            var refused = Assert.Throws<NotSupportedException>(() => RunMain(cue));
            Assert.StartsWith("European discs are not supported", refused.Message);
        }
    }
}
