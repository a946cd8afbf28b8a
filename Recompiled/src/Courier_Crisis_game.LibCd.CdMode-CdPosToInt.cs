using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdMode_game(CpuContext c, IMemory m) {
        LibCd.CdMode(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdLastCom_game(CpuContext c, IMemory m) {
        LibCd.CdLastCom(c, m);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdLastPos_game(CpuContext c, IMemory m) {
        c.V0 = 0x800A_0000;
        // addiu       $v0, $v0, 0x998
        c.V0 = c.V0 + 0x998;
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReset_game(CpuContext c, IMemory m) {
        LibCd.CdReset(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdFlush_game(CpuContext c, IMemory m) {
        LibCd.CdFlush(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSetDebug_game(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x800A_0000;
        // lw            $v0, 0x988($v0)
        c.V0 = mem.ReadU32(c.V0 + 0x988);
        c.At = 0x800A_0000;
        // sw          $a0, 0x988($at)
        mem.WriteU32(c.At + 0x988, c.A0);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdComstr_game(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = c.A0 & 0xFF;
        // sltiu        $v0, $a0, 0x1C
        c.V0 = (c.A0 < 0x1C) ? 1u : 0u;
        // bnez         $v0, L8003A8A4
        if (c.V0 == 0) {
            // sll         $v0, $a0, 2
            c.V0 = c.A0 << 2;
        } else {
            // sll         $v0, $a0, 2
            c.V0 = c.A0 << 2;
            
            c.At = 0x800A_0000;
            // addu        $at, $at, $v0
            c.At = c.At + c.V0;
            // lw            $v0, 0x9A4($at)
            c.V0 = mem.ReadU32(c.At + 0x9A4);
            return;
        }
        c.V0 = 0x8001_0000;
        // addiu       $v0, $v0, 0xFB4
        c.V0 = c.V0 + 0xFB4;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdIntstr_game(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = c.A0 & 0xFF;
        // sltiu        $v0, $a0, 0x7
        c.V0 = (c.A0 < 0x7) ? 1u : 0u;
        // bnez         $v0, L8003A8A4
        if (c.V0 == 0) {
            // sll         $v0, $a0, 2
            c.V0 = c.A0 << 2;
        } else {
            // sll         $v0, $a0, 2
            c.V0 = c.A0 << 2;
            
            c.At = 0x800A_0000;
            // addu        $at, $at, $v0
            c.At = c.At + c.V0;
            // lw            $v0, 0xA24($at)
            c.V0 = mem.ReadU32(c.At + 0xA24);
            return;
        }
        c.V0 = 0x8001_0000;
        // addiu       $v0, $v0, 0xFB4
        c.V0 = c.V0 + 0xFB4;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSync_game(CpuContext c, IMemory m) {
        LibCd.CdSync(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReady_game(CpuContext c, IMemory m) {
        LibCd.CdReady(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSyncCallback_game(CpuContext c, IMemory m) {
        LibCd.CdSyncCallback(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReadyCallback_game(CpuContext c, IMemory m) {
        LibCd.CdReadyCallback(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControl_game(CpuContext c, IMemory m) {
        LibCd.CdControl(c, m);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControlF_game(CpuContext c, IMemory m) {
        LibCd.CdControlF(c, m);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControlB_game(CpuContext c, IMemory m) {
        LibCd.CdControlB(c, m);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdMix_game(CpuContext c, IMemory m) {
        LibCd.CdMix(c, m);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdGetSector_game(CpuContext c, IMemory m) {
        LibCd.CdGetSector(c, m);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdGetSector2_game(CpuContext c, IMemory m) {
        LibCd.CdGetSector2(c, m);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdDataCallback_game(CpuContext c, IMemory m) {
        LibCd.CdDataCallback(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdDataSync_game(CpuContext c, IMemory m) {
        LibCd.CdDataSync(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdIntToPos_game(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = 0x1B4E_0000;
        // ori         $v1, $v1, 0x81B5
        c.V1 = c.V1 | 0x81B5;
        // addiu       $a0, $a0, 0x96
        c.A0 = c.A0 + 0x96;
        ulong t = (ulong)(int)c.A0 * (ulong)(int)c.V1;
        c.LO = (uint)t;
        c.HI = (uint)(t >> 32);
        // move            $v0, $a1
        c.V0 = c.A1;
        c.A1 = 0x8888_0000;
        // ori         $a1, $a1, 0x8889
        c.A1 = c.A1 | 0x8889;
        c.V1 = c.HI;
        c.A3 = (uint)((int)c.V1 >> 3);
        c.V1 = (uint)((int)c.A0 >> 31);
        // subu        $a3, $a3, $v1
        c.A3 = c.A3 - c.V1;
        ulong t2 = (ulong)(int)c.A3 * (ulong)(int)c.A1;
        c.LO = (uint)t2;
        c.HI = (uint)(t2 >> 32);
        c.T1 = 0x6666_0000;
        // ori         $t1, $t1, 0x6667
        c.T1 = c.T1 | 0x6667;
        // sll         $a1, $a3, 2
        c.A1 = c.A3 << 2;
        // addu        $a1, $a1, $a3
        c.A1 = c.A1 + c.A3;
        c.V1 = c.A1 << 4;
        c.A2 = c.HI;
        // subu        $v1, $v1, $a1
        c.V1 = c.V1 - c.A1;
        // subu        $a0, $a0, $v1
        c.A0 = c.A0 - c.V1;
        ulong t3 = (ulong)(int)c.A0 * (ulong)(int)c.T1;
        c.LO = (uint)t3;
        c.HI = (uint)(t3 >> 32);
        c.V1 = (uint)((int)c.A3 >> 31);
        // addu        $t0, $a2, $a3
        c.T0 = c.A2 + c.A3;
        c.T0 = (uint)((int)c.T0 >> 5);
        // subu        $t0, $t0, $v1
        c.T0 = c.T0 - c.V1;
        c.V1 = c.T0 << 4;
        // subu        $v1, $v1, $t0
        c.V1 = c.V1 - c.T0;
        c.A1 = c.HI;
        // sll         $v1, $v1, 2
        c.V1 = c.V1 << 2;
        // subu        $a3, $a3, $v1
        c.A3 = c.A3 - c.V1;
        ulong t4 = (ulong)(int)c.A3 * (ulong)(int)c.T1;
        c.LO = (uint)t4;
        c.HI = (uint)(t4 >> 32);
        c.V1 = (uint)((int)c.A0 >> 31);
        c.A1 = (uint)((int)c.A1 >> 2);
        // subu        $a1, $a1, $v1
        c.A1 = c.A1 - c.V1;
        c.A2 = c.A1 << 4;
        c.V1 = c.A1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V1 = c.V1 << 1;
        c.A0 = c.A0 - c.V1;
        c.T3 = c.HI;
        // addu        $a2, $a2, $a0
        c.A2 = c.A2 + c.A0;
        c.V1 = (uint)((int)c.A3 >> 31);
        ulong t5 = (ulong)(int)c.T0 * (ulong)(int)c.T1;
        c.LO = (uint)t5;
        c.HI = (uint)(t5 >> 32);
        // sb              $a2, 0x2($v0)
        mem.WriteU8(c.V0 + 0x2, (byte)c.A2);
        c.A0 = (uint)((int)c.T3 >> 2);
        // subu        $a0, $a0, $v1
        c.A0 = c.A0 - c.V1;
        c.A1 = c.A0 << 4;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 1;
        c.A3 = c.A3 - c.V1;
        // addu        $a1, $a1, $a3
        c.A1 = c.A1 + c.A3;
        c.V1 = (uint)((int)c.T0 >> 31);
        // sb              $a1, 0x1($v0)
        mem.WriteU8(c.V0 + 0x1, (byte)c.A1);
        c.T1 = c.HI;
        c.A0 = (uint)((int)c.T1 >> 2);
        // subu        $a0, $a0, $v1
        c.A0 = c.A0 - c.V1;
        c.A1 = c.A0 << 4;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 1;
        c.T0 = c.T0 - c.V1;
        // addu        $a1, $a1, $t0
        c.A1 = c.A1 + c.T0;
        // sb            $a1, 0x0($v0)
        mem.WriteU8(c.V0 + 0x0, (byte)c.A1);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdPosToInt_game(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = mem.ReadU8(c.A0);
        // lbu         $a2, 0x1($a0)
        c.A2 = mem.ReadU8(c.A0 + 0x1);
        c.A1 = c.V1 >> 4;
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 & 0xF;
        // addu        $v0, $v0, $v1
        c.V0 = c.V0 + c.V1;
        c.A1 = c.V0 << 4;
        // subu        $a1, $a1, $v0
        c.A1 = c.A1 - c.V0;
        c.A1 = c.A1 << 2;
        c.V1 = c.A2 >> 4;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        c.A2 = c.A2 & 0xF;
        // addu        $v0, $v0, $a2
        c.V0 = c.V0 + c.A2;
        // addu        $a1, $a1, $v0
        c.A1 = c.A1 + c.V0;
        c.V1 = c.A1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V0 = c.V1 << 4;
        c.A1 = mem.ReadU8(c.A0 + 0x2);
        // subu        $v0, $v0, $v1
        c.V0 = c.V0 - c.V1;
        c.A0 = c.A1 >> 4;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 1;
        c.A1 = c.A1 & 0xF;
        // addu        $v1, $v1, $a1
        c.V1 = c.V1 + c.A1;
        // addu        $v0, $v0, $v1
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - 0x96;
    }
}
