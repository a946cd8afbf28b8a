using CourierCrisis.Shared;

namespace CourierCrisis.Tests;

public class LauncherTests
{
    // The launcher's Main in this process, with what it printed.
    private static (int Code, string Out, string Err) RunMain(params string[] args) =>
        TestSetup.RunMain(typeof(CourierCrisis.Launcher.Program).GetMethod("Main")!, args);

    [Fact]
    public void Check_ValidatesTheImageWithoutAWindow()
    {
        string dir = Directory.CreateTempSubdirectory("cc-launcher-").FullName;
        string usa = TestDisc.Write(dir, "usa", new TestFile("SYSTEM.CNF", TestDisc.SystemCnf()),
            new TestFile("SLUS_004.42", TestDisc.PsxExe(0x80010000, 0x80010000, new byte[16])));
        string other = TestDisc.Write(dir, "other", new TestFile("SYSTEM.CNF", TestDisc.SystemCnf("SLES_003.26")));

        // A good .bin: the image to mount is the .cue beside it that names it.
        Assert.Equal((0, "OK: " + usa + Environment.NewLine, ""), RunMain("--check", Path.ChangeExtension(usa, ".bin")));

        Assert.Equal((1, "", DiscValidation.Validate(other) + Environment.NewLine), RunMain("--check", other));

        var (code, output, err) = RunMain("--check");
        Assert.Equal((2, ""), (code, output));
        Assert.StartsWith("usage: CourierCrisisLauncher --check", err);
    }
}
