/*
 * Passes syscalls, with the CPU context and memory, to Interrupts.Syscall; Break deliberately does
 * nothing.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static class Bios
{
    public static void Syscall(CpuContext c, IMemory m)
    {
        Interrupts.Syscall(c, m);
    }

    public static void Break(CpuContext c, IMemory m) { }
}
