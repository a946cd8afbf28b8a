/*
 * Passes A0, sign-extended from its low 16 bits, to func_8007FFE8. It then stores those low 16
 * bits at GP + 1500, the halfword that func_80082764 needs to be nonzero.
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
    public static void func_80082864(CpuContext c, IMemory m)
    {
PSMemory a = (PSMemory)m;

	c.SP -= 24u;
a.WriteU32(c.SP + 16u, c.S0);
	// A0 is kept in S0 because the halfword store happens only after func_8007FFE8 returns.
	c.S0 = c.A0;
	c.A0 = c.A0 << 16;
	a.WriteU32(c.SP + 20u, c.RA);
	c.A0 = (uint)((int)c.A0 >> 16);
	c.RA = 2148018304u;
func_8007FFE8(c, m);
	a.WriteU16(c.GP + 1500u, (ushort)c.S0);
	c.RA = a.ReadU32(c.SP + 20u);
	c.S0 = a.ReadU32(c.SP + 16u);
	c.SP += 24;
	return;
    }

}
