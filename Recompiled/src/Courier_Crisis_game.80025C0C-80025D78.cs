/*
 * Works on points and three-byte groups in emulated memory through CpuContext registers: arguments
 * arrive in A0–A3 and results leave in V0. One helper sends a vertex through the GTE perspective
 * transform, stores the projected word and returns a shifted GTE value. Two helpers map the step
 * from point (A0,A1) to point (A2,A3) to a code 0–7, one by comparing absolute deltas and one by
 * tests at slopes 2 and 1/2. The last picks one of four byte triples in the global area and blends
 * a caller's triple halfway toward it.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
	/// <summary>
	/// The vertex is the two words at A0+4 and A0+8, loaded into GTE registers 0 and 1 before Rtps.
	/// GTE register 14 is stored 96 bytes past the pointer held at GP+136, so that pointer must be
	/// set before the call. V0 returns GTE register 19 shifted right by 2, passed through an 8-byte
	/// stack slot. A0 stays advanced by 4 after return.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80025C0C(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		c.SP = c.SP - 8U;
		c.A0 = c.A0 + 4U;
		c.T4 = c.A0;
		uint t0 = mem.ReadU32(c.T4 + 0);
		Gte.Write(0, t0);
		uint t1 = mem.ReadU32(c.T4 + 4);
		Gte.Write(1, t1);
		Gte.Rtps(12, false);
		c.V0 = mem.ReadU32(c.GP + 136);
		c.V0 = c.V0 + 96U;
		c.T4 = c.V0;
		uint t5 = Gte.Read(14);
		mem.WriteU32(c.T4 + 0, (uint)t5);
		c.T4 = c.SP;
		c.T5 = Gte.Read(19);
		// The arithmetic shift keeps the sign: 4000 becomes 1000 and -8 becomes -2.
		c.T5 = (uint)((int)c.T5 >> (int)2);
		mem.WriteU32(c.T4 + 0, (uint)c.T5);
		c.V0 = mem.ReadU32(c.SP + 0);
		c.SP = c.SP + 8U;
	}
	/// <summary>
	/// All four inputs are signed. When |dy| &lt; |dx|, a rightward step gives 5 if y increases,
	/// else 6; a leftward or zero x step gives 2 or 1. Otherwise a rightward step gives 4 or 7, and
	/// a zero or leftward one gives 3 or 0. Example: (0,0) to (10,3) has 3 &lt; 10 with x and y
	/// both increasing, so 5.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80025C64(CpuContext c, IMemory m)
	{
		c.V1 = c.A2 - c.A0;
		c.V0 = c.A3 - c.A1;
		if ((int)(c.V1) < 0) {
			c.V1 = (0 - c.V1);
		}
		if ((int)(c.V0) < 0) {
			c.V0 = (0 - c.V0);
		}
		// A tie, |dy| == |dx|, takes the y-dominant branch.
		c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
		if (c.V0 == 0) {
			c.V0 = (uint)(((int)c.A0 < (int)c.A2) ? 1 : 0);
		}
		else {
			c.V0 = (uint)(((int)c.A0 < (int)c.A2) ? 1 : 0);
			if (c.V0 == 0) {
				c.V1 = (uint)(((int)c.A1 < (int)c.A3) ? 1 : 0);
			}
			else {
				c.V1 = (uint)(((int)c.A1 < (int)c.A3) ? 1 : 0);
				if (c.V1 == 0) {
					c.V0 = 6U;
					return;
				}
				c.V0 = 6U;
				c.V0 = 5U;
				return;
			}
			if (c.V1 == 0) {
				c.V0 = 1U;
				return;
			}
			c.V0 = 1U;
			c.V0 = 2U;
			return;
		}
		if (c.V0 == 0) {
			c.V1 = (uint)(((int)c.A1 < (int)c.A3) ? 1 : 0);
		}
		else {
			c.V1 = (uint)(((int)c.A1 < (int)c.A3) ? 1 : 0);
			if (c.V1 == 0) {
				c.V0 = 7U;
				return;
			}
			c.V0 = 7U;
			c.V0 = 4U;
			return;
		}
		// Turns the 0/1 flag into 3 or 0 without a branch: -1 & 3 is 3 and -0 & 3 is 0.
		c.V0 = (uint)(((int)c.A1 < (int)c.A3) ? 1 : 0);
		c.V0 = (0 - c.V0);
		c.V0 = c.V0 & 3U;
	}
	/// <summary>
	/// dx and dy stay in A2 and A3. Example: dx=10, dy=0 passes 0 &lt; 20, fails 0 &lt; -10 and
	/// passes 0 &lt; 10, giving 6; dx=0, dy=10 fails every test and gives 4.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80025CE4(CpuContext c, IMemory m)
	{
		c.A2 = c.A2 - c.A0;
		c.A3 = c.A3 - c.A1;
		c.A0 = (uint)(c.A2 << (int)1);
		c.T0 = c.A0;
		c.V1 = (uint)(c.A3 << (int)1);
		c.V0 = (uint)(((int)c.A3 < (int)c.A0) ? 1 : 0);
		if (c.V0 == 0) {
			c.A1 = c.V1;
		}
		else {
			c.A1 = c.V1;
			c.V0 = (0 - c.A2);
			c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
			if (c.V0 == 0) {
				c.V1 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
			}
			else {
				c.V1 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
				c.V0 = (0 - c.A0);
				c.V0 = (uint)(((int)c.A3 < (int)c.V0) ? 1 : 0);
				// The flag is inverted first, so dy >= -2·dx gives -1 & 7 = 7 and dy < -2·dx gives
				// 0.
				c.V0 = (uint)(((c.V0 ==0 ? 1U : 0U) & 1U) != 0 ? 1 : 0);
				c.V0 = (0 - c.V0);
				c.V0 = c.V0 & 7U;
				return;
			}
			if (c.V1 == 0) {
				c.V0 = 5U;
				return;
			}
			c.V0 = 5U;
			c.V0 = 6U;
			return;
		}
		c.V0 = (0 - c.A2);
		c.V0 = (uint)(((int)c.A1 < (int)c.V0) ? 1 : 0);
		if (c.V0 == 0) {
			c.V1 = (uint)(((int)c.A1 < (int)c.A2) ? 1 : 0);
		}
		else {
			c.V1 = (uint)(((int)c.A1 < (int)c.A2) ? 1 : 0);
			if (c.V1 == 0) {
				c.V0 = 2U;
				return;
			}
			c.V0 = 2U;
			c.V0 = 1U;
			return;
		}
		c.V1 = (0 - c.T0);
		c.V1 = (uint)(((int)c.A3 < (int)c.V1) ? 1 : 0);
		if (c.V1 != 0) {
			c.V0 = 3U;
			return;
		}
		c.V0 = 3U;
		c.V0 = 4U;
	}
	/// <summary>
	/// If the top nibble of the halfword at A1+2 is 0 or 3, the triple at A2 is left alone and V0
	/// ends as 3. Otherwise the signed halfwords at A0+4/+12 and A0+8/+16 give two deltas; the
	/// larger one chooses an offset added to the halfword at A1+38. The top two bits of that sum
	/// select the triple at GP+128, +124, +120 or +116.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80025D78(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		c.V0 = mem.ReadU16(c.A1 + 2);
		c.V1 = (uint)((int)c.V0 >> (int)12);
		if (c.V1 == 0) {
			c.V0 = 3U;
			return;
		}
		c.V0 = 3U;
		if (c.V1 != c.V0) {
			c.T1 = (uint)(long)(short)mem.ReadU16(c.A0 + 4);
			c.T0 = (uint)(long)(short)mem.ReadU16(c.A0 + 12);
			c.A3 = (uint)(long)(short)mem.ReadU16(c.A0 + 8);
			c.A0 = (uint)(long)(short)mem.ReadU16(c.A0 + 16);
			c.V1 = c.T1 - c.T0;
			if ((int)(c.V1) < 0) {
				c.V1 = (0 - c.V1);
			}
			c.V0 = c.A3 - c.A0;
			if ((int)(c.V0) < 0) {
				c.V0 = (0 - c.V0);
			}
			// If |(+8)-(+16)| < |(+4)-(+12)|, (+12) < (+4) picks +8192, else -24576; otherwise
			// (+16) < (+8) picks -8192, else +24576.
			c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
			if (c.V0 == 0) {
				c.V0 = (uint)(((int)c.T0 < (int)c.T1) ? 1 : 0);
				c.V0 = (uint)(((int)c.A0 < (int)c.A3) ? 1 : 0);
				if (c.V0 != 0) {
					c.V0 = mem.ReadU16(c.A1 + 38);
					c.V0 = c.V0 - 8192U;
				}
				else {
					c.V0 = mem.ReadU16(c.A1 + 38);
					c.V0 = c.V0 + 24576U;
				}
			}
			else {
				c.V0 = (uint)(((int)c.T0 < (int)c.T1) ? 1 : 0);
				if (c.V0 != 0) {
					c.V0 = mem.ReadU16(c.A1 + 38);
					c.V0 = c.V0 + 8192U;
				}
				else {
					c.V0 = mem.ReadU16(c.A1 + 38);
					c.V0 = c.V0 - 24576U;
				}
			}
			// Only bits 14–15 survive, so wraparound works modulo 65536: 4096 - 24576 wraps to
			// 0xB000 and masks to 32768, while 4096 + 8192 = 12288 masks to 0.
			c.V0 = c.V0 & 49152U;
			c.V1 = c.V0 & 65535U;
			c.V0 = 16384U;
			if (c.V1 == c.V0) {
				c.V0 = (uint)(((int)c.V1 < 16385) ? 1 : 0);
				c.V0 = mem.ReadU8(c.A2 + 0);
				c.V1 = mem.ReadU8(c.GP + 124);
				c.V0 = c.V0 + c.V1;
				// Each byte becomes the rounded-down midpoint of itself and the reference, e.g.
				// 200 and 101 give 150; two bytes cannot overflow the sum.
				c.V0 = (uint)((int)c.V0 >> (int)1);
				mem.WriteU8(c.A2 + 0, (byte)c.V0);
				c.V0 = mem.ReadU8(c.A2 + 1);
				c.V1 = mem.ReadU8(c.GP + 125);
				c.V0 = c.V0 + c.V1;
				c.V0 = (uint)((int)c.V0 >> (int)1);
				mem.WriteU8(c.A2 + 1, (byte)c.V0);
				c.V0 = mem.ReadU8(c.A2 + 2);
				c.V1 = mem.ReadU8(c.GP + 126);
				c.V0 = c.V0 + c.V1;
				c.V0 = (uint)((int)c.V0 >> (int)1);
				mem.WriteU8(c.A2 + 2, (byte)c.V0);
			}
			else {
				c.V0 = (uint)(((int)c.V1 < 16385) ? 1 : 0);
				if (c.V0 != 0) {
					// Under 16385 and not 16384 leaves only sector 0 here.
					if (c.V1 == 0) {
						c.V0 = mem.ReadU8(c.A2 + 0);
						c.V1 = mem.ReadU8(c.GP + 128);
						c.V0 = c.V0 + c.V1;
						c.V0 = (uint)((int)c.V0 >> (int)1);
						mem.WriteU8(c.A2 + 0, (byte)c.V0);
						c.V0 = mem.ReadU8(c.A2 + 1);
						c.V1 = mem.ReadU8(c.GP + 129);
						c.V0 = c.V0 + c.V1;
						c.V0 = (uint)((int)c.V0 >> (int)1);
						mem.WriteU8(c.A2 + 1, (byte)c.V0);
						c.V0 = mem.ReadU8(c.A2 + 2);
						c.V1 = mem.ReadU8(c.GP + 130);
						c.V0 = c.V0 + c.V1;
						c.V0 = (uint)((int)c.V0 >> (int)1);
						mem.WriteU8(c.A2 + 2, (byte)c.V0);
					}
				}
				else {
					c.V0 = 32768U;
					if (c.V1 == c.V0) {
						c.V0 = 49152U;
						c.V0 = mem.ReadU8(c.A2 + 0);
						c.V1 = mem.ReadU8(c.GP + 120);
						c.V0 = c.V0 + c.V1;
						c.V0 = (uint)((int)c.V0 >> (int)1);
						mem.WriteU8(c.A2 + 0, (byte)c.V0);
						c.V0 = mem.ReadU8(c.A2 + 1);
						c.V1 = mem.ReadU8(c.GP + 121);
						c.V0 = c.V0 + c.V1;
						c.V0 = (uint)((int)c.V0 >> (int)1);
						mem.WriteU8(c.A2 + 1, (byte)c.V0);
						c.V0 = mem.ReadU8(c.A2 + 2);
						c.V1 = mem.ReadU8(c.GP + 122);
						c.V0 = c.V0 + c.V1;
						c.V0 = (uint)((int)c.V0 >> (int)1);
						mem.WriteU8(c.A2 + 2, (byte)c.V0);
					}
					else {
						c.V0 = 49152U;
						if (c.V1 == c.V0) {
							c.V0 = mem.ReadU8(c.A2 + 0);
							c.V1 = mem.ReadU8(c.GP + 116);
							c.V0 = c.V0 + c.V1;
							c.V0 = (uint)((int)c.V0 >> (int)1);
							mem.WriteU8(c.A2 + 0, (byte)c.V0);
							c.V0 = mem.ReadU8(c.A2 + 1);
							c.V1 = mem.ReadU8(c.GP + 117);
							c.V0 = c.V0 + c.V1;
							c.V0 = (uint)((int)c.V0 >> (int)1);
							mem.WriteU8(c.A2 + 1, (byte)c.V0);
							c.V0 = mem.ReadU8(c.A2 + 2);
							c.V1 = mem.ReadU8(c.GP + 118);
							c.V0 = c.V0 + c.V1;
							c.V0 = (uint)((int)c.V0 >> (int)1);
							mem.WriteU8(c.A2 + 2, (byte)c.V0);
						}
					}
				}
			}
		}
	}
}
