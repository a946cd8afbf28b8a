/*
 * Sets up, starts and stops a set of tables and hooks in guest memory, and forwards a group of
 * callbacks, working on CPU registers in CpuContext and memory through PSMemory. Each init routine
 * clears part of a table, stores pointers into a small area at 0x801E1480..0x801E14A0, registers a
 * record at 0x801E1580 and sets the word at 0x801CE398 to 1. StopPAD_main undoes this and clears
 * that word. EnablePAD_main, DisablePAD_main and _SendPAD_main call through pointers written
 * during init, so they expect init to have run. The callback forwarders jump through entries of a
 * pointer table whose address is kept at 0x801CF49C.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Courier_Crisis_main
{
    /// <summary>
    /// Forwards to StopPAD_main, saving RA in a 24-byte stack frame at SP+16 so the caller's return
    /// address survives the nested call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PadStop_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.SP -= 24;
        psmem.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x801C205C;
        StopPAD_main(c, m);
        c.RA = psmem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Calls the dispatcher at target 176 with T1 = 22, leaving A0..A3 as the caller set them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C206C(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 22;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Calls dispatcher target 176 with T1 = 91; PAD_init_main, InitPAD_main, StartPAD_main and
    /// func_801C2734 all call it with A0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C207C(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 91;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Stores A0 in the flag word at 0x801D0000 - 7272 = 0x801CE398; the init routines set the same
    /// word to 1 and StopPAD_main clears it to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetInitPadFlag_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.At = 0x801D0000;
        psmem.WriteU32(c.At - 7272, c.A0);
    }

    /// <summary>
    /// Returns in V0 the flag word at 0x801CE398 that SetInitPadFlag_main, the init routines and
    /// StopPAD_main write.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ReadInitPadFlag_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.V0 = 0x801D0000;
        c.V0 = psmem.ReadU32(c.V0 - 7272);
    }

    /// <summary>
    /// The caller's A0..A3 are held in the callee-saved S0..S3 because the calls in between
    /// overwrite the argument registers; they reach func_801C23DC (dispatcher T1 = 21) unchanged.
    /// Old S0..S3 and RA sit in a 40-byte frame at SP+16..SP+32 and are restored at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PAD_init_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.SP -= 40;
        psmem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        psmem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        psmem.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A2;
        psmem.WriteU32(c.SP + 28, c.S3);
        psmem.WriteU32(c.SP + 32, c.RA);
        c.S3 = c.A3;
        c.RA = 0x801C20D8;
        // Zeroes the nine-word block at base + 1580 before the patch step below writes its
        // pointers.
        _remove_ChgclrPAD_main(c, m);
        c.RA = 0x801C20E0;
        // The patch step runs inside this critical section and stores the pointers EnablePAD_main
        // and DisablePAD_main later read.
        EnterCriticalSection_main(c, m);
        c.RA = 0x801C20E8;
        _patch_pad_main(c, m);
        c.RA = 0x801C20F0;
        ExitCriticalSection_main(c, m);
        c.A0 = 0;
        c.RA = 0x801C20F8;
        func_801C207C(c, m);
        c.RA = 0x801C2100;
        // Registers the record at 0x801E1580 that StopPAD_main later passes to func_801C241C
        // through func_801C22CC.
        func_801C224C(c, m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.A2 = c.S2;
        c.A3 = c.S3;
        c.RA = 0x801C2114;
        // This call is the only step that differs from InitPAD_main, which uses func_801C23AC (T1
        // = 18) instead.
        func_801C23DC(c, m);
        c.RA = 0x801C211C;
        // Copies the setup words into the table and stores the pointer that _SendPAD_main calls
        // through.
        _send_pad_main(c, m);
        // Marks init as done by writing 1 to 0x801CE398, the word ReadInitPadFlag_main returns.
        c.V0 = 1;
        c.At = 0x801D0000;
        psmem.WriteU32(c.At - 7272, c.V0);
        c.RA = psmem.ReadU32(c.SP + 32);
        c.S3 = psmem.ReadU32(c.SP + 28);
        c.S2 = psmem.ReadU32(c.SP + 24);
        c.S1 = psmem.ReadU32(c.SP + 20);
        c.S0 = psmem.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Same sequence as PAD_init_main, including the saved A0..A3 and the final flag write of 1,
    /// except that the saved arguments go to func_801C23AC (dispatcher T1 = 18) instead of
    /// func_801C23DC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitPAD_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.SP -= 40;
        psmem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        psmem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        psmem.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A2;
        psmem.WriteU32(c.SP + 28, c.S3);
        psmem.WriteU32(c.SP + 32, c.RA);
        c.S3 = c.A3;
        c.RA = 0x801C2174;
        _remove_ChgclrPAD_main(c, m);
        c.RA = 0x801C217C;
        EnterCriticalSection_main(c, m);
        c.RA = 0x801C2184;
        _patch_pad_main(c, m);
        c.RA = 0x801C218C;
        ExitCriticalSection_main(c, m);
        c.A0 = 0;
        c.RA = 0x801C2194;
        func_801C207C(c, m);
        c.RA = 0x801C219C;
        func_801C224C(c, m);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.A2 = c.S2;
        c.A3 = c.S3;
        c.RA = 0x801C21B0;
        func_801C23AC(c, m);
        c.RA = 0x801C21B8;
        _send_pad_main(c, m);
        c.V0 = 1;
        c.At = 0x801D0000;
        psmem.WriteU32(c.At - 7272, c.V0);
        c.RA = psmem.ReadU32(c.SP + 32);
        c.S3 = psmem.ReadU32(c.SP + 28);
        c.S2 = psmem.ReadU32(c.SP + 24);
        c.S1 = psmem.ReadU32(c.SP + 20);
        c.S0 = psmem.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// Runs dispatcher T1 = 19, then T1 = 91 with A0 = 0, then calls through the pointer
    /// EnablePAD_main reads from 0x801E1488, which is written by _patch_pad_main during init.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StartPAD_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.SP -= 24;
        psmem.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x801C21F4;
        func_801C23BC(c, m);
        c.A0 = 0;
        c.RA = 0x801C21FC;
        func_801C207C(c, m);
        c.RA = 0x801C2204;
        EnablePAD_main(c, m);
        c.RA = psmem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Calls through the DisablePAD_main pointer, runs dispatcher T1 = 20, passes the 0x801E1580
    /// record back through func_801C22CC and finally writes 0 to the flag word at 0x801CE398.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopPAD_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.SP -= 24;
        psmem.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x801C2224;
        DisablePAD_main(c, m);
        c.RA = 0x801C222C;
        func_801C23CC(c, m);
        c.RA = 0x801C2234;
        func_801C22CC(c, m);
        c.At = 0x801D0000;
        psmem.WriteU32(c.At - 7272, 0);
        c.RA = psmem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Builds a four-word record at 0x801E1580 inside a critical section. Offsets 0 and 12 are
    /// zeroed, offset 4 holds 0x801C0000 + 8964 = 0x801C2304 (func_801C2304) and offset 8 holds
    /// 0x801C0000 + 9068 = 0x801C236C (func_801C236C). Returns 1 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C224C(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.SP -= 24;
        psmem.WriteU32(c.SP + 20, c.RA);
        psmem.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x801C225C;
        EnterCriticalSection_main(c, m);
        c.A0 = 1;
        c.V1 = 0x801E0000;
        c.V1 = c.V1 + 5508;
        // S0 = 0x801E1584 - 4 = 0x801E1580, the start of the record; it is kept in a callee-saved
        // register so it survives the two dispatcher calls.
        c.S0 = c.V1 - 4;
        c.V0 = 0x801C0000;
        c.V0 = c.V0 + 8964;
        psmem.WriteU32(c.V1, c.V0);
        c.V0 = 0x801C0000;
        c.V0 = c.V0 + 9068;
        c.At = 0x801E0000;
        psmem.WriteU32(c.At + 5512, c.V0);
        c.At = 0x801E0000;
        psmem.WriteU32(c.At + 5504, 0);
        c.At = 0x801E0000;
        psmem.WriteU32(c.At + 5516, 0);
        // The record goes in A1 with A0 = 1, first to func_801C241C (dispatcher 192, T1 = 3), the
        // same call func_801C22CC makes, then to func_801C240C (192, T1 = 2).
        c.A1 = c.S0;
        c.RA = 0x801C22A0;
        func_801C241C(c, m);
        c.A0 = 1;
        c.A1 = c.S0;
        c.RA = 0x801C22AC;
        func_801C240C(c, m);
        c.RA = 0x801C22B4;
        ExitCriticalSection_main(c, m);
        c.V0 = 1;
        c.RA = psmem.ReadU32(c.SP + 20);
        c.S0 = psmem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Passes the record at 0x801E1580 with A0 = 1 to func_801C241C inside a critical section,
    /// matching the first call in func_801C224C; returns 1 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C22CC(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.SP -= 24;
        psmem.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x801C22DC;
        EnterCriticalSection_main(c, m);
        c.A1 = 0x801E0000;
        c.A1 = c.A1 + 5504;
        c.A0 = 1;
        c.RA = 0x801C22EC;
        func_801C241C(c, m);
        c.RA = 0x801C22F4;
        ExitCriticalSection_main(c, m);
        c.RA = psmem.ReadU32(c.SP + 16);
        c.V0 = 1;
        c.SP += 24;
    }

    /// <summary>
    /// Loads a pointer from 0x801CE39C and writes a 16-bit zero at its offset 10. It then spins on
    /// a countdown kept in stack memory and returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2304(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.V0 = 0x801D0000;
        c.V0 = psmem.ReadU32(c.V0 - 7268);
        c.SP -= 16;
        psmem.WriteU16(c.V0 + 10, 0);
        // The countdown starts at 10 and the first decrement gives 9. The loop keeps decrementing
        // until the value wraps to 0xFFFFFFFF, so 8, 7 … 0, 0xFFFFFFFF is ten passes, each polling
        // interrupts.
        c.V0 = 10;
        psmem.WriteU32(c.SP, c.V0);
        c.V0 = psmem.ReadU32(c.SP);
        c.V0 = c.V0 - 1;
        psmem.WriteU32(c.SP, c.V0);
        c.V1 = psmem.ReadU32(c.SP);
        c.V0 = 0xFFFFFFFF;
        if (c.V1 == c.V0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.V1 = 0xFFFFFFFF;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = psmem.ReadU32(c.SP);
                c.V0 = c.V0 - 1;
                psmem.WriteU32(c.SP, c.V0);
                c.V0 = psmem.ReadU32(c.SP);
                if (c.V0 == c.V1) { break; }
                c.V0 = 0;
            }
            c.V0 = 0;
        }
        c.SP += 16;
    }

    /// <summary>
    /// Returns 1 in V0 only when bit 0 is set in both the word at offset 4 and the word at offset 0
    /// of the structure pointed to by 0x801CE3A0. Offset 4 is tested first; if its bit 0 is clear,
    /// offset 0 is never read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C236C(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.V1 = 0x801D0000;
        c.V1 = psmem.ReadU32(c.V1 - 7264);
        c.V0 = psmem.ReadU32(c.V1 + 4);
        c.V0 = c.V0 & 1;
        if (c.V0 == 0)
        {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        c.V0 = psmem.ReadU32(c.V1);
        c.V0 = c.V0 & 1;
        if (c.V0 != 0)
        {
            c.V0 = 1;
            return;
        }
        c.V0 = 1;
        c.V0 = 0;
    }

    /// <summary>
    /// Dispatcher target 176 with T1 = 18; InitPAD_main calls it with its caller's original A0..A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C23AC(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 18;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Dispatcher target 176 with T1 = 19, the first step of StartPAD_main.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C23BC(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 19;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Dispatcher target 176 with T1 = 20; StopPAD_main calls it between the disable call and
    /// passing back the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C23CC(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 20;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Dispatcher target 176 with T1 = 21; PAD_init_main calls it with its caller's original
    /// A0..A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C23DC(CpuContext c, IMemory m)
    {
        c.T2 = 176;
        c.T1 = 21;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Calls Bios.Syscall with A0 = 1; the table and record writes in these routines are bracketed
    /// by this call and ExitCriticalSection_main, which passes A0 = 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void EnterCriticalSection_main(CpuContext c, IMemory m)
    {
        c.A0 = 1;
        Bios.Syscall(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ExitCriticalSection_main(CpuContext c, IMemory m)
    {
        c.A0 = 2;
        Bios.Syscall(c, m);
    }

    /// <summary>
    /// Dispatcher target 192 with T1 = 2, called from func_801C224C after func_801C241C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C240C(CpuContext c, IMemory m)
    {
        c.T2 = 192;
        c.T1 = 2;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Dispatcher target 192 with T1 = 3; func_801C224C and func_801C22CC both call it with A0 = 1
    /// and the 0x801E1580 record in A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C241C(CpuContext c, IMemory m)
    {
        c.T2 = 192;
        c.T1 = 3;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Reads the pointer at 0x801E0000 + 5256 = 0x801E1488, which _patch_pad_main stores as base +
    /// 2180. It re-reads while the value equals 0x801C242C, then calls through it with the caller's
    /// registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void EnablePAD_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        do
        {
            c.T1 = 0x801E0000;
            c.T1 = psmem.ReadU32(c.T1 + 5256);
        } while (c.T1 == 0x801C242C);
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T1);
    }

    /// <summary>
    /// Works like EnablePAD_main but uses the pointer at 0x801E148C (base + 2196) and re-reads
    /// while it equals 0x801C2440.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DisablePAD_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        do
        {
            c.T1 = 0x801E0000;
            c.T1 = psmem.ReadU32(c.T1 + 5260);
        } while (c.T1 == 0x801C2440);
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T1);
    }

    /// <summary>
    /// Saves RA at the fixed address 0x801E1480 rather than on the stack, so no stack frame is
    /// used. After entering a critical section, it gets a pointer in V0 from dispatcher 176 (T1 =
    /// 87) and uses the word at V0 + 364 as the table base below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _patch_pad_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.At = 0x801E0000;
        psmem.WriteU32(c.At + 5248, c.RA);
        c.RA = 0x801C2464;
        EnterCriticalSection_main(c, m);
        c.T2 = 176;
        c.T1 = 87;
        c.RA = 0x801C2470;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        c.V0 = psmem.ReadU32(c.V0 + 364);
        c.At = 0x801E0000;
        c.V1 = c.V0 + 2180;
        // Stores base + 2180 at 0x801E1488 for EnablePAD_main and base + 2196 at 0x801E148C for
        // DisablePAD_main.
        psmem.WriteU32(c.At + 5256, c.V1);
        c.At = 0x801E0000;
        c.V1 = c.V0 + 2196;
        // Zeroes 11 words. Because the counter is decremented before the test, the writes cover
        // base + 1428 through base + 1468 (1428 + 10·4).
        c.T1 = 11;
        psmem.WriteU32(c.At + 5260, c.V1);
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T1 = c.T1 - 1;
            psmem.WriteU32(c.V0 + 1428, 0);
            if (c.T1 == 0) { break; }
            c.V0 = c.V0 + 4;
        }
        // Leaves V0 one word past the last write. Then func_801C24BC (dispatcher 160, T1 = 68)
        // runs before RA is reloaded from 0x801E1480.
        c.V0 = c.V0 + 4;
        c.RA = 0x801C24A8;
        func_801C24BC(c, m);
        c.RA = psmem.ReadU32(0x801E0000 + 5248);
    }

    /// <summary>
    /// Dispatcher target 160 with T1 = 68; _patch_pad_main, _send_pad_main and
    /// _remove_ChgclrPAD_main each call it after changing the table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C24BC(CpuContext c, IMemory m)
    {
        c.T2 = 160;
        c.T1 = 68;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Calls through the pointer at 0x801E1494, which _send_pad_main sets to base + 1952; RA is
    /// kept in a 24-byte frame at SP+20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _SendPAD_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.T1 = 0x801E0000;
        c.T1 = psmem.ReadU32(c.T1 + 5268);
        c.SP -= 24;
        psmem.WriteU32(c.SP + 20, c.RA);
        c.RA = 0x801C24E4;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T1);
        c.RA = psmem.ReadU32(c.SP + 20);
        c.SP += 24;
    }

    /// <summary>
    /// Saves RA at 0x801E1490 rather than on the stack and gets the table base as _patch_pad_main
    /// does (dispatcher 176, T1 = 87, word at V0 + 364). It records base + 1952 at 0x801E1494,
    /// copies a four-word block into two places in the table, and returns base + 1952 in V0, reread
    /// from 0x801E1494.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _send_pad_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.At = 0x801E0000;
        psmem.WriteU32(c.At + 5264, c.RA);
        c.RA = 0x801C2504;
        EnterCriticalSection_main(c, m);
        c.T2 = 176;
        c.T1 = 87;
        c.RA = 0x801C2510;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        c.V0 = psmem.ReadU32(c.V0 + 364);
        c.T2 = 0x801C0000;
        c.T1 = 0x801C0000;
        c.At = 0x801E0000;
        c.V1 = c.V0 + 1952;
        // The source runs from 0x801C0000 + 9584 = 0x801C2570 up to, but not including, 0x801C0000
        // + 9600 = 0x801C2580, so four words are copied.
        c.T2 = c.T2 + 9584;
        c.T1 = c.T1 + 9600;
        psmem.WriteU32(c.At + 5268, c.V1);
        // Word i goes to base + 984 + 4i and, because V0 has already advanced when the second
        // store runs, also to base + 1248 + 4i. The loop exits right after the fourth first store,
        // so the store after the loop writes the last word's second copy at base + 1260.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = psmem.ReadU32(c.T2);
            c.T2 = c.T2 + 4;
            psmem.WriteU32(c.V0 + 984, c.V1);
            c.V0 = c.V0 + 4;
            if (c.T2 == c.T1) { break; }
            psmem.WriteU32(c.V0 + 1244, c.V1);
        }
        psmem.WriteU32(c.V0 + 1244, c.V1);
        c.RA = 0x801C2550;
        func_801C24BC(c, m);
        c.RA = 0x801C2558;
        ExitCriticalSection_main(c, m);
        c.RA = psmem.ReadU32(0x801E0000 + 5264);
        c.V0 = 0x801E0000;
        c.V0 = psmem.ReadU32(c.V0 + 5268);
    }

    /// <summary>
    /// Saves RA at 0x801E14A0, gets the table base as _patch_pad_main does, and zeroes nine words
    /// from base + 1580 to base + 1612. It then runs func_801C24BC and leaves the critical section.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _remove_ChgclrPAD_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.At = 0x801E0000;
        psmem.WriteU32(c.At + 5280, c.RA);
        c.RA = 0x801C259C;
        EnterCriticalSection_main(c, m);
        c.T2 = 176;
        c.T1 = 87;
        c.RA = 0x801C25A8;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        c.V0 = psmem.ReadU32(c.V0 + 364);
        // The counter is decremented before the test, so exactly nine stores happen, although V1
        // is advanced once more after the loop.
        c.T2 = 9;
        c.V1 = c.V0 + 1580;
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T2 = c.T2 - 1;
            psmem.WriteU32(c.V1, 0);
            if (c.T2 == 0) { break; }
            c.V1 = c.V1 + 4;
        }
        c.V1 = c.V1 + 4;
        c.RA = 0x801C25CC;
        func_801C24BC(c, m);
        c.RA = 0x801C25D4;
        ExitCriticalSection_main(c, m);
        c.RA = psmem.ReadU32(0x801E0000 + 5280);
    }

    /// <summary>
    /// Forwards directly to LibEtc.VSync with the registers unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSync_main(CpuContext c, IMemory m)
    {
        LibEtc.VSync(c, m);
    }

    /// <summary>
    /// Waits while the signed word at 0x801D0000 - 2864 = 0x801CF4D0 is below A0, with a timeout of
    /// A1 &lt;&lt; 15 passes counted down at SP+16; if the word already reaches A0 it returns at
    /// once. For A1 = 1 the counter is 32768, and the timeout path runs on pass 32769 when the
    /// count wraps to 0xFFFFFFFF; A1 = 0 times out on the first pass.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C2734(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.SP -= 32;
        c.A1 = c.A1 << 15;
        psmem.WriteU32(c.SP + 16, c.A1);
        c.V0 = 0x801D0000;
        c.V0 = psmem.ReadU32(c.V0 - 2864);
        // The comparison is signed, so a negative word counts as below A0.
        c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
        if (c.V0 == 0)
        {
            psmem.WriteU32(c.SP + 24, c.RA);
        }
        else
        {
            psmem.WriteU32(c.SP + 24, c.RA);
            c.V1 = 0xFFFFFFFF;
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = psmem.ReadU32(c.SP + 16);
                c.V0 = c.V0 - 1;
                psmem.WriteU32(c.SP + 16, c.V0);
                c.V0 = psmem.ReadU32(c.SP + 16);
                if (c.V0 == c.V1)
                {
                    c.A0 = 0x801C0000;
                    c.A0 = c.A0 + 288;
                    c.RA = 0x801C278C;
                    func_801C87B4(c, m);
                    c.A0 = 0;
                    c.RA = 0x801C2794;
                    func_801C207C(c, m);
                    c.A0 = 3;
                    c.A1 = 0;
                    c.RA = 0x801C27A0;
                    func_801C27D0(c, m);
                    break;
                }
                c.V0 = 0x801D0000;
                c.V0 = psmem.ReadU32(c.V0 - 2864);
                // The word is re-read on every pass, so the wait ends as soon as it reaches A0.
                c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
            } while (c.V0 != 0);
        }
        c.RA = psmem.ReadU32(c.SP + 24);
        c.SP += 32;
    }

    /// <summary>
    /// Dispatcher target 192 with T1 = 10, reached from the timeout path of func_801C2734.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801C27D0(CpuContext c, IMemory m)
    {
        c.T2 = 192;
        c.T1 = 10;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Loads the table pointer stored at 0x801D0000 - 2916 = 0x801CF49C and calls through the entry
    /// at offset 12, passing A0..A3 through unchanged. The forwarders below use offsets 8, 4 and 20
    /// of the same table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetCallback_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.V0 = 0x801D0000;
        c.V0 = psmem.ReadU32(c.V0 - 2916);
        c.SP -= 24;
        psmem.WriteU32(c.SP + 16, c.RA);
        c.V0 = psmem.ReadU32(c.V0 + 12);
        c.RA = 0x801C2800;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.RA = psmem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Calls through the entry at offset 8 of the table pointed to by 0x801CF49C, with arguments
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InterruptCallback_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.V0 = 0x801D0000;
        c.V0 = psmem.ReadU32(c.V0 - 2916);
        c.SP -= 24;
        psmem.WriteU32(c.SP + 16, c.RA);
        c.V0 = psmem.ReadU32(c.V0 + 8);
        c.RA = 0x801C2830;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.RA = psmem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Calls through the entry at offset 4 of the same table, with arguments unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DMACallback_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.V0 = 0x801D0000;
        c.V0 = psmem.ReadU32(c.V0 - 2916);
        c.SP -= 24;
        psmem.WriteU32(c.SP + 16, c.RA);
        c.V0 = psmem.ReadU32(c.V0 + 4);
        c.RA = 0x801C2860;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.RA = psmem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Calls the entry at offset 20 with the caller's A0 moved to A1 and A0 set to 4, so the entry
    /// receives 4 as its first argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallback_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.SP -= 24;
        c.V0 = 0x801D0000;
        c.V0 = psmem.ReadU32(c.V0 - 2916);
        c.A1 = c.A0;
        psmem.WriteU32(c.SP + 16, c.RA);
        c.V0 = psmem.ReadU32(c.V0 + 20);
        c.A0 = 4;
        c.RA = 0x801C2894;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.RA = psmem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Calls the same offset-20 entry as VSyncCallback_main but leaves A0 and A1 as the caller set
    /// them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallbacks_main(CpuContext c, IMemory m)
    {
        var psmem = ((PSMemory)m);
        c.V0 = 0x801D0000;
        c.V0 = psmem.ReadU32(c.V0 - 2916);
        c.SP -= 24;
        psmem.WriteU32(c.SP + 16, c.RA);
        c.V0 = psmem.ReadU32(c.V0 + 20);
        c.RA = 0x801C28C4;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.RA = psmem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

}
