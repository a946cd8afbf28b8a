using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        // game.c.o.elf:.text addr=0x80065DAC size=0x37C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80065DAC(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // 80065DAC: ADDIU SP, SP, -0x80
            c.SP -= 0x80u;
            // 80065DB0: SW S0, disp=120 addr=80000098
            a.WriteU32(c.SP + 120u, c.S0);
            // 80065DB4: SW RA, disp=124 addr=8000009c
            a.WriteU32(c.SP + 124u, c.RA);
            // 80065DB8: ADDU S0, A0, ZERO
            c.S0 = c.A0;
            // 80065DBC: JAL 0x800631DC
            c.RA = 0x80065DC0u;
            func_800631DC(c, m);
            // 80065DC4: LUI A1, 0x800F
            c.A1 = 0x800F0000u;
            // 80065DC8: ADDIU A1, A1, -0x4674
            c.A1 = unchecked(c.A1 + 0xFFFFB98Cu);
            // 80065DCC: LW V0, 0(A1)
            c.V0 = a.ReadU32(c.A1 + 0u);
            // 80065DD0: LW V1, 4(A1)
            c.V1 = a.ReadU32(c.A1 + 4u);
            // 80065DD4: LW A0, 8(A1)
            c.A0 = a.ReadU32(c.A1 + 8u);
            // 80065DD8: SW V0, disp=88 addr=800000e0
            a.WriteU32(c.SP + 88u, c.V0);
            // 80065DDC: SW V1, disp=92 addr=800000e4
            a.WriteU32(c.SP + 92u, c.V1);
            // 80065DE0: SW A0, disp=96 addr=800000e8
            a.WriteU32(c.SP + 96u, c.A0);
            // 80065DE4: LW V0, 12(A1)
            c.V0 = a.ReadU32(c.A1 + 12u);
            // 80065DE8: LW V1, 16(A1)
            c.V1 = a.ReadU32(c.A1 + 16u);
            // 80065DEC: LW A0, 20(A1)
            c.A0 = a.ReadU32(c.A1 + 20u);
            // 80065DF0: SW V0, disp=100 addr=800000ec
            a.WriteU32(c.SP + 100u, c.V0);
            // 80065DF4: SW V1, disp=104 addr=800000f0
            a.WriteU32(c.SP + 104u, c.V1);
            // 80065DF8: SW A0, disp=108 addr=800000f4
            a.WriteU32(c.SP + 108u, c.A0);
            // 80065DFC: LW V0, 24(A1)
            c.V0 = a.ReadU32(c.A1 + 24u);
            // 80065E00: LW V1, 28(A1)
            c.V1 = a.ReadU32(c.A1 + 28u);
            // 80065E04: SW V0, disp=112 addr=800000f8
            a.WriteU32(c.SP + 112u, c.V0);
            // 80065E08: SW V1, disp=116 addr=800000fc
            a.WriteU32(c.SP + 116u, c.V1);
            // 80065E0C: ADDIU A0, ZERO, 0x4
            c.A0 = unchecked(0u + 0x00000004u);
            // 80065E10: ADDIU V0, ZERO, 0x4
            c.V0 = unchecked(0u + 0x00000004u);
            // 80065E14: SW V0, disp=16 addr=80000080
            a.WriteU32(c.SP + 16u, c.V0);
            // 80065E18: JAL 0x800653C0
            c.RA = 0x80065E18u;
            func_800653C0(c, m);
            // 80065E20: SW V0, disp=44 addr=800000ac
            a.WriteU32(c.SP + 44u, c.V0);
            // 80065E24: SW V0, disp=24 addr=80000098
            a.WriteU32(c.SP + 24u, c.V0);
            // 80065E28: SW V0, disp=28 addr=8000009c
            a.WriteU32(c.SP + 28u, c.V0);
            // 80065E2C: ADDIU V0, ZERO, -0x7E00
            c.V0 = 0xFFFF8200u;
            // 80065E30: SW ZERO, disp=20 addr=80000094
            a.WriteU32(c.SP + 20u, 0u);
            // 80065E34: SH V0, disp=40 addr=800000a8
            a.WriteU16(c.SP + 40u, (ushort)c.V0);
            // 80065E38: LW A0, 0(S0)
            c.A0 = a.ReadU32(c.S0 + 0u);
            // 80065E3C: LW V1, disp=16 addr=80000080
            c.V1 = a.ReadU32(c.SP + 16u);
            // 80065E40: ADDIU V0, ZERO, 0x1
            c.V0 = unchecked(0u + 0x00000001u);
            // 80065E44: SW ZERO, disp=52 addr=800000b4
            a.WriteU32(c.SP + 52u, 0u);
            // 80065E48: SW V0, disp=56 addr=800000b8
            a.WriteU32(c.SP + 56u, c.V0);
            // 80065E4C: SW ZERO, disp=60 addr=800000bc
            a.WriteU32(c.SP + 60u, 0u);
            // 80065E50: SW ZERO, disp=64 addr=800000c0
            a.WriteU32(c.SP + 64u, 0u);
            // 80065E54: SW ZERO, disp=68 addr=800000c4
            a.WriteU32(c.SP + 68u, 0u);
            // 80065E58: SW ZERO, disp=36 addr=800000a4
            a.WriteU32(c.SP + 36u, 0u);
            // 80065E5C: SW ZERO, disp=72 addr=800000c8
            a.WriteU32(c.SP + 72u, 0u);
            // 80065E60: SW V0, disp=76 addr=800000cc
            a.WriteU32(c.SP + 76u, c.V0);
            // 80065E64: SW ZERO, disp=80 addr=800000d0
            a.WriteU32(c.SP + 80u, 0u);
            // 80065E68: SW ZERO, disp=452(GP)
            a.WriteU32(c.GP + 452u, 0u);
            // 80065E6C: SLL V0, V1, 3
            c.V0 = c.V1 << 3;
            // 80065E70: ADDU V0, V0, V1
            c.V0 = unchecked(c.V0 + c.V1);
            // 80065E74: SLL V0, V0, 3
            c.V0 = c.V0 << 3;
            // 80065E78: SUBU V0, V0, V1
            c.V0 = unchecked(c.V0 - c.V1);
            // 80065E7C: SLL V0, V0, 3
            c.V0 = c.V0 << 3;
            // 80065E80: ADDU V0, S0, V0
            c.V0 = unchecked(c.S0 + c.V0);
            // 80065E84: ADDIU V1, ZERO, 0x1
            c.V1 = unchecked(0u + 0x00000001u);
            // 80065E88: SW A0, disp=48 addr=800000b0
            a.WriteU32(c.SP + 48u, c.A0);
            // 80065E8C: SH V1, disp=92 addr=8000005c
            a.WriteU16(c.V0 + 92u, (ushort)c.V1);
            // 80065E90: JAL 0x8006BC4C
            c.RA = 0x80065E8Cu;
            func_8006BC4C(c, m);
            // 80065E98: ADDU A0, S0, ZERO
            c.A0 = c.S0;
            // 80065E9C: ADDU A1, ZERO, ZERO
            c.A1 = 0u;
            // 80065EA0: SH V0, disp=12 addr=8000000c
            a.WriteU16(c.S0 + 12u, (ushort)c.V0);
            // 80065EA4: JAL 0x80068804
            c.RA = 0x80065E9Cu;
            func_80068804(c, m);
            // 80065EA8: ADDU A0, ZERO, ZERO
            c.A0 = 0u;
            // 80065EAC: ADDU V1, S0, ZERO
            c.V1 = c.S0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.V1 + 84u);
                // 80065EB8: ADDIU A0, A0, 0x1
                c.A0 = unchecked(c.A0 + 0x00000001u);
                c.V0 = c.V0 | 0x4000u;
                // 80065EB4: SH V0, disp=84 addr=80000054
                a.WriteU16(c.V1 + 84u, (ushort)c.V0);
                // 80065EBC: SLTIU V0, A0, 0x5
                c.V0 = c.A0 < 0x5u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = unchecked(c.V1 + 0x00000238u);
            }
            // 80065EC8: ADDIU V1, V1, 0x238
            c.V1 = unchecked(c.V1 + 0x00000238u);
            // 80065ECC: LW V1, disp=16 addr=80000080
            c.V1 = a.ReadU32(c.SP + 16u);
            // 80065ED0: ADDU A0, S0, ZERO
            c.A0 = c.S0;
            // 80065ED4: SLL V0, V1, 3
            c.V0 = c.V1 << 3;
            // 80065ED8: ADDU V0, V0, V1
            c.V0 = unchecked(c.V0 + c.V1);
            // 80065EDC: SLL V0, V0, 3
            c.V0 = c.V0 << 3;
            // 80065EE0: SUBU V0, V0, V1
            c.V0 = unchecked(c.V0 - c.V1);
            // 80065EE4: SLL V0, V0, 3
            c.V0 = c.V0 << 3;
            // 80065EE8: ADDU V0, A0, V0
            c.V0 = unchecked(c.A0 + c.V0);
            // 80065EEC: SH ZERO, disp=84 addr=80000054
            a.WriteU16(c.V0 + 84u, (ushort)(0u));
            // 80065EF0: LUI V0, 0x26
            c.V0 = 0x00260000u;
            // 80065EF4: SW V0, disp=2872 addr=80000b78
            a.WriteU32(c.A0 + 2872u, c.V0);
            // 80065EF8: LUI V0, 0xFFD1
            c.V0 = 0xFFD10000u;
            // 80065EFC: SW V0, disp=2876 addr=80000b7c
            a.WriteU32(c.A0 + 2876u, c.V0);
            // 80065F00: LUI V0, 0x9E
            c.V0 = 0x009E0000u;
            // 80065F04: SW V0, disp=2880 addr=80000b80
            a.WriteU32(c.A0 + 2880u, c.V0);
            // 80065F08: ADDIU V0, SP, 0x10
            c.V0 = c.SP + 0x10u;
            // 80065F0C: SW V0, disp=3992 addr=80000f98
            a.WriteU32(c.A0 + 3992u, c.V0);
            // 80065F10: LUI V0, 0x8006
            c.V0 = 0x80060000u;
            // 80065F14: ADDIU V0, V0, 0x719C
            c.V0 = unchecked(c.V0 + 0x719Cu);
            // 80065F18: SW V0, disp=3996 addr=80000f9c
            a.WriteU32(c.A0 + 3996u, c.V0);
            // 80065F1C: LUI V0, 0x8006
            c.V0 = 0x80060000u;
            // 80065F20: ADDIU V0, V0, 0x7E7C
            c.V0 = unchecked(c.V0 + 0x7E7Cu);
            // 80065F24: SW V0, disp=4000 addr=80000fa0
            a.WriteU32(c.A0 + 4000u, c.V0);
            // 80065F28: LUI V0, 0x8007
            c.V0 = 0x80070000u;
            // 80065F2C: ADDIU V0, V0, -0x5890
            c.V0 = unchecked(c.V0 + 0xFFFFA770u);
            // 80065F30: SW V0, disp=4004 addr=80000fa4
            a.WriteU32(c.A0 + 4004u, c.V0);
            // 80065F34: SW ZERO, disp=4008 addr=80000fa8
            a.WriteU32(c.A0 + 4008u, 0u);
            // 80065F38: JAL 0x80066364
            c.RA = 0x80065F30u;
            func_80066364(c, m);
            // 80065F40: LUI A0, 0x800F
            c.A0 = 0x800F0000u;
            // 80065F44: ADDIU A0, A0, -0x4674
            c.A0 = unchecked(c.A0 + 0xFFFFB98Cu);
            // 80065F48: LW V0, disp=88 addr=800000e0
            c.V0 = a.ReadU32(c.SP + 88u);
            // 80065F4C: LW V1, disp=92 addr=800000e4
            c.V1 = a.ReadU32(c.SP + 92u);
            // 80065F50: LW A1, disp=96 addr=800000e8
            c.A1 = a.ReadU32(c.SP + 96u);
            // 80065F54: LW A2, disp=100 addr=800000ec
            c.A2 = a.ReadU32(c.SP + 100u);
            // 80065F58: SW V0, 0(A0)
            a.WriteU32(c.A0 + 0u, c.V0);
            // 80065F5C: SW V1, 4(A0)
            a.WriteU32(c.A0 + 4u, c.V1);
            // 80065F60: SW A1, 8(A0)
            a.WriteU32(c.A0 + 8u, c.A1);
            // 80065F64: SW A2, 12(A0)
            a.WriteU32(c.A0 + 12u, c.A2);
            // 80065F68: LW V0, disp=104 addr=800000f0
            c.V0 = a.ReadU32(c.SP + 104u);
            // 80065F6C: LW V1, disp=108 addr=800000f4
            c.V1 = a.ReadU32(c.SP + 108u);
            // 80065F70: LW A1, disp=112 addr=800000f8
            c.A1 = a.ReadU32(c.SP + 112u);
            // 80065F74: LW A2, disp=116 addr=800000fc
            c.A2 = a.ReadU32(c.SP + 116u);
            // 80065F78: SW V0, 16(A0)
            a.WriteU32(c.A0 + 16u, c.V0);
            // 80065F7C: SW V1, 20(A0)
            a.WriteU32(c.A0 + 20u, c.V1);
            // 80065F80: SW A1, 24(A0)
            a.WriteU32(c.A0 + 24u, c.A1);
            // 80065F84: SW A2, 28(A0)
            a.WriteU32(c.A0 + 28u, c.A2);
            // 80065F88: JAL 0x8005BFDC
            c.RA = 0x80065F80u;
            func_8005BFDC(c, m);
            // 80065F8C: LW RA, disp=124 addr=8000009c
            c.RA = a.ReadU32(c.SP + 124u);
            // 80065F90: LW S0, disp=120 addr=80000098
            c.S0 = a.ReadU32(c.SP + 120u);
            // 80065F94: ADDIU SP, SP, 0x80
            c.SP = unchecked(c.SP + 0x80u);
            return;
        }

        // game.c.o.elf:.text addr=0x80065F94 size=0x278
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80065F94(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // 80065F94: ADDIU SP, SP, -0x88
            c.SP -= 0x88u;
            // 80065F98: SW S0, disp=120 addr=80000098
            a.WriteU32(c.SP + 120u, c.S0);
            // 80065F9C: ADDU S0, A0, ZERO
            c.S0 = c.A0;
            // 80065FA0: SW RA, disp=128 addr=800000a0
            a.WriteU32(c.SP + 128u, c.RA);
            // 80065FA4: SW S1, disp=124 addr=8000009c
            a.WriteU32(c.SP + 124u, c.S1);
            // 80065FA8: LUI A1, 0x800F
            c.A1 = 0x800F0000u;
            // 80065FAC: ADDIU A1, A1, -0x4674
            c.A1 = unchecked(c.A1 + 0xFFFFB98Cu);
            // 80065FB0: LW V0, 0(A1)
            c.V0 = a.ReadU32(c.A1 + 0u);
            // 80065FB4: LW V1, 4(A1)
            c.V1 = a.ReadU32(c.A1 + 4u);
            // 80065FB8: LW A0, 8(A1)
            c.A0 = a.ReadU32(c.A1 + 8u);
            // 80065FBC: SW V0, disp=88 addr=800000e0
            a.WriteU32(c.SP + 88u, c.V0);
            // 80065FC0: SW V1, disp=92 addr=800000e4
            a.WriteU32(c.SP + 92u, c.V1);
            // 80065FC4: SW A0, disp=96 addr=800000e8
            a.WriteU32(c.SP + 96u, c.A0);
            // 80065FC8: LW V0, 12(A1)
            c.V0 = a.ReadU32(c.A1 + 12u);
            // 80065FCC: LW V1, 16(A1)
            c.V1 = a.ReadU32(c.A1 + 16u);
            // 80065FD0: LW A0, 20(A1)
            c.A0 = a.ReadU32(c.A1 + 20u);
            // 80065FD4: SW V0, disp=100 addr=800000ec
            a.WriteU32(c.SP + 100u, c.V0);
            // 80065FD8: SW V1, disp=104 addr=800000f0
            a.WriteU32(c.SP + 104u, c.V1);
            // 80065FDC: SW A0, disp=108 addr=800000f4
            a.WriteU32(c.SP + 108u, c.A0);
            // 80065FE0: LW V0, 24(A1)
            c.V0 = a.ReadU32(c.A1 + 24u);
            // 80065FE4: LW V1, 28(A1)
            c.V1 = a.ReadU32(c.A1 + 28u);
            // 80065FE8: SW V0, disp=112 addr=800000f8
            a.WriteU32(c.SP + 112u, c.V0);
            // 80065FEC: SW V1, disp=116 addr=800000fc
            a.WriteU32(c.SP + 116u, c.V1);
            // 80065FF0: SW ZERO, disp=452(GP)
            a.WriteU32(c.GP + 452u, 0u);
            // 80065FF4: JAL 0x8006BBF4
            c.RA = 0x80065FFCu;
            func_8006BBF4(c, m);
            // 80065FF8: ADDU A0, V0, ZERO
            c.A0 = c.V0;
            // 80065FFC: SW A0, disp=16 addr=80000080
            a.WriteU32(c.SP + 16u, c.A0);
            // 80066000: JAL 0x800653C0
            c.RA = 0x80066008u;
            func_800653C0(c, m);
            // 80066004: SW V0, disp=44 addr=800000ac
            a.WriteU32(c.SP + 44u, c.V0);
            // 80066008: SW V0, disp=24 addr=80000098
            a.WriteU32(c.SP + 24u, c.V0);
            // 8006600C: SW V0, disp=28 addr=8000009c
            a.WriteU32(c.SP + 28u, c.V0);
            // 80066010: ADDIU V0, ZERO, -0x7E00
            c.V0 = 0xFFFF8200u;
            // 80066014: SW ZERO, disp=20 addr=80000094
            a.WriteU32(c.SP + 20u, 0u);
            // 80066018: SH V0, disp=40 addr=800000a8
            a.WriteU16(c.SP + 40u, (ushort)c.V0);
            // 8006601C: LW V1, 0(S0)
            c.V1 = a.ReadU32(c.S0 + 0u);
            // 80066020: ADDIU V0, ZERO, 0x1
            c.V0 = unchecked(0u + 0x00000001u);
            // 80066024: ADDIU S1, SP, 0x10
            c.S1 = unchecked(c.SP + 0x10u);
            // 80066028: SW ZERO, disp=52 addr=800000b4
            a.WriteU32(c.SP + 52u, 0u);
            // 8006602C: SW V0, disp=56 addr=800000b8
            a.WriteU32(c.SP + 56u, c.V0);
            // 80066030: SW ZERO, disp=60 addr=800000bc
            a.WriteU32(c.SP + 60u, 0u);
            // 80066034: SW ZERO, disp=64 addr=800000c0
            a.WriteU32(c.SP + 64u, 0u);
            // 80066038: SW ZERO, disp=68 addr=800000c4
            a.WriteU32(c.SP + 68u, 0u);
            // 8006603C: SW ZERO, disp=36 addr=800000a4
            a.WriteU32(c.SP + 36u, 0u);
            // 80066040: SW ZERO, disp=72 addr=800000c8
            a.WriteU32(c.SP + 72u, 0u);
            // 80066044: SW V0, disp=76 addr=800000cc
            a.WriteU32(c.SP + 76u, c.V0);
            // 80066048: SW ZERO, disp=80 addr=800000d0
            a.WriteU32(c.SP + 80u, 0u);
            // 8006604C: SW V1, disp=48 addr=800000b0
            a.WriteU32(c.SP + 48u, c.V1);
            // 80066050: SW S1, disp=3992 addr=80000f98
            a.WriteU32(c.S0 + 3992u, c.S1);
            // 80066054: LW V1, disp=16 addr=80000080
            c.V1 = a.ReadU32(c.SP + 16u);
            // 80066058: SLL V0, V1, 3
            c.V0 = c.V1 << 3;
            // 8006605C: ADDU V0, V0, V1
            c.V0 = unchecked(c.V0 + c.V1);
            // 80066060: SLL V0, V0, 3
            c.V0 = c.V0 << 3;
            // 80066064: SUBU V0, V0, V1
            c.V0 = unchecked(c.V0 - c.V1);
            // 80066068: SLL V0, V0, 3
            c.V0 = c.V0 << 3;
            // 8006606C: ADDU V0, S0, V0
            c.V0 = unchecked(c.S0 + c.V0);
            // 80066070: ADDIU V1, ZERO, 0x1
            c.V1 = unchecked(0u + 0x00000001u);
            // 80066074: SH V1, disp=92 addr=8000005c
            a.WriteU16(c.V0 + 92u, (ushort)c.V1);
            // 80066078: JAL 0x8006BC4C
            c.RA = 0x80066084u;
            func_8006BC4C(c, m);
            // 8006607C: SH V0, disp=12 addr=8000000c
            a.WriteU16(c.S0 + 12u, (ushort)c.V0);
            // 80066080: JAL 0x8006C008
            c.RA = 0x8006608Cu;
            func_8006C008(c, m);
            // 80066084: ADDIU V1, ZERO, 0x3
            c.V1 = unchecked(0u + 0x00000003u);
            if (c.V0 != c.V1)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.At = 0x800B0000u;
                // SH ZERO, -0x2E5A(AT)
                a.WriteU16(c.At - 0x2E5Au, (ushort)(0u));
                a.WriteU16(c.S0 + 12u, (ushort)(0u));
            }
            // 80066098: ADDU A1, S1, ZERO
            c.A1 = c.S1;
            // 8006609C: ADDU A2, ZERO, ZERO
            c.A2 = 0u;
            // 800660A0: JAL 0x80068864
            c.RA = 0x800660B0u;
            func_80068864(c, m);
            // 800660A4: ADDU A0, ZERO, ZERO
            c.A0 = 0u;
            // 800660A8: ADDU V1, S0, ZERO
            c.V1 = c.S0;
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.V1 + 84u);
                // 800660B4: ADDIU A0, A0, 0x1
                c.A0 = unchecked(c.A0 + 0x00000001u);
                c.V0 = c.V0 | 0x4000u;
                // 800660B0: SH V0, disp=84 addr=80000054
                a.WriteU16(c.V1 + 84u, (ushort)c.V0);
                // 800660B8: SLTIU V0, A0, 0x5
                c.V0 = c.A0 < 0x5u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = unchecked(c.V1 + 0x00000238u);
            }
            // 800660C4: ADDIU V1, V1, 0x238
            c.V1 = unchecked(c.V1 + 0x00000238u);
            // 800660C8: LW V1, disp=16 addr=80000080
            c.V1 = a.ReadU32(c.SP + 16u);
            // 800660CC: ADDU A0, S0, ZERO
            c.A0 = c.S0;
            // 800660D0: SLL V0, V1, 3
            c.V0 = c.V1 << 3;
            // 800660D4: ADDU V0, V0, V1
            c.V0 = unchecked(c.V0 + c.V1);
            // 800660D8: SLL V0, V0, 3
            c.V0 = c.V0 << 3;
            // 800660DC: SUBU V0, V0, V1
            c.V0 = unchecked(c.V0 - c.V1);
            // 800660E0: SLL V0, V0, 3
            c.V0 = c.V0 << 3;
            // 800660E4: ADDU V0, A0, V0
            c.V0 = unchecked(c.A0 + c.V0);
            // 800660E8: SH ZERO, disp=84 addr=80000054
            a.WriteU16(c.V0 + 84u, (ushort)(0u));
            // 800660EC: LUI V0, 0x26
            c.V0 = 0x00260000u;
            // 800660F0: SW V0, disp=2872 addr=80000b78
            a.WriteU32(c.A0 + 2872u, c.V0);
            // 800660F4: LUI V0, 0xFFD1
            c.V0 = 0xFFD10000u;
            // 800660F8: SW V0, disp=2876 addr=80000b7c
            a.WriteU32(c.A0 + 2876u, c.V0);
            // 800660FC: LUI V0, 0x9E
            c.V0 = 0x009E0000u;
            // 80066100: SW V0, disp=2880 addr=80000b80
            a.WriteU32(c.A0 + 2880u, c.V0);
            // 80066104: ADDIU V0, SP, 0x10
            c.V0 = c.SP + 0x10u;
            // 80066108: SW V0, disp=3992 addr=80000f98
            a.WriteU32(c.A0 + 3992u, c.V0);
            // 8006610C: LUI V0, 0x8006
            c.V0 = 0x80060000u;
            // 80066110: ADDIU V0, V0, 0x719C
            c.V0 = unchecked(c.V0 + 0x719Cu);
            // 80066114: SW V0, disp=3996 addr=80000f9c
            a.WriteU32(c.A0 + 3996u, c.V0);
            // 80066118: LUI V0, 0x8006
            c.V0 = 0x80060000u;
            // 8006611C: ADDIU V0, V0, 0x7E7C
            c.V0 = unchecked(c.V0 + 0x7E7Cu);
            // 80066120: SW V0, disp=4000 addr=80000fa0
            a.WriteU32(c.A0 + 4000u, c.V0);
            // 80066124: LUI V0, 0x8007
            c.V0 = 0x80070000u;
            // 80066128: ADDIU V0, V0, -0x57C8
            c.V0 = unchecked(c.V0 + 0xFFFFA838u);
            // 8006612C: SW V0, disp=4004 addr=80000fa4
            a.WriteU32(c.A0 + 4004u, c.V0);
            // 80066130: SW ZERO, disp=4008 addr=80000fa8
            a.WriteU32(c.A0 + 4008u, 0u);
            // 80066134: JAL 0x80066364
            c.RA = 0x80066144u;
            func_80066364(c, m);
            // 80066138: LUI A0, 0x800F
            c.A0 = 0x800F0000u;
            // 8006613C: ADDIU A0, A0, -0x4674
            c.A0 = unchecked(c.A0 + 0xFFFFB98Cu);
            // 80066140: LW V0, disp=88 addr=800000e0
            c.V0 = a.ReadU32(c.SP + 88u);
            // 80066144: LW V1, disp=92 addr=800000e4
            c.V1 = a.ReadU32(c.SP + 92u);
            // 80066148: LW A1, disp=96 addr=800000e8
            c.A1 = a.ReadU32(c.SP + 96u);
            // 8006614C: LW A2, disp=100 addr=800000ec
            c.A2 = a.ReadU32(c.SP + 100u);
            // 80066150: SW V0, 0(A0)
            a.WriteU32(c.A0 + 0u, c.V0);
            // 80066154: SW V1, 4(A0)
            a.WriteU32(c.A0 + 4u, c.V1);
            // 80066158: SW A1, 8(A0)
            a.WriteU32(c.A0 + 8u, c.A1);
            // 8006615C: SW A2, 12(A0)
            a.WriteU32(c.A0 + 12u, c.A2);
            // 80066160: LW V0, disp=104 addr=800000f0
            c.V0 = a.ReadU32(c.SP + 104u);
            // 80066164: LW V1, disp=108 addr=800000f4
            c.V1 = a.ReadU32(c.SP + 108u);
            // 80066168: LW A1, disp=112 addr=800000f8
            c.A1 = a.ReadU32(c.SP + 112u);
            // 8006616C: LW A2, disp=116 addr=800000fc
            c.A2 = a.ReadU32(c.SP + 116u);
            // 80066170: SW V0, 16(A0)
            a.WriteU32(c.A0 + 16u, c.V0);
            // 80066174: SW V1, 20(A0)
            a.WriteU32(c.A0 + 20u, c.V1);
            // 80066178: SW A1, 24(A0)
            a.WriteU32(c.A0 + 24u, c.A1);
            // 8006617C: SW A2, 28(A0)
            a.WriteU32(c.A0 + 28u, c.A2);
            // 80066180: JAL 0x8005BFDC
            c.RA = 0x80066194u;
            func_8005BFDC(c, m);
            // 80066184: LW RA, disp=128 addr=800000a0
            c.RA = a.ReadU32(c.SP + 128u);
            // 80066188: LW S1, disp=124 addr=8000009c
            c.S1 = a.ReadU32(c.SP + 124u);
            // 8006618C: LW S0, disp=120 addr=80000098
            c.S0 = a.ReadU32(c.SP + 120u);
            // 80066190: ADDIU SP, SP, 0x88
            c.SP = unchecked(c.SP + 0x88u);
            return;
        }

        // game.c.o.elf:.text addr=0x800661AC size=0x1B8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800661AC(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // 800661AC: ADDIU SP, SP, -0x70
            c.SP -= 0x70u;
            // 800661B0: SW S0, disp=96 addr=80000060
            a.WriteU32(c.SP + 96u, c.S0);
            // 800661B4: ADDU S0, A0, ZERO
            c.S0 = c.A0;
            // 800661B8: SW S1, disp=100 addr=80000064
            a.WriteU32(c.SP + 100u, c.S1);
            // 800661BC: LUI S1, 0x800B
            c.S1 = 0x800B0000u;
            // 800661C0: ADDIU S1, S1, -0x2E50
            c.S1 = unchecked(c.S1 + 0xFFFFD1B0u);
            // 800661C4: SW RA, disp=108 addr=8000006c
            a.WriteU32(c.SP + 108u, c.RA);
            // 800661C8: SW S2, disp=104 addr=80000068
            a.WriteU32(c.SP + 104u, c.S2);
            // 800661CC: LBU A0, 0(S1)
            c.A0 = a.ReadU8(c.S1 + 0u);
            // 800661D0: ADDIU S2, ZERO, 0x1
            c.S2 = unchecked(0u + 0x00000001u);
            // 800661D4: JAL 0x8006C040
            c.RA = 0x800661D8u;
            func_8006C040(c, m);
            // 800661D8: ANDI A0, V0, 0xFF
            c.A0 = c.V0 & 0xFFu;
            // 800661DC: JAL 0x8006C020
            c.RA = 0x800661E0u;
            func_8006C020(c, m);
            // 800661E0: LW A1, disp=420(GP)
            c.A1 = a.ReadU32(c.GP + 420u);
            // 800661E4: ADDU A0, S0, ZERO
            c.A0 = c.S0;
            // 800661E8: ADDU A2, V0, ZERO
            c.A2 = c.V0;
            // 800661EC: ADDIU A3, ZERO, 0x54
            c.A3 = unchecked(0u + 0x00000054u);
            // 800661F0: SW S2, disp=16 addr=80000070
            a.WriteU32(c.SP + 16u, c.S2);
            // 800661F4: JAL 0x80067030
            c.RA = 0x800661F8u;
            func_80067030(c, m);
            // 800661F8: LBU A0, 0(S1)
            c.A0 = a.ReadU8(c.S1 + 0u);
            // 800661FC: JAL 0x8006C040
            c.RA = 0x80066204u;
            func_8006C040(c, m);
            // 80066200: LBU A0, 0(S1)
            c.A0 = a.ReadU8(c.S1 + 0u);
            // 80066204: ANDI V0, V0, 0xFF
            c.V0 = c.V0 & 0xFFu;
            // 80066208: SH V0, disp=60 addr=8000003c
            a.WriteU16(c.SP + 60u, (ushort)c.V0);
            // 8006620C: JAL 0x8006C040
            c.RA = 0x80066214u;
            func_8006C040(c, m);
            // 80066210: LUI S1, 0x800F
            c.S1 = 0x800F0000u;
            // 80066214: ADDIU S1, S1, -0x4674
            c.S1 = unchecked(c.S1 + 0xFFFFB98Cu);
            // 80066218: LW V1, 0(S1)
            c.V1 = a.ReadU32(c.S1 + 0u);
            // 8006621C: LUI A1, 0x800F
            c.A1 = 0x800F0000u;
            // 80066220: LW A1, -0x4670(A1)
            c.A1 = a.ReadU32(c.A1 - 0x4670u);
            // 80066224: ANDI V0, V0, 0xFF
            c.V0 = c.V0 & 0xFFu;
            // 80066228: SH V0, disp=64 addr=80000040
            a.WriteU16(c.SP + 64u, (ushort)c.V0);
            // 8006622C: LUI V0, 0xFFFF
            c.V0 = 0xFFFF0000u;
            // 80066230: SW ZERO, disp=68 addr=80000044
            a.WriteU32(c.SP + 68u, 0u);
            // 80066234: SW ZERO, disp=56 addr=80000038
            a.WriteU32(c.SP + 56u, 0u);
            // 80066238: SW ZERO, disp=72 addr=80000048
            a.WriteU32(c.SP + 72u, 0u);
            // 8006623C: SW ZERO, disp=76 addr=8000004c
            a.WriteU32(c.SP + 76u, 0u);
            // 80066240: SW S2, disp=80 addr=80000050
            a.WriteU32(c.SP + 80u, c.S2);
            // 80066244: ORI V0, V0, 0xFFFF
            c.V0 = c.V0 | 0xFFFFu;
            // 80066248: SW V0, disp=84 addr=80000054
            a.WriteU32(c.SP + 84u, c.V0);
            // 8006624C: SW ZERO, disp=92 addr=8000005c
            a.WriteU32(c.SP + 92u, 0u);
            // 80066250: LW V0, 0(S1)
            c.V0 = a.ReadU32(c.S1 + 0u);
            // 80066254: LW A0, 4(S1)
            c.A0 = a.ReadU32(c.S1 + 4u);
            // 80066258: LW A2, 8(S1)
            c.A2 = a.ReadU32(c.S1 + 8u);
            // 8006625C: LW A3, 12(S1)
            c.A3 = a.ReadU32(c.S1 + 12u);
            // 80066260: SW V0, disp=24 addr=80000028
            a.WriteU32(c.SP + 24u, c.V0);
            // 80066264: SW A0, disp=28 addr=8000002c
            a.WriteU32(c.SP + 28u, c.A0);
            // 80066268: SW A2, disp=32 addr=80000030
            a.WriteU32(c.SP + 32u, c.A2);
            // 8006626C: SW A3, disp=36 addr=80000034
            a.WriteU32(c.SP + 36u, c.A3);
            // 80066270: LW V0, 16(S1)
            c.V0 = a.ReadU32(c.S1 + 16u);
            // 80066274: LW A0, 20(S1)
            c.A0 = a.ReadU32(c.S1 + 20u);
            // 80066278: LW A2, 24(S1)
            c.A2 = a.ReadU32(c.S1 + 24u);
            // 8006627C: LW A3, 28(S1)
            c.A3 = a.ReadU32(c.S1 + 28u);
            // 80066280: SW V0, disp=40 addr=80000028
            a.WriteU32(c.SP + 40u, c.V0);
            // 80066284: SW A0, disp=44 addr=8000002c
            a.WriteU32(c.SP + 44u, c.A0);
            // 80066288: SW A2, disp=48 addr=80000030
            a.WriteU32(c.SP + 48u, c.A2);
            // 8006628C: SW A3, disp=52 addr=80000034
            a.WriteU32(c.SP + 52u, c.A3);
            c.At = 0x800F0000u;
            // 80066290: SW V1, -0x4668(AT)
            a.WriteU32(c.At - 0x4668u, c.V1);
            c.At = 0x800F0000u;
            // 80066294: SW A1, -0x4664(AT)
            a.WriteU32(c.At - 0x4664u, c.A1);
            c.A0 = c.S1;
            // 80066298: JAL 0x8005BFDC
            c.RA = 0x800662A8u;
            func_8005BFDC(c, m);
            // 8006629C: ADDU A0, S0, ZERO
            c.A0 = c.S0;
            // 800662A0: JAL 0x800689E8
            c.RA = 0x800662B0u;
            func_800689E8(c, m);
            // 800662A4: ADDU A0, S0, ZERO
            c.A0 = c.S0;
            // 800662A8: JAL 0x80068A34
            c.RA = 0x800662B8u;
            func_80068A34(c, m);
            // 800662AC: ADDU A0, S0, ZERO
            c.A0 = c.S0;
            // 800662B0: ADDIU V0, SP, 0x38
            c.V0 = unchecked(c.SP + 0x38u);
            // 800662B4: SW V0, disp=3992 addr=80000f98
            a.WriteU32(c.S0 + 3992u, c.V0);
            // 800662B8: LUI V0, 0x8007
            c.V0 = 0x80070000u;
            // 800662BC: ADDIU V0, V0, -0x7EE4
            c.V0 = unchecked(c.V0 + 0xFFFF811Cu);
            // 800662C0: SW V0, disp=3996 addr=80000f9c
            a.WriteU32(c.S0 + 3996u, c.V0);
            // 800662C4: LUI V0, 0x8007
            c.V0 = 0x80070000u;
            // 800662C8: ADDIU V0, V0, -0x5508
            c.V0 = unchecked(c.V0 + 0xFFFFAAF8u);
            // 800662CC: SW V0, disp=4004 addr=80000fa4
            a.WriteU32(c.S0 + 4004u, c.V0);
            // 800662D0: LUI V0, 0x8007
            c.V0 = 0x80070000u;
            // 800662D4: ADDIU V0, V0, -0x79E4
            c.V0 = unchecked(c.V0 + 0xFFFF861Cu);
            // 800662D8: SW V0, disp=4000 addr=80000fa0
            a.WriteU32(c.S0 + 4000u, c.V0);
            // 800662DC: SW ZERO, disp=4008 addr=80000fa8
            a.WriteU32(c.S0 + 4008u, 0u);
            // 800662E0: JAL 0x80066364
            c.RA = 0x800662F0u;
            func_80066364(c, m);
            // 800662E4: ADDU A0, S0, ZERO
            c.A0 = c.S0;
            // 800662E8: ADDIU A1, ZERO, 0x5
            c.A1 = unchecked(0u + 0x00000005u);
            // 800662EC: ADDIU A2, ZERO, 0x5
            c.A2 = unchecked(0u + 0x00000005u);
            // 800662F0: JAL 0x80068960
            c.RA = 0x80066300u;
            func_80068960(c, m);
            // 800662FC: LW V0, disp=24 addr=80000028
            c.V0 = a.ReadU32(c.SP + 24u);
            // 80066300: LW V1, disp=28 addr=8000002c
            c.V1 = a.ReadU32(c.SP + 28u);
            // LW A0, disp=32
            c.A0 = a.ReadU32(c.SP + 32u);
            // LW A1, disp=36
            c.A1 = a.ReadU32(c.SP + 36u);
            // SW V0, 0(S1)
            a.WriteU32(c.S1 + 0u, c.V0);
            // SW V1, 4(S1)
            a.WriteU32(c.S1 + 4u, c.V1);
            // SW A0, 8(S1)
            a.WriteU32(c.S1 + 8u, c.A0);
            // SW A1, 12(S1)
            a.WriteU32(c.S1 + 12u, c.A1);
            // 8006631C: LW V0, disp=40 addr=80000028
            c.V0 = a.ReadU32(c.SP + 40u);
            // 80066320: LW V1, disp=44 addr=8000002c
            c.V1 = a.ReadU32(c.SP + 44u);
            // LW A0, disp=48
            c.A0 = a.ReadU32(c.SP + 48u);
            // LW A1, disp=52
            c.A1 = a.ReadU32(c.SP + 52u);
            // SW V0, 16(S1)
            a.WriteU32(c.S1 + 16u, c.V0);
            // SW V1, 20(S1)
            a.WriteU32(c.S1 + 20u, c.V1);
            // SW A0, 24(S1)
            a.WriteU32(c.S1 + 24u, c.A0);
            // SW A1, 28(S1)
            a.WriteU32(c.S1 + 28u, c.A1);
            c.A0 = c.S1;
            // 8006633C: JAL 0x8005BFDC
            c.RA = 0x80066348u;
            func_8005BFDC(c, m);
            // 80066340: LW RA, disp=108 addr=8000006c
            c.RA = a.ReadU32(c.SP + 108u);
            // 80066344: LW S2, disp=104 addr=80000068
            c.S2 = a.ReadU32(c.SP + 104u);
            // 80066348: LW S1, disp=100 addr=80000064
            c.S1 = a.ReadU32(c.SP + 100u);
            // 8006634C: LW S0, disp=96 addr=80000060
            c.S0 = a.ReadU32(c.SP + 96u);
            // 80066350: ADDIU SP, SP, 0x70
            c.SP = unchecked(c.SP + 0x70u);
            return;
        }

        // game.c.o.elf:.text addr=0x80066364 size=0x1CC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80066364(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // 80066364: ADDIU SP, SP, -0x20
            c.SP -= 0x20u;
            // 80066368: SW S1, disp=20 addr=80000014
            a.WriteU32(c.SP + 20u, c.S1);
            // 8006636C: ADDU S1, A0, ZERO
            c.S1 = c.A0;
            // 80066370: LUI A0, 0x800F
            c.A0 = 0x800F0000u;
            // 80066374: ADDIU A0, A0, -0x4674
            c.A0 = unchecked(c.A0 + 0xFFFFB98Cu);
            // 80066378: SW RA, disp=28 addr=8000001c
            a.WriteU32(c.SP + 28u, c.RA);
            // 8006637C: SW S2, disp=24 addr=80000018
            a.WriteU32(c.SP + 24u, c.S2);
            // 80066384: SW S0, disp=16 addr=80000010
            a.WriteU32(c.SP + 16u, c.S0);
            // 80066380: JAL 0x8005BFDC
            c.RA = 0x80066388u;
            func_8005BFDC(c, m);
            // 80066388: LW V1, 0(S1)
            c.V1 = a.ReadU32(c.S1 + 0u);
            // LW V0, 4(S1)
            c.V0 = a.ReadU32(c.S1 + 4u);
            if (c.V1 != c.V0)
            {
                c.S2 = 0x3200u;
            }
            else
            {
                c.S2 = 0x3200u;
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // JAL 0x8006C514
                    c.RA = 0x800663A4u;
                    func_8006C514(c, m);
                    // LW V0, disp=4000
                    c.V0 = a.ReadU32(c.S1 + 4000u);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S1;
                        c.RA = 0x800663BCu;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    // JAL 0x800158AC
                    c.RA = 0x800663C4u;
                    func_800158AC(c, m);
                    // LW V0, disp=3996
                    c.V0 = a.ReadU32(c.S1 + 3996u);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S1;
                        c.RA = 0x800663DCu;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // JAL 0x80075A80
                        c.RA = 0x800663E4u;
                        func_80075A80(c, m);
                        if (c.V0 != 0u)
                        {
                            break;
                        }
                        c.V1 = 0u;
                    }
                    c.V1 = 0u;
                    c.A0 = c.S1;
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // LW V0, disp=368
                        c.V0 = a.ReadU32(c.A0 + 368u);
                        // ADDIU V1, V1, 0x1
                        c.V1 = unchecked(c.V1 + 0x00000001u);
                        // SH S2, disp=2
                        a.WriteU16(c.V0 + 2u, (ushort)c.S2);
                        // SLTIU V0, V1, 0x6
                        c.V0 = c.V1 < 0x6u ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.A0 = unchecked(c.A0 + 0x00000238u);
                    }
                    c.A0 = unchecked(c.A0 + 0x00000238u);
                    // LW V0, disp=3776
                    c.V0 = a.ReadU32(c.S1 + 3776u);
                    // SH S2, disp=2
                    a.WriteU16(c.V0 + 2u, (ushort)c.S2);
                    // JAL 0x8005865C
                    c.RA = 0x80066414u;
                    func_8005865C(c, m);
                    c.V1 = 0u;
                    c.A0 = c.S1;
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // LW V0, disp=368
                        c.V0 = a.ReadU32(c.A0 + 368u);
                        // ADDIU V1, V1, 0x1
                        c.V1 = unchecked(c.V1 + 0x00000001u);
                        // SH S2, disp=2
                        a.WriteU16(c.V0 + 2u, (ushort)c.S2);
                        // SLTIU V0, V1, 0x6
                        c.V0 = c.V1 < 0x6u ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.A0 = unchecked(c.A0 + 0x00000238u);
                    }
                    c.A0 = unchecked(c.A0 + 0x00000238u);
                    // LW V0, disp=3776
                    c.V0 = a.ReadU32(c.S1 + 3776u);
                    c.A0 = c.S1;
                    // SH S2, disp=2
                    a.WriteU16(c.V0 + 2u, (ushort)c.S2);
                    // JAL 0x80066D54
                    c.RA = 0x80066444u;
                    func_80066D54(c, m);
                    // JAL 0x80077CA8
                    c.RA = 0x8006644Cu;
                    func_80077CA8(c, m);
                    // ADDIU A0, ZERO, 0x3
                    c.A0 = unchecked(0u + 0x00000003u);
                    // JAL 0x800785FC
                    c.RA = 0x80066454u;
                    func_800785FC(c, m);
                    // JAL 0x8007855C
                    c.RA = 0x8006645Cu;
                    func_8007855C(c, m);
                    c.A0 = c.S1;
                    // JAL 0x80066BCC
                    c.RA = 0x80066464u;
                    func_80066BCC(c, m);
                    if (c.V0 != 0u)
                    {
                        // LW S0, disp=3208
                        c.S0 = a.ReadU32(c.S1 + 3208u);
                        // LBU A0, disp=26
                        c.A0 = a.ReadU8(c.S0 + 26u);
                        c.A1 = c.S0;
                        // JAL 0x80066930
                        c.RA = 0x80066480u;
                        func_80066930(c, m);
                        // SB ZERO, disp=26
                        a.WriteU8(c.S0 + 26u, (byte)(0u));
                    }
                    c.A0 = 0u;
                    // JAL 0x800170EC
                    c.RA = 0x8006648Cu;
                    func_800170EC(c, m);
                    c.A0 = c.S1;
                    // JAL 0x800666BC
                    c.RA = 0x80066494u;
                    func_800666BC(c, m);
                    // LW V0, disp=4004
                    c.V0 = a.ReadU32(c.S1 + 4004u);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S1;
                        c.RA = 0x800664ACu;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    // LUI V0, 0x800A
                    c.V0 = 0x800A0000u;
                    // LW V0, disp=6120
                    c.V0 = a.ReadU32(c.V0 + 6120u);
                    // LUI V1, 0x800A
                    c.V1 = 0x800A0000u;
                    // ADDIU V1, V1, 0x1938
                    c.V1 = unchecked(c.V1 + 0x00001938u);
                    // SLL V0, V0, 2
                    c.V0 = c.V0 << 2;
                    // ADDU V0, V0, V1
                    c.V0 = unchecked(c.V0 + c.V1);
                    // LUI V1, 0x8007
                    c.V1 = 0x80070000u;
                    // ADDIU V1, V1, -0x21E8
                    c.V1 = unchecked(c.V1 + 0xFFFFDE18u);
                    // SW V1, 0(V0)
                    a.WriteU32(c.V0 + 0u, c.V1);
                    // JAL 0x80012950
                    c.RA = 0x800664D8u;
                    func_80012950(c, m);
                    // LW V0, disp=4008
                    c.V0 = a.ReadU32(c.S1 + 4008u);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S1;
                        c.RA = 0x800664F0u;
                        Dispatcher.Call(c, m, c.V0);
                        // SW ZERO, disp=4008
                        a.WriteU32(c.S1 + 4008u, 0u);
                        // JAL 0x80062C10
                        c.RA = 0x800664F8u;
                        func_80062C10(c, m);
                    }
                    c.A0 = c.S1;
                    // JAL 0x80063204
                    c.RA = 0x80066500u;
                    func_80063204(c, m);
                    // LW V1, 0(S1)
                    c.V1 = a.ReadU32(c.S1 + 0u);
                    // LW V0, 4(S1)
                    c.V0 = a.ReadU32(c.S1 + 4u);
                } while (c.V1 == c.V0);
            }
            // 800664C4: LW RA, disp=28 addr=8000001c
            c.RA = a.ReadU32(c.SP + 28u);
            // 800664C8: LW S2, disp=24 addr=80000018
            c.S2 = a.ReadU32(c.SP + 24u);
            // 800664CC: LW S1, disp=20 addr=80000014
            c.S1 = a.ReadU32(c.SP + 20u);
            // 800664D0: LW S0, disp=16 addr=80000010
            c.S0 = a.ReadU32(c.SP + 16u);
            // 800664D4: ADDIU SP, SP, 0x20
            c.SP = unchecked(c.SP + 0x20u);
            return;
        }

        // game.c.o.elf:.text addr=0x80066530 size=0x774
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80066530(CpuContext c, IMemory m)
        {
            func_80066530_Impl(c, m);
            CourierCrisis.Patches.MusicScenePost(c, m);
        }
    }
}
