/*
 * For a non-null A2, zeroes the +16 and +24 words and stores the global at 2148139008+5084 in +20.
 * It then sign-extends the halfwords at A3, A3+2 and A3+4 into +40, +44 and +48. A null A2 does
 * nothing.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80070BE8(CpuContext c, IMemory m)
    {
      PSMemory a = (PSMemory)m;
      if (c.A2 != 0)
        {
          c.V0 = (uint)(2148139008);
          c.V0 = a.ReadU32(c.V0 + 5084);
          a.WriteU32(c.A2 + 16, 0);
          a.WriteU32(c.A2 + 24, 0);
          a.WriteU32(c.A2 + 20, c.V0);
          c.V0 = (uint)(short)a.ReadU16(c.A3);
          a.WriteU32(c.A2 + 40, c.V0);
          c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
          a.WriteU32(c.A2 + 44, c.V0);
          c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
          a.WriteU32(c.A2 + 48, c.V0);
        }
    }
}
