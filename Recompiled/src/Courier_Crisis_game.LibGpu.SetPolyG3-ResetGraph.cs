/*
 * Helpers that fill fixed-layout records in emulated memory through a PSMemory view. Arguments
 * arrive in the CpuContext registers A0–A3, and any result goes back in V0. The setters write
 * fixed bytes at offsets 3 and 7 of the record at A0. SetDrawTPage, SetDrawMove and SetDrawLoad
 * pack caller values into several words. MargePrim merges two records' byte-3 counts when the
 * total stays below 17. The Dump routines and ResetGraph share global state: a function-pointer
 * slot at 2148139008 − 20140, which is re-read before every indirect call, and a 128-byte block at
 * 2148139008 − 20136 that ResetGraph rebuilds.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

#pragma warning disable CS8981
public static partial class Courier_Crisis_game {
    /// <summary>
    /// Stores 6 at A0+3 and 48 at A0+7 and leaves 48 in V0. Every setter from here through
    /// SetLineG2 has this shape, and only the two byte values differ.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyG3_game(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory. The
        // same holds in every method below.
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 6U;
        // WriteU8 keeps only the low byte of V0. A0 is used as a raw address and is not validated.
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 48U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }

    /// <summary>
    /// Byte 3 gets 9 and byte 7 gets 52. Only these two bytes of the record are touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyGT3_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 9U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 52U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyF4_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 5U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 40U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyFT4_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 9U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 44U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }
    /// <summary>
    /// Byte 3 gets 8 and byte 7 gets 56. All other bytes of the record keep their prior contents.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyG4_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 8U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 56U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetPolyGT4_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 12U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 60U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }
    /// <summary>
    /// SetSprt8 and SetSprt16 both write 3 to byte 3 and differ only in byte 7 (116 versus 124).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSprt8_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 3U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 116U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSprt16_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 3U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 124U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSprt_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 4U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 100U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }
    /// <summary>
    /// The three fixed-size tile setters share byte 3 = 2 and differ only in byte 7. SetTile writes
    /// 3 instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile1_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 2U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 104U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile8_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 2U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 112U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile16_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 2U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 120U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetTile_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 3U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 96U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }
    /// <summary>
    /// Byte 3 gets 3 and byte 7 gets 64. No extra word is written, unlike the SetLineF3–G4 group
    /// below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineF2_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 3U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 64U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineG2_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 4U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 80U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
    }
    /// <summary>
    /// Besides the two bytes, writes the word 0x55555555 at A0 + 4 × (byte 3 value): here 5 × 4 =
    /// 20. The same rule gives 28 for SetLineG3 (7), 24 for SetLineF4 (6) and 36 for SetLineG4 (9).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineF3_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        // The word is built in two steps: 1431633920 is 0x55550000, and OR-ing 21845 (0x5555)
        // gives 0x55555555.
        c.V1 = 1431633920U;
        c.V1 = c.V1 | 21845U;
        c.V0 = 5U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 72U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
        __psm.WriteU32(c.A0 + 20U, c.V1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineG3_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V1 = 1431633920U;
        c.V1 = c.V1 | 21845U;
        c.V0 = 7U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 88U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
        __psm.WriteU32(c.A0 + 28U, c.V1);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineF4_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V1 = 1431633920U;
        c.V1 = c.V1 | 21845U;
        c.V0 = 6U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 76U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
        __psm.WriteU32(c.A0 + 24U, c.V1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetLineG4_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V1 = 1431633920U;
        c.V1 = c.V1 | 21845U;
        c.V0 = 9U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);

        c.V0 = 92U;
        __psm.WriteU8(c.A0 + 7U, (byte)c.V0);
        __psm.WriteU32(c.A0 + 36U, c.V1);
    }
    /// <summary>
    /// Writes 1 to byte 3 and one packed word at A0+4. A2 selects bit 9, A1 selects bit 10, and A3
    /// supplies bits 0–8 and 11. For example, A1=1, A2=0, A3=0x25 gives 0xE1000000 | 0x025 | 0x400
    /// = 0xE1000425.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawTPage_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 1U;
        __psm.WriteU8(c.A0 + 3U, (byte)c.V0);
        if (c.A2 == 0) {
            c.V1 = 3774873600U;
        } else {
            c.V1 = 3774873600U;
            c.V1 = c.V1 | 512U;
        }
        if (c.A1 == 0) {
            // The mask 2559 is 0x9FF. It keeps A3 bits 0–8 and bit 11 and clears bits 9 and 10, so
            // A3 cannot set the bits that A1 and A2 control.
            c.V0 = c.A3 & 2559U;
        } else {
            c.V0 = c.A3 & 2559U;
            c.V0 = c.V0 | 1024U;
        }
        c.V0 = c.V1 | c.V0;
        __psm.WriteU32(c.A0 + 4U, c.V0);
    }

    /// <summary>
    /// Fills a record at A0 from the 8-byte structure at A1 plus A2 and A3. The original A0 is
    /// copied to T0 first because A0 is then reused to hold the count written to byte 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawMove_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.T0 = c.A0;
        c.V0 = (uint)(short)__psm.ReadU16(c.A1 + 4U);
        bool hasSize = false;
        // The halfwords at A1+4 and A1+6 are read sign-extended. Byte 3 becomes 5 only if both are
        // nonzero, and 0 otherwise. The word at +4 is 0x01000000 either way.
        if (c.V0 == 0) {
            c.A0 = 5U;
        } else {
            c.A0 = 5U;
            c.V0 = (uint)(short)__psm.ReadU16(c.A1 + 6U);
            hasSize = c.V0 != 0;
            c.V0 = 16777216U;
        }
        if (!hasSize) {
            c.A0 = 0U;
            c.V0 = 16777216U;
        }
        __psm.WriteU32(c.T0 + 4U, c.V0);
        c.V0 = 2147483648U;
        __psm.WriteU32(c.T0 + 8U, c.V0);
        // The word at +16 packs A3 in the upper 16 bits and the low 16 bits of A2 below it; bits
        // of A3 above 15 are lost. For example, A2=0x10, A3=0x20 gives 0x00200010.
        c.V0 = c.A3 << 16;
        c.V1 = c.A2 & 65535U;
        __psm.WriteU8(c.T0 + 3U, (byte)c.A0);
        c.A0 = __psm.ReadU32(c.A1);
        c.V0 = c.V0 | c.V1;
        __psm.WriteU32(c.T0 + 16U, c.V0);
        // Words at +12 and +20 copy the two words of the A1 structure, in the same order.
        __psm.WriteU32(c.T0 + 12U, c.A0);
        c.V0 = __psm.ReadU32(c.A1 + 4U);
        __psm.WriteU32(c.T0 + 20U, c.V0);
    }
    /// <summary>
    /// Uses the sign-extended product of the halfwords at A1+4 and A1+6, as a 32-bit value also
    /// left in LO/HI and A2. Half of product+1, rounded toward zero, plus 4 becomes byte 3, and
    /// 0x01000000 is stored at A0 + 4 × that count. For example, 4×5=20 gives 21&gt;&gt;1=10 and
    /// count 14, so the word lands at A0+56.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawLoad_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V1 = (uint)(short)__psm.ReadU16(c.A1 + 4U);
        c.V0 = (uint)(short)__psm.ReadU16(c.A1 + 6U);
        long __mult0 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)__mult0;
        c.HI = (uint)(__mult0 >> 32);
        c.A2 = c.LO;
        c.V0 = c.A2 + 1U;
        c.V1 = c.V0 >> 31;
        // Adding the sign bit before the arithmetic shift makes negative values round toward zero,
        // as signed division by 2 would.
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V1 = c.V0 + 4U;
        // The compare is unsigned, so a negative half also fails. Any half of 13 or more sets the
        // count to 0. For example, 5×5=25 gives 13, so the count is 0 and the 0x01000000 word is
        // written at A0 itself.
        c.V0 = (uint)(c.V0 < 13 ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = 2684354560U;
        } else {
            c.V0 = 2684354560U;
            c.V1 = 0U;
        }
        __psm.WriteU8(c.A0 + 3U, (byte)c.V1);
        __psm.WriteU32(c.A0 + 4U, c.V0);
        c.V0 = __psm.ReadU32(c.A1);
        __psm.WriteU32(c.A0 + 8U, c.V0);
        c.V0 = __psm.ReadU32(c.A1 + 4U);
        __psm.WriteU32(c.A0 + 12U, c.V0);
        c.V0 = c.V1 << 2;
        c.V0 = c.A0 + c.V0;
        c.V1 = 16777216U;
        __psm.WriteU32(c.V0, c.V1);
    }

    /// <summary>
    /// Merges two records if the byte-3 counts of A0 and A1 plus 1 stay below 17. On success it
    /// stores the sum in A0's byte 3, zeroes the first word at A1 and returns 0 in V0; otherwise it
    /// changes nothing and returns 0xFFFFFFFF. For example, 4+5+1=10 merges, while 8+8+1=17 fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MargePrim_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = __psm.ReadU8(c.A0 + 3U);
        c.V1 = __psm.ReadU8(c.A1 + 3U);
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 + 1U;
        c.V0 = (uint)((int)c.V1 < 17 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 0U;
        } else {
            c.V0 = 0U;
            __psm.WriteU8(c.A0 + 3U, (byte)c.V1);
            __psm.WriteU32(c.A1, 0U);
            return;
        }
        c.V0 = 4294967295U;
    }

    /// <summary>
    /// Reads fields of the structure at A0 and makes five indirect calls. Each call goes through
    /// the function pointer stored at 2148139008 − 20140, with A0 set to a different fixed address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DumpDrawEnv_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        // Opens a 32-byte frame. S0 and RA are saved at SP+24 and SP+28 because S0 holds the
        // structure pointer across calls and RA is overwritten before each one.
        c.SP = c.SP - 32U;
        __psm.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A0;
        __psm.WriteU32(c.SP + 28, c.RA);
        c.A1 = (uint)(short)__psm.ReadU16(c.S0);
        c.A2 = (uint)(short)__psm.ReadU16(c.S0 + 2U);
        c.A3 = (uint)(short)__psm.ReadU16(c.S0 + 4U);
        c.V0 = (uint)(short)__psm.ReadU16(c.S0 + 6U);
        c.V1 = 2148139008U;
        c.V1 = __psm.ReadU32(c.V1 - 20140U);
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 2484U;
        // A fourth value beyond A1–A3 goes in the stack slot at SP+16, matching the MIPS
        // convention where arguments past A0–A3 sit above the 16-byte register area.
        __psm.WriteU32(c.SP + 16, c.V0);
        // RA is set to the return address a call from this point would have, before control passes
        // to Dispatcher.Call with the pointer just loaded.
        c.RA = 2148042764U;
        Dispatcher.Call(c, m, c.V1);
        c.A1 = (uint)(short)__psm.ReadU16(c.S0 + 8U);
        c.A2 = (uint)(short)__psm.ReadU16(c.S0 + 10U);
        c.V0 = 2148139008U;
        c.V0 = __psm.ReadU32(c.V0 - 20140U);
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 2508U;
        c.RA = 2148042796U;
        Dispatcher.Call(c, m, c.V0);
        c.A1 = (uint)(short)__psm.ReadU16(c.S0 + 12U);
        c.A2 = (uint)(short)__psm.ReadU16(c.S0 + 14U);
        c.A3 = (uint)(short)__psm.ReadU16(c.S0 + 16U);
        c.V0 = (uint)(short)__psm.ReadU16(c.S0 + 18U);
        c.V1 = 2148139008U;
        c.V1 = __psm.ReadU32(c.V1 - 20140U);
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 2524U;
        __psm.WriteU32(c.SP + 16, c.V0);
        c.RA = 2148042836U;
        Dispatcher.Call(c, m, c.V1);
        c.A1 = __psm.ReadU8(c.S0 + 22U);
        c.V0 = 2148139008U;
        c.V0 = __psm.ReadU32(c.V0 - 20140U);
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 2548U;
        c.RA = 2148042864U;
        Dispatcher.Call(c, m, c.V0);
        c.A1 = __psm.ReadU8(c.S0 + 23U);
        c.V0 = 2148139008U;
        c.V0 = __psm.ReadU32(c.V0 - 20140U);
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 2560U;
        c.RA = 2148042892U;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 2444U;
        // Splits the unsigned halfword at S0+20 into fields. A1 gets bits 7–8, A2 gets bits 5–6,
        // and A3 gets bits 0–4 shifted up by 6. The stack argument gets bit 4 moved to bit 8 plus
        // bit 11 moved to bit 9. For example, 0xA5 gives A1=1, A2=1, A3=320 and a stack value of
        // 0.
        c.V0 = __psm.ReadU16(c.S0 + 20U);
        c.T0 = 2148139008U;
        c.T0 = __psm.ReadU32(c.T0 - 20140U);
        c.A1 = c.V0 >> 7;
        c.A1 = c.A1 & 3U;
        c.A2 = c.V0 >> 5;
        c.A2 = c.A2 & 3U;
        c.A3 = c.V0 << 6;
        c.A3 = c.A3 & 1984U;
        c.V1 = c.V0 << 4;
        c.V1 = c.V1 & 256U;
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 & 512U;
        c.V1 = c.V1 + c.V0;
        __psm.WriteU32(c.SP + 16, c.V1);
        c.RA = 2148042964U;
        Dispatcher.Call(c, m, c.T0);
        // Restores RA and S0 and pops the frame, so the caller sees SP, S0 and RA unchanged.
        c.RA = __psm.ReadU32(c.SP + 28);
        c.S0 = __psm.ReadU32(c.SP + 24);
        c.SP = c.SP + 32U;
    }

    /// <summary>
    /// Follows the same pattern as DumpDrawEnv but makes four calls. They pass the sign-extended
    /// halfwords at offsets 0–6, then 8–14, then the bytes at 16 and 17.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DumpDispEnv_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32U;
        __psm.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A0;
        __psm.WriteU32(c.SP + 28, c.RA);
        c.A1 = (uint)(short)__psm.ReadU16(c.S0);
        c.A2 = (uint)(short)__psm.ReadU16(c.S0 + 2U);
        c.A3 = (uint)(short)__psm.ReadU16(c.S0 + 4U);
        c.V0 = (uint)(short)__psm.ReadU16(c.S0 + 6U);
        c.V1 = 2148139008U;
        c.V1 = __psm.ReadU32(c.V1 - 20140U);
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 2572U;
        __psm.WriteU32(c.SP + 16, c.V0);
        c.RA = 2148043040U;
        Dispatcher.Call(c, m, c.V1);
        c.A1 = (uint)(short)__psm.ReadU16(c.S0 + 8U);
        c.A2 = (uint)(short)__psm.ReadU16(c.S0 + 10U);
        c.A3 = (uint)(short)__psm.ReadU16(c.S0 + 12U);
        c.V0 = (uint)(short)__psm.ReadU16(c.S0 + 14U);
        c.V1 = 2148139008U;
        c.V1 = __psm.ReadU32(c.V1 - 20140U);
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 2600U;
        __psm.WriteU32(c.SP + 16, c.V0);
        c.RA = 2148043080U;
        Dispatcher.Call(c, m, c.V1);
        c.A1 = __psm.ReadU8(c.S0 + 16U);
        c.V0 = 2148139008U;
        c.V0 = __psm.ReadU32(c.V0 - 20140U);
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 2628U;
        c.RA = 2148043108U;
        Dispatcher.Call(c, m, c.V0);
        c.A1 = __psm.ReadU8(c.S0 + 17U);
        c.V0 = 2148139008U;
        c.V0 = __psm.ReadU32(c.V0 - 20140U);
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 2640U;
        c.RA = 2148043136U;
        Dispatcher.Call(c, m, c.V0);
        c.RA = __psm.ReadU32(c.SP + 28);
        c.S0 = __psm.ReadU32(c.SP + 24);
        c.SP = c.SP + 32U;
    }

    /// <summary>
    /// The mode is A0 &amp; 7. Modes 0 and 3 do a full reset preceded by a call to func_8008F0C0.
    /// Mode 5 does a full reset without that call. Modes 1, 2, 4, 6 and 7 take the lighter path. A0
    /// is kept in S1 because later calls need it after A0 is reused.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetGraph_game(CpuContext c, IMemory m) {
        var __psm = (RecompOne.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32U;
        __psm.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        c.V1 = c.S1 & 7U;
        c.V0 = 3U;
        __psm.WriteU32(c.SP + 24, c.RA);
        bool fullReset;
        bool skipMessage = false;
        if (c.V1 == c.V0) {
            __psm.WriteU32(c.SP + 16, c.S0);
            fullReset = true;
        } else {
            __psm.WriteU32(c.SP + 16, c.S0);
            // This test is reached only for modes other than 3. It is signed, but V1 is already
            // limited to 0–7.
            c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
            if (c.V0 != 0) {
                fullReset = c.V1 == 0;
            } else {
                c.V0 = 5U;
                fullReset = c.V1 == c.V0;
                skipMessage = fullReset;
            }
        }
        if (fullReset) {
            if (!skipMessage) {
                c.A0 = 2147549184U;
                c.A0 = c.A0 + 2704U;
                c.A1 = 2148139008U;
                c.A1 = c.A1 - 20208U;
                c.A2 = 2148139008U;
                c.A2 = c.A2 - 20136U;
                c.RA = 2148043268U;
                func_8008F0C0(c, m);
            }
            // S0 points at the 128-byte state block. The later offsets are relative to it: −20135
            // is S0+1, −20134 is S0+2, −20132 is S0+4 and −20130 is S0+6.
            c.S0 = 2148139008U;
            c.S0 = c.S0 - 20136U;
            c.A0 = c.S0;
            c.A1 = 0U;
            c.A2 = 128U;
            c.RA = 2148043292U;
            func_8008B9FC(c, m);
            c.RA = 2148043300U;
            ResetCallback_game(c, m);
            c.V0 = 16711680U;
            c.A0 = 2148139008U;
            // Only the low 24 bits of the word at 2148139008 − 20144 are passed on; the mask is
            // 0xFF0000 | 0xFFFF = 0xFFFFFF.
            c.A0 = __psm.ReadU32(c.A0 - 20144U);
            c.V0 = c.V0 | 65535U;
            c.A0 = c.A0 & c.V0;
            c.RA = 2148043324U;
            func_8008BA28(c, m);
            c.A0 = c.S1;
            c.RA = 2148043332U;
            func_8008B4DC(c, m);
            c.A0 = c.S0 + 16U;
            c.V1 = 1U;
            // V0 here is the value returned by func_8008B4DC. Its low byte is stored at S0, and
            // that byte × 4 indexes two word tables whose low halves go to S0+4 and S0+6.
            __psm.WriteU8(c.S0, (byte)c.V0);
            c.V0 = c.V0 & 255U;
            c.V0 = c.V0 << 2;
            c.At = 2148139008U;
            __psm.WriteU8(c.At - 20135U, (byte)c.V1);
            c.At = 2148139008U;
            c.At = c.At + c.V0;
            c.V1 = __psm.ReadU32(c.At - 20008U);
            c.A1 = 4294967295U;
            c.At = 2148139008U;
            __psm.WriteU16(c.At - 20132U, (ushort)c.V1);
            c.At = 2148139008U;
            c.At = c.At + c.V0;
            c.V0 = __psm.ReadU32(c.At - 19988U);
            c.At = 2148139008U;
            __psm.WriteU16(c.At - 20130U, (ushort)c.V0);
            // The calls at offset 16 with length 92 and offset 108 with length 20 start where the
            // 16-byte header ends. Together they span the rest of the 128-byte block, each with A1
            // = 0xFFFFFFFF.
            c.A2 = 92U;
            c.RA = 2148043412U;
            func_8008B9FC(c, m);
            c.A0 = c.S0 + 108U;
            c.A1 = 4294967295U;
            c.A2 = 20U;
            c.RA = 2148043428U;
            func_8008B9FC(c, m);
            // In the full path, ResetGraph returns the byte just stored at S0 in V0.
            c.V0 = __psm.ReadU8(c.S0);
        } else {
            c.V0 = 2148139008U;
            // The byte at S0+2 is compared unsigned. At 2 or more, the shared function pointer is
            // called with a fixed address in A0 and the full argument in A1.
            c.V0 = __psm.ReadU8(c.V0 - 20134U);
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = 2147549184U;
                c.A0 = c.A0 + 2736U;
                c.V0 = 2148139008U;
                c.V0 = __psm.ReadU32(c.V0 - 20140U);
                c.A1 = c.S1;
                c.RA = 2148043492U;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 2148139008U;
            // The word at 2148139008 − 20144 is used here as a pointer. Offset 52 of what it
            // points at holds the function called with A0=1, and its V0 becomes ResetGraph's
            // result.
            c.V0 = __psm.ReadU32(c.V0 - 20144U);
            c.V0 = __psm.ReadU32(c.V0 + 52U);
            c.A0 = 1U;
            c.RA = 2148043520U;
            Dispatcher.Call(c, m, c.V0);
        }
        c.RA = __psm.ReadU32(c.SP + 24);
        c.S1 = __psm.ReadU32(c.SP + 20);
        c.S0 = __psm.ReadU32(c.SP + 16);
        c.SP = c.SP + 32U;
    }
}
#pragma warning restore CS8981
