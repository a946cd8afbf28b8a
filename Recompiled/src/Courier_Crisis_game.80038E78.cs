/*
 * Updates one object per call and picks which helpers to call for it. The object comes in A0 and
 * stays in S0, the second and third arguments are spilled to the frame, and A3 stays in S7. It
 * takes a count from the global word at 0x800A13DC minus the object's word at +172, caps it at 6,
 * and passes it to later helpers. Branches test the flag words at +60 and +88 against thresholds
 * built from S4 (16 fractional bits), rounded to whole units and scaled or used to index halfword
 * tables near 0x800974B4. Every early exit jumps to one tail, which rewrites +172 from the global
 * word and restores all saved registers.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled {
	public static partial class Courier_Crisis_game {


		#region staticvars
		#endregion


		//0x80038E78
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_80038E78(CpuContext c,IMemory m) { PSMemory M=(PSMemory)m;
	// The frame is 88 bytes, so SP+104 and above lie in the caller's frame where stack-passed
	// arguments sit (SP+104 is the fifth). These are read below, and the slot at SP+112 is also
	// overwritten.
	c.SP-=88;
		M.WriteU32((uint)(c.SP+48),c.S0);
		M.WriteU32((uint)(c.SP+76),c.S7);
		M.WriteU32((uint)(c.SP+84),c.RA);
		M.WriteU32((uint)(c.SP+80),c.FP);
		M.WriteU32((uint)(c.SP+72),c.S6);
		M.WriteU32((uint)(c.SP+68),c.S5);
		M.WriteU32((uint)(c.SP+64),c.S4);
		M.WriteU32((uint)(c.SP+60),c.S3);
		M.WriteU32((uint)(c.SP+56),c.S2);
		M.WriteU32((uint)(c.SP+52),c.S1);
		// A1 and A2 are spilled to SP+24 and SP+32 because they are needed again after several
		// calls. S0 and S7 keep the object and A3 for the whole method.
		c.S0=c.A0;
		M.WriteU32((uint)(c.SP+24),c.A1);
		M.WriteU32((uint)(c.SP+32),c.A2);
		c.S7=c.A3;
		c.V1=M.ReadU32((uint)(c.S0+60));
		c.S5=M.ReadU32((uint)(c.SP+108));
		// Clears the flag value 4 at +60 first. In this method only the branch that tests SP+112
		// against 540 sets it again.
		c.V0=0xfffffffbU;
		c.V1=((uint)(c.V1)&c.V0);
		M.WriteU32((uint)(c.S0+60),c.V1);
		c.RA=0x80038eccU;
		func_80036F68(c,m);
		c.V1=0x800a0000U;
		c.V1=M.ReadU32((uint)(c.V1+5084));
		c.V0=M.ReadU32((uint)(c.S0+172));
		// The count is the global word minus the object's +172 word, compared signed. For example,
		// 10 is stored as 6, while 3 or a negative difference is kept unchanged.
		c.V1=((uint)(c.V1)-(uint)(c.V0));
		c.V0=(uint)(((int)(c.V1)<7)?1:0);
		if (c.V0!=0) {
			M.WriteU32((uint)(c.SP+40),c.V1);
		} else {
			M.WriteU32((uint)(c.SP+40),c.V1);
			c.T0=6; //max 6
			M.WriteU32((uint)(c.SP+40),c.T0);
		}
		// The capped count is added into the halfword at +38, which wraps modulo 65536.
		c.V0=M.ReadU16((uint)(c.S0+38));
		c.T0=M.ReadU32((uint)(c.SP+40));
		c.A0=c.S0;
		c.A1=c.S7;
		c.V0=((uint)(c.V0)+(uint)(c.T0));
		M.WriteU16((uint)(c.S0+38),(ushort)(((ulong)c.V0)));
		c.RA=0x80038f10U;
		func_8003E370(c,m);
		c.A0=c.S0;
		c.S6=c.V0;
		c.RA=0x80038f1cU;
		func_8003E218(c,m);
		c.A0=M.ReadU32((uint)(c.SP+24));
		c.A1=c.S7;
		c.S4=c.V0;
		c.RA=0x80038f2cU;
		func_8003E440(c,m);
		// The helper's result is sign-extended from 16 bits and negatives are forced to 0 (0xFFF0
		// becomes 0) before it becomes S1.
		c.V0=(uint)(c.V0)<<16;
		c.V0=(uint)(((int)(c.V0))>>16);
		if (((int)(c.V0)>=0)) {
			c.V1=c.V0;
		} else {
			c.V1=c.V0;
			c.V1=0;
		}
		c.V0=M.ReadU32((uint)(c.S0+88));
		c.V1=((uint)(c.V1)<<16);
		c.V0=((uint)(c.V0)&16384);
		if (c.V0==0) {
			c.S1=(uint)(((int)(c.V1))>>16);
		} else {
			c.S1=(uint)(((int)(c.V1))>>16);
			// An early func_8003A1FC call happens only with flag 0x4000 at +88 and a nonzero fifth
			// argument. A nonzero return skips straight to the exit.
			c.T0=M.ReadU32((uint)(c.SP+104));
			if (c.T0==0) {
				c.A0=c.S0;
			} else {
				c.A0=c.S0;
				c.T0=M.ReadU32((uint)(c.SP+40));
				c.A2=M.ReadU32((uint)(c.SP+128));
				M.WriteU32((uint)(c.SP+16),c.T0);
				c.T0=M.ReadU32((uint)(c.SP+104));
				c.A1=c.S7;
				c.A3=c.S1;
				M.WriteU32((uint)(c.SP+20),c.T0);
				c.RA=0x80038f84U;
				func_8003A1FC(c,m);
				if (c.V0!=0) goto L10;
			}
		}
		c.A0=M.ReadU32((uint)(c.SP+24));
		// S2 = S6 - S1 feeds most later threshold tests. FP is func_8003E218 applied to the second
		// argument, just as S4 came from the object.
		c.S2=((uint)(c.S6)-(uint)(c.S1));
		c.RA=0x80038f98U;
		func_8003E218(c,m);
		// A signed halfword of 1153 at +92 forces S5 (the sixth argument, SP+108) to 0.
		c.V1=(uint)(short)(M.ReadU16((uint)(c.S0+92)));
		c.FP=c.V0;
		c.V0=1153;
		if (c.V1==c.V0) {
			c.S5=0;
		}
		if (c.S5!=0) {
			c.V0=0xffffU;
		} else {
			// With S5 zero, the SP+112 slot is overwritten with 0x1D4C0 (120000) and the test
			// below is skipped, so every later SP+112 read sees that value.
			c.V0=0xffffU;
			c.T0=0x10000U;
			c.T0=((uint)(c.T0)|54464);
			M.WriteU32((uint)(c.SP+112),c.T0);
			goto L0;
		}
		// The threshold is 180*ceil(S4/65536)+360, computed as n*3, then *15, then *4. For
		// example, S4 = 0x18000 gives n = 2 and 720. If the threshold is below the SP+112 value,
		// S5 is cleared.
		c.V0=((uint)(c.S4)+(uint)(c.V0));
		c.V0=(uint)(((int)(c.V0))>>16);
		c.V1=c.V0<<1;
		c.V1=((uint)(c.V1)+(uint)(c.V0));
		c.V0=(uint)(c.V1)<<4;
		c.T0=M.ReadU32((uint)(c.SP+112));
		c.V0=((uint)(c.V0)-(uint)(c.V1));
		c.V0=(uint)(c.V0)<<2;
		c.V0=((uint)(c.V0)+360);
		c.V0=(uint)(((int)(c.V0)<(int)c.T0)?1:0);
		if (c.V0!=0) {
			c.S5=0;
		}
		L0:;
		c.A2=M.ReadU32((uint)(c.SP+32));
		c.A3=M.ReadU32((uint)(c.SP+128));
		c.A0=c.S0;
		c.A1=c.S7;
		c.RA=0x80039010U;
		func_8003A70C(c,m);
		c.V0=M.ReadU32((uint)(c.S0+88));
		c.V0=((uint)(c.V0)&15);
		// S3 stays 0 unless the low four bits of +88 are nonzero. In that case the signed byte at
		// +35 picks a halfword at S7+12, which selects a 12-byte entry in a table reached through
		// the word at +100 of the SP+128 argument, and bits 3..5 of that entry's first byte become
		// S3.
		if (c.V0==0) {
			c.S3=0;
		} else {
			c.S3=0;
			c.V0=(uint)((sbyte)(M.ReadU8((uint)(c.S0+35))));
			c.V0=(uint)(c.V0)<<1;
			c.V0=((uint)(c.V0)+(uint)(c.S7));
			c.A0=M.ReadU16((uint)(c.V0+12));
			c.T0=M.ReadU32((uint)(c.SP+128));
			c.V0=M.ReadU32((uint)(c.T0+100));
			c.V1=M.ReadU32((uint)(c.V0));
			c.V0=c.A0<<1;
			c.V0=((uint)(c.V0)+(uint)(c.A0));
			c.V0=(uint)(c.V0)<<2;
			c.V1=((uint)(c.V1)+(uint)(c.V0));
			c.V0=M.ReadU8((uint)(c.V1));
			c.V0=(uint)(c.V0)>>3;
			c.S3=((uint)(c.V0)&7);
		}
		c.A0=c.S0;
		c.RA=0x80039074U;
		func_8003AE30(c,m);
		// A nonzero result from func_8003AE30, or from this second func_8003A1FC call, also goes
		// straight to the exit.
		if (c.V0!=0) {
			c.A0=c.S0;
		} else {
			c.A0=c.S0;
			c.T0=M.ReadU32((uint)(c.SP+40));
			c.A2=M.ReadU32((uint)(c.SP+128));
			M.WriteU32((uint)(c.SP+16),c.T0);
			c.T0=M.ReadU32((uint)(c.SP+104));
			c.A1=c.S7;
			c.A3=c.S1;
			M.WriteU32((uint)(c.SP+20),c.T0);
			c.RA=0x8003909cU;
			func_8003A1FC(c,m);
			if (c.V0==0) {
				// Under flag 1 at +88, func_8003E7A4 receives 0x40000 and 0x11EB only when all
				// three hold: S6 is at most the 0x800974B4 entry for ceil(S4/65536) plus 360, S3
				// differs from the byte at +36, and the eighth argument (SP+116) equals 3.
				c.V0=M.ReadU32((uint)(c.S0+88));
				c.V0=((uint)(c.V0)&1);
				if (c.V0==0) {
					c.V0=0xffffU;
				} else {
					c.V0=0xffffU;
					c.V0=((uint)(c.S4)+(uint)(c.V0));
					c.V0=(uint)(((int)(c.V0))>>16);
					c.V0=(uint)(c.V0)<<1;
					c.At=0x80090000U;
					c.At=((uint)(c.At)+(uint)(c.V0));
					c.V0=(uint)(short)(M.ReadU16((uint)(c.At+29876)));
					c.V0=((uint)(c.V0)+360);
					c.V0=(uint)(((int)(c.V0)<(int)c.S6)?1:0);
					if (c.V0==0) {
						c.V0=M.ReadU8((uint)(c.S0+36));
						if (c.S3==c.V0) {
							c.V0=3;
						} else {
							c.V0=3;
							c.T0=M.ReadU32((uint)(c.SP+116));
							if (c.T0!=c.V0) {
								c.A0=c.S0;
							} else {
								c.A0=c.S0;
								c.A1=0x40000U;
								c.A2=0x11eb;
								c.RA=0x80039110U;
								func_8003E7A4(c,m);
							}
						}
					}
				}
				// If the second argument's +88 word has 0x100 set, or the object's has 0x10 set,
				// the table test below runs. Otherwise control goes to L2 with A0 holding the
				// second argument's flags and A1 the object's.
				c.T0=M.ReadU32((uint)(c.SP+24));
				c.A0=M.ReadU32((uint)(c.T0+88));
				c.V0=((uint)(c.A0)&256);
				if (c.V0!=0) {
					c.V0=0xffffU;
				} else {
					c.V0=0xffffU;
					c.A1=M.ReadU32((uint)(c.S0+88));
					c.V0=((uint)(c.A1)&16);
					if (c.V0==0) {
						c.V0=0xffffU;
						goto L2;
					}
					c.V0=0xffffU;
				}
				// This path passes 0 with 0xA3D when S2 is at most the entry minus 36, or when S2
				// is below 61. Otherwise it passes 0x40000 only if S6 is at least 361; if not,
				// nothing is called.
				c.V0=((uint)(c.S4)+(uint)(c.V0));
				c.V0=(uint)(((int)(c.V0))>>16);
				c.V0=(uint)(c.V0)<<1;
				c.At=0x80090000U;
				c.At=((uint)(c.At)+(uint)(c.V0));
				c.V0=(uint)(short)(M.ReadU16((uint)(c.At+29876)));
				c.V0=((uint)(c.V0)-36);
				c.V0=(uint)(((int)(c.V0)<(int)c.S2)?1:0);
				if (c.V0==0) {
					c.V0=(uint)(((int)(c.S2)<61)?1:0);
				} else {
					c.V0=(uint)(((int)(c.S2)<61)?1:0);
					if (c.V0==0) {
						c.V0=(uint)(((int)(c.S6)<361)?1:0);
						goto L1;
					}
					c.V0=(uint)(((int)(c.S6)<361)?1:0);
				}
				c.A0=c.S0;
				c.A1=0;
				c.A2=0xa3d;
				goto L6;
				L1:;
				if (c.V0!=0) {
					c.A0=c.S0;
					goto L7;
				}
				c.A0=c.S0;
				c.A1=0x40000U;
				c.A2=0xa3d;
				goto L6;
				L2:;
				c.V0=((uint)(c.A0)&4);
				if (c.V0!=0) {
					c.A2=0x8000U;
				} else {
					c.A2=0x8000U;
					// With the second argument's bit 4 clear, S2 is compared with
					// 120*round(S4/65536)+180. Adding 0x8000 rounds to nearest, so S4 = 0x18000
					// gives 2 and a threshold of 420.
					c.V1=((uint)(c.S4)+(uint)(c.A2));
					c.V1=(uint)(((int)(c.V1))>>16);
					c.V0=(uint)(c.V1)<<4;
					c.V0=((uint)(c.V0)-(uint)(c.V1));
					c.V0=(uint)(c.V0)<<3;
					c.V0=((uint)(c.V0)+180);
					c.V0=(uint)(((int)(c.S2)<(int)c.V0)?1:0);
					if (c.V0==0) {
						c.V0=0xfffe0000U;
					} else {
						c.V0=0xfffe0000U;
						// Below that threshold, A1 = FP - 0x20000, and any value up to 0xFFFF
						// (negatives included) becomes 0. If the word at +44 is less than A1, no
						// call is made; otherwise A1 is passed with 0xCCC.
						c.A1=((uint)(c.FP)+(uint)(c.V0));
						c.V0=0xffffU;
						c.V0=(uint)(((int)(c.V0)<(int)c.A1)?1:0);
						if (c.V0==0) {
							c.A1=0;
						}
						c.V0=M.ReadU32((uint)(c.S0+44));
						c.V0=(uint)(((int)(c.V0)<(int)c.A1)?1:0);
						if (c.V0!=0) {
							c.A0=c.S0;
							goto L7;
						}
						c.A0=c.S0;
						c.A2=0xccc;
						goto L6;
					}
					// At or above that threshold, a nonzero S5 or the object's flag 0x1000 skips
					// the call.
					if (c.S5!=0) {
						c.V0=((uint)(c.A1)&4096);
						goto L7;
					}
					c.V0=((uint)(c.A1)&4096);
					if (c.V0!=0) {
						c.A0=0xffffU;
						goto L7;
					}
					c.A0=0xffffU;
					// Below 180*ceil(S4/65536)+360, A1 becomes FP rounded to a multiple of 0x10000
					// (0x2C000 becomes 0x30000), or 0 when FP is at most 0xFFFF, and 0xCCC is
					// passed.
					c.V0=((uint)(c.S4)+(uint)(c.A0));
					c.V0=(uint)(((int)(c.V0))>>16);
					c.V1=c.V0<<1;
					c.V1=((uint)(c.V1)+(uint)(c.V0));
					c.V0=(uint)(c.V1)<<4;
					c.V0=((uint)(c.V0)-(uint)(c.V1));
					c.V0=(uint)(c.V0)<<2;
					c.V0=((uint)(c.V0)+360);
					c.V0=(uint)(((int)(c.S2)<(int)c.V0)?1:0);
					if (c.V0==0) {
						c.V0=(uint)(((int)(c.A0)<(int)c.FP)?1:0);
					} else {
						c.V0=(uint)(((int)(c.A0)<(int)c.FP)?1:0);
						if (c.V0==0) {
							c.A0=c.S0;
							goto L4;
						}
						c.A0=c.S0;
						c.A1=((uint)(c.FP)+(uint)(c.A2));
						c.A1=(uint)(((int)(c.A1))>>16);
						c.A1=(uint)(c.A1)<<16;
						goto L5;
					}
					// Otherwise the third argument's first byte picks A1. Below 2 gives 0x463D7 if
					// bit 0x80 of the next byte is set, else 0x70000; exactly 2 gives 0xB0000.
					// Each of these adds 0x10000 when func_80084DF8's result has bit 0 set. A
					// value of 3 or more gives 0xE0000, less 0x20000 when that result has bit 1
					// set.
					c.T0=M.ReadU32((uint)(c.SP+32));
					c.V1=M.ReadU8((uint)(c.T0));
					c.V0=(uint)(((byte)c.V1<2U)?1:0);
					if (c.V0==0) {
						c.V0=2;
					} else {
						c.V0=2;
						c.V0=M.ReadU8((uint)(c.T0+1));
						c.V0=((uint)(c.V0)&128);
						if (c.V0!=0) {
							c.RA=0x80039288U;
							func_80084DF8(c,m);
							c.V1=0x40000U;
							c.V1=((uint)(c.V1)|25559);
							c.V0=((uint)(c.V0)&1);
							c.V0=(uint)(c.V0)<<16;
							c.A1=((uint)(c.V0)+(uint)(c.V1));
							goto L3;
						}
						c.RA=0x800392a8U;
						func_80084DF8(c,m);
						c.V0=((uint)(c.V0)&1);
						c.V0=(uint)(c.V0)<<16;
						c.V1=0x70000U;
						c.A1=((uint)(c.V0)+(uint)(c.V1));
						goto L3;
					}
					if (c.V1!=c.V0) {
						c.V0=(uint)(((byte)c.V1<3U)?1:0);
					} else {
						c.V0=(uint)(((byte)c.V1<3U)?1:0);
						c.RA=0x800392ccU;
						func_80084DF8(c,m);
						c.V0=((uint)(c.V0)&1);
						c.V0=(uint)(c.V0)<<16;
						c.V1=0xb0000U;
						c.A1=((uint)(c.V0)+(uint)(c.V1));
						goto L3;
					}
					if (c.V0!=0) {
						c.A1=0x70000U;
					} else {
						c.A1=0x70000U;
						c.RA=0x800392f0U;
						func_80084DF8(c,m);
						c.V0=((uint)(c.V0)&2);
						c.V0=(uint)(c.V0)<<16;
						c.V1=0xe0000U;
						c.A1=((uint)(c.V1)-(uint)(c.V0));
					}
					L3:;
					c.A0=c.S0;
					c.A2=0xa3d;
					goto L6;
				}
				// With the second argument's bit 4 set, a nonzero S5 or an eighth argument other
				// than 3 skips the call. S6 below 361, or S2 below 181, passes 0 with 0xCCC.
				// Otherwise 0x40000 is passed with 0xA3D, unless +44 already holds 0x40000.
				if (c.S5!=0) {
					c.V0=3;
					goto L7;
				}
				c.V0=3;
				c.T0=M.ReadU32((uint)(c.SP+116));
				if (c.T0!=c.V0) {
					c.V0=(uint)(((int)(c.S6)<361)?1:0);
					goto L7;
				}
				c.V0=(uint)(((int)(c.S6)<361)?1:0);
				if (c.V0!=0) {
					c.A0=c.S0;
				} else {
					c.A0=c.S0;
					c.V0=(uint)(((int)(c.S2)<181)?1:0);
					if (c.V0!=0) {
						c.A1=0;
						goto L5;
					}
					c.A1=0;
					c.V1=M.ReadU32((uint)(c.S0+44));
					c.V0=0x40000U;
					if (c.V1==c.V0) {
						c.A1=0x40000U;
						goto L7;
					}
					c.A1=0x40000U;
					c.A2=0xa3d;
					goto L6;
				}
				// These are shared tails: L4 zeroes A1, L5 supplies 0xCCC, L6 makes the single
				// func_8003E7A4 call, and L7 continues without a call.
				L4:;
				c.A1=0;
				L5:;
				c.A2=0xccc;
				L6:;
				c.RA=0x80039360U;
				func_8003E7A4(c,m);
				L7:;
				// Without flag 0x4000, an SP+112 value below 120*round(S4/65536)+180 with flags
				// 0x200 and 0x10 both clear triggers func_8003E7A4(S0, 0, 0x11EB) and the flag
				// updates that follow.
				c.A0=M.ReadU32((uint)(c.S0+88));
				c.V0=((uint)(c.A0)&16384);
				if (c.V0!=0) {
					c.V1=0x8000U;
				} else {
					c.V1=0x8000U;
					c.V1=((uint)(c.S4)+(uint)(c.V1));
					c.V1=(uint)(((int)(c.V1))>>16);
					c.V0=(uint)(c.V1)<<4;
					c.T0=M.ReadU32((uint)(c.SP+112));
					c.V0=((uint)(c.V0)-(uint)(c.V1));
					c.V0=(uint)(c.V0)<<3;
					c.V0=((uint)(c.V0)+180);
					c.V0=(uint)(((int)(c.T0)<(int)c.V0)?1:0);
					if (c.V0==0) {
						c.V0=((uint)(c.A0)&528);
					} else {
						c.V0=((uint)(c.A0)&528);
						if (c.V0!=0) {
							c.A0=c.S0;
						} else {
							c.A0=c.S0;
							c.A1=0;
							c.A2=0x11eb;
							c.RA=0x800393b0U;
							func_8003E7A4(c,m);
							// S2 is replaced with the SP+112 value here, so the table test after
							// this block uses that value rather than S6 - S1.
							c.S2=M.ReadU32((uint)(c.SP+112));
							c.V0=0x40000U;
							c.V0=((uint)(c.V0)|32768);
							// S4 above 0x48000 together with SP+112 below 144 sets 0x10 at +60 and
							// 0x100 and 0x1000 at +88. Otherwise SP+112 below 540 sets 4 at +60.
							// Both paths reach L8, which sets 0x300 and clears 0x90 at +88.
							c.V0=(uint)(((int)(c.V0)<(int)c.S4)?1:0);
							if (c.V0==0) {
								c.V0=(uint)(((int)(c.S2)<144)?1:0);
							} else {
								c.V0=(uint)(((int)(c.S2)<144)?1:0);
								if (c.V0==0) {
									c.V1=0xffffff6fU;
								} else {
									c.V1=0xffffff6fU;
									c.V0=M.ReadU32((uint)(c.S0+60));
									c.V0=((uint)(c.V0)|16);
									M.WriteU32((uint)(c.S0+60),c.V0);
									c.V0=M.ReadU32((uint)(c.S0+88));
									c.V0=((uint)(c.V0)|256);
									c.V0=((uint)(c.V0)&(uint)(c.V1));
									c.V0=((uint)(c.V0)|4096);
									M.WriteU32((uint)(c.S0+88),c.V0);
									goto L8;
								}
							}
							c.T0=M.ReadU32((uint)(c.SP+112));
							c.V0=(uint)(((int)(c.T0)<540)?1:0);
							if (c.V0!=0) {
								c.V0=M.ReadU32((uint)(c.S0+60));
								c.V0=((uint)(c.V0)|4);
								M.WriteU32((uint)(c.S0+60),c.V0);
							}
							L8:;
							c.V0=M.ReadU32((uint)(c.S0+88));
							c.V1=0xffffff6fU;
							c.V0=((uint)(c.V0)|768);
							c.V0=((uint)(c.V0)&(uint)(c.V1));
							M.WriteU32((uint)(c.S0+88),c.V0);
						}
					}
				}
				// With flag 0x100 set and S4 positive, an S2 below the 0x800974B4 entry calls
				// func_8003E748. It passes 0x1999 if S2 is also below the matching 0x800974F4
				// entry, and 0x11EB otherwise.
				c.V0=M.ReadU32((uint)(c.S0+88));
				c.V0=((uint)(c.V0)&256);
				if (c.V0!=0) {
					if (((int)(c.S4)<=0)) {
						c.V0=0xffffU;
					} else {
						c.V0=0xffffU;
						c.V0=((uint)(c.S4)+(uint)(c.V0));
						c.V0=(uint)(((int)(c.V0))>>16);
						c.V1=c.V0<<1;
						c.At=0x80090000U;
						c.At=((uint)(c.At)+(uint)(c.V1));
						c.V0=(uint)(short)(M.ReadU16((uint)(c.At+29876)));
						c.V0=(uint)(((int)(c.S2)<(int)c.V0)?1:0);
						if (c.V0!=0) {
							c.At=0x80090000U;
							c.At=((uint)(c.At)+(uint)(c.V1));
							c.V0=(uint)(short)(M.ReadU16((uint)(c.At+29940)));
							c.V0=(uint)(((int)(c.S2)<(int)c.V0)?1:0);
							if (c.V0==0) {
								c.A0=c.S0;
							} else {
								c.A0=c.S0;
								c.A1=0x1999;
								goto L9;
							}
							c.A1=0x11eb;
							L9:;
							c.RA=0x800394a8U;
							func_8003E748(c,m);
						}
					}
				}
				// The capped count goes to func_8003C960. A nonzero result reruns func_8003E370,
				// and that return value is overwritten by the next call.
				c.A2=M.ReadU32((uint)(c.SP+40));
				c.A0=c.S0;
				c.A1=c.S7;
				c.RA=0x800394b8U;
				func_8003C960(c,m);
				if (c.V0==0) {
					c.A0=c.S0;
				} else {
					c.A0=c.S0;
					c.A1=c.S7;
					c.RA=0x800394c8U;
					func_8003E370(c,m);
				}
				// func_8003AF58 runs only when func_8003AEA8 returns 0. It receives the third
				// argument, the SP+128 argument and S4.
				c.A1=M.ReadU32((uint)(c.SP+40));
				c.A0=c.S0;
				c.RA=0x800394d4U;
				func_8003AEA8(c,m);
				if (c.V0!=0) {
					c.A0=c.S0;
				} else {
					c.A0=c.S0;
					c.A1=M.ReadU32((uint)(c.SP+32));
					c.A2=M.ReadU32((uint)(c.SP+128));
					c.A3=c.S4;
					c.RA=0x800394ecU;
					func_8003AF58(c,m);
				}
			}
		}
		L10:;
		// +172 takes the current global word, so the next call's count starts from here.
		c.V0=0x800a0000U;
		c.V0=M.ReadU32((uint)(c.V0+5084));
		M.WriteU32((uint)(c.S0+172),c.V0);
		c.RA=M.ReadU32((uint)(c.SP+84));
		c.FP=M.ReadU32((uint)(c.SP+80));
		c.S7=M.ReadU32((uint)(c.SP+76));
		c.S6=M.ReadU32((uint)(c.SP+72));
		c.S5=M.ReadU32((uint)(c.SP+68));
		c.S4=M.ReadU32((uint)(c.SP+64));
		c.S3=M.ReadU32((uint)(c.SP+60));
		c.S2=M.ReadU32((uint)(c.SP+56));
		c.S1=M.ReadU32((uint)(c.SP+52));
		c.S0=M.ReadU32((uint)(c.SP+48));
	c.SP+=88;
	return;
    }
	}
}
