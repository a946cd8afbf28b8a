/*
 * Records an SPU transfer mode and reports whether a transfer has finished. SpuSetTransferMode
 * stores its argument at 0x800A0108, and SpuIsTransferCompleted reads that word back; mode 1 makes
 * it return 1 at once. In any other mode it returns 1 if 0x800A05A0 already holds 1. Otherwise it
 * asks func_80086B9C, passing the word at 0x800A0100, and stores a result of 1 at 0x800A05A0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuSetTransferMode(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
// Only mode 1 stores 1 at 0x800A0588. Mode 0 or any other value, such as 2, stores 0, while
// 0x800A0108 keeps the raw argument.
if (c.A0 == 0x00000000u) goto L_SpuSetTransferMode_L4; c.V0 = 0x00000001u; if (c.A0 != c.V0) goto L_SpuSetTransferMode_L4; c.V0 = 0x00000000u; c.V0 = 0x00000001u; goto L_SpuSetTransferMode_L8; L_SpuSetTransferMode_L4: c.V0 = 0x00000000u; L_SpuSetTransferMode_L8: c.At = 0x800A0000u; mem.WriteU32(c.At + 0x0108u, c.A0); c.At = 0x800A0000u; mem.WriteU32(c.At + 0x0588u, c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuIsTransferCompleted(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
c.V0 = 0x800A0000u; c.V0 = mem.ReadU32(c.V0 + 0x0108u); c.SP = c.SP - 0x20u; mem.WriteU32(c.SP + 0x14, c.S1); c.S1 = c.A0; mem.WriteU32(c.SP + 0x10, c.S0); c.S0 = 0x00000001u; if (c.V0 != c.S0) goto L_SpuIsTransferCompleted_L17; mem.WriteU32(c.SP + 0x18, c.RA); goto L_SpuIsTransferCompleted_L28; L_SpuIsTransferCompleted_L17: mem.WriteU32(c.SP + 0x18, c.RA); c.V0 = 0x800A0000u; c.V0 = mem.ReadU32(c.V0 + 0x05A0u); if (c.V0 != c.S0) goto L_SpuIsTransferCompleted_L51; L_SpuIsTransferCompleted_L28: c.V0 = 0x00000001u;

        // With an argument of 1, the call repeats with interrupts polled until func_80086B9C
        // returns nonzero. Otherwise its result is returned after one call, and only a result of 1
        // is stored.
        goto L_SpuIsTransferCompleted_L52; L_SpuIsTransferCompleted_L51: c.A0 = 0x800A0000u; c.A0 = mem.ReadU32(c.A0 + 0x0100u); c.RA = 0x80091190u; func_80086B9C(c, m); if (c.S1 != c.S0) goto L_SpuIsTransferCompleted_L42; if (c.V0 != 0x00000000u) goto L_SpuIsTransferCompleted_L38; c.V0 = 0x00000001u; L_SpuIsTransferCompleted_L35: Interrupts.Poll(c, m); c.A0 = 0x800A0000u; c.A0 = mem.ReadU32(c.A0 + 0x0100u); c.RA = 0x800911B0u; func_80086B9C(c, m); if (c.V0 == 0x00000000u) { c.V0 = 0x00000001u; goto L_SpuIsTransferCompleted_L35; } L_SpuIsTransferCompleted_L38: c.V0 = 0x00000001u; goto L_SpuIsTransferCompleted_L44; L_SpuIsTransferCompleted_L42: if (c.V0 != c.S0) goto L_SpuIsTransferCompleted_L52; L_SpuIsTransferCompleted_L44: c.At = 0x800A0000u; mem.WriteU32(c.At + 0x05A0u, c.V0); L_SpuIsTransferCompleted_L52: c.RA = mem.ReadU32(c.SP + 0x18); c.S1 = mem.ReadU32(c.SP + 0x14); c.S0 = mem.ReadU32(c.SP + 0x10); c.SP = c.SP + 0x20;
        return;
    }

    }
}
