/*
 * Walks a chain of 52-byte records and, for each record whose low 12 bits at offset 26 and
 * second-record index at offset 50 are both nonzero, projects four vertices through the GTE, takes
 * their average and minimum depth, then walks that record's linked list of nodes and builds
 * 40-byte quad primitives for them. Each node gets a depth value from one of several helpers, and
 * the quads are linked into a table at 0x800AE340 that is split into 4100-byte sections, one per
 * index held at 0x800A17E8. Working state lives in a 404-byte block lowered from the pointer word
 * at 0x800C1694 and addressed through S1. A step counter at S1+124 and a jump table decide whether
 * each node pass advances, repeats or ends the walk. Halfword counters at 0x800A18E0 track how
 * many primitives each index has used, and a count of 1880 or more abandons the whole walk.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class Courier_Crisis_game
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001FEA0(CpuContext c, IMemory m)
{
// Every access goes through the PSMemory view of m, so the cast requires m to be that type.
var p = (PSMemory)m;

// Reserves 40 bytes of stack for RA, S2, S1 and S0, which L25 reads back before the stack pointer
// is raised again.
c.SP -= 40;
p.WriteU32(c.SP + 36, (uint)c.RA);
p.WriteU32(c.SP + 32, (uint)c.S2);
p.WriteU32(c.SP + 28, (uint)c.S1);
p.WriteU32(c.SP + 24, (uint)c.S0);
// The pointer at 0x800C1694 is lowered twice. First to 216 below its entry value, which is also
// published at 0x800A0D98, then to 404 below, which becomes S1. So 0x800A0D98 ends up pointing at
// S1+188, and L25 adds the 404 back.
c.V1 = 0x800C0000;
c.V1 += 5780;
c.S0 = p.ReadU32(c.V1);
c.V0 = c.S0 - 216;
p.WriteU32(c.V1, c.V0);
c.At = 0x800A0000;
p.WriteU32(c.At + 3480, c.V0);
c.V0 = c.S0 - 404;
p.WriteU32(c.V1, c.V0);
p.WriteU32(c.SP + 16, c.V0);
c.S1 = c.V0;
// Clears S1+140, the node cursor S1+8 and the record pointer S1+12. Then seeds S1+20 with the
// first record index from 0x800A145C and S1+16 with the stop value from 0x800C19C0. Because S1+12
// starts at zero, a zero stop value ends the walk before the first record.
p.WriteU32(c.S0 - 264, (uint)0);
p.WriteU32(c.S0 - 396, (uint)0);
p.WriteU32(c.S0 - 392, (uint)0);
c.V0 = 0x800A0000;
c.V0 = p.ReadU16(c.V0 + 5212);
p.WriteU32(c.S0 - 384, c.V0);
c.V0 = 0x800C0000;
c.V0 = p.ReadU32(c.V0 + 6592);
p.WriteU32(c.S0 - 388, c.V0);
c.RA = 0x8001FF10;
func_800247F0(c, m);
c.V1 = p.ReadU32(c.S0 - 384);
// A first index of 0xFFFF means there are no records, so control goes straight to func_80024810.
c.V0 = 0xFFFF;
if (c.V1 != c.V0)
{
// S2 stays at the base of the halfword counter array 0x800A18E0 for the whole walk.
c.S2 = 0x800A0000;
c.S2 += 6368;
do
{
RecompOne.Runtime.Interrupts.Poll(c, m);
// The record walk ends as soon as the current record pointer equals the stop value in S1+16.
c.V1 = p.ReadU32(c.S1 + 12);
c.V0 = p.ReadU32(c.S1 + 16);
if (c.V1 == c.V0)
{
c.V0 = 32767;
break;
}
c.V0 = 32767;
// Turns the index in S1+20 into a record address. Indices of 32768 or more give a null pointer;
// any other index gives the word at 0x800A148C plus index*52, built as ((3*i)*4 + i)*4. For
// example, index 3 gives base+156.
c.A0 = p.ReadU16(c.S1 + 20);
c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
if (c.V0 != 0)
{
c.V0 = c.A0 << 1;
}
else
{
c.V0 = c.A0 << 1;
c.V0 += c.A0;
c.V1 = 0x800A0000;
c.V1 = p.ReadU32(c.V1 + 5260);
c.V0 <<= 2;
c.V0 += c.A0;
c.V0 <<= 2;
c.V1 += c.V0;
goto L0;
}
c.V1 = 0;
L0: ;
p.WriteU32(c.S1 + 12, c.V1);
// Records link to each other through the index at offset 48, and the do-while test ends the chain
// at 0xFFFF.
c.V0 = p.ReadU16(c.V1 + 48);
c.V1 = p.ReadU32(c.S1 + 12);
if (c.V1 == 0)
{
p.WriteU32(c.S1 + 20, c.V0);
break;
}
p.WriteU32(c.S1 + 20, c.V0);
c.V0 = p.ReadU16(c.V1 + 26);
// The low 12 bits of record+26 are saved in S1+128 as the table slot number used when linking
// primitives. A zero skips the record.
c.V0 &= 4095;
if (c.V0 == 0)
{
p.WriteU32(c.S1 + 128, c.V0);
}
else
{
p.WriteU32(c.S1 + 128, c.V0);
c.V0 = p.ReadU32(c.S1 + 12);
// record+50 holds a 1-based index of a second record. Zero skips the record; otherwise index-1
// goes through the same 52-byte lookup, and the resulting address is kept in S1+60.
c.V0 = p.ReadU16(c.V0 + 50);
if (c.V0 == 0)
{
c.V0 -= 1;
}
else
{
c.V0 -= 1;
c.A0 = c.V0 & 0xFFFF;
c.V0 = 32767;
c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
if (c.V0 != 0)
{
c.V0 = c.A0 << 1;
}
else
{
c.V0 = c.A0 << 1;
c.V0 += c.A0;
c.V1 = 0x800A0000;
c.V1 = p.ReadU32(c.V1 + 5260);
c.V0 <<= 2;
c.V0 += c.A0;
c.V0 <<= 2;
c.V1 += c.V0;
goto L1;
}
c.V1 = 0;
L1: ;
// Copies the whole 52-byte record to 0x800A1988. The loop moves three 16-byte blocks and stops
// when the source reaches record+48, then the word at record+48 is copied separately.
c.A2 = p.ReadU32(c.S1 + 12);
c.A3 = 0x800A0000;
c.A3 += 6536;
p.WriteU32(c.S1 + 60, c.V1);
p.WriteU32(c.S1 + 48, 0);
c.T0 = c.A2 + 48;
while (true)
{
RecompOne.Runtime.Interrupts.Poll(c, m);
c.V0 = p.ReadU32(c.A2);
c.V1 = p.ReadU32(c.A2 + 4);
c.A0 = p.ReadU32(c.A2 + 8);
c.A1 = p.ReadU32(c.A2 + 12);
p.WriteU32(c.A3, c.V0);
p.WriteU32(c.A3 + 4, c.V1);
p.WriteU32(c.A3 + 8, c.A0);
p.WriteU32(c.A3 + 12, c.A1);
c.A2 += 16;
if (c.A2 == c.T0)
{
break;
}
c.A3 += 16;
}
c.A3 += 16;
c.V0 = p.ReadU32(c.A2);
p.WriteU32(c.A3, c.V0);
// Writes the halfword at 0x800A1992 into offset 2 of each of the four 8-byte vertex entries
// starting at 0x800A198C, so all four vertices share that component.
c.A0 = 0x7FFF0000;
c.A0 |= 0xFFFF;
c.V1 = 0x800A0000;
c.V1 += 6542;
c.V0 = 0x800A0000;
c.V0 = p.ReadU16(c.V0 + 6546);
c.T0 = c.V1 - 2;
c.A3 = c.S1 + 44;
c.A2 = c.S1 + 32;
p.WriteU16(c.V1, (ushort)c.V0);
c.At = 0x800A0000;
p.WriteU16(c.At + 6550, (ushort)c.V0);
c.At = 0x800A0000;
p.WriteU16(c.At + 6558, (ushort)c.V0);
c.At = 0x800A0000;
p.WriteU16(c.At + 6566, (ushort)c.V0);
// S1+116 starts at int.MaxValue so it can track the minimum depth. S1+40 and S1+48 both accumulate
// depth sums, and S1+4 counts the four vertices.
p.WriteU32(c.S1 + 116, c.A0);
p.WriteU32(c.S1 + 40, (uint)0);
p.WriteU32(c.S1 + 4, (uint)0);
do
{
RecompOne.Runtime.Interrupts.Poll(c, m);
c.V0 = p.ReadU32(c.S1 + 4);
c.V0 <<= 3;
c.V0 += c.T0;
c.T4 = c.V0;
// Vertex i is loaded into VXY0/VZ0 and projected by RTPS. The SXY2 result is stored as word i of
// the point array that starts 96 bytes past the 0x800A0D98 pointer.
uint vertexXY = p.ReadU32(c.T4);
RecompOne.Runtime.Gte.Write(0, vertexXY);
uint vertexZ = p.ReadU32(c.T4 + 4);
RecompOne.Runtime.Gte.Write(1, vertexZ);
RecompOne.Runtime.Gte.Rtps(12, false);
c.V0 = p.ReadU32(c.S1 + 4);
c.V1 = 0x800A0000;
c.V1 = p.ReadU32(c.V1 + 3480);
c.V0 <<= 2;
c.V0 += 96;
c.V1 += c.V0;
c.T4 = c.V1;
uint screenXY = RecompOne.Runtime.Gte.Read(14);
p.WriteU32(c.T4, screenXY);
c.T4 = c.A3;
// The vertex depth is SZ3 shifted right by 2 and goes to S1+44; the GTE FLAG word goes to S1+32.
c.T5 = RecompOne.Runtime.Gte.Read(19);
c.T5 = (uint)((int)c.T5 >> 2);
p.WriteU32(c.T4, c.T5);
c.T4 = c.A2;
c.T5 = RecompOne.Runtime.Gte.ReadControl(31);
p.WriteU32(c.T4, c.T5);
c.V0 = p.ReadU32(c.S1 + 48);
c.V1 = p.ReadU32(c.S1 + 44);
c.A0 = p.ReadU32(c.S1 + 32);
c.V0 += c.V1;
// IR0 is saved to S1+36 only when bit 31 of FLAG is clear, so a vertex that sets that bit leaves
// the earlier value in place.
if ((int)c.A0 < 0)
{
p.WriteU32(c.S1 + 48, c.V0);
}
else
{
p.WriteU32(c.S1 + 48, c.V0);
c.V0 = c.S1 + 36;
c.T4 = c.V0;
uint depthCue = RecompOne.Runtime.Gte.Read(8);
p.WriteU32(c.T4, depthCue);
}
c.V0 = p.ReadU32(c.S1 + 40);
c.A0 = p.ReadU32(c.S1 + 44);
c.A1 = p.ReadU32(c.S1 + 44);
c.V1 = p.ReadU32(c.S1 + 116);
c.V0 += c.A0;
// Keeps the smallest per-vertex depth in S1+116.
c.V1 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
if (c.V1 == 0)
{
p.WriteU32(c.S1 + 40, c.V0);
}
else
{
p.WriteU32(c.S1 + 40, c.V0);
p.WriteU32(c.S1 + 116, c.A1);
}
c.V0 = p.ReadU32(c.S1 + 4);
c.V0 += 1;
p.WriteU32(c.S1 + 4, c.V0);
c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
} while (c.V0 != 0);
// Divides the sum by 4, rounding toward zero: a negative sum has 3 added first, so -5 gives -1
// rather than -2.
c.V0 = p.ReadU32(c.S1 + 48);
if ((int)c.V0 < 0)
{
c.V0 += 3;
}
c.A0 = p.ReadU32(c.S1 + 116);
c.V1 = 0x7FFF0000;
c.V1 |= 0xFFFF;
c.V0 = (uint)((int)c.V0 >> 2);
// If no vertex lowered the minimum, S1+116 falls back to the average S1+40/4.
if (c.A0 != c.V1)
{
p.WriteU32(c.S1 + 48, c.V0);
}
else
{
p.WriteU32(c.S1 + 48, c.V0);
c.V0 = p.ReadU32(c.S1 + 40);
if ((int)c.V0 < 0)
{
c.V0 += 3;
}
c.V0 = (uint)((int)c.V0 >> 2);
p.WriteU32(c.S1 + 116, c.V0);
}
// S1+40 becomes max(S1+116, 0), and S1+116 is then clamped to zero.
c.V0 = p.ReadU32(c.S1 + 116);
if ((int)c.V0 >= 0)
{
p.WriteU32(c.S1 + 40, c.V0);
}
else
{
p.WriteU32(c.S1 + 40, c.V0);
p.WriteU32(c.S1 + 40, (uint)0);
}
c.V0 = p.ReadU32(c.S1 + 116);
if ((int)c.V0 < 0)
{
p.WriteU32(c.S1 + 116, (uint)0);
}
c.V0 = p.ReadU32(c.S1 + 12);
c.V1 = p.ReadU32(c.S1 + 12);
c.V0 = p.ReadU32(c.V0 + 44);
// The step counter S1+124 and the repeat counter S1+156 start at zero. The node cursor S1+8 starts
// at the list head stored at record+44.
p.WriteU32(c.S1 + 124, (uint)0);
p.WriteU32(c.S1 + 156, (uint)0);
p.WriteU32(c.S1 + 8, c.V0);
// Applies when record+18 is not 0xFFFF and has bit 0x4000 set. Its low byte then indexes 16-byte
// entries reached through the word at 0x800A0DAC, and if the index is below the count at offset
// 68, byte 7 of that entry is set to 1.
c.A0 = p.ReadU16(c.V1 + 18);
c.V0 = 0xFFFF;
c.V1 = c.A0 & 0xFFFF;
if (c.V1 == c.V0)
{
c.V0 = c.A0 & 16384;
}
else
{
c.V0 = c.A0 & 16384;
if (c.V0 == 0)
{
c.V1 = c.A0 & 255;
}
else
{
c.V1 = c.A0 & 255;
c.A1 = 0x800A0000;
c.A1 = p.ReadU32(c.A1 + 3500);
c.V0 = p.ReadU32(c.A1 + 68);
c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
if (c.V0 == 0)
{
c.V1 <<= 4;
}
else
{
c.V1 <<= 4;
c.V0 = p.ReadU32(c.A1 + 72);
c.V1 += c.V0;
c.V0 = 1;
p.WriteU8(c.V1 + 7, (byte)c.V0);
}
}
}
// func_80021C20 receives the second record. A nonzero result, kept in S1+120, makes PopMatrix run
// after the node walk or on the 1880 abort.
c.A0 = p.ReadU32(c.S1 + 60);
c.RA = 0x80020240;
func_80021C20(c, m);
c.V1 = p.ReadU32(c.S1 + 8);
if (c.V1 == 0)
{
p.WriteU32(c.S1 + 120, c.V0);
}
else
{
p.WriteU32(c.S1 + 120, c.V0);
do
{
RecompOne.Runtime.Interrupts.Poll(c, m);
// Each pass clears S1+148 and saves the current node in S1+144, so L17 can put it back.
c.V0 = p.ReadU32(c.S1 + 8);
c.V1 = p.ReadU32(c.S1 + 12);
p.WriteU32(c.S1 + 148, (uint)0);
p.WriteU32(c.S1 + 144, c.V0);
// S1+136 becomes 1 only when bits 0xF80 of record+2 equal 0x380 and the low nibble is nonzero. For
// example, 0x381 gives 1, while 0x380 and 0x480 give 0.
c.A1 = p.ReadU16(c.V1 + 2);
c.V0 = 896;
c.V1 = c.A1 & 3983;
if (c.V1 == c.V0)
{
c.A0 = 0;
}
else
{
c.A0 = 0;
c.V0 = c.A1 & 3968;
c.V0 ^= 896;
c.A0 = (uint)(c.V0 < 1 ? 1 : 0);
}
if (c.A0 == 0)
{
p.WriteU32(c.S1 + 136, c.A0);
}
else
{
p.WriteU32(c.S1 + 136, c.A0);
// For those records, while S1+156 is zero, func_80021100 gets the work block. A result of 1 jumps
// to the loop test at L24 without moving the cursor, 2 ends the node walk, and anything else
// carries on.
c.V0 = p.ReadU32(c.S1 + 156);
if (c.V0 == 0)
{
c.A0 = c.S1;
c.RA = 0x800202A0;
func_80021100(c, m);
c.V1 = c.V0;
c.V0 = 1;
if (c.V1 == c.V0)
{
c.V0 = 2;
goto L24;
}
c.V0 = 2;
if (c.V1 == c.V0)
{
break;
}
}
}
// S1+44 receives the current S1+40. For the first node that is the clamped minimum; after that it
// is the previous node's helper result.
c.V0 = p.ReadU32(c.S1 + 40);
p.WriteU32(c.S1 + 44, c.V0);
c.RA = 0x800202C4;
func_800247D8(c, m);
c.A0 = p.ReadU32(c.S1 + 12);
// Picks how S1+40 is computed. When the low 12 bits of record+2 equal 1025, S1+132 copies bit 4 of
// record+27, and a minimum depth below 41 uses func_80025120 with 0, otherwise func_80024384. For
// other records, steps 0 to 4 use func_80024384; from step 5, depths of 46 or more use
// func_80024A88 and smaller ones use func_80025120 with 1.
p.WriteU32(c.S1 + 24, (uint)0);
c.V0 = p.ReadU16(c.A0 + 2);
c.V1 = 1025;
c.V0 &= 4095;
if (c.V0 == c.V1)
{
c.V0 = p.ReadU8(c.A0 + 27);
c.V0 &= 16;
if (c.V0 == 0)
{
c.V0 = 1;
}
else
{
c.V0 = 1;
p.WriteU32(c.S1 + 132, c.V0);
goto L2;
}
p.WriteU32(c.S1 + 132, (uint)0);
L2: ;
c.V0 = p.ReadU32(c.S1 + 116);
c.V0 = (uint)((int)c.V0 < 41 ? 1 : 0);
if (c.V0 == 0)
{
goto L3;
}
c.A0 = p.ReadU32(c.S1 + 8);
c.A1 = 0;
c.RA = 0x80020320;
func_80025120(c, m);
p.WriteU32(c.S1 + 40, c.V0);
// The func_80025120 paths zero S1+36 and S1+24 here. func_80024384 and func_80024A88 are instead
// given those addresses to fill.
p.WriteU32(c.S1 + 36, (uint)0);
p.WriteU32(c.S1 + 24, (uint)0);
goto L6;
}
c.V0 = p.ReadU32(c.S1 + 124);
c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
if (c.V0 == 0)
{
goto L4;
}
L3: ;
c.A0 = p.ReadU32(c.S1 + 60);
c.A1 = p.ReadU32(c.S1 + 8);
c.A2 = c.S1 + 24;
c.A3 = c.S1 + 36;
c.RA = 0x80020358;
func_80024384(c, m);
p.WriteU32(c.S1 + 40, c.V0);
goto L6;
L4: ;
c.V0 = p.ReadU32(c.S1 + 116);
c.V0 = (uint)((int)c.V0 < 46 ? 1 : 0);
if (c.V0 != 0)
{
c.A1 = c.S1 + 24;
}
else
{
c.A1 = c.S1 + 24;
c.A0 = p.ReadU32(c.S1 + 8);
c.A2 = c.S1 + 36;
c.RA = 0x80020380;
func_80024A88(c, m);
p.WriteU32(c.S1 + 40, c.V0);
goto L5;
}
c.A0 = p.ReadU32(c.S1 + 8);
c.A1 = 1;
c.RA = 0x80020394;
func_80025120(c, m);
p.WriteU32(c.S1 + 40, c.V0);
p.WriteU32(c.S1 + 36, (uint)0);
p.WriteU32(c.S1 + 24, (uint)0);
L5: ;
// On the func_80024A88 and func_80025120-with-1 paths, a zero result sets S1+24 to -1.
c.V0 = p.ReadU32(c.S1 + 40);
if (c.V0 != 0)
{
c.V0 = 0xFFFFFFFF;
}
else
{
c.V0 = 0xFFFFFFFF;
p.WriteU32(c.S1 + 24, c.V0);
}
L6: ;
// Copies points 2 and 3 of the projected array into GP+920..932 as x2, y2, x3, y3, plus y3 minus
// y1 at GP+936. The extra quad after L16 uses these values.
c.V0 = 0x800A0000;
c.V0 = p.ReadU32(c.V0 + 3480);
c.A3 = p.ReadU32(c.S1 + 40);
c.A0 = p.ReadU16(c.V0 + 104);
c.A1 = p.ReadU16(c.V0 + 106);
c.A2 = p.ReadU16(c.V0 + 108);
c.V1 = p.ReadU16(c.V0 + 110);
c.V0 = p.ReadU16(c.V0 + 102);
p.WriteU16(c.GP + 932, (ushort)c.V1);
c.V1 -= c.V0;
p.WriteU16(c.GP + 920, (ushort)c.A0);
p.WriteU16(c.GP + 928, (ushort)c.A1);
p.WriteU16(c.GP + 924, (ushort)c.A2);
p.WriteU16(c.GP + 936, (ushort)c.V1);
// Drawing needs a positive S1+40; otherwise control goes to L17. A negative S1+24 also requires
// bit 3 of node+26. Bit 8 of node+26 moves to the next node without drawing.
if ((int)c.A3 > 0)
{
c.V0 = p.ReadU32(c.S1 + 24);
if ((int)c.V0 < 0)
{
c.V0 = p.ReadU32(c.S1 + 8);
c.V0 = p.ReadU16(c.V0 + 26);
c.V0 &= 8;
if (c.V0 == 0)
{
goto L17;
}
}
c.A0 = p.ReadU32(c.S1 + 8);
c.V1 = p.ReadU16(c.A0 + 26);
c.V0 = c.V1 & 256;
if (c.V0 != 0)
{
c.V0 = p.ReadU32(c.A0);
p.WriteU32(c.S1 + 8, c.V0);
goto L24;
}
// Reads the counter for the current index. At 1880 or more the walk is abandoned through L25,
// popping the matrix first if S1+120 is set, and func_80024810 is never reached.
c.V0 = 0x800A0000;
c.V0 = p.ReadU32(c.V0 + 6120);
c.V0 <<= 1;
c.V0 += c.S2;
c.V0 = (uint)(short)p.ReadU16(c.V0);
c.V0 = (uint)((int)c.V0 < 1880 ? 1 : 0);
if (c.V0 != 0)
{
c.V0 = 64;
}
else
{
c.V0 = 64;
c.V0 = p.ReadU32(c.S1 + 120);
if (c.V0 == 0)
{
goto L25;
}
c.RA = 0x80020488;
PopMatrix(c, m);
goto L25;
}
// Bits 6-7 of node+26 choose the path. 64 builds a 5-word quad from the node colour; 0 builds the
// 9-word quad below if func_8005A20C returns nonzero; 128 and 192 go to L16.
c.V1 &= 192;
if (c.V1 != c.V0)
{
c.S0 = c.S1 + 56;
}
else
{
c.S0 = c.S1 + 56;
c.A0 = p.ReadU32(c.S1 + 8);
c.A1 = p.ReadU32(c.S1 + 12);
c.A2 = p.ReadU32(c.S1 + 36);
// Unpacks the halfword at S1+186 as three 5-bit fields into bytes S1+56..58, shifting each to the
// top of a byte. For example, 0x7FFF gives 248, 248, 248.
c.V0 = p.ReadU8(c.S1 + 186);
c.V1 = p.ReadU16(c.S1 + 186);
c.A3 = p.ReadU16(c.S1 + 186);
// S1+36 becomes the low 32 bits of its square shifted right by 12, so 2048 becomes 1024.
long product = (long)(int)c.A2 * (int)c.A2;
c.LO = (uint)product;
c.HI = (uint)(product >> 32);
c.A2 = c.S0;
c.V0 &= 31;
c.V0 <<= 3;
c.V1 >>= 2;
c.V1 &= 248;
c.A3 >>= 7;
c.A3 &= 248;
p.WriteU8(c.S1 + 56, (byte)c.V0);
p.WriteU8(c.S1 + 57, (byte)c.V1);
p.WriteU8(c.S1 + 58, (byte)c.A3);
c.T1 = c.LO;
c.V0 = (uint)((int)c.T1 >> 12);
p.WriteU32(c.S1 + 36, c.V0);
c.RA = 0x800204F0;
// func_80025D78 gets the node, the record and the colour bytes. DpqColor then writes the colour,
// combined with the new S1+36, to S1+52.
func_80025D78(c, m);
c.A1 = p.ReadU32(c.S1 + 36);
c.A0 = c.S0;
c.A2 = c.S1 + 52;
c.RA = 0x80020500;
DpqColor(c, m);
c.V1 = 0x800A0000;
// The next 40-byte slot is the word at 0x800A0F90+4*index plus count*40, so a count of 3 gives
// base+120. The count is raised at L15, not on the func_8001F8E0 path.
c.V1 = p.ReadU32(c.V1 + 6120);
c.V0 = c.V1 << 1;
c.V0 += c.S2;
c.A0 = (uint)(short)p.ReadU16(c.V0);
c.V1 <<= 2;
c.At = 0x800A0000;
c.At += c.V1;
c.V1 = p.ReadU32(c.At + 3984);
c.V0 = c.A0 << 2;
c.V0 += c.A0;
c.V0 <<= 3;
c.V1 += c.V0;
c.V0 = 5;
// Byte 3 is the word count (5) and byte 7 the command byte (40). The four screen points fill the
// halfwords at offsets 8 to 22.
p.WriteU8(c.V1 + 3, (byte)c.V0);
c.V0 = 40;
p.WriteU8(c.V1 + 7, (byte)c.V0);
c.A0 = 0x800A0000;
c.A0 = p.ReadU32(c.A0 + 3480);
p.WriteU32(c.S1 + 28, c.V1);
c.V0 = p.ReadU16(c.A0 + 96);
p.WriteU16(c.V1 + 8, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 98);
p.WriteU16(c.V1 + 10, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 100);
p.WriteU16(c.V1 + 12, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 102);
p.WriteU16(c.V1 + 14, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 104);
p.WriteU16(c.V1 + 16, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 106);
p.WriteU16(c.V1 + 18, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 108);
p.WriteU16(c.V1 + 20, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 110);
p.WriteU16(c.V1 + 22, (ushort)c.V0);
// When S1+132 is set, the three colour bytes are halved before being stored at offsets 4 to 6. Bit
// 1 of the command byte is then cleared.
c.V0 = p.ReadU32(c.S1 + 132);
if (c.V0 != 0)
{
c.V0 = p.ReadU8(c.S1 + 52);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 >>= 1;
p.WriteU8(c.V1 + 4, (byte)c.V0);
c.V0 = p.ReadU8(c.S1 + 53);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 >>= 1;
p.WriteU8(c.V1 + 5, (byte)c.V0);
c.V0 = p.ReadU8(c.S1 + 54);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 >>= 1;
}
else
{
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU8(c.S1 + 52);
p.WriteU8(c.V1 + 4, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU8(c.S1 + 53);
p.WriteU8(c.V1 + 5, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU8(c.S1 + 54);
}
p.WriteU8(c.V1 + 6, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU8(c.V1 + 7);
c.V0 &= 253;
p.WriteU8(c.V1 + 7, (byte)c.V0);
goto L15;
}
if (c.V1 != 0)
{
goto L16;
}
c.RA = 0x8002066C;
func_8005A20C(c, m);
if (c.V0 == 0)
{
goto L16;
}
c.V1 = 0x800A0000;
c.V1 = p.ReadU32(c.V1 + 6120);
c.V0 = c.V1 << 1;
c.V0 += c.S2;
c.A0 = (uint)(short)p.ReadU16(c.V0);
c.V1 <<= 2;
c.At = 0x800A0000;
c.At += c.V1;
c.V1 = p.ReadU32(c.At + 3984);
c.V0 = c.A0 << 2;
c.V0 += c.A0;
c.V0 <<= 3;
c.V1 += c.V0;
// This primitive has 9 words and command 44, with screen points at offsets 8, 16, 24 and 32. The
// gaps between them take the byte pairs and the halfwords at 14 and 22 set below.
c.V0 = 9;
p.WriteU8(c.V1 + 3, (byte)c.V0);
c.V0 = 44;
p.WriteU8(c.V1 + 7, (byte)c.V0);
c.A0 = 0x800A0000;
c.A0 = p.ReadU32(c.A0 + 3480);
p.WriteU32(c.S1 + 28, c.V1);
c.V0 = p.ReadU16(c.A0 + 96);
p.WriteU16(c.V1 + 8, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 98);
p.WriteU16(c.V1 + 10, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 100);
p.WriteU16(c.V1 + 16, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 102);
p.WriteU16(c.V1 + 18, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 104);
p.WriteU16(c.V1 + 24, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 106);
p.WriteU16(c.V1 + 26, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 108);
p.WriteU16(c.V1 + 32, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU16(c.A0 + 110);
p.WriteU16(c.V1 + 34, (ushort)c.V0);
c.V0 = p.ReadU32(c.S1 + 8);
c.V1 = p.ReadU32(c.S1 + 8);
c.V0 = p.ReadU16(c.V0 + 48);
// Caches three values: node+48 at S1+186, bits 10-15 of node+50 moved to bits 6-11 at S1+182, and
// the low 4 bits of node+50 times 32 at S1+184.
p.WriteU16(c.S1 + 186, (ushort)c.V0);
c.V0 = p.ReadU16(c.V1 + 50);
c.V0 &= 64512;
c.V0 >>= 4;
p.WriteU16(c.S1 + 182, (ushort)c.V0);
c.V0 = p.ReadU32(c.S1 + 8);
c.A2 = p.ReadU16(c.S1 + 186);
c.V0 = p.ReadU16(c.V0 + 50);
c.A0 = c.A2 << 16;
c.V1 = (uint)((int)c.A0 >> 16);
c.V0 &= 15;
c.V0 <<= 5;
p.WriteU16(c.S1 + 184, (ushort)c.V0);
c.V0 = 0xFFFFFFFF;
// When node+48 is 0xFFFF, the value for offset 14 comes from node+50. With h = node+50>>8 and n =
// its low 4 bits: h≥32 with n≥7 gives (node+50>>7)-64+(n-7)*64. Otherwise h≥24 gives
// h+32+lowbyte*32, and smaller h gives h-20+lowbyte*4. For example, 0x1A05 gives 58+160 = 218.
if (c.V1 != c.V0)
{
c.V0 = (uint)((int)c.A0 >> 25);
}
else
{
c.V0 = (uint)((int)c.A0 >> 25);
c.V0 = p.ReadU32(c.S1 + 8);
c.A0 = p.ReadU16(c.V0 + 50);
c.V1 = c.A0 & 0xFFFF;
c.V0 = c.V1 >> 8;
c.V0 = (uint)(c.V0 < 32 ? 1 : 0);
if (c.V0 != 0)
{
c.A0 &= 15;
}
else
{
c.A0 &= 15;
c.V0 = (uint)(c.A0 < 7 ? 1 : 0);
if (c.V0 != 0)
{
c.V1 >>= 7;
}
else
{
c.V1 >>= 7;
c.V0 = 65472;
c.V1 += c.V0;
c.V0 = c.A0 - 7;
c.V0 <<= 6;
goto L7;
}
}
c.V0 = p.ReadU32(c.S1 + 8);
c.A1 = p.ReadU16(c.V0 + 50);
c.A0 = c.A1 >> 8;
c.V0 = (uint)(c.A0 < 24 ? 1 : 0);
if (c.V0 == 0)
{
c.V1 = 65516;
}
else
{
c.V1 = 65516;
c.V1 = c.A0 + c.V1;
c.V0 = c.A1 & 255;
c.V0 <<= 2;
goto L7;
}
c.V1 = c.A0 + 32;
c.V0 = c.A1 & 255;
c.V0 <<= 5;
// Offset 14 gets bits 3-9 of the sum shifted up 3, plus 11776, with bits 0-2 and 24 ORed in. For
// example, 218 gives 13504|26 = 13530.
L7: ;
c.V0 = c.V1 + c.V0;
c.A0 = p.ReadU32(c.S1 + 28);
c.V1 = c.V0 & 1016;
c.V1 <<= 3;
c.V1 += 11776;
p.WriteU16(c.S1 + 180, (ushort)c.V0);
c.V0 &= 7;
c.V0 |= 24;
c.V1 |= c.V0;
p.WriteU16(c.A0 + 14, (ushort)c.V1);
// Offset 22 takes bit 8 of S1+184 to bit 4, bits 6-9 of S1+182 to bits 0-3, and bit 9 of S1+184 to
// bit 11. Only the path after L7 leaves bit 7 clear.
c.A0 = p.ReadU16(c.S1 + 184);
c.V0 = p.ReadU16(c.S1 + 182);
c.A1 = p.ReadU32(c.S1 + 28);
c.V1 = c.A0 & 256;
c.V1 >>= 4;
c.V0 &= 1023;
c.V0 >>= 6;
goto L8;
}
// With q = node+48, offset 14 = (511 - (signed q>>9 & 31))<<6, ORed with ((q&256)+(q&192)+512)>>4
// & 63. For example, q = 576 gives 32640|36 = 32676.
c.A1 = p.ReadU32(c.S1 + 28);
c.V0 &= 31;
c.A0 = 511;
c.A0 -= c.V0;
c.A0 <<= 6;
c.V1 = c.A2 & 256;
c.V0 = c.A2 & 192;
c.V0 += 512;
c.V1 += c.V0;
c.V1 = (uint)((int)c.V1 >> 4);
c.V1 &= 63;
c.A0 |= c.V1;
p.WriteU16(c.A1 + 14, (ushort)c.A0);
c.A0 = p.ReadU16(c.S1 + 184);
c.V0 = p.ReadU16(c.S1 + 182);
c.A1 = p.ReadU32(c.S1 + 28);
c.V1 = c.A0 & 256;
c.V1 >>= 4;
c.V0 &= 1023;
c.V0 >>= 6;
c.V0 |= 128;
L8: ;
c.V1 |= c.V0;
c.A0 &= 512;
c.A0 <<= 2;
c.V1 |= c.A0;
p.WriteU16(c.A1 + 22, (ushort)c.V1);
// The colour for this quad comes from the GTE. The word at 0x800A0D84 goes into RGBC and S1+36
// into IR0, then DPCS runs and RGB2 is stored at S1+52.
c.T1 = 0x800A0000;
c.T1 += 3460;
c.T4 = c.T1;
uint farColor = p.ReadU32(c.T4);
RecompOne.Runtime.Gte.Write(6, farColor);
c.T1 = p.ReadU32(c.S1 + 36);
c.T4 = c.T1;
RecompOne.Runtime.Gte.Write(8, c.T4);
RecompOne.Runtime.Gte.Dpcs(12, false);
c.V0 = c.S1 + 52;
c.T4 = c.V0;
uint shadedColor = RecompOne.Runtime.Gte.Read(22);
p.WriteU32(c.T4, shadedColor);
c.V0 = p.ReadU32(c.S1 + 132);
if (c.V0 != 0)
{
c.V0 = p.ReadU8(c.S1 + 52);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 >>= 1;
p.WriteU8(c.V1 + 4, (byte)c.V0);
c.V0 = p.ReadU8(c.S1 + 53);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 >>= 1;
p.WriteU8(c.V1 + 5, (byte)c.V0);
c.V0 = p.ReadU8(c.S1 + 54);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 >>= 1;
}
else
{
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU8(c.S1 + 52);
p.WriteU8(c.V1 + 4, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU8(c.S1 + 53);
p.WriteU8(c.V1 + 5, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU8(c.S1 + 54);
}
p.WriteU8(c.V1 + 6, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU8(c.V1 + 7);
c.V0 &= 254;
p.WriteU8(c.V1 + 7, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU8(c.V1 + 7);
c.V0 &= 253;
p.WriteU8(c.V1 + 7, (byte)c.V0);
// Sets w and h from node+18 and node+19 minus one, u from (node+50 & 896)>>2, and v from S1+184.
// The four byte pairs are normally (u,v), (u+w,v), (u,v+h), (u+w,v+h).
c.V0 = p.ReadU32(c.S1 + 8);
c.V1 = p.ReadU32(c.S1 + 8);
c.V0 = p.ReadU8(c.V0 + 18);
c.A0 = p.ReadU32(c.S1 + 8);
c.V0 -= 1;
p.WriteU32(c.S1 + 164, c.V0);
c.V0 = p.ReadU8(c.V1 + 19);
c.V1 = p.ReadU16(c.S1 + 184);
c.V0 -= 1;
p.WriteU32(c.S1 + 168, c.V0);
c.V0 = p.ReadU16(c.A0 + 50);
c.A0 = p.ReadU32(c.S1 + 8);
p.WriteU32(c.S1 + 176, c.V1);
c.V0 &= 896;
c.V0 >>= 2;
p.WriteU32(c.S1 + 172, c.V0);
// Bits 4-5 of node+26 set the pair order. 0 keeps it, 16 swaps u with u+w, 32 (L10) swaps v with
// v+h, and 48 (L11) swaps both. For example, u=64, v=32, w=h=15 with 16 gives (79,32), (64,32),
// (79,47), (64,47).
c.V0 = p.ReadU16(c.A0 + 26);
c.V1 = c.V0 & 48;
c.V0 = 16;
if (c.V1 == c.V0)
{
c.V0 = (uint)((int)c.V1 < 17 ? 1 : 0);
}
else
{
c.V0 = (uint)((int)c.V1 < 17 ? 1 : 0);
if (c.V0 != 0)
{
c.V0 = 32;
}
else
{
c.V0 = 32;
if (c.V1 == c.V0)
{
c.V0 = 48;
goto L10;
}
c.V0 = 48;
if (c.V1 == c.V0)
{
goto L11;
}
}
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 172);
p.WriteU8(c.V1 + 12, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 176);
p.WriteU8(c.V1 + 13, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 172);
c.V1 = p.ReadU32(c.S1 + 164);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 20, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 176);
p.WriteU8(c.V1 + 21, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 172);
p.WriteU8(c.V1 + 28, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 176);
c.V1 = p.ReadU32(c.S1 + 168);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 29, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 172);
c.V1 = p.ReadU32(c.S1 + 164);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 36, (byte)c.V0);
goto L9;
}
c.V0 = p.ReadU32(c.S1 + 172);
c.V1 = p.ReadU32(c.S1 + 164);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 12, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 176);
p.WriteU8(c.V1 + 13, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 172);
p.WriteU8(c.V1 + 20, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 176);
p.WriteU8(c.V1 + 21, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 172);
c.V1 = p.ReadU32(c.S1 + 164);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 28, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 176);
c.V1 = p.ReadU32(c.S1 + 168);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 29, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 172);
p.WriteU8(c.V1 + 36, (byte)c.V0);
L9: ;
c.V0 = p.ReadU32(c.S1 + 176);
c.V1 = p.ReadU32(c.S1 + 168);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 37, (byte)c.V0);
goto L13;
L10: ;
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 172);
p.WriteU8(c.V1 + 12, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 176);
c.V1 = p.ReadU32(c.S1 + 168);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 13, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 172);
c.V1 = p.ReadU32(c.S1 + 164);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 20, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 176);
c.V1 = p.ReadU32(c.S1 + 168);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 21, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 172);
p.WriteU8(c.V1 + 28, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 176);
p.WriteU8(c.V1 + 29, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 172);
c.V1 = p.ReadU32(c.S1 + 164);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 36, (byte)c.V0);
goto L12;
L11: ;
c.V0 = p.ReadU32(c.S1 + 172);
c.V1 = p.ReadU32(c.S1 + 164);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 12, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 176);
c.V1 = p.ReadU32(c.S1 + 168);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 13, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 172);
p.WriteU8(c.V1 + 20, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 176);
c.V1 = p.ReadU32(c.S1 + 168);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 21, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 172);
c.V1 = p.ReadU32(c.S1 + 164);
c.A0 = p.ReadU32(c.S1 + 28);
c.V0 += c.V1;
p.WriteU8(c.A0 + 28, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 176);
p.WriteU8(c.V1 + 29, (byte)c.V0);
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 172);
p.WriteU8(c.V1 + 36, (byte)c.V0);
L12: ;
c.V1 = p.ReadU32(c.S1 + 28);
c.V0 = p.ReadU32(c.S1 + 176);
p.WriteU8(c.V1 + 37, (byte)c.V0);
L13: ;
c.A0 = p.ReadU32(c.S1 + 28);
c.RA = 0x80020C44;
// The finished quad goes to func_800246FC. S1+152 ends as 1 only when the quad was passed to
// func_8001F8E0.
func_800246FC(c, m);
c.V0 = 0x800A0000;
// The threshold is the word at 0x800A0D80 divided by 32 toward zero, so 640 gives 20. A minimum
// depth below it passes the low 16 bits of func_800247E4's result to func_8001F8E0. Depths of 822
// or more link at L15. Smaller ones call func_8001F8E0 with 0 while S1+148 is set or the step is
// below 5.
c.V0 = p.ReadU32(c.V0 + 3456);
if ((int)c.V0 >= 0)
{
p.WriteU32(c.S1 + 152, (uint)0);
}
else
{
p.WriteU32(c.S1 + 152, (uint)0);
c.V0 += 31;
}
c.V1 = p.ReadU32(c.S1 + 116);
c.V0 = (uint)((int)c.V0 >> 5);
c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
if (c.V0 == 0)
{
c.V0 = (uint)((int)c.V1 < 822 ? 1 : 0);
}
else
{
c.V0 = (uint)((int)c.V1 < 822 ? 1 : 0);
c.RA = 0x80020C78;
func_800247E4(c, m);
c.A0 = p.ReadU32(c.S1 + 28);
c.A1 = p.ReadU32(c.S1 + 128);
c.A2 = c.V0 & 0xFFFF;
goto L14;
}
if (c.V0 == 0)
{
goto L15;
}
c.V0 = p.ReadU32(c.S1 + 148);
if (c.V0 == 0)
{
c.V0 = p.ReadU32(c.S1 + 124);
c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
if (c.V0 == 0)
{
goto L15;
}
}
c.A0 = p.ReadU32(c.S1 + 28);
c.A1 = p.ReadU32(c.S1 + 128);
c.A2 = 0;
L14: ;
c.RA = 0x80020CC8;
func_8001F8E0(c, m);
c.V0 = 1;
p.WriteU32(c.S1 + 152, c.V0);
goto L16;
L15: ;
// Links the quad at 0x800AE340 + index*4100 + slot*4, so each index owns 1025 words; index 1 with
// slot 10 gives 0x800AE340+4140. The index's counter then goes up by one.
c.V0 = 0x800A0000;
c.V0 = p.ReadU32(c.V0 + 6120);
c.A1 = p.ReadU32(c.S1 + 28);
c.V1 = p.ReadU32(c.S1 + 128);
c.A0 = c.V0 << 10;
c.A0 += c.V0;
c.A0 <<= 2;
c.V1 <<= 2;
c.V0 = 0x800B0000;
c.V0 -= 7360;
c.V1 += c.V0;
c.A0 += c.V1;
c.RA = 0x80020D08;
AddPrim_game(c, m);
c.V1 = 0x800A0000;
c.V1 = p.ReadU32(c.V1 + 6120);
c.V1 <<= 1;
c.V1 += c.S2;
c.V0 = p.ReadU16(c.V1);
c.V0 += 1;
p.WriteU16(c.V1, (ushort)c.V0);
L16: ;
// The unsigned test (step-1) < 4 holds only for steps 1 to 4, because step 0 wraps. Those steps,
// or a set S1+148, give records with bit 5 of record+2 an extra quad. Otherwise control skips L17.
c.V0 = p.ReadU32(c.S1 + 124);
c.V0 -= 1;
c.V0 = (uint)(c.V0 < 4 ? 1 : 0);
if (c.V0 == 0)
{
c.V0 = p.ReadU32(c.S1 + 148);
if (c.V0 == 0)
{
goto L18;
}
}
c.V0 = p.ReadU32(c.S1 + 12);
c.V0 = p.ReadU16(c.V0 + 2);
c.V0 &= 32;
if (c.V0 != 0)
{
c.V1 = 0x800A0000;
c.V1 = p.ReadU32(c.V1 + 6120);
c.V0 = c.V1 << 1;
c.V0 += c.S2;
c.A0 = (uint)(short)p.ReadU16(c.V0);
c.V1 <<= 2;
c.At = 0x800A0000;
c.At += c.V1;
c.V1 = p.ReadU32(c.At + 3984);
c.V0 = c.A0 << 2;
c.V0 += c.A0;
c.V0 <<= 3;
c.V1 += c.V0;
c.V0 = 5;
p.WriteU8(c.V1 + 3, (byte)c.V0);
c.V0 = 40;
p.WriteU8(c.V1 + 7, (byte)c.V0);
// The extra quad takes its colour from bytes 28-30 of the structure at the word 0x800A1744. Its
// corners are (x2,y2), (x3,y2), (x2,y2+d) and (x3,y2+d), where d = y3-y1.
p.WriteU32(c.S1 + 160, c.V1);
c.V0 = 0x800A0000;
c.V0 = p.ReadU32(c.V0 + 5956);
c.V0 = p.ReadU8(c.V0 + 28);
p.WriteU8(c.V1 + 4, (byte)c.V0);
c.V0 = 0x800A0000;
c.V0 = p.ReadU32(c.V0 + 5956);
c.V1 = p.ReadU32(c.S1 + 160);
c.V0 = p.ReadU8(c.V0 + 29);
p.WriteU8(c.V1 + 5, (byte)c.V0);
c.V0 = 0x800A0000;
c.V0 = p.ReadU32(c.V0 + 5956);
c.V1 = p.ReadU32(c.S1 + 160);
c.V0 = p.ReadU8(c.V0 + 30);
p.WriteU8(c.V1 + 6, (byte)c.V0);
c.V0 = p.ReadU32(c.S1 + 160);
c.V1 = p.ReadU16(c.GP + 920);
c.A0 = p.ReadU16(c.GP + 928);
c.A1 = p.ReadU16(c.GP + 924);
p.WriteU16(c.V0 + 8, (ushort)c.V1);
c.V0 = p.ReadU32(c.S1 + 160);
p.WriteU16(c.V0 + 10, (ushort)c.A0);
c.V0 = p.ReadU32(c.S1 + 160);
p.WriteU16(c.V0 + 12, (ushort)c.A1);
c.V0 = p.ReadU32(c.S1 + 160);
p.WriteU16(c.V0 + 14, (ushort)c.A0);
c.V0 = p.ReadU32(c.S1 + 160);
p.WriteU16(c.V0 + 16, (ushort)c.V1);
c.V0 = p.ReadU16(c.GP + 936);
c.V1 = p.ReadU32(c.S1 + 160);
c.A0 += c.V0;
p.WriteU16(c.V1 + 18, (ushort)c.A0);
c.V0 = p.ReadU32(c.S1 + 160);
p.WriteU16(c.V0 + 20, (ushort)c.A1);
c.V0 = p.ReadU32(c.S1 + 160);
p.WriteU16(c.V0 + 22, (ushort)c.A0);
c.V1 = p.ReadU32(c.S1 + 160);
// A lower edge above 256 is clamped by writing 255 to both offset 18 and offset 22.
c.V0 = (uint)(short)p.ReadU16(c.V1 + 18);
c.V0 = (uint)((int)c.V0 < 257 ? 1 : 0);
if (c.V0 != 0)
{
c.V0 = 255;
}
else
{
c.V0 = 255;
p.WriteU16(c.V1 + 22, (ushort)c.V0);
p.WriteU16(c.V1 + 18, (ushort)c.V0);
}
// The counter is raised before func_80075E58 receives the same kind of table-slot address as L15.
c.A2 = 0x800A0000;
c.A2 = p.ReadU32(c.A2 + 6120);
c.V1 = c.A2 << 1;
c.V1 += c.S2;
c.V0 = p.ReadU16(c.V1);
c.A0 = c.A2 << 10;
c.A0 += c.A2;
c.V0 += 1;
p.WriteU16(c.V1, (ushort)c.V0);
c.V1 = p.ReadU32(c.S1 + 128);
c.A0 <<= 2;
c.A1 = p.ReadU32(c.S1 + 160);
c.V0 = 0x800B0000;
c.V0 -= 7360;
c.V1 <<= 2;
c.V1 += c.V0;
c.A0 += c.V1;
c.RA = 0x80020EE0;
func_80075E58(c, m);
}
}
L17: ;
// A set S1+148 restores the node saved at the start of the pass.
c.V0 = p.ReadU32(c.S1 + 148);
if (c.V0 != 0)
{
c.V0 = p.ReadU32(c.S1 + 144);
p.WriteU32(c.S1 + 8, c.V0);
}
L18: ;
c.V0 = p.ReadU32(c.S1 + 136);
if (c.V0 != 0)
{
// For S1+136 records, steps 0-9 select a word from 0x80010004+step*4, and larger steps go to the
// end test. Three targets are handled here; any other is passed to Dispatcher.Call, and this
// method returns right after.
c.V1 = p.ReadU32(c.S1 + 124);
c.V0 = (uint)(c.V1 < 10 ? 1 : 0);
if (c.V0 == 0)
{
c.V0 = c.V1 << 2;
}
else
{
c.V0 = c.V1 << 2;
c.At = 0x80010000;
c.At += c.V0;
c.V0 = p.ReadU32(c.At + 4);
uint jumpTarget = c.V0;
if (jumpTarget != 0x80020F38)
{
if (jumpTarget != 0x80020F5C)
{
if (jumpTarget == 0x80020F70)
{
goto L19;
}
Dispatcher.Call(c, m, c.V0);
return;
}
}
else
{
// Target 0x80020F38 resets the repeat count, advances the step and moves to the next node when
// there is one.
c.V0 = p.ReadU32(c.S1 + 124);
c.V1 = p.ReadU32(c.S1 + 8);
p.WriteU32(c.S1 + 156, (uint)0);
c.V0 += 1;
if (c.V1 == 0)
{
p.WriteU32(c.S1 + 124, c.V0);
goto L23;
}
p.WriteU32(c.S1 + 124, c.V0);
c.V0 = p.ReadU32(c.V1);
p.WriteU32(c.S1 + 8, c.V0);
goto L23;
}
// Target 0x80020F5C only advances the step.
c.V0 = p.ReadU32(c.S1 + 124);
c.V0 += 1;
p.WriteU32(c.S1 + 124, c.V0);
goto L23;
L19: ;
// Target 0x80020F70, while S1+148 is clear: bit 8 of node+26 just moves on. Otherwise S1+156
// counts up to byte 32 of the second record minus one, moving on each time. With 3, counts 0 and 1
// move on and the third pass falls through. At the limit, bit 5 of record+2 plus a non-null next
// node moves on.
c.V0 = p.ReadU32(c.S1 + 148);
if (c.V0 == 0)
{
c.A0 = p.ReadU32(c.S1 + 8);
c.V0 = p.ReadU16(c.A0 + 26);
c.V0 &= 256;
if (c.V0 != 0)
{
goto L21;
}
c.V0 = p.ReadU32(c.S1 + 60);
c.V0 = p.ReadU8(c.V0 + 32);
c.V1 = p.ReadU32(c.S1 + 156);
c.V0 -= 1;
if (c.V1 != c.V0)
{
c.V0 = c.V1 + 1;
goto L20;
}
c.V0 = c.V1 + 1;
c.V0 = p.ReadU32(c.S1 + 12);
c.V0 = p.ReadU16(c.V0 + 2);
c.V0 &= 32;
if (c.V0 != 0 && c.A0 != 0)
{
c.V0 = p.ReadU32(c.A0);
if (c.V0 != 0)
{
goto L22;
}
}
}
// Ends the node's repeats: clears S1+156, advances the step and reloads the cursor from S1+140.
c.V1 = p.ReadU32(c.S1 + 140);
c.V0 = p.ReadU32(c.S1 + 124);
p.WriteU32(c.S1 + 156, (uint)0);
c.V0 += 1;
p.WriteU32(c.S1 + 8, c.V1);
p.WriteU32(c.S1 + 124, c.V0);
goto L23;
L20: ;
p.WriteU32(c.S1 + 156, c.V0);
L21: ;
c.V0 = p.ReadU32(c.S1 + 8);
if (c.V0 == 0)
{
goto L23;
}
c.V0 = p.ReadU32(c.V0);
L22: ;
p.WriteU32(c.S1 + 8, c.V0);
L23: ;
c.V1 = p.ReadU32(c.S1 + 124);
}
// Step 9 keeps walking only while the signed halfword at record+6 is at least the one at
// 0x800EB992. Step 10 always ends the node walk.
c.V0 = 9;
if (c.V1 != c.V0)
{
c.V0 = 10;
}
else
{
c.V0 = 10;
c.V0 = p.ReadU32(c.S1 + 12);
c.V1 = 0x800F0000;
c.V1 = (uint)(short)p.ReadU16(c.V1 - 18030);
c.V0 = (uint)(short)p.ReadU16(c.V0 + 6);
c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
if (c.V0 == 0)
{
goto L24;
}
break;
}
if (c.V1 != c.V0)
{
goto L24;
}
break;
}
// Nodes link through their first word, and a null cursor ends the walk.
c.V0 = p.ReadU32(c.S1 + 8);
if (c.V0 == 0)
{
break;
}
c.V0 = p.ReadU32(c.V0);
p.WriteU32(c.S1 + 8, c.V0);
L24: ;
c.V0 = p.ReadU32(c.S1 + 8);
} while (c.V0 != 0);
}
// Balances func_80021C20 when its result was nonzero.
c.V0 = p.ReadU32(c.S1 + 120);
if (c.V0 != 0)
{
c.RA = 0x800210B4;
PopMatrix(c, m);
}
}
}
c.V1 = p.ReadU32(c.S1 + 20);
c.V0 = 0xFFFF;
} while (c.V1 != c.V0);
}
// Runs only when the record walk ends normally, never after the 1880 abort.
c.RA = 0x800210CC;
func_80024810(c, m);
L25: ;
// Hands the 404-byte block back to the pointer at 0x800C1694 and restores the saved registers and
// stack.
c.V1 = 0x800C0000;
c.V1 += 5780;
c.V0 = p.ReadU32(c.V1);
c.V0 += 404;
p.WriteU32(c.V1, c.V0);
c.RA = p.ReadU32(c.SP + 36);
c.S2 = p.ReadU32(c.SP + 32);
c.S1 = p.ReadU32(c.SP + 28);
c.S0 = p.ReadU32(c.SP + 24);
c.SP += 40;
}
}
