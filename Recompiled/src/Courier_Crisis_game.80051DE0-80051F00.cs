using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80051DE0(CpuContext c, IMemory m) { unchecked {
            PSMemory a = (PSMemory)m;
            c.SP -= 8;
            c.T3 = c.A1;
            c.A3 = c.A2;
            c.T4 = 0;
            c.V0 = a.ReadU32(c.GP + 1228);
            c.T2 = 0;
            c.T1 = c.A3;
            c.T0 = 2148073472 + 30448;
            c.T5 = 0 - c.V0;
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = a.ReadU32(c.T0); /*lw         $a1, 0($t0)*/
                c.V0 = a.ReadU32(c.A3); /*lw         $v0, 0($a3)*/
                c.A2 = a.ReadU16(c.T3); /*lhu        $a2, 0($t3)*/
                c.A1 <<= 3; /*sll        $a1, $a1, 3*/
                c.V0 = c.A1 + c.V0; /*addu       $v0, $a1, $v0*/
                c.V0 = a.ReadU16(c.V0); /*lhu        $v0, 0($v0)*/
                c.A2 = c.A2 - c.V0; /*subu       $a2, $a2, $v0*/
                a.WriteU16(c.SP + 0, (ushort)(c.A2)); /*sh         $a2, 0($sp)*/
                c.V0 = a.ReadU32(c.A3); /*lw         $v0, 0($a3)*/
                c.A0 = a.ReadU16(c.T3 + 2); /*lhu        $a0, 2($t3)*/
                c.V0 = c.A1 + c.V0; /*addu       $v0, $a1, $v0*/
                c.V0 = a.ReadU16(c.V0 + 2); /*lhu        $v0, 2($v0)*/
                c.A0 = c.A0 - c.V0; /*subu       $a0, $a0, $v0*/
                a.WriteU16(c.SP + 2, (ushort)(c.A0)); /*sh         $a0, 2($sp)*/
                c.V0 = a.ReadU32(c.A3); /*lw         $v0, 0($a3)*/
                c.V1 = a.ReadU16(c.T3 + 4); /*lhu        $v1, 4($t3)*/
                c.A1 = c.A1 + c.V0; /*addu       $a1, $a1, $v0*/
                c.V0 = a.ReadU16(c.A1 + 4); /*lhu        $v0, 4($a1)*/
                c.V1 = c.V1 - c.V0; /*subu       $v1, $v1, $v0*/
                a.WriteU16(c.SP + 4, (ushort)(c.V1)); /*sh         $v1, 4($sp)*/
                c.V0 = a.ReadU32(c.T1 + 20); /*lw         $v0, 20($t1)*/
                c.A1 = a.ReadU32(c.V0 + 0); /*lw         $a1, 0($v0)*/
                c.A2 <<= 16; /*sll        $a2, $a2, 16*/
                c.A2 = (uint)((int)c.A2 >> 16); /*sra        $a2, $a2, 16*/
                long product = (long)(int)c.A2 * (int)c.A1; /*mult       $a2, $a1*/
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A1 = a.ReadU32(c.V0 + 4); /*lw         $a1, 4($v0)*/
                c.A2 = c.LO; /*mflo       $a2*/
                c.A0 <<= 16; /*sll        $a0, $a0, 16*/
                c.A0 = (uint)((int)c.A0 >> 16); /*sra        $a0, $a0, 16*/
                product = (long)(int)c.A0 * (int)c.A1; /*mult       $a0, $a1*/
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = a.ReadU32(c.V0 + 8); /*lw         $v0, 8($v0)*/
                c.A0 = c.LO; /*mflo       $a0*/
                c.V1 <<= 16; /*sll        $v1, $v1, 16*/
                c.V1 = (uint)((int)c.V1 >> 16); /*sra        $v1, $v1, 16*/
                product = (long)(int)c.V1 * (int)c.V0; /*mult       $v1, $v0*/
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = (uint)((int)c.A2 >> 16); /*sra        $v1, $a2, 16*/
                c.V0 = (uint)((int)c.A0 >> 16); /*sra        $v0, $a0, 16*/
                c.V1 = c.V1 + c.V0; /*addu       $v1, $v1, $v0*/
                c.T7 = c.LO; /*mflo       $t7*/
                c.V0 = (uint)((int)c.T7 >> 16); /*sra        $v0, $t7, 16*/
                c.V1 = c.V1 + c.V0; /*addu       $v1, $v1, $v0*/
                if ((int)c.V1 > 0) {
                    c.V0 = 10; /*addiu      $v0, $zero, 10*/
                    c.SP += 8; /*addiu      $sp, $sp, 8*/
                    return;
                }
                c.V0 = 10; /*addiu      $v0, $zero, 10*/
                c.V0 = ((int)c.T5 < (int)c.V1) ? 1U : 0U; /*slt        $v0, $t5, $v1*/
                if (c.V0 != 0) {
                    c.T4 = 1; /*addiu      $t4, $zero, 1*/
                }
                c.T1 = c.T1 + 4; /*addiu      $t1, $t1, 4*/
                c.T2 = c.T2 + 1; /*addiu      $t2, $t2, 1*/
                c.V0 = ((int)c.T2 < 4) ? 1U : 0U; /*slti       $v0, $t2, 4*/
                if (c.V0 == 0) {
                    break;
                }
                c.T0 = c.T0 + 4; /*addiu      $t0, $t0, 4*/
            }
            c.T0 = c.T0 + 4; /*addiu      $t0, $t0, 4*/
            if (c.T4 != 0) {
                c.V0 = 0xb; /*addiu      $v0, $zero, 11*/
            } else {
                c.V0 = 0xb; /*addiu      $v0, $zero, 11*/
                c.V0 = 0xc; /*addiu      $v0, $zero, 12*/
            }
            c.SP += 8; /*addiu      $sp, $sp, 8*/
    }} /*func*/

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80051F00(CpuContext c, IMemory m) { unchecked {
            PSMemory a = (PSMemory)m;
            c.SP -= 96; /*addiu      $sp, $sp, -96*/
            a.WriteU32(c.SP + 60, c.S1); /*sw         $s1, 60($sp)*/
            c.S1 = c.A1; /*or         $s1, $a1, $zero*/
            a.WriteU32(c.SP + 88, c.RA); /*sw         $ra, 88($sp)*/
            a.WriteU32(c.SP + 84, c.S7); /*sw         $s7, 84($sp)*/
            a.WriteU32(c.SP + 80, c.S6); /*sw         $s6, 80($sp)*/
            a.WriteU32(c.SP + 76, c.S5); /*sw         $s5, 76($sp)*/
            a.WriteU32(c.SP + 72, c.S4); /*sw         $s4, 72($sp)*/
            a.WriteU32(c.SP + 68, c.S3); /*sw         $s3, 68($sp)*/
            a.WriteU32(c.SP + 64, c.S2); /*sw         $s2, 64($sp)*/
            a.WriteU32(c.SP + 56, c.S0); /*sw         $s0, 56($sp)*/
            c.V0 = a.ReadU32(c.S1); /*lw         $v0, 0($s1)*/
            c.V1 = a.ReadU32(c.S1 + 4); /*lw         $v1, 4($s1)*/
            c.S2 = c.A0; /*or         $s2, $a0, $zero*/
            c.A0 = (uint)(short)a.ReadU16(c.V0); /*lh         $a0, 0($v0)*/
            c.V0 = (uint)(short)a.ReadU16(c.V1); /*lh         $v0, 0($v1)*/
            c.A0 = c.A0 - c.V0; /*subu       $a0, $a0, $v0*/
            a.WriteU32(c.SP + 24, c.A0); /*sw         $a0, 24($sp)*/
            c.V0 = a.ReadU32(c.S1); /*lw         $v0, 0($s1)*/
            c.V1 = a.ReadU32(c.S1 + 4); /*lw         $v1, 4($s1)*/
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2); /*lh         $v0, 2($v0)*/
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 2); /*lh         $v1, 2($v1)*/
            c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
            a.WriteU32(c.SP + 28, c.V0); /*sw         $v0, 28($sp)*/
            c.V0 = a.ReadU32(c.S1); /*lw         $v0, 0($s1)*/
            c.V1 = a.ReadU32(c.S1 + 4); /*lw         $v1, 4($s1)*/
            c.S3 = c.A2; /*or         $s3, $a2, $zero*/
            c.S6 = 0; /*or         $s6, $zero, $zero*/
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 4); /*lh         $a1, 4($v0)*/
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 4); /*lh         $v0, 4($v1)*/
            c.S4 = uint.MaxValue; /*addiu      $s4, $zero, -1*/
            c.S7 = 0; /*or         $s7, $zero, $zero*/
            c.S5 = 0; /*or         $s5, $zero, $zero*/
            c.A1 = c.A1 - c.V0; /*subu       $a1, $a1, $v0*/
            bool runLoop = false;
            if (c.A0 != 0) {
                a.WriteU32(c.SP + 32, c.A1); /*sw         $a1, 32($sp)*/
            } else {
                a.WriteU32(c.SP + 32, c.A1); /*sw         $a1, 32($sp)*/
                if (c.A1 == 0) {
                    runLoop = true;
                }
                c.T0 = 0; /*or         $t0, $zero, $zero*/
            }
            if (!runLoop) {
                c.A0 = c.SP + 24; /*addiu      $a0, $sp, 24*/
                c.A1 = c.S3 + 4; /*addiu      $a1, $s3, 4*/
                c.S0 = c.SP + 40; /*addiu      $s0, $sp, 40*/
                c.A2 = c.S0; /*or         $a2, $s0, $zero*/
                c.RA = 0x80051FB4;
                func_800508C4(c, m);
                c.A1 = a.ReadU32(c.S1); /*lw         $a1, 0($s1)*/
                c.A0 = c.S3; /*or         $a0, $s3, $zero*/
                c.A2 = c.S0; /*or         $a2, $s0, $zero*/
                c.RA = 0x80051FC4;
                func_800515A8(c, m);
                c.A0 = c.S3; /*or         $a0, $s3, $zero*/
                c.RA = 0x80051FCC;
                func_80051760(c, m);
                c.V1 = 10; /*addiu      $v1, $zero, 10*/
                runLoop = c.V0 != c.V1;
                c.T0 = 0; /*or         $t0, $zero, $zero*/
            }
            bool blocked = !runLoop;
            if (runLoop) {
                c.T4 = a.ReadU32(c.GP + 1228);
                c.T6 = 1; /*addiu      $t6, $zero, 1*/
                c.T1 = c.S3; /*or         $t1, $s3, $zero*/
                c.T3 = 0; /*or         $t3, $zero, $zero*/
                c.T5 = 0 - c.T4; /*subu       $t5, $zero, $t4*/
                while (true) {
                    Interrupts.Poll(c, m);
                    c.At = 2148073472;
                    c.At += c.T3; /*addu       $at, $at, $t3*/
                    c.T2 = a.ReadU32(c.At + 30448); /*lw         $t2, 30448($at)*/
                    c.V0 = a.ReadU32(c.S3); /*lw         $v0, 0($s3)*/
                    c.V1 = a.ReadU32(c.S1); /*lw         $v1, 0($s1)*/
                    c.A2 = c.T2 << 3; /*sll        $a2, $t2, 3*/
                    c.V0 = c.A2 + c.V0; /*addu       $v0, $a2, $v0*/
                    c.A1 = a.ReadU16(c.V1); /*lhu        $a1, 0($v1)*/
                    c.V0 = a.ReadU16(c.V0); /*lhu        $v0, 0($v0)*/
                    c.A1 = c.A1 - c.V0; /*subu       $a1, $a1, $v0*/
                    a.WriteU16(c.SP + 16, (ushort)(c.A1)); /*sh         $a1, 16($sp)*/
                    c.V0 = a.ReadU32(c.S3); /*lw         $v0, 0($s3)*/
                    c.V1 = a.ReadU32(c.S1); /*lw         $v1, 0($s1)*/
                    c.V0 = c.A2 + c.V0; /*addu       $v0, $a2, $v0*/
                    c.A0 = a.ReadU16(c.V1 + 2); /*lhu        $a0, 2($v1)*/
                    c.V0 = a.ReadU16(c.V0 + 2); /*lhu        $v0, 2($v0)*/
                    c.A0 = c.A0 - c.V0; /*subu       $a0, $a0, $v0*/
                    a.WriteU16(c.SP + 18, (ushort)(c.A0)); /*sh         $a0, 18($sp)*/
                    c.V0 = a.ReadU32(c.S3); /*lw         $v0, 0($s3)*/
                    c.V1 = a.ReadU32(c.S1); /*lw         $v1, 0($s1)*/
                    c.A2 = c.A2 + c.V0; /*addu       $a2, $a2, $v0*/
                    c.V1 = a.ReadU16(c.V1 + 4); /*lhu        $v1, 4($v1)*/
                    c.V0 = a.ReadU16(c.A2 + 4); /*lhu        $v0, 4($a2)*/
                    c.V1 = c.V1 - c.V0; /*subu       $v1, $v1, $v0*/
                    a.WriteU16(c.SP + 20, (ushort)(c.V1)); /*sh         $v1, 20($sp)*/
                    c.V0 = a.ReadU32(c.T1 + 20); /*lw         $v0, 20($t1)*/
                    c.A2 = a.ReadU32(c.V0 + 0); /*lw         $a2, 0($v0)*/
                    c.A1 <<= 16; /*sll        $a1, $a1, 16*/
                    c.A1 = (uint)((int)c.A1 >> 16); /*sra        $a1, $a1, 16*/
                    long product = (long)(int)c.A1 * (int)c.A2; /*mult       $a1, $a2*/
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A1 = a.ReadU32(c.V0 + 4);
                    c.A2 = c.LO;
                    c.A0 <<= 16; /*sll        $a0, $a0, 16*/
                    c.A0 = (uint)((int)c.A0 >> 16); /*sra        $a0, $a0, 16*/
                    product = (long)(int)c.A0 * (int)c.A1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = a.ReadU32(c.V0 + 8); /*lw         $v0, 8($v0)*/
                    c.A0 = c.LO; /*mflo       $a0*/
                    c.V1 <<= 16; /*sll        $v1, $v1, 16*/
                    c.V1 = (uint)((int)c.V1 >> 16); /*sra        $v1, $v1, 16*/
                    product = (long)(int)c.V1 * (int)c.V0; /*mult       $v1, $v0*/
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = (uint)((int)c.A2 >> 16);
                    c.V0 = (uint)((int)c.A0 >> 16); /*sra        $v0, $a0, 16*/
                    c.V1 = c.V1 + c.V0; /*addu       $v1, $v1, $v0*/
                    c.A3 = c.LO; /*mflo       $a3*/
                    c.V0 = (uint)((int)c.A3 >> 16); /*sra        $v0, $a3, 16*/
                    c.V1 = c.V1 + c.V0; /*addu       $v1, $v1, $v0*/
                    c.V0 = ((int)c.T4 < (int)c.V1) ? 1U : 0U; /*slt        $v0, $t4, $v1*/
                    if (c.V0 != 0) {
                        c.A3 = 1; /*addiu      $a3, $zero, 1*/
                    } else {
                        c.A3 = 1; /*addiu      $a3, $zero, 1*/
                        c.V0 = ((int)c.V1 < (int)c.T5) ? 1U : 0U; /*slt        $v0, $v1, $t5*/
                        if (c.V0 != 0) {
                            c.A3 = uint.MaxValue; /*addiu      $a3, $zero, -1*/
                        } else {
                            c.A3 = uint.MaxValue; /*addiu      $a3, $zero, -1*/
                            c.A3 = 0; /*addiu      $a3, $zero, 0*/
                            c.S7 = c.V1; /*or         $s7, $v1, $zero*/
                        }
                    }
                    c.V0 = a.ReadU32(c.S3); /*lw         $v0, 0($s3)*/
                    c.V1 = a.ReadU32(c.S1 + 4); /*lw         $v1, 4($s1)*/
                    c.A2 = c.T2 << 3; /*sll        $a2, $t2, 3*/
                    c.V0 = c.A2 + c.V0; /*addu       $v0, $a2, $v0*/
                    c.A1 = a.ReadU16(c.V1); /*lhu        $a1, 0($v1)*/
                    c.V0 = a.ReadU16(c.V0); /*lhu        $v0, 0($v0)*/
                    c.A1 = c.A1 - c.V0; /*subu       $a1, $a1, $v0*/
                    a.WriteU16(c.SP + 16, (ushort)(c.A1)); /*sh         $a1, 16($sp)*/
                    c.V0 = a.ReadU32(c.S3); /*lw         $v0, 0($s3)*/
                    c.V1 = a.ReadU32(c.S1 + 4); /*lw         $v1, 4($s1)*/
                    c.V0 = c.A2 + c.V0; /*addu       $v0, $a2, $v0*/
                    c.A0 = a.ReadU16(c.V1 + 2); /*lhu        $a0, 2($v1)*/
                    c.V0 = a.ReadU16(c.V0 + 2); /*lhu        $v0, 2($v0)*/
                    c.A0 = c.A0 - c.V0; /*subu       $a0, $a0, $v0*/
                    a.WriteU16(c.SP + 18, (ushort)(c.A0)); /*sh         $a0, 18($sp)*/
                    c.V0 = a.ReadU32(c.S3); /*lw         $v0, 0($s3)*/
                    c.V1 = a.ReadU32(c.S1 + 4); /*lw         $v1, 4($s1)*/
                    c.A2 = c.A2 + c.V0; /*addu       $a2, $a2, $v0*/
                    c.V1 = a.ReadU16(c.V1 + 4); /*lhu        $v1, 4($v1)*/
                    c.V0 = a.ReadU16(c.A2 + 4); /*lhu        $v0, 4($a2)*/
                    c.V1 = c.V1 - c.V0; /*subu       $v1, $v1, $v0*/
                    a.WriteU16(c.SP + 20, (ushort)(c.V1)); /*sh         $v1, 20($sp)*/
                    c.V0 = a.ReadU32(c.T1 + 20); /*lw         $v0, 20($t1)*/
                    c.A2 = a.ReadU32(c.V0 + 0); /*lw         $a2, 0($v0)*/
                    c.A1 <<= 16; /*sll        $a1, $a1, 16*/
                    c.A1 = (uint)((int)c.A1 >> 16); /*sra        $a1, $a1, 16*/
                    product = (long)(int)c.A1 * (int)c.A2; /*mult       $a1, $a2*/
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A1 = a.ReadU32(c.V0 + 4);
                    c.A2 = c.LO;
                    c.A0 <<= 16; /*sll        $a0, $a0, 16*/
                    c.A0 = (uint)((int)c.A0 >> 16); /*sra        $a0, $a0, 16*/
                    product = (long)(int)c.A0 * (int)c.A1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = a.ReadU32(c.V0 + 8); /*lw         $v0, 8($v0)*/
                    c.A0 = c.LO; /*mflo       $a0*/
                    c.V1 <<= 16; /*sll        $v1, $v1, 16*/
                    c.V1 = (uint)((int)c.V1 >> 16); /*sra        $v1, $v1, 16*/
                    product = (long)(int)c.V1 * (int)c.V0; /*mult       $v1, $v0*/
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = (uint)((int)c.A2 >> 16);
                    c.V0 = (uint)((int)c.A0 >> 16); /*sra        $v0, $a0, 16*/
                    c.V1 = c.V1 + c.V0; /*addu       $v1, $v1, $v0*/
                    c.T2 = c.LO; /*mflo       $t2*/
                    c.V0 = (uint)((int)c.T2 >> 16); /*sra        $v0, $t2, 16*/
                    c.V1 = c.V1 + c.V0; /*addu       $v1, $v1, $v0*/
                    c.V0 = ((int)c.T4 < (int)c.V1) ? 1U : 0U; /*slt        $v0, $t4, $v1*/
                    if (c.V0 != 0) {
                        c.V0 = 1; /*addiu      $v0, $zero, 1*/
                    } else {
                        c.V0 = 1; /*addiu      $v0, $zero, 1*/
                        c.V0 = ((int)c.V1 < (int)c.T5) ? 1U : 0U; /*slt        $v0, $v1, $t5*/
                        if (c.V0 != 0) {
                            c.V0 = uint.MaxValue; /*addiu      $v0, $zero, -1*/
                        } else {
                            c.V0 = uint.MaxValue; /*addiu      $v0, $zero, -1*/
                            c.V0 = 0; /*addiu      $v0, $zero, 0*/
                            c.S7 = c.V1; /*or         $s7, $v1, $zero*/
                        }
                    }
                    if (c.A3 == c.T6 && c.V0 == c.A3) {
                        blocked = true;
                        break;
                    }
                    if (c.A3 == 0) {
                        if (c.V0 == 0) {
                            c.S5 = 1; /*addiu      $s5, $zero, 1*/
                            c.S6 = c.T0; /*or         $s6, $t0, $zero*/
                            c.S4 = 2; /*addiu      $s4, $zero, 2*/
                        }
                        if (c.V0 == c.T6) {
                            c.S5 = 1; /*addiu      $s5, $zero, 1*/
                            c.S6 = c.T0; /*or         $s6, $t0, $zero*/
                            c.S4 = 0; /*or         $s4, $zero, $zero*/
                        }
                    }
                    if (c.A3 == c.T6 && c.V0 == 0) {
                        c.S5 = 1; /*addiu      $s5, $zero, 1*/
                        c.S6 = c.T0; /*or         $s6, $t0, $zero*/
                        c.S4 = 1; /*addiu      $s4, $zero, 1*/
                    }
                    c.T1 = c.T1 + 4; /*addiu      $t1, $t1, 4*/
                    c.T0 = c.T0 + 1; /*addiu      $t0, $t0, 1*/
                    c.V0 = ((int)c.T0 < 4) ? 1U : 0U; /*slti       $v0, $t0, 4*/
                    if (c.V0 == 0) {
                        break;
                    }
                    c.T3 = c.T3 + 4; /*addiu      $t3, $t3, 4*/
                }
            }
            if (blocked) {
                Interrupts.Poll(c, m);
                c.V0 = 10; /*addiu      $v0, $zero, 10*/
            } else {
                c.T3 = c.T3 + 4; /*addiu      $t3, $t3, 4*/
                if (c.S5 == 0) {
                    c.V0 = c.S6 << 2; /*sll        $v0, $s6, 2*/
                    c.V0 = 0xc; /*addiu      $v0, $zero, 12*/
                } else {
                    c.V0 = c.S6 << 2; /*sll        $v0, $s6, 2*/
                    c.At = 2148073472;
                    c.At += c.V0; /*addu       $at, $at, $v0*/
                    c.T2 = a.ReadU32(c.At + 30448); /*lw         $t2, 30448($at)*/
                    c.At = 2148073472;
                    c.At += c.V0; /*addu       $at, $at, $v0*/
                    c.A2 = a.ReadU32(c.At + 30464); /*lw         $a2, 30464($at)*/
                    c.V0 = 1; /*addiu      $v0, $zero, 1*/
                    if (c.S4 == c.V0) {
                        c.V0 = ((int)c.S4 < 2) ? 1U : 0U; /*slti       $v0, $s4, 2*/
                        c.V0 = a.ReadU32(c.S1 + 20); /*lw         $v0, 20($s1)*/
                        c.V1 = a.ReadU32(c.S1 + 16); /*lw         $v1, 16($s1)*/
                        c.V0 = (uint)(short)a.ReadU16(c.V0); /*lh         $v0, 0($v0)*/
                        c.V1 = (uint)(short)a.ReadU16(c.V1); /*lh         $v1, 0($v1)*/
                        c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
                        a.WriteU32(c.S2 + 72, c.V0); /*sw         $v0, 72($s2)*/
                        c.V0 = a.ReadU32(c.S1 + 20); /*lw         $v0, 20($s1)*/
                        c.V1 = a.ReadU32(c.S1 + 16); /*lw         $v1, 16($s1)*/
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 2); /*lh         $v0, 2($v0)*/
                        c.V1 = (uint)(short)a.ReadU16(c.V1 + 2); /*lh         $v1, 2($v1)*/
                        c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
                        a.WriteU32(c.S2 + 76, c.V0); /*sw         $v0, 76($s2)*/
                        c.V0 = a.ReadU32(c.S1 + 20); /*lw         $v0, 20($s1)*/
                        c.V1 = a.ReadU32(c.S1 + 16); /*lw         $v1, 16($s1)*/
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 4); /*lh         $v0, 4($v0)*/
                        c.V1 = (uint)(short)a.ReadU16(c.V1 + 4); /*lh         $v1, 4($v1)*/
                        c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
                        a.WriteU32(c.S2 + 80, c.V0); /*sw         $v0, 80($s2)*/
                        c.V0 = a.ReadU32(c.S1 + 4); /*lw         $v0, 4($s1)*/
                        c.V0 = a.ReadU16(c.V0 + 0); /*lhu        $v0, 0($v0)*/
                        a.WriteU16(c.S2 + 88, (ushort)(c.V0)); /*sh         $v0, 88($s2)*/
                        c.V0 = a.ReadU32(c.S1 + 4); /*lw         $v0, 4($s1)*/
                        c.V0 = a.ReadU16(c.V0 + 2); /*lhu        $v0, 2($v0)*/
                        a.WriteU16(c.S2 + 90, (ushort)(c.V0)); /*sh         $v0, 90($s2)*/
                        c.V0 = a.ReadU32(c.S1 + 4); /*lw         $v0, 4($s1)*/
                        c.V0 = a.ReadU16(c.V0 + 4); /*lhu        $v0, 4($v0)*/
                        a.WriteU16(c.S2 + 92, (ushort)(c.V0)); /*sh         $v0, 92($s2)*/
                    } else {
                        c.V0 = ((int)c.S4 < 2) ? 1U : 0U; /*slti       $v0, $s4, 2*/
                        if (c.V0 != 0) {
                            if (c.S4 == 0) {
                                c.V0 = a.ReadU32(c.S1 + 12); /*lw         $v0, 12($s1)*/
                                c.V1 = a.ReadU32(c.S1 + 8); /*lw         $v1, 8($s1)*/
                                c.V0 = (uint)(short)a.ReadU16(c.V0); /*lh         $v0, 0($v0)*/
                                c.V1 = (uint)(short)a.ReadU16(c.V1); /*lh         $v1, 0($v1)*/
                                c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
                                a.WriteU32(c.S2 + 72, c.V0); /*sw         $v0, 72($s2)*/
                                c.V0 = a.ReadU32(c.S1 + 12); /*lw         $v0, 12($s1)*/
                                c.V1 = a.ReadU32(c.S1 + 8); /*lw         $v1, 8($s1)*/
                                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2); /*lh         $v0, 2($v0)*/
                                c.V1 = (uint)(short)a.ReadU16(c.V1 + 2); /*lh         $v1, 2($v1)*/
                                c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
                                a.WriteU32(c.S2 + 76, c.V0); /*sw         $v0, 76($s2)*/
                                c.V0 = a.ReadU32(c.S1 + 12); /*lw         $v0, 12($s1)*/
                                c.V1 = a.ReadU32(c.S1 + 8); /*lw         $v1, 8($s1)*/
                                c.V0 = (uint)(short)a.ReadU16(c.V0 + 4); /*lh         $v0, 4($v0)*/
                                c.V1 = (uint)(short)a.ReadU16(c.V1 + 4); /*lh         $v1, 4($v1)*/
                                c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
                                a.WriteU32(c.S2 + 80, c.V0); /*sw         $v0, 80($s2)*/
                                c.V0 = a.ReadU32(c.S1 + 0); /*lw         $v0, 0($s1)*/
                                c.V0 = a.ReadU16(c.V0 + 0); /*lhu        $v0, 0($v0)*/
                                a.WriteU16(c.S2 + 88, (ushort)(c.V0)); /*sh         $v0, 88($s2)*/
                                c.V0 = a.ReadU32(c.S1 + 0); /*lw         $v0, 0($s1)*/
                                c.V0 = a.ReadU16(c.V0 + 2); /*lhu        $v0, 2($v0)*/
                                a.WriteU16(c.S2 + 90, (ushort)(c.V0)); /*sh         $v0, 90($s2)*/
                                c.V0 = a.ReadU32(c.S1 + 0); /*lw         $v0, 0($s1)*/
                                c.V0 = a.ReadU16(c.V0 + 4); /*lhu        $v0, 4($v0)*/
                                a.WriteU16(c.S2 + 92, (ushort)(c.V0)); /*sh         $v0, 92($s2)*/
                            }
                        } else {
                            c.V0 = 2; /*addiu      $v0, $zero, 2*/
                            if (c.S4 == c.V0) {
                                c.V0 = a.ReadU32(c.S1 + 20); /*lw         $v0, 20($s1)*/
                                c.V1 = a.ReadU32(c.S1 + 16); /*lw         $v1, 16($s1)*/
                                c.V0 = (uint)(short)a.ReadU16(c.V0); /*lh         $v0, 0($v0)*/
                                c.V1 = (uint)(short)a.ReadU16(c.V1); /*lh         $v1, 0($v1)*/
                                c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
                                a.WriteU32(c.S2 + 72, c.V0); /*sw         $v0, 72($s2)*/
                                c.V0 = a.ReadU32(c.S1 + 20); /*lw         $v0, 20($s1)*/
                                c.V1 = a.ReadU32(c.S1 + 16); /*lw         $v1, 16($s1)*/
                                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2); /*lh         $v0, 2($v0)*/
                                c.V1 = (uint)(short)a.ReadU16(c.V1 + 2); /*lh         $v1, 2($v1)*/
                                c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
                                a.WriteU32(c.S2 + 76, c.V0); /*sw         $v0, 76($s2)*/
                                c.V0 = a.ReadU32(c.S1 + 20); /*lw         $v0, 20($s1)*/
                                c.V1 = a.ReadU32(c.S1 + 16); /*lw         $v1, 16($s1)*/
                                c.V0 = (uint)(short)a.ReadU16(c.V0 + 4); /*lh         $v0, 4($v0)*/
                                c.V1 = (uint)(short)a.ReadU16(c.V1 + 4); /*lh         $v1, 4($v1)*/
                                c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
                                a.WriteU32(c.S2 + 80, c.V0); /*sw         $v0, 80($s2)*/
                            }
                        }
                    }
                    c.V1 = a.ReadU32(c.S3); /*lw         $v1, 0($s3)*/
                    c.A2 <<= 3; /*sll        $a2, $a2, 3*/
                    c.A1 = c.T2 << 3; /*sll        $a1, $t2, 3*/
                    c.V0 = c.A2 + c.V1; /*addu       $v0, $a2, $v1*/
                    c.A0 = (uint)(short)a.ReadU16(c.V0); /*lh         $a0, 0($v0)*/
                    c.V1 = c.A1 + c.V1; /*addu       $v1, $a1, $v1*/
                    c.V0 = (uint)(short)a.ReadU16(c.V1); /*lh         $v0, 0($v1)*/
                    c.A0 = c.A0 - c.V0; /*subu       $a0, $a0, $v0*/
                    a.WriteU32(c.S2 + 56, c.A0); /*sw         $a0, 56($s2)*/
                    c.V0 = a.ReadU32(c.S3); /*lw         $v0, 0($s3)*/
                    c.V1 = c.A2 + c.V0; /*addu       $v1, $a2, $v0*/
                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 2); /*lh         $v1, 2($v1)*/
                    c.V0 = c.A1 + c.V0; /*addu       $v0, $a1, $v0*/
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 2); /*lh         $v0, 2($v0)*/
                    c.V1 = c.V1 - c.V0; /*subu       $v1, $v1, $v0*/
                    a.WriteU32(c.S2 + 60, c.V1); /*sw         $v1, 60($s2)*/
                    c.V1 = a.ReadU32(c.S3); /*lw         $v1, 0($s3)*/
                    c.A2 = c.A2 + c.V1; /*addu       $a2, $a2, $v1*/
                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 4); /*lh         $v0, 4($a2)*/
                    c.A1 = c.A1 + c.V1; /*addu       $a1, $a1, $v1*/
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 4); /*lh         $v1, 4($a1)*/
                    c.A0 = a.ReadU32(c.S2 + 72); /*lw         $a0, 72($s2)*/
                    c.V0 = c.V0 - c.V1; /*subu       $v0, $v0, $v1*/
                    if (c.A0 != 0) {
                        a.WriteU32(c.S2 + 64, c.V0); /*sw         $v0, 64($s2)*/
                    } else {
                        a.WriteU32(c.S2 + 64, c.V0); /*sw         $v0, 64($s2)*/
                        c.V0 = a.ReadU32(c.S2 + 76); /*lw         $v0, 76($s2)*/
                        if (c.V0 == 0) {
                            c.V0 = a.ReadU32(c.S2 + 80); /*lw         $v0, 80($s2)*/
                            if (c.V0 == 0) {
                                c.V0 = a.ReadU32(c.S2 + 60); /*lw         $v0, 60($s2)*/
                                if (c.V0 != 0) {
                                    c.V0 = 10; /*addiu      $v0, $zero, 10*/
                                    c.V0 = a.ReadU32(c.S2 + 56); /*lw         $v0, 56($s2)*/
                                    if (c.V0 == 0) {
                                        c.V0 = 10; /*addiu      $v0, $zero, 10*/
                                        a.WriteU32(c.S2 + 72, c.V0); /*sw         $v0, 72($s2)*/
                                    } else {
                                        c.V0 = 10; /*addiu      $v0, $zero, 10*/
                                        a.WriteU32(c.S2 + 80, c.V0); /*sw         $v0, 80($s2)*/
                                    }
                                } else {
                                    c.V0 = 10; /*addiu      $v0, $zero, 10*/
                                    a.WriteU32(c.S2 + 76, c.V0); /*sw         $v0, 76($s2)*/
                                }
                            }
                        }
                    }
                    c.V0 = a.ReadU32(c.S2 + 52); /*lw         $v0, 52($s2)*/
                    if (c.V0 != 0) {
                        c.V0 = 2; /*addiu      $v0, $zero, 2*/
                    } else {
                        c.V0 = 2; /*addiu      $v0, $zero, 2*/
                        a.WriteU32(c.S2 + 52, c.V0); /*sw         $v0, 52($s2)*/
                        a.WriteU32(c.S2 + 96, c.S7); /*sw         $s7, 96($s2)*/
                    }
                    c.V0 = 0xb; /*addiu      $v0, $zero, 11*/
                }
            }
            c.RA = a.ReadU32(c.SP + 88); /*lw         $ra, 88($sp)*/
            c.S7 = a.ReadU32(c.SP + 84); /*lw         $s7, 84($sp)*/
            c.S6 = a.ReadU32(c.SP + 80); /*lw         $s6, 80($sp)*/
            c.S5 = a.ReadU32(c.SP + 76); /*lw         $s5, 76($sp)*/
            c.S4 = a.ReadU32(c.SP + 72); /*lw         $s4, 72($sp)*/
            c.S3 = a.ReadU32(c.SP + 68); /*lw         $s3, 68($sp)*/
            c.S2 = a.ReadU32(c.SP + 64); /*lw         $s2, 64($sp)*/
            c.S1 = a.ReadU32(c.SP + 60); /*lw         $s1, 60($sp)*/
            c.S0 = a.ReadU32(c.SP + 56); /*lw         $s0, 56($sp)*/
            c.SP += 96; /*addiu      $sp, $sp, 96*/
    }} /*func*/
} /*file*/
