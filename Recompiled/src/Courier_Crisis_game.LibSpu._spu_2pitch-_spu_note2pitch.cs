/*
 * Scales a base value by powers of 4155/4096 in fixed point. _spu_2pitch takes A1>>5 whole steps
 * by repeated multiplication, then blends linearly by A1&31 thirty-seconds toward the next step.
 * _spu_note2pitch first reduces two notes to a signed difference, then a power-of-two base and a
 * remainder, runs the same loop inline and caps the result.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
namespace Recompiled;

public static partial class Courier_Crisis_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_2pitch(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;
        // T0 = A0*4096 is the lower blend bound and LO = A0*4155 the upper one.
        c.V1 = 4155u;
        { long _s = (long)(int)c.A0 * (long)(int)c.V1; c.LO = (uint)_s; c.HI = (uint)(_s >> 32); };
        c.SP -= 16u;
        c.T0 = c.A0 << 12;
        c.A2 = 0u;
        c.A3 = c.A1 >> 5;
        c.A1 = c.A1 & 31u;
        c.T1 = c.LO;
        mem.WriteU32(c.SP + 8, c.T1);
        if (c.A3 != 0u)
        {
            { long _s = (long)(int)c.A0 * (long)(int)c.V1; c.LO = (uint)_s; c.HI = (uint)(_s >> 32); };
            do
            {
                Interrupts.Poll(c, m);
                // The shifts compute 4155*V1 as ((65*V1)*16 - V1)*4 - V1; after >>12 the
                // multiplier grows per pass, for example from 4155 to 4214. T0 takes the previous
                // product.
                c.V0 = c.V1 << 6;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.T0 = c.LO;
                c.V1 = c.V0 - c.V1;
                c.V1 = c.V1 >> 12;
                { long _s = (long)(int)c.A0 * (long)(int)c.V1; c.LO = (uint)_s; c.HI = (uint)(_s >> 32); };
                c.A2 = c.A2 + 1u;
                c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
                c.T1 = c.LO;
                mem.WriteU32(c.SP + 8, c.T1);
            } while (c.V0 != 0u);
        }
        c.T1 = mem.ReadU32(c.SP + 8);
        // Example: A0=1000, A1=16 gives T0=4096000 and an upper bound of 4155000. The step is
        // 59000>>5 = 1843, times 16 is 29488, so the result is 4125488>>12 = 1007.
        c.V0 = c.T1 - c.T0;
        c.V0 = c.V0 >> 5;
        { long _s = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)_s; c.HI = (uint)(_s >> 32); };
        c.T1 = c.LO;
        c.V0 = c.T0 + c.T1;
        c.V0 = c.V0 >> 12;
        c.SP += 16;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _spu_note2pitch(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 16u;
        // Each note is its high byte times 128 plus its low byte, so (72,0) minus (60,0) gives
        // 1536.
        c.A0 = c.A0 & 65535u;
        c.A0 = c.A0 << 7;
        c.A1 = c.A1 & 65535u;
        c.A0 = c.A0 + c.A1;
        c.A2 = c.A2 & 65535u;
        c.A2 = c.A2 << 7;
        c.A3 = c.A3 & 65535u;
        c.A2 = c.A2 + c.A3;
        c.A2 = c.A2 - c.A0;
        c.A1 = c.A2;
        if ((int)c.A2 < 0)
        {
            c.A1 = (uint)(0u - c.A2);
        }
        // Multiplying by 0x2AAAAAAB and taking HI>>8 with the sign fix divides by 1536; the
        // remainder is rebuilt from the quotient times 1536.
        c.V0 = 715784192u;
        c.V0 = c.V0 | 43691u;
        { long _s = (long)(int)c.A1 * (long)(int)c.V0; c.LO = (uint)_s; c.HI = (uint)(_s >> 32); };
        c.V0 = (uint)((int)c.A1 >> 31);
        c.T1 = c.HI;
        c.V1 = (uint)((int)c.T1 >> 8);
        c.V1 = c.V1 - c.V0;
        c.A0 = c.V1;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 9;
        c.V1 = c.A1 - c.V0;
        // A negative difference with a remainder rounds the quotient up and uses 1536 minus the
        // remainder. Example: -100 gives q=1, remainder 1436 and base 2048.
        if ((int)c.A2 < 0)
        {
            c.V0 = 1536u;
            if (c.V1 != 0u)
            {
                c.A0 = c.A0 + 1u;
                c.V1 = c.V0 - c.V1;
            }
            c.V0 = 4096u;
            c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
        }
        else
        {
            c.V0 = 4096u;
            c.V0 = c.V0 << ((int)c.A0 & 31);
        }
        c.A2 = c.V0 & 65535u;
        c.A0 = 4155u;
        { long _s = (long)(int)c.A2 * (long)(int)c.A0; c.LO = (uint)_s; c.HI = (uint)(_s >> 32); };
        c.A3 = c.A2 << 12;
        c.A1 = 0u;
        c.V0 = c.V1;
        if ((int)c.V1 < 0)
        {
            c.V0 = (uint)(0u - c.V0);
        }
        c.V1 = c.V0 >> 5;
        c.T0 = c.V0 & 31u;
        c.T1 = c.LO;
        mem.WriteU32(c.SP + 8, c.T1);
        if (c.V1 != 0u)
        {
            { long _s = (long)(int)c.A2 * (long)(int)c.A0; c.LO = (uint)_s; c.HI = (uint)(_s >> 32); };
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = c.A0 << 6;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 2;
                c.A3 = c.LO;
                c.A0 = c.V0 - c.A0;
                c.A0 = c.A0 >> 12;
                { long _s = (long)(int)c.A2 * (long)(int)c.A0; c.LO = (uint)_s; c.HI = (uint)(_s >> 32); };
                c.A1 = c.A1 + 1u;
                c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0);
                c.T1 = c.LO;
                mem.WriteU32(c.SP + 8, c.T1);
            } while (c.V0 != 0u);
        }
        c.T1 = mem.ReadU32(c.SP + 8);
        c.V0 = c.T1 - c.A3;
        c.V0 = c.V0 >> 5;
        { long _s = (long)(int)c.V0 * (long)(int)c.T0; c.LO = (uint)_s; c.HI = (uint)(_s >> 32); };
        c.T1 = c.LO;
        c.V0 = c.A3 + c.T1;
        c.V1 = c.V0 >> 12;
        // Results of 16384 or more are capped at 16383.
        c.V0 = (uint)(c.V1 < 16384u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V1 = 16383u;
        }
        c.V0 = c.V1 & 65535u;
        c.SP += 16;
    }
}
