/*
 * Sets up the console's video, pad, CD and geometry state, builds two sets of drawing blocks, and
 * then refreshes and queues those blocks. func_80012758 runs the setup: it fills three pointer
 * tables of two rows by five entries, plus a two-entry table at 0x800A1744, with values returned
 * by func_8008F0B0, then installs the draw and vertical-sync callbacks. func_80012A68 reads the
 * row picked by the buffer index word at 0x800A17E8, rewrites bytes in each pointed-to block and
 * hands the blocks to AddPrim. func_80012950 runs func_8005A6CC on a separate stack and, while a
 * five-step counter runs, passes a fading value to func_80075E58. The three longer methods spill
 * the registers they use to a stack frame and reload them before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Memory.PSMemory;
using System;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class Courier_Crisis_game{
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80012758(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Opens a 56-byte frame and saves RA, FP and S0–S7, because FP, S7, S6 and S4 become table
        // cursors below.
        c.SP -= 56;
        c.A0 = 0x0;
        a.WriteU32(c.SP + 0x34, c.RA);
        a.WriteU32(c.SP + 0x30, c.FP);
        a.WriteU32(c.SP + 0x2C, c.S7);
        a.WriteU32(c.SP + 0x28, c.S6);
        a.WriteU32(c.SP + 0x24, c.S5);
        a.WriteU32(c.SP + 0x20, c.S4);
        a.WriteU32(c.SP + 0x1C, c.S3);
        a.WriteU32(c.SP + 0x18, c.S2);
        a.WriteU32(c.SP + 0x14, c.S1);
        a.WriteU32(c.SP + 0x10, c.S0);
        // Before each call, RA is set to the address after the call, the same return address a
        // MIPS jal would leave.
        c.RA = 0x8001278C;
        // VSync(0) waits for the next vertical blank, so each hardware init step is separated by
        // vertical blanks.
        VSync_game(c, m);
        c.A0 = 0x0;
        c.RA = 0x80012794;
        VSync_game(c, m);
        c.A0 = 0x0;
        c.RA = 0x8001279C;
        PadInit_game(c, m);
        c.A0 = 0x0;
        c.RA = 0x800127A4;
        VSync_game(c, m);
        c.A0 = 0x0;
        c.RA = 0x800127AC;
        VSync_game(c, m);
        c.S5 = 0x0;
        c.RA = 0x800127B4;
        CdInit_game(c, m);
        c.A0 = 0x0;
        c.RA = 0x800127BC;
        VSync_game(c, m);
        c.A0 = 0x0;
        c.RA = 0x800127C4;
        VSync_game(c, m);
        c.A0 = 0x0;
        c.RA = 0x800127CC;
        func_80087FC8(c, m);
        c.A0 = 0x3;
        c.RA = 0x800127D4;
        ResetGraph_game(c, m);
        c.A0 = 0x0;
        c.RA = 0x800127DC;
        SetGraphDebug_game(c, m);
        c.RA = 0x800127E4;
        func_80084EAC(c, m);
        c.RA = 0x800127EC;
        InitGeom_game(c, m);
        // The geometry offset is set to 160,160 and the projection distance to 256 (0x100).
        c.A0 = 0xA0;
        c.A1 = 0xA0;
        c.RA = 0x800127F8;
        SetGeomOffset_game(c, m);
        c.A0 = 0x100;
        c.RA = 0x80012800;
        SetGeomScreen(c, m);
        c.At = 0x800A0000;
        a.WriteU16(c.At + 0x1910, (ushort)(0x0));
        c.RA = 0x80012810;
        func_800481A0(c, m);
        c.RA = 0x80012818;
        func_800848E8(c, m);
        c.RA = 0x80012820;
        func_80082D90(c, m);
        c.RA = 0x80012828;
        func_800758C4(c, m);
        // Table bases: FP is 0x800AD6F8, S7 is 0x800C1CE0, S6 is 0x800EA970 and S4 is 0x800A1744;
        // func_80012A68 reads the first three tables and the S4 table.
        c.FP = 0x800B0000;
        // addiu $fp, $fp, -0x2908
        c.FP -= 0x2908;
        c.S7 = 0x800C0000;
        // addiu $s7, $s7, 0x1CE0
        c.S7 += 0x1CE0;
        c.S6 = 0x800F0000;
        // addiu $s6, $s6, -0x5690
        c.S6 -= 0x5690;
        c.S4 = 0x800A0000;
        // addiu $s4, $s4, 0x1744
        c.S4 += 0x1744;
        // The outer loop runs once per buffer. S5 goes 0, 20, 40, so there are exactly two passes.
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = 0x24;
            c.RA = 0x80012850;
            func_8008F0B0(c, m);
            // Each pass stores one func_8008F0B0(0x24) result into the two-entry table at
            // 0x800A1744.
            a.WriteU32(c.S4, c.V0);
            c.S3 = 0x0;
            c.S2 = c.FP;
            c.S1 = c.S7;
            c.S0 = c.S6;
            // The inner loop runs five times. Each pass makes three func_8008F0B0(0x34) calls and
            // stores the results at the same entry of the current row in the three tables.
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = 0x34;
                c.RA = 0x8001286C;
                func_8008F0B0(c, m);
                c.A0 = 0x34;
                a.WriteU32(c.S0, c.V0);
                c.RA = 0x80012878;
                func_8008F0B0(c, m);
                c.A0 = 0x34;
                a.WriteU32(c.S1, c.V0);
                c.RA = 0x80012884;
                func_8008F0B0(c, m);
                a.WriteU32(c.S2, c.V0);
                c.S2 += 0x4;
                c.S1 += 0x4;
                c.S3 += 0x1;
                c.V0 = (uint)(((int)c.S3 < 0x5) ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                // S0 only advances when the loop continues, so the step after the loop covers the
                // last entry. S0 is reset from S6 at the next outer pass either way.
                c.S0 += 0x4;
            }
            c.S0 += 0x4;
            // A row is 0x14 bytes, five 4-byte pointers, so each cursor moves to the next buffer's
            // row.
            c.FP += 0x14;
            c.S7 += 0x14;
            c.S6 += 0x14;
            c.S5 += 0x14;
            // slti $v0, $s5, 0x28
            c.V0 = (uint)(((int)c.S5 < 40 /* 0x28 */) ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S4 += 0x4;
        }
        c.S4 += 0x4;
        c.A0 = 0x0;
        c.RA = 0x800128C4;
        // DrawSync(0) waits for pending drawing to finish before the draw callback 0x80075DDC is
        // installed.
        DrawSync_game(c, m);
        c.A0 = 0x80070000;
        // addiu $a0, $a0, 0x5DDC
        c.A0 += 0x5DDC;
        c.RA = 0x800128D4;
        DrawSyncCallback_game(c, m);
        // A0 is loaded before the two GP-relative words are cleared. Those stores don't touch A0,
        // so VSyncCallback still receives 0x8001182C.
        c.A0 = 0x80010000;
        // addiu $a0, $a0, 0x182C
        c.A0 += 0x182C;
        // sw $zero, 0x6CC($gp)
        a.WriteU32(c.GP + 0x6CC, 0x0);
        // sw $zero, 0x7F0($gp)
        a.WriteU32(c.GP + 0x7F0, 0x0);
        c.RA = 0x800128EC;
        VSyncCallback_game(c, m);
        c.A0 = 0x0;
        c.RA = 0x800128F4;
        VSync_game(c, m);
        // Reloads every saved register and releases the 56-byte frame.
        c.RA = a.ReadU32(c.SP + 0x34);
        c.FP = a.ReadU32(c.SP + 0x30);
        c.S7 = a.ReadU32(c.SP + 0x2C);
        c.S6 = a.ReadU32(c.SP + 0x28);
        c.S5 = a.ReadU32(c.SP + 0x24);
        c.S4 = a.ReadU32(c.SP + 0x20);
        c.S3 = a.ReadU32(c.SP + 0x1C);
        c.S2 = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP += 56;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80012928(CpuContext c, IMemory m) {
        // Delegates all work, including any register and stack handling, to
        // CourierCrisis.Patches.WaitDrawBuffer.
        CourierCrisis.Patches.WaitDrawBuffer(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80012950(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 32;
        a.WriteU32(c.SP + 0x1C, c.RA);
        a.WriteU32(c.SP + 0x18, c.S0);
        c.S0 = 0x800C0000;
        // addiu $s0, $s0, 0x1698
        c.S0 += 0x1698;
        // The word at 0x800C1698 acts as a stack cursor. It is raised by 0x3FC, the old SP is
        // stored in the top word of the new area, and SP moves there, so func_8005A6CC runs on
        // that separate area.
        c.V0 = a.ReadU32(c.S0);
        c.V0 += 0x3FC;
        a.WriteU32(c.S0, c.V0);
        a.WriteU32(c.SP + 0x10, c.V0);
        c.V0 -= 0x4;
        a.WriteU32(c.V0, c.SP);
        c.SP = c.V0;
        c.RA = 0x8001298C;
        func_8005A6CC(c, m);
        // SP is reloaded from the word stored at the top of the switched stack, which needs
        // func_8005A6CC to return with SP where it found it. The cursor is then lowered back by
        // 0x3FC.
        c.SP = a.ReadU32(c.SP);
        c.V0 = a.ReadU32(c.S0);
        c.V0 -= 0x3FC;
        a.WriteU32(c.S0, c.V0);
        // While the flag at GP+0x1C is set, the counter at GP+0x20 steps by one only while below
        // 5. The step that reaches 5 clears the flag, so the fade stops on its own.
        c.V0 = a.ReadU32(c.GP + 0x1C);
        if (c.V0 != 0) {
            c.V1 = a.ReadU32(c.GP + 0x20);
            // slti $v0, $v1, 0x5
            c.V0 = (uint)(((int)c.V1 < 5) ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.V1 + 0x1;
            } else {
                c.V0 = c.V1 + 0x1;
                a.WriteU32(c.GP + 0x20, c.V0);
                c.A0 = 0x5;
                if (c.V0 == c.A0) {
                    a.WriteU32(c.GP + 0x1C, 0x0);
                }
                c.V1 = 0x800C0000;
                // addiu $v1, $v1, 0x19A4
                c.V1 += 0x19A4;
                c.A2 = 0x800A0000;
                c.A2 = a.ReadU32(c.A2 + 0x17E8);
                // addiu $a1, $v1, -0x4
                c.A1 = c.V1 - 0x4;
                // The value is (5 − new count) × 8: count 1 gives 32, count 4 gives 8 and count 5
                // gives 0. It is written to three consecutive bytes at 0x800C19A4–0x800C19A6,
                // which are offsets 4 to 6 of the block at 0x800C19A0 passed in A1.
                c.V0 = c.A0 - c.V0;
                c.V0 = c.V0 << 3;
                c.S0 = 0x800B0000;
                // addiu $s0, $s0, -0x1CC0
                c.S0 -= 0x1CC0;
                a.WriteU8(c.V1, (byte)(c.V0));
                c.At = 0x800C0000;
                // sb ?, 0x19A5($at)
                a.WriteU8(c.At + 0x19A5, (byte)(c.V0));
                c.At = 0x800C0000;
                // sb ?, 0x19A6($at)
                a.WriteU8(c.At + 0x19A6, (byte)(c.V0));
                // The address is 0x800AE340 + index × 4100, since (index << 10) + index, times 4,
                // gives 1025 words per buffer. Index 1 gives 0x800AF344.
                c.A0 = c.A2 << 10;
                c.A0 += c.A2;
                c.A0 = c.A0 << 2;
                c.A0 += c.S0;
                c.RA = 0x80012A28;
                func_80075E58(c, m);
                c.V0 = 0x800A0000;
                // The buffer index is read again because A2 is not preserved across the call. The
                // second call passes the block at 0x800BFB30.
                c.V0 = a.ReadU32(c.V0 + 0x17E8);
                c.A1 = 0x800C0000;
                // addiu $a1, $a1, -0x4D0
                c.A1 -= 0x4D0;
                c.A0 = c.V0 << 10;
                c.A0 += c.V0;
                c.A0 = c.A0 << 2;
                c.A0 += c.S0;
                c.RA = 0x80012A4C;
                func_80075E58(c, m);
            }
        }
        c.RA = 0x80012A54;
        // func_80075B08 runs on every call, whether or not the counter stepped.
        func_80075B08(c, m);
        c.RA = a.ReadU32(c.SP + 0x1C);
        c.S0 = a.ReadU32(c.SP + 0x18);
        c.SP += 32;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80012A68(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // The phase is the signed halfword at 0x800A18AC plus 0x200, masked to 12 bits, then
        // divided by the word at GP+0x28. For example, 0x100 and 8 give 0x300 / 8 = 96.
        c.V1 = 0x800A0000;
        // lh $v1, 0x18AC($v1)
        c.V1 = (uint)(short)(a.ReadU16(c.V1 + 0x18AC));
        c.V0 = a.ReadU32(c.GP + 0x28);
        c.V1 += 0x200;
        c.V1 &= 0xFFF;
        if (c.V0 != 0) {
            if (c.V1 == 0x80000000 && c.V0 == uint.MaxValue) {
                c.LO = 0x80000000;
                c.HI = 0x0;
            } else {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        }
        // A zero divisor raises Bios.Break and leaves LO from before. The dividend is masked to 12
        // bits, so it can never be 0x80000000 and the overflow branch never fires.
        if (c.V0 == 0) {
            Bios.Break(c, m);
        }
        c.At = uint.MaxValue;
        if (c.V0 != c.At) {
            c.At = 0x80000000;
        } else {
            c.At = 0x80000000;
            if (c.V1 == c.At) {
                Bios.Break(c, m);
            }
        }
        c.V1 = c.LO;
        // The signed halfword counter at GP+0x2C is incremented and stored back on every call.
        c.A0 = a.ReadU16(c.GP + 0x2C);
        c.SP -= 56;
        a.WriteU32(c.SP + 0x28, c.S6);
        c.S6 = 0x800A0000;
        c.S6 = a.ReadU32(c.S6 + 0x17E8);
        a.WriteU32(c.SP + 0x1C, c.S3);
        c.S3 = 0x0;
        a.WriteU32(c.SP + 0x2C, c.S7);
        c.S7 = 0x800B0000;
        // addiu $s7, $s7, -0xCC0
        c.S7 -= 0xCC0;
        c.A1 = 0x800F0000;
        // addiu $a1, $a1, -0x5690
        c.A1 -= 0x5690;
        a.WriteU32(c.SP + 0x34, c.RA);
        a.WriteU32(c.SP + 0x30, c.FP);
        a.WriteU32(c.SP + 0x24, c.S5);
        a.WriteU32(c.SP + 0x20, c.S4);
        a.WriteU32(c.SP + 0x18, c.S2);
        a.WriteU32(c.SP + 0x14, c.S1);
        a.WriteU32(c.SP + 0x10, c.S0);
        c.A0 += 0x1;
        // S5 = index × 20 is the row offset. S2 walks that row in the 0x800EA970 table.
        c.V0 = c.S6 << 2;
        c.V0 += c.S6;
        c.S5 = c.V0 << 2;
        c.S2 = c.S5 + c.A1;
        a.WriteU16(c.GP + 0x2C, (ushort)(c.A0));
        // FP keeps the quotient's low 7 bits; 96 stays 96.
        c.FP = c.V1 & 0x7F;
        while (true) {
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.S2);
            // Odd entries add 64. With FP 96, entry 0 gets 96 and entry 1 gets 160 & 0x7F = 32.
            c.V0 = c.S3 & 0x1;
            c.V0 = c.V0 << 6;
            c.S4 = c.V0 + c.FP;
            c.S0 = c.S4 & 0x7F;
            // Each block gets the value at +0xC and +0x24, and the value plus 0x40 at +0x18 and
            // +0x30. The sum isn't masked, but at most 0x7F + 0x40 = 0xBF, which fits a byte.
            a.WriteU8(c.V1 + 0xC, (byte)(c.S0));
            c.V1 = a.ReadU32(c.S2);
            c.V0 = a.ReadU8(c.V1 + 0xC);
            c.V0 += 0x40;
            a.WriteU8(c.V1 + 0x18, (byte)(c.V0));
            c.V1 = a.ReadU32(c.S2);
            c.V0 = a.ReadU8(c.V1 + 0xC);
            // sb $v0, 0x24($v1)
            a.WriteU8(c.V1 + 0x24, (byte)(c.V0));
            c.V1 = a.ReadU32(c.S2);
            c.V0 = a.ReadU8(c.V1 + 0xC);
            c.V0 += 0x40;
            a.WriteU8(c.V1 + 0x30, (byte)(c.V0));
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 0x17E8);
            c.A1 = a.ReadU32(c.S2);
            // The ordering-table address is 0x800AF340 + index × 4100. That is 0x1000 bytes past
            // func_80012950's base, i.e. word 1024 of the same 1025-word block, and every block
            // queued here goes to that entry.
            c.A0 = c.V0 << 10;
            c.A0 += c.V0;
            c.A0 = c.A0 << 2;
            c.A0 += c.S7;
            c.RA = 0x80012B8C;
            AddPrim_game(c, m);
            // The entry at the same position in the 0x800C1CE0 table gets the same byte values.
            c.S1 = c.S3 << 2;
            c.A0 = 0x800C0000;
            // addiu $a0, $a0, 0x1CE0
            c.A0 += 0x1CE0;
            c.A0 = c.S5 + c.A0;
            c.A0 = c.S1 + c.A0;
            c.V0 = a.ReadU32(c.A0);
            a.WriteU8(c.V0 + 0xC, (byte)(c.S0));
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU8(c.V1 + 0xC);
            c.V0 += 0x40;
            a.WriteU8(c.V1 + 0x18, (byte)(c.V0));
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU8(c.V1 + 0xC);
            // sb $v0, 0x24($v1)
            a.WriteU8(c.V1 + 0x24, (byte)(c.V0));
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU8(c.V1 + 0xC);
            c.V0 += 0x40;
            a.WriteU8(c.V1 + 0x30, (byte)(c.V0));
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 0x17E8);
            c.A1 = a.ReadU32(c.A0);
            c.A0 = c.V0 << 10;
            c.A0 += c.V0;
            c.A0 = c.A0 << 2;
            c.A0 += c.S7;
            c.RA = 0x80012C10;
            AddPrim_game(c, m);
            // The third table's base byte is the counter divided by 4 toward zero (negatives get
            // +3 before the shift), plus S4, masked to 7 bits. Counter 9 with S4 = 96 gives 98.
            c.V1 = (uint)(short)(a.ReadU16(c.GP + 0x2C));
            c.V0 = 0x800B0000;
            // addiu $v0, $v0, -0x2908
            c.V0 -= 0x2908;
            c.V0 = c.S5 + c.V0;
            c.A1 = c.S1 + c.V0;
            c.A0 = a.ReadU32(c.A1);
            if ((int)c.V1 >= 0) {
                c.V0 = (uint)((int)c.V1 >> 2);
            } else {
                c.V0 = (uint)((int)c.V1 >> 2);
                c.V1 += 0x3;
                c.V0 = (uint)((int)c.V1 >> 2);
            }
            c.V0 += c.S4;
            c.V0 &= 0x7F;
            a.WriteU8(c.A0 + 0xC, (byte)(c.V0));
            c.V1 = a.ReadU32(c.A1);
            c.V0 = a.ReadU8(c.V1 + 0xC);
            c.V0 += 0x40;
            a.WriteU8(c.V1 + 0x18, (byte)(c.V0));
            c.V1 = a.ReadU32(c.A1);
            c.V0 = a.ReadU8(c.V1 + 0xC);
            // sb $v0, 0x24($v1)
            a.WriteU8(c.V1 + 0x24, (byte)(c.V0));
            c.V1 = a.ReadU32(c.A1);
            c.V0 = a.ReadU8(c.V1 + 0xC);
            c.V0 += 0x40;
            a.WriteU8(c.V1 + 0x30, (byte)(c.V0));
            c.V0 = 0x800A0000;
            c.V0 = a.ReadU32(c.V0 + 0x17E8);
            // The cursors advance before AddPrim, but A1 already holds the entry address, so the
            // call is unaffected.
            c.S2 += 0x4;
            c.S3 += 0x1;
            c.A1 = a.ReadU32(c.A1);
            c.A0 = c.V0 << 10;
            c.A0 += c.V0;
            c.A0 = c.A0 << 2;
            c.A0 += c.S7;
            c.RA = 0x80012CB0;
            AddPrim_game(c, m);
            c.V0 = (uint)(((int)c.S3 < 0x5) ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.V0 = c.S6 << 2;
        }
        // After the fifteen blocks, the 0x24 block for this buffer, at 0x800A1744 + index × 4, is
        // queued at the same entry. AddPrim links it at the front of that entry's list, ahead of
        // the others.
        c.V0 = c.S6 << 2;
        c.V1 = 0x800A0000;
        c.V1 = a.ReadU32(c.V1 + 0x17E8);
        c.At = 0x800A0000;
        c.At += c.V0;
        c.A1 = a.ReadU32(c.At + 0x1744);
        c.V0 = 0x800B0000;
        // addiu $v0, $v0, -0xCC0
        c.V0 -= 0xCC0;
        c.A0 = c.V1 << 10;
        c.A0 += c.V1;
        c.A0 = c.A0 << 2;
        c.A0 += c.V0;
        c.RA = 0x80012CEC;
        AddPrim_game(c, m);
        // Reloads all saved registers and releases the 56-byte frame.
        c.RA = a.ReadU32(c.SP + 0x34);
        c.FP = a.ReadU32(c.SP + 0x30);
        c.S7 = a.ReadU32(c.SP + 0x2C);
        c.S6 = a.ReadU32(c.SP + 0x28);
        c.S5 = a.ReadU32(c.SP + 0x24);
        c.S4 = a.ReadU32(c.SP + 0x20);
        c.S3 = a.ReadU32(c.SP + 0x1C);
        c.S2 = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP += 56;
    }
}
