/*
 * Mounts small disc images written by TestDisc and calls the game's CD library routines the way
 * guest code would. Arguments go in A0 to A2, names and file records sit in guest RAM at the fixed
 * addresses below, and each result comes back in V0. Mount links one CdController to the opened
 * DiscFs and a fresh PSMemory, so the DiscFs stays open (the using blocks) for every call that
 * reads the disc. The bytes those reads leave in RAM are checked afterwards.
 */
using System.Text;
using RecompOne.Runtime;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Recompiled;

namespace CourierCrisis.Tests;

public class CdTests
{
    /// <summary>
    /// Buffer lies above both Name and Record, so a 5000-byte read into it overwrites neither.
    /// </summary>
    private const uint Name = 0x80100000, Record = 0x80100100, Buffer = 0x80110000;

    private static string NewDir() => Directory.CreateTempSubdirectory("cc-cd-").FullName;

    /// <summary>
    /// Each byte depends on its position, so a shifted read shows up. For example, byte 1 is 7, and
    /// byte 256 is (1792 + 1) mod 256 = 1.
    /// </summary>
    private static byte[] Pattern(int length) => Enumerable.Range(0, length).Select(i => (byte)(i * 7 + i / 256)).ToArray();

    private static (CpuContext C, PSMemory M, DiscFs Fs) Mount(string image)
    {
        var fs = DiscFs.Open(image);
        var m = new PSMemory(0u);
        m.SetCd(new CdController(fs, m));
        return (new CpuContext { SP = 0x801FFF00 }, m, fs);
    }

    private static void SearchFile(CpuContext c, PSMemory m, string name)
    {
        // The name is written as ASCII with a closing zero byte, including the leading backslash
        // and the ;1 suffix.
        var bytes = Encoding.ASCII.GetBytes(name + "\0");
        for (int i = 0; i < bytes.Length; i++)
            m.WriteU8(Name + (uint)i, bytes[i]);
        (c.A0, c.A1) = (Record, Name);
        Courier_Crisis_main.CdSearchFile(c, m);
    }

    [Fact]
    public void GuestFileReadThroughTheCdLibraryLandsTheFileInRam()
    {
        var data = Pattern(5000);
        var (c, m, fs) = Mount(TestDisc.Write(NewDir(), "read", new TestFile("DATA.BIN", data, 1000)));
        using (fs)
        {
            SearchFile(c, m, "\\DATA.BIN;1");
            // On success V0 holds the record address that was passed in A0.
            Assert.Equal(Record, c.V0);
            // LBA 1000 + 150 = 00:15:25, in BCD; then the size.
            Assert.Equal(new byte[] { 0x00, 0x15, 0x25 }, new[] { m.ReadU8(Record), m.ReadU8(Record + 1), m.ReadU8(Record + 2) });
            Assert.Equal(5000u, m.ReadU32(Record + 4));

            (c.A0, c.A1, c.A2) = (2, Record, 0);
            Courier_Crisis_game.CdControl_game(c, m);
            Assert.Equal(1u, c.V0);
            (c.A0, c.A1, c.A2) = ((5000 + 2047) / 2048, Buffer, 0x80);
            Courier_Crisis_game.CdRead_game(c, m);
            Assert.Equal(1u, c.V0);
            (c.A0, c.A1) = (0, 0);
            // With A0 = 0 the test expects the finished result, 0, in V0.
            Courier_Crisis_game.CdReadSync_game(c, m);
            Assert.Equal(0u, c.V0);
        }
        // Only the file's 5000 bytes are compared, not the rest of the third sector.
        for (int i = 0; i < data.Length; i++)
            Assert.Equal(data[i], m.ReadU8(Buffer + (uint)i));
    }

    [Fact]
    public void CdSearchFileOfAMissingFileReturnsZeroAndLeavesTheRecord()
    {
        var (c, m, fs) = Mount(TestDisc.Write(NewDir(), "missing", new TestFile("SYSTEM.CNF", TestDisc.SystemCnf())));
        using (fs)
        {
            // This sentinel in the record's size word shows that a failed search writes nothing
            // there.
            m.WriteU32(Record + 4, 0xDEADBEEF);
            SearchFile(c, m, "\\NOPE.BIN;1");
        }
        Assert.Equal(0u, c.V0);
        Assert.Equal(0xDEADBEEFu, m.ReadU32(Record + 4));
    }

    [Fact]
    public void OnlyTheSecondFormOfSectorFetchEndsInTheDataCallback()
    {
        // func_80095A3C, the game's end-of-transfer callback, moves the destination at 0x800A0C98 on by
        // the words at 0x800A0CA0 and counts down the sectors left at 0x800A0CA4.
        const uint Destination = 0x800A0C98, Words = 0x800A0CA0, Left = 0x800A0CA4;
        var data = Pattern(4096);
        var (c, m, fs) = Mount(TestDisc.Write(NewDir(), "sector", new TestFile("DATA.BIN", data, 1000)));
        // The callback is given as a guest address in A0, so the game's dispatch table is
        // registered and loaded first.
        Dispatcher.Register("game", new GameDispatchTable());
        Dispatcher.Load("game");
        using (fs)
        {
            SearchFile(c, m, "\\DATA.BIN;1");
            m.WriteU32(Destination, Buffer);
            // Three words are 12 bytes, so one run of the callback moves the destination from
            // Buffer to Buffer + 12.
            m.WriteU32(Words, 3);
            m.WriteU32(Left, 2);
            c.A0 = 0x80095A3C;
            Courier_Crisis_game.CdDataCallback_game(c, m);
            (c.A0, c.A1, c.A2) = (6, Record, 0); // ReadN
            Courier_Crisis_game.CdControl_game(c, m);
            Interrupts.Poll(c, m);

            (c.A0, c.A1) = (Buffer, 3);
            Courier_Crisis_game.CdGetSector_game(c, m);
            Interrupts.Poll(c, m);
            // The plain fetch leaves the callback's destination and sector counter untouched.
            Assert.Equal((Buffer, 2u), (m.ReadU32(Destination), m.ReadU32(Left)));

            (c.A0, c.A1) = (Buffer + 12, 3);
            Courier_Crisis_game.CdGetSector2_game(c, m);
            Interrupts.Poll(c, m);
            // The callback ran once: the destination moved on by 12 bytes and the sectors left
            // dropped from 2 to 1.
            Assert.Equal((Buffer + 12, 1u), (m.ReadU32(Destination), m.ReadU32(Left)));
            (c.A0, c.A1, c.A2) = (9, 0, 0); // Pause
            Courier_Crisis_game.CdControl_game(c, m);
        }
        // Only the first fetch's 12 bytes are compared, and they must equal the first 12 bytes of
        // the file.
        for (int i = 0; i < 12; i++)
            Assert.Equal(data[i], m.ReadU8(Buffer + (uint)i));
    }
}
