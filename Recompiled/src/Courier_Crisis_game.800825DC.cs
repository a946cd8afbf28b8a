/*
 * After func_8007FD1C, calls func_8005C130 with 35, 0, 2048 and the pointer stored at 2148139008 +
 * 5464. It then copies 1164 bytes from that pointer to 2148204544 - 22696. Finally, func_80082864
 * records 140 at GP + 1500, and GP + 816 and GP + 820 are reset to -1, the value func_800826F8 and
 * func_800828BC treat as nothing pending.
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
    public static void func_800825DC(CpuContext c, IMemory m)
    {
var a = (PSMemory)m;

	c.SP = c.SP - 24u;
	a.WriteU32(c.SP + 16u, c.RA);
	c.RA = 2148017644u;
func_8007FD1C(c, m);
	c.A3 = 2148139008u;
	c.A3 = a.ReadU32((c.A3 + 5464u));
	c.A0 = 35u;
	c.A1 = 0u;
	c.A2 = 2048u;
	c.RA = 2148017668u;
func_8005C130(c, m);
	// The call is not relied on to keep A2, so the source pointer is reloaded from memory.
	c.A2 = 2148139008u;
	c.A2 = a.ReadU32((c.A2 + 5464u));
	c.A3 = 2148204544u;
	c.A3 = c.A3 - 22696u;
	// If either address has a low bit set, the Left/Right word path is used, since it works at any
	// alignment. Otherwise the copy uses plain 32-bit accesses.
	c.V0 = c.A2 | c.A3;
	c.V0 = c.V0 & 3u;
	if (c.V0 == 0u) goto L_80082698;
	// T0 marks the end of the 1152 bytes the 16-byte loop covers, which is 72 iterations.
	c.T0 = c.A2 + 1152u;
	L_8008265C:
	Interrupts.Poll(c, m);
	c.V0 = a.ReadWordLeft(c.V0, (c.A2 + 3u));
	c.V0 = a.ReadWordRight(c.V0, (c.A2 + 0u));
	c.V1 = a.ReadWordLeft(c.V1, (c.A2 + 7u));
	c.V1 = a.ReadWordRight(c.V1, (c.A2 + 4u));
	c.A0 = a.ReadWordLeft(c.A0, (c.A2 + 11u));
	c.A0 = a.ReadWordRight(c.A0, (c.A2 + 8u));
	c.A1 = a.ReadWordLeft(c.A1, (c.A2 + 15u));
	c.A1 = a.ReadWordRight(c.A1, (c.A2 + 12u));
	a.WriteWordLeft(c.A3 + 3u, c.V0);
	a.WriteWordRight(c.A3, c.V0);
	a.WriteWordLeft(c.A3 + 7u, c.V1);
	a.WriteWordRight(c.A3 + 4u, c.V1);
	a.WriteWordLeft(c.A3 + 11u, c.A0);
	a.WriteWordRight(c.A3 + 8u, c.A0);
	a.WriteWordLeft(c.A3 + 15u, c.A1);
	a.WriteWordRight(c.A3 + 12u, c.A1);
	c.A2 = c.A2 + 16u;
	// The exit test comes before the destination advances, so A3 ends the loop 16 bytes behind
	// A2's progress.
	if (c.A2 == c.T0) goto L_800826E8;
	c.A3 = c.A3 + 16u;
	goto L_8008265C;
	L_80082698:
	c.T0 = c.A2 + 1152u;
	L_8008269C:
	Interrupts.Poll(c, m);
	c.V0 = a.ReadU32(c.A2);
	c.V1 = a.ReadU32((c.A2 + 4u));
	c.A0 = a.ReadU32((c.A2 + 8u));
	c.A1 = a.ReadU32((c.A2 + 12u));
	a.WriteU32(c.A3, c.V0);
	a.WriteU32(c.A3 + 4u, c.V1);
	a.WriteU32(c.A3 + 8u, c.A0);
	a.WriteU32(c.A3 + 12u, c.A1);
	c.A2 = c.A2 + 16u;
	if (c.A2 == c.T0) goto L_800826E8;
	c.A3 = c.A3 + 16u;
	goto L_8008269C;
	L_800826E8:
	c.A3 = c.A3 + 16u;
	c.V0 = a.ReadWordLeft(c.V0, (c.A2 + 3u));
	c.V0 = a.ReadWordRight(c.V0, (c.A2 + 0u));
	c.V1 = a.ReadWordLeft(c.V1, (c.A2 + 7u));
	c.V1 = a.ReadWordRight(c.V1, (c.A2 + 4u));
	c.A0 = a.ReadWordLeft(c.A0, (c.A2 + 11u));
	c.A0 = a.ReadWordRight(c.A0, (c.A2 + 8u));
	a.WriteWordLeft(c.A3 + 3u, c.V0);
	a.WriteWordRight(c.A3, c.V0);
	a.WriteWordLeft(c.A3 + 7u, c.V1);
	a.WriteWordRight(c.A3 + 4u, c.V1);
	a.WriteWordLeft(c.A3 + 11u, c.A0);
	a.WriteWordRight(c.A3 + 8u, c.A0);
	// 140 is passed as func_80082864's argument.
	c.A0 = 140u;
	c.RA = 2148017884u;
func_80082864(c, m);
	c.V0 = uint.MaxValue;
	a.WriteU32(c.GP + 816u, c.V0);
	a.WriteU32(c.GP + 820u, c.V0);
	c.RA = a.ReadU32((c.SP + 16u));
	c.SP = c.SP + 24u;
	return;
    }

}
