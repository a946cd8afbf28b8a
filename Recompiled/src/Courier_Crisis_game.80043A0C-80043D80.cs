using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043A0C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        bool skipUpdate = false;
        // addiu $v0, $zero, 0x4
        c.V0 = (uint)((int)(0 + 4));
        if (c.S3 != 0) {
            // lw $v1, 8($s3)
            c.V1 = mem.ReadU32(c.S3 + 8);
            skipUpdate = c.V1 == c.V0;
        }
        if (!skipUpdate) {
            // lui $s0, 0x8020
            c.S0 = 2148270080;
            // addiu $s0, $s0, -1932
            c.S0 = (uint)((int)(c.S0 + 4294965364u));
            // lw $a0, 0($s0)
            c.A0 = mem.ReadU32(c.S0 + 0);
            // lui $a1, 0x8020
            c.A1 = 2148270080;
            // lw $a1, -1924($a1)
            c.A1 = mem.ReadU32(c.A1 + 4294965372u);
            // lw $a2, 64($s1)
            c.A2 = mem.ReadU32(c.S1 + 64);
            // lw $a3, 72($s1)
            c.A3 = mem.ReadU32(c.S1 + 72);
            c.RA = 0x80043A48;
            func_80025CE4(c, m);
            // andi $v0, $v0, 0xFFFF
            c.V0 = (uint)(c.V0 & 65535);
            // sll $v0, $v0, 13
            c.V0 = (uint)((int)c.V0 << 13);
            // sh $v0, 106($s1)
            mem.WriteU16(c.S1 + 106, (ushort)c.V0);
            // lw $a0, 0($s0)
            c.A0 = mem.ReadU32(c.S0 + 0);
            // lui $a1, 0x8020
            c.A1 = 2148270080;
            // lw $a1, -1924($a1)
            c.A1 = mem.ReadU32(c.A1 + 4294965372u);
            // lw $a2, 64($s1)
            c.A2 = mem.ReadU32(c.S1 + 64);
            // lw $a3, 72($s1)
            c.A3 = mem.ReadU32(c.S1 + 72);
            c.RA = 0x80043A70;
            func_80013B64(c, m);
            c.A0 = c.V0;
            if ((int)c.A0 > 0) {
                // lw $v0, 0($s0)
                c.V0 = mem.ReadU32(c.S0 + 0);
                // lw $v1, 64($s1)
                c.V1 = mem.ReadU32(c.S1 + 64);
                // subu $v0, $v0, $v1
                c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
                if (c.A0 != 0) {
                    if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                }
                if (c.A0 == 0) {
                    // break 7
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                bool divisorIsMinusOne = c.A0 == c.At;
                // lui $at, 0x8000
                c.At = 2147483648;
                if (divisorIsMinusOne && c.V0 == c.At) {
                    // break 6
                    Bios.Break(c, m);
                }
                // mflo $v0
                c.V0 = (uint)c.LO;
                // lw $v1, 72($s1)
                c.V1 = mem.ReadU32(c.S1 + 72);
                // sll $v0, $v0, 1
                c.V0 = (uint)((int)c.V0 << 1);
                // sw $v0, 76($s1)
                mem.WriteU32(c.S1 + 76, c.V0);
                // lui $v0, 0x8020
                c.V0 = 2148270080;
                // lw $v0, -1924($v0)
                c.V0 = mem.ReadU32(c.V0 + 4294965372u);
                // subu $v0, $v0, $v1
                c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
                if (c.A0 != 0) {
                    if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                }
                if (c.A0 == 0) {
                    // break 7
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                divisorIsMinusOne = c.A0 == c.At;
                // lui $at, 0x8000
                c.At = 2147483648;
                if (divisorIsMinusOne && c.V0 == c.At) {
                    // break 6
                    Bios.Break(c, m);
                }
                // mflo $v0
                c.V0 = (uint)c.LO;
                // sll $a1, $v0, 1
                c.A1 = (uint)((int)c.V0 << 1);
                // slti $v0, $a0, 0x18
                c.V0 = (uint)((int)c.A0 < (int)(0 + 24) ? 1 : 0);
                // sw $a1, 84($s1)
                mem.WriteU32(c.S1 + 84, c.A1);
                if (c.V0 != 0) {
                    // lw $v0, 68($s1)
                    c.V0 = mem.ReadU32(c.S1 + 68);
                    // lui $a0, 0x8020
                    c.A0 = 2148270080;
                    // lw $a0, -1928($a0)
                    c.A0 = mem.ReadU32(c.A0 + 4294965368u);
                    c.V1 = 4290248704;
                    // addu $v0, $v0, $v1
                    c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
                    // slt $v0, $v0, $a0
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 != 0) {
                        // lw $v0, 76($s1)
                        c.V0 = mem.ReadU32(c.S1 + 76);
                        if (c.V0 != 0 || c.A1 != 0) {
                            // lui $a0, 0x8014
                            c.A0 = 2148139008;
                            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 6032);
                            // lh $v0, 106($s1)
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 106);
                            // subu $a0, $a0, $v0
                            c.A0 = (uint)((int)(c.A0) - (int)(c.V0));
                            // sra $a0, $a0, 15
                            c.A0 = (uint)((int)c.A0 >> 15);
                            // andi $a0, $a0, 0x1
                            c.A0 = (uint)(c.A0 & 1);
                            c.RA = 0x80043B6C;
                            func_8004582C(c, m);
                            // lui $a0, 0x6
                            c.A0 = 393216;
                            if (c.V0 != 0) {
                                // ori $a0, $a0, 0xAAAA
                                c.A0 = (uint)(c.A0 | 43690);
                                c.RA = 0x80043B7C;
                                func_800474E8(c, m);
                                // addiu $a0, $zero, 0x3
                                c.A0 = (uint)((int)(0 + 3));
                                // addiu $a1, $zero, 0x0
                                c.A1 = (uint)((int)(0 + 0));
                                // addiu $a2, $zero, 0x0
                                c.A2 = (uint)((int)(0 + 0));
                                // addiu $a3, $zero, 0x0
                                c.A3 = (uint)((int)(0 + 0));
                                c.RA = 0x80043B90;
                                func_8007D018(c, m);
                                // lw $v0, 124($s1)
                                c.V0 = mem.ReadU32(c.S1 + 124);
                                // lhu $a0, 62($v0)
                                c.A0 = (uint)mem.ReadU16(c.V0 + 62);
                                // lhu $a1, 64($v0)
                                c.A1 = (uint)mem.ReadU16(c.V0 + 64);
                                c.RA = 0x80043BA8;
                                func_80058AA0(c, m);
                                // lw $v1, 76($s1)
                                c.V1 = mem.ReadU32(c.S1 + 76);
                                // andi $v0, $v0, 0xFFFF
                                c.V0 = (uint)(c.V0 & 65535);
                                // mult $v1, $v0
                                {
                                    var prod = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                }
                                // mflo $v1
                                c.V1 = (uint)c.LO;
                                c.A2 = 2290614272;
                                c.A2 = (uint)(c.A2 | 34953);
                                {
                                    var prod = (long)(int)c.V1 * (long)(int)c.A2;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                }
                                c.A1 = 2148270080;
                                // lw $a1, -1920($a1)
                                c.A1 = mem.ReadU32(c.A1 + 4294965376u);
                                // mfhi $t1
                                c.T1 = c.HI;
                                // addu $a0, $t1, $v1
                                c.A0 = (uint)((int)(c.T1) + (int)(c.V1));
                                // sra $a0, $a0, 6
                                c.A0 = (uint)((int)c.A0 >> 6);
                                // sra $v1, $v1, 31
                                c.V1 = (uint)((int)c.V1 >> 31);
                                // subu $a0, $a0, $v1
                                c.A0 = (uint)((int)(c.A0) - (int)(c.V1));
                                // addu $a1, $a1, $a0
                                c.A1 = (uint)((int)(c.A1) + (int)(c.A0));
                                // lui $at, 0x8020
                                c.At = 2148270080;
                                // sw $a1, -1920($at)
                                mem.WriteU32(c.At + 4294965376u, c.A1);
                                // lw $v1, 84($s1)
                                c.V1 = mem.ReadU32(c.S1 + 84);
                                // mult $v1, $v0
                                {
                                    var prod = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                }
                                // mflo $v1
                                c.V1 = (uint)c.LO;
                                {
                                    var prod = (long)(int)c.V1 * (long)(int)c.A2;
                                    c.LO = (uint)prod;
                                    c.HI = (uint)(prod >> 32);
                                }
                                c.A0 = 2148270080;
                                c.A0 = mem.ReadU32(c.A0 + 4294965384u);
                                // mfhi $t1
                                c.T1 = c.HI;
                                // addu $v0, $t1, $v1
                                c.V0 = (uint)((int)(c.T1) + (int)(c.V1));
                                // sra $v0, $v0, 6
                                c.V0 = (uint)((int)c.V0 >> 6);
                                // sra $v1, $v1, 31
                                c.V1 = (uint)((int)c.V1 >> 31);
                                // subu $v0, $v0, $v1
                                c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
                                // addu $a0, $a0, $v0
                                c.A0 = (uint)((int)(c.A0) + (int)(c.V0));
                                // lui $at, 0x8020
                                c.At = 2148270080;
                                // sw $a0, -1912($at)
                                mem.WriteU32(c.At + 4294965384u, c.A0);
                            }
                        }
                        // sw $zero, 76($s1)
                        mem.WriteU32(c.S1 + 76, (uint)((int)(0 + 0)));
                        // sw $zero, 84($s1)
                        mem.WriteU32(c.S1 + 84, (uint)((int)(0 + 0)));
                    }
                }
            }
        }
        // lw $a1, 124($s1)
        c.A1 = mem.ReadU32(c.S1 + 124);
        // lh $a2, 106($s1)
        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 106);
        // lh $a3, 168($s1)
        c.A3 = (uint)(short)mem.ReadU16(c.S1 + 168);
        c.A0 = c.S1;
        c.RA = 0x80043C4C;
        func_80058580(c, m);
        // lw $v0, 124($s1)
        c.V0 = mem.ReadU32(c.S1 + 124);
        c.V1 = (uint)mem.ReadU16(c.V0 + 140);
        // sll $v1, $v1, 2
        c.V1 = (uint)((int)c.V1 << 2);
        // addu $v1, $v1, $v0
        c.V1 = (uint)((int)(c.V1) + (int)(c.V0));
        // lw $v0, 352($v1)
        c.V0 = mem.ReadU32(c.V1 + 352);
        if (c.V0 == 0) {
            func_80043CE0(c, m);
            return;
        }
        c.A0 = c.S1;
        c.RA = 0x80043C7C;
        func_80042240(c, m);
        // lw $a1, 116($s1)
        c.A1 = mem.ReadU32(c.S1 + 116);
        if (c.A1 != 0) {
            // lw $v0, 44($a1)
            c.V0 = mem.ReadU32(c.A1 + 44);
            if (c.V0 != 0) {
                c.A0 = (uint)((int)(0 + 3));
                c.RA = 0x80043CE0;
                func_80013F88(c, m);
                return;
            }
            // lui $v1, 0x8014
            c.V1 = 2148139008;
            // lw $v1, 5988($v1)
            c.V1 = mem.ReadU32(c.V1 + 5988);
            // lui $v0, 0x8014
            c.V0 = 2148139008;
            // lw $v0, 6312($v0)
            c.V0 = mem.ReadU32(c.V0 + 6312);
            // lui $at, 0x8014
            c.At = 2148139008;
            // sw $a1, 5988($at)
            mem.WriteU32(c.At + 5988, c.A1);
            // addiu $v0, $v0, 1
            c.V0 = (uint)((int)(c.V0) + (int)(1));
            // sw $v1, 0($a1)
            mem.WriteU32(c.A1 + 0, c.V1);
            // lui $at, 0x8014
            c.At = 2148139008;
            // sw $v0, 6312($at)
            mem.WriteU32(c.At + 6312, c.V0);
            // sw $zero, 116($s1)
            mem.WriteU32(c.S1 + 116, (uint)((int)(0 + 0)));
        }
        c.A0 = c.S1;
        c.RA = 0x80043CD0;
        func_80041C28(c, m);
        func_80043CE0(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043C30(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // sw $zero, 76($s1)
        mem.WriteU32(c.S1 + 76, (uint)((int)(0 + 0)));
        // sw $zero, 84($s1)
        mem.WriteU32(c.S1 + 84, (uint)((int)(0 + 0)));
        // lw $a1, 124($s1)
        c.A1 = mem.ReadU32(c.S1 + 124);
        // lh $a2, 106($s1)
        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 106);
        // lh $a3, 168($s1)
        c.A3 = (uint)(short)mem.ReadU16(c.S1 + 168);
        c.A0 = c.S1;
        c.RA = 0x80043C4C;
        func_80058580(c, m);
        // lw $v0, 124($s1)
        c.V0 = mem.ReadU32(c.S1 + 124);
        c.V1 = (uint)mem.ReadU16(c.V0 + 140);
        // sll $v1, $v1, 2
        c.V1 = (uint)((int)c.V1 << 2);
        // addu $v1, $v1, $v0
        c.V1 = (uint)((int)(c.V1) + (int)(c.V0));
        // lw $v0, 352($v1)
        c.V0 = mem.ReadU32(c.V1 + 352);
        if (c.V0 == 0) {
            func_80043CE0(c, m);
            return;
        }
        c.A0 = c.S1;
        c.RA = 0x80043C7C;
        func_80042240(c, m);
        // lw $a1, 116($s1)
        c.A1 = mem.ReadU32(c.S1 + 116);
        if (c.A1 != 0) {
            // lw $v0, 44($a1)
            c.V0 = mem.ReadU32(c.A1 + 44);
            if (c.V0 != 0) {
                c.A0 = (uint)((int)(0 + 3));
                c.RA = 0x80043CE0;
                func_80013F88(c, m);
                return;
            }
            // lui $v1, 0x8014
            c.V1 = 2148139008;
            // lw $v1, 5988($v1)
            c.V1 = mem.ReadU32(c.V1 + 5988);
            // lui $v0, 0x8014
            c.V0 = 2148139008;
            // lw $v0, 6312($v0)
            c.V0 = mem.ReadU32(c.V0 + 6312);
            // lui $at, 0x8014
            c.At = 2148139008;
            // sw $a1, 5988($at)
            mem.WriteU32(c.At + 5988, c.A1);
            // addiu $v0, $v0, 1
            c.V0 = (uint)((int)(c.V0) + (int)(1));
            // sw $v1, 0($a1)
            mem.WriteU32(c.A1 + 0, c.V1);
            // lui $at, 0x8014
            c.At = 2148139008;
            // sw $v0, 6312($at)
            mem.WriteU32(c.At + 6312, c.V0);
            // sw $zero, 116($s1)
            mem.WriteU32(c.S1 + 116, (uint)((int)(0 + 0)));
        }
        c.A0 = c.S1;
        c.RA = 0x80043CD0;
        func_80041C28(c, m);
        func_80043CE0(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043C38(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // lw $a1, 124($s1)
        c.A1 = mem.ReadU32(c.S1 + 124);
        // lh $a2, 106($s1)
        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 106);
        // lh $a3, 168($s1)
        c.A3 = (uint)(short)mem.ReadU16(c.S1 + 168);
        c.A0 = c.S1;
        c.RA = 0x80043C4C;
        func_80058580(c, m);
        // lw $v0, 124($s1)
        c.V0 = mem.ReadU32(c.S1 + 124);
        c.V1 = (uint)mem.ReadU16(c.V0 + 140);
        // sll $v1, $v1, 2
        c.V1 = (uint)((int)c.V1 << 2);
        // addu $v1, $v1, $v0
        c.V1 = (uint)((int)(c.V1) + (int)(c.V0));
        // lw $v0, 352($v1)
        c.V0 = mem.ReadU32(c.V1 + 352);
        if (c.V0 == 0) {
            func_80043CE0(c, m);
            return;
        }
        c.A0 = c.S1;
        c.RA = 0x80043C7C;
        func_80042240(c, m);
        // lw $a1, 116($s1)
        c.A1 = mem.ReadU32(c.S1 + 116);
        if (c.A1 != 0) {
            // lw $v0, 44($a1)
            c.V0 = mem.ReadU32(c.A1 + 44);
            if (c.V0 != 0) {
                c.A0 = (uint)((int)(0 + 3));
                c.RA = 0x80043CE0;
                func_80013F88(c, m);
                return;
            }
            // lui $v1, 0x8014
            c.V1 = 2148139008;
            // lw $v1, 5988($v1)
            c.V1 = mem.ReadU32(c.V1 + 5988);
            // lui $v0, 0x8014
            c.V0 = 2148139008;
            // lw $v0, 6312($v0)
            c.V0 = mem.ReadU32(c.V0 + 6312);
            // lui $at, 0x8014
            c.At = 2148139008;
            // sw $a1, 5988($at)
            mem.WriteU32(c.At + 5988, c.A1);
            // addiu $v0, $v0, 1
            c.V0 = (uint)((int)(c.V0) + (int)(1));
            // sw $v1, 0($a1)
            mem.WriteU32(c.A1 + 0, c.V1);
            // lui $at, 0x8014
            c.At = 2148139008;
            // sw $v0, 6312($at)
            mem.WriteU32(c.At + 6312, c.V0);
            // sw $zero, 116($s1)
            mem.WriteU32(c.S1 + 116, (uint)((int)(0 + 0)));
        }
        c.A0 = c.S1;
        c.RA = 0x80043CD0;
        func_80041C28(c, m);
        func_80043CE0(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043CE0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // lw $ra, 76($sp)
        c.RA = mem.ReadU32(c.SP + 76);
        // lw $fp, 72($sp)
        c.FP = mem.ReadU32(c.SP + 72);
        // lw $s7, 68($sp)
        c.S7 = mem.ReadU32(c.SP + 68);
        // lw $s6, 64($sp)
        c.S6 = mem.ReadU32(c.SP + 64);
        // lw $s5, 60($sp)
        c.S5 = mem.ReadU32(c.SP + 60);
        // lw $s4, 56($sp)
        c.S4 = mem.ReadU32(c.SP + 56);
        // lw $s3, 52($sp)
        c.S3 = mem.ReadU32(c.SP + 52);
        // lw $s2, 48($sp)
        c.S2 = mem.ReadU32(c.SP + 48);
        // lw $s1, 44($sp)
        c.S1 = mem.ReadU32(c.SP + 44);
        // lw $s0, 40($sp)
        c.S0 = mem.ReadU32(c.SP + 40);
        // jr $ra
        c.SP = (uint)(c.SP + 80);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043D14(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = 2148139008;
        // lw $v0, 0xDAC($v0)
        c.V0 = mem.ReadU32(c.V0 + 3500);
        // addiu $sp, $sp, -0x18
        c.SP = (uint)((int)(c.SP + 4294967272u));
        // sw $ra, 0x10($sp)
        mem.WriteU32(c.SP + 16, c.RA);
        // lh $a1, 100($a0)
        c.A1 = (uint)(short)mem.ReadU16(c.A0 + 100);
        // lw $v1, 64($v0)
        c.V1 = mem.ReadU32(c.V0 + 64);
        c.A2 = (uint)((int)(0 + 0));
        c.A3 = (uint)(short)mem.ReadU16(c.A0 + 102);
        // sll $v0, $a1, 5
        c.V0 = (uint)((int)c.A1 << 5);
        // addu $v1, $v0, $v1
        c.V1 = (uint)((int)(c.V0) + (int)(c.V1));
        // addu $v0, $v1, $a2
        c.V0 = (uint)((int)(c.V1) + (int)(c.A2));
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // lbu $v0, 0xE($v0)
            c.V0 = mem.ReadU8(c.V0 + 14);
            if (c.A3 == c.V0) break;
            // addiu $a2, $a2, 0x1
            c.A2 = (uint)((int)(c.A2 + 1));
            // slti $v0, $a2, 0x4
            c.V0 = (uint)((int)c.A2 < (int)(0 + 4) ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = (uint)((int)(c.V1) + (int)(c.A2));
                break;
            }
            // addu $v0, $v1, $a2
            c.V0 = (uint)((int)(c.V1) + (int)(c.A2));
        }
        // andi $a2, $a2, 0xFF
        c.A2 = (uint)(c.A2 & 255);
        c.RA = 0x80043D68;
        func_80042A08(c, m);
        // lw $ra, 0x10($sp)
        c.RA = mem.ReadU32(c.SP + 16);
        // jr $ra
        c.SP = (uint)(c.SP + 24);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043D78(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80043D80(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // addiu $sp, $sp, -0x28
        c.SP = (uint)((int)(c.SP + 4294967256u));
        // sw $s1, 0x14($sp)
        mem.WriteU32(c.SP + 20, c.S1);
        // or $s1, $a0, $zero
        c.S1 = (uint)(c.A0 | 0);
        // sw $s2, 0x18($sp)
        mem.WriteU32(c.SP + 24, c.S2);
        // or $s2, $a1, $zero
        c.S2 = (uint)(c.A1 | 0);
        // sw $s3, 0x1C($sp)
        mem.WriteU32(c.SP + 28, c.S3);
        // or $s3, $a2, $zero
        c.S3 = (uint)(c.A2 | 0);
        // sw $ra, 0x20($sp)
        mem.WriteU32(c.SP + 32, c.RA);
        // sw $s0, 0x10($sp)
        mem.WriteU32(c.SP + 16, c.S0);
        // lui $a0, 0x8020
        c.A0 = 2148270080;
        // addiu $a0, $a0, -27264
        c.A0 = (uint)((int)c.A0 + 4294940032u);
        // sll $s0, $s1, 1
        c.S0 = (uint)((int)c.S1 << 1);
        // addu $s0, $s0, $s1
        c.S0 = (uint)((int)(c.S0) + (int)(c.S1));
        // sll $s0, $s0, 2
        c.S0 = (uint)((int)c.S0 << 2);
        // subu $s0, $s0, $s1
        c.S0 = (uint)((int)(c.S0) - (int)(c.S1));
        // sll $s0, $s0, 4
        c.S0 = (uint)((int)c.S0 << 4);
        // addu $a0, $s0, $a0
        c.A0 = (uint)((int)(c.S0) + (int)(c.A0));
        // lw $v0, 0x3C($a0)
        c.V0 = mem.ReadU32(c.A0 + 60);
        // lui $v1, 0x7FFF
        c.V1 = 2147418112;
        // ori $v1, $v1, 0xFFFF
        c.V1 = (uint)(c.V1 | 65535);
        // ori $v0, $v0, 0x1
        c.V0 = (uint)(c.V0 | 1);
        // and $v0, $v0, $v1
        c.V0 = (uint)(c.V0 & c.V1);
        // sw $v0, 0x3C($a0)
        mem.WriteU32(c.A0 + 60, c.V0);
        // lui $v0, 0x8015
        c.V0 = 2148139008;
        // lw $v0, 0xDDC($v0)
        c.V0 = mem.ReadU32(c.V0 + 3548);
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        c.A2 = mem.ReadU32(c.At + 4294940160u);
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        mem.WriteU32(c.At + 4294940204u, c.V0);
        c.V0 = 2148204544;
        c.V0 = (uint)((int)c.V0 + 1396);
        // andi $a2, $a2, 0xFFFC
        c.A2 = (uint)(c.A2 & 65532);
        // sll $a1, $a2, 3
        c.A1 = (uint)((int)c.A2 << 3);
        // addu $a1, $a1, $a2
        c.A1 = (uint)((int)(c.A1) + (int)(c.A2));
        // sll $a1, $a1, 3
        c.A1 = (uint)((int)c.A1 << 3);
        c.A1 = (uint)((int)(c.A1) - (int)(c.A2));
        // sll $a1, $a1, 3
        c.A1 = (uint)((int)c.A1 << 3);
        // addu $a1, $a1, $v0
        c.A1 = (uint)((int)(c.A1) + (int)(c.V0));
        c.RA = 0x80043E24;
        func_80041E94(c, m);
        // lui $v0, 0x8015
        c.V0 = 2148139008;
        // lw $v0, 0xDAC($v0)
        c.V0 = mem.ReadU32(c.V0 + 3500);
        // lw $v1, 0x48($v0)
        c.V1 = mem.ReadU32(c.V0 + 72);
        // sll $v0, $s2, 4
        c.V0 = (uint)((int)c.S2 << 4);
        // addu $v0, $v0, $v1
        c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
        // lbu $a1, 0x4($v0)
        c.A1 = (uint)mem.ReadU8(c.V0 + 4);
        c.A2 = (uint)((int)(0 + 0));
        // sll $a0, $a1, 5
        c.A0 = (uint)((int)c.A1 << 5);
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // lui $v0, 0x8015
            c.V0 = 2148139008;
            // lw $v0, 0xDAC($v0)
            c.V0 = mem.ReadU32(c.V0 + 3500);
            // lw $v0, 0x40($v0)
            c.V0 = mem.ReadU32(c.V0 + 64);
            // addu $v0, $a0, $v0
            c.V0 = (uint)((int)(c.A0) + (int)(c.V0));
            // addu $v1, $v0, $a2
            c.V1 = (uint)((int)(c.V0) + (int)(c.A2));
            // lbu $v0, 0xE($v1)
            c.V0 = mem.ReadU8(c.V1 + 14);
            bool sameIndex = c.V0 == c.S2;
            // addiu $v0, $zero, 0x00FF
            c.V0 = (uint)((int)(0 + 255));
            if (sameIndex) {
                // lbu $v1, 0x12($v1)
                c.V1 = (uint)mem.ReadU8(c.V1 + 18);
                if (c.V1 != c.V0) {
                    // lui $a0, 0x8020
                    c.A0 = 2148270080;
                    // addiu $a0, $a0, -27264
                    c.A0 = (uint)((int)c.A0 + 4294940032u);
                    c.A0 = (uint)((int)(c.S0) + (int)(c.A0));
                    // andi $a2, $a2, 0xFF
                    c.A2 = (uint)(c.A2 & 255);
                    c.RA = 0x80043E98;
                    func_80042A08(c, m);
                    break;
                }
            }
            c.A2 = (uint)((int)(c.A2 + 1));
            // slti $v0, $a2, 0x4
            c.V0 = (uint)((int)c.A2 < (int)(0 + 4) ? 1 : 0);
        } while (c.V0 != 0);

        // sll $s0, $s1, 1
        c.S0 = (uint)((int)c.S1 << 1);
        // addu $s0, $s0, $s1
        c.S0 = (uint)((int)(c.S0) + (int)(c.S1));
        // sll $s0, $s0, 2
        c.S0 = (uint)((int)c.S0 << 2);
        // subu $s0, $s0, $s1
        c.S0 = (uint)((int)(c.S0) - (int)(c.S1));
        // sll $s0, $s0, 4
        c.S0 = (uint)((int)c.S0 << 4);
        // lui $a0, 0x8020
        c.A0 = 2148270080;
        // addiu $a0, $a0, -27264
        c.A0 = (uint)((int)c.A0 + 4294940032u);
        // addu $a0, $s0, $a0
        c.A0 = (uint)((int)(c.S0) + (int)(c.A0));
        c.RA = 0x80043ED4;
        func_80041CB0(c, m);
        // lui $a1, 0x8015
        c.A1 = 2148139008;
        // lw $a1, 0xDAC($a1)
        c.A1 = mem.ReadU32(c.A1 + 3500);
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        c.V0 = (uint)(short)mem.ReadU16(c.At + 4294940132u);
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        c.V1 = (uint)(short)mem.ReadU16(c.At + 4294940130u);
        // lw $a0, 0x40($a1)
        c.A0 = mem.ReadU32(c.A1 + 64);
        // sll $v0, $v0, 5
        c.V0 = (uint)((int)c.V0 << 5);
        // sll $v1, $v1, 5
        c.V1 = (uint)((int)c.V1 << 5);
        // addu $v0, $v0, $a0
        c.V0 = (uint)((int)(c.V0) + (int)(c.A0));
        // lh $v0, 0x4($v0)
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 4);
        // addu $v1, $v1, $a0
        c.V1 = (uint)((int)(c.V1) + (int)(c.A0));
        // lh $v1, 0x4($v1)
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 4);
        // subu $v0, $v0, $v1
        c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
        // sll $v0, $v0, 16
        c.V0 = (uint)((int)c.V0 << 16);
        {
            var prod = (long)(int)c.V0 * (long)(int)c.S3;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
        }
        // mflo $t4
        c.T4 = (uint)c.LO;
        // mfhi $t5
        c.T5 = (uint)c.HI;
        // srl $t4, $t4, 16
        c.T4 = (uint)(c.T4 >> 16);
        // sll $t5, $t5, 16
        c.T5 = (uint)((int)c.T5 << 16);
        // addu $v0, $t4, $t5
        c.V0 = (uint)((int)(c.T4) + (int)(c.T5));
        // sll $v1, $v1, 16
        c.V1 = (uint)((int)c.V1 << 16);
        // addu $v1, $v1, $v0
        c.V1 = (uint)((int)(c.V1) + (int)(c.V0));
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        c.V0 = (uint)(short)mem.ReadU16(c.At + 4294940132u);
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        mem.WriteU32(c.At + 4294940096u, c.V1);
        c.A0 = mem.ReadU32(c.A1 + 64);
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        c.V1 = (uint)(short)mem.ReadU16(c.At + 4294940130u);
        // sll $v0, $v0, 5
        c.V0 = (uint)((int)c.V0 << 5);
        // addu $v0, $v0, $a0
        c.V0 = (uint)((int)(c.V0) + (int)(c.A0));
        // lh $v0, 0x6($v0)
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 6);
        // sll $v1, $v1, 5
        c.V1 = (uint)((int)c.V1 << 5);
        // addu $v1, $v1, $a0
        c.V1 = (uint)((int)(c.V1) + (int)(c.A0));
        // lh $v1, 0x6($v1)
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 6);
        // subu $v0, $v0, $v1
        c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
        // sll $v0, $v0, 16
        c.V0 = (uint)((int)c.V0 << 16);
        {
            var prod = (long)(int)c.V0 * (long)(int)c.S3;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
        }
        // mflo $t4
        c.T4 = (uint)c.LO;
        // mfhi $t5
        c.T5 = (uint)c.HI;
        // srl $t4, $t4, 16
        c.T4 = (uint)(c.T4 >> 16);
        // sll $t5, $t5, 16
        c.T5 = (uint)((int)c.T5 << 16);
        // addu $v0, $t4, $t5
        c.V0 = (uint)((int)(c.T4) + (int)(c.T5));
        // sll $v1, $v1, 16
        c.V1 = (uint)((int)c.V1 << 16);
        // addu $v1, $v1, $v0
        c.V1 = (uint)((int)(c.V1) + (int)(c.V0));
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        c.V0 = (uint)(short)mem.ReadU16(c.At + 4294940132u);
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        mem.WriteU32(c.At + 4294940100u, c.V1);
        c.A0 = mem.ReadU32(c.A1 + 64);
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        c.V1 = (uint)(short)mem.ReadU16(c.At + 4294940130u);
        // sll $v0, $v0, 5
        c.V0 = (uint)((int)c.V0 << 5);
        // addu $v0, $v0, $a0
        c.V0 = (uint)((int)(c.V0) + (int)(c.A0));
        // lh $v0, 0x8($v0)
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 8);
        // sll $v1, $v1, 5
        c.V1 = (uint)((int)c.V1 << 5);
        // addu $v1, $v1, $a0
        c.V1 = (uint)((int)(c.V1) + (int)(c.A0));
        // lh $v1, 0x8($v1)
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 8);
        // subu $v0, $v0, $v1
        c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
        // sll $v0, $v0, 16
        c.V0 = (uint)((int)c.V0 << 16);
        {
            var prod = (long)(int)c.V0 * (long)(int)c.S3;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
        }
        // mflo $t4
        c.T4 = (uint)c.LO;
        // mfhi $t5
        c.T5 = (uint)c.HI;
        // srl $t4, $t4, 16
        c.T4 = (uint)(c.T4 >> 16);
        // sll $t5, $t5, 16
        c.T5 = (uint)((int)c.T5 << 16);
        // addu $v0, $t4, $t5
        c.V0 = (uint)((int)(c.T4) + (int)(c.T5));
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        c.A0 = mem.ReadU32(c.At + 4294940100u);
        // sll $v1, $v1, 16
        c.V1 = (uint)((int)c.V1 << 16);
        // addu $v1, $v1, $v0
        c.V1 = (uint)((int)(c.V1) + (int)(c.V0));
        // addiu $v0, $zero, 0x600
        c.V0 = (uint)((int)(0 + 1536));
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        mem.WriteU16(c.At + 4294940124u, (ushort)c.V0);
        // lui $v0, 0xFFC0
        c.V0 = 4294508544;
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        mem.WriteU32(c.At + 4294940104u, c.V1);
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        mem.WriteU32(c.At + 4294940120u, (uint)((int)(0 + 0)));
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        mem.WriteU16(c.At + 4294940202u, (ushort)((int)(0 + 0)));
        // addu $a0, $a0, $v0
        c.A0 = (uint)((int)(c.A0) + (int)(c.V0));
        // lui $at, 0x8020
        c.At = 2148270080;
        // addu $at, $at, $s0
        c.At = (uint)((int)(c.At) + (int)(c.S0));
        mem.WriteU32(c.At + 4294940100u, c.A0);
        // lw $ra, 0x20($sp)
        c.RA = mem.ReadU32(c.SP + 32);
        // lw $s3, 0x1C($sp)
        c.S3 = mem.ReadU32(c.SP + 28);
        // lw $s2, 0x18($sp)
        c.S2 = mem.ReadU32(c.SP + 24);
        // lw $s1, 0x14($sp)
        c.S1 = mem.ReadU32(c.SP + 20);
        // lw $s0, 0x10($sp)
        c.S0 = mem.ReadU32(c.SP + 16);
        // jr $ra
        c.SP = (uint)(c.SP + 40);
    }
}
