/*
 * Acts only when func_80082898 returns a nonzero status, then passes a sign-extended 16-bit value
 * to func_8007FFE8. If the word at GP + 1484 is set, that value comes from func_80082304's result
 * fed through func_8007BEAC. Otherwise it is the halfword at GP + 1488.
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
    public static void func_80082568(CpuContext c, IMemory m)
    {
PSMemory a = (PSMemory)m;

	c.SP -= 32u;
a.WriteU32(c.SP + 24u, c.RA);
	c.RA = 2148017528u;
func_80082898(c, m);
	if (c.V0 == 0u) goto L_800825D0;
	c.V0 = a.ReadU32(c.GP + 1484u);
	if (c.V0 == 0u) goto L_800825C0;
	c.A0 = a.ReadU32(c.GP + 1492u);
	c.A1 = a.ReadU32(c.GP + 1496u);
	// The words at GP + 1492 and GP + 1496 go into the outgoing stack-argument slots before
	// func_80082304 is called.
	a.WriteU32(c.SP + 16u, c.A0);
	a.WriteU32(c.SP + 20u, c.A1);
	c.RA = 2148017572u;
func_80082304(c, m);
	// Shifting left 16 and then arithmetic right 16 sign-extends the low half. For example,
	// 0x0001FFFE becomes -2.
	c.V0 = c.V0 << 16;
	c.A0 = (uint)((int)c.V0 >> 16);
	c.RA = 2148017584u;
func_8007BEAC(c, m);
	c.A0 = c.V0 << 16;
	goto L_800825C8;
	L_800825C0:
	c.V0 = a.ReadU16(c.GP + 1488u);
	// Both branches leave the value in the upper half of A0, so the sign extension at L_800825C8
	// serves both.
	c.A0 = c.V0 << 16;
	L_800825C8:
	c.A0 = (uint)((int)c.A0 >> 16);
	c.RA = 2148017612u;
func_8007FFE8(c, m);
	L_800825D0:
	c.RA = a.ReadU32(c.SP + 24u);
	c.SP += 32;
	return;
    }

}
