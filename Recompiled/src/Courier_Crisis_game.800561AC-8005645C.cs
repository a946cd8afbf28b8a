/*
 * Three routines that work on guest memory through a CPU register context. func_800561AC clamps a
 * 16.16 fixed-point point in A2 against a box whose corners are in A0. It scales each overshoot
 * and adds it to the other field of the point, and records in A3 which edge was hit. func_80056454
 * returns at once. func_8005645C works only while bit 64 of the word at A0+8 is clear: it fills
 * the record at A1 a single time from halfword tables indexed by A0+140, mirroring the offsets
 * where flag bits say so, and then stores a halfword at A1+44.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled{ public static partial class Courier_Crisis_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800561AC(CpuContext c, IMemory m) { PSMemory a=(PSMemory)m;
    // Halfwords +4/+28 and +8/+32 are two pairs of sign-extended bounds. Each pair is ordered so
    // that T1 and T3 hold the smaller value and T2 and A0 the larger, all shifted into 16.16 fixed
    // point.
    c.T0 = (uint)(short)a.ReadU16(c.A0+4);
    c.V1 = (uint)(short)a.ReadU16(c.A0+28);
    c.V0 = (int)c.T0 < (int)c.V1? 1u : 0;
    if(c.V0!=0){
        c.T1 = (c.T0)<<(16);
        c.T2 = (c.V1)<<(16);
    }else{
        c.T1 = (c.V1)<<(16);
        c.T2 = (c.T0)<<(16);
    }
    c.V1 = (uint)(short)a.ReadU16(c.A0+8);
    // A0 is overwritten here, so the box cannot be read again after this point.
    c.A0 = (uint)(short)a.ReadU16(c.A0+32);
    c.V0 = (int)c.V1 < (int)c.A0? 1u : 0;
    if(c.V0!=0){
        c.T3 = (c.V1)<<(16);
        c.A0 = (c.A0)<<(16);
    }else{
        c.T3 = (c.A0)<<(16);
        c.A0 = (c.V1)<<(16);
    }
    // The three result words start at zero, so they stay zero when the point lies inside the
    // bounds; a bound counts as inside because only strict comparisons trigger.
    a.WriteU32(c.A3+0,0u);
    a.WriteU32(c.A3+4,0u);
    a.WriteU32(c.A3+8,0u);
    c.T0 = a.ReadU32(c.A2+0);
    c.V0 = (int)c.T0 < (int)c.T1? 1u : 0;
    if(c.V0!=0){
        c.V1 = (uint)(short)a.ReadU16(c.A1+2);
        c.V0 = c.T0 - c.T1;
        // A zero divisor is replaced by 65536 instead of a quotient, so the multiply below adds
        // exactly the word at A1+8.
        if(c.V1==0){
            c.V1 = 65536u;
        }else{
            // C# throws OverflowException for int.MinValue / -1, so that pair gets the quotient
            // 0x80000000 explicitly before Bios.Break runs.
            if(c.V0==0x80000000u&&c.V1==0xffffffffu){ c.LO=0x80000000u; c.HI=0; }
            else { c.LO=(uint)((int)c.V0 / (int)c.V1); c.HI=(uint)((int)c.V0 % (int)c.V1); }
            c.At = 0x80000000u;
            if(c.V1==0xffffffffu&&c.V0==c.At){
                Bios.Break(c,m);
            }
            c.V1 = c.LO;
        }
        // The point is clamped to the edge before the scaled overshoot is applied.
        a.WriteU32(c.A2+0,c.T1);
        c.T6 = a.ReadU32(c.A1+8);
        {var product=(long)(int)c.T6 * (long)(int)c.V1; c.LO=(uint)product; c.HI=(uint)(product >> 32);}
        // T4 and T5 join bits 16–47 of the 64-bit product, which is a 16.16 multiply. For example,
        // an overshoot of -5.0 (-327680) with divisor 4 gives -81920; times 0x20000 (2.0) that is
        // -10737418240, whose middle bits are -163840, so -2.5 is added to A2+8.
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = (c.T4)>>(16);
        c.T5 = (c.T5)<<(16);
        c.V0 = c.T4 + c.T5;
        c.V1 = a.ReadU32(c.A2+8);
        c.V1 = c.V1 + c.V0;
        c.V0 = 65536u;
        a.WriteU32(c.A2+8,c.V1);
        // 65536 in A3+0 marks the low edge; the high-edge branch stores 0xFFFF0000, which is
        // -65536.
        a.WriteU32(c.A3+0,c.V0);
    }else{
        // The high edge is tested only when the point is not below the low edge.
        c.V0 = (int)c.T2 < (int)c.T0? 1u : 0;
        if(c.V0!=0){
            c.V1 = (uint)(short)a.ReadU16(c.A1+2);
            c.V0 = c.T0 - c.T2;
            if(c.V1==0){
                c.V1 = 65536u;
            }else{
                if(c.V0==0x80000000u&&c.V1==0xffffffffu){ c.LO=0x80000000u; c.HI=0; }
                else { c.LO=(uint)((int)c.V0 / (int)c.V1); c.HI=(uint)((int)c.V0 % (int)c.V1); }
                c.At = 0x80000000u;
                if(c.V1==0xffffffffu&&c.V0==c.At){
                    Bios.Break(c,m);
                }
                c.V1 = c.LO;
            }
            a.WriteU32(c.A2+0,c.T2);
            c.T6 = a.ReadU32(c.A1+8);
            {var product=(long)(int)c.T6 * (long)(int)c.V1; c.LO=(uint)product; c.HI=(uint)(product >> 32);}
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = (c.T4)>>(16);
            c.T5 = (c.T5)<<(16);
            c.V0 = c.T4 + c.T5;
            c.V1 = a.ReadU32(c.A2+8);
            c.V1 = c.V1 + c.V0;
            c.V0 = 4294901760u;
            a.WriteU32(c.A2+8,c.V1);
            a.WriteU32(c.A3+0,c.V0);
        }
    }
    // This reads A2+8 after the first axis may have added to it, so that addition takes part in
    // this test.
    c.T0 = a.ReadU32(c.A2+8);
    c.V0 = (int)c.T0 < (int)c.T3? 1u : 0;
    if(c.V0!=0){
        c.V1 = (uint)(short)a.ReadU16(c.A1+10);
        c.V0 = c.T0 - c.T3;
        if(c.V1==0){
            c.V1 = 65536u;
        }else{
            if(c.V0==0x80000000u&&c.V1==0xffffffffu){ c.LO=0x80000000u; c.HI=0; }
            else { c.LO=(uint)((int)c.V0 / (int)c.V1); c.HI=(uint)((int)c.V0 % (int)c.V1); }
            c.At = 0x80000000u;
            if(c.V1==0xffffffffu&&c.V0==c.At){
                Bios.Break(c,m);
            }
            c.V1 = c.LO;
        }
        // The divisor comes from A1+10 and the scale from A1+0, and the result is added to A2+0,
        // which the first axis may already have clamped.
        c.A1 = a.ReadU32(c.A1+0);
        {var product=(long)(int)c.A1 * (long)(int)c.V1; c.LO=(uint)product; c.HI=(uint)(product >> 32);}
        c.T4 = c.LO;
        c.T5 = c.HI;
        c.T4 = (c.T4)>>(16);
        c.T5 = (c.T5)<<(16);
        c.V0 = c.T4 + c.T5;
        c.V1 = a.ReadU32(c.A2+0);
        a.WriteU32(c.A2+8,c.T3);
        c.V1 = c.V1 + c.V0;
        c.V0 = 65536u;
        a.WriteU32(c.A2+0,c.V1);
        // A3+0 is set to zero here, replacing whatever the first axis stored, and A3+8 takes the
        // ±65536 edge marker.
        a.WriteU32(c.A3+0,0u);
        a.WriteU32(c.A3+8,c.V0);
    }else{
        c.V0 = (int)c.A0 < (int)c.T0? 1u : 0;
        if(c.V0!=0){
            c.V1 = (uint)(short)a.ReadU16(c.A1+10);
            c.V0 = c.T0 - c.A0;
            if(c.V1==0){
                c.V1 = 65536u;
            }else{
                if(c.V0==0x80000000u&&c.V1==0xffffffffu){ c.LO=0x80000000u; c.HI=0; }
                else { c.LO=(uint)((int)c.V0 / (int)c.V1); c.HI=(uint)((int)c.V0 % (int)c.V1); }
                c.At = 0x80000000u;
                if(c.V1==0xffffffffu&&c.V0==c.At){
                    Bios.Break(c,m);
                }
                c.V1 = c.LO;
            }
            c.A1 = a.ReadU32(c.A1+0);
            {var product=(long)(int)c.A1 * (long)(int)c.V1; c.LO=(uint)product; c.HI=(uint)(product >> 32);}
            c.T4 = c.LO;
            c.T5 = c.HI;
            c.T4 = (c.T4)>>(16);
            c.T5 = (c.T5)<<(16);
            c.V0 = c.T4 + c.T5;
            c.V1 = a.ReadU32(c.A2+0);
            a.WriteU32(c.A2+8,c.A0);
            c.V1 = c.V1 + c.V0;
            c.V0 = 4294901760u;
            a.WriteU32(c.A2+0,c.V1);
            a.WriteU32(c.A3+0,0u);
            a.WriteU32(c.A3+8,c.V0);
        }
    }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80056454(CpuContext c, IMemory m) {
    // Returns with no effect on the context or memory.
    return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005645C(CpuContext c, IMemory m) { PSMemory a=(PSMemory)m;
    // A0 is kept in A3 because A0 is reused as scratch below.
    c.A3 = c.A0;
    c.V0 = a.ReadU32(c.A3+8);
    c.V0 = c.V0 & 64;
    // With bit 64 set, nothing in A1 is written.
    if(c.V0==0){
        c.A0 = a.ReadU16(c.A1+26);
        c.V0 = c.A0 & 32768;
        // Bit 0x8000 marks the record as already filled. 32960 sets 0x8000, 0x80 and 0x40, so
        // later calls skip the fill.
        if(c.V0==0){
            c.V0 = c.A0 | 32960;
            c.V1 = (uint)(short)a.ReadU16(c.A1+48);
            a.WriteU16(c.A1+26,(ushort)c.V0);
            // A2 replaces the halfword at A1+48 only when that halfword is non-negative as a
            // signed value.
            if((int)c.V1 >= 0){
                a.WriteU16(c.A1+48,(ushort)c.A2);
            }
            c.V0 = a.ReadU16(c.A1+26);
            // Bit 16 chooses mirroring for the first offset group and bit 32 for the second.
            c.V1 = c.V0 & 48;
            uint mirror = c.V1;
            // The index at A3+140 times two selects a halfword in the table at A3+206, and that
            // same value goes into all four fields.
            foreach(uint offset in new uint[]{ 8, 16, 32, 24 }){
                c.V0 = a.ReadU16(c.A3+140);
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.A3;
                c.V0 = a.ReadU16(c.V0+206);
                a.WriteU16(c.A1+offset,(ushort)c.V0);
            }
            foreach(uint offset in new uint[]{ 4, 12, 28, 20 }){
                c.V0 = a.ReadU16(c.A3+140);
                c.A0 = a.ReadU16(c.A1+offset);
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.A3;
                c.V1 = a.ReadU16(c.V0+174);
                c.V0 = a.ReadU16(c.V0+142);
                // Unmirrored, the result is base(+174) + old − base(+142); mirrored, it is
                // base(+142) + (base(+174) − old). For example, with 100, 40 and old 50 the result
                // is 110 unmirrored or 90 mirrored.
                if((mirror & 16)==0){
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 - c.V0;
                    a.WriteU16(c.A1+offset,(ushort)c.V1);
                }else{
                    c.V1 = c.V1 - c.A0;
                    c.V0 = c.V0 + c.V1;
                    a.WriteU16(c.A1+offset,(ushort)c.V0);
                }
            }
            foreach(uint offset in new uint[]{ 6, 14, 30, 22 }){
                c.V0 = a.ReadU16(c.A3+140);
                c.A0 = a.ReadU16(c.A1+offset);
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.A3;
                c.V1 = a.ReadU16(c.V0+190);
                c.V0 = a.ReadU16(c.V0+158);
                // Same rule for the second group, using the tables at +190 and +158.
                if((mirror & 32)==0){
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 - c.V0;
                    a.WriteU16(c.A1+offset,(ushort)c.V1);
                }else{
                    c.V1 = c.V1 - c.A0;
                    c.V0 = c.V0 + c.V1;
                    a.WriteU16(c.A1+offset,(ushort)c.V0);
                }
            }
        }
        // A value is computed only when the word at A3+0 equals 1; any other value stores 65535.
        c.V1 = a.ReadU32(c.A3+0);
        c.V0 = (1u);
        if(c.V1!=c.V0){
            c.V0 = 65535u;
        }else{
            c.V0 = a.ReadU16(c.A3+140);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A3;
            // The word is taken from the table at A3+352, indexed by four times the index; a zero
            // word stores 65535.
            c.A0 = a.ReadU32(c.V0+352);
            if(c.A0==0){
                c.V1 = 0xC4EC0000u;
                c.V0 = 65535u;
            }else{
                c.V1 = 0xC4EC0000u;
                c.V0 = 0x800A0000u;
                // The word at 0x800A148C is subtracted; the difference is multiplied by
                // 0xC4EC4EC5, and the low 32 bits are shifted right by 2 with zero fill.
                c.V0 = a.ReadU32(c.V0+5260);
                c.V1 = c.V1 | 20165;
                c.V0 = c.A0 - c.V0;
                {var product=(long)(int)c.V0 * (long)(int)c.V1; c.LO=(uint)product; c.HI=(uint)(product >> 32);}
                c.T0 = c.LO;
                c.V0 = c.T0 >> 2;
            }
        }
        // Only the low 16 bits are kept. This store runs whenever bit 64 is clear, even when the
        // fill was skipped.
        a.WriteU16(c.A1+44,(ushort)c.V0);
    }
    }
}}
