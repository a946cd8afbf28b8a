/*
 * Compares the object in A0 with a global point along one axis chosen by the object's byte +36,
 * and leaves 1 or 0 in V0. Each 32-bit value is rounded by adding 0x8000 and shifting right 16
 * arithmetically.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;
using CourierCrisis.Shared;

public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040F38(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148270080;
        c.V0 = a.ReadU32(c.V0 - 1932);
        c.A2 = 32768;
        c.V1 = 2148270080;
        c.V1 = a.ReadU32(c.V1 - 1924);
        c.A1 = a.ReadU32(c.A0 + 64);
        c.V0 = c.V0 + c.A2;
        // For example, 0x00034000 rounds to 3 and 0x00038000 rounds to 4.
        c.A3 = (uint)((int)c.V0 >> (int)(16 & 0x1F));
        c.V1 = c.V1 + c.A2;
        c.V1 = (uint)((int)c.V1 >> (int)(16 & 0x1F));
        c.V0 = a.ReadU32(c.A0 + 72);
        c.A1 = c.A1 + c.A2;
        c.A0 = a.ReadU8(c.A0 + 36);
        c.A1 = (uint)((int)c.A1 >> (int)(16 & 0x1F));
        c.V0 = c.V0 + c.A2;
        // Byte 0 tests object +72 >= the global at -1924; 1 tests object +64 >= the global at
        // -1932; 2 and 3 test the reverse; other values give 0. Equal values give 1 in every case.
        if (c.A0 != 0) {
            c.A2 = (uint)((int)c.V0 >> (int)(16 & 0x1F));
        } else {
            c.A2 = (uint)((int)c.V0 >> (int)(16 & 0x1F));
            c.V0 = (uint)(((int)c.A2 < (int)c.V1) ? 1 : 0);
            c.V0 = c.V0 ^ 1;
            return;
        }
        c.V0 = 1;
        if (c.A0 != c.V0) {
            c.V0 = (uint)(((int)c.A1 < (int)c.A3) ? 1 : 0);
        } else {
            c.V0 = (uint)(((int)c.A1 < (int)c.A3) ? 1 : 0);
            c.V0 = c.V0 ^ 1;
            return;
        }
        c.V0 = 2;
        if (c.A0 != c.V0) {
            c.V0 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
        } else {
            c.V0 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
            c.V0 = c.V0 ^ 1;
            return;
        }
        c.V0 = 3;
        if (c.A0 != c.V0) {
            c.V0 = (uint)(((int)c.A3 < (int)c.A1) ? 1 : 0);
        } else {
            c.V0 = (uint)(((int)c.A3 < (int)c.A1) ? 1 : 0);
            c.V0 = c.V0 ^ 1;
            return;
        }
        c.V0 = 0;
    }
}
