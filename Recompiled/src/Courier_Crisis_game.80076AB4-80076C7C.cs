/*
 * Holds small accessors that return zero or one byte at a fixed GP offset, a running
 * minimum/maximum updater, and a 128-slot table with three parallel word arrays for value, first
 * key and second key. func_80076B8C turns a key pair into a start slot. func_80076C7C writes into
 * the first free slot in probe order from there, and func_80076BB0 follows the same order to read
 * a value back.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076AB4(CpuContext c, IMemory m) {
  c.V0 = 0;
  return;
}

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076ABC(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory)m;
  c.V0 = a.ReadU8(c.GP + 1796);
  return;
}

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076AC8(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory)m;
  c.V0 = a.ReadU8(c.GP + 2944);
  return;
}

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076AD4(CpuContext c, IMemory m) {
  c.V0 = 0;
  return;
}

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076ADC(CpuContext c, IMemory m) {
  c.V0 = 0;
  return;
}

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076AE4(CpuContext c, IMemory m) {
  c.V0 = 0;
  return;
}

        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076AEC(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory)m;
  c.V0 = a.ReadU8(c.GP + 2940);
  return;
}

        /// <summary>
        /// Builds a three-word header at A0: word 0 points at word 1, word 1 is zero and word 2
        /// points back at A0. Returns A0 + 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076AF8(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory)m;
  c.V0 = c.A0 + 4;
  a.WriteU32(c.A0, c.V0);
  a.WriteU32(c.A0 + 4, 0);
  a.WriteU32(c.A0 + 8, c.A0);
  return;
}

        /// <summary>
        /// Keeps running extremes in GP-relative words, each compared as signed. A0 lowers GP+2528
        /// and raises GP+2892, A1 only lowers GP+2492, and A2 lowers GP+1780 and raises GP+2316.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076B0C(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory)m;
  c.V0 = a.ReadU32(c.GP + 2528);
  c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0u;
  if (c.V0 != 0) {
    a.WriteU32(c.GP + 2528, c.A0);
  }
  c.V0 = a.ReadU32(c.GP + 2892);
  c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
  if (c.V0 != 0) {
    a.WriteU32(c.GP + 2892, c.A0);
  }
  c.V0 = a.ReadU32(c.GP + 2492);
  c.V0 = (int)c.A1 < (int)c.V0 ? 1u : 0u;
  if (c.V0 != 0) {
    a.WriteU32(c.GP + 2492, c.A1);
  }
  c.V0 = a.ReadU32(c.GP + 1780);
  c.V0 = (int)c.A2 < (int)c.V0 ? 1u : 0u;
  if (c.V0 != 0) {
    a.WriteU32(c.GP + 1780, c.A2);
  }
  c.V0 = a.ReadU32(c.GP + 2316);
  c.V0 = (int)c.V0 < (int)c.A2 ? 1u : 0u;
  if (c.V0 != 0) {
    a.WriteU32(c.GP + 2316, c.A2);
  }
  return;
}

        /// <summary>
        /// Returns (A0 + A1*8) remainder 128, truncated toward zero: a negative sum is biased by
        /// 127 before the shift. Examples: 5, 20 gives 165 - 128 = 37; -3, 0 gives 124 &gt;&gt; 7 =
        /// 0, so -3. A0 and A1 are left changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076B8C(CpuContext c, IMemory m) {
  c.A1 = c.A1 << 3;
  c.A0 = c.A0 + c.A1;
  c.V0 = c.A0;
  if ((int)c.A0 < 0) {
    c.V0 = c.A0 + 127;
  }
  c.V0 = (uint)((int)c.V0 >> 7);
  c.V0 = c.V0 << 7;
  c.V0 = c.A0 - c.V0;
  return;
}

        /// <summary>
        /// Returns the value stored for the key pair (A0, A1), or 0. A0, A2 and A3 step through the
        /// value, first-key and second-key arrays in lockstep, starting at the hash slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076BB0(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory)m;
  c.SP = c.SP - 32;
  a.WriteU32(c.SP + 16, c.S0);
  c.S0 = c.A0;
  a.WriteU32(c.SP + 20, c.S1);
  a.WriteU32(c.SP + 24, c.RA);
  c.S1 = c.A1;
  c.RA = 2147969996; // 0x80076BCC;
  func_80076B8C(c, m);
  c.T0 = c.V0;
  c.A1 = c.T0;
  c.T3 = 2148270080;
  c.T3 = c.T3 - 27788;
  c.V0 = c.T0 << 2;
  c.A3 = c.V0 + c.T3;
  c.T2 = 2148270080;
  c.T2 = c.T2 - 4704;
  c.A2 = c.V0 + c.T2;
  c.T1 = 2148204544;
  c.T1 = c.T1 + 872;
  c.A0 = c.V0 + c.T1;
  while (true) {
    Interrupts.Poll(c, m);
    c.V1 = a.ReadU32(c.A0);
    // A slot matches only if its value is nonzero and both keys are equal. An empty slot does not
    // stop the search, so a miss scans all 128 slots.
    if (c.V1 != 0) {
      c.V0 = a.ReadU32(c.A2);
      if (c.V0 == c.S0) {
        c.V0 = a.ReadU32(c.A3);
        if (c.V0 == c.S1) {
          c.A3 = c.A3 + 4;
          c.V0 = c.V1;
          break;
        }
      }
    }
    c.A3 = c.A3 + 4;
    c.A2 = c.A2 + 4;
    c.A1 = c.A1 + 1;
    c.V0 = (uint)((int)c.A1 < 128 ? 1 : 0);
    if (c.V0 != 0) {
      c.A0 = c.A0 + 4;
    } else {
      c.A0 = c.A0 + 4;
      c.A3 = c.T3;
      c.A2 = c.T2;
      c.A0 = c.T1;
      c.A1 = 0;
    }
    // Arriving back at the start slot means every slot has been checked without a match.
    if (c.A1 == c.T0) {
      c.V0 = 0;
      break;
    }
    c.V0 = 0;
  }
  c.RA = a.ReadU32(c.SP + 24);
  c.S1 = a.ReadU32(c.SP + 20);
  c.S0 = a.ReadU32(c.SP + 16);
  c.SP = c.SP + 32;
  return;
}

        /// <summary>
        /// Stores value A2 under keys (A0, A1) in the first slot whose value word is zero. A zero
        /// value leaves its slot looking empty. Duplicate keys are not checked, and a full table
        /// returns without writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80076C7C(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory)m;
  c.SP = c.SP - 32;
  a.WriteU32(c.SP + 16, c.S0);
  c.S0 = c.A0;
  a.WriteU32(c.SP + 20, c.S1);
  c.S1 = c.A1;
  a.WriteU32(c.SP + 24, c.S2);
  a.WriteU32(c.SP + 28, c.RA);
  c.S2 = c.A2;
  c.RA = 2147970208; // 0x80076CA0;
  func_80076B8C(c, m);
  c.A3 = c.V0;
  c.A0 = c.A3;
  c.T2 = 2148270080;
  c.T2 = c.T2 - 27788;
  c.V0 = c.A3 << 2;
  c.A2 = c.V0 + c.T2;
  c.T1 = 2148270080;
  c.T1 = c.T1 - 4704;
  c.A1 = c.V0 + c.T1;
  c.T0 = 2148204544;
  c.T0 = c.T0 + 872;
  c.V1 = c.V0 + c.T0;
  do {
    Interrupts.Poll(c, m);
    c.V0 = a.ReadU32(c.V1);
    if (c.V0 != 0) {
      c.A0 = c.A0 + 1;
    } else {
      c.A0 = c.A0 + 1;
      // All three words go to the same index, which is the layout func_80076BB0 relies on.
      a.WriteU32(c.V1, c.S2);
      a.WriteU32(c.A1, c.S0);
      a.WriteU32(c.A2, c.S1);
      break;
    }
    c.A2 = c.A2 + 4;
    c.A1 = c.A1 + 4;
    c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
    if (c.V0 != 0) {
      c.V1 = c.V1 + 4;
    } else {
      c.V1 = c.V1 + 4;
      c.A2 = c.T2;
      c.A1 = c.T1;
      c.V1 = c.T0;
      c.A0 = 0;
    }
  } while (c.A0 != c.A3);
  c.RA = a.ReadU32(c.SP + 28);
  c.S2 = a.ReadU32(c.SP + 24);
  c.S1 = a.ReadU32(c.SP + 20);
  c.S0 = a.ReadU32(c.SP + 16);
  c.SP = c.SP + 32;
  return;
}

    }
}
