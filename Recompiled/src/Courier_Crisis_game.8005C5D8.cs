/*
 * Resets CD state and sets the table base at GP+0x988. It zeroes GP words 0xBB4 and 0x4FC, clears
 * the four CD callbacks, stores the V0 of func_8008F0B0(4) as the base, and calls func_8008F090
 * with that base, the address 4 bytes past the fixed address in S1, and the word stored at that
 * fixed address.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C5D8(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP -= 32;
        p.WriteU32(c.SP + 0x18, c.RA); // sw ra, 0x0018(sp)
        p.WriteU32(c.SP + 0x14, c.S1); // sw s1, 0x0014(sp)
        p.WriteU32(c.SP + 0x10, c.S0); // sw s0, 0x0010(sp)
        p.WriteU32(c.GP + 0xBB4, 0); // sw zero, 0x0BB4(gp)
        p.WriteU32(c.GP + 0x4FC, 0); // sw zero, 0x04FC(gp)
        c.A0 = 0;
        c.RA = 2147862008;
        CdReadCallback_game(c, m);
        c.A0 = 0;
        c.RA = 2147862016;
        CdReadyCallback_game(c, m);
        c.A0 = 0;
        c.RA = 2147862024;
        CdSyncCallback_game(c, m);
        c.A0 = 0;
        c.RA = 2147862032;
        CdDataCallback_game(c, m);
        c.A0 = 4;
        c.RA = 2147862040;
        func_8008F0B0(c, m);
        c.S0 = c.V0;
        c.S1 = 2149056512;
        c.A2 = p.ReadU32(c.S1);
        c.A0 = c.S0;
        c.A1 = 2149056512;
        p.WriteU32(c.GP + 0x988, c.S0); // sw s0, 0x0988(gp)
        c.A1 = c.A1 | 4;
        c.RA = 2147862072;
        func_8008F090(c, m);
        // The result is the base plus the word at S1 rounded up to a multiple of 4: 10 becomes (10
        // + 3) & ~3 = 12, so V0 = base + 12.
        c.V0 = p.ReadU32(c.S1);
        c.V1 = 4294967292;
        c.V0 = c.V0 + 3;
        c.V0 = c.V0 & c.V1;
        c.V0 = c.S0 + c.V0;
        c.RA = p.ReadU32(c.SP + 0x18); // lw ra, 0x0018(sp)
        c.S1 = p.ReadU32(c.SP + 0x14); // lw s1, 0x0014(sp)
        c.S0 = p.ReadU32(c.SP + 0x10); // lw s0, 0x0010(sp)
        c.SP += 32;
    }
}
