// Stand-in for RecompOne.Runtime's PlayStation memory map: 2 MiB RAM (seen at 0x00000000, 0x80000000
// and 0xA0000000), the 1 KiB scratchpad and the I/O area as plain storage whose status registers
// read idle/ready; I_STAT and I_MASK hold the pending and enabled interrupts.
using System.Buffers.Binary;
using RecompOne.Runtime.Cdrom;

namespace RecompOne.Runtime.Memory;

public sealed class PSMemory : IMemory
{
    internal const uint IStat = 0x1F801070, IMask = 0x1F801074;
    private const uint RamSize = 0x200000, ScratchBase = 0x1F800000, IoBase = 0x1F801000, IoEnd = 0x1F803000;

    private readonly byte[] _ram = new byte[RamSize];
    private readonly byte[] _scratch = new byte[0x400];
    private readonly byte[] _io = new byte[IoEnd - IoBase];

    /// <param name="fill">The word that RAM starts filled with.</param>
    public PSMemory(uint fill)
    {
        if (fill != 0)
            for (int i = 0; i < _ram.Length; i += 4)
                BinaryPrimitives.WriteUInt32LittleEndian(_ram.AsSpan(i), fill);
    }

    public CdController? Cd { get; private set; }

    public void SetCd(CdController cd) => Cd = cd;

    public byte ReadU8(uint address) => (byte)Read(address, 1);
    public ushort ReadU16(uint address) => (ushort)Read(address, 2);
    public uint ReadU32(uint address) => Read(address, 4);
    public void WriteU8(uint address, byte value) => Write(address, value, 1);
    public void WriteU16(uint address, ushort value) => Write(address, value, 2);
    public void WriteU32(uint address, uint value) => Write(address, value, 4);

    /// <summary>LWL: the word's high bytes from the aligned word up to <paramref name="address"/>.</summary>
    public uint ReadWordLeft(uint reg, uint address)
    {
        int shift = (int)(address & 3) * 8;
        return (reg & (0x00FFFFFFu >> shift)) | (ReadU32(address & ~3u) << (24 - shift));
    }

    /// <summary>LWR: the word's low bytes from <paramref name="address"/> to the end of its aligned word.</summary>
    public uint ReadWordRight(uint reg, uint address)
    {
        int shift = (int)(address & 3) * 8;
        return (reg & ~(0xFFFFFFFFu >> shift)) | (ReadU32(address & ~3u) >> shift);
    }

    /// <summary>SWL: stores the register's high bytes up to <paramref name="address"/>.</summary>
    public void WriteWordLeft(uint address, uint reg)
    {
        int shift = 24 - (int)(address & 3) * 8;
        uint aligned = address & ~3u;
        WriteU32(aligned, (ReadU32(aligned) & ~(0xFFFFFFFFu >> shift)) | (reg >> shift));
    }

    /// <summary>SWR: stores the register's low bytes from <paramref name="address"/> on.</summary>
    public void WriteWordRight(uint address, uint reg)
    {
        int shift = (int)(address & 3) * 8;
        uint aligned = address & ~3u;
        WriteU32(aligned, (ReadU32(aligned) & ~(0xFFFFFFFFu << shift)) | (reg << shift));
    }

    /// <summary>Sets interrupt <paramref name="bit"/> pending in I_STAT.</summary>
    internal void Raise(int bit) => Store(IStat, Load(IStat, 4) | 1u << bit, 4);

    private uint Read(uint address, int size)
    {
        uint p = address & 0x1FFFFFFF;
        if (p < 0x800000)
            return Get(_ram, p & (RamSize - 1), size);
        if (p >= IoBase && p < IoEnd)
            return IoRead(p, size);
        if (p >= ScratchBase && p < ScratchBase + 0x400)
            return Get(_scratch, p - ScratchBase, size);
        return 0;
    }

    private void Write(uint address, uint value, int size)
    {
        uint p = address & 0x1FFFFFFF;
        if (p < 0x800000)
            Set(_ram, p & (RamSize - 1), value, size);
        else if (p == IStat)
            Store(IStat, Load(IStat, size) & value, size);
        else if (p >= IoBase && p < IoEnd)
            Store(p, value, size);
        else if (p >= ScratchBase && p < ScratchBase + 0x400)
            Set(_scratch, p - ScratchBase, value, size);
    }

    // The devices are done at once: DMA channels never busy, the GPU ready for commands and data,
    // the CD controller's FIFOs empty and not busy, the SPU's status following its control word.
    private uint IoRead(uint p, int size)
    {
        uint value = Load(p, size);
        uint word = p & ~3u;
        if (word >= 0x1F801080 && word < 0x1F8010F0 && (word & 0xF) == 8)
            value &= ~(0x11000000u >> (int)(p & 3) * 8);
        else if (word == 0x1F801814)
            value = 0x1C000000u >> (int)(p & 3) * 8;
        else if (p == 0x1F801800)
            value = (value & 3) | 0x18;
        else if (p == 0x1F801DAE)
            value = Load(0x1F801DAA, 2) & 0x3F;
        return size == 4 ? value : value & (1u << size * 8) - 1;
    }

    private uint Load(uint p, int size) => Get(_io, p - IoBase, size);

    private void Store(uint p, uint value, int size) => Set(_io, p - IoBase, value, size);

    private static uint Get(byte[] b, uint at, int size) => size switch
    {
        1 => b[at],
        2 => BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan((int)at)),
        _ => BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan((int)at)),
    };

    private static void Set(byte[] b, uint at, uint value, int size)
    {
        if (size == 1) b[at] = (byte)value;
        else if (size == 2) BinaryPrimitives.WriteUInt16LittleEndian(b.AsSpan((int)at), (ushort)value);
        else BinaryPrimitives.WriteUInt32LittleEndian(b.AsSpan((int)at), value);
    }
}
