/*
 * Provides thin entry points into fixed call targets and builds controller set-up and tear-down
 * from them. Most small methods only load T2 with a target address (160, 176 or 192) and T1 with a
 * function number, then jump through Dispatcher.Call; the larger methods put these calls in order.
 * PadInit_game leads into PAD_init_game, and InitPAD_game runs the same steps: clear and patch
 * tables found through a pointer returned by target 176 with T1 = 87, install the pointers that
 * EnablePAD_game, DisablePAD_game and _SendPAD_game later call through, and set the init flag at
 * 2148139008 (0x800A0000) - 24676. StopPAD_game undoes this and clears the flag. State is shared
 * through fixed words near 0x800A0000 and 0x800B0000.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Sdk;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled;
public static partial class Courier_Crisis_game {
/// <summary>
/// These wrappers only load T2 with the address Call jumps to and T1 with a function number, then
/// transfer control; results come back in whatever registers the target sets.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086B5C(CpuContext c, IMemory m) {
    // InitHeap
    c.T2 = 160;
    c.T1 = 57;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086B6C(CpuContext c, IMemory m) {
    // _bu_init
    c.T2 = 160;
    c.T1 = 112;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086B7C(CpuContext c, IMemory m) {
    // OpenEvent
    c.T2 = 176;
    c.T1 = 8;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086B8C(CpuContext c, IMemory m) {
    // CloseEvent
    c.T2 = 176;
    c.T1 = 9;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086B9C(CpuContext c, IMemory m) {
    // TestEvent
    c.T2 = 176;
    c.T1 = 11;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086BAC(CpuContext c, IMemory m) {
    // EnableEvent
    c.T2 = 176;
    c.T1 = 12;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086C1C(CpuContext c, IMemory m) {
    // open
    c.T2 = 176;
    c.T1 = 50;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086C2C(CpuContext c, IMemory m) {
    // read
    c.T2 = 176;
    c.T1 = 52;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086C3C(CpuContext c, IMemory m) {
    // write
    c.T2 = 176;
    c.T1 = 53;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086C4C(CpuContext c, IMemory m) {
    // close
    c.T2 = 176;
    c.T1 = 54;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086C5C(CpuContext c, IMemory m) {
    // format
    c.T2 = 176;
    c.T1 = 65;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086C6C(CpuContext c, IMemory m) {
    // firstfile
    c.T2 = 176;
    c.T1 = 66;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086C7C(CpuContext c, IMemory m) {
    // nextfile
    c.T2 = 176;
    c.T1 = 67;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086C8C(CpuContext c, IMemory m) {
    // erase
    c.T2 = 176;
    c.T1 = 69;
    Call(c, m, c.T2);
}

/// <summary>
/// The table edits further down sit between a call to this method and a call to
/// ExitCriticalSection_game.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void EnterCriticalSection_game(CpuContext c, IMemory m) {
    c.A0 = 1;
    // A0 selects the system call: 1 enters the critical section and 2 leaves it.
    Bios.Syscall(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void ExitCriticalSection_game(CpuContext c, IMemory m) {
    c.A0 = 2;
    Bios.Syscall(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void SwEnterCriticalSection(CpuContext c, IMemory m) {
    // Masks interrupts without a system call: clears IEc (bit 0) and IM2 (bit 10) of SR.
    c.V0 = c.SR;
    // 0xFFFFFBFE has only bits 0 and 10 clear, so SR 0x00000401 becomes 0 while every other bit is
    // kept.
    c.V0 = c.V0 & 0xFFFFFBFE;
    c.SR = c.V0;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void SwExitCriticalSection(CpuContext c, IMemory m) {
    c.V0 = c.SR;
    // Sets bits 0 and 10 to 1 whatever they held before the matching enter; SR 0 becomes 0x401.
    c.V0 = c.V0 | 0x401;
    c.SR = c.V0;
}

/// <summary>
/// Called with A0 = 0 by PadInit_game, PAD_init_game, InitPAD_game and StartPAD_game, and on
/// timeout in func_800873EC.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086C9C(CpuContext c, IMemory m) {
    c.T2 = 176;
    c.T1 = 91;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086CAC(CpuContext c, IMemory m) {
    // Returns the current stack pointer in V0 and changes nothing else.
    c.V0 = c.SP;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void PadInit_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    // Non-leaf methods reserve a frame this way: RA is parked at SP+16 and reloaded before SP is
    // restored.
    c.SP = c.SP - 24;
    c.V0 = 4294967295;
    psMem.WriteU32(c.SP + 16, c.RA);
    c.At = 2148270080;
    // The caller's A0 is stored at 0x800C0000+5788 before any call can overwrite A0.
    psMem.WriteU32((uint)c.At + 5788, c.A0);
    c.At = 2148204544;
    // Seeds the pad buffer word at 0x800B0000-13112 with 0xFFFFFFFF, so PadRead_game returns
    // ~0xFFFFFFFF = 0 while the word is unchanged.
    psMem.WriteU32((uint)c.At - 13112, c.V0);
    c.RA = 2148035808;
    ResetCallback_game(c, m);
    // PAD_init_game gets A0 = 0x20000000 | 1 = 0x20000001 and A1 = the address of that same buffer
    // word; A2 and A3 are whatever the caller left.
    c.A0 = 536870912;
    c.A1 = 2148204544;
    c.A1 = c.A1 - 13112;
    c.A0 = c.A0 | 1;
    c.RA = 2148035828;
    PAD_init_game(c, m);
    c.A0 = 0;
    c.RA = 2148035836;
    func_80086C9C(c, m);
    c.RA = psMem.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void PadRead_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.SP = c.SP - 24;
    psMem.WriteU32(c.SP + 16, c.RA);
    c.RA = 2148035868;
    // func_80086D54 runs before the buffer word is sampled.
    func_80086D54(c, m);
    c.V0 = 2148204544;
    c.V0 = psMem.ReadU32((uint)c.V0 - 13112);
    c.RA = psMem.ReadU32(c.SP + 16);
    // NOR with zero is a bitwise complement, so a buffer word of 0xFFFFFFFE yields 0x00000001.
    c.V0 = unchecked((uint)~(0 | c.V0));
    c.SP = c.SP + 24;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void PadStop_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.SP = c.SP - 24;
    psMem.WriteU32(c.SP + 16, c.RA);
    c.RA = 2148035908;
    StopPAD_game(c, m);
    c.RA = psMem.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086D54(CpuContext c, IMemory m) {
    c.T2 = 176;
    c.T1 = 22;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void SetInitPadFlag_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.At = 2148139008;
    // Overwrites the init flag with A0. PAD_init_game, InitPAD_game and StopPAD_game write the
    // flag directly, not through this method.
    psMem.WriteU32((uint)c.At - 24676, c.A0);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void ReadInitPadFlag_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.V0 = 2148139008;
    c.V0 = psMem.ReadU32((uint)c.V0 - 24676);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void PAD_init_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.SP = c.SP - 40;
    psMem.WriteU32(c.SP + 16, c.S0);
    // A0 to A3 are copied into S0 to S3, whose old values are saved on the frame, so they survive
    // the set-up calls and reach func_800870B4 unchanged.
    c.S0 = c.A0;
    psMem.WriteU32(c.SP + 20, c.S1);
    c.S1 = c.A1;
    psMem.WriteU32(c.SP + 24, c.S2);
    c.S2 = c.A2;
    psMem.WriteU32(c.SP + 28, c.S3);
    psMem.WriteU32(c.SP + 32, c.RA);
    c.S3 = c.A3;
    c.RA = 2148036016;
    // The order is: clear the 9-word table, patch the pad tables in a critical section, set up the
    // 4-word block in func_80086F24, call func_800870B4 with the saved arguments, then install the
    // send routine. The flag becomes 1 only after all of these return.
    _remove_ChgclrPAD_game(c, m);
    c.RA = 2148036024;
    EnterCriticalSection_game(c, m);
    c.RA = 2148036032;
    // _patch_pad_game enters a critical section itself and does not leave it; only this one exit
    // follows.
    _patch_pad_game(c, m);
    c.RA = 2148036040;
    ExitCriticalSection_game(c, m);
    c.A0 = 0;
    c.RA = 2148036048;
    func_80086C9C(c, m);
    c.RA = 2148036056;
    func_80086F24(c, m);
    c.A0 = c.S0;
    c.A1 = c.S1;
    c.A2 = c.S2;
    c.A3 = c.S3;
    c.RA = 2148036076;
    func_800870B4(c, m);
    c.RA = 2148036084;
    _send_pad_game(c, m);
    c.V0 = 1;
    c.At = 2148139008;
    psMem.WriteU32((uint)c.At - 24676, c.V0);
    c.RA = psMem.ReadU32(c.SP + 32);
    c.S3 = psMem.ReadU32(c.SP + 28);
    c.S2 = psMem.ReadU32(c.SP + 24);
    c.S1 = psMem.ReadU32(c.SP + 20);
    c.S0 = psMem.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void InitPAD_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    // Follows the same sequence as PAD_init_game, except that the saved arguments go to
    // func_80087084 instead of func_800870B4.
    c.SP = c.SP - 40;
    psMem.WriteU32(c.SP + 16, c.S0);
    c.S0 = c.A0;
    psMem.WriteU32(c.SP + 20, c.S1);
    c.S1 = c.A1;
    psMem.WriteU32(c.SP + 24, c.S2);
    c.S2 = c.A2;
    psMem.WriteU32(c.SP + 28, c.S3);
    psMem.WriteU32(c.SP + 32, c.RA);
    c.S3 = c.A3;
    c.RA = 2148036172;
    _remove_ChgclrPAD_game(c, m);
    c.RA = 2148036180;
    EnterCriticalSection_game(c, m);
    c.RA = 2148036188;
    _patch_pad_game(c, m);
    c.RA = 2148036196;
    ExitCriticalSection_game(c, m);
    c.A0 = 0;
    c.RA = 2148036204;
    func_80086C9C(c, m);
    c.RA = 2148036212;
    func_80086F24(c, m);
    c.A0 = c.S0;
    c.A1 = c.S1;
    c.A2 = c.S2;
    c.A3 = c.S3;
    c.RA = 2148036232;
    func_80087084(c, m);
    c.RA = 2148036240;
    _send_pad_game(c, m);
    c.V0 = 1;
    c.At = 2148139008;
    psMem.WriteU32((uint)c.At - 24676, c.V0);
    c.RA = psMem.ReadU32(c.SP + 32);
    c.S3 = psMem.ReadU32(c.SP + 28);
    c.S2 = psMem.ReadU32(c.SP + 24);
    c.S1 = psMem.ReadU32(c.SP + 20);
    c.S0 = psMem.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void StartPAD_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.SP = c.SP - 24;
    psMem.WriteU32(c.SP + 16, c.RA);
    // EnablePAD_game, called last here, depends on _patch_pad_game having stored its call target.
    c.RA = 2148036300;
    func_80087094(c, m);
    c.A0 = 0;
    c.RA = 2148036308;
    func_80086C9C(c, m);
    c.RA = 2148036316;
    EnablePAD_game(c, m);
    c.RA = psMem.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void StopPAD_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.SP = c.SP - 24;
    psMem.WriteU32(c.SP + 16, c.RA);
    // Calls DisablePAD_game, then func_800870A4, then func_80086FA4, which passes the block from
    // func_80086F24 to func_800870D4 again; the init flag is cleared last.
    c.RA = 2148036348;
    DisablePAD_game(c, m);
    c.RA = 2148036356;
    func_800870A4(c, m);
    c.RA = 2148036364;
    func_80086FA4(c, m);
    c.At = 2148139008;
    psMem.WriteU32((uint)c.At - 24676, 0);
    c.RA = psMem.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086F24(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.SP = c.SP - 24;
    psMem.WriteU32(c.SP + 20, c.RA);
    psMem.WriteU32(c.SP + 16, c.S0);
    c.RA = 2148036404;
    EnterCriticalSection_game(c, m);
    c.A0 = 1;
    c.V1 = 2148204544;
    c.V1 = c.V1 - 13104;
    // The block spans 0x800B0000-13108 to -13096. V1 points at its second word and S0 at its
    // first; S0 is callee-saved, so it still holds the block address after the first call.
    c.S0 = c.V1 - 4;
    c.V0 = 2148007936;
    c.V0 = c.V0 + 28636;
    // Words 1 and 2 receive the code addresses 0x80080000+28636 and +28740; words 0 and 3 are
    // zeroed.
    psMem.WriteU32((uint)c.V1, c.V0);
    c.V0 = 2148007936;
    c.V0 = c.V0 + 28740;
    c.At = 2148204544;
    psMem.WriteU32((uint)c.At - 13100, c.V0);
    c.At = 2148204544;
    psMem.WriteU32((uint)c.At - 13108, 0);
    c.At = 2148204544;
    psMem.WriteU32((uint)c.At - 13096, 0);
    c.A1 = c.S0;
    c.RA = 2148036472;
    // func_800870D4 and then func_800870C4 each get A0 = 1 and the block address. A0 and A1 are
    // reloaded before the second call in case the first changes them. The method returns V0 = 1.
    func_800870D4(c, m);
    c.A0 = 1;
    c.A1 = c.S0;
    c.RA = 2148036484;
    func_800870C4(c, m);
    c.RA = 2148036492;
    ExitCriticalSection_game(c, m);
    c.V0 = 1;
    c.RA = psMem.ReadU32(c.SP + 20);
    c.S0 = psMem.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086FA4(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.SP = c.SP - 24;
    psMem.WriteU32(c.SP + 16, c.RA);
    // Passes A0 = 1 and the block address (the same value S0 held in func_80086F24) to
    // func_800870D4 inside a critical section, then returns 1.
    c.RA = 2148036532;
    EnterCriticalSection_game(c, m);
    c.A1 = 2148204544;
    c.A1 = c.A1 - 13108;
    c.A0 = 1;
    c.RA = 2148036548;
    func_800870D4(c, m);
    c.RA = 2148036556;
    ExitCriticalSection_game(c, m);
    c.RA = psMem.ReadU32(c.SP + 16);
    c.V0 = 1;
    c.SP = c.SP + 24;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80086FDC(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    // Reads a pointer from 0x800A0000-24672 and clears the 16-bit field 10 bytes past it.
    c.V0 = 2148139008;
    c.V0 = psMem.ReadU32((uint)c.V0 - 24672);
    c.SP = c.SP - 16;
    psMem.WriteU16((uint)c.V0 + 10, unchecked((ushort)0));
    // The delay counter lives in a stack slot. It starts at 10 and is decremented until it wraps
    // to 0xFFFFFFFF, which takes 11 decrements (9, 8, … 0, -1); Interrupts.Poll is called on each
    // pass of the loop.
    c.V0 = 10;
    psMem.WriteU32(c.SP, c.V0);
    c.V0 = psMem.ReadU32(c.SP);
    c.V0 = c.V0 - 1;
    psMem.WriteU32(c.SP, c.V0);
    c.V1 = psMem.ReadU32(c.SP);
    c.V0 = 4294967295;
    if (c.V1 == c.V0) {
        c.V0 = 0;
    } else {
        c.V0 = 0;
        c.V1 = 4294967295;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = psMem.ReadU32(c.SP);
            c.V0 = c.V0 - 1;
            psMem.WriteU32(c.SP, c.V0);
            c.V0 = psMem.ReadU32(c.SP);
            if (c.V0 == c.V1) break;
            c.V0 = 0;
        }
        // Returns 0 on both paths.
        c.V0 = 0;
    }
    c.SP = c.SP + 16;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80087044(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    // Reads a pointer P from 0x800A0000-24668 and returns 1 only when bit 0 is set in both the
    // word at P+4 and the word at P. When bit 0 of P+4 is clear, the word at P is never read.
    c.V1 = 2148139008;
    c.V1 = psMem.ReadU32((uint)c.V1 - 24668);
    c.V0 = psMem.ReadU32(c.V1 + 4);
    c.V0 = c.V0 & 1;
    if (c.V0 == 0) {
        c.V0 = 0;
        return;
    }
    c.V0 = 0;
    c.V0 = psMem.ReadU32(c.V1);
    c.V0 = c.V0 & 1;
    if (c.V0 != 0) {
        c.V0 = 1;
        return;
    }
    c.V0 = 1;
    c.V0 = 0;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80087084(CpuContext c, IMemory m) {
    c.T2 = 176;
    c.T1 = 18;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80087094(CpuContext c, IMemory m) {
    c.T2 = 176;
    c.T1 = 19;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800870A4(CpuContext c, IMemory m) {
    c.T2 = 176;
    c.T1 = 20;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800870B4(CpuContext c, IMemory m) {
    c.T2 = 176;
    c.T1 = 21;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800870C4(CpuContext c, IMemory m) {
    c.T2 = 192;
    c.T1 = 2;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800870D4(CpuContext c, IMemory m) {
    c.T2 = 192;
    c.T1 = 3;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void EnablePAD_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    do {
        c.T1 = 2148139008;
        // Rereads the word _patch_pad_game stored at 0x800A0000+4872 (table base + 2180) while it
        // equals 2148036836, then calls the address it holds; the loop ends only once the word
        // holds another value.
        c.T1 = psMem.ReadU32((uint)c.T1 + 4872);
    } while (c.T1 == 2148036836);
    Call(c, m, c.T1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void DisablePAD_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    do {
        c.T1 = 2148139008;
        // Works the same way with the word at +4876 (table base + 2196) and the value 2148036856.
        c.T1 = psMem.ReadU32((uint)c.T1 + 4876);
    } while (c.T1 == 2148036856);
    Call(c, m, c.T1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void _patch_pad_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.At = 2148139008;
    // RA is kept in the fixed word 0x800A0000+4864 rather than on a stack frame and is reloaded at
    // the end. _send_pad_game does the same at +4880 and _remove_ChgclrPAD_game at +4896.
    psMem.WriteU32((uint)c.At + 4864, c.RA);
    c.RA = 2148036892;
    EnterCriticalSection_game(c, m);
    c.T2 = 176;
    c.T1 = 87;
    c.RA = 2148036904;
    Call(c, m, c.T2);
    // Target 176 with T1 = 87 returns a pointer in V0. The word at +364 inside it is the base of
    // the tables edited here, in _send_pad_game and in _remove_ChgclrPAD_game.
    c.V0 = psMem.ReadU32(c.V0 + 364);
    c.At = 2148139008;
    c.V1 = c.V0 + 2180;
    // Stores base+2180 and base+2196 for EnablePAD_game and DisablePAD_game to call through.
    psMem.WriteU32((uint)c.At + 4872, c.V1);
    c.At = 2148139008;
    c.V1 = c.V0 + 2196;
    c.T1 = 11;
    psMem.WriteU32((uint)c.At + 4876, c.V1);
    // Clears 11 consecutive words, base+1428 through base+1468: T1 counts down from 11 to 0 and V0
    // steps by 4 between writes.
    while (true) {
        Interrupts.Poll(c, m);
        c.T1 = c.T1 - 1;
        psMem.WriteU32(c.V0 + 1428, 0);
        if (c.T1 == 0) break;
        c.V0 = c.V0 + 4;
    }
    c.V0 = c.V0 + 4;
    c.RA = 2148036960;
    // func_80087174 follows the table edits in this method, _send_pad_game and
    // _remove_ChgclrPAD_game.
    func_80087174(c, m);
    c.RA = 2148139008;
    c.RA = psMem.ReadU32((uint)c.RA + 4864);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80087174(CpuContext c, IMemory m) {
    c.T2 = 160;
    c.T1 = 68;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void _SendPAD_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.T1 = 2148139008;
    // Calls the address _send_pad_game stored at 0x800A0000+4884, so _send_pad_game must have run
    // first.
    c.T1 = psMem.ReadU32((uint)c.T1 + 4884);
    c.SP = c.SP - 24;
    psMem.WriteU32(c.SP + 20, c.RA);
    c.RA = 2148037020;
    Call(c, m, c.T1);
    c.RA = psMem.ReadU32(c.SP + 20);
    c.SP = c.SP + 24;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void _send_pad_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.At = 2148139008;
    psMem.WriteU32((uint)c.At + 4880, c.RA);
    c.RA = 2148037052;
    EnterCriticalSection_game(c, m);
    c.T2 = 176;
    c.T1 = 87;
    c.RA = 2148037064;
    Call(c, m, c.T2);
    c.V0 = psMem.ReadU32(c.V0 + 364);
    c.T2 = 2148007936;
    c.T1 = 2148007936;
    c.At = 2148139008;
    // base+1952 is stored at 0x800A0000+4884 and is also returned in V0 at the end.
    c.V1 = c.V0 + 1952;
    c.T2 = c.T2 + 29224;
    c.T1 = c.T1 + 29240;
    psMem.WriteU32((uint)c.At + 4884, c.V1);
    // Copies the 4 words at 0x80080000+29224 through +29236 twice. Word i goes to base+984+4i, and
    // to base+1248+4i because the second store comes after V0 advances; the last word lands at
    // base+996 and base+1260.
    while (true) {
        Interrupts.Poll(c, m);
        c.V1 = psMem.ReadU32(c.T2);
        c.T2 = c.T2 + 4;
        psMem.WriteU32(c.V0 + 984, c.V1);
        c.V0 = c.V0 + 4;
        if (c.T2 == c.T1) break;
        psMem.WriteU32(c.V0 + 1244, c.V1);
    }
    psMem.WriteU32(c.V0 + 1244, c.V1);
    c.RA = 2148037128;
    func_80087174(c, m);
    c.RA = 2148037136;
    ExitCriticalSection_game(c, m);
    c.RA = 2148139008;
    c.RA = psMem.ReadU32((uint)c.RA + 4880);
    c.V0 = 2148139008;
    c.V0 = psMem.ReadU32((uint)c.V0 + 4884);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void _remove_ChgclrPAD_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.At = 2148139008;
    psMem.WriteU32((uint)c.At + 4896, c.RA);
    c.RA = 2148037204;
    EnterCriticalSection_game(c, m);
    c.T2 = 176;
    c.T1 = 87;
    c.RA = 2148037216;
    Call(c, m, c.T2);
    c.V0 = psMem.ReadU32(c.V0 + 364);
    // Clears 9 words, base+1580 through base+1612, with the same count-down loop as
    // _patch_pad_game.
    c.T2 = 9;
    c.V1 = c.V0 + 1580;
    while (true) {
        Interrupts.Poll(c, m);
        c.T2 = c.T2 - 1;
        psMem.WriteU32(c.V1, 0);
        if (c.T2 == 0) break;
        c.V1 = c.V1 + 4;
    }
    c.V1 = c.V1 + 4;
    c.RA = 2148037252;
    func_80087174(c, m);
    c.RA = 2148037260;
    ExitCriticalSection_game(c, m);
    c.RA = 2148139008;
    c.RA = psMem.ReadU32((uint)c.RA + 4896);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void VSync_game(CpuContext c, IMemory m)
    => LibEtc.VSync(c, m);

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800873EC(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.SP = c.SP - 32;
    // Waits until the signed word at 0x800A0000-20268 reaches at least A0, with a timeout counter
    // of A1 << 15 kept on the stack. With A1 = 2 the counter starts at 65536 and times out on the
    // 65537th decrement; with A1 = 0 it times out on the first pass.
    c.A1 = c.A1 << 15;
    psMem.WriteU32(c.SP + 16, c.A1);
    c.V0 = 2148139008;
    c.V0 = psMem.ReadU32((uint)c.V0 - 20268);
    // If the word is already at least A0, the method returns at once without polling.
    c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0;
    if (c.V0 == 0) {
        psMem.WriteU32(c.SP + 24, c.RA);
    } else {
        psMem.WriteU32(c.SP + 24, c.RA);
        c.V1 = 4294967295;
        do {
            Interrupts.Poll(c, m);
            c.V0 = psMem.ReadU32(c.SP + 16);
            c.V0 = c.V0 - 1;
            psMem.WriteU32(c.SP + 16, c.V0);
            c.V0 = psMem.ReadU32(c.SP + 16);
            if (c.V0 == c.V1) {
                // On timeout, calls func_8008EFD8 with A0 = 0x80010000+2276, then func_80086C9C
                // with A0 = 0, then func_80087488 with A0 = 3 and A1 = 0, and stops waiting.
                c.A0 = 2147549184;
                c.A0 = c.A0 + 2276;
                c.RA = 2148037700;
                func_8008EFD8(c, m);
                c.A0 = 0;
                c.RA = 2148037708;
                func_80086C9C(c, m);
                c.A0 = 3;
                c.A1 = 0;
                c.RA = 2148037720;
                func_80087488(c, m);
                break;
            }
            c.V0 = 2148139008;
            c.V0 = psMem.ReadU32((uint)c.V0 - 20268);
            c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0;
        } while (c.V0 != 0);
    }
    c.RA = psMem.ReadU32(c.SP + 24);
    c.SP = c.SP + 32;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80087488(CpuContext c, IMemory m) {
    c.T2 = 192;
    c.T1 = 10;
    Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void ResetCallback_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    // The three callback wrappers share one pointer at 0x800A0000-20320 to a function table. They
    // call its entry at +12 here, +8 in InterruptCallback_game and +4 in DMACallback_game, leaving
    // A0 to A3 as the caller set them.
    c.V0 = 2148139008;
    c.V0 = psMem.ReadU32((uint)c.V0 - 20320);
    c.SP = c.SP - 24;
    psMem.WriteU32(c.SP + 16, c.RA);
    c.V0 = psMem.ReadU32(c.V0 + 12);
    c.RA = 2148037816;
    Call(c, m, c.V0);
    c.RA = psMem.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void InterruptCallback_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.V0 = 2148139008;
    c.V0 = psMem.ReadU32((uint)c.V0 - 20320);
    c.SP = c.SP - 24;
    psMem.WriteU32(c.SP + 16, c.RA);
    c.V0 = psMem.ReadU32(c.V0 + 8);
    c.RA = 2148037864;
    Call(c, m, c.V0);
    c.RA = psMem.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void DMACallback_game(CpuContext c, IMemory m) {
    PSMemory psMem = (PSMemory)m;
    c.V0 = 2148139008;
    c.V0 = psMem.ReadU32((uint)c.V0 - 20320);
    c.SP = c.SP - 24;
    psMem.WriteU32(c.SP + 16, c.RA);
    c.V0 = psMem.ReadU32(c.V0 + 4);
    c.RA = 2148037912;
    Call(c, m, c.V0);
    c.RA = psMem.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

}
