/*
 * Records a contact into the object at A0 from the classification held in the record at A1,
 * choosing by the on-plane count at A1+52 and returning a code in V0. A count of 1 passes the
 * single on-plane vertex to func_80051DE0; a count of 2 passes the two on-plane vertices to
 * func_80051F00. If the callee's result allows it, the target gets a flag, three words copied from
 * A2+4..12, a corner distance and a point. The point is the vertex itself for count 1, or the
 * midpoint of the two vertices for count 2, and success returns 11. A count of 0 returns 0; other
 * counts, or a refusing callee, return 10.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80051858(CpuContext c, IMemory m)
    {
        // Ensure access to the PlayStation memory layout
        PSMemory a = (PSMemory)m;

        // Saves S0 to S3 and RA in a 64-byte frame. From SP+0x10 the frame also holds the argument
        // pointers handed to the callees.
        c.SP = c.SP - 0x40;
        a.WriteU32(c.SP + 0x28, c.S0);
        c.S0 = c.A1;
        a.WriteU32(c.SP + 0x38, c.RA);
        a.WriteU32(c.SP + 0x34, c.S3);
        a.WriteU32(c.SP + 0x30, c.S2);
        a.WriteU32(c.SP + 0x2C, c.S1);
        c.V1 = a.ReadU32(c.S0 + 52);
        c.S1 = c.A0;
        // S3 holds 1, used both for the count comparison and as the flag written to A0+52 on
        // success.
        c.S3 = 1;
        c.S2 = c.A2;
        if (c.V1 == c.S3)
        {
            c.V0 = a.ReadU32(c.S0 + 56);
            c.A1 = a.ReadU32(c.S0);
            c.A0 = c.S1;
            c.A2 = c.S2;
            // The vertex pointer is the base at *A1 plus index*8. It goes to SP+0x10, the stack
            // argument slot after the four register arguments.
            c.V0 = c.V0 << 3;
            c.A1 = c.A1 + c.V0;
            a.WriteU32(c.SP + 0x10, c.A1);
            c.RA = 0x800518D8;
            func_80051DE0(c, m);
            c.V1 = c.V0;
            c.V0 = 12;
            // Only a return of 12 records a contact; any other value gives 10.
            if (c.V1 != c.V0)
            {
                c.V0 = 10;
            }
            else
            {
                // On success, A0+52 is set to 1, A0+16..24 take the three words after the first in
                // the A2 record, and A0+96 takes the listed corner's distance from A1+36+index*4.
                a.WriteU32(c.S1 + 52, c.S3);
                c.V0 = a.ReadU32(c.S2 + 4);
                a.WriteU32(c.S1 + 16, c.V0);
                c.V0 = a.ReadU32(c.S2 + 8);
                a.WriteU32(c.S1 + 20, c.V0);
                c.V0 = a.ReadU32(c.S2 + 12);
                a.WriteU32(c.S1 + 24, c.V0);
                c.V0 = a.ReadU32(c.S0 + 56);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S0;
                c.V0 = a.ReadU32(c.V0 + 36);
                a.WriteU32(c.S1 + 96, c.V0);
                c.V0 = a.ReadU32(c.S0 + 56);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                // The on-plane vertex's x, y and z are copied as raw 16-bit values to A0+88, 90
                // and 92.
                c.V0 = a.ReadU16(c.V0);
                a.WriteU16(c.S1 + 88, (ushort)c.V0);
                c.V0 = a.ReadU32(c.S0 + 56);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = a.ReadU16(c.V0 + 2);
                a.WriteU16(c.S1 + 90, (ushort)c.V0);
                c.V0 = a.ReadU32(c.S0 + 56);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU16(c.V0 + 4);
                c.V0 = 11;
                a.WriteU16(c.S1 + 92, (ushort)c.V1);
            }
        }
        else if (c.V1 == 0)
        {
            // No on-plane corner: returns 0 without touching A0.
            c.V0 = 0;
        }
        else if ((int)c.V1 < 2)
        {
            // Reached only for a negative count, since counts 0 and 1 are handled above.
            c.V0 = 10;
        }
        else
        {
            c.A0 = c.S1;
            c.V0 = 2;
            if (c.V1 != c.V0)
            {
                // Three or more on-plane corners are refused with 10.
                c.V0 = 10;
            }
            else
            {
                // Builds six pointers at SP+0x10..0x24 that alternate between the first listed
                // vertex (index at A1+56) and the second (A1+60). This is the same layout
                // func_80051C60 fills in the straddling case: two point pointers followed by two
                // pairs of edge endpoints.
                c.V0 = a.ReadU32(c.S0 + 56);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.SP + 0x10, c.V1);
                c.V0 = a.ReadU32(c.S0 + 60);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.SP + 0x14, c.V1);
                c.V0 = a.ReadU32(c.S0 + 56);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.SP + 0x18, c.V1);
                c.V0 = a.ReadU32(c.S0 + 60);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.SP + 0x1C, c.V1);
                c.V0 = a.ReadU32(c.S0 + 56);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.SP + 0x20, c.V1);
                c.V0 = a.ReadU32(c.S0 + 60);
                c.V1 = a.ReadU32(c.S0);
                c.A1 = c.SP + 0x10;
                c.A2 = c.S2;
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.SP + 0x24, c.V1);
                c.RA = 0x80051A24;
                func_80051F00(c, m);
                c.V1 = 10;
                // Any return other than 10 records the contact; a return of 10 is passed back
                // unchanged.
                if (c.V0 != c.V1)
                {
                    a.WriteU32(c.S1 + 52, c.S3);
                    c.V0 = a.ReadU32(c.S2 + 4);
                    a.WriteU32(c.S1 + 16, c.V0);
                    c.V0 = a.ReadU32(c.S2 + 8);
                    a.WriteU32(c.S1 + 20, c.V0);
                    c.V0 = a.ReadU32(c.S2 + 12);
                    a.WriteU32(c.S1 + 24, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 56);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = a.ReadU32(c.V0 + 36);
                    a.WriteU32(c.S1 + 96, c.V0);
                    // The distance stored at A0+96 comes from the first listed corner only.
                    c.V0 = a.ReadU32(c.S0 + 56);
                    c.A0 = a.ReadU32(c.S0);
                    c.V1 = a.ReadU32(c.S0 + 60);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)(short)a.ReadU16(c.V0);
                    c.V1 = c.V1 << 3;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = (uint)(short)a.ReadU16(c.V1);
                    // Per-axis midpoint: the two sign-extended coordinates are summed and shifted
                    // right arithmetically. For example, 10 and 21 give 15, while -3 and 0 give -2
                    // because the shift rounds toward negative infinity.
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.S1 + 88, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.S0 + 56);
                    c.A0 = a.ReadU32(c.S0);
                    c.V1 = a.ReadU32(c.S0 + 60);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 2);
                    c.V1 = c.V1 << 3;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 2);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    a.WriteU16(c.S1 + 90, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.S0 + 56);
                    c.A1 = a.ReadU32(c.S0);
                    c.V1 = a.ReadU32(c.S0 + 60);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.A1;
                    c.A0 = (uint)(short)a.ReadU16(c.V0 + 4);
                    c.V1 = c.V1 << 3;
                    c.V1 = c.V1 + c.A1;
                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 4);
                    c.V0 = 11;
                    c.A0 = c.A0 + c.V1;
                    c.A0 = (uint)((int)c.A0 >> 1);
                    a.WriteU16(c.S1 + 92, (ushort)c.A0);
                }
            }
        }

        // Restores the saved registers; the result code stays in V0.
        c.RA = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2C);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP = c.SP + 0x40;
    }
}
