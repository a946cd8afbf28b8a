/*
 * func_80074608 makes a long, fixed series of calls into other routines. Between those calls it
 * clears or seeds many global words, halfwords and bytes at absolute addresses. Several loops walk
 * counts and a table of 16-byte entries reached through the pointer stored at 0x800A0DAC, passing
 * each index or entry byte to func_8002A980 or func_8002A734. Three signed halfwords read through
 * the pointer at 0x800A14F4 are copied into globals and passed to later calls. All data moves
 * through the CpuContext registers and the PSMemory view of m, and func_80074AC8 is a small
 * wrapper around VSync_game.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80074608(CpuContext c, IMemory m)
{
var a = (PSMemory)m;
// Opens a 0x38-byte frame holding RA, S1 and S0, which are restored from the same offsets just
// before the frame is released at the end.
c.SP -= 0x38;
a.WriteU32(c.SP + 0x30, c.RA);
a.WriteU32(c.SP + 0x2C, c.S1);
a.WriteU32(c.SP + 0x28, c.S0);
c.RA = 0x8007461C;
func_80082838(c, m);
c.RA = 0x80074624;
func_80082158(c, m);
c.A0 = 0xFFFFFFFF;
c.A1 = 0xFF;
c.A2 = 0xFF;
c.A3 = 0xFF;
c.RA = 0x80074638;
func_8007CD88(c, m);
c.RA = 0x80074640;
func_8007BE40(c, m);
c.RA = 0x80074648;
func_8006D9B8(c, m);
c.V1 = 0x800F0000;
c.V1 = c.V1 - 0x70F0;
c.V0 = a.ReadU32(c.V1);
// The word at 0x800E9068 decides whether func_80014338 runs and four words are cleared. In both
// branches bit 0x40 is first set in the word at 0x800E8F10.
c.A0 = 0x800F0000;
c.A0 = a.ReadU32(c.A0 - 0x6F98);
c.V0 = c.V0 | 0x40;
if (c.A0 == 0)
{
a.WriteU32(c.V1, c.V0);
}
else
{
a.WriteU32(c.V1, c.V0);
c.RA = 0x80074670;
func_80014338(c, m);
c.At = 0x800F0000;
a.WriteU32(c.At - 0x6F98, 0);
c.At = 0x800F0000;
a.WriteU32(c.At - 0x70A4, 0);
c.At = 0x800F0000;
a.WriteU32(c.At - 0x7094, 0);
c.At = 0x800F0000;
a.WriteU32(c.At - 0x709C, 0);
}
c.V0 = 1;
c.At = 0x800A0000;
a.WriteU32(c.At + 0x17F0, 0);
c.At = 0x800C0000;
a.WriteU16(c.At - 0x75C, 0);
c.At = 0x800C0000;
a.WriteU32(c.At - 0x748, 0);
c.At = 0x800C0000;
a.WriteU32(c.At - 0x738, 0);
c.At = 0x800C0000;
a.WriteU32(c.At - 0x740, 0);
c.At = 0x800C0000;
a.WriteU16(c.At - 0x758, 0);
c.At = 0x800C0000;
a.WriteU16(c.At - 0x750, (ushort)c.V0);
c.At = 0x800C0000;
a.WriteU16(c.At - 0x756, 0);
c.At = 0x800C0000;
a.WriteU32(c.At - 0x5A8, 0);
c.S1 = 0;
c.RA = 0x800746E4;
func_80047448(c, m);
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0xDAC);
c.V1 = a.ReadU32(c.V0 + 0x3C);
c.At = 0x800A0000;
a.WriteU8(c.At + 0x13D0, 0);
c.At = 0x800A0000;
a.WriteU8(c.At + 0x13F4, 0);
c.At = 0x800A0000;
a.WriteU8(c.At + 0x1908, 0);
c.At = 0x800A0000;
a.WriteU32(c.At + 0xDFC, 0);
c.At = 0x800A0000;
a.WriteU8(c.At + 0x1548, 0);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x15E0, 0);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x1508, 0);
c.V0 = 2;
c.At = 0x800A0000;
a.WriteU8(c.At + 0x1964, (byte)c.V0);
// The count at offset 0x3C of the table is re-read on every pass. This guard matters because the
// do-while would otherwise call func_8002A980 once with index 0 even when the count is zero.
if (c.V1 != 0)
{
do
{
RecompOne.Runtime.Interrupts.Poll(c, m);
c.A0 = c.S1;
c.RA = 0x80074748;
func_8002A980(c, m);
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0xDAC);
c.V0 = a.ReadU32(c.V0 + 0x3C);
c.S1++;
c.V0 = (c.S1 < c.V0) ? 1u : 0;
} while (c.V0 != 0);
}
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0xDAC);
c.V0 = a.ReadU32(c.V0 + 0x44);
if (c.V0 == 0)
{
c.S1 = 0;
}
else
{
c.S1 = 0;
do
{
RecompOne.Runtime.Interrupts.Poll(c, m);
c.A0 = c.S1;
c.RA = 0x8007478C;
func_8002A734(c, m);
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0xDAC);
c.V0 = a.ReadU32(c.V0 + 0x44);
c.S1++;
c.V0 = (c.S1 < c.V0) ? 1u : 0;
} while (c.V0 != 0);
}
c.RA = 0x800747B4;
func_80026EB4(c, m);
c.RA = 0x800747BC;
func_8005E470(c, m);
c.RA = 0x800747C4;
func_80073AEC(c, m);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x175C, 0);
c.A0 = 1;
c.RA = 0x800747D4;
func_80084E20(c, m);
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0x1920);
if (c.V0 != 0)
{
c.A0 = 1;
c.RA = 0x800747F0;
func_80084E54(c, m);
}
c.At = 0x800A0000;
a.WriteU32(c.At + 0x1478, 0);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x1498, 0);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x17C8, 0);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x1824, 0);
a.WriteU32(c.GP + 0xA64, 0);
// With S1 starting at 15, the loop below stores zero and stops only after S1 goes negative. That
// clears 16 words, from 0x800A9864 down to 0x800A9828.
c.S1 = 0xF;
c.RA = 0x8007481C;
func_800744D4(c, m);
c.V0 = 0x800B0000;
c.V0 = c.V0 - 0x679C;
do
{
RecompOne.Runtime.Interrupts.Poll(c, m);
a.WriteU32(c.V0, 0);
c.S1 = c.S1 - 1;
if ((int)c.S1 < 0) break;
c.V0 = c.V0 - 4;
} while (true);
c.V0 = c.V0 - 4;
c.RA = 0x8007483C;
func_80036A18(c, m);
c.RA = 0x80074844;
func_8004ABC0(c, m);
c.RA = 0x8007484C;
func_8005E470(c, m);
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0x14F4);
// Both halfwords are sign-extended. The result of func_8002AE78 is kept at 0x800A181C and also
// passed as A0 to func_8002AF34 with the same two values, so the order of the two calls matters.
c.A0 = (uint)(short)a.ReadU16(c.V0 + 0x1C);
c.A1 = (uint)(short)a.ReadU16(c.V0 + 0x20);
c.RA = 0x80074868;
func_8002AE78(c, m);
c.V1 = 0x800A0000;
c.V1 = a.ReadU32(c.V1 + 0x14F4);
c.A1 = (uint)(short)a.ReadU16(c.V1 + 0x1C);
c.A2 = (uint)(short)a.ReadU16(c.V1 + 0x20);
c.A0 = c.V0;
c.At = 0x800A0000;
a.WriteU32(c.At + 0x181C, c.A0);
c.RA = 0x80074890;
func_8002AF34(c, m);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x180C, c.V0);
c.RA = 0x800748A0;
func_8005C008(c, m);
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0x14F4);
c.At = 0x800C0000;
a.WriteU32(c.At - 0x780, 0);
c.At = 0x800C0000;
a.WriteU32(c.At - 0x77C, 0);
c.At = 0x800C0000;
a.WriteU32(c.At - 0x778, 0);
// Offsets 0x1C, 0x1E and 0x20 are sign-extended and moved into the upper 16 bits; for example, -3
// becomes 0xFFFD0000. Each result is written both to the 0x800BF874 block and to the three words
// starting at S0 (0x800EB998).
c.A1 = (uint)(short)a.ReadU16(c.V0 + 0x1C);
c.A2 = a.ReadU16(c.V0 + 0x18);
c.A1 = c.A1 << 16;
c.At = 0x800C0000;
a.WriteU32(c.At - 0x78C, c.A1);
c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x1E);
c.V1 = c.V1 << 16;
c.At = 0x800C0000;
a.WriteU32(c.At - 0x788, c.V1);
c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x20);
c.S0 = 0x800F0000;
c.S0 = c.S0 - 0x4668;
c.At = 0x800A0000;
a.WriteU32(c.At + 0x17F0, 0);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x15DC, 0);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x1804, 0);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x1940, 0);
c.At = 0x800A0000;
a.WriteU32(c.At + 0x18C8, 0);
// Field 0x18 shifted left by 13 is stored as a halfword. Bit 2 of the field therefore lands in bit
// 15, which is the bit tested through the byte at 0x800A1791 below.
c.A2 = c.A2 << 13;
c.At = 0x800A0000;
a.WriteU16(c.At + 0x1790, (ushort)c.A2);
a.WriteU32(c.S0, c.A1);
c.At = 0x800F0000;
a.WriteU32(c.At - 0x4664, c.V1);
c.V0 = c.V0 << 16;
c.At = 0x800C0000;
a.WriteU32(c.At - 0x784, c.V0);
c.At = 0x800F0000;
a.WriteU32(c.At - 0x4660, c.V0);
c.A0 = c.S0 - 0xC;
c.RA = 0x80074950;
func_8005BFDC(c, m);
c.RA = 0x80074958;
func_800158AC(c, m);
c.RA = 0x80074960;
func_800481A0(c, m);
// The word at S0 is read back after the three calls above. A negative value stores 0x27100000;
// zero or positive stores 0xD8F00000. The same rule is applied to the word at 0x800EB9A0 next.
c.V0 = a.ReadU32(c.S0);
if ((int)c.V0 >= 0)
{
c.V0 = 0xD8F00000;
}
else
{
c.V0 = 0xD8F00000;
c.V0 = 0x27100000;
}
c.At = 0x800A0000;
a.WriteU32(c.At + 0x1658, c.V0);
c.V0 = 0x800F0000;
c.V0 = a.ReadU32(c.V0 - 0x4660);
if ((int)c.V0 >= 0)
{
c.V0 = 0xD8F00000;
}
else
{
c.V0 = 0xD8F00000;
c.V0 = 0x27100000;
}
c.At = 0x800A0000;
a.WriteU32(c.At + 0x165C, c.V0);
c.V0 = 0x800A0000;
// With little-endian storage this byte is the upper half of the halfword written at 0x800A1790.
// For example, field value 4 gives 0x8000, so the bit is set and 0x4000 is stored. Field value 2
// gives 0x4000, so the bit is clear and 0xC000 is stored.
c.V0 = a.ReadU8(c.V0 + 0x1791);
c.V0 = c.V0 >> 7;
if (c.V0 != 0)
{
c.V0 = 0x4000;
}
else
{
c.V0 = 0x4000;
c.V0 = 0xFFFFC000;
}
c.At = 0x800A0000;
a.WriteU16(c.At + 0xDB4, (ushort)c.V0);
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0xDAC);
c.V0 = a.ReadU32(c.V0 + 0x44);
if (c.V0 == 0)
{
c.S1 = 0;
}
else
{
c.S1 = 0;
do
{
RecompOne.Runtime.Interrupts.Poll(c, m);
c.A0 = c.S1;
c.RA = 0x800749E4;
func_8002A734(c, m);
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0xDAC);
c.V0 = a.ReadU32(c.V0 + 0x48);
// Entries are 16 bytes apart, so index 2 starts at offset 0x20. Bytes 4 and 5 of each entry are
// passed separately to func_8002A980, after func_8002A734 has run for the same index.
c.S0 = c.S1 << 4;
c.V0 = c.S0 + c.V0;
c.A0 = a.ReadU8(c.V0 + 0x4);
c.S1++;
c.RA = 0x80074A08;
func_8002A980(c, m);
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0xDAC);
c.V0 = a.ReadU32(c.V0 + 0x48);
c.S0 = c.S0 + c.V0;
c.A0 = a.ReadU8(c.S0 + 0x5);
c.RA = 0x80074A2C;
func_8002A980(c, m);
c.V0 = 0x800A0000;
c.V0 = a.ReadU32(c.V0 + 0xDAC);
c.V0 = a.ReadU32(c.V0 + 0x44);
c.V0 = (c.S1 < c.V0) ? 1u : 0;
} while (c.V0 != 0);
}
c.S1 = 0;
c.RA = 0x80074A54;
func_80041ADC(c, m);
c.RA = 0x80074A5C;
func_80044C70(c, m);
// S1 is raised before the test, so func_80029484 runs exactly ten times.
do
{
RecompOne.Runtime.Interrupts.Poll(c, m);
c.S1++;
c.RA = 0x80074A64;
func_80029484(c, m);
c.V0 = ((int)c.S1 < 0xA) ? 1u : 0;
} while (c.V0 != 0);
c.V0 = 0x800A0000;
c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x1910);
// func_8005A6CC is called repeatedly for as long as the signed halfword at 0x800A1910 stays
// positive. The loop ends only when that value drops to zero or below, with interrupts polled on
// each pass.
if ((int)c.V0 > 0)
{
do
{
RecompOne.Runtime.Interrupts.Poll(c, m);
c.RA = 0x80074A8C;
func_8005A6CC(c, m);
c.V0 = 0x800A0000;
c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x1910);
} while ((int)c.V0 > 0);
}
c.RA = 0x80074AA8;
func_8007BDE8(c, m);
c.RA = 0x80074AB0;
func_80082228(c, m);
c.RA = a.ReadU32(c.SP + 0x30);
c.S1 = a.ReadU32(c.SP + 0x2C);
c.S0 = a.ReadU32(c.SP + 0x28);
c.SP = c.SP + 0x38;
return;
}

/// <summary>
/// Calls VSync_game with A0 set to 0 and always leaves 0 in V0, using its own 0x18-byte frame to
/// keep RA across the call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80074AC8(CpuContext c, IMemory m)
{
var a = (PSMemory)m;
c.SP = c.SP - 0x18;
a.WriteU32(c.SP + 0x10, c.RA);
c.A0 = 0;
c.RA = 0x80074AD8;
VSync_game(c, m);
c.RA = a.ReadU32(c.SP + 0x10);
c.V0 = 0;
c.SP = c.SP + 0x18;
return;
}

}
