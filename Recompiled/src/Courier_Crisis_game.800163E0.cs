/*
 * Computes a surface normal from three points given as 16-bit signed x,y,z triples eight bytes
 * apart at A1. It forms two edge vectors relative to the first point and scales each by 16. It
 * passes them to OuterProduct12 and VectorNormal, which write the result to the three-word vector
 * at A0. If x, y and z all come out zero, y is set to -4096 (0xFFFFF000).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800163E0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // An 80-byte frame holds two edge vectors at SP+16 and SP+32, their product at SP+48, and
        // the saved RA, S1 and S0.
        c.SP = c.SP - 80u;
        a.WriteU32(c.SP + 72u, c.RA);
        a.WriteU32(c.SP + 68u, c.S1);
        a.WriteU32(c.SP + 64u, c.S0);
        // Sign-extending each 16-bit coordinate keeps negative differences correct. For example, x
        // values 10 and 13 give (13-10)<<4 = 48.
        c.V0 = (uint)(short)(a.ReadU16(c.A1 + 8u));
        c.V1 = (uint)(short)(a.ReadU16(c.A1));
        c.V0 = c.V0 - c.V1;
        c.V0 = unchecked(c.V0 << 4);
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = (uint)(short)(a.ReadU16(c.A1 + 10u));
        c.V1 = (uint)(short)(a.ReadU16(c.A1 + 2u));
        c.V0 = c.V0 - c.V1;
        c.V0 = unchecked(c.V0 << 4);
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = (uint)(short)(a.ReadU16(c.A1 + 12u));
        c.V1 = (uint)(short)(a.ReadU16(c.A1 + 4u));
        c.V0 = c.V0 - c.V1;
        c.V0 = unchecked(c.V0 << 4);
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = (uint)(short)(a.ReadU16(c.A1 + 16u));
        c.V1 = (uint)(short)(a.ReadU16(c.A1));
        c.V0 = c.V0 - c.V1;
        c.V0 = unchecked(c.V0 << 4);
        a.WriteU32(c.SP + 32u, c.V0);
        c.V0 = (uint)(short)(a.ReadU16(c.A1 + 18u));
        c.V1 = (uint)(short)(a.ReadU16(c.A1 + 2u));
        // S1 keeps the output pointer because A0 is reused for the first edge vector.
        c.S1 = c.A0;
        c.A0 = c.SP + 16u;
        c.V0 = c.V0 - c.V1;
        c.V0 = unchecked(c.V0 << 4);
        a.WriteU32(c.SP + 36u, c.V0);
        c.V0 = (uint)(short)(a.ReadU16(c.A1 + 20u));
        c.V1 = (uint)(short)(a.ReadU16(c.A1 + 4u));
        c.S0 = c.SP + 48u;
        c.A2 = c.S0;
        c.A1 = c.SP + 32u;
        c.V0 = c.V0 - c.V1;
        c.V0 = unchecked(c.V0 << 4);
        a.WriteU32(c.SP + 40u, c.V0);
        c.RA = 2147574928u;
        OuterProduct12(c, m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 2147574940u;
        // VectorNormal takes the product at SP+48 and writes it to the output pointer.
        VectorNormal(c, m);
        c.V0 = a.ReadU32(c.S1 + 4u);
        // Only when x, y and z are all zero is y overwritten, so a degenerate normal never stays
        // all zero.
        if (c.V0 == 0u) {
            c.V0 = a.ReadU32(c.S1);
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.S1 + 8u);
                if (c.V0 != 0u) {
                    c.V0 = 4294963200u;
                }
                else {
                    c.V0 = 4294963200u;
                    a.WriteU32(c.S1 + 4u, c.V0);
                }
            }
        }
        // Saved registers are restored before the frame is released.
        c.RA = a.ReadU32(c.SP + 72u);
        c.S1 = a.ReadU32(c.SP + 68u);
        c.S0 = a.ReadU32(c.SP + 64u);
        c.SP = c.SP + 80u;
    }
}
