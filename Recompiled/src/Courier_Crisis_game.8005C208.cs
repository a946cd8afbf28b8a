/*
 * Reads the data described by 8-byte record A0 of the table at GP+0x988 into the buffer in A1, and
 * does not return until a read succeeds. After func_8005C5B0 it passes the record's address to
 * CdControlB_game command 2, starts CdRead_game with mode 128 and checks CdReadSync_game once per
 * VSync, repeating each call that returns 0. A failed sync resets the drive and starts over. It
 * leaves 0 in V0 and in GP word 0x168.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C208(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP -= 40;
        p.WriteU32(c.SP + 0x10, c.S0); // sw s0, 0x0010(sp)
        c.S0 = c.A0;
        p.WriteU32(c.SP + 0x1C, c.S3); // sw s3, 0x001C(sp)
        c.S3 = c.A1;
        p.WriteU32(c.SP + 0x20, c.S4); // sw s4, 0x0020(sp)
        c.S4 = 128;
        p.WriteU32(c.SP + 0x24, c.RA); // sw ra, 0x0024(sp)
        p.WriteU32(c.SP + 0x18, c.S2); // sw s2, 0x0018(sp)
        p.WriteU32(c.SP + 0x14, c.S1); // sw s1, 0x0014(sp)
        c.RA = 2147861044;
        func_8005C5B0(c, m);
        c.S2 = c.S0 << 3;
        c.S1 = 0;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = p.ReadU32(c.GP + 0x988); // lw v0, 0x0988(gp)
            c.V0 = c.S2 + c.V0;
            c.V0 = p.ReadU32(c.V0 + 0x4);
            c.V0 = c.V0 + 0x7FF;
            // The word at offset 4 of the record is rounded up to whole 2048-byte sectors: 5000
            // gives (5000 + 2047) >> 11 = 3 sectors for CdRead_game.
            c.S0 = c.V0 >> 11;
            do {
                Interrupts.Poll(c, m);
                c.A1 = p.ReadU32(c.GP + 0x988); // lw a1, 0x0988(gp)
                c.A0 = 2;
                c.A2 = 2148139008;
c.A2 = c.A2 + 4624;
                c.A1 = c.A1 + c.S2;
                c.RA = 2147861104;
                CdControlB_game(c, m);
                if (c.V0 !=  (uint)0) break;
                c.A0 = c.S0;
            } while (true);
            c.A0 = c.S0;
            do {
                Interrupts.Poll(c, m);
                c.A1 = c.S3;
                c.A2 = c.S4;
                c.RA = 2147861124;
                CdRead_game(c, m);
                if (c.V0 !=  (uint)0) break;
                c.A0 = c.S0;
            } while (true);
            c.A0 = c.S0;
            c.A0 = 1;
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = 0;
                c.RA = 2147861144;
                CdReadSync_game(c, m);
                // A positive CdReadSync_game result means the read is still running, so it waits
                // one VSync and asks again; 0 ends the loop as success and a negative value as
                // failure.
                if ((int)c.V0 <= (int)0) break;
                c.A0 = 0;
                c.RA = 2147861160;
                VSync_game(c, m);
                c.A0 = 1;
            }
            if (c.V0 == 0) {
                c.V0 = 0;
                break;
            }
            c.V0 = 0;
            c.A0 = 0;
            c.RA = 2147861184;
            CdReset_game(c, m);
            // S1 counts failures in a row; when it reaches 100, GP word 0x168 is set to 1, the
            // drive is reset again, CdInit_game runs and the count restarts at 0, then the outer
            // loop retries from the seek.
            c.S1 = c.S1 + 1;
            c.V0 = (uint)((int)c.S1 < (int)100 ? 1 : 0);
            if (c.V0 !=  (uint)0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                p.WriteU32(c.GP + 0x168, c.V0); // sw v0, 0x0168(gp)
                c.A0 = 0;
                c.RA = 2147861212;
                CdReset_game(c, m);
                c.S1 = 0;
                c.RA = 2147861220;
                CdInit_game(c, m);
            }
        }
        p.WriteU32(c.GP + 0x168, 0);
        c.RA = p.ReadU32(c.SP + 0x24); // lw ra, 0x0024(sp)
        c.S4 = p.ReadU32(c.SP + 0x20); // lw s4, 0x0020(sp)
        c.S3 = p.ReadU32(c.SP + 0x1C); // lw s3, 0x001C(sp)
        c.S2 = p.ReadU32(c.SP + 0x18); // lw s2, 0x0018(sp)
        c.S1 = p.ReadU32(c.SP + 0x14); // lw s1, 0x0014(sp)
        c.S0 = p.ReadU32(c.SP + 0x10); // lw s0, 0x0010(sp)
        c.SP += 40;
    }
}
