/*
 * Decodes streams of variable-length halfword records and keeps and queries per-entry bitsets over
 * a table of 16-byte entries reached through the word at GP+156. func_80028F4C picks a record
 * stream for an entry. It then repeatedly calls func_80028C5C, which unpacks one record into a
 * shared 36-byte buffer at 0x800A19BC and returns its parameter count, and it dispatches on the
 * header's low two bits to func_800277FC or func_80027440. func_800290EC clears bits in the bitset
 * at 0x800A19E0 for entries whose linked 32-byte records hold no byte equal to the word at
 * 0x800A180C, and it stops the whole pass at the first match. func_80029230 reads that bitset and
 * returns the index of the qualifying entry with the smallest func_80013BAC result. Arguments
 * arrive in A0/A1, results leave in V0, and saved registers are spilled to and restored from each
 * stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028C5C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        // The 32-byte frame holds saved S0, S1 and RA; S1 keeps the record pointer alive across
        // the call below.
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 16, c.S0);
        // S0 = 0x800A0000 + 6588, the shared decode buffer; its fields sit at 2-byte steps from +0
        // (6588) to +34 (6622).
        c.S0 = 2148139008;
        c.S0 = c.S0 + 6588;
        c.A0 = c.S0;
        c.A1 = 0;
        a.WriteU32(c.SP + 24, c.RA);
        // Passes the buffer, 0 and 36 to func_8008F0A0 before any field is written, so slots that
        // a record does not supply and that get no default below keep what that call leaves there.
        c.A2 = 36;
        c.RA = 2147650696;
        func_8008F0A0(c, m);
        // The header halfword is copied to buffer+0 on both paths, so callers can read its flags
        // and low two bits there even for the end marker.
        c.A0 = a.ReadU16(c.S1);
        c.V0 = 32768;
        c.V1 = c.A0 & 65532;
        // With the low two bits masked off, a header of 0x8000 to 0x8003 is the end marker: the
        // method returns 0 and reads no parameters.
        if (c.V1 != c.V0) {
            a.WriteU16(c.S0, (ushort)c.A0);
        } else {
            a.WriteU16(c.S0, (ushort)c.A0);
            c.V0 = 0;
            goto L7;
        }
        // The halfword after the header is always taken as the first parameter (buffer+2). V1 then
        // counts parameter halfwords consumed, so parameter i is read from S1 + 2 + 2*i.
        c.V0 = a.ReadU16(c.S1 + 2);
        c.At = 2148139008;
        a.WriteU16(c.At + 6590, (ushort)c.V0);
        // Flag 0x4000 takes buffer+4 from the record and makes V1 = 2; without it buffer+4 gets
        // the default 0x2000 (8192) and V1 stays 1.
        c.V0 = c.A0 & 16384;
        if (c.V0 == 0) {
            c.V1 = 1;
        } else {
            c.V1 = 1;
            c.V0 = a.ReadU16(c.S1 + 4);
            c.V1 = 2;
            goto L0;
        }
        c.V0 = 8192;
        L0:;
        c.At = 2148139008;
        a.WriteU16(c.At + 6592, (ushort)c.V0);
        // The remaining flags are tested against the header in descending bit order, and each set
        // flag consumes the next parameter, so the order of these blocks fixes which halfword
        // lands in which slot.
        c.A1 = 2148139008;
        c.A1 = a.ReadU16(c.A1 + 6588);
        // Flags 0x2000, 0x1000, 0x800 and 0x400 fill buffer+6 to +12; when a flag is clear its
        // slot is not written here.
        c.V0 = c.A1 & 8192;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            c.At = 2148139008;
            a.WriteU16(c.At + 6594, (ushort)c.V0);
        }
        c.A0 = c.A1;
        c.V0 = c.A0 & 4096;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            c.At = 2148139008;
            a.WriteU16(c.At + 6596, (ushort)c.V0);
        }
        c.V0 = c.A0 & 2048;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            c.At = 2148139008;
            a.WriteU16(c.At + 6598, (ushort)c.V0);
        }
        c.V0 = c.A0 & 1024;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            c.At = 2148139008;
            a.WriteU16(c.At + 6600, (ushort)c.V0);
        }
        // Flags 0x200, 0x100 and 0x80 fill buffer+14 to +18, and when clear they write 0
        // explicitly.
        c.V0 = c.A1 & 512;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.At = 2148139008;
            a.WriteU16(c.At + 6602, (ushort)c.V0);
            c.V1 = c.V1 + 1;
            goto L1;
        }
        c.At = 2148139008;
        a.WriteU16(c.At + 6602, (ushort)0);
    L1:;
        c.V0 = 2148139008;
        c.V0 = a.ReadU16(c.V0 + 6588);
        c.V0 = c.V0 & 256;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.At = 2148139008;
            a.WriteU16(c.At + 6604, (ushort)c.V0);
            c.V1 = c.V1 + 1;
            goto L2;
        }
        c.At = 2148139008;
        a.WriteU16(c.At + 6604, (ushort)0);
    L2:;
        c.V0 = 2148139008;
        c.V0 = a.ReadU16(c.V0 + 6588);
        c.V0 = c.V0 & 128;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.At = 2148139008;
            a.WriteU16(c.At + 6606, (ushort)c.V0);
            c.V1 = c.V1 + 1;
            goto L3;
        }
        c.At = 2148139008;
        a.WriteU16(c.At + 6606, (ushort)0);
    L3:;
        // Flags 0x40, 0x20 and 0x10 fill buffer+20 to +24, and when clear they store the default
        // 4096.
        c.V0 = 2148139008;
        c.V0 = a.ReadU16(c.V0 + 6588);
        c.V0 = c.V0 & 64;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            goto L4;
        }
        c.V0 = 4096;
    L4:;
        c.At = 2148139008;
        a.WriteU16(c.At + 6608, (ushort)c.V0);
        c.V0 = 2148139008;
        c.V0 = a.ReadU16(c.V0 + 6588);
        c.V0 = c.V0 & 32;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            goto L5;
        }
        c.V0 = 4096;
    L5:;
        c.At = 2148139008;
        a.WriteU16(c.At + 6610, (ushort)c.V0);
        c.V0 = 2148139008;
        c.V0 = a.ReadU16(c.V0 + 6588);
        c.V0 = c.V0 & 16;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            goto L6;
        }
        c.V0 = 4096;
    L6:;
        c.At = 2148139008;
        a.WriteU16(c.At + 6612, (ushort)c.V0);
        c.A0 = 2148139008;
        c.A0 = a.ReadU16(c.A0 + 6588);
        // Flag 0x8 consumes four consecutive parameters into buffer+26, +28, +30 and +32.
        c.V0 = c.A0 & 8;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            c.At = 2148139008;
            a.WriteU16(c.At + 6614, (ushort)c.V0);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            c.At = 2148139008;
            a.WriteU16(c.At + 6616, (ushort)c.V0);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            c.At = 2148139008;
            a.WriteU16(c.At + 6618, (ushort)c.V0);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            c.At = 2148139008;
            a.WriteU16(c.At + 6620, (ushort)c.V0);
        }
        // Flag 0x4 fills buffer+34, the last slot of the 36 bytes.
        c.V0 = c.A0 & 4;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.S1;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V1 = c.V1 + 1;
            c.At = 2148139008;
            a.WriteU16(c.At + 6622, (ushort)c.V0);
        }
        // Returns the number of parameter halfwords consumed. Example: header 0x6002
        // (0x4000|0x2000|type 2) reads S1+2, S1+4 and S1+6 and returns 3, so the caller advances
        // 2*3+2 = 8 bytes to the next header.
        c.V0 = c.V1;
    L7:;
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028F4C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        // A0 (kept in S3) selects which table the entry index A1 (kept in S2) is looked up in;
        // both are passed unchanged to the handlers.
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A0;
        a.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        a.WriteU32(c.SP + 36, c.RA);
        a.WriteU32(c.SP + 32, c.S4);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        c.RA = 2147651444;
        func_8006BCB4(c, m);
        c.A0 = a.ReadU32(c.GP + 156);
        c.V1 = a.ReadU32(c.A0 + 92);
        // The result of func_8006BCB4 is sign-extended from 16 bits and stored at GP+988 before
        // any check, so it is written even when the method returns 0.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.GP + 988, c.V0);
        // Returns 0 without decoding when the offset-table pointer at base+92 is zero or the
        // selected stream index is 0xFFFF.
        if (c.V1 != 0) {
            // With S3 nonzero, the stream index comes from the 32-byte records at base+64
            // (halfword +30); with S3 zero, it comes from the 16-byte entries at base+72 (halfword
            // +14).
            if (c.S3 == 0) {
                c.V1 = c.S2 << 5;
            } else {
                c.V1 = c.S2 << 5;
                c.V0 = a.ReadU32(c.A0 + 64);
                c.V1 = c.V1 + c.V0;
                c.S0 = a.ReadU16(c.V1 + 30);
                c.V0 = 65535;
                goto L0;
            }
            c.V0 = a.ReadU32(c.A0 + 72);
            c.V1 = c.S2 << 4;
            c.V1 = c.V1 + c.V0;
            c.S0 = a.ReadU16(c.V1 + 14);
            c.V0 = 65535;
        L0:;
            if (c.S0 != c.V0) {
                goto L1;
            }
        }
        c.V0 = 0;
        goto L6;
    L1:;
        // The word at base+92 starts a table of 4-byte offsets. If its first offset equals the
        // word at base+88 times 4, offsets are added to the table's own address; otherwise they
        // are added to base. Example: base+88 = 5 with a first offset of 20 selects table-relative
        // offsets.
        c.A1 = a.ReadU32(c.GP + 156);
        c.A0 = a.ReadU32(c.A1 + 92);
        c.V0 = a.ReadU32(c.A1 + 88);
        c.V1 = a.ReadU32(c.A0);
        c.V0 = c.V0 << 2;
        if (c.V1 != c.V0) {
            c.V0 = c.S0 << 2;
        } else {
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0);
            c.S1 = c.V0 + c.A0;
            goto L2;
        }
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0);
        c.S1 = c.V0 + c.A1;
    L2:;
        // S4 points at the buffer that func_80028C5C fills; the loop reads its header and buffer+4
        // after every decode.
        c.S4 = 2148139008;
        c.S4 = c.S4 + 6588;
        do {
            Interrupts.Poll(c, m);
            c.A0 = c.S1;
            c.RA = 2147651624;
            func_80028C5C(c, m);
            c.S0 = c.V0;
            // A zero count is the end marker: the loop exits and the method still returns 1.
            if (c.S0 == 0) {
                c.V1 = c.S0 << 1;
                break;
            }
            // Advances S1 past the header and its count parameter halfwords to the next record.
            c.V1 = c.S0 << 1;
            c.V0 = a.ReadU16(c.S4);
            c.V1 = c.S1 + c.V1;
            c.S1 = c.V1 + 2;
            // Dispatches on the header's low two bits. Types 0 and 1 call func_800277FC, and type
            // 3 calls func_80027440. Type 2 calls func_800277FC only when the top nibble of
            // buffer+4 is zero, and because buffer+4 defaults to 0x2000, a type-2 record without
            // flag 0x4000 is skipped.
            c.V1 = c.V0 & 3;
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 3;
                } else {
                    c.V0 = 3;
                    if (c.V1 == c.V0) {
                        c.A0 = c.S3;
                        goto L4;
                    }
                    c.A0 = c.S3;
                    goto L5;
                }
                if ((int)c.V1 < 0) {
                    c.A0 = c.S3;
                    goto L5;
                }
                c.A0 = c.S3;
                goto L3;
            }
            c.V0 = a.ReadU16(c.S4 + 4);
            c.V0 = c.V0 & 61440;
            if (c.V0 != 0) {
                c.A0 = c.S3;
                goto L5;
            }
            c.A0 = c.S3;
        // Both handlers receive the method's original A0 and A1 arguments, not the record pointer.
        L3:;
            c.A1 = c.S2;
            c.RA = 2147651732;
            func_800277FC(c, m);
            goto L5;
        L4:;
            c.A1 = c.S2;
            c.RA = 2147651748;
            func_80027440(c, m);
        L5:;
            // A header with bit 0x8000 set that is not the end marker is still dispatched, and
            // then it ends the loop.
            c.V0 = 2148139008;
            c.V0 = a.ReadU16(c.V0 + 6588);
            c.V0 = c.V0 & 32768;
        } while (c.V0 == 0 && c.S0 != 0);
        c.V0 = 1;
    L6:;
        c.RA = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800290EC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        // Walks each 16-byte entry at base+72, rereading the count at base+68 on every pass; A2 is
        // the entry index and A3 its byte offset.
        c.V1 = a.ReadU32(c.GP + 156);
        c.V0 = a.ReadU32(c.V1 + 68);
        c.SP = c.SP - 8;
        if (c.V0 == 0) {
            c.A2 = 0;
        } else {
            c.A2 = 0;
            c.T1 = c.V1;
            c.T2 = 255;
            // T0 holds the word at 0x800A180C, which bytes in the linked records are compared
            // against.
            c.T0 = 2148139008;
            c.T0 = a.ReadU32(c.T0 + 6156);
            c.A3 = 0;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.V1 + 72);
                c.V1 = c.A3 + c.V0;
                // Entries with bit 0x8000 of halfword +10 set, or with a nonzero byte +7, are
                // skipped and keep their bit.
                c.V0 = a.ReadU16(c.V1 + 10);
                c.V0 = c.V0 & 32768;
                if (c.V0 == 0) {
                    c.V0 = a.ReadU8(c.V1 + 7);
                    if (c.V0 != 0) {
                        c.A0 = 0;
                    } else {
                        c.A0 = 0;
                        // Bytes +4 and +5 of the entry each index a 32-byte record at base+64.
                        // Each record's four slots are checked in turn, with slot i pairing byte
                        // 18+i (end test) and byte 14+i (match test).
                        c.V0 = a.ReadU8(c.V1 + 4);
                        c.V1 = a.ReadU32(c.T1 + 64);
                        c.V0 = c.V0 << 5;
                        c.A1 = c.V0 + c.V1;
                        c.V1 = c.A1 + c.A0;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // A 255 in byte 18+i ends that record's scan early with no match.
                            c.V0 = a.ReadU8(c.V1 + 18);
                            if (c.V0 == c.T2) {
                                goto L0;
                            }
                            c.V0 = a.ReadU8(c.V1 + 14);
                            // A match in byte 14+i leaves the method at once, so later entries are
                            // not visited in this pass and this entry's bit is kept.
                            if (c.V0 == c.T0) {
                                c.A0 = c.A0 + 1;
                                goto L2;
                            }
                            c.A0 = c.A0 + 1;
                            c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
                            if (c.V0 == 0) {
                                break;
                            }
                            c.V1 = c.A1 + c.A0;
                        }
                        c.V1 = c.A1 + c.A0;
                    L0:;
                        c.V0 = a.ReadU32(c.T1 + 72);
                        c.V0 = c.A3 + c.V0;
                        c.V0 = a.ReadU8(c.V0 + 5);
                        c.V1 = a.ReadU32(c.T1 + 64);
                        c.A0 = 0;
                        c.V0 = c.V0 << 5;
                        c.A1 = c.V0 + c.V1;
                        c.V1 = c.A1 + c.A0;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU8(c.V1 + 18);
                            if (c.V0 == c.T2) {
                                goto L1;
                            }
                            c.V0 = a.ReadU8(c.V1 + 14);
                            if (c.V0 == c.T0) {
                                c.A0 = c.A0 + 1;
                                goto L2;
                            }
                            c.A0 = c.A0 + 1;
                            c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
                            if (c.V0 == 0) {
                                break;
                            }
                            c.V1 = c.A1 + c.A0;
                        }
                        c.V1 = c.A1 + c.A0;
                    L1:;
                        // Neither record matched, so bit A2 is cleared in the bitset at
                        // 0x800A19E0. Example: A2 = 37 gives word 37>>5 = 1 (byte offset 4) and
                        // bit 37&31 = 5, so the mask is ~0x20.
                        c.A0 = (uint)((int)c.A2 >> 5);
                        c.V0 = 2148139008;
                        c.V0 = c.V0 + 6624;
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 + c.V0;
                        c.A1 = c.A2 & 31;
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = 1;
                        c.V0 = c.V0 << ((int)c.A1 & 31);
                        c.V0 = ~(0 | c.V0);
                        c.V1 = c.V1 & c.V0;
                        a.WriteU32(c.A0, c.V1);
                    }
                }
                c.V1 = a.ReadU32(c.GP + 156);
                c.V0 = a.ReadU32(c.V1 + 68);
                c.A2 = c.A2 + 1;
                c.V0 = (uint)(c.A2 < c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A3 = c.A3 + 16;
            }
            c.A3 = c.A3 + 16;
        }
    L2:;
        c.SP = c.SP + 8;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80029230(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        // Returns in V0 the best entry index, held in S7, which starts at 0xFFFFFFFF and stays
        // there when nothing qualifies or the count is zero or negative. S5 holds the best score
        // and starts at 0x7FFFFFFF.
        c.V1 = a.ReadU32(c.GP + 156);
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 18024);
        c.SP = c.SP - 72;
        a.WriteU32(c.SP + 60, c.S7);
        c.S7 = uint.MaxValue;
        a.WriteU32(c.SP + 52, c.S5);
        c.S5 = 2147418112;
        c.S5 = c.S5 | 65535;
        a.WriteU32(c.SP + 36, c.S1);
        c.S1 = 0;
        a.WriteU32(c.SP + 68, c.RA);
        a.WriteU32(c.SP + 64, c.FP);
        a.WriteU32(c.SP + 56, c.S6);
        a.WriteU32(c.SP + 48, c.S4);
        a.WriteU32(c.SP + 44, c.S3);
        a.WriteU32(c.SP + 40, c.S2);
        a.WriteU32(c.SP + 32, c.S0);
        // The A0 argument is kept in the frame at SP+16 and reread on every pass to choose which
        // qualifying test applies.
        a.WriteU32(c.SP + 16, c.A0);
        c.S6 = a.ReadU32(c.V1 + 68);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18016);
        // The words at 0x800F0000-18024 and 0x800F0000-18016 are rounded to their upper halfword
        // by adding 0x8000 before shifting right 16, then sign-extended into S4 and S3. Example:
        // 0x00038000 gives 4, while 0x00037FFF gives 3.
        c.A0 = 32768;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 >> 16;
        c.V1 = c.V1 + c.A0;
        if ((int)c.S6 <= 0) {
            c.V1 = c.V1 >> 16;
        } else {
            c.V1 = c.V1 >> 16;
            // FP points at the bitset that func_800290EC clears; bit S1 there must be set in both
            // modes.
            c.FP = 2148139008;
            c.FP = c.FP + 6624;
            c.V0 = c.V0 << 16;
            c.S4 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V1 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.S2 = 0;
            while (true) {
                Interrupts.Poll(c, m);
                c.T0 = a.ReadU32(c.SP + 16);
                if (c.T0 == 0) {
                    // With the flag zero, an entry qualifies when its bit is set and the top bit
                    // of entry byte +11 is set.
                    c.V0 = (uint)((int)c.S1 >> 5);
                } else {
                    // With the flag nonzero, an entry needs its bit set, the top bit of byte +11
                    // clear, its bit clear in the second bitset at 0x800A1A00 and set in the third
                    // at 0x800A1A20; failing any test leaves A1 at 0.
                    c.V0 = (uint)((int)c.S1 >> 5);
                    c.A2 = c.V0 << 2;
                    c.V0 = c.A2 + c.FP;
                    c.V1 = a.ReadU32(c.V0);
                    c.A0 = c.S1 & 31;
                    c.V0 = 1;
                    c.A0 = c.V0 << ((int)c.A0 & 31);
                    c.V1 = c.V1 & c.A0;
                    if (c.V1 == 0) {
                        c.A1 = 0;
                        goto L0;
                    }
                    c.A1 = 0;
                    c.V0 = a.ReadU32(c.GP + 156);
                    c.V0 = a.ReadU32(c.V0 + 72);
                    c.V0 = c.S2 + c.V0;
                    c.V0 = a.ReadU8(c.V0 + 11);
                    c.V0 = c.V0 >> 7;
                    if (c.V0 != 0) {
                        goto L0;
                    }
                    c.At = 2148139008;
                    c.At = c.At + c.A2;
                    c.V0 = a.ReadU32(c.At + 6656);
                    c.V0 = c.V0 & c.A0;
                    if (c.V0 != 0) {
                        c.A1 = (uint)(0 < c.A1 ? 1 : 0);
                        goto L1;
                    }
                    c.A1 = (uint)(0 < c.A1 ? 1 : 0);
                    c.At = 2148139008;
                    c.At = c.At + c.A2;
                    c.V0 = a.ReadU32(c.At + 6688);
                    c.V0 = c.V0 & c.A0;
                    c.A1 = (uint)(0 < c.V0 ? 1 : 0);
                    goto L0;
                }
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.FP;
                c.V1 = a.ReadU32(c.V0);
                c.A0 = c.S1 & 31;
                c.V0 = 1;
                c.V0 = c.V0 << ((int)c.A0 & 31);
                c.V1 = c.V1 & c.V0;
                if (c.V1 == 0) {
                    c.A1 = 0;
                } else {
                    c.A1 = 0;
                    c.V0 = a.ReadU32(c.GP + 156);
                    c.V0 = a.ReadU32(c.V0 + 72);
                    c.V0 = c.S2 + c.V0;
                    c.V0 = a.ReadU8(c.V0 + 11);
                    c.A1 = c.V0 >> 7;
                }
            L0:;
                c.A1 = (uint)(0 < c.A1 ? 1 : 0);
            L1:;
                if (c.A1 != 0) {
                    c.V1 = a.ReadU32(c.GP + 156);
                    c.V0 = a.ReadU32(c.V1 + 72);
                    c.V0 = c.S2 + c.V0;
                    c.V0 = a.ReadU8(c.V0 + 4);
                    c.V1 = a.ReadU32(c.V1 + 64);
                    c.V0 = c.V0 << 5;
                    c.V0 = c.V0 + c.V1;
                    // Each qualifying entry is scored against both linked 32-byte records (entry
                    // bytes +4 and +5) by passing the rounded pair and the record's signed
                    // halfwords at +4 and +8; S0 holds the first result across the second call.
                    c.A2 = (uint)(short)a.ReadU16(c.V0 + 4);
                    c.A3 = (uint)(short)a.ReadU16(c.V0 + 8);
                    c.A0 = c.S4;
                    c.A1 = c.S3;
                    c.RA = 2147652568;
                    func_80013BAC(c, m);
                    c.A0 = a.ReadU32(c.GP + 156);
                    c.V1 = a.ReadU32(c.A0 + 72);
                    c.V1 = c.S2 + c.V1;
                    c.V1 = a.ReadU8(c.V1 + 5);
                    c.A0 = a.ReadU32(c.A0 + 64);
                    c.V1 = c.V1 << 5;
                    c.V1 = c.V1 + c.A0;
                    c.A2 = (uint)(short)a.ReadU16(c.V1 + 4);
                    c.A3 = (uint)(short)a.ReadU16(c.V1 + 8);
                    c.A1 = c.S3;
                    c.S0 = c.V0;
                    c.A0 = c.S4;
                    c.RA = 2147652628;
                    func_80013BAC(c, m);
                    c.V1 = c.V0;
                    // The smaller of the two signed results is kept, and it replaces the best only
                    // when strictly lower, so on a tie the lower index wins.
                    c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = (uint)((int)c.S0 < (int)c.S5 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.S0 < (int)c.S5 ? 1 : 0);
                        c.S0 = c.V1;
                        c.V0 = (uint)((int)c.S0 < (int)c.S5 ? 1 : 0);
                    }
                    if (c.V0 != 0) {
                        c.S7 = c.S1;
                        c.S5 = c.S0;
                    }
                }
                c.S1 = c.S1 + 1;
                c.V0 = (uint)((int)c.S1 < (int)c.S6 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S2 = c.S2 + 16;
            }
            c.S2 = c.S2 + 16;
        }
        c.V0 = c.S7;
        c.RA = a.ReadU32(c.SP + 68);
        c.FP = a.ReadU32(c.SP + 64);
        c.S7 = a.ReadU32(c.SP + 60);
        c.S6 = a.ReadU32(c.SP + 56);
        c.S5 = a.ReadU32(c.SP + 52);
        c.S4 = a.ReadU32(c.SP + 48);
        c.S3 = a.ReadU32(c.SP + 44);
        c.S2 = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }
}
