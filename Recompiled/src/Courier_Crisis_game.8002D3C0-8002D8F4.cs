/*
 * Implements a pseudo-random generator whose three state words live at GP+1108, GP+1112 and
 * GP+1116, plus a table lookup that scales a drawn value. A scoring routine scans up to four byte
 * slots of a 32-byte record for one matching a caller index, then scores the first other slot
 * whose direction byte passes a 4-bit difference test. func_8002D3C0 must seed the generator
 * before func_8002D3DC draws from it, and func_8002D464 scales the draw. The scoring routine runs
 * that chain for a qualifying neighbour and reports its outcome through globals GP+1092 to
 * GP+1104.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled {
	public static partial class Courier_Crisis_game {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002D3C0(CpuContext c, IMemory m0)
		{
			PSMemory m = (PSMemory)m0;
			c.V0 = 4660 /* 0x1234 */;
			m.WriteU32(c.GP + 1112, c.V0);
			c.V0 = 29977 /* 0x7559 */;
			m.WriteU32(c.GP + 1108, c.A0);
			m.WriteU32(c.GP + 1116, c.V0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002D3DC(CpuContext c, IMemory m0)
		{
			PSMemory m = (PSMemory)m0;
			c.A1 = m.ReadU32(c.GP + 1108);
			c.A2 = m.ReadU32(c.GP + 1112);
			c.A3 = m.ReadU32(c.GP + 1116);
			c.V1 = (uint)(c.A0) >> 24;
			c.V1 = c.V1 & 4;
			c.A0 = c.A0 & 96 /* 0x60 */;
			c.A0 = (uint)(c.A0) >> 5;
			c.V1 = c.V1 + c.A0;
			c.V1 = c.V1 << 3;
			c.At = 2148139008 /* 0x80110000 */;
			c.At = c.At + c.V1;
			c.A0 = m.ReadU32(c.At + 7388);
			c.A1 = c.A1 << 3;
			c.A1 = c.A1 ^ c.A2;
			c.A1 = c.A1 + c.A3;
			c.V0 = (uint)c.A1 >> 3;
			if (c.A0 != 0u) {
				c.LO = (uint)(c.V0) / c.A0;
				c.HI = (uint)(c.V0) % c.A0;
			}
			// A zero modulus skips the division and calls Bios.Break instead.
			if (c.A0 == 0) {
				Bios.Break(c, m0);
			}
			c.A0 = c.HI;
			c.At = 2148139008 /* 0x80110000 */;
			c.At = c.At + c.V1;
			c.V0 = m.ReadU32(c.At + 7384);
			// State advances after the draw: s1 = 4*s1 + s2 + 971 and s2 = 2*s2 + 991, wrapping at
			// 32 bits, and the unshifted mix becomes the new s0; the example above moves to
			// (0x878D, 0xC1F4, 0xEE91).
			c.A2 = c.A2 << 2;
			c.A2 = c.A2 + c.A3;
			c.A2 = c.A2 + 971 /* 0x3cb */;
			c.A3 = c.A3 << 1;
			c.A3 = c.A3 + 991 /* 0x3df */;
			m.WriteU32(c.GP + 1108, c.A1);
			m.WriteU32(c.GP + 1112, c.A2);
			m.WriteU32(c.GP + 1116, c.A3);
			c.V0 = c.V0 + c.A0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002D464(CpuContext c, IMemory m0)
		{
			PSMemory m = (PSMemory)m0;
			c.V0 = m.ReadU32(c.GP + 2508);
			c.V1 = m.ReadU16(c.V0 + 18);
			c.A0 = c.A0 << 2;
			c.V0 = c.V0 + c.V1;
			c.A0 = c.A0 + c.V0;
			c.V1 = m.ReadU16(c.A0);
			c.V0 = c.V1 << 1;
			c.V0 = c.V0 + c.V1;
			c.V0 = c.V0 << 5;
			c.V0 = c.V0 | 3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002D498(CpuContext c, IMemory m0)
		{
			PSMemory m = (PSMemory)m0;
			c.V0 = 2148139008 /* 0x80110000 */;
			c.V0 = m.ReadU32(c.V0 + 3500);
			c.SP = c.SP - 80;
			m.WriteU32(c.SP + 72, c.RA);
			m.WriteU32(c.SP + 68, c.S5);
			m.WriteU32(c.SP + 64, c.S4);
			m.WriteU32(c.SP + 60, c.S3);
			m.WriteU32(c.SP + 56, c.S2);
			m.WriteU32(c.SP + 52, c.S1);
			m.WriteU32(c.SP + 48, c.S0);
			c.V1 = m.ReadU32(c.V0 + 72);
			c.S0 = c.A0;
			c.S5 = c.A1;
			// GP+1092 ends as 1 on both non-scoring exits and stays 0 when a score is returned.
			m.WriteU32(c.GP + 1092, 0u);
			m.WriteU32(c.GP + 1104, 0u);
			c.V0 = 1u;
			m.WriteU32(c.GP + 1096, c.V0);
			c.V0 = c.S0 << 4;
			if (c.A2 == 0u) {
				c.V0 = c.V1 + c.V0;
			}
			else {
				c.V0 = c.V1 + c.V0;
				c.S4 = m.ReadU8(c.V0 + 5);
				goto L0;
			}
			c.S4 = m.ReadU8(c.V0 + 4);
			L0:;
			c.V0 = 2148139008 /* 0x80110000 */;
			c.V0 = m.ReadU32(c.V0 + 3500);
			c.A0 = c.S4;
			c.V1 = m.ReadU32(c.V0 + 64);
			c.A1 = c.SP + 16;
			c.A2 = c.SP + 24;
			c.V0 = c.S4 << 5;
			c.S3 = c.V1 + c.V0;
			c.RA = 2147669276u;
			// The halfwords later read at SP+16, +20, +24 and +28 are not written elsewhere in
			// this routine, so they depend on this call filling the buffers it is given.
			func_800338A8(c, m0);
			c.A0 = 255 /* 0xff */;
			m.WriteU32(c.GP + 1100, 0u);
			// Counts filled slots into GP+1100, stopping at a 0xFF byte from S3+18 onward and
			// capping at four; bytes 3, 7, 0xFF give a count of 2.
			do {
				Interrupts.Poll(c, m0);
				c.V1 = m.ReadU32(c.GP + 1100);
				c.V0 = c.S3 + c.V1;
				c.V0 = m.ReadU8(c.V0 + 18);
				if (c.V0 == c.A0) {
					c.V0 = c.V1 + 1u;
					goto L1;
				}
				c.V0 = c.V1 + 1u;
				m.WriteU32(c.GP + 1100, c.V0);
				c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
			} while (c.V0 != 0u);
			c.V1 = m.ReadU32(c.GP + 1100);
			L1:;
			if ((int)c.V1 <= 0) {
				c.A0 = 0u;
			}
			else {
				c.A0 = 0u;
				c.V0 = c.S3 + c.A0;
				// Finds the first slot whose byte at S3+14+i equals the caller's index; a miss
				// leaves A0 equal to the count.
				while (true) {
					Interrupts.Poll(c, m0);
					c.V0 = m.ReadU8(c.V0 + 14);
					if (c.V0 == c.S0) {
						goto L2;
					}
					c.A0 = c.A0 + 1u;
					c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
					if (c.V0 == 0u) {
						break;
					}
					c.V0 = c.S3 + c.A0;
				}
				c.V0 = c.S3 + c.A0;
			}
			L2:;
			c.V1 = m.ReadU32(c.GP + 1100);
			// A0 equal to the count means no slot matched, so the routine sets GP+1092 and returns
			// 0.
			if (c.A0 != c.V1) {
				c.V0 = 1u;
			}
			else {
				c.V0 = 1u;
				m.WriteU32(c.GP + 1092, c.V0);
				c.V0 = 0u;
				goto L10;
			}
			c.V0 = c.S3 + c.A0;
			c.A1 = m.ReadU8(c.V0 + 18);
			if ((int)c.V1 <= 0) {
				c.A0 = 0u;
			}
			else {
				c.A0 = 0u;
				// S2 is the matched slot's direction byte shifted right by 2 and selects the
				// coordinate pair used in the score.
				c.S2 = (uint)((int)c.A1 >> 2);
				c.S1 = c.S3;
				while (true) {
					Interrupts.Poll(c, m0);
					c.V1 = m.ReadU8(c.S1 + 18);
					// Slots with the same direction or one differing only in bit 3 are skipped.
					// Otherwise d = (A1 - V1) & 15 decides: with S5 zero a slot qualifies when d <
					// 8, else when d >= 9; A1=2, V1=12 gives d=6.
					if (c.V1 == c.A1) {
						c.V0 = c.A1 ^ 8;
					}
					else {
						c.V0 = c.A1 ^ 8;
						if (c.V1 != c.V0) {
							if (c.S5 == 0u) {
								c.V0 = c.A1 - c.V1;
							}
							else {
								c.V0 = c.A1 - c.V1;
								c.V0 = c.V0 & 15;
								c.V0 = (uint)((int)c.V0 < 9 ? 1 : 0);
								if (c.V0 != 0u) {
									goto L9;
								}
								c.V0 = 2148139008 /* 0x80110000 */;
								c.V0 = m.ReadU32(c.V0 + 3500);
								c.A0 = m.ReadU8(c.S1 + 14);
								c.V1 = m.ReadU32(c.V0 + 72);
								c.V0 = c.A0 << 4;
								c.V0 = c.V0 + c.V1;
								c.V0 = m.ReadU32(c.V0);
								// The neighbour's class is computed as in func_8002D3DC; class 7
								// skips the random cost and clears GP+1104.
								c.V1 = (uint)(c.V0) >> 24;
								c.V1 = c.V1 & 4;
								c.V0 = c.V0 & 96 /* 0x60 */;
								c.V0 = (uint)(c.V0) >> 5;
								c.V1 = c.V1 + c.V0;
								c.V0 = 7u;
								if (c.V1 != c.V0) {
									c.RA = 2147669552u;
									// Seeding with the neighbour index n makes its cost
									// repeatable. The draw is scaled by func_8002D464 and kept in
									// GP+1104 only when func_8002B5E8(n) is not below it;
									// otherwise GP+1104 is cleared.
									func_8002D3C0(c, m0);
									c.V1 = 2148139008 /* 0x80110000 */;
									c.V1 = m.ReadU32(c.V1 + 3500);
									c.V0 = m.ReadU8(c.S1 + 14);
									c.V1 = m.ReadU32(c.V1 + 72);
									c.V0 = c.V0 << 4;
									c.V0 = c.V0 + c.V1;
									c.A0 = m.ReadU32(c.V0);
									c.RA = 2147669588u;
									func_8002D3DC(c, m0);
									c.A0 = c.V0;
									c.RA = 2147669596u;
									func_8002D464(c, m0);
									m.WriteU32(c.GP + 1104, c.V0);
									c.A0 = m.ReadU8(c.S1 + 14);
									c.RA = 2147669612u;
									func_8002B5E8(c, m0);
									c.V1 = m.ReadU32(c.GP + 1104);
									c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
									if (c.V0 == 0u) {
										goto L3;
									}
								}
								m.WriteU32(c.GP + 1104, 0u);
								L3:;
								c.A0 = m.ReadU8(c.S1 + 14);
								c.RA = 2147669648u;
								func_8002B59C(c, m0);
								c.S0 = c.V0;
								c.V0 = 1u;
								// S2 picks the pair: 0 uses S3+8 and SP+20, 1 uses S3+4 and SP+16,
								// 2 uses SP+28 and S3+8, and any other value uses SP+24 and S3+4,
								// all sign-extended.
								if (c.S2 != c.V0) {
									c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
									if (c.V0 != 0u) {
										if (c.S2 != 0u) {
											goto L7;
										}
									}
									else {
										c.V0 = 2u;
										if (c.S2 != c.V0) {
											goto L7;
										}
										goto L4;
									}
									c.A0 = m.ReadU8(c.S1 + 14);
									c.RA = 2147669724u;
									func_8003152C(c, m0);
									c.A0 = (uint)(short)m.ReadU16(c.S3 + 8);
									c.A1 = (uint)(short)m.ReadU16(c.SP + 20);
									c.V1 = (uint)(int)c.S0 >> 31;
									goto L8;
								}
								c.A0 = m.ReadU8(c.S1 + 14);
								c.RA = 2147669752u;
								func_8003152C(c, m0);
								c.A0 = (uint)(short)m.ReadU16(c.S3 + 4);
								c.A1 = (uint)(short)m.ReadU16(c.SP + 16);
								c.V1 = (uint)(int)c.S0 >> 31;
								goto L8;
								L4:;
								c.A0 = m.ReadU8(c.S1 + 14);
								c.RA = 2147669780u;
								func_8003152C(c, m0);
								c.A0 = (uint)(short)m.ReadU16(c.SP + 28);
								c.A1 = (uint)(short)m.ReadU16(c.S3 + 8);
								c.V1 = (uint)(int)c.S0 >> 31;
								goto L8;
							}
							c.V0 = c.V0 & 15;
							c.V0 = (uint)((int)c.V0 < 8 ? 1 : 0);
							if (c.V0 == 0u) {
								goto L9;
							}
							c.V0 = 2148139008 /* 0x80110000 */;
							c.V0 = m.ReadU32(c.V0 + 3500);
							c.A0 = m.ReadU8(c.S1 + 14);
							c.V1 = m.ReadU32(c.V0 + 72);
							c.V0 = c.A0 << 4;
							c.V0 = c.V0 + c.V1;
							c.V0 = m.ReadU32(c.V0);
							c.V1 = (uint)(c.V0) >> 24;
							c.V1 = c.V1 & 4;
							c.V0 = c.V0 & 96 /* 0x60 */;
							c.V0 = (uint)(c.V0) >> 5;
							c.V1 = c.V1 + c.V0;
							c.V0 = 7u;
							if (c.V1 != c.V0) {
								// This path seeds with n+129, so it draws a different sequence for
								// the same neighbour than the S5-nonzero path.
								c.A0 = c.A0 + 129u;
								c.RA = 2147669884u;
								func_8002D3C0(c, m0);
								c.V1 = 2148139008 /* 0x80110000 */;
								c.V1 = m.ReadU32(c.V1 + 3500);
								c.V0 = m.ReadU8(c.S1 + 14);
								c.V1 = m.ReadU32(c.V1 + 72);
								c.V0 = c.V0 << 4;
								c.V0 = c.V0 + c.V1;
								c.A0 = m.ReadU32(c.V0);
								c.RA = 2147669920u;
								func_8002D3DC(c, m0);
								c.A0 = c.V0;
								c.RA = 2147669928u;
								func_8002D464(c, m0);
								m.WriteU32(c.GP + 1104, c.V0);
								c.A0 = m.ReadU8(c.S1 + 14);
								c.RA = 2147669944u;
								func_8002B5E8(c, m0);
								c.V1 = m.ReadU32(c.GP + 1104);
								c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
								if (c.V0 == 0u) {
									goto L5;
								}
							}
							m.WriteU32(c.GP + 1104, 0u);
							L5:;
							c.A0 = m.ReadU8(c.S1 + 14);
							c.RA = 2147669980u;
							func_8002B59C(c, m0);
							c.S0 = c.V0;
							c.V0 = 1u;
							if (c.S2 != c.V0) {
								c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
								if (c.V0 != 0u) {
									if (c.S2 != 0u) {
										goto L7;
									}
								}
								else {
									c.V0 = 2u;
									if (c.S2 != c.V0) {
										goto L7;
									}
									goto L6;
								}
								c.A0 = m.ReadU8(c.S1 + 14);
								c.RA = 2147670056u;
								func_8003152C(c, m0);
								c.A0 = (uint)(short)m.ReadU16(c.S3 + 8);
								c.A1 = (uint)(short)m.ReadU16(c.SP + 20);
								c.V1 = (uint)(int)c.S0 >> 31;
								goto L8;
							}
							c.A0 = m.ReadU8(c.S1 + 14);
							c.RA = 2147670084u;
							func_8003152C(c, m0);
							c.A0 = (uint)(short)m.ReadU16(c.S3 + 4);
							c.A1 = (uint)(short)m.ReadU16(c.SP + 16);
							c.V1 = (uint)(int)c.S0 >> 31;
							goto L8;
							L6:;
							c.A0 = m.ReadU8(c.S1 + 14);
							c.RA = 2147670112u;
							func_8003152C(c, m0);
							c.A0 = (uint)(short)m.ReadU16(c.SP + 28);
							c.A1 = (uint)(short)m.ReadU16(c.S3 + 8);
							c.V1 = (uint)(int)c.S0 >> 31;
							goto L8;
							L7:;
							c.A0 = m.ReadU8(c.S1 + 14);
							c.RA = 2147670140u;
							func_8003152C(c, m0);
							c.V1 = (uint)(int)c.S0 >> 31;
							c.A0 = (uint)(short)m.ReadU16(c.SP + 24);
							c.A1 = (uint)(short)m.ReadU16(c.S3 + 4);
							L8:;
							// Score = func_8003152C's result + func_8002B59C's result halved
							// toward zero - (first halfword - second). Adding the sign bit before
							// the shift turns -5 into -2 rather than -3.
							c.V1 = c.S0 + c.V1;
							c.V1 = (uint)((int)c.V1 >> 1);
							c.V1 = c.V1 + c.V0;
							c.A0 = c.A0 - c.A1;
							c.V0 = c.V1 - c.A0;
							goto L10;
						}
					}
					L9:;
					c.V0 = m.ReadU32(c.GP + 1100);
					c.A0 = c.A0 + 1u;
					c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
					if (c.V0 == 0u) {
						break;
					}
					c.S1 = c.S1 + 1u;
				}
				c.S1 = c.S1 + 1u;
			}
			// No slot qualified, so GP+1092 is set and the result is the negated double of
			// func_80034058(S4); 7 gives -14.
			c.V0 = 1u;
			m.WriteU32(c.GP + 1092, c.V0);
			c.A0 = c.S4;
			c.RA = 2147670212u;
			func_80034058(c, m0);
			c.V0 = c.V0 << 1;
			c.V0 = 0u - c.V0;
			L10:;
			// Every exit path arrives here to restore the saved registers and release the 80-byte
			// frame.
			c.RA = m.ReadU32(c.SP + 72);
			c.S5 = m.ReadU32(c.SP + 68);
			c.S4 = m.ReadU32(c.SP + 64);
			c.S3 = m.ReadU32(c.SP + 60);
			c.S2 = m.ReadU32(c.SP + 56);
			c.S1 = m.ReadU32(c.SP + 52);
			c.S0 = m.ReadU32(c.SP + 48);
			c.SP = c.SP + 80;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002D8F4(CpuContext c, IMemory m0)
		{
			// Returns the constant 96 in V0.
			c.V0 = 96u;
		}
	}
}
