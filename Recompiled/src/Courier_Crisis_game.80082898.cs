/*
 * Calls func_80080030, stores its result at GP + 1480 and returns it unchanged in V0, so callers
 * can test it directly.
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
    public static void func_80082898(CpuContext c, IMemory m)
    {
PSMemory a = (PSMemory)m;

	c.SP -= 24u;
a.WriteU32(c.SP + 16u, c.RA);
	c.RA = 2148018344u;
func_80080030(c, m);
	a.WriteU32(c.GP + 1480u, c.V0);
	c.RA = a.ReadU32(c.SP + 16u);
	c.SP += 24;
	return;
    }

}
