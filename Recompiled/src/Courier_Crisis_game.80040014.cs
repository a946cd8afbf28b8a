using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;

#pragma warning disable CS1591

public static partial class Courier_Crisis_game
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80040014(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        if (c.V0 != 0)
        {
            // addiu       $t4, $zero, 1
            c.T4 = unchecked(0U + 1);
        }
        else
        {
            // addiu       $t4, $zero, 1
            c.T4 = unchecked(0U + 1);
            // sw          $t4, 40($sp)
            a.WriteU32(unchecked(c.SP + 40), c.T4);
            goto advanceIndex;
        }
        // move        $s7, $zero
        c.S7 = unchecked(0U + 0);
    advanceIndex:
        // addiu       $s4, $s4, 1
        c.S4 = unchecked(c.S4 + 1);
        // slti        $v0, $s4, 4
        c.V0 = ((int)c.S4 < (int)unchecked((uint)(4)) ? 1U : 0U);
        if (c.V0 != 0)
        {
            // addu        $v1, $t3, $s4
            c.V1 = unchecked(c.T3 + c.S4);
            func_8003FEBC(c, m);
            return;
        }
        // addu        $v1, $t3, $s4
        c.V1 = unchecked(c.T3 + c.S4);
        if (c.S5 != 0)
        {
            // lbu         $v0, ($s5)
            c.V0 = a.ReadU8(c.S5);
            if ((int)c.V0 <= 0)
            {
                // move        $s4, $zero
                c.S4 = unchecked(0U + 0);
            }
            else
            {
                // move        $s4, $zero
                c.S4 = unchecked(0U + 0);
                // sll         $v0, $a2, 3
                c.V0 = unchecked(c.A2 << 3);
                // addu        $v0, $v0, $s5
                c.V0 = unchecked(c.V0 + c.S5);
                // addiu       $v0, $v0, 2
                c.V0 = unchecked(c.V0 + 2);
                // sw          $v0, 104($sp)
                a.WriteU32(unchecked(c.SP + 104), c.V0);
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // lw          $t4, 104($sp)
                    c.T4 = a.ReadU32(unchecked(c.SP + 104));
                    // lhu         $a0, ($t4)
                    c.A0 = a.ReadU16(c.T4);
                    // lw          $v0, 100($s6)
                    c.V0 = a.ReadU32(unchecked(c.S6 + 100));
                    // lw          $v1, 4($v0)
                    c.V1 = a.ReadU32(unchecked(c.V0 + 4));
                    // sll         $v0, $a0, 3
                    c.V0 = unchecked(c.A0 << 3);
                    // addu        $v0, $v0, $a0
                    c.V0 = unchecked(c.V0 + c.A0);
                    // sll         $v0, $v0, 2
                    c.V0 = unchecked(c.V0 << 2);
                    // addu        $s0, $v1, $v0
                    c.S0 = unchecked(c.V1 + c.V0);
                    // addiu       $v1, $s0, 4
                    c.V1 = unchecked(c.S0 + 4);
                    // lw          $v0, ($s0)
                    c.V0 = a.ReadU32(c.S0);
                    if (c.V0 != c.V1)
                    {
                        // lw          $a0, 8($s0)
                        c.A0 = a.ReadU32(unchecked(c.S0 + 8));
                        // lw          $v0, 88($a0)
                        c.V0 = a.ReadU32(unchecked(c.A0 + 88));
                        // andi        $v0, $v0, 0xe
                        c.V0 = unchecked(c.V0 & 14);
                        if (c.V0 == 0)
                        {
                            // sw          $a0, 16($sp)
                            a.WriteU32(unchecked(c.SP + 16), c.A0);
                        }
                        else
                        {
                            // sw          $a0, 16($sp)
                            a.WriteU32(unchecked(c.SP + 16), c.A0);
                            // lb          $v0, 35($a0)
                            c.V0 = unchecked((uint)(int)(sbyte)a.ReadU8(unchecked(c.A0 + 35)));
                            // sll         $v0, $v0, 1
                            c.V0 = unchecked(c.V0 << 1);
                            // addu        $v0, $v0, $s0
                            c.V0 = unchecked(c.V0 + c.S0);
                            // lhu         $a1, 12($v0)
                            c.A1 = a.ReadU16(unchecked(c.V0 + 12));
                            // lw          $v0, 100($s6)
                            c.V0 = a.ReadU32(unchecked(c.S6 + 100));
                            // lw          $v1, ($v0)
                            c.V1 = a.ReadU32(c.V0);
                            // sll         $v0, $a1, 1
                            c.V0 = unchecked(c.A1 << 1);
                            // addu        $v0, $v0, $a1
                            c.V0 = unchecked(c.V0 + c.A1);
                            // sll         $v0, $v0, 2
                            c.V0 = unchecked(c.V0 << 2);
                            // addu        $s1, $v1, $v0
                            c.S1 = unchecked(c.V1 + c.V0);
                            // lbu         $v1, 1($s1)
                            c.V1 = a.ReadU8(unchecked(c.S1 + 1));
                            // addiu       $v0, $zero, 2
                            c.V0 = 0U + 2;
                            if (c.V1 == c.V0)
                            {
                                // lw          $t4, 72($sp)
                                c.T4 = a.ReadU32(unchecked(c.SP + 72));
                                if (c.T4 != 0)
                                {
                                    goto firstListNext;
                                }
                            }
                            if (c.V1 != 0)
                            {
                                // move        $v0, $zero
                                c.V0 = unchecked(0U + 0);
                                goto epilogue;
                            }
                            // move        $v0, $zero
                            c.V0 = unchecked(0U + 0);
                            // lw          $t4, 56($sp)
                            c.T4 = a.ReadU32(unchecked(c.SP + 56));
                            if (c.T4 != 0)
                            {
                                goto firstListNext;
                            }
                            goto epilogue;
                        }
                        // lw          $t4, 64($sp)
                        c.T4 = a.ReadU32(unchecked(c.SP + 64));
                        if (c.T4 != 0)
                        {
                            // move        $a1, $s0
                            c.A1 = c.S0;
                            c.RA = 0x800401EC;
                            func_8003E370(c, m);
                            // lw          $a0, 16($sp)
                            c.A0 = a.ReadU32(unchecked(c.SP + 16));
                            // move        $s2, $v0
                            c.S2 = c.V0;
                            c.RA = 0x800401F8;
                            func_8003E218(c, m);
                            // move        $s3, $v0
                            c.S3 = c.V0;
                            c.V0 = unchecked(0U + 65535);
                            // addu        $v0, $s3, $v0
                            c.V0 = unchecked(c.S3 + c.V0);
                            // sra         $v0, $v0, 0x10
                            c.V0 = unchecked((uint)((int)c.V0 >> 16));
                            // sll         $v0, $v0, 1
                            c.V0 = unchecked(c.V0 << 1);
                            c.At = 0x80090000;
                            // addu        $at, $at, $v0
                            c.At = unchecked(c.At + c.V0);
                            c.V0 = unchecked((uint)(int)(short)a.ReadU16(unchecked(c.At + 29876)));
                            // addiu       $v0, $v0, 0x168
                            c.V0 = unchecked(c.V0 + 360);
                            // slt         $v0, $s2, $v0
                            c.V0 = ((int)c.S2 < (int)c.V0 ? 1U : 0U);
                            if (c.V0 != 0)
                            {
                                // lw          $a0, 16($sp)
                                c.A0 = a.ReadU32(unchecked(c.SP + 16));
                                // lw          $v0, 88($a0)
                                c.V0 = a.ReadU32(unchecked(c.A0 + 88));
                                // andi        $v0, $v0, 1
                                c.V0 = unchecked(c.V0 & 1U);
                                if (c.V0 != 0)
                                {
                                    // lb          $v0, 35($a0)
                                    c.V0 = unchecked((uint)(int)(sbyte)a.ReadU8(unchecked(c.A0 + 35)));
                                    // sll         $v0, $v0, 1
                                    c.V0 = unchecked(c.V0 << 1);
                                    // addu        $v0, $v0, $s0
                                    c.V0 = unchecked(c.V0 + c.S0);
                                    // lhu         $a1, 12($v0)
                                    c.A1 = a.ReadU16(unchecked(c.V0 + 12));
                                    // lw          $v0, 100($s6)
                                    c.V0 = a.ReadU32(unchecked(c.S6 + 100));
                                    // lw          $v1, ($v0)
                                    c.V1 = a.ReadU32(c.V0);
                                    // sll         $v0, $a1, 1
                                    c.V0 = unchecked(c.A1 << 1);
                                    // addu        $v0, $v0, $a1
                                    c.V0 = unchecked(c.V0 + c.A1);
                                    // sll         $v0, $v0, 2
                                    c.V0 = unchecked(c.V0 << 2);
                                    // addu        $s1, $v1, $v0
                                    c.S1 = unchecked(c.V1 + c.V0);
                                    // lbu         $v1, 1($s1)
                                    c.V1 = a.ReadU8(unchecked(c.S1 + 1));
                                    // addiu       $v0, $zero, 1
                                    c.V0 = 0U + 1;
                                    if (c.V1 != c.V0)
                                    {
                                        // move        $v0, $zero
                                        c.V0 = unchecked(0U + 0);
                                        goto epilogue;
                                    }
                                    // move        $v0, $zero
                                    c.V0 = unchecked(0U + 0);
                                    // move        $a1, $s0
                                    c.A1 = c.S0;
                                    c.RA = 0x80040290;
                                    func_8003E510(c, m);
                                    // lw          $t4, 172($sp)
                                    c.T4 = a.ReadU32(unchecked(c.SP + 172));
                                    c.A0 = unchecked(c.V0 - 180);
                                    // slt         $v0, $a0, $t4
                                    c.V0 = ((int)c.A0 < (int)c.T4 ? 1U : 0U);
                                    if (c.V0 != 0)
                                    {
                                        // move        $v0, $zero
                                        c.V0 = unchecked(0U + 0);
                                        goto epilogue;
                                    }
                                    // move        $v0, $zero
                                    c.V0 = unchecked(0U + 0);
                                    // lw          $t4, 168($sp)
                                    c.T4 = a.ReadU32(unchecked(c.SP + 168));
                                    // slt         $v0, $t4, $s3
                                    c.V0 = ((int)c.T4 < (int)c.S3 ? 1U : 0U);
                                    if (c.V0 != 0)
                                    {
                                        func_8003FE60(c, m);
                                        return;
                                    }
                                    if (c.S3 == c.T4)
                                    {
                                        if (c.S3 == 0)
                                        {
                                            // lw          $t4, 24($sp)
                                            c.T4 = a.ReadU32(unchecked(c.SP + 24));
                                            // lw          $v0, 16($sp)
                                            c.V0 = a.ReadU32(unchecked(c.SP + 16));
                                            c.V1 = a.ReadU16(unchecked(c.T4 + 40));
                                            c.V0 = a.ReadU16(unchecked(c.V0 + 40));
                                            c.V1 = (c.V1 < c.V0 ? 1U : 0U);
                                            if (c.V1 != 0)
                                            {
                                                // lw          $t4, 172($sp)
                                                c.T4 = a.ReadU32(unchecked(c.SP + 172));
                                                if (c.A0 == c.T4)
                                                {
                                                    // move        $v0, $zero
                                                    c.V0 = unchecked(0U + 0);
                                                    goto epilogue;
                                                }
                                                // move        $v0, $zero
                                                c.V0 = unchecked(0U + 0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    firstListNext:
                        // lw          $t4, 104($sp)
                        c.T4 = a.ReadU32(unchecked(c.SP + 104));
                    }
                    // lbu         $v0, ($s5)
                    c.V0 = a.ReadU8(c.S5);
                    // addiu       $s4, $s4, 1
                    c.S4 = unchecked(c.S4 + 1);
                    // addiu       $t4, $t4, 2
                    c.T4 = unchecked(c.T4 + 2);
                    // slt         $v0, $s4, $v0
                    c.V0 = ((int)c.S4 < (int)c.V0 ? 1U : 0U);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // sw          $t4, 104($sp)
                    a.WriteU32(unchecked(c.SP + 104), c.T4);
                } while (true);
                // sw          $t4, 104($sp)
                a.WriteU32(unchecked(c.SP + 104), c.T4);
            }
        }
        if (c.S7 != 0)
        {
            // lbu         $v0, ($s7)
            c.V0 = a.ReadU8(c.S7);
            if ((int)c.V0 <= 0)
            {
                // move        $s4, $zero
                c.S4 = unchecked(0U + 0);
            }
            else
            {
                // move        $s4, $zero
                c.S4 = unchecked(0U + 0);
                // lw          $t4, 40($sp)
                c.T4 = a.ReadU32(unchecked(c.SP + 40));
                // sll         $v0, $t4, 3
                c.V0 = unchecked(c.T4 << 3);
                // addu        $v0, $v0, $s7
                c.V0 = unchecked(c.V0 + c.S7);
                // addiu       $s3, $v0, 2
                c.S3 = unchecked(c.V0 + 2);
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // lhu         $a0, ($s3)
                    c.A0 = a.ReadU16(c.S3);
                    // lw          $v0, 100($s6)
                    c.V0 = a.ReadU32(unchecked(c.S6 + 100));
                    // lw          $v1, 4($v0)
                    c.V1 = a.ReadU32(unchecked(c.V0 + 4));
                    // sll         $v0, $a0, 3
                    c.V0 = unchecked(c.A0 << 3);
                    // addu        $v0, $v0, $a0
                    c.V0 = unchecked(c.V0 + c.A0);
                    // sll         $v0, $v0, 2
                    c.V0 = unchecked(c.V0 << 2);
                    // addu        $s0, $v1, $v0
                    c.S0 = unchecked(c.V1 + c.V0);
                    // addiu       $v1, $s0, 4
                    c.V1 = unchecked(c.S0 + 4);
                    // lw          $v0, ($s0)
                    c.V0 = a.ReadU32(c.S0);
                    if (c.V0 != c.V1)
                    {
                        // lw          $v1, 8($s0)
                        c.V1 = a.ReadU32(unchecked(c.S0 + 8));
                        // lw          $v0, 88($v1)
                        c.V0 = a.ReadU32(unchecked(c.V1 + 88));
                        // andi        $v0, $v0, 0xf
                        c.V0 = unchecked(c.V0 & 15);
                        if (c.V0 == 0)
                        {
                            // sw          $v1, 16($sp)
                            a.WriteU32(unchecked(c.SP + 16), c.V1);
                        }
                        else
                        {
                            // sw          $v1, 16($sp)
                            a.WriteU32(unchecked(c.SP + 16), c.V1);
                            // lb          $v0, 35($v1)
                            c.V0 = unchecked((uint)(int)(sbyte)a.ReadU8(unchecked(c.V1 + 35)));
                            // sll         $v0, $v0, 1
                            c.V0 = unchecked(c.V0 << 1);
                            // addu        $v0, $v0, $s0
                            c.V0 = unchecked(c.V0 + c.S0);
                            // lhu         $a1, 12($v0)
                            c.A1 = a.ReadU16(unchecked(c.V0 + 12));
                            // lw          $v0, 100($s6)
                            c.V0 = a.ReadU32(unchecked(c.S6 + 100));
                            // lw          $v1, ($v0)
                            c.V1 = a.ReadU32(c.V0);
                            // sll         $v0, $a1, 1
                            c.V0 = unchecked(c.A1 << 1);
                            // addu        $v0, $v0, $a1
                            c.V0 = unchecked(c.V0 + c.A1);
                            // sll         $v0, $v0, 2
                            c.V0 = unchecked(c.V0 << 2);
                            // addu        $s1, $v1, $v0
                            c.S1 = unchecked(c.V1 + c.V0);
                            goto secondListResolved;
                        }
                        // move        $s1, $zero
                        c.S1 = unchecked(0U + 0);
                    secondListResolved:
                        // lw          $a0, 16($sp)
                        c.A0 = a.ReadU32(unchecked(c.SP + 16));
                        // lw          $v0, 88($a0)
                        c.V0 = a.ReadU32(unchecked(c.A0 + 88));
                        // andi        $v0, $v0, 0xe
                        c.V0 = unchecked(c.V0 & 14);
                        if (c.V0 == 0)
                        {
                            // addiu       $v0, $zero, 2
                            c.V0 = 0U + 2;
                        }
                        else
                        {
                            // addiu       $v0, $zero, 2
                            c.V0 = 0U + 2;
                            // lbu         $v1, 1($s1)
                            c.V1 = a.ReadU8(unchecked(c.S1 + 1));
                            if (c.V1 == c.V0)
                            {
                                // move        $v0, $zero
                                c.V0 = unchecked(0U + 0);
                                goto secondListNext;
                            }
                            // move        $v0, $zero
                            c.V0 = unchecked(0U + 0);
                            goto epilogue;
                        }
                        // lw          $t4, 72($sp)
                        c.T4 = a.ReadU32(unchecked(c.SP + 72));
                        if (c.T4 != 0)
                        {
                            // move        $a1, $s0
                            c.A1 = c.S0;
                            c.RA = 0x80040414;
                            func_8003E370(c, m);
                            // lw          $a0, 16($sp)
                            c.A0 = a.ReadU32(unchecked(c.SP + 16));
                            // move        $s2, $v0
                            c.S2 = c.V0;
                            c.RA = 0x80040420;
                            func_8003E218(c, m);
                            c.V1 = unchecked(0U + 65535);
                            // addu        $v0, $v0, $v1
                            c.V0 = unchecked(c.V0 + c.V1);
                            // sra         $v0, $v0, 0x10
                            c.V0 = unchecked((uint)((int)c.V0 >> 16));
                            // sll         $v0, $v0, 1
                            c.V0 = unchecked(c.V0 << 1);
                            c.At = 0x80090000;
                            // addu        $at, $at, $v0
                            c.At = unchecked(c.At + c.V0);
                            c.V0 = unchecked((uint)(int)(short)a.ReadU16(unchecked(c.At + 29876)));
                            // addiu       $v0, $v0, 0x168
                            c.V0 = unchecked(c.V0 + 360);
                            // slt         $v0, $s2, $v0
                            c.V0 = ((int)c.S2 < (int)c.V0 ? 1U : 0U);
                            if (c.V0 == 0)
                            {
                                // move        $a0, $s6
                                c.A0 = c.S6;
                            }
                            else
                            {
                                // move        $a0, $s6
                                c.A0 = c.S6;
                                // lw          $v0, 16($sp)
                                c.V0 = a.ReadU32(unchecked(c.SP + 16));
                                // lbu         $a2, 36($v0)
                                c.A2 = a.ReadU8(unchecked(c.V0 + 36));
                                // lw          $a1, 32($sp)
                                c.A1 = a.ReadU32(unchecked(c.SP + 32));
                                // addiu       $a2, $a2, 2
                                c.A2 = unchecked(c.A2 + 2);
                                // andi        $a2, $a2, 3
                                c.A2 = unchecked(c.A2 & 3U);
                                c.RA = 0x8004046C;
                                func_80036864(c, m);
                                c.V1 = c.V0;
                                c.V0 = 0U + 4;
                                if (c.V1 != c.V0)
                                {
                                    // addiu       $v0, $zero, 3
                                    c.V0 = unchecked(0U + 3);
                                }
                                else
                                {
                                    // addiu       $v0, $zero, 3
                                    c.V0 = unchecked(0U + 3);
                                    // lw          $v0, 16($sp)
                                    c.V0 = a.ReadU32(unchecked(c.SP + 16));
                                    // lw          $v0, 88($v0)
                                    c.V0 = a.ReadU32(unchecked(c.V0 + 88));
                                    // andi        $v0, $v0, 0x800
                                    c.V0 = unchecked(c.V0 & 2048);
                                    if (c.V0 == 0)
                                    {
                                        // addiu       $v0, $zero, 3
                                        c.V0 = unchecked(0U + 3);
                                    }
                                    else
                                    {
                                        // addiu       $v0, $zero, 3
                                        c.V0 = unchecked(0U + 3);
                                        // addiu       $v1, $zero, 3
                                        c.V1 = unchecked(0U + 3);
                                    }
                                }
                                if (c.V1 == c.V0)
                                {
                                    // lw          $v0, 16($sp)
                                    c.V0 = a.ReadU32(unchecked(c.SP + 16));
                                    // lw          $v0, 88($v0)
                                    c.V0 = a.ReadU32(unchecked(c.V0 + 88));
                                    // andi        $v0, $v0, 0x10
                                    c.V0 = unchecked(c.V0 & 16);
                                    if (c.V0 == 0)
                                    {
                                        if (c.S1 != 0)
                                        {
                                            // lbu         $v0, 1($s1)
                                            c.V0 = a.ReadU8(unchecked(c.S1 + 1));
                                            if (c.V0 == 0)
                                            {
                                                // move        $v0, $zero
                                                c.V0 = unchecked(0U + 0);
                                                goto epilogue;
                                            }
                                            // move        $v0, $zero
                                            c.V0 = unchecked(0U + 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                secondListNext:
                    // lbu         $v0, ($s7)
                    c.V0 = a.ReadU8(c.S7);
                    // addiu       $s4, $s4, 1
                    c.S4 = unchecked(c.S4 + 1);
                    // slt         $v0, $s4, $v0
                    c.V0 = ((int)c.S4 < (int)c.V0 ? 1U : 0U);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // addiu       $s3, $s3, 2
                    c.S3 = unchecked(c.S3 + 2);
                } while (true);
                // addiu       $s3, $s3, 2
                c.S3 = unchecked(c.S3 + 2);
            }
        }
        if (c.FP == 0)
        {
            // addiu       $v0, $zero, 1
            c.V0 = unchecked(0U + 1);
        }
        else
        {
            // addiu       $v0, $zero, 1
            c.V0 = unchecked(0U + 1);
            // lbu         $v0, ($fp)
            c.V0 = a.ReadU8(c.FP);
            if ((int)c.V0 <= 0)
            {
                // move        $s4, $zero
                c.S4 = unchecked(0U + 0);
            }
            else
            {
                // move        $s4, $zero
                c.S4 = unchecked(0U + 0);
                // lw          $t4, 48($sp)
                c.T4 = a.ReadU32(unchecked(c.SP + 48));
                // sll         $v0, $t4, 3
                c.V0 = unchecked(c.T4 << 3);
                // addu        $v0, $v0, $fp
                c.V0 = unchecked(c.V0 + c.FP);
                // addiu       $s3, $v0, 2
                c.S3 = unchecked(c.V0 + 2);
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // lhu         $a0, ($s3)
                    c.A0 = a.ReadU16(c.S3);
                    // lw          $v0, 100($s6)
                    c.V0 = a.ReadU32(unchecked(c.S6 + 100));
                    // lw          $v1, 4($v0)
                    c.V1 = a.ReadU32(unchecked(c.V0 + 4));
                    // sll         $v0, $a0, 3
                    c.V0 = unchecked(c.A0 << 3);
                    // addu        $v0, $v0, $a0
                    c.V0 = unchecked(c.V0 + c.A0);
                    // sll         $v0, $v0, 2
                    c.V0 = unchecked(c.V0 << 2);
                    // addu        $s0, $v1, $v0
                    c.S0 = unchecked(c.V1 + c.V0);
                    // addiu       $v1, $s0, 4
                    c.V1 = unchecked(c.S0 + 4);
                    // lw          $v0, ($s0)
                    c.V0 = a.ReadU32(c.S0);
                    if (c.V0 != c.V1)
                    {
                        // lw          $v1, 8($s0)
                        c.V1 = a.ReadU32(unchecked(c.S0 + 8));
                        // lw          $v0, 88($v1)
                        c.V0 = a.ReadU32(unchecked(c.V1 + 88));
                        // andi        $v0, $v0, 0xf
                        c.V0 = unchecked(c.V0 & 15);
                        if (c.V0 == 0)
                        {
                            // sw          $v1, 16($sp)
                            a.WriteU32(unchecked(c.SP + 16), c.V1);
                        }
                        else
                        {
                            // sw          $v1, 16($sp)
                            a.WriteU32(unchecked(c.SP + 16), c.V1);
                            // lb          $v0, 35($v1)
                            c.V0 = unchecked((uint)(int)(sbyte)a.ReadU8(unchecked(c.V1 + 35)));
                            // sll         $v0, $v0, 1
                            c.V0 = unchecked(c.V0 << 1);
                            // addu        $v0, $v0, $s0
                            c.V0 = unchecked(c.V0 + c.S0);
                            // lhu         $a1, 12($v0)
                            c.A1 = a.ReadU16(unchecked(c.V0 + 12));
                            // lw          $v0, 100($s6)
                            c.V0 = a.ReadU32(unchecked(c.S6 + 100));
                            // lw          $v1, ($v0)
                            c.V1 = a.ReadU32(c.V0);
                            // sll         $v0, $a1, 1
                            c.V0 = unchecked(c.A1 << 1);
                            // addu        $v0, $v0, $a1
                            c.V0 = unchecked(c.V0 + c.A1);
                            // sll         $v0, $v0, 2
                            c.V0 = unchecked(c.V0 << 2);
                            // addu        $s1, $v1, $v0
                            c.S1 = unchecked(c.V1 + c.V0);
                            goto thirdListResolved;
                        }
                        // move        $s1, $zero
                        c.S1 = unchecked(0U + 0);
                    thirdListResolved:
                        // lw          $a0, 16($sp)
                        c.A0 = a.ReadU32(unchecked(c.SP + 16));
                        // lw          $v0, 88($a0)
                        c.V0 = a.ReadU32(unchecked(c.A0 + 88));
                        // andi        $v0, $v0, 0xe
                        c.V0 = unchecked(c.V0 & 14);
                        if (c.V0 != 0)
                        {
                            // lw          $t4, 56($sp)
                            c.T4 = a.ReadU32(unchecked(c.SP + 56));
                            if (c.T4 != 0)
                            {
                                // move        $v0, $zero
                                c.V0 = unchecked(0U + 0);
                                goto epilogue;
                            }
                            // move        $v0, $zero
                            c.V0 = unchecked(0U + 0);
                            // lbu         $v1, 1($s1)
                            c.V1 = a.ReadU8(unchecked(c.S1 + 1));
                            // addiu       $v0, $zero, 2
                            c.V0 = 0U + 2;
                            if (c.V1 == c.V0)
                            {
                                // move        $v0, $zero
                                c.V0 = unchecked(0U + 0);
                                goto thirdListNext;
                            }
                            // move        $v0, $zero
                            c.V0 = unchecked(0U + 0);
                            goto epilogue;
                        }
                        // lw          $t4, 72($sp)
                        c.T4 = a.ReadU32(unchecked(c.SP + 72));
                        if (c.T4 == 0)
                        {
                            // move        $a1, $s0
                            c.A1 = c.S0;
                            c.RA = 0x800405FC;
                            func_8003E370(c, m);
                            // lw          $a0, 16($sp)
                            c.A0 = a.ReadU32(unchecked(c.SP + 16));
                            // move        $s2, $v0
                            c.S2 = c.V0;
                            c.RA = 0x80040608;
                            func_8003E218(c, m);
                            c.V1 = unchecked(0U + 65535);
                            // addu        $v0, $v0, $v1
                            c.V0 = unchecked(c.V0 + c.V1);
                            // sra         $v0, $v0, 0x10
                            c.V0 = unchecked((uint)((int)c.V0 >> 16));
                            // sll         $v0, $v0, 1
                            c.V0 = unchecked(c.V0 << 1);
                            c.At = 0x80090000;
                            // addu        $at, $at, $v0
                            c.At = unchecked(c.At + c.V0);
                            c.V0 = unchecked((uint)(int)(short)a.ReadU16(unchecked(c.At + 29876)));
                            // addiu       $v0, $v0, 0x168
                            c.V0 = unchecked(c.V0 + 360);
                            // slt         $v0, $s2, $v0
                            c.V0 = ((int)c.S2 < (int)c.V0 ? 1U : 0U);
                            if (c.V0 == 0)
                            {
                                // move        $a0, $s6
                                c.A0 = c.S6;
                            }
                            else
                            {
                                // move        $a0, $s6
                                c.A0 = c.S6;
                                // lw          $v0, 16($sp)
                                c.V0 = a.ReadU32(unchecked(c.SP + 16));
                                // lbu         $a2, 36($v0)
                                c.A2 = a.ReadU8(unchecked(c.V0 + 36));
                                // lw          $a1, 32($sp)
                                c.A1 = a.ReadU32(unchecked(c.SP + 32));
                                // addiu       $a2, $a2, 2
                                c.A2 = unchecked(c.A2 + 2);
                                // andi        $a2, $a2, 3
                                c.A2 = unchecked(c.A2 & 3U);
                                c.RA = 0x80040654;
                                func_80036864(c, m);
                                c.V1 = c.V0;
                                c.V0 = 0U + 4;
                                if (c.V1 != c.V0)
                                {
                                    // addiu       $v0, $zero, 3
                                    c.V0 = unchecked(0U + 3);
                                }
                                else
                                {
                                    // addiu       $v0, $zero, 3
                                    c.V0 = unchecked(0U + 3);
                                    // lw          $v0, 16($sp)
                                    c.V0 = a.ReadU32(unchecked(c.SP + 16));
                                    // lw          $v0, 88($v0)
                                    c.V0 = a.ReadU32(unchecked(c.V0 + 88));
                                    // andi        $v0, $v0, 0x800
                                    c.V0 = unchecked(c.V0 & 2048);
                                    if (c.V0 == 0)
                                    {
                                        // addiu       $v0, $zero, 3
                                        c.V0 = unchecked(0U + 3);
                                    }
                                    else
                                    {
                                        // addiu       $v0, $zero, 3
                                        c.V0 = unchecked(0U + 3);
                                        // addiu       $v1, $zero, 3
                                        c.V1 = unchecked(0U + 3);
                                    }
                                }
                                if (c.V1 == c.V0)
                                {
                                    // lw          $v0, 16($sp)
                                    c.V0 = a.ReadU32(unchecked(c.SP + 16));
                                    // lw          $v0, 88($v0)
                                    c.V0 = a.ReadU32(unchecked(c.V0 + 88));
                                    // andi        $v0, $v0, 0x10
                                    c.V0 = unchecked(c.V0 & 16);
                                    if (c.V0 == 0)
                                    {
                                        if (c.S1 == 0)
                                        {
                                            // addiu       $v0, $zero, 2
                                            c.V0 = 0U + 2;
                                        }
                                        else
                                        {
                                            // addiu       $v0, $zero, 2
                                            c.V0 = 0U + 2;
                                            // lbu         $v1, 1($s1)
                                            c.V1 = a.ReadU8(unchecked(c.S1 + 1));
                                            if (c.V1 != c.V0)
                                            {
                                                func_8003FE60(c, m);
                                                return;
                                            }
                                            // lw          $t4, 64($sp)
                                            c.T4 = a.ReadU32(unchecked(c.SP + 64));
                                            if (c.T4 == 0)
                                            {
                                                // move        $v0, $zero
                                                c.V0 = unchecked(0U + 0);
                                                goto epilogue;
                                            }
                                            // move        $v0, $zero
                                            c.V0 = unchecked(0U + 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                thirdListNext:
                    // lbu         $v0, ($fp)
                    c.V0 = a.ReadU8(c.FP);
                    // addiu       $s4, $s4, 1
                    c.S4 = unchecked(c.S4 + 1);
                    // slt         $v0, $s4, $v0
                    c.V0 = ((int)c.S4 < (int)c.V0 ? 1U : 0U);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // addiu       $s3, $s3, 2
                    c.S3 = unchecked(c.S3 + 2);
                } while (true);
                // addiu       $s3, $s3, 2
                c.S3 = unchecked(c.S3 + 2);
            }
            // addiu       $v0, $zero, 1
            c.V0 = unchecked(0U + 1);
        }
    epilogue:
        // lw          $ra, 148($sp)
        c.RA = a.ReadU32(unchecked(c.SP + 148));
        // lw          $fp, 144($sp)
        c.FP = a.ReadU32(unchecked(c.SP + 144));
        // lw          $s7, 140($sp)
        c.S7 = a.ReadU32(unchecked(c.SP + 140));
        // lw          $s6, 136($sp)
        c.S6 = a.ReadU32(unchecked(c.SP + 136));
        // lw          $s5, 132($sp)
        c.S5 = a.ReadU32(unchecked(c.SP + 132));
        // lw          $s4, 128($sp)
        c.S4 = a.ReadU32(unchecked(c.SP + 128));
        // lw          $s3, 124($sp)
        c.S3 = a.ReadU32(unchecked(c.SP + 124));
        // lw          $s2, 120($sp)
        c.S2 = a.ReadU32(unchecked(c.SP + 120));
        // lw          $s1, 116($sp)
        c.S1 = a.ReadU32(unchecked(c.SP + 116));
        // lw          $s0, 112($sp)
        c.S0 = a.ReadU32(unchecked(c.SP + 112));
        // jr          $ra
        // addiu       $sp, $sp, 0x98
        c.SP = unchecked(c.SP + 152);
        return;
    }
}
