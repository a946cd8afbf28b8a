/*
 * Runs one update step for the object whose address arrives in A0, and may call func_8007CD88 and
 * func_8007CC44 with three halfwords that func_8007D3F8 fills in. The word at offset 44 is a
 * deadline checked against the global word at 0x800B0000 - 24852, and zero means none is armed.
 * With no deadline, the first branch can only arm one through S4. Once a deadline has passed, or
 * while flag 16 of the linked object's word at 60 is set, the call block runs. S5, from
 * func_80046D9C, gates a final pair of calls. RA and S0..S5 live in a 72-byte frame and are
 * restored at the shared exit.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007DA0C(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		
		c.SP = c.SP - 72u;
		a.WriteU32(c.SP + 48u, c.S2);
		c.S2 = c.A0;
		a.WriteU32(c.SP + 64u, c.RA);
		a.WriteU32(c.SP + 60u, c.S5);
		a.WriteU32(c.SP + 56u, c.S4);
		a.WriteU32(c.SP + 52u, c.S3);
		a.WriteU32(c.SP + 44u, c.S1);
		a.WriteU32(c.SP + 40u, c.S0);
		// S0 becomes 1 when the deadline word at offset 44 is zero. S3 is the linked object at
		// offset 8, whose flags at 60 and pair at 8/12 are read later. S1 and S4 start at 0, so
		// the call block and re-arming stay off unless a path sets them.
		c.S0 = a.ReadU32(c.S2 + 44u);
		c.S1 = 0u;
		c.S4 = 0u;
		c.S3 = a.ReadU32(c.S2 + 8u);
		c.S0 = (uint)(c.S0 < 1u ? 1 : 0);
		c.RA = 0x8007DA48;
		func_80046D9C(c, m);
		if (c.S0 == 0)
		{
			// S5 records whether func_80046D9C returned a positive value; only the final block
			// reads it.
			c.S5 = (uint)(0u < c.V0 ? 1 : 0);
		}
		else
		{
			c.S5 = (uint)(0u < c.V0 ? 1 : 0);
			c.A0 = 0x800B0000u;
			c.A0 = a.ReadU32(c.A0 - 24852);
			// A0 becomes the time since the stamp at offset 40, which is written after each call
			// block, and is compared with 120. A1 is the signed halfword at 14, tested against 601
			// and 205.
			c.V1 = a.ReadU32(c.S2 + 40u);
			c.V0 = a.ReadU32(c.S3 + 60u);
			c.A1 = (uint)(short)a.ReadU16(c.S2 + 14u);
			c.S0 = 0u;
			c.V0 = c.V0 & 4u;
			if (c.V0 == 0)
			{
				c.A0 = c.A0 - c.V1;
			}
			else
			{
				c.A0 = c.A0 - c.V1;
				c.V0 = (uint)((int)c.A1 < 601 ? 1 : 0);
				if (c.V0 != 0)
				{
					c.V0 = (uint)((int)c.A0 < 120 ? 1 : 0);
					goto L_8007DAE4;
				}
				
				c.V0 = (uint)((int)c.A0 < 120 ? 1 : 0);
			}
			
			// Trace: S5 set, halfword 150, elapsed 200. The 120 test is false, so S0 becomes 1, S4
			// is set and the deadline is armed. Paths that leave S0 at 0 set S4 but jump straight
			// to the exit, skipping both the arming and the final block.
			if (c.S5 == 0)
			{
				c.V0 = (uint)((int)c.A1 < 205 ? 1 : 0);
				goto L_8007DAE8;
			}
			
			c.V0 = (uint)((int)c.A1 < 205 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.V0 = (uint)((int)c.A0 < 120 ? 1 : 0);
				goto L_8007DAE8;
			}
			
			c.V0 = (uint)((int)c.A0 < 120 ? 1 : 0);
			L_8007DAE4:
			if (c.V0 != 0)
			{
				c.V0 = a.ReadU32(c.S3 + 60u);
				c.V0 = c.V0 & 16u;
				if (c.V0 == 0)
				{
					c.RA = 0x8007DAB4;
					func_80084E2C(c, m);
					c.V0 = c.V0 & 15u;
					if (c.V0 != 0)
					{
						c.S0 = (uint)(0u < c.S0 ? 1 : 0);
						goto L_8007DAFC;
					}
					
					c.S0 = (uint)(0u < c.S0 ? 1 : 0);
				}
			}
			
			c.S0 = 1u;
			L_8007DAE8:
			c.S0 = (uint)(0u < c.S0 ? 1 : 0);
			L_8007DAFC:
			if (c.S0 == 0)
			{
				c.S4 = 1u;
				goto L_8007DBDC;
			}
			
			c.S4 = 1u;
			goto L_8007DBB4;
		}
		
		c.V1 = a.ReadU32(c.S2 + 44u);
		c.V0 = 0x800B0000u;
		c.V0 = a.ReadU32(c.V0 - 24852);
		// V0 is the deadline minus the global word. At or below zero the deadline has passed and
		// the call block runs. Above zero it runs only while flag 16 of the linked word at 60 is
		// set; otherwise the function exits.
		c.V0 = c.V1 - c.V0;
		if ((int)c.V0 <= 0)
		{
			c.S1 = 1u;
		}
		else
		{
			c.S1 = 1u;
			c.V0 = a.ReadU32(c.S3 + 60u);
			c.V0 = c.V0 & 16u;
			if (c.V0 == 0)
			{
				goto L_8007DBDC;
			}
		}
		
		L_8007DBB4:
		if (c.S1 == 0)
		{
			c.A0 = c.SP + 32u;
		}
		else
		{
			c.A0 = c.SP + 32u;
			c.A1 = c.SP + 34u;
			c.A2 = c.SP + 36u;
			c.A3 = c.S2;
			c.RA = 0x8007DB20;
			func_8007D3F8(c, m);
			// func_8007D3F8 has filled halfwords at SP+32, 34 and 36 from the object in A3. The
			// first one is lowered by (byte 20 & 3) * 33, built as A1*32 + A1; for example, low
			// bits 2 subtract 66.
			c.S1 = a.ReadU8(c.S2 + 20u);
			c.A0 = c.S3;
			c.V1 = a.ReadU16(c.SP + 32u);
			c.A1 = c.S1 & 3u;
			c.V0 = c.A1 << 5;
			c.V0 = c.V0 + c.A1;
			c.V1 = c.V1 - c.V0;
			a.WriteU16(c.SP + 32u, (ushort)(c.V1 >> 0));
			c.RA = 0x8007DB44;
			func_8003E348(c, m);
			c.V1 = c.V0;
			c.V0 = 1u;
			// Picks the first argument S0 from func_8003E348's result on the linked object. A
			// result of 1 gives 32 and lowers the first halfword by another 66, 2 gives 27 and
			// lowers it by 150, and 3 gives 52. A result of 0 or any other value gives 14.
			if (c.V1 == c.V0)
			{
				c.S0 = 32u;
			}
			else
			{
				c.S0 = 32u;
				if (c.V1 == 0)
				{
					c.V0 = 2u;
				}
				else
				{
					c.V0 = 2u;
					if (c.V1 == c.V0)
					{
						c.V0 = 3u;
						goto L_8007DCBC;
					}
					
					c.V0 = 3u;
					if (c.V1 == c.V0)
					{
						c.S0 = 52u;
						goto L_8007DCEC;
					}
					
					c.S0 = 52u;
				}
				
				c.S0 = 14u;
				goto L_8007DCEC;
			}
			
			c.V0 = a.ReadU16(c.SP + 32u);
			c.V0 = c.V0 - 66u;
			a.WriteU16(c.SP + 32u, (ushort)(c.V0 >> 0));
			goto L_8007DCEC;
			L_8007DCBC:
			c.V0 = a.ReadU16(c.SP + 32u);
			c.S0 = 27u;
			c.V0 = c.V0 - 150u;
			a.WriteU16(c.SP + 32u, (ushort)(c.V0 >> 0));
			L_8007DCEC:
			c.A0 = c.S0;
			c.S1 = c.S1 & 255u;
			c.A1 = c.S1;
			c.A2 = 2u;
			c.A3 = 6u;
			c.RA = 0x8007DBB0;
			func_8007CD88(c, m);
			c.V0 = a.ReadU16(c.SP + 32u);
			a.WriteU32(c.SP + 16u, c.V0);
			c.V0 = (uint)(short)a.ReadU16(c.SP + 34u);
			c.A0 = c.S0;
			a.WriteU32(c.SP + 20u, c.V0);
			c.V0 = (uint)(short)a.ReadU16(c.SP + 36u);
			c.A1 = c.S1;
			c.A2 = 2u;
			c.A3 = 6u;
			a.WriteU32(c.SP + 24u, c.V0);
			c.RA = 0x8007DBE0;
			func_8007CC44(c, m);
			c.V0 = 0x800B0000u;
			c.V0 = a.ReadU32(c.V0 - 24852);
			// Stamps offset 40 with the global word, which the 120 test measures from. Bit 0 of
			// func_80084E2C's result then either re-arms the deadline through S4 or clears offset
			// 44.
			a.WriteU32(c.S2 + 40u, c.V0);
			c.RA = 0x8007DBF0;
			func_80084E2C(c, m);
			c.V0 = c.V0 & 1u;
			if (c.V0 != 0)
			{
				c.S4 = 1u;
			}
			else
			{
				a.WriteU32(c.S2 + 44u, 0u);
			}
		}
		
		if (c.S4 != 0)
		{
			c.RA = 0x8007DC18;
			func_80084E2C(c, m);
			c.V1 = 0x800B0000u;
			c.V1 = a.ReadU32(c.V1 - 24852);
			c.V0 = c.V0 & 15u;
			// The new deadline is the global word plus 4..19, because the low four bits of
			// func_80084E2C's result are added to 4; low bits 9 put it 13 ahead.
			c.V0 = c.V0 + 4u;
			c.V1 = c.V1 + c.V0;
			a.WriteU32(c.S2 + 44u, c.V1);
		}
		
		if (c.S5 != 0)
		{
			// Approximates the length of the linked object's pair at 8 and 12 as the larger
			// absolute value plus half the smaller, then shifts right by 8. For example,
			// (-0x30000, 0x10000) gives 0x30000 + 0x8000 = 0x38000, which becomes 0x380.
			c.V0 = a.ReadU32(c.S3 + 8u);
			c.V1 = a.ReadU32(c.S3 + 12u);
			if ((int)c.V0 >= 0)
			{
				c.A0 = c.V0;
			}
			else
			{
				c.A0 = c.V0;
				c.A0 = 0u - c.V0;
			}
			
			if ((int)c.V1 >= 0)
			{
				c.V1 = c.V1;
			}
			else
			{
				c.V1 = c.V1;
				c.V1 = 0u - c.V1;
			}
			
			c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.V0 = (uint)((int)c.V1 >> 1);
			}
			else
			{
				c.V0 = (uint)((int)c.V1 >> 1);
				c.V0 = c.A0 + c.V0;
				goto L_8007DE5C;
			}
			
			c.V0 = (uint)((int)c.A0 >> 1);
			c.V0 = c.V1 + c.V0;
			L_8007DE5C:
			c.A1 = (uint)(short)a.ReadU16(c.S2 + 14u);
			c.A0 = (uint)((int)c.V0 >> 8);
			// V1 ends at 1 only when the halfword at 14 is below 205 and the scaled length is at
			// most 0x20000.
			c.V0 = (uint)((int)c.A1 < 205 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.V1 = 0u;
			}
			else
			{
				c.V1 = 0u;
				c.V0 = 0x20000u;
				c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
				c.V1 = c.V0 ^ 1;
			}
			
			c.V1 = (uint)(0u < c.V1 ? 1 : 0);
			if (c.V1 != 0)
			{
				c.V0 = (uint)(short)a.ReadU16(c.S3 + 92u);
				c.S1 = a.ReadU8(c.S2 + 20u);
				// The XOR is zero exactly when the linked halfword at 92 equals 1155. In that case
				// func_80082C78 runs; otherwise func_80082CC8 runs. Both get A0 = 0 and A1 = byte
				// 20.
				c.V0 = c.V0 ^ 1155u;
				if (c.V0 != 0)
				{
					c.A0 = 0u;
				}
				else
				{
					c.A0 = 0u;
					c.A1 = c.S1;
					c.RA = 0x8007DCBC;
					func_80082C78(c, m);
					goto L_8007DBDC;
				}
				
				c.A1 = c.S1;
				c.RA = 0x8007DCCC;
				func_80082CC8(c, m);
			}
		}
		
		L_8007DBDC:
		c.RA = a.ReadU32(c.SP + 64u);
		c.S5 = a.ReadU32(c.SP + 60u);
		c.S4 = a.ReadU32(c.SP + 56u);
		c.S3 = a.ReadU32(c.SP + 52u);
		c.S2 = a.ReadU32(c.SP + 48u);
		c.S1 = a.ReadU32(c.SP + 44u);
		c.S0 = a.ReadU32(c.SP + 40u);
		c.SP = c.SP + 72u;
	}
}
