/*
 * Maintains 32 twelve-byte records, each with an index byte, a repeat count, a state byte and two
 * timestamps taken from the word at 0x800A0000+5084. They sit behind a 32-byte header at
 * 0x800B0000-10984; the whole block is 416 bytes. func_80082D90 must run first: it fills the
 * header, numbers the records and selects a word table through func_80082E08. func_80083070
 * compares the current 32-bit mask with the previous one and maps each changed bit through that
 * table into records, via func_80082FF8 and func_80082F14. func_80082ECC and func_80082E50 read
 * the resulting bit masks and counts. func_80082CC8 and func_80083174 turn values from other
 * routines into a code or a set of flag bits.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Chooses a value in the range 87..92 from the low bits of one or more func_80084E2C results,
    /// then passes it in A0 to func_80082BD8. A0 on entry selects the scheme: 0, 1, or any other
    /// value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082CC8(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        c.SP -= 24u;
        ps.WriteU32(c.SP + 16u, c.RA);
        bool useLowBit;
        if (c.A0 == 0u)
        {
            c.RA = 0x80082CDCu;
            func_80084E2C(c, m);
            // For A0 == 0, a set low bit leads to a second call whose result is discarded and
            // gives 87. A clear low bit falls through to the shared tail, which gives 91 or 92.
            c.V0 &= 1u;
            useLowBit = c.V0 == 0u;
            if (!useLowBit)
            {
                c.RA = 0x80082CF0u;
                func_80084E2C(c, m);
                c.A0 = 87u;
            }
        }
        else
        {
            c.V0 = 1u;
            // For any A0 other than 0 or 1, the result is 87 plus the low 16 bits of the call
            // result mod 6.
            if (c.A0 != c.V0)
            {
                useLowBit = false;
                c.RA = 0x80082D48u;
                func_80084E2C(c, m);
                c.V0 = (uint)((ushort)c.V0);
                // 0xAAAAAAAB is about 2^33/3, so HI is about 2v/3, and shifting HI right by 2
                // gives v/6. For v = 20: HI = 13, and 13 >> 2 = 3.
                c.V1 = 2863267840u;
                c.V1 |= 43691u;
                ulong u = (ulong) c.V0 * c.V1;
                c.LO = (uint) u;
                c.HI = (uint) (u >> 32);
                c.A1 = c.HI;
                c.A0 = c.A1 >> 2;
                // V1 = 6q is built as ((q << 1) + q) << 1. Subtracting it leaves v mod 6; for v =
                // 20, 20 - 18 = 2, so A0 = 89.
                c.V1 = c.A0 << 1;
                c.V1 += c.A0;
                c.V1 <<= 1;
                c.V0 -= c.V1;
                c.V0 = (uint)((ushort)c.V0);
                c.A0 = c.V0 + 87u;
            }
            else
            {
                // For A0 == 1: if the first result's low two bits are 0, the value is 87.
                // Otherwise a second result decides: low two bits 0 goes to the shared tail (91 or
                // 92), anything else gives 88.
                c.RA = 0x80082D0Cu;
                func_80084E2C(c, m);
                c.V0 &= 3u;
                useLowBit = false;
                c.A0 = 87u;
                if (c.V0 != 0u)
                {
                    c.RA = 0x80082D20u;
                    func_80084E2C(c, m);
                    c.V0 &= 3u;
                    useLowBit = c.V0 == 0u;
                    c.A0 = 88u;
                }
            }
        }
        // Reached only from the branches that set useLowBit. A third call's low bit picks 91 or
        // 92.
        if (useLowBit)
        {
            c.RA = 0x80082D34u;
            func_80084E2C(c, m);
            c.V0 &= 1u;
            c.A0 = c.V0 + 91u;
        }
        // Every path reaches this call with A0 between 87 and 92.
        c.RA = 0x80082D80u;
        func_80082BD8(c, m);
        c.RA = ps.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Resets the record block while keeping the table index last stored at 0x800B0000-10960. It
    /// reads that index first, then passes it back to func_80082E08 once the block is filled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082D90(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        c.SP -= 32u;
        ps.WriteU32(c.SP + 24u, c.RA);
        ps.WriteU32(c.SP + 20u, c.S1);
        ps.WriteU32(c.SP + 16u, c.S0);
        c.RA = 0x80082DA4u;
        func_80082E40(c, m);
        c.S0 = 0x800B0000u;
        c.S0 -= 10984u;
        c.A0 = c.S0;
        c.S1 = c.V0;
        c.A1 = 0u;
        c.A2 = 416u;
        c.RA = 0x80082DC0u;
        // func_8008F0A0 gets the block base, 0 and 416. 416 is the 32-byte header plus 32 records
        // of 12 bytes.
        func_8008F0A0(c, m);
        // The header's first word becomes 15. func_80082E50 and func_80082F14 compare elapsed time
        // against this word.
        c.V0 = 15u;
        c.A0 = c.S1;
        ps.WriteU32(c.S0, c.V0);
        // S0 now points to the first record at 0x800B0000-10952.
        c.S0 += 32u;
        c.RA = 0x80082DD4u;
        // Re-selecting the saved index reloads the table pointer and clears both bit masks. The
        // index is stored in the header, so this has to happen after the block is filled.
        func_80082E08(c, m);
        c.V1 = 0u;
        // Writes 0..31 into the first byte of each record, stepping 12 bytes per record. The loop
        // stops after index 31, so exactly 32 records are numbered.
        while (true)
        {
            Interrupts.Poll(c, m);
            ps.WriteU8(c.S0, (byte)(c.V1 & 0xFFu));
            c.V1 += 1u;
            c.V0 = (uint)((int)c.V1 < 32 ? 1 : 0);
            if (c.V0 == 0u) break;
            c.S0 += 12u;
        }
        c.S0 += 12u;
        // A word at GP+824 is cleared as part of the reset.
        ps.WriteU32(c.GP + 824u, 0u);
        c.RA = ps.ReadU32(c.SP + 24u);
        c.S1 = ps.ReadU32(c.SP + 20u);
        c.S0 = ps.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Saves A0 as the current table index and loads the word at 0x800A0000-24728 + A0*4 as the
    /// table pointer. It then clears the active mask (-10968) and the latched mask (-10964).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082E08(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        c.At = 0x800B0000u;
        ps.WriteU32(c.At - 10960u, c.A0);
        // A0 is not range-checked, so the caller must pass a valid entry number.
        c.A0 <<= 2;
        c.At = 0x800A0000u;
        c.At += c.A0;
        c.V0 = ps.ReadU32(c.At - 24728u);
        c.At = 0x800B0000u;
        ps.WriteU32(c.At - 10956u, c.V0);
        c.At = 0x800B0000u;
        ps.WriteU32(c.At - 10968u, 0u);
        c.At = 0x800B0000u;
        ps.WriteU32(c.At - 10964u, 0u);
    }

    /// <summary>
    /// Returns in V0 the table index last saved by func_80082E08.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082E40(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        c.V0 = 0x800B0000u;
        c.V0 = ps.ReadU32(c.V0 - 10960u);
    }

    /// <summary>
    /// Returns the repeat count of record A0, or 0 if more time has passed since its last set than
    /// the header limit allows. With limit 15, now 100 and last set 90, the elapsed time is 10, so
    /// the count byte is returned. With last set 80, the elapsed time is 20 and the result is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082E50(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        // Only the sign-extended low byte of A0 is used. The record offset 12i is built as ((i <<
        // 1) + i) << 2.
        c.A0 = (uint)((int)(c.A0 << 24) >> 24);
        c.V0 = c.A0 << 1;
        c.V0 += c.A0;
        c.V0 <<= 2;
        c.V1 = 0x800B0000u;
        c.V1 -= 10952u;
        c.A2 = c.V0 + c.V1;
        c.V1 = 0x800A0000u;
        c.V1 = ps.ReadU32(c.V1 + 5084u);
        c.A0 = ps.ReadU32(c.A2 + 4u);
        c.V0 = 0x800B0000u;
        c.V0 = ps.ReadU32(c.V0 - 10984u);
        c.V1 -= c.A0;
        // The comparison is signed, so a negative elapsed time never exceeds the limit.
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            c.A1 = ps.ReadU8(c.A2 + 1u);
        }
        c.V0 = c.A1;
    }

    /// <summary>
    /// Clears the repeat count of record A0; the other record fields are left as they are.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082EA0(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        c.A0 = (uint)((int)(c.A0 << 24) >> 24);
        c.V0 = c.A0 << 1;
        c.V0 += c.A0;
        c.V0 <<= 2;
        c.V1 = 0x800B0000u;
        c.V1 -= 10952u;
        c.V0 = c.V0 + c.V1;
        ps.WriteU8(c.V0 + 1u, (byte)0u);
    }

    /// <summary>
    /// Returns the active mask OR the latched mask, then clears the latched mask.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082ECC(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        c.SP -= 24u;
        ps.WriteU32(c.SP + 20u, c.RA);
        ps.WriteU32(c.SP + 16u, c.S0);
        c.RA = 0x80082EDCu;
        // The critical section keeps the two reads and the clear together, so a bit latched
        // between them is not lost.
        SwEnterCriticalSection(c, m);
        c.S0 = 0x800B0000u;
        c.S0 = ps.ReadU32(c.S0 - 10964u);
        c.V0 = 0x800B0000u;
        c.V0 = ps.ReadU32(c.V0 - 10968u);
        c.At = 0x800B0000u;
        ps.WriteU32(c.At - 10964u, 0u);
        c.S0 = c.S0 | c.V0;
        c.RA = 0x80082EFCu;
        SwExitCriticalSection(c, m);
        c.V0 = c.S0;
        c.RA = ps.ReadU32(c.SP + 20u);
        c.S0 = ps.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Sets (A1 != 0) or clears (A1 == 0) record A0 and its bit in the masks. In both cases it
    /// stores A1's low byte as the record's state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082F14(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        c.A0 = (uint)((int)(c.A0 << 24) >> 24);
        c.V0 = 1u;
        // The shift count is masked to 5 bits, so indexes 0..31 map to distinct mask bits.
        c.A3 = c.V0 << ((int)c.A0 & 31);
        c.V0 = c.A0 << 1;
        c.V0 += c.A0;
        c.V0 <<= 2;
        c.V1 = 0x800B0000u;
        c.V1 -= 10952u;
        // Clearing records the current time at offset 8 and drops the bit from the active mask
        // only. Latched bits stay until func_80082ECC or func_80082E08 clears them.
        if (c.A1 == 0u)
        {
            c.A2 = c.V0 + c.V1;
            c.V0 = 0x800A0000u;
            c.V0 = ps.ReadU32(c.V0 + 5084u);
            ps.WriteU32(c.A2 + 8u, c.V0);
            c.V0 = 0x800B0000u;
            c.V0 = ps.ReadU32(c.V0 - 10968u);
            c.V1 = ~(0u | c.A3);
            c.V0 &= c.V1;
            c.At = 0x800B0000u;
            ps.WriteU32(c.At - 10968u, c.V0);
        }
        else
        {
            c.A2 = c.V0 + c.V1;
            c.V0 = 0x800A0000u;
            c.V0 = ps.ReadU32(c.V0 + 5084u);
            c.A0 = ps.ReadU32(c.A2 + 4u);
            c.V1 = 0x800B0000u;
            c.V1 = ps.ReadU32(c.V1 - 10984u);
            c.V0 -= c.A0;
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            // If more time has passed since the last set than the header limit, the count restarts
            // from 0 before being incremented.
            if (c.V1 != 0u)
            {
                ps.WriteU8(c.A2 + 1u, (byte)0u);
            }
            c.V1 = ps.ReadU8(c.A2 + 1u);
            // The count saturates at 255 instead of wrapping to 0.
            c.V0 = (uint)(c.V1 < 255u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 + 1u;
            }
            else
            {
                c.V0 = c.V1 + 1u;
                ps.WriteU8(c.A2 + 1u, (byte)c.V0);
            }
            c.V0 = 0x800A0000u;
            c.V0 = ps.ReadU32(c.V0 + 5084u);
            // The set time at offset 4 is updated after the window check, so each set is measured
            // against the previous one. The bit is added to both masks.
            ps.WriteU32(c.A2 + 4u, c.V0);
            c.V0 = 0x800B0000u;
            c.V0 = ps.ReadU32(c.V0 - 10968u);
            c.V0 = c.V0 | c.A3;
            c.At = 0x800B0000u;
            ps.WriteU32(c.At - 10968u, c.V0);
            c.V0 = 0x800B0000u;
            c.V0 = ps.ReadU32(c.V0 - 10964u);
            c.V0 = c.V0 | c.A3;
            c.At = 0x800B0000u;
            ps.WriteU32(c.At - 10964u, c.V0);
        }
        ps.WriteU8(c.A2 + 2u, (byte)(c.A1 & 0xFFu));
    }

    /// <summary>
    /// Calls func_80082F14 with state A1 for each set bit of mask A0, lowest bit first, passing the
    /// bit's position as the record index. For mask 0b101 and state 1, it calls records 0 and 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082FF8(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        c.SP -= 32u;
        ps.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        ps.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        ps.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0u;
        ps.WriteU32(c.SP + 28u, c.RA);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = c.S0 & 1u;
            // Stops as soon as no set bits remain, so high zero bits cost no iterations.
            if (c.S0 == 0u) break;
            if (c.V0 == 0u)
            {
                c.V0 = c.S1 + 1u;
            }
            else
            {
                c.V0 = c.S1 + 1u;
                c.A0 = (uint)((int)(c.S1 << 24) >> 24);
                c.A1 = c.S2;
                c.RA = 0x80083038u;
                func_80082F14(c, m);
                c.V0 = c.S1 + 1u;
            }
            c.S1 = c.V0;
            // The position counter also caps the loop at 32 bits.
            c.V0 = (uint)((int)(c.V0 << 24) >> 24);
            c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0);
            c.S0 = c.S0 >> 1;
            if (c.V0 == 0u)
            {
                c.S0 = c.S0 >> 1;
                break;
            }
        }
        c.RA = ps.ReadU32(c.SP + 28u);
        c.S2 = ps.ReadU32(c.SP + 24u);
        c.S1 = ps.ReadU32(c.SP + 20u);
        c.S0 = ps.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Reads the current input mask and compares it with the one saved at 0x800B0000-10972. For
    /// each changed bit i, it applies the table word at index i as a record mask, with state 1 if
    /// bit i is now set and 0 if it is now clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80083070(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        c.V0 = 0x800A0000u;
        c.V0 = ps.ReadU32(c.V0 + 6432u);
        c.SP -= 40u;
        ps.WriteU32(c.SP + 36u, c.RA);
        ps.WriteU32(c.SP + 32u, c.S4);
        ps.WriteU32(c.SP + 28u, c.S3);
        ps.WriteU32(c.SP + 24u, c.S2);
        ps.WriteU32(c.SP + 20u, c.S1);
        // If the word at 0x800A0000+6432 is zero, the mask comes from func_800849E8. Otherwise it
        // is the halfword at 0x800A0000+5468, which can only supply bits 0..15.
        if (c.V0 == 0u)
        {
            ps.WriteU32(c.SP + 16u, c.S0);
            c.RA = 0x800830B0u;
            func_800849E8(c, m);
            c.V1 = c.V0;
        }
        else
        {
            ps.WriteU32(c.SP + 16u, c.S0);
            c.V1 = 0x800A0000u;
            c.V1 = (uint)ps.ReadU16(c.V1 + 5468u);
        }
        c.V0 = 0x800B0000u;
        c.V0 = ps.ReadU32(c.V0 - 10972u);
        c.S3 = 1u;
        c.S2 = 0u;
        c.S4 = c.V1;
        // S1 holds the changed bits. With previous 0b0110 and current 0b0011, S1 = 0b0101: bit 0
        // is applied with state 1 and bit 2 with state 0.
        c.S1 = c.S4 ^ c.V0;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = c.S1 & 1u;
            if (c.S1 == 0u) break;
            c.S0 = c.S4 & c.S3;
            if (c.V0 != 0u)
            {
                c.V1 = 0x800B0000u;
                c.V1 = ps.ReadU32(c.V1 - 10956u);
                c.V0 = c.S2 << 2;
                c.V0 += c.V1;
                c.A0 = ps.ReadU32(c.V0 + 0u);
                c.A1 = (uint)(0u < c.S0 ? 1 : 0);
                c.S0 = c.A1;
                // A zero table word skips the record update, but the set or clear time in the
                // header is still written below.
                if (c.A0 != 0u)
                {
                    c.RA = 0x80083104u;
                    func_80082FF8(c, m);
                }
                // A set bit stores the time at -10980; a clear bit stores it at -10976.
                if (c.S0 != 0u)
                {
                    c.V0 = 0x800A0000u;
                    c.V0 = ps.ReadU32(c.V0 + 5084u);
                    c.At = 0x800B0000u;
                    ps.WriteU32(c.At - 10980u, c.V0);
                }
                else
                {
                    c.V0 = 0x800A0000u;
                    c.V0 = ps.ReadU32(c.V0 + 5084u);
                    c.At = 0x800B0000u;
                    ps.WriteU32(c.At - 10976u, c.V0);
                }
            }
            c.S2 = c.S2 + 1u;
            c.S1 = c.S1 >> 1;
            c.V0 = (uint)((int)c.S2 < 32 ? 1 : 0);
            c.S3 = c.S3 << 1;
            if (c.V0 == 0u)
            {
                c.S3 = c.S3 << 1;
                break;
            }
        }
        c.At = 0x800B0000u;
        // Saving the new mask means the next call only acts on further changes.
        ps.WriteU32(c.At - 10972u, c.S4);
        c.RA = ps.ReadU32(c.SP + 36u);
        c.S4 = ps.ReadU32(c.SP + 32u);
        c.S3 = ps.ReadU32(c.SP + 28u);
        c.S2 = ps.ReadU32(c.SP + 24u);
        c.S1 = ps.ReadU32(c.SP + 20u);
        c.S0 = ps.ReadU32(c.SP + 16u);
        c.SP += 40u;
    }

    /// <summary>
    /// Returns in V0 a set of flag bits built from two readings. func_800849A0 acts as a gate;
    /// func_80084A64 sets bits 4, 8 and 64; func_80084A90 sets bits 128 and 256.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80083174(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory) m;
        c.SP -= 24u;
        ps.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0u;
        ps.WriteU32(c.SP + 20u, c.RA);
        c.A0 = 0u;
        c.RA = 0x8008318Cu;
        func_800849A0(c, m);
        // If func_800849A0 returns 0, the result is 0 and neither reading is taken.
        if (c.V0 == 0u)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            c.A0 = 0u;
            c.RA = 0x8008319Cu;
            func_80084A64(c, m);
            c.A0 = c.V0;
            // Below -32768, bit 4 is set. Bit 64 is added (68) only if all three hold: the word at
            // 0x800A0000+3800 is zero, checkStick holds, and the reading is below -62259.
            c.V0 = (uint)((int)c.A0 < -32768 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 32768u;
                c.V0 = 0x800A0000u;
                c.V0 = ps.ReadU32(c.V0 + 3800u);
                if (c.V0 != 0u)
                {
                    c.S0 = 4u;
                }
                else
                {
                    c.S0 = 4u;
                    c.V0 = 0x800C0000u;
                    c.V0 = ps.ReadU32(c.V0 - 1940u);
                    // checkStick holds when bit 512 of the word at 0x800C0000-1940 is set.
                    // Otherwise it holds when (word at -1928) minus (word at -1892) is not below
                    // -2359296.
                    c.V0 = c.V0 & 512u;
                    bool checkStick = true;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 4294901760u;
                    }
                    else
                    {
                        c.V0 = 4294901760u;
                        c.V0 = 0x800C0000u;
                        c.V0 = ps.ReadU32(c.V0 - 1928u);
                        c.V1 = 0x800C0000u;
                        c.V1 = ps.ReadU32(c.V1 - 1892u);
                        c.V0 -= c.V1;
                        // 4292608000 is -2359296 when read as a signed 32-bit value.
                        c.V1 = 4292608000u;
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        checkStick = c.V0 == 0u;
                        c.V0 = 4294901760u;
                    }
                    if (checkStick)
                    {
                        // 0xFFFF0000 | 3277 is 0xFFFF0CCD, which is -62259 as a signed value.
                        c.V0 |= 3277u;
                        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.S0 = 68u;
                        }
                    }
                }
            }
            else
            {
                // This mirrors the negative case: above 32768 sets bit 8, and above 62259, under
                // the same two conditions, gives 72.
                c.V0 = 32768u;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 0x800A0000u;
                    c.V0 = ps.ReadU32(c.V0 + 3800u);
                    if (c.V0 != 0u)
                    {
                        c.S0 = 8u;
                    }
                    else
                    {
                        c.S0 = 8u;
                        c.V0 = 0x800C0000u;
                        c.V0 = ps.ReadU32(c.V0 - 1940u);
                        c.V0 = c.V0 & 512u;
                        bool checkStick = true;
                        if (c.V0 != 0u)
                        {
                            c.V0 = 62259u;
                        }
                        else
                        {
                            c.V0 = 62259u;
                            c.V0 = 0x800C0000u;
                            c.V0 = ps.ReadU32(c.V0 - 1928u);
                            c.V1 = 0x800C0000u;
                            c.V1 = ps.ReadU32(c.V1 - 1892u);
                            c.V0 -= c.V1;
                            c.V1 = 4292608000u;
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            checkStick = c.V0 == 0u;
                            c.V0 = 62259u;
                        }
                        if (checkStick)
                        {
                            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.S0 = 72u;
                            }
                        }
                    }
                }
            }
            c.A0 = 0u;
            c.RA = 0x80083290u;
            func_80084A90(c, m);
            c.V1 = c.V0;
            // A second reading below -29491 adds bit 128. From 29492 upward, bit 256 is added;
            // readings between these add nothing.
            c.V0 = (uint)((int)c.V1 < -29491 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.V1 < 29492 ? 1 : 0);
                c.V0 = 0x800A0000u;
                c.V0 = ps.ReadU32(c.V0 + 3800u);
                if (c.V0 != 0u)
                {
                    c.S0 = c.S0 | 128u;
                }
                else
                {
                    c.S0 = c.S0 | 128u;
                    c.S0 = c.S0 | 128u;
                }
                c.V0 = c.S0;
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 29492 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = c.S0;
                }
                else
                {
                    c.V0 = c.S0;
                    c.V0 = 0x800A0000u;
                    c.V0 = ps.ReadU32(c.V0 + 3800u);
                    if (c.V0 != 0u)
                    {
                        c.S0 = c.S0 | 256u;
                    }
                    else
                    {
                        c.S0 = c.S0 | 256u;
                        // Above 60293, and only when the word at 3800 is zero, the byte at
                        // 0x800B0000-10855 is set to 2 and the current time is stored at -10852.
                        c.V0 = 60293u;
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.S0 = c.S0 | 256u;
                        }
                        else
                        {
                            c.S0 = c.S0 | 256u;
                            c.V0 = 2u;
                            c.At = 0x800B0000u;
                            ps.WriteU8(c.At - 10855u, (byte)(c.V0 & 0xFFu));
                            c.V0 = 0x800A0000u;
                            c.V0 = ps.ReadU32(c.V0 + 5084u);
                            c.At = 0x800B0000u;
                            ps.WriteU32(c.At - 10852u, c.V0);
                        }
                    }
                    c.V0 = c.S0;
                }
            }
        }
        c.RA = ps.ReadU32(c.SP + 20u);
        c.S0 = ps.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }
}
