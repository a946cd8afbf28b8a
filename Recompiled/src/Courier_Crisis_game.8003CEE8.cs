/*
 * Recomputes the halfword at A0+32 from the direction byte at A0+36, divides it by A3, and stores
 * the quotient back, with A3 saved as a byte at A0+34. Directions 0 and 2 subtract the rounded
 * word at +64 from A1. Directions 1 and 3 subtract the rounded word at +72 from A2. Any other
 * direction divides the halfword already stored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CEE8(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V1 = memory.ReadU8(c.A0 + 36);
        c.V0 = 1;
        if(c.V1 == 0 || c.V1 == 2) {
            // Adding 0x8000 before the 16-bit shift rounds to the nearest whole unit. For example,
            // 0x00128000 becomes 0x13 (19), so A1 = 100 stores 81, and A3 = 3 then stores 27.
            c.V0 = memory.ReadU32(c.A0 + 64);
            c.V1 = 0x8000;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 >> 16;
            c.V0 = c.A1 - c.V0;
            memory.WriteU16(c.A0 + 32, (ushort)c.V0);
        } else if(c.V1 == 1 || c.V1 == 3) {
            c.V0 = memory.ReadU32(c.A0 + 72);
            c.V1 = 0x8000;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 >> 16;
            c.V0 = c.A2 - c.V0;
            memory.WriteU16(c.A0 + 32, (ushort)c.V0);
        }
        c.V0 = (uint)(short)memory.ReadU16(c.A0 + 32);
        if(c.A3 != 0) {
            if(c.V0 == 0x80000000 && c.A3 == uint.MaxValue) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.A3);
                c.HI = (uint)((int)c.V0 % (int)c.A3);
            }
        }
        if(c.A3 == 0) {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if(c.A3 != c.At) {
            c.At = 0x80000000;
        } else {
            c.At = 0x80000000;
            if(c.V0 == c.At) {
                Bios.Break(c, m);
            }
        }
        c.V0 = c.LO;
        memory.WriteU8(c.A0 + 34, (byte)c.A3);
        memory.WriteU16(c.A0 + 32, (ushort)c.V0);
    }
}
