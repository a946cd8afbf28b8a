/*
 * Walks a circular list of four-vertex entries owned by the A2 record and tests each entry against
 * probe points built around the A1 object's position. The nearest qualifying hit is kept in the
 * record that A1+456 points to: a distance at +544, a vector at +548..556 and the A2 record at
 * +500. Two cases are checked first, before the walk, for when paired halfwords of the A2 record
 * are equal. An entry is either transformed through a 52-byte table entry's matrix or tested where
 * it lies, and is then passed to func_8005119C, func_800512B4 and func_80050A3C, whose result code
 * decides whether to go on, note a hit or stop. The A0 record caches the entry and A2 record at
 * +12 and +8, so a later call with the same A2 record resumes there; V0 returns 10, 11 or 12.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using System;
namespace Recompiled {
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004FFF8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // The 360-byte frame holds: the func_80013BEC output at SP+16, four repacked vertices at
        // SP+20..48, the block handed to func_8005119C and later calls at SP+72, the four 16-byte
        // buffers that block points to at SP+152..215, the probe points at SP+216..237, transform
        // scratch and flag at SP+240..311, the loop's starting entry at SP+312, and the saved
        // registers at SP+320..356, which L9 restores.
        c.SP = c.SP - 360;
        a.WriteU32(c.SP + 340, c.S5);
        // S5 (the A1 object), S7 (the A0 cache record) and S3 (the A2 record) live in saved
        // registers because every call below would overwrite the argument registers.
        c.S5 = c.A1;
        a.WriteU32(c.SP + 356, c.RA);
        a.WriteU32(c.SP + 352, c.FP);
        a.WriteU32(c.SP + 348, c.S7);
        a.WriteU32(c.SP + 344, c.S6);
        a.WriteU32(c.SP + 336, c.S4);
        a.WriteU32(c.SP + 332, c.S3);
        a.WriteU32(c.SP + 328, c.S2);
        a.WriteU32(c.SP + 324, c.S1);
        a.WriteU32(c.SP + 320, c.S0);
        // S2 is the record that receives hit results; later code reads its word +524 and its
        // pointer +352, and updates +500 and +544..556.
        c.S2 = a.ReadU32(c.S5 + 456);
        c.S7 = c.A0;
        // Three probe points of three halfwords are built: the centre (x,y,z) at SP+216,
        // (x+4,y,z+4) at SP+224 and (x-4,y,z-4) at SP+232. For example, centre (100,20,-50) gives
        // (104,20,-46) and (96,20,-54); the stores truncate to 16 bits.
        c.A0 = (uint)(int)(short)a.ReadU16(c.S2 + 18);
        a.WriteU16(c.SP + 216, (ushort)c.A0);
        c.V1 = (uint)(int)(short)a.ReadU16(c.S2 + 22);
        c.S3 = c.A2;
        a.WriteU16(c.SP + 218, (ushort)c.V1);
        c.A1 = (uint)(int)(short)a.ReadU16(c.S2 + 26);
        c.V0 = c.A0 + 4;
        c.A0 = c.A0 - 4;
        a.WriteU16(c.SP + 224, (ushort)c.V0);
        a.WriteU16(c.SP + 226, (ushort)c.V1);
        a.WriteU16(c.SP + 232, (ushort)c.A0);
        a.WriteU16(c.SP + 234, (ushort)c.V1);
        c.V0 = c.A1 + 4;
        a.WriteU16(c.SP + 220, (ushort)c.A1);
        c.A1 = c.A1 - 4;
        a.WriteU16(c.SP + 228, (ushort)c.V0);
        a.WriteU16(c.SP + 236, (ushort)c.A1);
        // S6 points at table entry count-1, where count is halfword +50 of the A2 record and
        // entries are 52 bytes apart: 3*idx, times 4, plus idx, times 4 gives 52*idx. For example,
        // count 3 gives offset 104 from the word read at 5260. A count of 0, or count-1 above
        // 32767, leaves S6 at 0, and then the whole walk is skipped.
        c.V0 = a.ReadU16(c.S3 + 50);
        c.S6 = 0;
        if(c.V0 == 0) {
            // FP is 0 unless some entry's func_80050A3C returns 11; it picks 11 rather than 10 as
            // the final result.
            c.FP = 0;
        } else {
            c.FP = 0;
            c.V0 = c.V0 - 1;
            c.A0 = c.V0 & 65535;
            c.V0 = 32767;
            c.V0 = ((c.V0 < c.A0) ? 1u : 0u);
            if(c.V0 != 0) {
                c.V0 = c.A0 << 1;
            } else {
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V1 = 2148139008;
                c.V1 = a.ReadU32(c.V1 + 5260);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S6 = c.V1 + c.V0;
            }
        }
        // The cached entry at A0+12 is used only when A0+8 still names this same A2 record.
        // Otherwise the walk starts at the list head at A2+44.
        c.A0 = a.ReadU32(c.S7 + 12);
        if(c.A0 != 0) {
            c.V0 = a.ReadU32(c.S7 + 8);
            if(c.V0 == c.S3) {
                c.S1 = c.A0;
                goto L0;
            }
            c.S1 = c.A0;
        }
        c.S1 = a.ReadU32(c.S3 + 44);
        L0:;
        // The first entry is stored at SP+312 as the loop's stop marker. An empty list returns 10
        // at once and leaves the A0 cache untouched.
        if(c.S1 != 0) {
            a.WriteU32(c.SP + 312, c.S1);
        } else {
            a.WriteU32(c.SP + 312, c.S1);
            c.V0 = 10;
            goto L9;
        }
        // First pre-check. When halfwords +4 and +28 of the A2 record are equal, that value is
        // moved 3 units away from the centre's first coordinate. For example, value 200 with
        // centre 150 gives 203, and with centre 250 gives 197.
        c.V1 = (uint)(int)(short)a.ReadU16(c.S3 + 4);
        c.V0 = (uint)(int)(short)a.ReadU16(c.S3 + 28);
        if(c.V1 != c.V0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.V0 = (uint)(int)(short)a.ReadU16(c.SP + 216);
            c.V0 = ((int)c.V0 < (int)c.A0 ? 1u : 0u);
            if(c.V0 != 0) {
                c.A0 = c.A0 + 3;
            } else {
                c.A0 = c.A0 - 3;
            }
            // The moved value must lie between one of two halfword pairs of the record at S2+352
            // (+4/+28, or +12/+20). The two less-than results differ only in that case; when both
            // match for both pairs, control jumps to L1. For example, pair 100/300 and value 203
            // gives false and true, so it is in range.
            c.A1 = a.ReadU32(c.S2 + 352);
            c.V1 = (uint)(int)(short)a.ReadU16(c.A1 + 4);
            c.V0 = (uint)(int)(short)a.ReadU16(c.A1 + 28);
            c.V1 = ((int)c.A0 < (int)c.V1 ? 1u : 0u);
            c.V0 = ((int)c.A0 < (int)c.V0 ? 1u : 0u);
            if(c.V1 == c.V0) {
                c.V1 = (uint)(int)(short)a.ReadU16(c.A1 + 12);
                c.V0 = (uint)(int)(short)a.ReadU16(c.A1 + 20);
                c.V1 = ((int)c.A0 < (int)c.V1 ? 1u : 0u);
                c.V0 = ((int)c.A0 < (int)c.V0 ? 1u : 0u);
                if(c.V1 == c.V0) {
                    goto L1;
                }
            }
            // The centre's third coordinate must likewise fall between halfwords +32 and +8 of the
            // A2 record before a hit is considered.
            c.A0 = (uint)(int)(short)a.ReadU16(c.SP + 220);
            c.V1 = (uint)(int)(short)a.ReadU16(c.S3 + 32);
            c.V0 = (uint)(int)(short)a.ReadU16(c.S3 + 8);
            c.V1 = ((int)c.V1 < (int)c.A0 ? 1u : 0u);
            c.V0 = ((int)c.V0 < (int)c.A0 ? 1u : 0u);
            if(c.V1 != c.V0) {
                // The candidate distance is halfword +30 moved into the top 16 bits. It replaces
                // S2+544 only when it is smaller and the centre's second coordinate minus 36 is
                // below halfword +10. The vector written is (0, 4294901760, 0), and S2+500 records
                // the A2 record.
                c.V1 = (uint)(int)(short)a.ReadU16(c.S3 + 30);
                c.V0 = a.ReadU32(c.S2 + 544);
                c.A0 = c.V1 << 16;
                c.V0 = ((int)c.A0 < (int)c.V0 ? 1u : 0u);
                if(c.V0 != 0) {
                    c.V0 = (uint)(int)(short)a.ReadU16(c.SP + 218);
                    c.V1 = (uint)(int)(short)a.ReadU16(c.S3 + 10);
                    c.V0 = c.V0 - 36;
                    c.V0 = ((int)c.V0 < (int)c.V1 ? 1u : 0u);
                    if(c.V0 == 0) {
                        c.V0 = 4294901760;
                    } else {
                        c.V0 = 4294901760;
                        a.WriteU32(c.S2 + 544, c.A0);
                        a.WriteU32(c.S2 + 548, 0);
                        a.WriteU32(c.S2 + 552, c.V0);
                        a.WriteU32(c.S2 + 556, 0);
                        a.WriteU32(c.S2 + 500, c.S3);
                    }
                }
            }
        }
        L1:;
        // Second pre-check. It mirrors the first with the first and third coordinates swapped:
        // halfwords +8/+32 here, +8/+32 and +16/+24 of the S2+352 record, then the centre's first
        // coordinate tested against +28/+4.
        c.V1 = (uint)(int)(short)a.ReadU16(c.S3 + 8);
        c.V0 = (uint)(int)(short)a.ReadU16(c.S3 + 32);
        if(c.V1 != c.V0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.V0 = (uint)(int)(short)a.ReadU16(c.SP + 220);
            c.V0 = ((int)c.V0 < (int)c.A0 ? 1u : 0u);
            if(c.V0 != 0) {
                c.A0 = c.A0 + 3;
            } else {
                c.A0 = c.A0 - 3;
            }
            c.A1 = a.ReadU32(c.S2 + 352);
            c.V1 = (uint)(int)(short)a.ReadU16(c.A1 + 8);
            c.V0 = (uint)(int)(short)a.ReadU16(c.A1 + 32);
            c.V1 = ((int)c.A0 < (int)c.V1 ? 1u : 0u);
            c.V0 = ((int)c.A0 < (int)c.V0 ? 1u : 0u);
            if(c.V1 == c.V0) {
                c.V1 = (uint)(int)(short)a.ReadU16(c.A1 + 16);
                c.V0 = (uint)(int)(short)a.ReadU16(c.A1 + 24);
                c.V1 = ((int)c.A0 < (int)c.V1 ? 1u : 0u);
                c.V0 = ((int)c.A0 < (int)c.V0 ? 1u : 0u);
                if(c.V1 == c.V0) {
                    goto L2;
                }
            }
            c.A0 = (uint)(int)(short)a.ReadU16(c.SP + 216);
            c.V1 = (uint)(int)(short)a.ReadU16(c.S3 + 28);
            c.V0 = (uint)(int)(short)a.ReadU16(c.S3 + 4);
            c.V1 = ((int)c.V1 < (int)c.A0 ? 1u : 0u);
            c.V0 = ((int)c.V0 < (int)c.A0 ? 1u : 0u);
            if(c.V1 != c.V0) {
                c.V1 = (uint)(int)(short)a.ReadU16(c.S3 + 30);
                c.V0 = a.ReadU32(c.S2 + 544);
                c.A0 = c.V1 << 16;
                c.V0 = ((int)c.A0 < (int)c.V0 ? 1u : 0u);
                if(c.V0 != 0) {
                    c.V0 = (uint)(int)(short)a.ReadU16(c.SP + 218);
                    c.V1 = (uint)(int)(short)a.ReadU16(c.S3 + 10);
                    c.V0 = c.V0 - 36;
                    c.V0 = ((int)c.V0 < (int)c.V1 ? 1u : 0u);
                    if(c.V0 == 0) {
                        c.V0 = 4294901760;
                    } else {
                        c.V0 = 4294901760;
                        a.WriteU32(c.S2 + 544, c.A0);
                        a.WriteU32(c.S2 + 548, 0);
                        a.WriteU32(c.S2 + 552, c.V0);
                        a.WriteU32(c.S2 + 556, 0);
                        a.WriteU32(c.S2 + 500, c.S3);
                    }
                }
            }
        }
        L2:;
        if(c.S6 != 0) {
            c.S4 = c.SP + 20;
            // Each entry's first word links to the next one. A zero link wraps to the head at
            // A2+44, and the loop stops on coming back to the entry saved at SP+312.
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Bits 12 and 13 of word +32 in the table entry choose the path. The value 8192
                // (bit 13 alone) transforms the entry's vertices through that table entry; any
                // other value tests the stored vertices directly.
                c.V0 = a.ReadU32(c.S6 + 32);
                c.V1 = 8192;
                c.V0 = c.V0 & 12288;
                if(c.V0 != c.V1) {
                    c.A0 = c.S5;
                } else {
                    c.A0 = c.S5;
                    c.A0 = c.S6;
                    c.RA = 2147812020;
                    // The rotation and translation must be loaded before the four RotTrans calls
                    // that read them. Each call takes one 8-byte vertex at S1+4, +12, +20 or +28
                    // and writes full-word components to SP+240, 256, 272 or 288; all four share
                    // SP+304 as their flag output.
                    SetRotMatrix(c, m);
                    c.A0 = c.S6;
                    c.RA = 2147812028;
                    SetTransMatrix(c, m);
                    c.A0 = c.S1 + 4;
                    c.A1 = c.SP + 240;
                    c.A2 = c.SP + 304;
                    c.RA = 2147812044;
                    RotTrans(c, m);
                    c.A0 = c.S1 + 12;
                    c.A1 = c.SP + 256;
                    c.A2 = c.SP + 304;
                    c.RA = 2147812060;
                    RotTrans(c, m);
                    c.A0 = c.S1 + 20;
                    c.A1 = c.SP + 272;
                    c.A2 = c.SP + 304;
                    c.RA = 2147812076;
                    RotTrans(c, m);
                    c.A0 = c.S1 + 28;
                    c.A1 = c.SP + 288;
                    c.A2 = c.SP + 304;
                    c.RA = 2147812092;
                    RotTrans(c, m);
                    // Only the low 16 bits of each transformed component are kept. They are
                    // repacked as four 8-byte vertices at SP+20 (S4), matching the layout of an
                    // untransformed entry, so the same callees can read either.
                    c.V0 = a.ReadU32(c.SP + 240);
                    c.V1 = a.ReadU32(c.SP + 244);
                    c.A2 = a.ReadU32(c.SP + 248);
                    c.A3 = a.ReadU32(c.SP + 256);
                    c.T0 = a.ReadU32(c.SP + 260);
                    c.T1 = a.ReadU32(c.SP + 264);
                    c.T2 = a.ReadU32(c.SP + 272);
                    c.T3 = a.ReadU32(c.SP + 276);
                    c.T4 = a.ReadU32(c.SP + 280);
                    c.T5 = a.ReadU32(c.SP + 288);
                    c.T6 = a.ReadU32(c.SP + 292);
                    c.T7 = a.ReadU32(c.SP + 296);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    a.WriteU16(c.SP + 20, (ushort)c.V0);
                    a.WriteU16(c.SP + 22, (ushort)c.V1);
                    a.WriteU16(c.SP + 24, (ushort)c.A2);
                    a.WriteU16(c.SP + 28, (ushort)c.A3);
                    a.WriteU16(c.SP + 30, (ushort)c.T0);
                    a.WriteU16(c.SP + 32, (ushort)c.T1);
                    a.WriteU16(c.SP + 36, (ushort)c.T2);
                    a.WriteU16(c.SP + 38, (ushort)c.T3);
                    a.WriteU16(c.SP + 40, (ushort)c.T4);
                    a.WriteU16(c.SP + 44, (ushort)c.T5);
                    a.WriteU16(c.SP + 46, (ushort)c.T6);
                    a.WriteU16(c.SP + 48, (ushort)c.T7);
                    c.RA = 2147812200;
                    // func_8004EA44 receives the object and the repacked vertices; zero skips the
                    // entry. Otherwise SP+72 is set to point at the vertices and SP+144 is cleared
                    // before func_8005119C fills the rest of the block.
                    func_8004EA44(c, m);
                    if(c.V0 == 0) {
                        c.A0 = c.S4;
                        goto L8;
                    }
                    c.A0 = c.S4;
                    c.A1 = c.SP + 72;
                    a.WriteU32(c.SP + 72, c.S4);
                    a.WriteU32(c.SP + 144, 0);
                    c.RA = 2147812224;
                    func_8005119C(c, m);
                    if(c.V0 == 0) {
                        goto L8;
                    }
                    // func_80013BEC is tried first at the (x+4, z+4) probe, then at (x-4, z-4),
                    // with SP+16 as its output. If both return zero, L3 skips the distance update
                    // and only func_8004FAA8 runs.
                    c.A0 = (uint)(int)(short)a.ReadU16(c.SP + 224);
                    c.A1 = (uint)(int)(short)a.ReadU16(c.SP + 228);
                    c.A2 = c.SP + 16;
                    c.RA = 2147812248;
                    func_80013BEC(c, m);
                    if(c.V0 != 0) {
                        c.A0 = c.SP + 224;
                    } else {
                        c.A0 = c.SP + 224;
                        c.A0 = (uint)(int)(short)a.ReadU16(c.SP + 232);
                        c.A1 = (uint)(int)(short)a.ReadU16(c.SP + 236);
                        c.A2 = c.SP + 16;
                        c.RA = 2147812272;
                        func_80013BEC(c, m);
                        if(c.V0 == 0) {
                            c.A0 = c.SP + 224;
                            goto L3;
                        }
                        c.A0 = c.SP + 224;
                    }
                    c.A1 = c.S4;
                    c.RA = 2147812288;
                    // The distance is the smaller func_8004BD28 result of the two side probes,
                    // minus word +524. For example, 900 and 700 with 100 at +524 gives 600, which
                    // must be below S2+544 to count.
                    func_8004BD28(c, m);
                    c.A0 = c.SP + 232;
                    c.A1 = c.S4;
                    c.S0 = c.V0;
                    c.RA = 2147812304;
                    func_8004BD28(c, m);
                    c.A1 = c.V0;
                    c.V0 = ((int)c.S0 < (int)c.A1 ? 1u : 0u);
                    if(c.V0 != 0) {
                        c.A1 = c.S0;
                    }
                    c.V1 = a.ReadU32(c.S2 + 524);
                    c.V0 = a.ReadU32(c.S2 + 544);
                    c.A1 = c.A1 - c.V1;
                    c.V0 = ((int)c.A1 < (int)c.V0 ? 1u : 0u);
                    if(c.V0 == 0) {
                        c.A0 = c.S5;
                        goto L4;
                    }
                    c.A0 = c.S5;
                    // The same height rule as in the pre-checks applies: the centre's second
                    // coordinate minus 36 must be below halfword +10 of the A2 record.
                    c.V0 = (uint)(int)(short)a.ReadU16(c.SP + 218);
                    c.V1 = (uint)(int)(short)a.ReadU16(c.S3 + 10);
                    c.V0 = c.V0 - 36;
                    c.V0 = ((int)c.V0 < (int)c.V1 ? 1u : 0u);
                    if(c.V0 == 0) {
                        goto L4;
                    }
                    // The vector at SP+76..84 is negated as a whole when its middle component is
                    // positive, so (10,300,-20) becomes (-10,-300,20). It is then accepted only if
                    // that middle word is below 4294901760|17040, compared signed.
                    c.V1 = a.ReadU32(c.SP + 80);
                    if((int)c.V1 <= 0) {
                        c.V1 = 0 - c.V1;
                    } else {
                        c.V1 = 0 - c.V1;
                        c.V0 = a.ReadU32(c.SP + 76);
                        c.A0 = a.ReadU32(c.SP + 84);
                        a.WriteU32(c.SP + 80, c.V1);
                        c.V0 = 0 - c.V0;
                        c.A0 = 0 - c.A0;
                        a.WriteU32(c.SP + 76, c.V0);
                        a.WriteU32(c.SP + 84, c.A0);
                    }
                    c.V0 = a.ReadU32(c.SP + 80);
                    c.V1 = 4294901760;
                    c.V1 = c.V1 | 17040;
                    c.V0 = ((int)c.V0 < (int)c.V1 ? 1u : 0u);
                    if(c.V0 == 0) {
                        c.A0 = c.S5;
                        goto L4;
                    }
                    c.A0 = c.S5;
                    // Records the hit: the distance, the three vector words and the A2 record, in
                    // the same layout the pre-checks use.
                    a.WriteU32(c.S2 + 544, c.A1);
                    c.V0 = a.ReadU32(c.SP + 76);
                    a.WriteU32(c.S2 + 548, c.V0);
                    c.V0 = a.ReadU32(c.SP + 80);
                    a.WriteU32(c.S2 + 552, c.V0);
                    c.V0 = a.ReadU32(c.SP + 84);
                    a.WriteU32(c.S2 + 500, c.S3);
                    a.WriteU32(c.S2 + 556, c.V0);
                    // Both outcomes arrive here. func_8004FAA8 checks the repacked vertices, and
                    // its V0 goes straight to the L6 test, because SP+72 was already filled above.
                    L3:;
                    c.A0 = c.S5;
                    L4:;
                    c.A1 = c.SP + 20;
                    c.RA = 2147812492;
                    func_8004FAA8(c, m);
                    goto L6;
                }
                // Untransformed path: func_8004EA44 gets the object (A0 was set above) and the
                // entry's own vertices at S1+4.
                c.A1 = c.S1 + 4;
                c.RA = 2147812508;
                func_8004EA44(c, m);
                if(c.V0 == 0) {
                    goto L8;
                }
                // This is a point-in-quad test on the first and third coordinates of the centre.
                // An entry fails if vertex 0 and vertex 3 share the first coordinate, or share the
                // third coordinate. Edges 0→1, 1→2, 2→3 and 3→0 are then tested in turn, with
                // SP+240..264 as scratch.
                c.A1 = (uint)(int)(short)a.ReadU16(c.S1 + 4);
                c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 28);
                if(c.A1 == c.V0) {
                    c.V0 = 0;
                } else {
                    c.V0 = 0;
                    c.V1 = (uint)(int)(short)a.ReadU16(c.S1 + 8);
                    c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 32);
                    if(c.V1 == c.V0) {
                        c.V0 = 0;
                    } else {
                        c.V0 = 0;
                        c.A0 = (uint)(int)(short)a.ReadU16(c.S1 + 12);
                        c.A0 = c.A0 - c.A1;
                        a.WriteU32(c.SP + 240, c.A0);
                        c.V1 = (uint)(int)(short)a.ReadU16(c.S1 + 16);
                        c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 8);
                        c.A2 = (uint)(int)(short)a.ReadU16(c.SP + 216);
                        c.V1 = c.V1 - c.V0;
                        a.WriteU32(c.SP + 248, c.V1);
                        c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 4);
                        c.V0 = c.A2 - c.V0;
                        // For each edge, the result is dz*(px-vx) minus dx*(pz-vz), and a value
                        // below -3 rejects the entry, so points slightly outside still pass. For
                        // example, edge (0,0)→(10,0) with centre (5,5) gives -50 and is rejected;
                        // centre (5,-5) gives 50 and passes.
                        Int64 @as = (Int64)(int)c.V1 * (Int64)(int)c.V0;
                        c.LO = (uint)@as;
                        c.HI = (uint)(@as >> 32);
                        c.A1 = (uint)(int)(short)a.ReadU16(c.SP + 220);
                        a.WriteU32(c.SP + 256, c.V0);
                        c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 8);
                        c.V1 = c.LO;
                        c.V0 = c.A1 - c.V0;
                        Int64 by = (Int64)(int)c.A0 * (Int64)(int)c.V0;
                        c.LO = (uint)by;
                        c.HI = (uint)(by >> 32);
                        a.WriteU32(c.SP + 264, c.V0);
                        c.A3 = c.LO;
                        c.V0 = c.V1 - c.A3;
                        c.V0 = ((int)c.V0 < -3 ? 1u : 0u);
                        if(c.V0 != 0) {
                            c.V0 = 0;
                        } else {
                            c.V0 = 0;
                            c.A0 = (uint)(int)(short)a.ReadU16(c.S1 + 28);
                            c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 12);
                            c.A0 = c.A0 - c.V0;
                            a.WriteU32(c.SP + 240, c.A0);
                            c.V1 = (uint)(int)(short)a.ReadU16(c.S1 + 32);
                            c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 16);
                            c.V1 = c.V1 - c.V0;
                            a.WriteU32(c.SP + 248, c.V1);
                            c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 12);
                            c.V0 = c.A2 - c.V0;
                            Int64 cd = (Int64)(int)c.V1 * (Int64)(int)c.V0;
                            c.LO = (uint)cd;
                            c.HI = (uint)(cd >> 32);
                            a.WriteU32(c.SP + 256, c.V0);
                            c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 16);
                            c.V1 = c.LO;
                            c.V0 = c.A1 - c.V0;
                            Int64 @do = (Int64)(int)c.A0 * (Int64)(int)c.V0;
                            c.LO = (uint)@do;
                            c.HI = (uint)(@do >> 32);
                            a.WriteU32(c.SP + 264, c.V0);
                            c.A3 = c.LO;
                            c.V0 = c.V1 - c.A3;
                            c.V0 = ((int)c.V0 < -3 ? 1u : 0u);
                            if(c.V0 != 0) {
                                c.V0 = 0;
                            } else {
                                c.V0 = 0;
                                c.A0 = (uint)(int)(short)a.ReadU16(c.S1 + 20);
                                c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 28);
                                c.A0 = c.A0 - c.V0;
                                a.WriteU32(c.SP + 240, c.A0);
                                c.V1 = (uint)(int)(short)a.ReadU16(c.S1 + 24);
                                c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 32);
                                c.V1 = c.V1 - c.V0;
                                a.WriteU32(c.SP + 248, c.V1);
                                c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 28);
                                c.V0 = c.A2 - c.V0;
                                Int64 fs = (Int64)(int)c.V1 * (Int64)(int)c.V0;
                                c.LO = (uint)fs;
                                c.HI = (uint)(fs >> 32);
                                a.WriteU32(c.SP + 256, c.V0);
                                c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 32);
                                c.V1 = c.LO;
                                c.V0 = c.A1 - c.V0;
                                Int64 @if = (Int64)(int)c.A0 * (Int64)(int)c.V0;
                                c.LO = (uint)@if;
                                c.HI = (uint)(@if >> 32);
                                a.WriteU32(c.SP + 264, c.V0);
                                c.A3 = c.LO;
                                c.V0 = c.V1 - c.A3;
                                c.V0 = ((int)c.V0 < -3 ? 1u : 0u);
                                if(c.V0 != 0) {
                                    c.V0 = 0;
                                } else {
                                    c.V0 = 0;
                                    c.A0 = (uint)(int)(short)a.ReadU16(c.S1 + 4);
                                    c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 20);
                                    c.A0 = c.A0 - c.V0;
                                    a.WriteU32(c.SP + 240, c.A0);
                                    c.V1 = (uint)(int)(short)a.ReadU16(c.S1 + 8);
                                    c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 24);
                                    c.V1 = c.V1 - c.V0;
                                    a.WriteU32(c.SP + 248, c.V1);
                                    c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 20);
                                    c.V0 = c.A2 - c.V0;
                                    Int64 @in = (Int64)(int)c.V1 * (Int64)(int)c.V0;
                                    c.LO = (uint)@in;
                                    c.HI = (uint)(@in >> 32);
                                    a.WriteU32(c.SP + 256, c.V0);
                                    c.V0 = (uint)(int)(short)a.ReadU16(c.S1 + 24);
                                    c.V1 = c.LO;
                                    c.V0 = c.A1 - c.V0;
                                    Int64 @is = (Int64)(int)c.A0 * (Int64)(int)c.V0;
                                    c.LO = (uint)@is;
                                    c.HI = (uint)(@is >> 32);
                                    a.WriteU32(c.SP + 264, c.V0);
                                    c.A3 = c.LO;
                                    c.V0 = c.V1 - c.A3;
                                    c.V0 = ((int)c.V0 < -3 ? 1u : 0u);
                                    // After the fourth edge the comparison is flipped, so V0 is 1
                                    // only when every edge passed.
                                    c.V0 = c.V0 ^ 1u;
                                }
                            }
                        }
                    }
                }
                if(c.V0 == 0) {
                    c.A0 = c.SP + 216;
                } else {
                    c.A0 = c.SP + 216;
                    // The distance is func_8004BD28 of the centre and the entry minus word +524.
                    // It must be below S2+544 and above a floor: halfword +6 of the S2+352 record
                    // plus twice the word at GP+1228, shifted into the top 16 bits. For example, 5
                    // and 2 give (5+4)<<16 = 589824. The middle word of SP+76..84 must also be
                    // below the same constant as before.
                    c.A1 = c.S1 + 4;
                    c.RA = 2147812984;
                    func_8004BD28(c, m);
                    c.A0 = a.ReadU32(c.S2 + 524);
                    c.V1 = a.ReadU32(c.S2 + 544);
                    c.A1 = c.V0 - c.A0;
                    c.V1 = ((int)c.A1 < (int)c.V1 ? 1u : 0u);
                    if(c.V1 != 0) {
                        c.V0 = a.ReadU32(c.S2 + 352);
                        c.V1 = a.ReadU32(c.GP + 1228);
                        c.V0 = (uint)(int)(short)a.ReadU16(c.V0 + 6);
                        c.V1 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = ((int)c.V0 < (int)c.A1 ? 1u : 0u);
                        if(c.V0 == 0) {
                            c.V1 = 4294901760;
                        } else {
                            c.V1 = 4294901760;
                            c.V0 = a.ReadU32(c.SP + 80);
                            c.V1 = c.V1 | 17040;
                            c.V0 = ((int)c.V0 < (int)c.V1 ? 1u : 0u);
                            if(c.V0 == 0) {
                                c.A0 = c.S5;
                                goto L5;
                            }
                            c.A0 = c.S5;
                            a.WriteU32(c.S2 + 544, c.A1);
                            c.V0 = a.ReadU32(c.SP + 76);
                            a.WriteU32(c.S2 + 548, c.V0);
                            c.V0 = a.ReadU32(c.SP + 80);
                            a.WriteU32(c.S2 + 552, c.V0);
                            c.V0 = a.ReadU32(c.SP + 84);
                            a.WriteU32(c.S2 + 500, c.S3);
                            a.WriteU32(c.S2 + 556, c.V0);
                        }
                    }
                }
                c.A0 = c.S5;
                L5:;
                // func_8004FAA8 checks the entry's own vertices. Only a nonzero result lets
                // func_8005119C fill the SP+72 block from them.
                c.S0 = c.S1 + 4;
                c.A1 = c.S0;
                c.RA = 2147813120;
                func_8004FAA8(c, m);
                if(c.V0 == 0) {
                    c.A0 = c.S0;
                    goto L8;
                }
                c.A0 = c.S0;
                c.A1 = c.SP + 72;
                c.RA = 2147813136;
                func_8005119C(c, m);
                // On success, the pointers at SP+92..104 are aimed at the 16-byte buffers at
                // SP+152..200 before func_800512B4 and func_80050A3C use the block.
                L6:;
                if(c.V0 == 0) {
                    c.S0 = c.SP + 72;
                } else {
                    c.S0 = c.SP + 72;
                    c.A0 = c.S0;
                    c.V0 = c.SP + 152;
                    a.WriteU32(c.SP + 92, c.V0);
                    c.V0 = c.SP + 168;
                    a.WriteU32(c.SP + 96, c.V0);
                    c.V0 = c.SP + 184;
                    a.WriteU32(c.SP + 100, c.V0);
                    c.V0 = c.SP + 200;
                    a.WriteU32(c.SP + 104, c.V0);
                    c.RA = 2147813184;
                    func_800512B4(c, m);
                    c.A0 = c.S7;
                    c.A1 = c.S5;
                    c.A2 = c.S0;
                    c.RA = 2147813200;
                    func_80050A3C(c, m);
                    // Result codes from func_80050A3C: 12 caches this entry and the A2 record in
                    // the A0 record and returns 12 at once; 11 sets FP and the walk continues; any
                    // other value moves on to the next entry.
                    c.V1 = c.V0;
                    c.V0 = 10;
                    if(c.V1 == c.V0) {
                        c.V0 = ((int)c.V1 < 10 ? 1u : 0u);
                    } else {
                        c.V0 = ((int)c.V1 < 10 ? 1u : 0u);
                        if(c.V0 != 0) {
                            c.V0 = 11;
                        } else {
                            c.V0 = 11;
                            if(c.V1 == c.V0) {
                                c.V0 = 12;
                            } else {
                                c.V0 = 12;
                                if(c.V1 != c.V0) {
                                    goto L8;
                                }
                                goto L7;
                            }
                            c.FP = 1;
                            goto L8;
                            L7:;
                            a.WriteU32(c.S7 + 12, c.S1);
                            a.WriteU32(c.S7 + 8, c.S3);
                            goto L9;
                        }
                    }
                }
                L8:;
                // Advances along the list, wrapping from a zero link to the head at A2+44.
                c.S1 = a.ReadU32(c.S1);
                if(c.S1 == 0) {
                    c.S1 = a.ReadU32(c.S3 + 44);
                }
                c.T8 = a.ReadU32(c.SP + 312);
            } while(c.S1 != c.T8);
        }
        // Reached after a full pass, or when no table entry exists. It returns 11 if any entry
        // reported 11; otherwise it clears the cached entry at A0+12 and returns 10.
        if(c.FP != 0) {
            c.V0 = 11;
        } else {
            c.V0 = 11;
            a.WriteU32(c.S7 + 12, 0);
            c.V0 = 10;
        }
        L9:;
        // Restores the saved registers in the reverse of the prologue; V0 still carries the result
        // code.
        c.RA = a.ReadU32(c.SP + 356);
        c.FP = a.ReadU32(c.SP + 352);
        c.S7 = a.ReadU32(c.SP + 348);
        c.S6 = a.ReadU32(c.SP + 344);
        c.S5 = a.ReadU32(c.SP + 340);
        c.S4 = a.ReadU32(c.SP + 336);
        c.S3 = a.ReadU32(c.SP + 332);
        c.S2 = a.ReadU32(c.SP + 328);
        c.S1 = a.ReadU32(c.SP + 324);
        c.S0 = a.ReadU32(c.SP + 320);
        c.SP = c.SP + 360;
        return;
    }

}
}
