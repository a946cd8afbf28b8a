using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled {
    public static partial class Courier_Crisis_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800572A4(CpuContext c, IMemory m) { // ramAddr=0x800572A4, symbol='func_800572A4'
            PSMemory a = (PSMemory)m;
            bool hasEntry = true;
            /* ADDIU SP, SP, -0x38 */
            c.SP = (uint)(c.SP + -56); // -0x38
            /* SW S3, 0x2C(SP) */
            a.WriteU32((uint)((uint)(c.SP + 44) + 0x0), c.S3);
            /* LW S3, 0x4C(SP) */
            c.S3 = a.ReadU32((uint)((uint)(c.SP + 76) + 0x0));
            /* SW S1, 0x24(SP) */
            a.WriteU32((uint)((uint)(c.SP + 36) + 0x0), c.S1);
            /* MOVE S1, A1 */
            c.S1 = c.A1;
            /* SW RA, 0x34(SP) */
            a.WriteU32((uint)((uint)(c.SP + 52) + 0x0), c.RA);
            /* SW S4, 0x30(SP) */
            a.WriteU32((uint)((uint)(c.SP + 48) + 0x0), c.S4);
            /* SW S2, 0x28(SP) */
            a.WriteU32((uint)((uint)(c.SP + 40) + 0x0), c.S2);
            /* SW S0, 0x20(SP) */
            a.WriteU32((uint)((uint)(c.SP + 32) + 0x0), c.S0);
            /* LHU V0, 0x8C(S1) */
            c.V0 = a.ReadU16((uint)((uint)(c.S1 + 140) + 0x0));
            /* LBU A1, 0x0(A3) */
            c.A1 = a.ReadU8((uint)((uint)(c.A3 + 0) + 0x0));
            /* LW A0, 0x38(A0) */
            c.A0 = a.ReadU32((uint)((uint)(c.A0 + 56) + 0x0));
            /* LBU V1, 0x1(S3) */
            c.V1 = a.ReadU8((uint)((uint)(c.S3 + 1) + 0x0));
            /* SLL V0, V0, 2 */
            c.V0 = (uint)((int)c.V0 << 2);
            /* ADDU V0, V0, S1 */
            c.V0 = (uint)(c.V0 + c.S1);
            /* LW S0, 0x160(V0) */
            c.S0 = a.ReadU32((uint)((uint)(c.V0 + 352) + 0x0));
            /* LW V0, 0xC(S3) */
            c.V0 = a.ReadU32((uint)((uint)(c.S3 + 12) + 0x0));
            /* XOR V1, V1, A1 */
            c.V1 = (uint)(c.V1 ^ c.A1);
            /* ANDI S2, V1, 0x30 */
            c.S2 = (uint)(c.V1 & 48);
            /* ORI S2, S2, 0xC0 */
            c.S2 = (uint)(c.S2 | 192);
            if (c.S0 == 0) {
                /* ADDU S4, A0, V0 */
                c.S4 = (uint)(c.A0 + c.V0);
                /* JAL 0x8002B224 */
                c.RA = 0x80057400;
                func_8002B224(c, m);
                c.S0 = c.V0;
                if (c.S0 == 0) {
                    hasEntry = false;
                } else {
                    /* LHU V0, 0x8C(S1) */
                    c.V0 = a.ReadU16((uint)((uint)(c.S1 + 140) + 0x0));
                    /* SLL V0, V0, 2 */
                    c.V0 = (uint)((int)c.V0 << 2);
                    /* ADDU V0, V0, S1 */
                    c.V0 = (uint)(c.V0 + c.S1);
                    /* SW S0, 0x160(V0) */
                    a.WriteU32((uint)((uint)(c.V0 + 352) + 0x0), c.S0);
                }
            } else {
                /* ADDU S4, A0, V0 */
                c.S4 = (uint)(c.A0 + c.V0);
                /* LHU V0, 0x32(S0) */
                c.V0 = a.ReadU16((uint)((uint)(c.S0 + 50) + 0x0));
                if (c.V0 == 0) {
                    /* ADDIU V0, V0, -0x1 */
                    c.V0 = (uint)(c.V0 + -1); // -0x1
                } else {
                    /* ADDIU V0, V0, -0x1 */
                    c.V0 = (uint)(c.V0 + -1); // -0x1
                    /* ANDI A0, V0, 0xFFFF */
                    c.A0 = (uint)(c.V0 & 65535); // 0xFFFF
                    /* ADDIU V0, R0, 0x7FFF */
                    c.V0 = 32767u; // 0x7FFF
                    /* SLTU V0, V0, A0 */
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    if (c.V0 != 0) {
                        /* SLL V0, A0, 1 */
                        c.V0 = (uint)((int)c.A0 << 1);
                        /* MOVE A0, R0 */
                        c.A0 = 0u;
                    } else {
                        /* SLL V0, A0, 1 */
                        c.V0 = (uint)((int)c.A0 << 1);
                        /* ADDU V0, V0, A0 */
                        c.V0 = (uint)(c.V0 + c.A0);
                        /* LUI V1, 0x800A */
                        c.V1 = 2148139008; // 0x800A
                        /* LW V1, 0x148C(V1) */
                        c.V1 = a.ReadU32((uint)((uint)(c.V1 + 5260) + 0x0));
                        /* SLL V0, V0, 2 */
                        c.V0 = (uint)((int)c.V0 << 2);
                        /* ADDU V0, V0, A0 */
                        c.V0 = (uint)(c.V0 + c.A0);
                        /* SLL V0, V0, 2 */
                        c.V0 = (uint)((int)c.V0 << 2);
                        /* ADDU A0, V1, V0 */
                        c.A0 = (uint)(c.V1 + c.V0);
                    }
                    if (c.A0 != 0) {
                        /* LUI V1, 0x800A */
                        c.V1 = 2148139008; // 0x800A
                        /* LW V1, 0x1764(V1) */
                        c.V1 = a.ReadU32((uint)((uint)(c.V1 + 5988) + 0x0));
                        /* LUI V0, 0x800A */
                        c.V0 = 2148139008; // 0x800A
                        /* LW V0, 0x18A8(V0) */
                        c.V0 = a.ReadU32((uint)((uint)(c.V0 + 6312) + 0x0));
                        /* LUI AT, 0x800A */
                        c.At = 2148139008; // 0x800A
                        /* SW A0, 0x1764(AT) */
                        a.WriteU32((uint)((uint)(c.At + 5988) + 0x0), c.A0);
                        /* ADDIU V0, V0, 0x1 */
                        c.V0 = (uint)(c.V0 + 1); // 0x1
                        /* SW V1, 0x0(A0) */
                        a.WriteU32((uint)((uint)(c.A0 + 0) + 0x0), c.V1);
                        /* LUI AT, 0x800A */
                        c.At = 2148139008; // 0x800A
                        /* SW V0, 0x18A8(AT) */
                        a.WriteU32((uint)((uint)(c.At + 6312) + 0x0), c.V0);
                    }
                    /* SH R0, 0x32(S0) */
                    a.WriteU16((uint)((uint)(c.S0 + 50) + 0x0), (ushort)0);
                }
                /* LW A0, 0x2C(S0) */
                c.A0 = a.ReadU32((uint)((uint)(c.S0 + 44) + 0x0));
                if (c.A0 != 0) {
                    /* SW R0, 0x2C(S0) */
                    a.WriteU32((uint)((uint)(c.S0 + 44) + 0x0), 0u);
                    /* JAL 0x8002B338 */
                    c.RA = 0x80057390;
                    func_8002B338(c, m);
                }
                /* LW V1, 0x0(S1) */
                c.V1 = a.ReadU32((uint)((uint)(c.S1 + 0) + 0x0));
                /* ADDIU V0, R0, 0x1 */
                c.V0 = 1u; // 0x1
                if (c.V1 != c.V0) {
                    /* ADDIU V1, R0, 0x600 */
                    c.V1 = 1536u; // 0x600
                } else {
                    /* ADDIU V1, R0, 0x600 */
                    c.V1 = 1536u; // 0x600
                    /* LHU V0, 0x2(S0) */
                    c.V0 = a.ReadU16((uint)((uint)(c.S0 + 2) + 0x0));
                    /* ANDI V0, V0, 0xF80 */
                    c.V0 = (uint)(c.V0 & 3968); // 0xF80
                    if (c.V0 == c.V1) {
                        /* MOVE A0, S0 */
                        c.A0 = c.S0;
                        /* JAL 0x80014064 */
                        c.RA = 0x800573BC;
                        func_80014064(c, m);
                    }
                }
                /* SW R0, 0x0(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 0) + 0x0), 0u);
                /* SW R0, 0x4(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 4) + 0x0), 0u);
                /* SW R0, 0x8(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 8) + 0x0), 0u);
                /* SW R0, 0xC(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 12) + 0x0), 0u);
                /* SW R0, 0x10(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 16) + 0x0), 0u);
                /* SW R0, 0x14(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 20) + 0x0), 0u);
                /* SW R0, 0x18(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 24) + 0x0), 0u);
                /* SW R0, 0x1C(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 28) + 0x0), 0u);
                /* SW R0, 0x20(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 32) + 0x0), 0u);
                /* SW R0, 0x24(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 36) + 0x0), 0u);
                /* SW R0, 0x28(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 40) + 0x0), 0u);
                /* SW R0, 0x2C(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 44) + 0x0), 0u);
                /* SW R0, 0x30(S0) */
                a.WriteU32((uint)((uint)(c.S0 + 48) + 0x0), 0u);
            }
            if (hasEntry) {
                /* LHU V0, 0x6(S3) */
                c.V0 = a.ReadU16((uint)((uint)(c.S3 + 6) + 0x0));
                /* SH V0, 0x24(S0) */
                a.WriteU16((uint)((uint)(c.S0 + 36) + 0x0), (ushort)c.V0);
                /* LHU V1, 0x3E(S1) */
                c.V1 = a.ReadU16((uint)((uint)(c.S1 + 62) + 0x0));
                /* SLL V0, V1, 2 */
                c.V0 = (uint)((int)c.V1 << 2);
                /* LUI AT, 0x8009 */
                c.At = 2148073472; // 0x8009
                /* ADDU AT, AT, V0 */
                c.At = (uint)(c.At + c.V0);
                /* LW V0, 0x7720(AT) */
                c.V0 = a.ReadU32((uint)((uint)(c.At + 30496) + 0x0));
                if (c.V0 != 0) {
                    /* SLL V1, V1, 4 */
                    c.V1 = (uint)((int)c.V1 << 4);
                    /* LW V0, 0x1C(V0) */
                    c.V0 = a.ReadU32((uint)((uint)(c.V0 + 28) + 0x0));
                    /* LUI AT, 0x800F */
                    c.At = 2148466688; // 0x800F
                    /* ADDU AT, AT, V1 */
                    c.At = (uint)(c.At + c.V1);
                    /* LW V1, -0x45F4(AT) */
                    c.V1 = a.ReadU32((uint)(c.At - 17908));
                    /* SUBU V0, S3, V0 */
                    c.V0 = (uint)(c.S3 - c.V0);
                    /* SLL V0, V0, 12 */
                    c.V0 = (uint)((int)c.V0 << 12);
                    /* SRA V0, V0, 16 */
                    c.V0 = (uint)((int)c.V0 >> 16);
                    /* SLL V0, V0, 1 */
                    c.V0 = (uint)((int)c.V0 << 1);
                    /* ADDU V0, V0, V1 */
                    c.V0 = (uint)(c.V0 + c.V1);
                    /* LHU A3, 0x0(V0) */
                    c.A3 = a.ReadU16((uint)((uint)(c.V0 + 0) + 0x0));
                } else {
                    /* SLL V1, V1, 4 */
                    c.V1 = (uint)((int)c.V1 << 4);
                    /* MOVE A3, R0 */
                    c.A3 = 0u;
                }
                /* LBU A1, 0x1(S3) */
                c.A1 = a.ReadU8((uint)((uint)(c.S3 + 1) + 0x0));
                /* LBU A2, 0x3E(S1) */
                c.A2 = a.ReadU8((uint)((uint)(c.S1 + 62) + 0x0));
                /* SW S0, 0x10(SP) */
                a.WriteU32((uint)((uint)(c.SP + 16) + 0x0), c.S0);
                /* LHU V0, 0x6(S3) */
                c.V0 = a.ReadU16((uint)((uint)(c.S3 + 6) + 0x0));
                /* MOVE A0, S4 */
                c.A0 = c.S4;
                /* SW V0, 0x14(SP) */
                a.WriteU32((uint)((uint)(c.SP + 20) + 0x0), c.V0);
                /* LHU V0, 0x8(S3) */
                c.V0 = a.ReadU16((uint)((uint)(c.S3 + 8) + 0x0));
                /* SLL A3, A3, 16 */
                c.A3 = (uint)((int)c.A3 << 16);
                /* SRA A3, A3, 16 */
                c.A3 = (uint)((int)c.A3 >> 16);
                /* ANDI A1, A1, 0x7 */
                c.A1 = (uint)(c.A1 & 7);
                /* SW S2, 0x1C(SP) */
                a.WriteU32((uint)((uint)(c.SP + 28) + 0x0), c.S2);
                /* SW V0, 0x18(SP) */
                a.WriteU32((uint)((uint)(c.SP + 24) + 0x0), c.V0);
                /* JAL 0x80059CD0 */
                c.RA = 0x800574B4;
                func_80059CD0(c, m);
            }
            /* LW RA, 0x34(SP) */
            c.RA = a.ReadU32((uint)((uint)(c.SP + 52) + 0x0));
            /* LW S4, 0x30(SP) */
            c.S4 = a.ReadU32((uint)((uint)(c.SP + 48) + 0x0));
            /* LW S3, 0x2C(SP) */
            c.S3 = a.ReadU32((uint)((uint)(c.SP + 44) + 0x0));
            /* LW S2, 0x28(SP) */
            c.S2 = a.ReadU32((uint)((uint)(c.SP + 40) + 0x0));
            /* LW S1, 0x24(SP) */
            c.S1 = a.ReadU32((uint)((uint)(c.SP + 36) + 0x0));
            /* LW S0, 0x20(SP) */
            c.S0 = a.ReadU32((uint)((uint)(c.SP + 32) + 0x0));
            /* ADDIU SP, SP, 0x38 */
            c.SP = (uint)(c.SP + 56); // 0x38
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800574D8(CpuContext c, IMemory m) { // ramAddr=0x800574D8, symbol='func_800574D8'
            PSMemory a = (PSMemory)m;
            /* ADDIU SP, SP, -0x38 */
            c.SP = (uint)(c.SP + -56); // -0x38
            /* SW S1, 0x1C(SP) */
            a.WriteU32((uint)((uint)(c.SP + 28) + 0x0), c.S1);
            /* MOVE S1, A3 */
            c.S1 = c.A3;
            /* SW RA, 0x30(SP) */
            a.WriteU32((uint)((uint)(c.SP + 48) + 0x0), c.RA);
            /* SW S5, 0x2C(SP) */
            a.WriteU32((uint)((uint)(c.SP + 44) + 0x0), c.S5);
            /* SW S4, 0x28(SP) */
            a.WriteU32((uint)((uint)(c.SP + 40) + 0x0), c.S4);
            /* SW S3, 0x24(SP) */
            a.WriteU32((uint)((uint)(c.SP + 36) + 0x0), c.S3);
            /* SW S2, 0x20(SP) */
            a.WriteU32((uint)((uint)(c.SP + 32) + 0x0), c.S2);
            /* SW S0, 0x18(SP) */
            a.WriteU32((uint)((uint)(c.SP + 24) + 0x0), c.S0);
            /* LBU V1, 0xA(S1) */
            c.V1 = a.ReadU8((uint)((uint)(c.S1 + 10) + 0x0));
            /* MOVE S2, A1 */
            c.S2 = c.A1;
            /* SLL V0, V1, 2 */
            c.V0 = (uint)((int)c.V1 << 2);
            /* LUI AT, 0x8009 */
            c.At = 2148073472; // 0x8009
            /* ADDU AT, AT, V0 */
            c.At = (uint)(c.At + c.V0);
            /* LW S0, 0x7720(AT) */
            c.S0 = a.ReadU32((uint)((uint)(c.At + 30496) + 0x0));
            /* MOVE S3, A2 */
            c.S3 = c.A2;
            /* LW S4, 0x48(SP) */
            c.S4 = a.ReadU32((uint)((uint)(c.SP + 72) + 0x0));
            if (c.S0 == 0) {
                /* MOVE S5, A0 */
                c.S5 = c.A0;
                /* MOVE V0, R0 */
                c.V0 = 0u;
            } else {
                /* MOVE S5, A0 */
                c.S5 = c.A0;
                /* LW V0, 0x8(S0) */
                c.V0 = a.ReadU32((uint)((uint)(c.S0 + 8) + 0x0));
                if ((int)c.V0 > 0) {
                    /* MOVE A0, V1 */
                    c.A0 = c.V1;
                    /* JAL 0x8005714C */
                    c.RA = 0x8005753C;
                    func_8005714C(c, m);
                }
                /* LH V0, 0x22(S1) */
                c.V0 = (uint)(short)a.ReadU16((uint)((uint)(c.S1 + 34) + 0x0));
                /* LW V1, 0xC(S0) */
                c.V1 = a.ReadU32((uint)((uint)(c.S0 + 12) + 0x0));
                /* SLL V0, V0, 2 */
                c.V0 = (uint)((int)c.V0 << 2);
                /* ADDU V0, V0, V1 */
                c.V0 = (uint)(c.V0 + c.V1);
                /* LHU V0, 0x0(V0) */
                c.V0 = a.ReadU16((uint)((uint)(c.V0 + 0) + 0x0));
                /* LW V1, 0x10(S0) */
                c.V1 = a.ReadU32((uint)((uint)(c.S0 + 16) + 0x0));
                /* ADDU V0, V0, S4 */
                c.V0 = (uint)(c.V0 + c.S4);
                /* SLL V0, V0, 3 */
                c.V0 = (uint)((int)c.V0 << 3);
                /* ADDU V1, V1, V0 */
                c.V1 = (uint)(c.V1 + c.V0);
                /* SW V1, 0x0(S3) */
                a.WriteU32((uint)((uint)(c.S3 + 0) + 0x0), c.V1);
                /* LHU A0, 0xA(V1) */
                c.A0 = a.ReadU16((uint)((uint)(c.V1 + 10) + 0x0));
                /* LW V1, 0x28(S0) */
                c.V1 = a.ReadU32((uint)((uint)(c.S0 + 40) + 0x0));
                /* SLL V0, A0, 2 */
                c.V0 = (uint)((int)c.A0 << 2);
                /* ADDU V0, V0, A0 */
                c.V0 = (uint)(c.V0 + c.A0);
                /* SLL V0, V0, 3 */
                c.V0 = (uint)((int)c.V0 << 3);
                /* ADDU V1, V1, V0 */
                c.V1 = (uint)(c.V1 + c.V0);
                /* SW V1, 0x0(S2) */
                a.WriteU32((uint)((uint)(c.S2 + 0) + 0x0), c.V1);
                /* LBU V0, 0x7(V1) */
                c.V0 = a.ReadU8((uint)((uint)(c.V1 + 7) + 0x0));
                /* LHU V1, 0x1A(S1) */
                c.V1 = a.ReadU16((uint)((uint)(c.S1 + 26) + 0x0));
                /* ANDI V0, V0, 0xE */
                c.V0 = (uint)(c.V0 & 14); // 0xE
                /* SLL V0, V0, 2 */
                c.V0 = (uint)((int)c.V0 << 2);
                /* OR T0, V1, V0 */
                c.T0 = (uint)(c.V1 | c.V0);
                /* SH T0, 0x1A(S1) */
                a.WriteU16((uint)((uint)(c.S1 + 26) + 0x0), (ushort)c.T0);
                /* LW A1, 0x0(S2) */
                c.A1 = a.ReadU32((uint)((uint)(c.S2 + 0) + 0x0));
                /* LBU V0, 0x7(A1) */
                c.V0 = a.ReadU8((uint)((uint)(c.A1 + 7) + 0x0));
                /* ANDI V0, V0, 0xC */
                c.V0 = (uint)(c.V0 & 12); // 0xC
                if (c.V0 != 0) {
                    /* LHU V1, 0xE(A1) */
                    c.V1 = a.ReadU16((uint)((uint)(c.A1 + 14) + 0x0));
                    /* ADDIU V0, R0, 0x1 */
                    c.V0 = 1u; // 0x1
                    /* SH V1, 0x30(S1) */
                    a.WriteU16((uint)((uint)(c.S1 + 48) + 0x0), (ushort)c.V1);
                } else {
                    /* LW V0, 0x0(S3) */
                    c.V0 = a.ReadU32((uint)((uint)(c.S3 + 0) + 0x0));
                    /* LHU V0, 0x2(V0) */
                    c.V0 = a.ReadU16((uint)((uint)(c.V0 + 2) + 0x0));
                    /* LW A0, 0x14(S0) */
                    c.A0 = a.ReadU32((uint)((uint)(c.S0 + 20) + 0x0));
                    /* SLL V0, V0, 2 */
                    c.V0 = (uint)((int)c.V0 << 2);
                    /* ADDU A0, A0, V0 */
                    c.A0 = (uint)(c.A0 + c.V0);
                    /* LHU V0, 0x2(A0) */
                    c.V0 = a.ReadU16((uint)((uint)(c.A0 + 2) + 0x0));
                    /* LW V1, 0x18(S0) */
                    c.V1 = a.ReadU32((uint)((uint)(c.S0 + 24) + 0x0));
                    /* SLL V0, V0, 2 */
                    c.V0 = (uint)((int)c.V0 << 2);
                    /* ADDU V1, V1, V0 */
                    c.V1 = (uint)(c.V1 + c.V0);
                    /* LHU V0, 0x2(V1) */
                    c.V0 = a.ReadU16((uint)((uint)(c.V1 + 2) + 0x0));
                    /* LW A3, 0x1C(S0) */
                    c.A3 = a.ReadU32((uint)((uint)(c.S0 + 28) + 0x0));
                    /* LBU V1, 0x0(A0) */
                    c.V1 = a.ReadU8((uint)((uint)(c.A0 + 0) + 0x0));
                    /* SLL V0, V0, 4 */
                    c.V0 = (uint)((int)c.V0 << 4);
                    /* ADDU A3, A3, V0 */
                    c.A3 = (uint)(c.A3 + c.V0);
                    /* LBU V0, 0x1(A3) */
                    c.V0 = a.ReadU8((uint)((uint)(c.A3 + 1) + 0x0));
                    /* LW A2, 0x38(S0) */
                    c.A2 = a.ReadU32((uint)((uint)(c.S0 + 56) + 0x0));
                    /* LW A0, 0xC(A3) */
                    c.A0 = a.ReadU32((uint)((uint)(c.A3 + 12) + 0x0));
                    /* XOR V0, V0, V1 */
                    c.V0 = (uint)(c.V0 ^ c.V1);
                    /* ANDI V1, V0, 0x30 */
                    c.V1 = (uint)(c.V0 & 48);
                    /* OR V0, T0, V1 */
                    c.V0 = (uint)(c.T0 | c.V1);
                    /* SH V0, 0x1A(S1) */
                    a.WriteU16((uint)((uint)(c.S1 + 26) + 0x0), (ushort)c.V0);
                    /* LHU V0, 0x6(A3) */
                    c.V0 = a.ReadU16((uint)((uint)(c.A3 + 6) + 0x0));
                    /* SB V0, 0x12(S1) */
                    a.WriteU8((uint)((uint)(c.S1 + 18) + 0x0), (byte)c.V0);
                    /* LHU V0, 0x8(A3) */
                    c.V0 = a.ReadU16((uint)((uint)(c.A3 + 8) + 0x0));
                    /* SH S5, 0x30(S1) */
                    a.WriteU16((uint)((uint)(c.S1 + 48) + 0x0), (ushort)c.S5);
                    /* SB V0, 0x13(S1) */
                    a.WriteU8((uint)((uint)(c.S1 + 19) + 0x0), (byte)c.V0);
                    /* LBU A1, 0x1(A3) */
                    c.A1 = a.ReadU8((uint)((uint)(c.A3 + 1) + 0x0));
                    /* ADDU A0, A2, A0 */
                    c.A0 = (uint)(c.A2 + c.A0);
                    /* MOVE A2, S1 */
                    c.A2 = c.S1;
                    /* SW V1, 0x10(SP) */
                    a.WriteU32((uint)((uint)(c.SP + 16) + 0x0), c.V1);
                    /* ANDI A1, A1, 0x7 */
                    c.A1 = (uint)(c.A1 & 7);
                    /* JAL 0x80059F8C */
                    c.RA = 0x8005764C;
                    func_80059F8C(c, m);
                    /* ADDIU V0, R0, 0x1 */
                    c.V0 = 1u; // 0x1
                }
            }
            /* LW RA, 0x30(SP) */
            c.RA = a.ReadU32((uint)((uint)(c.SP + 48) + 0x0));
            /* LW S5, 0x2C(SP) */
            c.S5 = a.ReadU32((uint)((uint)(c.SP + 44) + 0x0));
            /* LW S4, 0x28(SP) */
            c.S4 = a.ReadU32((uint)((uint)(c.SP + 40) + 0x0));
            /* LW S3, 0x24(SP) */
            c.S3 = a.ReadU32((uint)((uint)(c.SP + 36) + 0x0));
            /* LW S2, 0x20(SP) */
            c.S2 = a.ReadU32((uint)((uint)(c.SP + 32) + 0x0));
            /* LW S1, 0x1C(SP) */
            c.S1 = a.ReadU32((uint)((uint)(c.SP + 28) + 0x0));
            /* LW S0, 0x18(SP) */
            c.S0 = a.ReadU32((uint)((uint)(c.SP + 24) + 0x0));
            /* ADDIU SP, SP, 0x38 */
            c.SP = (uint)(c.SP + 56); // 0x38
        }

    }
}
