/*
 * Refreshes the A2 structure's +20 stamp from the global at +5084. It then calls func_8006E0C8
 * with A1, A2's +40/+44/+48 words divided by 16, and A0 as the stack argument. A flag byte at
 * A1+33 decides a one-time follow-up. If bit 16 is set and bit 64 clear, bit 16 is cleared and
 * bits 32 and 64 are set. The old A0+44 word then goes to func_8002B378, and the func_8006E0C8
 * result replaces it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80070B1C(CpuContext c, IMemory m)
    {
      PSMemory a = (PSMemory)m;
      c.V1 = (uint)(2148139008);
      c.V1 = a.ReadU32(c.V1 + 5084);
      c.SP = c.SP - 40;
      a.WriteU32(c.SP + 28, c.S1);
      c.S1 = c.A0;
      c.A0 = c.A2;
      a.WriteU32(c.SP + 36, c.RA);
      a.WriteU32(c.SP + 32, c.S2);
      a.WriteU32(c.SP + 24, c.S0);
      c.V0 = a.ReadU32(c.A0 + 20);
      c.V1 = c.V1 - c.V0;
      // The step is skipped only when the global is 1 to 65536 below the stamp. For example, stamp
      // 1000 with global 900 gives -100 and returns, while a global of 1000 or more proceeds.
      if ((int)c.V1 >= 0)
        {
          c.S0 = c.A1;
        }
      else
        {
          c.S0 = c.A1;
          c.V0 = 4294901760;
          c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
          if (c.V0 == 0)
            {
              goto L0;
            }
        }
      c.V0 = (uint)(2148139008);
      c.V0 = a.ReadU32(c.V0 + 5084);
      a.WriteU32(c.A0 + 20, c.V0);
      c.A1 = a.ReadU32(c.A0 + 40);
      c.A2 = a.ReadU32(c.A0 + 44);
      c.A3 = a.ReadU32(c.A0 + 48);
      c.A0 = c.S0;
      // The A0 structure, kept in S1, goes in the stack argument slot at SP+16.
      a.WriteU32(c.SP + 16, c.S1);
      c.A1 = (uint)((int)c.A1 >> 4);
      c.A2 = (uint)((int)c.A2 >> 4);
      c.A3 = (uint)((int)c.A3 >> 4);
      c.RA = 2147945368;
      func_8006E0C8(c, m);
      c.V1 = a.ReadU8(c.S0 + 33);
      c.S2 = c.V0;
      c.V0 = c.V1 & 64;
      // Once bit 64 is set, later calls skip this block, so func_8002B378 runs at most once until
      // that bit is cleared.
      if (c.V0 != 0)
        {
          c.V0 = c.V1 & 16;
        }
      else
        {
          c.V0 = c.V1 & 16;
          if (c.V0 == 0)
            {
              c.V0 = c.V1 & 239;
            }
          else
            {
              c.V0 = c.V1 & 239;
              c.V0 = c.V0 | 96;
              a.WriteU8(c.S0 + 33, (byte)c.V0);
              c.A0 = a.ReadU32(c.S1 + 44);
              c.RA = 2147945416;
              func_8002B378(c, m);
              a.WriteU32(c.S1 + 44, c.S2);
            }
        }
    L0:
        c.RA = a.ReadU32(c.SP + 36);
      c.S2 = a.ReadU32(c.SP + 32);
      c.S1 = a.ReadU32(c.SP + 28);
      c.S0 = a.ReadU32(c.SP + 24);
      c.SP = c.SP + 40;
    }
}
