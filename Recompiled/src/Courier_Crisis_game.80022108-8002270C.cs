/*
 * Works on guest memory through CpuContext registers and PSMemory, with arguments in A0-A3 and
 * results in V0 or memory. func_80022108 reads a record holding four entries at offsets 8, 16, 24
 * and 32. Each entry is a pair of signed halfwords followed by two bytes at +4 and +5. Depending
 * on the ranges of those halfwords, it either passes the record on whole or builds two
 * half-records in pool slots, and hands each result to func_80075E58. func_8002270C divides a
 * signed pair by a positive A2 value, offsets it and clamps it, writing two halfwords.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
	public static partial class Courier_Crisis_game {
		/// <summary>
		/// A0 is kept in S3 and passed unchanged as the first argument of every func_80075E58 call.
		/// A1 is the record address, kept in S2. func_80075E58 is called once when the record
		/// passes both range tests, and twice when it is split.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80022108(CpuContext c, IMemory m) {
			var _m = (PSMemory)m;
			// The 96-byte frame holds S0-S3 and RA at 72-88, restored before returning. SP+16 and
			// SP+20 are scratch slots for a running maximum and minimum.
			c.SP = c.SP - 96;
			_m.WriteU32(c.SP + 84, c.S3);
			c.S3 = c.A0;
			_m.WriteU32(c.SP + 80, c.S2);
			c.S2 = c.A1;
			_m.WriteU32(c.SP + 88, c.RA);
			_m.WriteU32(c.SP + 76, c.S1);
			_m.WriteU32(c.SP + 72, c.S0);
			// Builds the maximum of the second halfwords at 10, 18, 26 and 34 in SP+16. Sign
			// extension makes negative values compare correctly, so for -5, 40, 300 and 12 the
			// slot ends at 300.
			c.A0 = (uint)(short)m.ReadU16(c.S2 + 10);
			c.V1 = (uint)(short)m.ReadU16(c.S2 + 18);
			c.V0 = ((int)c.V1 < (int)c.A0) ? 1 : (uint)0;
			if (c.V0 != 0) {
				_m.WriteU32(c.SP + 16, c.A0);
			} else {
				_m.WriteU32(c.SP + 16, c.V1);
			}
			c.V1 = (uint)(short)m.ReadU16(c.S2 + 26);
			c.V0 = _m.ReadU32(c.SP + 16);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1 : (uint)0;
			if (c.V0 != 0) {
				_m.WriteU32(c.SP + 16, c.V1);
			}
			c.V1 = (uint)(short)m.ReadU16(c.S2 + 34);
			c.V0 = _m.ReadU32(c.SP + 16);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1 : (uint)0;
			if (c.V0 != 0) {
				_m.WriteU32(c.SP + 16, c.V1);
			}
			c.V0 = _m.ReadU32(c.SP + 16);
			// A maximum of 257 or more goes straight to the split at the outer else, and the first
			// halfwords are never tested on that path.
			c.V0 = ((int)c.V0 < 257) ? 1 : (uint)0;
			if (c.V0 != 0) {
				c.A1 = c.S2;
				// Rebuilds SP+16 as the maximum of the first halfwords at 8, 16, 24 and 32.
				c.A0 = (uint)(short)m.ReadU16(c.S2 + 8);
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 16);
				c.V0 = ((int)c.V1 < (int)c.A0) ? 1 : (uint)0;
				if (c.V0 != 0) {
					_m.WriteU32(c.SP + 16, c.A0);
				} else {
					_m.WriteU32(c.SP + 16, c.V1);
				}
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 24);
				c.V0 = _m.ReadU32(c.SP + 16);
				c.V0 = ((int)c.V0 < (int)c.V1) ? 1 : (uint)0;
				if (c.V0 != 0) {
					_m.WriteU32(c.SP + 16, c.V1);
				}
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 32);
				c.V0 = _m.ReadU32(c.SP + 16);
				c.V0 = ((int)c.V0 < (int)c.V1) ? 1 : (uint)0;
				if (c.V0 != 0) {
					_m.WriteU32(c.SP + 16, c.V1);
				}
				// SP+20 receives the minimum of the same four first halfwords, using the reversed
				// comparisons.
				c.A0 = (uint)(short)m.ReadU16(c.S2 + 8);
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 16);
				c.V0 = ((int)c.A0 < (int)c.V1) ? 1 : (uint)0;
				if (c.V0 != 0) {
					_m.WriteU32(c.SP + 20, c.A0);
				} else {
					_m.WriteU32(c.SP + 20, c.V1);
				}
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 24);
				c.V0 = _m.ReadU32(c.SP + 20);
				c.V0 = ((int)c.V1 < (int)c.V0) ? 1 : (uint)0;
				if (c.V0 != 0) {
					_m.WriteU32(c.SP + 20, c.V1);
				}
				c.V1 = (uint)(short)m.ReadU16(c.S2 + 32);
				c.V0 = _m.ReadU32(c.SP + 20);
				c.V0 = ((int)c.V1 < (int)c.V0) ? 1 : (uint)0;
				if (c.V0 != 0) {
					_m.WriteU32(c.SP + 20, c.V1);
				}
				// The flag is set only when that maximum is below 321 and the minimum is not
				// negative. The record then skips splitting and reaches the final call with A0 =
				// S3 and A1 = S2.
				c.V0 = _m.ReadU32(c.SP + 16);
				c.V0 = ((int)c.V0 < 321) ? 1 : (uint)0;
				bool onScreen = false;
				if (c.V0 != 0) {
					c.V0 = _m.ReadU32(c.SP + 20);
					onScreen = (int)c.V0 >= 0;
					c.A0 = c.S3;
				}
				if (onScreen) {
					c.A1 = c.S2;
				} else {
					// A slot is taken from a pool. A word index at base+6120 selects a 16-bit
					// counter at base+6368+2*index and a pool pointer at base+3984+4*index. The
					// slot is pool + counter*40, computed as (counter*5)<<3, and the counter is
					// then incremented. For example, counter 3 gives pool+120 and leaves 4 behind.
					c.V0 = (uint)2148139008;
					c.V0 = _m.ReadU32(c.V0 + 6120);
					c.A1 = c.S2;
					c.S0 = (uint)2148139008;
					c.S0 = c.S0 + 6368;
					c.A3 = c.V0 << 1;
					c.A3 = c.A3 + c.S0;
					c.V1 = (uint)(short)m.ReadU16(c.A3);
					c.A2 = 40;
					c.V0 = c.V0 << 2;
					c.At = (uint)2148139008;
					c.At = c.At + c.V0;
					c.A0 = _m.ReadU32(c.At + 3984);
					c.V0 = c.V1 << 2;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 3;
					c.S1 = c.A0 + c.V0;
					c.V1 = c.V1 + 1;
					c.A0 = c.S1;
					_m.WriteU16(c.A3, (ushort)c.V1);
					// func_80013A44 receives the slot, the record and the size 40. The reads that
					// follow use whatever the slot holds after the call.
					c.RA = 0x800224FC;
					func_80013A44(c, m);
					// This first half keeps entries 0 and 2, sets entry 1 to the midpoint of
					// entries 0 and 1, and sets entry 3 to the midpoint of entries 2 and 3.
					// Halfword sums get their sign bit added before the arithmetic shift, so odd
					// negative sums round toward zero: -7 becomes -6, then -3. Byte sums are
					// unsigned, so 10+13=23 shifts to 11.
					c.V0 = (uint)(short)m.ReadU16(c.S1 + 8);
					c.V1 = (uint)(short)m.ReadU16(c.S1 + 16);
					c.A1 = c.S1;
					c.A3 = (uint)(short)m.ReadU16(c.A1 + 18);
					c.T2 = m.ReadU8(c.A1 + 20);
					c.T3 = m.ReadU8(c.A1 + 21);
					c.T0 = m.ReadU8(c.A1 + 28);
					c.T4 = m.ReadU8(c.A1 + 36);
					c.T1 = m.ReadU8(c.A1 + 29);
					c.T5 = m.ReadU8(c.A1 + 37);
					c.V0 = c.V0 + c.V1;
					c.V1 = (uint)(short)m.ReadU16(c.A1 + 10);
					c.A2 = (uint)(c.V0) >> 31;
					c.V0 = c.V0 + c.A2;
					c.V0 = (uint)((int)c.V0 >> 1);
					_m.WriteU16(c.A1 + 16, (ushort)c.V0);
					c.V0 = (uint)(short)m.ReadU16(c.A1 + 24);
					c.V1 = c.V1 + c.A3;
					c.A3 = (uint)(short)m.ReadU16(c.A1 + 32);
					c.A2 = (uint)(c.V1) >> 31;
					c.V1 = c.V1 + c.A2;
					c.A2 = (uint)(short)m.ReadU16(c.A1 + 26);
					c.A0 = c.S3;
					c.T0 = c.T0 + c.T4;
					c.V1 = (uint)((int)c.V1 >> 1);
					_m.WriteU16(c.A1 + 18, (ushort)c.V1);
					c.V0 = c.V0 + c.A3;
					c.A3 = (uint)(short)m.ReadU16(c.A1 + 34);
					c.V1 = (uint)(c.V0) >> 31;
					c.V0 = c.V0 + c.V1;
					c.V1 = m.ReadU8(c.A1 + 12);
					c.T0 = (uint)((int)c.T0 >> 1);
					c.T1 = c.T1 + c.T5;
					c.T1 = (uint)((int)c.T1 >> 1);
					_m.WriteU8(c.A1 + 36, (byte)c.T0);
					_m.WriteU8(c.A1 + 37, (byte)c.T1);
					c.V0 = (uint)((int)c.V0 >> 1);
					_m.WriteU16(c.A1 + 32, (ushort)c.V0);
					c.A2 = c.A2 + c.A3;
					c.A3 = m.ReadU8(c.A1 + 13);
					c.V0 = (uint)(c.A2) >> 31;
					c.A2 = c.A2 + c.V0;
					c.A2 = (uint)((int)c.A2 >> 1);
					c.V1 = c.V1 + c.T2;
					c.V1 = (uint)((int)c.V1 >> 1);
					_m.WriteU16(c.A1 + 34, (ushort)c.A2);
					_m.WriteU8(c.A1 + 20, (byte)c.V1);
					c.A3 = c.A3 + c.T3;
					c.A3 = (uint)((int)c.A3 >> 1);
					_m.WriteU8(c.A1 + 21, (byte)c.A3);
					// Passes S3 and the first slot, since A1 still holds S1.
					c.RA = 0x800225C8;
					func_80075E58(c, m);
					// The index is read again after the call, and the counter address is rebuilt
					// from S0, which must still hold base+6368 at this point. S0 then takes the
					// second slot.
					c.V0 = (uint)2148139008;
					c.V0 = _m.ReadU32(c.V0 + 6120);
					c.A1 = c.S2;
					c.A3 = c.V0 << 1;
					c.A3 = c.A3 + c.S0;
					c.V1 = (uint)(short)m.ReadU16(c.A3);
					c.A2 = 40;
					c.V0 = c.V0 << 2;
					c.At = (uint)2148139008;
					c.At = c.At + c.V0;
					c.A0 = _m.ReadU32(c.At + 3984);
					c.V0 = c.V1 << 2;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 3;
					c.S0 = c.A0 + c.V0;
					c.V1 = c.V1 + 1;
					c.A0 = c.S0;
					_m.WriteU16(c.A3, (ushort)c.V1);
					c.RA = 0x80022614;
					func_80013A44(c, m);
					// The second half sets entry 0 to the midpoint of entries 0 and 1 and entry 2
					// to the midpoint of entries 2 and 3, keeping entries 1 and 3. Together the
					// two halves cover the record.
					c.V0 = (uint)(short)m.ReadU16(c.S0 + 8);
					c.V1 = (uint)(short)m.ReadU16(c.S0 + 16);
					c.A1 = c.S0;
					c.A3 = (uint)(short)m.ReadU16(c.A1 + 18);
					c.T2 = m.ReadU8(c.A1 + 20);
					c.T3 = m.ReadU8(c.A1 + 21);
					c.T0 = m.ReadU8(c.A1 + 28);
					c.T4 = m.ReadU8(c.A1 + 36);
					c.T1 = m.ReadU8(c.A1 + 29);
					c.T5 = m.ReadU8(c.A1 + 37);
					c.V0 = c.V0 + c.V1;
					c.V1 = (uint)(short)m.ReadU16(c.A1 + 10);
					c.A2 = (uint)(c.V0) >> 31;
					c.V0 = c.V0 + c.A2;
					c.V0 = (uint)((int)c.V0 >> 1);
					_m.WriteU16(c.A1 + 8, (ushort)c.V0);
					c.V0 = (uint)(short)m.ReadU16(c.A1 + 24);
					c.V1 = c.V1 + c.A3;
					c.A3 = (uint)(short)m.ReadU16(c.A1 + 32);
					c.A2 = (uint)(c.V1) >> 31;
					c.V1 = c.V1 + c.A2;
					c.A2 = (uint)(short)m.ReadU16(c.A1 + 26);
					c.A0 = c.S3;
					c.T0 = c.T0 + c.T4;
					c.V1 = (uint)((int)c.V1 >> 1);
					_m.WriteU16(c.A1 + 10, (ushort)c.V1);
					c.V0 = c.V0 + c.A3;
					c.A3 = (uint)(short)m.ReadU16(c.A1 + 34);
					c.V1 = (uint)(c.V0) >> 31;
					c.V0 = c.V0 + c.V1;
					c.V1 = m.ReadU8(c.A1 + 12);
					c.T0 = (uint)((int)c.T0 >> 1);
					c.T1 = c.T1 + c.T5;
					c.T1 = (uint)((int)c.T1 >> 1);
					_m.WriteU8(c.A1 + 28, (byte)c.T0);
					_m.WriteU8(c.A1 + 29, (byte)c.T1);
					c.V0 = (uint)((int)c.V0 >> 1);
					_m.WriteU16(c.A1 + 24, (ushort)c.V0);
					c.A2 = c.A2 + c.A3;
					c.A3 = m.ReadU8(c.A1 + 13);
					c.V0 = (uint)(c.A2) >> 31;
					c.A2 = c.A2 + c.V0;
					c.A2 = (uint)((int)c.A2 >> 1);
					c.V1 = c.V1 + c.T2;
					c.V1 = (uint)((int)c.V1 >> 1);
					_m.WriteU16(c.A1 + 26, (ushort)c.A2);
					_m.WriteU8(c.A1 + 12, (byte)c.V1);
					c.A3 = c.A3 + c.T3;
					c.A3 = (uint)((int)c.A3 >> 1);
					_m.WriteU8(c.A1 + 13, (byte)c.A3);
				}
			} else {
				// This split divides along the other axis and allocates slots the same way as the
				// branch above.
				c.A1 = c.S2;
				c.V0 = (uint)2148139008;
				c.V0 = _m.ReadU32(c.V0 + 6120);
				c.S0 = (uint)2148139008;
				c.S0 = c.S0 + 6368;
				c.A3 = c.V0 << 1;
				c.A3 = c.A3 + c.S0;
				c.V1 = (uint)(short)m.ReadU16(c.A3);
				c.A2 = 40;
				c.V0 = c.V0 << 2;
				c.At = (uint)2148139008;
				c.At = c.At + c.V0;
				c.A0 = _m.ReadU32(c.At + 3984);
				c.V0 = c.V1 << 2;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 3;
				c.S1 = c.A0 + c.V0;
				c.V1 = c.V1 + 1;
				c.A0 = c.S1;
				_m.WriteU16(c.A3, (ushort)c.V1);
				c.RA = 0x800221E8;
				func_80013A44(c, m);
				// The first half keeps entries 0 and 1, sets entry 2 to the midpoint of entries 0
				// and 2, and sets entry 3 to the midpoint of entries 1 and 3. The byte pairs are
				// averaged the same way.
				c.V0 = (uint)(short)m.ReadU16(c.S1 + 8);
				c.V1 = (uint)(short)m.ReadU16(c.S1 + 24);
				c.A1 = c.S1;
				c.A3 = (uint)(short)m.ReadU16(c.A1 + 26);
				c.T2 = m.ReadU8(c.A1 + 28);
				c.T3 = m.ReadU8(c.A1 + 29);
				c.T0 = m.ReadU8(c.A1 + 20);
				c.T4 = m.ReadU8(c.A1 + 36);
				c.T1 = m.ReadU8(c.A1 + 21);
				c.T5 = m.ReadU8(c.A1 + 37);
				c.V0 = c.V0 + c.V1;
				c.V1 = (uint)(short)m.ReadU16(c.A1 + 10);
				c.A2 = (uint)(c.V0) >> 31;
				c.V0 = c.V0 + c.A2;
				c.V0 = (uint)((int)c.V0 >> 1);
				_m.WriteU16(c.A1 + 24, (ushort)c.V0);
				c.V0 = (uint)(short)m.ReadU16(c.A1 + 16);
				c.V1 = c.V1 + c.A3;
				c.A3 = (uint)(short)m.ReadU16(c.A1 + 32);
				c.A2 = (uint)(c.V1) >> 31;
				c.V1 = c.V1 + c.A2;
				c.A2 = (uint)(short)m.ReadU16(c.A1 + 18);
				c.A0 = c.S3;
				c.T0 = c.T0 + c.T4;
				c.V1 = (uint)((int)c.V1 >> 1);
				_m.WriteU16(c.A1 + 26, (ushort)c.V1);
				c.V0 = c.V0 + c.A3;
				c.A3 = (uint)(short)m.ReadU16(c.A1 + 34);
				c.V1 = (uint)(c.V0) >> 31;
				c.V0 = c.V0 + c.V1;
				c.V1 = m.ReadU8(c.A1 + 12);
				c.T0 = (uint)((int)c.T0 >> 1);
				c.T1 = c.T1 + c.T5;
				c.T1 = (uint)((int)c.T1 >> 1);
				_m.WriteU8(c.A1 + 36, (byte)c.T0);
				_m.WriteU8(c.A1 + 37, (byte)c.T1);
				c.V0 = (uint)((int)c.V0 >> 1);
				_m.WriteU16(c.A1 + 32, (ushort)c.V0);
				c.A2 = c.A2 + c.A3;
				c.A3 = m.ReadU8(c.A1 + 13);
				c.V0 = (uint)(c.A2) >> 31;
				c.A2 = c.A2 + c.V0;
				c.A2 = (uint)((int)c.A2 >> 1);
				c.V1 = c.V1 + c.T2;
				c.V1 = (uint)((int)c.V1 >> 1);
				_m.WriteU16(c.A1 + 34, (ushort)c.A2);
				_m.WriteU8(c.A1 + 28, (byte)c.V1);
				c.A3 = c.A3 + c.T3;
				c.A3 = (uint)((int)c.A3 >> 1);
				_m.WriteU8(c.A1 + 29, (byte)c.A3);
				c.RA = 0x800222B4;
				// Passes the first slot, which is in A1.
				func_80075E58(c, m);
				c.V0 = (uint)2148139008;
				c.V0 = _m.ReadU32(c.V0 + 6120);
				c.A1 = c.S2;
				c.A3 = c.V0 << 1;
				c.A3 = c.A3 + c.S0;
				c.V1 = (uint)(short)m.ReadU16(c.A3);
				c.A2 = 40;
				c.V0 = c.V0 << 2;
				c.At = (uint)2148139008;
				c.At = c.At + c.V0;
				c.A0 = _m.ReadU32(c.At + 3984);
				c.V0 = c.V1 << 2;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 3;
				c.S0 = c.A0 + c.V0;
				c.V1 = c.V1 + 1;
				c.A0 = c.S0;
				_m.WriteU16(c.A3, (ushort)c.V1);
				c.RA = 0x80022300;
				func_80013A44(c, m);
				// The second half sets entry 0 to the midpoint of entries 0 and 2 and entry 1 to
				// the midpoint of entries 1 and 3, keeping entries 2 and 3.
				c.V0 = (uint)(short)m.ReadU16(c.S0 + 8);
				c.V1 = (uint)(short)m.ReadU16(c.S0 + 24);
				c.A1 = c.S0;
				c.A3 = (uint)(short)m.ReadU16(c.A1 + 26);
				c.T2 = m.ReadU8(c.A1 + 28);
				c.T3 = m.ReadU8(c.A1 + 29);
				c.T0 = m.ReadU8(c.A1 + 20);
				c.T4 = m.ReadU8(c.A1 + 36);
				c.T1 = m.ReadU8(c.A1 + 21);
				c.T5 = m.ReadU8(c.A1 + 37);
				c.V0 = c.V0 + c.V1;
				c.V1 = (uint)(short)m.ReadU16(c.A1 + 10);
				c.A2 = (uint)(c.V0) >> 31;
				c.V0 = c.V0 + c.A2;
				c.V0 = (uint)((int)c.V0 >> 1);
				_m.WriteU16(c.A1 + 8, (ushort)c.V0);
				c.V0 = (uint)(short)m.ReadU16(c.A1 + 16);
				c.V1 = c.V1 + c.A3;
				c.A3 = (uint)(short)m.ReadU16(c.A1 + 32);
				c.A2 = (uint)(c.V1) >> 31;
				c.V1 = c.V1 + c.A2;
				c.A2 = (uint)(short)m.ReadU16(c.A1 + 18);
				c.A0 = c.S3;
				c.T0 = c.T0 + c.T4;
				c.V1 = (uint)((int)c.V1 >> 1);
				_m.WriteU16(c.A1 + 10, (ushort)c.V1);
				c.V0 = c.V0 + c.A3;
				c.A3 = (uint)(short)m.ReadU16(c.A1 + 34);
				c.V1 = (uint)(c.V0) >> 31;
				c.V0 = c.V0 + c.V1;
				c.V1 = m.ReadU8(c.A1 + 12);
				c.T0 = (uint)((int)c.T0 >> 1);
				c.T1 = c.T1 + c.T5;
				c.T1 = (uint)((int)c.T1 >> 1);
				_m.WriteU8(c.A1 + 20, (byte)c.T0);
				_m.WriteU8(c.A1 + 21, (byte)c.T1);
				c.V0 = (uint)((int)c.V0 >> 1);
				_m.WriteU16(c.A1 + 16, (ushort)c.V0);
				c.A2 = c.A2 + c.A3;
				c.A3 = m.ReadU8(c.A1 + 13);
				c.V0 = (uint)(c.A2) >> 31;
				c.A2 = c.A2 + c.V0;
				c.A2 = (uint)((int)c.A2 >> 1);
				c.V1 = c.V1 + c.T2;
				c.V1 = (uint)((int)c.V1 >> 1);
				_m.WriteU16(c.A1 + 18, (ushort)c.A2);
				_m.WriteU8(c.A1 + 12, (byte)c.V1);
				c.A3 = c.A3 + c.T3;
				c.A3 = (uint)((int)c.A3 >> 1);
				_m.WriteU8(c.A1 + 13, (byte)c.A3);
			}
			// On the flagged path A1 is the record itself. On both split paths A1 is the second
			// slot, left there by its averaging block.
			c.RA = 0x800226EC;
			func_80075E58(c, m);
			c.RA = _m.ReadU32(c.SP + 88);
			c.S3 = _m.ReadU32(c.SP + 84);
			c.S2 = _m.ReadU32(c.SP + 80);
			c.S1 = _m.ReadU32(c.SP + 76);
			c.S0 = _m.ReadU32(c.SP + 72);
			c.SP = c.SP + 96;
		}
		/// <summary>
		/// Takes signed halfwords from the low bits of A0 and A1 and a signed halfword divisor from
		/// A2, and writes two halfwords to A3 and A3+2. It returns V0 = 0 when both values were in
		/// range, and 1 when either was clamped or A2 was not positive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002270C(CpuContext c, IMemory m) {
			var _m = (PSMemory)m;
			// After sign extension, the shifts build 864*z: 8z-z=7z, then 28z, then 27z, then
			// 864z.
			c.A2 = c.A2 << 16;
			c.A2 = (uint)((int)c.A2 >> 16);
			c.V0 = c.A2 << 3;
			c.V0 = c.V0 - c.A2;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 - c.A2;
			c.V0 = c.V0 << 5;
			// Adding 255 to a negative product makes the following >>8 round toward zero. T1 =
			// 864z>>8 is the bound, so z=100 gives 86400>>8 = 337.
			if ((int)c.V0 >= 0) {
				c.T0 = 0;
			} else {
				c.T0 = 0;
				c.V0 = c.V0 + 255;
			}
			// For z of zero or less there is no division. Each output becomes 1023 or -1023,
			// chosen by bit 15 of its input, and 4294966273 truncates to 0xFC01, which is -1023.
			// The result is 1.
			if ((int)c.A2 <= 0) {
				c.T1 = (uint)((int)c.V0 >> 8);
				c.V0 = c.A0 << 16;
				c.T0 = 1;
				if ((int)c.V0 >= 0) {
					c.V0 = 1023;
				} else {
					c.V0 = 4294966273;
				}
				_m.WriteU16(c.A3, (ushort)c.V0);
				c.V0 = c.A1 << 16;
				if ((int)c.V0 < 0) {
					c.V0 = 4294966273;
				} else {
					c.V0 = 1023;
				}
			} else {
				c.T1 = (uint)((int)c.V0 >> 8);
				// LO receives 2^24 / z as the scale factor. The checks for zero and -1 divisors
				// cannot trigger here, since z is positive.
				c.V1 = (uint)16777216;
				c.V0 = c.A0 << 16;
				c.A0 = (uint)((int)c.V0 >> 16);
				if ((int)c.A0 >= 0) {
					c.V0 = c.A0;
				} else {
					c.V0 = c.A0;
					c.V0 = 0 - c.V0;
				}
				// V0 is set when |x| exceeds the bound, where x is the sign-extended low halfword
				// of A0.
				c.V0 = ((int)c.T1 < (int)c.V0) ? 1 : (uint)0;
				if (c.A2 != 0) {
					if (c.V1 == 2147483648 && c.A2 == uint.MaxValue) {
						c.LO = (uint)2147483648;
						c.HI = 0;
					} else {
						c.LO = (uint)((int)c.V1 / (int)c.A2);
						c.HI = (uint)((int)c.V1 % (int)c.A2);
					}
				}
				if (c.A2 == 0) {
					Bios.Break(c, m);
				}
				c.At = uint.MaxValue;
				if (c.A2 != c.At) {
					c.At = (uint)2147483648;
				} else {
					c.At = (uint)2147483648;
					if (c.V1 == c.At) {
						Bios.Break(c, m);
					}
				}
				c.A2 = c.LO;
				// In range, the output is ((x*scale)>>16)+160. With z=256 the scale is 65536, so
				// x=100 gives 100+160=260. Out of range, T0 becomes 1 and the output is ±1023 by
				// the sign of x.
				if (c.V0 == 0) {
					long tmp = (long)(int)c.A0 * (long)(int)c.A2;
					c.LO = (uint)tmp;
					c.HI = (uint)(tmp >> 32);
					c.T2 = c.LO;
					c.V0 = (uint)((int)c.T2 >> 16);
					c.V0 = c.V0 + 160;
				} else {
					long tmp = (long)(int)c.A0 * (long)(int)c.A2;
					c.LO = (uint)tmp;
					c.HI = (uint)(tmp >> 32);
					c.T0 = 1;
					if ((int)c.A0 >= 0) {
						c.V0 = 1023;
					} else {
						c.V0 = 4294966273;
					}
				}
				_m.WriteU16(c.A3, (ushort)c.V0);
				// The second value, from A1, goes through the same bound, scale and clamp, and a
				// clamp is ORed into T0.
				c.V0 = c.A1 << 16;
				c.V1 = (uint)((int)c.V0 >> 16);
				if ((int)c.V1 >= 0) {
					c.V0 = c.V1;
				} else {
					c.V0 = c.V1;
					c.V0 = 0 - c.V0;
				}
				c.V0 = ((int)c.T1 < (int)c.V0) ? 1 : (uint)0;
				if (c.V0 == 0) {
					long tmp = (long)(int)c.V1 * (long)(int)c.A2;
					c.LO = (uint)tmp;
					c.HI = (uint)(tmp >> 32);
					c.T2 = c.LO;
					c.V0 = (uint)((int)c.T2 >> 16);
					c.V0 = c.V0 + 160;
				} else {
					long tmp = (long)(int)c.V1 * (long)(int)c.A2;
					c.LO = (uint)tmp;
					c.HI = (uint)(tmp >> 32);
					c.T0 = c.T0 | 1;
					if ((int)c.V1 >= 0) {
						c.V0 = 1023;
					} else {
						c.V0 = 4294966273;
					}
				}
			}
			// Both the z<=0 path and the division path store the second result here, then return
			// T0 in V0.
			_m.WriteU16(c.A3 + 2, (ushort)c.V0);
			c.V0 = c.T0;
		}
	};
};
