/*
 * Pushes node A1 onto the front of the list at A0 + 44 and fills it as a rectangle. The arguments
 * x, y, w, h and flags are read from the caller's outgoing stack area at SP+16 through SP+32. The
 * corners (x,y), (x+w-1,y), (x,y+h-1) and (x+w-1,y+h-1) are stored as halfword pairs at +4, +12,
 * +20 and +28. Low bytes of w and h go at +18 and +19, A2 at +40 and A3's low half at +50.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80059828(CpuContext c, IMemory m) { var a = (PSMemory)m;
    c.V0 = a.ReadU32(c.A0 + 44);
    a.WriteU32(c.A1, c.V0);
    a.WriteU32(c.A0 + 44, c.A1);
    c.A0 = a.ReadU32(c.SP + 16);
    c.V1 = a.ReadU32(c.SP + 20);
    c.T1 = a.ReadU32(c.SP + 24);
    c.T2 = a.ReadU32(c.SP + 28);
    c.T3 = a.ReadU32(c.SP + 32);
    c.T0 = a.ReadU16(c.A1 + 26);
    a.WriteU16(c.A1 + 50, (ushort)c.A3);
    a.WriteU32(c.A1 + 40, c.A2);
    a.WriteU16(c.A1 + 8, 0);
    a.WriteU16(c.A1 + 16, 0);
    a.WriteU16(c.A1 + 24, 0);
    a.WriteU16(c.A1 + 32, 0);
    // With x=64 and w=32 the right edge is 95.
    c.V0 = c.A0 + c.T1;
    c.V0 = c.V0 - 1;
    a.WriteU16(c.A1 + 6, (ushort)c.V1);
    a.WriteU16(c.A1 + 14, (ushort)c.V1);
    c.V1 = c.V1 + c.T2;
    c.V1 = c.V1 - 1;
    // The flags are ORed into the node's existing +26 halfword, then bit 15 is cleared.
    c.T0 = c.T0 | c.T3;
    c.T0 = c.T0 & 0x7FFF;
    a.WriteU16(c.A1 + 4, (ushort)c.A0);
    a.WriteU16(c.A1 + 12, (ushort)c.V0);
    a.WriteU16(c.A1 + 20, (ushort)c.A0);
    a.WriteU16(c.A1 + 28, (ushort)c.V0);
    a.WriteU16(c.A1 + 22, (ushort)c.V1);
    a.WriteU16(c.A1 + 30, (ushort)c.V1);
    a.WriteU8(c.A1 + 18, (byte)c.T1);
    a.WriteU8(c.A1 + 19, (byte)c.T2);
    a.WriteU16(c.A1 + 26, (ushort)c.T0);
    }
}
