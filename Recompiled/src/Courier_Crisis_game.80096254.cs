/*
 * Busy-waits by counting down the word in the stack slot at SP, starting from A0 and calling
 * Interrupts.Poll once per pass. With A0 = 2 the slot goes 2, 1, 0 over two polls and ends at
 * 0xFFFFFFFF. With A0 = 0 it returns at once without polling and also leaves 0xFFFFFFFF.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80096254(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            memory.WriteU32(c.SP, c.A0);
            c.V0 = memory.ReadU32(c.SP);
            c.T6 = memory.ReadU32(c.SP);
            c.T7 = c.T6 - 1U;
            if (c.V0 == 0U) {
                memory.WriteU32(c.SP, c.T7);
                return;
            }
            memory.WriteU32(c.SP, c.T7);
            do {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.SP);
                c.T8 = memory.ReadU32(c.SP);
                c.T9 = c.T8 - 1U;
                if (c.V0 != 0U) {
                    memory.WriteU32(c.SP, c.T9);
                    continue;
                }
                break;
            } while (true);
            memory.WriteU32(c.SP, c.T9);
        }
    }
}
