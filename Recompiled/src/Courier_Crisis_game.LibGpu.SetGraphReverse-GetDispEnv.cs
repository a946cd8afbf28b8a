namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetGraphReverse_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x800A0000u;         // LUI $v0  0x800a
            c.V0 = p.ReadU8(c.V0 - 0x4EA6u); // LBU $v0,-0x4ea6($v0)
            c.SP = c.SP - 0x20u;    // ADDIU $sp,$sp,-0x20
            p.WriteU32(c.SP+0x14u, c.S1); // SW $s1,0x14($sp)
            p.WriteU32(c.SP+0x10u, c.S0); // SW $s0,0x10($sp)
            c.S0 = 0x800A0000u;         // LUI $s0  0x800a
            c.S0 = c.S0 - 0x4EA5u;  // ADDIU $s0,$s0,-0x4ea5
            p.WriteU32(c.SP+0x1Cu, c.RA); // SW $ra,0x1c($sp)
            p.WriteU32(c.SP+0x18u, c.S2); // SW $s2,0x18($sp)
            c.S2 = p.ReadU8(c.S0);         // LBU $s2,0x0($s0)
            c.V0 = (uint)(c.V0 < 0x2u ? 1 : 0); // SLTIU $v0,$v0,0x2
            if (c.V0 != 0u)
            {
                c.S1 = c.A0;            // ADDU $s1,$a0,$0
            }
            else
            {
                c.S1 = c.A0;            // ADDU $s1,$a0,$0
                c.A0 = 0x80010000u;     // LUI $a0  0x8001
                c.A0 = c.A0 + 0xAC4u;   // ADDIU $a0,$a0,0xac4
                c.V0 = 0x800A0000u;         // LUI $v0  0x800a
                c.V0 = p.ReadU32(c.V0 - 0x4EACu);         // LW $v0,-0x4eac($v0)
                c.A1 = c.S1;            // ADDU $a1,$s1,$0
                c.RA = 0x80088B68u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 0x800A0000u;         // LUI $v0  0x800a
            c.V0 = p.ReadU32(c.V0 - 0x4EB0u);         // LW $v0,-0x4eb0($v0)
            p.WriteU8(c.S0, (byte)c.S1);// SB $s1,0x0($s0)
            c.V0 = p.ReadU32(c.V0 + 0x28u);         // LW $v0,0x28($v0)
            c.A0 = 0x8u;            // ADDIU $a0,$0,0x8
            c.RA = 0x80088B84u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V1 = p.ReadU8(c.S0);         // LBU $v1,0x0($s0)
            if (c.V1 == 0u)
            {
                c.A0 = c.V0;            // ADDU $a0,$v0,$0
                c.V0 = 0x8000000u;      // LUI $v0  0x800
            }
            else
            {
                c.A0 = c.V0;            // ADDU $a0,$v0,$0
                c.V0 = 0x8000000u;      // LUI $v0  0x800
                c.V0 = c.V0 | 0x80u;    // ORI $v0,$v0,0x80
            }
            c.A0 = c.A0 | c.V0;     // OR $a0,$a0,$v0
            c.V0 = 0x800A0000u;     // LUI $v0  0x800a
            c.V0 = p.ReadU32(c.V0 - 0x4EB0u);     // LW $v0,-0x4eb0($v0)
            c.V0 = p.ReadU32(c.V0 + 0x10u);     // LW $v0,0x10($v0)
            c.RA = 0x80088BC4u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V1 = 0x800A0000u;     // LUI $v1  0x800a
            c.V1 = p.ReadU8(c.V1 - 0x4EA8u);     // LBU $v1,-0x4ea8($v1)
            c.V0 = 0x2u;            // ADDIU $v0,$0,0x2
            if (c.V1 != c.V0)
            {
                c.V0 = c.S2;            // ADDU $v0,$s2,$0
            }
            else
            {
                c.V0 = c.S2;            // ADDU $v0,$s2,$0
                c.A0 = 0x20000000u;     // LUI $a0  0x2000
                c.V0 = 0x800A0000u;     // LUI $v0  0x800a
                c.V0 = p.ReadU8(c.V0 - 0x4EA5u);     // LBU $v0,-0x4ea5($v0)
                c.V1 = 0x800A0000u;     // LUI $v1  0x800a
                c.V1 = p.ReadU32(c.V1 - 0x4EB0u);     // LW $v1,-0x4eb0($v1)
                if (c.V0 == 0u)
                {
                    c.A0 = c.A0 | 0x504u;   // ORI $a0,$a0,0x504
                }
                else
                {
                    c.A0 = c.A0 | 0x504u;   // ORI $a0,$a0,0x504
                    c.A0 = 0x20000000u;     // LUI $a0  0x2000
                    c.A0 = c.A0 | 0x501u;   // ORI $a0,$a0,0x501
                }
                c.V0 = p.ReadU32(c.V1 + 0x10u);     // LW $v0,0x10($v1)
                c.RA = 0x80088C0Cu;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.V0 = c.S2;            // ADDU $v0,$s2,$0
            }
            c.RA = p.ReadU32(c.SP + 0x1Cu);   // LW $ra,0x1c($sp)
            c.S2 = p.ReadU32(c.SP + 0x18u);   // LW $s2,0x18($sp)
            c.S1 = p.ReadU32(c.SP + 0x14u);   // LW $s1,0x14($sp)
            c.S0 = p.ReadU32(c.SP + 0x10u);   // LW $s0,0x10($sp)
            c.SP = c.SP + 0x20u;    // ADDIU $sp,$sp,0x20
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetGraphDebug_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 0x18u;    // ADDIU $sp,$sp,-0x18
            c.V0 = 0x800A0000u;         // LUI $v0  0x800a
            c.V0 = c.V0 - 0x4EA6u;  // ADDIU $v0,$v0,-0x4ea6
            p.WriteU32(c.SP+0x14u, c.RA); // SW $ra,0x14($sp)
            p.WriteU32(c.SP+0x10u, c.S0); // SW $s0,0x10($sp)
            c.S0 = p.ReadU8(c.V0);         // LBU $s0,0x0($v0)
            c.A1 = c.A0 & 0xFFu;    // ANDI $a1,$a0,0xff
            if (c.A1 == 0u)
            {
                p.WriteU8(c.V0, (byte)c.A0);// SB $a0,0x0($v0)
            }
            else
            {
                p.WriteU8(c.V0, (byte)c.A0);// SB $a0,0x0($v0)
                c.V0 = 0x800A0000u;     // LUI $v0  0x800a
                c.V0 = p.ReadU32(c.V0 - 0x4EACu);     // LW $v0,-0x4eac($v0)
                c.A2 = 0x800A0000u;     // LUI $a2  0x800a
                c.A2 = p.ReadU8(c.A2 - 0x4EA8u);     // LBU $a2,-0x4ea8($a2)
                c.A3 = 0x800A0000u;     // LUI $a3  0x800a
                c.A3 = p.ReadU8(c.A3 - 0x4EA5u);     // LBU $a3,-0x4ea5($a3)
                c.A0 = 0x80010000u;     // LUI $a0  0x8001
                c.A0 = c.A0 + 0xADCu;   // ADDIU $a0,$a0,0xadc
                c.RA = 0x80088C78u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = c.S0;            // ADDU $v0,$s0,$0
            c.RA = p.ReadU32(c.SP + 0x14u);   // LW $ra,0x14($sp)
            c.S0 = p.ReadU32(c.SP + 0x10u);   // LW $s0,0x10($sp)
            c.SP = c.SP + 0x18u;    // ADDIU $sp,$sp,0x18
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetGraphQueue_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x800A0000u;         // LUI $v0  0x800a
            c.V0 = p.ReadU8(c.V0 - 0x4EA6u); // LBU $v0,-0x4ea6($v0)
            c.SP = c.SP - 0x20u;    // ADDIU $sp,$sp,-0x20
            p.WriteU32(c.SP+0x10u, c.S0); // SW $s0,0x10($sp)
            p.WriteU32(c.SP+0x14u, c.S1); // SW $s1,0x14($sp)
            c.S1 = 0x800A0000u;         // LUI $s1  0x800a
            c.S1 = c.S1 - 0x4EA7u;  // ADDIU $s1,$s1,-0x4ea7
            p.WriteU32(c.SP+0x1Cu, c.RA); // SW $ra,0x1c($sp)
            p.WriteU32(c.SP+0x18u, c.S2); // SW $s2,0x18($sp)
            c.S2 = p.ReadU8(c.S1);         // LBU $s2,0x0($s1)
            c.V0 = (uint)(c.V0 < 0x2u ? 1 : 0); // SLTIU $v0,$v0,0x2
            if (c.V0 != 0u)
            {
                c.S0 = c.A0;            // ADDU $s0,$a0,$0
            }
            else
            {
                c.S0 = c.A0;            // ADDU $s0,$a0,$0
                c.A0 = 0x80010000u;     // LUI $a0  0x8001
                c.A0 = c.A0 + 0xB08u;   // ADDIU $a0,$a0,0xb08
                c.V0 = 0x800A0000u;         // LUI $v0  0x800a
                c.V0 = p.ReadU32(c.V0 - 0x4EACu);         // LW $v0,-0x4eac($v0)
                c.A1 = c.S0;            // ADDU $a1,$s0,$0
                c.RA = 0x80088CE0u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = p.ReadU8(c.S1);         // LBU $v0,0x0($s1)
            if (c.S0 == c.V0)
            {
                c.V0 = c.S2;            // ADDU $v0,$s2,$0
            }
            else
            {
                c.V0 = c.S2;            // ADDU $v0,$s2,$0
                c.V0 = 0x800A0000u;     // LUI $v0  0x800a
                c.V0 = p.ReadU32(c.V0 - 0x4EB0u);     // LW $v0,-0x4eb0($v0)
                c.V0 = p.ReadU32(c.V0 + 0x34u);     // LW $v0,0x34($v0)
                c.A0 = 0x1u;            // ADDIU $a0,$0,0x1
                c.RA = 0x80088D0Cu;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.A0 = 0x2u;            // ADDIU $a0,$0,0x2
                c.A1 = 0x0u;            // ADDIU $a1,$0,0x0
                p.WriteU8(c.S1, (byte)c.S0);// SB $s0,0x0($s1)
                c.RA = 0x80088D1Cu;
                DMACallback_game(c, m);
                c.V0 = c.S2;            // ADDU $v0,$s2,$0
            }
            c.RA = p.ReadU32(c.SP + 0x1Cu);   // LW $ra,0x1c($sp)
            c.S2 = p.ReadU32(c.SP + 0x18u);   // LW $s2,0x18($sp)
            c.S1 = p.ReadU32(c.SP + 0x14u);   // LW $s1,0x14($sp)
            c.S0 = p.ReadU32(c.SP + 0x10u);   // LW $s0,0x10($sp)
            c.SP = c.SP + 0x20u;    // ADDIU $sp,$sp,0x20
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetGraphType_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x800A0000u;         // LUI $v0  0x800a
            c.V0 = p.ReadU8(c.V0 - 0x4EA8u); // LBU $v0,-0x4ea8($v0)
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetGraphDebug_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x800A0000u;         // LUI $v0  0x800a
            c.V0 = p.ReadU8(c.V0 - 0x4EA6u); // LBU $v0,-0x4ea6($v0)
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawSyncCallback_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibGpu.DrawSyncCallback(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDispMask_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 0x20u;    // ADDIU $sp,$sp,-0x20
            p.WriteU32(c.SP+0x14u, c.S1); // SW $s1,0x14($sp)
            c.S1 = 0x800A0000u;     // LUI $s1  0x800a
            c.S1 = c.S1 - 0x4EA6u;  // ADDIU $s1,$s1,-0x4ea6
            p.WriteU32(c.SP+0x18u, c.RA); // SW $ra,0x18($sp)
            p.WriteU32(c.SP+0x10u, c.S0); // SW $s0,0x10($sp)
            c.V0 = p.ReadU8(c.S1);         // LBU $v0,0x0($s1)
            c.V0 = (uint)(c.V0 < 0x2u ? 1 : 0); // SLTIU $v0,$v0,0x2
            if (c.V0 != 0u)
            {
                c.S0 = c.A0;            // ADDU $s0,$a0,$0
            }
            else
            {
                c.S0 = c.A0;            // ADDU $s0,$a0,$0
                c.A0 = 0x80010000u;     // LUI $a0  0x8001
                c.A0 = c.A0 + 0xB38u;   // ADDIU $a0,$a0,0xb38
                c.V0 = 0x800A0000u;     // LUI $v0  0x800a
                c.V0 = p.ReadU32(c.V0 - 0x4EACu);     // LW $v0,-0x4eac($v0)
                c.A1 = c.S0;            // ADDU $a1,$s0,$0
                c.RA = 0x80088E00u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            if (c.S0 != 0u)
            {
                c.A0 = c.S1 + 0x6A;     // ADDIU $a0,$s1,0x6a
            }
            else
            {
                c.A0 = c.S1 + 0x6A;     // ADDIU $a0,$s1,0x6a
                c.A1 = 0xFFFFFFFFu;     // ADDIU $a1,$0,-0x1
                c.A2 = 0x14u;           // ADDIU $a2,$0,0x14
                c.RA = 0x80088E14u;
                func_8008B9FC(c, m);
            }
            c.A0 = 0x3000000u;      // LUI $a0  0x300
            c.V0 = 0x800A0000u;     // LUI $v0  0x800a
            c.V0 = p.ReadU32(c.V0 - 0x4EB0u);     // LW $v0,-0x4eb0($v0)
            if (c.S0 == 0u)
            {
                c.A0 = c.A0 | 0x1u;     // ORI $a0,$a0,0x1
            }
            else
            {
                c.A0 = c.A0 | 0x1u;     // ORI $a0,$a0,0x1
                c.A0 = 0x3000000u;      // LUI $a0  0x300
            }
            c.V0 = p.ReadU32(c.V0 + 0x10u);     // LW $v0,0x10($v0)
            c.RA = 0x80088E3Cu;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.RA = p.ReadU32(c.SP + 0x18u);   // LW $ra,0x18($sp)
            c.S1 = p.ReadU32(c.SP + 0x14u);   // LW $s1,0x14($sp)
            c.S0 = p.ReadU32(c.SP + 0x10u);   // LW $s0,0x10($sp)
            c.SP = c.SP + 0x20u;    // ADDIU $sp,$sp,0x20
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawSync_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibGpu.DrawSync(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80088EC0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 0x20u;    // ADDIU $sp,$sp,-0x20
            c.T0 = c.A0;            // ADDU $t0,$a0,$0
            p.WriteU32(c.SP+0x18u, c.S0); // SW $s0,0x18($sp)
            c.S0 = c.A1;            // ADDU $s0,$a1,$0
            c.V1 = 0x800A0000u;     // LUI $v1  0x800a
            c.V1 = p.ReadU8(c.V1 - 0x4EA6u);     // LBU $v1,-0x4ea6($v1)
            c.V0 = 0x1u;            // ADDIU $v0,$0,0x1
            bool report = true;
            if (c.V1 == c.V0)
            {
                p.WriteU32(c.SP+0x1Cu, c.RA); // SW $ra,0x1c($sp)
                c.A1 = (uint)(short)p.ReadU16(c.S0 + 0x4u);     // LH $a1,0x4($s0)
                c.V1 = 0x800A0000u;     // LUI $v1  0x800a
                c.V1 = (uint)(short)p.ReadU16(c.V1 - 0x4EA4u);     // LH $v1,-0x4ea4($v1)
                c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0); // SLT $v0,$v1,$a1
                if (c.V0 == 0u)
                {
                    c.A3 = (uint)(short)p.ReadU16(c.S0);          // LH $a3,0x0($s0)
                    c.V0 = c.A1 + c.A3;     // ADDU $v0,$a1,$a3
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0); // SLT $v0,$v1,$v0
                    if (c.V0 == 0u)
                    {
                        c.V1 = (uint)(short)p.ReadU16(c.S0 + 0x2u);     // LH $v1,0x2($s0)
                        c.A0 = 0x800A0000u;     // LUI $a0  0x800a
                        c.A0 = (uint)(short)p.ReadU16(c.A0 - 0x4EA2u);  // LH $a0,-0x4ea2($a0)
                        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0); // SLT $v0,$a0,$v1
                        if (c.V0 == 0u)
                        {
                            c.A2 = (uint)(short)p.ReadU16(c.S0 + 0x6u);     // LH $a2,0x6($s0)
                            c.V0 = c.V1 + c.A2;     // ADDU $v0,$v1,$a2
                            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0); // SLT $v0,$a0,$v0
                            report = !(c.V0 == 0u && (int)c.A1 > 0 && (int)c.A3 >= 0 && (int)c.V1 >= 0 && (int)c.A2 > 0);
                        }
                    }
                }
                if (report)
                {
                    c.A0 = 0x80010000u;     // LUI $a0  0x8001
                    c.A0 = c.A0 + 0xB60u;   // ADDIU $a0,$a0,0xb60
                }
            }
            else
            {
                p.WriteU32(c.SP+0x1Cu, c.RA); // SW $ra,0x1c($sp)
                c.V0 = 0x2u;            // ADDIU $v0,$0,0x2
                report = c.V1 == c.V0;
                if (report)
                {
                    c.A0 = 0x80010000u;     // LUI $a0  0x8001
                    c.A0 = c.A0 + 0xB80u;   // ADDIU $a0,$a0,0xb80
                }
            }
            if (report)
            {
                c.V0 = 0x800A0000u;     // LUI $v0  0x800a
                c.V0 = p.ReadU32(c.V0 - 0x4EACu);     // LW $v0,-0x4eac($v0)
                c.A1 = c.T0;            // ADDU $a1,$t0,$0
                c.RA = 0x80088FACu;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.A1 = (uint)(short)p.ReadU16(c.S0);          // LH $a1,0x0($s0)
                c.A2 = (uint)(short)p.ReadU16(c.S0 + 0x2u);     // LH $a2,0x2($s0)
                c.A3 = (uint)(short)p.ReadU16(c.S0 + 0x4u);     // LH $a3,0x4($s0)
                c.V0 = (uint)(short)p.ReadU16(c.S0 + 0x6u);     // LH $v0,0x6($s0)
                c.V1 = 0x800A0000u;     // LUI $v1  0x800a
                c.V1 = p.ReadU32(c.V1 - 0x4EACu);     // LW $v1,-0x4eac($v1)
                c.A0 = 0x80010000u;     // LUI $a0  0x8001
                c.A0 = c.A0 + 0xB6Cu;   // ADDIU $a0,$a0,0xb6c
                p.WriteU32(c.SP + 0x10u, c.V0);         // SW $v0,0x10($sp)
                c.RA = 0x80088FD4u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            }
            c.RA = p.ReadU32(c.SP + 0x1Cu);   // LW $ra,0x1c($sp)
            c.S0 = p.ReadU32(c.SP + 0x18u);   // LW $s0,0x18($sp)
            c.SP = c.SP + 0x20u;    // ADDIU $sp,$sp,0x20
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ClearImage_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibGpu.ClearImage(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ClearImage2_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 0x28u;    // ADDIU $sp,$sp,-0x28
            p.WriteU32(c.SP+0x1Cu, c.S3); // SW $s3,0x1c($sp)
            c.S3 = c.A0;            // ADDU $s3,$a0,$0
            c.A0 = 0x80010000u;     // LUI $a0  0x8001
            c.A0 = c.A0 + 0xB84u;   // ADDIU $a0,$a0,0xb84
            p.WriteU32(c.SP+0x18u, c.S2); // SW $s2,0x18($sp)
            c.S2 = c.A1;            // ADDU $s2,$a1,$0
            c.A1 = c.S3;            // ADDU $a1,$s3,$0
            p.WriteU32(c.SP+0x10u, c.S0); // SW $s0,0x10($sp)
            c.S0 = c.A2;            // ADDU $s0,$a2,$0
            p.WriteU32(c.SP+0x14u, c.S1); // SW $s1,0x14($sp)
            p.WriteU32(c.SP+0x20u, c.RA); // SW $ra,0x20($sp)
            c.S1 = c.A3;            // ADDU $s1,$a3,$0
            c.RA = 0x800890B4u;
            func_80088EC0(c, m);
            c.A1 = c.S3;            // ADDU $a1,$s3,$0
            c.S1 = c.S1 & 0xFFu;    // ANDI $s1,$s1,0xff
            c.S1 = c.S1 << 16;      // SLL $s1,$s1,0x10
            c.S0 = c.S0 & 0xFFu;    // ANDI $s0,$s0,0xff
            c.S0 = c.S0 << 8;       // SLL $s0,$s0,0x8
            c.V0 = 0x80000000u;     // LUI $v0  0x8000
            c.S0 = c.S0 | c.V0;     // OR $s0,$s0,$v0
            c.S1 = c.S1 | c.S0;     // OR $s1,$s1,$s0
            c.S2 = c.S2 & 0xFFu;    // ANDI $s2,$s2,0xff
            c.V1 = 0x800A0000u;     // LUI $v1  0x800a
            c.V1 = p.ReadU32(c.V1 - 0x4EB0u);     // LW $v1,-0x4eb0($v1)
            c.A2 = 0x8u;            // ADDIU $a2,$0,0x8
            c.A0 = p.ReadU32(c.V1 + 0xCu);      // LW $a0,0xc($v1)
            c.V0 = p.ReadU32(c.V1 + 0x8u);      // LW $v0,0x8($v1)
            c.A3 = c.S1 | c.S2;     // OR $a3,$s1,$s2
            c.RA = 0x800890F8u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.RA = p.ReadU32(c.SP + 0x20u);   // LW $ra,0x20($sp)
            c.S3 = p.ReadU32(c.SP + 0x1Cu);   // LW $s3,0x1c($sp)
            c.S2 = p.ReadU32(c.SP + 0x18u);   // LW $s2,0x18($sp)
            c.S1 = p.ReadU32(c.SP + 0x14u);   // LW $s1,0x14($sp)
            c.S0 = p.ReadU32(c.SP + 0x10u);   // LW $s0,0x10($sp)
            c.SP = c.SP + 0x28u;    // ADDIU $sp,$sp,0x28
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LoadImage_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibGpu.LoadImage(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void StoreImage_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibGpu.StoreImage(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void MoveImage_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibGpu.MoveImage(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ClearOTag_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x800A0000u;     // LUI $v0  0x800a
            c.V0 = p.ReadU8(c.V0 - 0x4EA6u);     // LBU $v0,-0x4ea6($v0)
            c.SP = c.SP - 0x20u;    // ADDIU $sp,$sp,-0x20
            p.WriteU32(c.SP+0x10u, c.S0); // SW $s0,0x10($sp)
            c.S0 = c.A0;            // ADDU $s0,$a0,$0
            p.WriteU32(c.SP+0x14u, c.S1); // SW $s1,0x14($sp)
            c.S1 = c.A1;            // ADDU $s1,$a1,$0
            c.V0 = (uint)(c.V0 < 0x2u ? 1 : 0); // SLTIU $v0,$v0,0x2
            if (c.V0 != 0u)
            {
                p.WriteU32(c.SP+0x18u, c.RA); // SW $ra,0x18($sp)
            }
            else
            {
                p.WriteU32(c.SP+0x18u, c.RA); // SW $ra,0x18($sp)
                c.V0 = 0x800A0000u;         // LUI $v0  0x800a
                c.V0 = p.ReadU32(c.V0 - 0x4EACu);         // LW $v0,-0x4eac($v0)
                c.A0 = 0x80010000u;     // LUI $a0  0x8001
                c.A0 = c.A0 + 0xBB4u;   // ADDIU $a0,$a0,0xbb4
                c.A1 = c.S0;            // ADDU $a1,$s0,$0
                c.A2 = c.S1;            // ADDU $a2,$s1,$0
                c.RA = 0x800892E8u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.S1 = c.S1 - 0x1u;     // ADDIU $s1,$s1,-0x1
            if (c.S1 == 0u)
            {
                c.V1 = 0xFF0000u;       // LUI $v1  0xff
            }
            else
            {
                c.V1 = 0xFF0000u;       // LUI $v1  0xff
                c.A1 = 0xFF0000u;       // LUI $a1  0xff
                c.A1 = c.A1 | 0xFFFFu;  // ORI $a1,$a1,0xffff
                c.A2 = 0xFF000000u;     // LUI $a2  0xff00
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.S1 = c.S1 - 0x1u;     // ADDIU $s1,$s1,-0x1
                    c.A0 = c.S0 + 0x4u;     // ADDIU $a0,$s0,0x4
                    p.WriteU8(c.S0 + 0x3u, (byte)0x0);      // SB $0,0x3($s0)
                    c.V0 = p.ReadU32(c.S0);         // LW $v0,0x0($s0)
                    c.V1 = c.A0 & c.A1;     // AND $v1,$a0,$a1
                    c.V0 = c.V0 & c.A2;     // AND $v0,$v0,$a2
                    c.V0 = c.V0 | c.V1;     // OR $v0,$v0,$v1
                    p.WriteU32(c.S0, c.V0);         // SW $v0,0x0($s0)
                    if (c.S1 == 0u)
                    {
                        break;
                    }
                    c.S0 = c.A0;            // ADDU $s0,$a0,$0
                }
                c.S0 = c.A0;            // ADDU $s0,$a0,$0
                c.V1 = 0xFF0000u;       // LUI $v1  0xff
            }
            c.V1 = c.V1 | 0xFFFFu;  // ORI $v1,$v1,0xffff
            c.V0 = 0x800A0000u;     // LUI $v0  0x800a
            c.V0 = c.V0 - 0x4DECu;  // ADDIU $v0,$v0,-0x4dec
            c.V0 = c.V0 & c.V1;     // AND $v0,$v0,$v1
            p.WriteU32(c.S0, c.V0);          // SW $v0,0x0($s0)
            c.V0 = c.S0;            // ADDU $v0,$s0,$0
            c.RA = p.ReadU32(c.SP + 0x18u);     // LW $ra,0x18($sp)
            c.S1 = p.ReadU32(c.SP + 0x14u);     // LW $s1,0x14($sp)
            c.S0 = p.ReadU32(c.SP + 0x10u);     // LW $s0,0x10($sp)
            c.SP = c.SP + 0x20u;    // ADDIU $sp,$sp,0x20
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ClearOTagR_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x800A0000u;     // LUI $v0  0x800a
            c.V0 = p.ReadU8(c.V0 - 0x4EA6u);     // LBU $v0,-0x4ea6($v0)
            c.SP = c.SP - 0x20u;    // ADDIU $sp,$sp,-0x20
            p.WriteU32(c.SP+0x10u, c.S0); // SW $s0,0x10($sp)
            c.S0 = c.A0;            // ADDU $s0,$a0,$0
            p.WriteU32(c.SP+0x14u, c.S1); // SW $s1,0x14($sp)
            c.S1 = c.A1;            // ADDU $s1,$a1,$0
            c.V0 = (uint)(c.V0 < 0x2u ? 1 : 0); // SLTIU $v0,$v0,0x2
            if (c.V0 != 0u)
            {
                p.WriteU32(c.SP+0x18u, c.RA); // SW $ra,0x18($sp)
            }
            else
            {
                p.WriteU32(c.SP+0x18u, c.RA); // SW $ra,0x18($sp)
                c.A0 = 0x80010000u;     // LUI $a0  0x8001
                c.A0 = c.A0 + 0xBCCu;   // ADDIU $a0,$a0,0xbcc
                c.A1 = c.S0;            // ADDU $a1,$s0,$0
                c.V0 = 0x800A0000u;     // LUI $v0  0x800a
                c.V0 = p.ReadU32(c.V0 - 0x4EACu);     // LW $v0,-0x4eac($v0)
                c.A2 = c.S1;            // ADDU $a2,$s1,$0
                c.RA = 0x800893A4u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 0x800A0000u;     // LUI $v0  0x800a
            c.V0 = p.ReadU32(c.V0 - 0x4EB0u);     // LW $v0,-0x4eb0($v0)
            c.A0 = c.S0;            // ADDU $a0,$s0,$0
            c.V0 = p.ReadU32(c.V0 + 0x2Cu);     // LW $v0,0x2c($v0)
            c.A1 = c.S1;            // ADDU $a1,$s1,$0
            c.RA = 0x800893C0u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.A0 = 0xFF0000u;       // LUI $a0  0xff
            c.A0 = c.A0 | 0xFFFFu;  // ORI $a0,$a0,0xffff
            c.V0 = c.S0;            // ADDU $v0,$s0,$0
            c.V1 = 0x800A0000u;     // LUI $v1  0x800a
            c.V1 = c.V1 - 0x4DECu;  // ADDIU $v1,$v1,-0x4dec
            c.V1 = c.V1 & c.A0;     // AND $v1,$v1,$a0
            p.WriteU32(c.V0, c.V1);         // SW $v1,0x0($v0)
            c.RA = p.ReadU32(c.SP + 0x18u);   // LW $ra,0x18($sp)
            c.S1 = p.ReadU32(c.SP + 0x14u);   // LW $s1,0x14($sp)
            c.S0 = p.ReadU32(c.SP + 0x10u);   // LW $s0,0x10($sp)
            c.SP = c.SP + 0x20u;    // ADDIU $sp,$sp,0x20
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawPrim_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibGpu.DrawPrim(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawOTag_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibGpu.DrawOTag(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PutDrawEnv_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibGpu.PutDrawEnv(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawOTagEnv_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 0x28u;    // ADDIU $sp,$sp,-0x28
            p.WriteU32(c.SP+0x18u, c.S2); // SW $s2,0x18($sp)
            c.S2 = c.A0;            // ADDU $s2,$a0,$0
            p.WriteU32(c.SP+0x1Cu, c.S3); // SW $s3,0x1c($sp)
            c.S3 = 0x800A0000u;         // LUI $s3  0x800a
            c.S3 = c.S3 - 0x4EA6u;  // ADDIU $s3,$s3,-0x4ea6
            p.WriteU32(c.SP+0x20u, c.RA); // SW $ra,0x20($sp)
            p.WriteU32(c.SP+0x14u, c.S1); // SW $s1,0x14($sp)
            p.WriteU32(c.SP+0x10u, c.S0); // SW $s0,0x10($sp)
            c.V0 = p.ReadU8(c.S3);         // LBU $v0,0x0($s3)
            c.V0 = (uint)(c.V0 < 0x2u ? 1 : 0); // SLTIU $v0,$v0,0x2
            if (c.V0 != 0u)
            {
                c.S1 = c.A1;            // ADDU $s1,$a1,$0
            }
            else
            {
                c.S1 = c.A1;            // ADDU $s1,$a1,$0
                c.A0 = 0x80010000u;     // LUI $a0  0x8001
                c.A0 = c.A0 + 0xC10u;   // ADDIU $a0,$a0,0xc10
                c.A1 = c.S2;            // ADDU $a1,$s2,$0
                c.V0 = 0x800A0000u;     // LUI $v0  0x800a
                c.V0 = p.ReadU32(c.V0 - 0x4EACu);     // LW $v0,-0x4eac($v0)
                c.A2 = c.S1;            // ADDU $a2,$s1,$0
                c.RA = 0x80089624u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.S0 = c.S1 + 0x1Cu;    // ADDIU $s0,$s1,0x1c
            c.A0 = c.S0;            // ADDU $a0,$s0,$0
            c.A1 = c.S1;            // ADDU $a1,$s1,$0
            c.RA = 0x80089634u;
            func_80089FD0(c, m);
            c.A0 = 0xFF0000u;       // LUI $a0  0xff
            c.A0 = c.A0 | 0xFFFFu;  // ORI $a0,$a0,0xffff
            c.A1 = c.S0;            // ADDU $a1,$s0,$0
            c.A2 = 0x40u;           // ADDIU $a2,$0,0x40
            c.V1 = 0xFF000000u;     // LUI $v1  0xff00
            c.V0 = p.ReadU32(c.S1 + 0x1Cu);     // LW $v0,0x1c($s1)
            c.A0 = c.S2 & c.A0;     // AND $a0,$s2,$a0
            c.V0 = c.V0 & c.V1;     // AND $v0,$v0,$v1
            c.V1 = 0x800A0000u;     // LUI $v1  0x800a
            c.V1 = p.ReadU32(c.V1 - 0x4EB0u);     // LW $v1,-0x4eb0($v1)
            c.V0 = c.V0 | c.A0;     // OR $v0,$v0,$a0
            p.WriteU32(c.S1 + 0x1Cu, c.V0);     // SW $v0,0x1c($s1)
            c.A0 = p.ReadU32(c.V1 + 0x18u);     // LW $a0,0x18($v1)
            c.V0 = p.ReadU32(c.V1 + 0x8u);      // LW $v0,0x8($v1)
            c.A3 = 0x0u;            // ADDU $a3,$0,$0
            c.RA = 0x80089678u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.A3 = c.S3 + 0xEu;    // ADDIU $a3,$s3,0xe
            c.A2 = c.S1;            // ADDU $a2,$s1,$0
            c.T0 = c.A2 + 0x50u;    // ADDIU $t0,$a2,0x50
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = p.ReadU32(c.A2);         // LW $v0,0x0($a2)
                c.V1 = p.ReadU32(c.A2 + 0x4u);     // LW $v1,0x4($a2)
                c.A0 = p.ReadU32(c.A2 + 0x8u);     // LW $a0,0x8($a2)
                c.A1 = p.ReadU32(c.A2 + 0xCu);     // LW $a1,0xc($a2)
                p.WriteU32(c.A3, c.V0);         // SW $v0,0x0($a3)
                p.WriteU32(c.A3 + 0x4u, c.V1);     // SW $v1,0x4($a3)
                p.WriteU32(c.A3 + 0x8u, c.A0);     // SW $a0,0x8($a3)
                p.WriteU32(c.A3 + 0xCu, c.A1);     // SW $a1,0xc($a3)
                c.A2 = c.A2 + 0x10u;    // ADDIU $a2,$a2,0x10
                if (c.A2 == c.T0)
                {
                    break;
                }
                c.A3 = c.A3 + 0x10u;    // ADDIU $a3,$a3,0x10
            }
            c.A3 = c.A3 + 0x10u;    // ADDIU $a3,$a3,0x10
            c.V0 = p.ReadU32(c.A2);         // LW $v0,0x0($a2)
            c.V1 = p.ReadU32(c.A2 + 0x4u);     // LW $v1,0x4($a2)
            c.A0 = p.ReadU32(c.A2 + 0x8u);     // LW $a0,0x8($a2)
            p.WriteU32(c.A3, c.V0);         // SW $v0,0x0($a3)
            p.WriteU32(c.A3 + 0x4u, c.V1);     // SW $v1,0x4($a3)
            p.WriteU32(c.A3 + 0x8u, c.A0);     // SW $a0,0x8($a3)
            c.RA = p.ReadU32(c.SP + 0x20u);   // LW $ra,0x20($sp)
            c.S3 = p.ReadU32(c.SP + 0x1Cu);   // LW $s3,0x1c($sp)
            c.S2 = p.ReadU32(c.SP + 0x18u);   // LW $s2,0x18($sp)
            c.S1 = p.ReadU32(c.SP + 0x14u);   // LW $s1,0x14($sp)
            c.S0 = p.ReadU32(c.SP + 0x10u);   // LW $s0,0x10($sp)
            c.SP = c.SP + 0x28u;    // ADDIU $sp,$sp,0x28
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetDrawEnv_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 0x18u;    // ADDIU $sp,$sp,-0x18
            p.WriteU32(c.SP+0x10u, c.S0); // SW $s0,0x10($sp)
            c.S0 = c.A0;            // ADDU $s0,$a0,$0
            c.A1 = 0x800A0000u;     // LUI $a1  0x800a
            c.A1 = c.A1 - 0x4E98u;  // ADDIU $a1,$a1,-0x4e98
            p.WriteU32(c.SP+0x14u, c.RA); // SW $ra,0x14($sp)
            c.A2 = 0x5Cu;           // ADDIU $a2,$0,0x5c
            c.RA = 0x80089708u;
            func_8008F090(c, m);
            c.V0 = c.S0;            // ADDU $v0,$s0,$0
            c.RA = p.ReadU32(c.SP + 0x14u);   // LW $ra,0x14($sp)
            c.S0 = p.ReadU32(c.SP + 0x10u);   // LW $s0,0x10($sp)
            c.SP = c.SP + 0x18u;    // ADDIU $sp,$sp,0x18
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PutDispEnv_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibGpu.PutDispEnv(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetDispEnv_game(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var p = (RecompOne.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 0x18u;    // ADDIU $sp,$sp,-0x18
            p.WriteU32(c.SP+0x10u, c.S0); // SW $s0,0x10($sp)
            c.S0 = c.A0;            // ADDU $s0,$a0,$0
            c.A1 = 0x800A0000u;     // LUI $a1  0x800a
            c.A1 = c.A1 - 0x4E3Cu;  // ADDIU $a1,$a1,-0x4e3c
            p.WriteU32(c.SP+0x14u, c.RA); // SW $ra,0x14($sp)
            c.A2 = 0x14u;           // ADDIU $a2,$0,0x14
            c.RA = 0x80089BE8u;
            func_8008F090(c, m);
            c.V0 = c.S0;            // ADDU $v0,$s0,$0
            c.RA = p.ReadU32(c.SP + 0x14u);   // LW $ra,0x14($sp)
            c.S0 = p.ReadU32(c.SP + 0x10u);   // LW $s0,0x10($sp)
            c.SP = c.SP + 0x18u;    // ADDIU $sp,$sp,0x18
        }

    }
}
