/*
 * Advances one object by a step multiplier and returns 1 in V0, or returns 0 with nothing changed
 * when bit 4 of its word at +88 is set. The two rate words at +8 and +12 are first increased by
 * the sums of the words at +16/+24 and +20/+28, each scaled by the multiplier. Two helpers then
 * give S2 and S1, and S2 is compared against the word at +44. Depending on that comparison, the
 * rates are rebuilt from a per-type table, capped, or left alone. func_8003CEA4 then moves the
 * object when either S1 or S2 is nonzero, and flag bits at +60 are cleared afterwards.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003C960(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.SP -= 40;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        memory.WriteU32(c.SP + 36, c.RA);
        memory.WriteU32(c.SP + 32, c.S4);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 20, c.S1);
        // With bit 4 of +88 set, the whole update is skipped and V0 is 0.
        c.V0 = memory.ReadU32(c.S0 + 88);
        c.S4 = c.A1;
        c.V0 = c.V0 & 4;
        if(c.V0 != 0) {
            c.S3 = c.A2;
            c.V0 = 0;
        } else {
            c.S3 = c.A2;
            c.V0 = memory.ReadU32(c.S0 + 24);
            c.V1 = memory.ReadU32(c.S0 + 16);
            c.V0 = c.V0 + c.V1;
            // Only the low 32 bits of each product are kept. For example, +24 = 3, +16 = 2 and a
            // multiplier of 4 add 20 to the word at +8.
            long deltaX = (long)(int)c.V0 * (int)c.S3;
            c.LO = (uint)deltaX;
            c.HI = (uint)(deltaX >> 32);
            c.V0 = memory.ReadU32(c.S0 + 28);
            c.V1 = memory.ReadU32(c.S0 + 20);
            c.A1 = c.LO;
            c.V0 = c.V0 + c.V1;
            long deltaY = (long)(int)c.V0 * (int)c.S3;
            c.LO = (uint)deltaY;
            c.HI = (uint)(deltaY >> 32);
            c.V0 = memory.ReadU32(c.S0 + 8);
            c.V1 = memory.ReadU32(c.S0 + 12);
            c.V0 = c.V0 + c.A1;
            memory.WriteU32(c.S0 + 8, c.V0);
            c.T0 = c.LO;
            c.V1 = c.V1 + c.T0;
            memory.WriteU32(c.S0 + 12, c.V1);
            c.RA = 0x8003C9E0;
            // A0 still holds the object here. The first helper's result goes to S2 and the
            // second's to S1, and both steer every later branch.
            func_8003E218(c, m);
            c.S2 = c.V0;
            c.A0 = c.S0;
            c.RA = 0x8003C9EC;
            func_8003E2B0(c, m);
            c.V1 = memory.ReadU32(c.S0 + 44);
            c.S1 = c.V0;
            c.V0 = (uint)((int)c.V1 < (int)c.S2 ? 1 : 0);
            bool rescale = true;
            // The rescale branch is taken when S2 is above the word at +44 while S1 is
            // non-negative, or when S2 is below it while S1 is negative. In all other cases, A1 is
            // loaded with 0x1D0000 for the cap test.
            if(c.V0 == 0 || (int)c.S1 < 0) {
                c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
                c.A1 = 0x1D0000;
                rescale = c.V0 != 0 && (int)c.S1 < 0;
            }
            if(rescale) {
                // The byte at +36 selects a 4-byte entry in the table at 0x80097574, holding two
                // signed halfwords. The rates become those halfwords times the word at +44, and
                // the four increment words are cleared.
                c.V0 = memory.ReadU8(c.S0 + 36);
                memory.WriteU32(c.S0 + 20, 0);
                memory.WriteU32(c.S0 + 16, 0);
                memory.WriteU32(c.S0 + 28, 0);
                memory.WriteU32(c.S0 + 24, 0);
                c.V0 = c.V0 << 2;
                c.At = 0x80090000;
                c.At = c.At + c.V0;
                c.V1 = (uint)(short)memory.ReadU16(c.At + 0x7574);
                c.V0 = memory.ReadU32(c.S0 + 44);
                long scaledX = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)scaledX;
                c.HI = (uint)(scaledX >> 32);
                c.V0 = memory.ReadU8(c.S0 + 36);
                c.V0 = c.V0 << 2;
                c.A3 = c.LO;
                memory.WriteU32(c.S0 + 8, c.A3);
                c.At = 0x80090000;
                c.At = c.At + c.V0;
                c.V1 = (uint)(short)memory.ReadU16(c.At + 0x7576);
                c.V0 = memory.ReadU32(c.S0 + 44);
                long scaledY = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)scaledY;
                c.HI = (uint)(scaledY >> 32);
                c.S2 = memory.ReadU32(c.S0 + 44);
                c.S1 = 0;
                c.A3 = c.LO;
                memory.WriteU32(c.S0 + 12, c.A3);
                // When the word at +44 is zero, the rates are also zero, and func_8003E91C is
                // called for the object.
                if(c.S2 == 0) {
                    c.A0 = c.S0;
                    c.RA = 0x8003CA94;
                    func_8003E91C(c, m);
                }
                // A1 holds 0x1D0000 on every path that reaches the cap test below.
                c.A1 = 0x1D0000;
            }
            // The shifts and adds compute v*29<<16, which is v*0x1D0000. This matches the rescale
            // branch with +44 held at the cap. For example, a table value of 2 gives 0x3A0000.
            c.V0 = (uint)((int)c.A1 < (int)c.S2 ? 1 : 0);
            if(c.V0 != 0) {
                c.V0 = memory.ReadU8(c.S0 + 36);
                c.A0 = memory.ReadU8(c.S0 + 36);
                c.V0 = c.V0 << 2;
                c.At = 0x80090000;
                c.At = c.At + c.V0;
                c.V1 = (uint)(short)memory.ReadU16(c.At + 0x7574);
                c.A0 = c.A0 << 2;
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                memory.WriteU32(c.S0 + 8, c.V0);
                c.At = 0x80090000;
                c.At = c.At + c.A0;
                c.V1 = (uint)(short)memory.ReadU16(c.At + 0x7576);
                c.S2 = 0x1D0000;
                c.S1 = 0;
                memory.WriteU32(c.S0 + 20, 0);
                memory.WriteU32(c.S0 + 16, 0);
                memory.WriteU32(c.S0 + 28, 0);
                memory.WriteU32(c.S0 + 24, 0);
                memory.WriteU32(c.S0 + 44, c.A1);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                memory.WriteU32(c.S0 + 12, c.V0);
            }
            c.A0 = c.S0;
            c.RA = 0x8003CB20;
            // A nonzero result from func_8003F748 calls func_8003E91C and zeroes S1, while S2 is
            // kept.
            func_8003F748(c, m);
            if(c.V0 != 0) {
                c.A0 = c.S0;
                c.RA = 0x8003CB30;
                func_8003E91C(c, m);
                c.S1 = 0;
            }
            // func_8003E91C is also called when both values are zero and bit 256 of +88 is set.
            if(c.S1 == 0 && c.S2 == 0) {
                c.V0 = memory.ReadU32(c.S0 + 88);
                c.V0 = c.V0 & 256;
                if(c.V0 != 0) {
                    c.A0 = c.S0;
                    c.RA = 0x8003CB60;
                    func_8003E91C(c, m);
                }
            }
            if(c.S1 != 0 || c.S2 != 0) {
                c.A0 = c.S0;
                c.A1 = c.S4;
                c.A2 = c.S3;
                c.RA = 0x8003CB80;
                // The object, the caller's original A1 and the multiplier are passed on, so the
                // move uses the rates as fixed above.
                func_8003CEA4(c, m);
            }
            c.V0 = memory.ReadU32(c.S0 + 60);
            c.V0 = c.V0 & 24;
            if(c.V0 != 0) {
                // Bits 0x10 and 0x08 of +60 are cleared together, but only if one of them was set
                // and S1 is positive or both values are zero.
                if((c.S2 == 0 && c.S1 == 0) || (int)c.S1 > 0) {
                    c.V0 = memory.ReadU32(c.S0 + 60);
                    c.V1 = 0xFFFFFFEF;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = 0xFFFFFFF7;
                    c.V0 = c.V0 & c.V1;
                    memory.WriteU32(c.S0 + 60, c.V0);
                }
            }
            c.V0 = 1;
        }
        c.RA = memory.ReadU32(c.SP + 36);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
}
public static partial class Courier_Crisis_game {
    /// <summary>
    /// Scales the object's rate words at +8 and +12 by the multiplier in A2, keeping the low 32
    /// bits of each product. It passes them as the x and y offsets in A2 and A3 to func_8003CBF4,
    /// along with the object in A0 and the unchanged A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CEA4(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.SP -= 24;
        memory.WriteU32(c.SP + 16, c.RA);
        c.V0 = memory.ReadU32(c.A0 + 8);
        c.A3 = c.A2;
        long offsetX = (long)(int)c.V0 * (int)c.A3;
        c.LO = (uint)offsetX;
        c.HI = (uint)(offsetX >> 32);
        c.V0 = memory.ReadU32(c.A0 + 12);
        c.A2 = c.LO;
        long offsetY = (long)(int)c.V0 * (int)c.A3;
        c.LO = (uint)offsetY;
        c.HI = (uint)(offsetY >> 32);
        c.A3 = c.LO;
        c.RA = 0x8003CED8;
        func_8003CBF4(c, m);
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
