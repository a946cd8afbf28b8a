using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

/// <summary>Recompiled game code. Do not edit.</summary>
public static partial class Courier_Crisis_game
{
    /// <summary>Recompiled from original function.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80061320(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1=mem.ReadU32(c.GP+0x00000AB8);
        // stack allocation: 104 bytes
        c.SP=c.SP-0x68;
        mem.WriteU32(c.SP+0x5c, c.S7);
        c.S7=c.A0;
        mem.WriteU32(c.SP+0x64, c.RA);
        mem.WriteU32(c.SP+0x60, c.FP);
        mem.WriteU32(c.SP+0x58, c.S6);
        mem.WriteU32(c.SP+0x54, c.S5);
        mem.WriteU32(c.SP+0x50, c.S4);
        mem.WriteU32(c.SP+0x4c, c.S3);
        mem.WriteU32(c.SP+0x48, c.S2);
        mem.WriteU32(c.SP+0x44, c.S1);
        mem.WriteU32(c.SP+0x40, c.S0);
        if((int)(c.V1)<=(0)) {
            mem.WriteU32(c.GP+0x00000930, 0);
        } else {
            c.V0=mem.ReadU32(c.GP+0x00000930);
            c.A0=(uint)((c.V0)<<2);
            c.At=0x80090000;
            c.At=c.At+c.A0;
            c.A1=mem.ReadU32(c.At+0x79AC);
            c.V0=(uint)((int)(c.V1)-1);
            mem.WriteU32(c.GP+0x00000AB8, c.V0);
            if(c.A1 != 0) {
                c.A0=c.S7;
                c.RA=0x80061388;
                func_8006120C(c, m);
            } else {
                c.V0=0x80090000;
                c.V0=c.V0+0x79FC;
                c.V1=c.A0+c.V0;
                c.V0=mem.ReadU32(c.V1);
                if(c.V0 != 0) {
                    c.V0=mem.ReadU32(c.V0+0x4);
                    mem.WriteU8(c.GP+0x17C, (byte)(c.V0));
                    c.V0=mem.ReadU32(c.V1);
                    c.V0=mem.ReadU32(c.V0+0x8);
                    mem.WriteU8(c.GP+0x17D, (byte)(c.V0));
                    c.V0=mem.ReadU32(c.V1);
                    c.V0=mem.ReadU32(c.V0+0xC);
                    mem.WriteU8(c.GP+0x17E, (byte)(c.V0));
                    c.V0=mem.ReadU32(c.V1);
                    c.A1=mem.ReadU32(c.V0);
                    c.A0=c.S7;
                    c.RA=0x800613F4;
                    func_80069580(c, m);
                    c.V0=128;
                    mem.WriteU8(c.GP+0x17C, (byte)(c.V0));
                    mem.WriteU8(c.GP+0x17D, (byte)(c.V0));
                    mem.WriteU8(c.GP+0x17E, (byte)(c.V0));
                }
            }
        }

        bool counterShown = true;
        c.V0=mem.ReadU32(c.GP+0x00000B14);
        if((int)(c.V0)<=(0)) {
            c.A0=1;
            c.RA=0x80061428;
            PadRead_game(c, m);
            c.V1=0xF0000;
            c.V0=c.V0&c.V1;
            if(c.V0 != c.V1) {
                counterShown = false;
            } else {
                c.V0=mem.ReadU32(c.GP+0x00000B14);
            }
        }
        if(counterShown) {
            mem.WriteU8(c.SP+0x30, (byte)0);
            c.V0=c.V0-1;
            mem.WriteU32(c.GP+0x00000B14, c.V0);
            c.A0=1;
            c.RA=0x80061450;
            PadRead_game(c, m);
            c.V1=0xF0000;
            c.V0=c.V0&c.V1;
            c.S0=7;
            if(c.V0 == c.V1) {
                c.A0=0x800A0000;
                c.A0=mem.ReadU32(c.A0+0x18A8);
            } else {
                c.A0=mem.ReadU32(c.GP+0x00000BAC);
            }
            c.A2=0x66660000;
            c.A2=c.A2|0x6667;
            c.A1=c.SP+0x2F;
            while(true) {
                Interrupts.Poll(c, m);
                long product=(long)(int)c.A0*(long)(int)c.A2;
                c.LO=(uint)product;
                c.HI=(uint)(product>>32);
                c.V0=(uint)((int)c.A0>>31);
                c.T0=c.HI;
                c.V1=(uint)((int)c.T0>>2);
                c.V1=c.V1-c.V0;
                c.V0=c.V1<<2;
                c.V0=c.V0+c.V1;
                c.V0=c.V0<<1;
                c.V0=c.A0-c.V0;
                c.V0=c.V0+48;
                c.A0=c.V1;
                mem.WriteU8(c.A1, (byte)c.V0);
                if(c.A0 == 0) {
                    break;
                }
                c.S0=c.S0-1;
                if(c.S0 == 0) {
                    c.A1=c.A1-1;
                    break;
                }
                c.A1=c.A1-1;
            }
            c.A0=1;
            c.RA=0x800614C8;
            PadRead_game(c, m);
            c.V1=0xF0000;
            c.V0=c.V0&c.V1;
            bool padHeld = c.V0 == c.V1;
            c.V0=c.SP+0x27;
            c.V0=c.V0+c.S0;
            c.V1=padHeld ? 48u : 36u;
            mem.WriteU8(c.V0, (byte)c.V1);
            c.RA=0x800614F4;
            func_8006C008(c, m);
            if(c.V0 == 0) {
                c.RA=0x80061504;
                func_80063500(c, m);
                bool drawLow = c.V0 != 0;
                c.A0=c.S7;
                c.A1=c.S0+c.SP;
                c.A1=c.A1+0x27;
                c.A2=10;
                c.A2=c.A2-c.S0;
                c.A2=c.A2>>1;
                c.A2=c.A2<<4;
                c.V0=160;
                c.A2=c.V0-c.A2;
                if(drawLow) {
                    c.A3=100;
                    c.RA=0x80061534;
                } else {
                    c.A3=40;
                    c.RA=0x80061564;
                }
                func_80060250(c, m);
            }
        } else {
            mem.WriteU32(c.GP+0x00000B14, 0);
        }

        c.V1=0x800A0000;
        c.V1=(uint)(short)mem.ReadU16(c.V1+0x1790);
        c.A0=0x800A0000;
        c.A0=mem.ReadU32(c.A0+0x1588);
        c.V0=0x800A0000;
        c.V0=mem.ReadU32(c.V0+0x1838);
        c.A1=0x800A0000;
        c.A1=mem.ReadU32(c.A1+0x1778);
        c.V0=(uint)((int)c.V0>>21);
        mem.WriteU32(c.GP+0x0000050C, c.V1);
        mem.WriteU32(c.GP+0x00000514, c.A0);
        mem.WriteU32(c.GP+0x0000087C, c.V0);
        bool panelDrawn = false;
        if(c.A1 != 0) {
            c.A0=c.S7;
        } else {
            c.A0=c.S7;
            c.RA=0x800615B0;
            func_8006BCA8(c, m);
            c.S0=0;
            if(c.V0 == 0) {
                c.V0=0x800A0000;
                c.V0=mem.ReadU32(c.V0+0x1570);
                c.V0=(uint)((int)c.V0<2?1:0);
                c.A0=c.S7;
                if(c.V0 != 0) {
                    c.A2=0x800A0000;
                    c.A2=mem.ReadU16(c.A2+0x18E4);
                    c.A1=0x9000;
                    c.A3=0;
                    c.RA=0x800615E4;
                    func_8005F3D0(c, m);
                }
                c.A1=mem.ReadU32(c.GP+0x0000050C);
                c.A0=c.S7;
                c.A2=255;
                c.A3=255;
                c.V0=280;
                c.S0=44;
                mem.WriteU32(c.SP+0x14, c.V0);
                c.V0=12;
                mem.WriteU32(c.SP+0x10, 0);
                mem.WriteU32(c.SP+0x18, c.S0);
                mem.WriteU32(c.SP+0x1C, c.V0);
                c.RA=0x80061614;
                func_8005F8D8(c, m);
                c.A0=c.S7;
                c.A1=0;
                c.A2=0;
                c.A3=0;
                c.V0=264;
                mem.WriteU32(c.SP+0x10, c.V0);
                c.V0=29;
                mem.WriteU32(c.SP+0x14, c.V0);
                c.V0=32;
                mem.WriteU32(c.SP+0x18, c.V0);
                mem.WriteU32(c.SP+0x1C, c.V0);
                c.RA=0x80061644;
                func_8005EBE8(c, m);
                c.V1=mem.ReadU32(c.GP+0x0000087C);
                c.A2=(uint)((int)c.V1>>6);
                c.A3=c.A2&7;
                c.V0=(uint)((int)c.A3<6?1:0);
                c.A0=c.S7;
                c.A1=c.V1&511;
                c.A1=c.A1<<7;
                c.A1=0u-c.A1;
                c.A2=c.A2+1;
                c.A2=c.A2&7;
                c.A2=c.A2<<13;
                c.A2=0u-c.A2;
                if(c.V0 != 0) {
                    c.A3=(uint)((int)c.A3<4?1:0);
                    c.A3=c.A3^1;
                    c.A3=0u-c.A3;
                    c.A3=c.A3&255;
                    c.V0=255;
                    mem.WriteU32(c.SP+0x10, c.V0);
                    c.V0=279;
                    mem.WriteU32(c.SP+0x18, c.V0);
                    c.V0=14;
                } else {
                    c.V0=c.V1&1;
                    c.A3=c.V0<<8;
                    c.A3=c.A3-c.V0;
                    c.V0=279;
                    mem.WriteU32(c.SP+0x18, c.V0);
                    c.V0=14;
                    mem.WriteU32(c.SP+0x10, 0);
                }
                mem.WriteU32(c.SP+0x14, 0);
                mem.WriteU32(c.SP+0x1C, c.S0);
                mem.WriteU32(c.SP+0x20, c.V0);
                c.RA=0x800616EC;
                func_8005F210(c, m);
                c.V0=mem.ReadU32(c.GP+0x0000087C);
                c.V0=(uint)((int)c.V0>>6);
                c.V0=c.V0&7;
                c.S0=c.V0+1;
                c.V0=(uint)(c.S0<8u?1:0);
                c.S3=14;
                if(c.V0 != 0) {
                    c.S5=279;
                    c.S4=44;
                    c.V0=c.S0<<13;
                    c.V0=0u-c.V0;
                    c.S2=c.V0-8192;
                    c.S1=c.V0;
                    while(true) {
                        Interrupts.Poll(c, m);
                        c.V1=mem.ReadU32(c.GP+0x0000087C);
                        c.V0=(uint)((int)c.V1>>6);
                        c.V0=c.V0&7;
                        c.V0=(uint)((int)c.V0<6?1:0);
                        c.A1=c.S1;
                        if(c.V0 != 0) {
                            c.V0=(uint)(c.S0<4u?1:0);
                            c.V0=c.V0^1;
                            c.V0=0u-c.V0;
                            c.A3=c.V0&255;
                            c.V0=(uint)(c.S0<6u?1:0);
                            c.A2=c.S2;
                            if(c.V0 != 0) {
                                c.V0=255;
                                mem.WriteU32(c.SP+0x10, c.V0);
                            } else {
                                mem.WriteU32(c.SP+0x10, 0);
                            }
                        } else {
                            c.V0=(uint)(c.S0<4u?1:0);
                            c.A2=c.S2;
                            if(c.V0 != 0) {
                                c.A3=0;
                            } else {
                                c.V1=c.V1&1;
                                c.V0=c.V1<<8;
                                c.A3=c.V0-c.V1;
                            }
                            c.V0=(uint)(c.S0<6u?1:0);
                            if(c.V0 != 0) {
                                c.V1=mem.ReadU32(c.GP+0x0000087C);
                                c.V1=c.V1&1;
                                c.V0=c.V1<<8;
                                c.V0=c.V0-c.V1;
                                mem.WriteU32(c.SP+0x10, c.V0);
                            } else {
                                mem.WriteU32(c.SP+0x10, 0);
                            }
                        }
                        c.A0=c.S7;
                        mem.WriteU32(c.SP+0x14, 0);
                        mem.WriteU32(c.SP+0x18, c.S5);
                        mem.WriteU32(c.SP+0x1C, c.S4);
                        mem.WriteU32(c.SP+0x20, c.S3);
                        c.RA=0x800617CC;
                        func_8005F210(c, m);
                        c.S2=c.S2-8192;
                        c.S0=c.S0+1;
                        c.V0=(uint)(c.S0<8u?1:0);
                        if(c.V0 == 0) {
                            break;
                        }
                        c.S1=c.S1-8192;
                    }
                    c.S1=c.S1-8192;
                }
                c.S0=0;
                c.S3=279;
                c.S2=44;
                c.S1=14;
                c.A0=c.S7;
                while(true) {
                    Interrupts.Poll(c, m);
                    c.A1=c.S0<<13;
                    c.S0=c.S0+1;
                    c.A2=c.S0<<13;
                    c.A3=0;
                    mem.WriteU32(c.SP+0x10, 0);
                    mem.WriteU32(c.SP+0x14, 0);
                    mem.WriteU32(c.SP+0x18, c.S3);
                    mem.WriteU32(c.SP+0x1C, c.S2);
                    mem.WriteU32(c.SP+0x20, c.S1);
                    c.RA=0x8006181C;
                    func_8005F210(c, m);
                    c.V0=(uint)(c.S0<8u?1:0);
                    if(c.V0 == 0) {
                        break;
                    }
                    c.A0=c.S7;
                }
                c.A0=c.S7;
                c.S0=0;
            }

            c.S3=132;
            c.S4=16;
            c.S2=12;
            c.S1=132;
            while(true) {
                Interrupts.Poll(c, m);
                c.RA=0x80061844;
                func_80076AA8(c, m);
                c.V0=c.V0&255;
                c.V0=(uint)(c.S0<c.V0?1:0);
                if(c.V0 == 0) {
                    break;
                }
                c.A0=c.S7;
                c.At=0x800A0000;
                if(c.S0 == 0) {
                    mem.WriteU8(c.At+0xD84, (byte)c.S3);
                    mem.WriteU8(c.At+0xD85, (byte)c.S3);
                    mem.WriteU8(c.At+0xD86, (byte)c.S3);
                } else {
                    mem.WriteU8(c.At+0xD84, (byte)c.S1);
                    mem.WriteU8(c.At+0xD85, (byte)c.S1);
                    mem.WriteU8(c.At+0xD86, (byte)c.S1);
                }
                c.A1=60;
                c.A2=0;
                c.A3=0;
                c.V0=42;
                mem.WriteU32(c.SP+0x14, c.V0);
                c.V0=15;
                mem.WriteU32(c.SP+0x10, c.S2);
                mem.WriteU32(c.SP+0x18, c.V0);
                mem.WriteU32(c.SP+0x1C, c.S4);
                mem.WriteU32(c.SP+0x20, c.S4);
                mem.WriteU32(c.SP+0x24, 0);
                c.RA=0x800618C4;
                func_8005E504(c, m);
                c.S2=c.S2+8;
                c.S1=c.S1-24;
                c.S0=c.S0+1;
            }

            c.S0=0;
            c.S3=132;
            c.S4=16;
            c.S2=12;
            c.S1=0;
            while(true) {
                Interrupts.Poll(c, m);
                c.RA=0x800618F0;
                func_80076AB4(c, m);
                c.V0=c.V0&255;
                c.V0=(uint)(c.S0<c.V0?1:0);
                c.S6=58;
                if(c.V0 == 0) {
                    break;
                }
                c.V0=72;
                c.At=0x800A0000;
                if(c.S0 == 0) {
                    mem.WriteU8(c.At+0xD84, (byte)c.S3);
                    mem.WriteU8(c.At+0xD85, (byte)c.S3);
                    mem.WriteU8(c.At+0xD86, (byte)c.S3);
                } else {
                    c.V0=c.V0-c.S1;
                    mem.WriteU8(c.At+0xD84, (byte)c.V0);
                    mem.WriteU8(c.At+0xD85, (byte)c.V0);
                    mem.WriteU8(c.At+0xD86, (byte)c.V0);
                }
                c.A0=c.S7;
                c.A1=60;
                c.A2=0;
                c.A3=0;
                c.V0=42;
                mem.WriteU32(c.SP+0x14, c.V0);
                c.V0=15;
                mem.WriteU32(c.SP+0x10, c.S2);
                mem.WriteU32(c.SP+0x18, c.V0);
                mem.WriteU32(c.SP+0x1C, c.S4);
                mem.WriteU32(c.SP+0x20, c.S4);
                mem.WriteU32(c.SP+0x24, 0);
                c.RA=0x80061978;
                func_8005E504(c, m);
                c.S2=c.S2+8;
                c.S1=c.S1+24;
                c.S0=c.S0+1;
            }

            c.S0=0;
            c.S4=132;
            c.S5=15;
            c.S3=16;
            c.S2=12;
            c.S1=132;
            while(true) {
                Interrupts.Poll(c, m);
                c.RA=0x800619A8;
                func_80076ABC(c, m);
                c.V0=c.V0&255;
                c.V0=(uint)(c.S0<c.V0?1:0);
                if(c.V0 == 0) {
                    break;
                }
                c.At=0x800A0000;
                if(c.S0 == 0) {
                    mem.WriteU8(c.At+0xD84, (byte)c.S4);
                    mem.WriteU8(c.At+0xD85, (byte)c.S4);
                    mem.WriteU8(c.At+0xD86, (byte)c.S4);
                } else {
                    mem.WriteU8(c.At+0xD84, (byte)c.S1);
                    mem.WriteU8(c.At+0xD85, (byte)c.S1);
                    mem.WriteU8(c.At+0xD86, (byte)c.S1);
                }
                c.V1=0x800A0000;
                c.V1=mem.ReadU8(c.V1+0x15B0);
                c.V0=13;
                c.A0=c.S7;
                if(c.V1 == c.V0) {
                    c.A1=61;
                } else {
                    c.A1=60;
                }
                c.A2=0;
                c.A3=0;
                mem.WriteU32(c.SP+0x10, c.S2);
                mem.WriteU32(c.SP+0x14, c.S6);
                mem.WriteU32(c.SP+0x18, c.S5);
                mem.WriteU32(c.SP+0x1C, c.S3);
                mem.WriteU32(c.SP+0x20, 0);
                mem.WriteU32(c.SP+0x24, c.S3);
                c.RA=0x80061A3C;
                func_8005E504(c, m);
                c.S2=c.S2+8;
                c.S1=c.S1-24;
                c.S0=c.S0+1;
            }

            c.S0=0;
            c.S4=132;
            c.S3=16;
            c.S2=12;
            c.S1=132;
            while(true) {
                Interrupts.Poll(c, m);
                c.RA=0x80061A68;
                func_80076AC8(c, m);
                c.V0=c.V0&255;
                c.V0=(uint)(c.S0<c.V0?1:0);
                if(c.V0 == 0) {
                    break;
                }
                c.A0=c.S7;
                c.At=0x800A0000;
                if(c.S0 == 0) {
                    mem.WriteU8(c.At+0xD84, (byte)c.S4);
                    mem.WriteU8(c.At+0xD85, (byte)c.S4);
                    mem.WriteU8(c.At+0xD86, (byte)c.S4);
                } else {
                    mem.WriteU8(c.At+0xD84, (byte)c.S1);
                    mem.WriteU8(c.At+0xD85, (byte)c.S1);
                    mem.WriteU8(c.At+0xD86, (byte)c.S1);
                }
                c.A1=60;
                c.A2=0;
                c.A3=0;
                c.V0=74;
                mem.WriteU32(c.SP+0x14, c.V0);
                c.V0=15;
                mem.WriteU32(c.SP+0x10, c.S2);
                mem.WriteU32(c.SP+0x18, c.V0);
                mem.WriteU32(c.SP+0x1C, c.S3);
                mem.WriteU32(c.SP+0x20, c.S3);
                mem.WriteU32(c.SP+0x24, c.S3);
                c.RA=0x80061AE8;
                func_8005E504(c, m);
                c.S2=c.S2+8;
                c.S1=c.S1-24;
                c.S0=c.S0+1;
            }

            c.S0=0;
            c.S3=132;
            c.S2=292;
            c.S1=0;
            while(true) {
                Interrupts.Poll(c, m);
                c.RA=0x80061B10;
                func_80076AD4(c, m);
                c.V0=c.V0&255;
                c.V0=(uint)(c.S0<c.V0?1:0);
                c.S4=16;
                if(c.V0 == 0) {
                    break;
                }
                c.V0=72;
                c.At=0x800A0000;
                if(c.S0 == 0) {
                    mem.WriteU8(c.At+0xD84, (byte)c.S3);
                    mem.WriteU8(c.At+0xD85, (byte)c.S3);
                    mem.WriteU8(c.At+0xD86, (byte)c.S3);
                } else {
                    c.V0=c.V0-c.S1;
                    mem.WriteU8(c.At+0xD84, (byte)c.V0);
                    mem.WriteU8(c.At+0xD85, (byte)c.V0);
                    mem.WriteU8(c.At+0xD86, (byte)c.V0);
                }
                c.S1=c.S1+24;
                c.RA=0x80061B6C;
                func_80076AD4(c, m);
                c.A0=c.S7;
                c.A1=61;
                c.A2=0;
                c.A3=0;
                c.V0=c.V0&255;
                c.V0=c.V0<<3;
                c.V0=c.S2-c.V0;
                mem.WriteU32(c.SP+0x10, c.V0);
                c.V0=26;
                mem.WriteU32(c.SP+0x14, c.V0);
                c.V0=15;
                mem.WriteU32(c.SP+0x18, c.V0);
                c.V0=16;
                mem.WriteU32(c.SP+0x1C, c.V0);
                mem.WriteU32(c.SP+0x20, 0);
                mem.WriteU32(c.SP+0x24, 0);
                c.RA=0x80061BB0;
                func_8005E504(c, m);
                c.S2=c.S2+8;
                c.S0=c.S0+1;
            }

            c.S0=0;
            c.S3=132;
            c.S2=292;
            c.S1=0;
            while(true) {
                Interrupts.Poll(c, m);
                c.RA=0x80061BD4;
                func_80076ADC(c, m);
                c.V0=c.V0&255;
                c.V0=(uint)(c.S0<c.V0?1:0);
                if(c.V0 == 0) {
                    break;
                }
                c.V0=72;
                c.At=0x800A0000;
                if(c.S0 == 0) {
                    mem.WriteU8(c.At+0xD84, (byte)c.S3);
                    mem.WriteU8(c.At+0xD85, (byte)c.S3);
                    mem.WriteU8(c.At+0xD86, (byte)c.S3);
                } else {
                    c.V0=c.V0-c.S1;
                    mem.WriteU8(c.At+0xD84, (byte)c.V0);
                    mem.WriteU8(c.At+0xD85, (byte)c.V0);
                    mem.WriteU8(c.At+0xD86, (byte)c.V0);
                }
                c.S1=c.S1+24;
                c.RA=0x80061C30;
                func_80076ADC(c, m);
                c.A0=c.S7;
                c.A1=61;
                c.A2=0;
                c.A3=0;
                c.V0=c.V0&255;
                c.V0=c.V0<<3;
                c.V0=c.S2-c.V0;
                mem.WriteU32(c.SP+0x10, c.V0);
                c.V0=42;
                mem.WriteU32(c.SP+0x14, c.V0);
                c.V0=15;
                mem.WriteU32(c.SP+0x18, c.V0);
                mem.WriteU32(c.SP+0x1C, c.S4);
                mem.WriteU32(c.SP+0x20, c.S4);
                mem.WriteU32(c.SP+0x24, 0);
                c.RA=0x80061C70;
                func_8005E504(c, m);
                c.S2=c.S2+8;
                c.S0=c.S0+1;
            }

            c.RA=0x80061C84;
            func_80076AEC(c, m);
            c.V0=c.V0&255;
            c.V1=132;
            if(c.V0 != 0) {
                c.V0=mem.ReadU8(c.GP+0x51C);
                c.At=0x800A0000;
                mem.WriteU8(c.At+0xD84, (byte)c.V1);
                mem.WriteU8(c.At+0xD85, (byte)c.V1);
                mem.WriteU8(c.At+0xD86, (byte)c.V1);
                c.V1=c.V0+1;
                c.V0=(uint)(c.V0<5u?1:0);
                mem.WriteU8(c.GP+0x51C, (byte)c.V1);
                if(c.V0 == 0) {
                    c.V0=mem.ReadU8(c.GP+0x518);
                    mem.WriteU8(c.GP+0x51C, (byte)0);
                    c.V0=c.V0^1;
                    mem.WriteU8(c.GP+0x518, (byte)c.V0);
                }
                c.V0=mem.ReadU8(c.GP+0x518);
                if(c.V0 != 0) {
                    c.RA=0x80061CE8;
                    func_80076AEC(c, m);
                    c.A0=c.S7;
                    c.A1=61;
                    c.A2=0;
                    c.A3=0;
                    c.V1=c.S0<<3;
                    c.V1=c.V1+292;
                    c.V0=c.V0&255;
                    c.V0=c.V0<<3;
                    c.V1=c.V1-c.V0;
                    c.V0=74;
                    mem.WriteU32(c.SP+0x14, c.V0);
                    c.V0=15;
                    mem.WriteU32(c.SP+0x18, c.V0);
                    c.V0=16;
                    mem.WriteU32(c.SP+0x10, c.V1);
                    mem.WriteU32(c.SP+0x1C, c.V0);
                    mem.WriteU32(c.SP+0x20, c.V0);
                    mem.WriteU32(c.SP+0x24, c.V0);
                    c.RA=0x80061D34;
                    func_8005E504(c, m);
                }
                c.RA=0x80061D3C;
                func_80036DE4(c, m);
                if(c.V0 == 0) {
                    c.At=0x800A0000;
                    mem.WriteU8(c.At+0x188C, (byte)0);
                }
            }
            c.V0=128;
            c.At=0x800A0000;
            mem.WriteU8(c.At+0xD84, (byte)c.V0);
            mem.WriteU8(c.At+0xD85, (byte)c.V0);
            mem.WriteU8(c.At+0xD86, (byte)c.V0);
            c.S0=0;
            c.RA=0x80061D70;
            func_80073B10(c, m);

            c.V1=0x800A0000;
            c.V1=mem.ReadU32(c.V1+0x14F4);
            c.V1=(uint)(short)mem.ReadU16(c.V1);
            if(c.V1 != 0) {
                c.S2=16;
                c.S5=15;
                c.S4=8;
                c.S3=160;
                c.S6=128;
                c.S1=160;
                c.FP=c.V0;
                while(true) {
                    Interrupts.Poll(c, m);
                    c.V1=mem.ReadU32(c.FP);
                    c.V0=(uint)(c.V1<5u?1:0);
                    if(c.V0 == 0) {
                        c.V0=c.V1<<2;
                    } else {
                        c.V0=c.V1<<2;
                        c.At=0x80010000;
                        c.At=c.At+c.V0;
                        c.V0=mem.ReadU32(c.At+0x4F8);
                        bool tinted = false;
                        switch(c.V0) {
                            case 0x80061DD4:
                                c.V0=0x800A0000;
                                c.V0=mem.ReadU32(c.V0+0x14F4);
                                c.A0=c.S7;
                                c.V1=(uint)(short)mem.ReadU16(c.V0);
                                c.A1=59;
                                c.A2=0;
                                c.A3=1;
                                mem.WriteU32(c.SP+0x14, c.S2);
                                mem.WriteU32(c.SP+0x18, c.S5);
                                mem.WriteU32(c.SP+0x1C, c.S4);
                                mem.WriteU32(c.SP+0x20, 0);
                                mem.WriteU32(c.SP+0x24, 0);
                                break;
                            case 0x80061E08:
                                c.V1=mem.ReadU32(c.GP+0x0000087C);
                                c.V0=c.V1&1;
                                c.A0=c.S7;
                                if(c.V0 != 0) {
                                    c.V0=0x800A0000;
                                    c.V0=mem.ReadU32(c.V0+0x14F4);
                                    c.V1=(uint)(short)mem.ReadU16(c.V0);
                                    c.A1=59;
                                    c.A2=0;
                                    c.A3=0;
                                    mem.WriteU32(c.SP+0x14, c.S2);
                                    mem.WriteU32(c.SP+0x18, c.S5);
                                    mem.WriteU32(c.SP+0x1C, c.S4);
                                    mem.WriteU32(c.SP+0x20, 0);
                                    mem.WriteU32(c.SP+0x24, 0);
                                } else {
                                    c.V0=(uint)((int)c.V1>>6);
                                    c.V1=c.V0&7;
                                    c.V0=(uint)((int)c.V1<4?1:0);
                                    bool lowStage = c.V0 != 0;
                                    c.V0=(uint)((int)c.V1<6?1:0);
                                    c.At=0x800A0000;
                                    if(lowStage) {
                                        mem.WriteU8(c.At+0xD84, (byte)0);
                                        mem.WriteU8(c.At+0xD85, (byte)c.S3);
                                    } else if(c.V0 != 0) {
                                        mem.WriteU8(c.At+0xD84, (byte)c.S3);
                                        mem.WriteU8(c.At+0xD85, (byte)c.S3);
                                    } else {
                                        mem.WriteU8(c.At+0xD84, (byte)c.S6);
                                        mem.WriteU8(c.At+0xD85, (byte)0);
                                    }
                                    mem.WriteU8(c.At+0xD86, (byte)0);
                                    c.V0=0x800A0000;
                                    c.V0=mem.ReadU32(c.V0+0x14F4);
                                    c.A0=c.S7;
                                    tinted = true;
                                }
                                break;
                            case 0x80061EC4:
                                c.V0=0x800A0000;
                                c.V0=mem.ReadU32(c.V0+0x14F4);
                                c.At=0x800A0000;
                                mem.WriteU8(c.At+0xD84, (byte)0);
                                mem.WriteU8(c.At+0xD85, (byte)c.S3);
                                c.A0=c.S7;
                                mem.WriteU8(c.At+0xD86, (byte)0);
                                tinted = true;
                                break;
                            case 0x80061EE4:
                                c.V0=0x800A0000;
                                c.V0=mem.ReadU32(c.V0+0x14F4);
                                c.At=0x800A0000;
                                mem.WriteU8(c.At+0xD84, (byte)c.S3);
                                mem.WriteU8(c.At+0xD85, (byte)c.S3);
                                c.A0=c.S7;
                                mem.WriteU8(c.At+0xD86, (byte)0);
                                tinted = true;
                                break;
                            case 0x80061F04:
                                c.V0=0x800A0000;
                                c.V0=mem.ReadU32(c.V0+0x14F4);
                                c.A0=c.S7;
                                c.At=0x800A0000;
                                mem.WriteU8(c.At+0xD84, (byte)c.S6);
                                mem.WriteU8(c.At+0xD85, (byte)0);
                                mem.WriteU8(c.At+0xD86, (byte)0);
                                tinted = true;
                                break;
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                        if(tinted) {
                            c.V1=(uint)(short)mem.ReadU16(c.V0);
                            c.A1=59;
                            c.A2=0;
                            c.A3=0;
                            mem.WriteU32(c.SP+0x14, c.S2);
                            mem.WriteU32(c.SP+0x18, c.S5);
                            mem.WriteU32(c.SP+0x1C, c.S4);
                            mem.WriteU32(c.SP+0x20, c.S2);
                            mem.WriteU32(c.SP+0x24, c.S2);
                        }
                        c.V0=c.V1<<3;
                        c.V0=c.V0+c.V1;
                        c.V0=c.S1-c.V0;
                        mem.WriteU32(c.SP+0x10, c.V0);
                        c.RA=0x80061F60;
                        func_8005E504(c, m);
                    }
                    c.V0=0x800A0000;
                    c.V0=mem.ReadU32(c.V0+0x14F4);
                    c.At=0x800A0000;
                    mem.WriteU8(c.At+0xD84, (byte)c.S6);
                    mem.WriteU8(c.At+0xD85, (byte)c.S6);
                    mem.WriteU8(c.At+0xD86, (byte)c.S6);
                    c.V0=(uint)(short)mem.ReadU16(c.V0);
                    c.S1=c.S1+18;
                    c.S0=c.S0+1;
                    c.V0=(uint)(c.S0<c.V0?1:0);
                    if(c.V0 == 0) {
                        break;
                    }
                    c.FP=c.FP+4;
                }
                c.FP=c.FP+4;
            }

            c.V1=0x800A0000;
            c.V1=mem.ReadU32(c.V1+0x17A4);
            c.V0=0x4F0000;
            c.V0=c.V0|0xFFFF;
            c.V0=(uint)((int)c.V0<(int)c.V1?1:0);
            bool overLimit = c.V0 != 0;
            c.V0=0x7FFF0000;
            c.V0=c.V0|0xFFFF;
            if(overLimit) {
                if(c.V1 == c.V0) {
                    c.V0=0x500000;
                } else {
                    c.V0=0x500000;
                    c.At=0x800A0000;
                    mem.WriteU32(c.At+0x17A4, c.V0);
                }
                c.V0=12;
                mem.WriteU32(c.GP+0x00000510, c.V0);
            } else if(c.V1 == c.V0) {
                c.V0=0x92490000;
                c.V0=12;
                mem.WriteU32(c.GP+0x00000510, c.V0);
            } else {
                c.V0=0x92490000;
                c.V0=c.V0|0x2493;
                long scaled=(long)(int)c.V1*(long)(int)c.V0;
                c.LO=(uint)scaled;
                c.HI=(uint)(scaled>>32);
                c.T0=c.HI;
                c.V0=c.T0+c.V1;
                c.V0=(uint)((int)c.V0>>2);
                c.V1=(uint)((int)c.V1>>31);
                c.V0=c.V0-c.V1;
                c.V1=0x8000;
                c.V0=c.V0+c.V1;
                c.V0=(uint)((int)c.V0>>16);
                mem.WriteU32(c.GP+0x00000510, c.V0);
                if((int)c.V0<0) {
                    mem.WriteU32(c.GP+0x00000510, 0);
                }
                c.V0=mem.ReadU32(c.GP+0x00000510);
                c.V0=(uint)((int)c.V0<12?1:0);
                bool inRange = c.V0 != 0;
                c.V0=11;
                if(!inRange) {
                    mem.WriteU32(c.GP+0x00000510, c.V0);
                }
            }

            c.V1=mem.ReadU32(c.GP+0x00000510);
            c.V0=(uint)(c.V1<13u?1:0);
            if(c.V0 == 0) {
                c.V0=c.V1<<2;
            } else {
                c.V0=c.V1<<2;
                c.At=0x80010000;
                c.At=c.At+c.V0;
                c.V0=mem.ReadU32(c.At+0x510);
                switch(c.V0) {
                    case 0x80062060:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S6=188;
                        c.S2=215;
                        c.S1=32;
                        c.S0=12;
                        mem.WriteU32(c.SP+0x10, c.S6);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062094;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S5=219;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800620BC;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S4=250;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800620E4;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S3=281;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x8006210C;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        c.S2=216;
                        mem.WriteU32(c.SP+0x10, c.S6);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062134;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062158;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x8006217C;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x80062198:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S6=188;
                        c.S2=215;
                        c.S1=32;
                        c.S0=12;
                        mem.WriteU32(c.SP+0x10, c.S6);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800621CC;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S5=219;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800621F4;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S4=250;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x8006221C;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S3=281;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062244;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        c.S2=216;
                        mem.WriteU32(c.SP+0x10, c.S6);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x8006226C;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062290;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800622B4;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=4;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x800622D0:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S6=188;
                        c.S2=215;
                        c.S1=32;
                        c.S0=12;
                        mem.WriteU32(c.SP+0x10, c.S6);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062304;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S5=219;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x8006232C;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S4=250;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062354;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S3=281;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x8006237C;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        c.S2=216;
                        mem.WriteU32(c.SP+0x10, c.S6);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800623A4;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800623C8;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800623EC;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=5;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x80062408:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S6=188;
                        c.S2=215;
                        c.S1=32;
                        c.S0=12;
                        mem.WriteU32(c.SP+0x10, c.S6);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x8006243C;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S5=219;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062464;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S4=250;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x8006248C;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S3=281;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800624B4;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        c.S2=216;
                        mem.WriteU32(c.SP+0x10, c.S6);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800624DC;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062500;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=4;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062524;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=5;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x80062540:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S5=188;
                        c.S0=215;
                        c.S2=32;
                        c.S1=12;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x80062574;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S4=219;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x8006259C;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S3=250;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x800625C4;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        c.S0=216;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x800625EC;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x80062610;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=4;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x80062634:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S5=188;
                        c.S0=215;
                        c.S2=32;
                        c.S1=12;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x80062668;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S4=219;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x80062690;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S3=250;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x800626B8;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        c.S0=216;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x800626E0;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x80062704;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=5;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x80062728:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S5=188;
                        c.S0=215;
                        c.S2=32;
                        c.S1=12;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x8006275C;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S4=219;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x80062784;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S3=250;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x800627AC;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        c.S0=216;
                        mem.WriteU32(c.SP+0x10, c.S5);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x800627D4;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=4;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x800627F8;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=5;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S0);
                        mem.WriteU32(c.SP+0x18, c.S2);
                        mem.WriteU32(c.SP+0x1C, c.S1);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x8006281C:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S4=188;
                        c.S2=215;
                        c.S1=32;
                        c.S0=12;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062850;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S3=219;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062878;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        c.S2=216;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800628A0;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=4;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x800628BC:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S4=188;
                        c.S2=215;
                        c.S1=32;
                        c.S0=12;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800628F0;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S3=219;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062918;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=3;
                        c.A2=0;
                        c.A3=0;
                        c.S2=216;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062940;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=5;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x8006295C:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S4=188;
                        c.S2=215;
                        c.S1=32;
                        c.S0=12;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062990;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=2;
                        c.A2=0;
                        c.A3=0;
                        c.S3=219;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800629B8;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=4;
                        c.A2=0;
                        c.A3=0;
                        c.S2=216;
                        mem.WriteU32(c.SP+0x10, c.S4);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x800629E0;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=5;
                        c.A2=0;
                        c.A3=0;
                        mem.WriteU32(c.SP+0x10, c.S3);
                        mem.WriteU32(c.SP+0x14, c.S2);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x800629FC:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S2=188;
                        c.V0=215;
                        c.S1=32;
                        c.S0=12;
                        mem.WriteU32(c.SP+0x10, c.S2);
                        mem.WriteU32(c.SP+0x14, c.V0);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A30;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=4;
                        c.A2=0;
                        c.A3=0;
                        c.V0=216;
                        mem.WriteU32(c.SP+0x10, c.S2);
                        mem.WriteU32(c.SP+0x14, c.V0);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x80062A3C:
                        c.A0=c.S7;
                        c.A1=1;
                        c.A2=0;
                        c.A3=0;
                        c.S2=188;
                        c.V0=215;
                        c.S1=32;
                        c.S0=12;
                        mem.WriteU32(c.SP+0x10, c.S2);
                        mem.WriteU32(c.SP+0x14, c.V0);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A70;
                        func_8005EBE8(c, m);
                        c.A0=c.S7;
                        c.A1=5;
                        c.A2=0;
                        c.A3=0;
                        c.V0=216;
                        mem.WriteU32(c.SP+0x10, c.S2);
                        mem.WriteU32(c.SP+0x14, c.V0);
                        mem.WriteU32(c.SP+0x18, c.S1);
                        mem.WriteU32(c.SP+0x1C, c.S0);
                        c.RA=0x80062A9C;
                        func_8005EBE8(c, m);
                        break;
                    case 0x80062A9C:
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }

            c.V0=0x800A0000;
            c.V0=mem.ReadU32(c.V0+0x1778);
            c.A0=c.S7;
            if(c.V0 == 0) {
                c.A1=8;
                c.A2=200;
                c.RA=0x80062ABC;
                func_80060D5C(c, m);
                panelDrawn = true;
            }
        }
        if(!panelDrawn) {
            c.A1=30;
            c.A2=30;
            c.RA=0x80062AD0;
            func_80060D5C(c, m);
            c.A1=mem.ReadU32(c.GP+0x0000050C);
            c.A0=c.S7;
            c.A2=255;
            c.A3=255;
            c.V0=160;
            mem.WriteU32(c.SP+0x14, c.V0);
            c.V0=44;
            mem.WriteU32(c.SP+0x18, c.V0);
            c.V0=12;
            mem.WriteU32(c.SP+0x10, 0);
            mem.WriteU32(c.SP+0x1C, c.V0);
            c.RA=0x80062B00;
            func_8005F8D8(c, m);
        }

        c.V0=0x800A0000;
        c.V0=mem.ReadU32(c.V0+0x1778);
        c.A0=c.S7;
        if(c.V0 == 0) {
            c.A1=300;
            c.A2=195;
            c.RA=0x80062B20;
            func_800603A0(c, m);
            c.A0=c.S7;
            c.A1=12;
            c.A2=222;
            c.RA=0x80062B30;
            func_80060F5C(c, m);
            c.A0=c.S7;
            c.A1=8;
            c.A2=172;
            c.RA=0x80062B40;
            func_80060390(c, m);
        }
        c.RA=mem.ReadU32(c.SP+0x64);
        c.FP=mem.ReadU32(c.SP+0x60);
        c.S7=mem.ReadU32(c.SP+0x5c);
        c.S6=mem.ReadU32(c.SP+0x58);
        c.S5=mem.ReadU32(c.SP+0x54);
        c.S4=mem.ReadU32(c.SP+0x50);
        c.S3=mem.ReadU32(c.SP+0x4c);
        c.S2=mem.ReadU32(c.SP+0x48);
        c.S1=mem.ReadU32(c.SP+0x44);
        c.S0=mem.ReadU32(c.SP+0x40);
        c.SP=c.SP+0x68;
    }
}
