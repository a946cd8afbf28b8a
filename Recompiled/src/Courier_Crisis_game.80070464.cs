/*
 * Takes the record passed in A1 and calls func_80041E94 with three values: the object pointer at
 * its +96, that object's +128 word rounded down to a multiple of 4, and an address in a table with
 * a 568-byte stride. It then clears the record's +92 word and returns 1 in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80070464(CpuContext c, IMemory m)
    {
      PSMemory a = (PSMemory)m;
      c.SP = c.SP - 24;
      a.WriteU32(c.SP + 16, c.S0);
      c.S0 = c.A1;
      a.WriteU32(c.SP + 20, c.RA);
      c.A0 = a.ReadU32(c.S0 + 96);
      c.A2 = a.ReadU32(c.A0 + 128);
      c.V0 = (uint)(2148204544 + 1396);
      // Masking with 65532 drops bits 0-1. Those are the two bits func_800704CC reads as its state
      // selector.
      c.A2 = c.A2 & 65532;
      // (A2<<3)+A2 = 9x, <<3 = 72x, -x = 71x, <<3 = 568x. For example, a masked value of 4 selects
      // byte 2272 past the base 2148204544+1396.
      c.A1 = c.A2 << 3;
      c.A1 = c.A1 + c.A2;
      c.A1 = c.A1 << 3;
      c.A1 = c.A1 - c.A2;
      c.A1 = c.A1 << 3;
      c.A1 = c.A1 + c.V0;
      c.RA = 2147943592;
      func_80041E94(c, m);
      c.V0 = 1;
      a.WriteU32(c.S0 + 92, 0);
      c.RA = a.ReadU32(c.SP + 20);
      c.S0 = a.ReadU32(c.SP + 16);
      c.SP = c.SP + 24;
    }
}
