// Stand-in for RecompOne.Runtime's guest memory interface.
using RecompOne.Runtime.Cdrom;

namespace RecompOne.Runtime.Memory;

public interface IMemory
{
    byte ReadU8(uint address);
    ushort ReadU16(uint address);
    uint ReadU32(uint address);
    void WriteU8(uint address, byte value);
    void WriteU16(uint address, ushort value);
    void WriteU32(uint address, uint value);

    /// <summary>The mounted disc's controller, which LoadExec and the Cd library read from.</summary>
    CdController? Cd { get; }
    void SetCd(CdController cd);
}
