using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled;
using static CourierCrisis.Patches;
public static partial class Courier_Crisis_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066E74(CpuContext c, IMemory m) {
        if (!PreHook.Run(MusicSelectPre, c, m)) { return; }
        func_80066E74_Impl(c, m);
        MusicSelectPost(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066E74_Impl(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        mem.WriteU32(c.SP + 20u, c.RA);
        c.S0 = c.A0;
        c.RA = 0x80066E88u;
        func_80066ED8(c, m); // call function
        c.V0 = mem.ReadU32(c.GP + 0x1BCu); // Load word
        if (c.V0 != 0u) {
            c.V0 = 0xFFu; // Value: 255
        } else {
            c.V0 = 0xFFu; // Value: 255
            c.V0 = 0xA8u; // Value: 168
            mem.WriteU16(c.S0 + 0x368u, (ushort)c.V0); // Store halfword, Address: 0x00000368
            c.V0 = 0x72u; // Value: 114
            mem.WriteU16(c.S0 + 0x36Au, (ushort)c.V0); // Store halfword, Address: 0x0000036A
            c.V0 = 0xFFu; // Value: 255
        }
        mem.WriteU16(c.S0 + 0x36Cu, (ushort)c.V0); // Store halfword, Address: 0x0000036C
        mem.WriteU16(c.S0 + 0x36Eu, (ushort)c.V0); // Store halfword, Address: 0x0000036E
        mem.WriteU32(c.S0 + 0x370u, 0u); // Store word, Address: 0x00000370
        mem.WriteU32(c.S0 + 0x374u, 0u); // Store word, Address: 0x00000374
        mem.WriteU32(c.S0 + 0x378u, 0u); // Store word, Address: 0x00000378
        mem.WriteU32(c.GP + 0x1BCu, 0u); // Store word
        c.RA = mem.ReadU32(c.SP + 0x14u); // Load word, Address: 0x00000014
        c.S0 = mem.ReadU32(c.SP + 0x10u); // Load word, Address: 0x00000010
        c.SP = c.SP + 24u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066ED8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1);
        mem.WriteU16(c.S0 + 0x8u, (ushort)0x0u); // Store halfword, Address: 0x00000008
        mem.WriteU16(c.S0 + 0xAu, (ushort)0x0u); // Store halfword, Address: 0x0000000A
        mem.WriteU32(c.S0 + 0x10u, 0u); // Store word, Address: 0x00000010
        c.RA = 0x80066F00u;
        func_8006C008(c, m); // call function
        c.V1 = 0x1u; // Value: 1
        if (c.V0 != c.V1) {
            c.V0 = 0x1u; // Value: 1
            mem.WriteU8(c.S0 + 0x14u, (byte)c.V0); // Store byte, Address: 0x00000014
            mem.WriteU32(c.S0 + 0x18u, 0u); // Store word, Address: 0x00000018
        } else {
            c.V0 = 0x1u; // Value: 1
            c.V0 = 0xBu; // Value: 11
            mem.WriteU8(c.S0 + 0x14u, (byte)c.V0); // Store byte, Address: 0x00000014
            c.V0 = 0x4E20u; // Value: 20000
            mem.WriteU32(c.S0 + 0x18u, c.V0); // Store word, Address: 0x00000018
        }
        c.S2 = 0x0u; // Value: 0
        c.S1 = 0x0u; // Value: 0
        while (true) {
            Interrupts.Poll(c, m);
            c.RA = 0x80066F38u;
            func_8006C094(c, m); // call function
            c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 0x0u; // Value: 0
                break;
            }
            c.A0 = 0x0u; // Value: 0
            c.V1 = c.S1;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = c.S0 + c.V1;
                c.A0 = c.A0 + 1u;
                mem.WriteU32(c.V0 + 0x20u, 0u); // Store word, Address: 0x00000020
                mem.WriteU32(c.V0 + 0x24u, 0u); // Store word, Address: 0x00000024
                c.V0 = (uint)(c.A0 < 5u ? 1 : 0);
                if (c.V0 == 0u) { break; }
                c.V1 = c.V1 + 8u;
            }
            c.V1 = c.V1 + 8u;
            c.S1 = c.S1 + 40u;
            c.S2 = c.S2 + 1u;
        }
        c.A0 = c.S0;
        c.RA = 0x80066F78u;
        func_8006C3B4(c, m);
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066F94(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 40u;
        mem.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 0x0u; // Value: 0
        mem.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 0x1u; // Value: 1
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 0x0u; // Value: 0
        c.V0 = 0xEu; // Value: 14
        mem.WriteU32(c.SP + 32u, c.RA);
        mem.WriteU16(c.S2 + 0xAu, (ushort)0x0u); // Store halfword, Address: 0x0000000A
        mem.WriteU16(c.S2 + 0x8u, (ushort)c.V0); // Store halfword, Address: 0x00000008
        while (true) {
            Interrupts.Poll(c, m);
            c.RA = 0x80066FD0u;
            func_8006C094(c, m); // call function
            c.V0 = (uint)(c.S1 < c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 0x0u; // Value: 0
                break;
            }
            c.A0 = 0x0u; // Value: 0
            c.V1 = c.S0;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = c.S2 + c.V1;
                c.A0 = c.A0 + 1u;
                mem.WriteU32(c.V0 + 0x20u, c.S3); // Store word, Address: 0x00000020
                mem.WriteU32(c.V0 + 0x24u, 0u); // Store word, Address: 0x00000024
                c.V0 = (uint)(c.A0 < 5u ? 1 : 0);
                if (c.V0 == 0u) { break; }
                c.V1 = c.V1 + 8u;
            }
            c.V1 = c.V1 + 8u;
            c.S0 = c.S0 + 40u;
            c.S1 = c.S1 + 1u;
        }
        c.A0 = c.S2;
        c.RA = 0x80067010u;
        func_8006C3B4(c, m); // call function
        c.RA = mem.ReadU32(c.SP + 32u);
        c.S3 = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80067030(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 0x1D8u); // Load word
        c.SP = c.SP - 56u;
        c.T1 = c.A1;
        c.T0 = c.A2;
        mem.WriteU32(c.SP + 52u, c.RA);
        mem.WriteU32(c.SP + 48u, c.S0);
        c.A2 = 0x80010000u; // Value: 0x80010000
        c.A2 = c.A2 + 0x62Cu; // Value: 0x8001062C
        c.V1 = mem.ReadWordLeft(c.V1, c.A2 + 0x3u); // Load word left, Address: 0x8001062F
        c.V1 = mem.ReadWordRight(c.V1, c.A2 + 0x0u); // Load word right, Address: 0x8001062C
        c.A0 = mem.ReadWordLeft(c.A0, c.A2 + 0x7u); // Load word left, Address: 0x80010633
        c.A0 = mem.ReadWordRight(c.A0, c.A2 + 0x4u); // Load word right, Address: 0x80010630
        c.A1 = mem.ReadWordLeft(c.A1, c.A2 + 0xBu); // Load word left, Address: 0x80010637
        c.A1 = mem.ReadWordRight(c.A1, c.A2 + 0x8u); // Load word right, Address: 0x80010634
        mem.WriteWordLeft(c.SP + 0x1Bu, c.V1); // Store word left, Address: 0x0000001B
        mem.WriteWordRight(c.SP + 0x18u, c.V1); // Store word right, Address: 0x00000018
        mem.WriteWordLeft(c.SP + 0x1Fu, c.A0); // Store word left, Address: 0x0000001F
        mem.WriteWordRight(c.SP + 0x1Cu, c.A0); // Store word right, Address: 0x0000001C
        mem.WriteWordLeft(c.SP + 0x23u, c.A1); // Store word left, Address: 0x00000023
        mem.WriteWordRight(c.SP + 0x20u, c.A1); // Store word right, Address: 0x00000020
        c.V1 = mem.ReadWordLeft(c.V1, c.A2 + 0xFu); // Load word left, Address: 0x8001063F
        c.V1 = mem.ReadWordRight(c.V1, c.A2 + 0xCu); // Load word right, Address: 0x8001063C
        c.A0 = mem.ReadWordLeft(c.A0, c.A2 + 0x13u); // Load word left, Address: 0x80010643
        c.A0 = mem.ReadWordRight(c.A0, c.A2 + 0x10u); // Load word right, Address: 0x80010640
        mem.WriteWordLeft(c.SP + 0x27u, c.V1); // Store word left, Address: 0x00000027
        mem.WriteWordRight(c.SP + 0x24u, c.V1); // Store word right, Address: 0x00000024
        mem.WriteWordLeft(c.SP + 0x2Bu, c.A0); // Store word left, Address: 0x0000002B
        mem.WriteWordRight(c.SP + 0x28u, c.A0); // Store word right, Address: 0x00000028
        bool unchanged = false;
        if (c.A3 != c.V0) {
            c.S0 = c.SP + 24u;
        } else {
            c.S0 = c.SP + 24u;
            c.V0 = mem.ReadU32(c.GP + 0x1DCu); // Load word
            unchanged = c.T0 == c.V0;
        }
        if (!unchanged) {
            c.V1 = c.T0 << 3;
            c.V1 = c.V1 + c.T1;
            c.A2 = mem.ReadU32(c.V1 + 0x4u); // Load word, Address: 0x00000004
            c.V1 = mem.ReadU32(c.V1 + 0x8u); // Load word, Address: 0x00000008
            c.A0 = c.A3;
            c.A3 = 0xFF0000u; // Value: 16711680
            mem.WriteU32(c.GP + 0x1D8u, c.A0); // Store word
            mem.WriteU32(c.GP + 0x1DCu, c.T0); // Store word
            c.A1 = c.A2 >> 24;
            c.V0 = c.A2 >> 8;
            c.V0 = c.V0 & 0xFF00u;
            c.A1 = c.A1 | c.V0;
            c.V0 = c.A2 << 8;
            c.V0 = c.V0 & c.A3;
            c.A1 = c.A1 | c.V0;
            c.A2 = c.A2 << 24;
            c.A1 = c.A1 | c.A2;
            c.A2 = c.V1 >> 24;
            c.V0 = c.V1 >> 8;
            c.V0 = c.V0 & 0xFF00u;
            c.A2 = c.A2 | c.V0;
            c.V0 = c.V1 << 8;
            c.V0 = c.V0 & c.A3;
            c.A2 = c.A2 | c.V0;
            c.V1 = c.V1 << 24;
            c.A2 = c.A2 | c.V1;
            c.A3 = 0x80120000u; // Value: 0x80120000
            c.A3 = mem.ReadU32(c.A3 + 0x1558u); // Load word, Address: 0x80121558
            c.A2 = c.A2 + 0x7FFu; // Value: 2047
            c.V0 = 0xFFFFF800u;
            c.A2 = c.A2 & c.V0;
            c.RA = 0x80067138u; // Value: 0x80067138
            func_8005C130(c, m); // call function
            c.A0 = 0x80120000u; // Value: 0x80120000
            c.A0 = mem.ReadU32(c.A0 + 0x1558u); // Load word, Address: 0x80121558
            c.RA = 0x80067148u; // Value: 0x80067148
            func_8006DE94(c, m); // call function
            c.A0 = c.S0;
            c.RA = 0x80067150u; // Value: 0x80067150
            PutDispEnv_game(c, m); // call function
            c.At = 0x80120000u; // Value: 0x80120000
            mem.WriteU32(c.At + 0x17E8u, 0u); // Store word, Address: 0x801217E8
            c.A0 = 0x1u; // Value: 1
            c.RA = 0x80067160u; // Value: 0x80067160
            SetDispMask_game(c, m); // call function
            c.A0 = c.SP + 16u;
            c.A1 = 0x200u; // Value: 512
            c.A2 = 0xE0u; // Value: 224
            c.V0 = 0x140u; // Value: 320
            mem.WriteU16(c.SP + 0x14u, (ushort)c.V0); // Store halfword, Address: 0x00000014
            c.V0 = 0x100u; // Value: 256
            mem.WriteU16(c.SP + 0x10u, (ushort)0x0u); // Store halfword, Address: 0x00000010
            mem.WriteU16(c.SP + 0x12u, (ushort)0x0u); // Store halfword, Address: 0x00000012
            mem.WriteU16(c.SP + 0x16u, (ushort)c.V0); // Store halfword, Address: 0x00000016
            c.RA = 0x80067188u; // Value: 0x80067188
            MoveImage_game(c, m); // call function
        }
        c.RA = mem.ReadU32(c.SP + 0x34u);
        c.S0 = mem.ReadU32(c.SP + 0x30u);
        c.SP = c.SP + 56u;
    }
}
