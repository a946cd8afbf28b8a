/*
 * Computes, for each of four 8-byte vertex records, a fixed-point signed distance from a reference
 * point along a direction, and stores the four results in consecutive words. A0 points at a record
 * whose first word holds the vertex array base; that record receives the results at offsets 36,
 * 40, 44 and 48. A1 points at three signed 16-bit reference coordinates, and A2 points at three
 * 32-bit factors. Each result is the sum of three per-axis products, each shifted right by 16, so
 * factors in 16.16 form give results in the vertices' own units.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800515A8(CpuContext c, IMemory m)
    {
        // Ensure access to the PlayStation memory layout
        PSMemory a = (PSMemory)m;

        // Reserves 16 bytes of stack, used only as scratch for the per-axis differences below; T1
        // walks the output slot while A3 counts vertices 0 to 3.
        c.SP = c.SP - 0x10;
        c.T0 = c.A0;
        c.T2 = c.A1;
        c.A3 = 0;
        c.T1 = c.T0;
        while (true)
        {
            Interrupts.Poll(c, m);

            c.V0 = a.ReadU32(c.T0);
            // Vertex records are 8 bytes apart (x, y, z as signed 16-bit values plus padding), so
            // index 2 gives offset 16.
            c.V1 = c.A3 << 3;
            c.V0 = c.V1 + c.V0;
            c.A1 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.T2);
            c.A1 = c.A1 - c.V0;
            a.WriteU32(c.SP, c.A1);

            c.V0 = a.ReadU32(c.T0);
            c.V0 = c.V1 + c.V0;
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 2);
            c.V0 = (uint)(short)a.ReadU16(c.T2 + 2);
            c.A0 = c.A0 - c.V0;
            a.WriteU32(c.SP + 4, c.A0);

            c.V0 = a.ReadU32(c.T0);
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 4);
            c.V0 = (uint)(short)a.ReadU16(c.T2 + 4);
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.SP + 8, c.V1);

            c.V0 = a.ReadU32(c.A2);
            // Only the low 32 bits of each 64-bit product are kept in LO and then shifted, so a
            // product wider than 32 bits wraps before the shift.
            long productX = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)productX;
            c.HI = (uint)(productX >> 32);
            c.V0 = a.ReadU32(c.A2 + 4);
            c.A1 = c.LO;
            long productY = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)productY;
            c.HI = (uint)(productY >> 32);
            c.V0 = a.ReadU32(c.A2 + 8);
            c.T4 = c.LO;
            long productZ = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)productZ;
            c.HI = (uint)(productZ >> 32);

            c.A3 = c.A3 + 1;
            // Example: dx=0x100 with factor 0x10000 gives 0x1000000, which shifts to 0x100. Each
            // term is shifted on its own before the sum, so each rounds toward negative infinity
            // separately.
            c.V1 = (uint)((int)c.A1 >> 16);
            c.V0 = (uint)((int)c.T4 >> 16);
            c.V1 = c.V1 + c.V0;
            c.A0 = c.LO;
            c.V0 = (uint)((int)c.A0 >> 16);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.T1 + 36u, c.V1);
            c.V0 = (uint)(((int)c.A3 < 4) ? 1 : 0);
            if (c.V0 == 0) break;
            c.T1 = c.T1 + 4;
        }
        c.T1 = c.T1 + 4;
        c.SP = c.SP + 0x10;
    }
}
