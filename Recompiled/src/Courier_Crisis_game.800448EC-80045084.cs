/*
 * Game routines that work on emulated MIPS registers and memory. Each method takes its arguments
 * in A0–A3 and returns its result in V0, and it saves the S registers and RA it uses on the stack
 * and restores them before returning. func_800448EC sorts a 16-bit code from func_80058968 into
 * ranges and issues a different call sequence for each range, while func_80044C70 walks a table of
 * 176-byte records. func_80044D44 initialises two shared blocks and sets bit 64 in the word at
 * 2148466688-28912; func_80044EC4 sets that bit too, and func_80044E50, func_8004503C and
 * func_80045084 read it. func_80044FA0 and func_80044FDC reset a record through func_80044F20 only
 * when func_80044E50 returns 0, and func_80045084 stores the addresses of func_8004503C and
 * func_80044EC4 into a record at offsets 100 and 84.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled {
	public static partial class Courier_Crisis_game {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800448EC(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)(m);
			// Opens a 48-byte frame: offsets 16 to 24 carry the fifth to seventh arguments of
			// func_8007CCA0, and offsets 32 to 40 hold the saved S0, S1 and RA that are restored
			// at the end.
			c.SP = c.SP - 48u;
			a.WriteU32(c.SP + 32u, c.S0);
			// S0 keeps the incoming pointer across func_8007CF24 so that its signed halfword at
			// offset 128 can be read afterwards; S0 is then replaced by func_8007CF24's result,
			// which the later calls receive in A0 or A1.
			c.S0 = c.A0;
			a.WriteU32(c.SP + 40u, c.RA);
			a.WriteU32(c.SP + 36u, c.S1);
			// RA is set before every call to the address where execution resumes after that
			// callee.
			c.RA = 2147764484u;
			c.RA = 2147764484u;
			func_8007CF24(c, m);
			c.A0 = (uint)(short)a.ReadU16(c.S0 + 128u);
			// S1 is the code passed to func_8007D018 at the end; it stays 0 unless a branch sets
			// it to 17, 18 or 14.
			c.S1 = 0u;
			c.S0 = c.V0;
			c.RA = 2147764500u;
			func_80058968(c, m);
			// V1 is the code from func_80058968. Each test below subtracts a base and masks the
			// result to 16 bits, so one compare checks a whole range: for example, V1 = 245 gives
			// 3 < 7, which is inside 242..248.
			c.V1 = c.V0;
			c.V0 = (uint)((int)(c.V1) - 242);
			c.V0 = c.V0 & 65535;
			c.V0 = (uint)((int)(c.V0) < 7 ? 1 : 0);
			// Codes 242..248, and 249..255 in the next test, go straight to the end with V1
			// cleared, so no further call is made.
			if (c.V0 != 0u)	{
				c.V0 = (uint)((int)(c.V1) - 249);
			} else {
				c.V0 = (uint)((int)(c.V1) - 249);
				c.V0 = c.V0 & 65535;
				c.V0 = (uint)((int)(c.V0) < 7 ? 1 : 0);
				if (c.V0 != 0u)	{
					c.V0 = (uint)((int)(c.V1) - 244);
				} else {
					c.V0 = (uint)((int)(c.V1) - 244);
					c.V0 = c.V0 & 65535;
					c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
					if (c.V0 != 0u)	{
						c.V0 = (uint)((int)(c.V1) - 96);
					} else {
						c.V0 = (uint)((int)(c.V1) - 96);
						c.V0 = (uint)((int)(c.V1) - 250);
						c.V0 = c.V0 & 65535;
						c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
						if (c.V0 != 0u)	{
							c.V0 = (uint)((int)(c.V1) - 96);
						} else {
							c.V0 = (uint)((int)(c.V1) - 96);
							// Codes 0..64, 191..224 and 90..119 all go on to the 96..99 test with
							// V0 = V1 - 96; any other code jumps to L1.
							c.V0 = c.V1 & 65535;
							c.V0 = (uint)((int)(c.V0) < 65 ? 1 : 0);
							if (c.V0 != 0u)	{
								c.V0 = (uint)((int)(c.V1) - 96);
							} else {
								c.V0 = (uint)((int)(c.V1) - 96);
								c.V0 = (uint)((int)(c.V1) - 191);
								c.V0 = c.V0 & 65535;
								c.V0 = (uint)((int)(c.V0) < 34 ? 1 : 0);
								if (c.V0 != 0u)	{
									c.V0 = (uint)((int)(c.V1) - 96);
								} else {
									c.V0 = (uint)((int)(c.V1) - 96);
									c.V0 = (uint)((int)(c.V1) - 90);
									c.V0 = c.V0 & 65535;
									c.V0 = (uint)((int)(c.V0) < 30 ? 1 : 0);
									if (c.V0 == 0u)	{
										c.V0 = (uint)((int)(c.V1) - 96);
										goto L1;
									}
									c.V0 = (uint)((int)(c.V1) - 96);
								}
							}
						}
					}
					// For codes 96..99, a value from func_8007CE0C on S0 is cut to a signed 16-bit
					// number and passed as the sixth argument of func_8007CCA0(29, 0, 255, 255,
					// 6600, value, 0); setting V1 = 0 then skips func_8007D018.
					c.V0 = c.V0 & 65535;
					c.V0 = (uint)((int)(c.V0) < 4 ? 1 : 0);
					if (c.V0 == 0u)	{
						c.V0 = (uint)((int)(c.V1) - 90);
					} else {
						c.V0 = (uint)((int)(c.V1) - 90);
						c.A0 = c.S0;
						c.RA = 2147764656u;
						func_8007CE0C(c, m);
						c.A0 = 29u;
						c.A1 = 0u;
						c.A2 = 255u;
						c.A3 = 255u;
						c.V1 = 6600u;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)(c.V0) >> 16);
						a.WriteU32(c.SP + 16u, c.V1);
						a.WriteU32(c.SP + 20u, c.V0);
						a.WriteU32(c.SP + 24u, 0u);
						c.RA = 2147764700u;
						func_8007CCA0(c, m);
						c.V1 = 0u;
						goto L5;
					}
					// The remaining 90..119 codes make the same call with 30 in place of 29. Codes
					// 0..64 and 191..224 fail both tests and reach L0.
					c.V0 = c.V0 & 65535;
					c.V0 = (uint)((int)(c.V0) < 30 ? 1 : 0);
					if (c.V0 != 0u)	{
						c.V0 = (uint)((int)(c.V1) - 120);
					} else {
						c.V0 = (uint)((int)(c.V1) - 120);
						c.V0 = c.V0 & 65535;
						c.V0 = (uint)((int)(c.V0) < 30 ? 1 : 0);
						if (c.V0 == 0u)	{
							goto L0;
						}
					}
					c.A0 = c.S0;
					c.RA = 2147764748u;
					func_8007CE0C(c, m);
					c.A0 = 30u;
					c.A1 = 0u;
					c.A2 = 255u;
					c.A3 = 255u;
					c.V1 = 6600u;
					c.V0 = c.V0 << 16;
					c.V0 = (uint)((int)(c.V0) >> 16);
					a.WriteU32(c.SP + 16u, c.V1);
					a.WriteU32(c.SP + 20u, c.V0);
					a.WriteU32(c.SP + 24u, 0u);
					c.RA = 2147764792u;
					func_8007CCA0(c, m);
					c.V1 = 0u;
					goto L5;
					L0:;
					// L0: codes 0..64 and 191..224 end in func_8007D018(17, S0, 0, 0).
					c.S1 = 17u;
					c.V1 = 1u;
					goto L5;
					L1:;
					// L1 handles codes outside 0..64, 90..119, 191..224 and 242..255. Codes
					// 65..89, 120..149 and 230..241 reach the S1 = 18 path; all others go to L2
					// with V0 = V1 - 150.
					c.V0 = (uint)((int)(c.V1) - 246);
					c.V0 = c.V0 & 65535;
					c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
					if (c.V0 != 0u)	{
						c.V0 = (uint)((int)(c.V1) - 252);
					} else {
						c.V0 = (uint)((int)(c.V1) - 252);
						c.V0 = c.V0 & 65535;
						c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
						if (c.V0 != 0u)	{
							c.V0 = (uint)((int)(c.V1) - 65);
						} else {
							c.V0 = (uint)((int)(c.V1) - 65);
							c.V0 = c.V0 & 65535;
							c.V0 = (uint)((int)(c.V0) < 25 ? 1 : 0);
							if (c.V0 != 0u)	{
								c.V0 = (uint)((int)(c.V1) - 230);
							} else {
								c.V0 = (uint)((int)(c.V1) - 230);
								c.V0 = c.V0 & 65535;
								c.V0 = (uint)((int)(c.V0) < 12 ? 1 : 0);
								if (c.V0 != 0u)	{
									c.V0 = (uint)((int)(c.V1) - 120);
								} else {
									c.V0 = (uint)((int)(c.V1) - 120);
									c.V0 = c.V0 & 65535;
									c.V0 = (uint)((int)(c.V0) < 30 ? 1 : 0);
									if (c.V0 == 0u)	{
										c.V0 = (uint)((int)(c.V1) - 150);
										goto L2;
									}
									c.V0 = (uint)((int)(c.V1) - 150);
								}
							}
						}
					}
					c.S1 = 18u;
					c.V1 = 1u;
					goto L5;
					L2:;
					// A1 is the offset from 150, so codes 150..179 are handled inside this block
					// and every other code continues at the 180..181 test. A0 is the code as a
					// signed halfword, used for exact compares.
					c.A1 = c.V0 & 65535;
					c.V0 = (uint)((int)(c.A1) < 30 ? 1 : 0);
					if (c.V0 == 0u)	{
						c.V0 = c.V1 << 16;
					} else {
						c.V0 = c.V1 << 16;
						c.A0 = (uint)((int)(c.V0) >> 16);
						c.V0 = 154u;
						// Codes 150, 151, 154, 157 and 158 set S1 = 14 for func_8007D018. Codes
						// 156 and 159 take the two-call path, and the rest of 150..179 goes to L4.
						if ((int)(c.A0) == (int)(c.V0))	{
							c.V0 = (uint)((int)(c.A1) < 2 ? 1 : 0);
						} else {
							c.V0 = (uint)((int)(c.A1) < 2 ? 1 : 0);
							if (c.V0 != 0u)	{
								c.V0 = (uint)((int)(c.V1) - 157);
							} else {
								c.V0 = (uint)((int)(c.V1) - 157);
								c.V0 = c.V0 & 65535;
								c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
								if (c.V0 == 0u)	{
									c.V0 = 156u;
									goto L3;
								}
								c.V0 = 156u;
							}
						}
						c.S1 = 14u;
						c.V1 = 1u;
						goto L5;
						L3:;
						if ((int)(c.A0) == (int)(c.V0))	{
							c.V0 = 159u;
						} else {
							c.V0 = 159u;
							if ((int)(c.A0) != (int)(c.V0))	{
								goto L4;
							}
						}
						// Makes two func_8007CCA0 calls, each with a fresh func_8007CE0C value:
						// first code 48 with 6000, then code 1 with 6300.
						c.A0 = c.S0;
						c.RA = 2147765000u;
						func_8007CE0C(c, m);
						c.A0 = 48u;
						c.A1 = 0u;
						c.A2 = 255u;
						c.A3 = 255u;
						c.V1 = 6000u;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)(c.V0) >> 16);
						a.WriteU32(c.SP + 16u, c.V1);
						a.WriteU32(c.SP + 20u, c.V0);
						a.WriteU32(c.SP + 24u, 0u);
						c.RA = 2147765044u;
						func_8007CCA0(c, m);
						c.A0 = c.S0;
						c.RA = 2147765052u;
						func_8007CE0C(c, m);
						c.A0 = 1u;
						c.A1 = 0u;
						c.A2 = 255u;
						c.A3 = 255u;
						c.V1 = 6300u;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)(c.V0) >> 16);
						a.WriteU32(c.SP + 16u, c.V1);
						a.WriteU32(c.SP + 20u, c.V0);
						a.WriteU32(c.SP + 24u, 0u);
						c.RA = 2147765096u;
						func_8007CCA0(c, m);
						c.V1 = 0u;
						goto L5;
						L4:;
						// L4 makes only the first of those two calls: code 48 with 6000.
						c.A0 = c.S0;
						c.RA = 2147765112u;
						func_8007CE0C(c, m);
						c.A0 = 48u;
						c.A1 = 0u;
						c.A2 = 255u;
						c.A3 = 255u;
						c.V1 = 6000u;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)(c.V0) >> 16);
						a.WriteU32(c.SP + 16u, c.V1);
						a.WriteU32(c.SP + 20u, c.V0);
						a.WriteU32(c.SP + 24u, 0u);
						c.RA = 2147765156u;
						func_8007CCA0(c, m);
						c.V1 = 0u;
						goto L5;
					}
					// Codes 180..181 make two code-28 calls, with 7200 and then 6792. Any other
					// remaining code, for example 185, goes to func_8007CF8C(35, S0).
					c.V0 = (uint)((int)(c.V1) - 180);
					c.V0 = c.V0 & 65535;
					c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
					if (c.V0 == 0u)	{
						c.A0 = 35u;
					} else {
						c.A0 = 35u;
						c.A0 = c.S0;
						c.RA = 2147765192u;
						func_8007CE0C(c, m);
						c.A0 = 28u;
						c.A1 = 0u;
						c.A2 = 255u;
						c.A3 = 255u;
						c.V1 = 7200u;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)(c.V0) >> 16);
						a.WriteU32(c.SP + 16u, c.V1);
						a.WriteU32(c.SP + 20u, c.V0);
						a.WriteU32(c.SP + 24u, 0u);
						c.RA = 2147765236u;
						func_8007CCA0(c, m);
						c.A0 = c.S0;
						c.RA = 2147765244u;
						func_8007CE0C(c, m);
						c.A0 = 28u;
						c.A1 = 0u;
						c.A2 = 255u;
						c.A3 = 255u;
						c.V1 = 6792u;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)(c.V0) >> 16);
						a.WriteU32(c.SP + 16u, c.V1);
						a.WriteU32(c.SP + 20u, c.V0);
						a.WriteU32(c.SP + 24u, 0u);
						c.RA = 2147765288u;
						func_8007CCA0(c, m);
						c.V1 = 0u;
						goto L5;
					}
					c.A1 = c.S0;
					c.RA = 2147765304u;
					func_8007CF8C(c, m);
				}
			}
			// Paths that need no func_8007D018 call either reach this line or set V1 = 0 before
			// jumping to L5; only the 17, 18 and 14 paths set V1 = 1.
			c.V1 = 0u;
			L5:;
			c.V0 = 1u;
			if (c.V1 != c.V0)	{
				c.A0 = c.S1;
			} else {
				c.A0 = c.S1;
				c.A1 = c.S0;
				c.A2 = 0u;
				c.A3 = 0u;
				c.RA = 2147765336u;
				func_8007D018(c, m);
			}
			c.RA = a.ReadU32(c.SP + 40u);
			c.S1 = a.ReadU32(c.SP + 36u);
			c.S0 = a.ReadU32(c.SP + 32u);
			c.SP = c.SP + 48u;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80044C70(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)(m);
			c.V0 = 2148139008u;
			// This word is the record count; when it is zero, the loop is skipped and only the
			// saved registers are restored.
			c.V0 = a.ReadU32(c.V0 + 3540u);
			c.SP = c.SP - 56u;
			a.WriteU32(c.SP + 32u, c.S2);
			c.S2 = 0u;
			a.WriteU32(c.SP + 48u, c.RA);
			a.WriteU32(c.SP + 44u, c.S5);
			a.WriteU32(c.SP + 40u, c.S4);
			a.WriteU32(c.SP + 36u, c.S3);
			a.WriteU32(c.SP + 28u, c.S1);
			if (c.V0 == 0u)	{
				a.WriteU32(c.SP + 24u, c.S0);
			} else {
				a.WriteU32(c.SP + 24u, c.S0);
				// S4 is bit 31 and S5 is all ones, stored as a 0xFFFF halfword. S0 walks 176-byte
				// records starting at 2148270080-27264, S1 points at each record's word at offset
				// 116, and S3 is the byte offset of the current record.
				c.S4 = 2147483648u;
				c.S5 = 4294967295u;
				c.V0 = 2148270080u;
				c.V0 = c.V0 - 27264u;
				c.S1 = c.V0 + 116u;
				c.S0 = c.V0;
				c.S3 = 0u;
				while (true) {
					Interrupts.Poll(c, m);
					// A record whose word at offset 60 already has bit 31 set is left alone.
					// Otherwise that word is replaced by exactly 0x80000000, dropping any other
					// bits, and the halfword at base + S3 + 102 (that is, 2148270080 - 27162 + S3)
					// becomes 0xFFFF.
					c.V0 = a.ReadU32(c.S0 + 60u);
					c.V0 = c.V0 & c.S4;
					if (c.V0 == 0u)	{
						a.WriteU32(c.S0 + 60u, c.S4);
						c.At = 2148270080u;
						c.At = c.At + c.S3;
						a.WriteU16(c.At - 27162u, (ushort)c.S5);
						// A nonzero word at offset 116 is handed to func_80014338 and then zeroed,
						// so a later pass does not hand it over again.
						c.A0 = a.ReadU32(c.S1);
						if (c.A0 != 0u)	{
							c.RA = 2147765496u;
							func_80014338(c, m);
							a.WriteU32(c.S1, 0u);
						}
					}
					c.S1 = c.S1 + 176u;
					c.V0 = 2148139008u;
					// The count is re-read and compared unsigned on every iteration, so if
					// func_80014338 changes it, the loop bound moves.
					c.V0 = a.ReadU32(c.V0 + 3540u);
					c.S0 = c.S0 + 176u;
					c.S2 = c.S2 + 1u;
					c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
					if (c.V0 == 0u)	{
						break;
					}
					c.S3 = c.S3 + 176u;
				}
				c.S3 = c.S3 + 176u;
			}
			c.RA = a.ReadU32(c.SP + 48u);
			c.S5 = a.ReadU32(c.SP + 44u);
			c.S4 = a.ReadU32(c.SP + 40u);
			c.S3 = a.ReadU32(c.SP + 36u);
			c.S2 = a.ReadU32(c.SP + 32u);
			c.S1 = a.ReadU32(c.SP + 28u);
			c.S0 = a.ReadU32(c.SP + 24u);
			c.SP = c.SP + 56u;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80044D44(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)(m);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 20u, c.RA);
			a.WriteU32(c.SP + 16u, c.S0);
			c.RA = 2147765588u;
			// func_80047448 runs before any of the fields below are written.
			func_80047448(c, m);
			c.A1 = 0u;
			c.T0 = 65536u;
			c.A0 = 2148139008u;
			c.A0 = a.ReadU32(c.A0 + 5128u);
			// V1 is the base, called B here, of the block at 2148270080-1886. B receives the low
			// half of the word at 2148139008+5128, B+2 receives 0 and B+4 receives 256.
			c.V1 = 2148270080u;
			c.V1 = c.V1 - 1886u;
			c.A3 = c.V1 + 194u;
			c.A2 = c.V1 + 162u;
			c.V0 = 256u;
			c.At = 2148270080u;
			a.WriteU16(c.At - 1884u, (ushort)0);
			c.At = 2148270080u;
			a.WriteU16(c.At - 1882u, (ushort)c.V0);
			a.WriteU16(c.V1, (ushort)c.A0);
			// Eight passes store 65536 into the words B+162..B+190 and B+194..B+222.
			while (true) {
				Interrupts.Poll(c, m);
				a.WriteU32(c.A2, c.T0);
				a.WriteU32(c.A3, c.T0);
				c.A3 = c.A3 + 4u;
				c.A1 = c.A1 + 1u;
				c.V0 = (uint)((int)(c.A1) < 8 ? 1 : 0);
				if (c.V0 == 0u)	{
					break;
				}
				c.A2 = c.A2 + 4u;
			}
			c.A2 = c.A2 + 4u;
			// S0 = B+14, which is set to 1; func_80056EEC is then called with A0 =
			// 2148466688-28920 (called C here) and A1 = 1.
			c.S0 = 2148270080u;
			c.S0 = c.S0 - 1872u;
			c.V0 = 1u;
			c.A0 = 2148466688u;
			c.A0 = c.A0 - 28920u;
			c.A1 = 1u;
			a.WriteU16(c.S0, (ushort)c.V0);
			c.RA = 2147765704u;
			func_80056EEC(c, m);
			c.A1 = 0u;
			c.A2 = 65536u;
			c.V1 = 2148139008u;
			c.V1 = a.ReadU32(c.V1 + 5128u);
			// S0+148 and S0+180 are again B+162 and B+194, so the second loop writes 65536 into
			// the same sixteen words after func_80056EEC returns. C+64 receives 19, C+66 receives
			// 256 and C+62 receives the re-read halfword from 2148139008+5128.
			c.A0 = c.S0 + 180u;
			c.S0 = c.S0 + 148u;
			c.V0 = 19u;
			c.At = 2148466688u;
			a.WriteU16(c.At - 28856u, (ushort)c.V0);
			c.V0 = 256u;
			c.At = 2148466688u;
			a.WriteU16(c.At - 28854u, (ushort)c.V0);
			c.At = 2148466688u;
			a.WriteU16(c.At - 28858u, (ushort)c.V1);
			while (true) {
				Interrupts.Poll(c, m);
				a.WriteU32(c.S0, c.A2);
				a.WriteU32(c.A0, c.A2);
				c.A0 = c.A0 + 4u;
				c.A1 = c.A1 + 1u;
				c.V0 = (uint)((int)(c.A1) < 8 ? 1 : 0);
				if (c.V0 == 0u)	{
					break;
				}
				c.S0 = c.S0 + 4u;
			}
			c.S0 = c.S0 + 4u;
			c.V0 = 2148466688u;
			// C+76 is set to 1, and bit 64 is set in the flag word C+8.
			c.V0 = a.ReadU32(c.V0 - 28912u);
			c.V1 = 1u;
			c.At = 2148466688u;
			a.WriteU16(c.At - 28844u, (ushort)c.V1);
			c.V0 = c.V0 | 64u;
			c.At = 2148466688u;
			a.WriteU32(c.At - 28912u, c.V0);
			c.RA = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80044E50(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)(m);
			// Returns 0 only when bit 64 of C+8 is set and all four words at 2148270080 minus
			// 1848, 1864, 1856 and 1840 are zero; in every other case it returns 1.
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32(c.V0 - 28912u);
			c.V0 = c.V0 & 64u;
			// The V1 = 0 set here is overwritten: when bit 64 is clear, control falls through to
			// V1 = 1.
			if (c.V0 == 0u)	{
				c.V1 = 0u;
			} else {
				c.V1 = 0u;
				c.V0 = 2148270080u;
				c.V0 = a.ReadU32(c.V0 - 1848u);
				if (c.V0 == 0u)	{
					c.V0 = 2148270080u;
					c.V0 = a.ReadU32(c.V0 - 1864u);
					if (c.V0 == 0u)	{
						c.V0 = 2148270080u;
						c.V0 = a.ReadU32(c.V0 - 1856u);
						if (c.V0 == 0u)	{
							c.V0 = 2148270080u;
							c.V0 = a.ReadU32(c.V0 - 1840u);
							if (c.V0 == 0u)	{
								goto L0;
							}
						}
					}
				}
			}
			c.V1 = 1u;
			L0:;
			c.V0 = c.V1;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80044EC4(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)(m);
			c.SP = c.SP - 24u;
			c.V1 = 2148466688u;
			c.V1 = c.V1 - 28912u;
			a.WriteU32(c.SP + 20u, c.RA);
			a.WriteU32(c.SP + 16u, c.S0);
			// Bit 64 of C+8 is set whether or not a word is pending at 2148466688-28568.
			c.V0 = a.ReadU32(c.V1);
			c.A0 = 2148466688u;
			c.A0 = a.ReadU32(c.A0 - 28568u);
			// A1 is a record pointer that is kept in S0 across func_80014338; its word at offset
			// 84 is cleared at the end, and the method returns 0.
			c.S0 = c.A1;
			c.V0 = c.V0 | 64u;
			// A nonzero pending word is passed to func_80014338 and then zeroed.
			if (c.A0 == 0u)	{
				a.WriteU32(c.V1, c.V0);
			} else {
				a.WriteU32(c.V1, c.V0);
				c.RA = 2147766012u;
				func_80014338(c, m);
				c.At = 2148466688u;
				a.WriteU32(c.At - 28568u, 0u);
			}
			a.WriteU32(c.S0 + 84u, 0u);
			c.V0 = 0u;
			c.RA = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80044F20(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)(m);
			// A0 is a record. When the halfword at 2148270080-1884 equals 14, three shared words
			// are cleared first. When a caller passes 2148270080-1948, that halfword is the
			// record's offset 64, which is written below.
			c.V1 = 2148270080u;
			c.V1 = a.ReadU16(c.V1 - 1884u);
			c.V0 = 14u;
			if (c.V1 == c.V0)	{
				c.At = 2148270080u;
				a.WriteU32(c.At - 1920u, 0u);
				c.At = 2148270080u;
				a.WriteU32(c.At - 1912u, 0u);
				c.At = 2148139008u;
				a.WriteU32(c.At + 6128u, 0u);
			}
			// If the byte at GP+1728 is 6, offset 64 becomes 18 and the byte stays 6; any other
			// value sets offset 64 to 0 and clears the byte.
			c.V1 = a.ReadU8(c.GP + 1728u);
			c.V0 = 6u;
			if (c.V1 != c.V0)	{
				c.V0 = 18u;
			} else {
				c.V0 = 18u;
				a.WriteU16(c.A0 + 64u, (ushort)c.V0);
				goto L0;
			}
			a.WriteU16(c.A0 + 64u, (ushort)0);
			a.WriteU8(c.GP + 1728u, (byte)0);
			L0:;
			// On both paths, offsets 100, 68 and 70 are zeroed, offset 76 is set to 1, and four
			// shared bytes or words are cleared.
			c.V0 = 1u;
			a.WriteU32(c.A0 + 100u, 0u);
			a.WriteU16(c.A0 + 68u, (ushort)0);
			a.WriteU16(c.A0 + 76u, (ushort)c.V0);
			a.WriteU16(c.A0 + 70u, (ushort)0);
			a.WriteU8(c.GP + 1764u, (byte)0);
			c.At = 2148139008u;
			a.WriteU8(c.At + 6408u, (byte)0);
			a.WriteU32(c.GP + 236u, 0u);
			c.At = 2148139008u;
			a.WriteU8(c.At + 5448u, (byte)0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80044FA0(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)(m);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 16u, c.RA);
			c.RA = 2147766192u;
			// Resets the record at 2148270080-1948 through func_80044F20 and returns 1 only when
			// func_80044E50 returns 0; otherwise it returns 0 and changes nothing.
			func_80044E50(c, m);
			if (c.V0 != 0u)	{
				c.V0 = 0u;
			} else {
				c.V0 = 0u;
				c.A0 = 2148270080u;
				c.A0 = c.A0 - 1948u;
				c.RA = 2147766216u;
				func_80044F20(c, m);
				c.V0 = 1u;
			}
			c.RA = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80044FDC(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)(m);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 16u, c.RA);
			c.RA = 2147766252u;
			// Uses the same gate as func_80044FA0. After a reset it forces the record's offset 64
			// (2148270080-1884) to 18 and offsets 76 and 70 to 0, overriding what func_80044F20
			// wrote. It also sets the GP+1728 byte to 6, so the next func_80044F20 call writes 18
			// there as well and keeps the byte.
			func_80044E50(c, m);
			if (c.V0 != 0u)	{
				c.V0 = 0u;
			} else {
				c.V0 = 0u;
				c.A0 = 2148270080u;
				c.A0 = c.A0 - 1948u;
				c.RA = 2147766276u;
				func_80044F20(c, m);
				c.V0 = 1u;
				c.V1 = 18u;
				c.At = 2148270080u;
				a.WriteU16(c.At - 1884u, (ushort)c.V1);
				c.V1 = 6u;
				c.At = 2148270080u;
				a.WriteU16(c.At - 1872u, (ushort)0);
				c.At = 2148270080u;
				a.WriteU16(c.At - 1878u, (ushort)0);
				a.WriteU8(c.GP + 1728u, (byte)c.V1);
			}
			c.RA = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 24u;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004503C(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)(m);
			c.SP = c.SP - 24u;
			a.WriteU32(c.SP + 16u, c.RA);
			// Resets the record passed in A1 through func_80044F20.
			c.A0 = c.A1;
			c.RA = 2147766348u;
			func_80044F20(c, m);
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32(c.V0 - 28912u);
			c.V0 = c.V0 & 64u;
			// When bit 64 of C+8 is clear, C+92 (2148466688-28828) receives 2147745792+20164,
			// which is 0x80044EC4, the address in func_80044EC4's name. The method returns 1 in
			// either case.
			if (c.V0 == 0u)	{
				c.V0 = 2147745792u;
				c.V0 = c.V0 + 20164u;
				c.At = 2148466688u;
				a.WriteU32(c.At - 28828u, c.V0);
			}
			c.RA = a.ReadU32(c.SP + 16u);
			c.V0 = 1u;
			c.SP = c.SP + 24u;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80045084(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)(m);
			// A1 is a record. Offset 100 receives 0x8004503C (2147745792+20540, the address in
			// func_8004503C's name); offset 76 gets 1, 68 gets 16384, 70 gets 0 and 64 gets 21.
			c.V0 = 2147745792u;
			c.V0 = c.V0 + 20540u;
			a.WriteU32(c.A1 + 100u, c.V0);
			c.V0 = 1u;
			a.WriteU16(c.A1 + 76u, (ushort)c.V0);
			c.V0 = 16384u;
			a.WriteU16(c.A1 + 68u, (ushort)c.V0);
			c.V0 = 21u;
			a.WriteU16(c.A1 + 70u, (ushort)0);
			a.WriteU16(c.A1 + 64u, (ushort)c.V0);
			// Offsets 16, 20, 24, 56 and 8 copy C+16, C+20, C+24, C+56 and the flag word C+8, and
			// offsets 28, 32 and 36 are zeroed.
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32(c.V0 - 28904u);
			a.WriteU32(c.A1 + 16u, c.V0);
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32(c.V0 - 28900u);
			a.WriteU32(c.A1 + 20u, c.V0);
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32(c.V0 - 28896u);
			a.WriteU32(c.A1 + 28u, 0u);
			a.WriteU32(c.A1 + 32u, 0u);
			a.WriteU32(c.A1 + 36u, 0u);
			a.WriteU32(c.A1 + 24u, c.V0);
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32(c.V0 - 28864u);
			a.WriteU32(c.A1 + 56u, c.V0);
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32(c.V0 - 28912u);
			a.WriteU32(c.A1 + 8u, c.V0);
			c.V1 = 2148466688u;
			c.V1 = a.ReadU32(c.V1 - 28912u);
			// Clears the word at 2148139008+6128 and sets the GP+1728 byte to 12, a value that
			// func_80044F20 treats like any value other than 6.
			c.At = 2148139008u;
			a.WriteU32(c.At + 6128u, 0u);
			c.V0 = 12u;
			a.WriteU8(c.GP + 1728u, (byte)c.V0);
			// With bit 64 clear, offset 84 receives 0x80044EC4, the same word that func_80044EC4
			// clears; the method returns 0.
			c.V1 = c.V1 & 64u;
			if (c.V1 == 0u)	{
				c.V0 = 2147745792u;
				c.V0 = c.V0 + 20164u;
				a.WriteU32(c.A1 + 84u, c.V0);
			}
			c.V0 = 0u;
		}
	}
}
