/*
 * Runs func_80070718 on the A0/A1/A2 structures unless bit 0 of A2's +12 word is set, and clears
 * that bit on every call so it suppresses only one update. When the update returns nonzero, the
 * halfword at A1+34 goes to func_8006DF38 and is then zeroed.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80070A68(CpuContext c, IMemory m)
    {
      PSMemory a = (PSMemory)m;
      c.SP = c.SP - 32;
      a.WriteU32(c.SP + 20, c.S1);
      c.S1 = c.A2;
      a.WriteU32(c.SP + 24, c.RA);
      a.WriteU32(c.SP + 16, c.S0);
      c.V0 = a.ReadU32(c.S1 + 12);
      c.V0 = c.V0 & 1;
      if (c.V0 != 0)
        {
          c.S0 = c.A1;
        }
      else
        {
          c.S0 = c.A1;
          c.RA = 2147945112;
          // A0, A1 and A2 pass through unchanged, while S0 and S1 keep A1 and A2 across the call.
          func_80070718(c, m);
          if (c.V0 != 0)
            {
              c.A0 = a.ReadU16(c.S0 + 34);
              c.RA = 2147945132;
              func_8006DF38(c, m);
              a.WriteU16(c.S0 + 34, 0);
            }
        }
      c.V0 = a.ReadU32(c.S1 + 12);
      c.V1 = 4294967294;
      c.V0 = c.V0 & c.V1;
      a.WriteU32(c.S1 + 12, c.V0);
      c.RA = a.ReadU32(c.SP + 24);
      c.S1 = a.ReadU32(c.SP + 20);
      c.S0 = a.ReadU32(c.SP + 16);
      c.SP = c.SP + 32;
    }
}
