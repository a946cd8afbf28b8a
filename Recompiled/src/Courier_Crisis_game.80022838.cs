/*
 * Projects the four corners of a quad to screen space and decides whether and how it is drawn.
 * Each corner's two source words at A1+4, +12, +20 and +28 go through the GTE. The result is kept
 * in a work buffer whose address sits at GP+136. Screen x,y come from Rtps, or from a manual
 * x*256/z projection with clamping when depth is under 128. Corners behind the camera or clamped
 * set bits of a 4-bit mask that picks a jump-table handler, which rejects the quad or slides those
 * corners' screen points along an edge to depth 128. The return value is the largest
 * quarter-depth, and a facing value from NCLIP may be left at A2.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;

public static partial class Courier_Crisis_game {

  /// <summary>
  /// Work-buffer layout: corners 0 to 3 occupy eight-byte records at +0, +8, +16 and +24, each
  /// holding x and y halves and a depth word whose low half is read as a signed short. Screen x,y
  /// for corner k sit at +96+4k and +98+4k. Outputs: the word at A2 gets -1 on rejection, otherwise
  /// 1 or the NCLIP value. The word at A3 is set to 0. V0 is 0 on rejection, otherwise the largest
  /// depth divided by four.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_80022838(CpuContext c, IMemory m) {
    // The cast throws InvalidCastException unless the memory object passed in is a PSMemory, so
    // every call needs that concrete type.
    PSMemory psMemory = (PSMemory)m;
    // Holds each signed 64-bit product so its low and high 32 bits can be split into LO and HI, as
    // a MIPS mult leaves them.
    long tmp;
    // A 16-byte frame saves S0, S1 and S2. This method uses them for corner depths and a buffer
    // pointer, and restores them at L_Epilogue.
    c.SP = c.SP - 16;
    // T8 collects the clip mask: bit 0 for corner 3, bit 1 for corner 2, bit 2 for corner 1, bit 3
    // for corner 0. A bit is set when that corner's depth is zero or negative, or when its manual
    // projection had to be clamped.
    c.T8 = 0;
    // Corner 3 is handled first. Its source words at A1+28 and A1+32 are loaded into GTE vector 0,
    // which both MvmvaOp and the later Rtps read.
    c.V0 = c.A1 + 28;
    psMemory.WriteU32(c.SP + 8, c.S2);
    psMemory.WriteU32(c.SP + 4, c.S1);
    psMemory.WriteU32(c.SP + 0, c.S0);
    c.T4 = c.V0;
    uint val = psMemory.ReadU32(c.T4 + 0);
    Gte.Write(0x0, val);
    uint val2 = psMemory.ReadU32(c.T4 + 4);
    Gte.Write(0x1, val2);
    // MvmvaOp transforms vector 0 with the matrix and options these arguments select. The three
    // results come back in MAC1 to MAC3, GTE registers 0x19 to 0x1B.
    Gte.MvmvaOp(0xC, false, 0, 0, 0);
    c.V0 = psMemory.ReadU32(c.GP + 136);
    c.V0 = c.V0 + 24;
    // Only the low 16 bits of MAC1 survive. MAC2 is shifted into the upper half, so x and y land
    // in one word at buffer+24. MAC3 is stored whole at buffer+28.
    c.T4 = Gte.Read(0x19);
    c.T4 &= 0xFFFF;
    c.T5 = Gte.Read(0x1A);
    c.T5 <<= 16;
    uint val3 = Gte.Read(0x1B);
    psMemory.WriteU32(c.V0 + 4, val3);
    c.T4 = (uint)c.T4 + (uint)c.T5;
    psMemory.WriteU32(c.V0 + 0, c.T4);
    c.T1 = psMemory.ReadU32(c.GP + 136);
    // The depth is read back as a signed 16-bit value and then sign-extended, so values of 32768
    // or more in the stored word's low half count as negative.
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T1 + 28);
    // Depths of 128 and up take the Rtps branch below. Smaller ones are projected here by hand,
    // and depth 0 or less is flagged without writing any screen point.
    c.V0 = (uint)((int)c.A0 < 0x80 ? 1 : 0);
    if (c.V0 != 0) {
      // Depth zero or negative: bit 0 of the mask is set, and the screen slot at buffer+108 is
      // left as it was. Control jumps straight to the next corner.
      if ((int)c.A0 > 0) {
        c.T3 = 0;
      } else {
        c.T3 = 0;
        c.T8 = 1;
        goto L_Corner3Done;
      }
      // The shift-and-subtract chain computes 864*z: 8z-z=7z, times 4 is 28z, minus z is 27z,
      // times 32 is 864z. After the divide by 256 below, T4 = 3.375*z. For z=64: 55296 >> 8 = 216.
      c.V0 = c.A0 << 3;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 2;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 5;
      c.T0 = psMemory.ReadU16(c.T1 + 24);
      c.T5 = psMemory.ReadU16(c.T1 + 26);
      // Adding 255 before the arithmetic shift makes a negative value round toward zero, as signed
      // division by 256 would. T2 gets the address of the y half of this corner's screen slot
      // either way.
      if ((int)c.V0 >= 0) {
        c.T2 = (uint)((uint)c.T1 + 108);
      } else {
        c.T2 = (uint)((uint)c.T1 + 108);
        c.V0 += 255;
      }
      c.T4 = (uint)((int)c.V0 >> 8);
      // The numerator is 2^24, so LO becomes 2^24/z. Multiplying x by it and keeping bits 16 and
      // up yields x*256/z.
      c.V1 = 0x1000000;
      c.V0 = (c.T0 & 0xFFFF) << 16;
      // The x half is sign-extended from 16 bits, and its absolute value is compared against the
      // threshold T4.
      c.T0 = (uint)((int)c.V0 >> 16);
      if ((int)c.T0 >= 0) {
        c.V0 = c.T0;
      } else {
        c.V0 = c.T0;
        c.V0 = (uint)(0-(int)c.V0);
      }
      c.V0 = (uint)((int)c.T4 < (int)c.V0 ? 1 : 0);
      // This is a guarded signed divide. A zero divisor leaves LO and HI untouched and calls
      // Bios.Break, and INT_MIN / -1 gives 0x80000000 and also breaks. Here z is between 1 and
      // 127, so neither case occurs.
      if ((uint)(int)c.A0 != 0) {
        if ((uint)(int)c.V1 == 0x80000000 && (uint)(int)c.A0 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V1 / (int)(int)c.A0);
          c.HI = (uint)((int)c.V1 % (int)(int)c.A0);
        }
      }
      if ((uint)(int)c.A0 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.A0 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V1 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A0 = (uint)c.LO;
      // In range, x*(2^24/z) >> 16 + 160 gives screen x. For z=64 and x=100: 262144*100 =
      // 26214400, shifted right by 16 = 400, plus 160 = 560. Because |x| is at most 3.375z, the
      // product stays below about 5.7e7 and fits in 32 bits.
      if (c.V0 == 0) {
        tmp = (long)(int)c.T0 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
      } else {
        tmp = (long)(int)c.T0 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        // Beyond the threshold the projected offset would exceed 864 pixels. The corner is flagged
        // and its screen x pinned to +1023 (0x3FF) or -1023 (0xFFFFFC01) by the sign of x.
        c.HI = (uint)(tmp >> 32);
        if ((int)c.T0 >= 0) {
          c.T3 = 1;
        } else {
          c.T3 = 1;
          c.V0 = 0xFFFFFC01;
          goto L_Corner3XDone;
        }
        c.V0 = 0x3FF;
        goto L_Corner3XDone;
      }
      c.S2 = (uint)c.LO;
      c.V0 = (uint)((int)c.S2 >> 16);
      c.V0 = c.V0 + 160;
      L_Corner3XDone:
      psMemory.WriteU16(c.T1 + 108, (ushort)c.V0);
      // Y gets the same treatment with the same threshold T4 and the same +160 offset. Its result
      // goes to buffer+110, and a clamp ORs into T3.
      c.V0 = (c.T5 & 0xFFFF) << 16;
      c.V1 = (uint)((int)c.V0 >> 16);
      if ((int)c.V1 >= 0) {
        c.V0 = (uint)c.V1;
      } else {
        c.V0 = (uint)c.V1;
        c.V0 = (uint)(0-(int)c.V0);
      }
      c.V0 = (uint)((int)c.T4 < (int)c.V0 ? 1 : 0);
      if (c.V0 == 0) {
        tmp = (long)(int)c.V1 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
      } else {
        tmp = (long)(int)c.V1 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        if ((int)c.V1 >= 0) {
          c.T3 = (uint)((uint)c.T3 | 0x1);
        } else {
          c.T3 = (uint)((uint)c.T3 | 0x1);
          c.V0 = 0xFFFFFC01;
          goto L_Corner3YDone;
        }
        c.V0 = 0x3FF;
        goto L_Corner3YDone;
      }
      c.S2 = (uint)c.LO;
      c.V0 = (uint)((int)c.S2 >> 16);
      c.V0 = c.V0 + 160;
      L_Corner3YDone:
      psMemory.WriteU16(c.T2 + 2, (ushort)c.V0);
      // T3 is 1 if either axis was clamped, and it is merged into mask bit 0.
      c.T8 = (uint)((uint)c.T8 | (uint)c.T3);
    } else {
      // At depth 128 or more, Rtps projects vector 0 loaded above. SXY2 (GTE register 0xE) holds x
      // and y packed, so a single word store fills buffer+108 and +110.
      Gte.Rtps(0xC, false);
      c.V0 = psMemory.ReadU32(c.GP + 136);
      c.V0 = c.V0 + 108;
      c.T4 = (uint)(c.V0);
      uint val4 = Gte.Read(0xE);
      psMemory.WriteU32(c.T4 + 0, val4);
    }
    L_Corner3Done:
    c.V0 = c.A1 + 20;
    c.T4 = (uint)(c.V0);
    uint val5 = psMemory.ReadU32(c.T4 + 0);
    Gte.Write(0x0, val5);
    uint val6 = psMemory.ReadU32(c.T4 + 4);
    Gte.Write(0x1, val6);
    c.V0 = psMemory.ReadU32(c.GP + 136);
    // Negative depths get 3 added before the shift so the quarter rounds toward zero. For example,
    // -5 becomes -2 >> 2 = -1, matching signed division.
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.V0 + 28);
    if ((int)c.V1 >= 0) {
      c.S0 = (uint)((int)c.V1 >> 2);
    } else {
      c.S0 = (uint)((int)c.V1 >> 2);
      c.V1 += 3;
      c.S0 = (uint)((int)c.V1 >> 2);
    }
    Gte.MvmvaOp(0xC, false, 0, 0, 0);
    // V0 still holds the buffer address read just above, so adding 16 aims the stores at corner
    // 2's record.
    c.V0 = c.V0 + 16;
    c.T4 = Gte.Read(0x19);
    c.T4 &= 0xFFFF;
    c.T5 = Gte.Read(0x1A);
    c.T5 <<= 16;
    uint val7 = Gte.Read(0x1B);
    psMemory.WriteU32(c.V0 + 4, val7);
    c.T4 = (uint)c.T4 + (uint)c.T5;
    psMemory.WriteU32(c.V0 + 0, c.T4);
    c.T1 = psMemory.ReadU32(c.GP + 136);
    // Corner 2's depth at buffer+20 goes through the same near-plane test and manual projection.
    // Its screen point goes to +104 and +106, and its flag goes to mask bit 1.
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T1 + 20);
    c.V0 = (uint)((int)c.A0 < 0x80 ? 1 : 0);
    if (c.V0 != 0) {
      if ((int)c.A0 > 0) {
        c.T3 = (uint)0;
      } else {
        c.T3 = (uint)0;
        // Corner 2 at depth 0 or less sets bit 1 directly and skips projection.
        c.T8 = (uint)((uint)c.T8 | 0x2);
        goto L_Corner2Done;
      }
      c.V0 = c.A0 << 3;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 2;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 5;
      c.T0 = psMemory.ReadU16(c.T1 + 16);
      c.T5 = psMemory.ReadU16(c.T1 + 18);
      if ((int)c.V0 >= 0) {
        c.T2 = (uint)((uint)c.T1 + 104);
      } else {
        c.T2 = (uint)((uint)c.T1 + 104);
        c.V0 += 255;
      }
      c.T4 = (uint)((int)c.V0 >> 8);
      c.V1 = 0x1000000;
      c.V0 = (c.T0 & 0xFFFF) << 16;
      c.T0 = (uint)((int)c.V0 >> 16);
      if ((int)c.T0 >= 0) {
        c.V0 = c.T0;
      } else {
        c.V0 = c.T0;
        c.V0 = (uint)(0-(int)c.V0);
      }
      c.V0 = (uint)((int)c.T4 < (int)c.V0 ? 1 : 0);
      if ((uint)(int)c.A0 != 0) {
        if ((uint)(int)c.V1 == 0x80000000 && (uint)(int)c.A0 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V1 / (int)(int)c.A0);
          c.HI = (uint)((int)c.V1 % (int)(int)c.A0);
        }
      }
      if ((uint)(int)c.A0 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.A0 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V1 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A0 = (uint)c.LO;
      if (c.V0 == 0) {
        tmp = (long)(int)c.T0 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
      } else {
        tmp = (long)(int)c.T0 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        if ((int)c.T0 >= 0) {
          c.T3 = (uint)((uint)c.T3 | 0x1);
        } else {
          c.T3 = (uint)((uint)c.T3 | 0x1);
          c.V0 = 0xFFFFFC01;
          goto L_Corner2XDone;
        }
        c.V0 = 0x3FF;
        goto L_Corner2XDone;
      }
      c.S2 = (uint)c.LO;
      c.V0 = (uint)((int)c.S2 >> 16);
      c.V0 = c.V0 + 160;
      L_Corner2XDone:
      psMemory.WriteU16(c.T1 + 104, (ushort)c.V0);
      c.V0 = (c.T5 & 0xFFFF) << 16;
      c.V1 = (uint)((int)c.V0 >> 16);
      if ((int)c.V1 >= 0) {
        c.V0 = (uint)c.V1;
      } else {
        c.V0 = (uint)c.V1;
        c.V0 = (uint)(0-(int)c.V0);
      }
      c.V0 = (uint)((int)c.T4 < (int)c.V0 ? 1 : 0);
      if (c.V0 == 0) {
        tmp = (long)(int)c.V1 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
      } else {
        tmp = (long)(int)c.V1 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        if ((int)c.V1 >= 0) {
          c.T3 = (uint)((uint)c.T3 | 0x1);
        } else {
          c.T3 = (uint)((uint)c.T3 | 0x1);
          c.V0 = 0xFFFFFC01;
          goto L_Corner2YDone;
        }
        c.V0 = 0x3FF;
        goto L_Corner2YDone;
      }
      c.S2 = (uint)c.LO;
      c.V0 = (uint)((int)c.S2 >> 16);
      c.V0 = c.V0 + 160;
      L_Corner2YDone:
      psMemory.WriteU16(c.T2 + 2, (ushort)c.V0);
      // The per-axis clamp flag is moved up into bit 1 before joining the mask.
      c.V0 = (uint)((int)c.T3 << 1);
      c.T8 = (uint)((uint)c.T8 | (uint)c.V0);
    } else {
      // The Rtps path for corner 2 writes the packed screen word to buffer+104.
      Gte.Rtps(0xC, false);
      c.V0 = psMemory.ReadU32(c.GP + 136);
      c.V0 = c.V0 + 104;
      c.T4 = (uint)(c.V0);
      uint val8 = Gte.Read(0xE);
      psMemory.WriteU32(c.T4 + 0, val8);
    }
    L_Corner2Done:
    c.V0 = c.A1 + 12;
    c.T4 = (uint)(c.V0);
    uint val9 = psMemory.ReadU32(c.T4 + 0);
    Gte.Write(0x0, val9);
    uint val10 = psMemory.ReadU32(c.T4 + 4);
    Gte.Write(0x1, val10);
    c.V0 = psMemory.ReadU32(c.GP + 136);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.V0 + 20);
    if ((int)c.V1 >= 0) {
      c.T9 = (uint)((int)c.V1 >> 2);
    } else {
      c.T9 = (uint)((int)c.V1 >> 2);
      c.V1 += 3;
      c.T9 = (uint)((int)c.V1 >> 2);
    }
    // Corner 1's transformed coordinates go to buffer+8 and +12. Its screen point goes to +100 and
    // +102, and its flag to mask bit 2.
    Gte.MvmvaOp(0xC, false, 0, 0, 0);
    c.V0 = c.V0 + 8;
    c.T4 = Gte.Read(0x19);
    c.T4 &= 0xFFFF;
    c.T5 = Gte.Read(0x1A);
    c.T5 <<= 16;
    uint val11 = Gte.Read(0x1B);
    psMemory.WriteU32(c.V0 + 4, val11);
    c.T4 = (uint)c.T4 + (uint)c.T5;
    psMemory.WriteU32(c.V0 + 0, c.T4);
    c.T1 = psMemory.ReadU32(c.GP + 136);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T1 + 12);
    c.V0 = (uint)((int)c.A0 < 0x80 ? 1 : 0);
    if (c.V0 != 0) {
      if ((int)c.A0 > 0) {
        c.T3 = (uint)0;
      } else {
        c.T3 = (uint)0;
        // Corner 1 at depth 0 or less sets bit 2 directly.
        c.T8 = (uint)((uint)c.T8 | 0x4);
        goto L_Corner1Done;
      }
      c.V0 = c.A0 << 3;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 2;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 5;
      c.T0 = psMemory.ReadU16(c.T1 + 8);
      c.T5 = psMemory.ReadU16(c.T1 + 10);
      if ((int)c.V0 >= 0) {
        c.T2 = (uint)((uint)c.T1 + 100);
      } else {
        c.T2 = (uint)((uint)c.T1 + 100);
        c.V0 += 255;
      }
      c.T4 = (uint)((int)c.V0 >> 8);
      c.V1 = 0x1000000;
      c.V0 = (c.T0 & 0xFFFF) << 16;
      c.T0 = (uint)((int)c.V0 >> 16);
      if ((int)c.T0 >= 0) {
        c.V0 = c.T0;
      } else {
        c.V0 = c.T0;
        c.V0 = (uint)(0-(int)c.V0);
      }
      c.V0 = (uint)((int)c.T4 < (int)c.V0 ? 1 : 0);
      if ((uint)(int)c.A0 != 0) {
        if ((uint)(int)c.V1 == 0x80000000 && (uint)(int)c.A0 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V1 / (int)(int)c.A0);
          c.HI = (uint)((int)c.V1 % (int)(int)c.A0);
        }
      }
      if ((uint)(int)c.A0 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.A0 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V1 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A0 = (uint)c.LO;
      if (c.V0 == 0) {
        tmp = (long)(int)c.T0 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
      } else {
        tmp = (long)(int)c.T0 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        if ((int)c.T0 >= 0) {
          c.T3 = 1;
        } else {
          c.T3 = 1;
          c.V0 = 0xFFFFFC01;
          goto L_Corner1XDone;
        }
        c.V0 = 0x3FF;
        goto L_Corner1XDone;
      }
      c.S2 = (uint)c.LO;
      c.V0 = (uint)((int)c.S2 >> 16);
      c.V0 = c.V0 + 160;
      L_Corner1XDone:
      psMemory.WriteU16(c.T1 + 100, (ushort)c.V0);
      c.V0 = (c.T5 & 0xFFFF) << 16;
      c.V1 = (uint)((int)c.V0 >> 16);
      if ((int)c.V1 >= 0) {
        c.V0 = (uint)c.V1;
      } else {
        c.V0 = (uint)c.V1;
        c.V0 = (uint)(0-(int)c.V0);
      }
      c.V0 = (uint)((int)c.T4 < (int)c.V0 ? 1 : 0);
      if (c.V0 == 0) {
        tmp = (long)(int)c.V1 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
      } else {
        tmp = (long)(int)c.V1 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        if ((int)c.V1 >= 0) {
          c.T3 = (uint)((uint)c.T3 | 0x1);
        } else {
          c.T3 = (uint)((uint)c.T3 | 0x1);
          c.V0 = 0xFFFFFC01;
          goto L_Corner1YDone;
        }
        c.V0 = 0x3FF;
        goto L_Corner1YDone;
      }
      c.S2 = (uint)c.LO;
      c.V0 = (uint)((int)c.S2 >> 16);
      c.V0 = c.V0 + 160;
      L_Corner1YDone:
      psMemory.WriteU16(c.T2 + 2, (ushort)c.V0);
      // The clamp flag for corner 1 becomes bit 2.
      c.V0 = (uint)((int)c.T3 << 2);
      c.T8 = (uint)((uint)c.T8 | (uint)c.V0);
    } else {
      // The Rtps path for corner 1 fills the packed slot at buffer+100.
      Gte.Rtps(0xC, false);
      c.V0 = psMemory.ReadU32(c.GP + 136);
      c.V0 = c.V0 + 100;
      c.T4 = (uint)(c.V0);
      uint val12 = Gte.Read(0xE);
      psMemory.WriteU32(c.T4 + 0, val12);
    }
    L_Corner1Done:
    c.V0 = c.A1 + 4;
    c.T4 = (uint)(c.V0);
    uint val13 = psMemory.ReadU32(c.T4 + 0);
    Gte.Write(0x0, val13);
    uint val14 = psMemory.ReadU32(c.T4 + 4);
    Gte.Write(0x1, val14);
    c.V0 = psMemory.ReadU32(c.GP + 136);
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V0 + 12);
    if ((int)c.V0 >= 0) {
      c.S1 = (uint)((int)c.V0 >> 2);
    } else {
      c.S1 = (uint)((int)c.V0 >> 2);
      c.V0 += 3;
      c.S1 = (uint)((int)c.V0 >> 2);
    }
    Gte.MvmvaOp(0xC, false, 0, 0, 0);
    // S2 briefly holds the buffer address so corner 0's result lands at buffer+0 and +4.
    c.S2 = psMemory.ReadU32(c.GP + 136);
    c.T4 = Gte.Read(0x19);
    c.T4 &= 0xFFFF;
    c.T5 = Gte.Read(0x1A);
    c.T5 <<= 16;
    uint val15 = Gte.Read(0x1B);
    psMemory.WriteU32(c.S2 + 4, val15);
    c.T4 = (uint)c.T4 + (uint)c.T5;
    psMemory.WriteU32(c.S2 + 0, c.T4);
    c.T0 = psMemory.ReadU32(c.GP + 136);
    // Corner 0 is projected the same way into +96 and +98, with its flag in bit 3. A1 is reused
    // for the x half here, so the input pointer is gone after this point.
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 4);
    c.V0 = (uint)((int)c.A0 < 0x80 ? 1 : 0);
    if (c.V0 != 0) {
      if ((int)c.A0 > 0) {
        c.T2 = 0;
      } else {
        c.T2 = 0;
        // Corner 0 at depth 0 or less sets bit 3.
        c.T8 = (uint)((uint)c.T8 | 0x8);
        goto L_Corner0Done;
      }
      c.V0 = c.A0 << 3;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 2;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 5;
      c.A1 = psMemory.ReadU16(c.T0);
      c.T4 = psMemory.ReadU16(c.T0 + 2);
      if ((int)c.V0 >= 0) {
        c.T1 = (uint)((uint)c.T0 + 96);
      } else {
        c.T1 = (uint)((uint)c.T0 + 96);
        c.V0 += 255;
      }
      c.T3 = (uint)((int)c.V0 >> 8);
      c.V1 = 0x1000000;
      c.V0 = (c.A1 & 0xFFFF) << 16;
      c.A1 = (uint)((int)c.V0 >> 16);
      if ((int)c.A1 >= 0) {
        c.V0 = c.A1;
      } else {
        c.V0 = c.A1;
        c.V0 = (uint)(0-(int)c.V0);
      }
      c.V0 = (uint)((int)c.T3 < (int)c.V0 ? 1 : 0);
      if ((uint)(int)c.A0 != 0) {
        if ((uint)(int)c.V1 == 0x80000000 && (uint)(int)c.A0 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V1 / (int)(int)c.A0);
          c.HI = (uint)((int)c.V1 % (int)(int)c.A0);
        }
      }
      if ((uint)(int)c.A0 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.A0 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V1 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A0 = (uint)c.LO;
      if (c.V0 == 0) {
        tmp = (long)(int)c.A1 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
      } else {
        tmp = (long)(int)c.A1 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        if ((int)c.A1 >= 0) {
          c.T2 = 1;
        } else {
          c.T2 = 1;
          c.V0 = 0xFFFFFC01;
          goto L_Corner0XDone;
        }
        c.V0 = 0x3FF;
        goto L_Corner0XDone;
      }
      c.S2 = (uint)c.LO;
      c.V0 = (uint)((int)c.S2 >> 16);
      c.V0 = c.V0 + 160;
      L_Corner0XDone:
      psMemory.WriteU16(c.T0 + 96, (ushort)c.V0);
      c.V0 = (c.T4 & 0xFFFF) << 16;
      c.V1 = (uint)((int)c.V0 >> 16);
      if ((int)c.V1 >= 0) {
        c.V0 = (uint)c.V1;
      } else {
        c.V0 = (uint)c.V1;
        c.V0 = (uint)(0-(int)c.V0);
      }
      c.V0 = (uint)((int)c.T3 < (int)c.V0 ? 1 : 0);
      if (c.V0 == 0) {
        tmp = (long)(int)c.V1 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
      } else {
        tmp = (long)(int)c.V1 * (long)(int)(uint)c.A0;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        if ((int)c.V1 >= 0) {
          c.T2 = (uint)((uint)c.T2 | 0x1);
        } else {
          c.T2 = (uint)((uint)c.T2 | 0x1);
          c.V0 = 0xFFFFFC01;
          goto L_Corner0YDone;
        }
        c.V0 = 0x3FF;
        goto L_Corner0YDone;
      }
      c.S2 = (uint)c.LO;
      c.V0 = (uint)((int)c.S2 >> 16);
      c.V0 = c.V0 + 160;
      L_Corner0YDone:
      psMemory.WriteU16(c.T1 + 2, (ushort)c.V0);
      // The clamp flag for corner 0 becomes bit 3, which completes the mask.
      c.V0 = (uint)((int)c.T2 << 3);
      c.T8 = (uint)((uint)c.T8 | (uint)c.V0);
    } else {
      Gte.Rtps(0xC, false);
      c.V0 = psMemory.ReadU32(c.GP + 136);
      c.V0 = c.V0 + 96;
      c.T4 = (uint)(c.V0);
      uint val16 = Gte.Read(0xE);
      psMemory.WriteU32(c.T4 + 0, val16);
    }
    L_Corner0Done:
    c.V0 = psMemory.ReadU32(c.GP + 136);
    // The depth stage is done, so T2 is reused: it becomes corner 0's depth divided by four, with
    // the same round-toward-zero adjustment.
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.V0 + 4);
    if ((int)c.V1 < 0) {
      c.V1 += 3;
    }
    // Every path passes through here, including rejections and dispatcher hand-off, so the word at
    // A3 is always cleared.
    psMemory.WriteU32(c.A3 + 0, 0);
    c.A0 = psMemory.ReadU32(c.GP + 136);
    // Trivial rejection, test one: the quad is dropped only if all four screen x values, read as
    // signed shorts, are negative. Any non-negative corner skips the rest of that test.
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.A0 + 96);
    if ((int)c.V0 >= 0) {
      c.T2 = (uint)((int)c.V1 >> 2);
    } else {
      c.T2 = (uint)((int)c.V1 >> 2);
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.A0 + 100);
      if ((int)c.V0 < 0) {
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.A0 + 104);
        if ((int)c.V0 < 0) {
          c.V0 = (uint)(int)(short)psMemory.ReadU16(c.A0 + 108);
          if ((int)c.V0 < 0) {
            c.V0 = 0xFFFFFFFF;
            goto L_StoreRejected;
          }
          c.V0 = 0xFFFFFFFF;
        }
      }
    }
    // Test two: all four screen x values at 320 or more also reject.
    c.V1 = psMemory.ReadU32(c.GP + 136);
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 96);
    c.V0 = (uint)((int)c.V0 < 320 ? 1 : 0);
    if (c.V0 == 0) {
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 100);
      c.V0 = (uint)((int)c.V0 < 320 ? 1 : 0);
      if (c.V0 == 0) {
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 104);
        c.V0 = (uint)((int)c.V0 < 320 ? 1 : 0);
        if (c.V0 == 0) {
          c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 108);
          c.V0 = (uint)((int)c.V0 < 320 ? 1 : 0);
          if (c.V0 == 0) {
            c.V0 = 0xFFFFFFFF;
            goto L_StoreRejected;
          }
          c.V0 = 0xFFFFFFFF;
        }
      }
    }
    // Test three checks the y halves at +98, +102, +106 and +110 for all being negative.
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 98);
    if ((int)c.V0 < 0) {
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 102);
      if ((int)c.V0 < 0) {
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 106);
        if ((int)c.V0 < 0) {
          c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 110);
          if ((int)c.V0 < 0) {
            c.V0 = 0xFFFFFFFF;
            goto L_StoreRejected;
          }
          c.V0 = 0xFFFFFFFF;
        }
      }
    }
    // Test four rejects when all four y values are 240 or more. On the paths that continue, V0 is
    // left holding whether T8 is below 16.
    c.V1 = psMemory.ReadU32(c.GP + 136);
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 98);
    c.V0 = (uint)((int)c.V0 < 240 ? 1 : 0);
    if (c.V0 != 0) {
      c.V0 = (uint)((int)c.T8 < 16 ? 1 : 0);
    } else {
      c.V0 = (uint)((int)c.T8 < 16 ? 1 : 0);
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 102);
      c.V0 = (uint)((int)c.V0 < 240 ? 1 : 0);
      if (c.V0 != 0) {
        c.V0 = (uint)((int)c.T8 < 16 ? 1 : 0);
      } else {
        c.V0 = (uint)((int)c.T8 < 16 ? 1 : 0);
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 106);
        c.V0 = (uint)((int)c.V0 < 240 ? 1 : 0);
        if (c.V0 != 0) {
          c.V0 = (uint)((int)c.T8 < 16 ? 1 : 0);
        } else {
          c.V0 = (uint)((int)c.T8 < 16 ? 1 : 0);
          c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 110);
          c.V0 = (uint)((int)c.V0 < 240 ? 1 : 0);
          if (c.V0 == 0) {
            c.V0 = 0xFFFFFFFF;
            goto L_StoreRejected;
          }
          c.V0 = 0xFFFFFFFF;
          c.V0 = (uint)((int)c.T8 < 16 ? 1 : 0);
        }
      }
    }
    // T8 can only hold bits 0 to 3, so its value ranges from 0 to 15.
    if (c.V0 == 0) {
      c.V0 = (uint)((int)c.T8 << 2);
      goto L_Mips2_80024180;
    }
    // The mask indexes a table of 4-byte entries starting at 0x80010000+44. For example, T8=5
    // reads the word at 0x80010000+64. The word read is a code address, matched against ten
    // handler addresses.
    c.V0 = c.T8 << 2;
    c.At = 0x80010000;
    c.At = (uint)((uint)c.At + (uint)c.V0);
    c.V0 = psMemory.ReadU32(c.At + 44);
    uint addr = c.V0;
    // A binary compare tree maps each known address to its label.
    if (addr <= 0x80023648) { if (addr <= 0x800231F0) { if (addr == 0x80023054) goto L_Mips2_80023054;
    if (addr == 0x800231F0) goto L_Mips2_800231F0;
    } else { if (addr == 0x8002338C) goto L_Mips2_8002338C;
    if (addr == 0x80023638) goto L_Mips2_80023638;
    if (addr == 0x80023648) goto L_Mips2_80023648;
    } } else if (addr <= 0x80023A90) { if (addr == 0x800237E4) goto L_Mips2_800237E4;
    if (addr == 0x80023A90) goto L_Mips2_80023A90;
    } else { if (addr == 0x80023C2C) goto L_Mips2_80023C2C;
    if (addr == 0x80023ED8) goto L_Mips2_80023ED8;
    if (addr == 0x80024180) goto L_Mips2_80024180;
    }
    // An address not in the list is passed to the runtime dispatcher, and this method returns
    // right after that call.
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
    return;
    // This handler moves corner 1's screen point along the edge toward corner 3, then moves corner
    // 0's toward corner 2.
    L_Mips2_80023054:
    c.T0 = psMemory.ReadU32(c.GP + 136);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 12);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 28);
    // Equal depths make the edge parallel to the depth-128 plane, so no crossing is computed for
    // it.
    if (c.A0 == c.V1) {
      c.V0 = 0x80;
    } else {
      // t = (128 - z1)*65536/(z3 - z1) is the 16.16 fraction where the edge reaches depth 128.
      // With z1=64 and z3=192: 4194304/128 = 32768, or one half. The divisor is never zero because
      // equal depths were skipped.
      c.V0 = 0x80;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 16;
      c.V1 = (uint)((int)c.V1-(int)c.A0);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A3 = (uint)c.LO;
      // The unsigned test (t-1) > 0xFFFE rejects t = 0, any negative t and any t of 65536 or more.
      // Only t from 1 to 65535 updates the corner.
      c.V0 = 0xFFFE;
      c.V1 = (uint)((uint)c.A3-0x1);
      c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
      if (c.V0 == 0) {
        // The x of the crossing point is x1*65536 + (x3-x1)*t in 16.16 form. With x1=0, x3=100 and
        // t=32768 it is 3276800, or 50.0.
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 24);
        c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 8);
        c.V0 = (uint)((int)c.V0-(int)c.A0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 10);
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 26);
        c.A1 = (uint)c.LO;
        c.V0 = (uint)((int)c.V0-(int)c.V1);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.A0 = c.A0 << 16;
        c.V1 = c.V1 << 16;
        c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
        c.V0 = (uint)c.A0;
        c.T1 = (uint)c.LO;
        // Rounding toward zero, shifting right by 7 and left by 8 doubles the value and drops the
        // low bits. This is 2x, which matches the x*256/z projection at depth 128 and is kept
        // scaled by 65536.
        if ((int)c.A0 >= 0) {
          c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
        } else {
          c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
          c.V0 = (uint)(c.A0 + 0x7F);
        }
        c.V0 = (uint)((int)c.V0 >> 7);
        c.A0 = c.V0 << 8;
        // T1 gets the y crossing point with the same round-toward-zero adjustment. It is doubled
        // later, when the y value is formed.
        if ((int)c.A1 >= 0) {
          c.T1 = (uint)c.A1;
        } else {
          c.T1 = (uint)c.A1;
          c.T1 = (uint)((uint)c.A1 + 0x7F);
        }
        // S2 = (sx3-160)*t, where sx3 is corner 3's screen x. The divisor becomes 65536 - t.
        // Dividing (2x*65536 - S2) by it solves s*(1-t) + (sx3-160)*t = 2x for s.
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 108);
        c.V0 = (uint)((int)c.V0-0xA0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V1 = 0x10000;
        c.S2 = (uint)c.LO;
        c.V1 = (uint)((int)c.V1-(int)c.A3);
        c.A0 = (uint)((int)c.A0-(int)c.S2);
        // The divisor 65536 - t lies between 1 and 65535 after the range test above, so it is
        // never zero.
        if ((uint)(int)c.V1 != 0) {
          if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0x0;
          } else {
            c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
            c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
          }
        }
        if ((uint)(int)c.V1 == 0) {
          Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if ((uint)(int)c.V1 != c.At) {
          c.At = 0x80000000;
        } else {
          c.At = 0x80000000;
          if ((uint)(int)c.A0 == c.At) {
            Bios.Break(c, m);
          }
        }
        c.A0 = (uint)c.LO;
        // Y repeats the solve using corner 3's screen y from buffer+110.
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 110);
        c.V0 = (uint)((int)c.V0-0xA0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V0 = (uint)((int)c.T1 >> 7);
        c.S2 = (uint)c.LO;
        c.A1 = c.V0 << 8;
        c.V0 = (uint)((uint)c.A1-(uint)c.S2);
        if ((uint)(int)c.V1 != 0) {
          if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0x0;
          } else {
            c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
            c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
          }
        }
        if ((uint)(int)c.V1 == 0) {
          Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if ((uint)(int)c.V1 != c.At) {
          c.At = 0x80000000;
        } else {
          c.At = 0x80000000;
          if ((uint)(int)c.V0 == c.At) {
            Bios.Break(c, m);
          }
        }
        c.V0 = (uint)c.LO;
        // With sx3=293 in the example, (6553600 - 4358144)/32768 = 67, and adding 160 gives 227.
        // This is stored as corner 1's new screen x at +100, with y at +102.
        c.A0 = (uint)((uint)c.A0 + 160);
        psMemory.WriteU16(c.T0 + 100, (ushort)c.A0);
        c.V0 = (uint)((uint)c.V0 + 160);
        psMemory.WriteU16(c.T0 + 102, (ushort)c.V0);
        // The buffer address is reloaded before the second edge is handled.
        c.T0 = psMemory.ReadU32(c.GP + 136);
      }
    }
    // The second edge runs from corner 0 to corner 2. Equal depths go straight to the depth pick.
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 4);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 20);
    if (c.A0 == c.V1) {
      c.V0 = 0x80;
      goto L_Mips2_80024180;
    }
    c.V0 = 0x80;
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    c.V0 = c.V0 << 16;
    c.V1 = (uint)((int)c.V1-(int)c.A0);
    // L_Lerp0Divide finishes the divide and moves corner 0's point toward corner 2.
    goto L_Lerp0Divide;
    // This handler moves corner 0 toward corner 1, using corner 1's screen point at +100 and +102.
    // It then moves corner 2 toward corner 3 through L_Lerp2Divide.
    L_Mips2_800231F0:
    c.T0 = psMemory.ReadU32(c.GP + 136);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 4);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 12);
    if (c.A0 == c.V1) {
      c.V0 = 0x80;
    } else {
      c.V0 = 0x80;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 16;
      c.V1 = (uint)((int)c.V1-(int)c.A0);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A3 = (uint)c.LO;
      c.V0 = 0xFFFE;
      c.V1 = (uint)((uint)c.A3-0x1);
      c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
      if (c.V0 == 0) {
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 8);
        c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0);
        c.V0 = (uint)((int)c.V0-(int)c.A0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 2);
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 10);
        c.A1 = (uint)c.LO;
        c.V0 = (uint)((int)c.V0-(int)c.V1);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.A0 = c.A0 << 16;
        c.V1 = c.V1 << 16;
        c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
        c.V0 = (uint)c.A0;
        c.T1 = (uint)c.LO;
        if ((int)c.A0 >= 0) {
          c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
        } else {
          c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
          c.V0 = (uint)(c.A0 + 0x7F);
        }
        c.V0 = (uint)((int)c.V0 >> 7);
        c.A0 = c.V0 << 8;
        if ((int)c.A1 >= 0) {
          c.T1 = (uint)c.A1;
        } else {
          c.T1 = (uint)c.A1;
          c.T1 = (uint)((uint)c.A1 + 0x7F);
        }
        // Corner 1's screen x at +100 is the far end here, and the result lands in corner 0's slot
        // at +96 and +98.
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 100);
        c.V0 = (uint)((int)c.V0-0xA0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V1 = 0x10000;
        c.S2 = (uint)c.LO;
        c.V1 = (uint)((int)c.V1-(int)c.A3);
        c.A0 = (uint)((int)c.A0-(int)c.S2);
        if ((uint)(int)c.V1 != 0) {
          if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0x0;
          } else {
            c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
            c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
          }
        }
        if ((uint)(int)c.V1 == 0) {
          Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if ((uint)(int)c.V1 != c.At) {
          c.At = 0x80000000;
        } else {
          c.At = 0x80000000;
          if ((uint)(int)c.A0 == c.At) {
            Bios.Break(c, m);
          }
        }
        c.A0 = (uint)c.LO;
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 102);
        c.V0 = (uint)((int)c.V0-0xA0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V0 = (uint)((int)c.T1 >> 7);
        c.S2 = (uint)c.LO;
        c.A1 = c.V0 << 8;
        c.V0 = (uint)((uint)c.A1-(uint)c.S2);
        if ((uint)(int)c.V1 != 0) {
          if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0x0;
          } else {
            c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
            c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
          }
        }
        if ((uint)(int)c.V1 == 0) {
          Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if ((uint)(int)c.V1 != c.At) {
          c.At = 0x80000000;
        } else {
          c.At = 0x80000000;
          if ((uint)(int)c.V0 == c.At) {
            Bios.Break(c, m);
          }
        }
        c.V0 = (uint)c.LO;
        c.A0 = (uint)((uint)c.A0 + 160);
        psMemory.WriteU16(c.T0 + 96, (ushort)c.A0);
        c.V0 = (uint)((uint)c.V0 + 160);
        psMemory.WriteU16(c.T0 + 98, (ushort)c.V0);
        c.T0 = psMemory.ReadU32(c.GP + 136);
      }
    }
    // The second edge takes corners 2 and 3.
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 20);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 28);
    if (c.A0 == c.V1) {
      c.V0 = 0x80;
      goto L_Mips2_80024180;
    }
    c.V0 = 0x80;
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    c.V0 = c.V0 << 16;
    c.V1 = (uint)((int)c.V1-(int)c.A0);
    goto L_Lerp2Divide;
    // This handler adjusts only corner 0. It chooses neighbour 1 or neighbour 2, whichever differs
    // more in depth from corner 0.
    L_Mips2_8002338C:
    c.T0 = psMemory.ReadU32(c.GP + 136);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 4);
    c.A3 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 12);
    c.A1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 20);
    c.V1 = (uint)((int)c.A0-(int)c.A3);
    if ((int)c.V1 < 0) {
      c.V1 = (uint)(0-(int)c.V1);
    }
    c.V0 = (uint)((int)c.A0-(int)c.A1);
    if ((int)c.V0 < 0) {
      c.V0 = (uint)(0-(int)c.V0);
    }
    // The test is true when corner 2 is nearer in depth to corner 0 than corner 1 is, so the edge
    // to corner 1 is used. For example, z0=50, z1=200 and z2=100 give 50 < 150 and pick corner 1.
    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    if (c.V0 != 0) {
      if (c.A0 == c.A3) {
        c.V0 = 0x80;
        goto L_Mips2_80024180;
      }
      c.V0 = 0x80;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 16;
      c.V1 = (uint)((int)c.A3-(int)c.A0);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A3 = (uint)c.LO;
      c.V0 = 0xFFFE;
      c.V1 = (uint)((uint)c.A3-0x1);
      c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
      // A t outside 1 to 65535 leaves the corner unchanged and goes to the depth pick with A0 =
      // S1, the same state L_Mips2_80024180 sets.
      if (c.V0 != 0) {
        c.A0 = c.S1;
        goto L_PickDepth;
      }
      c.A0 = c.S1;
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 8);
      c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0);
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 2);
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 10);
      c.A1 = (uint)c.LO;
      c.V0 = (uint)((int)c.V0-(int)c.V1);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.A0 = c.A0 << 16;
      c.V1 = c.V1 << 16;
      c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
      c.V0 = (uint)c.A0;
      c.T1 = (uint)c.LO;
      if ((int)c.A0 >= 0) {
        c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
      } else {
        c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
        c.V0 = (uint)(c.A0 + 0x7F);
      }
      c.V0 = (uint)((int)c.V0 >> 7);
      c.A0 = c.V0 << 8;
      if ((int)c.A1 >= 0) {
        c.T1 = (uint)c.A1;
      } else {
        c.T1 = (uint)c.A1;
        c.T1 = (uint)((uint)c.A1 + 0x7F);
      }
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 100);
      c.V0 = (uint)((int)c.V0-0xA0);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.V1 = 0x10000;
      c.S2 = (uint)c.LO;
      c.V1 = (uint)((int)c.V1-(int)c.A3);
      c.A0 = (uint)((int)c.A0-(int)c.S2);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.A0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A0 = (uint)c.LO;
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 102);
      c.V0 = (uint)((int)c.V0-0xA0);
      // The tail at L_Lerp0Store is shared. It still writes corner 0's slot, so only the far-end
      // values differ from the other path.
      goto L_Lerp0Store;
    }
    // Otherwise the edge from corner 0 to corner 2 is used.
    if (c.A0 == c.A1) {
      c.V0 = 0x80;
      goto L_Mips2_80024180;
    }
    c.V0 = 0x80;
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    c.V0 = c.V0 << 16;
    c.V1 = (uint)((int)c.A1-(int)c.A0);
    // L_Lerp0Divide expects V0 = (128 - z0) << 16, V1 = the depth difference and T0 = the buffer
    // address. It uses corner 2's source at +16 and +18 and its screen point at +104 and +106.
    L_Lerp0Divide:
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.V0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.A3 = (uint)c.LO;
    c.V0 = 0xFFFE;
    c.V1 = (uint)((uint)c.A3-0x1);
    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
    if (c.V0 != 0) {
      c.A0 = c.S1;
      goto L_PickDepth;
    }
    c.A0 = c.S1;
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 16);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0);
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 2);
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 18);
    c.A1 = (uint)c.LO;
    c.V0 = (uint)((int)c.V0-(int)c.V1);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.A0 = c.A0 << 16;
    c.V1 = c.V1 << 16;
    c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
    c.V0 = (uint)c.A0;
    c.T1 = (uint)c.LO;
    if ((int)c.A0 >= 0) {
      c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
    } else {
      c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
      c.V0 = (uint)(c.A0 + 0x7F);
    }
    c.V0 = (uint)((int)c.V0 >> 7);
    c.A0 = c.V0 << 8;
    if ((int)c.A1 >= 0) {
      c.T1 = (uint)c.A1;
    } else {
      c.T1 = (uint)c.A1;
      c.T1 = (uint)((uint)c.A1 + 0x7F);
    }
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 104);
    c.V0 = (uint)((int)c.V0-0xA0);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V1 = 0x10000;
    c.S2 = (uint)c.LO;
    c.V1 = (uint)((int)c.V1-(int)c.A3);
    c.A0 = (uint)((int)c.A0-(int)c.S2);
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.A0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.A0 = (uint)c.LO;
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 106);
    c.V0 = (uint)((int)c.V0-0xA0);
    // L_Lerp0Store expects A0 = the finished x quotient, T1 = the rounded y crossing, A3 = t, V1 =
    // 65536 - t and V0 = the far corner's screen y minus 160.
    L_Lerp0Store:
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V0 = (uint)((int)c.T1 >> 7);
    c.S2 = (uint)c.LO;
    c.A1 = c.V0 << 8;
    c.V0 = (uint)((uint)c.A1-(uint)c.S2);
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.V0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.V0 = (uint)c.LO;
    c.A0 = (uint)((uint)c.A0 + 160);
    psMemory.WriteU16(c.T0 + 96, (ushort)c.A0);
    c.V0 = (uint)((uint)c.V0 + 160);
    psMemory.WriteU16(c.T0 + 98, (ushort)c.V0);
    goto L_Mips2_80024180;
    // This mask is rejected outright.
    L_Mips2_80023638:
    c.V0 = 0xFFFFFFFF;
    // Rejection writes -1 to the word at A2 and returns 0, skipping the depth pick and NCLIP.
    L_StoreRejected:
    psMemory.WriteU32(c.A2 + 0, c.V0);
    c.V0 = 0;
    goto L_Epilogue;
    // This handler moves corner 3 toward corner 2, writing +108 and +110. It then moves corner 1
    // toward corner 0 through L_Lerp1Divide.
    L_Mips2_80023648:
    c.T0 = psMemory.ReadU32(c.GP + 136);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 28);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 20);
    if (c.A0 == c.V1) {
      c.V0 = 0x80;
    } else {
      c.V0 = 0x80;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 16;
      c.V1 = (uint)((int)c.V1-(int)c.A0);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A3 = (uint)c.LO;
      c.V0 = 0xFFFE;
      c.V1 = (uint)((uint)c.A3-0x1);
      c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
      if (c.V0 == 0) {
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 16);
        c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 24);
        c.V0 = (uint)((int)c.V0-(int)c.A0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 26);
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 18);
        c.A1 = (uint)c.LO;
        c.V0 = (uint)((int)c.V0-(int)c.V1);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.A0 = c.A0 << 16;
        c.V1 = c.V1 << 16;
        c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
        c.V0 = (uint)c.A0;
        c.T1 = (uint)c.LO;
        if ((int)c.A0 >= 0) {
          c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
        } else {
          c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
          c.V0 = (uint)(c.A0 + 0x7F);
        }
        c.V0 = (uint)((int)c.V0 >> 7);
        c.A0 = c.V0 << 8;
        if ((int)c.A1 >= 0) {
          c.T1 = (uint)c.A1;
        } else {
          c.T1 = (uint)c.A1;
          c.T1 = (uint)((uint)c.A1 + 0x7F);
        }
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 104);
        c.V0 = (uint)((int)c.V0-0xA0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V1 = 0x10000;
        c.S2 = (uint)c.LO;
        c.V1 = (uint)((int)c.V1-(int)c.A3);
        c.A0 = (uint)((int)c.A0-(int)c.S2);
        if ((uint)(int)c.V1 != 0) {
          if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0x0;
          } else {
            c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
            c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
          }
        }
        if ((uint)(int)c.V1 == 0) {
          Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if ((uint)(int)c.V1 != c.At) {
          c.At = 0x80000000;
        } else {
          c.At = 0x80000000;
          if ((uint)(int)c.A0 == c.At) {
            Bios.Break(c, m);
          }
        }
        c.A0 = (uint)c.LO;
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 106);
        c.V0 = (uint)((int)c.V0-0xA0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V0 = (uint)((int)c.T1 >> 7);
        c.S2 = (uint)c.LO;
        c.A1 = c.V0 << 8;
        c.V0 = (uint)((uint)c.A1-(uint)c.S2);
        if ((uint)(int)c.V1 != 0) {
          if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0x0;
          } else {
            c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
            c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
          }
        }
        if ((uint)(int)c.V1 == 0) {
          Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if ((uint)(int)c.V1 != c.At) {
          c.At = 0x80000000;
        } else {
          c.At = 0x80000000;
          if ((uint)(int)c.V0 == c.At) {
            Bios.Break(c, m);
          }
        }
        c.V0 = (uint)c.LO;
        c.A0 = (uint)((uint)c.A0 + 160);
        psMemory.WriteU16(c.T0 + 108, (ushort)c.A0);
        c.V0 = (uint)((uint)c.V0 + 160);
        psMemory.WriteU16(c.T0 + 110, (ushort)c.V0);
        c.T0 = psMemory.ReadU32(c.GP + 136);
      }
    }
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 12);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 4);
    if (c.A0 == c.V1) {
      c.V0 = 0x80;
      goto L_Mips2_80024180;
    }
    c.V0 = 0x80;
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    c.V0 = c.V0 << 16;
    c.V1 = (uint)((int)c.V1-(int)c.A0);
    goto L_Lerp1Divide;
    // This handler adjusts only corner 1. It chooses corner 3 or corner 0, whichever differs more
    // in depth.
    L_Mips2_800237E4:
    c.T0 = psMemory.ReadU32(c.GP + 136);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 12);
    c.A3 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 28);
    c.A1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 4);
    c.V1 = (uint)((int)c.A0-(int)c.A3);
    if ((int)c.V1 < 0) {
      c.V1 = (uint)(0-(int)c.V1);
    }
    c.V0 = (uint)((int)c.A0-(int)c.A1);
    if ((int)c.V0 < 0) {
      c.V0 = (uint)(0-(int)c.V0);
    }
    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    if (c.V0 != 0) {
      if (c.A0 == c.A3) {
        c.V0 = 0x80;
        goto L_Mips2_80024180;
      }
      c.V0 = 0x80;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 16;
      c.V1 = (uint)((int)c.A3-(int)c.A0);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A3 = (uint)c.LO;
      c.V0 = 0xFFFE;
      c.V1 = (uint)((uint)c.A3-0x1);
      c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
      if (c.V0 != 0) {
        c.A0 = c.S1;
        goto L_PickDepth;
      }
      c.A0 = c.S1;
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 24);
      c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 8);
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 10);
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 26);
      c.A1 = (uint)c.LO;
      c.V0 = (uint)((int)c.V0-(int)c.V1);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.A0 = c.A0 << 16;
      c.V1 = c.V1 << 16;
      c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
      c.V0 = (uint)c.A0;
      c.T1 = (uint)c.LO;
      if ((int)c.A0 >= 0) {
        c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
      } else {
        c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
        c.V0 = (uint)(c.A0 + 0x7F);
      }
      c.V0 = (uint)((int)c.V0 >> 7);
      c.A0 = c.V0 << 8;
      if ((int)c.A1 >= 0) {
        c.T1 = (uint)c.A1;
      } else {
        c.T1 = (uint)c.A1;
        c.T1 = (uint)((uint)c.A1 + 0x7F);
      }
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 108);
      c.V0 = (uint)((int)c.V0-0xA0);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.V1 = 0x10000;
      c.S2 = (uint)c.LO;
      c.V1 = (uint)((int)c.V1-(int)c.A3);
      c.A0 = (uint)((int)c.A0-(int)c.S2);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.A0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A0 = (uint)c.LO;
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 110);
      c.V0 = (uint)((int)c.V0-0xA0);
      goto L_Lerp1Store;
    }
    if (c.A0 == c.A1) {
      c.V0 = 0x80;
      goto L_Mips2_80024180;
    }
    c.V0 = 0x80;
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    c.V0 = c.V0 << 16;
    c.V1 = (uint)((int)c.A1-(int)c.A0);
    // L_Lerp1Divide moves corner 1 toward corner 0, using corner 0's screen point at +96 and +98.
    L_Lerp1Divide:
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.V0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.A3 = (uint)c.LO;
    c.V0 = 0xFFFE;
    c.V1 = (uint)((uint)c.A3-0x1);
    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
    if (c.V0 != 0) {
      c.A0 = c.S1;
      goto L_PickDepth;
    }
    c.A0 = c.S1;
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 8);
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 10);
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 2);
    c.A1 = (uint)c.LO;
    c.V0 = (uint)((int)c.V0-(int)c.V1);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.A0 = c.A0 << 16;
    c.V1 = c.V1 << 16;
    c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
    c.V0 = (uint)c.A0;
    c.T1 = (uint)c.LO;
    if ((int)c.A0 >= 0) {
      c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
    } else {
      c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
      c.V0 = (uint)(c.A0 + 0x7F);
    }
    c.V0 = (uint)((int)c.V0 >> 7);
    c.A0 = c.V0 << 8;
    if ((int)c.A1 >= 0) {
      c.T1 = (uint)c.A1;
    } else {
      c.T1 = (uint)c.A1;
      c.T1 = (uint)((uint)c.A1 + 0x7F);
    }
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 96);
    c.V0 = (uint)((int)c.V0-0xA0);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V1 = 0x10000;
    c.S2 = (uint)c.LO;
    c.V1 = (uint)((int)c.V1-(int)c.A3);
    c.A0 = (uint)((int)c.A0-(int)c.S2);
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.A0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.A0 = (uint)c.LO;
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 98);
    c.V0 = (uint)((int)c.V0-0xA0);
    // L_Lerp1Store writes corner 1's new screen point to +100 and +102.
    L_Lerp1Store:
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V0 = (uint)((int)c.T1 >> 7);
    c.S2 = (uint)c.LO;
    c.A1 = c.V0 << 8;
    c.V0 = (uint)((uint)c.A1-(uint)c.S2);
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.V0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.V0 = (uint)c.LO;
    c.A0 = (uint)((uint)c.A0 + 160);
    psMemory.WriteU16(c.T0 + 100, (ushort)c.A0);
    c.V0 = (uint)((uint)c.V0 + 160);
    psMemory.WriteU16(c.T0 + 102, (ushort)c.V0);
    goto L_Mips2_80024180;
    // This handler moves corner 2 toward corner 0, writing +104 and +106. It then moves corner 3
    // toward corner 1 through L_Lerp3Divide.
    L_Mips2_80023A90:
    c.T0 = psMemory.ReadU32(c.GP + 136);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 20);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 4);
    if (c.A0 == c.V1) {
      c.V0 = 0x80;
    } else {
      c.V0 = 0x80;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 16;
      c.V1 = (uint)((int)c.V1-(int)c.A0);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A3 = (uint)c.LO;
      c.V0 = 0xFFFE;
      c.V1 = (uint)((uint)c.A3-0x1);
      c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
      if (c.V0 == 0) {
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0);
        c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 16);
        c.V0 = (uint)((int)c.V0-(int)c.A0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 18);
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 2);
        c.A1 = (uint)c.LO;
        c.V0 = (uint)((int)c.V0-(int)c.V1);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.A0 = c.A0 << 16;
        c.V1 = c.V1 << 16;
        c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
        c.V0 = (uint)c.A0;
        c.T1 = (uint)c.LO;
        if ((int)c.A0 >= 0) {
          c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
        } else {
          c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
          c.V0 = (uint)(c.A0 + 0x7F);
        }
        c.V0 = (uint)((int)c.V0 >> 7);
        c.A0 = c.V0 << 8;
        if ((int)c.A1 >= 0) {
          c.T1 = (uint)c.A1;
        } else {
          c.T1 = (uint)c.A1;
          c.T1 = (uint)((uint)c.A1 + 0x7F);
        }
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 96);
        c.V0 = (uint)((int)c.V0-0xA0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V1 = 0x10000;
        c.S2 = (uint)c.LO;
        c.V1 = (uint)((int)c.V1-(int)c.A3);
        c.A0 = (uint)((int)c.A0-(int)c.S2);
        if ((uint)(int)c.V1 != 0) {
          if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0x0;
          } else {
            c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
            c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
          }
        }
        if ((uint)(int)c.V1 == 0) {
          Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if ((uint)(int)c.V1 != c.At) {
          c.At = 0x80000000;
        } else {
          c.At = 0x80000000;
          if ((uint)(int)c.A0 == c.At) {
            Bios.Break(c, m);
          }
        }
        c.A0 = (uint)c.LO;
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 98);
        c.V0 = (uint)((int)c.V0-0xA0);
        tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
        c.LO = (uint)tmp;
        c.HI = (uint)(tmp >> 32);
        c.V0 = (uint)((int)c.T1 >> 7);
        c.S2 = (uint)c.LO;
        c.A1 = c.V0 << 8;
        c.V0 = (uint)((uint)c.A1-(uint)c.S2);
        if ((uint)(int)c.V1 != 0) {
          if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0x0;
          } else {
            c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
            c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
          }
        }
        if ((uint)(int)c.V1 == 0) {
          Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if ((uint)(int)c.V1 != c.At) {
          c.At = 0x80000000;
        } else {
          c.At = 0x80000000;
          if ((uint)(int)c.V0 == c.At) {
            Bios.Break(c, m);
          }
        }
        c.V0 = (uint)c.LO;
        c.A0 = (uint)((uint)c.A0 + 160);
        psMemory.WriteU16(c.T0 + 104, (ushort)c.A0);
        c.V0 = (uint)((uint)c.V0 + 160);
        psMemory.WriteU16(c.T0 + 106, (ushort)c.V0);
        c.T0 = psMemory.ReadU32(c.GP + 136);
      }
    }
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 28);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 12);
    if (c.A0 == c.V1) {
      c.V0 = 0x80;
      goto L_Mips2_80024180;
    }
    c.V0 = 0x80;
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    c.V0 = c.V0 << 16;
    c.V1 = (uint)((int)c.V1-(int)c.A0);
    goto L_Lerp3Divide;
    // This handler adjusts only corner 2. It chooses corner 0 or corner 3, whichever differs more
    // in depth.
    L_Mips2_80023C2C:
    c.T0 = psMemory.ReadU32(c.GP + 136);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 20);
    c.A3 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 4);
    c.A1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 28);
    c.V1 = (uint)((int)c.A0-(int)c.A3);
    if ((int)c.V1 < 0) {
      c.V1 = (uint)(0-(int)c.V1);
    }
    c.V0 = (uint)((int)c.A0-(int)c.A1);
    if ((int)c.V0 < 0) {
      c.V0 = (uint)(0-(int)c.V0);
    }
    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    if (c.V0 != 0) {
      if (c.A0 == c.A3) {
        c.V0 = 0x80;
        goto L_Mips2_80024180;
      }
      c.V0 = 0x80;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 16;
      c.V1 = (uint)((int)c.A3-(int)c.A0);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A3 = (uint)c.LO;
      c.V0 = 0xFFFE;
      c.V1 = (uint)((uint)c.A3-0x1);
      c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
      if (c.V0 != 0) {
        c.A0 = c.S1;
        goto L_PickDepth;
      }
      c.A0 = c.S1;
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0);
      c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 16);
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 18);
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 2);
      c.A1 = (uint)c.LO;
      c.V0 = (uint)((int)c.V0-(int)c.V1);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.A0 = c.A0 << 16;
      c.V1 = c.V1 << 16;
      c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
      c.V0 = (uint)c.A0;
      c.T1 = (uint)c.LO;
      if ((int)c.A0 >= 0) {
        c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
      } else {
        c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
        c.V0 = (uint)(c.A0 + 0x7F);
      }
      c.V0 = (uint)((int)c.V0 >> 7);
      c.A0 = c.V0 << 8;
      if ((int)c.A1 >= 0) {
        c.T1 = (uint)c.A1;
      } else {
        c.T1 = (uint)c.A1;
        c.T1 = (uint)((uint)c.A1 + 0x7F);
      }
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 96);
      c.V0 = (uint)((int)c.V0-0xA0);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.V1 = 0x10000;
      c.S2 = (uint)c.LO;
      c.V1 = (uint)((int)c.V1-(int)c.A3);
      c.A0 = (uint)((int)c.A0-(int)c.S2);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.A0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A0 = (uint)c.LO;
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 98);
      c.V0 = (uint)((int)c.V0-0xA0);
      goto L_Lerp2Store;
    }
    if (c.A0 == c.A1) {
      c.V0 = 0x80;
      goto L_Mips2_80024180;
    }
    c.V0 = 0x80;
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    c.V0 = c.V0 << 16;
    c.V1 = (uint)((int)c.A1-(int)c.A0);
    // L_Lerp2Divide moves corner 2 toward corner 3, using corner 3's screen point at +108 and
    // +110.
    L_Lerp2Divide:
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.V0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.A3 = (uint)c.LO;
    c.V0 = 0xFFFE;
    c.V1 = (uint)((uint)c.A3-0x1);
    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
    if (c.V0 != 0) {
      c.A0 = c.S1;
      goto L_PickDepth;
    }
    c.A0 = c.S1;
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 24);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 16);
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 18);
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 26);
    c.A1 = (uint)c.LO;
    c.V0 = (uint)((int)c.V0-(int)c.V1);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.A0 = c.A0 << 16;
    c.V1 = c.V1 << 16;
    c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
    c.V0 = (uint)c.A0;
    c.T1 = (uint)c.LO;
    if ((int)c.A0 >= 0) {
      c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
    } else {
      c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
      c.V0 = (uint)(c.A0 + 0x7F);
    }
    c.V0 = (uint)((int)c.V0 >> 7);
    c.A0 = c.V0 << 8;
    if ((int)c.A1 >= 0) {
      c.T1 = (uint)c.A1;
    } else {
      c.T1 = (uint)c.A1;
      c.T1 = (uint)((uint)c.A1 + 0x7F);
    }
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 108);
    c.V0 = (uint)((int)c.V0-0xA0);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V1 = 0x10000;
    c.S2 = (uint)c.LO;
    c.V1 = (uint)((int)c.V1-(int)c.A3);
    c.A0 = (uint)((int)c.A0-(int)c.S2);
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.A0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.A0 = (uint)c.LO;
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 110);
    c.V0 = (uint)((int)c.V0-0xA0);
    // L_Lerp2Store writes corner 2's new screen point to +104 and +106.
    L_Lerp2Store:
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V0 = (uint)((int)c.T1 >> 7);
    c.S2 = (uint)c.LO;
    c.A1 = c.V0 << 8;
    c.V0 = (uint)((uint)c.A1-(uint)c.S2);
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.V0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.V0 = (uint)c.LO;
    c.A0 = (uint)((uint)c.A0 + 160);
    psMemory.WriteU16(c.T0 + 104, (ushort)c.A0);
    c.V0 = (uint)((uint)c.V0 + 160);
    psMemory.WriteU16(c.T0 + 106, (ushort)c.V0);
    goto L_Mips2_80024180;
    // This handler adjusts only corner 3. It chooses corner 2 or corner 1, whichever differs more
    // in depth.
    L_Mips2_80023ED8:
    c.T0 = psMemory.ReadU32(c.GP + 136);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 28);
    c.A3 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 20);
    c.A1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 12);
    c.V1 = (uint)((int)c.A0-(int)c.A3);
    if ((int)c.V1 < 0) {
      c.V1 = (uint)(0-(int)c.V1);
    }
    c.V0 = (uint)((int)c.A0-(int)c.A1);
    if ((int)c.V0 < 0) {
      c.V0 = (uint)(0-(int)c.V0);
    }
    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    if (c.V0 != 0) {
      if (c.A0 == c.A3) {
        c.V0 = 0x80;
        goto L_Mips2_80024180;
      }
      c.V0 = 0x80;
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      c.V0 = c.V0 << 16;
      c.V1 = (uint)((int)c.A3-(int)c.A0);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.V0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A3 = (uint)c.LO;
      c.V0 = 0xFFFE;
      c.V1 = (uint)((uint)c.A3-0x1);
      c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
      if (c.V0 != 0) {
        c.A0 = c.S1;
        goto L_PickDepth;
      }
      c.A0 = c.S1;
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 16);
      c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 24);
      c.V0 = (uint)((int)c.V0-(int)c.A0);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 26);
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 18);
      c.A1 = (uint)c.LO;
      c.V0 = (uint)((int)c.V0-(int)c.V1);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.A0 = c.A0 << 16;
      c.V1 = c.V1 << 16;
      c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
      c.V0 = (uint)c.A0;
      c.T1 = (uint)c.LO;
      if ((int)c.A0 >= 0) {
        c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
      } else {
        c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
        c.V0 = (uint)(c.A0 + 0x7F);
      }
      c.V0 = (uint)((int)c.V0 >> 7);
      c.A0 = c.V0 << 8;
      if ((int)c.A1 >= 0) {
        c.T1 = (uint)c.A1;
      } else {
        c.T1 = (uint)c.A1;
        c.T1 = (uint)((uint)c.A1 + 0x7F);
      }
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 104);
      c.V0 = (uint)((int)c.V0-0xA0);
      tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
      c.LO = (uint)tmp;
      c.HI = (uint)(tmp >> 32);
      c.V1 = 0x10000;
      c.S2 = (uint)c.LO;
      c.V1 = (uint)((int)c.V1-(int)c.A3);
      c.A0 = (uint)((int)c.A0-(int)c.S2);
      if ((uint)(int)c.V1 != 0) {
        if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
          c.LO = 0x80000000;
          c.HI = 0x0;
        } else {
          c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
          c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
        }
      }
      if ((uint)(int)c.V1 == 0) {
        Bios.Break(c, m);
      }
      c.At = 0xFFFFFFFF;
      if ((uint)(int)c.V1 != c.At) {
        c.At = 0x80000000;
      } else {
        c.At = 0x80000000;
        if ((uint)(int)c.A0 == c.At) {
          Bios.Break(c, m);
        }
      }
      c.A0 = (uint)c.LO;
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 106);
      c.V0 = (uint)((int)c.V0-0xA0);
      goto L_Lerp3Store;
    }
    if (c.A0 == c.A1) {
      c.V0 = 0x80;
      goto L_Mips2_80024180;
    }
    c.V0 = 0x80;
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    c.V0 = c.V0 << 16;
    c.V1 = (uint)((int)c.A1-(int)c.A0);
    // L_Lerp3Divide moves corner 3 toward corner 1, using corner 1's screen point at +100 and
    // +102.
    L_Lerp3Divide:
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.V0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.A3 = (uint)c.LO;
    c.V0 = 0xFFFE;
    c.V1 = (uint)((uint)c.A3-0x1);
    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
    if (c.V0 != 0) {
      c.A0 = c.S1;
      goto L_PickDepth;
    }
    c.A0 = c.S1;
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 8);
    c.A0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 24);
    c.V0 = (uint)((int)c.V0-(int)c.A0);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V1 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 26);
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 10);
    c.A1 = (uint)c.LO;
    c.V0 = (uint)((int)c.V0-(int)c.V1);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.A0 = c.A0 << 16;
    c.V1 = c.V1 << 16;
    c.A0 = (uint)((uint)c.A1 + (uint)c.A0);
    c.V0 = (uint)c.A0;
    c.T1 = (uint)c.LO;
    if ((int)c.A0 >= 0) {
      c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
    } else {
      c.A1 = (uint)((uint)c.T1 + (uint)c.V1);
      c.V0 = (uint)(c.A0 + 0x7F);
    }
    c.V0 = (uint)((int)c.V0 >> 7);
    c.A0 = c.V0 << 8;
    if ((int)c.A1 >= 0) {
      c.T1 = (uint)c.A1;
    } else {
      c.T1 = (uint)c.A1;
      c.T1 = (uint)((uint)c.A1 + 0x7F);
    }
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 100);
    c.V0 = (uint)((int)c.V0-0xA0);
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V1 = 0x10000;
    c.S2 = (uint)c.LO;
    c.V1 = (uint)((int)c.V1-(int)c.A3);
    c.A0 = (uint)((int)c.A0-(int)c.S2);
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.A0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.A0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.A0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.A0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.A0 = (uint)c.LO;
    c.V0 = (uint)(int)(short)psMemory.ReadU16(c.T0 + 102);
    c.V0 = (uint)((int)c.V0-0xA0);
    // L_Lerp3Store writes corner 3's new screen point to +108 and +110.
    L_Lerp3Store:
    tmp = (long)(int)c.V0 * (long)(int)(uint)c.A3;
    c.LO = (uint)tmp;
    c.HI = (uint)(tmp >> 32);
    c.V0 = (uint)((int)c.T1 >> 7);
    c.S2 = (uint)c.LO;
    c.A1 = c.V0 << 8;
    c.V0 = (uint)((uint)c.A1-(uint)c.S2);
    if ((uint)(int)c.V1 != 0) {
      if ((uint)(int)c.V0 == 0x80000000 && (uint)(int)c.V1 == 0xFFFFFFFF) {
        c.LO = 0x80000000;
        c.HI = 0x0;
      } else {
        c.LO = (uint)((int)c.V0 / (int)(int)c.V1);
        c.HI = (uint)((int)c.V0 % (int)(int)c.V1);
      }
    }
    if ((uint)(int)c.V1 == 0) {
      Bios.Break(c, m);
    }
    c.At = 0xFFFFFFFF;
    if ((uint)(int)c.V1 != c.At) {
      c.At = 0x80000000;
    } else {
      c.At = 0x80000000;
      if ((uint)(int)c.V0 == c.At) {
        Bios.Break(c, m);
      }
    }
    c.V0 = (uint)c.LO;
    c.A0 = (uint)((uint)c.A0 + 160);
    psMemory.WriteU16(c.T0 + 108, (ushort)c.A0);
    c.V0 = (uint)((uint)c.V0 + 160);
    psMemory.WriteU16(c.T0 + 110, (ushort)c.V0);
    // This is the path with no screen points moved. The depth pick starts from corner 1's
    // quarter-depth.
    L_Mips2_80024180:
    c.A0 = c.S1;
    // Signed compares keep the larger value at each step, so A0 ends as the maximum of S1, T2, T9
    // and S0. Ties keep the earlier value. For example, 10, 30, 20 and 25 give 30.
    L_PickDepth:
    c.V0 = (uint)((int)c.A0 < (int)c.T2 ? 1 : 0);
    if (c.V0 == 0) {
      c.V0 = (uint)((int)c.A0 < (int)c.T9 ? 1 : 0);
    } else {
      c.V0 = (uint)((int)c.A0 < (int)c.T9 ? 1 : 0);
      c.A0 = c.T2;
      c.V0 = (uint)((int)c.A0 < (int)c.T9 ? 1 : 0);
    }
    if (c.V0 == 0) {
      c.V0 = (uint)((int)c.A0 < (int)c.S0 ? 1 : 0);
    } else {
      c.V0 = (uint)((int)c.A0 < (int)c.S0 ? 1 : 0);
      c.A0 = c.T9;
      c.V0 = (uint)((int)c.A0 < (int)c.S0 ? 1 : 0);
    }
    if (c.V0 == 0) {
      c.V0 = 1;
    } else {
      c.V0 = 1;
      c.A0 = c.S0;
    }
    // A provisional 1 goes to the word at A2. The NCLIP path below may overwrite it.
    psMemory.WriteU32(c.A2 + 0, c.V0);
    // A largest quarter-depth below 9 returns at once, with 1 left at A2.
    c.V0 = (uint)((int)c.A0 < 9 ? 1 : 0);
    if (c.V0 != 0) {
      c.V0 = c.A0;
    } else {
      c.V0 = c.A0;
      // These reads are unsigned, so a negative coordinate becomes 32768 or more. The test x < 320
      // therefore passes only for 0 to 319. If no corner has x in that range, control goes to
      // L_CheckNegative.
      c.V1 = psMemory.ReadU32(c.GP + 136);
      c.V0 = psMemory.ReadU16(c.V1 + 96);
      c.V0 = (uint)(c.V0 < 320 ? 1 : 0);
      if (c.V0 == 0) {
        c.V0 = psMemory.ReadU16(c.V1 + 100);
        c.V0 = (uint)(c.V0 < 320 ? 1 : 0);
        if (c.V0 == 0) {
          c.V0 = psMemory.ReadU16(c.V1 + 104);
          c.V0 = (uint)(c.V0 < 320 ? 1 : 0);
          if (c.V0 == 0) {
            c.V0 = psMemory.ReadU16(c.V1 + 108);
            c.V0 = (uint)(c.V0 < 320 ? 1 : 0);
            if (c.V0 == 0) {
              goto L_CheckNegative;
            }
          }
        }
      }
      // Any corner with y from 0 to 239 sends control to NCLIP.
      c.V0 = psMemory.ReadU16(c.V1 + 98);
      c.V0 = (uint)(c.V0 < 240 ? 1 : 0);
      if (c.V0 != 0) {
        goto L_Nclip;
      }
      c.V0 = psMemory.ReadU16(c.V1 + 102);
      c.V0 = (uint)(c.V0 < 240 ? 1 : 0);
      if (c.V0 != 0) {
        goto L_Nclip;
      }
      c.V0 = psMemory.ReadU16(c.V1 + 106);
      c.V0 = (uint)(c.V0 < 240 ? 1 : 0);
      if (c.V0 != 0) {
        goto L_Nclip;
      }
      c.V0 = psMemory.ReadU16(c.V1 + 110);
      c.V0 = (uint)(c.V0 < 240 ? 1 : 0);
      if (c.V0 != 0) {
        goto L_Nclip;
      }
      c.V1 = psMemory.ReadU32(c.GP + 136);
      // If all four x values are non-negative, or all are below 320, the method returns without
      // NCLIP. Only x values lying past both left and right edges reach NCLIP from here.
      L_CheckNegative:
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 96);
      if ((int)c.V0 >= 0) {
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 100);
        if ((int)c.V0 >= 0) {
          c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 104);
          if ((int)c.V0 >= 0) {
            c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 108);
            if ((int)c.V0 >= 0) {
              c.V0 = c.A0;
              goto L_Epilogue;
            }
            c.V0 = c.A0;
          }
        }
      }
      c.V1 = psMemory.ReadU32(c.GP + 136);
      c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 96);
      c.V0 = (uint)((int)c.V0 < 320 ? 1 : 0);
      if (c.V0 != 0) {
        c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 100);
        c.V0 = (uint)((int)c.V0 < 320 ? 1 : 0);
        if (c.V0 != 0) {
          c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 104);
          c.V0 = (uint)((int)c.V0 < 320 ? 1 : 0);
          if (c.V0 != 0) {
            c.V0 = (uint)(int)(short)psMemory.ReadU16(c.V1 + 108);
            c.V0 = (uint)((int)c.V0 < 320 ? 1 : 0);
            if (c.V0 != 0) {
              c.V0 = c.A0;
              goto L_Epilogue;
            }
            c.V0 = c.A0;
          }
        }
      }
      // The packed screen words of corners 0, 1 and 2 are loaded into SXY0, SXY1 and SXY2; corner
      // 3 is not used. NCLIP leaves the signed cross product of the screen edges in MAC0 (register
      // 0x18). That value replaces the 1 at A2, and its sign gives the winding.
      L_Nclip:
      c.V0 = psMemory.ReadU32(c.GP + 136);
      c.V0 = psMemory.ReadU32(c.V0 + 96);
      c.T4 = (uint)(c.V0);
      c.V0 = psMemory.ReadU32(c.GP + 136);
      c.V0 = psMemory.ReadU32(c.V0 + 100);
      c.T5 = (uint)(c.V0);
      c.V0 = psMemory.ReadU32(c.GP + 136);
      c.V0 = psMemory.ReadU32(c.V0 + 104);
      c.T6 = (uint)(c.V0);
      Gte.Write(12, c.T4);
      Gte.Write(14, c.T6);
      Gte.Write(13, c.T5);
      Gte.Nclip();
      c.T4 = (uint)(c.A2);
      uint val17 = Gte.Read(0x18);
      psMemory.WriteU32(c.T4 + 0, val17);
      c.V0 = c.A0;
    }
    // S0 to S2 are restored and the frame released. V0 keeps the value set on the path taken.
    L_Epilogue:
    c.S2 = psMemory.ReadU32(c.SP + 8);
    c.S1 = psMemory.ReadU32(c.SP + 4);
    c.S0 = psMemory.ReadU32(c.SP + 0);
    c.SP = c.SP + 16;
    return;
  }
}
