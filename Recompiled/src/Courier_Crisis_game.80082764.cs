/*
 * Handles a code in A0 and does nothing while the halfword at GP + 1500 is zero. Code 71 is
 * treated as 67. With a zero status from func_80082898, the code goes straight to func_80082380
 * along with that halfword. Otherwise both the word at GP + 816 and the code are checked against
 * the ranges 0..12, 13..25 and 84 and up.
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
    public static void func_80082764(CpuContext c, IMemory m)
    {
PSMemory a = (PSMemory)m;

	c.V0 = (uint)(short)a.ReadU16(c.GP + 1500u);
	c.SP -= 24u;
a.WriteU32(c.SP + 16u, c.S0);
	c.S0 = c.A0;
	a.WriteU32(c.SP + 20u, c.RA);
	if (c.V0 == 0u) goto L_80082830;
	c.V0 = 71u;
	if (c.S0 != c.V0) goto L_800827C8;
	c.S0 = 67u;
	L_800827C8:
	c.RA = 2148018068u;
func_80082898(c, m);
	if (c.V0 == 0u) goto L_80082824;
	c.V1 = a.ReadU32(c.GP + 816u);
	// If GP + 816 is below 26 (unsigned), nothing happens. Codes below 26 then go to
	// func_80082380. A code of 84 or more, or a GP + 816 below 84, returns with no effect.
	c.V0 = c.V1 < 13u ? 1u : 0u;
	if (c.V0 != 0u) { c.V0 = c.V1 - 13u; goto L_80082830; }
	c.V0 = c.V1 - 13u;
	c.V0 = c.V0 < 13u ? 1u : 0u;
	if (c.V0 != 0u) { c.V0 = c.S0 < 13u ? 1u : 0u; goto L_80082830; }
	c.V0 = c.S0 < 13u ? 1u : 0u;
	if (c.V0 != 0u) { c.V0 = c.S0 - 13u; goto L_80082824; }
	c.V0 = c.S0 - 13u;
	c.V0 = c.V0 < 13u ? 1u : 0u;
	if (c.V0 != 0u) { c.V0 = c.S0 < 84u ? 1u : 0u; goto L_80082824; }
	c.V0 = c.S0 < 84u ? 1u : 0u;
	if (c.V0 == 0u) { c.V0 = c.V1 < 84u ? 1u : 0u; goto L_80082830; }
	c.V0 = c.V1 < 84u ? 1u : 0u;
	if (c.V0 != 0u) { c.V0 = 72u; goto L_80082830; }
	c.V0 = 72u;
	// Only codes 26..83 with GP + 816 at 84 or more get here. 72 becomes 73, 69 becomes 70 and 68
	// becomes 76, and the code is stored at GP + 820 rather than sent. Example: GP + 816 = -1
	// (unsigned maximum) with code 72 stores 73.
	if (c.S0 == c.V0) { c.V0 = 0x45u; c.S0 = 73u; goto L_8008281C; }
	c.V0 = 0x45u;
	if (c.S0 == c.V0) { c.V0 = 68u; c.S0 = 70u; goto L_8008281C; }
	c.V0 = 68u;
	if (c.S0 == c.V0) c.S0 = 76u;
	L_8008281C:
	a.WriteU32(c.GP + 820u, c.S0);
	goto L_80082830;
	L_80082824:
	c.A1 = (uint)(short)a.ReadU16(c.GP + 1500u);
	c.A0 = c.S0;
	c.RA = 2148018212u;
func_80082380(c, m);
	L_80082830:
	c.RA = a.ReadU32(c.SP + 20u);
	c.S0 = a.ReadU32(c.SP + 16u);
	c.SP += 24;
	return;
    }

}
