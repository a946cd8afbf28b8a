/*
 * Handles a dispatch word, a bit-mask sequence matcher and a selection kept in gp-relative words.
 * The selection words are the chosen 8-byte table entry index (gp+1464), a sub-index drawn within
 * it (gp+1468), a signed 16-bit amount (gp+1472) and an on flag (gp+1476). func_80081F14 links the
 * matcher to the selection: a completed sequence chooses entry 8 or 9, stops the selection and
 * restarts it if it had been on. The handlers that receive 2 clear the word that func_80081CC0
 * calls through. The last three methods turn a coordinate pair into a rounded distance and pass
 * byte-swapped table words to func_8007FD5C.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    /// <summary>
    /// Zeroes one global word. If the next global word holds a nonzero address, it calls that
    /// address through Dispatcher.Call with A0 reduced to its low byte; RA is set first so the
    /// callee returns here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081CC0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.At = 2148204544;
        mem.WriteU32(c.At - 22752, 0);
        c.V0 = 2148204544;
        c.V0 = (mem.ReadU32(c.V0 - 22748));
        c.SP = c.SP - 24;
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 16, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.A0 = c.A0 & 255;
            c.RA = 2148015332;
            Dispatcher.Call(c, m, c.V0);
        }
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// A low byte of A0 other than 2 is passed on to func_800816CC. A value of 2 clears the
    /// dispatch word, so later calls to func_80081CC0 skip the indirect call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081CF4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A0 = c.A0 & 255;
        c.V0 = 2;
        if (c.A0 != c.V0)
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.RA = 2148015392;
            func_800816CC(c, m);
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.At = 2148204544;
            mem.WriteU32(c.At - 22748, 0);
        }
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Same split as above. With 2, it also clears the dispatch word, then calls func_800815D4 when
    /// a nearby global word is 3 and otherwise writes 0xFFFF to a global halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081D30(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A0 = c.A0 & 255;
        c.V0 = 2;
        if (c.A0 != c.V0)
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.RA = 2148015500;
            func_800816CC(c, m);
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.V0 = 2148204544;
            c.V0 = c.V0 - 22768;
            c.At = 2148204544;
            mem.WriteU32(c.At - 22748, 0);
            c.V1 = (mem.ReadU32(c.V0));
            c.V0 = 3;
            if (c.V1 != c.V0)
            {
                c.V0 = ~0u;
                c.At = 2148204544;
                mem.WriteU16(c.At - 22708, (ushort)c.V0);
            }
            else
            {
                c.V0 = ~0u;
                c.RA = 2148015468;
                func_800815D4(c, m);
            }
        }
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Same split; with 2, it clears the dispatch word and calls func_800815A4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081D9C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A0 = c.A0 & 255;
        c.V0 = 2;
        if (c.A0 != c.V0)
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.RA = 2148015568;
            func_800816CC(c, m);
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.At = 2148204544;
            mem.WriteU32(c.At - 22748, 0);
            c.RA = 2148015552;
            func_800815A4(c, m);
        }
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// With 2, it clears the dispatch word and sets the halfword used by func_80081D30 to 0xFFFF,
    /// without checking for 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081DE0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A0 = c.A0 & 255;
        c.V0 = 2;
        if (c.A0 != c.V0)
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.RA = 2148015640;
            func_800816CC(c, m);
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.V0 = ~0u;
            c.At = 2148204544;
            mem.WriteU32(c.At - 22748, 0);
            c.At = 2148204544;
            mem.WriteU16(c.At - 22708, (ushort)c.V0);
        }
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// If a global word is nonzero, it passes that word with 2048 to func_80081860 and zeroes it,
    /// so a later call does not pass it again. It then calls func_80081080 with another global word
    /// and CdDataCallback_game with 0, and zeroes a third global word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081E28(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A0 = 2148204544;
        c.A0 = (mem.ReadU32(c.A0 - 22712));
        c.SP = c.SP - 24;
        if (c.A0 == 0)
        {
            mem.WriteU32(c.SP + 16, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.A1 = 2048;
            c.RA = 2148015684;
            func_80081860(c, m);
            c.At = 2148204544;
            mem.WriteU32(c.At - 22712, 0);
        }
        c.A0 = 2148204544;
        c.A0 = (mem.ReadU32(c.A0 - 22716));
        c.RA = 2148015708;
        func_80081080(c, m);
        c.A0 = 0;
        c.RA = 2148015716;
        CdDataCallback_game(c, m);
        c.At = 2148204544;
        mem.WriteU32(c.At - 22720, 0);
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Advances one step of a mask sequence held in the record in A0. +0 points to an array of
    /// 32-bit masks, +4 is the signed length, +5 the signed step index and +6 a latch byte. The
    /// global word read first supplies the current bits. A step is tried only when those bits are
    /// nonzero and the latch is clear; each tried step sets the latch, and only bits reading zero
    /// clear it. The method returns 1 only when the last step matches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081E7C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A2 = 2148204544;
        c.A2 = (mem.ReadU32(c.A2 - 10972));
        c.SP = c.SP - 8;
        c.A1 = c.A0;
        if (c.A2 == 0)
        {
            c.A3 = 0;
            mem.WriteU8(c.A1 + 6, (byte)(0));
            c.V0 = c.A3;
        }
        else
        {
            c.A3 = 0;
            c.V0 = (uint)(sbyte)(mem.ReadU8(c.A1 + 6));
            if (c.V0 != 0)
            {
                c.V0 = c.A3;
            }
            else
            {
                c.V0 = c.A3;
                c.A0 = (uint)(sbyte)(mem.ReadU8(c.A1 + 5));
                c.V1 = (mem.ReadU32(c.A1));
                c.V0 = (uint)((int)c.A0 << 2);
                c.V0 = c.V0 + c.V1;
                c.V1 = (mem.ReadU32(c.V0));
                // A step matches when every bit of the mask is present in the current bits; extra
                // bits do not matter. Example: mask 0x0A against 0x0E matches, against 0x06 it
                // does not.
                c.V0 = c.A2 & c.V1;
                if (c.V0 == c.V1)
                {
                    c.V0 = c.A0 + 1;
                    c.V1 = (uint)(sbyte)(mem.ReadU8(c.A1 + 4));
                    mem.WriteU8(c.A1 + 5, (byte)(c.V0));
                    // Sign-extends the advanced index and compares it with the signed length;
                    // reaching the length resets the index to 0 and returns 1. Example: length 3
                    // with index 2 matching gives 3, which completes the sequence.
                    c.V0 = c.V0 << 24;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 1;
                    }
                    else
                    {
                        c.V0 = 1;
                        mem.WriteU8(c.A1 + 5, (byte)(0));
                        c.A3 = 1;
                        c.V0 = 1;
                    }
                }
                else
                {
                    // A failed step restarts at index 0 but still sets the latch, so the bits must
                    // return to zero before the first step can be tried again.
                    c.V0 = c.A0 + 1;
                    mem.WriteU8(c.A1 + 5, (byte)(0));
                    c.V0 = 1;
                }
                mem.WriteU8(c.A1 + 6, (byte)(c.V0));
                c.V0 = c.A3;
            }
        }
        c.SP = c.SP + 8;
        return;
    }

    /// <summary>
    /// Checks two sequence records at fixed addresses. Completing the first picks entry 8 and skips
    /// the second record on that call; completing the second picks entry 9. On completion it makes
    /// two func_8007CCA0 calls with 53 and 41, stops the selection if it was on, selects the new
    /// entry and restarts it when it had been on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081F14(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 48;
        mem.WriteU32(c.SP + 32, c.S0);
        c.S0 = 0;
        mem.WriteU32(c.SP + 40, c.S2);
        c.S2 = 0;
        c.A0 = 2148139008;
        c.A0 = c.A0 + 4144;
        mem.WriteU32(c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 36, c.S1);
        c.RA = 2148015932;
        func_80081E7C(c, m);
        if (c.V0 != 0)
        {
            c.S0 = 1;
            c.S2 = 8;
        }
        else
        {
            c.A0 = 2148139008;
            c.A0 = c.A0 + 4152;
            c.RA = 2148015968;
            func_80081E7C(c, m);
            if (c.V0 != 0)
            {
                c.S0 = 1;
                c.S2 = 9;
            }
        }
        if (c.S0 == 0)
        {
            c.A0 = 53;
        }
        else
        {
            c.A0 = 53;
            c.A1 = 0;
            c.A2 = 255;
            c.A3 = 255;
            c.S1 = 6000;
            c.S0 = 255;
            mem.WriteU32(c.SP + 16, c.S1);
            mem.WriteU32(c.SP + 20, c.S0);
            mem.WriteU32(c.SP + 24, 0);
            c.RA = 2148016028;
            func_8007CCA0(c, m);
            c.A0 = 41;
            c.A1 = 0;
            c.A2 = 255;
            c.A3 = 255;
            mem.WriteU32(c.SP + 16, c.S1);
            mem.WriteU32(c.SP + 20, c.S0);
            mem.WriteU32(c.SP + 24, 0);
            c.RA = 2148016060;
            func_8007CCA0(c, m);
            c.RA = 2148016068;
            // S0 keeps the on flag read before func_80082158 clears it, so only a selection that
            // was running is restarted.
            func_80082294(c, m);
            c.S0 = c.V0;
            if (c.S0 != 0)
            {
                c.RA = 2148016088;
                func_80082158(c, m);
            }
            c.A0 = c.S2;
            c.RA = 2148016096;
            func_800822A0(c, m);
            if (c.S0 != 0)
            {
                c.V1 = 2148204544;
                // The restart amount is three times a global halfword, capped at 255 when its
                // sign-extended 16-bit value is 256 or more. Example: 50 gives 150, and 100 gives
                // 300, which becomes 255.
                c.V1 = (mem.ReadU16(c.V1 - 11002));
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = 255;
                }
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.RA = 2148016164;
                func_8008217C(c, m);
                c.RA = 2148016172;
                func_80082228(c, m);
            }
        }
        c.RA = (mem.ReadU32(c.SP + 44));
        c.S2 = (mem.ReadU32(c.SP + 40));
        c.S1 = (mem.ReadU32(c.SP + 36));
        c.S0 = (mem.ReadU32(c.SP + 32));
        c.SP = c.SP + 48;
        return;
    }

    /// <summary>
    /// Returns a sub-index from 0 to N-1, where N is the signed half at +4 of the 8-byte entry
    /// selected by gp+1464. It returns 0 when func_8006C008 returns 2 or when the low 16 bits of
    /// func_8006BC4C's result are zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082048(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.RA = 2148016216;
        func_8006C008(c, m);
        c.V1 = 2;
        if (c.V0 == c.V1)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.RA = 2148016236;
            func_8006BC4C(c, m);
            // Shifting out the high half turns "low half nonzero" into 1, and negating it gives
            // -1, which continues to the draw; 0 returns 0.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)(0 < c.V0 ? 1 : 0);
            c.V1 = 0 - c.V0;
            c.V0 = ~0u;
            if (c.V1 != c.V0)
            {
                c.V0 = c.V1;
            }
            else
            {
                c.V0 = c.V1;
                c.RA = 2148016268;
                func_80084E2C(c, m);
                c.V1 = (mem.ReadU32(c.GP + 1464));
                c.V1 = c.V1 << 3;
                c.At = 2148139008;
                c.At = c.At + c.V1;
                c.V1 = (uint)(short)(mem.ReadU16(c.At - 25444));
                // The remainder in HI of the low 16 bits of func_80084E2C's result divided by N is
                // the result. Example: 0x12345 keeps 0x2345 = 9029, and N = 10 gives 9. A zero N
                // skips the divide and calls Bios.Break; int.MinValue / -1 is given fixed LO and
                // HI.
                c.V0 = c.V0 & 65535;
                if (c.V1 != 0)
                {
                    if (c.V0 == 2147483648 && c.V1 == ~0u)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                if (c.V1 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = ~0u;
                if (c.V1 != c.At)
                {
                    c.At = 2147483648;
                }
                else
                {
                    c.At = 2147483648;
                    if (c.V0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                c.V1 = c.HI;
                c.V0 = c.V1;
            }
        }
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Calls func_8007F9DC, sets the amount to 140 and the entry word to 6, then selects entry 0.
    /// Writing 6 first makes func_800822A0 see a change from 6 to 0, so it always draws a new
    /// sub-index.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800820EC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.RA = 2148016380;
        func_8007F9DC(c, m);
        c.V0 = 140;
        mem.WriteU16(c.GP + 1472, (ushort)(c.V0));
        c.V0 = 6;
        mem.WriteU32(c.GP + 1464, c.V0);
        c.A0 = 0;
        c.RA = 2148016404;
        func_800822A0(c, m);
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Runs the sequence check in func_80081F14 only while a global word is zero, and calls
    /// func_8007FBB4 on every call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082124(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148139008;
        c.V0 = (mem.ReadU32(c.V0 + 3800));
        c.SP = c.SP - 24;
        if (c.V0 != 0)
        {
            mem.WriteU32(c.SP + 16, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.RA = 2148016448;
            func_80081F14(c, m);
        }
        c.RA = 2148016456;
        func_8007FBB4(c, m);
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Calls func_8007FAF0 and clears the on flag that func_80082294 reports.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082158(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.RA = 2148016488;
        func_8007FAF0(c, m);
        mem.WriteU32(c.GP + 1476, 0);
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Calls func_8007FCD4 with A0's sign-extended low half, then stores A0 as the amount. A zero
    /// amount calls func_8007FAF0 but leaves the on flag. A nonzero amount calls func_8007FA1C with
    /// the selected entry's word and half only while the flag is set and the previous amount was
    /// zero, so only a change from 0 to nonzero restarts it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008217C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 40;
        c.V0 = c.A0;
        mem.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.V0 << 16;
        c.S0 = (uint)((int)c.S0 >> 16);
        c.A0 = c.S0;
        mem.WriteU32(c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 32, c.RA);
        c.S1 = c.V0;
        c.RA = 2148016548;
        func_8007FCD4(c, m);
        if (c.S0 == 0)
        {
            c.RA = 2148016564;
            func_8007FAF0(c, m);
        }
        else
        {
            c.V0 = (mem.ReadU32(c.GP + 1476));
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)(mem.ReadU16(c.GP + 1472));
                if (c.V0 == 0)
                {
                    c.V0 = (mem.ReadU32(c.GP + 1464));
                    c.V1 = 2148139008;
                    c.V1 = c.V1 - 25448;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.A1 = (uint)(short)(mem.ReadU16(c.V0 + 4));
                    mem.WriteU32(c.SP + 16, 0);
                    c.A0 = (mem.ReadU32(c.V0));
                    c.A2 = 2148139008;
                    c.A2 = c.A2 + 4812;
                    c.A3 = 0;
                    c.RA = 2148016652;
                    func_8007FA1C(c, m);
                }
            }
        }
        mem.WriteU16(c.GP + 1472, (ushort)(c.S1));
        c.RA = (mem.ReadU32(c.SP + 32));
        c.S1 = (mem.ReadU32(c.SP + 28));
        c.S0 = (mem.ReadU32(c.SP + 24));
        c.SP = c.SP + 40;
        return;
    }

    /// <summary>
    /// Passes the stored amount to func_8007FCD4 and calls func_8007FA1C with the selected entry
    /// only when that amount is nonzero. In both cases it sets the on flag to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082228(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A0 = (uint)(short)(mem.ReadU16(c.GP + 1472));
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 24, c.RA);
        c.RA = 2148016700;
        func_8007FCD4(c, m);
        c.V0 = (uint)(short)(mem.ReadU16(c.GP + 1472));
        if (c.V0 == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            c.V0 = (mem.ReadU32(c.GP + 1464));
            c.V1 = 2148139008;
            c.V1 = c.V1 - 25448;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A1 = (uint)(short)(mem.ReadU16(c.V0 + 4));
            mem.WriteU32(c.SP + 16, 0);
            c.A0 = (mem.ReadU32(c.V0));
            c.A2 = 2148139008;
            c.A2 = c.A2 + 4812;
            c.A3 = 0;
            c.RA = 2148016764;
            func_8007FA1C(c, m);
            c.V0 = 1;
        }
        mem.WriteU32(c.GP + 1476, c.V0);
        c.RA = (mem.ReadU32(c.SP + 24));
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Returns the on flag in V0, the value that func_80082228 sets and func_80082158 clears.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082294(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = (mem.ReadU32(c.GP + 1476));
        return;
    }

    /// <summary>
    /// Stores A0 as the selected entry. When it differs from the old value, a sub-index from
    /// func_80082048 goes to gp+1468 and gp+796; the store comes first so the draw uses the new
    /// entry's N. A sub-index not below N is then reset to 0. Example: N = 4 with a stored 5 gives
    /// 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800822A0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = (mem.ReadU32(c.GP + 1464));
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        mem.WriteU32(c.GP + 1464, c.A0);
        if (c.V0 != c.A0)
        {
            c.RA = 2148016832;
            func_80082048(c, m);
            mem.WriteU16(c.GP + 1468, (ushort)(c.V0));
            mem.WriteU32(c.GP + 796, c.V0);
        }
        c.V0 = (mem.ReadU32(c.GP + 1464));
        c.V1 = (uint)(short)(mem.ReadU16(c.GP + 1468));
        c.V0 = c.V0 << 3;
        c.At = 2148139008;
        c.At = c.At + c.V0;
        c.V0 = (uint)(short)(mem.ReadU16(c.At - 25444));
        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V1 == 0)
        {
            mem.WriteU16(c.GP + 1468, (ushort)(0));
        }
        c.RA = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Subtracts two global words from A0 and A1 and estimates the length with max + min/2. It
    /// rounds the estimate to units of 65536 by adding 0x8000 before the shift, and returns
    /// func_8007CE0C's result sign-extended to 16 bits. Example: differences 0x30000 and -0x10000
    /// give 0x38000, which rounds to 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082304(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148270080;
        c.V0 = (mem.ReadU32(c.V0 - 1932));
        c.V1 = 2148270080;
        c.V1 = (mem.ReadU32(c.V1 - 1924));
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.A0 = c.A0 - c.V0;
        c.A1 = c.A1 - c.V1;
        if ((int)c.A0 >= 0)
        {
            c.V1 = c.A0;
        }
        else
        {
            c.V1 = c.A0;
            c.V1 = 0 - c.A0;
        }
        if ((int)c.A1 >= 0)
        {
            c.A0 = c.A1;
        }
        else
        {
            c.A0 = c.A1;
            c.A0 = 0 - c.A1;
        }
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = (uint)((int)c.A0 >> 1);
            c.V0 = c.V1 + c.V0;
        }
        else
        {
            c.V0 = (uint)((int)c.V1 >> 1);
            c.V0 = c.A0 + c.V0;
        }
        c.A0 = 32768;
        c.A0 = c.V0 + c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.RA = 2148017004;
        func_8007CE0C(c, m);
        c.V0 = c.V0 << 16;
        c.RA = (mem.ReadU32(c.SP + 16));
        c.V0 = (uint)((int)c.V0 >> 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Stores A0 at gp+816 and A1's low half at gp+1488 around calls to func_80082838 and
    /// func_8007FFE8. It then reads the words at +4 and +8 of a global table at offset A0*8,
    /// reverses the byte order of each and passes both with 35 to func_8007FD5C. It finally sets
    /// gp+1480 to 1 and gp+1484 to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082380(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 24, c.RA);
        c.S0 = c.A1;
        c.RA = 2148017052;
        func_80082838(c, m);
        c.A0 = c.S0 << 16;
        mem.WriteU32(c.GP + 816, c.S1);
        mem.WriteU16(c.GP + 1488, (ushort)(c.S0));
        c.A0 = (uint)((int)c.A0 >> 16);
        c.RA = 2148017072;
        func_8007FFE8(c, m);
        c.V0 = 2148204544;
        c.V0 = c.V0 - 22696;
        c.S1 = c.S1 << 3;
        c.S1 = c.S1 + c.V0;
        c.A1 = (mem.ReadU32(c.S1 + 4));
        c.A0 = 35;
        c.T0 = 16711680;
        c.V1 = (mem.ReadU32(c.S1 + 8));
        // Each group of shifts and masks reverses a word's four bytes, with T0 holding the
        // 0xFF0000 mask. Example: 0x11223344 becomes 0x44332211.
        c.A3 = c.A1 >> 24;
        c.V0 = c.A1 >> 8;
        c.V0 = c.V0 & 65280;
        c.A3 = c.A3 | c.V0;
        c.V0 = c.A1 << 8;
        c.V0 = c.V0 & c.T0;
        c.A3 = c.A3 | c.V0;
        c.A1 = (uint)(c.A1 << 24);
        c.A2 = c.V1 >> 24;
        c.V0 = c.V1 >> 8;
        c.V0 = c.V0 & 65280;
        c.A2 = c.A2 | c.V0;
        c.V0 = c.V1 << 8;
        c.V0 = c.V0 & c.T0;
        c.A2 = c.A2 | c.V0;
        c.V1 = (uint)(c.V1 << 24);
        c.A1 = c.A3 | c.A1;
        c.A2 = c.A2 | c.V1;
        c.RA = 2148017180;
        func_8007FD5C(c, m);
        c.V0 = 1;
        mem.WriteU32(c.GP + 1480, c.V0);
        mem.WriteU32(c.GP + 1484, 0);
        c.RA = (mem.ReadU32(c.SP + 24));
        c.S1 = (mem.ReadU32(c.SP + 20));
        c.S0 = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Turns the pair (A1, A2) into a rounded distance with func_80082304, passes it through
    /// func_8007BEAC and calls func_80082380 with A0 and the result. It then stores A1 and A2 at
    /// gp+1492 and gp+1496 and sets gp+1484 to 1. That write must come after func_80082380, which
    /// stores 0 there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082440(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A2;
        c.A0 = c.S0;
        mem.WriteU32(c.SP + 28, c.RA);
        c.A1 = c.S1;
        c.RA = 2148017260;
        func_80082304(c, m);
        c.V0 = c.V0 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        c.RA = 2148017272;
        func_8007BEAC(c, m);
        c.A0 = c.S2;
        c.V0 = c.V0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.RA = 2148017288;
        func_80082380(c, m);
        mem.WriteU32(c.GP + 1492, c.S0);
        mem.WriteU32(c.GP + 1496, c.S1);
        c.V0 = 1;
        mem.WriteU32(c.GP + 1484, c.V0);
        c.RA = (mem.ReadU32(c.SP + 28));
        c.S2 = (mem.ReadU32(c.SP + 24));
        c.S1 = (mem.ReadU32(c.SP + 20));
        c.S0 = (mem.ReadU32(c.SP + 16));
        c.SP = c.SP + 32;
        return;
    }
}
