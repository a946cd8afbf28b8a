/*
 * Moves three linked structures by per-step offsets held in the A2 structure (S1): the A1
 * structure's (S2) words at +20/+24/+28 and the A0 structure's (S0) halfwords. First it compares a
 * value from func_8004B994 with one from func_8006DFC0. If the first is lower, their difference is
 * pushed out of every coordinate. When S1's +32 word is positive and the first value is below the
 * second plus +32, the routine either returns early with V0 = 1 or rescales the offsets before
 * applying them. Every other exit returns V0 = 0; func_80070A68 tests this value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80070718(CpuContext c, IMemory m)
    {
      PSMemory a = (PSMemory)m;
      // S0-S3 and RA are kept in the 48-byte frame and reloaded at L0 on both exits.
      c.SP = c.SP - 48;
      a.WriteU32(c.SP + 32, c.S2);
      c.S2 = c.A1;
      a.WriteU32(c.SP + 28, c.S1);
      c.S1 = c.A2;
      a.WriteU32(c.SP + 40, c.RA);
      a.WriteU32(c.SP + 36, c.S3);
      a.WriteU32(c.SP + 24, c.S0);
      c.A1 = a.ReadU32(c.S1 + 44);
      c.A2 = a.ReadU32(c.S1 + 48);
      c.S0 = c.A0;
      c.A0 = c.S2;
      c.A3 = 0;
      // func_8006E0C8 gets the A0 structure as its fifth argument in the stack slot at SP+16, S2
      // in A0, S1's +44 and +48 words shifted arithmetically right by 4 in A1 and A2, and 0 in A3.
      a.WriteU32(c.SP + 16, c.S0);
      c.A1 = (uint)((int)c.A1 >> 4);
      c.A2 = (uint)((int)c.A2 >> 4);
      c.RA = 2147944284;
      func_8006E0C8(c, m);
      c.A1 = a.ReadU32(c.S2 + 20);
      c.A2 = a.ReadU32(c.S2 + 28);
      c.A0 = (uint)(2148139008);
      c.A0 = a.ReadU16(c.A0 + 6156);
      // func_8004B994 gets the low half of the global at 2148139008+6156, plus S2's +20 and +28
      // words moved into their upper 16 bits. S3 holds its result through the next call.
      c.A1 = c.A1 << 16;
      c.A2 = c.A2 << 16;
      c.RA = 2147944312;
      func_8004B994(c, m);
      c.A0 = c.S2;
      c.A1 = c.S0;
      c.S3 = c.V0;
      c.RA = 2147944328;
      func_8006DFC0(c, m);
      // A2 now holds the func_8006DFC0 result. The block below runs only when S1's +32 word is
      // positive and S3 < A2 + that word, compared signed.
      c.V1 = a.ReadU32(c.S1 + 32);
      if ((int)c.V1 <= 0)
        {
          c.A2 = c.V0;
        }
      else
        {
          c.A2 = c.V0;
          c.V0 = c.A2 + c.V1;
          c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
          if (c.V0 == 0)
            {
              c.V1 = 65535;
            }
          else
            {
              c.V1 = 65535;
              // The routine returns early with V0 = 1, skipping every coordinate update, when both
              // |+28| and |+36| are at most 65535. A larger magnitude in either goes on to
              // rescaling; for example, +28 = -70000 gives 70000.
              c.V0 = a.ReadU32(c.S1 + 28);
              if ((int)c.V0 < 0)
                {
                  c.V0 = 0 - c.V0;
                }
              c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
              if (c.V0 == 0)
                {
                  c.V0 = a.ReadU32(c.S1 + 36);
                  if ((int)c.V0 < 0)
                    {
                      c.V0 = 0 - c.V0;
                    }
                  c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                  if (c.V0 == 0)
                    {
                      c.V0 = 1;
                      goto L0;
                    }
                  c.V0 = 1;
                }
              // +28 becomes +28 * (global +5084 & 7) / 8, rounded toward zero by adding 7 to a
              // negative product before the shift by 3. Only the low 32 bits of the product (LO)
              // are used. For example, 100 with factor 5 gives 500 >> 3 = 62, and -100 gives
              // (-500+7) >> 3 = -62.
              c.V0 = (uint)(2148139008);
              c.V0 = a.ReadU32(c.V0 + 5084);
              c.V1 = a.ReadU32(c.S1 + 28);
              c.V0 = c.V0 & 7;
              long product = (long)(int)c.V1 * (long)(int)c.V0;
              c.LO = (uint)(product);
              c.HI = (uint)(product >> 32);
              c.A0 = c.LO;
              if ((int)c.A0 < 0)
                {
                  c.A0 = c.A0 + 7;
                }
              c.V0 = (uint)(2148139008);
              c.V0 = a.ReadU32(c.V0 + 5084);
              // +36 is scaled the same way, using bits 3-5 of the same global as its factor.
              c.V1 = a.ReadU32(c.S1 + 36);
              c.V0 = (uint)((int)c.V0 >> 3);
              c.V0 = c.V0 & 7;
              long product2 = (long)(int)c.V1 * (long)(int)c.V0;
              c.LO = (uint)(product2);
              c.HI = (uint)(product2 >> 32);
              c.V0 = a.ReadU32(c.S1 + 32);
              c.V1 = (uint)((int)c.A0 >> 3);
              a.WriteU32(c.S1 + 28, c.V1);
              // +32 is negated and halved toward zero by adding the sign bit before the arithmetic
              // shift. For example, 10 gives -5 and 11 gives -5.
              c.V0 = 0 - c.V0;
              c.V1 = c.V0 >> 31;
              c.V0 = c.V0 + c.V1;
              c.V0 = (uint)((int)c.V0 >> 1);
              c.A1 = c.LO;
              if ((int)c.A1 >= 0)
                {
                  a.WriteU32(c.S1 + 32, c.V0);
                }
              else
                {
                  a.WriteU32(c.S1 + 32, c.V0);
                  c.A1 = c.A1 + 7;
                }
              // Nonzero +44 and +48 words are XORed with 16383, which flips their low 14 bits.
              // Zero values are left at 0.
              c.V1 = a.ReadU32(c.S1 + 44);
              c.V0 = (uint)((int)c.A1 >> 3);
              if (c.V1 == 0)
                {
                  a.WriteU32(c.S1 + 36, c.V0);
                }
              else
                {
                  a.WriteU32(c.S1 + 36, c.V0);
                  c.V0 = c.V1 ^ 16383;
                  a.WriteU32(c.S1 + 44, c.V0);
                }
              c.V0 = a.ReadU32(c.S1 + 48);
              if (c.V0 == 0)
                {
                  c.V0 = c.V0 ^ 16383;
                }
              else
                {
                  c.V0 = c.V0 ^ 16383;
                  a.WriteU32(c.S1 + 48, c.V0);
                }
            }
        }
      // When the func_8004B994 value is below the func_8006DFC0 value, the difference >> 16 is
      // subtracted from S2's three words and from S0's halfwords at +6, +14, +30, +22 and +10. For
      // example, a gap of 196608 subtracts 3.
      c.V0 = (uint)((int)c.S3 < (int)c.A2 ? 1 : 0);
      if (c.V0 == 0)
        {
          c.V0 = c.A2 - c.S3;
        }
      else
        {
          c.V0 = c.A2 - c.S3;
          c.V1 = a.ReadU32(c.S2 + 20);
          c.A0 = a.ReadU32(c.S2 + 24);
          c.A1 = a.ReadU32(c.S2 + 28);
          c.V0 = (uint)((int)c.V0 >> 16);
          c.V1 = c.V1 - c.V0;
          c.A0 = c.A0 - c.V0;
          c.A1 = c.A1 - c.V0;
          a.WriteU32(c.S2 + 20, c.V1);
          a.WriteU32(c.S2 + 24, c.A0);
          a.WriteU32(c.S2 + 28, c.A1);
          c.V1 = a.ReadU16(c.S0 + 6);
          c.A0 = a.ReadU16(c.S0 + 14);
          c.A1 = a.ReadU16(c.S0 + 30);
          c.A2 = a.ReadU16(c.S0 + 22);
          c.A3 = a.ReadU16(c.S0 + 10);
          c.V1 = c.V1 - c.V0;
          c.A0 = c.A0 - c.V0;
          c.A1 = c.A1 - c.V0;
          c.A2 = c.A2 - c.V0;
          c.A3 = c.A3 - c.V0;
          a.WriteU16(c.S0 + 6, (ushort)c.V1);
          a.WriteU16(c.S0 + 14, (ushort)c.A0);
          a.WriteU16(c.S0 + 30, (ushort)c.A1);
          a.WriteU16(c.S0 + 22, (ushort)c.A2);
          a.WriteU16(c.S0 + 10, (ushort)c.A3);
        }
      // The offsets are the signed halfwords at S1+30, +34 and +38. They overlap the +28, +32 and
      // +36 words, so they must be read after the rescaling above. Each one is added to one of
      // S2's +20/+24/+28 words.
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 30);
      c.V0 = a.ReadU32(c.S2 + 20);
      c.V0 = c.V0 + c.V1;
      a.WriteU32(c.S2 + 20, c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 34);
      c.V0 = a.ReadU32(c.S2 + 24);
      c.V0 = c.V0 + c.V1;
      a.WriteU32(c.S2 + 24, c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 38);
      c.V0 = a.ReadU32(c.S2 + 28);
      c.V0 = c.V0 + c.V1;
      a.WriteU32(c.S2 + 28, c.V0);
      // The +30 offset also goes to S0's halfwords at +4, +12, +28 and +20. The +34 offset goes to
      // +6, +14, +30, +22 and +10, and the +38 offset to +8, +16, +32 and +24. Each halfword sum
      // wraps at 16 bits.
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 30);
      c.V0 = a.ReadU16(c.S0 + 4);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 4, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 30);
      c.V0 = a.ReadU16(c.S0 + 12);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 12, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 30);
      c.V0 = a.ReadU16(c.S0 + 28);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 28, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 30);
      c.V0 = a.ReadU16(c.S0 + 20);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 20, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 34);
      c.V0 = a.ReadU16(c.S0 + 6);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 6, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 34);
      c.V0 = a.ReadU16(c.S0 + 14);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 14, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 34);
      c.V0 = a.ReadU16(c.S0 + 30);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 30, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 34);
      c.V0 = a.ReadU16(c.S0 + 22);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 22, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 34);
      c.V0 = a.ReadU16(c.S0 + 10);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 10, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 38);
      c.V0 = a.ReadU16(c.S0 + 8);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 8, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 38);
      c.V0 = a.ReadU16(c.S0 + 16);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 16, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 38);
      c.V0 = a.ReadU16(c.S0 + 32);
      c.V0 = c.V0 + c.V1;
      a.WriteU16(c.S0 + 32, (ushort)c.V0);
      c.V1 = (uint)(short)a.ReadU16(c.S1 + 38);
      c.V0 = a.ReadU16(c.S0 + 24);
      c.V0 = c.V0 + c.V1;
      // Last, the global at 2148139008+6484 shifted left by 17 is added to S1's +32 word, and V0 =
      // 0. For example, a global of 1 adds 131072.
      c.V1 = (uint)(2148139008);
      c.V1 = a.ReadU32(c.V1 + 6484);
      a.WriteU16(c.S0 + 24, (ushort)c.V0);
      c.A0 = a.ReadU32(c.S1 + 32);
      c.V0 = 0;
      c.V1 = c.V1 << 17;
      c.A0 = c.A0 + c.V1;
      a.WriteU32(c.S1 + 32, c.A0);
    L0:
        c.RA = a.ReadU32(c.SP + 40);
      c.S3 = a.ReadU32(c.SP + 36);
      c.S2 = a.ReadU32(c.SP + 32);
      c.S1 = a.ReadU32(c.SP + 28);
      c.S0 = a.ReadU32(c.SP + 24);
      c.SP = c.SP + 48;
    }
}
