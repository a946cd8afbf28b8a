/*
 * Refreshes the status at GP + 1480 through func_80082898. When the status is zero and GP + 820
 * holds a pending value, the value is dropped if func_80063648 returns nonzero; otherwise it is
 * handed to func_80082764. GP + 820 then returns to -1. Every path ends with func_80082568, then
 * func_8007FF54.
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
    public static void func_800826F8(CpuContext c, IMemory m)
    {
PSMemory a = (PSMemory)m;

	c.SP -= 24u;
a.WriteU32(c.SP + 20u, c.RA);
	a.WriteU32(c.SP + 16u, c.S0);
	c.RA = 2148017928u;
func_80082898(c, m);
	if (c.V0 != 0u) goto L_800827AC;
	c.S0 = uint.MaxValue;
	c.V0 = a.ReadU32(c.GP + 820u);
	if (c.V0 == c.S0) goto L_80082740;
	c.RA = 2148017960u;
func_80063648(c, m);
	if (c.V0 != 0u) goto L_800827B0;
	c.A0 = a.ReadU32(c.GP + 820u);
	c.RA = 2148017980u;
func_80082764(c, m);
	goto L_800827B0;
	L_800827AC:
	c.S0 = uint.MaxValue;
	goto L_80082740;
	L_800827B0:
	a.WriteU32(c.GP + 820u, c.S0);
	L_80082740:
	c.RA = 2148017992u;
func_80082568(c, m);
	c.RA = 2148018000u;
func_8007FF54(c, m);
	c.RA = a.ReadU32(c.SP + 20u);
	c.S0 = a.ReadU32(c.SP + 16u);
	c.SP += 24;
	return;
    }

}
