/*
 * Builds PlayStation disc images for tests in memory and then on disk. Write places each file at
 * its own LBA or just after the previous one, fills in the ISO9660 volume descriptors, path tables
 * and a one-sector root folder, and copies the file data in. Each 2048-byte block is then wrapped
 * in a raw 2352-byte sector. SystemCnf and PsxExe make the boot config and executable bytes that
 * tests put on these images.
 */
using System.Text;

namespace CourierCrisis.Tests;

/// <summary>One file on a test disc: placed at <paramref name="Lba"/>, or after the one before it when 0.</summary>
internal sealed record TestFile(string Name, byte[] Data, int Lba = 0);

/// <summary>
/// Builds small PlayStation disc images for tests: an ISO9660 file system with its files in the root
/// folder, written as MODE2/2352 form 1 sectors (sync, header, subheader, 2048 data bytes; EDC/ECC
/// left zero) into a .bin, with a .cue beside it.
/// </summary>
internal static class TestDisc
{
    /// <summary>
    /// The root folder takes one sector here, and files with no LBA of their own start at the
    /// sector after it.
    /// </summary>
    private const int RootLba = 20;
    private const int MinSectors = 64;

    /// <summary>Writes <c>name.bin</c> and <c>name.cue</c> into <paramref name="dir"/>; returns the .cue's path.</summary>
    public static string Write(string dir, string name, params TestFile[] files)
    {
        Directory.CreateDirectory(dir);
        var placed = new List<(TestFile File, int Lba)>();
        // next tracks the first free sector past every file placed so far, whether placed in order
        // or at its own LBA.
        int next = RootLba + 1;
        foreach (var f in files)
        {
            int lba = f.Lba > 0 ? f.Lba : next;
            placed.Add((f, lba));
            // For example, a 2049-byte file at LBA 21 ends before 21 + 2 = 23.
            next = Math.Max(next, lba + Sectors(f.Data.Length));
        }
        // chdman can't extract again a CD image of fewer than about 60 sectors that it compressed.
        next = Math.Max(next, MinSectors);
        // One 2048-byte block per sector, copied into raw sectors below.
        var data = new byte[next * 2048];
        WriteVolumeDescriptors(data, next);
        var root = Root(placed);
        root.CopyTo(data, RootLba * 2048);
        foreach (var (f, lba) in placed)
            f.Data.CopyTo(data, lba * 2048);

        string bin = Path.Combine(dir, name + ".bin");
        using (var s = File.Create(bin))
        {
            for (int lba = 0; lba < next; lba++)
                s.Write(Mode2Sector(lba, data.AsSpan(lba * 2048, 2048)));
        }
        string cue = Path.Combine(dir, name + ".cue");
        // A single MODE2/2352 data track that names the .bin in quotes.
        File.WriteAllText(cue, $"FILE \"{name}.bin\" BINARY\n  TRACK 01 MODE2/2352\n    INDEX 01 00:00:00\n");
        return cue;
    }

    /// <summary>A SYSTEM.CNF that boots <paramref name="boot"/>.</summary>
    public static byte[] SystemCnf(string boot = "SLUS_004.42") =>
        Encoding.ASCII.GetBytes($"BOOT = cdrom:\\{boot};1\r\nTCB = 4\r\nEVENT = 10\r\nSTACK = 801FFFF0\r\n");

    /// <summary>A PS-X EXE: 2048-byte header, then <paramref name="text"/> padded to whole sectors.</summary>
    public static byte[] PsxExe(uint pc0, uint destination, byte[] text, uint gp = 0, uint sp = 0)
    {
        // The size word in the header counts whole sectors, so 16 bytes of text give 2048, and
        // empty text also gives 2048.
        int size = Sectors(text.Length) * 2048;
        var exe = new byte[2048 + size];
        Encoding.ASCII.GetBytes("PS-X EXE").CopyTo(exe, 0);
        // PS-X EXE header words: pc0 at 0x10, gp at 0x14, load address at 0x18, text size at 0x1C
        // and stack at 0x30.
        Put32(exe, 0x10, pc0);
        Put32(exe, 0x14, gp);
        Put32(exe, 0x18, destination);
        Put32(exe, 0x1C, (uint)size);
        Put32(exe, 0x30, sp);
        text.CopyTo(exe, 2048);
        return exe;
    }

    /// <summary>
    /// Rounds up to whole 2048-byte sectors, with at least one: 0 → 1, 2048 → 1, 2049 → 2.
    /// </summary>
    private static int Sectors(int length) => Math.Max(1, (length + 2047) / 2048);

    private static void WriteVolumeDescriptors(byte[] data, int volumeSectors)
    {
        // Primary volume descriptor at sector 16: type 1, "CD001", version 1.
        int pvd = 16 * 2048;
        data[pvd] = 1;
        Encoding.ASCII.GetBytes("CD001").CopyTo(data, pvd + 1);
        data[pvd + 6] = 1;
        Encoding.ASCII.GetBytes("PLAYSTATION".PadRight(32)).CopyTo(data, pvd + 8);
        Encoding.ASCII.GetBytes("TESTDISC".PadRight(32)).CopyTo(data, pvd + 40);
        // Fields that ISO9660 stores in both byte orders: volume size, set size, sequence number
        // and block size.
        Both32(data, pvd + 80, (uint)volumeSectors);
        Both16(data, pvd + 120, 1);
        Both16(data, pvd + 124, 1);
        Both16(data, pvd + 128, 2048);
        // Each path table is 10 bytes: an 8-byte entry, the 1-byte root name and 1 padding byte.
        // The little-endian table sits at sector 18 and the big-endian one at 19.
        Both32(data, pvd + 132, 10);
        Put32(data, pvd + 140, 18);
        Put32Be(data, pvd + 148, 19);
        DirRecord(".", RootLba, 2048, true).CopyTo(data, pvd + 156);
        // File structure version 1.
        data[pvd + 881] = 1;

        // Sector 17 is the set terminator (type 255) that ends the descriptor list.
        int term = 17 * 2048;
        data[term] = 255;
        Encoding.ASCII.GetBytes("CD001").CopyTo(data, term + 1);
        data[term + 6] = 1;

        // Path tables (little- then big-endian): the root folder alone.
        foreach (var (lba, bigEndian) in new[] { (18, false), (19, true) })
        {
            int at = lba * 2048;
            data[at] = 1;
            if (bigEndian) Put32Be(data, at + 2, RootLba); else Put32(data, at + 2, RootLba);
            // Parent folder number 1 in the entry's 2-byte field, so the byte that carries it
            // depends on byte order.
            data[at + (bigEndian ? 7 : 6)] = 1;
        }
    }

    private static byte[] Root(List<(TestFile File, int Lba)> files)
    {
        var root = new List<byte>();
        root.AddRange(DirRecord(".", RootLba, 2048, true));
        root.AddRange(DirRecord("..", RootLba, 2048, true));
        // Ordinal name order, the order ISO9660 expects for records in a folder.
        foreach (var (f, lba) in files.OrderBy(p => p.File.Name, StringComparer.Ordinal))
            root.AddRange(DirRecord(f.Name + ";1", lba, f.Data.Length, false));
        // Every record has to fit in the single root sector.
        if (root.Count > 2048)
            throw new ArgumentException("too many files for one root sector");
        return root.ToArray();
    }

    private static byte[] DirRecord(string name, int lba, int size, bool dir)
    {
        // "." and ".." are written as the one-byte names 0 and 1.
        byte[] id = name switch { "." => [0], ".." => [1], _ => Encoding.ASCII.GetBytes(name) };
        // Padded to an even length: "GAME.EXE;1" is 10 bytes, giving 33 + 10 + 1 = 44, while "."
        // gives 34.
        int length = 33 + id.Length + (id.Length % 2 == 0 ? 1 : 0);
        var r = new byte[length];
        r[0] = (byte)length;
        Both32(r, 2, (uint)lba);
        Both32(r, 10, (uint)size);
        // Fills the recording date bytes.
        r[18] = 99; r[19] = 1; r[20] = 1;
        // Flag 2 marks a folder.
        r[25] = (byte)(dir ? 2 : 0);
        Both16(r, 28, 1);
        r[32] = (byte)id.Length;
        id.CopyTo(r, 33);
        return r;
    }

    private static byte[] Mode2Sector(int lba, ReadOnlySpan<byte> user)
    {
        var s = new byte[2352];
        // The sync pattern: 0x00, ten 0xFF, then 0x00.
        for (int i = 1; i < 11; i++) s[i] = 0xFF;
        // Sector addresses start after 150 frames, so LBA 0 is 00:02:00. A minute is 4500 frames
        // (60 × 75).
        int msf = lba + 150;
        s[12] = Bcd(msf / 4500);
        s[13] = Bcd(msf / 75 % 60);
        s[14] = Bcd(msf % 75);
        // Mode 2; the subheader's submode bytes at 18 and 22 get 0x08, and user data starts at 24.
        s[15] = 2;
        s[18] = s[22] = 0x08;
        user.CopyTo(s.AsSpan(24));
        return s;
    }

    /// <summary>
    /// Packs two decimal digits into one byte: 42 → 0x42.
    /// </summary>
    private static byte Bcd(int v) => (byte)(v / 10 << 4 | v % 10);

    private static void Put32(byte[] b, int at, uint v) => BitConverter.TryWriteBytes(b.AsSpan(at, 4), v);

    private static void Put32Be(byte[] b, int at, int v)
    {
        b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
    }

    private static void Both16(byte[] b, int at, ushort v)
    {
        // Little-endian, then the same value big-endian: 2048 gives 00 08 08 00.
        b[at] = (byte)v; b[at + 1] = (byte)(v >> 8); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
    }

    private static void Both32(byte[] b, int at, uint v)
    {
        // Little-endian in the first 4 bytes and big-endian in the next 4, as ISO9660's
        // both-byte-order fields require.
        Put32(b, at, v);
        Put32Be(b, at + 4, (int)v);
    }
}
