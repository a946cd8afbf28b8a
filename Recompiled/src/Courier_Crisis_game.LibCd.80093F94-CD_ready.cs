/*
 * Reads a status value and up to eight data bytes through pointers kept in fixed words at
 * 0x800A0C44–0x800A0C50, stores them in globals, and picks a result code from the status.
 * func_80093F94 works on the register fields of CpuContext and on memory through PSMemory, with a
 * 0x30-byte stack frame. Once the status is stable and the bytes are read, it resets the
 * pointed-to bytes and updates the words at 0x800A098C–0x800A0994. It then branches through a word
 * table at 0x8001116C to copy the bytes into one or two eight-byte areas and set flag bytes at
 * 0x800A0C5C–0x800A0C5E. The two wrappers at the end pass their arguments straight to LibCd.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Returns its result in V0. That is 0 when the first status read is 0, a code of 1, 2, 4 or 6
    /// from the switch, or 0 for a status outside 1..5. For any other table word it is whatever the
    /// dispatched code leaves. S0, S1 and RA are saved on entry and restored before the normal
    /// return, because the body uses S0 as a byte count and S1 as a flag mask.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80093F94(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Frame layout: RA at +0x28, S1 at +0x24, S0 at +0x20, the eight-byte buffer at
        // +0x18..+0x1F and the status byte at +0x10. The zero-fill below stops before +0x20, so it
        // never touches the saved S0.
        c.SP -= 0x30;
        c.V1 = 0x800A0000;
        // V1 holds the pointer stored at 0x800A0C44, not a value. 1 is written through it before
        // the status is read, and 1 is written through it again after the data bytes are drained.
        c.V1 = mem.ReadU32(c.V1 + 0xC44);
        c.V0 = 0x1;
        mem.WriteU32(c.SP + 0x28, c.RA);
        mem.WriteU32(c.SP + 0x24, c.S1);
        mem.WriteU32(c.SP + 0x20, c.S0);
        mem.WriteU8(c.V1, (byte)c.V0);
        c.A0 = 0x800A0000;
        // The status is the low three bits of the byte behind the pointer at 0x800A0C50, so it
        // ranges from 0 to 7. It is kept at SP+0x10 and re-read from there, because V0 and V1 are
        // reused.
        c.A0 = mem.ReadU32(c.A0 + 0xC50);
        c.V0 = mem.ReadU8(c.A0);
        c.V0 &= 0x7;
        mem.WriteU8(c.SP + 0x10, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 0x10);
        // A zero status on the first read ends the call with V0 = 0 and S1 = 0. No data is read
        // and no pointed-to byte is reset.
        if (c.V0 == 0x0)
        {
            c.S1 = 0x0;
            c.V0 = 0x0;
        }
        else
        {
            c.S1 = 0x0;
            // Leaves once two successive reads of the low three bits agree. The first comparison
            // is against the value just stored, so an unchanged status exits at once. If it
            // differs (say 3 then 5), the newer value is stored and compared after an
            // Interrupts.Poll call. A status that becomes zero here is not rejected.
            while (true)
            {
                c.V0 = mem.ReadU8(c.A0);
                c.V1 = mem.ReadU8(c.SP + 0x10);
                c.V0 &= 0x7;
                if (c.V1 == c.V0)
                {
                    break;
                }
                c.S0 = 0x0;
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.A0);
                c.V0 &= 0x7;
                mem.WriteU8(c.SP + 0x10, (byte)c.V0);
            }
            // S0 counts the bytes read, and V1 walks the buffer at SP+0x18.
            c.S0 = 0x0;
            c.V1 = c.SP + 0x18;
            // Reads bytes through the pointer at 0x800A0C48 while bit 0x20 of the byte behind
            // 0x800A0C44 stays set, stopping after at most eight. On exit V0 is 1 when fewer than
            // eight were read and 0 when the buffer filled, and the branch below uses that flag.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 0xC44);
                c.V0 = mem.ReadU8(c.V0);
                c.V0 &= 0x20;
                if (c.V0 == 0x0)
                {
                    c.V0 = (uint)((int)c.S0 < 0x8 ? 1 : 0);
                    break;
                }
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 0xC48);
                c.V0 = mem.ReadU8(c.V0);
                c.S0++;
                mem.WriteU8(c.V1, (byte)c.V0);
                c.V0 = (uint)((int)c.S0 < 0x8 ? 1 : 0);
                if (c.V0 == 0x0)
                {
                    c.V1++;
                    break;
                }
                c.V1++;
            }
            // When fewer than eight bytes arrived, the rest of the buffer is zeroed from
            // SP+0x18+S0 up to but not including SP+0x20. For example, S0 = 3 clears offsets 3..7.
            // The do-while stores at least once, which fits because S0 < 8 leaves at least one
            // slot.
            if (c.V0 == 0x0)
            {
                c.V0 = c.SP + 0x18;
            }
            else
            {
                c.V0 = c.SP + 0x18;
                c.V1 = c.S0 + c.V0;
                c.A0 = c.SP + 0x20;
                do
                {
                    Interrupts.Poll(c, m);
                    mem.WriteU8(c.V1, (byte)0);
                    c.V1++;
                    c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                }
                while (c.V0 != 0x0);
            }
            // After draining, 1 is written back through the 0x800A0C44 pointer. 7 is written
            // through both the 0x800A0C50 and 0x800A0C4C pointers; V1 keeps 7 so both get the same
            // value.
            c.V1 = 0x800A0000;
            c.V1 = mem.ReadU32(c.V1 + 0xC44);
            c.V0 = 0x1;
            mem.WriteU8(c.V1, (byte)c.V0);
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 0xC50);
            c.V1 = 0x7;
            mem.WriteU8(c.V0, (byte)c.V1);
            c.V0 = 0x800A0000;
            c.V0 = mem.ReadU32(c.V0 + 0xC4C);
            mem.WriteU8(c.V0, (byte)c.V1);
            // The captured bytes are stored to globals unless the status is 3 and the word at
            // 0x800A0B44 + 4 * (byte at 0x800A099D) is zero. With an index byte of 2, for example,
            // the word checked is at 0x800A0B4C.
            c.V0 = mem.ReadU8(c.SP + 0x10);
            c.V1 = 0x3;
            c.V0 &= 0xFF;
            var storeResult = true;
            if (c.V0 == c.V1)
            {
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU8(c.V0 + 0x99D);
                c.V0 <<= 2;
                c.At = 0x800A0000;
                c.At += c.V0;
                c.V0 = mem.ReadU32(c.At + 0xB44);
                storeResult = c.V0 != 0x0;
            }
            if (storeResult)
            {
                // Counts rising edges of bit 0x10. The word at 0x800A0994 grows only when the
                // previously stored first byte at 0x800A098C had the bit clear and the new
                // buffer[0] has it set, so a bit that stays set is counted once.
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 0x98C);
                c.V0 &= 0x10;
                if (c.V0 == 0x0)
                {
                    c.V0 = mem.ReadU8(c.SP + 0x18);
                    c.V0 &= 0x10;
                    if (c.V0 != 0x0)
                    {
                        c.V0 = 0x800A0000;
                        c.V0 = mem.ReadU32(c.V0 + 0x994);
                        c.V0++;
                        c.At = 0x800A0000;
                        mem.WriteU32(c.At + 0x994, c.V0);
                    }
                }
                // buffer[0] and buffer[1] replace the stored pair at 0x800A098C and 0x800A0990
                // only after the edge test has read the old value. S1 keeps buffer[0] & 0x1D as
                // the mask the switch tests. When storing is skipped, S1 stays at the 0 set before
                // the loops.
                c.V0 = mem.ReadU8(c.SP + 0x18);
                c.V1 = mem.ReadU8(c.SP + 0x19);
                c.V0 &= 0xFF;
                c.S1 = c.V0 & 0x1D;
                c.At = 0x800A0000;
                mem.WriteU32(c.At + 0x98C, c.V0);
                c.At = 0x800A0000;
                mem.WriteU32(c.At + 0x990, c.V1);
            }
            c.V0 = mem.ReadU8(c.SP + 0x10);
            c.V1 = 0x5;
            c.V0 &= 0xFF;
            // For status 5, func_8008F0C0 runs while the signed word at 0x800A0988 is positive.
            // The first call gets A0 = 0x80011124; the second gets A0 = 0x80011130 and three more
            // values. The word is read again after the first call, so a change made by that call
            // can suppress the second.
            if (c.V0 == c.V1)
            {
                c.V0 = 0x800A0000;
                c.V0 = mem.ReadU32(c.V0 + 0x988);
                if ((int)c.V0 > 0)
                {
                    c.A0 = 0x80010000;
                    c.A0 += 0x1124;
                    c.RA = 0x80094184;
                    func_8008F0C0(c, m);
                    c.V0 = 0x800A0000;
                    c.V0 = mem.ReadU32(c.V0 + 0x988);
                    if ((int)c.V0 > 0)
                    {
                        c.V0 = 0x800A0000;
                        c.V0 = mem.ReadU8(c.V0 + 0x99D);
                        c.A2 = 0x800A0000;
                        c.A2 = mem.ReadU32(c.A2 + 0x98C);
                        c.A3 = 0x800A0000;
                        c.A3 = mem.ReadU32(c.A3 + 0x990);
                        c.V0 <<= 2;
                        c.At = 0x800A0000;
                        c.At += c.V0;
                        // A1 comes from the word table at 0x800A09A4, indexed by the byte at
                        // 0x800A099D. A2 and A3 are the pair just stored at 0x800A098C and
                        // 0x800A0990.
                        c.A1 = mem.ReadU32(c.At + 0x9A4);
                        c.A0 = 0x80010000;
                        c.A0 += 0x1130;
                        c.RA = 0x800941D0;
                        func_8008F0C0(c, m);
                    }
                }
            }
            // Subtracting 1 and comparing unsigned against 5 accepts statuses 1..5 in one test.
            // Status 0 wraps to 0xFFFFFFFF, and statuses 6 and 7 give 5 and 6, so all three fail.
            c.V0 = mem.ReadU8(c.SP + 0x10);
            c.V1 = c.V0 - 0x1;
            c.V0 = c.V1 < 0x5 ? 1u : 0u;
            if (c.V0 == 0x0)
            {
                // Statuses 0, 6 and 7 call func_8008EFD8 with A0 = 0x8001114C, then func_8008F0C0
                // with A0 = 0x80011160 and A1 = the status, and return 0.
                c.V0 = c.V1 << 2;
                c.A0 = 0x80010000;
                c.A0 += 0x114C;
                c.RA = 0x800944EC;
                func_8008EFD8(c, m);
                c.A1 = mem.ReadU8(c.SP + 0x10);
                c.A0 = 0x80010000;
                c.A0 += 0x1160;
                c.RA = 0x80094500;
                func_8008F0C0(c, m);
                c.V0 = 0x0;
            }
            else
            {
                // Statuses 1..5 select a word from the table at 0x8001116C at offset (status - 1)
                // * 4; status 3, for example, reads 0x80011174. The switch compares that word with
                // five known values.
                c.V0 = c.V1 << 2;
                c.At = 0x80010000;
                c.At += c.V0;
                c.V0 = mem.ReadU32(c.At + 0x116C);
                switch (c.V0)
                {
                    // If S1 has any of the bits in 0x1D, the byte at 0x800A0C5C becomes 5 and the
                    // result is 2. Otherwise the per-index word at 0x800A0A44 chooses between 3
                    // with result 1 and 2 with result 2. Each branch copies the eight buffer bytes
                    // to 0x800AD178 (0x800B0000 - 0x2E88).
                    case 0x80094200:
                        if (c.S1 != 0x0)
                        {
                            c.V0 = 0x5;
                            c.V1 = 0x800A0000;
                            c.V1 += 0xC5C;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            c.V1 = 0x800B0000;
                            c.V1 -= 0x2E88;
                            c.A1 = c.SP + 0x18;
                            c.A0 = 0x7;
                            c.A2 = 0xFFFFFFFF;
                            // Copies exactly eight bytes: A0 counts down from 7, and the loop
                            // exits when it wraps to 0xFFFFFFFF after the eighth store. The
                            // matching loops in the other cases work the same way.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU8(c.A1);
                                c.A1++;
                                c.A0--;
                                mem.WriteU8(c.V1, (byte)c.V0);
                                if (c.A0 == c.A2)
                                {
                                    break;
                                }
                                c.V1++;
                            }
                            c.V1++;
                            c.V0 = 0x2;
                            break;
                        }
                        c.V0 = 0x800A0000;
                        c.V0 = mem.ReadU8(c.V0 + 0x99D);
                        c.V0 <<= 2;
                        c.At = 0x800A0000;
                        c.At += c.V0;
                        c.V0 = mem.ReadU32(c.At + 0xA44);
                        if (c.V0 != 0x0)
                        {
                            c.V0 = 0x3;
                            c.V1 = 0x800A0000;
                            c.V1 += 0xC5C;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            c.V1 = 0x800B0000;
                            c.V1 -= 0x2E88;
                            c.A1 = c.SP + 0x18;
                            c.A0 = 0x7;
                            c.A2 = 0xFFFFFFFF;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU8(c.A1);
                                c.A1++;
                                c.A0--;
                                mem.WriteU8(c.V1, (byte)c.V0);
                                if (c.A0 == c.A2)
                                {
                                    break;
                                }
                                c.V1++;
                            }
                            c.V1++;
                            c.V0 = 0x1;
                            break;
                        }
                        c.V1 = 0x800A0000;
                        c.V1 += 0xC5C;
                        c.V0 = 0x2;
                        mem.WriteU8(c.V1, (byte)c.V0);
                        c.V1 = 0x800B0000;
                        c.V1 -= 0x2E88;
                        c.A1 = c.SP + 0x18;
                        c.A0 = 0x7;
                        c.A2 = 0xFFFFFFFF;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1++;
                            c.A0--;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (c.A0 == c.A2)
                            {
                                break;
                            }
                            c.V1++;
                        }
                        c.V1++;
                        c.V0 = 0x2;
                        break;
                    // Sets 0x800A0C5C to 2 when S1 is 0 and to 5 otherwise, copies the buffer to
                    // 0x800AD178, and returns 2.
                    case 0x80094300:
                        if (c.S1 == 0x0)
                        {
                            c.V0 = 0x2;
                        }
                        else
                        {
                            c.V0 = 0x5;
                        }
                        c.At = 0x800A0000;
                        mem.WriteU8(c.At + 0xC5C, (byte)c.V0);
                        c.V1 = 0x800B0000;
                        c.V1 -= 0x2E88;
                        c.A1 = c.SP + 0x18;
                        c.A0 = 0x7;
                        c.A2 = 0xFFFFFFFF;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1++;
                            c.A0--;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (c.A0 == c.A2)
                            {
                                break;
                            }
                            c.V1++;
                        }
                        c.V1++;
                        c.V0 = 0x2;
                        break;
                    // Writes 1 or 5 to 0x800A0C5D. A non-zero S1 is cleared when only one data
                    // byte was read (S0 == 1), so 5 needs a bit of 0x1D set and at least two bytes
                    // read. The buffer goes to 0x800AD180 (0x800B0000 - 0x2E80).
                    case 0x8009434C:
                        if (c.S1 == 0x0)
                        {
                            c.V0 = 0x1;
                        }
                        else
                        {
                            c.V0 = 0x1;
                            if (c.S0 == c.V0)
                            {
                                c.S1 = 0x0;
                            }
                            if (c.S1 == 0x0)
                            {
                                c.V0 = 0x1;
                            }
                            else
                            {
                                c.V0 = 0x5;
                            }
                        }
                        c.At = 0x800A0000;
                        mem.WriteU8(c.At + 0xC5D, (byte)c.V0);
                        c.V1 = 0x800B0000;
                        c.V1 -= 0x2E80;
                        c.A1 = c.SP + 0x18;
                        c.A0 = 0x7;
                        c.A2 = 0xFFFFFFFF;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1++;
                            c.A0--;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (c.A0 == c.A2)
                            {
                                break;
                            }
                            c.V1++;
                        }
                        c.V1++;
                        // This case also writes 0 through the 0x800A0C44 and 0x800A0C50 pointers,
                        // replacing the 1 and 7 written earlier, and returns 4.
                        c.V0 = 0x800A0000;
                        c.V0 = mem.ReadU32(c.V0 + 0xC44);
                        mem.WriteU8(c.V0, (byte)0);
                        c.V1 = 0x800A0000;
                        c.V1 = mem.ReadU32(c.V1 + 0xC50);
                        c.V0 = 0x4;
                        mem.WriteU8(c.V1, (byte)0);
                        break;
                    // Sets 0x800A0C5E to 4 and copies that byte into 0x800A0C5D. It then writes
                    // the buffer to both 0x800AD188 (0x800B0000 - 0x2E78) and 0x800AD180, and
                    // returns 4.
                    case 0x800943D0:
                        c.A0 = 0x800B0000;
                        c.A0 -= 0x2E78;
                        c.V0 = 0x4;
                        c.At = 0x800A0000;
                        mem.WriteU8(c.At + 0xC5E, (byte)c.V0);
                        c.V0 = 0x800A0000;
                        c.V0 = mem.ReadU8(c.V0 + 0xC5E);
                        c.A1 = c.SP + 0x18;
                        c.At = 0x800A0000;
                        mem.WriteU8(c.At + 0xC5D, (byte)c.V0);
                        c.V1 = 0x7;
                        c.A2 = 0xFFFFFFFF;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1++;
                            c.V1--;
                            mem.WriteU8(c.A0, (byte)c.V0);
                            if (c.V1 == c.A2)
                            {
                                break;
                            }
                            c.A0++;
                        }
                        c.A0++;
                        c.V1 = 0x800B0000;
                        c.V1 -= 0x2E80;
                        c.A1 = c.SP + 0x18;
                        c.A0 = 0x7;
                        c.A2 = 0xFFFFFFFF;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1++;
                            c.A0--;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (c.A0 == c.A2)
                            {
                                break;
                            }
                            c.V1++;
                        }
                        c.V1++;
                        c.V0 = 0x4;
                        break;
                    // Sets 0x800A0C5D to 5 and copies it into 0x800A0C5C, so both flag bytes read
                    // 5. The buffer goes to 0x800AD178 and 0x800AD180, and the result is 6.
                    case 0x80094454:
                        c.A0 = 0x800B0000;
                        c.A0 -= 0x2E88;
                        c.A1 = c.SP + 0x18;
                        c.V0 = 0x5;
                        c.At = 0x800A0000;
                        mem.WriteU8(c.At + 0xC5D, (byte)c.V0);
                        c.V1 = 0x800A0000;
                        c.V1 = mem.ReadU8(c.V1 + 0xC5D);
                        c.V0 = 0x800A0000;
                        c.V0 += 0xC5C;
                        mem.WriteU8(c.V0, (byte)c.V1);
                        c.V1 = 0x7;
                        c.A2 = 0xFFFFFFFF;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1++;
                            c.V1--;
                            mem.WriteU8(c.A0, (byte)c.V0);
                            if (c.V1 == c.A2)
                            {
                                break;
                            }
                            c.A0++;
                        }
                        c.A0++;
                        c.V1 = 0x800B0000;
                        c.V1 -= 0x2E80;
                        c.A1 = c.SP + 0x18;
                        c.A0 = 0x7;
                        c.A2 = 0xFFFFFFFF;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A1);
                            c.A1++;
                            c.A0--;
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (c.A0 == c.A2)
                            {
                                break;
                            }
                            c.V1++;
                        }
                        c.V1++;
                        c.V0 = 0x6;
                        break;
                    // Any other table word is passed to Dispatcher.Call as a code address. The
                    // method returns right after that call, without the register restore below.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
        }
        // Exit for every path except the dispatcher call: restores S0, S1 and RA from the frame
        // and releases the 0x30 bytes.
        c.RA = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP += 0x30;
    }

    /// <summary>
    /// Passes the context and memory unchanged to LibCd.CdSync; the caller sees whatever registers
    /// and memory it leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_sync_game(CpuContext c, IMemory m) => LibCd.CdSync(c, m);

    /// <summary>
    /// Passes the context and memory unchanged to LibCd.CdReady; the caller sees whatever registers
    /// and memory it leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_ready_game(CpuContext c, IMemory m) => LibCd.CdReady(c, m);
}
