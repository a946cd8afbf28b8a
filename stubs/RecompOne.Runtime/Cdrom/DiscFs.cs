// Stand-in for RecompOne.Runtime's disc reader: the ISO9660 file system of a .cue/.bin image,
// read through DiscUtils.Iso9660 from the 2048 user bytes of each sector.
using System.Text.RegularExpressions;
using DiscUtils.Iso9660;

namespace RecompOne.Runtime.Cdrom;

public sealed class DiscFs : IDisposable
{
    private readonly SectorStream _sectors;
    private readonly CDReader _iso;

    private DiscFs(SectorStream sectors)
    {
        _sectors = sectors;
        _iso = new CDReader(sectors, false);
    }

    /// <summary>Opens a .cue (its first BINARY file and track) or a raw .bin, taken as MODE2/2352.</summary>
    public static DiscFs Open(string path)
    {
        string bin = path;
        int sectorSize = 2352, dataOffset = 24;
        if (Path.GetExtension(path).Equals(".cue", StringComparison.OrdinalIgnoreCase))
        {
            string cue = File.ReadAllText(path);
            var file = Regex.Match(cue, "FILE\\s+\"?([^\"\\r\\n]+?)\"?\\s+BINARY", RegexOptions.IgnoreCase);
            var track = Regex.Match(cue, "TRACK\\s+\\d+\\s+(MODE[12])/(\\d+)", RegexOptions.IgnoreCase);
            if (!file.Success || !track.Success)
                throw new InvalidDataException(path + " names no BINARY file with a MODE1 or MODE2 data track.");
            bin = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path))!, file.Groups[1].Value);
            sectorSize = int.Parse(track.Groups[2].Value);
            bool mode1 = track.Groups[1].Value.Equals("MODE1", StringComparison.OrdinalIgnoreCase);
            dataOffset = sectorSize == 2048 ? 0 : mode1 ? 16 : 24;
            if (sectorSize != 2048 && sectorSize != 2352)
                throw new InvalidDataException(path + ": sectors of " + sectorSize + " bytes are not supported.");
        }
        var stream = new SectorStream(File.OpenRead(bin), sectorSize, dataOffset);
        try
        {
            return new DiscFs(stream);
        }
        catch (Exception e)
        {
            stream.Dispose();
            throw new InvalidDataException(bin + " holds no readable ISO9660 file system (" + e.Message + ")", e);
        }
    }

    /// <summary>The number of sectors on the disc.</summary>
    internal int Sectors => (int)(_sectors.Length / 2048);

    public bool Exists(string name) => _iso.FileExists(name);

    /// <summary>The first sector and the size of a file; false when the disc has no such file.</summary>
    public bool TryFind(string name, out int lba, out int size)
    {
        lba = size = 0;
        if (!_iso.FileExists(name))
            return false;
        lba = (int)_iso.PathToClusters(name)[0].Offset;
        size = (int)_iso.GetFileLength(name);
        return true;
    }

    public byte[] ReadFile(string name)
    {
        if (!TryFind(name, out int lba, out int size))
            throw new FileNotFoundException("The disc has no file " + name, name);
        return Read(lba, size);
    }

    /// <summary>The 2048 user bytes of the sector at <paramref name="lba"/>.</summary>
    public byte[] ReadSector(int lba) => Read(lba, 2048);

    private byte[] Read(int lba, int length)
    {
        var data = new byte[length];
        _sectors.Position = (long)lba * 2048;
        _sectors.ReadExactly(data);
        return data;
    }

    public void Dispose()
    {
        _iso.Dispose();
        _sectors.Dispose();
    }

    // The image's user data as one stream of 2048-byte sectors.
    private sealed class SectorStream(FileStream file, int sectorSize, int dataOffset) : Stream
    {
        public override bool CanRead => true;
        public override bool CanSeek => true;
        public override bool CanWrite => false;
        public override long Length => file.Length / sectorSize * 2048;
        public override long Position { get; set; }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int done = 0;
            while (done < count && Position < Length)
            {
                long sector = Position / 2048;
                int at = (int)(Position % 2048);
                int n = Math.Min(count - done, 2048 - at);
                file.Position = sector * sectorSize + dataOffset + at;
                file.ReadExactly(buffer, offset + done, n);
                done += n;
                Position += n;
            }
            return done;
        }

        public override long Seek(long offset, SeekOrigin origin) => Position = origin switch
        {
            SeekOrigin.Current => Position + offset,
            SeekOrigin.End => Length + offset,
            _ => offset,
        };

        public override void Flush() { }
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing) file.Dispose();
            base.Dispose(disposing);
        }
    }
}
