/*
 * Gate with the same logic as func_80082B48: func_80082838 runs only if func_80082898 returns
 * nonzero and the GP+816 word is 93 to 123.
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
    public static void func_80082B90(CpuContext c, IMemory m)
    {
PSMemory a = (PSMemory)m;

	c.SP -= 24u;
a.WriteU32(c.SP + 16u, c.RA);
	c.RA = 2148019104u;
func_80082898(c, m);
	if (c.V0 == 0u) goto L_80082BC0;
	c.V0 = a.ReadU32(c.GP + 816u);
	c.V0 = c.V0 - 93u;
	// Subtracting 93 and comparing unsigned against 31 covers both range ends in one test, since
	// any value below 93 wraps.
	c.V0 = c.V0 < 31u ? 1u : 0u;
	if (c.V0 == 0u) goto L_80082BC0;
	c.RA = 2148019144u;
func_80082838(c, m);
	L_80082BC0:
	c.RA = a.ReadU32(c.SP + 16u);
	c.SP += 24;
	return;
    }

}
