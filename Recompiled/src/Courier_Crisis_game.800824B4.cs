/*
 * Picks one signed 16-bit value from a table of 4-byte entries and passes it to func_80082440.
 * When the count in A1 is positive, entry number A2 mod A1 of the table at A0 is used. Each entry
 * holds a signed 16-bit base and, two bytes later, a signed 16-bit span. The low half of
 * func_80084E2C's result, taken modulo the span, is added to the base. With a count of zero or
 * less, nothing is called.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using CourierCrisis;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800824B4(CpuContext c, IMemory m)
    {
var a = (PSMemory)m;

	c.SP = c.SP - 32u;
	a.WriteU32(c.SP + 20u, c.S1);
	c.S1 = c.A3;
	a.WriteU32(c.SP + 24u, c.RA);
	// A non-positive count jumps to the epilogue. S0 is still stored at L_80082550 so that the
	// shared restore reads back its own value.
	if ((int)c.A1 <= 0) goto L_80082550; 
	a.WriteU32(c.SP + 16u, c.S0);
	if (c.A1 == 0u) goto L_80082518;
	// C# integer division throws on 0x80000000 / -1, so that pair gets LO and HI from the else
	// branch instead.
	if (c.A2 != 0x80000000u || c.A1 != 0xFFFFFFFFu)
	{
		c.LO = (uint)((int)c.A2 / (int)c.A1);
		c.HI = (uint)((int)c.A2 % (int)c.A1);
	}
	else
	{
		c.LO = 0x80000000u;
		c.HI = 0u;
	}
	L_80082518:
	if (c.A1 == 0u) Bios.Break(c, m);
	c.At = 0xFFFFFFFFu;
	if (c.A1 != c.At) { c.At = 0x80000000u; goto L_80082530; }
	c.At = 0x80000000u;
	if (c.A2 == c.At) Bios.Break(c, m);
	L_80082530:
	c.S0 = c.HI;
	c.S0 = c.S0 << 2;
	c.S0 = c.A0 + c.S0;
	c.RA = 2148017416u; func_80084E2C(c, m);
	// V0 is masked to 0..65535, so the remainder below is never negative even when the span is. A
	// zero span reaches Bios.Break.
	c.V1 = (uint)(short)a.ReadU16((c.S0 + 2u));
	c.V0 = c.V0 & 65535u;
	if (c.V1 == 0u) goto L_80082584;
	if (c.V0 != 0x80000000u || c.V1 != 0xFFFFFFFFu)
	{
		c.LO = (uint)((int)c.V0 / (int)c.V1);
		c.HI = (uint)((int)c.V0 % (int)c.V1);
	}
	else
	{
		c.LO = 0x80000000u;
		c.HI = 0u;
	}
	L_80082584:
	if (c.V1 == 0u) Bios.Break(c, m);
	c.At = 0xFFFFFFFFu;
	if (c.V1 != c.At) { c.At = 0x80000000u; goto L_8008259C; }
	c.At = 0x80000000u;
	if (c.V0 == c.At) Bios.Break(c, m);
	L_8008259C:
	c.V1 = c.HI;
	// Base plus remainder. With base 100, span 4 and a result whose low half is 10, A0 = 100 + 2 =
	// 102.
	c.A0 = (uint)(short)a.ReadU16(c.S0);
	// SP + 48 is the caller's SP + 16, where func_800828BC and func_80082990 store the fifth
	// argument.
	c.A2 = a.ReadU32((c.SP + 48u));
	c.A1 = c.S1;
	c.A0 = c.A0 + c.V1;
	c.RA = 2148017488u;
	func_80082440(c, m);
	goto skip_12;
	L_80082550:
	a.WriteU32(c.SP + 16u, c.S0);
	skip_12:
	c.RA = a.ReadU32((c.SP + 24u));
	c.S1 = a.ReadU32((c.SP + 20u));
	c.S0 = a.ReadU32((c.SP + 16u));
	c.SP = c.SP + 32u;
	return;
    }

}
