/*
 * Operates on one object reached through A0: a halfword command stream whose base pointer is at
 * +0x10 and whose cursor, a halfword index, is at +0x28; eight signed word slots at
 * +0x150..+0x16C, chosen by bits 8–10 of the command word in A1; a stack of saved cursors at
 * +0x170 with its depth at +0x190; and a loop stack whose depth is at +0x214 and whose entries are
 * spread over four parallel arrays: start cursor (+0x194), slot index (+0x1B4), step (+0x1D4) and
 * limit (+0x1F4). Loops are opened by storing all four fields and raising the depth, and closed by
 * stepping the slot and either jumping back or lowering the depth. Branch and call commands read
 * the halfword after the command as a target cursor. Two routines fetch a pointer from another
 * function and add it into, or copy it over, the word blocks at +0xBC and +0x2C.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CourierCrisis.Shared;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    // Function: func_8005C904 @ 0x8005C904
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C904(CpuContext c, IMemory m) {
        // Calls func_8005C688 with the object still in A0, then adds each of the twelve words at
        // the returned pointer to the matching word of +0xBC..+0xE8 (188..232), with 32-bit
        // wraparound. func_8005E0AC overwrites the same block from the same source instead of
        // adding to it.
        var a = (PSMemory)m;
        c.SP -= 0x18;
        a.WriteU32((uint)(c.SP + 0x10), c.S0);
        a.WriteU32((uint)(c.SP + 0x14), c.RA);
        // The object is kept in S0 because the callee does not preserve A0.
        c.S0 = c.A0;
        c.RA = 0x8005C918;
        func_8005C688(c, m);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xBC));
        c.A0 = a.ReadU32((uint)(c.V0 + 0));
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xBC), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xC0));
        c.A0 = a.ReadU32((uint)(c.V0 + 4));
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xC0), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xC4));
        c.A0 = a.ReadU32((uint)(c.V0 + 8));
        // V0 moves on 12 bytes after each group of three words, so the source words read are V0+0
        // through V0+44 in order.
        c.V0 = c.V0 + 12;
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xC4), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xC8));
        c.A0 = a.ReadU32((uint)(c.V0 + 0));
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xC8), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xCC));
        c.A0 = a.ReadU32((uint)(c.V0 + 4));
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xCC), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xD0));
        c.A0 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xD0), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xD4));
        c.A0 = a.ReadU32((uint)(c.V0 + 0));
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xD4), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xD8));
        c.A0 = a.ReadU32((uint)(c.V0 + 4));
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xD8), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xDC));
        c.A0 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xDC), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xE0));
        c.A0 = a.ReadU32((uint)(c.V0 + 0));
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xE0), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xE4));
        c.A0 = a.ReadU32((uint)(c.V0 + 4));
        c.V1 = c.V1 + c.A0;
        a.WriteU32((uint)(c.S0 + 0xE4), c.V1);
        c.V1 = a.ReadU32((uint)(c.S0 + 0xE8));
        c.V0 = a.ReadU32((uint)(c.V0 + 8));
        c.V1 = c.V1 + c.V0;
        a.WriteU32((uint)(c.S0 + 0xE8), c.V1);
        c.RA = a.ReadU32((uint)(c.SP + 0x14));
        c.S0 = a.ReadU32((uint)(c.SP + 0x10));
        c.SP = c.SP + 0x18;
    }

    // Function: func_8005CA1C @ 0x8005CA1C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CA1C(CpuContext c, IMemory m) {
        // Closes the innermost loop. With depth d at +0x214, entry d-1 is reached through offsets
        // 4 below the array bases (+0x1B0, +0x1D0, +0x1F0, +0x190). Its step is added to the slot
        // it names, and if the slot is still below the limit (signed compare) the cursor returns
        // to the saved start; otherwise d drops by one. Example with start 0, step 1 and limit 3:
        // the slot becomes 1 and then 2, jumping back each time, then 3, which pops, so the body
        // runs three times.
        var a = (PSMemory)m;
        c.A1 = c.A0;
        c.A0 = a.ReadU32((uint)(c.A1 + 0x214));
        c.A0 = c.A0 << 2;
        c.A0 = c.A1 + c.A0;
        c.V1 = a.ReadU32((uint)(c.A0 + 0x1B0));
        c.A0 = a.ReadU32((uint)(c.A0 + 0x1D0));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V0 = a.ReadU32((uint)(c.V1 + 0x150));
        c.V0 = c.V0 + c.A0;
        a.WriteU32((uint)(c.V1 + 0x150), c.V0);
        // The depth is read again and the slot is reloaded, so the comparison sees the value just
        // stored.
        c.A2 = a.ReadU32((uint)(c.A1 + 0x214));
        c.V0 = c.A2 << 2;
        c.A0 = c.A1 + c.V0;
        c.V0 = a.ReadU32((uint)(c.A0 + 0x1B0));
        c.V1 = a.ReadU32((uint)(c.A0 + 0x1F0));
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = a.ReadU32((uint)(c.V0 + 0x150));
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
        if (c.V0 != 0u) {
            // On this path the lowered depth is only computed and not stored, so the loop stays
            // open.
            c.V0 = c.A2 - 1;
        } else {
            c.V0 = c.A2 - 1;
            a.WriteU32((uint)(c.A1 + 0x214), c.V0);
            return;
        }
        // +0x190 + 4d is entry d-1 of the start-cursor array at +0x194.
        c.V0 = a.ReadU32((uint)(c.A0 + 0x190));
        a.WriteU32((uint)(c.A1 + 0x28), c.V0);
    }

    // Function: func_8005CAA0 @ 0x8005CAA0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CAA0(CpuContext c, IMemory m) {
        // Copies 36 consecutive words from the pointer returned by func_8005C66C into +0x2C..+0xB8
        // (44..184). This is the block that func_8005D480 advances and func_8005E19C zeroes.
        var a = (PSMemory)m;
        c.SP -= 0x18;
        a.WriteU32((uint)(c.SP + 0x10), c.S0);
        a.WriteU32((uint)(c.SP + 0x14), c.RA);
        c.S0 = c.A0;
        c.RA = 0x8005CAB4;
        func_8005C66C(c, m);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0x2C), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0x30), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0x34), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0x38), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0x3C), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0x40), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0x44), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0x48), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0x4C), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0x50), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0x54), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0x58), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0x5C), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0x60), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0x64), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0x68), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0x6C), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0x70), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0x74), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0x78), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0x7C), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0x80), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0x84), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0x88), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0x8C), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0x90), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0x94), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0x98), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0x9C), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0xA0), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0xA4), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0xA8), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 8));
        c.V0 = c.V0 + 12;
        a.WriteU32((uint)(c.S0 + 0xAC), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        a.WriteU32((uint)(c.S0 + 0xB0), c.V1);
        c.V1 = a.ReadU32((uint)(c.V0 + 4));
        a.WriteU32((uint)(c.S0 + 0xB4), c.V1);
        c.V0 = a.ReadU32((uint)(c.V0 + 8));
        a.WriteU32((uint)(c.S0 + 0xB8), c.V0);
        c.RA = a.ReadU32((uint)(c.SP + 0x14));
        c.S0 = a.ReadU32((uint)(c.SP + 0x10));
        c.SP = c.SP + 0x18;
    }

    // Function: func_8005CC78 @ 0x8005CC78
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CC78(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // Jumps when a slot is zero. (A1 >> 6) & 0x1C equals 4 × ((A1 >> 8) & 7), the byte offset
        // of slot k; for example A1 = 0x0300 gives 0x0C, which is slot 3 at +0x15C. The mask keeps
        // only bits 2–4, so the arithmetic shift cannot bring in sign bits.
        c.A2 = c.A0;
        c.A1 = (uint)((int)c.A1 >> 6);
        c.A1 = c.A1 & 0x1C;
        c.A1 = c.A1 + c.A2;
        c.V0 = a.ReadU32((uint)(c.A1 + 0x150));
        // For a zero slot, the halfword after the command is the target: the incremented cursor
        // written first is replaced by the final write, so the cursor becomes the target. For a
        // nonzero slot, the cursor only steps past that operand.
        if (c.V0 == 0u) {
            c.V0 = a.ReadU32((uint)(c.A2 + 0x28));
            c.A0 = a.ReadU32((uint)(c.A2 + 0x10));
            c.V1 = c.V0 + 1;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            a.WriteU32((uint)(c.A2 + 0x28), c.V1);
            // ReadU16 zero-extends, so a target is 0..65535 halfwords from the stream base.
            c.V0 = a.ReadU16((uint)(c.V0 + 0));
        } else {
            c.V0 = a.ReadU32((uint)(c.A2 + 0x28));
            c.V0 = c.V0 + 1;
        }
        a.WriteU32((uint)(c.A2 + 0x28), c.V0);
    }

    // Function: func_8005CCD0 @ 0x8005CCD0
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CCD0(CpuContext c, IMemory m) {
        // Same as func_8005CC78, but jumps when the slot is greater than zero as a signed value. A
        // zero or negative slot, for example 0xFFFFFFFF (-1), only skips the operand.
        var a = (PSMemory)m;
        c.A2 = c.A0;
        c.A1 = (uint)((int)c.A1 >> 6);
        c.A1 = c.A1 & 0x1C;
        c.A1 = c.A1 + c.A2;
        c.V0 = a.ReadU32((uint)(c.A1 + 0x150));
        if ((int)c.V0 > 0) {
            c.V0 = a.ReadU32((uint)(c.A2 + 0x28));
            c.A0 = a.ReadU32((uint)(c.A2 + 0x10));
            c.V1 = c.V0 + 1;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            a.WriteU32((uint)(c.A2 + 0x28), c.V1);
            c.V0 = a.ReadU16((uint)(c.V0 + 0));
        } else {
            c.V0 = a.ReadU32((uint)(c.A2 + 0x28));
            c.V0 = c.V0 + 1;
        }
        a.WriteU32((uint)(c.A2 + 0x28), c.V0);
    }

    // Function: func_8005CD28 @ 0x8005CD28
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CD28(CpuContext c, IMemory m) {
        // Reads the operand halfword as a jump target, pushes the cursor that follows the operand
        // onto the stack at +0x170 and raises the depth at +0x190 by one, then sets the cursor to
        // the target. func_8005C8CC pops the pushed value back. The stack array spans
        // +0x170..+0x18C, which is eight entries.
        var a = (PSMemory)m;
        c.V0 = a.ReadU32((uint)(c.A0 + 0x28));
        c.A1 = a.ReadU32((uint)(c.A0 + 0x10));
        c.V1 = c.V0 + 1;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.A1;
        a.WriteU32((uint)(c.A0 + 0x28), c.V1);
        c.A2 = a.ReadU16((uint)(c.V0 + 0));
        // The cursor read here already includes the step past the operand, so a later pop resumes
        // after it.
        c.V0 = a.ReadU32((uint)(c.A0 + 0x190));
        c.A1 = a.ReadU32((uint)(c.A0 + 0x28));
        c.V1 = c.V0 + 1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        a.WriteU32((uint)(c.A0 + 0x190), c.V1);
        a.WriteU32((uint)(c.V0 + 0x170), c.A1);
        a.WriteU32((uint)(c.A0 + 0x28), c.A2);
    }

    // Function: func_8005CD68 @ 0x8005CD68
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CD68(CpuContext c, IMemory m) {
        // Opens a loop from the command word alone. The slot index is (A1 >> 8) & 7, the limit is
        // A1 & 0xFF, the step is 1, the start is the current cursor, and the named slot is
        // cleared. Example: A1 = 0x0205 opens a loop on slot 2 with limit 5, so func_8005CA1C
        // jumps back four times and the body runs five times.
        var a = (PSMemory)m;
        c.V0 = a.ReadU32((uint)(c.A0 + 0x214));
        c.A2 = (uint)((int)c.A1 >> 8);
        c.A2 = c.A2 & 7;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        a.WriteU32((uint)(c.V0 + 0x1B4), c.A2);
        c.V0 = a.ReadU32((uint)(c.A0 + 0x214));
        c.V1 = a.ReadU32((uint)(c.A0 + 0x28));
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        a.WriteU32((uint)(c.V0 + 0x194), c.V1);
        c.V0 = a.ReadU32((uint)(c.A0 + 0x214));
        c.V1 = 1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        a.WriteU32((uint)(c.V0 + 0x1D4), c.V1);
        c.V0 = a.ReadU32((uint)(c.A0 + 0x214));
        // The depth is raised before the limit is stored, but the limit goes to the entry at the
        // old depth, the same entry as the other three fields.
        c.A1 = c.A1 & 0xFF;
        c.A2 = c.A2 << 2;
        c.A2 = c.A2 + c.A0;
        c.V1 = c.V0 + 1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        a.WriteU32((uint)(c.A0 + 0x214), c.V1);
        a.WriteU32((uint)(c.V0 + 0x1F4), c.A1);
        a.WriteU32((uint)(c.A2 + 0x150), 0);
    }

    // Function: func_8005CDD4 @ 0x8005CDD4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CDD4(CpuContext c, IMemory m) {
        // Opens a loop like func_8005CD68, but the slot's initial value, its step and its limit
        // come from the three words at the pointer func_8005C6A4 returns (V0+0, +4, +8). Only the
        // slot index comes from the command word, which is kept in S0 across the call.
        var a = (PSMemory)m;
        c.SP -= 0x20;
        a.WriteU32((uint)(c.SP + 0x14), c.S1);
        c.S1 = c.A0;
        a.WriteU32((uint)(c.SP + 0x10), c.S0);
        a.WriteU32((uint)(c.SP + 0x18), c.RA);
        c.S0 = c.A1;
        c.RA = 0x8005CDF0;
        func_8005C6A4(c, m);
        c.V1 = a.ReadU32((uint)(c.S1 + 0x214));
        c.S0 = (uint)((int)c.S0 >> 8);
        c.S0 = c.S0 & 7;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S1;
        a.WriteU32((uint)(c.V1 + 0x1B4), c.S0);
        c.V1 = a.ReadU32((uint)(c.S1 + 0x214));
        // The start cursor is read after func_8005C6A4 returns, so it reflects any cursor change
        // that call made.
        c.A0 = a.ReadU32((uint)(c.S1 + 0x28));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S1;
        a.WriteU32((uint)(c.V1 + 0x194), c.A0);
        c.V1 = a.ReadU32((uint)(c.V0 + 0));
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 + c.S1;
        a.WriteU32((uint)(c.S0 + 0x150), c.V1);
        c.V1 = a.ReadU32((uint)(c.S1 + 0x214));
        c.A0 = a.ReadU32((uint)(c.V0 + 4));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S1;
        a.WriteU32((uint)(c.V1 + 0x1D4), c.A0);
        c.V1 = a.ReadU32((uint)(c.S1 + 0x214));
        c.A0 = c.V1 + 1;
        a.WriteU32((uint)(c.S1 + 0x214), c.A0);
        c.V0 = a.ReadU32((uint)(c.V0 + 8));
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S1;
        a.WriteU32((uint)(c.V1 + 0x1F4), c.V0);
        c.RA = a.ReadU32((uint)(c.SP + 0x18));
        c.S1 = a.ReadU32((uint)(c.SP + 0x14));
        c.S0 = a.ReadU32((uint)(c.SP + 0x10));
        c.SP = c.SP + 0x20;
    }

    // Function: func_8005CE78 @ 0x8005CE78
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CE78(CpuContext c, IMemory m) {
        // Stores the value returned by func_8005C820 into slot (A1 >> 8) & 7. A1 is kept in S0
        // across the call.
        var a = (PSMemory)m;
        c.SP -= 0x20;
        a.WriteU32((uint)(c.SP + 0x14), c.S1);
        c.S1 = c.A0;
        a.WriteU32((uint)(c.SP + 0x10), c.S0);
        a.WriteU32((uint)(c.SP + 0x18), c.RA);
        c.S0 = c.A1;
        c.RA = 0x8005CE94;
        func_8005C820(c, m);
        c.S0 = (uint)((int)c.S0 >> 6);
        c.S0 = c.S0 & 28;
        c.S0 = c.S0 + c.S1;
        a.WriteU32((uint)(c.S0 + 0x150), c.V0);
        c.RA = a.ReadU32((uint)(c.SP + 0x18));
        c.S1 = a.ReadU32((uint)(c.SP + 0x14));
        c.S0 = a.ReadU32((uint)(c.SP + 0x10));
        c.SP = c.SP + 0x20;
    }

    // Function: func_8005CEBC @ 0x8005CEBC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005CEBC(CpuContext c, IMemory m) {
        // Sets the word at +0x16C (slot 7) to the low 11 bits of A1, a value from 0 to 2047; for
        // example A1 = 0x1234 stores 0x234. A pop from an empty stack in func_8005C8CC takes its
        // cursor from this word.
        var a = (PSMemory)m;
        c.A1 = c.A1 & 0x7FF;
        a.WriteU32((uint)(c.A0 + 0x16C), c.A1);
    }
}
