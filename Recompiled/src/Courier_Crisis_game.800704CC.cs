/*
 * Runs a per-call step for the object at +12 of the A2 argument; the low two bits of the object's
 * +128 word pick the work. State 0 counts down a halfword timer at +160 while func_80013B64
 * reports a value under 600, and falls into the list pass at L1 once the timer has run out. State
 * 2 fills the +124 structure's +92/+96 pair if bit 0 of that structure's +8 word is set, and
 * states 1 and 3 change nothing. The list pass walks a chain of 52-byte nodes, removes the 21st
 * node of type 1026, and then also fills the +92/+96 pair. func_80070414 and func_80070464 read
 * back the +96 object and clear +92 on the record they receive in A1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800704CC(CpuContext c, IMemory m)
    {
      PSMemory a = (PSMemory)m;
      c.SP = c.SP - 40;
      // RA, S1 and S0 are saved in the 40-byte frame and reloaded at L3, so every exit must pass
      // through L3.
      a.WriteU32(c.SP + 32, c.RA);
      a.WriteU32(c.SP + 28, c.S1);
      a.WriteU32(c.SP + 24, c.S0);
      c.S0 = a.ReadU32(c.A2 + 12);
      c.V0 = a.ReadU32(c.S0 + 128);
      c.S1 = a.ReadU32(c.S0 + 124);
      // Only bits 0-1 of +128 matter: 1 returns at once, 0 runs the check below, 2 jumps to L0 and
      // 3 jumps to L3. For example, +128 = 6 selects state 2.
      c.V1 = c.V0 & 3;
      c.V0 = 1;
      if (c.V1 == c.V0)
        {
          c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
        }
      else
        {
          c.V0 = ((int)c.V1 < 2 ? 1u : 0u);
          if (c.V0 != 0)
            {
              if (c.V1 != 0)
                {
                  goto L1;
                }
            }
          else
            {
              c.V0 = 2;
              if (c.V1 == c.V0)
                {
                  c.V0 = 3;
                  goto L0;
                }
              c.V0 = 3;
              if (c.V1 != c.V0)
                {
                  goto L1;
                }
              goto L3;
            }
          // State 0 calls func_80013B64 with the object's +64 and +72 words and the globals at
          // 2148270080-1932 and -1924. Its V0 is then compared with 600 as a signed value.
          c.A0 = a.ReadU32(c.S0 + 64);
          c.A1 = a.ReadU32(c.S0 + 72);
          c.A2 = (uint)(2148270080);
          c.A2 = a.ReadU32(c.A2 - 1932);
          c.A3 = (uint)(2148270080);
          c.A3 = a.ReadU32(c.A3 - 1924);
          c.RA = 2147943760;
          func_80013B64(c, m);
          c.V0 = ((int)c.V0 < 600 ? 1u : 0u);
          if (c.V0 != 0)
            {
              // The signed halfword at +160 is decremented on each call whose result is under 600,
              // and a value of 0 or less sends the call to L1 instead. For example, a count of 2
              // becomes 1, then 0, and the third such call reaches L1.
              c.V0 = (uint)(short)a.ReadU16(c.S0 + 160);
              if ((int)c.V0 <= 0)
                {
                  c.V1 = c.V0;
                  goto L1;
                }
              c.V1 = c.V0;
              c.V0 = c.V1 - 1;
              a.WriteU16(c.S0 + 160, (ushort)c.V0);
              goto L3;
            }
          // A result of 600 or more resets the countdown to 0, so the next call that sees a result
          // under 600 goes straight to L1.
          a.WriteU16(c.S0 + 160, 0);
          goto L3;
        L0:
            c.V0 = a.ReadU32(c.S1 + 8);
            c.V0 = c.V0 & 1;
          if (c.V0 == 0)
            {
              goto L3;
            }
          c.V0 = (uint)(2147942400 + 1124);
          a.WriteU32(c.S1 + 92, c.V0);
          a.WriteU32(c.S1 + 96, c.S0);
          a.WriteU32(c.S1 + 108, 0);
          goto L3;
        L1:
            c.V0 = (uint)(2148139008);
            c.V0 = a.ReadU32(c.V0 + 3500);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 102);
            c.V0 = a.ReadU32(c.V0 + 68);
            // The compare is unsigned, so a negative index fails as well. A failing index is
            // replaced by the low half of the global at +6156.
            c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
          if (c.V1 == 0)
            {
              c.V0 = (uint)(2148139008);
              c.V0 = a.ReadU32(c.V0 + 6156);
              a.WriteU16(c.S0 + 102, (ushort)c.V0);
            }
          c.V1 = (uint)(2148139008);
          c.V1 = a.ReadU32(c.V1 + 3500);
          c.V0 = (uint)(short)a.ReadU16(c.S0 + 102);
          c.V1 = a.ReadU32(c.V1 + 72);
          c.V0 = c.V0 << 4;
          c.V0 = c.V0 + c.V1;
          // Halfword +10 of the entry is a list head, and a value above 32767 means the list is
          // empty. Otherwise the node address is the global at +5260 plus index*52 (3x, x4, +x, x4
          // gives 52x). For example, index 3 is byte 156.
          c.A0 = a.ReadU16(c.V0 + 10);
          c.V0 = 32767;
          c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
          if (c.V0 != 0)
            {
              c.A1 = 0;
            }
          else
            {
              c.A1 = 0;
              c.V0 = c.A0 << 1;
              c.V0 = c.V0 + c.A0;
              c.V1 = (uint)(2148139008);
              c.V1 = a.ReadU32(c.V1 + 5260);
              c.V0 = c.V0 << 2;
              c.V0 = c.V0 + c.A0;
              c.V0 = c.V0 << 2;
              c.A1 = c.V1 + c.V0;
            }
          // A3 keeps the previous node (0 at the head) and A2 counts the matches, so the unlink
          // step knows which link to patch.
          c.A3 = 0;
          if (c.A1 == 0)
            {
              c.A2 = 0;
            }
          else
            {
              c.A2 = 0;
              do
                {
                  RecompOne.Runtime.Interrupts.Poll(c, m);
                  // The low 12 bits of a node's +2 halfword hold its type, and only type 1026 is
                  // counted.
                  c.V0 = a.ReadU16(c.A1 + 2);
                  c.V1 = 1026;
                  c.V0 = c.V0 & 4095;
                  if (c.V0 == c.V1)
                    {
                      c.A2 = c.A2 + 1;
                      // On the 21st match, the node's next index (its +0 halfword) is copied into
                      // the previous node's +0, or into the entry's head at +10 if there is no
                      // previous node. func_80014338 then receives the unlinked node and the walk
                      // stops. With 20 or fewer matches, no node is removed.
                      c.V0 = ((int)c.A2 < 21 ? 1u : 0u);
                      if (c.V0 == 0)
                        {
                          if (c.A3 != 0)
                            {
                              c.V0 = a.ReadU16(c.A1);
                              a.WriteU16(c.A3, (ushort)c.V0);
                            }
                          else
                            {
                              c.V1 = (uint)(2148139008);
                              c.V1 = a.ReadU32(c.V1 + 3500);
                              c.V0 = (uint)(short)a.ReadU16(c.S0 + 102);
                              c.V1 = a.ReadU32(c.V1 + 72);
                              c.A0 = a.ReadU16(c.A1);
                              c.V0 = c.V0 << 4;
                              c.V0 = c.V0 + c.V1;
                              a.WriteU16(c.V0 + 10, (ushort)c.A0);
                            }
                          c.A0 = c.A1;
                          c.RA = 2147944084;
                          func_80014338(c, m);
                          break;
                        }
                    }
                  // To advance, the node's +0 halfword gives the next index, using the same 32767
                  // end marker and 52-byte stride as the head.
                  c.A0 = a.ReadU16(c.A1);
                  c.V0 = 32767;
                  c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                  if (c.V0 != 0)
                    {
                      c.A3 = c.A1;
                    }
                  else
                    {
                      c.A3 = c.A1;
                      c.V0 = c.A0 << 1;
                      c.V0 = c.V0 + c.A0;
                      c.V1 = (uint)(2148139008);
                      c.V1 = a.ReadU32(c.V1 + 5260);
                      c.V0 = c.V0 << 2;
                      c.V0 = c.V0 + c.A0;
                      c.V0 = c.V0 << 2;
                      c.A0 = c.V1 + c.V0;
                      goto L2;
                    }
                  c.A0 = 0;
                L2:
                    c.A1 = c.A0;
                } while (c.A1 != 0);
            }
          // After the walk, or at once for an empty list, the +124 structure gets a fixed word at
          // +92 and the object at +96, and the object's +136 word is cleared.
          c.V0 = (uint)(2147942400 + 1044);
          a.WriteU32(c.S1 + 92, c.V0);
          a.WriteU32(c.S1 + 96, c.S0);
          a.WriteU32(c.S0 + 136, 0);
        }
    L3:
        c.RA = a.ReadU32(c.SP + 32);
      c.S1 = a.ReadU32(c.SP + 28);
      c.S0 = a.ReadU32(c.SP + 24);
      c.SP = c.SP + 40;
    }
}
