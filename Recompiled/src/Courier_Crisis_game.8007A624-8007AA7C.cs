using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8007A624(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.V0 = mem.ReadU32(c.GP + 2420); /* lw        $v0, 0x974($gp) */
    c.A2 = mem.ReadU32(c.GP + 2096); /* lw        $a2, 0x830($gp) */
    c.V0 = (c.V0 < 256) ? 1u : 0; /* sltiu     $v0, $v0, 0x100 */
    c.A3 = c.A0; /* or        $a3, $a0, $zero */
    if (c.V0 == 0) goto L_return_zero;
    c.A0 = mem.ReadU32(c.A3); /* lw        $a0, 0x0($a3) */
    c.V0 = 0x800C0000; /* lui       $v0, 0x800C */
    c.V0 = mem.ReadU32(c.V0 - 0x63C); /* lw        $v0, -0x63C($v0) */
    c.T0 = mem.ReadU16(c.A0 + 2); /* lhu       $t0, 0x2($a0) */
    if (c.A0 == c.V0) {
        mem.WriteU8(c.A2 + 20, 0); /* sb        $zero, 0x14($a2) */
        goto L_insert;
    }
    c.V0 = 0x800F0000; /* lui       $v0, 0x800F */
    c.V0 = mem.ReadU32(c.V0 - 0x6F98); /* lw        $v0, -0x6F98($v0) */
    if (c.A0 == c.V0) {
        c.V0 = 0x7; /* addiu     $v0, $zero, 0x7 */
        goto L_store_mode;
    }
    c.V0 = (uint)((int)c.T0 >> 12); /* sra       $v0, $t0, 12 */
    c.V1 = c.T0 & 0xF80; /* andi      $v1, $t0, 0xF80 */
    if (c.V0 == 0) {
        c.V1 = c.T0 & 0xFFF; /* andi      $v1, $t0, 0xFFF */
        c.V0 = 0x3; /* addiu     $v0, $zero, 0x3 */
        if (c.V1 == 0x181) c.V0 = 0x2;
        goto L_store_mode;
    }
    c.A1 = c.T0 & 0xFFF; /* andi      $a1, $t0, 0xFFF */
    if (c.V1 == 0x380) {
        c.V0 = 0x4; /* addiu     $v0, $zero, 0x4 */
        goto L_store_mode;
    }
    if (c.A1 == 0x401) {
        c.V0 = 0x8; /* addiu     $v0, $zero, 0x8 */
        goto L_store_mode;
    }
    if (c.A1 == 0x280) {
        c.V0 = 0x9; /* addiu     $v0, $zero, 0x9 */
        goto L_store_mode;
    }
    if (c.V1 != 0x500 && c.V1 != 0x600) {
        c.V0 = 0x5; /* addiu     $v0, $zero, 0x5 */
        if (c.V1 == 0x480) goto L_store_mode;
        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4); /* lh        $v1, 0x4($a0) */
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 28); /* lh        $v0, 0x1C($a0) */
        if (c.V1 == c.V0) {
            c.V0 = 0x9; /* addiu     $v0, $zero, 0x9 */
            goto L_store_mode;
        }
        if (c.A1 == 0x40A) {
            c.V0 = mem.ReadU32(c.A3); /* lw        $v0, 0x0($a3) */
            c.V1 = 0x800C0000; /* lui       $v1, 0x800C */
            c.V1 = mem.ReadU32(c.V1 - 0x63C); /* lw        $v1, -0x63C($v1) */
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 6); /* lh        $a0, 0x6($v0) */
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 6); /* lh        $v0, 0x6($v1) */
            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0; /* slt       $v0, $v0, $a0 */
            if (c.V0 == 0) c.V0 = 0xA;
            goto L_store_mode;
        }
        c.V0 = 0x1; /* addiu     $v0, $zero, 0x1 */
        if (c.A1 == 0x40C) c.V0 = 0xB;
        goto L_store_mode;
    }
    c.V0 = mem.ReadU16(c.A0 + 50); /* lhu       $v0, 0x32($a0) */
    if (c.V0 == 0) goto L_mode_6_or_9;
    c.V0 = c.V0 - 1; /* addiu     $v0, $v0, -0x1 */
    c.A0 = c.V0 & 0xFFFF; /* andi      $a0, $v0, 0xFFFF */
    c.V0 = 0x7FFF; /* ori       $v0, $zero, 0x7FFF */
    c.V0 = (c.V0 < c.A0) ? 1u : 0; /* sltu      $v0, $v0, $a0 */
    c.A1 = 0; /* or        $a1, $zero, $zero */
    if (c.V0 == 0) {
        c.V0 = c.A0 << 1; /* sll       $v0, $a0, 1 */
        c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
        c.V1 = 0x800A0000; /* lui       $v1, 0x800A */
        c.V1 = mem.ReadU32(c.V1 + 0x148C); /* lw        $v1, 0x148C($v1) */
        c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
        c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
        c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
        c.A1 = c.V1 + c.V0; /* addu      $a1, $v1, $v0 */
    }
    c.V0 = mem.ReadU16(c.A1 + 34); /* lhu       $v0, 0x22($a1) */
    if (c.V0 == 0) goto L_mode_6_or_9;
    c.V0 = c.V0 - 1; /* addiu     $v0, $v0, -0x1 */
    c.A0 = c.V0 & 0xFFFF; /* andi      $a0, $v0, 0xFFFF */
    c.V0 = 0x7FFF; /* ori       $v0, $zero, 0x7FFF */
    c.V0 = (c.V0 < c.A0) ? 1u : 0; /* sltu      $v0, $v0, $a0 */
    c.V1 = 0; /* or        $v1, $zero, $zero */
    if (c.V0 == 0) {
        c.V0 = c.A0 << 1; /* sll       $v0, $a0, 1 */
        c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
        c.V1 = 0x800A0000; /* lui       $v1, 0x800A */
        c.V1 = mem.ReadU32(c.V1 + 0x148C); /* lw        $v1, 0x148C($v1) */
        c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
        c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
        c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
        c.V1 = c.V1 + c.V0; /* addu      $v1, $v1, $v0 */
    }
    c.V1 = mem.ReadU32(c.V1 + 8); /* lw        $v1, 0x8($v1) */
    if (c.V1 == 0x17) {
        c.V0 = 0x800A0000; /* lui       $v0, 0x800A */
        c.V0 = mem.ReadU32(c.V0 + 0x1570); /* lw        $v0, 0x1570($v0) */
        if (c.V0 != 0) goto L_return_zero;
        goto L_check_flags;
    }
    c.V0 = mem.ReadU16(c.A1 + 34); /* lhu       $v0, 0x22($a1) */
    c.V0 = c.V0 - 1; /* addiu     $v0, $v0, -0x1 */
    c.A0 = c.V0 & 0xFFFF; /* andi      $a0, $v0, 0xFFFF */
    c.V0 = 0x7FFF; /* ori       $v0, $zero, 0x7FFF */
    c.V0 = (c.V0 < c.A0) ? 1u : 0; /* sltu      $v0, $v0, $a0 */
    c.V1 = 0; /* or        $v1, $zero, $zero */
    if (c.V0 == 0) {
        c.V0 = c.A0 << 1; /* sll       $v0, $a0, 1 */
        c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
        c.V1 = 0x800A0000; /* lui       $v1, 0x800A */
        c.V1 = mem.ReadU32(c.V1 + 0x148C); /* lw        $v1, 0x148C($v1) */
        c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
        c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
        c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
        c.V1 = c.V1 + c.V0; /* addu      $v1, $v1, $v0 */
    }
    c.V1 = mem.ReadU32(c.V1 + 8); /* lw        $v1, 0x8($v1) */
    if (c.V1 != 0x18) goto L_mode_6_or_9;
    c.V1 = 0x800A0000; /* lui       $v1, 0x800A */
    c.V1 = mem.ReadU32(c.V1 + 0x1570); /* lw        $v1, 0x1570($v1) */
    c.V0 = 0x1; /* addiu     $v0, $zero, 0x1 */
    if (c.V1 != c.V0) goto L_return_zero;
L_check_flags:
    c.V0 = mem.ReadU16(c.A1 + 34); /* lhu       $v0, 0x22($a1) */
    c.V0 = c.V0 - 1; /* addiu     $v0, $v0, -0x1 */
    c.A0 = c.V0 & 0xFFFF; /* andi      $a0, $v0, 0xFFFF */
    c.V0 = 0x7FFF; /* ori       $v0, $zero, 0x7FFF */
    c.V0 = (c.V0 < c.A0) ? 1u : 0; /* sltu      $v0, $v0, $a0 */
    c.V1 = 0; /* or        $v1, $zero, $zero */
    if (c.V0 == 0) {
        c.V0 = c.A0 << 1; /* sll       $v0, $a0, 1 */
        c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
        c.V1 = 0x800A0000; /* lui       $v1, 0x800A */
        c.V1 = mem.ReadU32(c.V1 + 0x148C); /* lw        $v1, 0x148C($v1) */
        c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
        c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
        c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
        c.V1 = c.V1 + c.V0; /* addu      $v1, $v1, $v0 */
    }
    c.A0 = 0x800A0000; /* lui       $a0, 0x800A */
    c.A0 = mem.ReadU32(c.A0 + 0x175C); /* lw        $a0, 0x175C($a0) */
    c.V1 = mem.ReadU32(c.V1 + 40); /* lw        $v1, 0x28($v1) */
    c.V0 = 0x1; /* addiu     $v0, $zero, 0x1 */
    c.V0 = c.V0 << (int)(c.A0 & 31); /* sllv      $v0, $v0, $a0 */
    c.V1 = c.V1 & c.V0; /* and       $v1, $v1, $v0 */
    if (c.V1 != 0) goto L_mode_6_or_9;
    c.V1 = c.T0 & 0xFFF; /* andi      $v1, $t0, 0xFFF */
L_return_zero:
    c.V0 = 0; /* or        $v0, $zero, $zero */
    return;
L_mode_6_or_9:
    c.V1 = c.T0 & 0xFFF; /* andi      $v1, $t0, 0xFFF */
    c.V0 = 0x6; /* addiu     $v0, $zero, 0x6 */
    if (c.V1 == 0x601) c.V0 = 0x9;
L_store_mode:
    mem.WriteU8(c.A2 + 20, (byte)c.V0); /* sb        $v0, 0x14($a2) */
L_insert:
    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 38); /* lh        $v0, 0x26($a3) */
    c.A0 = mem.ReadU32(c.GP + 720); /* lw        $a0, 0x2D0($gp) */
    c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0; /* slt       $v0, $a0, $v0 */
    if (c.V0 != 0) {
        c.V0 = 0x5; /* addiu     $v0, $zero, 0x5 */
        c.V1 = mem.ReadU8(c.A2 + 20); /* lbu       $v1, 0x14($a2) */
        if (c.V1 != c.V0) {
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 44); /* lh        $v0, 0x2C($a3) */
            c.V0 = c.V0 - c.A0; /* subu      $v0, $v0, $a0 */
            c.A1 = (uint)((int)c.V0 >> 3); /* sra       $a1, $v0, 3 */
            if ((int)c.A1 < 0) c.A1 = 0;
            c.A1 = c.A1 + 256; /* addiu     $a1, $a1, 0x100 */
            c.V0 = ((int)c.A1 < 1024) ? 1u : 0; /* slti      $v0, $a1, 0x400 */
            if (c.V0 == 0) c.A1 = 0x3FF;
            c.V1 = mem.ReadU32(c.A3); /* lw        $v1, 0x0($a3) */
            c.V0 = mem.ReadU16(c.V1 + 26); /* lhu       $v0, 0x1A($v1) */
            c.V0 = c.V0 & 0xF000; /* andi      $v0, $v0, 0xF000 */
            mem.WriteU16(c.V1 + 26, (ushort)c.V0); /* sh        $v0, 0x1A($v1) */
            c.A0 = mem.ReadU32(c.A3); /* lw        $a0, 0x0($a3) */
            c.V1 = mem.ReadU16(c.A0 + 26); /* lhu       $v1, 0x1A($a0) */
            c.V0 = 0x1; /* addiu     $v0, $zero, 0x1 */
            c.V1 = c.V1 | c.A1; /* or        $v1, $v1, $a1 */
            mem.WriteU16(c.A0 + 26, (ushort)c.V1); /* sh        $v1, 0x1A($a0) */
            return;
        }
    }
    mem.WriteU32(c.A2 + 16, c.A3); /* sw        $a3, 0x10($a2) */
    c.V0 = mem.ReadU32(c.A2 + 16); /* lw        $v0, 0x10($a2) */
    c.V1 = mem.ReadU32(c.GP + 2420); /* lw        $v1, 0x974($gp) */
    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 34); /* lh        $a0, 0x22($v0) */
    c.V0 = mem.ReadU32(c.GP + 2096); /* lw        $v0, 0x830($gp) */
    c.V1 = c.V1 + 1; /* addiu     $v1, $v1, 0x1 */
    mem.WriteU32(c.GP + 2420, c.V1); /* sw        $v1, 0x974($gp) */
    c.V0 = c.V0 + 24; /* addiu     $v0, $v0, 0x18 */
    mem.WriteU32(c.GP + 2096, c.V0); /* sw        $v0, 0x830($gp) */
    if ((int)c.A0 < 0) c.A0 = 0;
    c.V0 = ((int)c.A0 < 320) ? 1u : 0; /* slti      $v0, $a0, 0x140 */
    if (c.V0 == 0) c.A0 = 0x13F;
    c.V0 = mem.ReadU32(c.GP + 2408); /* lw        $v0, 0x968($gp) */
    c.V1 = c.A0 << 2; /* sll       $v1, $a0, 2 */
    c.V1 = c.V1 + c.V0; /* addu      $v1, $v1, $v0 */
    c.A0 = mem.ReadU32(c.V1); /* lw        $a0, 0x0($v1) */
    c.V0 = 0x1; /* addiu     $v0, $zero, 0x1 */
    mem.WriteU32(c.A2 + 12, c.A0); /* sw        $a0, 0xC($a2) */
    mem.WriteU32(c.V1, c.A2); /* sw        $a2, 0x0($v1) */
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8007A9F8(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.V0 = mem.ReadU32(c.GP + 2948); /* lw        $v0, 0xB84($gp) */
    c.V1 = mem.ReadU32(c.GP + 2408); /* lw        $v1, 0x968($gp) */
    c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
    c.V0 = c.V0 + c.V1; /* addu      $v0, $v0, $v1 */
    c.V0 = mem.ReadU32(c.V0); /* lw        $v0, 0x0($v0) */
    c.A0 = c.V1; /* or        $a0, $v1, $zero */
    if (c.V0 == 0) {
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.GP + 2948); /* lw        $v0, 0xB84($gp) */
            c.V1 = c.V0 + 1; /* addiu     $v1, $v0, 0x1 */
            c.V0 = (c.V1 < 320) ? 1u : 0; /* sltiu     $v0, $v1, 0x140 */
            mem.WriteU32(c.GP + 2948, c.V1); /* sw        $v1, 0xB84($gp) */
            if (c.V0 == 0) return;
            c.V0 = c.V1 << 2; /* sll       $v0, $v1, 2 */
            c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
            c.V0 = mem.ReadU32(c.V0); /* lw        $v0, 0x0($v0) */
        } while (c.V0 == 0);
    }
    c.V1 = mem.ReadU32(c.GP + 2948); /* lw        $v1, 0xB84($gp) */
    c.V0 = mem.ReadU32(c.GP + 2408); /* lw        $v0, 0x968($gp) */
    c.V1 = c.V1 << 2; /* sll       $v1, $v1, 2 */
    c.V1 = c.V1 + c.V0; /* addu      $v1, $v1, $v0 */
    c.V0 = mem.ReadU32(c.V1); /* lw        $v0, 0x0($v1) */
    c.A0 = mem.ReadU32(c.V0 + 12); /* lw        $a0, 0xC($v0) */
    mem.WriteU32(c.V1, c.A0); /* sw        $a0, 0x0($v1) */
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8007AA7C(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.V0 = mem.ReadU32(c.GP + 2948); /* lw        $v0, 0xB84($gp) */
    c.V1 = mem.ReadU32(c.GP + 2408); /* lw        $v1, 0x968($gp) */
    c.SP -= 24; /* addiu     $sp, $sp, -0x18 */
    mem.WriteU32(c.SP + 16, c.RA); /* sw        $ra, 0x10($sp) */
    c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
    c.V0 = c.V0 + c.V1; /* addu      $v0, $v0, $v1 */
    c.V0 = mem.ReadU32(c.V0); /* lw        $v0, 0x0($v0) */
    c.A0 = c.V1; /* or        $a0, $v1, $zero */
    if (c.V0 == 0) {
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.GP + 2948); /* lw        $v0, 0xB84($gp) */
            c.V1 = c.V0 + 1; /* addiu     $v1, $v0, 0x1 */
            c.V0 = (c.V1 < 320) ? 1u : 0; /* sltiu     $v0, $v1, 0x140 */
            mem.WriteU32(c.GP + 2948, c.V1); /* sw        $v1, 0xB84($gp) */
            if (c.V0 == 0) {
                c.V1 = 0; /* or        $v1, $zero, $zero */
                goto L_first_popped;
            }
            c.V0 = c.V1 << 2; /* sll       $v0, $v1, 2 */
            c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
            c.V0 = mem.ReadU32(c.V0); /* lw        $v0, 0x0($v0) */
        } while (c.V0 == 0);
    }
    c.V0 = mem.ReadU32(c.GP + 2948); /* lw        $v0, 0xB84($gp) */
    c.V1 = mem.ReadU32(c.GP + 2408); /* lw        $v1, 0x968($gp) */
    c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
    c.V0 = c.V0 + c.V1; /* addu      $v0, $v0, $v1 */
    c.V1 = mem.ReadU32(c.V0); /* lw        $v1, 0x0($v0) */
    c.A0 = mem.ReadU32(c.V1 + 12); /* lw        $a0, 0xC($v1) */
    mem.WriteU32(c.V0, c.A0); /* sw        $a0, 0x0($v0) */
L_first_popped:
    RecompOne.Runtime.Interrupts.Poll(c, m);
    mem.WriteU32(c.GP + 2604, c.V1); /* sw        $v1, 0xA2C($gp) */
    mem.WriteU32(c.GP + 2532, c.V1); /* sw        $v1, 0x9E4($gp) */
    c.V0 = 0; /* or        $v0, $zero, $zero */
    if (c.V1 == 0) goto L_restore;
    mem.WriteU32(c.V1, 0); /* sw        $zero, 0x0($v1) */
    mem.WriteU32(c.V1 + 4, 0); /* sw        $zero, 0x4($v1) */
L_next:
    RecompOne.Runtime.Interrupts.Poll(c, m);
    c.V0 = mem.ReadU32(c.GP + 2948); /* lw        $v0, 0xB84($gp) */
    c.V1 = mem.ReadU32(c.GP + 2408); /* lw        $v1, 0x968($gp) */
    c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
    c.V0 = c.V0 + c.V1; /* addu      $v0, $v0, $v1 */
    c.V0 = mem.ReadU32(c.V0); /* lw        $v0, 0x0($v0) */
    c.A0 = c.V1; /* or        $a0, $v1, $zero */
    if (c.V0 == 0) {
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.GP + 2948); /* lw        $v0, 0xB84($gp) */
            c.V1 = c.V0 + 1; /* addiu     $v1, $v0, 0x1 */
            c.V0 = (c.V1 < 320) ? 1u : 0; /* sltiu     $v0, $v1, 0x140 */
            mem.WriteU32(c.GP + 2948, c.V1); /* sw        $v1, 0xB84($gp) */
            if (c.V0 == 0) {
                c.V1 = 0; /* or        $v1, $zero, $zero */
                goto L_next_popped;
            }
            c.V0 = c.V1 << 2; /* sll       $v0, $v1, 2 */
            c.V0 = c.V0 + c.A0; /* addu      $v0, $v0, $a0 */
            c.V0 = mem.ReadU32(c.V0); /* lw        $v0, 0x0($v0) */
        } while (c.V0 == 0);
    }
    c.V0 = mem.ReadU32(c.GP + 2948); /* lw        $v0, 0xB84($gp) */
    c.V1 = mem.ReadU32(c.GP + 2408); /* lw        $v1, 0x968($gp) */
    c.V0 = c.V0 << 2; /* sll       $v0, $v0, 2 */
    c.V0 = c.V0 + c.V1; /* addu      $v0, $v0, $v1 */
    c.V1 = mem.ReadU32(c.V0); /* lw        $v1, 0x0($v0) */
    c.A0 = mem.ReadU32(c.V1 + 12); /* lw        $a0, 0xC($v1) */
    mem.WriteU32(c.V0, c.A0); /* sw        $a0, 0x0($v0) */
L_next_popped:
    RecompOne.Runtime.Interrupts.Poll(c, m);
    c.V0 = 0x1; /* addiu     $v0, $zero, 0x1 */
    if (c.V1 == 0) goto L_finish;
    c.A0 = 0x800A0000; /* lui       $a0, 0x800A */
    c.A0 = c.A0 + 5948; /* addiu     $a0, $a0, 0x173C */
    c.A1 = c.V1; /* or        $a1, $v1, $zero */
    c.RA = 0x8007ABAC; /* jal       0x8007ABE0 */
    func_8007ABE0(c, m);
    goto L_next;
L_finish:
    c.V1 = mem.ReadU32(c.GP + 2604); /* lw        $v1, 0xA2C($gp) */
    mem.WriteU16(c.GP + 2228, 0); /* sh        $zero, 0x8B4($gp) */
    mem.WriteU32(c.GP + 2948, 0); /* sw        $zero, 0xB84($gp) */
    mem.WriteU32(c.GP + 2532, c.V1); /* sw        $v1, 0x9E4($gp) */
    mem.WriteU32(c.V1 + 8, 0); /* sw        $zero, 0x8($v1) */
L_restore:
    c.RA = mem.ReadU32(c.SP + 16); /* lw        $ra, 0x10($sp) */
    c.SP += 24; /* addiu     $sp, $sp, 0x18 */
}

}
