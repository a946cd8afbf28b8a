/*
 * Copies record A1 of the 176-byte table into record A0 by calling func_80013A44 with the
 * destination, the source and 176. It then clears destination + 116 and calls func_80041E94 with
 * the destination, an entry address and that entry's index. Finally it copies source + 132 into
 * destination + 132 and ORs 4 into destination + 60.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
#pragma warning disable CS1591
namespace Recompiled;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80027710(CpuContext c, IMemory m) {
    var _S = (PSMemory)m;
    c.SP = c.SP - 40;
    _S.WriteU32((c.SP + 20), c.S1);
    c.S1 = c.A1 << 1;
    c.S1 = c.S1 + c.A1;
    c.S1 = c.S1 << 2;
    c.S1 = c.S1 - c.A1;
    c.S1 = c.S1 << 4;
    _S.WriteU32((c.SP + 32), c.RA);
    _S.WriteU32((c.SP + 28), c.S3);
    _S.WriteU32((c.SP + 24), c.S2);
    _S.WriteU32((c.SP + 16), c.S0);
    c.At = 2148270080;
    c.At = c.At + c.S1;
    c.S2 = _S.ReadU32(c.At - 27136);
    c.S0 = c.A0 << 1;
    c.S0 = c.S0 + c.A0;
    c.S0 = c.S0 << 2;
    c.S0 = c.S0 - c.A0;
    c.S0 = c.S0 << 4;
    c.A1 = 2148270080;
    c.A1 = c.A1 - 27264;
    c.S3 = c.S0 + c.A1;
    c.A0 = c.S3;
    c.A1 = c.S1 + c.A1;
    c.A2 = 176;
    c.S2 = c.S2 + 2;
    c.RA = 0x8002777C;
    func_80013A44(c, m);
    c.A0 = c.S3;
    c.A1 = c.S2 << 3;
    c.A1 = c.A1 + c.S2;
    c.A1 = c.A1 << 3;
    c.A1 = c.A1 - c.S2;
    // The entry index is the source's + 128 word plus 2, scaled by 568 through ((8n + n)·8 − n)·8.
    // If + 128 holds 8, the index is 10 and the entry lies at 2148204544 + 1396 + 5680.
    c.A1 = c.A1 << 3;
    c.V0 = 2148204544;
    c.V0 = c.V0 + 1396;
    c.A1 = c.A1 + c.V0;
    c.At = 2148270080;
    c.At = c.At + c.S0;
    _S.WriteU32(c.At - 27148, 0);
    c.A2 = c.S2;
    c.RA = 0x800277B4;
    func_80041E94(c, m);
    c.At = 2148270080;
    c.At = c.At + c.S1;
    c.V0 = _S.ReadU32(c.At - 27132);
    c.At = 2148270080;
    c.At = c.At + c.S0;
    _S.WriteU32(c.At - 27132, c.V0);
    c.V1 = _S.ReadU32(c.S3 + 60);
    c.V0 = c.S3;
    c.V1 = c.V1 | 4;
    _S.WriteU32((c.V0 + 60), c.V1);
    c.RA = _S.ReadU32(c.SP + 32);
    c.S3 = _S.ReadU32(c.SP + 28);
    c.S2 = _S.ReadU32(c.SP + 24);
    c.S1 = _S.ReadU32(c.SP + 20);
    c.S0 = _S.ReadU32(c.SP + 16);
    c.SP = c.SP + 40;
}

}
