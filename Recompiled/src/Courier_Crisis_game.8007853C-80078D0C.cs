/*
 * Sorts and dispatches 52-byte work entries in three stages. First, func_800785FC and
 * func_800787D4 walk index-linked lists of 52-byte records. Each keeps the records that pass
 * func_80077F70 against a 72-byte scratch block filled by func_80077D84, and appends them to the
 * entry array at GP+2572, counted by GP+708. They then run func_800785DC and a dispatch pass over
 * only the entries they added. func_80078A50 resets a table of 256 list heads and a pool of 290
 * twenty-byte nodes. func_80078BB4 files an entry into a bucket chosen by its key at +44 divided
 * by 32. func_80078D0C then drains the buckets in ascending order through func_80078DDC, with
 * GP+1948 as the shared cursor.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>Function: func_8007853C</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007853C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Reserves a 24-byte frame on the emulated stack and keeps RA at SP+16 so the caller's
        // return address survives the nested call.
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        // RA is loaded with a return address inside this routine's own range before each call, as
        // the emulated calling convention expects; the later functions do the same.
        c.RA = 2147976524u;
        PopMatrix(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>Function: func_8007855C</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007855C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        mem.WriteU32(c.SP + 20u, c.RA);
        // S0 is the running number handed out; the first object gets 1, the next 2, and so on.
        c.S0 = 1u;
        c.RA = 2147976560u;
        func_8007AA7C(c, m);
        while (true)
        {
            c.RA = 2147976628u;
            // func_8007B6F4 returns a pointer in V0; a zero result ends the numbering loop.
            func_8007B6F4(c, m);
            c.A0 = c.V0;
            if (c.A0 == 0u) { break; }
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32(c.A0);
            c.V0 = mem.ReadU16(c.V1 + 26u);
            // Mask 0xF000 keeps only the top four bits of the halfword at +26 and clears the low
            // twelve before the new number is ORed in.
            c.V0 = c.V0 & 61440u;
            mem.WriteU16(c.V1 + 26u, (ushort)c.V0);
            c.V1 = mem.ReadU32(c.A0);
            c.V0 = mem.ReadU16(c.V1 + 26u);
            // Example: a field holding 0xA123 becomes 0xA000 after masking, and the third object
            // returned (S0 = 3) ends up with 0xA003.
            c.V0 = c.V0 | c.S0;
            c.S0 = c.S0 + 1u;
            mem.WriteU16(c.V1 + 26u, (ushort)c.V0);
        }
        c.RA = 2147976648u;
        // After numbering, the routine finishes through func_8007853C, which only calls PopMatrix.
        func_8007853C(c, m);
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>Function: func_800785DC</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800785DC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147976684u;
        func_800781A0(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        // Only the low 16 bits of func_800781A0's result are passed back to the caller.
        c.V0 = c.V0 & 65535u;
        c.SP = c.SP + 24u;
    }

    /// <summary>Function: func_800785FC</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800785FC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 48u;
        mem.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S3);
        mem.WriteU32(c.SP + 32u, c.S2);
        mem.WriteU32(c.SP + 28u, c.S1);
        c.V0 = 2148270080u;
        // The word at 0x800C0000+5780 is a downward-growing block pointer; lowering it by 72
        // reserves a scratch block, and the same amount is handed back before return.
        c.V0 = c.V0 + 5780u;
        c.A0 = mem.ReadU32(c.V0);
        c.A0 = c.A0 - 72u;
        mem.WriteU32(c.V0, c.A0);
        // The scratch block's address is kept at SP+16 because A1 is reloaded from it before every
        // func_80077F70 call.
        mem.WriteU32(c.SP + 16u, c.A0);
        c.RA = 2147976760u;
        func_80077D84(c, m);
        c.S0 = c.S0 << 16;
        // Sign-extends the low 16 bits of the argument and doubles it into a byte offset: list
        // number 3 gives offset 6 into the halfword head table at 0x800A0000+5208.
        c.S0 = (uint)((int)c.S0 >> 15);
        c.At = 2148139008u;
        c.At = c.At + c.S0;
        // S2 holds the current record index; 0xFFFF marks the end of the list.
        c.S2 = mem.ReadU16(c.At + 5208u);
        // S3 remembers the entry count on entry, so the later passes touch only entries appended
        // by this call.
        c.S3 = mem.ReadU32(c.GP + 708u);
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 65535u;
            bool reachedEnd = false;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S2 & 65535u;
                if (c.S2 == c.V0) { reachedEnd = true; break; }
                c.V0 = 32767u;
                // An index above 32767 gives a null record pointer instead of an address.
                c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.S1 = 0u;
                }
                else
                {
                    c.S1 = 0u;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 2148139008u;
                    c.V1 = mem.ReadU32(c.V1 + 5260u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    // Record address = base word at 0x800A0000+5260 + index*52, built as index*3,
                    // *4 (12x), +index (13x), *4 (52x); index 5 gives base+260.
                    c.S1 = c.V1 + c.V0;
                }
                c.V0 = mem.ReadU16(c.S1 + 26u);
                c.V0 = c.V0 & 61440u;
                // Clears the low twelve bits at +26 of every visited record, whether or not it is
                // later kept.
                mem.WriteU16(c.S1 + 26u, (ushort)c.V0);
                c.A1 = mem.ReadU32(c.SP + 16u);
                // The next index (at +48) is read before the test, so the walk continues correctly
                // after a record is appended.
                c.S2 = mem.ReadU16(c.S1 + 48u);
                c.A0 = c.S1 + 4u;
                c.RA = 2147976876u;
                // func_80077F70 gets the record's data at +4 and the scratch block; a zero result
                // skips the record.
                func_80077F70(c, m);
                if (c.V0 == 0u)
                {
                    c.V0 = 65535u;
                }
                else
                {
                    c.V0 = 65535u;
                    c.V0 = mem.ReadU32(c.S1 + 44u);
                    // A record is kept only if the word at +44 is also nonzero; breaking here
                    // leaves the inner loop to append it.
                    if (c.V0 != 0u) { break; }
                    c.V0 = 65535u;
                }
            }
            if (reachedEnd) { break; }
            c.V0 = 65535u;
            c.V0 = mem.ReadU32(c.GP + 708u);
            c.A0 = mem.ReadU32(c.GP + 2572u);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            // Entry address = array base at GP+2572 + count*52, using the same multiply-by-52
            // steps as the record lookup.
            c.S0 = c.A0 + c.V1;
            c.V0 = c.V0 + 1u;
            mem.WriteU32(c.GP + 708u, c.V0);
            // The first word of the new entry is the record pointer, and the count at GP+708 has
            // already been raised by one.
            mem.WriteU32(c.S0, c.S1);
        }
        // Second pass: calls func_800785DC(entry, record pointer) for each entry from the saved
        // count up to the current count.
        c.S1 = c.S3;
        c.V0 = c.S3 << 1;
        c.V0 = c.V0 + c.S3;
        c.V0 = c.V0 << 2;
        c.A0 = mem.ReadU32(c.GP + 2572u);
        c.V1 = mem.ReadU32(c.GP + 708u);
        c.V0 = c.V0 + c.S3;
        c.V0 = c.V0 << 2;
        c.V1 = ((int)c.S1 < (int)c.V1) ? 1u : 0u;
        // When nothing was appended, the loop is skipped entirely.
        if (c.V1 == 0u)
        {
            c.S0 = c.A0 + c.V0;
        }
        else
        {
            c.S0 = c.A0 + c.V0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A1 = mem.ReadU32(c.S0);
                c.A0 = c.S0;
                c.RA = 2147977004u;
                func_800785DC(c, m);
                c.V0 = mem.ReadU32(c.GP + 708u);
                c.S1 = c.S1 + 1u;
                c.V0 = ((int)c.S1 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0u) { break; }
                c.S0 = c.S0 + 52u;
            }
            c.S0 = c.S0 + 52u;
            c.S1 = c.S3;
        }
        c.V0 = c.S1 << 1;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 2;
        c.A0 = mem.ReadU32(c.GP + 2572u);
        c.V1 = mem.ReadU32(c.GP + 708u);
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 2;
        c.V1 = ((int)c.S1 < (int)c.V1) ? 1u : 0u;
        if (c.V1 == 0u)
        {
            c.S0 = c.A0 + c.V0;
        }
        else
        {
            c.S0 = c.A0 + c.V0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S0;
                c.RA = 2147977076u;
                // Third pass: each new entry whose func_80078FEC result is nonzero in its low 16
                // bits is passed to func_8007A624.
                func_80078FEC(c, m);
                c.V0 = c.V0 & 65535u;
                if (c.V0 != 0u)
                {
                    c.A0 = c.S0;
                    c.RA = 2147977096u;
                    func_8007A624(c, m);
                }
                c.V0 = mem.ReadU32(c.GP + 708u);
                c.S1 = c.S1 + 1u;
                c.V0 = ((int)c.S1 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0u) { break; }
                c.S0 = c.S0 + 52u;
            }
            c.S0 = c.S0 + 52u;
        }
        c.V1 = 2148270080u;
        c.V1 = c.V1 + 5780u;
        c.V0 = mem.ReadU32(c.V1);
        c.V0 = c.V0 + 72u;
        // Gives back the 72 bytes reserved at entry, restoring the block pointer to its value on
        // entry.
        mem.WriteU32(c.V1, c.V0);
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }

    /// <summary>Function: func_800787D4</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800787D4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 48u;
        mem.WriteU32(c.SP + 44u, c.RA);
        mem.WriteU32(c.SP + 40u, c.S4);
        mem.WriteU32(c.SP + 36u, c.S3);
        mem.WriteU32(c.SP + 32u, c.S2);
        mem.WriteU32(c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S0);
        c.V0 = 2148270080u;
        c.V0 = c.V0 + 5780u;
        c.A0 = mem.ReadU32(c.V0);
        c.A0 = c.A0 - 72u;
        mem.WriteU32(c.V0, c.A0);
        mem.WriteU32(c.SP + 16u, c.A0);
        c.RA = 2147977232u;
        func_80077D84(c, m);
        c.S2 = 2148139008u;
        // Same walk as func_800785FC, but over the single list whose head halfword is at
        // 0x800A0000+5212.
        c.S2 = mem.ReadU16(c.S2 + 5212u);
        c.S3 = mem.ReadU32(c.GP + 708u);
        c.V0 = 65535u;
        if (c.S2 == c.V0)
        {
            c.A0 = c.S2 & 65535u;
        }
        else
        {
            c.A0 = c.S2 & 65535u;
            c.S4 = 2148466688u;
            // S4 addresses a pair of signed halfwords at S4 and S4+8 that are tested against each
            // kept record's bounds.
            c.S4 = c.S4 - 18034u;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 32767u;
                c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.S0 = 0u;
                }
                else
                {
                    c.S0 = 0u;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = 2148139008u;
                    c.V1 = mem.ReadU32(c.V1 + 5260u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.V1 + c.V0;
                }
                c.V0 = mem.ReadU16(c.S0 + 26u);
                c.V0 = c.V0 & 61440u;
                mem.WriteU16(c.S0 + 26u, (ushort)c.V0);
                c.A1 = mem.ReadU32(c.SP + 16u);
                c.S2 = mem.ReadU16(c.S0 + 48u);
                c.A0 = c.S0 + 4u;
                c.RA = 2147977344u;
                func_80077F70(c, m);
                if (c.V0 == 0u)
                {
                    c.V0 = 65535u;
                }
                else
                {
                    c.V0 = 65535u;
                    c.V0 = mem.ReadU32(c.S0 + 44u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 65535u;
                    }
                    else
                    {
                        c.V0 = 65535u;
                        bool skipQueue = false;
                        c.V0 = (uint)(short)mem.ReadU16(c.S4);
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 4u);
                        c.A0 = (uint)(short)mem.ReadU16(c.S0 + 28u);
                        c.V1 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                        c.V1 = c.V1 ^ 1u;
                        c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                        // First axis: V1 = (point >= record+4) and V0 = (point < record+28). Equal
                        // flags mean, for an ordinary lower <= upper pair, the point lies in
                        // [lower, upper). Example: point 100 with bounds 50 and 150 gives 1 and 1.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 8u);
                            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 32u);
                            c.V1 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                            c.V1 = c.V1 ^ 1u;
                            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                            // Only when the second axis (S4+8 against +8 and +32) also matches is
                            // the record left out of the entry array.
                            if (c.V1 == c.V0) { skipQueue = true; }
                            c.V0 = 65535u;
                        }
                        if (!skipQueue)
                        {
                            c.V0 = mem.ReadU32(c.GP + 708u);
                            c.A0 = mem.ReadU32(c.GP + 2572u);
                            c.V1 = c.V0 << 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.V1 << 2;
                            c.S1 = c.A0 + c.V1;
                            c.V0 = c.V0 + 1u;
                            mem.WriteU32(c.GP + 708u, c.V0);
                            // Appends the record pointer as a new 52-byte entry and raises the
                            // count at GP+708, as in func_800785FC.
                            mem.WriteU32(c.S1, c.S0);
                            c.V0 = 65535u;
                        }
                    }
                }
                // The list ends when the next index read from +48 is 0xFFFF.
                if (c.S2 == c.V0) { break; }
                c.A0 = c.S2 & 65535u;
            }
            c.A0 = c.S2 & 65535u;
        }
        c.S2 = c.S3;
        c.V0 = c.S3 << 1;
        c.V0 = c.V0 + c.S3;
        c.V0 = c.V0 << 2;
        c.A0 = mem.ReadU32(c.GP + 2572u);
        c.V1 = mem.ReadU32(c.GP + 708u);
        c.V0 = c.V0 + c.S3;
        c.V0 = c.V0 << 2;
        c.V1 = ((int)c.S2 < (int)c.V1) ? 1u : 0u;
        if (c.V1 == 0u)
        {
            c.S1 = c.A0 + c.V0;
        }
        else
        {
            c.S1 = c.A0 + c.V0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A1 = mem.ReadU32(c.S1);
                c.A0 = c.S1;
                c.RA = 2147977544u;
                func_800785DC(c, m);
                c.V0 = mem.ReadU32(c.GP + 708u);
                c.S2 = c.S2 + 1u;
                c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0u) { break; }
                c.S1 = c.S1 + 52u;
            }
            c.S1 = c.S1 + 52u;
            c.S2 = c.S3;
        }
        c.V0 = c.S2 << 1;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 2;
        c.A0 = mem.ReadU32(c.GP + 2572u);
        c.V1 = mem.ReadU32(c.GP + 708u);
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 2;
        c.V1 = ((int)c.S2 < (int)c.V1) ? 1u : 0u;
        if (c.V1 == 0u)
        {
            c.S1 = c.A0 + c.V0;
        }
        else
        {
            c.S1 = c.A0 + c.V0;
            c.S3 = 1025u;
            // S3 holds the type value 1025, and S0 steps through each entry's field at +38
            // alongside the entry pointer S1.
            c.S0 = c.S1 + 38u;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S1);
                c.V0 = mem.ReadU16(c.V0 + 2u);
                // The record's type is the low twelve bits of its halfword at +2.
                c.V0 = c.V0 & 4095u;
                if (c.V0 == c.S3)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.S0);
                    c.V0 = ((int)c.V0 < 768) ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = mem.ReadU16(c.S0 - 2u);
                        c.V0 = c.V0 + 70u;
                        // For type 1025 with the +38 value below 768, the halfword at entry+36
                        // grows by 70.
                        mem.WriteU16(c.S0 - 2u, (ushort)c.V0);
                    }
                }
                c.V0 = (uint)(short)mem.ReadU16(c.S0);
                c.V0 = ((int)c.V0 < 257) ? 1u : 0u;
                // Entries whose +38 value is below 257 go straight to func_8007A624. The rest go
                // to func_80078BB4, which files them into buckets for func_80078D0C to dispatch
                // later.
                if (c.V0 != 0u)
                {
                    c.A0 = c.S1;
                    c.RA = 2147977708u;
                    func_8007A624(c, m);
                }
                else
                {
                    c.A0 = c.S1;
                    c.RA = 2147977724u;
                    func_80078BB4(c, m);
                }
                c.V0 = mem.ReadU32(c.GP + 708u);
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 52u;
                c.V0 = ((int)c.S2 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0u) { break; }
                c.S1 = c.S1 + 52u;
            }
            c.S1 = c.S1 + 52u;
        }
        c.V1 = 2148270080u;
        c.V1 = c.V1 + 5780u;
        c.V0 = mem.ReadU32(c.V1);
        c.V0 = c.V0 + 72u;
        mem.WriteU32(c.V1, c.V0);
        c.RA = mem.ReadU32(c.SP + 44u);
        c.S4 = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }

    /// <summary>Function: func_80078A50</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078A50(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The block taken from GP+2248 is laid out as 256 list-head words (1024 bytes), then 290
        // nodes of 20 bytes (up to 6824), then header fields up to 6864.
        c.V0 = mem.ReadU32(c.GP + 2248u);
        c.A2 = 0u;
        mem.WriteU32(c.GP + 1948u, 0u);
        // Resets the bucket cursor (GP+1948) and the node count (GP+3132) so that allocation and
        // draining start fresh.
        mem.WriteU32(c.GP + 3132u, 0u);
        c.A1 = c.V0;
        c.V1 = c.A1 + 1024u;
        c.V0 = c.A1 + 6864u;
        mem.WriteU32(c.GP + 2248u, c.V1);
        // GP+2248 finally advances by 6864, past the whole block; the store just before it is
        // overwritten.
        mem.WriteU32(c.GP + 2248u, c.V0);
        c.V0 = c.A1 + 6824u;
        c.A0 = c.A1 + 6844u;
        mem.WriteU32(c.GP + 3020u, c.V1);
        // GP+2764 is the allocation cursor that func_80078AD4 advances by 20 for each node; it
        // starts at the first node.
        mem.WriteU32(c.GP + 2764u, c.V1);
        c.V1 = 441u;
        mem.WriteU32(c.GP + 2904u, c.V0);
        c.V0 = 4294967295u;
        mem.WriteU16(c.A1 + 6836u, (ushort)c.V0);
        c.V0 = 321u;
        // GP+3148 points at the 256 head words that func_80078BB4 pushes onto and
        // func_80078C88/func_80078D0C pop from.
        mem.WriteU32(c.GP + 3148u, c.A1);
        mem.WriteU32(c.GP + 2984u, c.A0);
        mem.WriteU16(c.A1 + 6834u, (ushort)c.V1);
        // The header at +6840 points at +6844, and GP+2984 holds the same address.
        mem.WriteU32(c.A1 + 6840u, c.A0);
        mem.WriteU16(c.A1 + 6854u, (ushort)c.V1);
        mem.WriteU16(c.A1 + 6856u, (ushort)c.V0);
        mem.WriteU16(c.A1 + 6858u, (ushort)c.V0);
        mem.WriteU32(c.A1 + 6860u, 0u);
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Zeroes all 256 head words, so every bucket starts empty.
            mem.WriteU32(c.A1, 0u);
            c.A2 = c.A2 + 1u;
            c.V0 = (c.A2 < 256u) ? 1u : 0u;
            if (c.V0 == 0u) { break; }
            c.A1 = c.A1 + 4u;
        }
        c.A1 = c.A1 + 4u;
    }

    /// <summary>Function: func_80078AD4</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078AD4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A2 = mem.ReadU32(c.GP + 3132u);
        c.A1 = mem.ReadU32(c.GP + 2764u);
        // The pool holds 290 nodes because 290*20 = 5800 = 6824-1024; once it is full, V0 = 0 is
        // returned and nothing is written.
        c.V0 = (c.A2 < 290u) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 0u;
            return;
        }
        c.V0 = 0u;
        // Node layout: +4 holds the source entry, and +8 copies the entry's halfword at +44, the
        // same key func_80078BB4 uses for bucketing.
        mem.WriteU32(c.A1 + 4u, c.A0);
        c.V0 = mem.ReadU16(c.A0 + 44u);
        mem.WriteU16(c.A1 + 8u, (ushort)c.V0);
        c.V1 = mem.ReadU16(c.A0 + 36u);
        c.V0 = c.A1 + 20u;
        mem.WriteU32(c.GP + 2764u, c.V0);
        c.V0 = c.A2 + 1u;
        mem.WriteU32(c.GP + 3132u, c.V0);
        mem.WriteU16(c.A1 + 10u, (ushort)c.V1);
        c.V1 = c.V1 << 16;
        if ((int)c.V1 < 0)
        {
            mem.WriteU16(c.A1 + 10u, (ushort)0);
        }
        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 10u);
        c.V0 = ((int)c.V0 < 241) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V0 = 240u;
        }
        else
        {
            c.V0 = 240u;
            // Node+10 comes from entry+36 clamped to 0..240; for example 300 becomes 240, and any
            // value with bit 15 set becomes 0.
            mem.WriteU16(c.A1 + 10u, (ushort)c.V0);
        }
        c.V0 = mem.ReadU16(c.A0 + 34u);
        mem.WriteU16(c.A1 + 12u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A0 + 40u);
        c.V1 = (uint)(short)mem.ReadU16(c.A1 + 12u);
        c.V0 = c.V0 + 1u;
        if ((int)c.V1 >= 0)
        {
            mem.WriteU16(c.A1 + 14u, (ushort)c.V0);
        }
        else
        {
            mem.WriteU16(c.A1 + 14u, (ushort)c.V0);
            mem.WriteU16(c.A1 + 12u, (ushort)0);
        }
        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 12u);
        c.V0 = ((int)c.V0 < 320) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V0 = 319u;
        }
        else
        {
            c.V0 = 319u;
            // Node+12 comes from entry+34 clamped to 0..319.
            mem.WriteU16(c.A1 + 12u, (ushort)c.V0);
        }
        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 14u);
        if ((int)c.V0 > 0)
        {
            c.V0 = ((int)c.V0 < 321) ? 1u : 0u;
        }
        else
        {
            c.V0 = ((int)c.V0 < 321) ? 1u : 0u;
            c.V0 = 1u;
            mem.WriteU16(c.A1 + 14u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 14u);
            c.V0 = ((int)c.V0 < 321) ? 1u : 0u;
        }
        if (c.V0 != 0u)
        {
            c.V0 = c.A1;
            return;
        }
        c.V0 = c.A1;
        c.V0 = 320u;
        // Node+14 is entry+40 plus one, clamped to 1..320; for example 400 gives 401 and then 320,
        // and -3 gives -2 and then 1.
        mem.WriteU16(c.A1 + 14u, (ushort)c.V0);
        // Returns the node address in V0.
        c.V0 = c.A1;
    }

    /// <summary>Function: func_80078BB4</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078BB4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 20u, c.RA);
        // Only entries with a nonzero byte at +48 are filed; the others are left untouched.
        c.V0 = mem.ReadU8(c.S0 + 48u);
        if (c.V0 != 0u)
        {
            c.RA = 2147978204u;
            func_80078AD4(c, m);
            // GP+1368 serves as scratch for the bucket number derived from the signed key at
            // entry+44.
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 44u);
            mem.WriteU32(c.GP + 1368u, c.V1);
            c.V1 = mem.ReadU32(c.GP + 1368u);
            if ((int)c.V1 >= 0)
            {
                c.A1 = c.V0;
            }
            else
            {
                c.A1 = c.V0;
                c.V1 = c.V1 + 15u;
            }
            // Adding 15 to a negative key before the shift makes the division by 16 round toward
            // zero.
            c.V0 = (uint)((int)c.V1 >> 4);
            mem.WriteU32(c.GP + 1368u, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1368u);
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            // Adding the sign bit before halving rounds toward zero again, so overall the key is
            // divided by 32; key 1000 gives 62 and then 31.
            c.V0 = (uint)((int)c.V0 >> 1);
            mem.WriteU32(c.GP + 1368u, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1368u);
            c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 255u;
            }
            else
            {
                c.V0 = 255u;
                // Bucket numbers above 255 are capped; key 9000 gives 562, then 281, then 255.
                mem.WriteU32(c.GP + 1368u, c.V0);
            }
            c.V0 = mem.ReadU32(c.GP + 1368u);
            if ((int)c.V0 < 0)
            {
                // Negative results go to bucket 0; key -100 gives -85>>4 = -6, then (-6+1)>>1 =
                // -3, then 0.
                mem.WriteU32(c.GP + 1368u, 0u);
            }
            c.V0 = mem.ReadU32(c.GP + 1368u);
            c.A0 = mem.ReadU32(c.GP + 3148u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = mem.ReadU32(c.V0);
            c.V0 = mem.ReadU32(c.GP + 1368u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            mem.WriteU32(c.A1, c.V1);
            // Pushes the node onto the front of its bucket: node+0 takes the old head and the head
            // takes the node, so later-filed nodes come out first.
            mem.WriteU32(c.V0, c.A1);
        }
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>Function: func_80078C88</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078C88(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // GP+1948 is the current bucket index, shared with func_80078D0C and reset to 0 by
        // func_80078A50.
        c.V0 = mem.ReadU32(c.GP + 1948u);
        c.V1 = mem.ReadU32(c.GP + 3148u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = mem.ReadU32(c.V0);
        if (c.V0 != 0u)
        {
            c.A0 = c.V1;
        }
        else
        {
            c.A0 = c.V1;
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.GP + 1948u);
                c.V1 = c.V0 + 1u;
                c.V0 = (c.V1 < 256u) ? 1u : 0u;
                mem.WriteU32(c.GP + 1948u, c.V1);
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 << 2;
                }
                else
                {
                    c.V0 = c.V1 << 2;
                    c.V0 = 0u;
                    // Empty buckets are skipped in ascending order; when the index reaches 256, V0
                    // = 0 is returned and the cursor stays at 256.
                    return;
                }
                c.V0 = c.V0 + c.A0;
                c.V0 = mem.ReadU32(c.V0);
            } while (c.V0 == 0u);
        }
        c.V1 = mem.ReadU32(c.GP + 1948u);
        c.V0 = mem.ReadU32(c.GP + 3148u);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU32(c.V1);
        c.A0 = mem.ReadU32(c.V0);
        // Unlinks the head node by storing its next pointer into the bucket; V0 still holds the
        // removed node.
        mem.WriteU32(c.V1, c.A0);
    }

    /// <summary>Function: func_80078D0C</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078D0C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 20u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        // Repeats the same pop as func_80078C88 until every bucket is empty, so nodes come out in
        // ascending key/32 order.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            bool slotsExhausted = false;
            c.V0 = mem.ReadU32(c.GP + 1948u);
            c.V1 = mem.ReadU32(c.GP + 3148u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0);
            if (c.V0 != 0u)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.GP + 1948u);
                    c.V1 = c.V0 + 1u;
                    c.V0 = (c.V1 < 256u) ? 1u : 0u;
                    mem.WriteU32(c.GP + 1948u, c.V1);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 << 2;
                        slotsExhausted = true;
                        break;
                    }
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = mem.ReadU32(c.V0);
                } while (c.V0 == 0u);
            }
            if (slotsExhausted)
            {
                c.S0 = 0u;
            }
            else
            {
                c.V0 = mem.ReadU32(c.GP + 1948u);
                c.V1 = mem.ReadU32(c.GP + 3148u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(c.V0);
                c.A0 = mem.ReadU32(c.V1);
                c.S0 = c.V1;
                // Unlinks the head node and keeps it in S0 for the dispatch below.
                mem.WriteU32(c.V0, c.A0);
            }
            RecompOne.Runtime.Interrupts.Poll(c, m);
            if (c.S0 == 0u) { break; }
            c.A0 = c.S0;
            c.RA = 2147978652u;
            // func_80078DDC examines the node; a low-16-bit result of 1 sends the node's source
            // entry at +4 to func_8007A624.
            func_80078DDC(c, m);
            c.V0 = c.V0 & 65535u;
            c.V1 = 1u;
            if (c.V0 == c.V1)
            {
                c.A0 = mem.ReadU32(c.S0 + 4u);
                c.RA = 2147978680u;
                func_8007A624(c, m);
            }
        }
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
