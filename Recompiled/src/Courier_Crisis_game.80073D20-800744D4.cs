/*
 * Four routines that read game tables in emulated memory and use them to set up or reset game
 * state, passing arguments in A0–A3 and results in V0, and saving RA and any S registers they use
 * in a frame taken from SP. func_80073D20 and func_80073ED8 both pick an object from the pointer
 * table at 0x80090000+30496, indexed by four times a slot number. func_80073D6C builds a table of
 * 16 entry pointers at offset 44 of the block whose address is stored at 0x800A0000+5364, then
 * fills halfword fields of those entries. func_800744D4 reads fields at offsets 0 and 2 of one of
 * those entries.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80073D20(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.SP -= 24u;
        // Slot number times four gives the byte offset of its pointer in the table; slot 5 reads
        // the word at table+20.
        c.A0 <<= 2;
        ps.WriteU32(c.SP + 16u, c.RA);
        c.At = 0x80090000u;
        c.At += c.A0;
        c.V0 = ps.ReadU32(c.At + 30496u);
        c.V1 = ps.ReadU32(c.V0 + 36u);
        c.V0 = ps.ReadU32(c.V0 + 40u);
        c.A0 = c.A1 << 9; // delay slot
        // Equal words mean there is nothing to hand on, so the call is skipped and only the frame
        // is restored.
        if (c.V1 == c.V0) goto L0;
        c.A0 = c.V1 + c.A0;
        c.A1 = c.A2 << 8;
        c.RA = 0x80073D5Cu;
        func_800116BC(c, m);
        L0: ;
        c.RA = ps.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80073D6C(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.V0 = 0x800C0000u;
        c.V0 = ps.ReadU32(c.V0 - 4152u);
        c.SP -= 32u;
        c.V1 = 0x800C0000u;
        c.V1 -= 4160u;
        ps.WriteU32(c.SP + 24u, c.RA);
        // V0 becomes the header address: the base 0x800C0000-4160 plus the word stored 8 bytes
        // above that base.
        c.V0 += c.V1;
        c.A2 = ps.ReadU32(c.V0 + 4u);
        c.A3 = 0x800A0000u;
        c.A3 = ps.ReadU32(c.A3 + 5364u);
        c.A1 = ps.ReadU32(c.V0 + 8u);
        c.V0 = 0xFFFFF800u;
        // Rounds the size up to a multiple of 2048 by adding 2047 and clearing the low 11 bits;
        // 3000 becomes 4096 and 2048 stays 2048.
        c.A2 += 2047u;
        c.A2 &= c.V0;
        c.RA = 0x80073DA8u;
        func_8005C130(c, m);
        // The block pointer is read again after the call rather than reused from A3, which the
        // callee may change.
        c.A1 = 0x800A0000u;
        c.A1 = ps.ReadU32(c.A1 + 5364u);
        c.A2 = 0;
        c.A0 = 108u;
        c.V1 = c.A1;
        while (true) {
            // Poll lets pending interrupts be serviced during long loops; both loops and the scan
            // in func_80073ED8 do this once per pass.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = c.A1 + c.A0;
            // Slot i, at block+44+4i, gets block+108+88i, so the entries sit 88 bytes apart; slot
            // 2 points at block+284. The loop runs for i = 0 to 15.
            ps.WriteU32(c.V1 + 44u, c.V0);
            c.A0 += 88u;
            c.A2 += 1u;
            c.V0 = (uint)((int)c.A2 < 16 ? 1 : 0);
            if (c.V0 == 0) break;
            c.V1 += 4u; // delay slot
        }
        c.V1 += 4u; // delay slot
        c.A3 = 0x800A0000u;
        c.A3 = ps.ReadU32(c.A3 + 3500u);
        c.V0 = ps.ReadU32(c.A3 + 104u);
        c.A2 = 0; // delay slot
        // With a count of zero, no entry is filled.
        if (c.V0 == 0) goto L1;
        c.A1 = 0x800A0000u;
        c.A1 = ps.ReadU32(c.A1 + 5364u);
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // The record table base is read again on every pass. The halfword at base+2i is the
            // byte offset of record i from that base.
            c.V1 = ps.ReadU32(c.A3 + 108u);
            c.V0 = c.A2 << 1;
            c.V0 += c.V1;
            c.V0 = ps.ReadU16(c.V0);
            c.A0 = ps.ReadU32(c.A1 + 44u);
            c.V1 += c.V0;
            c.V0 = ps.ReadU16(c.V1);
            // Entry halfwords 0, 2, 26, 28 and 30 take record halfwords 0, 2, 10, 12 and 14. The
            // entry address is read again before each store, through the slot that A1 walks four
            // bytes per pass.
            ps.WriteU16(c.A0, (ushort)c.V0);
            c.A0 = ps.ReadU32(c.A1 + 44u);
            c.V0 = ps.ReadU16(c.V1 + 2u);
            ps.WriteU16(c.A0 + 2u, (ushort)c.V0);
            c.A0 = ps.ReadU32(c.A1 + 44u);
            c.V0 = ps.ReadU16(c.V1 + 10u);
            ps.WriteU16(c.A0 + 26u, (ushort)c.V0);
            c.A0 = ps.ReadU32(c.A1 + 44u);
            c.V0 = ps.ReadU16(c.V1 + 12u);
            ps.WriteU16(c.A0 + 28u, (ushort)c.V0);
            c.A0 = ps.ReadU32(c.A1 + 44u);
            c.V0 = ps.ReadU16(c.V1 + 14u);
            ps.WriteU16(c.A0 + 30u, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.V1 + 4u);
            c.A0 = ps.ReadU32(c.A1 + 44u);
            // The record halfword at +4, times 16, picks a 16-byte sub-block inside the record.
            // Entry halfwords 58, 60 and 62 take that sub-block's halfwords 10, 12 and 14; a value
            // of 2 reads record+42, +44 and +46.
            c.V0 <<= 4;
            c.V0 = c.V1 + c.V0;
            c.V0 = ps.ReadU16(c.V0 + 10u);
            ps.WriteU16(c.A0 + 58u, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.V1 + 4u);
            c.A0 = ps.ReadU32(c.A1 + 44u);
            c.V0 <<= 4;
            c.V0 = c.V1 + c.V0;
            c.V0 = ps.ReadU16(c.V0 + 12u);
            ps.WriteU16(c.A0 + 60u, (ushort)c.V0);
            c.V0 = ps.ReadU16(c.V1 + 4u);
            c.A0 = ps.ReadU32(c.A1 + 44u);
            c.V0 <<= 4;
            c.V1 += c.V0;
            c.V0 = ps.ReadU16(c.V1 + 14u);
            ps.WriteU16(c.A0 + 62u, (ushort)c.V0);
            // The bound is read again from +104 each pass and compared unsigned. Entry i uses the
            // i-th slot written by the first loop.
            c.V0 = ps.ReadU32(c.A3 + 104u);
            c.A2 += 1u;
            c.V0 = (uint)(c.A2 < c.V0 ? 1 : 0);
            if (c.V0 == 0) break;
            c.A1 += 4u; // delay slot
        }
        c.A1 += 4u; // delay slot
        L1: ;
        c.RA = ps.ReadU32(c.SP + 24u);
        c.SP += 32u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80073ED8(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.V0 = 0x800A0000u;
        c.V0 = ps.ReadU32(c.V0 + 6276u);
        c.SP -= 40u;
        ps.WriteU32(c.SP + 36u, c.RA);
        ps.WriteU32(c.SP + 32u, c.S4);
        ps.WriteU32(c.SP + 28u, c.S3);
        ps.WriteU32(c.SP + 24u, c.S2);
        ps.WriteU32(c.SP + 20u, c.S1);
        ps.WriteU32(c.SP + 16u, c.S0);
        c.V0 <<= 2;
        c.At = 0x80090000u;
        c.At += c.V0;
        // The slot number comes from the global at 0x800A0000+6276. That same value is later
        // written into each record's halfword at +1458.
        c.S3 = ps.ReadU32(c.At + 30496u);
        c.S0 = ps.ReadU32(c.S3 + 12u);
        c.S2 = ps.ReadU32(c.S3 + 16u);
        c.At = 0x800A0000u;
        // Resets the group counter, which numbers the groups built so far.
        ps.WriteU32(c.At + 3572u, 0u);
        c.V0 = (uint)(c.S0 < c.S2 ? 1 : 0);
        c.S1 = 0; // delay slot
        if (c.V0 == 0) goto L2;
        // 255 is matched as well as S1 in the scan below.
        c.S4 = 255u;
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 0x800A0000u;
            c.V0 = ps.ReadU32(c.V0 + 3572u);
            c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
            if (c.V0 == 0) goto L2;
            c.V1 = ps.ReadU32(c.S3 + 16u);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The entry's halfword h selects an 8-byte item in the table starting at the
                // object's word +16, and the byte at item+8 is tested. The scan stops when that
                // byte equals S1, the running entry position, or 255. Otherwise S0 and S1 both
                // advance by one entry.
                c.V0 = ps.ReadU16(c.S0);
                c.V0 <<= 3;
                c.V0 += c.V1;
                c.V0 = ps.ReadU8(c.V0 + 8u);
                if (c.V0 == c.S1) goto L3;
                if (c.V0 == c.S4) goto L3;
                c.V0 = (uint)(c.S0 < c.S2 ? 1 : 0);
                c.S0 += 4u; // delay slot
                c.V0 = (uint)(c.S0 < c.S2 ? 1 : 0);
                if (c.V0 == 0) break;
                c.S1 += 1u; // delay slot
            }
            // Leaving because S0 reached S2 bumps S1 once more, like every pass does. The test
            // after L3 then exits, since S0 is no longer below S2.
            c.S1 += 1u; // delay slot
            L3: ;
            c.V0 = (uint)(c.S0 < c.S2 ? 1 : 0);
            c.A1 = 32769u; // delay slot
            if (c.V0 == 0) goto L2;
            c.V0 = 0x800A0000u;
            c.V0 = ps.ReadU32(c.V0 + 3572u);
            // Shifts and adds compute counter*2272: (8x+x)*8-x = 71x, times 32. Counter 1 gives
            // 2272, which is four records of 568 bytes.
            c.A0 = c.V0 << 3;
            c.A0 += c.V0;
            c.A0 <<= 3;
            c.A0 -= c.V0;
            c.A0 <<= 5;
            c.V0 = 0x800B0000u;
            c.V0 += 1396u;
            c.A0 = c.A0 + c.V0;
            c.RA = 0x80073FC0u;
            // The call uses A1 = 32769 on the first record of the group, 0x800B0000+1396+2272x.
            // The other three calls start at 1964, 2532 and 3100, which are 568 bytes apart.
            func_80056EEC(c, m);
            c.V1 = 0x800A0000u;
            c.V1 = ps.ReadU32(c.V1 + 3572u);
            c.A1 = 0x800A0000u;
            c.A1 = ps.ReadU32(c.A1 + 6276u);
            c.A0 = c.V1 << 2;
            c.V0 = c.V1 << 3;
            c.V0 += c.V1;
            c.V0 <<= 3;
            c.V0 -= c.V1;
            c.V0 <<= 5;
            c.V1 = 512u;
            c.At = 0x800B0000u;
            c.At = c.At + c.V0;
            // Record 4x gets +1458 = slot number, +1462 = 512 and +1460 = S1, the position of the
            // matched entry.
            ps.WriteU16(c.At + 1458u, (ushort)c.A1);
            c.At = 0x800B0000u;
            c.At = c.At + c.V0;
            ps.WriteU16(c.At + 1462u, (ushort)c.V1);
            c.At = 0x800B0000u;
            c.At = c.At + c.V0;
            ps.WriteU16(c.At + 1460u, (ushort)c.S1);
            c.RA = 0x80074018u;
            // A0 holds 4x, the record index, so func_80058900 works on the record just set up.
            func_80058900(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ps.ReadU32(c.A0 + 3572u);
            c.V1 = c.A0 << 3;
            c.V1 += c.A0;
            c.V1 <<= 3;
            c.V1 -= c.A0;
            c.V1 <<= 5;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU16(c.At + 1516u, (ushort)c.V0);
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            // The result is stored as a halfword and read back sign-extended. The flag at +1472
            // therefore reflects only its low 16 bits: 0 if zero and 1 otherwise.
            c.V0 = (uint)(short)ps.ReadU16(c.At + 1516u);
            c.A0 = c.A0 << 2;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            // +1408 holds the record's own index.
            ps.WriteU32(c.At + 1408u, c.A0);
            if (c.V0 != 0u) {
                c.V0 = 1u; // delay slot
                c.At = 0x800B0000u;
                c.At = c.At + c.V1;
                ps.WriteU16(c.At + 1472u, (ushort)c.V0);
            } else {
                c.V0 = 1u; // delay slot
                c.At = 0x800B0000u;
                c.At = c.At + c.V1;
                ps.WriteU16(c.At + 1472u, (ushort)0u);
            }
            c.V0 = 0x800A0000u;
            c.V0 = ps.ReadU32(c.V0 + 3572u);
            c.A1 = 32769u;
            c.A0 = c.V0 << 3;
            c.A0 += c.V0;
            c.A0 <<= 3;
            c.A0 -= c.V0;
            c.A0 <<= 5;
            c.V0 = 0x800B0000u;
            c.V0 += 1964u;
            c.A0 = c.A0 + c.V0;
            c.RA = 0x800740B8u;
            func_80056EEC(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ps.ReadU32(c.A0 + 3572u);
            c.A1 = 0x800A0000u;
            c.A1 = ps.ReadU32(c.A1 + 6276u);
            c.A0 = c.A0 << 2;
            // Record 4x+1 sits at 568*(4x+1) from 0x800B0000. Using the same +1458 and +1462
            // offsets, this lands 568 bytes past record 4x.
            c.V1 = c.A0 + 1u;
            c.V0 = c.V1 << 3;
            c.V0 += c.V1;
            c.V0 <<= 3;
            c.V0 -= c.V1;
            c.V0 <<= 3;
            c.V1 = 512u;
            c.At = 0x800B0000u;
            c.At = c.At + c.V0;
            ps.WriteU16(c.At + 1458u, (ushort)c.A1);
            c.At = 0x800B0000u;
            c.At = c.At + c.V0;
            ps.WriteU16(c.At + 1462u, (ushort)c.V1);
            c.RA = 0x80074108u;
            // Records 4x+1, 4x+2 and 4x+3 differ from 4x only here: func_80058724, func_800587A0
            // and func_8005881C supply the value for +1460 instead of S1.
            func_80058724(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ps.ReadU32(c.A0 + 3572u);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + 1u;
            c.V1 = c.A0 << 3;
            c.V1 += c.A0;
            c.V1 <<= 3;
            c.V1 -= c.A0;
            c.V1 <<= 3;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            c.A1 = ps.ReadU32(c.At + 1404u);
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU16(c.At + 1460u, (ushort)c.V0);
            // Bit 6 of the word at +1404 is set on records 4x+1 to 4x+3 but is not touched on
            // record 4x.
            c.A1 = c.A1 | 64u;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU32(c.At + 1404u, c.A1);
            c.RA = 0x80074160u;
            func_80058900(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ps.ReadU32(c.A0 + 3572u);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + 1u;
            c.V1 = c.A0 << 3;
            c.V1 += c.A0;
            c.V1 <<= 3;
            c.V1 -= c.A0;
            c.V1 <<= 3;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU16(c.At + 1516u, (ushort)c.V0);
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            c.V0 = (uint)(short)ps.ReadU16(c.At + 1516u);
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU32(c.At + 1408u, c.A0);
            if (c.V0 != 0u) {
                c.V0 = 1u; // delay slot
                c.At = 0x800B0000u;
                c.At = c.At + c.V1;
                ps.WriteU16(c.At + 1472u, (ushort)c.V0);
            } else {
                c.V0 = 1u; // delay slot
                c.At = 0x800B0000u;
                c.At = c.At + c.V1;
                ps.WriteU16(c.At + 1472u, (ushort)0u);
            }
            c.V0 = 0x800A0000u;
            c.V0 = ps.ReadU32(c.V0 + 3572u);
            c.A1 = 32769u;
            c.A0 = c.V0 << 3;
            c.A0 += c.V0;
            c.A0 <<= 3;
            c.A0 -= c.V0;
            c.A0 <<= 5;
            c.V0 = 0x800B0000u;
            c.V0 += 2532u;
            c.A0 = c.A0 + c.V0;
            c.RA = 0x80074204u;
            func_80056EEC(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ps.ReadU32(c.A0 + 3572u);
            c.A1 = 0x800A0000u;
            c.A1 = ps.ReadU32(c.A1 + 6276u);
            c.A0 = c.A0 << 2;
            c.V1 = c.A0 + 2u;
            c.V0 = c.V1 << 3;
            c.V0 += c.V1;
            c.V0 <<= 3;
            c.V0 -= c.V1;
            c.V0 <<= 3;
            c.V1 = 512u;
            c.At = 0x800B0000u;
            c.At = c.At + c.V0;
            ps.WriteU16(c.At + 1458u, (ushort)c.A1);
            c.At = 0x800B0000u;
            c.At = c.At + c.V0;
            ps.WriteU16(c.At + 1462u, (ushort)c.V1);
            c.RA = 0x80074254u;
            func_800587A0(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ps.ReadU32(c.A0 + 3572u);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + 2u;
            c.V1 = c.A0 << 3;
            c.V1 += c.A0;
            c.V1 <<= 3;
            c.V1 -= c.A0;
            c.V1 <<= 3;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            c.A1 = ps.ReadU32(c.At + 1404u);
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU16(c.At + 1460u, (ushort)c.V0);
            c.A1 = c.A1 | 64u;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU32(c.At + 1404u, c.A1);
            c.RA = 0x800742ACu;
            func_80058900(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ps.ReadU32(c.A0 + 3572u);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + 2u;
            c.V1 = c.A0 << 3;
            c.V1 += c.A0;
            c.V1 <<= 3;
            c.V1 -= c.A0;
            c.V1 <<= 3;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU16(c.At + 1516u, (ushort)c.V0);
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            c.V0 = (uint)(short)ps.ReadU16(c.At + 1516u);
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU32(c.At + 1408u, c.A0);
            if (c.V0 != 0u) {
                c.V0 = 1u; // delay slot
                c.At = 0x800B0000u;
                c.At = c.At + c.V1;
                ps.WriteU16(c.At + 1472u, (ushort)c.V0);
            } else {
                c.V0 = 1u; // delay slot
                c.At = 0x800B0000u;
                c.At = c.At + c.V1;
                ps.WriteU16(c.At + 1472u, (ushort)0u);
            }
            c.V0 = 0x800A0000u;
            c.V0 = ps.ReadU32(c.V0 + 3572u);
            c.A1 = 32769u;
            c.A0 = c.V0 << 3;
            c.A0 += c.V0;
            c.A0 <<= 3;
            c.A0 -= c.V0;
            c.A0 <<= 5;
            c.V0 = 0x800B0000u;
            c.V0 += 3100u;
            c.A0 = c.A0 + c.V0;
            c.RA = 0x80074350u;
            func_80056EEC(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ps.ReadU32(c.A0 + 3572u);
            c.A1 = 0x800A0000u;
            c.A1 = ps.ReadU32(c.A1 + 6276u);
            c.A0 = c.A0 << 2;
            c.V1 = c.A0 + 3u;
            c.V0 = c.V1 << 3;
            c.V0 += c.V1;
            c.V0 <<= 3;
            c.V0 -= c.V1;
            c.V0 <<= 3;
            c.V1 = 512u;
            c.At = 0x800B0000u;
            c.At = c.At + c.V0;
            ps.WriteU16(c.At + 1458u, (ushort)c.A1);
            c.At = 0x800B0000u;
            c.At = c.At + c.V0;
            ps.WriteU16(c.At + 1462u, (ushort)c.V1);
            c.RA = 0x800743A0u;
            func_8005881C(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ps.ReadU32(c.A0 + 3572u);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + 3u;
            c.V1 = c.A0 << 3;
            c.V1 += c.A0;
            c.V1 <<= 3;
            c.V1 -= c.A0;
            c.V1 <<= 3;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            c.A1 = ps.ReadU32(c.At + 1404u);
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU16(c.At + 1460u, (ushort)c.V0);
            c.A1 = c.A1 | 64u;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU32(c.At + 1404u, c.A1);
            c.RA = 0x800743F8u;
            func_80058900(c, m);
            c.A0 = 0x800A0000u;
            c.A0 = ps.ReadU32(c.A0 + 3572u);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + 3u;
            c.V1 = c.A0 << 3;
            c.V1 += c.A0;
            c.V1 <<= 3;
            c.V1 -= c.A0;
            c.V1 <<= 3;
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU16(c.At + 1516u, (ushort)c.V0);
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            c.V0 = (uint)(short)ps.ReadU16(c.At + 1516u);
            c.At = 0x800B0000u;
            c.At = c.At + c.V1;
            ps.WriteU32(c.At + 1408u, c.A0);
            if (c.V0 != 0u) {
                c.V0 = 1u; // delay slot
                c.At = 0x800B0000u;
                c.At = c.At + c.V1;
                ps.WriteU16(c.At + 1472u, (ushort)c.V0);
            } else {
                c.V0 = 1u; // delay slot
                c.At = 0x800B0000u;
                c.At = c.At + c.V1;
                ps.WriteU16(c.At + 1472u, (ushort)0u);
            }
            c.V0 = 0x800A0000u;
            c.V0 = ps.ReadU32(c.V0 + 3572u);
            // Moves to the next entry and counts the finished group. The outer test also stops at
            // 16 groups, so at most 64 records are written.
            c.S0 += 4u;
            c.V0 += 1u;
            c.At = 0x800A0000u;
            ps.WriteU32(c.At + 3572u, c.V0);
            c.V0 = (uint)(c.S0 < c.S2 ? 1 : 0);
            if (c.V0 == 0) break;
            c.S1 += 1u; // delay slot
        }
        c.S1 += 1u; // delay slot
        L2: ;
        // Reached whether the walk ends or never starts. This final call uses A0 = 0x800C0000-1948
        // and A1 = 1.
        c.A0 = 0x800C0000u;
        c.A0 = c.A0 - 1948u;
        c.A1 = 1u;
        c.RA = 0x800744A0u;
        func_80056EEC(c, m);
        c.RA = 0x800744A8u;
        func_80044D44(c, m);
        c.RA = 0x800744B0u;
        func_8005C008(c, m);
        c.RA = ps.ReadU32(c.SP + 36u);
        c.S4 = ps.ReadU32(c.SP + 32u);
        c.S3 = ps.ReadU32(c.SP + 28u);
        c.S2 = ps.ReadU32(c.SP + 24u);
        c.S1 = ps.ReadU32(c.SP + 20u);
        c.S0 = ps.ReadU32(c.SP + 16u);
        c.SP += 40u;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800744D4(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.SP -= 24u;
        c.V0 = 0x00780000u;
        ps.WriteU32(c.SP + 16u, c.RA);
        c.At = 0x800A0000u;
        // Stores the fixed value 0x00780000 at global 6280 before anything else.
        ps.WriteU32(c.At + 6280u, c.V0);
        c.RA = 0x800744F0u;
        func_8006BFCC(c, m);
        // A nonzero result from func_8006BFCC always takes the entry's value, even when that value
        // is zero.
        if (c.V0 != 0) goto L0;
        c.V0 = 0x800A0000u;
        c.V0 = ps.ReadU32(c.V0 + 5980u);
        c.V1 = 0x800A0000u;
        c.V1 = ps.ReadU32(c.V1 + 5364u);
        c.V0 <<= 2;
        c.V0 += c.V1;
        c.V0 = ps.ReadU32(c.V0 + 44u);
        // Halfword 2 is read sign-extended.
        c.V0 = (uint)(short)ps.ReadU16(c.V0 + 2u);
        if (c.V0 != 0) goto L0;
        // A zero value with a zero result from func_8006BFCC gives 0x10000, which is what a stored
        // 256 would give. Any other case stores the value times 256, so 3 becomes 768.
        c.V0 = 0x10000u; // delay slot
        goto L1;
        L0: ;
        c.V0 = 0x800A0000u;
        c.V0 = ps.ReadU32(c.V0 + 5980u);
        c.V1 = 0x800A0000u;
        c.V1 = ps.ReadU32(c.V1 + 5364u);
        c.V0 <<= 2;
        c.V0 += c.V1;
        c.V0 = ps.ReadU32(c.V0 + 44u);
        c.V0 = (uint)(short)ps.ReadU16(c.V0 + 2u);
        c.V0 <<= 8;
        L1: ;
        c.At = 0x800A0000u;
        ps.WriteU32(c.At + 3348u, c.V0);
        c.At = 0x800A0000u;
        ps.WriteU32(c.At + 5488u, 0u);
        c.RA = 0x8007456Cu;
        func_8006BFCC(c, m);
        if (c.V0 != 0) goto L2;
        c.V0 = 0x800A0000u;
        c.V0 = ps.ReadU32(c.V0 + 5980u);
        c.V1 = 0x800A0000u;
        c.V1 = ps.ReadU32(c.V1 + 5364u);
        c.V0 <<= 2;
        c.V0 += c.V1;
        c.V0 = ps.ReadU32(c.V0 + 44u);
        // The same selection is made for halfword 0, stored at 5788. A zero value falls back to
        // 200 unless func_8006BFCC returned nonzero; otherwise the signed halfword is stored
        // unscaled.
        c.V0 = (uint)(short)ps.ReadU16(c.V0);
        if (c.V0 != 0) goto L2;
        c.V0 = 200u; // delay slot
        goto L3;
        L2: ;
        c.V0 = 0x800A0000u;
        c.V0 = ps.ReadU32(c.V0 + 5980u);
        c.V1 = 0x800A0000u;
        c.V1 = ps.ReadU32(c.V1 + 5364u);
        c.V0 <<= 2;
        c.V0 += c.V1;
        c.V0 = ps.ReadU32(c.V0 + 44u);
        c.V0 = (uint)(short)ps.ReadU16(c.V0);
        L3: ;
        c.At = 0x800A0000u;
        ps.WriteU32(c.At + 5788u, c.V0);
        c.At = 0x800A0000u;
        // Clears five more globals; 5488 was cleared before the second call.
        ps.WriteU32(c.At + 6200u, 0u);
        c.At = 0x800A0000u;
        ps.WriteU32(c.At + 5776u, 0u);
        c.At = 0x800A0000u;
        ps.WriteU32(c.At + 6112u, 0u);
        c.At = 0x800A0000u;
        ps.WriteU32(c.At + 6372u, 0u);
        c.At = 0x800A0000u;
        ps.WriteU32(c.At + 5512u, 0u);
        c.RA = ps.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }
}
