/*
 * Calls recompiled functions directly, with arguments placed in CpuContext registers by hand and
 * results read from registers or guest RAM. Boot sets up a fresh runtime for each test: it
 * installs a new context and memory, initialises the BIOS, registers the main and game dispatch
 * tables and makes only main resident. The tests cover loading and entering GAME.EXE, waiting for
 * a draw buffer, VSync, a jump that no overlay holds, a queued interrupt handler around critical
 * sections, a table clear, and BIOS heap and string calls. Several tests also check that SP and GP
 * come back unchanged after the call.
 */
using System.Diagnostics;
using System.Text;
using RecompOne.Runtime;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Recompiled;

namespace CourierCrisis.Tests;

public class RuntimeTests
{
    /// <summary>
    /// The GP every test starts with. The LoadExec test checks that it returns after GAME.EXE ran
    /// with its own GP.
    /// </summary>
    private const uint Gp = 0x800F0000;

    // Fresh overlays: "main" resident as at boot, "game" registered but not resident.
    private static (CpuContext C, PSMemory M) Boot()
    {
        var m = new PSMemory(0u);
        var c = new CpuContext { SP = 0x801FFF00, GP = Gp };
        Runtime.SetContext(c, m);
        RecompOne.Runtime.Bios.Bios.Init(m);
        Dispatcher.Register("main", new MainDispatchTable());
        Dispatcher.Register("game", new GameDispatchTable());
        // Only main is resident; a test that calls game code loads "game" first.
        Dispatcher.Load("main");
        return (c, m);
    }

    /// <summary>
    /// Reads bytes from guest RAM up to the first zero byte, one char per byte.
    /// </summary>
    private static string Text(PSMemory m, uint address)
    {
        var s = new StringBuilder();
        for (byte b; (b = m.ReadU8(address++)) != 0;) s.Append((char)b);
        return s.ToString();
    }

    /// <summary>
    /// Writes the ASCII bytes followed by a zero terminator.
    /// </summary>
    private static void Put(PSMemory m, uint address, string s)
    {
        foreach (byte b in Encoding.ASCII.GetBytes(s + "\0")) m.WriteU8(address++, b);
    }

    [Fact]
    public void LoadExecLoadsGameExeAndEntersItsPc0ThroughTheGameTable()
    {
        // GAME.EXE's pc0 is func_80075CEC, which counts its calls at gp+1352 (gp from the header).
        var text = new byte[2048];
        Encoding.ASCII.GetBytes("GAME TEXT").CopyTo(text, 0);
        // Placed at LBA 98 rather than right after the root, so the load has to use the sector
        // from the directory record.
        var exe = new TestFile("GAME.EXE", TestDisc.PsxExe(0x80075CEC, 0x80010000, text, gp: 0x800E0000), 98);
        string cue = TestDisc.Write(Directory.CreateTempSubdirectory("cc-rt-").FullName, "boot", exe);
        var (c, m) = Boot();
        // Disposed at the end of the test together with the controller that reads from it.
        using var fs = DiscFs.Open(cue);
        m.SetCd(new CdController(fs, m));
        // A0 points at this path string; A1 carries the stack value and A2 is 0.
        Put(m, 0x801C010C, "cdrom:\\GAME.EXE;1");
        (c.A0, c.A1, c.A2) = (0x801C010C, 0x801FFF00, 0);

        Courier_Crisis_main.func_801C1F94(c, m);

        // The executable's text landed at its header's destination address.
        Assert.Equal("GAME TEXT", Text(m, 0x80010000));
        // The counter sits at the header's gp plus 1352, so 1 shows that pc0 ran once with that
        // gp.
        Assert.Equal(1u, m.ReadU32(0x800E0000 + 1352));
        Assert.Equal((Gp, 0x801FFF00u), (c.GP, c.SP));
    }

    [Fact]
    public void WaitDrawBufferReleasesTheDisplayEvery250MsUntilABufferIsFree()
    {
        var (c, m) = Boot();
        // Makes the game overlay resident so its functions can be called.
        Dispatcher.Load("game");
        const uint buffers = 0x800A1248; // func_80075A80's busy flags, indexed by gp+2776
        m.WriteU32(buffers, 1);          // buffer 0 is busy...
        m.WriteU32(Gp + 1344, 1);        // ...on display, waiting for the flip that func_80075CEC makes
        m.WriteU32(0x8009B150, 0x80100000);      // libgpu's function table, whose OT clearer
        m.WriteU32(0x80100000 + 0x2C, 0x80088D3C); // ClearOTagR calls: here GetGraphType_game
        var clock = Stopwatch.StartNew();

        Courier_Crisis_game.func_80012928(c, m);

        // The lower bound is the 250 ms release; the upper bound leaves room for a slow machine.
        Assert.InRange(clock.ElapsedMilliseconds, 250, 2000);
        Assert.Equal(1u, m.ReadU32(Gp + 1352)); // func_80075CEC ran once, at 250 ms
        Assert.Equal(1u, m.ReadU32(buffers));    // and func_80075A80 took the freed buffer
        Assert.Equal(0x801FFF00u, c.SP);
    }

    [Fact]
    public void VSyncZeroReturnsAfterTheNextVBlankWithTheCount()
    {
        var (c, m) = Boot();
        uint before = Interrupts.VBlankCount;
        c.A0 = 0;

        // A0 is 0, so the call returns after the next VBlank.
        Courier_Crisis_game.VSync_game(c, m);

        Assert.True(c.V0 > before);
        Assert.Equal(Interrupts.VBlankCount, c.V0);
    }

    [Fact]
    public void JumpToAnAddressNoResidentOverlayHoldsNamesIt()
    {
        var (c, m) = Boot();
        m.WriteU32(0x801CF49C, 0x80100000); // ResetCallback_main's callback table
        // The table entry at +12 points to an address that no registered overlay covers.
        m.WriteU32(0x80100000 + 12, 0x80345678);

        var e = Assert.Throws<InvalidOperationException>(() => Courier_Crisis_main.ResetCallback_main(c, m));

        Assert.Contains("0x80345678", e.Message);
    }

    [Fact]
    public void QueuedInterruptHandlerRunsAtVBlankOutsideTheCriticalSectionWithRegistersKept()
    {
        var (c, m) = Boot();
        // main's pad handler pair: func_801C236C checks the record at [0x801CE3A0], func_801C2304
        // clears the halfword at +10 of the record at [0x801CE39C].
        m.WriteU32(0x801CE3A0, 0x80100000);
        // Both words of the record are set to 1 for the check that func_801C236C makes.
        m.WriteU32(0x80100000, 1);
        m.WriteU32(0x80100004, 1);
        m.WriteU32(0x801CE39C, 0x80100010);
        // Starts at 0xFFFF so that clearing it is visible.
        m.WriteU16(0x80100010 + 10, 0xFFFF);
        Courier_Crisis_main.func_801C224C(c, m);
        try
        {
            Courier_Crisis_main.EnterCriticalSection_main(c, m);
            PollFor(c, m, 100);
            // Inside the critical section, 100 ms of polling leaves the halfword untouched.
            Assert.Equal((ushort)0xFFFF, m.ReadU16(0x80100010 + 10));

            Courier_Crisis_main.ExitCriticalSection_main(c, m);
            // A marker in S0 shows whether the handler keeps the interrupted registers.
            c.S0 = 0x5EED;
            PollFor(c, m, 100);
            Assert.Equal((ushort)0, m.ReadU16(0x80100010 + 10));
            Assert.Equal((0x5EEDu, 0x801FFF00u), (c.S0, c.SP));
        }
        finally
        {
            // Runs even when an assert fails, so later tests do not start with the handler pair
            // still in place.
            Courier_Crisis_main.func_801C22CC(c, m);
        }
    }

    /// <summary>
    /// Spins on Interrupts.Poll for the given number of milliseconds, so any VBlank in that time
    /// gets a chance to run queued handlers.
    /// </summary>
    private static void PollFor(CpuContext c, IMemory m, int ms)
    {
        var clock = Stopwatch.StartNew();
        while (clock.ElapsedMilliseconds < ms) Interrupts.Poll(c, m);
    }

    [Fact]
    public void StateBlockSetupClearsItsTwelveWordTableAndNoWordBeyond()
    {
        // func_8005E19C clears 4 rows of 3 words from block+188; the word at block+236 lies past them.
        const uint Header = 0x80100000, Block = 0x80101000;
        var (c, m) = Boot();
        // Block+188 is the first of the 12 words and 188 + 11 × 4 = 232 is the last; 236 is the
        // first word past them.
        m.WriteU32(Block + 188, 1);
        m.WriteU32(Block + 232, 1);
        m.WriteU32(Block + 236, 0x12345678);
        (c.A0, c.A1, c.A2, c.A3) = (0, 0, Header, Block);

        Courier_Crisis_game.func_8005E19C(c, m);

        Assert.Equal((0u, 0u, 0x12345678u), (m.ReadU32(Block + 188), m.ReadU32(Block + 232), m.ReadU32(Block + 236)));
    }

    [Fact]
    public void BiosStringAndHeapCallsWorkOnGuestRam()
    {
        var (c, m) = Boot();
        (c.A0, c.A1) = (0x80100000, 40);
        // A 40-byte heap at 0x80100000.
        Courier_Crisis_game.func_80086B5C(c, m); // InitHeap
        c.A0 = 30;
        Courier_Crisis_game.func_8008F0B0(c, m); // malloc
        uint block = c.V0;
        c.A0 = 10;
        // A second request of 10 gets 0 once the 30-byte block is taken from the 40-byte heap.
        Courier_Crisis_game.func_8008F0B0(c, m);
        Assert.Equal((0x80100000u, 0u), (block, c.V0));

        Put(m, 0x80110000, "COURIER");
        (c.A0, c.A1, c.A2) = (block, 0x80110000, 4);
        // Copies "COUR" with no terminator, so the next line adds it.
        Courier_Crisis_game.func_8008F060(c, m); // strncpy: no terminator within 4
        m.WriteU8(block + 4, 0);
        (c.A0, c.A1) = (block, 0x80110000);
        Courier_Crisis_game.func_8008F040(c, m); // strcmp
        Assert.Equal("COUR", Text(m, block));
        // "COUR" is a prefix of "COURIER", so it compares below it.
        Assert.True((int)c.V0 < 0);
    }
}
