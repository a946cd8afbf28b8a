/*
 * Adjusts a position against a list of objects. A0 points to a record whose halfwords at +18, +22
 * and +26 (X, Y and Z below) are read once, and A1 is an array of A2 object pointers visited in
 * order. An object is used only if its type bits match, its +6 halfword plus 24 is below Y, and
 * func_80013BEC(X, Z, object) returns nonzero. For such an object the nearer of two X edges and of
 * two Z edges is found, and the coordinate closer to its edge is set to that edge plus or minus
 * 20. The word at +28 (X) or +36 (Z) is cleared.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DFBC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Opens a 136-byte frame. S0–S7, FP and RA are saved in its top 40 bytes and restored from
        // the same slots before return, so the caller sees them unchanged.
        c.SP = c.SP - 136u;
        a.WriteU32(c.SP + 108u, c.S3);
        c.S3 = c.A0;
        a.WriteU32(c.SP + 128u, c.FP);
        c.FP = c.A2;
        a.WriteU32(c.SP + 120u, c.S6);
        a.WriteU32(c.SP + 132u, c.RA);
        a.WriteU32(c.SP + 124u, c.S7);
        a.WriteU32(c.SP + 116u, c.S5);
        a.WriteU32(c.SP + 112u, c.S4);
        a.WriteU32(c.SP + 104u, c.S2);
        a.WriteU32(c.SP + 100u, c.S1);
        a.WriteU32(c.SP + 96u, c.S0);
        // X, Y and Z are loaded here as raw 16-bit values. The distance subtractions below use
        // these raw X and Z in S2 and S1; only the sign tests use the sign-extended copies.
        c.S2 = a.ReadU16(c.S3 + 18u);
        c.V0 = a.ReadU16(c.S3 + 22u);
        c.S1 = a.ReadU16(c.S3 + 26u);
        // A count of zero or less skips the loop. The count is compared signed, so a value with
        // the top bit set also means no objects.
        if ((int)(c.FP) <= (int)(0u)) 
        {
            c.S6 = 0u;
        }
        else
        {
            c.S6 = 0u;
            // Y is sign-extended and parked at SP+16 because every saved register is in use, and
            // the height test reloads it from there for each object.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = c.S2 << 16;
            c.S5 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S1 << 16;
            c.S4 = (uint)((int)c.V0 >> 16);
            c.S7 = c.A1;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S0 = a.ReadU32(c.S7);
                c.V0 = a.ReadU16(c.S0 + 2u);
                c.V1 = 896u;
                // Only objects whose +2 halfword masked with 960 equals 896 are considered.
                // func_8004E65C uses the same test to route entries to func_8004EFD8.
                c.V0 = c.V0 & 960u;
                if (c.V0 == c.V1) 
                {
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 6u);
                    c.T2 = a.ReadU32(c.SP + 16u);
                    // Height gate: the object is used only if its signed +6 halfword plus 24 is
                    // strictly less than Y. For example, +6 = -100 gives -76, which passes for Y =
                    // -50 but not for Y = -80.
                    c.V0 = c.V0 + 24u;
                    c.V0 = (uint)((int)c.V0 < (int)c.T2 ? 1 : 0);
                    if (c.V0 == 0u) 
                    {
                        c.A0 = c.S5;
                    }
                    else
                    {
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A2 = c.S0;
                        c.RA = 2147803236u;
                        // func_80013BEC gets signed X, signed Z and the object. A zero result
                        // leaves the position untouched for this object.
                        func_80013BEC(c, m);
                        if (c.V0 != 0u) 
                        {
                            c.A0 = (uint)(short)a.ReadU16(c.S0 + 4u);
                            c.V0 = (uint)(short)a.ReadU16(c.S0 + 20u);
                            // The word at GP+2648 is cleared whenever an object passes all three
                            // checks, before the coordinate is changed.
                            a.WriteU32(c.GP + 2648u, 0u);
                            // The two branches measure against different slots. When the +4 and
                            // +20 halfwords are equal, X is compared with +4 and +12; otherwise X
                            // is compared with +4 and +20. Z is compared with +16 and +32 in both
                            // branches.
                            if (c.A0 != c.V0) 
                            {
                                c.V1 = c.A0;
                            }
                            else
                            {
                                c.V1 = c.A0;
                                // Each if/else pair forms an absolute difference. The sign of
                                // (signed X minus edge) picks the operand order. For example, X =
                                // 100 with edge 80 gives 20, and with edge 150 gives 100 − 150 <
                                // 0, so it takes 150 − 100 = 50.
                                c.V0 = c.S5 - c.A0;
                                if ((int)(c.V0) >= 0) 
                                {
                                    c.A2 = c.S2 - c.V1;
                                }
                                else
                                {
                                    c.A2 = c.S2 - c.V1;
                                    c.A2 = c.V1 - c.S2;
                                }
                                c.V0 = (uint)(short)a.ReadU16(c.S0 + 12u);
                                c.V1 = c.V0;
                                c.V0 = c.S5 - c.V0;
                                if ((int)(c.V0) >= 0) 
                                {
                                    c.A0 = c.S2 - c.V1;
                                }
                                else
                                {
                                    c.A0 = c.S2 - c.V1;
                                    c.A0 = c.V1 - c.S2;
                                }
                                c.V0 = (uint)(short)a.ReadU16(c.S0 + 16u);
                                c.V1 = c.V0;
                                c.V0 = c.S4 - c.V0;
                                if ((int)(c.V0) >= 0) 
                                {
                                    c.A3 = c.S1 - c.V1;
                                }
                                else
                                {
                                    c.A3 = c.S1 - c.V1;
                                    c.A3 = c.V1 - c.S1;
                                }
                                c.V0 = (uint)(short)a.ReadU16(c.S0 + 32u);
                                c.V1 = c.V0;
                                c.V0 = c.S4 - c.V0;
                                if ((int)(c.V0) >= 0) 
                                {
                                    c.A1 = c.S1 - c.V1;
                                }
                                else
                                {
                                    c.A1 = c.S1 - c.V1;
                                    c.A1 = c.V1 - c.S1;
                                }
                                // Distances are compared after sign-extending their low 16 bits,
                                // so only those bits count. The smaller X distance ends in A0. T0
                                // gets the raw +4 halfword if the +4 distance is strictly smaller;
                                // otherwise it gets +12, so a tie goes to +12.
                                c.V1 = c.A2 << 16;
                                c.V1 = (uint)((int)c.V1 >> 16);
                                c.V0 = c.A0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                if (c.V1 != 0u) 
                                {
                                    c.T0 = a.ReadU16(c.S0 + 4u);
                                    c.A0 = c.A2;
                                }
                                else
                                {
                                    c.T0 = a.ReadU16(c.S0 + 12u);
                                }
                                c.V1 = c.A3 << 16;
                                c.V1 = (uint)((int)c.V1 >> 16);
                                c.V0 = c.A1 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                // The smaller Z distance ends in A2. T1 is loaded from +8 when the
                                // +16 distance is strictly smaller, and from +24 otherwise.
                                if (c.V1 == 0u) 
                                {
                                    c.A2 = c.A3;
                                }
                                else
                                {
                                    c.A2 = c.A3;
                                    c.T1 = a.ReadU16(c.S0 + 8u);
                                    c.V1 = c.A0 << 16;
                                    goto L3;
                                }
                                c.T1 = a.ReadU16(c.S0 + 24u);
                                c.A2 = c.A1;
                                goto L1;
                            }
                            // In this branch the Z distances to +16 and +32 go to A2 and A0, and
                            // the X distances to +4 and +20 go to A3 and A1.
                            c.V0 = (uint)(short)a.ReadU16(c.S0 + 16u);
                            c.V1 = c.V0;
                            c.V0 = c.S4 - c.V0;
                            if ((int)(c.V0) >= 0) 
                            {
                                c.A2 = c.S1 - c.V1;
                            }
                            else
                            {
                                c.A2 = c.S1 - c.V1;
                                c.A2 = c.V1 - c.S1;
                            }
                            c.V0 = (uint)(short)a.ReadU16(c.S0 + 32u);
                            c.V1 = c.V0;
                            c.V0 = c.S4 - c.V0;
                            if ((int)(c.V0) >= 0) 
                            {
                                c.A0 = c.S1 - c.V1;
                            }
                            else
                            {
                                c.A0 = c.S1 - c.V1;
                                c.A0 = c.V1 - c.S1;
                            }
                            c.V0 = (uint)(short)a.ReadU16(c.S0 + 4u);
                            c.V1 = c.V0;
                            c.V0 = c.S5 - c.V0;
                            if ((int)(c.V0) >= 0) 
                            {
                                c.A3 = c.S2 - c.V1;
                            }
                            else
                            {
                                c.A3 = c.S2 - c.V1;
                                c.A3 = c.V1 - c.S2;
                            }
                            c.V0 = (uint)(short)a.ReadU16(c.S0 + 20u);
                            c.V1 = c.V0;
                            c.V0 = c.S5 - c.V0;
                            if ((int)(c.V0) >= 0) 
                            {
                                c.A1 = c.S2 - c.V1;
                            }
                            else
                            {
                                c.A1 = c.S2 - c.V1;
                                c.A1 = c.V1 - c.S2;
                            }
                            c.V1 = c.A2 << 16;
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = c.A0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            // The nearer Z edge value goes to T1: +16 on a strict win, else +32.
                            // Its distance is left in A2.
                            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V1 == 0u) 
                            {
                                c.V1 = c.A3 << 16;
                            }
                            else
                            {
                                c.V1 = c.A3 << 16;
                                c.T1 = a.ReadU16(c.S0 + 16u);
                                goto L5;
                            }
                            c.T1 = a.ReadU16(c.S0 + 32u);
                            c.A2 = c.A0;
                            L5:
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = c.A1 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            // The nearer X edge value goes to T0: +4 on a strict win, else +20.
                            // Its distance goes to A0, and both branches then meet at the final
                            // comparison.
                            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V1 == 0u) 
                            {
                                c.A0 = c.A3;
                            }
                            else
                            {
                                c.A0 = c.A3;
                                c.T0 = a.ReadU16(c.S0 + 4u);
                                c.V1 = c.A0 << 16;
                                goto L3;
                            }
                            c.T0 = a.ReadU16(c.S0 + 20u);
                            c.A0 = c.A1;
                            L1:
                            c.V1 = c.A0 << 16;
                            L3:
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = c.A2 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            // X is moved only if the best X distance is strictly smaller than the
                            // best Z distance; a tie moves Z. A0 then points at the word at +16 (X
                            // case) or +24 (Z case), whose upper halfword is that coordinate.
                            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V1 == 0u) 
                            {
                                c.A0 = c.S3 + 16u;
                            }
                            else
                            {
                                c.A0 = c.S3 + 16u;
                                c.V0 = c.T0;
                                // An X move clears +28; the Z path clears +36 instead.
                                a.WriteU32(c.S3 + 28u, 0u);
                                goto L6;
                            }
                            c.A0 = c.S3 + 24u;
                            c.V0 = c.T1;
                            a.WriteU32(c.S3 + 36u, 0u);
                            L6:
                            c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            // If the coordinate is below the edge it becomes edge + 20, otherwise
                            // edge − 20. Example: X = 100, +4 = 80, +20 = 150 and Z distances 40
                            // and 70 give an X distance of 20, which beats 40. Then T0 = 80, and
                            // since 100 is not below 80, X becomes 60.
                            if (c.V1 != 0u) 
                            {
                                c.V0 = c.V0 + 20u;
                            }
                            else
                            {
                                c.V0 = c.V0 - 20u;
                            }
                            // Storing value << 16 as a full word puts the new coordinate in the
                            // upper halfword and zeroes the lower halfword (+16 or +24).
                            c.V0 = c.V0 << 16;
                            a.WriteU32(c.A0, c.V0);
                        }
                    }
                }
                c.S6 = c.S6 + 1u;
                c.V0 = (uint)((int)c.S6 < (int)c.FP ? 1 : 0);
                if (c.V0 == 0u) 
                {
                    break;
                }
                c.S7 = c.S7 + 4u;
            }
            c.S7 = c.S7 + 4u;
        }
        c.RA = a.ReadU32(c.SP + 132u);
        c.FP = a.ReadU32(c.SP + 128u);
        c.S7 = a.ReadU32(c.SP + 124u);
        c.S6 = a.ReadU32(c.SP + 120u);
        c.S5 = a.ReadU32(c.SP + 116u);
        c.S4 = a.ReadU32(c.SP + 112u);
        c.S3 = a.ReadU32(c.SP + 108u);
        c.S2 = a.ReadU32(c.SP + 104u);
        c.S1 = a.ReadU32(c.SP + 100u);
        c.S0 = a.ReadU32(c.SP + 96u);
        c.SP = c.SP + 136u;
    }
}
