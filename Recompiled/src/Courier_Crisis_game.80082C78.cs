/*
 * Draws from the generator in func_80084E2C, reduces its low 16 bits modulo 3, and passes 84, 85
 * or 86 as A0 to func_80082BD8.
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
    public static void func_80082C78(CpuContext c, IMemory m)
    {
PSMemory a = (PSMemory)m;

	c.SP -= 24u;
a.WriteU32(c.SP + 16u, c.RA);
	c.RA = 2148019336u;
func_80084E2C(c, m);
	c.V0 &= 65535u;
	c.V1 = 2863267840u;
	c.V1 = c.V1 | 43691u;
	// Multiplying by 0xAAAAAAAB and shifting the high word right by 1 divides by 3. For 7 the
	// quotient is 2 and the remainder 1, giving 85.
	ulong info0 = (ulong)(c.V0) * (ulong)(c.V1);
	c.LO = (uint)info0;
	c.HI = (uint)(info0 >> 32);
	c.A1 = c.HI;
	c.A0 = c.A1 >> 1;
	c.V1 = c.A0 << 1;
	c.V1 = c.V1 + c.A0;
	c.V0 = c.V0 - c.V1;
	c.V0 &= 65535u;
	c.A0 = c.V0 + 84u;
	c.RA = 2148019384u;
func_80082BD8(c, m);
	c.RA = a.ReadU32(c.SP + 16u);
	c.SP += 24;
	return;
    }

}
