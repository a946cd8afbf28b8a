/*
 * Runs a per-frame pass over active entries and offers field getters, a bump allocator, a
 * linked-node pool builder and two mode-dependent value converters, all working on tables in
 * emulated memory through c and ram. Each function takes its arguments in A0-A3, returns in V0,
 * and spills the S registers and RA it uses to a stack frame, restoring them before it returns.
 * func_8005865C calls func_80058580 for each qualifying entry in a pointer list. func_80058B1C
 * must set the allocator bounds before func_80058B50 is used, and func_80058BA8 draws its node
 * block from that allocator. The word at GP+320 switches both func_80058C6C and func_80058D3C
 * between two lookup tables or divisors.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class Courier_Crisis_game
{
    // update_bounding_box_state_2: Changes the state of the bounding box passed in, as well as updating the object associated with its collider, if it has one.

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058580(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // Keeps A0 in S2, A1 (the entry) in S1, A2 in S3 and A3 in S4 across the nested calls,
        // after spilling the caller's copies of those registers.
        c.SP -= 40u;
        ram.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        ram.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        ram.WriteU32(c.SP + 36u, c.RA);
        ram.WriteU32(c.SP + 32u, c.S4);
        ram.WriteU32(c.SP + 28u, c.S3);
        ram.WriteU32(c.SP + 16u, c.S0);
        c.V1 = ram.ReadU16(c.S1 + 64u);
        c.S3 = c.A2;
        c.V0 = 65535u;
        // A u16 of 65535 at entry+64 marks an entry with nothing attached, so the whole update is
        // skipped and only the saved registers are restored.
        if (c.V1 == c.V0)
        {
            c.S4 = c.A3;
        }
        else
        {
            c.S4 = c.A3;
            // The u16 at entry+62 indexes a table of 4-byte pointers at 2148073472+30496. For
            // example, index 3 reads the word at base+30508.
            c.A0 = ram.ReadU16(c.S1 + 62u);
            c.V0 = c.A0 << 2;
            c.At = 2148073472u;
            c.At = c.At + c.V0;
            c.S0 = ram.ReadU32(c.At + 30496u);
            // A null table slot skips the func_8005714C and func_80057680 work, but func_80056A74
            // below still runs.
            if (c.S0 != 0u)
            {
                c.V0 = ram.ReadU32(c.S0 + 8u);
                // func_8005714C runs only when the signed word at slot+8 is positive. It gets the
                // slot index in A0 and the entry in A1.
                if ((int)c.V0 > 0)
                {
                    c.RA = 0x800585F4;
                    func_8005714C(c, m);
                }
                // Two-level lookup: entry+64 indexes 4-byte items in the array at slot+12, and the
                // u16 read there indexes 8-byte records in the array at slot+16. For example, a
                // u16 of 5 selects slot[16]+40.
                c.V0 = ram.ReadU16(c.S1 + 64u);
                c.V1 = ram.ReadU32(c.S0 + 12u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.A2 = ram.ReadU16(c.V0);
                c.V0 = ram.ReadU32(c.S0 + 16u);
                c.A0 = c.S0;
                c.A1 = c.S1;
                // The caller's A0 is published in the global at GP+3044 and the caller's A2 is
                // stored at entry+44 before func_80057680 runs. Both writes happen only when a
                // table slot was found.
                ram.WriteU32(c.GP + 3044u, c.S2);
                ram.WriteU32(c.S1 + 44u, c.S3);
                c.A2 = c.A2 << 3;
                c.A2 = c.V0 + c.A2;
                c.RA = 0x80058628;
                // Called with the slot in A0, the entry in A1 and the address of the 8-byte record
                // in A2.
                func_80057680(c, m);
            }
            c.A0 = c.S1;
            // Sign-extends the low 16 bits of the original A3, so 0xFFFF reaches func_80056A74 as
            // -1.
            c.A1 = c.S4 << 16;
            c.A1 = unchecked((uint)((int)c.A1 >> 16));
            c.RA = 0x80058638;
            func_80056A74(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 36u);
        c.S4 = ram.ReadU32(c.SP + 32u);
        c.S3 = ram.ReadU32(c.SP + 28u);
        c.S2 = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005865C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // The word at 2148139008+5084 is read twice, once for the subtraction and once to become
        // the new stored previous value.
        c.V0 = 2148139008u;
        c.V0 = ram.ReadU32(c.V0 + 5084u);
        c.V1 = ram.ReadU32(c.GP + 1256u);
        c.A0 = 2148139008u;
        c.A0 = ram.ReadU32(c.A0 + 5084u);
        c.SP = c.SP - 40u;
        ram.WriteU32(c.SP + 36u, c.RA);
        ram.WriteU32(c.SP + 32u, c.S2);
        ram.WriteU32(c.SP + 28u, c.S1);
        ram.WriteU32(c.SP + 24u, c.S0);
        // The difference from the value saved at GP+1256 goes to GP+1260 and is clamped to zero
        // when it is negative as a signed int. For example, previous 100 and current 130 give 30,
        // while current 90 gives 0.
        c.V0 = c.V0 - c.V1;
        ram.WriteU32(c.GP + 1260u, c.V0);
        ram.WriteU32(c.GP + 1256u, c.A0);
        if ((int)c.V0 < 0)
        {
            ram.WriteU32(c.GP + 1260u, 0u);
        }
        // The signed count at GP+308 bounds the walk, and a count of zero or less visits nothing.
        c.V0 = ram.ReadU32(c.GP + 308u);
        if ((int)c.V0 <= 0)
        {
            c.S0 = 0u;
        }
        else
        {
            c.S0 = 0u;
            c.S2 = 1u;
            // S1 steps through 4-byte pointers starting at 2148270080+6600, one per index in S0.
            c.S1 = 2148270080u;
            c.S1 = c.S1 + 6600u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = ram.ReadU32(c.S1);
                c.V0 = ram.ReadU32(c.A1 + 8u);
                // Entries with bit 64 set in their word at +8 are skipped. Of the rest, only those
                // whose first word equals 1 are updated.
                c.V0 = c.V0 & 64u;
                if (c.V0 == 0u)
                {
                    c.V0 = ram.ReadU32(c.A1);
                    if (c.V0 == c.S2)
                    {
                        // Passes A0 = 0, A1 = the entry, A2 = the entry's own word at +44 and A3 =
                        // its u16 at +66 to func_80058580.
                        c.A2 = ram.ReadU32(c.A1 + 44u);
                        c.A3 = ram.ReadU16(c.A1 + 66u);
                        c.A0 = 0u;
                        c.RA = 0x800586F4;
                        func_80058580(c, m);
                    }
                }
                // The count is read again on every pass, so a change to GP+308 made by the update
                // call affects how many entries are visited.
                c.V0 = ram.ReadU32(c.GP + 308u);
                c.S0 = c.S0 + 1u;
                c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S1 = c.S1 + 4u;
            }
            c.S1 = c.S1 + 4u;
        }
        c.RA = ram.ReadU32(c.SP + 36u);
        c.S2 = ram.ReadU32(c.SP + 32u);
        c.S1 = ram.ReadU32(c.SP + 28u);
        c.S0 = ram.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    #region bounding box table stuff
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058724(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // Masking with 65532 clears bits 0-1 and everything above bit 15, so inputs 4-7 all select
        // record 4.
        c.A0 = c.A0 & 65532u;
        // The shift-and-add chain computes A0*568 (×9, ×8, −1, ×8), the byte stride of the records
        // at 2148204544. Index 4 gives offset 2272.
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 3;
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        // The record's u16 at +1458 selects a slot in the pointer table, and its u16 at +1460 goes
        // through the same slot+12 and slot+16 lookup that func_80058580 uses.
        c.V1 = ram.ReadU16(c.At + 1458u);
        c.V1 = c.V1 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.V1;
        c.A0 = ram.ReadU32(c.At + 30496u);
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V0 = ram.ReadU16(c.At + 1460u);
        c.V1 = ram.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU16(c.V0);
        c.V1 = ram.ReadU32(c.A0 + 16u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        // Reads byte 10 of the 8-byte record. A byte of 255 is returned widened to 65535, and any
        // other byte is returned as is.
        c.A0 = ram.ReadU8(c.V0 + 10u);
        c.V1 = 255u;
        if (c.A0 == c.V1)
        {
            c.V0 = 65535u;return;
        }
        c.V0 = 65535u;
        c.V0 = c.A0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800587A0(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.A0 = c.A0 & 65532u;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 3;
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V1 = ram.ReadU16(c.At + 1458u);
        c.V1 = c.V1 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.V1;
        c.A0 = ram.ReadU32(c.At + 30496u);
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V0 = ram.ReadU16(c.At + 1460u);
        c.V1 = ram.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU16(c.V0);
        c.V1 = ram.ReadU32(c.A0 + 16u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        // Same lookup as func_80058724, returning byte 9 of the record and mapping 255 to 65535.
        c.A0 = ram.ReadU8(c.V0 + 9u);
        c.V1 = 255u;
        if (c.A0 == c.V1)
        {
            c.V0 = 65535u;return;
        }
        c.V0 = 65535u;
        c.V0 = c.A0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005881C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.A0 = c.A0 & 65532u;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 3;
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V1 = ram.ReadU16(c.At + 1458u);
        c.V1 = c.V1 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.V1;
        c.A0 = ram.ReadU32(c.At + 30496u);
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V0 = ram.ReadU16(c.At + 1460u);
        c.V1 = ram.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU16(c.V0);
        c.V1 = ram.ReadU32(c.A0 + 16u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        // Same lookup returning byte 11, with 255 widened to 65535.
        c.A0 = ram.ReadU8(c.V0 + 11u);
        c.V1 = 255u;
        if (c.A0 == c.V1)
        {
            c.V0 = 65535u;return;
        }
        c.V0 = 65535u;
        c.V0 = c.A0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058898(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // Unlike the three getters above, this one does not mask A0, so index 5 gives offset 2840
        // directly.
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 3;
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V1 = ram.ReadU16(c.At + 1458u);
        c.V1 = c.V1 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.V1;
        c.A0 = ram.ReadU32(c.At + 30496u);
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V0 = ram.ReadU16(c.At + 1460u);
        c.V1 = ram.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU16(c.V0);
        c.V1 = ram.ReadU32(c.A0 + 16u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU8(c.V0 + 14u);
        // Byte 14 is scaled by 16384, so a byte of 3 returns 49152.
        c.V0 = c.V0 << 14;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058900(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 3;
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V1 = ram.ReadU16(c.At + 1458u);
        c.V1 = c.V1 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.V1;
        c.A0 = ram.ReadU32(c.At + 30496u);
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V0 = ram.ReadU16(c.At + 1460u);
        c.V1 = ram.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU16(c.V0);
        c.V1 = ram.ReadU32(c.A0 + 16u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        // Returns byte 12 of the record with no 255 sentinel handling.
        c.V0 = ram.ReadU8(c.V0 + 12u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058968(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 3;
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V1 = ram.ReadU16(c.At + 1458u);
        c.V1 = c.V1 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.V1;
        c.A0 = ram.ReadU32(c.At + 30496u);
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V0 = ram.ReadU16(c.At + 1460u);
        c.V1 = ram.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU16(c.V0);
        c.V1 = ram.ReadU32(c.A0 + 16u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        // Returns byte 15 of the record, unmasked index and no sentinel.
        c.V0 = ram.ReadU8(c.V0 + 15u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800589D0(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 3;
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V1 = ram.ReadU16(c.At + 1458u);
        c.V1 = c.V1 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.V1;
        c.A0 = ram.ReadU32(c.At + 30496u);
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V0 = ram.ReadU16(c.At + 1460u);
        c.V1 = ram.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU16(c.V0);
        c.V1 = ram.ReadU32(c.A0 + 16u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        // Returns byte 13 of the record.
        c.V0 = ram.ReadU8(c.V0 + 13u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058A38(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 3;
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V1 = ram.ReadU16(c.At + 1458u);
        c.V1 = c.V1 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.V1;
        c.A0 = ram.ReadU32(c.At + 30496u);
        c.At = 2148204544u;
        c.At = c.At + c.V0;
        c.V0 = ram.ReadU16(c.At + 1460u);
        c.V1 = ram.ReadU32(c.A0 + 12u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU16(c.V0);
        c.V1 = ram.ReadU32(c.A0 + 16u);
        c.V0 = c.V0 << 3;
        c.V1 = c.V1 + c.V0;
        // Returns byte 0, the first byte of the 8-byte record.
        c.V0 = ram.ReadU8(c.V1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058AA0(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // Takes the slot index in A0 and the item index in A1 directly, with no 568-byte record
        // step.
        c.A0 = c.A0 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.A0;
        c.V0 = ram.ReadU32(c.At + 30496u);
        c.V0 = ram.ReadU32(c.V0 + 12u);
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + c.V0;
        // Byte 3 of the 4-byte item indexes a u16 table at 2148073472+30372. A byte of 7 reads
        // base+30386.
        c.V0 = ram.ReadU8(c.A1 + 3u);
        c.V0 = c.V0 << 1;
        c.At = 2148073472u;
        c.At = c.At + c.V0;
        c.V0 = ram.ReadU16(c.At + 30372u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058AE0(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.A0 = c.A0 << 2;
        c.At = 2148073472u;
        c.At = c.At + c.A0;
        c.V1 = ram.ReadU32(c.At + 30496u);
        c.V0 = ram.ReadU32(c.V1 + 12u);
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + c.V0;
        c.V0 = ram.ReadU16(c.A1);
        c.V1 = ram.ReadU32(c.V1 + 16u);
        c.V0 = c.V0 << 3;
        c.V1 = c.V1 + c.V0;
        // Follows the item's u16 into the 8-byte records and returns the u16 at record+4.
        c.V0 = ram.ReadU16(c.V1 + 4u);
    }
    #endregion

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058B1C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // The allocator state is start at +12024, end at +12028 and cursor at +12032. The cursor
        // is the start rounded up to 4, and the end is the unrounded start plus the size rounded
        // down to 4. For example, start 1001 with size 103 gives cursor 1004 and end 1101.
        c.V0 = c.A0 + 3u;
        c.V1 = 4294967292u;
        c.V0 = c.V0 & c.V1;
        c.A1 = c.A1 & c.V1;
        c.At = 2148139008u;
        ram.WriteU32(c.At + 12024u, c.A0);
        c.A0 = c.A0 + c.A1;
        c.At = 2148139008u;
        ram.WriteU32(c.At + 12032u, c.V0);
        c.At = 2148139008u;
        ram.WriteU32(c.At + 12028u, c.A0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058B50(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;

        c.SP = c.SP - 24u;
        c.A1 = 2148139008u;
        c.A1 = c.A1 + 12032u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.A2 = ram.ReadU32(c.A1);
        // The request is rounded up to a multiple of 4, so a request of 10 moves a cursor of 2000
        // to 2012.
        c.A0 = c.A0 + 3u;
        c.V1 = 2148139008u;
        c.V1 = ram.ReadU32(c.V1 + 12028u);
        c.V0 = 4294967292u;
        c.A0 = c.A0 & c.V0;
        c.A0 = c.A2 + c.A0;
        // The unsigned comparison sends a bump past the end to the func_8008F010 call with A1 = 1.
        // The cursor is stored on both paths.
        c.V1 = (c.V1 < c.A0) ? 1u : 0u;
        if (c.V1 == 0u)
        {
            ram.WriteU32(c.A1, c.A0);
        }
        else
        {
            ram.WriteU32(c.A1, c.A0);
            c.A0 = 2148466688u;
            c.A0 = c.A0 - 28352u;
            c.A1 = 1u;
            c.RA = 0x80058B98;
            func_8008F010(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 16u);
        // V0 gets A2, which held the cursor before the bump, so the caller receives the start of
        // its block.
        c.V0 = c.A2;
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058BA8(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 40u;
        ram.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        c.V0 = c.S0 << 16;
        ram.WriteU32(c.SP + 20u, c.S1);
        // Only the low 16 bits of the count are used, sign-extended, and 16 bytes are requested
        // per node.
        c.S1 = unchecked((uint)((int)c.V0 >> 16));
        c.A0 = c.S1 << 4;
        ram.WriteU32(c.SP + 32u, c.RA);
        ram.WriteU32(c.SP + 28u, c.S3);
        ram.WriteU32(c.SP + 24u, c.S2);
        c.RA = 0x80058BD4;
        func_80058B50(c, m);
        c.S2 = 2148466688u;
        c.S2 = c.S2 - 17772u;
        c.S3 = c.S2 + 8u;
        // The block address is stored at the global 2148466688-17772, and the count is stored as a
        // u16 four bytes after it. func_80076AF8 is handed the address eight bytes past that
        // global.
        ram.WriteU32(c.S2, c.V0);
        c.At = 2148466688u;
        ram.WriteU16(c.At - 17768u, (ushort)c.S0);
        c.A0 = c.S3;
        c.RA = 0x80058BF4;
        func_80076AF8(c, m);
        // A count of zero or less links no nodes.
        if ((int)c.S1 <= 0)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            c.A3 = c.S2;
            c.A2 = c.S1;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = ram.ReadU32(c.A3);
                // Reads the same pointer H at global+16 on every pass, so each new node is placed
                // right after H.
                c.A0 = ram.ReadU32(c.S3 + 8u);
                c.V0 = c.A1 << 16;
                // Sign-extends the 16-bit loop index and multiplies by 16 to reach node i in the
                // block.
                c.V0 = unchecked((uint)((int)c.V0 >> 12));
                c.V1 = c.V1 + c.V0;
                // Splices the node in with +4 as its back link and +0 as its forward link:
                // node.back = H, node.next = H.next, H.next = node, then the old H.next gets node
                // as its back link.
                ram.WriteU32(c.V1 + 4u, c.A0);
                c.V0 = ram.ReadU32(c.A0);
                ram.WriteU32(c.V1, c.V0);
                ram.WriteU32(c.A0, c.V1);
                c.A0 = ram.ReadU32(c.V1);
                c.V0 = c.A1 + 1u;
                c.A1 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                ram.WriteU32(c.A0 + 4u, c.V1);
            }
            ram.WriteU32(c.A0 + 4u, c.V1);
        }
        c.RA = ram.ReadU32(c.SP + 32u);
        c.S3 = ram.ReadU32(c.SP + 28u);
        c.S2 = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    #region Timer funcs
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058C6C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // A0*40 indexes 40-byte records, and the u16 at 2148466688-17950 in the selected record is
        // subtracted from A1. Record 2 reads at -17870.
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.At = 2148466688u;
        c.At = c.At + c.V0;
        c.V0 = ram.ReadU16(c.At - 17950u);
        if (c.A0 != 0u)
        {
            c.V1 = c.A1 - c.V0;
            c.V0 = ram.ReadU32(c.GP + 320u);
            c.A1 = 64u;
            // With GP+320 clear, the remainder is offset by 64 and the divisor is 64. Otherwise
            // the offset is 104 and the divisor is 24.
            if (c.V0 == 0u)
            {
                c.A0 = 64u;
            }
            else
            {
                c.A0 = 64u;
                c.A1 = 104u;
                c.A0 = 24u;
            }
            c.V1 = c.V1 << 16;
            c.V1 = unchecked((uint)((int)c.V1 >> 16));
            if (c.A0 != 0u)
            {
                // These guards mirror the signed divide's edge cases. With the divisor fixed at 64
                // or 24, neither the zero-divisor nor the overflow Break path can be reached.
                if (c.V1 == 0x80000000 && c.A0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.V1 / (int)c.A0));
                    c.HI = unchecked((uint)((int)c.V1 % (int)c.A0));
                }
            }
            if (c.A0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFF;
            if (c.A0 != c.At)
            {
                c.At = 2147483648u;
            }
            else
            {
                c.At = 2147483648u;
                if (c.V1 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V1 = c.LO;
            c.V0 = c.HI;
            // The result is (offset + remainder) * 128 + quotient + 7. With divisor 64 and a
            // difference of 200, q = 3 and r = 8, giving 72*128 + 10 = 9226. A difference of -10
            // gives q = 0 and r = -10, so 54*128 + 7 = 6919.
            c.V0 = c.A1 + c.V0;
            c.V0 = c.V0 << 7;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + 7u;
        }
        else
        {
            // Record 0 uses a separate encoding of the sign-extended 16-bit difference, split into
            // two ranges at 64.
            c.V1 = c.A1 - c.V0;
            c.A1 = c.V1 << 16;
            c.A0 = unchecked((uint)((int)c.A1 >> 16));
            c.V0 = ((int)c.A0 < 64) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                // For differences below 64 the result is ((d&3)+20)*256 + d>>2. For example, d =
                // 45 gives 21*256 + 11 = 5387.
                c.V0 = c.V1 & 3u;
                c.V0 = c.V0 + 20u;
                c.V0 = c.V0 << 8;
                c.V1 = unchecked((uint)((int)c.A1 >> 18));
                c.V0 = c.V0 + c.V1;
            }
            else
            {
                // For 64 and above the result is ((d&31)+32)*256 + (d-64)>>5. For example, d = 100
                // gives 36*256 + 1 = 9217.
                c.V1 = c.V1 & 31u;
                c.V1 = c.V1 + 32u;
                c.V1 = c.V1 << 8;
                c.V0 = c.A0 - 64u;
                c.V0 = unchecked((uint)((int)c.V0 >> 5));
                c.V0 = c.V1 + c.V0;
            }
        }
        // Every path is truncated to 16 bits.
        c.V0 = c.V0 & 65535u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058D3C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = ram.ReadU32(c.GP + 320u);
        if (c.V0 == 0u)
        {
            // Reads a u16 at index A0 from the table chosen by GP+320. The two bases are 4 bytes
            // apart, so index i in the second table is index i+2 in the first.
            c.V0 = c.A0 << 1;
            c.At = 2148139008u;
            c.At = c.At + c.V0;
            c.V0 = ram.ReadU16(c.At + 3668u);
            c.V0 = c.V0 << 16;
        }
        else
        {
            c.V0 = c.A0 << 1;
            c.At = 2148139008u;
            c.At = c.At + c.V0;
            c.V0 = ram.ReadU16(c.At + 3672u);
            c.V0 = c.V0 << 16;
        }
        // The shift pair sign-extends the u16, so 0xFFF6 is returned as -10.
        c.V0 = unchecked((uint)((int)c.V0 >> 16));
    }
    #endregion
}
