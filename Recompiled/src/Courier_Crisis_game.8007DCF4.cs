/*
 * Advances a six-state machine whose state word is at offset 24 of the object in A0, and in state
 * 4 may call func_8007CD88 and func_8007CC44 with adjusted halfwords. Each pass gathers four
 * inputs. S7 comes from func_8003E348 on the linked object at offset 8. S2 is a condition flag. S5
 * is the scaled length of the linked pair at 8/12. S4 is the time since the stamp at offset 48.
 * States 0..5 branch through a table of code addresses. A state change restamps offset 48 with the
 * global word at 0x800B0000 - 24852, so the thresholds in states 1, 2 and 5 measure time spent in
 * the current state.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8007DCF4(CpuContext c, IMemory m)
	{
		PSMemory a = (PSMemory)m;
		
		c.SP = c.SP - 80u;
		a.WriteU32(c.SP + 44u, c.S1);
		c.S1 = c.A0;
		a.WriteU32(c.SP + 72u, c.RA);
		a.WriteU32(c.SP + 68u, c.S7);
		a.WriteU32(c.SP + 64u, c.S6);
		a.WriteU32(c.SP + 60u, c.S5);
		a.WriteU32(c.SP + 56u, c.S4);
		a.WriteU32(c.SP + 52u, c.S3);
		a.WriteU32(c.SP + 48u, c.S2);
		a.WriteU32(c.SP + 40u, c.S0);
		c.S0 = a.ReadU32(c.S1 + 8u);
		c.S6 = a.ReadU32(c.S1 + 24u);
		c.A0 = c.S0;
		c.RA = 0x8007DD30;
		func_8003E348(c, m);
		// S2 ends at 1 only when the halfword at 14 is below 121 and either flag 4 of the linked
		// word at 60 is set or the low two bits of func_80084E2C's result are zero.
		c.V1 = (uint)(short)a.ReadU16(c.S1 + 14u);
		c.S2 = 0u;
		c.V1 = (uint)((int)c.V1 < 121 ? 1 : 0);
		if (c.V1 == 0)
		{
			c.S7 = c.V0;
		}
		else
		{
			c.S7 = c.V0;
			c.V0 = a.ReadU32(c.S0 + 60u);
			c.V0 = c.V0 & 4u;
			if (c.V0 == 0)
			{
				c.RA = 0x8007DD60;
				func_80084E2C(c, m);
				c.V0 = c.V0 & 3u;
				if (c.V0 != 0)
				{
					c.S2 = (uint)(0u < c.S2 ? 1 : 0);
					goto L_8007DD4C;
				}
				
				c.S2 = (uint)(0u < c.S2 ? 1 : 0);
			}
			
			c.S2 = 1u;
		}
		
		c.S2 = (uint)(0u < c.S2 ? 1 : 0);
		L_8007DD4C:
		if (c.S6 != 0)
		{
			c.V1 = 0u;
		}
		else
		{
			c.V1 = 0u;
			if (c.S7 == 0)
			{
				c.V0 = 1u;
			}
			else
			{
				c.V0 = 1u;
				if (c.S7 != c.V0)
				{
					goto L_8007DF84;
				}
				
				if (c.S2 == 0)
				{
					c.V1 = (uint)(0u < c.V1 ? 1 : 0);
					goto L_8007DF78;
				}
				
				c.V1 = (uint)(0u < c.V1 ? 1 : 0);
			}
		}
		
		c.V1 = 1u;
		L_8007DF84:
		c.V1 = (uint)(0u < c.V1 ? 1 : 0);
		L_8007DF78:
		if (c.V1 == 0)
		{
			c.S3 = 0u;
		}
		else
		{
			c.S3 = 0u;
			c.V1 = 0x800B0000u;
			c.V1 = a.ReadU32(c.V1 - 24852);
			c.V0 = a.ReadU32(c.S1 + 48u);
			// S4 is the time since the last state change, compared against the thresholds below.
			c.S4 = c.V1 - c.V0;
			c.V0 = a.ReadU32(c.S0 + 8u);
			c.V1 = a.ReadU32(c.S0 + 12u);
			// S5 uses the same larger-plus-half-smaller length as func_8007DA0C, shifted right by
			// 8. A zero S5 means a short vector.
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
				goto L_8007DE6C;
			}
			
			c.V0 = (uint)((int)c.A0 >> 1);
			c.V0 = c.V1 + c.V0;
			L_8007DE6C:
			c.S5 = (uint)((int)c.V0 >> 8);
			// A state of 6 or more skips to the common tail. A state below 6 loads the word at
			// 0x80010000 + 1972 + state*4 and jumps to the matching case. A value matching none of
			// the six goes to Dispatcher.Call, and the function then returns immediately.
			c.V0 = (uint)(c.S6 < 6u ? 1 : 0);
			if (c.V0 == 0)
			{
				c.V0 = c.S6 << 2;
			}
			else
			{
				c.V0 = c.S6 << 2;
				c.At = 0x80010000u;
				c.At = c.At + c.V0;
				c.V0 = a.ReadU32(c.At + 1972);
				{
					uint c0 = c.V0;
					if (c0 == 0x8007DE1C)
					{ goto L_8007DE1C; }
					else if (c0 == 0x8007DE2C)
					{ goto L_8007DE2C; }
					else if (c0 == 0x8007DEC4)
					{ goto L_8007DEC4; }
					else if (c0 == 0x8007DF10)
					{ goto L_8007DF10; }
					else if (c0 == 0x8007DF4C)
					{ goto L_8007DF4C; }
					else if (c0 == 0x8007DFE4)
					{ goto L_8007DFE4; }
				}
				Dispatcher.Call(c, m, c.V0);
				return;
				L_8007DE1C:
				if (c.S5 != 0)
				{
					c.V0 = 1u;
					goto L_8007E020;
				}
				
				c.V0 = 1u;
				a.WriteU32(c.S1 + 24u, c.V0);
				goto L_8007E020;
				L_8007DE2C:
				c.S0 = 0u;
				c.RA = 0x8007DE34;
				func_80084E2C(c, m);
				c.V0 = c.V0 & 65535u;
				c.V1 = 0x91A20000u;
				c.V1 = c.V1 | 46021u;
				ulong mul0 = (ulong)c.V0 * (ulong)c.V1;
				c.LO = (uint)(mul0 >> 0);
				c.HI = (uint)(mul0 >> 32);
				c.T0 = c.HI;
				c.A0 = c.T0 >> 10;
				c.V1 = c.A0 << 3;
				c.V1 = c.V1 - c.A0;
				c.V1 = c.V1 << 5;
				c.V1 = c.V1 + c.A0;
				c.V1 = c.V1 << 3;
				c.V0 = c.V0 - c.V1;
				c.V0 = c.V0 & 65535u;
				c.V0 = c.V0 + 3600u;
				c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
				if (c.V0 == 0)
				{
					if (c.S2 == 0)
					{
						goto L_8007DEA0;
					}
					
					c.RA = 0x8007DE88;
					func_80084E2C(c, m);
					c.V0 = c.V0 & 31u;
					if (c.V0 != 0)
					{
						c.S0 = (uint)(0u < c.S0 ? 1 : 0);
						goto L_8007DEA4;
					}
					
					c.S0 = (uint)(0u < c.S0 ? 1 : 0);
				}
				
				c.S0 = 1u;
				L_8007DEA0:
				c.S0 = (uint)(0u < c.S0 ? 1 : 0);
				L_8007DEA4:
				if (c.S0 == 0)
				{
					c.V0 = 2u;
				}
				else
				{
					c.V0 = 2u;
					a.WriteU32(c.S1 + 24u, c.V0);
					goto L_8007E020;
				}
				
				// If state 1 did not advance, it falls back to 0 when S5 is nonzero and S2 is
				// clear.
				if (c.S5 == 0)
				{
					goto L_8007E020;
				}
				
				if (c.S2 != 0)
				{
					goto L_8007E020;
				}
				
				a.WriteU32(c.S1 + 24u, 0u);
				goto L_8007E020;
				L_8007DEC4:
				c.RA = 0x8007DECC;
				func_80084E2C(c, m);
				c.V0 = c.V0 & 65535u;
				c.V1 = 0x88880000u;
				c.V1 = c.V1 | 34953u;
				ulong mul1 = (ulong)c.V0 * (ulong)c.V1;
				c.LO = (uint)(mul1 >> 0);
				c.HI = (uint)(mul1 >> 32);
				c.T0 = c.HI;
				c.A0 = c.T0 >> 4;
				c.V1 = c.A0 << 4;
				c.V1 = c.V1 - c.A0;
				c.V1 = c.V1 << 1;
				c.V0 = c.V0 - c.V1;
				c.V0 = c.V0 & 65535u;
				c.V0 = c.V0 + 60u;
				c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
				if (c.V0 == 0)
				{
					c.V0 = 3u;
					goto L_8007E020;
				}
				
				c.V0 = 3u;
				goto L_8007DF94;
				L_8007DF10:
				if (c.S2 != 0)
				{
					c.S0 = 0u;
				}
				else
				{
					c.S0 = 0u;
					if (c.S5 == 0)
					{
						c.RA = 0x8007DF28;
						func_80084E2C(c, m);
						c.V0 = c.V0 & 15u;
						if (c.V0 != 0)
						{
							c.S0 = (uint)(0u < c.S0 ? 1 : 0);
							goto L_8007DF40;
						}
						
						c.S0 = (uint)(0u < c.S0 ? 1 : 0);
					}
				}
				
				c.S0 = 1u;
				c.S0 = (uint)(0u < c.S0 ? 1 : 0);
				L_8007DF40:
				if (c.S0 == 0)
				{
					c.V0 = 4u;
					goto L_8007E020;
				}
				
				c.V0 = 4u;
				a.WriteU32(c.S1 + 24u, c.V0);
				goto L_8007E020;
				L_8007DF4C:
				c.S3 = 1u;
				if (c.S2 == 0)
				{
					c.S0 = 0u;
				}
				else
				{
					c.S0 = 0u;
					if (c.S5 != 0)
					{
						goto L_8007DF80;
					}
				}
				
				c.RA = 0x8007DF68;
				func_80084E2C(c, m);
				c.V0 = c.V0 & 7u;
				if (c.V0 != 0)
				{
					c.S0 = (uint)(0u < c.S0 ? 1 : 0);
					goto L_8007DF88;
				}
				
				c.S0 = (uint)(0u < c.S0 ? 1 : 0);
				c.S0 = 1u;
				L_8007DF80:
				c.S0 = (uint)(0u < c.S0 ? 1 : 0);
				L_8007DF88:
				if (c.S0 == 0)
				{
					c.V0 = 3u;
					goto L_8007DF9C;
				}
				
				c.V0 = 3u;
				L_8007DF94:
				a.WriteU32(c.S1 + 24u, c.V0);
				goto L_8007E020;
				L_8007DF9C:
				if (c.S5 != 0)
				{
					c.S0 = 0u;
				}
				else
				{
					c.S0 = 0u;
					if (c.S2 == 0)
					{
						c.RA = 0x8007DFA4;
						func_80084E2C(c, m);
						c.V0 = c.V0 & 3u;
						if (c.V0 != 0)
						{
							c.S0 = (uint)(0u < c.S0 ? 1 : 0);
							goto L_8007DFD4;
						}
						
						c.S0 = (uint)(0u < c.S0 ? 1 : 0);
						goto L_8007DFD8;
					}
					
					c.RA = 0x8007DFC0;
					func_80084E2C(c, m);
					c.V0 = c.V0 & 7u;
					if (c.V0 != 0)
					{
						c.S0 = (uint)(0u < c.S0 ? 1 : 0);
						goto L_8007DFD8;
					}
					
					c.S0 = (uint)(0u < c.S0 ? 1 : 0);
				}
				
				L_8007DFD4:
				c.S0 = 1u;
				c.S0 = (uint)(0u < c.S0 ? 1 : 0);
				L_8007DFD8:
				if (c.S0 == 0)
				{
					c.V0 = 5u;
					goto L_8007E020;
				}
				
				c.V0 = 5u;
				a.WriteU32(c.S1 + 24u, c.V0);
				goto L_8007E020;
				L_8007DFE4:
				c.RA = 0x8007DFEC;
				// State 5 returns to 0 once S4 exceeds a 60..89 threshold built as in state 2.
				func_80084E2C(c, m);
				c.V0 = c.V0 & 65535u;
				c.V1 = 0x88880000u;
				c.V1 = c.V1 | 34953u;
				ulong mul3 = (ulong)c.V0 * (ulong)c.V1;
				c.LO = (uint)(mul3 >> 0);
				c.HI = (uint)(mul3 >> 32);
				c.T0 = c.HI;
				c.A0 = c.T0 >> 4;
				c.V1 = c.A0 << 4;
				c.V1 = c.V1 - c.A0;
				c.V1 = c.V1 << 1;
				c.V0 = c.V0 - c.V1;
				c.V0 = c.V0 & 65535u;
				c.V0 = c.V0 + 60u;
				c.V0 = (uint)((int)c.V0 < (int)c.S4 ? 1 : 0);
				if (c.V0 != 0)
				{
					a.WriteU32(c.S1 + 24u, 0u);
				}
			}
			
			L_8007E020:
			c.V0 = a.ReadU32(c.S1 + 24u);
			if (c.S6 != c.V0)
			{
				c.V0 = 0x800B0000u;
				c.V0 = a.ReadU32(c.V0 - 24852);
				a.WriteU32(c.S1 + 48u, c.V0);
			}
			
			// Only state 4 sets S3. The calls happen when S5 is nonzero or the state has left 4.
			// If the state is still 4, they need the low five bits of func_80084E2C's result to be
			// zero, or S2 set and a further draw's low three bits zero.
			if (c.S3 != 0)
			{
				if (c.S5 != 0)
				{
					c.S3 = 0u;
				}
				else
				{
					c.S3 = 0u;
					c.V1 = a.ReadU32(c.S1 + 24u);
					c.V0 = 4u;
					if (c.V1 == c.V0)
					{
						c.RA = 0x8007E074;
						func_80084E2C(c, m);
						c.V0 = c.V0 & 31u;
						if (c.V0 != 0)
						{
							if (c.S2 == 0)
							{
								goto L_8007E1E4;
							}
							
							c.RA = 0x8007E090;
							func_80084E2C(c, m);
							c.V0 = c.V0 & 7u;
							if (c.V0 != 0)
							{
								c.S3 = (uint)(0u < c.S3 ? 1 : 0);
								goto L_8007E214;
							}
							
							c.S3 = (uint)(0u < c.S3 ? 1 : 0);
						}
					}
				}
				
				c.S3 = 1u;
				L_8007E1E4:
				c.S3 = (uint)(0u < c.S3 ? 1 : 0);
				L_8007E214:
				if (c.S3 == 0)
				{
					c.A0 = c.SP + 32u;
				}
				else
				{
					c.A0 = c.SP + 32u;
					c.A1 = c.SP + 34u;
					c.A2 = c.SP + 36u;
					c.A3 = c.S1;
					c.RA = 0x8007E0BC;
					func_8007D3F8(c, m);
					// The first halfword becomes x - 50*(S7+1) + 23*(byte 20 & 3). The 50 comes
					// from ((A2*3)*8 + A2)*2 and the 23 from (A0*3)*8 - A0. For example, S7 = 0,
					// low bits 2 and x = 200 give 200 - 50 + 46 = 196.
					c.A3 = 0x1B4E0000u;
					c.A3 = c.A3 | 33205u;
					c.S0 = a.ReadU8(c.S1 + 20u);
					c.A2 = c.S7 + 1u;
					c.A0 = (uint)(short)a.ReadU16(c.SP + 34u);
					c.V0 = c.A2 << 1;
					c.V0 = c.V0 + c.A2;
					c.A1 = a.ReadU16(c.SP + 32u);
					c.V0 = c.V0 << 3;
					// The second halfword is multiplied by 100 as ((y*3)*8 + y)*4. The signed
					// multiply-high, shifted by 3 with the sign bit subtracted, then divides by 75
					// truncating toward zero, so y becomes y*4/3; 150 becomes 200.
					c.V1 = c.A0 << 1;
					c.V1 = c.V1 + c.A0;
					c.V1 = c.V1 << 3;
					c.V1 = c.V1 + c.A0;
					c.V1 = c.V1 << 2;
					long mul2 = (long)(int)c.V1 * (long)(int)c.A3;
					c.LO = (uint)(mul2 >> 0);
					c.HI = (uint)(mul2 >> 32);
					c.V0 = c.V0 + c.A2;
					c.V0 = c.V0 << 1;
					c.A1 = c.A1 - c.V0;
					c.A0 = c.S0 & 3u;
					c.V0 = c.A0 << 1;
					c.V0 = c.V0 + c.A0;
					c.V0 = c.V0 << 3;
					c.V0 = c.V0 - c.A0;
					c.A1 = c.A1 + c.V0;
					c.V1 = (uint)((int)c.V1 >> 31);
					a.WriteU16(c.SP + 32u, (ushort)(c.A1 >> 0));
					c.T0 = c.HI;
					c.V0 = (uint)((int)c.T0 >> 3);
					c.V0 = c.V0 - c.V1;
					a.WriteU16(c.SP + 34u, (ushort)(c.V0 >> 0));
					c.V0 = c.V0 << 16;
					c.V0 = (uint)((int)c.V0 >> 16);
					// After the sign-extension, a result of 256 or more is clamped to 255; results
					// below 256 pass through unchanged.
					c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
					if (c.V0 != 0)
					{
						c.A0 = 2u;
					}
					else
					{
						c.A0 = 2u;
						c.V0 = 255u;
						a.WriteU16(c.SP + 34u, (ushort)(c.V0 >> 0));
					}
					
					// Both calls get A0 = 2, A1 = byte 20, A2 = 2 and A3 = 7. func_8007CC44 also
					// receives the halfwords as words at SP+16..24.
					c.S0 = c.S0 & 255u;
					c.A1 = c.S0;
					c.A2 = 2u;
					c.A3 = 7u;
					c.RA = 0x8007E164;
					func_8007CD88(c, m);
					c.V0 = a.ReadU16(c.SP + 32u);
					a.WriteU32(c.SP + 16u, c.V0);
					c.V0 = (uint)(short)a.ReadU16(c.SP + 34u);
					c.A0 = 2u;
					a.WriteU32(c.SP + 20u, c.V0);
					c.V0 = (uint)(short)a.ReadU16(c.SP + 36u);
					c.A1 = c.S0;
					c.A2 = 2u;
					c.A3 = 7u;
					a.WriteU32(c.SP + 24u, c.V0);
					c.RA = 0x8007E194;
					func_8007CC44(c, m);
				}
			}
		}
		
		// The function reloads RA and S0..S7 and releases the 80-byte frame.
		c.RA = a.ReadU32(c.SP + 72u);
		c.S7 = a.ReadU32(c.SP + 68u);
		c.S6 = a.ReadU32(c.SP + 64u);
		c.S5 = a.ReadU32(c.SP + 60u);
		c.S4 = a.ReadU32(c.SP + 56u);
		c.S3 = a.ReadU32(c.SP + 52u);
		c.S2 = a.ReadU32(c.SP + 48u);
		c.S1 = a.ReadU32(c.SP + 44u);
		c.S0 = a.ReadU32(c.SP + 40u);
		c.SP = c.SP + 80u;
	}
}
