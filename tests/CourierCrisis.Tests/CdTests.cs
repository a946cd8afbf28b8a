using System.Text;
using DiscUtils.Iso9660;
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

    [Fact]
    public void DiscFsFindsAFileByEveryNameFormOnARawBin()
    {
        string cue = TestDisc.Write(NewDir(), "names", new TestFile("SYSTEM.CNF", TestDisc.SystemCnf()), new TestFile("LATE.DAT", [1, 2, 3], 40));
        using var fs = DiscFs.Open(Path.ChangeExtension(cue, ".bin"));
        foreach (var name in new[] { "LATE.DAT", "\\LATE.DAT", "late.dat;1", "\\Late.Dat;1" })
        {
            Assert.True(fs.TryFind(name, out int lba, out int size), name);
            Assert.Equal((40, 3), (lba, size));
            Assert.Equal(new byte[] { 1, 2, 3 }, fs.ReadFile(name));
        }
        Assert.Equal(1, fs.ReadSector(40)[0]);
        Assert.False(fs.Exists("LATE"));
        Assert.Throws<FileNotFoundException>(() => fs.ReadFile("NOPE.DAT"));
    }

    [Theory]
    [InlineData("MODE1/2048")]
    [InlineData("MODE1/2352")]
    public void DiscFsReadsMode1CuesAndSubfolders(string mode)
    {
        var builder = new CDBuilder { UseJoliet = false };
        builder.AddFile("SUB\\A.TXT", Encoding.ASCII.GetBytes("hello"));
        using var iso = new MemoryStream();
        builder.Build().CopyTo(iso);
        string dir = NewDir();
        using (var bin = File.Create(Path.Combine(dir, "m1.bin")))
        {
            var raw = iso.ToArray();
            for (int at = 0; at < raw.Length; at += 2048)
            {
                if (mode == "MODE1/2352")
                    bin.Write([0, .. Enumerable.Repeat((byte)0xFF, 10), 0, 0, 2, 0, 1]);
                bin.Write(raw, at, 2048);
                if (mode == "MODE1/2352")
                    bin.Write(new byte[288]);
            }
        }
        string cue = Path.Combine(dir, "m1.cue");
        File.WriteAllText(cue, $"FILE \"m1.bin\" BINARY\n  TRACK 01 {mode}\n    INDEX 01 00:00:00\n");

        using var fs = DiscFs.Open(cue);
        Assert.Equal("hello", Encoding.ASCII.GetString(fs.ReadFile("\\sub\\a.txt;1")));
    }

    [Fact]
    public void DiscFsNamesAnImageWithoutAFileSystem()
    {
        string bin = Path.Combine(NewDir(), "junk.bin");
        File.WriteAllBytes(bin, Pattern(2352 * 20));
        var e = Assert.Throws<InvalidDataException>(() => DiscFs.Open(bin));
        Assert.Contains(bin, e.Message);
    }

    [Fact]
    public void VramKeepsWhatLoadMoveAndClearImagePutThere()
    {
        var m = new PSMemory(0u);
        var c = new CpuContext();
        void Rect(short x, short y, short w, short h)
        {
            m.WriteU16(Record, (ushort)x);
            m.WriteU16(Record + 2, (ushort)y);
            m.WriteU16(Record + 4, (ushort)w);
            m.WriteU16(Record + 6, (ushort)h);
        }
        ushort[] Store(short x, short y)
        {
            Rect(x, y, 4, 2);
            (c.A0, c.A1) = (Record, Buffer + 0x100);
            Courier_Crisis_game.StoreImage_game(c, m);
            return Enumerable.Range(0, 8).Select(i => m.ReadU16(Buffer + 0x100 + (uint)i * 2)).ToArray();
        }
        var pixels = Enumerable.Range(1, 8).Select(i => (ushort)(i * 0x1111)).ToArray();
        for (int i = 0; i < 8; i++)
            m.WriteU16(Buffer + (uint)i * 2, pixels[i]);

        // A rectangle over the right and bottom edges wraps to the left and top.
        Rect(1022, 511, 4, 2);
        (c.A0, c.A1) = (Record, Buffer);
        Courier_Crisis_game.LoadImage_game(c, m);
        Assert.Equal(pixels, Store(1022, 511));
        Assert.Equal(pixels[6], Store(0, 0)[0]);

        Rect(1022, 511, 4, 2);
        (c.A0, c.A1, c.A2) = (Record, 10, 20);
        Courier_Crisis_game.MoveImage_game(c, m);
        Assert.Equal(pixels, Store(10, 20));

        Rect(10, 20, 4, 1);
        (c.A0, c.A1, c.A2, c.A3) = (Record, 255, 0, 8);
        Courier_Crisis_game.ClearImage_game(c, m);
        Assert.Equal(new ushort[] { 0x041F, 0x041F, 0x041F, 0x041F, pixels[4], pixels[5], pixels[6], pixels[7] }, Store(10, 20));
    }
}
