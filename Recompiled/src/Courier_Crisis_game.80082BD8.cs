/*
 * Calls func_80082380 with A0 and a value from func_8007BEAC(255), but only when func_80082898
 * returns zero and the GP+820 word is all ones. For A0 of 84 to 86 the value is passed unchanged;
 * for any other A0 it is scaled to 85 percent first, and in both cases it is sign-extended from 16
 * bits.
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
    public static void func_80082BD8(CpuContext c, IMemory m)
    {
PSMemory a = (PSMemory)m;

	c.SP -= 24u;
a.WriteU32(c.SP + 16u, c.S0);
	a.WriteU32(c.SP + 20u, c.RA);
	c.S0 = c.A0;
	c.RA = 2148019180u;
func_80082898(c, m);
	if (c.V0 != 0u) { c.V0 = uint.MaxValue; goto L_80082C68; }
	c.V0 = uint.MaxValue;
	c.V1 = a.ReadU32(c.GP + 820u);
	if (c.V1 != c.V0) goto L_80082C68;
	c.A0 = 255u;
	c.RA = 2148019212u;
func_8007BEAC(c, m);
	c.V1 = c.V0;
	c.V0 = c.S0 - 84u;
	c.V0 = c.V0 < 3u ? 1u : 0u;
	if (c.V0 != 0u) goto L_80082C58;
	c.A0 = c.S0;
	c.A0 = 1374355456u;
	c.A0 = c.A0 | 34079u;
	c.V1 = c.V1 << 16;
	c.V1 = (uint)((int)c.V1 >> 16);
	c.V0 = c.V1 << 2;
	c.V0 = c.V0 + c.V1;
	c.V1 = c.V0 << 4;
	c.V0 = c.V0 + c.V1;
	// The value is first multiplied by 85 through shifts. Multiplying by 0x51EB851F, shifting the
	// high word right by 5 and subtracting the sign then divides by 100, truncating toward zero:
	// 200 gives 170, and 255 gives 216.
	long info0 = (long)(int)(c.V0) * (long)(int)(c.A0);
	c.LO = (uint)info0;
	c.HI = (uint)(info0 >> 32);
	c.V0 = (uint)((int)c.V0 >> 31);
	c.A2 = c.HI;
	c.V1 = (uint)((int)c.A2 >> 5);
	c.V1 = c.V1 - c.V0;
	c.A0 = c.S0;
	goto L_80082C60;
	L_80082C58:
	c.A0 = c.S0;
	L_80082C60:
	c.A1 = c.V1 << 16;
	c.A1 = (uint)((int)c.A1 >> 16);
	c.RA = 2148019300u;
func_80082380(c, m);
	L_80082C68:
	c.RA = a.ReadU32(c.SP + 20u);
	c.S0 = a.ReadU32(c.SP + 16u);
	c.SP += 24;
	return;
    }

}
