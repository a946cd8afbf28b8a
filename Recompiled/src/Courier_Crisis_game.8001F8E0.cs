#nullable disable

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001F8E0(CpuContext c, IMemory m) {
            PSMemory ms = (PSMemory)m;
            c.SP -= 56;
            ms.WriteU32((c.SP + 32), c.S0); // sw $s0, 0x20($sp)
            c.S0 = c.A1; // addu $s0, $a1, $zero
            c.A1 = 2148139008u; // lui $a1, 0x8015
            c.A1 = ms.ReadU32(c.A1 + 6120); // lw $a1, 0x17E8($a1)
            c.T2 = 2148139008u; // lui $t2, 0x8015
            c.T2 += 6368; // addiu $t2, $t2, 0x18E0
            ms.WriteU32((c.SP + 48), c.RA); // sw $ra, 0x30($sp)
            ms.WriteU32((c.SP + 44), c.S3); // sw $s3, 0x2C($sp)
            ms.WriteU32((c.SP + 40), c.S2); // sw $s2, 0x28($sp)
            ms.WriteU32((c.SP + 36), c.S1); // sw $s1, 0x24($sp)
            c.V0 = c.A1 << 1; // sll $v0, $a1, 1
            c.V0 += c.T2; // addu $v0, $t2
            c.V1 = ms.ReadU16(c.V0); // lhu $v1, 0x0($v0)
            c.T1 = 9u; // addiu $t1, $zero, 0x9
            c.T0 = 44u; // addiu $t0, $zero, 0x2C
            c.A1 = c.A1 << 2; // sll $a1, $a1, 2
            c.V1 += 1; // addiu $v1, $v1, 0x1
            ms.WriteU16(c.V0, (ushort)c.V1); // sh $v1, 0x0($v0)
            c.V1 = c.V1 << 16; // sll $v1, $v1, 16
            c.V1 = (uint)((int)c.V1 >> 16);
            c.At = 2148139008u; // lui $at, 0x8015
            c.At += c.A1; // addu $at, $a1
            c.A3 = ms.ReadU32(c.At + 3984); // lw $a3, 0x0F90($at)
            c.V0 = c.V1 << 2; // sll $v0, $v1, 2
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = c.V0 << 3; // sll $v0, $v0, 3
            c.A3 += c.V0; // addu $a3, $v0
            ms.WriteU8((c.A3 + 3), (byte)c.T1); // sb $t1, 0x3($a3)
            ms.WriteU8((c.A3 + 7), (byte)c.T0); // sb $t0, 0x7($a3)
            c.A1 = 2148139008u; // lui $a1, 0x8015
            c.A1 = ms.ReadU32(c.A1 + 6120); // lw $a1, 0x17E8($a1)
            c.V0 = c.A1 << 1; // sll $v0, $a1, 1
            c.V0 += c.T2; // addu $v0, $t2
            c.V1 = ms.ReadU16(c.V0); // lhu $v1, 0x0($v0)
            c.T3 = c.A2; // addu $t3, $a2, $zero
            c.A1 = c.A1 << 2; // sll $a1, $a1, 2
            c.V1 += 1; // addiu $v1, $v1, 0x1
            ms.WriteU16(c.V0, (ushort)c.V1); // sh $v1, 0x0($v0)
            c.V1 = c.V1 << 16; // sll $v1, $v1, 16
            c.V1 = (uint)((int)c.V1 >> 16);
            c.At = 2148139008u; // lui $at, 0x8015
            c.At += c.A1; // addu $at, $a1
            c.A2 = ms.ReadU32(c.At + 3984); // lw $a2, 0x0F90($at)
            c.V0 = c.V1 << 2; // sll $v0, $v1, 2
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = c.V0 << 3; // sll $v0, $v0, 3
            c.A2 += c.V0; // addu $a2, $v0
            ms.WriteU8((c.A2 + 3), (byte)c.T1); // sb $t1, 0x3($a2)
            ms.WriteU8((c.A2 + 7), (byte)c.T0); // sb $t0, 0x7($a2)
            c.A1 = 2148139008u; // lui $a1, 0x8015
            c.A1 = ms.ReadU32(c.A1 + 6120); // lw $a1, 0x17E8($a1)
            c.V0 = c.A1 << 1; // sll $v0, $a1, 1
            c.V0 += c.T2; // addu $v0, $t2
            c.V1 = ms.ReadU16(c.V0); // lhu $v1, 0x0($v0)
            c.A1 = c.A1 << 2; // sll $a1, $a1, 2
            c.V1 += 1; // addiu $v1, $v1, 0x1
            ms.WriteU16(c.V0, (ushort)c.V1); // sh $v1, 0x0($v0)
            c.V1 = c.V1 << 16; // sll $v1, $v1, 16
            c.V1 = (uint)((int)c.V1 >> 16);
            c.At = 2148139008u; // lui $at, 0x8015
            c.At += c.A1; // addu $at, $a1
            c.A1 = ms.ReadU32(c.At + 3984); // lw $a1, 0x0F90($at)
            c.V0 = c.V1 << 2; // sll $v0, $v1, 2
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = c.V0 << 3; // sll $v0, $v0, 3
            c.A1 += c.V0; // addu $a1, $v0
            ms.WriteU8((c.A1 + 3), (byte)c.T1); // sb $t1, 0x3($a1)
            ms.WriteU8((c.A1 + 7), (byte)c.T0); // sb $t0, 0x7($a1)
            c.V1 = 2148139008u; // lui $v1, 0x8015
            c.V1 = ms.ReadU32(c.V1 + 6120); // lw $v1, 0x17E8($v1)
            c.S1 = c.A3; // addu $s1, $a3, $zero
            c.V1 = c.V1 << 1; // sll $v1, $v1, 1
            c.V1 += c.T2; // addu $v1, $t2
            c.V0 = ms.ReadU16(c.V1); // lhu $v0, 0x0($v1)
            c.S2 = c.A2; // addu $s2, $a2, $zero
            c.T0 = c.A0; // addu $t0, $a0, $zero
            c.S3 = c.A1; // addu $s3, $a1, $zero
            c.V0 += 1; // addiu $v0, $v0, 0x1
            ms.WriteU16(c.V1, (ushort)c.V0); // sh $v0, 0x0($v1)
            c.T1 = c.T0 + 40; // addiu $t1, $t0, 0x28
            while (true) {
            Interrupts.Poll(c, m);
            c.V0 = ms.ReadU32(c.A0); // lw $v0, 0x0($a0)
            c.V1 = ms.ReadU32(c.A0 + 4); // lw $v1, 0x4($a0)
            ms.WriteU32(c.A3, c.V0); // sw $v0, 0x0($a3)
            ms.WriteU32(c.A2, c.V0); // sw $v0, 0x0($a2)
            ms.WriteU32(c.A1, c.V0); // sw $v0, 0x0($a1)
            ms.WriteU32((c.A3 + 4), c.V1); // sw $v1, 0x4($a3)
            ms.WriteU32((c.A2 + 4), c.V1); // sw $v1, 0x4($a2)
            ms.WriteU32((c.A1 + 4), c.V1); // sw $v1, 0x4($a1)
            c.A0 += 8; // addiu $a0, $a0, 0x8
            c.V0 = c.A0 < c.T1 ? 1u : 0u; // sltu $v0, $a0, $t1
            if (c.V0 == 0) {
                c.A3 += 8; // addiu $a3, $a3, 0x8
                break;
            }
            c.A3 += 8; // addiu $a3, $a3, 0x8
            c.A2 += 8; // addiu $a2, $a2, 0x8
            c.A1 += 8; // addiu $a1, $a1, 0x8
            }
            c.V0 = (uint)(short)ms.ReadU16(c.T0 + 16); // lh $v0, 0x10($t0)
            c.V1 = (uint)(short)ms.ReadU16(c.T0 + 32); // lh $v1, 0x20($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU16(c.S1 + 32, (ushort)c.V0); // sh $v0, 0x20($s1)
            c.V0 = (uint)(short)ms.ReadU16(c.T0 + 18); // lh $v0, 0x12($t0)
            c.V1 = (uint)(short)ms.ReadU16(c.T0 + 34); // lh $v1, 0x22($t0)
            c.A0 = ms.ReadU16(c.S1 + 32); // lhu $a0, 0x20($s1)
            c.V0 += c.V1; // addu $v0, $v1
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU16(c.S1 + 34, (ushort)c.V0); // sh $v0, 0x22($s1)
            ms.WriteU16(c.S3 + 16, (ushort)c.A0); // sh $a0, 0x10($s3)
            c.V0 = ms.ReadU16(c.S1 + 34); // lhu $v0, 0x22($s1)
            ms.WriteU16(c.S3 + 18, (ushort)c.V0); // sh $v0, 0x12($s3)
            c.V0 = (uint)(short)ms.ReadU16(c.T0 + 32); // lh $v0, 0x20($t0)
            c.V1 = (uint)(short)ms.ReadU16(c.T0 + 24); // lh $v1, 0x18($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU16(c.S2 + 32, (ushort)c.V0); // sh $v0, 0x20($s2)
            c.V0 = (uint)(short)ms.ReadU16(c.T0 + 34); // lh $v0, 0x22($t0)
            c.V1 = (uint)(short)ms.ReadU16(c.T0 + 26); // lh $v1, 0x1A($t0)
            c.A0 = ms.ReadU16(c.S2 + 32); // lhu $a0, 0x20($s2)
            c.V0 += c.V1; // addu $v0, $v1
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU16(c.S2 + 34, (ushort)c.V0); // sh $v0, 0x22($s2)
            ms.WriteU16(c.S3 + 24, (ushort)c.A0); // sh $a0, 0x18($s3)
            c.V0 = ms.ReadU16(c.S2 + 34); // lhu $v0, 0x22($s2)
            ms.WriteU16(c.S3 + 26, (ushort)c.V0); // sh $v0, 0x1A($s3)
            c.V0 = (uint)(short)ms.ReadU16(c.T0 + 8); // lh $v0, 0x8($t0)
            c.V1 = (uint)(short)ms.ReadU16(c.T0 + 16); // lh $v1, 0x10($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU16(c.S1 + 8, (ushort)c.V0); // sh $v0, 0x8($s1)
            c.V0 = (uint)(short)ms.ReadU16(c.T0 + 10); // lh $v0, 0xA($t0)
            c.V1 = (uint)(short)ms.ReadU16(c.T0 + 18); // lh $v1, 0x12($t0)
            c.A0 = ms.ReadU16(c.S1 + 8); // lhu $a0, 0x8($s1)
            c.V0 += c.V1; // addu $v0, $v1
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU16(c.S1 + 10, (ushort)c.V0); // sh $v0, 0xA($s1)
            c.V0 = (uint)(short)ms.ReadU16(c.T0 + 8); // lh $v0, 0x8($t0)
            c.V1 = (uint)(short)ms.ReadU16(c.T0 + 24); // lh $v1, 0x18($t0)
            ms.WriteU16(c.T0 + 16, (ushort)c.A0); // sh $a0, 0x10($t0)
            c.A0 = ms.ReadU16(c.S1 + 10); // lhu $a0, 0xA($s1)
            c.V0 += c.V1; // addu $v0, $v1
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU16(c.T0 + 18, (ushort)c.A0); // sh $a0, 0x12($t0)
            ms.WriteU16(c.S2 + 8, (ushort)c.V0); // sh $v0, 0x8($s2)
            c.V0 = (uint)(short)ms.ReadU16(c.T0 + 10); // lh $v0, 0xA($t0)
            c.V1 = (uint)(short)ms.ReadU16(c.T0 + 26); // lh $v1, 0x1A($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU16(c.S2 + 10, (ushort)c.V0); // sh $v0, 0xA($s2)
            c.V0 = ms.ReadU16(c.S2 + 8); // lhu $v0, 0x8($s2)
            ms.WriteU16(c.T0 + 24, (ushort)c.V0); // sh $v0, 0x18($t0)
            c.V0 = ms.ReadU16(c.S2 + 10); // lhu $v0, 0xA($s2)
            ms.WriteU16(c.T0 + 26, (ushort)c.V0); // sh $v0, 0x1A($t0)
            c.V0 = (uint)(short)ms.ReadU16(c.T0 + 24); // lh $v0, 0x18($t0)
            c.V1 = (uint)(short)ms.ReadU16(c.S3 + 16); // lh $v1, 0x10($s3)
            c.V0 += c.V1; // addu $v0, $v1
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU16(c.T0 + 32, (ushort)c.V0); // sh $v0, 0x20($t0)
            c.V0 = (uint)(short)ms.ReadU16(c.T0 + 18); // lh $v0, 0x12($t0)
            c.V1 = (uint)(short)ms.ReadU16(c.S3 + 26); // lh $v1, 0x1A($s3)
            c.A0 = ms.ReadU16(c.T0 + 32); // lhu $a0, 0x20($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V1 = c.V0 >> 31; // srl $v1, $v0, 31
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU16(c.T0 + 34, (ushort)c.V0); // sh $v0, 0x22($t0)
            ms.WriteU16(c.S1 + 24, (ushort)c.A0); // sh $a0, 0x18($s1)
            c.V0 = ms.ReadU16(c.T0 + 34); // lhu $v0, 0x22($t0)
            ms.WriteU16(c.S1 + 26, (ushort)c.V0); // sh $v0, 0x1A($s1)
            c.V0 = ms.ReadU16(c.T0 + 32); // lhu $v0, 0x20($t0)
            ms.WriteU16(c.S2 + 16, (ushort)c.V0); // sh $v0, 0x10($s2)
            c.V0 = ms.ReadU16(c.T0 + 34); // lhu $v0, 0x22($t0)
            ms.WriteU16(c.S2 + 18, (ushort)c.V0); // sh $v0, 0x12($s2)
            c.V0 = ms.ReadU16(c.T0 + 32); // lhu $v0, 0x20($t0)
            ms.WriteU16(c.S3 + 8, (ushort)c.V0); // sh $v0, 0x8($s3)
            c.V0 = ms.ReadU16(c.T0 + 34); // lhu $v0, 0x22($t0)
            ms.WriteU16(c.S3 + 10, (ushort)c.V0); // sh $v0, 0xA($s3)
            c.V0 = ms.ReadU8(c.T0 + 20); // lbu $v0, 0x14($t0)
            c.V1 = ms.ReadU8(c.T0 + 36); // lbu $v1, 0x24($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU8(c.S1 + 36, (byte)c.V0); // sb $v0, 0x24($s1)
            c.V0 = ms.ReadU8(c.T0 + 21); // lbu $v0, 0x15($t0)
            c.V1 = ms.ReadU8(c.T0 + 37); // lbu $v1, 0x25($t0)
            c.A0 = ms.ReadU8(c.S1 + 36); // lbu $a0, 0x24($s1)
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU8(c.S1 + 37, (byte)c.V0); // sb $v0, 0x25($s1)
            ms.WriteU8(c.S3 + 20, (byte)c.A0); // sb $a0, 0x14($s3)
            c.V0 = ms.ReadU8(c.S1 + 37); // lbu $v0, 0x25($s1)
            ms.WriteU8(c.S3 + 21, (byte)c.V0); // sb $v0, 0x15($s3)
            c.V0 = ms.ReadU8(c.T0 + 36); // lbu $v0, 0x24($t0)
            c.V1 = ms.ReadU8(c.T0 + 28); // lbu $v1, 0x1C($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU8(c.S2 + 36, (byte)c.V0); // sb $v0, 0x24($s2)
            c.V0 = ms.ReadU8(c.T0 + 37); // lbu $v0, 0x25($t0)
            c.V1 = ms.ReadU8(c.T0 + 29); // lbu $v1, 0x1D($t0)
            c.A0 = ms.ReadU8(c.S2 + 36); // lbu $a0, 0x24($s2)
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU8(c.S2 + 37, (byte)c.V0); // sb $v0, 0x25($s2)
            ms.WriteU8(c.S3 + 28, (byte)c.A0); // sb $a0, 0x1C($s3)
            c.V0 = ms.ReadU8(c.S2 + 37); // lbu $v0, 0x25($s2)
            ms.WriteU8(c.S3 + 29, (byte)c.V0); // sb $v0, 0x1D($s3)
            c.V0 = ms.ReadU8(c.T0 + 12); // lbu $v0, 0xC($t0)
            c.V1 = ms.ReadU8(c.T0 + 20); // lbu $v1, 0x14($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU8(c.S1 + 12, (byte)c.V0); // sb $v0, 0xC($s1)
            c.V0 = ms.ReadU8(c.T0 + 13); // lbu $v0, 0xD($t0)
            c.V1 = ms.ReadU8(c.T0 + 21); // lbu $v1, 0x15($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU8(c.S1 + 13, (byte)c.V0); // sb $v0, 0xD($s1)
            c.V0 = ms.ReadU8(c.T0 + 12); // lbu $v0, 0xC($t0)
            c.V1 = ms.ReadU8(c.T0 + 28); // lbu $v1, 0x1C($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU8(c.S2 + 12, (byte)c.V0); // sb $v0, 0xC($s2)
            c.V0 = ms.ReadU8(c.T0 + 13); // lbu $v0, 0xD($t0)
            c.V1 = ms.ReadU8(c.T0 + 29); // lbu $v1, 0x1D($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU8(c.S2 + 13, (byte)c.V0); // sb $v0, 0xD($s2)
            c.V0 = ms.ReadU8(c.S1 + 12); // lbu $v0, 0xC($s1)
            ms.WriteU8(c.T0 + 20, (byte)c.V0); // sb $v0, 0x14($t0)
            c.V0 = ms.ReadU8(c.S1 + 13); // lbu $v0, 0xD($s1)
            ms.WriteU8(c.T0 + 21, (byte)c.V0); // sb $v0, 0x15($t0)
            c.V0 = ms.ReadU8(c.S2 + 12); // lbu $v0, 0xC($s2)
            ms.WriteU8(c.T0 + 28, (byte)c.V0); // sb $v0, 0x1C($t0)
            c.V0 = ms.ReadU8(c.S2 + 13); // lbu $v0, 0xD($s2)
            ms.WriteU8(c.T0 + 29, (byte)c.V0); // sb $v0, 0x1D($t0)
            c.V0 = ms.ReadU8(c.T0 + 28); // lbu $v0, 0x1C($t0)
            c.V1 = ms.ReadU8(c.S3 + 20); // lbu $v1, 0x14($s3)
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU8(c.T0 + 36, (byte)c.V0); // sb $v0, 0x24($t0)
            c.V0 = ms.ReadU8(c.T0 + 21); // lbu $v0, 0x15($t0)
            c.V1 = ms.ReadU8(c.S3 + 29); // lbu $v1, 0x1D($s3)
            c.A0 = ms.ReadU8(c.T0 + 36); // lbu $a0, 0x24($t0)
            c.V0 += c.V1; // addu $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1
            ms.WriteU8(c.T0 + 37, (byte)c.V0); // sb $v0, 0x25($t0)
            ms.WriteU8(c.S1 + 28, (byte)c.A0); // sb $a0, 0x1C($s1)
            c.V0 = ms.ReadU8(c.T0 + 37); // lbu $v0, 0x25($t0)
            ms.WriteU8(c.S1 + 29, (byte)c.V0); // sb $v0, 0x1D($s1)
            c.V0 = ms.ReadU8(c.T0 + 36); // lbu $v0, 0x24($t0)
            ms.WriteU8(c.S2 + 20, (byte)c.V0); // sb $v0, 0x14($s2)
            c.V0 = ms.ReadU8(c.T0 + 37); // lbu $v0, 0x25($t0)
            ms.WriteU8(c.S2 + 21, (byte)c.V0); // sb $v0, 0x15($s2)
            c.V0 = ms.ReadU8(c.T0 + 36); // lbu $v0, 0x24($t0)
            ms.WriteU8(c.S3 + 12, (byte)c.V0); // sb $v0, 0xC($s3)
            c.V0 = ms.ReadU8(c.T0 + 37); // lbu $v0, 0x25($t0)
            if (c.T3 == 0) {
                ms.WriteU8(c.S3 + 13, (byte)c.V0); // sb $v0, 0xD($s3)
                c.V0 = 2148139008u; // lui $v0, 0x8015
                c.V0 = ms.ReadU32(c.V0 + 6120); // lw $v0, 0x17E8($v0)
                c.A1 = c.T0; // addu $a1, $t0, $zero
                c.S0 = c.S0 << 2; // sll $s0, $s0, 2
                c.A0 = c.V0 << 10; // sll $a0, $v0, 10
                c.A0 += c.V0; // addu $a0, $v0
                c.A0 = c.A0 << 2; // sll $a0, $a0, 2
                c.V0 = 2148204544u; // lui $v0, 0x8016
                c.V0 -= 7360; // addiu $v0, $v0, -0x1CC0
                c.S0 += c.V0; // addu $s0, $v0
                c.A0 += c.S0; // addu $a0, $s0
                c.RA = 0x8001FE20u;
                AddPrim_game(c, m);
                c.V0 = 2148139008u; // lui $v0, 0x8015
                c.V0 = ms.ReadU32(c.V0 + 6120); // lw $v0, 0x17E8($v0)
                c.A1 = c.S1; // addu $a1, $s1, $zero
                c.A0 = c.V0 << 10; // sll $a0, $v0, 10
                c.A0 += c.V0; // addu $a0, $v0
                c.A0 = c.A0 << 2; // sll $a0, $a0, 2
                c.A0 += c.S0; // addu $a0, $s0
                c.RA = 0x8001FE40u;
                AddPrim_game(c, m);
                c.V0 = 2148139008u; // lui $v0, 0x8015
                c.V0 = ms.ReadU32(c.V0 + 6120); // lw $v0, 0x17E8($v0)
                c.A1 = c.S2; // addu $a1, $s2, $zero
                c.A0 = c.V0 << 10; // sll $a0, $v0, 10
                c.A0 += c.V0; // addu $a0, $v0
                c.A0 = c.A0 << 2; // sll $a0, $a0, 2
                c.A0 += c.S0; // addu $a0, $s0
                c.RA = 0x8001FE60u;
                AddPrim_game(c, m);
                c.V0 = 2148139008u; // lui $v0, 0x8015
                c.V0 = ms.ReadU32(c.V0 + 6120); // lw $v0, 0x17E8($v0)
                c.A1 = c.S3; // addu $a1, $s3, $zero
                c.A0 = c.V0 << 10; // sll $a0, $v0, 10
                c.A0 += c.V0; // addu $a0, $v0
                c.A0 = c.A0 << 2; // sll $a0, $a0, 2
                c.A0 += c.S0; // addu $a0, $s0
                c.RA = 0x8001FE80u;
                AddPrim_game(c, m);
            } else {
                ms.WriteU8(c.S3 + 13, (byte)c.V0); // sb $v0, 0xD($s3)
                c.A0 = c.T0; // addu $a0, $t0, $zero
                c.A1 = c.S0; // addu $a1, $s0, $zero
                c.A2 = 0; // addu $a2, $zero, $zero
                c.RA = 0x8001FDB8u;
                func_8001F8E0(c, m);
                c.A0 = c.S1; // addu $a0, $s1, $zero
                c.A1 = c.S0; // addu $a1, $s0, $zero
                c.A2 = 0; // addu $a2, $zero, $zero
                c.RA = 0x8001FDC8u;
                func_8001F8E0(c, m);
                c.A0 = c.S2; // addu $a0, $s2, $zero
                c.A1 = c.S0; // addu $a1, $s0, $zero
                c.A2 = 0; // addu $a2, $zero, $zero
                c.RA = 0x8001FDD8u;
                func_8001F8E0(c, m);
                c.A0 = c.S3; // addu $a0, $s3, $zero
                c.A1 = c.S0; // addu $a1, $s0, $zero
                c.A2 = 0; // addu $a2, $zero, $zero
                c.RA = 0x8001FDE8u;
                func_8001F8E0(c, m);
            }
            c.RA = ms.ReadU32(c.SP + 48); // lw $ra, 0x30($sp)
            c.S3 = ms.ReadU32(c.SP + 44); // lw $s3, 0x2C($sp)
            c.S2 = ms.ReadU32(c.SP + 40); // lw $s2, 0x28($sp)
            c.S1 = ms.ReadU32(c.SP + 36); // lw $s1, 0x24($sp)
            c.S0 = ms.ReadU32(c.SP + 32); // lw $s0, 0x20($sp)
            c.SP += 56;
            return;
        }
}
