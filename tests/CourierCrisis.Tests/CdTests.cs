using System.Text;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Recompiled;

namespace CourierCrisis.Tests;

public class CdTests
{
    private const uint Name = 0x80100000, Record = 0x80100100, Buffer = 0x80110000;

    private static string NewDir() => Directory.CreateTempSubdirectory("cc-cd-").FullName;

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
            Courier_Crisis_game.CdReadSync_game(c, m);
            Assert.Equal(0u, c.V0);
        }
        for (int i = 0; i < data.Length; i++)
            Assert.Equal(data[i], m.ReadU8(Buffer + (uint)i));
    }

    [Fact]
    public void CdSearchFileOfAMissingFileReturnsZeroAndLeavesTheRecord()
    {
        var (c, m, fs) = Mount(TestDisc.Write(NewDir(), "missing", new TestFile("SYSTEM.CNF", TestDisc.SystemCnf())));
        using (fs)
        {
            m.WriteU32(Record + 4, 0xDEADBEEF);
            SearchFile(c, m, "\\NOPE.BIN;1");
        }
        Assert.Equal(0u, c.V0);
        Assert.Equal(0xDEADBEEFu, m.ReadU32(Record + 4));
    }
}
