/*
 * Advances per-object state records held in memory through the CPU context's registers and an
 * SP-based stack frame, saving the callee-kept registers and RA on entry and restoring them on
 * return. Each of the two main routines first runs a ready check on a record: bit 0 of the flags
 * at +0x10, an accumulator at +0x18 against a limit at +0x30, and the sign of the word at +0x2C.
 * When the check passes, an apply step runs, but only once the global word at 0x800A13DC has moved
 * on from the stamp at +0x14. The apply step builds arguments for func_8006E1F4 and related calls
 * and may update the flag byte at +0x21 of the A1 argument. func_800718E0 fills a record at these
 * same offsets, and the small wrappers call func_80071530 with A3 set to 0, 1 or 2.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    /// <summary>
    /// Keeps A0 in S2, A1 in S3 and the record pointer A2 in S0. The ready and apply helpers share
    /// these through the context, so the frame saves S0–S3 first and restores them after apply.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071530(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The 0x40-byte frame holds the saved registers at +0x28..+0x38, apply's three-word vector
        // at +0x18..+0x20 and the outgoing fifth argument at +0x10.
        c.SP -= 0x40u;
        mem.WriteU32(c.SP + 0x28u, c.S0);
        c.S0 = c.A2;
        mem.WriteU32(c.SP + 0x38u, c.RA);
        mem.WriteU32(c.SP + 0x34u, c.S3);
        mem.WriteU32(c.SP + 0x30u, c.S2);
        mem.WriteU32(c.SP + 0x2Cu, c.S1);
        c.V0 = mem.ReadU32(c.S0 + 0x10u);
        c.S2 = c.A0;
        c.S3 = c.A1;
        // V0 carries bit 0 of the record flags into the ready check, which branches on it first.
        c.V0 &= 1u;
        if (func_80071530_ready(c, m)) {
            func_80071530_apply(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 0x38u);
        c.S3 = mem.ReadU32(c.SP + 0x34u);
        c.S2 = mem.ReadU32(c.SP + 0x30u);
        c.S1 = mem.ReadU32(c.SP + 0x2Cu);
        c.S0 = mem.ReadU32(c.SP + 0x28u);
        c.SP += 0x40u;
    }

    /// <summary>
    /// Returns true when apply should run. With bit 0 clear it goes straight to the +0x2C test.
    /// With bit 0 set it refuses once the accumulator's magnitude exceeds the limit, then adds a
    /// step and checks again.
    /// </summary>
    private static bool func_80071530_ready(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        if (c.V0 == 0u) {
            c.S1 = c.A3;
        }
        else {
            c.S1 = c.A3;
            c.A0 = mem.ReadU32(c.S0 + 0x18u);
            c.V0 = mem.ReadU32(c.S0 + 0x30u);
            // V1 becomes the accumulator's absolute value; a smaller signed limit returns false
            // before anything is written.
            if ((int)c.A0 >= 0) {
                c.V1 = c.A0;
            }
            else {
                c.V1 = c.A0;
                c.V1 = 0u - c.V1;
            }
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) return false;
            // The step is the magnitude of the signed half at +0x28 times the global word at
            // 0x800A1954, divided by 64 rounding toward zero (the +63 bias before the arithmetic
            // shift). For example, half −128 with factor 4 gives 128*4 = 512, and 512>>6 = 8 is
            // added.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x28u);
            c.V1 = 0x800A0000u;
            c.V1 = mem.ReadU32(c.V1 + 0x1954u);
            if ((int)c.V0 < 0) {
                c.V0 = 0u - c.V0;
            }
            long temp_6494 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)temp_6494;
            c.HI = (uint)(temp_6494 >> 32);
            c.V0 = c.LO;
            if ((int)c.V0 < 0) {
                c.V0 += 0x3Fu;
            }
            c.V1 = mem.ReadU32(c.S0 + 0x30u);
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V0 = c.A0 + c.V0;
            // The new accumulator is stored before the second limit check, so a call that then
            // returns false has still advanced it.
            mem.WriteU32(c.S0 + 0x18u, c.V0);
            if ((int)c.V0 < 0) {
                c.V0 = 0u - c.V0;
            }
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 != 0u) return false;
            // Bit 0 is read again from memory; a non-negative word at +0x2C then means ready
            // without consulting the table.
            c.V0 = mem.ReadU32(c.S0 + 0x10u);
            c.V0 &= 1u;
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU32(c.S0 + 0x2Cu);
                if ((int)c.V0 >= 0) return true;
            }
        }
        // A negative +0x2C is negated, and its low byte indexes the byte table at 0x800E8E08
        // (0x800F0000 − 0x71F8); a nonzero entry means ready. For example, −5 reads entry 5.
        c.V0 = mem.ReadU32(c.S0 + 0x2Cu);
        if ((int)c.V0 < 0) {
            c.V0 = 0u - c.V0;
        }
        else {
            c.V0 = 0u - c.V0;
            // For a non-negative +0x2C, func_80013BAC gets the signed halves at A0+4 and A0+8 plus
            // the global halves at 0x800BF876 and 0x800BF87E. Ready is true when its V0 is below
            // the +0x2C word in an unsigned compare, and false when that word is still
            // non-negative.
            c.A0 = (uint)(short)mem.ReadU16(c.S2 + 0x4u);
            c.A1 = (uint)(short)mem.ReadU16(c.S2 + 0x8u);
            c.A2 = 0x800C0000u;
            c.A2 = (uint)(short)mem.ReadU16(c.A2 - 0x78Au);
            c.A3 = 0x800C0000u;
            c.A3 = (uint)(short)mem.ReadU16(c.A3 - 0x782u);
            c.RA = 0x8007162Cu;
            func_80013BAC(c, m);
            c.V1 = mem.ReadU32(c.S0 + 0x2Cu);
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u) return true;
            if ((int)c.V1 >= 0) return false;
            c.V0 = mem.ReadU32(c.S0 + 0x2Cu);
            c.V0 = 0u - c.V0;
        }
        // Only the low 8 bits index the table, so larger values wrap; for example, 0x105 reads
        // entry 5.
        c.V0 &= 0xFFu;
        c.At = 0x800F0000u;
        c.At += c.V0;
        c.V0 = mem.ReadU8(c.At - 0x71F8u);
        return c.V0 != 0u;
    }

    /// <summary>
    /// Sets bit 0 of the flags, then continues only if the global word minus the stamp at +0x14 is
    /// non-negative or below −0x10000. A difference from −0x10000 to −1 returns with only the flags
    /// written.
    /// </summary>
    private static void func_80071530_apply(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.S0 + 0x10u);
        c.A0 = 0x800A0000u;
        c.A0 = mem.ReadU32(c.A0 + 0x13DCu);
        c.V1 = mem.ReadU32(c.S0 + 0x14u);
        c.V0 |= 1u;
        c.A0 -= c.V1;
        if ((int)c.A0 >= 0) {
            mem.WriteU32(c.S0 + 0x10u, c.V0);
        }
        else {
            mem.WriteU32(c.S0 + 0x10u, c.V0);
            c.V0 = 0xFFFF0000u;
            // 0xFFFF0000 is −65536 as a signed word; a difference of −70000 continues, while −100
            // returns.
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) return;
        }
        c.V0 = 0x800A0000u;
        c.V0 = mem.ReadU32(c.V0 + 0x13DCu);
        // Stamping +0x14 with the current global value makes the next call measure from this one.
        mem.WriteU32(c.S0 + 0x14u, c.V0);
        c.V0 = 1u;
        // Builds a zeroed three-word vector and fills one component chosen by S1: 0 gives +0x18, 1
        // gives +0x1C and 2 gives +0x20. That component is the word at +0x28 divided by 64 toward
        // zero, and any other S1 leaves all three zero. For example, S1 = 1 with 640 gives (0, 10,
        // 0), and −100 gives −1, not −2.
        mem.WriteU32(c.SP + 0x18u, 0u);
        mem.WriteU32(c.SP + 0x1Cu, 0u);
        if (c.S1 == c.V0) {
            mem.WriteU32(c.SP + 0x20u, 0u);
            c.V0 = mem.ReadU32(c.S0 + 0x28u);
            if ((int)c.V0 < 0) {
                c.V0 += 0x3Fu;
            }
            c.V0 = (uint)((int)c.V0 >> 6);
            mem.WriteU32(c.SP + 0x1Cu, c.V0);
        }
        else {
            mem.WriteU32(c.SP + 0x20u, 0u);
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if (c.V0 != 0u) {
                if (c.S1 == 0u) {
                    c.V0 = mem.ReadU32(c.S0 + 0x28u);
                    if ((int)c.V0 < 0) {
                        c.V0 += 0x3Fu;
                    }
                    c.V0 = (uint)((int)c.V0 >> 6);
                    mem.WriteU32(c.SP + 0x18u, c.V0);
                }
            }
            else {
                c.V0 = 2u;
                if (c.S1 == c.V0) {
                    c.V0 = mem.ReadU32(c.S0 + 0x28u);
                    if ((int)c.V0 < 0) {
                        c.V0 += 0x3Fu;
                    }
                    c.V0 = (uint)((int)c.V0 >> 6);
                    mem.WriteU32(c.SP + 0x20u, c.V0);
                }
            }
        }
        // Each component is multiplied by the global factor at 0x800A1954 into A1–A3, keeping only
        // the low 32 bits. func_8006E1F4 is then called with A0 = S3 and with S2 at SP+0x10 as the
        // fifth argument.
        c.A1 = mem.ReadU32(c.SP + 0x18u);
        c.V0 = 0x800A0000u;
        c.V0 = mem.ReadU32(c.V0 + 0x1954u);
        long temp_6534 = (long)(int)c.A1 * (long)(int)c.V0;
        c.LO = (uint)temp_6534;
        c.HI = (uint)(temp_6534 >> 32);
        c.A2 = mem.ReadU32(c.SP + 0x1Cu);
        c.A1 = c.LO;
        long temp_651C = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)temp_651C;
        c.HI = (uint)(temp_651C >> 32);
        c.A3 = mem.ReadU32(c.SP + 0x20u);
        c.A2 = c.LO;
        long temp_6504 = (long)(int)c.A3 * (long)(int)c.V0;
        c.LO = (uint)temp_6504;
        c.HI = (uint)(temp_6504 >> 32);
        c.A0 = c.S3;
        c.A3 = c.LO;
        mem.WriteU32(c.SP + 0x10u, c.S2);
        c.RA = 0x8007179Cu;
        func_8006E1F4(c, m);
        c.V1 = mem.ReadU8(c.S3 + 0x21u);
        // S0 now holds func_8006E1F4's result; the record pointer is not used again.
        c.S0 = c.V0;
        // In the flag byte at S3+0x21, when bit 0x40 is clear and 0x10 is set, 0x10 is cleared and
        // 0x60 set. func_8002B378 then gets the old word at S2+0x2C, which is replaced by the new
        // result; otherwise nothing is written.
        c.V0 = c.V1 & 0x40u;
        if (c.V0 != 0u) {
            c.V0 = c.V1 & 0x10u;
        }
        else {
            c.V0 = c.V1 & 0x10u;
            if (c.V0 == 0u) {
                c.V0 = c.V1 & 0xEFu;
            }
            else {
                c.V0 = c.V1 & 0xEFu;
                c.V0 |= 0x60u;
                mem.WriteU8(c.S3 + 0x21u, (byte)c.V0);
                c.A0 = mem.ReadU32(c.S2 + 0x2Cu);
                c.RA = 0x800717CCu;
                func_8002B378(c, m);
                mem.WriteU32(c.S2 + 0x2Cu, c.S0);
            }
        }
        // The unscaled components are shifted left 16 in place, and func_8005431C gets S2 and a
        // pointer to the vector; (0, 10, 0) becomes (0, 0xA0000, 0).
        c.V0 = mem.ReadU32(c.SP + 0x18u);
        c.V1 = mem.ReadU32(c.SP + 0x1Cu);
        c.A2 = mem.ReadU32(c.SP + 0x20u);
        c.A0 = c.S2;
        c.A1 = c.SP + 0x18u;
        c.V0 <<= 0x10;
        c.V1 <<= 0x10;
        c.A2 <<= 0x10;
        mem.WriteU32(c.SP + 0x18u, c.V0);
        mem.WriteU32(c.SP + 0x1Cu, c.V1);
        mem.WriteU32(c.SP + 0x20u, c.A2);
        c.RA = 0x80071800u;
        func_8005431C(c, m);
    }

    /// <summary>
    /// Forwards all arguments unchanged to func_800714E8 inside a 0x18-byte frame that keeps RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071820(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 0x18u;
        mem.WriteU32(c.SP + 0x10u, c.RA);
        c.RA = 0x80071830u;
        func_800714E8(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Runs func_80071530 with selector 0, so the step goes into the first vector component.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071840(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 0x18u;
        mem.WriteU32(c.SP + 0x10u, c.RA);
        c.A3 = 0u;
        c.RA = 0x80071850u;
        func_80071530(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Same pass-through to func_800714E8 as func_80071820.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071860(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 0x18u;
        mem.WriteU32(c.SP + 0x10u, c.RA);
        c.RA = 0x80071870u;
        func_800714E8(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Runs func_80071530 with selector 1, so the step goes into the second vector component.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071880(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 0x18u;
        mem.WriteU32(c.SP + 0x10u, c.RA);
        c.A3 = 1u;
        c.RA = 0x80071890u;
        func_80071530(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Same pass-through to func_800714E8 as func_80071820.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800718A0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 0x18u;
        mem.WriteU32(c.SP + 0x10u, c.RA);
        c.RA = 0x800718B0u;
        func_800714E8(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Runs func_80071530 with selector 2, so the step goes into the third vector component.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800718C0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 0x18u;
        mem.WriteU32(c.SP + 0x10u, c.RA);
        c.A3 = 2u;
        c.RA = 0x800718D0u;
        func_80071530(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10u);
        c.SP += 0x18u;
    }

    /// <summary>
    /// Fills the record at A2 from the halves at A0, the index A1 and three halves at A3. A null A2
    /// does nothing beyond saving and restoring registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800718E0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 0x20u;
        c.T0 = c.A0;
        mem.WriteU32(c.SP + 0x10u, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(c.SP + 0x14u, c.S1);
        c.S1 = c.A2;
        if (c.S1 == 0u) {
            mem.WriteU32(c.SP + 0x18u, c.RA);
        }
        else {
            mem.WriteU32(c.SP + 0x18u, c.RA);
            c.V0 = 0x800A0000u;
            c.V0 = mem.ReadU32(c.V0 + 0x13DCu);
            // Clearing +0x10 drops bit 0, so the first ready check takes the +0x2C path; +0x18
            // starts at 0 and +0x14 at the current global value.
            mem.WriteU32(c.S1 + 0x18u, 0u);
            mem.WriteU32(c.S1 + 0x10u, 0u);
            mem.WriteU32(c.S1 + 0x14u, c.V0);
            // The signed halves at A3, A3+2 and A3+4 become the words at +0x28, +0x2C and +0x30,
            // and the low 16 bits of A1 go to the half at +0x2.
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x0u);
            mem.WriteU32(c.S1 + 0x28u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x2u);
            mem.WriteU32(c.S1 + 0x2Cu, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x4u);
            mem.WriteU16(c.S1 + 0x2u, (ushort)c.S0);
            mem.WriteU32(c.S1 + 0x30u, c.V0);
            // A1 and A2 are sums of four signed halves taken at 8-byte steps from A0+4 and A0+8,
            // shifted left 14. That equals a quarter of the sum times 65536; for example,
            // 10+20+30+40 = 100, and 100<<14 = 25<<16.
            c.A1 = (uint)(short)mem.ReadU16(c.T0 + 0x4u);
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0xCu);
            c.V1 = (uint)(short)mem.ReadU16(c.T0 + 0x14u);
            c.A2 = (uint)(short)mem.ReadU16(c.T0 + 0x1Cu);
            c.A0 = c.S0 & 0xFFFFu;
            c.A1 += c.V0;
            c.A1 += c.V1;
            c.A1 += c.A2;
            c.A2 = (uint)(short)mem.ReadU16(c.T0 + 0x8u);
            c.V0 = (uint)(short)mem.ReadU16(c.T0 + 0x10u);
            c.V1 = (uint)(short)mem.ReadU16(c.T0 + 0x18u);
            c.A3 = (uint)(short)mem.ReadU16(c.T0 + 0x20u);
            c.A1 <<= 0xE;
            c.A2 += c.V0;
            c.A2 += c.V1;
            c.A2 += c.A3;
            c.A2 <<= 0xE;
            c.RA = 0x80071980u;
            func_8004B994(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = mem.ReadU32(c.A0 + 0xDACu);
            // The top 16 bits of func_8004B994's result, with sign kept, become the half at +0x4.
            c.V0 = (uint)((int)c.V0 >> 16);
            mem.WriteU16(c.S1 + 0x4u, (ushort)c.V0);
            // Through the pointer at 0x800A0DAC, entry A1 of the 16-byte table at [+0x48] holds
            // two byte indices at +4 and +5. These index 32-byte records at [+0x40], whose halves
            // at +4 and +8, shifted left 16, go to func_80014558.
            c.V1 = mem.ReadU32(c.A0 + 0x48u);
            c.S0 <<= 4;
            c.V1 = c.S0 + c.V1;
            c.V0 = mem.ReadU8(c.V1 + 0x4u);
            c.A2 = mem.ReadU32(c.A0 + 0x40u);
            c.V1 = mem.ReadU8(c.V1 + 0x5u);
            c.V0 <<= 5;
            c.V0 = c.V0 + c.A2;
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x4u);
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x8u);
            c.V1 <<= 5;
            c.V1 = c.V1 + c.A2;
            c.A2 = (uint)(short)mem.ReadU16(c.V1 + 0x4u);
            c.A3 = (uint)(short)mem.ReadU16(c.V1 + 0x8u);
            c.A0 <<= 0x10;
            c.A1 <<= 0x10;
            c.A2 <<= 0x10;
            c.A3 <<= 0x10;
            c.RA = 0x800719DCu;
            func_80014558(c, m);
            c.A0 = 0x800A0000u;
            // The pointer is reloaded because A0 was reused as an argument; the result is
            // sign-extended from 16 bits into +0x24.
            c.A0 = mem.ReadU32(c.A0 + 0xDACu);
            c.V0 <<= 0x10;
            c.A1 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.S1 + 0x24u, c.A1);
            c.V0 = mem.ReadU32(c.A0 + 0x48u);
            // S0 is already the entry offset (index*16), so adding the table base finds the same
            // entry again.
            c.S0 += c.V0;
            c.V1 = mem.ReadU8(c.S0 + 0x4u);
            c.A0 = mem.ReadU32(c.A0 + 0x40u);
            c.V0 = mem.ReadU8(c.S0 + 0x5u);
            c.V1 <<= 5;
            c.V1 = c.V1 + c.A0;
            c.V0 <<= 5;
            c.V0 = c.V0 + c.A0;
            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x6u);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x6u);
            // When the +6 half of the record picked by byte 5 is less than that of the record
            // picked by byte 4, +0x24 gains 0x8000 and +0x20 becomes 20. Otherwise +0x20 becomes
            // −20 (0xFFFFFFEC).
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 0x8000u;
                c.V0 = 0xFFFFFFECu;
            }
            else {
                c.V0 = 0x8000u;
                c.V0 = c.A1 + c.V0;
                mem.WriteU32(c.S1 + 0x24u, c.V0);
                c.V0 = 0x14u;
            }
            mem.WriteU32(c.S1 + 0x20u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 0x24u);
            c.V1 = 1u;
            // +0x1C starts at 1, and +0x24 is cut to bits 14–15, one of four 0x4000-wide bands.
            // For example, 0x5000 gives 1, while 0x5000 + 0x8000 = 0xD000 gives 3.
            mem.WriteU32(c.S1 + 0x1Cu, c.V1);
            c.V0 = (uint)((int)c.V0 >> 14);
            c.V0 &= 3u;
            mem.WriteU32(c.S1 + 0x24u, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 0x18u);
        c.S1 = mem.ReadU32(c.SP + 0x14u);
        c.S0 = mem.ReadU32(c.SP + 0x10u);
        c.SP += 0x20u;
    }

    /// <summary>
    /// Same frame and argument setup as func_80071530 in a 0x30-byte frame: A0 goes to S1, A1 to S3
    /// and the record to S0. S2 later carries a call result into the flag-byte step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071A78(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP -= 0x30u;
        mem.WriteU32(c.SP + 0x18u, c.S0);
        c.S0 = c.A2;
        mem.WriteU32(c.SP + 0x28u, c.RA);
        mem.WriteU32(c.SP + 0x24u, c.S3);
        mem.WriteU32(c.SP + 0x20u, c.S2);
        mem.WriteU32(c.SP + 0x1Cu, c.S1);
        c.V0 = mem.ReadU32(c.S0 + 0x10u);
        c.S1 = c.A0;
        c.S3 = c.A1;
        c.V0 &= 1u;
        if (func_80071A78_ready(c, m)) {
            func_80071A78_apply(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 0x28u);
        c.S3 = mem.ReadU32(c.SP + 0x24u);
        c.S2 = mem.ReadU32(c.SP + 0x20u);
        c.S1 = mem.ReadU32(c.SP + 0x1Cu);
        c.S0 = mem.ReadU32(c.SP + 0x18u);
        c.SP += 0x30u;
    }

    /// <summary>
    /// Unlike func_80071530's check, this one never advances the accumulator; apply adds to it at
    /// the end. S2 is zeroed here so that it stays 0 if apply makes neither call.
    /// </summary>
    private static bool func_80071A78_ready(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        if (c.V0 == 0u) {
            c.S2 = 0u;
        }
        else {
            c.S2 = 0u;
            c.V1 = mem.ReadU32(c.S0 + 0x30u);
            // A limit at +0x30 of zero or below disables the check; a positive limit refuses once
            // the accumulator at +0x18 exceeds it.
            if ((int)c.V1 > 0) {
                c.V0 = mem.ReadU32(c.S0 + 0x18u);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) return false;
            }
            c.V0 = mem.ReadU32(c.S0 + 0x2Cu);
            if ((int)c.V0 >= 0) return true;
        }
        // Same +0x2C test as func_80071530_ready: negative values index the byte table, and
        // non-negative ones are compared with func_80013BAC's result.
        c.V0 = mem.ReadU32(c.S0 + 0x2Cu);
        if ((int)c.V0 < 0) {
            c.V0 = 0u - c.V0;
        }
        else {
            c.V0 = 0u - c.V0;
            c.A0 = (uint)(short)mem.ReadU16(c.S1 + 0x4u);
            c.A1 = (uint)(short)mem.ReadU16(c.S1 + 0x8u);
            c.A2 = 0x800C0000u;
            c.A2 = (uint)(short)mem.ReadU16(c.A2 - 0x78Au);
            c.A3 = 0x800C0000u;
            c.A3 = (uint)(short)mem.ReadU16(c.A3 - 0x782u);
            c.RA = 0x80071B10u;
            func_80013BAC(c, m);
            c.V1 = mem.ReadU32(c.S0 + 0x2Cu);
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u) return true;
            if ((int)c.V1 >= 0) return false;
            c.V0 = mem.ReadU32(c.S0 + 0x2Cu);
            c.V0 = 0u - c.V0;
        }
        c.V0 &= 0xFFu;
        c.At = 0x800F0000u;
        c.At += c.V0;
        c.V0 = mem.ReadU8(c.At - 0x71F8u);
        return c.V0 != 0u;
    }

    private static void func_80071A78_apply(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Same time gate and stamp as func_80071530_apply.
        c.V0 = mem.ReadU32(c.S0 + 0x10u);
        c.A0 = 0x800A0000u;
        c.A0 = mem.ReadU32(c.A0 + 0x13DCu);
        c.V1 = mem.ReadU32(c.S0 + 0x14u);
        c.V0 |= 1u;
        c.A0 -= c.V1;
        if ((int)c.A0 >= 0) {
            mem.WriteU32(c.S0 + 0x10u, c.V0);
        }
        else {
            mem.WriteU32(c.S0 + 0x10u, c.V0);
            c.V0 = 0xFFFF0000u;
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) return;
        }
        c.V0 = 0x800A0000u;
        c.V0 = mem.ReadU32(c.V0 + 0x13DCu);
        mem.WriteU32(c.S0 + 0x14u, c.V0);
        // The previous half at +0x4 moves to +0x6 before the new one is computed.
        c.V0 = mem.ReadU16(c.S0 + 0x4u);
        mem.WriteU16(c.S0 + 0x6u, (ushort)c.V0);
        // The same four-half quarter sums as func_800718E0 go to func_8004B994, together with the
        // unsigned index half at +0x2.
        c.A1 = (uint)(short)mem.ReadU16(c.S1 + 0x4u);
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0xCu);
        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x14u);
        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 0x1Cu);
        c.A0 = mem.ReadU16(c.S0 + 0x2u);
        c.A1 += c.V0;
        c.A1 += c.V1;
        c.A1 += c.A2;
        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 0x8u);
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x10u);
        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x18u);
        c.A3 = (uint)(short)mem.ReadU16(c.S1 + 0x20u);
        c.A1 <<= 0xE;
        c.A2 += c.V0;
        c.A2 += c.V1;
        c.A2 += c.A3;
        c.A2 <<= 0xE;
        c.RA = 0x80071BE8u;
        func_8004B994(c, m);
        // The step is (old − new) times the factor at 0x800A1954, divided by 64 toward zero, plus
        // 1, and it is added to +0x1C. For example, with +0x1C = 4, old 100, new 90 and factor 64:
        // 10*64 = 640, 640>>6 = 10, and 4+1+10 = 15.
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x6u);
        c.A0 = 0x800A0000u;
        c.A0 = mem.ReadU32(c.A0 + 0x1954u);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 -= c.V0;
        long temp_66FC = (long)(int)c.V1 * (long)(int)c.A0;
        c.LO = (uint)temp_66FC;
        c.HI = (uint)(temp_66FC >> 32);
        c.V1 = mem.ReadU32(c.S0 + 0x1Cu);
        mem.WriteU16(c.S0 + 0x4u, (ushort)c.V0);
        c.A0 = c.LO;
        if ((int)c.A0 >= 0) {
            c.V1 += 1u;
        }
        else {
            c.V1 += 1u;
            c.A0 += 0x3Fu;
        }
        c.A2 = mem.ReadU32(c.S0 + 0x24u);
        c.V0 = (uint)((int)c.A0 >> 6);
        c.V1 += c.V0;
        c.V0 = 1u;
        bool turn = true;
        // The band at +0x24 picks func_8006E1F4's arguments after S3: 1 gives (−s, new−old, 0), 0
        // gives (0, new−old, −s), 2 gives (0, new−old, s) and 3 gives (s, new−old, 0), where s is
        // the updated +0x1C. Any other band skips the call, and S1 is the fifth argument.
        if (c.A2 == c.V0) {
            mem.WriteU32(c.S0 + 0x1Cu, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x4u);
            c.A2 = (uint)(short)mem.ReadU16(c.S0 + 0x6u);
            c.A0 = c.S3;
            c.A1 = 0u - c.V1;
            c.A3 = 0u;
            mem.WriteU32(c.SP + 0x10u, c.S1);
        }
        else {
            mem.WriteU32(c.S0 + 0x1Cu, c.V1);
            c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0);
            if (c.V0 != 0u) {
                if (c.A2 == 0u) {
                    c.A0 = c.S3;
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x4u);
                    c.A2 = (uint)(short)mem.ReadU16(c.S0 + 0x6u);
                    c.A1 = 0u;
                    c.A3 = 0u - c.V1;
                    mem.WriteU32(c.SP + 0x10u, c.S1);
                }
                else {
                    c.A0 = c.S3;
                    turn = false;
                }
            }
            else {
                c.V0 = 2u;
                if (c.A2 == c.V0) {
                    c.V0 = 3u;
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x4u);
                    c.A2 = (uint)(short)mem.ReadU16(c.S0 + 0x6u);
                    mem.WriteU32(c.SP + 0x10u, c.S1);
                    c.A3 = mem.ReadU32(c.S0 + 0x1Cu);
                    c.A0 = c.S3;
                    c.A1 = 0u;
                }
                else {
                    c.V0 = 3u;
                    if (c.A2 == c.V0) {
                        c.A0 = c.S3;
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x4u);
                        c.A2 = (uint)(short)mem.ReadU16(c.S0 + 0x6u);
                        mem.WriteU32(c.SP + 0x10u, c.S1);
                        c.A1 = mem.ReadU32(c.S0 + 0x1Cu);
                        c.A3 = 0u;
                    }
                    else {
                        c.A0 = c.S3;
                        turn = false;
                    }
                }
            }
        }
        if (turn) {
            c.A2 = c.V0 - c.A2;
            c.RA = 0x80071CD4u;
            func_8006E1F4(c, m);
            c.S2 = c.V0;
        }
        // +0x20 is reduced by (old − new) times the factor, with no division; for example, 10*64 =
        // 640.
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x6u);
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x4u);
        c.A0 = 0x800A0000u;
        c.A0 = mem.ReadU32(c.A0 + 0x1954u);
        c.V0 = c.V0 - c.V1;
        long temp_6894 = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)temp_6894;
        c.HI = (uint)(temp_6894 >> 32);
        c.V0 = mem.ReadU32(c.S0 + 0x20u);
        c.V1 = mem.ReadU32(c.S0 + 0x28u);
        c.T0 = c.LO;
        c.V0 = c.V0 - c.T0;
        mem.WriteU32(c.S0 + 0x20u, c.V0);
        c.V0 = 1u;
        // The word at +0x28 picks which argument gets the new +0x20 for func_8006E0C8: 0 gives A1,
        // 1 gives A2 and 2 gives A3. Other values skip the call and leave S2 as it was.
        bool move = true;
        if (c.V1 == c.V0) {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            mem.WriteU32(c.SP + 0x10u, c.S1);
            c.A2 = mem.ReadU32(c.S0 + 0x20u);
            c.A0 = c.S3;
            c.A1 = 0u;
            c.A3 = 0u;
        }
        else {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0u) {
                if (c.V1 == 0u) {
                    c.A0 = c.S3;
                    mem.WriteU32(c.SP + 0x10u, c.S1);
                    c.A1 = mem.ReadU32(c.S0 + 0x20u);
                    c.A2 = 0u;
                    c.A3 = 0u;
                }
                else {
                    c.A0 = c.S3;
                    move = false;
                }
            }
            else {
                c.V0 = 2u;
                if (c.V1 == c.V0) {
                    c.A0 = c.S3;
                    mem.WriteU32(c.SP + 0x10u, c.S1);
                    c.A3 = mem.ReadU32(c.S0 + 0x20u);
                    c.A1 = 0u;
                    c.A2 = 0u;
                }
                else {
                    c.A0 = c.S3;
                    move = false;
                }
            }
        }
        if (move) {
            c.RA = 0x80071D80u;
            func_8006E0C8(c, m);
            c.S2 = c.V0;
        }
        // Same flag-byte update as func_80071530_apply, but the stored word is S2. That is
        // func_8006E0C8's result, func_8006E1F4's if only that one ran, or 0 if neither ran.
        c.V1 = mem.ReadU8(c.S3 + 0x21u);
        c.V0 = c.V1 & 0x40u;
        if (c.V0 != 0u) {
            c.V0 = c.V1 & 0x10u;
        }
        else {
            c.V0 = c.V1 & 0x10u;
            if (c.V0 == 0u) {
                c.V0 = c.V1 & 0xEFu;
            }
            else {
                c.V0 = c.V1 & 0xEFu;
                c.V0 |= 0x60u;
                mem.WriteU8(c.S3 + 0x21u, (byte)c.V0);
                c.A0 = mem.ReadU32(c.S1 + 0x2Cu);
                c.RA = 0x80071DB4u;
                func_8002B378(c, m);
                mem.WriteU32(c.S1 + 0x2Cu, c.S2);
            }
        }
        // The accumulator at +0x18 grows by |+0x1C| times the factor, divided by 64, so the next
        // ready check sees it; for example, 15 with factor 64 adds 15.
        c.V0 = mem.ReadU32(c.S0 + 0x1Cu);
        c.V1 = 0x800A0000u;
        c.V1 = mem.ReadU32(c.V1 + 0x1954u);
        if ((int)c.V0 < 0) {
            c.V0 = 0u - c.V0;
        }
        long temp_6980 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)temp_6980;
        c.HI = (uint)(temp_6980 >> 32);
        c.V1 = c.LO;
        if ((int)c.V1 < 0) {
            c.V1 += 0x3Fu;
        }
        c.V0 = mem.ReadU32(c.S0 + 0x18u);
        c.V1 = (uint)((int)c.V1 >> 6);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S0 + 0x18u, c.V0);
    }
}
