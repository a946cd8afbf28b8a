/*
 * Takes the record passed in A1, hands the object pointer at its +96 to func_80042078, and clears
 * the record's +92 word. It then stores a fixed word at +108 of the structure that the object's
 * +124 field points to, and returns 1 in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80070414(CpuContext c, IMemory m)
    {
      PSMemory a = (PSMemory)m;
      // S0, S1 and RA are spilled to the 32-byte frame and reloaded before returning, so the
      // caller sees them unchanged.
      c.SP = c.SP - 32;
      a.WriteU32(c.SP + 16, c.S0);
      c.S0 = c.A1;
      a.WriteU32(c.SP + 24, c.RA);
      a.WriteU32(c.SP + 20, c.S1);
      c.S1 = a.ReadU32(c.S0 + 96);
      c.A0 = c.S1;
      c.RA = 2147943476;
      func_80042078(c, m);
      a.WriteU32(c.S0 + 92, 0);
      c.V1 = a.ReadU32(c.S1 + 124);
      c.V0 = (uint)(2147942400);
      c.V0 = c.V0 - 1428;
      a.WriteU32(c.V1 + 108, c.V0);
      c.V0 = 1;
      c.RA = a.ReadU32(c.SP + 24);
      c.S1 = a.ReadU32(c.SP + 20);
      c.S0 = a.ReadU32(c.SP + 16);
      c.SP = c.SP + 32;
    }
}
