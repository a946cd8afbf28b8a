/*
 * Manages a pool of 64 records, each 0xB0 bytes starting at 0x800BC18C, where bit 0 of the word at
 * +0x3c is set while a record is in use. func_800417E8 checks limits and eligibility, then walks
 * the pool circularly from the slot number kept at GP+0xd4. For each free slot it calls
 * func_80041554 to fill the record and func_80041734 to mark it used and pass it to func_8003E9F4.
 * func_80041ADC resets every record and unlinks the in-use ones, func_80041C28 resets one record,
 * and func_80041CB0 rewrites +0xa8 using the same eight-word mask table as func_80041554.
 * func_80041BA8 and func_80041BC0 reset and step a counter at GP+0x788 and derive a value from it
 * for a given mode.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Fills the record at A0. It stores the sign-extended low half of A1 at +0x78 and picks an
    /// entry position to pack into +0x7c. It then sets +0xa8 from an index in 0..7, clears +0x70
    /// and +0x74, calls func_8007F080 on the record and returns 1 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041554(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V0 = ps.ReadU32(c.GP + 0x6f0);
        c.SP = c.SP - 0x48;
        ps.WriteU32(c.SP + 0x40, c.S2);
        c.S2 = c.A0;
        // Shifting up and then arithmetic-shifting down sign-extends the low 16 bits, so 0xFFFF is
        // stored at +0x78 as -1.
        c.A1 = c.A1 << 0x10;
        c.A1 = (uint)((int)c.A1 >> 16);
        ps.WriteU32(c.SP + 0x44, c.RA);
        ps.WriteU32(c.SP + 0x3c, c.S1);
        ps.WriteU32(c.SP + 0x38, c.S0);
        ps.WriteU32(c.S2 + 0x78, c.A1);
        // The word at GP+0x6f0 selects a pointer from the table at 0x80097720. That descriptor's
        // words at +0xc and +0x10 give the start of an array of 4-byte entries and the address
        // just past it, which also serves as the base of the eight-byte records those entries
        // index.
        c.V0 = c.V0 << 2;
        c.At = 0x80090000;
        c.At = c.At + c.V0;
        c.V0 = ps.ReadU32(c.At + 0x7720);
        c.A0 = ps.ReadU32(c.V0 + 0xc);
        c.A2 = ps.ReadU32(c.V0 + 0x10);
        // The signed halfword at GP+0x6c8 counts the positions cached in the byte list at
        // 0x800BF7C0; while it is positive the list is reused instead of rebuilt.
        c.V1 = (uint)(short)ps.ReadU16(c.GP + 0x6c8);
        c.V0 = c.A2 - c.A0;
        if ((int)c.V1 > 0)
        {
            c.A1 = c.V0 >> 2;
        }
        else
        {
            // Rebuild: count = (end - start) / 4, so a start of 0x100 and an end of 0x120 give 8
            // entries. The cached count is zeroed before the scan.
            c.A1 = c.V0 >> 2;
            ps.WriteU16(c.GP + 0x6c8, 0);
            c.V1 = 0;
            if (c.A1 == 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Each entry's first halfword times 8, added to the end address, locates an
                    // eight-byte record. The position of every entry whose record begins with a
                    // zero byte is appended to the byte list and counted.
                    c.V0 = ps.ReadU16(c.A0);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.A2;
                    c.V0 = ps.ReadU8(c.V0);
                    if (c.V0 == 0)
                    {
                        c.At = 0x800C0000;
                        c.At = c.At + c.V1;
                        ps.WriteU8(c.At - 0x840, (byte)c.S0);
                        c.V0 = ps.ReadU16(c.GP + 0x6c8);
                        c.V1 = c.V1 + 1;
                        c.V0 = c.V0 + 1;
                        ps.WriteU16(c.GP + 0x6c8, (ushort)c.V0);
                    }
                    c.S0 = c.S0 + 1;
                    c.V0 = (uint)(c.S0 < c.A1 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 4;
                }
                c.A0 = c.A0 + 4;
            }
        }
        // The func_80084DF8 result, masked to 16 bits, is divided by the cached count, and only
        // the remainder is kept as a position in the byte list. For example, a result of 4660 with
        // 5 cached positions picks list position 0.
        c.RA = 0x8004160C;
        func_80084DF8(c, m);
        c.V1 = (uint)(short)ps.ReadU16(c.GP + 0x6c8);
        c.V0 = c.V0 & 0xffff;
        if (c.V1 != 0)
        {
            if (c.V0 == 0x80000000 && c.V1 == 0xffffffff)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        // A zero count, reached when no entry qualified, goes to Bios.Break instead of yielding a
        // position.
        if (c.V1 == 0)
        {
            Bios.Break(c, m);
        }
        c.At = 0xffffffff;
        if (c.V1 != c.At)
        {
            c.At = 0x80000000;
        }
        else
        {
            c.At = 0x80000000;
            if (c.V0 == c.At)
            {
                Bios.Break(c, m);
            }
        }
        c.V1 = c.HI;
        c.A0 = ps.ReadU32(c.GP + 0x6f0);
        c.At = 0x800C0000;
        c.At = c.At + c.V1;
        c.A1 = ps.ReadU8(c.At - 0x840);
        // +0x7c receives the selector in its upper half and the chosen entry position in its lower
        // half; selector 2 and position 7 give 0x00020007.
        c.V0 = c.A0 << 0x10;
        c.V0 = c.V0 + c.A1;
        ps.WriteU32(c.S2 + 0x7c, c.V0);
        // func_80058AE0 receives A0 = the selector and A1 = the chosen position. Bit 15 of its
        // 16-bit result decides how the 0..7 index below is picked.
        c.RA = 0x80041660;
        func_80058AE0(c, m);
        c.S1 = c.V0 & 0xffff;
        c.RA = 0x80041668;
        func_80084DF8(c, m);
        c.S0 = c.S1 >> 0xf;
        // Without bit 15, the low three bits of the func_80084DF8 result are the index.
        if (c.S0 == 0)
        {
            c.V0 = c.V0 & 0x7;
        }
        else
        {
            // With bit 15 set, each of the eight mask words at 0x80097494 is tested against the
            // result. Indices whose mask shares no bit with it are packed at the front of the
            // eight stack words at SP+0x10. The rest stay -1, because each word is filled with -1
            // before any packed write can reach it.
            c.V0 = c.V0 & 0x7;
            c.S0 = 0;
            c.V1 = 0;
            c.A3 = 0xffffffff;
            c.A2 = 0x80090000;
            c.A2 = c.A2 + 0x7494;
            c.A0 = c.SP + 0x10;
            c.A1 = c.A0;
            while (true)
            {
                Interrupts.Poll(c, m);
                ps.WriteU32(c.A0, c.A3);
                c.V0 = ps.ReadU32(c.A2);
                c.V0 = c.S1 & c.V0;
                if (c.V0 == 0)
                {
                    ps.WriteU32(c.A1, c.V1);
                    c.A1 = c.A1 + 4;
                    c.S0 = c.S0 + 1;
                }
                c.A2 = c.A2 + 4;
                c.V1 = c.V1 + 1;
                c.V0 = (uint)(c.V1 < 8 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = c.A0 + 4;
            }
            c.A0 = c.A0 + 4;
            c.RA = 0x800416D0;
            // A further func_80084DF8 result, modulo the number of allowed indices, selects one of
            // the packed indices. If none are allowed, the count is zero and Bios.Break is taken.
            func_80084DF8(c, m);
            c.V0 = c.V0 & 0xffff;
            if (c.S0 != 0)
            {
                c.LO = c.V0 / c.S0;
                c.HI = c.V0 % c.S0;
            }
            if (c.S0 == 0)
            {
                Bios.Break(c, m);
            }
            c.V1 = c.HI;
            c.V1 = c.V1 << 2;
            c.V0 = c.SP + c.V1;
            c.V0 = ps.ReadU32(c.V0 + 16);
        }
        c.A0 = c.S2;
        // +0xa8 = index * 64 + 0x400, so index 3 gives 0x4C0 and indices 0..7 span 0x400..0x5C0.
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 + 0x400;
        ps.WriteU16(c.A0 + 0xa8, (ushort)c.V0);
        ps.WriteU16(c.A0 + 0x70, 0);
        ps.WriteU32(c.A0 + 0x74, 0);
        c.RA = 0x80041714;
        func_8007F080(c, m);
        c.V0 = 1;
        c.RA = ps.ReadU32(c.SP + 0x44);
        c.S2 = ps.ReadU32(c.SP + 0x40);
        c.S1 = ps.ReadU32(c.SP + 0x3c);
        c.S0 = ps.ReadU32(c.SP + 0x38);
        c.SP = c.SP + 0x48;
    }
    /// <summary>
    /// Claims pool record number A0. It sets bit 0 of the record's flags, clears the words at
    /// +0x4c, +0x50 and +0x54 and the halfword at +0xaa, and sets the halfword at +0x60 to 1. It
    /// then calls func_8003E9F4 and increments the word at GP+0xd8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041734(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x20;
        c.T0 = c.A1;
        c.A1 = 0x800C0000;
        c.A1 = c.A1 - 0x3e74;
        // A0 * 0xB0 is built as ((A0 * 3) * 4 - A0) * 16 = A0 * 176, so record 2 starts 0x160
        // bytes past 0x800BC18C.
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 << 4;
        c.A1 = c.V0 + c.A1;
        ps.WriteU32(c.SP + 0x18, c.RA);
        c.V1 = ps.ReadU32(c.A1 + 0x3c);
        c.A0 = 0x800A0000;
        c.A0 = ps.ReadU32(c.A0 + 0xdac);
        c.T1 = c.A2;
        c.A2 = c.T0;
        c.V1 = c.V1 | 1;
        ps.WriteU32(c.A1 + 0x3c, c.V1);
        c.V1 = 1;
        // Each 0x800C0000-minus-n address lands in the same record. The offsets -0x3e28, -0x3e24,
        // -0x3e20, -0x3e14 and -0x3dca are +0x4c, +0x50, +0x54, +0x60 and +0xaa from the pool base
        // at 0x800BC18C.
        c.At = 0x800C0000;
        c.At = c.At + c.V0;
        ps.WriteU32(c.At - 0x3e28, 0);
        c.At = 0x800C0000;
        c.At = c.At + c.V0;
        ps.WriteU32(c.At - 0x3e24, 0);
        c.At = 0x800C0000;
        c.At = c.At + c.V0;
        ps.WriteU32(c.At - 0x3e20, 0);
        c.At = 0x800C0000;
        c.At = c.At + c.V0;
        ps.WriteU16(c.At - 0x3e14, (ushort)c.V1);
        c.At = 0x800C0000;
        c.At = c.At + c.V0;
        ps.WriteU16(c.At - 0x3dca, 0);
        // Arguments shift for func_8003E9F4: A0 is the word at 0x800A0DAC and A1 is the record
        // address. A2 and A3 are this function's incoming A1 and A2, and the incoming A3 goes in
        // the fifth-argument stack slot at SP+0x10.
        ps.WriteU32(c.SP + 0x10, c.A3);
        c.A3 = c.T1;
        c.RA = 0x800417C8;
        func_8003E9F4(c, m);
        c.V0 = ps.ReadU32(c.GP + 0xd8);
        c.V0 = c.V0 + 1;
        ps.WriteU32(c.GP + 0xd8, c.V0);
        c.RA = ps.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x20;
    }
    /// <summary>
    /// Tries to put pool records into use for entry number A0, with A1 as a budget that each claim
    /// consumes in steps of 900. It does nothing when func_80084E60 returns 5 or more, or when the
    /// pool holds more in-use records than a looked-up limit. It also does nothing when a linked
    /// element fails its self-pointer check, or when the entry's flag word rules it out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800417E8(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x48;
        ps.WriteU32(c.SP + 0x34, c.S5);
        c.S5 = c.A0;
        ps.WriteU32(c.SP + 0x30, c.S4);
        c.S4 = 0;
        ps.WriteU32(c.SP + 0x3c, c.S7);
        c.S7 = 0;
        ps.WriteU32(c.SP + 0x44, c.RA);
        ps.WriteU32(c.SP + 0x40, c.FP);
        ps.WriteU32(c.SP + 0x38, c.S6);
        ps.WriteU32(c.SP + 0x2c, c.S3);
        ps.WriteU32(c.SP + 0x28, c.S2);
        ps.WriteU32(c.SP + 0x24, c.S1);
        ps.WriteU32(c.SP + 0x20, c.S0);
        ps.WriteU32(c.SP + 0x10, c.A1);
        c.RA = 0x80041828;
        func_80084E60(c, m);
        // The func_80084E60 result is kept at SP+0x18 and read again inside the claim loop.
        ps.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = (uint)(c.V0 < 5 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.RA = 0x80041840;
            func_8006BC4C(c, m);
            c.V0 = c.V0 << 0x10;
            c.V0 = (uint)((int)c.V0 >> 16);
            // The sign-extended func_8006BC4C result indexes the byte table at 0x80097624 to get
            // the allowed number of in-use records.
            c.At = 0x80090000;
            c.At = c.At + c.V0;
            c.A2 = ps.ReadU8(c.At + 0x7624);
            c.A1 = 0;
            c.A0 = 0;
            c.V1 = 0x800C0000;
            c.V1 = c.V1 - 0x3e74;
            bool limitReached = false;
            // Counts in-use records across the 64 slots and exits as soon as the count exceeds the
            // limit; a limit of 3 stops at the fourth in-use record.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU32(c.V1 + 0x3c);
                c.V0 = c.V0 & 0x1;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
                    c.A1 = c.A1 + 1;
                    c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
                }
                if (c.V0 != 0)
                {
                    c.A0 = c.A0 + 1;
                    limitReached = true;
                    break;
                }
                c.A0 = c.A0 + 1;
                c.V0 = (uint)((int)c.A0 < 0x40 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 = c.V1 + 0xb0;
            }
            if (!limitReached)
            {
                c.V1 = c.V1 + 0xb0;
                c.A3 = 0x800A0000;
                c.A3 = ps.ReadU32(c.A3 + 0xdac);
                c.A1 = ps.ReadU32(c.A3 + 0x64);
                c.V1 = ps.ReadU32(c.A1 + 0x8);
                // Entry A0 is a 24-byte record (A0 * 3 * 8) in the array whose address is at +8 of
                // the structure pointed to by +0x64 of the object at 0x800A0DAC.
                c.V0 = c.S5 << 1;
                c.V0 = c.V0 + c.S5;
                c.V0 = c.V0 << 3;
                c.A2 = c.V1 + c.V0;
                bool blocked = false;
                // Halfwords +0x12 and +0x14 each name an optional 36-byte element (index * 9 * 4)
                // of the array at +4, with 0xFFFF meaning none. A named element passes only if its
                // first word equals its own address plus 4; otherwise nothing is claimed.
                c.A0 = ps.ReadU16(c.A2 + 0x12);
                c.T0 = 0xffff;
                if (c.A0 == c.T0)
                {
                    c.V0 = c.A0 << 3;
                }
                else
                {
                    c.V0 = c.A0 << 3;
                    c.V1 = ps.ReadU32(c.A1 + 0x4);
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V1 + c.V0;
                    c.V1 = c.V0 + 4;
                    c.V0 = ps.ReadU32(c.V0);
                    blocked = c.V0 != c.V1;
                }
                if (!blocked)
                {
                    c.A0 = ps.ReadU16(c.A2 + 0x14);
                    if (c.A0 == c.T0)
                    {
                        c.V0 = c.A0 << 3;
                    }
                    else
                    {
                        c.V0 = c.A0 << 3;
                        c.V1 = ps.ReadU32(c.A1 + 0x4);
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V1 + c.V0;
                        c.V1 = c.V0 + 4;
                        c.V0 = ps.ReadU32(c.V0);
                        blocked = c.V0 != c.V1;
                    }
                }
                if (!blocked)
                {
                    // The entry's flag word is the first word of its 16-byte slot in the array at
                    // +0x48. S3 starts as 1 when bit 31 is clear. When the record's byte at +1 has
                    // bit 7 set and the flag word's bit 30 is clear, S3 gains 1 and S6 becomes 1.
                    c.V1 = ps.ReadU32(c.A3 + 0x48);
                    c.V0 = c.S5 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = ps.ReadU32(c.V0);
                    c.S6 = 0;
                    c.V1 = ps.ReadU8(c.A2 + 0x1);
                    c.V0 = 0x80000000;
                    c.V0 = c.A0 & c.V0;
                    c.V1 = c.V1 & 0x80;
                    if (c.V1 == 0)
                    {
                        c.S3 = (uint)(c.V0 < 1 ? 1 : 0);
                    }
                    else
                    {
                        c.S3 = (uint)(c.V0 < 1 ? 1 : 0);
                        c.V0 = 0x40000000;
                        c.V0 = c.A0 & c.V0;
                        if (c.V0 == 0)
                        {
                            c.S3 = c.S3 + 1;
                            c.S6 = 1;
                        }
                    }
                    // An S3 of zero ends the function; this happens when bit 31 is set and the
                    // extra condition is false. After the decrement S3 is 0 or 1 and masks the
                    // func_80084DF8 value used for S6 below. With 1, S6 becomes the low bit of
                    // that value; with 0, S6 keeps what was set above.
                    if (c.S3 == 0)
                    {
                        c.S3 = c.S3 - 1;
                    }
                    else
                    {
                        c.S3 = c.S3 - 1;
                        c.V0 = 0x800A0000;
                        c.V0 = ps.ReadU32(c.V0 + 0xdac);
                        c.V1 = ps.ReadU32(c.V0 + 0x48);
                        c.V0 = c.S5 << 4;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = 0x800A0000;
                        c.V1 = ps.ReadU32(c.V1 + 0x14f4);
                        c.V0 = ps.ReadU32(c.V0);
                        c.V1 = (uint)(short)ps.ReadU16(c.V1 + 0x2a);
                        // The claim limit is (bits 28..29 of the flag word + 1) * n. Here n is the
                        // signed halfword at +0x2a of the object at 0x800A14F4, or 1 when that
                        // halfword is zero. For example, bits 2 and n = 3 give 9, and the loop
                        // stops once the claim count exceeds it.
                        c.S2 = c.V0 >> 28;
                        c.S2 = c.S2 & 0x3;
                        if (c.V1 != 0)
                        {
                            c.S2 = c.S2 + 1;
                        }
                        else
                        {
                            c.S2 = c.S2 + 1;
                            c.V1 = 1;
                        }
                        long product = (long)(int)c.S2 * (int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        // The search starts at the slot number stored at GP+0xd4, with FP holding
                        // the pool base for wrapping.
                        c.S0 = ps.ReadU32(c.GP + 0xd4);
                        c.FP = 0x800C0000;
                        c.FP = c.FP - 0x3e74;
                        c.V0 = c.S0 << 1;
                        c.V0 = c.V0 + c.S0;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 - c.S0;
                        c.V0 = c.V0 << 4;
                        c.S1 = c.V0 + c.FP;
                        c.S2 = c.LO;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = ps.ReadU32(c.S1 + 0x3c);
                            c.V0 = c.V0 & 0x1;
                            if (c.V0 != 0)
                            {
                                c.A0 = c.S1;
                            }
                            else
                            {
                                c.A0 = c.S1;
                                c.A1 = c.S0 << 16;
                                c.A1 = (uint)((int)c.A1 >> 16);
                                c.A2 = c.S0;
                                c.RA = 0x800419FC;
                                // func_80041554 fills the free record, with A1 and A2 set to the
                                // slot number, before the check that follows. So when
                                // func_80084E60 returned 4 and one record is already claimed, this
                                // record is filled but not claimed, and GP+0xd4 is left unchanged.
                                func_80041554(c, m);
                                c.T1 = ps.ReadU32(c.SP + 0x18);
                                c.V0 = (uint)(c.T1 < 4 ? 1 : 0);
                                if (c.V0 == 0 && (int)c.S4 > 0)
                                {
                                    break;
                                }
                                if (c.S3 == 0)
                                {
                                    c.A0 = c.S0;
                                }
                                else
                                {
                                    c.A0 = c.S0;
                                    c.RA = 0x80041A28;
                                    func_80084DF8(c, m);
                                    c.V0 = c.V0 & 0xffff;
                                    c.S6 = c.V0 & c.S3;
                                    c.A0 = c.S0;
                                }
                                c.A1 = c.S5;
                                c.A2 = c.S6;
                                c.A3 = c.S4;
                                c.RA = 0x80041A44;
                                func_80041734(c, m);
                                c.S4 = c.S4 + 1;
                                c.V0 = (uint)(c.S2 < c.S4 ? 1 : 0);
                                bool keepSearching = false;
                                // Each claim adds 900 to S7. Searching continues only while the
                                // claim count has not passed the limit and the A1 budget minus 900
                                // is not below S7. With a budget of 2000: after the first claim
                                // 1100 < 900 is false, so searching goes on; after the second,
                                // 1100 < 1800 stops it.
                                if (c.V0 != 0)
                                {
                                    c.S7 = c.S7 + 0x384;
                                }
                                else
                                {
                                    c.S7 = c.S7 + 0x384;
                                    c.T1 = ps.ReadU32(c.SP + 0x10);
                                    c.V0 = c.T1 - 0x384;
                                    c.V0 = (uint)((int)c.V0 < (int)c.S7 ? 1 : 0);
                                    keepSearching = c.V0 == 0;
                                }
                                if (!keepSearching)
                                {
                                    // On stopping, GP+0xd4 is set to the slot just claimed.
                                    ps.WriteU32(c.GP + 0xd4, c.S0);
                                    break;
                                }
                            }
                            // The slot number wraps to 0, and the pointer returns to the pool
                            // base, when it reaches the signed count at 0x800A0DD0.
                            c.V0 = 0x800A0000;
                            c.V0 = ps.ReadU32(c.V0 + 0xdd0);
                            c.S0 = c.S0 + 1;
                            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.S1 = c.S1 + 0xb0;
                            }
                            else
                            {
                                c.S1 = c.S1 + 0xb0;
                                c.S1 = c.FP;
                                c.S0 = 0;
                            }
                            // GP+0xd4 changes only when the search stops, so this comparison ends
                            // the loop after one full lap.
                            c.V0 = ps.ReadU32(c.GP + 0xd4);
                        } while (c.S0 != c.V0);
                    }
                }
            }
        }
        c.RA = ps.ReadU32(c.SP + 0x44);
        c.FP = ps.ReadU32(c.SP + 0x40);
        c.S7 = ps.ReadU32(c.SP + 0x3c);
        c.S6 = ps.ReadU32(c.SP + 0x38);
        c.S5 = ps.ReadU32(c.SP + 0x34);
        c.S4 = ps.ReadU32(c.SP + 0x30);
        c.S3 = ps.ReadU32(c.SP + 0x2c);
        c.S2 = ps.ReadU32(c.SP + 0x28);
        c.S1 = ps.ReadU32(c.SP + 0x24);
        c.S0 = ps.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x48;
    }
    /// <summary>
    /// Resets all 64 pool records: each loses flag bits 1..6 and has +0x58 zeroed. In-use records
    /// are also unlinked, have a nonzero word at +0x74 passed to func_80014338 and then zeroed, and
    /// lose bit 0. func_80036A18 is called at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041ADC(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x20;
        ps.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = 0;
        ps.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = 0;
        ps.WriteU32(c.SP + 0x1c, c.RA);
        ps.WriteU32(c.SP + 0x10, c.S0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = 0x800C0000;
            c.V0 = c.V0 - 0x3e74;
            c.S0 = c.S1 + c.V0;
            c.V1 = ps.ReadU32(c.S0 + 0x3c);
            // 0xFFFFFF81 keeps bit 0 and bits 7 and up, clearing bits 1..6.
            c.V0 = 0xffffff81;
            c.V0 = c.V1 & c.V0;
            c.V1 = c.V1 & 0x1;
            if (c.V1 != 0)
            {
                ps.WriteU32(c.S0 + 0x3c, c.V0);
                // Words +0 and +4 are the next and previous links. The previous node's +0 receives
                // next, and the next node's +4 receives previous.
                c.V1 = ps.ReadU32(c.S0 + 0x4);
                c.V0 = ps.ReadU32(c.S0);
                ps.WriteU32(c.V1, c.V0);
                c.V1 = ps.ReadU32(c.S0);
                c.V0 = ps.ReadU32(c.S0 + 0x4);
                ps.WriteU32(c.V1 + 0x4, c.V0);
                c.A0 = ps.ReadU32(c.S0 + 0x74);
                if (c.A0 != 0)
                {
                    c.RA = 0x80041B5C;
                    func_80014338(c, m);
                    ps.WriteU32(c.S0 + 0x74, 0);
                }
                c.V1 = ps.ReadU32(c.S0 + 0x3c);
                c.V0 = 0xfffffffe;
                ps.WriteU32(c.S0 + 0x58, 0);
                c.V1 = c.V1 & c.V0;
                ps.WriteU32(c.S0 + 0x3c, c.V1);
            }
            else
            {
                ps.WriteU32(c.S0 + 0x3c, c.V0);
                ps.WriteU32(c.S0 + 0x58, 0);
            }
            c.S2 = c.S2 + 1;
            c.V0 = (uint)(c.S2 < 0x40 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S1 = c.S1 + 0xb0;
        }
        c.S1 = c.S1 + 0xb0;
        c.RA = 0x80041B8C;
        func_80036A18(c, m);
        c.RA = ps.ReadU32(c.SP + 0x1c);
        c.S2 = ps.ReadU32(c.SP + 0x18);
        c.S1 = ps.ReadU32(c.SP + 0x14);
        c.S0 = ps.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }
    /// <summary>
    /// Zeroes the words at GP+0xe8 and GP+0x788 and sets the halfword at GP+0x6dc to 0xFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041BA8(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V0 = 0xffffffff;
        ps.WriteU32(c.GP + 0xe8, 0);
        ps.WriteU32(c.GP + 0x788, 0);
        ps.WriteU16(c.GP + 0x6dc, (ushort)c.V0);
    }
    /// <summary>
    /// Advances the counter at GP+0x788 and returns in V0 a value chosen by mode A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041BC0(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V0 = ps.ReadU32(c.GP + 0x788);
        // Adding 11 modulo 64 visits all 64 values before repeating, since 11 is odd: 0, 11, 22,
        // 33, 44, 55, 2, and so on.
        c.V0 = c.V0 + 0xb;
        c.V0 = c.V0 & 0x3f;
        ps.WriteU32(c.GP + 0x788, c.V0);
        // Modes 0..4 look up a handler address in the table at 0x800100F8. Mode 5 and above,
        // compared unsigned, return 1.
        c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.A0 << 2;
        }
        else
        {
            c.V0 = c.A0 << 2;
            c.At = 0x80010000;
            c.At = c.At + c.V0;
            c.V0 = ps.ReadU32(c.At + 0xf8);
            switch (c.V0)
            {
                // Returns the counter's bit 4, nonzero for 16..31 and 48..63.
                case 0x80041BF8:
                    c.V0 = ps.ReadU32(c.GP + 0x788);
                    c.V0 = c.V0 & 0x10;
                    return;
                // Returns 1 while the counter is below 21, otherwise 0.
                case 0x80041C04:
                    c.V0 = ps.ReadU32(c.GP + 0x788);
                    c.V0 = (uint)((int)c.V0 < 21 ? 1 : 0);
                    return;
                case 0x80041C10:
                    c.V0 = ps.ReadU32(c.GP + 0x788);
                    c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
                    return;
                // This handler falls through to the return of 1.
                case 0x80041C1C:
                    break;
                default:
                    // An address matching none of the listed handlers is called through the
                    // dispatcher, which leaves V0 to that target.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        c.V0 = 1;
    }
    /// <summary>
    /// Resets the record at A0, whose flags become exactly 0x80000000. If the word at +0x74 is
    /// nonzero, any of the eight words at +0x160 of the structure +0x7c points to that equal it are
    /// zeroed first. The word is then passed to func_80014338. Afterwards +0x74 is 0 and the
    /// halfword at +0x66 is 0xFFFF.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041C28(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x18;
        ps.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        ps.WriteU32(c.SP + 0x14, c.RA);
        c.V1 = ps.ReadU32(c.S0 + 0x74);
        c.V0 = 0x80000000;
        if (c.V1 == 0)
        {
            ps.WriteU32(c.S0 + 0x3c, c.V0);
        }
        else
        {
            ps.WriteU32(c.S0 + 0x3c, c.V0);
            c.V0 = ps.ReadU32(c.S0 + 0x7c);
            // A zero +0x7c skips the scan, but the +0x74 word is still passed to func_80014338.
            if (c.V0 == 0)
            {
                c.A1 = 0;
            }
            else
            {
                c.A1 = 0;
                c.A0 = c.V0;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = ps.ReadU32(c.A0 + 0x160);
                    c.V0 = ps.ReadU32(c.S0 + 0x74);
                    if (c.V1 == c.V0)
                    {
                        ps.WriteU32(c.A0 + 0x160, 0);
                    }
                    c.A1 = c.A1 + 1;
                    c.V0 = (uint)(c.A1 < 8 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 4;
                }
                c.A0 = c.A0 + 4;
            }
            c.A0 = ps.ReadU32(c.S0 + 0x74);
            c.RA = 0x80041C90;
            func_80014338(c, m);
        }
        c.V0 = 0xffffffff;
        ps.WriteU32(c.S0 + 0x74, 0);
        ps.WriteU16(c.S0 + 0x66, (ushort)c.V0);
        c.RA = ps.ReadU32(c.SP + 0x14);
        c.S0 = ps.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }
    /// <summary>
    /// Rewrites the halfword at +0xa8 of the record at A0 as index * 64 + 0x200, with the index in
    /// 0..7, so index 5 gives 0x340. The index comes from a func_80058AE0 result for the halfwords
    /// at +0x3e and +0x40 of the structure +0x7c points to, then is picked as in func_80041554.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041CB0(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 0x40;
        ps.WriteU32(c.SP + 0x38, c.S2);
        c.S2 = c.A0;
        ps.WriteU32(c.SP + 0x3c, c.RA);
        ps.WriteU32(c.SP + 0x34, c.S1);
        ps.WriteU32(c.SP + 0x30, c.S0);
        c.V0 = ps.ReadU32(c.S2 + 0x7c);
        c.A0 = ps.ReadU16(c.V0 + 0x3e);
        c.A1 = ps.ReadU16(c.V0 + 0x40);
        c.RA = 0x80041CE0;
        func_80058AE0(c, m);
        c.S1 = c.V0 & 0xffff;
        c.RA = 0x80041CE8;
        func_80084DF8(c, m);
        // Without bit 15 of that result, the index is the low three bits of the func_80084DF8
        // value.
        c.V1 = c.V0 & 0x7;
        c.V0 = c.S1 >> 0xf;
        if (c.V0 == 0)
        {
            c.S0 = 0;
        }
        else
        {
            // With bit 15 set, only indices whose mask word at 0x80097494 shares no bit with the
            // result can be chosen, by func_80084DF8 modulo their count. If no index qualifies,
            // Bios.Break is taken.
            c.S0 = 0;
            c.A0 = 0;
            c.A3 = 0xffffffff;
            c.A2 = 0x80090000;
            c.A2 = c.A2 + 0x7494;
            c.V1 = c.SP + 0x10;
            c.A1 = c.V1;
            while (true)
            {
                Interrupts.Poll(c, m);
                ps.WriteU32(c.V1, c.A3);
                c.V0 = ps.ReadU32(c.A2);
                c.V0 = c.S1 & c.V0;
                if (c.V0 == 0)
                {
                    ps.WriteU32(c.A1, c.A0);
                    c.A1 = c.A1 + 4;
                    c.S0 = c.S0 + 1;
                }
                c.A2 = c.A2 + 4;
                c.A0 = c.A0 + 1;
                c.V0 = (uint)(c.A0 < 8 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V1 = c.V1 + 4;
            }
            c.V1 = c.V1 + 4;
            c.RA = 0x80041D50;
            func_80084DF8(c, m);
            c.V0 = c.V0 & 0xffff;
            if (c.S0 != 0)
            {
                c.LO = c.V0 / c.S0;
                c.HI = c.V0 % c.S0;
            }
            if (c.S0 == 0)
            {
                Bios.Break(c, m);
            }
            c.V1 = c.HI;
            c.V1 = c.V1 << 2;
            c.V0 = c.SP + c.V1;
            c.V1 = ps.ReadU32(c.V0 + 16);
        }
        c.V0 = c.V1 << 6;
        c.V0 = c.V0 + 0x200;
        ps.WriteU16(c.S2 + 0xa8, (ushort)c.V0);
        c.RA = ps.ReadU32(c.SP + 0x3c);
        c.S2 = ps.ReadU32(c.SP + 0x38);
        c.S1 = ps.ReadU32(c.SP + 0x34);
        c.S0 = ps.ReadU32(c.SP + 0x30);
        c.SP = c.SP + 0x40;
    }
}
