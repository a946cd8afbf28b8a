/*
 * Refreshes a record's entry. When the key at +40 and the halfword at +50 are both nonzero and
 * func_800593E0 finds the key, it copies the entry's halfword at +12 to +50 and returns 1;
 * otherwise it falls back to func_8005A0F4 and returns that function's result.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A20C(CpuContext c, IMemory m)
{

    PSMemory mem=(PSMemory)m;
    c.SP = c.SP - 32;
    mem.WriteU32(c.SP + 24, c.S0);
    c.S0 = c.A0;
    mem.WriteU32(c.SP + 28, c.RA);
    bool cached = false;
    c.A1 = mem.ReadU32(c.S0 + 40);
    if (c.A1 != 0)
    {
        c.V0 = mem.ReadU16(c.S0 + 50);
        if (c.V0 != 0)
        {
            c.A0 = c.SP + 16;
            c.RA = 0x8005A244;
            func_800593E0(c, m);
            // A zero result counts as a miss and triggers the full rebuild below.
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.SP + 16);
                c.V1 = mem.ReadU16(c.V0 + 12);
                c.V0 = 1;
                mem.WriteU16(c.S0 + 50, (ushort)c.V1);
                cached = true;
            }
        }
    }

    if (!cached)
    {
        c.A0 = c.S0;
        c.RA = 0x8005A26C;
        func_8005A0F4(c, m);
    }

    c.RA = mem.ReadU32(c.SP + 28);
    c.S0 = mem.ReadU32(c.SP + 24);
    c.SP = c.SP + 32;
    return;
}
}
