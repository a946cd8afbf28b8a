/*
 * Maintains two parts of the same object. func_8005CEC8 folds the four points of a record at A1
 * into thirteen running signed extremes at A0 + 284..332. Each point is three signed 16-bit
 * values, starting at offset 4, 12, 28 or 20. func_8005E19C seeds those extremes and func_8005E3D4
 * writes them back out as halfwords. func_8005D480 makes one step of a two-level running sum over
 * the 36 words at A0 + 44..184, then adds the twelve base words it produces into A0 + 188..232.
 * Neither routine calls another function.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
	public static partial class Courier_Crisis_game {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8005CEC8(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			// Each component is sign-extended from 16 bits before the signed compare, so 0xFFF0
			// counts as -16. Fields 284 and 288 keep the minimum of the first and second component
			// over all four points, and 292 keeps the maximum of the third.
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 4));
			c.V0 = mem.ReadU32(c.A0 + 284);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				// The compares are strict, so a tie leaves the field unchanged. Example: starting
				// from 0x7FFFFFFF with first components 10, -3, 7 and 0, field 284 ends at -3.
				mem.WriteU32(c.A0 + 284, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 6));
			c.V0 = mem.ReadU32(c.A0 + 288);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 288, c.V1);
			}
			// For the third component the operands are reversed (field < value), which makes 292 a
			// maximum.
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 8));
			c.V0 = mem.ReadU32(c.A0 + 292);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 292, c.V1);
			}
			// The second point, at offsets 12, 14 and 16, updates the same three fields.
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 12));
			c.V0 = mem.ReadU32(c.A0 + 284);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 284, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 14));
			c.V0 = mem.ReadU32(c.A0 + 288);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 288, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 16));
			c.V0 = mem.ReadU32(c.A0 + 292);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 292, c.V1);
			}
			// Points are visited in the order offset 4, 12, 28, 20; the order cannot change a
			// minimum or a maximum.
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 28));
			c.V0 = mem.ReadU32(c.A0 + 284);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 284, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 30));
			c.V0 = mem.ReadU32(c.A0 + 288);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 288, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 32));
			c.V0 = mem.ReadU32(c.A0 + 292);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 292, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 20));
			c.V0 = mem.ReadU32(c.A0 + 284);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 284, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 22));
			c.V0 = mem.ReadU32(c.A0 + 288);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 288, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 24));
			c.V0 = mem.ReadU32(c.A0 + 292);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 292, c.V1);
			}
			// Fields 296, 300 and 304 keep the maximum first, minimum second and maximum third
			// component over the same four points; func_8005E3D4 writes them to offsets 12..16.
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 4));
			c.V0 = mem.ReadU32(c.A0 + 296);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 296, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 6));
			c.V0 = mem.ReadU32(c.A0 + 300);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 300, c.V1);
			}
			// Field 304 uses the reversed compare, like 292.
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 8));
			c.V0 = mem.ReadU32(c.A0 + 304);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 304, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 12));
			c.V0 = mem.ReadU32(c.A0 + 296);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 296, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 14));
			c.V0 = mem.ReadU32(c.A0 + 300);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 300, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 16));
			c.V0 = mem.ReadU32(c.A0 + 304);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 304, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 28));
			c.V0 = mem.ReadU32(c.A0 + 296);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 296, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 30));
			c.V0 = mem.ReadU32(c.A0 + 300);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 300, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 32));
			c.V0 = mem.ReadU32(c.A0 + 304);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 304, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 20));
			c.V0 = mem.ReadU32(c.A0 + 296);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 296, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 22));
			c.V0 = mem.ReadU32(c.A0 + 300);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 300, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 24));
			c.V0 = mem.ReadU32(c.A0 + 304);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 304, c.V1);
			}
			// Fields 308, 312 and 316 keep the maximum first, minimum second and minimum third
			// component, written back at offsets 28..32.
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 4));
			c.V0 = mem.ReadU32(c.A0 + 308);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 308, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 6));
			c.V0 = mem.ReadU32(c.A0 + 312);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 312, c.V1);
			}
			// Unlike 292 and 304, field 316 uses the value < field compare, so the third component
			// is minimised here.
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 8));
			c.V0 = mem.ReadU32(c.A0 + 316);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 316, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 12));
			c.V0 = mem.ReadU32(c.A0 + 308);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 308, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 14));
			c.V0 = mem.ReadU32(c.A0 + 312);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 312, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 16));
			c.V0 = mem.ReadU32(c.A0 + 316);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 316, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 28));
			c.V0 = mem.ReadU32(c.A0 + 308);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 308, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 30));
			c.V0 = mem.ReadU32(c.A0 + 312);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 312, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 32));
			c.V0 = mem.ReadU32(c.A0 + 316);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 316, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 20));
			c.V0 = mem.ReadU32(c.A0 + 308);
			c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 308, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 22));
			c.V0 = mem.ReadU32(c.A0 + 312);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 312, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 24));
			c.V0 = mem.ReadU32(c.A0 + 316);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 316, c.V1);
			}
			// Fields 320, 324 and 328 keep the minimum of all three components, written back at
			// offsets 20..24.
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 4));
			c.V0 = mem.ReadU32(c.A0 + 320);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 320, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 6));
			c.V0 = mem.ReadU32(c.A0 + 324);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 324, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 8));
			c.V0 = mem.ReadU32(c.A0 + 328);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 328, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 12));
			c.V0 = mem.ReadU32(c.A0 + 320);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 320, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 14));
			c.V0 = mem.ReadU32(c.A0 + 324);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 324, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 16));
			c.V0 = mem.ReadU32(c.A0 + 328);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 328, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 28));
			c.V0 = mem.ReadU32(c.A0 + 320);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 320, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 30));
			c.V0 = mem.ReadU32(c.A0 + 324);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 324, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 32));
			c.V0 = mem.ReadU32(c.A0 + 328);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 328, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 20));
			c.V0 = mem.ReadU32(c.A0 + 320);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 320, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 22));
			c.V0 = mem.ReadU32(c.A0 + 324);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 324, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 24));
			c.V0 = mem.ReadU32(c.A0 + 328);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 328, c.V1);
			}
			// Field 332 takes the minimum of the second component alone (offsets 6, 14, 22, 30);
			// func_8005E3D4 writes it to offset 10.
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 6));
			c.V0 = mem.ReadU32(c.A0 + 332);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 332, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 14));
			c.V0 = mem.ReadU32(c.A0 + 332);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 332, c.V1);
			}
			c.V1 = (uint)((short)mem.ReadU16(c.A1 + 22));
			c.V0 = mem.ReadU32(c.A0 + 332);
			c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 332, c.V1);
			}
			// The last point component is loaded into A1 itself, replacing the record pointer once
			// it is no longer needed.
			c.A1 = (uint)((short)mem.ReadU16(c.A1 + 30));
			c.V0 = mem.ReadU32(c.A0 + 332);
			c.V0 = ((int)c.A1 < (int)c.V0) ? 1u : 0u;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 + 332, c.A1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8005D480(CpuContext c, IMemory m) {
			PSMemory mem = (PSMemory)m;
			// S0–S7 all serve as temporaries, so all eight are saved at SP+0..28 and restored at
			// the end. No call is made, so RA is not saved.
			c.SP -= 32;
			mem.WriteU32(c.SP + 28, c.S7);
			mem.WriteU32(c.SP + 24, c.S6);
			mem.WriteU32(c.SP + 20, c.S5);
			mem.WriteU32(c.SP + 16, c.S4);
			mem.WriteU32(c.SP + 12, c.S3);
			mem.WriteU32(c.SP + 8, c.S2);
			mem.WriteU32(c.SP + 4, c.S1);
			mem.WriteU32(c.SP + 0, c.S0);
			// The 36 words at +44..184 form four groups of nine, starting at 44, 80, 116 and 152.
			// Each group is three base words, then three first-level words, then three
			// second-level words. For each component, the word 12 bytes in gains the word 24 bytes
			// in, and then the base word gains the updated word 12 bytes in.
			c.V0 = mem.ReadU32(c.A0 + 56);
			c.S1 = mem.ReadU32(c.A0 + 68);
			c.T0 = mem.ReadU32(c.A0 + 44);
			c.V1 = mem.ReadU32(c.A0 + 60);
			c.S2 = mem.ReadU32(c.A0 + 72);
			c.T2 = mem.ReadU32(c.A0 + 48);
			c.A1 = mem.ReadU32(c.A0 + 64);
			c.S3 = mem.ReadU32(c.A0 + 76);
			c.T4 = mem.ReadU32(c.A0 + 52);
			c.A2 = mem.ReadU32(c.A0 + 92);
			c.S4 = mem.ReadU32(c.A0 + 104);
			c.T5 = mem.ReadU32(c.A0 + 80);
			c.A3 = mem.ReadU32(c.A0 + 96);
			c.S5 = mem.ReadU32(c.A0 + 108);
			c.T6 = mem.ReadU32(c.A0 + 84);
			c.T1 = mem.ReadU32(c.A0 + 100);
			c.S6 = mem.ReadU32(c.A0 + 112);
			c.T7 = mem.ReadU32(c.A0 + 88);
			c.T3 = mem.ReadU32(c.A0 + 128);
			c.S7 = mem.ReadU32(c.A0 + 140);
			c.S0 = mem.ReadU32(c.A0 + 116);
			// Each middle word is updated before its base word reads it, so the base gains the new
			// value. Example: base 0, middle 2 and outer 1 become middle 3 and base 3. All sums
			// are 32-bit and wrap on overflow.
			c.V0 = c.V0 + c.S1;
			c.T0 = c.T0 + c.V0;
			c.V1 = c.V1 + c.S2;
			c.T2 = c.T2 + c.V1;
			c.A1 = c.A1 + c.S3;
			c.T4 = c.T4 + c.A1;
			c.A2 = c.A2 + c.S4;
			c.T5 = c.T5 + c.A2;
			c.A3 = c.A3 + c.S5;
			c.T6 = c.T6 + c.A3;
			c.T1 = c.T1 + c.S6;
			c.T7 = c.T7 + c.T1;
			c.T3 = c.T3 + c.S7;
			c.S0 = c.S0 + c.T3;
			// Every sum in this batch is held in registers before any store, and no sum in the
			// batch reads a word the batch stores.
			mem.WriteU32(c.A0 + 56, c.V0);
			mem.WriteU32(c.A0 + 44, c.T0);
			mem.WriteU32(c.A0 + 60, c.V1);
			mem.WriteU32(c.A0 + 48, c.T2);
			mem.WriteU32(c.A0 + 64, c.A1);
			mem.WriteU32(c.A0 + 52, c.T4);
			mem.WriteU32(c.A0 + 92, c.A2);
			mem.WriteU32(c.A0 + 80, c.T5);
			mem.WriteU32(c.A0 + 96, c.A3);
			mem.WriteU32(c.A0 + 84, c.T6);
			mem.WriteU32(c.A0 + 100, c.T1);
			mem.WriteU32(c.A0 + 88, c.T7);
			mem.WriteU32(c.A0 + 128, c.T3);
			mem.WriteU32(c.A0 + 116, c.S0);
			// The second batch finishes groups three and four and starts the twelve-word block. It
			// reads +44..52 again from memory, so +188..196 gain the first group's base words as
			// just stored.
			c.V0 = mem.ReadU32(c.A0 + 132);
			c.S0 = mem.ReadU32(c.A0 + 144);
			c.T0 = mem.ReadU32(c.A0 + 120);
			c.V1 = mem.ReadU32(c.A0 + 136);
			c.S1 = mem.ReadU32(c.A0 + 148);
			c.T1 = mem.ReadU32(c.A0 + 124);
			c.A1 = mem.ReadU32(c.A0 + 164);
			c.S2 = mem.ReadU32(c.A0 + 176);
			c.T2 = mem.ReadU32(c.A0 + 152);
			c.A2 = mem.ReadU32(c.A0 + 168);
			c.S3 = mem.ReadU32(c.A0 + 180);
			c.T3 = mem.ReadU32(c.A0 + 156);
			c.A3 = mem.ReadU32(c.A0 + 172);
			c.S4 = mem.ReadU32(c.A0 + 184);
			c.T4 = mem.ReadU32(c.A0 + 160);
			c.T5 = mem.ReadU32(c.A0 + 188);
			c.S5 = mem.ReadU32(c.A0 + 44);
			c.T6 = mem.ReadU32(c.A0 + 192);
			c.S6 = mem.ReadU32(c.A0 + 48);
			c.T7 = mem.ReadU32(c.A0 + 196);
			c.S7 = mem.ReadU32(c.A0 + 52);
			c.V0 = c.V0 + c.S0;
			c.T0 = c.T0 + c.V0;
			c.V1 = c.V1 + c.S1;
			c.T1 = c.T1 + c.V1;
			c.A1 = c.A1 + c.S2;
			c.T2 = c.T2 + c.A1;
			c.A2 = c.A2 + c.S3;
			c.T3 = c.T3 + c.A2;
			c.A3 = c.A3 + c.S4;
			c.T4 = c.T4 + c.A3;
			// These three adds use the base words of the first group; the sums are stored below
			// with the rest of this batch.
			c.T5 = c.T5 + c.S5;
			c.T6 = c.T6 + c.S6;
			c.T7 = c.T7 + c.S7;
			mem.WriteU32(c.A0 + 132, c.V0);
			mem.WriteU32(c.A0 + 120, c.T0);
			mem.WriteU32(c.A0 + 136, c.V1);
			mem.WriteU32(c.A0 + 124, c.T1);
			mem.WriteU32(c.A0 + 164, c.A1);
			mem.WriteU32(c.A0 + 152, c.T2);
			mem.WriteU32(c.A0 + 168, c.A2);
			mem.WriteU32(c.A0 + 156, c.T3);
			mem.WriteU32(c.A0 + 172, c.A3);
			mem.WriteU32(c.A0 + 160, c.T4);
			mem.WriteU32(c.A0 + 188, c.T5);
			mem.WriteU32(c.A0 + 192, c.T6);
			mem.WriteU32(c.A0 + 196, c.T7);
			// The third batch adds the remaining nine base words (+80..88, +116..124, +152..160)
			// to +200..232. Across the batches, each word of +188..232 gains exactly one base word
			// per step.
			c.V0 = mem.ReadU32(c.A0 + 200);
			c.T4 = mem.ReadU32(c.A0 + 80);
			c.V1 = mem.ReadU32(c.A0 + 204);
			c.T5 = mem.ReadU32(c.A0 + 84);
			c.A1 = mem.ReadU32(c.A0 + 208);
			c.T6 = mem.ReadU32(c.A0 + 88);
			c.A2 = mem.ReadU32(c.A0 + 212);
			c.T7 = mem.ReadU32(c.A0 + 116);
			c.A3 = mem.ReadU32(c.A0 + 216);
			c.S0 = mem.ReadU32(c.A0 + 120);
			c.T0 = mem.ReadU32(c.A0 + 220);
			c.S1 = mem.ReadU32(c.A0 + 124);
			c.T1 = mem.ReadU32(c.A0 + 224);
			c.S2 = mem.ReadU32(c.A0 + 152);
			c.T2 = mem.ReadU32(c.A0 + 228);
			c.S3 = mem.ReadU32(c.A0 + 156);
			c.T3 = mem.ReadU32(c.A0 + 232);
			c.S4 = mem.ReadU32(c.A0 + 160);
			// The nine base words were stored by the earlier batches, so these are their values
			// after this step.
			c.V0 = c.V0 + c.T4;
			c.V1 = c.V1 + c.T5;
			c.A1 = c.A1 + c.T6;
			c.A2 = c.A2 + c.T7;
			c.A3 = c.A3 + c.S0;
			c.T0 = c.T0 + c.S1;
			c.T1 = c.T1 + c.S2;
			c.T2 = c.T2 + c.S3;
			c.T3 = c.T3 + c.S4;
			mem.WriteU32(c.A0 + 200, c.V0);
			mem.WriteU32(c.A0 + 204, c.V1);
			mem.WriteU32(c.A0 + 208, c.A1);
			mem.WriteU32(c.A0 + 212, c.A2);
			mem.WriteU32(c.A0 + 216, c.A3);
			mem.WriteU32(c.A0 + 220, c.T0);
			mem.WriteU32(c.A0 + 224, c.T1);
			mem.WriteU32(c.A0 + 228, c.T2);
			mem.WriteU32(c.A0 + 232, c.T3);
			// Restores S7..S0 from the same slots and returns SP to its entry value.
			c.S7 = mem.ReadU32(c.SP + 28);
			c.S6 = mem.ReadU32(c.SP + 24);
			c.S5 = mem.ReadU32(c.SP + 20);
			c.S4 = mem.ReadU32(c.SP + 16);
			c.S3 = mem.ReadU32(c.SP + 12);
			c.S2 = mem.ReadU32(c.SP + 8);
			c.S1 = mem.ReadU32(c.SP + 4);
			c.S0 = mem.ReadU32(c.SP + 0);
			c.SP += 32;
		}
	}
}
