/*
 * Passes its four arguments on to func_800824B4, but only after two gate checks. It runs
 * func_80082B90 first, then stops unless func_80082898 returns zero and the word at GP+820 is all
 * ones. When it goes on, it picks a table address and count from A1's low 16 bits and builds the
 * third argument from A0 and two call results.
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
    public static void func_80082A68(CpuContext c, IMemory m)
    {
PSMemory a = (PSMemory)m;

	c.SP -= 56u;
a.WriteU32(c.SP + 40u, c.S4);
	c.S4 = c.A0;
	a.WriteU32(c.SP + 24u, c.S0);
	c.S0 = c.A1;
	a.WriteU32(c.SP + 44u, c.S5);
	c.S5 = c.A2;
	a.WriteU32(c.SP + 36u, c.S3);
	c.S3 = c.A3;
	a.WriteU32(c.SP + 48u, c.RA);
	a.WriteU32(c.SP + 32u, c.S2);
	a.WriteU32(c.SP + 28u, c.S1);
	c.RA = 2148018844u;
func_80082B90(c, m);
	c.RA = 2148018852u;
func_80082898(c, m);
	if (c.V0 != 0u) { c.V0 = uint.MaxValue; goto L_80082B34; }
	c.V0 = uint.MaxValue;
	c.V1 = a.ReadU32(c.GP + 820u);
	if (c.V1 != c.V0) { c.V0 = c.S0 - 250u; goto L_80082B34; }
	c.V0 = c.S0 - 250u;
	c.V0 &= 65535u;
	// Unsigned test that passes only when A1's low 16 bits are 250 or 251. For 252 the difference
	// is 2, and for 100 it wraps to 65386, so both of those take the second table with count 3.
	c.V0 = c.V0 < 2u ? 1u : 0u;
	if (c.V0 == 0u) goto L_80082B20;
	c.S1 = 5u;
	c.S2 = 2148139008u;
	c.S2 = c.S2 - 25272u;
	goto L_80082B38;
	L_80082B20:
	c.S1 = 5u;
	c.S2 = 2148139008u;
	c.S2 = c.S2 - 25252u;
	c.S1 = 3u;
	L_80082B38:
	c.RA = 2148018928u;
func_8006BBF4(c, m);
	c.S0 = c.V0;
	c.RA = 2148018936u;
func_8006BC4C(c, m);
	// A3 goes to the fifth-argument slot at SP+16. A2 becomes A0 + first result + 3 + the second
	// result's low 16 bits, sign-extended.
	a.WriteU32(c.SP + 16u, c.S3);
	c.S0 = c.S0 + 3u;
	c.S0 = c.S4 + c.S0;
	c.V0 = c.V0 << 16;
	c.V0 = (uint)((int)c.V0 >> 16);
	c.A0 = c.S2;
	c.A1 = c.S1;
	c.A2 = c.S0 + c.V0;
	c.A3 = c.S5;
	c.RA = 2148018976u;
func_800824B4(c, m);
	L_80082B34:
	c.RA = a.ReadU32(c.SP + 48u);
	c.S5 = a.ReadU32(c.SP + 44u);
	c.S4 = a.ReadU32(c.SP + 40u);
	c.S3 = a.ReadU32(c.SP + 36u);
	c.S2 = a.ReadU32(c.SP + 32u);
	c.S1 = a.ReadU32(c.SP + 28u);
	c.S0 = a.ReadU32(c.SP + 24u);
	c.SP += 56;
	return;
    }

}
