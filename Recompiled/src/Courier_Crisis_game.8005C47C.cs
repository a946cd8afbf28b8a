using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005C47C(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V1 = p.ReadU32(c.GP + 0x988); // lw v1, 0x0988(gp)
        c.SP -= 32;
        c.V0 = 1;
        c.A0 = c.A0 << 3;
        p.WriteU32(c.SP + 0x1C, c.RA); // sw ra, 0x001C(sp)
        p.WriteU32(c.SP + 0x18, c.S2); // sw s2, 0x0018(sp)
        p.WriteU32(c.SP + 0x14, c.S1); // sw s1, 0x0014(sp)
        p.WriteU32(c.SP + 0x10, c.S0); // sw s0, 0x0010(sp)
        p.WriteU32(c.GP + 0x4FC, c.V0); // sw v0, 0x04FC(gp)
        p.WriteU32(c.GP + 0xBB4, c.V0); // sw v0, 0x0BB4(gp)
        p.WriteU32(c.GP + 0x4F4, c.A2); // sw a2, 0x04F4(gp)
        c.A0 = c.A0 + c.V1;
        c.V0 = p.ReadU8(c.A0 + 0x3);
        c.S0 = c.A1;
        p.WriteU8(c.GP + 0x4F3, (byte)c.V0); // sb v0, 0x04F3(gp)
        c.S1 = c.A3;
        c.RA = 2147861696;
        CdPosToInt_game(c, m);
        c.A0 = c.S0 + 0x7FF;
        c.S2 = 2148139008;
        c.S2 = c.S2 + 4612;
        if ((int)c.A0 < (int)0) {
        c.A0 = c.S0 + 4094;
        }
        c.A0 = (uint)((int)c.A0 >> 11);
        c.A0 = c.V0 + c.A0;
        c.A1 = c.S2 - 4;
        c.RA = 2147861736;
        CdIntToPos_game(c, m);
        c.V0 = p.ReadU32(c.GP + 0x4F4); // lw v0, 0x04F4(gp)
        p.WriteU32(c.GP + 0xB48, c.S1); // sw s1, 0x0B48(gp)
        c.V0 = c.V0 + 0x7FF;
        c.V0 = c.V0 >> 11;
        p.WriteU32(c.GP + 0x4F8, c.V0); // sw v0, 0x04F8(gp)
        do {
            Interrupts.Poll(c, m);
            c.A1 = 2148139008;
            c.A1 = c.A1 + 4608;
            c.A2 = 2148139008;
            c.A2 = c.A2 + 4624;
            c.A0 = 2;
            c.RA = 2147861780;
            CdControlB_game(c, m);
        } while (c.V0 == 0);
        c.A0 = 2147876864;
        c.A0 = c.A0 - 15476;
        c.RA = 2147861804;
        CdReadCallback_game(c, m);
        p.WriteU32(c.GP + 0x0C60, c.V0); // sw v0, 0x0C60(gp)
        do {
            Interrupts.Poll(c, m);
            c.A0 = p.ReadU32(c.GP + 0x4F8); // lw a0, 0x04F8(gp)
            c.A1 = p.ReadU32(c.GP + 0xB48); // lw a1, 0x0B48(gp)
            c.A2 = 128;
            c.RA = 2147861824;
            CdRead_game(c, m);
            if (c.V0 !=  (uint)0) break;
            c.A0 = 458096640;
        } while (true);
        c.A0 = 458096640;
        c.V1 = p.ReadU32(c.GP + 0x4F8); // lw v1, 0x04F8(gp)
        c.A0 = c.A0 | 33205;
        c.V1 = c.V1 + 150;
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        {
            var t = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)t;
            c.HI = (uint)((ulong)t >> 32);
        }
        c.V1 = 2147876864;
        c.V1 = c.V1 - 15596;
        c.V0 = (uint)((int)c.V0 >> 31);
        p.WriteU32(c.GP + 0x7C8, c.V1); // sw v1, 0x07C8(gp)
        c.T0 = c.HI;
        c.V1 = (uint)((int)c.T0 >> 3);
        c.V1 = c.V1 - c.V0;
        p.WriteU32(c.GP + 0x970, c.V1); // sw v1, 0x0970(gp)
        p.WriteU32(c.GP + 0xBDC, c.V1); // sw v1, 0x0BDC(gp)
        c.RA = p.ReadU32(c.SP + 0x1C); // lw ra, 0x001C(sp)
        c.S2 = p.ReadU32(c.SP + 0x18); // lw s2, 0x0018(sp)
        c.S1 = p.ReadU32(c.SP + 0x14); // lw s1, 0x0014(sp)
        c.S0 = p.ReadU32(c.SP + 0x10); // lw s0, 0x0010(sp)
        c.SP += 32;
    }
}
