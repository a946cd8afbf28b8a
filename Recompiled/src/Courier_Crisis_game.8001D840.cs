/*
 * Walks a chain of 52-byte records and, for each record close enough to draw, emits quad
 * primitives for every item on the record's item list. Records are linked by 16-bit indices: the
 * first comes from a global halfword, and each record's +48 halfword names the next. A 356-byte
 * scratch area carved from a global downward-growing pointer (base kept in S1) carries per-record
 * state between steps. Each record's position is projected with the GTE to get a depth, and that
 * depth picks among four outcomes: skip the record, swap its item list with a saved index form,
 * clone its items into freshly allocated 52-byte nodes, or draw it. Drawn items fill 40-byte slots
 * in a per-index buffer (pointer array at S3, 16-bit fill counters at S2). Each filled slot is
 * handed to func_80075E58 together with a word address in a 4100-byte block based at S4. Near
 * records may have one quad split into four.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled
{
public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Takes no register arguments: A0 and A1 are overwritten before use, and every input comes
    /// from globals, the record chain and the scratch area; nothing is returned in V0 to the
    /// caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001D840(CpuContext c, IMemory m)
    {
        // The cast requires the runtime to pass a PSMemory; any other IMemory implementation makes
        // this line throw InvalidCastException before any state is touched.
        PSMemory b = (PSMemory)m;
        // Opens a 72-byte frame. RA and S0 to S4 are saved at +48..+68 and restored from the same
        // slots before SP is given back. The callees below may therefore clobber them, while S1 to
        // S4 stay valid across every call in the loop. SP+16 is the fifth-argument slot for
        // func_800164E8, and SP+32 holds a node pointer during cloning.
        c.SP = c.SP - 72;
        b.WriteU32(c.SP + 68, c.RA);
        b.WriteU32(c.SP + 64, c.S4);
        b.WriteU32(c.SP + 60, c.S3);
        b.WriteU32(c.SP + 56, c.S2);
        b.WriteU32(c.SP + 52, c.S1);
        b.WriteU32(c.SP + 48, c.S0);
        // The word at 2148270080+5780 is a downward-growing pointer. It is lowered by 216, then
        // (from the same original value) by 356, so the net reservation is 356 bytes, and the
        // epilogue adds 356 back. With the word at X, S1 becomes X-356 and the global at
        // 2148139008+3480 becomes X-216, which is S1+140.
        c.V1 = 2148270080;
        c.V1 = c.V1 + 5780;
        c.A0 = b.ReadU32(c.V1);
        c.V0 = c.A0 - 216;
        b.WriteU32(c.V1, c.V0);
        c.At = 2148139008;
        // Other code can reach the upper part of the scratch area (S1+140 onward) through this
        // global. Later, eight halfwords at its +96..+110 are copied into each primitive as the
        // four screen-space vertex positions.
        b.WriteU32(c.At + 3480, c.V0);
        c.V0 = c.A0 - 356;
        b.WriteU32(c.V1, c.V0);
        b.WriteU32(c.SP + 24, c.V0);
        // S1 is the scratch base for the rest of the call. The offsets used are: +4 current item,
        // +8 cloned or walked node, +12 last cloned node, +16 current record, +20 stop pointer,
        // +24 and +36 outputs of func_80024384, +28 current primitive, +40 depth, +80 colour, +88
        // linked record, +92 record depth, +96 matrix flag, and +112..+138 texture and chain data.
        c.S1 = c.V0;
        // S1+4 and S1+16 are cleared so that the first stop test compares a null current record
        // against the stop pointer.
        b.WriteU32(c.A0 - 352, 0);
        b.WriteU32(c.A0 - 340, 0);
        c.V0 = 2148139008;
        // The first record index is copied into S1+138, the "next index" slot that both the loop
        // test and the loop's index-to-pointer step read.
        c.V0 = b.ReadU16(c.V0 + 5210);
        b.WriteU16(c.A0 - 218, (UInt16)(c.V0));
        c.A1 = b.ReadU16(c.A0 - 218);
        c.V0 = 2148270080;
        // S1+20 is the stop pointer. Each pass ends the walk when the current record pointer
        // (S1+16) equals it, so a stop value of 0 ends the walk on the very first pass.
        c.V0 = b.ReadU32(c.V0 + 6588);
        c.V1 = c.A1 & 65535;
        b.WriteU32(c.A0 - 336, c.V0);
        c.V0 = 65535;
        // An initial index of 0xFFFF means an empty chain: the loop body is skipped and only the
        // scratch area and frame are released.
        if (c.V1 != c.V0) {
        // S3 is the base of a word array of slot-buffer pointers, S2 the base of a halfword array
        // of fill counters, and S4 the base of 4100-byte blocks. All three are indexed by the word
        // at 2148139008+6120 and stay fixed for the whole walk.
        c.S3 = 2148139008;
        c.S3 = c.S3 + 3984;
        c.S2 = 2148139008;
        c.S2 = c.S2 + 6368;
        c.S4 = 2148204544;
        c.S4 = c.S4 - 7360;

        // Poll at loop back to here
        do
        {
        // Each pass through the record loop lets the runtime service pending interrupts before any
        // record state is read.
        RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = b.ReadU32(c.S1 + 16);
            c.V0 = b.ReadU32(c.S1 + 20);
            // The test uses the record pointer left from the previous pass, so the record equal to
            // the stop pointer is still processed and the walk stops afterwards.
            if (c.V1 == c.V0) {
        c.V0 = c.A1 >> 15;
            break;
          }
        // Index-to-pointer conversion: an index with bit 15 set yields 0. Otherwise the result is
        // the table base (the word at 2148139008+5260) plus index*52, computed as ((i*3)<<2 +
        // i)<<2. For index 5 that is 15, 60, 65, then 260 bytes.
        c.V0 = c.A1 >> 15;
            if (c.V0 != 0) {
                // Branch delay slot
        c.A0 = c.A1 & 65535;
            }
            else {
        c.A0 = c.A1 & 65535;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 5260);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
            goto L0;
          }
        c.V1 = 0;
            L0:
            if (c.V1 == 0) {
                // Branch delay slot
        b.WriteU32(c.S1 + 16, c.V1);
            break;
            }
        b.WriteU32(c.S1 + 16, c.V1);
        // Per-record reset: the record's +48 halfword becomes the next index, and S1+12 (the last
        // cloned node) and the two globals at +5288 (clone request) and +6044 (clone done) are
        // cleared. A flag therefore never carries over from one record to the next.
        c.V0 = b.ReadU32(c.S1 + 16);
        c.V1 = b.ReadU32(c.S1 + 16);
        b.WriteU32(c.S1 + 12, 0);
        c.V0 = b.ReadU16(c.V0 + 48);
        c.At = 2148139008;
        b.WriteU32(c.At + 5288, 0);
        c.At = 2148139008;
        b.WriteU32(c.At + 6044, 0);
        b.WriteU16(c.S1 + 138, (UInt16)(c.V0));
        c.V0 = b.ReadU16(c.V1 + 26);
        // The low 12 bits of the record's +26 halfword become S1+136, the word slot used when
        // inserting primitives. A value of 0 stores 0 there and skips the whole record straight to
        // the next-index test.
        c.V0 = c.V0 & 4095;
        if (c.V0 == 0) {
                // Branch delay slot
        b.WriteU16(c.S1 + 136, (UInt16)(c.V0));
        }
        else {
        b.WriteU16(c.S1 + 136, (UInt16)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 16);
        // The record's +50 halfword holds a linked record index plus one, so 0 means no link and
        // S1+88 becomes 0. For example 3 gives index 2 and a pointer of base+104, while 0x8001
        // gives 0x8000, which exceeds 32767 and also gives 0.
        c.V0 = b.ReadU16(c.V0 + 50);
        if (c.V0 == 0) {
            c.V0 = c.V0 - 1;
            }
        else {
        c.V0 = c.V0 - 1;
        c.A0 = c.V0 & 65535;
        c.V0 = 32767;
        c.V0 = (c.V0 < c.A0) ? 1u : 0u;
            if (c.V0 != 0) {
                // Branch delay slot
        c.V0 = c.A0 << 1;
            }
            else {
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 5260);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
            goto L1;
          }
        c.V1 = 0;
            L1:
        b.WriteU32(c.S1 + 88, c.V1);
            goto L2;
        }
        b.WriteU32(c.S1 + 88, 0);
            L2:
        c.V0 = b.ReadU32(c.S1 + 16);
        // S1+4 takes the head of the record's item list at +44. A null head skips projection and
        // goes to the list-restore block further down.
        c.V0 = b.ReadU32(c.V0 + 44);
        if (c.V0 == 0) {
                // Branch delay slot
        b.WriteU32(c.S1 + 4, c.V0);
        }
        else {
        b.WriteU32(c.S1 + 4, c.V0);
        c.V0 = b.ReadU32(c.S1 + 16);
        c.V1 = b.ReadU32(c.S1 + 16);
        // The record's +4, +10 and +8 halfwords are packed into S1+48..+52 as X, Y, Z. Two word
        // reads can then load GTE data registers 0 and 1, the RTPS input vector.
        c.V0 = b.ReadU16(c.V0 + 4);
        b.WriteU16(c.S1 + 48, (UInt16)(c.V0));
        c.V0 = b.ReadU16(c.V1 + 10);
        c.V1 = b.ReadU32(c.S1 + 16);
        b.WriteU16(c.S1 + 50, (UInt16)(c.V0));
        c.V0 = b.ReadU16(c.V1 + 8);
        b.WriteU16(c.S1 + 52, (UInt16)(c.V0));
        c.V0 = c.S1 + 48;
        c.T4 = c.V0;
        var uint260 = b.ReadU32(c.T4);
        Gte.Write(0, uint260);
        var uint264 = b.ReadU32(c.T4 + 4);
        Gte.Write(1, uint264);
        Gte.Rtps(12, false);
        c.V0 = c.S1 + 32;
        c.T4 = c.V0;
        // RTPS leaves its status in control register 31 (FLAG), which is stored at S1+32. The
        // screen Z from data register 19 (SZ3), shifted right by 2, becomes the depth at S1+40
        // that every threshold below compares against.
        c.T5 = Gte.ReadControl(31);
        b.WriteU32(c.T4, c.T5);
        c.V0 = c.S1 + 40;
        c.T4 = c.V0;
        c.T5 = Gte.Read(19);
        c.T5 = (UInt32)((Int32)c.T5 >> 2);
        b.WriteU32(c.T4, c.T5);
        c.V0 = b.ReadU32(c.S1 + 32);
        // IR0 (data register 8) is stored at S1+36 only when FLAG bit 31 is clear. When the
        // transform reports an error, S1+36 keeps whatever the previous record or item left there.
        if ((Int32)c.V0 < 0) {
                // Branch delay slot
        c.V0 = c.S1 + 36;
            }
        else {
        c.V0 = c.S1 + 36;
        c.T4 = c.V0;
        var uint312 = Gte.Read(8);
        b.WriteU32(c.T4, uint312);
          }
        c.V0 = b.ReadU32(c.S1 + 16);
        c.V0 = b.ReadU16(c.V0 + 2);
        c.V1 = 960;
        // Records whose +2 halfword has bits 6 to 11 equal to 960 are dropped once their depth
        // reaches 426, before any list handling.
        c.V0 = c.V0 & 4032;
        if (c.V0 == c.V1) {
        c.V0 = b.ReadU32(c.S1 + 40);
        c.V0 = ((Int32)c.V0 < 426) ? 1u : 0u;
            if (c.V0 == 0) {
                goto L21;
          }
          }
        c.V0 = b.ReadU32(c.S1 + 40);
        // S1+92 keeps the record's own depth, because S1+40 is overwritten per item later. The
        // record is treated as far when the word at 2148139008+3456 is less than depth*4: with
        // that word at 1000, a depth of 251 (1004) is far and 250 (1000) is near.
        c.A0 = b.ReadU32(c.S1 + 40);
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 3456);
        c.At = 2148139008;
        b.WriteU32(c.At + 5288, 0);
        b.WriteU32(c.S1 + 92, c.V0);
        c.V0 = c.A0 << 2;
        c.V1 = ((Int32)c.V1 < (Int32)c.V0) ? 1u : 0u;
        if (c.V1 != 0) {
                // Branch delay slot
        c.V0 = b.ReadU32(c.S1 + 4);
            // A far record that still has a non-empty item list goes straight to the next-index
            // test without drawing.
            if (c.V0 != 0) {
              goto L21;
            }
        c.V1 = b.ReadU32(c.S1 + 88);
        if (c.V1 == 0) {
              goto L21;
            }
        c.A0 = b.ReadU8(c.V1 + 33);
        c.V0 = c.A0 & 16;
        // The linked record's byte +33 bit 4 must be set for the restore to run. That bit is
        // cleared and bits 5 and 6 (mask 96) are set, then func_8002B378 is given the current
        // item-list head in A0.
        if (c.V0 == 0) {
        c.V0 = c.A0 & 239;
                goto L21;
            }
        c.V0 = c.A0 & 239;
        b.WriteU8(c.V1 + 33, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 88);
        c.V0 = b.ReadU8(c.V1 + 33);
        c.V0 = c.V0 | 96;
        b.WriteU8(c.V1 + 33, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 16);
        c.A0 = b.ReadU32(c.V0 + 44);
        c.RA = 2147605280;
        func_8002B378(c, m);
        c.A1 = b.ReadU32(c.S1 + 16);
        // The item-list head is rebuilt from the saved index at the record's +40 using the same
        // 52-byte mapping, and an index above 32767 stores a null head.
        c.A0 = b.ReadU16(c.A1 + 40);
        c.V0 = 32767;
        c.V0 = (c.V0 < c.A0) ? 1u : 0u;
            if (c.V0 == 0) {
                // Branch delay slot
        c.V0 = c.A0 << 1;
                goto L4;
            }
        c.V0 = c.A0 << 1;
        c.V1 = 0;
            goto L6;
          }
        c.V0 = b.ReadU32(c.S1 + 88);
        // Near path: the list is packed into index form only when a linked record exists, its byte
        // +33 has bit 6 set, and the depth is below 375. Otherwise control goes on to the rest of
        // the record handling at L7.
        if (c.V0 == 0) {
              goto L7;
            }
        c.V0 = b.ReadU8(c.V0 + 33);
        c.V0 = c.V0 & 64;
        if (c.V0 == 0) {
        c.V0 = ((Int32)c.A0 < 375) ? 1u : 0u;
              goto L7;
            }
        c.V0 = ((Int32)c.A0 < 375) ? 1u : 0u;
        if (c.V0 == 0) {
                // Branch delay slot
        c.V0 = 1;
              goto L7;
            }
        c.V0 = 1;
        c.A1 = b.ReadU32(c.S1 + 16);
        c.A0 = b.ReadU32(c.A1 + 44);
        c.At = 2148139008;
        // Setting the global at +5288 to 1 makes every item of this record be cloned in the item
        // loop, and the new copies become the record's item list.
        b.WriteU32(c.At + 5288, c.V0);
        if (c.A0 == 0) {
                // Branch delay slot
        c.V1 = 3303800832;
            }
        else {
        // This inverts the index*52 mapping. The low word of (pointer - base) times the constant
        // is shifted right by 2, and for an offset of 104 the low word is 8, so the stored index
        // is 2. A null head stores 0xFFFF instead.
        c.V1 = 3303800832;
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 5260);
        c.V1 = c.V1 | 20165;
        c.V0 = c.A0 - c.V0;
        Int64 product = (Int64)(Int32)(c.V0) * (Int32)(c.V1);
        c.LO = (UInt32)(product);
        c.HI = (UInt32)(product >> 32);
        c.T1 = c.LO;
        c.V0 = c.T1 >> 2;
            goto L3;
          }
        c.V0 = 65535;
            L3:
        b.WriteU16(c.A1 + 40, (UInt16)(c.V0));
        // Clearing S1+12 makes the first clone become the new list head at the record's +44 rather
        // than being appended.
        b.WriteU32(c.S1 + 12, 0);
            goto L7;
          }
        c.V1 = b.ReadU32(c.S1 + 88);
        // Reached when the record's item list is empty. It performs the same flag change,
        // func_8002B378 call and +40 to +44 restore as the far path, so a list packed earlier can
        // come back.
        if (c.V1 == 0) {
                goto L21;
            }
        c.A0 = b.ReadU8(c.V1 + 33);
        c.V0 = c.A0 & 16;
        if (c.V0 == 0) {
        c.V0 = c.A0 & 239;
                goto L21;
            }
        c.V0 = c.A0 & 239;
        b.WriteU8(c.V1 + 33, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 88);
        c.V0 = b.ReadU8(c.V1 + 33);
        c.V0 = c.V0 | 96;
        b.WriteU8(c.V1 + 33, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 16);
        c.A0 = b.ReadU32(c.V0 + 44);
        c.RA = 2147605520;
        func_8002B378(c, m);
        c.A1 = b.ReadU32(c.S1 + 16);
        c.A0 = b.ReadU16(c.A1 + 40);
        c.V0 = 32767;
        c.V0 = (c.V0 < c.A0) ? 1u : 0u;
            if (c.V0 != 0) {
                // Branch delay slot
        c.V0 = c.A0 << 1;
                goto L5;
            }
        c.V0 = c.A0 << 1;
            // Shared tail of both restore paths: index*52 plus the table base, or 0 at L5, is
            // written as the record's new item-list head, and the record is then left.
            L4:
        c.V0 = c.V0 + c.A0;
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 5260);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
            goto L6;
            L5:
        c.V1 = 0;
            L6:
        b.WriteU32(c.A1 + 44, c.V1);
            goto L21;
            L7:
        c.V0 = b.ReadU32(c.S1 + 16);
        // The record's +18 halfword, when not 0xFFFF and with bit 14 set, names an entry by its
        // low byte in the table pointed to by the word at 2148139008+3500. The table holds a count
        // at +68 and 16-byte entries from the pointer at +72.
        c.A0 = b.ReadU16(c.V0 + 18);
        c.V0 = 65535;
        c.V1 = c.A0 & 65535;
        if (c.V1 == c.V0) {
                // Branch delay slot
        c.V0 = c.A0 & 16384;
            }
        else {
        c.V0 = c.A0 & 16384;
            if (c.V0 == 0) {
                // Branch delay slot
        c.V1 = c.A0 & 255;
            }
            else {
        c.V1 = c.A0 & 255;
        c.A1 = 2148139008;
        c.A1 = b.ReadU32(c.A1 + 3500);
        c.V0 = b.ReadU32(c.A1 + 68);
        // Only an index below the count is used. Index 3, for example, addresses entry pointer +
        // 48, whose byte +7 is set to 1.
        c.V0 = (c.V1 < c.V0) ? 1u : 0u;
                if (c.V0 == 0) {
                    // Branch delay slot
        c.V1 = c.V1 << 4;
                }
                else {
        c.V1 = c.V1 << 4;
        c.V0 = b.ReadU32(c.A1 + 72);
        c.V1 = c.V1 + c.V0;
        c.V0 = 1;
        b.WriteU8(c.V1 + 7, (byte)(c.V0));
              }
            }
          }
        c.V0 = b.ReadU32(c.S1 + 4);
        if (c.V0 != 0) {
        c.V1 = b.ReadU32(c.S1 + 16);
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V1 + 34));
        // A record with items and a nonzero signed +34 halfword is handed entirely to
        // func_800164E8 and drawn no further here.
        if (c.V0 != 0) {
        c.V0 = b.ReadU32(c.S1 + 36);
        c.A0 = b.ReadU16(c.V1 + 2);
        // The fifth argument goes in SP+16 (the IR0 value from S1+36). The other arguments are the
        // top four bits of +2 in A0 (0 to 15, since the halfword was read unsigned), the record,
        // its depth and the linked record.
        b.WriteU32(c.SP + 16, c.V0);
        c.A1 = b.ReadU32(c.S1 + 16);
        c.A2 = b.ReadU32(c.S1 + 92);
        c.A3 = b.ReadU32(c.S1 + 88);
        c.A0 = (UInt32)((Int32)c.A0 >> 12);
        c.RA = 2147605752;
        func_800164E8(c, m);
        goto L21;
          }
          }
        c.A0 = b.ReadU32(c.S1 + 88);
        c.RA = 2147605772;
        // func_80021C20 is given the linked record pointer. Its V0 result is kept at S1+96, and
        // that value alone later decides whether PopMatrix runs for this record.
        func_80021C20(c, m);
        c.A0 = b.ReadU32(c.S1 + 4);
        b.WriteU32(c.S1 + 96, c.V0);
        c.V0 = b.ReadU16(c.A0 + 26);
        c.V1 = 192;
        // When the first item's +26 halfword has both bits 6 and 7 set, func_80059624 is called
        // with the word at +40 of each node in the chain starting at S1+4. The walk follows word
        // +0 until it reads 0, which leaves S1+8 at 0.
        c.V0 = c.V0 & 192;
        if (c.V0 == c.V1) {
            if (c.A0 == 0) {
                // Branch delay slot
        b.WriteU32(c.S1 + 8, c.A0);
                }
            else {
        b.WriteU32(c.S1 + 8, c.A0);

                // Poll at loop back to here
                while (true)
                {
                RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = b.ReadU32(c.S1 + 8);
        c.A0 = b.ReadU32(c.V0 + 40);
        c.RA = 2147605828;
        func_80059624(c, m);
        c.V0 = b.ReadU32(c.S1 + 8);
        c.V0 = b.ReadU32(c.V0);
        if (c.V0 == 0) {
            break;
          }
        b.WriteU32(c.S1 + 8, c.V0);
          }
        b.WriteU32(c.S1 + 8, c.V0);
              }
            }
        c.V0 = b.ReadU32(c.S1 + 4);
        if (c.V0 != 0) {

            // Poll at loop back to here
            while (true)
            {
            // Per-item loop, one pass per node of the list that starts at S1+4 and is linked
            // through word +0.
            RecompOne.Runtime.Interrupts.Poll(c, m);
        c.A0 = b.ReadU32(c.S1 + 88);
        c.A1 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU32(c.S1 + 40);
        c.A2 = c.S1 + 24;
        // S1+24 is cleared and S1+44 receives the current S1+40 before the call. On the first item
        // that is the record depth; afterwards it is the previous item's result. func_80024384
        // gets the linked record, the item, and pointers to S1+24 and S1+36, and its V0 becomes
        // the item's depth at S1+40.
        c.A3 = c.S1 + 36;
        b.WriteU32(c.S1 + 24, 0);
        b.WriteU32(c.S1 + 44, c.V0);
        c.RA = 2147605900;
        func_80024384(c, m);
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 5288);
        // Cloning happens only when the near path set the global at +5288 for this record.
        if (c.V1 == 0) {
                // Branch delay slot
        b.WriteU32(c.S1 + 40, c.V0);
                }
            else {
        b.WriteU32(c.S1 + 40, c.V0);
        c.A0 = 2148139008;
        // A node is popped from the free list whose head is the word at 2148139008+5988 and whose
        // nodes link through word +0. The count at +6312 is lowered by one, and all 52 bytes of
        // the node are zeroed through the pointer kept at SP+32.
        c.A0 = b.ReadU32(c.A0 + 5988);
        if (c.A0 != 0) {
        c.V1 = b.ReadU32(c.A0);
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6312);
        b.WriteU32(c.SP + 32, c.A0);
        c.V0 = c.V0 - 1;
        c.At = 2148139008;
        b.WriteU32(c.At + 5988, c.V1);
        c.At = 2148139008;
        b.WriteU32(c.At + 6312, c.V0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 4, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 8, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 12, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 16, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 20, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 24, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 28, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 32, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 36, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 40, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 44, 0);
        c.T1 = b.ReadU32(c.SP + 32);
        b.WriteU32(c.T1 + 48, 0);
        }
        else {
        // With an empty free list, func_8008F010 is called with a fixed address and 1, and the
        // node pointer is then taken from SP+32 as it stands.
        c.A0 = 2148466688;
        c.A0 = c.A0 - 28352;
        c.A1 = 1;
        c.RA = 2147606156;
        func_8008F010(c, m);
              }
        c.V0 = b.ReadU32(c.SP + 32);
        // A null node skips the copy, leaving S1+8 at 0, so the item is still drawn but not
        // cloned.
        if (c.V0 == 0) {
                // Branch delay slot
        b.WriteU32(c.S1 + 8, c.V0);
                }
            else {
        b.WriteU32(c.S1 + 8, c.V0);
        c.A3 = b.ReadU32(c.S1 + 8);
        c.A2 = b.ReadU32(c.S1 + 4);
        c.V0 = 1;
        c.At = 2148139008;
        // The global at +6044 records that at least one clone was made. After the list is done,
        // this changes the linked record's +33 flags at L20.
        b.WriteU32(c.At + 6044, c.V0);
        c.T0 = c.A2 + 48;

                // Poll at loop back to here
                while (true)
                {
                // Copies the item into the node 16 bytes per pass, stopping when the source
                // reaches item+48: three passes, then the single word at +48 completes the 52
                // bytes.
                RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = b.ReadU32(c.A2);
        c.V1 = b.ReadU32(c.A2 + 4);
        c.A0 = b.ReadU32(c.A2 + 8);
        c.A1 = b.ReadU32(c.A2 + 12);
        b.WriteU32(c.A3, c.V0);
        b.WriteU32(c.A3 + 4, c.V1);
        b.WriteU32(c.A3 + 8, c.A0);
        b.WriteU32(c.A3 + 12, c.A1);
        c.A2 = c.A2 + 16;
        if (c.A2 == c.T0) {
            break;
          }
        c.A3 = c.A3 + 16;
          }
        c.A3 = c.A3 + 16;
        c.V0 = b.ReadU32(c.A2);
        b.WriteU32(c.A3, c.V0);
        c.V1 = b.ReadU32(c.S1 + 12);
        // Appends the clone: after the previous clone when S1+12 is set, otherwise as the new head
        // at the record's +44. The node's link is then cleared and the node becomes S1+12, so
        // clones keep item order.
        if (c.V1 != 0) {
                // Branch delay slot
        c.V0 = b.ReadU32(c.S1 + 8);
        b.WriteU32(c.V1, c.V0);
                }
            else {
        c.V1 = b.ReadU32(c.S1 + 16);
        c.V0 = b.ReadU32(c.S1 + 8);
        b.WriteU32(c.V1 + 44, c.V0);
              }
        c.V0 = b.ReadU32(c.S1 + 8);
        b.WriteU32(c.V0, 0);
        c.A0 = b.ReadU32(c.S1 + 88);
        c.A1 = b.ReadU32(c.S1 + 4);
        c.A2 = b.ReadU32(c.S1 + 8);
        c.V0 = b.ReadU32(c.S1 + 8);
        c.A3 = 0;
        // func_80021F8C receives the linked record, the item and the clone, each offset by 4 past
        // the link word, with A3 = 0.
        c.A1 = c.A1 + 4;
        c.A2 = c.A2 + 4;
        b.WriteU32(c.S1 + 12, c.V0);
        c.RA = 2147606344;
        func_80021F8C(c, m);
              }
            }
        c.V0 = b.ReadU32(c.S1 + 40);
        // Only items with a positive depth are drawn. A negative S1+24 from func_80024384 also
        // drops the item unless its +26 halfword has bit 3 set.
        if ((Int32)c.V0 > 0) {
        c.V0 = b.ReadU32(c.S1 + 24);
        if ((Int32)c.V0 < 0) {
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU16(c.V0 + 26);
        c.V0 = c.V0 & 8;
        if (c.V0 == 0) {
                  goto L19;
                }
              }
        // The current 40-byte slot is the buffer pointer S3[g] plus the signed counter S2[g] times
        // 40, where g is the word at 2148139008+6120. With g = 1 and counter 7, that is the
        // pointer at S3+4 plus 280.
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.A1 = b.ReadU32(c.S1 + 4);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.A0 = c.V1 + c.V0;
        b.WriteU32(c.S1 + 28, c.A0);
        c.V0 = b.ReadU16(c.A1 + 26);
        c.V1 = 64;
        // Header bytes: items whose +26 bits 6 to 7 equal 64 get 5 and 40 at +3 and +7, all others
        // get 9 and 44. Which of the three layouts below runs depends on those same bits.
        c.V0 = c.V0 & 192;
        if (c.V0 != c.V1) {
                // Branch delay slot
        c.V0 = 5;
            }
        else {
        c.V0 = 5;
        b.WriteU8(c.A0 + 3, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = 40;
            goto L8;
          }
        c.V0 = 9;
        b.WriteU8(c.A0 + 3, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = 44;
            L8:
        b.WriteU8(c.V1 + 7, (byte)(c.V0));
        c.A0 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU16(c.A0 + 26);
        c.V1 = c.V0 & 192;
        if (c.V1 != 0) {
                // Branch delay slot
        c.V0 = 64;
            }
        else {
        c.V0 = 64;
        c.RA = 2147606552;
        // Items with +26 bits 6 and 7 both clear go to func_8005A20C with the item in A0, and a
        // zero result skips the item without using a slot.
        func_8005A20C(c, m);
        if (c.V0 == 0) {
                goto L19;
            }
        c.A0 = 2148139008;
        // Copies the four screen XY pairs from the S1+140 area into slot offsets +8, +16, +24 and
        // +32. This layout keeps an 8-byte stride per vertex, leaving +12, +20, +28 and +36 for
        // the texture bytes.
        c.A0 = b.ReadU32(c.A0 + 3480);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 96);
        b.WriteU16(c.V1 + 8, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 98);
        b.WriteU16(c.V1 + 10, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 100);
        b.WriteU16(c.V1 + 16, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 102);
        b.WriteU16(c.V1 + 18, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 104);
        b.WriteU16(c.V1 + 24, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 106);
        b.WriteU16(c.V1 + 26, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 108);
        b.WriteU16(c.V1 + 32, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 110);
        b.WriteU16(c.V1 + 34, (UInt16)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V1 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU16(c.V0 + 48);
        // Texture inputs from the item: S1+134 is the +48 halfword, and S1+130 and S1+132 take
        // bits 10 to 15 and bits 0 to 3 of +50. The item's +18 and +19 bytes minus one become the
        // width and height spans at S1+112 and S1+116; a width of 32 gives 31.
        b.WriteU16(c.S1 + 134, (UInt16)(c.V0));
        c.V0 = b.ReadU16(c.V1 + 50);
        c.V1 = b.ReadU32(c.S1 + 4);
        c.V0 = c.V0 & 64512;
        c.V0 = c.V0 >> 4;
        b.WriteU16(c.S1 + 130, (UInt16)(c.V0));
        c.V0 = b.ReadU16(c.V1 + 50);
        c.V0 = c.V0 & 15;
        c.V0 = c.V0 << 5;
        b.WriteU16(c.S1 + 132, (UInt16)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.A0 = b.ReadU32(c.S1 + 4);
        c.V1 = b.ReadU16(c.S1 + 132);
        c.V0 = b.ReadU8(c.V0 + 18);
        c.A2 = b.ReadU16(c.S1 + 134);
        c.V0 = c.V0 - 1;
        b.WriteU32(c.S1 + 112, c.V0);
        c.V0 = b.ReadU8(c.A0 + 19);
        c.A0 = c.A2 << 16;
        b.WriteU32(c.S1 + 124, c.V1);
        c.V1 = (UInt32)((Int32)c.A0 >> 16);
        c.V0 = c.V0 - 1;
        b.WriteU32(c.S1 + 116, c.V0);
        c.V0 = UInt32.MaxValue;
        // A +48 halfword of 0xFFFF means no explicit value, so a slot number is derived from +50
        // below. Any other value is repacked directly at the else branch.
        if (c.V1 != c.V0) {
                // Branch delay slot
        c.V1 = 1152;
              }
        else {
        c.V1 = 1152;
        c.V0 = b.ReadU32(c.S1 + 4);
        c.A0 = b.ReadU16(c.V0 + 50);
        c.V1 = c.A0 & 65535;
        c.V0 = c.V1 >> 8;
        // When the high byte is 32 or more and the low nibble is 7 or more, the slot number is
        // (+50 >> 7) - 64 + (nibble - 7)*64 in 16-bit arithmetic. For 0x2109 that is 66 - 64 + 128
        // = 130.
        c.V0 = (c.V0 < 32) ? 1u : 0u;
                if (c.V0 != 0) {
                    // Branch delay slot
        c.A0 = c.A0 & 15;
                }
            else {
        c.A0 = c.A0 & 15;
        c.V0 = (c.A0 < 7) ? 1u : 0u;
                    if (c.V0 != 0) {
                        // Branch delay slot
        c.V1 = c.V1 >> 7;
                    }
                else {
        c.V1 = c.V1 >> 7;
        c.V0 = 65472;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.A0 - 7;
        c.V0 = c.V0 << 6;
            goto L9;
                  }
                }
        c.V0 = b.ReadU32(c.S1 + 4);
        c.A1 = b.ReadU16(c.V0 + 50);
        c.A0 = c.A1 >> 8;
        // Otherwise a high byte below 24 gives (high - 20) + low byte*4, and 24 or more gives
        // (high + 32) + low byte*32. For 0x1005: 16 - 20 + 20 = 16.
        c.V0 = (c.A0 < 24) ? 1u : 0u;
                if (c.V0 == 0) {
                    // Branch delay slot
        c.V1 = 65516;
                }
            else {
        c.V1 = 65516;
        c.V1 = c.A0 + c.V1;
        c.V0 = c.A1 & 255;
        c.V0 = c.V0 << 2;
            goto L9;
                  }
        c.V1 = c.A0 + 32;
        c.V0 = c.A1 & 255;
        c.V0 = c.V0 << 5;
            L9:
        c.V0 = c.V1 + c.V0;
        c.A0 = b.ReadU32(c.S1 + 28);
        // S1+128 keeps the derived number n, and slot +14 gets ((n & 1016) << 3) + 11776, ORed
        // with (n & 7) | 24. For n = 130: 1024 + 11776 = 12800, and 2 | 24 = 26, giving 12826.
        c.V1 = c.V0 & 1016;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + 11776;
        b.WriteU16(c.S1 + 128, (UInt16)(c.V0));
        c.V0 = c.V0 & 7;
        c.V0 = c.V0 | 24;
        c.V1 = c.V1 | c.V0;
        b.WriteU16(c.A0 + 14, (UInt16)(c.V1));
        c.A0 = b.ReadU16(c.S1 + 132);
        c.V0 = b.ReadU16(c.S1 + 130);
        c.A1 = b.ReadU32(c.S1 + 28);
        // Slot +22 is built from S1+130 bits 6 to 9 as bits 0 to 3, S1+132 bit 8 moved to bit 4,
        // and S1+132 bit 9 moved to bit 11.
        c.V1 = c.A0 & 256;
        c.V1 = c.V1 >> 4;
        c.V0 = c.V0 & 1023;
        c.V0 = c.V0 >> 6;
        c.V1 = c.V1 | c.V0;
        c.A0 = c.A0 & 512;
        c.A0 = c.A0 << 2;
        c.V1 = c.V1 | c.A0;
        b.WriteU16(c.A1 + 22, (UInt16)(c.V1));
        c.V0 = b.ReadU32(c.S1 + 4);
        // The U base at S1+120 is bits 7 to 9 of +50 times 32 in this branch, so a field value of
        // 3 gives 96.
        c.V0 = b.ReadU16(c.V0 + 50);
        c.V0 = c.V0 & 896;
        c.V0 = c.V0 >> 2;
            goto L11;
          }
        c.V0 = b.ReadU32(c.S1 + 16);
        c.V0 = b.ReadU16(c.V0 + 2);
        c.V0 = c.V0 & 3968;
        // For records whose +2 bits 7 to 11 equal 1152, the packed source is the linked record's
        // +36 halfword instead of the item's +48.
        if (c.V0 != c.V1) {
                // Branch delay slot
        c.V0 = (UInt32)((Int32)c.A0 >> 25);
            }
        else {
        c.V0 = (UInt32)((Int32)c.A0 >> 25);
        c.V0 = b.ReadU32(c.S1 + 88);
        c.V1 = b.ReadU16(c.V0 + 36);
        c.A1 = b.ReadU32(c.S1 + 28);
        // Packs a 16-bit value as (511 - bits 9 to 13) << 6, ORed with ((bit 8 + bits 6 to 7 +
        // 512) >> 4) & 63. For 0x0340 that is 510 << 6 = 32640, ORed with 832 >> 4 = 52, giving
        // 32692.
        c.A0 = 511;
        c.V0 = c.V1 >> 9;
        c.V0 = c.V0 & 31;
        c.A0 = c.A0 - c.V0;
        c.A0 = c.A0 << 6;
        c.V0 = c.V1 & 256;
        c.V1 = c.V1 & 192;
        c.V1 = c.V1 + 512;
        c.V0 = c.V0 + c.V1;
        c.V0 = (UInt32)((Int32)c.V0 >> 4);
        c.V0 = c.V0 & 63;
        c.A0 = c.A0 | c.V0;
            goto L10;
          }
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 & 31;
        c.A0 = 511;
        c.A0 = c.A0 - c.V0;
        c.A0 = c.A0 << 6;
        c.V1 = c.A2 & 256;
        c.V0 = c.A2 & 192;
        c.V0 = c.V0 + 512;
        c.V1 = c.V1 + c.V0;
        c.V1 = (UInt32)((Int32)c.V1 >> 4);
        c.V1 = c.V1 & 63;
        c.A0 = c.A0 | c.V1;
            L10:
        b.WriteU16(c.A1 + 14, (UInt16)(c.A0));
        c.A0 = b.ReadU16(c.S1 + 132);
        c.V0 = b.ReadU16(c.S1 + 130);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V1 = c.A0 & 256;
        c.V1 = c.V1 >> 4;
        c.V0 = c.V0 & 1023;
        c.V0 = c.V0 >> 6;
        // Same +22 packing as the other branch plus bit 7, and here the U base is the +50 field
        // times 16 rather than 32.
        c.V0 = c.V0 | 128;
        c.V1 = c.V1 | c.V0;
        c.A0 = c.A0 & 512;
        c.A0 = c.A0 << 2;
        c.V1 = c.V1 | c.A0;
        b.WriteU16(c.A1 + 22, (UInt16)(c.V1));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU16(c.V0 + 50);
        c.V0 = c.V0 & 896;
        c.V0 = c.V0 >> 3;
            L11:
        b.WriteU32(c.S1 + 120, c.V0);
        c.T1 = 2148139008;
        c.T1 = c.T1 + 3460;
        c.T4 = c.T1;
        var uint1324 = b.ReadU32(c.T4);
        // DPCS depth-cues the colour word at 2148139008+3460, placed in RGBC (data register 6), by
        // IR0 (data register 8, the item's S1+36). The result from RGB2 (data register 22) is
        // stored at S1+80..+83.
        Gte.Write(6, uint1324);
        c.T1 = b.ReadU32(c.S1 + 36);
        c.T4 = c.T1;
        Gte.Write(8, c.T4);
        Gte.Dpcs(12, false);
        c.V0 = c.S1 + 80;
        c.T4 = c.V0;
        var uint1328 = Gte.Read(22);
        b.WriteU32(c.T4, uint1328);
        c.V0 = b.ReadU32(c.S1 + 16);
        c.V0 = b.ReadU8(c.V0 + 27);
        c.V0 = c.V0 & 16;
        // When bit 4 of the record's +27 byte is set, each colour channel is halved before being
        // written to +4..+6; 200 becomes 100.
        if (c.V0 != 0) {
        c.V0 = b.ReadU8(c.S1 + 80);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 >> 1;
        b.WriteU8(c.V1 + 4, (byte)(c.V0));
        c.V0 = b.ReadU8(c.S1 + 81);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 >> 1;
        b.WriteU8(c.V1 + 5, (byte)(c.V0));
        c.V0 = b.ReadU8(c.S1 + 82);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 >> 1;
            }
        else {
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.S1 + 80);
        b.WriteU8(c.V1 + 4, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.S1 + 81);
        b.WriteU8(c.V1 + 5, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.S1 + 82);
          }
        b.WriteU8(c.V1 + 6, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.V1 + 7);
        // Bits 0 and 1 of header byte +7 are cleared, so the code is 40 or 44 with both low bits
        // zero.
        c.V0 = c.V0 & 254;
        b.WriteU8(c.V1 + 7, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.V1 + 7);
        c.V0 = c.V0 & 253;
        b.WriteU8(c.V1 + 7, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU16(c.V0 + 26);
        // Bits 4 and 5 of the item's +26 halfword choose the texture orientation: 0 keeps it as
        // is, 16 mirrors U, 32 mirrors V, and 48 mirrors both.
        c.V1 = c.V0 & 48;
        c.V0 = 16;
        if (c.V1 == c.V0) {
        c.V0 = ((Int32)c.V1 < 17) ? 1u : 0u;
                    }
                else {
        c.V0 = ((Int32)c.V1 < 17) ? 1u : 0u;
            if (c.V0 != 0) {
                if (c.V1 != 0) {
                goto L16;
              }
            }
            else {
        c.V0 = 32;
                if (c.V1 == c.V0) {
        c.V0 = 48;
                    goto L13;
                }
        c.V0 = 48;
        if (c.V1 != c.V0) {
            goto L16;
                }
                goto L14;
              }
        // Orientation 0: corners (U,V), (U+W,V), (U,V+H), (U+W,V+H) go to +12/+13, +20/+21,
        // +28/+29, +36/+37. W and H are the stored spans, i.e. size minus one.
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 120);
        b.WriteU8(c.V1 + 12, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 124);
        b.WriteU8(c.V1 + 13, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 120);
        c.V1 = b.ReadU32(c.S1 + 112);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 20, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 124);
        b.WriteU8(c.V1 + 21, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 120);
        b.WriteU8(c.V1 + 28, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 124);
        c.V1 = b.ReadU32(c.S1 + 116);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 29, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 120);
        c.V1 = b.ReadU32(c.S1 + 112);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 36, (byte)(c.V0));
            goto L12;
          }
        // Orientation 16: the same corners with U swapped, so the first and third vertices take
        // U+W and the second and fourth take U.
        c.V0 = b.ReadU32(c.S1 + 120);
        c.V1 = b.ReadU32(c.S1 + 112);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 12, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 124);
        b.WriteU8(c.V1 + 13, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 120);
        b.WriteU8(c.V1 + 20, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 124);
        b.WriteU8(c.V1 + 21, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 120);
        c.V1 = b.ReadU32(c.S1 + 112);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 28, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 124);
        c.V1 = b.ReadU32(c.S1 + 116);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 29, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 120);
        b.WriteU8(c.V1 + 36, (byte)(c.V0));
            L12:
        c.V0 = b.ReadU32(c.S1 + 124);
        c.V1 = b.ReadU32(c.S1 + 116);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 37, (byte)(c.V0));
            goto L16;
            L13:
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 120);
        b.WriteU8(c.V1 + 12, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 124);
        c.V1 = b.ReadU32(c.S1 + 116);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 13, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 120);
        c.V1 = b.ReadU32(c.S1 + 112);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 20, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 124);
        c.V1 = b.ReadU32(c.S1 + 116);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 21, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 120);
        b.WriteU8(c.V1 + 28, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 124);
        b.WriteU8(c.V1 + 29, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 120);
        c.V1 = b.ReadU32(c.S1 + 112);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 36, (byte)(c.V0));
        goto L15;
            L14:
        c.V0 = b.ReadU32(c.S1 + 120);
        c.V1 = b.ReadU32(c.S1 + 112);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 12, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 124);
        c.V1 = b.ReadU32(c.S1 + 116);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 13, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 120);
        b.WriteU8(c.V1 + 20, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 124);
        c.V1 = b.ReadU32(c.S1 + 116);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 21, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 120);
        c.V1 = b.ReadU32(c.S1 + 112);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        b.WriteU8(c.A0 + 28, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 124);
        b.WriteU8(c.V1 + 29, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 120);
        b.WriteU8(c.V1 + 36, (byte)(c.V0));
            L15:
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU32(c.S1 + 124);
        b.WriteU8(c.V1 + 37, (byte)(c.V0));
            L16:
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 3456);
        // The split threshold is the word at 2148139008+3456 divided by 32, rounded toward zero
        // (31 is added first when it is negative). With 3200, records with a depth below 100 get
        // the quad split into four slots.
        if ((Int32)c.V1 < 0) {
        c.V1 = c.V1 + 31;
            }
        c.V0 = b.ReadU32(c.S1 + 92);
        c.V1 = (UInt32)((Int32)c.V1 >> 5);
        c.V0 = ((Int32)c.V0 < (Int32)c.V1) ? 1u : 0u;
        if (c.V0 == 0) {
              goto L17;
            }
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.A3 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        // A2, A0 and A1 point to the three slots after the current one (+40, +80 and +120), which
        // must be free in the buffer since the counter is later raised by four.
        c.T0 = c.A3 + 40;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.A1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V1 = c.V0 + 40;
        c.A2 = c.A1 + c.V1;
        c.V1 = c.V0 + 80;
        c.A0 = c.A1 + c.V1;
        c.V0 = c.V0 + 120;
        c.A1 = c.A1 + c.V0;

        // Poll at loop back to here
        while (true)
        {
        // Copies the 40-byte slot into all three following slots 8 bytes per pass: five passes
        // until A3 reaches the slot's +40.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = b.ReadU32(c.A3);
        c.V1 = b.ReadU32(c.A3 + 4);
        b.WriteU32(c.A2, c.V0);
        b.WriteU32(c.A0, c.V0);
        b.WriteU32(c.A1, c.V0);
        b.WriteU32(c.A2 + 4, c.V1);
        b.WriteU32(c.A0 + 4, c.V1);
        b.WriteU32(c.A1 + 4, c.V1);
        c.A3 = c.A3 + 8;
        c.V0 = (c.A3 < c.T0) ? 1u : 0u;
        if (c.V0 == 0) {
                // Branch delay slot
        c.A2 = c.A2 + 8;
            break;
          }
        c.A2 = c.A2 + 8;
        c.A0 = c.A0 + 8;
        c.A1 = c.A1 + 8;
          }
        c.A2 = 2148139008;
        c.A2 = b.ReadU32(c.A2 + 6120);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.T0 = c.A2 << 2;
        c.A2 = c.A2 << 1;
        c.A2 = c.A2 + c.S2;
        c.A1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.T0 = c.T0 + c.S3;
        c.A3 = b.ReadU32(c.T0);
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V1 + 16));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.V1 + 32));
        c.A0 = c.A1 << 2;
        c.A0 = c.A0 + c.A1;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.A3;
        // Edge midpoints use signed halving rounded toward zero: adding the sign bit before the
        // arithmetic shift turns a sum of -3 into -2, then -1, and a sum of 5 gives 2.
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (UInt32)((Int32)c.V0 >> 1);
        // The midpoint of vertices 2 and 4 becomes vertex 4 of the second slot and vertex 2 of the
        // fourth slot (written at +136/+138 from its copy).
        b.WriteU16(c.A0 + 72, (UInt16)(c.V0));
        c.A1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.A3 = b.ReadU32(c.T0);
        c.A0 = c.A1 << 2;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V1 + 18));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.V1 + 34));
        c.A0 = c.A0 + c.A1;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.A3;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (UInt32)((Int32)c.V0 >> 1);
        b.WriteU16(c.A0 + 74, (UInt16)(c.V0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V1 = b.ReadU16(c.V0 + 72);
        b.WriteU16(c.V0 + 136, (UInt16)(c.V1));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V1 = b.ReadU16(c.V0 + 74);
        b.WriteU16(c.V0 + 138, (UInt16)(c.V1));
        c.A1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.A3 = b.ReadU32(c.T0);
        c.A0 = c.A1 << 2;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V1 + 32));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.V1 + 24));
        c.A0 = c.A0 + c.A1;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.A3;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (UInt32)((Int32)c.V0 >> 1);
        // The midpoint of vertices 4 and 3 becomes vertex 4 of the third slot and vertex 3 of the
        // fourth slot.
        b.WriteU16(c.A0 + 112, (UInt16)(c.V0));
        c.A1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.A3 = b.ReadU32(c.T0);
        c.A0 = c.A1 << 2;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V1 + 34));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.V1 + 26));
        c.A0 = c.A0 + c.A1;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.A3;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (UInt32)((Int32)c.V0 >> 1);
        b.WriteU16(c.A0 + 114, (UInt16)(c.V0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V1 = b.ReadU16(c.V0 + 112);
        b.WriteU16(c.V0 + 144, (UInt16)(c.V1));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V1 = b.ReadU16(c.V0 + 114);
        b.WriteU16(c.V0 + 146, (UInt16)(c.V1));
        c.A1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.A3 = b.ReadU32(c.T0);
        c.A0 = c.A1 << 2;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V1 + 8));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.V1 + 16));
        c.A0 = c.A0 + c.A1;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.A3;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (UInt32)((Int32)c.V0 >> 1);
        // The midpoint of vertices 1 and 2 becomes vertex 1 of the second slot and replaces vertex
        // 2 of the original. The midpoint of vertices 1 and 3 then becomes vertex 1 of the third
        // slot and replaces vertex 3, so the original shrinks to the first quarter.
        b.WriteU16(c.A0 + 48, (UInt16)(c.V0));
        c.A1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.A3 = b.ReadU32(c.T0);
        c.A0 = c.A1 << 2;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V1 + 10));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.V1 + 18));
        c.A0 = c.A0 + c.A1;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.A3;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (UInt32)((Int32)c.V0 >> 1);
        b.WriteU16(c.A0 + 50, (UInt16)(c.V0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A1 = b.ReadU32(c.S1 + 28);
        c.A0 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = b.ReadU16(c.V0 + 48);
        b.WriteU16(c.A1 + 16, (UInt16)(c.V0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A1 = b.ReadU32(c.S1 + 28);
        c.A0 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = b.ReadU16(c.V0 + 50);
        b.WriteU16(c.A1 + 18, (UInt16)(c.V0));
        c.A1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.A3 = b.ReadU32(c.T0);
        c.A0 = c.A1 << 2;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V1 + 8));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.V1 + 24));
        c.A0 = c.A0 + c.A1;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.A3;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (UInt32)((Int32)c.V0 >> 1);
        b.WriteU16(c.A0 + 88, (UInt16)(c.V0));
        c.A1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.A3 = b.ReadU32(c.T0);
        c.A0 = c.A1 << 2;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V1 + 10));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.V1 + 26));
        c.A0 = c.A0 + c.A1;
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 + c.A3;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (UInt32)((Int32)c.V0 >> 1);
        b.WriteU16(c.A0 + 90, (UInt16)(c.V0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A1 = b.ReadU32(c.S1 + 28);
        c.A0 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = b.ReadU16(c.V0 + 88);
        b.WriteU16(c.A1 + 24, (UInt16)(c.V0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A1 = b.ReadU32(c.S1 + 28);
        c.A0 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = b.ReadU16(c.V0 + 90);
        b.WriteU16(c.A1 + 26, (UInt16)(c.V0));
        c.A3 = b.ReadU32(c.S1 + 28);
        c.A0 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A1 = b.ReadU32(c.T0);
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A3 + 24));
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        // The shared centre is the average of two midpoints already written: X from the new vertex
        // 3 and the fourth slot's vertex 2, Y from the new vertex 2 and that same vertex.
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V0 + 136));
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 >> 31;
        c.V1 = c.V1 + c.V0;
        c.V1 = (UInt32)((Int32)c.V1 >> 1);
        b.WriteU16(c.A3 + 32, (UInt16)(c.V1));
        c.A3 = b.ReadU32(c.S1 + 28);
        c.A0 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A1 = b.ReadU32(c.T0);
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A3 + 18));
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V0 + 146));
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 >> 31;
        c.V1 = c.V1 + c.V0;
        c.V1 = (UInt32)((Int32)c.V1 >> 1);
        b.WriteU16(c.A3 + 34, (UInt16)(c.V1));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.S1 + 28);
        c.A1 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.A0 = b.ReadU16(c.A0 + 32);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        // The centre is copied as vertex 3 of the second slot, vertex 2 of the third and vertex 1
        // of the fourth, so all four quarters meet there.
        b.WriteU16(c.V0 + 64, (UInt16)(c.A0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.S1 + 28);
        c.A1 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.A0 = b.ReadU16(c.A0 + 34);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        b.WriteU16(c.V0 + 66, (UInt16)(c.A0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.S1 + 28);
        c.A1 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.A0 = b.ReadU16(c.A0 + 32);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        b.WriteU16(c.V0 + 96, (UInt16)(c.A0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.S1 + 28);
        c.A1 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.A0 = b.ReadU16(c.A0 + 34);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        b.WriteU16(c.V0 + 98, (UInt16)(c.A0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.S1 + 28);
        c.A1 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.A0 = b.ReadU16(c.A0 + 32);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        b.WriteU16(c.V0 + 128, (UInt16)(c.A0));
        c.V1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.S1 + 28);
        c.A1 = b.ReadU32(c.T0);
        c.V0 = c.V1 << 2;
        c.A0 = b.ReadU16(c.A0 + 34);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A1;
        b.WriteU16(c.V0 + 130, (UInt16)(c.A0));
        c.A1 = (UInt32)((Int16)b.ReadU16(c.A2));
        c.A0 = b.ReadU32(c.S1 + 28);
        c.A2 = b.ReadU32(c.T0);
        c.V0 = c.A1 << 2;
        c.V1 = b.ReadU8(c.A0 + 20);
        c.A0 = b.ReadU8(c.A0 + 36);
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 + c.A0;
        c.V1 = (UInt32)((Int32)c.V1 >> 1);
        // UV bytes follow the same pattern as the positions: midpoints of the corner pairs go to
        // the matching corners of the copies and the original, and the centre UV is then built
        // from two of those midpoints.
        b.WriteU8(c.V0 + 76, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A1 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A0 + 21);
        c.A0 = b.ReadU8(c.A0 + 37);
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 + c.A0;
        c.V1 = (UInt32)((Int32)c.V1 >> 1);
        b.WriteU8(c.V0 + 77, (byte)(c.V1));
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = b.ReadU8(c.V0 + 76);
        b.WriteU8(c.V0 + 140, (byte)(c.V1));
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = b.ReadU8(c.V0 + 77);
        b.WriteU8(c.V0 + 141, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A1 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A0 + 36);
        c.A0 = b.ReadU8(c.A0 + 28);
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 + c.A0;
        c.V1 = (UInt32)((Int32)c.V1 >> 1);
        b.WriteU8(c.V0 + 116, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A1 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A0 + 37);
        c.A0 = b.ReadU8(c.A0 + 29);
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 + c.A0;
        c.V1 = (UInt32)((Int32)c.V1 >> 1);
        b.WriteU8(c.V0 + 117, (byte)(c.V1));
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = b.ReadU8(c.V0 + 116);
        b.WriteU8(c.V0 + 148, (byte)(c.V1));
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = b.ReadU8(c.V0 + 117);
        b.WriteU8(c.V0 + 149, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A1 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A0 + 12);
        c.A0 = b.ReadU8(c.A0 + 20);
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 + c.A0;
        c.V1 = (UInt32)((Int32)c.V1 >> 1);
        b.WriteU8(c.V0 + 52, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A1 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A0 + 13);
        c.A0 = b.ReadU8(c.A0 + 21);
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 + c.A0;
        c.V1 = (UInt32)((Int32)c.V1 >> 1);
        b.WriteU8(c.V0 + 53, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A1 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A0 + 12);
        c.A0 = b.ReadU8(c.A0 + 28);
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 + c.A0;
        c.V1 = (UInt32)((Int32)c.V1 >> 1);
        b.WriteU8(c.V0 + 92, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A1 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A0 + 13);
        c.A0 = b.ReadU8(c.A0 + 29);
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 + c.A0;
        c.V1 = (UInt32)((Int32)c.V1 >> 1);
        b.WriteU8(c.V0 + 93, (byte)(c.V1));
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = b.ReadU8(c.V0 + 52);
        b.WriteU8(c.A1 + 20, (byte)(c.V0));
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = b.ReadU8(c.V0 + 53);
        b.WriteU8(c.A1 + 21, (byte)(c.V0));
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = b.ReadU8(c.V0 + 92);
        b.WriteU8(c.A1 + 28, (byte)(c.V0));
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = b.ReadU8(c.V0 + 93);
        b.WriteU8(c.A1 + 29, (byte)(c.V0));
        c.A2 = b.ReadU32(c.S1 + 28);
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.A1 = b.ReadU8(c.A2 + 28);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = b.ReadU8(c.V0 + 140);
        c.A1 = c.A1 + c.V0;
        c.A1 = (UInt32)((Int32)c.A1 >> 1);
        b.WriteU8(c.A2 + 36, (byte)(c.A1));
        c.A2 = b.ReadU32(c.S1 + 28);
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.A1 = b.ReadU8(c.A2 + 21);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S3;
        c.V1 = b.ReadU32(c.V1);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = b.ReadU8(c.V0 + 149);
        c.A1 = c.A1 + c.V0;
        c.A1 = (UInt32)((Int32)c.A1 >> 1);
        b.WriteU8(c.A2 + 37, (byte)(c.A1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A1 + 36);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        // The centre UV is copied into the matching corner of each of the three other slots,
        // mirroring the placement of the centre position.
        b.WriteU8(c.V0 + 68, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A1 + 37);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        b.WriteU8(c.V0 + 69, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A1 + 36);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        b.WriteU8(c.V0 + 100, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A1 + 37);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        b.WriteU8(c.V0 + 101, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A1 + 36);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        b.WriteU8(c.V0 + 132, (byte)(c.V1));
        c.V0 = 2148139008;
        c.V0 = b.ReadU32(c.V0 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V1 = c.V0 << 2;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.S2;
        c.A0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.V1 = c.V1 + c.S3;
        c.A2 = b.ReadU32(c.V1);
        c.V1 = b.ReadU8(c.A1 + 37);
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.A2;
        b.WriteU8(c.V0 + 133, (byte)(c.V1));
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.S1 + 136);
        // The insert address is S4 + g*4100 + slot*4, from (g << 10) + g shifted by 2. With g = 1
        // and slot 10 that is S4 + 4140. The first slot goes to func_80075E58 with that address in
        // A0 and the slot in A1.
        c.A0 = c.V1 << 10;
        c.A0 = c.A0 + c.V1;
        c.A0 = c.A0 << 2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S4;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147611068;
        func_80075E58(c, m);
        // The other three slots are inserted at the same address, in slot order, each call
        // recomputing g and the slot pointer from memory.
        c.A2 = 2148139008;
        c.A2 = b.ReadU32(c.A2 + 6120);
        c.V1 = b.ReadU16(c.S1 + 136);
        c.A0 = c.A2 << 10;
        c.A0 = c.A0 + c.A2;
        c.A0 = c.A0 << 2;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S4;
        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.S2;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.A0 = c.A0 + c.V1;
        c.A2 = c.A2 << 2;
        c.A2 = c.A2 + c.S3;
        c.V1 = b.ReadU32(c.A2);
        c.A1 = c.V0 << 2;
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 3;
        c.A1 = c.A1 + 40;
        c.A1 = c.V1 + c.A1;
        c.RA = 2147611152;
        func_80075E58(c, m);
        c.A2 = 2148139008;
        c.A2 = b.ReadU32(c.A2 + 6120);
        c.V1 = b.ReadU16(c.S1 + 136);
        c.A0 = c.A2 << 10;
        c.A0 = c.A0 + c.A2;
        c.A0 = c.A0 << 2;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S4;
        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.S2;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.A0 = c.A0 + c.V1;
        c.A2 = c.A2 << 2;
        c.A2 = c.A2 + c.S3;
        c.V1 = b.ReadU32(c.A2);
        c.A1 = c.V0 << 2;
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 3;
        c.A1 = c.A1 + 80;
        c.A1 = c.V1 + c.A1;
        c.RA = 2147611236;
        func_80075E58(c, m);
        c.A2 = 2148139008;
        c.A2 = b.ReadU32(c.A2 + 6120);
        c.V1 = b.ReadU16(c.S1 + 136);
        c.A0 = c.A2 << 10;
        c.A0 = c.A0 + c.A2;
        c.A0 = c.A0 << 2;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S4;
        c.V0 = c.A2 << 1;
        c.V0 = c.V0 + c.S2;
        c.V0 = (UInt32)((Int16)b.ReadU16(c.V0));
        c.A0 = c.A0 + c.V1;
        c.A2 = c.A2 << 2;
        c.A2 = c.A2 + c.S3;
        c.V1 = b.ReadU32(c.A2);
        c.A1 = c.V0 << 2;
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 3;
        c.A1 = c.A1 + 120;
        c.A1 = c.V1 + c.A1;
        c.RA = 2147611320;
        func_80075E58(c, m);
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 + c.S2;
        // The counter is raised by 3 here and by 1 at L18, accounting for the four slots just
        // filled.
        c.V0 = b.ReadU16(c.V1);
        c.V0 = c.V0 + 3;
        b.WriteU16(c.V1, (UInt16)(c.V0));
            goto L18;
          }
        // Items with +26 bits 6 to 7 other than 0 arrive here. Value 64 builds a flat-coloured
        // slot, and 128 or 192 fall through to a textured slot below.
        if (c.V1 != c.V0) {
                // Branch delay slot
        c.V0 = 9;
              }
            else {
        c.V0 = 9;
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = 5;
        b.WriteU8(c.V1 + 3, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = 40;
        b.WriteU8(c.V1 + 7, (byte)(c.V0));
        c.A0 = 2148139008;
        c.A0 = b.ReadU32(c.A0 + 3480);
        c.V1 = b.ReadU32(c.S1 + 28);
        // This layout packs the four XY pairs contiguously at +8..+22 with a 4-byte stride, unlike
        // the textured layout.
        c.V0 = b.ReadU16(c.A0 + 96);
        b.WriteU16(c.V1 + 8, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 98);
        b.WriteU16(c.V1 + 10, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 100);
        b.WriteU16(c.V1 + 12, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 102);
        b.WriteU16(c.V1 + 14, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 104);
        b.WriteU16(c.V1 + 16, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 106);
        b.WriteU16(c.V1 + 18, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 108);
        b.WriteU16(c.V1 + 20, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 110);
        b.WriteU16(c.V1 + 22, (UInt16)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU8(c.V0 + 48);
        c.V1 = b.ReadU32(c.S1 + 4);
        // The item's +48 halfword is read as three 5-bit fields, each scaled to 8 bits: bits 0 to
        // 4 go to S1+86, bits 5 to 9 to S1+85 and bits 10 to 14 to S1+84. For 0x7FFF each byte
        // becomes 248.
        c.V0 = c.V0 & 31;
        c.V0 = c.V0 << 3;
        b.WriteU8(c.S1 + 86, (byte)(c.V0));
        c.V0 = b.ReadU16(c.V1 + 48);
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 & 248;
        b.WriteU8(c.S1 + 85, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.S0 = c.S1 + 84;
        c.V0 = b.ReadU16(c.V0 + 48);
        c.A0 = b.ReadU32(c.S1 + 4);
        c.A1 = b.ReadU32(c.S1 + 16);
        c.A2 = c.S0;
        c.V0 = c.V0 >> 7;
        c.V0 = c.V0 & 248;
        b.WriteU8(c.S1 + 84, (byte)(c.V0));
        c.RA = 2147611616;
        // func_80025D78 gets the item, the record and the colour bytes at S1+84. DpqColor then
        // depth-cues them with the IR0 word from S1+36 into S1+80, which feeds the same halving
        // rule as the textured path.
        func_80025D78(c, m);
        c.A1 = b.ReadU32(c.S1 + 36);
        c.A0 = c.S0;
        c.A2 = c.S1 + 80;
        c.RA = 2147611632;
        DpqColor(c, m);
        c.V0 = b.ReadU32(c.S1 + 16);
        c.V0 = b.ReadU8(c.V0 + 27);
        c.V0 = c.V0 & 16;
        if (c.V0 != 0) {
        c.V0 = b.ReadU8(c.S1 + 80);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 >> 1;
        b.WriteU8(c.V1 + 4, (byte)(c.V0));
        c.V0 = b.ReadU8(c.S1 + 81);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 >> 1;
        b.WriteU8(c.V1 + 5, (byte)(c.V0));
        c.V0 = b.ReadU8(c.S1 + 82);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 >> 1;
            }
        else {
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.S1 + 80);
        b.WriteU8(c.V1 + 4, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.S1 + 81);
        b.WriteU8(c.V1 + 5, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.S1 + 82);
          }
        b.WriteU8(c.V1 + 6, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.V1 + 7);
        // Only bit 1 of +7 is cleared in this layout; bit 0 keeps whatever the header write left.
        c.V0 = c.V0 & 253;
        b.WriteU8(c.V1 + 7, (byte)(c.V0));
            goto L17;
          }
        c.V1 = b.ReadU32(c.S1 + 28);
        // V0 still holds the 9 set above, so textured items get 9 at +3 and 44 at +7.
        b.WriteU8(c.V1 + 3, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = 44;
        b.WriteU8(c.V1 + 7, (byte)(c.V0));
        c.A0 = 2148139008;
        c.A0 = b.ReadU32(c.A0 + 3480);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 96);
        b.WriteU16(c.V1 + 8, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 98);
        b.WriteU16(c.V1 + 10, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 100);
        b.WriteU16(c.V1 + 16, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 102);
        b.WriteU16(c.V1 + 18, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 104);
        b.WriteU16(c.V1 + 24, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 106);
        b.WriteU16(c.V1 + 26, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 108);
        b.WriteU16(c.V1 + 32, (UInt16)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.A0 + 110);
        b.WriteU16(c.V1 + 34, (UInt16)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V1 = b.ReadU16(c.V0 + 48);
        // Slot +14 here is always packed from the item's +48 halfword, with the same formula as
        // the explicit-value branch.
        c.A0 = 511;
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V1 >> 9;
        c.V0 = c.V0 & 31;
        c.A0 = c.A0 - c.V0;
        c.A0 = c.A0 << 6;
        c.V0 = c.V1 & 256;
        c.V1 = c.V1 & 192;
        c.V1 = c.V1 + 512;
        c.V0 = c.V0 + c.V1;
        c.V0 = (UInt32)((Int32)c.V0 >> 4);
        c.V0 = c.V0 & 63;
        c.A0 = c.A0 | c.V0;
        b.WriteU16(c.A1 + 14, (UInt16)(c.A0));
        c.T1 = 2148139008;
        c.T1 = c.T1 + 3460;
        c.T4 = c.T1;
        var uint3508 = b.ReadU32(c.T4);
        Gte.Write(6, uint3508);
        c.T1 = b.ReadU32(c.S1 + 36);
        c.T4 = c.T1;
        Gte.Write(8, c.T4);
        Gte.Dpcs(12, false);
        c.V0 = c.S1 + 80;
        c.T4 = c.V0;
        var uint3512 = Gte.Read(22);
        b.WriteU32(c.T4, uint3512);
        c.V0 = b.ReadU32(c.S1 + 16);
        c.V0 = b.ReadU8(c.V0 + 27);
        c.V0 = c.V0 & 16;
        if (c.V0 != 0) {
        c.V0 = b.ReadU8(c.S1 + 80);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 >> 1;
        b.WriteU8(c.V1 + 4, (byte)(c.V0));
        c.V0 = b.ReadU8(c.S1 + 81);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 >> 1;
        b.WriteU8(c.V1 + 5, (byte)(c.V0));
        c.V0 = b.ReadU8(c.S1 + 82);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 >> 1;
            }
        else {
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.S1 + 80);
        b.WriteU8(c.V1 + 4, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.S1 + 81);
        b.WriteU8(c.V1 + 5, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.S1 + 82);
          }
        b.WriteU8(c.V1 + 6, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.V1 + 7);
        c.V0 = c.V0 & 254;
        b.WriteU8(c.V1 + 7, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU8(c.V1 + 7);
        c.V0 = c.V0 & 253;
        b.WriteU8(c.V1 + 7, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU16(c.V0 + 50);
        c.V1 = b.ReadU32(c.S1 + 4);
        c.V0 = c.V0 & 64512;
        c.V0 = c.V0 >> 4;
        b.WriteU16(c.S1 + 130, (UInt16)(c.V0));
        c.V0 = b.ReadU16(c.V1 + 50);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = b.ReadU16(c.S1 + 130);
        // Bit 3 of +50 is moved to bit 8 for S1+132, then back down to bit 4 when combined with
        // S1+130 bits 6 to 9 and bit 7 into slot +22.
        c.V0 = c.V0 & 8;
        c.V0 = c.V0 << 5;
        b.WriteU16(c.S1 + 132, (UInt16)(c.V0));
        c.V0 = c.V0 >> 4;
        c.V1 = c.V1 & 1023;
        c.V1 = c.V1 >> 6;
        c.V1 = c.V1 | 128;
        c.V0 = c.V0 | c.V1;
        b.WriteU16(c.A0 + 22, (UInt16)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU16(c.V0 + 50);
        c.V1 = b.ReadU32(c.S1 + 28);
        // UVs come straight from +50: U is bits 7 to 9 times 16, and V is the low nibble times 32.
        c.V0 = c.V0 & 896;
        c.V0 = c.V0 >> 3;
        b.WriteU8(c.V1 + 12, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU8(c.V0 + 50);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 & 15;
        c.V0 = c.V0 << 5;
        b.WriteU8(c.V1 + 13, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU16(c.V1 + 50);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = b.ReadU8(c.V1 + 18);
        c.V0 = c.V0 & 896;
        c.V0 = c.V0 >> 3;
        // Adding 255 and storing a byte subtracts one. A width byte of 16 with U = 32 gives 303,
        // stored as 47, which is U plus 15.
        c.V0 = c.V0 + 255;
        c.V1 = c.V1 + c.V0;
        b.WriteU8(c.A0 + 20, (byte)(c.V1));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU8(c.V0 + 50);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 & 15;
        c.V0 = c.V0 << 5;
        b.WriteU8(c.V1 + 21, (byte)(c.V0));
        c.V0 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU16(c.V0 + 50);
        c.V1 = b.ReadU32(c.S1 + 28);
        c.V0 = c.V0 & 896;
        c.V0 = c.V0 >> 3;
        b.WriteU8(c.V1 + 28, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU8(c.V1 + 50);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = b.ReadU8(c.V1 + 19);
        c.V0 = c.V0 & 15;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + 255;
        c.V1 = c.V1 + c.V0;
        b.WriteU8(c.A0 + 29, (byte)(c.V1));
        c.V1 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU16(c.V1 + 50);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = b.ReadU8(c.V1 + 18);
        c.V0 = c.V0 & 896;
        c.V0 = c.V0 >> 3;
        c.V0 = c.V0 + 255;
        c.V1 = c.V1 + c.V0;
        b.WriteU8(c.A0 + 36, (byte)(c.V1));
        c.V1 = b.ReadU32(c.S1 + 4);
        c.V0 = b.ReadU8(c.V1 + 50);
        c.A0 = b.ReadU32(c.S1 + 28);
        c.V1 = b.ReadU8(c.V1 + 19);
        c.V0 = c.V0 & 15;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + 255;
        c.V1 = c.V1 + c.V0;
        b.WriteU8(c.A0 + 37, (byte)(c.V1));
            L17:
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        c.A1 = b.ReadU32(c.S1 + 28);
        c.V0 = b.ReadU16(c.S1 + 136);
        // Single-slot insert at the same S4 + g*4100 + slot*4 address, used for every drawn slot
        // that was not split.
        c.A0 = c.V1 << 10;
        c.A0 = c.A0 + c.V1;
        c.A0 = c.A0 << 2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S4;
        c.A0 = c.A0 + c.V0;
        c.RA = 2147612632;
        func_80075E58(c, m);
            L18:
        c.V1 = 2148139008;
        c.V1 = b.ReadU32(c.V1 + 6120);
        // Counts the slot just filled; for split quads this completes the increase of four.
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 + c.S2;
        c.V0 = b.ReadU16(c.V1);
        c.V0 = c.V0 + 1;
        b.WriteU16(c.V1, (UInt16)(c.V0));
          }
            L19:
        c.V0 = b.ReadU32(c.S1 + 4);
        if (c.V0 == 0) {
                goto L20;
            }
        // Advances to the next item through word +0. A null item pointer goes straight to the
        // record epilogue, and a null next leaves S1+4 at 0.
        c.V0 = b.ReadU32(c.V0);
        if (c.V0 == 0) {
            break;
          }
        b.WriteU32(c.S1 + 4, c.V0);
          }
        b.WriteU32(c.S1 + 4, c.V0);
          }
            L20:
        c.V0 = 2148139008;
        // After any clone, bit 4 of the linked record's byte +33 is set and bits 6 and 5 are
        // cleared.
        c.V0 = b.ReadU32(c.V0 + 6044);
        if (c.V0 != 0) {
        c.V1 = b.ReadU32(c.S1 + 88);
        c.V0 = b.ReadU8(c.V1 + 33);
        c.V0 = c.V0 | 16;
        b.WriteU8(c.V1 + 33, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 88);
        c.V0 = b.ReadU8(c.V1 + 33);
        c.V0 = c.V0 & 191;
        b.WriteU8(c.V1 + 33, (byte)(c.V0));
        c.V1 = b.ReadU32(c.S1 + 88);
        c.V0 = b.ReadU8(c.V1 + 33);
        c.V0 = c.V0 & 223;
        b.WriteU8(c.V1 + 33, (byte)(c.V0));
          }
        c.V0 = b.ReadU32(c.S1 + 96);
        // PopMatrix runs only when func_80021C20 returned nonzero for this record, so records that
        // were skipped earlier never reach it.
        if (c.V0 != 0) {
        c.RA = 2147612816;
        PopMatrix(c, m);
          }
          }
            L21:
        c.A1 = b.ReadU16(c.S1 + 138);
        c.V0 = 65535;
        c.V1 = c.A1 & 65535;
            } while (c.V1 != c.V0);
          }
        c.V1 = 2148270080;
        c.V1 = c.V1 + 5780;
        c.V0 = b.ReadU32(c.V1);
        // Gives the 356 scratch bytes back by raising the shared pointer, restoring the value it
        // had on entry.
        c.V0 = c.V0 + 356;
        b.WriteU32(c.V1, c.V0);
        // Restores RA and S0 to S4 from the slots written on entry and releases the 72-byte frame.
        c.RA = b.ReadU32(c.SP + 68);
        c.S4 = b.ReadU32(c.SP + 64);
        c.S3 = b.ReadU32(c.SP + 60);
        c.S2 = b.ReadU32(c.SP + 56);
        c.S1 = b.ReadU32(c.SP + 52);
        c.S0 = b.ReadU32(c.SP + 48);
        c.SP = c.SP + 72;
        return;
    }
}
}
