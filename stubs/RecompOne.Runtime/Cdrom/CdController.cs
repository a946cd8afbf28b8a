// Stand-in for RecompOne.Runtime's CD drive: copies files of the mounted disc into guest RAM.
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Cdrom;

public sealed class CdController(DiscFs fs, IMemory m)
{
    public DiscFs Fs { get; } = fs;

    /// <summary>Copies <paramref name="length"/> bytes of the file, from byte <paramref name="skip"/> on, to <paramref name="address"/>.</summary>
    public void LoadToMemory(string name, uint address, int skip, int length)
    {
        byte[] data = Fs.ReadFile(name);
        int end = Math.Min(data.Length, skip + length);
        for (int i = skip; i < end; i++)
            m.WriteU8(address + (uint)(i - skip), data[i]);
    }
}
